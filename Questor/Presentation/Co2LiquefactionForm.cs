/*
 * Edit dialog for a CO2 liquefaction sub-component. Two text boxes are stacked in the base form's
 * value container and bound, by property name, to the component's "Weight" and "Cooling duty"
 * properties.
 */
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation {
	internal class Co2LiquefactionForm : frmQValueSubComponentBase {
		public Co2LiquefactionForm(Co2Liquefaction liquefaction, Co2Processing co2Processing) : base(liquefaction, co2Processing) {
			InitializeComponent();
			// This runs after InitializeComponent, so the alias replaces the designer's
			// "Liquefaction <n>" placeholder title.
			this.Text = liquefaction.Alias;
			base.ComponentForSynchronisation = liquefaction;
			// The cast throws InvalidCastException if the liquefaction object does not implement
			// IQTechnicalEngine.
			var _technicalEngine = (IQTechnicalEngine)liquefaction;
			this.qvaltxtWeight.QValue = _technicalEngine.Properties["Weight"];
			this.qvaltxtCoolingDuty.QValue = _technicalEngine.Properties["Cooling duty"];
		}

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.qvaltxtWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCoolingDuty = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.qvaltxtCoolingDuty);
			this.qvalcntMain.Controls.Add(this.qvaltxtWeight);
			this.qvalcntMain.Size = new System.Drawing.Size(310, 73);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 73);
			this.pnlButtons.Size = new System.Drawing.Size(310, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-1418, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-1339, 8);
			// 
			// qvaltxtWeight
			// 
			this.qvaltxtWeight.Caption = "Weight";
			this.qvaltxtWeight.Location = new System.Drawing.Point(8, 12);
			this.qvaltxtWeight.Name = "qvaltxtWeight";
			this.qvaltxtWeight.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtWeight.TabIndex = 0;
			// 
			// qvaltxtCoolingDuty
			// 
			this.qvaltxtCoolingDuty.Caption = "Shell duty";
			this.qvaltxtCoolingDuty.Location = new System.Drawing.Point(8, 42);
			this.qvaltxtCoolingDuty.Name = "qvaltxtCoolingDuty";
			this.qvaltxtCoolingDuty.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtCoolingDuty.TabIndex = 1;
			// 
			// Co2LiquefactionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(310, 111);
			this.Name = "Co2LiquefactionForm";
			this.Text = "Liquefaction <n>";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private System.ComponentModel.IContainer components;
		private QValueControls.QValueTextBox qvaltxtWeight;
		private QValueControls.QValueTextBox qvaltxtCoolingDuty;
	}
}
