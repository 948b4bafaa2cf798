/*
 * Shows the area values for the civils of an onshore LNG regasification component, with each area
 * in a QValueTextBox grouped by plant section. The public constructor passes the subcomponent and
 * its parent to the base form and builds the controls. It then binds every text box to a named
 * entry in the subcomponent's Properties and right-aligns the OK and Cancel buttons. Binding needs
 * the controls to exist already, so InitializeComponent must run first. The civils object taken
 * from the parent is handed to the base form as ComponentForSynchronisation after all bindings are
 * in place.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation
{
	public class frmLngRegasOnshoreCivils : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
	{
		/// <summary>
		/// The subcomponent seen through IQTechnicalEngine; its Properties collection is the only
		/// source of the values bound to the text boxes.
		/// </summary>
		private RalnoTo.Questor.Domain.Component.IQTechnicalEngine _LngRegasOnshoreCivilsTE = null;
		/// <summary>
		/// Read from the parent component's Civils property rather than from the subcomponent
		/// argument, and used only as the synchronisation target.
		/// </summary>
		private RalnoTo.Questor.Domain.Component.LngRegasOnshoreCivils _Civils = null;

		private FixedGroupBox grpTotals;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTotalFoundationsArea;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtVehicularAccess;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBuildings;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTotalPlotArea;
		private FixedGroupBox grpVapourisation;
		/// <summary>
		/// Sits in the Vapourisation group with the caption "Gas metering" and is bound to the
		/// ExportMeteringGasArea property.
		/// </summary>
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtExportMetering;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtIntermediateFluid;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSubmergedCombustion;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOpenRack;
		private FixedGroupBox grpMarineInfrastructure;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtInletLNGMetering;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSlipway;
		private FixedGroupBox grpVapourHandling;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtVapourReturnBlowers;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRecondenser;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBogCompression;
		private FixedGroupBox grpLngPumping;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLNGSendOut;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLNGProcessingFeed;
		private FixedGroupBox grpLngProcessing;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLNGStabiliser;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLNGDeethaniser;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLNGDemethaniser;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLNGAirSepUnit;
		private FixedGroupBox grpLiquidsExport;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasolinePumps;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLPGPumps;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNGLPumps;
		private FixedGroupBox grpLiquidsStorage;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLPGStorage;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasolineStorage;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNGLStorage;
		private System.Windows.Forms.GroupBox grpOther;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPowerGeneration;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtUtilities;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPowerDistribution;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPowerUps;
		private FixedGroupBox grpLngStorage;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLNGStorage;
		/// <summary>
		/// Captioned "Liquids metering" in the designer; it holds the NGL, LPG and gasoline export
		/// metering boxes.
		/// </summary>
		private RalnoTo.Questor.CoreUI.FixedGroupBox fixedGroupBox1;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasolineExportMetering;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLPGExportMetering;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNGLExportMetering;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSeawaterLiftPumps;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtAirBlowers;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		/// <summary>
		/// Builds and positions the controls but binds nothing: both domain fields stay null and no
		/// text box gets a QValue.
		/// </summary>
		private frmLngRegasOnshoreCivils()
		{
			this.InitializeComponent();
			this.PositionCommandButtons();
		}

		public frmLngRegasOnshoreCivils(RalnoTo.Questor.Domain.Component.LngRegasOnshoreCivils SubComponent, RalnoTo.Questor.Domain.Component.LngRegasOnshore Component)
			: base(SubComponent, Component)
		{
			// Must come before InitializeQValueControls, which dereferences the text boxes created
			// here; running it later would throw a NullReferenceException.
			this.InitializeComponent();
			_LngRegasOnshoreCivilsTE = SubComponent;
			_Civils = Component.Civils;
			this.InitializeQValueControls();
			// Runs last in both constructors because the designer leaves cmdOK at x=1980 and
			// cmdCancel at x=2060, far beyond the 634-pixel client width.
			this.PositionCommandButtons();
		}

		/// <summary>
		/// Disposes the designer container when disposing explicitly, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Connects each text box to the QValue that the engine returns for one string key.
		/// </summary>
		private void InitializeQValueControls()
		{
			// The keys are plain strings matched against the engine's property names, so renaming
			// a property there means updating the matching string here; the compiler does not
			// check them.
			QProperties Properties = _LngRegasOnshoreCivilsTE.Properties;
			this.qvaltxtSlipway.QValue = Properties["SlipwayArea"];
			this.qvaltxtInletLNGMetering.QValue = Properties["InletLngArea"];
			this.qvaltxtLNGStorage.QValue = Properties["LngStorageArea"];
			this.qvaltxtLPGStorage.QValue = Properties["LpgStorageArea"];
			this.qvaltxtNGLStorage.QValue = Properties["NglStorageArea"];
			this.qvaltxtGasolineStorage.QValue = Properties["GasolineStorageArea"];
			this.qvaltxtLNGProcessingFeed.QValue = Properties["LngProcessingFeedArea"];
			this.qvaltxtLNGSendOut.QValue = Properties["LngSendOutArea"];
			this.qvaltxtNGLPumps.QValue = Properties["NglPumpsArea"];
			this.qvaltxtLPGPumps.QValue = Properties["LpgPumpsArea"];
			this.qvaltxtGasolinePumps.QValue = Properties["GasolinePumpsArea"];
			this.qvaltxtSeawaterLiftPumps.QValue = Properties["SeawaterLiftPumpsArea"];
			this.qvaltxtOpenRack.QValue = Properties["OpenRackArea"];
			this.qvaltxtSubmergedCombustion.QValue = Properties["SubmergedCombustionArea"];
			this.qvaltxtAirBlowers.QValue = Properties["AirBlowersArea"];
			this.qvaltxtIntermediateFluid.QValue = Properties["IntermediateFluidArea"];
			this.qvaltxtLNGAirSepUnit.QValue = Properties["LngAirSepUnitArea"];
			this.qvaltxtLNGDemethaniser.QValue = Properties["LngDemethaniserArea"];
			this.qvaltxtLNGDeethaniser.QValue = Properties["LngDeethaniserArea"];
			this.qvaltxtLNGStabiliser.QValue = Properties["LngStabiliserArea"];
			this.qvaltxtExportMetering.QValue = Properties["ExportMeteringGasArea"];
			this.qvaltxtNGLExportMetering.QValue = Properties["ExportMeteringNglArea"];
			this.qvaltxtLPGExportMetering.QValue = Properties["ExportMeteringLpgArea"];
			this.qvaltxtGasolineExportMetering.QValue = Properties["ExportMeteringGasolineArea"];
			this.qvaltxtPowerGeneration.QValue = Properties["PowerGenerationArea"];
			this.qvaltxtPowerDistribution.QValue = Properties["PowerDistributionArea"];
			this.qvaltxtPowerUps.QValue = Properties["PowerUpsSystemArea"];
			this.qvaltxtUtilities.QValue = Properties["UtilitiesArea"];
			this.qvaltxtBogCompression.QValue = Properties["VapourHandlingBogCompressionArea"];
			this.qvaltxtVapourReturnBlowers.QValue = Properties["VapourHandlingVapourReturnBlowerArea"];
			this.qvaltxtRecondenser.QValue = Properties["VapourHandlingRecondenserArea"];
			this.qvaltxtTotalFoundationsArea.QValue = Properties["TotalFoundationsArea"];
			this.qvaltxtVehicularAccess.QValue = Properties["VehicularAccessArea"];
			this.qvaltxtBuildings.QValue = Properties["BuildingsArea"];
			this.qvaltxtTotalPlotArea.QValue = Properties["TotalPlotArea"];
			// Set last, once every text box has been given its QValue.
			this.ComponentForSynchronisation = _Civils;
		}

		/// <summary>
		/// Right-aligns the buttons from the current form width: Cancel ends 12 pixels from the
		/// right edge and OK sits 6 pixels to its left.
		/// </summary>
		private void PositionCommandButtons()
		{
			// Example: with a form Width of 650 and a 75-pixel Cancel button, Left becomes 650 -
			// 75 - 12 = 563.
			this.cmdCancel.Left = this.Width - this.cmdCancel.Width - 12;
			// Continuing the example, a 75-pixel OK button gets Left 563 - 75 - 6 = 482.
			this.cmdOK.Left = this.cmdCancel.Left - this.cmdOK.Width - 6;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout: group boxes form two columns at x=8 and x=320 inside qvalcntMain. Each
		/// 288x24 text box sits 24 pixels below the one before it, with TabStop false and caption
		/// margins 160 and 235. qvalcntMain, pnlButtons and the two buttons are not declared in
		/// this class and come from the base form.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpTotals = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtTotalFoundationsArea = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtVehicularAccess = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtBuildings = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtTotalPlotArea = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpVapourisation = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtAirBlowers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSeawaterLiftPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtExportMetering = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtIntermediateFluid = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSubmergedCombustion = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtOpenRack = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpMarineInfrastructure = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtInletLNGMetering = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSlipway = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpVapourHandling = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtVapourReturnBlowers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRecondenser = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtBogCompression = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpLngPumping = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtLNGSendOut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtLNGProcessingFeed = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpLngProcessing = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtLNGStabiliser = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtLNGDeethaniser = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtLNGDemethaniser = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtLNGAirSepUnit = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpLiquidsExport = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtGasolinePumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtLPGPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtNGLPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpLiquidsStorage = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtLPGStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtGasolineStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtNGLStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpOther = new System.Windows.Forms.GroupBox();
			this.qvaltxtPowerGeneration = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtUtilities = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPowerDistribution = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPowerUps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpLngStorage = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtLNGStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.fixedGroupBox1 = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtGasolineExportMetering = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtLPGExportMetering = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtNGLExportMetering = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpTotals.SuspendLayout();
			this.grpVapourisation.SuspendLayout();
			this.grpMarineInfrastructure.SuspendLayout();
			this.grpVapourHandling.SuspendLayout();
			this.grpLngPumping.SuspendLayout();
			this.grpLngProcessing.SuspendLayout();
			this.grpLiquidsExport.SuspendLayout();
			this.grpLiquidsStorage.SuspendLayout();
			this.grpOther.SuspendLayout();
			this.grpLngStorage.SuspendLayout();
			this.fixedGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.fixedGroupBox1);
			this.qvalcntMain.Controls.Add(this.grpLngStorage);
			this.qvalcntMain.Controls.Add(this.grpMarineInfrastructure);
			this.qvalcntMain.Controls.Add(this.grpVapourHandling);
			this.qvalcntMain.Controls.Add(this.grpLngPumping);
			this.qvalcntMain.Controls.Add(this.grpLngProcessing);
			this.qvalcntMain.Controls.Add(this.grpLiquidsStorage);
			this.qvalcntMain.Controls.Add(this.grpOther);
			this.qvalcntMain.Controls.Add(this.grpLiquidsExport);
			this.qvalcntMain.Controls.Add(this.grpVapourisation);
			this.qvalcntMain.Controls.Add(this.grpTotals);
			this.qvalcntMain.Size = new System.Drawing.Size(634, 626);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 626);
			this.pnlButtons.Size = new System.Drawing.Size(634, 38);
			this.pnlButtons.TabIndex = 1;
			this.cmdOK.Location = new System.Drawing.Point(1980, 8);
			this.cmdCancel.Location = new System.Drawing.Point(2060, 8);
			// 
			// grpTotals
			// 
			this.grpTotals.Controls.Add(this.qvaltxtTotalFoundationsArea);
			this.grpTotals.Controls.Add(this.qvaltxtVehicularAccess);
			this.grpTotals.Controls.Add(this.qvaltxtBuildings);
			this.grpTotals.Controls.Add(this.qvaltxtTotalPlotArea);
			this.grpTotals.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpTotals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpTotals.Location = new System.Drawing.Point(320, 512);
			this.grpTotals.Name = "grpTotals";
			this.grpTotals.Size = new System.Drawing.Size(304, 114);
			this.grpTotals.TabIndex = 10;
			this.grpTotals.TabStop = false;
			this.grpTotals.Text = "Totals";
			// 
			// qvaltxtTotalFoundationsArea
			// 
			this.qvaltxtTotalFoundationsArea.Caption = "Total foundations area";
			this.qvaltxtTotalFoundationsArea.Location = new System.Drawing.Point(8, 16);
			this.qvaltxtTotalFoundationsArea.Margin1 = 160;
			this.qvaltxtTotalFoundationsArea.Margin2 = 235;
			this.qvaltxtTotalFoundationsArea.Name = "qvaltxtTotalFoundationsArea";
			this.qvaltxtTotalFoundationsArea.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtTotalFoundationsArea.TabIndex = 0;
			this.qvaltxtTotalFoundationsArea.TabStop = false;
			// 
			// qvaltxtVehicularAccess
			// 
			this.qvaltxtVehicularAccess.Caption = "Vehicular access";
			this.qvaltxtVehicularAccess.Location = new System.Drawing.Point(8, 40);
			this.qvaltxtVehicularAccess.Margin1 = 160;
			this.qvaltxtVehicularAccess.Margin2 = 235;
			this.qvaltxtVehicularAccess.Name = "qvaltxtVehicularAccess";
			this.qvaltxtVehicularAccess.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtVehicularAccess.TabIndex = 1;
			this.qvaltxtVehicularAccess.TabStop = false;
			// 
			// qvaltxtBuildings
			// 
			this.qvaltxtBuildings.Caption = "Buildings";
			this.qvaltxtBuildings.Location = new System.Drawing.Point(8, 64);
			this.qvaltxtBuildings.Margin1 = 160;
			this.qvaltxtBuildings.Margin2 = 235;
			this.qvaltxtBuildings.Name = "qvaltxtBuildings";
			this.qvaltxtBuildings.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtBuildings.TabIndex = 2;
			this.qvaltxtBuildings.TabStop = false;
			// 
			// qvaltxtTotalPlotArea
			// 
			this.qvaltxtTotalPlotArea.Caption = "Total plot area";
			this.qvaltxtTotalPlotArea.Location = new System.Drawing.Point(8, 88);
			this.qvaltxtTotalPlotArea.Margin1 = 160;
			this.qvaltxtTotalPlotArea.Margin2 = 235;
			this.qvaltxtTotalPlotArea.Name = "qvaltxtTotalPlotArea";
			this.qvaltxtTotalPlotArea.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtTotalPlotArea.TabIndex = 3;
			this.qvaltxtTotalPlotArea.TabStop = false;
			// 
			// grpVapourisation
			// 
			this.grpVapourisation.Controls.Add(this.qvaltxtAirBlowers);
			this.grpVapourisation.Controls.Add(this.qvaltxtSeawaterLiftPumps);
			this.grpVapourisation.Controls.Add(this.qvaltxtExportMetering);
			this.grpVapourisation.Controls.Add(this.qvaltxtIntermediateFluid);
			this.grpVapourisation.Controls.Add(this.qvaltxtSubmergedCombustion);
			this.grpVapourisation.Controls.Add(this.qvaltxtOpenRack);
			this.grpVapourisation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpVapourisation.Location = new System.Drawing.Point(320, 200);
			this.grpVapourisation.Name = "grpVapourisation";
			this.grpVapourisation.Size = new System.Drawing.Size(304, 162);
			this.grpVapourisation.TabIndex = 8;
			this.grpVapourisation.TabStop = false;
			this.grpVapourisation.Text = "Vapourisation";
			// 
			// qvaltxtAirBlowers
			// 
			this.qvaltxtAirBlowers.Caption = "Air blowers";
			this.qvaltxtAirBlowers.Location = new System.Drawing.Point(8, 88);
			this.qvaltxtAirBlowers.Margin1 = 160;
			this.qvaltxtAirBlowers.Margin2 = 235;
			this.qvaltxtAirBlowers.Name = "qvaltxtAirBlowers";
			this.qvaltxtAirBlowers.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtAirBlowers.TabIndex = 3;
			this.qvaltxtAirBlowers.TabStop = false;
			// 
			// qvaltxtSeawaterLiftPumps
			// 
			this.qvaltxtSeawaterLiftPumps.Caption = "Seawater lift pumps";
			this.qvaltxtSeawaterLiftPumps.Location = new System.Drawing.Point(8, 40);
			this.qvaltxtSeawaterLiftPumps.Margin1 = 160;
			this.qvaltxtSeawaterLiftPumps.Margin2 = 235;
			this.qvaltxtSeawaterLiftPumps.Name = "qvaltxtSeawaterLiftPumps";
			this.qvaltxtSeawaterLiftPumps.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtSeawaterLiftPumps.TabIndex = 1;
			this.qvaltxtSeawaterLiftPumps.TabStop = false;
			// 
			// qvaltxtExportMetering
			// 
			this.qvaltxtExportMetering.Caption = "Gas metering";
			this.qvaltxtExportMetering.Location = new System.Drawing.Point(8, 136);
			this.qvaltxtExportMetering.Margin1 = 160;
			this.qvaltxtExportMetering.Margin2 = 235;
			this.qvaltxtExportMetering.Name = "qvaltxtExportMetering";
			this.qvaltxtExportMetering.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtExportMetering.TabIndex = 5;
			this.qvaltxtExportMetering.TabStop = false;
			// 
			// qvaltxtIntermediateFluid
			// 
			this.qvaltxtIntermediateFluid.Caption = "Intermediate fluid";
			this.qvaltxtIntermediateFluid.Location = new System.Drawing.Point(8, 112);
			this.qvaltxtIntermediateFluid.Margin1 = 160;
			this.qvaltxtIntermediateFluid.Margin2 = 235;
			this.qvaltxtIntermediateFluid.Name = "qvaltxtIntermediateFluid";
			this.qvaltxtIntermediateFluid.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtIntermediateFluid.TabIndex = 4;
			this.qvaltxtIntermediateFluid.TabStop = false;
			// 
			// qvaltxtSubmergedCombustion
			// 
			this.qvaltxtSubmergedCombustion.Caption = "Submerged combustion";
			this.qvaltxtSubmergedCombustion.Location = new System.Drawing.Point(8, 64);
			this.qvaltxtSubmergedCombustion.Margin1 = 160;
			this.qvaltxtSubmergedCombustion.Margin2 = 235;
			this.qvaltxtSubmergedCombustion.Name = "qvaltxtSubmergedCombustion";
			this.qvaltxtSubmergedCombustion.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtSubmergedCombustion.TabIndex = 2;
			this.qvaltxtSubmergedCombustion.TabStop = false;
			// 
			// qvaltxtOpenRack
			// 
			this.qvaltxtOpenRack.Caption = "Open rack";
			this.qvaltxtOpenRack.Location = new System.Drawing.Point(8, 16);
			this.qvaltxtOpenRack.Margin1 = 160;
			this.qvaltxtOpenRack.Margin2 = 235;
			this.qvaltxtOpenRack.Name = "qvaltxtOpenRack";
			this.qvaltxtOpenRack.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtOpenRack.TabIndex = 0;
			this.qvaltxtOpenRack.TabStop = false;
			// 
			// grpMarineInfrastructure
			// 
			this.grpMarineInfrastructure.Controls.Add(this.qvaltxtInletLNGMetering);
			this.grpMarineInfrastructure.Controls.Add(this.qvaltxtSlipway);
			this.grpMarineInfrastructure.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMarineInfrastructure.Location = new System.Drawing.Point(8, 8);
			this.grpMarineInfrastructure.Name = "grpMarineInfrastructure";
			this.grpMarineInfrastructure.Size = new System.Drawing.Size(304, 66);
			this.grpMarineInfrastructure.TabIndex = 0;
			this.grpMarineInfrastructure.TabStop = false;
			this.grpMarineInfrastructure.Text = "Marine infrastructure";
			// 
			// qvaltxtInletLNGMetering
			// 
			this.qvaltxtInletLNGMetering.Caption = "Inlet LNG metering";
			this.qvaltxtInletLNGMetering.Location = new System.Drawing.Point(8, 40);
			this.qvaltxtInletLNGMetering.Margin1 = 160;
			this.qvaltxtInletLNGMetering.Margin2 = 235;
			this.qvaltxtInletLNGMetering.Name = "qvaltxtInletLNGMetering";
			this.qvaltxtInletLNGMetering.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtInletLNGMetering.TabIndex = 1;
			this.qvaltxtInletLNGMetering.TabStop = false;
			// 
			// qvaltxtSlipway
			// 
			this.qvaltxtSlipway.Caption = "Marine slip";
			this.qvaltxtSlipway.Location = new System.Drawing.Point(8, 16);
			this.qvaltxtSlipway.Margin1 = 160;
			this.qvaltxtSlipway.Margin2 = 235;
			this.qvaltxtSlipway.Name = "qvaltxtSlipway";
			this.qvaltxtSlipway.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtSlipway.TabIndex = 0;
			this.qvaltxtSlipway.TabStop = false;
			// 
			// grpVapourHandling
			// 
			this.grpVapourHandling.Controls.Add(this.qvaltxtVapourReturnBlowers);
			this.grpVapourHandling.Controls.Add(this.qvaltxtRecondenser);
			this.grpVapourHandling.Controls.Add(this.qvaltxtBogCompression);
			this.grpVapourHandling.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpVapourHandling.Location = new System.Drawing.Point(320, 104);
			this.grpVapourHandling.Name = "grpVapourHandling";
			this.grpVapourHandling.Size = new System.Drawing.Size(304, 90);
			this.grpVapourHandling.TabIndex = 7;
			this.grpVapourHandling.TabStop = false;
			this.grpVapourHandling.Text = "Vapour handling";
			// 
			// qvaltxtVapourReturnBlowers
			// 
			this.qvaltxtVapourReturnBlowers.Caption = "Vapour return blowers";
			this.qvaltxtVapourReturnBlowers.Location = new System.Drawing.Point(8, 64);
			this.qvaltxtVapourReturnBlowers.Margin1 = 160;
			this.qvaltxtVapourReturnBlowers.Margin2 = 235;
			this.qvaltxtVapourReturnBlowers.Name = "qvaltxtVapourReturnBlowers";
			this.qvaltxtVapourReturnBlowers.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtVapourReturnBlowers.TabIndex = 2;
			this.qvaltxtVapourReturnBlowers.TabStop = false;
			// 
			// qvaltxtRecondenser
			// 
			this.qvaltxtRecondenser.Caption = "Recondenser";
			this.qvaltxtRecondenser.Location = new System.Drawing.Point(8, 40);
			this.qvaltxtRecondenser.Margin1 = 160;
			this.qvaltxtRecondenser.Margin2 = 235;
			this.qvaltxtRecondenser.Name = "qvaltxtRecondenser";
			this.qvaltxtRecondenser.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtRecondenser.TabIndex = 1;
			this.qvaltxtRecondenser.TabStop = false;
			// 
			// qvaltxtBogCompression
			// 
			this.qvaltxtBogCompression.Caption = "Boil off gas compression";
			this.qvaltxtBogCompression.Location = new System.Drawing.Point(8, 16);
			this.qvaltxtBogCompression.Margin1 = 160;
			this.qvaltxtBogCompression.Margin2 = 235;
			this.qvaltxtBogCompression.Name = "qvaltxtBogCompression";
			this.qvaltxtBogCompression.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtBogCompression.TabIndex = 0;
			this.qvaltxtBogCompression.TabStop = false;
			// 
			// grpLngPumping
			// 
			this.grpLngPumping.Controls.Add(this.qvaltxtLNGSendOut);
			this.grpLngPumping.Controls.Add(this.qvaltxtLNGProcessingFeed);
			this.grpLngPumping.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLngPumping.Location = new System.Drawing.Point(8, 248);
			this.grpLngPumping.Name = "grpLngPumping";
			this.grpLngPumping.Size = new System.Drawing.Size(304, 66);
			this.grpLngPumping.TabIndex = 3;
			this.grpLngPumping.TabStop = false;
			this.grpLngPumping.Text = "LNG pumping";
			// 
			// qvaltxtLNGSendOut
			// 
			this.qvaltxtLNGSendOut.Caption = "Send out";
			this.qvaltxtLNGSendOut.Location = new System.Drawing.Point(8, 40);
			this.qvaltxtLNGSendOut.Margin1 = 160;
			this.qvaltxtLNGSendOut.Margin2 = 235;
			this.qvaltxtLNGSendOut.Name = "qvaltxtLNGSendOut";
			this.qvaltxtLNGSendOut.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtLNGSendOut.TabIndex = 1;
			this.qvaltxtLNGSendOut.TabStop = false;
			// 
			// qvaltxtLNGProcessingFeed
			// 
			this.qvaltxtLNGProcessingFeed.Caption = "Processing feed";
			this.qvaltxtLNGProcessingFeed.Location = new System.Drawing.Point(8, 16);
			this.qvaltxtLNGProcessingFeed.Margin1 = 160;
			this.qvaltxtLNGProcessingFeed.Margin2 = 235;
			this.qvaltxtLNGProcessingFeed.Name = "qvaltxtLNGProcessingFeed";
			this.qvaltxtLNGProcessingFeed.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtLNGProcessingFeed.TabIndex = 0;
			this.qvaltxtLNGProcessingFeed.TabStop = false;
			// 
			// grpLngProcessing
			// 
			this.grpLngProcessing.Controls.Add(this.qvaltxtLNGStabiliser);
			this.grpLngProcessing.Controls.Add(this.qvaltxtLNGDeethaniser);
			this.grpLngProcessing.Controls.Add(this.qvaltxtLNGDemethaniser);
			this.grpLngProcessing.Controls.Add(this.qvaltxtLNGAirSepUnit);
			this.grpLngProcessing.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLngProcessing.Location = new System.Drawing.Point(8, 128);
			this.grpLngProcessing.Name = "grpLngProcessing";
			this.grpLngProcessing.Size = new System.Drawing.Size(304, 114);
			this.grpLngProcessing.TabIndex = 2;
			this.grpLngProcessing.TabStop = false;
			this.grpLngProcessing.Text = "LNG processing";
			// 
			// qvaltxtLNGStabiliser
			// 
			this.qvaltxtLNGStabiliser.Caption = "Stabiliser";
			this.qvaltxtLNGStabiliser.Location = new System.Drawing.Point(8, 88);
			this.qvaltxtLNGStabiliser.Margin1 = 160;
			this.qvaltxtLNGStabiliser.Margin2 = 235;
			this.qvaltxtLNGStabiliser.Name = "qvaltxtLNGStabiliser";
			this.qvaltxtLNGStabiliser.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtLNGStabiliser.TabIndex = 3;
			this.qvaltxtLNGStabiliser.TabStop = false;
			// 
			// qvaltxtLNGDeethaniser
			// 
			this.qvaltxtLNGDeethaniser.Caption = "Deethaniser";
			this.qvaltxtLNGDeethaniser.Location = new System.Drawing.Point(8, 64);
			this.qvaltxtLNGDeethaniser.Margin1 = 160;
			this.qvaltxtLNGDeethaniser.Margin2 = 235;
			this.qvaltxtLNGDeethaniser.Name = "qvaltxtLNGDeethaniser";
			this.qvaltxtLNGDeethaniser.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtLNGDeethaniser.TabIndex = 2;
			this.qvaltxtLNGDeethaniser.TabStop = false;
			// 
			// qvaltxtLNGDemethaniser
			// 
			this.qvaltxtLNGDemethaniser.Caption = "Demethaniser";
			this.qvaltxtLNGDemethaniser.Location = new System.Drawing.Point(8, 40);
			this.qvaltxtLNGDemethaniser.Margin1 = 160;
			this.qvaltxtLNGDemethaniser.Margin2 = 235;
			this.qvaltxtLNGDemethaniser.Name = "qvaltxtLNGDemethaniser";
			this.qvaltxtLNGDemethaniser.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtLNGDemethaniser.TabIndex = 1;
			this.qvaltxtLNGDemethaniser.TabStop = false;
			// 
			// qvaltxtLNGAirSepUnit
			// 
			this.qvaltxtLNGAirSepUnit.Caption = "Air separation unit";
			this.qvaltxtLNGAirSepUnit.Location = new System.Drawing.Point(8, 16);
			this.qvaltxtLNGAirSepUnit.Margin1 = 160;
			this.qvaltxtLNGAirSepUnit.Margin2 = 235;
			this.qvaltxtLNGAirSepUnit.Name = "qvaltxtLNGAirSepUnit";
			this.qvaltxtLNGAirSepUnit.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtLNGAirSepUnit.TabIndex = 0;
			this.qvaltxtLNGAirSepUnit.TabStop = false;
			// 
			// grpLiquidsExport
			// 
			this.grpLiquidsExport.Controls.Add(this.qvaltxtGasolinePumps);
			this.grpLiquidsExport.Controls.Add(this.qvaltxtLPGPumps);
			this.grpLiquidsExport.Controls.Add(this.qvaltxtNGLPumps);
			this.grpLiquidsExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLiquidsExport.Location = new System.Drawing.Point(8, 416);
			this.grpLiquidsExport.Name = "grpLiquidsExport";
			this.grpLiquidsExport.Size = new System.Drawing.Size(304, 90);
			this.grpLiquidsExport.TabIndex = 5;
			this.grpLiquidsExport.TabStop = false;
			this.grpLiquidsExport.Text = "Liquids export pumping";
			// 
			// qvaltxtGasolinePumps
			// 
			this.qvaltxtGasolinePumps.Caption = "Gasoline";
			this.qvaltxtGasolinePumps.Location = new System.Drawing.Point(8, 64);
			this.qvaltxtGasolinePumps.Margin1 = 160;
			this.qvaltxtGasolinePumps.Margin2 = 235;
			this.qvaltxtGasolinePumps.Name = "qvaltxtGasolinePumps";
			this.qvaltxtGasolinePumps.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtGasolinePumps.TabIndex = 2;
			this.qvaltxtGasolinePumps.TabStop = false;
			// 
			// qvaltxtLPGPumps
			// 
			this.qvaltxtLPGPumps.Caption = "LPG";
			this.qvaltxtLPGPumps.Location = new System.Drawing.Point(8, 40);
			this.qvaltxtLPGPumps.Margin1 = 160;
			this.qvaltxtLPGPumps.Margin2 = 235;
			this.qvaltxtLPGPumps.Name = "qvaltxtLPGPumps";
			this.qvaltxtLPGPumps.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtLPGPumps.TabIndex = 1;
			this.qvaltxtLPGPumps.TabStop = false;
			// 
			// qvaltxtNGLPumps
			// 
			this.qvaltxtNGLPumps.Caption = "NGL";
			this.qvaltxtNGLPumps.Location = new System.Drawing.Point(8, 16);
			this.qvaltxtNGLPumps.Margin1 = 160;
			this.qvaltxtNGLPumps.Margin2 = 235;
			this.qvaltxtNGLPumps.Name = "qvaltxtNGLPumps";
			this.qvaltxtNGLPumps.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtNGLPumps.TabIndex = 0;
			this.qvaltxtNGLPumps.TabStop = false;
			// 
			// grpLiquidsStorage
			// 
			this.grpLiquidsStorage.Controls.Add(this.qvaltxtLPGStorage);
			this.grpLiquidsStorage.Controls.Add(this.qvaltxtGasolineStorage);
			this.grpLiquidsStorage.Controls.Add(this.qvaltxtNGLStorage);
			this.grpLiquidsStorage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLiquidsStorage.Location = new System.Drawing.Point(8, 320);
			this.grpLiquidsStorage.Name = "grpLiquidsStorage";
			this.grpLiquidsStorage.Size = new System.Drawing.Size(304, 90);
			this.grpLiquidsStorage.TabIndex = 4;
			this.grpLiquidsStorage.TabStop = false;
			this.grpLiquidsStorage.Text = "Liquids storage";
			// 
			// qvaltxtLPGStorage
			// 
			this.qvaltxtLPGStorage.Caption = "LPG storage";
			this.qvaltxtLPGStorage.Location = new System.Drawing.Point(8, 40);
			this.qvaltxtLPGStorage.Margin1 = 160;
			this.qvaltxtLPGStorage.Margin2 = 235;
			this.qvaltxtLPGStorage.Name = "qvaltxtLPGStorage";
			this.qvaltxtLPGStorage.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtLPGStorage.TabIndex = 1;
			this.qvaltxtLPGStorage.TabStop = false;
			// 
			// qvaltxtGasolineStorage
			// 
			this.qvaltxtGasolineStorage.Caption = "Gasoline storage";
			this.qvaltxtGasolineStorage.Location = new System.Drawing.Point(8, 64);
			this.qvaltxtGasolineStorage.Margin1 = 160;
			this.qvaltxtGasolineStorage.Margin2 = 235;
			this.qvaltxtGasolineStorage.Name = "qvaltxtGasolineStorage";
			this.qvaltxtGasolineStorage.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtGasolineStorage.TabIndex = 2;
			this.qvaltxtGasolineStorage.TabStop = false;
			// 
			// qvaltxtNGLStorage
			// 
			this.qvaltxtNGLStorage.Caption = "NGL storage";
			this.qvaltxtNGLStorage.Location = new System.Drawing.Point(8, 16);
			this.qvaltxtNGLStorage.Margin1 = 160;
			this.qvaltxtNGLStorage.Margin2 = 235;
			this.qvaltxtNGLStorage.Name = "qvaltxtNGLStorage";
			this.qvaltxtNGLStorage.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtNGLStorage.TabIndex = 0;
			this.qvaltxtNGLStorage.TabStop = false;
			// 
			// grpOther
			// 
			this.grpOther.Controls.Add(this.qvaltxtPowerGeneration);
			this.grpOther.Controls.Add(this.qvaltxtUtilities);
			this.grpOther.Controls.Add(this.qvaltxtPowerDistribution);
			this.grpOther.Controls.Add(this.qvaltxtPowerUps);
			this.grpOther.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpOther.Location = new System.Drawing.Point(320, 392);
			this.grpOther.Name = "grpOther";
			this.grpOther.Size = new System.Drawing.Size(324, 117);
			this.grpOther.TabIndex = 9;
			this.grpOther.TabStop = false;
			this.grpOther.Text = "Other";
			// 
			// qvaltxtPowerGeneration
			// 
			this.qvaltxtPowerGeneration.Caption = "Power generation";
			this.qvaltxtPowerGeneration.Location = new System.Drawing.Point(8, 42);
			this.qvaltxtPowerGeneration.Margin1 = 160;
			this.qvaltxtPowerGeneration.Margin2 = 235;
			this.qvaltxtPowerGeneration.Name = "qvaltxtPowerGeneration";
			this.qvaltxtPowerGeneration.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtPowerGeneration.TabIndex = 2;
			this.qvaltxtPowerGeneration.TabStop = false;
			// 
			// qvaltxtUtilities
			// 
			this.qvaltxtUtilities.Caption = "Utilities";
			this.qvaltxtUtilities.Location = new System.Drawing.Point(8, 16);
			this.qvaltxtUtilities.Margin1 = 160;
			this.qvaltxtUtilities.Margin2 = 235;
			this.qvaltxtUtilities.Name = "qvaltxtUtilities";
			this.qvaltxtUtilities.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtUtilities.TabIndex = 0;
			this.qvaltxtUtilities.TabStop = false;
			// 
			// qvaltxtPowerDistribution
			// 
			this.qvaltxtPowerDistribution.Caption = "Power distribution";
			this.qvaltxtPowerDistribution.Location = new System.Drawing.Point(8, 66);
			this.qvaltxtPowerDistribution.Margin1 = 160;
			this.qvaltxtPowerDistribution.Margin2 = 235;
			this.qvaltxtPowerDistribution.Name = "qvaltxtPowerDistribution";
			this.qvaltxtPowerDistribution.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtPowerDistribution.TabIndex = 3;
			this.qvaltxtPowerDistribution.TabStop = false;
			// 
			// qvaltxtPowerUps
			// 
			this.qvaltxtPowerUps.Caption = "UPS system";
			this.qvaltxtPowerUps.Location = new System.Drawing.Point(8, 90);
			this.qvaltxtPowerUps.Margin1 = 160;
			this.qvaltxtPowerUps.Margin2 = 235;
			this.qvaltxtPowerUps.Name = "qvaltxtPowerUps";
			this.qvaltxtPowerUps.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtPowerUps.TabIndex = 4;
			this.qvaltxtPowerUps.TabStop = false;
			// 
			// grpLngStorage
			// 
			this.grpLngStorage.Controls.Add(this.qvaltxtLNGStorage);
			this.grpLngStorage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLngStorage.Location = new System.Drawing.Point(8, 80);
			this.grpLngStorage.Name = "grpLngStorage";
			this.grpLngStorage.Size = new System.Drawing.Size(304, 42);
			this.grpLngStorage.TabIndex = 1;
			this.grpLngStorage.TabStop = false;
			this.grpLngStorage.Text = "LNG storage";
			// 
			// qvaltxtLNGStorage
			// 
			this.qvaltxtLNGStorage.Caption = "LNG storage";
			this.qvaltxtLNGStorage.Location = new System.Drawing.Point(8, 16);
			this.qvaltxtLNGStorage.Margin1 = 160;
			this.qvaltxtLNGStorage.Margin2 = 235;
			this.qvaltxtLNGStorage.Name = "qvaltxtLNGStorage";
			this.qvaltxtLNGStorage.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtLNGStorage.TabIndex = 0;
			this.qvaltxtLNGStorage.TabStop = false;
			// 
			// fixedGroupBox1
			// 
			this.fixedGroupBox1.Controls.Add(this.qvaltxtGasolineExportMetering);
			this.fixedGroupBox1.Controls.Add(this.qvaltxtLPGExportMetering);
			this.fixedGroupBox1.Controls.Add(this.qvaltxtNGLExportMetering);
			this.fixedGroupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fixedGroupBox1.Location = new System.Drawing.Point(320, 8);
			this.fixedGroupBox1.Name = "fixedGroupBox1";
			this.fixedGroupBox1.Size = new System.Drawing.Size(304, 90);
			this.fixedGroupBox1.TabIndex = 6;
			this.fixedGroupBox1.TabStop = false;
			this.fixedGroupBox1.Text = "Liquids metering";
			// 
			// qvaltxtGasolineExportMetering
			// 
			this.qvaltxtGasolineExportMetering.Caption = "Gasoline metering";
			this.qvaltxtGasolineExportMetering.Location = new System.Drawing.Point(8, 64);
			this.qvaltxtGasolineExportMetering.Margin1 = 160;
			this.qvaltxtGasolineExportMetering.Margin2 = 235;
			this.qvaltxtGasolineExportMetering.Name = "qvaltxtGasolineExportMetering";
			this.qvaltxtGasolineExportMetering.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtGasolineExportMetering.TabIndex = 2;
			this.qvaltxtGasolineExportMetering.TabStop = false;
			// 
			// qvaltxtLPGExportMetering
			// 
			this.qvaltxtLPGExportMetering.Caption = "LPG metering";
			this.qvaltxtLPGExportMetering.Location = new System.Drawing.Point(8, 40);
			this.qvaltxtLPGExportMetering.Margin1 = 160;
			this.qvaltxtLPGExportMetering.Margin2 = 235;
			this.qvaltxtLPGExportMetering.Name = "qvaltxtLPGExportMetering";
			this.qvaltxtLPGExportMetering.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtLPGExportMetering.TabIndex = 1;
			this.qvaltxtLPGExportMetering.TabStop = false;
			// 
			// qvaltxtNGLExportMetering
			// 
			this.qvaltxtNGLExportMetering.Caption = "NGL metering";
			this.qvaltxtNGLExportMetering.Location = new System.Drawing.Point(8, 16);
			this.qvaltxtNGLExportMetering.Margin1 = 160;
			this.qvaltxtNGLExportMetering.Margin2 = 235;
			this.qvaltxtNGLExportMetering.Name = "qvaltxtNGLExportMetering";
			this.qvaltxtNGLExportMetering.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtNGLExportMetering.TabIndex = 0;
			this.qvaltxtNGLExportMetering.TabStop = false;
			// 
			// frmLngRegasOnshoreCivils
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(634, 664);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "frmLngRegasOnshoreCivils";
			this.Text = "Civils";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpTotals.ResumeLayout(false);
			this.grpVapourisation.ResumeLayout(false);
			this.grpMarineInfrastructure.ResumeLayout(false);
			this.grpVapourHandling.ResumeLayout(false);
			this.grpLngPumping.ResumeLayout(false);
			this.grpLngProcessing.ResumeLayout(false);
			this.grpLiquidsExport.ResumeLayout(false);
			this.grpLiquidsStorage.ResumeLayout(false);
			this.grpOther.ResumeLayout(false);
			this.grpLngStorage.ResumeLayout(false);
			this.fixedGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
