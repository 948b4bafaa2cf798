/*
 * Shows an LNG composition sub-component in a dialog whose text boxes and radio button are bound
 * to that sub-component's QValue properties, looked up by string key. The public constructor
 * builds the layout, places the OK and Cancel buttons, then binds every control. The
 * composition-type radio button picks one of two modes. If the type is MolecularWeight, molecular
 * weight and inerts are entered and the C1 to C5+ boxes are read-only. Otherwise the percentages
 * are entered and molecular weight is a read-only calculated value. Its value-change and unlock
 * events both rebuild the bindings, and an unlock first asks the sub-component to recalculate.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Lng;

using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
  public class frmLngComposition : frmQValueSubComponentBase
  {
    /// <summary>
    /// Set only by the public constructor and used by the unlock handler to recalculate, so both
    /// event handlers expect the public constructor to have run.
    /// </summary>
    private LngComposition _LngComposition;
        private IQTechnicalEngine _LngCompositionTE;

        private QValueRadioButton qvalradCompositionType;
        private QValueTextBox qvaltxtMolecularWeight;
        private GroupBox grpComposition;
        private QValueTextBox qvaltxtC1Percent;
        private Label lblC1Percent;
        private QValueTextBox qvaltxtC2Percent;
        private QValueTextBox qvaltxtC3Percent;
        private QValueTextBox qvaltxtC4Percent;
        private QValueTextBox qvaltxtC5PlusPercent;
        private QValueTextBox qvaltxtTotal;
        private Label lblTotal;
        private Label lblInertsPercent;
        private Label lblC5Percent;
        private Label lblC4Percent;
        private Label lblC3Percent;
        private Label lblC2Percent;
        private QValueTextBox qvaltxtInertsPercent;
        private GroupBox grpGasProperties;
        private QValueTextBox qvaltxtWobbeNumber;
        private QValueTextBox qvaltxtHigherHeatingValue;

        System.ComponentModel.Container components;
    
    #region Constructors & Destructore

    /// <summary>
    /// This constructor binds no values, so every control keeps a null QValue.
    /// </summary>
    private frmLngComposition()
    {
      this.InitializeComponent();
      this.PositionCommandButtons();
    }

    /// <summary>
    /// The order matters: InitializeComponent creates the controls that PositionCommandButtons
    /// moves and InitializeQValueControls binds, so it has to run first.
    /// </summary>
    public frmLngComposition(LngComposition subComponent, QFieldDevComponent component)
      : base(subComponent, component)
    {
      this.InitializeComponent();
      this._LngComposition = subComponent;
      // The same object serves as the sub-component and as its technical engine, which supplies
      // the property lookup.
      this._LngCompositionTE = subComponent;
      base.ComponentForSynchronisation = this._LngComposition;
      this.PositionCommandButtons();
      this.InitializeQValueControls();
    }

    /// <summary>
    /// Must run after InitializeComponent, which sets the form width. Cancel sits 12 px from the
    /// right edge and OK sits 6 px to its left.
    /// </summary>
    private void PositionCommandButtons()
    {
      this.cmdCancel.Left = this.Width - this.cmdCancel.Width - 12;
      this.cmdOK.Left = this.cmdCancel.Left - this.cmdOK.Width - 6;
    }

    /// <summary>
    /// Owned components are disposed only on an explicit dispose, not during finalisation; the base
    /// class is disposed in both cases.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    
    #region Methods
    private void InitializeQValueControls()
    {
      // Every property is read from this one collection, so a renamed key here must match the name
      // the sub-component uses.
      QProperties adaptedQProperties = this._LngCompositionTE.Properties;

      ListDictionary listDictionary = LngComposition.UICompositionTypeEN();
      QValue qValue = adaptedQProperties["SpecifiedByType"];
      // The selected composition type is held in qValue, which is read again below to choose which
      // keys each box binds to.
      qvalradCompositionType.DimensionQRadioButton(listDictionary, 1, listDictionary.Count, 160, 20, 160, 20, qValue);
      qvaltxtMolecularWeight.QValue = adaptedQProperties["SpecifiedMW"];
      // Each mode rebinds the boxes to different property keys rather than only toggling ReadOnly,
      // so a box shows a different stored value after the composition type changes.
      if (qValue.ToInt() == (int)LngComposition.LngCompositionType.MolecularWeight)
      {
        qvaltxtMolecularWeight.QValue = adaptedQProperties["SpecifiedMW"];
        qvaltxtMolecularWeight.ReadOnly = false;
        // Focus goes to the box the user is expected to edit in this mode.
        qvaltxtMolecularWeight.Focus();
        qvaltxtC1Percent.QValue = adaptedQProperties["CompositionCarbonC1Percent"];
        qvaltxtC1Percent.ReadOnly = true;
        qvaltxtC2Percent.QValue = adaptedQProperties["CompositionCarbonC2Percent"];
        qvaltxtC2Percent.ReadOnly = true;
        qvaltxtC3Percent.QValue = adaptedQProperties["CompositionCarbonC3Percent"];
        qvaltxtC3Percent.ReadOnly = true;
        qvaltxtC4Percent.QValue = adaptedQProperties["CompositionCarbonC4Percent"];
        qvaltxtC4Percent.ReadOnly = true;
        qvaltxtC5PlusPercent.QValue = adaptedQProperties["CompositionCarbonC5Percent"];
        qvaltxtC5PlusPercent.ReadOnly = true;
        qvaltxtInertsPercent.QValue = adaptedQProperties["SpecifiedMWInertsPercent"];
        qvaltxtInertsPercent.ReadOnly = false;
      }
      else
      {
        // This branch covers every composition type other than MolecularWeight. Molecular weight
        // becomes the calculated, read-only result, and C1 is focused instead. Inerts stays
        // editable in both branches but is bound to a different key in each.
        qvaltxtMolecularWeight.QValue = adaptedQProperties["CalculatedMW"];
        qvaltxtMolecularWeight.ReadOnly = true;
        qvaltxtC1Percent.QValue = adaptedQProperties["SpecifiedCompositionCarbonC1Percent"];
        qvaltxtC1Percent.ReadOnly = false;
        qvaltxtC1Percent.Focus();
        qvaltxtC2Percent.QValue = adaptedQProperties["SpecifiedCompositionCarbonC2Percent"];
        qvaltxtC2Percent.ReadOnly = false;
        qvaltxtC3Percent.QValue = adaptedQProperties["SpecifiedCompositionCarbonC3Percent"];
        qvaltxtC3Percent.ReadOnly = false;
        qvaltxtC4Percent.QValue = adaptedQProperties["SpecifiedCompositionCarbonC4Percent"];
        qvaltxtC4Percent.ReadOnly = false;
        qvaltxtC5PlusPercent.QValue = adaptedQProperties["SpecifiedCompositionCarbonC5Percent"];
        qvaltxtC5PlusPercent.ReadOnly = false;
        qvaltxtInertsPercent.QValue = adaptedQProperties["SpecifiedCompositionInertsPercent"];
        qvaltxtInertsPercent.ReadOnly = false;
      }
      // Total, heating value and Wobbe number are bound the same way in both modes; their
      // read-only state is set once in InitializeComponent.
      qvaltxtTotal.QValue = adaptedQProperties["CompositionTotalPercent"];
      // Both gas properties are shown to four decimal places, set by their Precision in
      // InitializeComponent.
      qvaltxtHigherHeatingValue.QValue = adaptedQProperties["HigherHeatingValue"];
      qvaltxtWobbeNumber.QValue = adaptedQProperties["WobbeNumber"];
    }
    #endregion
    private void qvalradCompositionType_LockStatusChanged(object sender, EventArgs e)
        {
            // The cast gives null for any sender that is not a QValueControl, and such events are
            // ignored.
            QValueControl qValueControl = sender as QValueControl;
            if (qValueControl != null && !qValueControl.QValue.IsLocked)
            {
                // Recalculates only when the value has just been unlocked, then rebinds so the
                // boxes show the new results and read-only states.
                this._LngComposition.Recalculate(qValueControl.QValue);
                this.InitializeQValueControls();
            }
        }

        private void qvalradCompositionType_ValueChanged(object sender, EventArgs e)
        {
            // A change of composition type changes which properties the boxes are bound to, so all
            // bindings are rebuilt.
            this.InitializeQValueControls();
        }

        /// <summary>
        /// Lays out the form at a client size of 314 by 432. The main panel fills the top 394 px
        /// and the 38 px button panel sits below it. Each container has layout suspended while its
        /// children are added and placed, then resumed. Every QValue starts as null and is bound
        /// later in InitializeQValueControls. Both radio button events are wired here, before any
        /// binding takes place.
        /// </summary>
        private void InitializeComponent()
        {
            this.qvalradCompositionType = new QValueRadioButton();
            this.qvaltxtMolecularWeight = new QValueTextBox();
            this.grpComposition = new GroupBox();
            this.lblTotal = new Label();
            this.lblInertsPercent = new Label();
            this.lblC5Percent = new Label();
            this.lblC4Percent = new Label();
            this.lblC3Percent = new Label();
            this.lblC2Percent = new Label();
            this.qvaltxtInertsPercent = new QValueTextBox();
            this.qvaltxtC5PlusPercent = new QValueTextBox();
            this.qvaltxtC4Percent = new QValueTextBox();
            this.qvaltxtC3Percent = new QValueTextBox();
            this.qvaltxtC2Percent = new QValueTextBox();
            this.lblC1Percent = new Label();
            this.qvaltxtC1Percent = new QValueTextBox();
            this.qvaltxtTotal = new QValueTextBox();
            this.grpGasProperties = new GroupBox();
            this.qvaltxtWobbeNumber = new QValueTextBox();
            this.qvaltxtHigherHeatingValue = new QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpComposition.SuspendLayout();
            this.grpGasProperties.SuspendLayout();
            base.SuspendLayout();
            this.qvalcntMain.Controls.Add(this.grpGasProperties);
            this.qvalcntMain.Controls.Add(this.grpComposition);
            this.qvalcntMain.Controls.Add(this.qvaltxtMolecularWeight);
            this.qvalcntMain.Controls.Add(this.qvalradCompositionType);
            this.qvalcntMain.Name = "qvalcntMain";
            this.qvalcntMain.Size = new Size(314, 394);
            this.pnlButtons.Location = new Point(0, 394);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(314, 38);
            this.pnlButtons.TabIndex = 1;
            this.qvalradCompositionType.Location = new Point(4, 24);
            this.qvalradCompositionType.Name = "qvalradCompositionType";
            this.qvalradCompositionType.QValue = null;
            this.qvalradCompositionType.Size = new Size(132, 40);
            this.qvalradCompositionType.TabIndex = 8;
            this.qvalradCompositionType.ValueChanged += new ValueChangedEventHandler(this.qvalradCompositionType_ValueChanged);
            this.qvalradCompositionType.LockStatusChanged += new LockStatusChangedEventHandler(this.qvalradCompositionType_LockStatusChanged);
            this.qvaltxtMolecularWeight.Caption = "";
            this.qvaltxtMolecularWeight.Location = new Point(160, 24);
            this.qvaltxtMolecularWeight.Margin1 = 15;
            this.qvaltxtMolecularWeight.Margin2 = 75;
            this.qvaltxtMolecularWeight.Name = "qvaltxtMolecularWeight";
            this.qvaltxtMolecularWeight.QValue = null;
            this.qvaltxtMolecularWeight.Size = new Size(80, 20);
            this.qvaltxtMolecularWeight.TabIndex = 10;
            this.qvaltxtMolecularWeight.TabStop = false;
            this.grpComposition.BackColor = SystemColors.Control;
            this.grpComposition.Controls.Add(this.lblTotal);
            this.grpComposition.Controls.Add(this.lblInertsPercent);
            this.grpComposition.Controls.Add(this.lblC5Percent);
            this.grpComposition.Controls.Add(this.lblC4Percent);
            this.grpComposition.Controls.Add(this.lblC3Percent);
            this.grpComposition.Controls.Add(this.lblC2Percent);
            this.grpComposition.Controls.Add(this.qvaltxtInertsPercent);
            this.grpComposition.Controls.Add(this.qvaltxtC5PlusPercent);
            this.grpComposition.Controls.Add(this.qvaltxtC4Percent);
            this.grpComposition.Controls.Add(this.qvaltxtC3Percent);
            this.grpComposition.Controls.Add(this.qvaltxtC2Percent);
            this.grpComposition.Controls.Add(this.lblC1Percent);
            this.grpComposition.Controls.Add(this.qvaltxtC1Percent);
            this.grpComposition.Controls.Add(this.qvaltxtTotal);
            this.grpComposition.FlatStyle = FlatStyle.System;
            this.grpComposition.Location = new Point(8, 72);
            this.grpComposition.Name = "grpComposition";
            this.grpComposition.Size = new Size(296, 224);
            this.grpComposition.TabIndex = 11;
            this.grpComposition.TabStop = false;
            this.grpComposition.Text = "Composition";
            this.lblTotal.Location = new Point(232, 200);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(48, 16);
            this.lblTotal.TabIndex = 16;
            this.lblTotal.Text = "mole %";
            this.lblInertsPercent.Location = new Point(232, 170);
            this.lblInertsPercent.Name = "lblInertsPercent";
            this.lblInertsPercent.Size = new Size(48, 16);
            this.lblInertsPercent.TabIndex = 15;
            this.lblInertsPercent.Text = "mole %";
            this.lblC5Percent.Location = new Point(232, 140);
            this.lblC5Percent.Name = "lblC5Percent";
            this.lblC5Percent.Size = new Size(48, 16);
            this.lblC5Percent.TabIndex = 14;
            this.lblC5Percent.Text = "mole %";
            this.lblC4Percent.Location = new Point(232, 110);
            this.lblC4Percent.Name = "lblC4Percent";
            this.lblC4Percent.Size = new Size(48, 16);
            this.lblC4Percent.TabIndex = 13;
            this.lblC4Percent.Text = "mole %";
            this.lblC3Percent.Location = new Point(232, 80);
            this.lblC3Percent.Name = "lblC3Percent";
            this.lblC3Percent.Size = new Size(48, 16);
            this.lblC3Percent.TabIndex = 12;
            this.lblC3Percent.Text = "mole %";
            this.lblC2Percent.Location = new Point(232, 50);
            this.lblC2Percent.Name = "lblC2Percent";
            this.lblC2Percent.Size = new Size(48, 16);
            this.lblC2Percent.TabIndex = 11;
            this.lblC2Percent.Text = "mole %";
            this.qvaltxtInertsPercent.Caption = "Inerts (N2/He)";
            this.qvaltxtInertsPercent.Location = new Point(12, 166);
            this.qvaltxtInertsPercent.Margin1 = 155;
            this.qvaltxtInertsPercent.Margin2 = 215;
            this.qvaltxtInertsPercent.Name = "qvaltxtInertsPercent";
            this.qvaltxtInertsPercent.QValue = null;
            this.qvaltxtInertsPercent.Size = new Size(225, 20);
            this.qvaltxtInertsPercent.TabIndex = 9;
            this.qvaltxtInertsPercent.TabStop = false;
            this.qvaltxtC5PlusPercent.Caption = "C5+";
            this.qvaltxtC5PlusPercent.Location = new Point(12, 137);
            this.qvaltxtC5PlusPercent.Margin1 = 155;
            this.qvaltxtC5PlusPercent.Margin2 = 215;
            this.qvaltxtC5PlusPercent.Name = "qvaltxtC5PlusPercent";
            this.qvaltxtC5PlusPercent.QValue = null;
            this.qvaltxtC5PlusPercent.Size = new Size(225, 20);
            this.qvaltxtC5PlusPercent.TabIndex = 8;
            this.qvaltxtC5PlusPercent.TabStop = false;
            this.qvaltxtC4Percent.Caption = "C4";
            this.qvaltxtC4Percent.Location = new Point(12, 108);
            this.qvaltxtC4Percent.Margin1 = 155;
            this.qvaltxtC4Percent.Margin2 = 215;
            this.qvaltxtC4Percent.Name = "qvaltxtC4Percent";
            this.qvaltxtC4Percent.QValue = null;
            this.qvaltxtC4Percent.Size = new Size(225, 20);
            this.qvaltxtC4Percent.TabIndex = 7;
            this.qvaltxtC4Percent.TabStop = false;
            this.qvaltxtC3Percent.Caption = "C3";
            this.qvaltxtC3Percent.Location = new Point(12, 79);
            this.qvaltxtC3Percent.Margin1 = 155;
            this.qvaltxtC3Percent.Margin2 = 215;
            this.qvaltxtC3Percent.Name = "qvaltxtC3Percent";
            this.qvaltxtC3Percent.QValue = null;
            this.qvaltxtC3Percent.Size = new Size(225, 20);
            this.qvaltxtC3Percent.TabIndex = 6;
            this.qvaltxtC3Percent.TabStop = false;
            this.qvaltxtC2Percent.Caption = "C2";
            this.qvaltxtC2Percent.Location = new Point(12, 50);
            this.qvaltxtC2Percent.Margin1 = 155;
            this.qvaltxtC2Percent.Margin2 = 215;
            this.qvaltxtC2Percent.Name = "qvaltxtC2Percent";
            this.qvaltxtC2Percent.QValue = null;
            this.qvaltxtC2Percent.Size = new Size(225, 20);
            this.qvaltxtC2Percent.TabIndex = 5;
            this.qvaltxtC2Percent.TabStop = false;
            this.lblC1Percent.Location = new Point(232, 20);
            this.lblC1Percent.Name = "lblC1Percent";
            this.lblC1Percent.Size = new Size(48, 16);
            this.lblC1Percent.TabIndex = 4;
            this.lblC1Percent.Text = "mole %";
            this.qvaltxtC1Percent.Caption = "C1";
            this.qvaltxtC1Percent.Location = new Point(12, 21);
            this.qvaltxtC1Percent.Margin1 = 155;
            this.qvaltxtC1Percent.Margin2 = 215;
            this.qvaltxtC1Percent.Name = "qvaltxtC1Percent";
            this.qvaltxtC1Percent.QValue = null;
            this.qvaltxtC1Percent.Size = new Size(225, 20);
            this.qvaltxtC1Percent.TabIndex = 3;
            this.qvaltxtC1Percent.TabStop = false;
            this.qvaltxtTotal.Caption = "Total";
            this.qvaltxtTotal.Location = new Point(12, 195);
            this.qvaltxtTotal.Margin1 = 155;
            this.qvaltxtTotal.Margin2 = 215;
            this.qvaltxtTotal.Name = "qvaltxtTotal";
            this.qvaltxtTotal.QValue = null;
            this.qvaltxtTotal.ReadOnly = true;
            this.qvaltxtTotal.Size = new Size(225, 20);
            this.qvaltxtTotal.TabIndex = 10;
            this.qvaltxtTotal.TabStop = false;
            this.grpGasProperties.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.grpGasProperties.Controls.Add(this.qvaltxtWobbeNumber);
            this.grpGasProperties.Controls.Add(this.qvaltxtHigherHeatingValue);
            this.grpGasProperties.FlatStyle = FlatStyle.System;
            this.grpGasProperties.Location = new Point(8, 304);
            this.grpGasProperties.Name = "grpGasProperties";
            this.grpGasProperties.Size = new Size(296, 80);
            this.grpGasProperties.TabIndex = 12;
            this.grpGasProperties.TabStop = false;
            this.grpGasProperties.Text = "Gas properties";
            this.qvaltxtWobbeNumber.Caption = "Wobbe number";
            this.qvaltxtWobbeNumber.Location = new Point(12, 48);
            this.qvaltxtWobbeNumber.Margin1 = 155;
            this.qvaltxtWobbeNumber.Margin2 = 215;
            this.qvaltxtWobbeNumber.Name = "qvaltxtWobbeNumber";
            this.qvaltxtWobbeNumber.Precision = new Precision(QPrecisionType.DecimalPlaces, 4);
            this.qvaltxtWobbeNumber.QValue = null;
            this.qvaltxtWobbeNumber.ReadOnly = true;
            this.qvaltxtWobbeNumber.Size = new Size(268, 24);
            this.qvaltxtWobbeNumber.TabIndex = 2;
            this.qvaltxtWobbeNumber.TabStop = false;
            this.qvaltxtHigherHeatingValue.Caption = "Higher heating value";
            this.qvaltxtHigherHeatingValue.Location = new Point(12, 24);
            this.qvaltxtHigherHeatingValue.Margin1 = 155;
            this.qvaltxtHigherHeatingValue.Margin2 = 215;
            this.qvaltxtHigherHeatingValue.Name = "qvaltxtHigherHeatingValue";
            this.qvaltxtHigherHeatingValue.Precision = new Precision(QPrecisionType.DecimalPlaces, 4);
            this.qvaltxtHigherHeatingValue.QValue = null;
            this.qvaltxtHigherHeatingValue.ReadOnly = true;
            this.qvaltxtHigherHeatingValue.Size = new Size(268, 24);
            this.qvaltxtHigherHeatingValue.TabIndex = 1;
            this.qvaltxtHigherHeatingValue.TabStop = false;
            this.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(314, 432);
            this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "frmLngComposition";
            this.Text = "LNG composition";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpComposition.ResumeLayout(false);
            this.grpGasProperties.ResumeLayout(false);
            base.ResumeLayout(false);
        }
  }
}
