/*
 * Builds the topside cost sheet as a tree of QCostValue lines. A TotalCost root holds categories
 * for equipment, materials, fabrication, installation, hook-up and commissioning, design and
 * project management, insurance and certification, and contingency. ResetQCostValues replaces the
 * _qcvalRoot field with a fresh tree, attaching each line through AddLineItem on its parent and
 * registering most priced lines through CostValueIndexedListAdd. Percentage lines such as freight,
 * loadout, certification, insurance and contingency carry a PercentageOf key naming another line
 * in the same tree, so those keys and their target line keys must stay in step. Units, indent
 * levels, page breaks and rounding are set on each line as it is created.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Component
{
    public partial class Topside : QFieldDevComponent, 
        IQTechnicalEngine, 
        IQCostEngine, 
        IContainerComponent, 
        IComponentGasLift,
        IComponentSuperstructure,
        IComponentOperatingWeight, 
        IComponentHasManHoursSubCostSheetsGeneral,
        IScheduleComponent,
        ILicensedComponent,
        IQDecommTechnicalEngine,
        IQDecommCostEngine,
        IQDecommContainerComponent,
        IRecalculable,
        IQDecommDefaultCostEngine,
        IPipelineEndpoint,
        IPowerCableEndpoint,
        IEquipmentList, 
        IComponentMetricsSectionProvider,
        ILease,
        IVersionCompatibilityMissingQValue,
        ISubComponentCostSheetHost, // to support SubComponentCostSheet
        IGasTurbineCount,
        ICompressorCount,
        IEquipmentCount
    {
        #region Cost Engine

        /// <summary>
		/// Reset all the QCostValues.
		/// </summary>
        private void ResetQCostValues()
        {
            // The indexed list is emptied before the tree is rebuilt, so the
            // CostValueIndexedListAdd calls below fill it from the new tree rather than on top of
            // lines registered by an earlier call.
            CostValueIndexedListClear();
            
            // Assigning a new object replaces the field, so any code still holding the previous
            // root keeps the old tree and must read _qcvalRoot again after a reset to see the new
            // lines.
            _qcvalRoot = new QCostValue();
            // qcvalCategory, qcvalSubCategory and qcvalLine are reassigned from AddLineItem
            // results throughout, so each holds the latest category, subgroup or line that the
            // following calls attach to or adjust.
            QCostValue qcvalCategory = new QCostValue();
            QCostValue qcvalSubCategory = new QCostValue();
            QCostValue qcvalLine = new QCostValue();
            QCostValue qcvalLineChild = new QCostValue();
            
            /*
             * This should be updated whenever new line items are needed on the costsheets
             */
            _qcvalRoot.Init("TotalCost","TOTAL COST",QCostValue.QCostValueType.GroupTotal);
            // Set only on the root; no category or line in this method sets HasSubCostSheets.
            _qcvalRoot.HasSubCostSheets = true;
            
            #region Equipment
            // PageBreak is set in exactly three places in this tree: this Equipment category, the
            // gas metering line and the Installation category.
            qcvalCategory = _qcvalRoot.AddLineItem("Equipment","Equipment",QCostValue.QCostValueType.GroupTotal);
            qcvalCategory.PageBreak = true;
            
            #region Equipment Wet
            // EquipmentSubTotal groups every equipment line from Manifolding down to Electrical
            // buildings. The freight line at the end of the region is its sibling inside Equipment
            // and points back at this key.
            qcvalSubCategory = qcvalCategory.AddLineItem("EquipmentSubTotal","EquipmentSubTotal",QCostValue.QCostValueType.GroupTotal);
            // The Manifolding, Oil export, Gas compression and Water injection titles are created
            // but not registered in the indexed list. The Oil processing, Gas processing, Power
            // and Facilities for subsea titles are registered.
            qcvalLine = qcvalSubCategory.AddLineItem("ManifoldingSectionTitle","Manifolding",QCostValue.QCostValueType.GroupTitle,QUnitCategoryID.MassLarge);
            // Priced equipment lines use UnitRateQuantity with a MassLarge unit, and IndentLevel 1
            // places them one step under the preceding title.
            qcvalLine = qcvalSubCategory.AddLineItem("EqpPlatXmasTreesAndSpools","Platform xmas trees and spools",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            // Each registered line is passed to CostValueIndexedListAdd right after it is created.
            // The root, the categories, the subtotal groups, some titles and the freight, loadout,
            // certification, insurance and contingency lines are only reachable through the tree.
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("Manifolds","Manifolds",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("Accessories","Accessories",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            // Adds one line for each cost value returned by _MultiPhaseMeterHelper, between
            // Accessories and the pig launcher line. If the helper returns none, nothing is added
            // here and Accessories is followed directly by ManifoldPigging.
            foreach(QCostValue mfmLine in _MultiPhaseMeterHelper.GetMFMCostValues())
            {
                // Uses the AddLineItem overload that takes a QCostValue instead of a key, text and
                // type. The returned line is then indented and registered like its neighbours.
                qcvalLine = qcvalSubCategory.AddLineItem(mfmLine);
                qcvalLine.IndentLevel = 1;
                CostValueIndexedListAdd(qcvalLine);
            }
            qcvalLine = qcvalSubCategory.AddLineItem("ManifoldPigging","Subsea pig launchers and receivers",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 

            // The oil processing title is registered. Its children, from Separation through plate
            // & frame cooling, are priced lines at indent 1.
            qcvalLine = qcvalSubCategory.AddLineItem("OilProcessing","Oil processing",QCostValue.QCostValueType.GroupTitle,QUnitCategoryID.MassLarge);
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("Separation","Separation",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("Dehyration","Dehydration",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            // The display text comes from ShellAndTubeHeatingCostValueDisplayName instead of a
            // literal. The oil export, water injection electric pump, VFD controller, OtsgSteamGen
            // and subsea facility lines further down do the same with their own members.
            qcvalLine = qcvalSubCategory.AddLineItem("Heating",ShellAndTubeHeatingCostValueDisplayName,QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("SATCooling","Shell & tube cooling",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge);
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("FFCooling","Fin fan cooling",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge);
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("PheHeating","Plate & frame heating",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("PheCooling","Plate & frame cooling",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge);
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            
            qcvalLine = qcvalSubCategory.AddLineItem("OilExportSectionTitle","Oil export",QCostValue.QCostValueType.GroupTitle,QUnitCategoryID.MassLarge);
            // In the oil export lines, registration comes before IndentLevel, the reverse of the
            // lines above. Both are still set on the same qcvalLine before it is reassigned.
            qcvalLine = qcvalSubCategory.AddLineItem("OilExport",OilExportCostValueDisplayName,QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine.IndentLevel = 1;
            // The export oil pig launcher sits in the oil export group. The matching export gas
            // pig launcher is placed among the gas compression lines further down.
            qcvalLine = qcvalSubCategory.AddLineItem("ExportOilPigLauncher","Export oil pig launcher",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge);
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine.IndentLevel = 1;
            qcvalLine = qcvalSubCategory.AddLineItem("OilExportDryOilTank","Dry oil tank",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine.IndentLevel = 1;
            #region Gas
            // Gas processing headings take their text from GasProcessingLineItem.Description and
            // use default(QUnitCategoryID) as their unit instead of MassLarge. They are registered
            // and nested: sub-headings sit at indent 1 and their equipment at indent 2.
            qcvalLine = qcvalSubCategory.AddLineItem("GasProcessing",GasProcessingLineItem.Description(GasProcessingLineItem.Id.Heading),QCostValue.QCostValueType.GroupTitle,default(QUnitCategoryID)); 
            CostValueIndexedListAdd(qcvalLine); 
            // Gas cooling is a second-level heading, a GroupTitle at indent 1, with its water and
            // air cooling lines beneath it at indent 2.
            qcvalLine = qcvalSubCategory.AddLineItem("GasCooling",GasProcessingLineItem.Description(GasProcessingLineItem.Id.GasCoolingHeading),QCostValue.QCostValueType.GroupTitle,default(QUnitCategoryID)); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("GasCoolingWater",GasProcessingLineItem.Description(GasProcessingLineItem.Id.GasCoolingWater),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("GasCoolingAir",GasProcessingLineItem.Description(GasProcessingLineItem.Id.GasCoolingAir),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            // Mercury removal has its own heading at indent 1 and a single unit line at indent 2.
            qcvalLine = qcvalSubCategory.AddLineItem("MercuryRemovalHeading",GasProcessingLineItem.Description(GasProcessingLineItem.Id.MercuryRemovalHeading),QCostValue.QCostValueType.GroupTitle,default(QUnitCategoryID)); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("MercuryRemoval",GasProcessingLineItem.Description(GasProcessingLineItem.Id.MercuryRemovalUnit),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            // The acid gas removal heading covers three groups of indent 2 lines in one list. The
            // first is the membrane set: pre-treatment, membrane, compressors and drivers,
            // scrubbers and coolers. The second is a single amine line, and the third is the zinc
            // oxide vessel and bed lines.
            qcvalLine = qcvalSubCategory.AddLineItem("AcidGasRemoval",GasProcessingLineItem.Description(GasProcessingLineItem.Id.AcidGasRemovalHeading),QCostValue.QCostValueType.GroupTitle,default(QUnitCategoryID)); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("AcidGasRemovalMemPre",GasProcessingLineItem.Description(GasProcessingLineItem.Id.AcidGasRemovalMemPreTreat),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("AcidGasRemovalMemMem",GasProcessingLineItem.Description(GasProcessingLineItem.Id.AcidGasRemovalMemMembrane),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("AcidGasRemovalMemCompressorsAndDrivers",GasProcessingLineItem.Description(GasProcessingLineItem.Id.AcidGasRemovalMemCompressorsAndDrivers),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("AcidGasRemovalMemScrubbers",GasProcessingLineItem.Description(GasProcessingLineItem.Id.AcidGasRemovalMemScrubbers),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("AcidGasRemovalMemCoolers",GasProcessingLineItem.Description(GasProcessingLineItem.Id.AcidGasRemovalMemCoolers),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("AcidGasRemovalAmine",GasProcessingLineItem.Description(GasProcessingLineItem.Id.AcidGasRemovalAmine),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("AcidGasRemovalZincOxideVessel",GasProcessingLineItem.Description(GasProcessingLineItem.Id.AcidGasRemovalZincOxideVessel),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("AcidGasRemovalZincOxideBed",GasProcessingLineItem.Description(GasProcessingLineItem.Id.AcidGasRemovalZincOxideBed),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            // The key Dehydration belongs to gas processing and is a different string from the oil
            // processing key Dehyration above. Both are registered, so each must be matched as
            // written.
            qcvalLine = qcvalSubCategory.AddLineItem("Dehydration",GasProcessingLineItem.Description(GasProcessingLineItem.Id.DehydrationHeading),QCostValue.QCostValueType.GroupTitle,default(QUnitCategoryID)); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            // Gas dehydration lists DehydrationGlycol, DehydrationMolSieveVessel and
            // DehydrationMolSieveBed, each at indent 2.
            qcvalLine = qcvalSubCategory.AddLineItem("DehydrationGlycol",GasProcessingLineItem.Description(GasProcessingLineItem.Id.DehydrationGlycol),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("DehydrationMolSieveVessel",GasProcessingLineItem.Description(GasProcessingLineItem.Id.DehydrationMolSieveVessel),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("DehydrationMolSieveBed",GasProcessingLineItem.Description(GasProcessingLineItem.Id.DehydrationMolSieveBed),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            // The Dewpointing heading groups the DewpointingLTS, DewpointingRefrig and
            // DewpointingTurboExpander lines at indent 2.
            qcvalLine = qcvalSubCategory.AddLineItem("Dewpointing",GasProcessingLineItem.Description(GasProcessingLineItem.Id.DewpointingHeading),QCostValue.QCostValueType.GroupTitle,default(QUnitCategoryID)); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("DewpointingLTS",GasProcessingLineItem.Description(GasProcessingLineItem.Id.DewpointingLts),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("DewpointingRefrig",GasProcessingLineItem.Description(GasProcessingLineItem.Id.DewpointingRefrigeration),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("DewpointingTurboExpander",GasProcessingLineItem.Description(GasProcessingLineItem.Id.DewpointingTurboExpander),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 2;
            CostValueIndexedListAdd(qcvalLine); 
            // Stabiliser and Metering are priced lines directly under the Gas processing heading
            // at indent 1, following the last indent 2 group.
            qcvalLine = qcvalSubCategory.AddLineItem("Stabiliser",GasProcessingLineItem.Description(GasProcessingLineItem.Id.Stabiliser),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("Metering",GasProcessingLineItem.Description(GasProcessingLineItem.Id.GasMetering),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            // This is the only priced line in the tree with PageBreak set; the other two page
            // breaks are on categories.
            qcvalLine.PageBreak = true;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("GasCompression","Gas compression",QCostValue.QCostValueType.GroupTitle,QUnitCategoryID.MassLarge); 
            // Compressor lines come in four sets, Flash, Export, Lift and Injection, each with
            // compressors and drivers, scrubbers and coolers. CompressorLineItem.Description
            // builds each text from the type and item pair, and the export gas pig launcher sits
            // between the export and lift sets.
            qcvalLine = qcvalSubCategory.AddLineItem("GasCompressionFlashCompressorsAndDrivers",CompressorLineItem.Description(CompressorLineItem.Type.Flash,CompressorLineItem.Item.CompressorsAndDrivers),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("GasCompressionFlashScrubbers",CompressorLineItem.Description(CompressorLineItem.Type.Flash,CompressorLineItem.Item.Scrubbers),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("GasCompressionFlashCoolers",CompressorLineItem.Description(CompressorLineItem.Type.Flash,CompressorLineItem.Item.Coolers),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("GasCompressionExportCompressorsAndDrivers",CompressorLineItem.Description(CompressorLineItem.Type.Export,CompressorLineItem.Item.CompressorsAndDrivers),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("GasCompressionExportScrubbers",CompressorLineItem.Description(CompressorLineItem.Type.Export,CompressorLineItem.Item.Scrubbers),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("GasCompressionExportCoolers",CompressorLineItem.Description(CompressorLineItem.Type.Export,CompressorLineItem.Item.Coolers),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("GasCompressionExportPigLauncher","Export gas pig launcher",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine.IndentLevel = 1;
            qcvalLine = qcvalSubCategory.AddLineItem("GasCompressionLiftCompressorsAndDrivers",CompressorLineItem.Description(CompressorLineItem.Type.Lift,CompressorLineItem.Item.CompressorsAndDrivers),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("GasCompressionLiftScrubbers",CompressorLineItem.Description(CompressorLineItem.Type.Lift,CompressorLineItem.Item.Scrubbers),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("GasCompressionLiftCoolers",CompressorLineItem.Description(CompressorLineItem.Type.Lift,CompressorLineItem.Item.Coolers),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("GasCompressionInjectionCompressorsAndDrivers",CompressorLineItem.Description(CompressorLineItem.Type.Injection,CompressorLineItem.Item.CompressorsAndDrivers),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("GasCompressionInjectionScrubbers",CompressorLineItem.Description(CompressorLineItem.Type.Injection,CompressorLineItem.Item.Scrubbers),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("GasCompressionInjectionCoolers",CompressorLineItem.Description(CompressorLineItem.Type.Injection,CompressorLineItem.Item.Coolers),QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge);
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            #endregion
            #region Water
            // The water injection lines sit under a title that is not registered. The electric
            // drive pump and the air- and water-cooled VFD controller lines take their text from
            // display name members.
            qcvalLine = qcvalSubCategory.AddLineItem("WaterInjection","Water injection",QCostValue.QCostValueType.GroupTitle,QUnitCategoryID.MassLarge); 
            qcvalLine = qcvalSubCategory.AddLineItem("WaterInjectionFineFilters","Fine filters",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("WaterInjectionDeaerator","Deaerator",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("WaterInjectionFiltration","Filtration",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("WaterInjectionSulphateRemoval","Sulphate removal",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("WaterInjectionPumpTurbineDrive","Pumps and turbine drivers",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("WaterInjectionPumpElectricDrive",WaterInjectionPumpCostValueDisplayName,QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("WaterInjectionAirCooledVFDController",WaterInjectionAirCooledVfdControllerDisplayName,QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("WaterInjectionWaterCooledVFDController",WaterInjectionWaterCooledVfdControllerDisplayName,QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            #endregion
            // No IndentLevel is assigned to the lines from control and communications through
            // flare structure, unlike the lines under titles above them.
            qcvalLine = qcvalSubCategory.AddLineItem("CommsControl","Control and communications",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("DrillingFacilities","Drilling facilities",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("Quarters","Quarters and helideck",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("BlastWall","Blast wall",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            // Process utilities is the only line in this tree with the
            // QuantityAndCostOnlySubComponent type. Its key contains a space and is identical to
            // its display text.
            qcvalLine = qcvalSubCategory.AddLineItem("Process utilities","Process utilities",QCostValue.QCostValueType.QuantityAndCostOnlySubComponent,QUnitCategoryID.MassLarge);
            CostValueIndexedListAdd(qcvalLine);
            qcvalLine = qcvalSubCategory.AddLineItem("FlareStructure","Flare structure",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 

            #region Power
            // Power is a registered title. Generation, distribution, emergency power, the
            // auxiliary solar PV panel and battery systems, the uninterruptible power supply and
            // the battery system all sit beneath it at indent 1.
            qcvalLine = qcvalSubCategory.AddLineItem("Power","Power",QCostValue.QCostValueType.GroupTitle,QUnitCategoryID.MassLarge);
            CostValueIndexedListAdd(qcvalLine);

            qcvalLine = qcvalSubCategory.AddLineItem("PowerGeneration","Power generation",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("PowerDistribution","Power distribution",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("PowerEmergency","Emergency power",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine);
            // The auxiliary solar PV battery line is separate from the Battery system line further
            // down, which has its own key and its own rounding.
            qcvalLine = qcvalSubCategory.AddLineItem("AuxiliarySolarPVPanelSystem","Auxiliary solar PV panel system",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine);
            qcvalLine = qcvalSubCategory.AddLineItem("AuxiliarySolarPVBatterySystem","Auxiliary solar PV battery system",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine);

            // RoundToDP is 1 only on the uninterruptible power supply and Battery system lines; no
            // other line in this method sets it.
            qcvalLine = qcvalSubCategory.AddLineItem("UninterruptiblePowerSupply","Uninterruptible power supply",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            qcvalLine.RoundToDP = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("Battery system","Battery system",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            qcvalLine.RoundToDP = 1;
            CostValueIndexedListAdd(qcvalLine); 
            #endregion

            // Waste heat recovery and the three OTSG lines continue at indent 1 after the Power
            // lines, with no new title above them.
            qcvalLine = qcvalSubCategory.AddLineItem("WasteHeatRecovery","Waste heat recovery",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("OtsgUnit","OTSG unit",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("OtsgPlant","OTSG plant",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("OtsgSteamGen",SteamTurbineWeightDisplayName,QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            qcvalLine.IndentLevel = 1;
            CostValueIndexedListAdd(qcvalLine);
            // Facilities for subsea is a registered title. The three lines after it take their
            // text from display name members and have keys ending in 2.
            qcvalLine = qcvalSubCategory.AddLineItem("FacilitiesForSubsea","Facilities for subsea",QCostValue.QCostValueType.GroupTitle,QUnitCategoryID.MassLarge);
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("FacilitiesForSubseaDeh2",FacilitiesForSubseaDehCostValueDisplayName,QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge);
            CostValueIndexedListAdd(qcvalLine);
            qcvalLine.IndentLevel = 1;
            qcvalLine = qcvalSubCategory.AddLineItem("FacilitiesForSubseaEhtf2",FacilitiesForSubseaEhtfCostValueDisplayName,QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine.IndentLevel = 1;
            qcvalLine = qcvalSubCategory.AddLineItem("FacilitiesForSubseaMppProcessControlModule2",FacilitiesForSubseaMppCostValueDisplayName,QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine);
            qcvalLine.IndentLevel = 1;
            // Electrical buildings is the last line of EquipmentSubTotal and has no IndentLevel
            // set.
            qcvalLine = qcvalSubCategory.AddLineItem("ElectricalBuildings","Electrical buildings",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            
            
            #endregion
            // Freight is added to the Equipment category rather than to EquipmentSubTotal, so it
            // sits outside the group it is a percentage of. It takes default(QUnitCategoryID) as
            // its unit and is not registered.
            qcvalLine = qcvalCategory.AddLineItem("FreightEquip","Freight",QCostValue.QCostValueType.Percent,default(QUnitCategoryID));
            // This string must equal the key given to the subtotal group at the start of the
            // Equipment region; renaming either one alone leaves them unmatched.
            qcvalLine.PercentageOf = "EquipmentSubTotal";
            #endregion
            #region Materials
            // Materials follows the equipment pattern: a subgroup of six lines (primary and
            // secondary steel, piping, electrical, instruments and others), then a freight
            // percentage of that subgroup, all in MassLarge.
            qcvalCategory = _qcvalRoot.AddLineItem("Materials","Materials",QCostValue.QCostValueType.GroupTotal);
            // The subgroup's key, MaterialSubTotal, differs from its display text,
            // MaterialsSubTotal. The freight line's PercentageOf uses the key.
            qcvalSubCategory = qcvalCategory.AddLineItem("MaterialSubTotal","MaterialsSubTotal", QCostValue.QCostValueType.GroupTotal);
            qcvalLine = qcvalSubCategory.AddLineItem("PrimarySteelMat","Primary steel",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("SecondarySteelMat","Secondary steel",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("PipingMat","Piping",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("ElectricalMat","Electrical",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("InstrumentsMat","Instruments",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("OthersMat","Others",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            // A second freight line, keyed FreightMat, so its key does not clash with FreightEquip
            // although both display as Freight.
            qcvalLine = qcvalCategory.AddLineItem("FreightMat","Freight",QCostValue.QCostValueType.Percent,default(QUnitCategoryID));
            qcvalLine.PercentageOf = "MaterialSubTotal";
            #endregion
            #region Fabrication
            // The fabrication subgroup has seven lines, the six material headings plus an
            // equipment line, and its loadout and seafasten percentage is taken of
            // FabricationSubTotal.
            qcvalCategory = _qcvalRoot.AddLineItem("Fabrication","Fabrication",QCostValue.QCostValueType.GroupTotal);
            qcvalSubCategory = qcvalCategory.AddLineItem("FabricationSubTotal","Subtotal", QCostValue.QCostValueType.GroupTotal);
            qcvalLine = qcvalSubCategory.AddLineItem("PrimarySteelFab","Primary steel",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("SecondarySteelFab","Secondary steel",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("EquipmentFab","Equipment",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("PipingFab","Piping",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("ElectricalFab","Electrical",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("InstrumentsFab","Instruments",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalSubCategory.AddLineItem("OthersFab","Others",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.MassLarge); 
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalCategory.AddLineItem("LoadoutAndSeafasten","Loadout and seafasten",QCostValue.QCostValueType.Percent,default(QUnitCategoryID));
            qcvalLine.PercentageOf = "FabricationSubTotal";
            #endregion
            #region Installation
            // Installation has no subtotal group: its lines hang directly off the category and are
            // measured in DurationDays. Transport from the fabrication yard and each vessel appear
            // twice, once for activity days and once for mob / demob days.
            qcvalCategory = _qcvalRoot.AddLineItem("Installation","Installation",QCostValue.QCostValueType.GroupTotal);
            qcvalCategory.PageBreak = true;
            qcvalLine = qcvalCategory.AddLineItem("InstallTransportFromFabWithoutMobDemob","Transport from fabrication yard", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalCategory.AddLineItem("InstallTransportFromFabMobDemob","Transport from fabrication yard mob / demob", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            CostValueIndexedListAdd(qcvalLine);
            qcvalLine = qcvalCategory.AddLineItem("InstallBargeActivityDays","Barge", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalCategory.AddLineItem("InstallBargeMobDemobDays","Barge mob / demob", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalCategory.AddLineItem("InstallLargeAhtsActivityDays","Large AHTS vessel", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalCategory.AddLineItem("InstallLargeAhtsMobDemobDays","Large AHTS vessel mob / demob", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalCategory.AddLineItem("InstallMediumAhtsActivityDays","Medium AHTS vessel", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalCategory.AddLineItem("InstallMediumAhtsMobDemobDays","Medium AHTS vessel mob / demob", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalCategory.AddLineItem("InstallHeavyLiftVesselActivityDays","Heavy lift vessel", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            CostValueIndexedListAdd(qcvalLine); 
            qcvalLine = qcvalCategory.AddLineItem("InstallHeavyLiftVesselMobDemobDays","Heavy lift vessel mob / demob", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            CostValueIndexedListAdd(qcvalLine); 
            #endregion
            #region HUC
            // The hook-up and commissioning category holds at-shore, inshore and offshore lines
            // plus a flotel line, with no subtotal group and no percentage line.
            qcvalCategory = _qcvalRoot.AddLineItem("HUC","Hook-up and commissioning",QCostValue.QCostValueType.GroupTotal);
            // HUC and project management lines are not added to the indexed list, so they are not
            // listed for costing like the lines above; the design line is, as DesignProjMan reads
            // its man-hours back from the cost sheet. The flotel line uses the
            // Installation category, while its neighbours use HookupAndCommissioning.
            qcvalLine = qcvalCategory.AddLineItem("AtShoreHUC","Atshore HUC",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.ManHours);
            qcvalLine = qcvalCategory.AddLineItem("InShoreHUC","Inshore HUC",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.ManHours);
            qcvalLine = qcvalCategory.AddLineItem("OffshoreHUC","Offshore HUC",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.ManHours);
            qcvalLine = qcvalCategory.AddLineItem("HUCFlotel","HUC accommodation (flotel)",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.DurationDays);
            #endregion
            #region Proj Management
            // Design and project management lines are priced in ManHours and hang directly off the
            // category, with no subtotal group.
            qcvalCategory = _qcvalRoot.AddLineItem("DesignProjMan","Design & Project management",QCostValue.QCostValueType.GroupTotal);
            qcvalLine = qcvalCategory.AddLineItem("Design","Design",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.ManHours);
            CostValueIndexedListAdd(qcvalLine);
            qcvalLine = qcvalCategory.AddLineItem("ProjMan","Project management",QCostValue.QCostValueType.UnitRateQuantity,QUnitCategoryID.ManHours);
            #endregion
            #region Certification and Insurance
            // An invisible cost-only entry on the root with an empty display text. Its key is the
            // one the certification and insurance percentages name, and it is placed after the
            // design category and before InsCert.
            qcvalCategory = _qcvalRoot.AddLineItem("SubTotalMinusContinCert","",QCostValue.QCostValueType.CostOnlyInvisible);
            // The value returned for the invisible entry is overwritten at once, since nothing is
            // attached beneath it.
            qcvalCategory = _qcvalRoot.AddLineItem("InsCert","Insurance & Certification",QCostValue.QCostValueType.GroupTotal);
            // Certification and insurance use the Percent form without a unit argument, unlike the
            // freight and loadout percentages, which pass default(QUnitCategoryID).
            qcvalLine = qcvalCategory.AddLineItem("Certification", "Certification",QCostValue.QCostValueType.Percent);
            qcvalLine.PercentageOf = "SubTotalMinusContinCert";
            qcvalLine = qcvalCategory.AddLineItem("Insurance","Insurance",QCostValue.QCostValueType.Percent);
            qcvalLine.PercentageOf = "SubTotalMinusContinCert";
            #endregion
            #region Contingency
            // A second invisible entry, placed after InsCert, whose key the contingency percentage
            // names. The root therefore holds two such entries, one before insurance and
            // certification and one before contingency.
            qcvalCategory = _qcvalRoot.AddLineItem("SubTotalMinusContingency","",QCostValue.QCostValueType.CostOnlyInvisible);
            qcvalCategory = _qcvalRoot.AddLineItem("ContingTot","Contingency",QCostValue.QCostValueType.GroupTotal);
            // Contingency is the last line added to the tree, a percentage of the
            // SubTotalMinusContingency entry just above its category.
            qcvalLine = qcvalCategory.AddLineItem("Contingency", "Contingency",QCostValue.QCostValueType.Percent);
            qcvalLine.PercentageOf = "SubTotalMinusContingency";
            #endregion
        }
        #endregion


    }
}
