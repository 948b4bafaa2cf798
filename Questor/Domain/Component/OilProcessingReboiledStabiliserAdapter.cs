namespace RalnoTo.Questor.Domain.Component
{
	using RalnoTo.Questor.Core;
	using RalnoTo.Questor.Core.Technical;

	/// <summary>
	/// Reboiled stabiliser adapter for OilProcessing container component.
	/// </summary>
	internal class OilProcessingReboiledStabiliserAdapter : OilProcessingEquipmentAdapter, IReboiledStabiliserAdapter
	{
		#region Fields

		private ReboiledStabiliser _childComponent;

		#endregion

		#region C'tor

		/// <summary>
		/// Initializes a new instance of the <see cref="OilProcessingReboiledStabiliserAdapter"/> class.
		/// </summary>
        public OilProcessingReboiledStabiliserAdapter(OilProcessing ContainerComponent)
            : base(ContainerComponent)
		{
		    containerComponent = ContainerComponent;
		}

		#endregion

		#region Implementation of Internal Interfaces

		/// <summary>
		/// Gets the reboiled stabiliser input stream.
		/// </summary>
		QStream IReboiledStabiliserAdapter.InputStream
		{
			get
			{
				// The stabiliser always takes the oil stream of its inbound link, with no fallback
				// of its own.
				return GetInboundOilStream(_childComponent);
			}
		}

		/// <summary>
		/// Sets the reboiled stabiliser attached by environment.
		/// </summary>
		ReboiledStabiliser IReboiledStabiliserAdapter.ChildComponent
		{
			set
			{
			    _childComponent = value;
			}
		}

		#endregion
	}
}
