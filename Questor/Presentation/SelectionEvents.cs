/*
 * Event argument types around a selection change. Each tracks three kinds of selection: a list of
 * nodes, a single link and a single info box. One type reports the previous and new value of each
 * kind. The other reports the current value of each kind and carries a cancel flag. Both can be
 * built empty and then filled through internal setters, so only code in the same assembly can fill
 * the selection fields. Handlers see read-only properties, and the cancel flag is the one value
 * they can write.
 */
namespace RalnoTo.Questor.Presentation
{
	public class SelectionChangedEventArgs : System.EventArgs
	{
		/// <summary>
		/// Node selections are held as a list, while link and info box selections each hold a
		/// single object.
		/// </summary>
		protected NodeList _PreviousNodeSelection;
		protected NodeList _NewNodeSelection;
		protected LinkConnection _PreviousLinkSelection;
		protected LinkConnection _NewLinkSelection;
		protected InfoBox _PreviousInfoBoxSelection;
		protected InfoBox _NewInfoBoxSelection;

		/// <summary>
		/// Leaves all six selection fields null until the internal setters fill them one by one.
		/// </summary>
		public SelectionChangedEventArgs()
		{
		}

		public SelectionChangedEventArgs(NodeList PreviousNodeSelection,
										 NodeList NewNodeSelection,
										 LinkConnection PreviousLinkSelection,
										 LinkConnection NewLinkSelection,
										 InfoBox PreviousInfoBoxSelection,
										 InfoBox NewInfoBoxSelection)
		{
			_PreviousNodeSelection = PreviousNodeSelection;
			_NewNodeSelection = NewNodeSelection;
			_PreviousLinkSelection = PreviousLinkSelection;
			_NewLinkSelection = NewLinkSelection;
			_PreviousInfoBoxSelection = PreviousInfoBoxSelection;
			_NewInfoBoxSelection = NewInfoBoxSelection;
		}

		/// <summary>
		/// Internal setters let assembly code complete the object in steps, while outside handlers
		/// can only read through the public getters.
		/// </summary>
		internal void SetPreviousNodeSelection(NodeList PreviousNodeSelection)
		{
			_PreviousNodeSelection = PreviousNodeSelection;
		}

		internal void SetNewNodeSelection(NodeList NewNodeSelection)
		{
			_NewNodeSelection = NewNodeSelection;
		}

		internal void SetPreviousLinkSelection(LinkConnection PreviousLinkSelection)
		{
			_PreviousLinkSelection = PreviousLinkSelection;
		}

		internal void SetNewLinkSelection(LinkConnection NewLinkSelection)
		{
			_NewLinkSelection = NewLinkSelection;
		}

		internal void SetPreviousInfoBoxSelection(InfoBox PreviousInfoBoxSelection)
		{
			_PreviousInfoBoxSelection = PreviousInfoBoxSelection;
		}

		internal void SetNewInfoBoxSelection(InfoBox NewInfoBoxSelection)
		{
			_NewInfoBoxSelection = NewInfoBoxSelection;
		}

		public NodeList PreviousNodeSelection => _PreviousNodeSelection;

		public NodeList NewNodeSelection => _NewNodeSelection;

		public LinkConnection PreviousLinkSelection => _PreviousLinkSelection;

		public LinkConnection NewLinkSelection => _NewLinkSelection;

		public InfoBox PreviousInfoBoxSelection => _PreviousInfoBoxSelection;

		public InfoBox NewInfoBoxSelection => _NewInfoBoxSelection;
	}

	public class BeforeSelectionChangeEventArgs : System.EventArgs
	{
		/// <summary>
		/// Starts false; this is the only member a handler outside the assembly can change.
		/// </summary>
		protected bool _CancelSelectionChange;
		protected NodeList _CurrentNodeSelection;
		protected LinkConnection _CurrentLinkSelection;
		protected InfoBox _CurrentInfoBoxSelection;

		/// <summary>
		/// Leaves the three current-selection fields null and the cancel flag false; the internal
		/// setters fill the selections afterwards.
		/// </summary>
		public BeforeSelectionChangeEventArgs()
		{
		}

		public BeforeSelectionChangeEventArgs(NodeList CurrentNodeSelection,
											  LinkConnection CurrentLinkSelection,
											  InfoBox CurrentInfoBoxSelection)
		{
			_CurrentNodeSelection = CurrentNodeSelection;
			_CurrentLinkSelection = CurrentLinkSelection;
			_CurrentInfoBoxSelection = CurrentInfoBoxSelection;
		}

		internal void SetCurrentNodeSelection(NodeList CurrentNodeSelection)
		{
			_CurrentNodeSelection = CurrentNodeSelection;
		}

		internal void SetCurrentLinkSelection(LinkConnection CurrentLinkSelection)
		{
			_CurrentLinkSelection = CurrentLinkSelection;
		}

		internal void SetCurrentInfoBoxSelection(InfoBox CurrentInfoBoxSelection)
		{
			_CurrentInfoBoxSelection = CurrentInfoBoxSelection;
		}

		public bool CancelSelectionChange
		{
			get => _CancelSelectionChange;
			set => _CancelSelectionChange = value;
		}

		public NodeList CurrentNodeSelection => _CurrentNodeSelection;

		public LinkConnection CurrentLinkSelection => _CurrentLinkSelection;

		public InfoBox CurrentInfoBoxSelection => _CurrentInfoBoxSelection;
	}
}
