/*
 * Shows a field-development profile's design flowrates in a modal dialog where the user can view
 * and edit them. The constructor clones the profile through the domain manager before
 * SetupControls binds each control to a named profile property, picking oil or gas properties and
 * captions from the MainProduct flag. A valid OK logs the form data and calls ResetLastClone,
 * while Cancel passes the same profile to UndoProfileClone. Changes to the water injection factor
 * or checkbox recalculate water injection on the profile and rebuild the flowrate caption. Form
 * data is also logged once when the dialog is first shown.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
  public class frmDesign : frmProjectNotesDialog
  {
    #region Fields

    private Container components;
    private QValueTextBox qvaltxtPeak;
    private QValueTextBox qvaltxtDesignFactor;
    private QValueTextBox qvaltxtProd;
    private QValueTextBox qvaltxtAssoc;
    private QValueTextBox qvaltxtGasInjection;
    private QValueTextBox qvaltxtWInj;
    private QValueTextBox qvaltxtWIFactor;
    private QValueTextBox qvaltxtGrossLiquidsDesignRate;
    private GroupBox grpPeak;
    private GroupBox grpDesignRates;
    private QValueTextBox qvaltxtGasLift;
    private GroupBox grpWaterInjection;
    private GroupBox grpGasInjection;
    private GroupBox grpGasLift;
    private QValueCheckBox qchkWaterInjection;
    private QValueCheckBox qchkGasInjection;
    private QValueContainer qvalContainer;
    private readonly QProperties _qpropFieldDevLevel;
    private readonly ProductionProfile _profile;
    private readonly DomainManager _domainManager;
    private QValueTextBox qvaltxtDesignOilWaterPercentage;
    private Label lblPercentSymbol;
    private readonly bool _oil;

    #endregion

    #region Construction

    public frmDesign(DomainManager domainManager, QFieldDevProject Project)
    {
      InitializeComponent();
      SpecificProject = Project;

      _domainManager = domainManager;
      _profile = Project.FieldDevProfile;
      // The clone is taken before SetupControls binds any control, so edits made through the
      // controls come after the point that OnCancel hands back to UndoProfileClone.
      _domainManager.CloneProfile(_profile);
      _qpropFieldDevLevel = _profile.Properties;
      // True selects the oil properties and captions throughout SetupControls, and false selects
      // the gas ones.
      _oil = _qpropFieldDevLevel.Items("MainProduct").ToBoolean();

      SetupControls();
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

    #endregion

    #region Private methods

    private void SetupControls()
    {
      if (_oil)
      {
        qvaltxtPeak.QValue = _qpropFieldDevLevel.Items("OilPeakRate");
        qvaltxtDesignFactor.Caption = "Design factor";
      }
      else
      {
        qvaltxtPeak.QValue = _qpropFieldDevLevel.Items("GasPeakRate");
        qvaltxtDesignFactor.Caption = "Swing factor";
      }

      qvaltxtDesignFactor.QValue = _qpropFieldDevLevel.Items("FlowFactor");
      if (_oil)
      {
        qvaltxtProd.Caption = "Oil production flowrate";
        qvaltxtProd.QValue = _qpropFieldDevLevel.Items("OilProductionDesignRate");
      }
      else
      {
        qvaltxtProd.Caption = "Gas production flowrate";
        qvaltxtProd.QValue = _qpropFieldDevLevel.Items("GasProductionDesignRate");
      }

      if (_oil)
      {
        qvaltxtAssoc.Caption = "Associated gas flowrate";
        qvaltxtAssoc.QValue = _qpropFieldDevLevel.Items("AssociatedGasDesignRate");
      }
      else
      {
        qvaltxtAssoc.Caption = "Associated liquids flowrate";
        qvaltxtAssoc.QValue = _qpropFieldDevLevel.Items("AssociatedLiquidDesignRate");
      }

      qvaltxtDesignOilWaterPercentage.QValue = _qpropFieldDevLevel["DesignOilWaterPercentage"];
      qvaltxtGrossLiquidsDesignRate.QValue = _qpropFieldDevLevel.Items("GrossLiquidsDesignRate");

      qvaltxtGasInjection.QValue = _qpropFieldDevLevel.Items("GasInjectionRate");
      qvaltxtWIFactor.QValue = _qpropFieldDevLevel.Items("WaterInjectionCapacityFactor");
      qvaltxtWInj.QValue = _qpropFieldDevLevel.Items("WaterInjectionRate");
      qchkGasInjection.QValue = _qpropFieldDevLevel.Items("GasInjection");
      qchkWaterInjection.QValue = _qpropFieldDevLevel.Items("WaterInjection");
      // Runs after the factor control gets its QValue, because the caption is built from that
      // value.
      RefreshWaterInjectionFlowCaption();

      QValue gasLift = _qpropFieldDevLevel.Items("GasLiftFlowRate");
      // A null GasLiftFlowRate hides both the gas lift field and its group box.
      qvaltxtGasLift.Visible = !gasLift.IsNull;
      qvaltxtGasLift.QValue = gasLift;
      grpGasLift.Visible = !gasLift.IsNull;

      // Set last, once every control already holds its profile value.
      qvalContainer.ComponentForSynchronisation = _profile;
    }

    #endregion

    #region Overridden methods

    protected override void OnOK(CancelEventArgs e)
    {
      base.OnOK(e);
      // The base OK handling may already have cancelled, and validation runs only when it has not.
      if (!e.Cancel)
      {
        if (!qvalContainer.IsValid)
        {
          StringBuilder sb = new StringBuilder("The following values are invalid:");
          sb.AppendLine();
          sb.AppendLine();
          // Each invalid control adds one indented line of the form "caption: status text" beneath
          // the heading.
          foreach (QValueControl qValueControl in qvalContainer.QValueControls)
          {
            if (!qValueControl.IsValid)
            {
              sb.AppendFormat("  {0}: {1}", ((QValueTextBox)qValueControl).Caption, qValueControl.QValue.Status.Text);
              sb.AppendLine();
            }
          }

          MessageBox.Show(this, sb.ToString(), "Design flowrates");
          // Cancelling keeps the dialog open so the listed values can be corrected, and the clone
          // is left in place.
          e.Cancel = true;
        }
        else
        {
          LogFormData(qvalContainer);
          // Reached only when every value is valid, after the final form state has been logged.
          _domainManager.ResetLastClone();
        }
      }
    }

    protected override void OnCancel(CancelEventArgs e)
    {
      // Uses the profile that was cloned in the constructor.
      _domainManager.UndoProfileClone(_profile);
    }

    #endregion

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.grpPeak = new System.Windows.Forms.GroupBox();
      this.qvaltxtPeak = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtDesignFactor = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.grpDesignRates = new System.Windows.Forms.GroupBox();
      this.lblPercentSymbol = new System.Windows.Forms.Label();
      this.qvaltxtGrossLiquidsDesignRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtAssoc = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtProd = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtDesignOilWaterPercentage = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtGasLift = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtWIFactor = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtWInj = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtGasInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.grpWaterInjection = new System.Windows.Forms.GroupBox();
      this.qchkWaterInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.grpGasInjection = new System.Windows.Forms.GroupBox();
      this.qchkGasInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.grpGasLift = new System.Windows.Forms.GroupBox();
      this.qvalContainer = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
      this.pnlButtons.SuspendLayout();
      this.grpPeak.SuspendLayout();
      this.grpDesignRates.SuspendLayout();
      this.grpWaterInjection.SuspendLayout();
      this.grpGasInjection.SuspendLayout();
      this.grpGasLift.SuspendLayout();
      this.qvalContainer.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlButtons
      // 
      this.pnlButtons.Location = new System.Drawing.Point(0, 477);
      this.pnlButtons.Size = new System.Drawing.Size(440, 38);
      // 
      // cmdOK
      // 
      this.cmdOK.Location = new System.Drawing.Point(14, 8);
      // 
      // cmdCancel
      // 
      this.cmdCancel.Location = new System.Drawing.Point(93, 8);
      // 
      // grpPeak
      // 
      this.grpPeak.Controls.Add(this.qvaltxtPeak);
      this.grpPeak.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpPeak.Location = new System.Drawing.Point(3, 12);
      this.grpPeak.Name = "grpPeak";
      this.grpPeak.Size = new System.Drawing.Size(424, 61);
      this.grpPeak.TabIndex = 0;
      this.grpPeak.TabStop = false;
      this.grpPeak.Text = "Peak daily average production rates";
      // 
      // qvaltxtPeak
      // 
      this.qvaltxtPeak.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtPeak.Caption = "Peak daily average";
      this.qvaltxtPeak.Location = new System.Drawing.Point(12, 30);
      this.qvaltxtPeak.Margin1 = 270;
      this.qvaltxtPeak.Margin2 = 340;
      this.qvaltxtPeak.Name = "qvaltxtPeak";
      this.qvaltxtPeak.QValue = null;
      this.qvaltxtPeak.ReadOnly = true;
      this.qvaltxtPeak.Size = new System.Drawing.Size(408, 24);
      this.qvaltxtPeak.TabIndex = 0;
      // 
      // qvaltxtDesignFactor
      // 
      this.qvaltxtDesignFactor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtDesignFactor.Caption = "*Design factor*";
      this.qvaltxtDesignFactor.Location = new System.Drawing.Point(12, 30);
      this.qvaltxtDesignFactor.Margin1 = 270;
      this.qvaltxtDesignFactor.Margin2 = 340;
      this.qvaltxtDesignFactor.Name = "qvaltxtDesignFactor";
      this.qvaltxtDesignFactor.QValue = null;
      this.qvaltxtDesignFactor.Size = new System.Drawing.Size(408, 24);
      this.qvaltxtDesignFactor.TabIndex = 0;
      // 
      // grpDesignRates
      // 
      this.grpDesignRates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpDesignRates.Controls.Add(this.lblPercentSymbol);
      this.grpDesignRates.Controls.Add(this.qvaltxtDesignFactor);
      this.grpDesignRates.Controls.Add(this.qvaltxtGrossLiquidsDesignRate);
      this.grpDesignRates.Controls.Add(this.qvaltxtAssoc);
      this.grpDesignRates.Controls.Add(this.qvaltxtProd);
      this.grpDesignRates.Controls.Add(this.qvaltxtDesignOilWaterPercentage);
      this.grpDesignRates.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpDesignRates.Location = new System.Drawing.Point(3, 81);
      this.grpDesignRates.Name = "grpDesignRates";
      this.grpDesignRates.Size = new System.Drawing.Size(424, 183);
      this.grpDesignRates.TabIndex = 1;
      this.grpDesignRates.TabStop = false;
      this.grpDesignRates.Text = "Design rates";
      // 
      // lblPercentSymbol
      // 
      this.lblPercentSymbol.AutoSize = true;
      this.lblPercentSymbol.Location = new System.Drawing.Point(356, 125);
      this.lblPercentSymbol.Name = "lblPercentSymbol";
      this.lblPercentSymbol.Size = new System.Drawing.Size(15, 13);
      this.lblPercentSymbol.TabIndex = 5;
      this.lblPercentSymbol.Text = "%";
      // 
      // qvaltxtGrossLiquidsDesignRate
      // 
      this.qvaltxtGrossLiquidsDesignRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtGrossLiquidsDesignRate.Caption = "Gross liquids flowrate";
      this.qvaltxtGrossLiquidsDesignRate.Location = new System.Drawing.Point(12, 150);
      this.qvaltxtGrossLiquidsDesignRate.Margin1 = 270;
      this.qvaltxtGrossLiquidsDesignRate.Margin2 = 340;
      this.qvaltxtGrossLiquidsDesignRate.Name = "qvaltxtGrossLiquidsDesignRate";
      this.qvaltxtGrossLiquidsDesignRate.QValue = null;
      this.qvaltxtGrossLiquidsDesignRate.ReadOnly = true;
      this.qvaltxtGrossLiquidsDesignRate.Size = new System.Drawing.Size(408, 24);
      this.qvaltxtGrossLiquidsDesignRate.TabIndex = 4;
      // 
      // qvaltxtAssoc
      // 
      this.qvaltxtAssoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtAssoc.Caption = "Associated flowrate";
      this.qvaltxtAssoc.Location = new System.Drawing.Point(12, 90);
      this.qvaltxtAssoc.Margin1 = 270;
      this.qvaltxtAssoc.Margin2 = 340;
      this.qvaltxtAssoc.Name = "qvaltxtAssoc";
      this.qvaltxtAssoc.QValue = null;
      this.qvaltxtAssoc.Size = new System.Drawing.Size(408, 24);
      this.qvaltxtAssoc.TabIndex = 2;
      // 
      // qvaltxtProd
      // 
      this.qvaltxtProd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtProd.Caption = "Production flowrate";
      this.qvaltxtProd.Location = new System.Drawing.Point(12, 60);
      this.qvaltxtProd.Margin1 = 270;
      this.qvaltxtProd.Margin2 = 340;
      this.qvaltxtProd.Name = "qvaltxtProd";
      this.qvaltxtProd.QValue = null;
      this.qvaltxtProd.Size = new System.Drawing.Size(408, 24);
      this.qvaltxtProd.TabIndex = 1;
      // 
      // qvaltxtDesignOilWaterPercentage
      // 
      this.qvaltxtDesignOilWaterPercentage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtDesignOilWaterPercentage.Caption = "Design water / oil percentage";
      this.qvaltxtDesignOilWaterPercentage.Location = new System.Drawing.Point(12, 120);
      this.qvaltxtDesignOilWaterPercentage.Margin1 = 270;
      this.qvaltxtDesignOilWaterPercentage.Margin2 = 340;
      this.qvaltxtDesignOilWaterPercentage.Name = "qvaltxtDesignOilWaterPercentage";
      this.qvaltxtDesignOilWaterPercentage.Size = new System.Drawing.Size(408, 24);
      this.qvaltxtDesignOilWaterPercentage.TabIndex = 3;
      // 
      // qvaltxtGasLift
      // 
      this.qvaltxtGasLift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtGasLift.Caption = "Gas lift flowrate";
      this.qvaltxtGasLift.Location = new System.Drawing.Point(12, 30);
      this.qvaltxtGasLift.Margin1 = 270;
      this.qvaltxtGasLift.Margin2 = 340;
      this.qvaltxtGasLift.Name = "qvaltxtGasLift";
      this.qvaltxtGasLift.QValue = null;
      this.qvaltxtGasLift.Size = new System.Drawing.Size(408, 24);
      this.qvaltxtGasLift.TabIndex = 0;
      // 
      // qvaltxtWIFactor
      // 
      this.qvaltxtWIFactor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtWIFactor.Caption = "Water injection capacity factor";
      this.qvaltxtWIFactor.Location = new System.Drawing.Point(12, 30);
      this.qvaltxtWIFactor.Margin1 = 270;
      this.qvaltxtWIFactor.Margin2 = 340;
      this.qvaltxtWIFactor.Name = "qvaltxtWIFactor";
      this.qvaltxtWIFactor.QValue = null;
      this.qvaltxtWIFactor.Size = new System.Drawing.Size(408, 24);
      this.qvaltxtWIFactor.TabIndex = 1;
      this.qvaltxtWIFactor.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtWIFactor_ValueChanged);
      this.qvaltxtWIFactor.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.WaterInjectionCapacityFactorChanged);
      // 
      // qvaltxtWInj
      // 
      this.qvaltxtWInj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtWInj.Caption = "Water injection flowrate";
      this.qvaltxtWInj.Location = new System.Drawing.Point(12, 60);
      this.qvaltxtWInj.Margin1 = 270;
      this.qvaltxtWInj.Margin2 = 340;
      this.qvaltxtWInj.Name = "qvaltxtWInj";
      this.qvaltxtWInj.QValue = null;
      this.qvaltxtWInj.Size = new System.Drawing.Size(404, 24);
      this.qvaltxtWInj.TabIndex = 2;
      // 
      // qvaltxtGasInjection
      // 
      this.qvaltxtGasInjection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtGasInjection.Caption = "Gas injection flowrate";
      this.qvaltxtGasInjection.Location = new System.Drawing.Point(12, 30);
      this.qvaltxtGasInjection.Margin1 = 270;
      this.qvaltxtGasInjection.Margin2 = 340;
      this.qvaltxtGasInjection.Name = "qvaltxtGasInjection";
      this.qvaltxtGasInjection.QValue = null;
      this.qvaltxtGasInjection.Size = new System.Drawing.Size(408, 24);
      this.qvaltxtGasInjection.TabIndex = 1;
      // 
      // grpWaterInjection
      // 
      this.grpWaterInjection.Controls.Add(this.qchkWaterInjection);
      this.grpWaterInjection.Controls.Add(this.qvaltxtWInj);
      this.grpWaterInjection.Controls.Add(this.qvaltxtWIFactor);
      this.grpWaterInjection.Location = new System.Drawing.Point(3, 270);
      this.grpWaterInjection.Name = "grpWaterInjection";
      this.grpWaterInjection.Size = new System.Drawing.Size(424, 91);
      this.grpWaterInjection.TabIndex = 2;
      this.grpWaterInjection.TabStop = false;
      this.grpWaterInjection.Text = "Water injection";
      // 
      // qchkWaterInjection
      // 
      this.qchkWaterInjection.Caption = "";
      this.qchkWaterInjection.Location = new System.Drawing.Point(85, 0);
      this.qchkWaterInjection.Name = "qchkWaterInjection";
      this.qchkWaterInjection.QValue = null;
      this.qchkWaterInjection.Size = new System.Drawing.Size(42, 23);
      this.qchkWaterInjection.TabIndex = 0;
      this.qchkWaterInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.WaterInjectionCapacityFactorChanged);
      this.qchkWaterInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.WaterInjectionCapacityFactorChanged);
      // 
      // grpGasInjection
      // 
      this.grpGasInjection.Controls.Add(this.qchkGasInjection);
      this.grpGasInjection.Controls.Add(this.qvaltxtGasInjection);
      this.grpGasInjection.Location = new System.Drawing.Point(3, 369);
      this.grpGasInjection.Name = "grpGasInjection";
      this.grpGasInjection.Size = new System.Drawing.Size(424, 61);
      this.grpGasInjection.TabIndex = 3;
      this.grpGasInjection.TabStop = false;
      this.grpGasInjection.Text = "Gas injection";
      // 
      // qchkGasInjection
      // 
      this.qchkGasInjection.Caption = "";
      this.qchkGasInjection.Location = new System.Drawing.Point(73, 0);
      this.qchkGasInjection.Name = "qchkGasInjection";
      this.qchkGasInjection.QValue = null;
      this.qchkGasInjection.Size = new System.Drawing.Size(54, 23);
      this.qchkGasInjection.TabIndex = 0;
      // 
      // grpGasLift
      // 
      this.grpGasLift.Controls.Add(this.qvaltxtGasLift);
      this.grpGasLift.Location = new System.Drawing.Point(3, 438);
      this.grpGasLift.Name = "grpGasLift";
      this.grpGasLift.Size = new System.Drawing.Size(424, 61);
      this.grpGasLift.TabIndex = 4;
      this.grpGasLift.TabStop = false;
      this.grpGasLift.Text = "Gas lift";
      // 
      // qvalContainer
      // 
      this.qvalContainer.ComponentForSynchronisation = null;
      this.qvalContainer.ComponentForUnlockAll = null;
      this.qvalContainer.Controls.Add(this.grpPeak);
      this.qvalContainer.Controls.Add(this.grpDesignRates);
      this.qvalContainer.Controls.Add(this.grpGasLift);
      this.qvalContainer.Controls.Add(this.grpWaterInjection);
      this.qvalContainer.Controls.Add(this.grpGasInjection);
      this.qvalContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.qvalContainer.Location = new System.Drawing.Point(0, 0);
      this.qvalContainer.Name = "qvalContainer";
      this.qvalContainer.QValue = null;
      this.qvalContainer.Size = new System.Drawing.Size(440, 515);
      this.qvalContainer.TabIndex = 1;
      // 
      // frmDesign
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(440, 545);
      this.ControlBox = false;
      this.Controls.Add(this.qvalContainer);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmDesign";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Design flowrates";
      this.Shown += new System.EventHandler(this.frmDesign_Shown);
      this.Controls.SetChildIndex(this.qvalContainer, 0);
      this.Controls.SetChildIndex(this.pnlButtons, 0);
      this.pnlButtons.ResumeLayout(false);
      this.grpPeak.ResumeLayout(false);
      this.grpDesignRates.ResumeLayout(false);
      this.grpWaterInjection.ResumeLayout(false);
      this.grpGasInjection.ResumeLayout(false);
      this.grpGasLift.ResumeLayout(false);
      this.qvalContainer.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
        
    /// <summary>
    /// Wired to the factor's lock-status change and to both the value and lock-status changes of
    /// the water injection checkbox. It recalculates water injection on the profile before
    /// rebuilding the caption.
    /// </summary>
    private void WaterInjectionCapacityFactorChanged(object sender, EventArgs e)
    {
      _profile.CalculateWaterInjection();
      RefreshWaterInjectionFlowCaption();
    }

    private void RefreshWaterInjectionFlowCaption()
    {
      // The factor is read in its own unit, so a factor of 1.2 gives the caption "Water injection
      // flow (1.2 x gross liquids rate)".
      var factor = qvaltxtWIFactor.QValue.ToDouble(qvaltxtWIFactor.QValue.UnitID);
      string caption = string.Format("Water injection flow ({0} x {1} rate)", factor, "gross liquids");
      
      qvaltxtWInj.Caption = caption;
      qvaltxtWInj.Refresh();
    }

    /// <summary>
    /// A plain value change of the factor only rebuilds the caption and does not call
    /// CalculateWaterInjection.
    /// </summary>
    private void qvaltxtWIFactor_ValueChanged(object sender, EventArgs e)
    {
      RefreshWaterInjectionFlowCaption();
    }

    /// <summary>
    /// Records the starting state of the form, and OnOK logs it again after a valid OK.
    /// </summary>
    private void frmDesign_Shown(object sender, EventArgs e)
    {
      LogFormData(qvalContainer);
    }
  }
}
