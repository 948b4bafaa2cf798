/*
 * Builds Topside components for a project and gives each one two adapters: one answers power and
 * fluid-temperature questions from the power cables linked to the topside, the other supplies
 * decommissioning cost and percentage values. Both Create overloads follow the same order:
 * construct the topside, attach the TopsideAdapter, run LoadComponentDefaults, then attach the
 * decommissioning adapter. TopsideAdapter keeps only the topside's ID and looks it up in the
 * project on each query, so its answers follow the project's current links and fall back to false,
 * zero or empty when the ID is not found. The decommissioning adapter holds the Topside itself and
 * reads cost values and project defaults on each access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
    class TopsideFactory: ComponentFactory
    {
        /// <summary>
        /// Internal, so only code in this assembly can create the factory.
        /// </summary>
        internal TopsideFactory() { }

        /// <summary>
        /// Overload where the Topside constructor decides the ID; otherwise the same steps as the
        /// overload that takes an ID.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            Topside c = new Topside(DisplayName, Project.FieldDevProfile);
            // TopsideAdapter copies c.ID when it is built, so the ID must already be final here;
            // if the topside's ID changed later, the adapter's lookups would fail and it would
            // return its defaults.
            c.Adapter = new TopsideAdapter(Project, c);

            LoadComponentDefaults(c, componentSpecific);
            // Runs after the defaults are loaded, so both adapters are in place before the
            // component is returned.
            SetDecommAdapter(c, Project);

            return c;
        }

        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            Topside c = new Topside(DisplayName, ID, Project.FieldDevProfile);
            c.Adapter = new TopsideAdapter(Project, c);

            LoadComponentDefaults(c, componentSpecific);
            SetDecommAdapter(c, Project);

            return c;
        }

        private void LoadComponentDefaults(Topside topside, object componentSpecific)
        {
            QProperties properties = ((IQTechnicalEngine)topside).Properties;
        }

        /// <summary>
        /// The decommissioning adapter keeps a direct reference to this topside, unlike
        /// TopsideAdapter, which looks it up by ID.
        /// </summary>
        private void SetDecommAdapter(Topside topsides, QFieldDevProject Project)
        {
            TopsidesDecommAdapter decommAdapter = new TopsidesDecommAdapter(Project, topsides);
            topsides.DecommAdapter = decommAdapter;
        }
        #region Inner class: TopsideAdapter
        /// <summary>
        /// Answers the ITopsideAdapter queries by re-reading the topside's cable links from the
        /// project on each call, so nothing is cached between calls.
        /// </summary>
        private class TopsideAdapter : ITopsideAdapter
        {
            private QFieldDevProject _project;
            /// <summary>
            /// An ID rather than a reference, so each query sees the component the project
            /// currently holds under that ID.
            /// </summary>
            private string _associatedTopsideId;

            public TopsideAdapter(QFieldDevProject project, Topside associatedTopside)
            {
                _project = project;
                _associatedTopsideId = associatedTopside.ID;
                // The one member built from the topside reference itself rather than by ID lookup;
                // it also receives the field-level properties of the project profile.
                FluidTemperatureInfo = new TopsideFluidTemperatureAdapter(associatedTopside, project.FieldDevProfile.Properties);
            }

            private static bool IsPowerCyclic(QFieldDevComponent startNode)
            {
                // Starts the search with an empty path.
                return IsPowerCyclic(startNode, new List<QFieldDevComponent>());
            }

            /// <summary>  
            /// Determins if during the power cabling of the  
            /// startNode there are loops that go back to the  
            /// same node called startNode.  
            /// </summary>  
            /// <param name="node">Node to find loop in</param>  
            /// <param name="visited">Nodes already visited</param>  
            /// <returns>True if a loop exists, otherwise false</returns>  
            private static bool IsPowerCyclic(QFieldDevComponent node, List<QFieldDevComponent> visited)
            {
                // We have already visited the node  
                if (visited.Contains(node))
                    return true;

                visited.Add(node);

                // Only the first outbound link of each power cable is followed, and cables with no
                // outbound link are skipped. The visited list holds the nodes on the current path,
                // so only a node reached again along that path makes this return true.
                foreach (var node2 in node.OutboundLinks.OfType<PowerCableOffshore>(
                    ).Where(cable => cable.OutboundLinks.Count > 0
                    ).Select(cable => cable.OutboundLinks[0]))
                {
                    // The early return skips the Remove below, which does no harm because the list
                    // exists only for this one search.
                    if (IsPowerCyclic(node2, visited))
                        return true;
                }

                // Backtracking lets two branches meet without a false loop: with A→B→D and A→C→D,
                // D is removed after B's branch, so reaching it again through C returns false.
                visited.Remove(node);
                return false;
            }
            /// <summary>
            /// Every inbound link that is a PowerCableOffshore, or an empty sequence if the ID no
            /// longer resolves to a Topside.
            /// </summary>
            private IEnumerable<PowerCableOffshore> IncomingPowerCables()
            {
                var asTopsides = _project.FindComponent(_associatedTopsideId) as Topside;
                if (asTopsides != null)
                {
                    return asTopsides.InboundLinks.OfType<PowerCableOffshore>();
                }
                return Enumerable.Empty<PowerCableOffshore>();
            }
            /// <summary>
            /// Each access repeats the project lookup, because IncomingPowerCables is called again.
            /// </summary>
            private IEnumerable<PowerCableOffshore> IncomingPowerCablesAc => IncomingPowerCables()
                .Where(c => c.CurrentFlowType == CurrentType.Ac);

            private IEnumerable<PowerCableOffshore> IncomingPowerCablesDc => IncomingPowerCables()
                .Where(c => c.CurrentFlowType == CurrentType.Dc);

            private double SumPowerCablesPower_MW(IEnumerable<PowerCableOffshore> powerCables)
            {
                // An empty sequence sums to 0, so a topside with no matching cables reports 0 MW.
                return powerCables.Sum(cable => cable.Power_MW);
            }
            #region ITopsideAdapter
            bool ITopsideAdapter.HasExternalPowerSupply
            {
                get
                {
                    var asTopsides = _project.FindComponent(_associatedTopsideId) as Topside;
                    if (asTopsides != null)
                    {
                        var inboundPowerCables = asTopsides.InboundLinks.OfType<PowerCableOffshore>();

                        // A cable counts as external supply when its first inbound link is
                        // anything other than an offshore wind farm, for example a landfall. This
                        // assumes each inbound cable has at least one inbound link, because
                        // indexing [0] on an empty list throws.
                        bool hasExternalPowerSupply = inboundPowerCables.Where(powerCable => powerCable.InboundLinks[0].ComponentType != ComponentType.WINDFARMOFFSHORE).Any();
                        return hasExternalPowerSupply;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Sum of Power_MW over inbound cables whose CurrentFlowType is Dc.
            /// </summary>
            double ITopsideAdapter.PowerCableDcIncoming_MW => SumPowerCablesPower_MW(IncomingPowerCablesDc);

            double ITopsideAdapter.PowerCableAcIncoming_MW => SumPowerCablesPower_MW(IncomingPowerCablesAc);

            double ITopsideAdapter.OffshoreWindFarmPowerCable_MW
            {
                get
                {
                    var powerCables = IncomingPowerCables();

                    // Sums only cables whose first source is a wind farm. With a 50 MW cable from
                    // a wind farm and a 30 MW cable from a landfall, the result is 50.
                    return powerCables.Where(powerCable => powerCable.InboundLinks[0].ComponentType == ComponentType.WINDFARMOFFSHORE).Sum(powerCable => powerCable.Power_MW);
                }
            }

            bool ITopsideAdapter.HasAnyPowerCableDcIncoming => IncomingPowerCablesDc.Any();

            bool ITopsideAdapter.HasAnyPowerCableAcIncoming => IncomingPowerCablesAc.Any();

            /// <summary>
            /// Power this topside sends onward: the sum of Power_MW over its outbound offshore
            /// power cables, and 0 when none exist or the lookup fails.
            /// </summary>
            double ITopsideAdapter.ExternalPowerDemand_MW
            {
                get
                {
                    var asTopsides = _project.FindComponent(_associatedTopsideId) as Topside;
                    if (asTopsides != null)
                    {
                        var outboundPowerCables = asTopsides.OutboundLinks.OfType<PowerCableOffshore>();
                        return outboundPowerCables.Select(powerCable => powerCable).Sum(cable => cable.Power_MW);
                    }
                    return 0.0;
                }
            }

            bool ITopsideAdapter.IsPowerCablingCyclic
            {
                get
                {
                    var asTopsides = _project.FindComponent(_associatedTopsideId) as Topside;
                    // Short-circuits to false when the topside is not found, so the search never
                    // starts from null.
                    return asTopsides != null && IsPowerCyclic(asTopsides);
                }
            }

            public IFluidTemperatureAdapter FluidTemperatureInfo { get; private set; }

            double ITopsideAdapter.MercuryConcentration_ug_nm3 => _project.FieldDevProfile.MercuryConcentration_ug_nm3;

            /// <summary>
            /// Reads the field profile's "OnstreamDays" property, converted to days.
            /// </summary>
            double ITopsideAdapter.Onstream_day_yr => _project.FieldDevProfile.Properties["OnstreamDays"].ToDouble(QUnitID.Time_Days);

            bool ITopsideAdapter.HasWindFarmConnected
            {
                get
                {
                    var asTopsides = _project.FindComponent(_associatedTopsideId) as Topside;
                    if (asTopsides != null)
                    {
                        var inboundPowerCables = asTopsides.InboundLinks.OfType<PowerCableOffshore>();
                        // True when at least one inbound cable has an offshore wind farm as its
                        // first inbound link; the same [0] indexing applies as in
                        // HasExternalPowerSupply.
                        bool hasWindFarm = inboundPowerCables.Select(powerCable => powerCable).Where(cable => cable.InboundLinks[0].ComponentType == ComponentType.WINDFARMOFFSHORE).Any();
                        return hasWindFarm;
                    }
                    return false;
                }
            }
            bool ITopsideAdapter.HasLandfallSupplyingPower
            {
                get
                {
                    var asTopsides = _project.FindComponent(_associatedTopsideId) as Topside;
                    if (asTopsides != null)
                    {
                        var inboundPowerCables = asTopsides.InboundLinks.OfType<PowerCableOffshore>();
                        // Like HasWindFarmConnected, but matches a LANDFALL component as the
                        // cable's first source.
                        bool hasLandfall = inboundPowerCables.Select(powerCable => powerCable).Where(cable => cable.InboundLinks[0].ComponentType == ComponentType.LANDFALL).Any();
                        return hasLandfall;
                    }
                    return false;
                }
            }
            /// <summary>
            /// Unlike the other wind-farm members, this one checks every inbound link of each cable
            /// that is a WindFarmOffshore, not only the first. It sums what each farm reports it
            /// supplies, and stays 0 when the topside is missing or no farm is linked.
            /// </summary>
            double ITopsideAdapter.OffshoreWindFarmPowerSuppliedMW
            {
                get
                {
                    double windPowerSuppliedMW = 0;

                    var asTopsides = _project.FindComponent(_associatedTopsideId) as Topside;
                    if (asTopsides != null)
                    {
                        var powerConsumption = asTopsides.Power;
                        // The topside's total power demand in MW, passed unchanged to every wind
                        // farm. With two linked farms, each one works against the full demand
                        // rather than a share of it.
                        double topsidesPwrDemand = powerConsumption.Properties["RequirementTotalDemand"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                        var txCables = asTopsides.InboundLinks.OfType<PowerCableOffshore>();
                        windPowerSuppliedMW = txCables.SelectMany(powerCable => powerCable.InboundLinks.OfType<WindFarmOffshore>()
                            , (powerCable, windFarm) => windFarm.GetWindFarmPowerSuppliedToTopsidesMW(topsidesPwrDemand, powerCable.Power_MW)).Sum();
                    }
                    return windPowerSuppliedMW;
                }
            }
            #endregion ITopsideAdapter
        }
        #endregion Inner class: TopsideAdapter

        /// <summary>
        /// Supplies topside-specific inputs to the base fluid-temperature logic: a fixed pressure,
        /// the seawater temperature and the reservoir temperature.
        /// </summary>
        private class TopsideFluidTemperatureAdapter : FluidTemperatureAdapter
        {
            private Topside _topsides;

            internal TopsideFluidTemperatureAdapter(Topside topsides, QProperties fieldLevelProperties)
                : base(fieldLevelProperties)
            {
                _topsides = topsides;
            }

            /// <summary>
            /// Pressure in MPa used for the Joule–Thomson coefficient: 3 when the base class
            /// reports an oil case, otherwise 8.
            /// </summary>
            public override double PressureForJtCoefficientMpa => this.IsOilCase ? 3 : 8;

            /// <summary>
            /// Taken from the field-level "AverageSeawaterTemperature" property, in degrees
            /// Celsius.
            /// </summary>
            public override double AverageEnvironmentTempDegC() => _fieldLevelProperties["AverageSeawaterTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);

            /// <summary>
            /// Delegates to ReservoirTemperatures with this topside and the field properties,
            /// returning the value in the unit the caller asks for.
            /// </summary>
            public override double ReservoirTemperature(QUnitID returnTempUnitId) => ReservoirTemperatures.Calculate(_topsides, _fieldLevelProperties, returnTempUnitId);
        }

        #region Inner class: TopsidesDecommAdapter
        /// <summary>
        /// Supplies decommissioning inputs for a topside by pairing each capex category from its
        /// cost tree with the project's offshore decommissioning percentage for the same category.
        /// </summary>
        private class TopsidesDecommAdapter : ICompDecommValuesAdapter
        {
            private QFieldDevProject _project;
            private Topside _Topsides;

            /// <summary>
            /// Key for the TOPSIDES entries in the project's decommissioning defaults, used by
            /// every lookup below.
            /// </summary>
            private string ComponentTypeName = ComponentType.TOPSIDES.ToString();

            public TopsidesDecommAdapter(QFieldDevProject Project, Topside Topsides)
            {
                _project = Project;
                _Topsides = Topsides;
            }

            #region ICompDecommAdapter
            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning => _project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName);

            /// <summary>
            /// Each Capex member extracts one category from the topside's root cost value; the keys
            /// ("Equipment", "HUC", "ContingTot", and so on) are the same ones its matching
            /// Percentage member uses.
            /// </summary>
            double ICompDecommValuesAdapter.CapexEquipment => ((IQCostEngine)_Topsides).RootCostValue.ExtractCost("Equipment");

            double ICompDecommValuesAdapter.CapexMaterials => ((IQCostEngine)_Topsides).RootCostValue.ExtractCost("Materials");

            double ICompDecommValuesAdapter.CapexPrefabrication => ((IQCostEngine)_Topsides).RootCostValue.ExtractCost("Prefabrication");

            double ICompDecommValuesAdapter.CapexFabrication => ((IQCostEngine)_Topsides).RootCostValue.ExtractCost("Fabrication");

            double ICompDecommValuesAdapter.CapexConstruction => ((IQCostEngine)_Topsides).RootCostValue.ExtractCost("Construction");

            double ICompDecommValuesAdapter.CapexInstallation => ((IQCostEngine)_Topsides).RootCostValue.ExtractCost("Installation");

            double ICompDecommValuesAdapter.CapexHookupAndCom => ((IQCostEngine)_Topsides).RootCostValue.ExtractCost("HUC");

            double ICompDecommValuesAdapter.CapexDesignAndPm => ((IQCostEngine)_Topsides).RootCostValue.ExtractCost("DesignProjMan");

            double ICompDecommValuesAdapter.CapexInsuranceAndCertification => ((IQCostEngine)_Topsides).RootCostValue.ExtractCost("InsCert");

            double ICompDecommValuesAdapter.CapexContingency => ((IQCostEngine)_Topsides).RootCostValue.ExtractCost("ContingTot");

            /// <summary>
            /// Each Percentage member reads the topside-type default for the same category key as
            /// its Capex counterpart, so a renamed key must change in both places.
            /// </summary>
            double ICompDecommValuesAdapter.PercentageEquipment => _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Equipment");

            double ICompDecommValuesAdapter.PercentageMaterials => _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Materials");

            double ICompDecommValuesAdapter.PercentagePrefabrication => _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Prefabrication");

            double ICompDecommValuesAdapter.PercentageFabrication => _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Fabrication");

            double ICompDecommValuesAdapter.PercentageConstruction => _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Construction");

            double ICompDecommValuesAdapter.PercentageInstallation => _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Installation");

            double ICompDecommValuesAdapter.PercentageHookupAndCom => _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "HUC");

            double ICompDecommValuesAdapter.PercentageDesignAndPm => _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "DesignProjMan");

            double ICompDecommValuesAdapter.PercentageInsuranceAndCertification => _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "InsCert");

            double ICompDecommValuesAdapter.PercentageContingency => _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "ContingTot");

            /// <summary>
            /// Scrap weight in tonnes, as computed by the topside itself.
            /// </summary>
            double ICompDecommValuesAdapter.ScrapMaterialWeight_te => _Topsides.ScrapSteelWeightTe();

            /// <summary>
            /// The default is stored as a number: exactly 1 means scrapped, and any other value,
            /// including 0, means not scrapped.
            /// </summary>
            bool ICompDecommValuesAdapter.IsMaterialScrapped => _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1 ? true : false;

            /// <summary>
            /// Scrap steel rate from the topside's cost database, taken per tonne.
            /// </summary>
            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te => _Topsides.CostDatabase.GetItem(DataItem.ScrapSteelRateWeight, QUnitID.Mass_Tonnes);
            #endregion ICompDecommAdapter
        }
        #endregion Inner class: TopsidesDecommAdapter
    }

}
