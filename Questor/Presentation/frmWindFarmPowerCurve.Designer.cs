using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
    partial class frmWindFarmPowerCurve
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpWeibull;
        private QValueTextBox qvaltxtScaleParameter;
        private QValueTextBox qvaltxtShapeParameter;
        private QValueTextBox qvaltxtMeanWindSpeed;
        private QValueTableByColumn qvaltblPowerCurve;
        private QValueChart qvalchtPowerCurve;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.qvaltxtMeanWindSpeed = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtScaleParameter = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtShapeParameter = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpWeibull = new System.Windows.Forms.GroupBox();
            this.qvaltblPowerCurve = new RalnoTo.Questor.Presentation.QValueControls.QValueTableByColumn();
            this.qvalchtPowerCurve = new RalnoTo.Questor.Presentation.QValueControls.QValueChart();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpWeibull.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.qvalchtPowerCurve);
            this.qvalcntMain.Controls.Add(this.qvaltblPowerCurve);
            this.qvalcntMain.Controls.Add(this.grpWeibull);
            this.qvalcntMain.Controls.Add(this.qvaltxtMeanWindSpeed);
            this.qvalcntMain.Size = new System.Drawing.Size(934, 473);
            this.qvalcntMain.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 473);
            this.pnlButtons.Size = new System.Drawing.Size(934, 38);
            this.pnlButtons.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(4039, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(4118, 8);
            // 
            // qvaltxtMeanWindSpeed
            // 
            this.qvaltxtMeanWindSpeed.Caption = "Annual mean wind speed at hub height";
            this.qvaltxtMeanWindSpeed.Location = new System.Drawing.Point(8, 31);
            this.qvaltxtMeanWindSpeed.Margin1 = 200;
            this.qvaltxtMeanWindSpeed.Margin2 = 275;
            this.qvaltxtMeanWindSpeed.Name = "qvaltxtMeanWindSpeed";
            this.qvaltxtMeanWindSpeed.Size = new System.Drawing.Size(324, 24);
            this.qvaltxtMeanWindSpeed.TabIndex = 0;
            // 
            // qvaltxtScaleParameter
            // 
            this.qvaltxtScaleParameter.Caption = "Scale parameter";
            this.qvaltxtScaleParameter.Location = new System.Drawing.Point(10, 19);
            this.qvaltxtScaleParameter.Name = "qvaltxtScaleParameter";
            this.qvaltxtScaleParameter.Size = new System.Drawing.Size(271, 24);
            this.qvaltxtScaleParameter.TabIndex = 0;
            // 
            // qvaltxtShapeParameter
            // 
            this.qvaltxtShapeParameter.Caption = "Shape parameter";
            this.qvaltxtShapeParameter.Location = new System.Drawing.Point(287, 19);
            this.qvaltxtShapeParameter.Name = "qvaltxtShapeParameter";
            this.qvaltxtShapeParameter.Size = new System.Drawing.Size(231, 24);
            this.qvaltxtShapeParameter.TabIndex = 1;
            // 
            // grpWeibull
            // 
            this.grpWeibull.Controls.Add(this.qvaltxtScaleParameter);
            this.grpWeibull.Controls.Add(this.qvaltxtShapeParameter);
            this.grpWeibull.Location = new System.Drawing.Point(403, 12);
            this.grpWeibull.Name = "grpWeibull";
            this.grpWeibull.Size = new System.Drawing.Size(519, 56);
            this.grpWeibull.TabIndex = 1;
            this.grpWeibull.TabStop = false;
            this.grpWeibull.Text = "Weibull wind distribution model";
            // 
            // qvaltblPowerCurve
            // 
            this.qvaltblPowerCurve.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.qvaltblPowerCurve.Location = new System.Drawing.Point(8, 74);
            this.qvaltblPowerCurve.Name = "qvaltblPowerCurve";
            this.qvaltblPowerCurve.Size = new System.Drawing.Size(390, 393);
            this.qvaltblPowerCurve.TabIndex = 2;
            this.qvaltblPowerCurve.UnitChanged += new RalnoTo.Questor.Presentation.QValueControls.UnitChangedEventHandler(this.qvaltblPowerCurve_UnitChanged);
            this.qvaltblPowerCurve.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltblPowerCurve_ValueChanged);
            this.qvaltblPowerCurve.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvaltblPowerCurve_LockStatusChanged);
            // 
            // qvalchtPowerCurve
            // 
            this.qvalchtPowerCurve.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.qvalchtPowerCurve.Location = new System.Drawing.Point(404, 74);
            this.qvalchtPowerCurve.Name = "qvalchtPowerCurve";
            this.qvalchtPowerCurve.Size = new System.Drawing.Size(519, 393);
            this.qvalchtPowerCurve.TabIndex = 3;
            // 
            // frmWindFarmPowerCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 511);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(950, 550);
            this.Name = "frmWindFarmPowerCurve";
            this.Text = "Power curve";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpWeibull.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
