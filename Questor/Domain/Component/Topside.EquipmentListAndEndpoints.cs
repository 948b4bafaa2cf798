/*
 * Builds the topside's equipment list, answers pipeline and power-cable endpoint queries, reports
 * lease costs and equipment counts, and supplies migrators that carry values from an older
 * property layout into current properties. The equipment list gathers an EquipmentSystem from each
 * sub-component that is present, in a fixed order, and adds a calculated "Facilities for subsea"
 * block to the ancillaries system. Endpoint flows and pressures come from the technical property
 * set `_qPropTE`, from sub-components such as gas compression or water injection, or from fixed
 * defaults when nothing applies. Lease figures read the capex or decommissioning cost trees,
 * choosing the decommissioning engine by UseDetailedDecommissioning. When a saved file holds
 * ModWtText, ProvideMissingQValue registers a DeckModuleSizeMigrator whose OldValue receives the
 * loaded data and whose Execute copies it into DeckModuleSize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

using log4net;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Summary description for Topside.
	/// </summary>
	public partial class Topside: QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IComponentGasLift, 
		IComponentSuperstructure, IComponentOperatingWeight, IComponentHasManHoursSubCostSheetsGeneral, 
		IScheduleComponent,  ILicensedComponent, IQDecommTechnicalEngine, IQDecommCostEngine, IQDecommContainerComponent, 
		IRecalculable, IQDecommDefaultCostEngine, IPipelineEndpoint, IPowerCableEndpoint, IEquipmentList, IComponentMetricsSectionProvider,
		ILease, IVersionCompatibilityMissingQValue, ISubComponentCostSheetHost, IGasTurbineCount, ICompressorCount, IEquipmentCount
    {
        #region Debug Info
        /// <summary>
        /// Logger shared by all Topside instances; the debug flag below is read once at type
        /// initialisation, so a later change to the log level does not change _LoggingEnabledDebug.
        /// </summary>
        private static readonly ILog _Log = LogManager.GetLogger(typeof(Topside));
        private static readonly bool _LoggingEnabledDebug = _Log.IsDebugEnabled;
        #endregion

        #region Component Weight

        /// <summary>
        /// Deck module size categories
        /// </summary>
        private class DeckModuleSizeMigrator : IComponentMigrator
        {
            /// <summary>
            /// Holds two values: NewValue, the current deck module size property that Execute
            /// writes into, and OldValue, a stand-alone enum value built here with four options to
            /// receive the older ModWtText data.
            /// </summary>
            public DeckModuleSizeMigrator(QValue newValue)
            {
                NewValue = newValue;
                var props = new QProperties();

                var option = new[]
                {
                    new QValueEnumOption((int) ModuleWeight.Less_than_2500_Te, "Less than 2500 te"),
                    new QValueEnumOption((int) ModuleWeight.Less_than_6000_Te, "Less than 6000 te"),
                    new QValueEnumOption((int) ModuleWeight.Less_than_10000_Te, "Less than 10000 te"),
                    new QValueEnumOption((int) ModuleWeight.Other, "Other")
                };

                // OldValue comes from a fresh QProperties rather than `_qPropTE`, so it belongs to
                // no component property set; it exists only to be filled during loading and then
                // read by Execute.
                OldValue = props.CreateProperty(CompatibilityPropertyName.ModWtText, option);
            }

            public QValue OldValue { get; private set; }
            public QValue NewValue { get; private set; }

            void IComponentMigrator.Execute()
            {
                // Only a locked old value is carried over; if the old value is unlocked, NewValue
                // keeps whatever value it already has.
                if (OldValue.IsLocked)
                {
                    var oldModuleWeight = (ModuleWeight) OldValue.ToInt();
                    // The three sized categories keep the same integer code in the new list, so
                    // the code is copied directly. Other, or any code outside the switch, has no
                    // case and leaves NewValue untouched. Example: a locked Less_than_6000_Te
                    // becomes a locked NewValue parsed from that same enum code, with the user
                    // comment copied across.
                    switch (oldModuleWeight)
                    {
                        // de-serializes the Deck module weight to the new list
                        case ModuleWeight.Less_than_2500_Te:
                        case ModuleWeight.Less_than_6000_Te:
                        case ModuleWeight.Less_than_10000_Te:

                            // The lock is set before ForceParse so the forced value is held as a
                            // locked entry.
                            NewValue.IsLocked = true;
                            NewValue.ForceParse((int) oldModuleWeight);
                            ((IUserComment)NewValue).UserComment = ((IUserComment)OldValue).UserComment;
                            break;
                    }
                }
            }
        }

        #endregion

        #region Accessories Costs

        /// <summary>
        /// Carries the lock state of an older shared cost value onto the new accessories cost
        /// value. The two flags are handled independently, so either one, both or neither can be
        /// transferred.
        /// </summary>
        private class AccessoriesCostValueMigrator: IComponentMigrator
        {
            public AccessoriesCostValueMigrator(QCostValue newAccessoriesValue, QCostValue oldSharedCostValue)
            {
                NewValue = newAccessoriesValue;
                OldValue = oldSharedCostValue;
            }

            public QCostValue OldValue { get; private set; }
            public QCostValue NewValue { get; private set; }
            void IComponentMigrator.Execute()
            {
                // A locked old quantity does not copy its number: the new quantity is set to 0 and
                // locked. Example: old quantity 3, locked, gives new quantity 0, locked.
                if (OldValue.LockQuantity)
                {
                    NewValue.Quantity = 0;
                    NewValue.LockQuantity = true;
                }

                // A locked old unit rate is copied with its value and its lock. If neither flag is
                // set, NewValue is left unchanged.
                if (OldValue.LockUnitRate)
                {
                    NewValue.UnitRate = OldValue.UnitRate;
                    NewValue.LockUnitRate = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// The explicit values fix the integer codes: Materials is 0 and Fabrication is 1.
        /// </summary>
        private enum BulkSection
        {
            Materials = 0,
            Fabrication = 1
        }

        /// <summary>
        /// Name of the property that older files contain and current ones lack;
        /// ProvideMissingQValue compares requested names against it.
        /// </summary>
        private static class CompatibilityPropertyName
        {
            public const string ModWtText = "ModWtText";
        }

        /// <summary>
        /// Runs an InstallationHUC technical calculation on this topside, then returns the atshore,
        /// inshore and offshore HUC percentages from `_qPropTE`, in that order. The properties are
        /// read only after Calculate has run.
        /// </summary>
        private QValueList CalculateInstallationHucPercentages()
        {
            InstallationHUC installationHUC = new InstallationHUC(this);
            ((IQTechnicalEngine)installationHUC).Calculate();
            return new QValueList
                (
                    _qPropTE["HUCAtshorePercent"],
                    _qPropTE["HUCInshorePercent"],
                    _qPropTE["HUCOffshorePercent"]
                );
        }

        #region IEquipmentList Members

        /// <summary>
        /// Gathers equipment systems in a fixed order: manifolding, oil processing, gas processing,
        /// oil export, gas compression, water injection, custom equipment, the three utilities
        /// systems, drilling, controls and communications, power, and finally structure. Optional
        /// sub-components are skipped when GetSubComponent returns null. Utilities is fetched
        /// without a null check and always contributes three AddSystem calls.
        /// </summary>
        public ComponentEquipmentList GetEquipmentList()
        {
            ComponentEquipmentList equipList = new ComponentEquipmentList(Alias + " equipment list");
            QFieldDevSubComponent subComp;
            subComp = GetSubComponent(TopsidesSubComponent.Manifolding);
            EquipmentSystem manifoldingSystem;

            if (subComp != null)
            {
                // Manifolding equipment needs the platform xmas tree and spool weight together
                // with the multiphase meter helper, so that weight is calculated first.
                double structureWeight = CalculatePlatformXmasTreesAndSpoolsWeightTe();
                manifoldingSystem = ((Manifolding) subComp).GetEquipment(_MultiPhaseMeterHelper, structureWeight);
                equipList.AddSystem(manifoldingSystem);
            }

            subComp = GetSubComponent(TopsidesSubComponent.OilProcessing);
            if (subComp != null)
            {
                EquipmentSystem system = ((OilProcessing) subComp).GetEquipment();
                equipList.AddSystem(system);
            }

            subComp = GetSubComponent(TopsidesSubComponent.GasProcessing);
            if (subComp != null)
            {
                EquipmentSystem system = ((GasProcessing) subComp).GetEquipment();
                equipList.AddSystem(system);
            }

            subComp = GetSubComponent(TopsidesSubComponent.OilExport);
            if (subComp != null)
            {
                EquipmentSystem system = ((OilExport) subComp).GetEquipment();
                equipList.AddSystem(system);
            }

            subComp = GetSubComponent(TopsidesSubComponent.GasCompression);
            if (subComp != null)
            {
                EquipmentSystem system = ((GasCompression) subComp).GetEquipment();
                equipList.AddSystem(system);
            }

            subComp = GetSubComponent(TopsidesSubComponent.WaterInjection);
            if (subComp != null)
            {
                EquipmentSystem system = ((TopsideWaterInjection) subComp).GetEquipment();
                equipList.AddSystem(system);
            }

            subComp = GetSubComponent(TopsidesSubComponent.CustomEquipmentContainer);
            if (subComp != null)
            {
                EquipmentSystem system = ((CustomEquipmentContainer) subComp).GetEquipment();
                equipList.AddSystem(system);
            }

            subComp = GetSubComponent(TopsidesSubComponent.Utilities);
            // The single utilities sub-component is split into process support, general and
            // ancillaries systems, each built by its own wrapper around the same TopsideUtilities
            // object.
            TopsideUtilities topsideUtilities = (TopsideUtilities) subComp;
            TopsideUtilitiesProcessSupportSystem utilitiesProcessSupportSystem =
                new TopsideUtilitiesProcessSupportSystem(topsideUtilities);
            EquipmentSystem system2 = utilitiesProcessSupportSystem.GetEquipment();
            equipList.AddSystem(system2);

            TopsideUtilitiesGeneralSystem utilitiesGeneralSystem = new TopsideUtilitiesGeneralSystem(topsideUtilities);
            system2 = utilitiesGeneralSystem.GetEquipment();
            equipList.AddSystem(system2);

            TopsideUtilitiesAncillariesSystem utilitiesAncillariesSystem =
                new TopsideUtilitiesAncillariesSystem(topsideUtilities);
            system2 = utilitiesAncillariesSystem.GetEquipment();

            // The ancillaries system gets the calculated subsea-support entries appended before it
            // is added, so those entries appear under Ancillaries rather than as a separate
            // system.
            EquipmentSystem extendedSystem = AddFacilitiesForSubseaEquipmentItem(system2);

            equipList.AddSystem(extendedSystem);

            subComp = GetSubComponent(TopsidesSubComponent.DrillingFacilities);
            if (subComp != null)
            {
                EquipmentSystem system = ((DrillingFacilities) subComp).GetEquipment();
                equipList.AddSystem(system);
            }

            subComp = GetSubComponent(TopsidesSubComponent.CommsControl);
            if (subComp != null)
            {
                EquipmentSystem system = ((TopsideControlAndCommunications) subComp).GetEquipment();
                equipList.AddSystem(system);
            }

            subComp = GetSubComponent(TopsidesSubComponent.Power);
            if (subComp != null)
            {
                EquipmentSystem system = ((PowerRequirements) subComp).GetEquipment();
                equipList.AddSystem(system);
            }

            // Structural equipment is built from the whole topside rather than from a
            // sub-component, and is always added last.
            TopsideStructuralSystem structuralSystem = new TopsideStructuralSystem(this);
            EquipmentSystem system1 = structuralSystem.GetEquipment();
            equipList.AddSystem(system1);

            return equipList;
        }

        // Add additional (calculated) Equipment items such as informational entries in the Equipment List
        // despite no cost sheet linked to these.

        private EquipmentSystem AddFacilitiesForSubseaEquipmentItem(EquipmentSystem system)
        {
            // Each flag is true when at least one attached subsea component uses that heated
            // flowline technology; the third flag is true when any connected component uses
            // multiphase pumping.
            var setDeh = GetAttachedSubseaWithHeatedFlowlines(HeatedFlowlineTechnology.Deh).Any();
            var setEhtf = GetAttachedSubseaWithHeatedFlowlines(HeatedFlowlineTechnology.Ehtf).Any();
            var setMpp = IsAnyConnectedMultiphasePumping;

            // When none of the three flags is set, the system passed in is returned as it came,
            // which can be null.
            if (setDeh || setEhtf || setMpp)
            {
                // If the ancillaries system is null but entries are needed, a new "Ancillaries"
                // system is created to hold them.
                if (system == null)
                {
                    system = new EquipmentSystem("Ancillaries");
                }

                // Each entry has only a description and a dry weight from `_qPropTE`, plus power
                // for multiphase pumping; none of them is linked to a cost sheet.
                EquipmentSubSystem subsystem = new EquipmentSubSystem("Facilities for subsea");

                if (setDeh)
                {
                    EquipmentItem masElectricalPowerDeh = subsystem.CreateEquipmentItem();
                    masElectricalPowerDeh.AddData(EquipmentListColumn.Description, FacilitiesForSubseaDehCostValueDisplayName);
                    masElectricalPowerDeh.AddData(EquipmentListColumn.DryWeight, _qPropTE["FacilitiesForSubseaDehWeight"]);
                }

                if (setEhtf)
                {
                    EquipmentItem masElectricalPowerEhtf = subsystem.CreateEquipmentItem();
                    masElectricalPowerEhtf.AddData(EquipmentListColumn.Description, FacilitiesForSubseaEhtfCostValueDisplayName);
                    masElectricalPowerEhtf.AddData(EquipmentListColumn.DryWeight, _qPropTE["FacilitiesForSubseaEhtfWeight"]);
                }

                if (setMpp)
                {
                    EquipmentItem masMppProcessControlModule = subsystem.CreateEquipmentItem();
                    masMppProcessControlModule.AddData(EquipmentListColumn.Description, FacilitiesForSubseaMppCostValueDisplayName);
                    masMppProcessControlModule.AddData(EquipmentListColumn.DryWeight, _qPropTE["FacilitiesForSubseaMppWeight"]);

                    // Sums MultiphasePumpingPowerDemand_MW over the attached subsea components
                    // that implement IComponentSubsea and skips the others. Example: two pumps at
                    // 1.5 MW and 2.0 MW give 3.5 MW, recorded in megawatts; with no matching
                    // components the sum is 0.
                    var powerDemand = GetAttachedSubsea().OfType<IComponentSubsea>().Sum(s => s.MultiphasePumpingPowerDemand_MW);
                    masMppProcessControlModule.AddData(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, powerDemand);
                }

                system.AddEquipmentSubSystem(subsystem);
            }

            return system;
        }

        #endregion

        /// <summary>
        /// Returns the Component represented by this object (i.e. this)
        /// </summary>
        public QFieldDevComponent EquipmentListComponent => this;

        #region IPipelineEndpoint members

        /// <summary>
        /// Oil-bearing flows (Oil, TwoPhase, OilAndGas) at the inlet end return the oil processing
        /// capacity in thousand barrels per day. Every other flow type or end returns 0.
        /// </summary>
        public double GetLiquidHCFlow_Mbbld(FlowType flowType, PipelinePressureLocked end)
        {
            double ret = 0;
            if (flowType == FlowType.Oil || flowType == FlowType.TwoPhase || flowType == FlowType.OilAndGas)
            {
                if (end == PipelinePressureLocked.Inlet)
                {
                    ret = _qPropTE["OilProcCapacity"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                }
            }

            return ret;
        }
        /// <summary>
        /// Water injection leaves the platform at the outlet end with the water injection capacity,
        /// and two-phase inflow brings the water rate at the inlet end. Any other combination
        /// returns 0.
        /// </summary>
        public double GetLiquidWaterFlow_Mbbld(FlowType flowType, PipelinePressureLocked end)
        {
            double ret = 0;
            if (flowType == FlowType.WaterInjection)
            {
                if (end == PipelinePressureLocked.Outlet)
                {
                    ret = _qPropTE["WICapacity"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                }
            }
            else
            {
                if (flowType == FlowType.TwoPhase)
                {
                    if (end == PipelinePressureLocked.Inlet)
                    {
                        ret = _qPropTE["WaterRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// TwoPhase and Gas flows at the inlet end both return the gas export/dispose capacity;
        /// GasInjection and GasLift at the outlet end return their own capacities. All other cases,
        /// Oil included, return 0.
        /// </summary>
        public double GetGasFlow_MMscfd(FlowType flowType, PipelinePressureLocked end)
        {
            double ret = 0;
            switch (flowType)
            {
                case FlowType.TwoPhase:
                    if (end == PipelinePressureLocked.Inlet)
                    {
                        ret = _qPropTE["GasExportDisposeCapacity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    }
                    break;
                case FlowType.Gas:
                    if (end == PipelinePressureLocked.Inlet)
                    {
                        ret = _qPropTE["GasExportDisposeCapacity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    }
                    break;
                case FlowType.GasInjection:
                    if (end == PipelinePressureLocked.Outlet)
                    {
                        ret = _qPropTE["GICapacity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    }
                    break;
                case FlowType.GasLift:
                    if (end == PipelinePressureLocked.Outlet)
                    {
                        ret = _qPropTE["GLCapacity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    }
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Returns a pressure in bara for the given flow type and pipeline end, or 0 when no case
        /// matches.
        /// </summary>
        public double GetPressure_bara(FlowType flowType, PipelinePressureLocked end)
        {
            double ret = 0;
            switch (flowType)
            {
                case FlowType.Oil:
                case FlowType.TwoPhase:
                case FlowType.OilAndGas:
                    // Oil-bearing export at the outlet uses a fixed pressure: 35 bara when
                    // MainProduct is true, otherwise 80 bara. The inlet end of these flows returns
                    // 0.
                    if (end == PipelinePressureLocked.Outlet)
                    {
                        // Sales Loop should be less restrictive pressure, for gas export.
                        if (_projectProfile.Properties["MainProduct"].ToBoolean())
	                    {
                            ret = 35;
	                    }
                        else
	                    {
                            ret = 80;
	                    }
                    }
                    break;
                case FlowType.Gas: 
                    // Gas arriving at the inlet uses the first available source in this order:
                    // export compressor discharge pressure, gas processing out-stream pressure,
                    // manifolding production operating pressure, and finally the global oil or gas
                    // riser pressure chosen by MainProduct.
                    if (end == PipelinePressureLocked.Inlet)
                    {
                        GasCompExport gasCompressionExport = null;
                        GasCompression gasCompression =
                        (GasCompression)GetSubComponent(TopsidesSubComponent.GasCompression);
                        if (gasCompression != null)
                        {
                            // ExportGas can yield null even when gas compression exists; in that
                            // case the chain falls through to gas processing.
                            gasCompressionExport = (GasCompExport)gasCompression.ExportGas();
                        }

                        if (gasCompressionExport != null)
                        {
                            ret = gasCompressionExport.Properties["DischargePressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
                        }
                        else
                        {
                            GasProcessing gasProcessing =
                                (GasProcessing)GetSubComponent(TopsidesSubComponent.GasProcessing);
                            if (gasProcessing != null)
                            {
                                ret = gasProcessing.Properties["GasOutStreamPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
                            }
                            else
                            {
                                IManifolding manifolding =
                                    (IManifolding)GetSubComponent(TopsidesSubComponent.Manifolding);
                                if (manifolding != null)
                                {
                                    ret = manifolding.ProductionOperatingPressure_bara;
                                }
                                else
                                {
                                    if (_projectProfile.Properties["MainProduct"].ToBoolean())
                                    {
                                        ret = TechnicalGlobalDatabase.GetItem(DataItem.OilRiser_Pres,
                                                                              QUnitID.Pressure_Bars_absolute);
                                    }
                                    else
                                    {
                                        ret = TechnicalGlobalDatabase.GetItem(DataItem.GasRiser_Pres, QUnitID.Pressure_Bars_absolute);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case FlowType.WaterInjection:
                    // Water injection inlet pressure is the delivery pressure of the water
                    // injection sub-component, or 0 without one.
                    if (end == PipelinePressureLocked.Inlet)
                    {
                        TopsideWaterInjection waterInjection =
                            (TopsideWaterInjection) GetSubComponent(TopsidesSubComponent.WaterInjection);
                        if (waterInjection != null)
                        {
                            ret = waterInjection.Properties["DeliveryPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
                        }
                    }
                    break;
                case FlowType.GasInjection:
                    // Gas injection and gas lift inlet pressures are the discharge pressures of
                    // the matching compression stage; a missing compression sub-component or a
                    // missing stage gives 0.
                    if (end == PipelinePressureLocked.Inlet)
                    {
                        GasCompression gasCompression =
                            (GasCompression)GetSubComponent(TopsidesSubComponent.GasCompression);
                        if (gasCompression != null)
                        {
                            GasCompInjection gasInjection = (GasCompInjection)gasCompression.InjectionGas();
                            if (gasInjection != null)
                            {
                                ret = gasInjection.Properties["DischargePressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
                            }
                        }
                    }
                    break;
                case FlowType.GasLift:
                    if (end == PipelinePressureLocked.Inlet)
                    {
                        GasCompression gasCompression =
                            (GasCompression)GetSubComponent(TopsidesSubComponent.GasCompression);
                        if (gasCompression != null)
                        {
                            GasCompLift gasLift = (GasCompLift) gasCompression.LiftGas();
                            if (gasLift != null)
                            {
                                ret = gasLift.Properties["DischargePressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
                            }
                        }
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Returns 20 °C for every flow type and end; the two-phase branch assigns the same value.
        /// </summary>
        public double GetTemperature_degC(FlowType flowType, PipelinePressureLocked end)
        {
            double ret = 20;
            if (flowType == FlowType.TwoPhase)
            {
                ret = 20;
            }
            return ret;
        }

        /// <summary>
        /// Returns 37 API gravity for every flow type and end.
        /// </summary>
        public double GetLiquidDensity_Api(FlowType flowType, PipelinePressureLocked end)
        {
            double liquidDensity = 37; //API gravity
            if (flowType == FlowType.TwoPhase)
            {
                liquidDensity = 37;
            }
            return liquidDensity;
        }
        #endregion

        #region IPowerCableEndpoint Members

        public string ComponentId => ID;
        public string ComponentAlias => Alias;
        /// <summary>
        /// Total power requirement of the Power sub-component in megawatts; returns 0 when that
        /// sub-component is absent or is not an IQTechnicalEngine.
        /// </summary>
        double IPowerCableEndpoint.PowerDemand_MW
        {
            get
            {
                IQTechnicalEngine powerRequirements = GetSubComponent(TopsidesSubComponent.Power) as IQTechnicalEngine;
                if (powerRequirements != null)
                {
                    return powerRequirements.Properties["RequirementTotalDemand"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                }
                return 0;
            }
        }

        #endregion

        /// <summary>
        /// Creates a new TopsidesMetrics object on each call.
        /// </summary>
        public IComponentMetricsSection GetMetricsSectionProvider()
        {
            return new TopsidesMetrics();
        }

        #region ILease Members

        /// <summary>
        /// The lease option is offered unconditionally, while the leased state and the opex flag
        /// are read from `_qPropTE`.
        /// </summary>
        bool ILease.IsLeaseOptionAvailable => true;
        bool ILease.IsLeased => _qPropTE["LeaseSelected"].ToBoolean();
        bool ILease.LeaseCompanyIncursOpex => _qPropTE["LeaseCompanyIncursOpex"].ToBoolean();

        /// <summary>
        /// When leased, returns the root capex cost floored at zero, so a root of -5 gives 0. When
        /// not leased, returns 0.
        /// </summary>
        double ILease.TotalCapexCost
        {
            get
            {
                if (((ILease)this).IsLeased)
                {
                    var value = Convert.ToDouble(((IQCostEngine)this).RootCostValue.CostValue);
                    return Math.Max(0, value);
                }

                return 0;
            }
        }

        double ILease.TotalDecomCost
        {
            get
            {
                if (((ILease) this).IsLeased)
                {
                    // Uses the detailed or the default decommissioning cost tree according to
                    // UseDetailedDecommissioning, the same choice that ScrapCost makes.
                    QCostValue cost = UseDetailedDecommissioning
                        ? ((IQDecommCostEngine)this).RootCostValue
                        : ((IQDecommDefaultCostEngine)this).RootCostValue;

                    double scrapCost = Convert.ToDouble(cost.ReturnQCostValue("Scrap").CostValue);
                    double decomCost = Convert.ToDouble(cost.CostValue) - scrapCost;
                    // Lease decommissioning cost is the root cost less scrap, floored at zero.
                    // Example: total 100, scrap 20 gives 80.
                    return Math.Max(0, decomCost);
                }

                return 0;
            }
        }

        /// <summary>
        /// Compares the "Scrap" node of the decommissioning cost tree with the scrap entry of the
        /// cost summary and returns the difference negated and floored at zero. Example: scrap node
        /// 20 and summary 50 give refunded -30, so the result is 30; scrap node 50 and summary 20
        /// give 30, negated to -30, so the result is 0. Not leased gives 0.
        /// </summary>
        double ILease.ScrapCost
        {
            get
            {
                if (((ILease) this).IsLeased)
                {
                    QCostValue cost = UseDetailedDecommissioning
                        ? ((IQDecommCostEngine)this).RootCostValue
                        : ((IQDecommDefaultCostEngine)this).RootCostValue;
                    // Both decommissioning engines map DecomCostSummary to the same class member,
                    // so this choice yields the same dictionary either way.
                    var summaryInfos = UseDetailedDecommissioning
                        ? ((IQDecommCostEngine)this).DecomCostSummary
                        : ((IQDecommDefaultCostEngine)this).DecomCostSummary;
                    double scrapCost = (double) cost.ReturnQCostValue("Scrap").CostValue;
                    double revenueCost = summaryInfos[SummaryCostType.Scrap].Cost;

                    double refunded = scrapCost - revenueCost;
                    return Math.Max(0, refunded * (-1.0));
                }

                return 0;
            }
        }
        #endregion

        #region IVersionCompatibilityMissingQValue Members

        /// <summary>
        /// Called with the name of a value the loaded data has but the component lacks. For
        /// ModWtText it registers a migrator aimed at DeckModuleSize and returns the migrator's
        /// OldValue, so the loaded data fills the object that Execute later reads. Any other name
        /// returns null.
        /// </summary>
        QValue IVersionCompatibilityMissingQValue.ProvideMissingQValue(string QValueName)
        {
            if (QValueName == CompatibilityPropertyName.ModWtText)
            {
                var migrator = new DeckModuleSizeMigrator(_qPropTE["DeckModuleSize"]);
                AddMigrator(migrator);
                return migrator.OldValue;
            }

            return null;
        }

        #endregion

        #region IComponentGasLift Members

        /// <summary>
        /// External gas-lift supply is needed only when this topside has no gas-lift compression,
        /// the gas-lift capacity is above zero and a positive pressure is required. Example: no
        /// compression, 10 MMscfd and 150 bara give true; adding compression makes it false.
        /// </summary>
        bool IComponentGasLift.RequiresExternalFlow
        {
            get
            {
                bool hasGasLiftCompression = ((IComponentSuperstructure)this).HasGasLiftCompression();
                double glCapacity = _qPropTE["GLCapacity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                double requiredPressure = ((IComponentGasLift) this).RequiredPressureBara;
                bool requiresExternalFlow = !hasGasLiftCompression && glCapacity > 0 && requiredPressure > 0;

                return requiresExternalFlow;
            }
        }

        /// <summary>
        /// Uses the manifolding gas-lift pressure only when manifolding exists and has gas lift;
        /// otherwise returns 0, which also makes RequiresExternalFlow false.
        /// </summary>
        double IComponentGasLift.RequiredPressureBara
        {
            get
            {
                Manifolding manifolding = (Manifolding)GetSubComponent(TopsidesSubComponent.Manifolding);
                if (manifolding != null && manifolding.HasGasLift)
                {
                    return manifolding.GasLiftPressure.ToDouble(QUnitID.Pressure_Bars_absolute);
                }
                return 0;
            }
        }

        #endregion

        /// <summary>
        /// Looks the line item up by name in the sub-project. A missing "Process utilities" returns
        /// null with an explanatory message; in every other case the message is empty, including
        /// when some other name is not found.
        /// </summary>
        QFieldDevSubComponent ISubComponentCostSheetHost.GetSubComponent(string lineItemName, out string missingMessage)
        {
            QFieldDevSubComponent subComponent = SubProject.FindSubComponentByName(lineItemName);
            if (subComponent == null && lineItemName == "Process utilities")
            {
                missingMessage = "Process utilities are not required on a drilling only platform.";
                return subComponent;
            }

            missingMessage = String.Empty;
            return subComponent;
        }

        /// <summary>
        /// Explicit interface members forward to the class's own summaries; both decommissioning
        /// interfaces return the same DecomCostSummary.
        /// </summary>
        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary => CapexCostSummary;
        IDictionary<SummaryCostType, CostSummaryInfo> IQDecommCostEngine.DecomCostSummary => DecomCostSummary;
        IDictionary<SummaryCostType, CostSummaryInfo> IQDecommDefaultCostEngine.DecomCostSummary => DecomCostSummary;

        /// <summary>
        /// Gas turbine and compressor counts are computed by MachineCounter from the whole topside.
        /// </summary>
        int IGasTurbineCount.GasTurbineCount => MachineCounter.GasTurbineCount(this);
        int ICompressorCount.CompressorCount => MachineCounter.CompressorCount(this);

        /// <summary>
        /// Separator count from oil processing, or 0 when that sub-component is absent.
        /// </summary>
        int IEquipmentCount.OilProcessingSeparators
        {
            get
            {
                int separatorsCount = 0;
                var oilProcessing = (OilProcessing) GetSubComponent(TopsidesSubComponent.OilProcessing);
                if (oilProcessing != null)
                {
                    separatorsCount = oilProcessing.SeparatorsCount;
                }
                return separatorsCount;
            }
        }

        /// <summary>
        /// Gas dehydrator count from gas processing, or 0 when that sub-component is absent.
        /// </summary>
        int IEquipmentCount.GasProcessingGasDehydrators
        {
            get
            {
                int dehydratorsCount = 0;
                var gasProcessing = (GasProcessing) GetSubComponent(TopsidesSubComponent.GasProcessing);
                if (gasProcessing != null)
                {
                    dehydratorsCount = gasProcessing.DehydratorsCount;
                }
                return dehydratorsCount;
            }
        }

        /// <summary>
        /// Oil dehydrator count from oil processing, or 0 when that sub-component is absent.
        /// </summary>
        int IEquipmentCount.OilProcessingOilDehydrators
        {
            get
            {
                int dehydratorsCount = 0;
                var oilProcessing = (OilProcessing) GetSubComponent(TopsidesSubComponent.OilProcessing);
                if (oilProcessing != null)
                {
                    dehydratorsCount = oilProcessing.DehydratorsCount;
                }
                return dehydratorsCount;
            }
        }
    }
}
