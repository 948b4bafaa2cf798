namespace RalnoTo.Questor.Presentation.ChemicalInjection
{
    partial class ctlChemicalInjectionSystem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.qvalcntSystem = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.lblChemicalName = new System.Windows.Forms.Label();
            this.qvaltxtSystemWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtStorageCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboDosageLevel = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtDosageRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntSystem
            // 
            this.qvalcntSystem.ComponentForSynchronisation = null;
            this.qvalcntSystem.ComponentForUnlockAll = null;
            this.qvalcntSystem.Controls.Add(this.lblChemicalName);
            this.qvalcntSystem.Controls.Add(this.qvaltxtSystemWeight);
            this.qvalcntSystem.Controls.Add(this.qvaltxtStorageCapacity);
            this.qvalcntSystem.Controls.Add(this.qvalcboDosageLevel);
            this.qvalcntSystem.Controls.Add(this.qvaltxtDosageRate);
            this.qvalcntSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qvalcntSystem.Location = new System.Drawing.Point(0, 0);
            this.qvalcntSystem.Name = "qvalcntSystem";
            this.qvalcntSystem.QValue = null;
            this.qvalcntSystem.Size = new System.Drawing.Size(633, 25);
            this.qvalcntSystem.TabIndex = 0;
            this.qvalcntSystem.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntSystem_ValueChanged);
            this.qvalcntSystem.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntSystem_LockStatusChanged);
            // 
            // lblChemicalName
            // 
            this.lblChemicalName.AutoSize = true;
            this.lblChemicalName.Location = new System.Drawing.Point(3, 2);
            this.lblChemicalName.Name = "lblChemicalName";
            this.lblChemicalName.Size = new System.Drawing.Size(79, 13);
            this.lblChemicalName.TabIndex = 0;
            this.lblChemicalName.Text = "Chemical name";
            // 
            // qvaltxtSystemWeight
            // 
            this.qvaltxtSystemWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.qvaltxtSystemWeight.Caption = "";
            this.qvaltxtSystemWeight.Location = new System.Drawing.Point(520, 0);
            this.qvaltxtSystemWeight.Margin1 = 15;
            this.qvaltxtSystemWeight.Margin2 = 80;
            this.qvaltxtSystemWeight.Name = "qvaltxtSystemWeight";
            this.qvaltxtSystemWeight.QValue = null;
            this.qvaltxtSystemWeight.Size = new System.Drawing.Size(110, 24);
            this.qvaltxtSystemWeight.TabIndex = 4;
            // 
            // qvaltxtStorageCapacity
            // 
            this.qvaltxtStorageCapacity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.qvaltxtStorageCapacity.Caption = "";
            this.qvaltxtStorageCapacity.Location = new System.Drawing.Point(404, 0);
            this.qvaltxtStorageCapacity.Margin1 = 15;
            this.qvaltxtStorageCapacity.Margin2 = 80;
            this.qvaltxtStorageCapacity.Name = "qvaltxtStorageCapacity";
            this.qvaltxtStorageCapacity.QValue = null;
            this.qvaltxtStorageCapacity.Size = new System.Drawing.Size(110, 24);
            this.qvaltxtStorageCapacity.TabIndex = 3;
            // 
            // qvalcboDosageLevel
            // 
            this.qvalcboDosageLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.qvalcboDosageLevel.Caption = "";
            this.qvalcboDosageLevel.Location = new System.Drawing.Point(178, 1);
            this.qvalcboDosageLevel.Margin1 = 20;
            this.qvalcboDosageLevel.Margin2 = 100;
            this.qvalcboDosageLevel.Name = "qvalcboDosageLevel";
            this.qvalcboDosageLevel.QValue = null;
            this.qvalcboDosageLevel.Size = new System.Drawing.Size(104, 24);
            this.qvalcboDosageLevel.TabIndex = 1;
            this.qvalcboDosageLevel.UseEnumeration = false;
            // 
            // qvaltxtDosageRate
            // 
            this.qvaltxtDosageRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.qvaltxtDosageRate.Caption = "";
            this.qvaltxtDosageRate.Location = new System.Drawing.Point(288, 0);
            this.qvaltxtDosageRate.Margin1 = 15;
            this.qvaltxtDosageRate.Margin2 = 80;
            this.qvaltxtDosageRate.Name = "qvaltxtDosageRate";
            this.qvaltxtDosageRate.QValue = null;
            this.qvaltxtDosageRate.Size = new System.Drawing.Size(110, 24);
            this.qvaltxtDosageRate.TabIndex = 2;
            // 
            // ctlChemicalInjectionSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.qvalcntSystem);
            this.Name = "ctlChemicalInjectionSystem";
            this.Size = new System.Drawing.Size(633, 25);
            this.qvalcntSystem.ResumeLayout(false);
            this.qvalcntSystem.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RalnoTo.Questor.Presentation.QValueControls.QValueContainer qvalcntSystem;
        private System.Windows.Forms.Label lblChemicalName;
        private QValueControls.QValueTextBox qvaltxtSystemWeight;
        private QValueControls.QValueTextBox qvaltxtStorageCapacity;
        private QValueControls.QValueComboBox qvalcboDosageLevel;
        private QValueControls.QValueTextBox qvaltxtDosageRate;

    }
}
