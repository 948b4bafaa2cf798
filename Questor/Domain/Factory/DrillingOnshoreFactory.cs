/*
 * Builds onshore drilling components and attaches two adapters to each. One reports whether the
 * project's profile has steam injection, and the other supplies decommissioning values. Both
 * Create overloads construct a DrillingOnshore from the project's field development profile, call
 * SetDrillingOnshoreAdapter and then SetDecommAdapter, and return the component. The
 * decommissioning adapter follows the offshore drilling pattern but reads the project's onshore
 * defaults under the ONSHOREDRILL type name and prices scrap from the onshore cost database. Both
 * adapters hold references to the project and component, and they query them on each read, so
 * their values follow later changes.
 */
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;


namespace RalnoTo.Questor.Domain.Factory
{
    class DrillingOnshoreFactory : ComponentFactory 
    {
        internal DrillingOnshoreFactory() { }

        /// <summary>
        /// componentSpecific is not used here. Both adapters are attached before the component is
        /// returned, so callers receive it fully connected.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            DrillingOnshore DrilingOnshore = new DrillingOnshore(DisplayName, Project.FieldDevProfile);

            SetDrillingOnshoreAdapter(DrilingOnshore, Project);
            SetDecommAdapter(DrilingOnshore, Project);

            return (QFieldDevComponent)DrilingOnshore;
        }

        /// <summary>
        /// Identical to the other overload apart from passing the supplied ID to the
        /// DrillingOnshore constructor.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            DrillingOnshore DrilingOnshore = new DrillingOnshore(DisplayName, ID, Project.FieldDevProfile);

            SetDrillingOnshoreAdapter(DrilingOnshore, Project);
            SetDecommAdapter(DrilingOnshore, Project);

            return (QFieldDevComponent)DrilingOnshore;
        }

        /// <summary>
        /// This adapter needs only the project, because the value it reports comes from the
        /// project's profile rather than from the component.
        /// </summary>
        private void SetDrillingOnshoreAdapter(DrillingOnshore drilingOnshore, QFieldDevProject Project)
        {
            DrillingOnshoreAdapter drillingOnshoreAdapter = new DrillingOnshoreAdapter(Project);
            drilingOnshore.Adapter = (IDrillingOnshoreAdapter)drillingOnshoreAdapter;
        }

        private void SetDecommAdapter(DrillingOnshore drillingOnshore, QFieldDevProject Project)
        {
            DrillingOnshoreDecommAdapter drillingOnshoreDecommAdapter = new DrillingOnshoreDecommAdapter(Project, drillingOnshore);
            drillingOnshore.DecommAdapter = drillingOnshoreDecommAdapter;
        }


       /// <summary>
       /// Keeps the project rather than its profile, so SteamInjection reads the project's current
       /// FieldDevProfile each time.
       /// </summary>
       private class DrillingOnshoreAdapter : IDrillingOnshoreAdapter       
        {
            public DrillingOnshoreAdapter(QFieldDevProject project)
            { Project = project; }

            /// <summary>
            /// Assigned only in the constructor. The private setter stops other code from rebinding
            /// the adapter to a different project.
            /// </summary>
            public QFieldDevProject Project { get; private set; }

            bool IDrillingOnshoreAdapter.SteamInjection
            {
                get
                {
                    // Reads the "SteamInjection" entry from the profile properties and converts it
                    // to a bool on every access.
                    return Project.FieldDevProfile.Properties["SteamInjection"].ToBoolean();
                }
            }
        }


        /// <summary>
        /// Onshore counterpart of the decommissioning adapter. The Capex getters read the
        /// component's cost tree and the Percentage getters read DecommissioningDefaultsOnshore.
        /// Both sides use the same category key, so each capex figure pairs with its percentage.
        /// </summary>
        class DrillingOnshoreDecommAdapter : ICompDecommValuesAdapter
        {
            /// <summary>
            /// ONSHOREDRILL selects this component type's row in the onshore defaults for every
            /// lookup in this adapter.
            /// </summary>
            private string ComponentTypeName = ComponentType.ONSHOREDRILL.ToString();
            private QFieldDevProject _project;
            private DrillingOnshore _DrillingOnshore;

            public DrillingOnshoreDecommAdapter(QFieldDevProject Project, DrillingOnshore DrillingOnshore)
            {
                _project = Project;
                _DrillingOnshore = DrillingOnshore;
            }

            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            {
                // Reads the onshore defaults, unlike the offshore drilling and GBS adapters, which
                // read the offshore ones.
                get { return _project.DecommissioningDefaultsOnshore.ComponentTypeDetailedDecommissioning(ComponentTypeName); }
            }

            double ICompDecommValuesAdapter.CapexEquipment
            {
                // Each Capex getter casts to IQCostEngine to reach RootCostValue and extracts one
                // category from it at call time.
                get { return ((IQCostEngine)_DrillingOnshore).RootCostValue.ExtractCost("Equipment"); }
            }

            double ICompDecommValuesAdapter.CapexMaterials
            {
                get { return ((IQCostEngine)_DrillingOnshore).RootCostValue.ExtractCost("Materials"); }
            }

            double ICompDecommValuesAdapter.CapexPrefabrication
            {
                get { return ((IQCostEngine)_DrillingOnshore).RootCostValue.ExtractCost("Prefabrication"); }
            }

            double ICompDecommValuesAdapter.CapexFabrication
            {
                get { return ((IQCostEngine)_DrillingOnshore).RootCostValue.ExtractCost("Fabrication"); }
            }

            double ICompDecommValuesAdapter.CapexConstruction
            {
                get { return ((IQCostEngine)_DrillingOnshore).RootCostValue.ExtractCost("Construction"); }
            }

            double ICompDecommValuesAdapter.CapexInstallation
            {
                get { return ((IQCostEngine)_DrillingOnshore).RootCostValue.ExtractCost("Installation"); }
            }

            double ICompDecommValuesAdapter.CapexHookupAndCom
            {
                get { return ((IQCostEngine)_DrillingOnshore).RootCostValue.ExtractCost("HUC"); }
            }

            double ICompDecommValuesAdapter.CapexDesignAndPm
            {
                get { return ((IQCostEngine)_DrillingOnshore).RootCostValue.ExtractCost("DesignProjMan"); }
            }

            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            {
                get { return ((IQCostEngine)_DrillingOnshore).RootCostValue.ExtractCost("InsCert"); }
            }

            double ICompDecommValuesAdapter.CapexContingency
            {
                get { return ((IQCostEngine)_DrillingOnshore).RootCostValue.ExtractCost("ContingTot"); }
            }

            double ICompDecommValuesAdapter.PercentageEquipment
            {
                // Gives the Equipment percentage from the onshore defaults. The remaining
                // Percentage getters differ only in the category key.
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Equipment"); }
            }

            double ICompDecommValuesAdapter.PercentageMaterials
            {
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Materials"); }
            }

            double ICompDecommValuesAdapter.PercentagePrefabrication
            {
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Prefabrication"); }
            }

            double ICompDecommValuesAdapter.PercentageFabrication
            {
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Fabrication"); }
            }

            double ICompDecommValuesAdapter.PercentageConstruction
            {
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Construction"); }
            }

            double ICompDecommValuesAdapter.PercentageInstallation
            {
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Installation"); }
            }

            double ICompDecommValuesAdapter.PercentageHookupAndCom
            {
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "HUC"); }
            }

            double ICompDecommValuesAdapter.PercentageDesignAndPm
            {
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "DesignProjMan"); }
            }

            double ICompDecommValuesAdapter.PercentageInsuranceAndCertification
            {
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "InsCert"); }
            }

            double ICompDecommValuesAdapter.PercentageContingency
            {
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "ContingTot"); }
            }

            double ICompDecommValuesAdapter.ScrapMaterialWeight_te
            {
                // The scrap weight is computed by the component itself.
                get { return _DrillingOnshore.ScrapSteelWeightTe(); }
            }


            bool ICompDecommValuesAdapter.IsMaterialScrapped
            {
                get
                {
                    // Only a stored value of exactly 1 marks material as scrapped; 0 or any
                    // fractional value returns false.
                    if (_project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Scrap") == 1)
                        return true;
                    else
                        return false;
                }
            }

            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
            {
                // Gives the scrap rate per tonne for MaterialSteelcsOnshore, read from the
                // component's onshore cost database rather than the offshore one. It is requested
                // in tonnes to match ScrapMaterialWeight_te.
                get { return _DrillingOnshore.CostOnshoreDatabase.GetItem(RalnoTo.Questor.DataAccess.DataBaseOnshore.MaterialSteelcsOnshore, QUnitID.Mass_Tonnes); }
            }
        }
    }
}
