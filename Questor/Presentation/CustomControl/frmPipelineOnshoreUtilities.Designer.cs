using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    /// <summary>
    /// Summary description for the QValue dialog.
    /// </summary>
    internal class frmPipelineOnshoreUtilities : frmQValueSubComponentBase
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private QValueCheckBox qvchkDieselFuelStorage;
        private QValueTextBox qvtxtDieselStorage;
        private QValueCheckBox qvchkCoolingMedium;
        private QValueTextBox qvtxtCoolingMedium;
        private QValueCheckBox qvchkClosedDrains;
        private QValueTextBox qvtxtClosedDrains;
        private QValueCheckBox qvchkReliefFlare;
        private QValueTextBox qvtxtFlareAndVent;
        private QValueCheckBox qvchkOpenDrains;
        private QValueTextBox qvtxtOpenDrains;
        private QValueCheckBox qvchkInsPlantAir;
        private QValueTextBox qvtxtInstrumentAndPlantAir;
        private QValueCheckBox qvchkFuelGas;
        private QValueTextBox qvtxtFuelGas;
        private QValueCheckBox qvchkOtherWeight;
        private QValueTextBox qvtxtOtherWeight;

        /// <summary>
        ///Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmPipelineOnshoreUtilities(Domain.Component.PipelineOnshoreStationUtilities utilities,
            Domain.Component.PipelineOnshoreStation station)
            : base(utilities, station)
        {
            InitializeComponent();
            this.Text = "Utilities: " + station.Alias;
            InitializeQValueControl(utilities);
        }

        /// <summary>
        ///Clean up resources.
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
        /// Initializes the QValue user controls.
        /// </summary>
        private void InitializeQValueControl(Domain.Component.PipelineOnshoreStationUtilities utilities)
        {
            var properties = ((Domain.Component.IQTechnicalEngine)utilities).Properties;

            qvchkCoolingMedium.QValue = properties["CoolingMediumPresent"];
            qvtxtCoolingMedium.QValue = properties["CoolingMediumWeight"];

            qvchkReliefFlare.QValue = properties["FlareAndVentPresent"];
            qvtxtFlareAndVent.QValue = properties["FlareAndVentWeight"];

            qvchkFuelGas.QValue = properties["FuelGasPresent"];
            qvtxtFuelGas.QValue = properties["FuelGasWeight"];

            qvchkClosedDrains.QValue = properties["ClosedDrainsPresent"];
            qvtxtClosedDrains.QValue = properties["ClosedDrainsWeight"];

            qvchkOpenDrains.QValue = properties["OpenDrainsPresent"];
            qvtxtOpenDrains.QValue = properties["OpenDrainsWeight"];

            qvchkDieselFuelStorage.QValue = properties["DieselStoragePresent"];
            qvtxtDieselStorage.QValue = properties["DieselStorageWeight"];

            qvchkInsPlantAir.QValue = properties["InstrumentAndPlantAirPresent"];
            qvtxtInstrumentAndPlantAir.QValue = properties["InstrumentAndPlantAirWeight"];

            qvchkOtherWeight.QValue = properties["OtherPresent"];
            qvtxtOtherWeight.QValue = properties["OtherWeight"];
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.qvchkOtherWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvtxtOtherWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvchkClosedDrains = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvtxtClosedDrains = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvchkReliefFlare = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvtxtFlareAndVent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvchkOpenDrains = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvtxtOpenDrains = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvchkInsPlantAir = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvtxtInstrumentAndPlantAir = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvchkFuelGas = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvtxtFuelGas = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvchkDieselFuelStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvtxtDieselStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvchkCoolingMedium = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvtxtCoolingMedium = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.groupBox1);
            this.qvalcntMain.Size = new System.Drawing.Size(386, 274);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 236);
            this.pnlButtons.Size = new System.Drawing.Size(386, 38);
            this.pnlButtons.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(-648, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(-569, 8);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.qvchkOtherWeight);
            this.groupBox1.Controls.Add(this.qvtxtOtherWeight);
            this.groupBox1.Controls.Add(this.qvchkClosedDrains);
            this.groupBox1.Controls.Add(this.qvtxtClosedDrains);
            this.groupBox1.Controls.Add(this.qvchkReliefFlare);
            this.groupBox1.Controls.Add(this.qvtxtFlareAndVent);
            this.groupBox1.Controls.Add(this.qvchkOpenDrains);
            this.groupBox1.Controls.Add(this.qvtxtOpenDrains);
            this.groupBox1.Controls.Add(this.qvchkInsPlantAir);
            this.groupBox1.Controls.Add(this.qvtxtInstrumentAndPlantAir);
            this.groupBox1.Controls.Add(this.qvchkFuelGas);
            this.groupBox1.Controls.Add(this.qvtxtFuelGas);
            this.groupBox1.Controls.Add(this.qvchkDieselFuelStorage);
            this.groupBox1.Controls.Add(this.qvtxtDieselStorage);
            this.groupBox1.Controls.Add(this.qvchkCoolingMedium);
            this.groupBox1.Controls.Add(this.qvtxtCoolingMedium);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(6, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(371, 227);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Weights";
            // 
            // qvchkOtherWeight
            // 
            this.qvchkOtherWeight.Caption = "";
            this.qvchkOtherWeight.Location = new System.Drawing.Point(8, 200);
            this.qvchkOtherWeight.Name = "qvchkOtherWeight";
            this.qvchkOtherWeight.Size = new System.Drawing.Size(48, 20);
            this.qvchkOtherWeight.TabIndex = 14;
            // 
            // qvtxtOtherWeight
            // 
            this.qvtxtOtherWeight.Caption = "Other";
            this.qvtxtOtherWeight.Location = new System.Drawing.Point(62, 200);
            this.qvtxtOtherWeight.Margin1 = 200;
            this.qvtxtOtherWeight.Margin2 = 275;
            this.qvtxtOtherWeight.Name = "qvtxtOtherWeight";
            this.qvtxtOtherWeight.Size = new System.Drawing.Size(299, 20);
            this.qvtxtOtherWeight.TabIndex = 15;
            // 
            // qvchkClosedDrains
            // 
            this.qvchkClosedDrains.Caption = "";
            this.qvchkClosedDrains.Location = new System.Drawing.Point(8, 100);
            this.qvchkClosedDrains.Name = "qvchkClosedDrains";
            this.qvchkClosedDrains.Size = new System.Drawing.Size(48, 20);
            this.qvchkClosedDrains.TabIndex = 6;
            // 
            // qvtxtClosedDrains
            // 
            this.qvtxtClosedDrains.Caption = "Closed drains";
            this.qvtxtClosedDrains.Location = new System.Drawing.Point(62, 100);
            this.qvtxtClosedDrains.Margin1 = 200;
            this.qvtxtClosedDrains.Margin2 = 275;
            this.qvtxtClosedDrains.Name = "qvtxtClosedDrains";
            this.qvtxtClosedDrains.Size = new System.Drawing.Size(299, 20);
            this.qvtxtClosedDrains.TabIndex = 7;
            // 
            // qvchkReliefFlare
            // 
            this.qvchkReliefFlare.Caption = "";
            this.qvchkReliefFlare.Location = new System.Drawing.Point(8, 50);
            this.qvchkReliefFlare.Name = "qvchkReliefFlare";
            this.qvchkReliefFlare.Size = new System.Drawing.Size(48, 20);
            this.qvchkReliefFlare.TabIndex = 2;
            // 
            // qvtxtFlareAndVent
            // 
            this.qvtxtFlareAndVent.Caption = "Flare and vent";
            this.qvtxtFlareAndVent.Location = new System.Drawing.Point(62, 50);
            this.qvtxtFlareAndVent.Margin1 = 200;
            this.qvtxtFlareAndVent.Margin2 = 275;
            this.qvtxtFlareAndVent.Name = "qvtxtFlareAndVent";
            this.qvtxtFlareAndVent.Size = new System.Drawing.Size(299, 20);
            this.qvtxtFlareAndVent.TabIndex = 3;
            // 
            // qvchkOpenDrains
            // 
            this.qvchkOpenDrains.Caption = "";
            this.qvchkOpenDrains.Location = new System.Drawing.Point(8, 125);
            this.qvchkOpenDrains.Name = "qvchkOpenDrains";
            this.qvchkOpenDrains.Size = new System.Drawing.Size(48, 20);
            this.qvchkOpenDrains.TabIndex = 8;
            // 
            // qvtxtOpenDrains
            // 
            this.qvtxtOpenDrains.Caption = "Open drains";
            this.qvtxtOpenDrains.Location = new System.Drawing.Point(62, 125);
            this.qvtxtOpenDrains.Margin1 = 200;
            this.qvtxtOpenDrains.Margin2 = 275;
            this.qvtxtOpenDrains.Name = "qvtxtOpenDrains";
            this.qvtxtOpenDrains.Size = new System.Drawing.Size(299, 20);
            this.qvtxtOpenDrains.TabIndex = 9;
            // 
            // qvchkInsPlantAir
            // 
            this.qvchkInsPlantAir.Caption = "";
            this.qvchkInsPlantAir.Location = new System.Drawing.Point(8, 175);
            this.qvchkInsPlantAir.Name = "qvchkInsPlantAir";
            this.qvchkInsPlantAir.Size = new System.Drawing.Size(48, 20);
            this.qvchkInsPlantAir.TabIndex = 12;
            // 
            // qvtxtInstrumentAndPlantAir
            // 
            this.qvtxtInstrumentAndPlantAir.Caption = "Instrument and plant air";
            this.qvtxtInstrumentAndPlantAir.Location = new System.Drawing.Point(62, 175);
            this.qvtxtInstrumentAndPlantAir.Margin1 = 200;
            this.qvtxtInstrumentAndPlantAir.Margin2 = 275;
            this.qvtxtInstrumentAndPlantAir.Name = "qvtxtInstrumentAndPlantAir";
            this.qvtxtInstrumentAndPlantAir.Size = new System.Drawing.Size(299, 20);
            this.qvtxtInstrumentAndPlantAir.TabIndex = 13;
            // 
            // qvchkFuelGas
            // 
            this.qvchkFuelGas.Caption = "";
            this.qvchkFuelGas.Location = new System.Drawing.Point(8, 75);
            this.qvchkFuelGas.Name = "qvchkFuelGas";
            this.qvchkFuelGas.Size = new System.Drawing.Size(48, 20);
            this.qvchkFuelGas.TabIndex = 4;
            // 
            // qvtxtFuelGas
            // 
            this.qvtxtFuelGas.Caption = "Fuel gas";
            this.qvtxtFuelGas.Location = new System.Drawing.Point(62, 75);
            this.qvtxtFuelGas.Margin1 = 200;
            this.qvtxtFuelGas.Margin2 = 275;
            this.qvtxtFuelGas.Name = "qvtxtFuelGas";
            this.qvtxtFuelGas.Size = new System.Drawing.Size(299, 20);
            this.qvtxtFuelGas.TabIndex = 5;
            // 
            // qvchkDieselFuelStorage
            // 
            this.qvchkDieselFuelStorage.Caption = "";
            this.qvchkDieselFuelStorage.Location = new System.Drawing.Point(8, 150);
            this.qvchkDieselFuelStorage.Name = "qvchkDieselFuelStorage";
            this.qvchkDieselFuelStorage.Size = new System.Drawing.Size(48, 20);
            this.qvchkDieselFuelStorage.TabIndex = 10;
            // 
            // qvtxtDieselStorage
            // 
            this.qvtxtDieselStorage.Caption = "Diesel storage";
            this.qvtxtDieselStorage.Location = new System.Drawing.Point(62, 150);
            this.qvtxtDieselStorage.Margin1 = 200;
            this.qvtxtDieselStorage.Margin2 = 275;
            this.qvtxtDieselStorage.Name = "qvtxtDieselStorage";
            this.qvtxtDieselStorage.Size = new System.Drawing.Size(299, 20);
            this.qvtxtDieselStorage.TabIndex = 11;
            // 
            // qvchkCoolingMedium
            // 
            this.qvchkCoolingMedium.Caption = "";
            this.qvchkCoolingMedium.Location = new System.Drawing.Point(8, 25);
            this.qvchkCoolingMedium.Name = "qvchkCoolingMedium";
            this.qvchkCoolingMedium.Size = new System.Drawing.Size(48, 20);
            this.qvchkCoolingMedium.TabIndex = 0;
            // 
            // qvtxtCoolingMedium
            // 
            this.qvtxtCoolingMedium.Caption = "Cooling medium";
            this.qvtxtCoolingMedium.Location = new System.Drawing.Point(62, 25);
            this.qvtxtCoolingMedium.Margin1 = 200;
            this.qvtxtCoolingMedium.Margin2 = 275;
            this.qvtxtCoolingMedium.Name = "qvtxtCoolingMedium";
            this.qvtxtCoolingMedium.Size = new System.Drawing.Size(299, 20);
            this.qvtxtCoolingMedium.TabIndex = 1;
            // 
            // frmPipelineOnshoreUtilities
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(386, 274);
            this.Name = "frmPipelineOnshoreUtilities";
            this.Text = "Utilities: <Station alias>";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
