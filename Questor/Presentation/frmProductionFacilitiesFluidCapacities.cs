/*
 * Shows a production facility's fluid inlet conditions and capacities in a dialog, with each text
 * box bound to one named entry of the facility's technical-engine property set. The constructor
 * builds the controls, then assigns the ProductionFacility property. That setter stores the
 * facility, re-casts it to IQTechnicalEngine and refills every box. The constructor then calls
 * InitializeQValueControls again, so the boxes are filled twice on creation. The three
 * design-capacity boxes are set read-only in the designer code, so they only show values.
 */
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	public class frmProductionFacilitiesFluidCapacities : frmQValueComponentExtraInputBase
	{

		#region Data members
		private ProductionFacility _ProductionFacility;
		/// <summary>
		/// Same object as _ProductionFacility, viewed through IQTechnicalEngine.
		/// InitializeQValueControls reads its Properties, so it must be set before that method
		/// runs.
		/// </summary>
		private IQTechnicalEngine _ProductionFacilityTE;
		private GroupBox grpTotalCapacities;
		private QValueTextBox qvaltxtTotalProducedWater;
		private QValueTextBox qvaltxtTotalGas;
		private QValueTextBox qvaltxtTotalOilCond;
		private GroupBox grpMediumPressureFluids;
		private Label lblPartiallyStabilisedFluids;
		private QValueTextBox qvaltxtPartialGas;
		private QValueTextBox qvaltxtPartialProducedWater;
		private QValueTextBox qvaltxtPartialStreamOilCond;
		private QValueTextBox qvaltxtMedArrivalPressure;
		private QValueTextBox qvaltxtMedArrivalTemperature;
		private GroupBox grpHighPressureFluids;
		private Label lblSeparatedFluids;
		private Label lblWellStreamFluids;
		private QValueTextBox qvaltxtSeperatedGas;
		private QValueTextBox qvaltxtSeparatedProducedWater;
		private QValueTextBox qvaltxtSeparatedOilCond;
		private QValueTextBox qvaltxtWellStreamGas;
		private QValueTextBox qvaltxtWellStreamProducedWater;
		private QValueTextBox qvaltxtWellStreamOilCond;
		private QValueTextBox qvaltxtHighArrivalPressure;
		private QValueTextBox qvaltxtHighArrivalTemperature;
		private System.ComponentModel.Container components = null;
		#endregion








		/// <summary>
		/// The cast throws InvalidCastException unless component is a ProductionFacility. The
		/// facility must also implement IQTechnicalEngine, or the setter's cast throws.
		/// </summary>
		public frmProductionFacilitiesFluidCapacities(QFieldDevComponent component, DomainManager domainManager, QFieldDevProject project)
			: base(component)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Set reference
			_ProductionFacility = (ProductionFacility)component;

			//Set base class member
			ProductionFacility = _ProductionFacility;

			//Populate qvalTextbox controls
			InitializeQValueControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Looks up each entry by string key, used exactly as spelled (including "SeperatedGas"),
		/// and hands the returned object to the control. The controls then show what that property
		/// set holds rather than copies made here.
		/// </summary>
		private void InitializeQValueControls()
		{
			QProperties myProperties = _ProductionFacilityTE.Properties;

			this.qvaltxtHighArrivalTemperature.QValue = myProperties["HighArrivalTemperature"];
			this.qvaltxtHighArrivalPressure.QValue = myProperties["HighArrivalPressure"];
			this.qvaltxtWellStreamOilCond.QValue = myProperties["WellStreamOilCond"];
			this.qvaltxtWellStreamProducedWater.QValue = myProperties["WellStreamProducedWater"];
			this.qvaltxtWellStreamGas.QValue = myProperties["WellStreamGas"];
			this.qvaltxtSeparatedOilCond.QValue = myProperties["SeparatedOilCond"];
			this.qvaltxtSeparatedProducedWater.QValue = myProperties["SeparatedProducedWater"];
			this.qvaltxtSeperatedGas.QValue = myProperties["SeperatedGas"];
			this.qvaltxtMedArrivalTemperature.QValue = myProperties["MediumArrivalTemperature"];
			this.qvaltxtMedArrivalPressure.QValue = myProperties["MediumArrivalPressure"];
			this.qvaltxtPartialStreamOilCond.QValue = myProperties["PartialStreamOilCond"];
			this.qvaltxtPartialProducedWater.QValue = myProperties["PartialProducedWater"];
			this.qvaltxtPartialGas.QValue = myProperties["PartialGas"];
			this.qvaltxtTotalOilCond.QValue = myProperties["TotalOilCond"];
			this.qvaltxtTotalProducedWater.QValue = myProperties["TotalProducedWater"];
			this.qvaltxtTotalGas.QValue = myProperties["TotalGas"];
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpTotalCapacities = new System.Windows.Forms.GroupBox();
			this.qvaltxtTotalProducedWater = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtTotalGas = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtTotalOilCond = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpMediumPressureFluids = new System.Windows.Forms.GroupBox();
			this.lblPartiallyStabilisedFluids = new System.Windows.Forms.Label();
			this.qvaltxtPartialGas = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPartialProducedWater = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPartialStreamOilCond = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMedArrivalPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMedArrivalTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpHighPressureFluids = new System.Windows.Forms.GroupBox();
			this.lblSeparatedFluids = new System.Windows.Forms.Label();
			this.lblWellStreamFluids = new System.Windows.Forms.Label();
			this.qvaltxtSeperatedGas = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSeparatedProducedWater = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSeparatedOilCond = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtWellStreamGas = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtWellStreamProducedWater = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtWellStreamOilCond = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtHighArrivalPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtHighArrivalTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpTotalCapacities.SuspendLayout();
			this.grpMediumPressureFluids.SuspendLayout();
			this.grpHighPressureFluids.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpTotalCapacities);
			this.qvalcntMain.Controls.Add(this.grpMediumPressureFluids);
			this.qvalcntMain.Controls.Add(this.grpHighPressureFluids);
			this.qvalcntMain.Size = new System.Drawing.Size(626, 306);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 306);
			this.pnlButtons.Size = new System.Drawing.Size(626, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(464, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(543, 8);
			// 
			// grpTotalCapacities
			// 
			this.grpTotalCapacities.Controls.Add(this.qvaltxtTotalProducedWater);
			this.grpTotalCapacities.Controls.Add(this.qvaltxtTotalGas);
			this.grpTotalCapacities.Controls.Add(this.qvaltxtTotalOilCond);
			this.grpTotalCapacities.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpTotalCapacities.Location = new System.Drawing.Point(315, 193);
			this.grpTotalCapacities.Name = "grpTotalCapacities";
			this.grpTotalCapacities.Size = new System.Drawing.Size(304, 108);
			this.grpTotalCapacities.TabIndex = 2;
			this.grpTotalCapacities.TabStop = false;
			this.grpTotalCapacities.Text = "Design capacities";
			// 
			// qvaltxtTotalProducedWater
			// 
			this.qvaltxtTotalProducedWater.Caption = "Produced water";
			this.qvaltxtTotalProducedWater.Location = new System.Drawing.Point(8, 48);
			this.qvaltxtTotalProducedWater.Margin1 = 152;
			this.qvaltxtTotalProducedWater.Margin2 = 217;
			this.qvaltxtTotalProducedWater.Name = "qvaltxtTotalProducedWater";
			this.qvaltxtTotalProducedWater.QValue = null;
			this.qvaltxtTotalProducedWater.ReadOnly = true;
			this.qvaltxtTotalProducedWater.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtTotalProducedWater.TabIndex = 1;
			// 
			// qvaltxtTotalGas
			// 
			this.qvaltxtTotalGas.Caption = "Gas";
			this.qvaltxtTotalGas.Location = new System.Drawing.Point(8, 72);
			this.qvaltxtTotalGas.Margin1 = 152;
			this.qvaltxtTotalGas.Margin2 = 217;
			this.qvaltxtTotalGas.Name = "qvaltxtTotalGas";
			this.qvaltxtTotalGas.QValue = null;
			this.qvaltxtTotalGas.ReadOnly = true;
			this.qvaltxtTotalGas.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtTotalGas.TabIndex = 2;
			// 
			// qvaltxtTotalOilCond
			// 
			this.qvaltxtTotalOilCond.Caption = "Oil / condensate";
			this.qvaltxtTotalOilCond.Location = new System.Drawing.Point(8, 24);
			this.qvaltxtTotalOilCond.Margin1 = 152;
			this.qvaltxtTotalOilCond.Margin2 = 217;
			this.qvaltxtTotalOilCond.Name = "qvaltxtTotalOilCond";
			this.qvaltxtTotalOilCond.QValue = null;
			this.qvaltxtTotalOilCond.ReadOnly = true;
			this.qvaltxtTotalOilCond.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtTotalOilCond.TabIndex = 0;
			// 
			// grpMediumPressureFluids
			// 
			this.grpMediumPressureFluids.Controls.Add(this.lblPartiallyStabilisedFluids);
			this.grpMediumPressureFluids.Controls.Add(this.qvaltxtPartialGas);
			this.grpMediumPressureFluids.Controls.Add(this.qvaltxtPartialProducedWater);
			this.grpMediumPressureFluids.Controls.Add(this.qvaltxtPartialStreamOilCond);
			this.grpMediumPressureFluids.Controls.Add(this.qvaltxtMedArrivalPressure);
			this.grpMediumPressureFluids.Controls.Add(this.qvaltxtMedArrivalTemperature);
			this.grpMediumPressureFluids.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMediumPressureFluids.Location = new System.Drawing.Point(315, 5);
			this.grpMediumPressureFluids.Name = "grpMediumPressureFluids";
			this.grpMediumPressureFluids.Size = new System.Drawing.Size(304, 184);
			this.grpMediumPressureFluids.TabIndex = 1;
			this.grpMediumPressureFluids.TabStop = false;
			this.grpMediumPressureFluids.Text = "Inlet medium pressure fluids";
			// 
			// lblPartiallyStabilisedFluids
			// 
			this.lblPartiallyStabilisedFluids.AutoSize = true;
			this.lblPartiallyStabilisedFluids.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblPartiallyStabilisedFluids.Location = new System.Drawing.Point(8, 80);
			this.lblPartiallyStabilisedFluids.Name = "lblPartiallyStabilisedFluids";
			this.lblPartiallyStabilisedFluids.Size = new System.Drawing.Size(116, 13);
			this.lblPartiallyStabilisedFluids.TabIndex = 2;
			this.lblPartiallyStabilisedFluids.Text = "Partially stabilised fluids";
			// 
			// qvaltxtPartialGas
			// 
			this.qvaltxtPartialGas.Caption = "Gas";
			this.qvaltxtPartialGas.Location = new System.Drawing.Point(20, 152);
			this.qvaltxtPartialGas.Margin1 = 140;
			this.qvaltxtPartialGas.Margin2 = 205;
			this.qvaltxtPartialGas.Name = "qvaltxtPartialGas";
			this.qvaltxtPartialGas.QValue = null;
			this.qvaltxtPartialGas.Size = new System.Drawing.Size(276, 24);
			this.qvaltxtPartialGas.TabIndex = 5;
			// 
			// qvaltxtPartialProducedWater
			// 
			this.qvaltxtPartialProducedWater.Caption = "Produced water";
			this.qvaltxtPartialProducedWater.Location = new System.Drawing.Point(20, 128);
			this.qvaltxtPartialProducedWater.Margin1 = 140;
			this.qvaltxtPartialProducedWater.Margin2 = 205;
			this.qvaltxtPartialProducedWater.Name = "qvaltxtPartialProducedWater";
			this.qvaltxtPartialProducedWater.QValue = null;
			this.qvaltxtPartialProducedWater.Size = new System.Drawing.Size(276, 24);
			this.qvaltxtPartialProducedWater.TabIndex = 4;
			// 
			// qvaltxtPartialStreamOilCond
			// 
			this.qvaltxtPartialStreamOilCond.Caption = "Oil / condensate";
			this.qvaltxtPartialStreamOilCond.Location = new System.Drawing.Point(20, 104);
			this.qvaltxtPartialStreamOilCond.Margin1 = 140;
			this.qvaltxtPartialStreamOilCond.Margin2 = 205;
			this.qvaltxtPartialStreamOilCond.Name = "qvaltxtPartialStreamOilCond";
			this.qvaltxtPartialStreamOilCond.QValue = null;
			this.qvaltxtPartialStreamOilCond.Size = new System.Drawing.Size(276, 24);
			this.qvaltxtPartialStreamOilCond.TabIndex = 3;
			// 
			// qvaltxtMedArrivalPressure
			// 
			this.qvaltxtMedArrivalPressure.Caption = "Arrival pressure";
			this.qvaltxtMedArrivalPressure.Location = new System.Drawing.Point(8, 48);
			this.qvaltxtMedArrivalPressure.Margin1 = 152;
			this.qvaltxtMedArrivalPressure.Margin2 = 217;
			this.qvaltxtMedArrivalPressure.Name = "qvaltxtMedArrivalPressure";
			this.qvaltxtMedArrivalPressure.QValue = null;
			this.qvaltxtMedArrivalPressure.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtMedArrivalPressure.TabIndex = 1;
			// 
			// qvaltxtMedArrivalTemperature
			// 
			this.qvaltxtMedArrivalTemperature.Caption = "Arrival temperature";
			this.qvaltxtMedArrivalTemperature.Location = new System.Drawing.Point(8, 24);
			this.qvaltxtMedArrivalTemperature.Margin1 = 152;
			this.qvaltxtMedArrivalTemperature.Margin2 = 217;
			this.qvaltxtMedArrivalTemperature.Name = "qvaltxtMedArrivalTemperature";
			this.qvaltxtMedArrivalTemperature.QValue = null;
			this.qvaltxtMedArrivalTemperature.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtMedArrivalTemperature.TabIndex = 0;
			// 
			// grpHighPressureFluids
			// 
			this.grpHighPressureFluids.Controls.Add(this.lblSeparatedFluids);
			this.grpHighPressureFluids.Controls.Add(this.lblWellStreamFluids);
			this.grpHighPressureFluids.Controls.Add(this.qvaltxtSeperatedGas);
			this.grpHighPressureFluids.Controls.Add(this.qvaltxtSeparatedProducedWater);
			this.grpHighPressureFluids.Controls.Add(this.qvaltxtSeparatedOilCond);
			this.grpHighPressureFluids.Controls.Add(this.qvaltxtWellStreamGas);
			this.grpHighPressureFluids.Controls.Add(this.qvaltxtWellStreamProducedWater);
			this.grpHighPressureFluids.Controls.Add(this.qvaltxtWellStreamOilCond);
			this.grpHighPressureFluids.Controls.Add(this.qvaltxtHighArrivalPressure);
			this.grpHighPressureFluids.Controls.Add(this.qvaltxtHighArrivalTemperature);
			this.grpHighPressureFluids.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpHighPressureFluids.Location = new System.Drawing.Point(7, 5);
			this.grpHighPressureFluids.Name = "grpHighPressureFluids";
			this.grpHighPressureFluids.Size = new System.Drawing.Size(304, 296);
			this.grpHighPressureFluids.TabIndex = 0;
			this.grpHighPressureFluids.TabStop = false;
			this.grpHighPressureFluids.Text = "Inlet high pressure fluids";
			// 
			// lblSeparatedFluids
			// 
			this.lblSeparatedFluids.AutoSize = true;
			this.lblSeparatedFluids.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblSeparatedFluids.Location = new System.Drawing.Point(8, 188);
			this.lblSeparatedFluids.Name = "lblSeparatedFluids";
			this.lblSeparatedFluids.Size = new System.Drawing.Size(83, 13);
			this.lblSeparatedFluids.TabIndex = 6;
			this.lblSeparatedFluids.Text = "Separated fluids";
			// 
			// lblWellStreamFluids
			// 
			this.lblWellStreamFluids.AutoSize = true;
			this.lblWellStreamFluids.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblWellStreamFluids.Location = new System.Drawing.Point(8, 80);
			this.lblWellStreamFluids.Name = "lblWellStreamFluids";
			this.lblWellStreamFluids.Size = new System.Drawing.Size(89, 13);
			this.lblWellStreamFluids.TabIndex = 2;
			this.lblWellStreamFluids.Text = "Well stream fluids";
			// 
			// qvaltxtSeperatedGas
			// 
			this.qvaltxtSeperatedGas.Caption = "Gas";
			this.qvaltxtSeperatedGas.Location = new System.Drawing.Point(20, 260);
			this.qvaltxtSeperatedGas.Margin1 = 140;
			this.qvaltxtSeperatedGas.Margin2 = 205;
			this.qvaltxtSeperatedGas.Name = "qvaltxtSeperatedGas";
			this.qvaltxtSeperatedGas.QValue = null;
			this.qvaltxtSeperatedGas.Size = new System.Drawing.Size(276, 24);
			this.qvaltxtSeperatedGas.TabIndex = 9;
			// 
			// qvaltxtSeparatedProducedWater
			// 
			this.qvaltxtSeparatedProducedWater.Caption = "Produced water";
			this.qvaltxtSeparatedProducedWater.Location = new System.Drawing.Point(20, 236);
			this.qvaltxtSeparatedProducedWater.Margin1 = 140;
			this.qvaltxtSeparatedProducedWater.Margin2 = 205;
			this.qvaltxtSeparatedProducedWater.Name = "qvaltxtSeparatedProducedWater";
			this.qvaltxtSeparatedProducedWater.QValue = null;
			this.qvaltxtSeparatedProducedWater.Size = new System.Drawing.Size(276, 24);
			this.qvaltxtSeparatedProducedWater.TabIndex = 8;
			// 
			// qvaltxtSeparatedOilCond
			// 
			this.qvaltxtSeparatedOilCond.Caption = "Oil / condensate";
			this.qvaltxtSeparatedOilCond.Location = new System.Drawing.Point(20, 212);
			this.qvaltxtSeparatedOilCond.Margin1 = 140;
			this.qvaltxtSeparatedOilCond.Margin2 = 205;
			this.qvaltxtSeparatedOilCond.Name = "qvaltxtSeparatedOilCond";
			this.qvaltxtSeparatedOilCond.QValue = null;
			this.qvaltxtSeparatedOilCond.Size = new System.Drawing.Size(276, 24);
			this.qvaltxtSeparatedOilCond.TabIndex = 7;
			// 
			// qvaltxtWellStreamGas
			// 
			this.qvaltxtWellStreamGas.Caption = "Gas";
			this.qvaltxtWellStreamGas.Location = new System.Drawing.Point(20, 152);
			this.qvaltxtWellStreamGas.Margin1 = 140;
			this.qvaltxtWellStreamGas.Margin2 = 205;
			this.qvaltxtWellStreamGas.Name = "qvaltxtWellStreamGas";
			this.qvaltxtWellStreamGas.QValue = null;
			this.qvaltxtWellStreamGas.Size = new System.Drawing.Size(276, 24);
			this.qvaltxtWellStreamGas.TabIndex = 5;
			// 
			// qvaltxtWellStreamProducedWater
			// 
			this.qvaltxtWellStreamProducedWater.Caption = "Produced water";
			this.qvaltxtWellStreamProducedWater.Location = new System.Drawing.Point(20, 128);
			this.qvaltxtWellStreamProducedWater.Margin1 = 140;
			this.qvaltxtWellStreamProducedWater.Margin2 = 205;
			this.qvaltxtWellStreamProducedWater.Name = "qvaltxtWellStreamProducedWater";
			this.qvaltxtWellStreamProducedWater.QValue = null;
			this.qvaltxtWellStreamProducedWater.Size = new System.Drawing.Size(276, 24);
			this.qvaltxtWellStreamProducedWater.TabIndex = 4;
			// 
			// qvaltxtWellStreamOilCond
			// 
			this.qvaltxtWellStreamOilCond.Caption = "Oil / condensate";
			this.qvaltxtWellStreamOilCond.Location = new System.Drawing.Point(20, 104);
			this.qvaltxtWellStreamOilCond.Margin1 = 140;
			this.qvaltxtWellStreamOilCond.Margin2 = 205;
			this.qvaltxtWellStreamOilCond.Name = "qvaltxtWellStreamOilCond";
			this.qvaltxtWellStreamOilCond.QValue = null;
			this.qvaltxtWellStreamOilCond.Size = new System.Drawing.Size(276, 24);
			this.qvaltxtWellStreamOilCond.TabIndex = 3;
			// 
			// qvaltxtHighArrivalPressure
			// 
			this.qvaltxtHighArrivalPressure.Caption = "Arrival pressure";
			this.qvaltxtHighArrivalPressure.Location = new System.Drawing.Point(8, 48);
			this.qvaltxtHighArrivalPressure.Margin1 = 152;
			this.qvaltxtHighArrivalPressure.Margin2 = 217;
			this.qvaltxtHighArrivalPressure.Name = "qvaltxtHighArrivalPressure";
			this.qvaltxtHighArrivalPressure.QValue = null;
			this.qvaltxtHighArrivalPressure.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtHighArrivalPressure.TabIndex = 1;
			// 
			// qvaltxtHighArrivalTemperature
			// 
			this.qvaltxtHighArrivalTemperature.Caption = "Arrival temperature";
			this.qvaltxtHighArrivalTemperature.Location = new System.Drawing.Point(8, 24);
			this.qvaltxtHighArrivalTemperature.Margin1 = 152;
			this.qvaltxtHighArrivalTemperature.Margin2 = 217;
			this.qvaltxtHighArrivalTemperature.Name = "qvaltxtHighArrivalTemperature";
			this.qvaltxtHighArrivalTemperature.QValue = null;
			this.qvaltxtHighArrivalTemperature.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtHighArrivalTemperature.TabIndex = 0;
			// 
			// frmProductionFacilitiesFluidCapacities
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(626, 344);
			this.Name = "frmProductionFacilitiesFluidCapacities";
			this.Text = "Fluid capacities";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpTotalCapacities.ResumeLayout(false);
			this.grpMediumPressureFluids.ResumeLayout(false);
			this.grpMediumPressureFluids.PerformLayout();
			this.grpHighPressureFluids.ResumeLayout(false);
			this.grpHighPressureFluids.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties
		public ProductionFacility ProductionFacility
		{
			get
			{
				return _ProductionFacility;
			}
			set
			{
				// The backing field is assigned first so the getter already returns the new
				// facility while the controls refresh.
				_ProductionFacility	= value;
				//Refresh IQTechnicalEngine reference
				_ProductionFacilityTE = (IQTechnicalEngine)value;

				//Update QValue controls
				if (value != null) InitializeQValueControls();
			}
		}
		#endregion
	}
}
