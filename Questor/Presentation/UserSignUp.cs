using System.Windows.Forms;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Provides methods for interaction with the Q* user sign-up system.
	/// </summary>
	internal static class UserSignUp
	{
		private const string _userHasSignedUp = "UserHasSignedUp";
		public const string Url = "https://registration.example/software-registration.html";

		#region Properties

		/// <summary>
		/// Whether the user has already signed up.
		/// </summary>
		public static bool HasSignedUp
		{
			// The flag is read from the Questor settings file on every access, not cached.
			get { return QSettings.ReadSingleSetting(QSettingType.User, UserData.QuestorSettingsFilename, _userHasSignedUp, false); }
		}

		#endregion

		#region Functions

		/// <summary>
		/// Launches the Web browser with the appropriate user registration web page.
		/// </summary>
		/// <param name="owner">The form launching the web page.</param>
		public static void LaunchSignUp(Form owner)
		{
			// The flag is written once the browser has been opened, whether or not registration is
			// completed; if OpenUrl throws, it stays unset.
			AppLauncher.OpenUrl(Url, owner);

			// Set the registration status to signed-up so that the user will not see the registration web page
			// when he or she launches this application again.
			QSettings.WriteSingleSetting(QSettingType.User, UserData.QuestorSettingsFilename, _userHasSignedUp, true);
		}

		#endregion
	}
}
