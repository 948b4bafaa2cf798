using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    ///Supports use of conditional formatting in order to handle shallow water processing where multiphase meters are not to be used, only capable of handling a certain flowrate and not above that flowrate (positive ELSE case)
    /// </summary>
    public class MultiphaseMeterSelectedQValueValidator : IQValueValidator
    {
        private readonly double _MaxFlowrate_Mbblpd;
        private readonly Func<double> _liquidFlow;

        public MultiphaseMeterSelectedQValueValidator(DBReader dbThisCostReader, DataItem DataTable,int LiquidFlowColumn,Func<double> liquidFlow )
        {
            _liquidFlow = liquidFlow;
            // The largest flow in the table is taken as the capacity of a single meter.
            _MaxFlowrate_Mbblpd = dbThisCostReader.GetMaxFromTable(DataTable,LiquidFlowColumn,LiquidFlowColumn,QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
        }

        public void Validate(QValueValidatorOptions e)
        {
            // Only checked when the meter option is selected; a null or false value never warns.
            if (!e.QValueToValidate.IsNull && e.QValueToValidate.ToBoolean())
            {
                // Read at validation time so the warning follows the current flow rather than the
                // flow at construction.
                var flow_Mbblpd = _liquidFlow(); //This validation is applied to a QValue that is also used to report the actual flow after pipeline result.
                // Flow equal to the maximum does not warn.
                if (flow_Mbblpd > _MaxFlowrate_Mbblpd)
                {
                    var ucFlowUnits = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LiquidVolumeFlow);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = StaticRangeQValueValidator.CreateMessage(@"Gross liquid flowrate (#qvalue#) is greater than the maximum recommended flow for a single multiphase meter (#limit#)",
                        ucFlowUnits.ID, ucFlowUnits.DefaultQUnit.ID, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, flow_Mbblpd, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, _MaxFlowrate_Mbblpd);
                }
            }
        }


    }
}
