/*
 * Builds onshore LNG regasification components and gives each one two helpers: a project-data
 * adapter that is passed into the component's constructor, and a decommissioning adapter that is
 * attached once the component exists. The data adapter reads field-profile properties from the
 * project, converts each to a fixed unit and mostly substitutes zero or a default when a value is
 * null. The decommissioning adapter splits the component's root cost into named categories and
 * pairs each with a percentage from the project's LNG regas decommissioning defaults. It also
 * supplies the scrap weight, the scrap flag and the scrap rate. Both adapters hold the project by
 * reference and read it again on every property get, so their results follow later edits to the
 * profile rather than values fixed at creation.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>
    /// Represents a factory for LngRegasOnshore
    /// </summary>
    class LngRegasOnshoreFactory : ComponentFactory
    {
        /// <summary>
        /// Internal, so only code in the same assembly can create this factory.
        /// </summary>
        internal LngRegasOnshoreFactory() { }

        #region IComponentFactory Members

        /// <summary>
        /// Neither overload reads componentSpecific, so any value passed there, null included,
        /// gives the same component.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            // The adapter must exist before the component, because LngRegasOnshore takes it
            // through its constructor.
            LngRegasOnshoreAdapter lngRegasOnshoreAdapter = new LngRegasOnshoreAdapter(Project);

            // The component keeps the adapter, and the adapter keeps the project, not a copy of
            // its data, so property reads resolve against the project at calculation time.
            LngRegasOnshore lngRegasOnshore = new LngRegasOnshore(DisplayName, lngRegasOnshoreAdapter);
            // This step must come after construction, because the decommissioning adapter needs
            // the finished component instance to read its costs and scrap weight.
            SetDecommAdapter(lngRegasOnshore, Project);
            return lngRegasOnshore;

        }

        /// <summary>
        /// Same as the other overload but keeps a caller-supplied ID.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            // A new data adapter is built for each call, so two components never share one adapter
            // instance.
            LngRegasOnshoreAdapter lngRegasOnshoreAdapter = new LngRegasOnshoreAdapter(Project);

            // The only difference from the other overload is the caller-supplied ID, so a
            // component can be recreated with its existing identity.
            LngRegasOnshore lngRegasOnshore = new LngRegasOnshore(DisplayName, ID, lngRegasOnshoreAdapter);
            SetDecommAdapter(lngRegasOnshore, Project);
            return lngRegasOnshore;

        }

        /// <summary>
        /// Assigns DecommAdapter outright, so calling it on a component that already has one
        /// replaces the earlier adapter.
        /// </summary>
        private void SetDecommAdapter(LngRegasOnshore lngRegasOnshore, QFieldDevProject Project)
        {
            LngRegasOnshoreDecommAdapter lngRegasOnshoreDecommAdapter = new LngRegasOnshoreDecommAdapter(Project, lngRegasOnshore);
            lngRegasOnshore.DecommAdapter = lngRegasOnshoreDecommAdapter;
        }

        #endregion

        #region Inner Classes

        /// <summary>
        /// Class which provides all external LNG Regasification Onshore with the resources for calculations.
        /// </summary>
        private class LngRegasOnshoreAdapter : ILngRegasOnshoreAdapter
        {
            /// <summary>
            /// The only state this adapter holds; every property below goes through this reference
            /// to FieldDevProfile.Properties.
            /// </summary>
            QFieldDevProject _Project;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="Project">Project</param>
            public LngRegasOnshoreAdapter(QFieldDevProject Project)
            {

                _Project = Project;
            }

            /// <summary>
            /// Gets the Region value from profile.
            /// </summary>
            public string Region
            {
                // Uses the indexer rather than Items(), and there is no IsNull check, unlike most
                // properties here.
                get { return _Project.FieldDevProfile.Properties["Region"].ToString(); }
            }

            #region ILngRegasOnshoreAdapter Members

            LngSituationType ILngRegasOnshoreAdapter.LngRegasSituation
            {
                // Always reports a new plant, whatever the project data says.
                get { return LngSituationType.NEWPLANT; }
            }

            TerrainType ILngRegasOnshoreAdapter.Terrain
            {
                get
                {
                    // Grassland is used when no terrain is set. A stored value is cast to
                    // TerrainType with no range check, so an out-of-range integer becomes an
                    // unnamed enum value.
                    TerrainType terrain = TerrainType.Grassland;
                    // Items returns a QValue that is tested with IsNull instead of being converted
                    // at once, so an unset terrain falls through to the Grassland default.
                    QValue qTerrain = _Project.FieldDevProfile.Properties.Items("Terrain");
                    if (!qTerrain.IsNull)
                    {
                        terrain = (TerrainType)qTerrain.ToInt();
                    }
                    return terrain;
                }
            }

            /// <summary>
            /// Read in metres. A missing Elevation gives 0, which ExportPipelineOutletElevationM
            /// then reports as well.
            /// </summary>
            double ILngRegasOnshoreAdapter.ElevationM
            {
                get
                {
                    double elevation = 0;
                    QValue qelevation = _Project.FieldDevProfile.Properties.Items("Elevation");
                    if (!qelevation.IsNull)
                    {
                        elevation = qelevation.ToDouble(QUnitID.Length_Metres);
                    }
                    return elevation;
                }
            }
            double ILngRegasOnshoreAdapter.ExportPipelineOutletElevationM
            {
                get
                {
                    // The export pipeline outlet is taken to be at the same elevation as the site.
                    // The cast calls the explicit interface implementation above.
                    return ((ILngRegasOnshoreAdapter)this).ElevationM;
                }
            }

            /// <summary>
            /// The profile holds gas rates in million standard cubic feet per day, while this
            /// property returns plain standard cubic feet per day.
            /// </summary>
            double ILngRegasOnshoreAdapter.GasDesignFlowScfDay
            {
                get
                {
                    // Starts at zero, so both branches return 0 when the chosen rate is unset.
                    double GasDesignFlow = 0.0;

                    // A true MainProduct selects associated-gas rate, false selects gas production
                    // rate. A missing selected rate gives 0.
                    if (_Project.FieldDevProfile.Properties.Items("MainProduct").ToBoolean())
                    {
                        // Example: an associated-gas design rate of 50 MMscf/d gives 1.0e6 × 50 =
                        // 5.0e7 scf/day.
                        QValue qAssociatedGasflowRate = _Project.FieldDevProfile.Properties.Items("AssociatedGasDesignRate");
                        if (qAssociatedGasflowRate.IsNull)
                            GasDesignFlow = 0.0;
                        else
                            GasDesignFlow = 1.0e6 * qAssociatedGasflowRate.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    }
                    else
                    {
                        // Read only when MainProduct is false; the associated-gas rate is ignored
                        // on this branch even if it is set.
                        QValue qGasProductionDesignRate = _Project.FieldDevProfile.Properties.Items("GasProductionDesignRate");
                        if (qGasProductionDesignRate.IsNull)
                            GasDesignFlow = 0.0;
                        else
                            GasDesignFlow = 1.0e6 * qGasProductionDesignRate.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    }
                    return GasDesignFlow;
                }
            }

            /// <summary>
            /// Converted to bar absolute. An unset ResPressure gives 0 rather than an error, so
            /// callers cannot tell a missing pressure from a zero one.
            /// </summary>
            double ILngRegasOnshoreAdapter.ReservoirPressureBara
            {
                get
                {
                    double ReservoirPressureBar = 0.0;
                    QValue qReservoirPressure = _Project.FieldDevProfile.Properties.Items("ResPressure");
                    if (qReservoirPressure.IsNull)
                        ReservoirPressureBar = 0.0;
                    else
                        ReservoirPressureBar = qReservoirPressure.ToDouble(QUnitID.Pressure_Bars_absolute);
                    return ReservoirPressureBar;
                }
            }
            double ILngRegasOnshoreAdapter.GasMolecularWeight
            {
                get
                {
                    double GasMolecularWeight = 0.0;

                    QValue qGasMolecularWeight = _Project.FieldDevProfile.Properties.Items("GasMW");
                    if (qGasMolecularWeight.IsNull)
                        GasMolecularWeight = 0.0;
                    else
                        GasMolecularWeight = qGasMolecularWeight.ToDouble();

                    return GasMolecularWeight;
                }
            }

            /// <summary>
            /// Returned in degrees API. An unset OilDensity gives 0.
            /// </summary>
            double ILngRegasOnshoreAdapter.DensityAPI
            {
                get
                {
                    double DensityAPI = 0.0;
                    QValue qDensityAPI = _Project.FieldDevProfile.Properties.Items("OilDensity");
                    if (qDensityAPI.IsNull)
                        DensityAPI = 0.0;
                    else
                        DensityAPI = qDensityAPI.ToDouble(QUnitID.Liquid_density_Degrees_API);

                    return DensityAPI;
                }
            }

            /// <summary>
            /// Returned in kilometres, with 0 when no primary distance is stored.
            /// </summary>
            double ILngRegasOnshoreAdapter.DistanceToDPKm
            {
                get
                {
                    //Return a DistanceToDPKm
                    double DistanceToDPKm = 0.0;
                    // The same profile key that the jacket adapter reads as its disposal distance.
                    QValue qDistanceToDPKm = _Project.FieldDevProfile.Properties.Items("PrimaryDistanceToDP");
                    if (qDistanceToDPKm.IsNull)
                        DistanceToDPKm = 0.0;
                    else
                        DistanceToDPKm = qDistanceToDPKm.ToDouble(QUnitID.Length_Kilometres);

                    return DistanceToDPKm;
                }
            }

            #endregion
            #region ILngRegasOnshoreAdapter Members

            /// <summary>
            /// Minimum Monthly Ambient Temperature in degrees Celsius
            /// </summary>
            public double MinMonthlyAmbientTemperature_DegC
            {
                // Unlike the explicit interface members above, this one is public and reachable on
                // the class itself.
                get
                {
                    // Uses the indexer instead of Items, but still tests IsNull before converting.
                    var propertyValue = _Project.FieldDevProfile.Properties["MinMonthlyAmbientTemperature"];
                    // A missing value returns 0, the same result as a stored 0 °C.
                    if (propertyValue.IsNull)
                        return 0;
                    else
                        return propertyValue.ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                }
            }

            /// <summary>
            /// Maximum Monthly Ambient Temperature in degrees Celsius
            /// </summary>
            public double MaxMonthlyAmbientTemperature_DegC
            {
                get
                {
                    // The same pattern as the minimum temperature, with the same 0 fallback when
                    // the property is unset.
                    var propertyValue = _Project.FieldDevProfile.Properties["MaxMonthlyAmbientTemperature"];
                    if (propertyValue.IsNull)
                        return 0;
                    else
                        return propertyValue.ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                }
            }

            #endregion
        }

        /// <summary>
        /// Adapter to exposed LngRegasonshore values to decommissioning
        /// </summary>
        private class LngRegasOnshoreDecommAdapter : ICompDecommValuesAdapter
        {
            #region Private Members
            /// <summary>
            /// Read on every property get, so changes to the project's LNG regas defaults show up
            /// without rebuilding the adapter.
            /// </summary>
            private QFieldDevProject _project;
            /// <summary>
            /// The component whose costs and scrap figures this adapter reports; it is set once in
            /// the constructor.
            /// </summary>
            private LngRegasOnshore _LngRegasOnshore;
            /// <summary>
            /// This must match the name the LNG regas defaults are stored under, spelling included.
            /// </summary>
            private string ComponentTypeName = ComponentType.LNGREGASONSHORE.ToString();
            #endregion

            /// <summary>
            /// Called by the factory's SetDecommAdapter right after the component is constructed.
            /// </summary>
            public LngRegasOnshoreDecommAdapter(QFieldDevProject Project, LngRegasOnshore LngRegasOnshore)
            {
                _project = Project;
                _LngRegasOnshore = LngRegasOnshore;
            }

            #region ICompDecommValuesAdapter Members - Local Definitions
            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            {
                // Reads DecommissioningDefaultsLngRegas, not the offshore defaults, so regas
                // plants are configured separately from offshore components.
                get { return _project.DecommissioningDefaultsLngRegas.ComponentTypeDetailedDecommissioning(ComponentTypeName); }
            }

            double ICompDecommValuesAdapter.CapexEquipment
            {
                // The cast reaches the component's cost engine, and ExtractCost pulls one named
                // category from its root cost. Each category key here matches the key of the
                // Percentage property with the same suffix.
                get { return ((IQCostEngine)_LngRegasOnshore).RootCostValue.ExtractCost("Equipment"); }
            }

            double ICompDecommValuesAdapter.CapexMaterials
            {
                get { return ((IQCostEngine)_LngRegasOnshore).RootCostValue.ExtractCost("Materials"); }
            }

            double ICompDecommValuesAdapter.CapexPrefabrication
            {
                get { return ((IQCostEngine)_LngRegasOnshore).RootCostValue.ExtractCost("Prefabrication"); }
            }

            double ICompDecommValuesAdapter.CapexFabrication
            {
                get { return ((IQCostEngine)_LngRegasOnshore).RootCostValue.ExtractCost("Fabrication"); }
            }

            double ICompDecommValuesAdapter.CapexConstruction
            {
                get { return ((IQCostEngine)_LngRegasOnshore).RootCostValue.ExtractCost("Construction"); }
            }

            double ICompDecommValuesAdapter.CapexInstallation
            {
                get { return ((IQCostEngine)_LngRegasOnshore).RootCostValue.ExtractCost("Installation"); }
            }

            double ICompDecommValuesAdapter.CapexHookupAndCom
            {
                // The key is the short form HUC, not the spelled-out property name, so it must
                // stay in step with the key used by PercentageHookupAndCom.
                get { return ((IQCostEngine)_LngRegasOnshore).RootCostValue.ExtractCost("HUC"); }
            }

            double ICompDecommValuesAdapter.CapexDesignAndPm
            {
                get { return ((IQCostEngine)_LngRegasOnshore).RootCostValue.ExtractCost("DesignProjMan"); }
            }

            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            {
                get { return ((IQCostEngine)_LngRegasOnshore).RootCostValue.ExtractCost("InsCert"); }
            }

            double ICompDecommValuesAdapter.CapexContingency
            {
                // ContingTot is the category key for contingency, shared with
                // PercentageContingency below.
                get { return ((IQCostEngine)_LngRegasOnshore).RootCostValue.ExtractCost("ContingTot"); }
            }

            double ICompDecommValuesAdapter.PercentageEquipment
            {
                // Percentages are looked up by component type name and category, so every LNG
                // regas onshore component in a project shares the same set.
                get { return _project.DecommissioningDefaultsLngRegas.GetValue(ComponentTypeName, "Equipment"); }
            }

            double ICompDecommValuesAdapter.PercentageMaterials
            {
                get { return _project.DecommissioningDefaultsLngRegas.GetValue(ComponentTypeName, "Materials"); }
            }

            double ICompDecommValuesAdapter.PercentagePrefabrication
            {
                get { return _project.DecommissioningDefaultsLngRegas.GetValue(ComponentTypeName, "Prefabrication"); }
            }

            double ICompDecommValuesAdapter.PercentageFabrication
            {
                get { return _project.DecommissioningDefaultsLngRegas.GetValue(ComponentTypeName, "Fabrication"); }
            }

            double ICompDecommValuesAdapter.PercentageConstruction
            {
                get { return _project.DecommissioningDefaultsLngRegas.GetValue(ComponentTypeName, "Construction"); }
            }

            double ICompDecommValuesAdapter.PercentageInstallation
            {
                get { return _project.DecommissioningDefaultsLngRegas.GetValue(ComponentTypeName, "Installation"); }
            }

            double ICompDecommValuesAdapter.PercentageHookupAndCom
            {
                // Uses the same HUC key as CapexHookupAndCom, so the two values describe one
                // category.
                get { return _project.DecommissioningDefaultsLngRegas.GetValue(ComponentTypeName, "HUC"); }
            }

            double ICompDecommValuesAdapter.PercentageDesignAndPm
            {
                get { return _project.DecommissioningDefaultsLngRegas.GetValue(ComponentTypeName, "DesignProjMan"); }
            }

            double ICompDecommValuesAdapter.PercentageInsuranceAndCertification
            {
                get { return _project.DecommissioningDefaultsLngRegas.GetValue(ComponentTypeName, "InsCert"); }
            }

            double ICompDecommValuesAdapter.PercentageContingency
            {
                // The contingency percentage, keyed by ContingTot to pair with CapexContingency.
                get { return _project.DecommissioningDefaultsLngRegas.GetValue(ComponentTypeName, "ContingTot"); }
            }

            double ICompDecommValuesAdapter.ScrapMaterialWeight_te
            {
                // Comes from the component's own steel weight, not from the defaults, so it
                // changes as the plant is resized.
                get { return _LngRegasOnshore.ScrapSteelWeightTe(); }
            }

            bool ICompDecommValuesAdapter.IsMaterialScrapped
            {
                // Example: a stored Scrap value of 1.0 gives true, while 0.5 or 0 gives false.
                get
                {
                    // Scrapping is on only when "Scrap" is exactly 1.0.
                    if (_project.DecommissioningDefaultsLngRegas.GetValue(ComponentTypeName, "Scrap") == 1.0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            /// <summary>
            /// Asked for in tonnes, so the figure is a cost per tonne that pairs with
            /// ScrapMaterialWeight_te.
            /// </summary>
            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
            {
                // Scrap is valued at the onshore steel rate from the component's onshore cost
                // database, whereas jackets use the offshore rate.
                get { return _LngRegasOnshore.CostOnshoreDatabase.GetItem(DataItem.SteelOnshoreCost, QUnitID.Mass_Tonnes); }
            }
            #endregion ICompDecommValuesAdapter Members - Local Definitions
        }
        #endregion
    }
}
