using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalnoTo.Questor.Core.Application;
using Xunit;

namespace Questor.Tests.UserTools
{
	/// <summary>
	/// The unit editor's File menu: a unit set made from a built-in one, saved under its own name and
	/// opened again.
	/// </summary>
	[Collection("Unit database")]
	public class UnitEditorTests
	{
		private static readonly Type _Editor = Type.GetType("RalnoTo.Questor.UserTools.UnitEditor.frmMain, UnitEditor");

		private static void Run(Form editor, string member, params object[] args)
		{
			_Editor.GetMethod(member, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, args);
		}

		[Fact]
		public void ASetMadeFromABuiltInOneCanBeSavedAgainWhenOpened()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".qud");
			bool builtIn = UserData.GetUnitSetBuiltInSelected();
			string userSet = UserData.GetUnitSetUserDefined();
			// File > New's dialog taken as it opens: "Untitled", from the built-in Oilfield set.
			EventHandler answer = (sender, e) =>
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "frmNewUnitSet");
				if (dialog != null)
					dialog.DialogResult = DialogResult.OK;
			};
			try
			{
				using (var editor = (Form)Activator.CreateInstance(_Editor))
				{
					Application.Idle += answer;
					Run(editor, "mnuFileNew_Click", null, EventArgs.Empty);
					Application.Idle -= answer;
					// What Save As and Open do with the file their dialogs give.
					Run(editor, "SaveUserDatabase", file);
					Run(editor, "OpenUserDatabase", file);
					Run(editor, "mnuFile_Popup", null, EventArgs.Empty);

					Assert.True(((MenuItem)_Editor.GetField("mnuFileSave", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor)).Enabled);
				}
			}
			finally
			{
				Application.Idle -= answer;
				UserData.SetUnitSetBuiltInSelected(builtIn);
				UserData.SetUnitSetUserDefined(userSet);
				File.Delete(file);
			}
		}
	}
}
