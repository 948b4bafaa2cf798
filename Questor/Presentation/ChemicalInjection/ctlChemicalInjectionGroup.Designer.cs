namespace RalnoTo.Questor.Presentation.ChemicalInjection
{
    partial class ctlChemicalInjectionGroup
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
            this.lblDosageLevel = new System.Windows.Forms.Label();
            this.lblDosageRate = new System.Windows.Forms.Label();
            this.lblStorageCapacity = new System.Windows.Forms.Label();
            this.lblSystemWeight = new System.Windows.Forms.Label();
            this.panChemicalSystems = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblDosageLevel
            // 
            this.lblDosageLevel.AutoSize = true;
            this.lblDosageLevel.Location = new System.Drawing.Point(85, 4);
            this.lblDosageLevel.Name = "lblDosageLevel";
            this.lblDosageLevel.Size = new System.Drawing.Size(69, 13);
            this.lblDosageLevel.TabIndex = 0;
            this.lblDosageLevel.Text = "Dosage level";
            // 
            // lblDosageRate
            // 
            this.lblDosageRate.AutoSize = true;
            this.lblDosageRate.Location = new System.Drawing.Point(172, 4);
            this.lblDosageRate.Name = "lblDosageRate";
            this.lblDosageRate.Size = new System.Drawing.Size(65, 13);
            this.lblDosageRate.TabIndex = 0;
            this.lblDosageRate.Text = "Dosage rate";
            // 
            // lblStorageCapacity
            // 
            this.lblStorageCapacity.AutoSize = true;
            this.lblStorageCapacity.Location = new System.Drawing.Point(243, 4);
            this.lblStorageCapacity.Name = "lblStorageCapacity";
            this.lblStorageCapacity.Size = new System.Drawing.Size(87, 13);
            this.lblStorageCapacity.TabIndex = 0;
            this.lblStorageCapacity.Text = "Storage capacity";
            // 
            // lblSystemWeight
            // 
            this.lblSystemWeight.AutoSize = true;
            this.lblSystemWeight.Location = new System.Drawing.Point(336, 4);
            this.lblSystemWeight.Name = "lblSystemWeight";
            this.lblSystemWeight.Size = new System.Drawing.Size(75, 13);
            this.lblSystemWeight.TabIndex = 0;
            this.lblSystemWeight.Text = "System weight";
            // 
            // panChemicalSystems
            // 
            this.panChemicalSystems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panChemicalSystems.AutoScroll = true;
            this.panChemicalSystems.Location = new System.Drawing.Point(0, 24);
            this.panChemicalSystems.Name = "panChemicalSystems";
            this.panChemicalSystems.Size = new System.Drawing.Size(610, 221);
            this.panChemicalSystems.TabIndex = 1;
            // 
            // ctlChemicalInjectionGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panChemicalSystems);
            this.Controls.Add(this.lblSystemWeight);
            this.Controls.Add(this.lblStorageCapacity);
            this.Controls.Add(this.lblDosageRate);
            this.Controls.Add(this.lblDosageLevel);
            this.Name = "ctlChemicalInjectionGroup";
            this.Size = new System.Drawing.Size(610, 245);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ctlChemicalInjectionGroup_Layout);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDosageLevel;
        private System.Windows.Forms.Label lblDosageRate;
        private System.Windows.Forms.Label lblStorageCapacity;
        private System.Windows.Forms.Label lblSystemWeight;
        private System.Windows.Forms.Panel panChemicalSystems;

    }
}
