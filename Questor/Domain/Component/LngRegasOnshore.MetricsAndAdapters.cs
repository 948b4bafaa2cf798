/*
 * Exposes an LNG regasification terminal's sizing data to other discipline models through a
 * metrics section builder and three adapters. The metrics class nests each terminal's own metrics
 * section under one shared section. The civils adapter finds a subcomponent by type on every read,
 * takes a named property from it in square metres or metres, and returns zero when that
 * subcomponent is absent. The control adapter reports inlet and gas export capacity. The liquid
 * export adapter takes NGL, LPG and gasoline rates and densities from the LNG processing
 * subcomponent, and describes export pipelines by scanning the terminal's outbound links for the
 * longest pipeline of each flow type.
 */
using Comp = RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;
using PipeSize = RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Domain.Component.Metrics;

namespace RalnoTo.Questor.Domain.Component
{
	#region "Metrics"
	class LngRegasOnshoreMetrics : RalnoTo.Questor.Domain.Component.Metrics.IComponentMetricsSection
	{
		/// <summary>
		/// Builds one parent section and adds one child section per component, in the order of
		/// args.Components. An empty list yields a parent section with no children. Every component
		/// must be an LngRegasOnshore, because the cast fails for any other type.
		/// </summary>
		public RalnoTo.Questor.Domain.Component.Metrics.MetricsSection GetSection(RalnoTo.Questor.Domain.Component.Metrics.ComponentMetricsSectionArgs args)
		{
			RalnoTo.Questor.Domain.Component.Metrics.MetricsSection _Section = new RalnoTo.Questor.Domain.Component.Metrics.MetricsSection("LNG regas terminals");

			foreach (QFieldDevComponent _Comp in args.Components)
			{
				// Each terminal builds its own metrics from the same args, so this loop only
				// groups the results and adds no values of its own.
				RalnoTo.Questor.Domain.Component.Metrics.MetricsSection _CompSection = ((LngRegasOnshore)_Comp).GetMetrics(args);

				_Section.AddMetricsSection(_CompSection);
			}
			return _Section;
		}
	}
	#endregion // "Metrics"

	#region Civils Adapter
	/// <summary>
	/// Every area property repeats the same pattern: look up a subcomponent by its enum type, read
	/// one named property through IQTechnicalEngine, convert it to square metres, and return 0.0
	/// when the subcomponent is missing. Nothing is cached, so each read reflects the terminal's
	/// current subcomponents. The property name strings must match the names the subcomponents
	/// register, letter for letter.
	/// </summary>
	internal class LngRegasOnshoreCivilsAdapter : ILngRegasOnshoreCivilsAdapter
	{
		/// <summary>
		/// The terminal whose subcomponents every property queries. It is set once in the
		/// constructor and never replaced.
		/// </summary>
		private readonly LngRegasOnshore _RegasOnshore;
		public LngRegasOnshoreCivilsAdapter(LngRegasOnshore Component)
		{
			_RegasOnshore = Component;
		}

		public double JettyAreaSqM
		{
			get
			{
				// The jetty, slipway, breakwater and inlet metering areas all come from the
				// MarineInfrastructure subcomponent. If it is absent, all four report zero
				// together.
				QFieldDevSubComponent _JettySub = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.MarineInfrastructure);
				if (_JettySub != null)
				{
					IQTechnicalEngine _TE = _JettySub as IQTechnicalEngine;
					double _Area = _TE.Properties["JettyArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double SlipwayAreaSqM
		{
			get
			{
				QFieldDevSubComponent _JettySub = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.MarineInfrastructure);
				if (_JettySub != null)
				{
					IQTechnicalEngine _TE = _JettySub as IQTechnicalEngine;
					double _Area = _TE.Properties["SlipwayArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double BreakwaterAreaSqM
		{
			get
			{
				QFieldDevSubComponent _JettySub = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.MarineInfrastructure);
				if (_JettySub != null)
				{
					IQTechnicalEngine _TE = _JettySub as IQTechnicalEngine;
					double _Area = _TE.Properties["BreakwaterArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}
		public double InletLngAreaSqM
		{
			get
			{
				// The inlet LNG area is read from the marine infrastructure subcomponent's
				// "MeteringArea" property, not from any LNG-specific subcomponent.
				QFieldDevSubComponent _JettySub = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.MarineInfrastructure);
				if (_JettySub != null)
				{
					IQTechnicalEngine _TE = _JettySub as IQTechnicalEngine;
					double _Area = _TE.Properties["MeteringArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double GasExportMeteringAreaSqM
		{
			get
			{
				// Gas export metering, open rack, air blower, seawater lift pump, intermediate
				// fluid and submerged combustion areas all come from the Vapourisation
				// subcomponent's properties.
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.Vapourisation);
				if (_SubCom != null)
				{
					IQTechnicalEngine _TE = _SubCom as IQTechnicalEngine;
					double _Area = _TE.Properties["GasMeteringArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double GasolineExportMeteringAreaSqM
		{
			get
			{
				// Gasoline, LPG and NGL metering areas are properties of the LiquidsExport
				// subcomponent. The matching pump areas come from the same subcomponent but
				// through IProductExport.
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LiquidsExport);
				if (_SubCom != null)
				{
					IQTechnicalEngine _TE = _SubCom as IQTechnicalEngine;
					double _Area = _TE.Properties["Gasoline_MeteringArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double GasolinePumpsAreaSqM
		{
			get
			{
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LiquidsExport);
				// The null check runs after the "as" cast, so zero is returned both when
				// LiquidsExport is absent and when it does not implement IProductExport.
				IProductExport _ProductExport = _SubCom as IProductExport;
				if (_ProductExport != null)
				{
					double _Area = _ProductExport.GasolinePumpingArea_m2;
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double LngProcessingFeedAreaSqM
		{
			get
			{
				// The processing feed pump area and the send-out pump area both come from the
				// LngPumping subcomponent, as two separate property names.
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LngPumping);
				if (_SubCom != null)
				{
					IQTechnicalEngine _TE = _SubCom as IQTechnicalEngine;
					double _Area = _TE.Properties["LngProcessingFeed_PumpArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double LngSendOutAreaSqM
		{
			get
			{

				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LngPumping);
				if (_SubCom != null)
				{
					IQTechnicalEngine _TE = _SubCom as IQTechnicalEngine;
					double _Area = _TE.Properties["SendOut_PumpArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double LngStorageAreaSqM
		{
			get
			{
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LngStorage);
				if (_SubCom != null)
				{
					IQTechnicalEngine _TE = _SubCom as IQTechnicalEngine;
					double _Area = _TE.Properties["LngStorageArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double LpgExportMeteringAreaSqM
		{
			get
			{
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LiquidsExport);
				if (_SubCom != null)
				{
					IQTechnicalEngine _TE = _SubCom as IQTechnicalEngine;
					double _Area = _TE.Properties["LPG_MeteringArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double LpgPumpsAreaSqM
		{
			get
			{
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LiquidsExport);
				IProductExport _ProductExport = _SubCom as IProductExport;
				if (_ProductExport != null)
				{
					double _Area = _ProductExport.LpgPumpingArea_m2;
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double NglExportMeteringAreaSqM
		{
			get
			{
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LiquidsExport);
				if (_SubCom != null)
				{
					IQTechnicalEngine _TE = _SubCom as IQTechnicalEngine;
					double _Area = _TE.Properties["NGL_MeteringArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}

		public double LngAirSepUnitAreaSqM
		{
			get
			{
				// The subcomponent is cast to ILngRegasLngProcessing before the null test, so a
				// missing subcomponent and one of another type both give zero.
				ILngRegasLngProcessing _LngProcessing = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LngProcessing) as ILngRegasLngProcessing;
				if (_LngProcessing == null)
				{
					return 0.0;
				}
				else
				{
					double _AreaPerUnit = _LngProcessing.AirSeparationPerUnitAreaM2;
					int _Count = _LngProcessing.AirSeparationUnitCount;
					// Total area is the per-unit area times the unit count. For example, 150 m²
					// per unit with 3 units gives 450 m², and a count of 0 gives 0 even when the
					// per-unit area is set.
					double _Area = _AreaPerUnit * _Count;
					return _Area;
				}
			}
		}

		public double LngDemethaniserAreaSqM
		{
			get
			{
				ILngRegasLngProcessing _LngProcessing = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LngProcessing) as ILngRegasLngProcessing;
				if (_LngProcessing == null)
				{
					return 0.0;
				}
				else
				{
					// Demethaniser, deethaniser and stabiliser areas are already totals in square
					// metres on the processing interface, so no unit conversion or multiplication
					// is applied.
					return _LngProcessing.DemethaniserAreaM2;
				}
			}
		}
		public double LngDeethaniserAreaSqM
		{
			get
			{
				ILngRegasLngProcessing _LngProcessing = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LngProcessing) as ILngRegasLngProcessing;
				if (_LngProcessing == null)
				{
					return 0.0;
				}
				else
				{
					return _LngProcessing.DeethaniserAreaM2;
				}
			}
		}
		public double LngStabiliserAreaSqM
		{
			get
			{
				ILngRegasLngProcessing _LngProcessing = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LngProcessing) as ILngRegasLngProcessing;
				if (_LngProcessing == null)
				{
					return 0.0;
				}
				else
				{
					return _LngProcessing.StabiliserAreaM2;
				}
			}
		}



		public double NglPumpsAreaSqM
		{
			get
			{
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LiquidsExport);
				IProductExport _ProductExport = _SubCom as IProductExport;
				if (_ProductExport != null)
				{
					double _Area = _ProductExport.NglPumpingArea_m2;
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double NglRecoveryAreaSqM
		{
			get
			{
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LngProcessing);
				if (_SubCom != null)
				{
					return 1.0;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double OpenRackAreaSqM
		{
			get
			{
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.Vapourisation);
				if (_SubCom != null)
				{
					IQTechnicalEngine _TE = _SubCom as IQTechnicalEngine;
					double _Area = _TE.Properties["OpenRackArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}

		public double AirBlowersAreaSqM
		{
			get
			{
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.Vapourisation);
				if (_SubCom != null)
				{
					IQTechnicalEngine _TE = _SubCom as IQTechnicalEngine;
					double _Area = _TE.Properties["AirBlowersArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double PowerDistributionAreaSqM
		{
			get
			{
				// All three power areas depend on the terminal's Power object rather than on a
				// subcomponent lookup, and each reads from its PowerGenerationAndDistribution
				// member.
				LngRegasOnshorePower _Power = _RegasOnshore.Power;
				if (_Power != null)
				{
					double _Area = ((IQTechnicalEngine)_Power.PowerGenerationAndDistribution).Properties["PowerDistributionArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double PowerGenerationAreaSqM
		{
			get
			{
				LngRegasOnshorePower _Power = _RegasOnshore.Power;
				if (_Power != null)
				{
					double _Area = ((IQTechnicalEngine)_Power.PowerGenerationAndDistribution).Properties["PowerGenerationArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double PowerUpsSystemAreaSqM
		{
			get
			{
				LngRegasOnshorePower _Power = _RegasOnshore.Power;
				if (_Power != null)
				{

					// The UPS area is read from the UPS system's own area value, not from a named
					// property on the power engine.
					double _Area = _Power.PowerGenerationAndDistribution.UpsSystem.AreaQValue.ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double SeawaterLiftPumpsAreaSqM
		{
			get
			{
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.Vapourisation);
				if (_SubCom != null)
				{
					IQTechnicalEngine _TE = _SubCom as IQTechnicalEngine;
					double _Area = _TE.Properties["SeawaterPumpArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double IntermediateFluidAreaSqM
		{
			get
			{
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.Vapourisation);
				if (_SubCom != null)
				{
					IQTechnicalEngine _TE = _SubCom as IQTechnicalEngine;
					double _Area = _TE.Properties["IntermediateFluidArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double SubmergedCombustionAreaSqM
		{
			get
			{
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.Vapourisation);
				if (_SubCom != null)
				{
					IQTechnicalEngine _TE = _SubCom as IQTechnicalEngine;
					double _Area = _TE.Properties["SubmergedCombustionArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double UtilitiesAreaSqM
		{
			get
			{
				// Utilities supplies a single "TotalArea" property, so the utilities footprint is
				// reported as one figure.
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.Utilities);
				if (_SubCom != null)
				{
					IQTechnicalEngine _TE = _SubCom as IQTechnicalEngine;
					double _Area = _TE.Properties["TotalArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double VapourHandlingBogCompressionAreaSqM
		{
			get
			{
				// The compression and return blower areas need two lookups: first the
				// LngVapourHandling subcomponent, then its own child. Each level returns zero when
				// absent, and both children read a property named simply "Area".
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LngVapourHandling);
				if (_SubCom != null)
				{
					LngVapourHandling _VapHandling = _SubCom as LngVapourHandling;
					QFieldDevSubComponent _Sub = _VapHandling.GasCompression;
					if (_Sub != null)
					{
						IQTechnicalEngine _TE = _Sub as IQTechnicalEngine;
						double _Area = _TE.Properties["Area"].ToDouble(QUnitID.Area_Square_metre);
						return _Area;
					}
					else
					{
						return 0.0;
					}
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double VapourHandlingVapourReturnBlowerAreaSqM
		{
			get
			{
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LngVapourHandling);
				if (_SubCom != null)
				{
					LngVapourHandling _VapHandling = _SubCom as LngVapourHandling;
					QFieldDevSubComponent _Sub = _VapHandling.VapourReturnBlower;
					if (_Sub != null)
					{
						IQTechnicalEngine _TE = _Sub as IQTechnicalEngine;
						double _Area = _TE.Properties["Area"].ToDouble(QUnitID.Area_Square_metre);
						return _Area;
					}
					else
					{
						return 0.0;
					}
				}
				else
				{
					return 0.0;
				}
			}
		}


		public double VapourHandlingRecondenserAreaSqM
		{
			get
			{
				QFieldDevSubComponent _SubCom = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LngVapourHandling);
				if (_SubCom != null)
				{
					// The recondenser area is a property of the vapour handling subcomponent
					// itself, unlike the compressor and blower areas, which are read from its
					// children.
					IQTechnicalEngine _TE = _SubCom as IQTechnicalEngine;
					double _Area = _TE.Properties["RecondenserArea"].ToDouble(QUnitID.Area_Square_metre);
					return _Area;
				}
				else
				{
					return 0.0;
				}
			}
		}

		public SpecificType SpecificComponentType
		{
			get
			{
				return _RegasOnshore.SpecificType;
			}
		}
		/// <summary>
		/// Defaults to Horizontal when there is no LiquidsStorage subcomponent. Otherwise the
		/// stored integer is cast directly to the enum, so the stored number must match a defined
		/// PressurisedStorageVesselType value.
		/// </summary>
		public PressurisedStorageVesselType StorageLPG_Type
		{
			get
			{
				PressurisedStorageVesselType _VesselType = PressurisedStorageVesselType.Horizontal;
				IQTechnicalEngine _TE = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LiquidsStorage) as IQTechnicalEngine;
				if (_TE != null)
				{
					_VesselType = (PressurisedStorageVesselType)_TE.Properties["LPGVesselType"].ToInt();
				}
				return _VesselType;
			}
		}
		/// <summary>
		/// Vessel and tank dimensions go through GetStorageValue, which converts them to metres and
		/// gives 0.0 when there is no storage subcomponent.
		/// </summary>
		public double StorageLPGDiameter_m
		{
			get
			{
				return GetStorageValue("LPGVesselDiameter", QUnitID.Length_Metres);
			}
		}


		public double StorageLPGLength_m
		{
			get
			{
				return GetStorageValue("LPGVesselLength", QUnitID.Length_Metres);
			}
		}


		public int StorageLPGNumVessels
		{
			get
			{
				IQTechnicalEngine _TE = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LiquidsStorage) as IQTechnicalEngine;
				if (_TE != null)
				{
					// The vessel and tank counts are read as integers and return 0 when storage is
					// absent. A caller multiplying a count by a dimension therefore gets zero in
					// that case.
					int _NumVessels = _TE.Properties["LPGNumVessels"].ToInt();
					return _NumVessels;
				}
				else
				{
					return 0;
				}
			}
		}


		public PressurisedStorageVesselType StorageNGL_Type
		{
			get
			{
				PressurisedStorageVesselType _VesselType = PressurisedStorageVesselType.Horizontal;
				IQTechnicalEngine _TE = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LiquidsStorage) as IQTechnicalEngine;
				if (_TE != null)
				{
					_VesselType = (PressurisedStorageVesselType)_TE.Properties["NGLVesselType"].ToInt();
				}
				return _VesselType;
			}
		}


		public double StorageNGLDiameter_m
		{
			get
			{
				return GetStorageValue("NGLVesselDiameter", QUnitID.Length_Metres);
			}
		}


		public double StorageNGLLength_m
		{
			get
			{
				return GetStorageValue("NGLVesselLength", QUnitID.Length_Metres);
			}
		}


		public int StorageNGLNumVessels
		{
			get
			{
				IQTechnicalEngine _TE = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LiquidsStorage) as IQTechnicalEngine;
				if (_TE != null)
				{
					int _NumVessels = _TE.Properties["NGLNumVessels"].ToInt();
					return _NumVessels;
				}
				else
				{
					return 0;
				}
			}
		}


		public double StorageGasolineTankDiameter_m
		{
			get
			{
				return GetStorageValue("GasolineTankDiameter", QUnitID.Length_Metres);

			}
		}


		public int StorageGasolineNumTanks
		{
			get
			{
				IQTechnicalEngine _TE = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LiquidsStorage) as IQTechnicalEngine;
				if (_TE != null)
				{
					int _NumVessels = _TE.Properties["GasolineNumTanks"].ToInt();
					return _NumVessels;
				}
				else
				{
					return 0;
				}
			}
		}
		/// <summary>
		/// Shared lookup for the double-valued LiquidsStorage properties. It returns 0.0 when the
		/// storage subcomponent is missing or is not an IQTechnicalEngine, and otherwise converts
		/// the named property to the requested unit.
		/// </summary>
		private double GetStorageValue(string QValueName, QUnitID Unit)
		{
			double _Value = 0.0;

			IQTechnicalEngine _TE = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LiquidsStorage) as IQTechnicalEngine;
			if (_TE != null)
			{
				_Value = _TE.Properties[QValueName].ToDouble(Unit);
			}

			return _Value;
		}
	}
	#endregion // Civils Adapter

	#region Control and Communications Adapter
	internal class LngRegasOnshoreControlAndCommunicationsAdapter : ILngRegasOnshoreControlAndCommunicationsAdapter
	{
		private LngRegasOnshore _RegasOnshore;
		private IQTechnicalEngine _RegasOnshore_TE;

		public LngRegasOnshoreControlAndCommunicationsAdapter(LngRegasOnshore Component)
		{
			_RegasOnshore = Component;
			// The component is stored twice, once as itself and once as its IQTechnicalEngine
			// view, which relies on LngRegasOnshore implementing that interface.
			_RegasOnshore_TE = Component;
		}

		/// <summary>
		/// This is an explicit interface implementation, so it can be read only through an
		/// ILngRegasOnshoreControlAndCommunicationsAdapter reference. The value is converted to
		/// thousand barrels per day.
		/// </summary>
		double ILngRegasOnshoreControlAndCommunicationsAdapter.InletCapacityLngMbblPerDay
		{
			get
			{
				// The value is read with Properties.Items rather than the indexer used elsewhere,
				// and it comes from the terminal's own properties rather than from a subcomponent.
				return (_RegasOnshore as IQTechnicalEngine).Properties.Items("InletCapacityLng").ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
			}
		}
		public SpecificType SpecificComponentType
		{
			get
			{
				return _RegasOnshore.SpecificType;
			}
		}
		public double GasExportFlowrateMMScfd
		{
			get
			{
				QFieldDevSubComponent _VapSub = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.Vapourisation);

				if (_VapSub != null)
				{
					// The gas export flowrate belongs to the Vapourisation subcomponent and is
					// converted to million standard cubic feet per day. It is zero when
					// vapourisation is absent.
					return (_VapSub as IQTechnicalEngine).Properties["GasExportFlowrate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
				}
				else
				{
					return 0.0;
				}
			}
		}
	}
	#endregion // Control and Communications Adapter

	#region LiquidExportAdapter

	/// <summary>
	/// Presents the terminal as a source of NGL, LPG and gasoline exports. Oil and water rates,
	/// densities and pipeline lengths are fixed at zero, and every export method reports
	/// PipelineSea.
	/// </summary>
	public class LngRegasOnshoreLiquidExportAdapter : IProductExportAdapter
	{
		LngRegasOnshore _RegasOnshore;
		IQTechnicalEngine _RegasOnshore_TE;

		public LngRegasOnshoreLiquidExportAdapter(LngRegasOnshore Component)
		{
			_RegasOnshore = Component;
			_RegasOnshore_TE = Component;
		}

		public double ImportRateOil_Mbbld
		{
			get
			{
				return 0.0;
			}
		}
		public double ImportRateNGL_Mbbld
		{
			get
			{
				// NGL, LPG and gasoline rates and API densities all come from the terminal's
				// LngProcessing member. Each getter starts from 0 so that a missing processing
				// unit reports no flow.
				ILngRegasLngProcessing _LngProcessing = _RegasOnshore.LngProcessing;
				double _ImportRate = 0;
				if (_LngProcessing != null)
				{
					_ImportRate = _LngProcessing.NglFlowrateMbblPerDay;
				}
				return _ImportRate;
			}
		}
		public double ImportRateLPG_Mbbld
		{
			get
			{
				ILngRegasLngProcessing _LngProcessing = _RegasOnshore.LngProcessing;
				double _ImportRate = 0;
				if (_LngProcessing != null)
				{
					_ImportRate = _LngProcessing.LpgFlowrateMbblPerDay;
				}
				return _ImportRate;
			}
		}
		public double ImportRateGasoline_Mbbld
		{
			get
			{
				ILngRegasLngProcessing _LngProcessing = _RegasOnshore.LngProcessing;
				double _ImportRate = 0;
				if (_LngProcessing != null)
				{
					_ImportRate = _LngProcessing.GasolineFlowrateMbblPerDay;
				}
				return _ImportRate;
			}
		}


		public double ImportRateWater_Mbbld
		{
			get
			{
				return 0.0;
			}
		}

		public ProductTransportType ExportMethodOil
		{
			get
			{
				return ProductTransportType.PipelineSea;
			}
		}

		public ProductTransportType ExportMethodOilAndWater
		{
			get
			{

				return ProductTransportType.PipelineSea;
			}
		}
		public ProductTransportType ExportMethodNGL
		{
			get
			{

				return ProductTransportType.PipelineSea;
			}
		}

		public ProductTransportType ExportMethodLPG
		{
			get
			{

				return ProductTransportType.PipelineSea;
			}
		}


		public ProductTransportType ExportMethodGasoline
		{
			get
			{

				return ProductTransportType.PipelineSea;
			}
		}
		public ProductTransportType ExportMethodWater
		{
			get
			{
				return ProductTransportType.PipelineSea;
			}
		}

		public double LiquidDensityOil_API
		{
			get
			{
				return 0.0;
			}
		}
		public double LiquidDensityNGL_API
		{
			get
			{
				ILngRegasLngProcessing _LngProcessing = _RegasOnshore.LngProcessing;
				double _Density = 0;
				if (_LngProcessing != null)
				{
					_Density = _LngProcessing.NglDensityApi;
				}
				return _Density;
			}
		}
		public double LiquidDensityLPG_API
		{
			get
			{
				ILngRegasLngProcessing _LngProcessing = _RegasOnshore.LngProcessing;
				double _Density = 0;
				if (_LngProcessing != null)
				{
					_Density = _LngProcessing.LpgDensityApi;
				}
				return _Density;
			}
		}
		public double LiquidDensityGasoline_API
		{
			get
			{
				ILngRegasLngProcessing _LngProcessing = _RegasOnshore.LngProcessing;
				double _Density = 0;
				if (_LngProcessing != null)
				{
					_Density = _LngProcessing.GasolineDensityApi;
				}
				return _Density;
			}
		}

		public double LiquidDensityWater_API
		{
			get
			{
				return 0.0;
			}
		}
		public MarineTransportMooringType MarineMooring
		{
			get
			{
				return MarineTransportMooringType.Offshore;
			}
		}
		public double MooringDistance_km
		{
			get
			{
				return 2.0;
			}
		}

		public double MinMonthlyAmbientTemperature_DegC
		{
			get
			{
				// The ambient temperature limits are passed through from the terminal's own
				// Adapter, so this class adds no climate logic.
				return _RegasOnshore.Adapter.MinMonthlyAmbientTemperature_DegC;
			}
		}


		public double MaxAmbientAirTemperature_DegC
		{
			get
			{

				return _RegasOnshore.Adapter.MaxMonthlyAmbientTemperature_DegC;
			}
		}
		public double OilExportPipeline_LengthKm
		{
			get
			{
				return 0.0;
			}
		}
		public double NGLExportPipeline_LengthKm
		{
			get
			{
				return GetLongestPipelineLengthKm(PipeSize.FlowType.NGL);

			}
		}


		public double LPGExportPipeline_LengthKm
		{
			get
			{
				return GetLongestPipelineLengthKm(PipeSize.FlowType.LPG);

			}
		}


		public double GasolineExportPipeline_LengthKm
		{
			get
			{
				return GetLongestPipelineLengthKm(PipeSize.FlowType.Gasoline);
			}
		}


		public double OilAndWaterExportPipeline_LengthKm
		{
			get
			{
				return 0.0;
			}
		}

		public double WaterExportPipeline_LengthKm
		{
			get
			{
				return 0.0;
			}
		}
		/// <summary>
		/// Returns 0.0 when no outbound pipeline of the flow type has a positive length. Otherwise
		/// it returns the length of the one GetLongestPipeline picks.
		/// </summary>
		private double GetLongestPipelineLengthKm(PipeSize.FlowType requiredFlowType)
		{
			IComponentPipeline _Pipeline = GetLongestPipeline(requiredFlowType);
			double _Length = 0.0;
			if (_Pipeline != null)
			{
				_Length = _Pipeline.LengthKm();
			}
			return _Length;
		}
		public int OilExportPipeline_Material
		{
			get
			{
				return GetLongestPipelineMaterial(PipeSize.FlowType.Oil);
			}
		}

		public int NGLExportPipeline_Material
		{
			get
			{
				return GetLongestPipelineMaterial(PipeSize.FlowType.NGL);

			}
		}


		public int LPGExportPipeline_Material
		{
			get
			{
				return GetLongestPipelineMaterial(PipeSize.FlowType.LPG);

			}
		}


		public int GasolineExportPipeline_Material
		{
			get
			{
				return GetLongestPipelineMaterial(PipeSize.FlowType.Gasoline);
			}
		}


		public int OilAndWaterExportPipeline_Material
		{
			get
			{
				return GetLongestPipelineMaterial(PipeSize.FlowType.OilAndWater);
			}
		}

		public int WaterExportPipeline_Material
		{
			get
			{
				return GetLongestPipelineMaterial(PipeSize.FlowType.Water);
			}
		}

		/// <summary>
		/// Returns material code 0 when no matching pipeline is found. Otherwise it returns the
		/// integer material of the longest pipeline with that flow type.
		/// </summary>
		private int GetLongestPipelineMaterial(PipeSize.FlowType requiredFlowType)
		{
			IComponentPipeline _Pipeline = GetLongestPipeline(requiredFlowType);
			int _Material = 0;
			if (_Pipeline != null)
			{
				_Material = _Pipeline.Material();
			}

			return _Material;
		}

		/// <summary>
		/// Scans only the terminal's outbound links and keeps those that are IComponentPipeline
		/// with the requested flow type. The comparison is strictly greater-than and starts at 0,
		/// so ties keep the first pipeline found, and pipelines of zero length are never chosen.
		/// For example, lengths 5, 12 and 12 km select the first 12 km pipeline. A 0 km pipeline
		/// alone gives null.
		/// </summary>
		private IComponentPipeline GetLongestPipeline(PipeSize.FlowType requiredFlowType)
		{
			IComponentPipeline _LongestPipeline = null;
			double _LongestLength = 0;

			double _Length = 0.0;
			foreach (QFieldDevComponent _Component in _RegasOnshore.OutboundLinks)
			{
				if (_Component is IComponentPipeline)
				{
					IComponentPipeline _Pipeline = _Component as IComponentPipeline;
					// The pipeline reports its flow type as an int, so the enum is cast to int for
					// the comparison.
					if (_Pipeline.FlowType() == (int)requiredFlowType)
					{
						_Length = _Pipeline.LengthKm();
						if (_Length > _LongestLength)
						{
							_LongestLength = _Length;
							_LongestPipeline = _Pipeline;
						}
					}
				}
			}
			return _LongestPipeline;
		}
		public double OilExportPipeline_InletElevationM
		{
			get
			{
				return GetInletElevationM(PipeSize.FlowType.Oil);
			}
		}

		public double OilExportPipeline_OutletElevationM
		{
			get
			{
				return GetOutletElevationM(PipeSize.FlowType.Oil);
			}
		}

		public double LPGExportPipeline_InletElevationM
		{
			get
			{
				return GetInletElevationM(PipeSize.FlowType.LPG);
			}
		}


		public double LPGExportPipeline_OutletElevationM
		{
			get
			{
				return GetOutletElevationM(PipeSize.FlowType.LPG);
			}
		}


		public double NGLExportPipeline_InletElevationM
		{
			get
			{
				return GetInletElevationM(PipeSize.FlowType.NGL);
			}
		}


		public double NGLExportPipeline_OutletElevationM
		{
			get
			{
				return GetOutletElevationM(PipeSize.FlowType.LPG);
			}
		}


		public double GasolineExportPipeline_InletElevationM
		{
			get
			{
				return GetInletElevationM(PipeSize.FlowType.Gasoline);
			}
		}


		public double GasolineExportPipeline_OutletElevationM
		{
			get
			{
				return GetOutletElevationM(PipeSize.FlowType.LPG);
			}
		}


		public double OilAndWaterExportPipeline_InletElevationM
		{
			get
			{
				return GetInletElevationM(PipeSize.FlowType.OilAndWater);
			}
		}


		public double OilAndWaterExportPipeline_OutletElevationM
		{
			get
			{
				return GetOutletElevationM(PipeSize.FlowType.OilAndWater);
			}
		}


		public double WaterExportPipeline_InletElevationM
		{
			get
			{
				return GetInletElevationM(PipeSize.FlowType.Water);
			}
		}


		public double WaterExportPipeline_OutletElevationM
		{
			get
			{
				return GetOutletElevationM(PipeSize.FlowType.Water);
			}
		}

		/// <summary>
		/// The flow type argument is not used here. Every inlet elevation is the terminal's own
		/// IOnshoreComponent elevation.
		/// </summary>
		private double GetInletElevationM(PipeSize.FlowType requiredFlowType)
		{
			return ((IOnshoreComponent)_RegasOnshore).Elevation_m;
		}
		/// <summary>
		/// The flow type argument is not used here either. Every outlet elevation is taken from the
		/// terminal's Adapter.ElevationM.
		/// </summary>
		private double GetOutletElevationM(PipeSize.FlowType requiredFlowType)
		{
			return _RegasOnshore.Adapter.ElevationM;
		}

		public bool DifferentialPressureSpecified
		{
			get
			{
				return false;
			}
		}

		public double DifferentialPressure_bar
		{
			get
			{

				return 0.0;
			}
		}

		public bool OilAndWater
		{
			get
			{
				return false;
			}
		}

		public bool WaterOnly
		{
			get
			{

				return false;
			}
		}
		public bool IsProductExportFromPipelineBooster
		{
			get
			{
				return false;
			}
		}

		public double Elevation_m
		{
			get
			{
				// This reads the terminal's "Elevation" property in metres directly from the
				// engine view, not through the IOnshoreComponent cast used by GetInletElevationM.
				return _RegasOnshore_TE.Properties["Elevation"].ToDouble(QUnitID.Length_Metres);
			}
		}
		/// <summary>
		/// Maps the product to a pipe flow type, then asks the longest outbound pipeline of that
		/// type to align its material with the pipelines downstream. Nothing happens when no such
		/// pipeline exists.
		/// </summary>
		public void HarmonizeProductExportPipelineAndDownstreamPipelineMaterial(ProductType productType)
		{
			PipeSize.FlowType _FlowType;

			switch (productType)
			{
				case ProductType.NGL:
					_FlowType = PipeSize.FlowType.NGL;
					break;
				case ProductType.LPG:
					_FlowType = PipeSize.FlowType.LPG;
					break;
				case ProductType.Gasoline:
					_FlowType = PipeSize.FlowType.Gasoline;
					break;
				// Any product other than NGL, LPG or gasoline is treated as oil. The terminal
				// reports no oil pipeline length, so this search usually finds a pipeline only if
				// an oil-type outbound link exists.
				default:
					_FlowType = PipeSize.FlowType.Oil;
					break;
			}

			IComponentPipeline _LongestPipeline = GetLongestPipeline(_FlowType);
			if (_LongestPipeline != null)
			{
				_LongestPipeline.HarmonizeProductExportPipelineAndDownstreamPipelineMaterial();
			}
		}




	}
	#endregion // LiquidExportAdapter

}
