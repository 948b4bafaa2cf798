/*
 * A Windows Forms dialog for editing a terminal's utilities sub-component, where each utility row
 * pairs a checkbox bound to an "...Present" property with a text box bound to an "...Weight"
 * property, arranged in a process support group and a general group. The public constructor first
 * builds the layout with every QValue null, then stores the sub-component and binds each control
 * to a named entry of its Properties collection.
 */
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.TerminalUI
{
	public class frmUtilities : frmQValueSubComponentBase
	{
		/// <summary>
		/// Holds the same object as _TerminalUtilitiesTE, but typed as the sub-component so it can
		/// be handed to the base form.
		/// </summary>
		private TerminalUtilities _TerminalUtilities;
		/// <summary>
		/// Holds the same object viewed as IQTechnicalEngine, which is what supplies the Properties
		/// lookup used for binding.
		/// </summary>
		private IQTechnicalEngine _TerminalUtilitiesTE;

		#region Questor Constructors

		/// <summary>
		/// Only builds the layout; nothing is bound, so every control keeps the null QValue set in
		/// InitializeComponent.
		/// </summary>
		frmUtilities()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		public frmUtilities(TerminalUtilities SubComponent, Terminal Component)
			: base(SubComponent, Component)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Both fields must be assigned before InitializeQValueControls, which reads them both.
			_TerminalUtilities = SubComponent;
			_TerminalUtilitiesTE = SubComponent;
			// Must run after InitializeComponent, because the controls it binds do not exist
			// before then.
			InitializeQValueControls();

		}
	
		#endregion

		#region QValueControl initialisation
		private void InitializeQValueControls()
		{
			ComponentForSynchronisation = _TerminalUtilities;
			QProperties p = _TerminalUtilitiesTE.Properties;
			// Keys are looked up by string, and some do not match the control names: ReliefFlare
			// binds to "Flare..." and ChemicalStorage binds to "Chemicals...".
			qvaltxtFuelGas.QValue = p["FuelGasWeight"];
			qvalchkFuelGas.QValue = p["FuelGasPresent"];
			qvaltxtReliefFlare.QValue = p["FlareWeight"];
			qvalchkReliefFlare.QValue = p["FlarePresent"];
			qvaltxtClosedDrains.QValue = p["ClosedDrainsWeight"];
			qvalchkClosedDrains.QValue = p["ClosedDrainsPresent"];
			qvaltxtOpenDrains.QValue = p["OpenDrainsWeight"];
			qvalchkOpenDrains.QValue = p["OpenDrainsPresent"];
			qvaltxtPlantAir.QValue = p["PlantAirWeight"];
			qvalchkPlantAir.QValue = p["PlantAirPresent"];
			qvaltxtInertGas.QValue = p["InertGasWeight"];
			qvalchkInertGas.QValue = p["InertGasPresent"];
			qvaltxtPlantWater.QValue = p["PlantWaterWeight"];
			qvalchkPlantWater.QValue = p["PlantWaterPresent"];
			qvaltxtPlantSteam.QValue = p["PlantSteamWeight"];
			qvalchkPlantSteam.QValue = p["PlantSteamPresent"];
			qvaltxtChemicalStorage.QValue = p["ChemicalsWeight"];
			qvalchkChemicalStorage.QValue = p["ChemicalsPresent"];
			qvaltxtDieselFuel.QValue = p["DieselFuelWeight"];
			qvalchkDieselFuel.QValue = p["DieselFuelPresent"];
			qvaltxtFirefighting.QValue = p["FirefightingWeight"];
			qvalchkFirefighting.QValue = p["FirefightingPresent"];
			qvaltxtOther.QValue = p["OtherWeight"];
			qvalchkOther.QValue = p["OtherPresent"];
		}
		#endregion

		#region QValueControls
		private GroupBox gbGeneral;
		private GroupBox gbProcessSupport;
		private QValueCheckBox qvalchkChemicalStorage;
		private QValueTextBox qvaltxtChemicalStorage;
		private QValueCheckBox qvalchkFuelGas;
		private QValueTextBox qvaltxtFuelGas;
		private QValueCheckBox qvalchkReliefFlare;
		private QValueTextBox qvaltxtReliefFlare;
		private QValueCheckBox qvalchkPlantWater;
		private QValueTextBox qvaltxtPlantWater;
		private QValueCheckBox qvalchkInertGas;
		private QValueTextBox qvaltxtInertGas;
		private QValueCheckBox qvalchkPlantAir;
		private QValueTextBox qvaltxtPlantAir;
		private QValueCheckBox qvalchkDieselFuel;
		private QValueTextBox qvaltxtDieselFuel;
		private QValueCheckBox qvalchkOpenDrains;
		private QValueTextBox qvaltxtOpenDrains;
		private QValueCheckBox qvalchkClosedDrains;
		private QValueTextBox qvaltxtClosedDrains;
		private QValueCheckBox qvalchkOther;
		private QValueTextBox qvaltxtOther;
		private QValueCheckBox qvalchkFirefighting;
		private QValueTextBox qvaltxtFirefighting;
		private QValueCheckBox qvalchkPlantSteam;
		private QValueTextBox qvaltxtPlantSteam;
		private Label lblProcWeight;
		private Label lblGeneralWeight;
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			// The base dispose still runs whether disposing is true or false.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required by the Windows Forms Designer
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbProcessSupport = new System.Windows.Forms.GroupBox();
			this.qvalchkChemicalStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtChemicalStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkFuelGas = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtFuelGas = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkReliefFlare = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtReliefFlare = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblProcWeight = new System.Windows.Forms.Label();
			this.gbGeneral = new System.Windows.Forms.GroupBox();
			this.qvalchkOther = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtOther = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkFirefighting = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtFirefighting = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkPlantSteam = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtPlantSteam = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkPlantWater = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtPlantWater = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkInertGas = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtInertGas = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkPlantAir = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtPlantAir = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkDieselFuel = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtDieselFuel = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkOpenDrains = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtOpenDrains = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkClosedDrains = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtClosedDrains = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblGeneralWeight = new System.Windows.Forms.Label();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.gbProcessSupport.SuspendLayout();
			this.gbGeneral.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.gbGeneral);
			this.qvalcntMain.Controls.Add(this.gbProcessSupport);
			this.qvalcntMain.Size = new System.Drawing.Size(375, 378);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 378);
			this.pnlButtons.Size = new System.Drawing.Size(375, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-152, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-73, 8);
			// 
			// gbProcessSupport
			// 
			this.gbProcessSupport.Controls.Add(this.qvalchkChemicalStorage);
			this.gbProcessSupport.Controls.Add(this.qvaltxtChemicalStorage);
			this.gbProcessSupport.Controls.Add(this.qvalchkFuelGas);
			this.gbProcessSupport.Controls.Add(this.qvaltxtFuelGas);
			this.gbProcessSupport.Controls.Add(this.qvalchkReliefFlare);
			this.gbProcessSupport.Controls.Add(this.qvaltxtReliefFlare);
			this.gbProcessSupport.Controls.Add(this.lblProcWeight);
			this.gbProcessSupport.Location = new System.Drawing.Point(10, 3);
			this.gbProcessSupport.Name = "gbProcessSupport";
			this.gbProcessSupport.Size = new System.Drawing.Size(356, 108);
			this.gbProcessSupport.TabIndex = 0;
			this.gbProcessSupport.TabStop = false;
			this.gbProcessSupport.Text = "Process support utilities";
			// 
			// qvalchkChemicalStorage
			// 
			this.qvalchkChemicalStorage.Caption = "";
			this.qvalchkChemicalStorage.Location = new System.Drawing.Point(11, 80);
			this.qvalchkChemicalStorage.Name = "qvalchkChemicalStorage";
			this.qvalchkChemicalStorage.QValue = null;
			this.qvalchkChemicalStorage.Size = new System.Drawing.Size(44, 18);
			this.qvalchkChemicalStorage.TabIndex = 5;
			// 
			// qvaltxtChemicalStorage
			// 
			this.qvaltxtChemicalStorage.Caption = "Chemical injection and storage";
			this.qvaltxtChemicalStorage.Location = new System.Drawing.Point(61, 80);
			this.qvaltxtChemicalStorage.Margin1 = 180;
			this.qvaltxtChemicalStorage.Margin2 = 255;
			this.qvaltxtChemicalStorage.Name = "qvaltxtChemicalStorage";
			this.qvaltxtChemicalStorage.QValue = null;
			this.qvaltxtChemicalStorage.Size = new System.Drawing.Size(286, 20);
			this.qvaltxtChemicalStorage.TabIndex = 6;
			// 
			// qvalchkFuelGas
			// 
			this.qvalchkFuelGas.Caption = "";
			this.qvalchkFuelGas.Location = new System.Drawing.Point(11, 55);
			this.qvalchkFuelGas.Name = "qvalchkFuelGas";
			this.qvalchkFuelGas.QValue = null;
			this.qvalchkFuelGas.Size = new System.Drawing.Size(44, 18);
			this.qvalchkFuelGas.TabIndex = 3;
			// 
			// qvaltxtFuelGas
			// 
			this.qvaltxtFuelGas.Caption = "Fuel gas";
			this.qvaltxtFuelGas.Location = new System.Drawing.Point(61, 55);
			this.qvaltxtFuelGas.Margin1 = 180;
			this.qvaltxtFuelGas.Margin2 = 255;
			this.qvaltxtFuelGas.Name = "qvaltxtFuelGas";
			this.qvaltxtFuelGas.QValue = null;
			this.qvaltxtFuelGas.Size = new System.Drawing.Size(286, 20);
			this.qvaltxtFuelGas.TabIndex = 4;
			// 
			// qvalchkReliefFlare
			// 
			this.qvalchkReliefFlare.Caption = "";
			this.qvalchkReliefFlare.Location = new System.Drawing.Point(11, 30);
			this.qvalchkReliefFlare.Name = "qvalchkReliefFlare";
			this.qvalchkReliefFlare.QValue = null;
			this.qvalchkReliefFlare.Size = new System.Drawing.Size(44, 18);
			this.qvalchkReliefFlare.TabIndex = 1;
			// 
			// qvaltxtReliefFlare
			// 
			this.qvaltxtReliefFlare.Caption = "Flare and vent";
			this.qvaltxtReliefFlare.Location = new System.Drawing.Point(61, 30);
			this.qvaltxtReliefFlare.Margin1 = 180;
			this.qvaltxtReliefFlare.Margin2 = 255;
			this.qvaltxtReliefFlare.Name = "qvaltxtReliefFlare";
			this.qvaltxtReliefFlare.QValue = null;
			this.qvaltxtReliefFlare.Size = new System.Drawing.Size(286, 20);
			this.qvaltxtReliefFlare.TabIndex = 2;
			// 
			// lblProcWeight
			// 
			this.lblProcWeight.Location = new System.Drawing.Point(245, 12);
			this.lblProcWeight.Name = "lblProcWeight";
			this.lblProcWeight.Size = new System.Drawing.Size(71, 18);
			this.lblProcWeight.TabIndex = 0;
			this.lblProcWeight.Text = "Weight";
			this.lblProcWeight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// gbGeneral
			// 
			this.gbGeneral.Controls.Add(this.qvalchkOther);
			this.gbGeneral.Controls.Add(this.qvaltxtOther);
			this.gbGeneral.Controls.Add(this.qvalchkFirefighting);
			this.gbGeneral.Controls.Add(this.qvaltxtFirefighting);
			this.gbGeneral.Controls.Add(this.qvalchkPlantSteam);
			this.gbGeneral.Controls.Add(this.qvaltxtPlantSteam);
			this.gbGeneral.Controls.Add(this.qvalchkPlantWater);
			this.gbGeneral.Controls.Add(this.qvaltxtPlantWater);
			this.gbGeneral.Controls.Add(this.qvalchkInertGas);
			this.gbGeneral.Controls.Add(this.qvaltxtInertGas);
			this.gbGeneral.Controls.Add(this.qvalchkPlantAir);
			this.gbGeneral.Controls.Add(this.qvaltxtPlantAir);
			this.gbGeneral.Controls.Add(this.qvalchkDieselFuel);
			this.gbGeneral.Controls.Add(this.qvaltxtDieselFuel);
			this.gbGeneral.Controls.Add(this.qvalchkOpenDrains);
			this.gbGeneral.Controls.Add(this.qvaltxtOpenDrains);
			this.gbGeneral.Controls.Add(this.qvalchkClosedDrains);
			this.gbGeneral.Controls.Add(this.qvaltxtClosedDrains);
			this.gbGeneral.Controls.Add(this.lblGeneralWeight);
			this.gbGeneral.Location = new System.Drawing.Point(10, 114);
			this.gbGeneral.Name = "gbGeneral";
			this.gbGeneral.Size = new System.Drawing.Size(356, 257);
			this.gbGeneral.TabIndex = 1;
			this.gbGeneral.TabStop = false;
			this.gbGeneral.Text = "General utilities";
			// 
			// qvalchkOther
			// 
			this.qvalchkOther.Caption = "";
			this.qvalchkOther.Location = new System.Drawing.Point(11, 230);
			this.qvalchkOther.Name = "qvalchkOther";
			this.qvalchkOther.QValue = null;
			this.qvalchkOther.Size = new System.Drawing.Size(44, 18);
			this.qvalchkOther.TabIndex = 17;
			// 
			// qvaltxtOther
			// 
			this.qvaltxtOther.Caption = "Other";
			this.qvaltxtOther.Location = new System.Drawing.Point(61, 230);
			this.qvaltxtOther.Margin1 = 180;
			this.qvaltxtOther.Margin2 = 255;
			this.qvaltxtOther.Name = "qvaltxtOther";
			this.qvaltxtOther.QValue = null;
			this.qvaltxtOther.Size = new System.Drawing.Size(281, 20);
			this.qvaltxtOther.TabIndex = 18;
			// 
			// qvalchkFirefighting
			// 
			this.qvalchkFirefighting.Caption = "";
			this.qvalchkFirefighting.Location = new System.Drawing.Point(11, 205);
			this.qvalchkFirefighting.Name = "qvalchkFirefighting";
			this.qvalchkFirefighting.QValue = null;
			this.qvalchkFirefighting.Size = new System.Drawing.Size(44, 18);
			this.qvalchkFirefighting.TabIndex = 15;
			// 
			// qvaltxtFirefighting
			// 
			this.qvaltxtFirefighting.Caption = "Firefighting";
			this.qvaltxtFirefighting.Location = new System.Drawing.Point(61, 205);
			this.qvaltxtFirefighting.Margin1 = 180;
			this.qvaltxtFirefighting.Margin2 = 255;
			this.qvaltxtFirefighting.Name = "qvaltxtFirefighting";
			this.qvaltxtFirefighting.QValue = null;
			this.qvaltxtFirefighting.Size = new System.Drawing.Size(281, 20);
			this.qvaltxtFirefighting.TabIndex = 16;
			// 
			// qvalchkPlantSteam
			// 
			this.qvalchkPlantSteam.Caption = "";
			this.qvalchkPlantSteam.Location = new System.Drawing.Point(11, 180);
			this.qvalchkPlantSteam.Name = "qvalchkPlantSteam";
			this.qvalchkPlantSteam.QValue = null;
			this.qvalchkPlantSteam.Size = new System.Drawing.Size(44, 18);
			this.qvalchkPlantSteam.TabIndex = 13;
			// 
			// qvaltxtPlantSteam
			// 
			this.qvaltxtPlantSteam.Caption = "Plant steam";
			this.qvaltxtPlantSteam.Location = new System.Drawing.Point(61, 180);
			this.qvaltxtPlantSteam.Margin1 = 180;
			this.qvaltxtPlantSteam.Margin2 = 255;
			this.qvaltxtPlantSteam.Name = "qvaltxtPlantSteam";
			this.qvaltxtPlantSteam.QValue = null;
			this.qvaltxtPlantSteam.Size = new System.Drawing.Size(281, 20);
			this.qvaltxtPlantSteam.TabIndex = 14;
			// 
			// qvalchkPlantWater
			// 
			this.qvalchkPlantWater.Caption = "";
			this.qvalchkPlantWater.Location = new System.Drawing.Point(10, 155);
			this.qvalchkPlantWater.Name = "qvalchkPlantWater";
			this.qvalchkPlantWater.QValue = null;
			this.qvalchkPlantWater.Size = new System.Drawing.Size(44, 18);
			this.qvalchkPlantWater.TabIndex = 11;
			// 
			// qvaltxtPlantWater
			// 
			this.qvaltxtPlantWater.Caption = "Plant water";
			this.qvaltxtPlantWater.Location = new System.Drawing.Point(61, 155);
			this.qvaltxtPlantWater.Margin1 = 180;
			this.qvaltxtPlantWater.Margin2 = 255;
			this.qvaltxtPlantWater.Name = "qvaltxtPlantWater";
			this.qvaltxtPlantWater.QValue = null;
			this.qvaltxtPlantWater.Size = new System.Drawing.Size(281, 20);
			this.qvaltxtPlantWater.TabIndex = 12;
			// 
			// qvalchkInertGas
			// 
			this.qvalchkInertGas.Caption = "";
			this.qvalchkInertGas.Location = new System.Drawing.Point(10, 130);
			this.qvalchkInertGas.Name = "qvalchkInertGas";
			this.qvalchkInertGas.QValue = null;
			this.qvalchkInertGas.Size = new System.Drawing.Size(44, 18);
			this.qvalchkInertGas.TabIndex = 9;
			// 
			// qvaltxtInertGas
			// 
			this.qvaltxtInertGas.Caption = "Inert gas";
			this.qvaltxtInertGas.Location = new System.Drawing.Point(61, 130);
			this.qvaltxtInertGas.Margin1 = 180;
			this.qvaltxtInertGas.Margin2 = 255;
			this.qvaltxtInertGas.Name = "qvaltxtInertGas";
			this.qvaltxtInertGas.QValue = null;
			this.qvaltxtInertGas.Size = new System.Drawing.Size(281, 20);
			this.qvaltxtInertGas.TabIndex = 10;
			// 
			// qvalchkPlantAir
			// 
			this.qvalchkPlantAir.Caption = "";
			this.qvalchkPlantAir.Location = new System.Drawing.Point(11, 105);
			this.qvalchkPlantAir.Name = "qvalchkPlantAir";
			this.qvalchkPlantAir.QValue = null;
			this.qvalchkPlantAir.Size = new System.Drawing.Size(44, 18);
			this.qvalchkPlantAir.TabIndex = 7;
			// 
			// qvaltxtPlantAir
			// 
			this.qvaltxtPlantAir.Caption = "Instrument and plant air";
			this.qvaltxtPlantAir.Location = new System.Drawing.Point(61, 105);
			this.qvaltxtPlantAir.Margin1 = 180;
			this.qvaltxtPlantAir.Margin2 = 255;
			this.qvaltxtPlantAir.Name = "qvaltxtPlantAir";
			this.qvaltxtPlantAir.QValue = null;
			this.qvaltxtPlantAir.Size = new System.Drawing.Size(281, 20);
			this.qvaltxtPlantAir.TabIndex = 8;
			// 
			// qvalchkDieselFuel
			// 
			this.qvalchkDieselFuel.Caption = "";
			this.qvalchkDieselFuel.Location = new System.Drawing.Point(11, 80);
			this.qvalchkDieselFuel.Name = "qvalchkDieselFuel";
			this.qvalchkDieselFuel.QValue = null;
			this.qvalchkDieselFuel.Size = new System.Drawing.Size(44, 18);
			this.qvalchkDieselFuel.TabIndex = 5;
			// 
			// qvaltxtDieselFuel
			// 
			this.qvaltxtDieselFuel.Caption = "Diesel storage";
			this.qvaltxtDieselFuel.Location = new System.Drawing.Point(61, 80);
			this.qvaltxtDieselFuel.Margin1 = 180;
			this.qvaltxtDieselFuel.Margin2 = 255;
			this.qvaltxtDieselFuel.Name = "qvaltxtDieselFuel";
			this.qvaltxtDieselFuel.QValue = null;
			this.qvaltxtDieselFuel.Size = new System.Drawing.Size(281, 20);
			this.qvaltxtDieselFuel.TabIndex = 6;
			// 
			// qvalchkOpenDrains
			// 
			this.qvalchkOpenDrains.Caption = "";
			this.qvalchkOpenDrains.Location = new System.Drawing.Point(11, 55);
			this.qvalchkOpenDrains.Name = "qvalchkOpenDrains";
			this.qvalchkOpenDrains.QValue = null;
			this.qvalchkOpenDrains.Size = new System.Drawing.Size(44, 18);
			this.qvalchkOpenDrains.TabIndex = 3;
			// 
			// qvaltxtOpenDrains
			// 
			this.qvaltxtOpenDrains.Caption = "Open drains";
			this.qvaltxtOpenDrains.Location = new System.Drawing.Point(61, 55);
			this.qvaltxtOpenDrains.Margin1 = 180;
			this.qvaltxtOpenDrains.Margin2 = 255;
			this.qvaltxtOpenDrains.Name = "qvaltxtOpenDrains";
			this.qvaltxtOpenDrains.QValue = null;
			this.qvaltxtOpenDrains.Size = new System.Drawing.Size(281, 20);
			this.qvaltxtOpenDrains.TabIndex = 4;
			// 
			// qvalchkClosedDrains
			// 
			this.qvalchkClosedDrains.Caption = "";
			this.qvalchkClosedDrains.Location = new System.Drawing.Point(11, 30);
			this.qvalchkClosedDrains.Name = "qvalchkClosedDrains";
			this.qvalchkClosedDrains.QValue = null;
			this.qvalchkClosedDrains.Size = new System.Drawing.Size(44, 18);
			this.qvalchkClosedDrains.TabIndex = 1;
			// 
			// qvaltxtClosedDrains
			// 
			this.qvaltxtClosedDrains.Caption = "Closed drains";
			this.qvaltxtClosedDrains.Location = new System.Drawing.Point(61, 30);
			this.qvaltxtClosedDrains.Margin1 = 180;
			this.qvaltxtClosedDrains.Margin2 = 255;
			this.qvaltxtClosedDrains.Name = "qvaltxtClosedDrains";
			this.qvaltxtClosedDrains.QValue = null;
			this.qvaltxtClosedDrains.Size = new System.Drawing.Size(281, 20);
			this.qvaltxtClosedDrains.TabIndex = 2;
			// 
			// lblGeneralWeight
			// 
			this.lblGeneralWeight.Location = new System.Drawing.Point(250, 12);
			this.lblGeneralWeight.Name = "lblGeneralWeight";
			this.lblGeneralWeight.Size = new System.Drawing.Size(71, 18);
			this.lblGeneralWeight.TabIndex = 0;
			this.lblGeneralWeight.Text = "Weight";
			this.lblGeneralWeight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// frmUtilities
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(375, 416);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "frmUtilities";
			this.Text = "Utilities";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.gbProcessSupport.ResumeLayout(false);
			this.gbGeneral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}	
}
