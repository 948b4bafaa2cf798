namespace RalnoTo.Questor.Presentation
{
    using System;
    using System.Windows.Forms;
    using RalnoTo.Questor.Domain;

	/// <summary>
	/// Dialog for picking a procurement (contracting) strategy database; read Filename after it
	/// closes with OK.
	/// </summary>
	public class frmProcurementStrategySelection : RalnoTo.Questor.CoreUI.frmQuestorDialog
	{
		private System.ComponentModel.IContainer components;
		private ProcurementStrategyManager procurementStrategyManager;
		private readonly bool _isOffshore;

		public frmProcurementStrategySelection(bool isOffshore, string title) : this(isOffshore, title, null)
		{
		}

		/// <summary>
		/// versionFilter is handed to the manager unchanged; a null title keeps the designer
		/// caption. No project is open here, so the manager gets no production profile.
		/// </summary>
		public frmProcurementStrategySelection(bool isOffshore, string title, string versionFilter)
		{
			InitializeComponent();

			if (title != null)
			{
				this.Text = title;
			}

			_isOffshore = isOffshore;
			this.procurementStrategyManager.Initialize(DomainManager.Instance(), null, false, isOffshore, versionFilter);
		}

		/// <summary>
		/// Full path of the selected strategy, with the offshore or onshore extension.
		/// </summary>
		public string Filename
		{
			get { return this.procurementStrategyManager.GetSelectedProcurementStrategyFileName(_isOffshore); }
		}

		private void procurementStrategyManager_ListSelectionChanged(object sender, EventArgs e)
		{
			// OK is enabled only while a strategy is selected; the file name is empty otherwise.
			this.cmdOK.Enabled = !String.IsNullOrWhiteSpace(this.procurementStrategyManager.GetSelectedProcurementStrategyFileName(_isOffshore));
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
			this.procurementStrategyManager = new RalnoTo.Questor.Presentation.ProcurementStrategyManager();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 258);
			this.pnlButtons.Size = new System.Drawing.Size(729, 38);
			// 
			// procurementStrategyManager
			// 
			this.procurementStrategyManager.Dock = System.Windows.Forms.DockStyle.Fill;
			this.procurementStrategyManager.Location = new System.Drawing.Point(0, 0);
			this.procurementStrategyManager.Name = "procurementStrategyManager";
			this.procurementStrategyManager.Size = new System.Drawing.Size(729, 258);
			this.procurementStrategyManager.TabIndex = 2;
			this.procurementStrategyManager.ListSelectionChanged += new System.EventHandler(this.procurementStrategyManager_ListSelectionChanged);
			// 
			// frmProcurementStrategySelection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(729, 296);
			this.ControlBox = false;
			this.Controls.Add(this.procurementStrategyManager);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 200);
			this.Name = "frmProcurementStrategySelection";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Procurement strategy selection";
			this.Controls.SetChildIndex(this.pnlButtons, 0);
			this.Controls.SetChildIndex(this.procurementStrategyManager, 0);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
