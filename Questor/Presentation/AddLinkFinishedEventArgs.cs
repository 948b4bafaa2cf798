using System;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// AddLinkFinished event arguments
	/// </summary>
	public class AddLinkFinishedEventArgs : EventArgs
	{
		private LinkConnection _LinkAdded;

		/// <summary>
		/// The link is stored as given; no null check is made.
		/// </summary>
		public AddLinkFinishedEventArgs(LinkConnection LinkAdded)
		{
			this._LinkAdded = LinkAdded;
		}
		
		/// <summary>
		/// The Schematic link that has been added to the Schematic.
		/// </summary>
		public LinkConnection Link
		{
			get
			{
				return this._LinkAdded;
			}
		}
	}

	/// <summary>
	/// MoveLinkFinished event arguments
	/// </summary>
	public class MoveLinkFinishedEventArgs : EventArgs
	{
		/// <summary>
		/// AbortOperation starts false, and a handler sets it to request that the move be aborted.
		/// Both links are fixed at construction.
		/// </summary>
		public MoveLinkFinishedEventArgs(LinkConnection previousLink, LinkConnection newLink)
        {
			this.NewLink = newLink;
			this.PreviousLink = previousLink;
        }

		/// <summary>
		/// The link after the move operation. 
		/// </summary>
		public LinkConnection NewLink { get; }

		/// <summary>
		/// The link prior the move operation (ie. before being moved).
		/// </summary>
		public LinkConnection PreviousLink { get; }

		/// <summary>
		/// Whether to abort the move operation (such as if the link has become unable to move validly during the process.)
		/// </summary>
		public bool AbortOperation { get; set; }
	}
}
