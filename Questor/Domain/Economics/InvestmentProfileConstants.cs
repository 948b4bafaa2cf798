namespace RalnoTo.Questor.Domain.Economics
{
	public partial class InvestmentProfile
	{
		/// <summary>
		/// LockCell appends these suffixes to style names, and UnlockCell and the comment methods
		/// swap or strip them. UnlockCell removes LockedStyleExtension by length, so a locked style
		/// name must end with it.
		/// </summary>
		internal static class Constants
		{
			/// <summary>
			/// Used as a formula in the tag portion of a locked opex cell when that cell
			/// does not require a formula.  For example, investments on totals.
			/// </summary>
			public const string BlankCell = "=blank";
			
			/// <summary>
			/// Appended to the style name of a locked cell
			/// </summary>
			public const string LockedStyleExtension = "_Locked";
			
			/// <summary>
			/// Appended to the style name of a locked cell with a user comment
			/// </summary>
			public const string LockedCommentedStyleExtension = "_CLocked";
		}
	}
}
