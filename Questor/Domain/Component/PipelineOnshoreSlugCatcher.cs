/*
 * Sizes an onshore pipeline slug catcher from adapter inputs and prices it through a three-branch
 * cost tree. The technical Calculate fills the property bag _qPropTE in a fixed chain: slug
 * volume, finger diameter, finger count, catcher length and length per finger, then wall
 * thickness, weights split into scope fractions, and a foundation area. The cost Calculate then
 * walks the tree built by ResetQCostValues. Each Variable line takes its quantity from those
 * properties and its unit rate from the onshore cost database, so the technical run must come
 * first. The adapter supplies per-catcher-type inputs and locked overrides. Sectioned cost sheet
 * row ranges are resolved by line-item name prefix.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using IQ = RalnoTo.Questor;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Acts as both technical engine and cost engine for one slug catcher. The two engines share
	/// only _qPropTE and the adapter: the technical side writes weights and areas, and the cost
	/// side reads them back by name.
	/// </summary>
	public class PipelineOnshoreSlugCatcher
		: QFieldDevSubComponent
		, IQTechnicalEngine
		, IQCostEngine
		, ISectionedCostSheet
	{
		#region enums

		/// <summary>
		/// Line-item names for the cost tree. The same strings are the case labels in GetQuantity
		/// and GetUnitRate, so a renamed or added constant must be matched there, or its line
		/// silently gets zero quantity and rate.
		/// </summary>
		internal static class CostValue
		{
			public const String SlugCatcherEquipment = "SlugCatcherEquipment";
			public const String SCEQ_SubTotal = "SCEQ_SubTotal";
			public const String SCEQ_Equipment = "SCEQ_Equipment";

			public const String SlugCatcherMaterials = "SlugCatcherMaterials";
			public const String SCMA_SubTotal = "SCMA_SubTotal";
			public const String SCMA_Steelwork = "SCMA_Steelwork";
			public const String SCMA_Piping = "SCMA_Piping";
			public const String SCMA_Electrical = "SCMA_Electrical";
			public const String SCMA_Instruments = "SCMA_Instruments";
			public const String SCMA_Others = "SCMA_Others";
			public const String SCMA_CivilsMaterials = "SCMA_CivilsMaterials";

			public const String SlugCatcherConstruction = "SlugCatcherConstruction";
			public const String SCCON_CivilConstruction = "SCCON_CivilConstruction";
			public const String SCCON_Equipment = "SCCON_Equipment";
			public const String SCCON_Steelwork = "SCCON_Steelwork";
			public const String SCCON_Piping = "SCCON_Piping";
			public const String SCCON_Electrical = "SCCON_Electrical";
			public const String SCCON_Instruments = "SCCON_Instruments";
			public const String SCCON_Others = "SCCON_Others";
		}

		/// <summary>
		/// Keys into _qPropTE. The type itself is passed to InitCapexPropertiesFromResource
		/// together with the XML resource, and ResetProperties indexes the bag by every key listed
		/// here.
		/// </summary>
		public static class PropertyName
		{
			/// <summary>
			/// The type of slug catcher (enumerated type, not string).
			/// </summary>
			public const String CatcherType = "CatcherType";

			/// <summary>
			/// Volume of liquid carried in the slug catcher (ft^3).
			/// </summary>
			public const String SlugVolume = "SlugVolume";

			/// <summary>
			/// Diameter of a slug catcher 'finger' (in).
			/// </summary>
			public const String SlugCatcherDiameter = "SlugCatcherDiameter";

			/// <summary>
			/// Length of a slug catcher 'finger' (m).
			/// </summary>
			public const String LengthPerFinger = "LengthPerFinger";

			/// <summary>
			/// Integer count of fingers; CalculateActualCatcherLengthM divides the total length by
			/// it, and it multiplies the per-finger length in the weight calculation.
			/// </summary>
			public const String NoOfFingers = "NoOfFingers";

			public const String ActualCatcherLength = "ActualCatcherLength";

			/// <summary>
			/// The SCMAT_ and SCCON_ keys below are the quantities GetQuantity hands to the cost
			/// lines, in metric tonnes, or in square metres for the civils areas.
			/// </summary>
			public const String TotalSlugCatcherWeight = "TotalSlugCatcherWeight";
			public const String SCMAT_SteelworkWeight = "SCMAT_SteelworkWeight";
			public const String SCMAT_PipingWeight = "SCMAT_PipingWeight";
			public const String SCMAT_ElectricalWeight = "SCMAT_ElectricalWeight";
			public const String SCMAT_InstrumentationWeight = "SCMAT_InstrumentationWeight";
			public const String SCMAT_OthersWeight = "SCMAT_OthersWeight";
			public const String SCMAT_CivilsArea = "SCMAT_CivilsArea";
			public const String SCCON_Equipment = "SCCON_Equipment";
			public const String SCCON_SteelworkWeight = "SCCON_SteelworkWeight";
			public const String SCCON_PipingWeight = "SCCON_PipingWeight";
			public const String SCCON_ElectricalWeight = "SCCON_ElectricalWeight";
			public const String SCCON_InstrumentationWeight = "SCCON_InstrumentationWeight";
			public const String SCCON_OthersWeight = "SCCON_OthersWeight";
			public const String SCCON_CivilsArea = "SCCON_CivilsArea";
		}

		#endregion

		#region static fields

		/// <summary>
		/// Three-significant-figure precision used to round every weight-based construction unit
		/// rate in GetUnitRate. Area-based and material rates are not rounded.
		/// </summary>
		static QPrecision _prc3SF = new QPrecision(QPrecisionType.SignificantFigure, 3);

		#endregion

		#region fields

		/// <summary>
		/// Stays null when the name-only constructor is used, until LoadDefaults runs at the start
		/// of the technical Calculate. The cost path reads it without that check.
		/// </summary>
		IPipelineOnshoreSlugCatcherAdapter _Adapter = null;

		#endregion

		#region constructors

		/// <summary>
		/// Leaves the adapter unset. The technical Calculate must therefore run before the cost
		/// Calculate, because GetUnitRate and the terrain lookups call _Adapter directly.
		/// </summary>
		public PipelineOnshoreSlugCatcher(String name)
			: base(name)
		{
			Init();
		} // PipelineOnshoreSlugCatcher

		/// <summary>
		/// Stores the given adapter, so LoadDefaults will keep it rather than substitute the
		/// default one.
		/// </summary>
		internal PipelineOnshoreSlugCatcher(String name, IPipelineOnshoreSlugCatcherAdapter Adapter)
			: base(name, Adapter)
		{
			_Adapter = Adapter;
			Init();
		} // PipelineOnshoreSlugCatcher

		/// <summary>
		/// The order matters: the properties must be loaded from the resource before
		/// ResetProperties indexes them, and ResetQCostValues replaces any previous cost tree with
		/// a fresh one.
		/// </summary>
		private void Init()
		{
			ComponentType = ComponentType.PipelineOnshoreSlugCatcher;

			InitCapexPropertiesFromResource(typeof(PropertyName), "RalnoTo.Questor.Domain.Component.SubComponents.PipelineOnshoreSlugCatcher.QProperties.xml");
			SubComponentSubType = (int)Pipeline.SubType.SlugCatcher;

			ResetProperties();
			ResetQCostValues();
		} // Init

		private void LoadDefaults()
		{
			if (_Adapter == null)
			{
				_Adapter = new DefaultPipelineOnshoreSlugCatcherAdapter();
			}
		} // LoadDefaults

		private void ResetProperties()
		{
			_qPropTE[PropertyName.CatcherType].Parse(0);
			_qPropTE[PropertyName.SlugVolume].Parse(0, QUnitID.ft3);
			_qPropTE[PropertyName.SlugCatcherDiameter].Parse(0, QUnitID.in1);
			_qPropTE[PropertyName.LengthPerFinger].Parse(0, QUnitID.ft1);
			_qPropTE[PropertyName.NoOfFingers].Parse(0);
			_qPropTE[PropertyName.ActualCatcherLength].Parse(0, QUnitID.ft1);
			_qPropTE[PropertyName.TotalSlugCatcherWeight].Parse(0, QUnitID.te_metric);
			_qPropTE[PropertyName.SCMAT_SteelworkWeight].Parse(0, QUnitID.te_metric);
			_qPropTE[PropertyName.SCMAT_PipingWeight].Parse(0, QUnitID.te_metric);
			_qPropTE[PropertyName.SCMAT_ElectricalWeight].Parse(0, QUnitID.te_metric);
			_qPropTE[PropertyName.SCMAT_InstrumentationWeight].Parse(0, QUnitID.te_metric);
			_qPropTE[PropertyName.SCMAT_OthersWeight].Parse(0, QUnitID.te_metric);
			_qPropTE[PropertyName.SCMAT_CivilsArea].Parse(0, QUnitID.m2);
			_qPropTE[PropertyName.SCCON_Equipment].Parse(0, QUnitID.te_metric);
			_qPropTE[PropertyName.SCCON_SteelworkWeight].Parse(0, QUnitID.te_metric);
			_qPropTE[PropertyName.SCCON_PipingWeight].Parse(0, QUnitID.te_metric);
			_qPropTE[PropertyName.SCCON_ElectricalWeight].Parse(0, QUnitID.te_metric);
			_qPropTE[PropertyName.SCCON_InstrumentationWeight].Parse(0, QUnitID.te_metric);
			_qPropTE[PropertyName.SCCON_OthersWeight].Parse(0, QUnitID.te_metric);
			_qPropTE[PropertyName.SCCON_CivilsArea].Parse(0, QUnitID.m2);
		} // ResetProperties

		#endregion

		#region technical

		/// <summary>
		/// The setter swaps the whole property bag, so any replacement must contain every
		/// PropertyName key, or the calculation's indexing will fail.
		/// </summary>
		QProperties IQTechnicalEngine.Properties
		{
			get { return _qPropTE; }
			set { _qPropTE = value; }
		} // Properties

		/// <summary>
		/// The default adapter is installed first, because every sizing step below queries
		/// _Adapter.
		/// </summary>
		void IQTechnicalEngine.Calculate()
		{
			LoadDefaults();
			CalculateSlugCatcher();
		} // Calculate

		/// <summary>
		/// Each sizing step reads the properties written by the step before it. The finger count
		/// needs the volume and diameter, the actual length needs the finger count, and the length
		/// per finger falls back to the actual length, so these calls cannot be reordered.
		/// </summary>
		private void CalculateSlugCatcher()
		{
			// The adapter's maximum operating pressure in bara is raised by ten percent before it
			// enters the wall thickness formula; for example, 100 bara becomes 110.
			Double MaxOpPressure = _Adapter.MaxOperatingPressureBara(CatcherType) * 1.1;
			Material Mater = GetSlugCatcherMaterial();

			CalculateSlugVolumeFt3();
			CalculateSlugCatcherDiameterIn();
			CalculateNumberOfFingers();
			CalculateActualCatcherLengthM();
			CalculateLengthPerFingerM();

			// The diameter is read back from the property rather than from a local, so a value
			// adjusted by CheckStandardDiameter is the one used from here on.
			Double diameter = _qPropTE[PropertyName.SlugCatcherDiameter].ToDouble(QUnitID.in1);

			// A standard wall value is looked up against the outside diameter in the standard pipe
			// sizes table. It acts as the lower bound for the computed wall thickness below.
			Double StdDen = TechnicalGlobalDatabase.GetItemFromTable<TabPLStdPipeSizes>(Comm25GlobalData.DataItem.StdDen30, diameter,
				  TabPLStdPipeSizes.OD, QUnitID.in1, TabPLStdPipeSizes.WallGrade, QUnitID.in1);

			Double CorAl = MaterialProperties.GetCorrosionAllowanceIn(Mater);
			Double FlwStr = TechnicalGlobalDatabase.GetItem(Comm25GlobalData.DataItem.FlwStr, QUnitID.Valueless);

			// The pressure-based thickness plus the corrosion allowance is taken, but never less
			// than the table value. For example, with 110 bara, a 30 in diameter and FlwStr 0.72:
			// 110 * 14.5 * 30 / (2 * 60000 * 0.72) = 0.554 in. Adding a 0.125 in allowance gives
			// 0.679 in, which is kept only if it exceeds StdDen.
			Double wall = System.Math.Max(
				  (MaxOpPressure * 14.5 * diameter / (2.0 * 60000.0 * FlwStr)) + CorAl, StdDen);

			// The total pipe length is the finger count times the per-finger length in metres. For
			// example, 4 fingers of 60 m give 240 m, which is divided by 1000 when passed to
			// Weight.Calculate.
			Double Length = _qPropTE[PropertyName.LengthPerFinger].ToDouble(QUnitID.m1);
			Double FullLength = NumberOfFingers * Length;
			Double Wght = Weight.Calculate(diameter, wall, 0.0, FullLength / 1000, false, Mater);
			// Steelwork is added as ten percent of the pipe weight, so the scoped weight is 1.1
			// times the pipe weight; for example, 50 te becomes 55 te. That scoped total feeds the
			// equipment line and every material fraction below.
			Double Wght_steelwork = 0.1 * Wght;
			Double Wght_wScope = Wght + Wght_steelwork;
			_qPropTE[PropertyName.TotalSlugCatcherWeight].Parse(Wght_wScope, QUnitID.te_metric);

			// These are dimensionless fractions from the onshore data. Each material weight is the
			// scoped weight times its fraction; for example, 55 te with a 0.2 piping fraction
			// gives 11 te of piping.
			Double SCMAT_PipingL = TechnicalOnshoreDatabase.GetItem(Comm25OnshoreData.DataItem.SCPipingB311, QUnitID.Valueless);
			Double SCMAT_ElectricalL = TechnicalOnshoreDatabase.GetItem(Comm25OnshoreData.DataItem.SCElectricalB311, QUnitID.Valueless);
			Double SCMAT_InstrumentationL = TechnicalOnshoreDatabase.GetItem(Comm25OnshoreData.DataItem.SCInstrumentsB311, QUnitID.Valueless);
			Double SCMAT_OthersL = TechnicalOnshoreDatabase.GetItem(Comm25OnshoreData.DataItem.SCOthersB311, QUnitID.Valueless);
			Double SCMAT_StelworkL = TechnicalOnshoreDatabase.GetItem(Comm25OnshoreData.DataItem.SCSteelworkB311, QUnitID.Valueless);

			_qPropTE[PropertyName.SCMAT_PipingWeight].Parse(Wght_wScope * SCMAT_PipingL, QUnitID.te_metric);
			_qPropTE[PropertyName.SCMAT_ElectricalWeight].Parse(Wght_wScope * SCMAT_ElectricalL, QUnitID.te_metric);
			_qPropTE[PropertyName.SCMAT_InstrumentationWeight].Parse(Wght_wScope * SCMAT_InstrumentationL, QUnitID.te_metric);
			_qPropTE[PropertyName.SCMAT_OthersWeight].Parse(Wght_wScope * SCMAT_OthersL, QUnitID.te_metric);
			_qPropTE[PropertyName.SCMAT_SteelworkWeight].Parse(Wght_wScope * SCMAT_StelworkL, QUnitID.te_metric);
			// The construction equipment quantity is the full scoped weight, the same figure that
			// the SCEQ_Equipment line prices through TotalSlugCatcherWeight.
			_qPropTE[PropertyName.SCCON_Equipment].Parse(Wght_wScope, QUnitID.te_metric);

			// NOTE: Slug catcher construction is handled specially, as it includes cost from materials also, due to different sheet layout.
			//       Therefore we need to forward the materials equivalent construction properties also, and apply them below.

			_qPropTE[PropertyName.SCCON_PipingWeight].Assign(_qPropTE[PropertyName.SCMAT_PipingWeight]);
			_qPropTE[PropertyName.SCCON_ElectricalWeight].Assign(_qPropTE[PropertyName.SCMAT_ElectricalWeight]);
			_qPropTE[PropertyName.SCCON_InstrumentationWeight].Assign(_qPropTE[PropertyName.SCMAT_InstrumentationWeight]);
			_qPropTE[PropertyName.SCCON_OthersWeight].Assign(_qPropTE[PropertyName.SCMAT_OthersWeight]);
			_qPropTE[PropertyName.SCCON_SteelworkWeight].Assign(_qPropTE[PropertyName.SCMAT_SteelworkWeight]);

			// The foundation layout uses metres. The finger spacing is the larger of the
			// configured clearance and twice the finger diameter, rounded with one decimal place.
			Double CleranceBetweenFingers = TechnicalGlobalDatabase.GetItem(Comm25GlobalData.DataItem.SCFingerSpacing, QUnitID.m1);

			Double FingerDiameter = _qPropTE[PropertyName.SlugCatcherDiameter].ToDouble(QUnitID.m1);
			Double FtToFt_FoundationLength = Maths.RoundUp(System.Math.Max(CleranceBetweenFingers, 2 * FingerDiameter), 1);

			// The width covers every finger plus the gaps between them, rounded with one decimal
			// place, plus 2. For example, 4 fingers of 1.0 m with 2.0 m spacing give 4.0 + 3 * 2.0
			// = 10.0 before rounding, then 12.0. With one finger the gap term is zero.
			Double FoundationWidth = Maths.RoundUp(FingerDiameter * NumberOfFingers + (NumberOfFingers - 1) * FtToFt_FoundationLength, 1) + 2;

			Double FoundationLength = _qPropTE[PropertyName.ActualCatcherLength].ToDouble(QUnitID.m1);
			// The front clearance adds the finger diameter, the catcher length and 2, rounded with
			// zero decimals. The product of width and clearance gives one area, which is written
			// to both the materials and construction civils properties.
			Double FrontFingerClearance = Maths.RoundUp(FingerDiameter + FoundationLength + 2, 0);

			Double CivilsArea = FoundationWidth * FrontFingerClearance;
			_qPropTE[PropertyName.SCMAT_CivilsArea].Parse(CivilsArea, QUnitID.m2);
			_qPropTE[PropertyName.SCCON_CivilsArea].Parse(CivilsArea, QUnitID.m2);
		} // CalculateSlugCatcher

		/// <summary>
		/// When the volume is not locked, it is derived from the pipeline outside diameter in
		/// inches alone. The result is stored in the ft3_d unit, which
		/// CalculateTotalCatcherLengthFt and SlugVolumeFt3 read back.
		/// </summary>
		private void CalculateSlugVolumeFt3()
		{
			// Volume of liquid carried in a slug
			Double SlugVol;

			if (_Adapter.SlugCatcherVolumeLocked(CatcherType))
			{
				SlugVol = _Adapter.SlugCatcherVolumeFt3(CatcherType);
			}
			else
			{
				Double OutDiaIn = _Adapter.PipelineOuterDiameterIn(CatcherType);
				// The slug length is exp(-2.099 + 4.859 * sqrt(ln OD)). For OD 12 in: ln 12 =
				// 2.485, its root is 1.576, giving exp(5.561), which is about 260. An OD below 1
				// in makes the log negative and the square root NaN.
				Double SlugLength = System.Math.Exp(-2.099 + 4.859 * (System.Math.Pow(System.Math.Log(OutDiaIn), 0.5)));
				// exp(1.54 + ln L) equals L * e^1.54, so this scales the slug length by about
				// 4.665; 260 becomes about 1213.
				Double sVol = System.Math.Exp(1.54 + System.Math.Log(SlugLength));
				// The pipe bore area in square inches is divided by 144 to get square feet and
				// multiplied by the scaled length. For 12 in: 113.1 / 144 = 0.785 ft², and 0.785 *
				// 1213 is about 952 ft³.
				SlugVol = ((System.Math.PI * (System.Math.Pow(OutDiaIn, 2.0) / 4.0)) * sVol) / 144.0;
			}

			_qPropTE[PropertyName.SlugVolume].Parse(SlugVol, QUnitID.ft3_d);
		} // CalculateSlugVolumeFt3

		/// <summary>
		/// A locked diameter is taken as given. A derived one is 2.5 times the pipeline outside
		/// diameter, capped at 48 in, and only the derived value is passed to the standard-diameter
		/// check. For example, 12 in gives 30 in, while 24 in would give 60 in and is capped at 48
		/// in.
		/// </summary>
		private void CalculateSlugCatcherDiameterIn()
		{
			Double Diameter;

			if (_Adapter.SlugCatcherDiameterLocked(CatcherType))
			{
				Diameter = _Adapter.SlugCatcherDiameterIn(CatcherType);

				_qPropTE[PropertyName.SlugCatcherDiameter].Parse(Diameter, QUnitID.in1);
			}
			else
			{
				Double OutDiaIn = _Adapter.PipelineOuterDiameterIn(CatcherType);
				Diameter = System.Math.Min(48.0, 2.5 * OutDiaIn);
				_qPropTE[PropertyName.SlugCatcherDiameter].Parse(Diameter, QUnitID.in1);

				PipelineSizing.CheckStandardDiameter(_qPropTE[PropertyName.SlugCatcherDiameter]);
			}
		} // CalculateSlugCatcherDiameterIn

		/// <summary>
		/// A locked count is used as given. Otherwise the total length in feet is divided by the
		/// longest allowed finger in metres, multiplied by 0.3048, rounded with zero decimals and
		/// raised to the configured minimum. For example, 600 ft over a 50 m finger gives 600 / 50
		/// * 0.3048 = 3.66 before rounding.
		/// </summary>
		private void CalculateNumberOfFingers()
		{
			int NoOfFingers;

			if (_Adapter.SlugCatcherNumberOfFingersLocked(CatcherType))
			{
				NoOfFingers = _Adapter.SlugCatcherNumberOfFingers(CatcherType);
			}
			else
			{
				Double MinimumNoOfFingers = TechnicalGlobalDatabase.GetItem(Comm25GlobalData.DataItem.SCMinFingersNO, QUnitID.Valueless);
				Double SpareCapacityPercent = TechnicalGlobalDatabase.GetItem(Comm25GlobalData.DataItem.SCSpareCapacity, QUnitID.Valueless);
				Double MaxFingerLength = TechnicalGlobalDatabase.GetItem(Comm25GlobalData.DataItem.FingerMaxLength, QUnitID.m1); //m

				Double Diameter = _qPropTE[PropertyName.SlugCatcherDiameter].ToDouble(QUnitID.m1);
				// The longest allowed finger is the smaller of the global maximum and the finger
				// diameter in metres times the spare capacity value.
				Double MaxDesignFingerLen = System.Math.Min(MaxFingerLength, Diameter * SpareCapacityPercent);

				NoOfFingers = System.Convert.ToInt32(System.Math.Max(
					  Maths.RoundUp(CalculateTotalCatcherLengthFt() / MaxDesignFingerLen * 0.3048, 0), MinimumNoOfFingers));
			}

			_qPropTE[PropertyName.NoOfFingers].Parse(NoOfFingers);
		} // CalculateNumberOfFingers

		/// <summary>
		/// The total length is shared evenly between the fingers. With zero fingers the length
		/// stays 0 instead of dividing by zero; for example, 240 over 4 fingers gives 60.
		/// </summary>
		private void CalculateActualCatcherLengthM()
		{
			// Calculated length of total catcher
			int NoOfFingers = _qPropTE[PropertyName.NoOfFingers].ToInt();
			Double Length = 0.0;
			if (NoOfFingers > 0)
			{
				Length = CalculateTotalCatcherLengthFt() / NoOfFingers;
			}
			_qPropTE[PropertyName.ActualCatcherLength].Parse(Length, QUnitID.ft1);
		} // CalculateActualCatcherLengthM

		/// <summary>
		/// A locked per-finger length overrides the evenly shared length. Either way it is stored
		/// in metres, and that is the length the weight calculation multiplies by the finger count.
		/// </summary>
		private void CalculateLengthPerFingerM()
		{
			Double Length;

			if (_Adapter.SlugCatcherLengthPerFingerLocked(CatcherType))
			{
				Length = _Adapter.SlugCatcherLengthPerFingerM(CatcherType);
			}
			else
			{
				Length = _qPropTE[PropertyName.ActualCatcherLength].ToDouble(QUnitID.m1);
			}

			_qPropTE[PropertyName.LengthPerFinger].Parse(Length, QUnitID.m1);
		} // CalculateLengthPerFingerM

		/// <summary>
		/// Computes the length of one pipe of the finger diameter that would hold the whole slug
		/// volume, then scales it by the global MetricFactor. Both CalculateNumberOfFingers and
		/// CalculateActualCatcherLengthM call it, so they see the same value for the same
		/// properties.
		/// </summary>
		private Double CalculateTotalCatcherLengthFt()
		{
			Double SlugVol = _qPropTE[PropertyName.SlugVolume].ToDouble(QUnitID.ft3_d);
			Double Diameter = _qPropTE[PropertyName.SlugCatcherDiameter].ToDouble(QUnitID.in1);
			// A 30 in finger has a bore area of pi * 900 / 4 / 144 = 4.909 ft², so a 952 ft³ slug
			// needs about 194 ft before scaling. A zero diameter leaves the length at 0.
			Double FlxArea = System.Math.PI * System.Math.Pow(Diameter, 2.0) / 4.0 / 144.0;
			// Flow area of a 'finger'

			Double TotalLength = 0.0;
			if (FlxArea != 0.0)
			{
				TotalLength = SlugVol / FlxArea; // Slug catcher total length (ft)
			}

			return TechnicalGlobalDatabase.GetItem(Comm25GlobalData.DataItem.MetricFactor, QUnitID.Valueless) * TotalLength;
		} // CalculateTotalCatcherLengthFt

		/// <summary>
		/// Only carbon steel, CRA, L80 and stainless steel are passed through; any other adapter
		/// material is sized and priced as carbon steel. Both the weight calculation and
		/// GetUnitRate use this mapped value.
		/// </summary>
		private Material GetSlugCatcherMaterial()
		{
			Material Material = _Adapter.Material(CatcherType);

			// Material only valid if a normal material was chosen
			List<Material> MaterialsList = new List<Material>()
				{
					Material.CarbonSteel, Material.CRA, Material.L80, Material.StainlessSteel
				};

			if (MaterialsList.Contains(Material))
			{
				return Material;
			}
			return Material.CarbonSteel;
		} // GetSlugCatcherMaterial

		#endregion

		#region DESIGN

		public override ComponentLocationType ComponentLocation => ComponentLocationType.Design;
		#endregion

		#region cost

		/// <summary>
		/// Rebuilds the cost tree from scratch: a root with three Code branches, Equipment,
		/// Materials and Construction, each holding Variable lines rounded to 2 decimal places.
		/// Each line carries a weight or area unit category, and its QuantityUnit is what
		/// CostLineItem passes to GetQuantity and GetUnitRate.
		/// </summary>
		private void ResetQCostValues()
		{
			_qcvalRoot = new QCostValue();
			QCostValue qcvalChild = new QCostValue();
			QCostValue qcvalType = new QCostValue();

			// TOTAL COST = SlugCatcherEquipment + SlugCatcherMaterials + SlugCatcherConstruction
			_qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.Code);

			// The indexed list is cleared before the AddLineItem calls so that no entries from an
			// earlier tree remain alongside the new one.
			CostValueIndexedListClear();

			//  Slug CatcherEquipment =  SCEQ_Equipment
			qcvalType = _qcvalRoot.AddLineItem(CostValue.SlugCatcherEquipment, "Equipment", QCostValue.QCostValueType.Code);
			qcvalChild = qcvalType.AddLineItem(CostValue.SCEQ_Equipment, "Slug catcher equipment", QCostValue.QCostValueType.Variable, QUnitCategoryID.Weight);
			qcvalChild.RoundToDP = 2;

			//  Slug CatcherMaterials =  SCMA_Steelwork + SCMA_Piping + SCMA_Electrical + SCMA_Instuments + SCMA_Others + SCMA_CivilsMaterials 
			qcvalType = _qcvalRoot.AddLineItem(CostValue.SlugCatcherMaterials, "Materials", QCostValue.QCostValueType.Code);
			qcvalChild = qcvalType.AddLineItem(CostValue.SCMA_Steelwork, "Steelwork", QCostValue.QCostValueType.Variable, QUnitCategoryID.Weight);
			qcvalChild.RoundToDP = 2;
			qcvalChild = qcvalType.AddLineItem(CostValue.SCMA_Piping, "Piping", QCostValue.QCostValueType.Variable, QUnitCategoryID.Weight);
			qcvalChild.RoundToDP = 2;
			qcvalChild = qcvalType.AddLineItem(CostValue.SCMA_Electrical, "Electrical", QCostValue.QCostValueType.Variable, QUnitCategoryID.Weight);
			qcvalChild.RoundToDP = 2;
			qcvalChild = qcvalType.AddLineItem(CostValue.SCMA_Instruments, "Instruments", QCostValue.QCostValueType.Variable, QUnitCategoryID.Weight);
			qcvalChild.RoundToDP = 2;
			qcvalChild = qcvalType.AddLineItem(CostValue.SCMA_Others, "Others", QCostValue.QCostValueType.Variable, QUnitCategoryID.Weight);
			qcvalChild.RoundToDP = 2;
			qcvalChild = qcvalType.AddLineItem(CostValue.SCMA_CivilsMaterials, "Civils materials", QCostValue.QCostValueType.Variable, QUnitCategoryID.Area);
			qcvalChild.RoundToDP = 2;

			//  Slug CatcherConstruction =  SCCON_CivilConstruction + SCCON_Equipment + SCCON_Steelwork + SCCON_Piping + SCCON_Electrical + SCCON_Instruments + SCCON_Others
			qcvalType = _qcvalRoot.AddLineItem(CostValue.SlugCatcherConstruction, "Construction", QCostValue.QCostValueType.Code);
			// The civil construction line is the only construction line measured by area. It is
			// priced by CalculateConstructionUnitRateArea, with no terrain factors, while the
			// other construction lines are measured by weight.
			qcvalChild = qcvalType.AddLineItem(CostValue.SCCON_CivilConstruction, "Civil construction", QCostValue.QCostValueType.Variable, QUnitCategoryID.Area);
			qcvalChild.RoundToDP = 2;
			qcvalChild = qcvalType.AddLineItem(CostValue.SCCON_Equipment, "Equipment", QCostValue.QCostValueType.Variable, QUnitCategoryID.Weight);
			qcvalChild.RoundToDP = 2;
			qcvalChild = qcvalType.AddLineItem(CostValue.SCCON_Steelwork, "Steelwork", QCostValue.QCostValueType.Variable, QUnitCategoryID.Weight);
			qcvalChild.RoundToDP = 2;
			qcvalChild = qcvalType.AddLineItem(CostValue.SCCON_Piping, "Piping", QCostValue.QCostValueType.Variable, QUnitCategoryID.Weight);
			qcvalChild.RoundToDP = 2;
			qcvalChild = qcvalType.AddLineItem(CostValue.SCCON_Electrical, "Electrical", QCostValue.QCostValueType.Variable, QUnitCategoryID.Weight);
			qcvalChild.RoundToDP = 2;
			qcvalChild = qcvalType.AddLineItem(CostValue.SCCON_Instruments, "Instruments", QCostValue.QCostValueType.Variable, QUnitCategoryID.Weight);
			qcvalChild.RoundToDP = 2;
			qcvalChild = qcvalType.AddLineItem(CostValue.SCCON_Others, "Others", QCostValue.QCostValueType.Variable, QUnitCategoryID.Weight);
			qcvalChild.RoundToDP = 2;
		} // ResetQCostValues

		/// <summary>
		/// Prices one node by its type. Code nodes recurse into their children, Variable nodes
		/// compute quantity times unit rate, and the other types cover trees that are not built by
		/// ResetQCostValues but may be assigned through RootCostValue.
		/// </summary>
		private void CostLineItem(QCostValue qcvalChild, QCostValue qcvalParent)
		{
			String sChildName = qcvalChild.Name;
			switch (qcvalChild.Type)
			{
				case QCostValue.QCostValueType.Code:
					foreach (QCostValue qcv in qcvalChild.LineItems.Values)
					{
						CostLineItem(qcv, qcvalChild);
					}
					break;

				// For example, 11 te of piping at a rate of 3000 per te gives a cost of 33000.
				// Quantity and rate are both asked for in the line's own QuantityUnit, so they
				// agree.
				case QCostValue.QCostValueType.Variable:
					qcvalChild.Quantity = GetQuantity(sChildName, qcvalChild.QuantityUnit.ID);
					qcvalChild.UnitRate = GetUnitRate(sChildName, qcvalChild.QuantityUnit.ID);
					qcvalChild.CostValue = qcvalChild.Quantity * qcvalChild.UnitRate;
					break;

				// The base line is looked up among the root's items first and then among the
				// parent's items; if neither holds it, an exception is thrown. The percentage
				// comes from GetPercentage, which returns 0 here, so such a line costs 0 once its
				// base is found.
				case QCostValue.QCostValueType.Percentage:
					qcvalChild.Percentage = GetPercentage(sChildName);
					QCostValue qcv2 = null;
					qcv2 = (QCostValue)_qcvalRoot.LineItems[qcvalChild.PercentageOf.ToString()];
					if (qcv2 == null)
					{
						qcv2 = (QCostValue)qcvalParent.LineItems[qcvalChild.PercentageOf.ToString()];
					}

					if (qcv2 != null)
					{
						// The rounding uses -3 decimals; for example, 10 percent of a base of
						// 1234567 gives 123456.7 before rounding.
						qcvalChild.CostValue = Maths.Round((qcvalChild.Percentage / 100.0) * (Double)qcv2.CostValue, -3);
					}
					else
					{
						throw new System.ApplicationException("Cost Value " + qcvalChild.PercentageOf.ToString() + " does not exist");
					}
					break;

				case QCostValue.QCostValueType.CostOnly:
					qcvalChild.CostValue = GetCostOnly(sChildName);
					break;

				// A SubOrdinate line takes the parent's subordinate costs up to its own name, so
				// its result depends on the lines costed before it under that parent.
				case QCostValue.QCostValueType.SubOrdinate:
					qcvalChild.CostValue = qcvalParent.SubOrdinateCostsUpTo(qcvalChild.Name);
					break;

				default:
					break;
			}
		} // CostLineItem

		/// <summary>
		/// Only the root's direct children are visited here, and CostLineItem recurses from them.
		/// The quantities come from the last technical Calculate, so running this first prices the
		/// zeros set by ResetProperties.
		/// </summary>
		void IQCostEngine.Calculate()
		{
			foreach (QCostValue qcval in _qcvalRoot.LineItems.Values)
			{
				CostLineItem(qcval, _qcvalRoot);
			}
		} // Calculate

		QCostValue IQCostEngine.RootCostValue
		{
			get { return _qcvalRoot; }
			set { _qcvalRoot = value; }
		} // RootCostValue

		/// <summary>
		/// This comes from the base class; this class does not fill it.
		/// </summary>
		IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary
		{
			get { return CapexCostSummary; }
		} // CapexCostSummary

		/// <summary>
		/// The rate is hours per square metre times cost per hour, converted from a
		/// per-square-metre rate to the requested area unit. For example, 2 mhr/m² at 40 USD/hr
		/// gives 80 USD/m².
		/// </summary>
		private Double CalculateConstructionUnitRateArea(DataItem TimePerArea, DataItem CostPerArea, QUnitID qunid)
		{
			Double HrsPerAreaM2 = CostOnshoreDatabase.GetItem(TimePerArea, QUnitID.mhr_m2);
			Double CostPerAreaM2 = CostOnshoreDatabase.GetItem(CostPerArea, QUnitID.USD_hr);

			return CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.Area).ConvertUnitRate(QUnitID.m2, qunid, HrsPerAreaM2 * CostPerAreaM2);
		} // CalculateConstructionUnitRateArea

		/// <summary>
		/// The rate is hours per tonne times cost per hour, with both terrain factors applied,
		/// converted from a per-tonne rate to the requested weight unit. For example, 10 mhr/te at
		/// 40 USD/hr with factors of 1.2 and 1.1 gives 10 * 40 * 1.32 = 528 USD/te. The terrain is
		/// read from the adapter for the current catcher type.
		/// </summary>
		private Double CalculateConstructionUnitRateWeight(DataItem TimePerWeight, DataItem CostPerWeight, QUnitID qunid)
		{
			Double HrsPetTeMetric = CostOnshoreDatabase.GetItem(TimePerWeight, QUnitID.mhr_te_metric);
			Double CostPerTeMetric = CostOnshoreDatabase.GetItem(CostPerWeight, QUnitID.USD_hr);

			TerrainType Terrain = _Adapter.TerrainType(CatcherType);

			CostPerTeMetric *= GetConstructionLabourFactor(Terrain);
			CostPerTeMetric *= GetConstructionManhourFactor(Terrain);
			return CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.Weight).ConvertUnitRate(QUnitID.te_metric, qunid, HrsPetTeMetric * CostPerTeMetric);
		} // CalculateConstructionUnitRateWeight

		/// <summary>
		/// Maps a cost line name to its technical property, converted to the line's unit. Names
		/// that match no case return 0.
		/// </summary>
		private Double GetQuantity(String name, QUnitID qunid)
		{
			Double amount = 0.0;
			switch (name)
			{
				case CostValue.SCEQ_Equipment: amount = _qPropTE[PropertyName.TotalSlugCatcherWeight].ToDouble(qunid); break;

				case CostValue.SCMA_Steelwork: amount = _qPropTE[PropertyName.SCMAT_SteelworkWeight].ToDouble(qunid); break;
				case CostValue.SCMA_Piping: amount = _qPropTE[PropertyName.SCMAT_PipingWeight].ToDouble(qunid); break;
				case CostValue.SCMA_Electrical: amount = _qPropTE[PropertyName.SCMAT_ElectricalWeight].ToDouble(qunid); break;
				case CostValue.SCMA_Instruments: amount = _qPropTE[PropertyName.SCMAT_InstrumentationWeight].ToDouble(qunid); break;
				case CostValue.SCMA_Others: amount = _qPropTE[PropertyName.SCMAT_OthersWeight].ToDouble(qunid); break;
				case CostValue.SCMA_CivilsMaterials: amount = _qPropTE[PropertyName.SCMAT_CivilsArea].ToDouble(qunid); break;

				case CostValue.SCCON_CivilConstruction: amount = _qPropTE[PropertyName.SCCON_CivilsArea].ToDouble(qunid); break;
				case CostValue.SCCON_Equipment: amount = _qPropTE[PropertyName.SCCON_Equipment].ToDouble(qunid); break;
				case CostValue.SCCON_Steelwork: amount = _qPropTE[PropertyName.SCCON_SteelworkWeight].ToDouble(qunid); break;
				case CostValue.SCCON_Piping: amount = _qPropTE[PropertyName.SCCON_PipingWeight].ToDouble(qunid); break;
				case CostValue.SCCON_Electrical: amount = _qPropTE[PropertyName.SCCON_ElectricalWeight].ToDouble(qunid); break;
				case CostValue.SCCON_Instruments: amount = _qPropTE[PropertyName.SCCON_InstrumentationWeight].ToDouble(qunid); break;
				case CostValue.SCCON_Others: amount = _qPropTE[PropertyName.SCCON_OthersWeight].ToDouble(qunid); break;
			}

			return amount;
		} // GetQuantity

		private Double GetCostOnly(String Name)
		{
			// No costs for directly entered costs.
			return 0.0;
		} // GetCostOnly

		private Double GetPercentage(String Name)
		{
			// No costs for directly entered costs.
			return 0.0;
		} // GetPercentage

		/// <summary>
		/// The unit rate is chosen by line name. Equipment and piping material rates also depend on
		/// the material from GetSlugCatcherMaterial, and a name that matches no case gives a rate
		/// of 0.
		/// </summary>
		private Double GetUnitRate(String Name, QUnitID qunid)
		{
			Double rate = 0.0;
			Material Material = GetSlugCatcherMaterial();

			switch (Name)
			{
				case CostValue.SCEQ_Equipment:
					DataItem datEquipment;
					switch (Material) // Valid materials may be CarbonSteel, CRA, L80 or stainless steel.
					{
						case Material.CarbonSteel:
						case Material.NotRequired:
						case Material.PP:
						case Material.FRP:
						case Material.GRE:
							datEquipment = Comm25OnshoreData.DataItem.SCCSCostperTM_B311B;
							break;

						case Material.StainlessSteel:
							datEquipment = Comm25OnshoreData.DataItem.SCSSCostperTM_B311B;
							break;

						case Material.CRA:
							datEquipment = Comm25OnshoreData.DataItem.SCCRACostperTM_B311B;
							break;

						// When the database holds no L80 equipment rate in the requested unit, the
						// CRA rate is used instead.
						case Material.L80:
							datEquipment = Comm25OnshoreData.DataItem.SCL80CostperTM_B311B;
							if (!CostOnshoreDatabase.IsDataItemPresent(datEquipment, qunid))
								datEquipment = Comm25OnshoreData.DataItem.SCCRACostperTM_B311B;
							break;

						default:
							throw new ArgumentOutOfRangeException(Material.ToString(), "Unknown material type for slug catcher equipment unit rate.");
					}

					rate = CostOnshoreDatabase.GetItem(datEquipment, qunid);
					break;

				case CostValue.SCMA_Steelwork:
					rate = CostOnshoreDatabase.GetItem(Comm25OnshoreData.DataItem.SCSteelworkB312, qunid);
					break;
				case CostValue.SCMA_Piping:
					DataItem datPiping;
					switch (Material) // Valid materials may be CarbonSteel, CRA, L80 or stainless steel.
					{
						case Material.CarbonSteel:
						case Material.NotRequired:
						case Material.PP:
						case Material.FRP:
						case Material.GRE:
							datPiping = Comm25OnshoreData.DataItem.SCPipingB312;
							break;

						// CRA and stainless steel share one alloy piping rate, while the equipment
						// rate above keeps them separate.
						case Material.CRA:
						case Material.StainlessSteel:
							datPiping = Comm25OnshoreData.DataItem.SCAlloyCostB312;
							break;

						case Material.L80:
							datPiping = Comm25OnshoreData.DataItem.SCL80PipingB312;
							break;

						default:
							throw new ArgumentOutOfRangeException(Material.ToString(), "Unknown material type for slug catcher material piping unit rate.");
					}
					rate = CostOnshoreDatabase.GetItem(datPiping, qunid);
					break;
				case CostValue.SCMA_Electrical:
					rate = CostOnshoreDatabase.GetItem(Comm25OnshoreData.DataItem.SCElectricalB312, qunid);
					break;
				case CostValue.SCMA_Instruments:
					rate = CostOnshoreDatabase.GetItem(Comm25OnshoreData.DataItem.SCInstrumentsB312, qunid);
					break;
				case CostValue.SCMA_Others:
					rate = CostOnshoreDatabase.GetItem(Comm25OnshoreData.DataItem.SCOthersB312, qunid);
					break;
				case CostValue.SCMA_CivilsMaterials:
					rate = CostOnshoreDatabase.GetItem(Comm25OnshoreData.DataItem.SCCivilsB312_rec_sections, qunid);
					break;

				// The civils construction rate is the only construction rate that is not rounded
				// to three significant figures.
				case CostValue.SCCON_CivilConstruction:
					rate = CalculateConstructionUnitRateArea(Comm25OnshoreData.DataItem.SCCivilsConstP313, Comm25OnshoreData.DataItem.SCMhrCivilsP313_Checked, qunid);
					break;
				case CostValue.SCCON_Equipment:
					rate = Maths.Round(CalculateConstructionUnitRateWeight(Comm25OnshoreData.DataItem.SCEqConstP313, Comm25OnshoreData.DataItem.SCMhrMGP313_Checked, qunid), _prc3SF);
					break;
				case CostValue.SCCON_Steelwork:
					rate = Maths.Round(CalculateConstructionUnitRateWeight(Comm25OnshoreData.DataItem.SCStructuralConstP313, Comm25OnshoreData.DataItem.SCMhrMGP313_Checked, qunid), _prc3SF);
					break;
				case CostValue.SCCON_Piping:
					rate = Maths.Round(CalculateConstructionUnitRateWeight(Comm25OnshoreData.DataItem.SCPipConstP313, Comm25OnshoreData.DataItem.SCMhrPipingP313_Checked, qunid), _prc3SF);
					break;
				case CostValue.SCCON_Electrical:
					rate = Maths.Round(CalculateConstructionUnitRateWeight(Comm25OnshoreData.DataItem.SCElecConst_3P313, Comm25OnshoreData.DataItem.SCMhrElecP313_Checked, qunid), _prc3SF);
					break;
				case CostValue.SCCON_Instruments:
					rate = Maths.Round(CalculateConstructionUnitRateWeight(Comm25OnshoreData.DataItem.SCMiscInstrConst1P313, Comm25OnshoreData.DataItem.SCMhrInstrP313_Checked, qunid), _prc3SF);
					break;
				case CostValue.SCCON_Others:
					rate = Maths.Round(CalculateConstructionUnitRateWeight(Comm25OnshoreData.DataItem.SCMiscOthrConst1P313, Comm25OnshoreData.DataItem.SCMhrOthrsP313_Checked, qunid), _prc3SF);
					break;
			}
			return rate;
		} // GetUnitRate

		/// <summary>
		/// Selects the labour factor item for the terrain. Any terrain value not listed keeps the
		/// General item set before the switch.
		/// </summary>
		private Double GetConstructionLabourFactor(TerrainType Terrain)
		{
			DataItem data = Comm25OnshoreData.DataItem.LFGeneralF313;
			switch (Terrain)
			{
				case TerrainType.PermanentSwamp: data = Comm25OnshoreData.DataItem.LFPermanentSwampF313; break;
				case TerrainType.ShallowWater: data = Comm25OnshoreData.DataItem.LFShallowWaterF313; break;
				case TerrainType.FloodableMarsh: data = Comm25OnshoreData.DataItem.LFFloodableMarshF313; break;
				case TerrainType.DeepWater: data = Comm25OnshoreData.DataItem.LFDeepWaterF313; break;
				case TerrainType.EqualToOrGreater: data = Comm25OnshoreData.DataItem.LFSwampF313; break;
				case TerrainType.Trivial: data = Comm25OnshoreData.DataItem.LFTrivialF313; break;
				case TerrainType.General: data = Comm25OnshoreData.DataItem.LFGeneralF313; break;
			}
			return CostOnshoreDatabase.GetItem(data);

		} // GetConstructionLabourFactor

		/// <summary>
		/// Same terrain mapping as the labour factor, but for manhour factor items. Terrain values
		/// that are not listed fall back to General.
		/// </summary>
		private Double GetConstructionManhourFactor(TerrainType Terrain)
		{
			DataItem data = Comm25OnshoreData.DataItem.MHFGeneralP313;
			switch (Terrain)
			{
				case TerrainType.PermanentSwamp: data = Comm25OnshoreData.DataItem.MHFPermanneSwampP313; break;
				case TerrainType.ShallowWater: data = Comm25OnshoreData.DataItem.MHFShallowWaterP313; break;
				case TerrainType.FloodableMarsh: data = Comm25OnshoreData.DataItem.MHFFloodableMarshP313; break;
				case TerrainType.DeepWater: data = Comm25OnshoreData.DataItem.MHFDeepWaterP313; break;
				case TerrainType.EqualToOrGreater: data = Comm25OnshoreData.DataItem.MHFswampP313; break;
				case TerrainType.Trivial: data = Comm25OnshoreData.DataItem.MHFTrivialP313; break;
				case TerrainType.General: data = Comm25OnshoreData.DataItem.MHFGeneralP313; break;
			}
			return CostOnshoreDatabase.GetItem(data);
		} // GetConstructionManhourFactor
		#endregion

		#region Properties

		/// <summary>
		/// Read-only views of the sized values in fixed units. They return whatever the last
		/// technical Calculate, or ResetProperties, stored.
		/// </summary>
		internal Double SlugVolumeFt3
		{
			get { return _qPropTE[PropertyName.SlugVolume].ToDouble(QUnitID.ft3_d); }
		}

		internal Double SlugCatcherDiameterIn
		{
			get { return _qPropTE[PropertyName.SlugCatcherDiameter].ToDouble(QUnitID.in1); }
		}

		internal Double LengthPerFingerM
		{
			get { return _qPropTE[PropertyName.LengthPerFinger].ToDouble(QUnitID.m1); }
		}

		internal int NumberOfFingers
		{
			get { return _qPropTE[PropertyName.NoOfFingers].ToInt(); }
		}

		/// <summary>
		/// Stored as an integer in the property bag. Every adapter call in this class is keyed by
		/// it, so changing it changes every input of the next calculation.
		/// </summary>
		internal SlugCatcherType CatcherType
		{
			get { return (SlugCatcherType)_qPropTE[PropertyName.CatcherType].ToInt(); }
			set { _qPropTE[PropertyName.CatcherType].Parse((int)value); }
		}

		#endregion

		#region ISectionedCostSheet Members

		/// <summary>
		/// The row ranges are fixed per section: equipment rows 7 to 10, materials rows 11 to 20,
		/// and construction rows 22 to 33. Any other prefix throws.
		/// </summary>
		int ISectionedCostSheet.FirstRow(string lineItemName)
		{
			if (lineItemName.StartsWith("EQ_SlugCatcher_")) return 7;
			if (lineItemName.StartsWith("MA_SlugCatcher_")) return 11;
			if (lineItemName.StartsWith("CS_SlugCatcher_")) return 22;

			throw new InvalidOperationException("Unknown sub cost sheet section.");
		}

		/// <summary>
		/// The last rows pair with FirstRow by the same prefixes, so a section's range is
		/// inclusive; for example, MA_SlugCatcher_ spans rows 11 to 20.
		/// </summary>
		int ISectionedCostSheet.LastRow(string lineItemName)
		{
			if (lineItemName.StartsWith("EQ_SlugCatcher_")) return 10;
			if (lineItemName.StartsWith("MA_SlugCatcher_")) return 20;
			if (lineItemName.StartsWith("CS_SlugCatcher_")) return 33;

			throw new InvalidOperationException("Unknown sub cost sheet section.");
		}

		#endregion
	} // class PipelineOnshoreSlugCatcher
}
