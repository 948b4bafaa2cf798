/*
 * Builds onshore terminal facility components and wires each one to two private adapters: one
 * supplies the terminal's process inputs, the other its decommissioning cost inputs. Both Create
 * overloads construct the Terminal first, then attach a TerminalAdapter and, through
 * SetDecommAdapter, a TerminalFacilityDecommAdapter. Each adapter keeps references to the project
 * and the terminal and reads them again on every property get, so results follow later changes to
 * either. The process adapter takes site data from the project's field development profile, holds
 * fixed production-rate defaults, and sums inlet capacities from the export streams of linked
 * components. The decommissioning adapter pairs capex figures from the terminal's cost tree with
 * percentages from the project's onshore decommissioning defaults, using the same category keys
 * for both.
 */
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Factory
{
    //----------------------------------------------------------
    internal class TerminalFacilityFactory : ComponentFactory
    {
        //------------------------------------------------------
        internal TerminalFacilityFactory()
            : base() { }

        //------------------------------------------------------
        /// <summary>
        /// Creates the TF component with a standard ID
        /// </summary>
        /// <param name="DisplayName"></param>
        /// <param name="Project"></param>
        /// <returns></returns>
        public override QFieldDevComponent Create(string DisplayName,
            QFieldDevProject Project,
            object componentSpecific)
        {
            //using the standard constructor, default=guid
            Terminal terminalFacility = new Terminal(DisplayName);
            // The adapter needs the finished Terminal, so it can only be built after the
            // constructor call; it keeps the reference and reads the terminal's inbound links
            // later, when capacities are asked for.
            TerminalAdapter TfAdapter = new TerminalAdapter(Project, terminalFacility);
            // Attaching the adapter to the terminal closes the two-way link: the terminal reaches
            // project data through the adapter, and the adapter reaches the terminal through its
            // stored reference.
            terminalFacility.Adapter = TfAdapter;
            // Wiring is the same in both overloads, so a terminal from either path comes back with
            // both adapters set.
            SetDecommAdapter(terminalFacility, Project);

            // The returned component is typed as the base QFieldDevComponent; callers cast to
            // Terminal when they need terminal members.
            return terminalFacility;
        }

        //------------------------------------------------------
        /// <summary>
        /// Creates the TF component with a standard ID
        /// </summary>
        /// <param name="DisplayName"></param>
        /// <param name="ID"></param>
        /// <param name="Project"></param>
        /// <returns></returns>
        public override QFieldDevComponent Create(string DisplayName,
            string ID,
            QFieldDevProject Project,
            object componentSpecific)
        {
            //using the special constructor usually used when 
            // the component is loaded from storage
            Terminal terminalFacility = new Terminal(DisplayName, ID);

            //TF should NOT load a flowstream
            TerminalAdapter TfAdapter = new TerminalAdapter(Project, terminalFacility);
            // As in the other overload, only the process and decommissioning adapters are attached
            // here; nothing else is read from storage by this method.
            terminalFacility.Adapter = TfAdapter;
            // The decommissioning adapter is set after the process adapter, matching the order in
            // the overload without an ID.
            SetDecommAdapter(terminalFacility, Project);

            // The ID given by the caller is kept by the Terminal constructor, so a reloaded
            // terminal keeps its stored identity.
            return terminalFacility;
        }

        //------------------------------------------------------
        private void SetDecommAdapter(Terminal terminalFacility,
            QFieldDevProject Project)
        {
            // A fresh decommissioning adapter is made per terminal; it holds the same project and
            // terminal references as the process adapter but no state of its own beyond the
            // component type name.
            TerminalFacilityDecommAdapter decomAdapter =
                new TerminalFacilityDecommAdapter(Project, terminalFacility);
            // Assigning replaces any decommissioning adapter the terminal already had.
            terminalFacility.DecommAdapter = decomAdapter;
        } //SetDecommAdapter

        //-------------------------------------------------------------------
        private class TerminalAdapter : ITerminalAdapter
        {
            //------------------------------------------------------
            private QFieldDevProject _Project;
            /// <summary>
            /// The terminal this adapter serves; its InboundLinks are walked each time an inlet
            /// capacity is read.
            /// </summary>
            private Terminal _TF;
            /// <summary>
            /// Per-adapter property bag holding fixed production rates and the four inlet capacity
            /// slots that the capacity getters reset and refill.
            /// </summary>
            private QProperties _Defaults;

            //------------------------------------------------------
            public TerminalAdapter(QFieldDevProject Project,
                Terminal TF)
            {
                _Project = Project;
                _TF = TF;

                // A new bag per adapter, so terminals do not share default values.
                _Defaults = new QProperties();
                // The oil rate is parsed once here as 20 in cubic metres per day and is never
                // changed later by this class.
                _Defaults.CreateProperty("OilProductionRate", QValueType.Real,
                    QUnitCategoryID.OilFlow).Parse(20,
                    QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                _Defaults.CreateProperty("GasProductionRate", QValueType.Real,
                    QUnitCategoryID.GasStandardFlow).Parse(20,
                    QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day); //this is on-line with what is to be processed by TF
                // The four inlet capacity properties are created without a value; each getter
                // parses a zero into its slot before computing, so they are never read unset
                // through this adapter.
                _Defaults.CreateProperty("InletCapacity_Oil", QValueType.Real,
                    QUnitCategoryID.OilFlow);
                _Defaults.CreateProperty("InletCapacity_NGL", QValueType.Real,
                    QUnitCategoryID.OilFlow);
                _Defaults.CreateProperty("InletCapacity_LPG", QValueType.Real,
                    QUnitCategoryID.OilFlow);
                _Defaults.CreateProperty("InletCapacity_Gasoline", QValueType.Real,
                    QUnitCategoryID.OilFlow);
            } //TerminalAdapter

            //----------------------------------------------------------
            #region ITerminalAdapter Members

            public string Region
            {
                // The project's Region property is turned into text with ToString on each read.
                get { return _Project.FieldDevProfile.Properties["Region"].ToString(); }
            }

            public TerrainType Terrain
            {
                get
                {
                    QValue val = _Project.FieldDevProfile.Properties["Terrain"];
                    // A missing terrain is only refreshed from field-level defaults when the
                    // profile's OffOn flag is true; with the flag false the null value goes
                    // straight to the cast below.
                    if (val.IsNull && _Project.FieldDevProfile.Properties.Items("OffOn").ToBoolean())
                    {
                        // Refreshing field-level defaults can fill in Terrain, so the property is
                        // looked up again after the call rather than reusing the earlier value.
                        _Project.FieldDevProfile.RefreshFieldLevelDefaults();
                        val = _Project.FieldDevProfile.Properties["Terrain"];
                        if (val.IsNull)
                        {
                            // Grassland (plain land) is the last fallback when the refresh still leaves terrain
                            // empty.
                            val.Parse((int)TerrainType.Grassland);
                        }
                    }
                    // The stored value is read as an integer and cast to the enum, so the profile
                    // is expected to hold a TerrainType number.
                    return (TerrainType)val.ToInt();
                }
            }

            public bool MainProduct
            {
                get
                {
                    // Read fresh from the profile's MainProduct property on every access.
                    return _Project.FieldDevProfile.Properties["MainProduct"].ToBoolean();
                }
            }

            public QValue Elevation
            {
                // Returns the profile's QValue as it is, with its own unit, without converting it.
                get { return _Project.FieldDevProfile.Properties["Elevation"]; }
            }

            public QValue InletCapacity_Oil
            {
                get
                {
                    // The four inlet capacity getters share one pattern: take the product's slot
                    // from _Defaults, reset it to zero in cubic metres per day, then let
                    // GetInletCapacity overwrite it if any exporter feeds the terminal.
                    QValue capacity = _Defaults["InletCapacity_Oil"];
                    // Resetting first means a terminal with no exporting inbound component reports
                    // 0 m3/d rather than a value left over from an earlier read.
                    capacity.Parse(0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);

                    GetInletCapacity(ProductType.Oil, capacity);

                    return capacity;
                }
            }

            public QValue InletCapacity_NGL
            {
                get
                {
                    // Same reset-then-sum pattern as the oil capacity, using the NGL export
                    // streams.
                    QValue capacity = _Defaults["InletCapacity_NGL"];
                    capacity.Parse(0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);

                    GetInletCapacity(ProductType.NGL, capacity);

                    return capacity;
                }
            }

            public QValue InletCapacity_LPG
            {
                get
                {
                    // Same reset-then-sum pattern, using the LPG export streams.
                    QValue capacity = _Defaults["InletCapacity_LPG"];
                    capacity.Parse(0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);

                    GetInletCapacity(ProductType.LPG, capacity);

                    return capacity;
                }
            }

            public QValue InletCapacity_Gasoline
            {
                get
                {
                    // Same reset-then-sum pattern, using the gasoline export streams.
                    QValue capacity = _Defaults["InletCapacity_Gasoline"];
                    capacity.Parse(0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);

                    GetInletCapacity(ProductType.Gasoline, capacity);

                    return capacity;
                }
            }

            //------------------------------------------------------
            // This code will deal with the multiple pipeline feed
            // so that the total quantity of product is going to be sent through the pipeline
            private void GetInletCapacity(ProductType Product,
                QValue Capacity)
            {
                // Tracks whether any inbound link is an exporter; without one, the zero set by the
                // caller is left in place.
                bool hasLink = false;
                double cumProductExport = 0;
                // Sums over every inbound component, so a terminal fed by several pipelines gets
                // their combined flow; for example oil exports of 5 and 7 thousand bbl/d give 12
                // thousand bbl/d.
                foreach (QFieldDevComponent comp in _TF.InboundLinks)
                {
                    // Inbound components that do not implement IComponentExport are skipped and
                    // add nothing to the total.
                    IComponentExport expComp = comp as IComponentExport;
                    if (expComp != null)
                    {
                        hasLink = true;

                        QLiquidExportStream streamProduct;
                        // The product picks which of the exporter's four liquid streams is read,
                        // so a call only ever sums one product.
                        switch (Product)
                        {
                            case ProductType.Oil:
                                streamProduct = expComp.LiquidExportStreamHCLiquid();
                                break;
                            case ProductType.NGL:
                                streamProduct = expComp.LiquidExportStreamNGL();
                                break;
                            case ProductType.LPG:
                                streamProduct = expComp.LiquidExportStreamLPG();
                                break;
                            case ProductType.Gasoline:
                                streamProduct = expComp.LiquidExportStreamGasoline();
                                break;
                            // A product outside the four listed skips this link rather than adding
                            // an unset stream.
                            default:
                                continue;

                        }
                        // Each exporter's flow is added in thousand barrels per day, the unit it
                        // is parsed in below.
                        cumProductExport = cumProductExport +
                            streamProduct.Flow_m_bbl_per_day;
                    }
                }

                // Capacity is only overwritten when at least one exporter was found; a found
                // exporter with zero flow still yields 0 in thousand barrels per day.
                if (hasLink)
                {
                    // The exporters' flows are in thousand barrels a day.
                    Capacity.Parse(cumProductExport, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                }
            }

            /// <summary>
            /// The liquid density values in API degrees are fixed constants returned on every read
            /// and are not taken from the project.
            /// </summary>
            public double LiquidDensityOil_API
            {
                get { return 36.4; }
            }

            public double LiquidDensityNGL_API
            {
                get { return 121; }
            }

            public double LiquidDensityLPG_API
            {
                get { return 130; }
            }

            public double LiquidDensityGasoline_API
            {
                get { return 77; }
            }

            public double LiquidDensityWater_API
            {
                get { return 10; }
            }

            /// <summary>
            /// This Variable only applies if the TF is in a CFP
            /// </summary>
            public bool SharedUtilities
            {
                // Always false for a terminal built by this factory.
                get { return false; }
            }

            public QValue OilProductionRate
            {
                // Returns the fixed default parsed in the constructor, not a value taken from the
                // project.
                get { return _Defaults["OilProductionRate"]; }
            }

            public QValue GasProductionRate
            {
                // Also a fixed default from the constructor, in million standard cubic metres per
                // day.
                get { return _Defaults["GasProductionRate"]; }
            }

            public double MinMonthlyAmbientTemperature_DegC
            {
                get
                {
                    double minMonthlyTemp = 0;

                    // A missing minimum temperature is reported as 0 °C; a present value is
                    // requested in degrees Celsius whatever unit it is stored in.
                    QValue val = _Project.FieldDevProfile.Properties["MinMonthlyAmbientTemperature"];

                    if (val.IsNull)
                    {
                        minMonthlyTemp = 0;
                    }
                    else
                    {
                        minMonthlyTemp = val.ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                    }

                    return minMonthlyTemp;
                }
            }

            public double MaxMonthlyAmbientTemperature_DegC
            {
                get
                {
                    double maxMonthlyTemp = 0;

                    // Same rule as the minimum: a missing value gives 0 °C, otherwise the value is
                    // requested in degrees Celsius.
                    QValue val = _Project.FieldDevProfile.Properties["MaxMonthlyAmbientTemperature"];

                    if (val.IsNull)
                    {
                        maxMonthlyTemp = 0;
                    }
                    else
                    {
                        maxMonthlyTemp = val.ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                    }

                    return maxMonthlyTemp;
                }
            }

            #endregion
        }

        //-------------------------------------------------------------------
        private class TerminalFacilityDecommAdapter : ICompDecommValuesAdapter
        {
            /// <summary>
            /// Project whose onshore decommissioning defaults provide the percentages, the scrap
            /// flag and the detailed-decommissioning switch.
            /// </summary>
            private QFieldDevProject _project;
            /// <summary>
            /// Terminal whose cost tree gives the capex figures and whose scrap steel weight and
            /// cost database are read.
            /// </summary>
            private Terminal _TerminalFacility;
            /// <summary>
            /// Type name used as the lookup key into the onshore decommissioning defaults; computed
            /// once per adapter.
            /// </summary>
            string ComponentTypeName = ComponentType.ONSHORETERMFAC.ToString();

            //------------------------------------------------------
            public TerminalFacilityDecommAdapter(QFieldDevProject Project,
                Terminal TerminalFacility)
            {
                this._project = Project;
                this._TerminalFacility = TerminalFacility;
            } //TerminalFacilityDecommAdapter

            #region ICompDecommValuesAdapter Members
            /// <summary>
            /// Members are implemented explicitly, so they are only reachable through an
            /// ICompDecommValuesAdapter reference.
            /// </summary>
            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            {
                get
                {
                    // Tells whether detailed decommissioning applies to this component type, as
                    // set in the project's onshore defaults.
                    return _project.DecommissioningDefaultsOnshore.ComponentTypeDetailedDecommissioning(ComponentTypeName);
                }
            }
 
            double ICompDecommValuesAdapter.CapexEquipment 
            {
                get
                {
                    // Each capex getter casts the terminal to IQCostEngine and extracts one
                    // category from its root cost value; the category keys match those used by the
                    // percentage getters below.
                    return ((IQCostEngine)_TerminalFacility).RootCostValue.ExtractCost("Equipment");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexMaterials 
            {
                get
                {
                    return ((IQCostEngine)_TerminalFacility).RootCostValue.ExtractCost("Materials");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexPrefabrication 
            {
                get
                {
                    return ((IQCostEngine)_TerminalFacility).RootCostValue.ExtractCost("Prefabrication");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexFabrication 
            {
                get
                {
                    return ((IQCostEngine)_TerminalFacility).RootCostValue.ExtractCost("Fabrication");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexConstruction 
            {
                get
                {
                    return ((IQCostEngine)_TerminalFacility).RootCostValue.ExtractCost("Construction");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexInstallation 
            {
                get
                {
                    return ((IQCostEngine)_TerminalFacility).RootCostValue.ExtractCost("Installation");                                    
                }
            }

                  double ICompDecommValuesAdapter.CapexHookupAndCom 
            {
                get
                {
                    // The key for hookup and commissioning is HUC here, the same key used by
                    // PercentageHookupAndCom.
                    return ((IQCostEngine)_TerminalFacility).RootCostValue.ExtractCost("HUC");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexDesignAndPm 
            {
                get
                {
                    // Design and project management uses the DesignProjMan key in both the capex
                    // and the percentage lookups.
                    return ((IQCostEngine)_TerminalFacility).RootCostValue.ExtractCost("DesignProjMan");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            {
                get
                {
                    // Insurance and certification uses the InsCert key in both lookups.
                    return ((IQCostEngine)_TerminalFacility).RootCostValue.ExtractCost("InsCert");                                    
                }
            }

            double ICompDecommValuesAdapter.CapexContingency 
            {
                get
                {
                    // Contingency is read from the ContingTot category, also used by
                    // PercentageContingency.
                    return ((IQCostEngine)_TerminalFacility).RootCostValue.ExtractCost("ContingTot");                                    
                }
            }
      
            double ICompDecommValuesAdapter.PercentageEquipment 
            {
                get
                {
                    // Each percentage getter asks the onshore decommissioning defaults for this
                    // component type and one cost category; the value is returned as stored,
                    // without scaling.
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
                    // Uses the HUC key, pairing with CapexHookupAndCom.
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

            /// <summary>
            /// Scrap weight comes from the terminal's own calculation in tonnes, not from the
            /// decommissioning defaults.
            /// </summary>
            double ICompDecommValuesAdapter.ScrapMaterialWeight_te 
            {
                get
                {
                    return _TerminalFacility.ScrapSteelWeightTe();
                }
            }

            bool ICompDecommValuesAdapter.IsMaterialScrapped 
            {
                get
                {
                    // Only a stored Scrap value exactly equal to 1 counts as scrapped; any other
                    // value, such as 0 or 0.5, gives false.
                    if (_project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Scrap") == 1.0F)
                        return true;
                    return false;
                }
            }

            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te 
            {
                get
                {
                    // The scrap rate is a single item read from the terminal's onshore cost
                    // database, requested with tonnes as the mass unit.
                    return _TerminalFacility
                        .CostOnshoreDatabase
                        .GetItem(DataAccess.DataItem.TerminalFacCost_LiquefactionPlantExportTerminal_kPERone_per_te, QUnitID.Mass_Tonnes);
                }
            }

             #endregion
        }
    }
}
