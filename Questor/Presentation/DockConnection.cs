namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Represents a Connection class that can serve as a dock-line.
	/// </summary>
	public class DockConnection : Connection
	{
		// Private fields
		/// <summary>
		/// Holds the node that is rendered closer to the camera than the other node.
		/// </summary>
		private Node _ForeNode;
		
		/// <summary>
		/// Holds the node that is farther away from the camera than the other node.
		/// </summary>
		private Node _BackNode;

		// Constructors
		/// <summary>
		/// Constructs from the (ID,[start],[end]) signature.
		/// </summary>
		/// <param name="ID">The ID of the connection.</param>
		/// <param name="Start">The start ConnectionPoint.</param>
		/// <param name="End">The end ConnectionPoint.</param>
		public DockConnection(int ID, ConnectionPoint Start, ConnectionPoint End) : base(ID, Start, End)
		{
			// By default the start node is in front and the end node behind. Later changes to the
			// connection points do not update these fields.
			_ForeNode = Start.ParentNode;
			_BackNode = End.ParentNode;
		}

		// Properties
		/// <summary>
		/// Gets/sets a Node object that is rendered closer to the user than other nodes.
		/// </summary>
		public Node ForeNode
		{
			get
			{
				return _ForeNode;
			}
			set
			{
				// Giving the current back node swaps the two, so the nodes stay distinct. Any
				// other node replaces only the front node.
				if (value == _BackNode)
				{
					_BackNode = _ForeNode;
					_ForeNode = value;
				}
				else
					_ForeNode = value;
			}
		}

		/// <summary>
		/// Gets/sets a Node object that is rendered farther away from the user than other nodes.
		/// </summary>
		public Node BackNode
		{
			get
			{
				return _BackNode;
			}
			set
			{
				// Mirrors ForeNode: giving the current front node swaps the pair, and any other
				// node replaces only the back node.
				if (value == _ForeNode)
				{
					_ForeNode = _BackNode;
					_BackNode = value;
				}
				else
					_BackNode = value;
			}
		}
	}
}
