/*
 * Computes one bulk type's total for a production facility by multiplying equipment quantities by
 * regional factors and adding the results. The static constructor runs once when the class loads.
 * It fills a shared table that maps a line item, an optional sub-item and a bulk type to a
 * database item. GetBulkFactor turns one table entry into a number by reading that item from the
 * regional reader given to the constructor. CalculateBulks walks a fixed list of line items, reads
 * each quantity from the facility or one of its sub-components, and scales it by the matching
 * factor. A few items skip the table and pick their database item from facility settings instead:
 * CO2 membrane stage count, compressor driver and cooler types, and the sulphate removal filter
 * option.
 */
using System;
using System.Collections.Generic;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Turns facility equipment quantities into bulk weights by multiplying them with regional
	/// per-type factors. The mapping from line item and bulk type to database item is fixed when
	/// the class loads.
	/// </summary>
	internal class ProductionFacilityBulks
	{
		/// <summary>
		/// This is shared by every instance and filled only by the static constructor. Lookups rely
		/// on it staying unchanged afterwards.
		/// </summary>
		private static Dictionary<string, BulkData> _Data = new Dictionary<string, BulkData>();
		/// <summary>
		/// Supplies every factor value. It is set only by the constructor and must not be null,
		/// because GetBulkFactor, the membrane stage lookup and the sulphate removal filter lookup
		/// all call it with no check.
		/// </summary>
		private DBReader _RegionalTechnicalDatabase;

		/// <summary>
		/// This registers one factor for each equipment line item and each of the five bulk types.
		/// A line item missing any bulk type would make GetBulkFactor throw for that type.
		/// </summary>
		static ProductionFacilityBulks()
		{
			// Manifolds
			AddBulkDataItem("EqpManifolds", BulkType.Steelwork, DataItem.ProdFacManifoldSteelwork);
			// Each group below registers one line item five times, once per bulk type. Only the
			// bulk type and the database item change between the five calls.
			AddBulkDataItem("EqpManifolds", BulkType.Piping, DataItem.ProdFacManifoldPiping);
			AddBulkDataItem("EqpManifolds", BulkType.Electrical, DataItem.ProdFacManifoldElectric);
			AddBulkDataItem("EqpManifolds", BulkType.Instruments, DataItem.ProdFacManifoldInstrument);
			AddBulkDataItem("EqpManifolds", BulkType.Others, DataItem.ProdFacManifoldOthers);

			// Accessories
			AddBulkDataItem("EqpAccessories", BulkType.Steelwork, DataItem.ProdFacAccessorySteelwork);
			// GetBulkFactor reads whichever database item is given here for this line item and
			// bulk. Nothing checks that an item's name matches its bulk type, so swapping two
			// items within a group would quietly move factors between bulk types.
			AddBulkDataItem("EqpAccessories", BulkType.Piping, DataItem.ProdFacAccessoryPiping);
			AddBulkDataItem("EqpAccessories", BulkType.Electrical, DataItem.ProdFacAccessoryElectric);
			AddBulkDataItem("EqpAccessories", BulkType.Instruments, DataItem.ProdFacAccessoryInstrument);
			AddBulkDataItem("EqpAccessories", BulkType.Others, DataItem.ProdFacAccessoryOthers);

			// Multiphase Metering
			AddBulkDataItem("EqpMultiphaseMetering", BulkType.Steelwork, DataItem.ProdFacMetFacSteelwork);
			AddBulkDataItem("EqpMultiphaseMetering", BulkType.Piping, DataItem.ProdFacMetFacPiping);
			AddBulkDataItem("EqpMultiphaseMetering", BulkType.Electrical, DataItem.ProdFacMetFacElectric);
			AddBulkDataItem("EqpMultiphaseMetering", BulkType.Instruments, DataItem.ProdFacMetFacInstrument);
			AddBulkDataItem("EqpMultiphaseMetering", BulkType.Others, DataItem.ProdFacMetFacOthers);

			// Separation
			AddBulkDataItem("EqpOPSeparation", BulkType.Steelwork, DataItem.ProdFacSepSteelwork);
			// In CalculateBulks the line item string is used twice: as the factor key here and as
			// the cost value name for the quantity. For example, with Bulk = Piping,
			// CalculateBulks multiplies the "EqpOPSeparation" tonnage by the value of
			// ProdFacSepPiping. Renaming a line item therefore means renaming it in both places.
			AddBulkDataItem("EqpOPSeparation", BulkType.Piping, DataItem.ProdFacSepPiping);
			AddBulkDataItem("EqpOPSeparation", BulkType.Electrical, DataItem.ProdFacSepElectric);
			AddBulkDataItem("EqpOPSeparation", BulkType.Instruments, DataItem.ProdFacSepInstrument);
			AddBulkDataItem("EqpOPSeparation", BulkType.Others, DataItem.ProdFacSepOthers);
							
			// Dehydration
			AddBulkDataItem("EqpOPDehydration", BulkType.Steelwork, DataItem.ProdFacDehFacSteelwork);
			// Desalting further down registers these same five dehydration items. One regional
			// value per bulk type therefore drives both line items, although their tonnages are
			// read separately.
			AddBulkDataItem("EqpOPDehydration", BulkType.Piping, DataItem.ProdFacDehFacPiping);
			AddBulkDataItem("EqpOPDehydration", BulkType.Electrical, DataItem.ProdFacDehFacElectric);
			AddBulkDataItem("EqpOPDehydration", BulkType.Instruments, DataItem.ProdFacDehFacInstrument);
			AddBulkDataItem("EqpOPDehydration", BulkType.Others, DataItem.ProdFacDehFacOthers);

			// Dehydration Tankage
			AddBulkDataItem("EqpOPDehydrationTankage", BulkType.Steelwork, DataItem.ProdFacDehTanSteelwork);
			// The exact string "EqpOPDehydrationTankage" appears in three places: this
			// registration, the unit choice in GetBulkFactor, and the divide-by-100 quantity in
			// CalculateBulks. All three must stay identical.
			AddBulkDataItem("EqpOPDehydrationTankage", BulkType.Piping, DataItem.ProdFacDehTanPiping);
			AddBulkDataItem("EqpOPDehydrationTankage", BulkType.Electrical, DataItem.ProdFacDehTanElectric);
			AddBulkDataItem("EqpOPDehydrationTankage", BulkType.Instruments, DataItem.ProdFacDehTanInstrument);
			AddBulkDataItem("EqpOPDehydrationTankage", BulkType.Others, DataItem.ProdFacDehTanOthers);
			
			// C Heating
			AddBulkDataItem("EqpOPHeating", BulkType.Steelwork, DataItem.ProdFacCrHeatSteelwork);
			AddBulkDataItem("EqpOPHeating", BulkType.Piping, DataItem.ProdFacCrHeatPiping);
			AddBulkDataItem("EqpOPHeating", BulkType.Electrical, DataItem.ProdFacCrHeatElectric);
			AddBulkDataItem("EqpOPHeating", BulkType.Instruments, DataItem.ProdFacCrHeatInstrument);
			AddBulkDataItem("EqpOPHeating", BulkType.Others, DataItem.ProdFacCrHeatOthers);
				
			// C FF Cooling
			AddBulkDataItem("EqpOPFFCooling", BulkType.Steelwork, DataItem.ProdFacOilPhCoolFFSteelWork);
			AddBulkDataItem("EqpOPFFCooling", BulkType.Piping, DataItem.ProdFacOilPhCoolFFPiping);
			AddBulkDataItem("EqpOPFFCooling", BulkType.Electrical, DataItem.ProdFacOilPhCoolFFElectrical);
			AddBulkDataItem("EqpOPFFCooling", BulkType.Instruments, DataItem.ProdFacOilPhCoolFFInstruments);
			AddBulkDataItem("EqpOPFFCooling", BulkType.Others, DataItem.ProdFacOilPhCoolFFOthers);
			
			// C SAT Cooling
			AddBulkDataItem("EqpOPSATCooling", BulkType.Steelwork, DataItem.ProdFacOilPhCoolSalTempSteelWork);
			AddBulkDataItem("EqpOPSATCooling", BulkType.Piping, DataItem.ProdFacOilPhCoolSalTempPiping);
			AddBulkDataItem("EqpOPSATCooling", BulkType.Electrical, DataItem.ProdFacOilPhCoolSalTempElectrical);
			AddBulkDataItem("EqpOPSATCooling", BulkType.Instruments, DataItem.ProdFacOilPhCoolSalTempInstruments);
			AddBulkDataItem("EqpOPSATCooling", BulkType.Others, DataItem.ProdFacOilPhCoolSalTempOthers);

			// C PHE Heating
			AddBulkDataItem("EqpOPPheHeating", BulkType.Steelwork, DataItem.ProdFacCrHeatPheSteelwork);
			AddBulkDataItem("EqpOPPheHeating", BulkType.Piping, DataItem.ProdFacCrHeatPhePiping);
			AddBulkDataItem("EqpOPPheHeating", BulkType.Electrical, DataItem.ProdFacCrHeatPheElectric);
			AddBulkDataItem("EqpOPPheHeating", BulkType.Instruments, DataItem.ProdFacCrHeatPheInstrument);
			AddBulkDataItem("EqpOPPheHeating", BulkType.Others, DataItem.ProdFacCrHeatPheOthers);

			// C PHE Cooling
			AddBulkDataItem("EqpOPPheCooling", BulkType.Steelwork, DataItem.ProdFacOilPhCoolPheSteelwork);
			AddBulkDataItem("EqpOPPheCooling", BulkType.Piping, DataItem.ProdFacOilPhCoolPhePiping);
			AddBulkDataItem("EqpOPPheCooling", BulkType.Electrical, DataItem.ProdFacOilPhCoolPheElectrical);
			AddBulkDataItem("EqpOPPheCooling", BulkType.Instruments, DataItem.ProdFacOilPhCoolPheInstruments);
			AddBulkDataItem("EqpOPPheCooling", BulkType.Others, DataItem.ProdFacOilPhCoolPheOthers);
			
			// DESALTING
			AddBulkDataItem("EqpOPDesalting", BulkType.Steelwork, DataItem.ProdFacDehFacSteelwork);
			// These reuse the database items already registered for "EqpOPDehydration". A change
			// to a dehydration factor in the regional database changes desalting bulks in the same
			// way.
			AddBulkDataItem("EqpOPDesalting", BulkType.Piping, DataItem.ProdFacDehFacPiping);
			AddBulkDataItem("EqpOPDesalting", BulkType.Electrical, DataItem.ProdFacDehFacElectric);
			AddBulkDataItem("EqpOPDesalting", BulkType.Instruments, DataItem.ProdFacDehFacInstrument);
			AddBulkDataItem("EqpOPDesalting", BulkType.Others, DataItem.ProdFacDehFacOthers);
			
			// Gas Cooling-Air
			AddBulkDataItem("EqpGPGasCoolAir", BulkType.Steelwork, DataItem.ProdFacGasPhCoolFFSteelWork);
			AddBulkDataItem("EqpGPGasCoolAir", BulkType.Piping, DataItem.ProdFacGasPhCoolFFPiping);
			AddBulkDataItem("EqpGPGasCoolAir", BulkType.Electrical, DataItem.ProdFacGasPhCoolFFElectrical);
			AddBulkDataItem("EqpGPGasCoolAir", BulkType.Instruments, DataItem.ProdFacGasPhCoolFFInstruments);
			AddBulkDataItem("EqpGPGasCoolAir", BulkType.Others, DataItem.ProdFacGasPhCoolFFOthers);
			
			// Gas Cooling-Water
			AddBulkDataItem("EqpGPGasCoolWater", BulkType.Steelwork, DataItem.ProdFacGasPhCoolSalTempSteelWork);
			AddBulkDataItem("EqpGPGasCoolWater", BulkType.Piping, DataItem.ProdFacGasPhCoolSalTempPiping);
			AddBulkDataItem("EqpGPGasCoolWater", BulkType.Electrical, DataItem.ProdFacGasPhCoolSalTempElectrical);
			AddBulkDataItem("EqpGPGasCoolWater", BulkType.Instruments, DataItem.ProdFacGasPhCoolSalTempInstruments);
			AddBulkDataItem("EqpGPGasCoolWater", BulkType.Others, DataItem.ProdFacGasPhCoolSalTempOthers);

			// Gas Mercury Removal
			AddBulkDataItem("EqpGPMercuryRemoval", BulkType.Steelwork, DataItem.ProdFacMercuryRemovalSteelwork);
			AddBulkDataItem("EqpGPMercuryRemoval", BulkType.Piping, DataItem.ProdFacMercuryRemovalPiping);
			AddBulkDataItem("EqpGPMercuryRemoval", BulkType.Electrical, DataItem.ProdFacMercuryRemovalElectric);
			AddBulkDataItem("EqpGPMercuryRemoval", BulkType.Instruments, DataItem.ProdFacMercuryRemovalInstrument);
			AddBulkDataItem("EqpGPMercuryRemoval", BulkType.Others, DataItem.ProdFacMercuryRemovalOthers);

			// AGR Membrane Pre-treatment
			AddBulkDataItem("EqpGPAGRMemPre", BulkType.Steelwork, DataItem.ProdFacCO2PreTreatmentSteelwork);
			// Pre-treatment keeps its own factors. Unlike the membrane and its compressors,
			// CalculateBulks reads it through the ordinary table lookup.
			AddBulkDataItem("EqpGPAGRMemPre", BulkType.Piping, DataItem.ProdFacCO2PreTreatmentPiping);
			AddBulkDataItem("EqpGPAGRMemPre", BulkType.Electrical, DataItem.ProdFacCO2PreTreatmentElectric);
			AddBulkDataItem("EqpGPAGRMemPre", BulkType.Instruments, DataItem.ProdFacCO2PreTreatmentInstrument);
			AddBulkDataItem("EqpGPAGRMemPre", BulkType.Others, DataItem.ProdFacCO2PreTreatmentOthers);
						
			// AGR Membrane
			AddBulkDataItem("EqpGPAGRMemMembrane", BulkType.Steelwork, DataItem.ProdFacCO2MembraneSteelwork);
			// CalculateBulks does not look up these entries. It reads the same single-stage items,
			// or their two-stage counterparts, through GetCO2MembraneBulkFactor. The keys still
			// exist, so a direct GetBulkFactor call with this line item returns the single-stage
			// value whatever the stage count.
			AddBulkDataItem("EqpGPAGRMemMembrane", BulkType.Piping, DataItem.ProdFacCO2MembranePiping);
			AddBulkDataItem("EqpGPAGRMemMembrane", BulkType.Electrical, DataItem.ProdFacCO2MembraneElectric);
			AddBulkDataItem("EqpGPAGRMemMembrane", BulkType.Instruments, DataItem.ProdFacCO2MembraneInstrument);
			AddBulkDataItem("EqpGPAGRMemMembrane", BulkType.Others, DataItem.ProdFacCO2MembraneOthers);

			// CO2 Membrane Compressors
			AddBulkDataItem("EqpGPAGRMemCompressorsAndDrivers", BulkType.Steelwork, DataItem.ProdFacCO2MembraneSteelwork);
			// These point at the single-stage membrane items, not at any compressor driver items.
			// CalculateBulks takes the membrane compressor factor from the interstage driver type
			// instead, so these values are seen only by a direct GetBulkFactor call that uses this
			// line item.
			AddBulkDataItem("EqpGPAGRMemCompressorsAndDrivers", BulkType.Piping, DataItem.ProdFacCO2MembranePiping);
			AddBulkDataItem("EqpGPAGRMemCompressorsAndDrivers", BulkType.Electrical, DataItem.ProdFacCO2MembraneElectric);
			AddBulkDataItem("EqpGPAGRMemCompressorsAndDrivers", BulkType.Instruments, DataItem.ProdFacCO2MembraneInstrument);
			AddBulkDataItem("EqpGPAGRMemCompressorsAndDrivers", BulkType.Others, DataItem.ProdFacCO2MembraneOthers);
			
			// Amine
			AddBulkDataItem("EqpGPAGRAmine", BulkType.Steelwork, DataItem.ProdFacAmineRemovalSteelwork);
			AddBulkDataItem("EqpGPAGRAmine", BulkType.Piping, DataItem.ProdFacAmineRemovalPiping);
			AddBulkDataItem("EqpGPAGRAmine", BulkType.Electrical, DataItem.ProdFacAmineRemovalElectric);
			AddBulkDataItem("EqpGPAGRAmine", BulkType.Instruments, DataItem.ProdFacAmineRemovalInstrument);
			AddBulkDataItem("EqpGPAGRAmine", BulkType.Others, DataItem.ProdFacAmineRemovalOthers);

			// H2S Vessel
			AddBulkDataItem("EqpGPAGRZnOVessel", BulkType.Steelwork, DataItem.ProdFacH2SRemovalSteelwork);
			// The vessel and the bed are two separate line items with their own database items.
			// Their tonnages are read under their own names and scaled independently.
			AddBulkDataItem("EqpGPAGRZnOVessel", BulkType.Piping, DataItem.ProdFacH2SRemovalPiping);
			AddBulkDataItem("EqpGPAGRZnOVessel", BulkType.Electrical, DataItem.ProdFacH2SRemovalElectric);
			AddBulkDataItem("EqpGPAGRZnOVessel", BulkType.Instruments, DataItem.ProdFacH2SRemovalInstrument);
			AddBulkDataItem("EqpGPAGRZnOVessel", BulkType.Others, DataItem.ProdFacH2SRemovalOthers);

			// H2S Inventory
			AddBulkDataItem("EqpGPAGRZnOBed", BulkType.Steelwork, DataItem.ProdFacZnOInventorySteelwork);
			AddBulkDataItem("EqpGPAGRZnOBed", BulkType.Piping, DataItem.ProdFacZnOInventoryPiping);
			AddBulkDataItem("EqpGPAGRZnOBed", BulkType.Electrical, DataItem.ProdFacZnOInventoryElectric);
			AddBulkDataItem("EqpGPAGRZnOBed", BulkType.Instruments, DataItem.ProdFacZnOInventoryInstrument);
			AddBulkDataItem("EqpGPAGRZnOBed", BulkType.Others, DataItem.ProdFacZnOInventoryOthers);

			// Sulphur Removal
			AddBulkDataItem("EqpGPAGRSulphurRemoval", BulkType.Steelwork, DataItem.ProdFacSulphurRemovalSteelwork);
			AddBulkDataItem("EqpGPAGRSulphurRemoval", BulkType.Piping, DataItem.ProdFacSulphurRemovalPiping);
			AddBulkDataItem("EqpGPAGRSulphurRemoval", BulkType.Electrical, DataItem.ProdFacSulphurRemovalElectric);
			AddBulkDataItem("EqpGPAGRSulphurRemoval", BulkType.Instruments, DataItem.ProdFacSulphurRemovalInstrument);
			AddBulkDataItem("EqpGPAGRSulphurRemoval", BulkType.Others, DataItem.ProdFacSulphurRemovalOthers);

			// Tail Unit
			AddBulkDataItem("EqpGPAGRSulphurTailUnit", BulkType.Steelwork, DataItem.ProdFacTailUnitSteelwork);
			AddBulkDataItem("EqpGPAGRSulphurTailUnit", BulkType.Piping, DataItem.ProdFacTailUnitPiping);
			AddBulkDataItem("EqpGPAGRSulphurTailUnit", BulkType.Electrical, DataItem.ProdFacTailUnitElectric);
			AddBulkDataItem("EqpGPAGRSulphurTailUnit", BulkType.Instruments, DataItem.ProdFacTailUnitInstrument);
			AddBulkDataItem("EqpGPAGRSulphurTailUnit", BulkType.Others, DataItem.ProdFacTailUnitOthers);

			// Incineration
			AddBulkDataItem("EqpGPAGRIncineration", BulkType.Steelwork, DataItem.ProdFacIncinerationSteelwork);
			AddBulkDataItem("EqpGPAGRIncineration", BulkType.Piping, DataItem.ProdFacIncinerationPiping);
			AddBulkDataItem("EqpGPAGRIncineration", BulkType.Electrical, DataItem.ProdFacIncinerationElectric);
			AddBulkDataItem("EqpGPAGRIncineration", BulkType.Instruments, DataItem.ProdFacIncinerationInstrument);
			AddBulkDataItem("EqpGPAGRIncineration", BulkType.Others, DataItem.ProdFacIncinerationOthers);

			// Solidification
			AddBulkDataItem("EqpGPAGRSulphurSolidification", BulkType.Steelwork, DataItem.ProdFacSolidificationSteelwork);
			AddBulkDataItem("EqpGPAGRSulphurSolidification", BulkType.Piping, DataItem.ProdFacSolidificationPiping);
			AddBulkDataItem("EqpGPAGRSulphurSolidification", BulkType.Electrical, DataItem.ProdFacSolidificationElectric);
			AddBulkDataItem("EqpGPAGRSulphurSolidification", BulkType.Instruments, DataItem.ProdFacSolidificationInstrument);
			AddBulkDataItem("EqpGPAGRSulphurSolidification", BulkType.Others, DataItem.ProdFacSolidificationOthers);

			// Sulphur Storage and Handling
			AddBulkDataItem("EqpGPAGRSulphurStorageAndHandling", BulkType.Steelwork, DataItem.ProdFacSulphurStoreSteelwork);
			AddBulkDataItem("EqpGPAGRSulphurStorageAndHandling", BulkType.Piping, DataItem.ProdFacSulphurStorePiping);
			AddBulkDataItem("EqpGPAGRSulphurStorageAndHandling", BulkType.Electrical, DataItem.ProdFacSulphurStoreElectric);
			AddBulkDataItem("EqpGPAGRSulphurStorageAndHandling", BulkType.Instruments, DataItem.ProdFacSulphurStoreInstrument);
			AddBulkDataItem("EqpGPAGRSulphurStorageAndHandling", BulkType.Others, DataItem.ProdFacSulphurStoreOthers);

			// Glycol
			AddBulkDataItem("EqpGPDehyGlycol", BulkType.Steelwork, DataItem.ProdFacDehyGlycolSteelwork);
			AddBulkDataItem("EqpGPDehyGlycol", BulkType.Piping, DataItem.ProdFacDehyGlycolPiping);
			AddBulkDataItem("EqpGPDehyGlycol", BulkType.Electrical, DataItem.ProdFacDehyGlycolElectric);
			AddBulkDataItem("EqpGPDehyGlycol", BulkType.Instruments, DataItem.ProdFacDehyGlycolInstrument);
			AddBulkDataItem("EqpGPDehyGlycol", BulkType.Others, DataItem.ProdFacDehyGlycolOthers);

			// Mol Sieve Vessel
			AddBulkDataItem("EqpGPDehyMolSieveVessel", BulkType.Steelwork, DataItem.ProdFacDehyMolSievesVesselSteelwork);
			AddBulkDataItem("EqpGPDehyMolSieveVessel", BulkType.Piping, DataItem.ProdFacDehyMolSievesVesselPiping);
			AddBulkDataItem("EqpGPDehyMolSieveVessel", BulkType.Electrical, DataItem.ProdFacDehyMolSievesVesselElectric);
			AddBulkDataItem("EqpGPDehyMolSieveVessel", BulkType.Instruments, DataItem.ProdFacDehyMolSievesVesselInstrument);
			AddBulkDataItem("EqpGPDehyMolSieveVessel", BulkType.Others, DataItem.ProdFacDehyMolSievesVesselOthers);

			// Mol Sieve Bed
			AddBulkDataItem("EqpGPDehyMolSieveBed", BulkType.Steelwork, DataItem.ProdFacDehyMolSievesBedSteelwork);
			AddBulkDataItem("EqpGPDehyMolSieveBed", BulkType.Piping, DataItem.ProdFacDehyMolSievesBedPiping);
			AddBulkDataItem("EqpGPDehyMolSieveBed", BulkType.Electrical, DataItem.ProdFacDehyMolSievesBedElectric);
			AddBulkDataItem("EqpGPDehyMolSieveBed", BulkType.Instruments, DataItem.ProdFacDehyMolSievesBedInstrument);
			AddBulkDataItem("EqpGPDehyMolSieveBed", BulkType.Others, DataItem.ProdFacDehyMolSievesBedOthers);

			// Expander
			AddBulkDataItem("EqpGPLTS", BulkType.Steelwork, DataItem.ProdFacLTSSteelwork);
			AddBulkDataItem("EqpGPLTS", BulkType.Piping, DataItem.ProdFacLTSPiping);
			AddBulkDataItem("EqpGPLTS", BulkType.Electrical, DataItem.ProdFacLTSElectric);
			AddBulkDataItem("EqpGPLTS", BulkType.Instruments, DataItem.ProdFacLTSInstrument);
			AddBulkDataItem("EqpGPLTS", BulkType.Others, DataItem.ProdFacLTSOthers);

			// Dew Refrig
			AddBulkDataItem("EqpGPDewRefrig", BulkType.Steelwork, DataItem.ProdFacDewRefrigSteelwork);
			AddBulkDataItem("EqpGPDewRefrig", BulkType.Piping, DataItem.ProdFacDewRefrigPiping);
			AddBulkDataItem("EqpGPDewRefrig", BulkType.Electrical, DataItem.ProdFacDewRefrigElectric);
			AddBulkDataItem("EqpGPDewRefrig", BulkType.Instruments, DataItem.ProdFacDewRefrigInstrument);
			AddBulkDataItem("EqpGPDewRefrig", BulkType.Others, DataItem.ProdFacDewRefrigOthers);

			// Dew Turbo
			AddBulkDataItem("EqpGPDewTurbo", BulkType.Steelwork, DataItem.ProdFacDewTurboSteelwork);
			AddBulkDataItem("EqpGPDewTurbo", BulkType.Piping, DataItem.ProdFacDewTurboPiping);
			AddBulkDataItem("EqpGPDewTurbo", BulkType.Electrical, DataItem.ProdFacDewTurboElectric);
			AddBulkDataItem("EqpGPDewTurbo", BulkType.Instruments, DataItem.ProdFacDewTurboInstrument);
			AddBulkDataItem("EqpGPDewTurbo", BulkType.Others, DataItem.ProdFacDewTurboOthers);

			// NGL
			AddBulkDataItem("EqpGPNGL", BulkType.Steelwork, DataItem.ProdFacNGLSteelwork);
			// This process line item is distinct from "EqpPumpNGL" further down. Each key contains
			// the full line item string, so the two never collide in the table.
			AddBulkDataItem("EqpGPNGL", BulkType.Piping, DataItem.ProdFacNGLPiping);
			AddBulkDataItem("EqpGPNGL", BulkType.Electrical, DataItem.ProdFacNGLElectric);
			AddBulkDataItem("EqpGPNGL", BulkType.Instruments, DataItem.ProdFacNGLInstrument);
			AddBulkDataItem("EqpGPNGL", BulkType.Others, DataItem.ProdFacNGLOthers);

			// LPG
			AddBulkDataItem("EqpGPLPG", BulkType.Steelwork, DataItem.ProdFacLPGSteelwork);
			// Likewise distinct from the pump entry "EqpPumpLPG", which has its own five items.
			AddBulkDataItem("EqpGPLPG", BulkType.Piping, DataItem.ProdFacLPGPiping);
			AddBulkDataItem("EqpGPLPG", BulkType.Electrical, DataItem.ProdFacLPGElectric);
			AddBulkDataItem("EqpGPLPG", BulkType.Instruments, DataItem.ProdFacLPGInstrument);
			AddBulkDataItem("EqpGPLPG", BulkType.Others, DataItem.ProdFacLPGOthers);
			
			// Meter
			AddBulkDataItem("EqpGPMeter", BulkType.Steelwork, DataItem.ProdFacMeteringSteelwork);
			// "EqpGPMeter", "EqpLiquidMeter" and "EqpMultiphaseMetering" are three unrelated
			// entries. Only the multiphase one is scaled by a count instead of by tonnes.
			AddBulkDataItem("EqpGPMeter", BulkType.Piping, DataItem.ProdFacMeteringPiping);
			AddBulkDataItem("EqpGPMeter", BulkType.Electrical, DataItem.ProdFacMeteringElectric);
			AddBulkDataItem("EqpGPMeter", BulkType.Instruments, DataItem.ProdFacMeteringInstrument);
			AddBulkDataItem("EqpGPMeter", BulkType.Others, DataItem.ProdFacMeteringOthers);
			
			// Storage Atmos
			AddBulkDataItem("EqpStorageAtmos", BulkType.Steelwork, DataItem.ProdFacAtmosphericStorageSteelwork);
			// Example: for Steelwork, a stored atmospheric storage quantity of 400 and a factor of
			// 3 tonnes per hundred cubic metres add 400 / 100 × 3 = 12 to the total.
			AddBulkDataItem("EqpStorageAtmos", BulkType.Piping, DataItem.ProdFacAtmosphericStoragePiping);
			AddBulkDataItem("EqpStorageAtmos", BulkType.Electrical, DataItem.ProdFacAtmosphericStorageElectric);
			AddBulkDataItem("EqpStorageAtmos", BulkType.Instruments, DataItem.ProdFacAtmosphericStorageInstrument);
			AddBulkDataItem("EqpStorageAtmos", BulkType.Others, DataItem.ProdFacAtmosphericStorageOthers);

			// Pressurised Storage
			AddBulkDataItem("EqpStoragePress", BulkType.Steelwork, DataItem.ProdFacPressuriseSteelwork);
			// Pressurised storage reads its factor dimensionless and is scaled by weight in
			// tonnes, unlike atmospheric storage just above.
			AddBulkDataItem("EqpStoragePress", BulkType.Piping, DataItem.ProdFacPressurisePiping);
			AddBulkDataItem("EqpStoragePress", BulkType.Electrical, DataItem.ProdFacPressuriseElectric);
			AddBulkDataItem("EqpStoragePress", BulkType.Instruments, DataItem.ProdFacPressuriseInstrument);
			AddBulkDataItem("EqpStoragePress", BulkType.Others, DataItem.ProdFacPressuriseOthers);
			
			// Oil/Condensate
			AddBulkDataItem("EqpPumpOilCond", BulkType.Steelwork, DataItem.ProdFacPumpOilCondSteelwork);
			// The oil/condensate, oil/water and water pump line items all register these same five
			// pump items. Their three tonnages are summed separately but use one factor per bulk
			// type.
			AddBulkDataItem("EqpPumpOilCond", BulkType.Piping, DataItem.ProdFacPumpOCPiping);
			AddBulkDataItem("EqpPumpOilCond", BulkType.Electrical, DataItem.ProdFacPumpOCElectric);
			AddBulkDataItem("EqpPumpOilCond", BulkType.Instruments, DataItem.ProdFacPumpOCInstrument);
			AddBulkDataItem("EqpPumpOilCond", BulkType.Others, DataItem.ProdFacPumpOCOthers);
			
			// Oil/Water
			AddBulkDataItem("EqpPumpOilAndWater", BulkType.Steelwork, DataItem.ProdFacPumpOilCondSteelwork);
			// Same database items as the oil/condensate pump group above. Only the quantity read
			// under "EqpPumpOilAndWater" differs.
			AddBulkDataItem("EqpPumpOilAndWater", BulkType.Piping, DataItem.ProdFacPumpOCPiping);
			AddBulkDataItem("EqpPumpOilAndWater", BulkType.Electrical, DataItem.ProdFacPumpOCElectric);
			AddBulkDataItem("EqpPumpOilAndWater", BulkType.Instruments, DataItem.ProdFacPumpOCInstrument);
			AddBulkDataItem("EqpPumpOilAndWater", BulkType.Others, DataItem.ProdFacPumpOCOthers);
			
			// LPG
			AddBulkDataItem("EqpPumpLPG", BulkType.Steelwork, DataItem.ProdFacPumpLPGSteelwork);
			AddBulkDataItem("EqpPumpLPG", BulkType.Piping, DataItem.ProdFacPumpLPGPiping);
			AddBulkDataItem("EqpPumpLPG", BulkType.Electrical, DataItem.ProdFacPumpLPGElectric);
			AddBulkDataItem("EqpPumpLPG", BulkType.Instruments, DataItem.ProdFacPumpLPGInstrument);
			AddBulkDataItem("EqpPumpLPG", BulkType.Others, DataItem.ProdFacPumpLPGOthers);
			
			// NGL
			AddBulkDataItem("EqpPumpNGL", BulkType.Steelwork, DataItem.ProdFacPumpNGLSteelwork);
			AddBulkDataItem("EqpPumpNGL", BulkType.Piping, DataItem.ProdFacPumpNGLPiping);
			AddBulkDataItem("EqpPumpNGL", BulkType.Electrical, DataItem.ProdFacPumpNGLElectric);
			AddBulkDataItem("EqpPumpNGL", BulkType.Instruments, DataItem.ProdFacPumpNGLInstrument);
			AddBulkDataItem("EqpPumpNGL", BulkType.Others, DataItem.ProdFacPumpNGLOthers);
			
			// Gasoline
			AddBulkDataItem("EqpPumpGasoline", BulkType.Steelwork, DataItem.ProdFacPumpGasolSteelwork);
			AddBulkDataItem("EqpPumpGasoline", BulkType.Piping, DataItem.ProdFacPumpGasolPiping);
			AddBulkDataItem("EqpPumpGasoline", BulkType.Electrical, DataItem.ProdFacPumpGasolElectric);
			AddBulkDataItem("EqpPumpGasoline", BulkType.Instruments, DataItem.ProdFacPumpGasolInstrument);
			AddBulkDataItem("EqpPumpGasoline", BulkType.Others, DataItem.ProdFacPumpGasolOthers);
			
			// Water
			AddBulkDataItem("EqpPumpWater", BulkType.Steelwork, DataItem.ProdFacPumpOilCondSteelwork);
			// Third line item on the oil/condensate pump items. Only the quantity read under
			// "EqpPumpWater" is its own.
			AddBulkDataItem("EqpPumpWater", BulkType.Piping, DataItem.ProdFacPumpOCPiping);
			AddBulkDataItem("EqpPumpWater", BulkType.Electrical, DataItem.ProdFacPumpOCElectric);
			AddBulkDataItem("EqpPumpWater", BulkType.Instruments, DataItem.ProdFacPumpOCInstrument);
			AddBulkDataItem("EqpPumpWater", BulkType.Others, DataItem.ProdFacPumpOCOthers);
			
			//  Centrifugal F&E Type - Turbine
			AddBulkDataItem("CentrifugalTurbineDriver", BulkType.Steelwork, DataItem.ProdFacGCCentrifTurbSteelwork);
			// The four driver line items are the strings held in GasCompressionBulks. The driver
			// lookup reaches them only through those constants, so the text here and in the
			// constants must stay equal or GetBulkFactor throws KeyNotFoundException.
			AddBulkDataItem("CentrifugalTurbineDriver", BulkType.Piping, DataItem.ProdFacGCCentrifTurbPiping);
			AddBulkDataItem("CentrifugalTurbineDriver", BulkType.Electrical, DataItem.ProdFacGCCentrifTurbElectric);
			AddBulkDataItem("CentrifugalTurbineDriver", BulkType.Instruments, DataItem.ProdFacGCCentrifTurbInstrument);
			AddBulkDataItem("CentrifugalTurbineDriver", BulkType.Others, DataItem.ProdFacGCCentrifTurbOthers);
			
			// Centrifugal F&E Type - Electric
			AddBulkDataItem("CentrifugalElectricDriver", BulkType.Steelwork, DataItem.ProdFacGCCentrifElectSteelwork);
			AddBulkDataItem("CentrifugalElectricDriver", BulkType.Piping, DataItem.ProdFacGCCentrifElectPiping);
			AddBulkDataItem("CentrifugalElectricDriver", BulkType.Electrical, DataItem.ProdFacGCCentrifElectElectric);
			AddBulkDataItem("CentrifugalElectricDriver", BulkType.Instruments, DataItem.ProdFacGCCentrifElectInstrument);
			AddBulkDataItem("CentrifugalElectricDriver", BulkType.Others, DataItem.ProdFacGCCentrifElectOthers);
			
			// Reciprocating F&E Type - Gas Engine
			AddBulkDataItem("ReciprocatingGasEngineDriver", BulkType.Steelwork, DataItem.ProdFacGCReciprocGasEngnSteelwork);
			AddBulkDataItem("ReciprocatingGasEngineDriver", BulkType.Piping, DataItem.ProdFacGCReciprocGasEngnPiping);
			AddBulkDataItem("ReciprocatingGasEngineDriver", BulkType.Electrical, DataItem.ProdFacGCReciprocGasEngnElectric);
			AddBulkDataItem("ReciprocatingGasEngineDriver", BulkType.Instruments, DataItem.ProdFacGCReciprocGasEngnInstrument);
			AddBulkDataItem("ReciprocatingGasEngineDriver", BulkType.Others, DataItem.ProdFacGCReciprocGasEngnOthers);
			
			// Reciprocating F&E Type - Electric
			AddBulkDataItem("ReciprocatingElectricDriver", BulkType.Steelwork, DataItem.ProdFacGCReciprocElectSteelwork);
			AddBulkDataItem("ReciprocatingElectricDriver", BulkType.Piping, DataItem.ProdFacGCReciprocElectPiping);
			AddBulkDataItem("ReciprocatingElectricDriver", BulkType.Electrical, DataItem.ProdFacGCReciprocElectElectric);
			AddBulkDataItem("ReciprocatingElectricDriver", BulkType.Instruments, DataItem.ProdFacGCReciprocElectInstrument);
			AddBulkDataItem("ReciprocatingElectricDriver", BulkType.Others, DataItem.ProdFacGCReciprocElectOthers);
			
			// Knock-out
			AddBulkDataItem("Scrubber", BulkType.Steelwork, DataItem.ProdFacGCKoSteelwork);
			// This single entry drives five quantities in CalculateBulks: the membrane scrubbers
			// and the flash, export, lift and injection scrubbers. Changing these items changes
			// all five together.
			AddBulkDataItem("Scrubber", BulkType.Piping, DataItem.ProdFacGCKoPiping);
			AddBulkDataItem("Scrubber", BulkType.Electrical, DataItem.ProdFacGCKoElectric);
			AddBulkDataItem("Scrubber", BulkType.Instruments, DataItem.ProdFacGCKoInstrument);
			AddBulkDataItem("Scrubber", BulkType.Others, DataItem.ProdFacGCKoOthers);
			
			// Coolers
			AddBulkDataItem("ShellAndTubeCooler", BulkType.Steelwork, DataItem.ProdFacGCCoolerSteelwork);
			// These are the only cooler factors registered. Every compression cooler quantity,
			// membrane or not, is scaled by them when its system uses a shell-and-tube cooler.
			AddBulkDataItem("ShellAndTubeCooler", BulkType.Piping, DataItem.ProdFacGCCoolerPiping);
			AddBulkDataItem("ShellAndTubeCooler", BulkType.Electrical, DataItem.ProdFacGCCoolerElectric);
			AddBulkDataItem("ShellAndTubeCooler", BulkType.Instruments, DataItem.ProdFacGCCoolerInstrument);
			AddBulkDataItem("ShellAndTubeCooler", BulkType.Others, DataItem.ProdFacGCCoolerOthers);
			
			// Liquid Measurement
			AddBulkDataItem("EqpLiquidMeter", BulkType.Steelwork, DataItem.ProdFacLiquidMeterSteelwork);
			// Liquid meters are scaled by weight in tonnes, unlike the multiphase meters, which
			// are scaled by a count.
			AddBulkDataItem("EqpLiquidMeter", BulkType.Piping, DataItem.ProdFacLiquidMeterPiping);
			AddBulkDataItem("EqpLiquidMeter", BulkType.Electrical, DataItem.ProdFacLiquidMeterElectric);
			AddBulkDataItem("EqpLiquidMeter", BulkType.Instruments, DataItem.ProdFacLiquidMeterInstrument);
			AddBulkDataItem("EqpLiquidMeter", BulkType.Others, DataItem.ProdFacLiquidMeterOthers);

			// Product Export
			AddBulkDataItem("EqpProdLoadRoad", BulkType.Steelwork, DataItem.ProdFacRoadLoadingSteelwork);
			// CalculateBulks never names this line item directly. The loading arm lookup takes its
			// line item name from the facility at run time, and that name has to be registered
			// here or GetBulkFactor throws.
			AddBulkDataItem("EqpProdLoadRoad", BulkType.Piping, DataItem.ProdFacRoadLoadingPiping);
			AddBulkDataItem("EqpProdLoadRoad", BulkType.Electrical, DataItem.ProdFacRoadLoadingElectric);
			AddBulkDataItem("EqpProdLoadRoad", BulkType.Instruments, DataItem.ProdFacRoadLoadingInstrument);
			AddBulkDataItem("EqpProdLoadRoad", BulkType.Others, DataItem.ProdFacRoadLoadingOthers);
			
			// Filtration
			AddBulkDataItem("EqpWaterInjFineFilters", BulkType.Steelwork, DataItem.ProdFacWaterInjectionFineFilterSteelwork);
			AddBulkDataItem("EqpWaterInjFineFilters", BulkType.Piping, DataItem.ProdFacWaterInjectionFineFilterPiping);
			AddBulkDataItem("EqpWaterInjFineFilters", BulkType.Electrical, DataItem.ProdFacWaterInjectionFineFilterElectric);
			AddBulkDataItem("EqpWaterInjFineFilters", BulkType.Instruments, DataItem.ProdFacWaterInjectionFineFilterInstrument);
			AddBulkDataItem("EqpWaterInjFineFilters", BulkType.Others, DataItem.ProdFacWaterInjectionFineFilterOthers);
			
			// Deaerator
			AddBulkDataItem("EqpWaterInjDeaerator", BulkType.Steelwork, DataItem.ProdFacWaterInjectionDeaeratorSteelwork);
			AddBulkDataItem("EqpWaterInjDeaerator", BulkType.Piping, DataItem.ProdFacWaterInjectionDeaeratorPiping);
			AddBulkDataItem("EqpWaterInjDeaerator", BulkType.Electrical, DataItem.ProdFacWaterInjectionDeaeratorElectric);
			AddBulkDataItem("EqpWaterInjDeaerator", BulkType.Instruments, DataItem.ProdFacWaterInjectionDeaeratorInstrument);
			AddBulkDataItem("EqpWaterInjDeaerator", BulkType.Others, DataItem.ProdFacWaterInjectionDeaeratorOthers);
			
			// Sulphate Removal
			AddBulkDataItem("EqpWaterInjSulphateRemoval", BulkType.Steelwork, DataItem.ProdFacWaterInjSRUFilSteelwork);
			// This registered factor scales only the "EqpWaterInjSulphateRemoval" tonnage. The
			// separate filtration tonnage uses items chosen in
			// GetWaterInjSulphateRemovalFilterFactor, which are never registered in this table.
			AddBulkDataItem("EqpWaterInjSulphateRemoval", BulkType.Piping, DataItem.ProdFacWaterInjSRUFilPiping);
			AddBulkDataItem("EqpWaterInjSulphateRemoval", BulkType.Electrical, DataItem.ProdFacWaterInjSRUFilElectric);
			AddBulkDataItem("EqpWaterInjSulphateRemoval", BulkType.Instruments, DataItem.ProdFacWaterInjSRUFilInstrument);
			AddBulkDataItem("EqpWaterInjSulphateRemoval", BulkType.Others, DataItem.ProdFacWaterInjSRUFilOthers);
			
			// Turbine
			AddBulkDataItem("EqpWaterInjTurbine", BulkType.Steelwork, DataItem.ProdFacWaterInjectionTurbineSteelwork);
			AddBulkDataItem("EqpWaterInjTurbine", BulkType.Piping, DataItem.ProdFacWaterInjectionTurbinePiping);
			AddBulkDataItem("EqpWaterInjTurbine", BulkType.Electrical, DataItem.ProdFacWaterInjectionTurbineElectric);
			AddBulkDataItem("EqpWaterInjTurbine", BulkType.Instruments, DataItem.ProdFacWaterInjectionTurbineInstrument);
			AddBulkDataItem("EqpWaterInjTurbine", BulkType.Others, DataItem.ProdFacWaterInjectionTurbineOthers);
			
			// Electric
			AddBulkDataItem("EqpWaterInjElectric", BulkType.Steelwork, DataItem.ProdFacWaterInjectionElectricSteelwork);
			AddBulkDataItem("EqpWaterInjElectric", BulkType.Piping, DataItem.ProdFacWaterInjectionElectricPiping);
			AddBulkDataItem("EqpWaterInjElectric", BulkType.Electrical, DataItem.ProdFacWaterInjectionElectricElectric);
			AddBulkDataItem("EqpWaterInjElectric", BulkType.Instruments, DataItem.ProdFacWaterInjectionElectricInstrument);
			AddBulkDataItem("EqpWaterInjElectric", BulkType.Others, DataItem.ProdFacWaterInjectionElectricOthers);

			// Air-Cooled VFD
			AddBulkDataItem("EqpWaterInjAirCooledVFD", BulkType.Steelwork, DataItem.ProdFacWaterAirCooledVFDSteelwork);
			AddBulkDataItem("EqpWaterInjAirCooledVFD", BulkType.Piping, DataItem.ProdFacWaterAirCooledVFDPiping);
			AddBulkDataItem("EqpWaterInjAirCooledVFD", BulkType.Electrical, DataItem.ProdFacWaterAirCooledVFDElectric);
			AddBulkDataItem("EqpWaterInjAirCooledVFD", BulkType.Instruments, DataItem.ProdFacWaterAirCooledVFDInstrument);
			AddBulkDataItem("EqpWaterInjAirCooledVFD", BulkType.Others, DataItem.ProdFacWaterAirCooledVFDOthers);

			// Water-Cooled VFD
			AddBulkDataItem("EqpWaterInjWaterCooledVFD", BulkType.Steelwork, DataItem.ProdFacWaterWaterCooledVFDSteelwork);
			AddBulkDataItem("EqpWaterInjWaterCooledVFD", BulkType.Piping, DataItem.ProdFacWaterWaterCooledVFDPiping);
			AddBulkDataItem("EqpWaterInjWaterCooledVFD", BulkType.Electrical, DataItem.ProdFacWaterWaterCooledVFDElectric);
			AddBulkDataItem("EqpWaterInjWaterCooledVFD", BulkType.Instruments, DataItem.ProdFacWaterWaterCooledVFDInstrument);
			AddBulkDataItem("EqpWaterInjWaterCooledVFD", BulkType.Others, DataItem.ProdFacWaterWaterCooledVFDOthers);
			
			// Communications
			AddBulkDataItem("EqpConComm", BulkType.Steelwork, DataItem.ProdFacCommSteelwork);
			// The communications factor is applied to the control and comms sub-component's total
			// weight, not to a cost value quantity on the facility.
			AddBulkDataItem("EqpConComm", BulkType.Piping, DataItem.ProdFacCommPiping);
			AddBulkDataItem("EqpConComm", BulkType.Electrical, DataItem.ProdFacCommElectric);
			AddBulkDataItem("EqpConComm", BulkType.Instruments, DataItem.ProdFacCommInstrument);
			AddBulkDataItem("EqpConComm", BulkType.Others, DataItem.ProdFacCommOthers);
			
			// Utilities

			// Heating Medium
			AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.Steelwork, DataItem.ProdFacUtiHeatingMedSteelwork);
			// The utilities use the overload with a sub-item, so each key is three strings joined,
			// for example "Process utilities" + "HeatingMedium" + "Steelwork". The space inside
			// "Process utilities" is part of every such key.
			AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.Steelwork, DataItem.ProdFacUtiCoolingMedSteelwork);
			AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Steelwork, DataItem.ProdFacUtiFlareVentSteelwork);
			// Steam generation in utilities uses the waste heat recovery factors.
			AddBulkDataItem("Process utilities", "SteamGeneration", BulkType.Steelwork, DataItem.ProdFacWasteHeatRecoverySteelwork);
			AddBulkDataItem("Process utilities", "FuelGas", BulkType.Steelwork, DataItem.ProdFacUtiFuelGasSteelwork);
			AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Steelwork, DataItem.ProdFacUtiChemicalsSteelwork);
			AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Steelwork, DataItem.ProdFacUtiClosedDrainSteelwork);
			AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Steelwork, DataItem.ProdFacUtiOpenDrainSteelwork);
			AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Steelwork, DataItem.ProdFacUtiDieselSteelwork);
			AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Steelwork, DataItem.ProdFacUtiAirSteelwork);
			AddBulkDataItem("Process utilities", "InertGas", BulkType.Steelwork, DataItem.ProdFacUtiInertGasSteelwork);
			AddBulkDataItem("Process utilities", "PlantWater", BulkType.Steelwork, DataItem.ProdFacUtiWaterSteelwork);
			AddBulkDataItem("Process utilities", "PlantSteam", BulkType.Steelwork, DataItem.ProdFacUtiSteamSteelwork);
			AddBulkDataItem("Process utilities", "Firefighting", BulkType.Steelwork, DataItem.ProdFacUtiFireFightingSteelwork);
			AddBulkDataItem("Process utilities", "Other", BulkType.Steelwork, DataItem.ProdFacUtiOtherSteelwork);

			// The utilities are grouped by bulk type rather than by sub-item, unlike the equipment
			// groups. Dictionary order does not matter, but each of the fifteen sub-items needs
			// one line in each of the five blocks.
			AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.Piping, DataItem.ProdFacUtiHeatingMedPiping);
			AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.Piping, DataItem.ProdFacUtiCoolingMedPiping);
			AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Piping, DataItem.ProdFacUtiFlareVentPiping);
			AddBulkDataItem("Process utilities", "SteamGeneration", BulkType.Piping, DataItem.ProdFacWasteHeatRecoveryPiping);
			AddBulkDataItem("Process utilities", "FuelGas", BulkType.Piping, DataItem.ProdFacUtiFuelGasPiping);
			AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Piping, DataItem.ProdFacUtiChemicalsPiping);
			AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Piping, DataItem.ProdFacUtiClosedDrainPiping);
			AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Piping, DataItem.ProdFacUtiOpenDrainPiping);
			AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Piping, DataItem.ProdFacUtiDieselPiping);
			AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Piping, DataItem.ProdFacUtiAirPiping);
			AddBulkDataItem("Process utilities", "InertGas", BulkType.Piping, DataItem.ProdFacUtiInertGasPiping);
			AddBulkDataItem("Process utilities", "PlantWater", BulkType.Piping, DataItem.ProdFacUtiWaterPiping);
			AddBulkDataItem("Process utilities", "PlantSteam", BulkType.Piping, DataItem.ProdFacUtiSteamPiping);
			AddBulkDataItem("Process utilities", "Firefighting", BulkType.Piping, DataItem.ProdFacUtiFireFightingPiping);
			AddBulkDataItem("Process utilities", "Other", BulkType.Piping, DataItem.ProdFacUtiOtherPiping);
			
			AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.Electrical, DataItem.ProdFacUtiHeatingMedElectrical);
			AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.Electrical, DataItem.ProdFacUtiCoolingMedElectrical);
			AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Electrical, DataItem.ProdFacUtiFlareVentElectrical);
			AddBulkDataItem("Process utilities", "SteamGeneration", BulkType.Electrical, DataItem.ProdFacWasteHeatRecoveryElectrical);
			AddBulkDataItem("Process utilities", "FuelGas", BulkType.Electrical, DataItem.ProdFacUtiFuelGasElectrical);
			AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Electrical, DataItem.ProdFacUtiChemicalsElectrical);
			AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Electrical, DataItem.ProdFacUtiClosedDrainElectrical);
			AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Electrical, DataItem.ProdFacUtiOpenDrainElectrical);
			AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Electrical, DataItem.ProdFacUtiDieselElectrical);
			AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Electrical, DataItem.ProdFacUtiAirElectrical);
			AddBulkDataItem("Process utilities", "InertGas", BulkType.Electrical, DataItem.ProdFacUtiInertGasElectrical);
			AddBulkDataItem("Process utilities", "PlantWater", BulkType.Electrical, DataItem.ProdFacUtiWaterElectrical);
			AddBulkDataItem("Process utilities", "PlantSteam", BulkType.Electrical, DataItem.ProdFacUtiSteamElectrical);
			AddBulkDataItem("Process utilities", "Firefighting", BulkType.Electrical, DataItem.ProdFacUtiFireFightingElectrical);
			AddBulkDataItem("Process utilities", "Other", BulkType.Electrical, DataItem.ProdFacUtiOtherElectrical);

			AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.Instruments, DataItem.ProdFacUtiHeatingMedInstrument);
			AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.Instruments, DataItem.ProdFacUtiCoolingMedInstrument);
			AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Instruments, DataItem.ProdFacUtiFlareVentInstrument);
			AddBulkDataItem("Process utilities", "SteamGeneration", BulkType.Instruments, DataItem.ProdFacWasteHeatRecoveryInstrument);
			AddBulkDataItem("Process utilities", "FuelGas", BulkType.Instruments, DataItem.ProdFacUtiFuelGasInstrument);
			AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Instruments, DataItem.ProdFacUtiChemicalsInstrument);
			AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Instruments, DataItem.ProdFacUtiClosedDrainInstrument);
			AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Instruments, DataItem.ProdFacUtiOpenDrainInstrument);
			AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Instruments, DataItem.ProdFacUtiDieselInstrument);
			AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Instruments, DataItem.ProdFacUtiAirInstrument);
			AddBulkDataItem("Process utilities", "InertGas", BulkType.Instruments, DataItem.ProdFacUtiInertGasInstrument);
			AddBulkDataItem("Process utilities", "PlantWater", BulkType.Instruments, DataItem.ProdFacUtiWaterInstrument);
			AddBulkDataItem("Process utilities", "PlantSteam", BulkType.Instruments, DataItem.ProdFacUtiSteamInstrument);
			AddBulkDataItem("Process utilities", "Firefighting", BulkType.Instruments, DataItem.ProdFacUtiFireFightingInstrument);
			AddBulkDataItem("Process utilities", "Other", BulkType.Instruments, DataItem.ProdFacUtiOtherInstrument);

			// This is the last of the five utilities blocks. Adding a sub-item means adding it to
			// every block and to the utilities section of CalculateBulks, which reads the tonnage
			// under the bare sub-item name.
			AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.Others, DataItem.ProdFacUtiHeatingMedOthers);
			AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.Others, DataItem.ProdFacUtiCoolingMedOthers);
			AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Others, DataItem.ProdFacUtiFlareVentOthers);
			AddBulkDataItem("Process utilities", "SteamGeneration", BulkType.Others, DataItem.ProdFacWasteHeatRecoveryOthers);
			AddBulkDataItem("Process utilities", "FuelGas", BulkType.Others, DataItem.ProdFacUtiFuelGasOthers);
			AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Others, DataItem.ProdFacUtiChemicalsOthers);
			AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Others, DataItem.ProdFacUtiClosedDrainOthers);
			AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Others, DataItem.ProdFacUtiOpenDrainOthers);
			AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Others, DataItem.ProdFacUtiDieselOthers);
			AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Others, DataItem.ProdFacUtiAirOthers);
			AddBulkDataItem("Process utilities", "InertGas", BulkType.Others, DataItem.ProdFacUtiInertGasOthers);
			AddBulkDataItem("Process utilities", "PlantWater", BulkType.Others, DataItem.ProdFacUtiWaterOthers);
			AddBulkDataItem("Process utilities", "PlantSteam", BulkType.Others, DataItem.ProdFacUtiSteamOthers);
			AddBulkDataItem("Process utilities", "Firefighting", BulkType.Others, DataItem.ProdFacUtiFireFightingOthers);
			AddBulkDataItem("Process utilities", "Other", BulkType.Others, DataItem.ProdFacUtiOtherOthers);
			
			// Power
			
			// Generation
			AddBulkDataItem("EqpPowerGeneration", BulkType.Steelwork, DataItem.ProdFacPowerPackageGenSteelwork);
			// The power line items follow the standard pattern. CalculateBulks reads each tonnage
			// under the same name and multiplies it by these factors.
			AddBulkDataItem("EqpPowerGeneration", BulkType.Piping, DataItem.ProdFacPowerPackageGenPiping);
			AddBulkDataItem("EqpPowerGeneration", BulkType.Electrical, DataItem.ProdFacPowerPackageGenElectric);
			AddBulkDataItem("EqpPowerGeneration", BulkType.Instruments, DataItem.ProdFacPowerPackageGenInstrument);
			AddBulkDataItem("EqpPowerGeneration", BulkType.Others, DataItem.ProdFacPowerPackageGenOthers);
			
			// Distribution
			AddBulkDataItem("EqpPowerDistribution", BulkType.Steelwork, DataItem.ProdFacPowerPackageDistSteelwork);
			AddBulkDataItem("EqpPowerDistribution", BulkType.Piping, DataItem.ProdFacPowerPackageDistPiping);
			AddBulkDataItem("EqpPowerDistribution", BulkType.Electrical, DataItem.ProdFacPowerPackageDistElectric);
			AddBulkDataItem("EqpPowerDistribution", BulkType.Instruments, DataItem.ProdFacPowerPackageDistInstrument);
			AddBulkDataItem("EqpPowerDistribution", BulkType.Others, DataItem.ProdFacPowerPackageDistOthers);
			
			// Emergency
			AddBulkDataItem("EqpPowerEmergency", BulkType.Steelwork, DataItem.ProdFacPowerPackageEmergSteelwork);
			AddBulkDataItem("EqpPowerEmergency", BulkType.Piping, DataItem.ProdFacPowerPackageEmergPiping);
			AddBulkDataItem("EqpPowerEmergency", BulkType.Electrical, DataItem.ProdFacPowerPackageEmergElectric);
			AddBulkDataItem("EqpPowerEmergency", BulkType.Instruments, DataItem.ProdFacPowerPackageEmergInstrument);
			AddBulkDataItem("EqpPowerEmergency", BulkType.Others, DataItem.ProdFacPowerPackageEmergOthers);
			
			// UPS
			AddBulkDataItem("EqpPowerUps", BulkType.Steelwork, DataItem.ProdFacPowerPackageUPSSteelwork);
			AddBulkDataItem("EqpPowerUps", BulkType.Piping, DataItem.ProdFacPowerPackageUPSPiping);
			AddBulkDataItem("EqpPowerUps", BulkType.Electrical, DataItem.ProdFacPowerPackageUPSElectric);
			AddBulkDataItem("EqpPowerUps", BulkType.Instruments, DataItem.ProdFacPowerPackageUPSInstrument);
			AddBulkDataItem("EqpPowerUps", BulkType.Others, DataItem.ProdFacPowerPackageUPSOthers);
			
			// WH Recovery
			AddBulkDataItem("EqpPowerWasteHeatRecovery", BulkType.Steelwork, DataItem.ProdFacPwrWstSteelwork);
			// This power line item uses the ProdFacPwrWst items. The utilities "SteamGeneration"
			// sub-item uses the separate ProdFacWasteHeatRecovery items, so the two are tuned
			// independently.
			AddBulkDataItem("EqpPowerWasteHeatRecovery", BulkType.Piping, DataItem.ProdFacPwrWstPiping);
			AddBulkDataItem("EqpPowerWasteHeatRecovery", BulkType.Electrical, DataItem.ProdFacPwrWstElectric);
			AddBulkDataItem("EqpPowerWasteHeatRecovery", BulkType.Instruments, DataItem.ProdFacPwrWstInstrument);
			AddBulkDataItem("EqpPowerWasteHeatRecovery", BulkType.Others, DataItem.ProdFacPwrWstOthers);
			
			// OTSG Unit
			AddBulkDataItem("EqpPowerOtsgUnit", BulkType.Steelwork, DataItem.ProdFacPwrWstOTSGUnitOthersSteelwork);
			AddBulkDataItem("EqpPowerOtsgUnit", BulkType.Piping, DataItem.ProdFacPwrWstOTSGUnitOthersPiping);
			AddBulkDataItem("EqpPowerOtsgUnit", BulkType.Electrical, DataItem.ProdFacPwrWstOTSGUnitOthersElectric);
			AddBulkDataItem("EqpPowerOtsgUnit", BulkType.Instruments, DataItem.ProdFacPwrWstOTSGUnitOthersInstrument);
			AddBulkDataItem("EqpPowerOtsgUnit", BulkType.Others, DataItem.ProdFacPwrWstOTSGUnitOthersOthers);
			
			// OTSG Plant
			AddBulkDataItem("EqpPowerOtsgPlant", BulkType.Steelwork, DataItem.ProdFacPwrWstOTSGPlantSteelwork);
			AddBulkDataItem("EqpPowerOtsgPlant", BulkType.Piping, DataItem.ProdFacPwrWstOTSGPlantPiping);
			AddBulkDataItem("EqpPowerOtsgPlant", BulkType.Electrical, DataItem.ProdFacPwrWstOTSGPlantElectric);
			AddBulkDataItem("EqpPowerOtsgPlant", BulkType.Instruments, DataItem.ProdFacPwrWstOTSGPlantInstrument);
			AddBulkDataItem("EqpPowerOtsgPlant", BulkType.Others, DataItem.ProdFacPwrWstOTSGPlantOthers);
			
			// Steam Turbine
			AddBulkDataItem("EqpPowerSteamTurbine", BulkType.Steelwork, DataItem.ProdFacPwrWstSteamTurbSteelwork);
			AddBulkDataItem("EqpPowerSteamTurbine", BulkType.Piping, DataItem.ProdFacPwrWstSteamTurbPiping);
			AddBulkDataItem("EqpPowerSteamTurbine", BulkType.Electrical, DataItem.ProdFacPwrWstSteamTurbElectric);
			AddBulkDataItem("EqpPowerSteamTurbine", BulkType.Instruments, DataItem.ProdFacPwrWstSteamTurbInstrument);
			AddBulkDataItem("EqpPowerSteamTurbine", BulkType.Others, DataItem.ProdFacPwrWstSteamTurbOthers);
			
			// Battery Systems
			AddBulkDataItem("EqpPowerBatterySystem", BulkType.Steelwork, DataItem.ProdFacPowerPackageBatSysSteelwork);
			AddBulkDataItem("EqpPowerBatterySystem", BulkType.Piping, DataItem.ProdFacPowerPackageBatSysPiping);
			AddBulkDataItem("EqpPowerBatterySystem", BulkType.Electrical, DataItem.ProdFacPowerPackageBatSysElectric);
			AddBulkDataItem("EqpPowerBatterySystem", BulkType.Instruments, DataItem.ProdFacPowerPackageBatSysInstrument);
			AddBulkDataItem("EqpPowerBatterySystem", BulkType.Others, DataItem.ProdFacPowerPackageBatSysOthers);
			
			// Produced Water system
			AddBulkDataItem("EqpProdWater", BulkType.Steelwork, DataItem.ProdFacProdWaterSysSteelwork);
			// Last registration. Because the static constructor finishes before any instance
			// exists, every key GetBulkFactor can find is in place before the first calculation.
			AddBulkDataItem("EqpProdWater", BulkType.Piping, DataItem.ProdFacProdWaterSysPiping);
			AddBulkDataItem("EqpProdWater", BulkType.Electrical, DataItem.ProdFacProdWaterSysElectric);
			AddBulkDataItem("EqpProdWater", BulkType.Instruments, DataItem.ProdFacProdWaterSysInstrument);
			AddBulkDataItem("EqpProdWater", BulkType.Others, DataItem.ProdFacProdWaterSysOthers);
		}

		/// <summary>
		/// Uses an empty sub-item, so the key is just the line item followed by the bulk name.
		/// </summary>
		private static void AddBulkDataItem(string LineItem, BulkType Bulk, DataItem BulkFactor)
		{
			// Every equipment group in the static constructor comes through here. Only the
			// utilities call the overload that takes a sub-item.
			AddBulkDataItem(LineItem, string.Empty, Bulk, BulkFactor);
		}

		/// <summary>
		/// The stored BulkData line item is the line item and sub-item joined, matching the key
		/// prefix.
		/// </summary>
		private static void AddBulkDataItem(string LineItem, string SubItem, BulkType Bulk, DataItem BulkFactor)
		{
			// For the utilities this stores, for example, "Process utilitiesHeatingMedium" as the
			// line item.
			BulkData bd = new BulkData(LineItem + SubItem, Bulk, BulkFactor);
			// The key is the line item, sub-item and bulk name joined with no separator, for
			// example "EqpManifolds" + "" + "Piping" gives "EqpManifoldsPiping". Dictionary.Add
			// throws on a duplicate key, and because this runs inside the static constructor that
			// failure would make the whole class unusable, so each line item and bulk pair must be
			// registered only once.
			_Data.Add(LineItem + SubItem + Bulk.ToString(), bd);
		}

		/// <summary>
		/// Every factor is read from this database at call time, so results follow whatever region
		/// it holds.
		/// </summary>
		public ProductionFacilityBulks(DBReader RegionalTechnicalDatabase)
		{
			// No factor is read here. Every database read happens later, in GetBulkFactor and in
			// the option-driven lookups.
			_RegionalTechnicalDatabase = RegionalTechnicalDatabase;
		}

		/// <summary>
		/// Returns the driver factor for one compression sub-type, or zero when the facility has no
		/// gas compression.
		/// </summary>
		private double GetGasCompressionDriverBulkFactor(ProductionFacility productionFacility, GasCompression.GasCompressionSubType compressionSystem, BulkType bulk)
		{
			// Stays zero when the facility has no gas compression object.
			double ret = 0.0;

			// A facility without gas compression gives zero for every sub-type.
			GasCompression gc = productionFacility.GasCompression;
			if (gc != null)
			{
				// Whatever GetCompressionSystem returns is passed on as is. The overload below
				// treats null as a factor of zero.
				GasCompGeneral gcg = gc.GetCompressionSystem(compressionSystem);
				// For an export compressor with a turbine driver, this ends in
				// GetBulkFactor("CentrifugalTurbineDriver", bulk).
				ret = GetGasCompressionDriverBulkFactor(gcg, bulk);
			}

			return ret;
		}

		/// <summary>
		/// Maps the bulk type to a pair of database items, a single-stage item and a two-stage
		/// "Step" item, and lets the stage count choose between them.
		/// </summary>
		private double GetCO2MembraneBulkFactor(ProductionFacility productionFacility, BulkType bulk)
		{
			double ret = 0.0;

			// A bulk type outside the five cases leaves the result at zero.
			switch (bulk)
			{
				case BulkType.Steelwork:
					{
						// For Steelwork with two stages on gas processing, this returns the value
						// of ProdFacCO2MembraneStepSteelwork. With one stage, zero stages or no
						// gas processing, it returns ProdFacCO2MembraneSteelwork.
						ret = GetCO2MembraneBulkFactor(productionFacility, DataItem.ProdFacCO2MembraneSteelwork, DataItem.ProdFacCO2MembraneStepSteelwork);
					}
					break;
				case BulkType.Piping:
					{
						ret = GetCO2MembraneBulkFactor(productionFacility, DataItem.ProdFacCO2MembranePiping, DataItem.ProdFacCO2MembraneStepPiping);
					}
					break;
				case BulkType.Electrical:
					{
						ret = GetCO2MembraneBulkFactor(productionFacility, DataItem.ProdFacCO2MembraneElectric, DataItem.ProdFacCO2MembraneStepElectric);
					}
					break;
				case BulkType.Instruments:
					{
						ret = GetCO2MembraneBulkFactor(productionFacility, DataItem.ProdFacCO2MembraneInstrument, DataItem.ProdFacCO2MembraneStepInstrument);
					}
					break;
				case BulkType.Others:
					{
						ret = GetCO2MembraneBulkFactor(productionFacility, DataItem.ProdFacCO2MembraneOthers, DataItem.ProdFacCO2MembraneStepOthers);
					}
					break;
			}

			return ret;
		}

		/// <summary>
		/// Chooses one of the two items passed in, based on the stage count held by gas processing,
		/// then reads the chosen item from the regional database.
		/// </summary>
		private double GetCO2MembraneBulkFactor(ProductionFacility productionFacility, DataItem SingleStage, DataItem TwoStage)
		{
			DataItem item;
			GasProcessing gp = productionFacility.GasProcessing;
			// Without gas processing, the single-stage factor is used.
			if (gp == null)
			{
				item = SingleStage;
			}
			else
			{
				// Zero or one stage uses the single-stage factor and two stages use the two-stage
				// factor. Any other count throws, so adding a stage option needs a new case here.
				int stages = gp.CO2MembraneStages;
				switch (stages)
				{
					case 0:
					case 1:
					{
						item = SingleStage;
					}
					break;
	
					// Two stages select the second argument, which is the "Step" item when the
					// call comes from the bulk switch above.
					case 2:
					{
						item = TwoStage;
					}
					break;
					default:
					throw new ArgumentOutOfRangeException("Unknown number of stages for CO2 membrane process in production facility bulk factors.");
	
				}
			}

			// Unlike GetBulkFactor, this reads the item with no unit argument.
			return _RegionalTechnicalDatabase.GetItem(item);
		}

		/// <summary>
		/// Uses the interstage compression that belongs to the CO2 membrane process, not one of the
		/// four named compression sub-types.
		/// </summary>
		private double GetGasCompressionDriverCO2MembraneBulkFactor(ProductionFacility productionFacility, BulkType bulk)
		{
			double ret = 0.0;

			// A null interstage compression gives zero.
			GasCompGeneral gcg = productionFacility.GetCO2MembraneInterstageCompression();
			if (gcg != null)
			{
				// Goes through the same driver-type switch as the four compression sub-types. A
				// membrane compressor therefore gets the same factor as any other compressor with
				// the same driver and compressor type.
				ret = GetGasCompressionDriverBulkFactor(gcg, bulk);
			}

			return ret;
		}

		/// <summary>
		/// Turns one compression system's driver type into a driver line item and returns that line
		/// item's registered factor.
		/// </summary>
		private double GetGasCompressionDriverBulkFactor(GasCompGeneral system, BulkType bulk)
		{
			double ret = 0.0;

			// A null compression system gives a factor of zero.
			if (system != null)
			{
				// Only the driver type, plus the compressor type in the electric case, decides
				// which GasCompressionBulks entry supplies the factor.
				GasCompression.DriverType driverType = system.CompressorDriverType;
				switch (driverType)
				{
					// Only the electric case depends on the compressor type. Turbine and gas
					// engine each map to a single fixed entry.
					case GasCompression.DriverType.Electric:
						{
							// An electric driver picks between the centrifugal and reciprocating
							// electric entries according to the compressor type.
							string driver = system.SelectItemBasedOnCompressorType<string>(
									GasCompressionBulks.CentrifugalElectricDriver,
									GasCompressionBulks.ReciprocatingElectricDriver
									);

							// The chosen string then goes through the normal table lookup, so it
							// must be one of the registered driver line items.
							ret = GetBulkFactor(driver, bulk);
						}
						break;
					
					// A turbine driver always maps to the centrifugal turbine entry.
					case GasCompression.DriverType.Turbine:
						{
							ret = GetBulkFactor(GasCompressionBulks.CentrifugalTurbineDriver, bulk);
						}
						break;
					
					// A gas engine driver always maps to the reciprocating gas engine entry.
					case GasCompression.DriverType.GasEngine:
						{
							ret = GetBulkFactor(GasCompressionBulks.ReciprocatingGasEngineDriver, bulk);
						}
						break;
					default:
						// Any driver type not handled above throws, so a new driver type needs
						// both a case here and registered factors.
						throw new System.InvalidOperationException("Unknown gas compression driver type.");
				}
			}

			return ret;
		}

		/// <summary>
		/// Returns the cooler factor for one compression sub-type, or zero without gas compression.
		/// </summary>
		private double GetGasCompressionCoolerBulkFactor(ProductionFacility productionFacility, GasCompression.GasCompressionSubType compressionSystem, BulkType bulk)
		{
			// Same null handling as the driver lookup: no gas compression gives zero for every
			// sub-type.
			double ret = 0.0;

			GasCompression gc = productionFacility.GasCompression;
			if (gc != null)
			{
				GasCompGeneral gcg = gc.GetCompressionSystem(compressionSystem);
				ret = GetGasCompressionCoolerBulkFactor(gcg, bulk);
			}

			return ret;
		}

		/// <summary>
		/// Membrane counterpart of the cooler lookup. It works on the interstage compression, and a
		/// null interstage compression gives zero.
		/// </summary>
		private double GetGasCompressionCoolerCO2MembraneBulkFactor(ProductionFacility productionFacility, BulkType bulk)
		{
			double ret = 0.0;

			GasCompGeneral gcg = productionFacility.GetCO2MembraneInterstageCompression();
			if (gcg != null)
			{
				ret = GetGasCompressionCoolerBulkFactor(gcg, bulk);
			}

			return ret;
		}

		/// <summary>
		/// Maps a system's cooler type either to the single registered cooler line item or to zero.
		/// </summary>
		private double GetGasCompressionCoolerBulkFactor(GasCompGeneral system, BulkType bulk)
		{
			double ret = 0.0;

			if (system != null)
			{
				HeatExchanger.HeatExchangerType coolerType = system.CoolerType;
				switch(coolerType)
				{
					// No cooler means no cooler bulks, so the factor is zero.
					case HeatExchanger.HeatExchangerType.NoCooler:
						{
							ret = 0.0;
						}
						break;

					case HeatExchanger.HeatExchangerType.ShellAndTube:
						{
							// Every system that uses a shell-and-tube cooler gets this same value.
							// For example, if the flash and export systems both use one, both
							// cooler tonnages are scaled by one factor.
							ret = GetBulkFactor(GasCompressionBulks.ShellAndTubeCooler, bulk);
						}
						break;

					default:
					
						// Cooler types other than none and shell-and-tube throw.
						throw new System.InvalidOperationException("Unknown gas compression cooler type.");
				}
			}

			return ret;
		}

		/// <summary>
		/// Chooses the filtration factor from the water injection settings instead of from the
		/// registered table. Each filter option reads its own set of five database items.
		/// </summary>
		private double GetWaterInjSulphateRemovalFilterFactor(ProductionFacility productionFacility, BulkType bulk)
		{
			double ret = 0.0;

			// This is a direct cast, so a sub-component of another type would throw
			// InvalidCastException. A null result leaves the factor at zero.
			ProductionFacilityWaterInjection sinkComponent = (ProductionFacilityWaterInjection)productionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.WaterInjection);
			if (sinkComponent != null)
			{
				// Both settings below are read from this property set by string key.
				QProperties waterProd = sinkComponent.Properties;
				// When sulphate removal is off, the factor stays zero whatever filter option is
				// stored.
				bool srsflag = waterProd["SulphateRemoval"].ToBoolean();
				if (srsflag == true)
				{
					// The stored integer is cast straight to the enum, so a value outside the enum
					// falls through to the throwing default case.
					ProductionFacilityWaterInjection.SulphateRemovalFiltrationOptions filterType = 
						(ProductionFacilityWaterInjection.SulphateRemovalFiltrationOptions)waterProd["SulphateRemovalFilterOption"].ToInt();
					// For example, with sulphate removal on and the option None, Piping reads
					// ProdFacWtrInjWitoutSRUFilPiping. With MediaFilters it reads
					// ProdFacWtrInjMedSRUFilPiping.
					switch(filterType)
					{
						case ProductionFacilityWaterInjection.SulphateRemovalFiltrationOptions.None:
						{
							// A bulk type outside the five cases leaves ret at zero in both inner
							// switches.
							switch (bulk)
							{
								case BulkType.Steelwork:
									ret = _RegionalTechnicalDatabase.GetItem(DataItem.ProdFacWtrInjWitoutSRUFilSteelwork);
									break;
								case BulkType.Piping:
									ret = _RegionalTechnicalDatabase.GetItem(DataItem.ProdFacWtrInjWitoutSRUFilPiping);
									break;
								case BulkType.Electrical:
									ret = _RegionalTechnicalDatabase.GetItem(DataItem.ProdFacWtrInjWitoutSRUFilElectric);
									break;
								case BulkType.Instruments:
									ret = _RegionalTechnicalDatabase.GetItem(DataItem.ProdFacWtrInjWitoutSRUFilInstrument);
									break;
								case BulkType.Others:
									ret = _RegionalTechnicalDatabase.GetItem(DataItem.ProdFacWtrInjWitoutSRUFilOthers);
									break;
							}
							break;
						}
						case ProductionFacilityWaterInjection.SulphateRemovalFiltrationOptions.MediaFilters:
						{
							switch (bulk)
							{
								case BulkType.Steelwork:
									ret = _RegionalTechnicalDatabase.GetItem(DataItem.ProdFacWtrInjMedSRUFilSteelwork);
									break;
								case BulkType.Piping:
									ret = _RegionalTechnicalDatabase.GetItem(DataItem.ProdFacWtrInjMedSRUFilPiping);
									break;
								case BulkType.Electrical:
									ret = _RegionalTechnicalDatabase.GetItem(DataItem.ProdFacWtrInjMedSRUFilElectric);
									break;
								case BulkType.Instruments:
									ret = _RegionalTechnicalDatabase.GetItem(DataItem.ProdFacWtrInjMedSRUFilInstrument);
									break;
								case BulkType.Others:
									ret = _RegionalTechnicalDatabase.GetItem(DataItem.ProdFacWtrInjMedSRUFilOthers);
									break;
							}
							break;
						}
						default:
						{
							// An unrecognised filter option throws rather than adding zero.
							throw new ArgumentOutOfRangeException("Sulphate removal filtration options ", filterType, "Unknown water injection filter sulphate removal type.");
						}
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// Returns a bulk weight that is already multiplied by its factor, not a factor. For that
		/// reason CalculateBulks adds the result directly. Only road transport is considered.
		/// </summary>
		private double TotalLoadingArmBulkWeightTe(ProductionFacility prodFac, BulkType bulkType)
		{
			double bulkWeight = 0.0;

			// The "as" cast yields null for a missing or different sub-component, which adds zero.
			ProductExport productExport = prodFac.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport) as ProductExport;
			if (productExport != null)
			{
				// The loading arm line item name comes from the facility for oil transport, and
				// the same name is used for both the factor and the quantity.
				string liName = prodFac.LoadingArmCostValueName[ProductTransportType.Road];
				// The factor key and the quantity name are the same facility-supplied string, so
				// that string must be registered in the static constructor.
				double bf = GetBulkFactor(liName, bulkType);
				// Unlike most quantities in CalculateBulks, this one is read with no unit
				// argument. It is passed to TotalLoadingArmWeight rather than multiplied directly.
				double lia = prodFac.GetCostValueQuantity(liName);
				// The factor is applied to the total arm weight in tonnes. For example, 8 t times
				// 0.25 gives 2.
				bulkWeight = productExport.TotalLoadingArmWeight(ProductTransportType.Road, lia, QUnitID.Mass_Tonnes) * bf;
			}

			return bulkWeight;
		}

		/// <summary>
		/// These names are both registration keys and lookup keys, so each must match a line item
		/// registered in the static constructor.
		/// </summary>
		public static class GasCompressionBulks
		{
			/// <summary>
			/// Scrubber and ShellAndTubeCooler are also looked up directly by CalculateBulks and
			/// the cooler lookup. The four driver names are reached only through the driver switch.
			/// </summary>
			public const string CentrifugalElectricDriver			= "CentrifugalElectricDriver";
			public const string CentrifugalTurbineDriver			= "CentrifugalTurbineDriver";
			public const string ReciprocatingElectricDriver			= "ReciprocatingElectricDriver";
			public const string ReciprocatingGasEngineDriver		= "ReciprocatingGasEngineDriver";
			public const string Scrubber							= "Scrubber";
			public const string ShellAndTubeCooler					= "ShellAndTubeCooler";
		}

		/// <summary>
		/// Holds the database item that supplies one line item's factor for one bulk type.
		/// </summary>
		private class BulkData
		{
			/// <summary>
			/// Line item and sub-item joined, for example "Process utilitiesHeatingMedium". The
			/// table key adds the bulk name to this.
			/// </summary>
			public string LineItem;
			public BulkType Bulk;
			/// <summary>
			/// The database item that GetBulkFactor passes to the regional reader.
			/// </summary>
			public DataItem BulkFactor;

			public BulkData(string lineItem, BulkType bulk, DataItem bulkFactor)
			{
				LineItem = lineItem;
				Bulk = bulk;
				BulkFactor = bulkFactor;
			}
		}

		/// <summary>
		/// Same as the three-argument overload, with an empty sub-item.
		/// </summary>
		public double GetBulkFactor(string LineItem, BulkType Bulk)
		{
			// Used for every equipment line item. The utilities section of CalculateBulks calls
			// the three-argument overload directly.
			return GetBulkFactor(LineItem, string.Empty, Bulk);
		}

		public double GetBulkFactor(string LineItem, string SubItem, BulkType Bulk)
		{
			// "EqpPackage" is never registered, so it has to return zero here, before the
			// dictionary lookup, or the lookup would throw.
			if (LineItem == "EqpPackage")
			{
				// Every bulk type gives zero for this line item, whatever the region holds.
				return 0.0;
			}

			// The indexer throws KeyNotFoundException for a line item or sub-item that was never
			// registered in the static constructor, so every name passed here needs a matching
			// AddBulkDataItem call. The key is built the same way as in AddBulkDataItem, so the
			// two must stay in step.
			BulkData bd = _Data[LineItem + SubItem + Bulk.ToString()];
			QUnitID unitID;
			// Only the two tankage line items read their factor in the tankage unit. All the
			// others ask for QUnitID.Dimensionless_Dimensionless. CalculateBulks scales these same two items by a
			// count divided by 100 rather than by a weight in tonnes.
			if (LineItem == "EqpStorageAtmos" || LineItem == "EqpOPDehydrationTankage")
			{
				unitID = QUnitID.Bulk_factor_tankage_density_tonne_per_hundred_cubic_metre;
			}
			else
			{
				unitID = QUnitID.Dimensionless_Dimensionless;
			}
			// For example, "EqpManifolds" with Steelwork reads ProdFacManifoldSteelwork as a
			// dimensionless value. With 20 t of manifolds in CalculateBulks, a factor of 0.15 adds
			// 3.
			return _RegionalTechnicalDatabase.GetItem(bd.BulkFactor, unitID);
		}

		/// <summary>
		/// This adds up one bulk type for the whole facility. Each term is a quantity, mostly in
		/// tonnes, multiplied by the regional factor for that equipment type and bulk. For example,
		/// 40 t of separation with a piping factor of 0.3 adds 12 to the piping total. Call it once
		/// for each bulk type to get all five totals.
		/// </summary>
		public double CalculateBulks(ProductionFacility prodFac, BulkType Bulk)
		{
			// Running total for the one bulk type requested. Every term below is added to it, and
			// there is no rounding or clamping.
			double bulks = 0.0;

			// The atmospheric storage quantity is read in persistent units and divided by 100 to
			// get the number used with the tankage factor. For example, 250 gives 2.5, which gives
			// 2.5 times the factor. Change this divisor and the tankage unit in GetBulkFactor
			// together.
			double numberOfAtmosTanks = prodFac.GetCostValueQuantity("EqpStorageAtmos", QUnitID.Dimensionless_Dimensionless) / 100.0;
			double bulkFactor = GetBulkFactor("EqpStorageAtmos", Bulk);
			// Example: a stored value of 400 and a factor of 3 add 4 × 3 = 12.
			bulks += numberOfAtmosTanks * bulkFactor;

			bulkFactor = GetBulkFactor("EqpStoragePress", Bulk);
			// Pressurised storage is scaled by its weight in tonnes, not by a tank count.
			bulks += prodFac.GetCostValueQuantity("EqpStoragePress", QUnitID.Mass_Tonnes) * bulkFactor;

			bulkFactor = GetBulkFactor("EqpManifolds", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpManifolds", QUnitID.Mass_Tonnes) * bulkFactor;

			bulkFactor = GetBulkFactor("EqpAccessories", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpAccessories", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpMultiphaseMetering", Bulk);
			// This item is scaled by a meter count, not by a weight in tonnes, so its factor is
			// per meter.
			bulks += prodFac.MultiphaseMeterCount() * bulkFactor;

			bulkFactor = GetBulkFactor("EqpOPSeparation", Bulk);
			// From here on most lines follow one pattern: look up the factor under the same string
			// that names the cost value, then add tonnage times factor. A zero tonnage adds
			// nothing, but its factor is still looked up. Every line item must therefore stay
			// registered, even for facilities that lack that equipment.
			bulks += prodFac.GetCostValueQuantity("EqpOPSeparation", QUnitID.Mass_Tonnes) * bulkFactor;

			bulkFactor = GetBulkFactor("EqpOPDehydration", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpOPDehydration", QUnitID.Mass_Tonnes) * bulkFactor;

			// This uses the same divide-by-100 rule as atmospheric storage. A stored value of 300
			// counts as 3 tanks for the tankage factor.
			double numberOfTanks = prodFac.GetCostValueQuantity("EqpOPDehydrationTankage", QUnitID.Dimensionless_Dimensionless) / 100.0;	
			bulkFactor = GetBulkFactor("EqpOPDehydrationTankage", Bulk);
			// With a stored value of 300 and a factor of 2, this adds 3 × 2 = 6.
			bulks += numberOfTanks * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpOPHeating", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpOPHeating", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpOPFFCooling", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpOPFFCooling", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpOPSATCooling", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpOPSATCooling", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpOPPheHeating", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpOPPheHeating", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpOPPheCooling", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpOPPheCooling", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpOPDesalting", Bulk);
			// Desalting gets the dehydration factors through its registered items, but its tonnage
			// is read under its own name.
			bulks += prodFac.GetCostValueQuantity("EqpOPDesalting", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPGasCoolAir", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPGasCoolAir", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPGasCoolWater", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPGasCoolWater", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPMercuryRemoval", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPMercuryRemoval", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPAGRMemPre", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPAGRMemPre", QUnitID.Mass_Tonnes) * bulkFactor;

			// The membrane factor does not come from the registered "EqpGPAGRMemMembrane" entry.
			// It depends on the number of CO2 membrane stages on the gas processing sub-component.
			bulkFactor = GetCO2MembraneBulkFactor(prodFac, Bulk);
			// The stage count only chooses the factor. The tonnage still comes from the cost value
			// named "EqpGPAGRMemMembrane".
			bulks += prodFac.GetCostValueQuantity("EqpGPAGRMemMembrane", QUnitID.Mass_Tonnes) * bulkFactor;

			// The membrane compressors take the factor of their interstage compression driver
			// type, not the registered "EqpGPAGRMemCompressorsAndDrivers" entry. The result is
			// zero when there is no interstage compression.
			bulkFactor = GetGasCompressionDriverCO2MembraneBulkFactor(prodFac, Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPAGRMemCompressorsAndDrivers", QUnitID.Mass_Tonnes) * bulkFactor;

			// All scrubbers share the single "Scrubber" factor, whatever compression system they
			// belong to.
			bulkFactor = GetBulkFactor(GasCompressionBulks.Scrubber, Bulk);
			// The membrane scrubber tonnage is read under "EqpGPAGRMemScrubbers", which has no
			// registered line item of its own. Only the scrubber factor is shared.
			bulks += prodFac.GetCostValueQuantity("EqpGPAGRMemScrubbers", QUnitID.Mass_Tonnes) * bulkFactor;

			// The membrane coolers use the interstage compression cooler type. The factor is zero
			// when there is no cooler or no interstage compression.
			bulkFactor = GetGasCompressionCoolerCO2MembraneBulkFactor(prodFac, Bulk);
			// The tonnage is read under "EqpGPAGRMemCoolers", which has no table entry. Its factor
			// comes only from the interstage cooler type.
			bulks += prodFac.GetCostValueQuantity("EqpGPAGRMemCoolers", QUnitID.Mass_Tonnes) * bulkFactor;

			bulkFactor = GetBulkFactor("EqpGPAGRAmine", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPAGRAmine", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPAGRZnOVessel", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPAGRZnOVessel", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPAGRZnOBed", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPAGRZnOBed", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPAGRSulphurRemoval", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPAGRSulphurRemoval", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPAGRSulphurTailUnit", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPAGRSulphurTailUnit", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPAGRIncineration", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPAGRIncineration", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPAGRSulphurSolidification", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPAGRSulphurSolidification", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPAGRSulphurStorageAndHandling", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPAGRSulphurStorageAndHandling", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPDehyGlycol", Bulk);
			// Every GetBulkFactor call in this stretch throws KeyNotFoundException if its string
			// is not registered. A misspelt name therefore fails on the first calculation for any
			// facility, not only for facilities that have that equipment.
			bulks += prodFac.GetCostValueQuantity("EqpGPDehyGlycol", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPDehyMolSieveVessel", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPDehyMolSieveVessel", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPDehyMolSieveBed", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPDehyMolSieveBed", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPLTS", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPLTS", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPDewRefrig", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPDewRefrig", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPDewTurbo", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPDewTurbo", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPNGL", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPNGL", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPLPG", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPLPG", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpGPMeter", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGPMeter", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpPumpOilCond", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpPumpOilCond", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpPumpOilAndWater", Bulk);
			// Oil/water pump tonnage is scaled by the oil/condensate pump factor, through the
			// shared registered items.
			bulks += prodFac.GetCostValueQuantity("EqpPumpOilAndWater", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpPumpLPG", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpPumpLPG", QUnitID.Mass_Tonnes) * bulkFactor;

			bulkFactor = GetBulkFactor("EqpPumpNGL", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpPumpNGL", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpPumpGasoline", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpPumpGasoline", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpPumpWater", Bulk);
			// Water pump tonnage likewise uses the oil/condensate pump items.
			bulks += prodFac.GetCostValueQuantity("EqpPumpWater", QUnitID.Mass_Tonnes) * bulkFactor;
			
			// The driver factor depends on the driver type chosen for each compression sub-type.
			// It is zero when the facility has no gas compression.
			bulkFactor = GetGasCompressionDriverBulkFactor(prodFac, GasCompression.GasCompressionSubType.FlashGasCompressor, Bulk);
			// Each compression sub-type passes its own sub-type, so one facility can mix driver
			// types. For example, an electric flash compressor and a turbine export compressor get
			// different factors.
			bulks += prodFac.GetCostValueQuantity("EqpGCFlashCompressorsAndDrivers", QUnitID.Mass_Tonnes) * bulkFactor;
									
			bulkFactor = GetGasCompressionDriverBulkFactor(prodFac, GasCompression.GasCompressionSubType.ExportGasCompressor, Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGCExportCompressorsAndDrivers", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetGasCompressionDriverBulkFactor(prodFac, GasCompression.GasCompressionSubType.LiftGasCompressor, Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGCGLiftCompressorsAndDrivers", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetGasCompressionDriverBulkFactor(prodFac, GasCompression.GasCompressionSubType.InjectionGasCompressor, Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGCGInjCompressorsAndDrivers", QUnitID.Mass_Tonnes) * bulkFactor;
			
			// One scrubber factor is read once and applied to all four compression scrubber
			// quantities.
			bulkFactor = GetBulkFactor(GasCompressionBulks.Scrubber, Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGCFlashScrubbers", QUnitID.Mass_Tonnes) * bulkFactor;
			bulks += prodFac.GetCostValueQuantity("EqpGCExportScrubbers", QUnitID.Mass_Tonnes) * bulkFactor;
			bulks += prodFac.GetCostValueQuantity("EqpGCGLiftScrubbers", QUnitID.Mass_Tonnes) * bulkFactor;
			bulks += prodFac.GetCostValueQuantity("EqpGCGInjScrubbers", QUnitID.Mass_Tonnes) * bulkFactor;

			// The cooler factor follows each system's cooler type, and a system with no cooler
			// adds nothing.
			bulkFactor = GetGasCompressionCoolerBulkFactor(prodFac, GasCompression.GasCompressionSubType.FlashGasCompressor, Bulk);
			// A flash system with no cooler gets a factor of zero here, so even a non-zero
			// "EqpGCFlashCoolers" tonnage adds nothing.
			bulks += prodFac.GetCostValueQuantity("EqpGCFlashCoolers", QUnitID.Mass_Tonnes) * bulkFactor;
									
			bulkFactor = GetGasCompressionCoolerBulkFactor(prodFac, GasCompression.GasCompressionSubType.ExportGasCompressor, Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGCExportCoolers", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetGasCompressionCoolerBulkFactor(prodFac, GasCompression.GasCompressionSubType.LiftGasCompressor, Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGCGLiftCoolers", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetGasCompressionCoolerBulkFactor(prodFac, GasCompression.GasCompressionSubType.InjectionGasCompressor, Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpGCGInjCoolers", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpLiquidMeter", Bulk);
			// Scaled by tonnes, unlike the multiphase meter count near the top.
			bulks += prodFac.GetCostValueQuantity("EqpLiquidMeter", QUnitID.Mass_Tonnes) * bulkFactor;

			// The loading arm weight is worked out by the product export sub-component rather than
			// read as a plain cost value quantity. It adds zero when there is no export
			// sub-component.
			bulks += TotalLoadingArmBulkWeightTe(prodFac, Bulk);
			
			bulkFactor = GetBulkFactor("EqpWaterInjFineFilters", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpWaterInjFineFilters", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpWaterInjDeaerator", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpWaterInjDeaerator", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpWaterInjSulphateRemoval", Bulk);
			// This registered factor and the option-driven filtration factor below apply to two
			// different tonnages. Both can be non-zero in the same calculation.
			bulks += prodFac.GetCostValueQuantity("EqpWaterInjSulphateRemoval", QUnitID.Mass_Tonnes) * bulkFactor;

			// The filtration factor depends on the sulphate removal settings of the water
			// injection sub-component. It is zero when that sub-component is absent or sulphate
			// removal is off.
			bulkFactor = GetWaterInjSulphateRemovalFilterFactor(prodFac, Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpWaterInjFiltration", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpWaterInjTurbine", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpWaterInjTurbine", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpWaterInjElectric", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpWaterInjElectric", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpWaterInjAirCooledVFD", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpWaterInjAirCooledVFD", QUnitID.Mass_Tonnes) * bulkFactor;

			bulkFactor = GetBulkFactor("EqpWaterInjWaterCooledVFD", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpWaterInjWaterCooledVFD", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpProdWater", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpProdWater", QUnitID.Mass_Tonnes) * bulkFactor;

			// The utilities quantities are read from the utilities sub-component itself, not from
			// the facility. The whole block is skipped when that sub-component is missing.
			ProductionFacilityUtilities puc = (ProductionFacilityUtilities)prodFac.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.Utilities);
			// The direct cast just above throws InvalidCastException if the sub-component has
			// another type. A null result simply skips the block.
			if (puc != null)
			{
				bulkFactor = GetBulkFactor("Process utilities", "HeatingMedium", Bulk);
				// Each pair below builds a key such as "Process utilities" + "HeatingMedium" + the
				// bulk name, and reads the tonnage from the sub-component under the bare sub-item
				// name.
				bulks += puc.GetCostValueQuantity("HeatingMedium", QUnitID.Mass_Tonnes) * bulkFactor;

				bulkFactor = GetBulkFactor("Process utilities", "CoolingMedium", Bulk);
				bulks += puc.GetCostValueQuantity("CoolingMedium", QUnitID.Mass_Tonnes) * bulkFactor;

				bulkFactor = GetBulkFactor("Process utilities", "FlareAndVent", Bulk);
				bulks += puc.GetCostValueQuantity("FlareAndVent", QUnitID.Mass_Tonnes) * bulkFactor;

				bulkFactor = GetBulkFactor("Process utilities", "SteamGeneration", Bulk);
				bulks += puc.GetCostValueQuantity("SteamGeneration", QUnitID.Mass_Tonnes) * bulkFactor;

				bulkFactor = GetBulkFactor("Process utilities", "FuelGas", Bulk);
				bulks += puc.GetCostValueQuantity("FuelGas", QUnitID.Mass_Tonnes) * bulkFactor;

				bulkFactor = GetBulkFactor("Process utilities", "ChemicalInjectionAndStorage", Bulk);
				bulks += puc.GetCostValueQuantity("ChemicalInjectionAndStorage", QUnitID.Mass_Tonnes) * bulkFactor;

				bulkFactor = GetBulkFactor("Process utilities", "ClosedDrains", Bulk);
				bulks += puc.GetCostValueQuantity("ClosedDrains", QUnitID.Mass_Tonnes) * bulkFactor;

				bulkFactor = GetBulkFactor("Process utilities", "OpenDrains", Bulk);
				bulks += puc.GetCostValueQuantity("OpenDrains", QUnitID.Mass_Tonnes) * bulkFactor;

				bulkFactor = GetBulkFactor("Process utilities", "DieselStorage", Bulk);
				bulks += puc.GetCostValueQuantity("DieselStorage", QUnitID.Mass_Tonnes) * bulkFactor;

				bulkFactor = GetBulkFactor("Process utilities", "InstrumentAndPlantAir", Bulk);
				bulks += puc.GetCostValueQuantity("InstrumentAndPlantAir", QUnitID.Mass_Tonnes) * bulkFactor;

				bulkFactor = GetBulkFactor("Process utilities", "InertGas", Bulk);
				bulks += puc.GetCostValueQuantity("InertGas", QUnitID.Mass_Tonnes) * bulkFactor;

				bulkFactor = GetBulkFactor("Process utilities", "PlantWater", Bulk);
				bulks += puc.GetCostValueQuantity("PlantWater", QUnitID.Mass_Tonnes) * bulkFactor;

				bulkFactor = GetBulkFactor("Process utilities", "PlantSteam", Bulk);
				bulks += puc.GetCostValueQuantity("PlantSteam", QUnitID.Mass_Tonnes) * bulkFactor;

				bulkFactor = GetBulkFactor("Process utilities", "Firefighting", Bulk);
				bulks += puc.GetCostValueQuantity("Firefighting", QUnitID.Mass_Tonnes) * bulkFactor;

				bulkFactor = GetBulkFactor("Process utilities", "Other", Bulk);
				bulks += puc.GetCostValueQuantity("Other", QUnitID.Mass_Tonnes) * bulkFactor;
			}			

			// The communications weight comes from the "TotalWeight" value of the control and
			// comms sub-component and is converted to tonnes before it is scaled.
			QValue comWeight = prodFac.GetQValueFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.ControlComms, "TotalWeight");
			// The weight is a QValue and is converted to tonnes here. For example, a TotalWeight
			// held as 5000 kg becomes 5 before the factor is applied.
			bulkFactor = GetBulkFactor("EqpConComm", Bulk);
			bulks += comWeight.ToDouble(QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpPowerGeneration", Bulk);
			// The power items follow the standard pattern: facility tonnage under the same name
			// times that name's factor.
			bulks += prodFac.GetCostValueQuantity("EqpPowerGeneration", QUnitID.Mass_Tonnes) * bulkFactor;
							
			bulkFactor = GetBulkFactor("EqpPowerDistribution", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpPowerDistribution", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpPowerEmergency", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpPowerEmergency", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpPowerUps", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpPowerUps", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpPowerBatterySystem", Bulk);
			bulks +=prodFac.GetCostValueQuantity("EqpPowerBatterySystem", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpPowerWasteHeatRecovery", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpPowerWasteHeatRecovery", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpPowerOtsgUnit", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpPowerOtsgUnit", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpPowerOtsgPlant", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpPowerOtsgPlant", QUnitID.Mass_Tonnes) * bulkFactor;
			
			bulkFactor = GetBulkFactor("EqpPowerSteamTurbine", Bulk);
			bulks += prodFac.GetCostValueQuantity("EqpPowerSteamTurbine", QUnitID.Mass_Tonnes) * bulkFactor;

			// The sub component for custom equipment is a list of items, each item with an assigned treat as
			// so we need to iterate through the items, get their item assigned 'TreatAs' and the corresponding
			// weight value to calculate this
			CustomEquipmentContainer customEquipment = (CustomEquipmentContainer)prodFac.
				GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.CustomEquipmentContainer);

			// With no custom equipment container, custom items add nothing.
			if (customEquipment != null)
			{
				// Items are visited in the order the container yields them, which does not change
				// the sum.
				foreach (CustomEquipmentItem item in customEquipment)
				{
					// Each custom item borrows the factor of the standard line item its TreatAs
					// option maps to. The quantity is looked up by the item's own ID, so two items
					// with the same TreatAs option still add separately.
					bulkFactor = GetBulkFactor(ProductionFacilityCustomEquipmentBulks.GetByEnumOption((ProductionFacilityCustomEquipmentType)item.TreatAsId).LineItem, Bulk);
					// The TreatAsId is cast straight to ProductionFacilityCustomEquipmentType. The
					// line item returned for it must be registered in the static constructor, or
					// the factor lookup above throws.
					double cstEqpWeight = prodFac.GetCostValueQuantity(item.ID, QUnitID.Mass_Tonnes);
					// For example, an item whose TreatAs line item has a piping factor of 0.25 and
					// whose own tonnage is 12 adds 3.
					bulks += cstEqpWeight*bulkFactor;
				}
			}

			// One total for the requested bulk type. A caller that needs all five totals makes
			// five calls, and each call reads every factor again from the regional database.
			return bulks;
		}
	}
}
