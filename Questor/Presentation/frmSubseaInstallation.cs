/*
 * Shows and edits a subsea installation sub-component: two distances to base, two weather-downtime
 * percentages, and sixteen vessel columns spread over four tabs. The constructor builds the layout
 * with InitializeComponent, keeps a typed reference to the sub-component and sets the
 * synchronisation target. It then calls InitializeQValueControls. That method binds the four text
 * boxes to entries of the engine's Properties collection by string key. It also hands each vessel
 * control the vessel object that GetVessel returns for one SubseaInstallationSubComponent value.
 */
namespace RalnoTo.Questor.Presentation
{
	using System.Drawing;
	using System.Windows.Forms;

	using RalnoTo.Questor.CoreUI;
	using RalnoTo.Questor.Core;
	using RalnoTo.Questor.Core.Exceptions;
	using RalnoTo.Questor.Presentation.Components.Subsea;
	using RalnoTo.Questor.Domain.Component;
	using RalnoTo.Questor.Presentation.QValueControls;
	
	using FarPoint.Win.Spread.CellType;

	/// <summary>
	/// Summary description for Subsea Installation.
	/// </summary>
	public class frmSubseaInstallation : frmQValueSubComponentBase
	{
		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null unless something else
		/// sets it. Dispose checks for null for that reason.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Bound to the "DistanceToSupplyBase" property. TabStop is false on this box and on the
		/// other three q-value boxes, so keyboard tabbing passes over their outer controls.
		/// </summary>
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDistanceToSupplyBase;
		private System.Windows.Forms.GroupBox gbInstallationDurations;
		/// <summary>
		/// The two small groups sit side by side at the top. Distance is at x 8 and weather
		/// downtime at x 315; each is 302 wide and 60 high, which leaves a 5-pixel gap (8 + 302 =
		/// 310). The durations group starts just below them at y 65.
		/// </summary>
		private System.Windows.Forms.GroupBox gbInstallationDistance;
		private System.Windows.Forms.GroupBox gbWeatherDowntime;
		private System.Windows.Forms.Label lblLargeVesselPercentage;
		private System.Windows.Forms.Label lblSmallVesselPercentage;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWeatherDowntimeSmallVessel;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWeatherDowntimeLargeVessel;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDistanceToSpoolbase;
		/// <summary>
		/// Holds four tabs, Pipelay, Installation, Supply and Additional. All of them are placed at
		/// (4, 22) and sized 415 by 553 inside the control, which is at x 180 in the durations
		/// group. The row labels stay to its left.
		/// </summary>
		private System.Windows.Forms.TabControl tabconVessels;
		private System.Windows.Forms.TabPage tabPipelay;
		private System.Windows.Forms.TabPage tabInstallation;
		private System.Windows.Forms.Label lblTemplate;
		/// <summary>
		/// Each vessel column is 68 wide, but columns are placed 64 pixels apart (x 6, 70, 134,
		/// 198, 262). Each column therefore overlaps its right-hand neighbour by 4 pixels: 6 + 68 =
		/// 74, past 70.
		/// </summary>
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivSLayDP;
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivReelLay;
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivJLay;
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivUltraDeep;
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivSLay;
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivSSDV;
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivSSCV;
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivDSV;
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivCSV;
		private System.Windows.Forms.TabPage tabSupply;
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivSupply;
		private System.Windows.Forms.TabPage tabAdditional;
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivRockInstall;
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivDredge;
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivSurvey;
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivTrench;
		/// <summary>
		/// The row labels run down the left of the durations group at x 8. Template starts at y 79,
		/// and each label to Shore approach at 429 is 25 pixels below the one before. Transit
		/// loadout (468) and Total (557) each follow a wider 39-pixel gap.
		/// </summary>
		private System.Windows.Forms.Label lblSatellite;
		private System.Windows.Forms.Label lblRiser;
		private System.Windows.Forms.Label lblEquipment;
		private System.Windows.Forms.Label lblManifold;
		private System.Windows.Forms.Label lblCluster;
		private System.Windows.Forms.Label lblSurveying;
		private System.Windows.Forms.Label lblTrenching;
		private System.Windows.Forms.Label lblUmbilicalLinks;
		private System.Windows.Forms.Label lblTestComm;
		private System.Windows.Forms.Label lblPlets;
		private System.Windows.Forms.Label lblFlowlineLinks;
		private System.Windows.Forms.Label lblRockInstall;
		private System.Windows.Forms.Label lblDredging;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.Label lblMobDemob;
		private System.Windows.Forms.Label lblWeatherDowntime;
		private System.Windows.Forms.Label lblTransitLoadout;
		private System.Windows.Forms.Label lblShoreApproach;
		/// <summary>
		/// Placed on the Supply tab as its middle column at x 70. It is created after the
		/// weather-downtime controls in InitializeComponent.
		/// </summary>
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivBarge;
		private RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl sivMediumAhts;

		/// <summary>
		/// This holds the same object as the base _subComponent, typed as SubseaInstallation so
		/// GetVessel can be called without casting each time.
		/// </summary>
		private SubseaInstallation _installation;

		#region Constructors

        /// <summary>
        /// Constructor used for the subsea installation sub-component viewing
        /// </summary>
        /// <param name="subComponent">Subsea installation sub-component</param>
        public frmSubseaInstallation(RalnoTo.Questor.Domain.Component.SubseaInstallation subComponent,RalnoTo.Questor.Domain.Component.Subsea parentComponent) : base(subComponent,parentComponent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// _installation must be set before InitializeQValueControls runs, because every vessel
			// binding there calls GetVessel on it.
			_installation = subComponent;
            // The "as" cast leaves ComponentForSynchronisation null when the sub-component does
            // not implement IRecalculable, so no exception is raised here. It reads the base-class
            // field, so it must follow the base constructor call.
            ComponentForSynchronisation = _subComponent as IRecalculable;

			// Initialization of the q-value editors
			InitializeQValueControls();
		}

		#endregion Constructors

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; on the finalizer path
			// (disposing false) they are left alone.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			// base.Dispose is always called, whatever the value of disposing, so the base form can
			// release its own controls.
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.qvaltxtDistanceToSupplyBase = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.gbInstallationDurations = new System.Windows.Forms.GroupBox();
			this.lblShoreApproach = new System.Windows.Forms.Label();
			this.lblTotal = new System.Windows.Forms.Label();
			this.lblMobDemob = new System.Windows.Forms.Label();
			this.lblWeatherDowntime = new System.Windows.Forms.Label();
			this.lblTransitLoadout = new System.Windows.Forms.Label();
			this.lblRockInstall = new System.Windows.Forms.Label();
			this.lblDredging = new System.Windows.Forms.Label();
			this.lblSurveying = new System.Windows.Forms.Label();
			this.lblTrenching = new System.Windows.Forms.Label();
			this.lblUmbilicalLinks = new System.Windows.Forms.Label();
			this.lblTestComm = new System.Windows.Forms.Label();
			this.lblPlets = new System.Windows.Forms.Label();
			this.lblFlowlineLinks = new System.Windows.Forms.Label();
			this.lblRiser = new System.Windows.Forms.Label();
			this.lblEquipment = new System.Windows.Forms.Label();
			this.lblManifold = new System.Windows.Forms.Label();
			this.lblCluster = new System.Windows.Forms.Label();
			this.lblSatellite = new System.Windows.Forms.Label();
			this.lblTemplate = new System.Windows.Forms.Label();
			this.tabconVessels = new System.Windows.Forms.TabControl();
			this.tabPipelay = new System.Windows.Forms.TabPage();
			this.sivSLayDP = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.sivReelLay = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.sivJLay = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.sivUltraDeep = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.sivSLay = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.tabInstallation = new System.Windows.Forms.TabPage();
			this.sivSSDV = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.sivSSCV = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.sivDSV = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.sivCSV = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.tabSupply = new System.Windows.Forms.TabPage();
			this.sivMediumAhts = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.sivSupply = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.tabAdditional = new System.Windows.Forms.TabPage();
			this.sivRockInstall = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.sivDredge = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.sivSurvey = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.sivTrench = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.gbInstallationDistance = new System.Windows.Forms.GroupBox();
			this.qvaltxtDistanceToSpoolbase = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.gbWeatherDowntime = new System.Windows.Forms.GroupBox();
			this.lblLargeVesselPercentage = new System.Windows.Forms.Label();
			this.lblSmallVesselPercentage = new System.Windows.Forms.Label();
			this.qvaltxtWeatherDowntimeSmallVessel = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtWeatherDowntimeLargeVessel = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.sivBarge = new RalnoTo.Questor.Presentation.Components.Subsea.SubseaInstallationVesselControl();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.gbInstallationDurations.SuspendLayout();
			this.tabconVessels.SuspendLayout();
			this.tabPipelay.SuspendLayout();
			this.tabInstallation.SuspendLayout();
			this.tabSupply.SuspendLayout();
			this.tabAdditional.SuspendLayout();
			this.gbInstallationDistance.SuspendLayout();
			this.gbWeatherDowntime.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.gbWeatherDowntime);
			this.qvalcntMain.Controls.Add(this.gbInstallationDurations);
			this.qvalcntMain.Controls.Add(this.gbInstallationDistance);
			this.qvalcntMain.Size = new System.Drawing.Size(626, 676);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 676);
			this.pnlButtons.Size = new System.Drawing.Size(626, 39);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(16097, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(16635, 8);
			// 
			// qvaltxtDistanceToSupplyBase
			// 
			this.qvaltxtDistanceToSupplyBase.Caption = "Supply base";
			this.qvaltxtDistanceToSupplyBase.Location = new System.Drawing.Point(8, 25);
			this.qvaltxtDistanceToSupplyBase.Margin1 = 70;
			this.qvaltxtDistanceToSupplyBase.Margin2 = 110;
			this.qvaltxtDistanceToSupplyBase.Name = "qvaltxtDistanceToSupplyBase";
			this.qvaltxtDistanceToSupplyBase.Size = new System.Drawing.Size(132, 24);
			this.qvaltxtDistanceToSupplyBase.TabIndex = 0;
			this.qvaltxtDistanceToSupplyBase.TabStop = false;
			// 
			// gbInstallationDurations
			// 
			this.gbInstallationDurations.Controls.Add(this.lblShoreApproach);
			this.gbInstallationDurations.Controls.Add(this.lblTotal);
			this.gbInstallationDurations.Controls.Add(this.lblMobDemob);
			this.gbInstallationDurations.Controls.Add(this.lblWeatherDowntime);
			this.gbInstallationDurations.Controls.Add(this.lblTransitLoadout);
			this.gbInstallationDurations.Controls.Add(this.lblRockInstall);
			this.gbInstallationDurations.Controls.Add(this.lblDredging);
			this.gbInstallationDurations.Controls.Add(this.lblSurveying);
			this.gbInstallationDurations.Controls.Add(this.lblTrenching);
			this.gbInstallationDurations.Controls.Add(this.lblUmbilicalLinks);
			this.gbInstallationDurations.Controls.Add(this.lblTestComm);
			this.gbInstallationDurations.Controls.Add(this.lblPlets);
			this.gbInstallationDurations.Controls.Add(this.lblFlowlineLinks);
			this.gbInstallationDurations.Controls.Add(this.lblRiser);
			this.gbInstallationDurations.Controls.Add(this.lblEquipment);
			this.gbInstallationDurations.Controls.Add(this.lblManifold);
			this.gbInstallationDurations.Controls.Add(this.lblCluster);
			this.gbInstallationDurations.Controls.Add(this.lblSatellite);
			this.gbInstallationDurations.Controls.Add(this.lblTemplate);
			this.gbInstallationDurations.Controls.Add(this.tabconVessels);
			this.gbInstallationDurations.Location = new System.Drawing.Point(8, 65);
			this.gbInstallationDurations.Name = "gbInstallationDurations";
			this.gbInstallationDurations.Size = new System.Drawing.Size(609, 603);
			this.gbInstallationDurations.TabIndex = 2;
			this.gbInstallationDurations.TabStop = false;
			// 
			// lblShoreApproach
			// 
			this.lblShoreApproach.AutoSize = true;
			this.lblShoreApproach.Location = new System.Drawing.Point(8, 429);
			this.lblShoreApproach.Name = "lblShoreApproach";
			this.lblShoreApproach.Size = new System.Drawing.Size(83, 13);
			this.lblShoreApproach.TabIndex = 33;
			this.lblShoreApproach.Text = "Shore approach";
			// 
			// lblTotal
			// 
			this.lblTotal.AutoSize = true;
			this.lblTotal.Location = new System.Drawing.Point(8, 557);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(31, 13);
			this.lblTotal.TabIndex = 32;
			this.lblTotal.Text = "Total";
			// 
			// lblMobDemob
			// 
			this.lblMobDemob.AutoSize = true;
			this.lblMobDemob.Location = new System.Drawing.Point(8, 518);
			this.lblMobDemob.Name = "lblMobDemob";
			this.lblMobDemob.Size = new System.Drawing.Size(139, 13);
			this.lblMobDemob.TabIndex = 31;
			this.lblMobDemob.Text = "Mobilization / demobilization";
			// 
			// lblWeatherDowntime
			// 
			this.lblWeatherDowntime.AutoSize = true;
			this.lblWeatherDowntime.Location = new System.Drawing.Point(8, 493);
			this.lblWeatherDowntime.Name = "lblWeatherDowntime";
			this.lblWeatherDowntime.Size = new System.Drawing.Size(96, 13);
			this.lblWeatherDowntime.TabIndex = 30;
			this.lblWeatherDowntime.Text = "Weather downtime";
			// 
			// lblTransitLoadout
			// 
			this.lblTransitLoadout.AutoSize = true;
			this.lblTransitLoadout.Location = new System.Drawing.Point(8, 468);
			this.lblTransitLoadout.Name = "lblTransitLoadout";
			this.lblTransitLoadout.Size = new System.Drawing.Size(77, 13);
			this.lblTransitLoadout.TabIndex = 29;
			this.lblTransitLoadout.Text = "Transit loadout";
			// 
			// lblRockInstall
			// 
			this.lblRockInstall.AutoSize = true;
			this.lblRockInstall.Location = new System.Drawing.Point(8, 404);
			this.lblRockInstall.Name = "lblRockInstall";
			this.lblRockInstall.Size = new System.Drawing.Size(85, 13);
			this.lblRockInstall.TabIndex = 28;
			this.lblRockInstall.Text = "Rock installation";
			// 
			// lblDredging
			// 
			this.lblDredging.AutoSize = true;
			this.lblDredging.Location = new System.Drawing.Point(8, 379);
			this.lblDredging.Name = "lblDredging";
			this.lblDredging.Size = new System.Drawing.Size(50, 13);
			this.lblDredging.TabIndex = 27;
			this.lblDredging.Text = "Dredging";
			// 
			// lblSurveying
			// 
			this.lblSurveying.AutoSize = true;
			this.lblSurveying.Location = new System.Drawing.Point(8, 354);
			this.lblSurveying.Name = "lblSurveying";
			this.lblSurveying.Size = new System.Drawing.Size(54, 13);
			this.lblSurveying.TabIndex = 26;
			this.lblSurveying.Text = "Surveying";
			// 
			// lblTrenching
			// 
			this.lblTrenching.AutoSize = true;
			this.lblTrenching.Location = new System.Drawing.Point(8, 329);
			this.lblTrenching.Name = "lblTrenching";
			this.lblTrenching.Size = new System.Drawing.Size(55, 13);
			this.lblTrenching.TabIndex = 25;
			this.lblTrenching.Text = "Trenching";
			// 
			// lblUmbilicalLinks
			// 
			this.lblUmbilicalLinks.AutoSize = true;
			this.lblUmbilicalLinks.Location = new System.Drawing.Point(8, 304);
			this.lblUmbilicalLinks.Name = "lblUmbilicalLinks";
			this.lblUmbilicalLinks.Size = new System.Drawing.Size(74, 13);
			this.lblUmbilicalLinks.TabIndex = 24;
			this.lblUmbilicalLinks.Text = "Umbilical links";
			// 
			// lblTestComm
			// 
			this.lblTestComm.AutoSize = true;
			this.lblTestComm.Location = new System.Drawing.Point(8, 279);
			this.lblTestComm.Name = "lblTestComm";
			this.lblTestComm.Size = new System.Drawing.Size(122, 13);
			this.lblTestComm.TabIndex = 23;
			this.lblTestComm.Text = "Testing && commissioning";
			// 
			// lblPlets
			// 
			this.lblPlets.AutoSize = true;
			this.lblPlets.Location = new System.Drawing.Point(8, 254);
			this.lblPlets.Name = "lblPlets";
			this.lblPlets.Size = new System.Drawing.Size(39, 13);
			this.lblPlets.TabIndex = 22;
			this.lblPlets.Text = "PLETs";
			// 
			// lblFlowlineLinks
			// 
			this.lblFlowlineLinks.AutoSize = true;
			this.lblFlowlineLinks.Location = new System.Drawing.Point(8, 229);
			this.lblFlowlineLinks.Name = "lblFlowlineLinks";
			this.lblFlowlineLinks.Size = new System.Drawing.Size(69, 13);
			this.lblFlowlineLinks.TabIndex = 21;
			this.lblFlowlineLinks.Text = "Flowline links";
			// 
			// lblRiser
			// 
			this.lblRiser.AutoSize = true;
			this.lblRiser.Location = new System.Drawing.Point(8, 204);
			this.lblRiser.Name = "lblRiser";
			this.lblRiser.Size = new System.Drawing.Size(31, 13);
			this.lblRiser.TabIndex = 20;
			this.lblRiser.Text = "Riser";
			// 
			// lblEquipment
			// 
			this.lblEquipment.AutoSize = true;
			this.lblEquipment.Location = new System.Drawing.Point(8, 179);
			this.lblEquipment.Name = "lblEquipment";
			this.lblEquipment.Size = new System.Drawing.Size(57, 13);
			this.lblEquipment.TabIndex = 19;
			this.lblEquipment.Text = "Equipment";
			// 
			// lblManifold
			// 
			this.lblManifold.AutoSize = true;
			this.lblManifold.Location = new System.Drawing.Point(8, 154);
			this.lblManifold.Name = "lblManifold";
			this.lblManifold.Size = new System.Drawing.Size(47, 13);
			this.lblManifold.TabIndex = 18;
			this.lblManifold.Text = "Manifold";
			// 
			// lblCluster
			// 
			this.lblCluster.AutoSize = true;
			this.lblCluster.Location = new System.Drawing.Point(8, 129);
			this.lblCluster.Name = "lblCluster";
			this.lblCluster.Size = new System.Drawing.Size(39, 13);
			this.lblCluster.TabIndex = 17;
			this.lblCluster.Text = "Cluster";
			// 
			// lblSatellite
			// 
			this.lblSatellite.AutoSize = true;
			this.lblSatellite.Location = new System.Drawing.Point(8, 104);
			this.lblSatellite.Name = "lblSatellite";
			this.lblSatellite.Size = new System.Drawing.Size(44, 13);
			this.lblSatellite.TabIndex = 16;
			this.lblSatellite.Text = "Satellite";
			// 
			// lblTemplate
			// 
			this.lblTemplate.AutoSize = true;
			this.lblTemplate.Location = new System.Drawing.Point(8, 79);
			this.lblTemplate.Name = "lblTemplate";
			this.lblTemplate.Size = new System.Drawing.Size(51, 13);
			this.lblTemplate.TabIndex = 15;
			this.lblTemplate.Text = "Template";
			// 
			// tabconVessels
			// 
			this.tabconVessels.Controls.Add(this.tabPipelay);
			this.tabconVessels.Controls.Add(this.tabInstallation);
			this.tabconVessels.Controls.Add(this.tabSupply);
			this.tabconVessels.Controls.Add(this.tabAdditional);
			this.tabconVessels.Location = new System.Drawing.Point(180, 14);
			this.tabconVessels.Name = "tabconVessels";
			this.tabconVessels.SelectedIndex = 0;
			this.tabconVessels.Size = new System.Drawing.Size(423, 579);
			this.tabconVessels.TabIndex = 0;
			// 
			// tabPipelay
			// 
			this.tabPipelay.BackColor = System.Drawing.SystemColors.Control;
			this.tabPipelay.Controls.Add(this.sivSLayDP);
			this.tabPipelay.Controls.Add(this.sivReelLay);
			this.tabPipelay.Controls.Add(this.sivJLay);
			this.tabPipelay.Controls.Add(this.sivUltraDeep);
			this.tabPipelay.Controls.Add(this.sivSLay);
			this.tabPipelay.Location = new System.Drawing.Point(4, 22);
			this.tabPipelay.Name = "tabPipelay";
			this.tabPipelay.Padding = new System.Windows.Forms.Padding(3);
			this.tabPipelay.Size = new System.Drawing.Size(415, 553);
			this.tabPipelay.TabIndex = 0;
			this.tabPipelay.Text = "Pipelay";
			// 
			// sivSLayDP
			// 
			this.sivSLayDP.Location = new System.Drawing.Point(134, 6);
			this.sivSLayDP.MinimumSize = new System.Drawing.Size(68, 510);
			this.sivSLayDP.Name = "sivSLayDP";
			this.sivSLayDP.Size = new System.Drawing.Size(68, 535);
			this.sivSLayDP.TabIndex = 2;
			// 
			// sivReelLay
			// 
			this.sivReelLay.Location = new System.Drawing.Point(6, 6);
			this.sivReelLay.MinimumSize = new System.Drawing.Size(68, 510);
			this.sivReelLay.Name = "sivReelLay";
			this.sivReelLay.Size = new System.Drawing.Size(68, 535);
			this.sivReelLay.TabIndex = 0;
			// 
			// sivJLay
			// 
			this.sivJLay.Location = new System.Drawing.Point(198, 6);
			this.sivJLay.MinimumSize = new System.Drawing.Size(68, 510);
			this.sivJLay.Name = "sivJLay";
			this.sivJLay.Size = new System.Drawing.Size(68, 535);
			this.sivJLay.TabIndex = 3;
			// 
			// sivUltraDeep
			// 
			this.sivUltraDeep.Location = new System.Drawing.Point(262, 6);
			this.sivUltraDeep.MinimumSize = new System.Drawing.Size(68, 510);
			this.sivUltraDeep.Name = "sivUltraDeep";
			this.sivUltraDeep.Size = new System.Drawing.Size(68, 535);
			this.sivUltraDeep.TabIndex = 4;
			// 
			// sivSLay
			// 
			this.sivSLay.Location = new System.Drawing.Point(70, 6);
			this.sivSLay.MinimumSize = new System.Drawing.Size(68, 510);
			this.sivSLay.Name = "sivSLay";
			this.sivSLay.Size = new System.Drawing.Size(68, 535);
			this.sivSLay.TabIndex = 1;
			// 
			// tabInstallation
			// 
			this.tabInstallation.BackColor = System.Drawing.SystemColors.Control;
			this.tabInstallation.Controls.Add(this.sivSSDV);
			this.tabInstallation.Controls.Add(this.sivSSCV);
			this.tabInstallation.Controls.Add(this.sivDSV);
			this.tabInstallation.Controls.Add(this.sivCSV);
			this.tabInstallation.Location = new System.Drawing.Point(4, 22);
			this.tabInstallation.Name = "tabInstallation";
			this.tabInstallation.Padding = new System.Windows.Forms.Padding(3);
			this.tabInstallation.Size = new System.Drawing.Size(415, 553);
			this.tabInstallation.TabIndex = 1;
			this.tabInstallation.Text = "Installation";
			// 
			// sivSSDV
			// 
			this.sivSSDV.Location = new System.Drawing.Point(198, 6);
			this.sivSSDV.MinimumSize = new System.Drawing.Size(68, 510);
			this.sivSSDV.Name = "sivSSDV";
			this.sivSSDV.Size = new System.Drawing.Size(68, 535);
			this.sivSSDV.TabIndex = 3;
			// 
			// sivSSCV
			// 
			this.sivSSCV.Location = new System.Drawing.Point(134, 6);
			this.sivSSCV.MinimumSize = new System.Drawing.Size(68, 510);
			this.sivSSCV.Name = "sivSSCV";
			this.sivSSCV.Size = new System.Drawing.Size(68, 535);
			this.sivSSCV.TabIndex = 2;
			// 
			// sivDSV
			// 
			this.sivDSV.Location = new System.Drawing.Point(6, 6);
			this.sivDSV.MinimumSize = new System.Drawing.Size(68, 510);
			this.sivDSV.Name = "sivDSV";
			this.sivDSV.Size = new System.Drawing.Size(68, 535);
			this.sivDSV.TabIndex = 0;
			// 
			// sivCSV
			// 
			this.sivCSV.Location = new System.Drawing.Point(70, 6);
			this.sivCSV.MinimumSize = new System.Drawing.Size(68, 510);
			this.sivCSV.Name = "sivCSV";
			this.sivCSV.Size = new System.Drawing.Size(68, 535);
			this.sivCSV.TabIndex = 1;
			// 
			// tabSupply
			// 
			this.tabSupply.BackColor = System.Drawing.SystemColors.Control;
			this.tabSupply.Controls.Add(this.sivMediumAhts);
			this.tabSupply.Controls.Add(this.sivBarge);
			this.tabSupply.Controls.Add(this.sivSupply);
			this.tabSupply.Location = new System.Drawing.Point(4, 22);
			this.tabSupply.Name = "tabSupply";
			this.tabSupply.Size = new System.Drawing.Size(415, 553);
			this.tabSupply.TabIndex = 2;
			this.tabSupply.Text = "Supply";
			// 
			// sivSupply
			// 
			this.sivSupply.Location = new System.Drawing.Point(6, 6);
			this.sivSupply.MinimumSize = new System.Drawing.Size(68, 455);
			this.sivSupply.Name = "sivSupply";
			this.sivSupply.Size = new System.Drawing.Size(68, 535);
			this.sivSupply.TabIndex = 0;
			// 
			// tabAdditional
			// 
			this.tabAdditional.BackColor = System.Drawing.SystemColors.Control;
			this.tabAdditional.Controls.Add(this.sivRockInstall);
			this.tabAdditional.Controls.Add(this.sivDredge);
			this.tabAdditional.Controls.Add(this.sivSurvey);
			this.tabAdditional.Controls.Add(this.sivTrench);
			this.tabAdditional.Location = new System.Drawing.Point(4, 22);
			this.tabAdditional.Name = "tabAdditional";
			this.tabAdditional.Size = new System.Drawing.Size(415, 553);
			this.tabAdditional.TabIndex = 3;
			this.tabAdditional.Text = "Additional";
			// 
			// sivRockInstall
			// 
			this.sivRockInstall.Location = new System.Drawing.Point(198, 6);
			this.sivRockInstall.MinimumSize = new System.Drawing.Size(68, 510);
			this.sivRockInstall.Name = "sivRockInstall";
			this.sivRockInstall.Size = new System.Drawing.Size(68, 535);
			this.sivRockInstall.TabIndex = 3;
			// 
			// sivDredge
			// 
			this.sivDredge.Location = new System.Drawing.Point(134, 6);
			this.sivDredge.MinimumSize = new System.Drawing.Size(68, 510);
			this.sivDredge.Name = "sivDredge";
			this.sivDredge.Size = new System.Drawing.Size(68, 535);
			this.sivDredge.TabIndex = 2;
			// 
			// sivSurvey
			// 
			this.sivSurvey.Location = new System.Drawing.Point(70, 6);
			this.sivSurvey.MinimumSize = new System.Drawing.Size(68, 510);
			this.sivSurvey.Name = "sivSurvey";
			this.sivSurvey.Size = new System.Drawing.Size(68, 535);
			this.sivSurvey.TabIndex = 1;
			// 
			// sivTrench
			// 
			this.sivTrench.Location = new System.Drawing.Point(6, 6);
			this.sivTrench.MinimumSize = new System.Drawing.Size(68, 510);
			this.sivTrench.Name = "sivTrench";
			this.sivTrench.Size = new System.Drawing.Size(68, 535);
			this.sivTrench.TabIndex = 0;
			// 
			// gbInstallationDistance
			// 
			this.gbInstallationDistance.Controls.Add(this.qvaltxtDistanceToSpoolbase);
			this.gbInstallationDistance.Controls.Add(this.qvaltxtDistanceToSupplyBase);
			this.gbInstallationDistance.Location = new System.Drawing.Point(8, 5);
			this.gbInstallationDistance.Name = "gbInstallationDistance";
			this.gbInstallationDistance.Size = new System.Drawing.Size(302, 60);
			this.gbInstallationDistance.TabIndex = 0;
			this.gbInstallationDistance.TabStop = false;
			this.gbInstallationDistance.Text = "Distance to base";
			// 
			// qvaltxtDistanceToSpoolbase
			// 
			this.qvaltxtDistanceToSpoolbase.Caption = "Spoolbase";
			this.qvaltxtDistanceToSpoolbase.Location = new System.Drawing.Point(160, 25);
			this.qvaltxtDistanceToSpoolbase.Margin1 = 70;
			this.qvaltxtDistanceToSpoolbase.Margin2 = 110;
			this.qvaltxtDistanceToSpoolbase.Name = "qvaltxtDistanceToSpoolbase";
			this.qvaltxtDistanceToSpoolbase.Size = new System.Drawing.Size(132, 24);
			this.qvaltxtDistanceToSpoolbase.TabIndex = 1;
			this.qvaltxtDistanceToSpoolbase.TabStop = false;
			// 
			// gbWeatherDowntime
			// 
			this.gbWeatherDowntime.Controls.Add(this.lblLargeVesselPercentage);
			this.gbWeatherDowntime.Controls.Add(this.lblSmallVesselPercentage);
			this.gbWeatherDowntime.Controls.Add(this.qvaltxtWeatherDowntimeSmallVessel);
			this.gbWeatherDowntime.Controls.Add(this.qvaltxtWeatherDowntimeLargeVessel);
			this.gbWeatherDowntime.Location = new System.Drawing.Point(315, 5);
			this.gbWeatherDowntime.Name = "gbWeatherDowntime";
			this.gbWeatherDowntime.Size = new System.Drawing.Size(302, 60);
			this.gbWeatherDowntime.TabIndex = 1;
			this.gbWeatherDowntime.TabStop = false;
			this.gbWeatherDowntime.Text = "Weather downtime";
			// 
			// lblLargeVesselPercentage
			// 
			this.lblLargeVesselPercentage.AutoSize = true;
			this.lblLargeVesselPercentage.Location = new System.Drawing.Point(285, 27);
			this.lblLargeVesselPercentage.Name = "lblLargeVesselPercentage";
			this.lblLargeVesselPercentage.Size = new System.Drawing.Size(15, 13);
			this.lblLargeVesselPercentage.TabIndex = 8;
			this.lblLargeVesselPercentage.Text = "%";
			// 
			// lblSmallVesselPercentage
			// 
			this.lblSmallVesselPercentage.AutoSize = true;
			this.lblSmallVesselPercentage.Location = new System.Drawing.Point(133, 27);
			this.lblSmallVesselPercentage.Name = "lblSmallVesselPercentage";
			this.lblSmallVesselPercentage.Size = new System.Drawing.Size(15, 13);
			this.lblSmallVesselPercentage.TabIndex = 6;
			this.lblSmallVesselPercentage.Text = "%";
			// 
			// qvaltxtWeatherDowntimeSmallVessel
			// 
			this.qvaltxtWeatherDowntimeSmallVessel.Caption = "Small vessels";
			this.qvaltxtWeatherDowntimeSmallVessel.Location = new System.Drawing.Point(8, 25);
			this.qvaltxtWeatherDowntimeSmallVessel.Margin1 = 80;
			this.qvaltxtWeatherDowntimeSmallVessel.Margin2 = 120;
			this.qvaltxtWeatherDowntimeSmallVessel.Name = "qvaltxtWeatherDowntimeSmallVessel";
			this.qvaltxtWeatherDowntimeSmallVessel.Size = new System.Drawing.Size(130, 24);
			this.qvaltxtWeatherDowntimeSmallVessel.TabIndex = 0;
			this.qvaltxtWeatherDowntimeSmallVessel.TabStop = false;
			// 
			// qvaltxtWeatherDowntimeLargeVessel
			// 
			this.qvaltxtWeatherDowntimeLargeVessel.Caption = "Large vessels";
			this.qvaltxtWeatherDowntimeLargeVessel.Location = new System.Drawing.Point(160, 25);
			this.qvaltxtWeatherDowntimeLargeVessel.Margin1 = 80;
			this.qvaltxtWeatherDowntimeLargeVessel.Margin2 = 120;
			this.qvaltxtWeatherDowntimeLargeVessel.Name = "qvaltxtWeatherDowntimeLargeVessel";
			this.qvaltxtWeatherDowntimeLargeVessel.Size = new System.Drawing.Size(130, 24);
			this.qvaltxtWeatherDowntimeLargeVessel.TabIndex = 1;
			this.qvaltxtWeatherDowntimeLargeVessel.TabStop = false;
			// 
			// sivBarge
			// 
			this.sivBarge.Location = new System.Drawing.Point(70, 6);
			this.sivBarge.MinimumSize = new System.Drawing.Size(68, 455);
			this.sivBarge.Name = "sivBarge";
			this.sivBarge.Size = new System.Drawing.Size(68, 535);
			this.sivBarge.TabIndex = 1;
			// 
			// sivMediumAhts
			// 
			this.sivMediumAhts.Location = new System.Drawing.Point(134, 6);
			this.sivMediumAhts.MinimumSize = new System.Drawing.Size(68, 455);
			this.sivMediumAhts.Name = "sivMediumAhts";
			this.sivMediumAhts.Size = new System.Drawing.Size(68, 535);
			this.sivMediumAhts.TabIndex = 2;
			// 
			// frmSubseaInstallation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(626, 715);
			this.Name = "frmSubseaInstallation";
			this.Text = "Subsea installation days";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.gbInstallationDurations.ResumeLayout(false);
			this.gbInstallationDurations.PerformLayout();
			this.tabconVessels.ResumeLayout(false);
			this.tabPipelay.ResumeLayout(false);
			this.tabInstallation.ResumeLayout(false);
			this.tabSupply.ResumeLayout(false);
			this.tabAdditional.ResumeLayout(false);
			this.gbInstallationDistance.ResumeLayout(false);
			this.gbWeatherDowntime.ResumeLayout(false);
			this.gbWeatherDowntime.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		#region InitializeQValueControls

		/// <summary>
		/// Initialises the q-value editor controls
		/// </summary>
		private void InitializeQValueControls()
		{
			// This is a hard cast, so a sub-component that does not implement IQTechnicalEngine
			// throws InvalidCastException here and the form is never shown.
			QProperties properties = ((IQTechnicalEngine)_subComponent).Properties;

			// Properties are looked up by string key, so renaming a domain property breaks this
			// binding without a compile error.
			qvaltxtDistanceToSupplyBase.QValue = properties["DistanceToSupplyBase"];
			qvaltxtDistanceToSpoolbase.QValue = properties["DistanceToSpoolbase"];

			// Both values are percentages; the "%" labels beside these boxes are static text and
			// do no conversion.
			qvaltxtWeatherDowntimeSmallVessel.QValue = properties["WeatherDowntimePercentageSmallVessel"];
			// These two boxes use Margin1 80 and Margin2 120, against 70 and 110 on the distance
			// boxes. Their widths also differ slightly, 130 here and 132 there.
			qvaltxtWeatherDowntimeLargeVessel.QValue = properties["WeatherDowntimePercentageLargeVessel"];

			// Each control's tab and column position is fixed in InitializeComponent; this line
			// only picks which vessel it edits. Moving a control to another tab needs both places
			// changed.
			sivReelLay.Component = _installation.GetVessel(SubseaInstallationSubComponent.ReellayVessel);
			// The pipelay bindings follow the columns from left to right: ReelLay at x 6, SLay at
			// 70, SLayDP at 134, JLay at 198 and UltraDeep at 262.
			sivSLay.Component = _installation.GetVessel(SubseaInstallationSubComponent.SpoolLayVessel);
			sivSLayDP.Component = _installation.GetVessel(SubseaInstallationSubComponent.DPSlayVessel);
			sivJLay.Component = _installation.GetVessel(SubseaInstallationSubComponent.JLayVessel);
			sivUltraDeep.Component = _installation.GetVessel(SubseaInstallationSubComponent.UltraDeepVessel);

			// The Installation-tab bindings also go left to right: DSV at x 6, CSV at 70, SSCV at
			// 134 and SSDV at 198.
			sivDSV.Component = _installation.GetVessel(SubseaInstallationSubComponent.DiverSupportVessel);
			sivCSV.Component = _installation.GetVessel(SubseaInstallationSubComponent.ConstructionSupportVessel);
			sivSSCV.Component = _installation.GetVessel(SubseaInstallationSubComponent.SubseaConstructionVessel);
			sivSSDV.Component = _installation.GetVessel(SubseaInstallationSubComponent.SubseaDiverVessel);
			// The Additional-tab vessels are bound here together with the Installation-tab ones,
			// so the grouping of these lines does not follow the tabs.
			sivTrench.Component = _installation.GetVessel(SubseaInstallationSubComponent.TrenchingVessel);
			// The Additional-tab order matches the columns: Trench at x 6, Survey at 70, Dredge at
			// 134 and RockInstall at 198.
			sivSurvey.Component = _installation.GetVessel(SubseaInstallationSubComponent.SurveyVessel);
			sivDredge.Component = _installation.GetVessel(SubseaInstallationSubComponent.DredgerVessel);
			sivRockInstall.Component = _installation.GetVessel(SubseaInstallationSubComponent.RockDumpingVessel);
			// The Supply-tab controls have a smaller MinimumSize (455 rather than 510) than the
			// other vessel columns.
			sivSupply.Component = _installation.GetVessel(SubseaInstallationSubComponent.SupplyVessel);
			// The Supply tab holds three columns in binding order: Supply at x 6, Barge at 70 and
			// MediumAhts at 134.
			sivBarge.Component = _installation.GetVessel(SubseaInstallationSubComponent.Barge);
			// This is the last binding. Because the constructor calls this method last, all
			// sixteen vessel controls receive their component before the constructor returns.
			sivMediumAhts.Component = _installation.GetVessel(SubseaInstallationSubComponent.MediumAHTSVessel);
		}
        #endregion InitializeQValueControls
    }
}
