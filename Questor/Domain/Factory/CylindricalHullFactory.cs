/*
 * Creates cylindrical hull components and attaches two adapters that read live data on each
 * access. The hull adapter supplies water depth from the field profile. It also supplies
 * production rate, offloading hose rate and topsides operating weight from the hull's topside or
 * superstructure, with fixed fallbacks when none is found. The decommissioning adapter reads the
 * hull's capex by cost category and pairs each with a percentage from the offshore decommissioning
 * defaults under the CYLINDRICALHULL type name. Both Create overloads ignore componentSpecific.
 */
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
    internal class CylindricalHullFactory : ComponentFactory
    {
        /// <summary>
        /// Answers hull sizing inputs on demand. Each property queries the project or the hull at
        /// read time, so results follow later edits to either.
        /// </summary>
        private class CylindricalHullAdapter : ICylindricalHullAdapter
        {
            private QFieldDevProject _project;
            private CylindricalHull _hull;

            public CylindricalHullAdapter(QFieldDevProject Project, CylindricalHull hull)
            {
                this._project = Project;
                this._hull = hull;
            }

            /// <summary>
            /// Reads the profile's "WaterDepth" and converts it to metres. There is no null check
            /// here, unlike the checked reads in other adapters.
            /// </summary>
            double ICylindricalHullAdapter.WaterDepth_m
            {
                get { return this._project.FieldDevProfile.Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres); }
            }

            /// <summary>
            /// Uses the topside's "OilProcCapacity" in thousand barrels per day. When the hull has
            /// no topside, the fixed value 85.5 is returned instead.
            /// </summary>
            double ICylindricalHullAdapter.ProductionRate_Mbbld
            {
                get
                {
                    QFieldDevComponent topside = this._hull.Topside();
                    if (topside != null)
                    {
                        return ((IQTechnicalEngine)topside).Properties["OilProcCapacity"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                    }
                    return 85.5;
                }
            }

            /// <summary>
            /// Returns 0 unless four conditions all hold: there is a topside, it is a Topside, its
            /// oil export type is OffshoreLoading, and it has no OffshoreLoading component among
            /// its outbound links. Only then is the oil export subcomponent's metering capacity
            /// used. If that quantity is null the result also stays 0.
            /// </summary>
            double ICylindricalHullAdapter.OffloadingHoseRate_Mbbld
            {
                get
                {
                    var flowRate = 0.0;
                    Topside topside = _hull.Topside() as Topside;
                    if (topside != null)
                    {
                        // A separate offshore loading component linked from the topside takes the
                        // offloading duty, so the hull then reports no hose rate.
                        if ((((IComponentSuperstructure)topside).OilExportType() == SelectedOilExportMethod.OffshoreLoading) && (!topside.OutboundLinks.OfType<OffshoreLoading>().Any()))
                        {
                            QValue flowRateQ = topside.GetQuantityFromSubComponent(Topside.TopsidesSubComponent.OilExport, "MeteringCapacity", null);
                            if (flowRateQ != null)
                            {
                                flowRate = flowRateQ.ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                            }
                        }
                    }

                    return flowRate;
                }
            }

            /// <summary>
            /// The `as` cast yields null both when there is no superstructure and when it does not
            /// implement IComponentSuperstructure. Either case returns the fixed 10000.0 tonnes.
            /// </summary>
            double ICylindricalHullAdapter.TopsidesOperatingWeight_te
            {
                get
                {
                    IComponentSuperstructure superStructure = this._hull.GetSuperStructure() as IComponentSuperstructure;
                    if (superStructure != null)
                    {
                        return superStructure.OperatingWeightTe();
                    }
                    return 10000.0;
                }
            }
        }

        internal CylindricalHullFactory()
        {
        }

        /// <summary>
        /// Builds the hull, attaches the sizing adapter, then the decommissioning adapter.
        /// componentSpecific has no effect on the result.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            CylindricalHull cylindricalHull = new CylindricalHull(DisplayName);
            this.SetCylindricalHullDetails(cylindricalHull, Project);
            this.SetDecommAdapter(cylindricalHull, Project);
            return cylindricalHull;
        }

        /// <summary>
        /// Same steps as the other overload, but the caller-supplied ID is passed to the
        /// CylindricalHull constructor.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            CylindricalHull cylindricalHull = new CylindricalHull(DisplayName, ID);
            this.SetCylindricalHullDetails(cylindricalHull, Project);
            this.SetDecommAdapter(cylindricalHull, Project);
            return cylindricalHull;
        }

        private void SetCylindricalHullDetails(CylindricalHull cylindricalHull, QFieldDevProject Project)
        {
            this.SetCylindricalHullAdapter(cylindricalHull, Project);
        }

        private void SetCylindricalHullAdapter(CylindricalHull cylindricalHull, QFieldDevProject Project)
        {
            CylindricalHullFactory.CylindricalHullAdapter cylindricalHullAdapter = new CylindricalHullFactory.CylindricalHullAdapter(Project, cylindricalHull);
            cylindricalHull.Adapter = cylindricalHullAdapter;
        }

        private void SetDecommAdapter(CylindricalHull cylindricalHull, QFieldDevProject Project)
        {
            CylindricalHullFactory.CylindricalHullDecommAdapter cylindricalHullDecommAdapter = new CylindricalHullFactory.CylindricalHullDecommAdapter(Project, cylindricalHull);
            cylindricalHull.DecommAdapter = cylindricalHullDecommAdapter;
        }

        /// <summary>
        /// Supplies decommissioning inputs for one hull. Capex values come from the hull's cost
        /// tree and percentages come from project defaults, all read on each access.
        /// </summary>
        private class CylindricalHullDecommAdapter : ICompDecommValuesAdapter
        {
            private QFieldDevProject _project;
            private CylindricalHull _cylindricalHull;
            /// <summary>
            /// The defaults lookup key is the enum member's name, so renaming
            /// ComponentType.CYLINDRICALHULL changes which default rows are found.
            /// </summary>
            private string ComponentTypeName = ComponentType.CYLINDRICALHULL.ToString();

            public CylindricalHullDecommAdapter(QFieldDevProject Project, CylindricalHull cylindricalHull)
            {
                this._project = Project;
                this._cylindricalHull = cylindricalHull;
            }
            /// <summary>
            /// Asks the project defaults whether this component type uses detailed decommissioning.
            /// </summary>
            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            {
                get
                {
                    return this._project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName);
                }
            }
            /// <summary>
            /// Each Capex property extracts one category from the hull's root cost value. "HUC",
            /// "DesignProjMan", "InsCert" and "ContingTot" back hook-up, design/PM,
            /// insurance/certification and contingency.
            /// </summary>
            double ICompDecommValuesAdapter.CapexEquipment
            {
                get
                {
                    return ((IQCostEngine)this._cylindricalHull).RootCostValue.ExtractCost("Equipment");
                }
            }
            double ICompDecommValuesAdapter.CapexMaterials
            {
                get
                {
                    return ((IQCostEngine)this._cylindricalHull).RootCostValue.ExtractCost("Materials");
                }
            }
            double ICompDecommValuesAdapter.CapexPrefabrication
            {
                get
                {
                    return ((IQCostEngine)this._cylindricalHull).RootCostValue.ExtractCost("Prefabrication");
                }
            }
            double ICompDecommValuesAdapter.CapexFabrication
            {
                get
                {
                    return ((IQCostEngine)this._cylindricalHull).RootCostValue.ExtractCost("Fabrication");
                }
            }
            double ICompDecommValuesAdapter.CapexConstruction
            {
                get
                {
                    return ((IQCostEngine)this._cylindricalHull).RootCostValue.ExtractCost("Construction");
                }
            }
            double ICompDecommValuesAdapter.CapexInstallation
            {
                get
                {
                    return ((IQCostEngine)this._cylindricalHull).RootCostValue.ExtractCost("Installation");
                }
            }
            double ICompDecommValuesAdapter.CapexHookupAndCom
            {
                get
                {
                    return ((IQCostEngine)this._cylindricalHull).RootCostValue.ExtractCost("HUC");
                }
            }
            double ICompDecommValuesAdapter.CapexDesignAndPm
            {
                get
                {
                    return ((IQCostEngine)this._cylindricalHull).RootCostValue.ExtractCost("DesignProjMan");
                }
            }
            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            {
                get
                {
                    return ((IQCostEngine)this._cylindricalHull).RootCostValue.ExtractCost("InsCert");
                }
            }
            double ICompDecommValuesAdapter.CapexContingency
            {
                get
                {
                    return ((IQCostEngine)this._cylindricalHull).RootCostValue.ExtractCost("ContingTot");
                }
            }
            /// <summary>
            /// Each Percentage property uses the same category key as its Capex counterpart against
            /// this type's defaults row, so keys must change in pairs.
            /// </summary>
            double ICompDecommValuesAdapter.PercentageEquipment
            {
                get
                {
                    return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Equipment");
                }
            }
            double ICompDecommValuesAdapter.PercentageMaterials
            {
                get
                {
                    return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Materials");
                }
            }
            double ICompDecommValuesAdapter.PercentagePrefabrication
            {
                get
                {
                    return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Prefabrication");
                }
            }
            double ICompDecommValuesAdapter.PercentageFabrication
            {
                get
                {
                    return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Fabrication");
                }
            }
            double ICompDecommValuesAdapter.PercentageConstruction
            {
                get
                {
                    return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Construction");
                }
            }
            double ICompDecommValuesAdapter.PercentageInstallation
            {
                get
                {
                    return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Installation");
                }
            }
            double ICompDecommValuesAdapter.PercentageHookupAndCom
            {
                get
                {
                    return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "HUC");
                }
            }
            double ICompDecommValuesAdapter.PercentageDesignAndPm
            {
                get
                {
                    return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "DesignProjMan");
                }
            }
            double ICompDecommValuesAdapter.PercentageInsuranceAndCertification
            {
                get
                {
                    return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "InsCert");
                }
            }
            double ICompDecommValuesAdapter.PercentageContingency
            {
                get
                {
                    return this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "ContingTot");
                }
            }
            double ICompDecommValuesAdapter.ScrapMaterialWeight_te
            {
                get
                {
                    return this._cylindricalHull.ScrapMaterialWeight_te;
                }
            }
            /// <summary>
            /// True only when the "Scrap" default equals exactly 1.0. For example, 0.5 yields
            /// false.
            /// </summary>
            bool ICompDecommValuesAdapter.IsMaterialScrapped
            {
                get
                {
                    if (this._project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1.0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            /// <summary>
            /// Unlike the weight, the rate is the hull's own per-tonne scrap unit rate rather than
            /// a cost database lookup.
            /// </summary>
            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
            {
                get
                {
                    return this._cylindricalHull.ScrapMaterialUnitRate_te;
                }
            }
        }
    }
}
