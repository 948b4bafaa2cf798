/*
 * Creates offshore power cable components and connects each one to its project through two
 * adapters. Both Create overloads build the cable, with or without a given ID, then attach a site
 * adapter and a decommissioning adapter before returning it; componentSpecific is never read. The
 * adapters keep references rather than values and read on every property access, so later edits to
 * the field development profile or the offshore decommissioning defaults reach existing cables
 * without rebuilding them. The decommissioning adapter pairs ten cost categories from the cable's
 * root cost tree with percentages from the offshore defaults table under the same category keys,
 * and passes the scrap weight and rate straight through from the cable.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>
    /// Builds offshore power cables. Each one gets a site adapter for water depth and distance and
    /// a decommissioning adapter that reads the offshore defaults.
    /// </summary>
    internal class PowerCableOffshoreFactory : ComponentFactory
    {
        #region Constructor

        /// <summary>
        /// The constructor does no setup of its own; all per-cable wiring happens in Create.
        /// </summary>
        internal PowerCableOffshoreFactory()
            :base()
        {
            
        }

        #endregion

        #region Create methods

        /// <summary>
        /// The site adapter is assigned after construction, so PowerCableOffshore has no site data
        /// until SetPowerCableOffshoreDetails runs.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            // No flow type or other defaults are loaded here, and the cable is built from the
            // display name alone, without the project's field development profile.
            var c = new PowerCableOffshore(DisplayName);
            // Neither adapter class reads the other, so swapping these two steps changes nothing
            // in the adapters themselves.
            SetPowerCableOffshoreDetails(c, Project);            
            SetDecommAdapter(c, Project);

            return c;
        }

        /// <summary>
        /// Same as the other overload but keeps the given ID.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {

            var c = new PowerCableOffshore(DisplayName, ID);
            // These steps repeat the other overload step for step, so any change to the wiring
            // must be made in both places.
            SetPowerCableOffshoreDetails(c, Project);            
            SetDecommAdapter(c, Project);

            return c;
        }

        /// <summary>
        /// Its only step is attaching the site adapter.
        /// </summary>
        private void SetPowerCableOffshoreDetails(PowerCableOffshore PowerCableOffshore, QFieldDevProject Project)
        {
            SetPowerCableOffshoreAdapter(PowerCableOffshore, Project);
        }

        private void SetPowerCableOffshoreAdapter(PowerCableOffshore PowerCableOffshore, QFieldDevProject Project)
        {
            // Each cable gets its own adapter instance, but every instance reads the same project
            // object.
            var a = new PowerCableOffshoreAdapter(Project);
            // Assigning replaces any adapter the cable already had.
            PowerCableOffshore.Adapter = a;
        }

        private void SetDecommAdapter(PowerCableOffshore powerCable, QFieldDevProject Project)
        {
            // The adapter holds the cable itself, so cost lookups see the cable's cost tree as it
            // is when a property is read, not as it was at creation.
            var r = new PowerCableOffshoreDecommAdapter(Project, powerCable);
            powerCable.DecommAdapter = r;
        }

        #endregion

        #region Private classes

        /// <summary>
        /// Reads water depth in metres and distance in kilometres live from the field development
        /// profile.
        /// </summary>
        private class PowerCableOffshoreAdapter : ICompAdapter, IPowerCableOffshoreAdapter
        {           
            /// <summary>
            /// The project reference is the only state; no site values are cached.
            /// </summary>
            private QFieldDevProject _project;

            public PowerCableOffshoreAdapter(QFieldDevProject Project)
            {                
                _project = Project;
            }

            double IPowerCableOffshoreAdapter.WaterDepth_m
            {
                get
                {
                    // The property is looked up by its string name on each call, so a misspelt key
                    // would only show up at run time.
                    return _project.FieldDevProfile.Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
                }
            }

            double IPowerCableOffshoreAdapter.DistanceToOperationsBase_km
            {
                get
                {
                    // The DistanceToOperationsBase_km value is taken from the
                    // "DistanceToInfrastructure" property.
                    return _project.FieldDevProfile.Properties["DistanceToInfrastructure"].ToDouble(QUnitID.Length_Kilometres);
                }
            }
        }

        /// <summary>
        /// Same mapping as the pipeline adapters, but it uses the "PowerCableOffshore" key in the
        /// offshore defaults table.
        /// </summary>
        private class PowerCableOffshoreDecommAdapter : ICompDecommValuesAdapter
        {
            #region fields 

            private QFieldDevProject _project;
            private PowerCableOffshore _powerCable;
            /// <summary>
            /// The row key is whatever ToString returns for the enum member, which is its declared
            /// name; renaming the member changes which rows of the defaults table are read.
            /// </summary>
            private string ComponentTypeName = ComponentType.POWERCABLEOFFSHORE.ToString();

            #endregion

            #region constructors 

            public PowerCableOffshoreDecommAdapter(QFieldDevProject Project, PowerCableOffshore powerCable)
            {
                _project = Project;
                _powerCable = powerCable;
            }

            #endregion

            #region methods 

            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            {
                get
                {
                    // The answer is decided per component type, not per cable, so every offshore
                    // power cable in the project gets the same value.
                    return _project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName);
                }
            }

            /// <summary>
            /// Each Capex property pulls one category from the root cost tree by its string key.
            /// These keys must match the cost engine's category names exactly.
            /// </summary>
            double ICompDecommValuesAdapter.CapexEquipment
            {
                get
                {
                    return ((IQCostEngine)_powerCable).RootCostValue.ExtractCost("Equipment");
                }
            }

            double ICompDecommValuesAdapter.CapexMaterials
            {
                get
                {
                    return ((IQCostEngine)_powerCable).RootCostValue.ExtractCost("Materials");
                }
            }

            double ICompDecommValuesAdapter.CapexPrefabrication
            {
                get
                {
                    return ((IQCostEngine)_powerCable).RootCostValue.ExtractCost("Prefabrication");
                }
            }

            double ICompDecommValuesAdapter.CapexFabrication
            {
                get
                {
                    return ((IQCostEngine)_powerCable).RootCostValue.ExtractCost("Fabrication");
                }
            }

            double ICompDecommValuesAdapter.CapexConstruction
            {
                get
                {
                    return ((IQCostEngine)_powerCable).RootCostValue.ExtractCost("Construction");
                }
            }

            double ICompDecommValuesAdapter.CapexInstallation
            {
                get
                {
                    return ((IQCostEngine)_powerCable).RootCostValue.ExtractCost("Installation");
                }
            }

            double ICompDecommValuesAdapter.CapexHookupAndCom
            {
                get
                {
                    // The cost key is HUC, not the property name, so a search for HookupAndCom
                    // will not find this category in the cost tree.
                    return ((IQCostEngine)_powerCable).RootCostValue.ExtractCost("HUC");
                }
            }

            double ICompDecommValuesAdapter.CapexDesignAndPm
            {
                get
                {
                    // As with HUC, the key DesignProjMan differs from the property name and must
                    // be matched exactly.
                    return ((IQCostEngine)_powerCable).RootCostValue.ExtractCost("DesignProjMan");
                }
            }

            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            {
                get
                {
                    // The key InsCert is the same one the matching percentage reads below.
                    return ((IQCostEngine)_powerCable).RootCostValue.ExtractCost("InsCert");
                }
            }

            double ICompDecommValuesAdapter.CapexContingency
            {
                get
                {
                    // The key ContingTot is the same one the matching percentage reads below.
                    return ((IQCostEngine)_powerCable).RootCostValue.ExtractCost("ContingTot");
                }
            }

            /// <summary>
            /// Each percentage uses the same category keys as the Capex properties, read from the
            /// offshore defaults table.
            /// </summary>
            double ICompDecommValuesAdapter.PercentageEquipment
            {
                get
                {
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
                    // Using HUC here as well keeps this percentage paired with CapexHookupAndCom.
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
                    // This is the last of the ten category keys; adding a category means adding
                    // both a Capex and a Percentage property with the same key.
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "ContingTot");
                }
            }

            double ICompDecommValuesAdapter.ScrapMaterialWeight_te
            {
                get
                {
                    // The scrap weight is a property of the cable itself, whereas the pipelines
                    // compute steel weight through ScrapSteelWeightTe().
                    return _powerCable.ScrapMaterialWeight_te;
                }
            }

            bool ICompDecommValuesAdapter.IsMaterialScrapped
            {
                get
                {
                    // Scrapping applies only when the stored value is exactly 1.0. Any other value
                    // counts as not scrapped.
                    if (_project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1.0)
                    {
                        // Only a stored value of exactly 1.0 reaches this line.
                        return true;
                    }
                    // A value such as 0.999, for example from a rounded import, ends here and
                    // counts as not scrapped.
                    return false;
                }
            }

            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
            {
                get
                {
                    // Both scrap values come straight from the cable with no conversion here, so
                    // the cable's own properties decide the units the estimate receives.
                    return _powerCable.ScrapMaterialUnitRate_te;
                }
            }
  
            #endregion
        }

        #endregion
    }
}
