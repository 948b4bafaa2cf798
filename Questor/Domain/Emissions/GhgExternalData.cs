/*
 * Reads the project-level inputs for the greenhouse gas emission calculations once, at
 * construction, from the project and its field development profile, and exposes them as read-only
 * properties. The opex model is the one part prepared late: it is created on the first read of
 * Opex.
 */
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Emissions
{
    internal class GhgExternalData
    {
        /// <summary>
        /// Never null after construction, because a new Opex built from the project is used when
        /// none is passed in.
        /// </summary>
        private readonly Opex.Opex _opex;

        /// <summary>
        /// Initializes a new instance of the <see cref="GhgExternalData" /> class.
        /// </summary>
        public GhgExternalData(QFieldDevProject project, Opex.Opex opex)
        {
            ProjectName = project.ProjectName;
            _opex = opex ?? new Opex.Opex(project);
            Components = project.Components;

            var properties = project.FieldDevProfile.Properties;
            IsOilProject = properties["MainProduct"].ToBoolean();
            IsOffshoreProject = properties["OffOn"].ToBoolean();

            var fieldLifeInYears = properties["FieldLife"].ToInt();
            Onstream_days = properties["OnstreamDays"].ToInt();

            FieldLife_years = fieldLifeInYears;
            // Total onstream days over the field life; for example, 350 days a year for 20 years
            // gives 7000.
            FieldLife_days = Onstream_days * fieldLifeInYears;

            HasOffshoreComponents = project.HasOffshoreComponents;
            HasOnshoreComponents = project.HasOnshoreComponents;
            GhgEmissionsLockedValues = project.GhgEmissions;
            TotalBoe_MMbbl = project.FieldDevProfile.GetBoe();
            FieldLevel_Api = properties["OilDensity"].ToDouble(QUnitID.Liquid_density_Degrees_API);
            GhgEnergyEmissions_g_kWhr =
                properties["ElectricalGenerationEmissions"].ToDouble(QUnitID.Emissions_per_unit_of_energy_grams_per_kilowatt_hour);
        }

        /// <summary>
        /// Creates the opex model on first access if it is not yet created, so callers always
        /// receive a created instance and later reads reuse it.
        /// </summary>
        internal Opex.Opex Opex
        {
            get
            {
                if (!_opex.IsCreated)
                {
                    _opex.Create();
                }

                return _opex;
            }
        }

        public string ProjectName { get; }

        public IEnumerable<QFieldDevComponent> Components { get; }

        public bool IsOffshoreProject { get; }

        public bool HasOffshoreComponents { get; }

        public bool HasOnshoreComponents { get; }

        public bool IsOilProject { get; }

        public int FieldLife_years { get; }

        public int Onstream_days { get; }

        public int FieldLife_days { get; }

        public double TotalBoe_MMbbl { get; }

        public double FieldLevel_Api { get; }

        public double GhgEnergyEmissions_g_kWhr { get; }

        public OpexStore GhgEmissionsLockedValues { get; }
    }
}
