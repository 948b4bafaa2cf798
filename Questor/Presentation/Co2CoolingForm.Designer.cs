using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation
{
    partial class Co2CoolingForm
    {
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			this.qvaltxtWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCoolingDuty = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			base.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			this.qvalcntMain.Controls.Add(this.qvaltxtCoolingDuty);
			this.qvalcntMain.Controls.Add(this.qvaltxtWeight);
			this.qvalcntMain.Size = new System.Drawing.Size(310, 73);
			this.pnlButtons.Location = new System.Drawing.Point(0, 73);
			this.pnlButtons.Size = new System.Drawing.Size(310, 38);
			this.cmdOK.Location = new System.Drawing.Point(-1208, 8);
			this.cmdCancel.Location = new System.Drawing.Point(-1129, 8);
			this.qvaltxtWeight.Caption = "Weight";
			this.qvaltxtWeight.Location = new System.Drawing.Point(8, 12);
			this.qvaltxtWeight.Name = "qvaltxtWeight";
			this.qvaltxtWeight.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtWeight.TabIndex = 0;
			this.qvaltxtCoolingDuty.Caption = "Shell duty";
			this.qvaltxtCoolingDuty.Location = new System.Drawing.Point(8, 42);
			this.qvaltxtCoolingDuty.Name = "qvaltxtCoolingDuty";
			this.qvaltxtCoolingDuty.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtCoolingDuty.TabIndex = 1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(310, 111);
			this.Name = "Co2CoolingForm";
			this.Text = "Cooling <n>";
			this.qvalcntMain.ResumeLayout(false);
			base.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private QValueControls.QValueTextBox qvaltxtWeight;
		private QValueControls.QValueTextBox qvaltxtCoolingDuty;
	}
}
