/*
 * Declares what a dewpoint control component reads from its host: the inlet stream, parent
 * concept, process and dewpoint values, train sizing, metering, export and deethaniser or
 * stabiliser flags, and site air temperature and elevation. The host receives its DewpointControl
 * through a write-only setter.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.QuestorShared;
using Math = System.Math;

namespace RalnoTo.Questor.Domain.Component
{
	public interface IDewpointAdapter : ICompAdapter
	{
		QStream InputStream { get; }
		DewpointControl ChildComponent { set; }
		GasProcessingConcepts ParentProcess { get; }
		bool OilCase { get; } // True if sales gas is to be mixed with NGL product(s)
		QValue Process { get; }
		QValue DewpointTemperature { get; }
		QValue Trains { get; }
		QValue DesignCapPerTrain { get; }
		bool Metering { get; }
		bool DeethaniserSet { get; }
		bool GasStabiliserSet { get; }
		bool NGLExported { get; }
		bool GasExported { get; }
		QValue TrainsXCapPerTrain { get; }

		double MaxAmbientAirTemperatureC { get; }
		double Elevation_m { get; }
	}
}
