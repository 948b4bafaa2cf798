/*
 * Works out the topsides' derived technical values (deck module size and weight, capacities, well
 * counts, wellhead and arrival temperatures), raises warnings about inconsistent settings, answers
 * cost sheet unit rates and scales decommissioning costs for a lease. Almost every method reads
 * and writes the shared property set _qPropTE, so order matters. The module size must be set
 * before the module weight is derived from it, and the dry tree wellhead temperature must be
 * computed before the arrival temperature mixes it in. GetUnitRate routes each cost line name to
 * bulk, compression, installation, database, sub-component, custom equipment or multiphase meter
 * rates, and answers 0 when nothing applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The technical defaults, linked values and checks of the topsides, and the unit rates of its
    /// cost sheet.
    /// </summary>
    public partial class Topside
    {
        /// <summary>
        /// Upper limits of the deck module size bands (ModuleWeight), in tonnes.
        /// </summary>
        private static readonly double[] ModuleWeightLimits_te = { 2500, 6000, 10000 };

        #region Defaults and checks

        /// <summary>
        /// Values taken from the field and the links before the linked values are read.
        /// </summary>
        private void GetDefaultValues()
        {
            // Both defaults run in this fixed order before any linked value is read.
            CalculateMaxAirTemperature();
            CalculateElectricPoweredSelection();
        }

        /// <summary>
        /// Drilling facilities need platform wells, and platform wells need the wellhead function.
        /// </summary>
        private void CheckWellNumbers()
        {
            // All four platform well kinds count, gas lift included, so a topsides with only gas
            // lift wells still counts as having platform wells.
            int platformWells = _qPropTE["WellsPlatProd"].ToInt() + _qPropTE["WellsPlatWinj"].ToInt()
                + _qPropTE["WellsPlatGinj"].ToInt() + _qPropTE["WellsPlatGL"].ToInt();

            // Example: drilling selected with 0 producers, 0 injectors and 0 gas lift wells gives
            // a sum of 0 and raises the warning.
            if (FunctionDrilling && platformWells == 0)
            {
                RaiseMessage(new QMessageEventArgs(QMessageType.Warning,
                    "Drilling is selected but the topsides has no platform wells, so no wells are drilled from it."));
            }

            // This check is independent of the drilling one, so both warnings can be raised in the
            // same call.
            if (platformWells > 0 && !FunctionWellhead)
            {
                RaiseMessage(new QMessageEventArgs(QMessageType.Warning,
                    "The topsides has platform wells but the wellhead function is not selected."));
            }
        }

        /// <summary>
        /// Every incoming flowline needs a riser; more flowlines than risers means the topology
        /// cannot be mapped one to one.
        /// </summary>
        private void CheckExportPipelines()
        {
            // Only inbound links of type PIPELINE count as flowlines; other kinds of inbound
            // component are ignored.
            int flowlines = InboundLinks.Count(c => c.ComponentType == ComponentType.PIPELINE);
            int risers = NumberOfRisers();
            // With no risers the check is skipped altogether. Example: 3 flowlines and 2 risers
            // raise the error, 2 flowlines and 3 risers pass, and 3 flowlines with 0 risers raise
            // nothing.
            if (risers > 0 && flowlines > risers)
            {
                RaiseMessage(new QMessageEventArgs(QMessageType.Error,
                    string.Format("{0} flowlines arrive at {1} risers: the project needs an n-to-m mapping for the risers of this topsides.", flowlines, risers)));
            }
        }

        /// <summary>
        /// A manned topsides without quarters has to house its crew elsewhere.
        /// </summary>
        private void CheckQuartersRequired(bool functionQuarters, bool functionCompression, bool functionProduction,
            bool functionDrilling, bool isDrillingCrewRequired)
        {
            // With quarters selected no message is raised, whatever the other functions are.
            if (functionQuarters)
                return;

            // The drilling crew case is tested first, and the else-if means at most one message is
            // raised per call. Drilling with a crew wins over production or compression.
            if (functionDrilling && isDrillingCrewRequired)
            {
                RaiseMessage(new QMessageEventArgs(QMessageType.Warning,
                    "The drilling crew needs quarters, but quarters are not selected on this topsides."));
            }
            else if (functionProduction || functionCompression)
            {
                // This is only informational: production or compression without quarters is
                // allowed. A topsides with none of these functions gets no message.
                RaiseMessage(new QMessageEventArgs(QMessageType.Information,
                    "Quarters are not selected: the operating crew is accommodated elsewhere."));
            }
        }

        /// <summary>
        /// Drilling facilities are not allowed on a barge, cylindrical hull, semi-sub, tanker or
        /// lightweight jacket.
        /// </summary>
        public bool AreDrillingFacilitiesAllowed
        {
            get
            {
                // The stored integer is cast straight to the enum, so any value not named below
                // falls to the default branch and allows drilling.
                var substructureType = (TopsideSubstructureType)_qPropTE["SubstructureType1"].ToInt();
                switch (substructureType)
                {
                    case TopsideSubstructureType.Barge:
                    case TopsideSubstructureType.CylindricalHull:
                    case TopsideSubstructureType.SemiSub:
                    case TopsideSubstructureType.Tanker:
                        return false;
                    case TopsideSubstructureType.Jacket:
                        // A jacket allows drilling unless its sub-type is the lightweight jacket.
                        // The sub-type is read only for jackets.
                        return (TopsideSubstructureSubType)_qPropTE["SubstructureSubType"].ToInt() != TopsideSubstructureSubType.JacketLightweight;
                    default:
                        // Any other substructure, including unlisted enum values, allows drilling
                        // facilities.
                        return true;
                }
            }
        }

        /// <summary>
        /// The drilling units linked into the topsides read its drilling function, so they are
        /// recalculated when the function changes.
        /// </summary>
        public void CalculateInboundDrillingComponents()
        {
            // Only inbound neighbours implementing IComponentOffshoreDrilling are recalculated.
            // ToList takes a snapshot first, so the loop walks a fixed list even if the neighbour
            // collection changes while CalculateMeOnly runs.
            foreach (QFieldDevComponent drilling in _inNeighbourComponents.Where(c => c is IComponentOffshoreDrilling).ToList())
            {
                drilling.CalculateMeOnly();
            }
        }

        /// <summary>
        /// The test goes by the component's SpecificType, not by the SubstructureSubType property
        /// that AreDrillingFacilitiesAllowed reads.
        /// </summary>
        private static bool IsJacketLightWeight(QFieldDevComponent substructure)
        {
            return substructure.SpecificType == SpecificType.LightWeightJacket;
        }

        #endregion

        #region Deck modules

        /// <summary>
        /// The module size band applies to modular decks only; other configurations clear it.
        /// </summary>
        private QValueList CalculateDeckModuleSize()
        {
            QValue moduleSize = _qPropTE["DeckModuleSize"];
            // A modular deck keeps any band already chosen and gets the Small band only when none
            // is set.
            if ((DeckConfiguration)_qPropTE["Configuration"].ToInt() == DeckConfiguration.Modular)
            {
                if (moduleSize.IsNull)
                {
                    moduleSize.Parse((int)ModuleWeight.Small);
                }
            }
            else
            {
                // Non-modular decks clear the band, which in turn makes CalculateModularWeight
                // clear the weight.
                moduleSize.ResetToNull();
            }

            // The band is written before CalculateModularWeight runs because that method reads
            // DeckModuleSize back from _qPropTE. Both values are returned together.
            QValueList q = new QValueList(moduleSize);
            q.Append(CalculateModularWeight());
            return q;
        }

        /// <summary>
        /// The maximum module weight is the upper limit of the module size band.
        /// </summary>
        private QValueList CalculateModularWeight()
        {
            QValue moduleWeight = _qPropTE["ModWtDouble"];
            QValue moduleSize = _qPropTE["DeckModuleSize"];
            // A null band means no module weight, so the weight is cleared rather than left stale.
            if (moduleSize.IsNull)
            {
                moduleWeight.ResetToNull();
            }
            else
            {
                // The band's integer value indexes ModuleWeightLimits_te, so band values must stay
                // within 0 to 2. For example, a stored band of 1 gives 6000 tonnes, and a value
                // outside that range throws IndexOutOfRangeException.
                moduleWeight.Parse(ModuleWeightLimits_te[moduleSize.ToInt()], QUnitID.Mass_Tonnes);
            }

            return new QValueList(moduleWeight);
        }

        #endregion

        #region Wells, flowrates and temperatures

        /// <summary>
        /// Capacities follow the design rates of the profile; remote wells and risers are those of
        /// the subsea developments tied back to the topsides, and the platform wells make up the
        /// rest of the field's wells.
        /// </summary>
        private QValueList CalculateWellsAndFlowrates()
        {
            QProperties profile = _projectProfile.Properties;
            // Only attached components that implement IComponentSubsea take part; other attached
            // components are dropped by OfType.
            var subsea = GetAttachedSubsea().OfType<IComponentSubsea>().ToList();

            // Oil projects size the processing and gas capacities from oil and associated gas
            // design rates. Gas projects swap roles, taking liquids from the associated liquid
            // rate and gas from the gas production rate.
            if (IsOilProject)
            {
                _qPropTE["OilProcCapacity"].Assign(profile["OilProductionDesignRate"]);
                _qPropTE["GasExportDisposeCapacity"].Assign(profile["AssociatedGasDesignRate"]);
            }
            else
            {
                _qPropTE["OilProcCapacity"].Assign(profile["AssociatedLiquidDesignRate"]);
                _qPropTE["GasExportDisposeCapacity"].Assign(profile["GasProductionDesignRate"]);
            }

            // Injection capacities come straight from the profile in both project types.
            _qPropTE["WICapacity"].Assign(profile["WaterInjectionRate"]);
            _qPropTE["GICapacity"].Assign(profile["GasInjectionRate"]);

            // Only subsea wells that terminate at a riser count as remote wells of this topsides.
            int remoteProduction = subsea.Sum(s => s.WellsProduction(SubseaTerminationType.Riser));
            int remoteWaterInjection = subsea.Sum(s => s.WellsWaterInjection(SubseaTerminationType.Riser));
            int remoteGasInjection = subsea.Sum(s => s.WellsGasInjection(SubseaTerminationType.Riser));
            _qPropTE["WellsRemProd"].Parse(remoteProduction);
            _qPropTE["WellsRemWinj"].Parse(remoteWaterInjection);
            _qPropTE["WellsRemGinj"].Parse(remoteGasInjection);
            _qPropTE["WellsRemGL"].Parse(subsea.Sum(s => s.WellsGasLift(SubseaTerminationType.Riser)));

            // Riser counts are the sums of each subsea development's own remote riser counts.
            _qPropTE["WellsRiserProd"].Parse(subsea.Sum(s => s.RemoteProdRisers()));
            _qPropTE["WellsRiserWinj"].Parse(subsea.Sum(s => s.RemoteWaterInjRisers()));
            _qPropTE["WellsRiserGinj"].Parse(subsea.Sum(s => s.RemoteGasInjRisers()));
            _qPropTE["WellsRiserGL"].Parse(subsea.Sum(s => s.RemoteGasLiftRisers()));

            // Platform wells are the profile's total less the remote ones, floored at 0. Example:
            // 10 producers with 4 remote gives 6 platform wells, and 3 producers with 5 remote
            // gives 0 instead of -2.
            _qPropTE["WellsPlatProd"].Parse(Math.Max(0, profile["NumberProducingWells"].ToInt() - remoteProduction));
            _qPropTE["WellsPlatWinj"].Parse(Math.Max(0, profile["NumberWaterInjectors"].ToInt() - remoteWaterInjection));
            _qPropTE["WellsPlatGinj"].Parse(Math.Max(0, profile["NumberGasInjectors"].ToInt() - remoteGasInjection));

            // The remote well and riser counts are written to _qPropTE but are not in the returned
            // list; only capacities and platform well counts are.
            return new QValueList(_qPropTE["OilProcCapacity"], _qPropTE["GasExportDisposeCapacity"], _qPropTE["WICapacity"],
                _qPropTE["GICapacity"], _qPropTE["WellsPlatProd"], _qPropTE["WellsPlatWinj"], _qPropTE["WellsPlatGinj"]);
        }

        /// <summary>
        /// Flowing temperature at the dry tree wellheads: the well stream cools up the well and
        /// across the choke.
        /// </summary>
        private QValueList CalculatePlatformWellheadTemperature()
        {
            QValue wellheadTemperature = _qPropTE["DryTreeWellheadTemperature"];
            // A missing Adapter is treated the same as missing fluid data, so the temperature is
            // cleared rather than throwing.
            IFluidTemperatureAdapter fluid = Adapter == null ? null : Adapter.FluidTemperatureInfo;
            if (fluid != null && NumberOfPlatformWells() > 0)
            {
                // The temperature is derived in two steps: the flowing mudline temperature from
                // the fluid data, then the choke heat loss applied to it, giving the wellhead
                // value in °C.
                double flowingTemperature_degC = FlowingMudlineTemperature.Calculate(fluid);
                wellheadTemperature.Parse(ChokeHeatLoss.Calculate(fluid, flowingTemperature_degC), QUnitID.Temperature_Degrees_Centigrade);
            }
            else
            {
                // Without fluid data or platform wells the wellhead temperature is cleared.
                // CalculateArrivalFluidTemperature then leaves the platform wells out of its mix.
                wellheadTemperature.ResetToNull();
            }

            return new QValueList(wellheadTemperature);
        }

        /// <summary>
        /// The arrival temperature mixes the platform well streams and the subsea tie-backs,
        /// weighted by their production wells.
        /// </summary>
        private QValueList CalculateArrivalFluidTemperature()
        {
            QValue arrivalTemperature = _qPropTE["ArrivalTemperature"];
            double weightedSum = 0;
            double wells = 0;

            // The platform wells join the mix only if the wellhead temperature has already been
            // computed. This method therefore relies on CalculatePlatformWellheadTemperature
            // running first.
            int platformWells = ReturnWellNumber(TopsideWellTypes.PlatformProduction);
            if (platformWells > 0 && !_qPropTE["DryTreeWellheadTemperature"].IsNull)
            {
                weightedSum += platformWells * PlatformWellheadTemperatureDegC;
                wells += platformWells;
            }

            foreach (IComponentSubsea subsea in GetAttachedSubsea().OfType<IComponentSubsea>())
            {
                // Each subsea development is weighted by its riser-terminated production wells,
                // the same count used for WellsRemProd.
                int subseaWells = subsea.WellsProduction(SubseaTerminationType.Riser);
                if (subseaWells > 0)
                {
                    // Example: 4 platform wells at 60 °C and one tie-back of 2 wells at 30 °C give
                    // (240 + 60) / 6 = 50 °C.
                    weightedSum += subseaWells * subsea.ProductionFluidTieInPointTemperatureDegC();
                    wells += subseaWells;
                }
            }

            if (wells > 0)
            {
                arrivalTemperature.Parse(weightedSum / wells, QUnitID.Temperature_Degrees_Centigrade);
            }
            else
            {
                // With no contributing wells the arrival temperature falls back to the maximum air
                // temperature, copied with its own unit.
                arrivalTemperature.Assign(_qPropTE["MaxAirTemp"]);
            }

            return new QValueList(arrivalTemperature);
        }

        /// <summary>
        /// The dry tree wellhead temperature read back in °C, whatever unit it is stored in.
        /// </summary>
        public double PlatformWellheadTemperatureDegC
        {
            get { return _qPropTE["DryTreeWellheadTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade); }
        }

        #endregion

        #region Cost sheet unit rates

        /// <summary>
        /// Unit rate (or percentage) of a cost sheet line. Bulk materials and fabrication take the
        /// bulk rates, vessels and hook-up the rates worked out with the installation, custom
        /// equipment and multiphase meters their own rates.
        /// </summary>
        private double GetUnitRate(string name)
        {
            // Each case returns at once. Names matched here never reach the custom equipment,
            // multiphase meter or fallback checks below.
            switch (name)
            {
                // Material and fabrication lines differ only in the bulk section passed. Equipment
                // appears only as a fabrication line.
                case CostValue.PrimarySteelMat: return GetBulkUnitRate(TopsideBulkType.PrimarySteel, BulkSection.Materials);
                case CostValue.SecondarySteelMat: return GetBulkUnitRate(TopsideBulkType.SecondarySteel, BulkSection.Materials);
                case CostValue.PipingMat: return GetBulkUnitRate(TopsideBulkType.Piping, BulkSection.Materials);
                case CostValue.ElectricalMat: return GetBulkUnitRate(TopsideBulkType.Electrical, BulkSection.Materials);
                case CostValue.InstrumentsMat: return GetBulkUnitRate(TopsideBulkType.Instruments, BulkSection.Materials);
                case CostValue.OthersMat: return GetBulkUnitRate(TopsideBulkType.Others, BulkSection.Materials);

                case CostValue.PrimarySteelFab: return GetBulkUnitRate(TopsideBulkType.PrimarySteel, BulkSection.Fabrication);
                case CostValue.SecondarySteelFab: return GetBulkUnitRate(TopsideBulkType.SecondarySteel, BulkSection.Fabrication);
                case CostValue.EquipmentFab: return GetBulkUnitRate(TopsideBulkType.Equipment, BulkSection.Fabrication);
                case CostValue.PipingFab: return GetBulkUnitRate(TopsideBulkType.Piping, BulkSection.Fabrication);
                case CostValue.ElectricalFab: return GetBulkUnitRate(TopsideBulkType.Electrical, BulkSection.Fabrication);
                case CostValue.InstrumentsFab: return GetBulkUnitRate(TopsideBulkType.Instruments, BulkSection.Fabrication);
                case CostValue.OthersFab: return GetBulkUnitRate(TopsideBulkType.Others, BulkSection.Fabrication);

                // Compressors and drivers are priced per compression subtype, in the unit of the
                // line's quantity.
                case CostValue.GasCompressionFlashCompressorsAndDrivers:
                    return GetGasCompressionCompressorsAndDriversUnitRate(GasCompression.GasCompressionSubType.FlashGasCompressor, CostLineUnit(name));
                case CostValue.GasCompressionExportCompressorsAndDrivers:
                    return GetGasCompressionCompressorsAndDriversUnitRate(GasCompression.GasCompressionSubType.ExportGasCompressor, CostLineUnit(name));
                case CostValue.GasCompressionLiftCompressorsAndDrivers:
                    return GetGasCompressionCompressorsAndDriversUnitRate(GasCompression.GasCompressionSubType.LiftGasCompressor, CostLineUnit(name));
                case CostValue.GasCompressionInjectionCompressorsAndDrivers:
                    return GetGasCompressionCompressorsAndDriversUnitRate(GasCompression.GasCompressionSubType.InjectionGasCompressor, CostLineUnit(name));
                // All scrubber lines, including the acid gas membrane scrubbers, share one rate
                // that does not depend on the compression subtype.
                case CostValue.GasCompressionFlashScrubbers:
                case CostValue.GasCompressionExportScrubbers:
                case CostValue.GasCompressionLiftScrubbers:
                case CostValue.GasCompressionInjectionScrubbers:
                case CostValue.AcidGasRemovalMemScrubbers:
                    return GetGasCompressionScrubbersUnitRate(CostLineUnit(name));
                case CostValue.GasCompressionFlashCoolers:
                    return GetGasCompressionCoolersUnitRate(GasCompression.GasCompressionSubType.FlashGasCompressor, CostLineUnit(name));
                case CostValue.GasCompressionExportCoolers:
                    return GetGasCompressionCoolersUnitRate(GasCompression.GasCompressionSubType.ExportGasCompressor, CostLineUnit(name));
                case CostValue.GasCompressionLiftCoolers:
                    return GetGasCompressionCoolersUnitRate(GasCompression.GasCompressionSubType.LiftGasCompressor, CostLineUnit(name));
                case CostValue.GasCompressionInjectionCoolers:
                    return GetGasCompressionCoolersUnitRate(GasCompression.GasCompressionSubType.InjectionGasCompressor, CostLineUnit(name));
                case CostValue.AcidGasRemovalMemCompressorsAndDrivers:
                {
                    // The membrane lines are priced from the CO2 membrane interstage compression.
                    // Without it the line is priced at 0.
                    var interstage = GetCO2MembraneInterstageCompression();
                    return interstage == null ? 0 : GetGasCompressionCompressorsAndDriversUnitRate(interstage, 1.0, CostLineUnit(name));
                }
                case CostValue.AcidGasRemovalMemCoolers:
                {
                    var interstage = GetCO2MembraneInterstageCompression();
                    return interstage == null ? 0 : GetGasCompressionCoolersUnitRate(interstage, CostLineUnit(name));
                }

                // Both transport lines, with and without mobilisation, use the same transport day
                // rate.
                case CostValue.InstallTransportFromFabWithoutMobDemob:
                case CostValue.InstallTransportFromFabMobDemob:
                    return CostDatabase.GetItem(TopsideCostSettings.CostTransportDayRate, CostLineUnit(name));
                // Activity days and mob/demob days of a vessel share one day rate, read from the
                // property set.
                case CostValue.InstallBargeActivityDays:
                case CostValue.InstallBargeMobDemobDays:
                    return UnitRateFromProperty("InstallBargeUnitRate");
                case CostValue.InstallLargeAhtsActivityDays:
                case CostValue.InstallLargeAhtsMobDemobDays:
                    return UnitRateFromProperty("InstallLargeAhtsUnitRate");
                case CostValue.InstallMediumAhtsActivityDays:
                case CostValue.InstallMediumAhtsMobDemobDays:
                    return UnitRateFromProperty("InstallMediumAhtsUnitRate");
                case CostValue.InstallHeavyLiftVesselActivityDays:
                case CostValue.InstallHeavyLiftVesselMobDemobDays:
                    return UnitRateFromProperty("InstallHeavyLiftVesselUnitRate");

                // Hook-up rates are likewise read from properties, one per hook-up location and
                // one for the flotel.
                case CostValue.AtShoreHUC: return UnitRateFromProperty("HUCAtshoreUnitRate");
                case CostValue.InShoreHUC: return UnitRateFromProperty("HUCInshoreUnitRate");
                case CostValue.OffshoreHUC: return UnitRateFromProperty("HUCOffshoreUnitRate");
                case CostValue.HUCFlotel: return UnitRateFromProperty("HUCFlotelUnitRate");

                // Man-hour rates are converted into the unit of the line's quantity.
                case CostValue.Design: return CostDatabase.GetItem(DataItem.ManHrRateDesign, CostLineUnit(name));
                case CostValue.ProjMan: return CostDatabase.GetItem(DataItem.ManHrRateProjMgmt, CostLineUnit(name));

                // These lines are read from the cost database without a unit argument.
                case CostValue.FreightEquip: return CostDatabase.GetItem(DataItem.EquipFreight);
                case CostValue.FreightMat: return CostDatabase.GetItem(DataItem.MaterialFreight);
                case CostValue.LoadoutAndSeafasten: return CostDatabase.GetItem(DataItem.PrefabricationLoadOut);
                case CostValue.Certification: return CostDatabase.GetItem(DataItem.EquipCertification);
                case CostValue.Insurance: return CostDatabase.GetItem(DataItem.InsuranceAndBond);
                // Contingency is worked out by the project contingency object from the database
                // item, not read directly.
                case CostValue.Contingency: return ProjectContingency().Calculate(CostDatabase, DataItem.ProjectContingency);

                // Quarters and drilling facilities take the unit rate their sub-component worked
                // out.
                case CostValue.Quarters: return SubComponentUnitRate(TopsidesSubComponent.Quarters, name);
                case CostValue.DrillingFacilities: return SubComponentUnitRate(TopsidesSubComponent.DrillingFacilities, name);
            }

            // A custom equipment line is priced by the item with the same id in the custom
            // equipment sub-project. It is 0 if the container or the item is missing.
            if (IsCostItemCustomEquipment(name))
            {
                var container = GetSubComponent(TopsidesSubComponent.CustomEquipmentContainer) as CustomEquipmentContainer;
                if (container != null && container.SubProject.Exists(name))
                {
                    // The item is cast through object to CustomEquipmentItem. A differently typed
                    // item under this id would throw InvalidCastException.
                    return ((CustomEquipmentItem)(object)container.SubProject.GetById(name)).GetUnitRate(CostLineUnit(name));
                }

                return 0;
            }

            // Multiphase meter lines need the manifolding sub-component, whose meters and
            // production operating pressure set the rate. Without manifolding the rate is 0.
            if (_MultiPhaseMeterHelper.IsCostItemMultiPhaseMeter(name))
            {
                var manifolding = GetSubComponent(TopsidesSubComponent.Manifolding) as Manifolding;
                return manifolding == null
                    ? 0
                    : _MultiPhaseMeterHelper.GetMultiPhaseMeterUnitRate(manifolding.GetMultiPhaseMeters(), name, ((IManifolding)manifolding).ProductionOperatingPressure_bara);
            }

            // The other equipment lines have no rate worked out here: they are priced by rates entered (locked) on the sheet.
            return 0;
        }

        /// <summary>
        /// The rate a sub-component works out for its weight (its UnitRate: the quarters' helideck steel, the drilling
        /// facilities' rig), in the unit of the cost line's quantity; 0 without the sub-component.
        /// </summary>
        private double SubComponentUnitRate(TopsidesSubComponent subComponent, string name)
        {
            // The sub-component is cast with as, so an absent one or one that is not an
            // IQTechnicalEngine gives 0 rather than an exception.
            var engine = GetSubComponent(subComponent) as IQTechnicalEngine;
            return engine == null ? 0 : new QValueUnitRate(engine.Properties, "UnitRate").ToDouble(CostLineUnit(name));
        }

        /// <summary>
        /// The unit of a cost line's quantity, in which its unit rate is asked for.
        /// </summary>
        private QUnitID CostLineUnit(string name)
        {
            // The line is looked up under the cost sheet root by name. Its quantity unit decides
            // the unit every converted rate above is returned in.
            QCostValue line = ReturnQCostValue(_qcvalRoot, name);
            return line.QuantityUnit.ID;
        }

        /// <summary>
        /// A rate held in a property (vessel and hook-up rates, worked out by InstallationHUC), in
        /// the unit it was given (per day).
        /// </summary>
        private double UnitRateFromProperty(string propertyName)
        {
            QValue rate = _qPropTE[propertyName];
            // A null rate gives 0. Converting into the value's own unit returns the stored number
            // unchanged.
            return rate.IsNull ? 0 : rate.ToDouble(rate.QUnit.ID);
        }

        #endregion

        #region Leasing

        /// <summary>
        /// A leased topsides carries only its share of the removal costs (none when the lessor is
        /// responsible, the operator share when shared) and the scrap only when it disposes.
        /// </summary>
        private IDictionary<SummaryCostType, CostSummaryInfo> LeaseAdjustedDecomSummary(
            IDictionary<SummaryCostType, CostSummaryInfo> costSummary)
        {
            double removalShare;
            // Removal share by responsibility: the operator carries all of it, shared carries the
            // entered percentage, and any other value carries none. Example: a shared
            // responsibility with 40 gives 0.4.
            switch ((LeaseRemovalResponsibility)_qPropTE["LeaseRemovalResponsibility"].ToInt())
            {
                case LeaseRemovalResponsibility.Operator:
                    removalShare = 1.0;
                    break;
                case LeaseRemovalResponsibility.Shared:
                    removalShare = _qPropTE["LeaseRemovalOperatorShare"].ToDouble() / 100.0;
                    break;
                default:
                    removalShare = 0.0;
                    break;
            }

            // Scrap is carried in full only when the operator disposes, otherwise not at all.
            // There is no partial share for scrap.
            double scrapShare = (LeaseDisposalResponsibility)_qPropTE["LeaseDisposalResponsibility"].ToInt() == LeaseDisposalResponsibility.Operator ? 1.0 : 0.0;

            // A new dictionary is built, so the caller's summary is left unscaled and keeps its
            // names.
            var dict = new Dictionary<SummaryCostType, CostSummaryInfo>();
            foreach (var kvp in costSummary)
            {
                // Every entry except Scrap is scaled by the removal share. Example: a removal cost
                // of 100 with a 0.4 share becomes 40, and scrap becomes 0 unless the operator
                // disposes.
                double share = kvp.Key == SummaryCostType.Scrap ? scrapShare : removalShare;
                dict.Add(kvp.Key, new CostSummaryInfo(kvp.Value.Name, kvp.Value.Cost * share));
            }

            return dict;
        }

        #endregion
    }
}
