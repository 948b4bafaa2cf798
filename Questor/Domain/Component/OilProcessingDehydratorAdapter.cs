/*
 * Supplies a Dehydrator child with its input oil stream, its desalting water stream and two flags,
 * all read from the OilProcessing container. ChildComponent must be set before InputStream or
 * InputWater is read, because both read _childComponent.
 */
namespace RalnoTo.Questor.Domain.Component
{
	using System.Linq;
	using RalnoTo.Questor.Core;
	using RalnoTo.Questor.Core.Technical;

	/// <summary>
	/// Dehydrator adapter for OilProcessing container component.
	/// </summary>
	internal class OilProcessingDehydratorAdapter : OilProcessingEquipmentAdapter, IDehydratorAdaptor
	{
	    #region Fields

		private Dehydrator _childComponent;

		#endregion

		#region C'tor

		/// <summary>
		/// Initializes a new instance of the <see cref="OilProcessingDehydratorAdapter"/> class.
		/// </summary>
        public OilProcessingDehydratorAdapter(OilProcessing ContainerComponent)
            : base(ContainerComponent)
		{
		    containerComponent = ContainerComponent;
		}

		#endregion

		#region Implementation of Internal Interfaces

		/// <summary>
		/// Gets the dehydrator input stream.
		/// </summary>
		QStream IDehydratorAdaptor.InputStream
		{
			get
			{
			    // With no inbound links, the container's _InputStream is used.
			    if (_childComponent.InboundLinks.Count > 0)
			    {
			        foreach (var child in _childComponent.InboundLinks.OfType<QFieldDevSubComponent>())
			        {
			            // A desalting dehydrator takes the oil stream of the first upstream
			            // Dehydrator and skips other links. Any other dehydrator takes the oil
			            // stream of its first sub-component link. If no link matches, control
			            // falls through to the container's input stream.
			            if (_childComponent is DesaltingDehydrator)
			                if (child is Dehydrator)
				                return (child as Dehydrator).OilStream;
                            else
                                continue;
			            else
			                return OilProcessingEquipmentAdapter.GetOilStream(child);
			        }
			    }

                return (containerComponent as OilProcessing)._InputStream;
			}
		}

	    QStream IDehydratorAdaptor.InputWater
	    {
	        get
	        {
	            Dehydrator dehydrator;
	            DesaltingDehydrator desaltDehydrator;
	            HeatExchanger waterHeater; 
                // Returns the water heater's stream only when desalting is present and this child
                // is the container's desalting dehydrator. Otherwise it returns null.
                if ((containerComponent as OilProcessing).DesaltPresent(out dehydrator, out desaltDehydrator, out waterHeater)
                    && (_childComponent == desaltDehydrator))
    	                return waterHeater.OilStream;
                else
                    return null;
	        }
	    }

		/// <summary>
		/// Sets the dehydrator attached by environment.
		/// </summary>
		Dehydrator IDehydratorAdaptor.ChildComponent
		{
			set
			{
			    _childComponent = value;
			}
		}

		bool IDehydratorAdaptor.IsDesaltElectrostaticRequired
		{
			get
			{
			    // True whenever the container reports desalting present, whichever dehydrator this
			    // adapter serves.
			    if ((base.ContainerComponent as OilProcessing).DesaltPresent())
					return true;
				else
					return false;
			}
		}

		bool IDehydratorAdaptor.IsOilCase
		{
			get
			{
				return (containerComponent as OilProcessing)._OilProcessingConceptSelector.OilCase;
			}
		}

		#endregion
	}
}
