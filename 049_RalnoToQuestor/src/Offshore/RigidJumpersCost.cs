namespace RalnoTo.Questor.Offshore
{
    using DataAccess;
    using QuestorShared;

    /// <summary>
    /// Unit rate per length for rigid jumpers, looked up by outer diameter and design pressure.
    /// </summary>
    public static class RigidJumpersCost
    {
      
        /// <summary>
        /// Converts the design pressure to the pressure unit option before the numeric lookup, so
        /// callers can pass any pressure unit.
        /// </summary>
        public static double UnitRate(DBReader offshoreCostData, Core.QValue qvalDesignPressure, double diameterInch, Core.QUnitID unitRatePerLengthUnitId)
        {
            var designPressurePsig = qvalDesignPressure.ToDouble(Core.QUnitID.Design_pressure_Pounds_per_square_inch_gauge);

            return UnitRate(offshoreCostData, designPressurePsig, diameterInch, unitRatePerLengthUnitId);
        }


        /// <summary>
        /// The design pressure is in psig. DesignPressure picks one of the four pressure columns.
        /// </summary>
        public static double UnitRate(DBReader offshoreCostData, double designPressurePsig, double diameterInch, Core.QUnitID unitRatePerLengthUnitId)
        {

            var table = JetDBReader.Costs.TableId.TabSSPletJumperRigid;

            var designPressureDataColumn = DesignPressure.SelectDesignPressureDataColumn(
                designPressurePsig,
                JetDBReader.Costs.TabSSPletJumperRigid.Unit31,
                JetDBReader.Costs.TabSSPletJumperRigid.Unit32,
                JetDBReader.Costs.TabSSPletJumperRigid.Unit33,
                JetDBReader.Costs.TabSSPletJumperRigid.Unit34);


            return offshoreCostData.GetItemFromTable(
                table,
                diameterInch,
                JetDBReader.Costs.TabSSPletJumperRigid.OptionPriceRigidPIP,
                Core.QUnitID.Length_Inches,
                designPressureDataColumn,
                unitRatePerLengthUnitId);
        }
    }
}
