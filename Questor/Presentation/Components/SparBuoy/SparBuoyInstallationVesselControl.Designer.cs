#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Presentation.QValueControls;

#endregion

namespace RalnoTo.Questor.Presentation.Components.SparBuoy
{
    partial class SparBuoyInstallationVesselControl
    {
        #region IDisposable members

        protected override void Dispose(bool disposing)
        {
            if (disposing && null != this.components)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private properties

        private IContainer components;

        private Label lblVesselName;
        private QValueTextBox qvaltxtTotal;
        private QValueTextBox qvaltxtMobDemob;
        private QValueTextBox qvaltxtWeatherDowntime;
        private QValueTextBox qvaltxtMooringAttachment;
        private QValueTextBox qvaltxtHullInstallation;
        private QValueTextBox qvaltxtHullTransportToSite;
        private QValueTextBox qvaltxtAnchorInstallation;

        #endregion

        #region Private methods

        private void InitializeComponent()
        {
            this.qvaltxtTotal = new QValueTextBox();
            this.qvaltxtMobDemob = new QValueTextBox();
            this.qvaltxtWeatherDowntime = new QValueTextBox();
            this.qvaltxtMooringAttachment = new QValueTextBox();
            this.qvaltxtHullInstallation = new QValueTextBox();
            this.qvaltxtHullTransportToSite = new QValueTextBox();
            this.qvaltxtAnchorInstallation = new QValueTextBox();
            this.lblVesselName = new Label();
            this.qvalcntMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.lblVesselName);
            this.qvalcntMain.Controls.Add(this.qvaltxtAnchorInstallation);
            this.qvalcntMain.Controls.Add(this.qvaltxtHullTransportToSite);
            this.qvalcntMain.Controls.Add(this.qvaltxtHullInstallation);
            this.qvalcntMain.Controls.Add(this.qvaltxtMooringAttachment);
            this.qvalcntMain.Controls.Add(this.qvaltxtWeatherDowntime);
            this.qvalcntMain.Controls.Add(this.qvaltxtMobDemob);
            this.qvalcntMain.Controls.Add(this.qvaltxtTotal);
            this.qvalcntMain.Size = new Size(220, 234);
            // 
            // qvaltxtTotal
            // 
            this.qvaltxtTotal.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtTotal.Caption = "Total";
            this.qvaltxtTotal.Location = new Point(2, 200);
            this.qvaltxtTotal.Margin2 = 210;
            this.qvaltxtTotal.Name = "qvaltxtTotal";
            this.qvaltxtTotal.Precision = new Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtTotal.ReadOnly = true;
            this.qvaltxtTotal.Size = new Size(212, 24);
            this.qvaltxtTotal.TabIndex = 8;
            this.qvaltxtTotal.TabStop = false;
            // 
            // qvaltxtMobDemob
            // 
            this.qvaltxtMobDemob.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtMobDemob.Caption = "Mobilization / demobilization";
            this.qvaltxtMobDemob.Location = new Point(2, 168);
            this.qvaltxtMobDemob.Margin2 = 210;
            this.qvaltxtMobDemob.Name = "qvaltxtMobDemob";
            this.qvaltxtMobDemob.Precision = new Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtMobDemob.Size = new Size(212, 24);
            this.qvaltxtMobDemob.TabIndex = 7;
            // 
            // qvaltxtWeatherDowntime
            // 
            this.qvaltxtWeatherDowntime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtWeatherDowntime.Caption = "Weather downtime";
            this.qvaltxtWeatherDowntime.Location = new Point(2, 144);
            this.qvaltxtWeatherDowntime.Margin2 = 210;
            this.qvaltxtWeatherDowntime.Name = "qvaltxtWeatherDowntime";
            this.qvaltxtWeatherDowntime.Precision = new Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtWeatherDowntime.Size = new Size(212, 24);
            this.qvaltxtWeatherDowntime.TabIndex = 6;
            // 
            // qvaltxtMooringAttachment
            // 
            this.qvaltxtMooringAttachment.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtMooringAttachment.Caption = "Mooring attachment";
            this.qvaltxtMooringAttachment.Location = new Point(2, 112);
            this.qvaltxtMooringAttachment.Margin2 = 210;
            this.qvaltxtMooringAttachment.Name = "qvaltxtMooringAttachment";
            this.qvaltxtMooringAttachment.Precision = new Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtMooringAttachment.Size = new Size(212, 24);
            this.qvaltxtMooringAttachment.TabIndex = 5;
            // 
            // qvaltxtHullInstallation
            // 
            this.qvaltxtHullInstallation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtHullInstallation.Caption = "Hull installation";
            this.qvaltxtHullInstallation.Location = new Point(2, 88);
            this.qvaltxtHullInstallation.Margin2 = 210;
            this.qvaltxtHullInstallation.Name = "qvaltxtHullInstallation";
            this.qvaltxtHullInstallation.Precision = new Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtHullInstallation.Size = new Size(212, 24);
            this.qvaltxtHullInstallation.TabIndex = 4;
            // 
            // qvaltxtHullTransportToSite
            // 
            this.qvaltxtHullTransportToSite.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtHullTransportToSite.Caption = "Hull transport to site";
            this.qvaltxtHullTransportToSite.Location = new Point(2, 64);
            this.qvaltxtHullTransportToSite.Margin2 = 210;
            this.qvaltxtHullTransportToSite.Name = "qvaltxtHullTransportToSite";
            this.qvaltxtHullTransportToSite.Precision = new Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtHullTransportToSite.Size = new Size(212, 24);
            this.qvaltxtHullTransportToSite.TabIndex = 3;
            // 
            // qvaltxtAnchorInstallation
            // 
            this.qvaltxtAnchorInstallation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.qvaltxtAnchorInstallation.Caption = "Anchor installation";
            this.qvaltxtAnchorInstallation.Location = new Point(2, 40);
            this.qvaltxtAnchorInstallation.Margin2 = 210;
            this.qvaltxtAnchorInstallation.Name = "qvaltxtAnchorInstallation";
            this.qvaltxtAnchorInstallation.Precision = new Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtAnchorInstallation.Size = new Size(212, 24);
            this.qvaltxtAnchorInstallation.TabIndex = 2;
            // 
            // lblVesselName
            // 
            this.lblVesselName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblVesselName.Location = new Point(131, 4);
            this.lblVesselName.Name = "lblVesselName";
            this.lblVesselName.Size = new Size(84, 28);
            this.lblVesselName.TabIndex = 1;
            this.lblVesselName.Text = "<Vessel name>";
            this.lblVesselName.TextAlign = ContentAlignment.BottomRight;
            // 
            // SparBuoyInstallationVesselControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "SparBuoyInstallationVesselControl";
            this.Size = new Size(220, 234);
            this.qvalcntMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
