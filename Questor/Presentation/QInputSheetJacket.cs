/*
 * Shows a jacket component's inputs as grouped value fields (main details, attachments,
 * conditions, steel factor and marine transport) and binds each field to an entry of the jacket's
 * properties. The component constructor checks the type, builds the controls in
 * InitializeComponent, then assigns the Jacket property. That setter stores the jacket as both
 * component and technical engine, and calls InitializeQValueControls to wire every field. Binding
 * therefore depends on the controls existing first. The parameterless constructor only builds the
 * layout, so the fields stay unbound until a jacket is assigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.Presentation.QValueControls;




namespace RalnoTo.Questor.Presentation
{
  /// <summary>
  /// Input sheet that binds each field of a jacket component to the matching entry in its
  /// technical-engine properties.
  /// </summary>
  public class QInputSheetJacket : QValueInputSheetBase
  {
    /// <summary>
    /// Jacket currently shown, and also the object the main container syncs edits back to.
    /// </summary>
    private Jacket _Jacket;
    private FixedGroupBox grpDetailsMain;
    private QValueComboBox qvalcboJacketType;
    private QValueTextBox qvaltxtWaterDepth;
    private QValueTextBox qvaltxtTopsideOperatingWeight;
    private QValueComboBox qvalcboInstallationMethod;
    private FixedGroupBox grpAttachments;
    private QValueTextBox qvaltxtJTubes;
    private QValueTextBox qvaltxtRisers;
    private QValueTextBox qvaltxtConductors;
    private FixedGroupBox grpSteelFactor;
    private QValueTextBox qvaltxtSteelFactor;
    private FixedGroupBox grpConditions;
    private QValueComboBox qvalcboEnvironmentalConditions;
    private QValueComboBox qvalcboSoilConditions;
    private QValueTextBox qvaltxtTidalCurrent;
    private QValueTextBox qvaltxtWindSpeed;
    private QValueTextBox qvaltxtWaveHeight;
    private FixedGroupBox grpMarineTransport;
    private QValueComboBox qvalcboMarineTransportMethod;
    private QValueTextBox qvaltxtMarineTransportDistance;
    /// <summary>
    /// Same reference as _Jacket, held through its technical-engine interface so that its
    /// Properties can be reached.
    /// </summary>
    private IQTechnicalEngine _JacketTE;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Parameterless constructor for the Windows Forms designer; no jacket is bound, so the fields
    /// stay unbound.
    /// </summary>
    public QInputSheetJacket()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    /// <summary>
    /// The base constructor receives the component before the type check below runs, as C# runs the
    /// base call first.
    /// </summary>
    public QInputSheetJacket(QFieldDevComponent Component)
      : base(Component)
    {
      // The type is checked before any control is built, so a non-jacket component fails fast with
      // ArgumentException.
      if (Component.ComponentType != ComponentType.JACKET)
        throw new ArgumentException("Component is not a jacket.");


      // Must run before the Jacket setter, because the setter binds values into these controls.
      InitializeComponent();
      // The as cast gives null instead of throwing if the object is not a Jacket instance, and the
      // setter then binds nothing.
      this.Jacket = Component as Jacket;

    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Designer components are released only on an explicit Dispose, not from a finalizer, while
      // base disposal runs in both cases.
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
    /// Binds every field to a named property; runs each time a non-null jacket is assigned.
    /// </summary>
    private void InitializeQValueControls()
    {
      // Every binding below looks up an entry by its string key, so these keys must match the
      // names used by the jacket's properties.
      QProperties props = _JacketTE.Properties;

      // The container is pointed at the jacket first so edits made through the bound fields sync
      // back to it.
      qvalcntMain.ComponentForSynchronisation = _Jacket;

      // The designer leaves UseEnumeration false, so each combo box turns it on here before its
      // items and value are set.
      qvalcboJacketType.UseEnumeration = true;
      qvalcboJacketType.Items = Jacket.UITypes();
      qvalcboJacketType.QValue = props.Items("Type");

      qvaltxtWaterDepth.QValue = props.Items("WaterDepth");
      qvaltxtTopsideOperatingWeight.QValue = props.Items("TopsideOperatingWeight");

      qvalcboInstallationMethod.UseEnumeration = true;
      qvalcboInstallationMethod.Items = Jacket.UIInstallTypes();
      qvalcboInstallationMethod.QValue = props.Items("InstallType");



      // These three fields hold attachment counts, and the J-tubes field reads the entry named
      // Tubes.
      qvaltxtConductors.QValue = props.Items("Conductors");
      qvaltxtRisers.QValue = props.Items("Risers");
      qvaltxtJTubes.QValue = props.Items("Tubes");


      qvalcboSoilConditions.UseEnumeration = true;
      qvalcboSoilConditions.Items = Soil.UISoilTypes();
      qvalcboSoilConditions.QValue = props.Items("SoilCond");

      qvalcboEnvironmentalConditions.UseEnumeration = true;
      // Qualified with Offshore so that Environment resolves to the type in
      // RalnoTo.Questor.Offshore and not to System.Environment, which the System using also brings
      // in.
      qvalcboEnvironmentalConditions.Items = Offshore.Environment.UIConditions();
      qvalcboEnvironmentalConditions.QValue = props.Items("EnvCond");
      qvaltxtWaveHeight.QValue = props.Items("WaveHeight");
      qvaltxtWindSpeed.QValue = props.Items("WindSpeed");
      qvaltxtTidalCurrent.QValue = props.Items("TidalCurrent");
      qvaltxtSteelFactor.QValue = props.Items("SteelFactor");

      qvalcboMarineTransportMethod.UseEnumeration = true;
      // These two entries are read through the properties indexer instead of Items.
      qvalcboMarineTransportMethod.QValue = props["MarineTransportMethod"];
      qvaltxtMarineTransportDistance.QValue = props["MarineTransportDistance"];



    }

    /// <summary>
    /// Assigning this property is the only path that triggers binding, so a sheet made by the
    /// parameterless constructor stays empty until it is set.
    /// </summary>
    public Jacket Jacket
    {
      get { return _Jacket; }
      // Setting null clears both references but skips rebinding, so the controls keep their
      // previous bindings.
      set
      {
        _Jacket = value;
        // The same object serves as the technical engine whose Properties supply every binding.
        _JacketTE = value;

        if (value != null)
          InitializeQValueControls();
      }
    }
    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.grpDetailsMain = new FixedGroupBox();
      this.qvalcboInstallationMethod = new QValueComboBox();
      this.qvaltxtTopsideOperatingWeight = new QValueTextBox();
      this.qvaltxtWaterDepth = new QValueTextBox();
      this.qvalcboJacketType = new QValueComboBox();
      this.grpAttachments = new FixedGroupBox();
      this.qvaltxtJTubes = new QValueTextBox();
      this.qvaltxtRisers = new QValueTextBox();
      this.qvaltxtConductors = new QValueTextBox();
      this.grpConditions = new FixedGroupBox();
      this.qvalcboEnvironmentalConditions = new QValueComboBox();
      this.qvalcboSoilConditions = new QValueComboBox();
      this.qvaltxtTidalCurrent = new QValueTextBox();
      this.qvaltxtWindSpeed = new QValueTextBox();
      this.qvaltxtWaveHeight = new QValueTextBox();
      this.grpSteelFactor = new FixedGroupBox();
      this.qvaltxtSteelFactor = new QValueTextBox();
      this.grpMarineTransport = new FixedGroupBox();
      this.qvalcboMarineTransportMethod = new QValueComboBox();
      this.qvaltxtMarineTransportDistance = new QValueTextBox();
      this.qvalcntMain.SuspendLayout();
      this.grpDetailsMain.SuspendLayout();
      this.grpAttachments.SuspendLayout();
      this.grpConditions.SuspendLayout();
      this.grpSteelFactor.SuspendLayout();
      this.grpMarineTransport.SuspendLayout();
      this.SuspendLayout();
      // 
      // qvalcntMain
      // 
      this.qvalcntMain.Controls.Add(this.grpMarineTransport);
      this.qvalcntMain.Controls.Add(this.grpSteelFactor);
      this.qvalcntMain.Controls.Add(this.grpConditions);
      this.qvalcntMain.Controls.Add(this.grpAttachments);
      this.qvalcntMain.Controls.Add(this.grpDetailsMain);
      this.qvalcntMain.Size = new System.Drawing.Size(316, 516);
      this.qvalcntMain.TabIndex = 0;
      // 
      // grpDetailsMain
      // 
      this.grpDetailsMain.Controls.Add(this.qvalcboInstallationMethod);
      this.grpDetailsMain.Controls.Add(this.qvaltxtTopsideOperatingWeight);
      this.grpDetailsMain.Controls.Add(this.qvaltxtWaterDepth);
      this.grpDetailsMain.Controls.Add(this.qvalcboJacketType);
      this.grpDetailsMain.FlatStyle = FlatStyle.System;
      this.grpDetailsMain.Location = new System.Drawing.Point(6, 4);
      this.grpDetailsMain.Name = "grpDetailsMain";
      this.grpDetailsMain.Size = new System.Drawing.Size(304, 122);
      this.grpDetailsMain.TabIndex = 0;
      this.grpDetailsMain.TabStop = false;
      // 
      // qvalcboInstallationMethod
      // 
      this.qvalcboInstallationMethod.Caption = "Installation method";
      this.qvalcboInstallationMethod.Location = new System.Drawing.Point(6, 92);
      this.qvalcboInstallationMethod.Margin1 = 140;
      this.qvalcboInstallationMethod.Margin2 = 290;
      this.qvalcboInstallationMethod.Name = "qvalcboInstallationMethod";
      this.qvalcboInstallationMethod.Size = new System.Drawing.Size(290, 24);
      this.qvalcboInstallationMethod.TabIndex = 3;
      this.qvalcboInstallationMethod.UseEnumeration = false;
      // 
      // qvaltxtTopsideOperatingWeight
      // 
      this.qvaltxtTopsideOperatingWeight.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this.qvaltxtTopsideOperatingWeight.Caption = "Topsides operating weight";
      this.qvaltxtTopsideOperatingWeight.Location = new System.Drawing.Point(6, 66);
      this.qvaltxtTopsideOperatingWeight.Margin1 = 140;
      this.qvaltxtTopsideOperatingWeight.Margin2 = 240;
      this.qvaltxtTopsideOperatingWeight.Name = "qvaltxtTopsideOperatingWeight";
      this.qvaltxtTopsideOperatingWeight.Size = new System.Drawing.Size(292, 24);
      this.qvaltxtTopsideOperatingWeight.TabIndex = 2;
      this.qvaltxtTopsideOperatingWeight.TabStop = false;
      // 
      // qvaltxtWaterDepth
      // 
      this.qvaltxtWaterDepth.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this.qvaltxtWaterDepth.Caption = "Water depth";
      this.qvaltxtWaterDepth.Location = new System.Drawing.Point(6, 40);
      this.qvaltxtWaterDepth.Margin1 = 140;
      this.qvaltxtWaterDepth.Margin2 = 240;
      this.qvaltxtWaterDepth.Name = "qvaltxtWaterDepth";
      this.qvaltxtWaterDepth.Size = new System.Drawing.Size(292, 24);
      this.qvaltxtWaterDepth.TabIndex = 1;
      this.qvaltxtWaterDepth.TabStop = false;
      // 
      // qvalcboJacketType
      // 
      this.qvalcboJacketType.Caption = "Jacket type";
      this.qvalcboJacketType.Location = new System.Drawing.Point(6, 14);
      this.qvalcboJacketType.Margin1 = 140;
      this.qvalcboJacketType.Margin2 = 290;
      this.qvalcboJacketType.Name = "qvalcboJacketType";
      this.qvalcboJacketType.Size = new System.Drawing.Size(290, 24);
      this.qvalcboJacketType.TabIndex = 0;
      this.qvalcboJacketType.UseEnumeration = false;
      // 
      // grpAttachments
      // 
      this.grpAttachments.Controls.Add(this.qvaltxtJTubes);
      this.grpAttachments.Controls.Add(this.qvaltxtRisers);
      this.grpAttachments.Controls.Add(this.qvaltxtConductors);
      this.grpAttachments.FlatStyle = FlatStyle.System;
      this.grpAttachments.Location = new System.Drawing.Point(6, 132);
      this.grpAttachments.Name = "grpAttachments";
      this.grpAttachments.Size = new System.Drawing.Size(304, 98);
      this.grpAttachments.TabIndex = 1;
      this.grpAttachments.TabStop = false;
      this.grpAttachments.Text = "Attachments";
      // 
      // qvaltxtJTubes
      // 
      this.qvaltxtJTubes.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this.qvaltxtJTubes.Caption = "J-Tubes";
      this.qvaltxtJTubes.Location = new System.Drawing.Point(6, 70);
      this.qvaltxtJTubes.Margin1 = 140;
      this.qvaltxtJTubes.Margin2 = 240;
      this.qvaltxtJTubes.Name = "qvaltxtJTubes";
      this.qvaltxtJTubes.Size = new System.Drawing.Size(293, 24);
      this.qvaltxtJTubes.TabIndex = 2;
      this.qvaltxtJTubes.TabStop = false;
      // 
      // qvaltxtRisers
      // 
      this.qvaltxtRisers.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this.qvaltxtRisers.Caption = "Risers";
      this.qvaltxtRisers.Location = new System.Drawing.Point(6, 44);
      this.qvaltxtRisers.Margin1 = 140;
      this.qvaltxtRisers.Margin2 = 240;
      this.qvaltxtRisers.Name = "qvaltxtRisers";
      this.qvaltxtRisers.Size = new System.Drawing.Size(293, 24);
      this.qvaltxtRisers.TabIndex = 1;
      this.qvaltxtRisers.TabStop = false;
      // 
      // qvaltxtConductors
      // 
      this.qvaltxtConductors.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this.qvaltxtConductors.Caption = "Conductors";
      this.qvaltxtConductors.Location = new System.Drawing.Point(6, 18);
      this.qvaltxtConductors.Margin1 = 140;
      this.qvaltxtConductors.Margin2 = 240;
      this.qvaltxtConductors.Name = "qvaltxtConductors";
      this.qvaltxtConductors.Size = new System.Drawing.Size(293, 24);
      this.qvaltxtConductors.TabIndex = 0;
      this.qvaltxtConductors.TabStop = false;
      // 
      // grpConditions
      // 
      this.grpConditions.Controls.Add(this.qvalcboEnvironmentalConditions);
      this.grpConditions.Controls.Add(this.qvalcboSoilConditions);
      this.grpConditions.Controls.Add(this.qvaltxtTidalCurrent);
      this.grpConditions.Controls.Add(this.qvaltxtWindSpeed);
      this.grpConditions.Controls.Add(this.qvaltxtWaveHeight);
      this.grpConditions.FlatStyle = FlatStyle.System;
      this.grpConditions.Location = new System.Drawing.Point(6, 236);
      this.grpConditions.Name = "grpConditions";
      this.grpConditions.Size = new System.Drawing.Size(304, 150);
      this.grpConditions.TabIndex = 2;
      this.grpConditions.TabStop = false;
      this.grpConditions.Text = "Conditions";
      // 
      // qvalcboEnvironmentalConditions
      // 
      this.qvalcboEnvironmentalConditions.Caption = "Environmental conditions";
      this.qvalcboEnvironmentalConditions.Location = new System.Drawing.Point(6, 42);
      this.qvalcboEnvironmentalConditions.Margin1 = 140;
      this.qvalcboEnvironmentalConditions.Margin2 = 290;
      this.qvalcboEnvironmentalConditions.Name = "qvalcboEnvironmentalConditions";
      this.qvalcboEnvironmentalConditions.Size = new System.Drawing.Size(290, 24);
      this.qvalcboEnvironmentalConditions.TabIndex = 1;
      this.qvalcboEnvironmentalConditions.UseEnumeration = false;
      // 
      // qvalcboSoilConditions
      // 
      this.qvalcboSoilConditions.Caption = "Soil conditions";
      this.qvalcboSoilConditions.Location = new System.Drawing.Point(6, 16);
      this.qvalcboSoilConditions.Margin1 = 140;
      this.qvalcboSoilConditions.Margin2 = 290;
      this.qvalcboSoilConditions.Name = "qvalcboSoilConditions";
      this.qvalcboSoilConditions.Size = new System.Drawing.Size(290, 24);
      this.qvalcboSoilConditions.TabIndex = 0;
      this.qvalcboSoilConditions.UseEnumeration = false;
      // 
      // qvaltxtTidalCurrent
      // 
      this.qvaltxtTidalCurrent.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this.qvaltxtTidalCurrent.Caption = "Tidal current";
      this.qvaltxtTidalCurrent.Location = new System.Drawing.Point(6, 120);
      this.qvaltxtTidalCurrent.Margin1 = 140;
      this.qvaltxtTidalCurrent.Margin2 = 240;
      this.qvaltxtTidalCurrent.Name = "qvaltxtTidalCurrent";
      this.qvaltxtTidalCurrent.Size = new System.Drawing.Size(293, 24);
      this.qvaltxtTidalCurrent.TabIndex = 4;
      this.qvaltxtTidalCurrent.TabStop = false;
      // 
      // qvaltxtWindSpeed
      // 
      this.qvaltxtWindSpeed.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this.qvaltxtWindSpeed.Caption = "Wind speed";
      this.qvaltxtWindSpeed.Location = new System.Drawing.Point(6, 94);
      this.qvaltxtWindSpeed.Margin1 = 140;
      this.qvaltxtWindSpeed.Margin2 = 240;
      this.qvaltxtWindSpeed.Name = "qvaltxtWindSpeed";
      this.qvaltxtWindSpeed.Size = new System.Drawing.Size(293, 24);
      this.qvaltxtWindSpeed.TabIndex = 3;
      this.qvaltxtWindSpeed.TabStop = false;
      // 
      // qvaltxtWaveHeight
      // 
      this.qvaltxtWaveHeight.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this.qvaltxtWaveHeight.Caption = "Wave height";
      this.qvaltxtWaveHeight.Location = new System.Drawing.Point(6, 68);
      this.qvaltxtWaveHeight.Margin1 = 140;
      this.qvaltxtWaveHeight.Margin2 = 240;
      this.qvaltxtWaveHeight.Name = "qvaltxtWaveHeight";
      this.qvaltxtWaveHeight.Size = new System.Drawing.Size(293, 24);
      this.qvaltxtWaveHeight.TabIndex = 2;
      this.qvaltxtWaveHeight.TabStop = false;
      // 
      // grpSteelFactor
      // 
      this.grpSteelFactor.Controls.Add(this.qvaltxtSteelFactor);
      this.grpSteelFactor.FlatStyle = FlatStyle.System;
      this.grpSteelFactor.Location = new System.Drawing.Point(6, 388);
      this.grpSteelFactor.Name = "grpSteelFactor";
      this.grpSteelFactor.Size = new System.Drawing.Size(304, 44);
      this.grpSteelFactor.TabIndex = 3;
      this.grpSteelFactor.TabStop = false;
      // 
      // qvaltxtSteelFactor
      // 
      this.qvaltxtSteelFactor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this.qvaltxtSteelFactor.Caption = "Regional steel factor";
      this.qvaltxtSteelFactor.Location = new System.Drawing.Point(6, 14);
      this.qvaltxtSteelFactor.Margin1 = 140;
      this.qvaltxtSteelFactor.Margin2 = 240;
      this.qvaltxtSteelFactor.Name = "qvaltxtSteelFactor";
      this.qvaltxtSteelFactor.Size = new System.Drawing.Size(293, 24);
      this.qvaltxtSteelFactor.TabIndex = 0;
      this.qvaltxtSteelFactor.TabStop = false;
      // 
      // grpMarineTransport
      // 
      this.grpMarineTransport.Controls.Add(this.qvalcboMarineTransportMethod);
      this.grpMarineTransport.Controls.Add(this.qvaltxtMarineTransportDistance);
      this.grpMarineTransport.FlatStyle = FlatStyle.System;
      this.grpMarineTransport.Location = new System.Drawing.Point(6, 438);
      this.grpMarineTransport.Name = "grpMarineTransport";
      this.grpMarineTransport.Size = new System.Drawing.Size(304, 73);
      this.grpMarineTransport.TabIndex = 4;
      this.grpMarineTransport.TabStop = false;
      this.grpMarineTransport.Text = "Marine transport";
      // 
      // qvalcboMarineTransportMethod
      // 
      this.qvalcboMarineTransportMethod.Caption = "Method";
      this.qvalcboMarineTransportMethod.Location = new System.Drawing.Point(6, 19);
      this.qvalcboMarineTransportMethod.Margin1 = 140;
      this.qvalcboMarineTransportMethod.Margin2 = 290;
      this.qvalcboMarineTransportMethod.Name = "qvalcboMarineTransportMethod";
      this.qvalcboMarineTransportMethod.Size = new System.Drawing.Size(290, 24);
      this.qvalcboMarineTransportMethod.TabIndex = 0;
      this.qvalcboMarineTransportMethod.UseEnumeration = false;
      // 
      // qvaltxtMarineTransportDistance
      // 
      this.qvaltxtMarineTransportDistance.Caption = "Distance";
      this.qvaltxtMarineTransportDistance.Location = new System.Drawing.Point(6, 44);
      this.qvaltxtMarineTransportDistance.Margin1 = 140;
      this.qvaltxtMarineTransportDistance.Margin2 = 240;
      this.qvaltxtMarineTransportDistance.Name = "qvaltxtMarineTransportDistance";
      this.qvaltxtMarineTransportDistance.Size = new System.Drawing.Size(292, 24);
      this.qvaltxtMarineTransportDistance.TabIndex = 1;
      this.qvaltxtMarineTransportDistance.TabStop = false;
      // 
      // QInputSheetJacket
      // 
      this.Name = "QInputSheetJacket";
      this.Size = new System.Drawing.Size(316, 540);
      this.qvalcntMain.ResumeLayout(false);
      this.grpDetailsMain.ResumeLayout(false);
      this.grpAttachments.ResumeLayout(false);
      this.grpConditions.ResumeLayout(false);
      this.grpSteelFactor.ResumeLayout(false);
      this.grpMarineTransport.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
