/*
 * Builds offshore drilling components for a project and connects each one to a decommissioning
 * adapter. Both Create overloads construct a Drilling from the project's field development
 * profile. SetDecommAdapter then attaches a nested DrillingDecommAdapter that holds references to
 * the project and the new component. The adapter answers decommissioning questions on demand.
 * Capex figures come from the component's own cost tree, while percentages and the scrap flag come
 * from the project's offshore decommissioning defaults under the DRILLING type name. The scrap
 * rate comes from the component's cost database, and nothing is cached, so every read reflects the
 * current costs and defaults.
 */
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Factory
{
    class DrillingFactory : ComponentFactory
    {
        internal DrillingFactory() { }

        /// <summary>
        /// componentSpecific is not used here. The decommissioning adapter is attached before the
        /// component is returned, so callers never receive a Drilling without one.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            Drilling drilling = new Drilling(DisplayName, Project.FieldDevProfile);
            SetDecommAdapter(drilling, Project);
            return drilling;
        }

        /// <summary>
        /// Same as the other overload, except that the supplied ID is passed to the Drilling
        /// constructor.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            Drilling drilling = new Drilling(DisplayName, ID, Project.FieldDevProfile);
            SetDecommAdapter(drilling, Project);
            return drilling;
        }

        /// <summary>
        /// Each call creates a new adapter bound to this project and this component, and it
        /// replaces any DecommAdapter already set on the component.
        /// </summary>
        private void SetDecommAdapter(Drilling drilling, QFieldDevProject Project)
        {
            DrillingDecommAdapter DrillingDecommAdapter = new DrillingDecommAdapter(Project, drilling);
            drilling.DecommAdapter = DrillingDecommAdapter;
        }

        /// <summary>
        /// Exposes one Drilling's cost breakdown and the project's offshore decommissioning
        /// defaults through ICompDecommValuesAdapter. Each Capex getter and its matching Percentage
        /// getter use the same category key, for example "HUC" for CapexHookupAndCom and
        /// PercentageHookupAndCom, so the two sides line up category by category.
        /// </summary>
        class DrillingDecommAdapter : ICompDecommValuesAdapter
        {
            /// <summary>
            /// Row key for the defaults lookups, used by every Percentage getter, the scrap flag
            /// and the detailed-decommissioning flag.
            /// </summary>
            private string ComponentTypeName = ComponentType.DRILLING.ToString();
            private QFieldDevProject _project;
            private Drilling _Drilling;

            public DrillingDecommAdapter(QFieldDevProject Project, Drilling Drilling)
            {
                _project = Project;
                _Drilling = Drilling;
            }

            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            {
                get { return _project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName); }
            }

            double ICompDecommValuesAdapter.CapexEquipment
            {
                // The cast reaches RootCostValue through the IQCostEngine interface, and the
                // category is extracted from the current cost tree on every call. The other Capex
                // getters differ only in the key.
                get { return ((IQCostEngine)_Drilling).RootCostValue.ExtractCost("Equipment"); }
            }

            double ICompDecommValuesAdapter.CapexMaterials
            {
                get { return ((IQCostEngine)_Drilling).RootCostValue.ExtractCost("Materials"); }
            }

            double ICompDecommValuesAdapter.CapexPrefabrication
            {
                get { return ((IQCostEngine)_Drilling).RootCostValue.ExtractCost("Prefabrication"); }
            }

            double ICompDecommValuesAdapter.CapexFabrication
            {
                get { return ((IQCostEngine)_Drilling).RootCostValue.ExtractCost("Fabrication"); }
            }

            double ICompDecommValuesAdapter.CapexConstruction
            {
                get { return ((IQCostEngine)_Drilling).RootCostValue.ExtractCost("Construction"); }
            }

            double ICompDecommValuesAdapter.CapexInstallation
            {
                get { return ((IQCostEngine)_Drilling).RootCostValue.ExtractCost("Installation"); }
            }

            double ICompDecommValuesAdapter.CapexHookupAndCom
            {
                get { return ((IQCostEngine)_Drilling).RootCostValue.ExtractCost("HUC"); }
            }

            double ICompDecommValuesAdapter.CapexDesignAndPm
            {
                get { return ((IQCostEngine)_Drilling).RootCostValue.ExtractCost("DesignProjMan"); }
            }

            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            {
                get { return ((IQCostEngine)_Drilling).RootCostValue.ExtractCost("InsCert"); }
            }

            double ICompDecommValuesAdapter.CapexContingency
            {
                get { return ((IQCostEngine)_Drilling).RootCostValue.ExtractCost("ContingTot"); }
            }

            double ICompDecommValuesAdapter.PercentageEquipment
            {
                get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Equipment"); }
            }

            double ICompDecommValuesAdapter.PercentageMaterials
            {
                get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Materials"); }
            }

            double ICompDecommValuesAdapter.PercentagePrefabrication
            {
                get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Prefabrication"); }
            }

            double ICompDecommValuesAdapter.PercentageFabrication
            {
                get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Fabrication"); }
            }

            double ICompDecommValuesAdapter.PercentageConstruction
            {
                get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Construction"); }
            }

            double ICompDecommValuesAdapter.PercentageInstallation
            {
                get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Installation"); }
            }

            double ICompDecommValuesAdapter.PercentageHookupAndCom
            {
                get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "HUC"); }
            }

            double ICompDecommValuesAdapter.PercentageDesignAndPm
            {
                get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "DesignProjMan"); }
            }

            double ICompDecommValuesAdapter.PercentageInsuranceAndCertification
            {
                get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "InsCert"); }
            }

            double ICompDecommValuesAdapter.PercentageContingency
            {
                get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "ContingTot"); }
            }

            double ICompDecommValuesAdapter.ScrapMaterialWeight_te
            {
                // The scrap weight comes from the component itself, not from the defaults table.
                get { return _Drilling.ScrapSteelWeightTe(); }
            }

            bool ICompDecommValuesAdapter.IsMaterialScrapped
            {
                get
                {
                    // The stored value is compared exactly with 1. A stored 1 turns scrapping on,
                    // and any other value, such as 0 or 0.5, leaves it off.
                    if (_project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1)
                        return true;
                    else
                        return false;
                }
            }

            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
            {
                // Gives the rate per tonne for the MaterialSteelcs item from the component's own
                // cost database. It is requested in tonnes so it matches ScrapMaterialWeight_te.
                get { return _Drilling.CostDatabase.GetItem((DataItem)DataBase.MaterialSteelcs, QUnitID.Mass_Tonnes); }
            }
        }
    }
}
