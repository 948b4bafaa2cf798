/*
 * Builds and prices a decommissioning estimate for a pipeline, working through a back-reference to
 * the owning Pipeline. TechnicalEngineCalculate copies design properties (the IQTechnicalEngine
 * view) into decommissioning properties (the IQDecommTechnicalEngine view). It then derives
 * material, insulation, flow-type and shore-approach values and sets default removal, cleaning and
 * disposal choices. That pass also fills two fields, the shore-approach count and the carrier-pipe
 * dimensions, which the cost pass reads, so it must run before CostEngineCalculate. The
 * constructor builds a fixed cost tree; CostEngineCalculate walks it, filling each line item by
 * name and type from day counts worked out of technical-database tables and from rates and
 * percentages in the cost database.
 */
using System;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using static RalnoTo.Questor.QuestorShared.PipelineAndFlowlineSharedValidation;

namespace RalnoTo.Questor.Domain.Component
{
	// Nested in Pipeline: the topside has its own DecommEngine in this namespace.
	public partial class Pipeline
	{
	/// <summary>
	/// Keeps its working values in the owning pipeline's decommissioning properties and cost tree,
	/// plus two fields that carry results from the technical pass to the cost pass.
	/// </summary>
	internal class DecommEngine
	{
		/// <summary>
		/// Owning pipeline. It is cast to IQTechnicalEngine for design-side properties, to
		/// IQDecommTechnicalEngine for decommissioning properties and to IQDecommCostEngine for the
		/// cost tree.
		/// </summary>
		private Pipeline pipeline;

		/// <summary>
		/// Count of line ends, 0, 1 or 2, whose general termination type is a shore approach; each
		/// TechnicalEngineCalculate rebuilds it. The shore-approach cost, vessel shore time and
		/// pull-in days are all multiplied by it. For example, both ends on shore gives 2, so the
		/// shore-approach cost is twice the database figure.
		/// </summary>
		private int _NumberOfShoreApproaches;

        /// <summary>
        /// Carrier-pipe sizes for pipe-in-pipe insulation. It is null unless the last
        /// Calculate_DC_CarrierPipeDimensions found pipe-in-pipe selected, so every reader checks
        /// IsPipeInPipeInsulationSelected before using it.
        /// </summary>
        private InsulationHandler.CarrierPipeAndPackingDimensions _carrierPipeAndPackingDimensions;

		#region Constructor etc

		/// <summary>
		/// Attaches the partial-length validator, then replaces the pipeline's decommissioning cost
		/// tree with a fresh one; no technical values are computed here.
		/// </summary>
		internal DecommEngine(Pipeline pipeline)
		{
			this.pipeline = pipeline;

			InitCustomQValueValidators();

			ResetQDecommCostValues();
		}

		private void InitCustomQValueValidators()
		{
			QProperties properties = ((IQDecommTechnicalEngine)pipeline).Properties;

			// The validator is given the PipelineLength QValue object itself rather than a number
			// read at construction time.
			properties["RemovalPartialLength"].Validator = new RemovalPartialLengthQValueValidator(properties["PipelineLength"]);
		}

		#endregion Constructor etc

		#region TechnicalEngine calculation
		/// <summary>
		/// Order matters here. Material must be copied before CalculateMaterialDependentProperties
		/// reads it, and PipelineLength before the buried-length cap. The heat transfer coefficient
		/// must be set before InsulationSpecificType, and InsulationSpecificType before
		/// Calculate_DC_CarrierPipeDimensions, whose pipe-in-pipe test reads it.
		/// </summary>
		internal void TechnicalEngineCalculate()
		{
			QProperties qPropertiesToSave = ((IQDecommTechnicalEngine)pipeline).Properties;
			QProperties qPropertiesOriginal = ((IQTechnicalEngine)pipeline).Properties;
			// The design-side Length becomes PipelineLength, and two lines down StandardOD becomes
			// OuterDiameter.
			qPropertiesToSave.Items("PipelineLength").Assign(qPropertiesOriginal.Items("Length"));
			qPropertiesToSave.Items("Diameter").Assign(qPropertiesOriginal.Items("Diameter"));
			qPropertiesToSave.Items("OuterDiameter").Assign(qPropertiesOriginal.Items("StandardOD"));
			qPropertiesToSave.Items("Material").Assign(qPropertiesOriginal.Items("Material"));

			// Must follow the Material copy above, since it compares the decommissioning material
			// with the design material. It also relies on the diameters already copied.
			CalculateMaterialDependentProperties();

			qPropertiesToSave.Items("NumberOfCrossings").Assign(qPropertiesOriginal.Items("NumberOfPipelineCrossings"));

			QValue buriedLengthQValue = qPropertiesToSave["BuriedLength"];
			// The buried length is read from the design side in km, while the cap uses the
			// decommissioning PipelineLength copied earlier.
			double buriedLength = qPropertiesOriginal["BuriedLength"].ToDouble(QUnitID.Length_Kilometres);
			double pipelineLength = qPropertiesToSave["PipelineLength"].ToDouble(QUnitID.Length_Kilometres);
			// Buried length is capped at the pipeline length; for example, 8 km buried on a 5 km
			// line is stored as 5 km.
			if (buriedLength > pipelineLength)
			{
				buriedLength = pipelineLength;
			}
			buriedLengthQValue.Parse(buriedLength, QUnitID.Length_Kilometres);

			// The coefficient is computed before the specific type, because
			// CalculateInsulationSpecificType reads the coefficient just stored.
			CalculateInsulationHeatTransferCoefficient();
			CalculateInsulationSpecificType();

			// Reset before counting, so a repeated run does not add to the previous count.
			_NumberOfShoreApproaches = 0;

			// The export end is compared as an int while the receiving end is cast to the enum;
			// both tests check for ShoreApproach.
			int exportEndTerminationType = qPropertiesOriginal["ExportEndTerminationTypeGeneral"].ToInt();
			if (exportEndTerminationType == (int)TerminationTypeGeneral.ShoreApproach)
			{
				_NumberOfShoreApproaches++;
			}
			TerminationTypeGeneral receivingEndTerminationType = (TerminationTypeGeneral)qPropertiesOriginal["ReceivingEndTerminationTypeGeneral"].ToInt();
			if (receivingEndTerminationType == TerminationTypeGeneral.ShoreApproach)
			{
				_NumberOfShoreApproaches++;
			}

			// True when either end counts, which is whenever _NumberOfShoreApproaches ends above
			// zero.
			bool isShoreApproach = false;
			if (exportEndTerminationType == (int)TerminationTypeGeneral.ShoreApproach ||
				receivingEndTerminationType == TerminationTypeGeneral.ShoreApproach)
			{
				isShoreApproach = true;
			}
			qPropertiesToSave.Items("ShoreApproach").Parse(isShoreApproach);

			qPropertiesToSave.Items("WaterDepth").Assign(qPropertiesOriginal.Items("WaterDepth"));

			// Throws for any design flow type that GetDecommFlowType does not map.
			Pipeline.PipelineDecommFlowType decommFlowType = GetDecommFlowType();
			qPropertiesToSave.Items("DecommFlowType").Parse((int)decommFlowType);

			// Removal defaults to Complete on every run, so SetPartialPipelineLength then takes
			// its reset branch and RemovalPartialLength becomes null.
			qPropertiesToSave.Items("RemovalOption").Parse((int)Pipeline.PipelineDecommRemoval.Complete);
			SetPartialPipelineLength();

			// Cleaning and disposal are switched on before their Set methods run, so those methods
			// take their selected branches. That turns on all three cleaning methods and sets
			// tow-to-shore disposal with the field's primary distance.
			qPropertiesToSave.Items("CleaningSelected").Parse(true);
			SetCleaningOptions();

			qPropertiesToSave.Items("DisposalSelected").Parse(true);
			SetDisposalOptions();

			// Runs last because IsPipeInPipeInsulationSelected reads the InsulationSpecificType
			// computed above; it also replaces the Diameter validator.
			Calculate_DC_CarrierPipeDimensions();
		}

		/// <summary>
		/// Handles three cases by material. A flexible decommissioning line clears wall, cladding,
		/// buckle arrestor and insulation type. A non-flexible line whose design material was
		/// flexible gets its wall thickness computed by PipelineSizing instead of copied, with
		/// cladding cleared, buckle arrestors off and insulation set to None. Otherwise the design
		/// values are copied and cladding thickness comes from the material table.
		/// </summary>
		private void CalculateMaterialDependentProperties()
		{
			QProperties qPropertiesToSave = ((IQDecommTechnicalEngine)pipeline).Properties;
			QProperties qPropertiesOriginal = ((IQTechnicalEngine)pipeline).Properties;

			Material materialToSave = (Material)qPropertiesToSave["Material"].ToInt();
			Material materialOriginal = (Material)qPropertiesOriginal["Material"].ToInt();

			QValue wallThicknessQValue = qPropertiesToSave["WallThickness"];
			QValue cladThicknessQValue = qPropertiesToSave["CladdingThickness"];
			QValue buckleArrestorQValue = qPropertiesToSave["BuckleArrestors"];
			QValue insulationGeneralTypeQValue = qPropertiesToSave["InsulationGeneralType"];

			if (materialToSave == Material.Flexible)
			{
				wallThicknessQValue.ResetToNull();
				cladThicknessQValue.ResetToNull();
				buckleArrestorQValue.ResetToNull();
				insulationGeneralTypeQValue.ResetToNull();
			}
			else if (materialOriginal == Material.Flexible)
			{
				// Works on the decommissioning property set, which already holds the copied
				// diameters and material.
				PipelineSizing.CalculateWallThicknessOnly(qPropertiesToSave);
				cladThicknessQValue.ResetToNull();

				buckleArrestorQValue.Parse(false);
				insulationGeneralTypeQValue.Parse((int)InsulationGeneralType.None);
			}
			else
			{
				wallThicknessQValue.Assign(qPropertiesOriginal["WallThickness"]);

				// Cladding depends only on the decommissioning material, never on the design
				// cladding.
				double cladThicknessMm = MaterialProperties.GetCladdingThicknessMm(materialToSave);
				cladThicknessQValue.Parse(cladThicknessMm, QUnitID.Length_Millimetres);

				buckleArrestorQValue.Assign(qPropertiesOriginal["BuckleArrestors"]);
				insulationGeneralTypeQValue.Assign(qPropertiesOriginal["InsulationGeneralType"]);
			}

			// Always create diameter list
			pipeline.CreateDecommDiameterList();
		}
		#endregion TechnicalEngine calculation

        /// <summary>
        /// Collapses the design flow type into the three decommissioning groups that later pick the
        /// flow factor: liquid-like and mixed streams go to Liquid, water services to Water, and
        /// gas services plus TwoPhase to Gas. Any other value throws, so a FlowType member without
        /// a case here makes TechnicalEngineCalculate throw for it.
        /// </summary>
        private Pipeline.PipelineDecommFlowType GetDecommFlowType()
		{
            FlowType flowType = (FlowType)((IQTechnicalEngine)pipeline).Properties.Items("FlowType").ToInt();

            Pipeline.PipelineDecommFlowType decommFlowType;

			switch (flowType)
			{
                case FlowType.Oil:
				case FlowType.Liquid:
                case FlowType.Condensate:
				case FlowType.NGL:
                case FlowType.LPG:
                case FlowType.Gasoline:
                case FlowType.LNG:
                case FlowType.Methanol:
                // The mixed streams OilAndGas and OilAndWater fall in the Liquid group, while
                // TwoPhase is grouped with gas below.
                case FlowType.OilAndGas:
                case FlowType.OilAndWater:
                case FlowType.Other:
					decommFlowType = Pipeline.PipelineDecommFlowType.Liquid;
					break;
                case FlowType.WaterInjection:
				case FlowType.Water:
					decommFlowType = Pipeline.PipelineDecommFlowType.Water;
					break;
                case FlowType.TwoPhase:
				case FlowType.Gas:
				case FlowType.GasLift:
                case FlowType.GasInjection:
					decommFlowType = Pipeline.PipelineDecommFlowType.Gas;
					break;
				default:
					throw new ApplicationException("Unknown flow type for decommissioning pipeline " + flowType.ToString());
			}

			return decommFlowType;
		}

		/// <summary>
		/// Partial removal starts from the full pipeline length; any other option clears the
		/// partial length, so it holds a value only when removal is Partial.
		/// </summary>
		private void SetPartialPipelineLength()
		{
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;

			if (qProperties.Items("RemovalOption").ToInt() == (int)Pipeline.PipelineDecommRemoval.Partial)
			{
				qProperties.Items("RemovalPartialLength").Assign(qProperties["PipelineLength"]);
			}
			else
			{
				qProperties.Items("RemovalPartialLength").ResetToNull();
			}
		}
		/// <summary>
		/// Selecting cleaning turns on flushing, pigging and chemical cleaning together.
		/// Deselecting clears all three to null, and the cost methods read them through ToBoolean.
		/// </summary>
		private void SetCleaningOptions()
		{
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;

			if (qProperties.Items("CleaningSelected").ToBoolean())
			{
				qProperties.Items("CleaningFlushingSelected").Parse(true);
				qProperties.Items("CleaningPiggingSelected").Parse(true);
				qProperties.Items("CleaningChemicalSelected").Parse(true);
			}
			else
			{
				qProperties.Items("CleaningFlushingSelected").ResetToNull();
				qProperties.Items("CleaningPiggingSelected").ResetToNull();
				qProperties.Items("CleaningChemicalSelected").ResetToNull();
			}
		}
		private void SetDisposalOptions()
		{
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;

			if (qProperties.Items("DisposalSelected").ToBoolean())
			{
				qProperties.Items("DisposalOption").Parse((int)Pipeline.PipelineDecommDisposal.TowToShoreAndDismantle);

				// The disposal distance defaults to the field-level primary distance to DP from
				// the pipeline's production profile, in km.
				double fieldDistanceToDP = pipeline._ProductionProfile.Properties.Items("FieldLevelPrimaryDistanceToDP").ToDouble(QUnitID.Length_Kilometres);
				qProperties.Items("DisposalDistance").Parse(fieldDistanceToDP, QUnitID.Length_Kilometres);
			}
			else
			{
				qProperties.Items("DisposalOption").ResetToNull();
				qProperties.Items("DisposalDistance").ResetToNull();
			}
		}

		/// <summary>Steel weight of the whole line and any carrier pipe, tonnes, for the default decommissioning estimate.</summary>
		internal double ScrapSteelWeightTe() => CalculatePipelineWeightTe();

		/// <summary>
		/// Computes the weight over the whole PipelineLength, not just the removed length;
		/// CalculateSteelPipeScrapWeight scales it down. With pipe-in-pipe insulation, the carrier
		/// pipe's weight over the same length, using the line's buckle-arrestor flag, is added.
		/// </summary>
		private double CalculatePipelineWeightTe()
		{
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;

			double outerDiameterIn = qProperties.Items("OuterDiameter").ToDouble(QUnitID.Length_Inches);
			double wallThicknessIn = qProperties.Items("WallThickness").ToDouble(QUnitID.Length_Inches);
			double cladThicknessIn = qProperties.Items("CladdingThickness").ToDouble(QUnitID.Length_Inches);
			double depthM = qProperties.Items("PipelineLength").ToDouble(QUnitID.Length_Kilometres);
			bool buckleArrestors = qProperties.Items("BuckleArrestors").ToBoolean();
			Material materialType = (Material)qProperties.Items("Material").ToInt();

			double weightTe = Weight.Calculate(outerDiameterIn, wallThicknessIn, cladThicknessIn, depthM, buckleArrestors, materialType);

			// _carrierPipeAndPackingDimensions is non-null only in this case, which is why this
			// guard comes first.
			if (IsPipeInPipeInsulationSelected)
			{
				double carrierPipeWeightTe = Weight.Calculate(
					_carrierPipeAndPackingDimensions.OuterDiameterIn,
					_carrierPipeAndPackingDimensions.WallThicknessIn,
					_carrierPipeAndPackingDimensions.CladThicknessIn,
					depthM,
					buckleArrestors,
					_carrierPipeAndPackingDimensions.Material);

				weightTe += carrierPipeWeightTe;
			}

			return weightTe;
		}

		/// <summary>
		/// No insulation type at all, or type None, clears the coefficient; any other type goes
		/// through the default calculation.
		/// </summary>
		private void CalculateInsulationHeatTransferCoefficient()
		{
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;
			QValue insulationGeneralTypeQValue = qProperties["InsulationGeneralType"];
			InsulationGeneralType insulationGeneralType = (InsulationGeneralType)insulationGeneralTypeQValue.ToInt();

			if (insulationGeneralTypeQValue.IsNull || insulationGeneralType == InsulationGeneralType.None)
			{
				qProperties["InsulationHeatTransferCoefficient"].ResetToNull();
			}
			else
			{
				CalculateDefaultInsulationHeatTransferCoefficient();
			}
		}

		/// <summary>
		/// Chooses a source value and asks InsulationHandler whether it suits the insulation type
		/// and which value to use, then writes it back. When the insulation type has just changed,
		/// the stored coefficient's lock is set to the validity result and the value is recomputed
		/// with that lock. The changing flag is then cleared, so this happens once per type change.
		/// </summary>
		private void CalculateDefaultInsulationHeatTransferCoefficient()
		{
			QValue heatTransferCoefficientQValue = ((IQDecommTechnicalEngine)pipeline).Properties["InsulationHeatTransferCoefficient"];

			// Picks which QValue, design or decommissioning, supplies the starting coefficient.
			QValue heatTransferCoefficientToAttempt = GetInsulationHeatTransferCoefficientQValueToAttempt(heatTransferCoefficientQValue);

			InsulationGeneralType insulationGeneralType = (InsulationGeneralType)((IQDecommTechnicalEngine)pipeline).Properties["InsulationGeneralType"].ToInt();
			// Decided from the source value before anything is overwritten.
			bool isForceParseRequiredForHeatTransferCoefficientQValue = IsForceParseRequiredForHeatTransferCoefficientQValue(heatTransferCoefficientToAttempt, insulationGeneralType);

			double currentHeatTransferCoefficientWPerM2K = GetCurrentHeatTransferCoefficientWPerM2K(heatTransferCoefficientToAttempt);

            bool isHeatTransferCoefficientValidForInsulationGeneralType = InsulationHandler.IsHeatTransferCoefficientValidForInsulationGeneralType(insulationGeneralType, currentHeatTransferCoefficientWPerM2K, heatTransferCoefficientToAttempt.IsLocked);

            double heatTransferCoefficientToUseWPerM2K = InsulationHandler.HeatTransferCoefficientToUseWPerM2K(currentHeatTransferCoefficientWPerM2K, insulationGeneralType, heatTransferCoefficientToAttempt.IsLocked, isHeatTransferCoefficientValidForInsulationGeneralType);

			// The flag is cleared once handled, so the next run takes the normal path.
			if (pipeline.IsDecommisioningInsulationGeneralTypeChanging)
			{
				heatTransferCoefficientQValue.IsLocked = isHeatTransferCoefficientValidForInsulationGeneralType;
                // Recomputed with the validity result standing in for the lock flag, matching the
                // lock just set on the stored value.
                heatTransferCoefficientToUseWPerM2K = InsulationHandler.HeatTransferCoefficientToUseWPerM2K(currentHeatTransferCoefficientWPerM2K, insulationGeneralType, isHeatTransferCoefficientValidForInsulationGeneralType, isHeatTransferCoefficientValidForInsulationGeneralType);
				pipeline.IsDecommisioningInsulationGeneralTypeChanging = false;
			}

			SetHeatTransferCoefficient(heatTransferCoefficientQValue, isForceParseRequiredForHeatTransferCoefficientQValue, heatTransferCoefficientToUseWPerM2K);
		}

		/// <summary>
		/// Uses the decommissioning coefficient when the design coefficient is null or the
		/// decommissioning one is locked; otherwise it uses the design coefficient. As a result, an
		/// unlocked decommissioning value follows the design value on each run.
		/// </summary>
		private QValue GetInsulationHeatTransferCoefficientQValueToAttempt(QValue decommissioningInsulationHeatTransferCoefficientQValue)
		{
			QValue insulationHeatTransferCoefficientQValue = ((IQTechnicalEngine)pipeline).Properties["InsulationHeatTransferCoefficient"];

			if (insulationHeatTransferCoefficientQValue.IsNull || decommissioningInsulationHeatTransferCoefficientQValue.IsLocked)
			{
                return decommissioningInsulationHeatTransferCoefficientQValue;
			}
			else
			{
                return insulationHeatTransferCoefficientQValue;
			}
		}

		/// <summary>
		/// Reads the chosen value in W/m²K and passes it with the type-changing flag to
		/// InsulationHandler, which returns the value to start from.
		/// </summary>
		private double GetCurrentHeatTransferCoefficientWPerM2K(QValue decommissioningInsulationHeatTransferCoefficient)
		{
			double decommissioningInsulationHeatTransferCoefficientWPerM2K = decommissioningInsulationHeatTransferCoefficient.ToDouble(QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
			return InsulationHandler.GetCurrentHeatTransferCoefficientWPerM2K(pipeline.IsDecommisioningInsulationGeneralTypeChanging, decommissioningInsulationHeatTransferCoefficientWPerM2K);
		}

		private bool IsForceParseRequiredForHeatTransferCoefficientQValue(QValue decommissioningInsulationHeatTransferCoefficientQValue, InsulationGeneralType decommissioningInsulationGeneralType)
		{
			double decommissioningInsulationHeatTransferCoefficientWPerM2K = decommissioningInsulationHeatTransferCoefficientQValue.ToDouble(QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
			return InsulationHandler.IsForceParseRequiredForHeatTransferCoefficientQValue(pipeline.IsDecommisioningInsulationGeneralTypeChanging, decommissioningInsulationHeatTransferCoefficientWPerM2K, decommissioningInsulationGeneralType, decommissioningInsulationHeatTransferCoefficientQValue.IsLocked);
		}

		/// <summary>
		/// ForceParse is used when InsulationHandler asked for it, otherwise the normal Parse; both
		/// store the value in W/m²K.
		/// </summary>
		private static void SetHeatTransferCoefficient(QValue decommissioningInsulationHeatTransferCoefficientQValue, bool isForceParseRequiredForHeatTransferCoefficientQValue, double heatTransferCoefficientWPerM2K)
		{
			if (isForceParseRequiredForHeatTransferCoefficientQValue)
			{
				decommissioningInsulationHeatTransferCoefficientQValue.ForceParse(heatTransferCoefficientWPerM2K, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
			}
			else
			{
				decommissioningInsulationHeatTransferCoefficientQValue.Parse(heatTransferCoefficientWPerM2K, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
			}
		}

		/// <summary>
		/// Flexible lines get no specific type. Others take it from InsulationHandler, using the
		/// general type and the coefficient that CalculateInsulationHeatTransferCoefficient has
		/// just stored.
		/// </summary>
		private void CalculateInsulationSpecificType()
		{
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;

			Material material = (Material)qProperties["Material"].ToInt();

			QValue insulationSpecificTypeQValue = qProperties["InsulationSpecificType"];

			if (material == Material.Flexible)
			{
				insulationSpecificTypeQValue.ResetToNull();
				return;
			}

			InsulationGeneralType insulationGeneralType = (InsulationGeneralType)qProperties["InsulationGeneralType"].ToInt();
			double heatTransferCoefficientWPerM2K = qProperties["InsulationHeatTransferCoefficient"].ToDouble(QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);

            InsulationSpecificType calculatedInsulationSpecificType = InsulationHandler.CalculateInsulationSpecificType(insulationGeneralType, heatTransferCoefficientWPerM2K);
			insulationSpecificTypeQValue.Parse((int)calculatedInsulationSpecificType);
		}

		/// <summary>
		/// Reads the live InsulationSpecificType, so it reflects the last write of that property; a
		/// null value counts as not pipe-in-pipe.
		/// </summary>
		internal bool IsPipeInPipeInsulationSelected
		{
			get
			{
				QValue pipeInPipeQValue = ((IQDecommTechnicalEngine)pipeline).Properties["InsulationSpecificType"];

				return (!pipeInPipeQValue.IsNull && InsulationHandler.IsPipeInPipeInsulation((InsulationSpecificType)pipeInPipeQValue.ToInt()));
			}
		}


		/// <summary>
		/// Builds the cost tree: a decommissioning sub-total of day-based items plus a cost-only
		/// shore approach; design and project management; insurance and certification as
		/// percentages; contingency; and scrap by mass. Each UnitRateQuantity name needs a case in
		/// GetQuantity and GetUnitRate, each Percent name one in GetPercentage, and each CostOnly
		/// name one in GetCostOnly, or costing throws.
		/// </summary>
		private void ResetQDecommCostValues()
		{
			QCostValue rootQCostValue = new QCostValue();

			// The root is a group total named TotalCost; setting it on the pipeline replaces any
			// earlier tree.
			rootQCostValue.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);
			((IQDecommCostEngine)pipeline).RootCostValue = rootQCostValue;

			// a convenient shortcut
			QCostValue decommSubTotal = rootQCostValue.AddLineItem("Decommissioning / removal", "Decommissioning / removal", QCostValue.QCostValueType.GroupTotal).AddLineItem("DC_SubTotal", "Sub-total", QCostValue.QCostValueType.GroupTotal);

			// The display name is left empty here; SetSupportVesselDisplayName fills it on each
			// costing pass with DSV or CSV.
			decommSubTotal.AddLineItem("DC_DSV", string.Empty, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
			decommSubTotal.AddLineItem("DC_PiggingPumping", "Pigging and pumping", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
			// DC_TankerSpread reads the quantity stored on DC_Flushing, so this item sits earlier
			// in the tree.
			decommSubTotal.AddLineItem("DC_Flushing", "Flushing and chemicals", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
			decommSubTotal.AddLineItem("DC_Jetting", "Jetting", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
			decommSubTotal.AddLineItem("DC_PipelaySpread", "Pipelay", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
			decommSubTotal.AddLineItem("DC_TankerSpread", "Tanker", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
			decommSubTotal.AddLineItem("DC_Surveys", "Surveys", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
			decommSubTotal.AddLineItem("DC_WasteDisposal", "Waste disposal", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
			decommSubTotal.AddLineItem("DC_ShoreApproach", "Shore approach", QCostValue.QCostValueType.CostOnly);


			QCostValue designProjQCostValue = rootQCostValue.AddLineItem("DesignProjMan", "Design & project management", QCostValue.QCostValueType.GroupTotal);
			designProjQCostValue.AddLineItem("Design", "Design", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthLong);
			designProjQCostValue.AddLineItem("ProjMan", "Project management", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthLong);


			// Invisible line whose value comes from its parent's SubOrdinateCostsUpTo;
			// certification and insurance below are percentages of it.
			rootQCostValue.AddLineItem("TotalExcludingIcCg", string.Empty, QCostValue.QCostValueType.CostOnlyInvisible);

			QCostValue insQCostValue = rootQCostValue.AddLineItem("InsCert", "Insurance & certification", QCostValue.QCostValueType.GroupTotal);
			insQCostValue.AddLineItem("IC_Certification", "Certification", QCostValue.QCostValueType.Percent).PercentageOf = "TotalExcludingIcCg";
			insQCostValue.AddLineItem("IC_Insurance", "Insurance", QCostValue.QCostValueType.Percent).PercentageOf = "TotalExcludingIcCg";


			// Second invisible base, placed after insurance and certification; contingency is a
			// percentage of it.
			rootQCostValue.AddLineItem("TotalExcludingCg", string.Empty, QCostValue.QCostValueType.CostOnlyInvisible);

			rootQCostValue.AddLineItem("ContingTot", "Contingency", QCostValue.QCostValueType.GroupTotal).AddLineItem("CG_Contingency", "Contingency", QCostValue.QCostValueType.Percent).PercentageOf = "TotalExcludingCg";
			// The group and its item share the name Scrap. GetQuantity and GetUnitRate are reached
			// only for the inner UnitRateQuantity item, since the group is only walked.
			rootQCostValue.AddLineItem("Scrap", "Scrap", QCostValue.QCostValueType.GroupTotal).AddLineItem("Scrap", "Scrap", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
		}

		/// <summary>
		/// Requires TechnicalEngineCalculate to have run, since quantities read the shore-approach
		/// count and carrier-pipe dimensions it sets. Each top-level item is costed in turn and
		/// groups recurse, so items are filled in tree order.
		/// </summary>
		internal void CostEngineCalculate()
		{
			QCostValue rootQCostValue = ((IQDecommCostEngine)pipeline).RootCostValue;
			SetSupportVesselDisplayName(rootQCostValue);
			foreach (QCostValue qcval in rootQCostValue.LineItems.Values)
			{
				CostLineItem(qcval, rootQCostValue);
			}
		}

		private void SetSupportVesselDisplayName(QCostValue rootCostValue)
		{
			QCostValue decommByDsv = rootCostValue.ReturnQCostValue("DC_DSV");
			if (decommByDsv != null)
			{
				// The vessel type follows pipeline.IsDecommByDsv, the same flag that picks the
				// daily rate and the vessel times.
				string vesselTypeAbbreviated = (pipeline.IsDecommByDsv) ? "DSV" : "CSV";
				decommByDsv.DisplayName = "Support vessel (" + vesselTypeAbbreviated + ")";
			}
		}

		/// <summary>
		/// Fills one item according to its type. Groups recurse into their children with themselves
		/// as parent. UnitRateQuantity multiplies the named quantity by the named rate in the
		/// item's quantity unit, and Percent takes a percentage of the item named by PercentageOf.
		/// CostOnly uses a fixed figure, CostOnlyInvisible asks the parent for SubOrdinateCostsUpTo
		/// its own name, and CostEngine items are left unchanged.
		/// </summary>
		private void CostLineItem(QCostValue qcvalChild, QCostValue qcvalParent)
		{
			string Name = qcvalChild.Name;
			QCostValue rootCostValue = ((IQDecommCostEngine)pipeline).RootCostValue;

			switch (qcvalChild.Type)
			{
				case QCostValue.QCostValueType.GroupTotal:
					{
						foreach (QCostValue qcval in qcvalChild.LineItems.Values)
						{
							CostLineItem(qcval, qcvalChild);
						}
						break;
					}
				case QCostValue.QCostValueType.UnitRateQuantity:
					{
						// Both lookups go by item name; for example, DC_DSV with 7 days at a daily
						// rate R costs 7 × R.
						qcvalChild.Quantity = GetQuantity(Name, qcvalChild.QuantityUnit.ID);
						qcvalChild.UnitRate = GetUnitRate(Name, qcvalChild.QuantityUnit.ID);
						qcvalChild.CostValue = qcvalChild.Quantity * qcvalChild.UnitRate;
						break;
					}
				case QCostValue.QCostValueType.Percent:
					{
						// get percentage
						qcvalChild.Percentage = GetPercentage(Name);

						// get reference
						QCostValue refQcalChild = null;

						// The base is looked up among the root's items first, where both invisible
						// totals live, and then among the parent's; if neither has it, the method
						// throws.
						refQcalChild = (QCostValue)rootCostValue.LineItems[qcvalChild.PercentageOf.ToString()];
						if (refQcalChild == null)
						{
							refQcalChild = (QCostValue)qcvalParent.LineItems[qcvalChild.PercentageOf.ToString()];
						}

						if (refQcalChild != null)
						{
							// The percentage is a whole-number percent, so 5 against a base of
							// 2,000,000 gives 100,000 before rounding.
							qcvalChild.CostValue = Maths.Round((qcvalChild.Percentage / 100.0) * (double)refQcalChild.CostValue, -3);
						}
						else
						{
							throw new ApplicationException("Cost Value " + qcvalChild.PercentageOf.ToString() + " does not exist");
						}
						break;
					}
				case QCostValue.QCostValueType.CostOnly:
					{
						qcvalChild.CostValue = GetCostOnly(Name);
						break;
					}
				case QCostValue.QCostValueType.CostOnlyInvisible:
					{
						qcvalChild.CostValue = qcvalParent.SubOrdinateCostsUpTo(qcvalChild.Name);
						break;
					}
				case QCostValue.QCostValueType.CostEngine:
					{
							break;
					}
			}
		}


		/// <summary>
		/// Maps a line-item name to its quantity. Most items are day counts, Design and ProjMan
		/// come from their per-length factor methods, and Scrap is a mass in the requested unit. An
		/// unmapped name throws.
		/// </summary>
		private double GetQuantity(string name, QUnitID qunid)
		{
			double quantity = 0.0;

			switch (name)
			{
				case "DC_DSV":
					quantity = Calculate_DC_SupportVesselDays();
					break;
				case "DC_PiggingPumping":
					quantity = Calculate_DC_PiggingPumping();
					break;
				case "DC_Flushing":
					quantity = Calculate_DC_Flushing();
					break;
				case "DC_Jetting":
					quantity = Calculate_DC_Jetting();
					break;
				case "DC_PipelaySpread":
					quantity = Calculate_DC_PipelaySpread();
					break;
				case "DC_TankerSpread":
					quantity = Calculate_DC_TankerSpread();
					break;
				case "DC_Surveys":
					quantity = Calculate_DC_Surveys();
					break;
				case "DC_WasteDisposal":
					// The waste-disposal quantity is fixed at zero, so its cost is zero whatever
					// rate GetUnitRate returns.
					quantity = 0.0;
					break;
				case "Design":
					quantity = Calculate_DM_Design();
					break;
				case "ProjMan":
					quantity = Calculate_DM_ProjectManagement();
					break;
				case "Scrap":
					quantity = Calculate_Scrap(qunid);
					break;
				default:
					{
						throw new ApplicationException("GetQuantity failed " + name);
					}
			}
			return quantity;
		}

		/// <summary>
		/// Rates come from the cost database in the item's quantity unit. The exceptions are Design
		/// and ProjMan, which are always read per kilometre. Unknown names throw.
		/// </summary>
		private double GetUnitRate(string Name, QUnitID qunid)
		{
			double unitRate = 0.0;

			switch (Name)
			{
                case "DC_DSV":
                    // The daily rate switches between DSV and CSV on the same flag used for the
                    // vessel days and the display name.
                    DataItem vesselDailyRateDataItem = (pipeline.IsDecommByDsv ? DataItem.CostDecommDsvDaily : DataItem.CostDecommCsvDaily);
                    unitRate = pipeline.CostDatabase.GetItem(vesselDailyRateDataItem, qunid);
                    break;
                case "DC_PiggingPumping":
                    unitRate = pipeline.CostDatabase.GetItem(DataItem.CostDecommPiggingRatePerKmPerDay, qunid);
                    break;
                case "DC_Flushing":
                    unitRate = pipeline.CostDatabase.GetItem(DataItem.CostDecommFlushingRatePerKmPerDay, qunid);
                    break;
                case "DC_Jetting":
                    unitRate = pipeline.CostDatabase.GetItem(DataItem.CostDecommJettingRatePerDay, qunid);
                    break;
                case "DC_PipelaySpread":
                    unitRate = pipeline.CostDatabase.GetItem(DataItem.CostDecommPipelayRatePerKmPerDay, qunid);
                    break;
                case "DC_TankerSpread":
                    unitRate = pipeline.CostDatabase.GetItem(DataItem.CostDecommTankerRatePerDay, qunid);
                    break;
                case "DC_Surveys":
                    unitRate = pipeline.CostDatabase.GetItem(DataItem.CostDecommSurveysRatePerDay, qunid);
                    break;
                case "DC_WasteDisposal":
                    unitRate = pipeline.CostDatabase.GetItem(DataItem.CostDecommWasteDisposalRatePerDay, qunid);
                    break;
                case "Design":
                    unitRate = pipeline.CostDatabase.GetItem(DataItem.CostDesignRatePerKm, QUnitID.Length_Kilometres);
                    break;
                case "ProjMan":
                    unitRate = pipeline.CostDatabase.GetItem(DataItem.CostProjectManagementRatePerKm, QUnitID.Length_Kilometres);
                    break;
                case "Scrap":
                    // ChooseOffshore picks one of these scrap-rate items according to the
                    // decommissioning material.
                    DataItem scrapRateDataItem = PipelineMaterialExtensions.ChooseOffshore(
                        (Material)((IQDecommTechnicalEngine)pipeline).Properties.Items("Material").ToInt(),
                        DataItem.CostScrapCarbonSteel20Inch,
                        DataItem.CostScrapCarbonSteel20Inch,
                        DataItem.CostScrapCarbonSteel20Inch,
                        DataItem.CostScrapCarbonSteel20Inch,
                        DataItem.CostScrapStainlessSteel20Inch,
                        DataItem.CostScrapCRA20Inch,
                        DataItem.CostScrapFibreGlassRatePerKg,
                        DataItem.CostScrapReelRatePerKg,
                        DataItem.CostScrapMetalCarcassRatePerKg);
                    unitRate = pipeline.CostDatabase.GetItem(scrapRateDataItem, qunid);
                    break;
                default:
					throw new ApplicationException("GetUnitRate failure " + Name);
			}

			return unitRate;
		}

		/// <summary>
		/// Only the three percentage items in the tree are mapped. The figures are percentages,
		/// which CostLineItem divides by 100.
		/// </summary>
		private double GetPercentage(string Name)
		{
			double percentage = 0.0;

			switch (Name)
			{
                case "IC_Insurance":
                    percentage = pipeline.CostDatabase.GetItem(DataItem.CostInsuranceAsPercentage);
                    break;
                case "IC_Certification":
                    percentage = pipeline.CostDatabase.GetItem(DataItem.CostCertificationAsPercentage);
                    break;
                case "CG_Contingency":
                    percentage = pipeline.CostDatabase.GetItem(DataItem.CostContingencyAsPercentage);
                    break;
                default:
					throw new ApplicationException("GetPercentage failure " + Name);
			}

			return percentage;
		}

		/// <summary>
		/// Shore approach is the only cost-only item. Its value is the database cost per approach
		/// times _NumberOfShoreApproaches when the ShoreApproach flag is set, and zero otherwise;
		/// for example, one end on shore gives the cost once.
		/// </summary>
		private double GetCostOnly(string costValueName)
		{
			double costOnly = 0.0;

			if (costValueName == "DC_ShoreApproach")
			{
				if (((IQDecommTechnicalEngine)pipeline).Properties["ShoreApproach"].ToBoolean())
				{
                    costOnly = pipeline.CostDatabase.GetItem(DataItem.CostDecommShoreApproach) * _NumberOfShoreApproaches;
                }
			}
			else
			{
				throw new ArgumentOutOfRangeException("costValueName", costValueName, "Invalid cost only line item");
			}

			return costOnly;
		}


		/// <summary>
		/// Searches the whole tree from the root with ReturnQCostValue and returns the stored
		/// quantity in the requested unit. It reads what an earlier item left rather than
		/// recalculating, and throws if the name is absent.
		/// </summary>
		private double GetDecommCostValueQuantity(string CostValueName, QUnitID UnitRequired)
		{
			double quantity = 0.0;
			QCostValue qcvalSubCostValue = ((IQDecommCostEngine)pipeline).RootCostValue;

			qcvalSubCostValue = qcvalSubCostValue.ReturnQCostValue(CostValueName);

            if (qcvalSubCostValue == null)
            {
                throw new ApplicationException("Unable to find cost value (" + CostValueName + ").");
            }

			quantity = qcvalSubCostValue.ToDoubleQuantity(UnitRequired);

			return quantity;
		}


        /// <summary>
        /// Clears the cached dimensions first, so they are non-null only when pipe-in-pipe is
        /// selected. The starting diameter is OuterDiameter or, when Diameter is locked, the actual
        /// OD derived from that locked internal-envelope diameter. The Diameter validator is
        /// rebuilt on every call with the pipe-in-pipe and too-large flags.
        /// </summary>
        private void Calculate_DC_CarrierPipeDimensions()
        {
            _carrierPipeAndPackingDimensions = null;
            QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;

            bool isRequiredDiameterTooLarge = false;

            if (IsPipeInPipeInsulationSelected)
            {
                InsulationSpecificType insulationSpecificType = (InsulationSpecificType)qProperties["InsulationSpecificType"].ToInt();

                double nominalDiameterMm = qProperties["OuterDiameter"].ToDouble(QUnitID.Length_Millimetres);
                QValue internalEnvelopeDiameterQValue = qProperties["Diameter"];
                if (internalEnvelopeDiameterQValue.IsLocked)
                {
                    double internalEnvelopeDiameterMm = internalEnvelopeDiameterQValue.ToDouble(QUnitID.Length_Millimetres);
                    nominalDiameterMm = PipelineSizing.GetActualODFromNominal(internalEnvelopeDiameterMm, QUnitID.Length_Millimetres);
                }

                double wallThicknessMm = qProperties["WallThickness"].ToDouble(QUnitID.Length_Millimetres);

                double depthM = qProperties["WaterDepth"].ToDouble(QUnitID.Length_Metres);

                bool buckleArrestors = qProperties["BuckleArrestors"].ToBoolean();

                // Sizing is for a single inner pipe inside the carrier.
                const int numberOfPipes = 1;

                _carrierPipeAndPackingDimensions = InsulationHandler.CalculateCarrierPipeAndPackingDimensions(insulationSpecificType, nominalDiameterMm, wallThicknessMm, numberOfPipes, depthM, buckleArrestors);
                isRequiredDiameterTooLarge = _carrierPipeAndPackingDimensions.IsRequiredDiameterTooLarge;
            }

            // Replaced even when pipe-in-pipe is off; in that case the too-large flag stays false.
            qProperties["Diameter"].Validator = new DiameterQValueValidator(IsPipeInPipeInsulationSelected, isRequiredDiameterTooLarge, 72);
        }

		/// <summary>
		/// Returns zero when the line stays in place. Otherwise days = crossings × startup travel +
		/// travel + shore time × shore approaches + survey/inspection, all taken from DSV or CSV
		/// database items. For example, 2 crossings at 1.5, travel 1, shore 0.5 × 2 ends and survey
		/// 2 give 3 + 1 + 1 + 2 = 7 days.
		/// </summary>
		private double Calculate_DC_SupportVesselDays()
		{
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;
			double SVDays;

            if (IsPipelineLeftInPlace())
            {
                SVDays = 0;
            }
            else
            {
                bool isDecommByDsv = pipeline.IsDecommByDsv;
                DataItem startupTravelDataItem = (isDecommByDsv ? DataItem.DecommDSVStartupTravelTime : DataItem.DecommCSVStartupTravelTime);
                DataItem travelDataItem = (isDecommByDsv ? DataItem.DecommDSVTravelTime : DataItem.DecommCSVTravelTime);
                DataItem survInspDataItem = (isDecommByDsv ? DataItem.DecommDSVSurveyInspectionTime : DataItem.DecommCSVSurveyInspectionTime);

                int numberOfCrossings = qProperties["NumberOfCrossings"].ToInt();
                double startupTravelTimeDays = pipeline.TechnicalDatabase.GetItem(startupTravelDataItem, QUnitID.Time_Days);
                double travelTimeDays = pipeline.TechnicalDatabase.GetItem(travelDataItem, QUnitID.Time_Days);

                double shoreApproachTimeDays = 0.0;
                if (qProperties["ShoreApproach"].ToBoolean())
                {
                    DataItem shoreApproachDataItem = (isDecommByDsv ? DataItem.DecommDSVShoreApproachTime : DataItem.DecommCSVShoreApproachTime);
                    shoreApproachTimeDays = pipeline.TechnicalDatabase.GetItem(shoreApproachDataItem, QUnitID.Time_Days);
                    shoreApproachTimeDays *= _NumberOfShoreApproaches;
                }

                double survInspTimeDays = pipeline.TechnicalDatabase.GetItem(survInspDataItem, QUnitID.Time_Days);

                // Only the startup travel time scales with crossings, so with zero crossings it
                // drops out entirely.
                SVDays = numberOfCrossings * startupTravelTimeDays + travelTimeDays + shoreApproachTimeDays + survInspTimeDays;
            }

			return SVDays;
		}

		/// <summary>
		/// None leaves the line in place, Partial does so only when its length is exactly zero, and
		/// Complete never does; any other value throws.
		/// </summary>
		private bool IsPipelineLeftInPlace()
		{
			bool isPipelineLeftInPlace;
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;
			Pipeline.PipelineDecommRemoval decommRemoval = (Pipeline.PipelineDecommRemoval)qProperties["RemovalOption"].ToInt();

			switch (decommRemoval)
			{
				case Pipeline.PipelineDecommRemoval.None:
					isPipelineLeftInPlace = true;
					break;
				case Pipeline.PipelineDecommRemoval.Partial:
					if (qProperties["RemovalPartialLength"].ToDouble(QUnitID.Length_Kilometres) == 0)
					{
						isPipelineLeftInPlace = true;
					}
					else
					{
						isPipelineLeftInPlace = false;
					}
					break;
				case Pipeline.PipelineDecommRemoval.Complete:
					isPipelineLeftInPlace = false;
					break;
				default:
					throw new ArgumentOutOfRangeException(decommRemoval.ToString(), decommRemoval, "Unknown pipeline removal option");
			}

			return isPipelineLeftInPlace;
		}


		/// <summary>
		/// Returns zero unless pigging is selected. Days = table factor for the bore diameter ×
		/// length × flow factor + fixed mobilisation days, then raised to the minimum clean days,
		/// with no rounding. For example, factor 0.1 d/km over 40 km with flow factor 1.5 gives 6,
		/// and 2 mobilisation days make 8, which stands if the minimum is lower.
		/// </summary>
		private double Calculate_DC_PiggingPumping()
		{
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;
			double manDays = 0.0;

			if (qProperties["CleaningPiggingSelected"].ToBoolean())
			{
                double diameterInch = qProperties["Diameter"].ToDouble(QUnitID.Length_Inches);
                // Table lookup keyed on the Diameter value in inches, reading the pigging-factor
                // column in days per km.
                double isoValue = pipeline.TechnicalDatabase.GetItemFromTable<int>(DataItem.DecommMrtIsoValues, diameterInch, (int)DataItem.DecommMrtIsoValues, QUnitID.Length_Inches, (int)DataItem.DecommMrtCleanPiggingFactor, QUnitID.Lay_rate_Days_per_kilometre);
                double pipelineLengthKm = qProperties["PipelineLength"].ToDouble(QUnitID.Length_Kilometres);
                double flowFactor = GetFlowFactor();
                double customerMinimumMobDemobDays = pipeline.TechnicalDatabase.GetItem(DataItem.DecommMobilisationTimeFixedCost, QUnitID.Time_Days);

				manDays = isoValue * pipelineLengthKm;
				manDays *= flowFactor;
                manDays += customerMinimumMobDemobDays;

                double minimumMobDemobDays = pipeline.TechnicalDatabase.GetItem(DataItem.DecommMinimumCleanDays, QUnitID.Time_Days);
				manDays = EnsureMinimumDays(manDays, minimumMobDemobDays);
            }

			return manDays;
		}

		/// <summary>
		/// The flushing and chemical factors for the bore diameter are summed, so selecting both
		/// costs the sum of their days per km. Unlike pigging, the minimum clean days apply before
		/// the mobilisation days are added, and the result is rounded up. Returns zero when neither
		/// is selected.
		/// </summary>
		private double Calculate_DC_Flushing()
		{
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;
			double manDays = 0.0;

			double diameterInch = qProperties["Diameter"].ToDouble(QUnitID.Length_Inches);
			double isoValue = 0.0;

            bool flushingSelected = qProperties["CleaningFlushingSelected"].ToBoolean();
            if (flushingSelected)
			{
                double isoValueForFlushingCleaning = pipeline.TechnicalDatabase.GetItemFromTable<int>(DataItem.DecommMrtIsoValues, diameterInch, (int)DataItem.DecommMrtIsoValues, QUnitID.Length_Inches, (int)DataItem.DecommMrtCleanFlushingFactor, QUnitID.Lay_rate_Days_per_kilometre);
                isoValue += isoValueForFlushingCleaning;
			}

            bool chemicalSelected = qProperties["CleaningChemicalSelected"].ToBoolean();
            if (chemicalSelected)
            {
                double isoValueForChemicalCleaning = pipeline.TechnicalDatabase.GetItemFromTable<int>(DataItem.DecommMrtIsoValues, diameterInch, (int)DataItem.DecommMrtIsoValues, QUnitID.Length_Inches, (int)DataItem.DecommMrtCleanChemicalFactor, QUnitID.Lay_rate_Days_per_kilometre);
                isoValue += isoValueForChemicalCleaning;
            }

			// For example, factors 0.05 and 0.03 over 50 km with flow factor 1 give 4 days; a
			// 5-day minimum raises that to 5, and 2 mobilisation days make 7.
			if (flushingSelected || chemicalSelected)
			{
				double pipelineLengthKm = qProperties["PipelineLength"].ToDouble(QUnitID.Length_Kilometres);
				manDays = isoValue * pipelineLengthKm;
			    double flowFactor = GetFlowFactor();
				manDays *= flowFactor;

                double minimumCleanDays = pipeline.TechnicalDatabase.GetItem(DataItem.DecommMinimumCleanDays, QUnitID.Time_Days);
                manDays = EnsureMinimumDays(manDays, minimumCleanDays);
				
                double customerMinimumMobDemobDays = pipeline.TechnicalDatabase.GetItem(DataItem.DecommMobilisationTimeFixedCost, QUnitID.Time_Days);
				manDays += customerMinimumMobDemobDays;
				manDays = Maths.RoundUp(manDays);
			}

			return manDays;
		}

		/// <summary>
		/// Jets only the buried part of the removed length and returns zero when nothing is buried.
		/// Days = buried km × jetting factor for the outermost pipe's diameter, raised to the
		/// minimum jetting days, plus descent and ascent, then rounded.
		/// </summary>
		private double Calculate_DC_Jetting()
		{
			double manDays = 0.0;

			double pipelineRemovalLengthKm = GetPipelineRemovalLengthKm();

			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;
			double buriedLengthKm = qProperties["BuriedLength"].ToDouble(QUnitID.Length_Kilometres);
			// ensure jetting option does not exceed pipeline length
			if (buriedLengthKm > pipelineRemovalLengthKm)
			{
				buriedLengthKm = pipelineRemovalLengthKm;
			}

			if (buriedLengthKm > 0.0)
			{
                double nominalPipeDiameterInMm = GetOuterMostPipeNominalDiameterMm();

                double isoValue = pipeline.TechnicalDatabase.GetItemFromTable<int>(DataItem.DecommMrtJettingIsoValues, nominalPipeDiameterInMm, (int)DataItem.DecommMrtJettingIsoValues, QUnitID.Length_Inches, (int)DataItem.DecommMrtJettingFactor, QUnitID.Lay_rate_Days_per_kilometre);
                double descentAscentDays = pipeline.TechnicalDatabase.GetItem(DataItem.DecommRemotelyOperatedHandlingTool2DescentAscent, QUnitID.Time_Days);
                double minimumJettingDays = pipeline.TechnicalDatabase.GetItem(DataItem.DecommRemotelyOperatedHandlingTool2MinimumJettingDays, QUnitID.Time_Days);

				manDays = buriedLengthKm * isoValue;
                manDays = EnsureMinimumDays(manDays, minimumJettingDays);
                manDays += descentAscentDays;
				manDays = Maths.Round(manDays);
			}

			return manDays;
		}

		/// <summary>
		/// Returns zero when the line stays in place. Otherwise each part uses a straight line
		/// through (minimum diameter, minimum value) and (maximum diameter, maximum value),
		/// evaluated at the outermost pipe diameter. The crossing part is the line value ×
		/// crossings, rounded and clamped to the minimum and maximum pipelay days. The length part
		/// is the days-per-km line × removed km, rounded but not clamped. Spare days and the
		/// clamped shore pull-in per approach are then added.
		/// </summary>
		private double Calculate_DC_PipelaySpread()
		{
			double spreadTimeInDays;

            if (IsPipelineLeftInPlace())
            {
                spreadTimeInDays = 0;
            }
            else
            {
                QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;

                double nominalDiameterMm = GetOuterMostPipeNominalDiameterMm();

                double minimumPipeDiameterInch = pipeline.TechnicalDatabase.GetItem(DataItem.DecommSlopeInterceptPipelayMinimumDiameter, QUnitID.Length_Inches);
                double maximumPipeDiameterInch = pipeline.TechnicalDatabase.GetItem(DataItem.DecommSlopeInterceptPipelayMaximumDiameter, QUnitID.Length_Inches);
                double minimumPipelayDays = pipeline.TechnicalDatabase.GetItem(DataItem.DecommMinimumPipelayDays, QUnitID.Time_Days);
                double maximumPipelayDays = pipeline.TechnicalDatabase.GetItem(DataItem.DecommMaximumPipelayDays, QUnitID.Time_Days);

                double slope = 0.0;
                double intercept = 0.0;
                GetSlopeAndIntercept(minimumPipeDiameterInch, minimumPipelayDays, maximumPipeDiameterInch, maximumPipelayDays, ref slope, ref intercept);

                int numberOfCrossings = qProperties["NumberOfCrossings"].ToInt();
                double rawSpreadTimeInDaysForPipelineCrossing = nominalDiameterMm * slope;
                rawSpreadTimeInDaysForPipelineCrossing += intercept;
                rawSpreadTimeInDaysForPipelineCrossing *= numberOfCrossings;
                rawSpreadTimeInDaysForPipelineCrossing = Maths.Round(rawSpreadTimeInDaysForPipelineCrossing);
                // With zero crossings the crossing part is 0, and this step raises it to the
                // minimum pipelay days.
                rawSpreadTimeInDaysForPipelineCrossing = EnsureMinimumDays(rawSpreadTimeInDaysForPipelineCrossing, minimumPipelayDays);
                rawSpreadTimeInDaysForPipelineCrossing = EnsureMaximumDays(rawSpreadTimeInDaysForPipelineCrossing, maximumPipelayDays);

                double minimumPipelayDaysPerKm = pipeline.TechnicalDatabase.GetItem(DataItem.DecommMinimumDailyPipelayLength, QUnitID.Lay_rate_Days_per_kilometre);
                double maximumPipelayDaysPerKm = pipeline.TechnicalDatabase.GetItem(DataItem.DecommMaximumDailyPipelayLength, QUnitID.Lay_rate_Days_per_kilometre);
                double spreadTimeInDaysForPipelineLength = 0.0;
                double maximumPipelengthSlope = 0.0;
                double maximumPipelengthIntercept = 0.0;
                GetSlopeAndIntercept(minimumPipeDiameterInch, minimumPipelayDaysPerKm, maximumPipeDiameterInch, maximumPipelayDaysPerKm, ref maximumPipelengthSlope, ref maximumPipelengthIntercept);

                double pipelineLengthToBeLaidKm = GetPipelineRemovalLengthKm();

                spreadTimeInDaysForPipelineLength = nominalDiameterMm * maximumPipelengthSlope;
                spreadTimeInDaysForPipelineLength += maximumPipelengthIntercept;
                spreadTimeInDaysForPipelineLength *= pipelineLengthToBeLaidKm;
                spreadTimeInDaysForPipelineLength = Maths.Round(spreadTimeInDaysForPipelineLength);

                spreadTimeInDays = rawSpreadTimeInDaysForPipelineCrossing + spreadTimeInDaysForPipelineLength;

                double customerMinimumMobilisationDays = pipeline.TechnicalDatabase.GetItem(DataItem.DecommCustomerDefaultSpareDays2, QUnitID.Time_Days);
                spreadTimeInDays += customerMinimumMobilisationDays;

                if (qProperties["ShoreApproach"].ToBoolean())
                {
                    double minimumPipelayPullInDays = pipeline.TechnicalDatabase.GetItem(DataItem.DecommMinimumPipelayPullIn, QUnitID.Time_Days);
                    double maximumPipelayPullInDays = pipeline.TechnicalDatabase.GetItem(DataItem.DecommMaximumPipelayPullIn, QUnitID.Time_Days);

                    double pipelayShoreApproachSlope = 0.0;
                    double pipelayShoreApproachIntercept = 0.0;
                    GetSlopeAndIntercept(minimumPipeDiameterInch, minimumPipelayPullInDays, maximumPipeDiameterInch, maximumPipelayPullInDays, ref pipelayShoreApproachSlope, ref pipelayShoreApproachIntercept);

                    double pipelayShoreApproachDays = nominalDiameterMm * pipelayShoreApproachSlope;
                    pipelayShoreApproachDays += pipelayShoreApproachIntercept;
                    pipelayShoreApproachDays = Maths.Round(pipelayShoreApproachDays);
                    pipelayShoreApproachDays = EnsureMinimumDays(pipelayShoreApproachDays, minimumPipelayPullInDays);
                    pipelayShoreApproachDays = EnsureMaximumDays(pipelayShoreApproachDays, maximumPipelayPullInDays);
                    // For example, a 3-day pull-in with both ends on shore adds 6 days.
                    spreadTimeInDays += pipelayShoreApproachDays * _NumberOfShoreApproaches;
                }
            }

            // Applied outside the left-in-place branch, so a zero total stays zero after the
            // multiplication.
            if (IsPipeInPipeInsulationSelected)
            {
                double mobDemobDaysUsedForPipeInPipeInsulation = pipeline.TechnicalDatabase.GetItem(DataItem.DecommMrtJettingFactor, QUnitID.Dimensionless_Dimensionless);
                spreadTimeInDays *= mobDemobDaysUsedForPipeInPipeInsulation;
            }
			
			return spreadTimeInDays;
		}

		/// <summary>
		/// Reads the quantity already stored on DC_Flushing rather than recomputing it, so flushing
		/// must be costed first. When flushing takes days, tanker days = flushing days minus the
		/// fixed mobilisation days, floored at zero, plus the customer minimum. For example, 12
		/// flushing days, 3 mobilisation days and a minimum of 2 give 11.
		/// </summary>
		private double Calculate_DC_TankerSpread()
		{
			double tankerSpreadDays = 0.0;

            double flushingDays = GetDecommCostValueQuantity("DC_Flushing", QUnitID.Time_Days);
            if (flushingDays > 0.0)
            {
                double spareDays = pipeline.TechnicalDatabase.GetItem(DataItem.DecommMobilisationTimeFixedCost, QUnitID.Time_Days);
                tankerSpreadDays = Math.Max(flushingDays - spareDays, 0.0);

                double customerMinimumTankerDays = pipeline.TechnicalDatabase.GetItem(DataItem.DecommMinimumCustomerTankerDays, QUnitID.Time_Days);
                tankerSpreadDays += customerMinimumTankerDays;
            }

			return tankerSpreadDays;
		}

		/// <summary>
		/// Survey days = removed length ÷ survey rate + minimum survey days, rounded up; the result
		/// is zero when the removal length is zero. For example, 30 km at 10 km/day plus 2 gives 5.
		/// </summary>
		private double Calculate_DC_Surveys()
		{
			double surveyDays = 0.0;

			double pipelineRemovalLengthKm = GetPipelineRemovalLengthKm();

			if (pipelineRemovalLengthKm > 0.0)
			{
                double surveyRateKmsPerDay = pipeline.TechnicalDatabase.GetItem(DataItem.DecommDeployMrtsAndRovsSurveyRate, QUnitID.Speed_Kilometres_per_day);
                double minimumSurveyDays = pipeline.TechnicalDatabase.GetItem(DataItem.DecommDeployMrtsAndRovsMinimumSurveyDays, QUnitID.Time_Days);

                surveyDays = pipelineRemovalLengthKm / surveyRateKmsPerDay;
                surveyDays += minimumSurveyDays;
                surveyDays = Maths.RoundUp(surveyDays);
            }

			return surveyDays;
		}

		/// <summary>
		/// Cost factor per km × PipelineLength, using the full length rather than the removed
		/// length, raised 10 percent for pipe-in-pipe. For example, 10,000 per km over 20 km gives
		/// 200,000, or 220,000 with pipe-in-pipe.
		/// </summary>
		private double Calculate_DM_Design()
		{
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;

			double designCost = 0.0;

            double kDesignFactor = pipeline.TechnicalDatabase.GetItem(DataItem.DecommDesignProjectMgmtCostFactor, QUnitID.Length_Kilometres);
			double pipelineLengthKm = qProperties.Items("PipelineLength").ToDouble(QUnitID.Length_Kilometres);
            designCost = kDesignFactor * pipelineLengthKm;
            if (IsPipeInPipeInsulationSelected)
            {
                designCost *= 1.1;
            }
			designCost = Maths.Round(designCost, -2);

			return designCost;
		}

		/// <summary>
		/// Same form as the design figure but with the project-management factor, including the 10
		/// percent pipe-in-pipe uplift.
		/// </summary>
		private double Calculate_DM_ProjectManagement()
		{
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;

			double projMgmtCost = 0.0;

            double kPmFactor = pipeline.TechnicalDatabase.GetItem(DataItem.DecommProjectMgmtCostFactor, QUnitID.Length_Kilometres);
            double pipelineLengthKm = qProperties.Items("PipelineLength").ToDouble(QUnitID.Length_Kilometres);
            projMgmtCost = kPmFactor * pipelineLengthKm;
            if (IsPipeInPipeInsulationSelected)
            {
                projMgmtCost *= 1.1;
            }
			projMgmtCost = Maths.Round(projMgmtCost, -2);

			return projMgmtCost;
		}

		/// <summary>
		/// Nonzero only when disposal is selected and the option is Scrap. TechnicalEngineCalculate
		/// defaults disposal to TowToShoreAndDismantle, so the scrap quantity stays zero until that
		/// option is changed. Flexible lines use a per-length formula on the bore; all others use
		/// the steel weight.
		/// </summary>
		private double Calculate_Scrap(QUnitID qunid)
		{
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;

			double weightTe = 0.0;

			bool isDisposalOptionSelected = qProperties["DisposalSelected"].ToBoolean();
			Pipeline.PipelineDecommDisposal disposalOption = (Pipeline.PipelineDecommDisposal)qProperties["DisposalOption"].ToInt();
			if (isDisposalOptionSelected && disposalOption == Pipeline.PipelineDecommDisposal.Scrap)
			{
				if (qProperties["Material"].ToInt() == (int)Material.Flexible)
				{
					weightTe = CalculateFlexiblePipeScrapWeight(qunid);
				}
				else
				{
					weightTe = CalculateSteelPipeScrapWeight(qunid);
				}
			}

			return weightTe;
		}

		/// <summary>
		/// Weight per length = 23.3 × bore mm − 28, of which 70 percent is counted, times the
		/// removed length, then converted from tonnes to the requested unit. For example, a 200 mm
		/// bore gives 4632, then 3242.4, and over 10 km 32,424 before conversion.
		/// </summary>
		private double CalculateFlexiblePipeScrapWeight(QUnitID weightUnitId)
		{
			double diameterMm = ((IQDecommTechnicalEngine)pipeline).Properties["Diameter"].ToDouble(QUnitID.Length_Millimetres);
			double fibreReinforcedThermoplasticLBsPerM = (23.3 * diameterMm) - 28.0;
            double percentageOfAboveWeightAppliedForFlexiblePipeline = 0.7;
            double totalFibreReinforcedThermoplasticLBsPerM = (percentageOfAboveWeightAppliedForFlexiblePipeline * fibreReinforcedThermoplasticLBsPerM);
			double pipelineRemovalLengthKm = GetPipelineRemovalLengthKm();	
			double totalFibreReinforcedThermoplasticLBs = totalFibreReinforcedThermoplasticLBsPerM * pipelineRemovalLengthKm;

			return Core.CoreUnitDatabase.Convert(CoreUnitCategoryID.Mass, QUnitID.Mass_Tonnes, weightUnitId, totalFibreReinforcedThermoplasticLBs);
		}

		/// <summary>
		/// Scales the full-length steel weight, carrier included, by removed length ÷ pipeline
		/// length. For example, 500 te over 12 km with 3 km removed gives 125 te. A zero pipeline
		/// length keeps the whole weight instead of dividing by zero.
		/// </summary>
		private double CalculateSteelPipeScrapWeight(QUnitID weightUnitId)
		{
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;
			double pipelineWeightTe = CalculatePipelineWeightTe();
			double pipelineRemovalLengthKm = GetPipelineRemovalLengthKm();
			double pipelineLengthKm = qProperties.Items("PipelineLength").ToDouble(QUnitID.Length_Kilometres);

            double percentageOfAboveWeightAppliedForPipelineRemoval;
			if (pipelineLengthKm == 0.0)
			{
                percentageOfAboveWeightAppliedForPipelineRemoval = 1.0;
			}
			else
			{
                percentageOfAboveWeightAppliedForPipelineRemoval = pipelineRemovalLengthKm / pipelineLengthKm;
			}
            double totalPipelineWeightTe = pipelineWeightTe * percentageOfAboveWeightAppliedForPipelineRemoval;

			return Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, weightUnitId, totalPipelineWeightTe);
		}

		/// <summary>
		/// Partial removal uses RemovalPartialLength; Complete and None both return the full
		/// PipelineLength.
		/// </summary>
		private double GetPipelineRemovalLengthKm()
		{
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;
			double pipelineRemovalLengthKm = 0.0;

			if (qProperties["RemovalOption"].ToInt() == (int)Pipeline.PipelineDecommRemoval.Partial)
			{
				pipelineRemovalLengthKm = qProperties["RemovalPartialLength"].ToDouble(QUnitID.Length_Kilometres);
			}
			else
			{
				pipelineRemovalLengthKm = qProperties["PipelineLength"].ToDouble(QUnitID.Length_Kilometres);
			}

			return pipelineRemovalLengthKm;
		}

		/// <summary>
		/// Liquid and Water each have their own database flow rate; every other value, Gas
		/// included, gets the gas rate.
		/// </summary>
		private double GetFlowFactor()
		{
			QProperties qProperties = ((IQDecommTechnicalEngine)pipeline).Properties;
			double flowFactor = 0.0;

			Pipeline.PipelineDecommFlowType decommFlowType = (Pipeline.PipelineDecommFlowType)qProperties["DecommFlowType"].ToInt();
			if (decommFlowType == Pipeline.PipelineDecommFlowType.Liquid)
			{
                flowFactor = pipeline.TechnicalDatabase.GetItem(DataItem.DecommFlowRateLiquid, QUnitID.Dimensionless_Dimensionless);
			}
			else if (decommFlowType == Pipeline.PipelineDecommFlowType.Water)
			{
                flowFactor = pipeline.TechnicalDatabase.GetItem(DataItem.DecommFlowRateWater, QUnitID.Dimensionless_Dimensionless);
			}
			else
			{
                flowFactor = pipeline.TechnicalDatabase.GetItem(DataItem.DecommFlowRateGas, QUnitID.Dimensionless_Dimensionless);
			}

			return flowFactor;
		}

        /// <summary>
        /// For pipe-in-pipe, the carrier pipe's nominal diameter replaces the line's own Diameter,
        /// so jetting and pipelay are sized on the outermost pipe.
        /// </summary>
        private double GetOuterMostPipeNominalDiameterMm()
        {
            double nominalDiameterMm = ((IQDecommTechnicalEngine)pipeline).Properties["Diameter"].ToDouble(QUnitID.Length_Inches);

            if (IsPipeInPipeInsulationSelected)
            {
                double diameterIn = _carrierPipeAndPackingDimensions.NominalDiameterIn;
                nominalDiameterMm = Core.CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Millimetres, QUnitID.Length_Inches, diameterIn);
            }

            return nominalDiameterMm;
        }

		/// <summary>
		/// Returns the larger of the two values; 2.5 against a 4-day minimum gives 4, and a tie
		/// keeps the calculated value.
		/// </summary>
		private double EnsureMinimumDays(double calculatedDays, double minimumDays)
		{
			double returnValue = 0.0;

			if (calculatedDays >= minimumDays)
			{
				returnValue = calculatedDays;
			}
			else
			{
				returnValue = minimumDays;
			}

			return returnValue;
		}

		/// <summary>
		/// Returns the smaller of the two values; 9 against a 7-day maximum gives 7, and a tie
		/// keeps the calculated value.
		/// </summary>
		private double EnsureMaximumDays(double calculatedDays, double maximumDays)
		{
			double returnValue = 0.0;

			if (calculatedDays <= maximumDays)
			{
				returnValue = calculatedDays;
			}
			else
			{
				returnValue = maximumDays;
			}

			return returnValue;
		}

		/// <summary>
		/// Gives the line through (x1, y1) and (x2, y2): slope = (y2 − y1)/(x2 − x1) and intercept
		/// = y1 − slope × x1. For example, (6, 2) and (36, 8) give slope 0.2 and intercept 0.8, so
		/// x = 20 yields 4.8. Equal x values give a slope of 1 instead of dividing by zero, and the
		/// intercept is still computed from that slope.
		/// </summary>
		private void GetSlopeAndIntercept(double x1, double y1, double x2, double y2, ref double slope, ref double intercept)
		{
			double numerador = y2 - y1;
			double denominador = x2 - x1;
				
			if (denominador != 0.0)
			{
				slope = numerador / denominador;
			}
			else
			{
				slope = 1.0;
			}

			intercept = y1 - slope * x1;
		}
        public DiameterList DecommPipeDiameterList
        {
            get;
            private set;
        }
	}
	}
}
