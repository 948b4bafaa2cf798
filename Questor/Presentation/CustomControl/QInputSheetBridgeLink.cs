/*
 * Provides an input sheet for a bridge link component. The constructor rejects any other component
 * type, builds the controls, and then assigns the component. Assigning it binds the length, bridge
 * structure and three function check boxes to named entries of the component's Properties. Ticking
 * the process check box enables a small button, and each value change re-checks this. The button
 * opens a process form through a base class helper, given delegates that fetch the Process
 * sub-component and build the form around it.
 */
namespace RalnoTo.Questor.Presentation.CustomControl
{
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.CoreUI;
    using RalnoTo.Questor.Domain.Component;
    using RalnoTo.Questor.Presentation.QValueControls;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class QInputSheetBridgeLink : QValueInputSheetBase
    {
        /// <summary>
        /// Null after the parameterless constructor; it is set only through BridgeLinkComponent.
        /// </summary>
        private BridgeLink _BridgeLink;
        /// <summary>
        /// Read only in InitializeQValueControls, to get the Properties collection.
        /// </summary>
        private IQTechnicalEngine _BridgeLinkTE;
        private Container components;
        private FixedGroupBox grpFunctions;
        private QValueComboBox qvalcboBridgeStructure;
        private QValueTextBox qvaltxtLength;
        private QValueCheckBox qvalchkProcess;
        private FixedGroupBox grpDetails;
        private QValueCheckBox qvalchkUtilities;
        private QValueCheckBox qvalchkPower;
        private SubComponentButton subcmdProcess;

        /// <summary>
        /// Parameterless constructor for the designer; no component is bound.
        /// </summary>
        public QInputSheetBridgeLink()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Throws ArgumentException when the component is not a bridge link, before any controls
        /// are built.
        /// </summary>
        public QInputSheetBridgeLink(QFieldDevComponent Component) : base(Component)
        {
            if (Component.ComponentType != ComponentType.BRIDGELINK)
            {
                throw new ArgumentException("Component is not a bridge link.");
            }
            // Controls must exist before the component is assigned, because the setter binds
            // values into them.
            this.InitializeComponent();
            this.BridgeLinkComponent = Component as BridgeLink;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the inherited main container and both group boxes while children
        /// are added and placed. It resumes at the end, so layout runs once rather than after each
        /// change.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpFunctions = new FixedGroupBox();
            this.qvalchkUtilities = new QValueCheckBox();
            this.qvalchkPower = new QValueCheckBox();
            this.qvalchkProcess = new QValueCheckBox();
            this.subcmdProcess = new SubComponentButton();
            this.grpDetails = new FixedGroupBox();
            this.qvaltxtLength = new QValueTextBox();
            this.qvalcboBridgeStructure = new QValueComboBox();
            this.qvalcntMain.SuspendLayout();
            this.grpDetails.SuspendLayout();
            this.grpFunctions.SuspendLayout();
            base.SuspendLayout();
            this.qvalcntMain.Controls.Add(this.grpFunctions);
            this.qvalcntMain.Controls.Add(this.grpDetails);
            this.qvalcntMain.Size = new System.Drawing.Size(324, 216);
            this.qvalcntMain.TabIndex = 0;
            this.grpFunctions.Controls.Add(this.subcmdProcess);
            this.grpFunctions.Controls.Add(this.qvalchkPower);
            this.grpFunctions.Controls.Add(this.qvalchkUtilities);
            this.grpFunctions.Controls.Add(this.qvalchkProcess);
            this.grpFunctions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpFunctions.Location = new System.Drawing.Point(7, 3);
            this.grpFunctions.Name = "grpFunctions";
            this.grpFunctions.Size = new System.Drawing.Size(312, 104);
            this.grpFunctions.TabIndex = 0;
            this.grpFunctions.TabStop = false;
            this.grpFunctions.Text = "Functions";
            this.qvalchkUtilities.AutoSize = true;
            this.qvalchkUtilities.Caption = "Utilities";
            this.qvalchkUtilities.Location = new System.Drawing.Point(6, 45);
            this.qvalchkUtilities.Name = "qvalchkUtilities";
            this.qvalchkUtilities.QValue = null;
            this.qvalchkUtilities.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.qvalchkUtilities.Size = new System.Drawing.Size(126, 20);
            this.qvalchkUtilities.TabIndex = 1;
            this.qvalchkPower.AutoSize = true;
            this.qvalchkPower.Caption = "Power";
            this.qvalchkPower.Location = new System.Drawing.Point(6, 71);
            this.qvalchkPower.Name = "qvalchkPower";
            this.qvalchkPower.QValue = null;
            this.qvalchkPower.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.qvalchkPower.Size = new System.Drawing.Size(126, 20);
            this.qvalchkPower.TabIndex = 2;
            this.qvalchkProcess.AutoSize = true;
            this.qvalchkProcess.Caption = "Process";
            this.qvalchkProcess.Location = new System.Drawing.Point(6, 19);
            this.qvalchkProcess.Name = "qvalchkProcess";
            this.qvalchkProcess.QValue = null;
            this.qvalchkProcess.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.qvalchkProcess.Size = new System.Drawing.Size(126, 20);
            this.qvalchkProcess.TabIndex = 0;
            this.qvalchkProcess.ValueChanged += new ValueChangedEventHandler(this.qvalchkProcess_ValueChanged);
            this.subcmdProcess.Caption = "";
            this.subcmdProcess.Location = new System.Drawing.Point(129, 19);
            this.subcmdProcess.Name = "subcmdProcess";
            this.subcmdProcess.Size = new System.Drawing.Size(19, 20);
            this.subcmdProcess.TabIndex = 3;
            this.subcmdProcess.TabStop = false;
            this.subcmdProcess.Click += new EventHandler(this.subcmdProcess_Click);

            this.grpDetails.Controls.Add(this.qvalcboBridgeStructure);
            this.grpDetails.Controls.Add(this.qvaltxtLength);
            this.grpDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpDetails.Location = new System.Drawing.Point(7, 113);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(312, 86);
            this.grpDetails.TabIndex = 1;
            this.grpDetails.TabStop = false;
            this.grpDetails.Text = "Details";
            this.qvaltxtLength.Caption = "Length";
            this.qvaltxtLength.Location = new System.Drawing.Point(6, 17);
            this.qvaltxtLength.Margin1 = 130;
            this.qvaltxtLength.Margin2 = 220;
            this.qvaltxtLength.Name = "qvaltxtLength";
            this.qvaltxtLength.QValue = null;
            this.qvaltxtLength.Size = new System.Drawing.Size(285, 24);
            this.qvaltxtLength.TabIndex = 0;
            this.qvalcboBridgeStructure.Caption = "Bridge structure";
            this.qvalcboBridgeStructure.CausesValidation = false;
            this.qvalcboBridgeStructure.Location = new System.Drawing.Point(6, 47);
            this.qvalcboBridgeStructure.Margin1 = 130;
            this.qvalcboBridgeStructure.Margin2 = 270;
            this.qvalcboBridgeStructure.Name = "qvalcboBridgeStructure";
            this.qvalcboBridgeStructure.QValue = null;
            this.qvalcboBridgeStructure.Size = new System.Drawing.Size(285, 24);
            this.qvalcboBridgeStructure.TabIndex = 1;
            this.qvalcboBridgeStructure.UseEnumeration = false;

            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            base.Name = "QInputSheetBridgeLink";
            base.Size = new System.Drawing.Size(324, 240);
            this.qvalcntMain.ResumeLayout(false);
            this.grpDetails.ResumeLayout(false);
            this.grpFunctions.ResumeLayout(false);
            this.grpFunctions.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Needs both component fields to be non-null; the setter calls it only then. Each
        /// control's QValue is taken from Properties by a string key.
        /// </summary>
        private void InitializeQValueControls()
        {
            this.qvalcntMain.ComponentForSynchronisation = this.BridgeLinkComponent;
            QProperties properties = this._BridgeLinkTE.Properties;
            this.qvaltxtLength.QValue = properties["Length"];
            // Enumeration is switched on only here, after a component exists; the designer leaves
            // it off so the combo box has no items to enumerate at design time.
            this.qvalcboBridgeStructure.UseEnumeration = true;
            this.qvalcboBridgeStructure.Items = this.BridgeLinkComponent.UIBridgeStructure;
            this.qvalcboBridgeStructure.QValue = properties["BridgeStructureType"];
            this.qvalchkProcess.QValue = properties["ProcessFunction"];
            this.qvalchkUtilities.QValue = properties["UtilitiesFunction"];
            this.qvalchkPower.QValue = properties["PowerFunction"];            
            // Runs last so the button state follows the bound process value rather than the
            // designer's null.
            this.SetUiEnabling();
        }

        private void SetUiEnabling()
        {
            QValue qval = this.qvalchkProcess.QValue;
            // A null value is not treated as ticked, so the button stays disabled until the
            // process function is explicitly set to true.
            bool flag = qval.ToBoolean() && !qval.IsNull;

            this.subcmdProcess.Enabled = flag;
        }

        /// <summary>
        /// Also raised when binding replaces the value, keeping the button in step with the check
        /// box.
        /// </summary>
        private void qvalchkProcess_ValueChanged(object sender, EventArgs e)
        {
            this.SetUiEnabling();
        }

        private void subcmdProcess_Click(object sender, EventArgs e)
        {
            // The message is shown when the bridge link has no process sub-component to open.
            base.ShowSubComponentForm<BridgeLinkProcess>(delegate
        {
            // Read at click time, so it uses whichever bridge link is bound at that moment.
            return this._BridgeLink.Process;
        }, delegate (BridgeLinkProcess subComponent)
        {
            // The form receives both the sub-component and its owning bridge link.
            return new frmProcess(subComponent, this._BridgeLink);
        }, "This bridge link does not have process transfer.");
        }

        public BridgeLink BridgeLinkComponent
        {
            get
            {
                return this._BridgeLink;
            }
            set
            {
                this._BridgeLink = value;
                // The same object also serves as the technical engine whose Properties feed the
                // input controls, so both fields always refer to one component.
                this._BridgeLinkTE = value;
                // Assigning null clears the references but leaves the controls bound to whatever
                // they showed before.
                if (value != null)
                {
                    this.InitializeQValueControls();
                }
            }
        }
    }
}
