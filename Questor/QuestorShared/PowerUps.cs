/*
 * Sizes an uninterruptible power supply and its battery system from the adapter's base load in
 * megawatts. The constructor registers the attributed calculation methods. Each one names its
 * result and the PropertyName values it reads from LocalInputs, and the results are stored in the
 * shared _qPropTE property set. The rating comes from a lookup table, both weights follow linearly
 * from the rating, and the skid area follows from the summed weights. Callers run everything
 * through CalculateTechnical or IQTechnicalEngine.Calculate, or one value through Recalculate, and
 * then read the stored results through the accessor properties.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Calculation;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.QuestorShared
{
	/// <summary>
	/// PowerUps Subsystem
	/// </summary>
	public class PowerUps : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PowerUps"/> class. 
		/// </summary>
		/// <param name="name">The technical engine name.</param>
		/// <param name="adapter">The PowerUps adapter.</param>
		public PowerUps(string name, IPowerUpsAdapter adapter) : base(name, adapter)
		{
			Adapter = adapter;

			// Property definitions are built from the QValueDefinition attributes on PropertyName
			// before the calculations are set up; the calculation attributes name their results
			// with the same constants.
			InitCapexPropertiesFromAttributes(typeof(PropertyName));
			// The delegate returns the adapter stored above, which the calculations read as
			// args.Adapter.
			InitTechnicalCalculations(() => { return Adapter; });
		}

		#endregion

		#region Public Properties

		public IPowerUpsAdapter Adapter { get; }

		#endregion

		#region Public Methods

		#region Technical Calculations

		/// <summary>Does the technical calculations in the correct order.</summary>
		public QValueList CalculateTechnical()
		{
			return TechnicalCalculationManager.Calculate();
		}

		/// <summary>
		/// Selected is set to true unconditionally, so each calculation below takes its sizing
		/// branch when it reads this value.
		/// </summary>
		[QValueCalculation(PropertyName.Selected)]
		private void CalculateSelected(IQValueCalculationArgs<IPowerUpsAdapter> args)
		{
			// The power generation trains are treated as the base load (i.e. on all the time)
			args.Result.Parse(true);
		}


		[QValueCalculation(PropertyName.UpsRating, new[] { PropertyName.Selected })]
		private void CalculateUpsRating(IQValueCalculationArgs<IPowerUpsAdapter> args)
		{
			bool isSelected = args.LocalInputs[PropertyName.Selected].ToBoolean();
			if (isSelected)
			{
				// The rating in kVA is interpolated from BaseLoad_MW using the table in the
				// UpsRating class below.
				double upsRating_kVA = UpsRating.LookupUpsRating_kVA(args.Adapter.BaseLoad_MW);

				// The kVA number is stored under the kilowatt unit ID, and the weight calculations
				// read it back in that same unit, so the number passes through unchanged.
				args.Result.Parse(upsRating_kVA, QUnitID.Mechanical_power_Kilowatts);
			}
			else
				args.Result.ResetToNull();
		}

		[QValueCalculation(PropertyName.UpsWeight, new[] { PropertyName.Selected, PropertyName.UpsRating })]
		private void CalculateUpsWeight(IQValueCalculationArgs<IPowerUpsAdapter> args)
		{
			bool isSelected = args.LocalInputs[PropertyName.Selected].ToBoolean();
			if (isSelected)
			{
				double upsWeight_kg;

				double upsRating_kVA = args.LocalInputs[PropertyName.UpsRating].ToDouble(QUnitID.Mechanical_power_Kilowatts);
				// Weight in kg grows linearly with rating: 100 kVA gives 13.54 × 100 + 1226 = 2580
				// kg.
				upsWeight_kg = 13.54 * upsRating_kVA + 1226;

				// Dividing by 1000 turns kilograms into tonnes, so 2580 kg is stored as 2.58 t.
				args.Result.Parse(upsWeight_kg / 1000, QUnitID.Mass_Tonnes);
			}
			else
				args.Result.ResetToNull();
		}

		[QValueCalculation(PropertyName.BatterySystemWeight, new[] { PropertyName.Selected, PropertyName.UpsRating })]
		private void CalculateBatterySystemWeight(IQValueCalculationArgs<IPowerUpsAdapter> args)
		{
			bool isSelected = args.LocalInputs[PropertyName.Selected].ToBoolean();
			if (isSelected)
			{
				double upsWeight_kg;

				double upsRating_kVA = args.LocalInputs[PropertyName.UpsRating].ToDouble(QUnitID.Mechanical_power_Kilowatts);
				// Uses the same linear form with other coefficients: 100 kVA gives 62 × 100 + 170
				// = 6370 kg, stored as 6.37 t.
				upsWeight_kg = 62.0 * upsRating_kVA + 170;

				args.Result.Parse(upsWeight_kg / 1000, QUnitID.Mass_Tonnes);
			}
			else
				args.Result.ResetToNull();
		}

		/// <summary>
		/// Calculate area of UPS skids.
		/// </summary>
		/// <param name="args"></param>
		[QValueCalculation(PropertyName.Area, new[] { PropertyName.Selected, PropertyName.UpsWeight, PropertyName.BatterySystemWeight })]
		private void CalculateArea(IQValueCalculationArgs<IPowerUpsAdapter> args)
		{
			bool isSelected = args.LocalInputs[PropertyName.Selected].ToBoolean();
			if (isSelected)
			{
				double upsWeight_te = args.LocalInputs[PropertyName.UpsWeight].ToDouble(QUnitID.Mass_Tonnes);
				double batterySystemWeight_te = args.LocalInputs[PropertyName.BatterySystemWeight].ToDouble(QUnitID.Mass_Tonnes);
				double totalWeight_te = upsWeight_te + batterySystemWeight_te;

				// Takes the natural logarithm of the combined weight: for 100 kVA the total is
				// 2.58 + 6.37 = 8.95 t, and 15 × ln 8.95 − 10 ≈ 22.9 m².
				double dInput = 15.0 * Math.Log(totalWeight_te) - 10.0;

				// Totals below about 1.95 t would give a negative value, so the area is clamped to
				// zero there.
				double upsArea_m2 = Math.Max(dInput, 0.0);

				args.Result.Parse(upsArea_m2, QUnitID.Area_Square_metre);
			}
			else
				args.Result.ResetToNull();
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Checks whether the UPS is selected.
		/// </summary>
		internal bool IsSelected { get { return _qPropTE[PropertyName.Selected].ToBoolean(); } }

		/// <summary>
		/// These read the values stored by the last calculation run; the double forms convert to
		/// tonnes.
		/// </summary>
		public QValue UpsWeightQValue { get { return _qPropTE[PropertyName.UpsWeight]; } }
		public double UpsWeight_te { get { return _qPropTE[PropertyName.UpsWeight].ToDouble(QUnitID.Mass_Tonnes); } }

		public QValue BatterySystemWeightQValue { get { return _qPropTE[PropertyName.BatterySystemWeight]; } }
		public double BatterySystemWeight_te { get { return _qPropTE[PropertyName.BatterySystemWeight].ToDouble(QUnitID.Mass_Tonnes); } }

		public QValue UpsRatingQValue { get { return _qPropTE[PropertyName.UpsRating]; } }

		public QValue AreaQValue { get { return _qPropTE[PropertyName.Area]; } }

		#endregion

		#endregion

		#region Interface implementations

		#region IQTechnicalEngine

		/// <summary>
		/// The setter swaps the whole property set that the calculations and accessors above use.
		/// </summary>
		QProperties IQTechnicalEngine.Properties { get { return _qPropTE; } set { _qPropTE = value; } }

		void IQTechnicalEngine.Calculate()
		{
			CalculateTechnical();
		}

		#endregion

		#region IRecalculable

		public QValueList Recalculate(QValue ValueToRecalculate)
		{
			// Passes only the value's name to the calculation manager, unlike CalculateTechnical,
			// which passes nothing.
			return TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);
		}

		#endregion

		#endregion

		#region Inner classes

		private static class UpsRating
		{
			/// <summary>
			/// Lookup table for UPS rating for a given Base Load power.
			/// </summary>
			/// <param name="baseLoadPower_MW">The base load power in MW.</param>
			/// <returns>UPS rating in kVA.</returns>
			public static double LookupUpsRating_kVA(double baseLoadPower_MW)
			{
				// Make sure the arrays are in ascending order of inputs.
				double[] _baseLoadPowers_MW = { 0, 0.2, 0.8, 2, 3.5, 5.0, 7.0 };
				// The rating stays at 10 kVA from 0 to 0.2 MW, then rises with load; the two
				// arrays are read as matching pairs.
				double[] _upsRatings_kVA = { 10, 10, 40, 100, 150, 200, 250 };

				return Interpolation.OneDimensional(baseLoadPower_MW, _baseLoadPowers_MW, _upsRatings_kVA);
			}
		}

		/// <summary>
		/// Combination of name, state name, data type(?), and units. 
		/// </summary>
		public static class PropertyName
		{
			[QValueDefinition(Selected, Selected, QValueType.Boolean)]
			public const string Selected = "Selected";
			[QValueDefinition(UpsRating, "UPS rating", QValueType.Real, QUnitCategoryID.PowerSmall)]
			public const string UpsRating = "UpsRating";
			[QValueDefinition(UpsWeight, "UPS weight", QValueType.Real, QUnitCategoryID.MassLarge)]
			public const string UpsWeight = "UpsWeight";
			[QValueDefinition(BatterySystemWeight, "Battery system weight", QValueType.Real, QUnitCategoryID.MassLarge)]
			public const string BatterySystemWeight = "BatterySystemWeight";
			[QValueDefinition(Area, Area, QValueType.Real, QUnitCategoryID.AreaMedium)]
			public const string Area = "Area";
		}

		#endregion
	}
}
