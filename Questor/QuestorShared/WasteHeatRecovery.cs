using System;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component.Calculation;

namespace RalnoTo.Questor.QuestorShared
{
	/// <summary>
	/// DoP WasteHeatRecovery Subsystem
	/// </summary>
	public class WasteHeatRecovery : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WasteHeatRecovery"/> class. 
		/// </summary>
		/// <param name="name">The technical engine name.</param>
		/// <param name="adapter">The WasteHeatRecovery adapter.</param>
		public WasteHeatRecovery(string name, IWasteHeatRecoveryAdapter adapter) : base(name, adapter)
		{
			Adapter = adapter;

			InitCapexPropertiesFromAttributes(typeof(PropertyName));
			InitTechnicalCalculations(() => { return Adapter; });
		}

		#endregion

		#region Public Properties

		public IWasteHeatRecoveryAdapter Adapter { get; }

		public double OpexHeatRecovery_MW
		{
			// Active trains come from the design duty share and the unit count, scaled against 100
			// percent.
			get { return NumberOfActiveTrains.Calculate(Adapter.DesignDutyPerGenerator_Percent, NumberOfUnits, 100) * DesignHeatRecoveredPerUnit_MW; }
		}

		#endregion

		#region Public Methods

		#region Technical Calculations

		/// <summary>Does the technical calculations in the correct order.</summary>
		public QValueList CalculateTechnical()
		{
			return TechnicalCalculationManager.Calculate();
		}

		[QValueCalculation(PropertyName.Selected)]
		private void CalculateSelected(IQValueCalculationArgs<IWasteHeatRecoveryAdapter> args)
		{
			// An invalid waste heat recovery setup leaves Selected null, which later steps read as
			// not selected.
			if (args.Adapter.IsWhrValid)
			{
				args.Result.Parse(args.Adapter.IsDefaultRecoveryMethodWhr);
			}
			else
			{
				args.Result.ResetToNull();
			}
		}

		[QValueCalculation(PropertyName.DesignHeatRecoveredPerUnit, new[] { PropertyName.Selected })]
		private void CalculateDesignHeatRecoveredPerUnit(IQValueCalculationArgs<IWasteHeatRecoveryAdapter> args)
		{
			bool isSelected = args.LocalInputs[PropertyName.Selected].ToBoolean();
			if (isSelected)
			{
				// Scales generator duty in MW by fixed factors to an exhaust heat figure, which is
				// stored under the kilowatt unit.
				double ExhaustHeatEnergy_kW = args.Adapter.EffectiveDesignDutyPerGenerator_MW * 9738.245897921028 * 0.65 * 0.44 / 3408.38606427236 * 1.02;

				args.Result.Parse(ExhaustHeatEnergy_kW, QUnitID.Heat_duty_Kilowatts);
			}
			else
				args.Result.ResetToNull();
		}
		
		[QValueCalculation(PropertyName.TotalWeight, new[] { PropertyName.Selected, PropertyName.DesignHeatRecoveredPerUnit })]
		private void CalculateTotalWeight(IQValueCalculationArgs<IWasteHeatRecoveryAdapter> args)
		{
			bool isSelected = args.LocalInputs[PropertyName.Selected].ToBoolean();
			if (isSelected)
			{
				// The value is read in the unit it was stored in, and that number is then used as
				// MW for the table lookup.
				double perUnitHeatRecovered_MW = args.LocalInputs[PropertyName.DesignHeatRecoveredPerUnit].ToDouble(QUnitID.Heat_duty_Kilowatts);
				double totalWeight_te = WhrLookup.LookupWeightPerUnit_Te(perUnitHeatRecovered_MW);

				int numGenerators = args.Adapter.NumberOfGenerators;
				// The per-unit weight is multiplied by the generator count, so zero generators
				// gives zero weight.
				totalWeight_te *= numGenerators;

				args.Result.Parse(totalWeight_te, QUnitID.Mass_Tonnes);
			}
			else
				args.Result.ResetToNull();
		}

		[QValueCalculation(PropertyName.TotalCivilsArea, new[] { PropertyName.Selected, PropertyName.DesignHeatRecoveredPerUnit })]
		private void CalculateTotalCivilsArea(IQValueCalculationArgs<IWasteHeatRecoveryAdapter> args)
		{
			bool isSelected = args.LocalInputs[PropertyName.Selected].ToBoolean();
			if (isSelected)
			{
				int numGenerators = args.Adapter.NumberOfGenerators;
				double perUnitHeatRecovered_MW = args.LocalInputs[PropertyName.DesignHeatRecoveredPerUnit].ToDouble(QUnitID.Heat_duty_Kilowatts);
				// The civils area for one unit is multiplied by the generator count, so the total
				// scales linearly with the number of units.
				double totalCivilsArea_m2 = WhrLookup.LookupCivilAreaPerUnit_m2(perUnitHeatRecovered_MW) * numGenerators;

				args.Result.Parse(totalCivilsArea_m2, QUnitID.Area_Square_metre);
			}
			else
				args.Result.ResetToNull();
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Checks whether the waste heat recovery is selected.
		/// </summary>
		internal bool IsSelected { get { return _qPropTE[PropertyName.Selected].ToBoolean(); } }

		/// <summary> 
		/// The number of heat recovery units required. 
		/// </summary>
		internal int NumberOfUnits { get { return Adapter.NumberOfGenerators; } }

		/// <summary>
		/// The actual heat recovered from the turbine based on design duty.
		/// </summary>
		private double DesignHeatRecoveredPerUnit_MW { get { return _qPropTE[PropertyName.DesignHeatRecoveredPerUnit].ToDouble(QUnitID.Heat_duty_Kilowatts); } }

		public QValue TotalWeightQValue { get { return _qPropTE[PropertyName.TotalWeight]; } }

		public QValue TotalCivilsAreaQValue { get { return _qPropTE[PropertyName.TotalCivilsArea]; } }

		public double UnitRate(QUnitID quantityUnitId, QFieldDevComponent component, DBReader dbReader)
		{
			double designHeatRecovered = _qPropTE[PropertyName.DesignHeatRecoveredPerUnit].ToDouble(QUnitID.Heat_duty_Kilowatts);

			double unitrate;
			switch (component.ComponentLocation)
			{
				case ComponentLocationType.LocationTypeOnshore:
					// The threshold is 8; values below it pick the lower cost band, and exactly 8
					// picks the upper band.
					DataItem onshoreType = (designHeatRecovered < 8) ? DataItem.WasteHeatRecovery_Onshore_HeatRecCost_LT8MW : DataItem.WasteHeatRecovery_Onshore_HeatRecCost_GE8MW;
					unitrate = dbReader.GetItem(onshoreType, quantityUnitId);
					break;
				case ComponentLocationType.LocationTypeOffshore:
					DataItem offshoreType = (designHeatRecovered < 8) ? DataItem.ProductionDeck_WHRCost_LessThan8MW : DataItem.ProductionDeck_WHRCost_GreaterEqual8MW;
					unitrate = dbReader.GetItem(offshoreType, quantityUnitId);
					break;
				default:
					// Only onshore and offshore have rates; any other location throws.
					throw new ApplicationException("Unknown location type preference.");
			}
			return unitrate;
		}

		#region Heat Recovered

		/// <summary>
		/// Total Heat Recovered (MW) relative to the gas turbine electrical power generated and the design number of generators. For reporting purposes only.
		/// </summary>
		public double TotalDesignHeatRecovered_MW
		{
			get
			{
				double designHeatRecovered = _qPropTE[PropertyName.DesignHeatRecoveredPerUnit].ToDouble(QUnitID.Heat_duty_Kilowatts);
				int designNumberGenerators = 0;
				double designDutyPerGenerator_percent = Adapter.DesignDutyPerGenerator_Percent;
				if (designDutyPerGenerator_percent != 0)
				{
					// A duty from 33 up to below 33.4 percent counts as three generators, where
					// rounding up 100 / duty would give four.
					if (designDutyPerGenerator_percent >= 33 && designDutyPerGenerator_percent < 33.4)
					{
						designNumberGenerators = 3;
					}
					else
					{
						// For example 40 percent gives 100 / 40 = 2.5, which rounds up to 3
						// generators.
						designNumberGenerators = Maths.RoundUp(100 / Adapter.DesignDutyPerGenerator_Percent);
					}
				}
				// A zero design duty gives zero generators, so the reported total is zero.
				return designNumberGenerators * designHeatRecovered;
			}
		}


		#endregion

		#endregion

		#endregion

		#region Interface implementations

		QProperties IQTechnicalEngine.Properties { get { return _qPropTE; } set { _qPropTE = value; } }

		void IQTechnicalEngine.Calculate()
		{
			CalculateTechnical();
		}

		public QValueList Recalculate(QValue ValueToRecalculate)
		{
			return TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);
		}

		#endregion

		#region Inner classes

		/// <summary>
		/// Both tables share the same heat recovery axis, so they must be kept in step.
		/// </summary>
		private static class WhrLookup
		{
			///<summary>
			/// Lookup table for Design heat recovery to WHR unit weight (te)
			/// </summary>
			/// <param name="heatRecovered_MW">The design heat recovered in MW.</param>
			/// <returns>The corresponding weight of the WHR heat exchanger units in te.</returns>
			public static double LookupWeightPerUnit_Te(double heatRecovered_MW)
			{
				double[] heatRecovered_MWArray = { 1, 2, 5, 10, 15, 20, 30, 40, 50, 60, 70, 80, 100 };
				double[] weightPerUnit_teArray = { 10, 15, 37, 80, 89, 128, 139, 157, 200, 207, 227, 254, 302 };
				// Interpolates the weight of one unit; for example 7.5 MW lies between 5 and 10
				// and gives 58.5 t.
				return Interpolation.OneDimensional(heatRecovered_MW, heatRecovered_MWArray, weightPerUnit_teArray);
			}

			///<summary>
			/// Lookup table for Design heat recovery to WHR processing unit civils area (m2).
			/// </summary>
			/// <param name="designHeatRecoveredPerUnit_MW">The design heat recovered in MW.</param>
			/// <returns>The corresponding area required by the civil portion of the WHR unit in m2.</returns>
			public static double LookupCivilAreaPerUnit_m2(double designHeatRecoveredPerUnit_MW)
			{
				double[] heatRecovered_MWArray = { 1, 2, 5, 10, 15, 20, 30, 40, 50, 60, 70, 80, 100 };
				double[] civilsAreaPerUnit_m2Array = { 59.62, 62.06, 69.97, 82.93, 117.2, 139.29, 171.28, 187.44, 202.67, 233.35, 249.91, 269.94, 304.28 };
				return Interpolation.OneDimensional(designHeatRecoveredPerUnit_MW, heatRecovered_MWArray, civilsAreaPerUnit_m2Array);
			}
		}

		/// <summary>
		/// Combination of name, state name, data type(?), and units. 
		/// </summary>
		public static class PropertyName
		{
			[QValueDefinition(Selected, Selected, QValueType.Boolean)]
			public const string Selected = "Selected";
			[QValueDefinition(DesignHeatRecoveredPerUnit, "Design heat recovered per unit", QValueType.Real, QUnitCategoryID.HeatDuty)]
			public const string DesignHeatRecoveredPerUnit = "DesignHeatRecoveredPerUnit";
			[QValueDefinition(TotalWeight, "Total weight", QValueType.Real, QUnitCategoryID.MassLarge)]
			public const string TotalWeight = "TotalWeight";
			[QValueDefinition(TotalCivilsArea, "Total civils area", QValueType.Real, QUnitCategoryID.AreaMedium)]
			public const string TotalCivilsArea = "TotalCivilsArea";

		}

		#endregion
	}
}
