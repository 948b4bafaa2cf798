/*
 * Shows the dismantle and removal manhour values of one topside sub-component in a form with two
 * group boxes. Equipment has 16 rows and Material has 7, and each row pairs a captioned left box
 * with a caption-less right box. The public constructor calls the base constructor, builds the
 * controls in InitializeComponent, and then binds each box by string key to an entry of the
 * sub-component's Properties collection. It also hands the sub-component to the base as
 * ComponentForSynchronisation. Binding must come after InitializeComponent, because it assigns
 * QValue on the control fields that InitializeComponent creates. The private designer constructor
 * stops after InitializeComponent, so its boxes get no QValue from this code.
 */
using System;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;


namespace RalnoTo.Questor.Presentation
{
  #region frmTopsideDecommManhours Class

  /// <summary>
  /// Represents the Topside Decommissioning Manhour form.
  /// </summary>
  public class frmTopsideDecommManhours : frmQValueDecommSubComponentBase
  {
    #region Fields

    /// <summary>
    /// Holds the same object as _decommManhoursTE, kept under its concrete type for
    /// ComponentForSynchronisation.
    /// </summary>
    private readonly TopsideDecommManhours _decommManhours;
    /// <summary>
    /// Holds the same object as _decommManhours, typed as the technical-engine interface so its
    /// Properties collection can be read directly.
    /// </summary>
    private readonly IQDecommTechnicalEngine _decommManhoursTE;
    /// <summary>
    /// Designer component container, released in Dispose only when it is not null; the
    /// InitializeComponent shown here does not assign it.
    /// </summary>
    private readonly System.ComponentModel.Container components = null;
    #endregion

    #region Private Constructors

    /// <summary>
    /// For the designer only.
    /// </summary>
    private frmTopsideDecommManhours()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    #endregion

    #region Public Constructors

    /// <summary>
    /// Initialization of a class instance.
    /// </summary>
    /// <param name="subComponent">The TopsideDecommManhours sub-component that the form is to use.</param>
    /// <param name="component"> The Topside Component that the sub-component is part of.</param>
    public frmTopsideDecommManhours(TopsideDecommManhours subComponent, Topside component)
      : base(subComponent, component)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // in general it is not a good practice to cast out, lets redefined it here that is all, not loosing any support
      _decommManhours = subComponent;
      // The concrete sub-component also serves as the technical engine, so no cast or second
      // lookup is needed; both fields always point at one object.
      _decommManhoursTE = subComponent;

      // Set the initial values of the form.
      InitializeQValueControls();

      // no other command buttons besides OK & Cancel... reposition them.
      this.cmdCancel.Left = grpEquipment.Right - this.cmdCancel.Width;
      // Cancel sits flush with the right edge of the Equipment group and OK sits 8 pixels to its
      // left. For example, the group's right edge is 8 + 416 = 424, so with 75-pixel buttons
      // Cancel.Left = 349 and OK.Left = 349 - 75 - 8 = 266. This runs after InitializeComponent,
      // so the designer locations of the buttons are always overridden.
      this.cmdOK.Left = this.cmdCancel.Left - this.cmdOK.Width - 8;

      // Ties the form's help request to the dismantle and removal schematic topic.
      HelpTopic = RalnoTo.Questor.QuestorShared.SchematicHelp.TopsideDecommissioningDismantleRemoval;
    }

    #endregion

    #region Protected Methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      // Managed members are released only on an explicit Dispose, not when called from a
      // finalizer.
      if (disposing)
      {
        // The null test keeps Dispose from throwing when no container was ever created.
        if (components != null)
        {
          // Disposing a Container also disposes each component added to it.
          components.Dispose();
        }
      }
      // The base form always disposes its own members, whether or not disposing is true.
      base.Dispose(disposing);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Initialize the QValueControls with the appropriate QValues.
    /// </summary>
    private void InitializeQValueControls()
    {
      // let the recalc engine set the values for us, when appropriate
      base.ComponentForSynchronisation = _decommManhours;

      // Every control below is bound by a string key into this collection. The keys must match the
      // engine's property names exactly, because a renamed property is not caught at compile time.
      QProperties properties = _decommManhoursTE.Properties;

      // Equipment rows, dismantle column. Each "...DecommMhrs" key feeds the left-hand box under
      // "Dismantle mhrs". Note that the Wellhead key is shown with the caption "Manifolding".
      qvaltxtWellheadDecomm.QValue = properties["WellheadDecommMhrs"];
      // Bindings run in screen order from the top, and rows are 24 pixels apart starting at y 40,
      // so Oil processing, the second row, sits at y 64.
      qvaltxtOilProcessingDecomm.QValue = properties["OilProcessingDecommMhrs"];
      qvaltxtOilExportDecomm.QValue = properties["OilExportDecommMhrs"];
      qvaltxtGasProcessingDecomm.QValue = properties["GasProcessingDecommMhrs"];
      // This key's box is captioned "Gas compression (export / flash)". The InjLift key on the
      // next line belongs to the "Gas compression (injection / lift)" row.
      qvaltxtGasCompressionDecomm.QValue = properties["GasCompressionDecommMhrs"];
      qvaltxtGasCompressionInjLiftDecomm.QValue = properties["GasCompressionInjLiftDecommMhrs"];
      qvaltxtWaterInjectionDecomm.QValue = properties["WaterInjectionDecommMhrs"];

      // Equipment dismantle rows continue. Each row here is paired with a same-named
      // "...RemovalMhrs" row below.
      qvaltxtCommsControlDecomm.QValue = properties["CommsControlDecommMhrs"];
      // The Drilling key feeds the box captioned "Drilling facilities", and the CommsControl key
      // above feeds "Control and communications".
      qvaltxtDrillingDecomm.QValue = properties["DrillingDecommMhrs"];
      // The Quarters key feeds the box captioned "Quarters and helideck".
      qvaltxtQuartersDecomm.QValue = properties["QuartersDecommMhrs"];
      qvaltxtBlastWallDecomm.QValue = properties["BlastWallDecommMhrs"];
      // The Utilities key feeds "Process utilities", which on screen sits below Blast wall (y 304
      // against 280), matching this binding order.
      qvaltxtUtilitiesDecomm.QValue = properties["UtilitiesDecommMhrs"];
      qvaltxtFlareDecomm.QValue = properties["FlareDecommMhrs"];
      qvaltxtPowerDecomm.QValue = properties["PowerDecommMhrs"];
      // The key spells out "Facilities" where the control name shortens it to "FacFor". Likewise,
      // the next key uses "Electrical" for the control's "Elec". Search by key, not by control
      // name, when tracing a value.
      qvaltxtFacForSubseaDecomm.QValue = properties["FacilitiesForSubseaDecommMhrs"];
      qvaltxtElecBuildingsDecomm.QValue = properties["ElectricalBuildingsDecommMhrs"];

      // Material rows use a "Mat" prefix on their keys, which keeps them distinct from the
      // equipment-area keys of the same group.
      qvaltxtSteelDecomm.QValue = properties["MatSteelDecommMhrs"];
      qvaltxtPipingDecomm.QValue = properties["MatPipingDecommMhrs"];
      // The Electricals row uses the shorter key "MatElec", and the Instruments row uses the
      // singular "MatInstrument". The matching Removal keys below keep these same spellings.
      qvaltxtElectricalsDecomm.QValue = properties["MatElecDecommMhrs"];
      qvaltxtInstrumentsDecomm.QValue = properties["MatInstrumentDecommMhrs"];
      qvaltxtOthersDecomm.QValue = properties["MatOthersDecommMhrs"];
      // TempPipe is bound before Padeyes, which matches their positions at y 160 and y 184.
      qvaltxtTempPipeDecomm.QValue = properties["MatTempPipeDecommMhrs"];
      qvaltxtPadeyesDecomm.QValue = properties["MatPadeyesDecommMhrs"];

      // Equipment rows, removal column. These are the right-hand, caption-less boxes beside their
      // dismantle counterparts. Adding an area needs both a Decomm and a Removal binding.
      qvaltxtWellheadRemoval.QValue = properties["WellheadRemovalMhrs"];
      qvaltxtOilProcessingRemoval.QValue = properties["OilProcessingRemovalMhrs"];
      qvaltxtOilExportRemoval.QValue = properties["OilExportRemovalMhrs"];
      qvaltxtGasProcessingRemoval.QValue = properties["GasProcessingRemovalMhrs"];
      qvaltxtGasCompressionRemoval.QValue = properties["GasCompressionRemovalMhrs"];
      qvaltxtGasCompressionInjLiftRemoval.QValue = properties["GasCompressionInjLiftRemovalMhrs"];
      qvaltxtWaterInjectionRemoval.QValue = properties["WaterInjectionRemovalMhrs"];

      // This is the second half of the equipment removal column, again in screen order, from y 208
      // down to the Electrical buildings row at y 400.
      qvaltxtCommsControlRemoval.QValue = properties["CommsControlRemovalMhrs"];
      qvaltxtDrillingRemoval.QValue = properties["DrillingRemovalMhrs"];
      qvaltxtQuartersRemoval.QValue = properties["QuartersRemovalMhrs"];
      qvaltxtBlastWallRemoval.QValue = properties["BlastWallRemovalMhrs"];
      qvaltxtUtilitiesRemoval.QValue = properties["UtilitiesRemovalMhrs"];
      qvaltxtFlareRemoval.QValue = properties["FlareRemovalMhrs"];
      qvaltxtPowerRemoval.QValue = properties["PowerRemovalMhrs"];
      qvaltxtFacForSubseaRemoval.QValue = properties["FacilitiesForSubseaRemovalMhrs"];
      qvaltxtElecBuildingsRemoval.QValue = properties["ElectricalBuildingsRemovalMhrs"];

      // Material removal rows. Each one mirrors a "Mat...DecommMhrs" binding above, in the same
      // order.
      qvaltxtSteelRemoval.QValue = properties["MatSteelRemovalMhrs"];
      // The Electricals and Instruments removal keys repeat the "MatElec" and singular
      // "MatInstrument" spellings of their dismantle keys.
      qvaltxtPipingRemoval.QValue = properties["MatPipingRemovalMhrs"];
      qvaltxtElectricalsRemoval.QValue = properties["MatElecRemovalMhrs"];
      qvaltxtInstrumentsRemoval.QValue = properties["MatInstrumentRemovalMhrs"];
      qvaltxtOthersRemoval.QValue = properties["MatOthersRemovalMhrs"];
      qvaltxtTempPipeRemoval.QValue = properties["MatTempPipeRemovalMhrs"];
      qvaltxtPadeyesRemoval.QValue = properties["MatPadeyesRemovalMhrs"];
    }

    #endregion

    #region Windows Form Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.grpEquipment = new System.Windows.Forms.GroupBox();
      this.qvaltxtFacForSubseaRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtFacForSubseaDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtElecBuildingsRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtElecBuildingsDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtBlastWallRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtBlastWallDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtFlareRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtFlareDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.lblEquipmentRemoval = new System.Windows.Forms.Label();
      this.lblEquipmentDecomm = new System.Windows.Forms.Label();
      this.qvaltxtPowerRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtPowerDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtUtilitiesRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtQuartersRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtDrillingRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtCommsControlRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtWaterInjectionRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtGasCompressionInjLiftRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtGasCompressionRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtGasProcessingRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtOilExportRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtOilProcessingRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtWellheadRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtUtilitiesDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtQuartersDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtDrillingDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtCommsControlDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtWaterInjectionDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtGasCompressionInjLiftDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtGasCompressionDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtGasProcessingDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtOilExportDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtOilProcessingDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtWellheadDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.grpMaterials = new System.Windows.Forms.GroupBox();
      this.qvaltxtPadeyesRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtTempPipeRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtTempPipeDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtPadeyesDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.lblMaterialRemoval = new System.Windows.Forms.Label();
      this.lblMaterialDecomm = new System.Windows.Forms.Label();
      this.qvaltxtOthersRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtInstrumentsRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtElectricalsRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtPipingRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtSteelRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtInstrumentsDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtPipingDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtOthersDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtElectricalsDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtSteelDecomm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalcntMain.SuspendLayout();
      this.pnlButtons.SuspendLayout();
      this.grpEquipment.SuspendLayout();
      this.grpMaterials.SuspendLayout();
      this.SuspendLayout();
      // 
      // qvalcntMain
      // 
      this.qvalcntMain.Controls.Add(this.grpMaterials);
      this.qvalcntMain.Controls.Add(this.grpEquipment);
      this.qvalcntMain.Size = new System.Drawing.Size(434, 661);
      // 
      // pnlButtons
      // 
      this.pnlButtons.Location = new System.Drawing.Point(0, 661);
      this.pnlButtons.Size = new System.Drawing.Size(434, 38);
      this.pnlButtons.TabIndex = 1;
      // 
      // cmdOK
      // 
      this.cmdOK.Location = new System.Drawing.Point(270, 8);
      // 
      // cmdCancel
      // 
      this.cmdCancel.Location = new System.Drawing.Point(350, 8);
      // 
      // grpEquipment
      // 
      this.grpEquipment.Controls.Add(this.qvaltxtFacForSubseaRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtFacForSubseaDecomm);
      this.grpEquipment.Controls.Add(this.qvaltxtElecBuildingsRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtElecBuildingsDecomm);
      this.grpEquipment.Controls.Add(this.qvaltxtBlastWallRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtBlastWallDecomm);
      this.grpEquipment.Controls.Add(this.qvaltxtFlareRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtFlareDecomm);
      this.grpEquipment.Controls.Add(this.lblEquipmentRemoval);
      this.grpEquipment.Controls.Add(this.lblEquipmentDecomm);
      this.grpEquipment.Controls.Add(this.qvaltxtPowerRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtPowerDecomm);
      this.grpEquipment.Controls.Add(this.qvaltxtUtilitiesRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtQuartersRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtDrillingRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtCommsControlRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtWaterInjectionRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtGasCompressionInjLiftRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtGasCompressionRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtGasProcessingRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtOilExportRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtOilProcessingRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtWellheadRemoval);
      this.grpEquipment.Controls.Add(this.qvaltxtUtilitiesDecomm);
      this.grpEquipment.Controls.Add(this.qvaltxtQuartersDecomm);
      this.grpEquipment.Controls.Add(this.qvaltxtDrillingDecomm);
      this.grpEquipment.Controls.Add(this.qvaltxtCommsControlDecomm);
      this.grpEquipment.Controls.Add(this.qvaltxtWaterInjectionDecomm);
      this.grpEquipment.Controls.Add(this.qvaltxtGasCompressionInjLiftDecomm);
      this.grpEquipment.Controls.Add(this.qvaltxtGasCompressionDecomm);
      this.grpEquipment.Controls.Add(this.qvaltxtGasProcessingDecomm);
      this.grpEquipment.Controls.Add(this.qvaltxtOilExportDecomm);
      this.grpEquipment.Controls.Add(this.qvaltxtOilProcessingDecomm);
      this.grpEquipment.Controls.Add(this.qvaltxtWellheadDecomm);
      this.grpEquipment.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpEquipment.Location = new System.Drawing.Point(8, 8);
      this.grpEquipment.Name = "grpEquipment";
      this.grpEquipment.Size = new System.Drawing.Size(416, 432);
      this.grpEquipment.TabIndex = 0;
      this.grpEquipment.TabStop = false;
      this.grpEquipment.Text = "Equipment";
      // 
      // qvaltxtFacForSubseaRemoval
      // 
      this.qvaltxtFacForSubseaRemoval.Caption = "";
      this.qvaltxtFacForSubseaRemoval.Location = new System.Drawing.Point(304, 376);
      this.qvaltxtFacForSubseaRemoval.Margin1 = 15;
      this.qvaltxtFacForSubseaRemoval.Margin2 = 90;
      this.qvaltxtFacForSubseaRemoval.Name = "qvaltxtFacForSubseaRemoval";
      this.qvaltxtFacForSubseaRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtFacForSubseaRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtFacForSubseaRemoval.TabIndex = 29;
      this.qvaltxtFacForSubseaRemoval.TabStop = false;
      // 
      // qvaltxtFacForSubseaDecomm
      // 
      this.qvaltxtFacForSubseaDecomm.Caption = "Facilities for subsea";
      this.qvaltxtFacForSubseaDecomm.Location = new System.Drawing.Point(16, 376);
      this.qvaltxtFacForSubseaDecomm.Margin1 = 200;
      this.qvaltxtFacForSubseaDecomm.Margin2 = 275;
      this.qvaltxtFacForSubseaDecomm.Name = "qvaltxtFacForSubseaDecomm";
      this.qvaltxtFacForSubseaDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtFacForSubseaDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtFacForSubseaDecomm.TabIndex = 28;
      this.qvaltxtFacForSubseaDecomm.TabStop = false;
      // 
      // qvaltxtElecBuildingsRemoval
      // 
      this.qvaltxtElecBuildingsRemoval.Caption = "";
      this.qvaltxtElecBuildingsRemoval.Location = new System.Drawing.Point(304, 400);
      this.qvaltxtElecBuildingsRemoval.Margin1 = 15;
      this.qvaltxtElecBuildingsRemoval.Margin2 = 90;
      this.qvaltxtElecBuildingsRemoval.Name = "qvaltxtElecBuildingsRemoval";
      this.qvaltxtElecBuildingsRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtElecBuildingsRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtElecBuildingsRemoval.TabIndex = 31;
      this.qvaltxtElecBuildingsRemoval.TabStop = false;
      // 
      // qvaltxtElecBuildingsDecomm
      // 
      this.qvaltxtElecBuildingsDecomm.Caption = "Electrical buildings";
      this.qvaltxtElecBuildingsDecomm.Location = new System.Drawing.Point(16, 400);
      this.qvaltxtElecBuildingsDecomm.Margin1 = 200;
      this.qvaltxtElecBuildingsDecomm.Margin2 = 275;
      this.qvaltxtElecBuildingsDecomm.Name = "qvaltxtElecBuildingsDecomm";
      this.qvaltxtElecBuildingsDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtElecBuildingsDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtElecBuildingsDecomm.TabIndex = 30;
      this.qvaltxtElecBuildingsDecomm.TabStop = false;
      // 
      // qvaltxtBlastWallRemoval
      // 
      this.qvaltxtBlastWallRemoval.Caption = "";
      this.qvaltxtBlastWallRemoval.Location = new System.Drawing.Point(304, 280);
      this.qvaltxtBlastWallRemoval.Margin1 = 15;
      this.qvaltxtBlastWallRemoval.Margin2 = 90;
      this.qvaltxtBlastWallRemoval.Name = "qvaltxtBlastWallRemoval";
      this.qvaltxtBlastWallRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtBlastWallRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtBlastWallRemoval.TabIndex = 21;
      this.qvaltxtBlastWallRemoval.TabStop = false;
      // 
      // qvaltxtBlastWallDecomm
      // 
      this.qvaltxtBlastWallDecomm.Caption = "Blast wall";
      this.qvaltxtBlastWallDecomm.Location = new System.Drawing.Point(16, 280);
      this.qvaltxtBlastWallDecomm.Margin1 = 200;
      this.qvaltxtBlastWallDecomm.Margin2 = 275;
      this.qvaltxtBlastWallDecomm.Name = "qvaltxtBlastWallDecomm";
      this.qvaltxtBlastWallDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtBlastWallDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtBlastWallDecomm.TabIndex = 20;
      this.qvaltxtBlastWallDecomm.TabStop = false;
      // 
      // qvaltxtFlareRemoval
      // 
      this.qvaltxtFlareRemoval.Caption = "";
      this.qvaltxtFlareRemoval.Location = new System.Drawing.Point(304, 328);
      this.qvaltxtFlareRemoval.Margin1 = 15;
      this.qvaltxtFlareRemoval.Margin2 = 90;
      this.qvaltxtFlareRemoval.Name = "qvaltxtFlareRemoval";
      this.qvaltxtFlareRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtFlareRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtFlareRemoval.TabIndex = 25;
      this.qvaltxtFlareRemoval.TabStop = false;
      // 
      // qvaltxtFlareDecomm
      // 
      this.qvaltxtFlareDecomm.Caption = "Flare structure";
      this.qvaltxtFlareDecomm.Location = new System.Drawing.Point(16, 328);
      this.qvaltxtFlareDecomm.Margin1 = 200;
      this.qvaltxtFlareDecomm.Margin2 = 275;
      this.qvaltxtFlareDecomm.Name = "qvaltxtFlareDecomm";
      this.qvaltxtFlareDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtFlareDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtFlareDecomm.TabIndex = 24;
      this.qvaltxtFlareDecomm.TabStop = false;
      // 
      // lblEquipmentRemoval
      // 
      this.lblEquipmentRemoval.Location = new System.Drawing.Point(324, 16);
      this.lblEquipmentRemoval.Name = "lblEquipmentRemoval";
      this.lblEquipmentRemoval.Size = new System.Drawing.Size(80, 16);
      this.lblEquipmentRemoval.TabIndex = 33;
      this.lblEquipmentRemoval.Text = "Removal mhrs";
      // 
      // lblEquipmentDecomm
      // 
      this.lblEquipmentDecomm.Location = new System.Drawing.Point(216, 16);
      this.lblEquipmentDecomm.Name = "lblEquipmentDecomm";
      this.lblEquipmentDecomm.Size = new System.Drawing.Size(88, 16);
      this.lblEquipmentDecomm.TabIndex = 32;
      this.lblEquipmentDecomm.Text = "Dismantle mhrs";
      // 
      // qvaltxtPowerRemoval
      // 
      this.qvaltxtPowerRemoval.Caption = "";
      this.qvaltxtPowerRemoval.Location = new System.Drawing.Point(304, 352);
      this.qvaltxtPowerRemoval.Margin1 = 15;
      this.qvaltxtPowerRemoval.Margin2 = 90;
      this.qvaltxtPowerRemoval.Name = "qvaltxtPowerRemoval";
      this.qvaltxtPowerRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtPowerRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtPowerRemoval.TabIndex = 27;
      this.qvaltxtPowerRemoval.TabStop = false;
      // 
      // qvaltxtPowerDecomm
      // 
      this.qvaltxtPowerDecomm.Caption = "Power";
      this.qvaltxtPowerDecomm.Location = new System.Drawing.Point(16, 352);
      this.qvaltxtPowerDecomm.Margin1 = 200;
      this.qvaltxtPowerDecomm.Margin2 = 275;
      this.qvaltxtPowerDecomm.Name = "qvaltxtPowerDecomm";
      this.qvaltxtPowerDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtPowerDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtPowerDecomm.TabIndex = 26;
      this.qvaltxtPowerDecomm.TabStop = false;
      // 
      // qvaltxtUtilitiesRemoval
      // 
      this.qvaltxtUtilitiesRemoval.Caption = "";
      this.qvaltxtUtilitiesRemoval.Location = new System.Drawing.Point(304, 304);
      this.qvaltxtUtilitiesRemoval.Margin1 = 15;
      this.qvaltxtUtilitiesRemoval.Margin2 = 90;
      this.qvaltxtUtilitiesRemoval.Name = "qvaltxtUtilitiesRemoval";
      this.qvaltxtUtilitiesRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtUtilitiesRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtUtilitiesRemoval.TabIndex = 23;
      this.qvaltxtUtilitiesRemoval.TabStop = false;
      // 
      // qvaltxtQuartersRemoval
      // 
      this.qvaltxtQuartersRemoval.Caption = "";
      this.qvaltxtQuartersRemoval.Location = new System.Drawing.Point(304, 256);
      this.qvaltxtQuartersRemoval.Margin1 = 15;
      this.qvaltxtQuartersRemoval.Margin2 = 90;
      this.qvaltxtQuartersRemoval.Name = "qvaltxtQuartersRemoval";
      this.qvaltxtQuartersRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtQuartersRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtQuartersRemoval.TabIndex = 19;
      this.qvaltxtQuartersRemoval.TabStop = false;
      // 
      // qvaltxtDrillingRemoval
      // 
      this.qvaltxtDrillingRemoval.Caption = "";
      this.qvaltxtDrillingRemoval.Location = new System.Drawing.Point(304, 232);
      this.qvaltxtDrillingRemoval.Margin1 = 15;
      this.qvaltxtDrillingRemoval.Margin2 = 90;
      this.qvaltxtDrillingRemoval.Name = "qvaltxtDrillingRemoval";
      this.qvaltxtDrillingRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtDrillingRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtDrillingRemoval.TabIndex = 17;
      this.qvaltxtDrillingRemoval.TabStop = false;
      // 
      // qvaltxtCommsControlRemoval
      // 
      this.qvaltxtCommsControlRemoval.Caption = "";
      this.qvaltxtCommsControlRemoval.Location = new System.Drawing.Point(304, 208);
      this.qvaltxtCommsControlRemoval.Margin1 = 15;
      this.qvaltxtCommsControlRemoval.Margin2 = 90;
      this.qvaltxtCommsControlRemoval.Name = "qvaltxtCommsControlRemoval";
      this.qvaltxtCommsControlRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtCommsControlRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtCommsControlRemoval.TabIndex = 15;
      this.qvaltxtCommsControlRemoval.TabStop = false;
      // 
      // qvaltxtWaterInjectionRemoval
      // 
      this.qvaltxtWaterInjectionRemoval.Caption = "";
      this.qvaltxtWaterInjectionRemoval.Location = new System.Drawing.Point(304, 184);
      this.qvaltxtWaterInjectionRemoval.Margin1 = 15;
      this.qvaltxtWaterInjectionRemoval.Margin2 = 90;
      this.qvaltxtWaterInjectionRemoval.Name = "qvaltxtWaterInjectionRemoval";
      this.qvaltxtWaterInjectionRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtWaterInjectionRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtWaterInjectionRemoval.TabIndex = 13;
      this.qvaltxtWaterInjectionRemoval.TabStop = false;
      // 
      // qvaltxtGasCompressionInjLiftRemoval
      // 
      this.qvaltxtGasCompressionInjLiftRemoval.Caption = "";
      this.qvaltxtGasCompressionInjLiftRemoval.Location = new System.Drawing.Point(304, 160);
      this.qvaltxtGasCompressionInjLiftRemoval.Margin1 = 15;
      this.qvaltxtGasCompressionInjLiftRemoval.Margin2 = 90;
      this.qvaltxtGasCompressionInjLiftRemoval.Name = "qvaltxtGasCompressionInjLiftRemoval";
      this.qvaltxtGasCompressionInjLiftRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtGasCompressionInjLiftRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtGasCompressionInjLiftRemoval.TabIndex = 11;
      this.qvaltxtGasCompressionInjLiftRemoval.TabStop = false;
      // 
      // qvaltxtGasCompressionRemoval
      // 
      this.qvaltxtGasCompressionRemoval.Caption = "";
      this.qvaltxtGasCompressionRemoval.Location = new System.Drawing.Point(304, 136);
      this.qvaltxtGasCompressionRemoval.Margin1 = 15;
      this.qvaltxtGasCompressionRemoval.Margin2 = 90;
      this.qvaltxtGasCompressionRemoval.Name = "qvaltxtGasCompressionRemoval";
      this.qvaltxtGasCompressionRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtGasCompressionRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtGasCompressionRemoval.TabIndex = 9;
      this.qvaltxtGasCompressionRemoval.TabStop = false;
      // 
      // qvaltxtGasProcessingRemoval
      // 
      this.qvaltxtGasProcessingRemoval.Caption = "";
      this.qvaltxtGasProcessingRemoval.Location = new System.Drawing.Point(304, 112);
      this.qvaltxtGasProcessingRemoval.Margin1 = 15;
      this.qvaltxtGasProcessingRemoval.Margin2 = 90;
      this.qvaltxtGasProcessingRemoval.Name = "qvaltxtGasProcessingRemoval";
      this.qvaltxtGasProcessingRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtGasProcessingRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtGasProcessingRemoval.TabIndex = 7;
      this.qvaltxtGasProcessingRemoval.TabStop = false;
      // 
      // qvaltxtOilExportRemoval
      // 
      this.qvaltxtOilExportRemoval.Caption = "";
      this.qvaltxtOilExportRemoval.Location = new System.Drawing.Point(304, 88);
      this.qvaltxtOilExportRemoval.Margin1 = 15;
      this.qvaltxtOilExportRemoval.Margin2 = 90;
      this.qvaltxtOilExportRemoval.Name = "qvaltxtOilExportRemoval";
      this.qvaltxtOilExportRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtOilExportRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtOilExportRemoval.TabIndex = 5;
      this.qvaltxtOilExportRemoval.TabStop = false;
      // 
      // qvaltxtOilProcessingRemoval
      // 
      this.qvaltxtOilProcessingRemoval.Caption = "";
      this.qvaltxtOilProcessingRemoval.Location = new System.Drawing.Point(304, 64);
      this.qvaltxtOilProcessingRemoval.Margin1 = 15;
      this.qvaltxtOilProcessingRemoval.Margin2 = 90;
      this.qvaltxtOilProcessingRemoval.Name = "qvaltxtOilProcessingRemoval";
      this.qvaltxtOilProcessingRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtOilProcessingRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtOilProcessingRemoval.TabIndex = 3;
      this.qvaltxtOilProcessingRemoval.TabStop = false;
      // 
      // qvaltxtWellheadRemoval
      // 
      this.qvaltxtWellheadRemoval.Caption = "";
      this.qvaltxtWellheadRemoval.Location = new System.Drawing.Point(304, 40);
      this.qvaltxtWellheadRemoval.Margin1 = 15;
      this.qvaltxtWellheadRemoval.Margin2 = 90;
      this.qvaltxtWellheadRemoval.Name = "qvaltxtWellheadRemoval";
      this.qvaltxtWellheadRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtWellheadRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtWellheadRemoval.TabIndex = 1;
      this.qvaltxtWellheadRemoval.TabStop = false;
      // 
      // qvaltxtUtilitiesDecomm
      // 
      this.qvaltxtUtilitiesDecomm.Caption = "Process utilities";
      this.qvaltxtUtilitiesDecomm.Location = new System.Drawing.Point(16, 304);
      this.qvaltxtUtilitiesDecomm.Margin1 = 200;
      this.qvaltxtUtilitiesDecomm.Margin2 = 275;
      this.qvaltxtUtilitiesDecomm.Name = "qvaltxtUtilitiesDecomm";
      this.qvaltxtUtilitiesDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtUtilitiesDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtUtilitiesDecomm.TabIndex = 22;
      this.qvaltxtUtilitiesDecomm.TabStop = false;
      // 
      // qvaltxtQuartersDecomm
      // 
      this.qvaltxtQuartersDecomm.Caption = "Quarters and helideck";
      this.qvaltxtQuartersDecomm.Location = new System.Drawing.Point(16, 256);
      this.qvaltxtQuartersDecomm.Margin1 = 200;
      this.qvaltxtQuartersDecomm.Margin2 = 275;
      this.qvaltxtQuartersDecomm.Name = "qvaltxtQuartersDecomm";
      this.qvaltxtQuartersDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtQuartersDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtQuartersDecomm.TabIndex = 18;
      this.qvaltxtQuartersDecomm.TabStop = false;
      // 
      // qvaltxtDrillingDecomm
      // 
      this.qvaltxtDrillingDecomm.Caption = "Drilling facilities";
      this.qvaltxtDrillingDecomm.Location = new System.Drawing.Point(16, 232);
      this.qvaltxtDrillingDecomm.Margin1 = 200;
      this.qvaltxtDrillingDecomm.Margin2 = 275;
      this.qvaltxtDrillingDecomm.Name = "qvaltxtDrillingDecomm";
      this.qvaltxtDrillingDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtDrillingDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtDrillingDecomm.TabIndex = 16;
      this.qvaltxtDrillingDecomm.TabStop = false;
      // 
      // qvaltxtCommsControlDecomm
      // 
      this.qvaltxtCommsControlDecomm.Caption = "Control and communications";
      this.qvaltxtCommsControlDecomm.Location = new System.Drawing.Point(16, 208);
      this.qvaltxtCommsControlDecomm.Margin1 = 200;
      this.qvaltxtCommsControlDecomm.Margin2 = 275;
      this.qvaltxtCommsControlDecomm.Name = "qvaltxtCommsControlDecomm";
      this.qvaltxtCommsControlDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtCommsControlDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtCommsControlDecomm.TabIndex = 14;
      this.qvaltxtCommsControlDecomm.TabStop = false;
      // 
      // qvaltxtWaterInjectionDecomm
      // 
      this.qvaltxtWaterInjectionDecomm.Caption = "Water injection";
      this.qvaltxtWaterInjectionDecomm.Location = new System.Drawing.Point(16, 184);
      this.qvaltxtWaterInjectionDecomm.Margin1 = 200;
      this.qvaltxtWaterInjectionDecomm.Margin2 = 275;
      this.qvaltxtWaterInjectionDecomm.Name = "qvaltxtWaterInjectionDecomm";
      this.qvaltxtWaterInjectionDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtWaterInjectionDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtWaterInjectionDecomm.TabIndex = 12;
      this.qvaltxtWaterInjectionDecomm.TabStop = false;
      // 
      // qvaltxtGasCompressionInjLiftDecomm
      // 
      this.qvaltxtGasCompressionInjLiftDecomm.Caption = "Gas compression (injection / lift) ";
      this.qvaltxtGasCompressionInjLiftDecomm.Location = new System.Drawing.Point(16, 160);
      this.qvaltxtGasCompressionInjLiftDecomm.Margin1 = 200;
      this.qvaltxtGasCompressionInjLiftDecomm.Margin2 = 275;
      this.qvaltxtGasCompressionInjLiftDecomm.Name = "qvaltxtGasCompressionInjLiftDecomm";
      this.qvaltxtGasCompressionInjLiftDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtGasCompressionInjLiftDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtGasCompressionInjLiftDecomm.TabIndex = 10;
      this.qvaltxtGasCompressionInjLiftDecomm.TabStop = false;
      // 
      // qvaltxtGasCompressionDecomm
      // 
      this.qvaltxtGasCompressionDecomm.Caption = "Gas compression (export / flash)";
      this.qvaltxtGasCompressionDecomm.Location = new System.Drawing.Point(16, 136);
      this.qvaltxtGasCompressionDecomm.Margin1 = 200;
      this.qvaltxtGasCompressionDecomm.Margin2 = 275;
      this.qvaltxtGasCompressionDecomm.Name = "qvaltxtGasCompressionDecomm";
      this.qvaltxtGasCompressionDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtGasCompressionDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtGasCompressionDecomm.TabIndex = 8;
      this.qvaltxtGasCompressionDecomm.TabStop = false;
      // 
      // qvaltxtGasProcessingDecomm
      // 
      this.qvaltxtGasProcessingDecomm.Caption = "Gas processing";
      this.qvaltxtGasProcessingDecomm.Location = new System.Drawing.Point(16, 112);
      this.qvaltxtGasProcessingDecomm.Margin1 = 200;
      this.qvaltxtGasProcessingDecomm.Margin2 = 275;
      this.qvaltxtGasProcessingDecomm.Name = "qvaltxtGasProcessingDecomm";
      this.qvaltxtGasProcessingDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtGasProcessingDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtGasProcessingDecomm.TabIndex = 6;
      this.qvaltxtGasProcessingDecomm.TabStop = false;
      // 
      // qvaltxtOilExportDecomm
      // 
      this.qvaltxtOilExportDecomm.Caption = "Oil export";
      this.qvaltxtOilExportDecomm.Location = new System.Drawing.Point(16, 88);
      this.qvaltxtOilExportDecomm.Margin1 = 200;
      this.qvaltxtOilExportDecomm.Margin2 = 275;
      this.qvaltxtOilExportDecomm.Name = "qvaltxtOilExportDecomm";
      this.qvaltxtOilExportDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtOilExportDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtOilExportDecomm.TabIndex = 4;
      this.qvaltxtOilExportDecomm.TabStop = false;
      // 
      // qvaltxtOilProcessingDecomm
      // 
      this.qvaltxtOilProcessingDecomm.Caption = "Oil processing";
      this.qvaltxtOilProcessingDecomm.Location = new System.Drawing.Point(16, 64);
      this.qvaltxtOilProcessingDecomm.Margin1 = 200;
      this.qvaltxtOilProcessingDecomm.Margin2 = 275;
      this.qvaltxtOilProcessingDecomm.Name = "qvaltxtOilProcessingDecomm";
      this.qvaltxtOilProcessingDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtOilProcessingDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtOilProcessingDecomm.TabIndex = 2;
      this.qvaltxtOilProcessingDecomm.TabStop = false;
      // 
      // qvaltxtWellheadDecomm
      // 
      this.qvaltxtWellheadDecomm.Caption = "Manifolding";
      this.qvaltxtWellheadDecomm.Location = new System.Drawing.Point(16, 40);
      this.qvaltxtWellheadDecomm.Margin1 = 200;
      this.qvaltxtWellheadDecomm.Margin2 = 275;
      this.qvaltxtWellheadDecomm.Name = "qvaltxtWellheadDecomm";
      this.qvaltxtWellheadDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtWellheadDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtWellheadDecomm.TabIndex = 0;
      this.qvaltxtWellheadDecomm.TabStop = false;
      // 
      // grpMaterials
      // 
      this.grpMaterials.Controls.Add(this.qvaltxtPadeyesRemoval);
      this.grpMaterials.Controls.Add(this.qvaltxtTempPipeRemoval);
      this.grpMaterials.Controls.Add(this.qvaltxtTempPipeDecomm);
      this.grpMaterials.Controls.Add(this.qvaltxtPadeyesDecomm);
      this.grpMaterials.Controls.Add(this.lblMaterialRemoval);
      this.grpMaterials.Controls.Add(this.lblMaterialDecomm);
      this.grpMaterials.Controls.Add(this.qvaltxtOthersRemoval);
      this.grpMaterials.Controls.Add(this.qvaltxtInstrumentsRemoval);
      this.grpMaterials.Controls.Add(this.qvaltxtElectricalsRemoval);
      this.grpMaterials.Controls.Add(this.qvaltxtPipingRemoval);
      this.grpMaterials.Controls.Add(this.qvaltxtSteelRemoval);
      this.grpMaterials.Controls.Add(this.qvaltxtInstrumentsDecomm);
      this.grpMaterials.Controls.Add(this.qvaltxtPipingDecomm);
      this.grpMaterials.Controls.Add(this.qvaltxtOthersDecomm);
      this.grpMaterials.Controls.Add(this.qvaltxtElectricalsDecomm);
      this.grpMaterials.Controls.Add(this.qvaltxtSteelDecomm);
      this.grpMaterials.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpMaterials.Location = new System.Drawing.Point(8, 444);
      this.grpMaterials.Name = "grpMaterials";
      this.grpMaterials.Size = new System.Drawing.Size(416, 216);
      this.grpMaterials.TabIndex = 1;
      this.grpMaterials.TabStop = false;
      this.grpMaterials.Text = "Material";
      // 
      // qvaltxtPadeyesRemoval
      // 
      this.qvaltxtPadeyesRemoval.Caption = "";
      this.qvaltxtPadeyesRemoval.Location = new System.Drawing.Point(304, 184);
      this.qvaltxtPadeyesRemoval.Margin1 = 15;
      this.qvaltxtPadeyesRemoval.Margin2 = 90;
      this.qvaltxtPadeyesRemoval.Name = "qvaltxtPadeyesRemoval";
      this.qvaltxtPadeyesRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtPadeyesRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtPadeyesRemoval.TabIndex = 32;
      this.qvaltxtPadeyesRemoval.TabStop = false;
      // 
      // qvaltxtTempPipeRemoval
      // 
      this.qvaltxtTempPipeRemoval.Caption = "";
      this.qvaltxtTempPipeRemoval.Location = new System.Drawing.Point(304, 160);
      this.qvaltxtTempPipeRemoval.Margin1 = 15;
      this.qvaltxtTempPipeRemoval.Margin2 = 90;
      this.qvaltxtTempPipeRemoval.Name = "qvaltxtTempPipeRemoval";
      this.qvaltxtTempPipeRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtTempPipeRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtTempPipeRemoval.TabIndex = 30;
      this.qvaltxtTempPipeRemoval.TabStop = false;
      // 
      // qvaltxtTempPipeDecomm
      // 
      this.qvaltxtTempPipeDecomm.Caption = "Temporary pipework";
      this.qvaltxtTempPipeDecomm.Location = new System.Drawing.Point(16, 160);
      this.qvaltxtTempPipeDecomm.Margin1 = 200;
      this.qvaltxtTempPipeDecomm.Margin2 = 275;
      this.qvaltxtTempPipeDecomm.Name = "qvaltxtTempPipeDecomm";
      this.qvaltxtTempPipeDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtTempPipeDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtTempPipeDecomm.TabIndex = 29;
      this.qvaltxtTempPipeDecomm.TabStop = false;
      // 
      // qvaltxtPadeyesDecomm
      // 
      this.qvaltxtPadeyesDecomm.Caption = "Padeyes";
      this.qvaltxtPadeyesDecomm.Location = new System.Drawing.Point(16, 184);
      this.qvaltxtPadeyesDecomm.Margin1 = 200;
      this.qvaltxtPadeyesDecomm.Margin2 = 275;
      this.qvaltxtPadeyesDecomm.Name = "qvaltxtPadeyesDecomm";
      this.qvaltxtPadeyesDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtPadeyesDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtPadeyesDecomm.TabIndex = 31;
      this.qvaltxtPadeyesDecomm.TabStop = false;
      // 
      // lblMaterialRemoval
      // 
      this.lblMaterialRemoval.Location = new System.Drawing.Point(324, 16);
      this.lblMaterialRemoval.Name = "lblMaterialRemoval";
      this.lblMaterialRemoval.Size = new System.Drawing.Size(80, 16);
      this.lblMaterialRemoval.TabIndex = 27;
      this.lblMaterialRemoval.Text = "Removal mhrs";
      // 
      // lblMaterialDecomm
      // 
      this.lblMaterialDecomm.Location = new System.Drawing.Point(216, 16);
      this.lblMaterialDecomm.Name = "lblMaterialDecomm";
      this.lblMaterialDecomm.Size = new System.Drawing.Size(88, 16);
      this.lblMaterialDecomm.TabIndex = 28;
      this.lblMaterialDecomm.Text = "Dismantle mhrs";
      // 
      // qvaltxtOthersRemoval
      // 
      this.qvaltxtOthersRemoval.Caption = "";
      this.qvaltxtOthersRemoval.Location = new System.Drawing.Point(304, 136);
      this.qvaltxtOthersRemoval.Margin1 = 15;
      this.qvaltxtOthersRemoval.Margin2 = 90;
      this.qvaltxtOthersRemoval.Name = "qvaltxtOthersRemoval";
      this.qvaltxtOthersRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtOthersRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtOthersRemoval.TabIndex = 9;
      this.qvaltxtOthersRemoval.TabStop = false;
      // 
      // qvaltxtInstrumentsRemoval
      // 
      this.qvaltxtInstrumentsRemoval.Caption = "";
      this.qvaltxtInstrumentsRemoval.Location = new System.Drawing.Point(304, 112);
      this.qvaltxtInstrumentsRemoval.Margin1 = 15;
      this.qvaltxtInstrumentsRemoval.Margin2 = 90;
      this.qvaltxtInstrumentsRemoval.Name = "qvaltxtInstrumentsRemoval";
      this.qvaltxtInstrumentsRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtInstrumentsRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtInstrumentsRemoval.TabIndex = 7;
      this.qvaltxtInstrumentsRemoval.TabStop = false;
      // 
      // qvaltxtElectricalsRemoval
      // 
      this.qvaltxtElectricalsRemoval.Caption = "";
      this.qvaltxtElectricalsRemoval.Location = new System.Drawing.Point(304, 88);
      this.qvaltxtElectricalsRemoval.Margin1 = 15;
      this.qvaltxtElectricalsRemoval.Margin2 = 90;
      this.qvaltxtElectricalsRemoval.Name = "qvaltxtElectricalsRemoval";
      this.qvaltxtElectricalsRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtElectricalsRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtElectricalsRemoval.TabIndex = 5;
      this.qvaltxtElectricalsRemoval.TabStop = false;
      // 
      // qvaltxtPipingRemoval
      // 
      this.qvaltxtPipingRemoval.Caption = "";
      this.qvaltxtPipingRemoval.Location = new System.Drawing.Point(304, 64);
      this.qvaltxtPipingRemoval.Margin1 = 15;
      this.qvaltxtPipingRemoval.Margin2 = 90;
      this.qvaltxtPipingRemoval.Name = "qvaltxtPipingRemoval";
      this.qvaltxtPipingRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtPipingRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtPipingRemoval.TabIndex = 3;
      this.qvaltxtPipingRemoval.TabStop = false;
      // 
      // qvaltxtSteelRemoval
      // 
      this.qvaltxtSteelRemoval.Caption = "";
      this.qvaltxtSteelRemoval.Location = new System.Drawing.Point(304, 40);
      this.qvaltxtSteelRemoval.Margin1 = 15;
      this.qvaltxtSteelRemoval.Margin2 = 90;
      this.qvaltxtSteelRemoval.Name = "qvaltxtSteelRemoval";
      this.qvaltxtSteelRemoval.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtSteelRemoval.Size = new System.Drawing.Size(90, 24);
      this.qvaltxtSteelRemoval.TabIndex = 1;
      this.qvaltxtSteelRemoval.TabStop = false;
      // 
      // qvaltxtInstrumentsDecomm
      // 
      this.qvaltxtInstrumentsDecomm.Caption = "Instruments";
      this.qvaltxtInstrumentsDecomm.Location = new System.Drawing.Point(16, 112);
      this.qvaltxtInstrumentsDecomm.Margin1 = 200;
      this.qvaltxtInstrumentsDecomm.Margin2 = 275;
      this.qvaltxtInstrumentsDecomm.Name = "qvaltxtInstrumentsDecomm";
      this.qvaltxtInstrumentsDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtInstrumentsDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtInstrumentsDecomm.TabIndex = 6;
      this.qvaltxtInstrumentsDecomm.TabStop = false;
      // 
      // qvaltxtPipingDecomm
      // 
      this.qvaltxtPipingDecomm.Caption = "Piping";
      this.qvaltxtPipingDecomm.Location = new System.Drawing.Point(16, 64);
      this.qvaltxtPipingDecomm.Margin1 = 200;
      this.qvaltxtPipingDecomm.Margin2 = 275;
      this.qvaltxtPipingDecomm.Name = "qvaltxtPipingDecomm";
      this.qvaltxtPipingDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtPipingDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtPipingDecomm.TabIndex = 2;
      this.qvaltxtPipingDecomm.TabStop = false;
      // 
      // qvaltxtOthersDecomm
      // 
      this.qvaltxtOthersDecomm.Caption = "Others";
      this.qvaltxtOthersDecomm.Location = new System.Drawing.Point(16, 136);
      this.qvaltxtOthersDecomm.Margin1 = 200;
      this.qvaltxtOthersDecomm.Margin2 = 275;
      this.qvaltxtOthersDecomm.Name = "qvaltxtOthersDecomm";
      this.qvaltxtOthersDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtOthersDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtOthersDecomm.TabIndex = 8;
      this.qvaltxtOthersDecomm.TabStop = false;
      // 
      // qvaltxtElectricalsDecomm
      // 
      this.qvaltxtElectricalsDecomm.Caption = "Electricals";
      this.qvaltxtElectricalsDecomm.Location = new System.Drawing.Point(16, 88);
      this.qvaltxtElectricalsDecomm.Margin1 = 200;
      this.qvaltxtElectricalsDecomm.Margin2 = 275;
      this.qvaltxtElectricalsDecomm.Name = "qvaltxtElectricalsDecomm";
      this.qvaltxtElectricalsDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtElectricalsDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtElectricalsDecomm.TabIndex = 4;
      this.qvaltxtElectricalsDecomm.TabStop = false;
      // 
      // qvaltxtSteelDecomm
      // 
      this.qvaltxtSteelDecomm.Caption = "Steel";
      this.qvaltxtSteelDecomm.Location = new System.Drawing.Point(16, 40);
      this.qvaltxtSteelDecomm.Margin1 = 200;
      this.qvaltxtSteelDecomm.Margin2 = 275;
      this.qvaltxtSteelDecomm.Name = "qvaltxtSteelDecomm";
      this.qvaltxtSteelDecomm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
      this.qvaltxtSteelDecomm.Size = new System.Drawing.Size(275, 24);
      this.qvaltxtSteelDecomm.TabIndex = 0;
      this.qvaltxtSteelDecomm.TabStop = false;
      // 
      // frmTopsideDecommManhours
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(434, 699);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "frmTopsideDecommManhours";
      this.Text = "Dismantle / removal time";
      this.qvalcntMain.ResumeLayout(false);
      this.pnlButtons.ResumeLayout(false);
      this.grpEquipment.ResumeLayout(false);
      this.grpMaterials.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Designer-owned controls. Every QValueTextBox here is created and placed in
    /// InitializeComponent and bound in InitializeQValueControls, so a new row needs all three
    /// places updated.
    /// </summary>
    private System.Windows.Forms.GroupBox grpEquipment;
    /// <summary>
    /// Placed at y 444, just below grpEquipment, which ends at 8 + 432 = 440. Its 216-pixel height
    /// ends at 660, inside the 661-high qvalcntMain. pnlButtons starts at 661 and is 38 high, which
    /// gives the 699-pixel client height.
    /// </summary>
    private System.Windows.Forms.GroupBox grpMaterials;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtUtilitiesDecomm;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtQuartersDecomm;
    /// <summary>
    /// A row's y is 40 + 24n for a zero-based row n. Drilling, the ninth equipment row (n = 8), is
    /// therefore at 40 + 192 = 232.
    /// </summary>
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDrillingDecomm;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWaterInjectionDecomm;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasCompressionInjLiftDecomm;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasCompressionDecomm;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasProcessingDecomm;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOilExportDecomm;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOilProcessingDecomm;
    /// <summary>
    /// TabIndex 0 in Equipment. In that group each dismantle box takes an even TabIndex and its
    /// removal partner the next odd one, up to 30 and 31. Every box here sets TabStop false.
    /// </summary>
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWellheadDecomm;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtInstrumentsDecomm;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPipingDecomm;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOthersDecomm;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtElectricalsDecomm;
    /// <summary>
    /// Precision is DecimalPlaces with 0 for every box in both groups.
    /// </summary>
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSteelDecomm;
    /// <summary>
    /// Removal boxes sit at x 304 and are 90 wide, so they end at 394 inside the 416-wide group.
    /// Dismantle boxes sit at x 16 and are 275 wide, so they end at 291.
    /// </summary>
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWellheadRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOilProcessingRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOilExportRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasProcessingRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasCompressionRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasCompressionInjLiftRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWaterInjectionRemoval;
    /// <summary>
    /// Each removal box sets Margin1 15 and Margin2 90, and each dismantle box sets 200 and 275. In
    /// both cases Margin2 equals the control's width.
    /// </summary>
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDrillingRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtQuartersRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtUtilitiesRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOthersRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtInstrumentsRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtElectricalsRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPipingRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSteelRemoval;
    /// <summary>
    /// Captioned "Control and communications" and bound to the CommsControl key, at equipment row n
    /// = 7 (y 208).
    /// </summary>
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCommsControlDecomm;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPowerRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPowerDecomm;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCommsControlRemoval;
    /// <summary>
    /// Column headings only. They hold no values and are never bound.
    /// </summary>
    private System.Windows.Forms.Label lblEquipmentDecomm;
    /// <summary>
    /// Both headings sit at y 16, above the first row at y 40. The Dismantle heading's x of 216
    /// equals the dismantle box's x of 16 plus its Margin1 of 200, and the Removal heading sits at
    /// x 324.
    /// </summary>
    private System.Windows.Forms.Label lblEquipmentRemoval;
    /// <summary>
    /// The Material headings reuse the Equipment headings' positions and sizes, so the two groups'
    /// columns line up.
    /// </summary>
    private System.Windows.Forms.Label lblMaterialRemoval;
    private System.Windows.Forms.Label lblMaterialDecomm;
    /// <summary>
    /// Padeyes is the last Material row at y 184. Since 184 + 24 = 208, it fits inside the 216-high
    /// group.
    /// </summary>
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPadeyesRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTempPipeRemoval;
    /// <summary>
    /// In the Material group, TempPipe takes TabIndex 29 and 30 and Padeyes takes 31 and 32. This
    /// differs from the even and odd pattern of the rows above, though every box has TabStop false.
    /// </summary>
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTempPipeDecomm;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPadeyesDecomm;
    /// <summary>
    /// Captioned "Flare structure" and bound to the plain Flare key, at y 328 (n = 12).
    /// </summary>
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtFlareDecomm;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtFlareRemoval;
    /// <summary>
    /// Bound to "FacilitiesForSubseaRemovalMhrs", at y 376 (n = 14).
    /// </summary>
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtFacForSubseaRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtFacForSubseaDecomm;
    /// <summary>
    /// Electrical buildings is the last Equipment row at y 400. It ends at 424, leaving 8 pixels
    /// before the group's 432-pixel height.
    /// </summary>
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtElecBuildingsRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtElecBuildingsDecomm;
    /// <summary>
    /// Blast wall is equipment row n = 10 at y 280, between Quarters (256) and Process utilities
    /// (304).
    /// </summary>
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBlastWallRemoval;
    private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBlastWallDecomm;
  }
  #endregion
}
