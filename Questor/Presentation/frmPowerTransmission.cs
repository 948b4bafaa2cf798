/*
 * Dialog for new power transmission lines. A check box selects the item, three boxes hold line
 * distances to production, terminal and regasification facilities, and a read-only box shows the
 * total length. The constructor lays out the controls, casts the sub-component to
 * InfrastructurePowerTransmission, and sets it through the PowerTransmission property so the
 * IQTechnicalEngine view exists. It then binds each control to an engine property by key.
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
    public class frmPowerTransmission : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
	{
    private InfrastructurePowerTransmission _PowerTransmission;
    private IQTechnicalEngine _PowerTransmissionTE;
		private System.Windows.Forms.GroupBox grpPowerTransmission;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtPowerTransmissionRTF;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtTotal;
		private System.Windows.Forms.Label lblDistances;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtPowerTransmissionTF;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtPowerTransmissionPF;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalChkPowerTransmission;
		private System.ComponentModel.Container components = null;

		public frmPowerTransmission(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent) : base(subComponent, parentComponent) {
      InitializeComponent();
      // Throws InvalidCastException if the sub-component is of another type.
      _PowerTransmission = (InfrastructurePowerTransmission)subComponent;
      // Must precede InitializeQValueControls, which reads _PowerTransmissionTE and would fail
      // while it is still null.
      PowerTransmission = _PowerTransmission;
			InitializeQValueControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )	{
			// Disposes the container only when disposing is true and it exists, then always hands
			// off to the base form.
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeQValueControls()
		{
			// Each string key must name a property of the engine. Total is only displayed, since
			// its box is read-only in the designer code.
			QProperties props = _PowerTransmissionTE.Properties;
			qvalcntMain.ComponentForSynchronisation = _PowerTransmission;
			qvalChkPowerTransmission.QValue = props["PowerTransmissionSelected"];
			qvalTxtPowerTransmissionPF.QValue = props["LinesPF"];
			qvalTxtPowerTransmissionTF.QValue = props["LinesTF"];
			qvalTxtPowerTransmissionRTF.QValue = props["LinesRTF"];
			qvalTxtTotal.QValue = props["Total"];
		}

		public InfrastructurePowerTransmission PowerTransmission
		{
			get { return _PowerTransmission; }
			set 
			{
				_PowerTransmission = value;
				// Reassigning after construction leaves the controls bound to the old engine's
				// properties.
				_PowerTransmissionTE = (IQTechnicalEngine)value;
			}
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.grpPowerTransmission = new System.Windows.Forms.GroupBox();
			this.qvalTxtPowerTransmissionRTF = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtTotal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblDistances = new System.Windows.Forms.Label();
			this.qvalTxtPowerTransmissionTF = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtPowerTransmissionPF = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalChkPowerTransmission = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpPowerTransmission.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpPowerTransmission);
			this.qvalcntMain.Size = new System.Drawing.Size(338, 200);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 162);
			this.pnlButtons.Size = new System.Drawing.Size(338, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(176, 8);
            // 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(255, 8);
			// 
			// grpPowerTransmission
			// 
			this.grpPowerTransmission.Controls.Add(this.qvalTxtPowerTransmissionRTF);
			this.grpPowerTransmission.Controls.Add(this.qvalTxtTotal);
			this.grpPowerTransmission.Controls.Add(this.lblDistances);
			this.grpPowerTransmission.Controls.Add(this.qvalTxtPowerTransmissionTF);
			this.grpPowerTransmission.Controls.Add(this.qvalTxtPowerTransmissionPF);
			this.grpPowerTransmission.Controls.Add(this.qvalChkPowerTransmission);
			this.grpPowerTransmission.FlatStyle = FlatStyle.System;
			this.grpPowerTransmission.Location = new System.Drawing.Point(8, 8);
			this.grpPowerTransmission.Name = "grpPowerTransmission";
			this.grpPowerTransmission.Size = new System.Drawing.Size(320, 144);
			this.grpPowerTransmission.TabIndex = 2;
			this.grpPowerTransmission.TabStop = false;
			// 
			// qvalTxtPowerTransmissionRTF
			// 
			this.qvalTxtPowerTransmissionRTF.Caption = "Lines to regasification facilities";
			this.qvalTxtPowerTransmissionRTF.Location = new System.Drawing.Point(8, 88);
			this.qvalTxtPowerTransmissionRTF.Margin1 = 200;
			this.qvalTxtPowerTransmissionRTF.Margin2 = 260;
			this.qvalTxtPowerTransmissionRTF.Name = "qvalTxtPowerTransmissionRTF";
			this.qvalTxtPowerTransmissionRTF.QValue = null;
			this.qvalTxtPowerTransmissionRTF.Size = new System.Drawing.Size(300, 24);
			this.qvalTxtPowerTransmissionRTF.TabIndex = 4;
			this.qvalTxtPowerTransmissionRTF.TabStop = false;
			// 
			// qvalTxtTotal
			// 
			this.qvalTxtTotal.Caption = "Total power lines length";
			this.qvalTxtTotal.Location = new System.Drawing.Point(48, 112);
			this.qvalTxtTotal.Margin1 = 160;
			this.qvalTxtTotal.Margin2 = 220;
			this.qvalTxtTotal.Name = "qvalTxtTotal";
			this.qvalTxtTotal.QValue = null;
			this.qvalTxtTotal.ReadOnly = true;
			this.qvalTxtTotal.Size = new System.Drawing.Size(260, 24);
			this.qvalTxtTotal.TabIndex = 5;
			this.qvalTxtTotal.TabStop = false;
			// 
			// lblDistances
			// 
			this.lblDistances.Location = new System.Drawing.Point(216, 16);
			this.lblDistances.Name = "lblDistances";
			this.lblDistances.Size = new System.Drawing.Size(56, 16);
			this.lblDistances.TabIndex = 1;
			this.lblDistances.Text = "Distances";
			// 
			// qvalTxtPowerTransmissionTF
			// 
			this.qvalTxtPowerTransmissionTF.Caption = "Lines to terminal facilities";
			this.qvalTxtPowerTransmissionTF.Location = new System.Drawing.Point(8, 64);
			this.qvalTxtPowerTransmissionTF.Margin1 = 200;
			this.qvalTxtPowerTransmissionTF.Margin2 = 260;
			this.qvalTxtPowerTransmissionTF.Name = "qvalTxtPowerTransmissionTF";
			this.qvalTxtPowerTransmissionTF.QValue = null;
			this.qvalTxtPowerTransmissionTF.Size = new System.Drawing.Size(300, 24);
			this.qvalTxtPowerTransmissionTF.TabIndex = 3;
			this.qvalTxtPowerTransmissionTF.TabStop = false;
			// 
			// qvalTxtPowerTransmissionPF
			// 
			this.qvalTxtPowerTransmissionPF.Caption = "Lines to production facilities";
			this.qvalTxtPowerTransmissionPF.Location = new System.Drawing.Point(8, 40);
			this.qvalTxtPowerTransmissionPF.Margin1 = 200;
			this.qvalTxtPowerTransmissionPF.Margin2 = 260;
			this.qvalTxtPowerTransmissionPF.Name = "qvalTxtPowerTransmissionPF";
			this.qvalTxtPowerTransmissionPF.QValue = null;
			this.qvalTxtPowerTransmissionPF.Size = new System.Drawing.Size(300, 24);
			this.qvalTxtPowerTransmissionPF.TabIndex = 2;
			this.qvalTxtPowerTransmissionPF.TabStop = false;
			// 
			// qvalChkPowerTransmission
			// 
			this.qvalChkPowerTransmission.Caption = "New power transmission lines";
			this.qvalChkPowerTransmission.Location = new System.Drawing.Point(8, 0);
			this.qvalChkPowerTransmission.Name = "qvalChkPowerTransmission";
			this.qvalChkPowerTransmission.QValue = null;
			this.qvalChkPowerTransmission.Size = new System.Drawing.Size(192, 16);
			this.qvalChkPowerTransmission.TabIndex = 0;
			// 
			// frmPowerTransmission
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(338, 200);
			this.Name = "frmPowerTransmission";
			this.Text = "Power transmission";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpPowerTransmission.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
