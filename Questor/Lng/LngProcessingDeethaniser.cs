/*
 * Sizes a deethaniser unit for an LNG processing estimate: it splits an inlet stream into overhead
 * and NGL sub-streams, then derives the number of columns, the column size, weight and plot area,
 * the condenser, reflux drum, reflux pump and reboiler, and unit totals. Calculation enters
 * through IQTechnicalEngine.Calculate, which supplies a default adapter if needed and runs
 * CalculateDeethaniser. Each sizing step writes its result into the shared _qPropTE property set
 * and then calls the next step, so later steps read values stored by earlier ones. The two
 * sub-streams live in subProject and are found by their name constants, so CreateConfiguration
 * must run before any calculation.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// Acts both as a technical engine and as a container whose sub-components are the two outlet
    /// streams; the inlet stream comes from the adapter, not from the sub-project.
    /// </summary>
    public class LngProcessingDeethaniser 
        : QFieldDevSubComponent
        , IQTechnicalEngine
        , IRecalculable
        , ILngProcess
        , IContainerComponent
        , ILngStreamContainer
    {
        /// <summary>
        /// Property definitions shared by every instance; the static constructor loads them once,
        /// and each instance uses them to refresh its unit categories.
        /// </summary>
        private static QProperties _PropertyListForType;

        /// <summary>
        /// Keys into _qPropTE; every calculation step reads and writes its values through these
        /// names, and the same type is handed to the resource loader together with the resource
        /// name.
        /// </summary>
        public static class PropertyName
        {
            public const string Enabled = "Enabled";
            public const string NumberOfUnits = "NumberOfUnits";

            public const string ColumnHeight = "ColumnHeight";
            public const string ColumnDiameter = "ColumnDiameter";
            public const string ColumnWeight = "ColumnWeight";
            public const string ColumnArea = "ColumnArea";

            public const string CondenserWeight = "CondenserWeight";
            public const string CondenserArea = "CondenserArea";

            public const string RefluxDrumDiameter = "RefluxDrumDiameter";
            public const string RefluxDrumLength = "RefluxDrumLength";
            public const string RefluxDrumWeight = "RefluxDrumWeight";
            public const string RefluxDrumArea = "RefluxDrumArea";

            public const string RefluxPumpPower = "RefluxPumpPower";
            public const string RefluxPumpPerColumn = "RefluxPumpPerColumn";
            public const string RefluxPumpWeight = "RefluxPumpWeight";
            public const string RefluxPumpArea = "RefluxPumpArea";


            public const string ReboilerDuty = "ReboilerDuty";
            public const string ReboilerWeight = "ReboilerWeight";
            public const string ReboilerArea = "ReboilerArea";

            public const string TotalWeight = "TotalWeight";
            public const string TotalArea = "TotalArea";
            public const string TotalPower = "TotalPower";
            public const string TotalReboilerDuty = "TotalReboilerDuty";
        }

        /// <summary>
        /// Sub-component type codes; CreateSubComponent casts the incoming int back to this enum
        /// and stores it on the new component as SubComponentSubType.
        /// </summary>
        public enum LngProcessingDeethaniserSubComponent
        {
            StreamLngOverhead = 66000,
            StreamLngNgl = 67000
        }

        /// <summary>
        /// The two outlet streams are added to subProject under these names and looked up by them
        /// again; the Overheads and Bottoms properties and both stream calculations depend on these
        /// exact strings.
        /// </summary>
        public const string _STREAM_LNG_OVERHEAD = "Overhead stream";
        public const string _STREAM_LNG_NGL = "NGL stream";

        /// <summary>
        /// Runs once for the type, before any instance exists, so _PropertyListForType is ready
        /// when a constructor calls InitPropertiesInstance.
        /// </summary>
        static LngProcessingDeethaniser()
        {
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Lng.LngProcessing.Deethaniser.QProperties.xml", typeof(PropertyName));
        }

        /// <summary>
        /// Source of the inlet stream and of the cost component type; after the one-argument
        /// constructor it stays null until LoadDefaults supplies the default adapter.
        /// </summary>
        private ILngProcessingDeethaniserAdapter _Adapter;

        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Leaves _Adapter null; a default adapter is set only when Calculate runs.
        /// </summary>
        public LngProcessingDeethaniser(string displayName) : base(displayName)
        {
            Init(displayName);
        }

        /// <summary>
        /// The same object serves as the base component adapter and as the deethaniser adapter.
        /// </summary>
        public LngProcessingDeethaniser(string displayName, ILngProcessingDeethaniserAdapter adapter) :
            base(displayName, adapter as ICompAdapter)
        {
            _Adapter = adapter;

            Init(displayName);
        }

        /// <summary>
        /// Order matters: the properties are prepared first, and the sub-project is created before
        /// CreateConfiguration fills it with the two streams.
        /// </summary>
        private void Init(string displayName)
        {
            InitPropertiesInstance();
            // The instance ID becomes part of the sub-project name; for example, "Deethaniser"
            // with ID 7 gives "Deethaniser7SubProject".
            subProject = new QFieldDevSubProject(displayName + ID + "SubProject");
            ((IContainerComponent)this).CreateConfiguration();
        }

        /// <summary>
        /// Entry point for a full calculation: it ensures there is an adapter, then recomputes the
        /// streams and all sizing from scratch.
        /// </summary>
        private void LoadDefaults()
        {
            if (_Adapter == null)
                _Adapter = new DefaultLngProcessingDeethaniserAdapter();

            CalculateDeethaniser();
        }

        /// <summary>
        /// Gives the percentage of each component that leaves in the overhead; the rest goes to the
        /// NGL stream. For example, 97 for C2 sends 97% of the inlet C2 overhead and 3% to the NGL
        /// stream.
        /// </summary>
        private LngStreamComponents GetRecoveryFactors()
        {
            LngStreamComponents factors = new LngStreamComponents();

            factors.C1 = 99.9;
            factors.C2 = 97;
            factors.C3 = 2;
            factors.C4 = 0;
            factors.C5 = 0;
            factors.N2 = 99.99;

            return factors;
        }

        /// <summary>
        /// Runs two chains. CalculateEnabled fills the streams, and CalculateNumberOfUnits starts
        /// the sizing chain that ends with the totals. The streams must come first because the
        /// reflux and reboiler sizing read the overhead and NGL streams.
        /// </summary>
        private void CalculateDeethaniser()
        {
            CalculateEnabled(_qPropTE[PropertyName.Enabled]);
            CalculateNumberOfUnits(_qPropTE[PropertyName.NumberOfUnits]);
        }

        private QValueList CalculateEnabled(QValue Enabled)
        {
            // Enabled is set to true on every calculation, before the stream steps read it.
            Enabled.Parse(true);

            QValueList ValuesChanged = new QValueList(Enabled);

            // The overhead must be computed first, because the NGL stream is derived as inlet
            // minus overhead.
            CalculateStreamOverhead();
            CalculateStreamNGL();

            return ValuesChanged;
        }

        private void CalculateStreamOverhead()
        {
            LngProcessingStreamLiquid OverheadStream = (LngProcessingStreamLiquid)subProject.FindComponentByName(_STREAM_LNG_OVERHEAD);

            bool enabled = _qPropTE[PropertyName.Enabled].ToBoolean();

            if (enabled)
            {
                // LngStreamComponents is a value type, since the NGL step fills one field by field
                // without construction. flows is therefore a local copy, and scaling it leaves the
                // inlet stream's own flows unchanged.
                LngStreamComponents flows = _Adapter.InletStream.MolarFlows_kgmolhr;
                LngStreamComponents factors = GetRecoveryFactors();

                // Each factor is a percentage: an inlet C1 flow of 100 kgmol/h gives 100 × 99.9 /
                // 100 = 99.9 kgmol/h in the overhead, while C4 and C5 drop to zero.
                flows.C1 *= (factors.C1 / 100);
                flows.C2 *= (factors.C2 / 100);
                flows.C3 *= (factors.C3 / 100);
                flows.C4 *= (factors.C4 / 100);
                flows.C5 *= (factors.C5 / 100);
                flows.N2 *= (factors.N2 / 100);

                OverheadStream.MolarFlows_kgmolhr = flows;
                // The gas flowrate is derived from the new molar flows, and the liquid flowrate
                // property is then cleared, so the overhead carries only a gas rate.
                OverheadStream.CalculateGasFlowrate();
                ((IQTechnicalEngine)OverheadStream).Properties[LngProcessingStreamLiquid.PropertyName.FlowrateLiquid].ResetToNull();

                // The overhead conditions are fixed values, not derived from the inlet.
                OverheadStream.Temperature_degC = -28;
                OverheadStream.Pressure_bara = 13;

            }
            else
            {
                // When the unit is disabled, the overhead is emptied here, and CalculateStreamNGL
                // passes the whole inlet to the NGL stream.
                OverheadStream.ResetToNull();
            }
        }

        private void CalculateStreamNGL()
        {
            LngProcessingStreamLiquid nglStream = (LngProcessingStreamLiquid)subProject.FindComponentByName(_STREAM_LNG_NGL);

            bool enabled = _qPropTE[PropertyName.Enabled].ToBoolean();

            if (enabled)
            {
                // Reads the overhead stored by CalculateStreamOverhead, so that step must already
                // have run. The subtraction gives the complementary share, for example 100 − 99.9
                // = 0.1 kgmol/h of C1.
                LngStreamComponents inletFlows = _Adapter.InletStream.MolarFlows_kgmolhr;
                LngStreamComponents overheadFlows = ((LngProcessingStreamLiquid)subProject.FindComponentByName(_STREAM_LNG_OVERHEAD)).MolarFlows_kgmolhr;

                LngStreamComponents nglFlows;
                nglFlows.C1 = inletFlows.C1 - overheadFlows.C1;
                nglFlows.C2 = inletFlows.C2 - overheadFlows.C2;
                nglFlows.C3 = inletFlows.C3 - overheadFlows.C3;
                nglFlows.C4 = inletFlows.C4 - overheadFlows.C4;
                nglFlows.C5 = inletFlows.C5 - overheadFlows.C5;
                nglFlows.N2 = inletFlows.N2 - overheadFlows.N2;

                nglStream.MolarFlows_kgmolhr = nglFlows;
                // The NGL conditions are fixed values, like those of the overhead.
                nglStream.Temperature_degC = 50;
                nglStream.Pressure_bara = 13.5;
            }
            else
            {
                nglStream.Copy(_Adapter.InletStream);
            }
        }

        /// <summary>
        /// Decides how many parallel columns are needed from the total inlet flow, then continues
        /// the chain through column height. A non-positive flow or a disabled unit leaves
        /// NumberOfUnits null.
        /// </summary>
        private QValueList CalculateNumberOfUnits(QValue NumberOfUnits)
        {
            double InletFlowrateVapour_m3PerHr = GetInletFlowrate_m3PerHr();
            bool enabled = ((ILngProcess)this).Enabled.ToBoolean();

            // Calculate number of trains
            if ((InletFlowrateVapour_m3PerHr > 0) && enabled)
            {
                int iNum = 0;
                // Sized on the whole inlet flow: 500 m3/h gives a tray diameter of about 4.63,
                // above 4, so two units; 300 m3/h gives about 3.59 and one unit.
                double dTrayDiameter_m = CalculateTrayDiameter_m(InletFlowrateVapour_m3PerHr);

                // First unit is default until diameter exceeds 4m. Then double amount.
                iNum = 1;
                // Only one or two units can be chosen, however large the flow.
                if (dTrayDiameter_m > 4)
                    iNum = 2;

                NumberOfUnits.Parse(iNum);
            }
            else
            {
                NumberOfUnits.ResetToNull();
            }

            // NumberOfUnits must be stored before CalculateColumnHeight runs, because the tray
            // sizing there divides the flow by it.
            QValueList valuesChanged = new QValueList(NumberOfUnits);
            valuesChanged.Append(CalculateColumnHeight(_qPropTE.Items(PropertyName.ColumnHeight)));
            return valuesChanged;
        }

        /// <summary>
        /// Height is a fixed tray stack of 20 × 0.6 = 12 plus three per-column tray diameters. With
        /// a tray diameter of 3.27 this gives about 21.8, which is parsed in the millimetre unit.
        /// </summary>
        private QValueList CalculateColumnHeight(QValue ColumnHeight)
        {
            int VaporLiquidEquilibriaCount = 20;
            double TrayNumberingSpace_m = 0.6;
            bool enabled = ((ILngProcess)this).Enabled.ToBoolean();
            double dHeight = VaporLiquidEquilibriaCount * TrayNumberingSpace_m;

            if (dHeight > 0 && enabled)
            {
                double dTrayDiameter = CalculateTrayDiameterForNumberOfColumns_m();
                dHeight += 3 * dTrayDiameter;

                ColumnHeight.Parse(dHeight, QUnitID.Length_Millimetres);
            }
            else
            {
                ColumnHeight.ResetToNull();
            }

            QValueList ValuesChanged = new QValueList(ColumnHeight);
            ValuesChanged.Append( CalculateColumnDiameter(_qPropTE.Items(PropertyName.ColumnDiameter)) );
            return ValuesChanged;
        }

        /// <summary>
        /// Adds 0.1 of clearance on each side of the per-column tray diameter, for example 3.27 +
        /// 0.2 = 3.47, and stores the result in the millimetre unit.
        /// </summary>
        private QValueList CalculateColumnDiameter(QValue ColumnDiameter)
        {
            double dTrayDiameter = CalculateTrayDiameterForNumberOfColumns_m();
            double dDiameter = 0;
            double dTrayDistance = 0.1;
            bool enabled = ((ILngProcess)this).Enabled.ToBoolean();

            if ((dTrayDiameter > 0) && enabled)
            {
                if (dTrayDiameter > 0)
                    dDiameter = dTrayDiameter + 2 * dTrayDistance;

                ColumnDiameter.Parse(dDiameter, QUnitID.Length_Millimetres);
            }
            else
            {
                ColumnDiameter.ResetToNull();
            }

            QValueList ValuesChanged = new QValueList(ColumnDiameter);
            // Weight and area read height and diameter back from _qPropTE, so both must be stored
            // before this call.
            ValuesChanged.Append( CalculateColumnWeightAndArea(_qPropTE[PropertyName.ColumnWeight], _qPropTE[PropertyName.ColumnArea]) );
            return ValuesChanged;
        }

        /// <summary>
        /// Divides the inlet flow among the chosen units before sizing a tray: 500 m3/h over two
        /// units gives 250 m3/h and a diameter of about 3.27. With no units the flow stays 0 and
        /// the returned diameter is 0.
        /// </summary>
        private double CalculateTrayDiameterForNumberOfColumns_m()
        {
            int iNum = _qPropTE[PropertyName.NumberOfUnits].ToInt();
            double dFlowrate = 0;

            if (iNum > 0)
            {
                dFlowrate = GetInletFlowrate_m3PerHr() / iNum;
            }

            return CalculateTrayDiameter_m(dFlowrate);
        }

        /// <summary>
        /// Weight comes from the vessel correlation for the stored diameter and height and the
        /// design pressure. Area is a circle whose diameter includes 2.0 of skirt space, for
        /// example 3.47 gives 5.47² × π / 4 ≈ 23.5. Ancillary equipment and totals run after these
        /// values are stored, because the totals read them back.
        /// </summary>
        private QValueList CalculateColumnWeightAndArea(QValue ColumnWeight, QValue ColumnArea)
        {
            bool enabled = ((ILngProcess)this).Enabled.ToBoolean();

            double dHeight = _qPropTE[PropertyName.ColumnHeight].ToDouble(QUnitID.Length_Millimetres);

            if (dHeight > 0 && enabled)
            {
                double dDesignPressureBarg = CalculateColumnDesignPressureBarg();
                double dDiameter = _qPropTE[PropertyName.ColumnDiameter].ToDouble(QUnitID.Length_Millimetres);

                double dWeightKg = Vessel.CalculateVesselWeightKg(dDiameter, dHeight, dDesignPressureBarg);
                // The vessel correlation returns kilograms; the property is kept in tonnes.
                double dWeightTe = dWeightKg / 1000.0;
                ColumnWeight.Parse(dWeightTe, QUnitID.Mass_Tonnes);

                double dSkirtSpace_m = 2.0;
                double dArea = 0.0;
                if (dDiameter > 0)
                    dArea = Math.Pow(dDiameter + dSkirtSpace_m, 2) * Math.PI / 4;

                ColumnArea.Parse(dArea, QUnitID.Area_Square_metre);
            }
            else
            {
                ColumnWeight.ResetToNull();
                ColumnArea.ResetToNull();
            }

            QValueList ValuesChanged = new QValueList(new QValue[] { ColumnWeight, ColumnArea });
            ValuesChanged.Append( CalculateAncillaryEquipment() );
            ValuesChanged.Append( CalculateEquipmentTotals() );
            return ValuesChanged;
        }

        /// <summary>
        /// Sizes the four ancillary items in a fixed order. Each reads only stored column values,
        /// NumberOfUnits and the streams, not the other ancillary results.
        /// </summary>
        private QValueList CalculateAncillaryEquipment()
        {
            QValueList ValuesChanged = new QValueList();
            ValuesChanged.Append( CalculateCondenser(_qPropTE[PropertyName.CondenserWeight], _qPropTE[PropertyName.CondenserArea]) );
            ValuesChanged.Append( CalculateRefluxDrum
               (_qPropTE[PropertyName.RefluxDrumDiameter]
               , _qPropTE[PropertyName.RefluxDrumLength]
               , _qPropTE[PropertyName.RefluxDrumWeight]
               , _qPropTE[PropertyName.RefluxDrumArea])
           );
            ValuesChanged.Append( CalculateRefluxPump
               (_qPropTE[PropertyName.RefluxPumpPower]
               , _qPropTE[PropertyName.RefluxPumpPerColumn]
               , _qPropTE[PropertyName.RefluxPumpWeight]
               , _qPropTE[PropertyName.RefluxPumpArea])
           );
            ValuesChanged.Append( CalculateReboiler(_qPropTE[PropertyName.ReboilerDuty], _qPropTE[PropertyName.ReboilerWeight], _qPropTE[PropertyName.ReboilerArea]) );
            return ValuesChanged;
        }
        /// <summary>
        /// Uses an air-cooler correlation in the per-column liquid rate in barrels per day. At
        /// 15,095.5 bpd (100 m3/h per column), multiplier2 = 0.19529 + 0.004895 × √15095.5 ≈ 0.797,
        /// so the area is (0.797 + 2) × (2 × 6.1 + 2) ≈ 39.7 m² and the weight is 0.9572 +
        /// 0.00041178 × 15095.5 ≈ 7.17 t.
        /// </summary>
        private QValueList CalculateCondenser(QValue CondenserWeight, QValue CondenserArea)
        {
            bool enabled = ((ILngProcess)this).Enabled.ToBoolean();
            double dTopsFlowrate_bpd = GetFlowratePerCondenserBpd();

            // Calculation same as heat exchangers (air).
            // -------------------------------------------
            // heatExchangerAreaMultiplier2 -> coefficient -> 0.1952930153526590000000
            // heatExchangerAreaMultiplier3 -> correlation -> 0.004895
            //
            // heatExchangerAreaMultiplier4 = 6.1     // Calibrated factor
            // heatExchangerAreaMultiplier5 = 2.0     // Skid space factor

            if ((dTopsFlowrate_bpd > 0) && enabled)
            {
                double multiplier1 = 6.1;
                double multiplier2 = 0.19529 + 0.004895 * Math.Sqrt(dTopsFlowrate_bpd);
                double dArea = 0;

                if (multiplier2 > 0 || multiplier1 > 0) 
                    dArea = (multiplier2 + 2) * (2 * multiplier1 + 2);

                CondenserArea.Parse(dArea, QUnitID.Area_Square_metre);

                double dWeight = 0.9572 + 0.00041178 * dTopsFlowrate_bpd;
                CondenserWeight.Parse(dWeight, QUnitID.Mass_Tonnes);
            }
            else
            {
                CondenserWeight.ResetToNull();
                CondenserArea.ResetToNull();
            }

            // Results are written directly into the passed properties; the list returned is null.
            return null;
        }

        /// <summary>
        /// Sizes one reflux drum per column from the reflux flow. The liquid volume is flow × 2
        /// minutes of hold-up divided by the 50% level fraction, and with a length of three
        /// diameters the drum volume is 3πD³/4, so D = ∛(V × 4 / (3π)). For 360 m3/h per drum: 0.1
        /// m3/s × 120 s / 0.5 = 24, × 4/(3π) ≈ 10.19, giving D ≈ 2.17.
        /// </summary>
        private QValueList CalculateRefluxDrum
            ( QValue RefluxDrumDiameter
            , QValue RefluxDrumLength
            , QValue RefluxDrumWeight
            , QValue RefluxDrumArea)
        {
            bool enabled = ((ILngProcess)this).Enabled.ToBoolean();
            int iNum = _qPropTE[PropertyName.NumberOfUnits].ToInt();

            if (iNum > 0 && enabled)
            {
                double dVapourFlowrate_m3PerHr = GetOverheadsFlowrateForReflux_m3PerHr();
                double dVapourFlowratePerDrum_m3PerHr = 0;
                if (iNum > 0)
                {
                    dVapourFlowratePerDrum_m3PerHr = dVapourFlowrate_m3PerHr / iNum;
                }

                double RefluxDrumLiquidHoldTime_mins = 2.0;
                double LiquidLevelPercent = GetRefluxDrumLiquidLevelPercent();

                double dRefluxDrumDiameter_mm = Math.Pow(dVapourFlowratePerDrum_m3PerHr / 3600.0 * (RefluxDrumLiquidHoldTime_mins * 60.0) / (LiquidLevelPercent / 100) * 4 / (Math.PI * 3), 1.0 / 3.0);
                RefluxDrumDiameter.Parse(dRefluxDrumDiameter_mm, QUnitID.Length_Millimetres);

                // Diameter and length are read back after parsing, so weight and area use the
                // values exactly as stored.
                dRefluxDrumDiameter_mm = RefluxDrumDiameter.ToDouble(QUnitID.Length_Millimetres);
                double drum_LD = dRefluxDrumDiameter_mm * 3;
                RefluxDrumLength.Parse(drum_LD, QUnitID.Length_Millimetres);

                double RefluxDrumLength_mm = RefluxDrumLength.ToDouble(QUnitID.Length_Millimetres);
                double dDesignPressureBarg = CalculateColumnDesignPressureBarg();
                // The drum uses the column's design pressure.
                double dWeightKg = Vessel.CalculateVesselWeightKg(dRefluxDrumDiameter_mm, RefluxDrumLength_mm, dDesignPressureBarg);
                double dWeightTe = dWeightKg / 1000.0;
                RefluxDrumWeight.Parse(dWeightTe, QUnitID.Mass_Tonnes);


                // Assume 1m to allow for outlet pipes etc.
                double RefluxDrumSkirtSpace_m = 2.0;
                double dArea = 0.0;
                // Plot area adds 2.0 to the diameter, for example 2.17 gives 4.17² × π / 4 ≈ 13.7.
                if (dRefluxDrumDiameter_mm > 0)
                    dArea = Math.Pow(dRefluxDrumDiameter_mm + RefluxDrumSkirtSpace_m, 2) * Math.PI / 4;

                RefluxDrumArea.Parse(dArea, QUnitID.Area_Square_metre);
            }
            else
            {
                RefluxDrumWeight.ResetToNull();
                RefluxDrumArea.ResetToNull();
            }

            return null;
        }

        /// <summary>
        /// Pump flow is the overhead rate plus the reflux rate, which is three times the overhead
        /// with a reflux ratio of 1, shared across the units. Power is flow × 9.81 × column height
        /// × overhead liquid density / (3.6e6 × 0.7), then divided by the pumps per column and by
        /// 1000. Example: 36 m3/h, height 20 and density 500 give 36 × 9.81 × 20 × 500 / 2.52e6 ≈
        /// 1.40, stored as 0.0014.
        /// </summary>
        private QValueList CalculateRefluxPump
            (QValue RefluxPumpPower
            , QValue RefluxPumpsPerColumn
            , QValue RefluxPumpWeight
            , QValue RefluxPumpArea)
        {
            bool enabled = ((ILngProcess)this).Enabled.ToBoolean();
            double dColumnTops_m3PerHr = GetOverheadsFlowrate_m3PerHr();

            if (dColumnTops_m3PerHr > 0 && enabled)
            {
                double dRefluxFlow_m3PerHr = GetOverheadsFlowrateForReflux_m3PerHr();

                double Flow_m3PerHr = dColumnTops_m3PerHr + dRefluxFlow_m3PerHr;

                // The flow is split evenly across the units, as the totals multiply by their number.
                int iUnits = _qPropTE[PropertyName.NumberOfUnits].ToInt();
                if (iUnits > 0)
                {
                    Flow_m3PerHr /= iUnits;
                }

                double dHeight = _qPropTE[PropertyName.ColumnHeight].ToDouble(QUnitID.Length_Millimetres);

                // density should be the liquid density
                double dDensity = Overheads.LiquidDensity_kgm3;

                double dEnergy_Kj = Flow_m3PerHr * 9.81 * dHeight * dDensity / (3.6e6 * 0.7);

                int iNum = 1;
                // Pumps per column is set to one and read back before the per-pump split.
                RefluxPumpsPerColumn.Parse(iNum);
                iNum = RefluxPumpsPerColumn.ToInt();
                
                double dPowerPerPump_KJ = 0;
                if (iNum > 0)
                {
                    dPowerPerPump_KJ = dEnergy_Kj / iNum;
                }

                double dPower_kW = dPowerPerPump_KJ / 1000;
                RefluxPumpPower.Parse(dPower_kW, QUnitID.Mechanical_power_Kilowatts);

                // The stored power, scaled back by 1000, is the key for both pump table lookups,
                // weight and area.
                dPowerPerPump_KJ = RefluxPumpPower.ToDouble(QUnitID.Mechanical_power_Kilowatts) * 1000;

                // Search for weight & Area from pump table
                double dWeight = TechnicalGlobalDatabase.GetItemFromTable<int>(DataItem.TGD_601010_Pump, dPowerPerPump_KJ, (int)DataItem.TGD_601011_Power, QUnitID.Mechanical_power_Kilowatts, (int)DataItem.TGD_601012_Weight, QUnitID.Mass_Tonnes);
                RefluxPumpWeight.Parse(dWeight, QUnitID.Mass_Tonnes);

                double dArea = TechnicalGlobalDatabase.GetItemFromTable<int>(DataItem.TGD_601010_Pump, dPowerPerPump_KJ, (int)DataItem.TGD_601011_Power, QUnitID.Mechanical_power_Kilowatts, (int)DataItem.TGD_601013_Area, QUnitID.Area_Square_metre);
                RefluxPumpArea.Parse(dArea, QUnitID.Area_Square_metre);
            }
            else
            {
                RefluxPumpWeight.ResetToNull();
                RefluxPumpArea.ResetToNull();
            }

            return null;
        }
        /// <summary>
        /// Uses a kettle reboiler correlation in the per-column barrels per day, with a fixed
        /// override of 50 − 16 = 34. At 15,095.5 bpd: multiplier2 = 0.1046 + 0.00396 × √15095.5 ×
        /// 1.034 × 1.5 ≈ 0.859, so the area is (0.859 + 2) × 9.8 ≈ 28.0 m² and the weight is 0.5077
        /// + 0.0002161 × 15095.5 × 1.068 × 1.25 ≈ 4.86 t.
        /// </summary>
        public QValueList CalculateReboiler(QValue ReboilerDuty, QValue ReboilerWeight, QValue ReboilerArea)
        {
            bool enabled = ((ILngProcess)this).Enabled.ToBoolean();
            double TopsFlowrate_bpd = GetFlowratePerCondenserBpd();

            if ((TopsFlowrate_bpd > 0) && enabled)
            {
                double kettleVaporOverhead = 16;
                double totalPush = 50;
                double Override = totalPush - kettleVaporOverhead;
                double multiplier1 = 4.9;
                double multiplier2 = 0.1046 + 0.00396 * Math.Sqrt(TopsFlowrate_bpd) * (0.1 * Override / 100 + 1) * 1.5;
                double dArea = 0;

                if (multiplier2 > 0 || multiplier1 > 0)
                    dArea = (multiplier2 + 2) * (2 * multiplier1);

                ReboilerArea.Parse(dArea, QUnitID.Area_Square_metre);

                double dWeight = 0.5077 + 0.0002161 * TopsFlowrate_bpd * ((0.2 * Override / 100 + 1) * 1.25);
                ReboilerWeight.Parse(dWeight, QUnitID.Mass_Tonnes);


                // Reads the NGL stream filled by CalculateStreamNGL, so the streams must be
                // current before the sizing chain runs.
                double Duty_kgmolhr = Bottoms.Flowrate_kgmolhr;
                double ReboilerFlow_kgmolhr;
                ReboilerFlow_kgmolhr = 0;
                int iNum = _qPropTE[PropertyName.NumberOfUnits].ToInt();
                if (iNum > 0)
                {
                    ReboilerFlow_kgmolhr = Duty_kgmolhr / iNum;
                }

                // Duty scales with the NGL molar flow per unit; for example, 684 kgmol/h per unit
                // gives 3.6 × 684 / 342 = 7.2 kW.
                double dDuty_kW = 3.6 * ReboilerFlow_kgmolhr / 342; // = .. * Kj per mole unit / time 
                ReboilerDuty.Parse(dDuty_kW, QUnitID.Heat_duty_Kilowatts);
            }
            else
            {
                ReboilerDuty.ResetToNull();
                ReboilerWeight.ResetToNull();
                ReboilerArea.ResetToNull();
            }

            return null;
        }
        /// <summary>
        /// Multiplies each per-column value by the number of units, and the pump values also by the
        /// pumps per column; total power counts only the reflux pumps. All per-item values must
        /// already be stored, which is why this runs last in the chain.
        /// </summary>
        private QValueList CalculateEquipmentTotals()
        {
            int iNum = _qPropTE[PropertyName.NumberOfUnits].ToInt();
            bool enabled = ((ILngProcess)this).Enabled.ToBoolean();

            if (iNum > 0 && enabled)
            {



                // use weight and area from column for total calculation
                double dColumnWeight = _qPropTE[PropertyName.ColumnWeight].ToDouble(QUnitID.Mass_Tonnes);
                double dColumnArea = _qPropTE[PropertyName.ColumnArea].ToDouble(QUnitID.Area_Square_metre);

                double dColumnsTotalWeight = iNum * dColumnWeight;
                double dColumnsTotalArea = iNum * dColumnArea;


                //... condenser
                double dCondenserWeight = _qPropTE[PropertyName.CondenserWeight].ToDouble(QUnitID.Mass_Tonnes);
                double dCondenserArea = _qPropTE[PropertyName.CondenserArea].ToDouble(QUnitID.Area_Square_metre);

                double dCondensersTotalWeight = iNum * dCondenserWeight;
                double dCondensersTotalArea = iNum * dCondenserArea;


                //... reflux drum
                double dRefluxDrumWeight = _qPropTE[PropertyName.RefluxDrumWeight].ToDouble(QUnitID.Mass_Tonnes);
                double dRefluxDrumArea = _qPropTE[PropertyName.RefluxDrumArea].ToDouble(QUnitID.Area_Square_metre);

                double dRefluxDrumsTotalWeight = iNum * dRefluxDrumWeight;
                double dRefluxDrumsTotalArea = iNum * dRefluxDrumArea;

                //... reflux pump
                int iRefluxPumps = _qPropTE[PropertyName.RefluxPumpPerColumn].ToInt();
                double dRefluxPumpWeight = _qPropTE[PropertyName.RefluxPumpWeight].ToDouble(QUnitID.Mass_Tonnes);
                double dRefluxPumpArea = _qPropTE[PropertyName.RefluxPumpArea].ToDouble(QUnitID.Area_Square_metre);
                double dRefluxPumpPower = _qPropTE[PropertyName.RefluxPumpPower].ToDouble(QUnitID.Mechanical_power_Kilowatts);

                // For example, 2 units × 1 pump × 1.5 t gives 3 t of pumps.
                double dRefluxPumpsTotalWeight = iNum * iRefluxPumps * dRefluxPumpWeight;
                double dRefluxPumpsTotalArea = iNum * iRefluxPumps * dRefluxPumpArea;
                double dRefluxPumpsTotalPower = iNum * iRefluxPumps * dRefluxPumpPower;


                //... reboiler 
                double dReboilerWeight = _qPropTE[PropertyName.ReboilerWeight].ToDouble(QUnitID.Mass_Tonnes);
                double dReboilerArea = _qPropTE[PropertyName.ReboilerArea].ToDouble(QUnitID.Area_Square_metre);
                double dReboilerDuty = _qPropTE[PropertyName.ReboilerDuty].ToDouble(QUnitID.Heat_duty_Kilowatts);

                double dReboilerTotalWeight = iNum * dReboilerWeight;
                double dReboilerTotalArea = iNum * dReboilerArea;
                double dReboilerTotalDuty = iNum * dReboilerDuty;

                double dTotalWeight = dColumnsTotalWeight + dCondensersTotalWeight + dRefluxDrumsTotalWeight + dRefluxPumpsTotalWeight + dReboilerTotalWeight;
                double dTotalArea = dColumnsTotalArea + dCondensersTotalArea + dRefluxDrumsTotalArea + dRefluxPumpsTotalArea + dReboilerTotalArea;



                _qPropTE[PropertyName.TotalWeight].Parse(dTotalWeight, QUnitID.Mass_Tonnes);
                _qPropTE[PropertyName.TotalArea].Parse(dTotalArea, QUnitID.Area_Square_metre);
                _qPropTE[PropertyName.TotalPower].Parse(dRefluxPumpsTotalPower, QUnitID.Mechanical_power_Kilowatts);
                _qPropTE[PropertyName.TotalReboilerDuty].Parse(dReboilerTotalDuty, QUnitID.Heat_duty_Kilowatts);
            }
            else
            {
                _qPropTE[PropertyName.TotalWeight].ResetToNull();
                _qPropTE[PropertyName.TotalArea].ResetToNull();
                _qPropTE[PropertyName.TotalPower].ResetToNull();
                _qPropTE[PropertyName.TotalReboilerDuty].ResetToNull();
            }

            return null;
        }

        /// <summary>
        /// Design pressure is 10% above a fixed operating pressure of 14 bara, giving 15.4 bara,
        /// converted to gauge; both the column and the reflux drum use it.
        /// </summary>
        private double CalculateColumnDesignPressureBarg()
        {
            double OperatingPressureBara = 14;
            double dMultiplier = 1.1;
            return  Pressure.ConvertBaraToBarg(OperatingPressureBara * dMultiplier);
        }

        private double GetInletFlowrate_m3PerHr()
        {
            return InletStream.FlowrateLiquid_m3hr;
        }

        private double GetOverheadsFlowrate_m3PerHr()
        {
            return Overheads.FlowrateGasLiquidEquivalent_m3hr;
        }

        /// <summary>
        /// Converts the per-column inlet liquid rate from m3/h to barrels per day using 6.2898 per
        /// m3 and 24 h: 100 m3/h gives 15,095.5 bpd. Zero units give 0, which makes the condenser
        /// and reboiler clear their values.
        /// </summary>
        private double GetFlowratePerCondenserBpd()
        {
            int iNum = _qPropTE[PropertyName.NumberOfUnits].ToInt();
            double dInletFlowrateLiquid_m3PerHr = GetInletFlowrate_m3PerHr();
            double dFlowrateLiquidPerColumn_m3PerHr = 0.0;

            if (iNum > 0)
            {
                dFlowrateLiquidPerColumn_m3PerHr = dInletFlowrateLiquid_m3PerHr / iNum;
            }

            return dFlowrateLiquidPerColumn_m3PerHr * 6.2898 * 24;
        }

        /// <summary>
        /// With a reflux ratio of 1, the flow through the top is twice the overhead product; for
        /// example, 120 m3/h of overhead gives 240.
        /// </summary>
        private double GetOverheadsFlowrateForReflux_m3PerHr()
        {
            double dReflux = 1.0;
            double dOverheadsFlowrate_m3PerHr = GetOverheadsFlowrate_m3PerHr();
            return (1 + dReflux) * dOverheadsFlowrate_m3PerHr;
        }

        /// <summary>
        /// Flow in m3/h is divided by 270 to give q, and the diameter is √(4 × q × 100 / 34.5575…):
        /// 270 m3/h gives q = 1 and about 3.40. Zero or negative flow returns 0.
        /// </summary>
        private double CalculateTrayDiameter_m(double Flowrate_m3PerHr)
        {
            double dOverheadsFlowrate_m3PerSec;
            double dDiameter = 0;

            if (Flowrate_m3PerHr > 0)
            {
                dOverheadsFlowrate_m3PerSec = Flowrate_m3PerHr / 270.0;
                dDiameter = Math.Pow(4.0 * dOverheadsFlowrate_m3PerSec * 100.0 / 34.55751918948772, 0.5);
            }

            return dDiameter;
        }

        /// <summary>
        /// The level is a fixed 50%, so the drum volume is twice the hold-up volume.
        /// </summary>
        private double GetRefluxDrumLiquidLevelPercent()
        {
            return 50;
        }

        // ILNGProcess sub components
        private LngProcessingStreamLiquid InletStream { get { return _Adapter.InletStream; } }
        /// <summary>
        /// Both streams are looked up by name on each access and exist only after
        /// CreateConfiguration.
        /// </summary>
        private LngProcessingStreamLiquid Bottoms { get { return (LngProcessingStreamLiquid)subProject.FindComponentByName(_STREAM_LNG_NGL); } }
        private LngProcessingStreamLiquid Overheads { get { return (LngProcessingStreamLiquid)subProject.FindComponentByName(_STREAM_LNG_OVERHEAD); } }

        internal LngProcessingStreamLiquid NglOutletStream { get { return Bottoms; } }

        /// <summary>
        /// Regional cost data is selected by the adapter's component type and read again on each
        /// access, so an adapter must be set.
        /// </summary>
        DBReader CostRegional { get { return DataReader.Cost(_Adapter.SpecificComponentType); } }

        /// <summary>
        /// Returns a weight-averaged cost rate over the five equipment items: each item's total
        /// weight is multiplied by its own rate, and the sum is divided by TotalWeight. For
        /// example, 60 t of columns at rate 10 plus 40 t of other items at rate 5 give (600 + 200)
        /// / 100 = 8. When TotalWeight is not positive, the reflux drum rate is returned.
        /// </summary>
        internal double UnitRatePerTe
        {
            get
            {
                double RefluxDrumUnitCost = CostRegional.GetItem(DataItem.TGD_10004601_VesselWeight, QUnitID.Mass_Tonnes);
                double CondenserUnitCost = CostRegional.GetItem(DataItem.TGD_10004701_CoolerWeight, QUnitID.Mass_Tonnes);
                double RefluxPumpsUnitCost = CostRegional.GetItem(DataItem.TGD_10004801_PumpWeight, QUnitID.Mass_Tonnes);
                double ReboilerUnitCost = CostRegional.GetItem(DataItem.TGD_10004901_ReactorWeight, QUnitID.Mass_Tonnes);
                double ColumnUnitCost = CostRegional.GetItem(DataItem.TGD_10005001_TowerWeight, QUnitID.Mass_Tonnes);

                // Use parameter as default
                double UnitCostPerTe = RefluxDrumUnitCost;

                double TotalWeight_Te = _qPropTE.Items(PropertyName.TotalWeight).ToDouble(QUnitID.Mass_Tonnes);

                if (TotalWeight_Te > 0)
                {
                    int iNum = _qPropTE[PropertyName.NumberOfUnits].ToInt();

                    double ColumnWeight_Te = _qPropTE[PropertyName.ColumnWeight].ToDouble(QUnitID.Mass_Tonnes);
                    double ColumnsTotalWeight = iNum * ColumnWeight_Te;

                    double CondenserWeight_Te = _qPropTE[PropertyName.CondenserWeight].ToDouble(QUnitID.Mass_Tonnes);
                    double CondensersTotalWeight = iNum * CondenserWeight_Te;

                    double RefluxDrumWeight_Te = _qPropTE[PropertyName.RefluxDrumWeight].ToDouble(QUnitID.Mass_Tonnes);
                    double RefluxDrumsTotalWeight = iNum * RefluxDrumWeight_Te;

                    int iRefluxPumps = _qPropTE[PropertyName.RefluxPumpPerColumn].ToInt();
                    double RefluxPumpWeight_Te = _qPropTE[PropertyName.RefluxPumpWeight].ToDouble(QUnitID.Mass_Tonnes);
                    double RefluxPumpsTotalWeight = iNum * iRefluxPumps * RefluxPumpWeight_Te;

                    double ReboilerWeight_Te = _qPropTE[PropertyName.ReboilerWeight].ToDouble(QUnitID.Mass_Tonnes);
                    double ReboilerTotalWeight = iNum * ReboilerWeight_Te;

                    UnitCostPerTe = (ColumnsTotalWeight * ColumnUnitCost
                        + CondensersTotalWeight * CondenserUnitCost
                        + RefluxDrumsTotalWeight * RefluxDrumUnitCost
                        + RefluxPumpsTotalWeight * RefluxPumpsUnitCost
                        + ReboilerTotalWeight * ReboilerUnitCost) / TotalWeight_Te;
                }

                return UnitCostPerTe;
            }
        }


        /// <summary>
        /// A full recalculation starts here; CreateConfiguration has already run in the
        /// constructor.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            LoadDefaults();
        }

        /// <summary>
        /// Exposes the same property set that the calculation steps read and write, so replacing it
        /// swaps all stored results at once.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// Returns null for whatever value is passed.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            return null;
        }

        /// <summary>
        /// Every Enabled check in the sizing steps goes through this, so each sees the value
        /// CalculateEnabled set.
        /// </summary>
        QValue ILngProcess.Enabled
        {
            get { return _qPropTE[PropertyName.Enabled]; }
        }

        public void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
            
        }
        // IContainerComponent
        public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent component = null;
            // Both known codes build the same stream type, and any other code throws, so component
            // is never null after the switch.
            switch ((LngProcessingDeethaniserSubComponent)subComponentType)
            {
                case LngProcessingDeethaniserSubComponent.StreamLngOverhead:
                    component = new LngProcessingStreamLiquid(name);
                    break;
                case LngProcessingDeethaniserSubComponent.StreamLngNgl:
                    component = new LngProcessingStreamLiquid(name);
                    break;
                default:
                    throw new ApplicationException("Invalid LNG processing deethaniser sub component");
            }

            if (component != null)
            {
                component.SubComponentSubType = subComponentType;
            }

            return component;
        }

        public void RemoveInvalidSubComponentProxies()
        {
        }

        /// <summary>
        /// Clears the sub-project first, then adds the overhead and NGL streams under their name
        /// constants, which the lookups elsewhere depend on.
        /// </summary>
        public void CreateConfiguration()
        {
            subProject.Clear();
            IContainerComponent me = this;
            QFieldDevSubComponent subComponent;

            subComponent = me.CreateSubComponent((int)LngProcessingDeethaniserSubComponent.StreamLngOverhead, _STREAM_LNG_OVERHEAD);
            subProject.AddComponent(subComponent);

            subComponent = me.CreateSubComponent((int)LngProcessingDeethaniserSubComponent.StreamLngNgl, _STREAM_LNG_NGL);
            subProject.AddComponent(subComponent);
        }

        // ILngStreamContainer
        LngProcessingStreamLiquid ILngStreamContainer.GetStream(string StreamId)
        {
            // Returns null when the named component is not a stream.
            return subProject.FindComponentByName(StreamId) as LngProcessingStreamLiquid;
        }

        /// <summary>
        /// Collects the sub-project's stream components, returning null rather than an empty array
        /// when there are none.
        /// </summary>
        LngProcessingStreamLiquid[] ILngStreamContainer.GetStreamList()
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            foreach (QFieldDevComponent component in subProject.Components)
            {
                if (component is LngProcessingStreamLiquid)
                {
                    list.Add(component);
                }
            }

            LngProcessingStreamLiquid[] streams = null;

            if (list.Count > 0)
            {
                streams = (LngProcessingStreamLiquid[])list.ToArray(typeof(LngProcessingStreamLiquid));
            }

            return streams;
        }

        /// <summary>
        /// True for any component with this name, whatever its type.
        /// </summary>
        bool ILngStreamContainer.StreamExists(string StreamId)
        {
            return subProject.FindComponentByName(StreamId) != null;
        }
    }
}
