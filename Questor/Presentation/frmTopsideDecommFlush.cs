/*
 * Shows flushing and inerting durations, in days, for each equipment area and material type of a
 * topside decommissioning sub-component, and lets the user edit them. The public constructor
 * builds the controls first. It then stores the sub-component and binds each text box to the
 * matching named value in the technical engine's property collection. Last, it right-aligns OK and
 * Cancel to the Equipment group and sets the help topic. The Equipment and Material groups each
 * hold rows that pair a captioned Flush box with a caption-less Inert box. The sub-component is
 * also handed to the base form for synchronisation.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Topside Decommissioning sub-component form.
    /// </summary>       
    public class frmTopsideDecommFlush : frmQValueDecommSubComponentBase
    {
        /// <summary>
        /// The same object as _decommFlushTE, held once as the concrete sub-component and once
        /// through its technical-engine interface.
        /// </summary>
        private readonly TopsideDecommFlushing _decommFlush;
        /// <summary>
        /// Read only once, for its Properties collection in InitializeQValueControls. It is
        /// assigned from the same constructor argument, so TopsideDecommFlushing must convert to
        /// IQDecommTechnicalEngine for the constructor to compile.
        /// </summary>
        private readonly IQDecommTechnicalEngine _decommFlushTE;

        #region VS Generated fields
        
        /// <summary>
        /// Its Right edge anchors the OK and Cancel buttons in the constructor.
        /// </summary>
        private GroupBox grpEquipment;
        /// <summary>
        /// Placed at y=437, just below the Equipment group, which ends at 8 + 428 = 436. It holds
        /// the five material rows and their two column headers.
        /// </summary>
        private GroupBox grpMaterials;
        /// <summary>
        /// Each box's name gives a row and a column, Flush or Inert. Only the Flush box carries the
        /// row caption that the user sees.
        /// </summary>
        private QValueTextBox qvaltxtUtilitiesFlush;
        private QValueTextBox qvaltxtQuartersFlush;
        private QValueTextBox qvaltxtDrillingFlush;
        private QValueTextBox qvaltxtWaterInjectionFlush;
        private QValueTextBox qvaltxtGasCompressionInjLiftFlush;
        private QValueTextBox qvaltxtGasCompressionFlush;
        private QValueTextBox qvaltxtGasProcessingFlush;
        private QValueTextBox qvaltxtOilExportFlush;
        private QValueTextBox qvaltxtOilProcessingFlush;
        private QValueTextBox qvaltxtWellheadFlush;
        private QValueTextBox qvaltxtInstrumentsFlush;
        private QValueTextBox qvaltxtPipingFlush;
        private QValueTextBox qvaltxtOthersFlush;
        private QValueTextBox qvaltxtElectricalsFlush;
        private QValueTextBox qvaltxtSteelFlush;
        private QValueTextBox qvaltxtWellheadInert;
        private QValueTextBox qvaltxtOilProcessingInert;
        private QValueTextBox qvaltxtOilExportInert;
        private QValueTextBox qvaltxtGasProcessingInert;
        private QValueTextBox qvaltxtGasCompressionInert;
        private QValueTextBox qvaltxtGasCompressionInjLiftInert;
        private QValueTextBox qvaltxtWaterInjectionInert;
        private QValueTextBox qvaltxtDrillingInert;
        private QValueTextBox qvaltxtQuartersInert;
        private QValueTextBox qvaltxtUtilitiesInert;
        private QValueTextBox qvaltxtOthersInert;
        private QValueTextBox qvaltxtInstrumentsInert;
        private QValueTextBox qvaltxtElectricalsInert;
        private QValueTextBox qvaltxtPipingInert;
        private QValueTextBox qvaltxtSteelInert;
        private QValueTextBox qvaltxtCommsControlFlush;
        private QValueTextBox qvaltxtPowerInert;
        private QValueTextBox qvaltxtPowerFlush;
        private QValueTextBox qvaltxtCommsControlInert;
        /// <summary>
        /// Column headers, placed at x=220 for flushing and x=324 for inerting in both groups,
        /// above the value areas of the boxes below.
        /// </summary>
        private Label lblEquipmentFlush;
        private Label lblEquipmentInert;
        private Label lblMaterialInert;
        private Label lblMaterialFlush;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private readonly System.ComponentModel.Container components = null;
        /// <summary>
        /// These eight boxes for the flare, blast wall, subsea facilities and electrical buildings
        /// rows are declared after components, but they still belong to the Equipment group.
        /// </summary>
        private QValueTextBox qvaltxtFlareFlush;
        private QValueTextBox qvaltxtFlareInert;
        private QValueTextBox qvaltxtFacForSubseaInert;
        private QValueTextBox qvaltxtFacForSubseaFlush;
        private QValueTextBox qvaltxtElecBuildingsInert;
        private QValueTextBox qvaltxtElecBuildingsFlush;
        private QValueTextBox qvaltxtBlastWallInert;
        private QValueTextBox qvaltxtBlastWallFlush;
        #endregion VS Generated fields

        /// <summary>
        /// Only InitializeComponent runs here. No sub-component is bound, so the fields stay null
        /// and no values are linked.
        /// </summary>
        private frmTopsideDecommFlush() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Topside Decommissioning sub-component form.
        /// </summary>
        public frmTopsideDecommFlush(TopsideDecommFlushing subComponent, Topside component)
            : base(subComponent, component)
        {
            // Controls must exist before the sub-component is stored and InitializeQValueControls
            // binds them. Calling it later would leave the text boxes null when their QValue is
            // set.
            InitializeComponent();

            // Pointer to sub-component
            this._decommFlush = subComponent;

            // Pointer to sub-component's technical engine
            this._decommFlushTE = subComponent;
            
            // Initialise data controls
            this.InitializeQValueControls();
            
            // Set fixed positions
            this.cmdCancel.Left = this.grpEquipment.Right - this.cmdCancel.Width;
            // OK sits to the left of Cancel with an 8-pixel gap, so Cancel must be placed first.
            // With the designer's Cancel width of 75, the button panel gets OK at 266 and Cancel
            // at 349, both right-aligned to the Equipment group's right edge of 424.
            this.cmdOK.Left = this.cmdCancel.Left - this.cmdOK.Width - 8;

            // Set this frm's help topic
            base.HelpTopic = SchematicHelp.TopsideDecommissioningFlushingInerting;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned beyond null here, so only the base disposal normally
            // does work.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base form still releases its own
            // resources. When disposing is true it also disposes child controls, including every
            // text box created here.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds every flushing and inerting text box to the sub-component's technical-engine
        /// properties. It needs _decommFlush and _decommFlushTE already assigned, so it runs only
        /// from the public constructor.
        /// </summary>
        private void InitializeQValueControls()
        {
            // base class property, used to enable recalculation of this component
            // when the form's values are set to their defaults.
            base.ComponentForSynchronisation = this._decommFlush;

            // Grab the technical engine's properties
            QProperties props = this._decommFlushTE.Properties;

            // Each key must match a property name on the technical engine exactly. The binding is
            // by string, so a renamed property only shows up when the form opens.
            this.qvaltxtWellheadFlush.QValue = props["WellheadFlushDays"];
            this.qvaltxtOilProcessingFlush.QValue = props["OilProcessingFlushDays"];
            this.qvaltxtOilExportFlush.QValue = props["OilExportFlushDays"];
            this.qvaltxtGasProcessingFlush.QValue = props["GasProcessingFlushDays"];
            this.qvaltxtGasCompressionFlush.QValue = props["GasCompressionFlushDays"];
            // The key without a suffix, GasCompressionFlushDays, belongs to the row captioned
            // "export / flash". The InjLift key belongs to "injection / lift", so keep the two
            // apart when editing.
            this.qvaltxtGasCompressionInjLiftFlush.QValue = props["GasCompressionInjLiftFlushDays"];
            this.qvaltxtWaterInjectionFlush.QValue = props["WaterInjectionFlushDays"];
            // Communications and control sits between water injection and drilling, matching its
            // row at y=208 and tab index 14.
            this.qvaltxtCommsControlFlush.QValue = props["CommsControlFlushDays"];
            this.qvaltxtDrillingFlush.QValue = props["DrillingFlushDays"];
            this.qvaltxtQuartersFlush.QValue = props["QuartersFlushDays"];
            // The blast wall row is bound between Quarters and Utilities and laid out at y=280.
            this.qvaltxtBlastWallFlush.QValue = props["BlastWallFlushDays"];
            this.qvaltxtUtilitiesFlush.QValue = props["UtilitiesFlushDays"];
            // The last four equipment rows sit at y=328, 352, 376 and 400. The final box ends at
            // 400 + 24 = 424, four pixels inside the 428-high group.
            this.qvaltxtFlareFlush.QValue = props["FlareFlushDays"];
            this.qvaltxtPowerFlush.QValue = props["PowerFlushDays"];   
            this.qvaltxtFacForSubseaFlush.QValue = props["FacilitiesForSubseaFlushDays"];
            this.qvaltxtElecBuildingsFlush.QValue = props["ElectricalBuildingsFlushDays"];

            // Material rows use the "Mat" key prefix, while equipment rows use the area name
            // alone.
            this.qvaltxtSteelFlush.QValue = props["MatSteelFlushDays"];
            // Material rows step 24 pixels from y=40 to y=136. The Others box ends at 160, inside
            // the 168-high Material group.
            this.qvaltxtPipingFlush.QValue = props["MatPipingFlushDays"];
            // The key abbreviates to "Elec", while the field and caption say Electricals.
            this.qvaltxtElectricalsFlush.QValue = props["MatElecFlushDays"];
            // The key is singular, "MatInstrument", while the field name is plural.
            this.qvaltxtInstrumentsFlush.QValue = props["MatInstrumentFlushDays"];
            this.qvaltxtOthersFlush.QValue = props["MatOthersFlushDays"];

            // Each equipment row pairs a captioned Flush box at x=16 with a caption-less Inert box
            // at x=304 on the same line. Keep their Location.Y values equal when adding a row.
            this.qvaltxtWellheadInert.QValue = props["WellheadInertDays"];
            // Within each group the Flush box takes an even tab index and its Inert partner the
            // next odd one, for example Wellhead 0 and 1. Every value box has TabStop off, so this
            // order matters only if tabbing is turned on.
            this.qvaltxtOilProcessingInert.QValue = props["OilProcessingInertDays"];
            this.qvaltxtOilExportInert.QValue = props["OilExportInertDays"];
            this.qvaltxtGasProcessingInert.QValue = props["GasProcessingInertDays"];
            this.qvaltxtGasCompressionInert.QValue = props["GasCompressionInertDays"];
            this.qvaltxtGasCompressionInjLiftInert.QValue = props["GasCompressionInjLiftInertDays"];
            this.qvaltxtWaterInjectionInert.QValue = props["WaterInjectionInertDays"];
            this.qvaltxtCommsControlInert.QValue = props["CommsControlInertDays"];
            this.qvaltxtDrillingInert.QValue = props["DrillingInertDays"];
            // Blast wall sits above Quarters in layout order (y=280 vs 256 for Quarters), but
            // Inert tab index 21 follows Quarters' 19. The binding order here does not affect tab
            // order.
            this.qvaltxtBlastWallInert.QValue = props["BlastWallInertDays"];
            this.qvaltxtQuartersInert.QValue = props["QuartersInertDays"];
            this.qvaltxtUtilitiesInert.QValue = props["UtilitiesInertDays"];
            this.qvaltxtFlareInert.QValue = props["FlareInertDays"];
            this.qvaltxtPowerInert.QValue = props["PowerInertDays"];   
            // Subsea facilities inert uses tab index 29 and electrical buildings inert uses 31.
            // That leaves 32 and 33 for the two header labels.
            this.qvaltxtFacForSubseaInert.QValue = props["FacilitiesForSubseaInertDays"];
            this.qvaltxtElecBuildingsInert.QValue = props["ElectricalBuildingsInertDays"];

            // The material inert keys repeat the flush keys with Inert in place of Flush. In the
            // Material group these boxes use tab indices 1, 3, 5, 7 and 9.
            this.qvaltxtSteelInert.QValue = props["MatSteelInertDays"];
            this.qvaltxtPipingInert.QValue = props["MatPipingInertDays"];
            this.qvaltxtElectricalsInert.QValue = props["MatElecInertDays"];
            this.qvaltxtInstrumentsInert.QValue = props["MatInstrumentInertDays"];
            // This binds the last of the 42 text boxes, each exactly once. Nothing in the form
            // binds them again, so they keep these QValue objects for the form's lifetime.
            this.qvaltxtOthersInert.QValue = props["MatOthersInertDays"];
        }

        #region VS Generated code

        /// <summary>
        /// Equipment rows step 24 pixels from y=40. Each Flush box is 275 wide with the value
        /// between Margin1 200 and Margin2 275, and each Inert box is 90 wide with the value
        /// between 15 and 90. Every value box shows one decimal place with accounting precision and
        /// has TabStop off.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEquipment = new System.Windows.Forms.GroupBox();
            this.qvaltxtFacForSubseaInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtFacForSubseaFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtElecBuildingsInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtElecBuildingsFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBlastWallInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBlastWallFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtFlareInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtFlareFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblEquipmentInert = new System.Windows.Forms.Label();
            this.lblEquipmentFlush = new System.Windows.Forms.Label();
            this.qvaltxtPowerInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPowerFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtUtilitiesInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtQuartersInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDrillingInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtCommsControlInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWaterInjectionInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasCompressionInjLiftInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasCompressionInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasProcessingInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOilExportInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOilProcessingInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWellheadInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtUtilitiesFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtQuartersFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDrillingFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtCommsControlFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWaterInjectionFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasCompressionInjLiftFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasCompressionFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasProcessingFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOilExportFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOilProcessingFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWellheadFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpMaterials = new System.Windows.Forms.GroupBox();
            this.lblMaterialInert = new System.Windows.Forms.Label();
            this.lblMaterialFlush = new System.Windows.Forms.Label();
            this.qvaltxtOthersInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtInstrumentsInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtElectricalsInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPipingInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtSteelInert = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtInstrumentsFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPipingFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOthersFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtElectricalsFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtSteelFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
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
            this.qvalcntMain.Size = new System.Drawing.Size(434, 611);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 611);
            this.pnlButtons.Size = new System.Drawing.Size(434, 38);
            this.pnlButtons.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(271, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(350, 8);
            // 
            // grpEquipment
            // 
            this.grpEquipment.Controls.Add(this.qvaltxtFacForSubseaInert);
            this.grpEquipment.Controls.Add(this.qvaltxtFacForSubseaFlush);
            this.grpEquipment.Controls.Add(this.qvaltxtElecBuildingsInert);
            this.grpEquipment.Controls.Add(this.qvaltxtElecBuildingsFlush);
            this.grpEquipment.Controls.Add(this.qvaltxtBlastWallInert);
            this.grpEquipment.Controls.Add(this.qvaltxtBlastWallFlush);
            this.grpEquipment.Controls.Add(this.qvaltxtFlareInert);
            this.grpEquipment.Controls.Add(this.qvaltxtFlareFlush);
            this.grpEquipment.Controls.Add(this.lblEquipmentInert);
            this.grpEquipment.Controls.Add(this.lblEquipmentFlush);
            this.grpEquipment.Controls.Add(this.qvaltxtPowerInert);
            this.grpEquipment.Controls.Add(this.qvaltxtPowerFlush);
            this.grpEquipment.Controls.Add(this.qvaltxtUtilitiesInert);
            this.grpEquipment.Controls.Add(this.qvaltxtQuartersInert);
            this.grpEquipment.Controls.Add(this.qvaltxtDrillingInert);
            this.grpEquipment.Controls.Add(this.qvaltxtCommsControlInert);
            this.grpEquipment.Controls.Add(this.qvaltxtWaterInjectionInert);
            this.grpEquipment.Controls.Add(this.qvaltxtGasCompressionInjLiftInert);
            this.grpEquipment.Controls.Add(this.qvaltxtGasCompressionInert);
            this.grpEquipment.Controls.Add(this.qvaltxtGasProcessingInert);
            this.grpEquipment.Controls.Add(this.qvaltxtOilExportInert);
            this.grpEquipment.Controls.Add(this.qvaltxtOilProcessingInert);
            this.grpEquipment.Controls.Add(this.qvaltxtWellheadInert);
            this.grpEquipment.Controls.Add(this.qvaltxtUtilitiesFlush);
            this.grpEquipment.Controls.Add(this.qvaltxtQuartersFlush);
            this.grpEquipment.Controls.Add(this.qvaltxtDrillingFlush);
            this.grpEquipment.Controls.Add(this.qvaltxtCommsControlFlush);
            this.grpEquipment.Controls.Add(this.qvaltxtWaterInjectionFlush);
            this.grpEquipment.Controls.Add(this.qvaltxtGasCompressionInjLiftFlush);
            this.grpEquipment.Controls.Add(this.qvaltxtGasCompressionFlush);
            this.grpEquipment.Controls.Add(this.qvaltxtGasProcessingFlush);
            this.grpEquipment.Controls.Add(this.qvaltxtOilExportFlush);
            this.grpEquipment.Controls.Add(this.qvaltxtOilProcessingFlush);
            this.grpEquipment.Controls.Add(this.qvaltxtWellheadFlush);
            this.grpEquipment.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpEquipment.Location = new System.Drawing.Point(8, 8);
            this.grpEquipment.Name = "grpEquipment";
            this.grpEquipment.Size = new System.Drawing.Size(416, 428);
            this.grpEquipment.TabIndex = 0;
            this.grpEquipment.TabStop = false;
            this.grpEquipment.Text = "Equipment";
            // 
            // qvaltxtFacForSubseaInert
            // 
            this.qvaltxtFacForSubseaInert.Caption = "";
            this.qvaltxtFacForSubseaInert.Location = new System.Drawing.Point(304, 376);
            this.qvaltxtFacForSubseaInert.Margin1 = 15;
            this.qvaltxtFacForSubseaInert.Margin2 = 90;
            this.qvaltxtFacForSubseaInert.Name = "qvaltxtFacForSubseaInert";
            this.qvaltxtFacForSubseaInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtFacForSubseaInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtFacForSubseaInert.TabIndex = 29;
            this.qvaltxtFacForSubseaInert.TabStop = false;
            // 
            // qvaltxtFacForSubseaFlush
            // 
            this.qvaltxtFacForSubseaFlush.Caption = "Facilities for subsea";
            this.qvaltxtFacForSubseaFlush.Location = new System.Drawing.Point(16, 376);
            this.qvaltxtFacForSubseaFlush.Margin1 = 200;
            this.qvaltxtFacForSubseaFlush.Margin2 = 275;
            this.qvaltxtFacForSubseaFlush.Name = "qvaltxtFacForSubseaFlush";
            this.qvaltxtFacForSubseaFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtFacForSubseaFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtFacForSubseaFlush.TabIndex = 28;
            this.qvaltxtFacForSubseaFlush.TabStop = false;
            // 
            // qvaltxtElecBuildingsInert
            // 
            this.qvaltxtElecBuildingsInert.Caption = "";
            this.qvaltxtElecBuildingsInert.Location = new System.Drawing.Point(304, 400);
            this.qvaltxtElecBuildingsInert.Margin1 = 15;
            this.qvaltxtElecBuildingsInert.Margin2 = 90;
            this.qvaltxtElecBuildingsInert.Name = "qvaltxtElecBuildingsInert";
            this.qvaltxtElecBuildingsInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtElecBuildingsInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtElecBuildingsInert.TabIndex = 31;
            this.qvaltxtElecBuildingsInert.TabStop = false;
            // 
            // qvaltxtElecBuildingsFlush
            // 
            this.qvaltxtElecBuildingsFlush.Caption = "Electrical buildings";
            this.qvaltxtElecBuildingsFlush.Location = new System.Drawing.Point(16, 400);
            this.qvaltxtElecBuildingsFlush.Margin1 = 200;
            this.qvaltxtElecBuildingsFlush.Margin2 = 275;
            this.qvaltxtElecBuildingsFlush.Name = "qvaltxtElecBuildingsFlush";
            this.qvaltxtElecBuildingsFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtElecBuildingsFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtElecBuildingsFlush.TabIndex = 30;
            this.qvaltxtElecBuildingsFlush.TabStop = false;
            // 
            // qvaltxtBlastWallInert
            // 
            this.qvaltxtBlastWallInert.Caption = "";
            this.qvaltxtBlastWallInert.Location = new System.Drawing.Point(304, 280);
            this.qvaltxtBlastWallInert.Margin1 = 15;
            this.qvaltxtBlastWallInert.Margin2 = 90;
            this.qvaltxtBlastWallInert.Name = "qvaltxtBlastWallInert";
            this.qvaltxtBlastWallInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtBlastWallInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtBlastWallInert.TabIndex = 21;
            this.qvaltxtBlastWallInert.TabStop = false;
            // 
            // qvaltxtBlastWallFlush
            // 
            this.qvaltxtBlastWallFlush.Caption = "Blast wall";
            this.qvaltxtBlastWallFlush.Location = new System.Drawing.Point(16, 280);
            this.qvaltxtBlastWallFlush.Margin1 = 200;
            this.qvaltxtBlastWallFlush.Margin2 = 275;
            this.qvaltxtBlastWallFlush.Name = "qvaltxtBlastWallFlush";
            this.qvaltxtBlastWallFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtBlastWallFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtBlastWallFlush.TabIndex = 20;
            this.qvaltxtBlastWallFlush.TabStop = false;
            // 
            // qvaltxtFlareInert
            // 
            this.qvaltxtFlareInert.Caption = "";
            this.qvaltxtFlareInert.Location = new System.Drawing.Point(304, 328);
            this.qvaltxtFlareInert.Margin1 = 15;
            this.qvaltxtFlareInert.Margin2 = 90;
            this.qvaltxtFlareInert.Name = "qvaltxtFlareInert";
            this.qvaltxtFlareInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtFlareInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtFlareInert.TabIndex = 25;
            this.qvaltxtFlareInert.TabStop = false;
            // 
            // qvaltxtFlareFlush
            // 
            this.qvaltxtFlareFlush.Caption = "Flare structure";
            this.qvaltxtFlareFlush.Location = new System.Drawing.Point(16, 328);
            this.qvaltxtFlareFlush.Margin1 = 200;
            this.qvaltxtFlareFlush.Margin2 = 275;
            this.qvaltxtFlareFlush.Name = "qvaltxtFlareFlush";
            this.qvaltxtFlareFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtFlareFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtFlareFlush.TabIndex = 24;
            this.qvaltxtFlareFlush.TabStop = false;
            // 
            // lblEquipmentInert
            // 
            this.lblEquipmentInert.Location = new System.Drawing.Point(324, 16);
            this.lblEquipmentInert.Name = "lblEquipmentInert";
            this.lblEquipmentInert.Size = new System.Drawing.Size(80, 16);
            this.lblEquipmentInert.TabIndex = 33;
            this.lblEquipmentInert.Text = "Inerting days";
            // 
            // lblEquipmentFlush
            // 
            this.lblEquipmentFlush.Location = new System.Drawing.Point(220, 16);
            this.lblEquipmentFlush.Name = "lblEquipmentFlush";
            this.lblEquipmentFlush.Size = new System.Drawing.Size(80, 16);
            this.lblEquipmentFlush.TabIndex = 32;
            this.lblEquipmentFlush.Text = "Flushing days";
            // 
            // qvaltxtPowerInert
            // 
            this.qvaltxtPowerInert.Caption = "";
            this.qvaltxtPowerInert.Location = new System.Drawing.Point(304, 352);
            this.qvaltxtPowerInert.Margin1 = 15;
            this.qvaltxtPowerInert.Margin2 = 90;
            this.qvaltxtPowerInert.Name = "qvaltxtPowerInert";
            this.qvaltxtPowerInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtPowerInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtPowerInert.TabIndex = 27;
            this.qvaltxtPowerInert.TabStop = false;
            // 
            // qvaltxtPowerFlush
            // 
            this.qvaltxtPowerFlush.Caption = "Power";
            this.qvaltxtPowerFlush.Location = new System.Drawing.Point(16, 352);
            this.qvaltxtPowerFlush.Margin1 = 200;
            this.qvaltxtPowerFlush.Margin2 = 275;
            this.qvaltxtPowerFlush.Name = "qvaltxtPowerFlush";
            this.qvaltxtPowerFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtPowerFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtPowerFlush.TabIndex = 26;
            this.qvaltxtPowerFlush.TabStop = false;
            // 
            // qvaltxtUtilitiesInert
            // 
            this.qvaltxtUtilitiesInert.Caption = "";
            this.qvaltxtUtilitiesInert.Location = new System.Drawing.Point(304, 304);
            this.qvaltxtUtilitiesInert.Margin1 = 15;
            this.qvaltxtUtilitiesInert.Margin2 = 90;
            this.qvaltxtUtilitiesInert.Name = "qvaltxtUtilitiesInert";
            this.qvaltxtUtilitiesInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtUtilitiesInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtUtilitiesInert.TabIndex = 23;
            this.qvaltxtUtilitiesInert.TabStop = false;
            // 
            // qvaltxtQuartersInert
            // 
            this.qvaltxtQuartersInert.Caption = "";
            this.qvaltxtQuartersInert.Location = new System.Drawing.Point(304, 256);
            this.qvaltxtQuartersInert.Margin1 = 15;
            this.qvaltxtQuartersInert.Margin2 = 90;
            this.qvaltxtQuartersInert.Name = "qvaltxtQuartersInert";
            this.qvaltxtQuartersInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtQuartersInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtQuartersInert.TabIndex = 19;
            this.qvaltxtQuartersInert.TabStop = false;
            // 
            // qvaltxtDrillingInert
            // 
            this.qvaltxtDrillingInert.Caption = "";
            this.qvaltxtDrillingInert.Location = new System.Drawing.Point(304, 232);
            this.qvaltxtDrillingInert.Margin1 = 15;
            this.qvaltxtDrillingInert.Margin2 = 90;
            this.qvaltxtDrillingInert.Name = "qvaltxtDrillingInert";
            this.qvaltxtDrillingInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtDrillingInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtDrillingInert.TabIndex = 17;
            this.qvaltxtDrillingInert.TabStop = false;
            // 
            // qvaltxtCommsControlInert
            // 
            this.qvaltxtCommsControlInert.Caption = "";
            this.qvaltxtCommsControlInert.Location = new System.Drawing.Point(304, 208);
            this.qvaltxtCommsControlInert.Margin1 = 15;
            this.qvaltxtCommsControlInert.Margin2 = 90;
            this.qvaltxtCommsControlInert.Name = "qvaltxtCommsControlInert";
            this.qvaltxtCommsControlInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtCommsControlInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtCommsControlInert.TabIndex = 15;
            this.qvaltxtCommsControlInert.TabStop = false;
            // 
            // qvaltxtWaterInjectionInert
            // 
            this.qvaltxtWaterInjectionInert.Caption = "";
            this.qvaltxtWaterInjectionInert.Location = new System.Drawing.Point(304, 184);
            this.qvaltxtWaterInjectionInert.Margin1 = 15;
            this.qvaltxtWaterInjectionInert.Margin2 = 90;
            this.qvaltxtWaterInjectionInert.Name = "qvaltxtWaterInjectionInert";
            this.qvaltxtWaterInjectionInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtWaterInjectionInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtWaterInjectionInert.TabIndex = 13;
            this.qvaltxtWaterInjectionInert.TabStop = false;
            // 
            // qvaltxtGasCompressionInjLiftInert
            // 
            this.qvaltxtGasCompressionInjLiftInert.Caption = "";
            this.qvaltxtGasCompressionInjLiftInert.Location = new System.Drawing.Point(304, 160);
            this.qvaltxtGasCompressionInjLiftInert.Margin1 = 15;
            this.qvaltxtGasCompressionInjLiftInert.Margin2 = 90;
            this.qvaltxtGasCompressionInjLiftInert.Name = "qvaltxtGasCompressionInjLiftInert";
            this.qvaltxtGasCompressionInjLiftInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtGasCompressionInjLiftInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtGasCompressionInjLiftInert.TabIndex = 11;
            this.qvaltxtGasCompressionInjLiftInert.TabStop = false;
            // 
            // qvaltxtGasCompressionInert
            // 
            this.qvaltxtGasCompressionInert.Caption = "";
            this.qvaltxtGasCompressionInert.Location = new System.Drawing.Point(304, 136);
            this.qvaltxtGasCompressionInert.Margin1 = 15;
            this.qvaltxtGasCompressionInert.Margin2 = 90;
            this.qvaltxtGasCompressionInert.Name = "qvaltxtGasCompressionInert";
            this.qvaltxtGasCompressionInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtGasCompressionInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtGasCompressionInert.TabIndex = 9;
            this.qvaltxtGasCompressionInert.TabStop = false;
            // 
            // qvaltxtGasProcessingInert
            // 
            this.qvaltxtGasProcessingInert.Caption = "";
            this.qvaltxtGasProcessingInert.Location = new System.Drawing.Point(304, 112);
            this.qvaltxtGasProcessingInert.Margin1 = 15;
            this.qvaltxtGasProcessingInert.Margin2 = 90;
            this.qvaltxtGasProcessingInert.Name = "qvaltxtGasProcessingInert";
            this.qvaltxtGasProcessingInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtGasProcessingInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtGasProcessingInert.TabIndex = 7;
            this.qvaltxtGasProcessingInert.TabStop = false;
            // 
            // qvaltxtOilExportInert
            // 
            this.qvaltxtOilExportInert.Caption = "";
            this.qvaltxtOilExportInert.Location = new System.Drawing.Point(304, 88);
            this.qvaltxtOilExportInert.Margin1 = 15;
            this.qvaltxtOilExportInert.Margin2 = 90;
            this.qvaltxtOilExportInert.Name = "qvaltxtOilExportInert";
            this.qvaltxtOilExportInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtOilExportInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtOilExportInert.TabIndex = 5;
            this.qvaltxtOilExportInert.TabStop = false;
            // 
            // qvaltxtOilProcessingInert
            // 
            this.qvaltxtOilProcessingInert.Caption = "";
            this.qvaltxtOilProcessingInert.Location = new System.Drawing.Point(304, 64);
            this.qvaltxtOilProcessingInert.Margin1 = 15;
            this.qvaltxtOilProcessingInert.Margin2 = 90;
            this.qvaltxtOilProcessingInert.Name = "qvaltxtOilProcessingInert";
            this.qvaltxtOilProcessingInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtOilProcessingInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtOilProcessingInert.TabIndex = 3;
            this.qvaltxtOilProcessingInert.TabStop = false;
            // 
            // qvaltxtWellheadInert
            // 
            this.qvaltxtWellheadInert.Caption = "";
            this.qvaltxtWellheadInert.Location = new System.Drawing.Point(304, 40);
            this.qvaltxtWellheadInert.Margin1 = 15;
            this.qvaltxtWellheadInert.Margin2 = 90;
            this.qvaltxtWellheadInert.Name = "qvaltxtWellheadInert";
            this.qvaltxtWellheadInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtWellheadInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtWellheadInert.TabIndex = 1;
            this.qvaltxtWellheadInert.TabStop = false;
            // 
            // qvaltxtUtilitiesFlush
            // 
            this.qvaltxtUtilitiesFlush.Caption = "Process utilities";
            this.qvaltxtUtilitiesFlush.Location = new System.Drawing.Point(16, 304);
            this.qvaltxtUtilitiesFlush.Margin1 = 200;
            this.qvaltxtUtilitiesFlush.Margin2 = 275;
            this.qvaltxtUtilitiesFlush.Name = "qvaltxtUtilitiesFlush";
            this.qvaltxtUtilitiesFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtUtilitiesFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtUtilitiesFlush.TabIndex = 22;
            this.qvaltxtUtilitiesFlush.TabStop = false;
            // 
            // qvaltxtQuartersFlush
            // 
            this.qvaltxtQuartersFlush.Caption = "Quarters and helideck";
            this.qvaltxtQuartersFlush.Location = new System.Drawing.Point(16, 256);
            this.qvaltxtQuartersFlush.Margin1 = 200;
            this.qvaltxtQuartersFlush.Margin2 = 275;
            this.qvaltxtQuartersFlush.Name = "qvaltxtQuartersFlush";
            this.qvaltxtQuartersFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtQuartersFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtQuartersFlush.TabIndex = 18;
            this.qvaltxtQuartersFlush.TabStop = false;
            // 
            // qvaltxtDrillingFlush
            // 
            this.qvaltxtDrillingFlush.Caption = "Drilling facilities";
            this.qvaltxtDrillingFlush.Location = new System.Drawing.Point(16, 232);
            this.qvaltxtDrillingFlush.Margin1 = 200;
            this.qvaltxtDrillingFlush.Margin2 = 275;
            this.qvaltxtDrillingFlush.Name = "qvaltxtDrillingFlush";
            this.qvaltxtDrillingFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtDrillingFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtDrillingFlush.TabIndex = 16;
            this.qvaltxtDrillingFlush.TabStop = false;
            // 
            // qvaltxtCommsControlFlush
            // 
            this.qvaltxtCommsControlFlush.Caption = "Control and communications";
            this.qvaltxtCommsControlFlush.Location = new System.Drawing.Point(16, 208);
            this.qvaltxtCommsControlFlush.Margin1 = 200;
            this.qvaltxtCommsControlFlush.Margin2 = 275;
            this.qvaltxtCommsControlFlush.Name = "qvaltxtCommsControlFlush";
            this.qvaltxtCommsControlFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtCommsControlFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtCommsControlFlush.TabIndex = 14;
            this.qvaltxtCommsControlFlush.TabStop = false;
            // 
            // qvaltxtWaterInjectionFlush
            // 
            this.qvaltxtWaterInjectionFlush.Caption = "Water injection";
            this.qvaltxtWaterInjectionFlush.Location = new System.Drawing.Point(16, 184);
            this.qvaltxtWaterInjectionFlush.Margin1 = 200;
            this.qvaltxtWaterInjectionFlush.Margin2 = 275;
            this.qvaltxtWaterInjectionFlush.Name = "qvaltxtWaterInjectionFlush";
            this.qvaltxtWaterInjectionFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtWaterInjectionFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtWaterInjectionFlush.TabIndex = 12;
            this.qvaltxtWaterInjectionFlush.TabStop = false;
            // 
            // qvaltxtGasCompressionInjLiftFlush
            // 
            this.qvaltxtGasCompressionInjLiftFlush.Caption = "Gas compression (injection / lift)";
            this.qvaltxtGasCompressionInjLiftFlush.Location = new System.Drawing.Point(16, 160);
            this.qvaltxtGasCompressionInjLiftFlush.Margin1 = 200;
            this.qvaltxtGasCompressionInjLiftFlush.Margin2 = 275;
            this.qvaltxtGasCompressionInjLiftFlush.Name = "qvaltxtGasCompressionInjLiftFlush";
            this.qvaltxtGasCompressionInjLiftFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtGasCompressionInjLiftFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtGasCompressionInjLiftFlush.TabIndex = 10;
            this.qvaltxtGasCompressionInjLiftFlush.TabStop = false;
            // 
            // qvaltxtGasCompressionFlush
            // 
            this.qvaltxtGasCompressionFlush.Caption = "Gas compression (export / flash)";
            this.qvaltxtGasCompressionFlush.Location = new System.Drawing.Point(16, 136);
            this.qvaltxtGasCompressionFlush.Margin1 = 200;
            this.qvaltxtGasCompressionFlush.Margin2 = 275;
            this.qvaltxtGasCompressionFlush.Name = "qvaltxtGasCompressionFlush";
            this.qvaltxtGasCompressionFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtGasCompressionFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtGasCompressionFlush.TabIndex = 8;
            this.qvaltxtGasCompressionFlush.TabStop = false;
            // 
            // qvaltxtGasProcessingFlush
            // 
            this.qvaltxtGasProcessingFlush.Caption = "Gas processing";
            this.qvaltxtGasProcessingFlush.Location = new System.Drawing.Point(16, 112);
            this.qvaltxtGasProcessingFlush.Margin1 = 200;
            this.qvaltxtGasProcessingFlush.Margin2 = 275;
            this.qvaltxtGasProcessingFlush.Name = "qvaltxtGasProcessingFlush";
            this.qvaltxtGasProcessingFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtGasProcessingFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtGasProcessingFlush.TabIndex = 6;
            this.qvaltxtGasProcessingFlush.TabStop = false;
            // 
            // qvaltxtOilExportFlush
            // 
            this.qvaltxtOilExportFlush.Caption = "Oil export";
            this.qvaltxtOilExportFlush.Location = new System.Drawing.Point(16, 88);
            this.qvaltxtOilExportFlush.Margin1 = 200;
            this.qvaltxtOilExportFlush.Margin2 = 275;
            this.qvaltxtOilExportFlush.Name = "qvaltxtOilExportFlush";
            this.qvaltxtOilExportFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtOilExportFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtOilExportFlush.TabIndex = 4;
            this.qvaltxtOilExportFlush.TabStop = false;
            // 
            // qvaltxtOilProcessingFlush
            // 
            this.qvaltxtOilProcessingFlush.Caption = "Oil processing";
            this.qvaltxtOilProcessingFlush.Location = new System.Drawing.Point(16, 64);
            this.qvaltxtOilProcessingFlush.Margin1 = 200;
            this.qvaltxtOilProcessingFlush.Margin2 = 275;
            this.qvaltxtOilProcessingFlush.Name = "qvaltxtOilProcessingFlush";
            this.qvaltxtOilProcessingFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtOilProcessingFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtOilProcessingFlush.TabIndex = 2;
            this.qvaltxtOilProcessingFlush.TabStop = false;
            // 
            // qvaltxtWellheadFlush
            // 
            this.qvaltxtWellheadFlush.Caption = "Manifolding";
            this.qvaltxtWellheadFlush.Location = new System.Drawing.Point(16, 40);
            this.qvaltxtWellheadFlush.Margin1 = 200;
            this.qvaltxtWellheadFlush.Margin2 = 275;
            this.qvaltxtWellheadFlush.Name = "qvaltxtWellheadFlush";
            this.qvaltxtWellheadFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtWellheadFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtWellheadFlush.TabIndex = 0;
            this.qvaltxtWellheadFlush.TabStop = false;
            // 
            // grpMaterials
            // 
            this.grpMaterials.Controls.Add(this.lblMaterialInert);
            this.grpMaterials.Controls.Add(this.lblMaterialFlush);
            this.grpMaterials.Controls.Add(this.qvaltxtOthersInert);
            this.grpMaterials.Controls.Add(this.qvaltxtInstrumentsInert);
            this.grpMaterials.Controls.Add(this.qvaltxtElectricalsInert);
            this.grpMaterials.Controls.Add(this.qvaltxtPipingInert);
            this.grpMaterials.Controls.Add(this.qvaltxtSteelInert);
            this.grpMaterials.Controls.Add(this.qvaltxtInstrumentsFlush);
            this.grpMaterials.Controls.Add(this.qvaltxtPipingFlush);
            this.grpMaterials.Controls.Add(this.qvaltxtOthersFlush);
            this.grpMaterials.Controls.Add(this.qvaltxtElectricalsFlush);
            this.grpMaterials.Controls.Add(this.qvaltxtSteelFlush);
            this.grpMaterials.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpMaterials.Location = new System.Drawing.Point(8, 437);
            this.grpMaterials.Name = "grpMaterials";
            this.grpMaterials.Size = new System.Drawing.Size(416, 168);
            this.grpMaterials.TabIndex = 1;
            this.grpMaterials.TabStop = false;
            this.grpMaterials.Text = "Material";
            // 
            // lblMaterialInert
            // 
            this.lblMaterialInert.Location = new System.Drawing.Point(324, 16);
            this.lblMaterialInert.Name = "lblMaterialInert";
            this.lblMaterialInert.Size = new System.Drawing.Size(80, 16);
            this.lblMaterialInert.TabIndex = 27;
            this.lblMaterialInert.Text = "Inerting days";
            // 
            // lblMaterialFlush
            // 
            this.lblMaterialFlush.Location = new System.Drawing.Point(220, 16);
            this.lblMaterialFlush.Name = "lblMaterialFlush";
            this.lblMaterialFlush.Size = new System.Drawing.Size(80, 16);
            this.lblMaterialFlush.TabIndex = 28;
            this.lblMaterialFlush.Text = "Flushing days";
            // 
            // qvaltxtOthersInert
            // 
            this.qvaltxtOthersInert.Caption = "";
            this.qvaltxtOthersInert.Location = new System.Drawing.Point(304, 136);
            this.qvaltxtOthersInert.Margin1 = 15;
            this.qvaltxtOthersInert.Margin2 = 90;
            this.qvaltxtOthersInert.Name = "qvaltxtOthersInert";
            this.qvaltxtOthersInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtOthersInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtOthersInert.TabIndex = 9;
            this.qvaltxtOthersInert.TabStop = false;
            // 
            // qvaltxtInstrumentsInert
            // 
            this.qvaltxtInstrumentsInert.Caption = "";
            this.qvaltxtInstrumentsInert.Location = new System.Drawing.Point(304, 112);
            this.qvaltxtInstrumentsInert.Margin1 = 15;
            this.qvaltxtInstrumentsInert.Margin2 = 90;
            this.qvaltxtInstrumentsInert.Name = "qvaltxtInstrumentsInert";
            this.qvaltxtInstrumentsInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtInstrumentsInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtInstrumentsInert.TabIndex = 7;
            this.qvaltxtInstrumentsInert.TabStop = false;
            // 
            // qvaltxtElectricalsInert
            // 
            this.qvaltxtElectricalsInert.Caption = "";
            this.qvaltxtElectricalsInert.Location = new System.Drawing.Point(304, 88);
            this.qvaltxtElectricalsInert.Margin1 = 15;
            this.qvaltxtElectricalsInert.Margin2 = 90;
            this.qvaltxtElectricalsInert.Name = "qvaltxtElectricalsInert";
            this.qvaltxtElectricalsInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtElectricalsInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtElectricalsInert.TabIndex = 5;
            this.qvaltxtElectricalsInert.TabStop = false;
            // 
            // qvaltxtPipingInert
            // 
            this.qvaltxtPipingInert.Caption = "";
            this.qvaltxtPipingInert.Location = new System.Drawing.Point(304, 64);
            this.qvaltxtPipingInert.Margin1 = 15;
            this.qvaltxtPipingInert.Margin2 = 90;
            this.qvaltxtPipingInert.Name = "qvaltxtPipingInert";
            this.qvaltxtPipingInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtPipingInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtPipingInert.TabIndex = 3;
            this.qvaltxtPipingInert.TabStop = false;
            // 
            // qvaltxtSteelInert
            // 
            this.qvaltxtSteelInert.Caption = "";
            this.qvaltxtSteelInert.Location = new System.Drawing.Point(304, 40);
            this.qvaltxtSteelInert.Margin1 = 15;
            this.qvaltxtSteelInert.Margin2 = 90;
            this.qvaltxtSteelInert.Name = "qvaltxtSteelInert";
            this.qvaltxtSteelInert.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtSteelInert.Size = new System.Drawing.Size(90, 24);
            this.qvaltxtSteelInert.TabIndex = 1;
            this.qvaltxtSteelInert.TabStop = false;
            // 
            // qvaltxtInstrumentsFlush
            // 
            this.qvaltxtInstrumentsFlush.Caption = "Instruments";
            this.qvaltxtInstrumentsFlush.Location = new System.Drawing.Point(16, 112);
            this.qvaltxtInstrumentsFlush.Margin1 = 200;
            this.qvaltxtInstrumentsFlush.Margin2 = 275;
            this.qvaltxtInstrumentsFlush.Name = "qvaltxtInstrumentsFlush";
            this.qvaltxtInstrumentsFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtInstrumentsFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtInstrumentsFlush.TabIndex = 6;
            this.qvaltxtInstrumentsFlush.TabStop = false;
            // 
            // qvaltxtPipingFlush
            // 
            this.qvaltxtPipingFlush.Caption = "Piping";
            this.qvaltxtPipingFlush.Location = new System.Drawing.Point(16, 64);
            this.qvaltxtPipingFlush.Margin1 = 200;
            this.qvaltxtPipingFlush.Margin2 = 275;
            this.qvaltxtPipingFlush.Name = "qvaltxtPipingFlush";
            this.qvaltxtPipingFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtPipingFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtPipingFlush.TabIndex = 2;
            this.qvaltxtPipingFlush.TabStop = false;
            // 
            // qvaltxtOthersFlush
            // 
            this.qvaltxtOthersFlush.Caption = "Others";
            this.qvaltxtOthersFlush.Location = new System.Drawing.Point(16, 136);
            this.qvaltxtOthersFlush.Margin1 = 200;
            this.qvaltxtOthersFlush.Margin2 = 275;
            this.qvaltxtOthersFlush.Name = "qvaltxtOthersFlush";
            this.qvaltxtOthersFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtOthersFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtOthersFlush.TabIndex = 8;
            this.qvaltxtOthersFlush.TabStop = false;
            // 
            // qvaltxtElectricalsFlush
            // 
            this.qvaltxtElectricalsFlush.Caption = "Electricals";
            this.qvaltxtElectricalsFlush.Location = new System.Drawing.Point(16, 88);
            this.qvaltxtElectricalsFlush.Margin1 = 200;
            this.qvaltxtElectricalsFlush.Margin2 = 275;
            this.qvaltxtElectricalsFlush.Name = "qvaltxtElectricalsFlush";
            this.qvaltxtElectricalsFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtElectricalsFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtElectricalsFlush.TabIndex = 4;
            this.qvaltxtElectricalsFlush.TabStop = false;
            // 
            // qvaltxtSteelFlush
            // 
            this.qvaltxtSteelFlush.Caption = "Steel";
            this.qvaltxtSteelFlush.Location = new System.Drawing.Point(16, 40);
            this.qvaltxtSteelFlush.Margin1 = 200;
            this.qvaltxtSteelFlush.Margin2 = 275;
            this.qvaltxtSteelFlush.Name = "qvaltxtSteelFlush";
            this.qvaltxtSteelFlush.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtSteelFlush.Size = new System.Drawing.Size(275, 24);
            this.qvaltxtSteelFlush.TabIndex = 0;
            this.qvaltxtSteelFlush.TabStop = false;
            // 
            // frmTopsideDecommFlush
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(434, 649);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmTopsideDecommFlush";
            this.Text = "Flushing / inerting time";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpEquipment.ResumeLayout(false);
            this.grpMaterials.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion VS Generated code
    }
}
