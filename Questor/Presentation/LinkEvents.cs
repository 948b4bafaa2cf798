/*
 * Event argument types for creating links. One carries a proposed connection's type, its two end
 * nodes and a writable validity flag. The other carries two nodes and lets a handler choose the
 * connection point to use on each of them.
 */
namespace RalnoTo.Questor.Presentation
{
	public class ValidateConnectionEventArgs : System.EventArgs
	{
		protected bool _IsValid;
		protected ConnectionType _Type;
		protected Node _Start;
		protected Node _End;

		public ValidateConnectionEventArgs(ConnectionType Type, Node Start, Node End)
			: this(Type, Start, End, false) { }

		public ValidateConnectionEventArgs(ConnectionType Type, Node Start, Node End, bool movingLink)
		{
			// Validity starts false, so the result reads as invalid unless a handler sets IsValid
			// to true.
			_IsValid = false;
			_Type = Type;
			_Start = Start;
			_End = End;
			MovingLink = movingLink;
		}

		public bool IsValid
		{
			get => _IsValid;
			set => _IsValid = value;
		}

		public ConnectionType Type => _Type;

		public Node Start => _Start;

		public Node End =>_End;

		/// <summary>
		/// Get-only and fixed at construction, so handlers can read it but never change it.
		/// </summary>
		public bool MovingLink { get; }
	}

	public class PickNodeConnectionPointsForLinkEventArgs : System.EventArgs
	{
		protected Node _StartNode;
		protected Node _EndNode;
		/// <summary>
		/// Both connection points stay null until a handler assigns them, because the constructor
		/// sets only the two nodes.
		/// </summary>
		protected ConnectionPoint _ConnectionPointOnStartNode;
		protected ConnectionPoint _ConnectionPointOnEndNode;

		public PickNodeConnectionPointsForLinkEventArgs(Node Start, Node End)
		{
			_StartNode = Start;
			_EndNode = End;
		}

		public Node StartNode => _StartNode;

		public Node EndNode => _EndNode;

		public ConnectionPoint ConnectionPointOnStartNode
		{
			get => _ConnectionPointOnStartNode;
			set => _ConnectionPointOnStartNode = value;
		}

		public ConnectionPoint ConnectionPointOnEndNode
		{
			get => _ConnectionPointOnEndNode;
			set => _ConnectionPointOnEndNode = value;
		}
	}
}
