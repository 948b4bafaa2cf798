/*
 * Builds onshore production facility components and attaches two adapters to each one. The first
 * adapter answers design questions from the project's field development profile and from the
 * wellpad groups linked into the facility. The second answers decommissioning questions: capex
 * comes from the facility's own cost breakdown and percentages from the project's onshore
 * decommissioning defaults. Both Create overloads run the same sequence: store the project,
 * construct the facility, attach the design adapter, load defaults, then attach the
 * decommissioning adapter. The adapters recompute every value on each access, so they follow later
 * edits to the profile and to the links.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Extensions;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using System.Linq;

namespace RalnoTo.Questor.Domain.Factory
{
    internal class ProductionFacilityFactory : ComponentFactory
    {
        /// <summary>
        /// Shared state between Create and LoadComponentDefaults. Each Create call overwrites it,
        /// so the factory holds whichever project it was last given, and LoadComponentDefaults must
        /// run only after Create has set it.
        /// </summary>
        private QFieldDevProject _Project;

        internal ProductionFacilityFactory()
        {
        }

        /// <summary>
        /// Fills in Terrain only when the profile has no value for it and the OffOn flag reads
        /// true. In that case it first asks the profile to refresh its field-level defaults. It
        /// falls back to a fixed value only if the refresh still leaves Terrain empty.
        /// </summary>
        private void LoadComponentDefaults(ProductionFacility productionFacility, object componentSpecific)
        {
            var properties = productionFacility.Properties;
            QValue terrainValue = _Project.FieldDevProfile.Properties["Terrain"];
            if (terrainValue.IsNull && _Project.FieldDevProfile.Properties.Items("OffOn").ToBoolean())
            {
                _Project.FieldDevProfile.RefreshFieldLevelDefaults();
                // Terrain is fetched again after the refresh so the null check below sees whatever
                // the refresh stored, not the stale value read earlier.
                terrainValue = _Project.FieldDevProfile.Properties["Terrain"];
                if (terrainValue.IsNull)
                    terrainValue.Parse(3);
            }
        }

        private void SetDecommAdapter(ProductionFacility productionFacility, QFieldDevProject Project)
        {
            ProductionFacilityDecommAdapter prodFacilityAdapter = new ProductionFacilityDecommAdapter(Project, productionFacility);
            productionFacility.DecommAdapter = prodFacilityAdapter;
        }

        /// <summary>
        /// Creates a facility under a newly assigned identity. The design adapter is attached
        /// before defaults are loaded, and the decommissioning adapter is attached last.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            _Project = Project;
            var productionFacility = new ProductionFacility(DisplayName, Project.FieldDevProfile);
            productionFacility.Adapter = new ProductionFacilityAdapter(Project, productionFacility);
            LoadComponentDefaults(productionFacility, componentSpecific);
            SetDecommAdapter(productionFacility, Project);

            return productionFacility;
        }

        /// <summary>
        /// Same sequence as the other overload, but the facility keeps the supplied ID, as when an
        /// existing component is rebuilt.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            _Project = Project;
            var productionFacility = new ProductionFacility(DisplayName, ID, Project.FieldDevProfile);
            productionFacility.Adapter = new ProductionFacilityAdapter(Project, productionFacility);
            LoadComponentDefaults(productionFacility, componentSpecific);
            SetDecommAdapter(productionFacility, Project);

            return productionFacility;
        }

        /// <summary>
        /// Answers the facility's design inputs by reading the project profile and inbound links on
        /// every access. It caches nothing.
        /// </summary>
        private class ProductionFacilityAdapter : IProductionFacilityAdapter
        {
            private QFieldDevProject _project;
            private ProductionFacility _productionFacility;

            public ProductionFacilityAdapter(QFieldDevProject project, ProductionFacility productionFacility)
            {
                _project = project;
                _productionFacility = productionFacility;
            }

            /// <summary>
            /// These are explicit interface implementations, so the values can only be reached
            /// through IProductionFacilityAdapter; each one forwards to a private method below.
            /// </summary>
            double IProductionFacilityAdapter.WaterInjectionPressure_bara { get { return WaterInjectionPressure_bara(); } }
            double IProductionFacilityAdapter.DesignWellheadPressure_psig { get { return DesignWellheadPressure_psig(); } }
            double IProductionFacilityAdapter.AmbientWaterTemperature_degC { get { return AmbientWaterTemperature_degC(); } }
            double IProductionFacilityAdapter.MercuryConcentration_ug_nm3 { get { return MercuryConcentration_ug_nm3(); } }
            double IProductionFacilityAdapter.Onstream_day_yr { get { return Onstream_day_yr(); } }

            /// <summary>
            /// Prefers the highest positive maximum inlet pressure that any inbound wellpad group
            /// reports for this facility's ID; groups reporting zero or less are skipped. For
            /// example, reports of 0, 180 and 210 bara return 210. Only when no group reports a
            /// positive value does it fall back to the profile setting.
            /// </summary>
            private double WaterInjectionPressure_bara()
            {
                var wellpadGroups = _productionFacility.InboundLinks.OfType<IComponentWellpadGroup>();
                // The query is deferred. Any and Max each enumerate it again, and each enumeration
                // calls the wellpad method once in the filter and again in the projection.
                var wellpadPressures = wellpadGroups
                    .Where(wellpadGroup => wellpadGroup.MaximumWaterInjectionInletPressure_bara(_productionFacility.ID) > 0)
                    .Select<IComponentWellpadGroup, double>
                    (
                        wellpadGroup => wellpadGroup.MaximumWaterInjectionInletPressure_bara(_productionFacility.ID)
                    );

                if (wellpadPressures.Any())
                    return wellpadPressures.Max();

                // The profile stores this setting as a gauge design pressure, so the value is read
                // in gauge bar and converted to absolute bar before it is returned.
                var designPressure_bara = _project.FieldDevProfile.Properties["WaterInjectionPressure"].ToDouble(QUnitID.Design_pressure_Bar_gauge);
                return Pressure.ConvertDesignToAbsolute
                (
                    designPressure_bara,
                    QUnitID.Design_pressure_Bar_gauge,
                    QUnitID.Pressure_Bars_absolute
                );
            }

            private double DesignWellheadPressure_psig()
            {
                return _project.FieldDevProfile.Properties["DesignWellheadPressure"].ToDouble(QUnitID.Design_pressure_Pounds_per_square_inch_gauge);
            }

            private double AmbientWaterTemperature_degC()
            {
                var minMonthlyAmbientTemp_degC = _project.FieldDevProfile.Properties["MinMonthlyAmbientTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                // Floors the result at 4 °C. A profile minimum of -2 °C yields 4, while 12 °C
                // passes through unchanged.
                return System.Math.Max(4, minMonthlyAmbientTemp_degC);
            }

            private double MercuryConcentration_ug_nm3()
            {
                return _project.FieldDevProfile.MercuryConcentration_ug_nm3;
            }

            private double Onstream_day_yr()
            {
                // Onstream time is read from the profile in days.
                return _project.FieldDevProfile.Properties["OnstreamDays"].ToDouble(QUnitID.Time_Days);
            }
        }

        /// <summary>
        /// Supplies decommissioning inputs for the onshore facility. Each Capex property extracts
        /// one category from the facility's root cost value, and the matching Percentage property
        /// reads the same category key from the onshore defaults row for this component type.
        /// </summary>
        private class ProductionFacilityDecommAdapter : ICompDecommValuesAdapter
        {
            private QFieldDevProject _project;
            private ProductionFacility _ProductionFacility;
            /// <summary>
            /// Row key into the onshore decommissioning defaults. Every percentage, scrap flag and
            /// detail flag lookup below uses it.
            /// </summary>
            private string ComponentTypeName = ComponentType.ONSHOREPRODFAC.ToString();

            public ProductionFacilityDecommAdapter(QFieldDevProject Project, ProductionFacility ProductionFacility)
            {
                _project = Project;
                _ProductionFacility = ProductionFacility;
            }

            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning { get { return _project.DecommissioningDefaultsOnshore.ComponentTypeDetailedDecommissioning(ComponentTypeName); } }

            /// <summary>
            /// The facility is read through IQCostEngine to reach its root cost value. The category
            /// keys here must match those used in the Percentage properties, for example "HUC" for
            /// hook-up and commissioning.
            /// </summary>
            double ICompDecommValuesAdapter.CapexEquipment { get { return ((IQCostEngine)_ProductionFacility).RootCostValue.ExtractCost("Equipment"); } }
            double ICompDecommValuesAdapter.CapexMaterials { get { return ((IQCostEngine)_ProductionFacility).RootCostValue.ExtractCost("Materials"); } }
            double ICompDecommValuesAdapter.CapexPrefabrication { get { return ((IQCostEngine)_ProductionFacility).RootCostValue.ExtractCost("Prefabrication"); } }
            double ICompDecommValuesAdapter.CapexFabrication { get { return ((IQCostEngine)_ProductionFacility).RootCostValue.ExtractCost("Fabrication"); } }
            double ICompDecommValuesAdapter.CapexConstruction { get { return ((IQCostEngine)_ProductionFacility).RootCostValue.ExtractCost("Construction"); } }
            double ICompDecommValuesAdapter.CapexInstallation { get { return ((IQCostEngine)_ProductionFacility).RootCostValue.ExtractCost("Installation"); } }
            double ICompDecommValuesAdapter.CapexHookupAndCom { get { return ((IQCostEngine)_ProductionFacility).RootCostValue.ExtractCost("HUC"); } }
            double ICompDecommValuesAdapter.CapexDesignAndPm { get { return ((IQCostEngine)_ProductionFacility).RootCostValue.ExtractCost("DesignProjMan"); } }
            double ICompDecommValuesAdapter.CapexInsuranceAndCertification { get { return ((IQCostEngine)_ProductionFacility).RootCostValue.ExtractCost("InsCert"); } }
            double ICompDecommValuesAdapter.CapexContingency { get { return ((IQCostEngine)_ProductionFacility).RootCostValue.ExtractCost("ContingTot"); } }
            /// <summary>
            /// Percentages come from the onshore defaults set, not the offshore one.
            /// </summary>
            double ICompDecommValuesAdapter.PercentageEquipment { get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Equipment"); } }
            double ICompDecommValuesAdapter.PercentageMaterials { get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Materials"); } }
            double ICompDecommValuesAdapter.PercentagePrefabrication { get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Prefabrication"); } }
            double ICompDecommValuesAdapter.PercentageFabrication { get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Fabrication"); } }
            double ICompDecommValuesAdapter.PercentageConstruction { get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Construction"); } }
            double ICompDecommValuesAdapter.PercentageInstallation { get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Installation"); } }
            double ICompDecommValuesAdapter.PercentageHookupAndCom { get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "HUC"); } }
            double ICompDecommValuesAdapter.PercentageDesignAndPm { get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "DesignProjMan"); } }
            double ICompDecommValuesAdapter.PercentageInsuranceAndCertification { get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "InsCert"); } }
            double ICompDecommValuesAdapter.PercentageContingency { get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "ContingTot"); } }
            double ICompDecommValuesAdapter.ScrapMaterialWeight_te { get { return _ProductionFacility.ScrapSteelWeightTe(); } }
            bool ICompDecommValuesAdapter.IsMaterialScrapped
            {
                get
                {
                    // Only an exact stored value of 1 means scrapped; 0 or any other value returns
                    // false.
                    if (_project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Scrap") == 1)
                        return true;

                    return false;
                }
            }
            /// <summary>
            /// The scrap rate per tonne is an item in the facility's onshore cost database,
            /// requested in tonnes.
            /// </summary>
            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te { get { return _ProductionFacility.CostOnshoreDatabase.GetItem(6011301, QUnitID.Mass_Tonnes); } }
        }

    }
}
