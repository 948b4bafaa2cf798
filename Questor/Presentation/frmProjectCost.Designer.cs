namespace RalnoTo.Questor.Presentation
{
    partial class frmProjectCost
    {
        private System.ComponentModel.IContainer components;
        private RalnoTo.Questor.Presentation.QValueControls.QValueContainer qvalContainer;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtbCapex;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtbDecom;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvcbDecomEnabled;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvcbCapexEnabled;
        private System.Windows.Forms.Button btnSaveAsDefault;
        private System.Windows.Forms.ToolBar tbrMain;
        private System.Windows.Forms.ToolBarButton tbnSep1;
        private System.Windows.Forms.ToolBarButton tbnPrint;
        private System.Windows.Forms.ToolBarButton tbnPrintPreview;
        private System.Windows.Forms.ToolBarButton tbnExportToExcel;
        private System.Windows.Forms.ToolBarButton tbnSep2;
        private System.Windows.Forms.ImageList imgCS;
        private System.Windows.Forms.Label labelMilionsCapex;
        private System.Windows.Forms.Label labelMilionsDecomm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableSanctionCosts;
        private RalnoTo.Questor.Presentation.ProjectCosts.ProjectCostsCustomControls.CostItemCollectionControl preSanctionCostsControl;
        private RalnoTo.Questor.Presentation.ProjectCosts.ProjectCostsCustomControls.CostItemCollectionControl postSanctionCostsControl;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmProjectCost ) );
            this.qvalContainer = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.labelMilionsDecomm = new System.Windows.Forms.Label();
            this.labelMilionsCapex = new System.Windows.Forms.Label();
            this.qvcbDecomEnabled = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvcbCapexEnabled = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvtbDecom = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtbCapex = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.btnSaveAsDefault = new System.Windows.Forms.Button();
            this.tbrMain = new System.Windows.Forms.ToolBar();
            this.tbnSep1 = new System.Windows.Forms.ToolBarButton();
            this.tbnPrint = new System.Windows.Forms.ToolBarButton();
            this.tbnPrintPreview = new System.Windows.Forms.ToolBarButton();
            this.tbnExportToExcel = new System.Windows.Forms.ToolBarButton();
            this.tbnSep2 = new System.Windows.Forms.ToolBarButton();
            this.imgCS = new System.Windows.Forms.ImageList( this.components );
            this.tableSanctionCosts = new System.Windows.Forms.TableLayoutPanel();
            this.preSanctionCostsControl = new RalnoTo.Questor.Presentation.ProjectCosts.ProjectCostsCustomControls.CostItemCollectionControl();
            this.postSanctionCostsControl = new RalnoTo.Questor.Presentation.ProjectCosts.ProjectCostsCustomControls.CostItemCollectionControl();
            this.pnlButtons.SuspendLayout();
            this.qvalContainer.SuspendLayout();
            this.tableSanctionCosts.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add( this.btnSaveAsDefault );
            this.pnlButtons.Location = new System.Drawing.Point( 0, 489 );
            this.pnlButtons.Size = new System.Drawing.Size( 762, 38 );
            this.pnlButtons.TabIndex = 2;
            this.pnlButtons.Controls.SetChildIndex( this.cmdOK, 0 );
            this.pnlButtons.Controls.SetChildIndex( this.cmdCancel, 0 );
            this.pnlButtons.Controls.SetChildIndex( this.btnSaveAsDefault, 0 );
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point( 2808, 8 );
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point( 2892, 8 );
            // 
            // qvalContainer
            // 
            this.qvalContainer.ComponentForSynchronisation = null;
            this.qvalContainer.Controls.Add( this.label1 );
            this.qvalContainer.Controls.Add( this.labelMilionsDecomm );
            this.qvalContainer.Controls.Add( this.labelMilionsCapex );
            this.qvalContainer.Controls.Add( this.qvcbDecomEnabled );
            this.qvalContainer.Controls.Add( this.qvcbCapexEnabled );
            this.qvalContainer.Controls.Add( this.qvtbDecom );
            this.qvalContainer.Controls.Add( this.qvtbCapex );
            this.qvalContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.qvalContainer.Location = new System.Drawing.Point( 0, 28 );
            this.qvalContainer.Name = "qvalContainer";
            this.qvalContainer.QValue = null;
            this.qvalContainer.Size = new System.Drawing.Size( 762, 41 );
            this.qvalContainer.TabIndex = 0;
            this.qvalContainer.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler( this.qvalControl_ValueChanged );
            this.qvalContainer.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler( this.qvalControl_LockStatusChanged );
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold );
            this.label1.Location = new System.Drawing.Point( 18, 12 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 146, 13 );
            this.label1.TabIndex = 9;
            this.label1.Text = "Total component CAPEX";
            // 
            // labelMilionsDecomm
            // 
            this.labelMilionsDecomm.AutoSize = true;
            this.labelMilionsDecomm.Location = new System.Drawing.Point( 322, 55 );
            this.labelMilionsDecomm.Name = "labelMilionsDecomm";
            this.labelMilionsDecomm.Size = new System.Drawing.Size( 45, 13 );
            this.labelMilionsDecomm.TabIndex = 8;
            this.labelMilionsDecomm.Text = "Million $";
            this.labelMilionsDecomm.Visible = false;
            // 
            // labelMilionsCapex
            // 
            this.labelMilionsCapex.AutoSize = true;
            this.labelMilionsCapex.Location = new System.Drawing.Point( 305, 12 );
            this.labelMilionsCapex.Name = "labelMilionsCapex";
            this.labelMilionsCapex.Size = new System.Drawing.Size( 72, 13 );
            this.labelMilionsCapex.TabIndex = 7;
            this.labelMilionsCapex.Text = "Million WWW";
            this.labelMilionsCapex.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // qvcbDecomEnabled
            // 
            this.qvcbDecomEnabled.Caption = "";
            this.qvcbDecomEnabled.Location = new System.Drawing.Point( 178, 52 );
            this.qvcbDecomEnabled.Name = "qvcbDecomEnabled";
            this.qvcbDecomEnabled.QValue = null;
            this.qvcbDecomEnabled.Size = new System.Drawing.Size( 58, 23 );
            this.qvcbDecomEnabled.TabIndex = 2;
            this.qvcbDecomEnabled.Visible = false;
            // 
            // qvcbCapexEnabled
            // 
            this.qvcbCapexEnabled.Caption = "";
            this.qvcbCapexEnabled.Location = new System.Drawing.Point( 153, 10 );
            this.qvcbCapexEnabled.Name = "qvcbCapexEnabled";
            this.qvcbCapexEnabled.QValue = null;
            this.qvcbCapexEnabled.Size = new System.Drawing.Size( 58, 23 );
            this.qvcbCapexEnabled.TabIndex = 0;
            this.qvcbCapexEnabled.Visible = false;
            // 
            // qvtbDecom
            // 
            this.qvtbDecom.Caption = "Total decommissioning CAPEX";
            this.qvtbDecom.Location = new System.Drawing.Point( 12, 52 );
            this.qvtbDecom.Margin1 = 220;
            this.qvtbDecom.Margin2 = 300;
            this.qvtbDecom.Name = "qvtbDecom";
            this.qvtbDecom.QValue = null;
            this.qvtbDecom.ReadOnly = true;
            this.qvtbDecom.Size = new System.Drawing.Size( 365, 24 );
            this.qvtbDecom.TabIndex = 3;
            this.qvtbDecom.Visible = false;
            // 
            // qvtbCapex
            // 
            this.qvtbCapex.Caption = "";
            this.qvtbCapex.Location = new System.Drawing.Point( -11, 9 );
            this.qvtbCapex.Margin1 = 220;
            this.qvtbCapex.Margin2 = 300;
            this.qvtbCapex.Name = "qvtbCapex";
            this.qvtbCapex.QValue = null;
            this.qvtbCapex.ReadOnly = true;
            this.qvtbCapex.Size = new System.Drawing.Size( 365, 24 );
            this.qvtbCapex.TabIndex = 1;
            // 
            // btnSaveAsDefault
            // 
            this.btnSaveAsDefault.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnSaveAsDefault.AutoSize = true;
            this.btnSaveAsDefault.Location = new System.Drawing.Point( 489, 8 );
            this.btnSaveAsDefault.Name = "btnSaveAsDefault";
            this.btnSaveAsDefault.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnSaveAsDefault.Size = new System.Drawing.Size( 100, 23 );
            this.btnSaveAsDefault.TabIndex = 3;
            this.btnSaveAsDefault.Text = "Save as default";
            this.btnSaveAsDefault.UseVisualStyleBackColor = true;
            this.btnSaveAsDefault.Click += new System.EventHandler( this.btnSaveAsDefault_Click );
            // 
            // tbrMain
            // 
            this.tbrMain.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tbnSep1,
            this.tbnPrint,
            this.tbnPrintPreview,
            this.tbnExportToExcel,
            this.tbnSep2} );
            this.tbrMain.ButtonSize = new System.Drawing.Size( 16, 16 );
            this.tbrMain.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tbrMain.DropDownArrows = true;
            this.tbrMain.ImageList = this.imgCS;
            this.tbrMain.Location = new System.Drawing.Point( 0, 0 );
            this.tbrMain.Name = "tbrMain";
            this.tbrMain.ShowToolTips = true;
            this.tbrMain.Size = new System.Drawing.Size( 762, 28 );
            this.tbrMain.TabIndex = 2;
            this.tbrMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tbrMain_ButtonClick );
            // 
            // tbnSep1
            // 
            this.tbnSep1.Name = "tbnSep1";
            this.tbnSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbnPrint
            // 
            this.tbnPrint.ImageIndex = 0;
            this.tbnPrint.Name = "tbnPrint";
            this.tbnPrint.Tag = "Print";
            this.tbnPrint.ToolTipText = "Print the project costs";
            // 
            // tbnPrintPreview
            // 
            this.tbnPrintPreview.ImageIndex = 1;
            this.tbnPrintPreview.Name = "tbnPrintPreview";
            this.tbnPrintPreview.Tag = "PrintPreview";
            this.tbnPrintPreview.ToolTipText = "Display a print preview of the project costs";
            // 
            // tbnExportToExcel
            // 
            this.tbnExportToExcel.ImageIndex = 2;
            this.tbnExportToExcel.Name = "tbnExportToExcel";
            this.tbnExportToExcel.Tag = "ExportToExcel";
            this.tbnExportToExcel.ToolTipText = "Export to Excel workbook";
            // 
            // tbnSep2
            // 
            this.tbnSep2.Name = "tbnSep2";
            this.tbnSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // imgCS
            // 
            this.imgCS.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imgCS.ImageStream" ) ) );
            this.imgCS.TransparentColor = System.Drawing.Color.Magenta;
            this.imgCS.Images.SetKeyName( 0, "" );
            this.imgCS.Images.SetKeyName( 1, "" );
            this.imgCS.Images.SetKeyName( 2, "" );
            // 
            // tableSanctionCosts
            // 
            this.tableSanctionCosts.ColumnCount = 1;
            this.tableSanctionCosts.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableSanctionCosts.Controls.Add( this.preSanctionCostsControl, 0, 0 );
            this.tableSanctionCosts.Controls.Add( this.postSanctionCostsControl, 0, 1 );
            this.tableSanctionCosts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableSanctionCosts.Location = new System.Drawing.Point( 0, 69 );
            this.tableSanctionCosts.Name = "tableSanctionCosts";
            this.tableSanctionCosts.RowCount = 2;
            this.tableSanctionCosts.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableSanctionCosts.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableSanctionCosts.Size = new System.Drawing.Size( 762, 420 );
            this.tableSanctionCosts.TabIndex = 1;
            // 
            // preSanctionCostsControl
            // 
            this.preSanctionCostsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preSanctionCostsControl.Location = new System.Drawing.Point( 11, 3 );
            this.preSanctionCostsControl.Margin = new System.Windows.Forms.Padding( 11, 3, 11, 10 );
            this.preSanctionCostsControl.Name = "preSanctionCostsControl";
            this.preSanctionCostsControl.Size = new System.Drawing.Size( 740, 197 );
            this.preSanctionCostsControl.TabIndex = 0;
            // 
            // postSanctionCostsControl
            // 
            this.postSanctionCostsControl.CostType = RalnoTo.Questor.Domain.Component.ProjectCosts.ProjectCostType.PostSanction;
            this.postSanctionCostsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.postSanctionCostsControl.Location = new System.Drawing.Point( 11, 213 );
            this.postSanctionCostsControl.Margin = new System.Windows.Forms.Padding( 11, 3, 11, 10 );
            this.postSanctionCostsControl.Name = "postSanctionCostsControl";
            this.postSanctionCostsControl.Size = new System.Drawing.Size( 740, 197 );
            this.postSanctionCostsControl.TabIndex = 1;
            // 
            // frmProjectCost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 762, 527 );
            this.ControlBox = false;
            this.Controls.Add( this.tableSanctionCosts );
            this.Controls.Add( this.qvalContainer );
            this.Controls.Add( this.tbrMain );
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 778, 565 );
            this.Name = "frmProjectCost";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Project costs";
            this.Controls.SetChildIndex( this.tbrMain, 0 );
            this.Controls.SetChildIndex( this.pnlButtons, 0 );
            this.Controls.SetChildIndex( this.qvalContainer, 0 );
            this.Controls.SetChildIndex( this.tableSanctionCosts, 0 );
            this.pnlButtons.ResumeLayout( false );
            this.pnlButtons.PerformLayout();
            this.qvalContainer.ResumeLayout( false );
            this.qvalContainer.PerformLayout();
            this.tableSanctionCosts.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion
    }
}
