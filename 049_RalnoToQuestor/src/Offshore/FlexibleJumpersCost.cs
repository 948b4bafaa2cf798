namespace RalnoTo.Questor.Offshore
{
    using DataAccess;
    using QuestorShared;

    /// <summary>
    /// Unit rate per length for flexible jumpers, looked up by outer diameter and design pressure.
    /// </summary>
    public static class FlexibleJumpersCost
    {
      
        /// <summary>
        /// Converts the design pressure to the pressure unit option before the numeric lookup.
        /// </summary>
        public static double UnitRate(DBReader OffshoreCostData, Core.QValue qvalDesignPressure, double Diameter_Inch, Core.QUnitID UnitRatePerLengthUnitID)
        {
            var DesignPressure_psig = qvalDesignPressure.ToDouble(Core.QUnitID.Design_pressure_Pounds_per_square_inch_gauge);

            return UnitRate(OffshoreCostData, DesignPressure_psig, Diameter_Inch, UnitRatePerLengthUnitID);
        }


        /// <summary>
        /// DesignPressure maps psig to one of the four jumper pressure columns.
        /// </summary>
        public static double UnitRate(DBReader OffshoreCostData, double DesignPressure_psig, double Diameter_Inch, Core.QUnitID UnitRatePerLengthUnitID)
        {

            var table = JetDBReader.Costs.TableId.TabSSPletJumperFlex;

            var designPressureDataColumn = DesignPressure.SelectDesignPressureDataColumn(
                DesignPressure_psig,
                JetDBReader.Costs.TabSSPletJumperFlex.Unit42,
                JetDBReader.Costs.TabSSPletJumperFlex.Unit43,
                JetDBReader.Costs.TabSSPletJumperFlex.Unit44,
                JetDBReader.Costs.TabSSPletJumperFlex.Unit45);


            return OffshoreCostData.GetItemFromTable(
                table,
                Diameter_Inch,
                JetDBReader.Costs.TabSSPletJumperFlex.OptionPriceFlexPIP,
                Core.QUnitID.Length_Inches,
                designPressureDataColumn,
                UnitRatePerLengthUnitID);
        }
    }
}
