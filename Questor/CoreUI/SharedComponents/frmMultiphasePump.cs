/*
 * Shows an edit dialog for a multiphase pump, built on the shared subcomponent form that provides
 * the main value container, the button panel and the OK and Cancel buttons. The constructor builds
 * the layout first, then binds each QValueTextBox to the pump property with the matching name. The
 * controls sit in four stacked group boxes: flowrates, suction conditions, outlet conditions and
 * details. A few boxes are set read-only and only display values.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.CoreUI.SharedComponents
{
	/// <summary>
	/// Dialog for a MultiphasePump; the base class receives the pump and its parent component, and
	/// this class only binds fields.
	/// </summary>
	public class frmMultiphasePump : frmQValueSubComponentBase
	{
        /// <summary>
        /// Designer container for non-visual components; Dispose releases it only when it has been
        /// set.
        /// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitializeComponent must run before binding, since the text boxes do not exist until it
		/// has run.
		/// </summary>
		public frmMultiphasePump(MultiphasePump mpp, QFieldDevComponent parentComponent) : base(mpp, parentComponent)
		{
			//
			// Required for NT Questor Designer support
			//
			InitializeComponent();


            //initalize the controls
            InitalizeQValueControls(mpp);
		}

        /// <summary>
        /// Looks up each property by name in the pump's QProperties bag and assigns it to one text
        /// box, so all 15 text boxes declared below get exactly one entry each.
        /// </summary>
        private void InitalizeQValueControls(MultiphasePump mpp)
        {
            // Handing the pump to the container before binding lets it keep the text boxes in sync
            // with the pump as its properties are recalculated.
            qvalcntMain.ComponentForSynchronisation = mpp;
            // The property bag is reached through the IQTechnicalEngine interface, so the cast
            // fails if MultiphasePump stops implementing it.
            QProperties props = ((IQTechnicalEngine)mpp).Properties;

            // Each key must match a property name on the pump exactly; the on-screen captions
            // (suction, discharge) differ from the property names (Inlet, Outlet).
            qvaltxtOilFlowrate.QValue = props["OilFlowrate"];
            qvaltxtWaterFlowrate.QValue = props["WaterFlowrate"];
            qvaltxtGasFlowrate.QValue = props["GasFlowrate"];

            qvaltxtSuctionTemperature.QValue = props["InletTemperature"];
            qvaltxtSuctionPressure.QValue = props["InletPressure"];
            // Liquid flowrate and suction pressure are bound but set read-only in the designer, so
            // they only display values.
            qvaltxtLiquidFlowrate.QValue = props["LiquidFlowrate"];
            qvaltxtGasVolumeFraction.QValue = props["GasVolumeFraction"];

            // Discharge pressure is read-only here while the differential pressure stays editable.
            qvaltxtDischargePressure.QValue = props["OutletPressure"];
            qvaltxtPumpDifferentialPressure.QValue = props["PumpDifferentialPressure"];

            // In the details group only design duty per pump is set read-only in the designer, so
            // total power and all four counts accept input.
            qvaltxtTotalPumpPower.QValue = props["TotalPumpPower"];
            qvaltxtPumpsPerTrain.QValue = props["PumpsPerTrainCount"];
            qvaltxtTrainCount.QValue = props["TrainCount"];
            qvaltxtSparePumps.QValue = props["SparePumpCount"];
            // Design duty per pump is read-only and shown against a "%" label, as is gas volume
            // fraction above.
            qvaltxtTotalPumpCount.QValue = props["TotalPumpCount"];
            qvaltxtDesignDutyPerPump.QValue = props["DesignDutyPerPump"];
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer.
			if(disposing)
			{
				// The null check lets Dispose run safely when no designer components were ever
				// created.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base Dispose runs whether or not disposing is true, so the inherited form
			// releases its own resources on both paths.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

        /// <summary>
        /// The group boxes stack vertically inside qvalcntMain at Y 3, 120, 265 and 345. Details
        /// ends at 345 + 200 = 545, which fits the container's height of 549, where the button
        /// panel starts.
        /// </summary>
        private System.Windows.Forms.GroupBox grpFlowrates;
        /// <summary>
        /// Each text box field here must also be bound in InitalizeQValueControls; a box that is
        /// laid out but not bound there has no QValue assigned.
        /// </summary>
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOilFlowrate;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasFlowrate;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWaterFlowrate;
        private System.Windows.Forms.GroupBox grpSuctionConditions;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasVolumeFraction;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLiquidFlowrate;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSuctionPressure;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSuctionTemperature;
        private System.Windows.Forms.GroupBox grpOutletConditions;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPumpDifferentialPressure;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDischargePressure;
        private System.Windows.Forms.GroupBox grpDetails;
        /// <summary>
        /// TabIndex runs top to bottom within each group: total power 0 at Y 19, pumps per train 1
        /// at Y 49, and so on up to design duty 5 at Y 169.
        /// </summary>
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTrainCount;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPumpsPerTrain;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTotalPumpPower;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDesignDutyPerPump;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTotalPumpCount;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSparePumps;
        /// <summary>
        /// Unbound labels that only show "%" at X 233, beside the 230-pixel-wide GVF box and the
        /// design duty box.
        /// </summary>
        private System.Windows.Forms.Label lblGasVolumeFractionUnit;
        private System.Windows.Forms.Label lblDesignDutyPerPumpUnit;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.grpFlowrates = new System.Windows.Forms.GroupBox();
            this.qvaltxtGasFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWaterFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOilFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpSuctionConditions = new System.Windows.Forms.GroupBox();
            this.lblGasVolumeFractionUnit = new System.Windows.Forms.Label();
            this.qvaltxtGasVolumeFraction = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtLiquidFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtSuctionPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtSuctionTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpOutletConditions = new System.Windows.Forms.GroupBox();
            this.qvaltxtPumpDifferentialPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDischargePressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpDetails = new System.Windows.Forms.GroupBox();
            this.lblDesignDutyPerPumpUnit = new System.Windows.Forms.Label();
            this.qvaltxtDesignDutyPerPump = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTotalPumpCount = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTrainCount = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtSparePumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPumpsPerTrain = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTotalPumpPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpFlowrates.SuspendLayout();
            this.grpSuctionConditions.SuspendLayout();
            this.grpOutletConditions.SuspendLayout();
            this.grpDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpSuctionConditions);
            this.qvalcntMain.Controls.Add(this.grpOutletConditions);
            this.qvalcntMain.Controls.Add(this.grpDetails);
            this.qvalcntMain.Controls.Add(this.grpFlowrates);
            this.qvalcntMain.Size = new System.Drawing.Size(354, 549);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 549);
            this.pnlButtons.Size = new System.Drawing.Size(354, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(-581, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(-502, 8);
            // 
            // grpFlowrates
            // 
            this.grpFlowrates.Controls.Add(this.qvaltxtGasFlowrate);
            this.grpFlowrates.Controls.Add(this.qvaltxtWaterFlowrate);
            this.grpFlowrates.Controls.Add(this.qvaltxtOilFlowrate);
            this.grpFlowrates.Location = new System.Drawing.Point(3, 3);
            this.grpFlowrates.Name = "grpFlowrates";
            this.grpFlowrates.Size = new System.Drawing.Size(346, 111);
            this.grpFlowrates.TabIndex = 0;
            this.grpFlowrates.TabStop = false;
            this.grpFlowrates.Text = "Flowrates";
            // 
            // qvaltxtGasFlowrate
            // 
            this.qvaltxtGasFlowrate.Caption = "Gas";
            this.qvaltxtGasFlowrate.Location = new System.Drawing.Point(6, 79);
            this.qvaltxtGasFlowrate.Name = "qvaltxtGasFlowrate";
            this.qvaltxtGasFlowrate.Size = new System.Drawing.Size(324, 24);
            this.qvaltxtGasFlowrate.TabIndex = 2;
            // 
            // qvaltxtWaterFlowrate
            // 
            this.qvaltxtWaterFlowrate.Caption = "Water";
            this.qvaltxtWaterFlowrate.Location = new System.Drawing.Point(6, 49);
            this.qvaltxtWaterFlowrate.Name = "qvaltxtWaterFlowrate";
            this.qvaltxtWaterFlowrate.Size = new System.Drawing.Size(324, 24);
            this.qvaltxtWaterFlowrate.TabIndex = 1;
            // 
            // qvaltxtOilFlowrate
            // 
            this.qvaltxtOilFlowrate.Caption = "Oil";
            this.qvaltxtOilFlowrate.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtOilFlowrate.Name = "qvaltxtOilFlowrate";
            this.qvaltxtOilFlowrate.Size = new System.Drawing.Size(324, 24);
            this.qvaltxtOilFlowrate.TabIndex = 0;
            // 
            // grpSuctionConditions
            // 
            this.grpSuctionConditions.Controls.Add(this.lblGasVolumeFractionUnit);
            this.grpSuctionConditions.Controls.Add(this.qvaltxtGasVolumeFraction);
            this.grpSuctionConditions.Controls.Add(this.qvaltxtLiquidFlowrate);
            this.grpSuctionConditions.Controls.Add(this.qvaltxtSuctionPressure);
            this.grpSuctionConditions.Controls.Add(this.qvaltxtSuctionTemperature);
            this.grpSuctionConditions.Location = new System.Drawing.Point(3, 120);
            this.grpSuctionConditions.Name = "grpSuctionConditions";
            this.grpSuctionConditions.Size = new System.Drawing.Size(346, 139);
            this.grpSuctionConditions.TabIndex = 1;
            this.grpSuctionConditions.TabStop = false;
            this.grpSuctionConditions.Text = "Suction conditions";
            // 
            // lblGasVolumeFractionUnit
            // 
            this.lblGasVolumeFractionUnit.AutoSize = true;
            this.lblGasVolumeFractionUnit.Location = new System.Drawing.Point(233, 113);
            this.lblGasVolumeFractionUnit.Name = "lblGasVolumeFractionUnit";
            this.lblGasVolumeFractionUnit.Size = new System.Drawing.Size(15, 13);
            this.lblGasVolumeFractionUnit.TabIndex = 4;
            this.lblGasVolumeFractionUnit.Text = "%";
            // 
            // qvaltxtGasVolumeFraction
            // 
            this.qvaltxtGasVolumeFraction.Caption = "Gas volume fraction (GVF)";
            this.qvaltxtGasVolumeFraction.Location = new System.Drawing.Point(6, 109);
            this.qvaltxtGasVolumeFraction.Name = "qvaltxtGasVolumeFraction";
            this.qvaltxtGasVolumeFraction.Size = new System.Drawing.Size(230, 24);
            this.qvaltxtGasVolumeFraction.TabIndex = 3;
            // 
            // qvaltxtLiquidFlowrate
            // 
            this.qvaltxtLiquidFlowrate.Caption = "Liquid flowrate";
            this.qvaltxtLiquidFlowrate.Location = new System.Drawing.Point(6, 79);
            this.qvaltxtLiquidFlowrate.Name = "qvaltxtLiquidFlowrate";
            this.qvaltxtLiquidFlowrate.ReadOnly = true;
            this.qvaltxtLiquidFlowrate.Size = new System.Drawing.Size(324, 24);
            this.qvaltxtLiquidFlowrate.TabIndex = 2;
            // 
            // qvaltxtSuctionPressure
            // 
            this.qvaltxtSuctionPressure.Caption = "Suction pressure";
            this.qvaltxtSuctionPressure.Location = new System.Drawing.Point(6, 49);
            this.qvaltxtSuctionPressure.Name = "qvaltxtSuctionPressure";
            this.qvaltxtSuctionPressure.ReadOnly = true;
            this.qvaltxtSuctionPressure.Size = new System.Drawing.Size(324, 24);
            this.qvaltxtSuctionPressure.TabIndex = 1;
            // 
            // qvaltxtSuctionTemperature
            // 
            this.qvaltxtSuctionTemperature.Caption = "Suction temperature";
            this.qvaltxtSuctionTemperature.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtSuctionTemperature.Name = "qvaltxtSuctionTemperature";
            this.qvaltxtSuctionTemperature.Size = new System.Drawing.Size(324, 24);
            this.qvaltxtSuctionTemperature.TabIndex = 0;
            // 
            // grpOutletConditions
            // 
            this.grpOutletConditions.Controls.Add(this.qvaltxtPumpDifferentialPressure);
            this.grpOutletConditions.Controls.Add(this.qvaltxtDischargePressure);
            this.grpOutletConditions.Location = new System.Drawing.Point(3, 265);
            this.grpOutletConditions.Name = "grpOutletConditions";
            this.grpOutletConditions.Size = new System.Drawing.Size(346, 77);
            this.grpOutletConditions.TabIndex = 2;
            this.grpOutletConditions.TabStop = false;
            this.grpOutletConditions.Text = "Outlet conditions";
            // 
            // qvaltxtPumpDifferentialPressure
            // 
            this.qvaltxtPumpDifferentialPressure.Caption = "Pump differential pressure";
            this.qvaltxtPumpDifferentialPressure.Location = new System.Drawing.Point(6, 49);
            this.qvaltxtPumpDifferentialPressure.Name = "qvaltxtPumpDifferentialPressure";
            this.qvaltxtPumpDifferentialPressure.Size = new System.Drawing.Size(324, 24);
            this.qvaltxtPumpDifferentialPressure.TabIndex = 1;
            // 
            // qvaltxtDischargePressure
            // 
            this.qvaltxtDischargePressure.Caption = "Discharge pressure";
            this.qvaltxtDischargePressure.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtDischargePressure.Name = "qvaltxtDischargePressure";
            this.qvaltxtDischargePressure.ReadOnly = true;
            this.qvaltxtDischargePressure.Size = new System.Drawing.Size(324, 24);
            this.qvaltxtDischargePressure.TabIndex = 0;
            // 
            // grpDetails
            // 
            this.grpDetails.Controls.Add(this.lblDesignDutyPerPumpUnit);
            this.grpDetails.Controls.Add(this.qvaltxtDesignDutyPerPump);
            this.grpDetails.Controls.Add(this.qvaltxtTotalPumpCount);
            this.grpDetails.Controls.Add(this.qvaltxtTrainCount);
            this.grpDetails.Controls.Add(this.qvaltxtSparePumps);
            this.grpDetails.Controls.Add(this.qvaltxtPumpsPerTrain);
            this.grpDetails.Controls.Add(this.qvaltxtTotalPumpPower);
            this.grpDetails.Location = new System.Drawing.Point(3, 345);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(346, 200);
            this.grpDetails.TabIndex = 3;
            this.grpDetails.TabStop = false;
            this.grpDetails.Text = "Details";
            // 
            // lblDesignDutyPerPumpUnit
            // 
            this.lblDesignDutyPerPumpUnit.AutoSize = true;
            this.lblDesignDutyPerPumpUnit.Location = new System.Drawing.Point(233, 173);
            this.lblDesignDutyPerPumpUnit.Name = "lblDesignDutyPerPumpUnit";
            this.lblDesignDutyPerPumpUnit.Size = new System.Drawing.Size(15, 13);
            this.lblDesignDutyPerPumpUnit.TabIndex = 6;
            this.lblDesignDutyPerPumpUnit.Text = "%";
            // 
            // qvaltxtDesignDutyPerPump
            // 
            this.qvaltxtDesignDutyPerPump.Caption = "Design duty / pump";
            this.qvaltxtDesignDutyPerPump.Location = new System.Drawing.Point(5, 169);
            this.qvaltxtDesignDutyPerPump.Name = "qvaltxtDesignDutyPerPump";
            this.qvaltxtDesignDutyPerPump.ReadOnly = true;
            this.qvaltxtDesignDutyPerPump.Size = new System.Drawing.Size(324, 24);
            this.qvaltxtDesignDutyPerPump.TabIndex = 5;
            // 
            // qvaltxtTotalPumpCount
            // 
            this.qvaltxtTotalPumpCount.Caption = "Total number of pumps";
            this.qvaltxtTotalPumpCount.Location = new System.Drawing.Point(5, 139);
            this.qvaltxtTotalPumpCount.Name = "qvaltxtTotalPumpCount";
            this.qvaltxtTotalPumpCount.Size = new System.Drawing.Size(324, 24);
            this.qvaltxtTotalPumpCount.TabIndex = 4;
            // 
            // qvaltxtTrainCount
            // 
            this.qvaltxtTrainCount.Caption = "Number of trains";
            this.qvaltxtTrainCount.Location = new System.Drawing.Point(6, 79);
            this.qvaltxtTrainCount.Name = "qvaltxtTrainCount";
            this.qvaltxtTrainCount.Size = new System.Drawing.Size(324, 24);
            this.qvaltxtTrainCount.TabIndex = 2;
            // 
            // qvaltxtSparePumps
            // 
            this.qvaltxtSparePumps.Caption = "Spare pumps";
            this.qvaltxtSparePumps.Location = new System.Drawing.Point(5, 109);
            this.qvaltxtSparePumps.Name = "qvaltxtSparePumps";
            this.qvaltxtSparePumps.Size = new System.Drawing.Size(324, 24);
            this.qvaltxtSparePumps.TabIndex = 3;
            // 
            // qvaltxtPumpsPerTrain
            // 
            this.qvaltxtPumpsPerTrain.Caption = "Number of pumps / train";
            this.qvaltxtPumpsPerTrain.Location = new System.Drawing.Point(6, 49);
            this.qvaltxtPumpsPerTrain.Name = "qvaltxtPumpsPerTrain";
            this.qvaltxtPumpsPerTrain.Size = new System.Drawing.Size(324, 24);
            this.qvaltxtPumpsPerTrain.TabIndex = 1;
            // 
            // qvaltxtTotalPumpPower
            // 
            this.qvaltxtTotalPumpPower.Caption = "Total pump power";
            this.qvaltxtTotalPumpPower.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtTotalPumpPower.Name = "qvaltxtTotalPumpPower";
            this.qvaltxtTotalPumpPower.Size = new System.Drawing.Size(324, 24);
            this.qvaltxtTotalPumpPower.TabIndex = 0;
            // 
            // frmMultiphasePump
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 587);
            this.Name = "frmMultiphasePump";
            this.Text = "Multiphase pump";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpFlowrates.ResumeLayout(false);
            this.grpSuctionConditions.ResumeLayout(false);
            this.grpSuctionConditions.PerformLayout();
            this.grpOutletConditions.ResumeLayout(false);
            this.grpDetails.ResumeLayout(false);
            this.grpDetails.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}

	
}
