namespace RalnoTo.Questor.Core.Reporting
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	partial class QPrintPreviewDialog
	{
		private IContainer components;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButtonZoomOut;
		private ToolStripButton toolStripButtonZoomIn;
		private QPrintPreviewControl printPreviewControl;
		private ToolStripButton toolStripButtonPrint;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripButtonPrevPage;
		private ToolStripButton toolStripButtonNextPage;
		private ToolStripTextBox toolStripCurrentPage;
		private ToolStripLabel toolStripLabelPages;
		private ToolStripDropDownButton ddbZoomValues;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolStripTextBox toolStripZoom;
		private ToolStripMenuItem toolStripMenuItem4;
		private ToolStripMenuItem toolStripMenuItem5;
		private ToolStripMenuItem toolStripMenuItem6;
		private ToolStripMenuItem toolStripMenuItem7;
		private ToolStripMenuItem toolStripMenuItem8;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem toolStripFitWidth;
		private ToolStripMenuItem toolStripFitPage;
		private ToolStripMenuItem toolStripMenuItem9;
		private ToolStripButton toolStripButtonPrintSetup;
		private ToolStripButton toolStripButtonFitWidth;
		private ToolStripButton toolStripButtonFitPage;

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(QPrintPreviewDialog));
			this.toolStrip1 = new ToolStrip();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolStripZoom = new ToolStripTextBox();
			this.ddbZoomValues = new ToolStripDropDownButton();
			this.toolStripMenuItem9 = new ToolStripMenuItem();
			this.toolStripMenuItem8 = new ToolStripMenuItem();
			this.toolStripMenuItem7 = new ToolStripMenuItem();
			this.toolStripMenuItem6 = new ToolStripMenuItem();
			this.toolStripMenuItem5 = new ToolStripMenuItem();
			this.toolStripMenuItem4 = new ToolStripMenuItem();
			this.toolStripMenuItem3 = new ToolStripMenuItem();
			this.toolStripMenuItem2 = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.toolStripFitWidth = new ToolStripMenuItem();
			this.toolStripFitPage = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripCurrentPage = new ToolStripTextBox();
			this.toolStripLabelPages = new ToolStripLabel();
			this.toolStripButtonPrint = new ToolStripButton();
			this.toolStripButtonPrintSetup = new ToolStripButton();
			this.toolStripButtonZoomOut = new ToolStripButton();
			this.toolStripButtonZoomIn = new ToolStripButton();
			this.toolStripButtonFitWidth = new ToolStripButton();
			this.toolStripButtonFitPage = new ToolStripButton();
			this.toolStripButtonPrevPage = new ToolStripButton();
			this.toolStripButtonNextPage = new ToolStripButton();
			this.printPreviewControl = new QPrintPreviewControl();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
						this.toolStripButtonPrint,
						this.toolStripButtonPrintSetup,
						this.toolStripSeparator2,
						this.toolStripButtonZoomOut,
						this.toolStripZoom,
						this.ddbZoomValues,
						this.toolStripButtonZoomIn,
						this.toolStripButtonFitWidth,
						this.toolStripButtonFitPage,
						this.toolStripSeparator1,
						this.toolStripButtonPrevPage,
						this.toolStripButtonNextPage,
						this.toolStripCurrentPage,
						this.toolStripLabelPages});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(797, 25);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "Page Up";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 25);
			// 
			// toolStripZoom
			// 
			this.toolStripZoom.Name = "toolStripZoom";
			this.toolStripZoom.Size = new Size(60, 25);
			this.toolStripZoom.TextBoxTextAlign = HorizontalAlignment.Right;
			this.toolStripZoom.ToolTipText = "Enter magnification";
			// 
			// ddbZoomValues
			// 
			this.ddbZoomValues.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.ddbZoomValues.DropDownItems.AddRange(new ToolStripItem[] {
						this.toolStripMenuItem9,
						this.toolStripMenuItem8,
						this.toolStripMenuItem7,
						this.toolStripMenuItem6,
						this.toolStripMenuItem5,
						this.toolStripMenuItem4,
						this.toolStripMenuItem3,
						this.toolStripMenuItem2,
						this.toolStripSeparator3,
						this.toolStripFitWidth,
						this.toolStripFitPage});
			this.ddbZoomValues.ImageTransparentColor = Color.Magenta;
			this.ddbZoomValues.Name = "ddbZoomValues";
			this.ddbZoomValues.Size = new Size(13, 22);
			this.ddbZoomValues.Text = "Select magnification";
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new Size(152, 22);
			this.toolStripMenuItem9.Text = "10%";
			this.toolStripMenuItem9.Click += this.NumericCheckedChenged;
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.CheckOnClick = true;
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new Size(152, 22);
			this.toolStripMenuItem8.Text = "30%";
			this.toolStripMenuItem8.CheckedChanged += this.NumericCheckedChenged;
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.CheckOnClick = true;
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new Size(152, 22);
			this.toolStripMenuItem7.Text = "50%";
			this.toolStripMenuItem7.CheckedChanged += this.NumericCheckedChenged;
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.CheckOnClick = true;
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new Size(152, 22);
			this.toolStripMenuItem6.Text = "75%";
			this.toolStripMenuItem6.CheckedChanged += this.NumericCheckedChenged;
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.CheckOnClick = true;
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new Size(152, 22);
			this.toolStripMenuItem5.Text = "100%";
			this.toolStripMenuItem5.CheckedChanged += this.NumericCheckedChenged;
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.CheckOnClick = true;
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new Size(152, 22);
			this.toolStripMenuItem4.Text = "150%";
			this.toolStripMenuItem4.CheckedChanged += this.NumericCheckedChenged;
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.CheckOnClick = true;
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new Size(152, 22);
			this.toolStripMenuItem3.Text = "200%";
			this.toolStripMenuItem3.CheckedChanged += this.NumericCheckedChenged;
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.CheckOnClick = true;
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new Size(152, 22);
			this.toolStripMenuItem2.Text = "500%";
			this.toolStripMenuItem2.CheckedChanged += this.NumericCheckedChenged;
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(149, 6);
			// 
			// toolStripFitWidth
			// 
			this.toolStripFitWidth.CheckOnClick = true;
			this.toolStripFitWidth.Name = "toolStripFitWidth";
			this.toolStripFitWidth.Size = new Size(152, 22);
			this.toolStripFitWidth.Text = "Fit &width";
			this.toolStripFitWidth.CheckedChanged += this.toolStripFitWidth_CheckedChanged;
			// 
			// toolStripFitPage
			// 
			this.toolStripFitPage.CheckOnClick = true;
			this.toolStripFitPage.Name = "toolStripFitPage";
			this.toolStripFitPage.Size = new Size(152, 22);
			this.toolStripFitPage.Text = "Fit &page";
			this.toolStripFitPage.CheckedChanged += this.toolStripFitPage_CheckedChanged;
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 25);
			// 
			// toolStripCurrentPage
			// 
			this.toolStripCurrentPage.Name = "toolStripCurrentPage";
			this.toolStripCurrentPage.Size = new Size(30, 25);
			this.toolStripCurrentPage.TextBoxTextAlign = HorizontalAlignment.Right;
			this.toolStripCurrentPage.ToolTipText = "Enter page";
			// 
			// toolStripLabelPages
			// 
			this.toolStripLabelPages.Name = "toolStripLabelPages";
			this.toolStripLabelPages.Size = new Size(21, 22);
			this.toolStripLabelPages.Text = "of ";
			// 
			// toolStripButtonPrint
			// 
			this.toolStripButtonPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonPrint.Image = Properties.Resources.Print;
			this.toolStripButtonPrint.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonPrint.Name = "toolStripButtonPrint";
			this.toolStripButtonPrint.Size = new Size(23, 22);
			this.toolStripButtonPrint.Text = "Print directly to printer";
			this.toolStripButtonPrint.Click += this.toolStripButtonPrint_Click;
			// 
			// toolStripButtonPrintSetup
			// 
			this.toolStripButtonPrintSetup.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonPrintSetup.Image = Properties.Resources.PrintSetup;
			this.toolStripButtonPrintSetup.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonPrintSetup.Name = "toolStripButtonPrintSetup";
			this.toolStripButtonPrintSetup.Size = new Size(23, 22);
			this.toolStripButtonPrintSetup.Text = "Print dialog . . .";
			this.toolStripButtonPrintSetup.Click += this.toolStripButtonPrintSetup_Click;
			// 
			// toolStripButtonZoomOut
			// 
			this.toolStripButtonZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonZoomOut.Image = Properties.Resources.zoomout;
			this.toolStripButtonZoomOut.ImageTransparentColor = Color.White;
			this.toolStripButtonZoomOut.Name = "toolStripButtonZoomOut";
			this.toolStripButtonZoomOut.Size = new Size(23, 22);
			this.toolStripButtonZoomOut.Text = "Zoom out";
			this.toolStripButtonZoomOut.ToolTipText = "Zoom out";
			this.toolStripButtonZoomOut.Click += this.toolStripButtonZoomOut_Click;
			// 
			// toolStripButtonZoomIn
			// 
			this.toolStripButtonZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonZoomIn.Image = Properties.Resources.zoomin;
			this.toolStripButtonZoomIn.ImageTransparentColor = Color.White;
			this.toolStripButtonZoomIn.Name = "toolStripButtonZoomIn";
			this.toolStripButtonZoomIn.Size = new Size(23, 22);
			this.toolStripButtonZoomIn.Text = "Zoom in";
			this.toolStripButtonZoomIn.Click += this.toolStripButtonZoomIn_Click;
			// 
			// toolStripButtonFitWidth
			// 
			this.toolStripButtonFitWidth.CheckOnClick = true;
			this.toolStripButtonFitWidth.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonFitWidth.Image = Properties.Resources.FitWidth;
			this.toolStripButtonFitWidth.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonFitWidth.Name = "toolStripButtonFitWidth";
			this.toolStripButtonFitWidth.Size = new Size(23, 22);
			this.toolStripButtonFitWidth.Text = "Fit width";
			this.toolStripButtonFitWidth.Click += this.toolStripButtonFitWidth_Click;
			// 
			// toolStripButtonFitPage
			// 
			this.toolStripButtonFitPage.CheckOnClick = true;
			this.toolStripButtonFitPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonFitPage.Image = Properties.Resources.FitPage;
			this.toolStripButtonFitPage.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonFitPage.Name = "toolStripButtonFitPage";
			this.toolStripButtonFitPage.Size = new Size(23, 22);
			this.toolStripButtonFitPage.Text = "Fit page";
			this.toolStripButtonFitPage.Click += this.toolStripButtonFitPage_Click;
			// 
			// toolStripButtonPrevPage
			// 
			this.toolStripButtonPrevPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonPrevPage.Image = Properties.Resources.ArrowUp;
			this.toolStripButtonPrevPage.ImageTransparentColor = Color.White;
			this.toolStripButtonPrevPage.Name = "toolStripButtonPrevPage";
			this.toolStripButtonPrevPage.Size = new Size(23, 22);
			this.toolStripButtonPrevPage.Text = "Go to the previous page";
			this.toolStripButtonPrevPage.Click += this.toolStripButtonPageDown_Click;
			// 
			// toolStripButtonNextPage
			// 
			this.toolStripButtonNextPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNextPage.Image = Properties.Resources.ArrowDown;
			this.toolStripButtonNextPage.ImageTransparentColor = Color.White;
			this.toolStripButtonNextPage.Name = "toolStripButtonNextPage";
			this.toolStripButtonNextPage.Size = new Size(23, 22);
			this.toolStripButtonNextPage.Text = "Go to the next page";
			this.toolStripButtonNextPage.Click += this.toolStripButtonNextPage_Click;
			// 
			// printPreviewControl
			// 
			this.printPreviewControl.Dock = DockStyle.Fill;
			this.printPreviewControl.Document = null;
			this.printPreviewControl.Location = new Point(0, 25);
			this.printPreviewControl.Name = "printPreviewControl";
			this.printPreviewControl.Size = new Size(797, 405);
			this.printPreviewControl.TabIndex = 2;
			this.printPreviewControl.ZoomChanged += this.printPreviewControl_ZoomChanged;
			this.printPreviewControl.StartPageChanged += this.printPreviewControl_StartPageChanged;
			// 
			// QPrintPreviewDialog
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(797, 430);
			this.Controls.Add(this.printPreviewControl);
			this.Controls.Add(this.toolStrip1);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new Size(300, 200);
			this.Name = "QPrintPreviewDialog";
			this.ShowInTaskbar = false;
			this.Text = "QUE$TOR Print preview";
			this.WindowState = FormWindowState.Maximized;
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
