/*
 * Builds subsea components for a field development project and fills in their starting properties
 * from the project's production profile. Either Create overload constructs the Subsea, attaches a
 * SubseaAdapter for fluid and gas-content data, loads defaults, then attaches a
 * SubseaDecommAdapter. Only the overload without an ID also lays out the starting configuration.
 * Defaults are first set to fixed values, then several are overwritten according to water depth,
 * and design flows are derived from the profile's rates and well counts. Both adapters keep
 * references to the project and component and read their values on each access, so later edits to
 * the profile or costs show through.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>
    /// Factory for Subsea components; it holds no fields, so one instance can serve any number of
    /// Create calls.
    /// </summary>
    internal class SubseaFactory : ComponentFactory
    {
        internal SubseaFactory()
        {
        }

        /// <summary>
        /// The steps run in a fixed order. The adapter is attached before the defaults load, then
        /// the decommissioning adapter, and the starting layout is laid out from the defaults
        /// last, so the caller only ever receives a fully linked component.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            // The profile is handed to the constructor here and again to LoadComponentDefaults,
            // which reads water depth, rates and well counts from it.
            Subsea tempComponent = new Subsea(DisplayName, Project.FieldDevProfile);

            // The adapter reads CO2 and H2S content and fluid temperatures from this same
            // project's profile.
            tempComponent.Adapter = new SubseaAdapter(Project, tempComponent);

            LoadComponentDefaults(tempComponent, Project.FieldDevProfile, componentSpecific);

            SetDecommAdapter(tempComponent, Project);

            // Only a new subsea gets its starting layout; a rebuilt one (below) brings its own.
            ((IContainerComponent)tempComponent).CreateConfiguration();

            return tempComponent;
        }

        /// <summary>
        /// This overload matches the other one but keeps a given ID, so a reloaded component keeps
        /// its identity, and lays out nothing: the rebuilt component brings its own sub project.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            // This is the same construction as the first overload plus the stored ID; every later
            // step matches except the configuration call.
            Subsea tempComponent = new Subsea(DisplayName, ID, Project.FieldDevProfile);

            tempComponent.Adapter = new SubseaAdapter(Project, tempComponent);

            LoadComponentDefaults(tempComponent, Project.FieldDevProfile, componentSpecific);

            SetDecommAdapter(tempComponent, Project);

            return tempComponent;
        }


        /// <summary>
        /// Writes the subsea's defaults in three passes: fixed starting values, overrides chosen by
        /// water depth, then flow rates derived from the profile. A later write to the same key
        /// replaces an earlier one, so the depth rules decide Diverless, AllLinesBuried and
        /// Trawlprot whatever the fixed pass set.
        /// </summary>
        private void LoadComponentDefaults(Subsea subsea, ProductionProfile profile, object componentSpecific)
        {
            QProperties props = subsea.Properties;

            // Pull the default values, 
            props["MainProduct"].Assign(profile.Properties["MainProduct"]);
            props["ItemType"].Parse(0); // Production Subsea
            // -1 is stored for each well count, and the flow step below reads these same
            // properties back as the subsea's own well counts.
            props["ProductionWells"].Parse(-1);
            props["WaterInjectionWells"].Parse(-1);
            props["GasInjectionWells"].Parse(-1);
            props["SpareSlots"].Parse(0);
            // Trawlprot, Diverless and AllLinesBuried set in this pass are always overwritten by
            // the depth rules below, since each rule sets them in both of its branches.
            props["Trawlprot"].Parse(true);
            props["Acidgas"].Parse(false);
            props["ChemicalInjectionService"].Parse(false);
            props["Pigging"].Parse(false);
            props["Diverless"].Parse(true);
            props["InterventionTools"].Parse(false);
            props["RetrievableModules"].Parse(false);
            props["GasLiftService"].Parse(false);
            props["SoilCondition"].Parse(1); // Soft
            props["SubseaTerminationTypeSpecific"].Parse(30205); //Default --> 30205 'tied back to a floater with infield structure
            props["LayVessel"].Parse(100); //Default --> 100 DP 4 Raven (pipelay)
            props["AllLinesBuried"].Parse(true); // Set to true!
            props["TestService"].Parse(true);
            props["MultiphaseMetering"].Parse(false);
            // Water depth is copied from the profile before the depth rules read it back in metres
            // below.
            props["WaterDepth"].Assign(profile.Properties["WaterDepth"]);
            props["GOR"].Assign(profile.Properties["GorCalculated"]);
            props["MainProduct"].Assign(profile.Properties["MainProduct"]);
            props["StandardPowerCablesSelected"].Parse(true);
            props["PowerCable"].Parse(false);

            // The 600 is given in standard cubic feet per barrel, and the unit travels with the
            // value.
            props["GasLiftRatio"].Parse(600, QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel);

            //Adjustments
            double dWaterDepth = props["WaterDepth"].ToDouble(QUnitID.Length_Metres);
            // Design pressure steps up with depth: up to 1000 m gives 3000, over 1000 up to 1500 m
            // gives 5000, and over 1500 m gives 10000, all in psig. For example, 1200 m lands on
            // 5000.
            double dDPTScoperating = 3000;
            if (dWaterDepth > 1500)
            {
                dDPTScoperating = 10000;
            }
            else if (dWaterDepth > 1000)
            {
                dDPTScoperating = 5000;
            }

            // Diverless manipulator not required in shallow water
            if (dWaterDepth <= 250)
            {
                // The 250 m boundary is inclusive, so exactly 250 m counts as shallow and clears
                // Diverless.
                props["Diverless"].Parse(false);
            }
            else
            {
                props["Diverless"].Parse(true);
            }

            // Conventional jumper dredging can be used in shallow water (<200) and buried lines required for trawl protection.
            if (dWaterDepth <= 200)
            {
                // The 200 m boundary is inclusive. Anything deeper clears both burial and trawl
                // protection, replacing the true values set in the fixed pass.
                props["AllLinesBuried"].Parse(true);
                props["Trawlprot"].Parse(true);
            }
            else
            {
                props["AllLinesBuried"].Parse(false);
                props["Trawlprot"].Parse(false);
            }

            //Period --- legacy status (not part of UOM file!)
            props["DesignPressure"].Parse(dDPTScoperating, QUnitID.Design_pressure_Pounds_per_square_inch_gauge);

            // Flows, Tieback Costs, Power Cables
            int dProdWells = props["ProductionWells"].ToInt();
            // The subsea's own well counts are read back from the properties written above, not
            // from the profile.
            int dGasInj = props["GasInjectionWells"].ToInt();
            int dWatInj = props["WaterInjectionWells"].ToInt();

            QProperties profileProperties = profile.Properties;
            // The MainProduct entry is read as a flag: true takes the oil branches below, and
            // false takes the gas branches.
            bool isMainProductOil = profileProperties.Items("MainProduct").ToBoolean();
            double flowFactor = profileProperties["FlowFactor"].ToDouble(QUnitID.Dimensionless_Dimensionless);

            var oilProd = 0.0;
            var gasProd = 0.0;

            // The main product's design rate fills one stream and the associated rate fills the
            // other, so both oil and gas are set in either case. For example, a gas field takes
            // GasProductionDesignRate for gas and AssociatedLiquidDesignRate for oil.
            if (isMainProductOil)
            {
                // Rates are read in kbbl/d and MMscf/d, the same units they are written back in
                // below, so no conversion happens between read and write.
                oilProd = profileProperties["OilProductionDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }
            else
            {
                gasProd = profileProperties["GasProductionDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            }

            if (isMainProductOil)
            {
                gasProd = profileProperties["AssociatedGasDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            }
            else
            {
                oilProd = profileProperties["AssociatedLiquidDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }

            // Injection rates are field totals; they are scaled by the tie-back shares below.
            double gasInjRate = profileProperties["GasInjectionRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            double watInjRate = profileProperties["WaterInjectionRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

            // These are field-wide well counts from the profile, and each is used as a divisor
            // below.
            int prodWells = profileProperties["NumberProducingWells"].ToInt();
            int gasInjWells = profileProperties["NumberGasInjectors"].ToInt();
            int watInjWells = profileProperties["NumberWaterInjectors"].ToInt();

            // Each tie-back share is the subsea's well count divided by the field's count for that
            // well type. It stays zero when the field count is zero, so no division by zero
            // occurs.
            double tieBackPerProdWell = 0.0;
            if (prodWells != 0)
            {
                // The int is assigned to the double before dividing, so the result keeps its
                // fraction instead of using integer division. For example, 3 over 4 wells gives
                // 0.75 rather than 0.
                tieBackPerProdWell = dProdWells;
                tieBackPerProdWell /= prodWells;
            }

            double tieBackPerWatInjWell = 0.0;
            if (watInjWells != 0)
            {
                tieBackPerWatInjWell = dWatInj;
                tieBackPerWatInjWell /= watInjWells;
            }

            double tieBackPerGasInjWell = 0.0;
            if (gasInjWells != 0)
            {
                tieBackPerGasInjWell = dGasInj;
                tieBackPerGasInjWell /= gasInjWells;
            }

            Maths.Round(tieBackPerProdWell * oilProd, 2);

            // Injection flow is the share times the field rate, rounded to two places. For
            // example, a share of 0.5 at 40 kbbl/d of water injection gives 20.00.
            double iPWater = Maths.Round(tieBackPerWatInjWell * watInjRate, 2); 
            double iPGas = Maths.Round(tieBackPerGasInjWell * gasInjRate, 2); 

            // Total HC fluid rate
            props["ProductionHCLiquidFlow"].Parse(oilProd, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

            // Total water flowrate
            double oilMinusLiquidRate = profile.ConvertOilToGrossLiquidsFlowrate(oilProd) - oilProd;
            // Water flow is the profile's gross liquids for this oil rate minus the oil itself.
            // For example, if 100 kbbl/d of oil converts to 150 gross, 50 is stored.
            props["ProductionWaterFlow"].Parse(oilMinusLiquidRate, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

            // Gas flow is stored as the rate chosen by the branches above, while the two injection
            // flows below use the rounded shares.
            props["ProductionGasFlow"].Parse(gasProd, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            props["WaterInjectionFlow"].Parse(iPWater, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            props["GasInjectionFlow"].Parse(iPGas, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
        }

        /// <summary>
        /// Builds the decommissioning adapter around the same project and subsea, so its cost and
        /// percentage reads follow the current component and defaults.
        /// </summary>
        void SetDecommAdapter(Subsea subsea, QFieldDevProject Project)
        {
            SubseaDecommAdapter tempCDV = new SubseaDecommAdapter(Project, subsea);

            subsea.DecommAdapter = tempCDV;
        }

        /// <summary>
        /// Gives the subsea access to field-level data: fluid temperatures through
        /// FluidTemperatureInfo, and CO2 and H2S content read from the project's profile on each
        /// get.
        /// </summary>
        private class SubseaAdapter : ISubseaAdapter
        {
            private readonly QFieldDevProject _project;
            
            public SubseaAdapter(QFieldDevProject project, Subsea subsea)
            {
                _project = project;

                // The temperature adapter is built once, bound to this subsea and to the profile's
                // property set as it stands at construction.
                this.FluidTemperatureInfo = new SubseaFluidTemperatureAdapter(subsea, project.FieldDevProfile.Properties);
            }

            public IFluidTemperatureAdapter FluidTemperatureInfo { get; private set; }

            public double Co2Content_pct
            {
                // Returned as a percentage concentration and not cached, so a changed profile
                // value shows on the next read.
                get { return _project.FieldDevProfile.Properties["CO2Content"].ToDouble(QUnitID.Gas_concentration_Percentage); }
            }

            public double H2sContent_pct
            {
                get { return _project.FieldDevProfile.Properties["H2SContent"].ToDouble(QUnitID.Gas_concentration_Percentage); }
            }
        }

        /// <summary>
        /// Supplies subsea-specific temperature inputs on top of the base adapter, which holds the
        /// field-level properties.
        /// </summary>
        private class SubseaFluidTemperatureAdapter : FluidTemperatureAdapter
        {
            Subsea _subsea;

            internal SubseaFluidTemperatureAdapter(Subsea subsea, QProperties fieldLevelProperties)
                : base(fieldLevelProperties)
            {
                _subsea = subsea;
            }

            public override double PressureForJtCoefficientMpa
            {
                get
                {
                    // A fixed value per case, not read from properties: 4.5 MPa when IsOilCase is
                    // true, otherwise 9.0 MPa.
                    return IsOilCase ? 4.5 : 9.0; // MPa
                }
            }

            public override double AverageEnvironmentTempDegC()
            {
                // A subsea's environment temperature is the field's average seawater temperature
                // in degrees Celsius.
                return _fieldLevelProperties["AverageSeawaterTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            }

            /// <summary>
            /// Calculates Temperature from Subsea Component (based on input QProperties).
            /// </summary>
            /// <param name="returnTempUnitId">Units to return  the reasult in (K, C, F, Rk)</param>
            /// <returns>Temperature from QProperties</returns>
            public override double ReservoirTemperature(QUnitID returnTempUnitId)
            {
                // Passes both the subsea and the field properties to ReservoirTemperatures, which
                // returns the value in the requested unit.
                return ReservoirTemperatures.Calculate(_subsea, _fieldLevelProperties, returnTempUnitId);
            }
        }

        /// <summary> Implements a CapexAdapter for the Detailed Decommissioning calculations
        /// </summary>
        private class SubseaDecommAdapter : ICompDecommValuesAdapter
        {
            private QFieldDevProject _project;
            private Subsea _Subsea;
            /// <summary>
            /// This enum name is the row key for every lookup in the offshore decommissioning
            /// defaults, so all percentages, the scrap flag and the detailed-decommissioning switch
            /// are read for the SUBSEA row.
            /// </summary>
            string ComponentTypeName = ComponentType.SUBSEA.ToString();

            /// <summary>
            /// Constructor for the Decommissioning Adapter for Subsea
            /// </summary>
            /// <param name="Project">the active project</param>
            /// <param name="Subsea">the Subsea component to be decommissioned</param>
            public SubseaDecommAdapter(QFieldDevProject Project, Subsea Subsea)
            {
                _project = Project;
                _Subsea = Subsea;
            }

            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            {
                get
                {
                    // Asks the project's offshore defaults whether this component type uses
                    // detailed decommissioning.
                    return _project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName);
                }
            }

            double ICompDecommValuesAdapter.CapexEquipment
            {
                get
                {
                    // Each Capex property pulls one category out of the subsea's root cost value
                    // by a fixed key. The Percentage properties below use the same keys, so each
                    // Capex value pairs with its Percentage counterpart.
                    return ((IQCostEngine)_Subsea).RootCostValue.ExtractCost("Equipment");
                }
            }
            
            double ICompDecommValuesAdapter.CapexMaterials
            {
                get
                { 
                    return ((IQCostEngine)_Subsea).RootCostValue.ExtractCost("Materials");
                }
            }
            
            double ICompDecommValuesAdapter.CapexPrefabrication
            {
                get
                {
                    return ((IQCostEngine)_Subsea).RootCostValue.ExtractCost("Prefabrication");
                }
            }
            
            double ICompDecommValuesAdapter.CapexFabrication
            {
                get
                {
                    return ((IQCostEngine)_Subsea).RootCostValue.ExtractCost("Fabrication");
                }
            }
            
            double ICompDecommValuesAdapter.CapexConstruction
            {
                get
                {
                    return ((IQCostEngine)_Subsea).RootCostValue.ExtractCost("Construction");
                }
            }
            
            double ICompDecommValuesAdapter.CapexInstallation
            {
                get
                {
                    return ((IQCostEngine)_Subsea).RootCostValue.ExtractCost("Installation");
                }
            }
            
            double ICompDecommValuesAdapter.CapexHookupAndCom
            {
                get 
                {
                    // The cost key differs from the property name here, and it must stay equal to
                    // the key HUC used by PercentageHookupAndCom.
                    return ((IQCostEngine)_Subsea).RootCostValue.ExtractCost("HUC");
                }
            }
            
            double ICompDecommValuesAdapter.CapexDesignAndPm
            {
                get
                {
                    return ((IQCostEngine)_Subsea).RootCostValue.ExtractCost("DesignProjMan");
                }
            }
            
            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            {
                get
                {
                    return ((IQCostEngine)_Subsea).RootCostValue.ExtractCost("InsCert");
                }
            }
            
            double ICompDecommValuesAdapter.CapexContingency
            {
                get
                {
                    return ((IQCostEngine)_Subsea).RootCostValue.ExtractCost("ContingTot");
                }
            }
            
            double ICompDecommValuesAdapter.PercentageEquipment
            {
                get 
                {
                    // Percentages come from the project's offshore decommissioning defaults, keyed
                    // only by type name, so every subsea in a project gets the same values.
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
                    // Scrap weight comes from the subsea's own steel weight calculation, in
                    // tonnes.
                    return _Subsea.ScrapSteelWeightTe();
                }
            }
            
            bool ICompDecommValuesAdapter.IsMaterialScrapped
            { 
                get
                {
                    // The comparison is exact, so any stored value other than 1.0 reads as not
                    // scrapped.
                    return (_project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1.0); // db has no bool support, hence 1=true, 0=false
                }
            }
            
            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
            { 
                get
                {
                    // The subsea reads the ConstructionRateSteelScrap2 rate per tonne from its own
                    // cost database, whereas the tanker decommissioning adapter reads
                    // ConstructionRateSteelScrap1.
                    return _Subsea.CostDatabase.GetItem(DataItem.ConstructionRateSteelScrap2, QUnitID.Mass_Tonnes);
                }
            }            
        }
    }
}
