/*
 * Shows one section of an onshore pipeline as a row of value controls bound to that section's
 * QProperties, and passes edits between this row and its host through events. DimensionSheet must
 * run first: it stores the section and its pipeline, which every other method reads. RefreshView
 * and ResizePipelineSection read the same properties again after the model changes. Edits to
 * outlet elevation, length or diameter raise OutletElevationChanged, LengthChanged or
 * DiameterChanged, and SetInletElevation, SetLength and SetDiameter write values in from outside.
 * The FirstSection, LastSection and OnlySection flags decide which boxes can be edited.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;
using System;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation.PipelineOnshoreCustomControl
{
    /// <summary>
    /// One row of the sections view. It is not usable until DimensionSheet has bound a section.
    /// </summary>
    internal class PipelineSectionControl : UserControl
    {
        /// <summary>
        /// Starts true so the ValueChanged handlers for outlet elevation, diameter and length
        /// ignore everything until DimensionSheet has finished. Those handlers go on to use
        /// _PipelineOnshore, which is still null before then. DimensionSheet sets it true again
        /// only around its outlet elevation and length writes.
        /// </summary>
        private bool _Dimensioning = true;
        /// <summary>
        /// Set by DimensionSheet and then only read. The section field can be cleared again through
        /// IsActive = false.
        /// </summary>
        private PipelineOnshore _PipelineOnshore = null;
        private PipelineOnshoreSection _PipelineOnshoreSection = null;
        /// <summary>
        /// The three position flags are read only by SetTextBoxesReadOnlyState. _OnlySection is
        /// checked first and overrides the other two.
        /// </summary>
        private bool _FirstSection = false;
        private bool _LastSection = false;
        private bool _OnlySection = false;
        public PipelineSectionControl()
        {
            InitializeComponent();
        }


        #region Dispose
        /// <summary>
        /// This class cannot check if it has been disposed
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Dimension sheet
        /// <summary>
        /// Binds the row to section POS of pipeline PO and loads every box from the section's
        /// properties. It is also called again after the terrain dialog closes with OK and when a
        /// value is unlocked, so each step here must be safe to repeat.
        /// </summary>
        public void DimensionSheet(PipelineOnshoreSection POS, PipelineOnshore PO)
        {
            this._PipelineOnshore = PO;
            this._PipelineOnshoreSection = POS;
            QProperties Properties = _PipelineOnshoreSection.Properties;

            PipelinePressureLocked PressureLock = (PipelinePressureLocked)Properties["PipelinePressureLocked"].ToInt();

            // The title shows the SectionID property, and the tooltip added next shows the
            // section's Alias.
            this.lblTitle.Text = Properties["SectionID"].ToString();

            this.SetupAliasToolTip();

            this.qvtxtHCLiqFlow.QValue = Properties["HCLiquidFlow"];
            this.qvtxtWaterFlow.QValue = Properties["WaterFlow"];
            this.qvtxtGasFlow.QValue = Properties["GasFlow"];
            // Flow rates are only displayed. Nothing in this control makes them editable.
            this.qvtxtHCLiqFlow.ReadOnly = true;
            this.qvtxtWaterFlow.ReadOnly = true;
            this.qvtxtGasFlow.ReadOnly = true;

            this.qvtxtPressureIn.QValue = Properties["PressureIn"];
            this.qvtxtPressureOut.QValue = Properties["PressureOut"];
            this.qvtxtInletElevation.QValue = Properties["InletElevationm"];
            // SetTextBoxesReadOnlyState also makes inlet elevation read-only for every section
            // position. Callers that want another state save it and restore it after calling this
            // method.
            this.qvtxtInletElevation.ReadOnly = true;

            this._Dimensioning = true;

            // Skipped while this row is raising OutletElevationChanged, so a call made during that
            // event does not write over the value being edited. The length write below works the
            // same way with LengthChanged.
            if (!_outletElevationChangedEventFiring)
            {
                this.qvtxtOutletElevation.QValue = Properties["OutletElevationm"];
            }
            if (!_lengthChangedEventFiring)
            {
                this.qvtxtLength.QValue = Properties["Length"];
            }

            // The diameter written inside UpdateMaterialDependentControls comes after this reset,
            // so _Dimensioning does not hold back DiameterChanged for that write.
            this._Dimensioning = false;

            UpdateMaterialDependentControls();

            // The insulation list is built only once. Later calls to DimensionSheet just select
            // the stored value.
            if (!this.qvcboInsulation.HasItems)
            {
                this.qvcboInsulation.Items = InsulationHandler.UiInsulationSpecificTypes(
                        IncludeInsulationMaterial.No,
                        IncludeUnits.Yes,
                        InsulationPolyurethaneFoamDisplayStringType.Puf);
                this.qvcboInsulation.UseEnumeration = true;
            }
            this.qvcboInsulation.QValue = Properties["InsulationSpecificType"];
            this.qvchkCorrPro.QValue = Properties["CathodicProtection"];
            this.qvchkCoating.QValue = Properties["CoatingYN"];
            // Corrosion allowance and cladding thickness sit at the same position in the layout,
            // so only one of them is shown.
            SetCorrosionAllowanceOrCladdingThicknessDisplay();

            // Runs last because it overwrites the ReadOnly flags set above, including the one on
            // inlet elevation.
            SetTextBoxesReadOnlyState();
        }

        /// <summary>
        /// Loads the diameter, wall thickness, corrosion allowance and cladding thickness boxes. It
        /// is shared by DimensionSheet and RefreshView.
        /// </summary>
        private void UpdateMaterialDependentControls()
        {
            QProperties Properties = _PipelineOnshoreSection.Properties;
            UpdateDiameterComboBox();

            this.qvtxtWallThickness.QValue = Properties["WallThickness"];
            this.qvtxtCorrAll.QValue = Properties["CorrosionAllowance"];
            this.qvtxtCladdingThickness.QValue = Properties["CladdingThickness"];
        }

        /// <summary>
        /// When false, the diameter combo keeps its current item list and unit, and only its
        /// selected value is written. The flag is switched by
        /// Deactivate/ActivateDiameterComboBoxUnitUpdate and, for the length of its work, by the
        /// unlock handler.
        /// </summary>
        private bool _isDiameterComboBoxUnitUpdateActive = true;
        private void UpdateDiameterComboBox()
        {
            QProperties Properties = _PipelineOnshoreSection.Properties;

            if (_isDiameterComboBoxUnitUpdateActive)
            {
                // Rebuilds the combo's items from the section's DiameterList, with the current
                // diameter as the starting value.
                this.qvcboDiameter.Initialize(_PipelineOnshoreSection.DiameterList, Properties["Diameter"]);
            }
            this.qvcboDiameter.QValue = Properties["Diameter"];
        }

        /// <summary>
        /// For a clad pipeline material the cladding thickness box is shown and the corrosion
        /// allowance box is hidden. For any other material it is the reverse. RefreshView does not
        /// call this method, so visibility changes only on DimensionSheet.
        /// </summary>
        private void SetCorrosionAllowanceOrCladdingThicknessDisplay()
        {
            Material pipelineMaterial = _PipelineOnshore.PipelineMaterial;

            bool showCorrosionAllowance = true;
            bool showCladdingThickness = false;

            if (pipelineMaterial.IsClad())
            {
                showCorrosionAllowance = false;
                showCladdingThickness = true;
            }
            qvtxtCorrAll.Visible = showCorrosionAllowance;
            qvtxtCladdingThickness.Visible = showCladdingThickness;
        }

        #endregion

        /// <summary>
        /// The bound section. It is null before DimensionSheet and after IsActive has been set to
        /// false.
        /// </summary>
        public PipelineOnshoreSection Component
        {
            get { return _PipelineOnshoreSection; }
        }

        #region Last or not
        /// <summary>
        /// These setters only store the flag. The editable state changes on the next
        /// DimensionSheet, RefreshView or ResizePipelineSection.
        /// </summary>
        public bool FirstSection
        {
            set
            {
                _FirstSection = value;
            }
        }

        public bool LastSection
        {
            get
            {
                return _LastSection;
            }
            set
            {
                _LastSection = value;
            }
        }

        public bool OnlySection
        {
            set
            {
                _OnlySection = value;
            }
        }
        #endregion

        internal void DeactivateDiameterComboBoxUnitUpdate()
        {
            _isDiameterComboBoxUnitUpdateActive = false;
        }

        internal void ActivateDiameterComboBoxUnitUpdate()
        {
            _isDiameterComboBoxUnitUpdateActive = true;
        }

        /// <summary>
        /// Switches the diameter combo to the given unit by its ID. It does not touch the section's
        /// Diameter property.
        /// </summary>
        internal void DiameterUnitChanged(QUnit newUnit)
        {
            qvcboDiameter.ChangeUnit(newUnit.ID);
        }

        #region PipeResizer
        /// <summary>
        /// Raised by ResizePipelineSection with the section's SectionNumericID once the section has
        /// been resized.
        /// </summary>
        public event ResizeSectionEvent ResizeSection;

        /// <summary>
        /// Resizes the section model, guards against an outlet pressure below one atmosphere, tells
        /// the host through ResizeSection, and then reloads the view. Warning is assigned only in
        /// the below-atmospheric case. Otherwise it keeps whatever the caller passed in.
        /// </summary>
        public void ResizePipelineSection(ref string Warning)
        {
            // RefreshView resets inlet elevation's ReadOnly through SetTextBoxesReadOnlyState.
            // This saved value is put back at the end.
            bool inlet_readOnly = this.qvtxtInletElevation.ReadOnly;

            QProperties Properties = _PipelineOnshoreSection.Properties;

            _PipelineOnshoreSection.Resize();

            double Pressure = Properties["PressureOut"].ToDouble(Properties["PressureOut"].QUnit.ID);
            // The reference pressure is 1 atmosphere converted with AtmospheresToBara. A NaN
            // outlet pressure is handled the same way as one below this value.
            double Atmospheric = RalnoTo.Questor.Core.Technical.Pressure.AtmospheresToBara.Calculate(1.0);

            if (Double.IsNaN(Pressure) || Pressure < Atmospheric)
            {
                // Both pressures are unlocked before Parse writes the new values. The section is
                // then resized a second time with those values.
                Properties["PressureIn"].IsLocked = false;
                Properties["PressureIn"].Parse(1, QUnitID.Pressure_Atmospheres);
                Properties["PressureOut"].IsLocked = false;
                Properties["PressureOut"].Parse(Atmospheric, QUnitID.Pressure_Atmospheres);

                Warning = "Pipeline is choked. Outlet pressure is below atmospheric pressure." + Environment.NewLine +
                    "QUE$TOR has set pipeline outlet pressure to atmospheric and resized the line.";
                _PipelineOnshoreSection.Resize();
            }

            // Whenever inlet pressure is locked, outlet pressure is unlocked, so this method never
            // leaves both ends locked.
            if (Properties["PressureIn"].IsLocked)
            {
                Properties["PressureOut"].IsLocked = false;
            }

            // Any exception from the host's handler is swallowed here. That includes the
            // NullReferenceException raised when no handler is attached, so the view still
            // refreshes.
            try
            {
                ResizeSection(Properties["SectionNumericID"].ToInt());
            }
            catch (Exception e)
            {
            }

            this.RefreshView();
            this.qvtxtInletElevation.ReadOnly = inlet_readOnly;
        }

        /// <summary>
        /// Reloads the boxes from the already bound section. Unlike DimensionSheet, it leaves the
        /// title, tooltip, insulation list and cladding/corrosion visibility alone and does not set
        /// _Dimensioning.
        /// </summary>
        public void RefreshView()
        {
            QProperties Properties = _PipelineOnshoreSection.Properties;

            this.qvtxtHCLiqFlow.QValue = Properties["HCLiquidFlow"];
            this.qvtxtWaterFlow.QValue = Properties["WaterFlow"];
            this.qvtxtGasFlow.QValue = Properties["GasFlow"];
            this.qvtxtPressureIn.QValue = Properties["PressureIn"];
            this.qvtxtPressureOut.QValue = Properties["PressureOut"];
            this.qvtxtInletElevation.QValue = Properties["InletElevationm"];
            if (!_outletElevationChangedEventFiring)
            {
                this.qvtxtOutletElevation.QValue = Properties["OutletElevationm"];
            }
            if (!_lengthChangedEventFiring)
            {
                this.qvtxtLength.QValue = Properties["Length"];
            }

            UpdateMaterialDependentControls();

            this.qvcboInsulation.QValue = Properties["InsulationSpecificType"];
            this.qvchkCorrPro.QValue = Properties["CathodicProtection"];
            this.qvchkCoating.QValue = Properties["CoatingYN"];

            SetTextBoxesReadOnlyState();
        }
        #endregion

        /// <summary>
        /// Sets which boxes can be edited from the section's position and from which pipeline end
        /// is pressure-locked. Length starts as editable and is then made read-only for an only or
        /// last section. Diameter, wall thickness and corrosion allowance change only for the only
        /// and first sections. For last and middle sections they keep their previous state.
        /// </summary>
        private void SetTextBoxesReadOnlyState()
        {
            QProperties Properties = _PipelineOnshoreSection.Properties;

            PipelinePressureLocked pressureLocked = (PipelinePressureLocked)Properties["PipelinePressureLocked"].ToInt();

            qvtxtLength.ReadOnly = false;

            // A single-section pipeline leaves only outlet elevation editable.
            if (_OnlySection)
            {
                qvtxtCorrAll.ReadOnly = true;
                qvcboDiameter.Enabled = false;
                qvtxtWallThickness.ReadOnly = true;

                qvtxtPressureIn.ReadOnly = true;
                qvtxtPressureOut.ReadOnly = true;

                qvtxtInletElevation.ReadOnly = true;
                qvtxtOutletElevation.ReadOnly = false;
                qvtxtLength.ReadOnly = true;
            }
            else
            {
                if (_FirstSection)
                {
                    qvtxtCorrAll.ReadOnly = false;
                    qvcboDiameter.Enabled = true;
                    qvtxtWallThickness.ReadOnly = false;

                    qvtxtInletElevation.ReadOnly = true;
                    qvtxtOutletElevation.ReadOnly = false;

                    // First section: inlet pressure is always read-only. Outlet pressure becomes
                    // read-only too when the pipeline pressure is locked at the outlet.
                    if (pressureLocked == PipelinePressureLocked.Outlet)
                    {
                        qvtxtPressureIn.ReadOnly = true;
                        qvtxtPressureOut.ReadOnly = true;
                    }
                    else
                    {
                        qvtxtPressureIn.ReadOnly = true;
                        qvtxtPressureOut.ReadOnly = false;
                    }
                }
                else
                {
                    if (_LastSection)
                    {
                        qvtxtInletElevation.ReadOnly = true;
                        qvtxtOutletElevation.ReadOnly = false;
                        qvtxtLength.ReadOnly = true;

                        // Last section: outlet pressure is always read-only. Inlet pressure can be
                        // edited only when the lock is at the outlet.
                        if (pressureLocked == PipelinePressureLocked.Outlet)
                        {
                            qvtxtPressureIn.ReadOnly = false;
                            qvtxtPressureOut.ReadOnly = true;
                        }
                        else
                        {
                            qvtxtPressureIn.ReadOnly = true;
                            qvtxtPressureOut.ReadOnly = true;
                        }
                    }
                    else
                    {
                        qvtxtInletElevation.ReadOnly = true;
                        qvtxtOutletElevation.ReadOnly = false;
                        qvtxtPressureIn.ReadOnly = false;
                        qvtxtPressureOut.ReadOnly = false;

                        // Middle section: with the lock at the outlet, inlet pressure can be
                        // edited and outlet pressure is read-only. With any other lock value it is
                        // the reverse.
                        if (pressureLocked == PipelinePressureLocked.Outlet)
                        {
                            qvtxtPressureIn.ReadOnly = false;
                            qvtxtPressureOut.ReadOnly = true;
                        }
                        else
                        {
                            qvtxtPressureIn.ReadOnly = true;
                            qvtxtPressureOut.ReadOnly = false;
                        }
                    }
                }
            }
        }

        #region Tool Tip code

        /// <summary>
        /// Creates a new ToolTip on each call that shows the section Alias over the title. The
        /// delays are in milliseconds: it appears after 1 s and hides after 5 s.
        /// </summary>
        private void SetupAliasToolTip()
        {
            ToolTip aliasToolTip = new ToolTip();
            aliasToolTip.InitialDelay = 1000;
            aliasToolTip.ReshowDelay = 500;
            aliasToolTip.ShowAlways = true;
            aliasToolTip.AutoPopDelay = 5000; 
            string text = _PipelineOnshoreSection.Alias;
            aliasToolTip.SetToolTip(this.lblTitle, text);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer fields. qvtxtCorrAll and qvtxtCladdingThickness share one location, and
        /// SetCorrosionAllowanceOrCladdingThicknessDisplay shows just one of them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private QValueContainer qvalcntMain;
        private QValueCheckBox qvchkCoating;
        private QValueCheckBox qvchkCorrPro;
        private QValueComboBox qvcboInsulation;
        private QValueTextBox qvtxtWallThickness;
        private QValueTextBox qvtxtCorrAll;
        private DiameterQValueComboBox qvcboDiameter;
        private QValueTextBox qvtxtLength;
        private QValueTextBox qvtxtOutletElevation;
        private QValueTextBox qvtxtInletElevation;
        private QValueTextBox qvtxtPressureOut;
        private QValueTextBox qvtxtPressureIn;
        private QValueTextBox qvtxtGasFlow;
        private QValueTextBox qvtxtHCLiqFlow;
        private QValueTextBox qvtxtWaterFlow;
        private SubComponentButton cmpcmdTerrain;
        private System.Windows.Forms.Label lblTitle;
        private QValueTextBox qvtxtCladdingThickness;

        /// <summary>
        /// Builds the layout and wires the handlers: diameter, length and outlet elevation
        /// ValueChanged, the terrain button's Click, and the container's LockStatusChanged. The
        /// container is placed at y = -16 while its children sit at y = 16, so the controls appear
        /// at the top of this 24-pixel-high row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.qvalcntMain = new QValueContainer();
            this.cmpcmdTerrain = new SubComponentButton();
            this.qvchkCorrPro = new QValueCheckBox();
            this.qvchkCoating = new QValueCheckBox();
            this.qvcboInsulation = new QValueComboBox();
            this.qvtxtWallThickness = new QValueTextBox();
            this.qvcboDiameter = new DiameterQValueComboBox();
            this.qvtxtLength = new QValueTextBox();
            this.qvtxtOutletElevation = new QValueTextBox();
            this.qvtxtInletElevation = new QValueTextBox();
            this.qvtxtPressureOut = new QValueTextBox();
            this.qvtxtPressureIn = new QValueTextBox();
            this.qvtxtGasFlow = new QValueTextBox();
            this.qvtxtWaterFlow = new QValueTextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.qvtxtHCLiqFlow = new QValueTextBox();
            this.qvtxtCladdingThickness = new QValueTextBox();
            this.qvtxtCorrAll = new QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.ComponentForSynchronisation = null;
            this.qvalcntMain.ComponentForUnlockAll = null;
            this.qvalcntMain.Controls.Add(this.cmpcmdTerrain);
            this.qvalcntMain.Controls.Add(this.qvchkCorrPro);
            this.qvalcntMain.Controls.Add(this.qvchkCoating);
            this.qvalcntMain.Controls.Add(this.qvcboInsulation);
            this.qvalcntMain.Controls.Add(this.qvtxtWallThickness);
            this.qvalcntMain.Controls.Add(this.qvcboDiameter);
            this.qvalcntMain.Controls.Add(this.qvtxtLength);
            this.qvalcntMain.Controls.Add(this.qvtxtOutletElevation);
            this.qvalcntMain.Controls.Add(this.qvtxtInletElevation);
            this.qvalcntMain.Controls.Add(this.qvtxtPressureOut);
            this.qvalcntMain.Controls.Add(this.qvtxtPressureIn);
            this.qvalcntMain.Controls.Add(this.qvtxtGasFlow);
            this.qvalcntMain.Controls.Add(this.qvtxtWaterFlow);
            this.qvalcntMain.Controls.Add(this.lblTitle);
            this.qvalcntMain.Controls.Add(this.qvtxtHCLiqFlow);
            this.qvalcntMain.Controls.Add(this.qvtxtCladdingThickness);
            this.qvalcntMain.Controls.Add(this.qvtxtCorrAll);
            this.qvalcntMain.Location = new System.Drawing.Point(0, -16);
            this.qvalcntMain.Name = "qvalcntMain";
            this.qvalcntMain.Size = new System.Drawing.Size(1108, 136);
            this.qvalcntMain.TabIndex = 0;
            this.qvalcntMain.LockStatusChanged += new LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            // 
            // cmpcmdTerrain
            // 
            this.cmpcmdTerrain.Caption = "";
            this.cmpcmdTerrain.Location = new System.Drawing.Point(946, 16);
            this.cmpcmdTerrain.Name = "cmpcmdTerrain";
            this.cmpcmdTerrain.Size = new System.Drawing.Size(16, 20);
            this.cmpcmdTerrain.TabIndex = 15;
            this.cmpcmdTerrain.Click += new System.EventHandler(this.cmpcmdTerrain_Click);
            // 
            // qvchkCorrPro
            // 
            this.qvchkCorrPro.Caption = "";
            this.qvchkCorrPro.Location = new System.Drawing.Point(890, 18);
            this.qvchkCorrPro.Name = "qvchkCorrPro";
            this.qvchkCorrPro.Size = new System.Drawing.Size(40, 24);
            this.qvchkCorrPro.TabIndex = 14;
            // 
            // qvchkCoating
            // 
            this.qvchkCoating.Caption = "";
            this.qvchkCoating.Location = new System.Drawing.Point(843, 18);
            this.qvchkCoating.Name = "qvchkCoating";
            this.qvchkCoating.Size = new System.Drawing.Size(40, 24);
            this.qvchkCoating.TabIndex = 13;
            // 
            // qvcboInsulation
            // 
            this.qvcboInsulation.Caption = "";
            this.qvcboInsulation.Location = new System.Drawing.Point(749, 16);
            this.qvcboInsulation.Margin1 = 15;
            this.qvcboInsulation.Margin2 = 80;
            this.qvcboInsulation.Name = "qvcboInsulation";
            this.qvcboInsulation.Size = new System.Drawing.Size(88, 24);
            this.qvcboInsulation.TabIndex = 12;
            this.qvcboInsulation.UseEnumeration = false;
            // 
            // qvtxtWallThickness
            // 
            this.qvtxtWallThickness.Caption = "";
            this.qvtxtWallThickness.Location = new System.Drawing.Point(609, 16);
            this.qvtxtWallThickness.Margin1 = 17;
            this.qvtxtWallThickness.Margin2 = 60;
            this.qvtxtWallThickness.Name = "qvtxtWallThickness";
            this.qvtxtWallThickness.Size = new System.Drawing.Size(62, 24);
            this.qvtxtWallThickness.TabIndex = 9;
            // 
            // qvcboDiameter
            // 
            this.qvcboDiameter.Caption = "";
            this.qvcboDiameter.Location = new System.Drawing.Point(544, 16);
            this.qvcboDiameter.Margin1 = 8;
            this.qvcboDiameter.Margin2 = 65;
            this.qvcboDiameter.Name = "qvcboDiameter";
            this.qvcboDiameter.Size = new System.Drawing.Size(65, 22);
            this.qvcboDiameter.TabIndex = 8;
            this.qvcboDiameter.UseEnumeration = true;
            this.qvcboDiameter.ValueChanged += new ValueChangedEventHandler(this.qvcboDiameter_ValueChanged);
            // 
            // qvtxtLength
            // 
            this.qvtxtLength.Caption = "";
            this.qvtxtLength.Location = new System.Drawing.Point(480, 16);
            this.qvtxtLength.Margin1 = 15;
            this.qvtxtLength.Margin2 = 60;
            this.qvtxtLength.Name = "qvtxtLength";
            this.qvtxtLength.Size = new System.Drawing.Size(61, 24);
            this.qvtxtLength.TabIndex = 7;
            this.qvtxtLength.ValueChanged += new ValueChangedEventHandler(this.qvtxtLength_ValueChanged);
            // 
            // qvtxtOutletElevation
            // 
            this.qvtxtOutletElevation.Caption = "";
            this.qvtxtOutletElevation.Location = new System.Drawing.Point(416, 16);
            this.qvtxtOutletElevation.Margin1 = 15;
            this.qvtxtOutletElevation.Margin2 = 60;
            this.qvtxtOutletElevation.Name = "qvtxtOutletElevation";
            this.qvtxtOutletElevation.Size = new System.Drawing.Size(62, 24);
            this.qvtxtOutletElevation.TabIndex = 6;
            this.qvtxtOutletElevation.ValueChanged += new ValueChangedEventHandler(this.qvtxtOutletElevation_ValueChanged);
            // 
            // qvtxtInletElevation
            // 
            this.qvtxtInletElevation.Caption = "";
            this.qvtxtInletElevation.Location = new System.Drawing.Point(352, 16);
            this.qvtxtInletElevation.Margin1 = 15;
            this.qvtxtInletElevation.Margin2 = 60;
            this.qvtxtInletElevation.Name = "qvtxtInletElevation";
            this.qvtxtInletElevation.Size = new System.Drawing.Size(61, 24);
            this.qvtxtInletElevation.TabIndex = 5;
            // 
            // qvtxtPressureOut
            // 
            this.qvtxtPressureOut.Caption = "";
            this.qvtxtPressureOut.Location = new System.Drawing.Point(288, 16);
            this.qvtxtPressureOut.Margin1 = 15;
            this.qvtxtPressureOut.Margin2 = 60;
            this.qvtxtPressureOut.Name = "qvtxtPressureOut";
            this.qvtxtPressureOut.Size = new System.Drawing.Size(60, 24);
            this.qvtxtPressureOut.TabIndex = 4;
            // 
            // qvtxtPressureIn
            // 
            this.qvtxtPressureIn.Caption = "";
            this.qvtxtPressureIn.Location = new System.Drawing.Point(224, 16);
            this.qvtxtPressureIn.Margin1 = 15;
            this.qvtxtPressureIn.Margin2 = 60;
            this.qvtxtPressureIn.Name = "qvtxtPressureIn";
            this.qvtxtPressureIn.Size = new System.Drawing.Size(60, 24);
            this.qvtxtPressureIn.TabIndex = 3;
            // 
            // qvtxtGasFlow
            // 
            this.qvtxtGasFlow.Caption = "";
            this.qvtxtGasFlow.Location = new System.Drawing.Point(172, 16);
            this.qvtxtGasFlow.Margin1 = 5;
            this.qvtxtGasFlow.Margin2 = 50;
            this.qvtxtGasFlow.Name = "qvtxtGasFlow";
            this.qvtxtGasFlow.Size = new System.Drawing.Size(50, 24);
            this.qvtxtGasFlow.TabIndex = 2;
            // 
            // qvtxtWaterFlow
            // 
            this.qvtxtWaterFlow.Caption = "";
            this.qvtxtWaterFlow.Location = new System.Drawing.Point(122, 16);
            this.qvtxtWaterFlow.Margin1 = 5;
            this.qvtxtWaterFlow.Margin2 = 50;
            this.qvtxtWaterFlow.Name = "qvtxtWaterFlow";
            this.qvtxtWaterFlow.Size = new System.Drawing.Size(50, 24);
            this.qvtxtWaterFlow.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(0, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(72, 20);
            this.lblTitle.TabIndex = 15;
            this.lblTitle.Text = "Section A";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // qvtxtHCLiqFlow
            // 
            this.qvtxtHCLiqFlow.Caption = "";
            this.qvtxtHCLiqFlow.Location = new System.Drawing.Point(72, 16);
            this.qvtxtHCLiqFlow.Margin1 = 5;
            this.qvtxtHCLiqFlow.Margin2 = 50;
            this.qvtxtHCLiqFlow.Name = "qvtxtHCLiqFlow";
            this.qvtxtHCLiqFlow.Size = new System.Drawing.Size(50, 24);
            this.qvtxtHCLiqFlow.TabIndex = 0;
            // 
            // qvtxtCladdingThickness
            // 
            this.qvtxtCladdingThickness.Caption = "";
            this.qvtxtCladdingThickness.Location = new System.Drawing.Point(675, 16);
            this.qvtxtCladdingThickness.Margin1 = 15;
            this.qvtxtCladdingThickness.Margin2 = 60;
            this.qvtxtCladdingThickness.Name = "qvtxtCladdingThickness";
            this.qvtxtCladdingThickness.ReadOnly = true;
            this.qvtxtCladdingThickness.Size = new System.Drawing.Size(60, 24);
            this.qvtxtCladdingThickness.TabIndex = 11;
            // 
            // qvtxtCorrAll
            // 
            this.qvtxtCorrAll.Caption = "";
            this.qvtxtCorrAll.Location = new System.Drawing.Point(675, 16);
            this.qvtxtCorrAll.Margin1 = 15;
            this.qvtxtCorrAll.Margin2 = 60;
            this.qvtxtCorrAll.Name = "qvtxtCorrAll";
            this.qvtxtCorrAll.Size = new System.Drawing.Size(60, 24);
            this.qvtxtCorrAll.TabIndex = 10;
            // 
            // PipelineSectionControl
            // 
            this.Controls.Add(this.qvalcntMain);
            this.Name = "PipelineSectionControl";
            this.Size = new System.Drawing.Size(968, 24);
            this.qvalcntMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Terrain

        /// <summary>
        /// Opens the terrain dialog for this section, passing the current length unit. On OK,
        /// sections of a pipeline with more than one section recheck their length locking. The row
        /// is then rebuilt with DimensionSheet, which keeps the saved inlet elevation ReadOnly
        /// state.
        /// </summary>
        private void cmpcmdTerrain_Click(object sender, EventArgs e)
        {
            QUnit lengthUnit = _PipelineOnshoreSection.Properties["Length"].QUnit;


            using (frmPipelineOnshoreSectionsTerrain frmTerrain = new frmPipelineOnshoreSectionsTerrain(_PipelineOnshoreSection, lengthUnit))
            {
                DialogResult DR = frmTerrain.ShowDialog();

                if (DR == DialogResult.OK)
                {
                    if (_PipelineOnshore.CountSections > 1)
                    {
                        _PipelineOnshoreSection.CheckTerrainLengthLocking();
                    }

                    bool inlet_readOnly = qvtxtInletElevation.ReadOnly;
                    this.DimensionSheet(_PipelineOnshoreSection, _PipelineOnshore);
                    qvtxtInletElevation.ReadOnly = inlet_readOnly;
                }
            }
        }
        #endregion

        #region Changed event

        /// <summary>
        /// These events are raised without a null check, so each one needs a subscriber before the
        /// row is edited or a value is unlocked.
        /// </summary>
        public event OutletElevationChangedEvent OutletElevationChanged;
        public event LengthChangedEvent LengthChanged;
        public event DiameterChangedEvent DiameterChanged;

        /// <summary>
        /// True while OutletElevationChanged is being raised. It makes DimensionSheet and
        /// RefreshView leave the outlet elevation box alone in the meantime.
        /// </summary>
        private bool _outletElevationChangedEventFiring = false;
        /// <summary>
        /// Reads outlet elevation in its own unit and raises OutletElevationChanged. A value that
        /// fails to convert is sent as 0, and the finally block makes sure the event is raised in
        /// that case too.
        /// </summary>
        private void OutletElevationHasChanged()
        {
            _outletElevationChangedEventFiring = true;

            double outletElevation = 0;

            QUnit QUnit_outletElevation = this.qvtxtOutletElevation.QValue.QUnit;
            try
            {
                outletElevation = this.qvtxtOutletElevation.QValue.ToDouble(QUnit_outletElevation);
            }
            catch
            {
                outletElevation = 0;
            }
            finally
            {
                OutletElevationChanged(this.Name, outletElevation, QUnit_outletElevation);
            }
            _outletElevationChangedEventFiring = false;
        }

        private bool _lengthChangedEventFiring = false;
        /// <summary>
        /// Works the same way as OutletElevationHasChanged. It also calls SharePipelineLength on
        /// the pipeline just before raising LengthChanged.
        /// </summary>
        private void LengthHasChanged()
        {
            _lengthChangedEventFiring = true;
            double length = 0;

            QUnit QUnit_length = this.qvtxtLength.QValue.QUnit;
            try
            {
                length = this.qvtxtLength.QValue.ToDouble(QUnit_length);
            }
            catch
            {
                length = 0;
            }
            finally
            {
                _PipelineOnshore.SharePipelineLength();
                LengthChanged(this.Name, length, QUnit_length);
            }
            _lengthChangedEventFiring = false;
        }

        /// <summary>
        /// Sends the diameter in its own unit, or 0 if conversion throws. There is no firing flag
        /// here, so the diameter combo is still written while DiameterChanged is being handled.
        /// </summary>
        private void DiameterHasChanged()
        {
            double diameter = 0;

            QUnit QUnit_diameter = this.qvcboDiameter.QValue.QUnit;

            try
            {
                diameter = this.qvcboDiameter.QValue.ToDouble(QUnit_diameter);
            }
            catch
            {
                diameter = 0;
            }
            finally
            {
                DiameterChanged(this.Name, diameter, QUnit_diameter);
            }
        }

        /// <summary>
        /// Writes made while _Dimensioning is true are treated as loading, not editing, and raise
        /// no change event. The two handlers below follow the same rule.
        /// </summary>
        private void qvtxtOutletElevation_ValueChanged(object sender, EventArgs e)
        {
            if (_Dimensioning == false)
            {
                this.OutletElevationHasChanged();
            }
        }

        private void qvcboDiameter_ValueChanged(object sender, EventArgs e)
        {
            if (_Dimensioning == false)
            {
                this.DiameterHasChanged();
            }
        }

        private void qvtxtLength_ValueChanged(object sender, EventArgs e)
        {
            if (_Dimensioning == false)
            {
                this.LengthHasChanged();
            }
        }

        #endregion

        #region For Pipeline Sync
        /// <summary>
        /// Writes the value into the section's property in the given unit, then rebinds and
        /// repaints the box. SetLength and SetDiameter below work the same way for their
        /// properties.
        /// </summary>
        public void SetInletElevation(double inletElevation, QUnit inletElevationUnit)
        {
            QProperties Properties = _PipelineOnshoreSection.Properties;

            Properties["InletElevationm"].Parse(inletElevation, inletElevationUnit.ID);
            qvtxtInletElevation.QValue = Properties["InletElevationm"];
            qvtxtInletElevation.Refresh();
        }

        public void SetLength(double Length, QUnit LengthUnit)
        {
            QProperties Properties = _PipelineOnshoreSection.Properties;

            Properties["Length"].Parse(Length, LengthUnit.ID);
            qvtxtLength.QValue = Properties["Length"];
            qvtxtLength.Refresh();
        }

        public void SetDiameter(double Diameter, QUnit DiameterUnit)
        {
            QProperties Properties = _PipelineOnshoreSection.Properties;

            Properties["Diameter"].Parse(Diameter, DiameterUnit.ID);
            qvcboDiameter.QValue = Properties["Diameter"];
            qvcboDiameter.Refresh();
        }

        /// <summary>
        /// Returns the section length converted to the requested unit.
        /// </summary>
        public double GetLength(QUnit LengthUnit)
        {
            QProperties Properties = _PipelineOnshoreSection.Properties;
            return Properties["Length"].ToDouble(LengthUnit.ID);
        }

        /// <summary>
        /// Reports the lock state of the section's Length property.
        /// </summary>
        public bool LengthLocked
        {
            get
            {
                QProperties Properties = _PipelineOnshoreSection.Properties;
                return Properties["Length"].IsLocked;
            }
        }
        #endregion

        #region For update

        /// <summary>
        /// Setting false drops the bound section, which leaves the control unusable until
        /// DimensionSheet binds a section again. Setting true does nothing. Reading it tells
        /// whether a section is bound.
        /// </summary>
        public bool IsActive
        {
            set
            {
                if (!value)
                {
                    _PipelineOnshoreSection = null;
                }
            }

            get
            {
                if (_PipelineOnshoreSection != null)
                {
                    return true;
                }
                else return false;
            }
        }

        #endregion

        #region ValueUnlocked event

        /// <summary>
        /// Raised with no arguments at the end of unlock handling, after the three change events.
        /// </summary>
        public event ValueUnlockedEvent ValueUnlocked;

        /// <summary>
        /// Acts only when a QValueControl inside the container has just become unlocked. It
        /// recalculates the section, then the pipeline with UnlockingFromSectionControl set, and
        /// rebuilds the view without rebuilding the diameter list. It then raises all three change
        /// events so the host receives the recalculated values, and finally raises ValueUnlocked.
        /// </summary>
        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            QValueControl control = sender as QValueControl;

            if (control != null)
            {
                if (control.QValue.IsLocked == false)
                {
                    bool inlet_readOnly = qvtxtInletElevation.ReadOnly;
                    _PipelineOnshoreSection.CalculateMeOnly();
                    _PipelineOnshore.UnlockingFromSectionControl = true;
                    _PipelineOnshore.CalculateMeOnly();
                    _isDiameterComboBoxUnitUpdateActive = false;

                    this.DimensionSheet(_PipelineOnshoreSection, _PipelineOnshore);
                    this.SetInletElevationReadOnly = inlet_readOnly;
                    this.DiameterHasChanged();
                    this.LengthHasChanged();
                    this.OutletElevationHasChanged();
                    ValueUnlocked();
                    _isDiameterComboBoxUnitUpdateActive = true;
                }
            }
        }

        /// <summary>
        /// Write-only. Sets inlet elevation's ReadOnly and repaints the box straight away.
        /// </summary>
        public bool SetInletElevationReadOnly
        {
            set
            {
                qvtxtInletElevation.ReadOnly = value;
                qvtxtInletElevation.Refresh();
            }
        }


        #endregion
    }
}
