/*
 * Shows the civils values of one onshore pipeline station in a dialog: thirteen foundation-area
 * boxes in the upper group and three plot-area boxes in the lower one, each bound to one named
 * entry of the civils component's property collection. The constructor hands the civils component
 * and its station to the base dialog, builds the layout, replaces the placeholder caption with the
 * station alias, and only then binds the boxes, because the boxes exist only after the layout is
 * built. The OK and Cancel buttons, the main value container and the button panel come from the
 * base class.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.CustomControl
{
	internal class frmPipelineOnshoreCivils : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
	{
		#region Control declarations
		private System.Windows.Forms.GroupBox gb1;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtOilCondPumping;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtSafety;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtUtilities;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtPowerDist;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtPowerGen;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtPowerUps;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtGasComp;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtVehicleAccess;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtBuildings;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Thin separator box, 8 pixels high, drawn just above the total line inside the foundation
		/// group; it holds no control.
		/// </summary>
		private System.Windows.Forms.GroupBox grpTotalSplit;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtTotalPlotArea;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtTotalFoundationArea;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtReducerSkid;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtSectioningSkid;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtMeteringSkid;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtPigLauncherSkid;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtPigReceiverSkid;
		/// <summary>
		/// Not assigned anywhere in this class, so Dispose must test it for null before disposing
		/// it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor
		public frmPipelineOnshoreCivils(PipelineOnshoreStationCivils civils, PipelineOnshoreStation station)
			: base(civils, station)
		{
			// Must run before the caption and binding steps: it creates every text box, and it
			// sets a placeholder caption that the next line overwrites.
			InitializeComponent();
			this.Text = "Civils: " + station.Alias;
			InitializeQValueControls(civils);
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Base disposal runs whether or not managed resources are being released, and only
			// after this form's own components.
			base.Dispose(disposing);
		}
		#endregion

		#region Init QValueControls
		//-------------------------------------------------------------------------------
		private void InitializeQValueControls(PipelineOnshoreStationCivils civils)
		//-------------------------------------------------------------------------------
		{
			// Each box receives the property stored under its key, so the key, not the box name,
			// decides what is shown: the pumping box shows the Pumping entry and the gas box the
			// Compression entry.
			QProperties p = civils.Properties;
			qvtxtOilCondPumping.QValue	= p["FoundationArea_Pumping"];
			qvtxtGasComp.QValue			= p["FoundationArea_Compression"];
			qvtxtReducerSkid.QValue		= p["FoundationArea_ReducerSkid"];
			qvtxtMeteringSkid.QValue	= p["FoundationArea_MeteringSkid"];
			qvtxtPigLauncherSkid.QValue	= p["FoundationArea_PigLauncherSkid"];
			qvtxtPigReceiverSkid.QValue = p["FoundationArea_PigReceiverSkid"];
			qvtxtSectioningSkid.QValue	= p["FoundationArea_SectioningSkid"];
			qvtxtPowerDist.QValue		= p["FoundationArea_PowerDistribution"];
			qvtxtPowerGen.QValue		= p["FoundationArea_PowerGeneration"];
			qvtxtPowerUps.QValue		= p["FoundationArea_PowerUpsSystem"];
			qvtxtSafety.QValue			= p["FoundationArea_Safety"];
			qvtxtUtilities.QValue		= p["FoundationArea_Utilities"];
			// The total is bound like any other entry; this form computes no sum of the areas
			// above it.
			qvtxtTotalFoundationArea.QValue = p["FoundationArea_Total"];
			// Plot-area keys feed the lower group, which shows vehicular access, buildings and
			// their total.
			qvtxtVehicleAccess.QValue	= p["PlotArea_VehicularAccess"];
			qvtxtBuildings.QValue		= p["PlotArea_Buildings"];
			qvtxtTotalPlotArea.QValue	= p["PlotArea_Total"];
		}
		//-------------------------------------------------------------------------------
		#endregion

		#region Windows Form Designer generated code
		//-------------------------------------------------------------------------------
		private void InitializeComponent()
		//-------------------------------------------------------------------------------
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.qvtxtBuildings = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtTotalPlotArea = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtVehicleAccess = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.gb1 = new System.Windows.Forms.GroupBox();
			this.qvtxtTotalFoundationArea = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtPigReceiverSkid = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtPigLauncherSkid = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtMeteringSkid = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtSectioningSkid = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtReducerSkid = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtGasComp = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtPowerGen = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtPowerDist = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtPowerUps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtUtilities = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtSafety = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvtxtOilCondPumping = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpTotalSplit = new System.Windows.Forms.GroupBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.gb1.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.groupBox1);
			this.qvalcntMain.Controls.Add(this.gb1);
			this.qvalcntMain.Location = new System.Drawing.Point(0, 0);
			this.qvalcntMain.Margin = new System.Windows.Forms.Padding(4);
			this.qvalcntMain.Size = new System.Drawing.Size(378, 471);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 471);
			this.pnlButtons.Margin = new System.Windows.Forms.Padding(5);
			this.pnlButtons.Size = new System.Drawing.Size(378, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-1571, 8);
			this.cmdOK.Margin = new System.Windows.Forms.Padding(5);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-1492, 8);
			this.cmdCancel.Margin = new System.Windows.Forms.Padding(5);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.qvtxtBuildings);
			this.groupBox1.Controls.Add(this.qvtxtTotalPlotArea);
			this.groupBox1.Controls.Add(this.qvtxtVehicleAccess);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(14, 366);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(352, 94);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Plot area";
			// 
			// qvtxtBuildings
			// 
			this.qvtxtBuildings.Caption = "Buildings";
			this.qvtxtBuildings.Location = new System.Drawing.Point(24, 42);
			this.qvtxtBuildings.Margin1 = 175;
			this.qvtxtBuildings.Margin2 = 250;
			this.qvtxtBuildings.Name = "qvtxtBuildings";
			this.qvtxtBuildings.Size = new System.Drawing.Size(312, 24);
			this.qvtxtBuildings.TabIndex = 1;
			// 
			// qvtxtTotalPlotArea
			// 
			this.qvtxtTotalPlotArea.Caption = "Total plot area";
			this.qvtxtTotalPlotArea.Location = new System.Drawing.Point(24, 66);
			this.qvtxtTotalPlotArea.Margin1 = 175;
			this.qvtxtTotalPlotArea.Margin2 = 250;
			this.qvtxtTotalPlotArea.Name = "qvtxtTotalPlotArea";
			this.qvtxtTotalPlotArea.Size = new System.Drawing.Size(312, 24);
			this.qvtxtTotalPlotArea.TabIndex = 2;
			// 
			// qvtxtVehicleAccess
			// 
			this.qvtxtVehicleAccess.Caption = "Vehicular access";
			this.qvtxtVehicleAccess.Location = new System.Drawing.Point(24, 18);
			this.qvtxtVehicleAccess.Margin1 = 175;
			this.qvtxtVehicleAccess.Margin2 = 250;
			this.qvtxtVehicleAccess.Name = "qvtxtVehicleAccess";
			this.qvtxtVehicleAccess.Size = new System.Drawing.Size(312, 24);
			this.qvtxtVehicleAccess.TabIndex = 0;
			// 
			// gb1
			// 
			this.gb1.Controls.Add(this.qvtxtTotalFoundationArea);
			this.gb1.Controls.Add(this.qvtxtPigReceiverSkid);
			this.gb1.Controls.Add(this.qvtxtPigLauncherSkid);
			this.gb1.Controls.Add(this.qvtxtMeteringSkid);
			this.gb1.Controls.Add(this.qvtxtSectioningSkid);
			this.gb1.Controls.Add(this.qvtxtReducerSkid);
			this.gb1.Controls.Add(this.qvtxtGasComp);
			this.gb1.Controls.Add(this.qvtxtPowerGen);
			this.gb1.Controls.Add(this.qvtxtPowerDist);
			this.gb1.Controls.Add(this.qvtxtPowerUps);
			this.gb1.Controls.Add(this.qvtxtUtilities);
			this.gb1.Controls.Add(this.qvtxtSafety);
			this.gb1.Controls.Add(this.qvtxtOilCondPumping);
			this.gb1.Controls.Add(this.grpTotalSplit);
			this.gb1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gb1.Location = new System.Drawing.Point(14, 5);
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size(352, 354);
			this.gb1.TabIndex = 0;
			this.gb1.TabStop = false;
			this.gb1.Text = "Foundation area";
			// 
			// qvtxtTotalFoundationArea
			// 
			this.qvtxtTotalFoundationArea.Caption = "Total foundation area";
			this.qvtxtTotalFoundationArea.Location = new System.Drawing.Point(24, 326);
			this.qvtxtTotalFoundationArea.Margin1 = 175;
			this.qvtxtTotalFoundationArea.Margin2 = 250;
			this.qvtxtTotalFoundationArea.Name = "qvtxtTotalFoundationArea";
			this.qvtxtTotalFoundationArea.Size = new System.Drawing.Size(312, 24);
			this.qvtxtTotalFoundationArea.TabIndex = 13;
			// 
			// qvtxtPigReceiverSkid
			// 
			this.qvtxtPigReceiverSkid.Caption = "Pig receiver skid";
			this.qvtxtPigReceiverSkid.Location = new System.Drawing.Point(24, 144);
			this.qvtxtPigReceiverSkid.Margin1 = 175;
			this.qvtxtPigReceiverSkid.Margin2 = 250;
			this.qvtxtPigReceiverSkid.Name = "qvtxtPigReceiverSkid";
			this.qvtxtPigReceiverSkid.Size = new System.Drawing.Size(312, 24);
			this.qvtxtPigReceiverSkid.TabIndex = 5;
			// 
			// qvtxtPigLauncherSkid
			// 
			this.qvtxtPigLauncherSkid.Caption = "Pig launcher skid";
			this.qvtxtPigLauncherSkid.Location = new System.Drawing.Point(24, 120);
			this.qvtxtPigLauncherSkid.Margin1 = 175;
			this.qvtxtPigLauncherSkid.Margin2 = 250;
			this.qvtxtPigLauncherSkid.Name = "qvtxtPigLauncherSkid";
			this.qvtxtPigLauncherSkid.Size = new System.Drawing.Size(312, 24);
			this.qvtxtPigLauncherSkid.TabIndex = 4;
			// 
			// qvtxtMeteringSkid
			// 
			this.qvtxtMeteringSkid.Caption = "Metering skid";
			this.qvtxtMeteringSkid.Location = new System.Drawing.Point(24, 96);
			this.qvtxtMeteringSkid.Margin1 = 175;
			this.qvtxtMeteringSkid.Margin2 = 250;
			this.qvtxtMeteringSkid.Name = "qvtxtMeteringSkid";
			this.qvtxtMeteringSkid.Size = new System.Drawing.Size(312, 24);
			this.qvtxtMeteringSkid.TabIndex = 3;
			// 
			// qvtxtSectioningSkid
			// 
			this.qvtxtSectioningSkid.Caption = "Sectioning skid";
			this.qvtxtSectioningSkid.Location = new System.Drawing.Point(24, 168);
			this.qvtxtSectioningSkid.Margin1 = 175;
			this.qvtxtSectioningSkid.Margin2 = 250;
			this.qvtxtSectioningSkid.Name = "qvtxtSectioningSkid";
			this.qvtxtSectioningSkid.Size = new System.Drawing.Size(312, 24);
			this.qvtxtSectioningSkid.TabIndex = 6;
			// 
			// qvtxtReducerSkid
			// 
			this.qvtxtReducerSkid.Caption = "Reducer skid";
			this.qvtxtReducerSkid.Location = new System.Drawing.Point(24, 72);
			this.qvtxtReducerSkid.Margin1 = 175;
			this.qvtxtReducerSkid.Margin2 = 250;
			this.qvtxtReducerSkid.Name = "qvtxtReducerSkid";
			this.qvtxtReducerSkid.Size = new System.Drawing.Size(312, 24);
			this.qvtxtReducerSkid.TabIndex = 2;
			// 
			// qvtxtGasComp
			// 
			this.qvtxtGasComp.Caption = "Gas compression";
			this.qvtxtGasComp.Location = new System.Drawing.Point(24, 48);
			this.qvtxtGasComp.Margin1 = 175;
			this.qvtxtGasComp.Margin2 = 250;
			this.qvtxtGasComp.Name = "qvtxtGasComp";
			this.qvtxtGasComp.Size = new System.Drawing.Size(312, 24);
			this.qvtxtGasComp.TabIndex = 1;
			// 
			// qvtxtPowerGen
			// 
			this.qvtxtPowerGen.Caption = "Power generation";
			this.qvtxtPowerGen.Location = new System.Drawing.Point(24, 192);
			this.qvtxtPowerGen.Margin1 = 175;
			this.qvtxtPowerGen.Margin2 = 250;
			this.qvtxtPowerGen.Name = "qvtxtPowerGen";
			this.qvtxtPowerGen.Size = new System.Drawing.Size(312, 24);
			this.qvtxtPowerGen.TabIndex = 7;
			// 
			// qvtxtPowerDist
			// 
			this.qvtxtPowerDist.Caption = "Power distribution";
			this.qvtxtPowerDist.Location = new System.Drawing.Point(24, 216);
			this.qvtxtPowerDist.Margin1 = 175;
			this.qvtxtPowerDist.Margin2 = 250;
			this.qvtxtPowerDist.Name = "qvtxtPowerDist";
			this.qvtxtPowerDist.Size = new System.Drawing.Size(312, 24);
			this.qvtxtPowerDist.TabIndex = 8;
			// 
			// qvtxtPowerUps
			// 
			this.qvtxtPowerUps.Caption = "UPS system";
			this.qvtxtPowerUps.Location = new System.Drawing.Point(24, 240);
			this.qvtxtPowerUps.Margin1 = 175;
			this.qvtxtPowerUps.Margin2 = 250;
			this.qvtxtPowerUps.Name = "qvtxtPowerUps";
			this.qvtxtPowerUps.Size = new System.Drawing.Size(288, 24);
			this.qvtxtPowerUps.TabIndex = 9;
			this.qvtxtPowerUps.TabStop = false;
			// 
			// qvtxtUtilities
			// 
			this.qvtxtUtilities.Caption = "Utilities";
			this.qvtxtUtilities.Location = new System.Drawing.Point(24, 264);
			this.qvtxtUtilities.Margin1 = 175;
			this.qvtxtUtilities.Margin2 = 250;
			this.qvtxtUtilities.Name = "qvtxtUtilities";
			this.qvtxtUtilities.Size = new System.Drawing.Size(312, 24);
			this.qvtxtUtilities.TabIndex = 10;
			// 
			// qvtxtSafety
			// 
			this.qvtxtSafety.Caption = "Safety";
			this.qvtxtSafety.Location = new System.Drawing.Point(24, 288);
			this.qvtxtSafety.Margin1 = 175;
			this.qvtxtSafety.Margin2 = 250;
			this.qvtxtSafety.Name = "qvtxtSafety";
			this.qvtxtSafety.Size = new System.Drawing.Size(312, 24);
			this.qvtxtSafety.TabIndex = 11;
			// 
			// qvtxtOilCondPumping
			// 
			this.qvtxtOilCondPumping.Caption = "Liquid pumping";
			this.qvtxtOilCondPumping.Location = new System.Drawing.Point(24, 24);
			this.qvtxtOilCondPumping.Margin1 = 175;
			this.qvtxtOilCondPumping.Margin2 = 250;
			this.qvtxtOilCondPumping.Name = "qvtxtOilCondPumping";
			this.qvtxtOilCondPumping.Size = new System.Drawing.Size(312, 24);
			this.qvtxtOilCondPumping.TabIndex = 0;
			// 
			// grpTotalSplit
			// 
			this.grpTotalSplit.Location = new System.Drawing.Point(21, 312);
			this.grpTotalSplit.Name = "grpTotalSplit";
			this.grpTotalSplit.Size = new System.Drawing.Size(315, 8);
			this.grpTotalSplit.TabIndex = 12;
			this.grpTotalSplit.TabStop = false;
			// 
			// frmPipelineOnshoreCivils
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(378, 509);
			this.Margin = new System.Windows.Forms.Padding(7);
			this.Name = "frmPipelineOnshoreCivils";
			this.Text = "Civils: <Station alias>";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.gb1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		//-------------------------------------------------------------------------------
		#endregion
	}
}
