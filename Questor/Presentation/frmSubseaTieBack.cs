/*
 * A dialog that edits a subsea manifold's tie-back properties by binding QValue controls to
 * entries in the manifold's property list. The choice of tie-back type decides which general
 * termination types are listed, and the general type decides which specific sub-types are listed.
 * UpdateDisplay rebuilds both lists whenever a driving control changes or is unlocked. A button
 * opens the flowline terminations dialog and then recalculates the riser systems value. OK updates
 * the owning subsea component's GUI actions and daisy chaining, and Cancel undoes changes made
 * within the sub-component.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.Presentation.QValueControls;
using Control = System.Windows.Forms.Control;
using TextBox = System.Windows.Forms.TextBox;

namespace RalnoTo.Questor.Presentation
{
    public class frmSubseaTieBack : frmQValueSubComponentBase
    {
        #region Data Members

        private QProperties _properties;
        /// <summary>
        /// Holds the specific type read when the dialog opened, so that OnCancel can put it back
        /// after the undo.
        /// </summary>
        private SpecificType _specificType;

        private readonly Subsea _subseaComponent;
        private SubseaManifold _subseaManifoldComponent;

        #endregion

        #region Construction and Destruction

        public frmSubseaTieBack(SubseaManifold subseaManifoldComponent, Subsea subseaComponent)
            : base(subseaManifoldComponent, subseaComponent)
        {
            //Initialisation
            InitializeComponent();
            // The fields are set after InitializeComponent and before InitializeForm, because
            // InitializeForm and the controls it sets up read them.
            _subseaComponent = subseaComponent;
            _subseaManifoldComponent = subseaManifoldComponent;
            InitializeForm();
        }

        #endregion

        #region Private methods

        private void InitializeForm()
        {
            // add the name/alias of the technical engine object to the title of the dialog
            Text = _subseaManifoldComponent.Alias + " properties";

            // Assign the properties list to a local variable so that we are not forever doing
            // lookups.
            _properties = _subseaManifoldComponent.Properties;

            // This line of code tells the valuecontrol control what data they need to populate themselves
            // and who they link to such as the live calc, the property tables that need to be updated.
            qvalcntMain.ComponentForSynchronisation = _subseaManifoldComponent;

            //Get the specific template type for reporting
            _specificType = _subComponent.SpecificType;
            // This runs after the property list is cached in _properties, which every binding
            // below reads.
            InitializeQValueControls();
        }

        private void InitializeQValueControls()
        {
            qvalcboTiebackType.Items = Subsea.UITiebackTypes();
            qvalcboTiebackType.UseEnumeration = true;
            qvalcboTiebackType.QValue = _properties["TieBackType"];

            qvaltxtManifoldWaterDepth.QValue = _properties["WaterDepth"];
            qvaltxtRiserSystem.QValue = _properties["RiserSystems"];
            qvaltxtUmbilicalRiserLength.QValue = _properties["UmbilicalRiserLength"];

            qvalchkGasLift.QValue = _properties["GasLiftService"];
            qvaltxtGasLiftRatio.QValue = _properties["GasLiftRatio"];
            qvaltxtGasLiftFlowRate.QValue = _properties["GasLiftFlowrate"];

            // Fills the termination combo boxes for the first time, after the tie-back type is
            // bound.
            UpdateDisplay();
        }

        private void UpdateDisplay()
        {
            // General runs before specific because the specific list is built from the stored
            // SubseaTerminationTypeGeneral value.
            UpdateGeneralTerminationTypeComboBox();
            UpdateSpecificTerminationTypeComboBox();

            var flt = _subseaManifoldComponent.FlowlineTerminations;
            // The button is disabled when there are no flowline terminations, or when
            // FlowlineTerminations is null, in which case the null-conditional yields false.
            cmpcmdFlowlineTerminationProperties.Enabled = flt?.FlowlineTerminationsOrderedList.Any() ?? false;
        }

        private void UpdateGeneralTerminationTypeComboBox()
        {
            // Only tie-backs to a sink, to landfall or to existing subsea change which general
            // termination types are offered.
            int i_tiebackType = _properties["TieBackType"].ToInt();
            // Example: if TieBackType holds (int)SpecificType.TiebackToLandfall, only
            // isTiebackToLandfall is true; any other tie-back type passes three false flags.
            bool isTiebackToSink = (i_tiebackType == (int)SpecificType.TiebackToSink);
            bool isTiebackToLandfall = (i_tiebackType == (int)SpecificType.TiebackToLandfall);
            bool isExistingSubsea = (i_tiebackType == (int)SpecificType.ExistingSubsea);
            qvalcboTerminationTypeGeneral.Items = RiserTypes.UiTerminationGeneralTypes(isTiebackToSink, isTiebackToLandfall, isExistingSubsea);
            qvalcboTerminationTypeGeneral.UseEnumeration = true;
            qvalcboTerminationTypeGeneral.QValue = _properties["SubseaTerminationTypeGeneral"];
        }

        private void UpdateSpecificTerminationTypeComboBox()
        {
            TerminationTypeGeneral subseaTerminationTypeGeneral = 
                (TerminationTypeGeneral)_properties["SubseaTerminationTypeGeneral"].ToInt();

            // The int value stored in the property is cast to the TerminationTypeGeneral enum to
            // choose which specific sub-types are offered.
            qvalcboTerminationTypeSpecific.Items = RiserTypes.UiTerminationSpecificTypes(subseaTerminationTypeGeneral, false, true);
            qvalcboTerminationTypeSpecific.UseEnumeration = true;
            qvalcboTerminationTypeSpecific.QValue = _properties["SubseaTerminationTypeSpecific"];
        }

        #endregion

        #region Events

        private void qvalcntMain_ValueChanged(object sender, EventArgs e)
        {
            var qValueControl = sender as QValueControl;

            if (qValueControl != null)
            {
                // Only these four controls trigger a refresh; changes in the text boxes leave the
                // termination lists as they are.
                if ((qValueControl == qvalcboTiebackType)
                    || (qValueControl == qvalcboTerminationTypeGeneral)
                    || (qValueControl == qvalcboTerminationTypeSpecific)
                    || (qValueControl == qvalchkGasLift))
                {
                    UpdateDisplay();
                }
            }
        }

        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            var qValueControl = sender as QValueControl;

            // A refresh runs only when the sender has just been unlocked, not when it is locked.
            if (qValueControl != null && qValueControl.QValue.IsLocked == false)
            {
                UpdateDisplay();
            }
        }

        private void cmpcmdRiserTieInProperties_Click(object sender, EventArgs e)
        {
            var fltc = _subseaManifoldComponent.FlowlineTerminations;

            if (fltc != null)
            {
                // The terminations are calculated before the sub-dialog opens, so it shows current
                // values.
                fltc.Calculate();

                using (var fltcForm = new frmSubseaFlowlineTerminations(fltc))
                {
                    fltcForm.ShowDialog();
                }

                ((IRecalculable)_subseaManifoldComponent).Recalculate(qvaltxtRiserSystem.QValue);
                // After the dialog closes, the riser systems value is recalculated and redrawn,
                // the subsea component is updated, and the display is refreshed so the button
                // state matches the new terminations.
                qvaltxtRiserSystem.RefreshControl();
                _subseaComponent.UpdateUserSubseaGUIActions();
                _subseaComponent.UpdateDaisyChaining();
                UpdateDisplay();
            }
        }

        protected override void OnOK(CancelEventArgs e)
        {
            base.OnOK(e);

            // The follow-up updates run only when the base OK handler left e.Cancel false.
            if (e.Cancel == false)
            {
                // A wait cursor is shown while the subsea GUI actions and daisy chaining are
                // updated.
                Cursor.Current = Cursors.WaitCursor;

                _subseaComponent.UpdateUserSubseaGUIActions();
                _subseaComponent.UpdateDaisyChaining();

                Cursor.Current = Cursors.Default;
            }
        }

        protected override void OnCancel(CancelEventArgs e)
        {
            // This does not call the base handler. It undoes changes within the sub-component for
            // the subsea's sub-project, then restores the specific type saved at open.
            DomainManager.Instance().UndoChangeWithinSubComponent(_subseaManifoldComponent, _subseaComponent.SubProject);
            _subseaManifoldComponent.SpecificType = _specificType;
        }

        protected override void OnUnlockAll()
        {
            base.OnUnlockAll();
            (_subseaManifoldComponent as IRecalculable)?.Recalculate(_properties["TieBackType"]);
            UpdateDisplay();
            RefreshControls();
        }

        #endregion

        #region Windows Forms Designer generated code

        /// <summary>
        /// The designer's component container, which Dispose releases when disposing is true.
        /// </summary>
        private IContainer components;
        private GroupBox gbManifold;
        private QValueTextBox qvaltxtRiserSystem;
        private QValueTextBox qvaltxtManifoldWaterDepth;
        private QValueComboBox qvalcboTiebackType;
        private QValueComboBox qvalcboTerminationTypeGeneral;
        private QValueComboBox qvalcboTerminationTypeSpecific;
        private QValueTextBox qvaltxtGasLiftFlowRate;
        private QValueTextBox qvaltxtGasLiftRatio;
        private QValueCheckBox qvalchkGasLift;
        private SubComponentButton cmpcmdFlowlineTerminationProperties;
        private QValueTextBox qvaltxtUmbilicalRiserLength;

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
            // The base class disposal runs in both cases, whether Dispose is called directly or
            // from a finalizer.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbManifold = new System.Windows.Forms.GroupBox();
            this.cmpcmdFlowlineTerminationProperties = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.qvaltxtGasLiftFlowRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasLiftRatio = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkGasLift = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcboTerminationTypeSpecific = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboTerminationTypeGeneral = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboTiebackType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtRiserSystem = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtManifoldWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtUmbilicalRiserLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.gbManifold.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.gbManifold);
            this.qvalcntMain.Size = new System.Drawing.Size(290, 296);
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 322);
            this.pnlButtons.Size = new System.Drawing.Size(290, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(-1250, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(-1170, 8);
            // 
            // gbManifold
            // 
            this.gbManifold.Controls.Add(this.qvaltxtUmbilicalRiserLength);
            this.gbManifold.Controls.Add(this.cmpcmdFlowlineTerminationProperties);
            this.gbManifold.Controls.Add(this.qvaltxtGasLiftFlowRate);
            this.gbManifold.Controls.Add(this.qvaltxtGasLiftRatio);
            this.gbManifold.Controls.Add(this.qvalchkGasLift);
            this.gbManifold.Controls.Add(this.qvalcboTerminationTypeSpecific);
            this.gbManifold.Controls.Add(this.qvalcboTerminationTypeGeneral);
            this.gbManifold.Controls.Add(this.qvalcboTiebackType);
            this.gbManifold.Controls.Add(this.qvaltxtRiserSystem);
            this.gbManifold.Controls.Add(this.qvaltxtManifoldWaterDepth);
            this.gbManifold.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbManifold.Location = new System.Drawing.Point(8, 4);
            this.gbManifold.Name = "gbManifold";
            this.gbManifold.Size = new System.Drawing.Size(275, 286);
            this.gbManifold.TabIndex = 0;
            this.gbManifold.TabStop = false;
            // 
            // cmpcmdFlowlineTerminationProperties
            // 
            this.cmpcmdFlowlineTerminationProperties.Caption = "Riser / tie-in properties";
            this.cmpcmdFlowlineTerminationProperties.Location = new System.Drawing.Point(12, 256);
            this.cmpcmdFlowlineTerminationProperties.MinimumSize = new System.Drawing.Size(120, 20);
            this.cmpcmdFlowlineTerminationProperties.Name = "cmpcmdFlowlineTerminationProperties";
            this.cmpcmdFlowlineTerminationProperties.Size = new System.Drawing.Size(144, 20);
            this.cmpcmdFlowlineTerminationProperties.TabIndex = 9;
            this.cmpcmdFlowlineTerminationProperties.TabStop = false;
            this.cmpcmdFlowlineTerminationProperties.Click += new System.EventHandler(this.cmpcmdRiserTieInProperties_Click);
            // 
            // qvaltxtGasLiftFlowRate
            // 
            this.qvaltxtGasLiftFlowRate.Caption = "Gas lift flowrate";
            this.qvaltxtGasLiftFlowRate.Location = new System.Drawing.Point(12, 226);
            this.qvaltxtGasLiftFlowRate.Margin1 = 110;
            this.qvaltxtGasLiftFlowRate.Margin2 = 160;
            this.qvaltxtGasLiftFlowRate.Name = "qvaltxtGasLiftFlowRate";
            this.qvaltxtGasLiftFlowRate.Size = new System.Drawing.Size(228, 24);
            this.qvaltxtGasLiftFlowRate.TabIndex = 8;
            // 
            // qvaltxtGasLiftRatio
            // 
            this.qvaltxtGasLiftRatio.Caption = "Gas lift ratio";
            this.qvaltxtGasLiftRatio.Location = new System.Drawing.Point(12, 200);
            this.qvaltxtGasLiftRatio.Margin1 = 110;
            this.qvaltxtGasLiftRatio.Margin2 = 160;
            this.qvaltxtGasLiftRatio.Name = "qvaltxtGasLiftRatio";
            this.qvaltxtGasLiftRatio.Size = new System.Drawing.Size(228, 24);
            this.qvaltxtGasLiftRatio.TabIndex = 7;
            // 
            // qvalchkGasLift
            // 
            this.qvalchkGasLift.Caption = "Gas lift";
            this.qvalchkGasLift.Location = new System.Drawing.Point(12, 175);
            this.qvalchkGasLift.Name = "qvalchkGasLift";
            this.qvalchkGasLift.Size = new System.Drawing.Size(144, 18);
            this.qvalchkGasLift.TabIndex = 6;
            // 
            // qvalcboTerminationTypeSpecific
            // 
            this.qvalcboTerminationTypeSpecific.Caption = "Sub-type";
            this.qvalcboTerminationTypeSpecific.Location = new System.Drawing.Point(12, 96);
            this.qvalcboTerminationTypeSpecific.Margin1 = 110;
            this.qvalcboTerminationTypeSpecific.Name = "qvalcboTerminationTypeSpecific";
            this.qvalcboTerminationTypeSpecific.Size = new System.Drawing.Size(258, 24);
            this.qvalcboTerminationTypeSpecific.TabIndex = 3;
            this.qvalcboTerminationTypeSpecific.UseEnumeration = false;
            // 
            // qvalcboTerminationTypeGeneral
            // 
            this.qvalcboTerminationTypeGeneral.Caption = "Termination type";
            this.qvalcboTerminationTypeGeneral.Location = new System.Drawing.Point(12, 70);
            this.qvalcboTerminationTypeGeneral.Margin1 = 110;
            this.qvalcboTerminationTypeGeneral.Name = "qvalcboTerminationTypeGeneral";
            this.qvalcboTerminationTypeGeneral.Size = new System.Drawing.Size(258, 24);
            this.qvalcboTerminationTypeGeneral.TabIndex = 2;
            this.qvalcboTerminationTypeGeneral.UseEnumeration = false;
            // 
            // qvalcboTiebackType
            // 
            this.qvalcboTiebackType.Caption = "Tie-back type";
            this.qvalcboTiebackType.Location = new System.Drawing.Point(12, 18);
            this.qvalcboTiebackType.Margin1 = 110;
            this.qvalcboTiebackType.MaxDropDownItems = 20;
            this.qvalcboTiebackType.Name = "qvalcboTiebackType";
            this.qvalcboTiebackType.Size = new System.Drawing.Size(258, 24);
            this.qvalcboTiebackType.TabIndex = 0;
            this.qvalcboTiebackType.UseEnumeration = false;
            // 
            // qvaltxtRiserSystem
            // 
            this.qvaltxtRiserSystem.Caption = "Riser systems";
            this.qvaltxtRiserSystem.Location = new System.Drawing.Point(12, 122);
            this.qvaltxtRiserSystem.Margin1 = 110;
            this.qvaltxtRiserSystem.Margin2 = 160;
            this.qvaltxtRiserSystem.Name = "qvaltxtRiserSystem";
            this.qvaltxtRiserSystem.Size = new System.Drawing.Size(228, 24);
            this.qvaltxtRiserSystem.TabIndex = 4;
            // 
            // qvaltxtManifoldWaterDepth
            // 
            this.qvaltxtManifoldWaterDepth.Caption = "Water depth";
            this.qvaltxtManifoldWaterDepth.Location = new System.Drawing.Point(12, 44);
            this.qvaltxtManifoldWaterDepth.Margin1 = 110;
            this.qvaltxtManifoldWaterDepth.Margin2 = 160;
            this.qvaltxtManifoldWaterDepth.Name = "qvaltxtManifoldWaterDepth";
            this.qvaltxtManifoldWaterDepth.Size = new System.Drawing.Size(228, 24);
            this.qvaltxtManifoldWaterDepth.TabIndex = 1;
            // 
            // qvaltxtUmbilicalRiserLength
            // 
            this.qvaltxtUmbilicalRiserLength.Caption = "Umbilical riser length";
            this.qvaltxtUmbilicalRiserLength.Location = new System.Drawing.Point(12, 148);
            this.qvaltxtUmbilicalRiserLength.Margin1 = 110;
            this.qvaltxtUmbilicalRiserLength.Margin2 = 160;
            this.qvaltxtUmbilicalRiserLength.Name = "qvaltxtUmbilicalRiserLength";
            this.qvaltxtUmbilicalRiserLength.Size = new System.Drawing.Size(228, 24);
            this.qvaltxtUmbilicalRiserLength.TabIndex = 5;
            // 
            // frmSubseaTieBack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 334);
            this.Name = "frmSubseaTieBack";
            this.Text = "frmSubseaTieBack";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.gbManifold.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
