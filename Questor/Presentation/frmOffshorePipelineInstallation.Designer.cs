namespace RalnoTo.Questor.Presentation
{
    partial class frmOffshorePipelineInstallation
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbVesselDurations = new System.Windows.Forms.GroupBox();
            this.lblShoreApproach = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblMobDemob = new System.Windows.Forms.Label();
            this.lblWeatherDowntime = new System.Windows.Forms.Label();
            this.lblTransitLoadout = new System.Windows.Forms.Label();
            this.lblRockInstallation = new System.Windows.Forms.Label();
            this.lblDredging = new System.Windows.Forms.Label();
            this.lblSurveying = new System.Windows.Forms.Label();
            this.lblTrenching = new System.Windows.Forms.Label();
            this.lblTestingCommissioning = new System.Windows.Forms.Label();
            this.lblPlets = new System.Windows.Forms.Label();
            this.lblPipelineTieIns = new System.Windows.Forms.Label();
            this.lblPipelineLaying = new System.Windows.Forms.Label();
            this.tabconVessels = new System.Windows.Forms.TabControl();
            this.tabPipelay = new System.Windows.Forms.TabPage();
            this.pivUltraDeep = new RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl();
            this.pivJLay = new RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl();
            this.pivSLayWithDP = new RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl();
            this.pivSLayWithoutDP = new RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl();
            this.pivReelLay = new RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl();
            this.tabInstallation = new System.Windows.Forms.TabPage();
            this.pivCSV = new RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl();
            this.pivDSV = new RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl();
            this.tabSupply = new System.Windows.Forms.TabPage();
            this.pivBarge = new RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl();
            this.pivSupply = new RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl();
            this.tabAdditional = new System.Windows.Forms.TabPage();
            this.pivRockInstall = new RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl();
            this.pivDredge = new RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl();
            this.pivSurvey = new RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl();
            this.pivTrench = new RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl();
            this.gbInstallationDistance = new System.Windows.Forms.GroupBox();
            this.qvaltxtDistanceToSpoolbase = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDistanceToSupplyBase = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.gbWeatherDowntime = new System.Windows.Forms.GroupBox();
            this.lblLargeVesselPercentage = new System.Windows.Forms.Label();
            this.qvaltxtWeatherDowntimeLargeVessel = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblSmallVesselPercentage = new System.Windows.Forms.Label();
            this.qvaltxtWeatherDowntimeSmallVessel = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.pivMediumAhts = new RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.gbVesselDurations.SuspendLayout();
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
            this.qvalcntMain.Controls.Add(this.gbInstallationDistance);
            this.qvalcntMain.Controls.Add(this.gbVesselDurations);
            this.qvalcntMain.Size = new System.Drawing.Size(524, 540);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 540);
            this.pnlButtons.Size = new System.Drawing.Size(524, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(2695, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(2745, 8);
            // 
            // gbVesselDurations
            // 
            this.gbVesselDurations.Controls.Add(this.lblShoreApproach);
            this.gbVesselDurations.Controls.Add(this.lblTotal);
            this.gbVesselDurations.Controls.Add(this.lblMobDemob);
            this.gbVesselDurations.Controls.Add(this.lblWeatherDowntime);
            this.gbVesselDurations.Controls.Add(this.lblTransitLoadout);
            this.gbVesselDurations.Controls.Add(this.lblRockInstallation);
            this.gbVesselDurations.Controls.Add(this.lblDredging);
            this.gbVesselDurations.Controls.Add(this.lblSurveying);
            this.gbVesselDurations.Controls.Add(this.lblTrenching);
            this.gbVesselDurations.Controls.Add(this.lblTestingCommissioning);
            this.gbVesselDurations.Controls.Add(this.lblPlets);
            this.gbVesselDurations.Controls.Add(this.lblPipelineTieIns);
            this.gbVesselDurations.Controls.Add(this.lblPipelineLaying);
            this.gbVesselDurations.Controls.Add(this.tabconVessels);
            this.gbVesselDurations.Location = new System.Drawing.Point(8, 88);
            this.gbVesselDurations.Name = "gbVesselDurations";
            this.gbVesselDurations.Size = new System.Drawing.Size(508, 449);
            this.gbVesselDurations.TabIndex = 2;
            this.gbVesselDurations.TabStop = false;
            // 
            // lblShoreApproach
            // 
            this.lblShoreApproach.AutoSize = true;
            this.lblShoreApproach.Location = new System.Drawing.Point(8, 279);
            this.lblShoreApproach.Name = "lblShoreApproach";
            this.lblShoreApproach.Size = new System.Drawing.Size(81, 13);
            this.lblShoreApproach.TabIndex = 24;
            this.lblShoreApproach.Text = "Shore approach";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(8, 402);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(31, 13);
            this.lblTotal.TabIndex = 23;
            this.lblTotal.Text = "Total";
            // 
            // lblMobDemob
            // 
            this.lblMobDemob.AutoSize = true;
            this.lblMobDemob.Location = new System.Drawing.Point(8, 363);
            this.lblMobDemob.Name = "lblMobDemob";
            this.lblMobDemob.Size = new System.Drawing.Size(137, 13);
            this.lblMobDemob.TabIndex = 22;
            this.lblMobDemob.Text = "Mobilization / demobilization";
            // 
            // lblWeatherDowntime
            // 
            this.lblWeatherDowntime.AutoSize = true;
            this.lblWeatherDowntime.Location = new System.Drawing.Point(8, 338);
            this.lblWeatherDowntime.Name = "lblWeatherDowntime";
            this.lblWeatherDowntime.Size = new System.Drawing.Size(95, 13);
            this.lblWeatherDowntime.TabIndex = 21;
            this.lblWeatherDowntime.Text = "Weather downtime";
            // 
            // lblTransitLoadout
            // 
            this.lblTransitLoadout.AutoSize = true;
            this.lblTransitLoadout.Location = new System.Drawing.Point(8, 313);
            this.lblTransitLoadout.Name = "lblTransitLoadout";
            this.lblTransitLoadout.Size = new System.Drawing.Size(76, 13);
            this.lblTransitLoadout.TabIndex = 20;
            this.lblTransitLoadout.Text = "Transit loadout";
            // 
            // lblRockInstallation
            // 
            this.lblRockInstallation.AutoSize = true;
            this.lblRockInstallation.Location = new System.Drawing.Point(8, 254);
            this.lblRockInstallation.Name = "lblRockInstallation";
            this.lblRockInstallation.Size = new System.Drawing.Size(83, 13);
            this.lblRockInstallation.TabIndex = 19;
            this.lblRockInstallation.Text = "Rock installation";
            // 
            // lblDredging
            // 
            this.lblDredging.AutoSize = true;
            this.lblDredging.Location = new System.Drawing.Point(8, 229);
            this.lblDredging.Name = "lblDredging";
            this.lblDredging.Size = new System.Drawing.Size(50, 13);
            this.lblDredging.TabIndex = 18;
            this.lblDredging.Text = "Dredging";
            // 
            // lblSurveying
            // 
            this.lblSurveying.AutoSize = true;
            this.lblSurveying.Location = new System.Drawing.Point(8, 204);
            this.lblSurveying.Name = "lblSurveying";
            this.lblSurveying.Size = new System.Drawing.Size(54, 13);
            this.lblSurveying.TabIndex = 17;
            this.lblSurveying.Text = "Surveying";
            // 
            // lblTrenching
            // 
            this.lblTrenching.AutoSize = true;
            this.lblTrenching.Location = new System.Drawing.Point(8, 179);
            this.lblTrenching.Name = "lblTrenching";
            this.lblTrenching.Size = new System.Drawing.Size(53, 13);
            this.lblTrenching.TabIndex = 16;
            this.lblTrenching.Text = "Trenching";
            // 
            // lblTestingCommissioning
            // 
            this.lblTestingCommissioning.AutoSize = true;
            this.lblTestingCommissioning.Location = new System.Drawing.Point(8, 154);
            this.lblTestingCommissioning.Name = "lblTestingCommissioning";
            this.lblTestingCommissioning.Size = new System.Drawing.Size(123, 13);
            this.lblTestingCommissioning.TabIndex = 15;
            this.lblTestingCommissioning.Text = "Testing / commissioning";
            // 
            // lblPlets
            // 
            this.lblPlets.AutoSize = true;
            this.lblPlets.Location = new System.Drawing.Point(8, 129);
            this.lblPlets.Name = "lblPlets";
            this.lblPlets.Size = new System.Drawing.Size(39, 13);
            this.lblPlets.TabIndex = 14;
            this.lblPlets.Text = "PLETs";
            // 
            // lblPipelineTieIns
            // 
            this.lblPipelineTieIns.AutoSize = true;
            this.lblPipelineTieIns.Location = new System.Drawing.Point(8, 104);
            this.lblPipelineTieIns.Name = "lblPipelineTieIns";
            this.lblPipelineTieIns.Size = new System.Drawing.Size(77, 13);
            this.lblPipelineTieIns.TabIndex = 13;
            this.lblPipelineTieIns.Text = "Pipeline tie-ins";
            // 
            // lblPipelineLaying
            // 
            this.lblPipelineLaying.AutoSize = true;
            this.lblPipelineLaying.Location = new System.Drawing.Point(8, 79);
            this.lblPipelineLaying.Name = "lblPipelineLaying";
            this.lblPipelineLaying.Size = new System.Drawing.Size(77, 13);
            this.lblPipelineLaying.TabIndex = 12;
            this.lblPipelineLaying.Text = "Pipeline laying";
            // 
            // tabconVessels
            // 
            this.tabconVessels.Controls.Add(this.tabPipelay);
            this.tabconVessels.Controls.Add(this.tabInstallation);
            this.tabconVessels.Controls.Add(this.tabSupply);
            this.tabconVessels.Controls.Add(this.tabAdditional);
            this.tabconVessels.Location = new System.Drawing.Point(154, 14);
            this.tabconVessels.Name = "tabconVessels";
            this.tabconVessels.SelectedIndex = 0;
            this.tabconVessels.Size = new System.Drawing.Size(345, 428);
            this.tabconVessels.TabIndex = 0;
            // 
            // tabPipelay
            // 
            this.tabPipelay.BackColor = System.Drawing.SystemColors.Control;
            this.tabPipelay.Controls.Add(this.pivUltraDeep);
            this.tabPipelay.Controls.Add(this.pivJLay);
            this.tabPipelay.Controls.Add(this.pivSLayWithDP);
            this.tabPipelay.Controls.Add(this.pivSLayWithoutDP);
            this.tabPipelay.Controls.Add(this.pivReelLay);
            this.tabPipelay.Location = new System.Drawing.Point(4, 22);
            this.tabPipelay.Name = "tabPipelay";
            this.tabPipelay.Padding = new System.Windows.Forms.Padding(3);
            this.tabPipelay.Size = new System.Drawing.Size(337, 402);
            this.tabPipelay.TabIndex = 0;
            this.tabPipelay.Text = "Pipelay";
            // 
            // pivUltraDeep
            // 
            this.pivUltraDeep.Location = new System.Drawing.Point(262, 6);
            this.pivUltraDeep.MinimumSize = new System.Drawing.Size(68, 360);
            this.pivUltraDeep.Name = "pivUltraDeep";
            this.pivUltraDeep.Size = new System.Drawing.Size(68, 385);
            this.pivUltraDeep.TabIndex = 4;
            // 
            // pivJLay
            // 
            this.pivJLay.Location = new System.Drawing.Point(198, 6);
            this.pivJLay.MinimumSize = new System.Drawing.Size(68, 360);
            this.pivJLay.Name = "pivJLay";
            this.pivJLay.Size = new System.Drawing.Size(68, 385);
            this.pivJLay.TabIndex = 3;
            // 
            // pivSLayWithDP
            // 
            this.pivSLayWithDP.Location = new System.Drawing.Point(134, 6);
            this.pivSLayWithDP.MinimumSize = new System.Drawing.Size(68, 360);
            this.pivSLayWithDP.Name = "pivSLayWithDP";
            this.pivSLayWithDP.Size = new System.Drawing.Size(68, 385);
            this.pivSLayWithDP.TabIndex = 2;
            // 
            // pivSLayWithoutDP
            // 
            this.pivSLayWithoutDP.Location = new System.Drawing.Point(70, 6);
            this.pivSLayWithoutDP.MinimumSize = new System.Drawing.Size(68, 360);
            this.pivSLayWithoutDP.Name = "pivSLayWithoutDP";
            this.pivSLayWithoutDP.Size = new System.Drawing.Size(68, 385);
            this.pivSLayWithoutDP.TabIndex = 1;
            // 
            // pivReelLay
            // 
            this.pivReelLay.Location = new System.Drawing.Point(6, 6);
            this.pivReelLay.MinimumSize = new System.Drawing.Size(68, 360);
            this.pivReelLay.Name = "pivReelLay";
            this.pivReelLay.Size = new System.Drawing.Size(68, 385);
            this.pivReelLay.TabIndex = 0;
            // 
            // tabInstallation
            // 
            this.tabInstallation.BackColor = System.Drawing.SystemColors.Control;
            this.tabInstallation.Controls.Add(this.pivCSV);
            this.tabInstallation.Controls.Add(this.pivDSV);
            this.tabInstallation.Location = new System.Drawing.Point(4, 22);
            this.tabInstallation.Name = "tabInstallation";
            this.tabInstallation.Padding = new System.Windows.Forms.Padding(3);
            this.tabInstallation.Size = new System.Drawing.Size(337, 402);
            this.tabInstallation.TabIndex = 1;
            this.tabInstallation.Text = "Installation";
            // 
            // pivCSV
            // 
            this.pivCSV.Location = new System.Drawing.Point(70, 6);
            this.pivCSV.MinimumSize = new System.Drawing.Size(68, 360);
            this.pivCSV.Name = "pivCSV";
            this.pivCSV.Size = new System.Drawing.Size(68, 385);
            this.pivCSV.TabIndex = 1;
            // 
            // pivDSV
            // 
            this.pivDSV.Location = new System.Drawing.Point(6, 6);
            this.pivDSV.MinimumSize = new System.Drawing.Size(68, 360);
            this.pivDSV.Name = "pivDSV";
            this.pivDSV.Size = new System.Drawing.Size(68, 385);
            this.pivDSV.TabIndex = 0;
            // 
            // tabSupply
            // 
            this.tabSupply.BackColor = System.Drawing.SystemColors.Control;
            this.tabSupply.Controls.Add(this.pivMediumAhts);
            this.tabSupply.Controls.Add(this.pivBarge);
            this.tabSupply.Controls.Add(this.pivSupply);
            this.tabSupply.Location = new System.Drawing.Point(4, 22);
            this.tabSupply.Name = "tabSupply";
            this.tabSupply.Size = new System.Drawing.Size(337, 402);
            this.tabSupply.TabIndex = 2;
            this.tabSupply.Text = "Supply";
            // 
            // pivBarge
            // 
            this.pivBarge.Location = new System.Drawing.Point(70, 6);
            this.pivBarge.MinimumSize = new System.Drawing.Size(68, 360);
            this.pivBarge.Name = "pivBarge";
            this.pivBarge.Size = new System.Drawing.Size(68, 385);
            this.pivBarge.TabIndex = 1;
            // 
            // pivSupply
            // 
            this.pivSupply.Location = new System.Drawing.Point(6, 6);
            this.pivSupply.MinimumSize = new System.Drawing.Size(68, 360);
            this.pivSupply.Name = "pivSupply";
            this.pivSupply.Size = new System.Drawing.Size(68, 385);
            this.pivSupply.TabIndex = 0;
            // 
            // tabAdditional
            // 
            this.tabAdditional.BackColor = System.Drawing.SystemColors.Control;
            this.tabAdditional.Controls.Add(this.pivRockInstall);
            this.tabAdditional.Controls.Add(this.pivDredge);
            this.tabAdditional.Controls.Add(this.pivSurvey);
            this.tabAdditional.Controls.Add(this.pivTrench);
            this.tabAdditional.Location = new System.Drawing.Point(4, 22);
            this.tabAdditional.Name = "tabAdditional";
            this.tabAdditional.Size = new System.Drawing.Size(337, 402);
            this.tabAdditional.TabIndex = 3;
            this.tabAdditional.Text = "Additional";
            // 
            // pivRockInstall
            // 
            this.pivRockInstall.Location = new System.Drawing.Point(198, 6);
            this.pivRockInstall.MinimumSize = new System.Drawing.Size(64, 360);
            this.pivRockInstall.Name = "pivRockInstall";
            this.pivRockInstall.Size = new System.Drawing.Size(68, 385);
            this.pivRockInstall.TabIndex = 3;
            // 
            // pivDredge
            // 
            this.pivDredge.Location = new System.Drawing.Point(134, 6);
            this.pivDredge.MinimumSize = new System.Drawing.Size(68, 360);
            this.pivDredge.Name = "pivDredge";
            this.pivDredge.Size = new System.Drawing.Size(68, 385);
            this.pivDredge.TabIndex = 2;
            // 
            // pivSurvey
            // 
            this.pivSurvey.Location = new System.Drawing.Point(70, 6);
            this.pivSurvey.MinimumSize = new System.Drawing.Size(68, 360);
            this.pivSurvey.Name = "pivSurvey";
            this.pivSurvey.Size = new System.Drawing.Size(68, 385);
            this.pivSurvey.TabIndex = 1;
            // 
            // pivTrench
            // 
            this.pivTrench.Location = new System.Drawing.Point(6, 6);
            this.pivTrench.MinimumSize = new System.Drawing.Size(68, 360);
            this.pivTrench.Name = "pivTrench";
            this.pivTrench.Size = new System.Drawing.Size(68, 385);
            this.pivTrench.TabIndex = 0;
            // 
            // gbInstallationDistance
            // 
            this.gbInstallationDistance.Controls.Add(this.qvaltxtDistanceToSpoolbase);
            this.gbInstallationDistance.Controls.Add(this.qvaltxtDistanceToSupplyBase);
            this.gbInstallationDistance.Location = new System.Drawing.Point(8, 5);
            this.gbInstallationDistance.Name = "gbInstallationDistance";
            this.gbInstallationDistance.Size = new System.Drawing.Size(251, 81);
            this.gbInstallationDistance.TabIndex = 0;
            this.gbInstallationDistance.TabStop = false;
            this.gbInstallationDistance.Text = "Distance to base";
            // 
            // qvaltxtDistanceToSpoolbase
            // 
            this.qvaltxtDistanceToSpoolbase.Caption = "Spoolbase";
            this.qvaltxtDistanceToSpoolbase.Location = new System.Drawing.Point(48, 50);
            this.qvaltxtDistanceToSpoolbase.Margin1 = 76;
            this.qvaltxtDistanceToSpoolbase.Margin2 = 126;
            this.qvaltxtDistanceToSpoolbase.Name = "qvaltxtDistanceToSpoolbase";
            this.qvaltxtDistanceToSpoolbase.Size = new System.Drawing.Size(148, 24);
            this.qvaltxtDistanceToSpoolbase.TabIndex = 1;
            this.qvaltxtDistanceToSpoolbase.TabStop = false;
            // 
            // qvaltxtDistanceToSupplyBase
            // 
            this.qvaltxtDistanceToSupplyBase.Caption = "Supply base";
            this.qvaltxtDistanceToSupplyBase.Location = new System.Drawing.Point(48, 25);
            this.qvaltxtDistanceToSupplyBase.Margin1 = 76;
            this.qvaltxtDistanceToSupplyBase.Margin2 = 126;
            this.qvaltxtDistanceToSupplyBase.Name = "qvaltxtDistanceToSupplyBase";
            this.qvaltxtDistanceToSupplyBase.Size = new System.Drawing.Size(148, 24);
            this.qvaltxtDistanceToSupplyBase.TabIndex = 0;
            this.qvaltxtDistanceToSupplyBase.TabStop = false;
            // 
            // gbWeatherDowntime
            // 
            this.gbWeatherDowntime.Controls.Add(this.lblLargeVesselPercentage);
            this.gbWeatherDowntime.Controls.Add(this.qvaltxtWeatherDowntimeLargeVessel);
            this.gbWeatherDowntime.Controls.Add(this.lblSmallVesselPercentage);
            this.gbWeatherDowntime.Controls.Add(this.qvaltxtWeatherDowntimeSmallVessel);
            this.gbWeatherDowntime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbWeatherDowntime.Location = new System.Drawing.Point(265, 5);
            this.gbWeatherDowntime.Name = "gbWeatherDowntime";
            this.gbWeatherDowntime.Size = new System.Drawing.Size(251, 81);
            this.gbWeatherDowntime.TabIndex = 1;
            this.gbWeatherDowntime.TabStop = false;
            this.gbWeatherDowntime.Text = "Weather downtime";
            // 
            // lblLargeVesselPercentage
            // 
            this.lblLargeVesselPercentage.AutoSize = true;
            this.lblLargeVesselPercentage.Location = new System.Drawing.Point(182, 52);
            this.lblLargeVesselPercentage.Name = "lblLargeVesselPercentage";
            this.lblLargeVesselPercentage.Size = new System.Drawing.Size(15, 13);
            this.lblLargeVesselPercentage.TabIndex = 6;
            this.lblLargeVesselPercentage.Text = "%";
            // 
            // qvaltxtWeatherDowntimeLargeVessel
            // 
            this.qvaltxtWeatherDowntimeLargeVessel.Caption = "Large vessels";
            this.qvaltxtWeatherDowntimeLargeVessel.Location = new System.Drawing.Point(48, 50);
            this.qvaltxtWeatherDowntimeLargeVessel.Margin1 = 76;
            this.qvaltxtWeatherDowntimeLargeVessel.Margin2 = 126;
            this.qvaltxtWeatherDowntimeLargeVessel.Name = "qvaltxtWeatherDowntimeLargeVessel";
            this.qvaltxtWeatherDowntimeLargeVessel.Size = new System.Drawing.Size(148, 24);
            this.qvaltxtWeatherDowntimeLargeVessel.TabIndex = 2;
            this.qvaltxtWeatherDowntimeLargeVessel.TabStop = false;
            // 
            // lblSmallVesselPercentage
            // 
            this.lblSmallVesselPercentage.AutoSize = true;
            this.lblSmallVesselPercentage.Location = new System.Drawing.Point(182, 27);
            this.lblSmallVesselPercentage.Name = "lblSmallVesselPercentage";
            this.lblSmallVesselPercentage.Size = new System.Drawing.Size(15, 13);
            this.lblSmallVesselPercentage.TabIndex = 2;
            this.lblSmallVesselPercentage.Text = "%";
            // 
            // qvaltxtWeatherDowntimeSmallVessel
            // 
            this.qvaltxtWeatherDowntimeSmallVessel.Caption = "Small vessels";
            this.qvaltxtWeatherDowntimeSmallVessel.Location = new System.Drawing.Point(48, 25);
            this.qvaltxtWeatherDowntimeSmallVessel.Margin1 = 76;
            this.qvaltxtWeatherDowntimeSmallVessel.Margin2 = 126;
            this.qvaltxtWeatherDowntimeSmallVessel.Name = "qvaltxtWeatherDowntimeSmallVessel";
            this.qvaltxtWeatherDowntimeSmallVessel.Size = new System.Drawing.Size(148, 24);
            this.qvaltxtWeatherDowntimeSmallVessel.TabIndex = 1;
            this.qvaltxtWeatherDowntimeSmallVessel.TabStop = false;
            // 
            // pivMediumAhts
            // 
            this.pivMediumAhts.Location = new System.Drawing.Point(134, 6);
            this.pivMediumAhts.MinimumSize = new System.Drawing.Size(68, 360);
            this.pivMediumAhts.Name = "pivMediumAhts";
            this.pivMediumAhts.Size = new System.Drawing.Size(68, 385);
            this.pivMediumAhts.TabIndex = 2;
            // 
            // frmOffshorePipelineInstallation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(524, 578);
            this.Name = "frmOffshorePipelineInstallation";
            this.Text = "Pipeline installation days";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.gbVesselDurations.ResumeLayout(false);
            this.gbVesselDurations.PerformLayout();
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

        private System.Windows.Forms.GroupBox gbVesselDurations;
        private System.Windows.Forms.GroupBox gbInstallationDistance;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDistanceToSupplyBase;
        private System.Windows.Forms.Label lblSmallVesselPercentage;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWeatherDowntimeSmallVessel;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDistanceToSpoolbase;
        private System.Windows.Forms.GroupBox gbWeatherDowntime;
        private System.Windows.Forms.Label lblLargeVesselPercentage;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWeatherDowntimeLargeVessel;
        private System.Windows.Forms.Label lblPipelineLaying;
        private System.Windows.Forms.TabControl tabconVessels;
        private System.Windows.Forms.TabPage tabPipelay;
        private System.Windows.Forms.TabPage tabInstallation;
        private System.Windows.Forms.TabPage tabSupply;
        private System.Windows.Forms.TabPage tabAdditional;
        private System.Windows.Forms.Label lblPipelineTieIns;
        private System.Windows.Forms.Label lblPlets;
        private System.Windows.Forms.Label lblTestingCommissioning;
        private System.Windows.Forms.Label lblTrenching;
        private System.Windows.Forms.Label lblDredging;
        private System.Windows.Forms.Label lblSurveying;
        private System.Windows.Forms.Label lblWeatherDowntime;
        private System.Windows.Forms.Label lblTransitLoadout;
        private System.Windows.Forms.Label lblRockInstallation;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblMobDemob;
        private RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl pivUltraDeep;
        private RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl pivJLay;
        private RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl pivSLayWithDP;
        private RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl pivSLayWithoutDP;
        private RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl pivReelLay;
        private RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl pivDSV;
        private RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl pivSupply;
        private RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl pivRockInstall;
        private RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl pivTrench;
        private RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl pivDredge;
        private RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl pivSurvey;
        private RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl pivCSV;
        private System.Windows.Forms.Label lblShoreApproach;
        private RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl pivBarge;
        private RalnoTo.Questor.Presentation.Components.PipelineOffshore.OffshorePipelineInstallationVesselControl pivMediumAhts;
    }
}
