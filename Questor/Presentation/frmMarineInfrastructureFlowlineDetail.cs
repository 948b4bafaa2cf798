/*
 * Shows one LNG flowline of a marine infrastructure flowline in a fixed dialog, with its
 * quantities placed in value controls inside a single container. A two-option radio control picks
 * whether the inlet or the outlet pressure is the input. RefreshPressureLock makes that side
 * editable, applies the engine's default pressure to it, and makes the other side read-only with
 * its lock cleared. Unlocking a value undoes it on the flowline, resets defaults and recalculates.
 * Resize and OK both run a minimum wall thickness check that asks the user to confirm. OK keeps
 * the dialog open while that check is declined or the container reports critical invalid values.
 */
#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Framework = RalnoTo.Questor.Core;
using Visual = RalnoTo.Questor.Presentation.QValueControls;
using System.Collections.Specialized;

#endregion

namespace RalnoTo.Questor.Presentation
  {
  /// <summary>
  /// Summary description for frmMarineInfrastructureFlowlineDetail.
  /// </summary>
  public class frmMarineInfrastructureFlowlineDetail : RalnoTo.Questor.CoreUI.QuestorForm
    {
    #region Fields

    /// <summary>
    /// cmdOK carries DialogResult.OK from the designer, so a click closes the dialog unless
    /// cmdOK_Click sets DialogResult back to None.
    /// </summary>
    private System.Windows.Forms.Button cmdOK;
    private System.Windows.Forms.Button cmdCancel;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components;

    private Visual.QValueContainer qvalcntMain;
    private Visual.QValueRadioButton qvalradLockedPressure;
    private System.Windows.Forms.Panel pnlBottom;
    private System.Windows.Forms.Button cmdResize;
    private Visual.QValueTextBox qvaltxtPressureIn;
    private Visual.QValueTextBox qvaltxtPressureOut;
    private Visual.QValueTextBox qvaltxtTemperature;
    private Visual.DiameterQValueComboBox qvalcboNominalDiameter;
    private Visual.QValueTextBox qvaltxtCorrosionAllowance;
    private Visual.QValueTextBox qvaltxtWallThickness;
    private Visual.QValueTextBox qvaltxtLength;
    private Visual.QValueTextBox qvaltxtLngFlowrate;
    /// <summary>
    /// Supplies the engine Properties from which the default lock choice and the default inlet and
    /// outlet pressures are read.
    /// </summary>
    private readonly RalnoTo.Questor.Lng.MarineInfrastructureFlowline _MarineInfrastructureFlowline;
    /// <summary>
    /// The flowline whose values the controls show, and on which the handlers call Calculate, Undo
    /// and SetDefaults.
    /// </summary>
    private readonly RalnoTo.Questor.Lng.MarineInfrastructureFlowline.LngFlowline _Flowline;
    /// <summary>
    /// When true, CheckDiameterAndWallThickness returns true at once without checking or asking.
    /// </summary>
    private bool _UnLocking = false;

    #endregion

    #region Constructors

    private frmMarineInfrastructureFlowlineDetail()
      {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
      }

    /// <summary>
    /// Chains to the private constructor, so InitializeComponent creates the controls before
    /// InitializeQValueControls assigns values to them.
    /// </summary>
    public frmMarineInfrastructureFlowlineDetail(RalnoTo.Questor.Lng.MarineInfrastructureFlowline MIFlowline, RalnoTo.Questor.Lng.MarineInfrastructureFlowline.LngFlowline Flowline)
        : this()
      {
      _MarineInfrastructureFlowline = MIFlowline;
      _Flowline = Flowline;

      InitializeQValueControls();
      }

    #endregion

    #region Overridden methods
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
      {
      if (disposing && components != null)
        {
        components.Dispose();
        }
      base.Dispose(disposing);
      }

    #endregion

    #region Methods
    /// <summary>
    /// Initializes the form's QValueControls and their visibility.
    /// </summary>
    private void InitializeQValueControls()
      {
      // Also called from cmdOK_Click after a declined wall thickness check, so these assignments
      // reload the controls from the flowline.
      qvaltxtLngFlowrate.QValue = _Flowline.Flowrate;
      qvaltxtLength.QValue = _Flowline.Length;
      qvaltxtPressureIn.QValue = _Flowline.PressureIn;
      qvaltxtPressureOut.QValue = _Flowline.PressureOut;
      qvaltxtTemperature.QValue = _Flowline.Temperature;
      // Temperature is shown but cannot be edited here.
      qvaltxtTemperature.ReadOnly = true;

      qvalcboNominalDiameter.Initialize(_Flowline.Diameter);
      qvaltxtCorrosionAllowance.QValue = _Flowline.CorrosionAllowance;
      qvaltxtWallThickness.QValue = _Flowline.WallThickness;

      // Runs before RefreshPressureLock, which reads DefaultPressureLocked, DefaultInletPressure
      // and DefaultOutletPressure from these same Properties.
      Domain.Component.PipeSize.PipelineSizing.SetDefaultPressures(((Domain.Component.IQTechnicalEngine)_MarineInfrastructureFlowline).Properties);

      // The radio control is dimensioned against LockedPressure first; RefreshPressureLock
      // dimensions it again if it assigns the default choice.
      RefreshPressureLockControl();
      RefreshPressureLock();

      SetFlowTypeDependentTemperatureDescription();
      }

    private void SetFlowTypeDependentTemperatureDescription()
    {
      // The caption always uses the two-phase description, whatever the flowline's own flow type.
      string flowTypeDependentDescription = Domain.Component.PipeSize.PipelineSizing.TemperatureDescriptionString_En(Domain.Component.PipeSize.FlowType.TwoPhase);
      qvaltxtTemperature.Caption = flowTypeDependentDescription;
      qvaltxtTemperature.QValue.DisplayName = flowTypeDependentDescription;
    }

    /// <summary>
    /// Refresh the controls to display disabled <see cref="Framework.QValue"/>s based on the selected Options of the
    /// <see cref="Visual.QValueRadioButton"/>.
    /// </summary>
    private void RefreshPressureLock()
      {
      // set the defaults (if flag is on)
      Framework.QValue defaultPressureLocked = ((Domain.Component.IQTechnicalEngine)_MarineInfrastructureFlowline).Properties["DefaultPressureLocked"];
      // With no locked choice from the user, the engine's default choice is assigned and the radio
      // control is rebuilt to show it.
      if (!_Flowline.LockedPressure.IsLocked)
        {
        _Flowline.LockedPressure.Assign(defaultPressureLocked);
          RefreshPressureLockControl();
        }

      // Values other than Inlet or Outlet match no case, so the read-only states of both pressure
      // boxes stay as they were.
      Domain.Component.PipeSize.PipelinePressureLocked pressureLocked = (Domain.Component.PipeSize.PipelinePressureLocked)_Flowline.LockedPressure.ToInt();
            Framework.QValue defaultInletPressure = ((Domain.Component.IQTechnicalEngine)_MarineInfrastructureFlowline).Properties["DefaultInletPressure"];
            Framework.QValue defaultOutletPressure = ((Domain.Component.IQTechnicalEngine)_MarineInfrastructureFlowline).Properties["DefaultOutletPressure"];

      switch (pressureLocked)
        {
        case Domain.Component.PipeSize.PipelinePressureLocked.Inlet :
          qvaltxtPressureIn.ReadOnly = false;
                    // A non-null default inlet pressure is assigned to the flowline's inlet pressure
                    // each time this runs. A typed pressure is locked, and Assign leaves it as it is.
                    if (defaultInletPressure != null && !defaultInletPressure.IsNull)
                    {
            _Flowline.PressureIn.Assign(defaultInletPressure);
          }

          qvaltxtPressureIn.QValue = _Flowline.PressureIn;

          qvaltxtPressureOut.ReadOnly = true;
                // The read-only side has its lock cleared, so only the chosen side keeps a locked
                // pressure.
                _Flowline.PressureOut.IsLocked = false;
          qvaltxtPressureOut.QValue = _Flowline.PressureOut;
          break;
        case Domain.Component.PipeSize.PipelinePressureLocked.Outlet :
          qvaltxtPressureOut.ReadOnly = false;
                    // This is the mirror of the inlet case: a non-null default outlet pressure
                    // replaces the current value on each refresh, unless it is locked.
                    if (defaultOutletPressure != null && !defaultOutletPressure.IsNull)
                      {
            _Flowline.PressureOut.Assign(defaultOutletPressure);
                      }

          qvaltxtPressureOut.QValue = _Flowline.PressureOut;

          qvaltxtPressureIn.ReadOnly = true;
                // Same as the outlet clearing in the inlet case, applied to the inlet side.
                _Flowline.PressureIn.IsLocked = false;
          qvaltxtPressureIn.QValue = _Flowline.PressureIn;
          break;
        }
      }

    private void RefreshPressureLockControl()
      {
                // Keys Inlet and Outlet with empty labels give two radio options that have no
                // text.
                System.Collections.Specialized.ListDictionary unLockString = new System.Collections.Specialized.ListDictionary();
      unLockString.Add((int)Domain.Component.PipeSize.PipelinePressureLocked.Inlet, string.Empty);
      unLockString.Add((int)Domain.Component.PipeSize.PipelinePressureLocked.Outlet, string.Empty);

      // Options run from Inlet to Outlet, and the selection is bound to _Flowline.LockedPressure.
      qvalradLockedPressure.DimensionQRadioButton(unLockString,
        (int)Domain.Component.PipeSize.PipelinePressureLocked.Inlet,
        (int)Domain.Component.PipeSize.PipelinePressureLocked.Outlet,
        20,
        28,
        20,
        20,
        _Flowline.LockedPressure);
      }

    /// <summary>
    /// Length is read-only by designer default, so a caller sets this to true to allow editing.
    /// </summary>
    public bool AllowLengthEdit
      {
      get
        {
        return !qvaltxtLength.ReadOnly;
        }
      set
        {
        qvaltxtLength.ReadOnly = !value;
        }
      }

    #endregion

    #region Event Handlers

    private void cmdResize_Click(object sender, System.EventArgs e)
      {
      // The check's result is ignored here: if the user answers No, the wall thickness lock is
      // cleared and Calculate still runs.
      CheckDiameterAndWallThickness();

      _Flowline.Calculate();
      qvalcntMain.RefreshValues();
      }

    /// <summary>
    /// Do a check of WallThickness with given Diameter.
    /// </summary>
    private bool CheckDiameterAndWallThickness()
    {
      if (this._UnLocking)
      {// skip - no Q-Value input intended
        return true;
      }
      string venderCheckDialogMessage = "";
      
      {
        // The check runs only when both the diameter and the wall thickness have values.
        if (qvalcboNominalDiameter.QValue != null && qvaltxtWallThickness.QValue != null)
        {
          // On failure the check appends its text to the message through the ref parameter, and
          // the question is added after it.
          if (!Domain.Component.PipeSize.PipelineSizing.CheckMinimumWallThickness(qvalcboNominalDiameter.QValue, qvaltxtWallThickness.QValue, ref venderCheckDialogMessage, false))
          {
            venderCheckDialogMessage += "Do you wish to continue with the entered wall thickness?";
            if (System.Windows.Forms.MessageBox.Show(this, venderCheckDialogMessage, "QUE$TOR", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                == DialogResult.No)
            {
              // Declining clears the lock on the entered wall thickness before reporting false.
              this._Flowline.WallThickness.IsLocked = false;
              return false;
            }
          }
        }
      }

      return true;
    }

    private void qvalcntMain_LockStatusChanged(object sender, System.EventArgs e)
      {
      // Only unlocking is handled. A sender that is not a QValueControl, or a control whose value
      // is still locked, is ignored.
      Visual.QValueControl changedControl = sender as Visual.QValueControl;

      if ((changedControl != null) &&
          (changedControl.QValue.IsLocked == false))
        {
        if (changedControl == qvalradLockedPressure)
          {
          // Unlocking the inlet/outlet choice also unlocks both pressures, before Undo runs.
          qvaltxtPressureIn.QValue.IsLocked = false;
          qvaltxtPressureOut.QValue.IsLocked = false;
          }

        // Order matters: the value is undone, defaults are reset, the flowline is recalculated,
        // and only then are the controls redrawn.
        _Flowline.Undo(changedControl.QValue);
        _Flowline.SetDefaults(true);
        _Flowline.Calculate();
        qvalcntMain.RefreshValues();

        // Pressure-related changes reapply the inlet/outlet editability after the recalculation.
        if ((changedControl == qvalradLockedPressure) ||
            (changedControl == qvaltxtPressureIn) ||
            (changedControl == qvaltxtPressureOut))
          RefreshPressureLock();
        }
      }

    private void cmdOK_Click(object sender, System.EventArgs e)
      {
      // A declined check recalculates, reloads the controls, and sets DialogResult to None so the
      // dialog stays open.
      if (!CheckDiameterAndWallThickness())
      {
        _Flowline.Calculate();
        InitializeQValueControls();
        DialogResult = DialogResult.None;
      }
      else
        {
        _Flowline.Calculate();

        Visual.QValueControl[] invalidQValueControls;
        // Only a Critical status blocks closing; lesser levels let the dialog close with OK.
        if (qvalcntMain.Validate(out invalidQValueControls) == Framework.QValueStatusLevel.Critical)
          {
          string messageString = "The following values are invalid:" + Environment.NewLine;

          foreach (Visual.QValueControl qValueControl in invalidQValueControls)
            {
            Framework.QValue qValue = qValueControl.QValue;
            string displayName = qValue.DisplayName;
            // Each invalid control adds one line indented by two spaces, using its DisplayName, or
            // its Name when DisplayName is null or empty.
            if (displayName == string.Empty || displayName == null)
              {
              messageString += "  " + qValue.Name + Environment.NewLine;
              }
            else
              {
              messageString += "  " + displayName + Environment.NewLine;
              }
            }

          MessageBox.Show(this, messageString, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);

          DialogResult = DialogResult.None;
          }
        }
      }
    #endregion

    #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
    private void InitializeComponent()
    {
        this.qvalcntMain = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
        this.qvalradLockedPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
        this.cmdResize = new System.Windows.Forms.Button();
        this.qvaltxtLngFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
        this.qvaltxtPressureIn = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
        this.qvaltxtPressureOut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
        this.qvaltxtTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
        this.qvalcboNominalDiameter = new RalnoTo.Questor.Presentation.QValueControls.DiameterQValueComboBox();
        this.qvaltxtCorrosionAllowance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
        this.qvaltxtWallThickness = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
        this.qvaltxtLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
        this.cmdOK = new System.Windows.Forms.Button();
        this.cmdCancel = new System.Windows.Forms.Button();
        this.pnlBottom = new System.Windows.Forms.Panel();
        this.qvalcntMain.SuspendLayout();
        this.pnlBottom.SuspendLayout();
        this.SuspendLayout();
        // 
        // qvalcntMain
        // 
        this.qvalcntMain.ComponentForSynchronisation = null;
        this.qvalcntMain.Controls.Add(this.qvalradLockedPressure);
        this.qvalcntMain.Controls.Add(this.cmdResize);
        this.qvalcntMain.Controls.Add(this.qvaltxtLngFlowrate);
        this.qvalcntMain.Controls.Add(this.qvaltxtPressureIn);
        this.qvalcntMain.Controls.Add(this.qvaltxtPressureOut);
        this.qvalcntMain.Controls.Add(this.qvaltxtTemperature);
        this.qvalcntMain.Controls.Add(this.qvalcboNominalDiameter);
        this.qvalcntMain.Controls.Add(this.qvaltxtCorrosionAllowance);
        this.qvalcntMain.Controls.Add(this.qvaltxtWallThickness);
        this.qvalcntMain.Controls.Add(this.qvaltxtLength);
        this.qvalcntMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.qvalcntMain.Location = new System.Drawing.Point(0, 0);
        this.qvalcntMain.Name = "qvalcntMain";
        this.qvalcntMain.QValue = null;
        this.qvalcntMain.Size = new System.Drawing.Size(322, 304);
        this.qvalcntMain.TabIndex = 0;
        this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
        // 
        // qvalradLockedPressure
        // 
        this.qvalradLockedPressure.Location = new System.Drawing.Point(0, 67);
        this.qvalradLockedPressure.Name = "qvalradLockedPressure";
        this.qvalradLockedPressure.QValue = null;
        this.qvalradLockedPressure.Size = new System.Drawing.Size(28, 52);
        this.qvalradLockedPressure.TabIndex = 13;
        this.qvalradLockedPressure.TabStop = false;
        this.qvalradLockedPressure.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalradLockedPressure_ValueChanged);
        // 
        // cmdResize
        // 
        this.cmdResize.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.cmdResize.Location = new System.Drawing.Point(112, 156);
        this.cmdResize.Name = "cmdResize";
        this.cmdResize.Size = new System.Drawing.Size(120, 23);
        this.cmdResize.TabIndex = 5;
        this.cmdResize.Text = "Resize pipeline";
        this.cmdResize.Click += new System.EventHandler(this.cmdResize_Click);
        // 
        // qvaltxtLngFlowrate
        // 
        this.qvaltxtLngFlowrate.Caption = "LNG flowrate";
        this.qvaltxtLngFlowrate.Location = new System.Drawing.Point(32, 16);
        this.qvaltxtLngFlowrate.Margin1 = 135;
        this.qvaltxtLngFlowrate.Margin2 = 210;
        this.qvaltxtLngFlowrate.Name = "qvaltxtLngFlowrate";
        this.qvaltxtLngFlowrate.QValue = null;
        this.qvaltxtLngFlowrate.ReadOnly = true;
        this.qvaltxtLngFlowrate.Size = new System.Drawing.Size(268, 24);
        this.qvaltxtLngFlowrate.TabIndex = 0;
        this.qvaltxtLngFlowrate.TabStop = false;
        // 
        // qvaltxtPressureIn
        // 
        this.qvaltxtPressureIn.Caption = "Pressure in";
        this.qvaltxtPressureIn.Location = new System.Drawing.Point(32, 70);
        this.qvaltxtPressureIn.Margin1 = 135;
        this.qvaltxtPressureIn.Margin2 = 210;
        this.qvaltxtPressureIn.Name = "qvaltxtPressureIn";
        this.qvaltxtPressureIn.QValue = null;
        this.qvaltxtPressureIn.Size = new System.Drawing.Size(268, 24);
        this.qvaltxtPressureIn.TabIndex = 2;
        this.qvaltxtPressureIn.TabStop = false;
        // 
        // qvaltxtPressureOut
        // 
        this.qvaltxtPressureOut.Caption = "Pressure out";
        this.qvaltxtPressureOut.Location = new System.Drawing.Point(32, 98);
        this.qvaltxtPressureOut.Margin1 = 135;
        this.qvaltxtPressureOut.Margin2 = 210;
        this.qvaltxtPressureOut.Name = "qvaltxtPressureOut";
        this.qvaltxtPressureOut.QValue = null;
        this.qvaltxtPressureOut.Size = new System.Drawing.Size(268, 24);
        this.qvaltxtPressureOut.TabIndex = 3;
        this.qvaltxtPressureOut.TabStop = false;
        // 
        // qvaltxtTemperature
        // 
        this.qvaltxtTemperature.Caption = "Temperature";
        this.qvaltxtTemperature.Location = new System.Drawing.Point(32, 126);
        this.qvaltxtTemperature.Margin1 = 135;
        this.qvaltxtTemperature.Margin2 = 210;
        this.qvaltxtTemperature.Name = "qvaltxtTemperature";
        this.qvaltxtTemperature.QValue = null;
        this.qvaltxtTemperature.Size = new System.Drawing.Size(268, 24);
        this.qvaltxtTemperature.TabIndex = 4;
        this.qvaltxtTemperature.TabStop = false;
        // 
        // qvalcboNominalDiameter
        // 
        this.qvalcboNominalDiameter.Caption = "Nominal diameter";
        this.qvalcboNominalDiameter.Location = new System.Drawing.Point(32, 186);
        this.qvalcboNominalDiameter.Margin1 = 135;
        this.qvalcboNominalDiameter.Margin2 = 210;
        this.qvalcboNominalDiameter.Name = "qvalcboNominalDiameter";
        this.qvalcboNominalDiameter.QValue = null;
        this.qvalcboNominalDiameter.Size = new System.Drawing.Size(268, 24);
        this.qvalcboNominalDiameter.TabIndex = 6;
        this.qvalcboNominalDiameter.TabStop = true;
        this.qvalcboNominalDiameter.UseEnumeration = true;
        // 
        // qvaltxtCorrosionAllowance
        // 
        this.qvaltxtCorrosionAllowance.Caption = "Corrosion allowance";
        this.qvaltxtCorrosionAllowance.Location = new System.Drawing.Point(32, 214);
        this.qvaltxtCorrosionAllowance.Margin1 = 135;
        this.qvaltxtCorrosionAllowance.Margin2 = 210;
        this.qvaltxtCorrosionAllowance.Name = "qvaltxtCorrosionAllowance";
        this.qvaltxtCorrosionAllowance.QValue = null;
        this.qvaltxtCorrosionAllowance.Size = new System.Drawing.Size(268, 24);
        this.qvaltxtCorrosionAllowance.TabIndex = 7;
        this.qvaltxtCorrosionAllowance.TabStop = false;
        // 
        // qvaltxtWallThickness
        // 
        this.qvaltxtWallThickness.Caption = "Wall thickness";
        this.qvaltxtWallThickness.Location = new System.Drawing.Point(32, 242);
        this.qvaltxtWallThickness.Margin1 = 135;
        this.qvaltxtWallThickness.Margin2 = 210;
        this.qvaltxtWallThickness.Name = "qvaltxtWallThickness";
        this.qvaltxtWallThickness.QValue = null;
        this.qvaltxtWallThickness.Size = new System.Drawing.Size(268, 24);
        this.qvaltxtWallThickness.TabIndex = 8;
        this.qvaltxtWallThickness.TabStop = false;
        // 
        // qvaltxtLength
        // 
        this.qvaltxtLength.Caption = "Length";
        this.qvaltxtLength.Location = new System.Drawing.Point(32, 42);
        this.qvaltxtLength.Margin1 = 135;
        this.qvaltxtLength.Margin2 = 210;
        this.qvaltxtLength.Name = "qvaltxtLength";
        this.qvaltxtLength.QValue = null;
        this.qvaltxtLength.ReadOnly = true;
        this.qvaltxtLength.Size = new System.Drawing.Size(268, 24);
        this.qvaltxtLength.TabIndex = 1;
        this.qvaltxtLength.TabStop = false;
        // 
        // cmdOK
        // 
        this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.cmdOK.Location = new System.Drawing.Point(162, 8);
        this.cmdOK.Name = "cmdOK";
        this.cmdOK.TabIndex = 0;
        this.cmdOK.Text = "OK";
        this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
        // 
        // cmdCancel
        // 
        this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.cmdCancel.Location = new System.Drawing.Point(242, 8);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.TabIndex = 1;
        this.cmdCancel.Text = "Cancel";
        // 
        // pnlBottom
        // 
        this.pnlBottom.Controls.Add(this.cmdOK);
        this.pnlBottom.Controls.Add(this.cmdCancel);
        this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlBottom.Location = new System.Drawing.Point(0, 268);
        this.pnlBottom.Name = "pnlBottom";
        this.pnlBottom.Size = new System.Drawing.Size(322, 36);
        this.pnlBottom.TabIndex = 1;
        // 
        // frmMarineInfrastructureFlowlineDetail
        // 
        this.AcceptButton = this.cmdOK;
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.CancelButton = this.cmdCancel;
        this.ClientSize = new System.Drawing.Size(322, 304);
        this.ControlBox = false;
        this.Controls.Add(this.pnlBottom);
        this.Controls.Add(this.qvalcntMain);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmMarineInfrastructureFlowlineDetail";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "LNG flowline";
        this.qvalcntMain.ResumeLayout(false);
        this.pnlBottom.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Wired in InitializeComponent, so picking the other radio option immediately swaps which
    /// pressure is editable.
    /// </summary>
    private void qvalradLockedPressure_ValueChanged(object sender, EventArgs e)
      {
      RefreshPressureLock();
      }
    }
}
