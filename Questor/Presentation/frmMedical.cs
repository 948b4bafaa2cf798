/*
 * Dialog for editing a medical sub-component with a selection check box and a bed count. The
 * constructor lays out the controls and casts the sub-component to InfrastructureMedical. It
 * assigns that object through the Medical property so _MedicalTE is set, then binds both controls
 * to the engine's Properties by key.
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
    public class frmMedical : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
	{
    private InfrastructureMedical _Medical;
    private IQTechnicalEngine _MedicalTE;
		private System.Windows.Forms.GroupBox grpMedical;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtBeds;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalChkMedical;
		private System.ComponentModel.Container components = null;

		public frmMedical(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent) : base(subComponent, parentComponent) {
      InitializeComponent();
      // A sub-component of another type throws InvalidCastException here.
      _Medical = (InfrastructureMedical)subComponent;
      // Order matters: InitializeQValueControls reads _MedicalTE, which only this setter assigns.
      Medical = _Medical;
			InitializeQValueControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )	{
			// The container is disposed only when disposing is true and the container exists; base
			// cleanup runs either way.
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeQValueControls()
		{
			QProperties props = _MedicalTE.Properties;
			qvalcntMain.ComponentForSynchronisation = _Medical;
			qvalChkMedical.QValue = props["MedicalSelected"];
			qvalTxtBeds.QValue = props["TotalBeds"];
		}

		public InfrastructureMedical Medical
		{
			get { return _Medical; }
			set 
			{
				_Medical = value;
				_MedicalTE = (IQTechnicalEngine)value;
			}
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.grpMedical = new System.Windows.Forms.GroupBox();
			this.qvalTxtBeds = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalChkMedical = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpMedical.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpMedical);
			this.qvalcntMain.Size = new System.Drawing.Size(274, 109);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 71);
			this.pnlButtons.Size = new System.Drawing.Size(274, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-136, 8);
            // 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-56, 8);
			// 
			// grpMedical
			// 
			this.grpMedical.Controls.Add(this.qvalTxtBeds);
			this.grpMedical.Controls.Add(this.qvalChkMedical);
			this.grpMedical.FlatStyle = FlatStyle.System;
			this.grpMedical.Location = new System.Drawing.Point(8, 8);
			this.grpMedical.Name = "grpMedical";
			this.grpMedical.Size = new System.Drawing.Size(256, 56);
			this.grpMedical.TabIndex = 1;
			this.grpMedical.TabStop = false;
			// 
			// qvalTxtBeds
			// 
			this.qvalTxtBeds.Caption = "Number of beds";
			this.qvalTxtBeds.Location = new System.Drawing.Point(16, 24);
			this.qvalTxtBeds.Margin1 = 150;
			this.qvalTxtBeds.Margin2 = 210;
			this.qvalTxtBeds.Name = "qvalTxtBeds";
			this.qvalTxtBeds.QValue = null;
			this.qvalTxtBeds.Size = new System.Drawing.Size(232, 24);
			this.qvalTxtBeds.TabIndex = 1;
			// 
			// qvalChkMedical
			// 
			this.qvalChkMedical.Caption = "Medical / hospital facilities";
			this.qvalChkMedical.Location = new System.Drawing.Point(8, 0);
			this.qvalChkMedical.Name = "qvalChkMedical";
			this.qvalChkMedical.QValue = null;
			this.qvalChkMedical.Size = new System.Drawing.Size(192, 16);
			this.qvalChkMedical.TabIndex = 0;
			// 
			// frmMedical
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(274, 109);
			this.Name = "frmMedical";
			this.Text = "Medical / hospital facilities";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpMedical.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
