/*
 * Exposes a host pipeline and the two PLET adapters it was built with through the flowline PLETs
 * interface. The host's alias and distance to operations base are read from the pipeline on each
 * access, and a cost sheet is always reported.
 */
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.QuestorShared.Soil;

namespace RalnoTo.Questor.Domain.Component
{
	class OffshorePipelinePletsAdapter : IFlowlinePletsAdapter, ICompAdapter
	{


		/// <summary>
		/// Represents the host pipeline
		/// </summary>
		Pipeline _pletHost;



		/// <summary>
		/// Adapted PLET 1
		/// </summary>
		IPletAdapter _plet1;


		/// <summary>
		/// Adapted PLET 2
		/// </summary>
		IPletAdapter _plet2;


		public OffshorePipelinePletsAdapter(Pipeline pletHost, IPletAdapter plet1Adapter, IPletAdapter plet2Adapter)
		{
			_pletHost = pletHost;
			_plet1 = plet1Adapter;
			_plet2 = plet2Adapter;
		}

		public string HostName { get { return _pletHost.Alias; } }

		/// <summary>
		/// Returns the same adapter instances passed to the constructor.
		/// </summary>
		public IPletAdapter Plet1 { get { return _plet1; } }

		public IPletAdapter Plet2 { get { return _plet2; } }

		public bool HasCostSheet { get { return true; } }

		public double DistanceToOperationsBase_miles { get { return _pletHost.DistanceToOperationsBaseMiles; } }

	}
}
