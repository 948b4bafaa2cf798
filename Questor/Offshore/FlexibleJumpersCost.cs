/*
 * Looks up the unit rate per length of a flexible jumper by line diameter, from the flexible
 * jumper table. DesignPressure.SelectDesignPressureDataColumn chooses among four cost columns
 * using the design pressure. The QValue overload converts the pressure to psig and delegates to
 * the numeric overload.
 */
namespace RalnoTo.Questor.Offshore
{
    using DataAccess;
    using QuestorShared;

    public static class FlexibleJumpersCost
    {
      
        public static double UnitRate(DBReader OffshoreCostData, Core.QValue qvalDesignPressure, double Diameter_Inch, Core.QUnitID UnitRatePerLengthUnitID)
        {
            // The pressure is read in psig because SelectDesignPressureDataColumn receives a plain
            // number and matches it against the 3000 to 15000 psig columns.
            var DesignPressure_psig = qvalDesignPressure.ToDouble(Core.QUnitID.Design_pressure_Pounds_per_square_inch_gauge);

            return UnitRate(OffshoreCostData, DesignPressure_psig, Diameter_Inch, UnitRatePerLengthUnitID);
        }


        public static double UnitRate(DBReader OffshoreCostData, double DesignPressure_psig, double Diameter_Inch, Core.QUnitID UnitRatePerLengthUnitID)
        {

            // LineDiam serves as the table identifier and, in the lookup below, as the diameter
            // column.
            var table = (DataItem)TabSSPletJumperFlex.LineDiam;

            var designPressureDataColumn = DesignPressure.SelectDesignPressureDataColumn(
                DesignPressure_psig,
                TabSSPletJumperFlex.Jumper3000Cost,
                TabSSPletJumperFlex.Jumper5000Cost,
                TabSSPletJumperFlex.Jumper10000Cost,
                TabSSPletJumperFlex.Jumper15000Cost);


            // The diameter is matched in inches, and the chosen pressure column is returned per
            // the caller's length unit.
            return OffshoreCostData.GetItemFromTable(
                table,
                Diameter_Inch,
                TabSSPletJumperFlex.LineDiam,
                Core.QUnitID.Length_Inches,
                designPressureDataColumn,
                UnitRatePerLengthUnitID);
        }
    }
}
