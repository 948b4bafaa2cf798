/*
 * Builds Jacket components and connects each one to two private adapters that supply values from
 * the owning project and from the jacket's linked superstructure. Both Create overloads construct
 * the Jacket, attach a JacketAdapter, check and set the specific jacket type, then attach a
 * JacketDecommAdapter. The JacketAdapter reads water depth and disposal distance from the
 * project's field development profile. It forwards weight, rate and count queries to whatever
 * GetSuperStructure returns, and falls back to zero when nothing is linked. The
 * JacketDecommAdapter pairs capex categories from the jacket's root cost value with matching
 * percentages and scrap settings from the project's offshore decommissioning defaults.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>
    /// Represents a factory for Jacket components
    /// </summary>
    class JacketFactory : ComponentFactory
    {
        internal JacketFactory() { }

        #region IComponentFactory Members

        /// <summary>
        /// Builds a jacket from a display name alone. If componentSpecific is rejected by
        /// SetJacketType, the exception leaves Create before the decommissioning adapter is set,
        /// and no jacket is returned.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            Jacket newJacket = new Jacket(DisplayName);
            SetJacketDetails(newJacket, Project, componentSpecific);
            SetDecommAdapter(newJacket, Project);
            return newJacket;
        }

        /// <summary>
        /// Follows the same steps as the other overload but passes a caller-supplied ID to the
        /// Jacket constructor.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            Jacket newJacket = new Jacket(DisplayName, ID);
            SetJacketDetails(newJacket, Project, componentSpecific);
            SetDecommAdapter(newJacket, Project);
            return newJacket;
        }

        /// <summary>
        /// Attaches the jacket adapter before validating the type, so a jacket that fails the type
        /// check already holds an adapter when the exception is thrown.
        /// </summary>
        private void SetJacketDetails(Jacket jacket, QFieldDevProject Project, object componentSpecific)
        {
            SetJacketAdapter(jacket, Project);
            SetJacketType(jacket, componentSpecific);
        }

        private void SetJacketAdapter(Jacket jacket, QFieldDevProject Project)
        {
            JacketAdapter adapter = new JacketAdapter(Project, jacket);
            jacket.Adapter = adapter;
        }

        /// <summary>
        /// Set the jacket type on the Jacket
        /// </summary>
        /// <param name="jacket">Jacket to add type property too</param>
        /// <param name="componentSpecific">Jacket component specific type, expected value type is SpecificType</param>
        private void SetJacketType(Jacket jacket, object componentSpecific)
        {
            // A null componentSpecific, or one whose ToString is empty, skips the assignment, so
            // the jacket keeps whatever type its constructor gave it.
            if ((componentSpecific != null) && (componentSpecific.ToString() != string.Empty))
            {
                // Unboxing means any object that cannot be unboxed to SpecificType throws
                // InvalidCastException here rather than the range exception below.
                SpecificType jacketType = (SpecificType)componentSpecific;
                // Only these seven SpecificType members are accepted; any other member of the
                // enum, or an out-of-range numeric value, reaches the default branch.
                switch (jacketType)
                {
                    case SpecificType.ThreeLeggedJacket:
                    case SpecificType.BracedMonotower:
                    case SpecificType.FourLeggedJacket:
                    case SpecificType.SixLeggedJacket:
                    case SpecificType.GuyedCaisson:
                    case SpecificType.EightLeggedJacket:
                    case SpecificType.LightWeightJacket:
                        jacket.SpecificJacketType = (SpecificType)jacketType;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("SpecificJacketType", jacketType, "Unknown jacket type in JacketFactory.SetJacketType");
                }
            }
        }

        /// <summary>
        /// Gives the jacket an adapter through which decommissioning calculations read its costs
        /// and the project's jacket defaults.
        /// </summary>
        private void SetDecommAdapter(Jacket jacket, QFieldDevProject Project)
        {
            JacketDecommAdapter adapter = new JacketDecommAdapter(Project, jacket);
            jacket.DecommAdapter = adapter;
        }
        #endregion

        /// <summary>
        /// Keeps references to the project and the jacket and computes every value on each access,
        /// so results follow later changes to the profile or the superstructure link.
        /// </summary>
        private class JacketAdapter : IJacketAdapter
        {
            private QFieldDevProject _project;
            private Jacket _jacket;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="Project">Project</param>
            /// <param name="jacket">Jacket</param>
            public JacketAdapter(QFieldDevProject Project, Jacket jacket)
            {
                _project = Project;
                _jacket = jacket;
            }

            #region IJacketAdapter members
            double IJacketAdapter.FieldWaterDepth_m
            {
                // Reads the "WaterDepth" profile property and converts it to metres on every call.
                get { return _project.FieldDevProfile.Properties.Items("WaterDepth").ToDouble(QUnitID.Length_Metres); }
            }

            bool IJacketAdapter.HasLinkedTopsides
            {
                get
                {
                    bool b = true;
                    // True exactly when GetSuperStructure returns a non-null component.
                    QFieldDevComponent topsides = _jacket.GetSuperStructure();

                    if (topsides == null)
                        b = false;

                    return b;
                }
            }

            double IJacketAdapter.LinkedTopsidesOperatingWeightTe
            {
                get
                {
                    // Stays 0 when no topsides are linked, so a standalone jacket reports no
                    // topsides weight.
                    double weight = 0;

                    QFieldDevComponent topsides = _jacket.GetSuperStructure();
                    if (topsides != null)
                    {
                        IComponentSuperstructure superstructure = topsides as IComponentSuperstructure;
                        weight = superstructure.OperatingWeightTe();
                    }

                    return weight;
                }
            }
            double IJacketAdapter.TopsidesInstallationUnitRatePerDay
            {
                get
                {
                    // Defaults to 0 without linked topsides; otherwise it is the superstructure's
                    // heavy-lift vessel day rate.
                    double rate = 0;

                    QFieldDevComponent topsides = _jacket.GetSuperStructure();
                    if (topsides != null)
                    {
                        IComponentSuperstructure superstructure = topsides as IComponentSuperstructure;
                        rate = superstructure.InstallationHeavyLiftVesselUnitRatePerDay();
                    }

                    return rate;
                }
            }

            int IJacketAdapter.NumberOfConductors
            {
                get
                {
                    // Zero conductors are reported unless linked topsides supply a count.
                    int numConductors = 0;

                    QFieldDevComponent linkedTopsidesComp = _jacket.GetSuperStructure();

                    if (linkedTopsidesComp != null)
                    {
                        IComponentSuperstructure superstructure = linkedTopsidesComp as IComponentSuperstructure;
                        numConductors = superstructure.NumberOfConductors();
                    }

                    return numConductors;
                }
            }

            int IJacketAdapter.NumberOfRisers
            {
                get
                {
                    // The riser count comes from the superstructure's jacket-riser figure and is 0
                    // without a link.
                    int numRisers = 0;

                    QFieldDevComponent linkedTopsidesComp = _jacket.GetSuperStructure();

                    if (linkedTopsidesComp != null)
                    {
                        IComponentSuperstructure superstructure = linkedTopsidesComp as IComponentSuperstructure;
                        numRisers = superstructure.NumberOfJacketRisers();
                    }

                    return numRisers;
                }
            }

            int IJacketAdapter.NumberOfPowerCables
            {
                get
                {
                    int numPowerCables = 0;
                    
                    // The as-cast is applied before the null check, so a linked component that
                    // does not implement IComponentSuperstructure is treated like no link and
                    // yields 0.
                    IComponentSuperstructure linkedTopsidesComp = _jacket.GetSuperStructure() as IComponentSuperstructure;
                    if (linkedTopsidesComp != null)
                    {
                        numPowerCables = linkedTopsidesComp.NumberOfPowerCables();
                    }

                    return numPowerCables;
                }
            }

            #endregion IJacketAdapter members
            /// <summary>
            /// Sits outside the interface region and is public; it reads "PrimaryDistanceToDP" from
            /// the profile, converted to kilometres.
            /// </summary>
            public double DistanceToDisposal_km
            {
                get
                {
                    return _project.FieldDevProfile.Properties.Items("PrimaryDistanceToDP").ToDouble(QUnitID.Length_Kilometres);
                }
            }
        }

        /// <summary>
        /// Adapter to exposed jacket values to decommissioning
        /// </summary>
        private class JacketDecommAdapter : ICompDecommValuesAdapter
        {
            #region Private Members
            /// <summary>
            /// Project and jacket references, set once by the constructor and read by every getter.
            /// </summary>
            private QFieldDevProject _project;
            private Jacket _Jacket;
            /// <summary>
            /// Lookup key passed to the offshore decommissioning defaults for every percentage,
            /// scrap and detailed-decommissioning query below.
            /// </summary>
            private string ComponentTypeName = ComponentType.JACKET.ToString();
            #endregion

            public JacketDecommAdapter(QFieldDevProject Project, Jacket Jacket)
            {
                _project = Project;
                _Jacket = Jacket;
            }

            #region ICompDecommValuesAdapter Members - Local Definitions
            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            {
                // Reports whether the project's defaults request detailed decommissioning for the
                // jacket component type.
                get { return _project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName); }
            }

            double ICompDecommValuesAdapter.CapexEquipment
            {
                // Each capex getter casts the jacket to IQCostEngine and extracts one category
                // from its root cost value. The category keys are reused for the matching
                // percentage getters, so, for example, "HUC" links CapexHookupAndCom to
                // PercentageHookupAndCom.
                get { return ((IQCostEngine)_Jacket).RootCostValue.ExtractCost("Equipment"); }
            }

            double ICompDecommValuesAdapter.CapexMaterials
            {
                get { return ((IQCostEngine)_Jacket).RootCostValue.ExtractCost("Materials"); }
            }

            double ICompDecommValuesAdapter.CapexPrefabrication
            {
                get { return ((IQCostEngine)_Jacket).RootCostValue.ExtractCost("Prefabrication"); }
            }

            double ICompDecommValuesAdapter.CapexFabrication
            {
                get { return ((IQCostEngine)_Jacket).RootCostValue.ExtractCost("Fabrication"); }
            }

            double ICompDecommValuesAdapter.CapexConstruction
            {
                get { return ((IQCostEngine)_Jacket).RootCostValue.ExtractCost("Construction"); }
            }

            double ICompDecommValuesAdapter.CapexInstallation
            {
                get { return ((IQCostEngine)_Jacket).RootCostValue.ExtractCost("Installation"); }
            }

            double ICompDecommValuesAdapter.CapexHookupAndCom
            {
                get { return ((IQCostEngine)_Jacket).RootCostValue.ExtractCost("HUC"); }
            }

            double ICompDecommValuesAdapter.CapexDesignAndPm
            {
                get { return ((IQCostEngine)_Jacket).RootCostValue.ExtractCost("DesignProjMan"); }
            }

            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            {
                get { return ((IQCostEngine)_Jacket).RootCostValue.ExtractCost("InsCert"); }
            }
            
            double ICompDecommValuesAdapter.CapexContingency
            {
                // The contingency total is taken under the "ContingTot" key, which is the same key
                // PercentageContingency uses.
                get { return ((IQCostEngine)_Jacket).RootCostValue.ExtractCost("ContingTot"); }
            }

            double ICompDecommValuesAdapter.PercentageEquipment
            {
                // Each percentage getter reads the project's offshore defaults using the jacket
                // type name and the same category key as its capex counterpart.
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
                // Closes the set of ten percentage getters, one for each capex category above.
                get { return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "ContingTot"); }
            }

            double ICompDecommValuesAdapter.ScrapMaterialWeight_te
            {
                // The scrap weight is whatever the jacket's own steel-weight method returns, in
                // tonnes.
                get { return _Jacket.ScrapSteelWeightTe(); }
            }

            bool ICompDecommValuesAdapter.IsMaterialScrapped
            {
                get
                {
                    // The "Scrap" default acts as a numeric flag that needs an exact match. A
                    // stored 1.0 means scrapped, while any other value, such as 0 or 0.5, means
                    // not scrapped.
                    if (_project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1.0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
            {
                // Prices scrap from the jacket's cost database using the offshore steel cost item,
                // expressed per tonne.
                get { return _Jacket.CostDatabase.GetItem(DataItem.SteelOffshoreCost, QUnitID.Mass_Tonnes); }
            }
            #endregion ICompDecommValuesAdapter Members - Local Definitions
        }
    }
}
