using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Onshore.Presentation;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.TerminalUI
	{
	public class QInputSheetTerminal : QValueInputSheetBase
		{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

		private Terminal _Terminal;
		private IQTechnicalEngine _TerminalTE;

		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tpgPrimary;
		private System.Windows.Forms.GroupBox grpLocation;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtElevation;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboTerrain;
		private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalradLocation;
		private System.Windows.Forms.GroupBox grpInletFlows;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtInletFlowLPG;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtInletFlowNGL;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtInletFlowOil;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtInletFlowGasoline;
		private System.Windows.Forms.GroupBox grpExportMethod;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboExportMethodLPG;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboExportMethodNGL;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboExportMethodOil;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboExportMethodGasoline;
		private System.Windows.Forms.GroupBox grpMarineTransport;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMarineTransportDistance;
		private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalradMarineTransport;
		private System.Windows.Forms.TabPage tpgPrefab;
		private RalnoTo.Questor.Onshore.Presentation.PrefabricationInput Prefabrication;
		private System.Windows.Forms.TabPage tpgWinterisation;
		private System.Windows.Forms.GroupBox grpFacilities;
		private System.Windows.Forms.GroupBox grpFacilitiesSeparator;
		private RalnoTo.Questor.CoreUI.SubComponentButton subcmdCivils;
		private RalnoTo.Questor.CoreUI.SubComponentButton subcmdPowerGeneration;
		private RalnoTo.Questor.CoreUI.SubComponentButton subcmdUtilities;
		private RalnoTo.Questor.CoreUI.SubComponentButton subcmdControlAndCommunications;
		private RalnoTo.Questor.CoreUI.SubComponentButton subcmdProductExport;
		private RalnoTo.Questor.CoreUI.SubComponentButton subcmdProductStorage;
		private System.Windows.Forms.GroupBox grpWinterisation;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkWinterisationFoundations;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkWinterisationFacilities;


		public QInputSheetTerminal()
			{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			InitPrefabEvents();
			}

    public QInputSheetTerminal(QFieldDevComponent Component)
      : base(Component)
    {
      if (Component.ComponentType != ComponentType.ONSHORETERMFAC)
      {
        throw new System.ArgumentException("Component is not a terminal.");
      }

      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      InitPrefabEvents();

      Terminal = Component as Terminal;
    }

    private void InitPrefabEvents()
      {
      Prefabrication.ValueModified += new ValueModifiedEventHandler(this.Prefabrication_ValueModified);
      Prefabrication.LockStatusChanged += new LockStatusChangedEventHandler(this.Prefabrication_LockStatusChanged);
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
			{
			if ( disposing )
				{
				if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose( disposing );
		}

    private void InitializeQValueControls()
    {
      QProperties properties = _TerminalTE.Properties;

      this.qvalcntMain.ComponentForSynchronisation = _Terminal;

      this.qvalradLocation.DimensionQRadioButton(Terminal.UITypes(), 2, 1, 150, 20, 100, 20, properties["Location"]);

      this.qvalcboTerrain.UseEnumeration = true;
      this.qvalcboTerrain.Items = ListsUI.UITerrainsEn();
      this.qvalcboTerrain.QValue = properties["Terrain"];

      this.qvaltxtElevation.QValue = properties["Elevation"];

      this.qvaltxtInletFlowOil.QValue = properties["Liquid_CapacityOil"];
      this.qvaltxtInletFlowNGL.QValue = properties["Liquid_CapacityNGL"];
      this.qvaltxtInletFlowLPG.QValue = properties["Liquid_CapacityLPG"];
      this.qvaltxtInletFlowGasoline.QValue = properties["Liquid_CapacityGasoline"];

      this.qvalcboExportMethodOil.UseEnumeration = true;
      this.qvalcboExportMethodOil.Items = UITransportMethodsEn();
      this.qvalcboExportMethodOil.QValue = properties["Liquid_ExportMethodOil"];

      this.qvalcboExportMethodNGL.UseEnumeration = true;
      this.qvalcboExportMethodNGL.Items = UITransportMethodsEn();
      this.qvalcboExportMethodNGL.QValue = properties["Liquid_ExportMethodNGL"];

      this.qvalcboExportMethodLPG.UseEnumeration = true;
      this.qvalcboExportMethodLPG.Items = UITransportMethodsEn();
      this.qvalcboExportMethodLPG.QValue = properties["Liquid_ExportMethodLPG"];

      this.qvalcboExportMethodGasoline.UseEnumeration = true;
      this.qvalcboExportMethodGasoline.Items = UITransportMethodsEn();
      this.qvalcboExportMethodGasoline.QValue = properties["Liquid_ExportMethodGasoline"];

      this.qvalradMarineTransport.DimensionQRadioButton(UIMarineTransportEn(), 2, 1, 150, 20, 100, 20, properties["MarineTransport_Mooring"]);
      this.qvaltxtMarineTransportDistance.QValue = properties["MarineTransport_Distance"];

      Prefabrication.Component = _Terminal;

      this.qvalchkWinterisationFoundations.QValue = properties["Winterisation_Foundations"];
      this.qvalchkWinterisationFacilities.QValue = properties["Winterisation_Facilities"];
    }

    private ListDictionary UITransportMethodsEn()
    {
      ListDictionary uiTransportMethods = new ListDictionary();

      uiTransportMethods.Add(ProductTransportType.Road, "Road");
      uiTransportMethods.Add(ProductTransportType.Rail, "Rail");
      if (qvalradLocation.QValue.ToInt() == 2)
      {
        uiTransportMethods.Add(ProductTransportType.Marine, "Marine");
      }
      uiTransportMethods.Add(ProductTransportType.Pipeline, "Pipeline");

      return uiTransportMethods;
    }

    private static ListDictionary UIMarineTransportEn()
    {
      ListDictionary uiMarineTransport = new ListDictionary();

      uiMarineTransport.Add(MarineTransportMooringType.Jetty, "Jetty");
      uiMarineTransport.Add(MarineTransportMooringType.SPM, "Offshore SPM");

      return uiMarineTransport;
    }

    protected override void PostApply()
    {
      Prefabrication.ResetModified();
      Prefabrication.RefreshValues();
    }

    public Terminal Terminal
    {
      get
      {
        return _Terminal;
      }
      set
      {
        _Terminal = value;
        _TerminalTE = value;

        if (value != null)
        {
          InitializeQValueControls();
        }
      }
    }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
			{
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tpgPrimary = new System.Windows.Forms.TabPage();
			this.grpLocation = new System.Windows.Forms.GroupBox();
			this.qvaltxtElevation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcboTerrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalradLocation = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.grpInletFlows = new System.Windows.Forms.GroupBox();
			this.qvaltxtInletFlowLPG = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtInletFlowNGL = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtInletFlowOil = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtInletFlowGasoline = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpExportMethod = new System.Windows.Forms.GroupBox();
			this.qvalcboExportMethodLPG = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboExportMethodNGL = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboExportMethodOil = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboExportMethodGasoline = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.grpMarineTransport = new System.Windows.Forms.GroupBox();
			this.qvaltxtMarineTransportDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalradMarineTransport = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.tpgPrefab = new System.Windows.Forms.TabPage();
			this.Prefabrication = new RalnoTo.Questor.Onshore.Presentation.PrefabricationInput();
			this.tpgWinterisation = new System.Windows.Forms.TabPage();
			this.grpWinterisation = new System.Windows.Forms.GroupBox();
			this.qvalchkWinterisationFoundations = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkWinterisationFacilities = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.grpFacilities = new System.Windows.Forms.GroupBox();
			this.grpFacilitiesSeparator = new System.Windows.Forms.GroupBox();
			this.subcmdCivils = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdPowerGeneration = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdUtilities = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdControlAndCommunications = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdProductExport = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdProductStorage = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.qvalcntMain.SuspendLayout();
			this.tabMain.SuspendLayout();
			this.tpgPrimary.SuspendLayout();
			this.grpLocation.SuspendLayout();
			this.grpInletFlows.SuspendLayout();
			this.grpExportMethod.SuspendLayout();
			this.grpMarineTransport.SuspendLayout();
			this.tpgPrefab.SuspendLayout();
			this.tpgWinterisation.SuspendLayout();
			this.grpWinterisation.SuspendLayout();
			this.grpFacilities.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.tabMain);
			this.qvalcntMain.Controls.Add(this.grpFacilities);
			this.qvalcntMain.Size = new System.Drawing.Size(324, 476);
			this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.tpgPrimary);
			this.tabMain.Controls.Add(this.tpgPrefab);
			this.tabMain.Controls.Add(this.tpgWinterisation);
			this.tabMain.Location = new System.Drawing.Point(4, 102);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(316, 368);
			this.tabMain.TabIndex = 4;
			// 
			// tpgPrimary
			// 
			this.tpgPrimary.Controls.Add(this.grpLocation);
			this.tpgPrimary.Controls.Add(this.grpInletFlows);
			this.tpgPrimary.Controls.Add(this.grpExportMethod);
			this.tpgPrimary.Controls.Add(this.grpMarineTransport);
			this.tpgPrimary.Location = new System.Drawing.Point(4, 22);
			this.tpgPrimary.Name = "tpgPrimary";
			this.tpgPrimary.Size = new System.Drawing.Size(308, 342);
			this.tpgPrimary.TabIndex = 0;
			this.tpgPrimary.Text = "Primary";
			// 
			// grpLocation
			// 
			this.grpLocation.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.grpLocation.Controls.Add(this.qvaltxtElevation);
			this.grpLocation.Controls.Add(this.qvalcboTerrain);
			this.grpLocation.Controls.Add(this.qvalradLocation);
			this.grpLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLocation.Location = new System.Drawing.Point(4, 8);
			this.grpLocation.Name = "grpLocation";
			this.grpLocation.Size = new System.Drawing.Size(300, 104);
			this.grpLocation.TabIndex = 0;
			this.grpLocation.TabStop = false;
			this.grpLocation.Text = "Location";
			// 
			// qvaltxtElevation
			// 
			this.qvaltxtElevation.Caption = "Elevation";
			this.qvaltxtElevation.Location = new System.Drawing.Point(8, 76);
			this.qvaltxtElevation.Margin1 = 150;
			this.qvaltxtElevation.Margin2 = 225;
			this.qvaltxtElevation.Name = "qvaltxtElevation";
			this.qvaltxtElevation.QValue = null;
			this.qvaltxtElevation.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtElevation.TabIndex = 2;
			this.qvaltxtElevation.TabStop = false;
			// 
			// qvalcboTerrain
			// 
			this.qvalcboTerrain.Caption = "Terrain";
			this.qvalcboTerrain.Location = new System.Drawing.Point(8, 52);
			this.qvalcboTerrain.Margin1 = 150;
			this.qvalcboTerrain.Margin2 = 280;
			this.qvalcboTerrain.Name = "qvalcboTerrain";
			this.qvalcboTerrain.QValue = null;
			this.qvalcboTerrain.Size = new System.Drawing.Size(280, 24);
			this.qvalcboTerrain.TabIndex = 1;
			this.qvalcboTerrain.UseEnumeration = false;
			// 
			// qvalradLocation
			// 
			this.qvalradLocation.Location = new System.Drawing.Point(4, 20);
			this.qvalradLocation.Name = "qvalradLocation";
			this.qvalradLocation.QValue = null;
			this.qvalradLocation.Size = new System.Drawing.Size(284, 24);
			this.qvalradLocation.TabIndex = 0;
			this.qvalradLocation.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalradLocation_ValueChanged);
			// 
			// grpInletFlows
			// 
			this.grpInletFlows.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.grpInletFlows.Controls.Add(this.qvaltxtInletFlowLPG);
			this.grpInletFlows.Controls.Add(this.qvaltxtInletFlowNGL);
			this.grpInletFlows.Controls.Add(this.qvaltxtInletFlowOil);
			this.grpInletFlows.Controls.Add(this.qvaltxtInletFlowGasoline);
			this.grpInletFlows.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpInletFlows.Location = new System.Drawing.Point(4, 120);
			this.grpInletFlows.Name = "grpInletFlows";
			this.grpInletFlows.Size = new System.Drawing.Size(196, 136);
			this.grpInletFlows.TabIndex = 1;
			this.grpInletFlows.TabStop = false;
			this.grpInletFlows.Text = "Inlet flows";
			// 
			// qvaltxtInletFlowLPG
			// 
			this.qvaltxtInletFlowLPG.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.qvaltxtInletFlowLPG.Caption = "LPG";
			this.qvaltxtInletFlowLPG.Location = new System.Drawing.Point(8, 76);
			this.qvaltxtInletFlowLPG.Margin1 = 60;
			this.qvaltxtInletFlowLPG.Margin2 = 120;
			this.qvaltxtInletFlowLPG.Name = "qvaltxtInletFlowLPG";
			this.qvaltxtInletFlowLPG.QValue = null;
			this.qvaltxtInletFlowLPG.Size = new System.Drawing.Size(180, 24);
			this.qvaltxtInletFlowLPG.TabIndex = 2;
			this.qvaltxtInletFlowLPG.TabStop = false;
			// 
			// qvaltxtInletFlowNGL
			// 
			this.qvaltxtInletFlowNGL.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.qvaltxtInletFlowNGL.Caption = "NGL";
			this.qvaltxtInletFlowNGL.Location = new System.Drawing.Point(8, 48);
			this.qvaltxtInletFlowNGL.Margin1 = 60;
			this.qvaltxtInletFlowNGL.Margin2 = 120;
			this.qvaltxtInletFlowNGL.Name = "qvaltxtInletFlowNGL";
			this.qvaltxtInletFlowNGL.QValue = null;
			this.qvaltxtInletFlowNGL.Size = new System.Drawing.Size(180, 24);
			this.qvaltxtInletFlowNGL.TabIndex = 1;
			this.qvaltxtInletFlowNGL.TabStop = false;
			// 
			// qvaltxtInletFlowOil
			// 
			this.qvaltxtInletFlowOil.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.qvaltxtInletFlowOil.Caption = "Oil";
			this.qvaltxtInletFlowOil.Location = new System.Drawing.Point(8, 20);
			this.qvaltxtInletFlowOil.Margin1 = 60;
			this.qvaltxtInletFlowOil.Margin2 = 120;
			this.qvaltxtInletFlowOil.Name = "qvaltxtInletFlowOil";
			this.qvaltxtInletFlowOil.QValue = null;
			this.qvaltxtInletFlowOil.Size = new System.Drawing.Size(180, 24);
			this.qvaltxtInletFlowOil.TabIndex = 0;
			this.qvaltxtInletFlowOil.TabStop = false;
			// 
			// qvaltxtInletFlowGasoline
			// 
			this.qvaltxtInletFlowGasoline.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.qvaltxtInletFlowGasoline.Caption = "Gasoline";
			this.qvaltxtInletFlowGasoline.Location = new System.Drawing.Point(8, 104);
			this.qvaltxtInletFlowGasoline.Margin1 = 60;
			this.qvaltxtInletFlowGasoline.Margin2 = 120;
			this.qvaltxtInletFlowGasoline.Name = "qvaltxtInletFlowGasoline";
			this.qvaltxtInletFlowGasoline.QValue = null;
			this.qvaltxtInletFlowGasoline.Size = new System.Drawing.Size(180, 24);
			this.qvaltxtInletFlowGasoline.TabIndex = 3;
			this.qvaltxtInletFlowGasoline.TabStop = false;
			// 
			// grpExportMethod
			// 
			this.grpExportMethod.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.grpExportMethod.Controls.Add(this.qvalcboExportMethodLPG);
			this.grpExportMethod.Controls.Add(this.qvalcboExportMethodNGL);
			this.grpExportMethod.Controls.Add(this.qvalcboExportMethodOil);
			this.grpExportMethod.Controls.Add(this.qvalcboExportMethodGasoline);
			this.grpExportMethod.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpExportMethod.Location = new System.Drawing.Point(200, 120);
			this.grpExportMethod.Name = "grpExportMethod";
			this.grpExportMethod.Size = new System.Drawing.Size(104, 136);
			this.grpExportMethod.TabIndex = 2;
			this.grpExportMethod.TabStop = false;
			this.grpExportMethod.Text = "Export method";
			// 
			// qvalcboExportMethodLPG
			// 
			this.qvalcboExportMethodLPG.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.qvalcboExportMethodLPG.Caption = "";
			this.qvalcboExportMethodLPG.Location = new System.Drawing.Point(4, 76);
			this.qvalcboExportMethodLPG.Margin1 = 10;
			this.qvalcboExportMethodLPG.Margin2 = 90;
			this.qvalcboExportMethodLPG.Name = "qvalcboExportMethodLPG";
			this.qvalcboExportMethodLPG.QValue = null;
			this.qvalcboExportMethodLPG.Size = new System.Drawing.Size(92, 24);
			this.qvalcboExportMethodLPG.TabIndex = 2;
			this.qvalcboExportMethodLPG.UseEnumeration = false;
			// 
			// qvalcboExportMethodNGL
			// 
			this.qvalcboExportMethodNGL.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.qvalcboExportMethodNGL.Caption = "";
			this.qvalcboExportMethodNGL.Location = new System.Drawing.Point(4, 48);
			this.qvalcboExportMethodNGL.Margin1 = 10;
			this.qvalcboExportMethodNGL.Margin2 = 90;
			this.qvalcboExportMethodNGL.Name = "qvalcboExportMethodNGL";
			this.qvalcboExportMethodNGL.QValue = null;
			this.qvalcboExportMethodNGL.Size = new System.Drawing.Size(92, 24);
			this.qvalcboExportMethodNGL.TabIndex = 1;
			this.qvalcboExportMethodNGL.UseEnumeration = false;
			// 
			// qvalcboExportMethodOil
			// 
			this.qvalcboExportMethodOil.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.qvalcboExportMethodOil.Caption = "";
			this.qvalcboExportMethodOil.Location = new System.Drawing.Point(4, 20);
			this.qvalcboExportMethodOil.Margin1 = 10;
			this.qvalcboExportMethodOil.Margin2 = 90;
			this.qvalcboExportMethodOil.Name = "qvalcboExportMethodOil";
			this.qvalcboExportMethodOil.QValue = null;
			this.qvalcboExportMethodOil.Size = new System.Drawing.Size(92, 24);
			this.qvalcboExportMethodOil.TabIndex = 0;
			this.qvalcboExportMethodOil.UseEnumeration = false;
			// 
			// qvalcboExportMethodGasoline
			// 
			this.qvalcboExportMethodGasoline.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.qvalcboExportMethodGasoline.Caption = "";
			this.qvalcboExportMethodGasoline.Location = new System.Drawing.Point(4, 104);
			this.qvalcboExportMethodGasoline.Margin1 = 10;
			this.qvalcboExportMethodGasoline.Margin2 = 90;
			this.qvalcboExportMethodGasoline.Name = "qvalcboExportMethodGasoline";
			this.qvalcboExportMethodGasoline.QValue = null;
			this.qvalcboExportMethodGasoline.Size = new System.Drawing.Size(92, 24);
			this.qvalcboExportMethodGasoline.TabIndex = 3;
			this.qvalcboExportMethodGasoline.UseEnumeration = false;
			// 
			// grpMarineTransport
			// 
			this.grpMarineTransport.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.grpMarineTransport.Controls.Add(this.qvaltxtMarineTransportDistance);
			this.grpMarineTransport.Controls.Add(this.qvalradMarineTransport);
			this.grpMarineTransport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMarineTransport.Location = new System.Drawing.Point(4, 260);
			this.grpMarineTransport.Name = "grpMarineTransport";
			this.grpMarineTransport.Size = new System.Drawing.Size(300, 80);
			this.grpMarineTransport.TabIndex = 3;
			this.grpMarineTransport.TabStop = false;
			this.grpMarineTransport.Text = "Marine transport";
			// 
			// qvaltxtMarineTransportDistance
			// 
			this.qvaltxtMarineTransportDistance.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.qvaltxtMarineTransportDistance.Caption = "Jetty length / distance to mooring";
			this.qvaltxtMarineTransportDistance.Location = new System.Drawing.Point(12, 48);
			this.qvaltxtMarineTransportDistance.Margin1 = 180;
			this.qvaltxtMarineTransportDistance.Margin2 = 225;
			this.qvaltxtMarineTransportDistance.Name = "qvaltxtMarineTransportDistance";
			this.qvaltxtMarineTransportDistance.QValue = null;
			this.qvaltxtMarineTransportDistance.Size = new System.Drawing.Size(276, 24);
			this.qvaltxtMarineTransportDistance.TabIndex = 1;
			this.qvaltxtMarineTransportDistance.TabStop = false;
			// 
			// qvalradMarineTransport
			// 
			this.qvalradMarineTransport.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.qvalradMarineTransport.Location = new System.Drawing.Point(12, 20);
			this.qvalradMarineTransport.Name = "qvalradMarineTransport";
			this.qvalradMarineTransport.QValue = null;
			this.qvalradMarineTransport.Size = new System.Drawing.Size(276, 24);
			this.qvalradMarineTransport.TabIndex = 0;
			// 
			// tpgPrefab
			// 
			this.tpgPrefab.Controls.Add(this.Prefabrication);
			this.tpgPrefab.Location = new System.Drawing.Point(4, 22);
			this.tpgPrefab.Name = "tpgPrefab";
			this.tpgPrefab.Size = new System.Drawing.Size(308, 342);
			this.tpgPrefab.TabIndex = 1;
			this.tpgPrefab.Text = "Prefabrication";
			this.tpgPrefab.Visible = false;
			// 
			// Prefabrication
			// 
			this.Prefabrication.Component = null;
			this.Prefabrication.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Prefabrication.Location = new System.Drawing.Point(0, 0);
			this.Prefabrication.Name = "Prefabrication";
			this.Prefabrication.Size = new System.Drawing.Size(308, 342);
			this.Prefabrication.TabIndex = 0;
			// 
			// tpgWinterisation
			// 
			this.tpgWinterisation.Controls.Add(this.grpWinterisation);
			this.tpgWinterisation.Location = new System.Drawing.Point(4, 22);
			this.tpgWinterisation.Name = "tpgWinterisation";
			this.tpgWinterisation.Size = new System.Drawing.Size(308, 342);
			this.tpgWinterisation.TabIndex = 2;
			this.tpgWinterisation.Text = "Winterisation";
			this.tpgWinterisation.Visible = false;
			// 
			// grpWinterisation
			// 
			this.grpWinterisation.Controls.Add(this.qvalchkWinterisationFoundations);
			this.grpWinterisation.Controls.Add(this.qvalchkWinterisationFacilities);
			this.grpWinterisation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpWinterisation.Location = new System.Drawing.Point(4, 8);
			this.grpWinterisation.Name = "grpWinterisation";
			this.grpWinterisation.Size = new System.Drawing.Size(292, 124);
			this.grpWinterisation.TabIndex = 1;
			this.grpWinterisation.TabStop = false;
			this.grpWinterisation.Text = "Winterisation";
			// 
			// qvalchkWinterisationFoundations
			// 
			this.qvalchkWinterisationFoundations.Caption = "Increased depth of gravel base";
			this.qvalchkWinterisationFoundations.Location = new System.Drawing.Point(20, 28);
			this.qvalchkWinterisationFoundations.Name = "qvalchkWinterisationFoundations";
			this.qvalchkWinterisationFoundations.QValue = null;
			this.qvalchkWinterisationFoundations.Size = new System.Drawing.Size(256, 20);
			this.qvalchkWinterisationFoundations.TabIndex = 2;
			// 
			// qvalchkWinterisationFacilities
			// 
			this.qvalchkWinterisationFacilities.Caption = "Winterisation of facilities (e.g. prefabrication modules) including HVAC and insulation of piping systems";
			this.qvalchkWinterisationFacilities.Location = new System.Drawing.Point(20, 56);
			this.qvalchkWinterisationFacilities.Name = "qvalchkWinterisationFacilities";
			this.qvalchkWinterisationFacilities.QValue = null;
			this.qvalchkWinterisationFacilities.Size = new System.Drawing.Size(256, 52);
			this.qvalchkWinterisationFacilities.TabIndex = 1;
			// 
			// grpFacilities
			// 
			this.grpFacilities.Controls.Add(this.grpFacilitiesSeparator);
			this.grpFacilities.Controls.Add(this.subcmdCivils);
			this.grpFacilities.Controls.Add(this.subcmdPowerGeneration);
			this.grpFacilities.Controls.Add(this.subcmdUtilities);
			this.grpFacilities.Controls.Add(this.subcmdControlAndCommunications);
			this.grpFacilities.Controls.Add(this.subcmdProductExport);
			this.grpFacilities.Controls.Add(this.subcmdProductStorage);
			this.grpFacilities.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpFacilities.Location = new System.Drawing.Point(4, 4);
			this.grpFacilities.Name = "grpFacilities";
			this.grpFacilities.Size = new System.Drawing.Size(316, 96);
			this.grpFacilities.TabIndex = 3;
			this.grpFacilities.TabStop = false;
			this.grpFacilities.Text = "Facilities";
			// 
			// grpFacilitiesSeparator
			// 
			this.grpFacilitiesSeparator.Location = new System.Drawing.Point(156, 16);
			this.grpFacilitiesSeparator.Name = "grpFacilitiesSeparator";
			this.grpFacilitiesSeparator.Size = new System.Drawing.Size(4, 72);
			this.grpFacilitiesSeparator.TabIndex = 6;
			this.grpFacilitiesSeparator.TabStop = false;
			// 
			// subcmdCivils
			// 
			this.subcmdCivils.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.subcmdCivils.Caption = "Civils";
			this.subcmdCivils.Location = new System.Drawing.Point(180, 68);
			this.subcmdCivils.Name = "subcmdCivils";
			this.subcmdCivils.Size = new System.Drawing.Size(124, 20);
			this.subcmdCivils.TabIndex = 5;
			this.subcmdCivils.Click += new System.EventHandler(this.subcmdCivils_Click);
			// 
			// subcmdPowerGeneration
			// 
			this.subcmdPowerGeneration.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.subcmdPowerGeneration.Caption = "Power";
			this.subcmdPowerGeneration.Location = new System.Drawing.Point(180, 44);
			this.subcmdPowerGeneration.Name = "subcmdPowerGeneration";
			this.subcmdPowerGeneration.Size = new System.Drawing.Size(124, 20);
			this.subcmdPowerGeneration.TabIndex = 3;
			this.subcmdPowerGeneration.Click += new System.EventHandler(this.subcmdPowerGeneration_Click);
			// 
			// subcmdUtilities
			// 
			this.subcmdUtilities.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.subcmdUtilities.Caption = "Process utilities";
			this.subcmdUtilities.Location = new System.Drawing.Point(180, 20);
			this.subcmdUtilities.Name = "subcmdUtilities";
			this.subcmdUtilities.Size = new System.Drawing.Size(124, 20);
			this.subcmdUtilities.TabIndex = 1;
			this.subcmdUtilities.Click += new System.EventHandler(this.subcmdUtilities_Click);
			// 
			// subcmdControlAndCommunications
			// 
			this.subcmdControlAndCommunications.Caption = "Control and comms";
			this.subcmdControlAndCommunications.Location = new System.Drawing.Point(8, 68);
			this.subcmdControlAndCommunications.Name = "subcmdControlAndCommunications";
			this.subcmdControlAndCommunications.Size = new System.Drawing.Size(124, 20);
			this.subcmdControlAndCommunications.TabIndex = 4;
			this.subcmdControlAndCommunications.Click += new System.EventHandler(this.subcmdControlAndCommunications_Click);
			// 
			// subcmdProductExport
			// 
			this.subcmdProductExport.Caption = "Product export";
			this.subcmdProductExport.Location = new System.Drawing.Point(8, 44);
			this.subcmdProductExport.Name = "subcmdProductExport";
			this.subcmdProductExport.Size = new System.Drawing.Size(124, 20);
			this.subcmdProductExport.TabIndex = 2;
			this.subcmdProductExport.Click += new System.EventHandler(this.subcmdProductExport_Click);
			// 
			// subcmdProductStorage
			// 
			this.subcmdProductStorage.Caption = "Product storage";
			this.subcmdProductStorage.Location = new System.Drawing.Point(8, 20);
			this.subcmdProductStorage.Name = "subcmdProductStorage";
			this.subcmdProductStorage.Size = new System.Drawing.Size(124, 20);
			this.subcmdProductStorage.TabIndex = 0;
			this.subcmdProductStorage.Click += new System.EventHandler(this.subcmdProductStorage_Click);
			// 
			// QInputSheetTerminal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.Name = "QInputSheetTerminal";
			this.Size = new System.Drawing.Size(324, 500);
			this.qvalcntMain.ResumeLayout(false);
			this.tabMain.ResumeLayout(false);
			this.tpgPrimary.ResumeLayout(false);
			this.grpLocation.ResumeLayout(false);
			this.grpInletFlows.ResumeLayout(false);
			this.grpExportMethod.ResumeLayout(false);
			this.grpMarineTransport.ResumeLayout(false);
			this.tpgPrefab.ResumeLayout(false);
			this.tpgWinterisation.ResumeLayout(false);
			this.grpWinterisation.ResumeLayout(false);
			this.grpFacilities.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

    private void Prefabrication_ValueModified(object sender, EventArgs e)
    {
      OnValueModified();
    }

    private void Prefabrication_LockStatusChanged(object sender, EventArgs e)
    {
      QValueControl qvalueControl = sender as QValueControl;
      if (qvalueControl != null)
      {
        OnLockStatusChanged(qvalueControl);
      }
    }

    private void subcmdProductStorage_Click(object sender, EventArgs e)
      {
      ShowSubComponentForm(
        delegate
          {
          ProductStorage productStorage = _Terminal.ProductStorage;

          if (productStorage == null || 
            (!productStorage.OilPresent && !productStorage.NGLPresent && !productStorage.LPGPresent && !productStorage.GasolinePresent))
            {
            return null;
            }

          return productStorage;
          },
        subComponent => new OnshoreProductStorage.frmProductStorage(subComponent, _Terminal), 
        "This terminal is not handling any products.");
      }

    private void subcmdProductExport_Click(object sender, EventArgs e)
      {
      ShowSubComponentForm(
        delegate
          {
          ProductExport productExport = _Terminal.ProductExport;

          if (productExport == null ||
            (!productExport.OilPresent && !productExport.NGLPresent && !productExport.LPGPresent && !productExport.GasolinePresent))
            {
            return null;
            }

          return productExport;
          },
        subComponent => new OnshoreProductExport.frmProductExport(subComponent, _Terminal), 
        "This terminal is not handling any products.");
      }

    private void subcmdControlAndCommunications_Click(object sender, EventArgs e)
    {
      ShowSubComponentForm(
        delegate
        {
          return _Terminal.ControlAndCommunications;
        },
        subComponent => new frmControlAndCommunications(subComponent, _Terminal));
    }

    private void subcmdUtilities_Click(object sender, EventArgs e)
    {
      ShowSubComponentForm(
        delegate
        {
          return _Terminal.Utilities;
        },
        subComponent => new frmUtilities(subComponent, _Terminal));
    }

    private void subcmdPowerGeneration_Click(object sender, EventArgs e)
      {
      ShowSubComponentForm(
        delegate
        {
          return _Terminal.PowerGeneration;
        },
        subComponent => new frmPowerGeneration(subComponent, _Terminal));
      }

    private void subcmdCivils_Click(object sender, EventArgs e)
      {
      ShowSubComponentForm(
        delegate
        {
          return _Terminal.Civils;
        },
        subComponent => new frmCivils(subComponent, _Terminal));
      }

    private void qvalradLocation_ValueChanged(object sender, EventArgs e)
      {
      UpdateTransportMethods(qvalcboExportMethodOil);
      UpdateTransportMethods(qvalcboExportMethodLPG);
      UpdateTransportMethods(qvalcboExportMethodNGL);
      UpdateTransportMethods(qvalcboExportMethodGasoline);
      }

    private void UpdateTransportMethods(QValueComboBox qvalcboExportMethod)
      {
      QValue qvalExportMethod = qvalcboExportMethod.QValue;
      ProductTransportType productTransportType = (ProductTransportType) qvalExportMethod.ToInt();

      ListDictionary uiTransportMethods = UITransportMethodsEn();

      bool isValid = false;

      foreach (System.Collections.DictionaryEntry modulePosition in uiTransportMethods)
        {
        if ((ProductTransportType) modulePosition.Key == productTransportType)
          {
          isValid = true;
          break;
          }
        }

      if (!isValid)
        {
        qvalExportMethod.IsLocked = false;
        }

      qvalcboExportMethod.RefreshValue();
      qvalcboExportMethod.Items = uiTransportMethods;
      }

    private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
      {
      QValueControl qvalueControl = sender as QValueControl;
      if (qvalueControl != null && !qvalueControl.QValue.IsLocked)
        {
        if (qvalueControl is QValueRadioButton)
          {
          subcmdProductStorage.Focus();
          }
        }
      }
		}
	}
