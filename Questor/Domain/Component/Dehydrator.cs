/*
 * Sizes a crude-oil dehydration unit of one selectable type from the stream supplied by an
 * adaptor, and splits that stream into an oil outlet and a water outlet. Assigning DehydratorType
 * rebuilds the property set for that type and carries over the values the user had locked.
 * Calculate syncs the type from the "Type" property, then ReadInAdapterValues derives the inlet
 * water percentage and the outlet target. If dehydration is not needed, the outputs are zeroed.
 * Otherwise Flash splits the stream, a type-specific routine sizes trains and vessel geometry, and
 * the foundation footprint is computed from the result. Static helpers give outlet water limits
 * and choose a type from given conditions.
 */
using System;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Dehydrator component.
	/// </summary>
	public class Dehydrator : Vessel, IQTechnicalEngine
	{
		/// <summary>
		/// Oil outlet. Flash fills it with the inlet stream after water is extracted down to the
		/// target fraction. The zero routines reset it to a copy of the inlet, or to an empty
		/// stream when there is no adaptor. The field is never reassigned here, so OilStream always
		/// hands out this same object.
		/// </summary>
		internal QStream _outputOilStream = new QStream();

		/// <summary>
		/// Water outlet. Flash fills it with the water extracted from the inlet, and every zero
		/// routine resets it to a freshly constructed empty QStream.
		/// </summary>
		internal QStream _outputWaterStream = new QStream();

		/// <summary>
		/// Source of the input stream and of the oil-case and desalting flags. It is the backing
		/// field of Adapter, and the sizing routines read it directly under this name. With no
		/// adaptor, ReadInAdapterValues and Flash return at once. The setup methods for
		/// electrostatic coalescers and heater treaters read its input pressure.
		/// </summary>
		internal IDehydratorAdaptor subAdapter = null;

		/// <summary>
		/// Starts as None so that the constructor's assignment of any other type passes the
		/// setter's equality check and triggers the property rebuild. Passing None to the
		/// constructor returns early and creates no type properties.
		/// </summary>
		protected DehydratorTypes _currentType = DehydratorTypes.None;

		private const string ERROR_NO_FLOW_IN = "Component has no input flow.";

		private const string ERROR_NO_HC_FLOW_IN = "Component has no input hydrocarbon liquid flow.";

		/// <summary>
		/// Fixed tank pressure in bara. ReadInAdapterValues writes it into StreamPressure for wash
		/// and settling tanks instead of the inlet pressure. Flash sets the same 1.02 on the tank
		/// outlets from its own local constant.
		/// </summary>
		private const double _TankPressure_bara = 1.02;

		/// <summary>
		/// Fixed tank temperature in °C, written into StreamTemperature and OutputTemperature for
		/// tank types. Flash repeats the value 15 as a local constant for the tank outlet streams.
		/// </summary>
		private const double _TankTemperature_degC = 15;



		#region Constructors

		/// <summary>
		/// Links both ways when an adaptor is given: the cast lets the adaptor's ChildComponent
		/// point back at this component. The adaptor is stored before the type is assigned because
		/// the type setter can call setup methods that read Adapter.InputStream.Pressure.
		/// </summary>
		internal Dehydrator(string Name, DehydratorTypes Type, OilProcessingDehydratorAdapter adap) : base(Name)
		{
			if(adap != null)
			{
				subAdapter            = adap;
				((IDehydratorAdaptor)adap).ChildComponent = this;
			}

			// Goes through the property setter, not the field, so the full property set for the
			// type is built here.
			DehydratorType = Type;
		}

		#endregion



		#region QStream stuff

		/// <summary>
		/// Returns the live outlet object rather than a snapshot, so a caller holding it sees the
		/// contents written by later Flash or zero calls.
		/// </summary>
		public QStream OilStream
		{
			get { return _outputOilStream; }
		}




		/// <summary>
		/// Live water outlet object, filled by Flash and emptied by the zero routines.
		/// </summary>
		public QStream WaterStream
		{
			get { return _outputWaterStream; }
		}




		/// <summary>
		/// Derives the outlet water target. The inlet hydrocarbon density is converted to specific
		/// gravity and passed to the limit helper for the current type. The inlet water volume
		/// percentage is then computed, and WaterOutPercentByVolume is set to the smaller of the
		/// limit and the inlet value. Example: heater treater, oil case, SG 0.87 gives a 2% limit.
		/// Water 5 of 100 liquid gives 5% in, so WaterOut becomes 2. With 1% in, WaterOut becomes 1
		/// and IsDehydratorRequired returns false.
		/// </summary>
		private void ReadInAdapterValues()
		{
			if(Adapter == null)
			{
				return;
			}

			// Stays 0 for None, so a non-null WaterOut becomes min(0, inlet percent), which is 0
			// for any non-negative inlet.
			double MaxWaterReq_percent = 0.0f; // Maximum water content after treatment
			double OilSG = 0.0f;

			// Read all appropriate values
			OilSG = CoreUnitDatabase.Convert(QUnitCategoryID.DensityLiquid, QUnitID.Liquid_density_Kilograms_per_cubic_metre, QUnitID.Liquid_density_Specific_gravity_w_r_t__water, Adapter.InputStream.HCDensity);

			// Each case picks the limit helper and the pressure source. The desalting type passes
			// true for desalting unconditionally, while the plain electrostatic type takes the
			// flag from the adaptor.
			switch (_currentType)
			{
				case DehydratorTypes.DesaltElectrostaticCoalescers:
					MaxWaterReq_percent = MaxWaterContentElectrostaticCoalescer(OilSG, Adapter.IsOilCase, true);

					_prop["StreamPressure"].Parse(Adapter.InputStream.Pressure, QUnitID.Pressure_Bars_absolute);
					break;

				case DehydratorTypes.ElectrostaticCoalescers:
					bool IsDesaltElectrostaticRequired = Adapter.IsDesaltElectrostaticRequired;

					MaxWaterReq_percent = MaxWaterContentElectrostaticCoalescer(OilSG, Adapter.IsOilCase, IsDesaltElectrostaticRequired);

					_prop["StreamPressure"].Parse(Adapter.InputStream.Pressure, QUnitID.Pressure_Bars_absolute);
					break;

				case DehydratorTypes.HeaterTreaters:
					MaxWaterReq_percent = MaxWaterContentHeaterTreater(OilSG, Adapter.IsOilCase);

					_prop["StreamPressure"].Parse(Adapter.InputStream.Pressure, QUnitID.Pressure_Bars_absolute);
					break;

				case DehydratorTypes.MolecularSieves:
					MaxWaterReq_percent = MaxWaterContentMolecularSieve(OilSG, Adapter.IsOilCase);

					_prop["StreamPressure"].Parse(Adapter.InputStream.Pressure, QUnitID.Pressure_Bars_absolute);
					break;

				// Both wash tank types share one limit table and have their pressure and
				// temperatures pinned to the tank constants, whatever the inlet conditions.
				case DehydratorTypes.WashTank:
				case DehydratorTypes.ConcentricWashTank:
					MaxWaterReq_percent = MaxWaterContentWashTank(OilSG, Adapter.IsOilCase);

					_prop["StreamPressure"].Parse(_TankPressure_bara, QUnitID.Pressure_Bars_absolute);
					_prop["StreamTemperature"].Parse(_TankTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);
					_prop["OutputTemperature"].Parse(_TankTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);
					break;

				// Same pinned 1.02 bara and 15 °C as the wash tanks, but with the settling-tank
				// limits.
				case DehydratorTypes.SettlingTank:
					MaxWaterReq_percent = MaxWaterContentSettlingTank(OilSG, Adapter.IsOilCase);

					_prop["StreamPressure"].Parse(_TankPressure_bara, QUnitID.Pressure_Bars_absolute);
					_prop["StreamTemperature"].Parse(_TankTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);
					_prop["OutputTemperature"].Parse(_TankTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);
					break;

				case DehydratorTypes.None:
					break;

				default:
					// An unrecognised type throws. When reached from Calculate, the catch there
					// reports the message and zeroes the component.
					throw new ArgumentOutOfRangeException("DehydratorType", _currentType, "Unknown dehydrator type");
			}

			double streamPercWater = 0.0f;
			// With no hydrocarbon volume flow the inlet percentage stays 0. Otherwise water is
			// expressed as a percentage of the whole liquid volume. Example: water 12 and liquid
			// 80 gives 15.
			if(Adapter.InputStream.HCVolumeFlow > 0)
			{
				streamPercWater = (Adapter.InputStream.WaterVolumeFlow * 100) / Adapter.InputStream.LiquidVolumeFlow;
			}

			_prop["WaterInPercentByVolume"].Parse(streamPercWater, QUnitID.Dimensionless_Dimensionless);

			// A WaterOut that is null is left null. The molecular sieve setup resets it to null,
			// so for that type the value from the sieve limit is not written.
			if(!_prop["WaterOutPercentByVolume"].IsNull)
			{
				_prop["WaterOutPercentByVolume"].Parse(Math.Min(MaxWaterReq_percent, streamPercWater), QUnitID.Dimensionless_Dimensionless);
			}
		}




		/// <summary>
		/// Splits the inlet into the two outlets at the current target. It throws
		/// ApplicationException when total mass flow or hydrocarbon mass flow is zero or negative,
		/// and it does nothing without an adaptor. It recomputes the adaptor values itself, so it
		/// gives the same targets whether or not Calculate ran ReadInAdapterValues first.
		/// </summary>
		public virtual void Flash()
		{
			if(Adapter == null)
			{
				return;
			}
			if(Adapter.InputStream.TotalMassFlow <= 0)
			{
				throw new ApplicationException(ERROR_NO_FLOW_IN);
			}
			if(Adapter.InputStream.HCMassFlow <= 0)
			{
				throw new ApplicationException(ERROR_NO_HC_FLOW_IN);
			}

			ReadInAdapterValues();
			
			// Converts the percentage into a volume fraction, e.g. a target of 2% becomes 0.02.
			// The same fraction is passed to both extraction calls below.
			double olPerc = _prop["WaterOutPercentByVolume"].ToDouble(QUnitID.Dimensionless_Dimensionless) / 100;

			// Output water
			_outputOilStream  .CopyStreamData(Adapter.InputStream.ExtractWaterByVolumeFraction(olPerc));
			_outputWaterStream.CopyStreamData(Adapter.InputStream.GetExtractedWaterByVolumeFraction(olPerc));

			// Types not listed here, the electrostatic types and the molecular sieve, keep the
			// outlet conditions that come out of the extraction calls.
			switch (_currentType)
			{
				case DehydratorTypes.HeaterTreaters:
				{
					// Inside Calculate, Flash runs before CalculateHeaterTreaterOnly writes
					// OutputTemperature. This therefore reads the value left by the previous run,
					// or the 0 written when the heater treater properties were set up.
					double operatingTemperature = _prop["OutputTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
				
					_outputOilStream.Temperature   = operatingTemperature;
					_outputWaterStream.Temperature = operatingTemperature;

					break;
				}
				case DehydratorTypes.WashTank:
				case DehydratorTypes.ConcentricWashTank:
				case DehydratorTypes.SettlingTank:
				{
					// These values match _TankTemperature_degC and _TankPressure_bara. Changing
					// one set alone would make the outlet streams differ from the
					// StreamTemperature and StreamPressure properties.
					const double tankTemperature = 15;
					const double tankPressure = 1.02;
				
					_outputOilStream.Temperature   = tankTemperature;
					_outputOilStream.Pressure      = tankPressure;
					_outputWaterStream.Temperature = tankTemperature;
					_outputWaterStream.Pressure    = tankPressure;

					break;
				}
			} 
		}




		#endregion




		#region QTechnicalEngine Interface implementation

		/// <summary>
		/// Zeroes the technical properties (depending on the chosen type) of the component.
		/// </summary>
		private void ZeroThisComponent()
		{
			// The desalting coalescer and None have no zero routine of their own and fall to the
			// base vessel's routine, which leaves the outlet streams untouched.
			switch (_currentType)
			{
				case DehydratorTypes.ElectrostaticCoalescers: ZeroThisEC(); break;
				case DehydratorTypes.MolecularSieves: ZeroThisMS(); break;
				case DehydratorTypes.HeaterTreaters: ZeroThisHT(); break;
				case DehydratorTypes.WashTank:
				case DehydratorTypes.ConcentricWashTank:
				case DehydratorTypes.SettlingTank: ZeroThisTank(); break;
				default: base.ZeroThisComponent(); break;
			}
		}



		private void SetupElectrostaticCoalescerProperties()
		{
			// Holds the returned property so its display label can be set straight after creation.
			QValue val;

            // Creates the inputs and outputs the electrostatic sizing reads and writes.
            // NumberOfTrains and CapacityPerTrain are not created here: the type setter creates
            // them before calling this method, which the Parse calls below rely on.
            _prop.CreateProperty("OilDensity", QValueType.Real, QUnitCategoryID.DensityLiquid);
			_prop.CreateProperty("OilFlow", QValueType.Real, QUnitCategoryID.MassFlow);
			_prop.CreateProperty("LiquidFlow", QValueType.Real, QUnitCategoryID.MassFlow);
			_prop.CreateProperty("WaterDensity", QValueType.Real, QUnitCategoryID.DensityLiquid);
			_prop.CreateProperty("TemperatureIn", QValueType.Real, QUnitCategoryID.Temperature);
			_prop.CreateProperty("OutputTemperature", QValueType.Real, QUnitCategoryID.Temperature);
			_prop.CreateProperty("OutputPressure", QValueType.Real, QUnitCategoryID.Pressure);
			_prop.CreateProperty("Duty", QValueType.Real, QUnitCategoryID.HeatDuty);
			_prop.CreateProperty("StreamPressure", QValueType.Real, QUnitCategoryID.Pressure);
			_prop.CreateProperty("TransformerRating", QValueType.Real, QUnitCategoryID.TransformerRating);
			_prop.CreateProperty("Area", QValueType.Real, QUnitCategoryID.AreaMedium);
			_prop.CreateProperty("NumberOfTransformers", QValueType.Integer, QUnitCategoryID.Dimensionless);
			// These three are stored in the liquid-density category, and their display labels
			// replace the property names shown to the user.
			val = _prop.CreateProperty("SaltyCrude", QValueType.Real, QUnitCategoryID.DensityLiquid);
			val.DisplayName = "Inlet process water";
			val = _prop.CreateProperty("ProductCrude", QValueType.Real, QUnitCategoryID.DensityLiquid);
			val.DisplayName = "Outlet process liquid";
			val = _prop.CreateProperty("DilutionWater", QValueType.Real, QUnitCategoryID.DensityLiquid);
			val.DisplayName = "Inlet dilution water";
			_prop.CreateProperty("WaterInPercentByVolume", QValueType.Real, QUnitCategoryID.Dimensionless);
			_prop.CreateProperty("WaterOutPercentByVolume", QValueType.Real, QUnitCategoryID.Dimensionless);

			// Seeds every property to zero, except the three salt-related defaults (200, 0.07 and
			// 0.5) and StreamPressure. StreamPressure takes the inlet pressure and so needs a
			// non-null adaptor at this point.
			_prop["NumberOfTrains"].Parse(0, QUnitID.Dimensionless_Dimensionless);
			_prop["CapacityPerTrain"].Parse(0.0f, QUnitID.Dimensionless_Dimensionless);
			_prop["OilDensity"].Parse(0.0f, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
			_prop["OilFlow"].Parse  (0, QUnitID.Mass_flow_Kilograms_per_hour);
			_prop["LiquidFlow"].Parse  (0.0f, QUnitID.Mass_flow_Kilograms_per_hour);
            _prop["WaterDensity"].Parse(0.0f, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            _prop["TemperatureIn"].Parse(0.0f, QUnitID.Temperature_Degrees_Centigrade);
            _prop["OutputTemperature"].Parse(0.0f, QUnitID.Temperature_Degrees_Centigrade);
            _prop["OutputPressure"].Parse(0.0f, QUnitID.Pressure_Bars_absolute);
			_prop["Duty"].Parse(0.0f, QUnitID.Heat_duty_Kilowatts);
			_prop["StreamPressure"].Parse(Adapter.InputStream.Pressure, QUnitID.Pressure_Bars_absolute);
			_prop["TransformerRating"].Parse(0.0f, QUnitID.Transformer_rating_kilovolt_amps);
			_prop["Area"].Parse(0.0f, QUnitID.Area_Square_metre);
			_prop["NumberOfTransformers"].Parse(0.0f, QUnitID.Dimensionless_Dimensionless);
			_prop["SaltyCrude"].Parse(200d, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
			_prop["ProductCrude"].Parse(0.07d, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
			_prop["DilutionWater"].Parse(0.5d, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
			_prop["WaterInPercentByVolume"].Parse(0, QUnitID.Dimensionless_Dimensionless);
			_prop["WaterOutPercentByVolume"].Parse(0, QUnitID.Dimensionless_Dimensionless);
			// Created and set to true last, after all other properties have been seeded.
			_prop.CreateProperty("ComponentLocked", QValueType.Boolean, QUnitCategoryID.Dimensionless).Parse(true);
		}



		/// <summary>
		/// Clears the electrostatic sizing results. Diameter, Height and Weight are not created by
		/// the setup methods here, so they must already exist in _prop. The oil outlet becomes a
		/// copy of the inlet, passing the stream through untreated, and the water outlet is
		/// emptied.
		/// </summary>
		private void ZeroThisEC()
		{
			_prop["NumberOfTrains"].Parse(0, QUnitID.Dimensionless_Dimensionless);
			_prop["CapacityPerTrain"].Parse(0d, QUnitID.Dimensionless_Dimensionless);
			_prop["TransformerRating"].Parse(0d, QUnitID.Transformer_rating_kilovolt_amps);
			_prop["Duty"].Parse(0d, QUnitID.Heat_duty_Kilowatts);
			_prop["Area"].Parse(0d, QUnitID.Area_Square_metre);
			_prop["NumberOfTransformers"].Parse(0d, QUnitID.Dimensionless_Dimensionless);
			_prop["Diameter"].Parse(0d, QUnitID.Length_Millimetres);
			_prop["Height"].Parse(0d, QUnitID.Length_Millimetres);
			_prop["Weight"].Parse(0d, QUnitID.Mass_Tonnes);
			_prop["StreamPressure"].Parse(0d, QUnitID.Pressure_Bars_absolute);
			_prop["TemperatureIn"].Parse(0d, QUnitID.Temperature_Degrees_Centigrade);

			// A new default QStream serves as the empty source for clearing outlets.
			QStream nullStream = new QStream();
			_outputWaterStream.CopyStreamData(nullStream);

			if (Adapter == null)
				_outputOilStream.CopyStreamData(nullStream);
			else
				_outputOilStream.CopyStreamData(Adapter.InputStream);
		}




		/// <summary>
		/// Builds the heater treater property set. Duty is seeded in millions of Btu per hour here,
		/// whereas the electrostatic set uses kilowatts. The water percentages are parsed without a
		/// unit.
		/// </summary>
		private void SetupHeaterTreaterProperties()
		{
            _prop.CreateProperty("OilDensity", QValueType.Real, QUnitCategoryID.DensityLiquid);
			_prop.CreateProperty("OilFlow", QValueType.Real, QUnitCategoryID.MassFlow);
			_prop.CreateProperty("LiquidFlow", QValueType.Real, QUnitCategoryID.MassFlow);
            _prop.CreateProperty("WaterDensity", QValueType.Real, QUnitCategoryID.DensityLiquid);
            _prop.CreateProperty("TemperatureIn", QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty("OutputTemperature", QValueType.Real, QUnitCategoryID.Temperature);
			_prop.CreateProperty("Duty", QValueType.Real, QUnitCategoryID.HeatDuty);
			_prop.CreateProperty("StreamPressure", QValueType.Real, QUnitCategoryID.Pressure);
			_prop.CreateProperty("Area", QValueType.Real, QUnitCategoryID.AreaMedium);
			_prop.CreateProperty("OperatingTemperature", QValueType.Real, QUnitCategoryID.Temperature);
			_prop.CreateProperty("WaterInPercentByVolume", QValueType.Real, QUnitCategoryID.Dimensionless);
			_prop.CreateProperty("WaterOutPercentByVolume", QValueType.Real, QUnitCategoryID.Dimensionless);

			_prop["NumberOfTrains"].Parse(0, QUnitID.Dimensionless_Dimensionless);
			_prop["CapacityPerTrain"].Parse(0.0f, QUnitID.Dimensionless_Dimensionless);
			_prop["OilDensity"].Parse(0.0f, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
			_prop["OilFlow"].Parse(0, QUnitID.Mass_flow_Kilograms_per_hour);
			_prop["LiquidFlow"].Parse(0.0f, QUnitID.Mass_flow_Kilograms_per_hour);
            _prop["WaterDensity"].Parse(0.0f, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            _prop["TemperatureIn"].Parse(0.0f, QUnitID.Temperature_Degrees_Centigrade);
            _prop["OutputTemperature"].Parse(0.0f, QUnitID.Temperature_Degrees_Centigrade);
			_prop["Duty"].Parse(0.0f, QUnitID.Heat_duty_Millions_British_thermal_units_per_hour);
			// Needs a non-null adaptor, as in the electrostatic setup, because it reads the inlet
			// pressure.
			_prop["StreamPressure"].Parse(Adapter.InputStream.Pressure, QUnitID.Pressure_Bars_absolute);
			_prop["Area"].Parse(0.0f, QUnitID.Area_Square_metre);
			_prop["OperatingTemperature"].Parse(0.0f, QUnitID.Temperature_Degrees_Centigrade);
			_prop["WaterInPercentByVolume"].Parse(0d);
			_prop["WaterOutPercentByVolume"].Parse(0d);
			_prop.CreateProperty("ComponentLocked", QValueType.Boolean, QUnitCategoryID.Dimensionless).Parse(true);
		}



		/// <summary>
		/// Clears the heater treater sizing, including OperatingTemperature. The outlets are reset
		/// as in the other zero routines: inlet pass-through for oil, empty water.
		/// </summary>
		private void ZeroThisHT()
		{
            _prop["NumberOfTrains"].Parse(0, QUnitID.Dimensionless_Dimensionless);
			_prop["CapacityPerTrain"].Parse(0d, QUnitID.Dimensionless_Dimensionless);
			_prop["Diameter"].Parse(0d, QUnitID.Length_Millimetres);
			_prop["Height"].Parse(0d, QUnitID.Length_Millimetres);
			_prop["Duty"].Parse(0d, QUnitID.Heat_duty_Millions_British_thermal_units_per_hour);
			_prop["Area"].Parse(0d, QUnitID.Area_Square_metre);
			_prop["Weight"].Parse(0d, QUnitID.Mass_Tonnes);
			_prop["StreamPressure"].Parse(0d, QUnitID.Pressure_Bars_absolute);
			_prop["OperatingTemperature"].Parse(0d, QUnitID.Temperature_Degrees_Centigrade);

			QStream nullStream = new QStream();
			_outputWaterStream.CopyStreamData(nullStream);

			if (Adapter == null)
				_outputOilStream.CopyStreamData(nullStream);
			else
				_outputOilStream.CopyStreamData(Adapter.InputStream);
		}




		/// <summary>
		/// Builds the molecular sieve set. It defaults to two trains at 100% capacity each,
		/// consistent with the one-spare rule in CalculateMolecularSieveOnly. No adaptor value is
		/// read here, so unlike the coalescer and heater treater setups this one works without an
		/// adaptor.
		/// </summary>
		private void SetupMolecularSieveProperties()
		{
            _prop.CreateProperty("StreamPressure", QValueType.Real, QUnitCategoryID.Pressure);
			_prop.CreateProperty("StreamTemperature", QValueType.Real, QUnitCategoryID.Temperature);
			_prop.CreateProperty("OilFlow", QValueType.Real, QUnitCategoryID.MassFlow);
			_prop.CreateProperty("LiquidFlow", QValueType.Real, QUnitCategoryID.MassFlow);
			_prop.CreateProperty("BedWeight", QValueType.Real, QUnitCategoryID.MassLarge);
			_prop.CreateProperty("Area", QValueType.Real, QUnitCategoryID.AreaMedium);
			_prop.CreateProperty("WaterInPercentByVolume", QValueType.Real, QUnitCategoryID.Dimensionless);
			_prop.CreateProperty("WaterOutPercentByVolume", QValueType.Real, QUnitCategoryID.Dimensionless);
			_prop.CreateProperty("OutputTemperature", QValueType.Real, QUnitCategoryID.Temperature);
			
			_prop["NumberOfTrains"].Parse(2, QUnitID.Dimensionless_Dimensionless);
			_prop["CapacityPerTrain"].Parse(100d, QUnitID.Dimensionless_Dimensionless);
			_prop["StreamTemperature"].Parse(0.0f, QUnitID.Temperature_Degrees_Centigrade);
			_prop["StreamPressure"].Parse(0.0f, QUnitID.Pressure_Bars_absolute);
			_prop["OilFlow"].Parse(0.0f, QUnitID.Mass_flow_Kilograms_per_hour);
			_prop["LiquidFlow"].Parse(0.0f, QUnitID.Mass_flow_Kilograms_per_hour);
			_prop["Area"].Parse(0.0f, QUnitID.Area_Square_metre);
			_prop["BedWeight"].Parse(0.0f, QUnitID.Mass_Tonnes);
			_prop["WaterInPercentByVolume"].Parse(0, QUnitID.Dimensionless_Dimensionless);
			// Left null so that ReadInAdapterValues skips overwriting it for sieves.
			_prop["WaterOutPercentByVolume"].ResetToNull();

			_prop.CreateProperty("ComponentLocked", QValueType.Boolean, QUnitCategoryID.Dimensionless).Parse(true);

            // The validator keeps a reference to the property itself, so it checks whatever value
            // the property holds when validation runs, not the value at creation.
            _prop["WaterInPercentByVolume"].Validator = new MoleSieveWaterInPercentByVolumeValidator("Molecular sieve", _prop["WaterInPercentByVolume"]);
        }

        /// <summary>
        /// Grades an inlet water percentage for a sieve bed into critical, warning or normal. The
        /// tests run from the top, so 50% gets the "&gt;1%" warning and never the "&gt;0.3%" one.
        /// Example: 0.5 gives the bed-height warning, 0.2 gives Normal, and -1 or 101 give
        /// Critical.
        /// </summary>
        internal class MoleSieveWaterInPercentByVolumeValidator : IQValueValidator
        {
            string _name;
            QValue _qinpc;

            public MoleSieveWaterInPercentByVolumeValidator(string Name, QValue waterInPercent)
            {
                _name = Name; _qinpc = waterInPercent;
            }

            public void Validate(QValueValidatorOptions e)
            {
                // Reads the value in the dimensionless unit, so it is compared as a percentage on
                // the 0–100 scale.
                double wcpercent = _qinpc.ToDouble(QUnitID.Dimensionless_Dimensionless);

                if (wcpercent < 0.0d)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Inlet water content must be >= 0%";
                }
                else if (wcpercent > 100.0)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Inlet water content must be <= 100%";
                }
                else if (wcpercent > 1.0)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Inlet water content is excessively high (>1%) for a molecular sieve bed";
                }
                else if (wcpercent > 0.3)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Inlet water content >0.3% could lead to a molecular sieve bed of excessive height";
                }
                else
                {
                    e.StatusLevel = QValueStatusLevel.Normal;
                }
            }
        }



		/// <summary>
		/// Clears sieve sizing, including BedWeight and Weight, and resets the outlets: inlet
		/// pass-through for oil, empty water.
		/// </summary>
		private void ZeroThisMS()
		{
            _prop["NumberOfTrains"].Parse(0, QUnitID.Dimensionless_Dimensionless);
			_prop["CapacityPerTrain"].Parse(0d, QUnitID.Dimensionless_Dimensionless);
			_prop["Diameter"].Parse(0d, QUnitID.Length_Millimetres);
            _prop["Height"].Parse(0d, QUnitID.Length_Millimetres);
			_prop["Area"].Parse(0d, QUnitID.Area_Square_metre);
            _prop["BedWeight"].Parse(0d, QUnitID.Mass_Tonnes);
			_prop["Weight"].Parse(0d, QUnitID.Mass_Tonnes);
			_prop["StreamPressure"].Parse(0d, QUnitID.Pressure_Bars_absolute);
			_prop["StreamTemperature"].Parse(0d, QUnitID.Temperature_Degrees_Centigrade);

			QStream nullStream = new QStream();
			_outputWaterStream.CopyStreamData(nullStream);

			if (Adapter == null)
				_outputOilStream.CopyStreamData(nullStream);
			else
				_outputOilStream.CopyStreamData(Adapter.InputStream);
		}




		// Only wash tanks or settling tanks
		private void SetupTankProperties()
		{
			// Builds the set shared by wash, concentric wash and settling tanks. Weight is reset
			// to null rather than zero, so on a later type change the setter's restore loop skips
			// it and a locked weight is not carried into a tank.
			_prop.CreateProperty("Volume", QValueType.Real, QUnitCategoryID.VolumeTank);
			_prop.CreateProperty("OilFlow", QValueType.Real, QUnitCategoryID.MassFlow);
			_prop.CreateProperty("LiquidFlow", QValueType.Real, QUnitCategoryID.MassFlow);
            _prop.CreateProperty("OilDensity", QValueType.Real, QUnitCategoryID.DensityLiquid);
            _prop.CreateProperty("WaterDensity", QValueType.Real, QUnitCategoryID.DensityLiquid);
            _prop.CreateProperty("StreamPressure", QValueType.Real, QUnitCategoryID.Pressure);
			_prop.CreateProperty("StreamTemperature", QValueType.Real, QUnitCategoryID.Temperature);
			_prop.CreateProperty("WaterInPercentByVolume", QValueType.Real, QUnitCategoryID.Dimensionless);
			_prop.CreateProperty("WaterOutPercentByVolume", QValueType.Real, QUnitCategoryID.Dimensionless);
			_prop.CreateProperty("OutputTemperature", QValueType.Real, QUnitCategoryID.Temperature);

			_prop["Weight"].ResetToNull();
			_prop["Volume"].Parse(0d, QUnitID.Volume_Cubic_metre);
			_prop["NumberOfTrains"].Parse(0);
			_prop["CapacityPerTrain"].Parse(0d);
			_prop["OilFlow"].Parse(0d, QUnitID.Mass_flow_Kilograms_per_hour);
			_prop["LiquidFlow"].Parse(0d, QUnitID.Mass_flow_Kilograms_per_hour);
            _prop["OilDensity"].Parse(0d, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            _prop["WaterDensity"].Parse(0d, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            _prop["StreamPressure"].Parse(0d, QUnitID.Pressure_Bars_absolute);
			// Goes through the helper so OutputTemperature is seeded together with
			// StreamTemperature.
			ParseTanksStreamInletTemperature(0);
			_prop["WaterInPercentByVolume"].Parse(0, QUnitID.Dimensionless_Dimensionless);
			_prop["WaterOutPercentByVolume"].Parse(0, QUnitID.Dimensionless_Dimensionless);
			_prop.CreateProperty("ComponentLocked", QValueType.Boolean, QUnitCategoryID.Dimensionless).Parse(true);
		}




		/// <summary>
		/// Writes the inlet temperature in °C, then copies it into OutputTemperature using
		/// StreamTemperature's own unit. The two properties therefore always end up with the same
		/// temperature whatever unit the property reports. Example: 0 gives both 0 °C.
		/// </summary>
		private void ParseTanksStreamInletTemperature(double StreamInletTemperatureDegC)
		{
			QValue qv = _prop["StreamTemperature"];
			qv.Parse(StreamInletTemperatureDegC, QUnitID.Temperature_Degrees_Centigrade);

			_prop["OutputTemperature"].Parse(qv.ToDouble(qv.QUnit.ID), qv.QUnit.ID);
		}




		/// <summary>
		/// Clears tank geometry, including Volume, and resets the outlets the same way as the other
		/// zero routines.
		/// </summary>
		private void ZeroThisTank()
		{
			_prop["NumberOfTrains"].Parse(0, QUnitID.Dimensionless_Dimensionless);
			_prop["CapacityPerTrain"].Parse(0d, QUnitID.Dimensionless_Dimensionless);
			_prop["Diameter"].Parse(0d, QUnitID.Length_Millimetres);
			_prop["Height"].Parse(0d, QUnitID.Length_Millimetres);
			_prop["Weight"].Parse(0d, QUnitID.Mass_Tonnes);
			_prop["Volume"].Parse(0d, QUnitID.Volume_Cubic_metre);
			_prop["StreamPressure"].Parse(0d, QUnitID.Pressure_Bars_absolute);
			_prop["StreamTemperature"].Parse(0d, QUnitID.Temperature_Degrees_Centigrade);

			QStream nullStream = new QStream();
			_outputWaterStream.CopyStreamData(nullStream);

			if(Adapter == null)
				_outputOilStream.CopyStreamData(nullStream);
			else
				_outputOilStream.CopyStreamData(Adapter.InputStream);
		}




		/// <summary>
		/// Sizes an ordinary wash tank. It computes a settling velocity for oil and for water,
		/// turns each flow into a required area, and passes the larger area to the shared train and
		/// geometry routine. The volume flows from the adaptor are stored in mass-flow properties
		/// as kg/h and read back in the same unit, so the numbers pass through unchanged.
		/// </summary>
		private void CalculateWashTankOnly()
		{
            _prop["OilDensity"].Parse(subAdapter.InputStream.HCDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
			_prop["OilFlow"].Parse(subAdapter.InputStream.HCVolumeFlow, QUnitID.Mass_flow_Kilograms_per_hour);
            _prop["WaterDensity"].Parse(subAdapter.InputStream.WaterDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
			_prop["LiquidFlow"].Parse(subAdapter.InputStream.LiquidVolumeFlow, QUnitID.Mass_flow_Kilograms_per_hour);

            // Read input data into local variables
            double OilSG = _prop["OilDensity"].ToDouble(QUnitID.Liquid_density_Specific_gravity_w_r_t__water);
			// For tank types, ReadInAdapterValues has already pinned StreamTemperature to 15 °C,
			// so the viscosities below are evaluated at that temperature, not at the inlet
			// temperature.
			double OilTemp = _prop["StreamTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
			double OilMFlow = _prop["OilFlow"].ToDouble(QUnitID.Mass_flow_Kilograms_per_hour);
			double LiquidMFlow = _prop["LiquidFlow"].ToDouble(QUnitID.Mass_flow_Kilograms_per_hour);
			// Read in kg/m3 despite the name, as is WaterOilSG below, so their difference is a
			// density difference. Example: 1000 - 850 = 150.
			double WaterSG = _prop["WaterDensity"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
			double WaterOilSG = _prop["OilDensity"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);

			// Calculation of oil and water viscosity
			double vOil = OilViscosity.Calculate(OilSG, OilTemp) / 1000; //Pa.s
			double vWater = WaterViscosity.Calculate(OilTemp) / 1000; //Pa.s


            // The oil velocity grows with the 0.6 power of density difference over oil viscosity.
            // Example: 150 / 0.01 = 15000, and 15000^0.6 ≈ 320.5, so vt_oil ≈ 4.49e-4.
            double vt_oil = 1.4e-6 * Math.Pow((WaterSG - WaterOilSG) / vOil, 0.6);
			// The water velocity is linear in density difference over water viscosity. Example:
			// 150 / 0.001 = 150000, so vt_water = 6.3e-4. A zero density difference makes both
			// velocities 0 and the areas below infinite.
			double vt_water = (4.2e-9) * ((WaterSG - WaterOilSG) / vWater);

			// Calculate treatment area in m2 
			double oilTreatmentArea_m2 = OilMFlow / vt_oil;
			// Uses the whole liquid flow, not only the water, against the water velocity. The
			// larger of the two areas then governs the sizing.
			double waterTreatmentArea_m2 = LiquidMFlow / vt_water;

			// Use maximum treatment area required
			double LargestWashArea = Math.Max(oilTreatmentArea_m2, waterTreatmentArea_m2);

			// Execute calculations
			CalculateWashTankOrConcentricWashTank(LargestWashArea);
		}




		/// <summary>
		/// Sizes a concentric wash tank from the oil flow alone. The oil-based area is scaled up by
		/// 1.4 before the shared train and geometry routine is called. Unlike the wash tank,
		/// LiquidFlow is not refreshed here.
		/// </summary>
		private void CalculateConcentricWashTankOnly()
		{
            _prop["OilDensity"].Parse(subAdapter.InputStream.HCDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
			_prop["OilFlow"].Parse(subAdapter.InputStream.HCVolumeFlow, QUnitID.Mass_flow_Kilograms_per_hour);
            _prop["WaterDensity"].Parse(subAdapter.InputStream.WaterDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);

            // Read input data into local variables
            double OilSG = _prop["OilDensity"].ToDouble(QUnitID.Liquid_density_Specific_gravity_w_r_t__water);
			double OilTemp = _prop["StreamTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
			double OilMFlow = _prop["OilFlow"].ToDouble(QUnitID.Mass_flow_Kilograms_per_hour);
			double WaterSG = _prop["WaterDensity"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
			double WaterOilSG = _prop["OilDensity"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);

			// Calculation of oil viscosity
			double vOil = OilViscosity.Calculate(OilSG, OilTemp) / 1000; //Pa.s

            double vt_oil = 1.4e-6 * Math.Pow((WaterSG - WaterOilSG) / vOil, 0.6);
			// Example: an oil flow of 448 with vt_oil 4.48e-1 gives a base area of 1000, which
			// becomes 1400 here.
			double lowestWashArea = 1.4 * OilMFlow / vt_oil;

			// Execute calculations
			CalculateWashTankOrConcentricWashTank(lowestWashArea);
		}




		/// <summary>
		/// Shared sizing for both wash tanks. It derives trial trains from the total area, takes
		/// the per-train capacity as an equal share, limits each train's area to the largest area
		/// in the tank table, looks up a standard diameter for that area, and derives height and
		/// volume from it.
		/// </summary>
		private void CalculateWashTankOrConcentricWashTank(double totalTreatmentArea_m2)
		{
			// Trial number of trains
			const double baseOilvelocity = 1590.4d;

            // Example: a total area of 4000 gives 4000 / 1590.4 ≈ 2.52, rounded up to 3 trains.
            int numTrains = Maths.RoundUp(totalTreatmentArea_m2 / baseOilvelocity);
			_prop["NumberOfTrains"].Parse(numTrains);
			// Reading the value back after Parse means that whatever the property holds after
			// parsing, not the local trial, drives the rest of the sizing.
			numTrains = _prop["NumberOfTrains"].ToInt();

			// Get largest treatment area from table
			double largestDiam = TechnicalGlobalDatabase.GetMaxFromTable(DataItem.TabTanksDiamTreatArea, TabTanksDiamTreatArea.TotPlantTreatArea, TabTanksDiamTreatArea.TotPlantTreatArea, QUnitID.Area_Square_metre);

			// The largest share of the total one train can take. Example: table maximum 3000 and
			// total 4000 give 75%. A zero total area gives positive infinity for a positive table
			// maximum.
			double maxTrainCapacity = 100 * largestDiam / totalTreatmentArea_m2;

			// trial train capacity
			_prop["CapacityPerTrain"].Validator = new DehydratorCapacityValidator(maxTrainCapacity);
			double trainCapacity;
			// Equal split across trains: 3 trains give 33.33% each. Zero trains leave capacity 0,
			// which later skips the geometry lookup.
			if(numTrains > 0)
				trainCapacity = 100 / (double)numTrains;
			else
				trainCapacity = 0;

			_prop["CapacityPerTrain"].Parse(trainCapacity);
			// Re-read for the same reason as the train count: a capacity held by the property
			// after parsing takes precedence over the trial share.
			trainCapacity = _prop["CapacityPerTrain"].ToDouble();

			// Diameter for next train up from demand. 
			double localTreatmentArea_m2 = Math.Max(Math.Min(totalTreatmentArea_m2 * trainCapacity / 100, largestDiam), 0);
			double requiredDiameter_m = 0;
			double ht = 0;
			double vessVol = 0;

			if(localTreatmentArea_m2 > 0)
			{
				// Get diameter for next train up from demand.
				requiredDiameter_m = TechnicalGlobalDatabase.GetItemFromTable(DataItem.TabTanksDiamTreatArea, localTreatmentArea_m2, TabTanksDiamTreatArea.TotPlantTreatArea, QUnitID.Area_Square_metre, TabTanksDiamTreatArea.Diameter, QUnitID.Length_Millimetres);

				// Calculate the Height: 1/6 of the diameter, at least 10
				ht = Math.Max(10, Maths.Round(requiredDiameter_m / 6));
				// Cylinder volume π d² / 4 × h. Example: d = 12 and h = 10 give ≈ 1131.
				vessVol = Math.PI * Math.Pow(requiredDiameter_m, 2) / 4 * ht;
			}

			// Set all values
			_prop["Diameter"].Parse(requiredDiameter_m, QUnitID.Length_Millimetres);
            _prop["Height"].Parse(ht, QUnitID.Length_Millimetres);
			_prop["Volume"].Parse(vessVol, QUnitID.Volume_Cubic_metre);
		}

		/// <summary>
		/// Sizes settling tanks from residence time. Total liquid volume sets an initial diameter,
		/// which fixes the train count, with an 18 m height rule that can add trains. The volume is
		/// then divided by the final capacity share, and each train's diameter is snapped to a
		/// standard table value.
		/// </summary>
		private void CalculateSettlingTankOnly()
		{
			// Get the diameters to use for the settling tanks.
			Func<double, double> DefaultDiameter_m = volume_m3 =>
				Math.Pow(volume_m3 * 4 / (0.7 * Math.PI), 1 / 3d);

			// Looks the diameter up against the diameter column itself, which snaps a required
			// diameter to a standard table row.
			Func<double, double> GetStandardTankDiameter_m = requiredDiameter_m =>
				TechnicalGlobalDatabase.GetItemFromTable(DataItem.TabTanksDiamTreatArea, requiredDiameter_m, TabTanksDiamTreatArea.Diameter, QUnitID.Length_Millimetres, TabTanksDiamTreatArea.Diameter, QUnitID.Length_Millimetres);


			// Cylinder height for the volume plus a fixed 0.5 allowance. Example: V = 1000 and d =
			// 12 give 1000 / 113.1 + 0.5 ≈ 9.34.
			Func<double, double, double> TankHeight_m = (volume_m3, diameter_m) =>
				volume_m3 / (Math.PI * Math.Pow(diameter_m, 2) / 4) + 0.5;

			// Read input data into local variables
			_prop["OilDensity"].Parse(subAdapter.InputStream.HCDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
			_prop["LiquidFlow"].Parse(subAdapter.InputStream.LiquidVolumeFlow, QUnitID.Mass_flow_Kilograms_per_hour);

			// Read in kg/m3 despite the name, matching the unit given for the residence-time table
			// key.
			double OilSG = _prop["OilDensity"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
			double LiquidMFlow = _prop["LiquidFlow"].ToDouble(QUnitID.Mass_flow_Kilograms_per_hour);

			// Calculation of volumetric flow
			// Retention time is based on the liquid flow (not just HC flow).
			double residenceTime_mins = TechnicalGlobalDatabase.GetItemFromTable(DataItem.TabTanksResidenceTimes, OilSG, TabTanksResidenceTimes.RelativeDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre, TabTanksResidenceTimes.TimeInMins, QUnitID.Time_Minutes);
			// Flow times residence minutes gives the held volume. Example: 50 × 20 = 1000.
			double volumetricFlow_m3 = LiquidMFlow * residenceTime_mins;

			// Get the initial diameter estimate to drive train number (capacity)
			double suggestedDiameter_m = DefaultDiameter_m(volumetricFlow_m3);

			// Estimate the numbers of trains based on a diameter of 45m.
			const double DefaultMaxDiameter = 45;
			// Example: a suggested diameter of 12.2 gives 1 train, while 60 gives roundUp(1.33) =
			// 2.
			int numTrains = Maths.RoundUp(suggestedDiameter_m / DefaultMaxDiameter);
			// This diameter only feeds the height check below. The final diameter is recomputed
			// later from the capacity share.
			double requiredDiameter_m = GetStandardTankDiameter_m(suggestedDiameter_m / numTrains);
			double desiredHeight_m = TankHeight_m(volumetricFlow_m3, requiredDiameter_m);

			// Example: a desired height of 40 gives roundUp(40 / 17.5) = 3 trains, kept only if
			// that is more than the count from the diameter.
			if(desiredHeight_m > 18)
				numTrains = Math.Max(Maths.RoundUp(desiredHeight_m / 17.5), numTrains); // Should never exceed 18 m.

			_prop["NumberOfTrains"].Parse(numTrains, QUnitID.Dimensionless_Dimensionless);
			int trains = _prop["NumberOfTrains"].ToInt(); //number of trains after parsing in the limits

			// Determine percentage flow based on train numbers (capacity)
			_prop["CapacityPerTrain"].Validator = new DehydratorCapacityValidator();
			double capacityPerTrain = 0.0;
			if(trains > 0)
				capacityPerTrain = (100 / (double)trains);  // percentage for 1 tank
			_prop["CapacityPerTrain"].Parse(capacityPerTrain, QUnitID.Dimensionless_Dimensionless);

			// Recalculate with capacity in mind.
			capacityPerTrain = _prop["CapacityPerTrain"].ToDouble(QUnitID.Dimensionless_Dimensionless);
			// Example: a volume of 1000 at 33.33% per train gives 333.3 per tank, which then sets
			// that tank's diameter.
			double localVolumetricFlow_m3 = volumetricFlow_m3 * capacityPerTrain / 100;
			double localDiameter_m = DefaultDiameter_m(localVolumetricFlow_m3);

			double actualDiameter_m = 0;
			double actualHeight_m = 0;
			double vessVol_m3 = 0;
			// Get standard or suggested diameter and calculate the other geomentry.
			if(localDiameter_m > 0)
			{
				actualDiameter_m = GetStandardTankDiameter_m(localDiameter_m);
				actualHeight_m = TankHeight_m(localVolumetricFlow_m3, actualDiameter_m);
				vessVol_m3 = Math.PI * Math.Pow(actualDiameter_m, 2) / 4 * actualHeight_m;
			}

			// Set all the tank geometry.
			_prop["Diameter"].Parse(actualDiameter_m, QUnitID.Length_Millimetres);
			_prop["Height"].Parse(actualHeight_m, QUnitID.Length_Millimetres);
			_prop["Volume"].Parse(vessVol_m3, QUnitID.Volume_Cubic_metre);
		}




		/// <summary>
		/// Sizes electrostatic coalescers. It computes an oil settling velocity at the inlet
		/// temperature, derives the total treatment area, splits it into trains, and reads
		/// diameter, height, duty, transformer count and actual area from one table row chosen by
		/// the per-train area. Pressure and internals are then set and the base vessel calculation
		/// runs.
		/// </summary>
		private void CalculateElectrostaticCoalescerOnly()
		{
		    // Divisor used only for the trial train count. Example: a treatment area of 200 gives
		    // 200 / 89.9 ≈ 2.22, rounded up to 3 trains.
		    const double treatArea = 89.9;

            _prop["OilDensity"].Parse(subAdapter.InputStream.HCDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            _prop["TemperatureIn"].Parse(subAdapter.InputStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);
            _prop["WaterDensity"].Parse(subAdapter.InputStream.WaterDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            _prop["OilFlow"].Parse(subAdapter.InputStream.HCVolumeFlow, QUnitID.Mass_flow_Kilograms_per_hour);
            _prop["OutputTemperature"].Parse(subAdapter.InputStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);

			// Read input data into local variables
            double OilSG = _prop["OilDensity"].ToDouble(QUnitID.Liquid_density_Specific_gravity_w_r_t__water);
            double OilTemp = _prop["TemperatureIn"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
			double vOil = OilViscosity.Calculate(OilSG, OilTemp) / 1000; //Pa.s
		    double WaterSG = _prop["WaterDensity"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
		    double WaterOilSG = _prop["OilDensity"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);

            // Input Mass Flow
		    double OilMFlow = _prop["OilFlow"].ToDouble(QUnitID.Mass_flow_Kilograms_per_hour);
		
			// Same form as the tank oil velocity but with coefficient 1.85e-6. Example: (Δρ /
			// μ)^0.6 = 320.5 gives vt ≈ 5.93e-4.
			double vt = 1.85e-6 * Math.Pow((WaterSG - WaterOilSG) / vOil, 0.6);
			double treatmentArea = (OilMFlow / vt);

			int numTrains = Maths.RoundUp(treatmentArea / treatArea);
		    _prop["NumberOfTrains"].Parse(numTrains, QUnitID.Dimensionless_Dimensionless);
		    numTrains = _prop["NumberOfTrains"].ToInt();

		    // Get Required parameters
			double maxTreatArea = TechnicalGlobalDatabase.GetMaxFromTable(DataItem.TabElectroCoalescers, TabElectroCoalescers.OilTreatArea, TabElectroCoalescers.OilTreatArea, QUnitID.Area_Square_metre);
			// Example: table maximum 150 and total 300 give 50%, meaning no train may take more
			// than half. Zero oil flow gives a zero area and an infinite limit.
			double maxTrainCapacity = 100 * maxTreatArea / treatmentArea; // Maximum percentage this train can handle

			// Trial train capacity
			_prop["CapacityPerTrain"].Validator = new DehydratorCapacityValidator(maxTrainCapacity);
			double trainCapacity;
			if(numTrains > 0)
				trainCapacity = 100 / (double) numTrains;
			else
				trainCapacity = 0;

			_prop["CapacityPerTrain"].Parse(trainCapacity);
			// The capacity held by the property after parsing, not the trial share, sets the table
			// row below.
			trainCapacity = _prop["CapacityPerTrain"].ToDouble();

			double diameter = 0;
			double height = 0;
			double dutyPerTrain = 0;
			int numTransformers = 0;
			double treatmentAreaPerTrain_m2  = 0;
			if(trainCapacity > 0)
			{
				// Get some data from the lookup table.
				double localTreatArea = Math.Min(treatmentArea * trainCapacity / 100, maxTreatArea);
				// All five lookups use the same key, so they describe one table row. The Area
				// reported is that row's area, not the demand that chose it.
				diameter = TechnicalGlobalDatabase.GetItemFromTable(DataItem.TabElectroCoalescers, localTreatArea, TabElectroCoalescers.OilTreatArea, QUnitID.Area_Square_metre, TabElectroCoalescers.InternalDiam, QUnitID.Length_Millimetres);
				height = TechnicalGlobalDatabase.GetItemFromTable(DataItem.TabElectroCoalescers, localTreatArea, TabElectroCoalescers.OilTreatArea, QUnitID.Area_Square_metre, TabElectroCoalescers.VesselHeight, QUnitID.Length_Millimetres);
				dutyPerTrain = TechnicalGlobalDatabase.GetItemFromTable(DataItem.TabElectroCoalescers, localTreatArea, TabElectroCoalescers.OilTreatArea, QUnitID.Area_Square_metre, TabElectroCoalescers.Duty, QUnitID.Transformer_rating_kilovolt_amps);
				numTransformers = (int) TechnicalGlobalDatabase.GetItemFromTable(DataItem.TabElectroCoalescers, localTreatArea, TabElectroCoalescers.OilTreatArea, QUnitID.Area_Square_metre, TabElectroCoalescers.NoOfTransformers, QUnitID.Dimensionless_Dimensionless);
				treatmentAreaPerTrain_m2  = TechnicalGlobalDatabase.GetItemFromTable(DataItem.TabElectroCoalescers, localTreatArea, TabElectroCoalescers.OilTreatArea, QUnitID.Area_Square_metre, TabElectroCoalescers.OilTreatArea, QUnitID.Area_Square_metre);
				
				// update the process conditions.
				double maxPressure = _prop["StreamPressure"].ToDouble(QUnitID.Pressure_Bars_absolute) * 1.2;
				_prop["Pressure"].Parse(maxPressure, QUnitID.Pressure_Bars_absolute);
				_prop["Internals"].Parse(0.25d, QUnitID.Dimensionless_Dimensionless); // Always 25% 
				
			}

			// Set the output parameters.
			_prop["Area"].Parse(treatmentAreaPerTrain_m2 , QUnitID.Area_Square_metre);
			_prop["Height"].Parse(height, QUnitID.Length_Millimetres);
			_prop["Diameter"].Parse(diameter, QUnitID.Length_Millimetres);
			_prop["Duty"].Parse(dutyPerTrain, QUnitID.Heat_duty_Kilowatts);
			_prop["NumberOfTransformers"].Parse(numTransformers);
      
            // Dimensional (vessel component) calculations
            base.CalculateVessel();
        }




		/// <summary>
		/// Sizes heater treaters. It fixes an operating temperature, computes the heating duty for
		/// oil and water from inlet to operating temperature, derives oil and liquid treatment
		/// areas at that temperature, splits the larger into trains, and takes dimensions from the
		/// heater treater table.
		/// </summary>
		private void CalculateHeaterTreaterOnly()
		{
			// Complete type conversion
			double HTOperatingTemp = Math.Max(Adapter.InputStream.Temperature, GetHeaterTreaterOpTemp_degC(Adapter.InputStream.HCDensity));

			_prop["OperatingTemperature"].Parse(HTOperatingTemp, QUnitID.Temperature_Degrees_Centigrade);
			_prop["TemperatureIn"].Parse(subAdapter.InputStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);
            _prop["OilDensity"].Parse(subAdapter.InputStream.HCDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            _prop["OilFlow"].Parse(subAdapter.InputStream.HCVolumeFlow, QUnitID.Mass_flow_Kilograms_per_hour);
            _prop["WaterDensity"].Parse(subAdapter.InputStream.WaterDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            _prop["LiquidFlow"].Parse(subAdapter.InputStream.LiquidVolumeFlow, QUnitID.Mass_flow_Kilograms_per_hour);

			// Read input data into local variables
            double OilTemp = _prop["TemperatureIn"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
			double TOp = _prop["OperatingTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
			double vOil = OilViscosity.Calculate(_prop["OilDensity"].ToDouble(QUnitID.Liquid_density_Specific_gravity_w_r_t__water), TOp) / 1000; //Pa.s
		    double WaterOilSG = _prop["OilDensity"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
		    double vWater = WaterViscosity.Calculate(TOp) / 1000; //Pa.s

			// Input Mass Flow
		    double OilMFlow = _prop["OilFlow"].ToDouble(QUnitID.Mass_flow_Kilograms_per_hour);
		    double WaterSG = _prop["WaterDensity"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
		    // Water flow is liquid minus oil, floored at 0 so that an oil flow above the liquid
		    // flow cannot give a negative duty term.
		    double WaterMFlow = Math.Max(_prop["LiquidFlow"].ToDouble(QUnitID.Mass_flow_Kilograms_per_hour) - OilMFlow, 0);

			// Calculate duty
			double avgTemp = (TOp + OilTemp) / 2d;

			double OilCP = OilSpecificHeatCapacity.Calculate(WaterOilSG, avgTemp);
			double dT = TOp - OilTemp;
			// Example: flow 10, density 850, Cp 2 and ΔT 20 give 10 × 850 × 2 × 20 / 1000 = 340.
			double oilDuty =  OilMFlow * WaterOilSG * OilCP * dT / 1000;

			// A fixed water heat capacity replaces a temperature correlation for the water term.
			const double TW = 4.186;
			double waterDuty = WaterMFlow * WaterSG * TW * dT / 1000;

			// Taking absolute values keeps the total duty non-negative whichever way ΔT falls.
			double hTOil = Math.Abs(oilDuty) + Math.Abs(waterDuty);

		    double vt_oil = 1.4e-6 * Math.Pow((WaterSG - WaterOilSG) / vOil, 0.6);
		    double vt_water = 1.25e-8 * ((WaterSG - WaterOilSG) / vWater);

			// Calculate treatment area in m2 for water and oil
			double oilTreatmentArea_m2 = OilMFlow / vt_oil;
		    // Combines into a single governing area: liquid flow over the water velocity, raised
		    // to the oil area when that is larger.
		    double waterTreatmentArea_m2 = Math.Max(_prop["LiquidFlow"].ToDouble(QUnitID.Mass_flow_Kilograms_per_hour) / vt_water, oilTreatmentArea_m2);

			// Trial divisor only. Example: an area of 100 gives 100 / 48.8 ≈ 2.05, rounded up to 3
			// trains.
			double maxTreatmentArea = 48.80; // m2 per train

		    int numTrains = Maths.RoundUp(waterTreatmentArea_m2 / maxTreatmentArea);
			_prop["NumberOfTrains"].Parse(numTrains);
		    numTrains = _prop["NumberOfTrains"].ToInt();			

			// Get Required parameters
			double maxTreatPerTrain = TechnicalGlobalDatabase.GetMaxFromTable(DataItem.TabHeaterTreaters, TabHeaterTreaters.ResidenceTreatArea, TabHeaterTreaters.ResidenceTreatArea, QUnitID.Area_Square_metre);
			// Same capacity-limit rule as the other types, based on the table's largest residence
			// treatment area.
			double maxTrainCapacity = 100 * maxTreatPerTrain / waterTreatmentArea_m2;

			// Trial train capacity
			_prop["CapacityPerTrain"].Validator = new DehydratorCapacityValidator(maxTrainCapacity);
			double trainCapacity;
			if(numTrains > 0)
				trainCapacity = 100 / (double) numTrains;
			else
				trainCapacity = 0;

			_prop["CapacityPerTrain"].Parse(trainCapacity);
			trainCapacity = _prop["CapacityPerTrain"].ToDouble(QUnitID.Dimensionless_Dimensionless);

			// Get parameters from table
			double treatmentAreaPerTrain_m2 ;
			double lengthPerTrain_m;
			double diameterPerTrain_m;
			GetHeaterTreaterDimensions(trainCapacity, waterTreatmentArea_m2 , out treatmentAreaPerTrain_m2 , out lengthPerTrain_m, out diameterPerTrain_m);

			// Set required parameters
			_prop["Area"].Parse(treatmentAreaPerTrain_m2 , QUnitID.Area_Square_metre);
			_prop["Height"].Parse(lengthPerTrain_m, QUnitID.Length_Millimetres);
			_prop["Diameter"].Parse(diameterPerTrain_m, QUnitID.Length_Millimetres);
			// Total duty shared by capacity. Example: 9 at 33.33% gives 3 per train.
			_prop["Duty"].Parse(Math.Abs(hTOil) * trainCapacity / 100, QUnitID.Heat_duty_Millions_British_thermal_units_per_hour);
			
			double maxPressure = _prop["StreamPressure"].ToDouble(QUnitID.Pressure_Bars_absolute); 
			maxPressure *= 1.2; // 20% over pressure desgin
			_prop["Pressure"].Parse(maxPressure, QUnitID.Pressure_Bars_absolute);

            // Flash reads this value for the heater treater outlet temperature on the next run.
            _prop["OutputTemperature"].Parse(TOp, QUnitID.Temperature_Degrees_Centigrade);
			_prop["Internals"].Parse(0.30d, QUnitID.Dimensionless_Dimensionless); // Hard wired to 30%

			// Dimensional (vessel component) calculations
			base.CalculateVessel();
		}




		private double GetHeaterTreaterOpTemp_degC(double oilDensity_kg_per_m3)
		{
			// Operating temperature bands by oil density: above 900 gives 90, above 850 gives 80,
			// anything else gives 70. Both bounds are exclusive, so exactly 900 gives 80 and
			// exactly 850 gives 70.
			const double S1 = 900;
			const double S2 = 850;
			const double T1 = 90;
			const double T2 = 80;
			const double T3 = 70;

			if(oilDensity_kg_per_m3 > S1)
				return T1;

			if(oilDensity_kg_per_m3 > S2)
				return T2;

			return T3;
		}




		/// <summary>
		/// Gets the heater treater vessel dimensions
		/// </summary>
		/// <param name="capacityPerTrain_pc">[Percent] A 0-100% value. </param>
		/// <param name="totalTreatmentArea_m2">[m2] Total treatment area. </param>
		/// <param name="AreaPerTrain_m2">[m2] The train's treatment area. </param>
		/// <param name="LengthPerTrain_m">[m] The train's length </param>
		/// <param name="DiameterPerTrain_m">[m] The train's diameter</param>
		private void GetHeaterTreaterDimensions(double capacityPerTrain_pc, double totalTreatmentArea_m2, out double AreaPerTrain_m2, out double LengthPerTrain_m, out double DiameterPerTrain_m)
		{
			// Example: a total of 120 at 50% gives 60 per train. The three lookups share this key,
			// so they come from one table row.
			double localTreatmentArea_m2 = totalTreatmentArea_m2 * capacityPerTrain_pc / 100;

			// A zero or negative per-train area, e.g. zero trains, skips the table and returns all
			// three outputs as 0.
			if (localTreatmentArea_m2 > 0)
			{
				LengthPerTrain_m    = TechnicalGlobalDatabase.GetItemFromTable(DataItem.TabHeaterTreaters, localTreatmentArea_m2, TabHeaterTreaters.ResidenceTreatArea, QUnitID.Area_Square_metre, TabHeaterTreaters.VesselLengthSS, QUnitID.Length_Millimetres);
				DiameterPerTrain_m  = TechnicalGlobalDatabase.GetItemFromTable(DataItem.TabHeaterTreaters, localTreatmentArea_m2, TabHeaterTreaters.ResidenceTreatArea, QUnitID.Area_Square_metre, TabHeaterTreaters.InternalDiam,   QUnitID.Length_Millimetres);
				AreaPerTrain_m2  = TechnicalGlobalDatabase.GetItemFromTable(DataItem.TabHeaterTreaters, localTreatmentArea_m2, TabHeaterTreaters.ResidenceTreatArea, QUnitID.Area_Square_metre, TabHeaterTreaters.ResidenceTreatArea, QUnitID.Area_Square_metre);
			}
			else
			{
				LengthPerTrain_m = 0;
				DiameterPerTrain_m = 0;
				AreaPerTrain_m2  = 0;
			}
		}




		/// <summary>
		/// Sizes molecular sieve beds. It fixes two trains with one spare, and for each working
		/// share computes a surface velocity, area, diameter and bed height from water load and
		/// temperature. Vessel weight is taken from the base calculation at 20% over pressure, then
		/// increased by 10% and by the bed weight. The stream pressures are restored afterwards.
		/// </summary>
		private void CalculateMolecularSieveOnly()
		{
			// Complete type conversion
			_prop["StreamTemperature"].Parse(subAdapter.InputStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);
			_prop["StreamPressure"].Parse(subAdapter.InputStream.Pressure, QUnitID.Pressure_Bars_absolute);
			_prop["OutputTemperature"].Parse(subAdapter.InputStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);

			// The volume flows are used as flows in kg/h from here on.
			double oilMassFlow = subAdapter.InputStream.HCVolumeFlow;
			double waterMassFlow = subAdapter.InputStream.WaterVolumeFlow;
			_prop["OilFlow"].Parse(oilMassFlow, QUnitID.Mass_flow_Kilograms_per_hour);
			_prop["LiquidFlow"].Parse(oilMassFlow + waterMassFlow, QUnitID.Mass_flow_Kilograms_per_hour);

			double LiquidMFlow = _prop["LiquidFlow"].ToDouble(QUnitID.Mass_flow_Kilograms_per_hour);

			// Two trains
			int numTrains = 2;
			_prop["NumberOfTrains"].Parse(numTrains, QUnitID.Dimensionless_Dimensionless);
			numTrains = _prop["NumberOfTrains"].ToInt();

			// Parse to check that the capacity is sensible
			_prop["CapacityPerTrain"].Validator = new DehydratorCapacityValidator();

			// Trial train capacity
			double trainCapacity = 0;
			// One train is spare: n trains each carry 100 / (n - 1)%, so 2 gives 100% and 3 gives
			// 50%. One or zero trains give 0, and the zero branch below clears the geometry.
			if(numTrains > 1)
				trainCapacity = 100 / (double) (numTrains - 1);

			_prop["CapacityPerTrain"].Parse(trainCapacity, QUnitID.Dimensionless_Dimensionless);
			trainCapacity = _prop["CapacityPerTrain"].ToDouble(QUnitID.Dimensionless_Dimensionless);

			double vessWeight;
			double bedWeight;
			double treatmentArea;
			if(trainCapacity <= 0)
			{
				_prop["Height"].Parse(0.0, QUnitID.Length_Millimetres);
				_prop["Diameter"].Parse(0.0, QUnitID.Length_Millimetres);

				vessWeight = 0;
				bedWeight = 0;
				treatmentArea = 0;
			}
			else
			{
				// Process and vessel parameters
				double temp = _prop["StreamTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
				double localFlow = LiquidMFlow * trainCapacity / 100;

				// Molecular sieve surface velocity
				double velocity = 0.0014286519 + 0.038409837 * Math.Pow(localFlow * 1000, 0.34226503); // m/s
				// Example: 60 × (10000 / 543456) / 0.900 ≈ 1.227.
				treatmentArea = 60d * (localFlow * 1000 / 543456) / velocity;

				// Calculate Actual Diameter
				double diameter = Math.Pow(4 * treatmentArea / Math.PI, 0.5); //m
				
				// Calculate Volume based on 0.21 kg / (mol 3A Zeolite)
				double vol = 1.125 - 0.005 * temp; // Reduction factor with temperature
				// Water load carried by one train, taken by the same capacity share as the flow.
				double mass = waterMassFlow * trainCapacity / 100;
				double liquidDensity = WaterDensity.Calculate(temp); // At Normal operating conditions

				// Divides by the bed cross-section π d² / 4 and by 720, so the result is used as a
				// height and added to the inert-ball layer below.
				double mol3A = 14400 * mass * liquidDensity / (0.21 * vol) * 4 / (Math.PI * Math.Pow(diameter, 2) * 720);
				// The inert ball layer grows with the 0.3 power of velocity.
				double inertBallHeight = Math.Pow(velocity / 560, 0.3) * 1.7;

				// Calculate Bed Height
				double heightBed = mol3A + inertBallHeight;

				// Calculate Bed weight
				bedWeight = heightBed * Math.PI * Math.Pow(diameter, 2) * 720 / 4; //kg

				// Calculate Height
				double height = heightBed + 0.3 + 0.3; //Sieve height + depth below bed + depth above bed
				
				// Stored in metres here, while the other types store geometry in millimetres.
				_prop["Height"].Parse(height, QUnitID.Length_Metres);
				_prop["Diameter"].Parse(diameter, QUnitID.Length_Metres);
				
				// Increase pressure by 20%
				double p = _prop["StreamPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
				// Raised by 20% only for the vessel calculation. Example: 10 bara becomes 12. The
				// last two lines of the method put the inlet pressure back.
				p *= 1.2;
				_prop["StreamPressure"].Parse(p, QUnitID.Pressure_Bars_absolute);
				_prop["Pressure"].Parse(p, QUnitID.Pressure_Bars_absolute);

				// Calculate the weight
				base.CalculateVessel();
				vessWeight = _prop["Weight"].ToDouble(QUnitID.Mass_Kilograms);
				vessWeight *= 1.1;
				// Example: a base weight of 5000 kg becomes 5500, plus a bed of 2000 gives 7500.
				vessWeight += bedWeight;
			}

			// Parse all weights
			_prop["Weight"].Parse(vessWeight, QUnitID.Mass_Kilograms);
			_prop["BedWeight"].Parse(bedWeight, QUnitID.Mass_Kilograms);
			_prop["Area"].Parse(treatmentArea, QUnitID.Area_Square_metre);

			// Restore pressures
			_prop["StreamPressure"].Parse(subAdapter.InputStream.Pressure, QUnitID.Pressure_Bars_absolute);
			_prop["Pressure"].Parse(subAdapter.InputStream.Pressure, QUnitID.Pressure_Bars_absolute);
		}

		#endregion




		#region Methods and properties

		/// <summary>
		/// Gets or sets the dehydrator type.
		/// </summary>
		/// <value>The type of the dehydrator.</value>
		public DehydratorTypes DehydratorType
		{
			get { return _currentType; }
			// Rebuilds the property set on every real change of type. Locked properties are saved
			// as clones and the base set is recreated. The common properties and the type's own
			// set are added, then locked values are restored where the new set has a non-null
			// property of the same name. Assigning the current type does nothing.
			set
			{
				if(_currentType == value)
				{
					return;
				}

				_currentType = value;

				// Save the locked properties
				QProperties props = new QProperties();
				// Only locked properties are saved. Unlocked values are lost when the set is
				// recreated.
				foreach (QValue localProp in _prop)
				{
					if (localProp.IsLocked)
					{
						QValue copyOfLocalProp = (QValue)localProp.Clone();
						props.AddQValueByRef(copyOfLocalProp);
					}
				}

				// Called before the type-specific setup. The setup methods index Weight, Diameter
				// and other keys they do not create, so they rely on this call.
				CreateProperties();

				// Create the basic dehydrator type properties.
				QValueEnumOption[] options = { 
					new QValueEnumOption((int) DehydratorTypes.ElectrostaticCoalescers, "Electrostatic coalescer"),
					new QValueEnumOption((int) DehydratorTypes.HeaterTreaters,         "Heater treater"),
					new QValueEnumOption((int) DehydratorTypes.MolecularSieves,        "Molecular sieve"),
					new QValueEnumOption((int) DehydratorTypes.DesaltElectrostaticCoalescers, "Desalt electrostatic coalescer"),
					new QValueEnumOption((int) DehydratorTypes.None,                   "None"),
					new QValueEnumOption((int) DehydratorTypes.WashTank,               "Wash tank"),
					new QValueEnumOption((int) DehydratorTypes.ConcentricWashTank,     "Concentric wash tank"),
					new QValueEnumOption((int) DehydratorTypes.SettlingTank,           "Settling tank")

				};

				_prop.CreateProperty("Type", options);
				_prop.CreateProperty("NumberOfTrains", QValueType.Integer, QUnitCategoryID.Dimensionless);
				// The validator captures the type at creation. Because it is rebuilt on every type
				// change, it always matches _currentType.
				_prop.Items("NumberOfTrains").Validator = new NumberOfTrainsValidator(_currentType);
				_prop.Items("NumberOfTrains").DisplayName = "Number of trains";
				_prop.CreateProperty("CapacityPerTrain", QValueType.Real, QUnitCategoryID.Dimensionless);
				_prop.Items("CapacityPerTrain").DisplayName = "Design capacity per train";

				_prop.CreateProperty("FoundationArea", QValueType.Real, QUnitCategoryID.AreaMedium);
				_prop["FoundationArea"].Parse(0.0f, QUnitID.Area_Square_metre);

				// The desalting coalescer and None get no setup of their own and keep only the
				// common properties created above.
				switch (_currentType)
				{
					case DehydratorTypes.ElectrostaticCoalescers:
						SetupElectrostaticCoalescerProperties();
						break;
					case DehydratorTypes.HeaterTreaters:
						SetupHeaterTreaterProperties();
						break;
					case DehydratorTypes.MolecularSieves:
						SetupMolecularSieveProperties();
						break;
					case DehydratorTypes.WashTank:
					case DehydratorTypes.ConcentricWashTank:
					case DehydratorTypes.SettlingTank:
						SetupTankProperties();
						break;
				}

				// Reload and lock the old properties
				// Only lock if not null and assigned.
				foreach (QValue oldProp in props)
				{
					string oldPropName = oldProp.Name;

					if(!_prop.ItemExists(oldPropName) ) 
						continue;

					QValue newProp = _prop[oldPropName];

					// A property that the setup deliberately left null, such as WaterOut for
					// sieves or Weight for tanks, keeps its null and is not restored or locked.
					if (newProp.IsNull)
						continue;

					newProp.Assign(oldProp);

					// The lock and user comment are copied only when the assigned value is
					// non-null.
					if(newProp.IsNull)
						continue;

					newProp.IsLocked = true;
					IUserComment tmp; 
					tmp = oldProp; 
					((IUserComment)newProp).UserComment = tmp.UserComment;
				}

				((IQTechnicalEngine)this).Properties["Type"].ForceParse((int)_currentType);
			}
		}




		/// <summary>
		/// Max water content after treatment
		/// </summary>
		/// <param name="OilSG"></param>
		/// <returns></returns>
		internal static double MaxWaterContentElectrostaticCoalescer(double OilSG, bool isOilCase, bool desaltingSelected)
		{
			// Outlet water limit for coalescers, tested in order. Non-oil cases give 0. Desalting
			// gives 0.5. Otherwise SG above 0.9 gives 0.5, SG from 0.85 to 0.9 gives 0.3, and SG
			// below 0.85 gives 0.1. Example: SG 0.9 gives 0.3.
			const double max_water_up_to85_percent   = 0.1;
			const double max_water_85to90_percent    = 0.3;
			const double max_water_greater90_percent = 0.5;

			const double dsel_max_water_percent = 0.5;

			const double non_oil_max_water_percent = 0;
			
			if(!isOilCase)
				return non_oil_max_water_percent;

			if(desaltingSelected)
				return dsel_max_water_percent;

			if(OilSG > 0.9)
				return max_water_greater90_percent;

			if(OilSG >= 0.85)
				return max_water_85to90_percent;
			
			// OilSG < 0.85
			return max_water_up_to85_percent;
		}




		private static double MaxWaterContentHeaterTreater(double OilSG, bool isOilCase)
		{
			// Heater treater limit. Non-oil cases give 0.2. SG above 0.9 gives 4, SG from 0.85 to
			// 0.9 inclusive gives 2, and lower SG gives 1.
			const double default_offshore_max_water_percent = 0.2;

			const double max_water_85_percent = 1;
			const double max_water_85to90_percent = 2;
			const double max_water_greater90_percent = 4;

			if(!isOilCase)
				return default_offshore_max_water_percent;

			if(OilSG > 0.9)
				return max_water_greater90_percent;

			if(OilSG >= 0.85 && OilSG <= 0.9)
				return max_water_85to90_percent;
			
			return max_water_85_percent;
		}




		private static double MaxWaterContentMolecularSieve(double OilSG, bool isOilCase)
		{
			// The limit is 0 whatever the arguments, so any positive inlet water marks a sieve as
			// required. In practice the sieve's WaterOut stays null and this value is not written.
			return 0;
		}




		private static double MaxWaterContentWashTank(double OilSG, bool isOilCase)
		{
			// Wash tank limit. Non-oil cases give 0.2. SG above 0.9 gives 3, SG from 0.85 to 0.9
			// gives 2, and lower SG gives 1.
			const double default_offshore_max_water_percent = 0.2;

			const double max_water_85_percent =  1;

			const double max_water_85to90_percent = 2;
		
			const double max_water_greater90_percent = 3;

			if (!isOilCase)
			{
				return default_offshore_max_water_percent;
			}

			if (OilSG > 0.9)
			{
				return max_water_greater90_percent;
			}

			if (OilSG >= 0.85 && OilSG <= 0.9)
			{
				return max_water_85to90_percent;
			}

			return max_water_85_percent;
		}




		private static double MaxWaterContentSettlingTank(double OilSG, bool isOilCase)
		{
			// Settling tank limit, the highest of the bands. Non-oil cases give 0.2. SG above 0.9
			// gives 5, SG from 0.85 to 0.9 gives 3, and lower SG gives 2. Example: SG 0.88 gives
			// 3.
			const double default_offshore_max_water_percent = 0.2;

			const double max_water_85_percent =  2;
			const double max_water_85to90_percent = 3;
			const double max_water_greater90_percent = 5;

			if(!isOilCase)
			{
				return default_offshore_max_water_percent;
			}

			if(OilSG > 0.9)
			{
				return max_water_greater90_percent;
			}

			if(OilSG >= 0.85 && OilSG <= 0.9)
			{
				return max_water_85to90_percent;
			}

			return max_water_85_percent;
		}




		/// <summary>
		/// Determines the needed dehydrator using a best technology (BAT) approach.
		/// </summary>
		/// <param name="WaterContentPercentage">The incoming water content [% V/V].</param>
		/// <param name="OutputWaterContent">The expected outlet water content [% V/V].</param>
		/// <param name="isOffshore">if set to <c>true</c> the configuration is  offshore.</param>
		/// <param name="concept">The offshore or onshore concept.</param>
		/// <param name="isOilCase">if set to <c>true</c> the configuration is an Oil case.</param>
		/// <returns>[enum <see cref="DehydratorTypes"/>] The expected dehydrator type per BAT.</returns>
		public static DehydratorTypes BestDehyType(double WaterContentPercentage, double OutputWaterContent, bool isOffshore, OilProcessingConceptSelector.Concepts concept, bool isOilCase)
		{
			// Offshore, the choice depends on water content. No dehydrator is chosen when the
			// inlet already meets the outlet target. A target below 0.5 gives a sieve, below 1.0 a
			// coalescer, and anything higher a heater treater. Example: 5 in and 0.8 out gives
			// ElectrostaticCoalescers.
			if (isOffshore)
			{
				if(WaterContentPercentage <= OutputWaterContent)
				{
					return DehydratorTypes.None;
				}

				if (OutputWaterContent < 0.5)
				{
					return DehydratorTypes.MolecularSieves;
				}

				if (OutputWaterContent < 1.0)
				{
					return DehydratorTypes.ElectrostaticCoalescers;
				}

				return DehydratorTypes.HeaterTreaters;
			}

			// Onshore, only the concept decides and the water percentages are not used. Oil cases
			// choose by stabilisation concept, and non-oil cases choose a sieve only for the
			// offshore default concepts.
			if (isOilCase)
			{
				switch (concept)
				{
						case OilProcessingConceptSelector.Concepts.PartiallyStabilised: return DehydratorTypes.HeaterTreaters;
						case OilProcessingConceptSelector.Concepts.FullyStabilised: return DehydratorTypes.SettlingTank;
						default: 
							return DehydratorTypes.None;
				}
			}
			else
			{
				switch (concept)
				{
					case OilProcessingConceptSelector.Concepts.OffshoreDefault:
					case OilProcessingConceptSelector.Concepts.OffshoreDefaultLab:
						return DehydratorTypes.MolecularSieves;
					default: 
						return DehydratorTypes.None;			
				}
			}
		}




		/// <summary>
		/// Calculate the approximate footprint of a vessel.
		/// </summary>
		/// <remarks>
		/// The vessel component should already have been calculated before calling this
		/// function.
		/// </remarks>
		public virtual void CalculateFoundationArea()
		{
			// Footprint from stored geometry. Horizontal vessels use d × (h + 0.5 d), sieves use
			// d², and tanks use π d² / 4. Example: d = 3 and h = 10 give 3 × 11.5 = 34.5. The
			// desalting coalescer and None get 0.
			double value    = 0;
			double height   = 0;
			double diameter = 0;

			switch (_currentType)
			{
				case DehydratorTypes.ElectrostaticCoalescers:
					height   = _prop["Height"].ToDouble(QUnitID.Length_Millimetres);
					diameter = _prop["Diameter"].ToDouble(QUnitID.Length_Millimetres);
					break;
				case DehydratorTypes.HeaterTreaters:
					height   = _prop["Height"].ToDouble(QUnitID.Length_Millimetres);
					diameter = _prop["Diameter"].ToDouble(QUnitID.Length_Millimetres);
					break;
				case DehydratorTypes.MolecularSieves:
					diameter = _prop["Diameter"].ToDouble(QUnitID.Length_Millimetres);
					break;
				case DehydratorTypes.WashTank:
				case DehydratorTypes.ConcentricWashTank:
				case DehydratorTypes.SettlingTank:
					diameter = _prop["Diameter"].ToDouble(QUnitID.Length_Millimetres);
					break;
			}

			switch (_currentType)
			{
				case DehydratorTypes.ElectrostaticCoalescers:
				case DehydratorTypes.HeaterTreaters:
					value    = diameter * (height + .5 * diameter);
					break;

				case DehydratorTypes.MolecularSieves:
					value    = Math.Pow(diameter, 2);
					break;

				case DehydratorTypes.WashTank:
				case DehydratorTypes.ConcentricWashTank:
				case DehydratorTypes.SettlingTank:
					value    = Math.PI * Math.Pow(diameter, 2) / 4;
					break;
			}

			_prop["FoundationArea"].Parse(value, QUnitID.Area_Square_metre);
		}




		/// <summary>
		/// Check if the dehydrator is required.  Uses the water in and out parameters implicitly.
		/// </summary>
		protected virtual bool IsDehydratorRequired()
		{
			// Inlet and target percentages as written by ReadInAdapterValues.
			double waterContentOfStreamPercent         = _prop["WaterInPercentByVolume"].ToDouble(QUnitID.Dimensionless_Dimensionless);
			double requiredWaterContentInlet_percent   = _prop["WaterOutPercentByVolume"].ToDouble(QUnitID.Dimensionless_Dimensionless);

			// Requires inlet water above zero and strictly above the target. Equal values, e.g. 1
			// and 1, count as not required.
			return waterContentOfStreamPercent > 0.0d && (waterContentOfStreamPercent > requiredWaterContentInlet_percent);
		}




		internal bool IsProducingWater
		{
			get
			{
				// Sieves and None produce no water outlet. Every other listed type does, and any
				// other value throws.
				DehydratorTypes type = DehydratorType;

				switch (type)
				{
					case DehydratorTypes.MolecularSieves:
					case DehydratorTypes.None:
						return false;

					case DehydratorTypes.ElectrostaticCoalescers:
					case DehydratorTypes.HeaterTreaters:
					case DehydratorTypes.DesaltElectrostaticCoalescers:
					case DehydratorTypes.WashTank:
					case DehydratorTypes.ConcentricWashTank:
					case DehydratorTypes.SettlingTank:
						return true;

					default:
						throw new ArgumentOutOfRangeException("dehydratorType", type, "Unknown dehydrator type");
				}
			}
		}




		#region IQTechnicalEngine Members

		/// <summary>
		/// Same storage as subAdapter, so setting either changes what all the calculation methods
		/// read.
		/// </summary>
		internal IDehydratorAdaptor Adapter
		{
			get { return subAdapter; }
			set { subAdapter = value; }
		}




		/// <summary>
		/// One run: sync the type from the "Type" property, compute targets, and stop with zeroed
		/// results if no dehydration is needed. Otherwise possibly force the type for desalting,
		/// split the stream, size the chosen type, and compute the footprint. Any exception is
		/// reported and the component zeroed instead of being passed on.
		/// </summary>
		void IQTechnicalEngine.Calculate()
		{
			try
			{
				DehydratorTypes localDehydratorType = (DehydratorTypes)(_prop["Type"].ToInt());

				// A type changed through the "Type" property is applied here through the setter,
				// rebuilding the property set before any values are read.
				if(_currentType != localDehydratorType)
				{
					DehydratorType = localDehydratorType;
				}

				ReadInAdapterValues();

				if (!IsDehydratorRequired())
				{
					// Returns before Flash, so the outlets hold what the zero routine set, and
					// train count and capacity are cleared to null.
					ZeroThisComponent();
					_prop["NumberOfTrains"].ResetToNull();
					_prop["CapacityPerTrain"].ResetToNull();
					return;
				}

				if (Adapter != null)
				{
					int localIntType = _prop["Type"].ToInt();

					if (Adapter.IsDesaltElectrostaticRequired)
					{
						// When desalting is required and Type holds any code other than 0, 5, 6 or
						// 7, Type is unlocked and set to 0. _currentType is not changed here, so
						// the new type takes effect through the check at the top of the next
						// Calculate.
						if (localIntType != 0 && localIntType != 7 && localIntType != 5 && localIntType != 6)
						{
							_prop["Type"].IsLocked = false;
							_prop["Type"].Parse(0);
						}
					}
				}

				// Throws when the inlet has no flow or no hydrocarbon flow; the catch below
				// handles it.
				Flash();

				switch (_currentType)
				{
					case DehydratorTypes.ElectrostaticCoalescers: CalculateElectrostaticCoalescerOnly(); break;
					case DehydratorTypes.HeaterTreaters:          CalculateHeaterTreaterOnly();          break;
					case DehydratorTypes.MolecularSieves:         CalculateMolecularSieveOnly();         break;
					case DehydratorTypes.ConcentricWashTank:      CalculateConcentricWashTankOnly();     break;
					case DehydratorTypes.SettlingTank:            CalculateSettlingTankOnly();           break;
					case DehydratorTypes.WashTank:                CalculateWashTankOnly();               break;
					default:
						// Nothing with DSEL and None as dehy.
						break;
				}

				// Runs after sizing because it reads the Height and Diameter just written.
				CalculateFoundationArea();
			}
			catch (Exception ex)
			{
				// Reports the failure first, then zeroes the component so that no partial sizing
				// remains.
				RaiseCalculationFailureMessage(ex.Message);
				ZeroThisComponent();
			}
		}




		QProperties IQTechnicalEngine.Properties
		{
			// The setter replaces the whole property collection that every method here indexes by
			// name.
			get { return _prop; }
			set { _prop = value; }
		}

		#endregion

		#endregion




		#region Property Name Constants
		/// <summary>
		/// Key strings shared by all types. They match the literal keys used in the methods above.
		/// </summary>
		static public class General
		{
			static public class PropertyName
			{
				public const string Type                   = "Type";
				public const string NumberOfTrains         = "NumberOfTrains";
				public const string CapacityPerTrain       = "CapacityPerTrain";
				public const string WaterInPercentByVolume = "WaterInPercentByVolume";
				public const string WaterOutPercentByVolume = "WaterOutPercentByVolume";
				public const string FoundationArea         = "FoundationArea";
			}
		}


		/// <summary>
		/// Heater treater keys. InputPressure maps to "Pressure", the key that receives the 20%
		/// design pressure, and InputTemperature maps to "TemperatureIn".
		/// </summary>
		static public class HeaterTreater
		{
			static public class PropertyName
			{
				public const string Method          = "Method";
				public const string Material        = "Material";
				public const string HeadType        = "HeadType";
				/// <summary>
				/// Same key that CalculateHeaterTreaterOnly writes with the raised design pressure.
				/// </summary>
				public const string InputPressure   = "Pressure";
				public const string Diameter        = "Diameter";
				public const string Height          = "Height";
				public const string Corrosion       = "Corrosion";
				public const string DesignStress    = "DesignStress";
				public const string WeldEfficiency  = "WeldEfficiency";
				public const string WallDensity     = "WallDensity";
				public const string Internals       = "Internals";
				public const string HeadThickness   = "HeadThickness";
				public const string ShellThickness  = "ShellThickness";
				public const string Weight          = "Weight";
				public const string OilDensity      = "OilDensity";
				public const string WaterDensity    = "WaterDensity";
				public const string OilFlow         = "OilFlow";
				public const string LiquidFlow      = "LiquidFlow";
				public const string InputTemperature = "TemperatureIn";
				public const string OutputTemperature = "OutputTemperature";
				public const string Duty            = "Duty";
				public const string StreamPressure  = "StreamPressure";
				public const string Area            = "Area";
				public const string OperatingTemperature = "OperatingTemperature";
			}


		}
		/// <summary>
		/// Coalescer keys, including the three salt-related density values with their own display
		/// labels.
		/// </summary>
		static public class ElectrostaticCoalescer
		{
			static public class PropertyName
			{
				public const string Method           = "Method";
				public const string Material         = "Material";
				public const string HeadType         = "HeadType";
				public const string InputPressure    = "Pressure";
				public const string Diameter         = "Diameter";
				public const string Height           = "Height";
				public const string Corrosion        = "Corrosion";
				public const string DesignStress     = "DesignStress";
				public const string WeldEfficiency   = "WeldEfficiency";
				public const string WallDensity      = "WallDensity";
				public const string Internals        = "Internals";
				public const string HeadThickness    = "HeadThickness";
				public const string ShellThickness   = "ShellThickness";
				public const string Weight           = "Weight";
				public const string OilDensity       = "OilDensity";
				public const string WaterDensity     = "WaterDensity";
				public const string OilFlow          = "OilFlow";
				public const string LiquidFlow  = "LiquidFlow";
				public const string InputTemperature = "TemperatureIn";
				public const string OutputTemperature = "OutputTemperature";
				public const string OutputPressure    = "OutputPressure";
				public const string Duty             = "Duty";
				public const string StreamPressure   = "StreamPressure";
				public const string TransformerRating  = "TransformerRating";
				public const string Area       = "Area";
				public const string NumberOfTransformers = "NumberOfTransformers";
				public const string SaltyCrude       = "SaltyCrude";
				public const string ProductCrude     = "ProductCrude";
				public const string DilutionWater    = "DilutionWater";
			}
		}

		/// <summary>
		/// Tank keys, covering wash, concentric wash and settling tanks.
		/// </summary>
		public static class Tanks
		{
			public static class PropertyName
			{
				public const string Volume              = "Volume";
				public const string Diameter            = "Diameter";
				public const string Height              = "Height";
				public const string OilFlow             = "OilFlow";
				public const string LiquidFlow          = "LiquidFlow";
				public const string OilDensity          = "OilDensity";
				public const string WaterDensity        = "WaterDensity";
				public const string StreamPressure      = "StreamPressure";
				public const string StreamTemperature   = "StreamTemperature";
				public const string OutputTemperature   = "OutputTemperature";
			}
		}

		/// <summary>
		/// Sieve keys. InputPressure maps to "Pressure", which CalculateMolecularSieveOnly raises
		/// for the vessel calculation and then restores.
		/// </summary>
		static public class MolecularSieve
		{
			static public class PropertyName
			{
				public const string OilFlow          = "OilFlow";
				public const string LiquidFlow     = "LiquidFlow";
				public const string InputPressure    = "Pressure";
				public const string StreamPressure   = "StreamPressure";
				public const string StreamTemperature = "StreamTemperature";

				public const string Method           = "Method";
				public const string Material         = "Material";
				public const string HeadType         = "HeadType";
				public const string Diameter         = "Diameter";
				public const string Height           = "Height";
				public const string Corrosion        = "Corrosion";
				public const string DesignStress     = "DesignStress";
				public const string WeldEfficiency   = "WeldEfficiency";
				public const string WallDensity      = "WallDensity";
				public const string Internals        = "Internals";
				public const string HeadThickness    = "HeadThickness";
				public const string ShellThickness   = "ShellThickness";
				public const string Weight           = "Weight";

				public const string Area             = "Area";
				public const string BedWeight        = "BedWeight";
				public const string OutputTemperature = "OutputTemperature";
			}
		}
		#endregion
	}
}
