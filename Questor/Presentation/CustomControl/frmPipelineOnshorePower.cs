/*
 * Binds one onshore pipeline station's power component to a form page. The constructor passes the
 * component and station to the base page, builds the controls, titles the tab with the station
 * alias, then links each control to its data. Text boxes and the radio button go to named entries
 * of the component's property collection. The shared generation and distribution control goes to
 * that sub-object, and the UPS control to the UPS system inside it. Binding must follow
 * InitializeComponent, because the controls are only created there.
 */
namespace RalnoTo.Questor.Presentation.CustomControl
{
    using System.Windows.Forms;

    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.CoreUI;
    using RalnoTo.Questor.Domain.Component;

    /// <summary>
    /// This is the main power page for an individual onshore pipeline station
    /// </summary>
    internal class frmPipelineOnshorePower : frmQValueSubComponentBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        // Group boxes
        private System.Windows.Forms.GroupBox gb1;

        // Value controls
        private QValueControls.QValueTextBox qvtxtTotalDemand;
        private QValueControls.QValueTextBox qvtxtGasCompression;
        private QValueControls.QValueTextBox qvtxtUtilities;
        private QValueControls.QValueTextBox qvtxtControlComms;
        private QValueControls.QValueTextBox qvtxtSafety;
        private QValueControls.QValueTextBox qvtxtBaseLoad;
        private QValueControls.QValueTextBox qvtxtLiquidPumping;

        // Fixed group boxes
        private CoreUI.FixedGroupBox fixedGroupBox2;

        // Radio buttons
        private QValueControls.QValueRadioButton qvalradType;
        private CoreUI.FixedGroupBox grpEmergencyPower;

        // Emergency power
        private QValueControls.QValueTextBox qvtxtEmergencyRating;

        // Power configuration
        private PowerSharedControl GenerationAndDistribution;
        private System.Windows.Forms.GroupBox grpSeparatorRequirement;

        // Property object for this component
        private readonly PipelineOnshoreStationPower _stationPower;
        private UpsControl upsControl1;

        /// <summary>
        /// Both arguments are dereferenced in this constructor, through Alias and
        /// GenerationAndDistribution, so neither may be null.
        /// </summary>
        public frmPipelineOnshorePower(PipelineOnshoreStationPower stationPower, PipelineOnshoreStation station)
            : base(stationPower, station)
        {
            // Set class variables
            this._stationPower = stationPower;

            // Required for Windows Form Designer support
            InitializeComponent();

            // Set the tab Text
            this.Text = "Power: " + station.Alias;

            // Initialise and synchronise value controls
            this.InitializeQValueControls();

            // This binding reaches two levels into the component, so the generation and
            // distribution object must already exist when the form is built.
            upsControl1.ComponentForSynchronisation = _stationPower.GenerationAndDistribution.UpsSystem;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent in this form never assigns components, so this branch is skipped
            // and only the base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialise and synchronise any value controls on this form.
        /// </summary>
        private void InitializeQValueControls()
        {
            // Set the main value control component for Recalculate;
            qvalcntMain.ComponentForSynchronisation = _stationPower;

            // Each lookup below uses a string key that must match a property name on the station
            // power component.
            QProperties prop = _stationPower.Properties;

            // First the QValue controls
            // Text
            qvtxtLiquidPumping.QValue = prop["LiquidPumping"];
            qvtxtGasCompression.QValue = prop["GasCompression"];
            qvtxtUtilities.QValue = prop["Utilities"];
            qvtxtControlComms.QValue = prop["ControlAndCommunications"];
            qvtxtSafety.QValue = prop["Safety"];
            qvtxtBaseLoad.QValue = prop["BaseLoad"];
            // The total box is set ReadOnly in InitializeComponent, so this value is shown but
            // cannot be typed into on this page.
            qvtxtTotalDemand.QValue = prop["Total"];
            qvtxtEmergencyRating.QValue = prop["Emergency"];
            // The radio button is bound to this property entry, while the shared control below is
            // bound to the sub-object of the same name.
            var generationAndDistribution = prop["GenerationAndDistribution"];
            qvalradType.DimensionQRadioButton(2, 1, 175, 20, 175, 20, generationAndDistribution);

            GenerationAndDistribution.ComponentForSynchronisation = _stationPower.GenerationAndDistribution;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fixedGroupBox2 = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvalradType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.grpEmergencyPower = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvtxtEmergencyRating = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.grpSeparatorRequirement = new System.Windows.Forms.GroupBox();
            this.qvtxtTotalDemand = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtGasCompression = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtUtilities = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtControlComms = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtSafety = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtBaseLoad = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtLiquidPumping = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.upsControl1 = new Presentation.UpsControl();
            this.GenerationAndDistribution = new RalnoTo.Questor.Presentation.PowerSharedControl();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.fixedGroupBox2.SuspendLayout();
            this.grpEmergencyPower.SuspendLayout();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.upsControl1);
            this.qvalcntMain.Controls.Add(this.GenerationAndDistribution);
            this.qvalcntMain.Controls.Add(this.fixedGroupBox2);
            this.qvalcntMain.Controls.Add(this.grpEmergencyPower);
            this.qvalcntMain.Controls.Add(this.gb1);
            this.qvalcntMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.qvalcntMain.Size = new System.Drawing.Size(961, 484);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 484);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pnlButtons.Size = new System.Drawing.Size(961, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(2125, 8);
            this.cmdOK.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(2204, 8);
            this.cmdCancel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // fixedGroupBox2
            // 
            this.fixedGroupBox2.Controls.Add(this.qvalradType);
            this.fixedGroupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fixedGroupBox2.Location = new System.Drawing.Point(322, 10);
            this.fixedGroupBox2.Name = "fixedGroupBox2";
            this.fixedGroupBox2.Size = new System.Drawing.Size(317, 44);
            this.fixedGroupBox2.TabIndex = 4;
            this.fixedGroupBox2.TabStop = false;
            // 
            // qvalradType
            // 
            this.qvalradType.Location = new System.Drawing.Point(4, 14);
            this.qvalradType.Name = "qvalradType";
            this.qvalradType.Size = new System.Drawing.Size(308, 24);
            this.qvalradType.TabIndex = 0;
            // 
            // grpEmergencyPower
            // 
            this.grpEmergencyPower.Controls.Add(this.qvtxtEmergencyRating);
            this.grpEmergencyPower.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpEmergencyPower.Location = new System.Drawing.Point(10, 423);
            this.grpEmergencyPower.Name = "grpEmergencyPower";
            this.grpEmergencyPower.Size = new System.Drawing.Size(305, 48);
            this.grpEmergencyPower.TabIndex = 3;
            this.grpEmergencyPower.TabStop = false;
            // 
            // qvtxtEmergencyRating
            // 
            this.qvtxtEmergencyRating.Caption = "Emergency power";
            this.qvtxtEmergencyRating.Location = new System.Drawing.Point(8, 18);
            this.qvtxtEmergencyRating.Margin1 = 175;
            this.qvtxtEmergencyRating.Margin2 = 250;
            this.qvtxtEmergencyRating.Name = "qvtxtEmergencyRating";
            this.qvtxtEmergencyRating.Size = new System.Drawing.Size(290, 24);
            this.qvtxtEmergencyRating.TabIndex = 1;
            this.qvtxtEmergencyRating.TabStop = false;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.grpSeparatorRequirement);
            this.gb1.Controls.Add(this.qvtxtTotalDemand);
            this.gb1.Controls.Add(this.qvtxtGasCompression);
            this.gb1.Controls.Add(this.qvtxtUtilities);
            this.gb1.Controls.Add(this.qvtxtControlComms);
            this.gb1.Controls.Add(this.qvtxtSafety);
            this.gb1.Controls.Add(this.qvtxtBaseLoad);
            this.gb1.Controls.Add(this.qvtxtLiquidPumping);
            this.gb1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb1.Location = new System.Drawing.Point(10, 10);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(305, 250);
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            this.gb1.Text = "Power requirements";
            // 
            // grpSeparatorRequirement
            // 
            this.grpSeparatorRequirement.Location = new System.Drawing.Point(8, 186);
            this.grpSeparatorRequirement.Name = "grpSeparatorRequirement";
            this.grpSeparatorRequirement.Size = new System.Drawing.Size(291, 8);
            this.grpSeparatorRequirement.TabIndex = 10;
            this.grpSeparatorRequirement.TabStop = false;
            // 
            // qvtxtTotalDemand
            // 
            this.qvtxtTotalDemand.Caption = "Total demand";
            this.qvtxtTotalDemand.Location = new System.Drawing.Point(8, 202);
            this.qvtxtTotalDemand.Margin1 = 175;
            this.qvtxtTotalDemand.Margin2 = 250;
            this.qvtxtTotalDemand.Name = "qvtxtTotalDemand";
            this.qvtxtTotalDemand.ReadOnly = true;
            this.qvtxtTotalDemand.Size = new System.Drawing.Size(290, 24);
            this.qvtxtTotalDemand.TabIndex = 6;
            this.qvtxtTotalDemand.TabStop = false;
            // 
            // qvtxtGasCompression
            // 
            this.qvtxtGasCompression.Caption = "Gas compression";
            this.qvtxtGasCompression.Location = new System.Drawing.Point(8, 56);
            this.qvtxtGasCompression.Margin1 = 175;
            this.qvtxtGasCompression.Margin2 = 250;
            this.qvtxtGasCompression.Name = "qvtxtGasCompression";
            this.qvtxtGasCompression.Size = new System.Drawing.Size(290, 24);
            this.qvtxtGasCompression.TabIndex = 1;
            this.qvtxtGasCompression.TabStop = false;
            // 
            // qvtxtUtilities
            // 
            this.qvtxtUtilities.Caption = "Utilities";
            this.qvtxtUtilities.Location = new System.Drawing.Point(8, 80);
            this.qvtxtUtilities.Margin1 = 175;
            this.qvtxtUtilities.Margin2 = 250;
            this.qvtxtUtilities.Name = "qvtxtUtilities";
            this.qvtxtUtilities.Size = new System.Drawing.Size(290, 24);
            this.qvtxtUtilities.TabIndex = 2;
            this.qvtxtUtilities.TabStop = false;
            // 
            // qvtxtControlComms
            // 
            this.qvtxtControlComms.Caption = "Control and communications";
            this.qvtxtControlComms.Location = new System.Drawing.Point(8, 104);
            this.qvtxtControlComms.Margin1 = 175;
            this.qvtxtControlComms.Margin2 = 250;
            this.qvtxtControlComms.Name = "qvtxtControlComms";
            this.qvtxtControlComms.Size = new System.Drawing.Size(290, 24);
            this.qvtxtControlComms.TabIndex = 3;
            this.qvtxtControlComms.TabStop = false;
            // 
            // qvtxtSafety
            // 
            this.qvtxtSafety.Caption = "Safety";
            this.qvtxtSafety.Location = new System.Drawing.Point(8, 128);
            this.qvtxtSafety.Margin1 = 175;
            this.qvtxtSafety.Margin2 = 250;
            this.qvtxtSafety.Name = "qvtxtSafety";
            this.qvtxtSafety.Size = new System.Drawing.Size(290, 24);
            this.qvtxtSafety.TabIndex = 4;
            this.qvtxtSafety.TabStop = false;
            // 
            // qvtxtBaseLoad
            // 
            this.qvtxtBaseLoad.Caption = "Base load";
            this.qvtxtBaseLoad.Location = new System.Drawing.Point(8, 156);
            this.qvtxtBaseLoad.Margin1 = 175;
            this.qvtxtBaseLoad.Margin2 = 250;
            this.qvtxtBaseLoad.Name = "qvtxtBaseLoad";
            this.qvtxtBaseLoad.Size = new System.Drawing.Size(290, 24);
            this.qvtxtBaseLoad.TabIndex = 5;
            this.qvtxtBaseLoad.TabStop = false;
            // 
            // qvtxtLiquidPumping
            // 
            this.qvtxtLiquidPumping.Caption = "Liquid pumping";
            this.qvtxtLiquidPumping.Location = new System.Drawing.Point(8, 32);
            this.qvtxtLiquidPumping.Margin1 = 175;
            this.qvtxtLiquidPumping.Margin2 = 250;
            this.qvtxtLiquidPumping.Name = "qvtxtLiquidPumping";
            this.qvtxtLiquidPumping.Size = new System.Drawing.Size(290, 24);
            this.qvtxtLiquidPumping.TabIndex = 0;
            this.qvtxtLiquidPumping.TabStop = false;
            // 
            // upsControl1
            // 
            this.upsControl1.Location = new System.Drawing.Point(644, 2);
            this.upsControl1.Margin = new System.Windows.Forms.Padding(4);
            this.upsControl1.Name = "upsControl1";
            this.upsControl1.Size = new System.Drawing.Size(317, 204);
            this.upsControl1.TabIndex = 7;
            // 
            // GenerationAndDistribution
            // 
            this.GenerationAndDistribution.Location = new System.Drawing.Point(321, 57);
            this.GenerationAndDistribution.Margin = new System.Windows.Forms.Padding(4);
            this.GenerationAndDistribution.Name = "GenerationAndDistribution";
            this.GenerationAndDistribution.Size = new System.Drawing.Size(322, 422);
            this.GenerationAndDistribution.TabIndex = 5;
            // 
            // frmPipelineOnshorePower
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(961, 522);
            this.Margin = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.Name = "frmPipelineOnshorePower";
            this.Text = "Power: <Station alias>";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.fixedGroupBox2.ResumeLayout(false);
            this.grpEmergencyPower.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
