namespace RalnoTo.Questor.Lng
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using RalnoTo.Questor.Domain.Component;
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.DataAccess;
    using RalnoTo.Questor.Domain.Project;
    using RalnoTo.Questor.QuestorShared;
    using UNIT = RalnoTo.Questor.Core.QUnitID;


    public class LngProcessingNitrogenInjection : QFieldDevSubComponent, IQTechnicalEngine, RalnoTo.Questor.Core.IRecalculable, ILngProcess, IContainerComponent, ILngStreamContainer
    {
        #region Static Members

        /// <summary>
        /// The property list is loaded once per type from the embedded resource; every instance
        /// refreshes its unit categories from this shared list.
        /// </summary>
        static LngProcessingNitrogenInjection()
        {
            _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource("RalnoTo.Questor.Lng.LngProcessing.NitrogenInjection.QProperties.xml", typeof(PropertyName));
        }

        private static QProperties _PropertyListForType;

        public static class PropertyName
        {
            public const string Enabled = "Enabled";
            public const string NitrogenLevel = "NitrogenLevel";
            public const string IsSpecReachable = "IsSpecReachable";
            public const string NitrogenSupply = "NitrogenSupply";
            public const string NitrogenFlowrate = "NitrogenFlowrate";
            public const string NitrogenMolarFlowrate = "NitrogenMolarFlowrate";
            public const string AirSepNumberOfUnits = "AirSepNumberOfUnits";
            public const string AirSepDesignNitrogenFlowratePerUnit = "AirSepDesignNitrogenFlowratePerUnit";
            public const string AirSepWeightPerUnit = "AirSepWeightPerUnit";
            public const string AirSepAreaPerUnit = "AirSepAreaPerUnit";
            public const string AirSepPowerPerUnit = "AirSepPowerPerUnit";
        }

        public enum LngProcessingNitrogenInjectionSubComponent
        {
            /// <summary>
            /// These values are stored as SubComponentSubType and cast back in CreateSubComponent,
            /// so changing them breaks existing configurations.
            /// </summary>
            StreamLngInlet = 55000,
            StreamLngOutlet = 65000,
        }

        public const string _STREAM_LNG_INLET = "Inlet stream";
        public const string _STREAM_LNG_OUTLET = "Outlet stream";
        public const string _STREAM_NITROGEN = "Nitrogen stream";

        /// <summary>
        /// Available Nitrogen Supply Sources
        /// </summary>
        /// <returns>ListDictionary</returns>
        public static System.Collections.Specialized.ListDictionary UINitrogenSupply()
        {
            // Keys match NitrogenSupplySource; NitrogenSupply holds the integer key, and
            // AirSeparationUnitPresent compares against AirSeparationUnit = 1.
            return new System.Collections.Specialized.ListDictionary()
			{
				{NitrogenSupplySource.AirSeparationUnit, "Air separation unit"},
				{NitrogenSupplySource.Purchase, "Purchase"}
			};
        }

        #endregion

        #region Construction

        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Empty Constructor
        /// </summary>
        /// <param name="displayName"></param>
        public LngProcessingNitrogenInjection(string displayName)
            : base(displayName)
        {
            // The single-argument constructor uses the default adapter, so the validator and the
            // inlet stream are built with it.
            _Adapter = new DefaultLngProcessingNitrogenInjectionAdapter();
            Init(displayName);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="displayName"></param>
        /// <param name="adapter"></param>
        public LngProcessingNitrogenInjection(string displayName, ILngProcessingNitrogenInjectionAdapter adapter)
            : base(displayName, adapter as ICompAdapter)
        {
            _Adapter = adapter;
            Init(displayName);
        }

        private void Init(string displayName)
        {
            InitPropertiesInstance();
            // Runs before _Adapter could be replaced in LoadDefaults, so the validator keeps the
            // adapter present at construction time.
            InitCustomQValueValidators();

            subProject = new QFieldDevSubProject(displayName + ID + "SubProject");
            CreateConfiguration();
        }

        #endregion

        #region Caching Interface and Flags

        private void LoadDefaults()
        {
            if (_Adapter == null)
            {
                _Adapter = new DefaultLngProcessingNitrogenInjectionAdapter();
            }

            // Calculation always runs through here, which guarantees an adapter exists before any
            // step reads it.
            CalculateNitrogenInjection();
        }

        private ILngProcessingNitrogenInjectionAdapter _Adapter;
        public ILngProcessingNitrogenInjectionAdapter Adapter { get { return _Adapter; } }

        #endregion

        #region Custom Calculations
        /// <summary>
        /// Initialise any custom Q Value Validators
        /// </summary>
        private void InitCustomQValueValidators()
        {
            _qPropTE[PropertyName.NitrogenLevel].Validator = new NitrogenLevelQValueValidator(_Adapter);
        }

        /// <summary>
        /// Function calling all needed recalculations to update the properties within the sub-project
        /// </summary>
        private void CalculateNitrogenInjection()
        {
            // The sub-project streams must be current before the level search copies the inlet
            // stream.
            subProject.CalculateAll();

            CalculateNitrogenLevel(_qPropTE[PropertyName.NitrogenLevel], _qPropTE[PropertyName.IsSpecReachable]);
        }

        /// <summary>
        /// Calculate the nitrogen level to attain specification.
        /// </summary>
        /// <param name="Level">the resulting level</param>
        /// <param name="IsReachable">is the spec. reachable</param>
        /// <returns></returns>
        private QValueList CalculateNitrogenLevel(QValue Level, QValue IsReachable)
        {
            LngProcessingStreamLiquid inlet = (LngProcessingStreamLiquid)subProject.FindComponentByName(_STREAM_LNG_INLET);
            // The search locks and rewrites the inerts percent on its working stream, so a copy is
            // used to leave the real inlet untouched.
            LngProcessingStreamLiquid tempStream = new LngProcessingStreamLiquid("TempForNitrogenLevelCalc");

            tempStream.Copy(inlet);

            SalesGasSpecification salesGasSpecType = _Adapter.SalesGasSpecificationType;
            double targetSpec_BtuScf;
            if (salesGasSpecType == SalesGasSpecification.WobbeNumber)
            {
                targetSpec_BtuScf = _Adapter.SalesGasSpecWobbeNumber_BtuScf;
            }
            else
            {
                targetSpec_BtuScf = _Adapter.SalesGasSpecHHV_BtuScf;
            }
            double maxNitrogenContent_pct = _Adapter.MaximumNitrogenContent;

            double nitrogenLevel_pct = DetermineNitrogenLevel(tempStream, salesGasSpecType, targetSpec_BtuScf);
            // When the required level exceeds the cap, the spec is reported unreachable and the
            // level is clamped to the cap; e.g. required 6.2 percent with a 4 percent cap gives 4
            // percent and IsSpecReachable false.
            if (nitrogenLevel_pct > maxNitrogenContent_pct)
            {
                IsReachable.Parse(false);
                nitrogenLevel_pct = maxNitrogenContent_pct;
            }
            else
            {
                IsReachable.Parse(true);
            }

            // Nitrogen level can't be below inlet's inerts level.
            nitrogenLevel_pct = Math.Max(((IQTechnicalEngine)inlet).Properties[LngProcessingStreamLiquid.PropertyName.CompositionInertsPercent].ToDouble(), nitrogenLevel_pct);

            // The clamp to the inlet inerts runs after the cap, so an inlet already above the cap
            // yields its own inerts level rather than the cap.
            Level.Parse(nitrogenLevel_pct);

            // Calculations here affecting nitrogen level go in CalculateEnabled
            QValueList temp = new QValueList(Level);
            // CalculateEnabled starts the chain that sets supply, flowrates and air separation
            // sizing, so it must run before the outlet stream is built from Enabled and
            // NitrogenMolarFlowrate.
            temp.Append(this.CalculateEnabled(_qPropTE[PropertyName.Enabled], IsReachable));
            CalculateStreamOutletLng();

            return temp;
        }

        /// <summary>
        /// Determine Nitrogen Level required (as a mol fraction)
        /// </summary>
        /// <param name="InletStream">Stream we wish to add nitrogen into</param>
        /// <param name="SalesGasSpecType">Wobbe or HHV</param>
        /// <param name="TargetSpec_BtuScf">The spec. in btu/scf</param>
        /// <returns></returns>
        private double DetermineNitrogenLevel(LngProcessingStreamLiquid InletStream, SalesGasSpecification SalesGasSpecType, double TargetSpec_BtuScf)
        {
            // A stream already within spec needs no nitrogen and returns 0, which the caller then
            // lifts to the inlet inerts level.
            if (InletStream.IsWithinSpec(SalesGasSpecType, TargetSpec_BtuScf))
            {
                return 0.0;
            }

            QProperties propsStream = ((IQTechnicalEngine)InletStream).Properties;

            // Inerts must not be part of the automated calculations below.
            propsStream[LngProcessingStreamLiquid.PropertyName.CompositionInertsPercent].IsLocked = true;

            // Perform a binary chop between max, which we know will give a too-low value as a HHV, and the current inert level, which itself most surely will be too high since it doesn't yet take into account any N from the source stream or any new N added by this solver.
            // Note we don't start at zero since there are few if any situations where liquid streams already achieve sales gas specification, so a lower search bound of zero would normally be a waste of time.
            double max_btuScf = 100.0;
            // Bisection over 0 to 100 mol percent for 20 steps narrows the interval to 100 / 2^20,
            // roughly 1e-4 percent.
            int countIterations = 0;
            double searchHigh_pctMol = max_btuScf;
            double searchLow_pctMol = 0.0;
            double bestGuess_btuScf = max_btuScf;
            double testN2_pctMol = (searchLow_pctMol + searchHigh_pctMol) / 2.0;
            while (true)
            {
                // ForceParse writes the value even though the property was just locked; the lock
                // keeps NormaliseStream from rescaling inerts, so the other components are scaled
                // to fill the remaining percentage.
                propsStream[LngProcessingStreamLiquid.PropertyName.CompositionInertsPercent].ForceParse(testN2_pctMol);
                QValue[] ci = new QValue[] { propsStream[LngProcessingStreamLiquid.PropertyName.CompositionCarbonC1Percent], 
												propsStream[LngProcessingStreamLiquid.PropertyName.CompositionCarbonC2Percent], 
												propsStream[LngProcessingStreamLiquid.PropertyName.CompositionCarbonC3Percent], 
												propsStream[LngProcessingStreamLiquid.PropertyName.CompositionCarbonC4Percent], 
												propsStream[LngProcessingStreamLiquid.PropertyName.CompositionCarbonC5Percent], 
												propsStream[LngProcessingStreamLiquid.PropertyName.CompositionInertsPercent] };
                InletStream.NormaliseStream();

                double HHV_btuScf;
                if (SalesGasSpecType == SalesGasSpecification.WobbeNumber)
                {
                    double molecularWeight = propsStream[LngProcessingStreamLiquid.PropertyName.MolecularWeight].ToDouble();
                    // The Wobbe calculation needs the molecular weight that NormaliseStream has
                    // just updated, so it must follow normalisation.
                    HHV_btuScf = LngComposition.CalculateWobbeNumber_BtuScf(ci, molecularWeight);
                }
                else
                {
                    HHV_btuScf = LngComposition.CalculateHigherHeatingValue_BtuScf(ci);
                }

                // 'search low' and 'search high' shrink on either side of the target value until they are the closest results to the target as achievable with this solver.
                if (HHV_btuScf > TargetSpec_BtuScf)
                {
                    searchLow_pctMol = testN2_pctMol;
                    testN2_pctMol = (testN2_pctMol + searchHigh_pctMol) / 2.0;
                }
                else if (HHV_btuScf < TargetSpec_BtuScf)
                {
                    // Only guesses below the target are kept, so the result is the smallest tested
                    // level found to bring the value under spec; if no test ever falls below, 100
                    // is returned.
                    bestGuess_btuScf = testN2_pctMol;
                    searchHigh_pctMol = testN2_pctMol;
                    testN2_pctMol = (testN2_pctMol + searchLow_pctMol) / 2.0;
                }

                // Testing to exact equality may cause infinite loops, but we test it here because it allows us to quit early when a solution has been achieved exactly.
                if (HHV_btuScf == TargetSpec_BtuScf)
                {
                    break;
                }

                // Caps the loop, since the exact-equality exit may never be reached.
                if (++countIterations >= 20)
                {
                    break;
                }
            }

            return bestGuess_btuScf;
        }

        /// <summary>
        /// Calculate enabled flag
        /// </summary>
        /// <param name="Enabled"></param>
        /// <param name="IsReachable">whether the target nitrogen injection to attain sales gas can be reached</param>
        /// <returns></returns>
        private QValueList CalculateEnabled(QValue Enabled, QValue IsReachable)
        {
            if (_Adapter.ForceEnabled)
            {
                Enabled.Parse(true);
            }
            else
            {
                // A zero level turns injection off even when the spec is marked reachable;
                // ForceEnabled overrides both.
                if (_qPropTE[PropertyName.NitrogenLevel].ToDouble() > 0)
                {
                    Enabled.Assign(IsReachable);
                }
                else
                {
                    Enabled.Parse(false);
                }
            }

            QValueList temp = new QValueList(Enabled);
            temp.Append(CalculateNitrogenSupplySource(_qPropTE[PropertyName.Enabled], _qPropTE[PropertyName.NitrogenSupply]));

            return temp;
        }

        /// <summary>
        /// Calculate Source of Nitrogen
        /// </summary>
        /// <param name="NitrogenInjectionEnabled"></param>
        /// <param name="SupplySource">required nitrogen flowrate MMscfd (std temp)</param>
        public QValueList CalculateNitrogenSupplySource(QValue NitrogenInjectionEnabled, QValue SupplySource)
        {
            if (NitrogenInjectionEnabled.ToBoolean())
            {
                double inertLevel = ((IQTechnicalEngine)(LngProcessingStreamLiquid)subProject.FindComponentByName(_STREAM_LNG_INLET)).Properties[LngProcessingStreamLiquid.PropertyName.CompositionInertsPercent].ToDouble();
                // Supply is set to the air separation unit only when the level exceeds the inlet's
                // own inerts; at or below that level no nitrogen has to be added.
                if (_qPropTE[PropertyName.NitrogenLevel].ToDouble() > inertLevel)
                {
                    SupplySource.Parse(1);
                }
                else
                {
                    SupplySource.ResetToNull();
                }
            }
            else
            {
                SupplySource.ResetToNull();
            }

            QValueList temp = new QValueList(SupplySource);
            temp.Append(CalculateNitrogenFlowrate(NitrogenInjectionEnabled, _qPropTE[PropertyName.NitrogenFlowrate]));

            return temp;
        }

        /// <summary>
        /// Calculate Nitrogen Stream Flowrate
        /// </summary>
        /// <param name="NitrogenInjectionEnabled"></param>
        /// <param name="Flowrate">required nitrogen flowrate MMscfd (std temp)</param>
        public QValueList CalculateNitrogenFlowrate(QValue NitrogenInjectionEnabled, QValue Flowrate)
        {
            if (NitrogenInjectionEnabled.ToBoolean())
            {
                LngProcessingStreamLiquid inlet = (LngProcessingStreamLiquid)subProject.FindComponentByName(_STREAM_LNG_INLET);

                // Already known use the nitrogen stream & the nitrogen level to calculate flowrate of Nitrogen.
                double inert_pct = ((IQTechnicalEngine)inlet).Properties[LngProcessingStreamLiquid.PropertyName.CompositionInertsPercent].ToDouble();
                double nitrogenInjectionLevel_pct = _qPropTE[PropertyName.NitrogenLevel].ToDouble();
                if ((nitrogenInjectionLevel_pct - inert_pct) > 0)
                {
                    double inletFlowrate_kgmolhr = inlet.Flowrate_kgmolhr;
                    LngStreamComponents inletMolarFlows_kgmolhr = inlet.MolarFlows_kgmolhr;
                    // All inlet components except N2 are held fixed, and the total is scaled so
                    // that N2 makes up the target percentage. For example, 1000 kgmol/hr with 10
                    // N2 and a 4 percent target gives 990 / 96 * 100 = 1031.25 total, so 31.25
                    // kgmol/hr is injected.
                    double sourceFlowrate_kgmolhr_exclN2 = inletFlowrate_kgmolhr - inletMolarFlows_kgmolhr.N2;

                    double divisor_pct = nitrogenInjectionLevel_pct;
                    // At exactly 100 percent the divisor would be zero.
                    if (divisor_pct == 100.0)
                        divisor_pct = 99.99;     // hack to keep calculations safe

                    double finalFlowrate_kgmolhr = (sourceFlowrate_kgmolhr_exclN2 / (100.0 - divisor_pct) * 100.0);
                    double nitrogenStreamFlowrate_kgmolhr = finalFlowrate_kgmolhr - inletFlowrate_kgmolhr;
                    // kgmol/hr to lbmol/hr (x2.20462), to per day (x24), to scf at 379.48
                    // scf/lbmol, then to millions; 31.25 kgmol/hr gives about 0.627 MMscfd.
                    double nitrogenStreamFlowrate_MMscfd = nitrogenStreamFlowrate_kgmolhr * 2.20462 * 24.0 * 379.48 / 1e6;

                    _qPropTE[PropertyName.NitrogenMolarFlowrate].Parse(nitrogenStreamFlowrate_kgmolhr, UNIT.Dimensionless_Dimensionless);
                    Flowrate.Parse(nitrogenStreamFlowrate_MMscfd, UNIT.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                }
                else
                {
                    _qPropTE[PropertyName.NitrogenMolarFlowrate].ResetToNull();
                    Flowrate.ResetToNull();
                }
            }
            else
            {
                _qPropTE[PropertyName.NitrogenMolarFlowrate].ResetToNull();
                Flowrate.ResetToNull();
            }

            QValueList temp = new QValueList(Flowrate);
            temp.Append(CalculateAirSepNumberOfUnits(_qPropTE[PropertyName.AirSepNumberOfUnits]));

            return temp;
        }

        /// <summary>
        /// Calculate Air Separation Unit Number of Units
        /// </summary>
        /// <param name="NumberOfUnits"></param>
        private QValueList CalculateAirSepNumberOfUnits(QValue NumberOfUnits)
        {
            if (AirSeparationUnitPresent)
            {
                double NitrogenFlowrate_MMscfd = _qPropTE[PropertyName.NitrogenFlowrate].ToDouble(UNIT.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                // With zero flow while an air separation unit is present, the unit count is left
                // as it was rather than reset.
                if (NitrogenFlowrate_MMscfd > 0)
                {
                    WeightLookupCalculations.SkidWeightCalculation<RalnoTo.Questor.DataAccess.tblRtfOnAirSeparationUnitSize>(TechnicalGlobalDatabase, DataItem.RtfOnAirSeparationUnitSize, NitrogenFlowrate_MMscfd,
                        tblRtfOnAirSeparationUnitSize.RtfOnAirSeparationUnitSizeMaximumMMscfd, UNIT.Gas_standard_flow_Million_standard_cubic_feet_per_day, tblRtfOnAirSeparationUnitSize.Weight_lb, UNIT.Mass_Pounds, NumberOfUnits);
                }
            }
            else
            {
                NumberOfUnits.ResetToNull();
            }


            QValueList temp = new QValueList(NumberOfUnits);
            temp.Append(CalculateAirSepNitrogenFlowratePerUnit(_qPropTE[PropertyName.AirSepDesignNitrogenFlowratePerUnit]));

            return temp;
        }

        /// <summary>
        /// Calculate Air Separation Unit Nitrogen Flowrate Per Unit
        /// </summary>
        /// <param name="NitrogenFlowratePerUnit"></param>
        private QValueList CalculateAirSepNitrogenFlowratePerUnit(QValue NitrogenFlowratePerUnit)
        {
            if (this.AirSeparationUnitPresent)
            {
                double airSepNitrogenFlowrateMMscfd = _qPropTE[PropertyName.NitrogenFlowrate].ToDouble(UNIT.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                int airSepNumberOfUnits = _qPropTE[PropertyName.AirSepNumberOfUnits].ToInt();

                double flowratePerUnitMMscfd = 0.0;
                // Guards against dividing by zero when the table lookup gave no units.
                if (airSepNumberOfUnits == 0)
                {
                    flowratePerUnitMMscfd = 0.0;
                }
                else
                {
                    flowratePerUnitMMscfd = airSepNitrogenFlowrateMMscfd / airSepNumberOfUnits;
                }

                NitrogenFlowratePerUnit.Parse(flowratePerUnitMMscfd, UNIT.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            }
            else
            {
                NitrogenFlowratePerUnit.ResetToNull();
            }


            QValueList temp = new QValueList(NitrogenFlowratePerUnit);
            temp.Append(CalculateAirSepWeightPerUnit(_qPropTE[PropertyName.AirSepWeightPerUnit]));

            return temp;
        }

        /// <summary>
        /// Calculate Air Separation Unit Weight Per Unit
        /// </summary>
        /// <param name="WeightPerUnit"></param>
        private QValueList CalculateAirSepWeightPerUnit(QValue WeightPerUnit)
        {
            if (this.AirSeparationUnitPresent)
            {
                double designNitrogenFlowratePerUnitMMscfd = _qPropTE[PropertyName.AirSepDesignNitrogenFlowratePerUnit].ToDouble(UNIT.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                double weight = CalculateAirSepUnitSize(designNitrogenFlowratePerUnitMMscfd, tblRtfOnAirSeparationUnitSize.Weight_lb, UNIT.Mass_Pounds);
                WeightPerUnit.Parse(weight, UNIT.Mass_Pounds);
            }
            else
            {
                WeightPerUnit.ResetToNull();
            }

            QValueList temp = new QValueList(WeightPerUnit);
            temp.Append(CalculateAirSepAreaPerUnit(_qPropTE[PropertyName.AirSepAreaPerUnit]));

            return temp;
        }

        /// <summary>
        /// Calculate Air Separation Unit Area Per Unit
        /// </summary>
        /// <param name="AreaPerUnit"></param>
        private QValueList CalculateAirSepAreaPerUnit(QValue AreaPerUnit)
        {
            if (this.AirSeparationUnitPresent)
            {
                double designNitrogenFlowratePerUnitMMscfd = _qPropTE[PropertyName.AirSepDesignNitrogenFlowratePerUnit].ToDouble(UNIT.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                double area = CalculateAirSepUnitSize(designNitrogenFlowratePerUnitMMscfd, tblRtfOnAirSeparationUnitSize.Width_ft, UNIT.Area_Square_foot);
                AreaPerUnit.Parse(area, UNIT.Area_Square_foot);
            }
            else
            {
                AreaPerUnit.ResetToNull();
            }

            QValueList temp = new QValueList(AreaPerUnit);
            temp.Append(CalculateAirSepPowerPerUnit(_qPropTE[PropertyName.AirSepPowerPerUnit]));

            return temp;
        }

        /// <summary>
        /// Calculate Air Separation Unit Power Per Unit
        /// </summary>
        /// <param name="PowerPerUnit"></param>
        private QValueList CalculateAirSepPowerPerUnit(QValue PowerPerUnit)
        {
            if (this.AirSeparationUnitPresent)
            {
                double designNitrogenFlowratePerUnitMMscfd = _qPropTE[PropertyName.AirSepDesignNitrogenFlowratePerUnit].ToDouble(UNIT.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                // The table gives power in kW; dividing by 1000 stores it as MW.
                double power = CalculateAirSepUnitSize(designNitrogenFlowratePerUnitMMscfd, tblRtfOnAirSeparationUnitSize.RequiredAirPowerkW, UNIT.Mechanical_power_Kilowatts) / 1000;
                PowerPerUnit.Parse(power, UNIT.Mechanical_power_Megawatts);
            }
            else
            {
                PowerPerUnit.ResetToNull();
            }

            // Last step in the chain, so it returns nothing to append.
            return null;
        }


        /// <summary>
        /// Convenience function to help calculate skid 'size'.
        /// </summary>
        /// <param name="NitrogenFlowratePerUnitMMscfd">Design nitrogen flowrate per unit. Required by this function but the calculated value in the exposed properties is sometimes a different 'per unit' design. This is more flexible.</param>
        /// <param name="Size">DataAccess column describing the required value.</param>
        /// <param name="ReturnUnits">Required units of return.</param>
        /// <returns>Value</returns>
        private double CalculateAirSepUnitSize(double NitrogenFlowratePerUnitMMscfd, tblRtfOnAirSeparationUnitSize Size, UNIT ReturnUnits)
        {
            double weight = 0.0;
            if (NitrogenFlowratePerUnitMMscfd > 0.0)
            {
                // Looks up the row whose maximum flowrate column covers the design flow and reads
                // the requested column.
                weight = TechnicalGlobalDatabase.GetItemFromTable<int>(DataItem.RtfOnAirSeparationUnitSize, NitrogenFlowratePerUnitMMscfd,
                    (int)tblRtfOnAirSeparationUnitSize.RtfOnAirSeparationUnitSizeMaximumMMscfd, UNIT.Gas_standard_flow_Million_standard_cubic_feet_per_day, (int)Size, ReturnUnits);
            }

            return weight;
        }
        #endregion

        /// <summary>
        /// Calculate LNG stream outlet from nitrogen injection level and inlet stream/
        /// </summary>
        private void CalculateStreamOutletLng()
        {
            LngProcessingStreamLiquid inlet = (LngProcessingStreamLiquid)subProject.FindComponentByName(_STREAM_LNG_INLET);
            LngProcessingStreamLiquid outlet = (LngProcessingStreamLiquid)subProject.FindComponentByName(_STREAM_LNG_OUTLET);

            // Enabled = nitrogen injection is working. (Note is based on disabled & not on whether the nitrogen level is zero, since the latter doesn't mean for sure the flag is not working, particularly during searches.)
            if (_qPropTE[PropertyName.Enabled].ToBoolean())
            {
                // Copied first so the outlet takes the inlet's conditions, then inerts are
                // overwritten with the injection level.
                outlet.Copy(inlet);

                QProperties outletProps = ((IQTechnicalEngine)outlet).Properties;
                // Nitrogen injection level & inlet stream
                QValue injectionLevel = _qPropTE[PropertyName.NitrogenLevel];
                QValue inert_pct = outletProps[LngProcessingStreamLiquid.PropertyName.CompositionInertsPercent];
                inert_pct.Assign(injectionLevel);
                // Locked so normalisation scales the hydrocarbons around the fixed nitrogen level,
                // then unlocked so later solvers can change it again.
                inert_pct.IsLocked = true;
                outlet.NormaliseStream();
                inert_pct.IsLocked = false; // so that subsequent recalculations and automated solvers will work.

                // Outlet stream is a normalised version of the inlet stream and the nitrogen injection level.  The inlet stream is what's left of 1.0 after subtracting the nitrogen molar level.  Nitrogen is typically insoluble in LNG, will usually enter the LNG as a pressurised vapor bubble.

                // Add in the N2 that would have been removed as LNG.
                // Added directly as N2 stream unaffected by normalisation above.
                outlet.CalculateMolecularWeight();
                // Molar flows come from the inlet, not the normalised outlet, so the injected
                // nitrogen is added on top of the original flows.
                LngStreamComponents outletMolFlows = inlet.MolarFlows_kgmolhr;
                double nitrogenMolarFlow_kgmolhr = _qPropTE[PropertyName.NitrogenMolarFlowrate].ToDouble(UNIT.Dimensionless_Dimensionless);
                outletMolFlows.N2 += nitrogenMolarFlow_kgmolhr;
                outlet.MolarFlows_kgmolhr = outletMolFlows;
            }
            else
            {
                // Outlet is the same as the inlet.
                outlet.Copy(inlet);
            }
        }

        /// <summary>
        /// Flag indicating whether an air separation unit should be included in the economics
        /// </summary>
        public bool AirSeparationUnitPresent
        {
            get
            {
                bool supplySourceIsASU = _qPropTE[PropertyName.NitrogenSupply].ToInt() == (int)NitrogenSupplySource.AirSeparationUnit;
                double flowrate_MMscfd = _qPropTE[PropertyName.NitrogenFlowrate].ToDouble(UNIT.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                // Both conditions are needed: a purchase supply or zero flow means no air
                // separation equipment is sized or costed.
                return supplySourceIsASU && flowrate_MMscfd > 0.0;
            }
        }

        public enum NitrogenSupplySource
        {
            AirSeparationUnit = 1,
            Purchase
        }


        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            LoadDefaults();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get
            {
                return _qPropTE;
            }

            set
            {
                _qPropTE = value;
            }
        }

        #endregion

        #region IRecalculable Members

        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            QValueList calculatedResults = null;

            switch (ValueToRecalculate.Name)
            {
                case PropertyName.Enabled:
                    calculatedResults = CalculateEnabled(_qPropTE[PropertyName.Enabled], _qPropTE[PropertyName.IsSpecReachable]);
                    CalculateStreamOutletLng();
                    break;
                // A level edit reruns from CalculateEnabled, so the search is not repeated and the
                // entered level is kept.
                case PropertyName.NitrogenLevel:
                    calculatedResults = CalculateEnabled(_qPropTE[PropertyName.Enabled], _qPropTE[PropertyName.IsSpecReachable]);
                    CalculateStreamOutletLng();
                    break;
            }

            return calculatedResults;
        }

        #endregion

        #region ILngProcess Members

        QValue ILngProcess.Enabled { get { return _qPropTE[PropertyName.Enabled]; } }

        #endregion

        #region IContainerComponent Members

        public void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }


        public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent newSubComponent = null;
            LngProcessingNitrogenInjectionSubComponent componentType = (LngProcessingNitrogenInjectionSubComponent)subComponentType;

            switch (componentType)
            {
                case LngProcessingNitrogenInjectionSubComponent.StreamLngInlet:
                    var sourceAdapter = new LngProcessingFirstStreamLiquidAdapter(_Adapter);
                    newSubComponent = new LngProcessingStreamLiquid(name, sourceAdapter);
                    break;

                case LngProcessingNitrogenInjectionSubComponent.StreamLngOutlet:
                    newSubComponent = new LngProcessingStreamLiquid(name);
                    break;
                default:
                    throw new System.ApplicationException("Invalid LNG processing nitrogen injection sub component");
            }

            if (newSubComponent != null)
            {
                // The subtype must be set before the component is added to the sub-project, since
                // it identifies which role the component plays.
                newSubComponent.SubComponentSubType = subComponentType; // CRITICAL THIS MUST OCCUR IMMEDIATELY
            }

            return newSubComponent;
        }

        public void RemoveInvalidSubComponentProxies() { }

        public void CreateConfiguration()
        {

            // Clearing first keeps repeated calls from leaving duplicate inlet and outlet streams.
            subProject.Clear();

            //Create Components
            QFieldDevSubComponent stream_lng_inlet = CreateSubComponent((int)LngProcessingNitrogenInjectionSubComponent.StreamLngInlet, _STREAM_LNG_INLET );
			subProject.AddComponent(stream_lng_inlet);

            QFieldDevSubComponent stream_lng_outlet = CreateSubComponent((int)LngProcessingNitrogenInjectionSubComponent.StreamLngOutlet, _STREAM_LNG_OUTLET );
			subProject.AddComponent(stream_lng_outlet);
        }

        #endregion
        #region ILngStreamContainer Members

        LngProcessingStreamLiquid ILngStreamContainer.GetStream(string StreamId)
        {
            return subProject.FindComponentByName(StreamId) as LngProcessingStreamLiquid;
        }

        LngProcessingStreamLiquid[] ILngStreamContainer.GetStreamList()
        {
            ArrayList streams = new ArrayList();
            foreach (QFieldDevComponent comp in subProject.Components)
            {
                if (comp is LngProcessingStreamLiquid)
                {
                    streams.Add(comp);
                }
            }
            LngProcessingStreamLiquid[] returnList = null;
            // Returns null rather than an empty array when no streams exist.
            if (streams.Count > 0)
            {
                returnList = (LngProcessingStreamLiquid[])streams.ToArray(typeof(LngProcessingStreamLiquid));
            }

            return returnList;
        }

        bool ILngStreamContainer.StreamExists(string StreamId)
        {
            return subProject.FindComponentByName(StreamId) != null;
        }
        #endregion
    }
}
