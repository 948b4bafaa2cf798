using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.QuestorShared
{

    public class MultiPhaseMeterHelper
    {
        private readonly DBReader _dbThisCostReader;
        private readonly MultiPhaseMeterLocation _location;
        private readonly double _switchPressure_barg;
        private readonly DataItem _MFMCostTable;
        private readonly int _LiquidFlowRateColumn;
        private readonly int _UnitCostLowPColumn;
        private readonly int _UnitCostHighPColumn;
        private readonly int _UnitCost3000psig;
        private readonly int _UnitCost5000psig;
        private readonly int _UnitCost10000psig;
        private readonly int _UnitCost15000psig;


        private struct MultiPhaseMeterRange
        {
            public string RangeName;
            public double LowFlow_Mbblpd;
            public double HighFlow_Mbblpd;
            public string RangeText;
        }

        private readonly Dictionary<string, MultiPhaseMeterRange> _meterRange = new Dictionary<string, MultiPhaseMeterRange>();
        private const string MultiPhaseMeterCostItem = "ManifoldingMFM";

        /// <summary>
        /// Constructor
        /// </summary>
        public MultiPhaseMeterHelper(DBReader dbCostReader, MultiPhaseMeterLocation Location)
        {
            _dbThisCostReader = dbCostReader;
            _location = Location;

            switch (Location)
            {
                case MultiPhaseMeterLocation.Onshore:
                    {
                        // Onshore and topsides switch between low and high pressure rates at the
                        // production design pressure; subsea does not set a switch pressure and
                        // uses four pressure columns instead.
                        var dblProductionStudyDesignPressure_psig = _dbThisCostReader.GetItem((DataItem) 9605801, QUnitID.Design_pressure_Pounds_per_square_inch_gauge);
                        var dblProductionStudyDesignPressure_barg = DesignPressure.CalculateProductionDesignPressure_barg(dblProductionStudyDesignPressure_psig);
                        _switchPressure_barg = dblProductionStudyDesignPressure_barg;
                        _MFMCostTable = (DataItem) 9605901;
                        _LiquidFlowRateColumn = (int)tblOnMfmUnitCost.LiquidFlowrate;
                        _UnitCostLowPColumn = (int)tblOnMfmUnitCost.MfmUnitCostLowP;
                        _UnitCostHighPColumn = (int)tblOnMfmUnitCost.MfmUnitCostHighP;
                    }
                    break;
                case MultiPhaseMeterLocation.Subsea:
                    {
                        _MFMCostTable = (DataItem) 511311;
                        // For subsea the table key and the flow column key are the same number.
                        _LiquidFlowRateColumn = 511311;
                        _UnitCost3000psig = 511321;
                        _UnitCost5000psig = 511331;
                        _UnitCost10000psig = 511341;
                        _UnitCost15000psig = 511351;
                    }
                    break;
                case MultiPhaseMeterLocation.Topsides:
                    {
                        var dblProductionStudyDesignPressure_psig = dbCostReader.GetItem((DataItem) 5041, QUnitID.Design_pressure_Pounds_per_square_inch_gauge);
                        var dblProductionStudyDesignPressure_barg = DesignPressure.CalculateProductionDesignPressure_barg(dblProductionStudyDesignPressure_psig);
                        _switchPressure_barg = dblProductionStudyDesignPressure_barg;
                        _MFMCostTable = (DataItem) 5051;
                        _LiquidFlowRateColumn = 5071;
                        _UnitCostLowPColumn = 5081;
                        _UnitCostHighPColumn = 5091;
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Location),Location,"Invalid location in MultiphaseMeterHelper hi/lo switch");
            }

            //the information above sets up the specifics of the logic to find the unit rate. Now setup the
            // flow boundaries that define the rate boundaries for each cost
            QUnitCategory ucFlowUnits = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LiquidVolumeFlow);
            string cUnitAbbrev_bbl_per_day = ucFlowUnits.DefaultQUnit.Abbr;
            // Mbblpd to default-unit factor for the range text only; stored bounds stay in Mbblpd.
            double cMbbld_factor = ucFlowUnits.Convert(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, ucFlowUnits.DefaultQUnit.ID, 1);
            QPrecision Precision3Digits = new QPrecision(QPrecisionType.SignificantFigures, 3);
            string cActualRangeFormat = " ({0}-{1} {2})";

            //note: MultiPhaseCostSheet has range from low to high Mbpd; but Production Study has more than one row of each location; test on flow 
            var MFMCostFlows = _dbThisCostReader.GetList<int>(_MFMCostTable,_LiquidFlowRateColumn,QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            double LowFlow_Mbblpd = 0;
            int MeterRangeCounter = 1;
            var lastCostItemName = string.Empty;
            // Each table flow closes one range that starts at the previous flow, e.g. flows 5, 20,
            // 50 give ranges 0-5, 5-20 and 20 upward, named ManifoldingMFM1 to ManifoldingMFM3.
            foreach (var highFlow in MFMCostFlows)
            {
                lastCostItemName = MultiPhaseMeterCostItem + MeterRangeCounter.ToString();
                var rangeValue = new MultiPhaseMeterRange
                {
                    RangeName = lastCostItemName,
                    LowFlow_Mbblpd = LowFlow_Mbblpd,
                    HighFlow_Mbblpd = highFlow,
                    RangeText = string.Format(cActualRangeFormat, Precision3Digits.Round(LowFlow_Mbblpd * cMbbld_factor),
                                                                Precision3Digits.Round(highFlow * cMbbld_factor),
                                                                cUnitAbbrev_bbl_per_day)
                };

                _meterRange.Add(lastCostItemName, rangeValue);

                MeterRangeCounter += 1;
                LowFlow_Mbblpd = highFlow;
            }

            // the last row in the MFM cost table represents "greater than"
            //so the range begins from the prev qty row and when you hit the last rate its open-ended
            var lastRange = _meterRange[lastCostItemName]; //MeterRangeCounter is now last +1
            // The last row is open-ended, so its high flow is stored negated as a marker; a
            // positive high flow always means a bounded range. Math.Abs recovers the table value
            // for rate lookups.
            lastRange.HighFlow_Mbblpd = -1 * lastRange.HighFlow_Mbblpd;
            // MultiPhaseMeterRange is a struct, so the edit above only changed a copy and has to
            // be written back into the dictionary.
            _meterRange.Remove(lastCostItemName);
            _meterRange.Add(lastCostItemName, lastRange); //overwrites from last MeterRangeCounter
        }


        /// <summary>
        /// Called when SimpleStudyType cost items are loaded from the static costing database.
        /// This will include items for the Multiphase meters.
        /// Includes unit rates for low pressure / high pressure for onshore and 
        /// specific rates for 3k/5k/10k/15k psig
        /// </summary>
        public IEnumerable<QCostValue> GetMFMCostValues()
        {
            var costValues = new List<QCostValue>();
            var rangeName = "Multiphase meters";
            var qcv = new QCostValue();
            foreach (KeyValuePair<String, MultiPhaseMeterRange> kvp in _meterRange)
            {

                // Yields text such as "Multiphase meters (0-5000 bbl/d)" with values in the
                // default flow unit.
                string cTextToAppend = rangeName + kvp.Value.RangeText;
                //Warning: ValidUnits=null, because we don't want to use "standard" selected units for this column
                QCostValue qCostValue = qcv.AddLineItem(kvp.Value.RangeName, cTextToAppend, QCostValue.QCostValueType.UnitRateQuantity, 0);
                costValues.Add(qCostValue);
            }

            return costValues;
        }

        public IEnumerable<string> GetMFMCostSheetNames()
        {
            var names = new List<string>();
            foreach (KeyValuePair<string, MultiPhaseMeterRange> kvp in _meterRange)
            {
                names.Add(kvp.Value.RangeName);
            }

            return names;
        }


        /// <summary>
        /// Determines if the passed cost item is one of the multiphase meters cost items (<see cref="MultiPhaseMeterCostItem"/>)
        /// </summary>
        public bool IsCostItemMultiPhaseMeter(string costItemName)
        {
            bool isCostItemMeter = false;
            // Prefix match only, so any name starting with ManifoldingMFM counts even if it is not
            // a configured range.
            if (costItemName.StartsWith(MultiPhaseMeterCostItem))
            {
                isCostItemMeter = true;
            }

            return isCostItemMeter;
        }

        /// <summary>
        /// Counts the number of multiphase meters whose flow value falls within the range of values for the cost item passed in.  The list of MultiPhase meters is
        /// passed in so that this is reusable across different locations.
        /// </summary>
        public double GetMultiPhaseMeterQuantity(IEnumerable<MultiPhaseMeterData> meterData, string costItemName)
        {
            // Throws KeyNotFoundException for a name that is not a meter range; check with
            // IsCostItemMeter first.
            double flow_Mbblpd_low = _meterRange[costItemName].LowFlow_Mbblpd;
            double flow_Mbblpd_high = _meterRange[costItemName].HighFlow_Mbblpd;
            IEnumerable<MultiPhaseMeterData> mpms;
            // Relies on the negated high flow set in the constructor; a range whose table flow is
            // zero would also be treated as open-ended.
            if (flow_Mbblpd_high > 0)
            {
                // Lower bound inclusive, upper exclusive, so a meter exactly on a boundary is
                // counted only in the higher range.
                mpms = from item in meterData where item.Flow_Mbblpd >= flow_Mbblpd_low && item.Flow_Mbblpd < flow_Mbblpd_high select item;
            }
            else //this is the last one, so no upper bound
            {
                mpms = from item in meterData where item.Flow_Mbblpd >= flow_Mbblpd_low select item;
            }

            double quantity = mpms.Count();
            return quantity;
        }

        public double GetMultiPhaseMeterUnitRate(IEnumerable<MultiPhaseMeterData> meterData, string costItemName, double defaultDesignPressure_barg)
        {
            double unitRate = 0;
            double flow_Mbblpd_low = _meterRange[costItemName].LowFlow_Mbblpd;
            double flow_Mbblpd_high = _meterRange[costItemName].HighFlow_Mbblpd;
            IEnumerable<MultiPhaseMeterData> mpms;
            if (flow_Mbblpd_high > 0)
            {
                mpms = from item in meterData where item.Flow_Mbblpd >= flow_Mbblpd_low && item.Flow_Mbblpd < flow_Mbblpd_high select item;
            }
            else //this is the last one, so no upper bound
            {
                mpms = from item in meterData where item.Flow_Mbblpd >= flow_Mbblpd_low select item;
            }

            int numMeters = 0;
            double unitRateSum = 0.0;
            foreach (var meter in mpms)
            {
                numMeters++;
                double flow_Mbblpd = meter.Flow_Mbblpd;
                double designPressure_barg = meter.DesignPressure_barg;
                int pressureID = GetPressureColumnID(designPressure_barg);
                // Each meter is priced at its own flow and pressure, and the range rate is their
                // plain average.
                var rate = _dbThisCostReader.GetItemFromTable(_MFMCostTable,flow_Mbblpd,_LiquidFlowRateColumn,QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, pressureID, QUnitID.Dimensionless_Dimensionless);
                unitRateSum += rate;
            }

            // With no meters in the range, the rate comes from the range's top flow at the default
            // design pressure.
            if (numMeters == 0)
            {
                int pressureID = GetPressureColumnID(defaultDesignPressure_barg);
                unitRate = _dbThisCostReader.GetItemFromTable(_MFMCostTable, Math.Abs(flow_Mbblpd_high), _LiquidFlowRateColumn, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, pressureID, QUnitID.Dimensionless_Dimensionless);
            }
            else
            {
                unitRate = unitRateSum / numMeters;
            }

            return unitRate;
        }

        private int GetPressureColumnID(double designPressure_barg)
        {
            //See the design brief on High Pressure MPMs if you wonder why we are only changing for HP vs .
            //For subsea, we have 4 unit rates here rather the low/high.
            int idx = _UnitCostLowPColumn;
            if (_location == MultiPhaseMeterLocation.Subsea)
            {
                // The subsea column selector takes a pressure property, so the barg value is
                // wrapped before choosing among 3000, 5000, 10000 and 15000 psig columns.
                var dp = new QProperties().CreateProperty(@"DesignPressure",QValueType.Real,QUnitCategoryID.Pressure);
                dp.Parse(designPressure_barg, QUnitID.Design_pressure_Bar_gauge);
                idx = DesignPressure.SelectDesignPressureDataColumn(dp, _UnitCost3000psig, _UnitCost5000psig, _UnitCost10000psig, _UnitCost15000psig);
            }
            else if (designPressure_barg > _switchPressure_barg)
                idx = _UnitCostHighPColumn;

            return idx;
        }


        /// <summary>
        /// Returns the unit rate for the item using the "Default" (highest defined range)
        /// in cube if the user has no actual multiphase meters defined to use as a basis for
        /// the quantities.  For topsides and onshore, "Default" used high pressure rates for fluids were the design
        /// pressure are over the switch pressure.  For subsea, "Default" uses more detailed pressure ranges of 3k, 5k, 10k and 15ksi design pressure.
        /// </summary>
        public double GetMultiPhaseMeterDefaultUnitRate(string costItemName, double designPressure_barg)
        {
            double flow_Mbblpd_high = _meterRange[costItemName].HighFlow_Mbblpd;
            int pressureID = GetPressureColumnID(designPressure_barg);
            // Same lookup as the no-meters case of GetMultiPhaseMeterUnitRate.
            return _dbThisCostReader.GetItemFromTable(_MFMCostTable, Math.Abs(flow_Mbblpd_high), _LiquidFlowRateColumn, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, pressureID, QUnitID.Dimensionless_Dimensionless);
        }

        public string GetMultiPhaseMeterRangeText(double flow_Mbblpd)
        {
            // Stays empty when the flow is below every range, e.g. a negative flow.
            string cost_item_string = string.Empty;
            foreach (KeyValuePair<string, MultiPhaseMeterRange> kvp in _meterRange)
            {
                if (kvp.Value.HighFlow_Mbblpd > 0)
                {
                    if (flow_Mbblpd >= kvp.Value.LowFlow_Mbblpd && flow_Mbblpd < kvp.Value.HighFlow_Mbblpd)
                    {
                        cost_item_string = kvp.Value.RangeText;
                        break;
                    }
                }
                else
                {
                    if (flow_Mbblpd >= kvp.Value.LowFlow_Mbblpd)
                    {
                        cost_item_string = kvp.Value.RangeText;
                        break;
                    }
                }
            }

            return cost_item_string;
        }
    }



}
