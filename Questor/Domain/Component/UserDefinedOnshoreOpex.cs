/*
 * Holds the user-defined onshore opex inputs and the adapter that feeds them from a
 * UserDefinedOnshore component. The adapter reads the wrapped component on each access and exposes
 * its IncludeOpex flag and currency. The opex class registers its properties from the attributes
 * on the PropertyName constants, then hands calculation setup a lambda that supplies Adapter. Each
 * calculation method is tied to its property by a QValueCalculation attribute; it seeds a value
 * and a currency-labelled display name when IncludeOpex is true, and resets the value to null
 * otherwise. Calculate and Recalculate pass work to TechnicalCalculationManager, and the typed
 * getters read the results back from _qPropTE.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Calculation;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Nothing is cached: each member reads the wrapped component when called, so results follow
	/// that component's current state.
	/// </summary>
	internal class UserDefinedOnshoreOpexAdapter : IUserDefinedOnshoreOpexAdapter, ICompAdapter
	{
		private UserDefinedOnshore UserDefined { get; }

		/// <summary>
		/// Lets the adapter reach Properties through the IQTechnicalEngine interface, which
		/// UserDefinedOnshore converts to.
		/// </summary>
		private IQTechnicalEngine UserDefinedTe
		{
			get { return UserDefined; }
		}

		public UserDefinedOnshoreOpexAdapter(UserDefinedOnshore userDefined)
		{
			UserDefined = userDefined;
		}

		/// <summary>
		/// Every calculation method in UserDefinedOnshoreOpex branches on this flag, so toggling
		/// IncludeOpex on the wrapped component switches all opex values between seeded and null.
		/// </summary>
		bool IUserDefinedOnshoreOpexAdapter.IncludeOpex
		{
			get { return UserDefinedTe.Properties["IncludeOpex"].ToBoolean(); }
		}

		/// <summary>
		/// Fixed at 0, so CalculatePersonnelCost seeds personnel cost with 0, the same as the other
		/// cost seeds.
		/// </summary>
		double IUserDefinedOnshoreOpexAdapter.PersonnelCost
		{
			get { return 0; }
		}

		string IUserDefinedOnshoreOpexAdapter.CurrencyAbbreviation
		{
			// Passed through unchanged from the wrapped component's own adapter; the exchange rate
			// below is handled the same way.
			get { return UserDefined.Adapter.CurrencyAbbreviation; }
		}

		double IUserDefinedOnshoreOpexAdapter.CurrencyExchangeRate
		{
			get { return UserDefined.Adapter.CurrencyExchangeRate; }
		}
	}

	public class UserDefinedOnshoreOpex : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
	{
		/// <summary>
		/// Each constant is both the key into _qPropTE and, through its attributes, the definition
		/// of its value: the type, unit category, default label and, where present, a static lower
		/// bound with its message.
		/// </summary>
		public static class PropertyName
		{
			[QValueDefinition("PersonnelCost", "Personnel costs per year", QValueType.Real, QUnitCategoryID.Dimensionless)]
			[QValueStaticRangeValidator(QUnitID.Dimensionless_Dimensionless, 0, "Cannot be negative.")]
			public const String PersonnelCost = "PersonnelCost";

			[QValueDefinition("InspectionMaintenanceCost", "Inspection and maintenance costs per year", QValueType.Real, QUnitCategoryID.Dimensionless)]
			[QValueStaticRangeValidator(QUnitID.Dimensionless_Dimensionless, 0, "Cannot be negative.")]
			public const String InspectionMaintenanceCost = "InspectionMaintenanceCost";

			[QValueDefinition("ConsumableCost", "Consumables costs per year at peak", QValueType.Real, QUnitCategoryID.Dimensionless)]
			[QValueStaticRangeValidator(QUnitID.Dimensionless_Dimensionless, 0, "Cannot be negative.")]
			public const String ConsumableCost = "ConsumableCost";

			[QValueDefinition("LogisticVehicleCost", "Logistics and vehicles costs per year", QValueType.Real, QUnitCategoryID.Dimensionless)]
			[QValueStaticRangeValidator(QUnitID.Dimensionless_Dimensionless, 0, "Cannot be negative.")]
			public const String LogisticVehicleCost = "LogisticVehicleCost";
			
			[QValueDefinition("WellWorkoverCost", "Well/workover costs per event", QValueType.Real, QUnitCategoryID.Dimensionless)]
			[QValueStaticRangeValidator(QUnitID.Dimensionless_Dimensionless, 0, "Cannot be negative.")]
			public const String WellWorkoverCost = "WellWorkoverCost";

			/// <summary>
			/// Declared as an Integer with a minimum of 1, whereas the cost values have a minimum
			/// of 0.
			/// </summary>
			[QValueDefinition("WorkoverInterval", "Workover interval", QValueType.Integer, QUnitCategoryID.Dimensionless)]
			[QValueStaticRangeValidator(QUnitID.Dimensionless_Dimensionless, 1, "Cannot be less than #limit#.")]
			public const String WorkoverInterval = "WorkoverInterval";

			/// <summary>
			/// A Boolean with no range validator.
			/// </summary>
			[QValueDefinition("InsuranceCost", "Insurance costs", QValueType.Boolean)]
			public const String InsuranceCost = "InsuranceCost";

			[QValueDefinition("FieldProjectCost", "Field/project costs per year", QValueType.Real, QUnitCategoryID.Dimensionless)]
			[QValueStaticRangeValidator(QUnitID.Dimensionless_Dimensionless, 0, "Cannot be negative.")]
			public const String FieldProjectCost = "FieldProjectCost";

			/// <summary>
			/// This is the only property in an area unit, and its bound is stated in square metres.
			/// </summary>
			[QValueDefinition("FieldProjectCostLandArea", "Field/project costs - land area", QValueType.Real, QUnitCategoryID.AreaMedium)]
			[QValueStaticRangeValidator(QUnitID.Area_Square_metre, 0, "Cannot be negative.")]
			public const String FieldProjectCostLandArea = "FieldProjectCostLandArea";

			[QValueDefinition("CurrencyAbbreviation", "Currency abbreviation", QValueType.Text)]
			public const String CurrencyAbbreviation = "CurrencyAbbreviation";

			/// <summary>
			/// No range validator is declared here, so no lower bound applies to the exchange rate.
			/// </summary>
			[QValueDefinition("CurrencyExchangeRate", "Exchange rate", QValueType.Real, QUnitCategoryID.Dimensionless)]
			public const String CurrencyExchangeRate = "CurrencyExchangeRate";
		}

		/// <summary>
		/// Adapter is set before the init calls. InitCapexPropertiesFromAttributes registers the
		/// PropertyName definitions before InitTechnicalCalculations receives a lambda, so Adapter
		/// is read when a calculation runs rather than captured here.
		/// </summary>
		internal UserDefinedOnshoreOpex(String name, IUserDefinedOnshoreOpexAdapter adapter)
			: base(name)
		{
			Adapter = adapter;

			InitCapexPropertiesFromAttributes(typeof(PropertyName));
			InitTechnicalCalculations(() => Adapter);
		}

		internal IUserDefinedOnshoreOpexAdapter Adapter { get; }

		internal double PersonnelCost
		{
			// Each getter reads the current property value and converts it to the unit named, so
			// callers get plain numbers whatever unit is stored.
			get { return _qPropTE[PropertyName.PersonnelCost].ToDouble(QUnitID.Dimensionless_Dimensionless); }
		}

		internal double InspectionMaintenanceCost
		{
			get { return _qPropTE[PropertyName.InspectionMaintenanceCost].ToDouble(QUnitID.Dimensionless_Dimensionless); }
		}

		internal double ConsumableCost
		{
			get { return _qPropTE[PropertyName.ConsumableCost].ToDouble(QUnitID.Dimensionless_Dimensionless); }
		}

		internal double LogisticVehicleCost
		{
			get { return _qPropTE[PropertyName.LogisticVehicleCost].ToDouble(QUnitID.Dimensionless_Dimensionless); }
		}

		internal double WellWorkoverCost
		{
			get { return _qPropTE[PropertyName.WellWorkoverCost].ToDouble(QUnitID.Dimensionless_Dimensionless); }
		}

		/// <summary>
		/// The value is defined as an Integer but returned as a double in dimensionless units.
		/// </summary>
		internal double WorkoverInterval
		{
			get { return _qPropTE[PropertyName.WorkoverInterval].ToDouble(QUnitID.Dimensionless_Dimensionless); }
		}

		internal bool InsuranceCost
		{
			get { return _qPropTE[PropertyName.InsuranceCost].ToBoolean(); }
		}

		internal double FieldProjectCost
		{
			get { return _qPropTE[PropertyName.FieldProjectCost].ToDouble(QUnitID.Dimensionless_Dimensionless); }
		}

		internal double FieldProjectCostLandArea_m2
		{
			// The _m2 suffix marks the conversion to square metres, independent of the unit the
			// user entered.
			get { return _qPropTE[PropertyName.FieldProjectCostLandArea].ToDouble(QUnitID.Area_Square_metre); }
		}

		#region QValue calculation methods

		[QValueCalculation(PropertyName.CurrencyAbbreviation)]
		private void CalculateCurrencyAbbreviation(IQValueCalculationArgs<IUserDefinedOnshoreOpexAdapter> args)
		{
			// When opex is included, the currency comes from the adapter. When it is not, the
			// value is reset to null, like every other value in this region.
			if (args.Adapter.IncludeOpex)
				args.Result.Parse(args.Adapter.CurrencyAbbreviation);
			else
				args.Result.ResetToNull();
		}

		[QValueCalculation(PropertyName.CurrencyExchangeRate)]
		private void CalculateCurrencyExchangeRate(IQValueCalculationArgs<IUserDefinedOnshoreOpexAdapter> args)
		{
			if (args.Adapter.IncludeOpex)
				args.Result.Parse(args.Adapter.CurrencyExchangeRate, QUnitID.Dimensionless_Dimensionless);
			else
				args.Result.ResetToNull();
		}


		/// <summary>
		/// The attribute names CurrencyAbbreviation alongside the target, which matches the
		/// abbreviation read into the display name. With "EUR" the label becomes "Personnel costs
		/// per year (EUR)".
		/// </summary>
		[QValueCalculation(PropertyName.PersonnelCost, PropertyName.CurrencyAbbreviation)]
		private void CalculatePersonnelCost(IQValueCalculationArgs<IUserDefinedOnshoreOpexAdapter> args)
		{
			if (args.Adapter.IncludeOpex)
			{
				// The adapter supplies 0, and ParseWithinLimits applies the value against the
				// declared limits.
				args.Result.ParseWithinLimits(args.Adapter.PersonnelCost, QUnitID.Dimensionless_Dimensionless);
				args.Result.DisplayName = "Personnel costs per year (" + args.Adapter.CurrencyAbbreviation + ")";
			}
			else
				args.Result.ResetToNull();
		}

		[QValueCalculation(PropertyName.InspectionMaintenanceCost, PropertyName.CurrencyAbbreviation)]
		private void CalculateInspectionMaintenanceCost(IQValueCalculationArgs<IUserDefinedOnshoreOpexAdapter> args)
		{
			if (args.Adapter.IncludeOpex)
			{
				// Seeds 0, the declared minimum, rather than reading a value from the adapter. The
				// next three cost methods follow the same pattern.
				args.Result.ParseWithinLimits(0, QUnitID.Dimensionless_Dimensionless);
				args.Result.DisplayName = "Inspection and maintenance costs per year (" + args.Adapter.CurrencyAbbreviation + ")";
			}
			else
				args.Result.ResetToNull();
		}

		[QValueCalculation(PropertyName.ConsumableCost, PropertyName.CurrencyAbbreviation)]
		private void CalculateConsumableCost(IQValueCalculationArgs<IUserDefinedOnshoreOpexAdapter> args)
		{
			if (args.Adapter.IncludeOpex)
			{
				args.Result.ParseWithinLimits(0, QUnitID.Dimensionless_Dimensionless);
				args.Result.DisplayName = "Consumables costs per year at peak (" + args.Adapter.CurrencyAbbreviation + ")";
			}
			else
				args.Result.ResetToNull();
		}

		[QValueCalculation(PropertyName.LogisticVehicleCost, PropertyName.CurrencyAbbreviation)]
		private void CalculateLogisticVehicleCost(IQValueCalculationArgs<IUserDefinedOnshoreOpexAdapter> args)
		{
			if (args.Adapter.IncludeOpex)
			{
				args.Result.ParseWithinLimits(0, QUnitID.Dimensionless_Dimensionless);
				args.Result.DisplayName = "Logistics and vehicles costs per year (" + args.Adapter.CurrencyAbbreviation + ")";
			}
			else
				args.Result.ResetToNull();
		}
		
		[QValueCalculation(PropertyName.WellWorkoverCost, PropertyName.CurrencyAbbreviation)]
		private void CalculateWellWorkerCosts(IQValueCalculationArgs<IUserDefinedOnshoreOpexAdapter> args)
		{
			if (args.Adapter.IncludeOpex)
			{
				args.Result.ParseWithinLimits(0, QUnitID.Dimensionless_Dimensionless);
				args.Result.DisplayName = "Well/workover costs per event (" + args.Adapter.CurrencyAbbreviation + ")";
			}
			else
				args.Result.ResetToNull();
		}

		[QValueCalculation(PropertyName.WorkoverInterval)]
		private void CalculateWorkoverInterval(IQValueCalculationArgs<IUserDefinedOnshoreOpexAdapter> args)
		{
			if (args.Adapter.IncludeOpex)
			{
				// Seeds 1, which equals the validator's minimum. The label fixes the unit text as
				// years instead of showing the currency.
				args.Result.ParseWithinLimits(1, QUnitID.Dimensionless_Dimensionless);
				args.Result.DisplayName = "Workover interval (year)";
			}
			else
				args.Result.ResetToNull();
		}

		[QValueCalculation(PropertyName.InsuranceCost)]
		private void CalculateInsuranceCost(IQValueCalculationArgs<IUserDefinedOnshoreOpexAdapter> args)
		{
			if (args.Adapter.IncludeOpex)
			{
				// Insurance has no number to seed, so it starts as false.
				args.Result.Parse(false);
				args.Result.DisplayName = "Insurance costs";
			}
			else
				args.Result.ResetToNull();
		}

		[QValueCalculation(PropertyName.FieldProjectCost, PropertyName.CurrencyAbbreviation)]
		private void CalculateFieldProjectCost(IQValueCalculationArgs<IUserDefinedOnshoreOpexAdapter> args)
		{
			if (args.Adapter.IncludeOpex)
			{
				args.Result.ParseWithinLimits(0, QUnitID.Dimensionless_Dimensionless);
				args.Result.DisplayName = "Field/project costs per year (" + args.Adapter.CurrencyAbbreviation + ")";
			}
			else
				args.Result.ResetToNull();
		}

		[QValueCalculation(PropertyName.FieldProjectCostLandArea)]
		private void CalculateFieldProjectCostLandArea(IQValueCalculationArgs<IUserDefinedOnshoreOpexAdapter> args)
		{
			if (args.Adapter.IncludeOpex)
			{
				// Seeds 0 in square metres. The label carries no currency, since the value is an
				// area.
				args.Result.ParseWithinLimits(0, QUnitID.Area_Square_metre);
				args.Result.DisplayName = "Field/project costs - land area";
			}
			else
				args.Result.ResetToNull();
		}
		#endregion


		#region Implementation: IQTechnicalEngine

		void IQTechnicalEngine.Calculate()
		{
			// Runs the manager over the calculations that InitTechnicalCalculations set up.
			TechnicalCalculationManager.Calculate();
		}

		QProperties IQTechnicalEngine.Properties
		{
			// The setter replaces the whole collection, so every typed getter afterwards reads
			// from the new set.
			get { return _qPropTE; }
			set { _qPropTE = value; }
		}
		#endregion

		#region Implementation: IRecalculable
		QValueList IRecalculable.Recalculate(QValue valueToRecalculate)
		{
			// Recalculates only by the value's name and returns whatever list of values the
			// manager reports for that name.
			return TechnicalCalculationManager.Calculate(valueToRecalculate.Name);
		}
		#endregion
	}
}
