using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.Domain.Factory;

namespace RalnoTo.Questor.Domain.Component {
	/// <summary>
	/// An offshore power cable between two components: sized by the power it carries (conductor
	/// area from the current at the chosen voltage), installed by a cable lay spread and its
	/// support vessels, and costed from its length, conductor size and vessel days.
	/// </summary>
	public class PowerCableOffshore : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IRecalculable, IComponentPowerCableOffshore {
		#region Constants

		/// <summary>Cable laying rate, km per day; a buried cable is laid and trenched together at the lower rate.</summary>
		private const double LayRate_kmPerDay = 10.0;
		private const double LayAndBuryRate_kmPerDay = 4.0;
		private const double SurveyRate_kmPerDay = 20.0;
		private const double RockInstallationRate_kmPerDay = 3.0;
		private const double TestingCommissioning_days = 5.0;
		private const double MobDemob_days = 2.0;
		private const double ShoreApproach_days = 10.0;
		private const double Loadout_days = 2.0;
		/// <summary>Transit speed of the spread, km per day (about 10 knots).</summary>
		private const double TransitSpeed_kmPerDay = 444.0;

		/// <summary>Supply rate of a cable per km: a fixed part plus a part per mm² of copper per core, raised by the voltage class.</summary>
		private const double CableBaseRate_perKm = 150000.0;
		private const double CableCopperRate_perMm2Km = 350.0;
		private const double CableVoltageFactor_perKv = 0.002;
		/// <summary>Rock placed per km of cable, tonnes, and its supply rate per tonne.</summary>
		private const double RockPerKm_te = 1500.0;
		private const double RockRate_perTe = 25.0;
		/// <summary>Copper mass per mm² per km, tonnes (8.96 t/m³), and the mass of a cable relative to its copper.</summary>
		private const double CopperMass_tePerMm2Km = 0.00896;
		private const double CableToCopperMassRatio = 2.5;
		private const double ScrapRate_perTe = 1500.0;

		/// <summary>Design & project management (8 % together), insurance & certification (2 % together) and contingency, percent.</summary>
		private const double Design_percent = 5.0;
		private const double ProjMan_percent = 3.0;
		private const double Cert_percent = 1.0;
		private const double Insurance_percent = 1.0;
		private const double Contingency_percent = 15.0;

		#endregion

		#region Enumerations and option lists

		/// <summary>
		/// How a cable end is terminated.
		/// </summary>
		public enum TerminationType {
			[EnumOptionText("J-tube")]
			JTube = 0,
			[EnumOptionText("Shore approach")]
			ShoreApproach = 1,
			[EnumOptionText("Subsea connection")]
			SubseaConnection = 2
		}

		/// <summary>
		/// The standard export cable voltages, kV.
		/// </summary>
		public static class Voltage {
			internal static readonly double[] Options_kV = { 33.0, 66.0, 132.0, 150.0, 220.0, 275.0, 320.0, 400.0, 525.0 };

			public static ListDictionary GetDisplayList(QUnitID displayUnit) {
				var list = new ListDictionary();
				var voltageCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.Voltage);
				foreach (var voltage_kV in Options_kV) {
					var converted = voltageCategory.Convert(QUnitID.Voltage_kiloVolts, displayUnit, voltage_kV);
					list.Add(converted, converted);
				}
				return list;
			}
		}

		/// <summary>
		/// Copper conductors of all the rated sizes.
		/// </summary>
		private class CopperConductorArea : ConductorArea {
			internal CopperConductorArea()
				: base(new[] {
					Area_mm2.Area0035, Area_mm2.Area0050, Area_mm2.Area0070, Area_mm2.Area0095, Area_mm2.Area0120,
					Area_mm2.Area0150, Area_mm2.Area0185, Area_mm2.Area0240, Area_mm2.Area0300, Area_mm2.Area0400,
					Area_mm2.Area0500, Area_mm2.Area0630, Area_mm2.Area0800, Area_mm2.Area1000, Area_mm2.Area1200,
					Area_mm2.Area1400, Area_mm2.Area1600, Area_mm2.Area1800, Area_mm2.Area2000, Area_mm2.Area2200,
					Area_mm2.Area2400, Area_mm2.Area2600, Area_mm2.Area2800, Area_mm2.Area3000, Area_mm2.Area3200 }) {
			}
		}

		private static readonly ConductorArea _conductorArea = new CopperConductorArea();

		/// <summary>The vessels of the installation spread and the activities each is timed for.</summary>
		internal static readonly string[] Vessels = { "CableLaySpread", "Barge", "MediumAhts", "RockInstallVessel", "SurveyVessel" };
		internal static readonly string[] Activities = { "CableLaying", "TestingCommissioning", "Surveying", "RockInstallation", "MobDemob", "ShoreApproach", "TransitLoadout", "WeatherDowntime" };

		#endregion

		#region Property names

		public static class PropertyName {
			[QValueDefinition(nameof(Length), "Length", QValueType.Real, QUnitCategoryID.LengthLong)]
			public const string Length = nameof(Length);
			[QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMedium)]
			public const string WaterDepth = nameof(WaterDepth);
			[QValueDefinition(nameof(CurrentType), "Current type", typeof(global::RalnoTo.Questor.Domain.Component.CurrentType))]
			public const string CurrentType = nameof(CurrentType);
			[QValueDefinition(nameof(Power), "Power", QValueType.Real, QUnitCategoryID.PowerLarge)]
			public const string Power = nameof(Power);
			[QValueDefinition(nameof(Voltage), "Voltage", QValueType.Real, QUnitCategoryID.Voltage)]
			public const string Voltage = nameof(Voltage);
			[QValueDefinition(nameof(ConductorSize2), "Conductor size", QValueType.Real, QUnitCategoryID.AreaMedium)]
			public const string ConductorSize2 = nameof(ConductorSize2);
			[QValueDefinition(nameof(Burial), "Burial", QValueType.Boolean)]
			public const string Burial = nameof(Burial);
			[QValueDefinition(nameof(RockInstallation), "Rock installation", QValueType.Boolean)]
			public const string RockInstallation = nameof(RockInstallation);
			[QValueDefinition(nameof(ExportEndTerminationComponent), "Export end component", QValueType.Text)]
			public const string ExportEndTerminationComponent = nameof(ExportEndTerminationComponent);
			[QValueDefinition(nameof(ExportEndTerminationWaterDepth), "Export end water depth", QValueType.Real, QUnitCategoryID.LengthMedium)]
			public const string ExportEndTerminationWaterDepth = nameof(ExportEndTerminationWaterDepth);
			[QValueDefinition(nameof(ExportEndTerminationType), "Export end type", typeof(TerminationType))]
			public const string ExportEndTerminationType = nameof(ExportEndTerminationType);
			[QValueDefinition(nameof(ReceivingEndTerminationComponent), "Receiving end component", QValueType.Text)]
			public const string ReceivingEndTerminationComponent = nameof(ReceivingEndTerminationComponent);
			[QValueDefinition(nameof(ReceivingEndTerminationWaterDepth), "Receiving end water depth", QValueType.Real, QUnitCategoryID.LengthMedium)]
			public const string ReceivingEndTerminationWaterDepth = nameof(ReceivingEndTerminationWaterDepth);
			[QValueDefinition(nameof(ReceivingEndTerminationType), "Receiving end type", typeof(TerminationType))]
			public const string ReceivingEndTerminationType = nameof(ReceivingEndTerminationType);
			[QValueDefinition(nameof(DistanceToOperationsBase), "Distance to operations base", QValueType.Real, QUnitCategoryID.LengthLong)]
			public const string DistanceToOperationsBase = nameof(DistanceToOperationsBase);
			[QValueDefinition(nameof(WeatherDowntimeFactor), "Weather downtime factor", QValueType.Real)]
			public const string WeatherDowntimeFactor = nameof(WeatherDowntimeFactor);
		}

		#endregion

		#region Construction

		private IPowerCableOffshoreAdapter _adapter;

		public PowerCableOffshore(string DisplayName)
			: base(DisplayName) {
			Init();
		}

		public PowerCableOffshore(string DisplayName, string ID)
			: base(DisplayName, ID) {
			Init();
		}

		private void Init() {
			ComponentType = ComponentType.POWERCABLEOFFSHORE;
			InitCapexPropertiesFromAttributes(typeof(PropertyName));
			// One duration per vessel and activity, plus each vessel's total, all in days.
			foreach (var vessel in Vessels) {
				foreach (var activity in Activities) {
					_qPropTE.CreateProperty(vessel + activity, QValueType.Real, QUnitCategoryID.DurationDays);
				}
				_qPropTE.CreateProperty(vessel + "TotalDuration", QValueType.Real, QUnitCategoryID.DurationDays);
			}
			_qPropTE[PropertyName.Length].Parse(10.0, QUnitID.Length_Kilometres);
			_qPropTE[PropertyName.CurrentType].Parse((int)CurrentType.Ac);
			_qPropTE[PropertyName.Power].Parse(50.0, QUnitID.Mechanical_power_Megawatts);
			_qPropTE[PropertyName.Burial].Parse(true);
			_qPropTE[PropertyName.RockInstallation].Parse(false);
			_qPropTE[PropertyName.WeatherDowntimeFactor].Parse(20.0);
			// The cost sheet exists from the start: the project's cost summaries read it as soon as
			// the cable is added, before its first calculation.
			((IQCostEngine)this).Calculate();
		}

		#endregion

		#region Public members

		public IPowerCableOffshoreAdapter Adapter {
			get => _adapter;
			set {
				_adapter = value;
				((IQTechnicalEngine)this).Calculate();
			}
		}

		public ICompDecommValuesAdapter DecommAdapter { get; set; }

		public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

		/// <summary>The conductor sizes a cable can have.</summary>
		public ConductorArea ConductorArea => _conductorArea;

		public CurrentType CurrentFlowType => (CurrentType)_qPropTE[PropertyName.CurrentType].ToInt();

		public double Power_MW => _qPropTE[PropertyName.Power].ToDouble(QUnitID.Mechanical_power_Megawatts);

		public double CableLength_km => _qPropTE[PropertyName.Length].ToDouble(QUnitID.Length_Kilometres);

		/// <summary>A DC link is a bipole of two cables; an AC link one three-core cable.</summary>
		public int NumberOfCables => CurrentFlowType == CurrentType.Dc ? 2 : 1;

		/// <summary>Copper cores in each cable.</summary>
		private int CoresPerCable => CurrentFlowType == CurrentType.Dc ? 1 : 3;

		private double Voltage_kV => _qPropTE[PropertyName.Voltage].ToDouble(QUnitID.Voltage_kiloVolts);

		private double ConductorSize_mm2 => _qPropTE[PropertyName.ConductorSize2].ToDouble(QUnitID.Area_Square_millimetre);

		/// <summary>Mass of all the cables, tonnes, for decommissioning.</summary>
		public double ScrapMaterialWeight_te =>
			NumberOfCables * CoresPerCable * ConductorSize_mm2 * CopperMass_tePerMm2Km * CableToCopperMassRatio * CableLength_km;

		public double ScrapMaterialUnitRate_te => ScrapRate_perTe;

		#endregion

		#region Technical calculation

		/// <summary>
		/// Current in each conductor, A: P / (√3·V) for three-phase AC, P / (2·V) for a ±V bipole.
		/// </summary>
		internal static double CalculateCurrent_A(double power_MW, double voltage_kV, CurrentType currentType) {
			double power_W = power_MW * 1.0e6;
			double voltage_V = voltage_kV * 1.0e3;
			return currentType == CurrentType.Ac ? power_W / (Math.Sqrt(3.0) * voltage_V) : power_W / (2.0 * voltage_V);
		}

		void IQTechnicalEngine.Calculate() {
			CalculateTerminations();
			CalculateWaterDepth();
			CalculatePower();
			CalculateVoltage();
			CalculateConductorSize();
			CalculateInstallation();
		}

		QProperties IQTechnicalEngine.Properties {
			get => _qPropTE;
			set => _qPropTE = value;
		}

		QValueList IRecalculable.Recalculate(QValue valueToRecalculate) {
			((IQTechnicalEngine)this).Calculate();
			return new QValueList(valueToRecalculate);
		}

		private void CalculateWaterDepth() {
			if (_adapter != null) {
				_qPropTE[PropertyName.WaterDepth].Parse(_adapter.WaterDepth_m, QUnitID.Length_Metres);
			}
		}

		/// <summary>The power defaults to the demand of the receiving end, where it states one.</summary>
		private void CalculatePower() {
			if (OutboundLinks.Count > 0 && OutboundLinks[0] is IPowerCableEndpoint endpoint && endpoint.PowerDemand_MW > 0.0) {
				_qPropTE[PropertyName.Power].Parse(endpoint.PowerDemand_MW, QUnitID.Mechanical_power_Megawatts);
			}
		}

		/// <summary>
		/// The lowest standard voltage at which the largest conductor carries the current.
		/// </summary>
		private void CalculateVoltage() {
			var maximum_A = _conductorArea.GetMaximumAmpacity_A(CurrentFlowType);
			double voltage_kV = Voltage.Options_kV.Last();
			foreach (var option_kV in Voltage.Options_kV) {
				if (CalculateCurrent_A(Power_MW, option_kV, CurrentFlowType) <= maximum_A) {
					voltage_kV = option_kV;
					break;
				}
			}
			_qPropTE[PropertyName.Voltage].Parse(voltage_kV, QUnitID.Voltage_kiloVolts);
		}

		/// <summary>
		/// The smallest rated conductor that carries the current at the cable's voltage.
		/// </summary>
		private void CalculateConductorSize() {
			var current_A = CalculateCurrent_A(Power_MW, Voltage_kV, CurrentFlowType);
			var area_mm2 = _conductorArea.Lookup_mm2(current_A, CurrentFlowType);
			_qPropTE[PropertyName.ConductorSize2].Parse(area_mm2, QUnitID.Area_Square_millimetre);
		}

		/// <summary>
		/// Each end is named after the component it joins; a shore end is a shore approach, any
		/// other end a J-tube, and its water depth that of the field.
		/// </summary>
		private void CalculateTerminations() {
			CalculateTermination(InboundLinks.FirstOrDefault(), PropertyName.ExportEndTerminationComponent,
				PropertyName.ExportEndTerminationWaterDepth, PropertyName.ExportEndTerminationType);
			CalculateTermination(OutboundLinks.FirstOrDefault(), PropertyName.ReceivingEndTerminationComponent,
				PropertyName.ReceivingEndTerminationWaterDepth, PropertyName.ReceivingEndTerminationType);
		}

		private void CalculateTermination(QFieldDevComponent end, string componentName, string waterDepthName, string typeName) {
			_qPropTE[componentName].Parse(end?.Alias ?? string.Empty);
			bool onshore = end != null && end.ComponentLocation == ComponentLocationType.LocationTypeOnshore;
			_qPropTE[typeName].Parse((int)(onshore ? TerminationType.ShoreApproach : TerminationType.JTube));
			double waterDepth_m = onshore || _adapter == null ? 0.0 : _adapter.WaterDepth_m;
			_qPropTE[waterDepthName].Parse(waterDepth_m, QUnitID.Length_Metres);
		}

		private bool HasShoreApproach =>
			_qPropTE[PropertyName.ExportEndTerminationType].ToInt() == (int)TerminationType.ShoreApproach
			|| _qPropTE[PropertyName.ReceivingEndTerminationType].ToInt() == (int)TerminationType.ShoreApproach;

		/// <summary>
		/// Vessel days for each activity. The lay spread lays (and buries), tests and pulls in the
		/// shore end; the AHTS supports it throughout; the barge works the shore approach; the rock
		/// vessel places rock; the survey vessel surveys the route before and after. Every vessel
		/// mobilises, transits from the operations base and loses the weather downtime share of
		/// its working days.
		/// </summary>
		private void CalculateInstallation() {
			if (_adapter != null) {
				_qPropTE[PropertyName.DistanceToOperationsBase].Parse(_adapter.DistanceToOperationsBase_km, QUnitID.Length_Kilometres);
			}
			double length_km = CableLength_km * NumberOfCables;
			bool buried = _qPropTE[PropertyName.Burial].ToBoolean();
			bool rock = _qPropTE[PropertyName.RockInstallation].ToBoolean();
			double laying = length_km / (buried ? LayAndBuryRate_kmPerDay : LayRate_kmPerDay);
			double survey = 2.0 * CableLength_km / SurveyRate_kmPerDay;
			double rockDays = rock ? length_km / RockInstallationRate_kmPerDay : 0.0;
			double shore = HasShoreApproach ? ShoreApproach_days : 0.0;
			double transit = Loadout_days + 2.0 * _qPropTE[PropertyName.DistanceToOperationsBase].ToDouble(QUnitID.Length_Kilometres) / TransitSpeed_kmPerDay;
			double downtime = _qPropTE[PropertyName.WeatherDowntimeFactor].ToDouble() / 100.0;

			SetVesselDurations("CableLaySpread", laying, TestingCommissioning_days, 0.0, 0.0, shore, transit, downtime);
			SetVesselDurations("MediumAhts", laying, TestingCommissioning_days, 0.0, rockDays, shore, transit, downtime);
			SetVesselDurations("Barge", 0.0, 0.0, 0.0, 0.0, shore, shore > 0.0 ? transit : 0.0, downtime);
			SetVesselDurations("RockInstallVessel", 0.0, 0.0, 0.0, rockDays, 0.0, rock ? transit : 0.0, downtime);
			SetVesselDurations("SurveyVessel", 0.0, 0.0, survey, 0.0, 0.0, transit, downtime);
		}

		private void SetVesselDurations(string vessel, double laying, double testing, double surveying, double rock, double shore, double transit, double downtime) {
			double working = laying + testing + surveying + rock + shore;
			double mobDemob = working > 0.0 ? MobDemob_days : 0.0;
			transit = working > 0.0 ? transit : 0.0;
			double weather = working * downtime;
			var days = new[] { laying, testing, surveying, rock, mobDemob, shore, transit, weather };
			for (int i = 0; i < Activities.Length; i++) {
				_qPropTE[vessel + Activities[i]].Parse(days[i], QUnitID.Time_Days);
			}
			_qPropTE[vessel + "TotalDuration"].Parse(days.Sum(), QUnitID.Time_Days);
		}

		/// <summary>Vessel days, read back from the stored (possibly user-set) durations.</summary>
		internal double VesselTotalDuration_days(string vessel) =>
			_qPropTE[vessel + "TotalDuration"].ToDouble(QUnitID.Time_Days);

		#endregion

		#region Cost calculation

		/// <summary>Day rates of the installation vessels.</summary>
		private static readonly IReadOnlyDictionary<string, double> DayRates = new Dictionary<string, double> {
			{ "CableLaySpread", 180000.0 },
			{ "Barge", 40000.0 },
			{ "MediumAhts", 35000.0 },
			{ "RockInstallVessel", 120000.0 },
			{ "SurveyVessel", 30000.0 }
		};

		/// <summary>Supply rate of one cable per km at the cable's conductor size and voltage.</summary>
		internal double CableRate_perKm =>
			(CableBaseRate_perKm + CableCopperRate_perMm2Km * CoresPerCable * ConductorSize_mm2) * (1.0 + CableVoltageFactor_perKv * Voltage_kV);

		void IQCostEngine.Calculate() {
			_qcvalRoot = new QCostValue();
			_qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);

			var materials = _qcvalRoot.AddLineItem("Materials", "Materials", QCostValue.QCostValueType.GroupTotal);
			var cable = materials.AddLineItem("Cable", "Power cable", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthLong);
			cable.Quantity = CableLength_km * NumberOfCables;
			cable.UnitRate = CableRate_perKm;
			var rock = materials.AddLineItem("Rock", "Rock", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
			rock.Quantity = _qPropTE[PropertyName.RockInstallation].ToBoolean() ? RockPerKm_te * CableLength_km * NumberOfCables : 0.0;
			rock.UnitRate = RockRate_perTe;

			var installation = _qcvalRoot.AddLineItem("Installation", "Installation", QCostValue.QCostValueType.GroupTotal);
			foreach (var vessel in Vessels) {
				var line = installation.AddLineItem(vessel, vessel, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
				line.Quantity = VesselTotalDuration_days(vessel);
				line.UnitRate = DayRates[vessel];
			}

			// Design & project management is charged on materials and installation; insurance &
			// certification on that plus design; contingency on all of it. Each base is an
			// invisible sub total of the root lines above it.
			AddPercentages("DesignProjMan", "Design & Project management", "SubTotalMinusDesignProjMan",
				("Design", "Design", Design_percent), ("ProjMan", "Project management", ProjMan_percent));
			AddPercentages("InsCert", "Insurance & Certification", "SubTotalMinusContingCert",
				("Cert", "Certification", Cert_percent), ("Insurance", "Insurance", Insurance_percent));
			AddPercentages("ContingTot", "Contingency", "SubTotalMinusConting",
				("Contingency", "Contingency", Contingency_percent));
		}

		/// <summary>
		/// Adds the invisible sub total of the root lines so far, then a group of percentage lines
		/// charged on it.
		/// </summary>
		private void AddPercentages(string name, string displayName, string baseName, params (string Name, string DisplayName, double Percent)[] lines) {
			double baseCost = _qcvalRoot.SubOrdinateCostsUpTo(baseName);
			_qcvalRoot.AddLineItem(baseName, string.Empty, QCostValue.QCostValueType.CostOnlyInvisible).CostValue = baseCost;
			var group = _qcvalRoot.AddLineItem(name, displayName, QCostValue.QCostValueType.GroupTotal);
			foreach (var item in lines) {
				var line = group.AddLineItem(item.Name, item.DisplayName, QCostValue.QCostValueType.Percent);
				line.Percentage = item.Percent;
				line.PercentageOf = baseName;
				line.CostValue = Maths.Round(item.Percent / 100.0 * baseCost, -3);
			}
		}

		QCostValue IQCostEngine.RootCostValue {
			get => _qcvalRoot;
			set => _qcvalRoot = value;
		}

		IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary => CapexCostSummary;

		#endregion
	}
}
