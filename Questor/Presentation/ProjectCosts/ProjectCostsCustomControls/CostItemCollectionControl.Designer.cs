namespace RalnoTo.Questor.Presentation.ProjectCosts.ProjectCostsCustomControls
{
    partial class CostItemCollectionControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHeader = new System.Windows.Forms.GroupBox();
            this.panelContent = new System.Windows.Forms.FlowLayoutPanel();
            this.projectCostItemControl1 = new ProjectCostItemControl();
            this.projectCostItemControl2 = new ProjectCostItemControl();
            this.projectCostItemControl3 = new ProjectCostItemControl();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.buttonAddCostItem = new System.Windows.Forms.Button();
            this.buttonManageCostItems = new System.Windows.Forms.Button();
            this.buttonCreateNew = new System.Windows.Forms.Button();
            this.projectCostItemControl4 = new ProjectCostItemControl();
            this.panelHeader.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.panelContent);
            this.panelHeader.Controls.Add(this.panelFooter);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Padding = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.panelHeader.Size = new System.Drawing.Size(726, 197);
            this.panelHeader.TabIndex = 0;
            this.panelHeader.TabStop = false;
            this.panelHeader.Text = "Pre-sanction costs";
            // 
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.Controls.Add(this.projectCostItemControl1);
            this.panelContent.Controls.Add(this.projectCostItemControl2);
            this.panelContent.Controls.Add(this.projectCostItemControl3);
            this.panelContent.Controls.Add(this.projectCostItemControl4);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panelContent.Location = new System.Drawing.Point(3, 23);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(720, 132);
            this.panelContent.TabIndex = 1;
            this.panelContent.WrapContents = false;
            // 
            // projectCostItemControl1
            // 
            this.projectCostItemControl1.Location = new System.Drawing.Point(0, 0);
            this.projectCostItemControl1.Margin = new System.Windows.Forms.Padding(0);
            this.projectCostItemControl1.Name = "projectCostItemControl1";
            this.projectCostItemControl1.Size = new System.Drawing.Size(701, 33);
            this.projectCostItemControl1.TabIndex = 0;
            // 
            // projectCostItemControl2
            // 
            this.projectCostItemControl2.Location = new System.Drawing.Point(0, 33);
            this.projectCostItemControl2.Margin = new System.Windows.Forms.Padding(0);
            this.projectCostItemControl2.Name = "projectCostItemControl2";
            this.projectCostItemControl2.Size = new System.Drawing.Size(701, 33);
            this.projectCostItemControl2.TabIndex = 1;
            // 
            // projectCostItemControl3
            // 
            this.projectCostItemControl3.Location = new System.Drawing.Point(0, 66);
            this.projectCostItemControl3.Margin = new System.Windows.Forms.Padding(0);
            this.projectCostItemControl3.Name = "projectCostItemControl3";
            this.projectCostItemControl3.Size = new System.Drawing.Size(701, 33);
            this.projectCostItemControl3.TabIndex = 2;
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.buttonAddCostItem);
            this.panelFooter.Controls.Add(this.buttonManageCostItems);
            this.panelFooter.Controls.Add(this.buttonCreateNew);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panelFooter.Location = new System.Drawing.Point(3, 155);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(720, 39);
            this.panelFooter.TabIndex = 2;
            // 
            // buttonAddCostItem
            // 
            this.buttonAddCostItem.AutoSize = true;
            this.buttonAddCostItem.Location = new System.Drawing.Point(18, 8);
            this.buttonAddCostItem.Name = "buttonAddCostItem";
            this.buttonAddCostItem.Size = new System.Drawing.Size(123, 23);
            this.buttonAddCostItem.TabIndex = 3;
            this.buttonAddCostItem.Text = "Add pre-sanction cost";
            this.buttonAddCostItem.Click += new System.EventHandler(this.buttonAddCostItem_Click);
            // 
            // buttonManageCostItems
            // 
            this.buttonManageCostItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonManageCostItems.AutoSize = true;
            this.buttonManageCostItems.Location = new System.Drawing.Point(593, 8);
            this.buttonManageCostItems.Name = "buttonManageCostItems";
            this.buttonManageCostItems.Size = new System.Drawing.Size(123, 23);
            this.buttonManageCostItems.TabIndex = 5;
            this.buttonManageCostItems.Text = "Manage cost items";
            this.buttonManageCostItems.Click += new System.EventHandler(this.buttonManageCostItems_Click);
            // 
            // buttonCreateNew
            // 
            this.buttonCreateNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCreateNew.AutoSize = true;
            this.buttonCreateNew.Location = new System.Drawing.Point(461, 8);
            this.buttonCreateNew.Name = "buttonCreateNew";
            this.buttonCreateNew.Size = new System.Drawing.Size(126, 23);
            this.buttonCreateNew.TabIndex = 4;
            this.buttonCreateNew.Text = "Create new cost item";
            this.buttonCreateNew.Click += new System.EventHandler(this.buttonCreateNew_Click);
            // 
            // projectCostItemControl4
            // 
            this.projectCostItemControl4.Location = new System.Drawing.Point(0, 99);
            this.projectCostItemControl4.Margin = new System.Windows.Forms.Padding(0);
            this.projectCostItemControl4.Name = "projectCostItemControl4";
            this.projectCostItemControl4.Size = new System.Drawing.Size(701, 33);
            this.projectCostItemControl4.TabIndex = 3;
            // 
            // CostItemCollectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelHeader);
            this.Margin = new System.Windows.Forms.Padding(11, 3, 11, 10);
            this.Name = "CostItemCollectionControl";
            this.Size = new System.Drawing.Size(726, 197);
            this.panelHeader.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panelFooter.ResumeLayout(false);
            this.panelFooter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox panelHeader;
        private System.Windows.Forms.FlowLayoutPanel panelContent;
        private System.Windows.Forms.Button buttonAddCostItem;
        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Button buttonCreateNew;
        private System.Windows.Forms.Button buttonManageCostItems;
        private ProjectCostItemControl projectCostItemControl1;
        private ProjectCostItemControl projectCostItemControl2;
        private ProjectCostItemControl projectCostItemControl3;
        private ProjectCostItemControl projectCostItemControl4;

    }
}
