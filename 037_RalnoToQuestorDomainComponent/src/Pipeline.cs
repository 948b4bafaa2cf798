using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Offshore;
using QSystem = RalnoTo.Questor.Admiralty.QSystem;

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
    }
}
