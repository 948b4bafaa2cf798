/*
 * Looks up the unit rate per length of a rigid jumper by line diameter, from the rigid jumper
 * table. DesignPressure.SelectDesignPressureDataColumn chooses among four cost columns using the
 * design pressure. The QValue overload converts the pressure to psig and delegates to the numeric
 * overload.
 */
namespace RalnoTo.Questor.Offshore
{
    using DataAccess;
    using QuestorShared;

    public static class RigidJumpersCost
    {
      
        public static double UnitRate(DBReader offshoreCostData, Core.QValue qvalDesignPressure, double diameterInch, Core.QUnitID unitRatePerLengthUnitId)
        {
            // The pressure is converted to psig because SelectDesignPressureDataColumn receives a
            // plain number to compare with the 3000 to 15000 psig columns.
            var designPressurePsig = qvalDesignPressure.ToDouble(Core.QUnitID.Design_pressure_Pounds_per_square_inch_gauge);

            return UnitRate(offshoreCostData, designPressurePsig, diameterInch, unitRatePerLengthUnitId);
        }


        public static double UnitRate(DBReader offshoreCostData, double designPressurePsig, double diameterInch, Core.QUnitID unitRatePerLengthUnitId)
        {

            // LineDiam identifies the rigid jumper table, and in the lookup below it is also the
            // diameter column.
            var table = (DataItem)TabSSPletJumperRigid.LineDiam;

            var designPressureDataColumn = DesignPressure.SelectDesignPressureDataColumn(
                designPressurePsig,
                TabSSPletJumperRigid.Jumper3000Cost,
                TabSSPletJumperRigid.Jumper5000Cost,
                TabSSPletJumperRigid.Jumper10000Cost,
                TabSSPletJumperRigid.Jumper15000Cost);


            // The diameter is matched in inches, and the selected pressure column is returned per
            // the caller's length unit.
            return offshoreCostData.GetItemFromTable(
                table,
                diameterInch,
                TabSSPletJumperRigid.LineDiam,
                Core.QUnitID.Length_Inches,
                designPressureDataColumn,
                unitRatePerLengthUnitId);
        }
    }
}
