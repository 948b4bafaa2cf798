using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Class representing the adapter for the gas dehydrator of a gas processing plant
	/// </summary>
	class GasProcessingGasDehydratorAdapter : SubComponentDataAdapter, IGasDeydratorAdapter
	{
		#region Fields
		private readonly GasProcessing _gasProcessing;
		private GasDehydrator _child;
		private readonly QProperties _gasProcessingProp;

		#endregion

		/// <summary>
		/// Constructor assigning the gas processing plant to the adapter
		/// </summary>
		/// <param name="gasProcessing"></param>
		public GasProcessingGasDehydratorAdapter(GasProcessing gasProcessing) : base(gasProcessing)
		{
			_gasProcessing = gasProcessing;
			// The properties are read through IQTechnicalEngine, as in the dewpoint adapter.
			IQTechnicalEngine engine = _gasProcessing;
			_gasProcessingProp = engine.Properties;
		}

		#region Properties

		GasDehydrator IGasDeydratorAdapter.ChildComponent
		{
			set { _child = value; }
		}

		QStream IGasDeydratorAdapter.InputStream
		{
			get
			{
				// With no inbound link the dehydrator takes the plant inlet gas. Otherwise it
				// takes the output of the linked stream.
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

		GasProcessingConcepts IGasDeydratorAdapter.SelectedConcept
		{
			get { return _gasProcessing.GasProductSpec; }
		}

		/// <summary>
		/// Although the member is named DewpointTemperature, it reads DehydrationTemperature, which
		/// is separate from the dewpoint unit's DewpointTemperature setting.
		/// </summary>
		QValue IGasDeydratorAdapter.DewpointTemperature
		{
			get { return _gasProcessingProp["DehydrationTemperature"]; }
		}

		QValue IGasDeydratorAdapter.Process
		{
			get { return _gasProcessingProp["DehydrationProcess"]; }
		}

		QValue IGasDeydratorAdapter.NumberOfTrains
		{
			get { return _gasProcessingProp["DehydrationTrains"]; }
		}

		QValue IGasDeydratorAdapter.DesignCapPerTrain
		{
			get { return _gasProcessingProp["DehydrationDesignCapPerTrain"]; }
		}

		QValue IGasDeydratorAdapter.Water
		{
			// Preset per product spec by GasProcessingConceptSelector, for example 0.03 for LNG
			// and 5 for Industrial. FlareFuel leaves the earlier value.
			get { return _gasProcessingProp["WaterRate"]; }
		}

		QValue IGasDeydratorAdapter.Spec
		{
			// value requested by the process may be default or user locked
			get { return _gasProcessingProp["GasDehydrationSpec"]; }
		}

		QValue IGasDeydratorAdapter.SpecPressure
		{
			// value requested by the process may be default or user locked
			get { return _gasProcessingProp["PressureSpec"]; }
		}

		QValue IGasDeydratorAdapter.TrainsXCapPerTrain
		{
			get { return _gasProcessingProp["DehydrationTrainsXCapPerTrain"]; }
		}

		bool IGasDeydratorAdapter.Offshore
		{
			// Read on every access, so an offshore change takes effect without recreating the
			// adapter.
			get { return _gasProcessingProp["IsOffshore"].ToBoolean(); }
		}

		#endregion
	} //class
} //namespace
