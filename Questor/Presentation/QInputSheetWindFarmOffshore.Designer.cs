using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
  partial class QInputSheetWindFarmOffshore
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.TabControl tabWindFarmOffshore;
    private System.Windows.Forms.TabPage tabPrimary;
    private RalnoTo.Questor.CoreUI.SubComponentButton cmpcmdPowerCurve;
    private System.Windows.Forms.TabPage tabAnnualEnergyProduction;
    private System.Windows.Forms.GroupBox grpLosses;
    private QValueTextBox qvaltxtOtherLosses;
    private QValueTextBox qvaltxtElectricalTransmissionLosses;
    private QValueTextBox qvaltxtEnvironmentalLosses;
    private QValueTextBox qvaltxtWakeEffectLosses;
    private QValueTextBox qvaltxtTurbineAvailability;
    private System.Windows.Forms.GroupBox grpAirDensity;
    private QValueTextBox qvaltxtAvgAirDensityHubHeight;
    private QValueTextBox qvaltxtAvgAirTemperatureSeaLevel;
    private System.Windows.Forms.GroupBox grpEnergyOutput;
    private QValueTextBox qvaltxtAvgCapacityFactor;
    private QValueTextBox qvaltxtTotalAnnualEnergyProduction;
    private System.Windows.Forms.Label lblAvgTurbineAvailability;
    private System.Windows.Forms.Label lblOtherLosses;
    private System.Windows.Forms.Label lblElectricalTransmissionLosses;
    private System.Windows.Forms.Label lblEnvironmentalLosses;
    private System.Windows.Forms.Label lblWakeEffectLosses;
    private System.Windows.Forms.Label lblAvgCapacityFactor;
    private System.Windows.Forms.TabPage tabMooringSystem;
    private QValMooringInput mooringInput;
    private RalnoTo.Questor.CoreUI.SubComponentButton cmpcmdInstallation;
    private System.Windows.Forms.TabPage tabArrayCable;
    private QValueComboBox qvalcboCableConductorSize;
    private QValueComboBox qvalcboCableVoltage;
    private QValueTextBox qvaltxtTotalCableLength;
    private QValueTextBox qvaltxtRowSpacing;
    private QValueTextBox qvaltxtTurbineCountPerRow;
    private QValueTextBox qvaltxtTurbineSpacing;
    private QValueCheckBox qvalchkRockInstallation;
    private QValueCheckBox qvalchkBurial;
    private System.Windows.Forms.GroupBox grpSubstructure;
    private QValueComboBox qvalcboSubstructureType;
    private QValueTextBox qvaltxtWaterDepth;
    private System.Windows.Forms.GroupBox grpDesignParameters;
    private QValueTextBox qvaltxtAvgAnnualPowerGenerated;
    private System.Windows.Forms.Label lblPercentageToReplaceUnit;
    private QValueComboBox qvalcboLayout;
    private QValueComboBox qvalcboTurbineSize;
    private QValueTextBox qvaltxtTurbineCount;
    private QValueTextBox qvaltxtRatedCapacity;
    private QValueTextBox qvaltxtPercentageToReplace;
    private QValueTextBox qvaltxtOtherPowerDemand;
    private QValueTextBox qvaltxtTopsidesPowerDemand;
    private System.Windows.Forms.Label lblWindCapacityFactorUnit;
    private QValueTextBox qvaltxtDesignCapacityFactor;
    private QValueTextBox qvaltxtRequiredWindPower;
    private System.Windows.Forms.GroupBox grpCable;
    private System.Windows.Forms.GroupBox grpTurbineLayout;
    private System.Windows.Forms.TabPage tabTransport;
    private System.Windows.Forms.GroupBox grpTransportSubstructure;
    private QValueComboBox qvalcboTransportSubstructureMethod;
    private QValueTextBox qvaltxtTransportSubstructureTrips;
    private QValueTextBox qvaltxtTransportSubstructureDistance;
    private System.Windows.Forms.GroupBox grpTransportTower;
    private QValueTextBox qvaltxtTransportTowerTrips;
    private QValueTextBox qvaltxtTransportTowerDistance;
    private System.Windows.Forms.GroupBox grpTransportNacelle;
    private QValueTextBox qvaltxtTransportNacelleTrips;
    private QValueTextBox qvaltxtTransportNacelleDistance;
    private System.Windows.Forms.GroupBox grpTransportRotor;
    private QValueTextBox qvaltxtTransportRotorTrips;
    private QValueTextBox qvaltxtTransportRotorDistance;
    private System.Windows.Forms.GroupBox grpTransportWindTurbine;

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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.tabWindFarmOffshore = new System.Windows.Forms.TabControl();
            this.tabPrimary = new System.Windows.Forms.TabPage();
            this.grpDesignParameters = new System.Windows.Forms.GroupBox();
            this.qvaltxtAvgAnnualPowerGenerated = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblWindCapacityFactorUnit = new System.Windows.Forms.Label();
            this.lblPercentageToReplaceUnit = new System.Windows.Forms.Label();
            this.qvalcboLayout = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboTurbineSize = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtTurbineCount = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtRatedCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDesignCapacityFactor = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPercentageToReplace = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtRequiredWindPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOtherPowerDemand = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTopsidesPowerDemand = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpSubstructure = new System.Windows.Forms.GroupBox();
            this.qvalcboSubstructureType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.tabAnnualEnergyProduction = new System.Windows.Forms.TabPage();
            this.grpLosses = new System.Windows.Forms.GroupBox();
            this.lblOtherLosses = new System.Windows.Forms.Label();
            this.lblElectricalTransmissionLosses = new System.Windows.Forms.Label();
            this.lblEnvironmentalLosses = new System.Windows.Forms.Label();
            this.lblWakeEffectLosses = new System.Windows.Forms.Label();
            this.lblAvgTurbineAvailability = new System.Windows.Forms.Label();
            this.qvaltxtOtherLosses = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtElectricalTransmissionLosses = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtEnvironmentalLosses = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWakeEffectLosses = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTurbineAvailability = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpEnergyOutput = new System.Windows.Forms.GroupBox();
            this.lblAvgCapacityFactor = new System.Windows.Forms.Label();
            this.qvaltxtAvgCapacityFactor = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTotalAnnualEnergyProduction = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpAirDensity = new System.Windows.Forms.GroupBox();
            this.qvaltxtAvgAirDensityHubHeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtAvgAirTemperatureSeaLevel = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.tabMooringSystem = new System.Windows.Forms.TabPage();
            this.mooringInput = new RalnoTo.Questor.Presentation.QValMooringInput();
            this.tabArrayCable = new System.Windows.Forms.TabPage();
            this.grpCable = new System.Windows.Forms.GroupBox();
            this.qvalcboCableVoltage = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtTotalCableLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkRockInstallation = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcboCableConductorSize = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalchkBurial = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.grpTurbineLayout = new System.Windows.Forms.GroupBox();
            this.qvaltxtTurbineSpacing = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTurbineCountPerRow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtRowSpacing = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.tabTransport = new System.Windows.Forms.TabPage();
            this.grpTransportNacelle = new System.Windows.Forms.GroupBox();
            this.qvaltxtTransportNacelleTrips = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTransportNacelleDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpTransportRotor = new System.Windows.Forms.GroupBox();
            this.qvaltxtTransportRotorTrips = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTransportRotorDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpTransportTower = new System.Windows.Forms.GroupBox();
            this.qvaltxtTransportTowerTrips = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTransportTowerDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpTransportSubstructure = new System.Windows.Forms.GroupBox();
            this.qvalcboTransportSubstructureMethod = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtTransportSubstructureTrips = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTransportSubstructureDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.cmpcmdPowerCurve = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.cmpcmdInstallation = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.grpTransportWindTurbine = new System.Windows.Forms.GroupBox();
            this.qvalcntMain.SuspendLayout();
            this.tabWindFarmOffshore.SuspendLayout();
            this.tabPrimary.SuspendLayout();
            this.grpDesignParameters.SuspendLayout();
            this.grpSubstructure.SuspendLayout();
            this.tabAnnualEnergyProduction.SuspendLayout();
            this.grpLosses.SuspendLayout();
            this.grpEnergyOutput.SuspendLayout();
            this.grpAirDensity.SuspendLayout();
            this.tabMooringSystem.SuspendLayout();
            this.tabArrayCable.SuspendLayout();
            this.grpCable.SuspendLayout();
            this.grpTurbineLayout.SuspendLayout();
            this.tabTransport.SuspendLayout();
            this.grpTransportNacelle.SuspendLayout();
            this.grpTransportRotor.SuspendLayout();
            this.grpTransportTower.SuspendLayout();
            this.grpTransportSubstructure.SuspendLayout();
            this.grpTransportWindTurbine.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.cmpcmdInstallation);
            this.qvalcntMain.Controls.Add(this.cmpcmdPowerCurve);
            this.qvalcntMain.Controls.Add(this.tabWindFarmOffshore);
            this.qvalcntMain.Size = new System.Drawing.Size(320, 496);
            this.qvalcntMain.TabIndex = 0;
            // 
            // tabWindFarmOffshore
            // 
            this.tabWindFarmOffshore.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabWindFarmOffshore.Controls.Add(this.tabPrimary);
            this.tabWindFarmOffshore.Controls.Add(this.tabAnnualEnergyProduction);
            this.tabWindFarmOffshore.Controls.Add(this.tabMooringSystem);
            this.tabWindFarmOffshore.Controls.Add(this.tabArrayCable);
            this.tabWindFarmOffshore.Controls.Add(this.tabTransport);
            this.tabWindFarmOffshore.Location = new System.Drawing.Point(3, 29);
            this.tabWindFarmOffshore.Multiline = true;
            this.tabWindFarmOffshore.Name = "tabWindFarmOffshore";
            this.tabWindFarmOffshore.SelectedIndex = 0;
            this.tabWindFarmOffshore.Size = new System.Drawing.Size(319, 461);
            this.tabWindFarmOffshore.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabWindFarmOffshore.TabIndex = 0;
            // 
            // tabPrimary
            // 
            this.tabPrimary.BackColor = System.Drawing.SystemColors.Control;
            this.tabPrimary.Controls.Add(this.grpDesignParameters);
            this.tabPrimary.Controls.Add(this.grpSubstructure);
            this.tabPrimary.Location = new System.Drawing.Point(4, 40);
            this.tabPrimary.Name = "tabPrimary";
            this.tabPrimary.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrimary.Size = new System.Drawing.Size(311, 417);
            this.tabPrimary.TabIndex = 0;
            this.tabPrimary.Text = "Primary";
            // 
            // grpDesignParameters
            // 
            this.grpDesignParameters.Controls.Add(this.qvaltxtAvgAnnualPowerGenerated);
            this.grpDesignParameters.Controls.Add(this.lblWindCapacityFactorUnit);
            this.grpDesignParameters.Controls.Add(this.lblPercentageToReplaceUnit);
            this.grpDesignParameters.Controls.Add(this.qvalcboLayout);
            this.grpDesignParameters.Controls.Add(this.qvalcboTurbineSize);
            this.grpDesignParameters.Controls.Add(this.qvaltxtTurbineCount);
            this.grpDesignParameters.Controls.Add(this.qvaltxtRatedCapacity);
            this.grpDesignParameters.Controls.Add(this.qvaltxtDesignCapacityFactor);
            this.grpDesignParameters.Controls.Add(this.qvaltxtPercentageToReplace);
            this.grpDesignParameters.Controls.Add(this.qvaltxtRequiredWindPower);
            this.grpDesignParameters.Controls.Add(this.qvaltxtOtherPowerDemand);
            this.grpDesignParameters.Controls.Add(this.qvaltxtTopsidesPowerDemand);
            this.grpDesignParameters.Location = new System.Drawing.Point(3, 3);
            this.grpDesignParameters.Name = "grpDesignParameters";
            this.grpDesignParameters.Size = new System.Drawing.Size(305, 324);
            this.grpDesignParameters.TabIndex = 0;
            this.grpDesignParameters.TabStop = false;
            this.grpDesignParameters.Text = "Design parameters";
            // 
            // qvaltxtAvgAnnualPowerGenerated
            // 
            this.qvaltxtAvgAnnualPowerGenerated.Caption = "Average annual power generated";
            this.qvaltxtAvgAnnualPowerGenerated.Location = new System.Drawing.Point(6, 289);
            this.qvaltxtAvgAnnualPowerGenerated.Margin1 = 145;
            this.qvaltxtAvgAnnualPowerGenerated.Margin2 = 235;
            this.qvaltxtAvgAnnualPowerGenerated.Name = "qvaltxtAvgAnnualPowerGenerated";
            this.qvaltxtAvgAnnualPowerGenerated.ReadOnly = true;
            this.qvaltxtAvgAnnualPowerGenerated.Size = new System.Drawing.Size(288, 26);
            this.qvaltxtAvgAnnualPowerGenerated.TabIndex = 11;
            // 
            // lblWindCapacityFactorUnit
            // 
            this.lblWindCapacityFactorUnit.AutoSize = true;
            this.lblWindCapacityFactorUnit.Location = new System.Drawing.Point(243, 143);
            this.lblWindCapacityFactorUnit.Name = "lblWindCapacityFactorUnit";
            this.lblWindCapacityFactorUnit.Size = new System.Drawing.Size(15, 13);
            this.lblWindCapacityFactorUnit.TabIndex = 6;
            this.lblWindCapacityFactorUnit.Text = "%";
            // 
            // lblPercentageToReplaceUnit
            // 
            this.lblPercentageToReplaceUnit.AutoSize = true;
            this.lblPercentageToReplaceUnit.Location = new System.Drawing.Point(243, 53);
            this.lblPercentageToReplaceUnit.Name = "lblPercentageToReplaceUnit";
            this.lblPercentageToReplaceUnit.Size = new System.Drawing.Size(15, 13);
            this.lblPercentageToReplaceUnit.TabIndex = 2;
            this.lblPercentageToReplaceUnit.Text = "%";
            // 
            // qvalcboLayout
            // 
            this.qvalcboLayout.Caption = "Layout";
            this.qvalcboLayout.Location = new System.Drawing.Point(6, 259);
            this.qvalcboLayout.Margin1 = 145;
            this.qvalcboLayout.Margin2 = 235;
            this.qvalcboLayout.Name = "qvalcboLayout";
            this.qvalcboLayout.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 3);
            this.qvalcboLayout.Size = new System.Drawing.Size(288, 24);
            this.qvalcboLayout.TabIndex = 10;
            this.qvalcboLayout.UseEnumeration = false;
            // 
            // qvalcboTurbineSize
            // 
            this.qvalcboTurbineSize.Caption = "Turbine size";
            this.qvalcboTurbineSize.Location = new System.Drawing.Point(6, 169);
            this.qvalcboTurbineSize.Margin1 = 145;
            this.qvalcboTurbineSize.Margin2 = 235;
            this.qvalcboTurbineSize.Name = "qvalcboTurbineSize";
            this.qvalcboTurbineSize.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 3);
            this.qvalcboTurbineSize.Size = new System.Drawing.Size(288, 24);
            this.qvalcboTurbineSize.TabIndex = 7;
            this.qvalcboTurbineSize.UseEnumeration = false;
            // 
            // qvaltxtTurbineCount
            // 
            this.qvaltxtTurbineCount.Caption = "Number of turbines";
            this.qvaltxtTurbineCount.Location = new System.Drawing.Point(6, 199);
            this.qvaltxtTurbineCount.Margin1 = 145;
            this.qvaltxtTurbineCount.Margin2 = 235;
            this.qvaltxtTurbineCount.Name = "qvaltxtTurbineCount";
            this.qvaltxtTurbineCount.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtTurbineCount.TabIndex = 8;
            // 
            // qvaltxtRatedCapacity
            // 
            this.qvaltxtRatedCapacity.Caption = "Rated capacity";
            this.qvaltxtRatedCapacity.Location = new System.Drawing.Point(6, 229);
            this.qvaltxtRatedCapacity.Margin1 = 145;
            this.qvaltxtRatedCapacity.Margin2 = 235;
            this.qvaltxtRatedCapacity.Name = "qvaltxtRatedCapacity";
            this.qvaltxtRatedCapacity.ReadOnly = true;
            this.qvaltxtRatedCapacity.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtRatedCapacity.TabIndex = 9;
            // 
            // qvaltxtDesignCapacityFactor
            // 
            this.qvaltxtDesignCapacityFactor.Caption = "Design capacity factor";
            this.qvaltxtDesignCapacityFactor.Location = new System.Drawing.Point(6, 139);
            this.qvaltxtDesignCapacityFactor.Margin1 = 145;
            this.qvaltxtDesignCapacityFactor.Margin2 = 235;
            this.qvaltxtDesignCapacityFactor.Name = "qvaltxtDesignCapacityFactor";
            this.qvaltxtDesignCapacityFactor.Size = new System.Drawing.Size(238, 24);
            this.qvaltxtDesignCapacityFactor.TabIndex = 5;
            // 
            // qvaltxtPercentageToReplace
            // 
            this.qvaltxtPercentageToReplace.Caption = "Percentage to replace";
            this.qvaltxtPercentageToReplace.Location = new System.Drawing.Point(6, 49);
            this.qvaltxtPercentageToReplace.Margin1 = 145;
            this.qvaltxtPercentageToReplace.Margin2 = 235;
            this.qvaltxtPercentageToReplace.Name = "qvaltxtPercentageToReplace";
            this.qvaltxtPercentageToReplace.Size = new System.Drawing.Size(238, 24);
            this.qvaltxtPercentageToReplace.TabIndex = 1;
            // 
            // qvaltxtRequiredWindPower
            // 
            this.qvaltxtRequiredWindPower.Caption = "Required wind power";
            this.qvaltxtRequiredWindPower.Location = new System.Drawing.Point(6, 109);
            this.qvaltxtRequiredWindPower.Margin1 = 145;
            this.qvaltxtRequiredWindPower.Margin2 = 235;
            this.qvaltxtRequiredWindPower.Name = "qvaltxtRequiredWindPower";
            this.qvaltxtRequiredWindPower.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtRequiredWindPower.TabIndex = 4;
            // 
            // qvaltxtOtherPowerDemand
            // 
            this.qvaltxtOtherPowerDemand.Caption = "Other power demand";
            this.qvaltxtOtherPowerDemand.Location = new System.Drawing.Point(6, 79);
            this.qvaltxtOtherPowerDemand.Margin1 = 145;
            this.qvaltxtOtherPowerDemand.Margin2 = 235;
            this.qvaltxtOtherPowerDemand.Name = "qvaltxtOtherPowerDemand";
            this.qvaltxtOtherPowerDemand.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtOtherPowerDemand.TabIndex = 3;
            // 
            // qvaltxtTopsidesPowerDemand
            // 
            this.qvaltxtTopsidesPowerDemand.Caption = "Topsides power demand";
            this.qvaltxtTopsidesPowerDemand.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtTopsidesPowerDemand.Margin1 = 145;
            this.qvaltxtTopsidesPowerDemand.Margin2 = 235;
            this.qvaltxtTopsidesPowerDemand.Name = "qvaltxtTopsidesPowerDemand";
            this.qvaltxtTopsidesPowerDemand.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtTopsidesPowerDemand.TabIndex = 0;
            // 
            // grpSubstructure
            // 
            this.grpSubstructure.Controls.Add(this.qvalcboSubstructureType);
            this.grpSubstructure.Controls.Add(this.qvaltxtWaterDepth);
            this.grpSubstructure.Location = new System.Drawing.Point(3, 333);
            this.grpSubstructure.Name = "grpSubstructure";
            this.grpSubstructure.Size = new System.Drawing.Size(305, 80);
            this.grpSubstructure.TabIndex = 1;
            this.grpSubstructure.TabStop = false;
            this.grpSubstructure.Text = "Substructure";
            // 
            // qvalcboSubstructureType
            // 
            this.qvalcboSubstructureType.Caption = "Substructure type";
            this.qvalcboSubstructureType.Location = new System.Drawing.Point(6, 50);
            this.qvalcboSubstructureType.Margin1 = 145;
            this.qvalcboSubstructureType.Margin2 = 275;
            this.qvalcboSubstructureType.Name = "qvalcboSubstructureType";
            this.qvalcboSubstructureType.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 3);
            this.qvalcboSubstructureType.Size = new System.Drawing.Size(288, 24);
            this.qvalcboSubstructureType.TabIndex = 1;
            this.qvalcboSubstructureType.UseEnumeration = false;
            // 
            // qvaltxtWaterDepth
            // 
            this.qvaltxtWaterDepth.Caption = "Water depth";
            this.qvaltxtWaterDepth.Location = new System.Drawing.Point(6, 20);
            this.qvaltxtWaterDepth.Margin1 = 145;
            this.qvaltxtWaterDepth.Margin2 = 235;
            this.qvaltxtWaterDepth.Name = "qvaltxtWaterDepth";
            this.qvaltxtWaterDepth.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtWaterDepth.TabIndex = 0;
            // 
            // tabAnnualEnergyProduction
            // 
            this.tabAnnualEnergyProduction.BackColor = System.Drawing.SystemColors.Control;
            this.tabAnnualEnergyProduction.Controls.Add(this.grpLosses);
            this.tabAnnualEnergyProduction.Controls.Add(this.grpEnergyOutput);
            this.tabAnnualEnergyProduction.Controls.Add(this.grpAirDensity);
            this.tabAnnualEnergyProduction.Location = new System.Drawing.Point(4, 40);
            this.tabAnnualEnergyProduction.Name = "tabAnnualEnergyProduction";
            this.tabAnnualEnergyProduction.Size = new System.Drawing.Size(215, 185);
            this.tabAnnualEnergyProduction.TabIndex = 1;
            this.tabAnnualEnergyProduction.Text = "AEP";
            // 
            // grpLosses
            // 
            this.grpLosses.Controls.Add(this.lblOtherLosses);
            this.grpLosses.Controls.Add(this.lblElectricalTransmissionLosses);
            this.grpLosses.Controls.Add(this.lblEnvironmentalLosses);
            this.grpLosses.Controls.Add(this.lblWakeEffectLosses);
            this.grpLosses.Controls.Add(this.lblAvgTurbineAvailability);
            this.grpLosses.Controls.Add(this.qvaltxtOtherLosses);
            this.grpLosses.Controls.Add(this.qvaltxtElectricalTransmissionLosses);
            this.grpLosses.Controls.Add(this.qvaltxtEnvironmentalLosses);
            this.grpLosses.Controls.Add(this.qvaltxtWakeEffectLosses);
            this.grpLosses.Controls.Add(this.qvaltxtTurbineAvailability);
            this.grpLosses.Location = new System.Drawing.Point(3, 90);
            this.grpLosses.Name = "grpLosses";
            this.grpLosses.Size = new System.Drawing.Size(305, 171);
            this.grpLosses.TabIndex = 1;
            this.grpLosses.TabStop = false;
            this.grpLosses.Text = "Losses";
            // 
            // lblOtherLosses
            // 
            this.lblOtherLosses.AutoSize = true;
            this.lblOtherLosses.Location = new System.Drawing.Point(244, 143);
            this.lblOtherLosses.Name = "lblOtherLosses";
            this.lblOtherLosses.Size = new System.Drawing.Size(15, 13);
            this.lblOtherLosses.TabIndex = 9;
            this.lblOtherLosses.Text = "%";
            // 
            // lblElectricalTransmissionLosses
            // 
            this.lblElectricalTransmissionLosses.AutoSize = true;
            this.lblElectricalTransmissionLosses.Location = new System.Drawing.Point(244, 113);
            this.lblElectricalTransmissionLosses.Name = "lblElectricalTransmissionLosses";
            this.lblElectricalTransmissionLosses.Size = new System.Drawing.Size(15, 13);
            this.lblElectricalTransmissionLosses.TabIndex = 7;
            this.lblElectricalTransmissionLosses.Text = "%";
            // 
            // lblEnvironmentalLosses
            // 
            this.lblEnvironmentalLosses.AutoSize = true;
            this.lblEnvironmentalLosses.Location = new System.Drawing.Point(244, 83);
            this.lblEnvironmentalLosses.Name = "lblEnvironmentalLosses";
            this.lblEnvironmentalLosses.Size = new System.Drawing.Size(15, 13);
            this.lblEnvironmentalLosses.TabIndex = 5;
            this.lblEnvironmentalLosses.Text = "%";
            // 
            // lblWakeEffectLosses
            // 
            this.lblWakeEffectLosses.AutoSize = true;
            this.lblWakeEffectLosses.Location = new System.Drawing.Point(244, 53);
            this.lblWakeEffectLosses.Name = "lblWakeEffectLosses";
            this.lblWakeEffectLosses.Size = new System.Drawing.Size(15, 13);
            this.lblWakeEffectLosses.TabIndex = 3;
            this.lblWakeEffectLosses.Text = "%";
            // 
            // lblAvgTurbineAvailability
            // 
            this.lblAvgTurbineAvailability.AutoSize = true;
            this.lblAvgTurbineAvailability.Location = new System.Drawing.Point(244, 23);
            this.lblAvgTurbineAvailability.Name = "lblAvgTurbineAvailability";
            this.lblAvgTurbineAvailability.Size = new System.Drawing.Size(15, 13);
            this.lblAvgTurbineAvailability.TabIndex = 1;
            this.lblAvgTurbineAvailability.Text = "%";
            // 
            // qvaltxtOtherLosses
            // 
            this.qvaltxtOtherLosses.Caption = "Other";
            this.qvaltxtOtherLosses.Location = new System.Drawing.Point(6, 139);
            this.qvaltxtOtherLosses.Margin1 = 145;
            this.qvaltxtOtherLosses.Margin2 = 235;
            this.qvaltxtOtherLosses.Name = "qvaltxtOtherLosses";
            this.qvaltxtOtherLosses.Size = new System.Drawing.Size(239, 26);
            this.qvaltxtOtherLosses.TabIndex = 8;
            // 
            // qvaltxtElectricalTransmissionLosses
            // 
            this.qvaltxtElectricalTransmissionLosses.Caption = "Electrical transmission";
            this.qvaltxtElectricalTransmissionLosses.Location = new System.Drawing.Point(6, 109);
            this.qvaltxtElectricalTransmissionLosses.Margin1 = 145;
            this.qvaltxtElectricalTransmissionLosses.Margin2 = 235;
            this.qvaltxtElectricalTransmissionLosses.Name = "qvaltxtElectricalTransmissionLosses";
            this.qvaltxtElectricalTransmissionLosses.Size = new System.Drawing.Size(239, 26);
            this.qvaltxtElectricalTransmissionLosses.TabIndex = 6;
            // 
            // qvaltxtEnvironmentalLosses
            // 
            this.qvaltxtEnvironmentalLosses.Caption = "Environmental";
            this.qvaltxtEnvironmentalLosses.Location = new System.Drawing.Point(6, 79);
            this.qvaltxtEnvironmentalLosses.Margin1 = 145;
            this.qvaltxtEnvironmentalLosses.Margin2 = 235;
            this.qvaltxtEnvironmentalLosses.Name = "qvaltxtEnvironmentalLosses";
            this.qvaltxtEnvironmentalLosses.Size = new System.Drawing.Size(239, 26);
            this.qvaltxtEnvironmentalLosses.TabIndex = 4;
            // 
            // qvaltxtWakeEffectLosses
            // 
            this.qvaltxtWakeEffectLosses.Caption = "Wake effect";
            this.qvaltxtWakeEffectLosses.Location = new System.Drawing.Point(6, 49);
            this.qvaltxtWakeEffectLosses.Margin1 = 145;
            this.qvaltxtWakeEffectLosses.Margin2 = 235;
            this.qvaltxtWakeEffectLosses.Name = "qvaltxtWakeEffectLosses";
            this.qvaltxtWakeEffectLosses.Size = new System.Drawing.Size(239, 26);
            this.qvaltxtWakeEffectLosses.TabIndex = 2;
            // 
            // qvaltxtTurbineAvailability
            // 
            this.qvaltxtTurbineAvailability.Caption = "Turbine availability";
            this.qvaltxtTurbineAvailability.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtTurbineAvailability.Margin1 = 145;
            this.qvaltxtTurbineAvailability.Margin2 = 235;
            this.qvaltxtTurbineAvailability.Name = "qvaltxtTurbineAvailability";
            this.qvaltxtTurbineAvailability.Size = new System.Drawing.Size(239, 26);
            this.qvaltxtTurbineAvailability.TabIndex = 0;
            // 
            // grpEnergyOutput
            // 
            this.grpEnergyOutput.Controls.Add(this.lblAvgCapacityFactor);
            this.grpEnergyOutput.Controls.Add(this.qvaltxtAvgCapacityFactor);
            this.grpEnergyOutput.Controls.Add(this.qvaltxtTotalAnnualEnergyProduction);
            this.grpEnergyOutput.Location = new System.Drawing.Point(3, 267);
            this.grpEnergyOutput.Name = "grpEnergyOutput";
            this.grpEnergyOutput.Size = new System.Drawing.Size(305, 80);
            this.grpEnergyOutput.TabIndex = 2;
            this.grpEnergyOutput.TabStop = false;
            this.grpEnergyOutput.Text = "Wind farm energy output";
            // 
            // lblAvgCapacityFactor
            // 
            this.lblAvgCapacityFactor.AutoSize = true;
            this.lblAvgCapacityFactor.Location = new System.Drawing.Point(244, 53);
            this.lblAvgCapacityFactor.Name = "lblAvgCapacityFactor";
            this.lblAvgCapacityFactor.Size = new System.Drawing.Size(15, 13);
            this.lblAvgCapacityFactor.TabIndex = 2;
            this.lblAvgCapacityFactor.Text = "%";
            // 
            // qvaltxtAvgCapacityFactor
            // 
            this.qvaltxtAvgCapacityFactor.Caption = "Average capacity factor";
            this.qvaltxtAvgCapacityFactor.Location = new System.Drawing.Point(6, 49);
            this.qvaltxtAvgCapacityFactor.Margin1 = 145;
            this.qvaltxtAvgCapacityFactor.Margin2 = 235;
            this.qvaltxtAvgCapacityFactor.Name = "qvaltxtAvgCapacityFactor";
            this.qvaltxtAvgCapacityFactor.ReadOnly = true;
            this.qvaltxtAvgCapacityFactor.Size = new System.Drawing.Size(239, 26);
            this.qvaltxtAvgCapacityFactor.TabIndex = 1;
            // 
            // qvaltxtTotalAnnualEnergyProduction
            // 
            this.qvaltxtTotalAnnualEnergyProduction.Caption = "Total annual energy production (AEP)";
            this.qvaltxtTotalAnnualEnergyProduction.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtTotalAnnualEnergyProduction.Margin1 = 145;
            this.qvaltxtTotalAnnualEnergyProduction.Margin2 = 235;
            this.qvaltxtTotalAnnualEnergyProduction.Name = "qvaltxtTotalAnnualEnergyProduction";
            this.qvaltxtTotalAnnualEnergyProduction.ReadOnly = true;
            this.qvaltxtTotalAnnualEnergyProduction.Size = new System.Drawing.Size(288, 26);
            this.qvaltxtTotalAnnualEnergyProduction.TabIndex = 0;
            // 
            // grpAirDensity
            // 
            this.grpAirDensity.Controls.Add(this.qvaltxtAvgAirDensityHubHeight);
            this.grpAirDensity.Controls.Add(this.qvaltxtAvgAirTemperatureSeaLevel);
            this.grpAirDensity.Location = new System.Drawing.Point(3, 3);
            this.grpAirDensity.Name = "grpAirDensity";
            this.grpAirDensity.Size = new System.Drawing.Size(305, 81);
            this.grpAirDensity.TabIndex = 0;
            this.grpAirDensity.TabStop = false;
            this.grpAirDensity.Text = "Air density";
            // 
            // qvaltxtAvgAirDensityHubHeight
            // 
            this.qvaltxtAvgAirDensityHubHeight.Caption = "Average air density at hub height";
            this.qvaltxtAvgAirDensityHubHeight.Location = new System.Drawing.Point(6, 49);
            this.qvaltxtAvgAirDensityHubHeight.Margin1 = 145;
            this.qvaltxtAvgAirDensityHubHeight.Margin2 = 235;
            this.qvaltxtAvgAirDensityHubHeight.Name = "qvaltxtAvgAirDensityHubHeight";
            this.qvaltxtAvgAirDensityHubHeight.Size = new System.Drawing.Size(288, 26);
            this.qvaltxtAvgAirDensityHubHeight.TabIndex = 1;
            // 
            // qvaltxtAvgAirTemperatureSeaLevel
            // 
            this.qvaltxtAvgAirTemperatureSeaLevel.Caption = "Average air temperature at MSL";
            this.qvaltxtAvgAirTemperatureSeaLevel.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtAvgAirTemperatureSeaLevel.Margin1 = 145;
            this.qvaltxtAvgAirTemperatureSeaLevel.Margin2 = 235;
            this.qvaltxtAvgAirTemperatureSeaLevel.Name = "qvaltxtAvgAirTemperatureSeaLevel";
            this.qvaltxtAvgAirTemperatureSeaLevel.Size = new System.Drawing.Size(288, 26);
            this.qvaltxtAvgAirTemperatureSeaLevel.TabIndex = 0;
            // 
            // tabMooringSystem
            // 
            this.tabMooringSystem.BackColor = System.Drawing.SystemColors.Control;
            this.tabMooringSystem.Controls.Add(this.mooringInput);
            this.tabMooringSystem.Location = new System.Drawing.Point(4, 40);
            this.tabMooringSystem.Name = "tabMooringSystem";
            this.tabMooringSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabMooringSystem.Size = new System.Drawing.Size(215, 185);
            this.tabMooringSystem.TabIndex = 2;
            this.tabMooringSystem.Text = "Mooring system";
            // 
            // mooringInput
            // 
            this.mooringInput.Location = new System.Drawing.Point(3, 5);
            this.mooringInput.Name = "mooringInput";
            this.mooringInput.Size = new System.Drawing.Size(304, 370);
            this.mooringInput.TabIndex = 1;
            // 
            // tabArrayCable
            // 
            this.tabArrayCable.BackColor = System.Drawing.SystemColors.Control;
            this.tabArrayCable.Controls.Add(this.grpCable);
            this.tabArrayCable.Controls.Add(this.grpTurbineLayout);
            this.tabArrayCable.Location = new System.Drawing.Point(4, 40);
            this.tabArrayCable.Name = "tabArrayCable";
            this.tabArrayCable.Size = new System.Drawing.Size(215, 185);
            this.tabArrayCable.TabIndex = 3;
            this.tabArrayCable.Text = "Array cable";
            // 
            // grpCable
            // 
            this.grpCable.Controls.Add(this.qvalcboCableVoltage);
            this.grpCable.Controls.Add(this.qvaltxtTotalCableLength);
            this.grpCable.Controls.Add(this.qvalchkRockInstallation);
            this.grpCable.Controls.Add(this.qvalcboCableConductorSize);
            this.grpCable.Controls.Add(this.qvalchkBurial);
            this.grpCable.Location = new System.Drawing.Point(3, 121);
            this.grpCable.Name = "grpCable";
            this.grpCable.Size = new System.Drawing.Size(305, 168);
            this.grpCable.TabIndex = 1;
            this.grpCable.TabStop = false;
            this.grpCable.Text = "Cable";
            // 
            // qvalcboCableVoltage
            // 
            this.qvalcboCableVoltage.Caption = "AC cable voltage";
            this.qvalcboCableVoltage.Location = new System.Drawing.Point(6, 19);
            this.qvalcboCableVoltage.Margin1 = 145;
            this.qvalcboCableVoltage.Margin2 = 235;
            this.qvalcboCableVoltage.Name = "qvalcboCableVoltage";
            this.qvalcboCableVoltage.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 3);
            this.qvalcboCableVoltage.Size = new System.Drawing.Size(288, 24);
            this.qvalcboCableVoltage.TabIndex = 0;
            this.qvalcboCableVoltage.UseEnumeration = false;
            // 
            // qvaltxtTotalCableLength
            // 
            this.qvaltxtTotalCableLength.Caption = "Total cable length";
            this.qvaltxtTotalCableLength.Location = new System.Drawing.Point(6, 79);
            this.qvaltxtTotalCableLength.Margin1 = 145;
            this.qvaltxtTotalCableLength.Margin2 = 235;
            this.qvaltxtTotalCableLength.Name = "qvaltxtTotalCableLength";
            this.qvaltxtTotalCableLength.ReadOnly = true;
            this.qvaltxtTotalCableLength.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtTotalCableLength.TabIndex = 2;
            // 
            // qvalchkRockInstallation
            // 
            this.qvalchkRockInstallation.Caption = "Rock installation";
            this.qvalchkRockInstallation.Location = new System.Drawing.Point(6, 138);
            this.qvalchkRockInstallation.Name = "qvalchkRockInstallation";
            this.qvalchkRockInstallation.Size = new System.Drawing.Size(250, 23);
            this.qvalchkRockInstallation.TabIndex = 4;
            // 
            // qvalcboCableConductorSize
            // 
            this.qvalcboCableConductorSize.Caption = "Conductor size";
            this.qvalcboCableConductorSize.Location = new System.Drawing.Point(6, 49);
            this.qvalcboCableConductorSize.Margin1 = 145;
            this.qvalcboCableConductorSize.Margin2 = 235;
            this.qvalcboCableConductorSize.Name = "qvalcboCableConductorSize";
            this.qvalcboCableConductorSize.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 3);
            this.qvalcboCableConductorSize.Size = new System.Drawing.Size(288, 24);
            this.qvalcboCableConductorSize.TabIndex = 1;
            this.qvalcboCableConductorSize.UseEnumeration = false;
            // 
            // qvalchkBurial
            // 
            this.qvalchkBurial.Caption = "Burial";
            this.qvalchkBurial.Location = new System.Drawing.Point(6, 109);
            this.qvalchkBurial.Name = "qvalchkBurial";
            this.qvalchkBurial.Size = new System.Drawing.Size(250, 23);
            this.qvalchkBurial.TabIndex = 3;
            // 
            // grpTurbineLayout
            // 
            this.grpTurbineLayout.Controls.Add(this.qvaltxtTurbineSpacing);
            this.grpTurbineLayout.Controls.Add(this.qvaltxtTurbineCountPerRow);
            this.grpTurbineLayout.Controls.Add(this.qvaltxtRowSpacing);
            this.grpTurbineLayout.Location = new System.Drawing.Point(3, 3);
            this.grpTurbineLayout.Name = "grpTurbineLayout";
            this.grpTurbineLayout.Size = new System.Drawing.Size(305, 112);
            this.grpTurbineLayout.TabIndex = 0;
            this.grpTurbineLayout.TabStop = false;
            this.grpTurbineLayout.Text = "Turbine layout";
            // 
            // qvaltxtTurbineSpacing
            // 
            this.qvaltxtTurbineSpacing.Caption = "Spacing between turbines";
            this.qvaltxtTurbineSpacing.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtTurbineSpacing.Margin1 = 145;
            this.qvaltxtTurbineSpacing.Margin2 = 235;
            this.qvaltxtTurbineSpacing.Name = "qvaltxtTurbineSpacing";
            this.qvaltxtTurbineSpacing.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtTurbineSpacing.TabIndex = 0;
            // 
            // qvaltxtTurbineCountPerRow
            // 
            this.qvaltxtTurbineCountPerRow.Caption = "Number of turbines per row";
            this.qvaltxtTurbineCountPerRow.Location = new System.Drawing.Point(6, 49);
            this.qvaltxtTurbineCountPerRow.Margin1 = 145;
            this.qvaltxtTurbineCountPerRow.Margin2 = 235;
            this.qvaltxtTurbineCountPerRow.Name = "qvaltxtTurbineCountPerRow";
            this.qvaltxtTurbineCountPerRow.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtTurbineCountPerRow.TabIndex = 1;
            // 
            // qvaltxtRowSpacing
            // 
            this.qvaltxtRowSpacing.Caption = "Spacing between rows";
            this.qvaltxtRowSpacing.Location = new System.Drawing.Point(6, 79);
            this.qvaltxtRowSpacing.Margin1 = 145;
            this.qvaltxtRowSpacing.Margin2 = 235;
            this.qvaltxtRowSpacing.Name = "qvaltxtRowSpacing";
            this.qvaltxtRowSpacing.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtRowSpacing.TabIndex = 2;
            // 
            // tabTransport
            // 
            this.tabTransport.BackColor = System.Drawing.SystemColors.Control;
            this.tabTransport.Controls.Add(this.grpTransportWindTurbine);
            this.tabTransport.Controls.Add(this.grpTransportTower);
            this.tabTransport.Controls.Add(this.grpTransportSubstructure);
            this.tabTransport.Location = new System.Drawing.Point(4, 40);
            this.tabTransport.Name = "tabTransport";
            this.tabTransport.Size = new System.Drawing.Size(311, 417);
            this.tabTransport.TabIndex = 4;
            this.tabTransport.Text = "Marine transport";
            // 
            // grpTransportNacelle
            // 
            this.grpTransportNacelle.Controls.Add(this.qvaltxtTransportNacelleTrips);
            this.grpTransportNacelle.Controls.Add(this.qvaltxtTransportNacelleDistance);
            this.grpTransportNacelle.Location = new System.Drawing.Point(5, 107);
            this.grpTransportNacelle.Name = "grpTransportNacelle";
            this.grpTransportNacelle.Size = new System.Drawing.Size(294, 82);
            this.grpTransportNacelle.TabIndex = 1;
            this.grpTransportNacelle.TabStop = false;
            this.grpTransportNacelle.Text = "Nacelle";
            // 
            // qvaltxtTransportNacelleTrips
            // 
            this.qvaltxtTransportNacelleTrips.Caption = "Number of trips";
            this.qvaltxtTransportNacelleTrips.Location = new System.Drawing.Point(6, 49);
            this.qvaltxtTransportNacelleTrips.Margin1 = 145;
            this.qvaltxtTransportNacelleTrips.Margin2 = 235;
            this.qvaltxtTransportNacelleTrips.Name = "qvaltxtTransportNacelleTrips";
            this.qvaltxtTransportNacelleTrips.Size = new System.Drawing.Size(282, 26);
            this.qvaltxtTransportNacelleTrips.TabIndex = 1;
            // 
            // qvaltxtTransportNacelleDistance
            // 
            this.qvaltxtTransportNacelleDistance.Caption = "Distance";
            this.qvaltxtTransportNacelleDistance.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtTransportNacelleDistance.Margin1 = 145;
            this.qvaltxtTransportNacelleDistance.Margin2 = 235;
            this.qvaltxtTransportNacelleDistance.Name = "qvaltxtTransportNacelleDistance";
            this.qvaltxtTransportNacelleDistance.Size = new System.Drawing.Size(282, 26);
            this.qvaltxtTransportNacelleDistance.TabIndex = 0;
            // 
            // grpTransportRotor
            // 
            this.grpTransportRotor.Controls.Add(this.qvaltxtTransportRotorTrips);
            this.grpTransportRotor.Controls.Add(this.qvaltxtTransportRotorDistance);
            this.grpTransportRotor.Location = new System.Drawing.Point(5, 19);
            this.grpTransportRotor.Name = "grpTransportRotor";
            this.grpTransportRotor.Size = new System.Drawing.Size(294, 82);
            this.grpTransportRotor.TabIndex = 0;
            this.grpTransportRotor.TabStop = false;
            this.grpTransportRotor.Text = "Rotor";
            // 
            // qvaltxtTransportRotorTrips
            // 
            this.qvaltxtTransportRotorTrips.Caption = "Number of trips";
            this.qvaltxtTransportRotorTrips.Location = new System.Drawing.Point(6, 49);
            this.qvaltxtTransportRotorTrips.Margin1 = 145;
            this.qvaltxtTransportRotorTrips.Margin2 = 235;
            this.qvaltxtTransportRotorTrips.Name = "qvaltxtTransportRotorTrips";
            this.qvaltxtTransportRotorTrips.Size = new System.Drawing.Size(282, 26);
            this.qvaltxtTransportRotorTrips.TabIndex = 1;
            // 
            // qvaltxtTransportRotorDistance
            // 
            this.qvaltxtTransportRotorDistance.Caption = "Distance";
            this.qvaltxtTransportRotorDistance.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtTransportRotorDistance.Margin1 = 145;
            this.qvaltxtTransportRotorDistance.Margin2 = 235;
            this.qvaltxtTransportRotorDistance.Name = "qvaltxtTransportRotorDistance";
            this.qvaltxtTransportRotorDistance.Size = new System.Drawing.Size(282, 26);
            this.qvaltxtTransportRotorDistance.TabIndex = 0;
            // 
            // grpTransportTower
            // 
            this.grpTransportTower.Controls.Add(this.qvaltxtTransportTowerTrips);
            this.grpTransportTower.Controls.Add(this.qvaltxtTransportTowerDistance);
            this.grpTransportTower.Location = new System.Drawing.Point(8, 120);
            this.grpTransportTower.Name = "grpTransportTower";
            this.grpTransportTower.Size = new System.Drawing.Size(294, 82);
            this.grpTransportTower.TabIndex = 1;
            this.grpTransportTower.TabStop = false;
            this.grpTransportTower.Text = "Tower";
            // 
            // qvaltxtTransportTowerTrips
            // 
            this.qvaltxtTransportTowerTrips.Caption = "Number of trips";
            this.qvaltxtTransportTowerTrips.Location = new System.Drawing.Point(6, 49);
            this.qvaltxtTransportTowerTrips.Margin1 = 145;
            this.qvaltxtTransportTowerTrips.Margin2 = 235;
            this.qvaltxtTransportTowerTrips.Name = "qvaltxtTransportTowerTrips";
            this.qvaltxtTransportTowerTrips.Size = new System.Drawing.Size(282, 26);
            this.qvaltxtTransportTowerTrips.TabIndex = 1;
            // 
            // qvaltxtTransportTowerDistance
            // 
            this.qvaltxtTransportTowerDistance.Caption = "Distance";
            this.qvaltxtTransportTowerDistance.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtTransportTowerDistance.Margin1 = 145;
            this.qvaltxtTransportTowerDistance.Margin2 = 235;
            this.qvaltxtTransportTowerDistance.Name = "qvaltxtTransportTowerDistance";
            this.qvaltxtTransportTowerDistance.Size = new System.Drawing.Size(282, 26);
            this.qvaltxtTransportTowerDistance.TabIndex = 0;
            // 
            // grpTransportSubstructure
            // 
            this.grpTransportSubstructure.Controls.Add(this.qvalcboTransportSubstructureMethod);
            this.grpTransportSubstructure.Controls.Add(this.qvaltxtTransportSubstructureTrips);
            this.grpTransportSubstructure.Controls.Add(this.qvaltxtTransportSubstructureDistance);
            this.grpTransportSubstructure.Location = new System.Drawing.Point(8, 3);
            this.grpTransportSubstructure.Name = "grpTransportSubstructure";
            this.grpTransportSubstructure.Size = new System.Drawing.Size(294, 111);
            this.grpTransportSubstructure.TabIndex = 0;
            this.grpTransportSubstructure.TabStop = false;
            this.grpTransportSubstructure.Text = "Substructure";
            // 
            // qvalcboTransportSubstructureMethod
            // 
            this.qvalcboTransportSubstructureMethod.Caption = "Method";
            this.qvalcboTransportSubstructureMethod.Location = new System.Drawing.Point(6, 47);
            this.qvalcboTransportSubstructureMethod.Margin1 = 145;
            this.qvalcboTransportSubstructureMethod.Margin2 = 275;
            this.qvalcboTransportSubstructureMethod.Name = "qvalcboTransportSubstructureMethod";
            this.qvalcboTransportSubstructureMethod.Size = new System.Drawing.Size(282, 24);
            this.qvalcboTransportSubstructureMethod.TabIndex = 1;
            this.qvalcboTransportSubstructureMethod.UseEnumeration = false;
            // 
            // qvaltxtTransportSubstructureTrips
            // 
            this.qvaltxtTransportSubstructureTrips.Caption = "Number of trips";
            this.qvaltxtTransportSubstructureTrips.Location = new System.Drawing.Point(6, 77);
            this.qvaltxtTransportSubstructureTrips.Margin1 = 145;
            this.qvaltxtTransportSubstructureTrips.Margin2 = 235;
            this.qvaltxtTransportSubstructureTrips.Name = "qvaltxtTransportSubstructureTrips";
            this.qvaltxtTransportSubstructureTrips.Size = new System.Drawing.Size(282, 26);
            this.qvaltxtTransportSubstructureTrips.TabIndex = 2;
            // 
            // qvaltxtTransportSubstructureDistance
            // 
            this.qvaltxtTransportSubstructureDistance.Caption = "Distance";
            this.qvaltxtTransportSubstructureDistance.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtTransportSubstructureDistance.Margin1 = 145;
            this.qvaltxtTransportSubstructureDistance.Margin2 = 235;
            this.qvaltxtTransportSubstructureDistance.Name = "qvaltxtTransportSubstructureDistance";
            this.qvaltxtTransportSubstructureDistance.Size = new System.Drawing.Size(282, 26);
            this.qvaltxtTransportSubstructureDistance.TabIndex = 0;
            // 
            // cmpcmdPowerCurve
            // 
            this.cmpcmdPowerCurve.Caption = "Power curve";
            this.cmpcmdPowerCurve.Location = new System.Drawing.Point(7, 3);
            this.cmpcmdPowerCurve.Name = "cmpcmdPowerCurve";
            this.cmpcmdPowerCurve.Size = new System.Drawing.Size(132, 20);
            this.cmpcmdPowerCurve.TabIndex = 1;
            this.cmpcmdPowerCurve.TabStop = false;
            this.cmpcmdPowerCurve.Click += new System.EventHandler(this.cmpcmdPowerCurve_Click);
            // 
            // cmpcmdInstallation
            // 
            this.cmpcmdInstallation.Caption = "Installation";
            this.cmpcmdInstallation.Location = new System.Drawing.Point(159, 3);
            this.cmpcmdInstallation.Name = "cmpcmdInstallation";
            this.cmpcmdInstallation.Size = new System.Drawing.Size(132, 20);
            this.cmpcmdInstallation.TabIndex = 1;
            this.cmpcmdInstallation.TabStop = false;
            this.cmpcmdInstallation.Click += new System.EventHandler(this.cmpcmdInstallation_Click);
            // 
            // grpTransportWindTurbine
            // 
            this.grpTransportWindTurbine.Controls.Add(this.grpTransportRotor);
            this.grpTransportWindTurbine.Controls.Add(this.grpTransportNacelle);
            this.grpTransportWindTurbine.Location = new System.Drawing.Point(3, 208);
            this.grpTransportWindTurbine.Name = "grpTransportWindTurbine";
            this.grpTransportWindTurbine.Size = new System.Drawing.Size(305, 194);
            this.grpTransportWindTurbine.TabIndex = 2;
            this.grpTransportWindTurbine.TabStop = false;
            this.grpTransportWindTurbine.Text = "Wind turbine";
            // 
            // QInputSheetWindFarmOffshore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "QInputSheetWindFarmOffshore";
            this.Size = new System.Drawing.Size(320, 520);
            this.qvalcntMain.ResumeLayout(false);
            this.tabWindFarmOffshore.ResumeLayout(false);
            this.tabPrimary.ResumeLayout(false);
            this.grpDesignParameters.ResumeLayout(false);
            this.grpDesignParameters.PerformLayout();
            this.grpSubstructure.ResumeLayout(false);
            this.tabAnnualEnergyProduction.ResumeLayout(false);
            this.grpLosses.ResumeLayout(false);
            this.grpLosses.PerformLayout();
            this.grpEnergyOutput.ResumeLayout(false);
            this.grpEnergyOutput.PerformLayout();
            this.grpAirDensity.ResumeLayout(false);
            this.tabMooringSystem.ResumeLayout(false);
            this.tabArrayCable.ResumeLayout(false);
            this.grpCable.ResumeLayout(false);
            this.grpTurbineLayout.ResumeLayout(false);
            this.tabTransport.ResumeLayout(false);
            this.grpTransportNacelle.ResumeLayout(false);
            this.grpTransportRotor.ResumeLayout(false);
            this.grpTransportTower.ResumeLayout(false);
            this.grpTransportSubstructure.ResumeLayout(false);
            this.grpTransportWindTurbine.ResumeLayout(false);
            this.ResumeLayout(false);

    }
        #endregion
  }
}
