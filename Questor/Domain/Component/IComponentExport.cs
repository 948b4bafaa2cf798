/*
 * Gives a component's streams: six liquid export streams, three gas streams for export, injection
 * and lift, and one imported water stream.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentExport
    {
        QLiquidExportStream LiquidExportStreamHCLiquid();
        QLiquidExportStream LiquidExportStreamLPG();
        QLiquidExportStream LiquidExportStreamNGL();
        QLiquidExportStream LiquidExportStreamGasoline();
        QLiquidExportStream LiquidExportStreamWater();
        QLiquidExportStream LiquidExportStreamWaterInjection();

        QGasExportStream GasExportStream();
        QGasExportStream GasInjectionExportStream();
        QGasExportStream GasLiftExportStream();

        QLiquidExportStream LiquidImportWater();
    }
}
