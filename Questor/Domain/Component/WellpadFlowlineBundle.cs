/*
 * Models a wellpad's bundle of flowlines, keeping six flowline sub-components in its own
 * sub-project and deriving bundle-level values from an adapter and the connected wellpad.
 * Construction builds the sub-project and creates any missing flowline. The full calculation,
 * entered through IQTechnicalEngine.Calculate, falls back to a default adapter, copies the length
 * and elevations, switches each flowline on or off from flow rates, recalculates the sub-project,
 * and then derives the power cable, umbilicals, bundle diameter and crossing-based construction
 * time. Results are written into the shared property set _qPropTE, and Recalculate reruns only the
 * step tied to one changed property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
	public class WellpadFlowlineBundle : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent, IRecalculable
	{
		#region Construction & Initialization

		/// <summary>
		/// Shared property template for every bundle, loaded once by the static constructor.
		/// </summary>
		private static QProperties _PropertyListForType;

		private const string _SUBCOMP_NAME_PRODUCTION = "Production";
		private const string _SUBCOMP_NAME_WATERINJECTION = "Water injection";
		private const string _SUBCOMP_NAME_GASINJECTION = "Gas injection";
		private const string _SUBCOMP_NAME_GASLIFT = "Gas lift";
		private const string _SUBCOMP_NAME_TESTPRODUCTION = "Test production";
		private const string _SUBCOMP_NAME_STEAMINJECTION = "Steam injection";

		/// <summary>
		/// Maps each flowline type to the sub-component name it is stored and found under;
		/// GetFlowline searches the sub-project by these names, so each must stay unique, and every
		/// enum member needs an entry or the indexer in EnsureFlowlinesExist throws.
		/// </summary>
		private static readonly IReadOnlyDictionary<WellpadFlowlineBundleSubComponent, string> _flowlineName =
			new Dictionary<WellpadFlowlineBundleSubComponent, string>
			{
				{ WellpadFlowlineBundleSubComponent.ProductionFlowline, _SUBCOMP_NAME_PRODUCTION },
				{ WellpadFlowlineBundleSubComponent.WaterInjectionFlowline, _SUBCOMP_NAME_WATERINJECTION },
				{ WellpadFlowlineBundleSubComponent.GasInjectionFlowline, _SUBCOMP_NAME_GASINJECTION },
				{ WellpadFlowlineBundleSubComponent.GasLiftFlowline, _SUBCOMP_NAME_GASLIFT },
				{ WellpadFlowlineBundleSubComponent.TestProductionFlowline, _SUBCOMP_NAME_TESTPRODUCTION },
				{ WellpadFlowlineBundleSubComponent.SteamInjectionFlowline, _SUBCOMP_NAME_STEAMINJECTION }
			};

		/// <summary>
		/// Member values are cast to int and passed to CreateSubComponent, which stores them as
		/// each flowline's SubComponentSubType and casts them back to build the flowline's adapter.
		/// </summary>
		public enum WellpadFlowlineBundleSubComponent 
		{
			ProductionFlowline = 1 * 1000,
			WaterInjectionFlowline = 2 * 1000,
			GasInjectionFlowline = 3 * 1000,
			GasLiftFlowline = 4 * 1000,
			TestProductionFlowline = 5 * 1000,
			SteamInjectionFlowline = 6 * 1000
		}

		/// <summary>
		/// Runs once per type, before any instance exists, reading property definitions from the
		/// named embedded resource together with the PropertyName constants.
		/// </summary>
		static WellpadFlowlineBundle()
		{
			_PropertyListForType = GetPropertiesFromResource(
				"RalnoTo.Questor.Domain.Component.SubComponents.WellpadFlowlineBundle.QProperties.xml",
				typeof(WellpadFlowlineBundle.PropertyName));
		}
		private void InitPropertiesInstance()
		{
			RefreshUnitCategoriesForProperties(_PropertyListForType, null);
		}
		public WellpadFlowlineBundle(string Name)
			: base(Name)
		{
			Init();
		}
		/// <summary>
		/// Takes a caller-supplied adapter; the public constructor leaves _Adapter null until
		/// LoadDefaults fills it.
		/// </summary>
		internal WellpadFlowlineBundle(string DisplayName, IWellpadFlowlineBundleAdapter Adapter)
			: base(DisplayName, Adapter)
		{
			_Adapter = Adapter;
			Init();
		}

		/// <summary>
		/// The sub-project must exist before EnsureFlowlinesExist adds flowlines to it; its ID is
		/// derived from this component's ID, so "B1" gives "B1SubProject".
		/// </summary>
		private void Init()
		{
			InitPropertiesInstance();
			subProject = new QFieldDevSubProject(ID + "SubProject");
			EnsureFlowlinesExist();
		}

		/// <summary>
		/// Creates only the flowline types not already found by name, so the repeated call in
		/// CalculateFlowlineBundle adds no second line for a type that is present.
		/// </summary>
		private void EnsureFlowlinesExist()
		{
			foreach (WellpadFlowlineBundleSubComponent flowlineType in Enum.GetValues(typeof(WellpadFlowlineBundleSubComponent)))
			{
				if (GetFlowline(flowlineType) == null)
				{
					var subComp = CreateSubComponent((int)flowlineType, _flowlineName[flowlineType]);

					subProject.AddComponent(subComp);
				}
			}
		}

		/// <summary>
		/// A bundle built without an adapter gets the default one here, so every later calculation
		/// step can read _Adapter without a null check.
		/// </summary>
		private void LoadDefaults()
		{
			if (_Adapter == null)
			{
				_Adapter = new DefaultWellpadFlowlineBundleAdapter();
			}
			CalculateFlowlineBundle();
		}
		#endregion

		#region Properties
		private IWellpadFlowlineBundleAdapter _Adapter;

		#region Public Properties

		public IWellpadFlowlineBundleAdapter Adapter
		{
			get { return _Adapter; }
			set { _Adapter = value; }
		}

		/// <summary>
		/// The wellpad is the first incoming neighbour; the result is null when there is no
		/// incoming neighbour or when that neighbour is not a Wellpad.
		/// </summary>
		public Wellpad AssociatedWellpad
		{
			get
			{
				Wellpad wellpad = null;
				if (_inNeighbourComponents.Count > 0)
				{
					wellpad = _inNeighbourComponents[0] as Wellpad;
				}
				return wellpad;
			}
		}

		/// <summary>
		/// Builds a new array on each read, in enum order; an entry is null if that flowline cannot
		/// be found by name.
		/// </summary>
		public WellpadFlowline[] Flowlines =>
			new WellpadFlowline[]
			{
				GetFlowline(WellpadFlowlineBundleSubComponent.ProductionFlowline),
				GetFlowline(WellpadFlowlineBundleSubComponent.WaterInjectionFlowline),
				GetFlowline(WellpadFlowlineBundleSubComponent.GasInjectionFlowline),
				GetFlowline(WellpadFlowlineBundleSubComponent.GasLiftFlowline),
				GetFlowline(WellpadFlowlineBundleSubComponent.TestProductionFlowline),
				GetFlowline(WellpadFlowlineBundleSubComponent.SteamInjectionFlowline)
			};

		/// <summary>
		/// These read InUse directly, so they depend on the flowline existing, which Init sets up
		/// by creating all six.
		/// </summary>
		public bool HasProductionLine => GetFlowline(WellpadFlowlineBundleSubComponent.ProductionFlowline).InUse;

		public bool HasWaterInjectionLine => GetFlowline(WellpadFlowlineBundleSubComponent.WaterInjectionFlowline).InUse;

		public bool HasGasInjectionLine => GetFlowline(WellpadFlowlineBundleSubComponent.GasInjectionFlowline).InUse;

		public bool HasGasLiftLine => GetFlowline(WellpadFlowlineBundleSubComponent.GasLiftFlowline).InUse;

		public bool HasTestProductionLine => GetFlowline(WellpadFlowlineBundleSubComponent.TestProductionFlowline).InUse;

		#endregion Public Properties

		#region Internal Properties
		/// <summary>
		/// True only for the two above-ground construction types, cold or heated, stored in
		/// Crossing_ConstructionType.
		/// </summary>
		internal bool IsAboveGround
		{
			get
			{
				TerrainConstructionType constructionType = (TerrainConstructionType)_qPropTE[PropertyName.Crossing_ConstructionType].ToInt();

				return constructionType == TerrainConstructionType.AboveGroundCold || constructionType == TerrainConstructionType.AboveGroundHeated;
			}
		}

		/// <summary>
		/// True when at least one in-use line is GRP and no in-use line is another material; with
		/// no line in use it is false, so the bundle is treated as steel.
		/// </summary>
		internal bool IsBundleAllGrp => IsGrpUsed && !IsSteelUsed;

		/// <summary>
		/// Both diameter properties read the same BundleDiameter value, converted either to a
		/// nominal steel size in inches or to a nominal GRP size in millimetres.
		/// </summary>
		internal double SteelBundleDiameterIn => DiameterHandler.GetNominalSteelDiameterInches(_qPropTE[PropertyName.BundleDiameter]);

		internal double GrpBundleDiameterMm => DiameterHandler.GetNominalGrpDiameterMm(_qPropTE[PropertyName.BundleDiameter]);

		internal TerrainConstructionType ConstructionType => (TerrainConstructionType)_qPropTE[PropertyName.Crossing_ConstructionType].ToInt();

		private bool IsGrpUsed => Flowlines.Any(f => f.InUse && f.FlowlineMaterial == Material.GRP);

		private bool IsSteelUsed => Flowlines.Any(f => f.InUse && f.FlowlineMaterial != Material.GRP);

		#endregion Internal Properties

		#endregion

		#region Methods

		#region Public Methods

		/// <summary>
		/// Returns null when the type has no name entry, when no sub-component has that name, or
		/// when the one found is not a WellpadFlowline.
		/// </summary>
		public WellpadFlowline GetFlowline(WellpadFlowlineBundleSubComponent FlowlineType)
		{
			WellpadFlowline foundSubComponent = _flowlineName.ContainsKey(FlowlineType)
				? SubProject.FindSubComponentByName(_flowlineName[FlowlineType]) as WellpadFlowline
				: null;

			return foundSubComponent;
		}

		/// <summary>
		/// For example, a wellpad named "Pad 7" gives "Pad 7 flowline bundle".
		/// </summary>
		internal static string GetFlowlineBundleName(string wellpadName)
		{
			return $"{wellpadName} flowline bundle";
		}

		public override string ToString()
		{
			return Alias;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// The steps run in dependency order: length is set before the crossing counts and
		/// duration, flowline usage before the sub-project calculates, and the sub-project before
		/// the bundle diameter reads each line's Diameter.
		/// </summary>
		private void CalculateFlowlineBundle()
		{
			EnsureFlowlinesExist();

			CalculateAlias();
			CalculateLength(_qPropTE[PropertyName.Length]);
			CalculateElevationInlet(_qPropTE[PropertyName.Elevation_Inlet]);
			CalculateElevationOutlet(_qPropTE[PropertyName.Elevation_Outlet]);

			// Production is in use if any of the liquid, water or gas production rates is
			// positive; each injection and gas-lift line follows its single rate, so a zero or
			// negative rate turns that line off.
			GetFlowline(WellpadFlowlineBundleSubComponent.ProductionFlowline).InUse = _Adapter.Flowrate_ProductionLiquid_bbld > 0 || _Adapter.Flowrate_ProductionWater_bbld > 0 || _Adapter.Flowrate_ProductionGas_Mscfd > 0;
			GetFlowline(WellpadFlowlineBundleSubComponent.WaterInjectionFlowline).InUse = _Adapter.Flowrate_WaterInjection_bbld > 0;
			GetFlowline(WellpadFlowlineBundleSubComponent.GasInjectionFlowline).InUse = _Adapter.Flowrate_GasInjection_Mscfd > 0;
			GetFlowline(WellpadFlowlineBundleSubComponent.GasLiftFlowline).InUse = _Adapter.Flowrate_GasLift_Mscfd > 0;
			// Steam use comes from the associated wellpad, not from the adapter. If no wellpad is
			// connected, no steam is injected.
			GetFlowline(WellpadFlowlineBundleSubComponent.SteamInjectionFlowline).InUse = AssociatedWellpad != null && AssociatedWellpad.SteamInjectionActive;

			bool allHasMFM = _Adapter.MFMAllProdWellsPresent;
			bool hasTestManifold = _Adapter.MFMTestManifoldPresent;

			// A test line is used only for a liquid-producing pad with more than three production
			// wells, no test separation, no MFM on all production wells and no test manifold; for
			// example, 500 bbl/d with 4 wells and all three flags false turns it on, while 3 wells
			// turns it off.
			if (_Adapter.Flowrate_ProductionLiquid_bbld > 0 && _Adapter.WellCount_Production > 3 && !_Adapter.TestSeparation && !allHasMFM && !hasTestManifold)
			{
				GetFlowline(WellpadFlowlineBundleSubComponent.TestProductionFlowline).InUse = true;
			}
			else
			{
				GetFlowline(WellpadFlowlineBundleSubComponent.TestProductionFlowline).InUse = false;
			}
			// This also runs CalculateConstruction, using the bundle diameter left by the previous
			// calculation.
			CalculateCrossingConstructionType();

			if (subProject != null)
			{
				// Recalculates the flowlines with the InUse flags just set, so their diameters are
				// current before the bundle diameter reads them.
				subProject.CalculateAll();
			}

			CalculatePowerCable(_qPropTE[PropertyName.Umbilical_Power], _qPropTE[PropertyName.PowerCable_Length]);
			CalculateUmbilicals(_qPropTE[PropertyName.Umbilical_Selected], _qPropTE[PropertyName.Umbilical_Count]);
			CalculateBundleDiameter(_qPropTE[PropertyName.BundleDiameter]);
			// Repeated here because the construction duration depends on BundleDiameter, which is
			// only updated on the line above.
			CalculateConstruction();
		}

		/// <summary>
		/// Leaves the alias unchanged when no wellpad is connected.
		/// </summary>
		private void CalculateAlias()
		{
			if (AssociatedWellpad != null)
			{
				String wpName = AssociatedWellpad.Alias;
				if (String.IsNullOrWhiteSpace(wpName))
				{
					Alias = wpName;
				}
				else
				{
					Alias = GetFlowlineBundleName(AssociatedWellpad.Alias);
				}
			}
		}

		/// <summary>
		/// Copies the bundle length from the wellpad's FlowlineLength property; without a wellpad
		/// it becomes 0 km, and every later length-based step uses that value.
		/// </summary>
		private QValueList CalculateLength(QValue Length)
		{
			IQTechnicalEngine associatedWellpad = this.AssociatedWellpad;
			if (associatedWellpad != null)
			{
				Length.Assign(associatedWellpad.Properties["FlowlineLength"]);
			}
			else
			{
				Length.Parse(0.0, QUnitID.Length_Kilometres);
			}

			var valueList = new QValueList(Length);

			return valueList;
		}

		/// <summary>
		/// The inlet elevation is copied as a unit-bearing value, while the outlet is parsed from
		/// the adapter's metre figure; each method returns a one-item list for Recalculate.
		/// </summary>
		private QValueList CalculateElevationInlet(QValue InletElevation)
		{
			InletElevation.Assign(_Adapter.ElevationIn);

			var valueList = new QValueList(InletElevation);

			return valueList;
		}

		private QValueList CalculateElevationOutlet(QValue OutletElevation)
		{
			OutletElevation.Parse(this._Adapter.ElevationOut_m, QUnitID.Length_Metres);

			var valueList = new QValueList(OutletElevation);

			return valueList;
		}

		/// <summary>
		/// Estimates the bundle size from the in-use lines' nominal diameters, adding one inch each
		/// for umbilicals and for a power cable, and then maps the result to a standard pipe size.
		/// </summary>
		private QValueList CalculateBundleDiameter(QValue Diameter)
		{
			double maxFlowlineIn = 0;
			double totalFlowlineIn = 0;

			foreach (var flowLine in Flowlines)
			{
				if (flowLine.InUse)
				{
					// Every in-use line, whatever its material, is measured through the steel inch
					// sizing.
					double flowlineNominalDiameterIn = DiameterHandler.GetNominalSteelDiameterInches(((IQTechnicalEngine)flowLine).Properties[WellpadFlowline.PropertyName.Diameter]);
					maxFlowlineIn = Math.Max(maxFlowlineIn, flowlineNominalDiameterIn);
					totalFlowlineIn += flowlineNominalDiameterIn;
				}
			}

			// Umbilical_Count and Umbilical_Power are read as left by the umbilical and
			// power-cable steps, which CalculateFlowlineBundle runs before this one.
			if (_qPropTE[PropertyName.Umbilical_Count].ToInt() > 0)
			{
				totalFlowlineIn += 1;
			}

			if (_qPropTE[PropertyName.Umbilical_Power].ToBoolean())
			{
				totalFlowlineIn += 1;
			}

			//
			// It is not easy to calculate the standard diameter since the areas of the flowlines will not stack nicely, nor will the diameters.
			// This is the best approximation and a bit larger than necessary.
			// 
			const double factor = 0.75;

			// The largest line counts in full and the rest at 75%: lines of 6, 4 and 3 in plus an
			// umbilical give a total of 14, so 6 + 0.75 × 8 = 12 in before standardising.
			double estimatedBundleDiameterIn = maxFlowlineIn + factor * (totalFlowlineIn - maxFlowlineIn);
			
			double standardDiameter = PipelineSizing.GetStandardDiameter(estimatedBundleDiameterIn, QUnitID.Length_Inches);

			Diameter.Parse(standardDiameter, QUnitID.Length_Inches);

			var valueList = new QValueList(Diameter);

			return valueList;
		}

		/// <summary>
		/// Copies the adapter's construction type as an int, then recomputes the crossings and
		/// duration, and returns the type together with the duration.
		/// </summary>
		private QValueList CalculateCrossingConstructionType()
		{
			var constructionType = _qPropTE[PropertyName.Crossing_ConstructionType];

			constructionType.Parse((int)_Adapter.ConstructionType);

			QValueList valuesToReturn = new QValueList(constructionType);
			valuesToReturn.Append(CalculateConstruction());

			return valuesToReturn;
		}

		/// <summary>
		/// Each crossing count is computed from the bundle length and the adapter's terrain,
		/// overwriting any earlier value in that property, and the counts are then summed into
		/// Crossing_Total.
		/// </summary>
		private QValueList CalculateConstruction()
		{
			var qvalConstructionDuration = _qPropTE[PropertyName.Crossing_ConstructionDuration];
			var qvalLength = _qPropTE[PropertyName.Length];
			var terrain = (TerrainType)_Adapter.Terrain.ToInt();

			_qPropTE[PropertyName.Crossing_EstuaryCount].Parse(
				CrossingConstruction.CalculateNumberOfTerrainCrossings(qvalLength, terrain, TerrainCrossingType.Estuary));
			_qPropTE[PropertyName.Crossing_MajorRiverCount].Parse(
				CrossingConstruction.CalculateNumberOfTerrainCrossings(qvalLength, terrain, TerrainCrossingType.MajorRiver));
			_qPropTE[PropertyName.Crossing_MinorRiverCount].Parse(
				CrossingConstruction.CalculateNumberOfTerrainCrossings(qvalLength, terrain, TerrainCrossingType.MinorRiver));
			_qPropTE[PropertyName.Crossing_MajorRoadCount].Parse(
				CrossingConstruction.CalculateNumberOfTerrainCrossings(qvalLength, terrain, TerrainCrossingType.MajorRoad));
			_qPropTE[PropertyName.Crossing_MinorRoadCount].Parse(
				CrossingConstruction.CalculateNumberOfTerrainCrossings(qvalLength, terrain, TerrainCrossingType.MinorRoad));
			_qPropTE[PropertyName.Crossing_RailwayCount].Parse(
				CrossingConstruction.CalculateNumberOfTerrainCrossings(qvalLength, terrain, TerrainCrossingType.Railway));
			_qPropTE[PropertyName.Crossing_PipelineCount].Parse(
				CrossingConstruction.CalculateNumberOfTerrainCrossings(qvalLength, terrain, TerrainCrossingType.Pipeline));

			// The total is summed from the stored counts read back as ints, so it matches the
			// values just written.
			int numCrossings = _qPropTE[PropertyName.Crossing_EstuaryCount].ToInt();
			numCrossings += _qPropTE[PropertyName.Crossing_MajorRiverCount].ToInt();
			numCrossings += _qPropTE[PropertyName.Crossing_MinorRiverCount].ToInt();
			numCrossings += _qPropTE[PropertyName.Crossing_MajorRoadCount].ToInt();
			numCrossings += _qPropTE[PropertyName.Crossing_MinorRoadCount].ToInt();
			numCrossings += _qPropTE[PropertyName.Crossing_RailwayCount].ToInt();
			numCrossings += _qPropTE[PropertyName.Crossing_PipelineCount].ToInt();

			_qPropTE[PropertyName.Crossing_Total].Parse(numCrossings, QUnitID.Dimensionless_Dimensionless);

			CalculateConstructionDurationDays(qvalConstructionDuration);

			QValueList valuesToReturn = new QValueList(qvalConstructionDuration);

			return valuesToReturn;
		}

		private void CalculateConstructionDurationDays(QValue qvalConstructionDuration)
		{
			double numBundleConstructionDays = CalculateBundleConstructionDurationDays();

			double numTerrainCrossingsConstructionDays = CrossingConstruction.CalculateTerrainCrossingsConstructionDays(
				_qPropTE[PropertyName.Crossing_EstuaryCount].ToInt(),
				_qPropTE[PropertyName.Crossing_MajorRiverCount].ToInt(),
				_qPropTE[PropertyName.Crossing_MinorRiverCount].ToInt(),
				_qPropTE[PropertyName.Crossing_MajorRoadCount].ToInt(),
				_qPropTE[PropertyName.Crossing_MinorRoadCount].ToInt(),
				_qPropTE[PropertyName.Crossing_RailwayCount].ToInt(),
				_qPropTE[PropertyName.Crossing_PipelineCount].ToInt(),
				(TerrainType)_Adapter.Terrain.ToInt());

			// Bundle-laying days and crossing days are added, rounded up through Maths.RoundUp,
			// and stored in days.
			double constructionTimeDays = Maths.RoundUp(numBundleConstructionDays + numTerrainCrossingsConstructionDays, 1);

			qvalConstructionDuration.Parse(constructionTimeDays, QUnitID.Time_Days);
		}

		/// <summary>
		/// When every in-use line is GRP, the duration uses GRP with the bundle diameter in
		/// millimetres; otherwise, including when no line is in use, it uses X60 carbon steel with
		/// the diameter in inches.
		/// </summary>
		private double CalculateBundleConstructionDurationDays()
		{
			var qvalLength = _qPropTE[PropertyName.Length];
			TerrainType terrain = (TerrainType)_Adapter.Terrain.ToInt();
			TerrainConstructionType constructionType = (TerrainConstructionType)_qPropTE[PropertyName.Crossing_ConstructionType].ToInt();
			double diameter;
			Material material;
			if (IsBundleAllGrp)
			{
				material = Material.GRP;
				diameter = GrpBundleDiameterMm;
			}
			else
			{
				material = Material.CarbonSteelX60;
				diameter = SteelBundleDiameterIn;
			}

			return CrossingConstruction.CalculatePipelineConstructionDurationDays(
				material, diameter, qvalLength, terrain, constructionType);
		}

		/// <summary>
		/// A cable is selected only when a wellpad is connected and its Power_Source item reads as
		/// 1; the cable length then equals the bundle length in kilometres, and otherwise the
		/// length is cleared to null.
		/// </summary>
		private QValueList CalculatePowerCable(QValue PowerCableSelected, QValue PowerCableLength)
		{
			bool powerOnWellpad = AssociatedWellpad != null && ((IQTechnicalEngine)AssociatedWellpad).Properties.Items(Wellpad.PropertyName.Power_Source).ToInt() == 1;

			bool cableSelected = false;

			if (powerOnWellpad)
			{
				cableSelected = true;
			}

			PowerCableSelected.Parse(cableSelected);

			if (PowerCableSelected.ToBoolean())
			{
				double powerCableLength = _qPropTE[PropertyName.Length].ToDouble(QUnitID.Length_Kilometres);

				PowerCableLength.Parse(powerCableLength, QUnitID.Length_Kilometres);
			}
			else
			{
				PowerCableLength.ResetToNull();
			}

			QValueList valuesToReturn = new QValueList(PowerCableSelected);
			valuesToReturn.Append(PowerCableLength);

			return valuesToReturn;
		}

		/// <summary>
		/// Clears the umbilical count and length whenever Umbilical_Selected reads false, and
		/// returns the selection together with the count.
		/// </summary>
		private QValueList CalculateUmbilicals(QValue qvalUmbilical_Selected, QValue qvalUmbilical_Count)
		{
			IQTechnicalEngine wellpad = AssociatedWellpad;
			qvalUmbilical_Selected.Parse(false);

			if (qvalUmbilical_Selected.ToBoolean())
			{
				double numberOfWells = wellpad.Properties.Items(Wellpad.PropertyName.WellCount_ProductionNatural).ToInt();
				numberOfWells += wellpad.Properties.Items(Wellpad.PropertyName.WellCount_ProductionPumped).ToInt();
				numberOfWells += wellpad.Properties.Items(Wellpad.PropertyName.WellCount_ProductionGasLift).ToInt();
				numberOfWells += wellpad.Properties.Items(Wellpad.PropertyName.WellCount_WaterInjection).ToInt();
				numberOfWells += wellpad.Properties.Items(Wellpad.PropertyName.WellCount_GasInjection).ToInt();
				
				qvalUmbilical_Count.Parse(numberOfWells, QUnitID.Dimensionless_Dimensionless);
				double umbilical_length = _qPropTE[PropertyName.Length].ToDouble(QUnitID.Length_Kilometres);
				_qPropTE[PropertyName.Umbilical_Length].Parse(umbilical_length, QUnitID.Length_Kilometres);
			}
			else
			{
				qvalUmbilical_Count.ResetToNull();
				_qPropTE[PropertyName.Umbilical_Length].ResetToNull();
			}

			QValueList valuesToReturn = new QValueList(qvalUmbilical_Selected);
			valuesToReturn.Append(qvalUmbilical_Count);

			return valuesToReturn;
		}
		#endregion
		#endregion
		#region interface implementations
		#region IQTechnicalEngine Members

		/// <summary>
		/// Running the engine performs the whole bundle calculation through LoadDefaults.
		/// </summary>
		void IQTechnicalEngine.Calculate()
		{
			this.LoadDefaults();
		}

		/// <summary>
		/// Exposes the same _qPropTE set that every calculation step reads and writes.
		/// </summary>
		QProperties IQTechnicalEngine.Properties
		{
			get
			{
				return this._qPropTE;
			}
			set
			{
				this._qPropTE = value;
			}
		}
		#endregion
		#region IContainerComponent Members
		
		public void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
		{		
		}

		/// <summary>
		/// Each flowline gets an adapter that refers back to this bundle and to its type, and the
		/// type's int value is kept as the flowline's sub-type.
		/// </summary>
		public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
		{
			QFieldDevSubComponent subComponent = null;

			WellpadFlowlineBundleSubComponent projectType = (WellpadFlowlineBundleSubComponent)subComponentType;

			subComponent = new WellpadFlowline(name, new WellpadFlowlineAdapter(this, projectType));

			if (subComponent != null)
			{
				subComponent.SubComponentSubType = subComponentType;
			}

			return subComponent;
		}

		public void RemoveInvalidSubComponentProxies()
		{

		}

		public void CreateConfiguration()
		{

		}

		#endregion

		#endregion

		#region IRecalculable Members

		/// <summary>
		/// Reruns only the step tied to the changed property and returns the values it rewrote; any
		/// other name, such as BundleDiameter or Crossing_Total, returns null.
		/// </summary>
		public QValueList Recalculate(QValue ValueToRecalculate)
		{
			QValueList returnValues = null;

			switch (ValueToRecalculate.Name)
			{
				case PropertyName.Length:				
					returnValues = CalculateLength(_qPropTE[PropertyName.Length]);
					break;
				case PropertyName.Elevation_Inlet:
					returnValues = CalculateElevationInlet(_qPropTE[PropertyName.Elevation_Inlet]);
					break;
				case PropertyName.Elevation_Outlet:
					returnValues = CalculateElevationOutlet(_qPropTE[PropertyName.Elevation_Outlet]);
					break;
				case PropertyName.Umbilical_Power:
					returnValues = CalculatePowerCable(
						_qPropTE[PropertyName.Umbilical_Power], 
						_qPropTE[PropertyName.PowerCable_Length]);
					break;
				
				case PropertyName.Umbilical_Selected:
					returnValues = CalculateUmbilicals(_qPropTE[PropertyName.Umbilical_Selected], 
						_qPropTE[PropertyName.Umbilical_Count]);
					break;
				case PropertyName.Crossing_ConstructionType:
					returnValues = CalculateCrossingConstructionType();
					break;

				// Changing any crossing count recomputes all counts from length and terrain, so
				// the edited count is replaced by the calculated one.
				case PropertyName.Crossing_EstuaryCount:
				case PropertyName.Crossing_RailwayCount:
				case PropertyName.Crossing_MajorRiverCount:
				case PropertyName.Crossing_MinorRiverCount:
				case PropertyName.Crossing_MajorRoadCount:
				case PropertyName.Crossing_MinorRoadCount:
				case PropertyName.Crossing_PipelineCount:
					returnValues = CalculateConstruction();
					break;
			}

			return returnValues;
		}
		#region public static nested class PropertyName
		/// <summary>
		/// These are the keys into _qPropTE, and Recalculate switches on them, so each must equal
		/// the Name of the property it identifies.
		/// </summary>
		public static class PropertyName
		{
			public const string Length = "Length";
			public const string Elevation_Inlet = "Elevation_Inlet";
			public const string Elevation_Outlet = "Elevation_Outlet";
			public const string BundleDiameter = "BundleDiameter";
			public const string Umbilical_Selected = "Umbilical_Selected";
			public const string Umbilical_Count = "Umbilical_Count";
			public const string Umbilical_Power = "Umbilical_Power";
			public const string Umbilical_Length = "Umbilical_Length";
			public const string PowerCable_Length = "PowerCable_Length";
			public const string Crossing_ConstructionType = "Crossing_ConstructionType";
			public const string Crossing_EstuaryCount = "Crossing_EstuaryCount";
			public const string Crossing_MajorRiverCount = "Crossing_MajorRiverCount";
			public const string Crossing_MinorRiverCount = "Crossing_MinorRiverCount";
			public const string Crossing_MajorRoadCount = "Crossing_MajorRoadCount";
			public const string Crossing_MinorRoadCount = "Crossing_MinorRoadCount";
			public const string Crossing_RailwayCount = "Crossing_RailwayCount";
			public const string Crossing_PipelineCount = "Crossing_PipelineCount";
			public const string Crossing_Total = "Crossing_Total";
			public const string Crossing_ConstructionDuration = "Crossing_ConstructionDuration";
		}
		#endregion
		#endregion
	}
}
