/*
 * Edits a Contingency through a working copy so that Cancel leaves the caller's object as it was.
 * The constructor clones the given contingency, binds the radio group and text box to the copy's
 * "ContingencyOption" and "Contingency" properties, and hands the copy to the container for
 * synchronisation. On OK a valid copy has its properties and defaults written back to the
 * original, which is then recalculated, while an invalid copy keeps the dialog open. Changes to
 * the text box's value or lock state enable or disable the OK and save-as-default buttons, and the
 * save-as-default button stores the chosen option and value in the user data.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    public class frmContingency : frmProjectNotesDialog
    {
        #region Private Data Members
        /// <summary>
        /// The caller's contingency, left untouched until OK succeeds.
        /// </summary>
        private readonly Contingency _originalContingency;
        /// <summary>
        /// Working copy that every bound control edits.
        /// </summary>
        private readonly Contingency _contingency;
        #endregion

        #region Constructor & Destructor
        /// <summary>
        /// Builds the controls only; the contingency constructor chains here before it binds any
        /// data.
        /// </summary>
        public frmContingency() : base()
        {
            InitializeComponent();
        }

        public frmContingency(Contingency contingency): this()
        {
            _originalContingency = contingency;
            _contingency = new Contingency(contingency);

            // ListDictionary keeps insertion order, so the choices appear as Default, Fixed, None.
            ListDictionary listDictionary = new ListDictionary();
            listDictionary.Add(ContingencyOption.Default, "Default regional contingencies");
            listDictionary.Add(ContingencyOption.Fixed, "Fixed contingency");
            listDictionary.Add(ContingencyOption.None, "None");
            qrbContingency.DimensionQRadioButton(listDictionary, 1, listDictionary.Count, 0, 24, 200, 24,
                _contingency.Properties["ContingencyOption"]);
            // Lines the text box up with the radio group's second child control, adding the
            // group's Top to turn its child offset into container coordinates.
            qvtbContingency.Top = qrbContingency.Controls[1].Top + qrbContingency.Top;
            // Moves the percent label 3 pixels below the text box's top so that it sits level with
            // the text.
            lblUnit.Top = qvtbContingency.Top + 3;
            qvtbContingency.Controls.Find("lblCaption", false);
            qvtbContingency.Precision = new Precision(QPrecisionType.SignificantFigures, 2);
            qvtbContingency.QValue = _contingency.Properties["Contingency"];
            qvContainer.ComponentForSynchronisation = _contingency;
        }
        #endregion

        #region Overridden Methods
        protected override void OnOK(CancelEventArgs e)
        {
            // The base handler runs first; this override then decides whether the dialog may
            // close.
            base.OnOK(e);

            // Only a fully valid copy is written back, otherwise setting Cancel keeps the dialog
            // open for correction.
            if (_contingency.Properties.IsValid)
            {
                _originalContingency.Properties = _contingency.Properties;
                _originalContingency.DefaultOption = _contingency.DefaultOption;
                _originalContingency.DefaultFixedValue = _contingency.DefaultFixedValue;
                // Recalculates the original once its new properties and defaults are in place.
                _originalContingency.Calculate();
            }
            else
                e.Cancel = true;
        }
        #endregion

        #region Private Methods
        private void RefreshView()
        {
            // Both buttons follow the text box's validity, so neither can act on a bad value.
            cmdOK.Enabled = qvtbContingency.IsValid;
            btnAsDefault.Enabled = qvtbContingency.IsValid;
        }
        #endregion

        #region Event Handlers
        private void qvtbContingency_ValueChanged(object sender, EventArgs e)
        {
            RefreshView();
        }
        private void qvtbContingency_LockStatusChanged(object sender, EventArgs e)
        {
            RefreshView();
        }
        private void btnAsDefault_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Do you want to change the default settings for Contingency options?\r\n" +
                "This will change the options used when you create a new project.\r\n" +
                "Press Yes to change the default settings, No to keep the current settings.",
                "Contingency options", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                // The option is stored as its integer enum value.
                RalnoTo.Questor.Core.Application.UserData.SetContingencyOption((int)_contingency.Option);
                if (_contingency.Option == ContingencyOption.Fixed)
                {
                    RalnoTo.Questor.Core.Application.UserData.SetContingencyFixedValue(_contingency.Properties["Contingency"].ToDouble());
                }
                else
                {
                    // Any option other than Fixed stores 20 instead of the current field value.
                    RalnoTo.Questor.Core.Application.UserData.SetContingencyFixedValue(20);
                }
                // Runs after the user data is saved; OnOK later copies the working copy's
                // DefaultOption and DefaultFixedValue to the original.
                _contingency.SetDefaultsFromProperties();
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, not during
            // finalisation.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.qrbContingency = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.qvContainer = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.lblUnit = new System.Windows.Forms.Label();
            this.qvtbContingency = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.btnAsDefault = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.qvContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnAsDefault);
            this.pnlButtons.Location = new System.Drawing.Point(0, 103);
            this.pnlButtons.Size = new System.Drawing.Size(385, 38);
            this.pnlButtons.Controls.SetChildIndex(this.btnAsDefault, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(223, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(302, 8);
            // 
            // qrbContingency
            // 
            this.qrbContingency.Location = new System.Drawing.Point(8, 19);
            this.qrbContingency.Name = "qrbContingency";
            this.qrbContingency.QValue = null;
            this.qrbContingency.Size = new System.Drawing.Size(374, 159);
            this.qrbContingency.TabIndex = 2;
            // 
            // qvContainer
            // 
            this.qvContainer.ComponentForSynchronisation = null;
            this.qvContainer.ComponentForUnlockAll = null;
            this.qvContainer.Controls.Add(this.lblUnit);
            this.qvContainer.Controls.Add(this.qvtbContingency);
            this.qvContainer.Controls.Add(this.qrbContingency);
            this.qvContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qvContainer.Location = new System.Drawing.Point(0, 0);
            this.qvContainer.Name = "qvContainer";
            this.qvContainer.QValue = null;
            this.qvContainer.Size = new System.Drawing.Size(385, 103);
            this.qvContainer.TabIndex = 3;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(287, 45);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(15, 13);
            this.lblUnit.TabIndex = 4;
            this.lblUnit.Text = "%";
            // 
            // qvtbContingency
            // 
            this.qvtbContingency.Caption = "";
            this.qvtbContingency.Location = new System.Drawing.Point(189, 42);
            this.qvtbContingency.Margin1 = 13;
            this.qvtbContingency.Margin2 = 90;
            this.qvtbContingency.Name = "qvtbContingency";
            this.qvtbContingency.QValue = null;
            this.qvtbContingency.Size = new System.Drawing.Size(94, 24);
            this.qvtbContingency.TabIndex = 3;
            this.qvtbContingency.ValueChanged += new ValueChangedEventHandler(this.qvtbContingency_ValueChanged);
            this.qvtbContingency.LockStatusChanged += new LockStatusChangedEventHandler(this.qvtbContingency_LockStatusChanged);
            // 
            // btnAsDefault
            // 
            this.btnAsDefault.Location = new System.Drawing.Point(40, 8);
            this.btnAsDefault.Name = "btnAsDefault";
            this.btnAsDefault.Size = new System.Drawing.Size(90, 23);
            this.btnAsDefault.TabIndex = 4;
            this.btnAsDefault.Text = "Save as default ";
            this.btnAsDefault.UseVisualStyleBackColor = true;
            this.btnAsDefault.Click += new System.EventHandler(this.btnAsDefault_Click);
            // 
            // frmContingency
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 141);
            this.ControlBox = false;
            this.Controls.Add(this.qvContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmContingency";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Contingency options";
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.qvContainer, 0);
            this.pnlButtons.ResumeLayout(false);
            this.qvContainer.ResumeLayout(false);
            this.qvContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qrbContingency;
        private RalnoTo.Questor.Presentation.QValueControls.QValueContainer qvContainer;
        private QValueTextBox qvtbContingency;
        private Label lblUnit;
        private Button btnAsDefault;
    }
}
