/*
 * Builds semisubmersible components and attaches two adapters. The design adapter reads water
 * depth from the project profile and reads weight and riser count from the semisub's
 * superstructure. The decommissioning adapter combines the semisub's cost breakdown with the
 * project's offshore decommissioning defaults. The two Create overloads differ only in whether an
 * ID is supplied. This factory keeps no state between calls, and each adapter reads its sources
 * afresh on every access.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Extensions;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
    internal class SemisubFactory : ComponentFactory
    {
        internal SemisubFactory()
        {
        }

        /// <summary>
        /// Both adapters are attached before the component is returned, so callers never see a
        /// semisub without them.
        /// </summary>
        public override QFieldDevComponent Create(string displayName, QFieldDevProject project, object componentSpecific)
        {
            var semiSub = new Semisub(displayName);
            semiSub.Adapter = new SemisubAdapter(semiSub, project.FieldDevProfile);
            semiSub.DecommAdapter = new SemisubDecommAdapter(project, semiSub);
            return semiSub;
        }

        public override QFieldDevComponent Create(string displayName, string id, QFieldDevProject project, object componentSpecific)
        {
            var semiSub = new Semisub(displayName, id);
            semiSub.Adapter = new SemisubAdapter(semiSub, project.FieldDevProfile);
            semiSub.DecommAdapter = new SemisubDecommAdapter(project, semiSub);
            return semiSub;
        }

        /// <summary>
        /// Answers the semisub's design inputs. The superstructure is looked up again on every
        /// access, so attaching one later changes the results.
        /// </summary>
        private class SemisubAdapter : ISemisubAdapter
        {
            private readonly ProductionProfile _profile;
            private readonly Semisub _semiSubComponent;

            /// <summary>
            /// The profile passed in is the project's field development profile.
            /// </summary>
            public SemisubAdapter(Semisub semiSubComponent, ProductionProfile profile)
            {
                _semiSubComponent = semiSubComponent;
                _profile = profile;
            }

            double ISemisubAdapter.WaterDepth_m { get { return WaterDepth_m(); } }
            double ISemisubAdapter.TopsidesOperatingWeight_te { get { return TopsidesOperatingWeight_te(); } }
            int ISemisubAdapter.NumberOfRisers { get { return NumberOfRisers(); } }

            private double WaterDepth_m()
            {
                return _profile.Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
            }

            /// <summary>
            /// Uses the superstructure's operating weight in tonnes when one is attached; otherwise
            /// it returns a fixed default of 10000.
            /// </summary>
            private double TopsidesOperatingWeight_te()
            {
                double topsideOperatingWeight;

                QFieldDevComponent superStructure = _semiSubComponent.GetSuperStructure();
                if (superStructure != null)
                    topsideOperatingWeight = ((IComponentSuperstructure)superStructure).OperatingWeightTe();
                else
                    topsideOperatingWeight = 10000;

                return topsideOperatingWeight;
            }

            /// <summary>
            /// Uses the superstructure's riser count when one is attached and a fixed default of 15
            /// otherwise, following the same lookup pattern as the weight.
            /// </summary>
            private int NumberOfRisers()
            {
                int numberOfRisers;

                QFieldDevComponent superStructure = _semiSubComponent.GetSuperStructure();
                if (superStructure != null)
                    numberOfRisers = ((IComponentSuperstructure)superStructure).NumberOfRisers();
                else
                    numberOfRisers = 15;

                return numberOfRisers;
            }
        }

        /// <summary>
        /// Mirrors the onshore facility's decommissioning adapter but reads the offshore defaults
        /// set, using the SEMISUB row key.
        /// </summary>
        private class SemisubDecommAdapter : ICompDecommValuesAdapter
        {
            private QFieldDevProject _project;
            private Semisub _Semisub;
            /// <summary>
            /// Row key for every lookup in the offshore decommissioning defaults.
            /// </summary>
            private string ComponentTypeName = ComponentType.SEMISUB.ToString();

            public SemisubDecommAdapter(QFieldDevProject Project, Semisub Semisub)
            {
                _project = Project;
                _Semisub = Semisub;
            }

            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning { get { return _project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName); } }

            /// <summary>
            /// Each capex category is extracted from the semisub's root cost value through
            /// IQCostEngine, using the same keys as the matching Percentage properties.
            /// </summary>
            double ICompDecommValuesAdapter.CapexEquipment { get { return ((IQCostEngine)_Semisub).RootCostValue.ExtractCost("Equipment"); } }
            double ICompDecommValuesAdapter.CapexMaterials { get { return ((IQCostEngine)_Semisub).RootCostValue.ExtractCost("Materials"); } }
            double ICompDecommValuesAdapter.CapexPrefabrication { get { return ((IQCostEngine)_Semisub).RootCostValue.ExtractCost("Prefabrication"); } }
            double ICompDecommValuesAdapter.CapexFabrication { get { return ((IQCostEngine)_Semisub).RootCostValue.ExtractCost("Fabrication"); } }
            double ICompDecommValuesAdapter.CapexConstruction { get { return ((IQCostEngine)_Semisub).RootCostValue.ExtractCost("Construction"); } }
            double ICompDecommValuesAdapter.CapexInstallation { get { return ((IQCostEngine)_Semisub).RootCostValue.ExtractCost("Installation"); } }
            double ICompDecommValuesAdapter.CapexHookupAndCom { get { return ((IQCostEngine)_Semisub).RootCostValue.ExtractCost("HUC"); } }
            double ICompDecommValuesAdapter.CapexDesignAndPm { get { return ((IQCostEngine)_Semisub).RootCostValue.ExtractCost("DesignProjMan"); } }
            double ICompDecommValuesAdapter.CapexInsuranceAndCertification { get { return ((IQCostEngine)_Semisub).RootCostValue.ExtractCost("InsCert"); } }
            double ICompDecommValuesAdapter.CapexContingency { get { return ((IQCostEngine)_Semisub).RootCostValue.ExtractCost("ContingTot"); } }
            double ICompDecommValuesAdapter.PercentageEquipment { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Equipment"); } }
            double ICompDecommValuesAdapter.PercentageMaterials { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Materials"); } }
            double ICompDecommValuesAdapter.PercentagePrefabrication { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Prefabrication"); } }
            double ICompDecommValuesAdapter.PercentageFabrication { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Fabrication"); } }
            double ICompDecommValuesAdapter.PercentageConstruction { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Construction"); } }
            double ICompDecommValuesAdapter.PercentageInstallation { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Installation"); } }
            double ICompDecommValuesAdapter.PercentageHookupAndCom { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "HUC"); } }
            double ICompDecommValuesAdapter.PercentageDesignAndPm { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "DesignProjMan"); } }
            double ICompDecommValuesAdapter.PercentageInsuranceAndCertification { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "InsCert"); } }
            double ICompDecommValuesAdapter.PercentageContingency { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "ContingTot"); } }
            bool ICompDecommValuesAdapter.IsMaterialScrapped
            {
                get
                {
                    // Only an exact stored value of 1 means scrapped; any other value returns
                    // false.
                    if (_project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1)
                        return true;

                    return false;
                }
            }
            double ICompDecommValuesAdapter.ScrapMaterialWeight_te { get { return _Semisub.ScrapSteelWeightTe(); } }
            /// <summary>
            /// The scrap rate comes from the semisub's own cost database item, requested per tonne.
            /// </summary>
            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te { get { return _Semisub.CostDatabase.GetItem(103901, QUnitID.Mass_Tonnes); } }
        }
    }
}
