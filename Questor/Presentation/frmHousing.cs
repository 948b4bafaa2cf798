/*
 * Dialog for editing a housing sub-component. The constructor builds the designer layout and casts
 * the passed sub-component to InfrastructureHousing. It stores that object and its
 * IQTechnicalEngine view through the Housing property, then binds each QValue control to an entry
 * of that engine's Properties. The base form's qvalcntMain is told which component to synchronise
 * with.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
    public class frmHousing : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
	{
    private InfrastructureHousing _Housing;
    private IQTechnicalEngine _HousingTE;
		private System.Windows.Forms.GroupBox grpHousing;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTotal;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtProjects;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtAdmin;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalChkHousing;
		private System.ComponentModel.Container components = null;

		public frmHousing(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent) : base(subComponent, parentComponent) {
      InitializeComponent();
      // Throws InvalidCastException if the sub-component is not an InfrastructureHousing.
      _Housing = (InfrastructureHousing)subComponent;
      // Must run before InitializeQValueControls, because only this setter fills _HousingTE, which
      // that method reads.
      Housing = _Housing;
			InitializeQValueControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )	{
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeQValueControls()
		{
			// Each key must name a property of the engine; the Total box only displays its value,
			// since the designer code makes it read-only.
			QProperties props = _HousingTE.Properties;
			qvalcntMain.ComponentForSynchronisation = _Housing;
			qvalChkHousing.QValue = props["HousingSelected"];
			qvalTxtAdmin.QValue = props["PersonnelExpatAdmin"];
			qvalTxtProjects.QValue = props["PersonnelExpatProjects"];
			qvalTotal.QValue = props["PersonnelTotal"];
		}

		public InfrastructureHousing Housing
		{
			get { return _Housing; }
			set 
			{
				// Reassigning after construction does not rebind the controls, which stay on the
				// previous engine's properties.
				_Housing = value;
				_HousingTE = (IQTechnicalEngine)value;
			}
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.grpHousing = new System.Windows.Forms.GroupBox();
			this.qvalTotal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtProjects = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtAdmin = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalChkHousing = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpHousing.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpHousing);
			this.qvalcntMain.Size = new System.Drawing.Size(362, 157);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 119);
			this.pnlButtons.Size = new System.Drawing.Size(362, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-118, 8);
            // 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-38, 8);
			// 
			// grpHousing
			// 
			this.grpHousing.Controls.Add(this.qvalTotal);
			this.grpHousing.Controls.Add(this.qvalTxtProjects);
			this.grpHousing.Controls.Add(this.qvalTxtAdmin);
			this.grpHousing.Controls.Add(this.qvalChkHousing);
			this.grpHousing.FlatStyle = FlatStyle.System;
			this.grpHousing.Location = new System.Drawing.Point(8, 8);
			this.grpHousing.Name = "grpHousing";
			this.grpHousing.Size = new System.Drawing.Size(344, 104);
			this.grpHousing.TabIndex = 2;
			this.grpHousing.TabStop = false;
			// 
			// qvalTotal
			// 
			this.qvalTotal.Caption = "Total";
			this.qvalTotal.Location = new System.Drawing.Point(128, 72);
			this.qvalTotal.Margin1 = 128;
			this.qvalTotal.Margin2 = 188;
			this.qvalTotal.Name = "qvalTotal";
			this.qvalTotal.QValue = null;
			this.qvalTotal.ReadOnly = true;
			this.qvalTotal.Size = new System.Drawing.Size(208, 24);
			this.qvalTotal.TabIndex = 3;
			// 
			// qvalTxtProjects
			// 
			this.qvalTxtProjects.Caption = "Number of projects personnel";
			this.qvalTxtProjects.Location = new System.Drawing.Point(16, 48);
			this.qvalTxtProjects.Margin1 = 240;
			this.qvalTxtProjects.Margin2 = 300;
			this.qvalTxtProjects.Name = "qvalTxtProjects";
			this.qvalTxtProjects.QValue = null;
			this.qvalTxtProjects.Size = new System.Drawing.Size(320, 24);
			this.qvalTxtProjects.TabIndex = 2;
			// 
			// qvalTxtAdmin
			// 
			this.qvalTxtAdmin.Caption = "Number of adminstration personnel";
			this.qvalTxtAdmin.Location = new System.Drawing.Point(16, 24);
			this.qvalTxtAdmin.Margin1 = 240;
			this.qvalTxtAdmin.Margin2 = 300;
			this.qvalTxtAdmin.Name = "qvalTxtAdmin";
			this.qvalTxtAdmin.QValue = null;
			this.qvalTxtAdmin.Size = new System.Drawing.Size(320, 24);
			this.qvalTxtAdmin.TabIndex = 1;
			// 
			// qvalChkHousing
			// 
			this.qvalChkHousing.Caption = "Permanent housing";
			this.qvalChkHousing.Location = new System.Drawing.Point(8, 0);
			this.qvalChkHousing.Name = "qvalChkHousing";
			this.qvalChkHousing.QValue = null;
			this.qvalChkHousing.Size = new System.Drawing.Size(192, 16);
			this.qvalChkHousing.TabIndex = 0;
			// 
			// frmHousing
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(362, 157);
			this.Name = "frmHousing";
			this.Text = "Permanent housing";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpHousing.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
