/*
 * Supplies the Subsea component's shared figures: reservoir conditions, decommissioning scrap
 * steel, tie-back classification and length, and shore-approach flowline counts and diameters.
 * Reservoir values come from inbound drilling components when there are any, and otherwise from
 * the production profile. Most other calculations start from the root manifold found by
 * GetRootComponent, or walk SubProject.SubComponents. They read and write the component's _qPropTE
 * property bag. CalculateIsTiebackConfiguration stores IsTieBackConfiguration and then calls
 * CalculateTieBackLength. CalculateTieBackLength and CalculateIsLinkATieback both read that stored
 * flag, so they reflect the last run of CalculateIsTiebackConfiguration.
 */
namespace RalnoTo.Questor.Domain.Component {
	using System;
	using System.Text;
	using System.Linq;
	using System.Xml.XPath;
	using RalnoTo.Questor.Core;
	using RalnoTo.Questor.Offshore;
	using RalnoTo.Questor.Domain.Component.Metrics;
	using RalnoTo.Questor.Domain.Component.PipeSize;
		

	using static RalnoTo.Questor.QuestorShared.Soil;
	using RalnoTo.Questor.Domain.Component.Licensing;
	using RalnoTo.Questor.QuestorShared;

	public partial class Subsea : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IComponentGasLift, IComponentSubsea, IComponentMetricsSectionProvider, IScheduleComponent, ILicensedComponent, IVersionCompatibilityMissingQValue, IQDecommDefaultCostEngine, IRecalculable, ISubComponentCostSheetHost {

		#region Private methods & Properties

		#region common cost calculation data to external components.
		/// <summary>
		/// Reservoir pressure in bar absolute. If any inbound drilling components exist, the
		/// highest of their pressures wins, so 250 and 310 bar give 310. If none exist, the
		/// production profile's "ResPressure" value is converted to bar absolute.
		/// </summary>
		internal double ReservoirPressureBara {
			get {
				// The query is deferred, so Any and Max below each enumerate InboundLinks again.
				var drillings = from d in InboundLinks.OfType<IComponentOffshoreDrilling> () select d;
				
				double result = 0d;
				// first look at the inbound drilling data.
				if (drillings.Any()) {
					result = drillings.Max(drilling => drilling.ReservoirPressureBars());
				}

				// otherwise use what could be primary res info.
				else {
					result = _ProductionProfile.Properties["ResPressure"].ToDouble(QUnitID.Pressure_Bars_absolute); 
				}

				return result;
			}
		}

		/// <summary>
		/// Unlike pressure and depth, temperature averages across the drilling components: 80 and
		/// 100 °C give 90. With no drilling components it falls back to the profile's
		/// "ResTemperature" in degrees Celsius.
		/// </summary>
		internal double ReservoirTemperatureDegC {
			get {
				var drillings = from d in InboundLinks.OfType<IComponentOffshoreDrilling>() select d;

				double result = 0d;
				// first look at the inbound drilling data.
				if (drillings.Any()) {
					result = drillings.Average(drilling => drilling.ReservoirTemperatureDegC());
				}

				// otherwise use what could be primary res info.
				else {
					result = _ProductionProfile.Properties["ResTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
				}

				return result;
			}
		}

		/// <summary>
		/// Depth takes the deepest drilling value; 2000 m and 3100 m give 3100. With no drilling
		/// components it uses the profile's "ResDepthTop" in metres.
		/// </summary>
		internal double ReservoirDepthM {
			get {
				var drillings = from d in InboundLinks.OfType<IComponentOffshoreDrilling>() select d;

				double result = 0d;
				// first look at the inbound drilling data.
				if (drillings.Any()) {
					result = drillings.Max(drilling => drilling.ReservoirDepthM);
				}

				// otherwise use what could be primary res info.
				else {
					result = _ProductionProfile.Properties["ResDepthTop"].ToDouble(QUnitID.Length_Metres);
				}

				return result;
			}
		}

		#endregion

		#endregion

		#region IVersionCompatibilityMissingQValue Members
		private bool IsProductionLineInsulationGeneralTypeChanging { get; set; }
		private bool IsWaterInjectionLineInsulationGeneralTypeChanging { get; set; }
		private bool IsGasInjectionLineInsulationGeneralTypeChanging { get; set; }
		private bool IsTestServiceLineInsulationGeneralTypeChanging { get; set; }
		private bool IsGasLiftLineInsulationGeneralTypeChanging { get; set; }
		private bool IsChemicalInjectionLineInsulationGeneralTypeChanging { get; set; }

		#endregion

		#region IQCostEngine Members + overrides
		#region Cost Properties

		public ICompDecommValuesAdapter DecommAdapter {
			get { return this._DecommAdapter; }
			set { this._DecommAdapter = value; }
		}
		#endregion

		#region Cost Methods

		/// <summary>
		/// Scrap steel in tonnes, summed in three parts. The first part covers manifolds that are
		/// neither tie-backs nor Generic. The second covers every SubseaItem. The third covers
		/// every SubseaLink's flowlines. In the structure parts, pile steel is scaled by
		/// SupportVesselTieIn_frac and any SubseaMultiphasePump's ScrapMaterial_te is added.
		/// </summary>
		public double ScrapSteelWeightTe() {
			// Worked example for a manifold: structure 40 te, protection 10 te, piles 20 te at a
			// fraction of 0.5, all piping 5 te, and pump scrap 3 te give 40+10+10+5+3 = 68 te. For
			// an item that is a satellite well, all manifolding pipework counts as 0 and the
			// cluster satellite protection structure is added instead. For any other item, it is
			// the reverse.
			return (from QFieldDevSubComponent subComponent in SubProject.SubComponents
			        let manifold = subComponent as SubseaManifold
			        where manifold != null && !IsTieBack(subComponent) && subComponent.SpecificType != SpecificType.Generic
			        let calcArgs = new CostCalculationArgs(QUnitID.Mass_Tonnes, string.Empty)
			        let constructionSteel = manifold.CalculateCostQuantityMainStructure(calcArgs)
			        let protectionSteel = manifold.CalculateCostQuantityMainProtectionStructure(calcArgs)
			        let pileSteel = manifold.CalculateCostQuantityMainPiles(calcArgs)
			        let productionPipe = manifold.CalculateCostQuantityProductionPipingAndValves(calcArgs)
			        let testPipe = manifold.CalculateCostQuantityTestServicePipingAndValves(calcArgs)
			        let gasLiftPipe = manifold.CalculateCostQuantityWellGasLiftPipingAndValves(calcArgs)
			        let gliNodePipe = manifold.CalculateCostQuantityRiserBaseGasLiftPipingAndValves(calcArgs)
			        let giPipe = manifold.CalculateCostQuantityGasInjectionPipingAndValves(calcArgs)
			        let wiPipe = manifold.CalculateCostQuantityWaterInjectionPipingAndValves(calcArgs)
			        let assemblySteel =	constructionSteel +
			                            protectionSteel +
			                            pileSteel * SupportVesselTieIn_frac +
			                            productionPipe + testPipe + gasLiftPipe + gliNodePipe + giPipe + wiPipe
			        let multiPhaseStation = manifold.MultiphasePump as SubseaMultiphasePump
			        let compression = multiPhaseStation != null ? multiPhaseStation.ScrapMaterial_te : 0d
			        select assemblySteel + compression).Sum() +
			       (from QFieldDevSubComponent subComponent in SubProject.SubComponents
			        let item = subComponent as SubseaItem
			        where item != null
			        let calcArgs = new CostCalculationArgs(QUnitID.Mass_Tonnes, string.Empty)
			        let constructionSteel = item.CalculateCostQuantityMainStructure(calcArgs)
			        let protectionSteel = item.CalculateCostQuantityMainProtectionStructure(calcArgs)
			        let pileSteel = item.CalculateCostQuantityMainPiles(calcArgs)
			        let productionPipe = (!item.IsSatelliteWell) ? item.CalculateCostQuantityProductionManifoldingPipingAndValves(calcArgs) : 0
			        let testPipe = (!item.IsSatelliteWell) ? item.CalculateCostQuantityTestServiceManifoldingPipingAndValves(calcArgs) : 0
			        let gasLiftPipe = (!item.IsSatelliteWell) ? item.CalculateCostQuantityGasLiftManifoldingPipingAndValves(calcArgs) : 0
			        let giPipe = (!item.IsSatelliteWell) ? item.CalculateCostQuantityGasInjectionManifoldingPipingAndValves(calcArgs) : 0
			        let wiPipe = (!item.IsSatelliteWell) ? item.CalculateCostQuantityWaterInjectionManifoldingPipingAndValves(calcArgs) : 0
			        let protectionStructure = (item.IsSatelliteWell) ? item.CalculateCostQuantityClusterSatelliteProtectionStructure(calcArgs) : 0.0D
			        let assemblySteel = constructionSteel +
			                            protectionSteel +
			                            pileSteel * SupportVesselTieIn_frac +
			                            productionPipe +
			                            testPipe +
			                            gasLiftPipe +
			                            giPipe +
			                            wiPipe +
			                            protectionStructure
			        let multiPhaseStation = item.MultiphasePump as SubseaMultiphasePump
			        let compression = multiPhaseStation != null ? multiPhaseStation.ScrapMaterial_te : 0d
			        select assemblySteel + compression).Sum() +
			       (from QFieldDevSubComponent subComponent in SubProject.SubComponents
			        let link = subComponent as SubseaLink
			        where link != null
			        select CalculateLinkScrapWeightTe(link)).Sum()
			;
		}

		/// <summary>
		/// Sums over every FlowlineFluidType value; fluid types the link does not carry contribute
		/// 0.
		/// </summary>
		private static double CalculateLinkScrapWeightTe(SubseaLink link) {
			return Enum.GetValues(typeof(FlowlineFluidType)).Cast<FlowlineFluidType>().Select(
				flowlineFluidType => CalculateFlowlineScrapWeightByFluidTypeTe(link, flowlineFluidType)).Sum();
		}

		/// <summary>
		/// Per-fluid weight is the sum of the flowline weight and the carrier pipe weight,
		/// multiplied by the number of parallel lines. For example, a 30 te flowline with a 20 te
		/// carrier and 2 lines gives 100 te.
		/// </summary>
		private static double CalculateFlowlineScrapWeightByFluidTypeTe(SubseaLink link, FlowlineFluidType flowlineFluidType) {
			if (link.HasFlowByFluidType(flowlineFluidType))
			{
				// The flowline is stored as a nominal size, so it is mapped to the actual outside
				// diameter in inches before weighing.
				double flowlineDiameterIn = PipelineSizing.GetActualODFromNominal(link.GetFlowlineNominalDiameterIn(flowlineFluidType), QUnitID.Length_Inches);
				double flowlineWallThicknessIn = link.GetFlowlineWallThicknessIn(flowlineFluidType);
				double flowlineCladdingThicknessIn = link.GetFlowlineCladdingThicknessIn(flowlineFluidType);
				double linkLengthKm = link.FlowlineLengthKm;
				bool isBuckleArrested = link.GetIsFlowlineBuckleArrested(flowlineFluidType);
				Material flowlineMaterial = link.GetFlowlineMaterial(flowlineFluidType);
				double flowlineScrapWeight = Weight.Calculate(flowlineDiameterIn, flowlineWallThicknessIn,
				                                              flowlineCladdingThicknessIn, linkLengthKm,
				                                              isBuckleArrested, flowlineMaterial);
				// This is 0 unless the flowline is pipe-in-pipe insulated; the same length and
				// buckle-arrest setting as the inner pipe are used.
				double carrierPipeScrapWeight = CalculateCarrierPipeScrapWeightTe(link, flowlineFluidType, linkLengthKm,
				                                                                  isBuckleArrested);
				int numberOfFlowlines = link.GetNumberOfFlowlines(flowlineFluidType);

				return (flowlineScrapWeight + carrierPipeScrapWeight) * numberOfFlowlines;
			}
			return 0.0d;
		}

		/// <summary>
		/// The carrier's outer diameter is read directly from the link and used as is; there is no
		/// nominal-to-actual conversion as there is for the inner flowline.
		/// </summary>
		private static double CalculateCarrierPipeScrapWeightTe(SubseaLink link, FlowlineFluidType flowlineFluidType,
		                                                        double linkLengthKm, bool isBuckleArrested) {
			if (link.GetIsFlowlinePipeInPipeInsulated(flowlineFluidType)) {
				double carrierPipeDiameterIn = link.GetFlowlineCarrierPipeOuterDiameterIn(flowlineFluidType);
				double carrierPipeWallThickness = link.GetFlowlineCarrierPipeWallThicknessIn(flowlineFluidType);
				double carrierPipeCladdingThickness = link.GetFlowlineCarrierPipeCladdingThicknessIn(flowlineFluidType);
				Material carrierPipeMaterial = link.GetFlowlineCarrierPipeMaterial(flowlineFluidType);

				return Weight.Calculate(carrierPipeDiameterIn, carrierPipeWallThickness, carrierPipeCladdingThickness,
				                        linkLengthKm, isBuckleArrested, carrierPipeMaterial);
			}
			return 0d;
		}
		#endregion

		#endregion

		#region Member properties after init

		public SubseaConfiguration Configuration {
			get {
				return _subseaConfiguration;
			}
		}
		internal bool LoadingPre9_4Case {
			get { return _loadingPre9_4Case; }
		}
		internal bool LoadingPre9_9Case {
			get { return _loadingPre9_9Case; }
		}
		#endregion

		#region public helper methods
		/// <summary>
		/// Conversion is delegated entirely to the production profile, so its rules for water cut
		/// and the like apply.
		/// </summary>
		public double GrossLiquidsFlowrateFromHCLiquidFlowrate(double HCLiquidFlowrate) {
			return this._ProductionProfile.ConvertOilToGrossLiquidsFlowrate(HCLiquidFlowrate);
		}
		#endregion

		#region Common properties/methods used by ExtComp methods

		/// <summary>
		/// The count is read from the root manifold, not from this component's own properties.
		/// </summary>
		private int GetNumberOfRiserSystemsFromRootComponentM() {
			return GetRootComponent().NumberOfRiserSystems;
		}

		/// <summary>
		/// The root's umbilical riser length is taken in metres, or 0 if no value is found, and
		/// converted to kilometres; 1500 m gives 1.5.
		/// </summary>
		internal double UmbilicalRiserLengthKm {
			get {
				double umbilicalRiserLengthM = this.GetRootComponent()?.UmbilicalRiserLengthM ?? 0;
				return CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, QUnitID.Length_Kilometres, umbilicalRiserLengthM);
			}
		}

		/// <summary>
		/// HIPPS counts from every SubseaItem and every SubseaManifold are added together; other
		/// subcomponent types are ignored.
		/// </summary>
		private int TotalNumberOfHipps {
			get {
				return SubProject.SubComponents.OfType<SubseaItem>().Sum(item => item.NumberOfHipps) +
					   SubProject.SubComponents.OfType<SubseaManifold>().Sum(manifold => manifold.NumberOfHipps);
			}
		}

		#endregion
		#region common member accessors (trivial)

		internal bool IsDiverlessConnectionsSelected {
			get {
				return this._qPropTE["Diverless"].ToBoolean();
			}
		}

		/// <summary>
		/// The integer general termination value is cast straight to the enum, without range
		/// checking.
		/// </summary>
		internal TerminationTypeGeneral SubseaTerminationTypeGeneral {
			get {
				return (TerminationTypeGeneral) this.RootComponentGeneralTermination.ToInt();
			}
		}

		/// <summary>
		/// The value is read from the root manifold's own property bag, not from this component's
		/// _qPropTE.
		/// </summary>
		internal TerminationTypeSpecific SubseaTerminationTypeSpecific {
			get {
				SubseaManifold root = this.GetRootComponent();
				return (TerminationTypeSpecific) ((IQTechnicalEngine) root).Properties["SubseaTerminationTypeSpecific"].ToInt();
			}
		}
		
		/// <summary>
		/// Average soil and any unlisted soil value map to Average.
		/// </summary>
		internal Condition ConditionOfSoil {
			get {
				// The stored integer is cast to SoilCondition and mapped onto the Condition type
				// used by the soil calculations.
				SoilCondition condition = (SoilCondition) this._qPropTE["SoilCondition"].ToInt();
				switch (condition) {
					case SoilCondition.SoilGood:
						return Condition.SoilGood;
					case SoilCondition.SoilPoor:
						return Condition.SoilPoor;
					default:
						return Condition.SoilAverage;
				}
			}
		}

		/// <summary>
		/// A locked water depth on the root manifold overrides this component's own "WaterDepth";
		/// an unlocked root value is ignored.
		/// </summary>
		internal double RiserBaseWaterDepthM {
			get {
				var depthProperty = ((IQTechnicalEngine) GetRootComponent()).Properties["WaterDepth"];
				if (depthProperty.IsLocked) {
					return depthProperty.ToDouble(QUnitID.Length_Metres);
				}
				return this._qPropTE["WaterDepth"].ToDouble(QUnitID.Length_Metres);
			}
		}

		private string MainControlDisplayString {
			get { return ControlStringPrefix + "main"; }
		}

		private string AdditionalControlDisplayString {
			get { return ControlStringPrefix + "additional"; }
		}

		/// <summary>
		/// "Onshore controls - " is used only when at least one termination is a shore approach and
		/// none is a sink. A mix of the two, or a missing SubProject, gives "Platform controls - ",
		/// so the main display string becomes "Platform controls - main".
		/// </summary>
		private string ControlStringPrefix {
			get {
				if ((SubProject != null) && 
					IsAnyTerminationOfType(TerminationTypeGeneral.ShoreApproach) && 
					!IsAnyTerminationOfType(TerminationTypeGeneral.Sink)) {
					return "Onshore controls - ";
				}
				return "Platform controls - ";
			}
		}

		public bool HasElectricalFlowlineHeating { get { return _qPropTE["ElectricalHeatingSelected"].ToBoolean(); } }

		public RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating.HeatedFlowlineTechnology ElectricalFlowlineTechnology {
			get { return (RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating.HeatedFlowlineTechnology)_qPropTE["ElectricalHeatingTechnology"].ToInt(); }
		}
		#endregion

		#region common non-trivial methods

		/// <summary>
		/// The branch is chosen on magnitude. 9999.9 goes to RoundSigFig with 3, while -12000 goes
		/// to Round with -2 because Math.Abs is used.
		/// </summary>
		private double GetRoundedUnitRate(double unroundedUnitRate) {
			if (Math.Abs(unroundedUnitRate) < 10000) {
				return Maths.RoundSigFig(unroundedUnitRate, 3);
			} else {
				return Maths.Round(unroundedUnitRate, -2);
			}
		}

		/// <summary>
		/// Only the first outbound link is examined. The result is null when there are no outbound
		/// links or when the first one is not a SubseaLink.
		/// </summary>
		private SubseaLink GetRelatedLink(QFieldDevComponent ItemOrManifold) {
			SubseaLink link = null;
			if (ItemOrManifold.OutboundLinks.Count > 0) {
				link = ItemOrManifold.OutboundLinks[0] as SubseaLink;
			}
			return link;
		}

		/// <summary>
		/// Returns the first upstream component only, or null when nothing feeds the link.
		/// </summary>
		public QFieldDevComponent GetRelatedItem(QFieldDevComponent link) {
			if (link.InboundLinks.Count > 0) {
				return link.InboundLinks[0];
			}
			return null;
		}

		/// <summary>
		/// Items, simple nodes and commingling manifolds count as flow combiners; a riser base or
		/// other non-commingling manifold does not.
		/// </summary>
		private bool IsFlowCombiner(QFieldDevComponent component) {
			return (component is SubseaItem || component is SubseaSimpleNode || Manifolding.IsComminglingManifold(component));
		}

		private bool IsComminglingManifoldOrSimpleNode(QFieldDevComponent component) {
			return (Manifolding.IsComminglingManifold(component) || component is SubseaSimpleNode);
		}

		/// <summary>
		/// Returns the first SubseaRiser in subcomponent order, or null when there is none.
		/// </summary>
		internal QFieldDevComponent GetRiser() {
			foreach (QFieldDevSubComponent sc in base.subProject.SubComponents) {
				if (sc is SubseaRiser) {
					return sc;
				}
			}
			return null;
		}

		/// <American>Find root component</American>
		/// <British>Find root component</British>
		public SubseaManifold GetRootComponent() {
			// The root is the first manifold that is not a commingling manifold; First throws
			// InvalidOperationException if no such manifold exists.
			return SubProject.SubComponents.OfType<SubseaManifold>().First(m => !Manifolding.IsComminglingManifold(m));
		}

		/// <summary>
		/// Each negative well or slot count is unlocked and then set to 0. Non-negative values are
		/// left untouched, whether locked or not.
		/// </summary>
		private void CheckWellsValid(QFieldDevComponent sub) {
			int numProducers = ((IQTechnicalEngine) sub).Properties["ProductionWells"].ToInt();
			int numWIWells = ((IQTechnicalEngine) sub).Properties["WIWells"].ToInt();
			int numGIWells = ((IQTechnicalEngine) sub).Properties["GIWells"].ToInt();
			int numSpareSlots = ((IQTechnicalEngine) sub).Properties["SpareSlots"].ToInt();
			if (numProducers < 0) {
				((IQTechnicalEngine) sub).Properties["ProductionWells"].IsLocked = false;
				((IQTechnicalEngine) sub).Properties["ProductionWells"].Parse(0);
			}
			if (numWIWells < 0) {
				((IQTechnicalEngine) sub).Properties["WIWells"].IsLocked = false;
				((IQTechnicalEngine) sub).Properties["WIWells"].Parse(0);
			}
			if (numGIWells < 0) {
				((IQTechnicalEngine) sub).Properties["GIWells"].IsLocked = false;
				((IQTechnicalEngine) sub).Properties["GIWells"].Parse(0);
			}
			if (numSpareSlots < 0) {
				((IQTechnicalEngine) sub).Properties["SpareSlots"].IsLocked = false;
				((IQTechnicalEngine) sub).Properties["SpareSlots"].Parse(0);
			}
		}

		/// <summary>
		/// An alias is rebuilt from the component's Name only while it still contains the default
		/// type token, so aliases a user has renamed are kept. Replacing the "0"-suffixed token
		/// first turns "SubseaLink03" into "Link 3" and "SubseaLink12" into "Link 12".
		/// </summary>
		private void AssignAliasNames() {
			foreach (QFieldDevComponent sub in SubProject.SubComponents) {
				string name = sub.Name;
				if (sub is SubseaLink) {
					if (sub.Alias.IndexOf("SubseaLink") != -1) {
						
						sub.Alias = name.Replace("SubseaLink0", "Link ").Replace("SubseaLink", "Link ");
					}
				}
				else if (sub is SubseaItem) {
					if (sub.Alias.IndexOf("SubseaItem") != -1) {
						
						sub.Alias = name.Replace("SubseaItem0", "Item ").Replace("SubseaItem", "Item ");
					}
				}
				else if (sub is SubseaRiser) {
					if (sub.Alias.IndexOf("SubseaRiser") != -1) {
						sub.Alias = name
							.Replace("SubseaRiser0", "Termination ")
							.Replace("SubseaRiser", "Termination ");
					}
				}
				else if (sub is SubseaManifold) {
					// For manifolds, an alias containing "Riser" is rewritten only if it holds
					// "SubseaRiserBase". Only aliases without "Riser" are tested for the
					// commingling token.
					if (sub.Alias.IndexOf("Riser") != -1) {
						if (sub.Alias.IndexOf("SubseaRiserBase") != -1) {
							sub.Alias = name.Replace("SubseaRiserBase0", "Riser base ").Replace("SubseaRiserBase", "Riser base ");
						}
					}
					else {
						if (sub.Alias.IndexOf("SubseaComminglingmanifold") != -1) {
							sub.Alias = name.Replace("SubseaComminglingmanifold0", "Commingling manifold ")
								.Replace("SubseaComminglingmanifold", "Commingling manifold ");
						}
					}
				}
				// Every subcomponent's cost script, if one exists, gets its display name synced to
				// the alias, whether or not the alias changed.
				var script = this._qcvalRoot.ReturnQCostValue(sub.Name);
				if (script != null) {
					script.DisplayName = sub.Alias;
				}
			}
		}
		#endregion

		#region Tiebacks

		/// <summary>
		/// Classifies a tie-back host: the substructure types of a topsides (jackets, compliant
		/// towers, tension leg platforms, floaters, gravity bases), a sink or landfall, and the
		/// subsea tie-back types. Any SpecificType not listed throws, so a new enum value needs a
		/// case here.
		/// </summary>
		internal bool IsTieBackAFixedPlatform(SpecificType tieBackType) {
			switch (tieBackType) {
				// Jackets, the guyed caisson, GBSConv and a sink tie-back return true; the
				// floating, mooring, GBSMono, landfall and subsea types return false.
				case SpecificType.ThreeLeggedJacket:
				case SpecificType.FourLeggedJacket:
				case SpecificType.SixLeggedJacket:
				case SpecificType.EightLeggedJacket:
				case SpecificType.LightWeightJacket:
				case SpecificType.GuyedCaisson:
				case SpecificType.GBSConv:
				case SpecificType.TiebackToSink:
					return true;
				case SpecificType.BracedMonotower:
				case SpecificType.CaissonSpar:
				case SpecificType.TrussSpar:
				case SpecificType.CellSpar:
				case SpecificType.MiniTLP:
				case SpecificType.TLP:
				case SpecificType.Barge:
				case SpecificType.SemiSub:
				case SpecificType.TankerInt:
				case SpecificType.TankerExt:
				case SpecificType.GBSMono:
				case SpecificType.SALM:
				case SpecificType.CALM:
				case SpecificType.FLP:
				case SpecificType.SALMWithTanker:
				case SpecificType.CALMWithTanker:
				case SpecificType.CylindricalHull:
				case SpecificType.TiebackToLandfall:
				case SpecificType.SubseaManifold:
				case SpecificType.SubseaRiser:
				case SpecificType.SubseaTieback:
				case SpecificType.SubseaTieIn:
				case SpecificType.StspTieback:
				case SpecificType.TieBackToSlot:
				case SpecificType.TieBackManifoldToManifold:
				case SpecificType.Generic:
				case SpecificType.NotApplicable:
					return false;

				default:
					throw new ArgumentOutOfRangeException("tieBackType", tieBackType, "Unknown tieback type passed to Subsea.IsTieBackAFixedPlatform");
			}
		}

		/// <summary>
		/// A type that is not a fixed platform and not a landfall becomes Generic unless flexible
		/// is set for all relevant fluid types. NotApplicable (no host) with flexible everywhere
		/// becomes an internal-turret tanker (a floating production, storage and offloading unit).
		/// Anything else keeps the outbound-derived type.
		/// </summary>
		private SpecificType CalculateDefaultTieBackType() {
			SpecificType defaultFromOutboundLinkType = CalculateDefaultTieBackTypeFromOutboundLink();
			bool isFlexibleSetForAllRelevantFluidTypes = CalculateIsFlexibleSetForAllRelevantFluidTypes();
			// For example, an outbound SemiSub without flexible lines becomes Generic, while a
			// FourLeggedJacket or TiebackToLandfall is kept whatever the flexible setting.
			if (!IsTieBackAFixedPlatform(defaultFromOutboundLinkType) && !isFlexibleSetForAllRelevantFluidTypes &&
				defaultFromOutboundLinkType != SpecificType.TiebackToLandfall) {
				return SpecificType.Generic;
			}
			if ((defaultFromOutboundLinkType == SpecificType.NotApplicable) && isFlexibleSetForAllRelevantFluidTypes) {
				return SpecificType.TankerInt;
			}
			return defaultFromOutboundLinkType;
		}

		/// <summary>
		/// The checks run in priority order, so topsides wins over sink, sink over landfall, and
		/// landfall over a user-defined component. With none of them the result is NotApplicable.
		/// </summary>
		private SpecificType CalculateDefaultTieBackTypeFromOutboundLink() {
			if (IsTiedbackToTopsides) {
				return TopsideSubStructureSpecificType;
			}
			if (IsTiedbackToSink) {
				return SpecificType.TiebackToSink;
			}
			if (IsTiedbackToLandfall) {
				return SpecificType.TiebackToLandfall;
			}
			if (IsTiedbackToUserDefinedComponent) {
				return SpecificType.Generic;
			}
			return SpecificType.NotApplicable;
		}

		/// <summary>
		/// Only the first inbound component is checked; any upstream type other than SubseaItem or
		/// SubseaManifold yields false.
		/// </summary>
		internal bool CalculateIsHippsSelectedUpstream(SubseaLink link) {
			QFieldDevComponent icUpstream = link.InboundLinks[0];
			bool hippsSelectedUpstream = false;
			if (icUpstream != null && icUpstream is SubseaItem) {
				hippsSelectedUpstream = ((SubseaItem) icUpstream).IsHippsSelected;
			}
			else if (icUpstream != null && icUpstream is SubseaManifold) {
				hippsSelectedUpstream = ((SubseaManifold) icUpstream).IsHippsSelected;
			}
			return hippsSelectedUpstream;
		}

		/// <summary>
		/// A protected configuration keeps its stored IsTieBackConfiguration, but the tie-back
		/// length is recomputed either way. When not protected, the flag becomes true only if the
		/// root is a sink or landfall and some subcomponent is a link from a commingling manifold,
		/// or from a lone item, to the root.
		/// </summary>
		private void CalculateIsTiebackConfiguration() {
			if (!((IComponentSubsea) this).IsConfigurationProtected) {
				QValue isTieBackConfig = _qPropTE["IsTieBackConfiguration"];
				bool procIsTieBack = false;
				if (IsRootComponentSinkOrLandfall()) {
					foreach (QFieldDevComponent component in SubProject.SubComponents) {
						bool subseaManifold = IsLinkFromComminglingManifoldToRootComponent(component);
						bool subseaItem = IsLinkFromOnlyItemToRootComponent(component);
						if (subseaManifold || subseaItem) {
							procIsTieBack = true;
							break;
						}
					}
				}
				isTieBackConfig.Parse(procIsTieBack);
			}
			CalculateTieBackLength();
		}

		/// <summary>
		/// This reads the stored IsTieBackConfiguration rather than recomputing it, so the answer
		/// is only current after CalculateIsTiebackConfiguration has run.
		/// </summary>
		internal bool CalculateIsLinkATieback(SubseaLink Link) {
			bool isTieBackConfig2 = this._qPropTE["IsTieBackConfiguration"].ToBoolean();
			bool procIsTieBack2 = false;
			if (isTieBackConfig2) {
				bool isTieBack = IsLinkFromComminglingManifoldToRootComponent(Link);
				bool subseaItem2 = IsLinkFromOnlyItemToRootComponent(Link);
				if (isTieBack || subseaItem2) {
					procIsTieBack2 = true;
				}
			}
			return procIsTieBack2;
		}

		/// <summary>
		/// For a tie-back to a sink or landfall with PrimaryDistanceToDP of 12 km, the length is 12
		/// km. If that distance is 0 or below, or the host is anything else, InfieldFlowlineLength
		/// is used. Without a tie-back configuration the length is cleared to null.
		/// </summary>
		private void CalculateTieBackLength() {
			QValue tieBackLengthProperty = _qPropTE["TieBackLength"];
			if (_qPropTE["IsTieBackConfiguration"].ToBoolean()) {
				bool isTiedbackToSinkOrLandfall = IsTiedbackToSink || IsTiedbackToLandfall;
				double PrimaryDistanceToDP = _qPropTE["PrimaryDistanceToDP"].ToDouble(QUnitID.Length_Kilometres);
				double lengthResultInKm;
				if (isTiedbackToSinkOrLandfall && (PrimaryDistanceToDP > 0)) {
					lengthResultInKm = PrimaryDistanceToDP;
				}
				else {
					lengthResultInKm = _qPropTE["InfieldFlowlineLength"].ToDouble(QUnitID.Length_Kilometres);

				}
				tieBackLengthProperty.Parse(lengthResultInKm, QUnitID.Length_Kilometres);
			}
			else {
				tieBackLengthProperty.ResetToNull();
			}
		}

		/// <summary>
		/// Uses the first outbound component only; NOTSELECTED signals that nothing is downstream.
		/// </summary>
		private ComponentType SubseaOutboundLink() {
			QFieldDevComponent componentDownstream = OutboundLinks.FirstOrDefault();
			return componentDownstream != null ? componentDownstream.ComponentType : ComponentType.NOTSELECTED;
		}


		#endregion tieback

		#region AUTO_ROUTE Flowline actual distance support methods

		/// <summary>
		/// Counts distinct specific types among shore-approach terminations; two of one type and
		/// one of another give 2.
		/// </summary>
		internal int CalculateNumberOfDistinctShoreApproachTypes() {
			var onshoreTypes =
				GetFlowlineTerminationCollection()
					.FlowlineTerminationsOrderedList
					.Where(ft => ft.GeneralTerminationType == TerminationTypeGeneral.ShoreApproach)
					.Select(ft => ft.SpecificTerminationType);
			return onshoreTypes.Distinct().Count();
		}

		/// <summary>
		/// Each matching termination adds its NumberOfRisers once for every root inbound link whose
		/// ID equals the termination's link GUID and whose lay vessel matches. For example,
		/// terminations with 2 and 3 risers, where only the first is laid by this vessel, give 2.
		/// </summary>
		internal int CalculateNumberOfFlowlinesByLayVesselToShoreApproachType(LinePipeLayVessel flowlineLayVessel, TerminationTypeSpecific shoreApproachType) {
			var numberOfLines = 0;
			var root = GetRootComponent();

			foreach (var sat in GetShoreApproachTerminationsOfType(shoreApproachType)) {
				var linkGuid = sat.AssociatedLinkGuid;
				numberOfLines += root.InboundLinks.OfType<SubseaLink>().Where(
					link => link.ID == linkGuid
					        && link.FlowlineLayVessel == flowlineLayVessel)
					.Select(link => sat.NumberOfRisers).Sum();
			}
			return numberOfLines;
		}

		/// <summary>
		/// Starting at 2.0 means the result is never below 2 in, including when no flowline
		/// matches. Each termination contributes the first flowline in its link's subproject whose
		/// ID matches the stored flowline GUID.
		/// </summary>
		internal double CalculateFlowlineMaxDiamInchByLayVesselToShoreApproachType(LinePipeLayVessel flowlineLayVessel, TerminationTypeSpecific shoreApproachType) {
			var minInitialValue = 2.0d; // arbitrary min value.
			var maxDiameterInInch = minInitialValue;
			var root = GetRootComponent();

			foreach (var sat in GetShoreApproachTerminationsOfType(shoreApproachType)) {
				string linkGuid = sat.AssociatedLinkGuid;
				string flowlineGuid = sat.AssociatedFlowlineGuid;

				var matchingFlowline =
					root.InboundLinks.OfType<SubseaLink>().Where(
						link => link.ID == linkGuid && 
						link.FlowlineLayVessel == flowlineLayVessel).SelectMany(
							link => link.SubProject.SubComponents.OfType<SubseaFlowline>().Where(
								flowline => flowline.ID == flowlineGuid)).FirstOrDefault();

				if (matchingFlowline != null) {
					maxDiameterInInch = Math.Max(maxDiameterInInch, matchingFlowline.Diameter_in);
				}
			}
			return maxDiameterInInch;
		}

		/// <summary>
		/// Unlike the lay-vessel variant, this sums risers over all terminations of the type
		/// without looking up any link.
		/// </summary>
		internal int CalculateNumberOfFlowlinesToShoreApproachType(TerminationTypeSpecific shoreApproachType) {
			return GetShoreApproachTerminationsOfType(shoreApproachType).Sum(s => s.NumberOfRisers);
		}


		/// <summary>
		/// Same as the lay-vessel variant but without the vessel filter, with the same 2.0 in
		/// floor.
		/// </summary>
		internal double CalculateFlowlineMaxDiamInchToShoreApproachType(TerminationTypeSpecific shoreApproachType) {
			var minInitialValue = 2.0d; // arbitrary min value.
			var maxDiameterInInch = minInitialValue;
			var root = GetRootComponent();
			foreach (var sat in GetShoreApproachTerminationsOfType(shoreApproachType)) {
				string linkGuid = sat.AssociatedLinkGuid;
				string flowlineGuid = sat.AssociatedFlowlineGuid;

				var matchingFlowline =
					root.InboundLinks.OfType<SubseaLink>().Where(link => link.ID == linkGuid).SelectMany(
						link => link.SubProject.SubComponents.OfType<SubseaFlowline>().Where(
							flowline => flowline.ID == flowlineGuid)).FirstOrDefault();
				if (matchingFlowline != null) {
					maxDiameterInInch = Math.Max(maxDiameterInInch, matchingFlowline.Diameter_in);
				}
			}
			return maxDiameterInInch;
		}
		#endregion
	}

}
