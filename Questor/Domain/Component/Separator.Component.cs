/*
 * Sizes one separator stage and splits its feed into gas, oil and, for most separator types, water
 * streams. All inputs and results live in a keyed property bag, and the private methods read and
 * write that bag in a fixed order. Calculate resets the working fields and pulls feed data from
 * the adapter, which also flashes the feed. It then divides the flows across parallel trains and
 * runs CalculateWeight, which sizes a horizontal or vertical vessel, its nozzles, wall thickness
 * and weights. When the train count is not locked, sizing repeats with one more train while the
 * vessel, shell or a nozzle comes out too big. Any exception zeroes the component and is reported
 * as a calculation failure.
 */
using System;
using System.ComponentModel;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Sizes a separator vessel and splits its feed into gas, oil and water streams.
	/// </summary>
	public class Separator : QFieldDevSubComponent, IQTechnicalEngine, IOilProcessingStageOfSeparation
	{
		#region Nested Types

		/// <summary>
		/// These values equal the keys that init registers in _prop. The methods below index _prop
		/// with the same string literals rather than these constants, so a key renamed here must
		/// also be renamed at every literal use.
		/// </summary>
		public static class PropertyName
		{
			public const string Allowance_SlugVolume	= "Allowance_SlugVolume";
			public const string Allowance_SurgeFactor	= "Allowance_SurgeFactor";
			public const string Allowance_TimeAboveNLL	= "Allowance_TimeAboveNLL";
			public const string Allowance_TimeBelowNLL	= "Allowance_TimeBelowNLL";
			public const string Allowance_TimeHC		= "Allowance_TimeHC";
			public const string Allowance_TimeWater	= "Allowance_TimeWater";
			public const string Col_Corrosion			= "Col_Corrosion";
			public const string Col_DesignStress		= "Col_DesignStress";
			public const string Col_Diameter			= "Col_Diameter";
			public const string Col_HeadThickness		= "Col_HeadThickness";
			public const string Col_HeadType			= "Col_HeadType";
			public const string Col_Height				= "Col_Height";
			public const string Col_Internals			= "Col_Internals";
			public const string Col_Material			= "Col_Material";
			public const string Col_Method				= "Col_Method";
			public const string Col_ShellThickness		= "Col_ShellThickness";
			public const string Col_WallDensity			= "Col_WallDensity";
			public const string Col_Weight				= "Col_Weight";
			public const string Col_WeldEfficiency		= "Col_WeldEfficiency";
			public const string Design_MaxTemperature	= "Design_MaxTemperature";
			public const string Design_MinTemperature	= "Design_MinTemperature";
			public const string Design_OpTemperature	= "Design_OpTemperature";
			public const string Design_OpPressure	= "Design_OpPressure";
			public const string Design_Pressure	= "Design_Pressure";
			public const string Gas_Density				= "Gas_Density";
			public const string Gas_MW					= "Gas_MW";
			public const string Gas_StandardFlow		= "Gas_StandardFlow";
			public const string Gas_VolumeFlow			= "Gas_VolumeFlow";
			public const string Gas_Z					= "Gas_Z";
			public const string Gas_ZUsed				= "Gas_ZUsed";
			public const string HC_Density				= "HC_Density";
			public const string HC_Name					= "HC_Name";
			public const string HC_Used					= "HC_Used";
			public const string HC_Viscosity			= "HC_Viscosity";
			public const string HC_VolumeFlow			= "HC_VolumeFlow";
			public const string Horizontal_FoamDeadSpace= "Horizontal_FoamDeadSpace";
			public const string Horizontal_FoamDescription="Horizontal_FoamDescription";
			public const string Horizontal_HoldUpL		= "Horizontal_HoldUpL";
			public const string Horizontal_WeirHeight	= "Horizontal_WeirHeight";
			public const string LiquidPhase_VolumeFlow	= "LiquidPhase_VolumeFlow";
			public const string LiquidPhase_AverageDensity	= "LiquidPhase_AverageDensity";
			public const string Nozzle_Feed_Diameter		= "Nozzle_Feed_Diameter";
			public const string Nozzle_Gas_Diameter		= "Nozzle_Gas_Diameter";
			public const string Nozzle_HC_Diameter		= "Nozzle_HC_Diameter";
			public const string Nozzle_Water_Diameter		= "Nozzle_Water_Diameter";
			public const string Vertical_HighLiquidLevel	= "Vertical_HighLiquidLevel";
			public const string Vertical_LowLiquidLevel	= "Vertical_LowLiquidLevel";
			public const string Vertical_NormalLiquidLevel	= "Vertical_NormalLiquidLevel";
			public const string Vertical_MaxHeight		= "Vertical_MaxHeight";
			public const string Vertical_Limiting         = "Vertical_Limiting";
			public const string Water_Density				= "Water_Density";
			public const string Water_Name				= "Water_Name";
			public const string Water_Used				= "Water_Used";
			public const string Water_Viscosity			= "Water_Viscosity";
			public const string Water_VolumeFlow			= "Water_VolumeFlow";
			public const string NumberOfTrains			= "NumberOfTrains";
			public const string CapacityPerTrain			= "CapacityPerTrain";
			public const string InternalsType				= "InternalsType";
			public const string KValue					= "KValue";
			public const string LOverD					= "LOverD";
			public const string MassPercent				= "MassPercent";
			public const string OpWeight					= "OpWeight";
			public const string SeparatorType				= "SeparatorType";
			public const string TestWeight				= "TestWeight";
			public const string Volume					= "Volume";
			public const string WeldPercent				= "WeldPercent";
			public const string FoundationArea			= "FoundationArea";
			public const string WaterContentInOil		= "WaterContentInOil";
			public const string ComponentLocked			= "ComponentLocked";
        }

		/// <summary>
		/// Enumeration indicating the type of separator.
		/// </summary>
		public enum SeparatorTypes
		{
			/// <summary>
			/// The integer value is stored in the "SeparatorType" property and read back with
			/// ToInt. Types 0 and 1 are the only ones Flash and ZeroThisComponent treat as not
			/// splitting water; every other type, Vertical included, gets a water stream. Init
			/// offers only 0, 4 and 6 as selectable options.
			/// </summary>
			Horizontal_2Phase_1Feed = 0,
			Horizontal_2Phase_2Feed = 1,
			Horizontal_3Phase_1Feed = 2,
			Horizontal_3Phase_Boot = 3,
			Horizontal_3Phase_1Feed_Weir = 4,
			Horizontal_3Phase_2Feed_Weir = 5,
			Vertical = 6,
		}
		#endregion

		//---------------------------------------------------------------------

		ISeparatorAdapter		adapter = null;
		/// <summary>
		/// The adapter supplies the input stream, operating pressure, slug volume, separator type
		/// and MainProduct flag. Flash returns early when it is null, but Calculate and
		/// ZeroThisComponent read it directly, so a calculation needs an adapter.
		/// </summary>
		public ISeparatorAdapter Adapter { get { return adapter; } set { adapter = value; } }
		/// <summary>
		/// Flash throws these messages. Calculate catches them and passes the message on as a
		/// calculation failure.
		/// </summary>
		const string ERROR_NO_FLOW_IN = "Component has no oil input flow.";
		const string ERROR_NO_GAS_FLOW = "Separator has no gas flow.";

		/// <summary>
		/// Sets the length of _heights. CalculateLiquidLevels and CalculateLiquidVolume read zones
		/// 5, 6 and 7.
		/// </summary>
		const int NOOFZONES = 8;

		/// <summary>
		/// SetLinkedValues adds this to the operating temperature to get the maximum design
		/// temperature. The same constant is also the multiplier in every shell and head thickness
		/// formula in CalculateVessel, so changing it alters both results.
		/// </summary>
		const double g_f_MAX_DESIGN_TEMP_ADD = 20;

		/// <summary>
		/// Flash fills the three output streams and ZeroThisComponent overwrites them on failure.
		/// For types 0 and 1 both of those methods set OutputWaterStream to null, so WaterStream
		/// can return null.
		/// </summary>
		internal QStream OutputOilStream = new QStream();
		internal QStream OutputGasStream = new QStream();
		internal QStream OutputWaterStream = new QStream();
		QProperties _prop = new QProperties();
		/// <summary>
		/// CalculateWeight creates these in FEED, GAS, HYDROCARBON, WATER order at indices 0 to 3,
		/// and later code indexes them by casting Nozzle.NozzleType to int, so the two orders must
		/// agree. The elements stay null until CalculateWeight has run once.
		/// </summary>
		readonly Nozzle[] nozzles = new Nozzle[4];
		/// <summary>
		/// These internals names are compared by exact string equality, for example MIST in
		/// CalculateMinGasArea, which adds 0.25 m of dead space.
		/// </summary>
		internal const string NONE = "NONE";
		internal const string MIST = "MIST MAT";
		internal const string MULT = "MULTICYCLONE";
		internal const string VANE = "VANE PACK";
		/// <summary>
		/// The head type strings decide the head thickness formula, the weight formula (0.69 factor
		/// for ellipsoidal) and the foundation length allowance.
		/// </summary>
		internal const string HEMI = "Hemispherical";
		internal const string ELLI = "2:1 Ellipsoidal";
		/// <summary>
		/// CalculateVessel compares the calculation method names after upper-casing both sides.
		/// </summary>
		const string ASME	 = "ASME VIII";
		const string BS55	 = "BS 5500";
		/// <summary>
		/// ChangeMaterial and RecalculateStress compare material names upper-cased.
		/// CalculateVesselWeight compares MATERIAL_SSCS exactly to decide whether to add cladding.
		/// </summary>
		const string MATERIAL_CS = "Carbon steel";
		const string MATERIAL_LS = "Low alloy steel";
		const string MATERIAL_SS = "Stainless steel";
		const string MATERIAL_SSCS = "SS clad carbon steel";
		const string FOAMING_TENDENCY_MODERATE = "Moderate";
		/// <summary>
		/// These are the zone heights of a vertical vessel. SeparatorHeightCalcs fills them by ref,
		/// and zones 5 to 7 together form the liquid column.
		/// </summary>
		double[] _heights = new double[NOOFZONES];
		internal const string HC_Medium_Oil = "Medium Oil";
		internal const string HC_Heavy_Oil = "Heavy_Oil";
		internal const string Water_Water = "Water";
		internal const string Water_Saline_Water_1N = "Saline Water 1N";
		internal const string Water_Saline_Water_2N = "Saline Water 2N";
		internal const string Water_Saline_Water_3N = "Saline Water 3N";
		/// <summary>
		/// 12.7 mm is the floor applied to both shell and head thickness after every thickness
		/// formula and in CheckWallThickness.
		/// </summary>
		const double MIN_WALL_THICK_M = 0.0127;

		/// <summary>
		/// Init sets every flag to true. While a flag is true, SetLinkedValues and LinkedHeadType
		/// derive that value from operating conditions instead of keeping the stored one.
		/// </summary>
		Linked	_linked;
		/// <summary>
		/// RecalculateHorizontal, RecalculateVertical and CheckWallThickness set this flag. The
		/// train loop in Calculate reads it to decide whether to add another train.
		/// </summary>
		bool _tooBig = false;
		/// <summary>
		/// These are the per-train flows multiplied by (1 + surge %/100). Calculate forces the
		/// surge factor to 0, so in practice they equal the per-train flows. They drive nozzle,
		/// gas-area and hold-up sizing.
		/// </summary>
		internal double	_maxGasVolFlow = 0;
		double _maxHCVolFlow = 0;
		/// <summary>
		/// These hold the density and viscosity of the liquid phase used in sizing: the oil values
		/// when oil flows, otherwise the water values. CalculateWeight sets them.
		/// </summary>
		double _lpDensity = 0;
		double _lpViscosity = 0;
		/// <summary>
		/// CalculateShell fills these diameters for vertical sizing. The larger one becomes the
		/// initial Col_Diameter, and both are passed to LimitingPhase afterwards.
		/// </summary>
		double _verticalGasDiameter = 0;
		double _verticalLiquidDiameter = 0;
		double _maxWaterVolFlow = 0;

		//---------------------------------------------------------------------
		#region ctors
        public Separator(string name, ISeparatorAdapter adap):base(name, adap)
		{
			adapter = adap;
			init();
		}

		/// <summary>
		/// Without an adapter, Flash does nothing, but Calculate still reads the adapter, so this
		/// instance can only hold properties until one is assigned through Adapter.
		/// </summary>
		public Separator(string name):base(name, (ICompAdapter)null)
		{
			init();
		}
		#endregion
		#region IQTechnicalEngine
		/// <summary>
		/// Exposes the property bag to the engine. Setting it replaces the bag whose keys, defaults
		/// and validators init created.
		/// </summary>
		QProperties IQTechnicalEngine.Properties
		{
			get { return _prop; }
			set { _prop = value; }
		}

		void IQTechnicalEngine.Calculate()
		{
			try
			{
				// set initial values
				_maxGasVolFlow			= 0;
				_maxHCVolFlow			= 0;
				_lpDensity				= 0;
				_lpViscosity			= 0;
				_verticalGasDiameter	= 0;
				_verticalLiquidDiameter	= 0;
				_maxWaterVolFlow		= 0;

				// get values from the adapter
				GetAdapterValues();

				// initial setup
				_prop["SeparatorType"].Parse(adapter.SeparatorType);
				// CalculateMaxWaterPercentOfHCLeftAfterSeparation already stores its result, so
				// this Parse writes the same value a second time.
				_prop["WaterContentInOil"].Parse(CalculateMaxWaterPercentOfHCLeftAfterSeparation(), QUnitID.Dimensionless_Dimensionless);
				// With the surge factor at 0, the max flow fields in CalculateWeight equal the
				// per-train flows.
				_prop["Allowance_SurgeFactor"].Parse(0, QUnitID.Dimensionless_Dimensionless);

				// save volflow values
				double gasVolFlow = _prop["Gas_VolumeFlow"].ToDouble(QUnitID.Gas_volume_flow_Cubic_metres_per_second);
				bool useHC = _prop["HC_Used"].ToBoolean();
				double hcVolFlow = 0;
				if(useHC)
					hcVolFlow = _prop["HC_VolumeFlow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
				bool useWater = _prop["Water_Used"].ToBoolean();
				double waterVolFlow = 0;
				if(useWater)
					waterVolFlow = _prop["Water_VolumeFlow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second);

				double noTrains = 1.0;
				bool locked = false;
				bool peakLocked = false;

				// if there is a value:
				if(!_prop["NumberOfTrains"].IsNull)
				{
					// A locked value is one fixed by the user. The stored train count is used only
					// when NumberOfTrains is locked; otherwise sizing starts from 1 train.
					locked = _prop["NumberOfTrains"].IsLocked;
					peakLocked = _prop["CapacityPerTrain"].IsLocked;
					if(locked)
					{
						// update the volflow values to reflect the number of trains being input
						noTrains = _prop["NumberOfTrains"].ToDouble();
					}
				}

				// A locked count of 0 or less leaves Calculate with no results written, and no
				// failure is raised.
				if(noTrains <= 0)
					return;

				// A locked capacity per train is a percentage of total flow; otherwise the flow is
				// split evenly. For example, 3 unlocked trains give 0.3333 per train, while a
				// locked 60 % with 2 trains sizes each for 60 %.
				double peakFactor = _prop["CapacityPerTrain"].ToDouble()/100;
				if(!peakLocked)
					peakFactor = 1.0/noTrains;

				// Writes the per-train flows that sizing reads. Oil or water flow is nulled when
				// that phase is absent, so it takes no part in sizing.
				_prop["Gas_VolumeFlow"].Parse(gasVolFlow * peakFactor, QUnitID.Gas_volume_flow_Cubic_metres_per_second);
				if(useHC)
					_prop["HC_VolumeFlow"].Parse(hcVolFlow * peakFactor, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
				else
					_prop["HC_VolumeFlow"].ResetToNull();
				if(useWater)
					_prop["Water_VolumeFlow"].Parse(waterVolFlow * peakFactor, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
				else
					_prop["Water_VolumeFlow"].ResetToNull();

				// calc initial dims
				if(locked || peakLocked)
				{
					// With the train count or the capacity fixed by the user, the vessel is sized
					// once and is never split further, however large it comes out.
					CalculateWeight();
				}
				else
				{
					// Each pass sizes the vessel for the current train count, then adds a train
					// while the design is too large. Starting from 1 train, at most 9 extra passes
					// run, because trains stop being added at 10.
					bool recalc = true;
					while(recalc)
					{
						CalculateWeight();

						// A new train is added for a shell thicker than 100 mm, any oversized
						// nozzle, or the _tooBig flag from orientation sizing.
						bool addTrain = (_prop["Col_ShellThickness"].ToDouble(QUnitID.Length_Millimetres) > 100
							|| isANozzleTooBig() || _tooBig)
							&& noTrains < 10;
						if(addTrain)
						{
							// The capacity is always an even split here because this branch runs
							// only when neither value is locked. For example, going from 2 to 3
							// trains changes 50 % to 33.33 %.
							noTrains = noTrains+1;
							peakFactor = 1.0/noTrains;
							_prop["Gas_VolumeFlow"].Parse(gasVolFlow * peakFactor, QUnitID.Gas_volume_flow_Cubic_metres_per_second);
							if(useHC)
								_prop["HC_VolumeFlow"].Parse(hcVolFlow * peakFactor, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
							else
								_prop["HC_VolumeFlow"].ResetToNull();
							if(useWater)
								_prop["Water_VolumeFlow"].Parse(waterVolFlow * peakFactor, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
							else
								_prop["Water_VolumeFlow"].ResetToNull();
							recalc = true;
						}
						else
							recalc = false;
					}
				}

				// Stores the final count and the percentage per train. For example, 4 trains store
				// 25.
				_prop["NumberOfTrains"].Parse(noTrains);
				_prop["CapacityPerTrain"].Parse(peakFactor*100);

				// The standard gas flow is read in million standard cubic feet per day and scaled
				// by the same per-train factor as the volume flows.
				double sm3pd = Adapter.InputStream.GasStandardVolumeFlowMMSCFperDay;
				double peakSM3pd = sm3pd * peakFactor;
				_prop["Gas_StandardFlow"].Parse(peakSM3pd, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

				// Uses the final diameter, height and head type, so it must follow sizing.
				CalculateFoundationArea();
			}
			catch(Exception ex)
			{
				// Resets trains and weights to 0 and passes the whole feed through as oil, so
				// downstream stages still receive a stream after a failure.
				ZeroThisComponent();
				// Propagate the message as a ( interpreted by the Engine ) failure. The pipeline logic
				// takes over the actions for the failure at this point.
				RaiseCalculationFailureMessage(ex.Message);
			}
		}

		/// <summary>
		/// Accepts at most one outgoing and one incoming neighbour and matches candidates by
		/// runtime type name. Six kinds are accepted downstream but only three upstream. A second
		/// link in either direction, or any other type, returns false.
		/// </summary>
		protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
		{
			bool valid = false;
			if(this._outNeighbourComponents.Count == 0
				&& direction == LinkDirection.OUTPUT)
			{
				if(component.GetType().Name == "Separator"
					|| component.GetType().Name == "HeatExchanger"
					|| component.GetType().Name == "OilProcessingMixer"
					|| component.GetType().Name == "ReboiledStabiliser"
					|| component.GetType().Name == "Dehydrator"
					|| component.GetType().Name == "DesaltingDehydrator")
				{
					valid = true;
				}
			}
			else if(this._inNeighbourComponents.Count == 0
				&& direction == LinkDirection.INPUT)
			{
				if(component.GetType().Name == "Separator"
					|| component.GetType().Name == "HeatExchanger"
					|| component.GetType().Name == "OilProcessingMixer")
				{
					valid = true;
				}
			}
			return valid;
		}

		/// <summary>
		/// Leaves a consistent failed state: no trains, zero operating and test weights, the feed
		/// copied unchanged to oil, and an empty gas stream. Water is an empty stream for
		/// water-splitting types and null for types 0 and 1, matching what Flash produces.
		/// </summary>
		void ZeroThisComponent()
		{
			_prop["NumberOfTrains"].Parse(0, QUnitID.Dimensionless_Dimensionless);
			_prop["OpWeight"].Parse(0, QUnitID.Mass_Tonnes);
			_prop["TestWeight"].Parse(0, QUnitID.Mass_Tonnes);

			QStream stream = new QStream();
			OutputOilStream.CopyStreamData(adapter.InputStream);
			OutputGasStream.CopyStreamData(stream);
			
			if(this._prop["SeparatorType"].ToInt() != (int)Separator.SeparatorTypes.Horizontal_2Phase_1Feed &&
				this._prop["SeparatorType"].ToInt() != (int)Separator.SeparatorTypes.Horizontal_2Phase_2Feed)
			{
				if(this.OutputWaterStream == null)
					OutputWaterStream = new QStream();
				OutputWaterStream.CopyStreamData(stream);
			}
			else
				OutputWaterStream = null;
		}

		/// <summary>
		/// Reads each nozzle's tooBig flag, so it needs the array filled by CalculateWeight first.
		/// </summary>
		bool isANozzleTooBig()
		{
			for(int i=0; i<nozzles.Length; i++)
			{
				if(nozzles[i].tooBig)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Runs one full sizing pass for the current per-train flows. It renews the nozzles,
		/// derives the linked values and residence times, computes the liquid-phase properties,
		/// material and K value, then sizes a vertical or horizontal vessel. Finally it zeroes the
		/// outputs that do not apply to the chosen type.
		/// </summary>
		void CalculateWeight()
		{
			int sepType = _prop["SeparatorType"].ToInt();// used in a couple of places for speed

			// Fresh nozzles on every pass keep the tooBig flags from a previous train count out of
			// the next decision.
			for(int i=0; i<nozzles.Length;i++)
			{
				switch(i)
				{
					case 0:
						this.nozzles[i] = new Nozzle(Nozzle.NozzleType.FEED);
						break;
					case 1:
						this.nozzles[i] = new Nozzle(Nozzle.NozzleType.GAS);
						break;
					case 2:
						this.nozzles[i] = new Nozzle(Nozzle.NozzleType.HYDROCARBON);
						break;
					case 3:
						this.nozzles[i] = new Nozzle(Nozzle.NozzleType.WATER);
						break;
				}
			}
			// The order matters. SetLinkedValues writes Design_MaxTemperature, which
			// ChangeMaterial reads for stress, and the residence times must exist before the
			// hold-up volume is calculated.
			this.SetLinkedValues();
			this.SetResTimes();
					
			// Converts percentages to fractions, so the default 95 % weld becomes 0.95.
			// Col_Internals is overwritten a few lines below.
			_prop["Col_WeldEfficiency"].Parse(_prop["WeldPercent"].ToDouble() / 100);
			_prop["Col_Internals"].Parse(_prop["MassPercent"].ToDouble() / 100);

			_maxGasVolFlow			= this._prop["Gas_VolumeFlow"].ToDouble(QUnitID.Gas_volume_flow_Cubic_metres_per_second)	* (1 + this._prop["Allowance_SurgeFactor"].ToDouble() / 100);
			_maxHCVolFlow			= this._prop["HC_VolumeFlow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second)		* (1 + this._prop["Allowance_SurgeFactor"].ToDouble() / 100);
			_maxWaterVolFlow		= this._prop["Water_VolumeFlow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second)	* (1 + this._prop["Allowance_SurgeFactor"].ToDouble() / 100);

			// When oil flow is effectively zero (at or below 1E-16), the liquid phase takes water
			// properties instead.
			if(_maxHCVolFlow > 1E-16)
			{
				this._lpDensity = this._prop["HC_Density"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
				this._lpViscosity = this._prop["HC_Viscosity"].ToDouble(QUnitID.Viscosity_Centipoise);
			}
			else
			{
				this._lpDensity		= this._prop["Water_Density"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
				this._lpViscosity	= this._prop["Water_Viscosity"].ToDouble(QUnitID.Viscosity_Newton_second_per_square_metre);
			}

			// The liquid flow is the sum of oil and water, and the average density is weighted by
			// volume. For example, 0.01 m³/s oil at 850 kg/m³ and 0.005 m³/s water at 1000 kg/m³
			// give 13.5/0.015 = 900 kg/m³. With no liquid at all the quotient is 0/0, which gives
			// NaN.
			_prop["LiquidPhase_VolumeFlow"].Parse(_maxHCVolFlow + _maxWaterVolFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
			_prop["LiquidPhase_AverageDensity"].Parse((_maxHCVolFlow * _prop["HC_Density"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre)
				+ _maxWaterVolFlow * _prop["Water_Density"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre))/ _prop["LiquidPhase_VolumeFlow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second), QUnitID.Liquid_density_Kilograms_per_cubic_metre);

			string material = this._prop["Col_Material"].ToString();
			string type = this._prop["InternalsType"].ToString();

			// Refreshes corrosion allowance, wall density and design stress for the current
			// material and maximum design temperature before any thickness is calculated.
			this.ChangeMaterial(material);
        
			// The K value and internals mass fraction depend on orientation and internals type.
			// MassPercent is then rewritten from Col_Internals so the two stay consistent.
			_prop["KValue"].Parse(SeparatorGeneralCalcs.CalculateKValue(SeparatorChecks.SeparatorIsHorizontal(sepType), type), QUnitID.Speed_Metres_per_second);
			_prop["Col_Internals"].Parse(SeparatorGeneralCalcs.CalculateInternalsPercent(SeparatorChecks.SeparatorIsHorizontal(sepType), type) / 100);
			_prop["MassPercent"].Parse(_prop["Col_Internals"].ToDouble() * 100);
			

			if(SeparatorChecks.SeparatorIsVertical(this._prop["SeparatorType"].ToInt()))
				RecalculateVertical();
			else
				RecalculateHorizontal();
			
			// For two-phase types, only one liquid outlet applies: the oil time and nozzle are
			// zeroed when oil is absent, otherwise the water time and nozzle are zeroed.
			if(!SeparatorChecks.Separator3Phase(this._prop["SeparatorType"].ToInt()))
			{
				if(!_prop["HC_Used"].ToBoolean())
				{
					_prop["Allowance_TimeHC"].Parse(0, QUnitID.Time_Seconds);
					_prop["Nozzle_HC_Diameter"].Parse(0, QUnitID.Length_Metres);
				}
				else
				{
					_prop["Allowance_TimeWater"].Parse(0, QUnitID.Time_Seconds);
					_prop["Nozzle_Water_Diameter"].Parse(0, QUnitID.Length_Metres);
				}
			}
			// Weir height and hold-up length only have meaning for weir types, so they are cleared
			// for every other type, vertical included.
			if(!SeparatorChecks.SeparatorWithWeir(this._prop["SeparatorType"].ToInt()))
			{
				_prop["Horizontal_WeirHeight"].Parse(0, QUnitID.Length_Metres);
				_prop["Horizontal_HoldUpL"].Parse(0, QUnitID.Length_Metres);
			}			
		} // Calculate()

		/// <summary>
		/// Only the 3-phase weir type limits water left in the oil. For a main product the limit
		/// depends on specific gravity: above 0.9 gives 20 %, above 0.85 gives 10 %, otherwise 5 %.
		/// For other products the limit is 0.2 %, and every other type allows 100 %. For example,
		/// oil at 870 kg/m³ (SG 0.87) gives 10.
		/// </summary>
		public double CalculateMaxWaterPercentOfHCLeftAfterSeparation()
		{
			double maxWaterPercent;
			if(this._prop["SeparatorType"].ToInt() == (int)Separator.SeparatorTypes.Horizontal_3Phase_1Feed_Weir)
			{
				if(this.adapter.MainProduct)
				{
					double designDensity = CoreUnitDatabase.Convert(QUnitCategoryID.DensityLiquid,
						QUnitID.Liquid_density_Kilograms_per_cubic_metre, QUnitID.Liquid_density_Specific_gravity_w_r_t__water, adapter.InputStream.HCDensity);
					if(designDensity > 0.9)
						maxWaterPercent = 20;
					else if(designDensity > 0.85)
						maxWaterPercent = 10;
					else
						maxWaterPercent = 5;
				}
				else
					maxWaterPercent = 0.2;
			}
			else
				maxWaterPercent = 100;

			_prop["WaterContentInOil"].Parse(maxWaterPercent, QUnitID.Dimensionless_Dimensionless);
			return maxWaterPercent;
		}

		/// <summary>
		/// Returns the stored limit, which Flash uses to split water from the liquid.
		/// </summary>
		public double MaxWaterPercentOfHCLeftAfterSeparation
		{
			get { return this._prop["WaterContentInOil"].ToDouble(QUnitID.Dimensionless_Dimensionless); }
		}

		public bool IsThreePhase
		{
			get { return SeparatorChecks.Separator3Phase(this._prop["SeparatorType"].ToInt()); }
		}

		/// <summary>
		/// Multiplies the footprint of one train by the train count. A NaN area counts as 0, so a
		/// failed sizing adds no footprint.
		/// </summary>
		public double TotalFoundationArea_m2 
		{
			get 
			{ 
				double footprint_m2 = this._prop["FoundationArea"].ToDouble(QUnitID.Area_Square_metre);
				if(Double.IsNaN(footprint_m2))
					footprint_m2 = 0;
				int noTrains	 = this._prop["NumberOfTrains"].ToInt();
				return footprint_m2 * noTrains;
			}
		}

		public QStream OilStream
		{
			get { return this.OutputOilStream; }
		}

		public QStream GasStream
		{
			get {return this.OutputGasStream;}
		}

		public QStream WaterStream
		{
			get
			{
				return this.OutputWaterStream;
			}
		}
		/// <summary>
		/// Flashes the feed at the operating pressure and fills the output streams. Gas always
		/// comes from the flashed gas. For two-phase horizontal types all liquid becomes oil; for
		/// the others the liquid is split into water and oil using the water-content limit.
		/// </summary>
		public void Flash()
		{
			
			// Every type except 0 and 1, Vertical included, splits water.
			bool splitsWater = false;
			if(this._prop["SeparatorType"].ToInt() != (int)SeparatorTypes.Horizontal_2Phase_1Feed
				&& this._prop["SeparatorType"].ToInt() != (int)SeparatorTypes.Horizontal_2Phase_2Feed)
				splitsWater = true;

			if(this.adapter == null)
				return;

			QStream inputStream = this.adapter.InputStream;
			// A feed with no mass throws here, before any output stream is touched.
			if(inputStream.TotalMassFlow == 0)
				throw new Exception(ERROR_NO_FLOW_IN);

			double flashPressure = this._prop["Design_OpPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);

			// Both pressures are rounded to 9 decimals so floating-point noise does not raise the
			// warning. The flash still runs at the higher operating pressure.
			if(Maths.Round(flashPressure, 9) > Maths.Round(inputStream.Pressure, 9))
			{
				// Display a Warning message to indicate the pressure is greater
				QMessageEventArgs e = new QMessageEventArgs( QMessageType.Warning, "Separator operating pressure is greater than the input stream pressure. The operating pressure should be lowered to that of the input stream pressure" );
				this.RaiseMessage( e );
			}
			// An operating pressure of 0 means "use the inlet pressure".
			if(flashPressure == 0)
				flashPressure = inputStream.Pressure;
			if(this.adapter != null)
			{
				QStream tempStream = inputStream.Flash(flashPressure);

				// When nothing vaporises, the feed passes through as oil with empty gas and water
				// streams, and then the no-gas exception is thrown. Calculate's catch then zeroes
				// the sizing results.
				if(tempStream.GasMassFlow == 0)
				{
					//The stream passes straight through then exception..
					QStream nullStream = new QStream();
					this.OutputGasStream.CopyStreamData(nullStream);
					if(splitsWater)
					{
						if(this.OutputWaterStream == null)
							OutputWaterStream = new QStream();
						this.OutputWaterStream.CopyStreamData(nullStream);
					}
					else
						this.OutputWaterStream = null;
					this.OutputOilStream.CopyStreamData(inputStream);

					throw new Exception(ERROR_NO_GAS_FLOW);
				}

				if(!splitsWater)
					this.OutputOilStream.CopyStreamData(tempStream.Liquid());
				else
				{
					QStream liquidStream = tempStream.Liquid();
					// The same fraction, for example 10 % as 0.1, goes to both calls, so the water
					// and oil streams are split from the one flashed liquid.
					this.OutputWaterStream.CopyStreamData(liquidStream.GetExtractedWaterByVolumeFraction(this.MaxWaterPercentOfHCLeftAfterSeparation/100));
					this.OutputOilStream.CopyStreamData(liquidStream.ExtractWaterByVolumeFraction(this.MaxWaterPercentOfHCLeftAfterSeparation/100));
				}
				
 				this.OutputGasStream.CopyStreamData(tempStream.Gas());
			}
		}

		/// <summary>
		/// These expose the stage results to the oil processing chain. The train count and capacity
		/// are the values that Calculate stored last.
		/// </summary>
		QStream IOilProcessingStageOfSeparation.GasOut { get { return this.GasStream; } }
		int IOilProcessingStageOfSeparation.NumberOfTrains { get { return _prop["NumberOfTrains"].ToInt(); } }
		double IOilProcessingStageOfSeparation.CapacityPerTrain { get { return _prop["CapacityPerTrain"].ToDouble(QUnitID.Dimensionless_Dimensionless); } }


		#endregion


		/// <summary>
		/// Each validator receives this component so it can check a value against the separator's
		/// current state.
		/// </summary>
		private void InitCustomQValueValidators()
		{
			this._prop["Design_OpPressure"].Validator = new SeparatorPressureQValueValidator(this);
			this._prop["NumberOfTrains"].Validator = new NumberOfTrainsQValueValidator(this);
			this._prop["WaterContentInOil"].Validator = new WaterContentInOilValidator(this);
		}

		/// <summary>
		/// The footprint adds 2 m to each plan dimension. A vertical vessel gets a square of (D +
		/// 2)², so D = 2 m gives 16 m². A horizontal vessel gets (D + 2) × (L + 2 + head
		/// allowance), with half a diameter for ellipsoidal heads and a full diameter otherwise.
		/// For example, D = 2 m and L = 8 m give 44 m² or 48 m².
		/// </summary>
		private void CalculateFoundationArea()
		{
			int sepType = this._prop["SeparatorType"].ToInt();

			double diameter = 0.0;
			double length = 0.0;
			if(SeparatorChecks.SeparatorIsHorizontal(sepType))
			{
				diameter = this._prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres);
				length = this._prop["Col_Height"].ToDouble(QUnitID.Length_Metres);
			}
			else
			{
				diameter = this._prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres);
				length = this._prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres);
			}

			double area = 0.0;
			if(SeparatorChecks.SeparatorIsVertical(sepType))
			{
				area = Math.Pow(length + 2, 2);
			}
			else
			{
				if(this._prop["Col_HeadType"].ToString() == Separator.ELLI)
					area = (diameter + 2) * (length + 2 + (0.5 * diameter));
				else
					area = (diameter + 2) * (length + 2 + (diameter));
			}

			this._prop["FoundationArea"].Parse(area, QUnitID.Area_Square_metre);
		}

		/// <summary>
		/// Creates every property before any value is parsed, sets the defaults, then sets the
		/// linked flags and validators. CalculateMaxWaterPercentOfHCLeftAfterSeparation runs after
		/// type 0 is set; that type's branch never reads the adapter, so this also works under the
		/// adapter-less constructor.
		/// </summary>
		private void init()
		{
			#region Declare Q-Values + Validations
			
            this._prop.CreateProperty("CapacityPerTrain", QValueType.Real, QUnitCategoryID.Dimensionless).DisplayName = "Design capacity per train";
            this._prop.CreateProperty("NumberOfTrains", QValueType.Integer, QUnitCategoryID.Dimensionless).DisplayName = "Number of trains";
			this._prop.CreateProperty("InternalsType", QValueType.Text);
			this._prop.CreateProperty("KValue", QValueType.Real, QUnitCategoryID.SpeedFluid);
            this._prop.CreateProperty("LOverD", QValueType.Real, QUnitCategoryID.Dimensionless).DisplayName = "L/D ratio";
			this._prop.CreateProperty("MassPercent", QValueType.Real, QUnitCategoryID.Dimensionless);
			this._prop.CreateProperty("OpWeight", QValueType.Real, QUnitCategoryID.MassLarge);
			// Only three of the seven separator types can be selected; the others can still be
			// stored as integers.
			QValueEnumOption[] enOp = new QValueEnumOption[]
			{
				new QValueEnumOption((int)SeparatorTypes.Horizontal_2Phase_1Feed, "2 Phase (Horizontal)"),
				new QValueEnumOption((int)SeparatorTypes.Horizontal_3Phase_1Feed_Weir, "3 Phase (Horizontal)"),
				new QValueEnumOption((int)SeparatorTypes.Vertical, "2 Phase (Vertical)")

			};
			QValue value = this._prop.CreateProperty("SeparatorType", enOp);
            value.Description = @"0-Horiz 2ph 1 feed" + "\r\n" +
			@"1-Horiz 2ph 2 feed" + "\r\n" +
			@"2-Horiz 3ph 1 feed" + "\r\n" +
			@"3-Horiz 3ph boot" + "\r\n" +
			@"4-Horiz 3ph 1 feed weir" + "\r\n" +
			@"5-Horiz 3ph 2 feed weir" + "\r\n" +
			@"6-Vertical";
			value.DisplayName = "Separator type";
			this._prop.CreateProperty("TestWeight", QValueType.Real, QUnitCategoryID.MassLarge);
			this._prop.CreateProperty("Volume", QValueType.Real, QUnitCategoryID.VolumeTank);
			this._prop.CreateProperty("WeldPercent", QValueType.Real, QUnitCategoryID.Dimensionless);
			this._prop.CreateProperty("Allowance_SlugVolume",QValueType.Real, QUnitCategoryID.VolumeTank).DisplayName = "Slug volume";
            this._prop.CreateProperty("Allowance_SurgeFactor", QValueType.Real, QUnitCategoryID.Dimensionless).DisplayName = "Surge factor";
            this._prop.CreateProperty("Allowance_TimeAboveNLL", QValueType.Real, QUnitCategoryID.DurationDays);
            this._prop.CreateProperty("Allowance_TimeBelowNLL", QValueType.Real, QUnitCategoryID.DurationDays);
            this._prop.CreateProperty("Allowance_TimeHC", QValueType.Real, QUnitCategoryID.DurationDays).DisplayName = "Oil / condensate residence time";
            this._prop.CreateProperty("Allowance_TimeWater", QValueType.Real, QUnitCategoryID.DurationDays).DisplayName = "Water residence time";
			this._prop.CreateProperty("Col_Corrosion", QValueType.Real, QUnitCategoryID.LengthMedium);
			this._prop.CreateProperty("Col_DesignStress", QValueType.Real, QUnitCategoryID.Pressure);
			this._prop.CreateProperty("Col_Diameter", QValueType.Real, QUnitCategoryID.LengthMedium);
			this._prop.CreateProperty("Col_HeadThickness", QValueType.Real, QUnitCategoryID.LengthMedium);
			this._prop.CreateProperty("Col_HeadType", QValueType.Text);
			this._prop.CreateProperty("Col_Height", QValueType.Real, QUnitCategoryID.LengthMedium);
			this._prop.CreateProperty("Col_Internals", QValueType.Real, QUnitCategoryID.Dimensionless);
			this._prop.CreateProperty("Col_Material", QValueType.Text);
			this._prop.CreateProperty("Col_Method", QValueType.Text);
			this._prop.CreateProperty("Col_ShellThickness", QValueType.Real, QUnitCategoryID.LengthMedium);
			this._prop.CreateProperty("Col_WallDensity", QValueType.Real, QUnitCategoryID.DensitySolid);
			this._prop.CreateProperty("Col_Weight", QValueType.Real, QUnitCategoryID.MassLarge);
			this._prop.CreateProperty("Col_WeldEfficiency", QValueType.Real, QUnitCategoryID.Dimensionless);
			this._prop.CreateProperty("Design_MaxTemperature", QValueType.Real, QUnitCategoryID.Temperature);
            this._prop.CreateProperty("Design_OpPressure", QValueType.Real, QUnitCategoryID.Pressure).DisplayName = "Operating pressure";
			this._prop.CreateProperty("Design_OpTemperature", QValueType.Real, QUnitCategoryID.Temperature);
            this._prop.CreateProperty("Design_Pressure", QValueType.Real, QUnitCategoryID.DesignPressure).DisplayName = "Design pressure";
			this._prop.CreateProperty("Gas_Density", QValueType.Real, QUnitCategoryID.DensityGas);
			this._prop.CreateProperty("Gas_MW", QValueType.Real, QUnitCategoryID.Dimensionless);
			this._prop.CreateProperty("Gas_StandardFlow", QValueType.Real, QUnitCategoryID.GasStandardFlow);
			this._prop.CreateProperty("Gas_VolumeFlow", QValueType.Real, QUnitCategoryID.GasVolumeFlow);
			this._prop.CreateProperty("Gas_Z", QValueType.Real, QUnitCategoryID.Dimensionless);
			this._prop.CreateProperty("Gas_ZUsed", QValueType.Boolean);
			this._prop.CreateProperty("HC_Density", QValueType.Real, QUnitCategoryID.DensityLiquid);
			this._prop.CreateProperty("HC_Name", QValueType.Text);
			this._prop.CreateProperty("HC_Used", QValueType.Boolean);
			this._prop.CreateProperty("HC_Viscosity", QValueType.Real, QUnitCategoryID.ViscosityLiquid);
			this._prop.CreateProperty("HC_VolumeFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow);
			this._prop.CreateProperty("Horizontal_FoamDeadSpace", QValueType.Real, QUnitCategoryID.Dimensionless);
			this._prop.CreateProperty("Horizontal_FoamDescription", QValueType.Text);
			this._prop.CreateProperty("Horizontal_HoldUpL", QValueType.Real, QUnitCategoryID.LengthMedium);
			this._prop.CreateProperty("Horizontal_WeirHeight", QValueType.Real, QUnitCategoryID.LengthMedium);
			this._prop.CreateProperty("LiquidPhase_AverageDensity", QValueType.Real, QUnitCategoryID.DensityLiquid);
			this._prop.CreateProperty("LiquidPhase_VolumeFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow);
			this._prop.CreateProperty("Nozzle_Feed_Diameter", QValueType.Real, QUnitCategoryID.LengthMedium);
			this._prop.CreateProperty("Nozzle_Gas_Diameter", QValueType.Real, QUnitCategoryID.LengthMedium);
			this._prop.CreateProperty("Nozzle_HC_Diameter", QValueType.Real, QUnitCategoryID.LengthMedium);
			this._prop.CreateProperty("Nozzle_Water_Diameter", QValueType.Real, QUnitCategoryID.LengthMedium);
			this._prop.CreateProperty("Water_Density", QValueType.Real, QUnitCategoryID.DensityLiquid);
			this._prop.CreateProperty("Water_Name", QValueType.Text);
			this._prop.CreateProperty("Water_Used", QValueType.Boolean);
			this._prop.CreateProperty("Water_Viscosity", QValueType.Real, QUnitCategoryID.ViscosityLiquid);
			this._prop.CreateProperty("Water_VolumeFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow);
			this._prop.CreateProperty("Vertical_HighLiquidLevel", QValueType.Real, QUnitCategoryID.LengthMedium);
			this._prop.CreateProperty("Vertical_Limiting", QValueType.Text);
			this._prop.CreateProperty("Vertical_LowLiquidLevel", QValueType.Real, QUnitCategoryID.LengthMedium);
			this._prop.CreateProperty("Vertical_MaxHeight", QValueType.Real, QUnitCategoryID.LengthMedium);
			this._prop.CreateProperty("Vertical_NormalLiquidLevel", QValueType.Real, QUnitCategoryID.LengthMedium);
			this._prop.CreateProperty("WaterContentInOil", QValueType.Real, QUnitCategoryID.Dimensionless);
			this._prop.CreateProperty("FoundationArea", QValueType.Real, QUnitCategoryID.AreaMedium);
			// Defaults to locked, and the result is written immediately after the property is
			// created.
			this._prop.CreateProperty("ComponentLocked", QValueType.Boolean).Parse(true);
			this._prop["SeparatorType"].Parse((int)Separator.SeparatorTypes.Horizontal_2Phase_1Feed);
			this.CalculateMaxWaterPercentOfHCLeftAfterSeparation();
			this._prop["Allowance_SurgeFactor"].Parse(0, QUnitID.Dimensionless_Dimensionless);
			this._prop["Horizontal_FoamDescription"].Parse(Separator.FOAMING_TENDENCY_MODERATE);
			this._prop["Horizontal_FoamDeadSpace"].Parse(0.05);
			this._prop["WeldPercent"].Parse(95);
			this._prop["Col_Method"].Parse(Separator.ASME);
			this._prop["Col_ShellThickness"].Parse(0, QUnitID.Length_Metres);
			this._prop["InternalsType"].Parse(Separator.MIST);
			this._prop["NumberOfTrains"].Parse(1);
			this._prop["CapacityPerTrain"].Parse(100);
			this._prop["Vertical_MaxHeight"].Parse(10, QUnitID.Length_Metres);

			// initialise linked values
			this._linked.desPressure	= true;
			this._linked.headType		= true;
			this._linked.LOverD			= true;
			this._linked.maxTemp		= true;
			this.InitCustomQValueValidators();
			 
			#endregion

		}

		/// <summary>
		/// Copies feed conditions into properties and chooses the vessel material. The operating
		/// pressure is parsed before Flash because Flash reads it. Nitrogen at or below 3 mol % in
		/// the flashed gas selects carbon steel, with a 3 mm corrosion allowance at or below 1 %
		/// and 6 mm otherwise; above 3 % selects stainless steel. For example, 2 % gives carbon
		/// steel with 6 mm.
		/// </summary>
		private void GetAdapterValues()
		{
			this._prop["Design_OpPressure"].Parse(adapter.OperatingPressureBar, QUnitID.Pressure_Bars_absolute);
			this.Flash();
			if(this.OutputGasStream != null)
			{
				double n2 = OutputGasStream.ChemicalGasMolFraction(ChemicalComponents.Nitrogen) * 100;
				if(n2 <= 3)
				{
					this._prop["Col_Material"].Parse(Separator.MATERIAL_CS);
					this.ChangeMaterial(Separator.MATERIAL_CS);
					if(n2 <= 1)
						this._prop["Col_Corrosion"].Parse(3, QUnitID.Length_Millimetres);
					else
						this._prop["Col_Corrosion"].Parse(6, QUnitID.Length_Millimetres);
				}
				else
				{
					this._prop["Col_Material"].Parse(Separator.MATERIAL_SS);
					this.ChangeMaterial(Separator.MATERIAL_SS);
				}
			}
			else
			{
				this.ChangeMaterial(_prop["Col_Material"].ToString());
			}

			if(this.adapter != null)
			{
				QStream inputStream = this.adapter.InputStream;

				this._prop["Allowance_SlugVolume"].Parse(this.adapter.Allowance_SlugVolume, QUnitID.Volume_Cubic_metre);
				this._prop["Gas_MW"].Parse(this.OutputGasStream.GasMW, QUnitID.Dimensionless_Dimensionless);
				// Z is computed with the SRK method from the flashed gas and stored first, because
				// the gas density on the next lines reads it back.
				this._prop["Gas_Z"].Parse(GasHCCompressibility.Calculate(this.GasStream.GasMW, this.GasStream.Temperature, this.OutputGasStream.Pressure, CompressibilityCalculationType.SRK), QUnitID.Dimensionless_Dimensionless);
				this._prop["Gas_VolumeFlow"].Parse(this.OutputGasStream.GasVolumeFlow, QUnitID.Gas_volume_flow_Cubic_metres_per_second);
				this._prop["Gas_Density"].Parse(GasDensity.Calculate(this.OutputGasStream.GasMW, 
					this.OutputGasStream.Temperature, this.OutputGasStream.Pressure, this._prop["Gas_Z"].ToDouble()), QUnitID.Gas_density_Kilograms_per_cubic_metre);

				this._prop["Design_OpTemperature"].Parse(inputStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);

				// Water is used only when the feed carries water. Its density, viscosity and flow
				// are then stored, or all three are nulled so that sizing ignores water.
				if(inputStream.WaterVolumeFlow > 0)
					this._prop["Water_VolumeFlow"].Parse(inputStream.WaterVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
				else
					this._prop["Water_VolumeFlow"].ResetToNull();

				this._prop["Water_Used"].Parse(inputStream.WaterVolumeFlow > 0);

				if(this._prop["Water_Used"].ToBoolean())
				{
					this._prop["Water_Density"].Parse(inputStream.WaterDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
					this._prop["Water_Viscosity"].Parse(WaterViscosity.Calculate(inputStream.Temperature), QUnitID.Viscosity_Newton_second_per_square_metre);
					this._prop["Water_VolumeFlow"].Parse(inputStream.WaterVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
				}
				else
				{
					this._prop["Water_Density"].ResetToNull();
					this._prop["Water_Viscosity"].ResetToNull();
					this._prop["Water_VolumeFlow"].ResetToNull();
				}

				// HC_Used is set true unconditionally, so the branch below always takes its first
				// arm.
				this._prop["HC_Used"].Parse(true);

				if(this._prop["HC_Used"].ToBoolean())
				{
					this._prop["HC_Density"].Parse(inputStream.HCDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
					// The oil viscosity is derived from the oil specific gravity just stored and
					// the feed temperature.
					this._prop["HC_Viscosity"].Parse(OilViscosity.Calculate(
						this._prop["HC_Density"].ToDouble(QUnitID.Liquid_density_Specific_gravity_w_r_t__water), inputStream.Temperature), QUnitID.Viscosity_Newton_second_per_square_metre);
					this._prop["HC_VolumeFlow"].Parse(inputStream.HCVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
				}
				else
				{
					this._prop["HC_Density"].ResetToNull();
					this._prop["HC_Viscosity"].ResetToNull();
					this._prop["HC_VolumeFlow"].ResetToNull();
				}

				this._prop["Design_OpPressure"].Parse(this.adapter.OperatingPressureBar, QUnitID.Pressure_Bars_absolute);
			}
		}

		/// <summary>
		/// Picks the residence time from the oil specific gravity, taken as density/1000, and the
		/// type. Two-phase uses 60 s up to SG 0.87616, a quadratic clamped to 60–240 s up to SG 1,
		/// and 240 s above that. Other types use 180 s, a linear fit clamped to 180–900 s, or 900
		/// s, scaled by (4.4 − 0.09·T) below 37.8 °C. For example, two-phase SG 0.9 gives 79.99 s,
		/// which rounds to 90 s.
		/// </summary>
		private void SetResTimes()
        {
            double resTime;
            double sg60F = this._prop["HC_Density"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre) / 1000;
            if(SeparatorChecks.Separator2Phase(this._prop["SeparatorType"].ToInt()))
            {

                if (sg60F <= 0.87616)
                    resTime = 60;
                else if (sg60F <= 1)
                    resTime = Math.Max(Math.Min(6302.7 * Math.Pow(sg60F, 2) - 10371 * sg60F + 4308.7, 240), 60);
                else
                    resTime = 240;
                
            }
            else
            {
                if (sg60F <= 0.84985)
                    resTime = 180;
                else if (sg60F <= 0.993)
                    resTime = Math.Max(Math.Min(5023.6 * sg60F - 4094.3, 900), 180);
                else
                    resTime = 900;


                // adjust according to temp.
                double opTemp = this._prop["Design_OpTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);

                // Below 37.8 °C the factor grows as the temperature falls. For example, 20 °C
                // multiplies the time by 2.6.
                if (opTemp < 37.8)
                    resTime = (-0.09 * opTemp + 4.4) * resTime;
            }

            // round resTime up to nearest 30 secs
            resTime = (int)(resTime + 29)/30 * 30;

            // Three-phase and two-phase horizontal types both store oil and water times, while a
            // vertical vessel stores the times above and below the normal liquid level instead.
            if(SeparatorChecks.Separator3Phase(this._prop["SeparatorType"].ToInt()))
            {
                this._prop["Allowance_TimeWater"].Parse(resTime, QUnitID.Time_Seconds);
                this._prop["Allowance_TimeHC"].Parse(resTime, QUnitID.Time_Seconds);
            }
			else if(SeparatorChecks.SeparatorIsVertical(this._prop["SeparatorType"].ToInt()))
			{
				this._prop["Allowance_TimeAboveNLL"].Parse(resTime, QUnitID.Time_Seconds);
				this._prop["Allowance_TimeBelowNLL"].Parse(resTime, QUnitID.Time_Seconds);
			}
            else
            {
                this._prop["Allowance_TimeWater"].Parse(resTime, QUnitID.Time_Seconds);
                this._prop["Allowance_TimeHC"].Parse(resTime, QUnitID.Time_Seconds);
            }
        }

		/// <summary>
		/// Derives the design pressure from the operating pressure in bar gauge: below 2.5 gives
		/// 2.5, up to 10 adds 1, up to 50 multiplies by 1.1, up to 100 adds 5, and above that
		/// multiplies by 1.05. For example, 20 barg gives 22. The head type is set next because it
		/// reads this design pressure.
		/// </summary>
		private void SetLinkedValues()
		{
			// Design pressure
			double pDesign = Pressure.ConvertAbsoluteToDesign(
				this._prop["Design_OpPressure"].ToDouble(QUnitID.Pressure_Bars_absolute),
				QUnitID.Pressure_Bars_absolute, QUnitID.Design_pressure_Bar_gauge);

			if(this._linked.desPressure)
			{
				double dP;
				if(pDesign < 2.5)
					dP = 2.5;
				else if(pDesign <= 10)
					dP = pDesign+1;
				else if(pDesign <= 50)
					dP = pDesign*1.1;
				else if(pDesign <= 100)
					dP = pDesign+5;
				else
					dP = pDesign*1.05;

				this._prop["Design_Pressure"].Parse(dP, QUnitID.Design_pressure_Bar_gauge);
			}

			// headType
			this._prop["Col_HeadType"].Parse(this.LinkedHeadType());

			// The maximum design temperature is the operating temperature plus 20 °C, and
			// RecalculateStress reads it through ChangeMaterial.
			if(this._linked.maxTemp)
				this._prop["Design_MaxTemperature"].Parse(g_f_MAX_DESIGN_TEMP_ADD 
					+ this._prop["Design_OpTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade), QUnitID.Temperature_Degrees_Centigrade);

			if(this._linked.LOverD)
				this._prop["LOverD"].Parse(this.DefaultLD());
		}

		/// <summary>
		/// With the head type linked, an absolute design pressure below 54.2 bar selects 2:1
		/// ellipsoidal and anything higher selects hemispherical. Otherwise the stored head type is
		/// returned unchanged.
		/// </summary>
		private string LinkedHeadType()
		{
			if(this._linked.headType)
			{
				if(Pressure.ConvertDesignToAbsolute(
							this._prop["Design_Pressure"].ToDouble(QUnitID.Design_pressure_Bar_gauge),
							QUnitID.Design_pressure_Bar_gauge, QUnitID.Pressure_Bars_absolute) < 54.2)
					return Separator.ELLI;
				else
					return Separator.HEMI;
			}
			else
				return this._prop["Col_HeadType"].ToString();
		}

		/// <summary>
		/// The default L/D comes from the operating pressure in bar gauge, not the design pressure:
		/// up to 17.3 gives 3, up to 34.5 gives 4, and above that gives 5.
		/// </summary>
		private int DefaultLD()
		{
			double pDesign = Pressure.ConvertAbsoluteToDesign(
				this._prop["Design_OpPressure"].ToDouble(QUnitID.Pressure_Bars_absolute),
				QUnitID.Pressure_Bars_absolute, QUnitID.Design_pressure_Bar_gauge);

			if(pDesign <= 17.3)
				return 3;
			else if(pDesign <= 34.5)
				return 4;
			else
				return 5;
		}

		/// <summary>
		/// Nozzles are sized first because CalcOverFlow uses the oil nozzle diameter during the
		/// diameter iteration. The weights are recomputed when CheckWallThickness changes or flags
		/// a thickness. The _tooBig flag is reset afterwards, so for horizontal vessels only a
		/// diameter above 4 m sets it; an over-thick shell is caught by Calculate's 100 mm test.
		/// </summary>
		private void RecalculateHorizontal()
		{
			double calcInt = 0.0;
			double calcDia = 0.0;
			int recalc = 0;

			this.CalculateNozzlesDiameter(this._prop["InternalsType"].ToString());

			this.IterateDiameterHorizontal(ref recalc, ref calcInt, ref calcDia);

			this.Calculate_Weights_Horizontal(ref calcInt, ref calcDia);

			if(this.CheckWallThickness())
			{
				Calculate_Weights_Horizontal(ref calcInt, ref calcDia);
			}
			_tooBig = false;
			if(this._prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres) > 4.0)
				_tooBig = true;
		}

		/// <summary>
		/// The operating weight is the hold-up volume times the average liquid density, plus the
		/// overflow volume times the liquid-phase density, plus the shell. The test weight fills
		/// the whole volume with water at 1000 kg/m³. For example, 10 m³ and a 5000 kg shell give
		/// 15000 kg.
		/// </summary>
		private void Calculate_Weights_Horizontal(ref double vLh, ref double vHCo)
		{
			this.CalculateVessel();

			// opweight etc
			double opWeight = vLh * this._prop["LiquidPhase_AverageDensity"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre)
					+ vHCo * this._lpDensity	+ this._prop["Col_Weight"].ToDouble(QUnitID.Mass_Kilograms);
			double testWeight = this._prop["Volume"].ToDouble(QUnitID.Volume_Cubic_metre) * 1000
				+ this._prop["Col_Weight"].ToDouble(QUnitID.Mass_Kilograms);

			_prop["OpWeight"].Parse(opWeight, QUnitID.Mass_Kilograms);
			_prop["TestWeight"].Parse(testWeight, QUnitID.Mass_Kilograms);
		}

		/// <summary>
		/// Raises either thickness that is below 12.7 mm to that floor and returns true. A shell
		/// above 100 mm returns true and sets _tooBig. A head above 100 mm only sets _tooBig.
		/// </summary>
		private bool CheckWallThickness()
		{
			bool retVal = false;
			
			this._tooBig = false;
			// checks that the columns and head thicknesses are greater than a minimum
			if(_prop["Col_ShellThickness"].ToDouble(QUnitID.Length_Metres) < MIN_WALL_THICK_M)
			{
				this._prop["Col_ShellThickness"].Parse(Separator.MIN_WALL_THICK_M, QUnitID.Length_Metres);
				retVal = true;
			}
			else if(_prop["Col_ShellThickness"].ToDouble(QUnitID.Length_Metres) > 0.100)
			{
				retVal = true;
				this._tooBig = true;
			}

			if(_prop["Col_HeadThickness"].ToDouble(QUnitID.Length_Metres) < MIN_WALL_THICK_M)
			{
				this._prop["Col_HeadThickness"].Parse(Separator.MIN_WALL_THICK_M, QUnitID.Length_Metres);
				retVal = true;
			}
			else if(_prop["Col_HeadThickness"].ToDouble(QUnitID.Length_Metres) > 0.100)
			{
				this._tooBig = true;
			}
			return retVal;
		}

		/// <summary>
		/// Computes shell and head thickness for the chosen method, then the vessel weight. The
		/// pressure is in bar gauge, the stress in N/mm² and lengths in metres. For example, ASME
		/// with P = 22, D = 2, S = 135, E = 0.95 and 3 mm corrosion gives a shell of 44/(2565 −
		/// 26.4) + 0.003 = 20.3 mm. An empty method or head type defaults to ASME VIII or
		/// hemispherical.
		/// </summary>
		private void CalculateVessel()
		{
			double pDesign, colStress;
			double wall = -1;

			if(_prop["Col_Method"].ToString().Equals(""))
				_prop["Col_Method"].Parse(ASME);

			if(_prop["Col_HeadType"].ToString().Equals(""))
				_prop["Col_HeadType"].Parse(HEMI);

			pDesign = _prop["Design_Pressure"].ToDouble(QUnitID.Design_pressure_Bar_gauge);
			colStress = _prop["Col_DesignStress"].ToDouble(QUnitID.Pressure_Newtons_per_square_millimetre);

			if(_prop["Col_Method"].ToString().ToUpper().Equals(ASME.ToUpper()))
			{
				double colDia = _prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres);
				double weldEff = _prop["Col_WeldEfficiency"].ToDouble();
				double corrosion = _prop["Col_Corrosion"].ToDouble(QUnitID.Length_Metres);

				double thinnerWall = (pDesign * colDia
					/ ((g_f_MAX_DESIGN_TEMP_ADD * colStress * weldEff) - (1.2 * pDesign))) + corrosion;

				_prop["Col_ShellThickness"].Parse(thinnerWall, QUnitID.Length_Metres);
				if(this._prop["Col_ShellThickness"].ToDouble(QUnitID.Length_Metres) < MIN_WALL_THICK_M)
					_prop["Col_ShellThickness"].Parse(Separator.MIN_WALL_THICK_M, QUnitID.Length_Metres);

				if(!this._prop["Col_HeadType"].ToString().Equals(HEMI)
					&& !this._prop["Col_HeadType"].ToString().Equals(ELLI))
				{
					QMessageEventArgs evt = new QMessageEventArgs( QMessageType.Warning, @"Unknown separator head type requested. Defaulting to hemispherical." );
					this.RaiseMessage( evt );
					this._prop["Col_HeadType"].ForceParse(HEMI.ToUpper());
				}
				
				// The ASME head formula uses 40·S·E − 0.4·P whatever the head type. In the example
				// above it gives 11.6 mm, which the floor then raises to 12.7 mm.
				_prop["Col_HeadThickness"].Parse(pDesign * this._prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres)/
					(40 * colStress * _prop["Col_WeldEfficiency"].ToDouble() - 0.4 * pDesign) + this._prop["Col_Corrosion"].ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres);

				if(this._prop["Col_HeadThickness"].ToDouble(QUnitID.Length_Metres) < MIN_WALL_THICK_M)
					_prop["Col_HeadThickness"].Parse(Separator.MIN_WALL_THICK_M, QUnitID.Length_Metres);

				wall = CalculateVesselWeight(this._prop["Col_HeadType"].ToString(),
					this._prop["Col_Material"].ToString(),
					this._prop["Col_WallDensity"].ToDouble(QUnitID.Solid_density_Kilograms_per_cubic_metre),
					this._prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres),
					this._prop["Col_Height"].ToDouble(QUnitID.Length_Metres),
					this._prop["Col_ShellThickness"].ToDouble(QUnitID.Length_Metres),
					this._prop["Col_HeadThickness"].ToDouble(QUnitID.Length_Metres),
					this._prop["Col_Internals"].ToDouble());
			}
			else if(this._prop["Col_Method"].ToString().ToUpper().Equals(BS55.ToUpper()))
			{
				// BS 5500 shell thickness is P·D/(20·S·E − P) + corrosion. The head below uses 0.6
				// times that form for hemispherical heads, or P·D/(20·S·E − 0.2·P) + corrosion for
				// ellipsoidal heads.
				_prop["Col_ShellThickness"].Parse(pDesign * this._prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres)/
					(g_f_MAX_DESIGN_TEMP_ADD * colStress * this._prop["Col_WeldEfficiency"].ToDouble() - pDesign) + this._prop["Col_Corrosion"].ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres);

				if(this._prop["Col_ShellThickness"].ToDouble(QUnitID.Length_Metres) < MIN_WALL_THICK_M)
					_prop["Col_ShellThickness"].Parse(Separator.MIN_WALL_THICK_M, QUnitID.Length_Metres);

				if(!this._prop["Col_HeadType"].ToString().Equals(Separator.HEMI)
					&& !this._prop["Col_HeadType"].ToString().Equals(Separator.ELLI))
				{
					QMessageEventArgs evt = new QMessageEventArgs( QMessageType.Warning, @"Unknown separator head type requested. Defaulting to hemispherical.");
					this.RaiseMessage( evt );
					this._prop["Col_HeadType"].ForceParse(HEMI.ToUpper());
				}

				if(this._prop["Col_HeadType"].ToString().Equals(Separator.HEMI))
				{
					double thinnerWall = 0.6 * pDesign * _prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres) /
						(g_f_MAX_DESIGN_TEMP_ADD * colStress * _prop["Col_WeldEfficiency"].ToDouble() - pDesign)  
						+ this._prop["Col_Corrosion"].ToDouble(QUnitID.Length_Metres);

					_prop["Col_HeadThickness"].Parse(thinnerWall, QUnitID.Length_Metres);

					if(this._prop["Col_HeadThickness"].ToDouble(QUnitID.Length_Metres) < MIN_WALL_THICK_M)
						_prop["Col_HeadThickness"].Parse(Separator.MIN_WALL_THICK_M, QUnitID.Length_Metres);

					wall = CalculateVesselWeight(this._prop["Col_HeadType"].ToString(),
						this._prop["Col_Material"].ToString(),
						this._prop["Col_WallDensity"].ToDouble(QUnitID.Solid_density_Kilograms_per_cubic_metre),
						this._prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres),
						this._prop["Col_Height"].ToDouble(QUnitID.Length_Metres),
						this._prop["Col_ShellThickness"].ToDouble(QUnitID.Length_Metres),
						this._prop["Col_HeadThickness"].ToDouble(QUnitID.Length_Metres),
						this._prop["Col_Internals"].ToDouble());

				}
				else if(this._prop["Col_HeadType"].ToString().Equals(Separator.ELLI))
				{
					double thinnerWall = pDesign * this._prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres)/
 						(g_f_MAX_DESIGN_TEMP_ADD * colStress * this._prop["Col_WeldEfficiency"].ToDouble()
 							- 0.2 * pDesign)  + this._prop["Col_Corrosion"].ToDouble(QUnitID.Length_Metres);

					_prop["Col_HeadThickness"].Parse(thinnerWall, QUnitID.Length_Metres);

					if(this._prop["Col_HeadThickness"].ToDouble(QUnitID.Length_Metres) < MIN_WALL_THICK_M)
						_prop["Col_HeadThickness"].Parse(Separator.MIN_WALL_THICK_M, QUnitID.Length_Metres);

					wall = CalculateVesselWeight(this._prop["Col_HeadType"].ToString(),
						this._prop["Col_Material"].ToString(),
						this._prop["Col_WallDensity"].ToDouble(QUnitID.Solid_density_Kilograms_per_cubic_metre),
						this._prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres),
						this._prop["Col_Height"].ToDouble(QUnitID.Length_Metres),
						this._prop["Col_ShellThickness"].ToDouble(QUnitID.Length_Metres),
						this._prop["Col_HeadThickness"].ToDouble(QUnitID.Length_Metres),
						this._prop["Col_Internals"].ToDouble());
				}
			}
			else
				throw new InvalidOperationException(
					string.Format("Separator.CalculateVessel: Unknown head type calculation requested: {0}",
					this._prop["Col_HeadType"])
					);


			// The weight stays −1 when no branch computed it, and in that case Col_Weight keeps
			// its previous value.
			if(wall > -1)
				this._prop["Col_Weight"].Parse( wall, QUnitID.Mass_Kilograms );
		}

		/// <summary>
		/// Returns the shell plus heads mass: (1 + internals)·π·ρ·D·(H·ts + k·D·th), where k is 1
		/// for hemispherical and 0.69 for ellipsoidal heads. For example, ρ = 7860, D = 2, H = 8,
		/// ts = 0.02, th = 0.0127 and internals 0.05 give 9614 kg. Clad steel adds a second pass
		/// with 2 mm layers, and because that pass is for stainless steel it does not recurse
		/// again.
		/// </summary>
		private double CalculateVesselWeight(string headType, string material, double wallDensity, double diameter,
			double height, double shellThickness, double headThickness, double internals)
		{
			double wall = 0;
			double wallFinal ;
			if(!headType.Equals(HEMI) && !headType.Equals(ELLI))
			{
				QMessageEventArgs evt = new QMessageEventArgs( QMessageType.Warning, @"Unknown separator head type requested. Defaulting to hemispherical." );
				this.RaiseMessage( evt );
				headType = HEMI;
			}

			if(headType.Equals(HEMI))
			{
				wall = (1 + internals) * (Math.PI * wallDensity * diameter)
					* (height * shellThickness + diameter * headThickness);
			}
			else if(headType.Equals(ELLI))
			{
				wall = (1 + internals) * (Math.PI * wallDensity * diameter)
					* (height * shellThickness + 0.69 * diameter * headThickness);
			}

			if(material.Equals(Separator.MATERIAL_SSCS))
				// add a 2mm stainless steel cladding layer
				wallFinal = CalculateVesselWeight(headType,
					Separator.MATERIAL_SS, wallDensity, diameter, height, 0.002,
					0.002, internals);
			else
				wallFinal = 0;

			return wall + wallFinal;
		}

		/// <summary>
		/// Sizes a vertical vessel. CalculateShell gives the starting diameter, and then the height
		/// zones are recalculated until the total height check stops the loop. If the diameter is
		/// still below 4 m, a second loop checks the aspect ratio. The variable heightVal starts as
		/// Col_Diameter, the helpers adjust it by ref, and it is written back as Col_Diameter.
		/// </summary>
		private void RecalculateVertical()
		{
			bool error = false;
			bool noInternals;
			double heightVal;
			int recalc=0;

			_tooBig = false;

			// noInternals is true when an internals type is set, and CalculateShell then adds 0.1
			// m to the gas diameter.
			if(_prop["InternalsType"].ToString().Equals(""))
				noInternals = false;
			else
				noInternals = true;

			this.CalculateShell(_prop["KValue"].ToDouble(QUnitID.Speed_Metres_per_second), _prop["Gas_Density"].ToDouble(QUnitID.Gas_density_Kilograms_per_cubic_metre), _lpDensity,
				_maxGasVolFlow, _prop["LiquidPhase_VolumeFlow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second),
				_lpViscosity, noInternals);

			this.CalculateNozzlesDiameter(_prop["Col_Internals"].ToString());

			heightVal = _prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres);

			// This loop ends only when CheckTotalHeight sets error through its ref flag or the
			// diameter passes 4 m.
			while(!error && !_tooBig)
			{
				SeparatorHeightCalcs.CalculateHeights(ref this._heights,
					_prop["InternalsType"].ToString(),
					ref heightVal,
					_prop["Allowance_TimeAboveNLL"].ToDouble(QUnitID.Time_Seconds),
					_prop["LiquidPhase_VolumeFlow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second),
					_prop["Allowance_SlugVolume"].ToDouble(QUnitID.Volume_Cubic_metre),
					_prop["Allowance_TimeBelowNLL"].ToDouble(QUnitID.Time_Seconds),
					_verticalGasDiameter,
					this.nozzles[(int)Nozzle.NozzleType.FEED].diameter);

				recalc++;

				SeparatorHeightCalcs.CheckTotalHeight(ref this._heights, ref heightVal, ref error, this._prop["Vertical_MaxHeight"].ToDouble(QUnitID.Length_Metres));
				if(heightVal > 4.0)
					_tooBig = true;

			}
			// The aspect-ratio pass is skipped once the diameter has reached 4 m or more, and the
			// vessel then goes to the train loop.
			if(heightVal < 4.0)
			{
				recalc = 0;
				error = false;

				while(!error && !_tooBig)
				{
					SeparatorHeightCalcs.CalculateHeights(ref this._heights,
											  _prop["InternalsType"].ToString(),
											  ref heightVal,
											  _prop["Allowance_TimeAboveNLL"].ToDouble(QUnitID.Time_Seconds),
											  _prop["LiquidPhase_VolumeFlow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second),
											  _prop["Allowance_SlugVolume"].ToDouble(QUnitID.Volume_Cubic_metre),
											  _prop["Allowance_TimeBelowNLL"].ToDouble(QUnitID.Time_Seconds),
											  _verticalGasDiameter,
											  this.nozzles[(int)Nozzle.NozzleType.FEED].diameter);
					recalc++;

					SeparatorHeightCalcs.CheckAspectRatio(ref this._heights, ref heightVal, ref error);
					if(heightVal > 4.0)
						this._tooBig = true;
				}
			}
			// The limiting phase is recomputed from the final diameter, replacing the one
			// CalculateShell chose from the first diameters.
			_prop["Col_Diameter"].Parse(heightVal, QUnitID.Length_Metres);
			_prop["Vertical_Limiting"].Parse(SeparatorGeneralCalcs.LimitingPhase(_prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres), this._verticalGasDiameter, this._verticalLiquidDiameter));
			_prop["Col_Height"].Parse(SeparatorHeightCalcs.CalculateSeparatorHeight(_heights), QUnitID.Length_Metres);
            this.CalculateWeights();

			// When a thickness was floored or flagged, only the shell weight and the operating and
			// test weights are redone. CalculateVessel is not called again, so the thickness
			// CheckWallThickness set is kept.
			if(CheckWallThickness())
			{
				_prop["Col_Weight"].Parse(this.CalculateVesselWeight(this._prop["Col_HeadType"].ToString(),
					this._prop["Col_Material"].ToString(),
					this._prop["Col_WallDensity"].ToDouble(QUnitID.Solid_density_Kilograms_per_cubic_metre),
					this._prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres),
					this._prop["Col_Height"].ToDouble(QUnitID.Length_Metres),
					this._prop["Col_ShellThickness"].ToDouble(QUnitID.Length_Metres),
					this._prop["Col_HeadThickness"].ToDouble(QUnitID.Length_Metres),
					this._prop["Col_Internals"].ToDouble()), QUnitID.Mass_Kilograms);

				// recalc op + test weights
				this.CalculateOpTestWeights();
			}
			// L/D is an output here, the final height divided by the final diameter, while
			// horizontal sizing uses it as an input.
			this._prop["LOverD"].Parse(_prop["Col_Height"].ToDouble(QUnitID.Length_Metres)/
				_prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres));

			this.CalculateLiquidLevels();
		}

		/// <summary>
		/// The levels are measured from the bottom zone up: the low level is zone 7, the normal
		/// level adds zone 6, and the high level adds zone 5.
		/// </summary>
		private void CalculateLiquidLevels()
		{
			_prop["Vertical_HighLiquidLevel"].Parse(_heights[5]
				+ _heights[6] + _heights[7], QUnitID.Length_Metres);
			_prop["Vertical_NormalLiquidLevel"].Parse(_heights[6]
				+ _heights[7], QUnitID.Length_Metres);
			_prop["Vertical_LowLiquidLevel"].Parse(_heights[7], QUnitID.Length_Metres);
		}

		/// <summary>
		/// Sizes the gas area from the K-value velocity K·√((ρL − ρG)/ρG) and the liquid area from
		/// a settling velocity 2.18E-08·(ρL − ρG)/μL; the larger circular diameter wins. Liquid
		/// density is floored at 650 kg/m³. For example, K = 0.1, ρL = 800, ρG = 20 and QG = 1 m³/s
		/// give a velocity of 0.6245 m/s, an area of 1.60 m² and a diameter of 1.43 m. A NaN
		/// diameter counts as 0.
		/// </summary>
		private void CalculateShell(double kV, double rhoG, double rhoL, double QG, double QL, double MuL, bool internals)
		{
			if(rhoL < 650)
				rhoL = 650;
			
			double tempGasVelocity = kV*Math.Pow((rhoL - rhoG)/rhoG, 0.5);
			double gasArea = QG/tempGasVelocity;

			this._verticalGasDiameter = Math.Pow(4*gasArea/Math.PI, 0.5);
			if(Double.IsNaN(this._verticalGasDiameter))
				this._verticalGasDiameter = 0;
			if(internals)
				this._verticalGasDiameter += 0.1;
			
			double velocityLiquid = 2.18E-08*(rhoL-rhoG)/ MuL;
			double areaLiquid = QL / velocityLiquid;
			this._verticalLiquidDiameter = Math.Pow(4*areaLiquid/Math.PI, 0.5);
			if(Double.IsNaN(this._verticalLiquidDiameter))
				this._verticalLiquidDiameter = 0;
			
			if(this._verticalLiquidDiameter > this._verticalGasDiameter)
			{
				this._prop["Col_Diameter"].Parse(this._verticalLiquidDiameter, QUnitID.Length_Metres);
				this._prop["Vertical_Limiting"].Parse("Liquid Phase");
			}
			else
			{
				this._prop["Col_Diameter"].Parse(this._verticalGasDiameter, QUnitID.Length_Metres);
				this._prop["Vertical_Limiting"].Parse("Gas Phase");
			}
		}

		/// <summary>
		/// The thickness and shell weight come first, then the shell volume, because the operating
		/// and test weights need both.
		/// </summary>
		private void CalculateWeights()
		{
			this.CalculateVessel();
			this._prop["Volume"].Parse(SeparatorGeneralCalcs.CalculateShellVolume(this._prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres),
				this._prop["Col_HeadType"].ToString(), this._prop["Col_Height"].ToDouble(QUnitID.Length_Metres)), QUnitID.Liquid_volume_Cubic_metre);
			this.CalculateOpTestWeights();
		}

		/// <summary>
		/// The operating weight is the shell plus the liquid volume at the average liquid density
		/// plus the rest of the volume at gas density. The test weight fills the whole volume with
		/// water at 1000 kg/m³.
		/// </summary>
		private void CalculateOpTestWeights()
		{
			double liquidVol = CalculateLiquidVolume();
			double opWeight = this._prop["Col_Weight"].ToDouble(QUnitID.Mass_Kilograms) 
				+ liquidVol * this._prop["LiquidPhase_AverageDensity"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre)
				+ (this._prop["Volume"].ToDouble(QUnitID.Volume_Cubic_metre) - liquidVol)* this._prop["Gas_Density"].ToDouble(QUnitID.Gas_density_Kilograms_per_cubic_metre);

			double testWeight = this._prop["Col_Weight"].ToDouble(QUnitID.Mass_Kilograms)
				+ this._prop["Volume"].ToDouble(QUnitID.Volume_Cubic_metre) * 1000.0;

			this._prop["OpWeight"].Parse( opWeight, QUnitID.Mass_Kilograms );
			this._prop["TestWeight"].Parse( testWeight, QUnitID.Mass_Kilograms );
		}

		/// <summary>
		/// The liquid volume is the high-level column over the full circular section plus one head.
		/// For example, D = 2 m and zones summing to 1.5 m give 4.71 m³ plus the head volume.
		/// </summary>
		private double CalculateLiquidVolume()
		{
			double headVol = SeparatorGeneralCalcs.CalculateHeadVolume(this._prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres),
				this._prop["Col_HeadType"].ToString());

			double crossSec = Math.PI * Math.Pow(this._prop["Col_Diameter"].ToDouble(QUnitID.Length_Metres), 2);

			double liqVol = ((this._heights[5] + this._heights[6] + this._heights[7])
				* crossSec) / 4 + headVol;

			return liqVol;
		}

		/// <summary>
		/// Every nozzle is sized from the same max flows and properties before any diameter is
		/// written back, so no nozzle reads another's updated diameter during the loop.
		/// </summary>
		private void CalculateNozzlesDiameter(string internals)
		{
			for(int i=0; i<this.nozzles.Length;i++)
			{
				this.nozzles[i].CalculateDiameter(this._prop, internals, this._prop["SeparatorType"].ToInt(),
					this._maxGasVolFlow, this._maxHCVolFlow, this._maxWaterVolFlow);
			}
			//this setting of properties is somewhat odd, but want to get all vals back before setting them
			this._prop["Nozzle_Feed_Diameter"].Parse(this.nozzles[(int) Nozzle.NozzleType.FEED].diameter, QUnitID.Length_Metres);
			this._prop["Nozzle_Gas_Diameter"].Parse(this.nozzles[(int) Nozzle.NozzleType.GAS].diameter, QUnitID.Length_Metres);
			this._prop["Nozzle_HC_Diameter"].Parse(this.nozzles[(int) Nozzle.NozzleType.HYDROCARBON].diameter, QUnitID.Length_Metres);
			this._prop["Nozzle_Water_Diameter"].Parse(this.nozzles[(int) Nozzle.NozzleType.WATER].diameter, QUnitID.Length_Metres);
		}

		/// <summary>
		/// Runs two fixed-point iterations from a 1.234 m diameter and a hold-up length of
		/// 1.234·L/D·0.95, which is 3.52 m for L/D = 3. One iteration sizes on liquid volume and
		/// the other on gas area, each for up to 200 steps. The result of the chosen iteration sets
		/// the volume, height, diameter, hold-up length and weir height.
		/// </summary>
		private void IterateDiameterHorizontal(ref int errVal, ref double vLh, ref double vHCo)
		{
			// liquid sizing values
			double[] wd = new double[4];
			double[] lengths = new double[4];
			double weirHeight = 0.0, liqVLh = 0.0, liqVHCo = 0.0;
			int errLiqSiz;

			// gas sizing values
			double[] newWD = new double[4];
			double[] newLength = new double[4];
			double newWeirHeight = 0.0, gasVLh = 0.0, gasVHCo = 0.0;
			int errGasSiz;

			bool choose = false;
			double guessWD, guessLength, guessWeirHeight;
			double colVol = 0.0;
			double it = 0;
			bool converged = false;

			// liquid sizing
			this.CalculateDiameterHorizontal(true, 1.234, 1.234 * _prop["LOverD"].ToDouble() * 0.95,
				ref wd[1], ref lengths[1], ref colVol, ref liqVLh, ref liqVHCo, ref weirHeight);
			for(; it < 200 && !converged; it++)
			{
				this.CalculateDiameterHorizontal(true, wd[1], lengths[1],
					ref wd[0], ref lengths[0], ref colVol, ref liqVLh, ref liqVHCo, ref weirHeight);
				// A relative change below 0.0001 counts as converged. For example, 1.50012 m
				// against 1.5 m differs by 0.00008.
				if(Math.Abs(wd[0] - wd[1])/wd[0] < 0.0001)
					converged = true;
				wd[3] = wd[2];
				wd[2] = wd[1];
				wd[1] = wd[0];
				lengths[3] = lengths[2];
				lengths[2] = lengths[1];
				lengths[1] = lengths[0];
			}

			if(converged)
				errLiqSiz = 0;
			else if(it >= 200)
				errLiqSiz = -2;
			else errLiqSiz = -3;

			// gas sizing
			converged = false;
			it = 0;
			colVol = 0.0;
			this.CalculateDiameterHorizontal(false, 1.234, 1.234 * _prop["LOverD"].ToDouble() * 0.95,
				ref newWD[1], ref newLength[1], ref colVol, ref gasVLh, ref gasVHCo, ref newWeirHeight);
			for(; it < 200 && !converged; it++)
			{
				this.CalculateDiameterHorizontal(false, newWD[1], newLength[1],
					ref newWD[0], ref newLength[0], ref colVol, ref gasVLh, ref gasVHCo, ref newWeirHeight);
				if(Math.Abs(newWD[0] - newWD[1])/newWD[0] < 0.0001)
					converged = true;
				newWD[3] = newWD[2];
				newWD[2] = newWD[1];
				newWD[1] = newWD[0];
				newLength[3] = newLength[2];
				newLength[2] = newLength[1];
				newLength[1] = newLength[0];
			}

			if(converged)
				errGasSiz = 0;
			else if(it >= 200)
				errGasSiz = -2;
			else errGasSiz = -3;

			// When both iterations converge, the larger diameter is used, so the vessel satisfies
			// both liquid and gas limits. When only one converges, its result is used. When
			// neither converges, the liquid result is used.
			if(errLiqSiz == 0 && errGasSiz == 0)
			{
				if(wd[0] > newWD[0])
					choose = true;
				else choose = false;
				errVal = 0;
			}
			if(errLiqSiz == 0 && errGasSiz != 0)
			{
				choose = true;
				errVal = -11;
			}
			if(errLiqSiz != 0 && errGasSiz == 0)
			{
				choose = false;
				errVal = -12;
			}
			if(errLiqSiz != 0 && errGasSiz != 0)
			{
				choose = true;
				errVal = -2;
			}

			if(choose)
			{
				guessWD = wd[0];
				guessLength = lengths[0];
				guessWeirHeight = weirHeight;
				vLh = liqVLh;
				vHCo = liqVHCo;
			}
			else
			{
				guessWD = newWD[0];
				guessLength = newLength[0];
				guessWeirHeight = newWeirHeight;
				vLh = gasVLh;
				vHCo = gasVHCo;
			}

			// The volume is a cylinder of length D·L/D plus two heads. For example, D = 2 and L/D
			// = 3 give 18.85 m³ plus two head volumes, and the height stored is 6 m.
			_prop["Volume"].Parse(Math.PI*(guessWD * _prop["LOverD"].ToDouble())* Math.Pow(guessWD, 2)/4 + 2 * SeparatorGeneralCalcs.CalculateHeadVolume(
				guessWD, this._prop["Col_HeadType"].ToString()), QUnitID.Volume_Cubic_metre);
			_prop["Col_Height"].Parse(guessWD * _prop["LOverD"].ToDouble(), QUnitID.Length_Metres);
			_prop["Col_Diameter"].Parse(guessWD, QUnitID.Length_Metres);
			_prop["Horizontal_HoldUpL"].Parse(guessLength, QUnitID.Length_Metres);
			_prop["Horizontal_WeirHeight"].Parse(guessWeirHeight, QUnitID.Length_Metres);
		}

		/// <summary>
		/// Performs one iteration step. The local xSectionalArea is actually the cylinder volume,
		/// the section area times the length. Weir types hold 30 s of maximum oil flow as overflow
		/// volume. The total required volume, liquid divided by its non-gas fraction, gives the
		/// liquid-sized diameter as the cube root of 4V/(π·L/D); for example, V = 10 and L/D = 3
		/// give 1.62 m. The gas-sized diameter comes from the minimum gas area.
		/// </summary>
		private void CalculateDiameterHorizontal(bool liqSized, double d, double lh,
			ref double newDiameter, ref double newLh, ref double colVol, 
			ref double vLh, ref double vHCo, ref double weirHeight)
		{
			double overflowLength = 0.0, gasVolumeOverflow = 0.0;
			int sepType = this._prop["SeparatorType"].ToInt();
			double loverd = this._prop["LOverD"].ToDouble();

			bool hcUsed = this._prop["HC_Used"].ToBoolean();
			double hcDensity = this._prop["HC_Density"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
			double waterDensity = this._prop["Water_Density"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);

			double dLiq = d * loverd;

			double xSecArea = Math.Pow(d, 2)*Math.PI/4;
			double xSectionalArea =  xSecArea * dLiq;
			// Without a weir, the hold-up spans the whole vessel length.
			if(!SeparatorChecks.SeparatorWithWeir(sepType))
				lh = dLiq;

			double rhoL;
			if(hcUsed)
				rhoL = hcDensity;
			else
				rhoL = waterDensity;

			double minGasAreaMetBaseDiameter = this.CalculateMinGasArea(d, xSecArea, rhoL);

			double fGasVolume;
			// Both sides are rounded to 10 decimals. When the gas volume reaches the vessel
			// volume, the alternative denominator keeps the fraction below 1, so the division by
			// (1 − fraction) below stays finite.
			if(Maths.Round(minGasAreaMetBaseDiameter * dLiq, 10) < Maths.Round(xSectionalArea, 10))
				fGasVolume = minGasAreaMetBaseDiameter * dLiq / xSectionalArea;
			else
				fGasVolume = minGasAreaMetBaseDiameter * dLiq / (minGasAreaMetBaseDiameter * dLiq + xSectionalArea);

			if(SeparatorChecks.SeparatorWithWeir(sepType))
				vHCo = 30 * this._maxHCVolFlow;
			else
				vHCo = 0;

			double holdupVolume = lh * xSecArea;
			vLh = this.CalculateLiqHoldUpVol(d, holdupVolume);

			double hgMin = SeparatorGeneralCalcs.FractionHDFromArea(minGasAreaMetBaseDiameter / xSecArea)*d;

			this.CalcOverFlow(d, xSecArea, hgMin, ref gasVolumeOverflow, ref vHCo, ref overflowLength, ref weirHeight);
			
			// The length left for hold-up is the vessel length minus the overflow compartment.
			newLh = dLiq - overflowLength;

			double mywv = vLh / (1 - fGasVolume) 
				+ vHCo / (1 - gasVolumeOverflow);

			double log1 = Math.Pow(4 * mywv/(Math.PI * loverd), 0.3333);
			double log2 = Math.Pow(minGasAreaMetBaseDiameter*4/2.638937829015426, 0.5);
			if(liqSized)
				newDiameter = log1;
			else
				newDiameter = log2;

			colVol = mywv;

		}

		/// <summary>
		/// Starts from the gas area needed at the K-value velocity, which is zero if the gas is not
		/// lighter than the liquid. It enforces a minimum gas height of max(0.3 m, 0.2·d), plus
		/// 0.25 m with a mist mat, then adds the foam dead-space fraction of d. For example, d = 2
		/// m with a mist mat gives at least 0.65 m, and the default 0.05 adds 0.1 m.
		/// </summary>
		private double CalculateMinGasArea(double d, double xSectionalArea, double rhoL)
		{
			double minGasAreaMetBaseDiameter;
			double rhoG = this._prop["Gas_Density"].ToDouble(QUnitID.Gas_density_Kilograms_per_cubic_metre);
			double gasArea, foamDeadSpace;

			if(rhoL - rhoG > 0)
			{
				double gasVelocity = this._prop["KValue"].ToDouble(QUnitID.Speed_Metres_per_second) * Math.Pow((rhoL-rhoG)/(rhoG), 0.5);
				gasArea = this._maxGasVolFlow/gasVelocity;
			}
			else
				gasArea = 0;

			if(this._prop["InternalsType"].ToString().Equals(Separator.MIST))
				foamDeadSpace = 0.25;
			else 
				foamDeadSpace = 0.0;

			if(0.3 > 0.2 * d)
				foamDeadSpace = foamDeadSpace + 0.3;
			else
				foamDeadSpace = foamDeadSpace + 0.2 * d;

			if(SeparatorGeneralCalcs.FractionAreaFromHD(foamDeadSpace / d) * xSectionalArea > gasArea)
				gasArea = SeparatorGeneralCalcs.FractionAreaFromHD(foamDeadSpace / d) * xSectionalArea;

			foamDeadSpace = SeparatorGeneralCalcs.FractionHDFromArea(gasArea / xSectionalArea)*d;

			foamDeadSpace = foamDeadSpace + this._prop["Horizontal_FoamDeadSpace"].ToDouble() * d;
			gasArea = SeparatorGeneralCalcs.FractionAreaFromHD(foamDeadSpace / d) * xSectionalArea;

			minGasAreaMetBaseDiameter = gasArea;
			return minGasAreaMetBaseDiameter;
		}

		/// <summary>
		/// Two-phase hold-up is the total liquid times the oil residence time, plus a working
		/// volume of at least 60 s of total flow. Three-phase hold-up gives water its own time and
		/// 60 s minimum and oil its own time. The slug volume is added to both. For example, d = 2,
		/// a 10 m³ hold-up and 0.01 m³/s for 90 s give 0.9 + 1.5 = 2.4 m³ plus slug.
		/// </summary>
		private double CalculateLiqHoldUpVol(double d, double holdupVolume)
		{
			double wVolume;
			double lvol;

			if(SeparatorChecks.Separator2Phase(this._prop["SeparatorType"].ToInt()))
			{
				wVolume = 0.3 / d * holdupVolume;
				if(wVolume < (this._maxHCVolFlow + this._maxWaterVolFlow)*60)
					wVolume = (this._maxHCVolFlow + this._maxWaterVolFlow)*60;

				lvol = (this._maxHCVolFlow + this._maxWaterVolFlow) * this._prop["Allowance_TimeHC"].ToDouble(QUnitID.Time_Seconds) + wVolume;
			}
			else
			{
				wVolume = 0.3 / d * holdupVolume;
				if(wVolume < this._maxWaterVolFlow*60)
					wVolume = this._maxWaterVolFlow*60;

				double wVol = (this._maxWaterVolFlow) * this._prop["Allowance_TimeWater"].ToDouble(QUnitID.Time_Seconds) + wVolume;
				double hcVol = (this._maxHCVolFlow) * this._prop["Allowance_TimeHC"].ToDouble(QUnitID.Time_Seconds);

				lvol = wVol + hcVol;
			}
			lvol = lvol + this._prop["Allowance_SlugVolume"].ToDouble(QUnitID.Volume_Cubic_metre);
			return lvol;
		}

		/// <summary>
		/// For weir types, the weir sits below the minimum gas space, and the overflow length is
		/// the overflow volume over a gas area taken as 0.75·weir/d of the section. The length is
		/// capped at 1 m, but the floor of twice the oil nozzle diameter is applied after the cap
		/// and can exceed it. Other types have no overflow.
		/// </summary>
		private void CalcOverFlow(double d, double xSectionalArea, double hgMin,
			ref double gasVolumeOverflow, ref double vHCo, ref double overflowLength, ref double weirHeight)
		{
			if(SeparatorChecks.SeparatorWithWeir(this._prop["SeparatorType"].ToInt()))
			{
				double gasArea;
				weirHeight = d - hgMin;
				gasArea = 0.75 * weirHeight/d*xSectionalArea;
				gasVolumeOverflow = (xSectionalArea - gasArea)/xSectionalArea;
				overflowLength = vHCo/gasArea;

				if(overflowLength > 1)
					overflowLength = 1;

				if(overflowLength < 2* this.nozzles[(int)Nozzle.NozzleType.HYDROCARBON].diameter)
					overflowLength = 2* this.nozzles[(int)Nozzle.NozzleType.HYDROCARBON].diameter;
			}
			else
			{
				overflowLength = 0;
				gasVolumeOverflow = 0;
			}
		}

		/// <summary>
		/// Returns the allowable stress in N/mm² for the material at the maximum design
		/// temperature, dividing table values in Pa by 1E6. Temperatures at or below 50 °C take the
		/// first entry, those at or above 400 °C take the last, and anything between is
		/// interpolated. For example, carbon steel at 70 °C gives 131 N/mm². An unrecognised
		/// material leaves the table empty, so indexing it throws.
		/// </summary>
		private double RecalculateStress(string material)
		{
			material = material.ToUpper();
			double[] CSStress = new double[]{1.35E8, 1.35E8, 1.25E8, 1.15E8, 1.05E8, 0.95E8, 0.85E8, 0.8E8, 0.7E8, 0.7E8};
			double[] LSStress = new double[]{2.4E8, 2.4E8, 2.4E8, 2.4E8, 2.4E8, 2.4E8, 2.35E8, 2.3E8, 2.2E8, 2.2E8};
			double[] SSCSStress = new double[]{1.35E8, 1.35E8, 1.25E8, 1.15E8, 1.05E8, 0.95E8, 0.85E8, 0.8E8, 0.7E8, 0.7E8};
			double[] SSStress = new double[]{1.65E8, 1.65E8, 1.5E8, 1.35E8, 1.2E8, 1.15E8, 1.1E8, 1.05E8, 1.05E8, 1.05E8};
			double[] Temperatures = new double[]{50, 50, 100, 150, 200, 250, 300, 350, 400, 400};
			double[] vals = new double[]{};
			double val, output;
			if(material.Equals(Separator.MATERIAL_CS.ToUpper()))
				vals = CSStress;
			else if(material.Equals(Separator.MATERIAL_LS.ToUpper()))
				vals = LSStress;
			else if(material.Equals(Separator.MATERIAL_SSCS.ToUpper()))
				vals = SSCSStress;
			else if(material.Equals(Separator.MATERIAL_SS.ToUpper()))
				vals = SSStress;

			val = this._prop["Design_MaxTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);

			if(Temperatures[0] >= val)
				output = vals[0]/1E6;
			else if(Temperatures[Temperatures.Length-1] <= val)
				output = vals[vals.Length-1]/1E6;
			else
				output = Separator.LinearInterpolation(val, vals, Temperatures)/1E6;
			return output;
		}

		/// <summary>
		/// Requires a value strictly inside the table range, which the caller guarantees. The scan
		/// stops at the first temperature above the value, so the last entry at or below it becomes
		/// the lower bound. Because of this, the repeated 50 and 400 entries never produce a
		/// zero-width interval.
		/// </summary>
		private static double LinearInterpolation
			(double searchValue, double[] values, double[] temperatures)
		{
			int i=0;
			while(searchValue >= temperatures[i])
				i++;
			double min = temperatures[i-1];
			double max = temperatures[i];
			double minVal = values[i-1];
			double maxVal = values[i];

			return minVal + (searchValue-min)*(maxVal-minVal)/(max-min);
		}

		/// <summary>
		/// Sets the corrosion allowance and wall density for the material, then always recalculates
		/// the design stress. The later tests are separate ifs, but the names differ, so at most
		/// one branch matches. The upper-cased name is passed on to RecalculateStress.
		/// </summary>
		private void ChangeMaterial(string material)
		{
			material = material.ToUpper();
			if(material.Equals(Separator.MATERIAL_CS.ToUpper()))
			{
				this._prop["Col_Corrosion"].Parse(0.003, QUnitID.Length_Metres);
				this._prop["Col_WallDensity"].Parse(7860, QUnitID.Solid_density_Kilograms_per_cubic_metre);
			}
			else if(material.Equals(Separator.MATERIAL_LS.ToUpper()))
			{
				this._prop["Col_Corrosion"].Parse(0.003, QUnitID.Length_Metres);
				this._prop["Col_WallDensity"].Parse(7700, QUnitID.Solid_density_Kilograms_per_cubic_metre);
			}
			if(material.Equals(Separator.MATERIAL_SSCS.ToUpper()))
			{
				this._prop["Col_Corrosion"].Parse(0, QUnitID.Length_Metres);
				this._prop["Col_WallDensity"].Parse(7860, QUnitID.Solid_density_Kilograms_per_cubic_metre);
			}
			if(material.Equals(Separator.MATERIAL_SS.ToUpper()))
			{
				this._prop["Col_Corrosion"].Parse(0, QUnitID.Length_Metres);
				this._prop["Col_WallDensity"].Parse(7950, QUnitID.Solid_density_Kilograms_per_cubic_metre);
			}
			this._prop["Col_DesignStress"].Parse(this.RecalculateStress(material), QUnitID.Pressure_Newtons_per_square_millimetre);
		}

		#region Nested Types

        /// <summary>
        /// Each flag, while true, makes SetLinkedValues or LinkedHeadType overwrite that property
        /// on every sizing pass.
        /// </summary>
        private struct Linked
        {
            public bool desPressure;
            public bool maxTemp;
            public bool LOverD;
            public bool headType;
        }
		#endregion
	}
}
