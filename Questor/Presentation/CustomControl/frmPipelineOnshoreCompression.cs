/*
 * Edits a gas compression subcomponent for an onshore pipeline station. It binds QValue controls
 * to named properties of the component and of the export gas system returned by ExportGas(). The
 * Recalc button, unlocking a value or changing the compressor type runs CalculateMeOnly and then
 * rebinds every control through InitializeQValueControls, so the form shows the new results.
 * Compressor type changes and unlock-all also call RefreshControls. Which property the cooler
 * weight box shows depends on the selected cooler type.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using log4net;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    internal class frmPipelineOnshoreCompression : frmQValueSubComponentBase
    {
        Button btnRecalc;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The component being edited; every recalculation on this form runs against it through
        /// CalculateMeOnly.
        /// </summary>
        GasCompression _GasCompression;

        private FixedGroupBox grpExportGas;
        private QValueComboBox qvalcbo_EG_NumberOfStages;
        private Label lblCoolerType;
        private QValueRadioButton qvalrad_EG_CoolerType;
        private QValueTextBox qvaltxt_EG_SuctionPressure;
        private QValueTextBox qvaltxt_EG_DesignQuantity;
        private Label lblExportGasPercentage;
        private QValueTextBox qvaltxt_EG_DriverRating;
        private QValueComboBox qvalcbo_EG_DriverType;
        private QValueComboBox qvalcbo_EG_CompressorType;
        private QValueComboBox qvalcbo_EG_DriverModel;
        private QValueTextBox qvaltxt_EG_DeratedPower;
        private QValueTextBox qvaltxt_EG_DesignDuty;
        private QValueTextBox qvaltxt_EG_NumberOfCompressors;
        private QValueTextBox qvaltxt_EG_Power;
        private QValueTextBox qvaltxt_EG_DischargePressure;
        private FixedGroupBox grpWeights;
        private QValueTextBox qvaltxt_EG_ScrubberWeight;
        private QValueTextBox qvaltxt_EG_CompressorWeight;
        private QValueTextBox qvaltxt_EG_CoolerWeight;
        protected FixedGroupBox grpDeratingFactor;
        private QValueTextBox qvaltxtDeratedPowerBasedOn;
        private QValueTextBox qvaltxtDeratingFactor;
        private QValueTextBox qvaltxtElevation;

        // Captured from selected subcomponent properties.
        QProperties _GasCompressionProperties;

        public frmPipelineOnshoreCompression(GasCompression gasCompression, PipelineOnshoreStation station)
            : base(gasCompression, station)
        {
            // Must run before InitializeQValueControls, because binding assigns QValues to the
            // controls created here.
            InitializeComponent();

            // Replaces the designer's placeholder title with the station's alias.
            this.Text = "Gas compression: " + station.Alias;

            _GasCompression = gasCompression;
            // Captured once, so the top-level properties (Elevation, DeratingFactor,
            // DeratingFactorTemp, ExportGasDriverRating) always come from this one set, while
            // export gas properties are looked up again on each binding pass.
            _GasCompressionProperties = _GasCompression.Properties;

            InitializeQValueControls();
        }

        private void btnRecalc_Click(object sender, System.EventArgs e)
        {
            _GasCompression.CalculateMeOnly();

            // Update the QControls
            this.InitializeQValueControls();
        }

        private void qvalcntMain_LockStatusChanged(object sender, System.EventArgs e)
        {
            QValueControl ctrl = sender as QValueControl;
            // Only an unlock triggers recalculation; a lock leaves results as they are, and a
            // sender that is not a QValueControl is ignored.
            if (ctrl != null && !ctrl.QValue.IsLocked)
            {
                _GasCompression.CalculateMeOnly();

                // Update the QControls
                InitializeQValueControls();
            }
        }

        /// <summary>
        /// Rebinds every control to the current property objects; it is run after each
        /// recalculation, so a newly bound control must be added here to stay current.
        /// </summary>
        private void InitializeQValueControls()
        {
            // Station altitude and derating factor properties
            qvaltxtElevation.QValue = _GasCompressionProperties["Elevation"];
            ComponentForSynchronisation = _GasCompression;
            qvaltxtDeratingFactor.QValue = _GasCompressionProperties["DeratingFactor"];
            qvaltxtDeratedPowerBasedOn.QValue = _GasCompressionProperties["DeratingFactorTemp"];

            qvaltxt_EG_DriverRating.QValue = _GasCompressionProperties["ExportGasDriverRating"];

            // Export gas properties
            GasCompGeneral gasCompressionSystem = _GasCompression.ExportGas();
            QProperties props = gasCompressionSystem.Properties;

            qvaltxt_EG_SuctionPressure.QValue = props["SuctionPressure"];
            qvaltxt_EG_Power.QValue = props["Power"];
            qvaltxt_EG_DesignQuantity.QValue = props["DesignQuantity"];
            qvaltxt_EG_DischargePressure.QValue = props["DischargePressure"];

            // Must set UseEnumeration to true, as it may be false for subsequent QControl 
            // instances if true in one and the QControl instance is used for all the calcs
            qvalcbo_EG_CompressorType.UseEnumeration = true;
            qvalcbo_EG_CompressorType.QValue = props["CompressorType"];
            // The stage choices are loaded before the stage value is bound.
            qvalcbo_EG_NumberOfStages.Items = _GasCompression.UICompressionStageCount();
            qvalcbo_EG_NumberOfStages.QValue = props["NumberOfCompressionStages"];

            qvaltxt_EG_DeratedPower.QValue = props["DeratedPower"];
            qvaltxt_EG_DesignDuty.QValue = props["DutyPerCompressor"];
            qvaltxt_EG_NumberOfCompressors.QValue = props["NumberOfCompressors"];
            SetDriverTypesForCompressorType(gasCompressionSystem, qvalcbo_EG_DriverType);
            // Switches to enumeration only when the model list is empty; an already filled list is
            // kept as it is.
            if (!qvalcbo_EG_DriverModel.HasItems)
            {
                qvalcbo_EG_DriverModel.UseEnumeration = true;
            }
            qvalcbo_EG_DriverModel.QValue = props["TurbineID"];

            // Coolers
            QValue val = props["CoolerType"];
            ListDictionary items = _GasCompression.UICoolerTypes();
            // Builds the cooler type buttons from the UICoolerTypes list, passing items.Count with
            // it, and binds them to the CoolerType value.
            this.qvalrad_EG_CoolerType.DimensionQRadioButton(items, items.Count, 1, 90, 10, 90, 25, val);

            qvaltxt_EG_ScrubberWeight.QValue = props["ScrubbersWeight"];
            qvaltxt_EG_CompressorWeight.QValue = props["CompressorWeight"];
            // Must follow the radio button binding, because SetEGCoolerWeightOnType reads the
            // radio button's value.
            SetEGCoolerWeightOnType();
            lblExportGasPercentage.Visible = true;
        }

        private void SetEGCoolerWeightOnType()
        {
            QProperties props = _GasCompression.ExportGas().Properties;
            // If cooler type is Fan, set weight to that of fans, else set it to coolers weight
            if (qvalrad_EG_CoolerType.QValue.ToInt() == 0) //It's a fan
            {
                this.qvaltxt_EG_CoolerWeight.QValue = props["CoolersACHEWeight"];
            }
            else
            {
                this.qvaltxt_EG_CoolerWeight.QValue = props["CoolersWeight"];
            }
        }

        private void SetDriverTypesForCompressorType(GasCompGeneral compressionSystem, QValueComboBox driverTypeCombo)
        {
            // Clears the previous entries so that items from an earlier pass are not left in the
            // list.
            driverTypeCombo.ClearList();

            //PFC DriverType property is an enumeration
            driverTypeCombo.UseEnumeration = true;
            // Binds the system's DriverTypeProperty directly rather than looking up a named
            // property.
            driverTypeCombo.QValue = compressionSystem.DriverTypeProperty;
        }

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

        private void frmPipelineOnshoreBoosterCompression_Load(object sender, System.EventArgs e)
        {
            // Places Recalc to the left of OK with the same gap as between OK and Cancel; with OK
            // at 831, Cancel at 911 and widths of 75, space is 5 and Recalc goes to 751.
            this.btnRecalc.Width = this.cmdOK.Width;
            int space = (this.cmdCancel.Left - this.cmdOK.Left - this.cmdOK.Width);
            this.btnRecalc.Location = new Point(this.cmdOK.Left - this.btnRecalc.Width - space, this.cmdOK.Top);
        }

        private void qvalcbo_EG_CompressorType_ValueChanged(object sender, System.EventArgs e)
        {
            // A new compressor type can change the results, so the form recalculates, rebinds and
            // then refreshes the controls.
            _GasCompression.CalculateMeOnly();

            this.InitializeQValueControls();

            RefreshControls();
        }

        private void qvalcbo_EG_CompressorType_LockStatusChanged(object sender, System.EventArgs e)
        {
            // Casts directly, so a sender that is not a QValueControl throws here, unlike the main
            // container's handler.
            if (!((QValueControl)sender).QValue.IsLocked)
            {
                _GasCompression.CalculateMeOnly();

                this.InitializeQValueControls();

                RefreshControls();
            }
        }

        protected override void OnUnlockAll()
        {
            // Calls no CalculateMeOnly itself; it only rebinds and refreshes after the base
            // unlock.
            base.OnUnlockAll();
            InitializeQValueControls();
            RefreshControls();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides layout, this wires the main container's LockStatusChanged, the compressor type
        /// ValueChanged and LockStatusChanged, the Recalc click and the form Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnRecalc = new System.Windows.Forms.Button();
            this.grpExportGas = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvalcbo_EG_NumberOfStages = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.lblCoolerType = new System.Windows.Forms.Label();
            this.qvalrad_EG_CoolerType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.qvaltxt_EG_SuctionPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxt_EG_DesignQuantity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblExportGasPercentage = new System.Windows.Forms.Label();
            this.qvaltxt_EG_DriverRating = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcbo_EG_DriverType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcbo_EG_CompressorType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcbo_EG_DriverModel = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxt_EG_DeratedPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxt_EG_DesignDuty = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxt_EG_NumberOfCompressors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxt_EG_Power = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxt_EG_DischargePressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpWeights = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvaltxt_EG_ScrubberWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxt_EG_CompressorWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxt_EG_CoolerWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpDeratingFactor = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvaltxtDeratedPowerBasedOn = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDeratingFactor = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtElevation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpExportGas.SuspendLayout();
            this.grpWeights.SuspendLayout();
            this.grpDeratingFactor.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpExportGas);
            this.qvalcntMain.Controls.Add(this.grpWeights);
            this.qvalcntMain.Controls.Add(this.grpDeratingFactor);
            this.qvalcntMain.Size = new System.Drawing.Size(640, 380);
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnRecalc);
            this.pnlButtons.Location = new System.Drawing.Point(0, 380);
            this.pnlButtons.Size = new System.Drawing.Size(640, 38);
            this.pnlButtons.TabIndex = 1;
            this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
            this.pnlButtons.Controls.SetChildIndex(this.btnRecalc, 0);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(831, 8);
            this.cmdOK.TabIndex = 1;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(911, 8);
            this.cmdCancel.TabIndex = 2;
            // 
            // btnRecalc
            // 
            this.btnRecalc.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRecalc.Location = new System.Drawing.Point(350, 8);
            this.btnRecalc.Name = "btnRecalc";
            this.btnRecalc.Size = new System.Drawing.Size(75, 23);
            this.btnRecalc.TabIndex = 3;
            this.btnRecalc.Text = "Recalc";
            this.btnRecalc.Click += new System.EventHandler(this.btnRecalc_Click);
            // 
            // grpExportGas
            // 
            this.grpExportGas.Controls.Add(this.qvalcbo_EG_NumberOfStages);
            this.grpExportGas.Controls.Add(this.lblCoolerType);
            this.grpExportGas.Controls.Add(this.qvalrad_EG_CoolerType);
            this.grpExportGas.Controls.Add(this.qvaltxt_EG_SuctionPressure);
            this.grpExportGas.Controls.Add(this.qvaltxt_EG_DesignQuantity);
            this.grpExportGas.Controls.Add(this.lblExportGasPercentage);
            this.grpExportGas.Controls.Add(this.qvaltxt_EG_DriverRating);
            this.grpExportGas.Controls.Add(this.qvalcbo_EG_DriverType);
            this.grpExportGas.Controls.Add(this.qvalcbo_EG_CompressorType);
            this.grpExportGas.Controls.Add(this.qvalcbo_EG_DriverModel);
            this.grpExportGas.Controls.Add(this.qvaltxt_EG_DeratedPower);
            this.grpExportGas.Controls.Add(this.qvaltxt_EG_DesignDuty);
            this.grpExportGas.Controls.Add(this.qvaltxt_EG_NumberOfCompressors);
            this.grpExportGas.Controls.Add(this.qvaltxt_EG_Power);
            this.grpExportGas.Controls.Add(this.qvaltxt_EG_DischargePressure);
            this.grpExportGas.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpExportGas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grpExportGas.Location = new System.Drawing.Point(8, 8);
            this.grpExportGas.Name = "grpExportGas";
            this.grpExportGas.Size = new System.Drawing.Size(353, 365);
            this.grpExportGas.TabIndex = 0;
            this.grpExportGas.TabStop = false;
            this.grpExportGas.Text = "Export gas";
            // 
            // qvalcbo_EG_NumberOfStages
            // 
            this.qvalcbo_EG_NumberOfStages.Caption = "Number of stages";
            this.qvalcbo_EG_NumberOfStages.Location = new System.Drawing.Point(8, 128);
            this.qvalcbo_EG_NumberOfStages.Margin1 = 150;
            this.qvalcbo_EG_NumberOfStages.Margin2 = 215;
            this.qvalcbo_EG_NumberOfStages.Name = "qvalcbo_EG_NumberOfStages";
            this.qvalcbo_EG_NumberOfStages.QValue = null;
            this.qvalcbo_EG_NumberOfStages.Size = new System.Drawing.Size(284, 24);
            this.qvalcbo_EG_NumberOfStages.TabIndex = 4;
            this.qvalcbo_EG_NumberOfStages.UseEnumeration = false;
            // 
            // lblCoolerType
            // 
            this.lblCoolerType.AutoSize = true;
            this.lblCoolerType.Location = new System.Drawing.Point(6, 338);
            this.lblCoolerType.Name = "lblCoolerType";
            this.lblCoolerType.Size = new System.Drawing.Size(60, 13);
            this.lblCoolerType.TabIndex = 13;
            this.lblCoolerType.Text = "Cooler type";
            // 
            // qvalrad_EG_CoolerType
            // 
            this.qvalrad_EG_CoolerType.Location = new System.Drawing.Point(80, 333);
            this.qvalrad_EG_CoolerType.Name = "qvalrad_EG_CoolerType";
            this.qvalrad_EG_CoolerType.QValue = null;
            this.qvalrad_EG_CoolerType.Size = new System.Drawing.Size(172, 24);
            this.qvalrad_EG_CoolerType.TabIndex = 14;
            // 
            // qvaltxt_EG_SuctionPressure
            // 
            this.qvaltxt_EG_SuctionPressure.Caption = "Suction pressure";
            this.qvaltxt_EG_SuctionPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxt_EG_SuctionPressure.Location = new System.Drawing.Point(8, 56);
            this.qvaltxt_EG_SuctionPressure.Margin1 = 150;
            this.qvaltxt_EG_SuctionPressure.Margin2 = 215;
            this.qvaltxt_EG_SuctionPressure.Name = "qvaltxt_EG_SuctionPressure";
            this.qvaltxt_EG_SuctionPressure.QValue = null;
            this.qvaltxt_EG_SuctionPressure.Size = new System.Drawing.Size(284, 24);
            this.qvaltxt_EG_SuctionPressure.TabIndex = 1;
            this.qvaltxt_EG_SuctionPressure.TabStop = false;
            // 
            // qvaltxt_EG_DesignQuantity
            // 
            this.qvaltxt_EG_DesignQuantity.Caption = "Design quantity";
            this.qvaltxt_EG_DesignQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxt_EG_DesignQuantity.Location = new System.Drawing.Point(8, 32);
            this.qvaltxt_EG_DesignQuantity.Margin1 = 150;
            this.qvaltxt_EG_DesignQuantity.Margin2 = 215;
            this.qvaltxt_EG_DesignQuantity.Name = "qvaltxt_EG_DesignQuantity";
            this.qvaltxt_EG_DesignQuantity.QValue = null;
            this.qvaltxt_EG_DesignQuantity.Size = new System.Drawing.Size(284, 24);
            this.qvaltxt_EG_DesignQuantity.TabIndex = 0;
            this.qvaltxt_EG_DesignQuantity.TabStop = false;
            // 
            // lblExportGasPercentage
            // 
            this.lblExportGasPercentage.AutoSize = true;
            this.lblExportGasPercentage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblExportGasPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExportGasPercentage.Location = new System.Drawing.Point(228, 232);
            this.lblExportGasPercentage.Name = "lblExportGasPercentage";
            this.lblExportGasPercentage.Size = new System.Drawing.Size(15, 13);
            this.lblExportGasPercentage.TabIndex = 9;
            this.lblExportGasPercentage.Text = "%";
            // 
            // qvaltxt_EG_DriverRating
            // 
            this.qvaltxt_EG_DriverRating.Caption = "Driver rating";
            this.qvaltxt_EG_DriverRating.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxt_EG_DriverRating.Location = new System.Drawing.Point(8, 307);
            this.qvaltxt_EG_DriverRating.Margin1 = 150;
            this.qvaltxt_EG_DriverRating.Margin2 = 215;
            this.qvaltxt_EG_DriverRating.Name = "qvaltxt_EG_DriverRating";
            this.qvaltxt_EG_DriverRating.QValue = null;
            this.qvaltxt_EG_DriverRating.ReadOnly = true;
            this.qvaltxt_EG_DriverRating.Size = new System.Drawing.Size(284, 24);
            this.qvaltxt_EG_DriverRating.TabIndex = 12;
            this.qvaltxt_EG_DriverRating.TabStop = false;
            // 
            // qvalcbo_EG_DriverType
            // 
            this.qvalcbo_EG_DriverType.Caption = "Driver type";
            this.qvalcbo_EG_DriverType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvalcbo_EG_DriverType.Location = new System.Drawing.Point(8, 255);
            this.qvalcbo_EG_DriverType.Margin1 = 150;
            this.qvalcbo_EG_DriverType.Margin2 = 335;
            this.qvalcbo_EG_DriverType.Name = "qvalcbo_EG_DriverType";
            this.qvalcbo_EG_DriverType.QValue = null;
            this.qvalcbo_EG_DriverType.Size = new System.Drawing.Size(340, 24);
            this.qvalcbo_EG_DriverType.TabIndex = 10;
            this.qvalcbo_EG_DriverType.UseEnumeration = false;
            // 
            // qvalcbo_EG_CompressorType
            // 
            this.qvalcbo_EG_CompressorType.Caption = "Compressor type";
            this.qvalcbo_EG_CompressorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvalcbo_EG_CompressorType.Location = new System.Drawing.Point(8, 103);
            this.qvalcbo_EG_CompressorType.Margin1 = 150;
            this.qvalcbo_EG_CompressorType.Margin2 = 335;
            this.qvalcbo_EG_CompressorType.Name = "qvalcbo_EG_CompressorType";
            this.qvalcbo_EG_CompressorType.QValue = null;
            this.qvalcbo_EG_CompressorType.Size = new System.Drawing.Size(340, 24);
            this.qvalcbo_EG_CompressorType.TabIndex = 3;
            this.qvalcbo_EG_CompressorType.UseEnumeration = false;
            this.qvalcbo_EG_CompressorType.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcbo_EG_CompressorType_ValueChanged);
            this.qvalcbo_EG_CompressorType.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcbo_EG_CompressorType_LockStatusChanged);
            // 
            // qvalcbo_EG_DriverModel
            // 
            this.qvalcbo_EG_DriverModel.Caption = "Driver model";
            this.qvalcbo_EG_DriverModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvalcbo_EG_DriverModel.Location = new System.Drawing.Point(8, 282);
            this.qvalcbo_EG_DriverModel.Margin1 = 150;
            this.qvalcbo_EG_DriverModel.Margin2 = 335;
            this.qvalcbo_EG_DriverModel.Name = "qvalcbo_EG_DriverModel";
            this.qvalcbo_EG_DriverModel.QValue = null;
            this.qvalcbo_EG_DriverModel.Size = new System.Drawing.Size(340, 24);
            this.qvalcbo_EG_DriverModel.TabIndex = 11;
            this.qvalcbo_EG_DriverModel.UseEnumeration = false;
            // 
            // qvaltxt_EG_DeratedPower
            // 
            this.qvaltxt_EG_DeratedPower.Caption = "Derated power";
            this.qvaltxt_EG_DeratedPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxt_EG_DeratedPower.Location = new System.Drawing.Point(8, 181);
            this.qvaltxt_EG_DeratedPower.Margin1 = 150;
            this.qvaltxt_EG_DeratedPower.Margin2 = 215;
            this.qvaltxt_EG_DeratedPower.Name = "qvaltxt_EG_DeratedPower";
            this.qvaltxt_EG_DeratedPower.QValue = null;
            this.qvaltxt_EG_DeratedPower.Size = new System.Drawing.Size(284, 24);
            this.qvaltxt_EG_DeratedPower.TabIndex = 6;
            this.qvaltxt_EG_DeratedPower.TabStop = false;
            // 
            // qvaltxt_EG_DesignDuty
            // 
            this.qvaltxt_EG_DesignDuty.Caption = "Design duty / compressor";
            this.qvaltxt_EG_DesignDuty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxt_EG_DesignDuty.Location = new System.Drawing.Point(8, 229);
            this.qvaltxt_EG_DesignDuty.Margin1 = 150;
            this.qvaltxt_EG_DesignDuty.Margin2 = 215;
            this.qvaltxt_EG_DesignDuty.Name = "qvaltxt_EG_DesignDuty";
            this.qvaltxt_EG_DesignDuty.QValue = null;
            this.qvaltxt_EG_DesignDuty.Size = new System.Drawing.Size(284, 24);
            this.qvaltxt_EG_DesignDuty.TabIndex = 8;
            this.qvaltxt_EG_DesignDuty.TabStop = false;
            // 
            // qvaltxt_EG_NumberOfCompressors
            // 
            this.qvaltxt_EG_NumberOfCompressors.Caption = "Number of compressors";
            this.qvaltxt_EG_NumberOfCompressors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxt_EG_NumberOfCompressors.Location = new System.Drawing.Point(8, 205);
            this.qvaltxt_EG_NumberOfCompressors.Margin1 = 150;
            this.qvaltxt_EG_NumberOfCompressors.Margin2 = 215;
            this.qvaltxt_EG_NumberOfCompressors.Name = "qvaltxt_EG_NumberOfCompressors";
            this.qvaltxt_EG_NumberOfCompressors.QValue = null;
            this.qvaltxt_EG_NumberOfCompressors.Size = new System.Drawing.Size(284, 24);
            this.qvaltxt_EG_NumberOfCompressors.TabIndex = 7;
            this.qvaltxt_EG_NumberOfCompressors.TabStop = false;
            // 
            // qvaltxt_EG_Power
            // 
            this.qvaltxt_EG_Power.Caption = "Power";
            this.qvaltxt_EG_Power.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxt_EG_Power.Location = new System.Drawing.Point(8, 157);
            this.qvaltxt_EG_Power.Margin1 = 150;
            this.qvaltxt_EG_Power.Margin2 = 215;
            this.qvaltxt_EG_Power.Name = "qvaltxt_EG_Power";
            this.qvaltxt_EG_Power.QValue = null;
            this.qvaltxt_EG_Power.Size = new System.Drawing.Size(284, 24);
            this.qvaltxt_EG_Power.TabIndex = 5;
            this.qvaltxt_EG_Power.TabStop = false;
            // 
            // qvaltxt_EG_DischargePressure
            // 
            this.qvaltxt_EG_DischargePressure.Caption = "Discharge pressure";
            this.qvaltxt_EG_DischargePressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxt_EG_DischargePressure.Location = new System.Drawing.Point(8, 80);
            this.qvaltxt_EG_DischargePressure.Margin1 = 150;
            this.qvaltxt_EG_DischargePressure.Margin2 = 215;
            this.qvaltxt_EG_DischargePressure.Name = "qvaltxt_EG_DischargePressure";
            this.qvaltxt_EG_DischargePressure.QValue = null;
            this.qvaltxt_EG_DischargePressure.Size = new System.Drawing.Size(284, 24);
            this.qvaltxt_EG_DischargePressure.TabIndex = 2;
            this.qvaltxt_EG_DischargePressure.TabStop = false;
            // 
            // grpWeights
            // 
            this.grpWeights.Controls.Add(this.qvaltxt_EG_ScrubberWeight);
            this.grpWeights.Controls.Add(this.qvaltxt_EG_CompressorWeight);
            this.grpWeights.Controls.Add(this.qvaltxt_EG_CoolerWeight);
            this.grpWeights.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpWeights.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grpWeights.Location = new System.Drawing.Point(368, 280);
            this.grpWeights.Name = "grpWeights";
            this.grpWeights.Size = new System.Drawing.Size(266, 93);
            this.grpWeights.TabIndex = 2;
            this.grpWeights.TabStop = false;
            this.grpWeights.Text = "Equipment weights";
            // 
            // qvaltxt_EG_ScrubberWeight
            // 
            this.qvaltxt_EG_ScrubberWeight.Caption = "Scrubbers";
            this.qvaltxt_EG_ScrubberWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxt_EG_ScrubberWeight.Location = new System.Drawing.Point(10, 44);
            this.qvaltxt_EG_ScrubberWeight.Margin1 = 150;
            this.qvaltxt_EG_ScrubberWeight.Margin2 = 215;
            this.qvaltxt_EG_ScrubberWeight.Name = "qvaltxt_EG_ScrubberWeight";
            this.qvaltxt_EG_ScrubberWeight.QValue = null;
            this.qvaltxt_EG_ScrubberWeight.Size = new System.Drawing.Size(250, 24);
            this.qvaltxt_EG_ScrubberWeight.TabIndex = 1;
            this.qvaltxt_EG_ScrubberWeight.TabStop = false;
            // 
            // qvaltxt_EG_CompressorWeight
            // 
            this.qvaltxt_EG_CompressorWeight.Caption = "Compressors and drivers";
            this.qvaltxt_EG_CompressorWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxt_EG_CompressorWeight.Location = new System.Drawing.Point(10, 20);
            this.qvaltxt_EG_CompressorWeight.Margin1 = 150;
            this.qvaltxt_EG_CompressorWeight.Margin2 = 215;
            this.qvaltxt_EG_CompressorWeight.Name = "qvaltxt_EG_CompressorWeight";
            this.qvaltxt_EG_CompressorWeight.QValue = null;
            this.qvaltxt_EG_CompressorWeight.Size = new System.Drawing.Size(250, 24);
            this.qvaltxt_EG_CompressorWeight.TabIndex = 0;
            this.qvaltxt_EG_CompressorWeight.TabStop = false;
            // 
            // qvaltxt_EG_CoolerWeight
            // 
            this.qvaltxt_EG_CoolerWeight.Caption = "Coolers";
            this.qvaltxt_EG_CoolerWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxt_EG_CoolerWeight.Location = new System.Drawing.Point(10, 68);
            this.qvaltxt_EG_CoolerWeight.Margin1 = 150;
            this.qvaltxt_EG_CoolerWeight.Margin2 = 215;
            this.qvaltxt_EG_CoolerWeight.Name = "qvaltxt_EG_CoolerWeight";
            this.qvaltxt_EG_CoolerWeight.QValue = null;
            this.qvaltxt_EG_CoolerWeight.Size = new System.Drawing.Size(250, 24);
            this.qvaltxt_EG_CoolerWeight.TabIndex = 2;
            this.qvaltxt_EG_CoolerWeight.TabStop = false;
            // 
            // grpDeratingFactor
            // 
            this.grpDeratingFactor.Controls.Add(this.qvaltxtDeratedPowerBasedOn);
            this.grpDeratingFactor.Controls.Add(this.qvaltxtDeratingFactor);
            this.grpDeratingFactor.Controls.Add(this.qvaltxtElevation);
            this.grpDeratingFactor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpDeratingFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grpDeratingFactor.Location = new System.Drawing.Point(368, 8);
            this.grpDeratingFactor.Name = "grpDeratingFactor";
            this.grpDeratingFactor.Size = new System.Drawing.Size(266, 104);
            this.grpDeratingFactor.TabIndex = 1;
            this.grpDeratingFactor.TabStop = false;
            this.grpDeratingFactor.Text = "Derating factor";
            // 
            // qvaltxtDeratedPowerBasedOn
            // 
            this.qvaltxtDeratedPowerBasedOn.Caption = "Derated power based on";
            this.qvaltxtDeratedPowerBasedOn.Location = new System.Drawing.Point(8, 50);
            this.qvaltxtDeratedPowerBasedOn.Margin1 = 150;
            this.qvaltxtDeratedPowerBasedOn.Margin2 = 215;
            this.qvaltxtDeratedPowerBasedOn.Name = "qvaltxtDeratedPowerBasedOn";
            this.qvaltxtDeratedPowerBasedOn.QValue = null;
            this.qvaltxtDeratedPowerBasedOn.ReadOnly = true;
            this.qvaltxtDeratedPowerBasedOn.Size = new System.Drawing.Size(250, 24);
            this.qvaltxtDeratedPowerBasedOn.TabIndex = 1;
            this.qvaltxtDeratedPowerBasedOn.TabStop = false;
            // 
            // qvaltxtDeratingFactor
            // 
            this.qvaltxtDeratingFactor.Caption = "Derating factor";
            this.qvaltxtDeratingFactor.Location = new System.Drawing.Point(8, 26);
            this.qvaltxtDeratingFactor.Margin1 = 150;
            this.qvaltxtDeratingFactor.Margin2 = 215;
            this.qvaltxtDeratingFactor.Name = "qvaltxtDeratingFactor";
            this.qvaltxtDeratingFactor.QValue = null;
            this.qvaltxtDeratingFactor.Size = new System.Drawing.Size(250, 24);
            this.qvaltxtDeratingFactor.TabIndex = 0;
            this.qvaltxtDeratingFactor.TabStop = false;
            // 
            // qvaltxtElevation
            // 
            this.qvaltxtElevation.Caption = "Elevation";
            this.qvaltxtElevation.Location = new System.Drawing.Point(8, 74);
            this.qvaltxtElevation.Margin1 = 150;
            this.qvaltxtElevation.Margin2 = 215;
            this.qvaltxtElevation.Name = "qvaltxtElevation";
            this.qvaltxtElevation.QValue = null;
            this.qvaltxtElevation.ReadOnly = true;
            this.qvaltxtElevation.Size = new System.Drawing.Size(250, 24);
            this.qvaltxtElevation.TabIndex = 2;
            // 
            // frmPipelineOnshoreBoosterCompression
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(640, 418);
            this.Name = "frmPipelineOnshoreBoosterCompression";
            this.Text = "Gas compression: <Station alias>";
            this.Load += new System.EventHandler(this.frmPipelineOnshoreBoosterCompression_Load);
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpExportGas.ResumeLayout(false);
            this.grpExportGas.PerformLayout();
            this.grpWeights.ResumeLayout(false);
            this.grpDeratingFactor.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
