using System.ComponentModel;

namespace RalnoTo.Questor.CoreUI.CustomEquipment
{
    partial class frmCustomEquipmentLibrary
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtlLibraryItems = new DevExpress.XtraTreeList.TreeList();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlLibraryItems)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cmdDelete);
            this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdDelete, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
            // 
            // xtlLibraryItems
            // 
            this.xtlLibraryItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtlLibraryItems.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.xtlLibraryItems.Appearance.Empty.ForeColor = System.Drawing.Color.White;
            this.xtlLibraryItems.Appearance.Empty.Options.UseBackColor = true;
            this.xtlLibraryItems.Appearance.Empty.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.EvenRow.BackColor = System.Drawing.Color.Lavender;
            this.xtlLibraryItems.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.xtlLibraryItems.Appearance.EvenRow.Options.UseBackColor = true;
            this.xtlLibraryItems.Appearance.EvenRow.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.FocusedCell.BackColor = System.Drawing.Color.MediumBlue;
            this.xtlLibraryItems.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
            this.xtlLibraryItems.Appearance.FocusedCell.Options.UseBackColor = true;
            this.xtlLibraryItems.Appearance.FocusedCell.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.FocusedRow.BackColor = System.Drawing.Color.MediumBlue;
            this.xtlLibraryItems.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.xtlLibraryItems.Appearance.FocusedRow.Options.UseBackColor = true;
            this.xtlLibraryItems.Appearance.FocusedRow.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
            this.xtlLibraryItems.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.xtlLibraryItems.Appearance.FooterPanel.Options.UseBackColor = true;
            this.xtlLibraryItems.Appearance.FooterPanel.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.GroupButton.BackColor = System.Drawing.Color.Lavender;
            this.xtlLibraryItems.Appearance.GroupButton.ForeColor = System.Drawing.Color.DarkBlue;
            this.xtlLibraryItems.Appearance.GroupButton.Options.UseBackColor = true;
            this.xtlLibraryItems.Appearance.GroupButton.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(214)))), ((int)(((byte)(197)))));
            this.xtlLibraryItems.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.xtlLibraryItems.Appearance.GroupFooter.Options.UseBackColor = true;
            this.xtlLibraryItems.Appearance.GroupFooter.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.xtlLibraryItems.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.MediumBlue;
            this.xtlLibraryItems.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.White;
            this.xtlLibraryItems.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.xtlLibraryItems.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
            this.xtlLibraryItems.Appearance.HorzLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(141)))), ((int)(((byte)(104)))));
            this.xtlLibraryItems.Appearance.HorzLine.Options.UseBackColor = true;
            this.xtlLibraryItems.Appearance.HorzLine.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.xtlLibraryItems.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.xtlLibraryItems.Appearance.OddRow.Options.UseBackColor = true;
            this.xtlLibraryItems.Appearance.OddRow.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.Preview.BackColor = System.Drawing.Color.White;
            this.xtlLibraryItems.Appearance.Preview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.xtlLibraryItems.Appearance.Preview.ForeColor = System.Drawing.Color.Teal;
            this.xtlLibraryItems.Appearance.Preview.Options.UseBackColor = true;
            this.xtlLibraryItems.Appearance.Preview.Options.UseFont = true;
            this.xtlLibraryItems.Appearance.Preview.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.xtlLibraryItems.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.xtlLibraryItems.Appearance.Row.Options.UseBackColor = true;
            this.xtlLibraryItems.Appearance.Row.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.SelectedRow.BackColor = System.Drawing.Color.MediumBlue;
            this.xtlLibraryItems.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.xtlLibraryItems.Appearance.SelectedRow.Options.UseBackColor = true;
            this.xtlLibraryItems.Appearance.SelectedRow.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.TreeLine.BackColor = System.Drawing.Color.White;
            this.xtlLibraryItems.Appearance.TreeLine.ForeColor = System.Drawing.Color.Gray;
            this.xtlLibraryItems.Appearance.TreeLine.Options.UseBackColor = true;
            this.xtlLibraryItems.Appearance.TreeLine.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
            this.xtlLibraryItems.Appearance.VertLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(141)))), ((int)(((byte)(104)))));
            this.xtlLibraryItems.Appearance.VertLine.Options.UseBackColor = true;
            this.xtlLibraryItems.Appearance.VertLine.Options.UseForeColor = true;
            this.xtlLibraryItems.Appearance.VertLine.Options.UseTextOptions = true;
            this.xtlLibraryItems.Appearance.VertLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.xtlLibraryItems.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.xtlLibraryItems.Location = new System.Drawing.Point(0, 2);
            this.xtlLibraryItems.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtlLibraryItems.LookAndFeel.UseWindowsXPTheme = true;
            this.xtlLibraryItems.Name = "xtlLibraryItems";
            this.xtlLibraryItems.OptionsBehavior.Editable = false;
            this.xtlLibraryItems.OptionsBehavior.PopulateServiceColumns = true;
            this.xtlLibraryItems.OptionsCustomization.AllowFilter = false;
            this.xtlLibraryItems.OptionsCustomization.AllowQuickHideColumns = false;
            this.xtlLibraryItems.OptionsMenu.EnableColumnMenu = false;
            this.xtlLibraryItems.OptionsMenu.EnableFooterMenu = false;
            this.xtlLibraryItems.OptionsView.EnableAppearanceEvenRow = true;
            this.xtlLibraryItems.OptionsView.EnableAppearanceOddRow = true;
            this.xtlLibraryItems.OptionsView.ShowIndicator = false;
            this.xtlLibraryItems.OptionsView.ShowRoot = false;
            this.xtlLibraryItems.Size = new System.Drawing.Size(528, 263);
            this.xtlLibraryItems.TabIndex = 1;
            this.xtlLibraryItems.DoubleClick += new System.EventHandler(this.xtlLibraryItems_DoubleClick);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdDelete.Location = new System.Drawing.Point(40, 8);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(75, 23);
            this.cmdDelete.TabIndex = 2;
            this.cmdDelete.Text = "&Delete";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // frmCustomEquipmentLibrary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 303);
            this.ControlBox = false;
            this.Controls.Add(this.xtlLibraryItems);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmCustomEquipmentLibrary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmCustomEquipmentLibrary";
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.xtlLibraryItems, 0);
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlLibraryItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList xtlLibraryItems;
        private System.Windows.Forms.Button cmdDelete;
    }
}
