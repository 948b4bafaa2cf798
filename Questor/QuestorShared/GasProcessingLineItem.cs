/*
 * Maps gas processing line-item codes to their English captions. The Id enum mixes section
 * headings such as GasCoolingHeading with the items listed under each heading. The captions are
 * held as private string constants whose names match the enum members. Description resolves a code
 * with a single switch that has one case per member and throws for anything else. The numeric
 * values rise strictly down the list, so sorting the codes by value gives back the declared order.
 */
using System;

namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    /// Static lookup only: it holds no state, so it can be called from anywhere.
    /// </summary>
    public static class GasProcessingLineItem
    {
        /// <summary>
        /// Codes grouped by process section; a heading is followed by the items below it, and each
        /// item's value is higher than its heading's.
        /// </summary>
        public enum Id
        {
	        /// <summary>
	        /// Top-level heading for the whole gas processing block; it has the lowest value in the
	        /// enum.
	        /// </summary>
	        Heading                          = 3333,	
	        /// <summary>
	        /// Gas cooling heading, followed by its air-cooled and water-cooled items.
	        /// </summary>
	        GasCoolingHeading                = 5333,	
	        GasCoolingAir                    = 5533,	
	        GasCoolingWater                  = 5733,	
	        /// <summary>
	        /// Acid gas removal covers membrane, amine and zinc oxide items; the membrane items
	        /// take values in steps of ten between 9433 and 9473.
	        /// </summary>
	        AcidGasRemovalHeading            = 9333,	
	        AcidGasRemovalMemPreTreat        = 9433,	
	        AcidGasRemovalMemMembrane        = 9443,	
	        /// <summary>
	        /// These three membrane items (compressors, scrubbers, coolers) correspond to the Item
	        /// members of CompressorLineItem, but here they use their own Id values.
	        /// </summary>
	        AcidGasRemovalMemCompressorsAndDrivers = 9453,
	        AcidGasRemovalMemScrubbers       = 9463,	
	        AcidGasRemovalMemCoolers         = 9473,	
	        AcidGasRemovalAmine              = 9533,	
	        AcidGasRemovalZincOxideVessel    = 9733,	
	        AcidGasRemovalZincOxideBed       = 9933,	
	        /// <summary>
	        /// Sulphur recovery and the sulphur plant items come one after another, from 10133 to
	        /// 10933.
	        /// </summary>
	        SulphurRecovery                  = 10133,
	        SulphurRecoveryTailGasCleanUp    = 10333,
	        SulphurRecoveryIncineration      = 10533,
	        SulphurPlantSolidification       = 10733,
	        SulphurPlantStorageAndHandling   = 10933,
	        /// <summary>
	        /// Dehydration heading, followed by glycol and the molecular sieve vessel and bed
	        /// items.
	        /// </summary>
	        DehydrationHeading               = 11133,
	        DehydrationGlycol                = 11333,	
	        DehydrationMolSieveVessel        = 11533,	
	        DehydrationMolSieveBed           = 11733,	
	        /// <summary>
	        /// The dewpointing heading has a sub-heading, DewpointingNglRecoveryHeading (13353),
	        /// that sits in front of its three items.
	        /// </summary>
	        DewpointingHeading               = 13333,	
	        DewpointingNglRecoveryHeading    = 13353,	
	        DewpointingLts                   = 13533,	
	        DewpointingRefrigeration         = 13733,
	        DewpointingTurboExpander         = 13933,
	        /// <summary>
	        /// Stabiliser, NGL and LPG production, and gas metering each stand alone, with no
	        /// heading of their own.
	        /// </summary>
	        Stabiliser                       = 15333,
	        NglProduction                    = 17333,
	        LpgProduction                    = 19333,
	        GasMetering                      = 25333,	
            /// <summary>
            /// Mercury removal has both a heading and a unit item; the two are separate codes.
            /// </summary>
            MercuryRemovalHeading            = 27333,
	        MercuryRemovalUnit               = 27533
        };  // This enum order should follow the cost sheet DP_Item ID order.

        /// <summary>
        /// Caption constants that Description returns; each is named after the Id member it belongs
        /// to.
        /// </summary>
        private const string Heading                             = "Gas processing";
        private const string GasCoolingHeading                   = "Gas cooling";
        private const string GasCoolingAir                       = "Fin fan";
        private const string GasCoolingWater                     = "Shell & tube";
        private const string AcidGasRemovalHeading               = "Acid gas removal";
        /// <summary>
        /// The captions for the membrane items all start with "CO2 removal", so they can be told
        /// apart from the amine and zinc oxide captions in the same section.
        /// </summary>
        private const string AcidGasRemovalMemPreTreat           = "CO2 removal pre-treatment system";
        private const string AcidGasRemovalMemMembrane           = "CO2 removal membrane system";
        private const string AcidGasRemovalMemCompressorsAndDrivers = "CO2 removal interstage compressors and drivers";
        private const string AcidGasRemovalMemScrubbers          = "CO2 removal interstage scrubbers";
        private const string AcidGasRemovalMemCoolers            = "CO2 removal interstage coolers";
        private const string AcidGasRemovalAmine                 = "Amine / physical solvent";
        private const string AcidGasRemovalZincOxideVessel       = "Zinc oxide vessel";
        private const string AcidGasRemovalZincOxideBed          = "Zinc oxide bed";
        private const string SulphurRecovery                     = "Sulphur recovery";
        private const string SulphurRecoveryTailGasCleanUp       = "Tail gas clean up";
        private const string SulphurRecoveryIncineration         = "Incineration";
        private const string SulphurPlantSolidification          = "Sulphur solidification";
        private const string SulphurPlantStorageAndHandling      = "Sulphur storage and handling";
        private const string DehydrationHeading                  = "Gas dehydration";
        private const string DehydrationGlycol                   = "Glycol";
        private const string DehydrationMolSieveVessel           = "Molecular sieve vessel";
        private const string DehydrationMolSieveBed              = "Molecular sieve bed";
        private const string DewpointingHeading                  = "Dewpointing";
        /// <summary>
        /// This caption is for the sub-heading; the DewpointingHeading caption above is the plain
        /// section name.
        /// </summary>
        private const string DewpointingNglRecoveryHeading       = "Dewpoint control / NGL recovery";
        private const string DewpointingLts                      = "LTS / exchanger";
        private const string DewpointingRefrigeration            = "Refrigeration package";
        private const string DewpointingTurboExpander            = "Turbo expander";
        private const string Stabiliser                          = "Stabiliser";
        private const string NglProduction                       = "NGL production / fractionation";
        private const string LpgProduction                       = "LPG production / fractionation";
        private const string GasMetering                         = "Gas metering";
        private const string MercuryRemovalHeading               = "Mercury removal";
        /// <summary>
        /// This text is the same as MercuryRemovalHeading, so the two mercury codes give identical
        /// captions and cannot be told apart by their text.
        /// </summary>
        private const string MercuryRemovalUnit                  = "Mercury removal";

        /// <summary>
        /// Returns the caption for a declared Id through a direct one-to-one switch.
        /// </summary>
        public static string Description(Id GasProcessingId)
        {
            switch (GasProcessingId)
            {
                case Id.Heading: return Heading;
                case Id.GasCoolingHeading: return GasCoolingHeading;
                case Id.GasCoolingAir: return GasCoolingAir;
                case Id.GasCoolingWater: return GasCoolingWater;
                case Id.AcidGasRemovalHeading: return AcidGasRemovalHeading;
                case Id.AcidGasRemovalMemPreTreat: return AcidGasRemovalMemPreTreat;
                case Id.AcidGasRemovalMemMembrane: return AcidGasRemovalMemMembrane;
                case Id.AcidGasRemovalMemCompressorsAndDrivers: return AcidGasRemovalMemCompressorsAndDrivers;
                case Id.AcidGasRemovalMemScrubbers: return AcidGasRemovalMemScrubbers;
                case Id.AcidGasRemovalMemCoolers: return AcidGasRemovalMemCoolers;
                case Id.AcidGasRemovalAmine: return AcidGasRemovalAmine;
                case Id.AcidGasRemovalZincOxideVessel: return AcidGasRemovalZincOxideVessel;
                case Id.AcidGasRemovalZincOxideBed: return AcidGasRemovalZincOxideBed;
                case Id.SulphurRecovery: return SulphurRecovery;
                case Id.SulphurRecoveryTailGasCleanUp: return SulphurRecoveryTailGasCleanUp;
                case Id.SulphurRecoveryIncineration: return SulphurRecoveryIncineration;
                case Id.SulphurPlantSolidification: return SulphurPlantSolidification;
                case Id.SulphurPlantStorageAndHandling: return SulphurPlantStorageAndHandling;
                case Id.DehydrationHeading: return DehydrationHeading;
                case Id.DehydrationGlycol: return DehydrationGlycol;
                case Id.DehydrationMolSieveVessel: return DehydrationMolSieveVessel;
                case Id.DehydrationMolSieveBed: return DehydrationMolSieveBed;
                case Id.DewpointingHeading: return DewpointingHeading;
                case Id.DewpointingNglRecoveryHeading: return DewpointingNglRecoveryHeading;
                case Id.DewpointingLts: return DewpointingLts;
                case Id.DewpointingRefrigeration: return DewpointingRefrigeration;
                case Id.DewpointingTurboExpander: return DewpointingTurboExpander;
                case Id.Stabiliser: return Stabiliser;
                case Id.NglProduction: return NglProduction;
                case Id.LpgProduction: return LpgProduction;
                case Id.GasMetering: return GasMetering;
                case Id.MercuryRemovalHeading: return MercuryRemovalHeading;
                case Id.MercuryRemovalUnit: return MercuryRemovalUnit;
                // Reached only by values that are not declared members of Id.
                default: throw new ArgumentOutOfRangeException("GasProcessingId", GasProcessingId, "Unknown gas processing line item passed to GasProcessingLineItem.Description");
            }
        }
    }
}
