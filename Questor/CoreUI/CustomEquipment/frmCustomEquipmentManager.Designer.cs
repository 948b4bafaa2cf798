using System.Windows.Forms;

namespace RalnoTo.Questor.CoreUI.CustomEquipment
{
	partial class frmCustomEquipmentManager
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomEquipmentManager));
			this.imlUpDown = new ImageList(this.components);
			this.cmdSave = new Button();
			this.cmdOpen = new Button();
			this.grpLibrary = new GroupBox();
			this.cmdManage = new Button();
			this.grpItems = new GroupBox();
			this.xtlCustomEquipment = new DevExpress.XtraTreeList.TreeList();
			this.cmdEdit = new Button();
			this.cmdAdd = new Button();
			this.cmdRemove = new Button();
			this.cmdUp = new Button();
			this.cmdDown = new Button();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpLibrary.SuspendLayout();
			this.grpItems.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlCustomEquipment)).BeginInit();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpItems);
			this.qvalcntMain.Controls.Add(this.grpLibrary);
			this.qvalcntMain.Size = new System.Drawing.Size(548, 301);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 301);
			this.pnlButtons.Size = new System.Drawing.Size(548, 38);
			this.pnlButtons.TabIndex = 1;
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(386, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(465, 8);
			// 
			// imlUpDown
			// 
			this.imlUpDown.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlUpDown.ImageStream")));
			this.imlUpDown.TransparentColor = System.Drawing.Color.Magenta;
			this.imlUpDown.Images.SetKeyName(0, "");
			this.imlUpDown.Images.SetKeyName(1, "");
			// 
			// cmdSave
			// 
			this.cmdSave.Location = new System.Drawing.Point(184, 19);
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new System.Drawing.Size(166, 23);
			this.cmdSave.TabIndex = 1;
			this.cmdSave.Text = "Store selected item in library";
			this.cmdSave.UseVisualStyleBackColor = true;
			this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
			// 
			// cmdOpen
			// 
			this.cmdOpen.Location = new System.Drawing.Point(8, 19);
			this.cmdOpen.Name = "cmdOpen";
			this.cmdOpen.Size = new System.Drawing.Size(166, 23);
			this.cmdOpen.TabIndex = 0;
			this.cmdOpen.Text = "Add item from library";
			this.cmdOpen.UseVisualStyleBackColor = true;
			this.cmdOpen.Click += new System.EventHandler(this.cmdOpen_Click);
			// 
			// grpLibrary
			// 
			this.grpLibrary.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.grpLibrary.Controls.Add(this.cmdOpen);
			this.grpLibrary.Controls.Add(this.cmdManage);
			this.grpLibrary.Controls.Add(this.cmdSave);
			this.grpLibrary.Location = new System.Drawing.Point(3, 242);
			this.grpLibrary.Name = "grpLibrary";
			this.grpLibrary.Size = new System.Drawing.Size(537, 53);
			this.grpLibrary.TabIndex = 1;
			this.grpLibrary.TabStop = false;
			this.grpLibrary.Text = "Custom equipment item library";
			// 
			// cmdManage
			// 
			this.cmdManage.Location = new System.Drawing.Point(360, 19);
			this.cmdManage.Name = "cmdManage";
			this.cmdManage.Size = new System.Drawing.Size(166, 23);
			this.cmdManage.TabIndex = 2;
			this.cmdManage.Text = "Manage library";
			this.cmdManage.UseVisualStyleBackColor = true;
			this.cmdManage.Click += new System.EventHandler(this.cmdManage_Click);
			// 
			// grpItems
			// 
			this.grpItems.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.grpItems.Controls.Add(this.xtlCustomEquipment);
			this.grpItems.Controls.Add(this.cmdEdit);
			this.grpItems.Controls.Add(this.cmdAdd);
			this.grpItems.Controls.Add(this.cmdRemove);
			this.grpItems.Controls.Add(this.cmdUp);
			this.grpItems.Controls.Add(this.cmdDown);
			this.grpItems.Location = new System.Drawing.Point(4, 4);
			this.grpItems.Name = "grpItems";
			this.grpItems.Size = new System.Drawing.Size(536, 232);
			this.grpItems.TabIndex = 0;
			this.grpItems.TabStop = false;
			this.grpItems.Text = "Custom equipment items";
			// 
			// xtlCustomEquipment
			// 
			this.xtlCustomEquipment.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.xtlCustomEquipment.Appearance.Empty.BackColor = System.Drawing.Color.White;
			this.xtlCustomEquipment.Appearance.Empty.ForeColor = System.Drawing.Color.White;
			this.xtlCustomEquipment.Appearance.Empty.Options.UseBackColor = true;
			this.xtlCustomEquipment.Appearance.Empty.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.EvenRow.BackColor = System.Drawing.Color.Lavender;
			this.xtlCustomEquipment.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
			this.xtlCustomEquipment.Appearance.EvenRow.Options.UseBackColor = true;
			this.xtlCustomEquipment.Appearance.EvenRow.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.FocusedCell.BackColor = System.Drawing.Color.MediumBlue;
			this.xtlCustomEquipment.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
			this.xtlCustomEquipment.Appearance.FocusedCell.Options.UseBackColor = true;
			this.xtlCustomEquipment.Appearance.FocusedCell.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.FocusedRow.BackColor = System.Drawing.Color.MediumBlue;
			this.xtlCustomEquipment.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
			this.xtlCustomEquipment.Appearance.FocusedRow.Options.UseBackColor = true;
			this.xtlCustomEquipment.Appearance.FocusedRow.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
			this.xtlCustomEquipment.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
			this.xtlCustomEquipment.Appearance.FooterPanel.Options.UseBackColor = true;
			this.xtlCustomEquipment.Appearance.FooterPanel.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.GroupButton.BackColor = System.Drawing.Color.Lavender;
			this.xtlCustomEquipment.Appearance.GroupButton.ForeColor = System.Drawing.Color.DarkBlue;
			this.xtlCustomEquipment.Appearance.GroupButton.Options.UseBackColor = true;
			this.xtlCustomEquipment.Appearance.GroupButton.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(214)))), ((int)(((byte)(197)))));
			this.xtlCustomEquipment.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
			this.xtlCustomEquipment.Appearance.GroupFooter.Options.UseBackColor = true;
			this.xtlCustomEquipment.Appearance.GroupFooter.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
			this.xtlCustomEquipment.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.MediumBlue;
			this.xtlCustomEquipment.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.White;
			this.xtlCustomEquipment.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.xtlCustomEquipment.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
			this.xtlCustomEquipment.Appearance.HorzLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(141)))), ((int)(((byte)(104)))));
			this.xtlCustomEquipment.Appearance.HorzLine.Options.UseBackColor = true;
			this.xtlCustomEquipment.Appearance.HorzLine.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.OddRow.BackColor = System.Drawing.Color.White;
			this.xtlCustomEquipment.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
			this.xtlCustomEquipment.Appearance.OddRow.Options.UseBackColor = true;
			this.xtlCustomEquipment.Appearance.OddRow.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.Preview.BackColor = System.Drawing.Color.White;
			this.xtlCustomEquipment.Appearance.Preview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
			this.xtlCustomEquipment.Appearance.Preview.ForeColor = System.Drawing.Color.Teal;
			this.xtlCustomEquipment.Appearance.Preview.Options.UseBackColor = true;
			this.xtlCustomEquipment.Appearance.Preview.Options.UseFont = true;
			this.xtlCustomEquipment.Appearance.Preview.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.Row.BackColor = System.Drawing.Color.White;
			this.xtlCustomEquipment.Appearance.Row.ForeColor = System.Drawing.Color.Black;
			this.xtlCustomEquipment.Appearance.Row.Options.UseBackColor = true;
			this.xtlCustomEquipment.Appearance.Row.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.SelectedRow.BackColor = System.Drawing.Color.MediumBlue;
			this.xtlCustomEquipment.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
			this.xtlCustomEquipment.Appearance.SelectedRow.Options.UseBackColor = true;
			this.xtlCustomEquipment.Appearance.SelectedRow.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.TreeLine.BackColor = System.Drawing.Color.White;
			this.xtlCustomEquipment.Appearance.TreeLine.ForeColor = System.Drawing.Color.Gray;
			this.xtlCustomEquipment.Appearance.TreeLine.Options.UseBackColor = true;
			this.xtlCustomEquipment.Appearance.TreeLine.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
			this.xtlCustomEquipment.Appearance.VertLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(141)))), ((int)(((byte)(104)))));
			this.xtlCustomEquipment.Appearance.VertLine.Options.UseBackColor = true;
			this.xtlCustomEquipment.Appearance.VertLine.Options.UseForeColor = true;
			this.xtlCustomEquipment.Appearance.VertLine.Options.UseTextOptions = true;
			this.xtlCustomEquipment.Appearance.VertLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.xtlCustomEquipment.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.xtlCustomEquipment.Location = new System.Drawing.Point(8, 19);
			this.xtlCustomEquipment.LookAndFeel.UseDefaultLookAndFeel = false;
			this.xtlCustomEquipment.LookAndFeel.UseWindowsXPTheme = true;
			this.xtlCustomEquipment.Name = "xtlCustomEquipment";
			this.xtlCustomEquipment.OptionsBehavior.Editable = false;
			this.xtlCustomEquipment.OptionsBehavior.PopulateServiceColumns = true;
			this.xtlCustomEquipment.OptionsCustomization.AllowFilter = false;
			this.xtlCustomEquipment.OptionsCustomization.AllowQuickHideColumns = false;
			this.xtlCustomEquipment.OptionsMenu.EnableColumnMenu = false;
			this.xtlCustomEquipment.OptionsMenu.EnableFooterMenu = false;
			this.xtlCustomEquipment.OptionsView.EnableAppearanceEvenRow = true;
			this.xtlCustomEquipment.OptionsView.EnableAppearanceOddRow = true;
			this.xtlCustomEquipment.OptionsView.ShowIndicator = false;
			this.xtlCustomEquipment.OptionsView.ShowRoot = false;
			this.xtlCustomEquipment.Size = new System.Drawing.Size(437, 207);
			this.xtlCustomEquipment.TabIndex = 0;
			this.xtlCustomEquipment.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlCustomEquipment_FocusedNodeChanged);
			this.xtlCustomEquipment.DoubleClick += new System.EventHandler(this.xtlCustomEquipment_DoubleClick);
			// 
			// cmdEdit
			// 
			this.cmdEdit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cmdEdit.Location = new System.Drawing.Point(451, 145);
			this.cmdEdit.Name = "cmdEdit";
			this.cmdEdit.Size = new System.Drawing.Size(75, 23);
			this.cmdEdit.TabIndex = 3;
			this.cmdEdit.Text = "&Edit";
			this.cmdEdit.UseVisualStyleBackColor = true;
			this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
			// 
			// cmdAdd
			// 
			this.cmdAdd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cmdAdd.Location = new System.Drawing.Point(451, 174);
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.Size = new System.Drawing.Size(75, 23);
			this.cmdAdd.TabIndex = 4;
			this.cmdAdd.Text = "&Add";
			this.cmdAdd.UseVisualStyleBackColor = true;
			this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
			// 
			// cmdRemove
			// 
			this.cmdRemove.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cmdRemove.Location = new System.Drawing.Point(451, 203);
			this.cmdRemove.Name = "cmdRemove";
			this.cmdRemove.Size = new System.Drawing.Size(75, 23);
			this.cmdRemove.TabIndex = 5;
			this.cmdRemove.Text = "&Remove";
			this.cmdRemove.UseVisualStyleBackColor = true;
			this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
			// 
			// cmdUp
			// 
			this.cmdUp.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.cmdUp.ImageIndex = 0;
			this.cmdUp.ImageList = this.imlUpDown;
			this.cmdUp.Location = new System.Drawing.Point(451, 40);
			this.cmdUp.Name = "cmdUp";
			this.cmdUp.Size = new System.Drawing.Size(23, 23);
			this.cmdUp.TabIndex = 1;
			this.cmdUp.UseVisualStyleBackColor = true;
			this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
			// 
			// cmdDown
			// 
			this.cmdDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.cmdDown.ImageIndex = 1;
			this.cmdDown.ImageList = this.imlUpDown;
			this.cmdDown.Location = new System.Drawing.Point(451, 69);
			this.cmdDown.Name = "cmdDown";
			this.cmdDown.Size = new System.Drawing.Size(23, 23);
			this.cmdDown.TabIndex = 2;
			this.cmdDown.UseVisualStyleBackColor = true;
			this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
			// 
			// frmCustomEquipmentManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(548, 339);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "frmCustomEquipmentManager";
			this.Text = "Custom equipment";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpLibrary.ResumeLayout(false);
			this.grpItems.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtlCustomEquipment)).EndInit();
			this.ResumeLayout(false);
		}


		#endregion

		private ImageList imlUpDown;
		private Button cmdSave;
		private Button cmdOpen;
		private GroupBox grpLibrary;
		private GroupBox grpItems;
		private DevExpress.XtraTreeList.TreeList xtlCustomEquipment;
		private Button cmdEdit;
		private Button cmdAdd;
		private Button cmdRemove;
		private Button cmdUp;
		private Button cmdDown;
		private Button cmdManage;
	}
}
