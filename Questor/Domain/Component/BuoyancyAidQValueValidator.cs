/*
 * Checks a buoyancy aid weight entered for a semisub. Negative values are marked critical. Values
 * above a per-generation maximum, looked up from a technical table, get a warning whose wording
 * depends on the type and generation given at construction.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.DataAccess;
    using static RalnoTo.Questor.DataAccess.JetDBReader;

    internal class BuoyancyAidQValueValidator : IQValueValidator
    {
        private SemisubType _type;
        private SemisubGen _generation;

        public BuoyancyAidQValueValidator(SemisubType type, SemisubGen generation)
        {
            _type = type;
            _generation = generation;
        }

        public void Validate(QValueValidatorOptions e)
        {
            var unit = e.QValueToValidate.QUnit;
            // The value is read in its own unit, so the negative check, the limit comparison and
            // the message all use one unit.
            var value = e.QValueToValidate.ToDouble(unit.ID);

            if (value < 0)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = string.Format("Must be 0 {0} or greater", unit.Abbr);
                // Returning here skips the maximum check, so a negative value gets only the
                // critical status.
                return;
            }

            // The generation's integer value selects the table entry, and unit.ID is passed so the
            // limit is in the same unit as value.
            double maxBuoyancyAidWeight = TechnicalGlobal.GetItemFromTable<int>(DataItem.SemiBuoyancyAidMax, (int)_generation, 300302, QUnitID.Dimensionless_Dimensionless, 300313, unit.ID);

            // A value exactly equal to the maximum passes with no status change.
            if (value > maxBuoyancyAidWeight)
            {
                var msg = CreateWarningMessage();
                var precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = string.Format(msg, Maths.Round(maxBuoyancyAidWeight, precision), unit.Abbr);
            }
        }

        private string CreateWarningMessage()
        {
            // Only a fourth-generation conversion leaves out the recommendation of a later
            // generation.
            if (_type == SemisubType.Conversion && _generation == SemisubGen.FourthGen)
            {
                return "Buoyancy aid weight exceeds the maximum for this generation ({0} {1})";
            }

            return "Buoyancy aid weight exceeds the maximum for this generation ({0} {1}). A later generation is recommended";
        }
    }
}
