/*
 * Maps pressures onto four standard ratings (3000, 5000, 10000 and 15000 psig) and uses the chosen
 * rating to pick one of four caller-supplied values. A rating is derived from reservoir pressure
 * in four steps: convert to gauge, scale by 1.15, convert to psig, then round up to the next
 * rating. That result can then go to ChoosePsig, which accepts only those four figures.
 * UIDesignPressureTypes offers the same four ratings in the caller's unit.
 */
using RalnoTo.Questor.Core;
using System;
using System.Collections.Specialized;

namespace RalnoTo.Questor.QuestorShared
{
    public static partial class DesignPressure
    {
        #region Constants
        /// <summary>
        /// These are the ratings ChoosePsig compares against.
        /// CalculatePressureRatingFromDesignPressure_psig and UIDesignPressureTypes repeat the same
        /// figures as literals, so any change must be made in all three places.
        /// </summary>
        private static class DesignPressurePsig
        {
            public const double ThreeThousand = 3000;
            public const double FiveThousand = 5000;
            public const double TenThousand = 10000;
            public const double FifteenThousand = 15000;
        }

        private const string UnknownDesignPressureOptionFound = "Unknown design pressure option {0}";
        #endregion

        #region Enums
        public enum Option
        {
            ThreeThousandPsig,
            FiveThousandPsig,
            TenThousandPsig,
            FifteenThousandPsig
        }
        #endregion

        #region Methods
        /// <summary>
        /// Tests the value against each rating in turn via Maths.Equal. Anything that is not one of
        /// the four ratings, such as 4000, throws InvalidOperationException rather than being
        /// rounded.
        /// </summary>
        public static Option ChoosePsig(double designPressurePsig)
        {
            Option designPressureOption;
            if (Maths.Equal(designPressurePsig, DesignPressurePsig.ThreeThousand)) { designPressureOption = Option.ThreeThousandPsig; }
            else if (Maths.Equal(designPressurePsig, DesignPressurePsig.FiveThousand)) { designPressureOption = Option.FiveThousandPsig; }
            else if (Maths.Equal(designPressurePsig, DesignPressurePsig.TenThousand)) { designPressureOption = Option.TenThousandPsig; }
            else if (Maths.Equal(designPressurePsig, DesignPressurePsig.FifteenThousand)) { designPressureOption = Option.FifteenThousandPsig; }
            else { throw new InvalidOperationException(string.Format(UnknownDesignPressureOptionFound, designPressurePsig)); }

            return designPressureOption;
        }

        public static double CalculateDesignPressurePsig(double reservoirPressureBara)
        {
            // Subtracting 1.01325 turns absolute bar into gauge bar before scaling by 1.15. For
            // example, 301.01325 bara gives 300 barg, then 345 barg, which is about 5004 psig and
            // rounds up to a 10000 psig rating.
            double designPressureBarg = (reservoirPressureBara - 1.01325) * 1.15;
            double designPressure_psig = CoreUnitDatabase.Convert(QUnitCategoryID.DesignPressure, QUnitID.Design_pressure_Bar_gauge, QUnitID.Design_pressure_Pounds_per_square_inch_gauge, designPressureBarg);
            return CalculatePressureRatingFromDesignPressure_psig(designPressure_psig);
        }

        public static double CalculatePressureRatingFromDesignPressure_psig(double designPressure_psig)
        {
            double designPressureRating_psig;

            // Rounds up to the smallest rating not below the input, so 3000 stays 3000 and 3000.1
            // becomes 5000. Anything above 10000, even beyond 15000, returns 15000, and zero or
            // negative input returns 3000.
            if (designPressure_psig <= 3000) designPressureRating_psig = 3000;
            else if (designPressure_psig <= 5000) designPressureRating_psig = 5000;
            else if (designPressure_psig <= 10000) designPressureRating_psig = 10000;
            else designPressureRating_psig = 15000;

            return designPressureRating_psig;
        }

        public static ListDictionary UIDesignPressureTypes(QUnitID currentDesignPressureUnitID)
        {
            // ListDictionary keeps insertion order, so the entries run from lowest to highest
            // rating. Each converted value serves as both key and display value.
            ListDictionary designPressureTypes = new ListDictionary();
            QUnitCategory designPressureQUnitCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.DesignPressure);

            double designPressure1 = designPressureQUnitCategory.Convert(QUnitID.Design_pressure_Pounds_per_square_inch_gauge, currentDesignPressureUnitID, 3000);
            double designPressure2 = designPressureQUnitCategory.Convert(QUnitID.Design_pressure_Pounds_per_square_inch_gauge, currentDesignPressureUnitID, 5000);
            double designPressure3 = designPressureQUnitCategory.Convert(QUnitID.Design_pressure_Pounds_per_square_inch_gauge, currentDesignPressureUnitID, 10000);
            double designPressure4 = designPressureQUnitCategory.Convert(QUnitID.Design_pressure_Pounds_per_square_inch_gauge, currentDesignPressureUnitID, 15000);

            designPressureTypes.Add(designPressure1, designPressure1);
            designPressureTypes.Add(designPressure2, designPressure2);
            designPressureTypes.Add(designPressure3, designPressure3);
            designPressureTypes.Add(designPressure4, designPressure4);

            return designPressureTypes;
        }

        public static T SelectDesignPressureDataColumn<T>(QValue designPressure, T columnId3000psig, T columnId5000psig, T columnId10000psig, T columnId15000psig)
        {
            // The QValue is read in psig so that ChoosePsig compares it with the nominal psig
            // figures whatever unit it holds. A value that is not one of the four ratings throws
            // there.
            double designPressure_psig = designPressure.ToDouble(QUnitID.Design_pressure_Pounds_per_square_inch_gauge);
            return SelectDesignPressureDataColumn<T>(designPressure_psig, columnId3000psig, columnId5000psig, columnId10000psig, columnId15000psig);
        }

        public static T SelectDesignPressureDataColumn<T>(double designPressure_psig, T columnId3000psig, T columnId5000psig, T columnId10000psig, T columnId15000psig)
        {
            return SelectDesignPressureDataColumn<T>(ChoosePsig(designPressure_psig), columnId3000psig, columnId5000psig, columnId10000psig, columnId15000psig);
        }

        public static T SelectDesignPressureDataColumn<T>(Option designPressureOption, T columnId3000psig, T columnId5000psig, T columnId10000psig, T columnId15000psig)
        {
            switch (designPressureOption)
            {
                case Option.ThreeThousandPsig:
                    return columnId3000psig;

                case Option.FiveThousandPsig:
                    return columnId5000psig;

                case Option.TenThousandPsig:
                    return columnId10000psig;

                case Option.FifteenThousandPsig:
                    return columnId15000psig;
            }

            // Reached only when an integer outside the four named members has been cast to Option.
            throw new ArgumentOutOfRangeException("designPressureOption", $"Unknown pressure rating option {designPressureOption}");
        }
        #endregion
    }
}
