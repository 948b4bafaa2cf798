/*
 * Exposes a gas processing plant's settings and incoming gas to its acid gas removal unit through
 * the IAcidGasAdapter interface. The constructor keeps the plant and its property collection. Each
 * property reads a named entry from that collection, or a value from the plant's own adapter, at
 * the moment it is read, so later edits to the plant show through. ChildComponent must be assigned
 * before InputStream is read, because InputStream dereferences the child.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Class representing the adapter for the acid gas removal unit of a gas processing plant
	/// </summary>
	class GasProcessingAcidGasAdapter : SubComponentDataAdapter, IAcidGasAdapter
	{			
		#region Fields
		private readonly GasProcessing _gasProcessing;
		/// <summary>
		/// Set only through the ChildComponent setter, and null until then.
		/// </summary>
		private AcidGasRemover _acidGas;
		private readonly QProperties _containerProp;
		#endregion

		/// <summary>
		/// Constructor assigning the gas processing plant to the adapter
		/// </summary>
		/// <param name="gasProcessing"></param>
		public GasProcessingAcidGasAdapter(GasProcessing gasProcessing) : base(gasProcessing)
		{
			_gasProcessing = gasProcessing;
			_containerProp = gasProcessing.Properties;
		}

		#region Properties

		AcidGasRemover IAcidGasAdapter.ChildComponent
		{
			set { _acidGas = value; }
		}

		QStream IAcidGasAdapter.InputStream
		{
			get 
			{
				// With no inbound link the unit is first in line and takes the plant's input gas.
				// Otherwise it takes the output of the stream on its first inbound link, and the
				// cast throws if that link is not a GasProcessingStream.
				if (_acidGas.InboundLinks.Count == 0)
				{
					return _gasProcessing.Adapter.InputGasStream; 
				}
				else
				{
					return ((GasProcessingStream)_acidGas.InboundLinks[0]).OutputStream();
				}
			}
		}		

		GasProcessingConcepts IAcidGasAdapter.Concept
		{
			get { return _gasProcessing.GasProductSpec; }
		}

		QValue IAcidGasAdapter.CO2Left
		{
			// GasProcessingConceptSelector overwrites this entry whenever a concept is chosen, for
			// example 4 for Pipeline and 0.005 for LNG.
			get { return _containerProp["CO2LeftPercent"]; }
		}

		QValue IAcidGasAdapter.H2SLeft
		{
			// Set per concept by the selector, for example 4 ppm for Pipeline and 100 ppm for Gas
			// Reinjection.
			get { return _containerProp["H2SLeftppm"]; }
		}

		QValue IAcidGasAdapter.Process
		{
			get { return _containerProp["AcidGasRemovalProcess"]; }
		}

		QValue IAcidGasAdapter.Trains
		{
			get { return _containerProp["AcidGasRemovalTrains"]; }
		}

		QValue IAcidGasAdapter.DesignCapPerTrain
		{
			get { return _containerProp["AcidGasDesignCapPerTrain"]; }
		}

		QValue IAcidGasAdapter.TrainsXCapPerTrain
		{
			get { return _containerProp["AcidGasTrainsXCapPerTrain"]; }
		}

		bool IAcidGasAdapter.Offshore
		{
			get { return _containerProp["IsOffshore"].ToBoolean(); }
		}

		QValue IAcidGasAdapter.CO2MembraneSelectionProperty
		{
			get { return _containerProp["CO2MembraneSelection"]; }	
		}

		QValue IAcidGasAdapter.CO2MembraneSpecProperty
		{
			get { return _containerProp["CO2MembraneSpec"]; }
		}

		QValue IAcidGasAdapter.CO2MembraneProcessProperty
		{
			get { return _containerProp["CO2MembraneProcess"]; }
		}

		QValue IAcidGasAdapter.ConventionalSelectionProperty
		{
			get { return _containerProp["ConventionalSelection"]; }
		}

		double IAcidGasAdapter.AmbientTemperature_degC
		{
			// Converted to degrees centigrade, whatever unit the plant stores.
			get { return _gasProcessing.Adapter.AirTemperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade); }
		}

		HeatExchanger.HeatExchangerType IAcidGasAdapter.GasCompressionCoolerType
		{
			get { return _gasProcessing.Adapter.GasCompressionCoolerType; }
		}

		bool IAcidGasAdapter.PreferElectricDriver
		{
			get { return _gasProcessing.Adapter.PreferElectricDriver; }
		}

		#endregion
	} //class
} //namespace
