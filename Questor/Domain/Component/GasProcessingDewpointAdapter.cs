/*
 * Feeds a gas processing plant's dewpoint settings and incoming gas to its dewpoint control unit
 * through IDewpointAdapter. The constructor caches the plant's property collection through the
 * IQTechnicalEngine interface. Each property reads a named entry, a plant query or the plant
 * adapter's value at the time it is read. The child must be set through ChildComponent before
 * InputStream is read.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Class representing the adapter for the dewpoint of a gas processing plant
	/// </summary>
	class GasProcessingDewpointAdapter : SubComponentDataAdapter, IDewpointAdapter
	{
		#region Fields
		private readonly GasProcessing _gasProcessing;
		private DewpointControl _child;
		private readonly QProperties _gasProcessingProp;

		#endregion

		/// <summary>
		/// Constructor assigning the gas processing plant to the adapter
		/// </summary>
		/// <param name="gasProcessing"></param>
		public GasProcessingDewpointAdapter(GasProcessing gasProcessing) : base(gasProcessing)
		{
			_gasProcessing = gasProcessing;
			IQTechnicalEngine engine = _gasProcessing;
			_gasProcessingProp = engine.Properties;
		}

		#region Properties

		DewpointControl IDewpointAdapter.ChildComponent
		{
			set { _child = value; }
		}

		QStream IDewpointAdapter.InputStream
		{
			get
			{
				// A unit with no inbound link receives the plant's raw input gas. A linked unit
				// receives the output of its first inbound stream; a link of another type makes
				// the as-cast yield null, and the call then throws.
				if (_child.InboundLinks.Count == 0)
				{
					return _gasProcessing.Adapter.InputGasStream;
				}
				else
				{
					return (_child.InboundLinks[0] as GasProcessingStream).OutputStream();
				}
			}
		}

		GasProcessingConcepts IDewpointAdapter.ParentProcess
		{
			get { return _gasProcessing.GasProductSpec; }
		}

		bool IDewpointAdapter.OilCase
		{
			get { return _gasProcessingProp["OilCase"].ToBoolean(); }
		}

		QValue IDewpointAdapter.DewpointTemperature
		{
			// Preset by the concept selector, for example -5 °C for Pipeline, -20 °C for Gas Grid
			// and -60 °C for LNG.
			get { return _gasProcessingProp["DewpointTemperature"]; }
		}

		QValue IDewpointAdapter.Trains
		{
			get { return _gasProcessingProp["DewpointControlTrains"]; }
		}

		QValue IDewpointAdapter.DesignCapPerTrain
		{
			get { return _gasProcessingProp["DewpointDesignCapPerTrain"]; }
		}

		QValue IDewpointAdapter.Process
		{
			get { return _gasProcessingProp["DewpointProcess"]; }
		}

		bool IDewpointAdapter.Metering
		{
			// The selector sets this entry to false for Flare / Fuel and Gas Reinjection and to
			// true for the other concepts.
			get { return _gasProcessingProp["ProcessGasMetering"].ToBoolean(); }
		}

		bool IDewpointAdapter.DeethaniserSet
		{
			// Asks the plant whether a deethaniser unit is present rather than reading the
			// ProcessDeethaniser flag.
			get { return _gasProcessing.DeethaniserPresent(); }
		}

		bool IDewpointAdapter.GasStabiliserSet
		{
			get { return _gasProcessing.StabiliserPresent(); }
		}

		bool IDewpointAdapter.NGLExported
		{
			get { return _gasProcessing.NGLPresent(); }
		}

		bool IDewpointAdapter.GasExported
		{
			get { return _gasProcessing.Adapter.GasExported; }
		}

		QValue IDewpointAdapter.TrainsXCapPerTrain
		{
			get { return _gasProcessingProp["DewpointTrainsXCapPerTrain"]; }
		}

		double IDewpointAdapter.MaxAmbientAirTemperatureC
		{
			get { return _gasProcessing.Adapter.AirTemperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade); }
		}

		double IDewpointAdapter.Elevation_m
		{
			get { return _gasProcessing.Adapter.Elevation_m; }
		}

		#endregion
	} //class
} //namespace
