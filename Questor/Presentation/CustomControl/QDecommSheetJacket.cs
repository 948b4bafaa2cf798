/*
 * A Windows Forms sheet for editing a jacket component's decommissioning inputs: removal option,
 * disposal option and distance, crane size, maximum lift weight and number of lifts. Setting the
 * Jacket binds each control to a QValue taken from the component's decommissioning properties. The
 * list of crane sizes is chosen by comparing the jacket's water depth with the field's. Every
 * value change, and every unlock, in the main container first re-applies the disposal rule, then
 * recalculates the decommissioning engine, then refreshes the shown values.
 */
#region Using Directives

using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

#endregion Using Directives

namespace RalnoTo.Questor.Presentation.CustomControl
{
    public class QDecommSheetJacket : QValueInputSheetBase
    {
        RalnoTo.Questor.Domain.Component.Jacket _Jacket = null;
        /// <summary>
        /// Holds the same object as _Jacket, viewed as the decommissioning engine. The Jacket
        /// setter assigns both fields together.
        /// </summary>
        RalnoTo.Questor.Domain.Component.IQDecommTechnicalEngine _JacketDecommTE = null;
        /// <summary>
        /// Decommissioning properties; every control on the sheet is bound to one of these QValues.
        /// </summary>
        QProperties _dcQPropTE = null;
        /// <summary>
        /// General technical-engine properties of the jacket, read here only for the two water
        /// depths.
        /// </summary>
        QProperties _qPropTE = null;

        private System.Windows.Forms.GroupBox grpLinks;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdDetails;
        private System.Windows.Forms.GroupBox grpRemoval;
        private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalradRemoval;
        private System.Windows.Forms.GroupBox grpDisposal;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDisposalDistance;
        private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalradDisposal;
        private System.Windows.Forms.GroupBox grpLifts;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNumberOfLifts;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMaximumLiftWeight;
        private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qcboLiftWeightRange;
        #region Constructors

        /// <summary>
        /// Builds the controls without binding a jacket. Jacket must be set before the engine
        /// fields are usable by InitializeQValueControls or the event handlers.
        /// </summary>
        public QDecommSheetJacket()
        {
            InitializeComponent();
        }


        public QDecommSheetJacket(Domain.Component.QFieldDevComponent Component) : base(Component)
        {
            // Rejects a non-jacket component before any control is built.
            if (Component.ComponentType != RalnoTo.Questor.Domain.Component.ComponentType.JACKET)
            {
                throw (new ArgumentException("Component is not a jacket."));
            }

            InitializeComponent();
            // The setter stores the component in both fields and binds the controls if the result
            // of the cast is non-null.
            this.Jacket = Component as RalnoTo.Questor.Domain.Component.Jacket;

            this.InitializeQValueControls();
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        #endregion Constructors

        #region Properties

        public Jacket Jacket
        {
            set
            {
                // Assigning null clears both fields and leaves the controls bound to whatever
                // values they already had.
                _Jacket = value;
                _JacketDecommTE = value;

                if (value != null) InitializeQValueControls();
            }

            get { return (_Jacket); }
        }

        #endregion Properties

        #region Protected Methods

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

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Binds every control to its QValue. The disposal radio buttons and distance are bound
        /// before ResetDisposalOption runs, so that call can override and re-dimension them.
        /// </summary>
        private void InitializeQValueControls()
        {
            _dcQPropTE = _JacketDecommTE.Properties;
            _qPropTE = ((IQTechnicalEngine)_Jacket).Properties;

            // Removal Option
            ListDictionary lUnits = Domain.Component.Jacket.UIDecommRemovalTypes();
            QValue lQVal = _dcQPropTE["RemovalOption"];

            // One radio button per entry in the removal-types dictionary, bound to RemovalOption.
            qvalradRemoval.DimensionQRadioButton(lUnits, lUnits.Count, 1, 160, 20, 160, 20, lQVal);

            // Disposal Option
            lUnits = Domain.Component.Jacket.UIDecommDisposalTypes();
            lQVal = _dcQPropTE["DisposalOption"];

            qvalradDisposal.DimensionQRadioButton(lUnits, lUnits.Count, 1, 160, 20, 160, 20, lQVal);

            qvaltxtDisposalDistance.QValue = _dcQPropTE["DisposalDistance"];
            // Applies the removal-to-disposal rule straight away, so the first display already
            // reflects the stored removal option.
            this.ResetDisposalOption();

            // Deep Or Shallow Lift Capacities
            ListDictionary lCraneSizes = null;
            double lJacketWaterDepth;
            double lFieldWaterDepth;

            // Both depths are converted to the jacket depth's own unit so the comparison is like
            // for like. Example: jacket 80 and field 100 gives 80 <= 100, so shallow capacities
            // are used. Equal depths also pick shallow.
            QUnitID lWaterDepthUnit = _qPropTE[Domain.Component.Jacket.QWaterDepth].QUnit.ID;

            lJacketWaterDepth = _qPropTE[Domain.Component.Jacket.QWaterDepth].ToDouble(lWaterDepthUnit);
            lFieldWaterDepth = _qPropTE["FieldWaterDepth"].ToDouble(lWaterDepthUnit);

            if (lJacketWaterDepth <= lFieldWaterDepth)
            {
                lCraneSizes = Domain.Component.Jacket.ShallowLiftCapacities();
            }
            else
            {
                lCraneSizes = Domain.Component.Jacket.DeepLiftCapacities();
            }

            lQVal = _dcQPropTE["LiftRange"];

            // Enumeration mode is switched on before Items and QValue are assigned; the designer
            // leaves it off.
            this.qcboLiftWeightRange.UseEnumeration = true;
            this.qcboLiftWeightRange.Items = lCraneSizes;
            this.qcboLiftWeightRange.QValue = lQVal;

            qvaltxtMaximumLiftWeight.QValue = _dcQPropTE["LiftMaximum"];
            qvaltxtNumberOfLifts.QValue = _dcQPropTE["NumberLifts"];
        }

        // Reset disposal option
        private void ResetDisposalOption()
        {
            Domain.Component.Jacket.JacketDecommRemoval lOption;

            // RemovalOption is stored as an integer and cast to the removal enum.
            lOption = (Domain.Component.Jacket.JacketDecommRemoval)_dcQPropTE["RemovalOption"].ToInt();
            
            // Leave site
            if (lOption == Domain.Component.Jacket.JacketDecommRemoval.Leaveinplace)
            {
                QValue lDisposalOption;

                // Set to leave at site
                lDisposalOption = _dcQPropTE["DisposalOption"];
                // The value is cleared before the new option is parsed into it.
                lDisposalOption.ResetToNull();
                lDisposalOption.Parse((int)Domain.Component.Jacket.JacketDecommDisposal.Leaveatsite);

                // Refresh the display
                ListDictionary lUnits = Domain.Component.Jacket.UIDecommDisposalTypes();
                qvalradDisposal.DimensionQRadioButton(lUnits, lUnits.Count, 1, 160, 20, 160, 20, lDisposalOption);

                // Disable the radio button
                qvalradDisposal.Enabled = false;
            }
            else if (lOption == Domain.Component.Jacket.JacketDecommRemoval.Fullremoval)
            {
                // Enabled -- disposal is an user option
                qvalradDisposal.Enabled = true;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpLinks = new System.Windows.Forms.GroupBox();
            this.subcmdDetails = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.grpRemoval = new System.Windows.Forms.GroupBox();
            this.qvalradRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.grpDisposal = new System.Windows.Forms.GroupBox();
            this.qvaltxtDisposalDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalradDisposal = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.grpLifts = new System.Windows.Forms.GroupBox();
            this.qvaltxtNumberOfLifts = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtMaximumLiftWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qcboLiftWeightRange = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcntMain.SuspendLayout();
            this.grpLinks.SuspendLayout();
            this.grpRemoval.SuspendLayout();
            this.grpDisposal.SuspendLayout();
            this.grpLifts.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpLifts);
            this.qvalcntMain.Controls.Add(this.grpDisposal);
            this.qvalcntMain.Controls.Add(this.grpRemoval);
            this.qvalcntMain.Controls.Add(this.grpLinks);
            this.qvalcntMain.Size = new System.Drawing.Size(324, 320);
            this.qvalcntMain.TabIndex = 0;
            this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            // 
            // grpLinks
            // 
            this.grpLinks.Controls.Add(this.subcmdDetails);
            this.grpLinks.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpLinks.Location = new System.Drawing.Point(8, 4);
            this.grpLinks.Name = "grpLinks";
            this.grpLinks.Size = new System.Drawing.Size(304, 45);
            this.grpLinks.TabIndex = 7;
            this.grpLinks.TabStop = false;
            // 
            // subcmdDetails
            // 
            this.subcmdDetails.Caption = "Details";
            this.subcmdDetails.Location = new System.Drawing.Point(8, 17);
            this.subcmdDetails.Name = "subcmdDetails";
            this.subcmdDetails.Size = new System.Drawing.Size(132, 20);
            this.subcmdDetails.TabIndex = 0;
            this.subcmdDetails.Click += new System.EventHandler(this.subcmdDetails_Click);
            // 
            // grpRemoval
            // 
            this.grpRemoval.Controls.Add(this.qvalradRemoval);
            this.grpRemoval.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpRemoval.Location = new System.Drawing.Point(8, 53);
            this.grpRemoval.Name = "grpRemoval";
            this.grpRemoval.Size = new System.Drawing.Size(304, 60);
            this.grpRemoval.TabIndex = 8;
            this.grpRemoval.TabStop = false;
            this.grpRemoval.Text = "Removal";
            // 
            // qvalradRemoval
            // 
            this.qvalradRemoval.Location = new System.Drawing.Point(8, 24);
            this.qvalradRemoval.Name = "qvalradRemoval";
            this.qvalradRemoval.QValue = null;
            this.qvalradRemoval.Size = new System.Drawing.Size(275, 24);
            this.qvalradRemoval.TabIndex = 0;
            // 
            // grpDisposal
            // 
            this.grpDisposal.Controls.Add(this.qvaltxtDisposalDistance);
            this.grpDisposal.Controls.Add(this.qvalradDisposal);
            this.grpDisposal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpDisposal.Location = new System.Drawing.Point(8, 117);
            this.grpDisposal.Name = "grpDisposal";
            this.grpDisposal.Size = new System.Drawing.Size(304, 92);
            this.grpDisposal.TabIndex = 9;
            this.grpDisposal.TabStop = false;
            this.grpDisposal.Text = "Disposal";
            // 
            // qvaltxtDisposalDistance
            // 
            this.qvaltxtDisposalDistance.Caption = "Distance to disposal";
            this.qvaltxtDisposalDistance.Location = new System.Drawing.Point(8, 60);
            this.qvaltxtDisposalDistance.Margin1 = 150;
            this.qvaltxtDisposalDistance.Margin2 = 225;
            this.qvaltxtDisposalDistance.Name = "qvaltxtDisposalDistance";
            this.qvaltxtDisposalDistance.QValue = null;
            this.qvaltxtDisposalDistance.Size = new System.Drawing.Size(280, 20);
            this.qvaltxtDisposalDistance.TabIndex = 2;
            // 
            // qvalradDisposal
            // 
            this.qvalradDisposal.Location = new System.Drawing.Point(8, 24);
            this.qvalradDisposal.Name = "qvalradDisposal";
            this.qvalradDisposal.QValue = null;
            this.qvalradDisposal.Size = new System.Drawing.Size(275, 24);
            this.qvalradDisposal.TabIndex = 1;
            // 
            // grpLifts
            // 
            this.grpLifts.Controls.Add(this.qvaltxtNumberOfLifts);
            this.grpLifts.Controls.Add(this.qvaltxtMaximumLiftWeight);
            this.grpLifts.Controls.Add(this.qcboLiftWeightRange);
            this.grpLifts.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpLifts.Location = new System.Drawing.Point(8, 214);
            this.grpLifts.Name = "grpLifts";
            this.grpLifts.Size = new System.Drawing.Size(304, 96);
            this.grpLifts.TabIndex = 10;
            this.grpLifts.TabStop = false;
            this.grpLifts.Text = "Lifts";
            // 
            // qvaltxtNumberOfLifts
            // 
            this.qvaltxtNumberOfLifts.Caption = "Number of lifts";
            this.qvaltxtNumberOfLifts.Location = new System.Drawing.Point(8, 65);
            this.qvaltxtNumberOfLifts.Margin1 = 150;
            this.qvaltxtNumberOfLifts.Margin2 = 225;
            this.qvaltxtNumberOfLifts.Name = "qvaltxtNumberOfLifts";
            this.qvaltxtNumberOfLifts.Precision = new Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 4);
            this.qvaltxtNumberOfLifts.QValue = null;
            this.qvaltxtNumberOfLifts.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtNumberOfLifts.TabIndex = 5;
            // 
            // qvaltxtMaximumLiftWeight
            // 
            this.qvaltxtMaximumLiftWeight.Caption = "Maximum lift weight";
            this.qvaltxtMaximumLiftWeight.Location = new System.Drawing.Point(8, 39);
            this.qvaltxtMaximumLiftWeight.Margin1 = 150;
            this.qvaltxtMaximumLiftWeight.Margin2 = 225;
            this.qvaltxtMaximumLiftWeight.Name = "qvaltxtMaximumLiftWeight";
            this.qvaltxtMaximumLiftWeight.QValue = null;
            this.qvaltxtMaximumLiftWeight.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtMaximumLiftWeight.TabIndex = 4;
            // 
            // qcboLiftWeightRange
            // 
            this.qcboLiftWeightRange.Caption = "Crane size";
            this.qcboLiftWeightRange.Location = new System.Drawing.Point(8, 12);
            this.qcboLiftWeightRange.Margin1 = 150;
            this.qcboLiftWeightRange.Margin2 = 250;
            this.qcboLiftWeightRange.Name = "qcboLiftWeightRange";
            this.qcboLiftWeightRange.QValue = null;
            this.qcboLiftWeightRange.Size = new System.Drawing.Size(280, 24);
            this.qcboLiftWeightRange.TabIndex = 0;
            this.qcboLiftWeightRange.UseEnumeration = false;
            // 
            // QDecommSheetJacket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Name = "QDecommSheetJacket";
            this.Size = new System.Drawing.Size(324, 344);
            this.qvalcntMain.ResumeLayout(false);
            this.grpLinks.ResumeLayout(false);
            this.grpRemoval.ResumeLayout(false);
            this.grpDisposal.ResumeLayout(false);
            this.grpLifts.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        #endregion Private Methods

        #region Private Events

        private void subcmdDetails_Click(object sender, EventArgs e)
        {
            // The first delegate builds the details form around the current jacket. The second
            // raises the cost-update event and then refreshes every value on the sheet.
            base.ShowComponentExtraInputForm(delegate() { return (new frmJacketDecommDetails(_Jacket)); },
                delegate()
                {
                    base.RaiseUpdateCostEvent();
                    qvalcntMain.RefreshValues();
                });
        }


        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            QValueControl lSender = sender as QValueControl;

            if (lSender != null)
            {
                // Unlocking...
                if (lSender.QValue.IsLocked == false)
                {
                    // This is the only
                    // way to know the it's unlocking the QValueRadioButtons.
                    if (lSender is QValueRadioButton)
                    {
                        // Focus moves to the Details button whenever a radio button is the one
                        // being unlocked.
                        this.subcmdDetails.Focus();
                    }

                    this.ResetDisposalOption();

                    // Calculate runs after ResetDisposalOption so the engine sees any forced
                    // disposal option.
                    _JacketDecommTE.Calculate();
                    this.qvalcntMain.RefreshValues();
                }
            }
        }

        private void qvalcntMain_ValueChanged(object sender, EventArgs e)
        {
            QValueControl lSender = sender as QValueControl;

            if (lSender != null)
            {
                // Same order as the unlock handler: re-apply the disposal rule, then calculate.
                this.ResetDisposalOption();

                _JacketDecommTE.Calculate();
                // This path passes the changed control to RefreshValues, whereas the unlock path
                // calls it with no argument.
                qvalcntMain.RefreshValues(lSender);
            }
        }

        #endregion Private Events
    }
}
