/*
 * Builds an edit dialog for one WellpadGroup's flowline settings: material per service,
 * insulation, construction type, routing, coating, cathodic protection and installation spreads.
 * InitializeComponent creates and places the controls with every QValue left null.
 * InitializeQValueControls then fills item lists for the combo boxes and binds each control to one
 * entry of the inherited _Properties collection. The OK and Cancel buttons, the main container and
 * the property collection come from the base form, and this class adds only its group boxes and
 * bindings. Bindings exist only when the WellpadGroup constructor is used.
 */
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Presentation.WellpadGroupUI
{
    /// <summary>
    /// Dialog that binds one WellpadGroup's flowline and installation properties to QValue
    /// controls, one control per property key.
    /// </summary>
    public class frmFlowlines : frmQValueComponentExtraInputBase
    {
        /// <summary>
        /// Outer frame for the material and insulation groups, construction type, routing and the
        /// two check boxes; the installation group sits beside it in qvalcntMain, not inside it.
        /// </summary>
        private RalnoTo.Questor.CoreUI.FixedGroupBox grpFlowline;
        private QValueCheckBox qvalchkCoating;
        private QValueComboBox qvalcboFlowlineMaterialProduction;
        private QValueComboBox qvalcboRouting;
        private QValueCheckBox qvalchkCathodic;
        private QValueTextBox qvaltxtInstallationTotalModDemob;
        private GroupBox grpThermalInsulation;
        private QValueTextBox qvaltxtInstallationSpreadCount;
        private GroupBox grpInstallation;
        private QValueComboBox qvalcboInsulationProduction;
        private QValueComboBox qvalcboInsulationWaterInjection;
        private GroupBox grpFlowlineMaterial;
        private QValueComboBox qvalcboFlowlineMaterialGasLift;
        private QValueComboBox qvalcboFlowlineMaterialGasInjection;
        private QValueComboBox qvalcboFlowlineMaterialWaterInjection;
        /// <summary>
        /// Dispose disposes this only when it is not null; InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.Container components;
        private QValueComboBox qvalcboConstructionType;
        /// <summary>
        /// The group being edited, which also becomes the synchronisation target; it stays null
        /// when the parameterless constructor is used.
        /// </summary>
        private RalnoTo.Questor.Domain.Component.WellpadGroup _WellpadGroup;

        /// <summary>
        /// With this constructor no control is bound, so every QValue stays null.
        /// </summary>
        public frmFlowlines()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// The group is handed to the base form first, which runs before this body and so before
        /// any control or binding exists here.
        /// </summary>
        public frmFlowlines(WellpadGroup Component)
            : base(Component)
        {
            InitializeComponent();
            // InitializeQValueControls reads this field, so it has to be set first.
            _WellpadGroup = Component;
            // Must run after InitializeComponent, because the designer code sets every QValue to
            // null and UseEnumeration to false; run earlier, these settings would be overwritten.
            InitializeQValueControls();
        }

        /// <summary>
        /// Disposes the components container only when disposing is true, then always calls the
        /// base implementation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Private Method(s)

        /// <summary>
        /// Each combo box takes three steps (flag, items, value), while check boxes and text boxes
        /// take only a value. For example, qvalcboRouting lists
        /// WellpadGroup.UIFlowlineRoutingTypes() and is bound to the "Flowline_Routing" entry, so
        /// the stored routing is shown against that list.
        /// </summary>
        private void InitializeQValueControls()
        {
            // The synchronisation target is set before any control receives a QValue, so all
            // bindings below refer to the same WellpadGroup.
            this.ComponentForSynchronisation = _WellpadGroup;

            // For each combo, the enumeration flag and item list are set before QValue, so the
            // value is bound last.
            qvalcboFlowlineMaterialProduction.UseEnumeration = true;
            // All four service materials take the same onshore pipeline list built with the same
            // argument, so a change here should be made to all four.
            qvalcboFlowlineMaterialProduction.Items = PipelineSizing.UIMaterialTypesOnshorePipeline(true);
            // The string keys must match the property names held in _Properties exactly.
            qvalcboFlowlineMaterialProduction.QValue = _Properties["Flowline_MaterialProduction"];

            qvalcboFlowlineMaterialWaterInjection.UseEnumeration = true;
            qvalcboFlowlineMaterialWaterInjection.Items = PipelineSizing.UIMaterialTypesOnshorePipeline(true);
            qvalcboFlowlineMaterialWaterInjection.QValue = _Properties["Flowline_MaterialWaterInjection"];

            qvalcboFlowlineMaterialGasInjection.UseEnumeration = true;
            qvalcboFlowlineMaterialGasInjection.Items = PipelineSizing.UIMaterialTypesOnshorePipeline(true);
            qvalcboFlowlineMaterialGasInjection.QValue = _Properties["Flowline_MaterialGasInjection"];

            qvalcboFlowlineMaterialGasLift.UseEnumeration = true;
            qvalcboFlowlineMaterialGasLift.Items = PipelineSizing.UIMaterialTypesOnshorePipeline(true);
            qvalcboFlowlineMaterialGasLift.QValue = _Properties["Flowline_MaterialGasLift"];

            qvalcboInsulationProduction.UseEnumeration = true;
            // Production and water injection insulation take identical options: no insulation
            // material, units shown, the sentence-case foam label.
            qvalcboInsulationProduction.Items = InsulationHandler.UiInsulationSpecificTypes(IncludeInsulationMaterial.No, IncludeUnits.Yes, InsulationPolyurethaneFoamDisplayStringType.PolyurethaneFoamSentenceCase);
            qvalcboInsulationProduction.QValue = _Properties["Flowline_ProductionInsulationSpecificType"];

            qvalcboInsulationWaterInjection.UseEnumeration = true;
            qvalcboInsulationWaterInjection.Items = InsulationHandler.UiInsulationSpecificTypes(IncludeInsulationMaterial.No, IncludeUnits.Yes, InsulationPolyurethaneFoamDisplayStringType.PolyurethaneFoamSentenceCase);
            qvalcboInsulationWaterInjection.QValue = _Properties["Flowline_WaterInjectionInsulationSpecificType"];

            // ConstructionType
            qvalcboConstructionType.UseEnumeration = true;
            // Construction types come from a shared list helper, not from the pipeline sizing or
            // insulation helpers used above.
            qvalcboConstructionType.Items = ListsUI.UIConstructionTypes();
            qvalcboConstructionType.QValue = _Properties["Flowline_Construction"];
            
            // Routing
            qvalcboRouting.UseEnumeration = true;
            // The routing list is read from a static method on the WellpadGroup type, so it does
            // not depend on the _WellpadGroup instance.
            qvalcboRouting.Items = WellpadGroup.UIFlowlineRoutingTypes();
            qvalcboRouting.QValue = _Properties["Flowline_Routing"];

            // Check boxes have no item list or enumeration flag, so binding the value is their
            // only setup.
            qvalchkCoating.QValue = _Properties["Flowline_Coating"];
            qvalchkCathodic.QValue = _Properties["Flowline_CathodicProtection"];

            // Spread count and the per-spread mob/demob time are separate properties; the form
            // binds each to its own text box and does no arithmetic between them.
            qvaltxtInstallationSpreadCount.QValue = _Properties["Flowline_Installation_Count"];
            // Bound to the mob/demob time, which the caption shows as a value per spread,
            // alongside the spread count above.
            qvaltxtInstallationTotalModDemob.QValue = _Properties["Flowline_Installation_MobDemobTime"];
        }
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpFlowline = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.grpFlowlineMaterial = new System.Windows.Forms.GroupBox();
            this.qvalcboFlowlineMaterialGasLift = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboFlowlineMaterialGasInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboFlowlineMaterialWaterInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboFlowlineMaterialProduction = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.grpThermalInsulation = new System.Windows.Forms.GroupBox();
            this.qvalcboInsulationProduction = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboInsulationWaterInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalchkCoating = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalchkCathodic = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcboRouting = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.grpInstallation = new System.Windows.Forms.GroupBox();
            this.qvaltxtInstallationTotalModDemob = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtInstallationSpreadCount = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboConstructionType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpFlowline.SuspendLayout();
            this.grpFlowlineMaterial.SuspendLayout();
            this.grpThermalInsulation.SuspendLayout();
            this.grpInstallation.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpFlowline);
            this.qvalcntMain.Controls.Add(this.grpInstallation);
            this.qvalcntMain.Size = new System.Drawing.Size(334, 425);
            this.qvalcntMain.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 425);
            this.pnlButtons.Size = new System.Drawing.Size(334, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(-14, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(65, 8);
            // 
            // grpFlowline
            // 
            this.grpFlowline.Controls.Add(this.qvalcboConstructionType);
            this.grpFlowline.Controls.Add(this.grpFlowlineMaterial);
            this.grpFlowline.Controls.Add(this.grpThermalInsulation);
            this.grpFlowline.Controls.Add(this.qvalchkCoating);
            this.grpFlowline.Controls.Add(this.qvalchkCathodic);
            this.grpFlowline.Controls.Add(this.qvalcboRouting);
            this.grpFlowline.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpFlowline.Location = new System.Drawing.Point(5, 5);
            this.grpFlowline.Name = "grpFlowline";
            this.grpFlowline.Size = new System.Drawing.Size(323, 324);
            this.grpFlowline.TabIndex = 0;
            this.grpFlowline.TabStop = false;
            this.grpFlowline.Text = "Flowline";
            // 
            // grpFlowlineMaterial
            // 
            this.grpFlowlineMaterial.Controls.Add(this.qvalcboFlowlineMaterialGasLift);
            this.grpFlowlineMaterial.Controls.Add(this.qvalcboFlowlineMaterialGasInjection);
            this.grpFlowlineMaterial.Controls.Add(this.qvalcboFlowlineMaterialWaterInjection);
            this.grpFlowlineMaterial.Controls.Add(this.qvalcboFlowlineMaterialProduction);
            this.grpFlowlineMaterial.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpFlowlineMaterial.Location = new System.Drawing.Point(7, 19);
            this.grpFlowlineMaterial.Name = "grpFlowlineMaterial";
            this.grpFlowlineMaterial.Size = new System.Drawing.Size(308, 130);
            this.grpFlowlineMaterial.TabIndex = 0;
            this.grpFlowlineMaterial.TabStop = false;
            this.grpFlowlineMaterial.Text = "Material";
            // 
            // qvalcboFlowlineMaterialGasLift
            // 
            this.qvalcboFlowlineMaterialGasLift.Caption = "Gas lift";
            this.qvalcboFlowlineMaterialGasLift.Location = new System.Drawing.Point(5, 100);
            this.qvalcboFlowlineMaterialGasLift.Margin1 = 160;
            this.qvalcboFlowlineMaterialGasLift.Margin2 = 292;
            this.qvalcboFlowlineMaterialGasLift.Name = "qvalcboFlowlineMaterialGasLift";
            this.qvalcboFlowlineMaterialGasLift.QValue = null;
            this.qvalcboFlowlineMaterialGasLift.Size = new System.Drawing.Size(300, 21);
            this.qvalcboFlowlineMaterialGasLift.TabIndex = 3;
            this.qvalcboFlowlineMaterialGasLift.UseEnumeration = false;
            // 
            // qvalcboFlowlineMaterialGasInjection
            // 
            this.qvalcboFlowlineMaterialGasInjection.Caption = "Gas injection";
            this.qvalcboFlowlineMaterialGasInjection.Location = new System.Drawing.Point(5, 73);
            this.qvalcboFlowlineMaterialGasInjection.Margin1 = 160;
            this.qvalcboFlowlineMaterialGasInjection.Margin2 = 292;
            this.qvalcboFlowlineMaterialGasInjection.Name = "qvalcboFlowlineMaterialGasInjection";
            this.qvalcboFlowlineMaterialGasInjection.QValue = null;
            this.qvalcboFlowlineMaterialGasInjection.Size = new System.Drawing.Size(300, 21);
            this.qvalcboFlowlineMaterialGasInjection.TabIndex = 2;
            this.qvalcboFlowlineMaterialGasInjection.UseEnumeration = false;
            // 
            // qvalcboFlowlineMaterialWaterInjection
            // 
            this.qvalcboFlowlineMaterialWaterInjection.Caption = "Water injection";
            this.qvalcboFlowlineMaterialWaterInjection.Location = new System.Drawing.Point(5, 46);
            this.qvalcboFlowlineMaterialWaterInjection.Margin1 = 160;
            this.qvalcboFlowlineMaterialWaterInjection.Margin2 = 292;
            this.qvalcboFlowlineMaterialWaterInjection.Name = "qvalcboFlowlineMaterialWaterInjection";
            this.qvalcboFlowlineMaterialWaterInjection.QValue = null;
            this.qvalcboFlowlineMaterialWaterInjection.Size = new System.Drawing.Size(300, 21);
            this.qvalcboFlowlineMaterialWaterInjection.TabIndex = 1;
            this.qvalcboFlowlineMaterialWaterInjection.UseEnumeration = false;
            // 
            // qvalcboFlowlineMaterialProduction
            // 
            this.qvalcboFlowlineMaterialProduction.Caption = "Production";
            this.qvalcboFlowlineMaterialProduction.Location = new System.Drawing.Point(5, 19);
            this.qvalcboFlowlineMaterialProduction.Margin1 = 160;
            this.qvalcboFlowlineMaterialProduction.Margin2 = 292;
            this.qvalcboFlowlineMaterialProduction.Name = "qvalcboFlowlineMaterialProduction";
            this.qvalcboFlowlineMaterialProduction.QValue = null;
            this.qvalcboFlowlineMaterialProduction.Size = new System.Drawing.Size(300, 21);
            this.qvalcboFlowlineMaterialProduction.TabIndex = 0;
            this.qvalcboFlowlineMaterialProduction.UseEnumeration = false;
            // 
            // grpThermalInsulation
            // 
            this.grpThermalInsulation.Controls.Add(this.qvalcboInsulationProduction);
            this.grpThermalInsulation.Controls.Add(this.qvalcboInsulationWaterInjection);
            this.grpThermalInsulation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpThermalInsulation.Location = new System.Drawing.Point(7, 155);
            this.grpThermalInsulation.Name = "grpThermalInsulation";
            this.grpThermalInsulation.Size = new System.Drawing.Size(308, 76);
            this.grpThermalInsulation.TabIndex = 1;
            this.grpThermalInsulation.TabStop = false;
            this.grpThermalInsulation.Text = "Thermal insulation U value";
            // 
            // qvalcboInsulationProduction
            // 
            this.qvalcboInsulationProduction.Caption = "Production/test";
            this.qvalcboInsulationProduction.Location = new System.Drawing.Point(4, 16);
            this.qvalcboInsulationProduction.Margin1 = 160;
            this.qvalcboInsulationProduction.Margin2 = 292;
            this.qvalcboInsulationProduction.Name = "qvalcboInsulationProduction";
            this.qvalcboInsulationProduction.QValue = null;
            this.qvalcboInsulationProduction.Size = new System.Drawing.Size(300, 24);
            this.qvalcboInsulationProduction.TabIndex = 0;
            this.qvalcboInsulationProduction.UseEnumeration = false;
            // 
            // qvalcboInsulationWaterInjection
            // 
            this.qvalcboInsulationWaterInjection.Caption = "Water injection";
            this.qvalcboInsulationWaterInjection.Location = new System.Drawing.Point(4, 44);
            this.qvalcboInsulationWaterInjection.Margin1 = 160;
            this.qvalcboInsulationWaterInjection.Margin2 = 292;
            this.qvalcboInsulationWaterInjection.Name = "qvalcboInsulationWaterInjection";
            this.qvalcboInsulationWaterInjection.QValue = null;
            this.qvalcboInsulationWaterInjection.Size = new System.Drawing.Size(300, 24);
            this.qvalcboInsulationWaterInjection.TabIndex = 1;
            this.qvalcboInsulationWaterInjection.UseEnumeration = false;
            // 
            // qvalchkCoating
            // 
            this.qvalchkCoating.Caption = "Coating";
            this.qvalchkCoating.Location = new System.Drawing.Point(11, 297);
            this.qvalchkCoating.Name = "qvalchkCoating";
            this.qvalchkCoating.QValue = null;
            this.qvalchkCoating.Size = new System.Drawing.Size(116, 20);
            this.qvalchkCoating.TabIndex = 4;
            // 
            // qvalchkCathodic
            // 
            this.qvalchkCathodic.Caption = "Cathodic protection";
            this.qvalchkCathodic.Location = new System.Drawing.Point(175, 297);
            this.qvalchkCathodic.Name = "qvalchkCathodic";
            this.qvalchkCathodic.QValue = null;
            this.qvalchkCathodic.Size = new System.Drawing.Size(138, 20);
            this.qvalchkCathodic.TabIndex = 5;
            // 
            // qvalcboRouting
            // 
            this.qvalcboRouting.Caption = "Routing";
            this.qvalcboRouting.Location = new System.Drawing.Point(11, 265);
            this.qvalcboRouting.Margin1 = 160;
            this.qvalcboRouting.Margin2 = 292;
            this.qvalcboRouting.Name = "qvalcboRouting";
            this.qvalcboRouting.QValue = null;
            this.qvalcboRouting.Size = new System.Drawing.Size(300, 24);
            this.qvalcboRouting.TabIndex = 3;
            this.qvalcboRouting.UseEnumeration = false;
            // 
            // grpInstallation
            // 
            this.grpInstallation.Controls.Add(this.qvaltxtInstallationTotalModDemob);
            this.grpInstallation.Controls.Add(this.qvaltxtInstallationSpreadCount);
            this.grpInstallation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpInstallation.Location = new System.Drawing.Point(5, 335);
            this.grpInstallation.Name = "grpInstallation";
            this.grpInstallation.Size = new System.Drawing.Size(323, 80);
            this.grpInstallation.TabIndex = 1;
            this.grpInstallation.TabStop = false;
            this.grpInstallation.Text = "Installation";
            // 
            // qvaltxtInstallationTotalModDemob
            // 
            this.qvaltxtInstallationTotalModDemob.Caption = "Mob / demob per spread";
            this.qvaltxtInstallationTotalModDemob.Location = new System.Drawing.Point(12, 48);
            this.qvaltxtInstallationTotalModDemob.Margin1 = 160;
            this.qvaltxtInstallationTotalModDemob.Margin2 = 237;
            this.qvaltxtInstallationTotalModDemob.Name = "qvaltxtInstallationTotalModDemob";
            this.qvaltxtInstallationTotalModDemob.QValue = null;
            this.qvaltxtInstallationTotalModDemob.Size = new System.Drawing.Size(300, 24);
            this.qvaltxtInstallationTotalModDemob.TabIndex = 1;
            // 
            // qvaltxtInstallationSpreadCount
            // 
            this.qvaltxtInstallationSpreadCount.Caption = "Number of spreads";
            this.qvaltxtInstallationSpreadCount.Location = new System.Drawing.Point(12, 20);
            this.qvaltxtInstallationSpreadCount.Margin1 = 160;
            this.qvaltxtInstallationSpreadCount.Margin2 = 237;
            this.qvaltxtInstallationSpreadCount.Name = "qvaltxtInstallationSpreadCount";
            this.qvaltxtInstallationSpreadCount.QValue = null;
            this.qvaltxtInstallationSpreadCount.Size = new System.Drawing.Size(300, 24);
            this.qvaltxtInstallationSpreadCount.TabIndex = 0;
            // 
            // qvalcboConstructionType
            // 
            this.qvalcboConstructionType.Caption = "Construction type";
            this.qvalcboConstructionType.Location = new System.Drawing.Point(11, 237);
            this.qvalcboConstructionType.Margin1 = 160;
            this.qvalcboConstructionType.Margin2 = 292;
            this.qvalcboConstructionType.Name = "qvalcboConstructionType";
            this.qvalcboConstructionType.QValue = null;
            this.qvalcboConstructionType.Size = new System.Drawing.Size(300, 24);
            this.qvalcboConstructionType.TabIndex = 2;
            this.qvalcboConstructionType.UseEnumeration = false;
            // 
            // frmFlowlines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(334, 463);
            this.Name = "frmFlowlines";
            this.Text = "Flowlines";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpFlowline.ResumeLayout(false);
            this.grpFlowlineMaterial.ResumeLayout(false);
            this.grpThermalInsulation.ResumeLayout(false);
            this.grpInstallation.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
