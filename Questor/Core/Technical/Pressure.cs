/*
 * Converts pressures between the absolute-pressure and design-pressure unit categories, and
 * exposes bar-absolute helpers that hand off to Conversions.Pressures. Both unit categories are
 * looked up once from the core unit database when the class initializes, and the two
 * cross-category methods read them. Each of those methods converts in two steps, through the N/m2
 * unit of each category.
 */
using System;
using System.Text;

namespace RalnoTo.Questor.Core.Technical
{
    public static class Pressure
    {
        /// <summary>
        /// Gives the bar-absolute unit a short alias for callers that pass a QUnitID.
        /// </summary>
        public const QUnitID Bara = QUnitID.Pressure_Bars_absolute;

        /// <summary>
        /// Lookup runs once during static initialization, so a failing database lookup makes later
        /// calls into this class throw.
        /// </summary>
        private static readonly QUnitCategory _qucAbsolutePressure =
            CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.Pressure);

        private static readonly QUnitCategory _qucDesignPressure =
            CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.DesignPressure);

        public static class AtmospheresToBara
        {
            public static double Calculate(Double atmospheres)
            {
                return Conversions.Pressures.AtmosToBara(atmospheres);
            }
        }

        public static double ConvertAbsoluteToDesign(Double AbsolutePressure, QUnitID AbsoluteUnit, QUnitID DesignUnit)
        {
            // Conversion goes through N/m2 in both categories. The shared base is what links
            // absolute and design units.
            return _qucDesignPressure.Convert(QUnitID.Design_pressure_Newtons_per_square_metre, DesignUnit, _qucAbsolutePressure.Convert(AbsoluteUnit, QUnitID.Pressure_Newtons_per_square_metre, AbsolutePressure));
        }

        public static double ConvertDesignToAbsolute(Double DesignPressure, QUnitID DesignUnit, QUnitID AbsoluteUnit)
        {
            // This is the inverse of ConvertAbsoluteToDesign, using the same N/m2 base.
            return _qucAbsolutePressure.Convert(QUnitID.Pressure_Newtons_per_square_metre, AbsoluteUnit, _qucDesignPressure.Convert(DesignUnit, QUnitID.Design_pressure_Newtons_per_square_metre, DesignPressure));
        }

        /// <summary>
        /// Input is taken as bar absolute; the conversion itself happens in Conversions.Pressures.
        /// </summary>
        public static double ConvertBaraToBarg(Double Bara)
        {
            return Conversions.Pressures.BaraToBarg(Bara);
        }
    }
}
