/*
 * A Windows Forms dialog that shows a terminal sub-component's civils quantities in twenty-one
 * QValueTextBox controls spread over six group boxes. The public constructor builds the controls
 * and keeps the sub-component under two interface views. It then binds each box to a named entry
 * of the engine's property collection and subscribes to lock-status changes on the main container.
 * When a bound value is unlocked, the handler re-runs the engine's calculation and refreshes every
 * displayed value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.TerminalUI
{
	/// <summary>
	/// Summary description for frmCivils.
	/// </summary>
	public class frmCivils : frmQValueSubComponentBase
	{
		/// <summary>
		/// Readonly and set only by the public constructor, so it stays null on a form built
		/// through the designer-only constructor.
		/// </summary>
		readonly TerminalCivils _TerminalCivils;		///< Terminal Civils input class.
		/// <summary>
		/// Used for both property lookup and recalculation, so the bindings and the lock handler
		/// work through the same object.
		/// </summary>
		readonly IQTechnicalEngine _TerminalCivilsTE;	///< Terminal Civils results class.
		/// <summary>
		/// The six groups get tab indexes 0 to 5 in the order Storage, Export pumping, Metering,
		/// Product loading, Other, Plot area, which is not the order they are declared here.
		/// </summary>
		private FixedGroupBox grpPlotArea;
		private QValueTextBox qvaltxtVehicularAccess;
		private QValueTextBox qvaltxtBuildings;
		private QValueTextBox qvaltxtTotalPlotArea;
		private FixedGroupBox grpOther;
		private QValueTextBox qvaltxtPowerGeneration;
		private QValueTextBox qvaltxtPowerDistribution;
		private QValueTextBox qvaltxtUtilities;
		private QValueTextBox qvaltxtTotalFoundationArea;
		private QValueTextBox qvaltxtPowerUpsSystem;
		private FixedGroupBox grpProductLoading;
		private QValueTextBox qvaltxtLoadingRoad;
		private QValueTextBox qvaltxtLoadingMarine;
		private QValueTextBox qvaltxtLoadingRail;
		private FixedGroupBox grpMetering;
		private QValueTextBox qvaltxtMeteringLPG;
		private QValueTextBox qvaltxtMeteringOil;
		private QValueTextBox qvaltxtMeteringNGL;
		private QValueTextBox qvaltxtMeteringGasoline;
		private FixedGroupBox grpExportPumping;
		private QValueTextBox qvaltxtPumpingOil;
		private QValueTextBox qvaltxtPumpingNGL;
		private QValueTextBox qvaltxtPumpingLPG;
		private QValueTextBox qvaltxtPumpingGasoline;
		private FixedGroupBox grpStorage;
		private QValueTextBox qvaltxtStorageAtmospheric;
		private QValueTextBox qvaltxtStoragePressurised;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// This parameterless constructor exists only for the Windows Forms designer. It leaves the
		/// form without a sub-component or bindings.
		/// </summary>
		private frmCivils()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="SubComponent">The class holding the input values.</param>
		/// <param name="Component">The class holding the results.</param>
		public frmCivils(TerminalCivils SubComponent, Terminal Component): base(SubComponent, Component)
		{
			// InitializeComponent uses qvalcntMain, pnlButtons, cmdOK and cmdCancel, which this
			// class never creates. The base constructor, which C# runs first, must already have
			// set them.
			InitializeComponent();

			_TerminalCivils = SubComponent;
			// The same object serves as both the input class and the technical engine. The two
			// fields differ only in the interface they expose.
			_TerminalCivilsTE = SubComponent;

			// This must run after InitializeComponent, because it assigns QValues to text boxes
			// that InitializeComponent creates.
			InitializeQValueControls();

			// The handler reads QValue on the sending control, so it relies on every box having
			// been bound just above.
			qvalcntMain.LockStatusChanged += qvalcntMain_LockStatusChanged;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, never from the
			// finaliser path.
			if(disposing)
			{
				// InitializeComponent in this class never assigns components, so this check
				// normally skips the call.
				if (null != components)
				{
					components.Dispose();
				}
			}
			// Runs on both the explicit and the finaliser path, so the base form can release its
			// own resources.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Init method for the QValueTextBox controls.
		/// </summary>
		/// <remarks>Sets the component used for synchronisation and assigns each
		/// QValueTextBox control its QValue from the technical engine's properties.</remarks>
		private void InitializeQValueControls()
		{
			// Each text box is bound by a string key into these properties. A key must match the
			// engine's property name exactly.
			QProperties p = _TerminalCivilsTE.Properties;
			// The direct cast throws InvalidCastException if TerminalCivils does not implement
			// IRecalculable. It is never silently null.
			ComponentForSynchronisation = (IRecalculable)_TerminalCivils;

			qvaltxtStorageAtmospheric.QValue = p["StorageAtmospheric"];
			qvaltxtStoragePressurised.QValue = p["StoragePressurised"];
			qvaltxtPumpingOil.QValue = p["PumpingOil"];
			qvaltxtPumpingNGL.QValue = p["PumpingNGL"];
			qvaltxtPumpingLPG.QValue = p["PumpingLPG"];
			qvaltxtPumpingGasoline.QValue = p["PumpingGasoline"];
			qvaltxtMeteringOil.QValue = p["MeteringOil"];
			qvaltxtMeteringNGL.QValue = p["MeteringNGL"];
			qvaltxtMeteringLPG.QValue = p["MeteringLPG"];
			qvaltxtMeteringGasoline.QValue = p["MeteringGasoline"];
			// Some keys differ from the control names. The loading boxes use a ProductLoading
			// prefix and the plot area boxes a PlotArea_ prefix, so a key cannot simply be derived
			// from a control name.
			qvaltxtLoadingRoad.QValue = p["ProductLoadingRoad"];
			qvaltxtLoadingRail.QValue = p["ProductLoadingRail"];
			qvaltxtLoadingMarine.QValue = p["ProductLoadingMarine"];
			qvaltxtPowerGeneration.QValue = p["PowerGeneration"];
			qvaltxtPowerDistribution.QValue = p["PowerDistribution"];
			qvaltxtPowerUpsSystem.QValue = p["PowerUpsSystem"];
			qvaltxtUtilities.QValue = p["Utilities"];
			// The foundations total sits in the plot area group on screen but is bound to its own
			// key.
			qvaltxtTotalFoundationArea.QValue = p["TotalFoundations"];
			qvaltxtVehicularAccess.QValue = p["PlotArea_VehicularAccess"];
			qvaltxtBuildings.QValue = p["PlotArea_Buildings"];
			qvaltxtTotalPlotArea.QValue = p["PlotArea_Total"];
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpPlotArea = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtTotalFoundationArea = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtVehicularAccess = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtBuildings = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtTotalPlotArea = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpOther = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtPowerUpsSystem = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPowerGeneration = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPowerDistribution = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtUtilities = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpStorage = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtStorageAtmospheric = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtStoragePressurised = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpExportPumping = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtPumpingOil = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPumpingNGL = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPumpingLPG = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPumpingGasoline = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpMetering = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtMeteringLPG = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMeteringOil = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMeteringNGL = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMeteringGasoline = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpProductLoading = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtLoadingRoad = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtLoadingMarine = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtLoadingRail = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpPlotArea.SuspendLayout();
			this.grpOther.SuspendLayout();
			this.grpStorage.SuspendLayout();
			this.grpExportPumping.SuspendLayout();
			this.grpMetering.SuspendLayout();
			this.grpProductLoading.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpProductLoading);
			this.qvalcntMain.Controls.Add(this.grpMetering);
			this.qvalcntMain.Controls.Add(this.grpExportPumping);
			this.qvalcntMain.Controls.Add(this.grpStorage);
			this.qvalcntMain.Controls.Add(this.grpOther);
			this.qvalcntMain.Controls.Add(this.grpPlotArea);
			this.qvalcntMain.Size = new System.Drawing.Size(506, 461);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 461);
			this.pnlButtons.Size = new System.Drawing.Size(506, 38);
			this.pnlButtons.TabIndex = 1;
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(346, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(425, 8);
			// 
			// grpPlotArea
			// 
			this.grpPlotArea.Controls.Add(this.qvaltxtTotalFoundationArea);
			this.grpPlotArea.Controls.Add(this.qvaltxtVehicularAccess);
			this.grpPlotArea.Controls.Add(this.qvaltxtBuildings);
			this.grpPlotArea.Controls.Add(this.qvaltxtTotalPlotArea);
			this.grpPlotArea.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpPlotArea.Location = new System.Drawing.Point(260, 328);
			this.grpPlotArea.Name = "grpPlotArea";
			this.grpPlotArea.Size = new System.Drawing.Size(236, 120);
			this.grpPlotArea.TabIndex = 5;
			this.grpPlotArea.TabStop = false;
			this.grpPlotArea.Text = "Plot area";
			// 
			// qvaltxtTotalFoundationArea
			// 
			this.qvaltxtTotalFoundationArea.Caption = "Total foundations";
			this.qvaltxtTotalFoundationArea.Location = new System.Drawing.Point(20, 20);
			this.qvaltxtTotalFoundationArea.Margin1 = 110;
			this.qvaltxtTotalFoundationArea.Margin2 = 170;
			this.qvaltxtTotalFoundationArea.Name = "qvaltxtTotalFoundationArea";
			this.qvaltxtTotalFoundationArea.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtTotalFoundationArea.TabIndex = 0;
			this.qvaltxtTotalFoundationArea.TabStop = false;
			// 
			// qvaltxtVehicularAccess
			// 
			this.qvaltxtVehicularAccess.Caption = "Vehicular access";
			this.qvaltxtVehicularAccess.Location = new System.Drawing.Point(20, 44);
			this.qvaltxtVehicularAccess.Margin1 = 110;
			this.qvaltxtVehicularAccess.Margin2 = 170;
			this.qvaltxtVehicularAccess.Name = "qvaltxtVehicularAccess";
			this.qvaltxtVehicularAccess.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtVehicularAccess.TabIndex = 1;
			this.qvaltxtVehicularAccess.TabStop = false;
			// 
			// qvaltxtBuildings
			// 
			this.qvaltxtBuildings.Caption = "Buildings";
			this.qvaltxtBuildings.Location = new System.Drawing.Point(20, 68);
			this.qvaltxtBuildings.Margin1 = 110;
			this.qvaltxtBuildings.Margin2 = 170;
			this.qvaltxtBuildings.Name = "qvaltxtBuildings";
			this.qvaltxtBuildings.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtBuildings.TabIndex = 2;
			this.qvaltxtBuildings.TabStop = false;
			// 
			// qvaltxtTotalPlotArea
			// 
			this.qvaltxtTotalPlotArea.Caption = "Total plot area";
			this.qvaltxtTotalPlotArea.Location = new System.Drawing.Point(20, 92);
			this.qvaltxtTotalPlotArea.Margin1 = 110;
			this.qvaltxtTotalPlotArea.Margin2 = 170;
			this.qvaltxtTotalPlotArea.Name = "qvaltxtTotalPlotArea";
			this.qvaltxtTotalPlotArea.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtTotalPlotArea.TabIndex = 3;
			this.qvaltxtTotalPlotArea.TabStop = false;
			// 
			// grpOther
			// 
			this.grpOther.Controls.Add(this.qvaltxtPowerUpsSystem);
			this.grpOther.Controls.Add(this.qvaltxtPowerGeneration);
			this.grpOther.Controls.Add(this.qvaltxtPowerDistribution);
			this.grpOther.Controls.Add(this.qvaltxtUtilities);
			this.grpOther.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpOther.Location = new System.Drawing.Point(260, 106);
			this.grpOther.Name = "grpOther";
			this.grpOther.Size = new System.Drawing.Size(236, 120);
			this.grpOther.TabIndex = 4;
			this.grpOther.TabStop = false;
			this.grpOther.Text = "Other";
			// 
			// qvaltxtPowerUpsSystem
			// 
			this.qvaltxtPowerUpsSystem.Caption = "UPS system";
			this.qvaltxtPowerUpsSystem.Location = new System.Drawing.Point(12, 92);
			this.qvaltxtPowerUpsSystem.Margin1 = 110;
			this.qvaltxtPowerUpsSystem.Margin2 = 170;
			this.qvaltxtPowerUpsSystem.Name = "qvaltxtPowerUpsSystem";
			this.qvaltxtPowerUpsSystem.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtPowerUpsSystem.TabIndex = 4;
			this.qvaltxtPowerUpsSystem.TabStop = false;
			// 
			// qvaltxtPowerGeneration
			// 
			this.qvaltxtPowerGeneration.Caption = "Power generation";
			this.qvaltxtPowerGeneration.Location = new System.Drawing.Point(12, 43);
			this.qvaltxtPowerGeneration.Margin1 = 110;
			this.qvaltxtPowerGeneration.Margin2 = 170;
			this.qvaltxtPowerGeneration.Name = "qvaltxtPowerGeneration";
			this.qvaltxtPowerGeneration.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtPowerGeneration.TabIndex = 2;
			this.qvaltxtPowerGeneration.TabStop = false;
			// 
			// qvaltxtPowerDistribution
			// 
			this.qvaltxtPowerDistribution.Caption = "Power distribution";
			this.qvaltxtPowerDistribution.Location = new System.Drawing.Point(12, 67);
			this.qvaltxtPowerDistribution.Margin1 = 110;
			this.qvaltxtPowerDistribution.Margin2 = 170;
			this.qvaltxtPowerDistribution.Name = "qvaltxtPowerDistribution";
			this.qvaltxtPowerDistribution.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtPowerDistribution.TabIndex = 3;
			this.qvaltxtPowerDistribution.TabStop = false;
			// 
			// qvaltxtUtilities
			// 
			this.qvaltxtUtilities.Caption = "Utilities";
			this.qvaltxtUtilities.Location = new System.Drawing.Point(12, 19);
			this.qvaltxtUtilities.Margin1 = 110;
			this.qvaltxtUtilities.Margin2 = 170;
			this.qvaltxtUtilities.Name = "qvaltxtUtilities";
			this.qvaltxtUtilities.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtUtilities.TabIndex = 1;
			this.qvaltxtUtilities.TabStop = false;
			// 
			// grpStorage
			// 
			this.grpStorage.Controls.Add(this.qvaltxtStorageAtmospheric);
			this.grpStorage.Controls.Add(this.qvaltxtStoragePressurised);
			this.grpStorage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpStorage.Location = new System.Drawing.Point(8, 8);
			this.grpStorage.Name = "grpStorage";
			this.grpStorage.Size = new System.Drawing.Size(236, 68);
			this.grpStorage.TabIndex = 0;
			this.grpStorage.TabStop = false;
			this.grpStorage.Text = "Storage";
			// 
			// qvaltxtStorageAtmospheric
			// 
			this.qvaltxtStorageAtmospheric.Caption = "Atmospheric";
			this.qvaltxtStorageAtmospheric.Location = new System.Drawing.Point(12, 16);
			this.qvaltxtStorageAtmospheric.Margin1 = 110;
			this.qvaltxtStorageAtmospheric.Margin2 = 170;
			this.qvaltxtStorageAtmospheric.Name = "qvaltxtStorageAtmospheric";
			this.qvaltxtStorageAtmospheric.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtStorageAtmospheric.TabIndex = 0;
			this.qvaltxtStorageAtmospheric.TabStop = false;
			// 
			// qvaltxtStoragePressurised
			// 
			this.qvaltxtStoragePressurised.Caption = "Pressurised";
			this.qvaltxtStoragePressurised.Location = new System.Drawing.Point(12, 40);
			this.qvaltxtStoragePressurised.Margin1 = 110;
			this.qvaltxtStoragePressurised.Margin2 = 170;
			this.qvaltxtStoragePressurised.Name = "qvaltxtStoragePressurised";
			this.qvaltxtStoragePressurised.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtStoragePressurised.TabIndex = 1;
			this.qvaltxtStoragePressurised.TabStop = false;
			// 
			// grpExportPumping
			// 
			this.grpExportPumping.Controls.Add(this.qvaltxtPumpingOil);
			this.grpExportPumping.Controls.Add(this.qvaltxtPumpingNGL);
			this.grpExportPumping.Controls.Add(this.qvaltxtPumpingLPG);
			this.grpExportPumping.Controls.Add(this.qvaltxtPumpingGasoline);
			this.grpExportPumping.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpExportPumping.Location = new System.Drawing.Point(8, 82);
			this.grpExportPumping.Name = "grpExportPumping";
			this.grpExportPumping.Size = new System.Drawing.Size(236, 116);
			this.grpExportPumping.TabIndex = 1;
			this.grpExportPumping.TabStop = false;
			this.grpExportPumping.Text = "Export pumping";
			// 
			// qvaltxtPumpingOil
			// 
			this.qvaltxtPumpingOil.Caption = "Oil";
			this.qvaltxtPumpingOil.Location = new System.Drawing.Point(12, 16);
			this.qvaltxtPumpingOil.Margin1 = 110;
			this.qvaltxtPumpingOil.Margin2 = 170;
			this.qvaltxtPumpingOil.Name = "qvaltxtPumpingOil";
			this.qvaltxtPumpingOil.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtPumpingOil.TabIndex = 0;
			this.qvaltxtPumpingOil.TabStop = false;
			// 
			// qvaltxtPumpingNGL
			// 
			this.qvaltxtPumpingNGL.Caption = "NGL";
			this.qvaltxtPumpingNGL.Location = new System.Drawing.Point(12, 40);
			this.qvaltxtPumpingNGL.Margin1 = 110;
			this.qvaltxtPumpingNGL.Margin2 = 170;
			this.qvaltxtPumpingNGL.Name = "qvaltxtPumpingNGL";
			this.qvaltxtPumpingNGL.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtPumpingNGL.TabIndex = 1;
			this.qvaltxtPumpingNGL.TabStop = false;
			// 
			// qvaltxtPumpingLPG
			// 
			this.qvaltxtPumpingLPG.Caption = "LPG";
			this.qvaltxtPumpingLPG.Location = new System.Drawing.Point(12, 64);
			this.qvaltxtPumpingLPG.Margin1 = 110;
			this.qvaltxtPumpingLPG.Margin2 = 170;
			this.qvaltxtPumpingLPG.Name = "qvaltxtPumpingLPG";
			this.qvaltxtPumpingLPG.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtPumpingLPG.TabIndex = 2;
			this.qvaltxtPumpingLPG.TabStop = false;
			// 
			// qvaltxtPumpingGasoline
			// 
			this.qvaltxtPumpingGasoline.Caption = "Gasoline";
			this.qvaltxtPumpingGasoline.Location = new System.Drawing.Point(12, 88);
			this.qvaltxtPumpingGasoline.Margin1 = 110;
			this.qvaltxtPumpingGasoline.Margin2 = 170;
			this.qvaltxtPumpingGasoline.Name = "qvaltxtPumpingGasoline";
			this.qvaltxtPumpingGasoline.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtPumpingGasoline.TabIndex = 3;
			this.qvaltxtPumpingGasoline.TabStop = false;
			// 
			// grpMetering
			// 
			this.grpMetering.Controls.Add(this.qvaltxtMeteringLPG);
			this.grpMetering.Controls.Add(this.qvaltxtMeteringOil);
			this.grpMetering.Controls.Add(this.qvaltxtMeteringNGL);
			this.grpMetering.Controls.Add(this.qvaltxtMeteringGasoline);
			this.grpMetering.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMetering.Location = new System.Drawing.Point(8, 204);
			this.grpMetering.Name = "grpMetering";
			this.grpMetering.Size = new System.Drawing.Size(236, 116);
			this.grpMetering.TabIndex = 2;
			this.grpMetering.TabStop = false;
			this.grpMetering.Text = "Metering";
			// 
			// qvaltxtMeteringLPG
			// 
			this.qvaltxtMeteringLPG.Caption = "LPG";
			this.qvaltxtMeteringLPG.Location = new System.Drawing.Point(12, 64);
			this.qvaltxtMeteringLPG.Margin1 = 110;
			this.qvaltxtMeteringLPG.Margin2 = 170;
			this.qvaltxtMeteringLPG.Name = "qvaltxtMeteringLPG";
			this.qvaltxtMeteringLPG.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtMeteringLPG.TabIndex = 2;
			this.qvaltxtMeteringLPG.TabStop = false;
			// 
			// qvaltxtMeteringOil
			// 
			this.qvaltxtMeteringOil.Caption = "Oil";
			this.qvaltxtMeteringOil.Location = new System.Drawing.Point(12, 16);
			this.qvaltxtMeteringOil.Margin1 = 110;
			this.qvaltxtMeteringOil.Margin2 = 170;
			this.qvaltxtMeteringOil.Name = "qvaltxtMeteringOil";
			this.qvaltxtMeteringOil.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtMeteringOil.TabIndex = 0;
			this.qvaltxtMeteringOil.TabStop = false;
			// 
			// qvaltxtMeteringNGL
			// 
			this.qvaltxtMeteringNGL.Caption = "NGL";
			this.qvaltxtMeteringNGL.Location = new System.Drawing.Point(12, 40);
			this.qvaltxtMeteringNGL.Margin1 = 110;
			this.qvaltxtMeteringNGL.Margin2 = 170;
			this.qvaltxtMeteringNGL.Name = "qvaltxtMeteringNGL";
			this.qvaltxtMeteringNGL.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtMeteringNGL.TabIndex = 1;
			this.qvaltxtMeteringNGL.TabStop = false;
			// 
			// qvaltxtMeteringGasoline
			// 
			this.qvaltxtMeteringGasoline.Caption = "Gasoline";
			this.qvaltxtMeteringGasoline.Location = new System.Drawing.Point(12, 88);
			this.qvaltxtMeteringGasoline.Margin1 = 110;
			this.qvaltxtMeteringGasoline.Margin2 = 170;
			this.qvaltxtMeteringGasoline.Name = "qvaltxtMeteringGasoline";
			this.qvaltxtMeteringGasoline.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtMeteringGasoline.TabIndex = 3;
			this.qvaltxtMeteringGasoline.TabStop = false;
			// 
			// grpProductLoading
			// 
			this.grpProductLoading.Controls.Add(this.qvaltxtLoadingRoad);
			this.grpProductLoading.Controls.Add(this.qvaltxtLoadingMarine);
			this.grpProductLoading.Controls.Add(this.qvaltxtLoadingRail);
			this.grpProductLoading.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpProductLoading.Location = new System.Drawing.Point(260, 8);
			this.grpProductLoading.Name = "grpProductLoading";
			this.grpProductLoading.Size = new System.Drawing.Size(236, 92);
			this.grpProductLoading.TabIndex = 3;
			this.grpProductLoading.TabStop = false;
			this.grpProductLoading.Text = "Product loading";
			// 
			// qvaltxtLoadingRoad
			// 
			this.qvaltxtLoadingRoad.Caption = "Road";
			this.qvaltxtLoadingRoad.Location = new System.Drawing.Point(12, 16);
			this.qvaltxtLoadingRoad.Margin1 = 110;
			this.qvaltxtLoadingRoad.Margin2 = 170;
			this.qvaltxtLoadingRoad.Name = "qvaltxtLoadingRoad";
			this.qvaltxtLoadingRoad.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtLoadingRoad.TabIndex = 0;
			this.qvaltxtLoadingRoad.TabStop = false;
			// 
			// qvaltxtLoadingMarine
			// 
			this.qvaltxtLoadingMarine.Caption = "Marine";
			this.qvaltxtLoadingMarine.Location = new System.Drawing.Point(12, 64);
			this.qvaltxtLoadingMarine.Margin1 = 110;
			this.qvaltxtLoadingMarine.Margin2 = 170;
			this.qvaltxtLoadingMarine.Name = "qvaltxtLoadingMarine";
			this.qvaltxtLoadingMarine.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtLoadingMarine.TabIndex = 2;
			this.qvaltxtLoadingMarine.TabStop = false;
			// 
			// qvaltxtLoadingRail
			// 
			this.qvaltxtLoadingRail.Caption = "Rail";
			this.qvaltxtLoadingRail.Location = new System.Drawing.Point(12, 40);
			this.qvaltxtLoadingRail.Margin1 = 110;
			this.qvaltxtLoadingRail.Margin2 = 170;
			this.qvaltxtLoadingRail.Name = "qvaltxtLoadingRail";
			this.qvaltxtLoadingRail.Size = new System.Drawing.Size(212, 24);
			this.qvaltxtLoadingRail.TabIndex = 1;
			this.qvaltxtLoadingRail.TabStop = false;
			// 
			// frmCivils
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(506, 499);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "frmCivils";
			this.Text = "Civils plot area";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpPlotArea.ResumeLayout(false);
			this.grpOther.ResumeLayout(false);
			this.grpStorage.ResumeLayout(false);
			this.grpExportPumping.ResumeLayout(false);
			this.grpMetering.ResumeLayout(false);
			this.grpProductLoading.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion


		/// LockStatusChanged event handler for TotalPlotArea.
		/// <param name="sender">Generic object that fired the event.</param>
		/// <param name="e">Automatically generated by VS .NET generated code.</param>
		private void qvalcntMain_LockStatusChanged(object sender, System.EventArgs e)
		{
			// Only a control whose value has just been unlocked triggers work. A locked value
			// keeps what the user entered, so nothing needs recalculating. Senders that are not
			// QValueControls are ignored.
			QValueControl c = sender as QValueControl;
			// The null test comes first, so the && short-circuits before QValue is read for a
			// sender that is not a QValueControl.
			if (null != c && !c.QValue.IsLocked)
			{
				// Recalculate before refreshing, otherwise the controls would redisplay the old
				// results.
				_TerminalCivilsTE.Calculate();
				// The whole container is refreshed, not just c, so all twenty-one boxes redisplay
				// whatever Calculate produced, including boxes other than the one that was
				// unlocked.
				qvalcntMain.RefreshValues();
			}
		}
	}
}
