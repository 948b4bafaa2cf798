/*
 * Builds onshore pipeline components and wires two adapters into each one. An environment adapter
 * is created first and passed to the PipelineOnshore constructor; it exposes site elevation and
 * monthly ambient temperature limits read from the project's production profile. After
 * construction the flow type is set to oil, and a decommissioning adapter is attached. That
 * adapter reads capex from the component's root cost value and reads percentages and the scrap
 * flag from the onshore decommissioning defaults under the ONSHOREPIPE type. The scrap rate comes
 * from the component's own ScrapMaterialUnitRate_te rather than from a cost database lookup.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>
    /// Keeps no fields, so each Create call builds independent adapters and a new component.
    /// </summary>
    internal class PipelineOnshoreFactory : ComponentFactory
    {
        #region Constructor

        internal PipelineOnshoreFactory()
        {

        }

        #endregion

        #region Create methods

        /// <summary>
        /// The environment adapter must be created before the component because the constructor
        /// takes it. Defaults and the decommissioning adapter are applied afterwards, so the
        /// returned component has both adapters attached.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            var a = new PipelineOnshoreAdapter(Project);
            var c = new PipelineOnshore(DisplayName, Project.FieldDevProfile, a);
            LoadComponentDefaults(c, componentSpecific);            
            SetDecommAdapter(c, Project);

            return c;
        }

        /// <summary>
        /// Follows the same sequence as the overload above; the only difference is that the
        /// supplied ID goes to the PipelineOnshore constructor.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            var a = new PipelineOnshoreAdapter(Project);
            var c = new PipelineOnshore(DisplayName, ID, Project.FieldDevProfile, a);
            LoadComponentDefaults(c, componentSpecific);            
            SetDecommAdapter(c, Project);

            return c;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Oil is the onshore default, where the offshore factory uses gas. The enum is cast to int
        /// for SetFlowType, which is called through IComponentPipeline.
        /// </summary>
        private void LoadComponentDefaults(PipelineOnshore pipelineOnshore, object componentSpecific)
        {           
            ((IComponentPipeline)pipelineOnshore).SetFlowType((int)FlowType.Oil);
        }

        /// <summary>
        /// Creates a two-way link: the adapter holds the component, and the component's
        /// DecommAdapter holds the adapter.
        /// </summary>
        private void SetDecommAdapter(PipelineOnshore pipelineOnshore, QFieldDevProject Project)
        {
            var r = new PipelineOnshoreDecommAdapter(Project, pipelineOnshore);
            pipelineOnshore.DecommAdapter = r;
        }

        #endregion

        #region Private classes

        /// <summary>
        /// Holds only the project and stores no environment values, so each property reads the
        /// profile again on every access.
        /// </summary>
        private class PipelineOnshoreAdapter : ICompAdapter, IPipelineOnshoreAdapter
        {
            public PipelineOnshoreAdapter(QFieldDevProject project)
            {
                this.Project = project;
            }

            /// <summary>
            /// This property is get-only and is assigned once in the constructor, so an adapter
            /// stays bound to one project.
            /// </summary>
            private QFieldDevProject Project { get;}

            double IPipelineOnshoreAdapter.Elevation_m => 
                Project.FieldDevProfile.Properties["Elevation"].ToDouble(QUnitID.Length_Metres);
            /// <summary>
            /// The minimum air temperature is the profile's minimum monthly value, converted to
            /// degrees Centigrade.
            /// </summary>
            double IPipelineOnshoreAdapter.MinAmbientAirTemperature_degC => 
                Project.FieldDevProfile.Properties["MinMonthlyAmbientTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            double IPipelineOnshoreAdapter.MaxAmbientAirTemperature_degC =>
                Project.FieldDevProfile.Properties["MaxMonthlyAmbientTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
        }       

        /// <summary>
        /// Provides the same members as the offshore decommissioning adapter, but reads
        /// DecommissioningDefaultsOnshore and uses a different scrap-rate source.
        /// </summary>
        private class PipelineOnshoreDecommAdapter : ICompDecommValuesAdapter
        {
            #region fields 

            private QFieldDevProject _project;
            private PipelineOnshore _PipelineOnshore;
            /// <summary>
            /// Derived from the ONSHOREPIPE enum name, so changing that name changes which onshore
            /// default rows are matched.
            /// </summary>
            private string ComponentTypeName = ComponentType.ONSHOREPIPE.ToString();

            #endregion

            #region constructors 

            public PipelineOnshoreDecommAdapter(QFieldDevProject Project, PipelineOnshore PipelineOnshore)
            {
                _project = Project;
                _PipelineOnshore = PipelineOnshore;
            }

            #endregion

            #region methods 

            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            {
                get
                {
                    // Checks the onshore table, not the offshore one, to decide whether this type
                    // uses detailed decommissioning.
                    return _project.DecommissioningDefaultsOnshore.ComponentTypeDetailedDecommissioning(ComponentTypeName);
                }
            }

            double ICompDecommValuesAdapter.CapexEquipment
            {
                get
                {
                    // Each capex property passes a category key to ExtractCost, and the matching
                    // percentage property below uses the same key.
                    return ((IQCostEngine)_PipelineOnshore).RootCostValue.ExtractCost("Equipment");
                }
            }

            double ICompDecommValuesAdapter.CapexMaterials
            {
                get
                {
                    return ((IQCostEngine)_PipelineOnshore).RootCostValue.ExtractCost("Materials");
                }
            }

            double ICompDecommValuesAdapter.CapexPrefabrication
            {
                get
                {
                    return ((IQCostEngine)_PipelineOnshore).RootCostValue.ExtractCost("Prefabrication");
                }
            }

            double ICompDecommValuesAdapter.CapexFabrication
            {
                get
                {
                    return ((IQCostEngine)_PipelineOnshore).RootCostValue.ExtractCost("Fabrication");
                }
            }

            double ICompDecommValuesAdapter.CapexConstruction
            {
                get
                {
                    return ((IQCostEngine)_PipelineOnshore).RootCostValue.ExtractCost("Construction");
                }
            }

            double ICompDecommValuesAdapter.CapexInstallation
            {
                get
                {
                    return ((IQCostEngine)_PipelineOnshore).RootCostValue.ExtractCost("Installation");
                }
            }

            double ICompDecommValuesAdapter.CapexHookupAndCom
            {
                get
                {
                    // "HUC" is shared with PercentageHookupAndCom, which keeps the hookup capex
                    // and its percentage paired.
                    return ((IQCostEngine)_PipelineOnshore).RootCostValue.ExtractCost("HUC");
                }
            }

            double ICompDecommValuesAdapter.CapexDesignAndPm
            {
                get
                {
                    return ((IQCostEngine)_PipelineOnshore).RootCostValue.ExtractCost("DesignProjMan");
                }
            }

            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            {
                get
                {
                    return ((IQCostEngine)_PipelineOnshore).RootCostValue.ExtractCost("InsCert");
                }
            }

            double ICompDecommValuesAdapter.CapexContingency
            {
                get
                {
                    return ((IQCostEngine)_PipelineOnshore).RootCostValue.ExtractCost("ContingTot");
                }
            }

            double ICompDecommValuesAdapter.PercentageEquipment
            {
                get
                {
                    // Each percentage is a row lookup by component type name and category key in
                    // the onshore defaults.
                    return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Equipment");
                }
            }

            double ICompDecommValuesAdapter.PercentageMaterials
            {
                get
                {
                    return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Materials");
                }
            }

            double ICompDecommValuesAdapter.PercentagePrefabrication
            {
                get
                {
                    return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Prefabrication");
                }
            }

            double ICompDecommValuesAdapter.PercentageFabrication
            {
                get
                {
                    return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Fabrication");
                }
            }

            double ICompDecommValuesAdapter.PercentageConstruction
            {
                get
                {
                    return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Construction");
                }
            }

            double ICompDecommValuesAdapter.PercentageInstallation
            {
                get
                {
                    return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Installation");
                }
            }

            double ICompDecommValuesAdapter.PercentageHookupAndCom
            {
                get
                {
                    return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "HUC");
                }
            }

            double ICompDecommValuesAdapter.PercentageDesignAndPm
            {
                get
                {
                    return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "DesignProjMan");
                }
            }

            double ICompDecommValuesAdapter.PercentageInsuranceAndCertification
            {
                get
                {
                    return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "InsCert");
                }
            }

            double ICompDecommValuesAdapter.PercentageContingency
            {
                get
                {
                    return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "ContingTot");
                }
            }

            double ICompDecommValuesAdapter.ScrapMaterialWeight_te
            {
                get
                {
                    // The weight comes from the component's steel weight calculation, in tonnes as
                    // the property name states.
                    return _PipelineOnshore.ScrapSteelWeightTe();
                }
            }

            bool ICompDecommValuesAdapter.IsMaterialScrapped
            {
                get
                {
                    // Only a stored value of exactly 1.0 marks the material as scrapped. Values
                    // like 0.5 or 0.0 return false.
                    if (_project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Scrap") == 1.0)
                    {
                        return true;
                    }
                    return false;
                }
            }

            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
            {
                get
                {
                    // Reads the rate directly from the component instead of choosing a cost
                    // database item by material.
                    return _PipelineOnshore.ScrapMaterialUnitRate_te;
                }
            }

            #endregion
        }

        #endregion
    }
}
