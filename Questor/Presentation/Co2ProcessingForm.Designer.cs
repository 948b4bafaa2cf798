using System;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation
{
    partial class Co2ProcessingForm
    {

		private const string _settingsName = "Co2ProcessingUI";

		private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Co2ProcessingForm));
			NodeList nodeList1 = new NodeList();
			this.imlMainToolbar = new System.Windows.Forms.ImageList(this.components);
			this.schMain = new Schematic();
			this.tbrMain = new System.Windows.Forms.ToolBar();
			this.tbnPrint = new System.Windows.Forms.ToolBarButton();
			this.tbnPrintPreview = new System.Windows.Forms.ToolBarButton();
			this.tbnCopyToClipboard = new System.Windows.Forms.ToolBarButton();
			this.qvalcboProductSpec = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcntMain.SuspendLayout();
			base.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			this.qvalcntMain.Controls.Add(this.schMain);
			this.qvalcntMain.Location = new System.Drawing.Point(0, 28);
			this.qvalcntMain.Size = new System.Drawing.Size(784, 393);
			this.pnlButtons.Location = new System.Drawing.Point(0, 383);
			this.pnlButtons.Size = new System.Drawing.Size(784, 38);
			this.cmdOK.Location = new System.Drawing.Point(1958, 8);
			this.cmdCancel.Location = new System.Drawing.Point(2037, 8);
			this.imlMainToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlMainToolbar.ImageStream")));
			this.imlMainToolbar.TransparentColor = System.Drawing.Color.Magenta;
			this.imlMainToolbar.Images.SetKeyName(0, "");
			this.imlMainToolbar.Images.SetKeyName(1, "");
			this.imlMainToolbar.Images.SetKeyName(2, "");
			this.schMain.AllowInteractiveMoving = false;
			this.schMain.AllowNodeMultiSelect = false;
			this.schMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.schMain.BackColor = Color.White;
			this.schMain.Location = new System.Drawing.Point(0, 0);
			this.schMain.Name = "schMain";
			this.schMain.SelectedNodes = nodeList1;
			this.schMain.Size = new System.Drawing.Size(784, 355);
			this.schMain.TabIndex = 4;
			this.schMain.NodeDoubleClick += new NodeDoubleClickEventHandler(this.schMain_NodeDoubleClick);
			this.schMain.LinkDoubleClick += new LinkDoubleClickEventHandler(this.schMain_LinkDoubleClick);
			this.schMain.InfoBoxDoubleClick += new InfoBoxDoubleClickEventHandler(this.schMain_InfoBoxDoubleClick);
			this.tbrMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbrMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
			this.tbnPrint,
			this.tbnPrintPreview,
			this.tbnCopyToClipboard});
			this.tbrMain.ButtonSize = new System.Drawing.Size(16, 16);
			this.tbrMain.DropDownArrows = true;
			this.tbrMain.ImageList = this.imlMainToolbar;
			this.tbrMain.Location = new System.Drawing.Point(0, 0);
			this.tbrMain.Name = "tbrMain";
			this.tbrMain.ShowToolTips = true;
			this.tbrMain.Size = new System.Drawing.Size(784, 28);
			this.tbrMain.TabIndex = 3;
			this.tbrMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrMain_ButtonClick);
			this.tbnPrint.ImageIndex = 0;
			this.tbnPrint.Name = "tbnPrint";
			this.tbnPrint.Tag = "Print";
			this.tbnPrint.ToolTipText = "Print";
			this.tbnPrintPreview.ImageIndex = 1;
			this.tbnPrintPreview.Name = "tbnPrintPreview";
			this.tbnPrintPreview.Tag = "PrintPreview";
			this.tbnPrintPreview.ToolTipText = "Print preview";
			this.tbnCopyToClipboard.ImageIndex = 2;
			this.tbnCopyToClipboard.Name = "tbnCopyToClipboard";
			this.tbnCopyToClipboard.Tag = "CopyToClipboard";
			this.tbnCopyToClipboard.ToolTipText = "Copy schematic image to clipboard";
			this.qvalcboProductSpec.Caption = "";
			this.qvalcboProductSpec.Location = new System.Drawing.Point(88, 4);
			this.qvalcboProductSpec.Margin1 = 20;
			this.qvalcboProductSpec.Margin2 = 300;
			this.qvalcboProductSpec.Name = "qvalcboProductSpec";
			this.qvalcboProductSpec.Size = new System.Drawing.Size(370, 24);
			this.qvalcboProductSpec.TabIndex = 5;
			this.qvalcboProductSpec.UseEnumeration = false;
			this.qvalcboProductSpec.ValueChanged += new QValueControls.ValueChangedEventHandler(this.qvalcboProductSpec_ValueChanged);
			this.qvalcboProductSpec.LockStatusChanged += new QValueControls.LockStatusChangedEventHandler(this.qvalcboProductSpec_LockStatusChanged);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 421);
			this.Controls.Add(this.qvalcboProductSpec);
			this.Controls.Add(this.tbrMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MinimumSize = new System.Drawing.Size(800, 460);
			this.Name = "Co2ProcessingForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "CO2 processing";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Co2ProcessingForm_FormClosed);
			this.Load += new System.EventHandler(this.Co2ProcessingForm_Load);
			this.Controls.SetChildIndex(this.tbrMain, 0);
			this.Controls.SetChildIndex(this.qvalcntMain, 0);
			this.Controls.SetChildIndex(this.pnlButtons, 0);
			this.Controls.SetChildIndex(this.qvalcboProductSpec, 0);
			this.qvalcntMain.ResumeLayout(false);
			base.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private ImageList imlMainToolbar;
		private Schematic schMain;
		private ToolBar tbrMain;
		private ToolBarButton tbnPrint;
		private ToolBarButton tbnPrintPreview;
		private ToolBarButton tbnCopyToClipboard;
		private QValueControls.QValueComboBox qvalcboProductSpec;
    }
}
