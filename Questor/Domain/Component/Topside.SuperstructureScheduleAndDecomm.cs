/*
 * Answers the topside component's interface queries. Superstructure questions are answered from
 * the topside's own property set or passed to its gas compression, manifolding, oil processing,
 * quarters and utilities subcomponents, which are looked up on every call; when a subcomponent is
 * absent, a fallback value is returned. The scheduling part builds a chain of activities whose
 * durations, lags, link types and predecessors come from SchedulingTimes and a technical lookup
 * table. Each activity's bare cost is taken from the CAPEX summary. Decommissioning builds four
 * fixed subcomponents and hands its calculations to decommEngine. Recalculate maps a changed
 * property name to the calculations that refresh it and returns the values they touched.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    public partial class Topside : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IComponentGasLift, IComponentSuperstructure, IComponentOperatingWeight, IComponentHasManHoursSubCostSheetsGeneral, IScheduleComponent, ILicensedComponent, IQDecommTechnicalEngine, IQDecommCostEngine, IQDecommContainerComponent, IRecalculable, IQDecommDefaultCostEngine, IPipelineEndpoint, IPowerCableEndpoint, IEquipmentList, IComponentMetricsSectionProvider, ILease, IVersionCompatibilityMissingQValue, ISubComponentCostSheetHost, IGasTurbineCount, ICompressorCount, IEquipmentCount
    {
        /// <summary>
        /// Starts from DefaultWHP and overrides it in priority order. First choice is the discharge
        /// pressure of the compression subcomponent's injection gas. Failing that, the manifold's
        /// gas injection operating pressure is used, but only if a manifold exists and has gas
        /// injection.
        /// </summary>
        double IComponentSuperstructure.GasInjectionDeliveryPressureBara()
        {
            // DefaultWHP in bar absolute is the result when neither compression nor a
            // gas-injecting manifold supplies a pressure.
            double injectionPressure = ((IQTechnicalEngine)this).Properties.Items("DefaultWHP").ToDouble(QUnitID.Pressure_Bars_absolute);
            bool injectionPressureCalculationRequired = false;
            // This is a direct cast, so a null result stays null, while an object of another type
            // would throw InvalidCastException.
            var gasCompressionSubcomponent = (GasCompression)this.GetSubComponent(Topside.TopsidesSubComponent.GasCompression);
            if (gasCompressionSubcomponent == null)
            {
                injectionPressureCalculationRequired = true;
            }
            else
            {
                // With compression present but no injection gas, the flow still falls through to
                // the manifold check below.
                var injectionGas = gasCompressionSubcomponent.InjectionGas();
                if (injectionGas == null)
                {
                    injectionPressureCalculationRequired = true;
                }
                else
                {
                    // The injection gas discharge pressure takes precedence over the manifold,
                    // because the manifold branch only runs when this one was not reached.
                    injectionPressure = ((IQTechnicalEngine)injectionGas).Properties.Items("DischargePressure").ToDouble(QUnitID.Pressure_Bars_absolute);
                    injectionPressureCalculationRequired = false;
                }
            }

            // Reached only when there is no compression subcomponent or it has no injection gas.
            if (injectionPressureCalculationRequired)
            {
                // Uses an "as" cast, so a subcomponent that is not IManifolding is treated like a
                // missing one and DefaultWHP is kept.
                var manifold = this.GetSubComponent(Topside.TopsidesSubComponent.Manifolding) as IManifolding;
                if ((manifold != null) && (manifold.HasGasInjection))
                {
                    injectionPressure = manifold.GasInjectionOperatingPressure_bara;
                }                
            }

            return injectionPressure;
        }

        double IComponentSuperstructure.ReservoirPressureBars()
        {
            // Reads ReservoirPressure straight from the topside's properties in bar absolute, with
            // no subcomponent involved.
            return ((IQTechnicalEngine)this).Properties.Items("ReservoirPressure").ToDouble(QUnitID.Pressure_Bars_absolute);
        }

        /// <summary>
        /// Export compression counts only when the topside's Compression flag is on and the
        /// GasCompression subcomponent also reports ExportRequired. If the flag is off, the
        /// subcomponent is never consulted.
        /// </summary>
        bool IComponentSuperstructure.HasGasExportCompression()
        {
            bool hasGasExportCompression = false;
            if (_qPropTE["Compression"].ToBoolean())
            {
                // A Boolean property parsed to false is passed with the lookup as its default. The
                // lookup returns a QValue, which is then converted to a Boolean.
                var missingValue = new QProperties().CreateProperty("MissingGasExportCompressionQValue", QValueType.Boolean, QUnitCategoryID.LengthLong);
                missingValue.Parse(false);
                hasGasExportCompression = GetQuantityFromSubComponent(Topside.TopsidesSubComponent.GasCompression, "ExportRequired", missingValue).ToBoolean();
            }
            return hasGasExportCompression;
        }

        /// <summary>
        /// Follows the same two-step test as export compression, but with InjectionRequired. When
        /// Compression is off, the result is false without any lookup.
        /// </summary>
        bool IComponentSuperstructure.HasGasInjCompression()
        {
            if (((IQTechnicalEngine)this).Properties.Items("Compression").ToBoolean())
            {
                // A false default is handed to the lookup, just as in the export and lift checks.
                var missingValue = new QProperties().CreateProperty("NoInj", QValueType.Boolean, QUnitCategoryID.LengthLong);
                missingValue.Parse(false);
                return GetQuantityFromSubComponent(Topside.TopsidesSubComponent.GasCompression, "InjectionRequired", missingValue).ToBoolean();
            }
            return false;
        }

        /// <summary>
        /// Follows the same two-step test, with LiftRequired. The Compression flag gates the
        /// subcomponent query.
        /// </summary>
        bool IComponentSuperstructure.HasGasLiftCompression()
        {
            if (((IQTechnicalEngine)this).Properties.Items("Compression").ToBoolean())
            {
                var missingValue = new QProperties().CreateProperty("NoLift", QValueType.Boolean, QUnitCategoryID.LengthLong);
                missingValue.Parse(false);
                return GetQuantityFromSubComponent(Topside.TopsidesSubComponent.GasCompression, "LiftRequired", missingValue).ToBoolean();
            }
            return false;
        }

        /// <summary>
        /// The switch only validates. It accepts exactly the eight platform and remote well types
        /// and throws ArgumentOutOfRangeException for any other value, such as an undefined integer
        /// cast to the enum.
        /// </summary>
        int IComponentSuperstructure.NumberOfSelectedTopsideWell(TopsideWellTypes wellType)
        {
            int numberOfWell = 0;
            switch (wellType)
            {
                case TopsideWellTypes.PlatformProduction:
                case TopsideWellTypes.PlatformWaterInjection:
                case TopsideWellTypes.PlatformGasInjection:
                case TopsideWellTypes.PlatformGasLift:
                case TopsideWellTypes.RemoteProduction:
                case TopsideWellTypes.RemoteWaterInjection:
                case TopsideWellTypes.RemoteGasInjection:
                case TopsideWellTypes.RemoteGasLift:
                    // All accepted types go to ReturnWellNumber, which decides between manifold
                    // counts and platform properties.
                    numberOfWell = ReturnWellNumber(wellType);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("wellType", wellType, "Unknown type of well requested in NumberOfSelectedTopsideWell.");
            }
            return numberOfWell;
        }

        /// <summary>
        /// Returns the OilProcessing subcomponent's production separator stage count, or 0 when the
        /// topside has no oil processing.
        /// </summary>
        int IComponentSuperstructure.NumberOfStagesOfSeparation()
        {
            int numberOfSeparationStages = 0;
            // A direct cast: null passes through to the 0 result, while a subcomponent of another
            // type would throw.
            var oilProcessHost = (OilProcessing)this.GetSubComponent(Topside.TopsidesSubComponent.OilProcessing);
            if (oilProcessHost != null)
            {
                numberOfSeparationStages = oilProcessHost.NumberOfProductionSeparatorStages;
            }
            return numberOfSeparationStages;
        }

        /// <summary>
        /// True only when OilProcessing exists, has exactly one production separator stage, and
        /// that separator is vertical or one of the two horizontal two-phase types. Zero, two or
        /// more stages, or a missing first separator, all give false.
        /// </summary>
        bool IComponentSuperstructure.OilProcessingHasTwoPhases()
        {
            bool hasTwoPhases = false;
            var oilProcessHost = (OilProcessing)this.GetSubComponent(Topside.TopsidesSubComponent.OilProcessing);
            if ((oilProcessHost != null) &&
                (oilProcessHost.NumberOfProductionSeparatorStages == 1))
            {
                var separator = oilProcessHost.FirstProductionSeparator();
                if (separator != null)
                {
                    // SeparatorType is stored as an integer and cast to the enum. Any stored value
                    // other than the three listed, such as a three-phase type, leaves the result
                    // false.
                    var separatorType = (Separator.SeparatorTypes)((IQTechnicalEngine)separator).Properties.Items("SeparatorType").ToInt();
                    if ((separatorType == Separator.SeparatorTypes.Vertical) ||
                        (separatorType == Separator.SeparatorTypes.Horizontal_2Phase_1Feed) ||
                        (separatorType == Separator.SeparatorTypes.Horizontal_2Phase_2Feed) )
                    {
                        hasTwoPhases = true;
                    }

                }
            }

            return hasTwoPhases;
        }

        /// <summary>
        /// Using the type of well, find the number of that type of well required for the
        /// topsides.
        /// </summary>
        /// <param name="topsideWellType"></param>
        /// <returns></returns>
        private int ReturnWellNumber(TopsideWellTypes topsideWellType)
        {
            // When there is no manifold, every well type gives 0 at the final return, including
            // types the switch below would reject.
            var manifoldHostComponent = this.GetSubComponent(Topside.TopsidesSubComponent.Manifolding) as IManifolding;
            if (manifoldHostComponent != null)
            {
                Manifolding.ManifoldingSubType manifoldingSubType;
                bool hasWell;
                int numberOfWells;

                // Platform and remote variants of the same service share one Has flag and one
                // manifolding subtype. Location only matters once a well count is actually
                // requested.
                switch (topsideWellType)
                {
                    case TopsideWellTypes.PlatformProduction: 
                    case TopsideWellTypes.RemoteProduction:
                        hasWell = manifoldHostComponent.HasProduction;
                        manifoldingSubType = Manifolding.ManifoldingSubType.Production;
                        break;
                    case TopsideWellTypes.PlatformWaterInjection: 
                    case TopsideWellTypes.RemoteWaterInjection:
                        hasWell = manifoldHostComponent.HasWaterInjection;
                        manifoldingSubType = Manifolding.ManifoldingSubType.WaterInjection;
                        break;
                    case TopsideWellTypes.PlatformGasInjection: 
                    case TopsideWellTypes.RemoteGasInjection:
                        hasWell = manifoldHostComponent.HasGasInjection;
                        manifoldingSubType = Manifolding.ManifoldingSubType.GasInjection;
                        break;
                    case TopsideWellTypes.PlatformGasLift:
                    case TopsideWellTypes.RemoteGasLift:
                        hasWell = manifoldHostComponent.HasGasLift;
                        manifoldingSubType = Manifolding.ManifoldingSubType.GasLift;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("Topside Well Type", topsideWellType, "Unknown type of well for topsides");
                }

                // The manifold is asked only for a service it reports having. Otherwise the count
                // falls to the platform properties or to 0.
                if (hasWell)
                {
                    // For example, RemoteGasLift with HasGasLift true becomes WellNumber(GasLift,
                    // Remote), and PlatformProduction with HasProduction true becomes
                    // WellNumber(Production, Platform).
                    var locations = topsideWellType == TopsideWellTypes.PlatformProduction ||
                        topsideWellType == TopsideWellTypes.PlatformWaterInjection ||
                        topsideWellType == TopsideWellTypes.PlatformGasInjection ||
                        topsideWellType == TopsideWellTypes.PlatformGasLift
                            ? Manifolding.WellLocation.Platform
                            : Manifolding.WellLocation.Remote;

                    numberOfWells = manifoldHostComponent.WellNumber(manifoldingSubType, locations);
                }
                //If there are no wells attached to the platform, get existing well information from the platform well properties
                else if(topsideWellType == TopsideWellTypes.PlatformProduction ||
                    topsideWellType == TopsideWellTypes.PlatformWaterInjection ||
                    topsideWellType == TopsideWellTypes.PlatformGasInjection)
                {
                    // Only three platform types reach this branch. Platform gas lift and every
                    // remote type whose service is absent take the else branch and return 0.
                    Manifolding.ManifoldingSubType manifoldType;
                    switch (topsideWellType)
                    {
                        case TopsideWellTypes.PlatformProduction:
                            manifoldType = Manifolding.ManifoldingSubType.Production;
                            break;
                        case TopsideWellTypes.PlatformWaterInjection:
                            manifoldType = Manifolding.ManifoldingSubType.WaterInjection;
                            break;
                        case TopsideWellTypes.PlatformGasInjection:
                            manifoldType = Manifolding.ManifoldingSubType.GasInjection;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("Topside Well Type", topsideWellType, "Unknown type of well for topsides");
                    }
                    // For example, PlatformWaterInjection with HasWaterInjection false reads the
                    // WellsPlatWinj property through ReturnWellNumberFromLinkedComponents.
                    numberOfWells = ReturnWellNumberFromLinkedComponents(manifoldType);
                }
                else { return 0; }

                return numberOfWells;
            }

            return 0;
        }

        /// <summary>
        /// Gets wells from adjacent existing production manifold(s)
        /// </summary>
        /// <param name="typeManifolding"></param>
        /// <returns></returns>
        private int ReturnWellNumberFromLinkedComponents(Manifolding.ManifoldingSubType typeManifolding)
        {
            // Reads the count from the topside's own property set, using one property per
            // manifolding subtype. GasLift, or any other subtype, throws
            // ArgumentOutOfRangeException.
            string platformProperty;
            QProperties propertyList = ((IQTechnicalEngine)this).Properties;
            switch (typeManifolding)
            {
                case Manifolding.ManifoldingSubType.Production:
                    platformProperty = "WellsPlatProd";
                    break;
                case Manifolding.ManifoldingSubType.WaterInjection:
                    platformProperty = "WellsPlatWinj";
                    break;
                case Manifolding.ManifoldingSubType.GasInjection:
                    platformProperty = "WellsPlatGinj";
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(typeManifolding), typeManifolding, "Invalid type of well requested.");
            }

            // The stored property value is converted to an integer and returned with no range
            // check, so whatever the property holds is passed on.
            return propertyList.Items(platformProperty).ToInt();
        }

        int IComponentSuperstructure.NumberOfSelectedTopsideRiser(TopsideRiserTypes riserType)
        {
            // Riser counts take no separate validation step. Checking the type and looking up the
            // manifold both happen in ReturnRiserNumber.
            return ReturnRiserNumber(riserType);
        }

        /// <summary>
        /// Using the type of riser, find the number of that type of riser required for the
        /// topsides.
        /// </summary>
        /// <param name="topsideRiserType"></param>
        /// <returns></returns>
        private int ReturnRiserNumber(TopsideRiserTypes topsideRiserType)
        {
            // Without a manifold the result is 0 for any riser type. Without a manifold the switch
            // is skipped, so even an unknown value does not throw.
            var manifoldHostComponent = this.GetSubComponent(Topside.TopsidesSubComponent.Manifolding) as IManifolding;
            int numberOfRisers = 0;
            if (manifoldHostComponent != null)
            {
                // Each of the four remote riser types maps to the manifold's riser count for the
                // matching subtype. With a manifold present, any other value throws.
                switch (topsideRiserType)
                {
                    case TopsideRiserTypes.RemoteProduction:
                        numberOfRisers = manifoldHostComponent.RiserNumber(Manifolding.ManifoldingSubType.Production);
                        break;
                    case TopsideRiserTypes.RemoteGasInjection:
                        numberOfRisers = manifoldHostComponent.RiserNumber(Manifolding.ManifoldingSubType.GasInjection);
                        break;
                    case TopsideRiserTypes.RemoteGasLift:
                        numberOfRisers = manifoldHostComponent.RiserNumber(Manifolding.ManifoldingSubType.GasLift);
                        break;
                    case TopsideRiserTypes.RemoteWaterInjection:
                        numberOfRisers = manifoldHostComponent.RiserNumber(Manifolding.ManifoldingSubType.WaterInjection);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("topsideRiserType", topsideRiserType, "Invalid type of well requested in ReturnRiserNumber.");
                }
            }

            return numberOfRisers;
        }

        int IComponentSuperstructure.OpexNumberOfPersonnel()
        {
            // A direct cast to TopsideQuarters, so a missing quarters subcomponent gives null and
            // the method returns 0.
            var accommodationHostComponent = (TopsideQuarters)this.GetSubComponent(Topside.TopsidesSubComponent.Quarters);

            // Starts as a real-valued zero default. Each following lookup passes the previous
            // lookup's result as its default argument, because the same variable is reassigned and
            // passed on.
            var missingValue = new QProperties().CreateProperty("test", QValueType.Real, QUnitCategoryID.LengthLong);
            missingValue.Parse(0, QUnitID.Dimensionless_Dimensionless);

            // get the number of personnel from the quarters sub component
            if (accommodationHostComponent == null)
                return 0;

            missingValue = GetQuantityFromSubComponent(Topside.TopsidesSubComponent.Quarters, "NumRequiredBeds", missingValue);
            var numBedsRequired = missingValue.ToInt();

            missingValue = GetQuantityFromSubComponent(Topside.TopsidesSubComponent.Quarters, "DrillingCrewNight", missingValue);
            var drillingCrewNight = missingValue.ToInt();

            missingValue = GetQuantityFromSubComponent(Topside.TopsidesSubComponent.Quarters, "DrillingCrewDay", missingValue);
            var drillingCrewDay = missingValue.ToInt();

            missingValue = GetQuantityFromSubComponent(Topside.TopsidesSubComponent.Quarters, "SpareBeds", missingValue);
            var spareBeds = missingValue.ToInt();

            // Personnel are the required beds minus spare beds and both drilling crews, and only
            // when the Quarters flag is on. Otherwise the figure stays 0. For example, 120 beds,
            // 10 spare, 20 night crew and 20 day crew give 70.
            int showPersonnel = 0;
            if(_qPropTE["Quarters"].ToBoolean())
            {
                showPersonnel = numBedsRequired - spareBeds - drillingCrewNight - drillingCrewDay;
            }

            // personnel must be >= 0 - see QAR-11389
            if (showPersonnel < 0)
            {
                // Negative differences are clamped to zero. For example, 30 beds, 10 spare, 15
                // night and 15 day crew give -10, which is reported as 0.
                showPersonnel = 0;
            }

            return showPersonnel;
        }

        double IComponentSuperstructure.ProductionManifoldOperatingPressure_bara
        {
            get
            {
                // A direct cast to Manifolding: a missing manifold gives 0 bara, while a
                // subcomponent of another type would throw.
                var manifoldHostComponent = (Manifolding)this.GetSubComponent(Topside.TopsidesSubComponent.Manifolding);
                if (manifoldHostComponent != null)
                {
                    return manifoldHostComponent.ProductionOperatingPressure_bara;
                }
                return 0d;
            }
        }

        bool IComponentSuperstructure.HasHelideck
        {
            get
            {
                // The helideck lives on the quarters subcomponent. The "as" cast means a missing
                // or different subcomponent reads as no helideck.
                var helideckHostComponent = this.GetSubComponent(Topside.TopsidesSubComponent.Quarters) as TopsideQuarters;
                return ((helideckHostComponent != null) && (helideckHostComponent.HasHelideck));
            }
        }

        double IComponentSuperstructure.HelideckWeight_te
        {
            get
            {
                // Gives 0 tonnes when there are no quarters. Otherwise it returns the quarters'
                // own figure, even if that subcomponent reports HasHelideck false.
                var helideckHostComponent = this.GetSubComponent(Topside.TopsidesSubComponent.Quarters) as TopsideQuarters;
                if (helideckHostComponent != null)
                {
                    return helideckHostComponent.HelideckWeight_te;
                }
                return 0d;
            }
        }

        int IComponentSuperstructure.NumberOfSubseas()
        {
            // Counts the items of the sequence returned by GetAttachedSubsea, enumerating it once
            // per call.
            return this.GetAttachedSubsea().Count();
        }

        bool IComponentSuperstructure.HasSeawaterLift
        {
            get
            {
                bool hasSeawaterLift;
                // Seawater lift is a utilities selection. Without a utilities subcomponent it
                // reads as false, and a subcomponent of another type would throw on the cast.
                var utilitiesHostComponent = (TopsideUtilities)this.GetSubComponent(Topside.TopsidesSubComponent.Utilities);
                if (utilitiesHostComponent == null)
                {
                    hasSeawaterLift = false;
                }
                else
                {
                    hasSeawaterLift = utilitiesHostComponent.IsSeawaterLiftSelected;
                }
                return hasSeawaterLift;
            }
        }

        bool IComponentSuperstructure.HasSubseaWithTestLine
        {
            get
            {
                // True when at least one inbound link is a subsea component with a test line out.
                // Links of other types are ignored, and no subsea links gives false.
                return this.InboundLinks.OfType<IComponentSubsea>().Any(s => s.HasATestLineOut);
            }
        }

        //dry weight
        double IComponentOperatingWeight.DryWeightInDefaultUnit()
        {
            // DryWeight is treated as tonnes and converted, so callers get it in the default
            // large-mass unit rather than in tonnes.
            double weightInTonnes = DryWeight;
            return ConvertTonnesToDefaultLargeMassUnit(weightInTonnes);
        }

        //operating weight
        double IComponentOperatingWeight.OperatingWeightInDefaultUnit()
        {
            // OperatingWeight goes through the same tonnes-based conversion as the dry weight.
            double weightInTonnes = OperatingWeight;
            return ConvertTonnesToDefaultLargeMassUnit(weightInTonnes);
        }

        private double ConvertTonnesToDefaultLargeMassUnit(double Weight_Te)
        {
            // Passes the MassLarge category and tonnes as the source unit. No target unit is named
            // here; the unit database determines it from the category.
            return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, Weight_Te);
        }

        /// <summary>
        /// Of the three general man-hours sheets, the topside answers true only for fabrication.
        /// Prefabrication and construction are false.
        /// </summary>
        bool IComponentHasManHoursSubCostSheetsGeneral.Fabrication
        {
            get { return true; }
        }

        bool IComponentHasManHoursSubCostSheetsGeneral.Prefabrication
        {
            get { return false; }
        }

        bool IComponentHasManHoursSubCostSheetsGeneral.Construction
        {
            get { return false; }
        }

        double IComponentHasManHoursSubCostSheetsGeneral.CalculateUnitRate(string costValueName)
        {
            // Looks up the named cost value under the root cost value and lets the shared
            // breakdown helper derive the unit rate from it.
            var qCostValue = _qcvalRoot.ReturnQCostValue(costValueName);
            return ManHoursCostBreakdownCommon.CalculateUnitRate(qCostValue);
        }

        double IComponentHasManHoursSubCostSheetsGeneral.CalculateManHoursPerUnit(string costValueName, DataItem TimePerUnit, QUnitID qunid, int manHoursPerUnitType)
        {
            var qCostValue = ((IQCostEngine)this).RootCostValue.ReturnQCostValue(costValueName);
            // The integer argument is cast straight to ManHoursPerUnitType, so the caller must
            // pass a value that enum defines.
            var type = (ManHoursCostBreakdownCommon.ManHoursPerUnitType)manHoursPerUnitType;
            // The cost database is passed along with the cost value, time-per-unit item and unit,
            // so the helper can compute hours per unit.
            return ManHoursCostBreakdownCommon.CalculateManHoursPerUnit(this.CostDatabase, qCostValue, TimePerUnit, qunid, type);
        }

        #region Scheduling

        ScheduleActivitiesDictionary IScheduleComponent.ScheduleActivities()
        {
            // Activities are added in a fixed order. The order matters because each new activity
            // resolves its predecessor in the dictionary built so far, so a predecessor must
            // already be added.
            var allActivities = new ScheduleActivitiesDictionary();
            // ProjManage is the anchor of the chain. It starts on day 0, has no link of its own,
            // and is the fallback predecessor for any activity whose lookup fails.
            var projManage = new ScheduleActivity(this, SchedulingActivityCode.ProjManage) { StartDay = 0 };
            allActivities.Add(SchedulingActivityCode.ProjManage, projManage);

            var designActivity = CreateNewActivity(SchedulingActivityCode.Design, allActivities);
            allActivities.Add(SchedulingActivityCode.Design, designActivity);

            var engineeringActivity = CreateNewActivity(SchedulingActivityCode.Equipment, allActivities);
            allActivities.Add(SchedulingActivityCode.Equipment, engineeringActivity);

            var fabricationActivity = CreateNewActivity(SchedulingActivityCode.Fabrication, allActivities);
            allActivities.Add(SchedulingActivityCode.Fabrication, fabricationActivity);

            // The installation offshore is the construction activity by which the schedule links
            // the topsides to its substructure, pipelines, power cables and bridge links.
            var bargeActivity = CreateNewActivity(SchedulingActivityCode.Construction, allActivities);
            allActivities.Add(SchedulingActivityCode.Construction, bargeActivity);

            // Mobilisation is added after construction, so a table row naming Construction as its
            // predecessor can already resolve here.
            var transportationActivity = CreateNewActivity(SchedulingActivityCode.MobilizeToSite, allActivities);
            allActivities.Add(SchedulingActivityCode.MobilizeToSite, transportationActivity);

            var commissioningActivity = CreateNewActivity(SchedulingActivityCode.InstallCommission, allActivities);
            allActivities.Add(SchedulingActivityCode.InstallCommission, commissioningActivity);

            return allActivities;
        }

        private ScheduleActivity CreateNewActivity(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            // Each activity's duration is in days and comes from SchedulingTimes. Its link is
            // built against the activities already in the dictionary.
            return new ScheduleActivity(this, activityCode)
            {
                Duration = this.SchedulingGetDuration(activityCode),
                LinkedToActivity = CreateNewScheduleActivityLink(activityCode, activities)
            };
        }

        private ScheduleActivityLink CreateNewScheduleActivityLink(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            // Lag, link type and predecessor are resolved separately for the activity code. The
            // link is then built from the predecessor and its ThisActivity value together.
            double lag = this.SchedulingGetLag(activityCode);
            ScheduleActivityLinkType type = this.GetScheduleActivityLinkType(activityCode);
            ScheduleActivity linkTo = this.GetScheduleActivityToLinkTo(activityCode, activities);
            return new ScheduleActivityLink(linkTo, linkTo.ThisActivity, type, lag);
        }

        private ScheduleActivityLinkType GetScheduleActivityLinkType(SchedulingActivityCode activityCode)
        {
            // The initial EndToStart is always overwritten on the next lines.
            var actType = ScheduleActivityLinkType.EndToStart;
            var matchedCode = SchedulingActivityCodeDatabase.Match(activityCode);
            // A Boolean from the technical table row for the matched code chooses the link type:
            // true gives EndToStart and false gives StartToStart.
            var componentSpecificAct = this.TechnicalGlobalDatabase.GetItemAsBooleanFromTable((DataItem)501670, matchedCode, 503000, 503020);
            actType = componentSpecificAct ? ScheduleActivityLinkType.EndToStart : ScheduleActivityLinkType.StartToStart;

            return actType;
        }

        private ScheduleActivity GetScheduleActivityToLinkTo(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            // The predecessor is stored as text in the table row for the matched code and matched
            // back to an activity code.
            var matchedCode = SchedulingActivityCodeDatabase.Match(activityCode);
            SchedulingActivityCode linkToCollectionActivity;
            try
            {
                linkToCollectionActivity = SchedulingActivityCodeDatabase.Match(
                                           this.TechnicalGlobalDatabase.GetItemTextFromTable((DataItem)501670, matchedCode, 503000, 503010));
                return activities.GetItem(linkToCollectionActivity);
            }
            catch (Exception)
            {
                // Any exception, whether from the table read, from text matching or from GetItem,
                // links the activity to ProjManage instead of failing the schedule.
                return activities.GetItem(SchedulingActivityCode.ProjManage);
            }
        }

        /// <summary>
        /// SchedulingTimes holds the installation steps only, in seconds; the schedule counts days
        /// and an activity it holds no time for takes none.
        /// </summary>
        private double SchedulingGetDuration(SchedulingActivityCode activityCode)
        {
            // For example, an activity held with 172800 seconds gets a duration of 2.0 days. An
            // activity not held gets 0.0 whatever the table says.
            return SchedulingTimes.HoldsActivity(activityCode) ? CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Seconds, QUnitID.Time_Days, SchedulingTimes.GetDuration(this, activityCode)) : 0.0;
        }

        private double SchedulingGetLag(SchedulingActivityCode activityCode)
        {
            // Lag follows the same rule as duration. For example, 86400 seconds becomes a 1.0-day
            // lag, and an activity not held gets no lag.
            return SchedulingTimes.HoldsActivity(activityCode) ? CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Seconds, QUnitID.Time_Days, SchedulingTimes.GetLag(this, activityCode)) : 0.0;
        }

        ComponentType IScheduleComponent.ComponentType()
        {
            return this.ComponentType;
        }

        string IScheduleComponent.ComponentName()
        {
            // The schedule shows the component by its Alias.
            return this.Alias;
        }

        PhaseTypes IScheduleComponent.SchedulePhaseType()
        {
            // Every topside is scheduled in the Main phase, whatever its configuration.
            return PhaseTypes.Main;
        }

        double IScheduleComponent.ActivityBareCost(SchedulingActivityCode activityCode)
        {
            // Each activity code maps onto lines of the CAPEX cost summary. Codes not listed in
            // the switch get zero cost.
            var capexCost = ((IQCostEngine)this).CapexCostSummary;
            switch (activityCode)
            {
                case SchedulingActivityCode.Equipment:
                    // With the bulk materials, which have no activity of their own here.
                    return capexCost[SummaryCostType.Equipment].Cost + capexCost[SummaryCostType.Materials].Cost;
                case SchedulingActivityCode.Fabrication:
                    return capexCost[SummaryCostType.Fabrication].Cost;
                case SchedulingActivityCode.Construction:
                    return capexCost[SummaryCostType.InstallationConstruction].Cost;
                case SchedulingActivityCode.MobilizeToSite:
                    // Transport from the yard is costed within the installation lines.
                    return 0.0d;
                case SchedulingActivityCode.InstallCommission:
                    return capexCost[SummaryCostType.HookupAndCommissioning].Cost;
                case SchedulingActivityCode.Design:
                    return capexCost[SummaryCostType.Design].Cost;
                case SchedulingActivityCode.ProjManage:
                    return capexCost[SummaryCostType.ProjectManagement].Cost;
                default:
                    return 0.0d;
            }
        }

        double IScheduleComponent.UnassociatedCosts()
        {
            var capexCost = ((IQCostEngine)this).CapexCostSummary;
            // Insurance and certification plus contingency are the summary lines that
            // ActivityBareCost assigns to no activity. They are reported here so they can be
            // spread separately.
            return capexCost[SummaryCostType.InsuranceAndCertification].Cost +
                   capexCost[SummaryCostType.Contingency].Cost;
        }

        double IScheduleComponent.ComponentCost()
        {
            // The Total line of the CAPEX summary is used as the whole component cost.
            return ((IQCostEngine)this).CapexCostSummary[SummaryCostType.Total].Cost;
        }

        string IScheduleComponent.ID()
        {
            return this.ID;
        }

        #endregion Scheduling

        #region Licensing

        public LicenceType[] LicencesRequired
        {
            // A new one-element array is returned on each read, so a caller changing it does not
            // affect later reads.
            get { return new[] { LicenceType.eCapsDesign }; }
        }

        #endregion Licensing

        #region Decomm

        /// <summary>
        /// Perform decom of topsides.
        /// </summary>
        void IQDecommTechnicalEngine.Calculate()
        {

            // Renames a decommissioning subcomponent only when the sub-project exists and the
            // subcomponent is found. Otherwise it does nothing.
            void SetDecommSubcomponentAlias(Topside.TopsidesDecommSubComponent decommSubcomponent, string decommSubComponentAlias)
            {
                if (this.DecommSubProject != null)
                {
                    var subcomponent = this.GetDecommSubComponent(decommSubcomponent);
                    if (subcomponent != null)
                    {
                        subcomponent.Alias = decommSubComponentAlias;
                    }
                }
            }

            //sets decom (removal) module as detailed or simplified
            base.UseDetailedDecommissioning = _DecommAdapter.ComponentTypeDetailedDecommissioning;

            // A one-time rename, cleared afterwards, so later calculations skip it. The aliases
            // are the same ones CreateConfiguration gives to new subcomponents.
            if (_decomAliasUpdate181)
            {
                SetDecommSubcomponentAlias(Topside.TopsidesDecommSubComponent.Weight, "Weights");
                SetDecommSubcomponentAlias(Topside.TopsidesDecommSubComponent.Volume, "Hazardous volumes");
                SetDecommSubcomponentAlias(Topside.TopsidesDecommSubComponent.Manhours, "Dismantle / removal");
                SetDecommSubcomponentAlias(Topside.TopsidesDecommSubComponent.Flushing, "Flushing / inerting");
                _decomAliasUpdate181 = false;
            }

            // The engine runs after the detailed-decommissioning choice and the aliases are set,
            // so it sees the current settings.
            decommEngine.TechnicalEngineCalculate();
        }

        /// <summary>
        /// Both decommissioning engines keep their own properties and root cost value, separate
        /// from the main technical and cost data.
        /// </summary>
        QProperties IQDecommTechnicalEngine.Properties { get { return _decommQPropTE; } set { _decommQPropTE = value; } }
        QCostValue IQDecommCostEngine.RootCostValue { get { return _decommQcvalRoot; } set { _decommQcvalRoot = value; } }

        /// <summary>
        /// Performs Decom cost calculations.
        /// </summary>
        void IQDecommCostEngine.Calculate()
        {
            // Decommissioning cost calculation is handed entirely to the shared decommEngine.
            decommEngine.CostEngineCalculate();
        }

        void IQDecommContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {

        }

        /// <summary>
        /// Finds the sub-project component whose type matches the requested enum value. Any other
        /// value throws ApplicationException, and the caller at 616 treats a null result as not
        /// found.
        /// </summary>
        public QFieldDevSubComponent GetDecommSubComponent(Topside.TopsidesDecommSubComponent subComponentType)
        {
            QFieldDevSubComponent subComponent = null;
            switch (subComponentType)
            {
                case Topside.TopsidesDecommSubComponent.Weight:
                    subComponent = DecommSubProject.FindComponentByType(typeof(TopsideDecommWeights));
                    break;
                case Topside.TopsidesDecommSubComponent.Volume:
                    subComponent = DecommSubProject.FindComponentByType(typeof(TopsideDecommVolume));
                    break;
                case Topside.TopsidesDecommSubComponent.Manhours:
                    subComponent = DecommSubProject.FindComponentByType(typeof(TopsideDecommManhours));
                    break;
                case Topside.TopsidesDecommSubComponent.Flushing:
                    subComponent = DecommSubProject.FindComponentByType(typeof(TopsideDecommFlushing));
                    break;
                default:
                    throw new ApplicationException("Unknown decommissioning subcomponent requested " + subComponentType.ToString());
            }

            return subComponent;
        }

        QFieldDevSubComponent IQDecommContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent subComponent = null;

            // Each type gets an adapter wrapping this topside, so the new subcomponent reads its
            // inputs from the host.
            switch ((Topside.TopsidesDecommSubComponent)subComponentType)
            {
                case Topside.TopsidesDecommSubComponent.Weight:
                    {
                        var hostAdapter = new TopsideDecommWeightsAdapter(this);
                        subComponent = new TopsideDecommWeights(name, hostAdapter);
                    }
                    break;

                case Topside.TopsidesDecommSubComponent.Volume:
                    {
                        var hostAdapter = new TopsideDecommVolumeAdapter(this);
                        subComponent = new TopsideDecommVolume(name, hostAdapter);
                    }
                    break;

                case Topside.TopsidesDecommSubComponent.Manhours:
                    {
                        var hostAdapter = new TopsideDecommManhoursAdapter(this);
                        subComponent = new TopsideDecommManhours(name, hostAdapter);
                    }
                    break;

                case Topside.TopsidesDecommSubComponent.Flushing:
                    {
                        var hostAdapter = new TopsideDecommFlushingAdapter(this);
                        subComponent = new TopsideDecommFlushing(name, hostAdapter);
                    }
                    break;
                default:
                    // Any integer outside the four enum values throws ApplicationException instead
                    // of returning null.
                    throw new ApplicationException("Invalid topsides decommissioning subcomponent " + subComponentType.ToString());
            }

            if ((subComponent != null))
            {
                // The integer type is recorded on the subcomponent, so it can later be mapped back
                // to its decommissioning role.
                subComponent.SubComponentSubType = subComponentType;
            }

            return subComponent;
        }

        void IQDecommContainerComponent.RemoveInvalidSubComponentProxies()
        {
        }

        void IQDecommContainerComponent.CreateConfiguration()
        {
            if (DecommSubProject != null)
            {
                // The existing subcomponents are cleared first, so repeated configuration does not
                // accumulate duplicates.
                DecommSubProject.Clear();
            }

            // CreateSubComponent is an explicit interface member, so it can only be called through
            // an interface reference.
            var host = (IQDecommContainerComponent)this;

            // The four subcomponents are always created in this order, with fixed aliases.
            var child = host.CreateSubComponent((int)Topside.TopsidesDecommSubComponent.Weight, "Weights");
            DecommSubProject.AddComponent(child);

            child = host.CreateSubComponent((int)Topside.TopsidesDecommSubComponent.Volume, "Hazardous volumes");
            DecommSubProject.AddComponent(child);

            child = host.CreateSubComponent((int)Topside.TopsidesDecommSubComponent.Manhours, "Dismantle / removal");
            DecommSubProject.AddComponent(child);
            
            child = host.CreateSubComponent((int)Topside.TopsidesDecommSubComponent.Flushing, "Flushing / inerting");
            DecommSubProject.AddComponent(child);
        }
        #endregion

        #region IRecalculable Members

        public QValueList Recalculate(RalnoTo.Questor.Core.QValue ValueToRecalculate)
        {
            // Starts as null, so a name that matches no case returns null to the caller.
            QValueList tQVals = null;

            // Selects by the changed value's name which calculations to rerun. The returned list
            // carries the values those calculations updated.
            switch (ValueToRecalculate.Name)
            {
                // Capacity changes and both marine transport inputs all rerun the marine transport
                // calculation.
                case "OilProcCapacity":
                case "GasExportDisposeCapacity":
                case "WICapacity":
                case "GICapacity":
                case "GLCapacity":
                case "MarineTransportMethod":
                case "MarineTransportDistance":
                    tQVals = this.CalculateMarineTransport();
                    break;
                // Only the cargo barge trip count has its own calculation.
                case "MarineTransportCargoBargeTrips":
                    tQVals = this.CalculateMarineTransportCargoBargeTrips();
                    break;
                case "ReservoirPressure":
                    this.CalculateWellsAndFlowrates(); //Think you need this because if in wells industry, then platform wells will determine wells being drilled etc, so need to recalculate
                    //If you remove the above you will get errors in RecalculatorTests.
                    tQVals = new QValueList(_qPropTE["OilProcCapacity"],
                                            _qPropTE["GasExportDisposeCapacity"],
                                            _qPropTE["WICapacity"],
                                            _qPropTE["GICapacity"],
                                            _qPropTE["GLCapacity"],
                                            _qPropTE["ReservoirPressure"]);
                    // The returned list holds the five capacities and the reservoir pressure
                    // itself, after the wells and flow rates have been recomputed.
                    break;
                case "SubstructureType1":
                case "SubstructureSubType": //If you change this after configuration has been set, for e.g. GPS -> fixed steel, you may get issues
                    // The order matters: substructure and water depth come first, then existing
                    // systems, then deck configuration, which creates the list that the other
                    // values are appended to.
                    this.CalculateSubstructureAndWaterDepth();
                    this.CalculateIntegrateExistingSystems();
                    tQVals = this.CalculateDeckConfiguration();
                    tQVals.Append(_qPropTE["SubstructureType1"]);
                    tQVals.Append(_qPropTE["SubstructureSubType"]);
                    tQVals.Append(_qPropTE["IntegrateExistingSystems"]);
                    tQVals.Append(_qPropTE["Configuration"]);
                    tQVals.Append(this.CalculateInstallationHucPercentages());
                    break;
                case "IntegrateExistingSystems":
                    this.CalculateIntegrateExistingSystems();
                    // Only the changed value is returned, even though the integration calculation
                    // has run.
                    tQVals = new QValueList(ValueToRecalculate);
                    break;
                case "ElectricalBuildingsSelection":
                    tQVals = new QValueList(this.CalculateElectricalBuildingsSelection());
                    break;
                case "ElectricPoweredSelection":
                    tQVals = new QValueList(this.CalculateElectricPoweredSelection());
                    break;
                case "Configuration":
                    // Deck configuration is recomputed, and the installation HUC percentages are
                    // appended because they depend on it.
                    tQVals = this.CalculateDeckConfiguration();
                    tQVals.Append(CalculateInstallationHucPercentages());
                    break;
                case "DeckModuleSize":
                    // Changing the module size recomputes the module dimensions and then the HUC
                    // percentages.
                    tQVals = this.CalculateDeckModuleSize();
                    tQVals.Append(this.CalculateInstallationHucPercentages());
                    break;
                case "ModWtDouble":
                    // Changing the modular weight recomputes the weight and then the HUC
                    // percentages.
                    tQVals = this.CalculateModularWeight();
                    tQVals.Append(this.CalculateInstallationHucPercentages());
                    break;
                case "HUCAtshorePercent":
                case "HUCInshorePercent":
                case "HUCOffshorePercent":
                    // Editing any of the three HUC percentages reruns the same calculation that
                    // balances them.
                    tQVals = this.CalculateInstallationHucPercentages();
                    break;
                case "HUCAutoCalculate":
                    // The switch value itself is returned, followed by the recalculated HUC
                    // percentages.
                    tQVals = new QValueList(ValueToRecalculate);
                    tQVals.Append(this.CalculateInstallationHucPercentages());
                    break;
                case "ExtremeConditions":
                    // The list is created before the calculation and contains only the changed
                    // value.
                    tQVals = new QValueList(ValueToRecalculate);
                    this.CalculateExtremeConditions();
                    break;
                case "MaxAirTemp":
                    // Only the maximum air temperature is returned, although its calculation runs
                    // afterwards.
                    tQVals = new QValueList(ValueToRecalculate);
                    this.CalculateMaxAirTemperature();
                    break;
                case "DryTreeWellheadTemperature":
                    tQVals = this.CalculatePlatformWellheadAndFluidArrivalTemperatures();
                    break;
                case "ArrivalTemperature":
                    tQVals = this.CalculateArrivalFluidTemperature();
                    break;
                case "Production":
                case "Compression":
                    // Production and Compression also affect the electrical buildings selection,
                    // so both result lists are returned.
                    tQVals = this.CalculateDeckConfiguration();
                    tQVals.Append(this.CalculateElectricalBuildingsSelection());
                    break;
                case "Wellhead":
                case "Drilling":
                case "Quarters":
                    // Wellhead, Drilling and Quarters only change the deck configuration.
                    tQVals = this.CalculateDeckConfiguration();
                    break;
                case "LeaseSelected":
                    // Each lease setting has its own calculation, which returns the values it
                    // changed.
                    tQVals = this.CalculateLeaseSelected();
                    break;
                case "LeaseCompanyIncursOpex":
                    tQVals = this.CalculateLeaseCompanyIncursOpex();
                    break;
                case "LeaseRemovalResponsibility":
                    tQVals = this.CalculateLeaseRemovalResponsibility();
                    break;
                case "LeaseRemovalOperatorShare":
                    tQVals = this.CalculateLeaseRemovalOperatorShare();
                    break;
                case "LeaseDisposalResponsibility":
                    tQVals = this.CalculateLeaseDisposalResponsibility();
                    break;
            }

            return tQVals;
        }

        private QValueList CalculatePlatformWellheadAndFluidArrivalTemperatures()
        {
            // The list starts with the wellhead temperature values, and the arrival temperature
            // values are appended after the wells are recalculated.
            var tQVals = this.CalculatePlatformWellheadTemperature();
            this.CalculateWellsAndFlowrates(); //Think you need this because if in wells industry, then pipeline inlet temp (DOWN) will determine wellhead temp (UP) etc, so need to recalculate - if no wells get calculated yet this calc will fail.
            //You also need to do it the other way for dry tree wells - if no pipeline outlet temp (UP) has been calculate dthen it will calculate with a temp of ambient
            tQVals.Append(this.CalculateArrivalFluidTemperature());
            return tQVals;
        }

        #endregion
    }
}
