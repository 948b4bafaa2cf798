namespace RalnoTo.Questor.Presentation.Components.Subsea
{
    partial class SubseaInstallationVesselControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.qvaltxtEquipment = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtRockInstallation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWeatherDowntime = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTransitLoadout = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDredging = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtUmbilical = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtMobDemob = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtSurveying = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTrenching = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPlet = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtFlowline = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtRiser = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtManifold = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtCluster = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtSatellite = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTotal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTemplate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblVesselName = new System.Windows.Forms.Label();
            this.qvaltxtTestAndComm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtShoreApproach = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.qvaltxtShoreApproach);
            this.qvalcntMain.Controls.Add(this.qvaltxtTestAndComm);
            this.qvalcntMain.Controls.Add(this.lblVesselName);
            this.qvalcntMain.Controls.Add(this.qvaltxtEquipment);
            this.qvalcntMain.Controls.Add(this.qvaltxtRockInstallation);
            this.qvalcntMain.Controls.Add(this.qvaltxtWeatherDowntime);
            this.qvalcntMain.Controls.Add(this.qvaltxtTransitLoadout);
            this.qvalcntMain.Controls.Add(this.qvaltxtDredging);
            this.qvalcntMain.Controls.Add(this.qvaltxtUmbilical);
            this.qvalcntMain.Controls.Add(this.qvaltxtMobDemob);
            this.qvalcntMain.Controls.Add(this.qvaltxtSurveying);
            this.qvalcntMain.Controls.Add(this.qvaltxtTrenching);
            this.qvalcntMain.Controls.Add(this.qvaltxtPlet);
            this.qvalcntMain.Controls.Add(this.qvaltxtFlowline);
            this.qvalcntMain.Controls.Add(this.qvaltxtRiser);
            this.qvalcntMain.Controls.Add(this.qvaltxtManifold);
            this.qvalcntMain.Controls.Add(this.qvaltxtCluster);
            this.qvalcntMain.Controls.Add(this.qvaltxtSatellite);
            this.qvalcntMain.Controls.Add(this.qvaltxtTotal);
            this.qvalcntMain.Controls.Add(this.qvaltxtTemplate);
            this.qvalcntMain.Size = new System.Drawing.Size(68, 538);
            // 
            // qvaltxtEquipment
            // 
            this.qvaltxtEquipment.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtEquipment.Caption = "";
            this.qvaltxtEquipment.Location = new System.Drawing.Point(0, 133);
            this.qvaltxtEquipment.Margin1 = 20;
            this.qvaltxtEquipment.Margin2 = 60;
            this.qvaltxtEquipment.Name = "qvaltxtEquipment";
            this.qvaltxtEquipment.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtEquipment.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtEquipment.TabIndex = 5;
            // 
            // qvaltxtRockInstallation
            // 
            this.qvaltxtRockInstallation.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtRockInstallation.Caption = "";
            this.qvaltxtRockInstallation.Location = new System.Drawing.Point(0, 358);
            this.qvaltxtRockInstallation.Margin1 = 20;
            this.qvaltxtRockInstallation.Margin2 = 60;
            this.qvaltxtRockInstallation.Name = "qvaltxtRockInstallation";
            this.qvaltxtRockInstallation.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtRockInstallation.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtRockInstallation.TabIndex = 14;
            // 
            // qvaltxtWeatherDowntime
            // 
            this.qvaltxtWeatherDowntime.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtWeatherDowntime.Caption = "";
            this.qvaltxtWeatherDowntime.Location = new System.Drawing.Point(0, 448);
            this.qvaltxtWeatherDowntime.Margin1 = 20;
            this.qvaltxtWeatherDowntime.Margin2 = 60;
            this.qvaltxtWeatherDowntime.Name = "qvaltxtWeatherDowntime";
            this.qvaltxtWeatherDowntime.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtWeatherDowntime.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtWeatherDowntime.TabIndex = 17;
            // 
            // qvaltxtTransitLoadout
            // 
            this.qvaltxtTransitLoadout.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtTransitLoadout.Caption = "";
            this.qvaltxtTransitLoadout.Location = new System.Drawing.Point(0, 422);
            this.qvaltxtTransitLoadout.Margin1 = 20;
            this.qvaltxtTransitLoadout.Margin2 = 60;
            this.qvaltxtTransitLoadout.Name = "qvaltxtTransitLoadout";
            this.qvaltxtTransitLoadout.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtTransitLoadout.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtTransitLoadout.TabIndex = 16;
            // 
            // qvaltxtDredging
            // 
            this.qvaltxtDredging.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtDredging.Caption = "";
            this.qvaltxtDredging.Location = new System.Drawing.Point(0, 333);
            this.qvaltxtDredging.Margin1 = 20;
            this.qvaltxtDredging.Margin2 = 60;
            this.qvaltxtDredging.Name = "qvaltxtDredging";
            this.qvaltxtDredging.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtDredging.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtDredging.TabIndex = 13;
            // 
            // qvaltxtUmbilical
            // 
            this.qvaltxtUmbilical.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtUmbilical.Caption = "";
            this.qvaltxtUmbilical.Location = new System.Drawing.Point(0, 258);
            this.qvaltxtUmbilical.Margin1 = 20;
            this.qvaltxtUmbilical.Margin2 = 60;
            this.qvaltxtUmbilical.Name = "qvaltxtUmbilical";
            this.qvaltxtUmbilical.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtUmbilical.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtUmbilical.TabIndex = 10;
            // 
            // qvaltxtMobDemob
            // 
            this.qvaltxtMobDemob.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtMobDemob.Caption = "";
            this.qvaltxtMobDemob.Location = new System.Drawing.Point(0, 474);
            this.qvaltxtMobDemob.Margin1 = 20;
            this.qvaltxtMobDemob.Margin2 = 60;
            this.qvaltxtMobDemob.Name = "qvaltxtMobDemob";
            this.qvaltxtMobDemob.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtMobDemob.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtMobDemob.TabIndex = 18;
            // 
            // qvaltxtSurveying
            // 
            this.qvaltxtSurveying.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtSurveying.Caption = "";
            this.qvaltxtSurveying.Location = new System.Drawing.Point(0, 308);
            this.qvaltxtSurveying.Margin1 = 20;
            this.qvaltxtSurveying.Margin2 = 60;
            this.qvaltxtSurveying.Name = "qvaltxtSurveying";
            this.qvaltxtSurveying.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtSurveying.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtSurveying.TabIndex = 12;
            // 
            // qvaltxtTrenching
            // 
            this.qvaltxtTrenching.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtTrenching.Caption = "";
            this.qvaltxtTrenching.Location = new System.Drawing.Point(0, 283);
            this.qvaltxtTrenching.Margin1 = 20;
            this.qvaltxtTrenching.Margin2 = 60;
            this.qvaltxtTrenching.Name = "qvaltxtTrenching";
            this.qvaltxtTrenching.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtTrenching.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtTrenching.TabIndex = 11;
            // 
            // qvaltxtPlet
            // 
            this.qvaltxtPlet.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtPlet.Caption = "";
            this.qvaltxtPlet.Location = new System.Drawing.Point(0, 208);
            this.qvaltxtPlet.Margin1 = 20;
            this.qvaltxtPlet.Margin2 = 60;
            this.qvaltxtPlet.Name = "qvaltxtPlet";
            this.qvaltxtPlet.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtPlet.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtPlet.TabIndex = 8;
            // 
            // qvaltxtFlowline
            // 
            this.qvaltxtFlowline.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtFlowline.Caption = "";
            this.qvaltxtFlowline.Location = new System.Drawing.Point(0, 183);
            this.qvaltxtFlowline.Margin1 = 20;
            this.qvaltxtFlowline.Margin2 = 60;
            this.qvaltxtFlowline.Name = "qvaltxtFlowline";
            this.qvaltxtFlowline.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtFlowline.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtFlowline.TabIndex = 7;
            // 
            // qvaltxtRiser
            // 
            this.qvaltxtRiser.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtRiser.Caption = "";
            this.qvaltxtRiser.Location = new System.Drawing.Point(0, 158);
            this.qvaltxtRiser.Margin1 = 20;
            this.qvaltxtRiser.Margin2 = 60;
            this.qvaltxtRiser.Name = "qvaltxtRiser";
            this.qvaltxtRiser.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtRiser.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtRiser.TabIndex = 6;
            // 
            // qvaltxtManifold
            // 
            this.qvaltxtManifold.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtManifold.Caption = "";
            this.qvaltxtManifold.Location = new System.Drawing.Point(0, 108);
            this.qvaltxtManifold.Margin1 = 20;
            this.qvaltxtManifold.Margin2 = 60;
            this.qvaltxtManifold.Name = "qvaltxtManifold";
            this.qvaltxtManifold.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtManifold.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtManifold.TabIndex = 4;
            // 
            // qvaltxtCluster
            // 
            this.qvaltxtCluster.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtCluster.Caption = "";
            this.qvaltxtCluster.Location = new System.Drawing.Point(0, 83);
            this.qvaltxtCluster.Margin1 = 20;
            this.qvaltxtCluster.Margin2 = 60;
            this.qvaltxtCluster.Name = "qvaltxtCluster";
            this.qvaltxtCluster.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtCluster.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtCluster.TabIndex = 3;
            // 
            // qvaltxtSatellite
            // 
            this.qvaltxtSatellite.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtSatellite.Caption = "";
            this.qvaltxtSatellite.Location = new System.Drawing.Point(0, 58);
            this.qvaltxtSatellite.Margin1 = 20;
            this.qvaltxtSatellite.Margin2 = 60;
            this.qvaltxtSatellite.Name = "qvaltxtSatellite";
            this.qvaltxtSatellite.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtSatellite.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtSatellite.TabIndex = 2;
            // 
            // qvaltxtTotal
            // 
            this.qvaltxtTotal.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtTotal.Caption = "";
            this.qvaltxtTotal.Location = new System.Drawing.Point(0, 513);
            this.qvaltxtTotal.Margin1 = 20;
            this.qvaltxtTotal.Margin2 = 60;
            this.qvaltxtTotal.Name = "qvaltxtTotal";
            this.qvaltxtTotal.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtTotal.ReadOnly = true;
            this.qvaltxtTotal.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtTotal.TabIndex = 19;
            this.qvaltxtTotal.TabStop = false;
            // 
            // qvaltxtTemplate
            // 
            this.qvaltxtTemplate.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtTemplate.Caption = "";
            this.qvaltxtTemplate.Location = new System.Drawing.Point(0, 33);
            this.qvaltxtTemplate.Margin1 = 20;
            this.qvaltxtTemplate.Margin2 = 60;
            this.qvaltxtTemplate.Name = "qvaltxtTemplate";
            this.qvaltxtTemplate.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtTemplate.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtTemplate.TabIndex = 1;
            // 
            // lblVesselName
            // 
            this.lblVesselName.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.lblVesselName.Location = new System.Drawing.Point(0, 0);
            this.lblVesselName.Name = "lblVesselName";
            this.lblVesselName.Size = new System.Drawing.Size(63, 28);
            this.lblVesselName.TabIndex = 0;
            this.lblVesselName.Text = "<Vessel name>";
            this.lblVesselName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // qvaltxtTestAndComm
            // 
            this.qvaltxtTestAndComm.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtTestAndComm.Caption = "";
            this.qvaltxtTestAndComm.Location = new System.Drawing.Point(0, 233);
            this.qvaltxtTestAndComm.Margin1 = 20;
            this.qvaltxtTestAndComm.Margin2 = 60;
            this.qvaltxtTestAndComm.Name = "qvaltxtTestAndComm";
            this.qvaltxtTestAndComm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtTestAndComm.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtTestAndComm.TabIndex = 9;
            // 
            // qvaltxtShoreApproach
            // 
            this.qvaltxtShoreApproach.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.qvaltxtShoreApproach.Caption = "";
            this.qvaltxtShoreApproach.Location = new System.Drawing.Point(0, 383);
            this.qvaltxtShoreApproach.Margin1 = 20;
            this.qvaltxtShoreApproach.Margin2 = 60;
            this.qvaltxtShoreApproach.Name = "qvaltxtShoreApproach";
            this.qvaltxtShoreApproach.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtShoreApproach.Size = new System.Drawing.Size(60, 24);
            this.qvaltxtShoreApproach.TabIndex = 15;
            // 
            // SubseaInstallationVesselControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(68, 538);
            this.Name = "SubseaInstallationVesselControl";
            this.Size = new System.Drawing.Size(68, 538);
            this.qvalcntMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtEquipment;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRockInstallation;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWeatherDowntime;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTransitLoadout;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDredging;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtUmbilical;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMobDemob;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSurveying;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTrenching;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPlet;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtFlowline;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRiser;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtManifold;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCluster;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSatellite;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTotal;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTemplate;
        private System.Windows.Forms.Label lblVesselName;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTestAndComm;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtShoreApproach;
    }
}
