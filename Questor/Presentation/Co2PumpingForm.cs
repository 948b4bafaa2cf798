/*
 * Edit dialog for a CO2 pumping sub-component, with one Weight text box in the base form's value
 * container, bound to the component's "Weight" property.
 */
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation {
	internal class Co2PumpingForm : frmQValueSubComponentBase {
		public Co2PumpingForm(Co2Pumping pumping, Co2Processing co2Processing) : base(pumping, co2Processing) {
			InitializeComponent();
			// This runs after InitializeComponent, so the alias replaces the designer's "Pumping
			// <n>" placeholder title.
			this.Text = pumping.Alias;
			base.ComponentForSynchronisation = pumping;
			// The cast throws InvalidCastException if the pumping object does not implement
			// IQTechnicalEngine.
			var _technicalEngine = (IQTechnicalEngine)pumping;
			this.qvaltxtWeight.QValue = _technicalEngine.Properties["Weight"];
		}

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.qvaltxtWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.qvaltxtWeight);
			this.qvalcntMain.Size = new System.Drawing.Size(310, 49);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 49);
			this.pnlButtons.Size = new System.Drawing.Size(310, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-1208, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-1129, 8);
			// 
			// qvaltxtWeight
			// 
			this.qvaltxtWeight.Caption = "Weight";
			this.qvaltxtWeight.Location = new System.Drawing.Point(8, 12);
			this.qvaltxtWeight.Name = "qvaltxtWeight";
			this.qvaltxtWeight.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtWeight.TabIndex = 0;
			// 
			// Co2PumpingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(310, 87);
			this.Name = "Co2PumpingForm";
			this.Text = "Pumping <n>";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private System.ComponentModel.IContainer components;
		private QValueControls.QValueTextBox qvaltxtWeight;
	}
}
