/*
 * Returns the unit rate of a Christmas tree by looking it up in a cost table keyed on flow per
 * well. There are eight variants: subsea and platform trees for oil, gas, water injection and gas
 * injection. Each oil or gas method first maps the DesignPressure.Option to the rate column for
 * that pressure, throwing on any other option. The injection methods use a single rate column.
 * Every lookup goes through the DBReader given to the constructor, by calling
 * GetItemFromTable<int> with a table, the flow value, the flow column, the flow unit, the rate
 * column and a dimensionless result unit.
 */
using System;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Core
{
    public sealed class XmasTrees
    {
        /// <summary>
        /// Composite format string for the exception thrown by every pressure switch, where {0}
        /// receives the unmatched option value.
        /// </summary>
        const string UnknownDesignPressureOptionFound = "Unknown design pressure option {0}";

        /// <summary>
        /// Set only by the constructor and never null-checked, so a null reader surfaces as an
        /// exception on the first Calculate call rather than at construction.
        /// </summary>
        readonly DBReader _dbCostReader;

        public XmasTrees(DBReader dbCostReader)
        {
            _dbCostReader = dbCostReader;
        }

        /// <summary>
        /// Oil subsea tree rate. gasLift chooses between two tables, and the design pressure
        /// chooses the rate column within that table. For example, gasLift true with
        /// FiveThousandPsig selects RatePart_1_5000Psig in the gas-lift table, then looks up
        /// flowPerWell in barrels per day against Flow_bpd.
        /// </summary>
        public double CalculateOilSubseaXmasTreeUnitRate(double flowPerWell, DesignPressure.Option designPressurePsig, bool gasLift)
        {
            DataItem designPressureItem;
            QUnitID rateUnitOption;


            // The gas-lift and plain oil branches read different tables, and each branch has its
            // own set of pressure column identifiers, so the two switches cannot be shared.
            if (gasLift)
            {
                // Only the four listed pressure options have columns, and any other enum value,
                // including a cast integer, falls to the default.
                switch (designPressurePsig)
                {
                    case DesignPressure.Option.ThreeThousandPsig:
                        designPressureItem = JetDBReader.Costs.TabOffSkOiGlRateUnit.RatePart_1_3000Psig;
                        break;

                    case DesignPressure.Option.FiveThousandPsig:
                        designPressureItem = JetDBReader.Costs.TabOffSkOiGlRateUnit.RatePart_1_5000Psig;
                        break;

                    case DesignPressure.Option.TenThousandPsig:
                        designPressureItem = JetDBReader.Costs.TabOffSkOiGlRateUnit.RatePart_1_10000Psig;
                        break;

                    case DesignPressure.Option.FifteenThousandPsig:
                        designPressureItem = JetDBReader.Costs.TabOffSkOiGlRateUnit.RatePart_1_15000Psig;
                        break;

                    // Throwing here also keeps designPressureItem definitely assigned for the
                    // compiler on every path that reaches the lookup.
                    default:
                        throw new InvalidOperationException(String.Format(UnknownDesignPressureOptionFound, designPressurePsig));
                }

                // The rate column is requested as dimensionless, so the value comes back as
                // stored, per tree rather than per flow unit.
                rateUnitOption = QUnitID.Dimensionless_Dimensionless;


                // The flow per well is matched in barrels per day against the gas-lift table's
                // Flow_bpd column, and the cast to int matches the int type argument of the
                // lookup.
                return _dbCostReader.GetItemFromTable<int>(
                    JetDBReader.Costs.TreeOilSubseaGasLift,
                    flowPerWell,
                    JetDBReader.Costs.TabOffSkOiGlRateUnit.Flow_bpd,
                    QUnitID.Liquid_volume_flow_Barrels_per_day,
                    (int) designPressureItem,
                    rateUnitOption);
            }
            else
            {
                // Same four options as the gas-lift branch, but these map to the plain oil rate
                // table's columns.
                switch (designPressurePsig)
                {
                    case DesignPressure.Option.ThreeThousandPsig:
                        designPressureItem = JetDBReader.Costs.TabOffSkOiRateUnit.RatePart_1_3000Psig;
                        break;

                    case DesignPressure.Option.FiveThousandPsig:
                        designPressureItem = JetDBReader.Costs.TabOffSkOiRateUnit.RatePart_1_5000Psig;
                        break;

                    case DesignPressure.Option.TenThousandPsig:
                        designPressureItem = JetDBReader.Costs.TabOffSkOiRateUnit.RatePart_1_10000Psig;
                        break;

                    case DesignPressure.Option.FifteenThousandPsig:
                        designPressureItem = JetDBReader.Costs.TabOffSkOiRateUnit.RatePart_1_15000Psig;
                        break;

                    default:
                        throw new InvalidOperationException(String.Format(UnknownDesignPressureOptionFound, designPressurePsig));
                }

                rateUnitOption = QUnitID.Dimensionless_Dimensionless;

                // The plain oil table's Flow identifier fills both the table slot and the
                // lookup-column slot, while the unit stays barrels per day.
                return _dbCostReader.GetItemFromTable<int>(
                    JetDBReader.Costs.TabOffSkOiRateUnit.Flow,
                    flowPerWell,
                    JetDBReader.Costs.TabOffSkOiRateUnit.Flow,
                    QUnitID.Liquid_volume_flow_Barrels_per_day,
                    (int) designPressureItem,
                    rateUnitOption);
            }
        }

        /// <summary>
        /// Gas subsea tree rate. The pressure selects a column in the subsea gas tree table, and
        /// flow per well is matched in million standard cubic feet per day instead of barrels per
        /// day.
        /// </summary>
        public double CalculateGasSubseaXmasTreeUnitRate(double flowPerWell, DesignPressure.Option designPressurePsig)
        {
            const QUnitID rateUnitOption = QUnitID.Dimensionless_Dimensionless;
            DataItem designPressureItem;


            switch (designPressurePsig)
            {
                case DesignPressure.Option.ThreeThousandPsig:
                    designPressureItem = JetDBReader.Costs.TabGsSubseaXmas.RatePart_1_3000Psig;
                    break;

                case DesignPressure.Option.FiveThousandPsig:
                    designPressureItem = JetDBReader.Costs.TabGsSubseaXmas.RatePart_1_5000Psig;
                    break;

                case DesignPressure.Option.TenThousandPsig:
                    designPressureItem = JetDBReader.Costs.TabGsSubseaXmas.RatePart_1_10000Psig;
                    break;

                case DesignPressure.Option.FifteenThousandPsig:
                    designPressureItem = JetDBReader.Costs.TabGsSubseaXmas.RatePart_1_15000Psig;
                    break;

                default:
                    throw new InvalidOperationException(String.Format(UnknownDesignPressureOptionFound, designPressurePsig));
            }


            // The table argument is SubseaExportGas and the lookup column is Flow_MMscfd, with the
            // pressure column cast to int as in the oil methods.
            return _dbCostReader.GetItemFromTable<int>(
                JetDBReader.Costs.TabGsSubseaXmas.SubseaExportGas,
                flowPerWell,
                JetDBReader.Costs.TabGsSubseaXmas.Flow_MMscfd,
                QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day,
                (int) designPressureItem,
                rateUnitOption);
        }

        /// <summary>
        /// Water-injection subsea tree rate. There is no pressure choice here, so one fixed rate
        /// column is read, and the injected flow per well is matched in barrels per day.
        /// </summary>
        public double CalculateWISubseaXmasTreeUnitRate(double flowPerWell)
        {
            const QUnitID rateUnitOption = QUnitID.Dimensionless_Dimensionless;


            var injectedFlowUnitRate = _dbCostReader.GetItemFromTable<int>(
                JetDBReader.Costs.TabWiSubseaTreeRate.InjectedFlow,
                flowPerWell,
                JetDBReader.Costs.TabWiSubseaTreeRate.InjectedFlow,
                QUnitID.Liquid_volume_flow_Barrels_per_day,
                JetDBReader.Costs.TabWiSubseaTreeRate.RatePart_1_,
                rateUnitOption);


            return injectedFlowUnitRate;
        }

        /// <summary>
        /// Gas-injection subsea tree rate. The flow per well, in million standard cubic feet per
        /// day, is matched against MaximumGasLift_Mmscfd, and the result is the dimensionless
        /// RatePart_1 value despite the local variable's name.
        /// </summary>
        public double CalculateGISubseaXmasTreeUnitRate(double flowPerWell)
        {
            const QUnitID rateUnitOption = QUnitID.Dimensionless_Dimensionless;

            const QUnitID flowUnit = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;

            var maxGasLiftFlowPerWell = _dbCostReader.GetItemFromTable<int>(
                JetDBReader.Costs.TabOffSkGiRateUnit.Flow_Mmscfd,
                flowPerWell,
                JetDBReader.Costs.TabOffSkGiRateUnit.MaximumGasLift_Mmscfd,
                flowUnit,
                JetDBReader.Costs.TabOffSkGiRateUnit.RatePart_1,
                rateUnitOption);

            return maxGasLiftFlowPerWell;
        }

        /// <summary>
        /// Gas platform tree rate. The pressure switch follows the subsea gas method, but the
        /// columns come from the platform gas tree table.
        /// </summary>
        public double CalculateGasPlatXmasTreeUnitRate(double flowPerWell, DesignPressure.Option designPressurePsig)
        {
            const QUnitID rateUnitOption = QUnitID.Dimensionless_Dimensionless;

            DataItem designPressureItem;


            switch (designPressurePsig)
            {
                case DesignPressure.Option.ThreeThousandPsig:
                    designPressureItem = JetDBReader.Costs.TabGsPlatformXmas.RatePart_1_3000Psig;
                    break;

                case DesignPressure.Option.FiveThousandPsig:
                    designPressureItem = JetDBReader.Costs.TabGsPlatformXmas.RatePart_1_5000Psig;
                    break;

                case DesignPressure.Option.TenThousandPsig:
                    designPressureItem = JetDBReader.Costs.TabGsPlatformXmas.RatePart_1_10000Psig;
                    break;

                case DesignPressure.Option.FifteenThousandPsig:
                    designPressureItem = JetDBReader.Costs.TabGsPlatformXmas.RatePart_1_15000Psig;
                    break;

                default:
                    throw new InvalidOperationException(String.Format(UnknownDesignPressureOptionFound, designPressurePsig));
            }


            // The table is addressed through TableId here rather than through a column identifier.
            return _dbCostReader.GetItemFromTable<int>(
                JetDBReader.Costs.TableId.TabGsPlatformXmas,
                flowPerWell,
                JetDBReader.Costs.TabGsPlatformXmas.Flow_MMscfd,
                QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day,
                (int) designPressureItem,
                rateUnitOption);
        }

        /// <summary>
        /// Oil platform tree rate. The pressure picks a platform oil column, and flow per well is
        /// matched in barrels per day against the Flow column.
        /// </summary>
        public double CalculateOilPlatXmasTreeUnitRate(double flowPerWell, DesignPressure.Option designPressurePsig)
        {
            const QUnitID rateUnitOption = QUnitID.Dimensionless_Dimensionless;

            DataItem designPressureItem;


            switch (designPressurePsig)
            {
                case DesignPressure.Option.ThreeThousandPsig:
                    designPressureItem = JetDBReader.Costs.TabOilPlatformXmas.RatePart_1_3000Psig;
                    break;

                case DesignPressure.Option.FiveThousandPsig:
                    designPressureItem = JetDBReader.Costs.TabOilPlatformXmas.RatePart_1_5000Psig;
                    break;

                case DesignPressure.Option.TenThousandPsig:
                    designPressureItem = JetDBReader.Costs.TabOilPlatformXmas.RatePart_1_10000Psig;
                    break;

                case DesignPressure.Option.FifteenThousandPsig:
                    designPressureItem = JetDBReader.Costs.TabOilPlatformXmas.RatePart_1_15000Psig;
                    break;

                default:
                    throw new InvalidOperationException(String.Format(UnknownDesignPressureOptionFound, designPressurePsig));
            }


            return _dbCostReader.GetItemFromTable<int>(
                JetDBReader.Costs.TableId.TabOilPlatformXmas,
                flowPerWell,
                JetDBReader.Costs.TabOilPlatformXmas.Flow,
                QUnitID.Liquid_volume_flow_Barrels_per_day,
                (int) designPressureItem,
                rateUnitOption);
        }

        /// <summary>
        /// Water-injection platform tree rate, read from a single fixed rate column with the
        /// injected flow in barrels per day.
        /// </summary>
        public double CalculateWIPlatXmasTreeUnitRate(double flowPerWell)
        {
            const QUnitID rateUnitOption = QUnitID.Dimensionless_Dimensionless;

            var injectedFlowUnitRate = _dbCostReader.GetItemFromTable<int>(
                JetDBReader.Costs.TableId.TabWiPlatformTreeRate,
                flowPerWell,
                JetDBReader.Costs.TabWiPlatformTreeRate.Flow,
                QUnitID.Liquid_volume_flow_Barrels_per_day,
                JetDBReader.Costs.TabWiPlatformTreeRate.RatePart_1_,
                rateUnitOption);


            return injectedFlowUnitRate;
        }

        /// <summary>
        /// Gas-injection platform tree rate. Flow per well in million standard cubic feet per day
        /// is matched against MaximumGasLift in the gas-lift rate table, returning RatePart_1 as
        /// dimensionless.
        /// </summary>
        public double CalculateGIPlatXmasTreeUnitRate(double flowPerWell)
        {
            const QUnitID rateUnitOption = QUnitID.Dimensionless_Dimensionless;

            const QUnitID flowUnit = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;

            var maxGasLiftFlowPerWell = _dbCostReader.GetItemFromTable<int>(
                JetDBReader.Costs.TabGasLiftRateUnit.Flow,
                flowPerWell,
                JetDBReader.Costs.TabGasLiftRateUnit.MaximumGasLift,
                flowUnit,
                JetDBReader.Costs.TabGasLiftRateUnit.RatePart_1,
                rateUnitOption);

            return maxGasLiftFlowPerWell;
        }
    }
}
