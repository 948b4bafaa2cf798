using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.CoreUI
{
	/// <summary>
	/// Summary description for Constants.
	/// </summary>
	public class Constants
	{
		/// <summary>
		/// Must match the file name of the project notes icon exactly.
		/// </summary>
		public const string ImageName_ProjectNotes = "Notes_24bpp.ico";
	}
}
