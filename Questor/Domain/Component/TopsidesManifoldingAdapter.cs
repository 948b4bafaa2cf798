/*
 * Translates a topside's property set, its project production profile and its inbound links into
 * the inputs the manifolding model reads through IManifoldingAdapter. Most members read one named
 * topside property and convert it to the unit in the member's name. The rest derive values. The
 * slot count follows the rig types of linked drilling components. Operating pressures combine
 * subsea riser pressures with defaults from the technical database or from reservoir pressure. Gas
 * and water flows depend on the profile's GOR, LGR and gross-liquids conversion. Every getter
 * reads these values afresh, so results follow later changes to the topside or profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Maps topside properties and inbound links to the inputs of the manifolding model.
    /// </summary>
    internal class TopsidesManifoldingAdapter : SubComponentDataAdapter, IManifoldingAdapter
    {
        /// <summary>
        /// The topside supplies links, subcomponents and calculated pressures. The profile supplies
        /// GOR, LGR and the gross-liquids conversion.
        /// </summary>
        private Topside _topsides;
        private QProperties _topsidesProperties;
        private ProductionProfile _projectProfile;

        public TopsidesManifoldingAdapter(Topside topsides, ProductionProfile profile) : base(topsides)
        {
            _topsides = topsides;
            // The cast reaches the Properties of the technical engine interface. The collection is
            // looked up once here and indexed by name in every getter below.
            _topsidesProperties = ((IQTechnicalEngine)topsides).Properties;
            _projectProfile = profile;
        }

        /// <summary>
        /// Selects between the oil and gas formulas in the gas flow and in the default production
        /// pressure.
        /// </summary>
        public bool OilCase
        {
            get { return _topsidesProperties["OilCase"].ToBoolean(); }
        }

        public bool Offshore
        {
            // Topsides are always reported as offshore to the manifolding model.
            get { return true; }
        }

        public bool AcidGas
        {
            get { return _topsidesProperties["ExtremeConditions"].ToBoolean(); }
        }

        /// <summary>
        /// Starts at 24 slots. When drilling facilities exist, the count is raised to fit the rig
        /// type of the linked exploration units.
        /// </summary>
        public int MaxSlotsPerWellBayCount
        {
            get
            {
                // Without the Drilling flag, or without a drilling facilities subcomponent, the
                // count stays at 24 whatever links exist.
                int numberOfSlots = 24;

                // Set according to the regarding exploration unit's rig specifications
                if (_topsidesProperties["Drilling"].ToBoolean() && _topsides.GetSubComponent(Topside.TopsidesSubComponent.DrillingFacilities) != null)
                {
                    bool rigSpecificTypeFound = false;
                    numberOfSlots = 24;
                    // Example: a jack-up link then a semisub link gives 28 and then 32. A jack-up
                    // then a mono-cono link stays at 28, because each case can only raise the
                    // count through Math.Max.
                    foreach (QFieldDevComponent inboundLink in _topsides.InboundLinks)
                    {
                        if (inboundLink.ComponentType == ComponentType.DRILLING)
                        {
                            // Assumes every exploration link implements
                            // IComponentOffshoreDrilling; a link that does not would throw a
                            // NullReferenceException here.
                            switch ((DrillingRigSpecificType)(inboundLink as IComponentOffshoreDrilling).RigSpecific())
                            {
                                // Deepwater ends the search at once. The other rig types only
                                // raise the count and let later links raise it further.
                                case DrillingRigSpecificType.Deepwater:
                                    numberOfSlots = Math.Max(32, numberOfSlots);
                                    rigSpecificTypeFound = true;
                                    // This break leaves only the switch. The loop is left by the
                                    // check after it.
                                    break;
                                case DrillingRigSpecificType.Semisub:
                                    numberOfSlots = Math.Max(32, numberOfSlots);
                                    break;
                                case DrillingRigSpecificType.Jackup:
                                    numberOfSlots = Math.Max(28, numberOfSlots);
                                    break;
                                case DrillingRigSpecificType.MonoCono:
                                    numberOfSlots = Math.Max(24, numberOfSlots);
                                    break;
                                case DrillingRigSpecificType.FixedPlatform:
                                default:
                                    break;
                            }
                        }

                        // Stopping early loses nothing, since 32 is the largest count any rig type
                        // gives.
                        if (rigSpecificTypeFound)
                        {
                            break;
                        }
                    }
                }

                return numberOfSlots;
            }
        }

        public string PlatformCountDisplayName
        {
            get { return "Platform well count"; }
        }

        /// <summary>
        /// Well counts come from properties named by service (Prod, Winj, Ginj, GL) and location
        /// (Plat, Rem, Riser).
        /// </summary>
        public int ProductionPlatformWellCount
        {
            get { return _topsidesProperties["WellsPlatProd"].ToInt(); }
        }

        public int ProductionRemoteWellCount
        {
            get { return _topsidesProperties["WellsRemProd"].ToInt(); }
        }

        public int ProductionRemoteRiserCount
        {
            get { return _topsidesProperties["WellsRiserProd"].ToInt(); }
        }

        public double ProductionOilFlow_mbpd
        {
            get { return _topsidesProperties["OilProcCapacity"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); }
        }

        public double ProductionGasFlow_mmscfd
        {
            get
            {
                // The oil processing capacity is the base rate in both cases. In the gas case it
                // is divided by LGR as the liquid rate.
                double OilFlow = _topsidesProperties["OilProcCapacity"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                double FlowRate = 0.0;
                if (OilCase)
                {
                    double GOR = _projectProfile.Properties["GorCalculated"].ToDouble(QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel);
                    // For oil the gas rate is oil rate times GOR divided by 1000, e.g. 100 mbpd ×
                    // 150 scf/bbl / 1000 = 15.
                    FlowRate = OilFlow * GOR / 1000.0;
                }
                else
                {
                    double LGR = _projectProfile.Properties["LgrCalculated"].ToDouble(QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet);
                    // For gas the rate comes from dividing by LGR; with an LGR of zero (dry gas)
                    // it is the topsides' gas capacity.
                    if (LGR > 0.0)
                    {
                        // Example: 10 mbpd with an LGR of 50 bbl/MMscf gives 10 / 50 × 1000 = 200
                        // MMscfd.
                        FlowRate = OilFlow / LGR * 1000.0;
                    }
                    else
                    {
                        FlowRate = _topsidesProperties["GasExportDisposeCapacity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    }
                }
                // The same GLCapacity value is also reported on its own by GasLiftFlow_mmscfd.
                QValue GLCapacity = _topsidesProperties["GLCapacity"];
                // Gas lift capacity is added on top of the produced gas.
                FlowRate += GLCapacity.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                return FlowRate;
            }
        }

        public double ProductionWaterFlow_mbpd
        {
            get
            {
                // The factor is fetched from the profile on every call, so water flow follows
                // profile changes.
                var gasLiqFlow = GrossLiquidsFlowFactor;
                var oilFlow = ProductionOilFlow_mbpd;
                // Water is gross liquids minus oil, e.g. factor 1.4 at 100 mbpd gives 40 mbpd.
                return oilFlow * gasLiqFlow - oilFlow; 
            }
        }

        /// <summary>
        /// Takes the lowest positive top-of-riser pressure among subsea links, capped at the
        /// database default for oil or gas.
        /// </summary>
        public double ProductionOpPressure_bara
        {
            get
            {
                // double.MaxValue is a start value that any real pressure replaces. The flag keeps
                // it from ever being returned when no positive pressure is found.
                double RemoteTopRiserPressure = double.MaxValue;
                bool FoundTopRiserPressure = false;
                foreach (QFieldDevComponent inboundLink in _topsides.InboundLinks)
                {
                    if (inboundLink.ComponentType == ComponentType.SUBSEA)
                    {
                        double TopRiserPressure = (inboundLink as IComponentSubsea).TopOfRiserProductionPressureBara();

                        // A pressure that is zero or negative means it is not set and is ignored.
                        if (TopRiserPressure > 0)
                        {
                            FoundTopRiserPressure = true;
                            RemoteTopRiserPressure = Math.Min(TopRiserPressure, RemoteTopRiserPressure);
                        }
                    }
                }
                // Example: riser pressures of 40 and 25 bara with a default of 30 give 25. A
                // single riser at 40 gives 30.
                var defaultPressure = CalculateDefaultProductionPressureBara();
                if (FoundTopRiserPressure)
                {
                    return Math.Min(defaultPressure, RemoteTopRiserPressure);
                }
                else
                {
                    return defaultPressure;
                }

            }
        }

        public double DesignWellheadPressure_bara
        {
            get { return _topsidesProperties["DesignWHP"].ToDouble(QUnitID.Pressure_Bars_absolute); }
        }

        public int TestPlatformWellCount
        {
            // No test wells are placed on the platform through this adapter.
            get { return 0; }
        }

        /// <summary>
        /// Reads the high-pressure item for oil or gas, chosen by OilCase, from the topside's
        /// technical global database, converted to bara.
        /// </summary>
        private double CalculateDefaultProductionPressureBara()
        {
            DataItem pressureKey;
            if (OilCase)
            {
                pressureKey = TechDb.hp_oil; 
            }
            else
            {
                pressureKey = TechDb.hp_gas;
            }

            return _topsides.TechnicalGlobalDatabase.GetItem(pressureKey, QUnitID.Pressure_Bars_absolute);
        }

        public int WaterInjPlatformWellCount
        {
            get { return _topsidesProperties["WellsPlatWinj"].ToInt(); }
        }

        public int WaterInjRemoteWellCount
        {
            get { return _topsidesProperties["WellsRemWinj"].ToInt(); }
        }

        public int WaterInjRemoteRiserCount
        {
            get { return _topsidesProperties["WellsRiserWinj"].ToInt(); }
        }

        public double WaterInjFlow_mbpd
        {
            get { return _topsidesProperties["WICapacity"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); }
        }

        public double WaterInjOpPressure_bara // remote
        {
            get
            {
                // The default comes from reservoir pressure through WaterInjectionPressure.
                double defaultPressure = CalculateDefaultWaterInjectionPressureBara();
                // OfType keeps only links that implement IComponentSubsea. The Any check is needed
                // because Max on an empty sequence throws.
                var injectionSubsea = _topsides.InboundLinks.OfType<IComponentSubsea>();
                // Injection pressure is the highest of the subsea riser pressures and the default
                // derived from reservoir pressure.
                return injectionSubsea.Any() ? Math.Max(injectionSubsea.Max(s => s.TopOfRiserWaterInjectionPressureBara()), defaultPressure) : defaultPressure;
            }
        }

        private double CalculateDefaultWaterInjectionPressureBara()
        {
            return WaterInjectionPressure.DefaultPressureBara(ReservoirPressure_bara);
        }

        /// <summary>
        /// Shared by the water injection default and the well kill pressure.
        /// </summary>
        private double ReservoirPressure_bara
        {
            get { return _topsidesProperties["ReservoirPressure"].ToDouble(QUnitID.Pressure_Bars_absolute); }
        }

        public int GasInjPlatformWellCount
        {
            get { return _topsidesProperties["WellsPlatGinj"].ToInt(); }
        }

        public int GasInjRemoteWellCount
        {
            get { return _topsidesProperties["WellsRemGinj"].ToInt(); }
        }

        public int GasInjRemoteRiserCount
        {
            get { return _topsidesProperties["WellsRiserGinj"].ToInt(); }
        }

        public double GasInjFlow_mmscfd
        {
            get { return _topsidesProperties["GICapacity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day); }
        }

        public double GasInjOpPressure_bara // remote
        {
            get
            {
                // Adding the default to the sequence keeps Max from throwing when there are no
                // subsea links.
                return _topsides.InboundLinks.OfType<IComponentSubsea>().Select(s => s.TopOfRiserGasInjectionPressureBara()).Concat(new[] { GasInjectionPressures.DefaultPressureBara(_topsides) }).Max();
            }
        }

        public int GasLiftPlatformWellCount
        {
            get { return _topsidesProperties["WellsPlatGL"].ToInt(); }
        }

        public int GasLiftRemoteWellCount
        {
            get { return _topsidesProperties["WellsRemGL"].ToInt(); }
        }

        public int GasLiftRemoteRiserCount
        {
            get { return _topsidesProperties["WellsRiserGL"].ToInt(); }
        }

        public double GasLiftFlow_mmscfd
        {
            get { return _topsidesProperties["GLCapacity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day); }
        }

        public double GasLiftOpPressure_bara
        {
            // Gas lift pressure comes from the topside's own calculation rather than from a stored
            // property.
            get { return _topsides.GasLiftRequiredPressureBara; }
        }

        public bool WellKillRequired
        {
            // Well kill, control package and hydraulic power are always required for topsides.
            get { return true; }
        }

        public double WellKillOpPressure_bara
        {
            // Well kill is sized at reservoir pressure.
            get { return ReservoirPressure_bara; }
        }

        public bool ControlPackageRequired
        {
            get { return true; }
        }

        public bool HydraulicPowerRequired
        {
            get { return true; }
        }

        public double GrossLiquidsFlowFactor
        {
            // Gross liquids per unit of oil, used as a multiplier on the oil rate.
            get { return _projectProfile.ConvertOilToGrossLiquidsFlowrate(1); }
        }

        public double OilDensity_sg
        {
            get { return _topsidesProperties["OilDensity"].ToDouble(QUnitID.Liquid_density_Specific_gravity_w_r_t__water); }
        }

        public double GasMW
        {
            // Unlike the other numeric properties, GasMW is read without a unit argument.
            get { return _topsidesProperties["GasMW"].ToDouble(); }
        }

        public IEnumerable<double> RemoteProdTestDesignPressuresBarg
        {
            // This and the next two members pass straight through to topside methods without
            // changing the result.
            get { return _topsides.GetRemoteProdTestDesignPressuresBarg(); }
        }

        public bool IsRemotePiggingSelected
        {
            get { return _topsides.IsProductionPiggedInSubsea(); }
        }

        public IEnumerable<double> SubseaProductionPiggedRisersUniqueDiametersInch
        {
            get { return _topsides.SubseaProductionPiggedRisersUniqueDiametersInch(); }
        }
    }
}
