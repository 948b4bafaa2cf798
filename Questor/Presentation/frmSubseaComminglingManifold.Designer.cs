namespace RalnoTo.Questor.Presentation
{
    partial class frmSubseaComminglingManifold
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
	        this.gbManifold = new System.Windows.Forms.GroupBox();
	        this.qvalchkSdu = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
	        this.qvalchkHipps = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
	        this.qvalcboTerminationTypeSpecific = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
	        this.qvaltxtRiserLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
	        this.qvaltxtRiserSystem = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
	        this.qvaltxtManifoldWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
	        this.gbMultiphasePumping = new System.Windows.Forms.GroupBox();
	        this.qvalchkMultiphasePumping = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
	        this.cmpcmdMultiphasePumping = new RalnoTo.Questor.CoreUI.SubComponentButton();
	        this.qvalcntMain.SuspendLayout();
	        this.pnlButtons.SuspendLayout();
	        this.gbManifold.SuspendLayout();
	        this.gbMultiphasePumping.SuspendLayout();
	        this.SuspendLayout();
	        // 
	        // qvalcntMain
	        // 
	        this.qvalcntMain.Controls.Add(this.gbMultiphasePumping);
	        this.qvalcntMain.Controls.Add(this.gbManifold);
	        this.qvalcntMain.Size = new System.Drawing.Size(291, 165);
	        // 
	        // pnlButtons
	        // 
	        this.pnlButtons.Location = new System.Drawing.Point(0, 165);
	        this.pnlButtons.Size = new System.Drawing.Size(291, 38);
	        // 
	        // cmdOK
	        // 
	        this.cmdOK.Location = new System.Drawing.Point(-327, 8);
	        // 
	        // cmdCancel
	        // 
	        this.cmdCancel.Location = new System.Drawing.Point(-247, 8);
	        // 
	        // gbManifold
	        // 
	        this.gbManifold.Controls.Add(this.qvalchkSdu);
	        this.gbManifold.Controls.Add(this.qvalchkHipps);
	        this.gbManifold.Controls.Add(this.qvalcboTerminationTypeSpecific);
	        this.gbManifold.Controls.Add(this.qvaltxtRiserLength);
	        this.gbManifold.Controls.Add(this.qvaltxtRiserSystem);
	        this.gbManifold.Controls.Add(this.qvaltxtManifoldWaterDepth);
	        this.gbManifold.FlatStyle = System.Windows.Forms.FlatStyle.System;
	        this.gbManifold.Location = new System.Drawing.Point(8, 4);
	        this.gbManifold.Name = "gbManifold";
	        this.gbManifold.Size = new System.Drawing.Size(275, 87);
	        this.gbManifold.TabIndex = 0;
	        this.gbManifold.TabStop = false;
	        // 
	        // qvalchkSdu
	        // 
	        this.qvalchkSdu.Caption = "Subsea distribution unit";
	        this.qvalchkSdu.Location = new System.Drawing.Point(12, 62);
	        this.qvalchkSdu.Name = "qvalchkSdu";
	        this.qvalchkSdu.Size = new System.Drawing.Size(174, 20);
	        this.qvalchkSdu.TabIndex = 3;
	        // 
	        // qvalchkHipps
	        // 
	        this.qvalchkHipps.Caption = "HIPPS";
	        this.qvalchkHipps.Location = new System.Drawing.Point(12, 42);
	        this.qvalchkHipps.Name = "qvalchkHipps";
	        this.qvalchkHipps.Size = new System.Drawing.Size(174, 20);
	        this.qvalchkHipps.TabIndex = 2;
	        // 
	        // qvalcboTerminationTypeSpecific
	        // 
	        this.qvalcboTerminationTypeSpecific.Caption = "Sub-type";
	        this.qvalcboTerminationTypeSpecific.Location = new System.Drawing.Point(12, 96);
	        this.qvalcboTerminationTypeSpecific.Margin1 = 110;
	        this.qvalcboTerminationTypeSpecific.Name = "qvalcboTerminationTypeSpecific";
	        this.qvalcboTerminationTypeSpecific.Size = new System.Drawing.Size(258, 24);
	        this.qvalcboTerminationTypeSpecific.TabIndex = 3;
	        this.qvalcboTerminationTypeSpecific.UseEnumeration = false;
	        // 
	        // qvaltxtRiserLength
	        // 
	        this.qvaltxtRiserLength.Caption = "Riser length";
	        this.qvaltxtRiserLength.Location = new System.Drawing.Point(12, 148);
	        this.qvaltxtRiserLength.Margin1 = 110;
	        this.qvaltxtRiserLength.Margin2 = 160;
	        this.qvaltxtRiserLength.Name = "qvaltxtRiserLength";
	        this.qvaltxtRiserLength.Size = new System.Drawing.Size(228, 24);
	        this.qvaltxtRiserLength.TabIndex = 5;
	        // 
	        // qvaltxtRiserSystem
	        // 
	        this.qvaltxtRiserSystem.Caption = "Riser systems";
	        this.qvaltxtRiserSystem.Location = new System.Drawing.Point(12, 122);
	        this.qvaltxtRiserSystem.Margin1 = 110;
	        this.qvaltxtRiserSystem.Margin2 = 160;
	        this.qvaltxtRiserSystem.Name = "qvaltxtRiserSystem";
	        this.qvaltxtRiserSystem.Size = new System.Drawing.Size(228, 24);
	        this.qvaltxtRiserSystem.TabIndex = 4;
	        // 
	        // qvaltxtManifoldWaterDepth
	        // 
	        this.qvaltxtManifoldWaterDepth.Caption = "Water depth";
	        this.qvaltxtManifoldWaterDepth.Location = new System.Drawing.Point(12, 18);
	        this.qvaltxtManifoldWaterDepth.Margin1 = 110;
	        this.qvaltxtManifoldWaterDepth.Margin2 = 160;
	        this.qvaltxtManifoldWaterDepth.Name = "qvaltxtManifoldWaterDepth";
	        this.qvaltxtManifoldWaterDepth.Size = new System.Drawing.Size(228, 24);
	        this.qvaltxtManifoldWaterDepth.TabIndex = 1;
	        // 
	        // gbMultiphasePumping
	        // 
	        this.gbMultiphasePumping.Controls.Add(this.qvalchkMultiphasePumping);
	        this.gbMultiphasePumping.Controls.Add(this.cmpcmdMultiphasePumping);
	        this.gbMultiphasePumping.Location = new System.Drawing.Point(8, 100);
	        this.gbMultiphasePumping.Name = "gbMultiphasePumping";
	        this.gbMultiphasePumping.Size = new System.Drawing.Size(275, 57);
	        this.gbMultiphasePumping.TabIndex = 4;
	        this.gbMultiphasePumping.TabStop = false;
	        this.gbMultiphasePumping.Text = "Multiphase pumping";
	        // 
	        // qvalchkMultiphasePumping
	        // 
	        this.qvalchkMultiphasePumping.Caption = "";
	        this.qvalchkMultiphasePumping.Location = new System.Drawing.Point(146, 0);
	        this.qvalchkMultiphasePumping.Name = "qvalchkMultiphasePumping";
	        this.qvalchkMultiphasePumping.Size = new System.Drawing.Size(40, 18);
	        this.qvalchkMultiphasePumping.TabIndex = 0;
	        this.qvalchkMultiphasePumping.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalchkMultiphasePumping_ValueChanged);
	        this.qvalchkMultiphasePumping.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalchkMultiphasePumping_LockStatusChanged);
	        // 
	        // cmpcmdMultiphasePumping
	        // 
	        this.cmpcmdMultiphasePumping.Caption = "Multiphase pump properties";
	        this.cmpcmdMultiphasePumping.Location = new System.Drawing.Point(18, 24);
	        this.cmpcmdMultiphasePumping.MinimumSize = new System.Drawing.Size(120, 20);
	        this.cmpcmdMultiphasePumping.Name = "cmpcmdMultiphasePumping";
	        this.cmpcmdMultiphasePumping.Size = new System.Drawing.Size(173, 20);
	        this.cmpcmdMultiphasePumping.TabIndex = 1;
	        this.cmpcmdMultiphasePumping.TabStop = false;
	        this.cmpcmdMultiphasePumping.Click += new System.EventHandler(this.cmpcmdMultiphasePumping_Click);
	        // 
	        // frmSubseaComminglingManifold
	        // 
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.ClientSize = new System.Drawing.Size(291, 203);
	        this.Name = "frmSubseaComminglingManifold";
	        this.Text = "frmSubseaComminglingManifold";
	        this.qvalcntMain.ResumeLayout(false);
	        this.pnlButtons.ResumeLayout(false);
	        this.gbManifold.ResumeLayout(false);
	        this.gbMultiphasePumping.ResumeLayout(false);
	        this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbManifold;
        private QValueControls.QValueTextBox qvaltxtRiserSystem;
        private QValueControls.QValueTextBox qvaltxtRiserLength;
        private QValueControls.QValueTextBox qvaltxtManifoldWaterDepth;
		private QValueControls.QValueComboBox qvalcboTerminationTypeSpecific;
		private QValueControls.QValueCheckBox qvalchkHipps;
	    private QValueControls.QValueCheckBox qvalchkSdu;
	    private System.Windows.Forms.GroupBox gbMultiphasePumping;
	    private QValueControls.QValueCheckBox qvalchkMultiphasePumping;
	    private CoreUI.SubComponentButton cmpcmdMultiphasePumping;
    }
}
