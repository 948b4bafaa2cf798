/*
 * Builds GBS components, sets their optional subtype and attaches two adapters to each. Both
 * Create overloads construct a GBS, run LoadComponentDefaults to attach a GbsAdapter and check the
 * subtype, then attach a GBSDecommAdapter. GbsAdapter gives the GBS its water depth from the
 * project profile and its topsides data from the GBS's superstructure, with fixed fallbacks when
 * there is no superstructure. GBSDecommAdapter follows the same pattern as the drilling
 * decommissioning adapters, reading the GBS cost tree and the project's offshore defaults under
 * the GBS type name. If the subtype is rejected, the exception leaves Create before the
 * decommissioning adapter is attached and before anything is returned.
 */
using System;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Factory
{
    class GBSFactory : ComponentFactory
    {
        internal GBSFactory() { }

        /// <summary>
        /// Unlike the drilling factories, this constructs the GBS without the project's profile;
        /// its adapter supplies project data instead. componentSpecific may be null or a
        /// SpecificType.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            GBS gbs = new GBS(DisplayName);
            LoadComponentDefaults(gbs, Project, componentSpecific);  
            SetDecommAdapter(gbs, Project);
            return gbs;
        }

        /// <summary>
        /// Same sequence as the other overload, with the supplied ID passed to the GBS constructor.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            GBS gbs = new GBS(DisplayName, ID);
            LoadComponentDefaults(gbs, Project, componentSpecific);
            SetDecommAdapter(gbs, Project);
            return gbs;
        }


        /// <summary>
        /// The adapter is attached first, so it is already set even if the subtype check below
        /// throws. A null componentSpecific, or one whose ToString is empty, leaves SpecificGBSType
        /// unchanged.
        /// </summary>
        private void LoadComponentDefaults(GBS gbs, QFieldDevProject Project, object componentSpecific)
        {
            GbsAdapter AdapterGBS = new GbsAdapter(Project, gbs);
            gbs.Adapter = (IGbsAdapter)AdapterGBS;

            if (componentSpecific != null && componentSpecific.ToString() != string.Empty)
            {
                // This is an unboxing cast. A componentSpecific of an unrelated type, such as a
                // string, throws InvalidCastException here.
                SpecificType specificType = (SpecificType)componentSpecific;

                // Only the two GBS subtypes are accepted. For example, SpecificType.GBSMono is
                // stored as it is, while any other SpecificType value throws
                // ArgumentOutOfRangeException naming SpecificGbsType.
                switch (specificType)
                {
                    case SpecificType.GBSConv:
                    case SpecificType.GBSMono:
                        gbs.SpecificGBSType = specificType;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("SpecificGbsType", specificType, "Unknown GBS type in GBSFactory.LoadComponentDefaults.");
                }
            }
        }

        /// <summary>
        /// Called after LoadComponentDefaults, so it runs only when the subtype check has passed.
        /// </summary>
        private void SetDecommAdapter(GBS gbs, QFieldDevProject Project)
        {
            GBSDecommAdapter GBSDecommAdapter = new GBSDecommAdapter(Project, gbs);
            gbs.DecommAdapter = GBSDecommAdapter;
        }

        /// <summary>
        /// Supplies project and superstructure data to the GBS. The profile is captured once in the
        /// constructor, while the superstructure is looked up again on every read.
        /// </summary>
        private class GbsAdapter : IGbsAdapter
        {
            private QFieldDevProject _Project;
            private ProductionProfile _Profile;
            private GBS _Gbs;

            public GbsAdapter(QFieldDevProject Project, GBS Gbs)
            {
                _Project = Project;
                _Gbs = Gbs;
                _Profile = _Project.FieldDevProfile;
            }

            public double WaterDepthMetres
            {
                get
                {
                    // Water depth comes from the profile property "WaterDepth", converted to
                    // metres.
                    return _Profile.Properties.Items("WaterDepth").ToDouble(QUnitID.Length_Metres);
                }
            }

            public double TopsidesOperatingWeightTe
            {
                get
                {
                    double TOW;
                    // The GBS may have no superstructure, and a null result selects the fixed
                    // fallback below.
                    QFieldDevComponent sup = _Gbs.GetSuperStructure();
                    if (sup == null)
                    {
                        // Fixed value used when the GBS has no superstructure.
                        TOW = 10000.0;
                    }
                    else
                    {
                        // Otherwise the superstructure's own operating weight is used, read
                        // through IComponentSuperstructure.
                        TOW = (sup as IComponentSuperstructure).OperatingWeightTe();
                    }
                    return TOW;
                }
            }

            public double StorageCapacityMbbl
            {
                get { return 0; }
            }

            public bool IsInshoreDeckMating
            {
                get
                {
                    bool isInshore;
                    QFieldDevComponent sup = _Gbs.GetSuperStructure();
                    // With no superstructure, inshore deck mating is taken as true.
                    if (sup == null)
                    {
                        isInshore = true;
                    }
                    else
                    {
                        // Otherwise the answer is the superstructure's HUCHasInshore result, read
                        // on each access.
                        isInshore = (sup as IComponentSuperstructure).HUCHasInshore();
                    }
                    return isInshore;
                }
            }
        }


        /// <summary>
        /// Decommissioning adapter for one GBS. Capex getters read its cost tree, while the
        /// Percentage getters and the scrap flag read the offshore defaults row named by
        /// ComponentType.GBS. Both sides use matching category keys.
        /// </summary>
        class GBSDecommAdapter : ICompDecommValuesAdapter
        {
            private string ComponentTypeName = ComponentType.GBS.ToString();
            private QFieldDevProject _project;
            private GBS _GBS;

            public GBSDecommAdapter(QFieldDevProject Project, GBS GBS)
            {
                _project = Project;
                _GBS = GBS;
            }

            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            {
                // Reports whether the offshore defaults mark the GBS type for detailed
                // decommissioning.
                get { return _project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName); }
            }

            double ICompDecommValuesAdapter.CapexEquipment
            {
                // Takes the category cost from the GBS cost tree through IQCostEngine at call
                // time. The other Capex getters differ only in the key.
                get { return ((IQCostEngine)_GBS).RootCostValue.ExtractCost("Equipment"); }
            }

            double ICompDecommValuesAdapter.CapexMaterials
            {
                get { return ((IQCostEngine)_GBS).RootCostValue.ExtractCost("Materials"); }
            }

            double ICompDecommValuesAdapter.CapexPrefabrication
            {
                get { return ((IQCostEngine)_GBS).RootCostValue.ExtractCost("Prefabrication"); }
            }

            double ICompDecommValuesAdapter.CapexFabrication
            {
                get { return ((IQCostEngine)_GBS).RootCostValue.ExtractCost("Fabrication"); }
            }

            double ICompDecommValuesAdapter.CapexConstruction
            {
                get { return ((IQCostEngine)_GBS).RootCostValue.ExtractCost("Construction"); }
            }

            double ICompDecommValuesAdapter.CapexInstallation
            {
                get { return ((IQCostEngine)_GBS).RootCostValue.ExtractCost("Installation"); }
            }

            double ICompDecommValuesAdapter.CapexHookupAndCom
            {
                get { return ((IQCostEngine)_GBS).RootCostValue.ExtractCost("HUC"); }
            }

            double ICompDecommValuesAdapter.CapexDesignAndPm
            {
                get { return ((IQCostEngine)_GBS).RootCostValue.ExtractCost("DesignProjMan"); }
            }

            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            {
                get { return ((IQCostEngine)_GBS).RootCostValue.ExtractCost("InsCert"); }
            }

            double ICompDecommValuesAdapter.CapexContingency
            {
                get { return ((IQCostEngine)_GBS).RootCostValue.ExtractCost("ContingTot"); }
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
                // The scrap weight is computed by the GBS itself.
                get { return _GBS.ScrapSteelWeightTe(); }
            }

            bool ICompDecommValuesAdapter.IsMaterialScrapped
            {
                get
                {
                    // Returns true only when the stored Scrap value equals exactly 1.
                    if (_project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1)
                        return true;
                    else
                        return false;
                }
            }

            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
            {
                // Uses the MaterialSteelcsGBS item rather than the MaterialSteelcs item that the
                // drilling adapter uses. It is priced per tonne to match ScrapMaterialWeight_te.
                get { return _GBS.CostDatabase.GetItem((DataItem)DataBase.MaterialSteelcsGBS, QUnitID.Mass_Tonnes); }
            }
        }
    }
}
