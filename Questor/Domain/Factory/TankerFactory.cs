/*
 * Builds tanker components and attaches two adapters. One reads water depth from the project and
 * export, injection and weight figures from a linked topside. The other serves decommissioning
 * costs and percentages. Both Create overloads run the same steps, setting the adapter and
 * specific type before the decommissioning adapter, and differ only in whether an ID is supplied.
 * The tanker adapter looks up the linked topside again on every property read and returns zero or
 * false when none is linked.
 */
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>
    /// This factory holds no fields, and unlike the subsea factory it does not pass the project
    /// profile to the component constructor.
    /// </summary>
    internal class TankerFactory : ComponentFactory
    {
        internal TankerFactory()
        {
        }

        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            Tanker tempComponent = new Tanker(DisplayName);

            SetTankerDetails(tempComponent, Project, componentSpecific);
            
            SetDecommAdapter(tempComponent, Project);

            return tempComponent;
        }

        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            // Keeps the given ID; the remaining steps are identical to the overload above, and
            // neither overload builds a configuration.
            Tanker tempComponent = new Tanker(DisplayName, ID);

            SetTankerDetails(tempComponent, Project, componentSpecific);
            
            SetDecommAdapter(tempComponent, Project);

            return tempComponent;
        }

        /// <summary>
        /// Groups the adapter and type setup so that both Create overloads run them in the same
        /// order.
        /// </summary>
        private void SetTankerDetails(Tanker tanker, QFieldDevProject Project, object componentSpecific)
        {
            SetTankerAdapter(tanker, Project);
            SetTankerType(tanker, componentSpecific);
        }

        private void SetTankerAdapter(Tanker tanker, QFieldDevProject Project)
        {
            TankerAdapter adapter = new TankerAdapter(Project, tanker);
            tanker.Adapter = adapter;
        }

        private void SetTankerType(Tanker tanker, object componentSpecific)
        {
            // Every tanker built here gets TankerInt, whatever componentSpecific holds.
            tanker.SpecificType = SpecificType.TankerInt;
        }

        void SetDecommAdapter(Tanker tanker, QFieldDevProject Project)
        {
            // The decommissioning adapter is bound to this project and tanker, and it reads costs
            // and defaults on each property access.
            TankerDecommAdapter tempCDV = new TankerDecommAdapter(Project, tanker);

            tanker.DecommAdapter = tempCDV;
        }

        /// <summary>
        /// Feeds tanker sizing from two sources: water depth from the project profile, and every
        /// other value from the linked topside, which defaults to zero or false when there is none.
        /// </summary>
        private class TankerAdapter : ITankerAdapter
        {
            private QFieldDevProject _project;
            private Tanker _tanker;

            public TankerAdapter(QFieldDevProject Project, Tanker tanker)
            {
                _project = Project;
                _tanker = tanker;
            }

            double ITankerAdapter.WaterDepth_m
            {
                // Depth in metres, read from the profile on every access.
                get { return _project.FieldDevProfile.Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres); }
            }

            private IComponentSuperstructure LinkedTopside
            {
                get
                {
                    IComponentSuperstructure struc = null;

                    // Looked up on every read rather than stored, so relinking the tanker takes
                    // effect on the next property access.
                    QFieldDevComponent linkedComponent = _tanker.GetSuperStructure();
                    if (linkedComponent != null)
                    {
                        // The as cast gives null when the linked component does not implement
                        // IComponentSuperstructure, and callers treat that the same as no link.
                        struc = linkedComponent as IComponentSuperstructure;
                    }

                    return struc;
                }
            }

            bool ITankerAdapter.HasLinkedTopsides
            {
                get { return LinkedTopside != null; }
            }

            /// <summary>
            /// Required export & storage capacity [MBbl/d]
            /// </summary>
            double ITankerAdapter.OilProductionRate_bpd
            {
                // With no topside, the null-conditional call yields null and the ?? turns it into
                // 0.
                get { return LinkedTopside?.OilExportCapacityBblPerDay() ?? 0; }
            }

            /// <summary>
            /// Required water injection rate [Mbbl/d]
            /// </summary>
            double ITankerAdapter.WaterInjectionRate_bpd
            {
                get { return LinkedTopside?.WaterInjectionReqBblPerDay() ?? 0; }
            }

            double ITankerAdapter.GasInjectionRate_MMscfd
            {
                // Sums the gas injection requirement and the gas export capacity. With no topside,
                // the left call is null, null plus anything stays null, and the outer ?? gives 0.
                // With a topside, 30 injection plus 50 export gives 80, and a null export counts
                // as 0.
                get { return LinkedTopside?.GasInjectionReqMMscfd() + (LinkedTopside?.GasExportCapacityMMscfd() ?? 0) ?? 0; }
            }

            double ITankerAdapter.GasLiftRate_MMscfd
            {
                get { return LinkedTopside?.GasLiftMMscfd() ?? 0; }
            }
            
            double ITankerAdapter.OffloadingHoseRate_Mbbld
            {
                get
                {
                    double hoses = 0;

                    // Only a Topside can contribute a hose rate; any other superstructure kind
                    // leaves 0.
                    if (LinkedTopside is Topside topside)
                    {
                        bool isDedicatedTanker = false;
                        // Only OffshoreLoading marks the tanker as dedicated; every other export
                        // method leaves hoses at 0.
                        switch (topside.OilExportType())
                        {
                            case SelectedOilExportMethod.OffshoreLoading:
                                isDedicatedTanker = true;
                                break;
                        }

                        if (isDedicatedTanker == true)
                        {
                            // i.e. there are no offloadings attached to the Floater
                            // these will be accounted for in the OffshoreLoadings so do not count them here as well
                            if (topside.OutboundLinks.OfType<OffshoreLoading>().Any() == false)
                            {
                                // The rate is the OilExport subcomponent's MeteringCapacity, and a
                                // null result leaves hoses at 0.
                                QValue tempHoses = topside.GetQuantityFromSubComponent(Topside.TopsidesSubComponent.OilExport, "MeteringCapacity", null);
                                if (tempHoses != null)
                                {
                                    // Converted to thousand barrels per day, the unit the property
                                    // name carries.
                                    hoses = tempHoses.ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                                }
                            }
                        }
                    }
                    
                    return hoses;
                }
            }

            /// <summary>
            /// Operating weight of surface facilities [te]
            /// </summary>
            double ITankerAdapter.TopsidesOperatingWeightTe
            {
                // Weight in tonnes from the topside, or 0 without a link.
                get { return LinkedTopside?.OperatingWeightTe() ?? 0; }
            }

            /// <summary>
            /// Number of risers [-]
            /// </summary>
            int ITankerAdapter.NumberOfRisers
            {
                // Counts come directly from the topside, or 0 when none is linked.
                get { return LinkedTopside?.NumberOfRisers() ?? 0; }
            }

            /// <summary>
            /// Number of subsea wells [-]
            /// </summary>
            int ITankerAdapter.NumberOfSubseas
            {
                get { return LinkedTopside?.NumberOfSubseas() ?? 0 ; }
            }

            bool ITankerAdapter.HasTopsidesSeawaterLift
            {
                // These flags default to false when no topside is linked.
                get { return LinkedTopside?.HasSeawaterLift ?? false ; }
            }

            bool ITankerAdapter.HasSubseaWithTestLine
            {
                get { return LinkedTopside?.HasSubseaWithTestLine ?? false; }
            }
        }

        /// <summary>
        /// Serves the same decommissioning values as the subsea adapter, member for member, but
        /// keyed by the TANKER type name and reading the tanker's costs.
        /// </summary>
        private class TankerDecommAdapter : ICompDecommValuesAdapter
        {
            private QFieldDevProject _project;
            private Tanker _Tanker;
            /// <summary>
            /// Computed once per adapter, and used as the row key for every Percentage, scrap flag
            /// and detailed-decommissioning lookup.
            /// </summary>
            string ComponentTypeName = ComponentType.TANKER.ToString();

            public TankerDecommAdapter(QFieldDevProject Project, Tanker Tanker)
            {
                _project = Project;
                _Tanker = Tanker;
            }

            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            { 
                get
                { 
                    return _project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName); 
                }
            }
            
            double ICompDecommValuesAdapter.CapexEquipment
            { 
                get 
                {
                    // Capex values come from the tanker's root cost value under fixed category
                    // keys, and these match the keys of the Percentage counterparts below.
                    return ((IQCostEngine)_Tanker).RootCostValue.ExtractCost("Equipment");
                }
            }
            
            double ICompDecommValuesAdapter.CapexMaterials
            { 
                get
                {
                    return ((IQCostEngine)_Tanker).RootCostValue.ExtractCost("Materials");
                }
            }
            
            double ICompDecommValuesAdapter.CapexPrefabrication
            { 
                get
                { 
                    return ((IQCostEngine)_Tanker).RootCostValue.ExtractCost("Prefabrication");
                }
            }
            
            double ICompDecommValuesAdapter.CapexFabrication
            { 
                get
                {
                    return ((IQCostEngine)_Tanker).RootCostValue.ExtractCost("Fabrication");
                }
            }
            
            double ICompDecommValuesAdapter.CapexConstruction
            { 
                get
                {
                    return ((IQCostEngine)_Tanker).RootCostValue.ExtractCost("Construction");
                }
            }
            
            double ICompDecommValuesAdapter.CapexInstallation
            { 
                get
                {
                    return ((IQCostEngine)_Tanker).RootCostValue.ExtractCost("Installation");
                }
            }
            
            double ICompDecommValuesAdapter.CapexHookupAndCom
            { 
                get
                {
                    // HUC is the key shared with PercentageHookupAndCom; the two must stay equal
                    // for the pair to match.
                    return ((IQCostEngine)_Tanker).RootCostValue.ExtractCost("HUC");
                }
            }
            
            double ICompDecommValuesAdapter.CapexDesignAndPm
            { 
                get
                {
                    return ((IQCostEngine)_Tanker).RootCostValue.ExtractCost("DesignProjMan");
                }
            }
            
            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            { 
                get
                {
                    return ((IQCostEngine)_Tanker).RootCostValue.ExtractCost("InsCert");
                }
            }
            
            double ICompDecommValuesAdapter.CapexContingency
            { 
                get
                {
                    return ((IQCostEngine)_Tanker).RootCostValue.ExtractCost("ContingTot");
                }
            }
            
            double ICompDecommValuesAdapter.PercentageEquipment
            { 
                get
                {
                    // Read per component type from the project's offshore defaults, so all tankers
                    // in a project share these percentages.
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
                    // Tonnes from the tanker's own steel scrap weight calculation.
                    return _Tanker.ScrapSteelWeightTe();
                }
            }
            
            bool ICompDecommValuesAdapter.IsMaterialScrapped
            { 
                get
                {
                    // An exact match on 1.0; any other stored value means the material is not
                    // scrapped.
                    return (_project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1.0); // db has no bool support, hence 1=true, 0=false
                }
            }
            
            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
            { 
                get
                {
                    // Reads ConstructionRateSteelScrap1 per tonne, not the Scrap2 rate the subsea
                    // adapter reads.
                    return _Tanker.CostDatabase.GetItem(DataItem.ConstructionRateSteelScrap1, QUnitID.Mass_Tonnes);
                }
            }
        }
    }
}
