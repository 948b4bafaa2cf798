/*
 * Holds settable export pipeline values for six products as QValue properties: oil, oil and water,
 * NGL, LPG, gasoline and water. Each product repeats one block: flowrate, material, length, a
 * PressureLocked value, inlet and outlet pressure, temperature, diameter, wall thickness,
 * corrosion allowance and liquid density. Only oil and water has two flowrates, one per phase. Its
 * block therefore has 12 members against 11 for each of the others, 67 in all. Every member has
 * both get and set.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentProductExport
    {
        /// <summary>
        /// In the oil block the flowrate is named HCLiquidFlowrate, while NGL, LPG, gasoline and
        /// water use LiquidFlowrate, so a name pattern built from the product prefix does not fit
        /// oil.
        /// </summary>
        QValue ProductExportOilHCLiquidFlowrate { get; set; }
        QValue ProductExportOilMaterial { get; set; }
        QValue ProductExportOilLength { get; set; }
        /// <summary>
        /// PressureLocked stands beside PressureIn and PressureOut in every block, in the same
        /// position after Length.
        /// </summary>
        QValue ProductExportOilPressureLocked { get; set; }
        QValue ProductExportOilPressureIn { get; set; }
        QValue ProductExportOilPressureOut { get; set; }
        QValue ProductExportOilTemperature { get; set; }
        QValue ProductExportOilDiameter { get; set; }
        QValue ProductExportOilWallThickness { get; set; }
        QValue ProductExportOilCorrosionAllowance { get; set; }
        QValue ProductExportOilLiquidDensity { get; set; }
        /// <summary>
        /// Oil and water block: the flowrate is split into OilFlowrate and WaterFlowrate, giving 12
        /// members where the other blocks have 11.
        /// </summary>
        QValue ProductExportOilAndWaterOilFlowrate { get; set; }
        QValue ProductExportOilAndWaterWaterFlowrate { get; set; }
        QValue ProductExportOilAndWaterMaterial { get; set; }
        QValue ProductExportOilAndWaterLength { get; set; }
        QValue ProductExportOilAndWaterPressureLocked { get; set; }
        QValue ProductExportOilAndWaterPressureIn { get; set; }
        QValue ProductExportOilAndWaterPressureOut { get; set; }
        QValue ProductExportOilAndWaterTemperature { get; set; }
        QValue ProductExportOilAndWaterDiameter { get; set; }
        QValue ProductExportOilAndWaterWallThickness { get; set; }
        QValue ProductExportOilAndWaterCorrosionAllowance { get; set; }
        QValue ProductExportOilAndWaterLiquidDensity { get; set; }
        /// <summary>
        /// NGL block, with the same 11 member suffixes as the LPG, gasoline and water blocks; only
        /// the prefix differs.
        /// </summary>
        QValue ProductExportNGLLiquidFlowrate { get; set; }
        QValue ProductExportNGLMaterial { get; set; }
        QValue ProductExportNGLLength { get; set; }
        QValue ProductExportNGLPressureLocked { get; set; }
        QValue ProductExportNGLPressureIn { get; set; }
        QValue ProductExportNGLPressureOut { get; set; }
        QValue ProductExportNGLTemperature { get; set; }
        QValue ProductExportNGLDiameter { get; set; }
        QValue ProductExportNGLWallThickness { get; set; }
        QValue ProductExportNGLCorrosionAllowance { get; set; }
        QValue ProductExportNGLLiquidDensity { get; set; }
        /// <summary>
        /// LPG block, following the NGL block member for member.
        /// </summary>
        QValue ProductExportLPGLiquidFlowrate { get; set; }
        QValue ProductExportLPGMaterial { get; set; }
        QValue ProductExportLPGLength { get; set; }
        QValue ProductExportLPGPressureLocked { get; set; }
        QValue ProductExportLPGPressureIn { get; set; }
        QValue ProductExportLPGPressureOut { get; set; }
        QValue ProductExportLPGTemperature { get; set; }
        QValue ProductExportLPGDiameter { get; set; }
        QValue ProductExportLPGWallThickness { get; set; }
        QValue ProductExportLPGCorrosionAllowance { get; set; }
        QValue ProductExportLPGLiquidDensity { get; set; }
        /// <summary>
        /// Gasoline block, following the same 11-member order as NGL and LPG.
        /// </summary>
        QValue ProductExportGasolineLiquidFlowrate { get; set; }
        QValue ProductExportGasolineMaterial { get; set; }
        QValue ProductExportGasolineLength { get; set; }
        QValue ProductExportGasolinePressureLocked { get; set; }
        QValue ProductExportGasolinePressureIn { get; set; }
        QValue ProductExportGasolinePressureOut { get; set; }
        QValue ProductExportGasolineTemperature { get; set; }
        QValue ProductExportGasolineDiameter { get; set; }
        QValue ProductExportGasolineWallThickness { get; set; }
        QValue ProductExportGasolineCorrosionAllowance { get; set; }
        QValue ProductExportGasolineLiquidDensity { get; set; }
        /// <summary>
        /// Water block: a single LiquidFlowrate, unlike the oil and water block, which holds water
        /// apart from oil.
        /// </summary>
        QValue ProductExportWaterLiquidFlowrate { get; set; }
        QValue ProductExportWaterMaterial { get; set; }
        QValue ProductExportWaterLength { get; set; }
        QValue ProductExportWaterPressureLocked { get; set; }
        QValue ProductExportWaterPressureIn { get; set; }
        QValue ProductExportWaterPressureOut { get; set; }
        QValue ProductExportWaterTemperature { get; set; }
        QValue ProductExportWaterDiameter { get; set; }
        QValue ProductExportWaterWallThickness { get; set; }
        QValue ProductExportWaterCorrosionAllowance { get; set; }
        QValue ProductExportWaterLiquidDensity { get; set; }
    }
}
