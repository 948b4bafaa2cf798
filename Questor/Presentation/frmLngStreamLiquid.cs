/*
 * Shows the flow, state, composition and gas properties of one liquid LNG stream in a dialog built
 * on frmQValueSubComponentBase. The public constructor stores the stream under two views, its
 * concrete type and its IQTechnicalEngine interface, then right-aligns the command buttons and
 * binds the value boxes. Binding looks up each displayed property by key in the engine's
 * Properties collection and hands it to one QValueTextBox. The group caption takes the stream's
 * name. InitializeComponent must run first, because both button positioning and binding use the
 * controls and sizes it creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Read-only dialog for one liquid LNG stream; every value box is ReadOnly and bound to the
	/// stream's own property objects, so nothing here copies values back.
	/// </summary>
	internal class frmLngStreamLiquid:frmQValueSubComponentBase
	{
		/// <summary>
		/// The stream as its concrete type; supplies the group caption and is the object registered
		/// with the base dialog for synchronisation.
		/// </summary>
		private RalnoTo.Questor.Lng.LngProcessingStreamLiquid _LngStream;
        /// <summary>
        /// The same stream object seen through IQTechnicalEngine; only its Properties collection is
        /// read here.
        /// </summary>
        private IQTechnicalEngine _LngStreamTE;
        private RalnoTo.Questor.CoreUI.FixedGroupBox grpStream;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTemperature;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPressure;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMolWeight;
		private RalnoTo.Questor.CoreUI.FixedGroupBox grpGasProperties;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWobbeNumber;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtHigherHeatingValue;
		private RalnoTo.Questor.CoreUI.FixedGroupBox grpComposition;
		private System.Windows.Forms.Label lblInertsPercent;
		private System.Windows.Forms.Label lblC5Percent;
		private System.Windows.Forms.Label lblC4Percent;
		private System.Windows.Forms.Label lblC3Percent;
		private System.Windows.Forms.Label lblC2Percent;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtInertsPercent;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtC5PlusPercent;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtC4Percent;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtC3Percent;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtC2Percent;
		private System.Windows.Forms.Label lblC1Percent;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtC1Percent;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtFlowrateLiquid;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtFlowrateGas;
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Parameterless constructor for the Windows Forms designer; it binds no stream, so every
		/// value box keeps a null QValue.
		/// </summary>
		private frmLngStreamLiquid()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			// Overrides the designer's fixed button Locations (OK at 174, Cancel at 254) with
			// positions computed from the form width.
			PositionCommandButtons();
		}

        /// <summary>
        /// Initialisation for generic stream dialog
        /// </summary>
        /// <param name="Stream">Stream object to get information from and write information to.</param>
        public frmLngStreamLiquid(LngProcessingStreamLiquid Stream, QFieldDevComponent Component): base (Stream, Component)
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            _LngStream = Stream;
            // The stream must also implement IQTechnicalEngine; otherwise this cast throws
            // InvalidCastException before any control is bound.
            _LngStreamTE = (IQTechnicalEngine) Stream;
            PositionCommandButtons();
            // Must run after the stream fields are set, since binding reads _LngStream and
            // _LngStreamTE.
            InitializeQValueControls();
        }
		
		private void PositionCommandButtons()
		{
			// Right-aligns Cancel with a 12 pixel margin, then OK 6 pixels to its left; it reads
			// Width, so it must follow InitializeComponent.
			cmdCancel.Left = this.Width - cmdCancel.Width - 12;
			// Example: if Cancel is 75 wide and lands at Left 251, an OK 75 wide goes to 251 - 75
			// - 6 = 170.
			cmdOK.Left = cmdCancel.Left - cmdOK.Width - 6;
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, the managed container is left alone and only the base class
			// cleans up.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both cases, after the local container has been released.
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Binds each value box to a stream property by name; a name here must match the property
		/// key the stream defines exactly.
		/// </summary>
		private void InitializeQValueControls()
        {
            // Replaces the designer placeholder caption "Stream <n>".
            grpStream.Text = _LngStream.Name;
            // Every Items call below reads this one collection by key.
            QProperties Properties = _LngStreamTE.Properties;
            // Registers the stream with the base dialog for synchronisation before the boxes are
            // bound.
            base.ComponentForSynchronisation = _LngStream;

            // Liquid and gas flowrate are separate keys in the same liquid stream's collection.
            qvaltxtFlowrateLiquid.QValue = Properties.Items("FlowrateLiquid");
            qvaltxtFlowrateGas.QValue = Properties.Items("FlowrateGas");
            qvaltxtTemperature.QValue = Properties.Items("Temperature");
            qvaltxtPressure.QValue = Properties.Items("Pressure");
            qvaltxtMolWeight.QValue = Properties.Items("MolecularWeight");
            qvaltxtC1Percent.QValue = Properties.Items("CompositionCarbonC1Percent");
            qvaltxtC2Percent.QValue = Properties.Items("CompositionCarbonC2Percent");
            qvaltxtC3Percent.QValue = Properties.Items("CompositionCarbonC3Percent");
            qvaltxtC4Percent.QValue = Properties.Items("CompositionCarbonC4Percent");
            // The C5+ box is bound to the property named "CompositionCarbonC5Percent".
            qvaltxtC5PlusPercent.QValue = Properties.Items("CompositionCarbonC5Percent");
            qvaltxtInertsPercent.QValue = Properties.Items("CompositionInertsPercent");
            // Only this box and the Wobbe number box get a Precision of 5 decimal places in the
            // designer; the other boxes keep the control's default.
            qvaltxtHigherHeatingValue.QValue = Properties.Items("HigherHeatingValue");
            qvaltxtWobbeNumber.QValue = Properties.Items("WobbeNumber");           
        }
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Client area is 338 by 512: the value container takes the top 474 pixels and the 38 pixel
		/// button panel sits at y 474, so 474 + 38 = 512. Inside grpStream (height 464),
		/// Composition spans y 172 to 372 and Gas properties spans 376 to 456.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpStream = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.grpGasProperties = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtWobbeNumber = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtHigherHeatingValue = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpComposition = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.lblInertsPercent = new System.Windows.Forms.Label();
			this.lblC5Percent = new System.Windows.Forms.Label();
			this.lblC4Percent = new System.Windows.Forms.Label();
			this.lblC3Percent = new System.Windows.Forms.Label();
			this.lblC2Percent = new System.Windows.Forms.Label();
			this.qvaltxtInertsPercent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtC5PlusPercent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtC4Percent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtC3Percent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtC2Percent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblC1Percent = new System.Windows.Forms.Label();
			this.qvaltxtC1Percent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtFlowrateLiquid = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMolWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtFlowrateGas = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpStream.SuspendLayout();
			this.grpGasProperties.SuspendLayout();
			this.grpComposition.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpStream);
			this.qvalcntMain.Name = "qvalcntMain";
			this.qvalcntMain.Size = new System.Drawing.Size(338, 474);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 474);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(338, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(174, 8);
			this.cmdOK.Name = "cmdOK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(254, 8);
			this.cmdCancel.Name = "cmdCancel";
			// 
			// grpStream
			// 
			this.grpStream.Controls.Add(this.grpGasProperties);
			this.grpStream.Controls.Add(this.grpComposition);
			this.grpStream.Controls.Add(this.qvaltxtFlowrateLiquid);
			this.grpStream.Controls.Add(this.qvaltxtTemperature);
			this.grpStream.Controls.Add(this.qvaltxtPressure);
			this.grpStream.Controls.Add(this.qvaltxtMolWeight);
			this.grpStream.Controls.Add(this.qvaltxtFlowrateGas);
			this.grpStream.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpStream.Location = new System.Drawing.Point(4, 4);
			this.grpStream.Name = "grpStream";
			this.grpStream.Size = new System.Drawing.Size(328, 464);
			this.grpStream.TabIndex = 0;
			this.grpStream.TabStop = false;
			this.grpStream.Text = "Stream <n>";
			// 
			// grpGasProperties
			// 
			this.grpGasProperties.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.grpGasProperties.Controls.Add(this.qvaltxtWobbeNumber);
			this.grpGasProperties.Controls.Add(this.qvaltxtHigherHeatingValue);
			this.grpGasProperties.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpGasProperties.Location = new System.Drawing.Point(4, 376);
			this.grpGasProperties.Name = "grpGasProperties";
			this.grpGasProperties.Size = new System.Drawing.Size(320, 80);
			this.grpGasProperties.TabIndex = 6;
			this.grpGasProperties.TabStop = false;
			this.grpGasProperties.Text = "Gas properties";
			// 
			// qvaltxtWobbeNumber
			// 
			this.qvaltxtWobbeNumber.Caption = "Wobbe number";
			this.qvaltxtWobbeNumber.Location = new System.Drawing.Point(12, 48);
			this.qvaltxtWobbeNumber.Margin1 = 150;
			this.qvaltxtWobbeNumber.Margin2 = 225;
			this.qvaltxtWobbeNumber.Name = "qvaltxtWobbeNumber";
			this.qvaltxtWobbeNumber.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 5);
			this.qvaltxtWobbeNumber.QValue = null;
			this.qvaltxtWobbeNumber.ReadOnly = true;
			this.qvaltxtWobbeNumber.Size = new System.Drawing.Size(304, 24);
			this.qvaltxtWobbeNumber.TabIndex = 1;
			this.qvaltxtWobbeNumber.TabStop = false;
			// 
			// qvaltxtHigherHeatingValue
			// 
			this.qvaltxtHigherHeatingValue.Caption = "Higher heating value";
			this.qvaltxtHigherHeatingValue.Location = new System.Drawing.Point(12, 24);
			this.qvaltxtHigherHeatingValue.Margin1 = 150;
			this.qvaltxtHigherHeatingValue.Margin2 = 225;
			this.qvaltxtHigherHeatingValue.Name = "qvaltxtHigherHeatingValue";
			this.qvaltxtHigherHeatingValue.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 5);
			this.qvaltxtHigherHeatingValue.QValue = null;
			this.qvaltxtHigherHeatingValue.ReadOnly = true;
			this.qvaltxtHigherHeatingValue.Size = new System.Drawing.Size(304, 24);
			this.qvaltxtHigherHeatingValue.TabIndex = 0;
			this.qvaltxtHigherHeatingValue.TabStop = false;
			// 
			// grpComposition
			// 
			this.grpComposition.BackColor = System.Drawing.SystemColors.Control;
			this.grpComposition.Controls.Add(this.lblInertsPercent);
			this.grpComposition.Controls.Add(this.lblC5Percent);
			this.grpComposition.Controls.Add(this.lblC4Percent);
			this.grpComposition.Controls.Add(this.lblC3Percent);
			this.grpComposition.Controls.Add(this.lblC2Percent);
			this.grpComposition.Controls.Add(this.qvaltxtInertsPercent);
			this.grpComposition.Controls.Add(this.qvaltxtC5PlusPercent);
			this.grpComposition.Controls.Add(this.qvaltxtC4Percent);
			this.grpComposition.Controls.Add(this.qvaltxtC3Percent);
			this.grpComposition.Controls.Add(this.qvaltxtC2Percent);
			this.grpComposition.Controls.Add(this.lblC1Percent);
			this.grpComposition.Controls.Add(this.qvaltxtC1Percent);
			this.grpComposition.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpComposition.Location = new System.Drawing.Point(4, 172);
			this.grpComposition.Name = "grpComposition";
			this.grpComposition.Size = new System.Drawing.Size(320, 200);
			this.grpComposition.TabIndex = 5;
			this.grpComposition.TabStop = false;
			this.grpComposition.Text = "Composition";
			// 
			// lblInertsPercent
			// 
			this.lblInertsPercent.Location = new System.Drawing.Point(240, 170);
			this.lblInertsPercent.Name = "lblInertsPercent";
			this.lblInertsPercent.Size = new System.Drawing.Size(48, 16);
			this.lblInertsPercent.TabIndex = 15;
			this.lblInertsPercent.Text = "mole %";
			// 
			// lblC5Percent
			// 
			this.lblC5Percent.Location = new System.Drawing.Point(240, 140);
			this.lblC5Percent.Name = "lblC5Percent";
			this.lblC5Percent.Size = new System.Drawing.Size(48, 16);
			this.lblC5Percent.TabIndex = 14;
			this.lblC5Percent.Text = "mole %";
			// 
			// lblC4Percent
			// 
			this.lblC4Percent.Location = new System.Drawing.Point(240, 110);
			this.lblC4Percent.Name = "lblC4Percent";
			this.lblC4Percent.Size = new System.Drawing.Size(48, 16);
			this.lblC4Percent.TabIndex = 13;
			this.lblC4Percent.Text = "mole %";
			// 
			// lblC3Percent
			// 
			this.lblC3Percent.Location = new System.Drawing.Point(240, 80);
			this.lblC3Percent.Name = "lblC3Percent";
			this.lblC3Percent.Size = new System.Drawing.Size(48, 16);
			this.lblC3Percent.TabIndex = 12;
			this.lblC3Percent.Text = "mole %";
			// 
			// lblC2Percent
			// 
			this.lblC2Percent.Location = new System.Drawing.Point(240, 50);
			this.lblC2Percent.Name = "lblC2Percent";
			this.lblC2Percent.Size = new System.Drawing.Size(48, 16);
			this.lblC2Percent.TabIndex = 11;
			this.lblC2Percent.Text = "mole %";
			// 
			// qvaltxtInertsPercent
			// 
			this.qvaltxtInertsPercent.Caption = "Inerts (N2/He)";
			this.qvaltxtInertsPercent.Location = new System.Drawing.Point(12, 166);
			this.qvaltxtInertsPercent.Margin1 = 150;
			this.qvaltxtInertsPercent.Margin2 = 225;
			this.qvaltxtInertsPercent.Name = "qvaltxtInertsPercent";
			this.qvaltxtInertsPercent.QValue = null;
			this.qvaltxtInertsPercent.ReadOnly = true;
			this.qvaltxtInertsPercent.Size = new System.Drawing.Size(225, 20);
			this.qvaltxtInertsPercent.TabIndex = 5;
			this.qvaltxtInertsPercent.TabStop = false;
			// 
			// qvaltxtC5PlusPercent
			// 
			this.qvaltxtC5PlusPercent.Caption = "C5+";
			this.qvaltxtC5PlusPercent.Location = new System.Drawing.Point(12, 137);
			this.qvaltxtC5PlusPercent.Margin1 = 150;
			this.qvaltxtC5PlusPercent.Margin2 = 225;
			this.qvaltxtC5PlusPercent.Name = "qvaltxtC5PlusPercent";
			this.qvaltxtC5PlusPercent.QValue = null;
			this.qvaltxtC5PlusPercent.ReadOnly = true;
			this.qvaltxtC5PlusPercent.Size = new System.Drawing.Size(225, 20);
			this.qvaltxtC5PlusPercent.TabIndex = 4;
			this.qvaltxtC5PlusPercent.TabStop = false;
			// 
			// qvaltxtC4Percent
			// 
			this.qvaltxtC4Percent.Caption = "C4";
			this.qvaltxtC4Percent.Location = new System.Drawing.Point(12, 108);
			this.qvaltxtC4Percent.Margin1 = 150;
			this.qvaltxtC4Percent.Margin2 = 225;
			this.qvaltxtC4Percent.Name = "qvaltxtC4Percent";
			this.qvaltxtC4Percent.QValue = null;
			this.qvaltxtC4Percent.ReadOnly = true;
			this.qvaltxtC4Percent.Size = new System.Drawing.Size(225, 20);
			this.qvaltxtC4Percent.TabIndex = 3;
			this.qvaltxtC4Percent.TabStop = false;
			// 
			// qvaltxtC3Percent
			// 
			this.qvaltxtC3Percent.Caption = "C3";
			this.qvaltxtC3Percent.Location = new System.Drawing.Point(12, 79);
			this.qvaltxtC3Percent.Margin1 = 150;
			this.qvaltxtC3Percent.Margin2 = 225;
			this.qvaltxtC3Percent.Name = "qvaltxtC3Percent";
			this.qvaltxtC3Percent.QValue = null;
			this.qvaltxtC3Percent.ReadOnly = true;
			this.qvaltxtC3Percent.Size = new System.Drawing.Size(225, 20);
			this.qvaltxtC3Percent.TabIndex = 2;
			this.qvaltxtC3Percent.TabStop = false;
			// 
			// qvaltxtC2Percent
			// 
			this.qvaltxtC2Percent.Caption = "C2";
			this.qvaltxtC2Percent.Location = new System.Drawing.Point(12, 50);
			this.qvaltxtC2Percent.Margin1 = 150;
			this.qvaltxtC2Percent.Margin2 = 225;
			this.qvaltxtC2Percent.Name = "qvaltxtC2Percent";
			this.qvaltxtC2Percent.QValue = null;
			this.qvaltxtC2Percent.ReadOnly = true;
			this.qvaltxtC2Percent.Size = new System.Drawing.Size(225, 20);
			this.qvaltxtC2Percent.TabIndex = 1;
			this.qvaltxtC2Percent.TabStop = false;
			// 
			// lblC1Percent
			// 
			this.lblC1Percent.Location = new System.Drawing.Point(240, 20);
			this.lblC1Percent.Name = "lblC1Percent";
			this.lblC1Percent.Size = new System.Drawing.Size(48, 16);
			this.lblC1Percent.TabIndex = 4;
			this.lblC1Percent.Text = "mole %";
			// 
			// qvaltxtC1Percent
			// 
			this.qvaltxtC1Percent.Caption = "C1";
			this.qvaltxtC1Percent.Location = new System.Drawing.Point(12, 21);
			this.qvaltxtC1Percent.Margin1 = 150;
			this.qvaltxtC1Percent.Margin2 = 225;
			this.qvaltxtC1Percent.Name = "qvaltxtC1Percent";
			this.qvaltxtC1Percent.QValue = null;
			this.qvaltxtC1Percent.ReadOnly = true;
			this.qvaltxtC1Percent.Size = new System.Drawing.Size(225, 20);
			this.qvaltxtC1Percent.TabIndex = 0;
			this.qvaltxtC1Percent.TabStop = false;
			// 
			// qvaltxtFlowrateLiquid
			// 
			this.qvaltxtFlowrateLiquid.Caption = "Liquid flowrate";
			this.qvaltxtFlowrateLiquid.Location = new System.Drawing.Point(16, 24);
			this.qvaltxtFlowrateLiquid.Margin1 = 150;
			this.qvaltxtFlowrateLiquid.Margin2 = 225;
			this.qvaltxtFlowrateLiquid.Name = "qvaltxtFlowrateLiquid";
			this.qvaltxtFlowrateLiquid.QValue = null;
			this.qvaltxtFlowrateLiquid.ReadOnly = true;
			this.qvaltxtFlowrateLiquid.Size = new System.Drawing.Size(304, 24);
			this.qvaltxtFlowrateLiquid.TabIndex = 0;
			this.qvaltxtFlowrateLiquid.TabStop = false;
			// 
			// qvaltxtTemperature
			// 
			this.qvaltxtTemperature.Caption = "Temperature";
			this.qvaltxtTemperature.Location = new System.Drawing.Point(16, 80);
			this.qvaltxtTemperature.Margin1 = 150;
			this.qvaltxtTemperature.Margin2 = 225;
			this.qvaltxtTemperature.Name = "qvaltxtTemperature";
			this.qvaltxtTemperature.QValue = null;
			this.qvaltxtTemperature.ReadOnly = true;
			this.qvaltxtTemperature.Size = new System.Drawing.Size(304, 24);
			this.qvaltxtTemperature.TabIndex = 2;
			this.qvaltxtTemperature.TabStop = false;
			// 
			// qvaltxtPressure
			// 
			this.qvaltxtPressure.Caption = "Pressure";
			this.qvaltxtPressure.Location = new System.Drawing.Point(16, 108);
			this.qvaltxtPressure.Margin1 = 150;
			this.qvaltxtPressure.Margin2 = 225;
			this.qvaltxtPressure.Name = "qvaltxtPressure";
			this.qvaltxtPressure.QValue = null;
			this.qvaltxtPressure.ReadOnly = true;
			this.qvaltxtPressure.Size = new System.Drawing.Size(304, 24);
			this.qvaltxtPressure.TabIndex = 3;
			this.qvaltxtPressure.TabStop = false;
			// 
			// qvaltxtMolWeight
			// 
			this.qvaltxtMolWeight.Caption = "Mol weight";
			this.qvaltxtMolWeight.Location = new System.Drawing.Point(16, 136);
			this.qvaltxtMolWeight.Margin1 = 150;
			this.qvaltxtMolWeight.Margin2 = 225;
			this.qvaltxtMolWeight.Name = "qvaltxtMolWeight";
			this.qvaltxtMolWeight.QValue = null;
			this.qvaltxtMolWeight.ReadOnly = true;
			this.qvaltxtMolWeight.Size = new System.Drawing.Size(304, 24);
			this.qvaltxtMolWeight.TabIndex = 4;
			this.qvaltxtMolWeight.TabStop = false;
			// 
			// qvaltxtFlowrateGas
			// 
			this.qvaltxtFlowrateGas.Caption = "Gas flowrate";
			this.qvaltxtFlowrateGas.Location = new System.Drawing.Point(16, 52);
			this.qvaltxtFlowrateGas.Margin1 = 150;
			this.qvaltxtFlowrateGas.Margin2 = 225;
			this.qvaltxtFlowrateGas.Name = "qvaltxtFlowrateGas";
			this.qvaltxtFlowrateGas.QValue = null;
			this.qvaltxtFlowrateGas.ReadOnly = true;
			this.qvaltxtFlowrateGas.Size = new System.Drawing.Size(304, 24);
			this.qvaltxtFlowrateGas.TabIndex = 1;
			this.qvaltxtFlowrateGas.TabStop = false;
			// 
			// frmLngStreamLiquid
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(338, 512);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "frmLngStreamLiquid";
			this.Text = "LNG liquid stream";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpStream.ResumeLayout(false);
			this.grpGasProperties.ResumeLayout(false);
			this.grpComposition.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
