/*
 * Dialog for an operations-camp sub-component, with one check box for whether it is selected and
 * one box for the number of men. After the designer layout, the constructor casts the
 * sub-component and stores it with its IQTechnicalEngine view through the OperationsCamp property.
 * It then binds both controls to entries of that engine's Properties.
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
    public class frmOperationsCamp : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
	{
    private InfrastructureOperationsCamp _OperationsCamp;
    private IQTechnicalEngine _OperationsCampTE;
		private System.Windows.Forms.GroupBox grpOperationsCamp;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtMen;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalChkOperationsCamp;
		private System.ComponentModel.Container components = null;

		public frmOperationsCamp(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent) : base(subComponent, parentComponent) {
      InitializeComponent();
      // Throws InvalidCastException if the sub-component is not an InfrastructureOperationsCamp.
      _OperationsCamp = (InfrastructureOperationsCamp)subComponent;
      OperationsCamp = _OperationsCamp;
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
			QProperties props = _OperationsCampTE.Properties;
			// Tells the shared container in the base form which component its controls synchronise
			// with.
			qvalcntMain.ComponentForSynchronisation = _OperationsCamp;
			qvalChkOperationsCamp.QValue = props["OperationsCampSelected"];
			qvalTxtMen.QValue = props["MenTotal"];
		}

		public InfrastructureOperationsCamp OperationsCamp
		{
			get { return _OperationsCamp; }
			set 
			{
				_OperationsCamp = value;
				// The cast throws if value lacks IQTechnicalEngine. A null value leaves
				// _OperationsCampTE null, so InitializeQValueControls would then fail on
				// Properties.
				_OperationsCampTE = (IQTechnicalEngine)value;
			}
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.grpOperationsCamp = new System.Windows.Forms.GroupBox();
			this.qvalTxtMen = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalChkOperationsCamp = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpOperationsCamp.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpOperationsCamp);
			this.qvalcntMain.Size = new System.Drawing.Size(250, 109);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 71);
			this.pnlButtons.Size = new System.Drawing.Size(250, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-184, 8);
            // 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-104, 8);
			// 
			// grpOperationsCamp
			// 
			this.grpOperationsCamp.Controls.Add(this.qvalTxtMen);
			this.grpOperationsCamp.Controls.Add(this.qvalChkOperationsCamp);
			this.grpOperationsCamp.FlatStyle = FlatStyle.System;
			this.grpOperationsCamp.Location = new System.Drawing.Point(8, 8);
			this.grpOperationsCamp.Name = "grpOperationsCamp";
			this.grpOperationsCamp.Size = new System.Drawing.Size(232, 56);
			this.grpOperationsCamp.TabIndex = 1;
			this.grpOperationsCamp.TabStop = false;
			// 
			// qvalTxtMen
			// 
			this.qvalTxtMen.Caption = "Number of men";
			this.qvalTxtMen.Location = new System.Drawing.Point(16, 24);
			this.qvalTxtMen.Margin1 = 100;
			this.qvalTxtMen.Margin2 = 160;
			this.qvalTxtMen.Name = "qvalTxtMen";
			this.qvalTxtMen.QValue = null;
			this.qvalTxtMen.Size = new System.Drawing.Size(184, 24);
			this.qvalTxtMen.TabIndex = 1;
			// 
			// qvalChkOperationsCamp
			// 
			this.qvalChkOperationsCamp.Caption = "Operations camp";
			this.qvalChkOperationsCamp.Location = new System.Drawing.Point(8, 0);
			this.qvalChkOperationsCamp.Name = "qvalChkOperationsCamp";
			this.qvalChkOperationsCamp.QValue = null;
			this.qvalChkOperationsCamp.Size = new System.Drawing.Size(136, 16);
			this.qvalChkOperationsCamp.TabIndex = 0;
			// 
			// frmOperationsCamp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(250, 109);
			this.Name = "frmOperationsCamp";
			this.Text = "Operations camp";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpOperationsCamp.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
