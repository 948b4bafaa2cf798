/*
 * Unit helpers built on the core unit database. They convert values into the default unit of a
 * category, rounded to three significant figures, and show them with that unit's abbreviation.
 * They can also fetch default unit IDs and the quantity unit of a named cost value.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.QuestorShared
{
    public static class UnitHandler
    {
        /// <summary>
        /// Shows the converted value, already at three significant figures, followed by a space and
        /// the abbreviation, for example "1230 m".
        /// </summary>
        public static string ValueInDefaultUnitDisplayString(double value, QUnitID currentUnitID, QUnitCategoryID unitCategoryID)
        {
            double convertedUnitValue = ConvertToDefaultUnit(value, currentUnitID, unitCategoryID);
            string abbreviation = DefaultUnitAbbreviation(unitCategoryID);
            return string.Format("{0} {1}", convertedUnitValue, abbreviation);
        }

        /// <summary>
        /// Rounds twice: to three significant figures during conversion and then again to
        /// furtherPrecision.
        /// </summary>
        public static string ValueInDefaultUnitDisplayString(double value, QUnitID currentUnitID, QUnitCategoryID unitCategoryID, QPrecision furtherPrecision)
        {
            double convertedUnitValue = ConvertToDefaultUnit(value, currentUnitID, unitCategoryID);
            convertedUnitValue = Maths.Round(convertedUnitValue, furtherPrecision);
            string abbreviation = DefaultUnitAbbreviation(unitCategoryID);

            return string.Format("{0} {1}", convertedUnitValue, abbreviation);
        }

        public static string DefaultUnitAbbreviation(QUnitCategoryID unitCategoryID)
        {
            QUnitCategory unitCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(unitCategoryID);
            return unitCategory.DefaultQUnit.Abbr;
        }

        /// <summary>
        /// Default unit of the heat transfer coefficient category, read from the unit database each
        /// time it is accessed.
        /// </summary>
        public static QUnitID DefaultHeatTransferCoefficientUnitID
        {
            get { return CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.HeatTransferCoefficient).DefaultQUnit.ID; }
        }

        /// <summary>
        /// Converts into the category default and then rounds; for example, 1234.5 becomes 1230.
        /// </summary>
        public static double ConvertToDefaultUnit(double value, QUnitID currentUnitID, QUnitCategoryID unitCategoryID)
        {
            QUnit defaultUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(unitCategoryID).DefaultQUnit;
            return Maths.RoundSigFig(CoreUnitDatabase.Convert(unitCategoryID, currentUnitID, defaultUnit.ID, value), 3);
        }

        /// <summary>
        /// Finds the named child cost value under the root and returns the ID of its quantity unit.
        /// </summary>
        public static QUnitID GetCostValueQuantityUnitId(QCostValue rootCostValue, string costValueName)
        {
            QCostValue costValue = rootCostValue.ReturnQCostValue(costValueName);
            return costValue.QuantityUnit.ID;
        }
    }
}
