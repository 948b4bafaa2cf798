/*
 * Turns compressor line-item codes into fixed English captions. Description(Id) maps each numeric
 * Id directly to a stored caption. The Item and Type overloads build their text from two private
 * lookups that return lower-case words. The Item overload capitalises only the first letter, while
 * Description(Type, Item) puts the type words in front of the item words. Every lookup throws
 * ArgumentOutOfRangeException when given a value that is not a declared member, for example an
 * integer cast to the enum.
 */
using System;

namespace RalnoTo.Questor.QuestorShared
{
    public static class CompressorLineItem
    {
        /// <summary>
        /// Numeric codes for the compressor lines; each one maps to one of the caption constants
        /// below.
        /// </summary>
        public enum Id
        {
	        Turbine                          = 2022, 
	        Electric                         = 3022, 
	        Scrubber                         = 4022, 
	        Cooler                           = 5022, 
	        ACHECooler                       = 6022 
        };

        private const string CompressorTurbine                          = "Compressors and turbine drivers";
        private const string CompressorElectric                         = "Compressors and electric motor drivers";
        private const string CompressorScrubber                         = "Scrubbers";
        private const string CompressorCooler                           = "Shell & tube coolers";
        private const string CompressorACHECooler                       = "Fin fan coolers";

        /// <summary>
        /// Returns the caption for a declared Id; any other value, such as (Id)2023, falls to the
        /// default case and throws.
        /// </summary>
        public static string Description(Id CompresssorId)
        {
            switch (CompresssorId)
            {
                case Id.Turbine: return CompressorTurbine;
                case Id.Electric: return CompressorElectric;
                case Id.Scrubber: return CompressorScrubber;
                case Id.Cooler: return CompressorCooler;
                case Id.ACHECooler: return CompressorACHECooler;
                default: throw new ArgumentOutOfRangeException("Id", CompresssorId, "Unknown compressor line item passed to CompressorLineItem.Description");
            }
        }

        /// <summary>
        /// Generic compression items that are combined with a Type in the two-argument Description.
        /// </summary>
        public enum Item
        {
	        CompressorsAndDrivers   = 10,
	        Scrubbers               = 20,
	        Coolers                 = 30
        };

        /// <summary>
        /// Gets the lower-case item text and upper-cases its first character; for example,
        /// Scrubbers gives "scrubbers" and then "Scrubbers".
        /// </summary>
        public static string Description(Item compressionLineItem)
        {
            // Every item text is non-empty, so the Substring calls that follow always have at
            // least one character to work with.
            string cmplt = CompressionItemTextEn(compressionLineItem);

            // Capitalise
            cmplt = cmplt.Substring(0, 1).ToUpper() + cmplt.Substring(1);

            return cmplt;
        }

        public enum Type
        {
            Flash = 10,
            Export = 20,
            Injection = 30,
            Lift = 40
        };

        /// <summary>
        /// Puts the type words and the item words together with a single space, for example Flash
        /// and Coolers give "Flash gas coolers"; the item text keeps its lower-case start.
        /// </summary>
        public static string Description(Type compressionType, Item compressionLineItem)
        {
            return (String.Format("{0} {1}",  CompressionTypeTextEn(compressionType), CompressionItemTextEn(compressionLineItem)));
        }

        /// <summary>
        /// Text for each compression type; the type always starts with a capital letter, so it can
        /// open the combined caption.
        /// </summary>
        private static string CompressionTypeTextEn(Type type)
        {
            switch (type)
            {
                case Type.Flash: return "Flash gas";
                case Type.Export: return "Export gas";
                case Type.Injection: return "Gas injection";
                case Type.Lift: return "Gas lift";
                default: throw new ArgumentOutOfRangeException("type", type, "Unknown compression type.");
            } 
        }

        /// <summary>
        /// Lower-case item text shared by both Description overloads that take an Item.
        /// </summary>
        private static string CompressionItemTextEn(Item item)
        {
            switch (item)
            {
                case Item.CompressorsAndDrivers: return "compressors and drivers";
                case Item.Scrubbers: return "scrubbers";
                case Item.Coolers: return "coolers";
                default: throw new ArgumentOutOfRangeException("item", item, "Unknown compression item.");
            }
        }
    }
}
