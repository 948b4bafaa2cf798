/*
 * Lets the user edit a gas compression pipeline through controls bound to its QValues. The
 * constructor loads the material list, builds the diameter list and then binds the controls.
 * RefreshPressureLock then decides which pressure is editable, based on the side held by the radio
 * button. Changing the material, unlocking a value or pressing Resize recalculates the pipeline,
 * then rebinds or refreshes the controls, so the form and the pipeline share state only through
 * those QValues. OnOK warns about wall thickness, validates every control and blocks closing while
 * any value is at critical status.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.CoreUI;
using static RalnoTo.Questor.Domain.Component.GasCompression;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Presentation
{
  /// <summary>
  /// Dialog editing one GasCompressionPipeline; each control is bound to a QValue of the pipeline,
  /// so edits write straight into the pipeline and Save runs only on OK.
  /// </summary>
  internal class frmGasExport : frmProjectNotesDialog
  {
    private System.ComponentModel.Container components = null;
    private RalnoTo.Questor.Presentation.QValueControls.QValueContainer qvalcntMain;
    private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalradLockedPressure;
    private System.Windows.Forms.Button cmdResize;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLiquidFlowrate;
    private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboMaterial;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPressureIn;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPressureOut;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTemperature;
    private RalnoTo.Questor.Presentation.QValueControls.DiameterQValueComboBox qvalcboNominalDiameter;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCorrosionAllowance;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWallThickness;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasFlowrate;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLength;
    /// <summary>
    /// Set only by the parameterized constructor; with the parameterless one it stays null, no
    /// binding runs, and every control keeps a null QValue.
    /// </summary>
    private readonly GasCompressionPipeline _Pipeline = null;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCladdingThickness;
    /// <summary>
    /// Never set in this class, so CheckDiameterAndWallThickness always runs its check here.
    /// </summary>
    private bool _UnLocking = false;

    /// <summary>
    /// Builds the controls only; binding needs a pipeline and happens in the other constructor.
    /// </summary>
    public frmGasExport()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Pipeline must be non-null; the constructor dereferences it before any control is bound.
    /// </summary>
    public frmGasExport(GasCompressionPipeline Pipeline, ComponentType parentComponentType)
      : this()
    {
      // Must come first, because every call below reads _Pipeline.
      _Pipeline = Pipeline;
      // Items must be set before InitializeQValueControls binds the Material QValue, so the combo
      // can show the stored material.
      qvalcboMaterial.Items = GetMaterialListItems(parentComponentType);
      // Replaces the "Gas export" title set in InitializeComponent.
      this.Text = "Gas export pipeline";
      // The diameter list must exist before UpdateMaterialDependentControls passes it to the
      // diameter combo.
      _Pipeline.CreateDiameterList();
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

		#region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.qvalcntMain = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
      this.qvaltxtLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtGasFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalradLockedPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
      this.cmdResize = new System.Windows.Forms.Button();
      this.qvaltxtLiquidFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalcboMaterial = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
      this.qvaltxtPressureIn = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtPressureOut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalcboNominalDiameter = new RalnoTo.Questor.Presentation.QValueControls.DiameterQValueComboBox();
      this.qvaltxtCorrosionAllowance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtWallThickness = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtCladdingThickness = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.pnlButtons.SuspendLayout();
      this.qvalcntMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlButtons
      // 
      this.pnlButtons.Location = new System.Drawing.Point(0, 296);
      this.pnlButtons.Size = new System.Drawing.Size(312, 38);
      // 
      // cmdOK
      // 
      this.cmdOK.Location = new System.Drawing.Point(150, 8);
      // 
      // cmdCancel
      // 
      this.cmdCancel.Location = new System.Drawing.Point(229, 8);
      // 
      // qvalcntMain
      // 
      this.qvalcntMain.ComponentForSynchronisation = null;
      this.qvalcntMain.Controls.Add(this.qvaltxtLength);
      this.qvalcntMain.Controls.Add(this.qvaltxtGasFlowrate);
      this.qvalcntMain.Controls.Add(this.qvalradLockedPressure);
      this.qvalcntMain.Controls.Add(this.cmdResize);
      this.qvalcntMain.Controls.Add(this.qvaltxtLiquidFlowrate);
      this.qvalcntMain.Controls.Add(this.qvalcboMaterial);
      this.qvalcntMain.Controls.Add(this.qvaltxtPressureIn);
      this.qvalcntMain.Controls.Add(this.qvaltxtPressureOut);
      this.qvalcntMain.Controls.Add(this.qvaltxtTemperature);
      this.qvalcntMain.Controls.Add(this.qvalcboNominalDiameter);
      this.qvalcntMain.Controls.Add(this.qvaltxtCorrosionAllowance);
      this.qvalcntMain.Controls.Add(this.qvaltxtWallThickness);
      this.qvalcntMain.Controls.Add(this.qvaltxtCladdingThickness);
      this.qvalcntMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.qvalcntMain.Location = new System.Drawing.Point(0, 0);
      this.qvalcntMain.Name = "qvalcntMain";
      this.qvalcntMain.QValue = null;
      this.qvalcntMain.Size = new System.Drawing.Size(312, 334);
      this.qvalcntMain.TabIndex = 4;
      this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
      // 
      // qvaltxtLength
      // 
      this.qvaltxtLength.Caption = "Length";
      this.qvaltxtLength.Location = new System.Drawing.Point(36, 72);
      this.qvaltxtLength.Margin1 = 135;
      this.qvaltxtLength.Margin2 = 210;
      this.qvaltxtLength.Name = "qvaltxtLength";
      this.qvaltxtLength.QValue = null;
      this.qvaltxtLength.ReadOnly = true;
      this.qvaltxtLength.Size = new System.Drawing.Size(268, 24);
      this.qvaltxtLength.TabIndex = 2;
      this.qvaltxtLength.TabStop = false;
      // 
      // qvaltxtGasFlowrate
      // 
      this.qvaltxtGasFlowrate.Caption = "Gas flowrate";
      this.qvaltxtGasFlowrate.Location = new System.Drawing.Point(36, 44);
      this.qvaltxtGasFlowrate.Margin1 = 135;
      this.qvaltxtGasFlowrate.Margin2 = 210;
      this.qvaltxtGasFlowrate.Name = "qvaltxtGasFlowrate";
      this.qvaltxtGasFlowrate.QValue = null;
      this.qvaltxtGasFlowrate.Size = new System.Drawing.Size(268, 24);
      this.qvaltxtGasFlowrate.TabIndex = 1;
      this.qvaltxtGasFlowrate.TabStop = false;
      // 
      // qvalradLockedPressure
      // 
      this.qvalradLockedPressure.Location = new System.Drawing.Point(0, 97);
      this.qvalradLockedPressure.Name = "qvalradLockedPressure";
      this.qvalradLockedPressure.QValue = null;
      this.qvalradLockedPressure.Size = new System.Drawing.Size(28, 52);
      this.qvalradLockedPressure.TabIndex = 3;
      this.qvalradLockedPressure.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalradLockedPressure_ValueChanged);
      // 
      // cmdResize
      // 
      this.cmdResize.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.cmdResize.Location = new System.Drawing.Point(112, 184);
      this.cmdResize.Name = "cmdResize";
      this.cmdResize.Size = new System.Drawing.Size(120, 23);
      this.cmdResize.TabIndex = 7;
      this.cmdResize.Text = "Resize pipeline";
      this.cmdResize.Click += new System.EventHandler(this.cmdResize_Click);
      // 
      // qvaltxtLiquidFlowrate
      // 
      this.qvaltxtLiquidFlowrate.Caption = "Liquid flowrate";
      this.qvaltxtLiquidFlowrate.Location = new System.Drawing.Point(36, 44);
      this.qvaltxtLiquidFlowrate.Margin1 = 135;
      this.qvaltxtLiquidFlowrate.Margin2 = 210;
      this.qvaltxtLiquidFlowrate.Name = "qvaltxtLiquidFlowrate";
      this.qvaltxtLiquidFlowrate.QValue = null;
      this.qvaltxtLiquidFlowrate.ReadOnly = true;
      this.qvaltxtLiquidFlowrate.Size = new System.Drawing.Size(268, 24);
      this.qvaltxtLiquidFlowrate.TabIndex = 1;
      this.qvaltxtLiquidFlowrate.TabStop = false;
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
      this.qvaltxtPressureIn.Location = new System.Drawing.Point(36, 100);
      this.qvaltxtPressureIn.Margin1 = 135;
      this.qvaltxtPressureIn.Margin2 = 210;
      this.qvaltxtPressureIn.Name = "qvaltxtPressureIn";
      this.qvaltxtPressureIn.QValue = null;
      this.qvaltxtPressureIn.Size = new System.Drawing.Size(268, 24);
      this.qvaltxtPressureIn.TabIndex = 4;
      this.qvaltxtPressureIn.TabStop = false;
      // 
      // qvaltxtPressureOut
      // 
      this.qvaltxtPressureOut.Caption = "Pressure out";
      this.qvaltxtPressureOut.Location = new System.Drawing.Point(36, 128);
      this.qvaltxtPressureOut.Margin1 = 135;
      this.qvaltxtPressureOut.Margin2 = 210;
      this.qvaltxtPressureOut.Name = "qvaltxtPressureOut";
      this.qvaltxtPressureOut.QValue = null;
      this.qvaltxtPressureOut.Size = new System.Drawing.Size(268, 24);
      this.qvaltxtPressureOut.TabIndex = 5;
      this.qvaltxtPressureOut.TabStop = false;
      // 
      // qvaltxtTemperature
      // 
      this.qvaltxtTemperature.Caption = "Temperature";
      this.qvaltxtTemperature.Location = new System.Drawing.Point(36, 156);
      this.qvaltxtTemperature.Margin1 = 135;
      this.qvaltxtTemperature.Margin2 = 210;
      this.qvaltxtTemperature.Name = "qvaltxtTemperature";
      this.qvaltxtTemperature.QValue = null;
      this.qvaltxtTemperature.Size = new System.Drawing.Size(268, 24);
      this.qvaltxtTemperature.TabIndex = 6;
      this.qvaltxtTemperature.TabStop = false;
      // 
      // qvalcboNominalDiameter
      // 
      this.qvalcboNominalDiameter.Caption = "Nominal diameter";
      this.qvalcboNominalDiameter.Location = new System.Drawing.Point(36, 212);
      this.qvalcboNominalDiameter.Margin1 = 135;
      this.qvalcboNominalDiameter.Margin2 = 210;
      this.qvalcboNominalDiameter.Name = "qvalcboNominalDiameter";
      this.qvalcboNominalDiameter.QValue = null;
      this.qvalcboNominalDiameter.Size = new System.Drawing.Size(268, 24);
      this.qvalcboNominalDiameter.TabIndex = 8;
      this.qvalcboNominalDiameter.TabStop = true;
      this.qvalcboNominalDiameter.UseEnumeration = true;
      // 
      // qvaltxtCorrosionAllowance
      // 
      this.qvaltxtCorrosionAllowance.Caption = "Corrosion allowance";
      this.qvaltxtCorrosionAllowance.Location = new System.Drawing.Point(36, 240);
      this.qvaltxtCorrosionAllowance.Margin1 = 135;
      this.qvaltxtCorrosionAllowance.Margin2 = 210;
      this.qvaltxtCorrosionAllowance.Name = "qvaltxtCorrosionAllowance";
      this.qvaltxtCorrosionAllowance.QValue = null;
      this.qvaltxtCorrosionAllowance.Size = new System.Drawing.Size(268, 24);
      this.qvaltxtCorrosionAllowance.TabIndex = 9;
      this.qvaltxtCorrosionAllowance.TabStop = false;
      // 
      // qvaltxtWallThickness
      // 
      this.qvaltxtWallThickness.Caption = "Wall thickness";
      this.qvaltxtWallThickness.Location = new System.Drawing.Point(36, 268);
      this.qvaltxtWallThickness.Margin1 = 135;
      this.qvaltxtWallThickness.Margin2 = 210;
      this.qvaltxtWallThickness.Name = "qvaltxtWallThickness";
      this.qvaltxtWallThickness.QValue = null;
      this.qvaltxtWallThickness.Size = new System.Drawing.Size(268, 24);
      this.qvaltxtWallThickness.TabIndex = 11;
      this.qvaltxtWallThickness.TabStop = false;
      // 
      // qvaltxtCladdingThickness
      // 
      this.qvaltxtCladdingThickness.Caption = "Cladding thickness";
      this.qvaltxtCladdingThickness.Location = new System.Drawing.Point(36, 240);
      this.qvaltxtCladdingThickness.Margin1 = 135;
      this.qvaltxtCladdingThickness.Margin2 = 210;
      this.qvaltxtCladdingThickness.Name = "qvaltxtCladdingThickness";
      this.qvaltxtCladdingThickness.QValue = null;
      this.qvaltxtCladdingThickness.ReadOnly = true;
      this.qvaltxtCladdingThickness.Size = new System.Drawing.Size(268, 24);
      this.qvaltxtCladdingThickness.TabIndex = 10;
      this.qvaltxtCladdingThickness.TabStop = false;
      // 
      // frmGasExport
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(312, 334);
      this.ControlBox = false;
      this.Controls.Add(this.qvalcntMain);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmGasExport";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Gas export";
      this.Controls.SetChildIndex(this.qvalcntMain, 0);
      this.Controls.SetChildIndex(this.pnlButtons, 0);
      this.pnlButtons.ResumeLayout(false);
      this.qvalcntMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Binding order matters: the simple values first, then the material-dependent ones, then the
    /// pressure lock, and the temperature caption last.
    /// </summary>
    private void InitializeQValueControls()
    {
      qvalcboMaterial.QValue = _Pipeline.Material;
      qvaltxtGasFlowrate.QValue = _Pipeline.GasFlowrate;
      qvaltxtLength.QValue = _Pipeline.Length;
      qvaltxtLiquidFlowrate.QValue = _Pipeline.HCLiquidFlowrate;
      qvaltxtTemperature.QValue = _Pipeline.Temperature;

      // Pressures are bound here but rebound by RefreshPressureLock, which decides which one is
      // editable.
      UpdateMaterialDependentControls();

      // The radio button is dimensioned before RefreshPressureLock reads LockedPressure from it.
      RefreshPressureLockControl();
      RefreshPressureLock();

      // Runs after Temperature was bound above, which it needs.
      SetFlowTypeDependentTemperatureDescription();
      SetCladdingThicknessOrCorrosionAllowanceDisplay();
    }

    /// <summary>
    /// Called at construction and again after every recalculation, so each control ends up bound to
    /// whatever QValue the pipeline holds at that moment.
    /// </summary>
    private void UpdateMaterialDependentControls()
    {
      qvaltxtPressureIn.QValue = _Pipeline.PressureIn;
      qvaltxtPressureOut.QValue = _Pipeline.PressureOut;

      // Reloads the combo from the pipeline's current list and selects its current diameter, so a
      // recalculated diameter shows up after Calculate.
      qvalcboNominalDiameter.Initialize(_Pipeline.DiameterList, _Pipeline.Diameter);

      // For this material the wall thickness and corrosion allowance boxes are left unbound.
      if (_Pipeline.Material.ToInt() == (int)Material.CuNi90_10ClosedEuroNorm)
      {
        qvaltxtWallThickness.QValue = null;
        qvaltxtCorrosionAllowance.QValue = null;
      }
      else
      {
        qvaltxtWallThickness.QValue = _Pipeline.WallThickness;
        qvaltxtCorrosionAllowance.QValue = _Pipeline.CorrosionAllowance;
      }
    }

    /// <summary>
    /// Only an onshore parent gets the onshore list; any other component type falls through to the
    /// offshore list.
    /// </summary>
    private static ListDictionary GetMaterialListItems(ComponentType parentComponentType)
    {
      if (parentComponentType == ComponentType.ONSHOREPIPE)
      {
        return PipelineSizing.UIMaterialTypesOnshorePipeline(false);
      }
      return PipelineSizing.UIMaterialTypesOffshorePipeline();
    }

    private void SetCladdingThicknessOrCorrosionAllowanceDisplay()
    {
      // Corrosion allowance shows only for non-clad materials; for clad ones cladding thickness is
      // bound instead. Both boxes sit at the same location.
      bool cldValue = true;

      // The stored material integer is cast to the enum to ask whether it is clad. For example, a
      // clad material hides the corrosion box and binds the cladding box, while a non-clad one
      // leaves the corrosion box visible.
      if (((Material)_Pipeline.Material.ToInt()).IsClad())
      {
        cldValue = false;
        qvaltxtCladdingThickness.QValue = _Pipeline.CladdingThickness;
      }
      qvaltxtCorrosionAllowance.Visible = cldValue;
    }

    private void SetFlowTypeDependentTemperatureDescription()
    {
      // The caption is also copied into the QValue's DisplayName, so OnOK's invalid-value list
      // uses the same wording.
      string temperatureDescription = PipelineSizing.TemperatureDescriptionString_En(FlowType.Gas);

      qvaltxtTemperature.Caption = temperatureDescription;
      // The temperature QValue must already be bound, or this dereferences null.
      qvaltxtTemperature.QValue.DisplayName = temperatureDescription;
    }

    /// <summary>
    /// Makes sure a side is locked, then makes that side editable and the other read-only. It runs
    /// at start-up, on radio changes and on unlocks.
    /// </summary>
    private void RefreshPressureLock()
    {
      // When the user has not locked a side, the default side is taken; Calculate runs first only
      // if no default has been derived yet.
      if (!_Pipeline.LockedPressure.IsLocked)
      {
        if (_Pipeline.DefaultLockedPressure == null)
        {
          _Pipeline.Calculate();
        }
        // Updates the radio button afterwards so it shows the side that was just taken from the
        // default.
        _Pipeline.LockedPressure.Assign(_Pipeline.DefaultLockedPressure);
        RefreshPressureLockControl();
      }

      // The lock QValue's integer is read back as the enum to pick the branch.
      PipelinePressureLocked locked = (PipelinePressureLocked)_Pipeline.LockedPressure.ToInt();
      // Defaults are re-applied to the editable side so switching sides restores the last default
      // rather than a calculated value.
      QValue savedPressureIn = _Pipeline.DefaultPressureIn;
      QValue savedPressureOut = _Pipeline.DefaultPressureOut;

      switch (locked)
      {
        // For example, with Inlet locked and a saved default inlet pressure of 50, PressureIn is
        // set to 50 and made editable, while PressureOut becomes read-only and unlocked.
        case PipelinePressureLocked.Inlet:
          qvaltxtPressureIn.ReadOnly = false;
          if ((savedPressureIn != null) && (!savedPressureIn.IsNull))
          {
            _Pipeline.PressureIn.Assign(savedPressureIn);
          }
          qvaltxtPressureIn.QValue = _Pipeline.PressureIn;
          // The other pressure is read-only and unlocked so Calculate can overwrite it.
          qvaltxtPressureOut.ReadOnly = true;
          _Pipeline.PressureOut.IsLocked = false;
          qvaltxtPressureOut.QValue = _Pipeline.PressureOut;
          break;

        case PipelinePressureLocked.Outlet:
          qvaltxtPressureOut.ReadOnly = false;
          if ((savedPressureOut != null) && (!savedPressureOut.IsNull))
          {
            _Pipeline.PressureOut.Assign(savedPressureOut);
          }
          qvaltxtPressureOut.QValue = _Pipeline.PressureOut;
          qvaltxtPressureIn.ReadOnly = true;
          _Pipeline.PressureIn.IsLocked = false;
          qvaltxtPressureIn.QValue = _Pipeline.PressureIn;
          break;
      }

      // Only Inlet and Outlet are handled; any other lock value leaves both controls as
      // they were.
      qvaltxtPressureIn.Refresh();
      qvaltxtPressureOut.Refresh();
    }

    /// <summary>
    /// Builds a two-entry map keyed by the enum integers and binds the radio button to
    /// LockedPressure. ListDictionary.Add throws on a duplicate key, so Inlet and Outlet must have
    /// distinct values.
    /// </summary>
    private void RefreshPressureLockControl()
    {
      ListDictionary valueDescriptions = new ListDictionary();

      valueDescriptions.Add((int)PipelinePressureLocked.Inlet, string.Empty);
      valueDescriptions.Add((int)PipelinePressureLocked.Outlet, string.Empty);

      // Both options have empty labels; the numbers are layout dimensions for the two radio
      // buttons.
      qvalradLockedPressure.DimensionQRadioButton(valueDescriptions, (int)PipelinePressureLocked.Inlet, (int)PipelinePressureLocked.Outlet, 20, 28, 20, 20, _Pipeline.LockedPressure);
    }

    /// <summary>
    /// Check for minimum wall thickness
    /// </summary>
    private bool CheckDiameterAndWallThickness()
    {
      // Always returns true; answering No only unlocks WallThickness so the next Calculate can
      // replace it.
      if (_UnLocking)
      {
        return true;
      }

      // CheckMinimumWallThickness fills this through ref; the question is appended only when the
      // check fails.
      string errorString = "";

      // Skipped when either value is unbound, which includes the material that clears wall
      // thickness.
      if ((qvalcboNominalDiameter.QValue != null) && (qvaltxtWallThickness.QValue != null) && (!PipelineSizing.CheckMinimumWallThickness(qvalcboNominalDiameter.QValue, qvaltxtWallThickness.QValue, ref errorString, false)))
      {
        errorString += "Do you wish to continue with the entered wall thickness?";

        // Answering Yes leaves the entered wall thickness locked as it is.
        if (MessageBox.Show(this, errorString, "QUE$TOR",
          MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
        {
          _Pipeline.WallThickness.IsLocked = false;
        }
      }
      return true;
    }

    /// <summary>
    /// The order is: wall-thickness warning, then validation, then Save, which runs only if
    /// validation is not critical.
    /// </summary>
    protected override void OnOK(CancelEventArgs e)
    {
      // The result is ignored; the wall-thickness warning never blocks OK on its own.
      CheckDiameterAndWallThickness();

      QValueControl[] invalidControls;
      // Validate returns the worst status and, through out, the failing controls; only Critical
      // stops the dialog, so lower levels go on to Save.
      if (qvalcntMain.Validate(out invalidControls) == QValueStatusLevel.Critical)
      {
        string messageLine1 = "The following values are invalid:" + Environment.NewLine;
        foreach (QValueControl control in invalidControls)
        {
          // Each listed control is expected to be bound, because its QValue is dereferenced here.
          QValue value = control.QValue;
          string name = value.DisplayName;
          // Falls back to the internal QValue name when no display name is set.
          if (name == string.Empty || name == null)
          {
            messageLine1 += "  " + value.Name + Environment.NewLine;
          }
          else
          {
            messageLine1 += "  " + name + Environment.NewLine;
          }
        }
        MessageBox.Show(this, messageLine1, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        // Cancelling keeps the dialog open and skips Save.
        e.Cancel = true;
        return;
      }

      _Pipeline.Save();
    }

    /// <summary>
    /// Runs whenever the material combo's value changes.
    /// </summary>
    private void qvalcboMaterial_ValueChanged(object sender, EventArgs e)
    {
      // A new material resets defaults before recalculating, so dependent values follow the new
      // material.
      _Pipeline.SetDefaults(true);

      _Pipeline.Calculate();

      // The controls are rebound after Calculate so the wall-thickness and corrosion bindings
      // follow the new material.
      UpdateMaterialDependentControls();
      SetCladdingThicknessOrCorrosionAllowanceDisplay();
    }

    private void qvalradLockedPressure_ValueChanged(object sender, EventArgs e)
    {
      RefreshPressureLock();
    }

    /// <summary>
    /// The warning runs before Calculate, so a No answer has already unlocked the wall thickness
    /// and the resize can replace it; RefreshValues then redraws every control.
    /// </summary>
    private void cmdResize_Click(object sender, EventArgs e)
    {
      CheckDiameterAndWallThickness();

      _Pipeline.Calculate();

      qvalcntMain.RefreshValues();
    }

    /// <summary>
    /// Raised by the container when a control's lock state changes; a sender that is not a
    /// QValueControl is ignored.
    /// </summary>
    private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
    {
      QValueControl control = sender as QValueControl;
      if (control == null)
      {
        return;
      }

      // Only unlocking triggers a recalculation; locking a value just refreshes the cladding
      // display below.
      if (!control.QValue.IsLocked)
      {
        if (control == qvalradLockedPressure)
        {
          // Unlocking the side selector releases both pressures so the default side can be
          // re-applied.
          qvaltxtPressureIn.QValue.IsLocked = false;
          qvaltxtPressureOut.QValue.IsLocked = false;
          RefreshPressureLock();
        }
        else if (control == qvaltxtPressureIn || control == qvaltxtPressureOut)
        {
          RefreshPressureLock();
        }
        else
        {
          // Any other unlocked value returns to its default before the recalculation.
          _Pipeline.SetDefaults(true);
        }
        // Every unlock branch ends here, followed by a rebind and a full refresh, so the
        // recalculated values appear in the form.
        _Pipeline.Calculate();

        UpdateMaterialDependentControls();

        qvalcntMain.RefreshValues();

        if (control == qvalradLockedPressure)
        {
          // Run again after Calculate, which may have set a new DefaultLockedPressure.
          RefreshPressureLock();
        }
      }
      // Runs on both lock and unlock, so the clad or non-clad display always matches the current
      // material.
      SetCladdingThicknessOrCorrosionAllowanceDisplay();
    }
  }
}
