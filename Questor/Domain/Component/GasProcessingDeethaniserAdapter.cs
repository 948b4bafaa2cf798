using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Class representing the adapter for the Deethaniser of a gas processing plant
	/// </summary>
	public class GasProcessingDeethaniserAdapter : SubComponentDataAdapter, IDeethaniserAdapter
	{
		#region Fields
		private Deethaniser _child;
		private IContainerComponent _container;
		#endregion

		/// <summary>
		/// Constructor assigning the gas processing plant to the adapter
		/// </summary>
		/// <param name="ContainerComponent"></param>
		public GasProcessingDeethaniserAdapter(IContainerComponent ContainerComponent) : base(ContainerComponent)
		{
			_container = ContainerComponent;
		}

		#region Properties

		/// <summary>
		/// This must be set before InputStream is read, because the getter dereferences it.
		/// </summary>
		Deethaniser IDeethaniserAdapter.ChildComponent
		{
			set { _child = value; }
		}

		QStream IDeethaniserAdapter.InputStream
		{
			get
			{
				// Unlike the other adapters, there is no fallback to the plant inlet. With no
				// inbound link this returns null, and callers must handle that.
				if (_child.InboundLinks.Count == 0)
				{
					return null;
				}
				else
				{
					return (_child.InboundLinks[0] as GasProcessingStream).OutputStream();
				}
			}
		}

		#endregion
	} //class
} //namespace
