/*
 * Edit dialog for a SparBuoyInstallation that belongs to a SparBuoy parent. After the designer
 * layout is built, the constructor keeps the installation, registers it with the base form for
 * synchronisation and binds the controls. One text box shows the weather-downtime percentage. Five
 * vessel controls, placed side by side in a "Vessels" group, each receive the installation's
 * vessel of one type.
 */
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.Components.SparBuoy;

namespace RalnoTo.Questor.Presentation
{
  public class frmSparBuoyInstallation : frmQValueSubComponentBase
  {
    #region Member Variables

      /// <summary>
      /// Kept so InitializeQValueControls can reach the installation without a parameter; it is
      /// only valid once the constructor has assigned it.
      /// </summary>
      private SparBuoyInstallation _installation;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox grpBoxVessels;
    private System.Windows.Forms.Label lblPercentage;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWeatherDowntime;
    private RalnoTo.Questor.Presentation.Components.SparBuoy.SparBuoyInstallationVesselControl sbivHeavyLiftVessel;
    private RalnoTo.Questor.Presentation.Components.SparBuoy.SparBuoyInstallationVesselControl sbivMsv;
    private RalnoTo.Questor.Presentation.Components.SparBuoy.SparBuoyInstallationVesselControl sbivMediumAhts;
    private RalnoTo.Questor.Presentation.Components.SparBuoy.SparBuoyInstallationVesselControl sbivBarge;
    private RalnoTo.Questor.Presentation.Components.SparBuoy.SparBuoyInstallationVesselControl sbivLargeAhts;

    #endregion


    #region Constructor

    public frmSparBuoyInstallation(SparBuoyInstallation subComponent, SparBuoy parentComponent) : base(subComponent, parentComponent)
    {
      this.InitializeComponent();

      // Both assignments must come before InitializeQValueControls, which reads _installation and
      // would fail on null. InitializeComponent comes first because it creates the controls being
      // bound.
      _installation = subComponent;
      base.ComponentForSynchronisation = subComponent;

      this.InitializeQValueControls();
    }

    #endregion


    #region InitializeQValueControls

    private void InitializeQValueControls()
    {
      Core.QProperties props = _installation.Properties;
      this.qvaltxtWeatherDowntime.QValue = props["WeatherDowntimePercentage"];

      // Each control gets the vessel whose type matches its name. Left to right the columns run
      // barge (220 pixels wide, the others 80), large AHTS, medium AHTS, MSV and heavy-lift, so a
      // swapped type here would show a vessel under the wrong column.
      sbivBarge.Component = _installation.GetVessel(RalnoTo.Questor.Domain.Component.SparBuoyInstallationVesselType.Barge);
      sbivMediumAhts.Component = _installation.GetVessel(RalnoTo.Questor.Domain.Component.SparBuoyInstallationVesselType.MediumAhts);
      sbivLargeAhts.Component = _installation.GetVessel(RalnoTo.Questor.Domain.Component.SparBuoyInstallationVesselType.LargeAhts);
      sbivMsv.Component = _installation.GetVessel(RalnoTo.Questor.Domain.Component.SparBuoyInstallationVesselType.Msv);
      sbivHeavyLiftVessel.Component = _installation.GetVessel(RalnoTo.Questor.Domain.Component.SparBuoyInstallationVesselType.HeavyLiftVessel);
    }
    #endregion

    #region Dispose

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code

    private void InitializeComponent()
    {
			this.qvaltxtWeatherDowntime = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblPercentage = new System.Windows.Forms.Label();
			this.grpBoxVessels = new System.Windows.Forms.GroupBox();
			this.sbivLargeAhts = new RalnoTo.Questor.Presentation.Components.SparBuoy.SparBuoyInstallationVesselControl();
			this.sbivHeavyLiftVessel = new RalnoTo.Questor.Presentation.Components.SparBuoy.SparBuoyInstallationVesselControl();
			this.sbivMsv = new RalnoTo.Questor.Presentation.Components.SparBuoy.SparBuoyInstallationVesselControl();
			this.sbivMediumAhts = new RalnoTo.Questor.Presentation.Components.SparBuoy.SparBuoyInstallationVesselControl();
			this.sbivBarge = new RalnoTo.Questor.Presentation.Components.SparBuoy.SparBuoyInstallationVesselControl();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpBoxVessels.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.qvaltxtWeatherDowntime);
			this.qvalcntMain.Controls.Add(this.lblPercentage);
			this.qvalcntMain.Controls.Add(this.grpBoxVessels);
			this.qvalcntMain.Size = new System.Drawing.Size(589, 295);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 295);
			this.pnlButtons.Size = new System.Drawing.Size(589, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(500, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(400, 8);
			// 
			// qvaltxtWeatherDowntime
			// 
			this.qvaltxtWeatherDowntime.Caption = "Weather downtime";
			this.qvaltxtWeatherDowntime.Location = new System.Drawing.Point(8, 12);
			this.qvaltxtWeatherDowntime.Margin1 = 110;
			this.qvaltxtWeatherDowntime.Margin2 = 150;
			this.qvaltxtWeatherDowntime.Name = "qvaltxtWeatherDowntime";
			this.qvaltxtWeatherDowntime.Size = new System.Drawing.Size(155, 24);
			this.qvaltxtWeatherDowntime.TabIndex = 0;
			// 
			// lblPercentage
			// 
			this.lblPercentage.AutoSize = true;
			this.lblPercentage.Location = new System.Drawing.Point(169, 14);
			this.lblPercentage.Name = "lblPercentage";
			this.lblPercentage.Size = new System.Drawing.Size(15, 13);
			this.lblPercentage.TabIndex = 1;
			this.lblPercentage.Text = "%";
			// 
			// grpBoxVessels
			// 
			this.grpBoxVessels.Controls.Add(this.sbivLargeAhts);
			this.grpBoxVessels.Controls.Add(this.sbivHeavyLiftVessel);
			this.grpBoxVessels.Controls.Add(this.sbivMsv);
			this.grpBoxVessels.Controls.Add(this.sbivMediumAhts);
			this.grpBoxVessels.Controls.Add(this.sbivBarge);
			this.grpBoxVessels.Location = new System.Drawing.Point(8, 42);
			this.grpBoxVessels.Name = "grpBoxVessels";
			this.grpBoxVessels.Size = new System.Drawing.Size(572, 244);
			this.grpBoxVessels.TabIndex = 1;
			this.grpBoxVessels.TabStop = false;
			this.grpBoxVessels.Text = "Vessels";
			// 
			// sbivLargeAhts
			// 
			this.sbivLargeAhts.Location = new System.Drawing.Point(231, 15);
			this.sbivLargeAhts.Name = "sbivLargeAhts";
			this.sbivLargeAhts.Size = new System.Drawing.Size(80, 225);
			this.sbivLargeAhts.TabIndex = 1;
			// 
			// sbivHeavyLiftVessel
			// 
			this.sbivHeavyLiftVessel.Location = new System.Drawing.Point(486, 15);
			this.sbivHeavyLiftVessel.Name = "sbivHeavyLiftVessel";
			this.sbivHeavyLiftVessel.Size = new System.Drawing.Size(80, 225);
			this.sbivHeavyLiftVessel.TabIndex = 4;
			// 
			// sbivMsv
			// 
			this.sbivMsv.Location = new System.Drawing.Point(401, 15);
			this.sbivMsv.Name = "sbivMsv";
			this.sbivMsv.Size = new System.Drawing.Size(80, 225);
			this.sbivMsv.TabIndex = 3;
			// 
			// sbivMediumAhts
			// 
			this.sbivMediumAhts.Location = new System.Drawing.Point(316, 15);
			this.sbivMediumAhts.Name = "sbivMediumAhts";
			this.sbivMediumAhts.Size = new System.Drawing.Size(80, 225);
			this.sbivMediumAhts.TabIndex = 2;
			// 
			// sbivBarge
			// 
			this.sbivBarge.Location = new System.Drawing.Point(6, 15);
			this.sbivBarge.Name = "sbivBarge";
			this.sbivBarge.Size = new System.Drawing.Size(220, 225);
			this.sbivBarge.TabIndex = 0;
			// 
			// frmSparBuoyInstallation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(589, 333);
			this.Name = "frmSparBuoyInstallation";
			this.Text = "Spar buoy installation vessel-days";
			this.qvalcntMain.ResumeLayout(false);
			this.qvalcntMain.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.grpBoxVessels.ResumeLayout(false);
			this.ResumeLayout(false);

    }

    #endregion
  }
}
