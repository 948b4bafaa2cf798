using System;
using System.ComponentModel;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
  public class QInputSheetCylindricalHull : QValueInputSheetBase
  {
    private CylindricalHull _hull;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TabControl tabCylindricalHull;
    private System.Windows.Forms.TabPage tabPrimary;
    private FixedGroupBox grpMarineTransport;
    private QValueComboBox qvalcboMarineTransportMethod;
    private QValueTextBox qvaltxtMarineTransportDistance;
    private QValueTextBox qvaltxtWaterDepth;
    private QValueTextBox qvaltxtProductionRate;
    private QValueTextBox qvaltxtTopsidesOperatingWeight;
    private QValueTextBox qvaltxtHullWeight;
    private QValueTextBox qvaltxtStorageCapacity;
    private QValueTextBox qvaltxtStorageDuration;
    private QValueTextBox qvaltxtInstallationSiteDistance;
    private System.Windows.Forms.TabPage tabMooring;
    private QValMooringInput mooringInput;
    private QValueTextBox qvaltxtOffloadingHoseRate;

    public QInputSheetCylindricalHull(QFieldDevComponent cylindricalHull)
      : base(cylindricalHull)
    {
      InitializeComponent();

      _hull = (CylindricalHull)cylindricalHull;

      // Set Synchronisation component
      qvalcntMain.ComponentForSynchronisation = _hull;

      // Needed so all QValue stuff is initialised correctly
      InitializeQValueControls();
    }

    #region QValueControls Initialise
    /// <summary>
    /// Initialise all QValue controls in form
    /// </summary>
    private void InitializeQValueControls()
    {
      // Get property collection
      IQTechnicalEngine te = _hull;
      QProperties p = te.Properties;

      // Primary tab
      #region Primary
      qvaltxtProductionRate.QValue = p["ProductionRate"];
      qvaltxtStorageDuration.QValue = p["StorageDuration"];
      qvaltxtStorageCapacity.QValue = p["StorageCapacity"];
      qvaltxtOffloadingHoseRate.QValue = p["OffloadingHoseRate"];
      qvaltxtTopsidesOperatingWeight.QValue = p["TopsidesOperatingWeight"];
      qvaltxtHullWeight.QValue = p["HullWeight"];
      qvaltxtInstallationSiteDistance.QValue = p["InstallationSiteDistance"];
      qvaltxtWaterDepth.QValue = p["WaterDepth"];
      qvalcboMarineTransportMethod.UseEnumeration = true;
      qvalcboMarineTransportMethod.QValue = p["MarineTransportMethod"];
      qvaltxtMarineTransportDistance.QValue = p["MarineTransportDistance"];
      
      #endregion

      #region Questor Mooring
      this.mooringInput.SetUpMooringInput(
        _hull.MooringAdapter,
        MooringCalc.UIMooringLines(),
        MooringCalc.UIAnchorTypesPerMooringType(),
        Soil.UISoilTypes(),
        RalnoTo.Questor.Offshore.Environment.UIConditions(),
        MooringCalc.UIMooringChainSizes(_hull.MooringAdapter.SizeOfChain.UnitID),
        _hull);
      #endregion
    }
    #endregion

    #region Dispose
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.tabCylindricalHull = new System.Windows.Forms.TabControl();
      this.tabPrimary = new System.Windows.Forms.TabPage();
      this.qvaltxtInstallationSiteDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtTopsidesOperatingWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtHullWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtStorageCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtStorageDuration = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtProductionRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.grpMarineTransport = new RalnoTo.Questor.CoreUI.FixedGroupBox();
      this.qvalcboMarineTransportMethod = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
      this.qvaltxtMarineTransportDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.tabMooring = new System.Windows.Forms.TabPage();
      this.mooringInput = new RalnoTo.Questor.Presentation.QValMooringInput();
      this.qvaltxtOffloadingHoseRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalcntMain.SuspendLayout();
      this.tabCylindricalHull.SuspendLayout();
      this.tabPrimary.SuspendLayout();
      this.grpMarineTransport.SuspendLayout();
      this.tabMooring.SuspendLayout();
      this.SuspendLayout();
      // 
      // qvalcntMain
      // 
      this.qvalcntMain.Controls.Add(this.tabCylindricalHull);
      this.qvalcntMain.Size = new System.Drawing.Size(320, 398);
      this.qvalcntMain.TabIndex = 0;
      // 
      // tabCylindricalHull
      // 
      this.tabCylindricalHull.Controls.Add(this.tabPrimary);
      this.tabCylindricalHull.Controls.Add(this.tabMooring);
      this.tabCylindricalHull.Location = new System.Drawing.Point(3, 3);
      this.tabCylindricalHull.Name = "tabCylindricalHull";
      this.tabCylindricalHull.SelectedIndex = 0;
      this.tabCylindricalHull.Size = new System.Drawing.Size(319, 392);
      this.tabCylindricalHull.TabIndex = 0;
      // 
      // tabPrimary
      // 
      this.tabPrimary.BackColor = System.Drawing.SystemColors.Control;
      this.tabPrimary.Controls.Add(this.qvaltxtInstallationSiteDistance);
      this.tabPrimary.Controls.Add(this.qvaltxtWaterDepth);
      this.tabPrimary.Controls.Add(this.qvaltxtTopsidesOperatingWeight);
      this.tabPrimary.Controls.Add(this.qvaltxtHullWeight);
      this.tabPrimary.Controls.Add(this.qvaltxtOffloadingHoseRate);
      this.tabPrimary.Controls.Add(this.qvaltxtStorageCapacity);
      this.tabPrimary.Controls.Add(this.qvaltxtStorageDuration);
      this.tabPrimary.Controls.Add(this.qvaltxtProductionRate);
      this.tabPrimary.Controls.Add(this.grpMarineTransport);
      this.tabPrimary.Location = new System.Drawing.Point(4, 22);
      this.tabPrimary.Name = "tabPrimary";
      this.tabPrimary.Padding = new System.Windows.Forms.Padding(3);
      this.tabPrimary.Size = new System.Drawing.Size(311, 366);
      this.tabPrimary.TabIndex = 0;
      this.tabPrimary.Text = "Primary";
      // 
      // qvaltxtInstallationSiteDistance
      // 
      this.qvaltxtInstallationSiteDistance.Caption = "Distance to installation site";
      this.qvaltxtInstallationSiteDistance.Location = new System.Drawing.Point(7, 217);
      this.qvaltxtInstallationSiteDistance.Margin1 = 145;
      this.qvaltxtInstallationSiteDistance.Margin2 = 220;
      this.qvaltxtInstallationSiteDistance.Name = "qvaltxtInstallationSiteDistance";
      this.qvaltxtInstallationSiteDistance.QValue = null;
      this.qvaltxtInstallationSiteDistance.Size = new System.Drawing.Size(288, 26);
      this.qvaltxtInstallationSiteDistance.TabIndex = 7;
      // 
      // qvaltxtWaterDepth
      // 
      this.qvaltxtWaterDepth.Caption = "Water depth";
      this.qvaltxtWaterDepth.Location = new System.Drawing.Point(7, 187);
      this.qvaltxtWaterDepth.Margin1 = 145;
      this.qvaltxtWaterDepth.Margin2 = 220;
      this.qvaltxtWaterDepth.Name = "qvaltxtWaterDepth";
      this.qvaltxtWaterDepth.QValue = null;
      this.qvaltxtWaterDepth.Size = new System.Drawing.Size(288, 24);
      this.qvaltxtWaterDepth.TabIndex = 6;
      // 
      // qvaltxtTopsidesOperatingWeight
      // 
      this.qvaltxtTopsidesOperatingWeight.Caption = "Topsides operating weight";
      this.qvaltxtTopsidesOperatingWeight.Location = new System.Drawing.Point(7, 127);
      this.qvaltxtTopsidesOperatingWeight.Margin1 = 145;
      this.qvaltxtTopsidesOperatingWeight.Margin2 = 220;
      this.qvaltxtTopsidesOperatingWeight.Name = "qvaltxtTopsidesOperatingWeight";
      this.qvaltxtTopsidesOperatingWeight.QValue = null;
      this.qvaltxtTopsidesOperatingWeight.Size = new System.Drawing.Size(288, 28);
      this.qvaltxtTopsidesOperatingWeight.TabIndex = 4;
      // 
      // qvaltxtHullWeight
      // 
      this.qvaltxtHullWeight.Caption = "Hull weight";
      this.qvaltxtHullWeight.Location = new System.Drawing.Point(7, 157);
      this.qvaltxtHullWeight.Margin1 = 145;
      this.qvaltxtHullWeight.Margin2 = 220;
      this.qvaltxtHullWeight.Name = "qvaltxtHullWeight";
      this.qvaltxtHullWeight.QValue = null;
      this.qvaltxtHullWeight.Size = new System.Drawing.Size(288, 24);
      this.qvaltxtHullWeight.TabIndex = 5;
      // 
      // qvaltxtStorageCapacity
      // 
      this.qvaltxtStorageCapacity.Caption = "Required storage";
      this.qvaltxtStorageCapacity.Location = new System.Drawing.Point(7, 66);
      this.qvaltxtStorageCapacity.Margin1 = 145;
      this.qvaltxtStorageCapacity.Margin2 = 220;
      this.qvaltxtStorageCapacity.Name = "qvaltxtStorageCapacity";
      this.qvaltxtStorageCapacity.QValue = null;
      this.qvaltxtStorageCapacity.Size = new System.Drawing.Size(288, 24);
      this.qvaltxtStorageCapacity.TabIndex = 2;
      // 
      // qvaltxtStorageDuration
      // 
      this.qvaltxtStorageDuration.Caption = "Days of storage";
      this.qvaltxtStorageDuration.Location = new System.Drawing.Point(7, 36);
      this.qvaltxtStorageDuration.Margin1 = 145;
      this.qvaltxtStorageDuration.Margin2 = 220;
      this.qvaltxtStorageDuration.Name = "qvaltxtStorageDuration";
      this.qvaltxtStorageDuration.QValue = null;
      this.qvaltxtStorageDuration.Size = new System.Drawing.Size(288, 24);
      this.qvaltxtStorageDuration.TabIndex = 1;
      // 
      // qvaltxtProductionRate
      // 
      this.qvaltxtProductionRate.Caption = "Production rate";
      this.qvaltxtProductionRate.Location = new System.Drawing.Point(7, 6);
      this.qvaltxtProductionRate.Margin1 = 145;
      this.qvaltxtProductionRate.Margin2 = 220;
      this.qvaltxtProductionRate.Name = "qvaltxtProductionRate";
      this.qvaltxtProductionRate.QValue = null;
      this.qvaltxtProductionRate.Size = new System.Drawing.Size(288, 24);
      this.qvaltxtProductionRate.TabIndex = 0;
      // 
      // grpMarineTransport
      // 
      this.grpMarineTransport.Controls.Add(this.qvalcboMarineTransportMethod);
      this.grpMarineTransport.Controls.Add(this.qvaltxtMarineTransportDistance);
      this.grpMarineTransport.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpMarineTransport.Location = new System.Drawing.Point(3, 249);
      this.grpMarineTransport.Name = "grpMarineTransport";
      this.grpMarineTransport.Size = new System.Drawing.Size(304, 73);
      this.grpMarineTransport.TabIndex = 8;
      this.grpMarineTransport.TabStop = false;
      this.grpMarineTransport.Text = "Marine transport";
      // 
      // qvalcboMarineTransportMethod
      // 
      this.qvalcboMarineTransportMethod.Caption = "Method";
      this.qvalcboMarineTransportMethod.Location = new System.Drawing.Point(4, 19);
      this.qvalcboMarineTransportMethod.Margin1 = 145;
      this.qvalcboMarineTransportMethod.Margin2 = 270;
      this.qvalcboMarineTransportMethod.Name = "qvalcboMarineTransportMethod";
      this.qvalcboMarineTransportMethod.QValue = null;
      this.qvalcboMarineTransportMethod.Size = new System.Drawing.Size(288, 24);
      this.qvalcboMarineTransportMethod.TabIndex = 0;
      this.qvalcboMarineTransportMethod.UseEnumeration = false;
      // 
      // qvaltxtMarineTransportDistance
      // 
      this.qvaltxtMarineTransportDistance.Caption = "Distance";
      this.qvaltxtMarineTransportDistance.Location = new System.Drawing.Point(4, 44);
      this.qvaltxtMarineTransportDistance.Margin1 = 145;
      this.qvaltxtMarineTransportDistance.Margin2 = 220;
      this.qvaltxtMarineTransportDistance.Name = "qvaltxtMarineTransportDistance";
      this.qvaltxtMarineTransportDistance.QValue = null;
      this.qvaltxtMarineTransportDistance.Size = new System.Drawing.Size(288, 24);
      this.qvaltxtMarineTransportDistance.TabIndex = 1;
      this.qvaltxtMarineTransportDistance.TabStop = false;
      // 
      // tabMooring
      // 
      this.tabMooring.Controls.Add(this.mooringInput);
      this.tabMooring.Location = new System.Drawing.Point(4, 22);
      this.tabMooring.Name = "tabMooring";
      this.tabMooring.Size = new System.Drawing.Size(311, 366);
      this.tabMooring.TabIndex = 1;
      this.tabMooring.Text = "Mooring system";
      // 
      // mooringInput
      // 
      this.mooringInput.Location = new System.Drawing.Point(3, 0);
      this.mooringInput.Name = "mooringInput";
      this.mooringInput.Size = new System.Drawing.Size(304, 370);
      this.mooringInput.TabIndex = 0;
      // 
      // qvaltxtOffloadingHoseRate
      // 
      this.qvaltxtOffloadingHoseRate.Caption = "Offloading hose rate";
      this.qvaltxtOffloadingHoseRate.Location = new System.Drawing.Point(7, 96);
      this.qvaltxtOffloadingHoseRate.Margin1 = 145;
      this.qvaltxtOffloadingHoseRate.Margin2 = 220;
      this.qvaltxtOffloadingHoseRate.Name = "qvaltxtOffloadingHoseRate";
      this.qvaltxtOffloadingHoseRate.QValue = null;
      this.qvaltxtOffloadingHoseRate.Size = new System.Drawing.Size(288, 24);
      this.qvaltxtOffloadingHoseRate.TabIndex = 3;
      // 
      // QInputSheetCylindricalHull
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Name = "QInputSheetCylindricalHull";
      this.Size = new System.Drawing.Size(320, 422);
      this.qvalcntMain.ResumeLayout(false);
      this.tabCylindricalHull.ResumeLayout(false);
      this.tabPrimary.ResumeLayout(false);
      this.grpMarineTransport.ResumeLayout(false);
      this.tabMooring.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
