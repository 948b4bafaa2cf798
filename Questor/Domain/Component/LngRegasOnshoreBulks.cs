/*
 * Estimates bulk material for an onshore LNG regasification terminal, one bulk category per call.
 * It multiplies each equipment item's quantity by a regional factor and adds up the products. Most
 * quantities are in tonnes, storage is in hundreds of cubic metres, and marine arms are plain
 * counts. A static table, built once by the static constructor, maps each item name, optional sub
 * item and category name to a factor id in the regional technical database, or to a -1 sentinel
 * that means zero. GetBulkFactor resolves a key through that table and reads the factor from the
 * database passed to the constructor. CalculateBulks walks a fixed list of items, picks compressor
 * factors by driver type, and adds utility systems only when present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Calculates the Bulks from Cost Codes.
    /// </summary>
    internal class LngRegasOnshoreBulks
    {
        /// <summary>
        /// One row of the static factor table: the combined line item name, its bulk category and
        /// the regional database id of its factor.
        /// </summary>
        private class BulkData
        {
            /// <summary>
            /// Holds the line item with any sub item appended, for example "Process
            /// utilitiesFuelGas". GetBulkFactor reads only BulkFactor from a row, because the item
            /// and category are also carried in the dictionary key.
            /// </summary>
            public string LineItem;
            /// <summary>
            /// The category of this row. The same category name also ends the dictionary key, so
            /// the two agree for every row added through AddBulkDataItem.
            /// </summary>
            public BulkType Bulk;
            /// <summary>
            /// The id handed to the regional database's GetItem, or the NULLBULKFACTOR sentinel
            /// cast to DataItem when the row has no factor of its own.
            /// </summary>
            public DataItem BulkFactor;

            /// <summary>
            /// Used by the factored AddBulkDataItem overload, which has already cast the integer id
            /// from the table to DataItem before this point.
            /// </summary>
            public BulkData(string lineItem, BulkType bulk, DataItem bulkFactor)
            {
                this.LineItem = lineItem;
                this.Bulk = bulk;
                this.BulkFactor = bulkFactor;
            }

            /// <summary>
            /// Used by the AddBulkDataItem overloads without a factor id. In the static table those
            /// overloads are called only for PipingCryo rows, so only that category ever carries
            /// the sentinel.
            /// </summary>
            public BulkData(string lineItem, BulkType bulk)
            {
                this.LineItem = lineItem;
                this.Bulk = bulk;
                // Marks the row as having no factor; GetBulkFactor checks for this sentinel before
                // querying the regional database.
                this.BulkFactor = (DataItem)NULLBULKFACTOR;
            }
        }

        /// <summary>
        /// Line item names for the compressor driver rows, shared between the static table and the
        /// driver selection so the keys stay identical.
        /// </summary>
        public static class GasCompressionBulks
        {
            /// <summary>
            /// Each value equals the string literal used for the matching driver rows in the static
            /// constructor. If a constant is renamed without changing those literals, GetBulkFactor
            /// throws when the driver is looked up.
            /// </summary>
            public const string CentrifugalElectricDriver = "CentrifugalElectricDriver";
            public const string CentrifugalTurbineDriver = "CentrifugalTurbineDriver";
            public const string ReciprocatingElectricDriver = "ReciprocatingElectricDriver";
            public const string ReciprocatingGasEngineDriver = "ReciprocatingGasEngineDriver";
        }

        /// <summary>
        /// Shared by all instances and filled once by the static constructor; lookups assume every
        /// row is present, so entries are never removed.
        /// </summary>
        private static Dictionary<string, BulkData> _Data = new Dictionary<string, BulkData>(306);
        /// <summary>
        /// Assigned only by the instance constructor and read only in the non-sentinel branch of
        /// GetBulkFactor. Rows holding the sentinel therefore resolve to zero without any database
        /// call.
        /// </summary>
        private DBReader _RegionalTechnicalDatabase;
        /// <summary>
        /// Sentinel factor id; real database ids in the table are all positive eight-digit values,
        /// so -1 cannot collide with them.
        /// </summary>
        private const int NULLBULKFACTOR = -1;

        #region Data Initialisation
        /// <summary>
        /// Registers six bulk rows for each equipment item and utility system, one per BulkType,
        /// because CalculateBulks looks up every category for every item and an absent row raises
        /// on lookup.
        /// </summary>
        static LngRegasOnshoreBulks()
        {
            // The initial capacity of 306 given to _Data equals the rows added here. That is 38
            // single items times 6 categories, or 228, plus 13 utility systems times 6, or 78.
            // Marine loading arm rows are read with the Mass_Tonnes unit and later multiplied by
            // the arm count.
            AddBulkDataItem("EqpMarineLoadingArm", BulkType.Steelwork, 30102301);
            AddBulkDataItem("EqpMarineLoadingArm", BulkType.Piping, 30102401);
            AddBulkDataItem("EqpMarineLoadingArm", BulkType.Electrical, 30102501);
            AddBulkDataItem("EqpMarineLoadingArm", BulkType.Instruments, 30102601);
            AddBulkDataItem("EqpMarineLoadingArm", BulkType.Others, 30102701);
            AddBulkDataItem("EqpMarineLoadingArm", BulkType.PipingCryo, 30102201);

            // Vapour return arm rows also take the Mass_Tonnes unit in GetBulkFactor.
            // CalculateBulks multiplies them by the vapour return arm count from the marine
            // infrastructure.
            AddBulkDataItem("EqpMarineVapourReturnArm", BulkType.Steelwork, 30102901);
            AddBulkDataItem("EqpMarineVapourReturnArm", BulkType.Piping, 30103001);
            AddBulkDataItem("EqpMarineVapourReturnArm", BulkType.Electrical, 30103101);
            AddBulkDataItem("EqpMarineVapourReturnArm", BulkType.Instruments, 30103201);
            AddBulkDataItem("EqpMarineVapourReturnArm", BulkType.Others, 30103301);
            AddBulkDataItem("EqpMarineVapourReturnArm", BulkType.PipingCryo, 30102801);

            // The LNG meter is neither storage nor a marine arm, so GetBulkFactor reads its
            // factors with the default QUnitID value. Its quantity is taken in tonnes.
            AddBulkDataItem("EqpLngMeter", BulkType.Steelwork, 30103501);
            AddBulkDataItem("EqpLngMeter", BulkType.Piping, 30103601);
            AddBulkDataItem("EqpLngMeter", BulkType.Electrical, 30103701);
            AddBulkDataItem("EqpLngMeter", BulkType.Instruments, 30103801);
            AddBulkDataItem("EqpLngMeter", BulkType.Others, 30103901);
            AddBulkDataItem("EqpLngMeter", BulkType.PipingCryo, 30103401);

            // These rows are read with the tankage unit per hundred cubic metres. That matches
            // CalculateBulks dividing the storage volume in cubic metres by 100 before
            // multiplying.
            AddBulkDataItem("EqpLngStorage", BulkType.Steelwork, 30104101);
            AddBulkDataItem("EqpLngStorage", BulkType.Piping, 30104201);
            AddBulkDataItem("EqpLngStorage", BulkType.Electrical, 30104301);
            AddBulkDataItem("EqpLngStorage", BulkType.Instruments, 30104401);
            AddBulkDataItem("EqpLngStorage", BulkType.Others, 30104501);
            AddBulkDataItem("EqpLngStorage", BulkType.PipingCryo, 30104001);

            // The four LNG processing items each get a real PipingCryo factor id, so their
            // cryogenic bulk comes from the database rather than being forced to zero.
            AddBulkDataItem("EqpLngProcessingAirSepUnit", BulkType.Steelwork, 30110101);
            AddBulkDataItem("EqpLngProcessingAirSepUnit", BulkType.Piping, 30110201);
            AddBulkDataItem("EqpLngProcessingAirSepUnit", BulkType.Electrical, 30110301);
            AddBulkDataItem("EqpLngProcessingAirSepUnit", BulkType.Instruments, 30110401);
            AddBulkDataItem("EqpLngProcessingAirSepUnit", BulkType.Others, 30110501);
            AddBulkDataItem("EqpLngProcessingAirSepUnit", BulkType.PipingCryo, 30110001);

            AddBulkDataItem("EqpLngProcessingDemethaniser", BulkType.Steelwork, 30110701);
            AddBulkDataItem("EqpLngProcessingDemethaniser", BulkType.Piping, 30110801);
            AddBulkDataItem("EqpLngProcessingDemethaniser", BulkType.Electrical, 30110901);
            AddBulkDataItem("EqpLngProcessingDemethaniser", BulkType.Instruments, 30111001);
            AddBulkDataItem("EqpLngProcessingDemethaniser", BulkType.Others, 30111101);
            AddBulkDataItem("EqpLngProcessingDemethaniser", BulkType.PipingCryo, 30110601);

            AddBulkDataItem("EqpLngProcessingDeethaniser", BulkType.Steelwork, 30111301);
            AddBulkDataItem("EqpLngProcessingDeethaniser", BulkType.Piping, 30111401);
            AddBulkDataItem("EqpLngProcessingDeethaniser", BulkType.Electrical, 30111501);
            AddBulkDataItem("EqpLngProcessingDeethaniser", BulkType.Instruments, 30111601);
            AddBulkDataItem("EqpLngProcessingDeethaniser", BulkType.Others, 30111701);
            AddBulkDataItem("EqpLngProcessingDeethaniser", BulkType.PipingCryo, 30111201);

            AddBulkDataItem("EqpLngProcessingStabiliser", BulkType.Steelwork, 30111901);
            AddBulkDataItem("EqpLngProcessingStabiliser", BulkType.Piping, 30112001);
            AddBulkDataItem("EqpLngProcessingStabiliser", BulkType.Electrical, 30112101);
            AddBulkDataItem("EqpLngProcessingStabiliser", BulkType.Instruments, 30112201);
            AddBulkDataItem("EqpLngProcessingStabiliser", BulkType.Others, 30112301);
            AddBulkDataItem("EqpLngProcessingStabiliser", BulkType.PipingCryo, 30111801);

            // The three LNG pump items follow the same six-row pattern. CalculateBulks multiplies
            // each by its tonnage.
            AddBulkDataItem("EqpLngPumpInTank", BulkType.Steelwork, 30108301);
            AddBulkDataItem("EqpLngPumpInTank", BulkType.Piping, 30108401);
            AddBulkDataItem("EqpLngPumpInTank", BulkType.Electrical, 30108501);
            AddBulkDataItem("EqpLngPumpInTank", BulkType.Instruments, 30108601);
            AddBulkDataItem("EqpLngPumpInTank", BulkType.Others, 30108701);
            AddBulkDataItem("EqpLngPumpInTank", BulkType.PipingCryo, 30108201);

            AddBulkDataItem("EqpLngPumpLngProcessingFeed", BulkType.Steelwork, 30108901);
            AddBulkDataItem("EqpLngPumpLngProcessingFeed", BulkType.Piping, 30109001);
            AddBulkDataItem("EqpLngPumpLngProcessingFeed", BulkType.Electrical, 30109101);
            AddBulkDataItem("EqpLngPumpLngProcessingFeed", BulkType.Instruments, 30109201);
            AddBulkDataItem("EqpLngPumpLngProcessingFeed", BulkType.Others, 30109301);
            AddBulkDataItem("EqpLngPumpLngProcessingFeed", BulkType.PipingCryo, 30108801);

            AddBulkDataItem("EqpLngPumpSendOut", BulkType.Steelwork, 30109501);
            AddBulkDataItem("EqpLngPumpSendOut", BulkType.Piping, 30109601);
            AddBulkDataItem("EqpLngPumpSendOut", BulkType.Electrical, 30109701);
            AddBulkDataItem("EqpLngPumpSendOut", BulkType.Instruments, 30109801);
            AddBulkDataItem("EqpLngPumpSendOut", BulkType.Others, 30109901);
            AddBulkDataItem("EqpLngPumpSendOut", BulkType.PipingCryo, 30109401);

            // Only the gasoline and LNG storage names select the tankage unit. This pressurised
            // storage therefore uses the default unit, and CalculateBulks reads its quantity in
            // tonnes without the division by 100.
            AddBulkDataItem("EqpLiquidsStoragePressurised", BulkType.Steelwork, 20212401);
            AddBulkDataItem("EqpLiquidsStoragePressurised", BulkType.Piping, 20212001);
            AddBulkDataItem("EqpLiquidsStoragePressurised", BulkType.Electrical, 20212101);
            AddBulkDataItem("EqpLiquidsStoragePressurised", BulkType.Instruments, 20212201);
            AddBulkDataItem("EqpLiquidsStoragePressurised", BulkType.Others, 20212301);
            // Items with no cryogenic piping still need a PipingCryo row so the lookup succeeds;
            // the row yields a zero factor.
            AddBulkDataItem("EqpLiquidsStoragePressurised", BulkType.PipingCryo);

            // Gasoline storage is matched by name for the tankage unit in GetBulkFactor, and its
            // volume is divided by 100 in CalculateBulks. Its PipingCryo row carries no factor, so
            // that category adds nothing.
            AddBulkDataItem("EqpLiquidsStorageGasoline", BulkType.Steelwork, 20211901);
            AddBulkDataItem("EqpLiquidsStorageGasoline", BulkType.Piping, 20211501);
            AddBulkDataItem("EqpLiquidsStorageGasoline", BulkType.Electrical, 20211601);
            AddBulkDataItem("EqpLiquidsStorageGasoline", BulkType.Instruments, 20211701);
            AddBulkDataItem("EqpLiquidsStorageGasoline", BulkType.Others, 20211801);
            AddBulkDataItem("EqpLiquidsStorageGasoline", BulkType.PipingCryo);

            // The liquids export items register PipingCryo without an id, so for them only the
            // other five categories can be non-zero.
            AddBulkDataItem("EqpLiquidsExportNgl", BulkType.Steelwork, 20213401);
            AddBulkDataItem("EqpLiquidsExportNgl", BulkType.Piping, 20213001);
            AddBulkDataItem("EqpLiquidsExportNgl", BulkType.Electrical, 20213101);
            AddBulkDataItem("EqpLiquidsExportNgl", BulkType.Instruments, 20213201);
            AddBulkDataItem("EqpLiquidsExportNgl", BulkType.Others, 20213301);
            AddBulkDataItem("EqpLiquidsExportNgl", BulkType.PipingCryo);

            AddBulkDataItem("EqpLiquidsExportLpg", BulkType.Steelwork, 20213901);
            AddBulkDataItem("EqpLiquidsExportLpg", BulkType.Piping, 20213501);
            AddBulkDataItem("EqpLiquidsExportLpg", BulkType.Electrical, 20213601);
            AddBulkDataItem("EqpLiquidsExportLpg", BulkType.Instruments, 20213701);
            AddBulkDataItem("EqpLiquidsExportLpg", BulkType.Others, 20213801);
            AddBulkDataItem("EqpLiquidsExportLpg", BulkType.PipingCryo);

            AddBulkDataItem("EqpLiquidsExportGasoline", BulkType.Steelwork, 20214401);
            AddBulkDataItem("EqpLiquidsExportGasoline", BulkType.Piping, 20214001);
            AddBulkDataItem("EqpLiquidsExportGasoline", BulkType.Electrical, 20214101);
            AddBulkDataItem("EqpLiquidsExportGasoline", BulkType.Instruments, 20214201);
            AddBulkDataItem("EqpLiquidsExportGasoline", BulkType.Others, 20214301);
            AddBulkDataItem("EqpLiquidsExportGasoline", BulkType.PipingCryo);

            // The liquids meter is weighed in tonnes and has no cryogenic piping factor.
            AddBulkDataItem("EqpLiquidsMeter", BulkType.Steelwork, 20216901);
            AddBulkDataItem("EqpLiquidsMeter", BulkType.Piping, 20216501);
            AddBulkDataItem("EqpLiquidsMeter", BulkType.Electrical, 20216601);
            AddBulkDataItem("EqpLiquidsMeter", BulkType.Instruments, 20216701);
            AddBulkDataItem("EqpLiquidsMeter", BulkType.Others, 20216801);
            AddBulkDataItem("EqpLiquidsMeter", BulkType.PipingCryo);

            // CalculateBulks never looks up the four driver item names directly.
            // GetGasCompressionDriverBulkFactor chooses one of them from the compression system's
            // driver type, and its factor is applied to the combined compressor and driver weight.
            AddBulkDataItem("CentrifugalTurbineDriver", BulkType.Steelwork, 30104701);
            AddBulkDataItem("CentrifugalTurbineDriver", BulkType.Piping, 30104801);
            AddBulkDataItem("CentrifugalTurbineDriver", BulkType.Electrical, 30104901);
            AddBulkDataItem("CentrifugalTurbineDriver", BulkType.Instruments, 30105001);
            AddBulkDataItem("CentrifugalTurbineDriver", BulkType.Others, 30105101);
            AddBulkDataItem("CentrifugalTurbineDriver", BulkType.PipingCryo, 30104601);

            AddBulkDataItem("CentrifugalElectricDriver", BulkType.Steelwork, 30105301);
            AddBulkDataItem("CentrifugalElectricDriver", BulkType.Piping, 30105401);
            AddBulkDataItem("CentrifugalElectricDriver", BulkType.Electrical, 30105501);
            AddBulkDataItem("CentrifugalElectricDriver", BulkType.Instruments, 30105601);
            AddBulkDataItem("CentrifugalElectricDriver", BulkType.Others, 30105701);
            AddBulkDataItem("CentrifugalElectricDriver", BulkType.PipingCryo, 30105201);

            // Reached only through the GasEngine case of the driver switch, whatever the
            // compressor type.
            AddBulkDataItem("ReciprocatingGasEngineDriver", BulkType.Steelwork, 30105707);
            AddBulkDataItem("ReciprocatingGasEngineDriver", BulkType.Piping, 30105710);
            AddBulkDataItem("ReciprocatingGasEngineDriver", BulkType.Electrical, 30105713);
            AddBulkDataItem("ReciprocatingGasEngineDriver", BulkType.Instruments, 30105716);
            AddBulkDataItem("ReciprocatingGasEngineDriver", BulkType.Others, 30105719);
            AddBulkDataItem("ReciprocatingGasEngineDriver", BulkType.PipingCryo, 30105704);

            // Reached only when an electric-driven system's SelectItemBasedOnCompressorType
            // returns the reciprocating electric name.
            AddBulkDataItem("ReciprocatingElectricDriver", BulkType.Steelwork, 30105725);
            AddBulkDataItem("ReciprocatingElectricDriver", BulkType.Piping, 30105728);
            AddBulkDataItem("ReciprocatingElectricDriver", BulkType.Electrical, 30105731);
            AddBulkDataItem("ReciprocatingElectricDriver", BulkType.Instruments, 30105734);
            AddBulkDataItem("ReciprocatingElectricDriver", BulkType.Others, 30105737);
            AddBulkDataItem("ReciprocatingElectricDriver", BulkType.PipingCryo, 30105722);

            // The scrubber, recondenser and blower rows belong to vapour handling and are applied
            // to tonnage directly. Unlike the compressors and drivers, their factor does not
            // depend on driver type.
            AddBulkDataItem("EqpVapourHandlingGCScrubbers", BulkType.Steelwork, 30105901);
            AddBulkDataItem("EqpVapourHandlingGCScrubbers", BulkType.Piping, 30106001);
            AddBulkDataItem("EqpVapourHandlingGCScrubbers", BulkType.Electrical, 30106101);
            AddBulkDataItem("EqpVapourHandlingGCScrubbers", BulkType.Instruments, 30106201);
            AddBulkDataItem("EqpVapourHandlingGCScrubbers", BulkType.Others, 30106301);
            AddBulkDataItem("EqpVapourHandlingGCScrubbers", BulkType.PipingCryo, 30105801);

            AddBulkDataItem("EqpVapourHandlingRecondenser", BulkType.Steelwork, 30107101);
            AddBulkDataItem("EqpVapourHandlingRecondenser", BulkType.Piping, 30107201);
            AddBulkDataItem("EqpVapourHandlingRecondenser", BulkType.Electrical, 30107301);
            AddBulkDataItem("EqpVapourHandlingRecondenser", BulkType.Instruments, 30107401);
            AddBulkDataItem("EqpVapourHandlingRecondenser", BulkType.Others, 30107501);
            AddBulkDataItem("EqpVapourHandlingRecondenser", BulkType.PipingCryo, 30107001);

            AddBulkDataItem("EqpVapourHandlingBlowers", BulkType.Steelwork, 30107701);
            AddBulkDataItem("EqpVapourHandlingBlowers", BulkType.Piping, 30107801);
            AddBulkDataItem("EqpVapourHandlingBlowers", BulkType.Electrical, 30107901);
            AddBulkDataItem("EqpVapourHandlingBlowers", BulkType.Instruments, 30108001);
            AddBulkDataItem("EqpVapourHandlingBlowers", BulkType.Others, 30108101);
            AddBulkDataItem("EqpVapourHandlingBlowers", BulkType.PipingCryo, 30107601);

            // The vapourisation items each carry a real PipingCryo factor id, like the other
            // 3xxxxxxx-range equipment rows above.
            AddBulkDataItem("EqpVapourisationSubmergedCombustionChamber", BulkType.Steelwork, 30112501);
            AddBulkDataItem("EqpVapourisationSubmergedCombustionChamber", BulkType.Piping, 30112601);
            AddBulkDataItem("EqpVapourisationSubmergedCombustionChamber", BulkType.Electrical, 30112701);
            AddBulkDataItem("EqpVapourisationSubmergedCombustionChamber", BulkType.Instruments, 30112801);
            AddBulkDataItem("EqpVapourisationSubmergedCombustionChamber", BulkType.Others, 30112901);
            AddBulkDataItem("EqpVapourisationSubmergedCombustionChamber", BulkType.PipingCryo, 30112401);

            AddBulkDataItem("EqpVapourisationSubmergedCombustionAirBlowers", BulkType.Steelwork, 30113101);
            AddBulkDataItem("EqpVapourisationSubmergedCombustionAirBlowers", BulkType.Piping, 30113201);
            AddBulkDataItem("EqpVapourisationSubmergedCombustionAirBlowers", BulkType.Electrical, 30113301);
            AddBulkDataItem("EqpVapourisationSubmergedCombustionAirBlowers", BulkType.Instruments, 30113401);
            AddBulkDataItem("EqpVapourisationSubmergedCombustionAirBlowers", BulkType.Others, 30113501);
            AddBulkDataItem("EqpVapourisationSubmergedCombustionAirBlowers", BulkType.PipingCryo, 30113001);

            // These three rows share the "EqpVapourisationOR" prefix. Each name is a separate key
            // and is looked up on its own in CalculateBulks.
            AddBulkDataItem("EqpVapourisationORWaterPump", BulkType.Steelwork, 30113701);
            AddBulkDataItem("EqpVapourisationORWaterPump", BulkType.Piping, 30113801);
            AddBulkDataItem("EqpVapourisationORWaterPump", BulkType.Electrical, 30113901);
            AddBulkDataItem("EqpVapourisationORWaterPump", BulkType.Instruments, 30114001);
            AddBulkDataItem("EqpVapourisationORWaterPump", BulkType.Others, 30114101);
            AddBulkDataItem("EqpVapourisationORWaterPump", BulkType.PipingCryo, 30113601);

            AddBulkDataItem("EqpVapourisationORHeatEx", BulkType.Steelwork, 30114301);
            AddBulkDataItem("EqpVapourisationORHeatEx", BulkType.Piping, 30114401);
            AddBulkDataItem("EqpVapourisationORHeatEx", BulkType.Electrical, 30114501);
            AddBulkDataItem("EqpVapourisationORHeatEx", BulkType.Instruments, 30114601);
            AddBulkDataItem("EqpVapourisationORHeatEx", BulkType.Others, 30114701);
            AddBulkDataItem("EqpVapourisationORHeatEx", BulkType.PipingCryo, 30114201);

            AddBulkDataItem("EqpVapourisationORIntake", BulkType.Steelwork, 30114901);
            AddBulkDataItem("EqpVapourisationORIntake", BulkType.Piping, 30115001);
            AddBulkDataItem("EqpVapourisationORIntake", BulkType.Electrical, 30115101);
            AddBulkDataItem("EqpVapourisationORIntake", BulkType.Instruments, 30115201);
            AddBulkDataItem("EqpVapourisationORIntake", BulkType.Others, 30115301);
            AddBulkDataItem("EqpVapourisationORIntake", BulkType.PipingCryo, 30114801);

            AddBulkDataItem("EqpVapourisationIfvExchangers", BulkType.Steelwork, 30115501);
            AddBulkDataItem("EqpVapourisationIfvExchangers", BulkType.Piping, 30115601);
            AddBulkDataItem("EqpVapourisationIfvExchangers", BulkType.Electrical, 30115701);
            AddBulkDataItem("EqpVapourisationIfvExchangers", BulkType.Instruments, 30115801);
            AddBulkDataItem("EqpVapourisationIfvExchangers", BulkType.Others, 30115901);
            AddBulkDataItem("EqpVapourisationIfvExchangers", BulkType.PipingCryo, 30115401);

            // The gas meter has no cryogenic piping factor, so its PipingCryo contribution is
            // always zero.
            AddBulkDataItem("EqpGasMeter", BulkType.Steelwork, 20217401);
            AddBulkDataItem("EqpGasMeter", BulkType.Piping, 20217001);
            AddBulkDataItem("EqpGasMeter", BulkType.Electrical, 20217101);
            AddBulkDataItem("EqpGasMeter", BulkType.Instruments, 20217201);
            AddBulkDataItem("EqpGasMeter", BulkType.Others, 20217301);
            AddBulkDataItem("EqpGasMeter", BulkType.PipingCryo);

            // Odourisation has a real PipingCryo factor id and is weighed in tonnes.
            AddBulkDataItem("EqpOdourisation", BulkType.Steelwork, 30116101);
            AddBulkDataItem("EqpOdourisation", BulkType.Piping, 30116201);
            AddBulkDataItem("EqpOdourisation", BulkType.Electrical, 30116301);
            AddBulkDataItem("EqpOdourisation", BulkType.Instruments, 30116401);
            AddBulkDataItem("EqpOdourisation", BulkType.Others, 30116501);
            AddBulkDataItem("EqpOdourisation", BulkType.PipingCryo, 30116001);

            // Utility systems are keyed by the shared "Process utilities" line item plus the
            // system name, matching the two-part lookups in CalculateBulks.
            AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.Steelwork, 20226401);
            // Utility rows are added category by category across all 13 systems, rather than item
            // by item like the equipment blocks. Only the key affects lookups, so either order
            // produces the same table.
            AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.Steelwork, 20226901);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Steelwork, 20227401);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.Steelwork, 20227901);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Steelwork, 20228401);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Steelwork, 20228901);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Steelwork, 20229401);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Steelwork, 20229901);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Steelwork, 20230401);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.Steelwork, 20230901);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.Steelwork, 20231401);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.Steelwork, 20232401);
            AddBulkDataItem("Process utilities", "Other", BulkType.Steelwork, 20232901);

            // The keys here read, for example, "Process utilitiesFlareAndVentPiping", because the
            // line item, system name and category are joined with no separator.
            AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.Piping, 20226001);
            AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.Piping, 20226501);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Piping, 20227001);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.Piping, 20227501);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Piping, 20228001);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Piping, 20228501);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Piping, 20229001);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Piping, 20229501);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Piping, 20230001);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.Piping, 20230501);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.Piping, 20231001);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.Piping, 20232001);
            AddBulkDataItem("Process utilities", "Other", BulkType.Piping, 20232501);

            // The electrical rows, one for each of the same 13 utility system names.
            AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.Electrical, 20226101);
            AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.Electrical, 20226601);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Electrical, 20227101);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.Electrical, 20227601);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Electrical, 20228101);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Electrical, 20228601);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Electrical, 20229101);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Electrical, 20229601);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Electrical, 20230101);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.Electrical, 20230601);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.Electrical, 20231101);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.Electrical, 20232101);
            AddBulkDataItem("Process utilities", "Other", BulkType.Electrical, 20232601);

            // The instrument rows. A utility system left out of any category block would make
            // CalculateBulks throw for that category.
            AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.Instruments, 20226201);
            AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.Instruments, 20226701);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Instruments, 20227201);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.Instruments, 20227701);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Instruments, 20228201);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Instruments, 20228701);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Instruments, 20229201);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Instruments, 20229701);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Instruments, 20230201);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.Instruments, 20230701);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.Instruments, 20231201);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.Instruments, 20232201);
            AddBulkDataItem("Process utilities", "Other", BulkType.Instruments, 20232701);

            // The Others rows complete the five factored categories for every utility system.
            AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.Others, 20226301);
            AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.Others, 20226801);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Others, 20227301);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.Others, 20227801);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Others, 20228301);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Others, 20228801);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Others, 20229301);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Others, 20229801);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Others, 20230301);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.Others, 20230801);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.Others, 20231301);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.Others, 20232301);
            AddBulkDataItem("Process utilities", "Other", BulkType.Others, 20232801);

            // Utility systems carry no cryogenic piping factor, so each is registered with the
            // sentinel for that category.
            AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "Other", BulkType.PipingCryo);

            // CalculateBulks does not apply this factor to a cost value quantity. It applies it to
            // the control plus communications weight.
            AddBulkDataItem("EqpConComm", BulkType.Steelwork, 20221401);
            AddBulkDataItem("EqpConComm", BulkType.Piping, 20221001);
            AddBulkDataItem("EqpConComm", BulkType.Electrical, 20221101);
            AddBulkDataItem("EqpConComm", BulkType.Instruments, 20221201);
            AddBulkDataItem("EqpConComm", BulkType.Others, 20221301);
            AddBulkDataItem("EqpConComm", BulkType.PipingCryo);

            // EqpPowerGeneration and EqpPowerDistribution are registered with the same six ids.
            // They read identical factors, and their contributions differ only by their tonnage.
            AddBulkDataItem("EqpPowerGeneration", BulkType.Steelwork, 20221901);
            AddBulkDataItem("EqpPowerGeneration", BulkType.Piping, 20221501);
            AddBulkDataItem("EqpPowerGeneration", BulkType.Electrical, 20221601);
            AddBulkDataItem("EqpPowerGeneration", BulkType.Instruments, 20221701);
            AddBulkDataItem("EqpPowerGeneration", BulkType.Others, 20221801);
            AddBulkDataItem("EqpPowerGeneration", BulkType.PipingCryo);

            AddBulkDataItem("EqpPowerDistribution", BulkType.Steelwork, 20221901);
            AddBulkDataItem("EqpPowerDistribution", BulkType.Piping, 20221501);
            AddBulkDataItem("EqpPowerDistribution", BulkType.Electrical, 20221601);
            AddBulkDataItem("EqpPowerDistribution", BulkType.Instruments, 20221701);
            AddBulkDataItem("EqpPowerDistribution", BulkType.Others, 20221801);
            AddBulkDataItem("EqpPowerDistribution", BulkType.PipingCryo);

            // EqpPowerEmergency, EqpPowerUps and EqpPowerBattery share one set of ids, so all
            // three take the same factor for each category.
            AddBulkDataItem("EqpPowerEmergency", BulkType.Steelwork, 20222401);
            AddBulkDataItem("EqpPowerEmergency", BulkType.Piping, 20222001);
            AddBulkDataItem("EqpPowerEmergency", BulkType.Electrical, 20222101);
            AddBulkDataItem("EqpPowerEmergency", BulkType.Instruments, 20222201);
            AddBulkDataItem("EqpPowerEmergency", BulkType.Others, 20222301);
            AddBulkDataItem("EqpPowerEmergency", BulkType.PipingCryo);

            AddBulkDataItem("EqpPowerUps", BulkType.Steelwork, 20222401);
            AddBulkDataItem("EqpPowerUps", BulkType.Piping, 20222001);
            AddBulkDataItem("EqpPowerUps", BulkType.Electrical, 20222101);
            AddBulkDataItem("EqpPowerUps", BulkType.Instruments, 20222201);
            AddBulkDataItem("EqpPowerUps", BulkType.Others, 20222301);
            AddBulkDataItem("EqpPowerUps", BulkType.PipingCryo);

            AddBulkDataItem("EqpPowerBattery", BulkType.Steelwork, 20222401);
            AddBulkDataItem("EqpPowerBattery", BulkType.Piping, 20222001);
            AddBulkDataItem("EqpPowerBattery", BulkType.Electrical, 20222101);
            AddBulkDataItem("EqpPowerBattery", BulkType.Instruments, 20222201);
            AddBulkDataItem("EqpPowerBattery", BulkType.Others, 20222301);
            AddBulkDataItem("EqpPowerBattery", BulkType.PipingCryo);
        }

        /// <summary>
        /// Forwards with an empty sub item, so the key is the line item plus the category name, for
        /// example "EqpLngMeterPiping".
        /// </summary>
        private static void AddBulkDataItem(string LineItem, BulkType Bulk, int BulkFactor)
        {
            AddBulkDataItem(LineItem, string.Empty, Bulk, BulkFactor);
        }

        /// <summary>
        /// Utility rows call this overload directly, and equipment rows reach it through the
        /// three-argument overload. The integer id is cast to DataItem here.
        /// </summary>
        private static void AddBulkDataItem(string LineItem, string SubItem, BulkType Bulk, int BulkFactor)
        {
            // The stored line item includes the sub item, so utility rows read as "Process
            // utilities" followed by the utility name.
            BulkData data = new BulkData(LineItem + SubItem, Bulk, (DataItem)BulkFactor);
            // The key concatenates line item, sub item and enum name with no separator, so every
            // combination must stay unique; Dictionary.Add throws on a duplicate and that would
            // fail the static constructor, leaving the type unusable.
            _Data.Add(LineItem + SubItem + Bulk.ToString(), data);
        }

        /// <summary>
        /// Used for PipingCryo rows that have no factor. It forwards with an empty sub item, just
        /// as the factored overload does.
        /// </summary>
        private static void AddBulkDataItem(string LineItem, BulkType Bulk)
        {
            // The two-argument form keeps equipment rows and utility rows on the same key scheme.
            AddBulkDataItem(LineItem, string.Empty, Bulk);
        }

        private static void AddBulkDataItem(string LineItem, string SubItem, BulkType Bulk)
        {
            // Rows added without a factor keep the -1 sentinel that GetBulkFactor treats as zero.
            BulkData data = new BulkData(LineItem + SubItem, Bulk);
            // This is the same key scheme as the factored overload. A sentinel row and a factored
            // row for the same item and category would collide and throw during static
            // initialisation.
            _Data.Add(LineItem + SubItem + Bulk.ToString(), data);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="RegionalTechnicalDatabase">The regional technical database.</param>
        public LngRegasOnshoreBulks(DBReader RegionalTechnicalDatabase)
        {
            // All factor lookups go through this database, so it must be supplied before any bulk
            // is calculated.
            this._RegionalTechnicalDatabase = RegionalTechnicalDatabase;
        }

        #endregion

        /// <summary>
        /// Control and communications enter the bulks as their combined weight in tonnes.
        /// </summary>
        private double GetControlAndCommunicationsWeight(LngRegasOnshoreControlAndCommunications cnc)
        {
            // cnc must not be null, because both weights are read from it directly. For example,
            // 40 t of control plus 15 t of communications gives 55.
            return cnc.ControlWeightTe + cnc.CommunicationsWeightTe;
        }

        /// <summary>
        /// Returns zero loading arms when the terminal has no marine infrastructure, so the marine
        /// arm rows then add nothing.
        /// </summary>
        private int GetMarineLoadingArms(LngRegasOnshore lngRegas)
        {
            // Starts at zero, and each branch below sets the result explicitly.
            int number = 0;

            MarineInfrastructure marineInfra = lngRegas.MarineInfrastructure;

            // A terminal with no marine infrastructure has no arms of either kind.
            if (marineInfra == null)
            {
                number = 0;
            }
            else
            {
                // The count is returned as stored, with no bounds applied here.
                number = marineInfra.NumberOfLoadingArms;
            }

            return number;
        }

        /// <summary>
        /// Returns the number of vapour return arms, or zero when there is no marine
        /// infrastructure.
        /// </summary>
        private int GetVapouriserLoadingArms(LngRegasOnshore lngRegas)
        {
            // This mirrors GetMarineLoadingArms but reads the vapour return arm count.
            int number = 0;

            MarineInfrastructure marineInfra = lngRegas.MarineInfrastructure;

            if (marineInfra == null)
            {
                number = 0;
            }
            else
            {
                // Taken as stored. CalculateBulks multiplies it directly by the vapour return arm
                // factor.
                number = marineInfra.NumberOfVapourReturnArms;
            }

            return number;
        }

        /// <summary>
        /// Returns zero when any level of the vapour handling, gas compression or compression
        /// system chain is null.
        /// </summary>
        private double GetGasCompressionDriverBulkFactor(LngRegasOnshore lngRegas, GasCompression.GasCompressionSubType compressionSystem, BulkType bulk)
        {
            // Stays zero unless the whole chain down to the compression system exists, so a
            // missing link makes the compressor and driver tonnage add nothing.
            double bulkFactor = 0.0;

            // Each level is read once and null-checked before the next level is reached.
            LngVapourHandling vapourHandling = lngRegas.LngVapourHandling;

            if (vapourHandling != null)
            {
                GasCompression gasCompressor = vapourHandling.GasCompression;

                if (gasCompressor != null)
                {
                    // GetCompressionSystem is asked for the requested sub type. CalculateBulks
                    // asks only for ExportGasCompressor.
                    GasCompGeneral compressionGrouping = gasCompressor.GetCompressionSystem(compressionSystem);

                    if (compressionGrouping != null)
                    {
                        // The driver type alone decides which of the four driver line items
                        // supplies the factor.
                        GasCompression.DriverType driver = compressionGrouping.CompressorDriverType;

                        // Each driver type maps to one line item; only electric drives distinguish
                        // centrifugal from reciprocating, turbines always use the centrifugal rows
                        // and engines always the reciprocating rows.
                        switch (driver)
                        {
                            case GasCompression.DriverType.Electric:
                                {
                                    // SelectItemBasedOnCompressorType receives the centrifugal and
                                    // reciprocating electric names and returns one of them. The
                                    // returned string is used directly as the lookup key.
                                    string lineItem = compressionGrouping.SelectItemBasedOnCompressorType(GasCompressionBulks.CentrifugalElectricDriver, GasCompressionBulks.ReciprocatingElectricDriver);
                                    bulkFactor = GetBulkFactor(lineItem, bulk);
                                }
                                break;

                            case GasCompression.DriverType.Turbine:
                                {
                                    bulkFactor = GetBulkFactor(GasCompressionBulks.CentrifugalTurbineDriver, bulk);
                                }
                                break;

                            case GasCompression.DriverType.GasEngine:
                                {
                                    bulkFactor = GetBulkFactor(GasCompressionBulks.ReciprocatingGasEngineDriver, bulk);
                                }
                                break;

                            default:
                                // An unrecognised driver type stops the whole bulk calculation
                                // rather than silently contributing zero.
                                throw new InvalidOperationException("Unknown gas compression driver type.");
                        }
                    }
                }
            }

            // Returns the single factor for the requested category. It is not multiplied by any
            // quantity here.
            return bulkFactor;
        }

        /// <summary>
        /// Gets the bulk factor.
        /// </summary>
        /// <param name="LineItem">The cost q unit id name.</param>
        /// <param name="Bulk">The bulk.</param>
        /// <returns>The bulk factor.</returns>
        public double GetBulkFactor(string LineItem, BulkType Bulk)
        {
            // Forwards with an empty sub item, so the key is just the line item plus the category
            // name. Utility lookups use the three-argument form instead.
            return GetBulkFactor(LineItem, string.Empty, Bulk);
        }

        /// <summary>
        /// Gets the bulk factor.
        /// </summary>
        /// <param name="LineItem">The cost q unit id name.</param>
        /// <param name="SubItem">The sub item name.</param>
        /// <param name="Bulk">The bulk.</param>
        /// <returns>The bulk factor.</returns>
        public double GetBulkFactor(string LineItem, string SubItem, BulkType Bulk)
        {
            // Throws KeyNotFoundException when the line item, sub item and bulk combination was
            // never registered, so every name passed by CalculateBulks must have all six bulk rows
            // in the static table.
            BulkData data = _Data[LineItem + SubItem + Bulk.ToString()];
            // Starts at zero and stays zero for sentinel rows.
            double factor = 0.0;

			// A row registered without a factor id holds the sentinel -1, so it contributes zero
			// for every region without touching the regional database.
			if ((int)data.BulkFactor == NULLBULKFACTOR)
            {
                factor = 0.0;
            }
            else
            {
                // Only the line item is compared when choosing the unit. Utility lookups, whose
                // line item is "Process utilities", always use the default value.
                QUnitID unitId = default;

                // The unit passed to the database depends on the line item: storage items are
                // scaled per 100 cubic metres, marine arms per tonne, and every other item uses
                // the default QUnitID value.
                if (LineItem == "EqpLiquidsStorageGasoline" || LineItem == "EqpLngStorage")
                {
                    unitId = QUnitID.Bulk_factor_tankage_density_tonne_per_hundred_cubic_metre;
                }
                else if (LineItem == "EqpMarineLoadingArm" || LineItem == "EqpMarineVapourReturnArm")
                {
                    unitId = QUnitID.Mass_Tonnes;
                }

                // Regional factors are read at call time, so the result reflects whichever
                // regional database this instance was built with.
                factor = this._RegionalTechnicalDatabase.GetItem(data.BulkFactor, unitId);
            }

            // For example, a PipingCryo lookup on EqpGasMeter returns 0.0 here, while a Steelwork
            // lookup returns the database value for id 20217401.
            return factor;
        }

        /// <summary>
        /// Calculates the bulks.
        /// </summary>
        /// <param name="lngRegas">The lng regas.</param>
        /// <param name="Bulk">The bulk.</param>
        /// <returns>The Results from the Calculations</returns>
        public double CalculateBulks(LngRegasOnshore lngRegas, BulkType Bulk)
        {
            // Running total for the one category requested. A BulkType value with no rows in the
            // table makes the first lookup below throw KeyNotFoundException before anything is
            // summed.
            double bulk = 0.0;

            // Each entry below follows the same pattern: look up the factor for the category, then
            // add quantity times factor.
            double factor = this.GetBulkFactor("EqpMarineLoadingArm", Bulk);
            // Arm counts are plain counts, multiplied directly by the per-tonne marine arm factor;
            // 4 arms at 2.5 give 10.
            bulk += this.GetMarineLoadingArms(lngRegas) * factor;

            // Vapour return arms use their own factor row. For example, 2 arms at 1.5 add 3.
            factor = this.GetBulkFactor("EqpMarineVapourReturnArm", Bulk);
            bulk += (this.GetVapouriserLoadingArms(lngRegas) * factor);

            // From here on most items take their quantity in tonnes from GetCostValueQuantity. For
            // example, 120 t at a factor of 0.3 adds 36.
            factor = this.GetBulkFactor("EqpLngMeter", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpLngMeter", QUnitID.Mass_Tonnes) * factor);

            // Storage volume is expressed in hundreds of cubic metres to match the
            // per-100-cubic-metre factor; for example 180,000 m3 becomes 1,800 and with a factor
            // of 0.5 adds 900.
            double quantity = lngRegas.GetCostValueQuantity("EqpLngStorage", QUnitID.Liquid_volume_Cubic_metre) / 100.0;
            factor = this.GetBulkFactor("EqpLngStorage", Bulk);
            bulk += (quantity * factor);

            // The processing items are added in the same order as they appear in the static table.
            // Because the total is a plain sum, the order does not change the result beyond
            // floating-point rounding.
            factor = this.GetBulkFactor("EqpLngProcessingAirSepUnit", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpLngProcessingAirSepUnit", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpLngProcessingDemethaniser", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpLngProcessingDemethaniser", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpLngProcessingDeethaniser", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpLngProcessingDeethaniser", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpLngProcessingStabiliser", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpLngProcessingStabiliser", QUnitID.Mass_Tonnes) * factor);

            // The in-tank, processing feed and send-out pumps each use their own factor row.
            factor = this.GetBulkFactor("EqpLngPumpInTank", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpLngPumpInTank", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpLngPumpLngProcessingFeed", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpLngPumpLngProcessingFeed", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpLngPumpSendOut", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpLngPumpSendOut", QUnitID.Mass_Tonnes) * factor);

            // Pressurised storage is weighed in tonnes, unlike the two volume-based storage items,
            // so no division by 100 applies.
            factor = this.GetBulkFactor("EqpLiquidsStoragePressurised", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpLiquidsStoragePressurised", QUnitID.Mass_Tonnes) * factor);

            // Same per-100-cubic-metre scaling as LNG storage; 20,000 m3 gives 200 units before
            // the factor is applied.
            quantity = lngRegas.GetCostValueQuantity("EqpLiquidsStorageGasoline", QUnitID.Liquid_volume_Cubic_metre) / 100.0;
            factor = this.GetBulkFactor("EqpLiquidsStorageGasoline", Bulk);
            bulk += (quantity * factor);

            // The NGL, LPG and gasoline export items all have a zero PipingCryo factor, so in that
            // category they add nothing.
            factor = this.GetBulkFactor("EqpLiquidsExportNgl", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpLiquidsExportNgl", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpLiquidsExportLpg", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpLiquidsExportLpg", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpLiquidsExportGasoline", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpLiquidsExportGasoline", QUnitID.Mass_Tonnes) * factor);

            // The liquids meter follows the same tonnage-times-factor pattern.
            factor = this.GetBulkFactor("EqpLiquidsMeter", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpLiquidsMeter", QUnitID.Mass_Tonnes) * factor);

            // The compressor and driver weight uses a factor chosen by the driver type of the
            // boil-off gas (export stage) compression system rather than a fixed line item, so it
            // contributes zero when vapour handling, gas compression or that system is absent.
            factor = this.GetGasCompressionDriverBulkFactor(lngRegas, GasCompression.GasCompressionSubType.ExportGasCompressor, Bulk);
            // This item has no row in the static table, so its factor comes only from the driver
            // selection. For example, 300 t with an electric centrifugal factor of 0.2 adds 60,
            // and with no compression system it adds 0.
            bulk += (lngRegas.GetCostValueQuantity("EqpVapourHandlingGCCompressorsAndDrivers", QUnitID.Mass_Tonnes) * factor);

            // The remaining vapour handling items use fixed line item rows, independent of driver
            // type.
            factor = this.GetBulkFactor("EqpVapourHandlingGCScrubbers", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpVapourHandlingGCScrubbers", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpVapourHandlingRecondenser", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpVapourHandlingRecondenser", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpVapourHandlingBlowers", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpVapourHandlingBlowers", QUnitID.Mass_Tonnes) * factor);

            // The vapourisation items are weighed in tonnes and each carries a PipingCryo factor.
            factor = this.GetBulkFactor("EqpVapourisationSubmergedCombustionChamber", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpVapourisationSubmergedCombustionChamber", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpVapourisationSubmergedCombustionAirBlowers", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpVapourisationSubmergedCombustionAirBlowers", QUnitID.Mass_Tonnes) * factor);

            // Each of the three "OR" items uses its own key and quantity name.
            factor = this.GetBulkFactor("EqpVapourisationORWaterPump", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpVapourisationORWaterPump", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpVapourisationORHeatEx", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpVapourisationORHeatEx", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpVapourisationORIntake", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpVapourisationORIntake", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpVapourisationIfvExchangers", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpVapourisationIfvExchangers", QUnitID.Mass_Tonnes) * factor);

            // The gas meter and odourisation complete the process equipment.
            factor = this.GetBulkFactor("EqpGasMeter", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpGasMeter", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpOdourisation", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpOdourisation", QUnitID.Mass_Tonnes) * factor);

            // Utility systems are skipped entirely when the terminal has no utilities component,
            // so they then contribute nothing.
            LngRegasOnshoreUtilities components = lngRegas.Utilities;

            // The key for each system is "Process utilities" plus its name. The quantity, however,
            // is read from the utilities component by the system name alone.
            if (components != null)
            {
                // Quantities are read through the base QFieldDevComponent by utility system name.
                QFieldDevComponent utilities = components;

                // For example, the key here is "Process utilitiesHeatingMedium" plus the category.
                // A quantity of 50 t at a factor of 0.4 adds 20.
                factor = this.GetBulkFactor("Process utilities", "HeatingMedium", Bulk);
                bulk += (utilities.GetCostValueQuantity("HeatingMedium", QUnitID.Mass_Tonnes) * factor);

                factor = this.GetBulkFactor("Process utilities", "CoolingMedium", Bulk);
                bulk += (utilities.GetCostValueQuantity("CoolingMedium", QUnitID.Mass_Tonnes) * factor);

                factor = this.GetBulkFactor("Process utilities", "FlareAndVent", Bulk);
                bulk += (utilities.GetCostValueQuantity("FlareAndVent", QUnitID.Mass_Tonnes) * factor);

                factor = this.GetBulkFactor("Process utilities", "FuelGas", Bulk);
                bulk += (utilities.GetCostValueQuantity("FuelGas", QUnitID.Mass_Tonnes) * factor);

                factor = this.GetBulkFactor("Process utilities", "ChemicalInjectionAndStorage", Bulk);
                bulk += (utilities.GetCostValueQuantity("ChemicalInjectionAndStorage", QUnitID.Mass_Tonnes) * factor);

                factor = this.GetBulkFactor("Process utilities", "ClosedDrains", Bulk);
                bulk += (utilities.GetCostValueQuantity("ClosedDrains", QUnitID.Mass_Tonnes) * factor);

                factor = this.GetBulkFactor("Process utilities", "OpenDrains", Bulk);
                bulk += (utilities.GetCostValueQuantity("OpenDrains", QUnitID.Mass_Tonnes) * factor);

                factor = this.GetBulkFactor("Process utilities", "DieselStorage", Bulk);
                bulk += (utilities.GetCostValueQuantity("DieselStorage", QUnitID.Mass_Tonnes) * factor);

                factor = this.GetBulkFactor("Process utilities", "InstrumentAndPlantAir", Bulk);
                bulk += (utilities.GetCostValueQuantity("InstrumentAndPlantAir", QUnitID.Mass_Tonnes) * factor);

                factor = this.GetBulkFactor("Process utilities", "InertGas", Bulk);
                bulk += (utilities.GetCostValueQuantity("InertGas", QUnitID.Mass_Tonnes) * factor);

                factor = this.GetBulkFactor("Process utilities", "PlantWater", Bulk);
                bulk += (utilities.GetCostValueQuantity("PlantWater", QUnitID.Mass_Tonnes) * factor);

                factor = this.GetBulkFactor("Process utilities", "Firefighting", Bulk);
                bulk += (utilities.GetCostValueQuantity("Firefighting", QUnitID.Mass_Tonnes) * factor);

                factor = this.GetBulkFactor("Process utilities", "Other", Bulk);
                bulk += (utilities.GetCostValueQuantity("Other", QUnitID.Mass_Tonnes) * factor);
            }

            // This factor is applied to the control plus communications weight from
            // GetControlAndCommunicationsWeight rather than to a cost value quantity.
            factor = this.GetBulkFactor("EqpConComm", Bulk);
            // The cast assumes the subcomponent returned for ControlAndCommunications is that
            // concrete type; any other type throws InvalidCastException.
            bulk += (this.GetControlAndCommunicationsWeight((LngRegasOnshoreControlAndCommunications)lngRegas.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.ControlAndCommunications)) * factor);

            // Generation and distribution read the same factors, so two items of 100 t and 60 t at
            // a factor of 0.25 add 25 and 15.
            factor = this.GetBulkFactor("EqpPowerGeneration", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpPowerGeneration", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpPowerDistribution", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpPowerDistribution", QUnitID.Mass_Tonnes) * factor);

            // Emergency power, UPS and battery all read the shared factor set registered for them.
            factor = this.GetBulkFactor("EqpPowerEmergency", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpPowerEmergency", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpPowerUps", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpPowerUps", QUnitID.Mass_Tonnes) * factor);

            factor = this.GetBulkFactor("EqpPowerBattery", Bulk);
            bulk += (lngRegas.GetCostValueQuantity("EqpPowerBattery", QUnitID.Mass_Tonnes) * factor);

            // This is the sum of every contribution for the one category. For example, arms adding
            // 10, storage adding 900 and all other items adding 0 would return 910.
            return bulk;
        }
    }
}
