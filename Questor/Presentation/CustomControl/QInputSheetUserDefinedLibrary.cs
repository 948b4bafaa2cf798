/*
 * Lets a field-development component load its values from a folder of saved user-defined component
 * files, save itself into that folder, or remove a file from it. PopulateList fills the drop-down
 * with file names and keeps the full paths in a parallel array, so a combo index picks a path.
 * Choosing an entry signals a value change, and PreApply then reads the chosen file into the
 * component while keeping its ghosted capex flag. Add writes the component under its alias and
 * Delete removes the selected file; both then rebuild the list. The offshore flag picks the file
 * extension for both listing and writing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.CustomControl
{
	// A user control for display/change of user defined component.
	internal partial class QInputSheetUserDefinedLibrary : QValueInputSheetBase
	{
	    /// <summary>
	    /// Full paths in the same order as the combo items, so SelectedIndex indexes straight into
	    /// this array; it stays null until a folder listing has run.
	    /// </summary>
	    private string[] _userdefinedComponents;
        private QProjectReader _projReader = new QProjectReader();
        /// <summary>
        /// True selects ".xml" and false selects ".Onxml", both when listing the folder and when
        /// writing a new entry.
        /// </summary>
        private bool _offshore;

		public QInputSheetUserDefinedLibrary(QFieldDevComponent qfdc, bool offshore):base(qfdc)
		{
			InitializeComponent();
			ContextMenu = null;
            _offshore = offshore;
            // Runs after InitializeComponent because it fills cboUDLibrary, and after _offshore is
            // set because that flag picks the extension.
            PopulateList();
		}

		// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		// Build list of user defined components.
		private void PopulateList()
		{
            string folder = UserData.GetUserDefinedComponentFolder();
			// Cleared first so a rebuild after Add or Delete shows no stale names; if the folder
			// is missing the combo stays empty.
			cboUDLibrary.Items.Clear();
			if (Directory.Exists(folder))
			{
				if (_offshore)
				{
					_userdefinedComponents = Directory.GetFiles(folder, "*.xml");
				}
				else
				{
					_userdefinedComponents = Directory.GetFiles(folder, "*.Onxml");
				}
                foreach (string userDefinedFilePath in _userdefinedComponents)
				{
					// Only the bare name is shown, so "Pump.xml" appears as "Pump".
					string fileName = Path.GetFileNameWithoutExtension(userDefinedFilePath);
					cboUDLibrary.Items.Add(fileName);
				}
			}
		}

		// Signals a value change when a library entry is selected.
		private void cboUDLibrary_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Clearing the list, or setting SelectedItem to a name that is not listed, leaves the
			// index at -1, and no change is reported.
			if (cboUDLibrary.SelectedIndex < 0)
				return;
			OnValueModified();
		}

		// Update the component with value changed in user control.
		protected override void PreApply(CancelEventArgs args)
		{
			// With nothing selected the apply is cancelled and the component is left unchanged.
			if (cboUDLibrary.SelectedIndex < 0)
			{
				args.Cancel = true;
				return;
			}
			string userDefinedCompFilePath = _userdefinedComponents[cboUDLibrary.SelectedIndex];
			// The ghosted capex flag is saved before the read and restored afterwards, so loading
			// a file cannot change it.
			bool capex = ThisComponent.GhostedCapex;
            erpWarning.SetError(btnAdd, "");
            erpWarning.SetError(btnDelete, "");
            ((IQCostEngine)ThisComponent).RootCostValue.UnlockAll();
            try
            {
                _projReader.ReadUserDefinedComponent(userDefinedCompFilePath, ThisComponent);
            }
            catch (System.Exception)
            {
                MessageBox.Show("Failed to read user defined component from '" + userDefinedCompFilePath + "'. " + Environment.NewLine + "Choose another user defined component or enter costs into cost sheet.",
                                "User defined component read failure.",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // On a read failure the apply is cancelled and the capex restore below is skipped.
                args.Cancel = true;
                return;
            }
			ThisComponent.GhostedCapex = capex;
		}
        
		// Add current project user defined component data to the library.
		private void btnAdd_Click(object sender, EventArgs e)
		{
			// The alias serves as both the library entry name and the file name.
			string name = ThisComponent.Alias;

            erpWarning.SetError(btnAdd, "");
            erpWarning.SetError(btnDelete, "");
            erpWarning.BlinkRate = 250;
            erpWarning.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;

			// Names with invalid characters go to the else branch; valid names are then checked
			// for being empty, "none" or a duplicate.
			if (FileNameValidator.IsFileNameValid(name, FileNameValidator.FileNameValidationType.PlainFileName))
			{
				// Check there is a name for the component.
				if (name == "" || name.ToLower() == "none")
				{
					ShowAddWarning("Component requires a unique name.");
					return;
				}

				// Check there is not an existing user defined component with the same name.
				foreach (string fileName in _userdefinedComponents ?? new string[0])
				{
					// The comparison ignores case, so "Pump" clashes with an existing "pump.xml";
					// the `?? new string[0]` covers a list that was never built.
					if (Path.GetFileNameWithoutExtension(fileName).ToLower() == name.ToLower())
					{
						ShowAddWarning("A component with this name already exists. Please choose a different name for this component.");
						return;
					}
				}

                //no errors, write to a file 
                string compFilePath = UserData.GetUserDefinedComponentFolder();
                try
                {
                    compFilePath = Path.Combine(compFilePath, name);
                    // For example, alias "Pump" with offshore set gives "<folder>\Pump.xml".
                    compFilePath += (_offshore ? ".xml" : ".Onxml");
                    QProjectWriter.WriteUserDefinedComponent(ThisComponent, compFilePath, name);
                }
                catch (System.IO.PathTooLongException)
                {
                    MessageBox.Show("The user defined component was not saved to the library. " + Environment.NewLine +
                                    "The path of the saved component was too long. Shorten the name of the user defined component.",
                                    "User defined component path too long", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ShowAddWarning("The user defined component name was too long to add to the library.");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The user defined component was not saved to the library. " + Environment.NewLine + ex.ToString(),
                                    "User defined component not saved", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ShowAddWarning("The user defined component was not saved to the library.");
                }
                // Runs even when the write failed. Selecting the new name fires
                // SelectedIndexChanged and so marks a value change; if the name is not in the
                // list, no change is reported.
                PopulateList();
                cboUDLibrary.SelectedItem = name;
            }
			else
			{
				// Check there is a name for the component.
				if (name == "")
				{
					ShowAddWarning("Component requires a name.");
					MessageBox.Show("The user defined component must have a valid filename." + Environment.NewLine +
						"Enter a name into the name cell on the cost sheet.",
						"No component name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				ShowAddWarning("The component can not be saved with this name. The component must have a valid filename.");
				MessageBox.Show("The user defined component does not have a valid filename. " + Environment.NewLine +
					"The characters " + FileNameValidator.InvalidFileCharacterString(",", true, FileNameValidator.FileNameValidationType.PlainFileName) + " are not allowed in a filename." + Environment.NewLine +
					"Remove the invalid characters from the user defined component name.",
					"Invalid characters in component name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		// Shows error provider icon with alignment.
		private void ShowAddWarning(string warning) 
		{
			// The icon sits to the right of Add. Both handlers clear every error first, so only
			// the current warning shows.
			erpWarning.SetIconAlignment(btnAdd, ErrorIconAlignment.MiddleRight);
			erpWarning.SetError(btnAdd, warning);
		}

		// Delete user defined component from the library.
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// The displayed name is used in the prompt, while the file path comes from
			// SelectedIndex through the parallel array.
			string name = cboUDLibrary.Text;
			string path = "";

			erpWarning.SetError(btnAdd, "");
			erpWarning.SetError(btnDelete, "");
			erpWarning.BlinkRate = 250;
			erpWarning.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;

			// The combo is a DropDownList, so empty text means nothing is selected, and the method
			// returns without prompting.
			if (cboUDLibrary.Text == "")
			{
				erpWarning.SetError(btnDelete, "");
				return;
			}

			DialogResult result = MessageBox.Show(this, "Are you sure you want to permanently remove the '" + name + "' user defined component?", 
				Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			// Only an explicit No aborts, since the dialog offers just Yes and No.
			if (result == DialogResult.No) 
			{
				return;
			}

			// Delete the file associated with the user defined component.
			try
			{
				// A missing file is ignored silently; other failures are reported, and the list is
				// rebuilt either way.
				path = _userdefinedComponents[cboUDLibrary.SelectedIndex];
				File.Delete(path);
			}
			catch (FileNotFoundException)
			{
			}
			catch (UnauthorizedAccessException)
			{
				MessageBox.Show("Failed to delete user defined component " + name + "." + Environment.NewLine +
					"Access to the path '" + path + "' is denied.", "Can not delete user defined component.", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (IOException ioEx)
			{
				MessageBox.Show("Failed to delete user defined component " + name + "." + Environment.NewLine +
					ioEx.ToString(), "Delete failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Failed to delete user defined component " + name + "." + Environment.NewLine + 
					ex.ToString(), "Delete user defined component failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			// The rebuild drops the deleted entry and clears the selection.
			PopulateList();
		}
	}
}
