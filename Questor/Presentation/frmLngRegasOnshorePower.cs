/*
 * Shows and edits the power settings of an LNG regas onshore sub-component. The constructor keeps
 * the sub-component under two types, lays out the designer controls, then binds each requirement
 * box, the generation-type radio group and the shared generation and UPS controls to entries in
 * the sub-component's property set. When any value or lock status in the main value container
 * changes, the UPS control re-reads its values so it follows edits made elsewhere on the form.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for frmLngRegasOnshorePower.
	/// </summary>
	public class frmLngRegasOnshorePower : frmQValueSubComponentBase
	{
		/// <summary>
		/// Holds the same object as _LngPowerTE; this typed reference reaches
		/// PowerGenerationAndDistribution and its UpsSystem.
		/// </summary>
		private LngRegasOnshorePower _LngPower;
		/// <summary>
		/// Filled by a direct cast in the constructor, so a sub-component that does not implement
		/// IQTechnicalEngine makes construction throw InvalidCastException.
		/// </summary>
		private IQTechnicalEngine _LngPowerTE;
		private FixedGroupBox grpEmergencyPower;
		private QValueTextBox qvaltxtEmergencyPower;
		private FixedGroupBox grpPowerRequirements;
		private QValueTextBox qvaltxtRequirementLpgPumps;
		private QValueTextBox qvaltxtRequirementNglPumps;
		private QValueTextBox qvaltxtRequirementSeawaterLiftPumps;
		private Label lblVapourisation;
		private Label lblLiquidsExport;
		private QValueTextBox qvaltxtRequirementStabiliser;
		private QValueTextBox qvaltxtRequirementDeethaniser;
		private QValueTextBox qvaltxtRequirementDemethaniser;
		private QValueTextBox qvaltxtRequirementGasolinePumps;
		private QValueTextBox qvaltxtRequirementHpLngPumps;
		private QValueTextBox qvaltxtRequirementMpLngPumps;
		private QValueTextBox qvaltxtRequirementLpLngPumps;
		private QValueTextBox qvaltxtRequirementVapourHandlers;
		private QValueTextBox qvaltxtRequirementVapourReturnBlowers;
		private Label lblLNGProcessing;
		private Label lblLngPumping;
		private Label lblVapourHandling;
		private Label label1;
		private QValueTextBox qvaltxtBaseLoad;
		private QValueTextBox qvaltxtRequirementUtilities;
		private QValueTextBox qvaltxtRequirementControlAndComms;
		private QValueTextBox qvaltxtRequirementAirSeparator;
		private System.Windows.Forms.GroupBox grpSeparatorRequirement;
		private QValueTextBox qvaltxtRequirementTotalDemand;
		private PowerSharedControl GenerationAndDistribution;
		private UpsControl upsControl1;
		private FixedGroupBox grpGenerationChoice;
		private QValueRadioButton qvalradPowerGenerationType;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		// You cannot use this default constructor
		private frmLngRegasOnshorePower()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			PositionCommandButtons();
		}
		/// <summary>
		/// InitializeComponent must run first, because every control field used below is created
		/// there.
		/// </summary>
		public frmLngRegasOnshorePower(LngRegasOnshorePower subComponent, QFieldDevComponent component)
			: base(subComponent, component)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_LngPower = subComponent;
			_LngPowerTE = (IQTechnicalEngine)subComponent;
			ComponentForSynchronisation = (IRecalculable)_LngPower;

			PositionCommandButtons();

			// Reads properties through _LngPowerTE, so it must come after the assignments above.
			this.InitializeQValueControls();
			this.upsControl1.ComponentForSynchronisation = _LngPower.PowerGenerationAndDistribution.UpsSystem;
		}

	    private void PositionCommandButtons()
		{
			// Cancel sits 12 px in from the right edge and OK 6 px left of Cancel; with Width 700
			// and 75-wide buttons, Cancel.Left = 700 - 75 - 12 = 613 and OK.Left = 613 - 75 - 6 =
			// 532. This replaces the designer positions of 1669 and 1748, which lie outside the
			// 679-wide client area.
			this.cmdCancel.Left = this.Width - this.cmdCancel.Width - 12;
			this.cmdOK.Left = this.cmdCancel.Left - this.cmdOK.Width - 6;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// InitializeComponent never assigns components, so this check keeps Dispose from
				// dereferencing null.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Questor Value Controls

        private void InitializeQValueControls()
        {
            // Property keys do not always match the control names: the Lp, Mp and Hp LNG pump
            // boxes read the in-tank, processing-feed and send-out requirements, and the vapour
            // handler box reads RequirementLngVapourHandlers.
            QProperties qValues = _LngPowerTE.Properties;

            ListDictionary powerTypes = SharedListsUI.UIPowerGenerationTypesEn();
            QValue selectedPowerType = qValues["PowerGenerationType"];
            // The shared list supplies the options, and selectedPowerType is the value the buttons
            // are bound to.
            qvalradPowerGenerationType.DimensionQRadioButton(powerTypes, 2, 1, 185, 20, 170, 20, selectedPowerType);

            qvaltxtRequirementVapourReturnBlowers.QValue = qValues["RequirementVapourReturnBlowers"];
            qvaltxtRequirementVapourHandlers.QValue = qValues["RequirementLngVapourHandlers"];
            qvaltxtRequirementLpLngPumps.QValue = qValues["RequirementInTankLngPumps"];
            qvaltxtRequirementMpLngPumps.QValue = qValues["RequirementProcessingFeedLngPumps"];
            qvaltxtRequirementHpLngPumps.QValue = qValues["RequirementSendOutLngPumps"];
            qvaltxtRequirementNglPumps.QValue = qValues["RequirementNglPumps"];
            qvaltxtRequirementLpgPumps.QValue = qValues["RequirementLpgPumps"];
            qvaltxtRequirementGasolinePumps.QValue = qValues["RequirementGasolinePumps"];
            qvaltxtRequirementAirSeparator.QValue = qValues["RequirementAirSeparator"];
            qvaltxtRequirementDemethaniser.QValue = qValues["RequirementDemethaniser"];
            qvaltxtRequirementDeethaniser.QValue = qValues["RequirementDeethaniser"];
            qvaltxtRequirementStabiliser.QValue = qValues["RequirementStabiliser"];
            qvaltxtRequirementSeawaterLiftPumps.QValue = qValues["RequirementSeawaterLiftPumps"];
            qvaltxtRequirementControlAndComms.QValue = qValues["RequirementControlAndComms"];
            qvaltxtRequirementUtilities.QValue = qValues["RequirementUtilities"];        
            qvaltxtBaseLoad.QValue = qValues["BaseLoad"];
            qvaltxtRequirementTotalDemand.QValue = qValues["RequirementTotalDemand"];
            qvaltxtEmergencyPower.QValue = qValues["EmergencyPower"];

            // The generation control binds to the nested generation-and-distribution object, and
            // the UPS control binds to that object's UpsSystem child.
            GenerationAndDistribution.ComponentForSynchronisation = _LngPower.PowerGenerationAndDistribution;
            upsControl1.ComponentForSynchronisation = _LngPower.PowerGenerationAndDistribution.UpsSystem;            
        }

		#endregion Questor Value Controls
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpEmergencyPower = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtEmergencyPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpPowerRequirements = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.grpSeparatorRequirement = new System.Windows.Forms.GroupBox();
			this.qvaltxtRequirementTotalDemand = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRequirementAirSeparator = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtBaseLoad = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRequirementUtilities = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRequirementControlAndComms = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.qvaltxtRequirementLpgPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRequirementNglPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRequirementSeawaterLiftPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblVapourisation = new System.Windows.Forms.Label();
			this.lblLiquidsExport = new System.Windows.Forms.Label();
			this.qvaltxtRequirementStabiliser = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRequirementDeethaniser = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRequirementDemethaniser = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRequirementGasolinePumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRequirementHpLngPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRequirementMpLngPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRequirementLpLngPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRequirementVapourHandlers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRequirementVapourReturnBlowers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblLNGProcessing = new System.Windows.Forms.Label();
			this.lblLngPumping = new System.Windows.Forms.Label();
			this.lblVapourHandling = new System.Windows.Forms.Label();
			this.upsControl1 = new RalnoTo.Questor.Presentation.UpsControl();
			this.GenerationAndDistribution = new RalnoTo.Questor.Presentation.PowerSharedControl();
			this.grpGenerationChoice = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvalradPowerGenerationType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpEmergencyPower.SuspendLayout();
			this.grpPowerRequirements.SuspendLayout();
			this.grpGenerationChoice.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.upsControl1);
			this.qvalcntMain.Controls.Add(this.GenerationAndDistribution);
			this.qvalcntMain.Controls.Add(this.grpPowerRequirements);
			this.qvalcntMain.Controls.Add(this.grpEmergencyPower);
			this.qvalcntMain.Controls.Add(this.grpGenerationChoice);
			this.qvalcntMain.Margin = new System.Windows.Forms.Padding(2);
			this.qvalcntMain.Size = new System.Drawing.Size(679, 632);
			this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
			this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 632);
			this.pnlButtons.Size = new System.Drawing.Size(679, 47);
			this.pnlButtons.TabIndex = 1;
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(1669, 12);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(1748, 12);
			// 
			// grpEmergencyPower
			// 
			this.grpEmergencyPower.Controls.Add(this.qvaltxtEmergencyPower);
			this.grpEmergencyPower.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpEmergencyPower.Location = new System.Drawing.Point(342, 8);
			this.grpEmergencyPower.Name = "grpEmergencyPower";
			this.grpEmergencyPower.Size = new System.Drawing.Size(326, 48);
			this.grpEmergencyPower.TabIndex = 1;
			this.grpEmergencyPower.TabStop = false;
			// 
			// qvaltxtEmergencyPower
			// 
			this.qvaltxtEmergencyPower.Caption = "Emergency power";
			this.qvaltxtEmergencyPower.Location = new System.Drawing.Point(8, 16);
			this.qvaltxtEmergencyPower.Margin1 = 185;
			this.qvaltxtEmergencyPower.Margin2 = 260;
			this.qvaltxtEmergencyPower.Name = "qvaltxtEmergencyPower";
			this.qvaltxtEmergencyPower.Size = new System.Drawing.Size(301, 24);
			this.qvaltxtEmergencyPower.TabIndex = 0;
			this.qvaltxtEmergencyPower.TabStop = false;
			// 
			// grpPowerRequirements
			// 
			this.grpPowerRequirements.Controls.Add(this.grpSeparatorRequirement);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementTotalDemand);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementAirSeparator);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtBaseLoad);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementUtilities);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementControlAndComms);
			this.grpPowerRequirements.Controls.Add(this.label1);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementLpgPumps);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementNglPumps);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementSeawaterLiftPumps);
			this.grpPowerRequirements.Controls.Add(this.lblVapourisation);
			this.grpPowerRequirements.Controls.Add(this.lblLiquidsExport);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementStabiliser);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementDeethaniser);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementDemethaniser);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementGasolinePumps);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementHpLngPumps);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementMpLngPumps);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementLpLngPumps);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementVapourHandlers);
			this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementVapourReturnBlowers);
			this.grpPowerRequirements.Controls.Add(this.lblLNGProcessing);
			this.grpPowerRequirements.Controls.Add(this.lblLngPumping);
			this.grpPowerRequirements.Controls.Add(this.lblVapourHandling);
			this.grpPowerRequirements.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpPowerRequirements.Location = new System.Drawing.Point(8, 8);
			this.grpPowerRequirements.Name = "grpPowerRequirements";
			this.grpPowerRequirements.Size = new System.Drawing.Size(328, 616);
			this.grpPowerRequirements.TabIndex = 0;
			this.grpPowerRequirements.TabStop = false;
			this.grpPowerRequirements.Text = "Power requirement";
			// 
			// grpSeparatorRequirement
			// 
			this.grpSeparatorRequirement.Location = new System.Drawing.Point(8, 564);
			this.grpSeparatorRequirement.Name = "grpSeparatorRequirement";
			this.grpSeparatorRequirement.Size = new System.Drawing.Size(304, 8);
			this.grpSeparatorRequirement.TabIndex = 23;
			this.grpSeparatorRequirement.TabStop = false;
			// 
			// qvaltxtRequirementTotalDemand
			// 
			this.qvaltxtRequirementTotalDemand.Caption = "Total demand";
			this.qvaltxtRequirementTotalDemand.Location = new System.Drawing.Point(24, 582);
			this.qvaltxtRequirementTotalDemand.Name = "qvaltxtRequirementTotalDemand";
			this.qvaltxtRequirementTotalDemand.ReadOnly = true;
			this.qvaltxtRequirementTotalDemand.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementTotalDemand.TabIndex = 24;
			this.qvaltxtRequirementTotalDemand.TabStop = false;
			// 
			// qvaltxtRequirementAirSeparator
			// 
			this.qvaltxtRequirementAirSeparator.Caption = "Air separation unit";
			this.qvaltxtRequirementAirSeparator.Location = new System.Drawing.Point(24, 42);
			this.qvaltxtRequirementAirSeparator.Name = "qvaltxtRequirementAirSeparator";
			this.qvaltxtRequirementAirSeparator.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementAirSeparator.TabIndex = 1;
			this.qvaltxtRequirementAirSeparator.TabStop = false;
			// 
			// qvaltxtBaseLoad
			// 
			this.qvaltxtBaseLoad.Caption = "Base load";
			this.qvaltxtBaseLoad.Location = new System.Drawing.Point(8, 536);
			this.qvaltxtBaseLoad.Margin1 = 166;
			this.qvaltxtBaseLoad.Margin2 = 241;
			this.qvaltxtBaseLoad.Name = "qvaltxtBaseLoad";
			this.qvaltxtBaseLoad.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtBaseLoad.TabIndex = 22;
			this.qvaltxtBaseLoad.TabStop = false;
			// 
			// qvaltxtRequirementUtilities
			// 
			this.qvaltxtRequirementUtilities.Caption = "Utilities";
			this.qvaltxtRequirementUtilities.Location = new System.Drawing.Point(24, 498);
			this.qvaltxtRequirementUtilities.Name = "qvaltxtRequirementUtilities";
			this.qvaltxtRequirementUtilities.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementUtilities.TabIndex = 21;
			this.qvaltxtRequirementUtilities.TabStop = false;
			// 
			// qvaltxtRequirementControlAndComms
			// 
			this.qvaltxtRequirementControlAndComms.Caption = "Control and comms";
			this.qvaltxtRequirementControlAndComms.Location = new System.Drawing.Point(24, 474);
			this.qvaltxtRequirementControlAndComms.Name = "qvaltxtRequirementControlAndComms";
			this.qvaltxtRequirementControlAndComms.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementControlAndComms.TabIndex = 19;
			this.qvaltxtRequirementControlAndComms.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 458);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 16);
			this.label1.TabIndex = 18;
			this.label1.Text = "Others";
			// 
			// qvaltxtRequirementLpgPumps
			// 
			this.qvaltxtRequirementLpgPumps.Caption = "LPG pumps";
			this.qvaltxtRequirementLpgPumps.Location = new System.Drawing.Point(24, 290);
			this.qvaltxtRequirementLpgPumps.Name = "qvaltxtRequirementLpgPumps";
			this.qvaltxtRequirementLpgPumps.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementLpgPumps.TabIndex = 11;
			this.qvaltxtRequirementLpgPumps.TabStop = false;
			// 
			// qvaltxtRequirementNglPumps
			// 
			this.qvaltxtRequirementNglPumps.Caption = "NGL pumps";
			this.qvaltxtRequirementNglPumps.Location = new System.Drawing.Point(24, 266);
			this.qvaltxtRequirementNglPumps.Name = "qvaltxtRequirementNglPumps";
			this.qvaltxtRequirementNglPumps.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementNglPumps.TabIndex = 10;
			this.qvaltxtRequirementNglPumps.TabStop = false;
			// 
			// qvaltxtRequirementSeawaterLiftPumps
			// 
			this.qvaltxtRequirementSeawaterLiftPumps.Caption = "Seawater lift pumps";
			this.qvaltxtRequirementSeawaterLiftPumps.Location = new System.Drawing.Point(24, 434);
			this.qvaltxtRequirementSeawaterLiftPumps.Name = "qvaltxtRequirementSeawaterLiftPumps";
			this.qvaltxtRequirementSeawaterLiftPumps.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementSeawaterLiftPumps.TabIndex = 17;
			this.qvaltxtRequirementSeawaterLiftPumps.TabStop = false;
			// 
			// lblVapourisation
			// 
			this.lblVapourisation.Location = new System.Drawing.Point(8, 410);
			this.lblVapourisation.Name = "lblVapourisation";
			this.lblVapourisation.Size = new System.Drawing.Size(128, 16);
			this.lblVapourisation.TabIndex = 16;
			this.lblVapourisation.Text = "Vapourisation";
			// 
			// lblLiquidsExport
			// 
			this.lblLiquidsExport.Location = new System.Drawing.Point(8, 242);
			this.lblLiquidsExport.Name = "lblLiquidsExport";
			this.lblLiquidsExport.Size = new System.Drawing.Size(128, 16);
			this.lblLiquidsExport.TabIndex = 9;
			this.lblLiquidsExport.Text = "Liquids export";
			// 
			// qvaltxtRequirementStabiliser
			// 
			this.qvaltxtRequirementStabiliser.Caption = "Stabiliser";
			this.qvaltxtRequirementStabiliser.Location = new System.Drawing.Point(24, 114);
			this.qvaltxtRequirementStabiliser.Name = "qvaltxtRequirementStabiliser";
			this.qvaltxtRequirementStabiliser.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementStabiliser.TabIndex = 4;
			this.qvaltxtRequirementStabiliser.TabStop = false;
			// 
			// qvaltxtRequirementDeethaniser
			// 
			this.qvaltxtRequirementDeethaniser.Caption = "Deethaniser";
			this.qvaltxtRequirementDeethaniser.Location = new System.Drawing.Point(24, 90);
			this.qvaltxtRequirementDeethaniser.Name = "qvaltxtRequirementDeethaniser";
			this.qvaltxtRequirementDeethaniser.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementDeethaniser.TabIndex = 3;
			this.qvaltxtRequirementDeethaniser.TabStop = false;
			// 
			// qvaltxtRequirementDemethaniser
			// 
			this.qvaltxtRequirementDemethaniser.Caption = "Demethaniser";
			this.qvaltxtRequirementDemethaniser.Location = new System.Drawing.Point(24, 66);
			this.qvaltxtRequirementDemethaniser.Name = "qvaltxtRequirementDemethaniser";
			this.qvaltxtRequirementDemethaniser.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementDemethaniser.TabIndex = 2;
			this.qvaltxtRequirementDemethaniser.TabStop = false;
			// 
			// qvaltxtRequirementGasolinePumps
			// 
			this.qvaltxtRequirementGasolinePumps.Caption = "Gasoline pumps";
			this.qvaltxtRequirementGasolinePumps.Location = new System.Drawing.Point(24, 314);
			this.qvaltxtRequirementGasolinePumps.Name = "qvaltxtRequirementGasolinePumps";
			this.qvaltxtRequirementGasolinePumps.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementGasolinePumps.TabIndex = 12;
			this.qvaltxtRequirementGasolinePumps.TabStop = false;
			// 
			// qvaltxtRequirementHpLngPumps
			// 
			this.qvaltxtRequirementHpLngPumps.Caption = "Send out";
			this.qvaltxtRequirementHpLngPumps.Location = new System.Drawing.Point(24, 218);
			this.qvaltxtRequirementHpLngPumps.Name = "qvaltxtRequirementHpLngPumps";
			this.qvaltxtRequirementHpLngPumps.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementHpLngPumps.TabIndex = 8;
			this.qvaltxtRequirementHpLngPumps.TabStop = false;
			// 
			// qvaltxtRequirementMpLngPumps
			// 
			this.qvaltxtRequirementMpLngPumps.Caption = "LNG processing feed";
			this.qvaltxtRequirementMpLngPumps.Location = new System.Drawing.Point(24, 194);
			this.qvaltxtRequirementMpLngPumps.Name = "qvaltxtRequirementMpLngPumps";
			this.qvaltxtRequirementMpLngPumps.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementMpLngPumps.TabIndex = 7;
			this.qvaltxtRequirementMpLngPumps.TabStop = false;
			// 
			// qvaltxtRequirementLpLngPumps
			// 
			this.qvaltxtRequirementLpLngPumps.Caption = "In-tank";
			this.qvaltxtRequirementLpLngPumps.Location = new System.Drawing.Point(24, 170);
			this.qvaltxtRequirementLpLngPumps.Name = "qvaltxtRequirementLpLngPumps";
			this.qvaltxtRequirementLpLngPumps.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementLpLngPumps.TabIndex = 6;
			this.qvaltxtRequirementLpLngPumps.TabStop = false;
			// 
			// qvaltxtRequirementVapourHandlers
			// 
			this.qvaltxtRequirementVapourHandlers.Caption = "Vapour handlers";
			this.qvaltxtRequirementVapourHandlers.Location = new System.Drawing.Point(24, 362);
			this.qvaltxtRequirementVapourHandlers.Name = "qvaltxtRequirementVapourHandlers";
			this.qvaltxtRequirementVapourHandlers.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementVapourHandlers.TabIndex = 14;
			this.qvaltxtRequirementVapourHandlers.TabStop = false;
			// 
			// qvaltxtRequirementVapourReturnBlowers
			// 
			this.qvaltxtRequirementVapourReturnBlowers.Caption = "Vapour return blowers";
			this.qvaltxtRequirementVapourReturnBlowers.Location = new System.Drawing.Point(24, 386);
			this.qvaltxtRequirementVapourReturnBlowers.Name = "qvaltxtRequirementVapourReturnBlowers";
			this.qvaltxtRequirementVapourReturnBlowers.Size = new System.Drawing.Size(296, 24);
			this.qvaltxtRequirementVapourReturnBlowers.TabIndex = 15;
			this.qvaltxtRequirementVapourReturnBlowers.TabStop = false;
			// 
			// lblLNGProcessing
			// 
			this.lblLNGProcessing.Location = new System.Drawing.Point(8, 22);
			this.lblLNGProcessing.Name = "lblLNGProcessing";
			this.lblLNGProcessing.Size = new System.Drawing.Size(128, 16);
			this.lblLNGProcessing.TabIndex = 0;
			this.lblLNGProcessing.Text = "LNG processing";
			// 
			// lblLngPumping
			// 
			this.lblLngPumping.Location = new System.Drawing.Point(8, 146);
			this.lblLngPumping.Name = "lblLngPumping";
			this.lblLngPumping.Size = new System.Drawing.Size(144, 16);
			this.lblLngPumping.TabIndex = 5;
			this.lblLngPumping.Text = "LNG pumping";
			// 
			// lblVapourHandling
			// 
			this.lblVapourHandling.Location = new System.Drawing.Point(8, 338);
			this.lblVapourHandling.Name = "lblVapourHandling";
			this.lblVapourHandling.Size = new System.Drawing.Size(128, 16);
			this.lblVapourHandling.TabIndex = 13;
			this.lblVapourHandling.Text = "Vapour handling";
			// 
			// upsControl1
			// 
			this.upsControl1.Location = new System.Drawing.Point(342, 514);
			this.upsControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.upsControl1.Name = "upsControl1";
			this.upsControl1.Size = new System.Drawing.Size(329, 140);
			this.upsControl1.TabIndex = 4;
			// 
			// GenerationAndDistribution
			// 
			this.GenerationAndDistribution.Location = new System.Drawing.Point(342, 98);
			this.GenerationAndDistribution.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.GenerationAndDistribution.Name = "GenerationAndDistribution";
			this.GenerationAndDistribution.Size = new System.Drawing.Size(329, 533);
			this.GenerationAndDistribution.TabIndex = 3;
			// 
			// grpGenerationChoice
			// 
			this.grpGenerationChoice.Controls.Add(this.qvalradPowerGenerationType);
			this.grpGenerationChoice.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpGenerationChoice.Location = new System.Drawing.Point(342, 58);
			this.grpGenerationChoice.Name = "grpGenerationChoice";
			this.grpGenerationChoice.Size = new System.Drawing.Size(326, 40);
			this.grpGenerationChoice.TabIndex = 2;
			this.grpGenerationChoice.TabStop = false;
			// 
			// qvalradPowerGenerationType
			// 
			this.qvalradPowerGenerationType.Location = new System.Drawing.Point(8, 12);
			this.qvalradPowerGenerationType.Name = "qvalradPowerGenerationType";
			this.qvalradPowerGenerationType.Size = new System.Drawing.Size(310, 24);
			this.qvalradPowerGenerationType.TabIndex = 0;
			// 
			// frmLngRegasOnshorePower
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(679, 679);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "frmLngRegasOnshorePower";
			this.Text = "Power";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpEmergencyPower.ResumeLayout(false);
			this.grpPowerRequirements.ResumeLayout(false);
			this.grpGenerationChoice.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Wired to qvalcntMain in InitializeComponent, so it runs for value changes from any
		/// control in the main container.
		/// </summary>
		private void qvalcntMain_ValueChanged(object sender, System.EventArgs e)
		{
			RefreshPowerControlDependents();
		}

		private void qvalcntMain_LockStatusChanged(object sender, System.EventArgs e)
		{
			RefreshPowerControlDependents();
		}

        /// <summary>
        /// Refreshes only the UPS control. It is public, so code outside the form can also call it.
        /// </summary>
        public void RefreshPowerControlDependents() {
            upsControl1.RefreshValues();
        }

	}
}
