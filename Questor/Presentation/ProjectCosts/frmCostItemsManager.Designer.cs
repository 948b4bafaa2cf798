namespace RalnoTo.Questor.Presentation.ProjectCosts
{
    partial class frmCostItemsManager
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
            this.costItemDetails = new RalnoTo.Questor.Presentation.ProjectCosts.ProjectCostsCustomControls.ProjectCostItemDetailsControl();
            this.listBoxCostItems = new System.Windows.Forms.ListBox();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCreateNewCostItem = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlButtons
            //
            this.pnlButtons.Controls.Add(this.buttonCreateNewCostItem);
            this.pnlButtons.Location = new System.Drawing.Point(0, 195);
            this.pnlButtons.Size = new System.Drawing.Size(775, 38);
            this.pnlButtons.TabIndex = 2;
            this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
            this.pnlButtons.Controls.SetChildIndex(this.buttonCreateNewCostItem, 0);
            //
            // cmdOK
            //
            this.cmdOK.Location = new System.Drawing.Point(1803, 8);
            
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(1884, 8);
            this.cmdCancel.Size = new System.Drawing.Size(71, 23);
            //
            // costItemDetails
            //
            this.costItemDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.costItemDetails.Location = new System.Drawing.Point(266, 13);
            this.costItemDetails.Name = "costItemDetails";
            this.costItemDetails.Size = new System.Drawing.Size(501, 139);
            this.costItemDetails.TabIndex = 1;
            this.costItemDetails.ValueChanged += costItemDetails_ValueChanged;
            //
            // listBoxCostItems
            //
            this.listBoxCostItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxCostItems.FormattingEnabled = true;
           
            this.listBoxCostItems.Location = new System.Drawing.Point(13, 13);
            this.listBoxCostItems.MaximumSize = new System.Drawing.Size(547, 3000);
            this.listBoxCostItems.Name = "listBoxCostItems";
            this.tableLayoutPanel1.SetRowSpan(this.listBoxCostItems, 2);
            this.listBoxCostItems.Size = new System.Drawing.Size(247, 160);
            this.listBoxCostItems.TabIndex = 0;
            this.listBoxCostItems.SelectedIndexChanged += new System.EventHandler(this.listBoxCostItems_SelectedIndexChanged);
            //
            // buttonDelete
            //
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Location = new System.Drawing.Point(696, 159);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(71, 23);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66667F));
            this.tableLayoutPanel1.Controls.Add(this.listBoxCostItems, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.costItemDetails, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonDelete, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(775, 195);
            this.tableLayoutPanel1.TabIndex = 4;
            //
            // buttonCreateNewCostItem
            //
            this.buttonCreateNewCostItem.AutoSize = true;
            this.buttonCreateNewCostItem.Location = new System.Drawing.Point(13, 8);
            this.buttonCreateNewCostItem.Name = "buttonCreateNewCostItem";
            this.buttonCreateNewCostItem.Size = new System.Drawing.Size(116, 23);
            this.buttonCreateNewCostItem.TabIndex = 2;
            this.buttonCreateNewCostItem.Text = "Create new cost item";
            this.buttonCreateNewCostItem.Click += new System.EventHandler(this.buttonCreateNewCostItem_Click);
            //
            // frmCostItemsManager
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 233);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(791, 271);
            this.Name = "frmCostItemsManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cost items";
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ProjectCostsCustomControls.ProjectCostItemDetailsControl costItemDetails;
        private System.Windows.Forms.ListBox listBoxCostItems;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonCreateNewCostItem;
    }
}
