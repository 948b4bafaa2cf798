/*
 * Supplies a fixed set of civils inputs for an onshore LNG regasification component, and is the
 * adapter LngRegasOnshoreCivils.LoadDefaults creates when no adapter was passed in. Every area
 * property returns 1.0 square metre. Every vessel or tank count returns 1, every diameter and
 * length returns 1.0 m, and both pressurised storage types are Bullet. With these inputs, the
 * civils calculation gives a total foundations area of about 52.07 m².
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Implements both the civils adapter interface and the LNG subcomponent adapter interface, so
	/// it can stand wherever LngRegasOnshoreCivils expects either one.
	/// </summary>
	internal class DefaultLngRegasOnshoreCivilsAdapter : ILngRegasOnshoreCivilsAdapter, RalnoTo.Questor.Lng.ILngSubcomponentAdapter
	{
		public DefaultLngRegasOnshoreCivilsAdapter()
		{
		}

		public double SlipwayAreaSqM
		{
			get { return 1.0; }
		}

		public double InletLngAreaSqM
		{
			get { return 1.0; }
		}

		public double GasExportMeteringAreaSqM
		{
			get { return 1.0; }
		}

		public double GasolineExportMeteringAreaSqM
		{
			get { return 1.0; }
		}

		public double GasolinePumpsAreaSqM
		{
			get { return 1.0; }
		}

		public double GasolineStorageAreaSqM
		{
			get { return 1.0; }
		}

		public double LngProcessingFeedAreaSqM
		{
			get { return 1.0; }
		}

		public double LngSendOutAreaSqM
		{
			get { return 1.0; }
		}

		public double LngStorageAreaSqM
		{
			get { return 1.0; }
		}

		public double LpgExportMeteringAreaSqM
		{
			get { return 1.0; }
		}

		public double LpgPumpsAreaSqM
		{
			get { return 1.0; }
		}

		public double NglExportMeteringAreaSqM
		{
			get { return 1.0; }
		}

		public double NglPumpsAreaSqM
		{
			get { return 1.0; }
		}

		public double LngAirSepUnitAreaSqM
		{
			get { return 1.0; }
		}

		public double LngDemethaniserAreaSqM
		{
			get { return 1.0; }
		}

		public double LngDeethaniserAreaSqM
		{
			get { return 1.0; }
		}

		public double LngStabiliserAreaSqM
		{
			get { return 1.0; }
		}

		public double OpenRackAreaSqM
		{
			get { return 1.0; }
		}

		public double PowerDistributionAreaSqM
		{
			get { return 1.0; }
		}

		public double PowerGenerationAreaSqM
		{
			get { return 1.0; }
		}

		public double PressurisedStorageAreaSqM
		{
			get { return 1.0; }
		}

		public double SeawaterLiftPumpsAreaSqM
		{
			get { return 1.0; }
		}

		public double IntermediateFluidAreaSqM
		{
			get { return 1.0; }
		}

		public double AirBlowersAreaSqM
		{
			get { return 1.0; }
		}

		public double SubmergedCombustionAreaSqM
		{
			get { return 1.0; }
		}

		public double UtilitiesAreaSqM
		{
			get { return 1.0; }
		}

		public double VapourHandlingBogCompressionAreaSqM
		{
			get { return 1.0; }
		}

		public double VapourHandlingVapourReturnBlowerAreaSqM
		{
			get { return 1.0; }
		}

		public double VapourHandlingRecondenserAreaSqM
		{
			get { return 1.0; }
		}

		/// <summary>
		/// LngRegasOnshoreCivils passes this type to the LNG DataReader to pick the regional
		/// technical data, which supplies its plot-area multipliers.
		/// </summary>
		public SpecificType SpecificComponentType
		{
			get { return SpecificType.LngRegasOnshore; }
		}

		/// <summary>
		/// A Bullet type makes the civils code use BulletArea_m2: (1 + 2) × (1 + 2) = 9 m² per
		/// vessel, times 1 vessel = 9 m² of LPG storage.
		/// </summary>
		public PressurisedStorageVesselType StorageLPG_Type
		{
			get { return PressurisedStorageVesselType.Bullet; }
		}

		public double StorageLPGDiameter_m
		{
			get { return 1.0; }
		}

		public double StorageLPGLength_m
		{
			get { return 1.0; }
		}

		public int StorageLPGNumVessels
		{
			get { return 1; }
		}

		/// <summary>
		/// With these NGL values, storage also comes to 9 m²: one bullet of 1 m diameter and 1 m
		/// length, each enlarged by 2 m.
		/// </summary>
		public PressurisedStorageVesselType StorageNGL_Type
		{
			get { return PressurisedStorageVesselType.Bullet; }
		}

		public double StorageNGLDiameter_m
		{
			get { return 1.0; }
		}

		public double StorageNGLLength_m
		{
			get { return 1.0; }
		}

		public int StorageNGLNumVessels
		{
			get { return 1; }
		}

		/// <summary>
		/// The gasoline storage area is π × (1 + 2)² / 4 × 1 tank ≈ 7.07 m².
		/// </summary>
		public double StorageGasolineTankDiameter_m
		{
			get { return 1.0; }
		}

		public int StorageGasolineNumTanks
		{
			get { return 1; }
		}

		public double PowerUpsSystemAreaSqM
		{
			get { return 1.0; }
		}
	}
}
