/*
 * Shows a dialog of ten area values for onshore LNG liquefaction civils, arranged in four group
 * boxes. The public constructor builds the controls, then binds each text box to a named entry in
 * the sub-component's property set, then aligns the OK and Cancel buttons to the form's width. The
 * component's Civils object is handed to the base form for synchronisation, so the dialog follows
 * later recalculations. The order of these calls matters, because binding and button placement
 * need the controls and size that InitializeComponent creates.
 */
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	public class frmLngLiquefactionOnshoreCivils
		: RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
	{
		
		IQTechnicalEngine _LngLiquefactionOnshoreCivilsTE;
		LngLiquefactionOnshoreCivils	_Civils;

		
		FixedGroupBox grpTotals;
		RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTotalFoundationsArea;
		RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtVehicularAccess;
		RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBuildings;
		RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTotalPlotArea;
		FixedGroupBox grpMarineInfrastructure;
		RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtInletLNGMetering;
		RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSlipway;
		System.Windows.Forms.GroupBox grpOther;
		RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPowerGeneration;
		RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtUtilities;
		RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPowerDistribution;
		RalnoTo.Questor.CoreUI.FixedGroupBox grpLngStorage;
		RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLngStorage;
		
		System.ComponentModel.Container components;

		/// <summary>
		/// Builds only the layout: no sub-component is available here, so no text box is bound to a
		/// value.
		/// </summary>
		private frmLngLiquefactionOnshoreCivils()
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			PositionCommandButtons();
		}

		public frmLngLiquefactionOnshoreCivils(LngLiquefactionOnshoreCivils SubComponent, LngLiquefactionOnshore Component)
			: base(SubComponent, Component)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			_LngLiquefactionOnshoreCivilsTE = SubComponent;
			_Civils = (LngLiquefactionOnshoreCivils)Component.Civils;

			// Must follow InitializeComponent, since the text boxes it fills are still null before
			// that call.
			InitializeQValueControls();
			PositionCommandButtons();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		private void InitializeQValueControls()
		{
			QProperties Props = this._LngLiquefactionOnshoreCivilsTE.Properties;

			// Each key selects one entry of the sub-component's properties and replaces the null
			// QValue left by InitializeComponent.
			this.qvaltxtSlipway.QValue = Props["SlipwayArea"];
			this.qvaltxtInletLNGMetering.QValue = Props["InletLngArea"];
			this.qvaltxtLngStorage.QValue = Props["LngStorageArea"];
			this.qvaltxtPowerGeneration.QValue = Props["PowerGenerationArea"];
			this.qvaltxtPowerDistribution.QValue = Props["PowerDistributionArea"];
			this.qvaltxtUtilities.QValue = Props["UtilitiesArea"];
			this.qvaltxtTotalFoundationsArea.QValue = Props["TotalFoundationsArea"];
			this.qvaltxtVehicularAccess.QValue = Props["VehicularAccessArea"];
			this.qvaltxtBuildings.QValue = Props["BuildingsArea"];
			this.qvaltxtTotalPlotArea.QValue = Props["TotalPlotArea"];

			// Watch out for recalculations
			ComponentForSynchronisation = _Civils;
		}

		/// <summary>
		/// Replaces the designer's button locations using the form width. For example, a width of
		/// 642 with 75-pixel buttons puts Cancel at 555 and OK at 474, leaving a 6-pixel gap
		/// between them.
		/// </summary>
		private void PositionCommandButtons()
		{
			// Position the cancel button right justified with the OK button to the left of that.
			this.cmdCancel.Left = this.Width - this.cmdCancel.Width - 12;
			this.cmdOK.Left = this.cmdCancel.Left - this.cmdOK.Width - 6;
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			grpTotals = new FixedGroupBox();
			qvaltxtTotalFoundationsArea = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			qvaltxtVehicularAccess = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			qvaltxtBuildings = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			qvaltxtTotalPlotArea = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			grpMarineInfrastructure = new FixedGroupBox();
			qvaltxtInletLNGMetering = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			qvaltxtSlipway = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			grpOther = new System.Windows.Forms.GroupBox();
			qvaltxtPowerGeneration = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			qvaltxtUtilities = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			qvaltxtPowerDistribution = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			grpLngStorage = new FixedGroupBox();
			qvaltxtLngStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			grpTotals.SuspendLayout();
			grpMarineInfrastructure.SuspendLayout();
			this.grpOther.SuspendLayout();
			grpLngStorage.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(grpLngStorage);
			this.qvalcntMain.Controls.Add(grpMarineInfrastructure);
			this.qvalcntMain.Controls.Add(this.grpOther);
			this.qvalcntMain.Controls.Add(grpTotals);
			this.qvalcntMain.Size = new System.Drawing.Size(634, 626);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 626);
			this.pnlButtons.Size = new System.Drawing.Size(634, 38);
			this.pnlButtons.TabIndex = 1;
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(2094, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(2174, 8);
			// 
			// grpTotals
			// 
			grpTotals.Controls.Add(qvaltxtTotalFoundationsArea);
			grpTotals.Controls.Add(qvaltxtVehicularAccess);
			grpTotals.Controls.Add(qvaltxtBuildings);
			grpTotals.Controls.Add(qvaltxtTotalPlotArea);
			grpTotals.FlatStyle = FlatStyle.System;
			grpTotals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			grpTotals.Location = new System.Drawing.Point(320, 512);
			grpTotals.Name = "grpTotals";
			grpTotals.Size = new System.Drawing.Size(304, 114);
			grpTotals.TabIndex = 10;
			grpTotals.TabStop = false;
			grpTotals.Text = "Totals";
			// 
			// qvaltxtTotalFoundationsArea
			// 
			qvaltxtTotalFoundationsArea.Caption = "Total foundations area";
			qvaltxtTotalFoundationsArea.Location = new System.Drawing.Point(8, 16);
			qvaltxtTotalFoundationsArea.Margin1 = 160;
			qvaltxtTotalFoundationsArea.Margin2 = 235;
			qvaltxtTotalFoundationsArea.Name = "qvaltxtTotalFoundationsArea";
			qvaltxtTotalFoundationsArea.QValue = null;
			qvaltxtTotalFoundationsArea.Size = new System.Drawing.Size(288, 24);
			qvaltxtTotalFoundationsArea.TabIndex = 0;
			qvaltxtTotalFoundationsArea.TabStop = false;
			// 
			// qvaltxtVehicularAccess
			// 
			qvaltxtVehicularAccess.Caption = "Vehicular access";
			qvaltxtVehicularAccess.Location = new System.Drawing.Point(8, 40);
			qvaltxtVehicularAccess.Margin1 = 160;
			qvaltxtVehicularAccess.Margin2 = 235;
			qvaltxtVehicularAccess.Name = "qvaltxtVehicularAccess";
			qvaltxtVehicularAccess.QValue = null;
			qvaltxtVehicularAccess.Size = new System.Drawing.Size(288, 24);
			qvaltxtVehicularAccess.TabIndex = 1;
			qvaltxtVehicularAccess.TabStop = false;
			// 
			// qvaltxtBuildings
			// 
			qvaltxtBuildings.Caption = "Buildings";
			qvaltxtBuildings.Location = new System.Drawing.Point(8, 64);
			qvaltxtBuildings.Margin1 = 160;
			qvaltxtBuildings.Margin2 = 235;
			qvaltxtBuildings.Name = "qvaltxtBuildings";
			qvaltxtBuildings.QValue = null;
			qvaltxtBuildings.Size = new System.Drawing.Size(288, 24);
			qvaltxtBuildings.TabIndex = 2;
			qvaltxtBuildings.TabStop = false;
			// 
			// qvaltxtTotalPlotArea
			// 
			qvaltxtTotalPlotArea.Caption = "Total plot area";
			qvaltxtTotalPlotArea.Location = new System.Drawing.Point(8, 88);
			qvaltxtTotalPlotArea.Margin1 = 160;
			qvaltxtTotalPlotArea.Margin2 = 235;
			qvaltxtTotalPlotArea.Name = "qvaltxtTotalPlotArea";
			qvaltxtTotalPlotArea.QValue = null;
			qvaltxtTotalPlotArea.Size = new System.Drawing.Size(288, 24);
			qvaltxtTotalPlotArea.TabIndex = 3;
			qvaltxtTotalPlotArea.TabStop = false;
			// 
			// grpMarineInfrastructure
			// 
			grpMarineInfrastructure.Controls.Add(qvaltxtInletLNGMetering);
			grpMarineInfrastructure.Controls.Add(qvaltxtSlipway);
			grpMarineInfrastructure.FlatStyle = FlatStyle.System;
			grpMarineInfrastructure.Location = new System.Drawing.Point(8, 8);
			grpMarineInfrastructure.Name = "grpMarineInfrastructure";
			grpMarineInfrastructure.Size = new System.Drawing.Size(304, 66);
			grpMarineInfrastructure.TabIndex = 0;
			grpMarineInfrastructure.TabStop = false;
			grpMarineInfrastructure.Text = "Marine infrastructure";
			// 
			// qvaltxtInletLNGMetering
			// 
			qvaltxtInletLNGMetering.Caption = "Inlet LNG metering";
			qvaltxtInletLNGMetering.Location = new System.Drawing.Point(8, 40);
			qvaltxtInletLNGMetering.Margin1 = 160;
			qvaltxtInletLNGMetering.Margin2 = 235;
			qvaltxtInletLNGMetering.Name = "qvaltxtInletLNGMetering";
			qvaltxtInletLNGMetering.QValue = null;
			qvaltxtInletLNGMetering.Size = new System.Drawing.Size(288, 24);
			qvaltxtInletLNGMetering.TabIndex = 1;
			qvaltxtInletLNGMetering.TabStop = false;
			// 
			// qvaltxtSlipway
			// 
			qvaltxtSlipway.Caption = "Marine slip";
			qvaltxtSlipway.Location = new System.Drawing.Point(8, 16);
			qvaltxtSlipway.Margin1 = 160;
			qvaltxtSlipway.Margin2 = 235;
			qvaltxtSlipway.Name = "qvaltxtSlipway";
			qvaltxtSlipway.QValue = null;
			qvaltxtSlipway.Size = new System.Drawing.Size(288, 24);
			qvaltxtSlipway.TabIndex = 0;
			qvaltxtSlipway.TabStop = false;
			// 
			// grpOther
			// 
			this.grpOther.Controls.Add(qvaltxtPowerGeneration);
			this.grpOther.Controls.Add(qvaltxtUtilities);
			this.grpOther.Controls.Add(qvaltxtPowerDistribution);
			this.grpOther.FlatStyle = FlatStyle.System;
			this.grpOther.Location = new System.Drawing.Point(320, 392);
			this.grpOther.Name = "grpOther";
			this.grpOther.Size = new System.Drawing.Size(304, 114);
			this.grpOther.TabIndex = 9;
			this.grpOther.TabStop = false;
			this.grpOther.Text = "Other";
			// 
			// qvaltxtPowerGeneration
			// 
			qvaltxtPowerGeneration.Caption = "Power generation";
			qvaltxtPowerGeneration.Location = new System.Drawing.Point(8, 64);
			qvaltxtPowerGeneration.Margin1 = 160;
			qvaltxtPowerGeneration.Margin2 = 235;
			qvaltxtPowerGeneration.Name = "qvaltxtPowerGeneration";
			qvaltxtPowerGeneration.QValue = null;
			qvaltxtPowerGeneration.Size = new System.Drawing.Size(288, 24);
			qvaltxtPowerGeneration.TabIndex = 2;
			qvaltxtPowerGeneration.TabStop = false;
			// 
			// qvaltxtUtilities
			// 
			qvaltxtUtilities.Caption = "Utilities";
			qvaltxtUtilities.Location = new System.Drawing.Point(8, 16);
			qvaltxtUtilities.Margin1 = 160;
			qvaltxtUtilities.Margin2 = 235;
			qvaltxtUtilities.Name = "qvaltxtUtilities";
			qvaltxtUtilities.QValue = null;
			qvaltxtUtilities.Size = new System.Drawing.Size(288, 24);
			qvaltxtUtilities.TabIndex = 0;
			qvaltxtUtilities.TabStop = false;
			// 
			// qvaltxtPowerDistribution
			// 
			qvaltxtPowerDistribution.Caption = "Power distribution";
			qvaltxtPowerDistribution.Location = new System.Drawing.Point(8, 88);
			qvaltxtPowerDistribution.Margin1 = 160;
			qvaltxtPowerDistribution.Margin2 = 235;
			qvaltxtPowerDistribution.Name = "qvaltxtPowerDistribution";
			qvaltxtPowerDistribution.QValue = null;
			qvaltxtPowerDistribution.Size = new System.Drawing.Size(288, 24);
			qvaltxtPowerDistribution.TabIndex = 3;
			qvaltxtPowerDistribution.TabStop = false;
			// 
			// grpLngStorage
			// 
			grpLngStorage.Controls.Add(qvaltxtLngStorage);
			grpLngStorage.FlatStyle = FlatStyle.System;
			grpLngStorage.Location = new System.Drawing.Point(8, 80);
			grpLngStorage.Name = "grpLngStorage";
			grpLngStorage.Size = new System.Drawing.Size(304, 42);
			grpLngStorage.TabIndex = 11;
			grpLngStorage.TabStop = false;
			grpLngStorage.Text = "LNG storage";
			// 
			// qvaltxtLngStorage
			// 
			qvaltxtLngStorage.Caption = "LNG storage";
			qvaltxtLngStorage.Location = new System.Drawing.Point(8, 16);
			qvaltxtLngStorage.Margin1 = 160;
			qvaltxtLngStorage.Margin2 = 235;
			qvaltxtLngStorage.Name = "qvaltxtLngStorage";
			qvaltxtLngStorage.QValue = null;
			qvaltxtLngStorage.Size = new System.Drawing.Size(288, 24);
			qvaltxtLngStorage.TabIndex = 0;
			qvaltxtLngStorage.TabStop = false;
			// 
			// frmLngLiquefactionOnshoreCivils
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(634, 664);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "frmLngLiquefactionOnshoreCivils";
			this.Text = "Civils";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			grpTotals.ResumeLayout(false);
			grpMarineInfrastructure.ResumeLayout(false);
			this.grpOther.ResumeLayout(false);
			grpLngStorage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
