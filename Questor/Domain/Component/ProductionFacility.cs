/*
 * Holds a production facility's settings as plain settable properties: a flow driver, water
 * injection switches and rates, design and ambient conditions, and optional targets. No logic runs
 * in this part of the partial class, so other code reads and writes these values.
 */
using System.ComponentModel;
using Questor.Domain.Onshore;
using RalnoTo.Questor.Domain.Onshore;
using RalnoTo.Questor.Domain.Constraint;
using RalnoTo.Questor.Domain.Stream;
using RalnoTo.Questor.Domain.Onshore.Separator;
using RalnoTo.Questor.Domain.Piping;
using Questor.Shared.Constraints;
using Questor.Domain.Component;
using Questor.Shared.Library;
using Questor.Domain.Utility;
using Questor.Shared.Stream;
using Questor.Shared.Component.Utility;
using Questor.Domain.Onshore.GasPlant;
using Questor.Domain.Piping;
using RalnoTo.Questor.Domain.Component.GasPlant;
using Questor.Shared.Component;
using Questor.Domain.Onshore.LiquidPlant;
using RalnoTo.Questor.Domain.Component.Utility;
using System.Linq.Expressions;


using Questor.Shared;
using Questor.Shared.ADO.DBAccess;
using Questor.Shared.ADO.Q_DataAccess;
using Questor.Shared.ADO.Q_DataAccess.Collection;
using Questor.Shared.ADO.Q_DataAccess.SqlClient;
using Questor.Shared.Classify;
using Questor.Shared.Simulation;
using Questor.Shared.Stream.Phase;
using Questor.Shared.Stream.Utility;
using RalnoTo.Questor.Domain.Model;
using Questor.Domain;
using RalnoTo.Questor.Domain.Event;


namespace RalnoTo.Questor.Domain.Component
{
	public partial class ProductionFacility : Component, IProductionFacility 
	{
        public IIncrementalFlowDriver Driver { get; set; }
		public bool AllowWaterInjection { get; set; }
		public bool AllowWaterInjBalance { get; set; }
		public bool RequireWaterInjBalance { get; set; }
		public bool InjectWater { get; set; }
		public double WaterInjectionRate_bpd { get; set; }
		/// <summary>
		/// These five share names and units with the getters of IProductionFacilityAdapter. Here
		/// they start at 0 and can be set, unlike the default adapter's fixed values, such as 125.0
		/// bara.
		/// </summary>
		public double WaterInjectionPressure_bara { get; set; }
		public double DesignWellheadPressure_psig { get; set; }
        public double AmbientWaterTemperature_degC { get; set; }
        public double MercuryConcentration_ug_nm3 { get; set; }
        public double Onstream_day_yr { get; set; }

        public double HydratePredict_degC { get; set; }

		/// <summary>
		/// Nullable, so an unset target stays null and can be told apart from an explicit 0 bpd.
		/// </summary>
		public double? WaterInjFlowTarget_bpd { get; set; }

		public double? WaterInjPressureTarget_kPag { get; set; }

		/// <summary>
		/// Three-state: null is kept apart from false, so code reading it must handle the unset
		/// case as well as true and false.
		/// </summary>
		public bool? UseWaterInjPressureAsTarget { get; set; }
	}
}
