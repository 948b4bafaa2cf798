namespace RalnoTo.Questor.Presentation
{
    partial class ProcurementStrategyManager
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

        private void InitializeComponent()
        {
            this.cmdViewProcurementStrategy = new System.Windows.Forms.Button();
            this.cmdBrowseForProcurementStrategyPath = new System.Windows.Forms.Button();
            this.txtProcurementStrategyPath = new System.Windows.Forms.TextBox();
            this.lvwProcurementStrategy = new ListViewWithEmptyMessage();
            this.lchName = new System.Windows.Forms.ColumnHeader();
            this.lchLastModBy = new System.Windows.Forms.ColumnHeader();
            this.lchLastModDate = new System.Windows.Forms.ColumnHeader();
            this.lchVersion = new System.Windows.Forms.ColumnHeader();
            this.cmdCreateProcurementStrategy = new System.Windows.Forms.Button();
            this.cmdDeleteProcurementStrategy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmdViewProcurementStrategy
            // 
            this.cmdViewProcurementStrategy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdViewProcurementStrategy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdViewProcurementStrategy.Location = new System.Drawing.Point(432, 61);
            this.cmdViewProcurementStrategy.Name = "cmdViewProcurementStrategy";
            this.cmdViewProcurementStrategy.Size = new System.Drawing.Size(124, 23);
            this.cmdViewProcurementStrategy.TabIndex = 4;
            this.cmdViewProcurementStrategy.Text = "View";
            this.cmdViewProcurementStrategy.Click += new System.EventHandler(this.cmdViewProcurementStrategy_Click);
            // 
            // cmdBrowseForProcurementStrategyPath
            // 
            this.cmdBrowseForProcurementStrategyPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBrowseForProcurementStrategyPath.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdBrowseForProcurementStrategyPath.Location = new System.Drawing.Point(432, 3);
            this.cmdBrowseForProcurementStrategyPath.Name = "cmdBrowseForProcurementStrategyPath";
            this.cmdBrowseForProcurementStrategyPath.Size = new System.Drawing.Size(124, 23);
            this.cmdBrowseForProcurementStrategyPath.TabIndex = 1;
            this.cmdBrowseForProcurementStrategyPath.Text = "Browse...";
            this.cmdBrowseForProcurementStrategyPath.Click += new System.EventHandler(this.cmdBrowseForProcurementStrategyPath_Click);
            // 
            // txtProcurementStrategyPath
            // 
            this.txtProcurementStrategyPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProcurementStrategyPath.Location = new System.Drawing.Point(3, 3);
            this.txtProcurementStrategyPath.Name = "txtProcurementStrategyPath";
            this.txtProcurementStrategyPath.ReadOnly = true;
            this.txtProcurementStrategyPath.Size = new System.Drawing.Size(423, 20);
            this.txtProcurementStrategyPath.TabIndex = 0;
            this.txtProcurementStrategyPath.Text = "txtProcurementStrategyPath";
            this.txtProcurementStrategyPath.TextChanged += new System.EventHandler(this.txtProcurementStrategyPath_TextChanged);
            // 
            // lvwProcurementStrategy
            // 
            this.lvwProcurementStrategy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwProcurementStrategy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lchName,
            this.lchLastModBy,
            this.lchLastModDate,
            this.lchVersion});
            this.lvwProcurementStrategy.FullRowSelect = true;
            this.lvwProcurementStrategy.HideSelection = false;
            this.lvwProcurementStrategy.Location = new System.Drawing.Point(3, 35);
            this.lvwProcurementStrategy.MultiSelect = false;
            this.lvwProcurementStrategy.Name = "lvwProcurementStrategy";
            this.lvwProcurementStrategy.Size = new System.Drawing.Size(423, 132);
            this.lvwProcurementStrategy.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwProcurementStrategy.TabIndex = 2;
            this.lvwProcurementStrategy.UseCompatibleStateImageBehavior = false;
            this.lvwProcurementStrategy.View = System.Windows.Forms.View.Details;
            this.lvwProcurementStrategy.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwProcurementStrategy_ColumnClick);
            this.lvwProcurementStrategy.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwProcurementStrategy_ItemSelectionChanged);
            this.lvwProcurementStrategy.SelectedIndexChanged += new System.EventHandler(this.lvwProcurementStrategy_SelectedIndexChanged);
            // 
            // lchName
            // 
            this.lchName.Text = "Name";
            this.lchName.Width = 144;
            // 
            // lchLastModBy
            // 
            this.lchLastModBy.Text = "Last modified by";
            this.lchLastModBy.Width = 88;
            // 
            // lchLastModDate
            // 
            this.lchLastModDate.Text = "Last modified";
            this.lchLastModDate.Width = 98;
            // 
            // lchVersion
            // 
            this.lchVersion.Text = "Version";
            this.lchVersion.Width = 55;
            // 
            // cmdCreateProcurementStrategy
            // 
            this.cmdCreateProcurementStrategy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCreateProcurementStrategy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCreateProcurementStrategy.Location = new System.Drawing.Point(432, 32);
            this.cmdCreateProcurementStrategy.Name = "cmdCreateProcurementStrategy";
            this.cmdCreateProcurementStrategy.Size = new System.Drawing.Size(124, 23);
            this.cmdCreateProcurementStrategy.TabIndex = 3;
            this.cmdCreateProcurementStrategy.Text = "New";
            this.cmdCreateProcurementStrategy.Click += new System.EventHandler(this.cmdCreateProcurementStrategy_Click);
            // 
            // cmdDeleteProcurementStrategy
            // 
            this.cmdDeleteProcurementStrategy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDeleteProcurementStrategy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdDeleteProcurementStrategy.Location = new System.Drawing.Point(432, 90);
            this.cmdDeleteProcurementStrategy.Name = "cmdDeleteProcurementStrategy";
            this.cmdDeleteProcurementStrategy.Size = new System.Drawing.Size(124, 23);
            this.cmdDeleteProcurementStrategy.TabIndex = 5;
            this.cmdDeleteProcurementStrategy.Text = "Delete";
            this.cmdDeleteProcurementStrategy.Click += new System.EventHandler(this.cmdDeleteProcurementStrategy_Click);
            // 
            // ProcurementStrategyManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdViewProcurementStrategy);
            this.Controls.Add(this.cmdBrowseForProcurementStrategyPath);
            this.Controls.Add(this.txtProcurementStrategyPath);
            this.Controls.Add(this.cmdDeleteProcurementStrategy);
            this.Controls.Add(this.lvwProcurementStrategy);
            this.Controls.Add(this.cmdCreateProcurementStrategy);
            this.Name = "ProcurementStrategyManager";
            this.Size = new System.Drawing.Size(559, 170);
            this.Load += new System.EventHandler(this.ProcurementStrategyManager_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdViewProcurementStrategy;
        private System.Windows.Forms.Button cmdBrowseForProcurementStrategyPath;
        private System.Windows.Forms.TextBox txtProcurementStrategyPath;
        private ListViewWithEmptyMessage lvwProcurementStrategy;
        private System.Windows.Forms.ColumnHeader lchName;
        private System.Windows.Forms.ColumnHeader lchLastModBy;
        private System.Windows.Forms.ColumnHeader lchLastModDate;
        private System.Windows.Forms.ColumnHeader lchVersion;
        private System.Windows.Forms.Button cmdCreateProcurementStrategy;
        private System.Windows.Forms.Button cmdDeleteProcurementStrategy;
    }
}
