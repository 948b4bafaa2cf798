/*
 * Creates spar buoy components and wires two adapters into each one. Both Create overloads build
 * the buoy, set its main adapter and its specific type, then set its decommissioning adapter. The
 * main adapter answers sizing questions from the project's water depth and from the topside
 * superstructure linked to the buoy, falling back to zero when no topside is found. The
 * decommissioning adapter pairs each capex category taken from the buoy's own cost tree with the
 * offshore decommissioning percentage for the same category under the spar buoy type name. It also
 * supplies the scrap weight, the scrap flag and the scrap rate.
 */
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Factory
{
    internal class SparBuoyFactory : ComponentFactory
	{
		internal SparBuoyFactory()
		{
		}

        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            SparBuoy sparBuoy = new SparBuoy(DisplayName);
            SetSparBuoyDetails(sparBuoy, Project, componentSpecific);
            SetDecommAdapter(sparBuoy, Project);

            return sparBuoy;
        }

        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            SparBuoy sparBuoy = new SparBuoy(DisplayName, ID);
            SetSparBuoyDetails(sparBuoy, Project, componentSpecific);
            SetDecommAdapter(sparBuoy, Project);

            return sparBuoy;
        }

        #region Set Methods

        /// <summary>
        /// Groups the adapter and specific-type steps that both Create overloads share.
        /// </summary>
        private void SetSparBuoyDetails(SparBuoy sparBuoy, QFieldDevProject Project, object componentSpecific)
        {
            SetSparBuoyAdapter(sparBuoy, Project);
            SetSparBuoyType(sparBuoy, componentSpecific);
        }

        private void SetSparBuoyAdapter(SparBuoy sparBuoy, QFieldDevProject Project)
        {
            SparBuoyAdapter sparBuoyAdapter = new SparBuoyAdapter(Project, sparBuoy);
            sparBuoy.Adapter = sparBuoyAdapter;
        }

        private class SparBuoyAdapter : ISparBuoyAdapter
        {
            #region Private Members

            private QFieldDevProject _project;
            private SparBuoy _sparBuoy;
            #endregion Private Members

            #region Public Constructors

            public SparBuoyAdapter(QFieldDevProject Project, SparBuoy sparBuoy)
            {
                _project = Project;
                _sparBuoy = sparBuoy;
            }
            #endregion Public Constructors

            #region ISparBuoyAdapter Members

            /// <summary>
            /// Read from the project profile on every access and converted to metres.
            /// </summary>
            public double WaterDepth_m => this._project.FieldDevProfile.Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres);

            /// <summary>
            /// With no linked topside this yields 0.0 instead of throwing.
            /// </summary>
            public double TopsidesOperatingWeightTe => this.LinkedTopside?.OperatingWeightTe() ?? 0.0;

            /// <summary>
            /// One riser per platform well plus one more, so a topside with 4 wells gives 5. With
            /// no topside the null-conditional makes the sum null, and ?? turns it into 0.
            /// </summary>
            public int NumberOfRisers => (this.LinkedTopside?.NumberOfPlatformWells() + 1) ?? 0;
                

            /// <summary>
            /// Looks up the buoy's superstructure each time it is read. A component that does not
            /// implement IComponentSuperstructure also gives null through the as cast.
            /// </summary>
            private IComponentSuperstructure LinkedTopside
            {
                get
                {
                    IComponentSuperstructure superStructure = null;
                    QFieldDevComponent comp = _sparBuoy.GetSuperStructure();
                    if (comp != null)
                    {
                        superStructure = comp as IComponentSuperstructure;
                    }
                    return superStructure;
                }
            }

            /// <summary>
            /// True exactly when LinkedTopside resolves to a superstructure, so it agrees with the
            /// zero fallbacks above.
            /// </summary>
            public bool HasLinkedTopsides 
            { 
                get 
                {
                    // has linked topsides
                    if (LinkedTopside != null)
                        return true;
                    return false;
                } 
            }
            /// <summary>
            /// Fixed at true for every spar buoy, independent of project data.
            /// </summary>
            public bool HasDrillingFacilities { get { return true; } }

            #endregion ISparBuoyAdapter Members
        }

        /// <summary>
        /// Only a boxed SpecificType value is taken. Null or any other object, including a string
        /// naming a type, leaves the buoy at NotApplicable.
        /// </summary>
        private void SetSparBuoyType(SparBuoy sparBuoy, object componentSpecific)
        {
            string componentSpecific_NullChk = componentSpecific?.ToString() ?? string.Empty;

            SpecificType specificType = SpecificType.NotApplicable;
            if (componentSpecific is SpecificType)
                sparBuoy.SpecificType = (SpecificType)componentSpecific;
            else
                sparBuoy.SpecificType = specificType;
        }

        #endregion Set Methods

        #region Adapter Methods

        #region Decommissioning Adapter

        /// <summary>
        /// Each buoy gets its own decommissioning adapter, bound to the project and the buoy.
        /// </summary>
        private void SetDecommAdapter(SparBuoy sparBuoy, QFieldDevProject Project)
        {
            SparBuoyDecommAdapter nullDecommAdapter = new SparBuoyDecommAdapter(Project, sparBuoy);
            sparBuoy.DecommAdapter = nullDecommAdapter;
        }

        /// <summary>
        /// All members are explicit interface implementations, so they are reachable only through
        /// ICompDecommValuesAdapter. Values are fetched when read, not captured at construction.
        /// </summary>
        private class SparBuoyDecommAdapter : ICompDecommValuesAdapter
        {
            private QFieldDevProject _project;
            private SparBuoy _SparBuoy;
            /// <summary>
            /// The enum name is the key into the offshore decommissioning defaults, both for the
            /// detailed-decommissioning flag and for every percentage and scrap lookup.
            /// </summary>
            private string ComponentTypeName = ComponentType.SPARBUOY.ToString();

            public SparBuoyDecommAdapter(QFieldDevProject Project, SparBuoy SparBuoy)
            {
                _project = Project;
                _SparBuoy = SparBuoy;
            }


            /// <summary>
            /// Reports whether the spar buoy type is marked for detailed decommissioning in the
            /// project's offshore defaults.
            /// </summary>
            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            { get { return _project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName); } }

            /// <summary>
            /// Each capex getter casts the buoy to IQCostEngine and extracts one named category
            /// from its root cost value. The hard cast throws InvalidCastException if the buoy does
            /// not implement that interface.
            /// </summary>
            double ICompDecommValuesAdapter.CapexEquipment
            { get { return ((IQCostEngine)_SparBuoy).RootCostValue.ExtractCost("Equipment"); } }

            double ICompDecommValuesAdapter.CapexMaterials
            { get { return ((IQCostEngine)_SparBuoy).RootCostValue.ExtractCost("Materials"); } }

            double ICompDecommValuesAdapter.CapexPrefabrication
            { get { return ((IQCostEngine)_SparBuoy).RootCostValue.ExtractCost("Prefabrication"); } }

            double ICompDecommValuesAdapter.CapexFabrication
            { get { return ((IQCostEngine)_SparBuoy).RootCostValue.ExtractCost("Fabrication"); } }

            double ICompDecommValuesAdapter.CapexConstruction
            { get { return ((IQCostEngine)_SparBuoy).RootCostValue.ExtractCost("Construction"); } }

            double ICompDecommValuesAdapter.CapexInstallation
            { get { return ((IQCostEngine)_SparBuoy).RootCostValue.ExtractCost("Installation"); } }

            /// <summary>
            /// HUC, DesignProjMan, InsCert and ContingTot are the category keys shared with the
            /// matching percentage getters below, so each capex value lines up with its percentage.
            /// </summary>
            double ICompDecommValuesAdapter.CapexHookupAndCom
            { get { return ((IQCostEngine)_SparBuoy).RootCostValue.ExtractCost("HUC"); } }

            double ICompDecommValuesAdapter.CapexDesignAndPm
            { get { return ((IQCostEngine)_SparBuoy).RootCostValue.ExtractCost("DesignProjMan"); } }

            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            { get { return ((IQCostEngine)_SparBuoy).RootCostValue.ExtractCost("InsCert"); } }

            double ICompDecommValuesAdapter.CapexContingency
            { get { return ((IQCostEngine)_SparBuoy).RootCostValue.ExtractCost("ContingTot"); } }

            /// <summary>
            /// Percentages use the same category keys as the capex getters, looked up under the
            /// spar buoy type name.
            /// </summary>
            double ICompDecommValuesAdapter.PercentageEquipment
            { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Equipment"); } }

            double ICompDecommValuesAdapter.PercentageMaterials
            { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Materials"); } }

            double ICompDecommValuesAdapter.PercentagePrefabrication
            { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Prefabrication"); } }

            double ICompDecommValuesAdapter.PercentageFabrication
            { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Fabrication"); } }

            double ICompDecommValuesAdapter.PercentageConstruction
            { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Construction"); } }

            double ICompDecommValuesAdapter.PercentageInstallation
            { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Installation"); } }

            double ICompDecommValuesAdapter.PercentageHookupAndCom
            { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "HUC"); } }

            double ICompDecommValuesAdapter.PercentageDesignAndPm
            { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "DesignProjMan"); } }

            double ICompDecommValuesAdapter.PercentageInsuranceAndCertification
            { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "InsCert"); } }

            double ICompDecommValuesAdapter.PercentageContingency
            { get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "ContingTot"); } }

            /// <summary>
            /// The weight comes from the buoy itself in tonnes, matching the per-tonne rate below.
            /// </summary>
            double ICompDecommValuesAdapter.ScrapMaterialWeight_te
            { get { return _SparBuoy.ScrapSteelWeightTe(); } }

            bool ICompDecommValuesAdapter.IsMaterialScrapped
            {
                get
                {
                    // Scrap is stored as a number, and only an exact 1.0 counts as scrapped: 0.0
                    // or 0.5 both give false.
                    if (_project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1.0)
                        return true;
                    else
                        return false;
                }
            }

            /// <summary>
            /// The rate is requested from the buoy's own cost database in tonnes (QUnitID.Mass_Tonnes), so
            /// it pairs with ScrapMaterialWeight_te.
            /// </summary>
            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
            { get { return _SparBuoy.CostDatabase.GetItem((DataItem)DatabaseEconomic.ScrapSteelStd, QUnitID.Mass_Tonnes); } }
        } //class

        #endregion Decommission Adapter

        #endregion Adapter Methods
    }


}
