using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    /// <summary>
    /// Holds and copies cost sheet cell data.
    /// </summary>
    internal class CostSheetCellData
    {
        /// <summary>
        /// The user comment for a cell.
        /// </summary>
        public UserComment UserComment { get; private set; }

        /// <summary>
        /// Create a copy from the original.
        /// </summary>
        /// <param name="original">The original cell data</param>
        public CostSheetCellData(CostSheetCellData original)
        {
            // Clones the comment so that edits to the copy do not change the original. A null
            // original, or a null comment, gives a null comment.
            UserComment = (UserComment)original?.UserComment?.Clone();
        }

        /// <summary>
        /// Create a copy of the original cell data replacing the user comment with a new copy.
        /// </summary>
        /// <param name="original">The original cell data containing costs and notes.</param>
        /// <param name="newUserComment">The new user comment.</param>
        public CostSheetCellData(CostSheetCellData original, UserComment newUserComment) : this(original)
        {
            // Replaces the cloned comment with the supplied object as is, without cloning it.
            UserComment = newUserComment;
        }
    }
}
