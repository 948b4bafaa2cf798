/*
 * A Windows Forms dialog for viewing and editing the decommissioning weights of a topside, grouped
 * as equipment weights, material weights and a read-only total. The public constructor builds the
 * layout, keeps the sub-component under two types, and binds each text box to a named entry of the
 * engine's property collection. The base class gets the sub-component, its parent topside and the
 * component to synchronise with.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
    using CoreUI;

    public class frmTopsideDecommWeights : frmQValueDecommSubComponentBase
    {
        #region Member Properties / Fields

        private readonly TopsideDecommWeights _decommWeights;
        /// <summary>
        /// The same object as _decommWeights, held as IQDecommTechnicalEngine so its Properties
        /// collection can be read for binding.
        /// </summary>
        private readonly IQDecommTechnicalEngine _decommWeightsTE;

        private GroupBox grpEquipment;
        private QValueTextBox qvaltxtWellhead;
        private QValueTextBox qvaltxtOilProcessing;
        private QValueTextBox qvaltxtOilExport;
        private GroupBox grpMaterials;
        private QValueTextBox qvaltxtOthers;
        private QValueTextBox qvaltxtElectricals;
        private QValueTextBox qvaltxtSteel;
        private QValueTextBox qvaltxtGasProcessing;
        private QValueTextBox qvaltxtGasCompression;
        private QValueTextBox qvaltxtGasCompressionInjLift;
        private QValueTextBox qvaltxtWaterInjection;
        private QValueTextBox qvaltxtPiping;
        private QValueTextBox qvaltxtInstruments;
        private QValueTextBox qvaltxtDrilling;
        private QValueTextBox qvaltxtQuarters;
        private QValueTextBox qvaltxtBlastWall;
        private QValueTextBox qvaltxtUtilities;
        private QValueTextBox qvaltxtCommsControl;
        private QValueTextBox qvaltxtPower;
        private QValueTextBox qvaltxtFlare;
        private GroupBox grpTotal;
        private QValueTextBox qvaltxtTopsideWeight;
        private QValueTextBox qvaltxtFacilitiesForSubsea;
        private QValueTextBox qvaltxtElectricalBuildings;
        private readonly Container components = null;
        #endregion

        #region Constructor / Dispose

        /// <summary>
        /// Builds only the layout. Both fields stay null and no values are bound.
        /// </summary>
        private frmTopsideDecommWeights()
        {
            InitializeComponent();
        }

        public frmTopsideDecommWeights(TopsideDecommWeights subComponent, Topside component)
            : base(subComponent, component)
        {
            InitializeComponent();

            _decommWeights = subComponent;
            _decommWeightsTE = subComponent;

            // Binding has to come after InitializeComponent, because the text boxes are created
            // there.
            InitializeQValueControls();

            // Right-aligns Cancel with the equipment group's right edge (8 + 336 = 344) and places
            // OK 8 pixels to its left.
            cmdCancel.Left = grpEquipment.Right - cmdCancel.Width;
            cmdOK.Left = cmdCancel.Left - cmdOK.Width - 8;

            HelpTopic = SchematicHelp.TopsideDecommissioningWeights;
        }

        /// <summary>
        /// Disposes the container only on explicit disposal, then lets the base form release its
        /// resources.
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

        #region User Methods

        private void InitializeQValueControls()
        {
            // Tells the base class which component to synchronise with.
            ComponentForSynchronisation = _decommWeights;

            // Each text box is bound to the collection entry under a fixed string key, so these
            // keys must match the property names the engine defines.
            QProperties properties = _decommWeightsTE.Properties;
            qvaltxtWellhead.QValue = properties["WellheadWeight"];
            qvaltxtOilProcessing.QValue = properties["OilProcessingWeight"];
            qvaltxtOilExport.QValue = properties["OilExportWeight"];
            qvaltxtGasProcessing.QValue = properties["GasProcessingWeight"];
            qvaltxtGasCompression.QValue = properties["GasCompressionWeight"];
            qvaltxtGasCompressionInjLift.QValue = properties["GasCompressionInjLiftWeight"];
            qvaltxtWaterInjection.QValue = properties["WaterInjectionWeight"];
            qvaltxtCommsControl.QValue = properties["CommsControlWeight"];
            qvaltxtDrilling.QValue = properties["DrillingWeight"];
            qvaltxtQuarters.QValue = properties["QuartersWeight"];
            qvaltxtBlastWall.QValue = properties["BlastWallWeight"];
            qvaltxtUtilities.QValue = properties["UtilitiesWeight"];
            qvaltxtFlare.QValue = properties["FlareWeight"];
            qvaltxtPower.QValue = properties["PowerWeight"];
            qvaltxtFacilitiesForSubsea.QValue = properties["FacilitiesForSubseaWeight"];
            qvaltxtElectricalBuildings.QValue = properties["ElectricalBuildingsWeight"];

            // Material weights use the Mat-prefixed keys.
            qvaltxtSteel.QValue = properties["MatSteelWeight"];
            qvaltxtPiping.QValue = properties["MatPipingWeight"];
            qvaltxtElectricals.QValue = properties["MatElecWeight"];
            qvaltxtInstruments.QValue = properties["MatInstrumentWeight"];
            qvaltxtOthers.QValue = properties["MatOthersWeight"];
            // TotalWeight is shown in a box set ReadOnly in the layout, so it can be viewed but
            // not edited.
            qvaltxtTopsideWeight.QValue = properties["TotalWeight"];
        }

        /// <summary>
        /// qvalcntMain, pnlButtons, cmdOK and cmdCancel are inherited and only resized here. The
        /// three groups stack at y = 8, 418 and 564, and the rows inside each group sit 24 pixels
        /// apart.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEquipment = new System.Windows.Forms.GroupBox();
            this.qvaltxtFacilitiesForSubsea = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtElectricalBuildings = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtFlare = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtUtilities = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBlastWall = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtQuarters = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDrilling = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtCommsControl = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWaterInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasCompressionInjLift = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasCompression = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasProcessing = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOilExport = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOilProcessing = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWellhead = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpMaterials = new System.Windows.Forms.GroupBox();
            this.qvaltxtInstruments = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPiping = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOthers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtElectricals = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtSteel = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpTotal = new System.Windows.Forms.GroupBox();
            this.qvaltxtTopsideWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpEquipment.SuspendLayout();
            this.grpMaterials.SuspendLayout();
            this.grpTotal.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpMaterials);
            this.qvalcntMain.Controls.Add(this.grpEquipment);
            this.qvalcntMain.Controls.Add(this.grpTotal);
            this.qvalcntMain.Size = new System.Drawing.Size(350, 621);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 621);
            this.pnlButtons.Size = new System.Drawing.Size(350, 38);
            this.pnlButtons.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(190, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(270, 8);
            // 
            // grpEquipment
            // 
            this.grpEquipment.Controls.Add(this.qvaltxtFacilitiesForSubsea);
            this.grpEquipment.Controls.Add(this.qvaltxtElectricalBuildings);
            this.grpEquipment.Controls.Add(this.qvaltxtFlare);
            this.grpEquipment.Controls.Add(this.qvaltxtPower);
            this.grpEquipment.Controls.Add(this.qvaltxtUtilities);
            this.grpEquipment.Controls.Add(this.qvaltxtBlastWall);
            this.grpEquipment.Controls.Add(this.qvaltxtQuarters);
            this.grpEquipment.Controls.Add(this.qvaltxtDrilling);
            this.grpEquipment.Controls.Add(this.qvaltxtCommsControl);
            this.grpEquipment.Controls.Add(this.qvaltxtWaterInjection);
            this.grpEquipment.Controls.Add(this.qvaltxtGasCompressionInjLift);
            this.grpEquipment.Controls.Add(this.qvaltxtGasCompression);
            this.grpEquipment.Controls.Add(this.qvaltxtGasProcessing);
            this.grpEquipment.Controls.Add(this.qvaltxtOilExport);
            this.grpEquipment.Controls.Add(this.qvaltxtOilProcessing);
            this.grpEquipment.Controls.Add(this.qvaltxtWellhead);
            this.grpEquipment.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpEquipment.Location = new System.Drawing.Point(8, 8);
            this.grpEquipment.Name = "grpEquipment";
            this.grpEquipment.Size = new System.Drawing.Size(336, 404);
            this.grpEquipment.TabIndex = 0;
            this.grpEquipment.TabStop = false;
            this.grpEquipment.Text = "Equipment weights";
            // 
            // qvaltxtFacilitiesForSubsea
            // 
            this.qvaltxtFacilitiesForSubsea.Caption = "Facilities for subsea";
            this.qvaltxtFacilitiesForSubsea.Location = new System.Drawing.Point(16, 352);
            this.qvaltxtFacilitiesForSubsea.Margin1 = 200;
            this.qvaltxtFacilitiesForSubsea.Margin2 = 275;
            this.qvaltxtFacilitiesForSubsea.Name = "qvaltxtFacilitiesForSubsea";
            this.qvaltxtFacilitiesForSubsea.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtFacilitiesForSubsea.TabIndex = 14;
            this.qvaltxtFacilitiesForSubsea.TabStop = false;
            // 
            // qvaltxtElectricalBuildings
            // 
            this.qvaltxtElectricalBuildings.Caption = "Electrical buildings";
            this.qvaltxtElectricalBuildings.Location = new System.Drawing.Point(16, 376);
            this.qvaltxtElectricalBuildings.Margin1 = 200;
            this.qvaltxtElectricalBuildings.Margin2 = 275;
            this.qvaltxtElectricalBuildings.Name = "qvaltxtElectricalBuildings";
            this.qvaltxtElectricalBuildings.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtElectricalBuildings.TabIndex = 15;
            this.qvaltxtElectricalBuildings.TabStop = false;
            // 
            // qvaltxtFlare
            // 
            this.qvaltxtFlare.Caption = "Flare structure";
            this.qvaltxtFlare.Location = new System.Drawing.Point(16, 304);
            this.qvaltxtFlare.Margin1 = 200;
            this.qvaltxtFlare.Margin2 = 275;
            this.qvaltxtFlare.Name = "qvaltxtFlare";
            this.qvaltxtFlare.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtFlare.TabIndex = 12;
            this.qvaltxtFlare.TabStop = false;
            // 
            // qvaltxtPower
            // 
            this.qvaltxtPower.Caption = "Power";
            this.qvaltxtPower.Location = new System.Drawing.Point(16, 328);
            this.qvaltxtPower.Margin1 = 200;
            this.qvaltxtPower.Margin2 = 275;
            this.qvaltxtPower.Name = "qvaltxtPower";
            this.qvaltxtPower.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtPower.TabIndex = 13;
            this.qvaltxtPower.TabStop = false;
            // 
            // qvaltxtUtilities
            // 
            this.qvaltxtUtilities.Caption = "Process utilities";
            this.qvaltxtUtilities.Location = new System.Drawing.Point(16, 280);
            this.qvaltxtUtilities.Margin1 = 200;
            this.qvaltxtUtilities.Margin2 = 275;
            this.qvaltxtUtilities.Name = "qvaltxtUtilities";
            this.qvaltxtUtilities.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtUtilities.TabIndex = 11;
            this.qvaltxtUtilities.TabStop = false;
            // 
            // qvaltxtBlastWall
            // 
            this.qvaltxtBlastWall.Caption = "Blast wall";
            this.qvaltxtBlastWall.Location = new System.Drawing.Point(16, 256);
            this.qvaltxtBlastWall.Margin1 = 200;
            this.qvaltxtBlastWall.Margin2 = 275;
            this.qvaltxtBlastWall.Name = "qvaltxtBlastWall";
            this.qvaltxtBlastWall.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtBlastWall.TabIndex = 10;
            this.qvaltxtBlastWall.TabStop = false;
            // 
            // qvaltxtQuarters
            // 
            this.qvaltxtQuarters.Caption = "Quarters and helideck";
            this.qvaltxtQuarters.Location = new System.Drawing.Point(16, 232);
            this.qvaltxtQuarters.Margin1 = 200;
            this.qvaltxtQuarters.Margin2 = 275;
            this.qvaltxtQuarters.Name = "qvaltxtQuarters";
            this.qvaltxtQuarters.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtQuarters.TabIndex = 9;
            this.qvaltxtQuarters.TabStop = false;
            // 
            // qvaltxtDrilling
            // 
            this.qvaltxtDrilling.Caption = "Drilling facilities";
            this.qvaltxtDrilling.Location = new System.Drawing.Point(16, 208);
            this.qvaltxtDrilling.Margin1 = 200;
            this.qvaltxtDrilling.Margin2 = 275;
            this.qvaltxtDrilling.Name = "qvaltxtDrilling";
            this.qvaltxtDrilling.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtDrilling.TabIndex = 8;
            this.qvaltxtDrilling.TabStop = false;
            // 
            // qvaltxtCommsControl
            // 
            this.qvaltxtCommsControl.Caption = "Control and communications";
            this.qvaltxtCommsControl.Location = new System.Drawing.Point(16, 184);
            this.qvaltxtCommsControl.Margin1 = 200;
            this.qvaltxtCommsControl.Margin2 = 275;
            this.qvaltxtCommsControl.Name = "qvaltxtCommsControl";
            this.qvaltxtCommsControl.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtCommsControl.TabIndex = 7;
            this.qvaltxtCommsControl.TabStop = false;
            // 
            // qvaltxtWaterInjection
            // 
            this.qvaltxtWaterInjection.Caption = "Water injection";
            this.qvaltxtWaterInjection.Location = new System.Drawing.Point(16, 160);
            this.qvaltxtWaterInjection.Margin1 = 200;
            this.qvaltxtWaterInjection.Margin2 = 275;
            this.qvaltxtWaterInjection.Name = "qvaltxtWaterInjection";
            this.qvaltxtWaterInjection.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtWaterInjection.TabIndex = 6;
            this.qvaltxtWaterInjection.TabStop = false;
            // 
            // qvaltxtGasCompressionInjLift
            // 
            this.qvaltxtGasCompressionInjLift.Caption = "Gas compression (injection / lift)";
            this.qvaltxtGasCompressionInjLift.Location = new System.Drawing.Point(16, 136);
            this.qvaltxtGasCompressionInjLift.Margin1 = 200;
            this.qvaltxtGasCompressionInjLift.Margin2 = 275;
            this.qvaltxtGasCompressionInjLift.Name = "qvaltxtGasCompressionInjLift";
            this.qvaltxtGasCompressionInjLift.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtGasCompressionInjLift.TabIndex = 5;
            this.qvaltxtGasCompressionInjLift.TabStop = false;
            // 
            // qvaltxtGasCompression
            // 
            this.qvaltxtGasCompression.Caption = "Gas compression (export / flash)";
            this.qvaltxtGasCompression.Location = new System.Drawing.Point(16, 112);
            this.qvaltxtGasCompression.Margin1 = 200;
            this.qvaltxtGasCompression.Margin2 = 275;
            this.qvaltxtGasCompression.Name = "qvaltxtGasCompression";
            this.qvaltxtGasCompression.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtGasCompression.TabIndex = 4;
            this.qvaltxtGasCompression.TabStop = false;
            // 
            // qvaltxtGasProcessing
            // 
            this.qvaltxtGasProcessing.Caption = "Gas processing";
            this.qvaltxtGasProcessing.Location = new System.Drawing.Point(16, 88);
            this.qvaltxtGasProcessing.Margin1 = 200;
            this.qvaltxtGasProcessing.Margin2 = 275;
            this.qvaltxtGasProcessing.Name = "qvaltxtGasProcessing";
            this.qvaltxtGasProcessing.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtGasProcessing.TabIndex = 3;
            this.qvaltxtGasProcessing.TabStop = false;
            // 
            // qvaltxtOilExport
            // 
            this.qvaltxtOilExport.Caption = "Oil export";
            this.qvaltxtOilExport.Location = new System.Drawing.Point(16, 64);
            this.qvaltxtOilExport.Margin1 = 200;
            this.qvaltxtOilExport.Margin2 = 275;
            this.qvaltxtOilExport.Name = "qvaltxtOilExport";
            this.qvaltxtOilExport.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtOilExport.TabIndex = 2;
            this.qvaltxtOilExport.TabStop = false;
            // 
            // qvaltxtOilProcessing
            // 
            this.qvaltxtOilProcessing.Caption = "Oil processing";
            this.qvaltxtOilProcessing.Location = new System.Drawing.Point(16, 40);
            this.qvaltxtOilProcessing.Margin1 = 200;
            this.qvaltxtOilProcessing.Margin2 = 275;
            this.qvaltxtOilProcessing.Name = "qvaltxtOilProcessing";
            this.qvaltxtOilProcessing.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtOilProcessing.TabIndex = 1;
            this.qvaltxtOilProcessing.TabStop = false;
            // 
            // qvaltxtWellhead
            // 
            this.qvaltxtWellhead.Caption = "Manifolding";
            this.qvaltxtWellhead.Location = new System.Drawing.Point(16, 16);
            this.qvaltxtWellhead.Margin1 = 200;
            this.qvaltxtWellhead.Margin2 = 275;
            this.qvaltxtWellhead.Name = "qvaltxtWellhead";
            this.qvaltxtWellhead.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtWellhead.TabIndex = 0;
            this.qvaltxtWellhead.TabStop = false;
            // 
            // grpMaterials
            // 
            this.grpMaterials.Controls.Add(this.qvaltxtInstruments);
            this.grpMaterials.Controls.Add(this.qvaltxtPiping);
            this.grpMaterials.Controls.Add(this.qvaltxtOthers);
            this.grpMaterials.Controls.Add(this.qvaltxtElectricals);
            this.grpMaterials.Controls.Add(this.qvaltxtSteel);
            this.grpMaterials.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpMaterials.Location = new System.Drawing.Point(8, 418);
            this.grpMaterials.Name = "grpMaterials";
            this.grpMaterials.Size = new System.Drawing.Size(336, 140);
            this.grpMaterials.TabIndex = 1;
            this.grpMaterials.TabStop = false;
            this.grpMaterials.Text = "Material weights";
            // 
            // qvaltxtInstruments
            // 
            this.qvaltxtInstruments.Caption = "Instruments";
            this.qvaltxtInstruments.Location = new System.Drawing.Point(16, 88);
            this.qvaltxtInstruments.Margin1 = 200;
            this.qvaltxtInstruments.Margin2 = 275;
            this.qvaltxtInstruments.Name = "qvaltxtInstruments";
            this.qvaltxtInstruments.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtInstruments.TabIndex = 3;
            this.qvaltxtInstruments.TabStop = false;
            // 
            // qvaltxtPiping
            // 
            this.qvaltxtPiping.Caption = "Piping";
            this.qvaltxtPiping.Location = new System.Drawing.Point(16, 40);
            this.qvaltxtPiping.Margin1 = 200;
            this.qvaltxtPiping.Margin2 = 275;
            this.qvaltxtPiping.Name = "qvaltxtPiping";
            this.qvaltxtPiping.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtPiping.TabIndex = 1;
            this.qvaltxtPiping.TabStop = false;
            // 
            // qvaltxtOthers
            // 
            this.qvaltxtOthers.Caption = "Others";
            this.qvaltxtOthers.Location = new System.Drawing.Point(16, 112);
            this.qvaltxtOthers.Margin1 = 200;
            this.qvaltxtOthers.Margin2 = 275;
            this.qvaltxtOthers.Name = "qvaltxtOthers";
            this.qvaltxtOthers.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtOthers.TabIndex = 4;
            this.qvaltxtOthers.TabStop = false;
            // 
            // qvaltxtElectricals
            // 
            this.qvaltxtElectricals.Caption = "Electricals";
            this.qvaltxtElectricals.Location = new System.Drawing.Point(16, 64);
            this.qvaltxtElectricals.Margin1 = 200;
            this.qvaltxtElectricals.Margin2 = 275;
            this.qvaltxtElectricals.Name = "qvaltxtElectricals";
            this.qvaltxtElectricals.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtElectricals.TabIndex = 2;
            this.qvaltxtElectricals.TabStop = false;
            // 
            // qvaltxtSteel
            // 
            this.qvaltxtSteel.Caption = "Steel";
            this.qvaltxtSteel.Location = new System.Drawing.Point(16, 16);
            this.qvaltxtSteel.Margin1 = 200;
            this.qvaltxtSteel.Margin2 = 275;
            this.qvaltxtSteel.Name = "qvaltxtSteel";
            this.qvaltxtSteel.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtSteel.TabIndex = 0;
            this.qvaltxtSteel.TabStop = false;
            // 
            // grpTotal
            // 
            this.grpTotal.Controls.Add(this.qvaltxtTopsideWeight);
            this.grpTotal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpTotal.Location = new System.Drawing.Point(8, 564);
            this.grpTotal.Name = "grpTotal";
            this.grpTotal.Size = new System.Drawing.Size(336, 48);
            this.grpTotal.TabIndex = 2;
            this.grpTotal.TabStop = false;
            this.grpTotal.Text = "Total";
            // 
            // qvaltxtTopsideWeight
            // 
            this.qvaltxtTopsideWeight.Caption = "Topsides weight";
            this.qvaltxtTopsideWeight.Location = new System.Drawing.Point(16, 18);
            this.qvaltxtTopsideWeight.Margin1 = 200;
            this.qvaltxtTopsideWeight.Margin2 = 275;
            this.qvaltxtTopsideWeight.Name = "qvaltxtTopsideWeight";
            this.qvaltxtTopsideWeight.ReadOnly = true;
            this.qvaltxtTopsideWeight.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtTopsideWeight.TabIndex = 0;
            this.qvaltxtTopsideWeight.TabStop = false;
            // 
            // frmTopsideDecommWeights
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(350, 659);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmTopsideDecommWeights";
            this.Text = "Weights";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpEquipment.ResumeLayout(false);
            this.grpMaterials.ResumeLayout(false);
            this.grpTotal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
