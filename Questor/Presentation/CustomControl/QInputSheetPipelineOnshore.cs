/*
 * Binds an onshore pipeline component to a tabbed input sheet and keeps the sheet and the
 * component in step. The constructor caches the component's property set, pulls display units from
 * section "A", builds the pressure-lock radio control and binds every control in RefreshView.
 * Value and lock events from the child controls then redo parts of the layout: the diameter row,
 * the corrosion-allowance or cladding row, and the pressure read-only states. Apply runs PreApply,
 * which reconciles the section count. The sections form pushes units down to the sections,
 * snapshots the component, and either keeps the clone and resyncs the count or undoes the changes.
 */
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    public partial class QInputSheetPipelineOnshore : QValueInputSheetBase
    {
        /// <summary>
        /// Bound component; the code casts it to PipelineOnshore, IQTechnicalEngine or
        /// IRecalculable as each call needs.
        /// </summary>
        private QFieldDevComponent _PipelineOnshore;
        /// <summary>
        /// Cached property set of the bound component, filled by the PipelineOnshoreComponent
        /// setter; every control binding reads from it.
        /// </summary>
        private QProperties _PipelineOnshore_TE;

        /// <summary>
        /// Unit carriers. DisplayUnits fills them from section "A" and UpdateUnits pushes their
        /// QUnit down to each section; _qvalCA and _qvalWT stay null until a non-flexible section
        /// "A" is seen.
        /// </summary>
        private QValue _qvalHCF;
        private QValue _qvalWF;
        private QValue _qvalGF;
        private QValue _qvalPI;
        private QValue _qvalPO;
        private QValue _qvalND;
        private QValue _qvalCA;
        private QValue _qvalWT;
        /// <summary>
        /// Section count last laid out by SectionDependentDisplay; it starts at 1, so the first
        /// change to several sections triggers a relayout.
        /// </summary>
        private int _currentNumberOfSections = 1;

        #region Control Event Handling

        /// <summary>
        /// Builds only the controls; no component is bound, so the property cache stays null and
        /// DimensionSheet is not run.
        /// </summary>
        public QInputSheetPipelineOnshore()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The component is bound before InitializeComponent so the property cache exists, and
        /// DimensionSheet runs after it because it needs the controls; any other component type is
        /// rejected with ArgumentException.
        /// </summary>
        public QInputSheetPipelineOnshore(QFieldDevComponent Component)
            : base(Component)
        {
            if (Component.ComponentType != ComponentType.ONSHOREPIPE)
                throw new ArgumentException("Component is not an onshore pipeline.");

            this.PipelineOnshoreComponent = Component as PipelineOnshore;
            InitializeComponent();
            this.DimensionSheet();
        }

        /// <summary>
        /// Reconciles the PipelineSections property with the real section count before applying. A
        /// value outside 1..30 is overwritten with the actual count; for example, property 0 with 3
        /// real sections becomes 3. A mismatch rebuilds the sections; a match runs the
        /// wall-thickness check instead.
        /// </summary>
        protected override void PreApply(System.ComponentModel.CancelEventArgs args)
        {
            int iNumberOfActualSections = (_PipelineOnshore as PipelineOnshore).CountSections;
            int iNumberOfPropertySections = (_PipelineOnshore as IQTechnicalEngine).Properties["PipelineSections"].ToInt();

            if (iNumberOfPropertySections <= 0 || iNumberOfPropertySections > 30) {
                iNumberOfPropertySections = iNumberOfActualSections;
                (_PipelineOnshore as IQTechnicalEngine).Properties["PipelineSections"].Parse(iNumberOfActualSections);
            }

            if (iNumberOfPropertySections != iNumberOfActualSections)
                (_PipelineOnshore as PipelineOnshore).UpdateNumberOfPipelineSections();
            else
                CheckDiameterAndWallThickness();

            UpdateSectionDependentDisplayIfNecessary();
        }

        /// <summary>
        /// Re-applies the pressure lock after each apply so the read-only states and displayed
        /// pressures match the newly calculated values.
        /// </summary>
        protected override void PostApply()
        {
            this.RefreshPressureLock();
        }

        /// <summary>
        /// Returns true on every path. It exits early when either control is unbound, as in the
        /// multi-section layout where both QValues are null, or when neither value is locked.
        /// Otherwise it asks the user to confirm a wall thickness that fails the minimum check;
        /// answering No unlocks WallThickness so it can be calculated again.
        /// </summary>
        private bool CheckDiameterAndWallThickness()
        {
            QValue qvalDiameter = qvcboNominalDiameter.QValue;
            QValue qvalWallThickness = qvtxtWallThickness.QValue;

            if (qvalDiameter == null || qvalWallThickness == null)
                return true;

            if (!qvalDiameter.IsLocked && !qvalWallThickness.IsLocked)
                return true;

            string strMessageValue = "";

            if (qvalDiameter != null && qvalWallThickness != null)
            {
                if (!PipelineSizing.CheckMinimumWallThickness(qvalDiameter, qvalWallThickness, ref strMessageValue, false))
                {
                    strMessageValue += "Do you wish to continue with the entered wall thickness?";
                    if (MessageBox.Show(this, strMessageValue, "QUE$TOR", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        _PipelineOnshore_TE["WallThickness"].IsLocked = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Gives the radio control two options, keys 1 and 2 with empty captions, bound to the
        /// PipelinePressureLocked property.
        /// </summary>
        private void DimensionPressureLockControl()
        {
            ListDictionary valueMap = new ListDictionary();

              valueMap.Add(1, string.Empty);
              valueMap.Add(2, string.Empty);

              this.qvradLockedPressure.DimensionQRadioButton(
                valueMap, 1, 2, 21, 25, 20, 20, this._PipelineOnshore_TE["PipelinePressureLocked"]);
        }

        /// <summary>
        /// The order matters: default pressures are set before DisplayUnits and the bindings read
        /// them, and the temperature caption is set after RefreshView because it writes to
        /// qvtxtPipeTemp.QValue, which the designer leaves null.
        /// </summary>
        private void DimensionSheet()
        {
            string strInletId = _PipelineOnshore_TE["From"].ToString();
            string strOutletId = _PipelineOnshore_TE["To"].ToString();

            ToolTip toolTip = new ToolTip();
            qvalcntMain.ComponentForSynchronisation = _PipelineOnshore as IRecalculable;

            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;

            PipelineSizing.SetDefaultPressures(_PipelineOnshore_TE);

            this.DisplayUnits();
            this.DimensionPressureLockControl();
            RefreshView();
            this.SetFlowTypeDependentTemperatureDescription();
            this.SetInsulationUnitSetDependentLabel();
        }

        /// <summary>
        /// Redoes the diameter layout only when the count crosses between one section and several.
        /// Going from 1 to 3 redraws it; going from 3 to 5 does not, because the layout is the
        /// same.
        /// </summary>
        private void UpdateSectionDependentDisplayIfNecessary()
        {
            int iNumberOfActualSections = _PipelineOnshore_TE["PipelineSections"].ToInt();

            if (_currentNumberOfSections != iNumberOfActualSections)
                if (iNumberOfActualSections == 1 || _currentNumberOfSections == 1)
                    SectionDependentDisplay();
        }

        /// <summary>
        /// Sets the temperature caption from the flow type and also writes it to the bound value's
        /// DisplayName, so the value carries the same name as the caption.
        /// </summary>
        private void SetFlowTypeDependentTemperatureDescription()
        {
            string au = PipelineSizing.TemperatureDescriptionString_En(
                this._PipelineOnshore_TE["FlowType"]);

            this.qvtxtPipeTemp.Caption = au;
            this.qvtxtPipeTemp.QValue.DisplayName = au;
        }

        /// <summary>
        /// Replaces the designer's fixed caption with one built from the insulation type stored on
        /// the component, including material and units.
        /// </summary>
        private void SetInsulationUnitSetDependentLabel()
        {
            string au = InsulationHandler.InsulationSpecificTypeDefaultUnitDisplayString(
                        (InsulationSpecificType)this._PipelineOnshore_TE["InsulationSpecificType"].ToInt(),
                            IncludeInsulationMaterial.Yes,
                                IncludeUnits.Yes,
                                 InsulationPipeInPipeDisplayStringType.PipeInPipe,
                                 InsulationPolyurethaneFoamDisplayStringType.PolyurethaneFoamSentenceCase);

            this.qvchkInsulatePipeline.Caption = string.Format(
                "Insulate pipeline (U={0})", au);
        }

        /// <summary>
        /// With a fixed diameter the combo is rebound to the component's diameter list; without it
        /// the combo is unbound, so it shows and edits nothing.
        /// </summary>
        private void FixedDiameterDisplay(bool IsFixedDiameter)
        {
            if (IsFixedDiameter)
            {
                qvcboNominalDiameter.Initialize(
                    ((PipelineOnshore)_PipelineOnshore).DiameterList, _PipelineOnshore_TE["Diameter"]);
                qvcboNominalDiameter.Caption = "";
                qvcboNominalDiameter.Refresh();
            }
            else
                qvcboNominalDiameter.QValue = null;
        }

        #endregion Control Event Handling

        #region Private Properties

        /// <summary>
        /// The setter caches the property set at the same time as the component; a component that
        /// is not an IQTechnicalEngine makes the cast null and the Properties access throws.
        /// </summary>
        private QFieldDevComponent PipelineOnshoreComponent
        {
            get
            {
                return _PipelineOnshore;
            }
            set
            {
                _PipelineOnshore = value;
                _PipelineOnshore_TE = (value as IQTechnicalEngine).Properties;

            }
        }

        #endregion Private Properties

        /// <summary>
        /// The locked side stays editable and the other side turns read-only. With export pressures
        /// in use only the read-only flags change and the method returns before the controls are
        /// refreshed. Otherwise the locked side is reset to its server default when all three
        /// defaults are present and not null, and the free side is unlocked so it is no longer held
        /// fixed. A lock value other than Inlet or Outlet changes nothing.
        /// </summary>
        private void RefreshPressureLock()
        {
            QValue qvalPressureLock = _PipelineOnshore_TE["PipelinePressureLocked"];
              QValue qvalPressureIn = _PipelineOnshore_TE["PressureIn"];
              QValue qvalPressureOut = _PipelineOnshore_TE["PressureOut"];
              QValue qvalUseExportPressures = _PipelineOnshore_TE["UseExportPressures"];

            PipelinePressureLocked pressureLock = (PipelinePressureLocked)qvalPressureLock.ToInt();

            if (qvalUseExportPressures.ToBoolean()) {
                switch (pressureLock) {
                    case PipelinePressureLocked.Inlet:
                        qvtxtPressureIn.ReadOnly = false;
                        qvtxtPressureOut.ReadOnly = true;
                        break;
                    case PipelinePressureLocked.Outlet:
                        qvtxtPressureOut.ReadOnly = false;
                        qvtxtPressureIn.ReadOnly = true;
                        break;
                }
                return;
            }
            else {                
                //Use selection if default values do not exist in server data
                bool bDefaultValuesExist = true;
                QValue qvalDefaultPressureLocked = _PipelineOnshore_TE["DefaultPressureLocked"];
                QValue qvalDefaultInlet = _PipelineOnshore_TE["DefaultInletPressure"];
                QValue qvalDefaultOutlet = _PipelineOnshore_TE["DefaultOutletPressure"];
                if (qvalDefaultPressureLocked == null || qvalDefaultInlet == null ||
                    qvalDefaultOutlet == null || qvalDefaultPressureLocked.IsNull ||
                    qvalDefaultInlet.IsNull || qvalDefaultOutlet.IsNull) {
                    bDefaultValuesExist = false;
                }

                switch (pressureLock) {
                    case PipelinePressureLocked.Inlet:
                        qvtxtPressureIn.ReadOnly = false;
                        if (bDefaultValuesExist)
                            _PipelineOnshore_TE["PressureIn"].Assign(qvalDefaultInlet);
                        // Reassigning the QValue is what refreshes the display after Assign; the
                        // Outlet case below does the same.
                        qvtxtPressureIn.QValue = _PipelineOnshore_TE["PressureIn"]; //use this to refresh the displayed value from the property
                        qvtxtPressureOut.ReadOnly = true;
                        _PipelineOnshore_TE["PressureOut"].IsLocked = false;
                        qvtxtPressureOut.QValue = _PipelineOnshore_TE["PressureOut"];
                        break;
                    case PipelinePressureLocked.Outlet:
                        qvtxtPressureOut.ReadOnly = false;
                        if (bDefaultValuesExist)
                            _PipelineOnshore_TE["PressureOut"].Assign(qvalDefaultOutlet);
                        qvtxtPressureOut.QValue = _PipelineOnshore_TE["PressureOut"]; //use this to refresh the displayed value from the property
                        qvtxtPressureIn.ReadOnly = true;
                        _PipelineOnshore_TE["PressureIn"].IsLocked = false;
                        qvtxtPressureIn.QValue = _PipelineOnshore_TE["PressureIn"];
                        break;
                }
            }

            qvtxtPressureIn.Refresh();
            qvtxtPressureOut.Refresh();

        }

        /// <summary>
        /// Binds every control to its property and sets read-only flags from the flow type. For
        /// example, an all-liquid pipeline that also reports a gas type still gets a read-only gas
        /// flowrate, because the IsAllLiquid check runs last. Pipeline sections is always editable
        /// here. The pressure lock is applied last because binding the pressure boxes has just
        /// replaced their values.
        /// </summary>
        private void RefreshView()
        {
            qvaltxtFlowType.QValue = _PipelineOnshore_TE["FlowType"];
            qvaltxtLength.QValue = _PipelineOnshore_TE["Length"];

            // The material list is loaded once; later refreshes only rebind the selected value.
            if (qvcboMaterial.HasItems == false) {
                qvcboMaterial.Items = PipelineSizing.UIMaterialTypesOnshorePipeline(false);
            }
            qvcboMaterial.Caption = "Material";
            qvcboMaterial.QValue = _PipelineOnshore_TE["Material"];

            /*Only set to read-only if it that does not fit with the flowtype*/
            qvtxtGasFlowrate.ReadOnly = false;
            qvtxtHCLiquidFlowrate.ReadOnly = false;

            qvtxtHCLiquidFlowrate.Caption = _PipelineOnshore_TE["HCLiquidFlowName"].ToString();
            qvtxtHCLiquidFlowrate.QValue = _PipelineOnshore_TE["HCLiquidFlow"];
            qvtxtHCLiquidFlowrate.ReadOnly = !(_PipelineOnshore as PipelineOnshore).IsHCLiquidType();

            qvtxtWaterFlowrate.Caption = "Water flowrate";
            qvtxtWaterFlowrate.QValue = _PipelineOnshore_TE["WaterFlow"];
            qvtxtWaterFlowrate.ReadOnly = !(_PipelineOnshore as PipelineOnshore).IsWaterEditable();

            qvtxtGasFlowrate.Caption = "Gas flowrate";
            qvtxtGasFlowrate.QValue = _PipelineOnshore_TE["GasFlow"];
            qvtxtGasFlowrate.ReadOnly = !((PipelineOnshore)_PipelineOnshore).IsGasType();

              //This should override HC liquid type and gas type
              if (((PipelineOnshore)_PipelineOnshore).IsAllLiquid)
                  qvtxtGasFlowrate.ReadOnly = true;
              else if (((PipelineOnshore)_PipelineOnshore).IsAllGas)
                  qvtxtHCLiquidFlowrate.ReadOnly = true;

            qvtxtPressureIn.Caption = "          Pressure in";
            qvtxtPressureIn.QValue = _PipelineOnshore_TE["PressureIn"];

            qvtxtPressureOut.Caption = "          Pressure out";
            qvtxtPressureOut.QValue = _PipelineOnshore_TE["PressureOut"];

            qvtxtPipeTemp.QValue = _PipelineOnshore_TE["PipelineTemperature"];

            qvchkFixedDiameter.Caption = "Fixed diameter";
            qvchkFixedDiameter.QValue = _PipelineOnshore_TE["FixedDiameter"];

            qvtxtWallThickness.Caption = "Wall thickness";
            qvtxtCorrosionAllowance.Caption = "Corrosion allowance";

            // Material-dependent bindings run before SectionDependentDisplay because that method
            // may unbind wall thickness and corrosion allowance again when there are several
            // sections.
            UpdateMaterialDependentControls();
            SectionDependentDisplay();

            qvtxtPipelineSections.Caption = "Pipeline sections";
            qvtxtPipelineSections.QValue = _PipelineOnshore_TE["PipelineSections"];

            int flowType = _PipelineOnshore_TE["FlowType"].ToInt();

            bool bReadOnly = false;
            qvtxtPipelineSections.ReadOnly = bReadOnly;
            qvtxtPipelineSections.TabStop = bReadOnly ? false : true;

            QValue qvalSlugCatcherIn = _PipelineOnshore_TE["InletSlugCatcher"];
            QValue qvalSlugCatcherOut = _PipelineOnshore_TE["OutletSlugCatcher"];

            qvchkInSlugCatcher.QValue = qvalSlugCatcherIn;
            qvtxtInSlugVolume.QValue = _PipelineOnshore_TE["InletSlugVolume"];
            qvtxtInSlugCatcherDiameter.QValue = _PipelineOnshore_TE["InletSlugCatcherDiameter"];
            qvtxtInNoOfFingers.QValue = _PipelineOnshore_TE["InletNoOfFingers"];
            qvtxtInLengthPerFinger.QValue = _PipelineOnshore_TE["InletLengthPerFinger"];

            qvchkOutSlugCatcher.QValue = qvalSlugCatcherOut;
            qvtxtOutSlugVolume.QValue = _PipelineOnshore_TE["OutletSlugVolume"];
            qvtxtOutSlugCatcherDiameter.QValue = _PipelineOnshore_TE["OutletSlugCatcherDiameter"];
            qvtxtOutNoOfFingers.QValue = _PipelineOnshore_TE["OutletNoOfFingers"];
            qvtxtOutLengthPerFinger.QValue = _PipelineOnshore_TE["OutletLengthPerFinger"];

            qvchkInsulatePipeline.QValue = _PipelineOnshore_TE["InsulatePipeline"];
            qvchkElevatePipeline.QValue = _PipelineOnshore_TE["ElevatePipeline"];
            qvchkIncreasedFoundation.QValue = _PipelineOnshore_TE["IncreasedFoundation"];
            qvlchkWinterFacilities.QValue = _PipelineOnshore_TE["WinterFacilities"];

            RefreshPressureLock();
        }

        /// <summary>
        /// Rebinds the diameter combo, wall thickness and corrosion allowance to the parent's
        /// properties.
        /// </summary>
        private void UpdateMaterialDependentControls()
        {
            qvcboNominalDiameter.Initialize(
                ((PipelineOnshore)_PipelineOnshore).DiameterList, _PipelineOnshore_TE["Diameter"]);
            qvtxtWallThickness.QValue = _PipelineOnshore_TE["WallThickness"];
            qvtxtCorrosionAllowance.QValue = _PipelineOnshore_TE["CorrosionAllowance"];
        }

        #region Display

        /// <summary>
        /// Lays out the diameter row for the current section count and records that count for
        /// UpdateSectionDependentDisplayIfNecessary.
        /// </summary>
        private void SectionDependentDisplay()
        {
            int iNoOfSections = _PipelineOnshore_TE["PipelineSections"].ToInt();
            _currentNumberOfSections = iNoOfSections;

            FixedDiameterDisplay(_PipelineOnshore_TE["FixedDiameter"].ToBoolean());

            // A single section hides the fixed-diameter checkbox and gives the combo a full-width
            // row. With the designer tops 174 and 220 it sits at (174+220)/2 = 197, between
            // pipeline sections and corrosion allowance, and it is bound whatever FixedDiameter
            // says.
            if (iNoOfSections == 1)
            {
                qvchkFixedDiameter.Visible = false;
                lblDiameter.Text = "Nominal diameter";
                lblDiameter.Refresh();
                qvcboNominalDiameter.Initialize(((PipelineOnshore)_PipelineOnshore).DiameterList, _PipelineOnshore_TE["Diameter"]);
                qvcboNominalDiameter.Size = qvtxtCorrosionAllowance.Size;
                qvcboNominalDiameter.Left = qvtxtCorrosionAllowance.Left;
                qvcboNominalDiameter.Top = (qvtxtPipelineSections.Top + qvtxtCorrosionAllowance.Top) / 2;
                qvcboNominalDiameter.Margin1 = qvtxtCorrosionAllowance.Margin1;
                qvcboNominalDiameter.Margin2 = qvtxtCorrosionAllowance.Margin2;
                qvtxtWallThickness.Caption = "Wall thickness";
                qvtxtWallThickness.QValue = _PipelineOnshore_TE["WallThickness"];
                qvtxtCorrosionAllowance.Caption = "Corrosion allowance";
                qvtxtCorrosionAllowance.QValue = _PipelineOnshore_TE["CorrosionAllowance"];
                qvtxtCladdingThickness.QValue = _PipelineOnshore_TE["CladdingThickness"];

                qvcboNominalDiameter.Enabled = true;
                qvtxtWallThickness.ReadOnly = false;
                qvtxtCorrosionAllowance.ReadOnly = false;

            }
            else
            {
                // With several sections the combo shrinks to sit beside the checkbox, one pixel
                // above it (198-1 = 197). Wall thickness, corrosion allowance and cladding are
                // unbound because they are not shown for the parent in this layout.
                qvchkFixedDiameter.Visible = true;

                lblDiameter.Text = "Fixed diameter";
                qvcboNominalDiameter.Size = new Size(130, 22);
                qvcboNominalDiameter.Left = 154;
                qvcboNominalDiameter.Top = qvchkFixedDiameter.Top - 1;
                qvcboNominalDiameter.Margin1 = 7;
                qvcboNominalDiameter.Margin2 = 64;
                qvtxtWallThickness.Caption = "Wall thickness";
                qvtxtWallThickness.QValue = null;
                qvtxtCorrosionAllowance.Caption = "Corrosion allowance";
                qvtxtCorrosionAllowance.QValue = null;
                qvtxtCladdingThickness.QValue = null;
            }

            qvtxtWallThickness.Refresh();
            qvtxtCorrosionAllowance.Refresh();

            this.SetCorrosionAllowanceOrCladdingThicknessDisplay();
        }

        /// <summary>
        /// Both controls share one position in the designer, so exactly one is made visible:
        /// cladding for clad materials, corrosion allowance otherwise.
        /// </summary>
        private void SetCorrosionAllowanceOrCladdingThicknessDisplay()
        {
            bool showCorrosionAllowance = true;
            bool showCladdingThickness = false;

            if (((Material)_PipelineOnshore_TE["Material"].ToInt()).IsClad())
            {
                showCorrosionAllowance = false;
                showCladdingThickness = true;
            }

            qvtxtCladdingThickness.Visible = showCladdingThickness;
            qvtxtCorrosionAllowance.Visible = showCorrosionAllowance;
        }

        #endregion Display

        /// <summary>
        /// Receives value changes from any control in the container; each check below acts only
        /// when the sender is its own control.
        /// </summary>
        private void qvalcntMain_ValueChanged(object sender, EventArgs e)
        {
            CheckForFixedDiameterValueChange(sender);
            CheckForMaterialValueChange(sender);
        }

        /// <summary>
        /// Rebuilds the diameter list after a material change, but only in the layouts where the
        /// combo is bound: one section, or a fixed diameter.
        /// </summary>
        private void CheckForMaterialValueChange(object sender)
        {
            int iSections = _PipelineOnshore_TE["PipelineSections"].ToInt();
            bool bFixedDiameter = _PipelineOnshore_TE["FixedDiameter"].ToBoolean();

            if (sender == qvcboMaterial && ((iSections == 1) || bFixedDiameter))
            {
                qvcboNominalDiameter.Initialize(((PipelineOnshore)_PipelineOnshore).DiameterList, _PipelineOnshore_TE["Diameter"]);
                this.SetCorrosionAllowanceOrCladdingThicknessDisplay();
            }
        }

        private void CheckForFixedDiameterValueChange(object sender)
        {
            if (sender == qvchkFixedDiameter)
            {
                QValueCheckBox qvchkCount = (QValueCheckBox)sender;
                FixedDiameterDisplay(qvchkCount.QValue.ToBoolean());
            }
        }

        /// <summary>
        /// Any lock change on the radio control re-derives which pressure box is editable.
        /// </summary>
        private void qvradLockedPressure_LockStatusChanged(object sender, EventArgs e)
        {
            this.RefreshPressureLock();
        }

        /// <summary>
        /// The controls are refreshed before Apply so the newly locked side is editable when the
        /// apply runs.
        /// </summary>
        private void qvradLockedPressure_ValueChanged(object sender, EventArgs e)
        {
            this.RefreshPressureLock();
            this.Apply();
        }

        /// <summary>
        /// The first callback pushes the parent's units into the sections, recalculates and clones
        /// the component before opening the sections form. The second drops the clone, copies the
        /// real section count into a locked PipelineSections property, recalculates with
        /// ReturningFromSections set, and takes units back from section A. The third undoes changes
        /// to the component within the project.
        /// </summary>
        private void cmpcmdPipelineSections_Click(object sender, EventArgs e)
        {
            var domainManager = DomainManager.Instance();
              var po = (PipelineOnshore) _PipelineOnshore;

        this.ShowComponentForm(() =>
        {
          this.UpdateUnits();
          po.CalculateMeOnly();
          domainManager.CloneComponent(po);

          return new frmPipelineOnshoreSections(po);
        },

        () =>
        {
          domainManager.ResetLastClone();

          int iNumberOfActualSections = (this._PipelineOnshore as PipelineOnshore).CountSections;
          int iNumberOfPropertySections =
            (this._PipelineOnshore as IQTechnicalEngine).Properties[
              "PipelineSections"].ToInt();

          // For example, 4 real sections against a property of 1: the property is unlocked so
          // Parse can write 4, then locked again.
          if (iNumberOfActualSections != iNumberOfPropertySections)
          {
            (this._PipelineOnshore as IQTechnicalEngine).Properties[
              "PipelineSections"].IsLocked = false;

            (this._PipelineOnshore as IQTechnicalEngine).Properties[
              "PipelineSections"].Parse(iNumberOfActualSections);

              (this._PipelineOnshore as IQTechnicalEngine).Properties[
                "PipelineSections"].IsLocked = true;

              this.qvtxtPipelineSections.ReadOnly = true;
          }

          this.RefreshView();

              po.ReturningFromSections = true;
              po.CalculateMeOnly();

              this.RaiseUpdateCostEvent();
              RalnoTo.Questor.Presentation.frmSchematic.RefreshMessages(_PipelineOnshore);

        // The units are taken from section A before the second RefreshView so the controls show
        // the sections' units.
        this.DisplayUnits();
              this.RefreshView();
          },

          () =>
        {
              domainManager.UndoChangeWithinComponent(po, domainManager.Project);
          this.RaiseUpdateCostEvent();
        });
        }

        /// <summary>
        /// The second callback marks the pipeline for calculation and then raises the cost update;
        /// the third raises the cost update only.
        /// </summary>
        private void cmpcmdConstructionDuration_Click(object sender, EventArgs e)
        {
            var po = (PipelineOnshore)_PipelineOnshore;

        this.ShowComponentExtraInputForm(

        () => new frmPipelineOnshoreConstructionDuration(po), () =>
        {
            po.Calculation = true;
            this.RaiseUpdateCostEvent();
            frmSchematic.RefreshMessages(_PipelineOnshore);
        },

        this.RaiseUpdateCostEvent);
        }

        /// <summary>
        /// Acts only when a control's value becomes unlocked. A radio button moves focus to the
        /// sections button. With one section, the first subcomponent's diameter is also unlocked.
        /// Apply then runs, followed by the material check with the same sender.
        /// </summary>
        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            QValueControl qv = sender as QValueControl;
            if (qv != null) {
                if (qv.QValue != null) //happens when points are deleted
                  if (!qv.QValue.IsLocked)
                    {
                        if (qv is QValueRadioButton)
                            this.cmpcmdPipelineSections.Focus();

                      {
                          if ((this._PipelineOnshore as PipelineOnshore).CountSections == 1)
                          {
                            (this._PipelineOnshore.SubProject.SubComponents[0] as IQTechnicalEngine).Properties["Diameter"].IsLocked = false;
                          }
                      }

                        this.Apply();
                        this.CheckForMaterialValueChange(sender);
                    }
            }
        }

        /// <summary>
        /// Unlocking the section count resets it to 1.
        /// </summary>
        private void qvtxtPipelineSections_LockStatusChanged(object sender, EventArgs e)
        {
            QValueControl qv = sender as QValueControl;
            if (qv != null && !qv.QValue.IsLocked) {
                  qv.QValue.Parse(1);
            }
        }

        /// <summary>
        /// Runs on every edit of the section count, unlike
        /// UpdateSectionDependentDisplayIfNecessary, which redraws only across the 1 and many
        /// boundary.
        /// </summary>
        private void qvtxtPipelineSections_ValueChanged(object sender, EventArgs e)
        {
            SectionDependentDisplay();
        }

        /// <summary>
        /// Copies the parent's current units onto each PipelineOnshoreSection; this runs before the
        /// sections form opens. Diameter units go down only with a fixed diameter. Flexible
        /// sections skip corrosion allowance and wall thickness through continue. Those two are
        /// handled only once DisplayUnits has cached them.
        /// </summary>
        private void UpdateUnits()
        {
            bool bFixedDiameter = _PipelineOnshore_TE["FixedDiameter"].ToBoolean();

            _qvalND = _PipelineOnshore_TE["Diameter"];
            _qvalPI = _PipelineOnshore_TE["PressureIn"];
            _qvalPO = _PipelineOnshore_TE["PressureOut"];
            _qvalHCF = _PipelineOnshore_TE["HCLiquidFlow"];
            _qvalWF = _PipelineOnshore_TE["WaterFlow"];
            _qvalGF = _PipelineOnshore_TE["GasFlow"];

            foreach (var component in _PipelineOnshore.SubProject.SubComponents)
            {
                if (component is PipelineOnshoreSection)
                {
                    var subComp = component as IQTechnicalEngine;
                    if (subComp != null)
                    {
                        subComp.Properties["GasFlow"].ChangeUnit(_qvalGF.QUnit);
                        subComp.Properties["HCLiquidFlow"].ChangeUnit(_qvalHCF.QUnit);
                        subComp.Properties["WaterFlow"].ChangeUnit(_qvalWF.QUnit);
                        subComp.Properties["PressureIn"].ChangeUnit(_qvalPI.QUnit);
                        subComp.Properties["PressureOut"].ChangeUnit(_qvalPO.QUnit);

                        if (bFixedDiameter)
                        {
                            subComp.Properties["Diameter"].ChangeUnit(_qvalND.QUnit);
                        }

                              switch ((Material)subComp.Properties["Material"].ToInt())
                              {
                                case Material.Flexible:
                                    continue;
                              }

                        if (_qvalCA != null && _qvalWT != null)
                        {
                            (subComp as IQTechnicalEngine).Properties[
                              "CorrosionAllowance"].ChangeUnit(_qvalCA.QUnit);

                            (subComp as IQTechnicalEngine).Properties[
                              "WallThickness"].ChangeUnit(_qvalWT.QUnit);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works the other way from UpdateUnits: the parent adopts the units of the section named
        /// "A". A flexible section A leaves the wall-thickness and corrosion-allowance units and
        /// fields as they were.
        /// </summary>
        private void DisplayUnits()
        {
            IQTechnicalEngine section = _PipelineOnshore.SubProject.FindComponentByName("A") as IQTechnicalEngine;

            _qvalHCF = section.Properties["HCLiquidFlow"];
            _PipelineOnshore_TE["HCLiquidFlow"].ChangeUnit(_qvalHCF.QUnit);

            _qvalWF = section.Properties["WaterFlow"];
            _PipelineOnshore_TE["WaterFlow"].ChangeUnit(_qvalWF.QUnit);

            _qvalGF = section.Properties["GasFlow"];
            _PipelineOnshore_TE["GasFlow"].ChangeUnit(_qvalGF.QUnit);

            _qvalPI = section.Properties["PressureIn"];
            _PipelineOnshore_TE["PressureIn"].ChangeUnit(_qvalPI.QUnit);

            _qvalPO = section.Properties["PressureOut"];
            _PipelineOnshore_TE["PressureOut"].ChangeUnit(_qvalPO.QUnit);

            _qvalND = section.Properties["Diameter"];
            _PipelineOnshore_TE["Diameter"].ChangeUnit(_qvalND.QUnit);

            switch ((Material) section.Properties["Material"].ToInt())
            {
              case Material.Flexible:
                    break;

              default:

                    _qvalWT = section.Properties["WallThickness"];
                    _PipelineOnshore_TE["WallThickness"].ChangeUnit(_qvalWT.QUnit);

                    _qvalCA = section.Properties["CorrosionAllowance"];
                    _PipelineOnshore_TE["CorrosionAllowance"].ChangeUnit(_qvalCA.QUnit);
                    break;
            }
        }

        /// <summary>
        /// The component recalculates with the toggled slug-catcher value before Apply; the outlet
        /// handler below does the same.
        /// </summary>
        private void qvchkInSlugCatcher_ValueChanged(object sender, EventArgs e)
        {
            (_PipelineOnshore as IRecalculable).Recalculate(qvchkInSlugCatcher.QValue);
            this.Apply();
        }

        private void qvchkOutSlugCatcher_ValueChanged(object sender, EventArgs e)
        {
            (_PipelineOnshore as IRecalculable).Recalculate(qvchkOutSlugCatcher.QValue);
            this.Apply();
        }
    }
}
