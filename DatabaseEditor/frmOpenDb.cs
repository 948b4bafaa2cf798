/*
 * Asks for the location and type of a database to open or create, remembers the last choice per
 * user, and checks the matching licence before letting the dialog close with OK. ShowOpen and
 * ShowNew each build the form, show it modally and then read GetDatabaseType, which maps the two
 * radio groups to a QDBFileDetails. On load, defaults are checked and then overridden by the
 * stored settings. On closing with OK, the licence is looked up, and either the choice is saved or
 * a message is shown and the close is cancelled.
 */
#region Using Directives

using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Licensing;

#endregion

namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
	/// <summary>
	/// Summary description for frmOpenDb.
	/// </summary>
	public class frmOpenDb : QuestorForm
	{
		/// <summary>
		/// The settings are kept under these keys in this per-user file, and LoadSettings compares
		/// the stored values as exact strings.
		/// </summary>
		private const string _cSETTING_FILENAME = @"DatabaseEditor.settings";
		private const string _cSETTING_OPTION_FORM_TYPE = @"Type";
		private const string _cSETTING_OPTION_FORM_TYPE_COST = @"COST";
		private const string _cSETTING_OPTION_FORM_TYPE_CONTRACT = @"CONTRACT";
		private const string _cSETTING_OPTION_FORM_TYPE_TECH = @"TECH";
		/// <summary>
		/// Used when no type is stored, so a first run selects Procurement strategy.
		/// </summary>
		private const string _cSETTING_OPTION_FORM_TYPE_DEF = @"CONTRACT";

		private const string _cSETTING_OPTION_FORM_LOCATION = @"Location";
		private const string _cSETTING_OPTION_FORM_LOCATION_ON = @"ONSHORE";
		private const string _cSETTING_OPTION_FORM_LOCATION_OFF = @"OFFSHORE";
		private const string _cSETTING_OPTION_FORM_LOCATION_REGAS_ONSHORE = @"REGASONSHORE";
		/// <summary>
		/// Used when no location is stored, so a first run selects Offshore.
		/// </summary>
		private const string _cSETTING_OPTION_FORM_LOCATION_DEF = @"OFFSHORE";


		private QSettings _UserSettings;

		private Button cmdOK;
		private Button cmdCancel;
		private GroupBox grpDatabaseType;
		private GroupBox grpLocation;
		private RadioButton radDBTypeContracting;
		private RadioButton radDbTypeTech;
		private RadioButton radLocationOnshore;
		private RadioButton radLocationOffshore;
		private RadioButton radLocationRegasOnshore;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructor/Destructor

		public frmOpenDb()
		{
			InitializeComponent();
			_UserSettings = new QSettings(QSettingType.User, _cSETTING_FILENAME);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.grpDatabaseType = new System.Windows.Forms.GroupBox();
			this.radDbTypeTech = new System.Windows.Forms.RadioButton();
			this.radDBTypeContracting = new System.Windows.Forms.RadioButton();
			this.grpLocation = new System.Windows.Forms.GroupBox();
			this.radLocationRegasOnshore = new System.Windows.Forms.RadioButton();
			this.radLocationOffshore = new System.Windows.Forms.RadioButton();
			this.radLocationOnshore = new System.Windows.Forms.RadioButton();
			this.grpDatabaseType.SuspendLayout();
			this.grpLocation.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.Location = new System.Drawing.Point(146, 156);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(76, 24);
			this.cmdOK.TabIndex = 4;
			this.cmdOK.Text = "OK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.Location = new System.Drawing.Point(228, 156);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(76, 24);
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Text = "Cancel";
			// 
			// grpDatabaseType
			// 
			this.grpDatabaseType.Controls.Add(this.radDbTypeTech);
			this.grpDatabaseType.Controls.Add(this.radDBTypeContracting);
			this.grpDatabaseType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpDatabaseType.Location = new System.Drawing.Point(16, 88);
			this.grpDatabaseType.Name = "grpDatabaseType";
			this.grpDatabaseType.Size = new System.Drawing.Size(288, 60);
			this.grpDatabaseType.TabIndex = 0;
			this.grpDatabaseType.TabStop = false;
			this.grpDatabaseType.Text = "Database type:";
			// 
			// radDbTypeTech
			// 
			this.radDbTypeTech.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radDbTypeTech.Location = new System.Drawing.Point(184, 28);
			this.radDbTypeTech.Name = "radDbTypeTech";
			this.radDbTypeTech.Size = new System.Drawing.Size(72, 16);
			this.radDbTypeTech.TabIndex = 3;
			this.radDbTypeTech.Text = "Technical";
			// 
			// radDBTypeContracting
			// 
			this.radDBTypeContracting.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radDBTypeContracting.Location = new System.Drawing.Point(16, 28);
			this.radDBTypeContracting.Name = "radDBTypeContracting";
			this.radDBTypeContracting.Size = new System.Drawing.Size(124, 16);
			this.radDBTypeContracting.TabIndex = 2;
			this.radDBTypeContracting.Text = "Procurement strategy";
			// 
			// grpLocation
			// 
			this.grpLocation.Controls.Add(this.radLocationRegasOnshore);
			this.grpLocation.Controls.Add(this.radLocationOffshore);
			this.grpLocation.Controls.Add(this.radLocationOnshore);
			this.grpLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLocation.Location = new System.Drawing.Point(16, 12);
			this.grpLocation.Name = "grpLocation";
			this.grpLocation.Size = new System.Drawing.Size(288, 60);
			this.grpLocation.TabIndex = 3;
			this.grpLocation.TabStop = false;
			this.grpLocation.Text = "Location:";
			// 
			// radLocationRegasOnshore
			// 
			this.radLocationRegasOnshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radLocationRegasOnshore.Location = new System.Drawing.Point(184, 27);
			this.radLocationRegasOnshore.Name = "radLocationRegasOnshore";
			this.radLocationRegasOnshore.Size = new System.Drawing.Size(88, 16);
			this.radLocationRegasOnshore.TabIndex = 2;
			this.radLocationRegasOnshore.Text = "LNG onshore";
			// 
			// radLocationOffshore
			// 
			this.radLocationOffshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radLocationOffshore.Location = new System.Drawing.Point(20, 27);
			this.radLocationOffshore.Name = "radLocationOffshore";
			this.radLocationOffshore.Size = new System.Drawing.Size(64, 16);
			this.radLocationOffshore.TabIndex = 0;
			this.radLocationOffshore.Text = "Offshore";
			// 
			// radLocationOnshore
			// 
			this.radLocationOnshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radLocationOnshore.Location = new System.Drawing.Point(102, 27);
			this.radLocationOnshore.Name = "radLocationOnshore";
			this.radLocationOnshore.Size = new System.Drawing.Size(64, 16);
			this.radLocationOnshore.TabIndex = 1;
			this.radLocationOnshore.Text = "Onshore";
			// 
			// frmOpenDb
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(318, 188);
			this.ControlBox = false;
			this.Controls.Add(this.grpLocation);
			this.Controls.Add(this.grpDatabaseType);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOpenDb";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Open database";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmOpenDb_Closing);
			this.Load += new System.EventHandler(this.frmOpenDb_Load);
			this.grpDatabaseType.ResumeLayout(false);
			this.grpLocation.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private void LoadSettings()
		{
			// Get location setting
			string strLocationSetting = _UserSettings.GetSetting(_cSETTING_OPTION_FORM_LOCATION, _cSETTING_OPTION_FORM_LOCATION_DEF);
			// A stored value that matches none of the three leaves the Onshore default set by
			// frmOpenDb_Load.
			if (_cSETTING_OPTION_FORM_LOCATION_OFF == strLocationSetting)
			{
				radLocationOffshore.Checked = true;
			}
			else if (_cSETTING_OPTION_FORM_LOCATION_ON == strLocationSetting)
			{
				radLocationOnshore.Checked = true;
			}
			else if (_cSETTING_OPTION_FORM_LOCATION_REGAS_ONSHORE == strLocationSetting)
			{
				radLocationRegasOnshore.Checked = true;
			}

			// Get procurement / technical type
			string strTypeSetting = _UserSettings.GetSetting(_cSETTING_OPTION_FORM_TYPE, _cSETTING_OPTION_FORM_TYPE_DEF);
			// Any other type value, including TECH, selects Technical.
			if (_cSETTING_OPTION_FORM_TYPE_CONTRACT == strTypeSetting)
			{
				radDBTypeContracting.Checked = true;
			}
			else
			{
				radDbTypeTech.Checked = true;
			}
		}

		private void SaveSettings()
		{
			// Save procurement / technical type
			if (radDbTypeTech.Checked)
			{
				_UserSettings.SetSetting(_cSETTING_OPTION_FORM_TYPE, _cSETTING_OPTION_FORM_TYPE_TECH);
			}
			else
			{
				_UserSettings.SetSetting(_cSETTING_OPTION_FORM_TYPE, _cSETTING_OPTION_FORM_TYPE_CONTRACT);
			}
			// Save location
			if (radLocationOffshore.Checked)
			{
				_UserSettings.SetSetting(_cSETTING_OPTION_FORM_LOCATION, _cSETTING_OPTION_FORM_LOCATION_OFF);
			}
			else if (radLocationOnshore.Checked)
			{
				_UserSettings.SetSetting(_cSETTING_OPTION_FORM_LOCATION, _cSETTING_OPTION_FORM_LOCATION_ON);
			}
			else if (radLocationRegasOnshore.Checked)
			{
				_UserSettings.SetSetting(_cSETTING_OPTION_FORM_LOCATION, _cSETTING_OPTION_FORM_LOCATION_REGAS_ONSHORE);
			}

			// If no location button is checked, no location is set, and the stored value stays as
			// it was.
			_UserSettings.WriteSettings();
		}

		/// <summary>
		/// Are they planning on opening an Offshore database?
		/// </summary>
		private bool Offshore
		{
			get
			{
				return radLocationOffshore.Checked;
			}
		}


		/// <summary>
		/// The Procurement strategy button maps to QDBType.Costing. The final branch covers LNG
		/// onshore and also the case where no location is checked; it reports Location Onshore with
		/// the LngOnshore variant, which frmOpenDb_Closing depends on when it checks licences.
		/// </summary>
		protected QDBFileDetails GetDatabaseType
		{
			get
			{
				if (radLocationOffshore.Checked)
				{
					if (radDbTypeTech.Checked)
					{
						return new QDBFileDetails(QDBType.Technical, QDBLocation.Offshore);
					}
					else
					{
						return new QDBFileDetails(QDBType.Costing, QDBLocation.Offshore);
					}
				}
				else if (radLocationOnshore.Checked)
				{
					if (radDbTypeTech.Checked)
					{
						return new QDBFileDetails(QDBType.Technical, QDBLocation.Onshore);
					}
					else
					{
						return new QDBFileDetails(QDBType.Costing, QDBLocation.Onshore);
					}
				}
				else
				{
					if (radDbTypeTech.Checked)
					{
						return new QDBFileDetails(QDBType.Technical, QDBLocation.Onshore, QDBVariant.LngOnshore);
					}
					else
					{
						return new QDBFileDetails(QDBType.Costing, QDBLocation.Onshore, QDBVariant.LngOnshore);
					}
				}
			}
		}


		/// <summary>
		/// Show a dialog to read in the required information to open a database.
		/// </summary>
		public static bool ShowOpen(Form parent, out QDBFileDetails fileDetails)
		{
			frmOpenDb dlgOpenDb = new frmOpenDb();
			dlgOpenDb.Text = "Open an existing database";
			dlgOpenDb.ShowDialog(parent);
			// Reading the controls after ShowDialog works because a modal form is hidden, not
			// disposed, when it closes. fileDetails is filled even when the user cancels, so
			// callers must check the return value first.
			fileDetails = dlgOpenDb.GetDatabaseType;
			return dlgOpenDb.DialogResult == DialogResult.OK;
		}

		/// <summary>
		/// Show a dialog to read in the required information to create a new database.
		/// </summary>
		public static bool ShowNew(Form parent, out QDBFileDetails fileDetails)
		{
			frmOpenDb dlgOpenDb = new frmOpenDb();
			dlgOpenDb.Text = "Create a new database";
			// Same flow as ShowOpen; only the caption differs.
			dlgOpenDb.ShowDialog(parent);
			fileDetails = dlgOpenDb.GetDatabaseType;
			return dlgOpenDb.DialogResult == DialogResult.OK;
		}

		private void frmOpenDb_Load(object sender, System.EventArgs e)
		{
			// These defaults stay in effect only where LoadSettings finds an unrecognised
			// location, since it always sets one of the type buttons.
			radDbTypeTech.Checked = true;
			radLocationOnshore.Checked = true;

			LoadSettings();
		}

		private void frmOpenDb_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// If canceled then do nothing else.
			if (DialogResult == DialogResult.OK)
			{
				QDBFileDetails fileDetails = GetDatabaseType;

				string name = string.Empty;
				// hasLicence starts true, so a location value that the switch does not handle
				// passes the check.
				bool hasLicence = true;

				Cursor.Current = Cursors.WaitCursor;
				try
				{
					switch (fileDetails.Location)
					{
						case QDBLocation.Onshore:
							// Check for licence...
							if (!LicenceEngine.Engine.LicenceAvailable(LicenceType.DatabaseEditorOnshore))
							{
								// No onshore license
								name = "onshore";
								hasLicence = false;
							}
							break;

						case QDBLocation.Offshore:
							if (!LicenceEngine.Engine.LicenceAvailable(LicenceType.DatabaseEditorOffshore))
							{
								// No offshore license
								name = "offshore";
								hasLicence = false;
							}
							break;

					}

					// The LNG onshore variant also has Location Onshore, so the onshore check has
					// already run and this result replaces it. With a regasification licence the
					// dialog closes even without an onshore licence; without one, the message
					// names regasification.
					if (fileDetails.Variant == QDBVariant.LngOnshore)
					{
						if (!LicenceEngine.Engine.LicenceAvailable(LicenceType.DatabaseEditorRegasOnshore))
						{
							// No regasification license
							name = "regasification";
							hasLicence = false;
						}
						else
						{
							name = string.Empty;
							hasLicence = true;
						}
					}

				}
				finally
				{
					// The wait cursor is reset even if a licence lookup throws.
					Cursor.Current = Cursors.Default;
				}

				// Save the database settings for next time...
				if (hasLicence)
				{
					// Save settings now
					SaveSettings();
				}
				else
				{
					string strMessage = "Unable to find " + name + " license required for database editing.";

					MessageBox.Show(this, strMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					// Cancelling the close keeps the dialog open so the user can pick a licensed
					// location; no settings are saved in this case.
					e.Cancel = true;
				}
			}
		}
	}
}
