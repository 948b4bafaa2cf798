using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation
{
    partial class Co2StreamForm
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
			this.qvaltxtFlow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCo2Percent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMassFlow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			base.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			this.qvalcntMain.Controls.Add(this.qvaltxtCo2Percent);
			this.qvalcntMain.Controls.Add(this.qvaltxtPressure);
			this.qvalcntMain.Controls.Add(this.qvaltxtTemperature);
			this.qvalcntMain.Controls.Add(this.qvaltxtMassFlow);
			this.qvalcntMain.Controls.Add(this.qvaltxtFlow);
			this.qvalcntMain.Size = new System.Drawing.Size(310, 169);
			this.pnlButtons.Location = new System.Drawing.Point(0, 169);
			this.pnlButtons.Size = new System.Drawing.Size(310, 38);
			this.cmdOK.Location = new System.Drawing.Point(-998, 8);
			this.cmdCancel.Location = new System.Drawing.Point(-919, 8);
			this.qvaltxtFlow.Caption = "Flow";
			this.qvaltxtFlow.Location = new System.Drawing.Point(8, 12);
			this.qvaltxtFlow.Name = "qvaltxtFlow";
			this.qvaltxtFlow.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtFlow.TabIndex = 0;
			this.qvaltxtMassFlow.Caption = "Mass flow";
			this.qvaltxtMassFlow.Location = new System.Drawing.Point(8, 42);
			this.qvaltxtMassFlow.Name = "qvaltxtMassFlow";
			this.qvaltxtMassFlow.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtMassFlow.TabIndex = 1;
			this.qvaltxtTemperature.Caption = "Temperature";
			this.qvaltxtTemperature.Location = new System.Drawing.Point(8, 72);
			this.qvaltxtTemperature.Name = "qvaltxtTemperature";
			this.qvaltxtTemperature.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtTemperature.TabIndex = 2;
			this.qvaltxtPressure.Caption = "Pressure";
			this.qvaltxtPressure.Location = new System.Drawing.Point(8, 102);
			this.qvaltxtPressure.Name = "qvaltxtPressure";
			this.qvaltxtPressure.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtPressure.TabIndex = 3;
			this.qvaltxtCo2Percent.Caption = "CO2";
			this.qvaltxtCo2Percent.Location = new System.Drawing.Point(8, 132);
			this.qvaltxtCo2Percent.Name = "qvaltxtCo2Percent";
			this.qvaltxtCo2Percent.Size = new System.Drawing.Size(292, 24);
			this.qvaltxtCo2Percent.TabIndex = 4;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(310, 207);
			this.Name = "Co2StreamForm";
			this.Text = "Stream <n>";
			this.qvalcntMain.ResumeLayout(false);
			base.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private QValueControls.QValueTextBox qvaltxtFlow;
		private QValueControls.QValueTextBox qvaltxtCo2Percent;
		private QValueControls.QValueTextBox qvaltxtPressure;
		private QValueControls.QValueTextBox qvaltxtTemperature;
		private QValueControls.QValueTextBox qvaltxtMassFlow;
	}
}
