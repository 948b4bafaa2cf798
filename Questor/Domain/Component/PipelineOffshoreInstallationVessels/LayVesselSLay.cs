/*
 * Defines a lay vessel that differs from LayVesselBase only by reporting
 * Offshore.LinePipeLayVessel.SLay as its type; the constructor forwards name and adapter
 * unchanged.
 */
using System.Diagnostics.CodeAnalysis;

namespace RalnoTo.Questor.Domain.Component.PipelineOffshoreInstallationVessels
{
   [SuppressMessage("ReSharper", "CheckNamespace")]
   [SuppressMessage("ReSharper", "ConvertToAutoPropertyWithPrivateSetter")]
   internal class LayVesselSLay : LayVesselBase
   {
      internal LayVesselSLay(string name, IPipelineOffshoreInstallationVesselAdapter adapter):base(name, adapter)
      {
      }

      protected override Offshore.LinePipeLayVessel LayVesselType => Offshore.LinePipeLayVessel.SLay;
   }
}
