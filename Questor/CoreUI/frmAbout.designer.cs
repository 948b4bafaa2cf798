namespace RalnoTo.Questor.CoreUI
{
  partial class frmAbout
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
      this.lvwLoadedModules = new System.Windows.Forms.ListView();
      this.lchName = new System.Windows.Forms.ColumnHeader();
      this.lchVersion = new System.Windows.Forms.ColumnHeader();
      this.lchLocation = new System.Windows.Forms.ColumnHeader();
      this.lblProduct = new System.Windows.Forms.Label();
      this.lblBuildDateTime = new System.Windows.Forms.Label();
      this.lblLocationTitle = new System.Windows.Forms.Label();
      this.lblCurrentHotfixInfo = new System.Windows.Forms.Label();
      this.lnkLoadedModules = new System.Windows.Forms.LinkLabel();
      this.lnkLocation = new System.Windows.Forms.LinkLabel();
      this.btnMoreInfo = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.lblCopyright = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // lvwLoadedModules
      // 
      this.lvwLoadedModules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lchName,
            this.lchVersion,
            this.lchLocation});
      this.lvwLoadedModules.FullRowSelect = true;
      this.lvwLoadedModules.GridLines = true;
      this.lvwLoadedModules.HideSelection = false;
      this.lvwLoadedModules.Location = new System.Drawing.Point(284, 224);
      this.lvwLoadedModules.Name = "lvwLoadedModules";
      this.lvwLoadedModules.Size = new System.Drawing.Size(318, 174);
      this.lvwLoadedModules.TabIndex = 7;
      this.lvwLoadedModules.UseCompatibleStateImageBehavior = false;
      this.lvwLoadedModules.View = System.Windows.Forms.View.Details;
      this.lvwLoadedModules.Visible = false;
      this.lvwLoadedModules.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwLoadedModules_ColumnClick);
      // 
      // lchName
      // 
      this.lchName.Text = "Name";
      this.lchName.Width = 168;
      // 
      // lchVersion
      // 
      this.lchVersion.Text = "Version";
      this.lchVersion.Width = 68;
      // 
      // lchLocation
      // 
      this.lchLocation.Text = "Location";
      // 
      // lblProduct
      // 
      this.lblProduct.BackColor = System.Drawing.Color.Transparent;
      this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblProduct.ForeColor = System.Drawing.Color.Black;
      this.lblProduct.Location = new System.Drawing.Point(20, 202);
      this.lblProduct.Name = "lblProduct";
      this.lblProduct.Size = new System.Drawing.Size(230, 16);
      this.lblProduct.TabIndex = 1;
      this.lblProduct.Text = "lblProduct";
      // 
      // lblBuildDateTime
      // 
      this.lblBuildDateTime.BackColor = System.Drawing.Color.Transparent;
      this.lblBuildDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblBuildDateTime.ForeColor = System.Drawing.Color.Black;
      this.lblBuildDateTime.Location = new System.Drawing.Point(20, 224);
      this.lblBuildDateTime.Name = "lblBuildDateTime";
      this.lblBuildDateTime.Size = new System.Drawing.Size(230, 16);
      this.lblBuildDateTime.TabIndex = 2;
      this.lblBuildDateTime.Text = "lblBuildDateTime";
      // 
      // lblLocationTitle
      // 
      this.lblLocationTitle.BackColor = System.Drawing.Color.Transparent;
      this.lblLocationTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblLocationTitle.ForeColor = System.Drawing.Color.Black;
      this.lblLocationTitle.Location = new System.Drawing.Point(20, 344);
      this.lblLocationTitle.Name = "lblLocationTitle";
      this.lblLocationTitle.Size = new System.Drawing.Size(230, 16);
      this.lblLocationTitle.TabIndex = 4;
      this.lblLocationTitle.Text = "lblLocationTitle";
      // 
      // lblCurrentHotfixInfo
      // 
      this.lblCurrentHotfixInfo.BackColor = System.Drawing.Color.Transparent;
      this.lblCurrentHotfixInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCurrentHotfixInfo.ForeColor = System.Drawing.Color.Black;
      this.lblCurrentHotfixInfo.Location = new System.Drawing.Point(20, 244);
      this.lblCurrentHotfixInfo.Name = "lblCurrentHotfixInfo";
      this.lblCurrentHotfixInfo.Size = new System.Drawing.Size(230, 64);
      this.lblCurrentHotfixInfo.TabIndex = 3;
      this.lblCurrentHotfixInfo.Text = "lblCurrentHotfixInfo";
      // 
      // lnkLoadedModules
      // 
      this.lnkLoadedModules.AutoSize = true;
      this.lnkLoadedModules.BackColor = System.Drawing.Color.Transparent;
      this.lnkLoadedModules.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lnkLoadedModules.Location = new System.Drawing.Point(396, 202);
      this.lnkLoadedModules.Name = "lnkLoadedModules";
      this.lnkLoadedModules.Size = new System.Drawing.Size(109, 16);
      this.lnkLoadedModules.TabIndex = 6;
      this.lnkLoadedModules.TabStop = true;
      this.lnkLoadedModules.Text = "Loaded modules";
      this.lnkLoadedModules.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLoadedModules_LinkClicked);
      // 
      // lnkLocation
      // 
      this.lnkLocation.BackColor = System.Drawing.Color.Transparent;
      this.lnkLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lnkLocation.Location = new System.Drawing.Point(20, 360);
      this.lnkLocation.Name = "lnkLocation";
      this.lnkLocation.Size = new System.Drawing.Size(230, 16);
      this.lnkLocation.TabIndex = 5;
      this.lnkLocation.TabStop = true;
      this.lnkLocation.Text = "lnkLocation";
      this.lnkLocation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLocation_LinkClicked);
      // 
      // btnMoreInfo
      // 
      this.btnMoreInfo.Location = new System.Drawing.Point(396, 411);
      this.btnMoreInfo.Name = "btnMoreInfo";
      this.btnMoreInfo.Size = new System.Drawing.Size(104, 23);
      this.btnMoreInfo.TabIndex = 8;
      this.btnMoreInfo.Text = "More ...";
      this.btnMoreInfo.UseVisualStyleBackColor = true;
      this.btnMoreInfo.Click += new System.EventHandler(this.btnMoreInfo_Click);
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(282, 411);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(104, 23);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      // 
      // lblCopyright
      // 
      this.lblCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblCopyright.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(75)))), ((int)(((byte)(76)))));
      this.lblCopyright.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCopyright.ForeColor = System.Drawing.Color.White;
      this.lblCopyright.Location = new System.Drawing.Point(0, 448);
      this.lblCopyright.Name = "lblCopyright";
      this.lblCopyright.Size = new System.Drawing.Size(656, 32);
      this.lblCopyright.TabIndex = 9;
      this.lblCopyright.Text = "(c){Year} {CompanyName}. All rights reserved...";
      this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblCopyright.UseMnemonic = false;
      // 
      // frmAbout
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(640, 480);
      this.Controls.Add(this.lblCopyright);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnMoreInfo);
      this.Controls.Add(this.lnkLocation);
      this.Controls.Add(this.lnkLoadedModules);
      this.Controls.Add(this.lblCurrentHotfixInfo);
      this.Controls.Add(this.lblLocationTitle);
      this.Controls.Add(this.lblBuildDateTime);
      this.Controls.Add(this.lblProduct);
      this.Controls.Add(this.lvwLoadedModules);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmAbout";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "About QUE$TOR";
      this.Load += new System.EventHandler(this.frmAbout_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAbout_KeyDown);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ListView lvwLoadedModules;
    private System.Windows.Forms.ColumnHeader lchName;
    private System.Windows.Forms.ColumnHeader lchVersion;
    private System.Windows.Forms.Label lblProduct;
    private System.Windows.Forms.Label lblBuildDateTime;
    private System.Windows.Forms.ColumnHeader lchLocation;
    private System.Windows.Forms.Label lblLocationTitle;
    private System.Windows.Forms.Label lblCurrentHotfixInfo;
    private System.Windows.Forms.LinkLabel lnkLoadedModules;
    private System.Windows.Forms.LinkLabel lnkLocation;
    private System.Windows.Forms.Button btnMoreInfo;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Label lblCopyright;
  }
}
