namespace RalnoTo.Questor.Presentation.ChemicalInjection
{
    partial class frmChemicalInjection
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
            this.qvaltxtTotalWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.tabGroups = new System.Windows.Forms.TabControl();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.tabGroups);
            this.qvalcntMain.Controls.Add(this.qvaltxtTotalWeight);
            this.qvalcntMain.Size = new System.Drawing.Size(748, 312);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 312);
            this.pnlButtons.Size = new System.Drawing.Size(748, 38);
            this.cmdOK.Location = new System.Drawing.Point(2613, 8);
            this.cmdCancel.Location = new System.Drawing.Point(2692, 8);
            // 
            // qvaltxtTotalWeight
            // 
            this.qvaltxtTotalWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.qvaltxtTotalWeight.Caption = "Total chemical injection weight";
            this.qvaltxtTotalWeight.Location = new System.Drawing.Point(433, 282);
            this.qvaltxtTotalWeight.Margin1 = 185;
            this.qvaltxtTotalWeight.Margin2 = 250;
            this.qvaltxtTotalWeight.Name = "qvaltxtTotalWeight";
            this.qvaltxtTotalWeight.QValue = null;
            this.qvaltxtTotalWeight.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtTotalWeight.TabIndex = 1;
            // 
            // tabGroups
            // 
            this.tabGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabGroups.Location = new System.Drawing.Point(4, 4);
            this.tabGroups.Name = "tabGroups";
            this.tabGroups.SelectedIndex = 0;
            this.tabGroups.Size = new System.Drawing.Size(741, 272);
            this.tabGroups.TabIndex = 0;
            // 
            // frmChemicalInjection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(748, 350);
            this.Name = "frmChemicalInjection";
            this.Text = "Chemical injection and storage";
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.frmChemicalInjection_Layout);
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTotalWeight;
        private System.Windows.Forms.TabControl tabGroups;

    }
}
