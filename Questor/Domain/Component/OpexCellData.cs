using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// The data a sheet cell of an OPEX tree item carries in its Tag: the node it belongs to and,
	/// while the user has locked the cell, the formula it had and the user's comment.
	/// </summary>
	public class OpexCellData
	{
		public OpexCellData(OpexNode node)
		{
			Node = node;
		}

		public OpexNode Node { get; private set; }

		public bool IsLocked { get; private set; }

		/// <summary>
		/// The cell's formula from before it was locked; null while unlocked.
		/// </summary>
		public string Formula { get; private set; }

		public UserComment UserComment { get; private set; }

		public void Lock(string formula)
		{
			Formula = formula;
			IsLocked = true;
		}

		public void Unlock()
		{
			Formula = null;
			IsLocked = false;
		}

		public void SetUserComment(UserComment userComment)
		{
			UserComment = userComment;
		}

		public void DeleteUserComment()
		{
			UserComment = null;
		}
	}
}
