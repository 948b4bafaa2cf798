/*
 * Exposes one Subsea component to manifold code as an ISubseaManifoldAdapter. Most members read
 * typed values from the component's property collection by name. Others delegate to the component,
 * including riser recalculation, HIPPS handling, tie-in pressure and per-well flows for a given
 * manifold. The default termination type's lock flag is the only property entry this adapter can
 * change. Flowline materials map to cost factors through a private static table that throws for
 * unlisted materials.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using System;
    using Questor.Core;
    using Questor.Offshore;

    /// <summary>
    /// Provides a view on a subsea manifold by exposing properties and methods for use outside of Subsea domain entities.
    /// </summary>
    internal class SubseaManifoldAdapter : ISubseaManifoldAdapter, ICompAdapter
    {
        /// <summary>
        /// Component that the delegating members and RecalculateRiser act on.
        /// </summary>
        private readonly Subsea _subseaComponent;
        /// <summary>
        /// Property collection fetched once through IQTechnicalEngine. Reads and the lock setter
        /// below all go through it by property name.
        /// </summary>
        private readonly QProperties _subseaProperties;

        internal SubseaManifoldAdapter(Subsea component)
        {
            _subseaComponent = component;
            _subseaProperties = ((IQTechnicalEngine)component).Properties;
        }

        // 
        // Get properties
        //

        SpecificType ISubseaManifoldAdapter.DefaultTieBackType => _subseaComponent.DefaultTieBackType;

        /// <summary>
        /// The tie-back type and the configuration-protected flag are taken from the component's
        /// own members, not from the property collection.
        /// </summary>
        bool ISubseaManifoldAdapter.IsConfigurationProtected => _subseaComponent.IsConfigurationProtected;

        bool ISubseaManifoldAdapter.MainProduct => _subseaProperties["MainProduct"].ToBoolean();

        bool ISubseaManifoldAdapter.DiverlessInstallation => _subseaProperties["Diverless"].ToBoolean();

        bool ISubseaManifoldAdapter.IsTrawlerProtectionRequired => _subseaProperties["Trawlprot"].ToBoolean();

        bool ISubseaManifoldAdapter.IsHippsSelected => _subseaProperties["Hipps"].ToBoolean();

        // Assumed units of km here
        double ISubseaManifoldAdapter.HippsMinimumFlowlineLengthKm => _subseaProperties["HippsMinimumFlowlineLength"].ToDouble(QUnitID.Length_Kilometres);

        // Assumed units of Bara here
        double ISubseaManifoldAdapter.WellheadShutInPressureBara => _subseaProperties["WellheadShutInPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);

        bool ISubseaManifoldAdapter.RetrievableModules => _subseaProperties["RetrievableModules"].ToBoolean();

        /// <summary>
        /// The int-to-enum casts here, and for SoilCondition and the termination type, accept any
        /// stored integer without checking it.
        /// </summary>
        ControlSystems ISubseaManifoldAdapter.ControlSystem => (ControlSystems)_subseaProperties["ControlSystem"].ToInt();

        /// <summary>
        /// Each service's cost factor looks up that service's flowline material code in
        /// PipingAndValveMaterialCostFactor. Clad carbon steel, for example, gives 3.5, and an
        /// unlisted material throws from the getter.
        /// </summary>
        double ISubseaManifoldAdapter.ProductionPipingAndValveCostFactor
            => PipingAndValveMaterialCostFactor(
                (PipeSize.Material)_subseaProperties["ProductionFlowlineMaterial"].ToInt());

        double ISubseaManifoldAdapter.WaterInjectionPipingAndValveCostFactor
            => PipingAndValveMaterialCostFactor(
                (PipeSize.Material)_subseaProperties["WaterInjectionFlowlineMaterial"].ToInt());

        double ISubseaManifoldAdapter.GasInjectionPipingAndValveCostFactor
            => PipingAndValveMaterialCostFactor(
                (PipeSize.Material)_subseaProperties["GasInjectionFlowlineMaterial"].ToInt());

        double ISubseaManifoldAdapter.TestServicePipingAndValveCostFactor
            => PipingAndValveMaterialCostFactor(
                (PipeSize.Material)_subseaProperties["TestServiceFlowlineMaterial"].ToInt());

        double ISubseaManifoldAdapter.GasLiftPipingAndValveCostFactor
            => PipingAndValveMaterialCostFactor(
                (PipeSize.Material)_subseaProperties["GasLiftFlowlineMaterial"].ToInt());

        SoilCondition ISubseaManifoldAdapter.SoilCondition => (SoilCondition)_subseaProperties["SoilCondition"].ToInt();

        double ISubseaManifoldAdapter.DesignPressurePsig => _subseaProperties["DesignPressure"].ToDouble(QUnitID.Design_pressure_Pounds_per_square_inch_gauge);

        double ISubseaManifoldAdapter.GasOilRatioScfPerBbl
        {
            get
            {
                // A false MainProduct switches to 1e6 / LGR, turning bbl per MMscf into scf per
                // bbl: an LGR of 200 gives 5,000 scf/bbl. Otherwise the stored GOR is read in
                // scf/bbl.
                if (!_subseaProperties["MainProduct"].ToBoolean())
                {
                    var lgr = _subseaProperties["LGR"].ToDouble(QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet);
                    return 1e6 / lgr;
                }

                return _subseaProperties["GOR"].ToDouble(QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel);
            }
        }

        double ISubseaManifoldAdapter.WaterDepthM => _subseaProperties["WaterDepth"].ToDouble(QUnitID.Length_Metres);

        /// <summary>
        /// Reads the same property entry whose lock flag the next member gets and sets.
        /// </summary>
        TerminationTypeSpecific ISubseaManifoldAdapter.DefaultTerminationSpecificType
           => (TerminationTypeSpecific)_subseaProperties["SubseaTerminationTypeSpecific"].ToInt();

        bool ISubseaManifoldAdapter.DefaultTerminationSpecificTypeLocked
        {
            // The getter and setter both act on the IsLocked flag of the
            // SubseaTerminationTypeSpecific entry in the captured property collection. The setter
            // does not change the stored termination type.
            get => _subseaProperties["SubseaTerminationTypeSpecific"].IsLocked;
            set => _subseaProperties["SubseaTerminationTypeSpecific"].IsLocked = value;
        }

        /// <summary>
        /// The DEH and EHTF riser counts are worked out by the component each time they are read.
        /// </summary>
        int ISubseaManifoldAdapter.DehElectricalHeatingRiserCount => _subseaComponent.GetDehElectricalHeatingRiserCount();

        int ISubseaManifoldAdapter.EhtfElectricalHeatingRiserCount => _subseaComponent.GetEHtfElectricalHeatingRiserCount();

        /// <summary>
        /// Applies the component's gross liquids conversion to the total production hydrocarbon
        /// liquid flow, not to a per-well rate.
        /// </summary>
        double ISubseaManifoldAdapter.GrossLiquidFlowBblPerDay
            => _subseaComponent.GrossLiquidsFlowrateFromHCLiquidFlowrate(
                _subseaProperties["ProductionHCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day));

        /// <summary>
        /// Reads the GasLiftTopOfRiserPressure property in bara.
        /// </summary>
        double ISubseaManifoldAdapter.GasLiftPressureAtTieInPointBara
            => _subseaProperties["GasLiftTopOfRiserPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);

        PipeSize.Material ISubseaManifoldAdapter.DefaultGasLiftMaterial
            => (PipeSize.Material)_subseaProperties["GasLiftFlowlineMaterial"].ToInt();

        double ISubseaManifoldAdapter.OilDensity_API => _subseaProperties["OilDensity"].ToDouble(QUnitID.Liquid_density_Degrees_API);

        double ISubseaManifoldAdapter.Co2Content_pct => _subseaComponent.Adapter.Co2Content_pct;

        double ISubseaManifoldAdapter.H2sContent_pct => _subseaComponent.Adapter.H2sContent_pct;

        // 
        // Methods
        //

        double ISubseaManifoldAdapter.CalculateLiquidFlowPerWellForAManifoldMbblPerDay(QFieldDevComponent thisManifold,
            FlowlineFluidType flowlineFluidType)
            => _subseaComponent
                .CalculateLiquidFlowPerWellForAManifoldMbblPerDay(thisManifold, flowlineFluidType);

        double ISubseaManifoldAdapter.CalculateGasFlowPerWellForAManifoldMmScfPerDay(QFieldDevComponent thisManifold,
            FlowlineFluidType flowlineFluidType)
            => _subseaComponent
                .CalculateGasFlowPerWellForAManifoldMmScfPerDay(thisManifold, flowlineFluidType);

        /// <summary>
        /// Runs the component's riser calculation in two parts and then updates daisy chaining. The
        /// three calls are made in this fixed order and nothing is returned.
        /// </summary>
        void ISubseaManifoldAdapter.RecalculateRiser()
        {
            _subseaComponent.CalculateRiserPart1();
            _subseaComponent.CalculateRiserPart2();
            _subseaComponent.UpdateDaisyChaining();
        }

        /// <summary>
        /// Notifies the component through CommingledHippsAdded.
        /// </summary>
        void ISubseaManifoldAdapter.HippsAdded() => _subseaComponent.CommingledHippsAdded();

        bool ISubseaManifoldAdapter.IsAcidGas => _subseaProperties["Acidgas"].ToBoolean();

        double ISubseaManifoldAdapter.RiserBaseWaterDepthM => _subseaComponent.RiserBaseWaterDepthM;

        /// <summary>
        /// The tie-in point pressure for the given fluid type is calculated by the component.
        /// </summary>
        double ISubseaManifoldAdapter.TieInPointPressureBara(FlowlineFluidType fluidType) =>
            _subseaComponent.CalculateTieInPointPressureBara(fluidType);

        bool ISubseaManifoldAdapter.WellGasLift => _subseaProperties["GasLiftService"].ToBoolean();

        double ISubseaManifoldAdapter.GasMolecularWeight => _subseaProperties["GasMW"].ToDouble(QUnitID.Dimensionless_Dimensionless);

        /// <summary>
        /// Hands the manifold to the component's umbilical distance calculation unchanged.
        /// </summary>
        double ISubseaManifoldAdapter.GetUmbilicalDistanceToTieBack_km(SubseaManifold manifold) =>
            _subseaComponent.GetUmbilicalDistanceToTieBack_km(manifold);

        // Helpers

        private static double PipingAndValveMaterialCostFactor(PipeSize.Material material)
        {
            // The carbon steel grades and four other materials share the baseline factor of 1.0
            // and the others are multiples of it.
            // Cre at 6.0 gives six times the carbon steel figure for the same piping and valves.
            // Every path that returns overwrites the starting 1.0.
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
                // An unlisted material throws ArgumentOutOfRangeException, with the material's
                // name as the parameter name.
                default:
                    throw new ArgumentOutOfRangeException(material.ToString(),
                        "Unhandled material type in SubseaItemAdapter MaterialPipingAndValveFactor()");
            }

            return factor;
        }
    }
}
