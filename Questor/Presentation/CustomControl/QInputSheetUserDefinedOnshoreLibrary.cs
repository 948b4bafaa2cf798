/*
 * Lets the user work with a library of saved user defined components for the component shown on
 * this input sheet. The constructor casts the component, binds the OPEX checkbox to its
 * "IncludeOpex" property and calls PopulateList, which fills the combo box with file names. It
 * also stores the matching full paths in _userdefinedComponents, in the same order as the combo
 * items. Add saves the current component under its alias, Load reads the selected file into the
 * component and applies it, and Delete removes the selected file; Load and Delete find the file by
 * combo index. Add and Delete reload the list afterwards, and warnings are shown beside the Add
 * button through the error provider.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    /// <summary>
    /// Input sheet built on QValueInputSheetBase; its library group box and OPEX controls are
    /// placed inside the base class's qvalcntMain container.
    /// </summary>
    internal class QInputSheetUserDefinedOnshoreLibrary : QValueInputSheetBase
    {
        #region Control Declarations
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider erpWarning;
        /// <summary>
        /// Full paths from the last PopulateList that found the folder, in the same order as the
        /// combo box items. It is null until then, so btnAdd_Click iterates an empty array in its
        /// place.
        /// </summary>
        private String[] _userdefinedComponents;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdOpex;

        /// <summary>
        /// Chooses the library file extension for both listing and saving: ".xml" when true,
        /// ".Onxml" when false.
        /// </summary>
        private readonly bool _offshore;
        private System.Windows.Forms.GroupBox grpLibrary;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ComboBox cboUDLibrary;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkOpex;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnDelete;

        // Cast the technical engine to the derived class for convenience.
        private readonly Domain.Component.UserDefinedOnshore _udc;
        #endregion

        #region Constructor and initialisation
        /// <summary>
        /// Initialises a new instance of the <see cref="QInputSheetUserDefinedOnshoreLibrary"/> class.
        /// </summary>
        public QInputSheetUserDefinedOnshoreLibrary(QFieldDevComponent qfdc, bool offshore) : base(qfdc)
        {
            // Must run first, because the child controls used below, such as qvalchkOpex and
            // cboUDLibrary, are only created inside it.
            InitializeComponent();
            _offshore = offshore;

            // The cast throws InvalidCastException if qfdc is not a UserDefinedOnshore, so this
            // sheet only accepts that component type.
            _udc = (UserDefinedOnshore)qfdc;
            this.qvalcntMain.ComponentForSynchronisation = this._udc;

            // Set the opex checkbox value.
            var qProperties = this._udc.Properties;
            // The checkbox now shows and edits the "IncludeOpex" property; subcmdOpex_Click reads
            // this value to decide whether the OPEX form may open.
            this.qvalchkOpex.QValue = qProperties["IncludeOpex"];

            // Runs after _offshore is set, because PopulateList uses it to pick the file
            // extension.
            PopulateList();
        }
        #endregion

        #region Form dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and owns the error provider, so
            // disposing it also releases erpWarning.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region UserDefined Library Methods/Events
        private void PopulateList()
        {
            // The combo box is cleared even when the folder is missing, which leaves the list
            // empty.
            String userdefineddirectory = UserData.GetUserDefinedComponentFolder();
            // Populate the combo box and list of files.
            cboUDLibrary.Items.Clear();
            if (System.IO.Directory.Exists(userdefineddirectory))
            {
                if (_offshore)
                {
                    // Only the top level of the folder is searched; subfolders are ignored.
                    this._userdefinedComponents = System.IO.Directory.GetFiles(userdefineddirectory, "*.xml");
                }
                else
                {
                    this._userdefinedComponents = System.IO.Directory.GetFiles(userdefineddirectory, "*.Onxml");
                }

                foreach (String user in _userdefinedComponents)
                {
                    // The extension is dropped for display, so "Pump.Onxml" appears as "Pump"; the
                    // item index still points at the full path in _userdefinedComponents.
                    String namefromxml = System.IO.Path.GetFileNameWithoutExtension(user);
                    cboUDLibrary.Items.Add(namefromxml);
                }
            }
        }

             
        /// <summary>
        /// Called by designer.  Do not modify.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QInputSheetUserDefinedOnshoreLibrary));
            this.erpWarning = new System.Windows.Forms.ErrorProvider(this.components);
            this.subcmdOpex = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.grpLibrary = new System.Windows.Forms.GroupBox();
            this.lblSelect = new System.Windows.Forms.Label();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.cboUDLibrary = new System.Windows.Forms.ComboBox();
            this.qvalchkOpex = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcntMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpWarning)).BeginInit();
            this.grpLibrary.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.qvalchkOpex);
            this.qvalcntMain.Controls.Add(this.grpLibrary);
            this.qvalcntMain.Controls.Add(this.subcmdOpex);
            this.qvalcntMain.Size = new System.Drawing.Size(324, 266);
            this.qvalcntMain.TabIndex = 0;
            // 
            // erpWarning
            // 
            this.erpWarning.ContainerControl = this;
            this.erpWarning.Icon = ((System.Drawing.Icon)(resources.GetObject("erpWarning.Icon")));
            // 
            // subcmdOpex
            // 
            this.subcmdOpex.Caption = "OPEX";
            this.subcmdOpex.Location = new System.Drawing.Point(30, 28);
            this.subcmdOpex.Name = "subcmdOpex";
            this.subcmdOpex.Size = new System.Drawing.Size(132, 20);
            this.subcmdOpex.TabIndex = 0;
            this.subcmdOpex.Click += new System.EventHandler(this.subcmdOpex_Click);
            // 
            // grpLibrary
            // 
            this.grpLibrary.Controls.Add(this.lblSelect);
            this.grpLibrary.Controls.Add(this.btnLoad);
            this.grpLibrary.Controls.Add(this.btnDelete);
            this.grpLibrary.Controls.Add(this.btnAdd);
            this.grpLibrary.Controls.Add(this.cboUDLibrary);
            this.grpLibrary.Location = new System.Drawing.Point(10, 120);
            this.grpLibrary.Name = "grpLibrary";
            this.grpLibrary.Size = new System.Drawing.Size(304, 129);
            this.grpLibrary.TabIndex = 4;
            this.grpLibrary.TabStop = false;
            this.grpLibrary.Text = "Library";
            // 
            // lblSelect
            // 
            this.lblSelect.Location = new System.Drawing.Point(15, 26);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(240, 32);
            this.lblSelect.TabIndex = 0;
            this.lblSelect.Text = "Select user defined component from library";
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnLoad.Location = new System.Drawing.Point(214, 100);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 2;
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDelete.Location = new System.Drawing.Point(116, 100);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAdd.Location = new System.Drawing.Point(15, 100);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cboUDLibrary
            // 
            this.cboUDLibrary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUDLibrary.Location = new System.Drawing.Point(15, 61);
            this.cboUDLibrary.Name = "cboUDLibrary";
            this.cboUDLibrary.Size = new System.Drawing.Size(272, 24);
            this.cboUDLibrary.TabIndex = 1;
            // 
            // qvalchkOpex
            // 
            this.qvalchkOpex.Caption = "Include OPEX";
            this.qvalchkOpex.Location = new System.Drawing.Point(30, 72);
            this.qvalchkOpex.Name = "qvalchkOpex";
            this.qvalchkOpex.Size = new System.Drawing.Size(248, 20);
            this.qvalchkOpex.TabIndex = 2;
            // 
            // QInputSheetUserDefinedOnshoreLibrary
            // 
            this.Name = "QInputSheetUserDefinedOnshoreLibrary";
            this.Size = new System.Drawing.Size(324, 290);
            this.qvalcntMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.erpWarning)).EndInit();
            this.grpLibrary.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Reports a modification only for a real selection; SelectedIndex is -1 when the list is
        /// cleared or nothing is chosen.
        /// </summary>
        private void cboUDLibrary_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cboUDLibrary.SelectedIndex >= 0)
            {
                OnValueModified();
            }
        }

        /// <summary>
        /// Saves the current component to the library, using its alias as both the file name and
        /// the name passed to the writer.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // Get the name already entered.
            String userdefinedfilename = ThisComponent.Alias;

            // Clears warnings left by an earlier Add or Delete so that only the result of this
            // attempt is shown.
            erpWarning.SetError(btnAdd, "");
            erpWarning.SetError(btnDelete, "");
            erpWarning.BlinkRate = 250;
            // With BlinkIfDifferentError the icon blinks only when the message text changes, at a
            // 250 ms rate.
            erpWarning.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;

            // Characters are checked first; names that pass can still be rejected below for being
            // empty or reserved.
            if (FileNameValidator.IsFileNameValid(userdefinedfilename, FileNameValidator.FileNameValidationType.PlainFileName))
            {
                // No user defined component name.
                if (userdefinedfilename == "" || userdefinedfilename.ToLower() == "none")
                {
                    // "none" is compared case-insensitively, so "None" or "NONE" is rejected as
                    // well.
                    ShowAddWarning("Component requires a unique name.");
                    return;
                }

                // Check whether the user defined component already exists in the library.
                foreach (String user in _userdefinedComponents ?? new String[0])
                {
                    // The same extension stripping as in PopulateList, so names are compared
                    // exactly as the user sees them.
                    String namefromusd = System.IO.Path.GetFileNameWithoutExtension(user);
                    // The comparison ignores case, so "Pump" clashes with an existing "pump" file.
                    if (namefromusd.ToLower() == userdefinedfilename.ToLower())
                    {
                        ShowAddWarning("A component with this name already exists. Please choose a different name for this component.");
                        return;
                    }
                }

                // Add the user defined component to the library.
                String userdefineddirectory = UserData.GetUserDefinedComponentFolder();
                try
                {
                    // Kept inside the try so that a name producing an over-long path is caught as
                    // PathTooLongException below.
                    userdefineddirectory = System.IO.Path.Combine(userdefineddirectory, userdefinedfilename);
                    if (this._offshore)
                    {
                        userdefineddirectory += ".xml";
                        
                    }
                    else
                    {
                        userdefineddirectory += ".Onxml";
                    }
                    // The extension added above must match the filter in PopulateList, or the
                    // saved file would not appear in the list.
                    QProjectWriter.WriteUserDefinedComponent(ThisComponent, userdefineddirectory, userdefinedfilename);
                }
                catch (System.IO.PathTooLongException)
                {
                    // Both a dialog and the Add button warning are shown; execution then continues
                    // to the list refresh below.
                    System.Windows.Forms.MessageBox.Show("The user defined component was not saved to the library. " + System.Environment.NewLine
                                                         + "The path of the saved component was too long. Shorten the name of the user defined component."
                                                         , "User defined component path too long"
                                                         , System.Windows.Forms.MessageBoxButtons.OK
                                                         , System.Windows.Forms.MessageBoxIcon.Warning);
                    ShowAddWarning("The user defined component name was too long to add to the library.");
                }
                catch (Exception ex)
                {
                    // Any other failure shows the full exception text, including its stack trace,
                    // in the dialog.
                    System.Windows.Forms.MessageBox.Show("The user defined component was not saved to the library. " + System.Environment.NewLine
                                 + ex
                                 , "User defined component not saved"
                                 , System.Windows.Forms.MessageBoxButtons.OK
                                 , System.Windows.Forms.MessageBoxIcon.Warning);
                    ShowAddWarning("The user defined component was not saved to the library.");
                }

                // Refresh the combo box.
                PopulateList();
                // Selects the new entry by its display name, which equals the alias because
                // PopulateList strips only the extension.
                cboUDLibrary.SelectedItem = userdefinedfilename;
            }
            else
            {
                // Determine the error based on the name entered.

                // No user defined component name.
                if (userdefinedfilename == "")
                {
                    // An empty name gets its own message; any other rejected name falls through to
                    // the invalid-characters message.
                    ShowAddWarning("Component requires a name.");
                    System.Windows.Forms.MessageBox.Show("The user defined component must have a valid filename." + System.Environment.NewLine +
                                                         "Enter a name into the name cell on the cost sheet.",
                                                         "No component name",
                                                         System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                // Invalid name.
                ShowAddWarning("The component can not be saved with this name. The component must have a valid filename.");
                // Builds the list of disallowed characters from the validator, separated by
                // commas, so the message matches the rule used in the check.
                System.Windows.Forms.MessageBox.Show("The user defined component does not have a valid filename. " + System.Environment.NewLine +
                                                     "The characters " + FileNameValidator.InvalidFileCharacterString(",", true, FileNameValidator.FileNameValidationType.PlainFileName) + " are not allowed in a filename." + System.Environment.NewLine +
                                                     "Remove the invalid characters from the user defined component name.",
                                                     "Invalid characters in component name",
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Replaces the current component's data with the selected library file and then applies
        /// it.
        /// </summary>
        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            // The guard is needed because SelectedIndex -1 would be out of range for the path
            // array below.
            if (cboUDLibrary.SelectedIndex < 0)
            {
                System.Windows.Forms.MessageBox.Show("No user defined component selected.", "Select a user defined component."
                    , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            // Relies on the combo items and _userdefinedComponents sharing their order, as
            // PopulateList sets up.
            String filepath = _userdefinedComponents[cboUDLibrary.SelectedIndex];

            erpWarning.SetError(btnAdd, "");
            erpWarning.SetError(btnDelete, "");

            ((IQCostEngine)ThisComponent).RootCostValue.UnlockAll();
            this._udc.UnlockComponentTechnical();

            try
            {
                var qpReads = new QProjectReader();
                qpReads.ReadUserDefinedComponent(filepath, ThisComponent);
                // Apply runs only when the read finishes without an exception.
                this.Apply();
            }
            catch (Exception)
            {
                // XML read exceptions.
                System.Windows.Forms.MessageBox.Show("Failed to read user defined component from '" + filepath + "'. " + System.Environment.NewLine +
                                                         "Choose another user defined component or enter costs into cost sheet.",
                                                         "User defined component read failure.",
                                                         System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Show an add warning on the Add button
        /// </summary>
        /// <param name="warning">The warning to show.</param>
        private void ShowAddWarning(String warning)
        {
            // Places the warning icon to the right of the Add button.
            const System.Windows.Forms.ErrorIconAlignment alignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;

            erpWarning.SetIconAlignment(btnAdd, alignment);
            erpWarning.SetError(btnAdd, warning);
        }

        /// <summary>
        /// Takes the name shown in the combo box for messages and the path at the selected index
        /// for the delete.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            String userdefinedname = cboUDLibrary.Text;
            String userdefinedpath = "";

            erpWarning.SetError(btnAdd, "");
            erpWarning.SetError(btnDelete, "");

            erpWarning.BlinkRate = 250;
            erpWarning.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;

            // With a DropDownList combo, empty text means nothing is selected, so the method
            // returns before asking for confirmation.
            if (cboUDLibrary.Text == "")
            {
                erpWarning.SetError(btnDelete, "");
                return;
            }

            // Confirm delete.
            if (System.Windows.Forms.MessageBox.Show(this, "Are you sure you want to permanently remove the '"
                                                            + userdefinedname + "' user defined component?", System.Windows.Forms.Application.ProductName,
                                                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning)
                                                            == System.Windows.Forms.DialogResult.No)
            {
                // Answering No leaves the file and the list untouched.
                return;
            }

            // Remove component.
            try
            {
                // The index lookup sits inside the try, so a bad index is caught by the general
                // handler below rather than escaping.
                userdefinedpath = _userdefinedComponents[cboUDLibrary.SelectedIndex];
                // File.Delete does not throw when the file is already missing, so a file removed
                // outside the program only disappears on the refresh.
                System.IO.File.Delete(userdefinedpath);
            }
            catch (System.IO.FileNotFoundException)
            {
                
            }
            catch (System.UnauthorizedAccessException)
            {
                // A read-only file or one in a protected location ends up here; userdefinedpath
                // was already set, so the message shows the real path.
                System.Windows.Forms.MessageBox.Show("Failed to delete user defined component " + userdefinedname + "." + System.Environment.NewLine +
                                                    "Access to the path '" + userdefinedpath + "' is denied." ,
                                                    "Can not delete user defined component.",
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (System.IO.IOException ex)
            {
                // Raised, for example, when another process has the file open; the list is still
                // refreshed afterwards.
                System.Windows.Forms.MessageBox.Show("Failed to delete user defined component " + userdefinedname + "." + System.Environment.NewLine +
                                                    ex.ToString(),
                                                    "Delete failed",
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Catches everything else, including an index out of range from the path lookup.
                System.Windows.Forms.MessageBox.Show("Failed to delete user defined component " + userdefinedname + "." + System.Environment.NewLine +
                                                               ex.ToString(),
                                                               "Delete user defined component failed",
                                                               System.Windows.Forms.MessageBoxButtons.OK,
                                                               System.Windows.Forms.MessageBoxIcon.Information);

            }

            // Refresh the combo box.
            PopulateList();
        }

        /// <summary>
        /// Display the form designed to capture the opex data.
        /// </summary>
        /// <param name="sender">The object that fires the event.</param>
        /// <param name="e">Any event arguments.</param>
        private void subcmdOpex_Click(object sender, EventArgs e)
        {
            // The OPEX form opens only while the Include OPEX checkbox bound to "IncludeOpex" is
            // ticked.
            if (!this.qvalchkOpex.QValue.ToBoolean())
            {
                System.Windows.Forms.MessageBox.Show("OPEX costs are available when " + this.qvalchkOpex.Caption + " is selected.",
                    "OPEX costs are not available", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            // Passes a getter for the component's Opex sub-component and a factory that builds the
            // frmUdcOnOpex form for it, with _udc as its owner.
            ShowSubComponentForm(() => this._udc.Opex, subComponent => new frmUdcOnOpex(subComponent, _udc));
        }
        #endregion
        
    }
}
