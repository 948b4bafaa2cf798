/*
 * Exposes one Subsea component to code outside the Subsea domain as an ISubseaItemAdapter. It
 * reads most values from the component's property collection by name and converts them to typed
 * values, enums or requested units. Other members pass straight through to methods on the
 * component. Per-well flow rates first ask the component to recalculate its well counts and total
 * flows, then divide the stored total for the chosen service by its well count. Flowline materials
 * are turned into piping and valve cost factors through one static lookup, which throws for any
 * material it does not list.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using System;
    using Questor.Core;

    /// <summary>
    /// Provides a view on a subsea item by exposing properties and methods for use outside of Subsea domain entities.
    /// </summary>
    internal class SubseaItemAdapter : ISubseaItemAdapter, ICompAdapter
    {
        /// <summary>
        /// The wrapped component, which the pass-through members call directly, so each of them
        /// acts on this one instance.
        /// </summary>
        private readonly Subsea _subseaComponent;
        private readonly QProperties _subseaProperties;

        internal SubseaItemAdapter(Subsea component)
        {
            _subseaComponent = component;
            _subseaProperties = ((IQTechnicalEngine)component).Properties;
        }

        // 
        // Get properties
        //

        bool ISubseaItemAdapter.MainProduct => _subseaProperties["MainProduct"].ToBoolean();

        bool ISubseaItemAdapter.DiverlessInstallation => _subseaProperties["Diverless"].ToBoolean();

        bool ISubseaItemAdapter.IsTrawlerProtectionRequired => _subseaProperties["Trawlprot"].ToBoolean();

        bool ISubseaItemAdapter.RetrievableModules => _subseaProperties["RetrievableModules"].ToBoolean();

        /// <summary>
        /// A cast from int to an enum is not range-checked, so a stored number with no matching
        /// ControlSystems member is returned unchanged.
        /// </summary>
        ControlSystems ISubseaItemAdapter.ControlSystem => (ControlSystems)_subseaProperties["ControlSystem"].ToInt();

        PipeSize.Material ISubseaItemAdapter.ProductionFlowlineMaterial =>
            (PipeSize.Material)_subseaProperties["ProductionFlowlineMaterial"].ToInt();

        /// <summary>
        /// Each of the five cost factors reads the material code of one service's flowline and maps
        /// it through PipingAndValveMaterialCostFactor, so a material missing from that table makes
        /// the getter throw. A production flowline stored as Titanium gives 2.5, for example.
        /// </summary>
        double ISubseaItemAdapter.ProductionPipingAndValveCostFactor
            => PipingAndValveMaterialCostFactor(
                (PipeSize.Material)_subseaProperties["ProductionFlowlineMaterial"].ToInt());

        double ISubseaItemAdapter.WaterInjectionPipingAndValveCostFactor
            => PipingAndValveMaterialCostFactor(
                (PipeSize.Material)_subseaProperties["WaterInjectionFlowlineMaterial"].ToInt());

        double ISubseaItemAdapter.GasInjectionPipingAndValveCostFactor
            => PipingAndValveMaterialCostFactor(
                (PipeSize.Material)_subseaProperties["GasInjectionFlowlineMaterial"].ToInt());

        double ISubseaItemAdapter.TestServicePipingAndValveCostFactor
            => PipingAndValveMaterialCostFactor(
                (PipeSize.Material)_subseaProperties["TestServiceFlowlineMaterial"].ToInt());

        double ISubseaItemAdapter.GasLiftPipingAndValveCostFactor
            => PipingAndValveMaterialCostFactor(
                (PipeSize.Material)_subseaProperties["GasLiftFlowlineMaterial"].ToInt());

        double ISubseaItemAdapter.DesignPressurePsig => _subseaProperties["DesignPressure"].ToDouble(QUnitID.Design_pressure_Pounds_per_square_inch_gauge);

        /// <summary>
        /// Passes a hydrocarbon liquid rate of 1.0, so the result is the component's gross liquids
        /// figure for one barrel per day of hydrocarbon liquid.
        /// </summary>
        double ISubseaItemAdapter.GrossLiquidsFromHCLiquidFactor
            => _subseaComponent.GrossLiquidsFlowrateFromHCLiquidFlowrate(1.0);

        double ISubseaItemAdapter.GasOilRatioScfPerBbl
        {
            get
            {
                // When MainProduct is false, the ratio is derived from the liquid-gas ratio
                // instead of read as GOR. LGR is in bbl per MMscf, so 1e6 / LGR gives scf per bbl:
                // an LGR of 50 gives 20,000 scf/bbl. An LGR of 0 gives positive infinity, since
                // this is double division.
                if (!_subseaProperties["MainProduct"].ToBoolean())
                {
                    var lgr = _subseaProperties["LGR"].ToDouble(QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet);
                    return 1e6 / lgr;
                }

                return _subseaProperties["GOR"].ToDouble(QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel);
            }
        }

        // If the property "SpareSlotsType" has not been defined in the data file, default to
        // spare slots for Production.
        SpareSlotsType ISubseaItemAdapter.DefaultSpareSlotsType
        {
            get
            {
                var spareSlotsType = _subseaProperties["SpareSlotsType"];

                if (spareSlotsType.IsNull)
                {
                    return SpareSlotsType.Production;
                }

                // A defined value is cast without checking, so any stored integer becomes a
                // SpareSlotsType, including one with no named member.
                return (SpareSlotsType)spareSlotsType.ToInt();
            }
        }

        double ISubseaItemAdapter.WaterDepthM => _subseaProperties["WaterDepth"].ToDouble(QUnitID.Length_Metres);

        /// <summary>
        /// Production gas rate per well. A production gas total of 30 MMscf/d over 3 production
        /// wells returns 10.
        /// </summary>
        double ISubseaItemAdapter.ProductionGasFlowPerWellMmScfPerDay =>
            CalculateGasFlowPerWellMmScfPerDay(FlowlineFluidType.Production);

        /// <summary>
        /// Unlike the other per-well rates, this one reads nothing from the properties. It converts
        /// the oil rate the caller passes, such as the value of ProductionOilFlowPerWellBblPerDay.
        /// </summary>
        double ISubseaItemAdapter.ProductionGrossLiquidFlowPerWellBblPerDay(double oilFlowratePerWell_bbl_per_day)
            => _subseaComponent.GrossLiquidsFlowrateFromHCLiquidFlowrate(oilFlowratePerWell_bbl_per_day);

        /// <summary>
        /// Both liquid rates share one helper, which throws for any fluid type other than
        /// Production and WaterInjection.
        /// </summary>
        double ISubseaItemAdapter.ProductionOilFlowPerWellBblPerDay =>
            CalculatePrincipleLiquidFlowPerWellBblPerDay(FlowlineFluidType.Production);

        double ISubseaItemAdapter.WaterInjectionFlowPerWellBblPerDay =>
            CalculatePrincipleLiquidFlowPerWellBblPerDay(FlowlineFluidType.WaterInjection);

        double ISubseaItemAdapter.GasInjectionFlowPerWellMmScfPerDay =>
            CalculateGasFlowPerWellMmScfPerDay(FlowlineFluidType.GasInjection);

        SubseaConfigItemType ISubseaItemAdapter.DevelopmentType =>
            (SubseaConfigItemType)_subseaProperties["ItemType"].ToInt();

        SoilCondition ISubseaItemAdapter.SoilCondition =>
            (SoilCondition)_subseaProperties["SoilCondition"].ToInt();

        bool ISubseaItemAdapter.AcidGas => _subseaProperties["Acidgas"].ToBoolean();

        bool ISubseaItemAdapter.IsHippsSelected => _subseaProperties["Hipps"].ToBoolean();

        bool ISubseaItemAdapter.IsThroughPiggingSelected => _subseaProperties["Pigging"].ToBoolean();

        // Assumed units of km here
        double ISubseaItemAdapter.HippsMinimumFlowlineLengthKm =>
            _subseaProperties["HippsMinimumFlowlineLength"].ToDouble(QUnitID.Length_Kilometres);

        // Assumed units of Bara here
        double ISubseaItemAdapter.WellheadShutInPressureBara =>
            _subseaProperties["WellheadShutInPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);

        /// <summary>
        /// This and the inbound flow calculations hand the caller's item and fluid type to the
        /// component unchanged.
        /// </summary>
        bool ISubseaItemAdapter.IsLoopToRiserThroughPiggingPossible(QFieldDevComponent thisItem)
            => _subseaComponent.IsLoopToRiserThroughPiggingPossible(thisItem);

        double ISubseaItemAdapter.CalculateInboundLiquidFlowBblPerDay(SubseaItem thisItem,
            FlowlineFluidType flowlineFluidType)
            => _subseaComponent.CalculateInboundLiquidFlowlBblPerDay(thisItem, flowlineFluidType);

        double ISubseaItemAdapter.CalculateInboundGasFlowMmScfPerDay(SubseaItem thisItem,
            FlowlineFluidType flowlineFluidType)
            => _subseaComponent.CalculateInboundGasFlowMmScfPerDay(thisItem, flowlineFluidType);

        /// <summary>
        /// The three selection updates delegate to the component, which applies the current
        /// selection to its sub-components.
        /// </summary>
        void ISubseaItemAdapter.UpdateTestServiceSelection() =>
            _subseaComponent.UpdateTestServiceSelectionInSubComponents();

        void ISubseaItemAdapter.UpdateGasLiftSelection() => _subseaComponent.UpdateGasLiftSelectionInSubComponents();

        void ISubseaItemAdapter.UpdateChemicalInjectionSelection() =>
            _subseaComponent.UpdateChemicalInjectionSelectionInSubComponents();

        bool ISubseaItemAdapter.SubseaMultiphaseMeteringSelected =>
            _subseaProperties["MultiphaseMetering"].ToBoolean();

        double ISubseaItemAdapter.OilDensity_API => _subseaProperties["OilDensity"].ToDouble(QUnitID.Liquid_density_Degrees_API);

        double ISubseaItemAdapter.GasMolecularWeight => _subseaProperties["GasMW"].ToDouble(QUnitID.Dimensionless_Dimensionless);

        /// <summary>
        /// The CO2 and H2S percentages come from the component's own Adapter, not from the property
        /// collection.
        /// </summary>
        double ISubseaItemAdapter.Co2Content_pct => _subseaComponent.Adapter.Co2Content_pct;

        double ISubseaItemAdapter.H2sContent_pct => _subseaComponent.Adapter.H2sContent_pct;

        double ISubseaItemAdapter.GetUmbilicalDistanceToTieBack_km(SubseaItem item) =>
            _subseaComponent.GetUmbilicalDistanceToTieBack_km(item);

        // Helpers
        
        private static double PipingAndValveMaterialCostFactor(PipeSize.Material material)
        {
            // This is the same table as in SubseaManifoldAdapter: the carbon steel grades and four
            // other materials at the 1.0 baseline and the rest as multiples, such as
            // CladCarbonSteel at 3.5. A change must go into both copies to keep manifold and item
            // costs in step.
            var factor = 1.0;
            switch (material)
            {
                case PipeSize.Material.CarbonSteel:
                case PipeSize.Material.CarbonSteelX52:
                case PipeSize.Material.CarbonSteelX65:
                case PipeSize.Material.CarbonSteelX70:
                case PipeSize.Material.CarbonSteelX80:
                case PipeSize.Material.Gre:
                case PipeSize.Material.ThermoplasticLined:
                case PipeSize.Material.ThermoplasticReinforced:
                case PipeSize.Material.CoatedSteel:
                    factor = 1.0;
                    break;
                case PipeSize.Material.Titanium:
                    factor = 2.5;
                    break;
                case PipeSize.Material.Cre:
                    factor = 6.0;
                    break;
                case PipeSize.Material.CladCarbonSteel:
                    factor = 3.5;
                    break;
                case PipeSize.Material.CladCre:
                    factor = 4.3;
                    break;
                // A material not listed above throws ArgumentOutOfRangeException with the
                // material's name as the parameter name, so every cost factor getter can throw.
                default:
                    throw new ArgumentOutOfRangeException(material.ToString(),
                        "Unhandled material type in SubseaItemAdapter MaterialPipingAndValveFactor()");
            }

            return factor;
        }

        /// <summary>
        /// Finds the liquid rate per well for Production or WaterInjection by dividing the
        /// service's total liquid flow in bbl/d by its well count. Any other fluid type throws
        /// before any property is read.
        /// </summary>
        private double CalculatePrincipleLiquidFlowPerWellBblPerDay(FlowlineFluidType fluidType)
        {
            // need to recalculate number of wells as this is cached
            _subseaComponent.CalculateNumberOfWellsOfEachTypeAndTotalFlowrates();

            string wellsBasePropertyName;
            string flowBasePropertyName;

            switch (fluidType)
            {
                case FlowlineFluidType.Production:
                    wellsBasePropertyName = "ProductionWells";
                    flowBasePropertyName = "ProductionHCLiquidFlow";
                    break;
                case FlowlineFluidType.WaterInjection:
                    wellsBasePropertyName = "WaterInjectionWells";
                    flowBasePropertyName = "WaterInjectionFlow";
                    break;
                default:
                    throw new ArgumentOutOfRangeException(fluidType.ToString(),
                        "Unhandled fluid type in SubseaItemAdapter CalculateLiquidFlowPerWellBblPerDay()");
            }

            // These reads must come after the recalculation call at the top of the method, so that
            // the well count and total flow are taken from the refreshed values.
            var totalWellCount = _subseaProperties[wellsBasePropertyName].ToInt();
            var totalLiquidFlow_bbl_per_day = _subseaProperties[flowBasePropertyName].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

            var liquidFlowPerWell_bbl_per_day = 0.0;
            // With zero wells, or a negative count, the rate stays 0.0 instead of dividing by
            // zero. For example, 12,000 bbl/d over 4 production wells gives 3,000 bbl/d.
            if (totalWellCount > 0)
            {
                liquidFlowPerWell_bbl_per_day = totalLiquidFlow_bbl_per_day / totalWellCount;
            }

            return liquidFlowPerWell_bbl_per_day;
        }

        /// <summary>
        /// Gas counterpart of the liquid helper, for Production and GasInjection only. It uses the
        /// same order of steps: recalculate, pick the property names, read them, then divide by the
        /// well count.
        /// </summary>
        private double CalculateGasFlowPerWellMmScfPerDay(FlowlineFluidType fluidType)
        {
            // need to recalculate number of wells as this is cached
            _subseaComponent.CalculateNumberOfWellsOfEachTypeAndTotalFlowrates();

            string wellsBasePropertyName;
            string flowBasePropertyName;

            switch (fluidType)
            {
                case FlowlineFluidType.Production:
                    wellsBasePropertyName = "ProductionWells";
                    flowBasePropertyName = "ProductionGasFlow";
                    break;
                case FlowlineFluidType.GasInjection:
                    wellsBasePropertyName = "GasInjectionWells";
                    flowBasePropertyName = "GasInjectionFlow";
                    break;
                default:
                    throw new ArgumentOutOfRangeException(fluidType.ToString(),
                        "Unhandled fluid type in SubseaItemAdapter CalculateGasFlowPerWellMmScfPerDay()");
            }

            var totalWellCount = _subseaProperties[wellsBasePropertyName].ToInt();
            var totalGasFlow_MMscf_per_day = _subseaProperties[flowBasePropertyName].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

            // A well count of 0 or less returns 0.0. For example, 45 MMscf/d of gas injection over
            // 3 wells gives 15.
            var gasFlowPerWell_MMscf_per_day = 0.0;
            if (totalWellCount > 0)
            {
                gasFlowPerWell_MMscf_per_day = totalGasFlow_MMscf_per_day / totalWellCount;
            }

            return gasFlowPerWell_MMscf_per_day;
        }
    }
}
