/*
 * Sizes an LNG pump package in three stages (in-tank, processing feed and send-out) from adapter
 * inputs and technical database constants, and writes every result into named properties in
 * _qPropTE. Both Calculate and Recalculate run CalculateLngPumping. That method first makes sure
 * an adapter and the product-export subcomponent exist. It then computes capacity, differential
 * pressures, power, pump counts, duty and weight in that order, because each step reads back
 * properties written by the steps before it. The send-out differential depends on the
 * subcomponent's pipeline inlet pressure, and when the demethaniser flag is off every
 * processing-feed result is reset to null.
 */
using System;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Lng
{
	/// <summary>
	/// LNG Pumping Component encapsulates the functionality for solving the power requirement of a pump package
	/// for pumping LNG from storage tanks to Receiving/Export Pipelines (SRTG Sheet 6.07, SRTG 8.3.4) for
	/// LNG Offloading from a jetty to off-plot storage (SRTG Section 9.5)
	/// </summary>
	[PropertiesFromResource(PropertyListSourceResourceName = "RalnoTo.Questor.Lng.LngPumping.QProperties.xml")]
	public class LngPumping : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IContainerComponent
	{
		#region Xml property names

		/// <summary>
		/// Relates to names of properties located in resource file LngPumping.QProperties.xml
		/// </summary>
		public static class PropertyName
		{
			/// <summary>
			/// Each constant must match a property name in the XML resource, because it is used
			/// both as an indexer key into _qPropTE and as a case label in Recalculate.
			/// </summary>
			public const string CapacityLng =   "CapacityLng";
			public const string LngSendOutCapacity = "LngSendOutCapacity";
			public const string GasSendOutRate = "GasSendOutRate";
			public const string Density = "Density";
			public const string ExportPipelineLength = "ExportPipelineLength";
			public const string ExportPipelineMaterial = "ExportPipelineMaterial";
			public const string FinalPumpingStageExitPressure = "FinalPumpingStageExitPressure";
			public const string InTank_PumpDifferentialPressure = "InTank_PumpDifferentialPressure";
			public const string InTank_TotalPumpPower = "InTank_TotalPumpPower";
			public const string InTank_NumberOfPumps = "InTank_NumberOfPumps";
			public const string InTank_DutyPerPump = "InTank_DutyPerPump";
			public const string InTank_PumpWeight = "InTank_PumpWeight";
			public const string LngProcessingFeed_PumpDifferentialPressure = "LngProcessingFeed_PumpDifferentialPressure";
			public const string LngProcessingFeed_TotalPumpPower = "LngProcessingFeed_TotalPumpPower";
			public const string LngProcessingFeed_NumberOfPumps = "LngProcessingFeed_NumberOfPumps";
			public const string LngProcessingFeed_DutyPerPump = "LngProcessingFeed_DutyPerPump";
			public const string LngProcessingFeed_PumpWeight = "LngProcessingFeed_PumpWeight";
			public const string LngProcessingFeed_PumpArea = "LngProcessingFeed_PumpArea";
			public const string SendOut_PumpDifferentialPressure = "SendOut_PumpDifferentialPressure";
			public const string SendOut_TotalPumpPower = "SendOut_TotalPumpPower";
			public const string SendOut_NumberOfPumps = "SendOut_NumberOfPumps";
			public const string SendOut_DutyPerPump = "SendOut_DutyPerPump";
			public const string SendOut_PumpWeight = "SendOut_PumpWeight";
			public const string SendOut_PumpArea = "SendOut_PumpArea";
		}
		#endregion

		/// <summary>
		/// Pump power groups of the LNG pumping package
		/// </summary>
		public enum LngPumpingPumpPower
		{
			InTank = 5700,
			LngProcessingFeed = 5800,
			SendOut = 5900,
		}

		#region private members
		/// <summary>
		/// Property definitions are loaded once per type by the static constructor, and each
		/// instance refreshes its unit categories against this shared list.
		/// </summary>
		private static readonly QProperties _PropertyListForType;

		/// <summary>
		/// Source of the raw inputs. It stays null after the display-name constructor until
		/// CalculateLngPumping substitutes DefaultLngPumpingAdapter.
		/// </summary>
		private ILngPumpingAdapter _Adapter;
		/// <summary>
		/// The product-export subcomponent is created under this name and later found by it, so
		/// creation and lookup must use the same string.
		/// </summary>
		private const string LNG_PUMPING_PRODUCT_EXPORT_NAME = "LNG pumping product export";

		static LngPumping()
		{
			_PropertyListForType =
				GetPropertiesFromResource("RalnoTo.Questor.Lng.LngPumping.QProperties.xml", typeof(PropertyName));
		}

		private void InitPropertiesInstance()
		{
			RefreshUnitCategoriesForProperties(_PropertyListForType, null);
		}

		/// <summary>
		/// Constructor to create a new instance of the LNG Pumping Component
		/// </summary>
		/// <param name="displayName"></param>
		public LngPumping(string displayName) : base(displayName)
		{
			Init();
		}

		/// <summary>
		/// Constructor to create a new instance of the LNG Pumping Component
		/// </summary>
		/// <param name="adapter"></param>
		/// <param name="displayName"></param>
		public LngPumping(string displayName, ILngPumpingAdapter adapter) : base(displayName, adapter as ICompAdapter)
		{
			// The adapter is also handed to the base as ICompAdapter; if it does not implement
			// that interface, the 'as' cast passes null to the base.
			_Adapter = adapter;
			Init();
		}

		private void Init()
		{
			InitPropertiesInstance();
			// Starts with an empty subproject; the product-export subcomponent is added on the
			// first calculation, not here.
			base.subProject = new QFieldDevSubProject(Name + "SubProject");
			InitCustomQValueValidators();
		}

		// Configure used QValueValidator instances after the instance has been initialized from xml-resource.
		private void InitCustomQValueValidators()
		{
			// Each duty property receives the total-power property of its own pump group, so the
			// three validators stay paired stage by stage.
			_qPropTE[PropertyName.InTank_DutyPerPump].Validator =
						new DutyPerPumpQValueValidator(_qPropTE[PropertyName.InTank_TotalPumpPower]);
			_qPropTE[PropertyName.LngProcessingFeed_DutyPerPump].Validator =
						new DutyPerPumpQValueValidator(_qPropTE[PropertyName.LngProcessingFeed_TotalPumpPower]);
			_qPropTE[PropertyName.SendOut_DutyPerPump].Validator =
						new DutyPerPumpQValueValidator(_qPropTE[PropertyName.SendOut_TotalPumpPower]);
		}

		private void LoadDefaults()
		{
			// No separate default table is loaded: a full calculation writes every value from the
			// adapter and the technical database.
			CalculateLngPumping();
		}
		#endregion

		#region public members


		/// <summary>
		/// Returns LNG Product Export subcomponent
		/// </summary>
		public LngPumpingProductExport LngProductExport
		{
			get
			{
				// Null until the first CalculateLngPumping has added the subcomponent to the
				// subproject.
				var component = subProject.FindComponentByName(LNG_PUMPING_PRODUCT_EXPORT_NAME);
				return component != null ? (LngPumpingProductExport)component : null;
			}
		}

		/// <summary>
		/// Computation of all spreadsheet elements specific to LNG pumping.  See Sheet 6.07.
		/// </summary>
		private QValueList CalculateLngPumping()
		{
			// Falls back to fixed defaults so the later steps can read the adapter without null
			// checks. Once assigned, the adapter is kept for all later passes.
			if (_Adapter == null)
			{
				_Adapter = new DefaultLngPumpingAdapter();
			}
			QFieldDevSubComponent subComponent = null;
			// The subcomponent is created only while the subproject is empty. Otherwise the
			// existing one is found by its fixed name, so repeated passes reuse the same
			// subcomponent.
			if (subProject.SubComponents.Length == 0)
			{
				subComponent = CreateSubComponent((int)Lng.ComponentSubType.LngProductExport,
					LNG_PUMPING_PRODUCT_EXPORT_NAME);
				subProject.AddComponent(subComponent);
			}
			else
			{
				subComponent = (QFieldDevSubComponent)subProject.FindComponentByName(LNG_PUMPING_PRODUCT_EXPORT_NAME);
			}
			// Read once so that every stage in this pass uses the same flag value.
			var processDemethanisationSelected = _Adapter.ProcessDemethaniserSelected;


			// Collects the values returned by each step as the list of properties this pass wrote,
			// which Recalculate hands back to its caller.
			var newProperties = new QValueList();


			// Capacity must come first, because both the power and pump-count steps read
			// CapacityLng back in barrels per day.
			newProperties.Append(CalculateDesignCapacity(
				_qPropTE[PropertyName.CapacityLng],
				_qPropTE[PropertyName.LngSendOutCapacity])
				);

			newProperties.Append(CalculateGasSendOutRate(_qPropTE[PropertyName.GasSendOutRate]));

			newProperties.Append(CalculateLiquidDensity(_qPropTE[PropertyName.Density]));


			// From here on the order matters. Power reads the differentials, pump counts read
			// power, duty reads counts, and weight reads power, counts and duty.
			newProperties.Append(CalculatePumpDifferentialPressure(
				_qPropTE[PropertyName.InTank_PumpDifferentialPressure],
				_qPropTE[PropertyName.LngProcessingFeed_PumpDifferentialPressure],
				_qPropTE[PropertyName.SendOut_PumpDifferentialPressure],
				_qPropTE[PropertyName.FinalPumpingStageExitPressure],
				processDemethanisationSelected));

			newProperties.Append(CalculatePumpPower(
				_qPropTE[PropertyName.CapacityLng],
				_qPropTE[PropertyName.InTank_PumpDifferentialPressure],
				_qPropTE[PropertyName.InTank_TotalPumpPower],
				_qPropTE[PropertyName.LngProcessingFeed_PumpDifferentialPressure],
				_qPropTE[PropertyName.LngProcessingFeed_TotalPumpPower],
				_qPropTE[PropertyName.SendOut_PumpDifferentialPressure],
				_qPropTE[PropertyName.SendOut_TotalPumpPower],
				processDemethanisationSelected));

			newProperties.Append(CalculateNumberOfPumps(
				_qPropTE[PropertyName.CapacityLng],
				_qPropTE[PropertyName.InTank_TotalPumpPower],
				_qPropTE[PropertyName.LngProcessingFeed_TotalPumpPower],
				_qPropTE[PropertyName.SendOut_TotalPumpPower],
				_qPropTE[PropertyName.InTank_NumberOfPumps],
				_qPropTE[PropertyName.LngProcessingFeed_NumberOfPumps],
				_qPropTE[PropertyName.SendOut_NumberOfPumps],
				processDemethanisationSelected));

			newProperties.Append(CalculateDutyPerPump(
				_qPropTE[PropertyName.InTank_NumberOfPumps],
				_qPropTE[PropertyName.LngProcessingFeed_NumberOfPumps],
				_qPropTE[PropertyName.SendOut_NumberOfPumps],
				_qPropTE[PropertyName.InTank_DutyPerPump],
				_qPropTE[PropertyName.LngProcessingFeed_DutyPerPump],
				_qPropTE[PropertyName.SendOut_DutyPerPump],
				processDemethanisationSelected));

			newProperties.Append(CalculatePowerWeight(
				_qPropTE[PropertyName.InTank_TotalPumpPower],
				_qPropTE[PropertyName.LngProcessingFeed_TotalPumpPower],
				_qPropTE[PropertyName.SendOut_TotalPumpPower],
				_qPropTE[PropertyName.InTank_NumberOfPumps],
				_qPropTE[PropertyName.LngProcessingFeed_NumberOfPumps],
				_qPropTE[PropertyName.SendOut_NumberOfPumps],
				_qPropTE[PropertyName.InTank_DutyPerPump],
				_qPropTE[PropertyName.LngProcessingFeed_DutyPerPump],
				_qPropTE[PropertyName.SendOut_DutyPerPump],
				_qPropTE[PropertyName.InTank_PumpWeight],
				_qPropTE[PropertyName.LngProcessingFeed_PumpWeight],
				_qPropTE[PropertyName.SendOut_PumpWeight],
				_qPropTE[PropertyName.LngProcessingFeed_PumpArea],
				_qPropTE[PropertyName.SendOut_PumpArea],
				processDemethanisationSelected));

			ExportPipeline(
				_qPropTE[PropertyName.ExportPipelineLength],
				_qPropTE[PropertyName.ExportPipelineMaterial]
				);

			// Runs after the pump results, so the pipeline inlet pressure read by
			// CalculatePumpDifferentialPressure is the subcomponent's value from before this
			// recalculation.
			subComponent.CalculateMeOnly();


			var subCompProps = ((IQTechnicalEngine)subComponent).Properties;
			// The default pressures are captured only while DefaultInletPressure is still null,
			// which is the first pass; later passes keep the values recorded then.
			if (subCompProps["DefaultInletPressure"].IsNull)
			{
				subCompProps["DefaultInletPressure"].Assign(subCompProps["PressureIn"]);
				subCompProps["DefaultOutletPressure"].Assign(subCompProps["PressureOut"]);
				subCompProps["DefaultPressureLocked"].Assign(subCompProps["PipelinePressureLocked"]);
			}

			return newProperties;
		}

		/// <summary>
		/// Calculates Liquid design capacity
		/// </summary>
		private QValueList CalculateDesignCapacity(QValue DesignLngFlowrate, QValue LngSendOutCapacity)
		{

			// With the default adapter this stores 0.1 thousand barrels per day, which later steps
			// read back as 100 barrels per day.
			DesignLngFlowrate.Parse(_Adapter.CapacityLngMbblPerDay, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
			// Send-out capacity always mirrors the design flowrate just parsed.
			LngSendOutCapacity.Assign(DesignLngFlowrate);

			QValueList results = new QValueList(DesignLngFlowrate);
			results.Append(LngSendOutCapacity);
			return results;
		}

		/// <summary>
		/// Calculates Gas Send Out Rate
		/// </summary>
		private QValueList CalculateGasSendOutRate(QValue GasSendOutRate)
		{
			GasSendOutRate.Parse(_Adapter.GasSendOutRateMMScfDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
			return new QValueList(GasSendOutRate);
		}

		/// <summary>
		/// Calculates Liquid Density
		/// </summary>
		private QValueList CalculateLiquidDensity(QValue LngLiquidDensity)
		{
			LngLiquidDensity.Parse(_Adapter.DensityAPI, QUnitID.Liquid_density_Degrees_API);
			return new QValueList(LngLiquidDensity);
		}

		/// <summary>
		/// Calculates Gas Params For Export Pipeline
		/// </summary>
		private QValueList ExportPipeline(QValue GasExportPipelineLength, QValue GasExportPipelineMaterial)
		{
			// Only the length comes from the adapter; the material property is returned as it
			// currently stands.
			GasExportPipelineLength.Parse(_Adapter.GasExportPipelineLengthKm, QUnitID.Length_Kilometres);

			var results = new QValueList(GasExportPipelineLength);
			results.Append(GasExportPipelineMaterial);
			return results;
		}

		/// <summary>
		/// Calculates the differential pressures of the LNG pump stages and the final pumping stage exit pressure.
		/// </summary>
		/// <param name="PumpDiffPressureInTank"></param>
		/// <param name="PumpDiffPressureLngProcessingFeed"></param>
		/// <param name="PumpDiffPressureSendOut"></param>
		/// <param name="FinalPumpingStageExitPressure"></param>
		/// <param name="demethaniser"></param>
		/// <returns></returns>
		private QValueList CalculatePumpDifferentialPressure(
			QValue PumpDiffPressureInTank,
			QValue PumpDiffPressureLngProcessingFeed,
			QValue PumpDiffPressureSendOut,
			QValue FinalPumpingStageExitPressure,
			bool demethaniser)
		{
			// Three reference pressures come from the technical database in bara. The fourth comes
			// from the product-export subcomponent.
			double LiquidPressureInTank =
				TechnicalGlobalDatabase.GetItem(
				DataItem.LngPumpingTankPressure, QUnitID.Pressure_Bars_absolute);
			double LiquidPressureLngProcessingFeed =
				TechnicalGlobalDatabase.GetItem(
				DataItem.LngPumpingPressureLngProcessingFeed, QUnitID.Pressure_Bars_absolute);
			double LiquidPressureSendOut =
				TechnicalGlobalDatabase.GetItem(
				DataItem.LngPumpingPressureSendOut, QUnitID.Pressure_Bars_absolute);
			// LngProductExport must already exist here, which CalculateLngPumping guarantees by
			// creating it before this step.
			double PressureLngProcessingFeed =
				LngProductExport.GasExportPipelinePressureIn.ToDouble(QUnitID.Pressure_Bars_absolute);  //Same pressure as Gas Export Pipeline

			// Pump #1 Differential = LNG processing feed pressure - tank pressure
			double MinimumPumpDifferentialPressureInTank =
				LiquidPressureLngProcessingFeed - LiquidPressureInTank;

			// Parsing and then reading back means the later steps use the value as stored in the
			// property rather than the local result.
			PumpDiffPressureInTank.Parse(MinimumPumpDifferentialPressureInTank, QUnitID.Pressure_Bars_absolute);
			MinimumPumpDifferentialPressureInTank = PumpDiffPressureInTank.ToDouble(QUnitID.Pressure_Bars_absolute);

			// Pressure at the processing-feed inlet: the tank pressure plus the stage-1
			// differential.
			double TotalPressureLngProcessingFeed =
				MinimumPumpDifferentialPressureInTank + LiquidPressureInTank;

			// Pump #2 Differential = send out pressure - TotalPressureLngProcessingFeed
			double PumpDiffPressureLng1 =
				LiquidPressureSendOut - TotalPressureLngProcessingFeed;
			// The stage-2 differential is parsed and read back as well, before the demethaniser
			// branch decides whether it is kept.
			PumpDiffPressureLngProcessingFeed.Parse(PumpDiffPressureLng1, QUnitID.Pressure_Bars_absolute);
			PumpDiffPressureLng1 =
				PumpDiffPressureLngProcessingFeed.ToDouble(QUnitID.Pressure_Bars_absolute);

			double Stage2Pressure = PumpDiffPressureLng1 + TotalPressureLngProcessingFeed;
			double PumpDiffPressureLng2 = 0.0;
			// With a demethaniser, the send-out pumps start from the stage-2 pressure. Without
			// one, they start from the processing-feed pressure and the stage-2 differential
			// property is nulled.
			if (demethaniser)
			{
				PumpDiffPressureLng2 = Stage2Pressure;
			}
			else
			{
				PumpDiffPressureLng2 = TotalPressureLngProcessingFeed;
				PumpDiffPressureLngProcessingFeed.ResetToNull();
			}

			double PumpDiffPressureSendOutConstant = TechnicalGlobalDatabase.GetItem(
				DataItem.LngPumpingDifferentialPipelineUpHill, QUnitID.Pressure_Bars_absolute);

			double Export80Mbar = TechnicalGlobalDatabase.GetItem(
				DataItem.LngPumpingExportPipelinePressure, QUnitID.Pressure_Bars_absolute);

			// Example with tank 1, feed 8, send-out 30 and pipeline inlet 70 bara: stage 1 = 7,
			// feed total = 8, stage 2 = 22 and stage-2 pressure = 30. With the demethaniser the
			// upstream pressure is 30, so send-out = 40 plus the two database constants. Without
			// it the upstream pressure is 8, so send-out = 62 plus the constants.
			double pumpDiffPressureSendOut = PressureLngProcessingFeed - PumpDiffPressureLng2;
			pumpDiffPressureSendOut += PumpDiffPressureSendOutConstant;
			pumpDiffPressureSendOut += Export80Mbar;
			PumpDiffPressureSendOut.Parse(pumpDiffPressureSendOut, QUnitID.Pressure_Bars_absolute);
			pumpDiffPressureSendOut =
				PumpDiffPressureSendOut.ToDouble(QUnitID.Pressure_Bars_absolute);

			var results = new QValueList(PumpDiffPressureInTank,
				PumpDiffPressureLngProcessingFeed,
				PumpDiffPressureSendOut);


			// Adds the upstream pressure back, so the exit pressure is the pipeline inlet plus the
			// two constants (70 plus constants in the example) in either branch, as long as the
			// stored send-out differential equals the computed one.
			double FinalPumpingStageExitPressureValue = pumpDiffPressureSendOut + PumpDiffPressureLng2;
			FinalPumpingStageExitPressure.Parse(FinalPumpingStageExitPressureValue, QUnitID.Pressure_Bars_absolute);
			results.Append(FinalPumpingStageExitPressure);
			return results;
		}

		/// <summary>
		/// Calculates LNG Pumping Power
		/// </summary>
		private QValueList CalculatePumpPower(
			QValue ExportRate,
			QValue InTankPumpDifferentialPressure,
			QValue PumpingPowerInTank,
			QValue LngProcessingFeedPumpDifferentialPressure,
			QValue PumpingPowerLngProcessingFeed,
			QValue SendOutPumpDifferentialPressure,
			QValue PumpingPowerSendOut,
			bool demethaniser)
		{
			// Capacity is read in barrels per day, so the thousand-barrel value stored earlier
			// comes back scaled by the unit conversion.
			double exportRate = ExportRate.ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
			double exportRatePerHour = exportRate / 24.0d;
			// Divisor used, together with 36, for the processing-feed and send-out powers.
			double bblPerd = TechnicalGlobalDatabase.
				GetItem(DataItem.LngBblsPerCubicMetre, QUnitID.Dimensionless_Dimensionless);
			var inTankFieldDiffPressure = InTankPumpDifferentialPressure.ToDouble(QUnitID.Pressure_Bars_absolute);
			var processingFieldDiffPressure = LngProcessingFeedPumpDifferentialPressure.ToDouble(QUnitID.Pressure_Bars_absolute);
			var sendOutPressure = SendOutPumpDifferentialPressure.ToDouble(QUnitID.Pressure_Bars_absolute);

			// The in-tank power divides the daily rate by 24 and 36 and then by 0.7; unlike the
			// other two stages, it does not use the database factor. Example: 100 bbl/d and 10 bar
			// give 100 × 10 / 24 / 36 / 0.7 ≈ 1.65 kW.
			double resultInTank = (exportRate * inTankFieldDiffPressure / 24 / 36) / 0.7;

			// Processing-feed power is hourly rate × differential / (36 × factor), and send-out
			// below uses the same formula with its own differential.
			double ratioBblToCubicMetre = exportRatePerHour * processingFieldDiffPressure /
									   (36.0d * bblPerd);
			double resultLngProcessingFeed = ratioBblToCubicMetre;

			ratioBblToCubicMetre = exportRatePerHour * sendOutPressure /
										(36.0d * bblPerd);
			double resultSendOut = ratioBblToCubicMetre;

			PumpingPowerInTank.Parse(resultInTank, QUnitID.Mechanical_power_Kilowatts);
			// The processing-feed power is always computed but stored only when the demethaniser
			// is selected; otherwise the property is nulled.
			if (demethaniser)
			{
				PumpingPowerLngProcessingFeed.Parse(resultLngProcessingFeed, QUnitID.Mechanical_power_Kilowatts);
			}
			else
			{
				PumpingPowerLngProcessingFeed.ResetToNull();
			}
			PumpingPowerSendOut.Parse(resultSendOut, QUnitID.Mechanical_power_Kilowatts);
			return new QValueList(PumpingPowerInTank,
				PumpingPowerLngProcessingFeed,
				PumpingPowerSendOut);
		}

		/// <summary>
		/// Calculates number of LNG Pumping Units For:
		///	InTankPump Power,
		///	LNG Processing Feed Power...
		/// </summary>
		private QValueList CalculateNumberOfPumps(
			QValue ExportRate,
			QValue PumpingPowerInTank,
			QValue PumpingPowerLngProcessingFeed,
			QValue PumpingPowerSendOut,
			QValue NumberOfPumpsInTank,
			QValue NumberOfPumpsLngProcessingFeed,
			QValue NumberOfPumpsSendOut,
			bool demethaniser)
		{
			// Powers are converted from kW to MW for the pump-count rule below.
			var powerLngProcessingFeed = PumpingPowerLngProcessingFeed.ToDouble(QUnitID.Mechanical_power_Kilowatts) / 1000; // Convert to MW
			var powerSendOut = PumpingPowerSendOut.ToDouble(QUnitID.Mechanical_power_Kilowatts) / 1000;  // Convert to MW

			double maxCapacity =
				TechnicalGlobalDatabase.GetItem(DataItem.LngPumpingMaxUnitCapacity, QUnitID.Liquid_volume_flow_Barrels_per_day);
			// In-tank count is capacity over the maximum unit capacity, rounded up to a whole
			// number, plus one. Example: 100 bbl/d with a maximum of 50 bbl/d gives 2 + 1 = 3.
			int n1 = (int)Maths.RoundUp(ExportRate.ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) / maxCapacity, 0) + 1;
			// The other two stages use power / 5 + 2, truncated by the int cast and never below
			// two. Example: 12 MW gives 4.4, stored as 4, and 0.5 MW gives 2.1, stored as 2.
			int n2 = (int)System.Math.Max(powerLngProcessingFeed / 5.0 + 2.0, 2.0);
			int n3 = (int)System.Math.Max(powerSendOut / 5.0 + 2.0, 2.0);


			NumberOfPumpsInTank.Parse(n1);
			if (demethaniser)
			{
				NumberOfPumpsLngProcessingFeed.Parse(n2);
			}
			else
			{
				NumberOfPumpsLngProcessingFeed.ResetToNull();
			}

			NumberOfPumpsSendOut.Parse(n3);
			return new QValueList(NumberOfPumpsInTank, NumberOfPumpsLngProcessingFeed, NumberOfPumpsSendOut);
		}
		/// <summary>
		/// Calculates Duty For LNG Pump.
		/// </summary>
		private QValueList CalculateDutyPerPump(
			QValue NumberOfPumpsInTank,
			QValue NumberOfPumpsLngProcessingFeed,
			QValue NumberOfPumpsSendOut,
			QValue DutyPerPumpInTank,
			QValue DutyPerPumpLngProcessingFeed,
			QValue DutyPerPumpSendOut,
			bool demethaniser)
		{
			// Counts are read back from the properties, so a count stored in its property rather
			// than the value just computed still drives the duty.
			int numberOfPumpsInTank = NumberOfPumpsInTank.ToInt();
			int numberOfPumpsLngProcessingFeed = NumberOfPumpsLngProcessingFeed.ToInt();
			int numberOfPumpsSendOut = NumberOfPumpsSendOut.ToInt();

			// Duty in percent is 100 spread over n - 1 pumps and rounded up by Maths.RoundUp; it
			// is 100 when n is 1 or less. Example: 3 pumps give 100 / 2 = 50.
			double dutyPerPumpInTank = Maths.RoundUp(100.0 / (double)System.Math.Max(numberOfPumpsInTank - 1, 1));
			double dutyPerPumpLngProcessingFeed = Maths.RoundUp(100.0 / (double)System.Math.Max(numberOfPumpsLngProcessingFeed - 1, 1));
			double dutyPerPumpSendOut = Maths.RoundUp(100.0 / (double)System.Math.Max(numberOfPumpsSendOut - 1, 1));

			DutyPerPumpInTank.Parse(dutyPerPumpInTank);
			if (demethaniser)
			{
				DutyPerPumpLngProcessingFeed.Parse(dutyPerPumpLngProcessingFeed);
			}
			else
			{
				DutyPerPumpLngProcessingFeed.ResetToNull();
			}
			DutyPerPumpSendOut.Parse(dutyPerPumpSendOut);
			return new QValueList(DutyPerPumpInTank, DutyPerPumpLngProcessingFeed, DutyPerPumpSendOut);

		}
		/// <summary>
		/// Table lookup of pump weight in tonnes for a power in kW. PumpAreaM2 uses the same table
		/// and key column but returns the area column.
		/// </summary>
		private double PumpWeightTe(double PowerKW)
		{
			return TechnicalGlobalDatabase.GetItemFromTable<int>(
				DataItem.LngPumpSizeRange2Gpm100,
				PowerKW,
				(int)DataItem.LngPumpSizeRange2Kwe100,
				QUnitID.Mechanical_power_Kilowatts,
				(int)DataItem.LngPumpSizeRange2Weight100,
				QUnitID.Mass_Tonnes);
		}

		private double PumpAreaM2(double powerKW)
		{
			return TechnicalGlobalDatabase.GetItemFromTable<int>(
				DataItem.LngPumpSizeRange2Gpm100,
				powerKW,
				(int)DataItem.LngPumpSizeRange2Kwe100,
				QUnitID.Mechanical_power_Kilowatts,
				(int)DataItem.LngPumpSizeRange2Area100,
				QUnitID.Area_Square_metre);
		}

		/// <summary>
		/// Calculates LNG Pump Weight.
		/// </summary>
		/// <param name="PumpingPowerInTank"></param>
		/// <param name="PumpingPowerLngProcessingFeed"></param>
		/// <param name="PumpingPowerSendOut"></param>
		/// <param name="NumberOfPumpsInTank"></param>
		/// <param name="NumberOfPumpsLngProcessingFeed"></param>
		/// <param name="NumberOfPumpsSendOut"></param>
		/// <param name="DutyPerPumpInTank"></param>
		/// <param name="DutyPerPumpLngProcessingFeed"></param>
		/// <param name="DutyPerPumpSendOut"></param>
		/// <param name="PumpWeightInTank"></param>
		/// <param name="PumpWeightLngProcessingFeed"></param>
		/// <param name="PumpWeightSendOut"></param>
		/// <param name="demethaniser"></param>
		/// <param name="PumpAreaLngProcessingFeed"></param>
		/// <param name="PumpAreaSendOut"></param>
		/// <returns></returns>
		private QValueList CalculatePowerWeight(
			QValue PumpingPowerInTank, QValue PumpingPowerLngProcessingFeed, QValue PumpingPowerSendOut,
			QValue NumberOfPumpsInTank, QValue NumberOfPumpsLngProcessingFeed, QValue NumberOfPumpsSendOut,
			QValue DutyPerPumpInTank, QValue DutyPerPumpLngProcessingFeed, QValue DutyPerPumpSendOut,
			QValue PumpWeightInTank, QValue PumpWeightLngProcessingFeed, QValue PumpWeightSendOut,
			QValue PumpAreaLngProcessingFeed, QValue PumpAreaSendOut,
			bool demethaniser)
		{
			double total, number, duty, oneUnitPowerInKw, area, oneUnitWeight;

			oneUnitPowerInKw = PumpingPowerInTank.ToDouble(QUnitID.Mechanical_power_Kilowatts);
			number = NumberOfPumpsInTank.ToDouble(QUnitID.Dimensionless_Dimensionless);
			duty = DutyPerPumpInTank.ToDouble(QUnitID.Dimensionless_Dimensionless);
			// The power looked up is the stage's total power scaled by the duty percentage.
			// Example: 1000 kW at 50 % gives 500 kW, whose table weight is then multiplied by the
			// pump count.
			total = oneUnitPowerInKw * duty / 100.0d;
			double pumpWeightInTank = total;

			double result = PumpWeightTe(pumpWeightInTank) * number;
			// The in-tank stage stores a weight only; no area property is written for it.
			PumpWeightInTank.Parse(result, QUnitID.Mass_Tonnes);

			if (demethaniser)
			{
				oneUnitPowerInKw = PumpingPowerLngProcessingFeed.ToDouble(QUnitID.Mechanical_power_Kilowatts);
				number = NumberOfPumpsLngProcessingFeed.ToDouble(QUnitID.Dimensionless_Dimensionless);
				duty = DutyPerPumpLngProcessingFeed.ToDouble(QUnitID.Dimensionless_Dimensionless);
				total = oneUnitPowerInKw * duty / 100.0d;

				// The weight is looked up for one unit and multiplied by the count when stored.
				oneUnitWeight = PumpWeightTe(total);
				PumpWeightLngProcessingFeed.Parse(oneUnitWeight * number, QUnitID.Mass_Tonnes);

				// The area is the table area for the same per-unit power, multiplied by the pump
				// count.
				area = oneUnitWeight = PumpAreaM2(total) * number;
				PumpAreaLngProcessingFeed.Parse(area, QUnitID.Area_Square_metre);
			}
			else
			{
				// Both processing-feed results are nulled together, which HasLngProcessingFeed
				// relies on through the weight.
				PumpWeightLngProcessingFeed.ResetToNull();
				PumpAreaLngProcessingFeed.ResetToNull();
			}

			// The send-out stage repeats the processing-feed lookup for weight and area but is
			// always computed, whatever the demethaniser flag.
			oneUnitPowerInKw = PumpingPowerSendOut.ToDouble(QUnitID.Mechanical_power_Kilowatts);
			number = NumberOfPumpsSendOut.ToDouble(QUnitID.Dimensionless_Dimensionless);
			duty = DutyPerPumpSendOut.ToDouble(QUnitID.Dimensionless_Dimensionless);
			total = oneUnitPowerInKw * duty / 100.0d;

			oneUnitWeight = PumpWeightTe(total);
			PumpWeightSendOut.Parse(oneUnitWeight * number, QUnitID.Mass_Tonnes);

			area = PumpAreaM2(total) * number;
			PumpAreaSendOut.Parse(area, QUnitID.Area_Square_metre);

			return new QValueList(PumpWeightInTank,
				PumpWeightLngProcessingFeed,
				PumpWeightSendOut);
		}

		/// <summary>
		/// Returns the pressure of one standard atmosphere in bara.
		/// </summary>
		/// <returns></returns>
		public double AtmosphericPressureBara()
		{
			return Core.Technical.Pressure.AtmospheresToBara.Calculate(1);
		}

		/// <summary>
		/// Return the total weight of the LNG pumps in tank.
		/// </summary>
		public double InTankPumpWeight(QUnitID qunid)
		{
			// Weight getters return whatever the last calculation stored, converted to the
			// requested unit.
			return _qPropTE[PropertyName.InTank_PumpWeight].ToDouble(qunid);
		}

		/// <summary>
		/// Return the total weight of the LNG pumps for the LNG processing feed
		/// </summary>
		public double LngProcessingFeedPumpWeight(QUnitID qunid)
		{
			return _qPropTE[PropertyName.LngProcessingFeed_PumpWeight].ToDouble(qunid);
		}

		/// <summary>
		/// Return the total weight of the LNG pumps for send out
		/// </summary>
		public double SendOutPumpWeight(QUnitID qunid)
		{
			return _qPropTE[PropertyName.SendOut_PumpWeight].ToDouble(qunid);
		}

		/// <summary>
		/// Returns whether the LNG processing feed pumps have been calculated
		/// </summary>
		/// <returns></returns>
		public bool HasLngProcessingFeed()
		{
			// True only after a pass with the demethaniser selected, since only that branch writes
			// this weight.
			if (_qPropTE[PropertyName.LngProcessingFeed_PumpWeight].IsNull) return false;
			return true;
		}

		/// <summary>
		/// Calculates entire object by inspecting technical members (sub objects) implementing the IQTechnicalEngine interface.
		/// </summary>
		void IQTechnicalEngine.Calculate()
		{
			// Calculate runs the full CalculateLngPumping pass through LoadDefaults, and its
			// result list is discarded here.
			LoadDefaults();
		}

		/// <summary>
		/// Returns all, but TechnicalProperties within TechnicalGroup
		/// </summary>
		QProperties IQTechnicalEngine.Properties
		{
			get { return _qPropTE; }
			// Replacing the set is allowed, but every step indexes it by PropertyName, so the new
			// set must contain those names.
			set { _qPropTE = value; }
		}


		#endregion


		#region IRecalculable implementation
		/// <summary>
		/// Recalcualtes component if changed property is not locked
		/// </summary>
		/// <param name="ValueToRecalculate"></param>
		/// <returns>List of calculated properties</returns>

		public QValueList Recalculate(QValue ValueToRecalculate)
		{
			QValueList results = null;
			// Any listed name triggers a full recalculation. Other names, such as GasSendOutRate,
			// LngSendOutCapacity or the pump areas, fall through and return null.
			switch (ValueToRecalculate.Name)
			{
				case PropertyName.InTank_NumberOfPumps:
				case PropertyName.InTank_TotalPumpPower:
				case PropertyName.LngProcessingFeed_NumberOfPumps:
				case PropertyName.LngProcessingFeed_TotalPumpPower:
				case PropertyName.SendOut_NumberOfPumps:
				case PropertyName.SendOut_TotalPumpPower:
				case PropertyName.InTank_PumpDifferentialPressure:
				case PropertyName.LngProcessingFeed_PumpDifferentialPressure:
				case PropertyName.SendOut_PumpDifferentialPressure:
				case PropertyName.InTank_DutyPerPump:
				case PropertyName.LngProcessingFeed_DutyPerPump:
				case PropertyName.SendOut_DutyPerPump:
				case PropertyName.InTank_PumpWeight:
				case PropertyName.LngProcessingFeed_PumpWeight:
				case PropertyName.SendOut_PumpWeight:
				case PropertyName.CapacityLng:
				case PropertyName.ExportPipelineLength:
				case PropertyName.ExportPipelineMaterial:
				case PropertyName.Density:
				case PropertyName.FinalPumpingStageExitPressure:
					results = CalculateLngPumping();
					break;
			}

			return results;
		}
		#endregion

		#region ISubProjectCalculatedHandler
		/// <summary>
		/// This method is called whenever a 'SubComponent' has completed
		/// calculation, thereby reporting its results.
		/// </summary>
		/// <param name="subComponents"></param>
		public void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
		{
		}

		public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
		{
			QFieldDevSubComponent subComponent = null;
			// Only the product-export type is handled; any other type value returns null.
			if (subComponentType == (int)Lng.ComponentSubType.LngProductExport)
			{
				// The adapter is built around this component and is passed to the new
				// subcomponent.
				var cargoAdapter =
					new LngPumpingProductExportAdapter(this);

				subComponent = new LngPumpingProductExport(name, (ILngPumpingProductExportAdapter)cargoAdapter);
			}
			return subComponent;
		}

		void IContainerComponent.RemoveInvalidSubComponentProxies()
		{
		}

		#endregion

		public void CreateConfiguration()
		{
		}

		#region Technical members
		/// <summary>
		/// Shortcut accessors index _qPropTE with literal names that match the PropertyName
		/// constants.
		/// </summary>
		public QValue LngLiquidFlow { get { return _qPropTE["CapacityLng"]; } }
		public QValue GasSendOutRate { get { return _qPropTE["GasSendOutRate"]; } }
		public QValue Density{ get { return _qPropTE["Density"]; } }
		public QValue GasExportPipelineLength { get { return _qPropTE["ExportPipelineLength"]; } }
		public QValue FinalPumpingStageExitPressure { get { return _qPropTE["FinalPumpingStageExitPressure"]; } }


		/// <summary>
		/// These values come from the adapter. After the display-name constructor they need one
		/// calculation first, because that is where the default adapter is assigned.
		/// </summary>
		public double GasMolecularWeight => _Adapter.GasMolecularWeight;
		public double ElevationM => _Adapter.ElevationM;
		public double ExportPipelineOutletElevationM => _Adapter.ExportPipelineOutletElevationM;
		public double GasExportRate_MMscfd
		{
			get
			{
				// Reads the subcomponent's GasFlow in MMscf/d, and returns 0 when no subcomponent
				// has been created yet.
				var subPump = LngProductExport;
				if (subPump != null)
				{
					return ((IQTechnicalEngine)subPump).Properties["GasFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
				}
				return 0;
			}
		}
		#endregion

	}
}
