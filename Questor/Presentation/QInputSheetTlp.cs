/*
 * Shows a TLP component's properties as editable value controls in three group boxes: details,
 * conditions and marine transport. The component constructor rejects non-TLP components, builds
 * the controls, and then assigns the Tlp property. That setter stores the object and calls
 * InitializeQValueControls, which binds each control to a property found by name in the
 * component's technical-engine property set. The parameterless constructor only builds the layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.Presentation.CustomControl;
using QQV = RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation
{
  public class QInputSheetTlp : QValueInputSheetBase
  {
    /// <summary>
    /// Both fields are written only by the Tlp setter. The binding code reads the property set from
    /// _TlpTE, not from _Tlp.
    /// </summary>
    private TLP _Tlp;
    private IQTechnicalEngine _TlpTE;
    private RalnoTo.Questor.CoreUI.FixedGroupBox grpDetailsMain;
    private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboTlpType;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWaterDepth;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTopsideOperatingWeight;
    private RalnoTo.Questor.CoreUI.FixedGroupBox grpConditions;
    private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboEnvironmentalConditions;
    private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboSoilConditions;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTidalCurrent;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWindSpeed;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWaveHeight;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPreInstalledRisers;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRisers;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTide;
    private RalnoTo.Questor.CoreUI.FixedGroupBox grpMarineTransport;
    private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboMarineTransportMethod;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMarineTransportDistance;
    private System.ComponentModel.Container components;
    #region Constructors
    /// <summary>
    /// This constructor binds nothing, so every control keeps the null QValue set in
    /// InitializeComponent.
    /// </summary>
    public QInputSheetTlp()
    {
      InitializeComponent();
    }
    public QInputSheetTlp(QFieldDevComponent Component)
      : base(Component)
    {
      // The type is checked before any controls are built, so a wrong component throws without
      // creating a half-initialised sheet.
      if (Component.ComponentType != ComponentType.TLP)
      {
        throw new ArgumentException("Component is not a TLP.");
      }
      InitializeComponent();
      // If the component passes the type check but is not a TLP instance, Tlp becomes null and the
      // controls stay unbound.
      Tlp = Component as TLP;
    }
    #endregion
    /// <summary>
    /// The container is released only on explicit disposal, when disposing is true; the base class
    /// disposes everything else.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// This must run after InitializeComponent, because it assigns to controls created there.
    /// </summary>
    private void InitializeQValueControls()
    {
      // _TlpTE must be non-null here, which the Tlp setter guarantees.
      QProperties properties = _TlpTE.Properties;

      // Remember to synchronise the QValue controls below.
      qvalcntMain.ComponentForSynchronisation = Tlp;

      // Details group box
      qvalcboTlpType.UseEnumeration = true;
      // Each enumerated combo gets its item list before its QValue, so the bound value can be
      // matched against the list.
      qvalcboTlpType.Items = TLP.UITypes();
      // Properties are found by string key, so renaming a property in the TLP's set means changing
      // the matching key here.
      qvalcboTlpType.QValue = properties.Items("TLPType");
      qvaltxtWaterDepth.QValue = properties.Items("WaterDepth");
      qvaltxtTopsideOperatingWeight.QValue = properties.Items("TopsidesWeight");
      // The "Number of risers" box is bound to the NumberOfWells key; captions and keys differ, so
      // trace bindings by key.
      qvaltxtRisers.QValue = properties.Items("NumberOfWells");
      qvaltxtPreInstalledRisers.QValue = properties.Items("NumberOfPreinstalledRisers");

      // MarineTransport group box
      qvalcboMarineTransportMethod.UseEnumeration = true;
      // Unlike the other combos, this one is given no item list here.
      qvalcboMarineTransportMethod.QValue = properties["MarineTransportMethod"];
      qvaltxtMarineTransportDistance.QValue = properties["MarineTransportDistance"];

      // Conditions group box
      qvalcboSoilConditions.UseEnumeration = true;
      // The soil and environment lists come from static methods on other types, so the choices are
      // not limited by this TLP instance.
      qvalcboSoilConditions.Items = Soil.UISoilTypes();
      qvalcboSoilConditions.QValue = properties.Items("SoilCond");
      qvalcboEnvironmentalConditions.UseEnumeration = true;
      qvalcboEnvironmentalConditions.Items = RalnoTo.Questor.Offshore.Environment.UIConditions();
      qvalcboEnvironmentalConditions.QValue = properties.Items("EnvCond");
      qvaltxtWaveHeight.QValue = properties.Items("WaveHeight");
      // The Tide box binds to MoorTide, another case where caption and key differ.
      qvaltxtTide.QValue = properties.Items("MoorTide");
      qvaltxtWindSpeed.QValue = properties.Items("WindSpeed");
      qvaltxtTidalCurrent.QValue = properties.Items("TidalCurrent");
    }

    private TLP Tlp
    {
      get { return _Tlp; }
      set
      {
        _Tlp = value;
        // The same object is stored as both TLP and technical engine. Both fields must be set
        // before InitializeQValueControls runs, because it reads properties through _TlpTE.
        _TlpTE = value;
        // A null assignment clears both fields but leaves the controls bound to the previous
        // properties.
        if (value != null)
        {
          InitializeQValueControls();
        }
      }
    }

    /// <summary>
    /// Builds the layout only; every QValue is left null here. qvalcntMain is inherited rather than
    /// created here and receives the three group boxes. Layout is suspended while children are
    /// added and resumed with false at the end, so no layout pass runs part-way through. The boxes
    /// stack vertically: details at y 4 with height 153, conditions at y 163 with height 175, and
    /// marine transport at 163 + 175 = 338. Each value control has its label column at Margin1 160;
    /// Margin2 is 290 for combos and 240 for text boxes.
    /// </summary>
    private void InitializeComponent()
    {
      this.grpMarineTransport = new RalnoTo.Questor.CoreUI.FixedGroupBox();
      this.qvalcboMarineTransportMethod = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
      this.qvaltxtMarineTransportDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.grpConditions = new RalnoTo.Questor.CoreUI.FixedGroupBox();
      this.qvaltxtTide = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalcboEnvironmentalConditions = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
      this.qvalcboSoilConditions = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
      this.qvaltxtTidalCurrent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtWindSpeed = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtWaveHeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.grpDetailsMain = new RalnoTo.Questor.CoreUI.FixedGroupBox();
      this.qvaltxtTopsideOperatingWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalcboTlpType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
      this.qvaltxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtRisers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtPreInstalledRisers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalcntMain.SuspendLayout();
      this.grpMarineTransport.SuspendLayout();
      this.grpConditions.SuspendLayout();
      this.grpDetailsMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // qvalcntMain
      // 
      this.qvalcntMain.Controls.Add(this.grpMarineTransport);
      this.qvalcntMain.Controls.Add(this.grpConditions);
      this.qvalcntMain.Controls.Add(this.grpDetailsMain);
      this.qvalcntMain.Size = new System.Drawing.Size(316, 424);
      this.qvalcntMain.TabIndex = 0;
      // 
      // grpMarineTransport
      // 
      this.grpMarineTransport.Controls.Add(this.qvalcboMarineTransportMethod);
      this.grpMarineTransport.Controls.Add(this.qvaltxtMarineTransportDistance);
      this.grpMarineTransport.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpMarineTransport.Location = new System.Drawing.Point(6, 338);
      this.grpMarineTransport.Name = "grpMarineTransport";
      this.grpMarineTransport.Size = new System.Drawing.Size(303, 73);
      this.grpMarineTransport.TabIndex = 3;
      this.grpMarineTransport.TabStop = false;
      this.grpMarineTransport.Text = "Marine transport";
      // 
      // qvalcboMarineTransportMethod
      // 
      this.qvalcboMarineTransportMethod.Caption = "Method";
      this.qvalcboMarineTransportMethod.Location = new System.Drawing.Point(6, 19);
      this.qvalcboMarineTransportMethod.Margin1 = 160;
      this.qvalcboMarineTransportMethod.Margin2 = 290;
      this.qvalcboMarineTransportMethod.Name = "qvalcboMarineTransportMethod";
      this.qvalcboMarineTransportMethod.QValue = null;
      this.qvalcboMarineTransportMethod.Size = new System.Drawing.Size(290, 24);
      this.qvalcboMarineTransportMethod.TabIndex = 0;
      this.qvalcboMarineTransportMethod.UseEnumeration = false;
      // 
      // qvaltxtMarineTransportDistance
      // 
      this.qvaltxtMarineTransportDistance.Caption = "Distance";
      this.qvaltxtMarineTransportDistance.Location = new System.Drawing.Point(6, 44);
      this.qvaltxtMarineTransportDistance.Margin1 = 160;
      this.qvaltxtMarineTransportDistance.Margin2 = 240;
      this.qvaltxtMarineTransportDistance.Name = "qvaltxtMarineTransportDistance";
      this.qvaltxtMarineTransportDistance.QValue = null;
      this.qvaltxtMarineTransportDistance.Size = new System.Drawing.Size(293, 24);
      this.qvaltxtMarineTransportDistance.TabIndex = 1;
      this.qvaltxtMarineTransportDistance.TabStop = false;
      // 
      // grpConditions
      // 
      this.grpConditions.Controls.Add(this.qvaltxtTide);
      this.grpConditions.Controls.Add(this.qvalcboEnvironmentalConditions);
      this.grpConditions.Controls.Add(this.qvalcboSoilConditions);
      this.grpConditions.Controls.Add(this.qvaltxtTidalCurrent);
      this.grpConditions.Controls.Add(this.qvaltxtWindSpeed);
      this.grpConditions.Controls.Add(this.qvaltxtWaveHeight);
      this.grpConditions.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpConditions.Location = new System.Drawing.Point(6, 163);
      this.grpConditions.Name = "grpConditions";
      this.grpConditions.Size = new System.Drawing.Size(304, 175);
      this.grpConditions.TabIndex = 1;
      this.grpConditions.TabStop = false;
      this.grpConditions.Text = "Conditions";
      // 
      // qvaltxtTide
      // 
      this.qvaltxtTide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtTide.Caption = "Tide";
      this.qvaltxtTide.Location = new System.Drawing.Point(6, 94);
      this.qvaltxtTide.Margin1 = 160;
      this.qvaltxtTide.Margin2 = 240;
      this.qvaltxtTide.Name = "qvaltxtTide";
      this.qvaltxtTide.QValue = null;
      this.qvaltxtTide.Size = new System.Drawing.Size(293, 24);
      this.qvaltxtTide.TabIndex = 3;
      this.qvaltxtTide.TabStop = false;
      // 
      // qvalcboEnvironmentalConditions
      // 
      this.qvalcboEnvironmentalConditions.Caption = "Environmental conditions";
      this.qvalcboEnvironmentalConditions.Location = new System.Drawing.Point(6, 42);
      this.qvalcboEnvironmentalConditions.Margin1 = 160;
      this.qvalcboEnvironmentalConditions.Margin2 = 290;
      this.qvalcboEnvironmentalConditions.Name = "qvalcboEnvironmentalConditions";
      this.qvalcboEnvironmentalConditions.QValue = null;
      this.qvalcboEnvironmentalConditions.Size = new System.Drawing.Size(290, 24);
      this.qvalcboEnvironmentalConditions.TabIndex = 1;
      this.qvalcboEnvironmentalConditions.UseEnumeration = false;
      // 
      // qvalcboSoilConditions
      // 
      this.qvalcboSoilConditions.Caption = "Soil conditions";
      this.qvalcboSoilConditions.Location = new System.Drawing.Point(6, 16);
      this.qvalcboSoilConditions.Margin1 = 160;
      this.qvalcboSoilConditions.Margin2 = 290;
      this.qvalcboSoilConditions.Name = "qvalcboSoilConditions";
      this.qvalcboSoilConditions.QValue = null;
      this.qvalcboSoilConditions.Size = new System.Drawing.Size(290, 24);
      this.qvalcboSoilConditions.TabIndex = 0;
      this.qvalcboSoilConditions.UseEnumeration = false;
      // 
      // qvaltxtTidalCurrent
      // 
      this.qvaltxtTidalCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtTidalCurrent.Caption = "Tidal current";
      this.qvaltxtTidalCurrent.Location = new System.Drawing.Point(6, 145);
      this.qvaltxtTidalCurrent.Margin1 = 160;
      this.qvaltxtTidalCurrent.Margin2 = 240;
      this.qvaltxtTidalCurrent.Name = "qvaltxtTidalCurrent";
      this.qvaltxtTidalCurrent.QValue = null;
      this.qvaltxtTidalCurrent.Size = new System.Drawing.Size(293, 24);
      this.qvaltxtTidalCurrent.TabIndex = 5;
      this.qvaltxtTidalCurrent.TabStop = false;
      // 
      // qvaltxtWindSpeed
      // 
      this.qvaltxtWindSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtWindSpeed.Caption = "Wind speed";
      this.qvaltxtWindSpeed.Location = new System.Drawing.Point(6, 120);
      this.qvaltxtWindSpeed.Margin1 = 160;
      this.qvaltxtWindSpeed.Margin2 = 240;
      this.qvaltxtWindSpeed.Name = "qvaltxtWindSpeed";
      this.qvaltxtWindSpeed.QValue = null;
      this.qvaltxtWindSpeed.Size = new System.Drawing.Size(293, 24);
      this.qvaltxtWindSpeed.TabIndex = 4;
      this.qvaltxtWindSpeed.TabStop = false;
      // 
      // qvaltxtWaveHeight
      // 
      this.qvaltxtWaveHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtWaveHeight.Caption = "Wave height";
      this.qvaltxtWaveHeight.Location = new System.Drawing.Point(6, 68);
      this.qvaltxtWaveHeight.Margin1 = 160;
      this.qvaltxtWaveHeight.Margin2 = 240;
      this.qvaltxtWaveHeight.Name = "qvaltxtWaveHeight";
      this.qvaltxtWaveHeight.QValue = null;
      this.qvaltxtWaveHeight.Size = new System.Drawing.Size(293, 24);
      this.qvaltxtWaveHeight.TabIndex = 2;
      this.qvaltxtWaveHeight.TabStop = false;
      // 
      // grpDetailsMain
      // 
      this.grpDetailsMain.Controls.Add(this.qvaltxtPreInstalledRisers);
      this.grpDetailsMain.Controls.Add(this.qvaltxtRisers);
      this.grpDetailsMain.Controls.Add(this.qvaltxtWaterDepth);
      this.grpDetailsMain.Controls.Add(this.qvalcboTlpType);
      this.grpDetailsMain.Controls.Add(this.qvaltxtTopsideOperatingWeight);
      this.grpDetailsMain.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpDetailsMain.Location = new System.Drawing.Point(6, 4);
      this.grpDetailsMain.Name = "grpDetailsMain";
      this.grpDetailsMain.Size = new System.Drawing.Size(304, 153);
      this.grpDetailsMain.TabIndex = 0;
      this.grpDetailsMain.TabStop = false;
      // 
      // qvaltxtTopsideOperatingWeight
      // 
      this.qvaltxtTopsideOperatingWeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtTopsideOperatingWeight.Caption = "Topsides operating weight";
      this.qvaltxtTopsideOperatingWeight.Location = new System.Drawing.Point(6, 40);
      this.qvaltxtTopsideOperatingWeight.Margin1 = 160;
      this.qvaltxtTopsideOperatingWeight.Margin2 = 240;
      this.qvaltxtTopsideOperatingWeight.Name = "qvaltxtTopsideOperatingWeight";
      this.qvaltxtTopsideOperatingWeight.QValue = null;
      this.qvaltxtTopsideOperatingWeight.Size = new System.Drawing.Size(292, 24);
      this.qvaltxtTopsideOperatingWeight.TabIndex = 1;
      this.qvaltxtTopsideOperatingWeight.TabStop = false;
      // 
      // qvalcboTlpType
      // 
      this.qvalcboTlpType.Caption = "TLP type";
      this.qvalcboTlpType.Location = new System.Drawing.Point(6, 14);
      this.qvalcboTlpType.Margin1 = 160;
      this.qvalcboTlpType.Margin2 = 290;
      this.qvalcboTlpType.Name = "qvalcboTlpType";
      this.qvalcboTlpType.QValue = null;
      this.qvalcboTlpType.Size = new System.Drawing.Size(290, 24);
      this.qvalcboTlpType.TabIndex = 0;
      this.qvalcboTlpType.UseEnumeration = false;
      // 
      // qvaltxtWaterDepth
      // 
      this.qvaltxtWaterDepth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtWaterDepth.Caption = "Water depth";
      this.qvaltxtWaterDepth.Location = new System.Drawing.Point(6, 66);
      this.qvaltxtWaterDepth.Margin1 = 160;
      this.qvaltxtWaterDepth.Margin2 = 240;
      this.qvaltxtWaterDepth.Name = "qvaltxtWaterDepth";
      this.qvaltxtWaterDepth.QValue = null;
      this.qvaltxtWaterDepth.Size = new System.Drawing.Size(292, 24);
      this.qvaltxtWaterDepth.TabIndex = 2;
      this.qvaltxtWaterDepth.TabStop = false;
      // 
      // qvaltxtRisers
      // 
      this.qvaltxtRisers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtRisers.Caption = "Number of risers";
      this.qvaltxtRisers.Location = new System.Drawing.Point(6, 92);
      this.qvaltxtRisers.Margin1 = 160;
      this.qvaltxtRisers.Margin2 = 240;
      this.qvaltxtRisers.Name = "qvaltxtRisers";
      this.qvaltxtRisers.QValue = null;
      this.qvaltxtRisers.Size = new System.Drawing.Size(293, 24);
      this.qvaltxtRisers.TabIndex = 3;
      this.qvaltxtRisers.TabStop = false;
      // 
      // qvaltxtPreInstalledRisers
      // 
      this.qvaltxtPreInstalledRisers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.qvaltxtPreInstalledRisers.Caption = "Number of pre-installed risers";
      this.qvaltxtPreInstalledRisers.Location = new System.Drawing.Point(6, 118);
      this.qvaltxtPreInstalledRisers.Margin1 = 160;
      this.qvaltxtPreInstalledRisers.Margin2 = 240;
      this.qvaltxtPreInstalledRisers.Name = "qvaltxtPreInstalledRisers";
      this.qvaltxtPreInstalledRisers.QValue = null;
      this.qvaltxtPreInstalledRisers.Size = new System.Drawing.Size(293, 24);
      this.qvaltxtPreInstalledRisers.TabIndex = 4;
      this.qvaltxtPreInstalledRisers.TabStop = false;
      // 
      // QInputSheetTlp
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.Name = "QInputSheetTlp";
      this.Size = new System.Drawing.Size(316, 448);
      this.qvalcntMain.ResumeLayout(false);
      this.grpMarineTransport.ResumeLayout(false);
      this.grpConditions.ResumeLayout(false);
      this.grpDetailsMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }
  }
}
