/*
 * Hosts a TechnicalDatabaseManager control that fills the dialog and exposes the chosen database's
 * file name and display name. The constructor must build the controls before initializing the
 * manager with the domain instance, the offshore flag and an optional version filter.
 */
namespace RalnoTo.Questor.Presentation
{
    using System;
    using System.Windows.Forms;
    using RalnoTo.Questor.Domain;

	public class frmTechnicalDatabaseSelection : RalnoTo.Questor.CoreUI.frmQuestorDialog
	{
		private System.ComponentModel.IContainer components;
		private TechnicalDatabaseManager technicalDatabaseManager;

		public frmTechnicalDatabaseSelection(bool isOffshore, string title) : this(isOffshore, title, null)
		{
		}

		/// <summary>
		/// A null title keeps the caption set in InitializeComponent.
		/// </summary>
		public frmTechnicalDatabaseSelection(bool isOffshore, string title, string versionFilter)
		{
			InitializeComponent();

			if (title != null)
			{
				this.Text = title;
			}

			this.technicalDatabaseManager.Initialize(DomainManager.Instance(), isOffshore, versionFilter);
		}

		public string Filename
		{
			get { return this.technicalDatabaseManager.GetSelectedTechnicalDatabaseFileName(); }
		}

		public string DisplayName
		{
			get { return this.technicalDatabaseManager.GetSelectedTechnicalDatabaseName(); }
		}

		/// <summary>
		/// OK stays disabled while the selected file name is null, empty or whitespace.
		/// </summary>
		private void technicalDatabaseManager_ListSelectionChanged(object sender, EventArgs e)
		{
			this.cmdOK.Enabled = !String.IsNullOrWhiteSpace(this.technicalDatabaseManager.GetSelectedTechnicalDatabaseFileName());
		}


		#region Windows Form Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.technicalDatabaseManager = new RalnoTo.Questor.Presentation.TechnicalDatabaseManager();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 258);
			this.pnlButtons.Size = new System.Drawing.Size(729, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(969, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(1048, 8);
			// 
			// technicalDatabaseManager
			// 
			this.technicalDatabaseManager.Dock = System.Windows.Forms.DockStyle.Fill;
			this.technicalDatabaseManager.Location = new System.Drawing.Point(0, 0);
			this.technicalDatabaseManager.Name = "technicalDatabaseManager";
			this.technicalDatabaseManager.Size = new System.Drawing.Size(729, 258);
			this.technicalDatabaseManager.TabIndex = 2;
			this.technicalDatabaseManager.ListSelectionChanged += new System.EventHandler(this.technicalDatabaseManager_ListSelectionChanged);
			// 
			// frmTechnicalDatabaseSelection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(729, 296);
			this.ControlBox = false;
			this.Controls.Add(this.technicalDatabaseManager);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 200);
			this.Name = "frmTechnicalDatabaseSelection";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Technical database selection";
			this.Controls.SetChildIndex(this.pnlButtons, 0);
			this.Controls.SetChildIndex(this.technicalDatabaseManager, 0);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
