namespace RalnoTo.Questor.Presentation.ProjectCosts
{
    partial class frmProjectCostItemsDetails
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
            this.qvalContainer = new RalnoTo.Questor.Presentation.ProjectCosts.ProjectCostsCustomControls.ProjectCostItemDetailsControl();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlButtons
            //
            this.pnlButtons.Location = new System.Drawing.Point(0, 125);
            this.pnlButtons.Size = new System.Drawing.Size(503, 38);
            //
            // cmdOK
            //
            this.cmdOK.Location = new System.Drawing.Point(337, 6);
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(416, 6);
            //
            // qvalContainer
            //
            this.qvalContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qvalContainer.Location = new System.Drawing.Point(0, 0);
            this.qvalContainer.Name = "qvalContainer";
            this.qvalContainer.Size = new System.Drawing.Size(503, 125);
            this.qvalContainer.TabIndex = 0;
            //
            // frmProjectCostItemsDetails
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 163);
            this.ControlBox = false;
            this.Controls.Add(this.qvalContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProjectCostItemsDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create a new project cost item";
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.qvalContainer, 0);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ProjectCostsCustomControls.ProjectCostItemDetailsControl qvalContainer;
    }
}
