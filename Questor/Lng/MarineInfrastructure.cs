/*
 * Sizes the marine side of an LNG terminal as named values in _qPropTE: tanker size, unloading
 * rate and time, arm size and counts, berths, jetties or slipways, flowlines, breakwater, dredging
 * and metering. Each Calculate step writes its own values, then calls the steps that depend on
 * them, and returns every value it touched as one QValueList. A full run goes
 * IQTechnicalEngine.Calculate, then LoadDefaults, then CalculateMarineInfrastructure. A single
 * edit goes through Recalculate, which picks the step for that property name. Inputs come from
 * TechnicalGlobalDatabase, the regional reader chosen by the adapter, and the adapter's inlet
 * capacity and elevation. One flowline sub-component lives in subProject, is created on first use
 * and is calculated after the flowline values here are set.
 */
using System;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Lng
{
	/// <summary>
	/// Sizes the marine side of an LNG import terminal. Most outputs are recomputed from tanker
	/// size, the inlet capacity supplied by the adapter and lookups in the technical database.
	/// </summary>
	public class MarineInfrastructure : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IContainerComponent
	{
		/// <summary>
		/// Name given to the flowline when CalculateFlowlines creates it, and the name that
		/// Flowline and CalculateFlowlines later use to find it in subProject.
		/// </summary>
		private const string FLOWLINE_NAME = "Marine infrastructure flowline";
		/// <summary>
		/// Shared by every instance. The static constructor loads it once from the embedded XML
		/// resource, and InitPropertiesInstance passes it to RefreshUnitCategoriesForProperties for
		/// each new instance.
		/// </summary>
		private static QProperties _PropertyListForType;
		/// <summary>
		/// Source of inlet capacity, regas elevation and SpecificComponentType. The one-argument
		/// constructor leaves it null, and LoadDefaults puts a DefaultMarineInfrastructureAdapter
		/// in its place before the first full calculation.
		/// </summary>
		private IMarineInfrastructureAdapter _Adapter;

		/// <summary>
		/// Keys into _qPropTE. Each constant's value equals its own identifier, and Recalculate
		/// switches on a value's Name against these, so a key and the matching resource entry must
		/// stay identical.
		/// </summary>
		public static class PropertyName
		{
			public const string LngTankerSize = "LngTankerSize";
			public const string LoadingArmsPerBerth = "LoadingArmsPerBerth";
			public const string VapourReturnArmsPerBerth = "VapourReturnArmsPerBerth";
			public const string UnloadingArmDiameter = "UnloadingArmDiameter";
			public const string UnloadingRate = "UnloadingRate";
			public const string UnloadingTime = "UnloadingTime";
			public const string NumberOfBerths = "NumberOfBerths";
			public const string BerthType = "BerthType";
			public const string NumberOfJetties = "NumberOfJetties";
			public const string LengthPerJetty = "LengthPerJetty";
			public const string TotalJettyLength = "TotalJettyLength";
			public const string JettyArea = "JettyArea";
			public const string FlowlineLength = "FlowlineLength";
			public const string NumberOfFlowlinesPerBerth = "NumberOfFlowlinesPerBerth";
			public const string DesignCapacityPerFlowline = "DesignCapacityPerFlowline";
			public const string NumberOfSlipways = "NumberOfSlipways";
			public const string SlipwayLength = "SlipwayLength";
			public const string SlipwayWidth = "SlipwayWidth";
			public const string PerimeterPerSlipway = "PerimeterPerSlipway";
			public const string TotalSlipwayPerimeter = "TotalSlipwayPerimeter";
			public const string SlipwayArea = "SlipwayArea";
			public const string TotalBerthLength = "TotalBerthLength";
			public const string MeteringRate = "MeteringRate";
			public const string MeteringWeight = "MeteringWeight";
			public const string MeteringArea = "MeteringArea";
			public const string MeteringCount = "MeteringCount";
			public const string BreakwaterSelected = "BreakwaterSelected";
			public const string BreakwaterLength = "BreakwaterLength";
			public const string BreakwaterArea = "BreakwaterArea";
			public const string DredgingSelected = "DredgingSelected";
			public const string DredgingVolume = "DredgingVolume";
			public const string DredgingRemoteRemovalSelected = "DredgingRemoteRemovalSelected";
			public const string InletCapacityLng = "InletCapacityLng";
			public const string RegasificationFacilityElevation = "RegasificationFacilityElevation";
		}

		/// <summary>
		/// Runs once, before first use of the type. typeof(PropertyName) is passed with the
		/// resource name so the loaded list can be matched to these constants.
		/// </summary>
		static MarineInfrastructure()
		{
			_PropertyListForType = GetPropertiesFromResource(
				"RalnoTo.Questor.Lng.MarineInfrastructure.QProperties.xml",
				typeof (PropertyName)
			);
		}

		/// <summary>
		/// Stored as an int in the BerthType property. Every comparison in this class casts the
		/// enum to int before comparing with ToInt().
		/// </summary>
		public enum LngMarineInfrastructureBerthType
		{
			Jetty = 36000,
			Slipway = 37000,
			/// <summary>No berth: the plant has no marine infrastructure.</summary>
			NoMarineInfrastructure = 0
		}

		/// <summary>
		/// Each member's underlying value is its size in inches. UIUnloadingArmDiameter uses the
		/// members as keys for the UI list.
		/// </summary>
		public enum LngUnloadingArmDiameter
		{
			SixteenInch = 16,
			TwentyInch = 20
		}

		/// <summary>
		/// The sub-component types CreateSubComponent can build.
		/// </summary>
		public enum CompType
		{
			/// <summary>
			/// First and only member, so its value is 0. CalculateFlowlines passes it as an int to
			/// CreateSubComponent.
			/// </summary>
			LngFlowline
		}

		private void InitPropertiesInstance()
		{
			RefreshUnitCategoriesForProperties(_PropertyListForType, null);
		}

		/// <summary>
		/// Maps berth-type enum values to their display labels for a UI list.
		/// NoMarineInfrastructure has no entry, so it is not offered.
		/// </summary>
		public static ListDictionary UIBerthsTypeEN()
		{
			var uiBerthsType = new ListDictionary();
			uiBerthsType.Add(LngMarineInfrastructureBerthType.Jetty, "Jetty");
			uiBerthsType.Add(LngMarineInfrastructureBerthType.Slipway, "Marine slip");
			return uiBerthsType;
		}

		/// <summary>
		/// Builds the diameter choices in whatever unit the UnloadingArmDiameter property currently
		/// uses, so the list matches what the user sees. For example, if that unit were
		/// millimetres, 16 would show as 406.4 and 20 as 508.
		/// </summary>
		public ListDictionary UIUnloadingArmDiameter()
		{
			var uiitems = new ListDictionary();
			QValue diameter = _qPropTE[PropertyName.UnloadingArmDiameter];
			QUnitCategory unitCategory = diameter.QUnitCategory;
			QUnitID unitID = diameter.UnitID;
			uiitems.Add(LngUnloadingArmDiameter.SixteenInch, unitCategory.Convert(QUnitID.Length_Inches, unitID, 16));
			uiitems.Add(LngUnloadingArmDiameter.TwentyInch, unitCategory.Convert(QUnitID.Length_Inches, unitID, 20));
			return uiitems;
		}

		/// <summary>
		/// Leaves _Adapter null. LoadDefaults supplies a default adapter when Calculate is first
		/// run.
		/// </summary>
		public MarineInfrastructure(string displayName) : base(displayName)
		{
			Init();
		}

		/// <summary>
		/// Passes the same adapter object to the base class as an ICompAdapter and keeps it typed
		/// as IMarineInfrastructureAdapter for the inlet and elevation reads here.
		/// </summary>
		public MarineInfrastructure(string displayName, IMarineInfrastructureAdapter adapter) : base(displayName, adapter as ICompAdapter)
		{
			_Adapter = adapter;
			Init();
		}

		/// <summary>
		/// subProject is created here, before any calculation, because CalculateFlowlines and the
		/// Flowline getter both read it.
		/// </summary>
		private void Init()
		{
			InitPropertiesInstance();
			subProject = new QFieldDevSubProject(base.Name + "SubProject");
			InitCustomQValueValidators();
		}

		/// <summary>
		/// Attaches cross-field validators. Each gets the related values it checks against: arm
		/// count against rate and diameter, rate against tanker size, vapour arms against loading
		/// arms, jetty and slipway counts against berths and berth type, and flowline length
		/// against jetty length and berth type.
		/// </summary>
		private void InitCustomQValueValidators()
		{
			_qPropTE[PropertyName.LoadingArmsPerBerth].Validator = new FlowRatePerArmQValueValidator(_qPropTE[PropertyName.UnloadingRate], _qPropTE[PropertyName.UnloadingArmDiameter]);
			_qPropTE[PropertyName.UnloadingRate].Validator = new UnloadingRateQValueValidator(_qPropTE[PropertyName.LngTankerSize]);
			_qPropTE[PropertyName.VapourReturnArmsPerBerth].Validator = new VapourReturnArmsQValueValidator(_qPropTE[PropertyName.LoadingArmsPerBerth]);
			_qPropTE[PropertyName.NumberOfJetties].Validator = new NumberOfJettiesQValueValidator(_qPropTE[PropertyName.NumberOfBerths], _qPropTE[PropertyName.BerthType]);
			_qPropTE[PropertyName.NumberOfSlipways].Validator = new NumberOfSlipwaysQValueValidator(_qPropTE[PropertyName.NumberOfBerths], _qPropTE[PropertyName.BerthType]);
			_qPropTE[PropertyName.FlowlineLength].Validator = new FlowineLengthQValueValidator(_qPropTE[PropertyName.LengthPerJetty], _qPropTE[PropertyName.BerthType]);
		}

		/// <summary>
		/// The only path into a full calculation. It makes sure an adapter exists first, because
		/// CalculateNumberOfBerths, CalculateFlowlines and the regional readers all read _Adapter.
		/// </summary>
		private void LoadDefaults()
		{
			if (_Adapter == null)
			{
				_Adapter = new DefaultMarineInfrastructureAdapter();
			}
			CalculateMarineInfrastructure();
		}

		/// <summary>
		/// Looks the flowline up by name on each access. Returns null until CalculateFlowlines has
		/// created it. A component with that name that is not a MarineInfrastructureFlowline would
		/// make the cast throw.
		/// </summary>
		public MarineInfrastructureFlowline Flowline
		{
			get
			{
				QFieldDevComponent component = subProject.FindComponentByName(FLOWLINE_NAME);
				if (component != null)
				{
					return (MarineInfrastructureFlowline)component;
				}
				return null;
			}
		}

		/// <summary>
		/// Full recalculation in dependency order. Each step already cascades into the steps below
		/// it, so later calls here run the same work again. The result is the same, only slower.
		/// </summary>
		private void CalculateMarineInfrastructure()
		{
			// The returned QValueLists are dropped here. On a full run only the property writes
			// matter.
			CalculateShipSize(_qPropTE.Items(PropertyName.LngTankerSize));
			CalculateUnloading(_qPropTE.Items(PropertyName.UnloadingRate), _qPropTE.Items(PropertyName.UnloadingTime));
			CalculateMeteringRate(_qPropTE.Items(PropertyName.MeteringRate));
			CalculateUnloadingArmDiameter(_qPropTE.Items(PropertyName.UnloadingArmDiameter));
			CalculateNumberOfBerths(_qPropTE.Items(PropertyName.NumberOfBerths));
			CalculateArmsPerBerth();
			CalculateBerthType(_qPropTE.Items(PropertyName.BerthType));
			CalculateJettyAndSlipway();
			CalculateFlowlines();
			CalculateBreakwater();
			CalculateDredging();
		}

		/// <summary>
		/// The incoming value is always overwritten with the regional tanker size. An edit to
		/// LngTankerSize therefore sets it back to that figure and then re-runs everything
		/// downstream through CalculateUnloading.
		/// </summary>
		private QValueList CalculateShipSize(QValue ShipSize)
		{
			double rtfShipSize = TechRegional.GetItem(DataItem.LngMarineInfrastructureLngTankerSize, QUnitID.Liquid_volume_Cubic_metre);
			ShipSize.Parse(rtfShipSize, QUnitID.Liquid_volume_Cubic_metre);

			var cascade = new QValueList(ShipSize);
			cascade.Append(CalculateUnloading(_qPropTE[PropertyName.UnloadingRate], _qPropTE[PropertyName.UnloadingTime]));
			return cascade;
		}

		private QValueList CalculateUnloading(QValue UnloadingRate, QValue UnloadingTime)
		{
			// Reads the tanker size from the stored property, so CalculateShipSize must have
			// parsed it first for the rate to be current.
			double shipSize = _qPropTE[PropertyName.LngTankerSize].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
			double inaData = TechnicalGlobalDatabase.GetItem(DataItem.LngMarineInfrastructureUnloadingTime, QUnitID.Time_Hours);
			// UnloadingTime is also reset from the global database on every run, so the rate
			// always uses the database time and never a user edit.
			UnloadingTime.Parse(inaData, QUnitID.Time_Hours);
			double unloadingTime = UnloadingTime.ToDouble(QUnitID.Time_Hours);
			// Converts ship volume per hour of unloading into a daily rate. For example, 160000 m3
			// unloaded over 16 h gives 160000 / 16 * 24 = 240000 m3/d.
			double rata= shipSize / unloadingTime * 24;
			UnloadingRate.Parse(rata, QUnitID.LNG_flowrate_cubic_metre_per_day);

			// Arm diameter comes before metering in the cascade. The arm diameter branch reaches
			// the berth count and everything below it.
			var cascade = new QValueList(UnloadingRate);
			cascade.Append(CalculateUnloadingArmDiameter(_qPropTE[PropertyName.UnloadingArmDiameter]));
			cascade.Append(CalculateMeteringRate(_qPropTE.Items(PropertyName.MeteringRate)));
			return cascade;
		}

		private QValueList CalculateUnloadingArmDiameter(QValue UnloadingArmDiameter)
		{
			// Uses the rate just stored by CalculateUnloading, read back in m3/d to match the unit
			// of the limit.
			double rataInLngMperDay = _qPropTE[PropertyName.UnloadingRate].ToDouble(QUnitID.LNG_flowrate_cubic_metre_per_day);
			double limitRata16inch = TechnicalGlobalDatabase.GetItem(DataItem.LngMarineInfrastructureUnloadingRateLimitSmallArm, QUnitID.LNG_flowrate_cubic_metre_per_day);
			double size16inch = TechnicalGlobalDatabase.GetItem(DataItem.LngMarineInfrastructureUnloadingArmDiameterSmall, QUnitID.Length_Inches);

			// The larger arm diameter is used only when the rate is strictly above the small-arm
			// limit. A rate equal to the limit keeps the small arm.
			if (rataInLngMperDay > limitRata16inch)
			{
				size16inch = TechnicalGlobalDatabase.GetItem(DataItem.LngMarineInfrastructureUnloadingArmDiameterLarge, QUnitID.Length_Inches);
			}

			// The diameter is stored in inches. ArmDiameter_in and the arm weight lookups read it
			// back in inches as their table key.
			UnloadingArmDiameter.Parse(size16inch, QUnitID.Length_Inches);

			var cascade = new QValueList(UnloadingArmDiameter);
			cascade.Append(CalculateNumberOfBerths(_qPropTE.Items(PropertyName.NumberOfBerths)));
			return cascade;
		}

		/// <summary>
		/// Berths = yearly inlet capacity × berth operating time / 24 / (ship size × minimum
		/// occupancy), rounded up. For example, 2000 m3/d inlet, a 160000 m3 ship, a 240000 m3/d
		/// rate (10000 m3/h, so 16 h), a 20 h fixed duration and 0.5 occupancy give 730000 × 36 /
		/// 24 / 80000 = 13.69, so 14 berths.
		/// </summary>
		private QValueList CalculateNumberOfBerths(QValue NumberOfBerths)
		{
			// The adapter is read on every run, so a change in the upstream inlet capacity is
			// picked up here and flows into all berth-based values.
			double InletCapacityLng = _Adapter.InletCapacityLngMbblPerDay;
			_qPropTE[PropertyName.InletCapacityLng].Parse(InletCapacityLng, QUnitID.Liquid_volume_flow_Million_barrels_per_day);

			// The adapter gives the inlet capacity in MMBbl/d. It is stored in that unit and read
			// back as LNG m3/d, so the property handles the conversion.
			double _inletCapacityLng = _qPropTE[PropertyName.InletCapacityLng].ToDouble(QUnitID.LNG_flowrate_cubic_metre_per_day);
			double shipSize = _qPropTE[PropertyName.LngTankerSize].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
			double rataHarian = _qPropTE[PropertyName.UnloadingRate].ToDouble(QUnitID.LNG_flowrate_cubic_metre_per_day);

			double unloadingRatePerHour = rataHarian / 24;  //m3/h

			double BerthOperatingDuration = TechnicalGlobalDatabase.GetItem(DataItem.LngMarineInfrastructureBerthOperatingDuration, QUnitID.Time_Hours);

			//calculate BerthOperatingTime
			double BerthOperatingTime = BerthOperatingDuration;
			// If the unloading rate is zero, only the fixed berth operating duration is counted.
			// This also avoids dividing the ship size by a zero hourly rate.
			if (rataHarian > 0)
				BerthOperatingTime = shipSize / unloadingRatePerHour + BerthOperatingDuration;          //hours

			// The berth operating time is rounded up to whole hours before it is used in the berth
			// count.
			BerthOperatingTime = Maths.RoundUp(BerthOperatingTime, 0);

			double MinimumBerthOccupancy = TechnicalGlobalDatabase.GetItem(DataItem.LngMarineInfrastructureMinimumBerthOccupancy, QUnitID.Dimensionless_Dimensionless);

			// Converts the daily capacity to a yearly one using a 365-day year.
			double InletCapacityLngPerYear = _inletCapacityLng * System.Convert.ToDouble(365);

			// If the ship size or the minimum occupancy is zero or negative, the berth count stays
			// 0 and nothing is divided.
			double berthNumberResult = 0;
			if (shipSize > 0 && MinimumBerthOccupancy > 0)
				berthNumberResult = InletCapacityLngPerYear * BerthOperatingTime / 24 / (shipSize * MinimumBerthOccupancy);

			// Rounds up to a whole berth before the int cast, so any fractional need adds a berth.
			int berthNumber = (int)Maths.RoundUp(berthNumberResult, 0);
			// Parsed without a unit because it is a plain count.
			NumberOfBerths.Parse(berthNumber);

			// Total berth length and the arm counts both depend on the berth count just stored.
			var cascade = new QValueList(NumberOfBerths);
			cascade.Append(CalculateTotalBerthLength(_qPropTE.Items(PropertyName.TotalBerthLength)));
			cascade.Append(CalculateArmsPerBerth());
			return cascade;
		}

		/// <summary>
		/// Total berth length = jetty operating width from the mooring table for this ship size ×
		/// number of berths. For example, a 300 m width and 2 berths give 600 m.
		/// </summary>
		private QValueList CalculateTotalBerthLength(QValue TotalBerthLength)
		{
			int numberOfBerths = _qPropTE[PropertyName.NumberOfBerths].ToInt();
			double shipSize = _qPropTE[PropertyName.LngTankerSize].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
			DataItem rtfCriteria = DataItem.LngUnloadingMooringDataFromLngShipSize;  //lkp table: 30101300
			int inaShipSizeCriteria = (int)tblRtfLngUnloadingMooringDataFromLngShipSize.ShipSize;  //30104001;
			int inaDockOperatingCriteria = (int)tblRtfLngUnloadingMooringDataFromLngShipSize.JettyOperatingWidth;  //30104002
			double JettyOperatingWidth = TechnicalGlobalDatabase.GetItemFromTable<int>(
				rtfCriteria, shipSize, inaShipSizeCriteria, QUnitID.Liquid_volume_Cubic_metre,
				inaDockOperatingCriteria, QUnitID.Length_Metres
			);

			double calculatedTotalBerthLength = JettyOperatingWidth * numberOfBerths;
			TotalBerthLength.Parse(calculatedTotalBerthLength, QUnitID.Length_Metres);
			return new QValueList(TotalBerthLength);
		}

		/// <summary>
		/// Takes no arguments. Every input is read from stored properties, so arm-count edits
		/// routed here from Recalculate are replaced by the computed counts.
		/// </summary>
		private QValueList CalculateArmsPerBerth()
		{
			QValue loadingArmsPerBerth = _qPropTE.Items(PropertyName.LoadingArmsPerBerth);
			QValue vapourArmsPerBerth = _qPropTE.Items(PropertyName.VapourReturnArmsPerBerth);
			QValue unloadingArmDiameter16inch = _qPropTE.Items(PropertyName.UnloadingArmDiameter);  //in inch
			QValue unloadingRateHarian = _qPropTE.Items(PropertyName.UnloadingRate);

			double unloadingArmDiameter = unloadingArmDiameter16inch.ToDouble(QUnitID.Length_Inches);  //equal to 16 or 20

			// The per-arm flow is requested in m3/d, so it divides straight into the daily
			// unloading rate below.
			double flowRates = TechnicalGlobalDatabase.GetItemFromTable<tblRtfOnLngUnloadingRate>(
				DataItem.LngUnloadingRate, unloadingArmDiameter,
				tblRtfOnLngUnloadingRate.UnloadingSpeedLimited, QUnitID.Length_Inches,
				tblRtfOnLngUnloadingRate.Speed_m3perHr1Arms, QUnitID.LNG_flowrate_cubic_metre_per_day
			);

			//(Unloading Rate / Flow Rates Limited) + 1
			double sumLoadingArms = unloadingRateHarian.ToDouble(QUnitID.LNG_flowrate_cubic_metre_per_day) / flowRates + 1;
			// For example, a rate of 240000 m3/d and a per-arm flow of 100000 m3/d give 2.4 + 1 =
			// 3.4, rounded up to 4 loading arms per berth.
			int calculatedLoadingArms = Maths.RoundUp(sumLoadingArms);
			loadingArmsPerBerth.Parse(calculatedLoadingArms);

			// The count is read back after Parse so that the vapour-arm rule works on the value
			// the property actually stored.
			calculatedLoadingArms = loadingArmsPerBerth.ToInt();
			// Starts at one, so a stored loading count of zero or less still gives one vapour arm.
			int calculatedVapourArms = 1;
			if (calculatedLoadingArms > 0)
			{
				// Vapour arms are half the loading arms excluding the spare, rounded down, and
				// never fewer than one. For example, 4 loading arms give floor(3 / 2) = 1, and 6
				// give floor(5 / 2) = 2.
				calculatedVapourArms = Math.Max(Maths.RoundDown((calculatedLoadingArms - 1) / 2d), 1);
			}
			vapourArmsPerBerth.Parse(calculatedVapourArms);

			// Berth type, and through it the whole jetty, slipway, flowline, breakwater and
			// dredging chain, runs after the arm counts.
			var cascade = new QValueList(loadingArmsPerBerth, vapourArmsPerBerth);
			cascade.Append(CalculateBerthType(_qPropTE.Items(PropertyName.BerthType)));
			return cascade;
		}

		private QValueList CalculateBerthType(QValue BerthType)
		{
			 // The berth type is always set to Jetty here, whatever value was there before. As a
			 // result, the slipway branches only run if something else changes BerthType
			 // afterwards.
			 BerthType.Parse((int)LngMarineInfrastructureBerthType.Jetty);
			// Every berth-type change re-runs the jetty and slipway step and all steps after it.
			var cascade = new QValueList(BerthType);
			cascade.Append(CalculateJettyAndSlipway());
			return cascade;
		}

		/// <summary>
		/// Runs both layouts. Each one clears its own values when the berth type is not its own, so
		/// only one set stays filled. Jetty and slipway must come first because flowline length,
		/// breakwater and dredging read the jetty and slipway values. Dredging also runs once more
		/// through CalculateBreakwater.
		/// </summary>
		private QValueList CalculateJettyAndSlipway()
		{
			var cascade = new QValueList();
			cascade.Append(CalculateJetty());
			cascade.Append(CalculateSlipway());
			cascade.Append(CalculateFlowlines());
			cascade.Append(CalculateBreakwater());
			cascade.Append(CalculateDredging());
			return cascade;
		}

		private QValueList CalculateJetty()
		{
			QValue numberOfJetties = _qPropTE.Items(PropertyName.NumberOfJetties);
			QValue lengthPerJetty = _qPropTE.Items(PropertyName.LengthPerJetty);
			QValue totalJettyLength = _qPropTE.Items(PropertyName.TotalJettyLength);
			QValue jettyArea = _qPropTE.Items(PropertyName.JettyArea);
			QValue berthType = _qPropTE.Items(PropertyName.BerthType);
			if (berthType.ToInt() == (int)LngMarineInfrastructureBerthType.Jetty)
			{
				int numberOfBerths = _qPropTE[PropertyName.NumberOfBerths].ToInt();
				int maxJetiesInitValue = (int)TechnicalGlobalDatabase.GetItem(DataItem.LngMarineInfrastructureMaxBerthsPerJetty, QUnitID.Dimensionless_Dimensionless);
				double calculatedJettiesResult = 0;
				if (maxJetiesInitValue > 0)
				{
					calculatedJettiesResult = (double)numberOfBerths / (double)maxJetiesInitValue;
				}
				// Jetties = berths / max berths per jetty, rounded up. For example, 3 berths with
				// 2 per jetty gives 2 jetties. If the limit is 0, the result is 0 jetties.
				int calculatedJetties = Maths.RoundUp(calculatedJettiesResult);
				numberOfJetties.Parse(calculatedJetties);
				// Read back so that CalculateLengthPerJettyM and the total below use the count as
				// the property stored it.
				calculatedJetties = numberOfJetties.ToInt();

				double lengthPerJettyInM = CalculateLengthPerJettyM();
				lengthPerJetty.Parse(lengthPerJettyInM, QUnitID.Length_Metres);
				// Read back after Parse so the total uses the stored length.
				lengthPerJettyInM = lengthPerJetty.ToDouble(QUnitID.Length_Metres);

				// For example, 550 m per jetty × 2 jetties gives a total jetty length of 1100 m.
				double calculatedTotalJettyLength = lengthPerJettyInM * calculatedJetties;
				totalJettyLength.Parse(calculatedTotalJettyLength, QUnitID.Length_Metres);

				// Jetty area takes a fixed width of 10 times the total jetty length.
				double calculatedJettyArea = 10 * calculatedTotalJettyLength;
				jettyArea.Parse(calculatedJettyArea, QUnitID.Area_Square_metre);
			}
			else
			{
				// Clears the jetty values for non-jetty layouts, but sets the area to 0 rather
				// than null so it stays numeric.
				numberOfJetties.ResetToNull();
				lengthPerJetty.ResetToNull();
				totalJettyLength.ResetToNull();
				jettyArea.Parse(0, QUnitID.Area_Square_metre);
			}
			return new QValueList(numberOfJetties, lengthPerJetty, totalJettyLength, jettyArea);
		}

		/// <summary>
		/// Returns the length per jetty in metres and writes nothing. It depends on NumberOfJetties
		/// and NumberOfBerths as already stored.
		/// </summary>
		private double CalculateLengthPerJettyM()
		{
			double shipSize = _qPropTE[PropertyName.LngTankerSize].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
			DataItem rtfCriteria = DataItem.LngUnloadingMooringDataFromLngShipSize;
			int inaShipSizeCriteria = (int)tblRtfLngUnloadingMooringDataFromLngShipSize.ShipSize;
			int inaDockOperatingCriteria = (int)tblRtfLngUnloadingMooringDataFromLngShipSize.JettyOperatingWidth;
			double jettyOperatingWidth = TechnicalGlobalDatabase.GetItemFromTable<int>(
					rtfCriteria, shipSize,
					inaShipSizeCriteria, QUnitID.Liquid_volume_Cubic_metre,
					inaDockOperatingCriteria, QUnitID.Length_Metres
			);
			// This reads NumberOfJetties as stored, so CalculateJetty must parse the jetty count
			// before calling this method.
			double numberOfJetties = (double)_qPropTE[PropertyName.NumberOfJetties].ToInt();
			double numberOfBerths = (double)_qPropTE[PropertyName.NumberOfBerths].ToInt();
            // Stays 0 when there are no jetties, which also avoids dividing by the jetty count.
            double lengthPerJettyInMMax = 0;
			if (numberOfJetties > 0)
				lengthPerJettyInMMax = (numberOfJetties * 500 + (numberOfBerths / numberOfJetties - 1) * 200) / numberOfJetties;
			return lengthPerJettyInMMax;
		}

		private QValueList CalculateSlipway()
		{
			QValue numberOfSlipways = _qPropTE.Items(PropertyName.NumberOfSlipways);
			QValue slipwayLength = _qPropTE.Items(PropertyName.SlipwayLength);
			QValue slipwayWidth = _qPropTE.Items(PropertyName.SlipwayWidth);
			QValue slipwayArea = _qPropTE.Items(PropertyName.SlipwayArea);
			QValue perimeterPerSlipway = _qPropTE.Items(PropertyName.PerimeterPerSlipway);
			QValue totalSlipwayPerimeter = _qPropTE.Items(PropertyName.TotalSlipwayPerimeter);
			QValue berthType = _qPropTE.Items(PropertyName.BerthType);
			if (berthType.ToInt() == (int)LngMarineInfrastructureBerthType.Slipway)
			{
				int numberOfBerths = _qPropTE[PropertyName.NumberOfBerths].ToInt();
				// The slipway count uses the same max-berths-per-jetty lookup as the jetty count.
				int maxSlipwaysInitValue = (int)TechnicalGlobalDatabase.GetItem(DataItem.LngMarineInfrastructureMaxBerthsPerJetty, QUnitID.Dimensionless_Dimensionless);
				double calculatedSlipWaysResult = 0;
				if (maxSlipwaysInitValue > 0)
				{
					calculatedSlipWaysResult = (double)numberOfBerths / (double)maxSlipwaysInitValue;
				}
				int calculatedSlipWays = Maths.RoundUp(calculatedSlipWaysResult);
				numberOfSlipways.Parse(calculatedSlipWays);
				// Read back so the perimeter and area use the count as stored, which
				// CalculatePerimeterPerSlipwayM also reads.
				calculatedSlipWays = numberOfSlipways.ToInt();

				// This call also writes SlipwayLength and SlipwayWidth, which the area computed
				// below depends on, so it must come before the area step.
				double perimeterPerSlipwayInM = CalculatePerimeterPerSlipwayM();
				perimeterPerSlipway.Parse(perimeterPerSlipwayInM, QUnitID.Length_Metres);
				perimeterPerSlipwayInM = perimeterPerSlipway.ToDouble(QUnitID.Length_Metres);

				// For example, a 1244 m perimeter per slipway × 2 slipways gives a total of 2488
				// m.
				double calculatedTotalSlipwayPerimeter = perimeterPerSlipwayInM * calculatedSlipWays;
				totalSlipwayPerimeter.Parse(calculatedTotalSlipwayPerimeter, QUnitID.Length_Metres);

				// Reads the length and width that CalculatePerimeterPerSlipwayM has just stored.
				double slipwayLengthInM = slipwayLength.ToDouble(QUnitID.Length_Metres);
				double slipwayWidthInM = slipwayWidth.ToDouble(QUnitID.Length_Metres);
				// Area = slipway length × slipway width × number of slipways. For example, 436 m ×
				// 372 m × 1 gives 162192 m2.
				double calculatedSLipwayArea = slipwayLengthInM * slipwayWidthInM * calculatedSlipWays;
				slipwayArea.Parse(calculatedSLipwayArea, QUnitID.Area_Square_metre);
			}
			else
			{
				// Clears the slipway values for non-slipway layouts, but sets the total perimeter
				// and area to 0 so they stay numeric.
				numberOfSlipways.ResetToNull();
				slipwayLength.ResetToNull();
				slipwayWidth.ResetToNull();
				perimeterPerSlipway.ResetToNull();
				totalSlipwayPerimeter.Parse(0, QUnitID.Length_Metres);
				slipwayArea.Parse(0, QUnitID.Area_Square_metre);
			}
			return new QValueList(numberOfSlipways, slipwayLength, slipwayWidth, perimeterPerSlipway, totalSlipwayPerimeter);
		}

		/// <summary>
		/// Returns the perimeter of one slipway and, as side effects, stores SlipwayLength and
		/// SlipwayWidth. All three table reads use the same ship-size row of the mooring table.
		/// </summary>
		private double CalculatePerimeterPerSlipwayM()
		{
			QValue area = _qPropTE.Items(PropertyName.SlipwayArea);
			QValue slipwayWidth = _qPropTE.Items(PropertyName.SlipwayWidth);
			QValue slipwayLength = _qPropTE.Items(PropertyName.SlipwayLength);
			double shipSize = _qPropTE[PropertyName.LngTankerSize].ToDouble(QUnitID.Liquid_volume_Cubic_metre);

			DataItem rtfCriteria = DataItem.LngUnloadingMooringDataFromLngShipSize;
			int inaShipSizeCriteria = (int)tblRtfLngUnloadingMooringDataFromLngShipSize.ShipSize;
			int inaLayOutBaseLength = (int)tblRtfLngUnloadingMooringDataFromLngShipSize.JettyOperatingWidth;
			double layOutBaseLength = TechnicalGlobalDatabase.GetItemFromTable<int>(
				rtfCriteria, shipSize,
				inaShipSizeCriteria, QUnitID.Liquid_volume_Cubic_metre,
				inaLayOutBaseLength, QUnitID.Length_Metres
			);

			// This column and the one below are given as literal column ids on the same ship-size
			// table.
			int inaDockOperatingWidth = 30104003;
			double dockOperatingWidth = TechnicalGlobalDatabase.GetItemFromTable<int>(
				rtfCriteria, shipSize,
				inaShipSizeCriteria, QUnitID.Liquid_volume_Cubic_metre,
				inaDockOperatingWidth, QUnitID.Length_Metres
			);

			int inaDockManoeuvringSpace = 30104004;
			double dockManoeuvringSpace = TechnicalGlobalDatabase.GetItemFromTable<int>(
				rtfCriteria, shipSize,
				inaShipSizeCriteria, QUnitID.Liquid_volume_Cubic_metre,
				inaDockManoeuvringSpace, QUnitID.Length_Metres
			);
			// Slipway length = base length + 100 + 6 * (manoeuvring space + 2).
			double slipwayLengthInM = layOutBaseLength + 100 + (dockManoeuvringSpace + 2) * 6;

			slipwayLength.Parse(slipwayLengthInM, QUnitID.Length_Metres);
			// Read back so the perimeter uses the length as stored.
			slipwayLengthInM = slipwayLength.ToDouble(QUnitID.Length_Metres);

			// This reads NumberOfSlipways after it has been parsed above. With 0 slipways, the
			// width is not set and the perimeter stays 0.
			double slipwayCount = _qPropTE[PropertyName.NumberOfSlipways].ToInt();
			double numberOfBerths = _qPropTE[PropertyName.NumberOfBerths].ToInt();
			double calcSlipwayWidthA = 0;
			double calcTotalParimeter = 0;
			if (slipwayCount > 0)
			{
				// For example, a 50 m operating width, 2 berths, 1 slipway and 4 m of manoeuvring
				// space give 50 × 2 × 2 / 1 + 100 + 2 × 6 × 6 = 372 m. With a 436 m length, the
				// perimeter is 436 × 2 + 372 = 1244 m.
				calcSlipwayWidthA = dockOperatingWidth * 2 * numberOfBerths / slipwayCount
					+ 100 + 2 * (dockManoeuvringSpace + 2) * 6;
				slipwayWidth.Parse(calcSlipwayWidthA, QUnitID.Length_Metres);
				calcSlipwayWidthA = slipwayWidth.ToDouble(QUnitID.Length_Metres);

				// The perimeter counts both long sides but only one width, which matches a slip
				// that is open at one end.
				calcTotalParimeter = slipwayLengthInM * 2 + calcSlipwayWidthA;
			}

			return calcTotalParimeter;
		}

		private QValueList CalculateFlowlines()
		{
			QFieldDevSubComponent flowline = null;
			// The flowline subcomponent is created once, on first use, and is found by name after
			// that. FLOWLINE_NAME is the lookup key, so renaming it would create a second
			// flowline.
			if (subProject.SubComponents.Length == 0)
			{
				// Creation is chosen by whether subProject has any sub-components at all, not by
				// name.
				flowline = CreateSubComponent((int)CompType.LngFlowline, FLOWLINE_NAME);
				subProject.AddComponent(flowline);
			}
			else
			{
				flowline = (QFieldDevSubComponent)subProject.FindComponentByName(FLOWLINE_NAME);
			}

			// The regas elevation is copied from the adapter on every flowline run.
			_qPropTE[PropertyName.RegasificationFacilityElevation].Parse(_Adapter.RegasOnshoreFacilityElevationM, QUnitID.Length_Metres);

			QValue flowlineLength = _qPropTE[PropertyName.FlowlineLength];
			QValue numberOfFlowlinesPerBerth = _qPropTE[PropertyName.NumberOfFlowlinesPerBerth];
			QValue designCapacityPerFlowline = _qPropTE[PropertyName.DesignCapacityPerFlowline];

			// NumberOfFlowlinesPerBerth also cascades into the design capacity, so that step runs
			// twice here. The result is the same both times.
			QValueList cascade = CalculateFlowlineLength(flowlineLength);
			cascade.Append(CalculateNumberOfFlowlinesPerBerth(numberOfFlowlinesPerBerth));
			cascade.Append(CalculateDesignCapacityPerFlowline(designCapacityPerFlowline));

			// The flowline sizes itself only when at least one flowline per berth is configured.
			if (numberOfFlowlinesPerBerth.ToInt() > 0)
			{
				// Runs only after the length, count per berth and design capacity above are
				// stored.
				flowline.CalculateMeOnly();
			}

			// The flowline's properties are reached through IQTechnicalEngine. The string keys
			// below must match the property names the flowline defines.
			QProperties flowlineProps = ((IQTechnicalEngine)flowline).Properties;
			// The current pressures are copied into the defaults only while the default inlet
			// pressure is still unset, so a later recalculation does not overwrite saved defaults.
			if (flowlineProps["DefaultInletPressure"].IsNull)
			{
				flowlineProps["DefaultInletPressure"].Assign(flowlineProps["PressureIn"]);
				flowlineProps["DefaultOutletPressure"].Assign(flowlineProps["PressureOut"]);
				flowlineProps["DefaultPressureLocked"].Assign(flowlineProps["PipelinePressureLocked"]);
			}

			return cascade;
		}

		/// <summary>
		/// Any berth type other than Jetty, including NoMarineInfrastructure, takes the slipway
		/// route.
		/// </summary>
		private QValueList CalculateFlowlineLength(QValue FlowlineLength)
		{
			double heightOnShore = TechnicalGlobalDatabase.GetItem(DataItem.LngMarineInfrastructureFlowlineOnshoreLength, QUnitID.Length_Metres);
			int berthType = _qPropTE[PropertyName.BerthType].ToInt();

			double calculatedFlowlineLength = 0;

			double shipSize = _qPropTE[PropertyName.LngTankerSize].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
			DataItem rtfCriteria = DataItem.LngUnloadingMooringDataFromLngShipSize;
			int inaShipSizeCriteria = (int)tblRtfLngUnloadingMooringDataFromLngShipSize.ShipSize;
			int inaDockOperatingWidth = (int)tblRtfLngUnloadingMooringDataFromLngShipSize.JettyOperatingWidth;
			double dockOperatingWidth = TechnicalGlobalDatabase.GetItemFromTable<int>(
				rtfCriteria, shipSize,
				inaShipSizeCriteria, QUnitID.Liquid_volume_Cubic_metre,
				inaDockOperatingWidth, QUnitID.Length_Metres
			);

			int numberOfBerths = _qPropTE[PropertyName.NumberOfBerths].ToInt();
			if (berthType == (int)LngMarineInfrastructureBerthType.Jetty)
			{
				double lengthPerJetty = _qPropTE[PropertyName.LengthPerJetty].ToDouble(QUnitID.Length_Metres);
				int numberOfJetties = _qPropTE[PropertyName.NumberOfJetties].ToInt();
				if (numberOfJetties > 0)
				{
					// Jetty route: onshore length plus jetty length, less 100 m for each extra
					// berth per jetty. Zero jetties leaves the length at 0.
					calculatedFlowlineLength = heightOnShore + lengthPerJetty - ((double)numberOfBerths / (double)numberOfJetties - 1) * 100;
				}
			}
			else
			{
				double slipwayLength = _qPropTE[PropertyName.SlipwayLength].ToDouble(QUnitID.Length_Metres);
				double slipwayWidth = _qPropTE[PropertyName.SlipwayWidth].ToDouble(QUnitID.Length_Metres);
				double numberOfSlipways = _qPropTE[PropertyName.NumberOfSlipways].ToInt();
				if (numberOfSlipways > 0)
				{
					// numberOfSlipways is a double here, so the berths-per-slipway ratio is not
					// truncated.
					calculatedFlowlineLength = heightOnShore + (numberOfBerths / numberOfSlipways - 1) * (slipwayLength + slipwayWidth) / 2;
				}
			}

			FlowlineLength.Parse(calculatedFlowlineLength, QUnitID.Length_Metres);

			return new QValueList(FlowlineLength);
		}

		private QValueList CalculateNumberOfFlowlinesPerBerth(QValue NumberOfFlowlinesPerBerth)
		{
			// The flowline count per berth comes from the global database and replaces any edited
			// value each time.
			double numberOfFlowlinesPerBerth = TechnicalGlobalDatabase.GetItem(DataItem.LngMarineInfrastructureNumberOfFlowlinesPerBerth, QUnitID.Dimensionless_Dimensionless);
			NumberOfFlowlinesPerBerth.Parse(numberOfFlowlinesPerBerth, QUnitID.Dimensionless_Dimensionless);

			var cascade = new QValueList(NumberOfFlowlinesPerBerth);
			cascade.Append(CalculateDesignCapacityPerFlowline(_qPropTE[PropertyName.DesignCapacityPerFlowline]));
			return cascade;
		}

		private QValueList CalculateDesignCapacityPerFlowline(QValue DesignCapacityPerFlowline)
		{
			// Reads the count just stored by CalculateNumberOfFlowlinesPerBerth.
			int numberOfFlowlinesPerBerth = _qPropTE[PropertyName.NumberOfFlowlinesPerBerth].ToInt();
			double calculatedDesignCapacitySelected = 100d;
			if (numberOfFlowlinesPerBerth > 0)
			{
				// Design capacity is split evenly as a percentage. For example, 2 flowlines per
				// berth gives 50 each. With 0 flowlines it stays at 100.
				calculatedDesignCapacitySelected = 100d / numberOfFlowlinesPerBerth;
			}
			DesignCapacityPerFlowline.Parse(calculatedDesignCapacitySelected, QUnitID.Dimensionless_Dimensionless);
			return new QValueList(DesignCapacityPerFlowline);
		}

		private QValueList CalculateBreakwater()
		{
			QValue breakwaterSelected = _qPropTE.Items(PropertyName.BreakwaterSelected);
			QValue berthType = _qPropTE.Items(PropertyName.BerthType);
			QValue breakwaterArea = _qPropTE.Items(PropertyName.BreakwaterArea);

			// BreakwaterSelected is reset to false on every run, so the length and area below are
			// always cleared.
			breakwaterSelected.Parse(false);

			QValue breakwaterLength = _qPropTE.Items(PropertyName.BreakwaterLength);

			bool numBreakWatter = breakwaterSelected.ToBoolean();
			double calculatedLengthBreakWatter = 0;
			// Jetty route: breakwater length = average jetty length (total / count) × the factor
			// read into lengthPerJetty. For example, 1100 m over 2 jetties with a factor of 1.5
			// gives 825 m.
			if (berthType.ToInt() == (int)LngMarineInfrastructureBerthType.Jetty)
			{
				double lengthPerJetty = TechnicalGlobalDatabase.GetItem(DataItem.LngMarineInfrastructureBreakwaterLengthFactor, QUnitID.Dimensionless_Dimensionless);
				double totalJettyLength = _qPropTE[PropertyName.TotalJettyLength].ToDouble(QUnitID.Length_Metres);
				int numberOfJetty = _qPropTE[PropertyName.NumberOfJetties].ToInt();
				// This divides by the jetty count with no zero guard. It is floating-point
				// division, so 0 jetties gives NaN or infinity rather than throwing an exception.
				calculatedLengthBreakWatter = totalJettyLength / (double)numberOfJetty * lengthPerJetty;
			}
			else
			{
				// Every non-jetty layout uses one fixed length from the global database.
				calculatedLengthBreakWatter = TechnicalGlobalDatabase.GetItem(DataItem.LngMarineInfrastructureBreakwaterLengthSlipway, QUnitID.Length_Metres);
			}
			if (numBreakWatter)
			{
				breakwaterLength.Parse(calculatedLengthBreakWatter, QUnitID.Length_Metres);
				breakwaterArea.Parse(1, QUnitID.Area_Square_metre);
			}
			else
			{
				breakwaterLength.ResetToNull();
				breakwaterArea.ResetToNull();
			}

			// Dredging reads BreakwaterSelected, so it runs after the value is written here.
			var cascade = new QValueList(breakwaterSelected, breakwaterLength);
			cascade.Append(CalculateDredging());
			return cascade;
		}

		private QValueList CalculateDredging()
		{
			QValue dredgingSelected = _qPropTE.Items(PropertyName.DredgingSelected);
			QValue dredgingVolume = _qPropTE.Items(PropertyName.DredgingVolume);
			QValue dredgingRemoteRemovalSelected = _qPropTE.Items(PropertyName.DredgingRemoteRemovalSelected);
			QValue berthType = _qPropTE.Items(PropertyName.BerthType);
			QValue breakwaterSelected = _qPropTE.Items(PropertyName.BreakwaterSelected);
			_qPropTE.Items(PropertyName.BreakwaterLength);

			double dredgingVolumeInJetty = 0;
			double dredgingVolumeInSlipway = 0;
			double calculatedDredgingVolume = 0;

			// The decimal place sets the rounding of the volume: -1 rounds up to tens for jetties,
			// -3 to thousands for slipways, and -2 otherwise.
			int decimalPlace = -2;

			// For jetties, DredgingSelected is forced false, so the branch further down clears the
			// volume and remote-removal flag. Every other berth type sets it true and stores a
			// volume.
			if (berthType.ToInt() == (int)LngMarineInfrastructureBerthType.Jetty)
			{
				dredgingSelected.Parse(false);
				double dredgingDepth = TechnicalGlobalDatabase.GetItem(DataItem.LngMarineInfrastructureDredgingDepth, QUnitID.Dimensionless_Dimensionless);
				double totalJettyLength = _qPropTE[PropertyName.TotalJettyLength].ToDouble(QUnitID.Length_Metres);
				int numberOfJetty = _qPropTE[PropertyName.NumberOfJetties].ToInt();
				// Jetty dredging volume = total jetty length * jetty count * dredging depth.
				dredgingVolumeInJetty = totalJettyLength * numberOfJetty * dredgingDepth;
				decimalPlace = -1;
			}
			else
			{
				dredgingSelected.Parse(true);
				double shipSize = _qPropTE[PropertyName.LngTankerSize].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
				DataItem rtfCriteria = DataItem.LngUnloadingMooringDataFromLngShipSize;
				int inaShipSizeCriteria = (int)tblRtfLngUnloadingMooringDataFromLngShipSize.ShipSize;

				int inaLayOutBaseLength = (int)tblRtfLngUnloadingMooringDataFromLngShipSize.JettyOperatingWidth;
				double layOutBaseLength = TechnicalGlobalDatabase.GetItemFromTable<int>(
					rtfCriteria, shipSize,
					inaShipSizeCriteria, QUnitID.Liquid_volume_Cubic_metre,
					inaLayOutBaseLength, QUnitID.Length_Metres
				);

				int inaDockOperatingWidth = 30104003;
				double dockOperatingWidth = TechnicalGlobalDatabase.GetItemFromTable<int>(
					rtfCriteria, shipSize,
					inaShipSizeCriteria, QUnitID.Liquid_volume_Cubic_metre,
					inaDockOperatingWidth, QUnitID.Length_Metres
				);

				int inaDockManoeuvringSpace = 30104004;
				double dockManoeuvringSpace = TechnicalGlobalDatabase.GetItemFromTable<int>(
					rtfCriteria, shipSize,
					inaShipSizeCriteria, QUnitID.Liquid_volume_Cubic_metre,
					inaDockManoeuvringSpace, QUnitID.Length_Metres
				);

				// Same length and width formulas as CalculatePerimeterPerSlipwayM, recomputed here
				// instead of read from the stored properties. A change to one formula has to be
				// made in both places.
				double length = (layOutBaseLength + 100 + (dockManoeuvringSpace + 2) * 6);
				int numberOfSlipways = _qPropTE[PropertyName.NumberOfSlipways].ToInt();
				int numberOfBerths = _qPropTE[PropertyName.NumberOfBerths].ToInt();
				double slipwayWidth = 0;
				// With no slipways the width stays 0, so the area below is also 0.
				if (numberOfSlipways > 0)
				{
					slipwayWidth = dockOperatingWidth * 2 * numberOfBerths / numberOfSlipways + 100 + 2 * (dockManoeuvringSpace + 2) * 6;
				}
				double area = 0;
				if (slipwayWidth > 0)
				{
					// The slipway dredging area is made of a rectangular part plus a second term
					// with a fixed 500 m factor. The result is then multiplied by the number of
					// slipways.
					area = (dockManoeuvringSpace + 2) * length * slipwayWidth + 500 * (dockManoeuvringSpace + 2) / 2 * (slipwayWidth * 2);
				}
				// Continuing the example, 4 m of manoeuvring space, a 436 m length and a 372 m
				// width give 6 × 436 × 372 + 1500 × 744 = 2089152 m3 for one slipway. With -3 this
				// rounds up to 2090000.
				dredgingVolumeInSlipway = area * numberOfSlipways;
				decimalPlace = -3;
			}

			bool numBreakWatter = breakwaterSelected.ToBoolean();

			if (numBreakWatter)
			{
				calculatedDredgingVolume = 0d;
			}

			bool numDredging = dredgingSelected.ToBoolean();
			if (numDredging)
			{
				// Whether spoil is removed remotely comes from regional technical data, not from
				// user input.
				bool dredgeDespoalItems = TechRegional.GetItemAsBool(DataItem.LngMarineInfrastructureDredgingParam);
				dredgingRemoteRemovalSelected.Parse(dredgeDespoalItems);
				// Rounds up to the precision chosen above. For example, 12345 m3 with -3 becomes
				// 13000.
				double calcDredgingVolume = Maths.RoundUp((dredgingVolumeInJetty + dredgingVolumeInSlipway + calculatedDredgingVolume), decimalPlace);
				dredgingVolume.Parse(calcDredgingVolume, QUnitID.Liquid_volume_Cubic_metre);
			}
			else
			{
				dredgingRemoteRemovalSelected.ResetToNull();
				dredgingVolume.ResetToNull();
			}

			return new QValueList(dredgingSelected, dredgingVolume, dredgingRemoteRemovalSelected);
		}

		private QValueList CalculateMeteringRate(QValue MeteringRate)
		{
			double unloadingRatePerDayInLNG = _qPropTE[PropertyName.UnloadingRate].ToDouble(QUnitID.LNG_flowrate_cubic_metre_per_day);

			// The metering rate is the unloading rate, taken one to one.
			MeteringRate.Parse(unloadingRatePerDayInLNG, QUnitID.LNG_flowrate_cubic_metre_per_day);

			var cascade = new QValueList(MeteringRate);
			cascade.Append(CalculateMeteringWeightAndArea(_qPropTE.Items(PropertyName.MeteringWeight), _qPropTE.Items(PropertyName.MeteringArea)));
			return cascade;
		}

		private QValueList CalculateMeteringWeightAndArea(QValue MeteringWeight, QValue MeteringArea)
		{
			QValue meteringRate = _qPropTE[PropertyName.MeteringRate];
			QValue meteringCount = _qPropTE[PropertyName.MeteringCount];

			// The metering table is keyed in m3/h, so the daily rate is converted here. For
			// example, 240000 m3/d becomes 10000 m3/h.
			double meteringRateInLNGPerHour = meteringRate.ToDouble(QUnitID.LNG_flowrate_cubic_metre_per_hour);

			// Weight and area both come from the same metering table keyed by rate in m3/h. Only
			// the column read differs.
			double calculatedMeteringWeight = WeightLookupCalculations.SkidWeightCalculation<tblRtfOnMetering>(
				TechnicalGlobalDatabase,
				DataItem.LngMarineInfrastructureLngMeteringParameters,  //lkp table : 30101200
				meteringRateInLNGPerHour,
				tblRtfOnMetering.MeteringRate, QUnitID.LNG_flowrate_cubic_metre_per_hour,  //30101201
				tblRtfOnMetering.Weight, QUnitID.Mass_Tonnes,  //30101202
				meteringCount
			);

			double calculatedMeteringArea = WeightLookupCalculations.SkidWeightCalculation<tblRtfOnMetering>(
				TechnicalGlobalDatabase,
				DataItem.LngMarineInfrastructureLngMeteringParameters,
				meteringRateInLNGPerHour,
				tblRtfOnMetering.MeteringRate, QUnitID.LNG_flowrate_cubic_metre_per_hour,
				tblRtfOnMetering.Area, QUnitID.Area_Square_metre,
				meteringCount
			);

			MeteringWeight.Parse(calculatedMeteringWeight, QUnitID.Mass_Tonnes);
			MeteringArea.Parse(calculatedMeteringArea, QUnitID.Area_Square_metre);

			var cascade = new QValueList(MeteringWeight);
			cascade.Append(MeteringArea);
			return cascade;
		}

		/// <summary>
		/// Total across all berths. For example, 2 berths × 4 loading arms give 8.
		/// </summary>
		public int NumberOfLoadingArms
		{
			get
			{
				int numBerths = _qPropTE[PropertyName.NumberOfBerths].ToInt();
				int loadingArms = _qPropTE[PropertyName.LoadingArmsPerBerth].ToInt();
				return numBerths*loadingArms;
			}
		}
		/// <summary>
		/// Total across all berths. For example, 2 berths × 1 vapour arm give 2.
		/// </summary>
		public int NumberOfVapourReturnArms
		{
			get
			{
				int numBerths = _qPropTE[PropertyName.NumberOfBerths].ToInt();
				int vapourArms = _qPropTE[PropertyName.VapourReturnArmsPerBerth].ToInt();
				return numBerths*vapourArms;
			}
		}
		/// <summary>
		/// This getter and the ones after it read the stored values and convert them to fixed units
		/// for other components. None of them starts a recalculation.
		/// </summary>
		public double TankerSize_m3
		{
			get
			{
				return _qPropTE[PropertyName.LngTankerSize].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
			}
		}
		public double ArmDiameter_in
		{
			get
			{
				return _qPropTE[PropertyName.UnloadingArmDiameter].ToDouble(QUnitID.Length_Inches);
			}
		}
		public double TotalBerthLength_m
		{
			get
			{
				return _qPropTE[PropertyName.TotalBerthLength].ToDouble(QUnitID.Length_Metres);
			}
		}
		public double TotalJettyLength_m
		{
			get
			{
				return _qPropTE[PropertyName.TotalJettyLength].ToDouble(QUnitID.Length_Metres);
			}
		}
		public double TotalSlipwayPerimeter_m
		{
			get
			{
				return _qPropTE[PropertyName.TotalSlipwayPerimeter].ToDouble(QUnitID.Length_Metres);
			}
		}
		public double BreakwaterLength_m
		{
			get
			{
				return _qPropTE[PropertyName.BreakwaterLength].ToDouble(QUnitID.Length_Metres);
			}
		}
		public double DredgingVolumeCubicM
		{
			get
			{
				return _qPropTE[PropertyName.DredgingVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
			}
		}
		public double LngMeteringWeightTe
		{
			get
			{
				return _qPropTE[PropertyName.MeteringWeight].ToDouble(QUnitID.Mass_Tonnes);
			}
		}
		/// <summary>
		/// Reflects the regional dredging flag only while dredging is selected. Otherwise the value
		/// has been reset to null.
		/// </summary>
		public bool RemoteDisposal
		{
			get
			{
				return _qPropTE[PropertyName.DredgingRemoteRemovalSelected].ToBoolean();
			}
		}
		public double RegasFacilityElevation_m
		{
			get
			{
				return _qPropTE[PropertyName.RegasificationFacilityElevation].ToDouble(QUnitID.Length_Metres);
			}
		}

		/// <summary>
		/// Weight = total loading arms across all berths * tonnes per arm for the current arm
		/// diameter.
		/// </summary>
		public double LoadingArmsWeightTe
		{
			get
			{
				double diameter = ArmDiameter_in;
				double tons = TechRegional.GetItemFromTable<tblRtfLoadingUnloadingArms>(
					DataItem.LngLoadingUnloadingArms,
					diameter, tblRtfLoadingUnloadingArms.Dia,
					QUnitID.Length_Inches, tblRtfLoadingUnloadingArms.TonsPerUnloadingLoadingArm,
					QUnitID.Mass_Tonnes
				);

				return NumberOfLoadingArms*tons;
			}
		}

		/// <summary>
		/// Same arm table and diameter key as LoadingArmsWeightTe, but reads the vapour-return
		/// tonnage column and multiplies it by the total vapour-return arm count.
		/// </summary>
		public double VapourReturnArmsWeightTe
		{
			get
			{
				double diameter = ArmDiameter_in;
				double tons = TechRegional.GetItemFromTable<tblRtfLoadingUnloadingArms>(
					DataItem.LngLoadingUnloadingArms,
					diameter, tblRtfLoadingUnloadingArms.Dia,
					QUnitID.Length_Inches, tblRtfLoadingUnloadingArms.TonsPerUnloadingVapourReturnArm,
					QUnitID.Mass_Tonnes
				);

				return NumberOfVapourReturnArms*tons;
			}
		}

		/// <summary>
		/// Each access calls DataReader with the adapter's SpecificComponentType, so the regional
		/// data follows the adapter in use.
		/// </summary>
		private DBReader CostRegional
		{
			get { return DataReader.Cost(_Adapter.SpecificComponentType); }
		}

		private DBReader TechRegional
		{
			get { return DataReader.Technical(_Adapter.SpecificComponentType); }
		}

		#region IQTechnicalEngine interface

		/// <summary>
		/// A full calculation always goes through LoadDefaults, which fills in the adapter if it is
		/// missing before anything is computed.
		/// </summary>
		void IQTechnicalEngine.Calculate()
		{
			LoadDefaults();
		}

		/// <summary>
		/// Exposes the whole property set that all calculation steps read and write.
		/// </summary>
		QProperties IQTechnicalEngine.Properties
		{
			get
			{
				return _qPropTE;
			}
			set
			{
				_qPropTE = value;
			}
		}

		#endregion IQTechnicalEngine interface

		#region IRecalculable interface

		/// <summary>
		/// Maps an edited property to the step that recomputes it and its dependents. An unmatched
		/// name returns null.
		/// </summary>
		public QValueList Recalculate(QValue ValueToRecalculate)
		{
			QValueList tr = null;

			// Edited values with no matching case return null and trigger no calculation.
			switch (ValueToRecalculate.Name)
			{
				case PropertyName.LngTankerSize:
					tr = CalculateShipSize(_qPropTE.Items(PropertyName.LngTankerSize));
					break;
				// Both arm counts go to the same step, which recomputes them from the rate and
				// diameter.
				case PropertyName.LoadingArmsPerBerth:
				case PropertyName.VapourReturnArmsPerBerth:
					tr = CalculateArmsPerBerth();
					break;
				case PropertyName.UnloadingRate:
					tr = CalculateUnloading(_qPropTE.Items(PropertyName.UnloadingRate), _qPropTE.Items(PropertyName.UnloadingTime));
					break;
				case PropertyName.UnloadingArmDiameter:
					tr = CalculateUnloadingArmDiameter(_qPropTE.Items(PropertyName.UnloadingArmDiameter));
					break;
				case PropertyName.NumberOfBerths:
					tr = CalculateNumberOfBerths(_qPropTE.Items(PropertyName.NumberOfBerths));
					break;
				case PropertyName.BerthType:
					tr = CalculateBerthType(_qPropTE.Items(PropertyName.BerthType));
					break;
				// Jetty and slipway edits both re-run the shared layout step, which recomputes
				// these values from the berth count and tanker size.
				case PropertyName.LengthPerJetty:
				case PropertyName.NumberOfJetties:
					tr = CalculateJettyAndSlipway();
					break;
				case PropertyName.SlipwayLength:
				case PropertyName.NumberOfSlipways:
				case PropertyName.SlipwayWidth:
					tr = CalculateJettyAndSlipway();
					break;
				// An edited metering rate or weight is recomputed from the unloading rate.
				case PropertyName.MeteringRate:
				case PropertyName.MeteringWeight:
					tr = CalculateMeteringRate(_qPropTE.Items(PropertyName.MeteringRate));
					break;
				case PropertyName.BreakwaterLength:
				case PropertyName.BreakwaterSelected:
					tr = CalculateBreakwater();
					break;
				case PropertyName.DredgingVolume:
				case PropertyName.DredgingSelected:
				case PropertyName.DredgingRemoteRemovalSelected:
					tr = CalculateDredging();
					break;
				// Each of these re-runs the whole flowline step, including the flowline's own
				// calculation.
				case PropertyName.FlowlineLength:
				case PropertyName.NumberOfFlowlinesPerBerth:
				case PropertyName.DesignCapacityPerFlowline:
					tr = CalculateFlowlines();
					break;
			}

			return tr;
		}

		public void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
		{
		}

		#endregion IRecalculable interface

		#region IContainerComponent interface

		/// <summary>
		/// Only the LNG flowline type is supported. Any other type returns null.
		/// </summary>
		public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
		{
			// The new flowline gets an adapter built around this container. The caller must add it
			// to subProject itself, as CalculateFlowlines does.
			QFieldDevSubComponent component = null;
			if (subComponentType == (int)CompType.LngFlowline)
			{
				var compAdapter = new MarineInfrastructureFlowlineAdapter(this);
				component = new MarineInfrastructureFlowline(name, compAdapter);
			}
			return component;
		}

		void IContainerComponent.RemoveInvalidSubComponentProxies()
		{
		}

		#endregion IContainerComponent interface

		public void CreateConfiguration()
		{
		}

		/// <summary>
		/// These expose the stored property values by name to other components.
		/// </summary>
		public QValue UnloadingRate { get { return _qPropTE[PropertyName.UnloadingRate]; } }
		public QValue FlowlineLength { get { return _qPropTE[PropertyName.FlowlineLength]; } }
		public QValue NumberOfBerths { get { return _qPropTE[PropertyName.NumberOfBerths]; } }
		public QValue NumberOfFlowlinesPerBerth { get { return _qPropTE[PropertyName.NumberOfFlowlinesPerBerth]; } }
		public double FlowlineDiameterInch
		{
			get
			{
				// Returns 0 while the flowline subcomponent has not yet been created by
				// CalculateFlowlines.
				if (Flowline != null)
				{
					// Converts the flowline's Diameter property to a nominal steel diameter in
					// inches.
					return Domain.Component.PipeSize.DiameterHandler.GetNominalSteelDiameterInches(((IQTechnicalEngine)Flowline).Properties["Diameter"]);
				}
				return 0;
			}
		}
		/// <summary>
		/// This getter and the next two return null until CalculateFlowlines has created the
		/// flowline. Their string keys must match the flowline's property names.
		/// </summary>
		public QValue FlowlineOuterDiameter
		{
			get
			{
				if (Flowline != null)
				{
					return ((IQTechnicalEngine)Flowline).Properties["StandardOD"];
				}
				return null;
			}
		}
		public QValue FlowlineWallThickness
		{
			get
			{
				if (Flowline != null)
				{
					return ((IQTechnicalEngine)Flowline).Properties["WallThickness"];
				}
				return null;
			}
		}
		public QValue FlowlineMaterial
		{
			get
			{
				if (Flowline != null)
				{
					return ((IQTechnicalEngine)Flowline).Properties["Material"];
				}
				return null;
			}
		}
		/// <summary>
		/// Holds the adapter's regas elevation as copied in by the last CalculateFlowlines run.
		/// </summary>
		public QValue RegasFacilityElevation { get { return _qPropTE[PropertyName.RegasificationFacilityElevation]; } }
	}
}
