/*
 * A Windows Forms dialog for editing a pipeline's decommissioning inputs, bound to named entries
 * of the engine's property collection. The constructor checks the component type, builds the
 * layout, then binds each control to a property. Edits and unlocks are raised by qvalcntMain and
 * go through the two handlers. Each handler first reacts to a change of insulation material, then
 * reruns Calculate, then refreshes the controls. _Pipeline and _PipelineDecommTE hold the same
 * object, so the form and the engine always see the same state.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Summary description for frmPipelineDecommDetails.
    /// </summary>
    public class frmPipelineDecommDetails : frmQValueComponentExtraInputBase
    {
        #region Fields

        /// <summary>
        /// The pipeline.
        /// </summary>
        private Pipeline _Pipeline;

        /// <summary>
        /// The pipeline decommissioning technical engine.
        /// </summary>
        private IQDecommTechnicalEngine _PipelineDecommTE;
      
        /// <summary>
        /// Group box general specification.
        /// </summary>
        private GroupBox gbSpecification;

        /// <summary>
        /// Insulation material.
        /// </summary>
        private QValueComboBox qvalcboInsulationGeneralType;
      
        /// <summary>
        /// Group box for how the pipeline is installed.
        /// </summary>
        private GroupBox gbInstallation;

        /// <summary>
        /// Checks if pipeline is used for shore approach.
        /// </summary>
        private QValueCheckBox qvalchkShoreApproach;

        /// <summary>
        /// The buried length. 
        /// </summary>
        private QValueTextBox qvaltxtBuriedLength;
      
        /// <summary>
        /// The number of crossings.
        /// </summary>
        private QValueTextBox qvaltxtCrossings;
        
        /// <summary>
        /// Group box for pipeline dimensions.
        /// </summary>
        private GroupBox gbDimensions;

        /// <summary>
        /// Wall thickness.
        /// </summary>
        private QValueTextBox qvaltxtWallThickness;

        /// <summary>
        /// Diameter.
        /// </summary>
        private DiameterQValueComboBox qvalcboDiameter;

        /// <summary>
        /// The length.
        /// </summary>
        private QValueTextBox qvaltxtLength;

        /// <summary>
        /// This is a group box. It renders a border around other controls.
        /// </summary>
        private GroupBox grpPipeline;

        /// <summary>
        /// The material.
        /// </summary>
        private QValueComboBox qvalcboMaterial;

        /// <summary>
        /// Checks if the pipeline uses buckle arrestors.
        /// </summary>
        private QValueCheckBox qvalchkBuckleArrestor;

        /// <summary>
        /// Flow type.
        /// </summary>
        private QValueComboBox qvalcboFlowType;
        
        /// <summary>
        /// The heat transfer coefficient value in the insulation.
        /// </summary>
        private QValueComboBox qvalcboInsulationHeatTransferCoefficient;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components;
        
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the component to be edited.
        /// </summary>
        public Pipeline Pipeline
        {
            get { return _Pipeline; }
            set
            {
                _Pipeline = value;
                // The same Pipeline object is stored a second time through its engine interface,
                // so Calculate and Properties act on the component being edited.
                _PipelineDecommTE = value;
              
                // Assigning null clears both references but leaves the controls bound to their
                // previous values.
                if (value != null)
                {
                    this.InitializeQValueControls();
                }
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public frmPipelineDecommDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor with input component.
        /// </summary>
        /// <param name="component">Component.</param>
        public frmPipelineDecommDetails(QFieldDevComponent component)
            : base(component)
        {
            // The type check runs after the base constructor has already received the component,
            // and the form is not built if it fails.
            if (component.ComponentType != ComponentType.PIPELINE)
            {
                throw new ArgumentException("Component is not a pipeline.");
            }
            // The layout must exist before the Pipeline setter runs, because binding writes into
            // the controls it creates.
            InitializeComponent();
            Pipeline = component as Pipeline;
            this.InitializeQValueControls();
        }

        #endregion

        #region Private methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose(); // delete objects that are IDisposable
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds every input control to its named engine property, and is rerun in full whenever a
        /// value is unlocked.
        /// </summary>
        private void InitializeQValueControls()
        {
            QProperties properties = _PipelineDecommTE.Properties;
            // The main container's synchronisation component is cleared before the controls are
            // rebound.
            this.qvalcntMain.ComponentForSynchronisation = null;

            // Flow type
            ListDictionary flowTypes = Pipeline.UIDecommFlowTypes();
            QValue flowType = properties.Items("DecommFlowType");
            // UseEnumeration is set before Items and QValue, so the list and the bound value are
            // read in enumeration mode.
            this.qvalcboFlowType.UseEnumeration = true; // ensure default is blank option
            this.qvalcboFlowType.Items = flowTypes;
            this.qvalcboFlowType.QValue = flowType;
            this.qvaltxtLength.QValue = properties.Items("PipelineLength");

            // The diameter options come from the pipeline itself rather than a fixed list, so they
            // are refreshed through this shared helper.
            this.UpdateDiameterComboBox();

            this.qvaltxtWallThickness.QValue = properties.Items("WallThickness");

            // material
            ListDictionary materials
                = RalnoTo.Questor.Domain.Component.PipeSize.PipelineSizing.UIMaterialTypesOffshorePipeline();
            QValue material = properties.Items("Material");
            this.qvalcboMaterial.UseEnumeration = true; // ensure default is blank option
            this.qvalcboMaterial.Items = materials;
            this.qvalcboMaterial.QValue = material;

            this.qvaltxtCrossings.QValue = properties.Items("NumberOfCrossings");
            this.qvaltxtBuriedLength.QValue = properties.Items("BuriedLength");
            this.qvalchkBuckleArrestor.QValue = properties.Items("BuckleArrestors");
            this.qvalcboInsulationGeneralType.UseEnumeration = true; // ensure default is blank option
            this.qvalcboInsulationGeneralType.QValue = properties["InsulationGeneralType"];

            // This call must follow the binding of the insulation material, because it reads that
            // control's current value to choose the U value options.
            this.SetupHeatTransferCoefficientComboBox();
            
            this.qvalchkShoreApproach.QValue = properties.Items("ShoreApproach");
        }

        /// <summary>
        /// Rebinds the diameter combo to the current DecommDiameterList together with the
        /// "Diameter" property. The list is re-read on every call, so it reflects the latest
        /// calculation.
        /// </summary>
        private void UpdateDiameterComboBox()
        {
            this.qvalcboDiameter.Initialize(
                _Pipeline.DecommDiameterList,
                _PipelineDecommTE.Properties["Diameter"]);
        }

        /// <summary>
        /// Rebuilds the U value options for the selected insulation material, then rebinds the
        /// coefficient property.
        /// </summary>
        private void SetupHeatTransferCoefficientComboBox()
        {
            QProperties properties = _PipelineDecommTE.Properties;
            // The combo's integer value is cast to InsulationGeneralType, so the combo's items
            // must use that enum's integer values.
            var generalInsulationType = (InsulationGeneralType)this.qvalcboInsulationGeneralType.QValue.ToInt();
            var heatTransferCoefficient = properties["InsulationHeatTransferCoefficient"];

            // The options depend on both the material and the unit ID of the coefficient property,
            // so the offered values match the unit the property is shown in.
            this.qvalcboInsulationHeatTransferCoefficient.Items
                = InsulationHandler.UiInsulationHeatTransferCoefficientValues(
                    generalInsulationType,
                    heatTransferCoefficient.QUnit.ID);
            // Shows values to two decimal places, so a coefficient of 3.456 displays as 3.46.
            this.qvalcboInsulationHeatTransferCoefficient.Precision = new Precision(QPrecisionType.DecimalPlaces, 2);
            this.qvalcboInsulationHeatTransferCoefficient.QValue = properties["InsulationHeatTransferCoefficient"];
        }

        #endregion

        #region Component code

        /// <summary>
        /// Builds the layout. It also wires qvalcntMain's ValueChanged and LockStatusChanged
        /// events, which are the only paths by which edits reach the engine here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbSpecification = new System.Windows.Forms.GroupBox();
            this.qvalcboInsulationHeatTransferCoefficient = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboInsulationGeneralType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.gbInstallation = new System.Windows.Forms.GroupBox();
            this.qvalchkShoreApproach = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvaltxtBuriedLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtCrossings = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.gbDimensions = new System.Windows.Forms.GroupBox();
            this.qvalcboDiameter = new RalnoTo.Questor.Presentation.QValueControls.DiameterQValueComboBox();
            this.qvaltxtWallThickness = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpPipeline = new System.Windows.Forms.GroupBox();
            this.qvalcboMaterial = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalchkBuckleArrestor = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcboFlowType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.gbSpecification.SuspendLayout();
            this.gbInstallation.SuspendLayout();
            this.gbDimensions.SuspendLayout();
            this.grpPipeline.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.gbSpecification);
            this.qvalcntMain.Controls.Add(this.gbInstallation);
            this.qvalcntMain.Controls.Add(this.gbDimensions);
            this.qvalcntMain.Controls.Add(this.grpPipeline);
            this.qvalcntMain.Size = new System.Drawing.Size(293, 399);
            this.qvalcntMain.TabIndex = 0;
            this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 399);
            this.pnlButtons.Size = new System.Drawing.Size(293, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(-323, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(-244, 8);
            // 
            // gbSpecification
            // 
            this.gbSpecification.Controls.Add(this.qvalcboInsulationHeatTransferCoefficient);
            this.gbSpecification.Controls.Add(this.qvalcboInsulationGeneralType);
            this.gbSpecification.Location = new System.Drawing.Point(7, 319);
            this.gbSpecification.Name = "gbSpecification";
            this.gbSpecification.Size = new System.Drawing.Size(277, 77);
            this.gbSpecification.TabIndex = 7;
            this.gbSpecification.TabStop = false;
            this.gbSpecification.Text = "Specification";
            // 
            // qvalcboInsulationHeatTransferCoefficient
            // 
            this.qvalcboInsulationHeatTransferCoefficient.Caption = "Insulation U value";
            this.qvalcboInsulationHeatTransferCoefficient.Location = new System.Drawing.Point(17, 46);
            this.qvalcboInsulationHeatTransferCoefficient.Margin1 = 110;
            this.qvalcboInsulationHeatTransferCoefficient.Margin2 = 180;
            this.qvalcboInsulationHeatTransferCoefficient.Name = "qvalcboInsulationHeatTransferCoefficient";
            this.qvalcboInsulationHeatTransferCoefficient.QValue = null;
            this.qvalcboInsulationHeatTransferCoefficient.Size = new System.Drawing.Size(254, 24);
            this.qvalcboInsulationHeatTransferCoefficient.TabIndex = 9;
            this.qvalcboInsulationHeatTransferCoefficient.UseEnumeration = false;
            // 
            // qvalcboInsulationGeneralType
            // 
            this.qvalcboInsulationGeneralType.Caption = "Insulation material";
            this.qvalcboInsulationGeneralType.Location = new System.Drawing.Point(16, 20);
            this.qvalcboInsulationGeneralType.Margin1 = 110;
            this.qvalcboInsulationGeneralType.Margin2 = 245;
            this.qvalcboInsulationGeneralType.Name = "qvalcboInsulationGeneralType";
            this.qvalcboInsulationGeneralType.QValue = null;
            this.qvalcboInsulationGeneralType.Size = new System.Drawing.Size(254, 24);
            this.qvalcboInsulationGeneralType.TabIndex = 0;
            this.qvalcboInsulationGeneralType.UseEnumeration = false;
            // 
            // gbInstallation
            // 
            this.gbInstallation.Controls.Add(this.qvalchkShoreApproach);
            this.gbInstallation.Controls.Add(this.qvaltxtBuriedLength);
            this.gbInstallation.Controls.Add(this.qvaltxtCrossings);
            this.gbInstallation.Location = new System.Drawing.Point(7, 217);
            this.gbInstallation.Name = "gbInstallation";
            this.gbInstallation.Size = new System.Drawing.Size(277, 96);
            this.gbInstallation.TabIndex = 6;
            this.gbInstallation.TabStop = false;
            this.gbInstallation.Text = "Installation";
            // 
            // qvalchkShoreApproach
            // 
            this.qvalchkShoreApproach.Caption = "Shore approach";
            this.qvalchkShoreApproach.Location = new System.Drawing.Point(16, 71);
            this.qvalchkShoreApproach.Name = "qvalchkShoreApproach";
            this.qvalchkShoreApproach.QValue = null;
            this.qvalchkShoreApproach.Size = new System.Drawing.Size(143, 18);
            this.qvalchkShoreApproach.TabIndex = 2;
            // 
            // qvaltxtBuriedLength
            // 
            this.qvaltxtBuriedLength.Caption = "Buried length";
            this.qvaltxtBuriedLength.Location = new System.Drawing.Point(16, 45);
            this.qvaltxtBuriedLength.Margin1 = 110;
            this.qvaltxtBuriedLength.Margin2 = 200;
            this.qvaltxtBuriedLength.Name = "qvaltxtBuriedLength";
            this.qvaltxtBuriedLength.QValue = null;
            this.qvaltxtBuriedLength.Size = new System.Drawing.Size(254, 20);
            this.qvaltxtBuriedLength.TabIndex = 1;
            // 
            // qvaltxtCrossings
            // 
            this.qvaltxtCrossings.Caption = "Crossings";
            this.qvaltxtCrossings.Location = new System.Drawing.Point(16, 19);
            this.qvaltxtCrossings.Margin1 = 110;
            this.qvaltxtCrossings.Margin2 = 200;
            this.qvaltxtCrossings.Name = "qvaltxtCrossings";
            this.qvaltxtCrossings.QValue = null;
            this.qvaltxtCrossings.Size = new System.Drawing.Size(254, 20);
            this.qvaltxtCrossings.TabIndex = 0;
            // 
            // gbDimensions
            // 
            this.gbDimensions.Controls.Add(this.qvalcboDiameter);
            this.gbDimensions.Controls.Add(this.qvaltxtWallThickness);
            this.gbDimensions.Controls.Add(this.qvaltxtLength);
            this.gbDimensions.Location = new System.Drawing.Point(8, 109);
            this.gbDimensions.Name = "gbDimensions";
            this.gbDimensions.Size = new System.Drawing.Size(277, 102);
            this.gbDimensions.TabIndex = 5;
            this.gbDimensions.TabStop = false;
            this.gbDimensions.Text = "Dimensions";
            // 
            // qvalcboDiameter
            // 
            this.qvalcboDiameter.Caption = "Nominal diameter";
            this.qvalcboDiameter.Location = new System.Drawing.Point(16, 43);
            this.qvalcboDiameter.Margin1 = 110;
            this.qvalcboDiameter.Margin2 = 200;
            this.qvalcboDiameter.Name = "qvalcboDiameter";
            this.qvalcboDiameter.QValue = null;
            this.qvalcboDiameter.Size = new System.Drawing.Size(254, 24);
            this.qvalcboDiameter.TabIndex = 1;
            this.qvalcboDiameter.UseEnumeration = true;
            // 
            // qvaltxtWallThickness
            // 
            this.qvaltxtWallThickness.Caption = "Wall thickness";
            this.qvaltxtWallThickness.Location = new System.Drawing.Point(16, 71);
            this.qvaltxtWallThickness.Margin1 = 110;
            this.qvaltxtWallThickness.Margin2 = 200;
            this.qvaltxtWallThickness.Name = "qvaltxtWallThickness";
            this.qvaltxtWallThickness.QValue = null;
            this.qvaltxtWallThickness.Size = new System.Drawing.Size(254, 20);
            this.qvaltxtWallThickness.TabIndex = 2;
            // 
            // qvaltxtLength
            // 
            this.qvaltxtLength.Caption = "Length";
            this.qvaltxtLength.Location = new System.Drawing.Point(16, 19);
            this.qvaltxtLength.Margin1 = 110;
            this.qvaltxtLength.Margin2 = 200;
            this.qvaltxtLength.Name = "qvaltxtLength";
            this.qvaltxtLength.QValue = null;
            this.qvaltxtLength.Size = new System.Drawing.Size(254, 20);
            this.qvaltxtLength.TabIndex = 0;
            // 
            // grpPipeline
            // 
            this.grpPipeline.Controls.Add(this.qvalcboMaterial);
            this.grpPipeline.Controls.Add(this.qvalchkBuckleArrestor);
            this.grpPipeline.Controls.Add(this.qvalcboFlowType);
            this.grpPipeline.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpPipeline.Location = new System.Drawing.Point(7, 3);
            this.grpPipeline.Name = "grpPipeline";
            this.grpPipeline.Size = new System.Drawing.Size(277, 100);
            this.grpPipeline.TabIndex = 4;
            this.grpPipeline.TabStop = false;
            this.grpPipeline.Text = "General";
            // 
            // qvalcboMaterial
            // 
            this.qvalcboMaterial.Caption = "Material";
            this.qvalcboMaterial.Location = new System.Drawing.Point(16, 46);
            this.qvalcboMaterial.Margin1 = 110;
            this.qvalcboMaterial.Margin2 = 245;
            this.qvalcboMaterial.Name = "qvalcboMaterial";
            this.qvalcboMaterial.QValue = null;
            this.qvalcboMaterial.Size = new System.Drawing.Size(254, 24);
            this.qvalcboMaterial.TabIndex = 1;
            this.qvalcboMaterial.UseEnumeration = false;
            // 
            // qvalchkBuckleArrestor
            // 
            this.qvalchkBuckleArrestor.Caption = "Buckle arrestors";
            this.qvalchkBuckleArrestor.Location = new System.Drawing.Point(16, 73);
            this.qvalchkBuckleArrestor.Name = "qvalchkBuckleArrestor";
            this.qvalchkBuckleArrestor.QValue = null;
            this.qvalchkBuckleArrestor.Size = new System.Drawing.Size(143, 18);
            this.qvalchkBuckleArrestor.TabIndex = 2;
            // 
            // qvalcboFlowType
            // 
            this.qvalcboFlowType.Caption = "Flow type";
            this.qvalcboFlowType.Location = new System.Drawing.Point(16, 20);
            this.qvalcboFlowType.Margin1 = 110;
            this.qvalcboFlowType.Margin2 = 245;
            this.qvalcboFlowType.Name = "qvalcboFlowType";
            this.qvalcboFlowType.QValue = null;
            this.qvalcboFlowType.Size = new System.Drawing.Size(254, 24);
            this.qvalcboFlowType.TabIndex = 0;
            this.qvalcboFlowType.UseEnumeration = false;
            // 
            // frmPipelineDecommDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(293, 437);
            this.Name = "frmPipelineDecommDetails";
            this.Text = "Pipeline details";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.gbSpecification.ResumeLayout(false);
            this.gbInstallation.ResumeLayout(false);
            this.gbDimensions.ResumeLayout(false);
            this.grpPipeline.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Private event management

        /// <summary>
        /// Acts only when the sender's value has become unlocked. It then recalculates and rebinds
        /// every control, because unlocking can change values other than the sender's.
        /// </summary>
        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            var qvalueControl = sender as QValueControl;
            // Senders that are not QValueControl instances are ignored.
            if (qvalueControl != null && !qvalueControl.QValue.IsLocked)
            {
                this.CheckIfGeneralInsulationTypeIsChanging(qvalueControl);
                _PipelineDecommTE.Calculate();
                this.InitializeQValueControls();
            }
        }

        /// <summary>
        /// On any edited value, the handler recalculates, re-reads the diameter list, and refreshes
        /// values relative to the control that changed, without rebinding everything.
        /// </summary>
        private void qvalcntMain_ValueChanged(object sender, EventArgs e)
        {
            var qvalueControl = sender as QValueControl;
            if (qvalueControl != null)
            {
                this.CheckIfGeneralInsulationTypeIsChanging(qvalueControl);
                _PipelineDecommTE.Calculate();
                this.UpdateDiameterComboBox();
                qvalcntMain.RefreshValues(qvalueControl);
            }
        }

        /// <summary>
        /// Matches the designer Name string, so renaming the control in InitializeComponent would
        /// silently stop this branch from running.
        /// </summary>
        private void CheckIfGeneralInsulationTypeIsChanging(QValueControl qvalueControl)
        {
            if (qvalueControl.Name == "qvalcboInsulationGeneralType")
            {
                // The flag is set before the caller's Calculate, so that the calculation sees that
                // the material has changed.
                _Pipeline.IsDecommisioningInsulationGeneralTypeChanging = true;
                // The U value options are rebuilt at once, because the previous list belongs to
                // the old material.
                this.SetupHeatTransferCoefficientComboBox();
            }
        }
        #endregion

        #region Base class override

        /// <summary>
        /// After the base class unlocks all values, the diameter list is rebuilt so it matches the
        /// unlocked state.
        /// </summary>
        protected override void OnUnlockAll()
        {
            base.OnUnlockAll();
            this.UpdateDiameterComboBox();
        }

        #endregion
    }
}
