using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.Licensing;
using OffshoreInstallation = RalnoTo.Questor.Offshore.OffshoreInstallation.Cost;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// This GUID fixes the class's COM identity. Changing it changes the identity COM clients use
    /// for the class.
    /// </summary>
    [System.Runtime.InteropServices.Guid("E054AEF6-3B6D-4FCF-93CB-C81F31DAEC57")]
    public partial class Pipeline : QFieldDevComponent, IQTechnicalEngine, IQCostEngine,
        IComponentPipeline, IScheduleComponent, ILicensedComponent, IVersionCompatibilityMissingQValue,
        IQDecommTechnicalEngine, IQDecommCostEngine, IQDecommDefaultCostEngine, IRecalculable, IContainerComponent,
        IComponentMetricsSectionProvider, ISubComponentCostSheetHost
    {
        #region Cost and Decomm Fields
        private ICompDecommValuesAdapter _DecommAdapter;                    // Used for configuration of decomm engine's input values
        private RalnoTo.Questor.QuestorShared.Decommission defaultDecommEngine = null;            // Non user modifiable decomissioning engine - used for summary calculations 
        private DecommEngine decommEngine = null;                            // All pipeline specific decommissioning costs.
        private OffshoreInstallation _installationCost;                        // Offshore installation costs base calculations
        private ComponentWithPletsCostValueHandler _costValueHandler;        // Cost value handler that ensures consistency between cost sheet and cost engine
        #endregion

        #region CalcUnitSize

        private double CalculateCostUnitRateTrenchDuration(CostCalculationArgs args)
        {
            // The LayVessel property is stored as an integer and cast to the lay-vessel enum, so
            // its stored values must match that enum.
            var layVessel = (LinePipeLayVessel)_qPropTE["LayVessel"].ToInt();
            return _installationCost.TrenchVessel(layVessel);
        }

        private double CalculateCostUnitRateSupplyVesselDuration(CostCalculationArgs args)
        {
            return CostDatabase.GetItem((DataItem)910170, args.RequiredUnit);
        }

        private double CalculateCostUnitRateBargeDuration(CostCalculationArgs args)
        {
            // The rate is taken from the largest barge, then converted from a per-day rate into
            // the unit requested by the caller.
            double result = new OffshoreInstallation(CostDatabase).GetDayRateForLargest(InstallVesselType.Barge); // per day in Euro
            return CoreUnitDatabase.Convert(QUnitCategoryID.DurationDays, args.RequiredUnit, QUnitID.Time_Days, result);
        }

        private double CalculateCostUnitRateMediumAhtsDuration(CostCalculationArgs args)
        {
            return CostDatabase.GetItem((DataItem)910210, args.RequiredUnit);
        }

        private double CalculateCostUnitRateDesign(CostCalculationArgs args)
        {
            // This rate is always read per man-hour, whatever unit args requests. The same
            // holds for the project management rate below.
            return CostDatabase.GetItem((DataItem)1001, Core.QUnitID.Man_time_Man_hours);
        }

        private double CalculateCostUnitRateProjectManagement(CostCalculationArgs args)
        {
            return CostDatabase.GetItem((DataItem)1011, Core.QUnitID.Man_time_Man_hours);
        }

        private double CalculateCostPercentageOnshoreFabrication(CostCalculationArgs args)
        {
            // Onshore fabrication contingency applies only when the LayVessel property equals 100.
            // For every other lay vessel this percentage is 0.
            if (_qPropTE["LayVessel"].ToInt() == 100)
            {
                return CostDatabase.GetItem((DataItem)320001, args.RequiredUnit); // Onshore Materials and Fabrication Contingency
            }
            return 0; // no contingency
        }

        private double CalculateCostPercentageFreight(CostCalculationArgs args)
        {
            return CostDatabase.GetItem((DataItem)316501, default(Core.QUnitID));
        }

        private double CalculateCostPercentageCertification(CostCalculationArgs args)
        {
            return CostDatabase.GetItem((DataItem)316601);
        }

        private double CalculateCostPercentageInsurance(CostCalculationArgs args)
        {
            return CostDatabase.GetItem((DataItem)316611);
        }

        private double CalculateCostPercentageContingency(CostCalculationArgs args)
        {
            //The contingency amount is calculated on all costs except the contingency itself; the invoked method will do that.
            return ProjectContingency.Invoke().Calculate(CostDatabase, (DataItem)316701);
        }

        private double CalculateCostOnlyExportEndShoreApproachMaterials(CostCalculationArgs args)
        {
            return CalculateExportEndShoreApproachMaterialsCostOnly();
        }

        private double CalculateCostOnlyReceivingEndShoreApproachMaterials(CostCalculationArgs args)
        {
            return CalculateReceivingEndShoreApproachMaterialsCostOnly();
        }

        private double CalculateCostOnlyShoreApproachOnshoreConstruction(CostCalculationArgs args)
        {
            return CalculateShoreApproachTotalOnshoreConstructionCost();
        }

        #endregion

        #region Generic Overrides
        public override ComponentLocationType ComponentLocation
        {
            get { return ComponentLocationType.LocationTypeOffshore; }
        }
        #endregion

        #region Link management private methods

        /// <summary>
        /// This method is called by Base class in order to validate the connection which is about to be created.
        /// </summary>
        /// <param name="component">Newly chosen component to be 'linked' to this component.</param>
        /// <param name="direction">In which direction the link is being established.</param>
        /// <returns>True if proposed connection is valid, false otherwise.</returns>
        protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
        {
            // A link is accepted only when this side has no neighbour yet in the requested
            // direction. The pipeline therefore holds at most one upstream and one downstream
            // neighbour, which ComponentIn and ComponentOut rely on.
            bool valid = false;

            if (_outNeighbourComponents.Count == 0 && direction == LinkDirection.OUTPUT)
            {
                switch (component.ComponentType)
                {
                    case ComponentType.SOURCE:                  // sources and sinks
                    case ComponentType.SINK:
                    case ComponentType.LANDFALL:
                    case ComponentType.OFFSHORELOADING:         // storage
                    case ComponentType.TANKER:
                    case ComponentType.SUBSEA:                  // well clusters
                    case ComponentType.TOPSIDES:                // platforms
                    case ComponentType.USERDEFINED:
                    case ComponentType.Riser:                   // risers
                        valid = true;
                        break;
                    default:
                        break;
                }
            }

            // The upstream list of allowed component types matches the downstream list, so a
            // pipeline can run either way between any two of these types.
            if (_inNeighbourComponents.Count == 0 && direction == LinkDirection.INPUT)
            {
                switch (component.ComponentType)
                {
                    case ComponentType.SOURCE:                  // sources and sinks
                    case ComponentType.SINK:
                    case ComponentType.LANDFALL:
                    case ComponentType.OFFSHORELOADING:         // storage
                    case ComponentType.TANKER:
                    case ComponentType.SUBSEA:                  // well clusters
                    case ComponentType.TOPSIDES:                // platforms
                    case ComponentType.USERDEFINED:
                    case ComponentType.Riser:                   // risers
                        valid = true;
                        break;
                    default:
                        break;
                }
            }
            return valid;
        }
        #endregion

        #region IComponentPipeline Implementation

        /// <summary>
        /// Returns TRUE if the pipeline flow type is multiphase
        /// </summary>
        /// <returns>Returns TRUE if the pipeline flow type is multiphase</returns>
        public bool IsMultiphase()
        {
            FlowType flowType = (FlowType)_qPropTE["FlowType"].ToInt();
            QValue waterFlow = _qPropTE["WaterFlow"];
            QValue HCLiquidFlow = _qPropTE["HCLiquidFlow"];
            QValue gasFlow = _qPropTE["GasFlow"];

            switch (flowType)
            {
                case FlowType.TwoPhase: // liquid - gas / condensate
                case FlowType.OilAndGas: // oil - gas / condensate
                    return true;
                // For this custom type, "multiphase" means gas plus some liquid. The liquid total
                // adds water to hydrocarbon liquid despite the variable name. For example, 5
                // MMscfd of gas with 0 m3/d of water and 0 m3/d of liquid gives false, and adding
                // 10 m3/d of water gives true.
                case FlowType.Other: // Synthetic Crude (-cond -oil -wat) Premix
                    double hydroCarbonFlow = waterFlow.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                    hydroCarbonFlow += HCLiquidFlow.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                    if ((gasFlow.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) != 0) && (hydroCarbonFlow != 0))
                    {
                        return true;
                    }
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns TRUE if the flow type is gas injection or water injection
        /// </summary>
        /// <returns>Returns TRUE if the flow type is gas injection or water injection</returns>
        public bool IsInjection()
        {
            FlowType flowType = (FlowType)_qPropTE["FlowType"].ToInt();
            if (flowType == FlowType.GasInjection || flowType == FlowType.WaterInjection) // Gas injection or Water injection
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns TRUE if the flow type exhibits 100% liquid phase
        /// </summary>
        /// <returns>Returns TRUE if the flow type exhibits 100% liquid phase</returns>
        public bool IsAllLiquid()
        {
            FlowType flowType = (FlowType)_qPropTE["FlowType"].ToInt();
            switch (flowType)
            {
                case FlowType.Oil:                    // Oil Transfer 
                case FlowType.WaterInjection:         // Water Injection
                case FlowType.Condensate:             // Condensate Transfer
                case FlowType.Water:                  // Water
                case FlowType.Liquid:                 // other liquid
                    return true;
                // This type counts as all-liquid only when gas flow is exactly zero. If all three
                // flows are zero, IsAllGas also returns true and IsMultiphase returns false.
                case FlowType.Other:                  // Custom other 
                    if (_qPropTE["GasFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) == 0d)
                        return true;

                    return false;
                default:
                    return false;
            }

        }

        /// <summary>
        /// Returns TRUE if the flow type exhibits 100% gas phase
        /// </summary>
        /// <returns>Returns TRUE if the flow type exhibits 100% gas phase</returns>
        public bool IsAllGas()
        {
            FlowType flowType = (FlowType)_qPropTE["FlowType"].ToInt();
            switch (flowType)
            {
                case FlowType.Gas:                    // Gas Transfer
                case FlowType.GasInjection:           // Gas Injection
                    return true;
                // This type counts as all-gas only when water plus hydrocarbon liquid is exactly
                // zero. The check is exact equality on doubles, so a tiny residual liquid flow
                // makes this false.
                case FlowType.Other:                  // Custom Other
                    double xHCFlow = _qPropTE["HCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                    double waterFlow = _qPropTE["WaterFlow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);

                    if ((xHCFlow + waterFlow) == 0d)
                        return true;

                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns TRUE if the flow type is one of the hydrocarbon liquid types.
        /// </summary>
        /// <returns>Returns TRUE if the flow type is one of the hydrocarbon liquid types</returns>
        public bool IsHCLiquidType()
        {
            return PipelineSizing.IsHCLiquidType((FlowType)_qPropTE["FlowType"].ToInt());
        }

        /// <summary>
        /// Returns TRUE is the flow type is one of the water types
        /// </summary>
        /// <returns>Returns TRUE is the flow type is one of the water types</returns>
        public bool IsWaterType()
        {
            return PipelineSizing.IsWaterType((FlowType)_qPropTE["FlowType"].ToInt());
        }

        /// <summary>
        /// Returns TRUE if the fluid is water or Custom flow type of pipeline is selected
        /// </summary>
        /// <returns>Returns TRUE if the fluid is water or Custom flow type of pipeline is selected</returns>
        public bool IsWaterEditable()
        {
            return PipelineSizing.IsWaterEditable((FlowType)_qPropTE["FlowType"].ToInt());
        }

        /// <summary>
        /// Returns TRUE is the flow type is one of the gas types
        /// </summary>
        /// <returns>Returns TRUE is the flow type is one of the gas types</returns>
        public bool IsGasType()
        {
            return PipelineSizing.IsGasType((FlowType)_qPropTE["FlowType"].ToInt());
        }

        #endregion

        #region Link management public methods

        /// <summary>
        /// Calculates the Pipeline's FromLatLon and ToLatLon from Latitutde and Longitude
        /// of its Neighbours. 
        /// </summary>
        public void CalculateComponentsFromAndTo()
        {
            CalculateComponentFrom();
            CalculateComponentTo();
        }
        #endregion

        #region IComponentMetrics
        internal MetricsSection GetMetrics(ComponentMetricsSectionArgs args)
        {
            MetricsSection returnMetrics = new MetricsSection(Alias);

            #region Cost
            //-----------------------------------------------------------------------------
            // Calculate Cost per BOE/day and Cost per Length x Diameter
            QUnitCategory lengthQUnitCat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium);
            string defaultLengthQUnitName = lengthQUnitCat.DefaultQUnit.Name;
            string defaultLengthQUnitSymbol = lengthQUnitCat.DefaultQUnit.Abbr;
            QUnitCategory diameterQUnitCat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.PipelineDiameter);
            string defaultDiameterQUnitName = diameterQUnitCat.DefaultQUnit.Name;
            string defaultDiameterQUnitSymbol = diameterQUnitCat.DefaultQUnit.Abbr;

            // Both metrics divide the same total root cost. Each one returns 0 instead of dividing
            // when its denominator is zero, so an unsized or zero-flow pipeline still produces a
            // metrics section.
            double totalCostInBaseCurrency = (double)((IQCostEngine)this).RootCostValue.CostValue;
            IComponentPipeline cPipe = this;
            double lengthInKm = CoreUnitDatabase.Convert(QUnitCategoryID.LengthLong, QUnitID.Length_Kilometres, cPipe.LengthKm());
            double diameterNominalLocal = cPipe.DiameterNominal();
            // Diameter comes from DiameterNominal, which depends on material as well as diameter.
            // For example, a total cost of 10,000,000 with length 50 and diameter 20 gives
            // 10,000,000 / 1000 = 10,000 per length-diameter unit.
            double lengthXDiameter = lengthInKm * diameterNominalLocal;
            double unitRate = 0; //ensure sensible answer for result ignored (e.g. lengthXDiameter = 0)
            if (lengthXDiameter != 0)
            {
                unitRate = totalCostInBaseCurrency / lengthXDiameter;
            }
            MetricsItem tmpItem = new MetricsItem("CostPerLengthDiameter",
                string.Format("Cost/{0}.{1}", defaultLengthQUnitName, defaultDiameterQUnitName), unitRate,
                string.Format("{0}/{1}.{2}", args.CurrencySymbol, defaultLengthQUnitSymbol, defaultDiameterQUnitSymbol),
                "Total cost / length times diameter");
            returnMetrics.AddMetricsItem(tmpItem);

            double totalThroughput = 0;   // includes oil (stock tank oil) + condensate converted to BOE
            // Liquid flow is read in standard cubic metres per day, so the BOE factors from args
            // must be per standard cubic metre.
            double oilOrCondensateFlow = _qPropTE["HCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day); // convert to BOE later
            FlowType flowType = (FlowType)((IComponentPipeline)this).FlowType();
            switch (flowType)
            {
                case FlowType.Oil: // oil
                case FlowType.TwoPhase: // liquid - gas / condensate
                case FlowType.OilAndGas: // oil - gas / condensate
                    // Oil-type flows use the oil BOE factor only on an oil field and fall back to
                    // the condensate factor otherwise. CustomOther always uses the condensate
                    // factor. Every other flow type contributes no liquid BOE, and only its gas is
                    // counted.
                    if (args.OilField)
                    {
                        totalThroughput = oilOrCondensateFlow * args.BoeOil;  // convert stock tank oil to BOE
                    }
                    else
                    {
                        totalThroughput = oilOrCondensateFlow * args.BoeCondensate; // BOE conversion for oil only available for oil field
                    }
                    break;
                case FlowType.Other: // custom other
                    totalThroughput = oilOrCondensateFlow * args.BoeCondensate;
                    break;
                default: break; // ignore all other flow types
            }

            double gasFlowMMscfd = _qPropTE["GasFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            // Gas is always added, whatever the flow type. For example, 2 MMscfd becomes 2000
            // Mscfd, which is then multiplied by args.BoeGas, so that factor must be per Mscf.
            double gasFlowBOE = gasFlowMMscfd * 1000 * args.BoeGas; // convert MMscfd to Mscfd for BOE conversion
            double totalBoeThroughput = totalThroughput + gasFlowBOE;

            unitRate = 0;
            if (totalBoeThroughput != 0)
            {
                unitRate = totalCostInBaseCurrency / totalBoeThroughput;
            }
            tmpItem = new MetricsItem("CostPerBoeFlow",
                "Cost/BOE/day hydrocarbon throughput", unitRate,
                string.Format("{0}/BOE/day", args.CurrencySymbol), "Total cost / total design oil and gas throughput in BOE/day");
            returnMetrics.AddMetricsItem(tmpItem);
            //-----------------------------------------------------------------------------
            #endregion Cost

            return returnMetrics;
        }

        #endregion IComponentMetrics

        #region IComponentPipeline Members

        int IComponentPipeline.FlowType()
        {
            return ((IQTechnicalEngine)this).Properties.Items("FlowType").ToInt();
        }
        double IComponentPipeline.FlowHCLiquidm3pers()
        {
            return ((IQTechnicalEngine)this).Properties.Items("HCLiquidFlow").ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
        }
        double IComponentPipeline.FlowWaterm3pers()
        {
            return ((IQTechnicalEngine)this).Properties.Items("WaterFlow").ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
        }
        double IComponentPipeline.FlowGasMMscfd()
        {
            return ((IQTechnicalEngine)this).Properties.Items("GasFlow").ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
        }
        double IComponentPipeline.DiameterOuterInch()
        {
            return ((IQTechnicalEngine)this).Properties.Items("StandardOD").ToDouble(QUnitID.Length_Inches);
        }
        double IComponentPipeline.DiameterNominal()
        {
            // The nominal diameter depends on the Material property too, so changing the material
            // can change this value even when Diameter is unchanged.
            return DiameterHandler.GetDiameterInDefaultUnit(_qPropTE["Diameter"], _qPropTE["Material"]);
        }
        double IComponentPipeline.PressureOutBara()
        {
            return ((IQTechnicalEngine)this).Properties.Items("PressureOut").ToDouble(QUnitID.Pressure_Bars_absolute);
        }
        /// <summary>
        /// Retrieves Temperature in degrees Celcius (for cost engine)
        /// </summary>
        double IComponentPipeline.TemperatureOut_degC
        {
            get { return _qPropTE["PipelineTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade); }
        }
        double IComponentPipeline.LengthKm()
        {
            return ((IQTechnicalEngine)this).Properties.Items("Length").ToDouble(QUnitID.Length_Kilometres);
        }
        /// <summary>
        /// Retrieves the material of the pipeline
        /// </summary>
        int IComponentPipeline.Material()
        {
            return ((IQTechnicalEngine)this).Properties.Items("Material").ToInt();
        }

        void IComponentPipeline.HarmonizeProductExportPipelineAndDownstreamPipelineMaterial()
        {
        }

        /// <summary>
        /// This returns only the first upstream neighbour. ValidateLink allows at most one, and
        /// null means the pipeline is not yet connected upstream.
        /// </summary>
        QFieldDevComponent IComponentPipeline.ComponentIn()
        {
            if (_inNeighbourComponents.Count == 0)
            {
                return null;
            }
            return _inNeighbourComponents[0];
        }

        QFieldDevComponent IComponentPipeline.ComponentOut()
        {
            if (_outNeighbourComponents.Count == 0)
            {
                return null;
            }
            return _outNeighbourComponents[0];
        }

        /// <summary>
        /// Sets flow type after clearing the lock property for hydrocarbon and gas flows.
        /// </summary>
        /// <param name="newFlowType">Flow type enumeration.</param>
        void IComponentPipeline.SetFlowType(int newFlowType)
        {
            FlowType currentFlowType = (FlowType)_qPropTE["FlowType"].ToInt();

            // Flow locks are cleared only when the flow type actually changes. Re-setting the same
            // type keeps user-locked flows. The alias and the liquid-flow name are refreshed in
            // both cases.
            if (newFlowType != (int)currentFlowType)
            {
                _qPropTE["HCLiquidFlow"].IsLocked = false;
                _qPropTE["GasFlow"].IsLocked = false;
                _qPropTE["WaterFlow"].IsLocked = false;
                _qPropTE.Items("FlowType").Parse(newFlowType);
            }
            UpdateDefaultAliasFlowType();
            SetHCLiquidFlowNameOnType();
        }

        #endregion

        #region IScheduleComponent Members

        ScheduleActivitiesDictionary IScheduleComponent.ScheduleActivities()
        {
            ScheduleActivitiesDictionary activities = new ScheduleActivitiesDictionary();

            // The model activity must be added first, with StartDay 0. GetScheduleActivityToLinkTo
            // falls back to it, and each later activity links to an entry that must already be in
            // the dictionary. Reordering these Add calls can make an activity link to the model
            // instead of its intended predecessor.
            ScheduleActivity model = new ScheduleActivity(this, SchedulingActivityCode.ProjManage) { StartDay = 0 };
            activities.Add(SchedulingActivityCode.ProjManage, model);

            ScheduleActivity newActivity = CreateNewActivity(SchedulingActivityCode.Design, activities);
            activities.Add(SchedulingActivityCode.Design, newActivity);

            newActivity = CreateNewActivity(SchedulingActivityCode.Materials, activities);
            activities.Add(SchedulingActivityCode.Materials, newActivity);

            newActivity = CreateNewActivity(SchedulingActivityCode.Construction, activities);
            activities.Add(SchedulingActivityCode.Construction, newActivity);

            return activities;
        }

        private ScheduleActivity CreateNewActivity(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            return new ScheduleActivity(this, activityCode)
            {
                Duration = SchedulingGetDuration(activityCode),
                LinkedToActivity = CreateNewScheduleActivityLink(activityCode, activities)
            };
        }

        private ScheduleActivityLink CreateNewScheduleActivityLink(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            double lagDays = SchedulingGetLag(activityCode);
            ScheduleActivityLinkType linkType = GetScheduleActivityLinkType(activityCode);
            ScheduleActivity linkToActivity = GetScheduleActivityToLinkTo(activityCode, activities);
            // The link targets the found activity's own ThisActivity, together with the link type
            // and the lag read from the schedule table for this activity code.
            return new ScheduleActivityLink(linkToActivity, linkToActivity.ThisActivity, linkType, lagDays);
        }

        private ScheduleActivityLinkType GetScheduleActivityLinkType(SchedulingActivityCode activityCode)
        {
            // The table flag decides the dependency type. When it is true, the activity starts
            // relative to the start of its predecessor. Otherwise it waits for the predecessor to
            // finish.
            ScheduleActivityLinkType linkType = ScheduleActivityLinkType.StartToStart;
            string tmpActivityDesc = SchedulingActivityCodeDatabase.Match(activityCode);
            if (TechnicalGlobalDatabase.GetItemAsBooleanFromTable<int>((DataItem)tblPLSchedule.PLSchedulePhase, tmpActivityDesc,
                                                                        (int)tblPLSchedule.PLScheduleStartsAfterPhase,
                                                                        (int)tblPLSchedule.PLScheduleLinkStartToFinish))
            {
                linkType = ScheduleActivityLinkType.StartToStart; //no lag dependency on previous activity
            }
            else
            {
                linkType = ScheduleActivityLinkType.EndToStart;
            }
            return linkType;
        }

        private ScheduleActivity GetScheduleActivityToLinkTo(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            SchedulingActivityCode linkToActivity;
            string tmpActivityDesc = SchedulingActivityCodeDatabase.Match(activityCode);
            // Any failure in looking up or matching the predecessor falls through to the catch.
            // This includes a phase text that does not match, or a predecessor not yet added. In
            // those cases the activity is tied to the model (project management) activity instead of
            // throwing.
            try
            {
                linkToActivity = SchedulingActivityCodeDatabase.Match(TechnicalGlobalDatabase.GetItemTextFromTable<int>((DataItem)tblPLSchedule.PLSchedulePhase, tmpActivityDesc,
                                                                        (int)tblPLSchedule.PLScheduleStartsAfterPhase,
                                                                        (int)tblPLSchedule.PLSchedulePhaseActivity));
                return activities.GetItem(linkToActivity);
            }
            catch (Exception)
            {
                return activities.GetItem(SchedulingActivityCode.ProjManage);
                //since ProjManage is hardcoded as the model activity
            }
        }

        //For sub-phase elements, only those that end by defining the new phases are returned, i.e. you would not expect to see Design Basis returned.
        //Also, activities Engineering and Manufacturing seem to be ignored.
        private double SchedulingGetDuration(SchedulingActivityCode activityCode)
        {
            // A value of -1 marks "no table column". Codes that leave it unset get a duration of
            // 0.
            tblPLSchedule dataItem = (tblPLSchedule)(-1);
            double installTimeDays = -1d;

            switch (activityCode)
            {
                case SchedulingActivityCode.Design:
                    dataItem = tblPLSchedule.PLScheduleDurationofDetailedDesignPhase;
                    break;
                case SchedulingActivityCode.Materials:
                    dataItem = tblPLSchedule.PLScheduleDurationofMaterialsPhase;
                    break;
                case SchedulingActivityCode.Construction:
                    // Construction duration comes straight from the month-rounded installation
                    // time. If that time is 0 or less, dataItem is still -1 and the duration is 0.
                    installTimeDays = SchedulingInstallTimeDays();
                    break;
                case SchedulingActivityCode.ProjManage:
                default:
                    //Keep the value of dataItem < 0, such that it will return 0.
                    break;
            }

            if (installTimeDays > 0d)
            {
                return installTimeDays;
            }

            if ((int)dataItem < 0)
            {
                return 0;
            }

            // Design and materials durations are read from the table using the installation time
            // as the key, so they grow with the installation time rather than being fixed.
            installTimeDays = SchedulingGetTime(dataItem);

            return installTimeDays;
        }

        private double SchedulingGetLag(SchedulingActivityCode activityCode)
        {
            // The model activity and unknown codes keep -1 here, so they get no lag.
            tblPLSchedule dataItem = (tblPLSchedule)(-1);

            switch (activityCode)
            {
                case SchedulingActivityCode.Design:
                    dataItem = tblPLSchedule.PLScheduleLagOfDetailedDesign;
                    break;
                case SchedulingActivityCode.Materials:
                    dataItem = tblPLSchedule.PLScheduleLagOfMaterials;
                    break;
                case SchedulingActivityCode.Construction:
                    dataItem = tblPLSchedule.PLScheduleLagOfConstruction;
                    break;

                case SchedulingActivityCode.ProjManage:
                default:
                    //Keep the value of dataItem < 0, such that it will return 0.
                    break;
            }

            if ((int)dataItem < 0)
            {
                return 0;
            }

            return SchedulingGetTime(dataItem);
        }

        /// <summary>
        /// Function returns time from technical global database for a passed in dataItem.
        /// </summary>
        /// <param name="dataItem">Schedule table column to look up.</param>
        /// <returns></returns>
        private double SchedulingGetTime(tblPLSchedule dataItem)
        {
            // The rounded installation time in months is the lookup key into the schedule table,
            // and the requested column is read in months. The result is then converted back to
            // days. Despite its name, daysforWall holds months.
            double tmpDays = SchedulingInstallTimeDays();
            double tmpDaysInCategoryUnit = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days, QUnitID.Time_Months, tmpDays);
            double daysforWall = TechnicalGlobalDatabase.GetItemFromTable<int>((DataItem)tblPLSchedule.PLNbrDaysConstructionXLayVersusInstallWT, tmpDaysInCategoryUnit,
                                                                                     (int)tblPLSchedule.PLNbrDaysConstructionXLayVersusInstallWT,
                                                                                     QUnitID.Time_Months, (int)dataItem, QUnitID.Time_Months);
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, daysforWall);
        }

        /// <summary>
        /// Function calculates installation time given no resource delays.
        /// </summary>
        /// <returns></returns>
        private double SchedulingInstallTimeDays()
        {
            double tmpInstallTimeDays = CalculateInstallationDurationDays();
            double tmpInstallTimeDaysInCategoryUnit = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days, QUnitID.Time_Months, tmpInstallTimeDays);
            // Installation time is rounded up to whole months before use. For example, 45 days,
            // about 1.5 months, becomes 2 months and is then converted back to days. Every
            // schedule duration and lag that depends on it therefore moves in whole-month steps.
            tmpInstallTimeDaysInCategoryUnit = Maths.RoundUp(tmpInstallTimeDaysInCategoryUnit, 0);  //Round-up as in Catalyst.
            tmpInstallTimeDays = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, tmpInstallTimeDaysInCategoryUnit);
            return tmpInstallTimeDays;
        }

        /// <summary>
        /// Calculates the installation Duration by summing up all the installation durations of each cost item for this compoent. 
        /// Note this calculation uses the zero weather impact time - there is a global WT on schedules - note only one sub-period designed for.
        /// </summary>
        /// <returns>Zero weather impact installation duration in days</returns>
        private double CalculateInstallationDurationDays()
        {
            // This is the sum of eleven vessel and activity durations taken from the cost sheet in
            // days. A new installation activity must be added here, or it will not lengthen the
            // schedule.
            return ((CostValueHandler)_costValueHandler).GetQuantityFromCostSheet("ReelLayTotalDuration", QUnitID.Time_Days) +
                   ((CostValueHandler)_costValueHandler).GetQuantityFromCostSheet("SLayWithoutDpTotalDuration", QUnitID.Time_Days) +
                   ((CostValueHandler)_costValueHandler).GetQuantityFromCostSheet("SLayWithDpTotalDuration", QUnitID.Time_Days) +
                   ((CostValueHandler)_costValueHandler).GetQuantityFromCostSheet("JLayTotalDuration", QUnitID.Time_Days) +
                   ((CostValueHandler)_costValueHandler).GetQuantityFromCostSheet("SolitaireTotalDuration", QUnitID.Time_Days) +
                   ((CostValueHandler)_costValueHandler).GetQuantityFromCostSheet("DsvTotalDuration", QUnitID.Time_Days) +
                   ((CostValueHandler)_costValueHandler).GetQuantityFromCostSheet("CsvTotalDuration", QUnitID.Time_Days) +
                   ((CostValueHandler)_costValueHandler).GetQuantityFromCostSheet("SurveyTotalDuration", QUnitID.Time_Days) +
                   ((CostValueHandler)_costValueHandler).GetQuantityFromCostSheet("TrenchTotalDuration", QUnitID.Time_Days) +
                   ((CostValueHandler)_costValueHandler).GetQuantityFromCostSheet("DredgeVesselTotalDuration", QUnitID.Time_Days) +
                   ((CostValueHandler)_costValueHandler).GetQuantityFromCostSheet("RockInstallVesselTotalDuration", QUnitID.Time_Days);
        }

        ComponentType IScheduleComponent.ComponentType()
        {
            return ComponentType;
        }

        string IScheduleComponent.ComponentName()
        {
            return Alias;
        }


        PhaseTypes IScheduleComponent.SchedulePhaseType()
        {
            return PhaseTypes.Main;
        }

        double IScheduleComponent.ActivityBareCost(SchedulingActivityCode activityCode)
        {
            double cost = 0.0;
            string tmpcostCompHeaderString = "";
            // Each activity code maps to a cost-sheet header. Project management (the model
            // activity) carries the project management cost. Any other code gets 0 instead of an extraction
            // with an empty header.
            switch (activityCode)
            {
                case SchedulingActivityCode.Materials:
                    tmpcostCompHeaderString = "Materials";
                    break;
                case SchedulingActivityCode.Construction:
                    tmpcostCompHeaderString = "Installation";
                    break;
                case SchedulingActivityCode.Design:
                    tmpcostCompHeaderString = "Design";
                    break;
                case SchedulingActivityCode.ProjManage:
                    tmpcostCompHeaderString = "ProjMan";
                    break;
                default:
                    tmpcostCompHeaderString = "";
                    break;
            }

            if (tmpcostCompHeaderString != "")
            {
                cost = ((IQCostEngine)this).RootCostValue.ExtractCost(tmpcostCompHeaderString);
            }
            else
            {
                cost = 0;
            }

            return cost;
        }

        double IScheduleComponent.UnassociatedCosts()
        {
            // Insurance/certification and contingency belong to no single activity, so they are
            // reported separately here. Together with ActivityBareCost, they split the root cost.
            double certificationcost = ((IQCostEngine)this).RootCostValue.ExtractCost("InsCert");
            double contingency = ((IQCostEngine)this).RootCostValue.ExtractCost("Contingency");

            return certificationcost + contingency;
        }

        double IScheduleComponent.ComponentCost()
        {
            // A pipeline that failed to calculate holds no cost.
            return ((IQCostEngine)this).RootCostValue.CostValue == null ? 0.0 : Convert.ToDouble(((IQCostEngine)this).RootCostValue.CostValue);
        }

        string IScheduleComponent.ID()
        {
            return ID;
        }

        #endregion IScheduleComponent Members

        #region ILicensedComponent Members

        /// <summary>
        /// An array containing the list of required licences that this component requires.
        /// </summary>
        public LicenceType[] LicencesRequired => new[] { LicenceType.Advanced };

        #endregion

        #region IQDecommTechnicalEngine Members
        /// <summary>
        /// Function to calculate decommissioning technical
        /// </summary>
        /// Need to check if the new decomm adapter members are there as this might 
        /// be called while the engine is still being set up.
        void IQDecommTechnicalEngine.Calculate()
        {       
            // Create decomm adapter if not existent
            if (_DecommAdapter == null)
                _DecommAdapter = new DecommissionDefaultAdapter();

            // Create default decomm engine if not existent
            if (defaultDecommEngine == null)
                defaultDecommEngine = new RalnoTo.Questor.QuestorShared.Decommission(Name, false, true, false, false, true, false, false);

            // Calculate decommissioning technical
            defaultDecommEngine.Adapter = _DecommAdapter;
            // The detailed-decommissioning flag is taken from the adapter before calculation, so
            // it always follows the adapter's component-type setting.
            UseDetailedDecommissioning = _DecommAdapter.ComponentTypeDetailedDecommissioning;
            decommEngine.TechnicalEngineCalculate();
        }

        /// <summary>
        /// Returns the Decommission Properties class.
        /// </summary>
        QProperties IQDecommTechnicalEngine.Properties
        {
            get { return _decommQPropTE; }
            set { _decommQPropTE = value; }
        }
        #endregion

        #region IQDecommCostEngine Members

        QCostValue IQDecommCostEngine.RootCostValue
        {
            get { return _decommQcvalRoot; }
            set { _decommQcvalRoot = value; }
        }

        void IQDecommCostEngine.Calculate()
        {
            decommEngine.CostEngineCalculate();
        }
        #endregion

        #region IQDecommDefaultCostEngine Members

        QCostValue IQDecommDefaultCostEngine.RootCostValue
        {
            get { return defaultDecommEngine.DecommCosts; }
            set { defaultDecommEngine.DecommCosts = value; }
        }

        /// <summary>
        /// This repeats the same lazy setup as the technical Calculate, so the default cost can be
        /// calculated even if the technical step has not run yet.
        /// </summary>
        void IQDecommDefaultCostEngine.Calculate()
        {
            // Create decomm adapter if not existent
            if (_DecommAdapter == null)
                _DecommAdapter = new DecommissionDefaultAdapter();

            // Create default decomm engine if not existent
            if (defaultDecommEngine == null)
                defaultDecommEngine = new RalnoTo.Questor.QuestorShared.Decommission(Name, false, true, false, false, true, false, false);

            // Calculate decommissioning technical
            defaultDecommEngine.Adapter = _DecommAdapter;
            UseDetailedDecommissioning = _DecommAdapter.ComponentTypeDetailedDecommissioning;
            defaultDecommEngine.CostEngineCalculate();
        }
        #endregion
    }
}
