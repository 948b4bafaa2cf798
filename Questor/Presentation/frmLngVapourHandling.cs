/*
 * Shows an LNG vapour handling subcomponent in a dialog: derating inputs, boil off gas
 * compression, recondenser and vapour return blower values. The constructor caches the
 * subcomponent, its gas compression and blower children, and the gas components they export. Each
 * of these is also held as IQTechnicalEngine so that its Properties collection can be read.
 * InitializeQValueControls binds each QValue control to a named property from those collections,
 * and binds blower controls only when a blower exists. Changing or unlocking the compressor type
 * recalculates the gas compression, then rebinds and refreshes every control, so the binding
 * method must stay safe to call repeatedly.
 */
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Presentation.QValueControls;
using QValue = RalnoTo.Questor.Core.QValue;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Dialog frame for LNG Vapour Handling.
    /// </summary>
    public class frmLngVapourHandling : frmQValueSubComponentBase
    {
        #region Variables ---------------------------------------------------------------

        private LngVapourHandling _LngVapourHandling;
        private GasCompression _GasCompression;
        private GasCompression _vapourReturnBlowers;
        private QFieldDevComponent _gasCompExport;
        private QFieldDevComponent _vapourReturnBlowersGCExport;
        /// <summary>
        /// These technical engine fields refer to the same objects as the typed fields above; the
        /// constructor assigns each one from them to reach their Properties.
        /// </summary>
        private IQTechnicalEngine _VapourHandlingTE;
        private IQTechnicalEngine _GasCompTE;
        /// <summary>
        /// Filled by an 'as' cast, so this is null if the exported component does not implement
        /// IQTechnicalEngine.
        /// </summary>
        private IQTechnicalEngine _GasCompExportTE;
        /// <summary>
        /// Stays null when the subcomponent has no vapour return blower, as do the two blower
        /// fields below.
        /// </summary>
        private IQTechnicalEngine _vapourReturnBlowersTE;
        private IQTechnicalEngine _vapourReturnBlowersGCExportTE;
        private QValueControls.QValueTextBox qvaltxtElevation;
        private QValueControls.QValueTextBox qvaltxtTemperature;
        private QValueControls.QValueTextBox qvaltxtRecondenserGasFlow;
        private QValueControls.QValueTextBox qvaltxtDesignQuantity;
        private QValueControls.QValueTextBox qvaltxtPressureSuction;
        private QValueControls.QValueTextBox qvaltxtPressureDischarge;
        private QValueControls.QValueTextBox qvaltxtPower;
        private QValueControls.QValueTextBox qvaltxtPowerDerated;
        private QValueControls.QValueTextBox qvaltxtNumberOfCompressors;
        private QValueControls.QValueTextBox qvaltxtDutyPercentPerCompressor;
        private QValueControls.QValueTextBox qvaltxtTurbineRating;
        private QValueControls.QValueTextBox qvaltxtRecondenserWeight;
        private QValueControls.QValueTextBox qvaltxtDeratingFactor;
        private QValueControls.QValueTextBox qvaltxtRecondenserDesignDuty;
        private QValueControls.QValueTextBox qvaltxtRecondensers;
        private QValueControls.QValueTextBox qvaltxtWeightScrubberTotal;
        private QValueControls.QValueTextBox qvaltxtWeightCompressorTotal;
        private QValueControls.QValueTextBox qvaltxtBlowerWeight;
        private QValueControls.QValueTextBox qvaltxtBlowerPower;
        private QValueControls.QValueTextBox qvaltxtBlowerDesignQuantity;
        private QValueControls.QValueTextBox qvaltxtBlowerDischargePressure;
        private QValueControls.QValueTextBox qvaltxtBlowerSuctionPressure;
        private QValueControls.QValueTextBox qvaltxtBlowers;
        private QValueControls.QValueTextBox qvaltxtDesignDutyPerBlower;
        private QValueControls.QValueComboBox qvalcboNumberOfStages;
        private QValueControls.QValueComboBox qvalcboCompressorType;
        private QValueControls.QValueComboBox qvalcboDriverType;
        private QValueControls.QValueComboBox qvalcboTurbineModel;
        private FixedGroupBox grpDerating;
        private FixedGroupBox grpGasCompression;
        private FixedGroupBox grpRecondenser;
        private FixedGroupBox grpVapourReturnBlowers;
        private Label lblDutyPercent;
        private Label lblRecondenserDesignDutyPct;
        private Label lblVapourReturnBlowersDesignDutyPct;
        private System.ComponentModel.Container components;
        #endregion

        #region Constructors ---------------------------------------------------------

        /// <summary>
        /// Only lays out the form; it assigns no component fields and binds no QValues.
        /// </summary>
        private frmLngVapourHandling()
        {
            InitializeComponent();
            PositionCommandButtons();
        }

        /// <summary>
        /// InitializeComponent runs first so the controls exist, and InitializeQValueControls runs
        /// last because it needs both the controls and every cached component.
        /// </summary>
        public frmLngVapourHandling(LngVapourHandling SubComponent, QFieldDevComponent Component)
            : base(SubComponent, Component)
        {
            InitializeComponent();

            _LngVapourHandling = SubComponent;
            _VapourHandlingTE = SubComponent;

            _GasCompression = SubComponent.GasCompression;
            _GasCompTE = _GasCompression;

            _gasCompExport = _GasCompression.ExportGas();
            _GasCompExportTE = _gasCompExport as IQTechnicalEngine;

            _vapourReturnBlowers = SubComponent.VapourReturnBlower;
            // The blower may be absent; the blower group's controls then keep the null QValue the
            // designer gives them.
            if (_vapourReturnBlowers != null)
            {
                _vapourReturnBlowersTE = _vapourReturnBlowers;
                _vapourReturnBlowersGCExport = _vapourReturnBlowers.LiftGas();
                _vapourReturnBlowersGCExportTE = _vapourReturnBlowersGCExport as IQTechnicalEngine;
            }

            PositionCommandButtons();
            InitializeQValueControls();
        }

        /// <summary>
        /// Right-aligns the buttons and replaces the designer's fixed positions. For example, with
        /// a form Width of 686 and 75-wide buttons, Cancel sits at 686-75-12=599 and OK at
        /// 599-75-6=518.
        /// </summary>
        private void PositionCommandButtons()
        {
            base.cmdCancel.Left = base.Width - base.cmdCancel.Width - 12;
            base.cmdOK.Left = base.cmdCancel.Left - base.cmdOK.Width - 6;
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then always defers to the
        /// base class.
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


        #endregion

        #region Other funcs -------------------------------------------------------------

        /// <summary>
        /// Initilise Q value controls on this frame
        /// </summary>
        private void InitializeQValueControls()
        {
            QProperties pVapourHandling = _VapourHandlingTE.Properties;
            QProperties pGasCompression = _GasCompTE.Properties;
            QProperties pReturnGas = _GasCompExportTE.Properties;
            // Stays null when no blower export engine exists; the blower block below is guarded
            // separately by _vapourReturnBlowers.
            QProperties pLiftGas = null;
            if (_vapourReturnBlowersGCExportTE != null)
            {
                pLiftGas = _vapourReturnBlowersGCExportTE.Properties;
            }

            //Derating
            this.ComponentForSynchronisation = _LngVapourHandling;
            // Elevation and temperature come from the vapour handling subcomponent itself, but the
            // derating factor comes from the gas compression subcomponent.
            qvaltxtElevation.QValue = pVapourHandling.Items("Elevation");
            qvaltxtTemperature.QValue = pVapourHandling.Items("DeratingAmbientTemperature");
            qvaltxtDeratingFactor.QValue = pGasCompression.Items("DeratingFactor");

            //Boil off gas compression
            qvaltxtDesignQuantity.QValue = pReturnGas.Items("DesignQuantity");
            // Pressures, power, stages, counts and weights for compression are read from the
            // exported gas component, not from the gas compression subcomponent.
            qvaltxtPressureSuction.QValue = pReturnGas.Items("SuctionPressure");
            qvaltxtPressureDischarge.QValue = pReturnGas.Items("DischargePressure");

            // Populate Number of stages combo box with list of valid values
            qvalcboNumberOfStages.Items = _GasCompression.UICompressionStageCount();
            // The stage list is assigned on the line above, so the combo already holds the valid
            // choices before it receives the current value.
            qvalcboNumberOfStages.QValue = pReturnGas["NumberOfCompressionStages"];

            qvaltxtPower.QValue = pReturnGas.Items("Power");
            qvaltxtPowerDerated.QValue = pReturnGas.Items("DeratedPower");

            // Populate Compressor Type combo box with valid value
            qvalcboCompressorType.UseEnumeration = true;
            // UseEnumeration is switched on before the QValue is assigned;
            // SetDriverTypesForCompressorType uses the same order.
            qvalcboCompressorType.QValue = pReturnGas["CompressorType"];

            qvaltxtNumberOfCompressors.QValue = pReturnGas.Items("NumberOfCompressors");
            qvaltxtDutyPercentPerCompressor.QValue = pReturnGas.Items("DutyPerCompressor");

            // Casts the export to GasCompGeneral, so an export of another type throws
            // InvalidCastException here. The driver list is rebuilt on every call, which lets it
            // follow a changed compressor type.
            SetDriverTypesForCompressorType((Domain.Component.GasCompGeneral)_gasCompExport, qvalcboDriverType);

            // UseEnumeration is only switched on while the combo is empty; once it has items,
            // later rebinds leave the setting as it is.
            if (!qvalcboTurbineModel.HasItems)
            {
                qvalcboTurbineModel.UseEnumeration = true;
            }
            qvalcboTurbineModel.QValue = pReturnGas.Items("TurbineID");

            // The turbine rating is read from the gas compression subcomponent, unlike the other
            // compression values.
            qvaltxtTurbineRating.QValue = pGasCompression.Items("ExportGasDriverRating");

            qvaltxtWeightCompressorTotal.QValue = pReturnGas.Items("CompressorWeight");
            qvaltxtWeightScrubberTotal.QValue = pReturnGas.Items("ScrubbersWeight");

            // Blower
            if (_vapourReturnBlowers != null)
            {
                qvaltxtBlowerDesignQuantity.QValue = pLiftGas.Items("DesignQuantity");
                qvaltxtBlowerDischargePressure.QValue = pLiftGas.Items("DischargePressure");
                qvaltxtBlowerPower.QValue = pLiftGas.Items("Power");
                qvaltxtBlowerSuctionPressure.QValue = pLiftGas.Items("SuctionPressure");

                // The blower count, duty and weight reuse the compressor property names, read from
                // the blower's lift gas export.
                qvaltxtBlowers.QValue = pLiftGas.Items("NumberOfCompressors");
                qvaltxtDesignDutyPerBlower.QValue = pLiftGas.Items("DutyPerCompressor");
                qvaltxtBlowerWeight.QValue = pLiftGas.Items("CompressorWeight");
            }

            // Recondenser
            qvaltxtRecondenserGasFlow.QValue = pVapourHandling.Items("RecondenserGasFlow");
            // Recondenser values all come from the vapour handling subcomponent.
            qvaltxtRecondensers.QValue = pVapourHandling.Items("NumberOfRecondensers");
            qvaltxtRecondenserDesignDuty.QValue = pVapourHandling.Items("DesignDutyPerRecondenser");
            qvaltxtRecondenserWeight.QValue = pVapourHandling.Items("RecondenserWeight");
        }


        /// <summary>
        /// Sets the driver-types combo-box to show the driver-types that are valid for
        /// the selected compressor-type
        /// </summary>
        /// <param name="compressionSystem">The gas-compression subcomponent whose driver-type is shown</param>
        /// <param name="driverTypeCombo">The <see cref="QValueControls.QValueComboBox"/> that's to show the valid driver-types</param>
        private void SetDriverTypesForCompressorType(
            Domain.Component.GasCompGeneral compressionSystem,
            QValueControls.QValueComboBox driverTypeCombo)
        {
            // The old list is cleared first so that no driver types from a previous compressor
            // type remain when the new property is bound.
            driverTypeCombo.ClearList();
            driverTypeCombo.UseEnumeration = true;
            driverTypeCombo.QValue = compressionSystem.DriverTypeProperty;
        }
    
            /// <summary>
            /// Uses the same recalculate, rebind and refresh sequence as the compressor type
            /// handlers.
            /// </summary>
            private void RecalulateGasCompression()
            {
                // The calculation runs before rebinding so the controls pick up the values it
                // leaves in the property collections.
                _GasCompression.CalculateMeOnly();
                InitializeQValueControls();
                // Called after rebinding so the controls show the newly bound values.
                RefreshControls();
            }
        #endregion


        #region Event handlers ----------------------------------------------------------

        /// <summary>
        /// Wired in InitializeComponent to the compressor type combo; any new choice changes the
        /// valid driver types and the computed compression values.
        /// </summary>
        private void qvalcboCompressorType_ValueChanged(object sender, System.EventArgs e)
        {
            _GasCompression.CalculateMeOnly();
            InitializeQValueControls();
            RefreshControls();
        }

        private void qvalcboCompressorType_LockStatusChanged(object sender, System.EventArgs e)
        {
            // Acts only when the value has just become unlocked; locking it changes nothing here.
            // The cast requires the sender to be a QValueControl.
            if (!((QValueControls.QValueControl)sender).QValue.IsLocked)
            {
                // Matches the ValueChanged handler, so the unlocked value is recalculated and
                // every control is rebound and refreshed.
                _GasCompression.CalculateMeOnly();
                InitializeQValueControls();
                RefreshControls();
            }
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDerating = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvaltxtElevation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDeratingFactor = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpGasCompression = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvalcboNumberOfStages = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtWeightScrubberTotal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWeightCompressorTotal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTurbineRating = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboCompressorType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboDriverType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboTurbineModel = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.lblDutyPercent = new System.Windows.Forms.Label();
            this.qvaltxtDutyPercentPerCompressor = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtNumberOfCompressors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPowerDerated = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDesignQuantity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPressureDischarge = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPressureSuction = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpRecondenser = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.lblRecondenserDesignDutyPct = new System.Windows.Forms.Label();
            this.qvaltxtRecondenserWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtRecondenserDesignDuty = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtRecondensers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtRecondenserGasFlow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpVapourReturnBlowers = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.lblVapourReturnBlowersDesignDutyPct = new System.Windows.Forms.Label();
            this.qvaltxtDesignDutyPerBlower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBlowers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBlowerWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBlowerPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBlowerDesignQuantity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBlowerDischargePressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBlowerSuctionPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpDerating.SuspendLayout();
            this.grpGasCompression.SuspendLayout();
            this.grpRecondenser.SuspendLayout();
            this.grpVapourReturnBlowers.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpVapourReturnBlowers);
            this.qvalcntMain.Controls.Add(this.grpRecondenser);
            this.qvalcntMain.Controls.Add(this.grpGasCompression);
            this.qvalcntMain.Controls.Add(this.grpDerating);
            this.qvalcntMain.Size = new System.Drawing.Size(670, 500);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 500);
            this.pnlButtons.Size = new System.Drawing.Size(670, 38);
            this.pnlButtons.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(656, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(736, 8);
            // 
            // grpDerating
            // 
            this.grpDerating.Controls.Add(this.qvaltxtElevation);
            this.grpDerating.Controls.Add(this.qvaltxtTemperature);
            this.grpDerating.Controls.Add(this.qvaltxtDeratingFactor);
            this.grpDerating.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpDerating.Location = new System.Drawing.Point(8, 12);
            this.grpDerating.Name = "grpDerating";
            this.grpDerating.Size = new System.Drawing.Size(324, 104);
            this.grpDerating.TabIndex = 0;
            this.grpDerating.TabStop = false;
            this.grpDerating.Text = "Derating factor";
            // 
            // qvaltxtElevation
            // 
            this.qvaltxtElevation.Caption = "Elevation";
            this.qvaltxtElevation.Location = new System.Drawing.Point(16, 48);
            this.qvaltxtElevation.Margin1 = 150;
            this.qvaltxtElevation.Margin2 = 225;
            this.qvaltxtElevation.Name = "qvaltxtElevation";
            this.qvaltxtElevation.QValue = null;
            this.qvaltxtElevation.ReadOnly = true;
            this.qvaltxtElevation.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtElevation.TabIndex = 1;
            this.qvaltxtElevation.TabStop = false;
            // 
            // qvaltxtTemperature
            // 
            this.qvaltxtTemperature.Caption = "Ambient air temperature";
            this.qvaltxtTemperature.Location = new System.Drawing.Point(16, 24);
            this.qvaltxtTemperature.Margin1 = 150;
            this.qvaltxtTemperature.Margin2 = 225;
            this.qvaltxtTemperature.Name = "qvaltxtTemperature";
            this.qvaltxtTemperature.QValue = null;
            this.qvaltxtTemperature.ReadOnly = true;
            this.qvaltxtTemperature.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtTemperature.TabIndex = 0;
            this.qvaltxtTemperature.TabStop = false;
            // 
            // qvaltxtDeratingFactor
            // 
            this.qvaltxtDeratingFactor.Caption = "Derating factor";
            this.qvaltxtDeratingFactor.Location = new System.Drawing.Point(16, 72);
            this.qvaltxtDeratingFactor.Margin1 = 150;
            this.qvaltxtDeratingFactor.Margin2 = 225;
            this.qvaltxtDeratingFactor.Name = "qvaltxtDeratingFactor";
            this.qvaltxtDeratingFactor.QValue = null;
            this.qvaltxtDeratingFactor.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtDeratingFactor.TabIndex = 2;
            this.qvaltxtDeratingFactor.TabStop = false;
            // 
            // grpGasCompression
            // 
            this.grpGasCompression.Controls.Add(this.qvalcboNumberOfStages);
            this.grpGasCompression.Controls.Add(this.qvaltxtWeightScrubberTotal);
            this.grpGasCompression.Controls.Add(this.qvaltxtWeightCompressorTotal);
            this.grpGasCompression.Controls.Add(this.qvaltxtTurbineRating);
            this.grpGasCompression.Controls.Add(this.qvalcboCompressorType);
            this.grpGasCompression.Controls.Add(this.qvalcboDriverType);
            this.grpGasCompression.Controls.Add(this.qvalcboTurbineModel);
            this.grpGasCompression.Controls.Add(this.lblDutyPercent);
            this.grpGasCompression.Controls.Add(this.qvaltxtDutyPercentPerCompressor);
            this.grpGasCompression.Controls.Add(this.qvaltxtNumberOfCompressors);
            this.grpGasCompression.Controls.Add(this.qvaltxtPowerDerated);
            this.grpGasCompression.Controls.Add(this.qvaltxtPower);
            this.grpGasCompression.Controls.Add(this.qvaltxtDesignQuantity);
            this.grpGasCompression.Controls.Add(this.qvaltxtPressureDischarge);
            this.grpGasCompression.Controls.Add(this.qvaltxtPressureSuction);
            this.grpGasCompression.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpGasCompression.Location = new System.Drawing.Point(8, 124);
            this.grpGasCompression.Name = "grpGasCompression";
            this.grpGasCompression.Size = new System.Drawing.Size(324, 370);
            this.grpGasCompression.TabIndex = 1;
            this.grpGasCompression.TabStop = false;
            this.grpGasCompression.Text = "Boil off gas compression";
            // 
            // qvalcboNumberOfStages
            // 
            this.qvalcboNumberOfStages.Caption = "Number of stages";
            this.qvalcboNumberOfStages.Location = new System.Drawing.Point(16, 121);
            this.qvalcboNumberOfStages.Margin1 = 150;
            this.qvalcboNumberOfStages.Margin2 = 225;
            this.qvalcboNumberOfStages.Name = "qvalcboNumberOfStages";
            this.qvalcboNumberOfStages.QValue = null;
            this.qvalcboNumberOfStages.Size = new System.Drawing.Size(284, 24);
            this.qvalcboNumberOfStages.TabIndex = 4;
            this.qvalcboNumberOfStages.UseEnumeration = false;
            // 
            // qvaltxtWeightScrubberTotal
            // 
            this.qvaltxtWeightScrubberTotal.Caption = "Scrubber weight";
            this.qvaltxtWeightScrubberTotal.Location = new System.Drawing.Point(16, 344);
            this.qvaltxtWeightScrubberTotal.Margin1 = 150;
            this.qvaltxtWeightScrubberTotal.Margin2 = 225;
            this.qvaltxtWeightScrubberTotal.Name = "qvaltxtWeightScrubberTotal";
            this.qvaltxtWeightScrubberTotal.QValue = null;
            this.qvaltxtWeightScrubberTotal.Size = new System.Drawing.Size(304, 22);
            this.qvaltxtWeightScrubberTotal.TabIndex = 14;
            this.qvaltxtWeightScrubberTotal.TabStop = false;
            // 
            // qvaltxtWeightCompressorTotal
            // 
            this.qvaltxtWeightCompressorTotal.Caption = "Compressor and driver weight";
            this.qvaltxtWeightCompressorTotal.Location = new System.Drawing.Point(16, 320);
            this.qvaltxtWeightCompressorTotal.Margin1 = 150;
            this.qvaltxtWeightCompressorTotal.Margin2 = 225;
            this.qvaltxtWeightCompressorTotal.Name = "qvaltxtWeightCompressorTotal";
            this.qvaltxtWeightCompressorTotal.QValue = null;
            this.qvaltxtWeightCompressorTotal.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtWeightCompressorTotal.TabIndex = 13;
            this.qvaltxtWeightCompressorTotal.TabStop = false;
            // 
            // qvaltxtTurbineRating
            // 
            this.qvaltxtTurbineRating.Caption = "Turbine rating";
            this.qvaltxtTurbineRating.Location = new System.Drawing.Point(16, 296);
            this.qvaltxtTurbineRating.Margin1 = 150;
            this.qvaltxtTurbineRating.Margin2 = 225;
            this.qvaltxtTurbineRating.Name = "qvaltxtTurbineRating";
            this.qvaltxtTurbineRating.QValue = null;
            this.qvaltxtTurbineRating.ReadOnly = true;
            this.qvaltxtTurbineRating.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtTurbineRating.TabIndex = 12;
            this.qvaltxtTurbineRating.TabStop = false;
            // 
            // qvalcboCompressorType
            // 
            this.qvalcboCompressorType.Caption = "Compressor type";
            this.qvalcboCompressorType.Location = new System.Drawing.Point(16, 95);
            this.qvalcboCompressorType.Margin1 = 150;
            this.qvalcboCompressorType.Margin2 = 290;
            this.qvalcboCompressorType.Name = "qvalcboCompressorType";
            this.qvalcboCompressorType.QValue = null;
            this.qvalcboCompressorType.Size = new System.Drawing.Size(304, 24);
            this.qvalcboCompressorType.TabIndex = 3;
            this.qvalcboCompressorType.UseEnumeration = false;
            this.qvalcboCompressorType.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboCompressorType_ValueChanged);
            this.qvalcboCompressorType.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcboCompressorType_LockStatusChanged);
            // 
            // qvalcboDriverType
            // 
            this.qvalcboDriverType.Caption = "Driver type";
            this.qvalcboDriverType.Location = new System.Drawing.Point(16, 246);
            this.qvalcboDriverType.Margin1 = 150;
            this.qvalcboDriverType.Margin2 = 290;
            this.qvalcboDriverType.Name = "qvalcboDriverType";
            this.qvalcboDriverType.QValue = null;
            this.qvalcboDriverType.Size = new System.Drawing.Size(304, 24);
            this.qvalcboDriverType.TabIndex = 10;
            this.qvalcboDriverType.UseEnumeration = false;
            // 
            // qvalcboTurbineModel
            // 
            this.qvalcboTurbineModel.Caption = "Driver model";
            this.qvalcboTurbineModel.Location = new System.Drawing.Point(16, 272);
            this.qvalcboTurbineModel.Margin1 = 150;
            this.qvalcboTurbineModel.Margin2 = 290;
            this.qvalcboTurbineModel.Name = "qvalcboTurbineModel";
            this.qvalcboTurbineModel.QValue = null;
            this.qvalcboTurbineModel.Size = new System.Drawing.Size(304, 24);
            this.qvalcboTurbineModel.TabIndex = 11;
            this.qvalcboTurbineModel.UseEnumeration = false;
            // 
            // lblDutyPercent
            // 
            this.lblDutyPercent.Location = new System.Drawing.Point(244, 223);
            this.lblDutyPercent.Name = "lblDutyPercent";
            this.lblDutyPercent.Size = new System.Drawing.Size(16, 16);
            this.lblDutyPercent.TabIndex = 9;
            this.lblDutyPercent.Text = "%";
            // 
            // qvaltxtDutyPercentPerCompressor
            // 
            this.qvaltxtDutyPercentPerCompressor.Caption = "Design duty / compressor";
            this.qvaltxtDutyPercentPerCompressor.Location = new System.Drawing.Point(16, 221);
            this.qvaltxtDutyPercentPerCompressor.Margin1 = 150;
            this.qvaltxtDutyPercentPerCompressor.Margin2 = 225;
            this.qvaltxtDutyPercentPerCompressor.Name = "qvaltxtDutyPercentPerCompressor";
            this.qvaltxtDutyPercentPerCompressor.QValue = null;
            this.qvaltxtDutyPercentPerCompressor.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtDutyPercentPerCompressor.TabIndex = 8;
            this.qvaltxtDutyPercentPerCompressor.TabStop = false;
            // 
            // qvaltxtNumberOfCompressors
            // 
            this.qvaltxtNumberOfCompressors.Caption = "Number of compressors";
            this.qvaltxtNumberOfCompressors.Location = new System.Drawing.Point(16, 197);
            this.qvaltxtNumberOfCompressors.Margin1 = 150;
            this.qvaltxtNumberOfCompressors.Margin2 = 225;
            this.qvaltxtNumberOfCompressors.Name = "qvaltxtNumberOfCompressors";
            this.qvaltxtNumberOfCompressors.QValue = null;
            this.qvaltxtNumberOfCompressors.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtNumberOfCompressors.TabIndex = 7;
            this.qvaltxtNumberOfCompressors.TabStop = false;
            // 
            // qvaltxtPowerDerated
            // 
            this.qvaltxtPowerDerated.Caption = "Derated power";
            this.qvaltxtPowerDerated.Location = new System.Drawing.Point(16, 173);
            this.qvaltxtPowerDerated.Margin1 = 150;
            this.qvaltxtPowerDerated.Margin2 = 225;
            this.qvaltxtPowerDerated.Name = "qvaltxtPowerDerated";
            this.qvaltxtPowerDerated.QValue = null;
            this.qvaltxtPowerDerated.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtPowerDerated.TabIndex = 6;
            this.qvaltxtPowerDerated.TabStop = false;
            // 
            // qvaltxtPower
            // 
            this.qvaltxtPower.Caption = "Power";
            this.qvaltxtPower.Location = new System.Drawing.Point(16, 149);
            this.qvaltxtPower.Margin1 = 150;
            this.qvaltxtPower.Margin2 = 225;
            this.qvaltxtPower.Name = "qvaltxtPower";
            this.qvaltxtPower.QValue = null;
            this.qvaltxtPower.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtPower.TabIndex = 5;
            this.qvaltxtPower.TabStop = false;
            // 
            // qvaltxtDesignQuantity
            // 
            this.qvaltxtDesignQuantity.Caption = "Design quantity";
            this.qvaltxtDesignQuantity.Location = new System.Drawing.Point(16, 24);
            this.qvaltxtDesignQuantity.Margin1 = 150;
            this.qvaltxtDesignQuantity.Margin2 = 225;
            this.qvaltxtDesignQuantity.Name = "qvaltxtDesignQuantity";
            this.qvaltxtDesignQuantity.QValue = null;
            this.qvaltxtDesignQuantity.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtDesignQuantity.TabIndex = 0;
            this.qvaltxtDesignQuantity.TabStop = false;
            // 
            // qvaltxtPressureDischarge
            // 
            this.qvaltxtPressureDischarge.Caption = "Discharge pressure";
            this.qvaltxtPressureDischarge.Location = new System.Drawing.Point(16, 72);
            this.qvaltxtPressureDischarge.Margin1 = 150;
            this.qvaltxtPressureDischarge.Margin2 = 225;
            this.qvaltxtPressureDischarge.Name = "qvaltxtPressureDischarge";
            this.qvaltxtPressureDischarge.QValue = null;
            this.qvaltxtPressureDischarge.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtPressureDischarge.TabIndex = 2;
            this.qvaltxtPressureDischarge.TabStop = false;
            // 
            // qvaltxtPressureSuction
            // 
            this.qvaltxtPressureSuction.Caption = "Suction pressure";
            this.qvaltxtPressureSuction.Location = new System.Drawing.Point(16, 48);
            this.qvaltxtPressureSuction.Margin1 = 150;
            this.qvaltxtPressureSuction.Margin2 = 225;
            this.qvaltxtPressureSuction.Name = "qvaltxtPressureSuction";
            this.qvaltxtPressureSuction.QValue = null;
            this.qvaltxtPressureSuction.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtPressureSuction.TabIndex = 1;
            this.qvaltxtPressureSuction.TabStop = false;
            // 
            // grpRecondenser
            // 
            this.grpRecondenser.Controls.Add(this.lblRecondenserDesignDutyPct);
            this.grpRecondenser.Controls.Add(this.qvaltxtRecondenserWeight);
            this.grpRecondenser.Controls.Add(this.qvaltxtRecondenserDesignDuty);
            this.grpRecondenser.Controls.Add(this.qvaltxtRecondensers);
            this.grpRecondenser.Controls.Add(this.qvaltxtRecondenserGasFlow);
            this.grpRecondenser.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpRecondenser.Location = new System.Drawing.Point(340, 12);
            this.grpRecondenser.Name = "grpRecondenser";
            this.grpRecondenser.Size = new System.Drawing.Size(324, 128);
            this.grpRecondenser.TabIndex = 2;
            this.grpRecondenser.TabStop = false;
            this.grpRecondenser.Text = "Recondenser";
            // 
            // lblRecondenserDesignDutyPct
            // 
            this.lblRecondenserDesignDutyPct.Location = new System.Drawing.Point(244, 76);
            this.lblRecondenserDesignDutyPct.Name = "lblRecondenserDesignDutyPct";
            this.lblRecondenserDesignDutyPct.Size = new System.Drawing.Size(16, 16);
            this.lblRecondenserDesignDutyPct.TabIndex = 3;
            this.lblRecondenserDesignDutyPct.Text = "%";
            // 
            // qvaltxtRecondenserWeight
            // 
            this.qvaltxtRecondenserWeight.Caption = "Recondenser weight";
            this.qvaltxtRecondenserWeight.Location = new System.Drawing.Point(16, 96);
            this.qvaltxtRecondenserWeight.Margin1 = 150;
            this.qvaltxtRecondenserWeight.Margin2 = 225;
            this.qvaltxtRecondenserWeight.Name = "qvaltxtRecondenserWeight";
            this.qvaltxtRecondenserWeight.QValue = null;
            this.qvaltxtRecondenserWeight.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtRecondenserWeight.TabIndex = 4;
            this.qvaltxtRecondenserWeight.TabStop = false;
            // 
            // qvaltxtRecondenserDesignDuty
            // 
            this.qvaltxtRecondenserDesignDuty.Caption = "Design duty per condenser";
            this.qvaltxtRecondenserDesignDuty.Location = new System.Drawing.Point(16, 72);
            this.qvaltxtRecondenserDesignDuty.Margin1 = 150;
            this.qvaltxtRecondenserDesignDuty.Margin2 = 225;
            this.qvaltxtRecondenserDesignDuty.Name = "qvaltxtRecondenserDesignDuty";
            this.qvaltxtRecondenserDesignDuty.QValue = null;
            this.qvaltxtRecondenserDesignDuty.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtRecondenserDesignDuty.TabIndex = 2;
            this.qvaltxtRecondenserDesignDuty.TabStop = false;
            // 
            // qvaltxtRecondensers
            // 
            this.qvaltxtRecondensers.Caption = "Number of recondensers";
            this.qvaltxtRecondensers.Location = new System.Drawing.Point(16, 48);
            this.qvaltxtRecondensers.Margin1 = 150;
            this.qvaltxtRecondensers.Margin2 = 225;
            this.qvaltxtRecondensers.Name = "qvaltxtRecondensers";
            this.qvaltxtRecondensers.QValue = null;
            this.qvaltxtRecondensers.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtRecondensers.TabIndex = 1;
            this.qvaltxtRecondensers.TabStop = false;
            // 
            // qvaltxtRecondenserGasFlow
            // 
            this.qvaltxtRecondenserGasFlow.Caption = "Gas flow";
            this.qvaltxtRecondenserGasFlow.Location = new System.Drawing.Point(16, 24);
            this.qvaltxtRecondenserGasFlow.Margin1 = 150;
            this.qvaltxtRecondenserGasFlow.Margin2 = 225;
            this.qvaltxtRecondenserGasFlow.Name = "qvaltxtRecondenserGasFlow";
            this.qvaltxtRecondenserGasFlow.QValue = null;
            this.qvaltxtRecondenserGasFlow.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtRecondenserGasFlow.TabIndex = 0;
            this.qvaltxtRecondenserGasFlow.TabStop = false;
            // 
            // grpVapourReturnBlowers
            // 
            this.grpVapourReturnBlowers.Controls.Add(this.lblVapourReturnBlowersDesignDutyPct);
            this.grpVapourReturnBlowers.Controls.Add(this.qvaltxtDesignDutyPerBlower);
            this.grpVapourReturnBlowers.Controls.Add(this.qvaltxtBlowers);
            this.grpVapourReturnBlowers.Controls.Add(this.qvaltxtBlowerWeight);
            this.grpVapourReturnBlowers.Controls.Add(this.qvaltxtBlowerPower);
            this.grpVapourReturnBlowers.Controls.Add(this.qvaltxtBlowerDesignQuantity);
            this.grpVapourReturnBlowers.Controls.Add(this.qvaltxtBlowerDischargePressure);
            this.grpVapourReturnBlowers.Controls.Add(this.qvaltxtBlowerSuctionPressure);
            this.grpVapourReturnBlowers.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpVapourReturnBlowers.Location = new System.Drawing.Point(340, 148);
            this.grpVapourReturnBlowers.Name = "grpVapourReturnBlowers";
            this.grpVapourReturnBlowers.Size = new System.Drawing.Size(324, 200);
            this.grpVapourReturnBlowers.TabIndex = 3;
            this.grpVapourReturnBlowers.TabStop = false;
            this.grpVapourReturnBlowers.Text = "Vapour return blowers";
            // 
            // lblVapourReturnBlowersDesignDutyPct
            // 
            this.lblVapourReturnBlowersDesignDutyPct.Location = new System.Drawing.Point(244, 148);
            this.lblVapourReturnBlowersDesignDutyPct.Name = "lblVapourReturnBlowersDesignDutyPct";
            this.lblVapourReturnBlowersDesignDutyPct.Size = new System.Drawing.Size(16, 16);
            this.lblVapourReturnBlowersDesignDutyPct.TabIndex = 6;
            this.lblVapourReturnBlowersDesignDutyPct.Text = "%";
            // 
            // qvaltxtDesignDutyPerBlower
            // 
            this.qvaltxtDesignDutyPerBlower.Caption = "Design duty / blower";
            this.qvaltxtDesignDutyPerBlower.Location = new System.Drawing.Point(16, 144);
            this.qvaltxtDesignDutyPerBlower.Margin1 = 150;
            this.qvaltxtDesignDutyPerBlower.Margin2 = 225;
            this.qvaltxtDesignDutyPerBlower.Name = "qvaltxtDesignDutyPerBlower";
            this.qvaltxtDesignDutyPerBlower.QValue = null;
            this.qvaltxtDesignDutyPerBlower.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtDesignDutyPerBlower.TabIndex = 5;
            this.qvaltxtDesignDutyPerBlower.TabStop = false;
            // 
            // qvaltxtBlowers
            // 
            this.qvaltxtBlowers.Caption = "Number of blowers";
            this.qvaltxtBlowers.Location = new System.Drawing.Point(16, 120);
            this.qvaltxtBlowers.Margin1 = 150;
            this.qvaltxtBlowers.Margin2 = 225;
            this.qvaltxtBlowers.Name = "qvaltxtBlowers";
            this.qvaltxtBlowers.QValue = null;
            this.qvaltxtBlowers.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtBlowers.TabIndex = 4;
            this.qvaltxtBlowers.TabStop = false;
            // 
            // qvaltxtBlowerWeight
            // 
            this.qvaltxtBlowerWeight.Caption = "Blower weight";
            this.qvaltxtBlowerWeight.Location = new System.Drawing.Point(16, 168);
            this.qvaltxtBlowerWeight.Margin1 = 150;
            this.qvaltxtBlowerWeight.Margin2 = 225;
            this.qvaltxtBlowerWeight.Name = "qvaltxtBlowerWeight";
            this.qvaltxtBlowerWeight.QValue = null;
            this.qvaltxtBlowerWeight.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtBlowerWeight.TabIndex = 7;
            this.qvaltxtBlowerWeight.TabStop = false;
            // 
            // qvaltxtBlowerPower
            // 
            this.qvaltxtBlowerPower.Caption = "Power";
            this.qvaltxtBlowerPower.Location = new System.Drawing.Point(16, 96);
            this.qvaltxtBlowerPower.Margin1 = 150;
            this.qvaltxtBlowerPower.Margin2 = 225;
            this.qvaltxtBlowerPower.Name = "qvaltxtBlowerPower";
            this.qvaltxtBlowerPower.QValue = null;
            this.qvaltxtBlowerPower.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtBlowerPower.TabIndex = 3;
            this.qvaltxtBlowerPower.TabStop = false;
            // 
            // qvaltxtBlowerDesignQuantity
            // 
            this.qvaltxtBlowerDesignQuantity.Caption = "Design quantity";
            this.qvaltxtBlowerDesignQuantity.Location = new System.Drawing.Point(16, 24);
            this.qvaltxtBlowerDesignQuantity.Margin1 = 150;
            this.qvaltxtBlowerDesignQuantity.Margin2 = 225;
            this.qvaltxtBlowerDesignQuantity.Name = "qvaltxtBlowerDesignQuantity";
            this.qvaltxtBlowerDesignQuantity.QValue = null;
            this.qvaltxtBlowerDesignQuantity.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtBlowerDesignQuantity.TabIndex = 0;
            this.qvaltxtBlowerDesignQuantity.TabStop = false;
            // 
            // qvaltxtBlowerDischargePressure
            // 
            this.qvaltxtBlowerDischargePressure.Caption = "Discharge pressure";
            this.qvaltxtBlowerDischargePressure.Location = new System.Drawing.Point(16, 72);
            this.qvaltxtBlowerDischargePressure.Margin1 = 150;
            this.qvaltxtBlowerDischargePressure.Margin2 = 225;
            this.qvaltxtBlowerDischargePressure.Name = "qvaltxtBlowerDischargePressure";
            this.qvaltxtBlowerDischargePressure.QValue = null;
            this.qvaltxtBlowerDischargePressure.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtBlowerDischargePressure.TabIndex = 2;
            this.qvaltxtBlowerDischargePressure.TabStop = false;
            // 
            // qvaltxtBlowerSuctionPressure
            // 
            this.qvaltxtBlowerSuctionPressure.Caption = "Suction pressure";
            this.qvaltxtBlowerSuctionPressure.Location = new System.Drawing.Point(16, 48);
            this.qvaltxtBlowerSuctionPressure.Margin1 = 150;
            this.qvaltxtBlowerSuctionPressure.Margin2 = 225;
            this.qvaltxtBlowerSuctionPressure.Name = "qvaltxtBlowerSuctionPressure";
            this.qvaltxtBlowerSuctionPressure.QValue = null;
            this.qvaltxtBlowerSuctionPressure.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtBlowerSuctionPressure.TabIndex = 1;
            this.qvaltxtBlowerSuctionPressure.TabStop = false;
            // 
            // frmLngVapourHandling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(670, 538);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmLngVapourHandling";
            this.Text = "Vapour handling";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpDerating.ResumeLayout(false);
            this.grpGasCompression.ResumeLayout(false);
            this.grpRecondenser.ResumeLayout(false);
            this.grpVapourReturnBlowers.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
