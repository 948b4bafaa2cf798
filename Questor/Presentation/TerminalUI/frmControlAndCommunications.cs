/*
 * Shows and edits a terminal's control-system and communications choices as two radio-button
 * groups. Both groups are bound to properties of the subcomponent passed to the public
 * constructor. When the container reports that a control's lock status changed and that control's
 * value is unlocked, the form recalculates the subcomponent and redraws every bound value. The
 * parameterless constructor only builds the designer layout and binds nothing.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.TerminalUI
{
    /// <summary>
    /// Summary description for frmControlAndCommunications
    /// </summary>
    public class frmControlAndCommunications : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
    {
        /// <summary>
        /// The same subcomponent object that the constructor receives, held through its
        /// technical-engine interface so the form can read its Properties and call Calculate.
        /// </summary>
        RalnoTo.Questor.Domain.Component.IQTechnicalEngine _TerminalControlAndCommunicationsTE;
        private System.Windows.Forms.GroupBox grpCommunications;
        private QValueControls.QValueRadioButton qvalradCommunications;
        private System.Windows.Forms.GroupBox grpControl;
        private QValueControls.QValueRadioButton qvalradControl;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Parameterless constructor. Should not be called but even empty it is necessary for Design Time Environment.
        /// </summary>
        private frmControlAndCommunications()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Standard constructor.
        /// </summary>
        /// <param name="SubComponent">TerminalControlAndCommunications.</param>
        /// <param name="Component">Terminal.</param>
        public frmControlAndCommunications(TerminalControlAndCommunications SubComponent, Terminal Component)
            : base(SubComponent, Component)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // These steps must follow InitializeComponent, because InitializeQValueControls
            // dimensions the radio-button controls that InitializeComponent creates.
            _TerminalControlAndCommunicationsTE = SubComponent;
            ComponentForSynchronisation = SubComponent;
            InitializeQValueControls();
        }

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
            base.Dispose(disposing);
        }

        #region QUI Initialisation
        /// <summary>
        /// Standard method.
        /// </summary>
        private void InitializeQValueControls()
        {
            // Both properties are looked up by name in the subcomponent's property collection, so
            // the keys must match the names the subcomponent registers.
            QProperties qProperties = _TerminalControlAndCommunicationsTE.Properties;

            qvalradControl.
                DimensionQRadioButton(
                            UIControlTypesEn(), 1, 3, 150, 20, 150, 20, qProperties["ControlSystem"]);

            qvalradCommunications.
                DimensionQRadioButton(
                          UICommunicationTypesEn(), 1, 3, 150, 20, 150, 20, qProperties["Communications"]);
        }

        /// <summary>
        /// Maps each ControlType value to the caption shown for it. ListDictionary enumerates in
        /// insertion order, so this listed order is the order in which the entries reach the
        /// radio-button control. The collection initializer calls Add, so a repeated key would
        /// throw an ArgumentException.
        /// </summary>
        private static ListDictionary UIControlTypesEn()
        {
            return new ListDictionary()
            {
                {ControlType.Distributed, "Distributed"},
                {ControlType.Conventional, "Conventional"},
                {ControlType.Basic, "Basic"}
            };
        }

        /// <summary>
        /// Same pattern as UIControlTypesEn, with the CommunicationType values and their captions.
        /// </summary>
        private static ListDictionary UICommunicationTypesEn()
        {
            return new ListDictionary()
            {
                {CommunicationType.Satellite, "Satellite"},
                {CommunicationType.Microwave, "Microwave"},
                {CommunicationType.CableFibre, "Cable / fibre"}
            };
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpCommunications = new System.Windows.Forms.GroupBox();
            this.qvalradCommunications = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.grpControl = new System.Windows.Forms.GroupBox();
            this.qvalradControl = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.qvalcntMain.SuspendLayout();
            this.grpCommunications.SuspendLayout();
            this.grpControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpCommunications);
            this.qvalcntMain.Controls.Add(this.grpControl);
            this.qvalcntMain.Name = "qvalcntMain";
            this.qvalcntMain.Size = new System.Drawing.Size(284, 100);
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 100);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(284, 38);
            // 
            // grpCommunications
            // 
            this.grpCommunications.Controls.Add(this.qvalradCommunications);
            this.grpCommunications.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpCommunications.Location = new System.Drawing.Point(144, 6);
            this.grpCommunications.Name = "grpCommunications";
            this.grpCommunications.Size = new System.Drawing.Size(136, 88);
            this.grpCommunications.TabIndex = 4;
            this.grpCommunications.TabStop = false;
            this.grpCommunications.Text = "Communications";
            // 
            // qvalradCommunications
            // 
            this.qvalradCommunications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qvalradCommunications.Location = new System.Drawing.Point(3, 16);
            this.qvalradCommunications.Name = "qvalradCommunications";
            this.qvalradCommunications.QValue = null;
            this.qvalradCommunications.Size = new System.Drawing.Size(130, 69);
            this.qvalradCommunications.TabIndex = 0;
            // 
            // grpControl
            // 
            this.grpControl.Controls.Add(this.qvalradControl);
            this.grpControl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpControl.Location = new System.Drawing.Point(4, 6);
            this.grpControl.Name = "grpControl";
            this.grpControl.Size = new System.Drawing.Size(136, 88);
            this.grpControl.TabIndex = 3;
            this.grpControl.TabStop = false;
            this.grpControl.Text = "Control system";
            // 
            // qvalradControl
            // 
            this.qvalradControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qvalradControl.Location = new System.Drawing.Point(3, 16);
            this.qvalradControl.Name = "qvalradControl";
            this.qvalradControl.QValue = null;
            this.qvalradControl.Size = new System.Drawing.Size(130, 69);
            this.qvalradControl.TabIndex = 0;
            // 
            // frmControlAndCommunications
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(284, 138);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmControlAndCommunications";
            this.Text = "Control and communications";
            this.qvalcntMain.ResumeLayout(false);
            this.grpCommunications.ResumeLayout(false);
            this.grpControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Runs only for lock-status changes. Locking a value, or a sender that is not a
        /// QValueControl, leaves the model untouched.
        /// </summary>
        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            var qValueControl = sender as QValueControl;
            if (qValueControl != null && qValueControl.QValue.IsLocked == false)
            {
                // The recalculation has to finish before RefreshValues so the redrawn controls
                // show the updated results.
                _TerminalControlAndCommunicationsTE.Calculate();// Calculation is expected here.
                qvalcntMain.RefreshValues();
            }
        }
    }
}
