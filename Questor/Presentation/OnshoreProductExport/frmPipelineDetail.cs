/*
 * A modal dialog for viewing and editing the sizing inputs of one onshore product export pipeline.
 * The constructor gives each QValue control a value read from the ProductExportPipeline it
 * receives. A radio control picks whether the inlet or the outlet pressure is the locked one: that
 * box becomes editable and is reset to its default, and the other box becomes read-only. Changing
 * the material, unlocking a value, pressing Resize and pressing OK each call the pipeline's
 * Calculate and then reload the controls. On OK, a declined wall thickness warning or a critical
 * validation result keeps the dialog open by setting DialogResult to None.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component.PipeSize;
using static RalnoTo.Questor.Onshore.ProductExport;
using RalnoTo.Questor.Presentation.QValueControls;
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Presentation.OnshoreProductExport
{
    public class frmPipelineDetail : QuestorForm
    {
        private QValueComboBox qvalcboMaterial;
        private QValueTextBox qvaltxtHCLiquidFlowrate;
        private QValueTextBox qvaltxtPressureIn;
        private QValueTextBox qvaltxtPressureOut;
        private QValueTextBox qvaltxtTemperature;
        private DiameterQValueComboBox qvalcboNominalDiameter;
        private QValueTextBox qvaltxtCorrosionAllowance;
        private QValueTextBox qvaltxtWallThickness;
        private QValueTextBox qvaltxtLength;
        private Button cmdOK;
        private Button cmdCancel;
        private System.ComponentModel.Container components;
        private Button cmdResize;
        private QValueContainer qvalcntMain;
        private QValueRadioButton qvalradLockedPressure;
        private Panel pnlBottom;
        /// <summary>
        /// The pipeline being edited; every control value is read from it and every recalculation
        /// runs on it.
        /// </summary>
        private readonly ProductExportPipeline _Pipeline;
        private QValueTextBox qvaltxtWaterFlowrate;
        private QValueTextBox qvaltxtCladdingThickness;
        /// <summary>
        /// When true, CheckDiameterAndWallThickness returns true without showing the wall thickness
        /// warning.
        /// </summary>
        private bool _UnLocking;

        /// <summary>
        /// Builds only the designer controls; the public constructor chains here so those controls
        /// exist before they are filled.
        /// </summary>
        private frmPipelineDetail()
        {
            InitializeComponent();
        }

        public frmPipelineDetail(ProductExportPipeline Pipeline) : this()
        {
            _Pipeline = Pipeline;
            // The title is set first, so an unknown product type throws before any control is
            // filled.
            TitleText();
            InitializeQValueControls();
            // Runs last so its caption replaces the designer's plain "Temperature" caption.
            SetFlowTypeDependentTemperatureDescription();
        }

        private void SetFlowTypeDependentTemperatureDescription()
        {
            // Liquid is used for every product type, including Water, so the temperature text does
            // not change with the product.
            var flowType = FlowType.Liquid;
            var description = PipelineSizing.TemperatureDescriptionString_En(flowType);
            qvaltxtTemperature.Caption = description;
            // Setting DisplayName as well as Caption makes this text appear in the invalid-values
            // list that cmdOK_Click builds.
            qvaltxtTemperature.QValue.DisplayName = description;
        }

        private void TitleText()
        {
            string s = "";
            // Builds the window title from the product, for example ProductType.LPG gives "LPG
            // export pipeline".
            switch (_Pipeline.Product)
            {
                case ProductType.Oil:
                    s = "Oil";
                    break;
				case ProductType.NGL:
					s = "NGL";
					break;
				case ProductType.LPG:
					s = "LPG";
					break;
				case ProductType.Gasoline:
					s = "Gasoline";
					break;
				case ProductType.OilAndWater:
					s = "Oil and water";
					break;
				case ProductType.Water:
					s = "Water";
					break;
                default:
					// Any product not listed above stops construction with this exception.
					throw new ArgumentOutOfRangeException("TitleText", _Pipeline.Product, "Unknown product type passed to TitleText");
            }
            s += " export pipeline";
            Text = s;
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
        /// Also called from cmdOK_Click after the user declines the wall thickness warning, so it
        /// must be safe to call more than once.
        /// </summary>
        private void InitializeQValueControls()
        {
            qvalcboMaterial.Items = PipelineSizing.UIMaterialTypesOnshorePipeline(false);
            qvalcboMaterial.QValue = _Pipeline.Material;

            qvaltxtHCLiquidFlowrate.QValue = _Pipeline.HCLiquidFlowrate;
            qvaltxtWaterFlowrate.QValue = _Pipeline.WaterFlowrate;
            qvaltxtLength.QValue = _Pipeline.Length;
            qvaltxtTemperature.QValue = _Pipeline.Temperature;
            
            // Set default pressures
            _Pipeline.SetDefaultPressures();
            
            // This updates the lock control depending on what value is locked, as well as the controls
            RefreshPressureLockControl();
            // RefreshPressureLock reads DefaultLockedPressure, DefaultPressureIn and
            // DefaultPressureOut, so it runs after SetDefaultPressures.
            RefreshPressureLock();

            CustomizeDisplay();
        }

        /// <summary>
        /// The cladding and corrosion allowance boxes sit at the same position, so hiding corrosion
        /// allowance for a clad material leaves the cladding thickness in that slot.
        /// </summary>
        private void CustomizeDisplay()
        {

            UpdateMaterialDependentControls();

            bool showCorrosionAllowance = true;

            // The material QValue is read as an integer and cast to the Material enum to test
            // IsClad.
            if (((Material)_Pipeline.Material.ToInt()).IsClad())
            {
                qvaltxtCladdingThickness.QValue = _Pipeline.CladdingThickness;
                showCorrosionAllowance = false;
            }

            qvaltxtCorrosionAllowance.Visible = showCorrosionAllowance;
        }

        /// <summary>
        /// Reloads the values that Calculate can change after a material change: both pressures,
        /// the diameter list and selection, corrosion allowance and wall thickness.
        /// </summary>
        private void UpdateMaterialDependentControls()
        {
            qvaltxtPressureIn.QValue = _Pipeline.PressureIn;
            qvaltxtPressureOut.QValue = _Pipeline.PressureOut;

            qvalcboNominalDiameter.Initialize(_Pipeline.DiameterList, _Pipeline.Diameter);
            qvaltxtCorrosionAllowance.QValue = _Pipeline.CorrosionAllowance;
            qvaltxtWallThickness.QValue = _Pipeline.WallThickness;
        }

        /// <summary>
        /// Refreshes the pressure in and pressure out textboxes based on the locked pressure value.
        /// </summary>
        private void RefreshPressureLock()
        {
            // Check if locked pressure doesn't have a value
            if (!_Pipeline.LockedPressure.IsLocked && _Pipeline.DefaultLockedPressure != null &&
                !_Pipeline.DefaultLockedPressure.IsNull)
            {
                // If no pressure is locked yet, the default lock choice is copied in, and the
                // radio control is redrawn so it shows that choice.
                _Pipeline.LockedPressure.Assign(_Pipeline.DefaultLockedPressure);
                RefreshPressureLockControl();
            }

            // The lock QValue is stored as an integer and cast to PipelinePressureLocked.
            PipelinePressureLocked locked = (PipelinePressureLocked) _Pipeline.LockedPressure.ToInt();
            QValue defaultpi = _Pipeline.DefaultPressureIn;
            QValue defaultpo = _Pipeline.DefaultPressureOut;

			// Any value other than Inlet or Outlet changes neither box's read-only state; both are still
			// refreshed below.
			switch (locked)
			{
				// Inlet locked: the inlet box is editable and reset to the default inlet pressure
				// if one exists. The outlet box is read-only and its lock flag is cleared.
				case PipelinePressureLocked.Inlet:
				    qvaltxtPressureIn.ReadOnly = false;
				    if (defaultpi != null && !defaultpi.IsNull)
				    {
				        _Pipeline.PressureIn.Assign(defaultpi);
				    }
				    qvaltxtPressureIn.QValue = _Pipeline.PressureIn;

				    qvaltxtPressureOut.ReadOnly = true;
				    _Pipeline.PressureOut.IsLocked = false;
				    qvaltxtPressureOut.QValue = _Pipeline.PressureOut;
					break;

				// This case mirrors the Inlet case, with the inlet and outlet roles swapped.
				case PipelinePressureLocked.Outlet:
				    qvaltxtPressureOut.ReadOnly = false;
				    if (defaultpo != null && !defaultpo.IsNull)
				    {
				        _Pipeline.PressureOut.Assign(defaultpo);
				    }
				    qvaltxtPressureOut.QValue = _Pipeline.PressureOut;

				    qvaltxtPressureIn.ReadOnly = true;
				    _Pipeline.PressureIn.IsLocked = false;
				    qvaltxtPressureIn.QValue = _Pipeline.PressureIn;
					break;
			}

			// Both boxes are repainted whatever the lock value, so ReadOnly and value changes
			// become visible.
			qvaltxtPressureIn.Refresh();
			qvaltxtPressureOut.Refresh();
        }

        /// <summary>
        /// Resets the pressure lock control so that it's in sync with the pressure lock type.
        /// </summary>
        private void RefreshPressureLockControl()
        {
            // Both options get empty captions, because the radio control sits just left of the two
            // pressure boxes, whose own captions label the choices.
            var descriptions = new ListDictionary
            {
                { (int)PipelinePressureLocked.Inlet, String.Empty },
                { (int)PipelinePressureLocked.Outlet, String.Empty }
            };

            qvalradLockedPressure.DimensionQRadioButton(descriptions, 1, 2, 20, 28, 20, 20, _Pipeline.LockedPressure);
        }

        #region Public Properties
        
        /// <summary>
        /// Get/set AllowLengthEdit property.
        /// This flag is used to set ReadOnly to true/false.
        /// This flag used at initialization, whereas 'ReadOnly' 
        /// changed according to other conditions at run-time.        
        /// </summary>
        public bool AllowLengthEdit
        {
            // Reads and writes the Length box's ReadOnly flag, inverted.
            get { return !(qvaltxtLength.ReadOnly); }
            set { qvaltxtLength.ReadOnly = !(value); }
        }

        #endregion Public Properties

        /// <summary>
        /// The warning result is not checked here, so Calculate runs even after the user answers
        /// No. In that case the wall thickness lock has already been cleared.
        /// </summary>
        private void cmdResize_Click(object sender, EventArgs e)
        {
            CheckDiameterAndWallThickness();
            _Pipeline.Calculate();
            qvalcntMain.RefreshValues();
        }

        /// <summary>
        /// Refresh the values of textboxes showing the pressure
        /// </summary>
        private void qvalradLockedPressure_ValueChanged(object sender, EventArgs e)
        {
            // Re-applies the read-only state and default pressures each time the user switches the
            // locked pressure.
            RefreshPressureLock();
        }

        /// <summary>
        /// Informs the user if he tries to edit the wall thickness under the minimum permitted value
        /// </summary>
        /// <returns>false if the user chose No. True in all other occasions.</returns>
        private bool CheckDiameterAndWallThickness()
        {
            // Don't prompt the user with warning that he's trying to enter less wall thickness
            if (_UnLocking)
            {
                return true;
            }

            string message = "";
            // With no diameter or no wall thickness selected, the check is skipped and the method
            // returns true.
            if (qvalcboNominalDiameter.QValue != null && qvaltxtWallThickness.QValue != null)
            {
                // CheckMinimumWallThickness fills message through ref when the thickness is below
                // the minimum, and the question is then appended to it.
                if (!PipelineSizing.CheckMinimumWallThickness(qvalcboNominalDiameter.QValue, qvaltxtWallThickness.QValue, ref message, false))
                {
                    message += "Do you wish to continue with the entered wall thickness?";
                    DialogResult result = MessageBox.Show(this, message, "QUE$TOR", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.No)
                    {
                        // On No, the wall thickness lock is cleared before returning false.
                        _Pipeline.WallThickness.IsLocked = false;
                        return false;
                    }
                }
            }
            
            return true;
        }

        /// <summary>
        /// Handles changing of the text boxes green/red status
        /// </summary>
        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            // Senders that are not QValueControls are ignored.
            QValueControl qValCtrl = sender as QValueControl;

            if (qValCtrl != null)
            {
                // Only an unlock does anything here; locking a value needs no recalculation.
                if (!qValCtrl.QValue.IsLocked)
                {
                    if (qValCtrl == qvalradLockedPressure)
                    {
                        // Unlocking the lock choice also unlocks both pressure values.
                        qvaltxtPressureIn.QValue.IsLocked = false;
                        qvaltxtPressureOut.QValue.IsLocked = false;
                    }

                    // Order matters: the value is undone, the defaults are reapplied, the pipeline
                    // is recalculated, and only then are the controls refreshed from the new
                    // results.
                    _Pipeline.Undo(qValCtrl.QValue); 
                    _Pipeline.SetDefaults(true);
                    _Pipeline.Calculate();

                    qvalcntMain.RefreshValues();

                    if (qValCtrl == qvalradLockedPressure)
                    {
                        // Runs after RefreshValues so the read-only state and default pressures
                        // for the new lock win over the refreshed values.
                        RefreshPressureLock();
                    }

                    CustomizeDisplay();
                }
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // If the user declines the thin-wall warning, the pipeline is recalculated and all
            // controls reloaded. DialogResult None cancels the OK result set in the designer, so
            // the dialog stays open.
            if (!CheckDiameterAndWallThickness())
            {
                _Pipeline.Calculate();
                InitializeQValueControls();
                DialogResult = DialogResult.None;
                return;
            }

            _Pipeline.Calculate();
            QValueControl[] qValCtrls;
            QValueStatusLevel statusLevel = qvalcntMain.Validate(out qValCtrls);

            // Only a Critical status blocks closing; any lower status lets the form close with OK.
            if (statusLevel == QValueStatusLevel.Critical)
            {
                string invalid = "The following values are invalid:" + Environment.NewLine;
                foreach (var qValCtrl in qValCtrls)
                {
                    var qVal = qValCtrl.QValue;

                    string displayName = qVal.DisplayName;
                    // A value with a null or empty DisplayName is listed by its Name instead.
                    if (displayName == string.Empty || displayName == null)
                    {
                        invalid += "  " + qVal.Name + Environment.NewLine;
                    }
                    else
                    {
                        invalid += "  " + displayName + Environment.NewLine;
                    }
                }
                MessageBox.Show(this, invalid, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.qvalcntMain = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.qvaltxtWaterFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalradLockedPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.cmdResize = new System.Windows.Forms.Button();
            this.qvaltxtHCLiquidFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboMaterial = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtPressureIn = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboNominalDiameter = new RalnoTo.Questor.Presentation.QValueControls.DiameterQValueComboBox();
            this.qvaltxtCorrosionAllowance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWallThickness = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPressureOut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.qvaltxtCladdingThickness = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.ComponentForSynchronisation = null;
            this.qvalcntMain.Controls.Add(this.qvaltxtWaterFlowrate);
            this.qvalcntMain.Controls.Add(this.qvalradLockedPressure);
            this.qvalcntMain.Controls.Add(this.cmdResize);
            this.qvalcntMain.Controls.Add(this.qvaltxtHCLiquidFlowrate);
            this.qvalcntMain.Controls.Add(this.qvalcboMaterial);
            this.qvalcntMain.Controls.Add(this.qvaltxtPressureIn);
            this.qvalcntMain.Controls.Add(this.qvaltxtTemperature);
            this.qvalcntMain.Controls.Add(this.qvalcboNominalDiameter);
            this.qvalcntMain.Controls.Add(this.qvaltxtCorrosionAllowance);
            this.qvalcntMain.Controls.Add(this.qvaltxtWallThickness);
            this.qvalcntMain.Controls.Add(this.qvaltxtLength);
            this.qvalcntMain.Controls.Add(this.qvaltxtPressureOut);
            this.qvalcntMain.Controls.Add(this.qvaltxtCladdingThickness);
            this.qvalcntMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qvalcntMain.Location = new System.Drawing.Point(0, 0);
            this.qvalcntMain.Name = "qvalcntMain";
            this.qvalcntMain.QValue = null;
            this.qvalcntMain.Size = new System.Drawing.Size(312, 329);
            this.qvalcntMain.TabIndex = 0;
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            // 
            // qvaltxtWaterFlowrate
            // 
            this.qvaltxtWaterFlowrate.Caption = "Water flowrate";
            this.qvaltxtWaterFlowrate.Location = new System.Drawing.Point(36, 67);
            this.qvaltxtWaterFlowrate.Margin1 = 135;
            this.qvaltxtWaterFlowrate.Margin2 = 210;
            this.qvaltxtWaterFlowrate.Name = "qvaltxtWaterFlowrate";
            this.qvaltxtWaterFlowrate.QValue = null;
            this.qvaltxtWaterFlowrate.ReadOnly = true;
            this.qvaltxtWaterFlowrate.Size = new System.Drawing.Size(268, 24);
            this.qvaltxtWaterFlowrate.TabIndex = 2;
            // 
            // qvalradLockedPressure
            // 
            this.qvalradLockedPressure.Location = new System.Drawing.Point(0, 114);
            this.qvalradLockedPressure.Name = "qvalradLockedPressure";
            this.qvalradLockedPressure.QValue = null;
            this.qvalradLockedPressure.Size = new System.Drawing.Size(28, 52);
            this.qvalradLockedPressure.TabIndex = 5;
            this.qvalradLockedPressure.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalradLockedPressure_ValueChanged);
            // 
            // cmdResize
            // 
            this.cmdResize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdResize.Location = new System.Drawing.Point(112, 191);
            this.cmdResize.Name = "cmdResize";
            this.cmdResize.Size = new System.Drawing.Size(120, 23);
            this.cmdResize.TabIndex = 9;
            this.cmdResize.Text = "Resize pipeline";
            this.cmdResize.Click += new System.EventHandler(this.cmdResize_Click);
            // 
            // qvaltxtHCLiquidFlowrate
            // 
            this.qvaltxtHCLiquidFlowrate.Caption = "Liquid flowrate";
            this.qvaltxtHCLiquidFlowrate.Location = new System.Drawing.Point(36, 43);
            this.qvaltxtHCLiquidFlowrate.Margin1 = 135;
            this.qvaltxtHCLiquidFlowrate.Margin2 = 210;
            this.qvaltxtHCLiquidFlowrate.Name = "qvaltxtHCLiquidFlowrate";
            this.qvaltxtHCLiquidFlowrate.QValue = null;
            this.qvaltxtHCLiquidFlowrate.ReadOnly = true;
            this.qvaltxtHCLiquidFlowrate.Size = new System.Drawing.Size(268, 24);
            this.qvaltxtHCLiquidFlowrate.TabIndex = 1;
            // 
            // qvalcboMaterial
            // 
            this.qvalcboMaterial.Caption = "Material";
            this.qvalcboMaterial.Location = new System.Drawing.Point(36, 12);
            this.qvalcboMaterial.Margin1 = 135;
            this.qvalcboMaterial.Margin2 = 270;
            this.qvalcboMaterial.Name = "qvalcboMaterial";
            this.qvalcboMaterial.QValue = null;
            this.qvalcboMaterial.Size = new System.Drawing.Size(272, 24);
            this.qvalcboMaterial.TabIndex = 0;
            this.qvalcboMaterial.UseEnumeration = true;
            this.qvalcboMaterial.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboMaterial_ValueChanged);
            // 
            // qvaltxtPressureIn
            // 
            this.qvaltxtPressureIn.Caption = "Pressure in";
            this.qvaltxtPressureIn.Location = new System.Drawing.Point(36, 117);
            this.qvaltxtPressureIn.Margin1 = 135;
            this.qvaltxtPressureIn.Margin2 = 210;
            this.qvaltxtPressureIn.Name = "qvaltxtPressureIn";
            this.qvaltxtPressureIn.QValue = null;
            this.qvaltxtPressureIn.Size = new System.Drawing.Size(268, 24);
            this.qvaltxtPressureIn.TabIndex = 6;
            // 
            // qvaltxtTemperature
            // 
            this.qvaltxtTemperature.Caption = "Temperature";
            this.qvaltxtTemperature.Location = new System.Drawing.Point(36, 167);
            this.qvaltxtTemperature.Margin1 = 135;
            this.qvaltxtTemperature.Margin2 = 210;
            this.qvaltxtTemperature.Name = "qvaltxtTemperature";
            this.qvaltxtTemperature.QValue = null;
            this.qvaltxtTemperature.Size = new System.Drawing.Size(268, 24);
            this.qvaltxtTemperature.TabIndex = 8;
            // 
            // qvalcboNominalDiameter
            // 
            this.qvalcboNominalDiameter.Caption = "Nominal diameter";
            this.qvalcboNominalDiameter.Location = new System.Drawing.Point(36, 219);
            this.qvalcboNominalDiameter.Margin1 = 135;
            this.qvalcboNominalDiameter.Margin2 = 210;
            this.qvalcboNominalDiameter.Name = "qvalcboNominalDiameter";
            this.qvalcboNominalDiameter.QValue = null;
            this.qvalcboNominalDiameter.Size = new System.Drawing.Size(268, 24);
            this.qvalcboNominalDiameter.TabIndex = 10;
            this.qvalcboNominalDiameter.UseEnumeration = true;
            // 
            // qvaltxtCorrosionAllowance
            // 
            this.qvaltxtCorrosionAllowance.Caption = "Corrosion allowance";
            this.qvaltxtCorrosionAllowance.Location = new System.Drawing.Point(36, 243);
            this.qvaltxtCorrosionAllowance.Margin1 = 135;
            this.qvaltxtCorrosionAllowance.Margin2 = 210;
            this.qvaltxtCorrosionAllowance.Name = "qvaltxtCorrosionAllowance";
            this.qvaltxtCorrosionAllowance.QValue = null;
            this.qvaltxtCorrosionAllowance.Size = new System.Drawing.Size(268, 24);
            this.qvaltxtCorrosionAllowance.TabIndex = 11;
            // 
            // qvaltxtWallThickness
            // 
            this.qvaltxtWallThickness.Caption = "Wall thickness";
            this.qvaltxtWallThickness.Location = new System.Drawing.Point(36, 267);
            this.qvaltxtWallThickness.Margin1 = 135;
            this.qvaltxtWallThickness.Margin2 = 210;
            this.qvaltxtWallThickness.Name = "qvaltxtWallThickness";
            this.qvaltxtWallThickness.QValue = null;
            this.qvaltxtWallThickness.Size = new System.Drawing.Size(268, 24);
            this.qvaltxtWallThickness.TabIndex = 13;
            // 
            // qvaltxtLength
            // 
            this.qvaltxtLength.Caption = "Length";
            this.qvaltxtLength.Location = new System.Drawing.Point(36, 92);
            this.qvaltxtLength.Margin1 = 135;
            this.qvaltxtLength.Margin2 = 210;
            this.qvaltxtLength.Name = "qvaltxtLength";
            this.qvaltxtLength.QValue = null;
            this.qvaltxtLength.Size = new System.Drawing.Size(268, 24);
            this.qvaltxtLength.TabIndex = 4;
            // 
            // qvaltxtPressureOut
            // 
            this.qvaltxtPressureOut.Caption = "Pressure out";
            this.qvaltxtPressureOut.Location = new System.Drawing.Point(36, 144);
            this.qvaltxtPressureOut.Margin1 = 135;
            this.qvaltxtPressureOut.Margin2 = 210;
            this.qvaltxtPressureOut.Name = "qvaltxtPressureOut";
            this.qvaltxtPressureOut.QValue = null;
            this.qvaltxtPressureOut.Size = new System.Drawing.Size(268, 24);
            this.qvaltxtPressureOut.TabIndex = 7;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOK.Location = new System.Drawing.Point(152, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.Location = new System.Drawing.Point(232, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Cancel";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.cmdOK);
            this.pnlBottom.Controls.Add(this.cmdCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 293);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(312, 36);
            this.pnlBottom.TabIndex = 1;
            // 
            // qvaltxtCladdingThickness
            // 
            this.qvaltxtCladdingThickness.Caption = "Cladding thickness";
            this.qvaltxtCladdingThickness.Location = new System.Drawing.Point(36, 243);
            this.qvaltxtCladdingThickness.Margin1 = 135;
            this.qvaltxtCladdingThickness.Margin2 = 210;
            this.qvaltxtCladdingThickness.Name = "qvaltxtCladdingThickness";
            this.qvaltxtCladdingThickness.QValue = null;
            this.qvaltxtCladdingThickness.ReadOnly = true;
            this.qvaltxtCladdingThickness.Size = new System.Drawing.Size(268, 24);
            this.qvaltxtCladdingThickness.TabIndex = 12;
            // 
            // frmPipelineDetail
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(312, 329);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.qvalcntMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPipelineDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "[Product] export pipeline";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Every change of material triggers a recalculation, then reloads the pressures, diameters
        /// and thicknesses and switches between the corrosion allowance and cladding displays.
        /// </summary>
        private void qvalcboMaterial_ValueChanged(object sender, EventArgs e)
        {
            _Pipeline.Calculate();
            CustomizeDisplay();
        }
    }
}
