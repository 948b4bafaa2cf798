/*
 * Modal dialog that plots one series of yearly OPEX values as a bar chart and offers print and
 * print preview from a toolbar. The constructor makes the base dialog view-only by hiding OK and
 * relabelling Cancel as Close. ChartOpex loads the data and then blocks in ShowDialog until the
 * user closes the form, so every chart setting is made before the window appears.
 */
using RalnoTo.Questor.CoreUI;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SoftwareFX.ChartFX;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for frmOpexChart.
	/// </summary>
	public class frmOpexChart : frmProjectNotesDialog
	{
        #region Designer and constructor

        private System.ComponentModel.IContainer components;
		private SoftwareFX.ChartFX.Chart chartOpex;
        private System.Windows.Forms.ToolBar tbrOpexChart;
        private System.Windows.Forms.ToolBarButton tbnPrint;
        private System.Windows.Forms.ImageList ilOpexChart;
        private System.Windows.Forms.ToolBarButton tbnPrintPreview; 

		public frmOpexChart()
		{
			InitializeComponent();
            // Nothing can be edited here, so the only way out is the relabelled Cancel button.
            cmdOK.Visible = false;
            this.cmdCancel.Text = "Close";
		}
		#endregion //Designer and constructor

		#region Public Methods

		public void ChartOpex(string sCurrency, string sTitle, double [] nValues)
		{
			this.Text = sTitle;

            // Clearing first removes the designer's placeholder data (three series of three
            // values) and anything left over from an earlier call.
            chartOpex.ClearData(ClearDataFlag.AllData);

            chartOpex.NSeries = 1;
            chartOpex.NValues = nValues.Length;
            chartOpex.Titles[0].Text = sTitle;
            chartOpex.AxisX.Title.Text = "Years";
            chartOpex.AxisY.Title.Text = sCurrency;
            // Values may only be written between OpenData and CloseData. The block is sized to one
            // series of nValues.Length points, which matches the loop below. For example, three
            // years of costs give bars at indexes 0, 1 and 2 of series 0.
            chartOpex.OpenData(COD.Values, 1, nValues.Length);
            chartOpex.Gallery = Gallery.Bar;
            for(int i=0; i<nValues.Length; i++)
            {
                chartOpex.Value[0, i] = nValues[i];
            }
            chartOpex.CloseData(COD.Values);
            chartOpex.Refresh();

            // Adjust the scale of the y-axis to remove decimal values.
            chartOpex.AxisY.AdjustScale();

            // update the chart
            chartOpex.RecalcScale();

            // show the chart
            this.ShowDialog();
		}
		#endregion // Public Methods

        #region Private Methods
        private void tbrOpexChart_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {

            // Printer settings are applied before the tag is checked, so both print and preview
            // come out in landscape without forced colors.
            chartOpex.Printer.ForceColors = false;
            chartOpex.Printer.Orientation = SoftwareFX.ChartFX.Orientation.Landscape;

			// The tags are the strings set on the buttons in InitializeComponent, and a tag that
			// matches neither case does nothing.
			switch (e.Button.Tag.ToString())
			{
				case "Print":
					chartOpex.Printer.Print();
					break;
				
				case "PrintPreview":
					chartOpex.Printer.PrintPreview();
					break;
			}
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container, which owns the toolbar's image list, is released only on
            // explicit disposal.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpexChart));
			this.chartOpex = new SoftwareFX.ChartFX.Chart();
			this.tbrOpexChart = new System.Windows.Forms.ToolBar();
			this.tbnPrint = new System.Windows.Forms.ToolBarButton();
			this.tbnPrintPreview = new System.Windows.Forms.ToolBarButton();
			this.ilOpexChart = new System.Windows.Forms.ImageList(this.components);
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 354);
			this.pnlButtons.Size = new System.Drawing.Size(609, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(852, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(931, 8);
			// 
			// chartOpex
			// 
			this.chartOpex.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.chartOpex.AxisY.LabelsFormat.CustomFormat = "#,##0";
			this.chartOpex.AxisY.LabelsFormat.Decimals = 0;
			this.chartOpex.BorderEffect = SoftwareFX.ChartFX.BorderEffect.Bevel;
			this.chartOpex.ContextMenus = false;
			this.chartOpex.Location = new System.Drawing.Point(5, 34);
			this.chartOpex.Name = "chartOpex";
			this.chartOpex.NSeries = 3;
			this.chartOpex.NValues = 3;
			this.chartOpex.Size = new System.Drawing.Size(604, 312);
			this.chartOpex.TabIndex = 1;
			// 
			// tbrOpexChart
			// 
			this.tbrOpexChart.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							 this.tbnPrint,
																							 this.tbnPrintPreview});
			this.tbrOpexChart.ButtonSize = new System.Drawing.Size(16, 16);
			this.tbrOpexChart.DropDownArrows = true;
			this.tbrOpexChart.ImageList = this.ilOpexChart;
			this.tbrOpexChart.Location = new System.Drawing.Point(0, 0);
			this.tbrOpexChart.Name = "tbrOpexChart";
			this.tbrOpexChart.ShowToolTips = true;
			this.tbrOpexChart.Size = new System.Drawing.Size(609, 28);
			this.tbrOpexChart.TabIndex = 23;
			this.tbrOpexChart.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrOpexChart_ButtonClick);
			// 
			// tbnPrint
			// 
			this.tbnPrint.ImageKey = "Print.bmp";
			this.tbnPrint.Name = "tbnPrint";
			this.tbnPrint.Tag = "Print";
			this.tbnPrint.ToolTipText = "Print OPEX chart directly to printer";
			// 
			// tbnPrintPreview
			// 
			this.tbnPrintPreview.ImageKey = "Print Preview.bmp";
			this.tbnPrintPreview.Name = "tbnPrintPreview";
			this.tbnPrintPreview.Tag = "PrintPreview";
			this.tbnPrintPreview.ToolTipText = "Print preview OPEX chart";
			// 
			// ilOpexChart
			// 
			this.ilOpexChart.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilOpexChart.ImageStream")));
			this.ilOpexChart.TransparentColor = System.Drawing.Color.Fuchsia;
			this.ilOpexChart.Images.SetKeyName(0, "Print.bmp");
			this.ilOpexChart.Images.SetKeyName(1, "Print Preview.bmp");
			this.ilOpexChart.Images.SetKeyName(2, "Excel2003Application.bmp");
			// 
			// frmOpexChart
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(609, 392);
			this.ControlBox = false;
			this.Controls.Add(this.tbrOpexChart);
			this.Controls.Add(this.chartOpex);
			this.Name = "frmOpexChart";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmOpexChart";
			this.Controls.SetChildIndex(this.chartOpex, 0);
			this.Controls.SetChildIndex(this.pnlButtons, 0);
			this.Controls.SetChildIndex(this.tbrOpexChart, 0);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion
        #endregion //Private Methods

    }
}
