/*
 * Models a pipeline between two field components for technical sizing, costing and
 * decommissioning. The technical pass (IQTechnicalEngine.Calculate) names the two ends after the
 * neighbours and picks each end's termination from the neighbour's component type. It then sizes
 * the line, works out the insulation of the line and of each riser, and has the PLETs and
 * installation sub-components recalculate. The cost pass rebuilds the cost sheet in
 * ResetQCostValues and registers one delegate per cost code in InitCostCalculations, and the cost
 * handler calls those delegates by code. The delegates read the technical pass's results: the
 * property set _qPropTE, the riser property sets and the carrier pipe dimensions.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Project;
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
            // ResetQCostValues gives Coating an area category, unlike the length categories of
            // LinePipe and WeightCoat. CalculateCostQuantityCoating therefore returns an outer
            // surface area converted to args.RequiredUnit, not a length.
            _costValueHandler.AddCostQuantityCalculations("Coating", CalculateCostQuantityCoating);
            _costValueHandler.AddCostQuantityCalculations("WeightCoat", CalculateCostQuantityWeightCoat);
            // The Insulation and InsulationPacking quantity delegates return zero when the line
            // has no insulation or needs no packing, so these registrations stay in place whatever
            // insulation is selected.
            _costValueHandler.AddCostQuantityCalculations("Insulation", CalculateCostQuantityInsulation);
            _costValueHandler.AddCostQuantityCalculations("InsulationPacking", CalculateCostQuantityInsulationPacking);
            // Anodes is the only line of this group measured as a mass (MassLarge in
            // ResetQCostValues). Its quantity is an anode weight worked out in kilograms and
            // converted to args.RequiredUnit.
            _costValueHandler.AddCostQuantityCalculations("Anodes", CalculateCostQuantityAnodes);
            // The bend stiffener quantity is non-zero only for a flexible line ending at a shore
            // approach or pipeline tie-in. The bend restrictor quantity does not depend on the
            // line's material or terminations.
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
            // The export end anode quantity reads the ExpEndRiser line's quantity in place of the
            // computed riser length when that quantity is locked, so the anode weight follows a
            // riser length fixed on the cost sheet.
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
            // ExpEndRiserSystem and ExpEndRiser are separate lines. ExpEndRiser is the one priced
            // as riser line pipe by CalculateCostUnitRateExportEndLinePipe.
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
                                                          CalculateCostQuantityReceivingEndBendStiffener);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndBendRestrictor",
                                                          CalculateCostQuantityReceivingEndBendRestrictor);
            _costValueHandler.AddCostQuantityCalculations("ReceivingEndTerminationSESDVS",
                                                          CalculateCostQuantityReceivingEndSubseaEmergencyShutdownValveSystem);

            // Vessel and spread lines are keyed by duration, so the quantity delegate here gives a
            // duration and the matching unit rate delegate gives a rate per unit of that duration.
            // Each vessel type has its own pair of delegates.
            _costValueHandler.AddCostQuantityCalculations("ReelLayTotalDuration", CalculateCostQuantityReelLayDuration);
            // Each lay vessel kind has its own line, so S-lay with DP and S-lay without DP are two
            // separate codes with two pairs of delegates, not one line with an option.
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
            // The ProjMan quantity delegate returns whatever CalculateCostQuantityDesign returns
            // for the same args. Both lines therefore carry the same man-hours and differ only in
            // unit rate.
            _costValueHandler.AddCostQuantityCalculations("ProjMan", CalculateCostQuantityProjectManagement);

            // Every code that has a quantity delegate above also needs a unit rate delegate in
            // this block with the identical key. Adding only one half of the pair leaves that line
            // with only part of its value worked out by this component.
            _costValueHandler.AddCostUnitRateCalculations("LinePipe", CalculateCostUnitRateLinePipe);
            // The LinePipe rate comes from LinePipeUnitRate and uses the line's nominal diameter,
            // outside diameter, wall and cladding thickness, material and buckle arrestors. A
            // change to any of these moves the rate.
            _costValueHandler.AddCostUnitRateCalculations("Coating", CalculateCostUnitRateCoating);
            _costValueHandler.AddCostUnitRateCalculations("WeightCoat", CalculateCostUnitRateWeightCoat);
            // Calling the Insulation rate delegate also retitles the Insulation line through
            // InsulationHandler.SetMainInsulationTitle. The line's caption is therefore refreshed
            // each time its rate is worked out.
            _costValueHandler.AddCostUnitRateCalculations("Insulation", CalculateCostUnitRateInsulation);
            _costValueHandler.AddCostUnitRateCalculations("InsulationPacking", CalculateCostUnitRateInsulationPacking);
            // The anode rate is read straight from the cost database by a single DataItem and
            // takes nothing from the pipeline's own properties.
            _costValueHandler.AddCostUnitRateCalculations("Anodes", CalculateCostUnitRateAnodes);
            _costValueHandler.AddCostUnitRateCalculations("BendStiffener", CalculateCostUnitRateBendStiffener);
            _costValueHandler.AddCostUnitRateCalculations("BendRestrictor", CalculateCostUnitRateBendRestrictor);

            // The order of the unit rate registrations follows the order of the quantity block
            // above, so the two blocks can be checked against each other line by line.
            _costValueHandler.AddCostUnitRateCalculations("ExportEndTerminationSingleLegHybridFlexiblePipe",
                                                          CalculateCostUnitRateExportEndSingleLegHybridFlexiblePipe);
            // The export end riser line pipe rate reads the riser's standard outside diameter at
            // three significant figures. It also runs RiserWarningHandler.CheckRiserDimensions, so
            // riser dimension warnings are raised during costing.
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
            // Design and ProjMan share one quantity, so any difference between their two costs
            // comes only from these two rate delegates.
            _costValueHandler.AddCostUnitRateCalculations("ProjMan", CalculateCostUnitRateProjectManagement);

            // These lines are priced by a percentage delegate, not by a quantity and a unit rate.
            // Onshore fabrication, freight, certification, insurance and contingency each get a
            // percentage.
            _costValueHandler.AddCostPercentageCalculations("OnshoreFabrication", CalculateCostPercentageOnshoreFabrication);
            // Freight and OnshoreFabrication name Materials as their base through PercentageOf in
            // ResetQCostValues. Only the Materials group total feeds them; PLETs, installation and
            // design stay out.
            _costValueHandler.AddCostPercentageCalculations("Freight", CalculateCostPercentageFreight);
            // Certification is keyed by the short code "Cert" and not by its full name.
            _costValueHandler.AddCostPercentageCalculations("Cert", CalculateCostPercentageCertification);
            // Certification and Insurance take TotalExcludingIcCg as their base. In
            // ResetQCostValues that subtotal is placed after the materials, PLETs, installation
            // and design groups and before the percentage group.
            _costValueHandler.AddCostPercentageCalculations("Insurance", CalculateCostPercentageInsurance);
            // Contingency is registered with the other percentages. Its delegate supplies only the
            // percentage, and the base that percentage applies to is outside this method.
            _costValueHandler.AddCostPercentageCalculations("Contingency", CalculateCostPercentageContingency);

            // Shore approach materials at each end, and onshore construction, are registered as
            // cost-only lines. Their delegate gives a cost directly, with no quantity, rate or
            // percentage behind it.
            _costValueHandler.AddCostOnlyCalculations("ExportEndTerminationShoreApproachMaterials",
                                                      CalculateCostOnlyExportEndShoreApproachMaterials);
            // The receiving end materials key carries the same "ReceivingEndTermination" prefix
            // that AddTerminationLineItems builds for that end's termination lines.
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
            /// <summary>
            /// Members are numbered from 1, while the removal and disposal enums below start at 0.
            /// </summary>
            [EnumOptionText("Gas")]
            Gas = 1,
            [EnumOptionText("Liquid")]
            Liquid = 2,
            [EnumOptionText("Water")]
            Water = 3
        }

        /// <summary>
        /// Removal choice for decommissioning. None is numbered 0 and captioned "Leave in place",
        /// so the zero value means the line stays where it is.
        /// </summary>
        public enum PipelineDecommRemoval
        {
            [EnumOptionText("Leave in place")]
            None = 0,
            [EnumOptionText("Partial removal")]
            Partial = 1,
            [EnumOptionText("Complete removal")]
            Complete = 2
        }

        /// <summary>
        /// Disposal route. TowToShoreAndDismantle is numbered 0, so it is the member a zero value
        /// maps to.
        /// </summary>
        public enum PipelineDecommDisposal
        {
            [EnumOptionText("Tow to shore and dismantle")]
            TowToShoreAndDismantle = 0,
            [EnumOptionText("Scrap")]
            Scrap = 1
        }

        /// <summary>
        /// Builds a new ListDictionary on each call, mapping each enum member to its caption.
        /// ListDictionary keeps entries in the order they were added, so this order is the order
        /// the options come out in. The captions repeat the EnumOptionText attributes above, so a
        /// caption changed in one place must be changed in the other to stay alike.
        /// </summary>
        public static ListDictionary UIDecommFlowTypes()
        {
            return new ListDictionary
            {
                { PipelineDecommFlowType.Gas, "Gas" },
                { PipelineDecommFlowType.Liquid, "Liquid" },
                { PipelineDecommFlowType.Water, "Water" }
            };
        }

        /// <summary>
        /// Same pattern as UIDecommFlowTypes, for the removal options, in the order None, Partial,
        /// Complete.
        /// </summary>
        public static ListDictionary UIDecommRemovalTypes()
        {
            return new ListDictionary
            {
                { PipelineDecommRemoval.None, "Leave in place" },
                { PipelineDecommRemoval.Partial, "Partial removal" },
                { PipelineDecommRemoval.Complete, "Complete removal" }
            };
        }

        /// <summary>
        /// Two entries, one for each PipelineDecommDisposal member.
        /// </summary>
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

        /// <summary>
        /// A shared rounding rule of three significant figures.
        /// CalculateCostUnitRateExportEndLinePipe reads the riser's standard outside diameter
        /// through it, so a value of 16.125 in would be read as 16.1 in before the rate lookup.
        /// </summary>
        private static readonly QPrecision _prc3SF = new QPrecision(QPrecisionType.SignificantFigures, 3);

        /// <summary>
        /// Set once in Init from the constructor argument. DistanceToOperationsBaseMiles gives 0
        /// when it is null.
        /// </summary>
        private ProductionProfile _ProductionProfile;

        /// <summary>
        /// The pipeline property set re-sized for the riser at each end (see CalculateRiserProperties).
        /// </summary>
        private QProperties _exportEndRiserProperties;
        /// <summary>
        /// Receiving end counterpart of _exportEndRiserProperties. The receiving end insulation
        /// caption reads its StandardOD, and MaxPipelineRiserOrCarrierPipeDiameterIn skips it while
        /// it is null.
        /// </summary>
        private QProperties _receivingEndRiserProperties;

        /// <summary>
        /// Carrier pipe and packing of each end's riser; null unless that end is pipe-in-pipe insulated.
        /// </summary>
        private CarrierPipeAndPackingDimensions _exEndRiserCarrierPipeAndPackingDimensions;
        /// <summary>
        /// Receiving end counterpart of the export end carrier pipe. UpdateDiameterValidator and
        /// MaxPipelineRiserOrCarrierPipeDiameterIn read it and treat null as no carrier pipe at
        /// that end.
        /// </summary>
        private CarrierPipeAndPackingDimensions _recEndRiserCarrierPipeAndPackingDimensions;

        #endregion

        #region Members read by adapters, validators and forms

        /// <summary>
        /// Plain get and set over _DecommAdapter; nothing here checks the value.
        /// </summary>
        public ICompDecommValuesAdapter DecommAdapter
        {
            get { return _DecommAdapter; }
            set { _DecommAdapter = value; }
        }

        /// <summary>
        /// FlowType is held as an int and cast on every read, so Flow always reflects the value
        /// currently in _qPropTE.
        /// </summary>
        public FlowType Flow => (FlowType)_qPropTE["FlowType"].ToInt();

        /// <summary>Diameters offered for the pipeline's material.</summary>
        public DiameterList DiameterList { get; private set; }

        /// <summary>Diameters offered for the decommissioning material.</summary>
        public DiameterList DecommDiameterList { get; private set; }

        /// <summary>Set by the decommissioning form while the user changes the insulation general type.</summary>
        public bool IsDecommisioningInsulationGeneralTypeChanging { get; set; }

        /// <summary>
        /// Covers only the line's own specific insulation type. The risers' carrier pipes are
        /// tracked separately in _exEndRiserCarrierPipeAndPackingDimensions and
        /// _recEndRiserCarrierPipeAndPackingDimensions.
        /// </summary>
        internal bool IsPipeInPipeInsulationSelected =>
            InsulationHandler.IsPipeInPipeInsulation((InsulationSpecificType)_qPropTE["InsulationSpecificType"].ToInt());

        /// <summary>
        /// Read by CalculateCostQuantityWeightCoat, which returns a zero quantity when this is
        /// false.
        /// </summary>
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
                // Starts from the line's own nominal steel diameter, then raises it for each riser
                // property set and carrier pipe that exists; a null one is skipped rather than
                // counted as zero. For example, a 12 in line with a 10 in export riser and a 16 in
                // receiving end carrier pipe gives 16.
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
                // Without a production profile the distance is 0, not an error. Otherwise
                // DistanceToInfrastructure is read and converted to miles.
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
            // With no upstream neighbour, From becomes the empty string, so a disconnected end
            // shows blank instead of the previous neighbour's alias.
            _qPropTE["From"].Parse(InBoundComponent?.Alias ?? string.Empty);
        }

        /// <summary>The receiving end is named after the downstream neighbour.</summary>
        private void CalculateComponentTo()
        {
            // Same rule as the export end: a missing downstream neighbour clears To.
            _qPropTE["To"].Parse(OutBoundComponent?.Alias ?? string.Empty);
        }

        /// <summary>The liquid flow is captioned after the flow type (oil, condensate, ...).</summary>
        private void SetHCLiquidFlowNameOnType()
        {
            // The caption follows Flow. This runs on every technical pass, so the name tracks a
            // change of flow type.
            _qPropTE["HCLiquidFlowName"].Parse(PipelineSizing.UILiquidFlowCaption(Flow));
        }

        /// <summary>Reads an item of the regional technical database.</summary>
        private double RegionalTechnicalGetItem(DataItem dataItem, QUnitID unit)
        {
            // Single route by which the design hours helpers read the regional technical database.
            // The unit passed is the unit the value comes back in.
            return TechnicalDatabase.GetItem(dataItem, unit);
        }

        /// <summary>Renames a cost sheet line, e.g. to name the insulation priced on it.</summary>
        private void SetCostValueDisplayName(string costValueName, string displayName)
        {
            // costValueName is the cost code key of the line, not its shown caption; only the
            // caption changes.
            _costValueHandler.SetDisplayName(costValueName, displayName);
        }

        private string GetExportEndMainInsulationCostValueDisplayName(InsulationSpecificType insulationSpecificType)
        {
            // Builds the insulation line's caption from the export riser's standard outside
            // diameter in inches and that end's carrier pipe dimensions, which are null unless the
            // end is pipe-in-pipe insulated.
            double standardOD = _exportEndRiserProperties["StandardOD"].ToDouble(QUnitID.Length_Inches);
            return InsulationHandler.CostSheetInsulationDisplayString(insulationSpecificType, standardOD, _exEndRiserCarrierPipeAndPackingDimensions);
        }

        private string GetReceivingEndMainInsulationCostValueDisplayName(InsulationSpecificType insulationSpecificType)
        {
            // Receiving end twin of the export end caption builder, reading that end's riser
            // property set and carrier pipe.
            double standardOD = _receivingEndRiserProperties["StandardOD"].ToDouble(QUnitID.Length_Inches);
            return InsulationHandler.CostSheetInsulationDisplayString(insulationSpecificType, standardOD, _recEndRiserCarrierPipeAndPackingDimensions);
        }

        #endregion

        #region Export end cost lines (the receiving end has the same set in Pipeline.CostQuantities and Pipeline.CostUnitRates)

        private double CalculateCostQuantityExportEndSingleLegHybridFlexiblePipe(CostCalculationArgs args)
        {
            // The length depends only on the export end's specific termination type; pipe diameter
            // and water depth do not enter this quantity.
            return TerminationQuantityCalculator.CalculateRiserSingleLegHybridRiserFlexiblePipeLengthM(
                (TerminationTypeSpecific)_qPropTE["ExportEndTerminationTypeSpecific"].ToInt(), 1);
        }

        private double CalculateCostQuantityExportEndLinePipe(CostCalculationArgs args)
        {
            // Line pipe, coating and insulation packing are all charged over the export-end riser length.
            return CalculateRiserLengthInRequiredUnit(CalculateExportEndRiserLengthM(), args.RequiredUnit);
        }

        /// <summary>
        /// Coating at the export end is charged over the riser length, unlike the line's own
        /// coating, which is charged as an outer surface area.
        /// </summary>
        private double CalculateCostQuantityExportEndCoating(CostCalculationArgs args)
        {
            return CalculateRiserLengthInRequiredUnit(CalculateExportEndRiserLengthM(), args.RequiredUnit);
        }

        private double CalculateCostQuantityExportEndInsulation(CostCalculationArgs args)
        {
            // Starts at zero, so an export end with no riser insulation gives a zero quantity in
            // any unit after conversion.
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
            // The computed riser length is the default. The next lines replace it with the
            // ExpEndRiser line's quantity, in metres, when that line's quantity is locked.
            double riserLength_m = CalculateExportEndRiserLengthM();
            QCostValue costValue = _qcvalRoot.ReturnQCostValue("ExpEndRiser");
            // The null check comes before the lock test, so when the ExpEndRiser line is absent
            // the computed length is kept.
            if (costValue != null && costValue.LockQuantity)
                riserLength_m = _costValueHandler.GetQuantityFromCostSheet("ExpEndRiser", QUnitID.Length_Metres);

            bool applyCathodicProtection = _qPropTE["CathodicProtection"].ToBoolean();
            // The outside diameter is read in millimetres and passed on as it is.
            double riserOuterDiameter_m = _exportEndRiserProperties["StandardOD"].ToDouble(QUnitID.Length_Millimetres);
            double weight_kg = TerminationQuantityCalculator.CalculateRiserAnodeWeightKg(applyCathodicProtection, riserLength_m, riserOuterDiameter_m);

            // The weight comes back in kilograms and is converted to the unit the cost sheet asks
            // for in args.RequiredUnit.
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Mass, QUnitID.Mass_Kilograms, args.RequiredUnit, weight_kg);
        }

        private double CalculateCostUnitRateExportEndSingleLegHybridFlexiblePipe(CostCalculationArgs args)
        {
            var exportEndTerminationTypeSpecific = _qPropTE["ExportEndTerminationTypeSpecific"].ToInt();
            double lineDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);
            // The design pressure rating is derived from the maximum pressure on every call, not
            // cached, so it follows the latest sizing results.
            double designPressureRatingPsig = CalculateDesignPressureRatingPsig();

            // The rate call gets the cost handler and the literal code of this line, which matches
            // the key registered in InitCostCalculations.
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
            // The export end rate takes material, diameter, standard outside diameter, wall and
            // cladding from the riser property set, not the line's. A riser re-sized in the
            // technical pass is therefore priced with its own dimensions.
            var exportEndTerminationTypeSpecific = (TerminationTypeSpecific)_qPropTE["ExportEndTerminationTypeSpecific"].ToInt();

            var exportEndPipeMaterial = (Material)_exportEndRiserProperties["Material"].ToInt();
            double exportEndPipeDiameterInches = DiameterHandler.GetNominalSteelDiameterInches(_exportEndRiserProperties["Diameter"]);

            // Only the standard outside diameter is read with the three-significant-figure
            // precision; wall and cladding thickness are read at full precision.
            double exportEndPipeStandardOD = _exportEndRiserProperties["StandardOD"].ToDouble(_prc3SF, QUnitID.Length_Inches);
            double exportEndPipeWallThickness = _exportEndRiserProperties["WallThickness"].ToDouble(QUnitID.Length_Inches);
            double exportEndPipeCladdingThickness = _exportEndRiserProperties["CladdingThickness"].ToDouble(QUnitID.Length_Inches);

            double designPressureRatingPsig = CalculateDesignPressureRatingPsig();

            // Runs inside a cost delegate, so the export end riser dimension check is repeated on
            // every cost pass.
            RiserWarningHandler.CheckRiserDimensions(this, exportEndTerminationTypeSpecific, exportEndPipeDiameterInches, "export end");

            // Unlike the single-leg hybrid rate, this call passes args.CostValueName, not a fixed
            // code, so it names whichever line it was called for.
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

            // The coating rate depends only on the termination type and the riser's nominal
            // diameter.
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
            /// <summary>
            /// These numbers go to CreateSubComponent as ints and are stored on the new
            /// sub-component as SubComponentSubType.
            /// </summary>
            Installation = 1,
            Plets = 2
        }

        /// <summary>
        /// Name CreateConfiguration looks for in the sub-project. A component already present under
        /// this name is not replaced.
        /// </summary>
        private const string InstallationName = "Installation";
        /// <summary>
        /// Also a cost sheet key. ResetQCostValues adds the PLETs line under PletsName, and
        /// ISubComponentCostSheetHost.GetSubComponent finds a sub-component by that line item name.
        /// </summary>
        private const string PletsName = "Plets";

        /// <summary>
        /// The base sets the display name, then Init sets up everything else.
        /// </summary>
        public Pipeline(string DisplayName, ProductionProfile profile)
            : base(DisplayName)
        {
            Init(profile);
        }

        /// <summary>
        /// Same as the other constructor, but the ID is given by the caller; Init runs the same way
        /// afterwards.
        /// </summary>
        public Pipeline(string DisplayName, string ID, ProductionProfile profile)
            : base(DisplayName, ID)
        {
            Init(profile);
        }

        private void Init(ProductionProfile profile)
        {
            _ProductionProfile = profile;
            ComponentType = ComponentType.PIPELINE;
            // The two property sets are built first, from the QValueDefinition attributes on
            // PropertyName and DecommPropertyName, so the defaults parsed below have keys to write
            // into.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            InitDecomPropertiesFromAttributes(typeof(DecommPropertyName));

            // Defaults of a new pipeline: 10 km long in 100 m of water, carrying gas, with
            // cathodic protection and coating, no weight coat, nothing buried, and no insulation
            // on the line or at either end.
            _qPropTE[PropertyName.Length].Parse(10.0, QUnitID.Length_Kilometres);
            _qPropTE[PropertyName.WaterDepth].Parse(100.0, QUnitID.Length_Metres);
            _qPropTE[PropertyName.FlowType].Parse((int)FlowType.Gas);
            _qPropTE[PropertyName.CathodicProtection].Parse(true);
            _qPropTE[PropertyName.CoatingYN].Parse(true);
            _qPropTE[PropertyName.WeightCoatYN].Parse(false);
            _qPropTE[PropertyName.BuriedLength].Parse(0.0, QUnitID.Length_Kilometres);
            _qPropTE[PropertyName.InsulationSpecificType].Parse((int)InsulationSpecificType.None);
            _qPropTE[PropertyName.ExportEndInsulationSpecificType].Parse((int)InsulationSpecificType.None);
            _qPropTE[PropertyName.ReceivingEndInsulationSpecificType].Parse((int)InsulationSpecificType.None);
            // Inlet and outlet both start at 0 m elevation, so a new line starts level.
            _qPropTE[PropertyName.InletElevationm].Parse(0.0, QUnitID.Length_Metres);
            _qPropTE[PropertyName.OutletElevationm].Parse(0.0, QUnitID.Length_Metres);
            // The gas molecular weight the pressure-drop correlation takes when none is given: held
            // empty, it gave the gas no density and the line no pressure drop.
            _qPropTE[PropertyName.GasMW].Parse(20.0, QUnitID.Dimensionless_Dimensionless);
            // Default pressures are created after FlowType has been given its gas default.
            PipelineSizing.CreateDefaultPressures(_qPropTE);

            // Validators are attached after the defaults are parsed. PressureIn's validator holds
            // the FlowType value and WeightCoatYN's holds Diameter, so each checks its input
            // against the current flow type or diameter.
            _qPropTE[PropertyName.LayVessel].Validator = new PipelineLayVesselQValueValidator(this);
            _qPropTE[PropertyName.PressureIn].Validator = new PressureInQValueValidator(_qPropTE[PropertyName.FlowType]);
            _qPropTE[PropertyName.WeightCoatYN].Validator = new WeightCoatQValueValidator(_qPropTE[PropertyName.Diameter]);

            // The cost handler is created, given a root cost value and bound to this component
            // before InitCostCalculations runs, which is the same order IQCostEngine.Calculate
            // repeats on every cost pass.
            _costValueHandler = new ComponentWithPletsCostValueHandler();
            // Installation cost object built against this component's CostDatabase.
            _installationCost = new OffshoreInstallation.Cost(CostDatabase);
            _qcvalRoot = _costValueHandler.InitialiseRootCostValue();
            _costValueHandler.SetComponent(this);
            InitCostCalculations();

            // The sub-project name combines Name and ID.
            SubProject = new QFieldDevSubProject(Name + ID + "SubProject");
            ((IContainerComponent)this).CreateConfiguration();

            // Built last, once the properties, cost handler and sub-project exist.
            // ScrapSteelWeightTe delegates to it.
            decommEngine = new DecommEngine(this);
        }

        #endregion

        #region Technical and cost engines

        /// <summary>
        /// Re-runs CreateConfiguration first, so a sub-project missing its PLETs or installation
        /// has them again before anything reads them.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            ((IContainerComponent)this).CreateConfiguration();

            // The ends are named from the current neighbours before the termination types are
            // chosen from the same neighbours.
            CalculateComponentFrom();
            CalculateComponentTo();
            SetHCLiquidFlowNameOnType();
            CalculatePipelinePressureLocking();
            CalculatePipelineMaterial();
            // Terminations come before the water depths because CalculateExportEndWaterDepth tests
            // this pass's general termination type for ByPass. CalculateExportEndTermination, in
            // turn, reads ExEndRiserWaterDepth as the previous pass left it.
            CalculateExportEndTermination();
            CalculateReceivingEndTermination();
            CalculateExportEndWaterDepth();
            CalculateReceivingEndWaterDepth();
            CalculatePipelineSize();
            CalculatePipelineCrossings();
            CalculateDefaultLayPipeVessel();
            CalculateTerminationSubseaEmergencyShutdownValveSystemSelection();
            // Riser property sets are built before any insulation step, because
            // CalculateExportEndInsulation reads StandardOD, WallThickness, WaterDepth and
            // BuckleArrestors from the export riser set.
            CalculateRiserPropertiesCollections();
            // The line's insulation runs before the ends' insulation, because each end copies the
            // line's InsulationGeneralType unless that end is a sink or its own type is locked.
            CalculatePipelineInsulation();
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
            // Locked values are saved before the sheet is rebuilt and restored after the delegates
            // are registered again, so they are carried across the rebuild.
            _costValueHandler.StoreLockedValues();
            // Rebuilding the sheet on every pass lets the termination lines follow the current
            // termination and insulation types, which AddTerminationLineItems reads.
            ResetQCostValues();
            // The handler is rebound and the delegates registered again after the reset, in the
            // same order as in Init.
            _costValueHandler.SetComponent(this);
            InitCostCalculations();
            _costValueHandler.RestoreLockedValues();
            // Costing runs last, once the sheet, the delegates and the restored locks are all in
            // place.
            _costValueHandler.CostComponent();
        }

        QValueList IRecalculable.Recalculate(QValue valueToRecalculate)
        {
            ((IQTechnicalEngine)this).Calculate();
            // Any single changed value triggers a full technical pass. The returned list holds
            // only the value asked about, not the other values the pass changed.
            return new QValueList(valueToRecalculate);
        }

        /// <summary>
        /// Rebuilds the cost sheet. The keys are those InitCostCalculations registers; the order is
        /// the order of costing, so each percentage line follows the lines it is charged on.
        /// </summary>
        private void ResetQCostValues()
        {
            // A new root replaces the old sheet, and the indexed list of cost values is cleared
            // with it.
            _qcvalRoot = _costValueHandler.InitialiseRootCostValue();
            CostValueIndexedListClear();

            // Short alias for the quantity-times-rate line type that most lines below use.
            const QCostValue.QCostValueType rq = QCostValue.QCostValueType.UnitRateQuantity;

            var materials = _qcvalRoot.AddLineItem("Materials", "Materials", QCostValue.QCostValueType.GroupTotal);
            // Each key here must equal the code registered in InitCostCalculations. The category
            // sets the kind of unit a line is measured in: LinePipe is LengthLong, Coating
            // AreaMedium, Anodes MassLarge.
            materials.AddLineItem("LinePipe", "Line pipe", rq, QUnitCategoryID.LengthLong);
            materials.AddLineItem("Coating", "Coating", rq, QUnitCategoryID.AreaMedium);
            materials.AddLineItem("WeightCoat", "Weight coat", rq, QUnitCategoryID.LengthLong);
            materials.AddLineItem("Insulation", "Insulation", rq, QUnitCategoryID.LengthLong);
            materials.AddLineItem("InsulationPacking", "Insulation packing", rq, QUnitCategoryID.LengthLong);
            materials.AddLineItem("Anodes", "Anodes", rq, QUnitCategoryID.MassLarge);
            materials.AddLineItem("BendStiffener", "Bend stiffener", rq, QUnitCategoryID.LengthMedium);
            materials.AddLineItem("BendRestrictor", "Bend restrictor", rq, QUnitCategoryID.LengthMedium);

            // Both ends' termination lines go into the Materials group after the line's own items.
            // They are therefore inside the Materials base that onshore fabrication and freight
            // are charged on.
            AddTerminationLineItems(materials, TerminationLocation.ExportEnd, "ExportEnd", "Export end termination");
            AddTerminationLineItems(materials, TerminationLocation.ReceivingEnd, "ReceivingEnd", "Receiving end termination");

            var plets = _qcvalRoot.AddLineItem("Equipment", "PLETs", QCostValue.QCostValueType.GroupTotal);
            // The line key PletsName is also the sub-component's name, which is how
            // ISubComponentCostSheetHost.GetSubComponent pairs this line with the FlowlinePlets
            // sub-component.
            plets.AddLineItem(PletsName, "PLETs", QCostValue.QCostValueType.QuantityAndCostOnlySubComponent, QUnitCategoryID.Dimensionless);

            var installation = _qcvalRoot.AddLineItem("Installation", "Installation", QCostValue.QCostValueType.GroupTotal);
            // Every vessel line is measured in days, matching the duration delegates registered
            // for the same keys.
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
            // The onshore construction line sits in the Installation group and is cost-only, so it
            // carries no quantity or unit rate.
            installation.AddLineItem("ShoreApproachOnshoreConstruction", "Shore approach onshore construction", QCostValue.QCostValueType.CostOnly);

            var design = _qcvalRoot.AddLineItem("DesignProjMan", "Design & project management", QCostValue.QCostValueType.GroupTotal);
            // Design and project management are both measured in man-hours.
            design.AddLineItem("Design", "Design", rq, QUnitCategoryID.ManHours);
            design.AddLineItem("ProjMan", "Project management", rq, QUnitCategoryID.ManHours);

            // Invisible subtotal with an empty caption. It is the base for Cert and Insurance and
            // is placed after the design group, ahead of the percentage lines that use it.
            _qcvalRoot.AddLineItem("TotalExcludingIcCg", string.Empty, QCostValue.QCostValueType.CostOnlyInvisible);
            var other = _qcvalRoot.AddLineItem("InsCert", "Fabrication, freight, insurance & certification", QCostValue.QCostValueType.GroupTotal);
            // Fabrication and freight name Materials as their base, so only the Materials group
            // total, termination lines included, feeds them.
            other.AddLineItem("OnshoreFabrication", "Onshore fabrication", QCostValue.QCostValueType.Percent).PercentageOf = "Materials";
            other.AddLineItem("Freight", "Freight", QCostValue.QCostValueType.Percent).PercentageOf = "Materials";
            // Certification and insurance are charged on TotalExcludingIcCg instead, a wider base
            // that comes after the materials, PLETs, installation and design groups.
            other.AddLineItem("Cert", "Certification", QCostValue.QCostValueType.Percent).PercentageOf = "TotalExcludingIcCg";
            other.AddLineItem("Insurance", "Insurance", QCostValue.QCostValueType.Percent).PercentageOf = "TotalExcludingIcCg";
            // Second invisible subtotal, placed after the fabrication, freight, insurance and
            // certification group. It is the base for Contingency.
            _qcvalRoot.AddLineItem("TotalExcludingCg", string.Empty, QCostValue.QCostValueType.CostOnlyInvisible);
            // Contingency is its own group with one percentage line charged on TotalExcludingCg,
            // so it comes after insurance and certification in the costing order.
            _qcvalRoot.AddLineItem("ContingTot", "Contingency", QCostValue.QCostValueType.GroupTotal)
                      .AddLineItem("Contingency", "Contingency", QCostValue.QCostValueType.Percent).PercentageOf = "TotalExcludingCg";
        }

        /// <summary>
        /// Adds one end's termination lines, laid out for its termination type, in the materials group.
        /// </summary>
        private void AddTerminationLineItems(QCostValue materials, TerminationLocation location, string end, string displayName)
        {
            // end is the property prefix. With end "ExportEnd" the keys read are
            // ExportEndInsulationSpecificType, ExportEndTerminationTypeGeneral and
            // ExportEndTerminationTypeSpecific, and the cost line prefix becomes
            // ExportEndTermination.
            var insulation = (InsulationSpecificType)_qPropTE[end + "InsulationSpecificType"].ToInt();
            // The line items created depend on the general and specific termination types. The
            // flag from IsInsulationPackingLineItemRequired decides whether this end gets an
            // insulation packing line.
            TerminationCostValueHandler.CreateTerminationTypeDependentCostValues(location, materials,
                (TerminationTypeGeneral)_qPropTE[end + "TerminationTypeGeneral"].ToInt(),
                (TerminationTypeSpecific)_qPropTE[end + "TerminationTypeSpecific"].ToInt(),
                end + "Termination", displayName, InsulationHandler.IsInsulationPackingLineItemRequired(insulation));
        }

        #endregion

        #region Sub-components

        /// <summary>The PLETs at the two ends of the pipeline.</summary>
        public FlowlinePlets Plets => SubProject?.FindComponentByName(PletsName) as FlowlinePlets;

        /// <summary>
        /// Plet1 of the PLETs sub-component is the export end PLET; null while that sub-component
        /// is absent.
        /// </summary>
        public Plet ExportEndPlet => Plets?.Plet1;

        /// <summary>
        /// Plet2 is the receiving end PLET; null while the PLETs sub-component is absent.
        /// </summary>
        public Plet ReceivingEndPlet => Plets?.Plet2;

        /// <summary>Design hours of the PLETs: the hours of one PLET for each PLET of the enabled ends.</summary>
        private double CalculatePletsDesignDurationMhrs()
        {
            // Multiplies the design hours of one PLET by PletCount, which counts as zero when the
            // PLETs sub-component is missing. For example, 2 PLETs at 120 hours each give 240
            // hours.
            return RegionalTechnicalGetItem(DataItem.PipelineDesignMhsPlet, QUnitID.Man_time_Man_hours) * (Plets?.PletCount ?? 0);
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            // The int argument is cast to SubComponentType. The same number is stored on the new
            // sub-component as SubComponentSubType.
            switch ((SubComponentType)subComponentType)
            {
                case SubComponentType.Installation:
                    // The installation gets an adapter over this pipeline, through which its
                    // vessel durations read the pipeline.
                    return new PipelineOffshoreInstallation(name, new PipelineOffshoreInstallationAdapter(this)) { SubComponentSubType = subComponentType };
                case SubComponentType.Plets:
                    // The PLETs adapter wraps two separate adapters, one for the export end PLET
                    // and one for the receiving end PLET.
                    return new FlowlinePlets(name, new OffshorePipelinePletsAdapter(this, new ExportEndPletAdapter(this), new ReceivingEndPletAdapter(this))) { SubComponentSubType = subComponentType };
                default:
                    // An unknown type gives null rather than throwing.
                    return null;
            }
        }

        /// <summary>Adds the installation and the PLETs when the sub-project lacks them.</summary>
        void IContainerComponent.CreateConfiguration()
        {
            // The PLETs come first: the installation's vessels read them through the adapter.
            if (SubProject.FindComponentByName(PletsName) == null)
                SubProject.AddComponent(((IContainerComponent)this).CreateSubComponent((int)SubComponentType.Plets, PletsName));
            // Each sub-component is added only when none exists under its name, so calling
            // CreateConfiguration on every technical pass adds nothing once both are present.
            if (SubProject.FindComponentByName(InstallationName) == null)
                SubProject.AddComponent(((IContainerComponent)this).CreateSubComponent((int)SubComponentType.Installation, InstallationName));
        }

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        #endregion

        #region Calculation pieces

        /// <summary>The deepest water in which a sink platform is taken to be a fixed (jacket) one.</summary>
        private const double MAX_WATER_DEPTH_SINK_AS_FIXED_PLATFORM_M = 400.0;

        /// <summary>Pressures from a design rating of 5,000 psig up count as high pressure.</summary>
        private const double HIGH_PRESSURE_DESIGN_RATING_PSIG = 5000.0;

        /// <summary>The alias last given from the flow type; a user's own alias is kept.</summary>
        private string _defaultAlias;

        /// <summary>Deep water lies beyond the reach of a conventional S-lay vessel at either riser.</summary>
        private bool IsDeepWater(double receivingEndRiserWaterDepthM, double exportEndRiserWaterDepthM)
        {
            // Uses the deeper of the two riser depths, so one deep end alone makes the line deep.
            // For example, depths of 80 m and 600 m compare 600 m with the global S-lay limit. The
            // comparison is strict, so a depth equal to the limit is not deep.
            return Math.Max(receivingEndRiserWaterDepthM, exportEndRiserWaterDepthM) >
                   TechnicalGlobalDatabase.GetItem(DataItem.LayVesselSLayMaxWaterDepthM, QUnitID.Length_Metres);
        }

        private double CalculateDesignPressureRatingPsig()
        {
            // The rating is derived on every call from the maximum pressure in bara through
            // DesignPressure.
            return DesignPressure.CalculateDesignPressurePsig(CalculateMaximumPressureBara());
        }

        private bool CalculateIsHighPressurePipeline()
        {
            // The comparison is >=, so a rating of exactly 5,000 psig counts as high pressure and
            // 4,999 psig does not.
            return CalculateDesignPressureRatingPsig() >= HIGH_PRESSURE_DESIGN_RATING_PSIG;
        }

        /// <summary>Steel weight to scrap when the line is removed, tonnes (read by the decommissioning adapter).</summary>
        public double ScrapSteelWeightTe() => decommEngine.ScrapSteelWeightTe();

        /// <summary>The decommissioning support vessel: a DSV unless an end was tied in diverless.</summary>
        internal bool IsDecommByDsv =>
            !_qPropTE["ExportEndTerminationDiverlessConnections"].ToBoolean() &&
            !_qPropTE["ReceivingEndTerminationDiverlessConnections"].ToBoolean();

        private void UpdateDefaultAliasFlowType()
        {
            // The alias is replaced only when it is empty or still equal to the last default this
            // method set. Once a user types another alias, _defaultAlias no longer matches, and
            // later flow type changes leave that alias alone.
            if (string.IsNullOrEmpty(Alias) || Alias == _defaultAlias)
            {
                // The new default is the flow type's English text followed by " pipeline". It is
                // stored so the next call can tell it apart from a user's own alias.
                _defaultAlias = PipelineSizing.FlowTypeStringEn(Flow) + " pipeline";
                Alias = _defaultAlias;
            }
        }

        /// <summary>
        /// Takes the flows, the inlet pressure and the temperature the platform upstream exports,
        /// where the user has not locked them.
        /// </summary>
        private void CalculateValuesFromTopsides()
        {
            // Only an upstream component that is a superstructure supplies values. With any other
            // neighbour, or none, the method returns and the flows, pressure and temperature keep
            // what they had.
            var topsides = InBoundComponent as IComponentSuperstructure;
            if (topsides == null)
                return;

            // Only its flow type's flow is taken: one left from a flow type the line had before stays out of its sizing.
            ParseUnlocked("GasFlow", 0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            ParseUnlocked("WaterFlow", 0, QUnitID.Liquid_volume_flow_Barrels_per_day);
            ParseUnlocked("HCLiquidFlow", 0, QUnitID.Liquid_volume_flow_Barrels_per_day);
            // Each flow type fills one flow, and some also fill the inlet pressure. GasLift, Oil
            // and Condensate set no pressure, and a flow type not listed sets no flow, leaving the
            // zeros just written.
            switch (Flow)
            {
                case FlowType.Gas:
                    ParseUnlocked("GasFlow", topsides.GasExportCapacityMMscfd(), QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    // For gas, the call is told whether the downstream neighbour is also a
                    // superstructure, and the topsides returns its default inlet or outlet
                    // pressure accordingly.
                    ParseUnlocked("PressureIn", topsides.GasDefaultInletOrOutletPressureBara(OutBoundComponent is IComponentSuperstructure), QUnitID.Pressure_Bars_absolute);
                    break;
                case FlowType.GasInjection:
                    ParseUnlocked("GasFlow", topsides.GasInjectionReqMMscfd(), QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    ParseUnlocked("PressureIn", topsides.GasInjectionDeliveryPressureBara(), QUnitID.Pressure_Bars_absolute);
                    break;
                case FlowType.GasLift:
                    ParseUnlocked("GasFlow", topsides.GasLiftMMscfd(), QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    break;
                case FlowType.WaterInjection:
                    ParseUnlocked("WaterFlow", topsides.WaterInjPumpCapacityBblPerDay(), QUnitID.Liquid_volume_flow_Barrels_per_day);
                    ParseUnlocked("PressureIn", topsides.WaterInjectionDeliveryPressureBara(), QUnitID.Pressure_Bars_absolute);
                    break;
                // Oil and condensate both take the topsides' oil export capacity as the
                // hydrocarbon liquid flow.
                case FlowType.Oil:
                case FlowType.Condensate:
                    ParseUnlocked("HCLiquidFlow", topsides.OilExportCapacityBblPerDay(), QUnitID.Liquid_volume_flow_Barrels_per_day);
                    break;
            }
            // The fluid temperature is taken for every flow type, unless it is locked.
            ParseUnlocked("PipelineTemperature", topsides.ArrivalTopsidesFluidTemperatureDegC(), QUnitID.Temperature_Degrees_Centigrade);
        }

        private void ParseUnlocked(string propertyName, double value, QUnitID unit)
        {
            var qValue = _qPropTE[propertyName];
            // A locked value is left untouched, so a user's entry overrides what the topsides
            // supplies, including the zero resets above.
            if (!qValue.IsLocked)
                qValue.Parse(value, unit);
        }

        /// <summary>The termination at an end, from the component there and the one at the other end.</summary>
        private TerminationTypePair CalculateTermination(QFieldDevComponent componentAtThisEnd, QFieldDevComponent componentAtOtherEnd, QValue waterDepth)
        {
            // Switches on the type of the component at this end. A missing neighbour gives null
            // and falls through to the default case.
            switch (componentAtThisEnd?.ComponentType)
            {
                // Only the sink case looks at the other end's component and at the water depth
                // passed in.
                case ComponentType.SINK:
                    return CalculateTerminationAtSink(componentAtOtherEnd, waterDepth);
                case ComponentType.LANDFALL:
                    return new TerminationTypePair(TerminationTypeGeneral.ShoreApproach, TerminationTypeSpecific.ShoreApproachShelvingBeach);
                case ComponentType.SUBSEA:
                    return new TerminationTypePair(TerminationTypeGeneral.SubseaTieIn, TerminationTypeSpecific.SubseaTieInConnectorHub);
                // Topsides and riser neighbours both get a riser, with the specific riser type
                // chosen from the water depth.
                case ComponentType.TOPSIDES:
                case ComponentType.Riser:
                    return new TerminationTypePair(TerminationTypeGeneral.Riser, CalculateRiserTypeAtExistingPlatform(waterDepth));
                // Offshore loading and tanker ends always get a flexible lazy-S riser, whatever
                // the water depth.
                case ComponentType.OFFSHORELOADING:
                case ComponentType.TANKER:
                    return new TerminationTypePair(TerminationTypeGeneral.Riser, TerminationTypeSpecific.RiserFlexibleLazyS);
                // Anything else, including a missing neighbour, is treated as a sink with dummy
                // protection.
                default:
                    return new TerminationTypePair(TerminationTypeGeneral.Sink, TerminationTypeSpecific.DummyProtection);
            }
        }

        private static void EnsureValidTerminationSpecificType(QValue terminationTypeGeneral, QValue terminationTypeSpecific)
        {
            RiserTypes.CalculateAcceptabilityOfTerminationSpecificType(terminationTypeGeneral, terminationTypeSpecific);
        }

        private void CalculateExportEndTermination()
        {
            var general = _qPropTE["ExportEndTerminationTypeGeneral"];
            var specific = _qPropTE["ExportEndTerminationTypeSpecific"];

            // The upstream component decides the export end, and the downstream component is the
            // other end. The riser depth passed is ExEndRiserWaterDepth as it stands, since
            // CalculateExportEndWaterDepth runs later in the technical pass.
            var terminationTypePair = CalculateTermination(InBoundComponent, OutBoundComponent, _qPropTE["ExEndRiserWaterDepth"]);

            // Both types are overwritten from the neighbours on every technical pass.
            general.Parse((int)terminationTypePair.General);
            specific.Parse((int)terminationTypePair.Specific);

            // Checked after both values are written, so the specific type is judged against this
            // pass's general type.
            EnsureValidTerminationSpecificType(general, specific);
        }

        /// <summary>As at the receiving end: no riser depth at a bypass, else the pipeline's depth.</summary>
        private void CalculateExportEndWaterDepth()
        {
            var exportEndRiserWaterDepth = _qPropTE["ExEndRiserWaterDepth"];
            // A bypass end has no riser, so its depth is cleared to null. Any other end takes the
            // pipeline's WaterDepth.
            if (_qPropTE["ExportEndTerminationTypeGeneral"].ToInt() == (int)TerminationTypeGeneral.ByPass)
                exportEndRiserWaterDepth.ResetToNull();
            else
                exportEndRiserWaterDepth.Assign(_qPropTE["WaterDepth"]);
        }

        /// <summary>The line's own insulation: the specific type follows the general type and U-value.</summary>
        private void CalculatePipelineInsulation()
        {
            var general = _qPropTE["InsulationGeneralType"];
            // A null general type is set to None first, so the U-value and specific type steps
            // below always have a type to work from.
            if (general.IsNull)
                general.Parse((int)InsulationGeneralType.None);
            var heatTransferCoefficient = _qPropTE["InsulationHeatTransferCoefficient"];
            // The U-value is settled before the specific type, because the specific type is chosen
            // from the general type and this U-value in W/m²K.
            CalculateInsulationHeatTransferCoefficient(heatTransferCoefficient, general);
            _qPropTE["InsulationSpecificType"].Parse((int)InsulationHandler.CalculateInsulationSpecificType(
                (InsulationGeneralType)general.ToInt(), heatTransferCoefficient.ToDouble(QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin)));

            // Cleared on every pass and set again only for pipe-in-pipe. Switching away from
            // pipe-in-pipe therefore drops the old carrier pipe dimensions that coating,
            // insulation and the diameter checks read.
            CarrierPipeAndPackingDimensions = null;
            var specific = (InsulationSpecificType)_qPropTE["InsulationSpecificType"].ToInt();
            if (InsulationHandler.IsPipeInPipeInsulation(specific))
            {
                // The carrier pipe is sized from the line's standard outside diameter and wall
                // thickness in inches, the water depth in metres, and whether buckle arrestors are
                // fitted.
                CarrierPipeAndPackingDimensions = InsulationHandler.CalculateCarrierPipeAndPackingDimensions(specific,
                    _qPropTE["StandardOD"].ToDouble(QUnitID.Length_Inches), _qPropTE["WallThickness"].ToDouble(QUnitID.Length_Inches), 1,
                    _qPropTE["WaterDepth"].ToDouble(QUnitID.Length_Metres), _qPropTE["BuckleArrestors"].ToBoolean());
            }
        }

        /// <summary>
        /// Returns the three QValues it sets, in the order general type, U-value, specific type.
        /// </summary>
        private QValueList CalculateExportEndInsulation()
        {
            // A flexible riser at a sink end counts as not a sink for insulation purposes.
            var isExportEndTerminationTypeSink = _qPropTE["ExportEndTerminationTypeGeneral"].ToInt() == (int)TerminationTypeGeneral.Sink &&
                                                 _qPropTE["ExportEndTerminationTypeSpecific"].ToInt() != (int)TerminationTypeSpecific.RiserFlexibleLazyS;

            var general = _qPropTE["ExportEndInsulationGeneralType"];
            var heatTransferCoefficient = _qPropTE["ExportEndInsulationHeatTransferCoefficient"];
            var specific = _qPropTE["ExportEndInsulationSpecificType"];

            // The order general type, U-value, specific type matters, because each step reads the
            // value the step before it wrote.
            CalculateInsulationGeneralType(isExportEndTerminationTypeSink, general);
            CalculateInsulationHeatTransferCoefficient(heatTransferCoefficient, general);
            CalculateInsulationSpecificType(isExportEndTerminationTypeSink, specific, general, heatTransferCoefficient);

            // Reset on every pass and set below only for pipe-in-pipe riser insulation, so
            // MaxPipelineRiserOrCarrierPipeDiameterIn and UpdateDiameterValidator see null
            // otherwise.
            _exEndRiserCarrierPipeAndPackingDimensions = null;
            var selected = (InsulationSpecificType)specific.ToInt();
            if (InsulationHandler.IsPipeInPipeInsulation(selected))
            {
                // Sized from the export riser property set, not the line's, so the riser's own
                // diameter, wall, depth and buckle arrestors decide the carrier pipe.
                _exEndRiserCarrierPipeAndPackingDimensions = InsulationHandler.CalculateCarrierPipeAndPackingDimensions(selected,
                    _exportEndRiserProperties["StandardOD"].ToDouble(QUnitID.Length_Inches), _exportEndRiserProperties["WallThickness"].ToDouble(QUnitID.Length_Inches), 1,
                    _exportEndRiserProperties["WaterDepth"].ToDouble(QUnitID.Length_Metres), _exportEndRiserProperties["BuckleArrestors"].ToBoolean());
            }
            // Refreshed after the export end's carrier pipe is known, so the Diameter validator
            // reflects the current pipe-in-pipe state.
            UpdateDiameterValidator();

            return new QValueList(new[] { general, heatTransferCoefficient, specific });
        }

        /// <summary>A riser takes the line's insulation type; a sink end has none.</summary>
        private void CalculateInsulationGeneralType(bool isTerminationTypeSink, QValue insulationGeneralType)
        {
            // The sink branch writes None with ForceParse and does not look at the lock. The other
            // branch copies the line's type only when this end's own type is not locked.
            if (isTerminationTypeSink)
                insulationGeneralType.ForceParse((int)InsulationGeneralType.None);
            else if (!insulationGeneralType.IsLocked)
                insulationGeneralType.Parse(_qPropTE["InsulationGeneralType"].ToInt());
        }

        private void CalculateInsulationHeatTransferCoefficient(QValue heatTransferCoefficient, QValue insulationGeneralType)
        {
            const QUnitID unit = QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin;
            var generalType = (InsulationGeneralType)insulationGeneralType.ToInt();
            // A null U-value is taken as 0 before the checks, so an empty entry goes through the
            // same validity test as a number.
            double current = heatTransferCoefficient.IsNull ? 0 : heatTransferCoefficient.ToDouble(unit);
            bool isValid = InsulationHandler.IsHeatTransferCoefficientValidForInsulationGeneralType(generalType, current, heatTransferCoefficient.IsLocked);
            // InsulationHandler decides both whether the current value fits the general type and
            // which value to keep, taking the lock into account. The chosen value is always
            // written back in W/m²K.
            double toUse = InsulationHandler.HeatTransferCoefficientToUseWPerM2K(current, generalType, heatTransferCoefficient.IsLocked, isValid);
            heatTransferCoefficient.ForceParse(toUse, unit);
        }

        private static void CalculateInsulationSpecificType(bool isTerminationTypeSink, QValue insulationSpecificType, QValue insulationGeneralType, QValue heatTransferCoefficient)
        {
            // A sink end always gets None. Otherwise the type follows from the general type and
            // the U-value, as it does for the line itself.
            var specific = isTerminationTypeSink
                ? InsulationSpecificType.None
                : InsulationHandler.CalculateInsulationSpecificType((InsulationGeneralType)insulationGeneralType.ToInt(),
                    heatTransferCoefficient.ToDouble(QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin));
            insulationSpecificType.ForceParse((int)specific);
        }

        /// <summary>
        /// The diameter may not need a carrier pipe larger than the largest standard size; the
        /// check follows the line's and the risers' pipe-in-pipe insulation.
        /// </summary>
        private void UpdateDiameterValidator()
        {
            // Pipe-in-pipe counts if the line's own type is pipe-in-pipe or if either riser has
            // carrier pipe dimensions.
            bool isPipeInPipe = IsPipeInPipeInsulationSelected || _exEndRiserCarrierPipeAndPackingDimensions != null || _recEndRiserCarrierPipeAndPackingDimensions != null;
            // Too large if any of the three carrier pipes reports it; a missing carrier pipe
            // counts as not too large.
            bool isRequiredDiameterTooLarge =
                (CarrierPipeAndPackingDimensions?.IsRequiredDiameterTooLarge ?? false) ||
                (_exEndRiserCarrierPipeAndPackingDimensions?.IsRequiredDiameterTooLarge ?? false) ||
                (_recEndRiserCarrierPipeAndPackingDimensions?.IsRequiredDiameterTooLarge ?? false);
            // A new validator is created on each call and receives the two flags as values, so it
            // keeps the state of this call until the next refresh.
            _qPropTE["Diameter"].Validator = new PipelineAndFlowlineSharedValidation.DiameterQValueValidator(isPipeInPipe, isRequiredDiameterTooLarge, 72);
        }

        #endregion

        #region Line cost lines

        /// <summary>
        /// Line length in whatever unit the caller asks for.
        /// </summary>
        private double LengthIn(QUnitID unit) => _qPropTE["Length"].ToDouble(unit);

        /// <summary>
        /// The line's nominal steel diameter in inches, read again on every use.
        /// </summary>
        private double NominalDiameterIn => DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);

        /// <summary>
        /// Line pipe is charged over the full line length.
        /// </summary>
        private double CalculateCostQuantityLinePipe(CostCalculationArgs args) => LengthIn(args.RequiredUnit);

        private double CalculateCostUnitRateLinePipe(CostCalculationArgs args)
        {
            return LinePipeUnitRate.GetUnitRate_PerLength(CostDatabase, NominalDiameterIn,
                _qPropTE["StandardOD"].ToDouble(QUnitID.Length_Inches), _qPropTE["WallThickness"].ToDouble(QUnitID.Length_Inches),
                _qPropTE["CladdingThickness"].ToDouble(QUnitID.Length_Inches), (Material)_qPropTE["Material"].ToInt(),
                _qPropTE["BuckleArrestors"].ToBoolean(), args.RequiredUnit);
        }

        /// <summary>The outer surface of the line (or of its carrier pipe), when coated.</summary>
        private double CalculateCostQuantityCoating(CostCalculationArgs args)
        {
            // An uncoated line has zero coating area.
            if (!_qPropTE["CoatingYN"].ToBoolean())
                return 0;
            // With pipe-in-pipe insulation the carrier pipe's outside diameter is the one coated,
            // not the inner pipe's.
            double outerDiameterM = CarrierPipeAndPackingDimensions != null
                ? CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Inches, QUnitID.Length_Metres, CarrierPipeAndPackingDimensions.OuterDiameterIn)
                : _qPropTE["StandardOD"].ToDouble(QUnitID.Length_Metres);
            // Area is π × diameter × length. For example, a 0.3239 m outside diameter over a 10 km
            // line gives 3.1416 × 0.3239 × 10,000 ≈ 10,176 m².
            double areaM2 = Math.PI * outerDiameterM * LengthIn(QUnitID.Length_Metres);
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Area, QUnitID.Area_Square_metre, args.RequiredUnit, areaM2);
        }

        private double CalculateCostUnitRateCoating(CostCalculationArgs args)
        {
            return CoatingHandler.CalculateOffshoreCoatingUnitRate(CostDatabase, (InsulationSpecificType)_qPropTE["InsulationSpecificType"].ToInt(),
                CarrierPipeAndPackingDimensions, NominalDiameterIn, args.RequiredUnit);
        }

        /// <summary>
        /// With no weight coat selected the length is zero.
        /// </summary>
        private double CalculateCostQuantityWeightCoat(CostCalculationArgs args) => IsWeightCoatSelected ? LengthIn(args.RequiredUnit) : 0;

        private double CalculateCostUnitRateWeightCoat(CostCalculationArgs args)
        {
            return WeightCoatHandler.CalculateWeightCoatUnitRate(CostDatabase, NominalDiameterIn, args.RequiredUnit);
        }

        private double CalculateCostQuantityInsulation(CostCalculationArgs args)
        {
            // The full line length when any insulation is selected, zero for None.
            return _qPropTE["InsulationSpecificType"].ToInt() == (int)InsulationSpecificType.None ? 0 : LengthIn(args.RequiredUnit);
        }

        private double CalculateCostUnitRateInsulation(CostCalculationArgs args)
        {
            var specific = (InsulationSpecificType)_qPropTE["InsulationSpecificType"].ToInt();
            // Sets the Insulation line's title from the specific type before pricing it, so the
            // caption follows the current insulation.
            InsulationHandler.SetMainInsulationTitle(_qcvalRoot, "Insulation", specific);
            // The rate also depends on the line length in kilometres and, for pipe-in-pipe, on the
            // carrier pipe dimensions.
            return InsulationHandler.CalculateOffshoreInsulationUnitRate(CostDatabase, specific, CarrierPipeAndPackingDimensions, NominalDiameterIn,
                _qPropTE["StandardOD"].ToDouble(QUnitID.Length_Inches), LengthIn(QUnitID.Length_Kilometres), args.RequiredUnit);
        }

        private double CalculateCostQuantityInsulationPacking(CostCalculationArgs args)
        {
            var specific = (InsulationSpecificType)_qPropTE["InsulationSpecificType"].ToInt();
            // The packing quantity and the packing rate both test
            // IsInsulationPackingLineItemRequired, so a type without packing gives zero for both.
            return InsulationHandler.IsInsulationPackingLineItemRequired(specific) ? LengthIn(args.RequiredUnit) : 0;
        }

        private double CalculateCostUnitRateInsulationPacking(CostCalculationArgs args)
        {
            var specific = (InsulationSpecificType)_qPropTE["InsulationSpecificType"].ToInt();
            if (!InsulationHandler.IsInsulationPackingLineItemRequired(specific))
                return 0;
            return InsulationHandler.CalculatePipeInPipePackingUnitRate(CostDatabase, specific, NominalDiameterIn, args.RequiredUnit);
        }

        /// <summary>Anode mass over the line's outer surface, as for the risers.</summary>
        private double CalculateCostQuantityAnodes(CostCalculationArgs args)
        {
            // Uses the same anode weight formula as the risers, with the line length in metres and
            // the standard outside diameter in inches.
            double weight_kg = TerminationQuantityCalculator.CalculateRiserAnodeWeightKg(_qPropTE["CathodicProtection"].ToBoolean(),
                LengthIn(QUnitID.Length_Metres), _qPropTE["StandardOD"].ToDouble(QUnitID.Length_Inches));
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Mass, QUnitID.Mass_Kilograms, args.RequiredUnit, weight_kg);
        }

        private double CalculateCostUnitRateAnodes(CostCalculationArgs args)
        {
            // The rate is a single cost database item in the requested unit.
            return CostDatabase.GetItem(DataItem.Cost_pivAlCoupledSteelPipelinesCalcAnodeMass, args.RequiredUnit);
        }

        /// <summary>A flexible line needs bend stiffeners where it ends at a shore approach or tie-in.</summary>
        private double CalculateCostQuantityBendStiffener(CostCalculationArgs args)
        {
            double length_m = 0;
            // Only flexible line material gets bend stiffeners; any other material gives zero.
            if (_qPropTE["Material"].ToInt() == (int)Material.Flexible)
            {
                // Each qualifying end adds its own length, so a flexible line with shore
                // approaches at both ends is charged for two stiffeners.
                foreach (var end in new[] { "ExportEnd", "ReceivingEnd" })
                {
                    var general = (TerminationTypeGeneral)_qPropTE[end + "TerminationTypeGeneral"].ToInt();
                    if (general == TerminationTypeGeneral.ShoreApproach || general == TerminationTypeGeneral.PipelineTieIn)
                        length_m += TerminationQuantityCalculator.CalculateCostQuantityBendStiffenerLengthM(
                            (TerminationTypeSpecific)_qPropTE[end + "TerminationTypeSpecific"].ToInt(), general);
                }
            }
            // Lengths are summed in metres and converted once at the end.
            return CoreUnitDatabase.Convert(QUnitCategoryID.LengthMedium, QUnitID.Length_Metres, args.RequiredUnit, length_m);
        }

        private double CalculateCostUnitRateBendStiffener(CostCalculationArgs args)
        {
            return TerminationUnitRateCalculator.BendStiffenerCostUnitRate(NominalDiameterIn, args.RequiredUnit);
        }

        private double CalculateCostQuantityBendRestrictor(CostCalculationArgs args)
        {
            // The restrictor length takes no argument from this pipeline, so the quantity does not
            // depend on material or terminations.
            return CoreUnitDatabase.Convert(QUnitCategoryID.LengthMedium, QUnitID.Length_Metres, args.RequiredUnit,
                TerminationQuantityCalculator.CalculateCostQuantityBendRestrictorLengthM());
        }

        private double CalculateCostUnitRateBendRestrictor(CostCalculationArgs args)
        {
            return TerminationUnitRateCalculator.BendRestrictorCostUnitRate(NominalDiameterIn, args.RequiredUnit);
        }

        /// <summary>Project management hours are those of the design.</summary>
        private double CalculateCostQuantityProjectManagement(CostCalculationArgs args) => CalculateCostQuantityDesign(args);

        /// <summary>Design hours of each end's termination.</summary>
        private double CalculateExportEndTerminationDesignDurationMhrs() =>
            RegionalTechnicalGetItem(DataItem.PipelineDesignMhsTermination, QUnitID.Man_time_Man_hours);

        /// <summary>
        /// Same per-termination design hours as the export end; both ends read the same database
        /// item.
        /// </summary>
        private double CalculateReceivingEndTerminationDesignDurationMhrs() =>
            RegionalTechnicalGetItem(DataItem.PipelineDesignMhsTermination, QUnitID.Man_time_Man_hours);

        /// <summary>Design hours of the ESDVs: the hours of one ESDV for each ESDV the two ends' cost lines count.</summary>
        private double CalculateEsdvDesignDurationMhrs() =>
            RegionalTechnicalGetItem(DataItem.PipelineDesignMhsEsdv, QUnitID.Man_time_Man_hours) *
            ((_qcvalRoot.ReturnQCostValue("ExportEndTerminationSESDVS")?.Quantity ?? 0) +
             (_qcvalRoot.ReturnQCostValue("ReceivingEndTerminationSESDVS")?.Quantity ?? 0));

        /// <summary>
        /// True only for the ShoreApproach general type at the given end prefix, ExportEnd or
        /// ReceivingEnd.
        /// </summary>
        private bool IsShoreApproach(string end) =>
            _qPropTE[end + "TerminationTypeGeneral"].ToInt() == (int)TerminationTypeGeneral.ShoreApproach;

        /// <summary>
        /// Wrapper that fixes the end prefix to ExportEnd.
        /// </summary>
        private double CalculateExportEndShoreApproachMaterialsCostOnly() => CalculateShoreApproachMaterialsCostOnly("ExportEnd");

        /// <summary>
        /// Wrapper that fixes the end prefix to ReceivingEnd.
        /// </summary>
        private double CalculateReceivingEndShoreApproachMaterialsCostOnly() => CalculateShoreApproachMaterialsCostOnly("ReceivingEnd");

        /// <summary>An end's shore approach materials, from the table by the line's nominal diameter, in the kind of shore's column (as the subsea's).</summary>
        private double CalculateShoreApproachMaterialsCostOnly(string end)
        {
            // An end that is not a shore approach has no shore approach materials cost.
            if (!IsShoreApproach(end))
                return 0;
            tblMatShoreApproach column;
            // Cliff or sea wall and fjord each have their own column. Every other specific type,
            // the beach included, reads the beach column.
            switch ((TerminationTypeSpecific)_qPropTE[end + "TerminationTypeSpecific"].ToInt())
            {
                case TerminationTypeSpecific.ShoreApproachCliffSeaWall:
                    column = tblMatShoreApproach.ShoreApproachMaterialsHighCliffSeawallApproach;
                    break;
                case TerminationTypeSpecific.ShoreApproachFjord:
                    column = tblMatShoreApproach.ShoreApproachMaterialsFjordApproach;
                    break;
                default:
                    column = tblMatShoreApproach.ShoreApproachMaterialsBeachApproach;
                    break;
            }
            // The row is found from the line's nominal diameter in inches, and the result is read
            // from the column chosen above.
            return CostDatabase.GetItemFromTable(DataItem.ShoreApproachMaterials, NominalDiameterIn, tblMatShoreApproach.ShoreApproachMaterialsEightInchLine,
                QUnitID.Length_Inches, column, QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>The onshore works of each shore approach end, by the kind of shore.</summary>
        private double CalculateShoreApproachTotalOnshoreConstructionCost()
        {
            // The costs of both ends are added: a line with shore approaches at both ends pays for
            // two sets of onshore works, and a line with none gets 0.
            double cost = 0;
            foreach (var end in new[] { "ExportEnd", "ReceivingEnd" })
            {
                if (!IsShoreApproach(end))
                    continue;
                switch ((TerminationTypeSpecific)_qPropTE[end + "TerminationTypeSpecific"].ToInt())
                {
                    case TerminationTypeSpecific.ShoreApproachCliffSeaWall:
                        cost += CostDatabase.GetItem(DataItem.ShoreApproachOnshoreConstructionCliffSeawall);
                        break;
                    case TerminationTypeSpecific.ShoreApproachFjord:
                        cost += CostDatabase.GetItem(DataItem.ShoreApproachOnshoreConstructionFjord);
                        break;
                    // Any shore approach subtype other than cliff or sea wall and fjord is costed
                    // as a beach.
                    default:
                        cost += CostDatabase.GetItem(DataItem.ShoreApproachOnshoreConstructionBeach);
                        break;
                }
            }
            return cost;
        }

        #endregion

        #region Property names

        /// <summary>The pipeline's inputs and results (its technical property set).</summary>
        public static class PropertyName
        {
            /// <summary>
            /// Each constant's value is its own name, so _qPropTE[PropertyName.Length] and
            /// _qPropTE["Length"] reach the same value. The attribute supplies the key, caption,
            /// value type and unit category that InitCapexPropertiesFromAttributes builds the
            /// property from in Init.
            /// </summary>
            [QValueDefinition(nameof(Length), "Length", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string Length = nameof(Length);
            [QValueDefinition(nameof(DefaultLength), "Default length", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string DefaultLength = nameof(DefaultLength);
            [QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = nameof(WaterDepth);
            [QValueDefinition(nameof(From), "Export component", QValueType.Text)]
            public const string From = nameof(From);
            [QValueDefinition(nameof(To), "Receiving component", QValueType.Text)]
            public const string To = nameof(To);
            /// <summary>
            /// Typed by the FlowType enum; Flow reads it back as an int cast to FlowType.
            /// </summary>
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
            /// <summary>
            /// DefaultPressureLocked is a plain integer, unlike PipelinePressureLocked below, which
            /// is typed by its enum.
            /// </summary>
            [QValueDefinition(nameof(DefaultPressureLocked), "Given pressure end", QValueType.Integer)]
            public const string DefaultPressureLocked = nameof(DefaultPressureLocked);
            [QValueDefinition(nameof(PipelinePressureLocked), "Locked pressure", typeof(PipelinePressureLocked))]
            public const string PipelinePressureLocked = nameof(PipelinePressureLocked);
            [QValueDefinition(nameof(PipelineTemperature), "Fluid temperature", QValueType.Real, QUnitCategoryID.Temperature)]
            public const string PipelineTemperature = nameof(PipelineTemperature);
            /// <summary>
            /// The ints after the enum type name the nine Material members this definition lists,
            /// CarbonSteelX60 through Flexible. Flexible is the value
            /// CalculateCostQuantityBendStiffener tests for.
            /// </summary>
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
            /// <summary>
            /// The export end depth key is abbreviated ExEndRiserWaterDepth, while the receiving
            /// end uses ReceivingEndRiserWaterDepth. Depth keys therefore cannot be built by
            /// prefixing an end name the way termination and insulation keys are.
            /// </summary>
            [QValueDefinition(nameof(ExEndRiserWaterDepth), "Export end riser water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string ExEndRiserWaterDepth = nameof(ExEndRiserWaterDepth);
            /// <summary>
            /// Termination and insulation keys follow the end prefix pattern that
            /// AddTerminationLineItems, IsShoreApproach and CalculateCostQuantityBendStiffener
            /// build from strings, so both ends' keys must keep that exact form.
            /// </summary>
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

            // Working values that PipelineSizing reads and writes while sizing the line and its risers.
            [QValueDefinition(nameof(API), "Oil API gravity", QValueType.Real, QUnitCategoryID.DensityLiquid)]
            public const string API = nameof(API);
            /// <summary>
            /// GasMW has no unit category; Init parses its default of 20 as dimensionless.
            /// </summary>
            [QValueDefinition(nameof(GasMW), "Gas molecular weight", QValueType.Real)]
            public const string GasMW = nameof(GasMW);
            [QValueDefinition(nameof(PLIDinMetres), "Inner diameter", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string PLIDinMetres = nameof(PLIDinMetres);
            [QValueDefinition(nameof(SuperficialGasVelocity), "Superficial gas velocity", QValueType.Real, QUnitCategoryID.SpeedFluid)]
            public const string SuperficialGasVelocity = nameof(SuperficialGasVelocity);
            [QValueDefinition(nameof(SuperficialLiquidVelocity), "Superficial liquid velocity", QValueType.Real, QUnitCategoryID.SpeedFluid)]
            public const string SuperficialLiquidVelocity = nameof(SuperficialLiquidVelocity);
            [QValueDefinition(nameof(GasDensity), "Gas density", QValueType.Real, QUnitCategoryID.DensityGas)]
            public const string GasDensity = nameof(GasDensity);
            [QValueDefinition(nameof(LiquidDensity), "Liquid density", QValueType.Real, QUnitCategoryID.DensityLiquid)]
            public const string LiquidDensity = nameof(LiquidDensity);
            [QValueDefinition(nameof(GasViscosity), "Gas viscosity", QValueType.Real, QUnitCategoryID.ViscosityLiquid)]
            public const string GasViscosity = nameof(GasViscosity);
            [QValueDefinition(nameof(LiquidViscosity), "Liquid viscosity", QValueType.Real, QUnitCategoryID.ViscosityLiquid)]
            public const string LiquidViscosity = nameof(LiquidViscosity);
            [QValueDefinition(nameof(StartPressure), "Start pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string StartPressure = nameof(StartPressure);
            [QValueDefinition(nameof(InletElevationm), "Inlet elevation", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string InletElevationm = nameof(InletElevationm);
            [QValueDefinition(nameof(OutletElevationm), "Outlet elevation", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string OutletElevationm = nameof(OutletElevationm);
            [QValueDefinition(nameof(BBInputPipelength), "Segment length", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string BBInputPipelength = nameof(BBInputPipelength);
            [QValueDefinition(nameof(InclinationAngle), "Inclination angle", QValueType.Real)]
            public const string InclinationAngle = nameof(InclinationAngle);
            [QValueDefinition(nameof(CalculateInlet), "Calculate inlet", QValueType.Boolean)]
            public const string CalculateInlet = nameof(CalculateInlet);
        }

        /// <summary>The decommissioning inputs (the decommissioning property set).</summary>
        public static class DecommPropertyName
        {
            /// <summary>
            /// Decommissioning keys live in a separate property set built by
            /// InitDecomPropertiesFromAttributes. A name that appears both here and in
            /// PropertyName, such as Diameter, therefore refers to two different values.
            /// </summary>
            [QValueDefinition(nameof(PipelineLength), "Pipeline length", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string PipelineLength = nameof(PipelineLength);
            [QValueDefinition(nameof(Diameter), "Diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter)]
            public const string Diameter = nameof(Diameter);
            /// <summary>
            /// OuterDiameter and StandardOD carry the same caption but are separate keys.
            /// </summary>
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
            /// <summary>
            /// The decommissioning flow type uses PipelineDecommFlowType, not the design FlowType.
            /// </summary>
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

        /// <summary>
        /// The setter swaps the whole property set. Members of this class read _qPropTE on every
        /// access, so they use the new set from then on.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// The setter replaces the root cost value, which ResetQCostValues rebuilds anyway on each
        /// cost pass.
        /// </summary>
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
            // Returns a new metrics section on each call.
            return new PipelineMetrics();
        }

        QFieldDevSubComponent ISubComponentCostSheetHost.GetSubComponent(string lineItemName, out string missingMessage)
        {
            // The message is always empty, even when no sub-component matches the name and null is
            // returned.
            missingMessage = "";
            return SubProject.FindSubComponentByName(lineItemName);
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            // Passes the SubComponentType enum, the set of sub-component kinds this pipeline
            // creates.
            RemoveInvalidSubComponentProxies(typeof(SubComponentType));
        }

        #endregion
    }
}
