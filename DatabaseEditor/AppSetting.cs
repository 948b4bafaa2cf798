/*
 * Supplies fixed application title strings through read-only static properties; the modification
 * report builds its document name from QuestorTitle.
 */
namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
	internal static class AppSetting
	{
		const string ApplicationTitle     = "QUE$TOR database editor";
		const string QuestorApplicationTitle  = "QUE$TOR";

		internal static string QuestorTitle
		{
			get { return QuestorApplicationTitle; }
		}

		internal static string Title
		{
			get { return ApplicationTitle; }
		}
	}
}
