namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Provides a base class for objects that connect two nodes on a schematic diagram.
	/// </summary>
	/// <remarks>
	/// This class is not instantiable by the user, except via an inheriting class.
	/// This class serves as a framework for other connection classes to inherit from.
	/// </remarks>
	public class Connection
	{
		// Protected fields

		/// <summary>
		/// Stores the ID for the connection.
		/// </summary>
		protected readonly int _ID;
		
		/// <summary>
		/// Holds an object that can be associated with the connection as required.
		/// </summary>
		/// <remarks>
		/// Frequently, an associated datasource object will be stored as Tag's value.
		/// </remarks>
		protected object _Tag;
		
		/// <summary>
		/// Holds the ConnectionPoint that this Connection starts from.
		/// </summary>
		protected ConnectionPoint _Start;
		
		/// <summary>
		/// Holds the ConnectionPoint that this connection connects to.
		/// </summary>
		protected ConnectionPoint _End;

		// Constructors
		/// <summary>
		/// Initializes a new Connection with the specified starting, ending
		/// ConnectionPoints.  Identified by the provided ID.
		/// </summary>
		/// <remarks>
		/// Does not know about the nodes the points belong to, but it does get
		/// nodes from the points each time an item jis requested.
		/// </remarks>
		public Connection(int ID, ConnectionPoint Start, ConnectionPoint End)
		{
			// The ID is not checked for uniqueness; ConnectionList keys on it and keeps only the
			// first connection with a given ID.
			_ID = ID;
			_Start = Start;
			_End = End;

			// Add references in ConnectionPoints to connection.
			_Start.Connections.Add(this);
			// Both end points list this connection. When Start and End are the same point, the
			// second Add finds the ID already present and stores nothing more.
			_End.Connections.Add(this);

		}

		// Properties
		
		/// <summary>
		/// Gets the connection ID.
		/// </summary>
		public int ID
		{
			get
			{
				return _ID;
			}
		}

		/// <summary>
		/// Gets or sets the object associated with the Connection by the user.
		/// </summary>
		/// <remarks>
		/// Frequently, an associated datasource object will be stored as Tag's value.
		/// </remarks>
		public object Tag
		{
			get
			{
				return _Tag;
			}
			set
			{
				_Tag = value;
			}
		}

		
		/// <summary>
		/// Gets the Node object the connection starts from.
		/// </summary>
		/// <remarks>
		/// To set the staring point, set StartConnectionPoint
		/// </remarks>
		public Node StartNode
		{
			get
			{
				// The node is read from the point on every call, so replacing StartConnectionPoint
				// also changes StartNode.
				return _Start.ParentNode;
			}
		}

		/// <summary>
		/// Gets the node the connection goes to.
		/// </summary>
		/// <remarks>
		/// To set the staring point, set EndConnectionPoint
		/// </remarks>
		public Node EndNode
		{
			get
			{
				return _End.ParentNode;
			}
		}

		/// <summary>
		/// Gets/sets the ConnectionPoint object that the Connection object starts from.
		/// </summary>
		public ConnectionPoint StartConnectionPoint
		{
			get
			{
				return _Start;
			}
			set
			{
				// Only the field is replaced. The Connections lists of the old and new points are
				// left as they are.
				_Start = value;
			}
		}

		/// <summary>
		/// Gets/sets the ConnectionPoint object that the Connection object connects to.
		/// </summary>
		public ConnectionPoint EndConnectionPoint
		{
			get
			{
				return _End;
			}
			set
			{
				// As with StartConnectionPoint, the points' Connections lists are not touched
				// here.
				_End = value;
			}
		}
	}
}
