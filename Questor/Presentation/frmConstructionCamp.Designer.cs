using log4net;
namespace RalnoTo.Questor.Presentation
{
    partial class frmConstructionCamp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpConstructionCamp = new System.Windows.Forms.GroupBox();
            this.qvalTxtRTFMen = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalTxtRTFDuration = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalTxtRTFMhrs = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalChkConstructionCamp = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.lblRTF = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblOthers = new System.Windows.Forms.Label();
            this.qvalTxtTotalMen = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalTxtOthersMen = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblTF = new System.Windows.Forms.Label();
            this.qvalTxtTFMen = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalTxtTFDuration = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalTxtTFMhrs = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblPF = new System.Windows.Forms.Label();
            this.qvalTxtPFMen = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalTxtWellsMen = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblMen = new System.Windows.Forms.Label();
            this.qvalTxtPFDuration = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalTxtWellsDuration = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblNominalDuration = new System.Windows.Forms.Label();
            this.lblConstructionMhrs = new System.Windows.Forms.Label();
            this.qvalTxtWellsMhrs = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblWellpads = new System.Windows.Forms.Label();
            this.qvalTxtPFMhrs = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpConstructionCamp.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpConstructionCamp);
            this.qvalcntMain.Size = new System.Drawing.Size(514, 261);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 226);
            this.pnlButtons.Size = new System.Drawing.Size(514, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(325, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(406, 8);
            // 
            // grpConstructionCamp
            // 
            this.grpConstructionCamp.Controls.Add(this.qvalTxtRTFMen);
            this.grpConstructionCamp.Controls.Add(this.qvalTxtRTFDuration);
            this.grpConstructionCamp.Controls.Add(this.qvalTxtRTFMhrs);
            this.grpConstructionCamp.Controls.Add(this.lblRTF);
            this.grpConstructionCamp.Controls.Add(this.lblTotal);
            this.grpConstructionCamp.Controls.Add(this.lblOthers);
            this.grpConstructionCamp.Controls.Add(this.qvalTxtTotalMen);
            this.grpConstructionCamp.Controls.Add(this.qvalTxtOthersMen);
            this.grpConstructionCamp.Controls.Add(this.lblTF);
            this.grpConstructionCamp.Controls.Add(this.qvalTxtTFMen);
            this.grpConstructionCamp.Controls.Add(this.qvalTxtTFDuration);
            this.grpConstructionCamp.Controls.Add(this.qvalTxtTFMhrs);
            this.grpConstructionCamp.Controls.Add(this.lblPF);
            this.grpConstructionCamp.Controls.Add(this.qvalTxtPFMen);
            this.grpConstructionCamp.Controls.Add(this.qvalTxtWellsMen);
            this.grpConstructionCamp.Controls.Add(this.lblMen);
            this.grpConstructionCamp.Controls.Add(this.qvalTxtPFDuration);
            this.grpConstructionCamp.Controls.Add(this.qvalTxtWellsDuration);
            this.grpConstructionCamp.Controls.Add(this.lblNominalDuration);
            this.grpConstructionCamp.Controls.Add(this.lblConstructionMhrs);
            this.grpConstructionCamp.Controls.Add(this.qvalTxtWellsMhrs);
            this.grpConstructionCamp.Controls.Add(this.lblWellpads);
            this.grpConstructionCamp.Controls.Add(this.qvalTxtPFMhrs);
            this.grpConstructionCamp.Controls.Add(this.qvalChkConstructionCamp);
            this.grpConstructionCamp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpConstructionCamp.Location = new System.Drawing.Point(8, 8);
            this.grpConstructionCamp.Name = "grpConstructionCamp";
            this.grpConstructionCamp.Size = new System.Drawing.Size(496, 208);
            this.grpConstructionCamp.TabIndex = 1;
            this.grpConstructionCamp.TabStop = false;
            // 
            // qvalTxtRTFMen
            // 
            this.qvalTxtRTFMen.Caption = "";
            this.qvalTxtRTFMen.Location = new System.Drawing.Point(376, 128);
            this.qvalTxtRTFMen.Margin1 = 15;
            this.qvalTxtRTFMen.Margin2 = 70;
            this.qvalTxtRTFMen.Name = "qvalTxtRTFMen";
            this.qvalTxtRTFMen.QValue = null;
            this.qvalTxtRTFMen.Size = new System.Drawing.Size(112, 24);
            this.qvalTxtRTFMen.TabIndex = 12;
            this.qvalTxtRTFMen.TabStop = false;
            // 
            // qvalTxtRTFDuration
            // 
            this.qvalTxtRTFDuration.Caption = "";
            this.qvalTxtRTFDuration.Location = new System.Drawing.Point(256, 128);
            this.qvalTxtRTFDuration.Margin1 = 15;
            this.qvalTxtRTFDuration.Margin2 = 70;
            this.qvalTxtRTFDuration.Name = "qvalTxtRTFDuration";
            this.qvalTxtRTFDuration.QValue = null;
            this.qvalTxtRTFDuration.Size = new System.Drawing.Size(112, 24);
            this.qvalTxtRTFDuration.TabIndex = 11;
            this.qvalTxtRTFDuration.TabStop = false;
            // 
            // qvalTxtRTFMhrs
            // 
            this.qvalTxtRTFMhrs.Caption = "";
            this.qvalTxtRTFMhrs.Location = new System.Drawing.Point(136, 128);
            this.qvalTxtRTFMhrs.Margin1 = 15;
            this.qvalTxtRTFMhrs.Margin2 = 70;
            this.qvalTxtRTFMhrs.Name = "qvalTxtRTFMhrs";
            this.qvalTxtRTFMhrs.QValue = null;
            this.qvalTxtRTFMhrs.Size = new System.Drawing.Size(112, 24);
            this.qvalTxtRTFMhrs.TabIndex = 10;
            this.qvalTxtRTFMhrs.TabStop = false;
            // 
            // qvalChkConstructionCamp
            // 
            this.qvalChkConstructionCamp.Caption = "Construction camp";
            this.qvalChkConstructionCamp.Location = new System.Drawing.Point(8, 0);
            this.qvalChkConstructionCamp.Name = "qvalChkConstructionCamp";
            this.qvalChkConstructionCamp.QValue = null;
            this.qvalChkConstructionCamp.Size = new System.Drawing.Size(136, 16);
            this.qvalChkConstructionCamp.TabIndex = 0;
            // 
            // lblRTF
            // 
            this.lblRTF.Location = new System.Drawing.Point(16, 130);
            this.lblRTF.Name = "lblRTF";
            this.lblRTF.Size = new System.Drawing.Size(112, 16);
            this.lblRTF.TabIndex = 20;
            this.lblRTF.Text = "Regasification facility";
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(280, 176);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(64, 16);
            this.lblTotal.TabIndex = 18;
            this.lblTotal.Text = "Total";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOthers
            // 
            this.lblOthers.Location = new System.Drawing.Point(280, 152);
            this.lblOthers.Name = "lblOthers";
            this.lblOthers.Size = new System.Drawing.Size(90, 24);
            this.lblOthers.TabIndex = 16;
            this.lblOthers.Text = "Others";
            this.lblOthers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // qvalTxtTotalMen
            // 
            this.qvalTxtTotalMen.Caption = "";
            this.qvalTxtTotalMen.Location = new System.Drawing.Point(376, 176);
            this.qvalTxtTotalMen.Margin1 = 15;
            this.qvalTxtTotalMen.Margin2 = 70;
            this.qvalTxtTotalMen.Name = "qvalTxtTotalMen";
            this.qvalTxtTotalMen.QValue = null;
            this.qvalTxtTotalMen.ReadOnly = true;
            this.qvalTxtTotalMen.Size = new System.Drawing.Size(112, 24);
            this.qvalTxtTotalMen.TabIndex = 14;
            this.qvalTxtTotalMen.TabStop = false;
            // 
            // qvalTxtOthersMen
            // 
            this.qvalTxtOthersMen.Caption = "";
            this.qvalTxtOthersMen.Location = new System.Drawing.Point(376, 152);
            this.qvalTxtOthersMen.Margin1 = 15;
            this.qvalTxtOthersMen.Margin2 = 70;
            this.qvalTxtOthersMen.Name = "qvalTxtOthersMen";
            this.qvalTxtOthersMen.QValue = null;
            this.qvalTxtOthersMen.Size = new System.Drawing.Size(112, 24);
            this.qvalTxtOthersMen.TabIndex = 13;
            this.qvalTxtOthersMen.TabStop = false;
            // 
            // lblTF
            // 
            this.lblTF.Location = new System.Drawing.Point(16, 104);
            this.lblTF.Name = "lblTF";
            this.lblTF.Size = new System.Drawing.Size(112, 16);
            this.lblTF.TabIndex = 12;
            this.lblTF.Text = "Terminal facility";
            // 
            // qvalTxtTFMen
            // 
            this.qvalTxtTFMen.Caption = "";
            this.qvalTxtTFMen.Location = new System.Drawing.Point(376, 104);
            this.qvalTxtTFMen.Margin1 = 15;
            this.qvalTxtTFMen.Margin2 = 70;
            this.qvalTxtTFMen.Name = "qvalTxtTFMen";
            this.qvalTxtTFMen.QValue = null;
            this.qvalTxtTFMen.Size = new System.Drawing.Size(112, 24);
            this.qvalTxtTFMen.TabIndex = 9;
            this.qvalTxtTFMen.TabStop = false;
            // 
            // qvalTxtTFDuration
            // 
            this.qvalTxtTFDuration.Caption = "";
            this.qvalTxtTFDuration.Location = new System.Drawing.Point(256, 104);
            this.qvalTxtTFDuration.Margin1 = 15;
            this.qvalTxtTFDuration.Margin2 = 70;
            this.qvalTxtTFDuration.Name = "qvalTxtTFDuration";
            this.qvalTxtTFDuration.QValue = null;
            this.qvalTxtTFDuration.Size = new System.Drawing.Size(112, 24);
            this.qvalTxtTFDuration.TabIndex = 8;
            this.qvalTxtTFDuration.TabStop = false;
            // 
            // qvalTxtTFMhrs
            // 
            this.qvalTxtTFMhrs.Caption = "";
            this.qvalTxtTFMhrs.Location = new System.Drawing.Point(136, 104);
            this.qvalTxtTFMhrs.Margin1 = 15;
            this.qvalTxtTFMhrs.Margin2 = 70;
            this.qvalTxtTFMhrs.Name = "qvalTxtTFMhrs";
            this.qvalTxtTFMhrs.QValue = null;
            this.qvalTxtTFMhrs.Size = new System.Drawing.Size(112, 24);
            this.qvalTxtTFMhrs.TabIndex = 7;
            this.qvalTxtTFMhrs.TabStop = false;
            // 
            // lblPF
            // 
            this.lblPF.Location = new System.Drawing.Point(16, 80);
            this.lblPF.Name = "lblPF";
            this.lblPF.Size = new System.Drawing.Size(112, 16);
            this.lblPF.TabIndex = 8;
            this.lblPF.Text = "Production facility";
            // 
            // qvalTxtPFMen
            // 
            this.qvalTxtPFMen.Caption = "";
            this.qvalTxtPFMen.Location = new System.Drawing.Point(376, 80);
            this.qvalTxtPFMen.Margin1 = 15;
            this.qvalTxtPFMen.Margin2 = 70;
            this.qvalTxtPFMen.Name = "qvalTxtPFMen";
            this.qvalTxtPFMen.QValue = null;
            this.qvalTxtPFMen.Size = new System.Drawing.Size(112, 24);
            this.qvalTxtPFMen.TabIndex = 6;
            this.qvalTxtPFMen.TabStop = false;
            // 
            // qvalTxtWellsMen
            // 
            this.qvalTxtWellsMen.Caption = "";
            this.qvalTxtWellsMen.Location = new System.Drawing.Point(376, 56);
            this.qvalTxtWellsMen.Margin1 = 15;
            this.qvalTxtWellsMen.Margin2 = 70;
            this.qvalTxtWellsMen.Name = "qvalTxtWellsMen";
            this.qvalTxtWellsMen.QValue = null;
            this.qvalTxtWellsMen.Size = new System.Drawing.Size(112, 24);
            this.qvalTxtWellsMen.TabIndex = 3;
            this.qvalTxtWellsMen.TabStop = false;
            // 
            // lblMen
            // 
            this.lblMen.Location = new System.Drawing.Point(384, 16);
            this.lblMen.Name = "lblMen";
            this.lblMen.Size = new System.Drawing.Size(80, 32);
            this.lblMen.TabIndex = 3;
            this.lblMen.Text = "Number of men";
            this.lblMen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // qvalTxtPFDuration
            // 
            this.qvalTxtPFDuration.Caption = "";
            this.qvalTxtPFDuration.Location = new System.Drawing.Point(256, 80);
            this.qvalTxtPFDuration.Margin1 = 15;
            this.qvalTxtPFDuration.Margin2 = 70;
            this.qvalTxtPFDuration.Name = "qvalTxtPFDuration";
            this.qvalTxtPFDuration.QValue = null;
            this.qvalTxtPFDuration.Size = new System.Drawing.Size(112, 24);
            this.qvalTxtPFDuration.TabIndex = 5;
            this.qvalTxtPFDuration.TabStop = false;
            // 
            // qvalTxtWellsDuration
            // 
            this.qvalTxtWellsDuration.Caption = "";
            this.qvalTxtWellsDuration.Location = new System.Drawing.Point(256, 56);
            this.qvalTxtWellsDuration.Margin1 = 15;
            this.qvalTxtWellsDuration.Margin2 = 70;
            this.qvalTxtWellsDuration.Name = "qvalTxtWellsDuration";
            this.qvalTxtWellsDuration.QValue = null;
            this.qvalTxtWellsDuration.Size = new System.Drawing.Size(112, 24);
            this.qvalTxtWellsDuration.TabIndex = 2;
            this.qvalTxtWellsDuration.TabStop = false;
            // 
            // lblNominalDuration
            // 
            this.lblNominalDuration.Location = new System.Drawing.Point(264, 16);
            this.lblNominalDuration.Name = "lblNominalDuration";
            this.lblNominalDuration.Size = new System.Drawing.Size(80, 32);
            this.lblNominalDuration.TabIndex = 2;
            this.lblNominalDuration.Text = "Nominal duration";
            this.lblNominalDuration.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblConstructionMhrs
            // 
            this.lblConstructionMhrs.Location = new System.Drawing.Point(144, 16);
            this.lblConstructionMhrs.Name = "lblConstructionMhrs";
            this.lblConstructionMhrs.Size = new System.Drawing.Size(96, 32);
            this.lblConstructionMhrs.TabIndex = 1;
            this.lblConstructionMhrs.Text = "Construction manhours (x000)";
            this.lblConstructionMhrs.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // qvalTxtWellsMhrs
            // 
            this.qvalTxtWellsMhrs.Caption = "";
            this.qvalTxtWellsMhrs.Location = new System.Drawing.Point(136, 56);
            this.qvalTxtWellsMhrs.Margin1 = 15;
            this.qvalTxtWellsMhrs.Margin2 = 70;
            this.qvalTxtWellsMhrs.Name = "qvalTxtWellsMhrs";
            this.qvalTxtWellsMhrs.QValue = null;
            this.qvalTxtWellsMhrs.Size = new System.Drawing.Size(112, 24);
            this.qvalTxtWellsMhrs.TabIndex = 1;
            this.qvalTxtWellsMhrs.TabStop = false;
            // 
            // lblWellpads
            // 
            this.lblWellpads.Location = new System.Drawing.Point(16, 56);
            this.lblWellpads.Name = "lblWellpads";
            this.lblWellpads.Size = new System.Drawing.Size(112, 16);
            this.lblWellpads.TabIndex = 4;
            this.lblWellpads.Text = "Wellpads";
            // 
            // qvalTxtPFMhrs
            // 
            this.qvalTxtPFMhrs.Caption = "";
            this.qvalTxtPFMhrs.Location = new System.Drawing.Point(136, 80);
            this.qvalTxtPFMhrs.Margin1 = 15;
            this.qvalTxtPFMhrs.Margin2 = 70;
            this.qvalTxtPFMhrs.Name = "qvalTxtPFMhrs";
            this.qvalTxtPFMhrs.QValue = null;
            this.qvalTxtPFMhrs.Size = new System.Drawing.Size(112, 24);
            this.qvalTxtPFMhrs.TabIndex = 4;
            this.qvalTxtPFMhrs.TabStop = false;
            // 
            // frmConstructionCamp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(514, 264);
            this.Name = "frmConstructionCamp";
            this.Text = "Construction camp";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpConstructionCamp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
