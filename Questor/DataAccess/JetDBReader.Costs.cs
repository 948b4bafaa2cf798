namespace RalnoTo.Questor.DataAccess
{
    public partial class JetDBReader
    {
        /// <summary>
        /// Ids of the cost tables that the Christmas tree unit rates (Core.XmasTrees) look up, under the
        /// names those callers use. Written from the callers: each table is the drilling rate table of
        /// Enums.cs for the same tree (oil, gas, water or gas injection; subsea or platform), whose Xmas
        /// columns hold the per-tree rate by flow and, where there is one, design pressure. The key and
        /// rate columns keep the numbers of those tables; a table's own data item takes a running number
        /// of its own (109001 up), except where the callers name the key column as the data item too.
        /// Members the callers hold as a DataItem are DataItem constants.
        /// </summary>
        public static class Costs
        {
            /// <summary>Data item of the subsea oil tree table with gas lift (TabOffSkOiGlRateUnit).</summary>
            public const int TreeOilSubseaGasLift = 109001;

            /// <summary>Data items of the platform tree tables.</summary>
            public static class TableId
            {
                public const int TabGsPlatformXmas = 109004;
                public const int TabOilPlatformXmas = 109005;
                public const int TabWiPlatformTreeRate = 109006;
                /// <summary>The mooring line rate table (TabMooringChainsMeta) that MooringUnitRate reads.</summary>
                public const int TabMooringChainsMeta = 109008;
            }

            /// <summary>Subsea oil tree with gas lift: TabDRGasLiftSubsea.</summary>
            public static class TabOffSkOiGlRateUnit
            {
                public const int Flow_bpd = (int)TabDRGasLiftSubsea.DR_OilSSFlow;
                public const DataItem RatePart_1_3000Psig = (DataItem)TabDRGasLiftSubsea.DR_OilSSXmas3000psig;
                public const DataItem RatePart_1_5000Psig = (DataItem)TabDRGasLiftSubsea.DR_OilSSXmas5000psig;
                public const DataItem RatePart_1_10000Psig = (DataItem)TabDRGasLiftSubsea.DR_OilSSXmas10000psig;
                public const DataItem RatePart_1_15000Psig = (DataItem)TabDRGasLiftSubsea.DR_OilSSXmas15000psig;
            }

            /// <summary>Subsea oil tree: TabDROilSubsea; its flow column names the table as well.</summary>
            public static class TabOffSkOiRateUnit
            {
                public const int Flow = (int)TabDROilSubsea.DR_OilSSFlow;
                public const DataItem RatePart_1_3000Psig = (DataItem)TabDROilSubsea.DR_OilSSXmas3000psig;
                public const DataItem RatePart_1_5000Psig = (DataItem)TabDROilSubsea.DR_OilSSXmas5000psig;
                public const DataItem RatePart_1_10000Psig = (DataItem)TabDROilSubsea.DR_OilSSXmas10000psig;
                public const DataItem RatePart_1_15000Psig = (DataItem)TabDROilSubsea.DR_OilSSXmas15000psig;
            }

            /// <summary>Subsea gas tree: TabDRGasSubsea.</summary>
            public static class TabGsSubseaXmas
            {
                public const int SubseaExportGas = 109002;
                public const int Flow_MMscfd = (int)TabDRGasSubsea.DR_GasSSFlow;
                public const DataItem RatePart_1_3000Psig = (DataItem)TabDRGasSubsea.DR_GasSSXmas3000psig;
                public const DataItem RatePart_1_5000Psig = (DataItem)TabDRGasSubsea.DR_GasSSXmas5000psig;
                public const DataItem RatePart_1_10000Psig = (DataItem)TabDRGasSubsea.DR_GasSSXmas10000psig;
                public const DataItem RatePart_1_15000Psig = (DataItem)TabDRGasSubsea.DR_GasSSXmas15000psig;
            }

            /// <summary>Subsea water injection tree: TabDRWInjSubsea; its flow column names the table as well.</summary>
            public static class TabWiSubseaTreeRate
            {
                public const int InjectedFlow = (int)TabDRWInjSubsea.DR_WinjSSFlow;
                public const int RatePart_1_ = (int)TabDRWInjSubsea.DR_WinjSSXmas;
            }

            /// <summary>Subsea gas injection tree: TabDRGInjSubsea.</summary>
            public static class TabOffSkGiRateUnit
            {
                public const int Flow_Mmscfd = 109003;
                public const int MaximumGasLift_Mmscfd = (int)TabDRGInjSubsea.DR_GInjSSFlow;
                public const int RatePart_1 = (int)TabDRGInjSubsea.DR_GInjSSXmas;
            }

            /// <summary>Platform gas tree: TabDRGasPlat.</summary>
            public static class TabGsPlatformXmas
            {
                public const int Flow_MMscfd = (int)TabDRGasPlat.DR_GasPlatFlow;
                public const DataItem RatePart_1_3000Psig = (DataItem)TabDRGasPlat.DR_GasPlatXmas3000psig;
                public const DataItem RatePart_1_5000Psig = (DataItem)TabDRGasPlat.DR_GasPlatXmas5000psig;
                public const DataItem RatePart_1_10000Psig = (DataItem)TabDRGasPlat.DR_GasPlatXmas10000psig;
                public const DataItem RatePart_1_15000Psig = (DataItem)TabDRGasPlat.DR_GasPlatXmas15000psig;
            }

            /// <summary>Platform oil tree: TabDROilPlat.</summary>
            public static class TabOilPlatformXmas
            {
                public const int Flow = (int)TabDROilPlat.DR_OilPlatFlow;
                public const DataItem RatePart_1_3000Psig = (DataItem)TabDROilPlat.DR_OilPlatXmas3000psig;
                public const DataItem RatePart_1_5000Psig = (DataItem)TabDROilPlat.DR_OilPlatXmas5000psig;
                public const DataItem RatePart_1_10000Psig = (DataItem)TabDROilPlat.DR_OilPlatXmas10000psig;
                public const DataItem RatePart_1_15000Psig = (DataItem)TabDROilPlat.DR_OilPlatXmas15000psig;
            }

            /// <summary>Platform water injection tree: TabDRWInjPlat.</summary>
            public static class TabWiPlatformTreeRate
            {
                public const int Flow = (int)TabDRWInjPlat.DR_WinjPlatFlow;
                public const int RatePart_1_ = (int)TabDRWInjPlat.DR_WinjPlatXmas;
            }

            /// <summary>Platform gas injection tree: TabDRGInjPlat.</summary>
            public static class TabGasLiftRateUnit
            {
                public const int Flow = 109007;
                public const int MaximumGasLift = (int)TabDRGInjPlat.DR_GInjPlatFlow;
                public const int RatePart_1 = (int)TabDRGInjPlat.DR_GInjPlatXmas;
            }

            /// <summary>
            /// Mooring line rates (TabMooringChainsMeta) under the names MooringUnitRate uses: chain,
            /// wire with swivel (keyed by the chain size of a chain and wire line) and polyester rope
            /// (the wire/PET line of other moorings), and terminations keyed by chain size.
            /// </summary>
            public static class TabMooringChainsMeta
            {
                public const RalnoTo.Questor.DataAccess.TabMooringChainsMeta TableId_For_Diameter_Chain = RalnoTo.Questor.DataAccess.TabMooringChainsMeta.Moor_ChainSize;
                public const RalnoTo.Questor.DataAccess.TabMooringChainsMeta TableId_For_Cost_Chain = RalnoTo.Questor.DataAccess.TabMooringChainsMeta.Moor_ChainCost;
                public const RalnoTo.Questor.DataAccess.TabMooringChainsMeta TableId_For_Diameter_WireSwivel = RalnoTo.Questor.DataAccess.TabMooringChainsMeta.Moor_ChainSize;
                public const RalnoTo.Questor.DataAccess.TabMooringChainsMeta TableId_For_Cost_Wire_Inc_Swivel = RalnoTo.Questor.DataAccess.TabMooringChainsMeta.Moor_WireCost;
                public const RalnoTo.Questor.DataAccess.TabMooringChainsMeta TableId_For_Diameter_Wire = RalnoTo.Questor.DataAccess.TabMooringChainsMeta.Moor_RopeSize;
                public const RalnoTo.Questor.DataAccess.TabMooringChainsMeta TableId_For_Cost_Wire_Exc_Swivel = RalnoTo.Questor.DataAccess.TabMooringChainsMeta.Moor_RopeCost;
                public const RalnoTo.Questor.DataAccess.TabMooringChainsMeta TableId_For_Cost_Termination = RalnoTo.Questor.DataAccess.TabMooringChainsMeta.Moor_TerminationCost;
            }

            /// <summary>Anchor rates per mass (or per piece) that MooringUnitRate reads.</summary>
            public static class TabMooringAnchorAndPileMeta
            {
                public const DataItem TableId_For_Anchor_Suction_Pile = (DataItem)109009;
                public const DataItem TableId_For_Anchor_Drag_Embedded = (DataItem)109010;
            }
        }
    }
}
