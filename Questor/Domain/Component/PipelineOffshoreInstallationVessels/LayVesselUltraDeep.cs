/*
 * Defines a lay vessel that hands its name and adapter to the base class and reports Solitaire as
 * its lay vessel type.
 */
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component.PipelineOffshoreInstallationVessels
{
	internal class LayVesselUltraDeep : LayVesselBase
	{
		internal LayVesselUltraDeep(string name, IPipelineOffshoreInstallationVesselAdapter adapter)
			: base(name, adapter)
		{
		}

		protected override LinePipeLayVessel LayVesselType => LinePipeLayVessel.Solitaire;
	}
}
