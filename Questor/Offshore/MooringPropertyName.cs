/*
 * Declares the mooring property keys as string constants, each marked with a display label, a
 * value type and, for real quantities, a unit category. Each constant's value is the same text as
 * its own name, and the attribute takes its key through nameof, so the key a floater stores under
 * and the key its adapter reads cannot drift apart.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Offshore
{
    /// <summary>
    /// The mooring inputs and outputs a moored floater (tanker, spar buoy, barge, offshore loading
    /// buoy) carries in its own property set, under the names its mooring adapter reads. A floater
    /// adds them with <c>CreatePropertiesFromAttributes(typeof(MooringPropertyName))</c>.
    /// </summary>
    public static class MooringPropertyName
    {
        /// <summary>
        /// Text entries such as this one pass no unit category, so they hold labels rather than
        /// measured amounts.
        /// </summary>
        [QValueDefinition(nameof(MooringType), "Mooring line type", QValueType.Text)]
        public const string MooringType = "MooringType";
        [QValueDefinition(nameof(AnchorType), "Anchor type", QValueType.Text)]
        public const string AnchorType = "AnchorType";
        /// <summary>
        /// Each Real entry names a unit category for its quantity; wind speed and tidal current sit
        /// in separate speed categories.
        /// </summary>
        [QValueDefinition(nameof(WindSpeed), "Wind speed", QValueType.Real, QUnitCategoryID.WindSpeed)]
        public const string WindSpeed = "WindSpeed";
        [QValueDefinition(nameof(TidalCurrent), "Tidal current", QValueType.Real, QUnitCategoryID.SpeedFluid)]
        public const string TidalCurrent = "TidalCurrent";
        [QValueDefinition(nameof(EnvCond), "Environmental conditions", QValueType.Text)]
        public const string EnvCond = "EnvCond";
        [QValueDefinition(nameof(WaveHeight), "Wave height", QValueType.Real, QUnitCategoryID.LengthMedium)]
        public const string WaveHeight = "WaveHeight";
        [QValueDefinition(nameof(SoilCond), "Soil conditions", QValueType.Text)]
        public const string SoilCond = "SoilCond";
        /// <summary>
        /// The only Integer entry, so the line count is held as a whole number.
        /// </summary>
        [QValueDefinition(nameof(NoMoorLines), "Number of mooring lines", QValueType.Integer)]
        public const string NoMoorLines = "NoMoorLines";
        /// <summary>
        /// Chain, rope and wire lengths share LengthMedium, while the chain and wire/PET sizes
        /// below use LengthShort.
        /// </summary>
        [QValueDefinition(nameof(ChainLength), "Chain length", QValueType.Real, QUnitCategoryID.LengthMedium)]
        public const string ChainLength = "ChainLength";
        [QValueDefinition(nameof(RopeLength), "Rope length", QValueType.Real, QUnitCategoryID.LengthMedium)]
        public const string RopeLength = "RopeLength";
        [QValueDefinition(nameof(WireLength), "Wire length", QValueType.Real, QUnitCategoryID.LengthMedium)]
        public const string WireLength = "WireLength";
        [QValueDefinition(nameof(AnchorQuantity), "Anchor weight", QValueType.Real, QUnitCategoryID.MassSmall)]
        public const string AnchorQuantity = "AnchorQuantity";
        [QValueDefinition(nameof(SizeOfChain), "Size of chain", QValueType.Real, QUnitCategoryID.LengthShort)]
        public const string SizeOfChain = "SizeOfChain";
        [QValueDefinition(nameof(SizeOfWirePET), "Size of wire/PET", QValueType.Real, QUnitCategoryID.LengthShort)]
        public const string SizeOfWirePET = "SizeOfWirePET";
        /// <summary>
        /// Real like the lengths, yet declared without a unit category.
        /// </summary>
        [QValueDefinition(nameof(MooringTermination), "Mooring termination", QValueType.Real)]
        public const string MooringTermination = "MooringTermination";
    }
}
