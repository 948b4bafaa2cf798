/*
 * Defines a lay vessel whose only own behaviour is reporting Offshore.LinePipeLayVessel.Solitaire
 * as its type, while name and adapter go unchanged to LayVesselBase.
 */
using System.Diagnostics.CodeAnalysis;

namespace RalnoTo.Questor.Domain.Component.PipelineOffshoreInstallationVessels
{
   [SuppressMessage("ReSharper", "CheckNamespace")]
   [SuppressMessage("ReSharper", "ConvertToAutoPropertyWithPrivateSetter")]
   internal class LayVesselGlobalHighSpec : LayVesselBase
   {
      internal LayVesselGlobalHighSpec(string name, IPipelineOffshoreInstallationVesselAdapter adapter):base(name, adapter)
      {
      }

      /// <summary>
      /// Expression-bodied, so every access returns the same constant.
      /// </summary>
      protected override Offshore.LinePipeLayVessel LayVesselType => Offshore.LinePipeLayVessel.Solitaire;
   }
}
