/*
 * Shows a vessel's installation figures, one labelled value box per property plus a total, under a
 * label carrying the component's alias. InitializeControls binds each box to the property of the
 * same key in the component's engine properties. It clears everything when the component is not an
 * IQTechnicalEngine. InitializeComponent lays the boxes out in the qvalcntMain container and runs
 * from the constructor, before InitializeControls touches any control.
 */
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
    internal class WindFarmInstallationVesselControl : ComponentContainer
    {
        /// <summary>
        /// Disposed together with the control when set; Dispose allows it to be null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private QValueTextBox qvaltxtArrayCableLaying;
        private Label lblVesselName;
        private QValueTextBox qvaltxtRockInstallation;
        private QValueTextBox qvaltxtWeatherDowntime;
        private QValueTextBox qvaltxtTrenching;
        private QValueTextBox qvaltxtTurbineMating;
        private QValueTextBox qvaltxtMobDemob;
        private QValueTextBox qvaltxtMooringAttachment;
        private QValueTextBox qvaltxtHullPreparation;
        private QValueTextBox qvaltxtAnchorInstallation;
        private QValueTextBox qvaltxtTotal;
        private QValueTextBox qvaltxtSurveying;
        private QValueTextBox qvaltxtTransportToSite;
        private QValueTextBox qvaltxtTransitLoadout;

        public WindFarmInstallationVesselControl()
        {
            InitializeComponent();
        }

        protected override void InitializeControls( QFieldDevComponent component )
        {
            // Any component that is not an IQTechnicalEngine, null included, takes the else
            // branch.
            IQTechnicalEngine engine = component as IQTechnicalEngine;
            if ( engine != null )
            {
                lblVesselName.Text = component.Alias;

                // Each box reads the property whose key matches its field's suffix, for example
                // qvaltxtTrenching takes output["Trenching"], so a changed key must be changed
                // here too.
                QProperties output = engine.Properties;
                qvaltxtSurveying.QValue =
                    output[ "Surveying" ];
                qvaltxtAnchorInstallation.QValue =
                    output[ "AnchorInstallation" ];
                qvaltxtHullPreparation.QValue =
                    output[ "HullPreparation" ];
                qvaltxtTurbineMating.QValue =
                    output[ "TurbineMating" ];
                qvaltxtTransportToSite.QValue =
                    output[ "TransportToSite" ];
                qvaltxtMooringAttachment.QValue =
                    output[ "MooringAttachment" ];
                qvaltxtArrayCableLaying.QValue =
                    output[ "ArrayCableLaying" ];
                qvaltxtTrenching.QValue =
                    output[ "Trenching" ];
                qvaltxtRockInstallation.QValue =
                    output[ "RockInstallation" ];
                qvaltxtTransitLoadout.QValue =
                    output[ "TransitLoadout" ];
                qvaltxtWeatherDowntime.QValue =
                    output[ "WeatherDowntime" ];
                qvaltxtMobDemob.QValue =
                    output[ "MobDemob" ];
                qvaltxtTotal.QValue =
                    output[ "Total" ];
            }
            else
            {
                // Restores the designer's placeholder name and clears every box, so figures from a
                // previously bound component do not linger.
                lblVesselName.Text = "<Vessel name>";
                qvaltxtSurveying.QValue = null;
                qvaltxtAnchorInstallation.QValue = null;
                qvaltxtHullPreparation.QValue = null;
                qvaltxtTurbineMating.QValue = null;
                qvaltxtTransportToSite.QValue = null;
                qvaltxtMooringAttachment.QValue = null;
                qvaltxtArrayCableLaying.QValue = null;
                qvaltxtTrenching.QValue = null;
                qvaltxtRockInstallation.QValue = null;
                qvaltxtTransitLoadout.QValue = null;
                qvaltxtWeatherDowntime.QValue = null;
                qvaltxtMobDemob.QValue = null;
                qvaltxtTotal.QValue = null;
            }

            // Repeats the designer's setting so the read-only total stays out of the tab order
            // after every rebinding.
            qvaltxtTotal.TabStop = false;
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Boxes stack roughly 25 px apart, from Surveying at y 35 down to MobDemob at 325, with
        /// wider gaps before Transit loadout at 275 and Total at 364. TabIndex follows that
        /// top-to-bottom order, 0 for the label up to 13 for Total, and every box shows one decimal
        /// place.
        /// </summary>
        private void InitializeComponent()
        {
            this.qvaltxtArrayCableLaying = new QValueTextBox();
            this.lblVesselName = new Label();
            this.qvaltxtRockInstallation = new QValueTextBox();
            this.qvaltxtWeatherDowntime = new QValueTextBox();
            this.qvaltxtTrenching = new QValueTextBox();
            this.qvaltxtTurbineMating = new QValueTextBox();
            this.qvaltxtMobDemob = new QValueTextBox();
            this.qvaltxtMooringAttachment = new QValueTextBox();
            this.qvaltxtHullPreparation = new QValueTextBox();
            this.qvaltxtAnchorInstallation = new QValueTextBox();
            this.qvaltxtTotal = new QValueTextBox();
            this.qvaltxtSurveying = new QValueTextBox();
            this.qvaltxtTransportToSite = new QValueTextBox();
            this.qvaltxtTransitLoadout = new QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add( this.qvaltxtArrayCableLaying );
            this.qvalcntMain.Controls.Add( this.lblVesselName );
            this.qvalcntMain.Controls.Add( this.qvaltxtRockInstallation );
            this.qvalcntMain.Controls.Add( this.qvaltxtTransitLoadout );
            this.qvalcntMain.Controls.Add( this.qvaltxtWeatherDowntime );
            this.qvalcntMain.Controls.Add( this.qvaltxtTrenching );
            this.qvalcntMain.Controls.Add( this.qvaltxtTransportToSite );
            this.qvalcntMain.Controls.Add( this.qvaltxtTurbineMating );
            this.qvalcntMain.Controls.Add( this.qvaltxtMobDemob );
            this.qvalcntMain.Controls.Add( this.qvaltxtMooringAttachment );
            this.qvalcntMain.Controls.Add( this.qvaltxtHullPreparation );
            this.qvalcntMain.Controls.Add( this.qvaltxtAnchorInstallation );
            this.qvalcntMain.Controls.Add( this.qvaltxtTotal );
            this.qvalcntMain.Controls.Add( this.qvaltxtSurveying );
            this.qvalcntMain.Size = new System.Drawing.Size( 222, 391 );
            // 
            // qvaltxtArrayCableLaying
            // 
            this.qvaltxtArrayCableLaying.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtArrayCableLaying.Caption = "Array cable laying";
            this.qvaltxtArrayCableLaying.Location = new System.Drawing.Point( 6, 186 );
            this.qvaltxtArrayCableLaying.Margin2 = 210;
            this.qvaltxtArrayCableLaying.Name = "qvaltxtArrayCableLaying";
            this.qvaltxtArrayCableLaying.Precision = new Precision( QPrecisionType.DecimalPlaces, 1 );
            this.qvaltxtArrayCableLaying.Size = new System.Drawing.Size( 211, 24 );
            this.qvaltxtArrayCableLaying.TabIndex = 7;
            // 
            // lblVesselName
            // 
            this.lblVesselName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblVesselName.Location = new System.Drawing.Point( 133, 4 );
            this.lblVesselName.Name = "lblVesselName";
            this.lblVesselName.Size = new System.Drawing.Size( 84, 28 );
            this.lblVesselName.TabIndex = 0;
            this.lblVesselName.Text = "<Vessel name>";
            this.lblVesselName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // qvaltxtRockInstallation
            // 
            this.qvaltxtRockInstallation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtRockInstallation.Caption = "Rock installation";
            this.qvaltxtRockInstallation.Location = new System.Drawing.Point( 6, 236 );
            this.qvaltxtRockInstallation.Margin2 = 210;
            this.qvaltxtRockInstallation.Name = "qvaltxtRockInstallation";
            this.qvaltxtRockInstallation.Precision = new Precision( QPrecisionType.DecimalPlaces, 1 );
            this.qvaltxtRockInstallation.Size = new System.Drawing.Size( 211, 24 );
            this.qvaltxtRockInstallation.TabIndex = 9;
            // 
            // qvaltxtWeatherDowntime
            // 
            this.qvaltxtWeatherDowntime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtWeatherDowntime.Caption = "Weather downtime";
            this.qvaltxtWeatherDowntime.Location = new System.Drawing.Point( 6, 300 );
            this.qvaltxtWeatherDowntime.Margin2 = 210;
            this.qvaltxtWeatherDowntime.Name = "qvaltxtWeatherDowntime";
            this.qvaltxtWeatherDowntime.Precision = new Precision( QPrecisionType.DecimalPlaces, 1 );
            this.qvaltxtWeatherDowntime.Size = new System.Drawing.Size( 211, 24 );
            this.qvaltxtWeatherDowntime.TabIndex = 11;
            // 
            // qvaltxtTrenching
            // 
            this.qvaltxtTrenching.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtTrenching.Caption = "Trenching";
            this.qvaltxtTrenching.Location = new System.Drawing.Point( 6, 211 );
            this.qvaltxtTrenching.Margin2 = 210;
            this.qvaltxtTrenching.Name = "qvaltxtTrenching";
            this.qvaltxtTrenching.Precision = new Precision( QPrecisionType.DecimalPlaces, 1 );
            this.qvaltxtTrenching.Size = new System.Drawing.Size( 211, 24 );
            this.qvaltxtTrenching.TabIndex = 8;
            // 
            // qvaltxtTurbineMating
            // 
            this.qvaltxtTurbineMating.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtTurbineMating.Caption = "Turbine mating";
            this.qvaltxtTurbineMating.Location = new System.Drawing.Point( 6, 110 );
            this.qvaltxtTurbineMating.Margin2 = 210;
            this.qvaltxtTurbineMating.Name = "qvaltxtTurbineMating";
            this.qvaltxtTurbineMating.Precision = new Precision( QPrecisionType.DecimalPlaces, 1 );
            this.qvaltxtTurbineMating.Size = new System.Drawing.Size( 211, 24 );
            this.qvaltxtTurbineMating.TabIndex = 4;
            // 
            // qvaltxtMobDemob
            // 
            this.qvaltxtMobDemob.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtMobDemob.Caption = "Mobilization / demobilization";
            this.qvaltxtMobDemob.Location = new System.Drawing.Point( 6, 325 );
            this.qvaltxtMobDemob.Margin2 = 210;
            this.qvaltxtMobDemob.Name = "qvaltxtMobDemob";
            this.qvaltxtMobDemob.Precision = new Precision( QPrecisionType.DecimalPlaces, 1 );
            this.qvaltxtMobDemob.Size = new System.Drawing.Size( 211, 24 );
            this.qvaltxtMobDemob.TabIndex = 12;
            // 
            // qvaltxtMooringAttachment
            // 
            this.qvaltxtMooringAttachment.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtMooringAttachment.Caption = "Mooring attachment";
            this.qvaltxtMooringAttachment.Location = new System.Drawing.Point( 6, 161 );
            this.qvaltxtMooringAttachment.Margin2 = 210;
            this.qvaltxtMooringAttachment.Name = "qvaltxtMooringAttachment";
            this.qvaltxtMooringAttachment.Precision = new Precision( QPrecisionType.DecimalPlaces, 1 );
            this.qvaltxtMooringAttachment.Size = new System.Drawing.Size( 211, 24 );
            this.qvaltxtMooringAttachment.TabIndex = 6;
            // 
            // qvaltxtHullPreparation
            // 
            this.qvaltxtHullPreparation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtHullPreparation.Caption = "Hull preparation";
            this.qvaltxtHullPreparation.Location = new System.Drawing.Point( 6, 85 );
            this.qvaltxtHullPreparation.Margin2 = 210;
            this.qvaltxtHullPreparation.Name = "qvaltxtHullPreparation";
            this.qvaltxtHullPreparation.Precision = new Precision( QPrecisionType.DecimalPlaces, 1 );
            this.qvaltxtHullPreparation.Size = new System.Drawing.Size( 211, 24 );
            this.qvaltxtHullPreparation.TabIndex = 3;
            // 
            // qvaltxtAnchorInstallation
            // 
            this.qvaltxtAnchorInstallation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtAnchorInstallation.Caption = "Anchor installation";
            this.qvaltxtAnchorInstallation.Location = new System.Drawing.Point( 6, 60 );
            this.qvaltxtAnchorInstallation.Margin2 = 210;
            this.qvaltxtAnchorInstallation.Name = "qvaltxtAnchorInstallation";
            this.qvaltxtAnchorInstallation.Precision = new Precision( QPrecisionType.DecimalPlaces, 1 );
            this.qvaltxtAnchorInstallation.Size = new System.Drawing.Size( 211, 24 );
            this.qvaltxtAnchorInstallation.TabIndex = 2;
            // 
            // qvaltxtTotal
            // 
            this.qvaltxtTotal.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtTotal.Caption = "Total";
            this.qvaltxtTotal.Location = new System.Drawing.Point( 6, 364 );
            this.qvaltxtTotal.Margin2 = 210;
            this.qvaltxtTotal.Name = "qvaltxtTotal";
            this.qvaltxtTotal.Precision = new Precision( QPrecisionType.DecimalPlaces, 1 );
            this.qvaltxtTotal.ReadOnly = true;
            this.qvaltxtTotal.Size = new System.Drawing.Size( 211, 24 );
            this.qvaltxtTotal.TabIndex = 13;
            this.qvaltxtTotal.TabStop = false;
            // 
            // qvaltxtSurveying
            // 
            this.qvaltxtSurveying.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtSurveying.Caption = "Surveying";
            this.qvaltxtSurveying.Location = new System.Drawing.Point( 6, 35 );
            this.qvaltxtSurveying.Margin2 = 210;
            this.qvaltxtSurveying.Name = "qvaltxtSurveying";
            this.qvaltxtSurveying.Precision = new Precision( QPrecisionType.DecimalPlaces, 1 );
            this.qvaltxtSurveying.Size = new System.Drawing.Size( 211, 24 );
            this.qvaltxtSurveying.TabIndex = 1;
            // 
            // qvaltxtTransportToSite
            // 
            this.qvaltxtTransportToSite.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtTransportToSite.Caption = "Transport to site";
            this.qvaltxtTransportToSite.Location = new System.Drawing.Point( 6, 135 );
            this.qvaltxtTransportToSite.Margin2 = 210;
            this.qvaltxtTransportToSite.Name = "qvaltxtTransportToSite";
            this.qvaltxtTransportToSite.Precision = new Precision( QPrecisionType.DecimalPlaces, 1 );
            this.qvaltxtTransportToSite.Size = new System.Drawing.Size( 211, 24 );
            this.qvaltxtTransportToSite.TabIndex = 5;
            // 
            // qvaltxtTransitLoadout
            // 
            this.qvaltxtTransitLoadout.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtTransitLoadout.Caption = "Transit loadout";
            this.qvaltxtTransitLoadout.Location = new System.Drawing.Point( 6, 275 );
            this.qvaltxtTransitLoadout.Margin2 = 210;
            this.qvaltxtTransitLoadout.Name = "qvaltxtTransitLoadout";
            this.qvaltxtTransitLoadout.Precision = new Precision( QPrecisionType.DecimalPlaces, 1 );
            this.qvaltxtTransitLoadout.Size = new System.Drawing.Size( 211, 24 );
            this.qvaltxtTransitLoadout.TabIndex = 10;
            // 
            // WindFarmInstallationVesselControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "WindFarmInstallationVesselControl";
            this.Size = new System.Drawing.Size( 222, 391 );
            this.qvalcntMain.ResumeLayout( false );
            this.ResumeLayout( false );
        }
    }
}
