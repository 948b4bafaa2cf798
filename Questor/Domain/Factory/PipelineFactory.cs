/*
 * Builds offshore pipeline components and gives each one an adapter that supplies its
 * decommissioning figures. Both Create overloads construct a Pipeline from the project's
 * production profile, set its flow type to gas, and then attach a PipelineDecommAdapter holding
 * the project and the new pipeline. The adapter computes every value when it is read. Capex
 * figures come from the pipeline's root cost value by category key, while percentages and the
 * scrap flag come from the project's offshore decommissioning defaults for the pipeline component
 * type. The scrap rate is looked up in the pipeline's cost database according to the pipeline's
 * material.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>
    /// Holds no state of its own, so every Create call produces a new pipeline and a new adapter
    /// that are not shared with earlier calls.
    /// </summary>
    internal class PipelineFactory : ComponentFactory
    {
        #region Constructor

        internal PipelineFactory()
            :base()
        {
            
        }

        #endregion

        #region Create methods

        /// <summary>
        /// Steps run in a fixed order: construct, apply defaults, then attach the decommissioning
        /// adapter, so the returned component already has an adapter. Project must be non-null
        /// because its FieldDevProfile is read at the first step.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {  
            var c = new Pipeline(DisplayName, Project.FieldDevProfile);            

            LoadComponentDefaults(c, Project.FieldDevProfile, componentSpecific);            

            SetDecommAdapter(c, Project);

            return c;
        }

        /// <summary>
        /// Performs the same steps as the other overload; the only difference is that the caller's
        /// ID goes to the Pipeline constructor.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            var c = new Pipeline(DisplayName, ID, Project.FieldDevProfile);   
         
            LoadComponentDefaults(c, Project.FieldDevProfile, componentSpecific);            
            
            SetDecommAdapter(c, Project);

            return c;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The gas default is applied by casting the enum to int and calling SetFlowType through
        /// the IComponentPipeline interface, because that method is reached through the interface
        /// rather than through Pipeline directly.
        /// </summary>
        private void LoadComponentDefaults(Pipeline pipeline, ProductionProfile profile, object componentSpecific)
        {           
            //Some defaults
            ((IComponentPipeline)pipeline).SetFlowType((int)FlowType.Gas);
        }

        /// <summary>
        /// Links the pipeline and the adapter in both directions: the adapter holds the pipeline,
        /// and the pipeline's DecommAdapter holds the adapter.
        /// </summary>
        private void SetDecommAdapter(Pipeline pipeline, QFieldDevProject Project)
        {
            var r = new PipelineDecommAdapter(Project, pipeline);
            pipeline.DecommAdapter = r;
        }

        #endregion

        #region Private classes

        /// <summary>
        /// Implements ICompDecommValuesAdapter explicitly, so its members are reachable only
        /// through that interface. It reads live data from the pipeline and the project on each
        /// access and stores no results.
        /// </summary>
        private class PipelineDecommAdapter : ICompDecommValuesAdapter
        {
            #region fields 

            /// <summary>
            /// Source of the offshore decommissioning defaults used by the percentage, scrap-flag
            /// and detailed-decommissioning properties.
            /// </summary>
            private QFieldDevProject _project;
            /// <summary>
            /// Source of the capex breakdown, the scrap weight, the material and the cost database.
            /// </summary>
            private Pipeline _pipeline;
            /// <summary>
            /// The key is taken from the enum name, so renaming ComponentType.PIPELINE changes
            /// which rows of the defaults table are read.
            /// </summary>
            private string ComponentTypeName = ComponentType.PIPELINE.ToString();

            #endregion

            #region constructors 

            public PipelineDecommAdapter(QFieldDevProject Project, Pipeline pipeline)
            {
                _project = Project;
                _pipeline = pipeline;
            }

            #endregion

            #region methods 

            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            {
                get
                {
                    // Asks the offshore defaults table whether the pipeline component type uses
                    // detailed decommissioning, keyed by ComponentTypeName.
                    return _project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName);
                }
            }

            double ICompDecommValuesAdapter.CapexEquipment
            {
                get
                {
                    // The capex properties each pass one category key to ExtractCost on the
                    // pipeline's root cost value. The same keys are used by the matching
                    // percentage properties below, so CapexEquipment and PercentageEquipment both
                    // refer to "Equipment".
                    return ((IQCostEngine)_pipeline).RootCostValue.ExtractCost("Equipment");
                }
            }

            double ICompDecommValuesAdapter.CapexMaterials
            {
                get 
                {
                    return ((IQCostEngine)_pipeline).RootCostValue.ExtractCost("Materials");
                }
            }

            double ICompDecommValuesAdapter.CapexPrefabrication
            {
                get 
                {
                    return ((IQCostEngine)_pipeline).RootCostValue.ExtractCost("Prefabrication");
                }
            }

            double ICompDecommValuesAdapter.CapexFabrication
            {
                get 
                {
                    return ((IQCostEngine)_pipeline).RootCostValue.ExtractCost("Fabrication");
                }
            }

            double ICompDecommValuesAdapter.CapexConstruction
            {
                get 
                {
                    return ((IQCostEngine)_pipeline).RootCostValue.ExtractCost("Construction");
                }
            }

            double ICompDecommValuesAdapter.CapexInstallation
            {
                get 
                {
                    return ((IQCostEngine)_pipeline).RootCostValue.ExtractCost("Installation");
                }
            }

            double ICompDecommValuesAdapter.CapexHookupAndCom
            {
                get 
                {
                    // The key "HUC" here pairs with the "HUC" key read by PercentageHookupAndCom.
                    return ((IQCostEngine)_pipeline).RootCostValue.ExtractCost("HUC");
                }
            }

            double ICompDecommValuesAdapter.CapexDesignAndPm
            {
                get 
                {
                    return ((IQCostEngine)_pipeline).RootCostValue.ExtractCost("DesignProjMan");
                }
            }

            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            {
                get
                {
                    return ((IQCostEngine)_pipeline).RootCostValue.ExtractCost("InsCert");
                }
            }

            double ICompDecommValuesAdapter.CapexContingency
            {
                get 
                {
                    // The contingency key "ContingTot" is shared with PercentageContingency.
                    return ((IQCostEngine)_pipeline).RootCostValue.ExtractCost("ContingTot");
                }
            }

            double ICompDecommValuesAdapter.PercentageEquipment
            {
                get
                {
                    // Percentages come from the offshore defaults table, looked up by the
                    // component type name together with the same category key that the capex
                    // property uses.
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Equipment");
                }
            }

            double ICompDecommValuesAdapter.PercentageMaterials
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Materials");
                }
            }

            double ICompDecommValuesAdapter.PercentagePrefabrication
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Prefabrication");
                }
            }

            double ICompDecommValuesAdapter.PercentageFabrication
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Fabrication");
                }
            }

            double ICompDecommValuesAdapter.PercentageConstruction
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Construction");
                }
            }

            double ICompDecommValuesAdapter.PercentageInstallation
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Installation");
                }
            }

            double ICompDecommValuesAdapter.PercentageHookupAndCom
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "HUC");
                }
            }

            double ICompDecommValuesAdapter.PercentageDesignAndPm
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "DesignProjMan");
                }
            }

            double ICompDecommValuesAdapter.PercentageInsuranceAndCertification
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "InsCert");
                }
            }

            double ICompDecommValuesAdapter.PercentageContingency
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "ContingTot");
                }
            }

            double ICompDecommValuesAdapter.ScrapMaterialWeight_te
            {
                get
                {
                    // The scrap weight comes from the pipeline's steel weight calculation, in
                    // tonnes as the property name states.
                    return _pipeline.ScrapSteelWeightTe();
                }
            }

            bool ICompDecommValuesAdapter.IsMaterialScrapped
            {
                get 
                {
                    // The stored default must equal exactly 1.0 to count as scrapped. Any other
                    // value, such as 0.0 or 0.99, returns false.
                    if (_project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1.0)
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
                    // Tonnes are requested so the rate matches the unit of ScrapMaterialWeight_te.
                    QUnitID qUnitId = QUnitID.Mass_Tonnes;
                    // The pipeline's "Material" property is read as an int and cast to Material,
                    // and ChooseOffshore picks one of the nine data items. The first four
                    // arguments are the same steel item, so any material that selects one of those
                    // slots gets the same rate.
                    DataItem item = ((Material)((IQDecommTechnicalEngine)_pipeline).Properties.Items("Material").ToInt()).ChooseOffshore(
                        DataItem.QPipe_SteelPipeOffshore, DataItem.QPipe_SteelPipeOffshore,
                        DataItem.QPipe_SteelPipeOffshore, DataItem.QPipe_SteelPipeOffshore,
                        DataItem.QPipe_PipelineAlum,
                        DataItem.QPipe_PipelineCopper, DataItem.QPipe_SteelPipePROACT,
                        DataItem.QPipe_PipelineSS, DataItem.QPipe_PipelineTitanium);
                    // The pipeline is cast to QFieldDevComponent to reach its CostDatabase, which
                    // returns the chosen item's cost per tonne.
                    return ((QFieldDevComponent)_pipeline).CostDatabase.GetItem(item, qUnitId);
                }
            }

            #endregion
        }

        #endregion
    }
}
