/*
 * Defines a lay vessel whose LayVesselType override reports
 * Offshore.LinePipeLayVessel.ReelShipSteel; everything else comes from LayVesselBase, which
 * receives name and adapter as given.
 */
using System.Diagnostics.CodeAnalysis;

namespace RalnoTo.Questor.Domain.Component.PipelineOffshoreInstallationVessels
{
   [SuppressMessage("ReSharper", "CheckNamespace")]
   [SuppressMessage("ReSharper", "ConvertToAutoPropertyWithPrivateSetter")]
   internal class LayVesselReelLay : LayVesselBase
   {
      internal LayVesselReelLay(string name, IPipelineOffshoreInstallationVesselAdapter adapter):base(name, adapter)
      {
      }

      protected override Offshore.LinePipeLayVessel LayVesselType => Offshore.LinePipeLayVessel.ReelShipSteel;
   }
}
