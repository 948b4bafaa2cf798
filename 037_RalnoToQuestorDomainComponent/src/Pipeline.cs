using System;
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;
using static RalnoTo.Questor.QuestorShared.InsulationHandler;

namespace RalnoTo.Questor.Domain.Component
{
    public partial class Pipeline : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IComponentPipeline, IScheduleComponent,
                                    Licensing.ILicensedComponent, IVersionCompatibilityMissingQValue,
                                    IQDecommTechnicalEngine, IQDecommCostEngine, IQDecommDefaultCostEngine, IRecalculable,
                                    IContainerComponent, IComponentMetricsSectionProvider, ISubComponentCostSheetHost
    {
        /// <summary>
        ///   Initializes the cost calculation delegates.
        /// </summary>
        private void InitCostCalculations()
        {
            // Clearing first makes this method repeatable: calling it again rebuilds the
            // registrations instead of stacking a second set of delegates on the same cost codes.
            _costValueHandler.ClearCostCalculations();

            // Each string is the cost code a delegate answers for, so it has to match the code on
            // the cost sheet exactly. A code that matches nothing leaves that line without a
            // calculated value, and renaming a code here without renaming it in the data has the
            // same effect.
            _costValueHandler.AddCostQuantityCalculations("LinePipe", CalculateCostQuantityLinePipe);
            _costValueHandler.AddCostQuantityCalculations("Coating", CalculateCostQuantityCoating);
            _costValueHandler.AddCostQuantityCalculations("WeightCoat", CalculateCostQuantityWeightCoat);
            _costValueHandler.AddCostQuantityCalculations("Insulation", CalculateCostQuantityInsulation);
            _costValueHandler.AddCostQuantityCalculations("InsulationPacking", CalculateCostQuantityInsulationPacking);
            _costValueHandler.AddCostQuantityCalculations("Anodes", CalculateCostQuantityAnodes);
            _costValueHandler.AddCostQuantityCalculations("BendStiffener", CalculateCostQuantityBendStiffener);
            _costValueHandler.AddCostQuantityCalculations("BendRestrictor", CalculateCostQuantityBendRestrictor);

            // The export end and the receiving end register the same families of items under
            // separate codes and separate delegates. This lets each end work out its own quantity
            // and rate from its own termination settings, and a change to one end's list usually
            // needs the same change at the other end.
            _costValueHandler.AddCostQuantityCalculations("ExportEndTerminationSingleLegHybridFlexiblePipe",
                                                          CalculateCostQuantityExportEndSingleLegHybridFlexiblePipe);
            // The short codes "ExpEndRiser", "ExpEndRiserSystem" and "ExpSpoolsFlgsFittings" do
            // not follow the "ExportEndTermination..." pattern used by their neighbours. They are
            // keys as they stand, so they must stay spelled this way to keep matching stored cost
            // lines.
            _costValueHandler.AddCostQuantityCalculations("ExpEndRiser", CalculateCostQuantityExportEndLinePipe);
            _costValueHandler.AddCostQuantityCalculations("ExportEndTerminationCoating",
                                                          CalculateCostQuantityExportEndCoating);
            // The insulation and insulation packing codes at this end have no "Termination" in
            // them, unlike most of the items next to them. Keep them as written, because the key
            // is the literal string.
            _costValueHandler.AddCostQuantityCalculations("ExportEndInsulation", CalculateCostQuantityExportEndInsulation);
            _costValueHandler.AddCostQuantityCalculations("ExportEndInsulationPacking",
                                                          CalculateCostQuantityExportEndInsulationPacking);
            _costValueHandler.AddCostQuantityCalculations("ExportEndTerminationAnodes",
                                                          CalculateCostQuantityExportEndAnodes);
            _costValueHandler.AddCostQuantityCalculations("ExportEndTerminationClamps",
                                                          CalculateCostQuantityExportEndClamps);
            _costValueHandler.AddCostQuantityCalculations("ExportEndTerminationStrakes",
                                                          CalculateCostQuantityExportEndStrakes);
            // At the export end this code is "ExportEndDistributedBuoyancyModules", but at the
            // receiving end it is "ReceivingEndTerminationDistributedBuoyancyModules". The two
            // ends do not share one naming pattern, so copy each key from the existing data rather
            // than building it from the other end's name.
            _costValueHandler.AddCostQuantityCalculations("ExportEndDistributedBuoyancyModules",
                                                          CalculateCostQuantityExportEndDistributedBuoyancyModules);
            _costValueHandler.AddCostQuantityCalculations("ExportEndTerminationBuoyancy",
                                                          CalculateCostQuantityExportEndBuoyancy);
            _costValueHandler.AddCostQuantityCalculations("ExportEndTerminationFlexJoint",
                                                          CalculateCostQuantityExportEndFlexJoint);
            _costValueHandler.AddCostQuantityCalculations("ExportEndTerminationUpperAssembly",
                                                          CalculateCostQuantityExportEndUpperAssembly);
            _costValueHandler.AddCostQuantityCalculations("ExportEndTerminationBuoyancyCans",
                                                          CalculateCostQuantityExportEndBuoyancyCans);
            _costValueHandler.AddCostQuantityCalculations("ExportEndTerminationLowerAssembly",
                                                          CalculateCostQuantityExportEndLowerAssembly);
            _costValueHandler.AddCostQuantityCalculations("ExportEndTerminationFoundation",
                                                          CalculateCostQuantityExportEndFoundation);
            _costValueHandler.AddCostQuantityCalculations("ExpEndRiserSystem",
                                                          CalculateCostQuantityExportEndRiserSystems);
            _costValueHandler.AddCostQuantityCalculations("ExportEndTerminationPipelineTieIn",
                                                          CalculateCostQuantityExportEndPipelineTieIn);
            _costValueHandler.AddCostQuantityCalculations("ExpSpoolsFlgsFittings",
                                                          CalculateCostQuantityExportEndSpoolsFlangesAndFittings);
            _costValueHandler.AddCostQuantityCalculations("ExportEndBendStiffener",
                                                          CalculateCostQuantityExportEndBendStiffener);
            _costValueHandler.AddCostQuantityCalculations("ExportEndBendRestrictor",
                                                          CalculateCostQuantityExportEndBendRestrictor);
            _costValueHandler.AddCostQuantityCalculations("ExportEndTerminationSESDVS",
                                                          CalculateCostQuantityExportEndSubseaEmergencyShutdownValveSystem);

            // The receiving end list mirrors the export end list item for item. Keeping the two
            // lists in the same order makes a gap easy to spot when an item is added to one end
            // only.
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndTerminationSingleLegHybridFlexiblePipe",
                                                          CalculateCostQuantityReceivingEndSingleLegHybridFlexiblePipe);
            // "RecEndRiser", "RecEndRiserSystem" and "RecSpoolsFlgsFittings" are the short-form
            // keys for the receiving end. They pair with the "Exp..." keys at the export end.
            _costValueHandler.AddCostQuantityCalculations("RecEndRiser", CalculateCostQuantityReceivingEndLinePipe);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndTerminationCoating",
                                                          CalculateCostQuantityReceivingEndCoating);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndInsulation",
                                                          CalculateCostQuantityReceivingEndInsulation);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndInsulationPacking",
                                                          CalculateCostQuantityReceivingEndInsulationPacking);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndTerminationAnodes",
                                                          CalculateCostQuantityReceivingEndAnodes);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndTerminationClamps",
                                                          CalculateCostQuantityReceivingEndClamps);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndTerminationStrakes",
                                                          CalculateCostQuantityReceivingEndStrakes);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndTerminationDistributedBuoyancyModules",
                                                          CalculateCostQuantityReceivingEndDistributedBuoyancyModules);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndTerminationBuoyancy",
                                                          CalculateCostQuantityReceivingEndBuoyancy);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndTerminationFlexJoint",
                                                          CalculateCostQuantityReceivingEndFlexJoint);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndTerminationUpperAssembly",
                                                          CalculateCostQuantityReceivingEndUpperAssembly);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndTerminationBuoyancyCans",
                                                          CalculateCostQuantityReceivingEndBuoyancyCans);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndTerminationLowerAssembly",
                                                          CalculateCostQuantityReceivingEndLowerAssembly);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndTerminationFoundation",
                                                          CalculateCostQuantityReceivingEndFoundation);
            _costValueHandler.AddCostQuantityCalculations("RecEndRiserSystem",
                                                          CalculateCostQuantityReceivingEndRiserSystems);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndTerminationPipelineTieIn",
                                                          CalculateCostQuantityReceivingEndPipelineTieIn);
            _costValueHandler.AddCostQuantityCalculations("RecSpoolsFlgsFittings",
                                                          CalculateCostQuantityReceivingEndSpoolsFlangesAndFittings);
            // The delegate names for the receiving end bend stiffener and bend restrictor
            // quantities are spelled "CalculateCostQuantit..." without the final "y". That is how
            // the methods are declared, so these references must keep that spelling unless the
            // methods are renamed too.
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndBendStiffener",
                                                          CalculateCostQuantitReceivingEndBendStiffener);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndBendRestrictor",
                                                          CalculateCostQuantitReceivingEndBendRestrictor);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndTerminationSESDVS",
                                                          CalculateCostQuantityReceivingEndSubseaEmergencyShutdownValveSystem);

            // Vessel and spread lines are keyed by duration, so the quantity delegate here gives a
            // duration and the matching unit rate delegate gives a rate per unit of that duration.
            // Each vessel type has its own pair of delegates.
            _costValueHandler.AddCostQuantityCalculations("ReelLayTotalDuration", CalculateCostQuantityReelLayDuration);
            _costValueHandler.AddCostQuantityCalculations("SLayWithoutDpTotalDuration",
                                                          CalculateCostQuantitySLayWithoutDpDuration);
            _costValueHandler.AddCostQuantityCalculations("SLayWithDpTotalDuration",
                                                          CalculateCostQuantitySLayWithDpDuration);
            _costValueHandler.AddCostQuantityCalculations("JLayTotalDuration", CalculateCostQuantityJLayDuration);
            _costValueHandler.AddCostQuantityCalculations("SolitaireTotalDuration",
                                                          CalculateCostQuantitySolitaireDuration);
            _costValueHandler.AddCostQuantityCalculations("DsvTotalDuration", CalculateCostQuantityDsvDuration);
            _costValueHandler.AddCostQuantityCalculations("CsvTotalDuration", CalculateCostQuantityCsvDuration);
            // "TestCommEquip" sits among the duration lines but has no "Duration" in its key. It
            // still gets both a quantity delegate and a unit rate delegate like the others.
            _costValueHandler.AddCostQuantityCalculations("TestCommEquip", CalculateCostQuantityTestCommEquip);
            _costValueHandler.AddCostQuantityCalculations("DredgeVesselTotalDuration",
                                                          CalculateCostQuantityDredgeVesselDuration);
            _costValueHandler.AddCostQuantityCalculations("RockInstallVesselTotalDuration",
                                                          CalculateCostQuantityRockInstallVesselDuration);
            _costValueHandler.AddCostQuantityCalculations("SurveyTotalDuration", CalculateCostQuantitySurveyDuration);
            _costValueHandler.AddCostQuantityCalculations("TrenchTotalDuration", CalculateCostQuantityTrenchDuration);
            // "SupplyVesselDuration" leaves out the "Total" that the other vessel duration keys
            // carry. The key is matched literally, so do not make it consistent with the others.
            _costValueHandler.AddCostQuantityCalculations("SupplyVesselDuration",
                                                          CalculateCostQuantitySupplyVesselDuration);
            _costValueHandler.AddCostQuantityCalculations("BargeTotalDuration", CalculateCostQuantityBargeDuration);
            _costValueHandler.AddCostQuantityCalculations("MediumAhtsTotalDuration",
                                                          CalculateCostQuantityMediumAhtsDuration);

            // Design and project management are priced as a quantity times a unit rate, not as a
            // percentage of other costs. For that reason they are registered with the quantity and
            // rate delegates and not with the percentage group further down.
            _costValueHandler.AddCostQuantityCalculations("Design", CalculateCostQuantityDesign);
            _costValueHandler.AddCostQuantityCalculations("ProjMan", CalculateCostQuantityProjectManagement);

            // Every code that has a quantity delegate above also needs a unit rate delegate in
            // this block with the identical key. Adding only one half of the pair leaves that line
            // with only part of its value worked out by this component.
            _costValueHandler.AddCostUnitRateCalculations("LinePipe", CalculateCostUnitRateLinePipe);
            _costValueHandler.AddCostUnitRateCalculations("Coating", CalculateCostUnitRateCoating);
            _costValueHandler.AddCostUnitRateCalculations("WeightCoat", CalculateCostUnitRateWeightCoat);
            _costValueHandler.AddCostUnitRateCalculations("Insulation", CalculateCostUnitRateInsulation);
            _costValueHandler.AddCostUnitRateCalculations("InsulationPacking", CalculateCostUnitRateInsulationPacking);
            _costValueHandler.AddCostUnitRateCalculations("Anodes", CalculateCostUnitRateAnodes);
            _costValueHandler.AddCostUnitRateCalculations("BendStiffener", CalculateCostUnitRateBendStiffener);
            _costValueHandler.AddCostUnitRateCalculations("BendRestrictor", CalculateCostUnitRateBendRestrictor);

            // The order of the unit rate registrations follows the order of the quantity block
            // above, so the two blocks can be checked against each other line by line.
            _costValueHandler.AddCostUnitRateCalculations("ExportEndTerminationSingleLegHybridFlexiblePipe",
                                                          CalculateCostUnitRateExportEndSingleLegHybridFlexiblePipe);
            _costValueHandler.AddCostUnitRateCalculations("ExpEndRiser", CalculateCostUnitRateExportEndLinePipe);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndTerminationCoating",
                                                          CalculateCostUnitRateExportEndCoating);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndInsulation", CalculateCostUnitRateExportEndInsulation);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndInsulationPacking",
                                                          CalculateCostUnitRateExportEndInsulationPacking);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndTerminationAnodes",
                                                          CalculateCostUnitRateExportEndAnodes);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndTerminationClamps",
                                                          CalculateCostUnitRateExportEndClamps);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndTerminationStrakes",
                                                          CalculateCostUnitRateExportEndStrakes);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndDistributedBuoyancyModules",
                                                          CalculateCostUnitRateExportEndDistributedBuoyancyModules);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndTerminationBuoyancy",
                                                          CalculateCostUnitRateExportEndBuoyancy);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndTerminationFlexJoint",
                                                          CalculateCostUnitRateExportEndFlexJoint);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndTerminationUpperAssembly",
                                                          CalculateCostUnitRateExportEndUpperAssembly);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndTerminationBuoyancyCans",
                                                          CalculateCostUnitRateExportEndBuoyancyCans);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndTerminationLowerAssembly",
                                                          CalculateCostUnitRateExportEndLowerAssembly);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndTerminationFoundation",
                                                          CalculateCostUnitRateExportEndFoundation);
            _costValueHandler.AddCostUnitRateCalculations("ExpEndRiserSystem",
                                                          CalculateCostUnitRateExportEndRiserSystems);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndTerminationPipelineTieIn",
                                                          CalculateCostUnitRateExportEndPipelineTieIn);
            _costValueHandler.AddCostUnitRateCalculations("ExpSpoolsFlgsFittings",
                                                          CalculateCostUnitRateExportEndSpoolsFlangesAndFittings);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndBendStiffener",
                                                          CalculateCostUnitRateExportEndBendStiffener);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndBendRestrictor",
                                                          CalculateCostUnitRateExportEndBendRestrictor);
            _costValueHandler.AddCostUnitRateCalculations("ExportEndTerminationSESDVS",
                                                          CalculateCostUnitRateExportEndSubseaEmergencyShutdownValveSystem);

            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndTerminationSingleLegHybridFlexiblePipe",
                                                          CalculateCostUnitRateReceivingEndSingleLegHybridFlexiblePipe);
            _costValueHandler.AddCostUnitRateCalculations("RecEndRiser", CalculateCostUnitRateReceivingEndLinePipe);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndTerminationCoating",
                                                          CalculateCostUnitRateReceivingEndCoating);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndInsulation",
                                                          CalculateCostUnitRateReceivingEndInsulation);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndInsulationPacking",
                                                          CalculateCostUnitRateReceivingEndInsulationPacking);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndTerminationAnodes",
                                                          CalculateCostUnitRateReceivingEndAnodes);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndTerminationClamps",
                                                          CalculateCostUnitRateReceivingEndClamps);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndTerminationStrakes",
                                                          CalculateCostUnitRateReceivingEndStrakes);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndTerminationDistributedBuoyancyModules",
                                                          CalculateCostUnitRateReceivingEndDistributedBuoyancyModules);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndTerminationBuoyancy",
                                                          CalculateCostUnitRateReceivingEndBuoyancy);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndTerminationFlexJoint",
                                                          CalculateCostUnitRateReceivingEndFlexJoint);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndTerminationUpperAssembly",
                                                          CalculateCostUnitRateReceivingEndUpperAssembly);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndTerminationBuoyancyCans",
                                                          CalculateCostUnitRateReceivingEndBuoyancyCans);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndTerminationLowerAssembly",
                                                          CalculateCostUnitRateReceivingEndLowerAssembly);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndTerminationFoundation",
                                                          CalculateCostUnitRateReceivingEndFoundation);
            _costValueHandler.AddCostUnitRateCalculations("RecEndRiserSystem",
                                                          CalculateCostUnitRateReceivingEndRiserSystems);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndTerminationPipelineTieIn",
                                                          CalculateCostUnitRateReceivingEndPipelineTieIn);
            _costValueHandler.AddCostUnitRateCalculations("RecSpoolsFlgsFittings",
                                                          CalculateCostUnitRateReceivingEndSpoolsFlangesAndFittings);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndBendStiffener",
                                                          CalculateCostUnitRateReceivingEndBendStiffener);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndBendRestrictor",
                                                          CalculateCostUnitRateReceivingEndBendRestrictor);
            _costValueHandler.AddCostUnitRateCalculations("ReceivingEndTerminationSESDVS",
                                                          CalculateCostUnitRateReceivingEndSubseaEmergencyShutdownValveSystem);

            // Each vessel unit rate key here repeats its duration key from the quantity block
            // exactly, including "SupplyVesselDuration" without "Total".
            _costValueHandler.AddCostUnitRateCalculations("ReelLayTotalDuration", CalculateCostUnitRateReelLayDuration);
            _costValueHandler.AddCostUnitRateCalculations("SLayWithoutDpTotalDuration",
                                                          CalculateCostUnitRateSLayWithoutDpDuration);
            _costValueHandler.AddCostUnitRateCalculations("SLayWithDpTotalDuration", CalculateCostUnitRateSLayWithDpDuration);
            _costValueHandler.AddCostUnitRateCalculations("JLayTotalDuration", CalculateCostUnitRateJLayDuration);
            _costValueHandler.AddCostUnitRateCalculations("SolitaireTotalDuration", CalculateCostUnitRateSolitaireDuration);
            _costValueHandler.AddCostUnitRateCalculations("DsvTotalDuration", CalculateCostUnitRateDsvDuration);
            _costValueHandler.AddCostUnitRateCalculations("CsvTotalDuration", CalculateCostUnitRateCsvDuration);
            _costValueHandler.AddCostUnitRateCalculations("TestCommEquip", CalculateCostUnitRateTestCommEquip);
            _costValueHandler.AddCostUnitRateCalculations("DredgeVesselTotalDuration",
                                                          CalculateCostUnitRateDredgeVesselDuration);
            _costValueHandler.AddCostUnitRateCalculations("RockInstallVesselTotalDuration",
                                                          CalculateCostUnitRateRockInstallVesselDuration);
            _costValueHandler.AddCostUnitRateCalculations("SurveyTotalDuration", CalculateCostUnitRateSurveyDuration);
            _costValueHandler.AddCostUnitRateCalculations("TrenchTotalDuration", CalculateCostUnitRateTrenchDuration);
            _costValueHandler.AddCostUnitRateCalculations("SupplyVesselDuration",
                                                          CalculateCostUnitRateSupplyVesselDuration);
            _costValueHandler.AddCostUnitRateCalculations("BargeTotalDuration", CalculateCostUnitRateBargeDuration);
            _costValueHandler.AddCostUnitRateCalculations("MediumAhtsTotalDuration",
                                                          CalculateCostUnitRateMediumAhtsDuration);

            // Design and project management close the quantity and unit rate pairs. Everything
            // registered after this point is priced differently.
            _costValueHandler.AddCostUnitRateCalculations("Design", CalculateCostUnitRateDesign);
            _costValueHandler.AddCostUnitRateCalculations("ProjMan", CalculateCostUnitRateProjectManagement);

            // These lines are priced by a percentage delegate, not by a quantity and a unit rate.
            // Onshore fabrication, freight, certification, insurance and contingency each get a
            // percentage.
            _costValueHandler.AddCostPercentageCalculations("OnshoreFabrication", CalculateCostPercentageOnshoreFabrication);
            _costValueHandler.AddCostPercentageCalculations("Freight", CalculateCostPercentageFreight);
            // Certification is keyed by the short code "Cert" and not by its full name.
            _costValueHandler.AddCostPercentageCalculations("Cert", CalculateCostPercentageCertification);
            _costValueHandler.AddCostPercentageCalculations("Insurance", CalculateCostPercentageInsurance);
            // Contingency is registered with the other percentages. Its delegate supplies only the
            // percentage, and the base that percentage applies to is outside this method.
            _costValueHandler.AddCostPercentageCalculations("Contingency", CalculateCostPercentageContingency);

            // Shore approach materials at each end, and onshore construction, are registered as
            // cost-only lines. Their delegate gives a cost directly, with no quantity, rate or
            // percentage behind it.
            _costValueHandler.AddCostOnlyCalculations("ExportEndTerminationShoreApproachMaterials",
                                                      CalculateCostOnlyExportEndShoreApproachMaterials);
            _costValueHandler.AddCostOnlyCalculations("ReceivingEndTerminationShoreApproachMaterials",
                                                      CalculateCostOnlyReceivingEndShoreApproachMaterials);
            // The onshore construction code has no export end or receiving end prefix. It is
            // registered once for the whole pipeline, while the materials line is registered
            // separately for each end.
            _costValueHandler.AddCostOnlyCalculations("ShoreApproachOnshoreConstruction",
                                                      CalculateCostOnlyShoreApproachOnshoreConstruction);
        }

        #region Decommissioning options

        /// <summary>
        /// What the line carries when it is decommissioned; it decides the cleaning needed.
        /// </summary>
        public enum PipelineDecommFlowType
        {
            [EnumOptionText("Gas")]
            Gas = 1,
            [EnumOptionText("Liquid")]
            Liquid = 2,
            [EnumOptionText("Water")]
            Water = 3
        }

        public enum PipelineDecommRemoval
        {
            [EnumOptionText("Leave in place")]
            None = 0,
            [EnumOptionText("Partial removal")]
            Partial = 1,
            [EnumOptionText("Complete removal")]
            Complete = 2
        }

        public enum PipelineDecommDisposal
        {
            [EnumOptionText("Tow to shore and dismantle")]
            TowToShoreAndDismantle = 0,
            [EnumOptionText("Scrap")]
            Scrap = 1
        }

        public static ListDictionary UIDecommFlowTypes()
        {
            return new ListDictionary
            {
                { PipelineDecommFlowType.Gas, "Gas" },
                { PipelineDecommFlowType.Liquid, "Liquid" },
                { PipelineDecommFlowType.Water, "Water" }
            };
        }

        public static ListDictionary UIDecommRemovalTypes()
        {
            return new ListDictionary
            {
                { PipelineDecommRemoval.None, "Leave in place" },
                { PipelineDecommRemoval.Partial, "Partial removal" },
                { PipelineDecommRemoval.Complete, "Complete removal" }
            };
        }

        public static ListDictionary UIDecommDisposalTypes()
        {
            return new ListDictionary
            {
                { PipelineDecommDisposal.TowToShoreAndDismantle, "Tow to shore and dismantle" },
                { PipelineDecommDisposal.Scrap, "Scrap" }
            };
        }

        #endregion

        #region Fields

        private static readonly QPrecision _prc3SF = new QPrecision(QPrecisionType.SignificantFigures, 3);

        private ProductionProfile _ProductionProfile;

        /// <summary>
        /// The pipeline property set re-sized for the riser at each end (see CalculateRiserProperties).
        /// </summary>
        private QProperties _exportEndRiserProperties;
        private QProperties _receivingEndRiserProperties;

        /// <summary>
        /// Carrier pipe and packing of each end's riser; null unless that end is pipe-in-pipe insulated.
        /// </summary>
        private CarrierPipeAndPackingDimensions _exEndRiserCarrierPipeAndPackingDimensions;
        private CarrierPipeAndPackingDimensions _recEndRiserCarrierPipeAndPackingDimensions;

        #endregion

        #region Members read by adapters, validators and forms

        public ICompDecommValuesAdapter DecommAdapter
        {
            get { return _DecommAdapter; }
            set { _DecommAdapter = value; }
        }

        public FlowType Flow => (FlowType)_qPropTE["FlowType"].ToInt();

        /// <summary>Diameters offered for the pipeline's material.</summary>
        public DiameterList DiameterList { get; private set; }

        /// <summary>Diameters offered for the decommissioning material.</summary>
        public DiameterList DecommDiameterList { get; private set; }

        /// <summary>Set by the decommissioning form while the user changes the insulation general type.</summary>
        public bool IsDecommisioningInsulationGeneralTypeChanging { get; set; }

        internal bool IsPipeInPipeInsulationSelected =>
            InsulationHandler.IsPipeInPipeInsulation((InsulationSpecificType)_qPropTE["InsulationSpecificType"].ToInt());

        internal bool IsWeightCoatSelected => _qPropTE["WeightCoatYN"].ToBoolean();

        /// <summary>Carrier pipe and packing of the line; null unless it is pipe-in-pipe insulated.</summary>
        internal CarrierPipeAndPackingDimensions CarrierPipeAndPackingDimensions { get; private set; }

        /// <summary>The unit the user shows the pipeline diameter in.</summary>
        internal QUnit DiameterUnit => _qPropTE["Diameter"].QUnit;

        /// <summary>
        /// The largest of the line's, the two risers' and any carrier pipe's nominal diameter, inches.
        /// </summary>
        internal double MaxPipelineRiserOrCarrierPipeDiameterIn
        {
            get
            {
                double result = DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);
                if (_exportEndRiserProperties != null)
                    result = Math.Max(result, DiameterHandler.GetNominalSteelDiameterInches(_exportEndRiserProperties["Diameter"]));
                if (_receivingEndRiserProperties != null)
                    result = Math.Max(result, DiameterHandler.GetNominalSteelDiameterInches(_receivingEndRiserProperties["Diameter"]));
                if (_exEndRiserCarrierPipeAndPackingDimensions != null)
                    result = Math.Max(result, _exEndRiserCarrierPipeAndPackingDimensions.NominalDiameterIn);
                if (_recEndRiserCarrierPipeAndPackingDimensions != null)
                    result = Math.Max(result, _recEndRiserCarrierPipeAndPackingDimensions.NominalDiameterIn);
                return result;
            }
        }

        /// <summary>The upstream neighbour, or null while the pipeline is not connected upstream.</summary>
        public QFieldDevComponent InBoundComponent => _inNeighbourComponents.Count == 0 ? null : _inNeighbourComponents[0];

        /// <summary>The downstream neighbour, or null while the pipeline is not connected downstream.</summary>
        public QFieldDevComponent OutBoundComponent => _outNeighbourComponents.Count == 0 ? null : _outNeighbourComponents[0];

        /// <summary>The offshore installation (vessel durations) of this pipeline.</summary>
        public PipelineOffshoreInstallation InstallationSubComponent =>
            SubProject?.Components.OfType<PipelineOffshoreInstallation>().FirstOrDefault();

        /// <summary>Distance from the field to its operations base, from the production profile.</summary>
        internal double DistanceToOperationsBaseMiles
        {
            get
            {
                if (_ProductionProfile != null)
                {
                    return _ProductionProfile.Properties["DistanceToInfrastructure"].ToDouble(QUnitID.Length_Miles);
                }
                return 0;
            }
        }

        #endregion

        #region Helpers of the calculation pieces

        /// <summary>The export end is named after the upstream neighbour.</summary>
        private void CalculateComponentFrom()
        {
            _qPropTE["From"].Parse(InBoundComponent?.Alias ?? string.Empty);
        }

        /// <summary>The receiving end is named after the downstream neighbour.</summary>
        private void CalculateComponentTo()
        {
            _qPropTE["To"].Parse(OutBoundComponent?.Alias ?? string.Empty);
        }

        /// <summary>The liquid flow is captioned after the flow type (oil, condensate, ...).</summary>
        private void SetHCLiquidFlowNameOnType()
        {
            _qPropTE["HCLiquidFlowName"].Parse(PipelineSizing.UILiquidFlowCaption(Flow));
        }

        /// <summary>Reads an item of the regional technical database.</summary>
        private double RegionalTechnicalGetItem(DataItem dataItem, QUnitID unit)
        {
            return TechnicalDatabase.GetItem(dataItem, unit);
        }

        /// <summary>Renames a cost sheet line, e.g. to name the insulation priced on it.</summary>
        private void SetCostValueDisplayName(string costValueName, string displayName)
        {
            _costValueHandler.SetDisplayName(costValueName, displayName);
        }

        private string GetExportEndMainInsulationCostValueDisplayName(InsulationSpecificType insulationSpecificType)
        {
            double standardOD = _exportEndRiserProperties["StandardOD"].ToDouble(QUnitID.Length_Inches);
            return InsulationHandler.CostSheetInsulationDisplayString(insulationSpecificType, standardOD, _exEndRiserCarrierPipeAndPackingDimensions);
        }

        private string GetReceivingEndMainInsulationCostValueDisplayName(InsulationSpecificType insulationSpecificType)
        {
            double standardOD = _receivingEndRiserProperties["StandardOD"].ToDouble(QUnitID.Length_Inches);
            return InsulationHandler.CostSheetInsulationDisplayString(insulationSpecificType, standardOD, _recEndRiserCarrierPipeAndPackingDimensions);
        }

        #endregion

        #region Export end cost lines (the receiving end has the same set in Pipeline.3 and Pipeline.4)

        private double CalculateCostQuantityExportEndSingleLegHybridFlexiblePipe(CostCalculationArgs args)
        {
            return TerminationQuantityCalculator.CalculateRiserSingleLegHybridRiserFlexiblePipeLengthM(
                (TerminationTypeSpecific)_qPropTE["ExportEndTerminationTypeSpecific"].ToInt(), 1);
        }

        private double CalculateCostQuantityExportEndLinePipe(CostCalculationArgs args)
        {
            // Line pipe, coating and insulation packing are all charged over the export-end riser length.
            return CalculateRiserLengthInRequiredUnit(CalculateExportEndRiserLengthM(), args.RequiredUnit);
        }

        private double CalculateCostQuantityExportEndCoating(CostCalculationArgs args)
        {
            return CalculateRiserLengthInRequiredUnit(CalculateExportEndRiserLengthM(), args.RequiredUnit);
        }

        private double CalculateCostQuantityExportEndInsulation(CostCalculationArgs args)
        {
            double riserLength_m = 0;

            // Without insulation no insulation length is charged.
            if (_qPropTE["ExportEndInsulationSpecificType"].ToInt() != (int)InsulationSpecificType.None)
                riserLength_m = CalculateExportEndRiserLengthM();

            return CalculateRiserLengthInRequiredUnit(riserLength_m, args.RequiredUnit);
        }

        private double CalculateCostQuantityExportEndInsulationPacking(CostCalculationArgs args)
        {
            return CalculateRiserLengthInRequiredUnit(CalculateExportEndRiserLengthM(), args.RequiredUnit);
        }

        private double CalculateCostQuantityExportEndAnodes(CostCalculationArgs args)
        {
            double riserLength_m = CalculateExportEndRiserLengthM();
            QCostValue costValue = _qcvalRoot.ReturnQCostValue("ExportEndTerminationSESDVS");
            if (costValue != null && costValue.LockQuantity)
                riserLength_m = costValue.Quantity;

            bool applyCathodicProtection = _qPropTE["CathodicProtection"].ToBoolean();
            double riserOuterDiameter_m = _exportEndRiserProperties["StandardOD"].ToDouble(QUnitID.Length_Millimetres);
            double weight_kg = TerminationQuantityCalculator.CalculateRiserAnodeWeightKg(applyCathodicProtection, riserLength_m, riserOuterDiameter_m);

            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Mass, QUnitID.Mass_Kilograms, args.RequiredUnit, weight_kg);
        }

        private double CalculateCostUnitRateExportEndSingleLegHybridFlexiblePipe(CostCalculationArgs args)
        {
            var exportEndTerminationTypeSpecific = _qPropTE["ExportEndTerminationTypeSpecific"].ToInt();
            double lineDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);
            double designPressureRatingPsig = CalculateDesignPressureRatingPsig();

            return TerminationUnitRateCalculator.CalculateFlexibleRiserLinePipeUnitRate(
                (TerminationTypeSpecific)exportEndTerminationTypeSpecific,
                designPressureRatingPsig,
                lineDiameterNominalSteelInches,
                args.RequiredUnit,
                _costValueHandler,
                "ExportEndTerminationSingleLegHybridFlexiblePipe");
        }

        private double CalculateCostUnitRateExportEndLinePipe(CostCalculationArgs args)
        {
            var exportEndTerminationTypeSpecific = (TerminationTypeSpecific)_qPropTE["ExportEndTerminationTypeSpecific"].ToInt();

            var exportEndPipeMaterial = (Material)_exportEndRiserProperties["Material"].ToInt();
            double exportEndPipeDiameterInches = DiameterHandler.GetNominalSteelDiameterInches(_exportEndRiserProperties["Diameter"]);

            double exportEndPipeStandardOD = _exportEndRiserProperties["StandardOD"].ToDouble(_prc3SF, QUnitID.Length_Inches);
            double exportEndPipeWallThickness = _exportEndRiserProperties["WallThickness"].ToDouble(QUnitID.Length_Inches);
            double exportEndPipeCladdingThickness = _exportEndRiserProperties["CladdingThickness"].ToDouble(QUnitID.Length_Inches);

            double designPressureRatingPsig = CalculateDesignPressureRatingPsig();

            RiserWarningHandler.CheckRiserDimensions(this, exportEndTerminationTypeSpecific, exportEndPipeDiameterInches, "export end");

            return TerminationUnitRateCalculator.CalculateRiserLinePipeUnitRate(
                TerminationLocation.ExportEnd,
                exportEndTerminationTypeSpecific,
                exportEndPipeMaterial,
                designPressureRatingPsig,
                exportEndPipeDiameterInches,
                exportEndPipeStandardOD,
                exportEndPipeWallThickness,
                exportEndPipeCladdingThickness,
                args.RequiredUnit,
                _costValueHandler,
                args.CostValueName);
        }

        private double CalculateCostUnitRateExportEndCoating(CostCalculationArgs args)
        {
            var exportEndTerminationTypeSpecific = _qPropTE["ExportEndTerminationTypeSpecific"].ToInt();
            double exportEndPipeDiameterInches = DiameterHandler.GetNominalSteelDiameterInches(_exportEndRiserProperties["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserCoatingUnitRate(
                (TerminationTypeSpecific)exportEndTerminationTypeSpecific,
                exportEndPipeDiameterInches,
                args.RequiredUnit);
        }

        #endregion

        #region Construction

        /// <summary>The sub-components a pipeline holds in its sub-project.</summary>
        public enum SubComponentType
        {
            Installation = 1,
            Plets = 2
        }

        private const string InstallationName = "Installation";
        private const string PletsName = "Plets";

        public Pipeline(string DisplayName, ProductionProfile profile)
            : base(DisplayName)
        {
            Init(profile);
        }

        public Pipeline(string DisplayName, string ID, ProductionProfile profile)
            : base(DisplayName, ID)
        {
            Init(profile);
        }

        private void Init(ProductionProfile profile)
        {
            _ProductionProfile = profile;
            ComponentType = ComponentType.PIPELINE;
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            InitDecomPropertiesFromAttributes(typeof(DecommPropertyName));

            _qPropTE[PropertyName.Length].Parse(10.0, QUnitID.Length_Kilometres);
            _qPropTE[PropertyName.WaterDepth].Parse(100.0, QUnitID.Length_Metres);
            _qPropTE[PropertyName.FlowType].Parse((int)FlowType.Gas);
            _qPropTE[PropertyName.CathodicProtection].Parse(true);
            _qPropTE[PropertyName.CoatingYN].Parse(true);
            _qPropTE[PropertyName.BuriedLength].Parse(0.0, QUnitID.Length_Kilometres);
            _qPropTE[PropertyName.InsulationSpecificType].Parse((int)InsulationSpecificType.None);
            _qPropTE[PropertyName.ExportEndInsulationSpecificType].Parse((int)InsulationSpecificType.None);
            _qPropTE[PropertyName.ReceivingEndInsulationSpecificType].Parse((int)InsulationSpecificType.None);
            PipelineSizing.CreateDefaultPressures(_qPropTE);

            _costValueHandler = new ComponentWithPletsCostValueHandler();
            _installationCost = new OffshoreInstallation(CostDatabase);
            _qcvalRoot = _costValueHandler.InitialiseRootCostValue();
            _costValueHandler.SetComponent(this);
            InitCostCalculations();

            SubProject = new QFieldDevSubProject(DisplayName + ID + "SubProject");
            ((IContainerComponent)this).CreateConfiguration();

            decommEngine = new DecommEngine(this);
        }

        #endregion

        #region Technical and cost engines

        void IQTechnicalEngine.Calculate()
        {
            ((IContainerComponent)this).CreateConfiguration();

            CalculateComponentFrom();
            CalculateComponentTo();
            SetHCLiquidFlowNameOnType();
            CalculatePipelinePressureLocking();
            CalculatePipelineMaterial();
            CalculateExportEndTermination();
            CalculateReceivingEndTermination();
            CalculateExportEndWaterDepth();
            CalculateReceivingEndWaterDepth();
            CalculatePipelineSize();
            CalculatePipelineCrossings();
            CalculateDefaultLayPipeVessel();
            CalculateTerminationSubseaEmergencyShutdownValveSystemSelection();
            CalculateRiserPropertiesCollections();
            CalculateExportEndInsulation();
            CalculateReceivingEndInsulation();

            // The installation and the PLETs read the pipeline's results, so they come last.
            foreach (QFieldDevComponent subComponent in SubProject.Components)
            {
                subComponent.CalculateMeOnly();
            }
        }

        void IQCostEngine.Calculate()
        {
            _costValueHandler.StoreLockedValues();
            ResetQCostValues();
            _costValueHandler.SetComponent(this);
            InitCostCalculations();
            _costValueHandler.RestoreLockedValues();
            _costValueHandler.CostComponent();
        }

        QValueList IRecalculable.Recalculate(QValue valueToRecalculate)
        {
            ((IQTechnicalEngine)this).Calculate();
            return new QValueList(valueToRecalculate);
        }

        /// <summary>
        /// Rebuilds the cost sheet. The keys are those InitCostCalculations registers; the order is
        /// the order of costing, so each percentage line follows the lines it is charged on.
        /// </summary>
        private void ResetQCostValues()
        {
            _qcvalRoot = _costValueHandler.InitialiseRootCostValue();
            CostValueIndexedListClear();

            const QCostValue.QCostValueType rq = QCostValue.QCostValueType.UnitRateQuantity;

            var materials = _qcvalRoot.AddLineItem("Materials", "Materials", QCostValue.QCostValueType.GroupTotal);
            materials.AddLineItem("LinePipe", "Line pipe", rq, QUnitCategoryID.MassLarge);
            materials.AddLineItem("Coating", "Coating", rq, QUnitCategoryID.LengthLong);
            materials.AddLineItem("WeightCoat", "Weight coat", rq, QUnitCategoryID.LengthLong);
            materials.AddLineItem("Insulation", "Insulation", rq, QUnitCategoryID.LengthLong);
            materials.AddLineItem("InsulationPacking", "Insulation packing", rq, QUnitCategoryID.LengthLong);
            materials.AddLineItem("Anodes", "Anodes", rq, QUnitCategoryID.MassLarge);
            materials.AddLineItem("BendStiffener", "Bend stiffener", rq, QUnitCategoryID.Dimensionless);
            materials.AddLineItem("BendRestrictor", "Bend restrictor", rq, QUnitCategoryID.Dimensionless);

            AddRiserLineItems(_qcvalRoot.AddLineItem("ExportEndRiser", "Export end termination", QCostValue.QCostValueType.GroupTotal),
                              "ExportEndTermination", "ExportEnd", "ExpEndRiser", "ExpSpoolsFlgsFittings");
            AddRiserLineItems(_qcvalRoot.AddLineItem("ReceivingEndRiser", "Receiving end termination", QCostValue.QCostValueType.GroupTotal),
                              "ReceivingEndTermination", "ReceivingEnd", "RecEndRiser", "RecSpoolsFlgsFittings");

            var plets = _qcvalRoot.AddLineItem("PletsTotal", "PLETs", QCostValue.QCostValueType.GroupTotal);
            plets.AddLineItem(PletsName, "PLETs", QCostValue.QCostValueType.QuantityAndCostOnlySubComponent, QUnitCategoryID.Dimensionless);

            var installation = _qcvalRoot.AddLineItem("InstallationTotal", "Installation", QCostValue.QCostValueType.GroupTotal);
            installation.AddLineItem("ReelLayTotalDuration", "Reel lay vessel", rq, QUnitCategoryID.DurationDays);
            installation.AddLineItem("SLayWithoutDpTotalDuration", "S-lay vessel", rq, QUnitCategoryID.DurationDays);
            installation.AddLineItem("SLayWithDpTotalDuration", "S-lay vessel with DP", rq, QUnitCategoryID.DurationDays);
            installation.AddLineItem("JLayTotalDuration", "J-lay vessel", rq, QUnitCategoryID.DurationDays);
            installation.AddLineItem("SolitaireTotalDuration", "Global high specification vessel", rq, QUnitCategoryID.DurationDays);
            installation.AddLineItem("DsvTotalDuration", "DSV", rq, QUnitCategoryID.DurationDays);
            installation.AddLineItem("CsvTotalDuration", "CSV", rq, QUnitCategoryID.DurationDays);
            installation.AddLineItem("TestCommEquip", "Testing and commissioning equipment", rq, QUnitCategoryID.DurationDays);
            installation.AddLineItem("DredgeVesselTotalDuration", "Dredge vessel", rq, QUnitCategoryID.DurationDays);
            installation.AddLineItem("RockInstallVesselTotalDuration", "Rock installation vessel", rq, QUnitCategoryID.DurationDays);
            installation.AddLineItem("SurveyTotalDuration", "Survey vessel", rq, QUnitCategoryID.DurationDays);
            installation.AddLineItem("TrenchTotalDuration", "Trenching vessel", rq, QUnitCategoryID.DurationDays);
            installation.AddLineItem("SupplyVesselDuration", "Supply vessel", rq, QUnitCategoryID.DurationDays);
            installation.AddLineItem("BargeTotalDuration", "Barge", rq, QUnitCategoryID.DurationDays);
            installation.AddLineItem("MediumAhtsTotalDuration", "Medium AHTS", rq, QUnitCategoryID.DurationDays);
            installation.AddLineItem("ExportEndTerminationShoreApproachMaterials", "Export end shore approach", QCostValue.QCostValueType.CostOnly);
            installation.AddLineItem("ReceivingEndTerminationShoreApproachMaterials", "Receiving end shore approach", QCostValue.QCostValueType.CostOnly);
            installation.AddLineItem("ShoreApproachOnshoreConstruction", "Shore approach onshore construction", QCostValue.QCostValueType.CostOnly);

            var design = _qcvalRoot.AddLineItem("DesignProjMan", "Design & project management", QCostValue.QCostValueType.GroupTotal);
            design.AddLineItem("Design", "Design", rq, QUnitCategoryID.ManTime);
            design.AddLineItem("ProjMan", "Project management", rq, QUnitCategoryID.ManTime);

            _qcvalRoot.AddLineItem("TotalExcludingIcCg", string.Empty, QCostValue.QCostValueType.CostOnlyInvisible);
            var other = _qcvalRoot.AddLineItem("OtherCosts", "Fabrication, freight, insurance & certification", QCostValue.QCostValueType.GroupTotal);
            other.AddLineItem("OnshoreFabrication", "Onshore fabrication", QCostValue.QCostValueType.Percent).PercentageOf = "Materials";
            other.AddLineItem("Freight", "Freight", QCostValue.QCostValueType.Percent).PercentageOf = "Materials";
            other.AddLineItem("Cert", "Certification", QCostValue.QCostValueType.Percent).PercentageOf = "TotalExcludingIcCg";
            other.AddLineItem("Insurance", "Insurance", QCostValue.QCostValueType.Percent).PercentageOf = "TotalExcludingIcCg";
            _qcvalRoot.AddLineItem("TotalExcludingCg", string.Empty, QCostValue.QCostValueType.CostOnlyInvisible);
            _qcvalRoot.AddLineItem("ContingTot", "Contingency", QCostValue.QCostValueType.GroupTotal)
                      .AddLineItem("Contingency", "Contingency", QCostValue.QCostValueType.Percent).PercentageOf = "TotalExcludingCg";
        }

        /// <summary>Adds one end's riser lines; the keys differ in prefix between the two ends.</summary>
        private static void AddRiserLineItems(QCostValue group, string termination, string end, string riser, string spools)
        {
            const QCostValue.QCostValueType rq = QCostValue.QCostValueType.UnitRateQuantity;
            group.AddLineItem(riser, "Riser line pipe", rq, QUnitCategoryID.LengthMedium);
            group.AddLineItem(termination + "SingleLegHybridFlexiblePipe", "Single leg hybrid flexible pipe", rq, QUnitCategoryID.LengthMedium);
            group.AddLineItem(termination + "Coating", "Coating", rq, QUnitCategoryID.LengthMedium);
            group.AddLineItem(end + "Insulation", "Insulation", rq, QUnitCategoryID.LengthMedium);
            group.AddLineItem(end + "InsulationPacking", "Insulation packing", rq, QUnitCategoryID.LengthMedium);
            group.AddLineItem(termination + "Anodes", "Anodes", rq, QUnitCategoryID.MassLarge);
            group.AddLineItem(termination + "Clamps", "Clamps", rq, QUnitCategoryID.Dimensionless);
            group.AddLineItem(termination + "Strakes", "Strakes", rq, QUnitCategoryID.LengthMedium);
            group.AddLineItem(end == "ExportEnd" ? "ExportEndDistributedBuoyancyModules" : "ReceivingEndTerminationDistributedBuoyancyModules",
                              "Distributed buoyancy modules", rq, QUnitCategoryID.Dimensionless);
            group.AddLineItem(termination + "Buoyancy", "Buoyancy", rq, QUnitCategoryID.MassLarge);
            group.AddLineItem(termination + "FlexJoint", "Flex joint", rq, QUnitCategoryID.Dimensionless);
            group.AddLineItem(termination + "UpperAssembly", "Upper assembly", rq, QUnitCategoryID.Dimensionless);
            group.AddLineItem(termination + "BuoyancyCans", "Buoyancy cans", rq, QUnitCategoryID.Dimensionless);
            group.AddLineItem(termination + "LowerAssembly", "Lower assembly", rq, QUnitCategoryID.Dimensionless);
            group.AddLineItem(termination + "Foundation", "Foundation", rq, QUnitCategoryID.Dimensionless);
            group.AddLineItem(riser + "System", "Riser systems", rq, QUnitCategoryID.Dimensionless);
            group.AddLineItem(termination + "PipelineTieIn", "Pipeline tie-in", rq, QUnitCategoryID.Dimensionless);
            group.AddLineItem(spools, "Spools, flanges & fittings", rq, QUnitCategoryID.MassLarge);
            group.AddLineItem(end + "BendStiffener", "Bend stiffener", rq, QUnitCategoryID.Dimensionless);
            group.AddLineItem(end + "BendRestrictor", "Bend restrictor", rq, QUnitCategoryID.Dimensionless);
            group.AddLineItem(termination + "SESDVS", "Subsea emergency shutdown valve system", rq, QUnitCategoryID.Dimensionless);
        }

        #endregion

        #region Sub-components

        /// <summary>The PLETs at the two ends of the pipeline.</summary>
        public FlowlinePlets Plets => SubProject?.FindComponentByName(PletsName) as FlowlinePlets;

        /// <summary>
        /// Design hours of the PLETs. The databases hold no design item for pipeline PLETs
        /// (DataItem has none), so they add no hours of their own to the pipeline design line.
        /// </summary>
        private double CalculatePletsDesignDurationMhrs()
        {
            return 0;
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            switch ((SubComponentType)subComponentType)
            {
                case SubComponentType.Installation:
                    return new PipelineOffshoreInstallation(name, new PipelineOffshoreInstallationAdapter(this)) { SubComponentSubType = subComponentType };
                case SubComponentType.Plets:
                    return new FlowlinePlets(name, new OffshorePipelinePletsAdapter(this, new ExportEndPletAdapter(this), new ReceivingEndPletAdapter(this))) { SubComponentSubType = subComponentType };
                default:
                    return null;
            }
        }

        /// <summary>Adds the installation and the PLETs when the sub-project lacks them.</summary>
        void IContainerComponent.CreateConfiguration()
        {
            if (SubProject.FindComponentByName(InstallationName) == null)
                SubProject.AddComponent(((IContainerComponent)this).CreateSubComponent((int)SubComponentType.Installation, InstallationName));
            if (SubProject.FindComponentByName(PletsName) == null)
                SubProject.AddComponent(((IContainerComponent)this).CreateSubComponent((int)SubComponentType.Plets, PletsName));
        }

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        #endregion

        #region Property names

        /// <summary>The pipeline's inputs and results (its technical property set).</summary>
        public static class PropertyName
        {
            [QValueDefinition(nameof(Length), "Length", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string Length = nameof(Length);
            [QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = nameof(WaterDepth);
            [QValueDefinition(nameof(From), "Export component", QValueType.Text)]
            public const string From = nameof(From);
            [QValueDefinition(nameof(To), "Receiving component", QValueType.Text)]
            public const string To = nameof(To);
            [QValueDefinition(nameof(FlowType), "Flow type", typeof(FlowType))]
            public const string FlowType = nameof(FlowType);
            [QValueDefinition(nameof(HCLiquidFlow), "Hydrocarbon liquid flow", QValueType.Real, QUnitCategoryID.OilFlow)]
            public const string HCLiquidFlow = nameof(HCLiquidFlow);
            [QValueDefinition(nameof(HCLiquidFlowName), "Hydrocarbon liquid flow name", QValueType.Text)]
            public const string HCLiquidFlowName = nameof(HCLiquidFlowName);
            [QValueDefinition(nameof(GasFlow), "Gas flow", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string GasFlow = nameof(GasFlow);
            [QValueDefinition(nameof(WaterFlow), "Water flow", QValueType.Real, QUnitCategoryID.OilFlow)]
            public const string WaterFlow = nameof(WaterFlow);
            [QValueDefinition(nameof(PressureIn), "Inlet pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string PressureIn = nameof(PressureIn);
            [QValueDefinition(nameof(PressureOut), "Outlet pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string PressureOut = nameof(PressureOut);
            [QValueDefinition(nameof(DefaultInletPressure), "Default inlet pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string DefaultInletPressure = nameof(DefaultInletPressure);
            [QValueDefinition(nameof(DefaultOutletPressure), "Default outlet pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string DefaultOutletPressure = nameof(DefaultOutletPressure);
            [QValueDefinition(nameof(DefaultPressureLocked), "Given pressure end", QValueType.Integer)]
            public const string DefaultPressureLocked = nameof(DefaultPressureLocked);
            [QValueDefinition(nameof(PipelinePressureLocked), "Locked pressure", typeof(PipelinePressureLocked))]
            public const string PipelinePressureLocked = nameof(PipelinePressureLocked);
            [QValueDefinition(nameof(PipelineTemperature), "Fluid temperature", QValueType.Real, QUnitCategoryID.Temperature)]
            public const string PipelineTemperature = nameof(PipelineTemperature);
            [QValueDefinition(nameof(Material), "Material", typeof(Material), (int)PipeSize.Material.CarbonSteelX60, (int)PipeSize.Material.CarbonSteelX65, (int)PipeSize.Material.CarbonSteelX70, (int)PipeSize.Material.CarbonSteelX80, (int)PipeSize.Material.Clad316Stainless, (int)PipeSize.Material.Clad825Alloy, (int)PipeSize.Material.Duplex, (int)PipeSize.Material.CRA, (int)PipeSize.Material.Flexible)]
            public const string Material = nameof(Material);
            [QValueDefinition(nameof(Diameter), "Diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter)]
            public const string Diameter = nameof(Diameter);
            [QValueDefinition(nameof(StandardOD), "Outside diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter)]
            public const string StandardOD = nameof(StandardOD);
            [QValueDefinition(nameof(WallThickness), "Wall thickness", QValueType.Real, QUnitCategoryID.PipelineWalls)]
            public const string WallThickness = nameof(WallThickness);
            [QValueDefinition(nameof(CorrosionAllowance), "Corrosion allowance", QValueType.Real, QUnitCategoryID.PipelineWalls)]
            public const string CorrosionAllowance = nameof(CorrosionAllowance);
            [QValueDefinition(nameof(CladdingThickness), "Cladding thickness", QValueType.Real, QUnitCategoryID.PipelineWalls)]
            public const string CladdingThickness = nameof(CladdingThickness);
            [QValueDefinition(nameof(CathodicProtection), "Cathodic protection", QValueType.Boolean)]
            public const string CathodicProtection = nameof(CathodicProtection);
            [QValueDefinition(nameof(CoatingYN), "Coating", QValueType.Boolean)]
            public const string CoatingYN = nameof(CoatingYN);
            [QValueDefinition(nameof(WeightCoatYN), "Weight coating", QValueType.Boolean)]
            public const string WeightCoatYN = nameof(WeightCoatYN);
            [QValueDefinition(nameof(BuckleArrestors), "Buckle arrestors", QValueType.Boolean)]
            public const string BuckleArrestors = nameof(BuckleArrestors);
            [QValueDefinition(nameof(InsulationGeneralType), "Insulation type", typeof(InsulationGeneralType))]
            public const string InsulationGeneralType = nameof(InsulationGeneralType);
            [QValueDefinition(nameof(InsulationHeatTransferCoefficient), "Insulation U-value", QValueType.Real, QUnitCategoryID.HeatTransferCoefficient)]
            public const string InsulationHeatTransferCoefficient = nameof(InsulationHeatTransferCoefficient);
            [QValueDefinition(nameof(InsulationSpecificType), "Insulation", typeof(InsulationSpecificType))]
            public const string InsulationSpecificType = nameof(InsulationSpecificType);
            [QValueDefinition(nameof(BuriedLength), "Buried length", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string BuriedLength = nameof(BuriedLength);
            [QValueDefinition(nameof(NumberOfPipelineCrossings), "Pipeline crossings", QValueType.Integer)]
            public const string NumberOfPipelineCrossings = nameof(NumberOfPipelineCrossings);
            [QValueDefinition(nameof(LayVessel), "Lay vessel", typeof(LinePipeLayVessel))]
            public const string LayVessel = nameof(LayVessel);
            [QValueDefinition(nameof(ExEndRiserWaterDepth), "Export end riser water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string ExEndRiserWaterDepth = nameof(ExEndRiserWaterDepth);
            [QValueDefinition(nameof(ExportEndTerminationTypeGeneral), "Export end termination", typeof(TerminationTypeGeneral))]
            public const string ExportEndTerminationTypeGeneral = nameof(ExportEndTerminationTypeGeneral);
            [QValueDefinition(nameof(ExportEndTerminationTypeSpecific), "Export end termination sub-type", typeof(TerminationTypeSpecific))]
            public const string ExportEndTerminationTypeSpecific = nameof(ExportEndTerminationTypeSpecific);
            [QValueDefinition(nameof(ExportEndTerminationDiverlessConnections), "Export end diverless connections", QValueType.Boolean)]
            public const string ExportEndTerminationDiverlessConnections = nameof(ExportEndTerminationDiverlessConnections);
            [QValueDefinition(nameof(ExportEndRiserESDValve), "Export end SSIV", QValueType.Boolean)]
            public const string ExportEndRiserESDValve = nameof(ExportEndRiserESDValve);
            [QValueDefinition(nameof(ExportEndInsulationGeneralType), "Export end riser insulation type", typeof(InsulationGeneralType))]
            public const string ExportEndInsulationGeneralType = nameof(ExportEndInsulationGeneralType);
            [QValueDefinition(nameof(ExportEndInsulationHeatTransferCoefficient), "Export end riser insulation U-value", QValueType.Real, QUnitCategoryID.HeatTransferCoefficient)]
            public const string ExportEndInsulationHeatTransferCoefficient = nameof(ExportEndInsulationHeatTransferCoefficient);
            [QValueDefinition(nameof(ExportEndInsulationSpecificType), "Export end riser insulation", typeof(InsulationSpecificType))]
            public const string ExportEndInsulationSpecificType = nameof(ExportEndInsulationSpecificType);
            [QValueDefinition(nameof(ExportEndSlwrNumberOfBuoyancyModules), "Export end buoyancy modules", QValueType.Integer)]
            public const string ExportEndSlwrNumberOfBuoyancyModules = nameof(ExportEndSlwrNumberOfBuoyancyModules);
            [QValueDefinition(nameof(ExportEndSlwrBuoyancyModuleOutsideDiameter), "Export end buoyancy module outside diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter)]
            public const string ExportEndSlwrBuoyancyModuleOutsideDiameter = nameof(ExportEndSlwrBuoyancyModuleOutsideDiameter);
            [QValueDefinition(nameof(ReceivingEndRiserWaterDepth), "Receiving end riser water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string ReceivingEndRiserWaterDepth = nameof(ReceivingEndRiserWaterDepth);
            [QValueDefinition(nameof(ReceivingEndTerminationTypeGeneral), "Receiving end termination", typeof(TerminationTypeGeneral))]
            public const string ReceivingEndTerminationTypeGeneral = nameof(ReceivingEndTerminationTypeGeneral);
            [QValueDefinition(nameof(ReceivingEndTerminationTypeSpecific), "Receiving end termination sub-type", typeof(TerminationTypeSpecific))]
            public const string ReceivingEndTerminationTypeSpecific = nameof(ReceivingEndTerminationTypeSpecific);
            [QValueDefinition(nameof(ReceivingEndTerminationDiverlessConnections), "Receiving end diverless connections", QValueType.Boolean)]
            public const string ReceivingEndTerminationDiverlessConnections = nameof(ReceivingEndTerminationDiverlessConnections);
            [QValueDefinition(nameof(ReceivingEndRiserESDValve), "Receiving end SSIV", QValueType.Boolean)]
            public const string ReceivingEndRiserESDValve = nameof(ReceivingEndRiserESDValve);
            [QValueDefinition(nameof(ReceivingEndInsulationGeneralType), "Receiving end riser insulation type", typeof(InsulationGeneralType))]
            public const string ReceivingEndInsulationGeneralType = nameof(ReceivingEndInsulationGeneralType);
            [QValueDefinition(nameof(ReceivingEndInsulationHeatTransferCoefficient), "Receiving end riser insulation U-value", QValueType.Real, QUnitCategoryID.HeatTransferCoefficient)]
            public const string ReceivingEndInsulationHeatTransferCoefficient = nameof(ReceivingEndInsulationHeatTransferCoefficient);
            [QValueDefinition(nameof(ReceivingEndInsulationSpecificType), "Receiving end riser insulation", typeof(InsulationSpecificType))]
            public const string ReceivingEndInsulationSpecificType = nameof(ReceivingEndInsulationSpecificType);
            [QValueDefinition(nameof(ReceivingEndSlwrNumberOfBuoyancyModules), "Receiving end buoyancy modules", QValueType.Integer)]
            public const string ReceivingEndSlwrNumberOfBuoyancyModules = nameof(ReceivingEndSlwrNumberOfBuoyancyModules);
            [QValueDefinition(nameof(ReceivingEndSlwrBuoyancyModuleOutsideDiameter), "Receiving end buoyancy module outside diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter)]
            public const string ReceivingEndSlwrBuoyancyModuleOutsideDiameter = nameof(ReceivingEndSlwrBuoyancyModuleOutsideDiameter);
        }

        /// <summary>The decommissioning inputs (the decommissioning property set).</summary>
        public static class DecommPropertyName
        {
            [QValueDefinition(nameof(PipelineLength), "Pipeline length", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string PipelineLength = nameof(PipelineLength);
            [QValueDefinition(nameof(Diameter), "Diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter)]
            public const string Diameter = nameof(Diameter);
            [QValueDefinition(nameof(OuterDiameter), "Outside diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter)]
            public const string OuterDiameter = nameof(OuterDiameter);
            [QValueDefinition(nameof(StandardOD), "Outside diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter)]
            public const string StandardOD = nameof(StandardOD);
            [QValueDefinition(nameof(Material), "Material", typeof(Material), (int)PipeSize.Material.CarbonSteelX60, (int)PipeSize.Material.CarbonSteelX65, (int)PipeSize.Material.CarbonSteelX70, (int)PipeSize.Material.CarbonSteelX80, (int)PipeSize.Material.Clad316Stainless, (int)PipeSize.Material.Clad825Alloy, (int)PipeSize.Material.Duplex, (int)PipeSize.Material.CRA, (int)PipeSize.Material.Flexible)]
            public const string Material = nameof(Material);
            [QValueDefinition(nameof(WallThickness), "Wall thickness", QValueType.Real, QUnitCategoryID.PipelineWalls)]
            public const string WallThickness = nameof(WallThickness);
            [QValueDefinition(nameof(CladdingThickness), "Cladding thickness", QValueType.Real, QUnitCategoryID.PipelineWalls)]
            public const string CladdingThickness = nameof(CladdingThickness);
            [QValueDefinition(nameof(BuckleArrestors), "Buckle arrestors", QValueType.Boolean)]
            public const string BuckleArrestors = nameof(BuckleArrestors);
            [QValueDefinition(nameof(InsulationGeneralType), "Insulation type", typeof(InsulationGeneralType))]
            public const string InsulationGeneralType = nameof(InsulationGeneralType);
            [QValueDefinition(nameof(InsulationHeatTransferCoefficient), "Insulation U-value", QValueType.Real, QUnitCategoryID.HeatTransferCoefficient)]
            public const string InsulationHeatTransferCoefficient = nameof(InsulationHeatTransferCoefficient);
            [QValueDefinition(nameof(InsulationSpecificType), "Insulation", typeof(InsulationSpecificType))]
            public const string InsulationSpecificType = nameof(InsulationSpecificType);
            [QValueDefinition(nameof(NumberOfCrossings), "Crossings", QValueType.Integer)]
            public const string NumberOfCrossings = nameof(NumberOfCrossings);
            [QValueDefinition(nameof(BuriedLength), "Buried length", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string BuriedLength = nameof(BuriedLength);
            [QValueDefinition(nameof(ShoreApproach), "Shore approach", QValueType.Boolean)]
            public const string ShoreApproach = nameof(ShoreApproach);
            [QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = nameof(WaterDepth);
            [QValueDefinition(nameof(DecommFlowType), "Flow type", typeof(PipelineDecommFlowType))]
            public const string DecommFlowType = nameof(DecommFlowType);
            [QValueDefinition(nameof(RemovalOption), "Removal", typeof(PipelineDecommRemoval))]
            public const string RemovalOption = nameof(RemovalOption);
            [QValueDefinition(nameof(RemovalPartialLength), "Partial removal length", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string RemovalPartialLength = nameof(RemovalPartialLength);
            [QValueDefinition(nameof(CleaningSelected), "Cleaning", QValueType.Boolean)]
            public const string CleaningSelected = nameof(CleaningSelected);
            [QValueDefinition(nameof(CleaningPiggingSelected), "Pigging", QValueType.Boolean)]
            public const string CleaningPiggingSelected = nameof(CleaningPiggingSelected);
            [QValueDefinition(nameof(CleaningFlushingSelected), "Flushing", QValueType.Boolean)]
            public const string CleaningFlushingSelected = nameof(CleaningFlushingSelected);
            [QValueDefinition(nameof(CleaningChemicalSelected), "Chemical cleaning", QValueType.Boolean)]
            public const string CleaningChemicalSelected = nameof(CleaningChemicalSelected);
            [QValueDefinition(nameof(DisposalSelected), "Disposal", QValueType.Boolean)]
            public const string DisposalSelected = nameof(DisposalSelected);
            [QValueDefinition(nameof(DisposalOption), "Disposal option", typeof(PipelineDecommDisposal))]
            public const string DisposalOption = nameof(DisposalOption);
            [QValueDefinition(nameof(DisposalDistance), "Disposal distance", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string DisposalDistance = nameof(DisposalDistance);
        }

        #endregion

        #region Interface members

        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        QCostValue IQCostEngine.RootCostValue
        {
            get { return _qcvalRoot; }
            set { _qcvalRoot = value; }
        }

        /// <summary>
        /// No property of the pipeline has been renamed or replaced since earlier file versions,
        /// so a missing value has no stand-in.
        /// </summary>
        QValue IVersionCompatibilityMissingQValue.ProvideMissingQValue(string QValueName)
        {
            return null;
        }

        IComponentMetricsSection IComponentMetricsSectionProvider.GetMetricsSectionProvider()
        {
            return new PipelineMetrics();
        }

        QFieldDevSubComponent ISubComponentCostSheetHost.GetSubComponent(string lineItemName, out string missingMessage)
        {
            missingMessage = "";
            return SubProject.FindSubComponentByName(lineItemName);
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            RemoveInvalidSubComponentProxies(typeof(SubComponentType));
        }

        #endregion
    }
}
