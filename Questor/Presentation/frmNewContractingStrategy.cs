using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Dialog that starts a new procurement (contracting) strategy: the user names it and picks the
	/// country whose default regions it starts from; OK then opens frmDefineContractingStrategy,
	/// which writes the file into the given folder. Read NewContractingStrategyFile after OK.
	/// </summary>
	internal partial class frmNewContractingStrategy : RalnoTo.Questor.CoreUI.frmQuestorDialog
	{
		private const string FileExtensionOffshore = "qcs";
		private const string FileExtensionOnshore = "qns";

		private readonly DomainManager _domainManager;
		private readonly string _folder;
		private readonly bool _isOffshore;
		private readonly bool _addingMissingComponent;

		/// <summary>
		/// The profile's country is preselected; with no profile (no project open) the first
		/// country is. addingMissingComponent is set when an open project gets its first component
		/// of the other kind (offshore or onshore).
		/// </summary>
		public frmNewContractingStrategy(DomainManager domainManager, ProductionProfile profile, string folder, bool isOffshore, bool addingMissingComponent)
		{
			InitializeComponent();

			_domainManager = domainManager;
			_folder = folder;
			_isOffshore = isOffshore;
			_addingMissingComponent = addingMissingComponent;

			foreach (object country in domainManager.GetFilteredList(ProjectDefTable.Countries, -1, domainManager.OffshoreCase).Values)
			{
				cboCountry.Items.Add(country.ToString());
			}
			string profileCountry = profile != null ? profile.Properties.Items("Country").ToString() : string.Empty;
			cboCountry.SelectedIndex = cboCountry.Items.IndexOf(profileCountry);
			if (cboCountry.SelectedIndex < 0 && cboCountry.Items.Count > 0)
			{
				cboCountry.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// True when the new strategy replaced a file of the same name.
		/// </summary>
		public bool OverwritingExisting { get; private set; }

		/// <summary>
		/// Full path of the new strategy, with the offshore or onshore extension.
		/// </summary>
		public string NewContractingStrategyFile { get; private set; }

		/// <summary>
		/// Checks the name, asks before replacing an existing file, and keeps the dialog open
		/// unless the strategy is defined and written.
		/// </summary>
		protected override void OnOK(CancelEventArgs e)
		{
			string name = txtName.Text.Trim();
			if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
			{
				MessageBox.Show("Enter a name that can be used as a file name.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
				return;
			}
			if (cboCountry.SelectedIndex < 0)
			{
				MessageBox.Show("Select a country.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
				return;
			}

			string fileName = Path.Combine(_folder, name + "." + (_isOffshore ? FileExtensionOffshore : FileExtensionOnshore));
			bool overwriting = File.Exists(fileName);
			if (overwriting && MessageBox.Show("A procurement strategy named '" + name + "' already exists. Do you want to replace it?",
				this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				e.Cancel = true;
				return;
			}

			string country = cboCountry.Text;
			frmDefineContractingStrategy frmDefine;
			if (!_addingMissingComponent)
				frmDefine = new frmDefineContractingStrategy(_domainManager, country, fileName, _isOffshore);
			else if (_isOffshore)
				frmDefine = frmDefineContractingStrategy.AddOffshoreContractingStrategy(_domainManager, country, fileName);
			else
				frmDefine = frmDefineContractingStrategy.AddOnshoreContractingStrategy(_domainManager, country, fileName);

			using (frmDefine)
			{
				if (frmDefine.ShowDialog(this) != DialogResult.OK)
				{
					e.Cancel = true;
					return;
				}
				NewContractingStrategyFile = frmDefine.NewContractingStrategyFile;
			}
			OverwritingExisting = overwriting;
		}
	}
}
