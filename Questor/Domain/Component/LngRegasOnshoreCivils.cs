/*
 * Works out the civil-works plot area for an onshore LNG regasification facility from equipment
 * footprint areas and storage vessel geometry. Calculate goes through LoadDefaults, which ensures
 * an adapter exists, and then through CalculateCivils. CalculateCivils copies the adapter's areas
 * into the property collection _qPropTE and derives the LPG, NGL and gasoline storage footprints.
 * It sums everything into a total foundations area and scales that by regional multipliers for
 * vehicular access and buildings. Finally it combines the results into a total plot area. All
 * steps share _qPropTE, and each reads values that earlier steps wrote, so their order matters.
 * Recalculate reruns only the steps downstream of a changed value.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Onshore;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Implemented for 
	///  Industry	   : LNG
	///  SubIndustry   : RegasOnshore
	///  Component     : Civils
	///  SubComponent  : N/A
	/// </summary>
	public class LngRegasOnshoreCivils : QFieldDevSubComponent , IQTechnicalEngine , IRecalculable
	{
		#region Properties

		#region Property Names

		/// <summary>
		/// These names are the keys into _qPropTE and are handed to GetPropertiesFromResource
		/// alongside the XML resource name. The entries above the blank line hold equipment and
		/// storage areas. The four below it hold totals that the Calculate methods derive.
		/// </summary>
		public static class PropertyName
		{
			public const string SlipwayArea = "SlipwayArea";
			public const string LngStorageArea = "LngStorageArea";
			public const string NglStorageArea = "NglStorageArea";
			public const string LpgStorageArea = "LpgStorageArea";
			public const string GasolineStorageArea = "GasolineStorageArea";
			public const string LngProcessingFeedArea = "LngProcessingFeedArea";
			public const string LngSendOutArea = "LngSendOutArea";
			public const string NglPumpsArea = "NglPumpsArea";
			public const string LpgPumpsArea = "LpgPumpsArea";
			public const string GasolinePumpsArea = "GasolinePumpsArea";
			public const string SeawaterLiftPumpsArea = "SeawaterLiftPumpsArea";
			public const string OpenRackArea = "OpenRackArea";
			public const string SubmergedCombustionArea = "SubmergedCombustionArea";
			public const string AirBlowersArea = "AirBlowersArea";
			public const string IntermediateFluidArea = "IntermediateFluidArea";
			public const string LngAirSepUnitArea = "LngAirSepUnitArea";
			public const string LngDemethaniserArea = "LngDemethaniserArea";
			public const string LngDeethaniserArea = "LngDeethaniserArea";
			public const string LngStabiliserArea = "LngStabiliserArea";
			public const string ExportMeteringGasArea = "ExportMeteringGasArea";
			public const string ExportMeteringNglArea = "ExportMeteringNglArea";
			public const string ExportMeteringLpgArea = "ExportMeteringLpgArea";
			public const string ExportMeteringGasolineArea = "ExportMeteringGasolineArea";
			public const string InletLngArea = "InletLngArea";
			public const string PowerGenerationArea = "PowerGenerationArea";
			public const string PowerDistributionArea = "PowerDistributionArea";
			public const string PowerUpsSystemArea = "PowerUpsSystemArea";
			public const string UtilitiesArea = "UtilitiesArea";
			public const string VapourHandlingBogCompressionArea = "VapourHandlingBogCompressionArea";
			public const string VapourHandlingVapourReturnBlowerArea = "VapourHandlingVapourReturnBlowerArea";
			public const string VapourHandlingRecondenserArea = "VapourHandlingRecondenserArea";
			
			/// <summary>
			/// These four values are computed here, never copied from the adapter. A full
			/// recalculation overwrites them.
			/// </summary>
			public const string TotalFoundationsArea = "TotalFoundationsArea";
			public const string VehicularAccessArea = "VehicularAccessArea";
			public const string BuildingsArea = "BuildingsArea";
			public const string TotalPlotArea = "TotalPlotArea";
		}

		#endregion

		#region InitPropertiesInstance

		/// <summary>
		/// Unit categories are refreshed against the type-wide property list loaded once in the
		/// static constructor.
		/// </summary>
		private void InitPropertiesInstance()
		{
			RefreshUnitCategoriesForProperties(_PropertyListForType, null);

		}

		#endregion

		#region _PropertyListForType

		/// <summary>
		/// Runs once per type, before first use. It loads the property definitions from an embedded
		/// XML resource, checked against the PropertyName constants. Every instance then shares
		/// _PropertyListForType.
		/// </summary>
		static LngRegasOnshoreCivils()
		{
			_PropertyListForType = QFieldDevComponent.GetPropertiesFromResource(
				"RalnoTo.Questor.Domain.Component.SubComponents.Civils.QProperties.xml",
				typeof(RalnoTo.Questor.Domain.Component.LngRegasOnshoreCivils.PropertyName)
				);
		}
		private static QProperties _PropertyListForType;

		#endregion

		#endregion

		#region Constructor

		/// <summary>
		/// This constructor leaves _Adapter null. LoadDefaults substitutes
		/// DefaultLngRegasOnshoreCivilsAdapter on the first Calculate.
		/// </summary>
		public LngRegasOnshoreCivils(string displayName)
			: base(displayName)
		{
			Init();
		}

		/// <summary>
		/// The adapter reaches the base through an `as` cast. If the adapter does not also
		/// implement ICompAdapter, the base receives null, while _Adapter still holds it.
		/// </summary>
		internal LngRegasOnshoreCivils(string displayName ,
			ILngRegasOnshoreCivilsAdapter adapter)
			: base(displayName, adapter as ICompAdapter)
		{
			_Adapter = adapter;
			Init();
		}

		#endregion

		#region Init

		private void Init()
		{
			InitPropertiesInstance();
		}

		#endregion

		/// <summary>
		/// _Adapter is the source of every input area, vessel geometry and the component type that
		/// selects regional data. The calculation methods dereference it without checks, so it must
		/// be set before CalculateCivils or Recalculate runs.
		/// </summary>
		ILngRegasOnshoreCivilsAdapter _Adapter;

		/// <summary>
		/// A supplied adapter is kept. Only a null one is replaced. The full calculation then runs
		/// in either case.
		/// </summary>
		private void LoadDefaults()
		{
			if (_Adapter == null)
				_Adapter = new DefaultLngRegasOnshoreCivilsAdapter();

			CalculateCivils();
		}

		/// <summary>
		/// Copies 28 adapter areas, all in square metres, into _qPropTE. Any value previously
		/// stored under these names is overwritten on every full calculation. NGL, LPG and gasoline
		/// storage areas are not copied; the Calculate*StorageArea methods derive them from vessel
		/// data. SlipwayArea is copied but is added only in the total plot area, not in the
		/// foundations sum.
		/// </summary>
		private void RefreshAdapterValues()
		{
			_qPropTE[PropertyName.SlipwayArea].Parse(_Adapter.SlipwayAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.InletLngArea].Parse(_Adapter.InletLngAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.LngStorageArea].Parse(_Adapter.LngStorageAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.LngAirSepUnitArea].Parse(_Adapter.LngAirSepUnitAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.LngDemethaniserArea].Parse(_Adapter.LngDemethaniserAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.LngDeethaniserArea].Parse(_Adapter.LngDeethaniserAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.LngStabiliserArea].Parse(_Adapter.LngStabiliserAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.NglPumpsArea].Parse(_Adapter.NglPumpsAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.LpgPumpsArea].Parse(_Adapter.LpgPumpsAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.GasolinePumpsArea].Parse(_Adapter.GasolinePumpsAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.ExportMeteringNglArea].Parse(_Adapter.NglExportMeteringAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.ExportMeteringLpgArea].Parse(_Adapter.LpgExportMeteringAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.ExportMeteringGasolineArea].Parse(_Adapter.GasolineExportMeteringAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.VapourHandlingBogCompressionArea].Parse(_Adapter.VapourHandlingBogCompressionAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.VapourHandlingRecondenserArea].Parse(_Adapter.VapourHandlingRecondenserAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.VapourHandlingVapourReturnBlowerArea].Parse(_Adapter.VapourHandlingVapourReturnBlowerAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.OpenRackArea].Parse(_Adapter.OpenRackAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.SeawaterLiftPumpsArea].Parse(_Adapter.SeawaterLiftPumpsAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.SubmergedCombustionArea].Parse(_Adapter.SubmergedCombustionAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.IntermediateFluidArea].Parse(_Adapter.IntermediateFluidAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.AirBlowersArea].Parse(_Adapter.AirBlowersAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.ExportMeteringGasArea].Parse(_Adapter.GasExportMeteringAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.LngProcessingFeedArea].Parse(_Adapter.LngProcessingFeedAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.LngSendOutArea].Parse(_Adapter.LngSendOutAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.UtilitiesArea].Parse(_Adapter.UtilitiesAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.PowerGenerationArea].Parse(_Adapter.PowerGenerationAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.PowerDistributionArea].Parse(_Adapter.PowerDistributionAreaSqM, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.PowerUpsSystemArea].Parse(_Adapter.PowerUpsSystemAreaSqM, QUnitID.Area_Square_metre);
		}

		private DBReader CostRegional
		{
			get
			{
				return RalnoTo.Questor.Lng.DataReader.Cost(_Adapter.SpecificComponentType);
			}
		}

		/// <summary>
		/// A fresh reader is fetched on each access, keyed by the adapter's component type. It
		/// supplies the four dimensionless multipliers used for plot, access and buildings areas.
		/// </summary>
		private DBReader TechRegional
		{
			get
			{
				return RalnoTo.Questor.Lng.DataReader.Technical(_Adapter.SpecificComponentType);
			}
		}

		/// <summary>
		/// Sums 30 footprint areas, including the three derived storage areas, so it must run after
		/// CalculateLPGStorageArea, CalculateNGLStorageArea and CalculateGasolineStorageArea. With
		/// the default adapter: 27 areas of 1 m² + 9 (LPG) + 9 (NGL) + 7.07 (gasoline) ≈ 52.07 m².
		/// </summary>
		private void CalculateTotalFoundationArea()
		{
			double area = 0;

			area += _qPropTE[PropertyName.InletLngArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.LngStorageArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.LngAirSepUnitArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.LngDemethaniserArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.LngDeethaniserArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.LngStabiliserArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.NglStorageArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.LpgStorageArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.GasolineStorageArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.NglPumpsArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.LpgPumpsArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.GasolinePumpsArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.ExportMeteringNglArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.ExportMeteringLpgArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.ExportMeteringGasolineArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.VapourHandlingBogCompressionArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.VapourHandlingRecondenserArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.VapourHandlingVapourReturnBlowerArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.OpenRackArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.SeawaterLiftPumpsArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.SubmergedCombustionArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.AirBlowersArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.IntermediateFluidArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.ExportMeteringGasArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.LngProcessingFeedArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.LngSendOutArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.PowerGenerationArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.PowerDistributionArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.PowerUpsSystemArea].ToDouble(QUnitID.Area_Square_metre);
			area += _qPropTE[PropertyName.UtilitiesArea].ToDouble(QUnitID.Area_Square_metre);

			_qPropTE[PropertyName.TotalFoundationsArea].Parse(area, QUnitID.Area_Square_metre);
		}

		/// <summary>
		/// LNG storage is scaled as fenced area, and the rest of the foundations as unfenced.
		/// Slipway, vehicular access and buildings are then added unscaled. For example, with
		/// foundations 52.07 and LNG storage 1, the unfenced part is 51.07. With multipliers of,
		/// say, 3 and 1.5 this gives 3 + 76.6 = 79.6, plus slipway 1 = 80.6, before access and
		/// buildings.
		/// </summary>
		private void CalculateTotalPlotArea()
		{
			double totalFoundationsArea = _qPropTE[PropertyName.TotalFoundationsArea].ToDouble(QUnitID.Area_Square_metre);
			double storageArea = _qPropTE[PropertyName.LngStorageArea].ToDouble(QUnitID.Area_Square_metre);
			double unfenced = totalFoundationsArea - storageArea;

			double fencedMultiplier = TechRegional.GetItem(TechRegionalItem.PlantCivilFencedInventoryStorage, QUnitID.Dimensionless_Dimensionless);
			double unfencedMultiplier = TechRegional.GetItem(TechRegionalItem.PlantCivilUnfencedFacilitiesArea, QUnitID.Dimensionless_Dimensionless);

			double storageAreas_m2 = storageArea * fencedMultiplier + unfenced * unfencedMultiplier;

			double slipwayArea = _qPropTE[PropertyName.SlipwayArea].ToDouble(QUnitID.Area_Square_metre);

			double totalPlotArea = storageAreas_m2 + slipwayArea;

			// These are read as already stored, not recomputed. They must be current first, which
			// CalculateCivils and the Recalculate cases ensure by calling their Calculate methods
			// beforehand.
			double vehicularAccessArea = _qPropTE[PropertyName.VehicularAccessArea].ToDouble(QUnitID.Area_Square_metre);
			double buildingsArea = _qPropTE[PropertyName.BuildingsArea].ToDouble(QUnitID.Area_Square_metre);

			totalPlotArea += vehicularAccessArea + buildingsArea;

			_qPropTE[PropertyName.TotalPlotArea].Parse(totalPlotArea, QUnitID.Area_Square_metre);
		}

		/// <summary>
		/// The access area is proportional to the total foundations area, so it must follow
		/// CalculateTotalFoundationArea. For example, 52.07 m² × a multiplier of 0.2 = 10.4 m².
		/// </summary>
		private void CalculateVehicularAccessArea()
		{
			double totalFoundationsArea = _qPropTE[PropertyName.TotalFoundationsArea].ToDouble(QUnitID.Area_Square_metre);
			double vehicularAccessMultiplier = TechRegional.GetItem(TechRegionalItem.PlantCivilVehicularAccessArea, QUnitID.Dimensionless_Dimensionless);
			double vehicularAccessArea = totalFoundationsArea * vehicularAccessMultiplier;

			_qPropTE[PropertyName.VehicularAccessArea].Parse(vehicularAccessArea, QUnitID.Area_Square_metre);
		}

		/// <summary>
		/// The buildings area is also proportional to total foundations. For example, 52.07 m² ×
		/// 0.5 = 26.0 m².
		/// </summary>
		private void CalculateBuildingsArea()
		{
			double totalFoundationsArea = _qPropTE[PropertyName.TotalFoundationsArea].ToDouble(QUnitID.Area_Square_metre);
			double buildingsMultiplier = TechRegional.GetItem(TechRegionalItem.PlantCivilBuildingsArea, QUnitID.Dimensionless_Dimensionless);
			double buildingsArea = totalFoundationsArea * buildingsMultiplier;

			_qPropTE[PropertyName.BuildingsArea].Parse(buildingsArea, QUnitID.Area_Square_metre);
		}

		/// <summary>
		/// Per-vessel footprint times vessel count. Any type other than Bullet falls to the
		/// spherical formula, and a count of zero gives zero area.
		/// </summary>
		private void CalculateLPGStorageArea()
		{
			double vesselArea_m2;

			if (_Adapter.StorageLPG_Type == PressurisedStorageVesselType.Bullet)
			{
				vesselArea_m2 = BulletArea_m2(_Adapter.StorageLPGDiameter_m, _Adapter.StorageLPGLength_m);
			}
			else // spherical
			{
				vesselArea_m2 = SphereArea_m2(_Adapter.StorageLPGDiameter_m);
			}

			double totalArea_m2 = vesselArea_m2 * _Adapter.StorageLPGNumVessels;

			_qPropTE[PropertyName.LpgStorageArea].Parse(totalArea_m2, QUnitID.Area_Square_metre);
		}

		/// <summary>
		/// Follows the same rules as the LPG storage, using the NGL vessel type, dimensions and
		/// count.
		/// </summary>
		private void CalculateNGLStorageArea()
		{
			double vesselArea_m2;

			if (_Adapter.StorageNGL_Type == PressurisedStorageVesselType.Bullet)
			{
				vesselArea_m2 = BulletArea_m2(_Adapter.StorageNGLDiameter_m, _Adapter.StorageNGLLength_m);
			}
			else // spherical
			{
				vesselArea_m2 = SphereArea_m2(_Adapter.StorageNGLDiameter_m);
			}

			double totalArea_m2 = vesselArea_m2 * _Adapter.StorageNGLNumVessels;

			_qPropTE[PropertyName.NglStorageArea].Parse(totalArea_m2, QUnitID.Area_Square_metre);
		}

		/// <summary>
		/// A rectangle with diameter and length each enlarged by 2 m. For example, a 4 m × 20 m
		/// bullet gives 6 × 22 = 132 m².
		/// </summary>
		private double BulletArea_m2(double Diameter_m, double Length_m)
		{
			return (Diameter_m + 2) * (Length_m + 2);
		}

		/// <summary>
		/// A square whose side is the diameter plus 2 m. For example, a 10 m sphere gives 12² = 144
		/// m².
		/// </summary>
		private double SphereArea_m2(double Diameter_m)
		{
			return Math.Pow(Diameter_m + 2, 2);
		}

		/// <summary>
		/// A circle of diameter tank diameter + 2 m, per tank, times the tank count. For example, a
		/// 30 m tank gives π × 32² / 4 ≈ 804.2 m², and two tanks ≈ 1608.5 m².
		/// </summary>
		private void CalculateGasolineStorageArea()
		{
			double area_m2 =
				Math.PI * Math.Pow(_Adapter.StorageGasolineTankDiameter_m + 2, 2) / 4 *
				_Adapter.StorageGasolineNumTanks;

			_qPropTE[PropertyName.GasolineStorageArea].Parse(area_m2, QUnitID.Area_Square_metre);
		}

		/// <summary>
		/// The order is fixed by dependencies. Adapter inputs come first, then the storage areas,
		/// then foundations, which sums the storage areas. Access and buildings read foundations,
		/// and plot reads all of them. Reordering would leave later steps reading values stored by
		/// an earlier run.
		/// </summary>
		private void CalculateCivils()
		{
			RefreshAdapterValues();

			CalculateLPGStorageArea();
			CalculateNGLStorageArea();
			CalculateGasolineStorageArea();

			CalculateTotalFoundationArea();
			CalculateVehicularAccessArea();
			CalculateBuildingsArea();

			CalculateTotalPlotArea();
		}

		#region IQTechnicalEngine Members

		/// <summary>
		/// The engine's entry point runs the whole chain through LoadDefaults.
		/// </summary>
		void IQTechnicalEngine.Calculate()
		{
			LoadDefaults();
		}

		/// <summary>
		/// The setter replaces the whole collection, and later calculations read and write
		/// whichever collection was set last.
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

		#endregion

		/// <summary>
		/// Dispatches on the changed value's name and returns the values that were rewritten, so
		/// the caller can refresh them.
		/// </summary>
		public QValueList Recalculate(QValue ValueToRecalculate)
		{
			QValueList listUpdatedValues = null;

			switch (ValueToRecalculate.Name)
			{
				// Only re-derives the total from the stored foundations, storage, slipway, access
				// and buildings values.
				case PropertyName.TotalPlotArea:
					CalculateTotalPlotArea();
					listUpdatedValues = new QValueList(_qPropTE.Items(PropertyName.TotalPlotArea));
					break;

				// Recomputes access from foundations, replacing the stored access value, then
				// updates the total that depends on it.
				case PropertyName.VehicularAccessArea:
					CalculateVehicularAccessArea();
					CalculateTotalPlotArea();
					listUpdatedValues = new QValueList(_qPropTE.Items(PropertyName.VehicularAccessArea));
					listUpdatedValues.Append(_qPropTE.Items(PropertyName.TotalPlotArea));
					break;

				// Recomputes buildings from foundations, replacing the stored value, then updates
				// the plot total.
				case PropertyName.BuildingsArea:
					CalculateBuildingsArea();
					CalculateTotalPlotArea();
					listUpdatedValues = new QValueList(_qPropTE.Items(PropertyName.BuildingsArea));
					listUpdatedValues.Append(_qPropTE.Items(PropertyName.TotalPlotArea));
					break;

				// Any other name, including TotalFoundationsArea, a storage area or an equipment
				// area, triggers the full chain, which reloads the adapter areas. The four derived
				// totals are returned, plus the QValue passed in, which is appended as given.
				default:
					CalculateCivils();
					listUpdatedValues = new QValueList(_qPropTE.Items(PropertyName.TotalPlotArea));
					listUpdatedValues.Append(_qPropTE.Items(PropertyName.VehicularAccessArea));
					listUpdatedValues.Append(_qPropTE.Items(PropertyName.BuildingsArea));
					listUpdatedValues.Append(_qPropTE.Items(PropertyName.TotalFoundationsArea));
					listUpdatedValues.Append(ValueToRecalculate);
					break;
			}

			return listUpdatedValues;
		}
	}
}
