/*
 * A modal dialog that edits a project's field development production profile through seven QValue
 * text boxes. The constructor asks the DomainManager to clone the profile before binding the
 * boxes. Cancel calls UndoProfileClone on it, and a successful OK calls ResetLastClone. Every
 * value edit, and every unlock, runs VerifyChanges: it rounds three inputs to whole numbers,
 * confirms overwriting a locked profile, unlocks the oil, gas and produced water profiles, and
 * recalculates. RefreshControls then rebinds the boxes to the property set so that derived values
 * show. LogFormData records the container state when the form is shown and after a successful OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Form to edit production profile.
    /// </summary>
    public class frmProfileEdit : RalnoTo.Questor.CoreUI.frmProjectNotesDialog
    {
        /// <summary>
        /// QProperties <b>Component</b> for dynamically generating field development controls.
        /// </summary>
        private RalnoTo.Questor.Core.QProperties _qpropFieldDevLevel;

        private System.ComponentModel.Container components = null;
        private RalnoTo.Questor.Domain.DomainManager _domainManager;
        private RalnoTo.Questor.Domain.Component.ProductionProfile _profile;
        private RalnoTo.Questor.Presentation.QValueControls.QValueContainer qValContainer;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtOnstreamDays;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtPlateauRate;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtPlateauDuration;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtYearsToPlateau;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtFieldLife;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWellsDrilledPerOperationPerYear;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtConcurrentDrillingOperations;
        /// <summary>
        /// True while the oil or gas profile is locked. It is cleared only once VerifyChanges
        /// unlocks the profiles, so answering No to the overwrite prompt leaves it set and the
        /// prompt returns on the next edit.
        /// </summary>
        private bool _profilelocked;

        /// <summary>
        /// Initializes a new instance of the <b>frmProfileEdit</b> class with reference to the
        /// <b>DomainManager</b> and the <b>Project</b> object.
        /// </summary>
        /// <param name="domainManager">Reference to the <b>DomainManager</b> object.</param>
        /// <param name="Project"> Reference to the <b>Project</b> object.</param>
        public frmProfileEdit(DomainManager domainManager, QFieldDevProject Project)
        {
            InitializeComponent();

            // Project notes
            this.SpecificProject = Project;

            _domainManager = domainManager;
            _profile = Project.FieldDevProfile;
            // The clone is taken before any box is bound or edited, so OnCancel can restore the
            // profile through UndoProfileClone and OnOK can discard it through ResetLastClone.
            _domainManager.CloneProfile(_profile);
            _qpropFieldDevLevel = _profile.Properties;
            // Only the oil and gas profiles are checked here, although VerifyChanges also unlocks
            // the produced water profile.
            _profilelocked = _qpropFieldDevLevel.Items("OilProfile").IsLocked
                || _qpropFieldDevLevel.Items("GasProfile").IsLocked;

            // Passing null rebinds every box, because no box is being edited yet.
            RefreshControls(null);
            return;
        }

        /// <summary>
        /// <see cref="Form.Dispose"/>
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
            return;
        }

        #region override methods

        /// <summary>
        /// Take necessary action on OK button clicked.
        /// </summary>
        /// <param name="e">CancelEventArgs</param>
        protected override void OnOK(CancelEventArgs e)
        {
            string errorMessage;
            // This recalculates the profile once more before closing. It returns true only if the
            // user did not decline the overwrite and no exception was thrown.
            bool changeMade = this.VerifyChanges(out errorMessage);

            RalnoTo.Questor.Presentation.QValueControls.QValueControl[] invalidQValueControls;
            // A Critical validation result overrides a successful recalculation, so the dialog
            // stays open and lists the failing values.
            if (qValContainer.Validate(out invalidQValueControls) == QValueStatusLevel.Critical)
            {
                // invalid controls... stop
                changeMade = false;

                string invalidText = "The following values are invalid:" + 
                    Environment.NewLine;
                
                foreach (QValueControl qControl in invalidQValueControls)
                {
                    QValue q = qControl.QValue;
                    string name = q.Name;

                    // The label is the text box caption when there is one, otherwise a non-empty
                    // DisplayName, otherwise the QValue Name. For example, an invalid field life
                    // adds the line "  Field life: " followed by its status text.
                    QValueTextBox txt = qControl as QValueTextBox;
                    if (txt != null)
                    {
                        name = txt.Caption;
                    }
                    else if (q.DisplayName != string.Empty)
                    {
                        name = q.DisplayName;
                    }
                    invalidText += "  " + name + ": " + q.Status.Text + Environment.NewLine;
                }

                // When both kinds of error exist, the exception message comes first, then a blank
                // line, then the invalid value list.
                if (errorMessage.Length == 0)
                {
                    errorMessage = invalidText;
                }
                else
                {
                    errorMessage += Environment.NewLine + Environment.NewLine + invalidText;
                }
            }

            if (changeMade)
            {
                // Save form data state
                base.LogFormData(qValContainer);
                _domainManager.ResetLastClone();
            }
            else
            {
                // An empty message means the user declined the overwrite prompt, so the form stays
                // open without a message box.
                if (errorMessage != string.Empty)
                {
                    MessageBox.Show(this, errorMessage, "Edit profile");
                }

                // dont close form
                e.Cancel = true;
            }
            return;
        }

        /// <summary>
        /// Take necessary action on Cancel button clicked.
        /// </summary>
        /// <param name="e">CancelEventArgs</param>
        protected override void OnCancel(CancelEventArgs e)
        {
            // Undo any possible changes made
            _domainManager.UndoProfileClone(_profile);
            return;
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.qValContainer = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.qtxtPlateauRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtOnstreamDays = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtPlateauDuration = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWellsDrilledPerOperationPerYear = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtFieldLife = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtConcurrentDrillingOperations = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtYearsToPlateau = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.pnlButtons.SuspendLayout();
            this.qValContainer.SuspendLayout();
            this.SuspendLayout();

            //
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 192);
            this.pnlButtons.Size = new System.Drawing.Size(350, 38);
            this.cmdOK.Location = new System.Drawing.Point(10, 8);
            this.cmdCancel.Location = new System.Drawing.Point(89, 8);

            //
            // qValContainer
            //
            this.qValContainer.ComponentForSynchronisation = null;
            this.qValContainer.ComponentForUnlockAll = null;
            this.qValContainer.Controls.Add(this.qtxtPlateauRate);
            this.qValContainer.Controls.Add(this.qtxtOnstreamDays);
            this.qValContainer.Controls.Add(this.qtxtPlateauDuration);
            this.qValContainer.Controls.Add(this.qvaltxtWellsDrilledPerOperationPerYear);
            this.qValContainer.Controls.Add(this.qtxtFieldLife);
            this.qValContainer.Controls.Add(this.qvaltxtConcurrentDrillingOperations);
            this.qValContainer.Controls.Add(this.qtxtYearsToPlateau);
            this.qValContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qValContainer.Location = new System.Drawing.Point(0, 0);
            this.qValContainer.Name = "qValContainer";
            this.qValContainer.QValue = null;
            this.qValContainer.Size = new System.Drawing.Size(350, 230);
            this.qValContainer.TabIndex = 0;
            this.qValContainer.ValueChanged += new ValueChangedEventHandler(qValContainer_ValueChanged);
            this.qValContainer.LockStatusChanged += new LockStatusChangedEventHandler(qValContainer_LockStatusChanged);

            // 
            // qtxtPlateauRate
            // 
            this.qtxtPlateauRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.qtxtPlateauRate.Caption = "Plateau rate (daily equivalent)";
            this.qtxtPlateauRate.Location = new System.Drawing.Point(8, 90);
            this.qtxtPlateauRate.Margin1 = 185;
            this.qtxtPlateauRate.Margin2 = 250;
            this.qtxtPlateauRate.Name = "qtxtPlateauRate";
            this.qtxtPlateauRate.QValue = null;
            this.qtxtPlateauRate.Size = new System.Drawing.Size(322, 24);
            this.qtxtPlateauRate.TabIndex = 3;

            // 
            // qtxtOnstreamDays
            // 
            this.qtxtOnstreamDays.Caption = "Onstream days";
            this.qtxtOnstreamDays.Location = new System.Drawing.Point(8, 12);
            this.qtxtOnstreamDays.Margin1 = 185;
            this.qtxtOnstreamDays.Margin2 = 250;
            this.qtxtOnstreamDays.Name = "qtxtOnstreamDays";
            this.qtxtOnstreamDays.QValue = null;
            this.qtxtOnstreamDays.Size = new System.Drawing.Size(322, 24);
            this.qtxtOnstreamDays.TabIndex = 0;

            // 
            // qtxtPlateauDuration
            // 
            this.qtxtPlateauDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.qtxtPlateauDuration.Caption = "Plateau duration";
            this.qtxtPlateauDuration.Location = new System.Drawing.Point(8, 142);
            this.qtxtPlateauDuration.Margin1 = 185;
            this.qtxtPlateauDuration.Margin2 = 250;
            this.qtxtPlateauDuration.Name = "qtxtPlateauDuration";
            this.qtxtPlateauDuration.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
            this.qtxtPlateauDuration.QValue = null;
            this.qtxtPlateauDuration.Size = new System.Drawing.Size(322, 24);
            this.qtxtPlateauDuration.TabIndex = 5;

            // 
            // qvaltxtWellsDrilledPerOperationPerYear
            // 
            this.qvaltxtWellsDrilledPerOperationPerYear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.qvaltxtWellsDrilledPerOperationPerYear.Caption = "Wells per year per operation";
            this.qvaltxtWellsDrilledPerOperationPerYear.Location = new System.Drawing.Point(8, 64);
            this.qvaltxtWellsDrilledPerOperationPerYear.Margin1 = 185;
            this.qvaltxtWellsDrilledPerOperationPerYear.Margin2 = 250;
            this.qvaltxtWellsDrilledPerOperationPerYear.Name = "qvaltxtWellsDrilledPerOperationPerYear";
            this.qvaltxtWellsDrilledPerOperationPerYear.QValue = null;
            this.qvaltxtWellsDrilledPerOperationPerYear.Size = new System.Drawing.Size(322, 24);
            this.qvaltxtWellsDrilledPerOperationPerYear.TabIndex = 2;

            // 
            // qtxtFieldLife
            // 
            this.qtxtFieldLife.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.qtxtFieldLife.Caption = "Field life";
            this.qtxtFieldLife.Location = new System.Drawing.Point(8, 168);
            this.qtxtFieldLife.Margin1 = 185;
            this.qtxtFieldLife.Margin2 = 250;
            this.qtxtFieldLife.Name = "qtxtFieldLife";
            this.qtxtFieldLife.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
            this.qtxtFieldLife.QValue = null;
            this.qtxtFieldLife.Size = new System.Drawing.Size(322, 24);
            this.qtxtFieldLife.TabIndex = 6;

            // 
            // qvaltxtConcurrentDrillingOperations
            // 
            this.qvaltxtConcurrentDrillingOperations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.qvaltxtConcurrentDrillingOperations.Caption = "Concurrent drilling operations";
            this.qvaltxtConcurrentDrillingOperations.Location = new System.Drawing.Point(8, 38);
            this.qvaltxtConcurrentDrillingOperations.Margin1 = 185;
            this.qvaltxtConcurrentDrillingOperations.Margin2 = 250;
            this.qvaltxtConcurrentDrillingOperations.Name = "qvaltxtConcurrentDrillingOperations";
            this.qvaltxtConcurrentDrillingOperations.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
            this.qvaltxtConcurrentDrillingOperations.QValue = null;
            this.qvaltxtConcurrentDrillingOperations.Size = new System.Drawing.Size(322, 24);
            this.qvaltxtConcurrentDrillingOperations.TabIndex = 1;

            // 
            // qtxtYearsToPlateau
            // 
            this.qtxtYearsToPlateau.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.qtxtYearsToPlateau.Caption = "Years to plateau";
            this.qtxtYearsToPlateau.Location = new System.Drawing.Point(8, 116);
            this.qtxtYearsToPlateau.Margin1 = 185;
            this.qtxtYearsToPlateau.Margin2 = 250;
            this.qtxtYearsToPlateau.Name = "qtxtYearsToPlateau";
            this.qtxtYearsToPlateau.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
            this.qtxtYearsToPlateau.QValue = null;
            this.qtxtYearsToPlateau.Size = new System.Drawing.Size(322, 24);
            this.qtxtYearsToPlateau.TabIndex = 4;

            // 
            // frmProfileEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(350, 230);
            this.ControlBox = false;
            this.Controls.Add(this.qValContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProfileEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Production profile edit";
            this.Shown += new System.EventHandler(frmProfileEdit_Shown);

            this.Controls.SetChildIndex(this.qValContainer, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);

            this.pnlButtons.ResumeLayout(false);
            this.qValContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Acts only when a box's value has just become unlocked. It then recalculates and rebinds
        /// every box, because null is passed and no box is excluded. The cast assumes the sender is
        /// a QValueTextBox.
        /// </summary>
        private void qValContainer_LockStatusChanged(object sender, EventArgs e)
        {
            if (!((QValueTextBox)sender).QValue.IsLocked)
            {
                this.VerifyChanges();

                // to update linked value
                this.RefreshControls(null);
            }

            return;
        }


        /// <summary>
        /// Validates the edited box, recalculates, then rebinds every box except the edited one, so
        /// that the user's own entry is not replaced while linked values update.
        /// </summary>
        private void qValContainer_ValueChanged(object sender, EventArgs e)
        {
            QValueTextBox txt = sender as QValueTextBox;
            txt.Validate();

            this.VerifyChanges();

            this.RefreshControls(txt);
            return;
        }

        /// <summary>
        /// Records the starting state of the container once the dialog is visible.
        /// </summary>
        private void frmProfileEdit_Shown(object sender, EventArgs e)
        {
            // Save form data state
            base.LogFormData(qValContainer);
            return;
        }

        /// <summary>
        /// Overload for event handlers, which discard the error text.
        /// </summary>
        private bool VerifyChanges()
        {
            string errorMessage;
            return VerifyChanges(out errorMessage);
        }

        /// <summary>
        /// Returns true only after the profiles are unlocked and the recalculation finishes. It
        /// returns false if the user declines the overwrite or any step throws. In the throwing
        /// case the exception text is returned in ErrorMessage.
        /// </summary>
        private bool VerifyChanges(out string ErrorMessage)
        {
            bool bReturn = false;
            ErrorMessage = string.Empty;
            try
            {
                // round the number whole number
                QPrecision qPrecision = new QPrecision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
                // Rounds to zero decimal places so that the recalculation sees whole years, for
                // example 12.4 becomes 12.
                this.qtxtFieldLife.QValue.Round(qPrecision);
                this.qtxtYearsToPlateau.QValue.Round(qPrecision);
                this.qtxtPlateauDuration.QValue.Round(qPrecision);

                // The prompt appears only while _profilelocked is set. Yes or closing the box
                // proceeds, and only No stops the unlock and the recalculation.
                bool bOk = true;
                // unlock profile if not already done
                if (_profilelocked && (MessageBox.Show(
                    "The production profile is currently locked.\n" +
                    "Do you want to overwrite your changes?",
                    "Production profile", MessageBoxButtons.YesNo) == DialogResult.No))
                {
                    bOk = false;
                }
                if (bOk)
                {
                    ProductionProfile.UnlockValue
                                    (_qpropFieldDevLevel["OilProfile"]);
                    ProductionProfile.UnlockValue
                                    (_qpropFieldDevLevel["GasProfile"]);
                    ProductionProfile.UnlockValue
                                    (_qpropFieldDevLevel["ProducedWaterProfile"]);

                    // After this the overwrite prompt is not shown again for later edits in this
                    // dialog.
                    _profilelocked = false;
                    
                    _profile.RecalculateProductionProfile();
                    bReturn = true;
                }
            }
            catch (Exception ee)
            {
                // Any failure in rounding, unlocking or recalculation is turned into a message
                // instead of propagating, and the method returns false.
                ErrorMessage = ee.Message;
            }

            return bReturn;
        }

        /// <summary>
        /// Builds the pairs of box and property, then assigns each property to its box. The box
        /// named by currentTextBox is skipped, and a null currentTextBox means all boxes are
        /// assigned.
        /// </summary>
        private void RefreshControls(QValueTextBox currentTextBox)
        {
            Dictionary<QValueTextBox, QValue> qValueTextBoxes =
                new Dictionary<QValueTextBox, QValue>
                {
                    { qtxtFieldLife, _qpropFieldDevLevel["FieldLife"] },
                    { qvaltxtConcurrentDrillingOperations, _qpropFieldDevLevel["NumberOfConcurrentDrillingRigs"] },
                    { qvaltxtWellsDrilledPerOperationPerYear, _qpropFieldDevLevel["TotalWellsDrilledPerRigPerYear"] },
                    { qtxtYearsToPlateau, _qpropFieldDevLevel["YearsToPlateau"] },
                    { qtxtPlateauDuration, _qpropFieldDevLevel["PlateauDuration"] }
                };

            // A true MainProduct binds the plateau rate box to the oil plateau rate, and otherwise
            // to the gas plateau rate.
            if (_qpropFieldDevLevel["MainProduct"].ToBoolean())
            {
                qValueTextBoxes.Add(qtxtPlateauRate, _qpropFieldDevLevel["OilPlateauRate"]);
            }
            else
            {
                qValueTextBoxes.Add(qtxtPlateauRate, _qpropFieldDevLevel["GasPlateauRate"]);
            }

            qValueTextBoxes.Add(qtxtOnstreamDays, _qpropFieldDevLevel["OnstreamDays"]);

            foreach (KeyValuePair<QValueTextBox, QValue> item in qValueTextBoxes)
            {
                QValueTextBox textBox = item.Key;
                QValue qValue = item.Value;
                
                // Boxes are matched by Name, not by reference, when deciding whether one is the
                // box being edited.
                bool validate = (currentTextBox == null) ? true :
                    (currentTextBox.Name == textBox.Name) ? false : true;

                // Field life is always rebound, even when it is the box being edited, so its
                // rounded value is shown at once.
                if (qValue.Name == _qpropFieldDevLevel["FieldLife"].Name)
                {
                    validate = true;
                }

                if (validate)
                {
                    textBox.QValue = qValue;
                }
            }

            return;
        }
    }
}
