/*
 * Builds an offshore wind farm component and attaches two adapters to it. The first adapter reads
 * water depth and operations-base distance from the project's field development profile and totals
 * the power of connected cables. The second adapter supplies decommissioning inputs from the
 * component's own cost breakdown and the project's offshore decommissioning defaults. Both
 * adapters hold references rather than copied values, so every property read reflects current
 * data.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using System;
using System.Linq;

namespace RalnoTo.Questor.Domain.Factory
{
    class WindFarmOffshoreFactory : ComponentFactory
    {
        public WindFarmOffshoreFactory() { }

        /// <summary>
        /// The componentSpecific argument is ignored; both adapters are attached before the
        /// component is returned.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            WindFarmOffshore wind = new WindFarmOffshore(DisplayName);
            SetWindFarmOffshoreDetails(wind, Project);
            return wind;
        }

        /// <summary>
        /// Reuses the other overload so adapter setup stays in one place, then replaces the
        /// component's ID with the given one.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            QFieldDevComponent wind = Create(DisplayName, Project, componentSpecific);
            wind.ID = ID;
            return wind;
        }

        private void SetWindFarmOffshoreDetails(WindFarmOffshore offshoreWind, QFieldDevProject Project)
        {
            SetWindFarmOffshoreAdapter(offshoreWind, Project);
            SetDecommAdapter(offshoreWind, Project);
        }


        private void SetWindFarmOffshoreAdapter(WindFarmOffshore offshoreWind, QFieldDevProject Project)
        {
            WindFarmOffshoreAdapter adapter = new WindFarmOffshoreAdapter(Project);
            offshoreWind.Adapter = adapter;
        }

        private void SetDecommAdapter(WindFarmOffshore offshoreWind, QFieldDevProject Project)
        {
            // The adapter keeps a reference to the same component it is attached to, so its capex
            // values come from that component's cost engine.
            WindFarmOffshoreDecommAdapter adapter = new WindFarmOffshoreDecommAdapter(Project, offshoreWind);
            offshoreWind.DecommAdapter = adapter;
        }


        private class WindFarmOffshoreAdapter : IWindFarmOffshoreAdapter
        {
            public WindFarmOffshoreAdapter(QFieldDevProject project)
            {
                this.Project = project;
            }

            private QFieldDevProject Project { get; }

            double IWindFarmOffshoreAdapter.WaterDepth_m
            {
                // Looked up by key on every access rather than cached, so later profile edits are
                // picked up; the value is requested in metres.
                get { return Project.FieldDevProfile.Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres); }
            }

            /// <summary>
            /// Each outbound power cable's first outbound link is taken as the component it feeds,
            /// and OfType drops links that are not cables. With a 10 MW cable to a topsides and a 5
            /// MW cable elsewhere, this returns 10 and NonTopsidesPowerDemand_MW returns 5.
            /// </summary>
            double IWindFarmOffshoreAdapter.TopsidesPowerDemand_MW(WindFarmOffshore wind)
            {
                if (wind != null)
                {
                    // Sum the power cable power ratings for those connected to the topsides.
                    return wind.OutboundLinks
                        .OfType<PowerCableOffshore>()
                        .Select(powerCable => new { powerCable, outComponent = powerCable.OutboundLinks[0] })
                        .Where(c => c.outComponent.ComponentType == ComponentType.TOPSIDES)
                        .Select(c => c.powerCable)
                        .Sum(cable => cable.Power_MW);
                }
                // A null wind farm gives 0, and so does one with no outbound cables, because Sum
                // over an empty sequence is 0.
                return 0;
            }

            /// <summary>
            /// Uses the negated filter of TopsidesPowerDemand_MW, so every cable counts in exactly
            /// one of the two totals.
            /// </summary>
            double IWindFarmOffshoreAdapter.NonTopsidesPowerDemand_MW(WindFarmOffshore wind)
            {
                if (wind != null)
                {
                    // Sum the power cable power ratings for those not connected to the topsides.
                    return wind.OutboundLinks
                        .OfType<PowerCableOffshore>()
                        .Select(powerCable => new { powerCable, outComponent = powerCable.OutboundLinks[0] })
                        .Where(c => c.outComponent.ComponentType != ComponentType.TOPSIDES)
                        .Select(c => c.powerCable)
                        .Sum(cable => cable.Power_MW);
                }
                return 0;
            }

            double IWindFarmOffshoreAdapter.DistanceToOperationsBase_km
            {
                // Same lookup pattern as WaterDepth_m, requested in kilometres, under a profile
                // key whose name differs from this property's.
                get { return Project.FieldDevProfile.Properties["DistanceToInfrastructure"].ToDouble(QUnitID.Length_Kilometres); }
            }
        }

        /// <summary>
        /// Capex values come from the component's root cost value and percentages from the
        /// project's offshore decommissioning defaults, both keyed by the same category names.
        /// </summary>
        private class WindFarmOffshoreDecommAdapter : ICompDecommValuesAdapter
        {
            private readonly string ComponentTypeName = ComponentType.WINDFARMOFFSHORE.ToString();
            public WindFarmOffshoreDecommAdapter(QFieldDevProject project, WindFarmOffshore offshoreWind)
            {
                Project = project;
                Wind = offshoreWind;
            }

            private QFieldDevProject Project { get; }
            private WindFarmOffshore Wind { get; }

            /// <summary>
            /// Viewing the component as IQCostEngine gives access to the RootCostValue read by the
            /// capex members.
            /// </summary>
            private IQCostEngine WindCE => Wind;

            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning => Project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName);

            /// <summary>
            /// Each capex member pairs with the percentage member below it through a shared key,
            /// e.g. "Equipment" for both CapexEquipment and PercentageEquipment.
            /// </summary>
            double ICompDecommValuesAdapter.CapexEquipment => WindCE.RootCostValue.ExtractCost("Equipment");
            double ICompDecommValuesAdapter.CapexMaterials => WindCE.RootCostValue.ExtractCost("Materials");
            /// <summary>
            /// Reading prefabrication or construction values throws NotSupportedException, as do
            /// ScrapMaterialWeight_te and ScrapMaterialRate_per_te.
            /// </summary>
            double ICompDecommValuesAdapter.CapexPrefabrication => throw new NotSupportedException();
            double ICompDecommValuesAdapter.CapexFabrication => WindCE.RootCostValue.ExtractCost("Fabrication");
            double ICompDecommValuesAdapter.CapexConstruction => throw new NotSupportedException();
            double ICompDecommValuesAdapter.CapexInstallation => WindCE.RootCostValue.ExtractCost("Installation");
            double ICompDecommValuesAdapter.CapexHookupAndCom => WindCE.RootCostValue.ExtractCost("HUC");
            double ICompDecommValuesAdapter.CapexDesignAndPm => WindCE.RootCostValue.ExtractCost("DesignProjMan");
            double ICompDecommValuesAdapter.CapexInsuranceAndCertification => WindCE.RootCostValue.ExtractCost("InsCert");
            double ICompDecommValuesAdapter.CapexContingency => WindCE.RootCostValue.ExtractCost("ContingTot");

            double ICompDecommValuesAdapter.PercentageEquipment => Project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Equipment");
            double ICompDecommValuesAdapter.PercentageMaterials => Project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Materials");
            double ICompDecommValuesAdapter.PercentagePrefabrication => throw new NotSupportedException();
            double ICompDecommValuesAdapter.PercentageFabrication => Project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Fabrication");
            double ICompDecommValuesAdapter.PercentageConstruction => throw new NotSupportedException();
            double ICompDecommValuesAdapter.PercentageInstallation => Project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Installation");
            double ICompDecommValuesAdapter.PercentageHookupAndCom => Project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "HUC");
            double ICompDecommValuesAdapter.PercentageDesignAndPm => Project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "DesignProjMan");
            double ICompDecommValuesAdapter.PercentageInsuranceAndCertification => Project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "InsCert");
            double ICompDecommValuesAdapter.PercentageContingency => Project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "ContingTot");

            double ICompDecommValuesAdapter.ScrapMaterialWeight_te => throw new NotSupportedException();
            /// <summary>
            /// The "Scrap" default is compared exactly with 1, so any other stored number, such as
            /// 0 or 0.5, means not scrapped.
            /// </summary>
            bool ICompDecommValuesAdapter.IsMaterialScrapped => Project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1;
            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te => throw new NotSupportedException();
        }
    }
}
