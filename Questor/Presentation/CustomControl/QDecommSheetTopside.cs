/*
 * Binds a topside component's decommissioning inputs to value controls and opens forms for its
 * sub-components. The component-taking constructor checks the component type, builds the controls,
 * then assigns Topside; that setter stores one object as both data and calculation engine and
 * binds six controls to engine properties by key. Edits and lock changes raised by the main value
 * container make the engine recalculate and then refresh the displayed values. Each of the four
 * link buttons passes fetch, build and follow-up delegates to the inherited ShowSubComponentForm,
 * and its follow-up raises a cost update and refreshes the values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.CustomControl
{
	/// <summary>
	/// Input sheet for topside decommissioning.
	/// </summary>
	public class QDecommSheetTopside : QValueInputSheetBase
	{
		#region Sub Controls

		#region Group - Details

		private System.Windows.Forms.GroupBox grpDetails;
		/// <summary>
		/// The three Details boxes, bound in InitializeQValueControls to the DisposalDistance,
		/// TemporaryPiping and PadeyesWeight properties.
		/// </summary>
		private QValueTextBox qvaltxtDisposalDistance;
		private QValueTextBox qvaltxtTempPipe;
		private QValueTextBox qvaltxtPadeyesWeight;

		#endregion

		#region Group - Links

		private System.Windows.Forms.GroupBox grpLinks;
		/// <summary>
		/// Link buttons; each Click handler opens the form for one decommissioning sub-component of
		/// the bound topside.
		/// </summary>
		private CoreUI.SubComponentButton cmpcmdManhours;
		private CoreUI.SubComponentButton cmpcmdWeights;
	    /// <summary>
	    /// A group box only 4 pixels wide with no controls, placed between the two columns of link
	    /// buttons as a vertical divider.
	    /// </summary>
	    private GroupBox grpFacilitiesSeparator;
	    private SubComponentButton cmpcmdFlushing;
	    private SubComponentButton cmpcmdVolume;
	    private GroupBox grpLifts;
	    /// <summary>
	    /// Crane-size selector, bound to HeavyLiftType and filled from
	    /// Topside.UIDecommHeavyLifts().
	    /// </summary>
	    private QValueComboBox qvalcboLiftType;
	    private QValueTextBox qvaltxtMaximumLiftWeight;
	    private QValueTextBox qvaltxtNumberOfLifts;

		#endregion

		/// <summary>
		/// InitializeComponent does not create this container, so it can stay null; Dispose checks
		/// for that.
		/// </summary>
		private System.ComponentModel.Container components;

		#endregion

        #region Data Elements

        /// <summary>
        /// Both fields end up pointing at the same object, because the Topside setter assigns them
        /// together.
        /// </summary>
        private Topside _Topside;
        private IQDecommTechnicalEngine _TopsideDecommTE;

		#endregion

		#region Constructor and Destructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public QDecommSheetTopside()
		{
			// Only the controls are built here; the engine field stays null until Topside is given
			// a non-null value.
			InitializeComponent();
		}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Component">The component to display as a parameter input sheet.</param>
        public QDecommSheetTopside(QFieldDevComponent Component)
            : base(Component)
        {
            // The type check runs before any controls are built, so a wrong component fails
            // without creating a half-initialised sheet.
            if (Component.ComponentType != ComponentType.TOPSIDES)
                throw new ArgumentException("Component is not a topside.");

            InitializeComponent();
            // For a non-null topside the setter already binds the controls, so the call below
            // binds them a second time with the same keys.
            Topside = Component as Topside;

            InitializeQValueControls();
        }

		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, never from the
			// finaliser path.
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
        /// Passing a key that the engine lacks makes the Items lookup's behaviour decide the
        /// outcome, so keys and engine must be kept in step.
        /// </summary>
        private void InitializeQValueControls()
        {
            // This requires the engine field to be set already, so it is only called after the
            // Topside setter has run. Each key must match a name in the engine's property
            // collection.
            QProperties qProperties = _TopsideDecommTE.Properties;		

            // The combo gets its list and switches to enumeration mode before its value is
            // assigned; the designer leaves enumeration mode off.
            qvalcboLiftType.Items = Topside.UIDecommHeavyLifts();
            qvalcboLiftType.UseEnumeration = true;
            qvalcboLiftType.QValue = qProperties.Items("HeavyLiftType");

            // Weight, count and distance boxes take their QValue objects straight from the engine,
            // so edits go to the engine's own values.
            qvaltxtMaximumLiftWeight.QValue = qProperties.Items("MaximumLiftCapacity");
            qvaltxtNumberOfLifts.QValue = qProperties.Items("NumberOfLifts");            
            qvaltxtDisposalDistance.QValue = qProperties.Items("DisposalDistance");            
            qvaltxtTempPipe.QValue = qProperties.Items("TemporaryPiping");
            qvaltxtPadeyesWeight.QValue = qProperties.Items("PadeyesWeight");
        }

        #endregion	
        #region Public properties

        /// <summary>
        /// Set the Data Object.
        /// </summary>
        public Topside Topside
        {
            get
            {
                // Returns the stored field; the engine reference is not read here.
                return _Topside;
            }
            set
            {
                _Topside = value;
                // The same object serves as both the data object and the calculation engine, so
                // the sheet's values and its recalculation always refer to one topside.
                _TopsideDecommTE = value;

                // A null topside clears both fields but skips binding, so the controls keep
                // whatever values they were last bound to.
                if (value != null)
                    InitializeQValueControls();
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.grpDetails = new System.Windows.Forms.GroupBox();
            this.qvaltxtPadeyesWeight = new QValueTextBox();
            this.qvaltxtTempPipe = new QValueTextBox();
            this.qvaltxtDisposalDistance = new QValueTextBox();
			this.grpLinks = new System.Windows.Forms.GroupBox();
			this.cmpcmdManhours = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.grpFacilitiesSeparator = new System.Windows.Forms.GroupBox();
            this.cmpcmdFlushing = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.cmpcmdVolume = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.cmpcmdWeights = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.grpLifts = new System.Windows.Forms.GroupBox();
            this.qvaltxtNumberOfLifts = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtMaximumLiftWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboLiftType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcntMain.SuspendLayout();
            this.grpDetails.SuspendLayout();
            this.grpLinks.SuspendLayout();
            this.grpLifts.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpLifts);
            this.qvalcntMain.Controls.Add(this.grpLinks);
            this.qvalcntMain.Controls.Add(this.grpDetails);
            this.qvalcntMain.Name = "qvalcntMain";
            this.qvalcntMain.Size = new System.Drawing.Size(324, 336);
            this.qvalcntMain.TabIndex = 0;
            this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            // 
            // grpDetails
            // 
            this.grpDetails.Controls.Add(this.qvaltxtPadeyesWeight);
            this.grpDetails.Controls.Add(this.qvaltxtTempPipe);
            this.grpDetails.Controls.Add(this.qvaltxtDisposalDistance);
            this.grpDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpDetails.Location = new System.Drawing.Point(8, 79);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(308, 109);
            this.grpDetails.TabIndex = 1;
            this.grpDetails.TabStop = false;
            this.grpDetails.Text = "Details";
            // 
            // qvaltxtPadeyesWeight
            // 
            this.qvaltxtPadeyesWeight.Caption = "Padeyes weight";
            this.qvaltxtPadeyesWeight.Location = new System.Drawing.Point(8, 77);
            this.qvaltxtPadeyesWeight.Margin1 = 150;
            this.qvaltxtPadeyesWeight.Margin2 = 225;
            this.qvaltxtPadeyesWeight.Name = "qvaltxtPadeyesWeight";
            this.qvaltxtPadeyesWeight.QValue = null;
            this.qvaltxtPadeyesWeight.Size = new System.Drawing.Size(292, 20);
            this.qvaltxtPadeyesWeight.TabIndex = 6;
            this.qvaltxtPadeyesWeight.TabStop = false;
            // 
            // qvaltxtTempPipe
            // 
            this.qvaltxtTempPipe.Caption = "Temporary piping weight";
            this.qvaltxtTempPipe.Location = new System.Drawing.Point(8, 50);
            this.qvaltxtTempPipe.Margin1 = 150;
            this.qvaltxtTempPipe.Margin2 = 225;
            this.qvaltxtTempPipe.Name = "qvaltxtTempPipe";
            this.qvaltxtTempPipe.QValue = null;
            this.qvaltxtTempPipe.Size = new System.Drawing.Size(292, 20);
            this.qvaltxtTempPipe.TabIndex = 5;
            this.qvaltxtTempPipe.TabStop = false;
            // 
            // qvaltxtDisposalDistance
            // 
            this.qvaltxtDisposalDistance.Caption = "Distance to disposal site";
            this.qvaltxtDisposalDistance.Location = new System.Drawing.Point(8, 22);
            this.qvaltxtDisposalDistance.Margin1 = 150;
            this.qvaltxtDisposalDistance.Margin2 = 225;
            this.qvaltxtDisposalDistance.Name = "qvaltxtDisposalDistance";
            this.qvaltxtDisposalDistance.QValue = null;
            this.qvaltxtDisposalDistance.Size = new System.Drawing.Size(292, 20);
            this.qvaltxtDisposalDistance.TabIndex = 4;
            this.qvaltxtDisposalDistance.TabStop = false;
            // 
            // grpLinks
            // 
            this.grpLinks.Controls.Add(this.cmpcmdManhours);
            this.grpLinks.Controls.Add(this.grpFacilitiesSeparator);
            this.grpLinks.Controls.Add(this.cmpcmdFlushing);
            this.grpLinks.Controls.Add(this.cmpcmdVolume);
            this.grpLinks.Controls.Add(this.cmpcmdWeights);
            this.grpLinks.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpLinks.Location = new System.Drawing.Point(8, 4);
            this.grpLinks.Name = "grpLinks";
            this.grpLinks.Size = new System.Drawing.Size(308, 68);
            this.grpLinks.TabIndex = 0;
            this.grpLinks.TabStop = false;
            // 
            // cmpcmdManhours
            // 
            this.cmpcmdManhours.Caption = "Dismantle / removal";
            this.cmpcmdManhours.Location = new System.Drawing.Point(160, 40);
            this.cmpcmdManhours.Name = "cmpcmdManhours";
            this.cmpcmdManhours.Size = new System.Drawing.Size(128, 20);
            this.cmpcmdManhours.TabIndex = 3;
            this.cmpcmdManhours.Click += new System.EventHandler(this.cmpcmdManhours_Click);
            // 
            // grpFacilitiesSeparator
            // 
            this.grpFacilitiesSeparator.Location = new System.Drawing.Point(140, 12);
            this.grpFacilitiesSeparator.Name = "grpFacilitiesSeparator";
            this.grpFacilitiesSeparator.Size = new System.Drawing.Size(4, 44);
            this.grpFacilitiesSeparator.TabIndex = 4;
            this.grpFacilitiesSeparator.TabStop = false;
            // 
            // cmpcmdFlushing
            // 
            this.cmpcmdFlushing.Caption = "Flushing / inerting";
            this.cmpcmdFlushing.Location = new System.Drawing.Point(160, 16);
            this.cmpcmdFlushing.Name = "cmpcmdFlushing";
            this.cmpcmdFlushing.Size = new System.Drawing.Size(128, 20);
            this.cmpcmdFlushing.TabIndex = 2;
            this.cmpcmdFlushing.Click += new System.EventHandler(this.cmpcmdFlushing_Click);
            // 
            // cmpcmdVolume
            // 
            this.cmpcmdVolume.Caption = "Hazardous volumes";
            this.cmpcmdVolume.Location = new System.Drawing.Point(8, 40);
            this.cmpcmdVolume.Name = "cmpcmdVolume";
            this.cmpcmdVolume.Size = new System.Drawing.Size(128, 20);
            this.cmpcmdVolume.TabIndex = 1;
            this.cmpcmdVolume.Click += new System.EventHandler(this.cmpcmdVolume_Click);
            // 
            // cmpcmdWeights
            // 
            this.cmpcmdWeights.Caption = "Weights";
            this.cmpcmdWeights.Location = new System.Drawing.Point(8, 16);
            this.cmpcmdWeights.Name = "cmpcmdWeights";
            this.cmpcmdWeights.Size = new System.Drawing.Size(128, 20);
            this.cmpcmdWeights.TabIndex = 0;
            this.cmpcmdWeights.Click += new System.EventHandler(this.cmpcmdWeights_Click);
            // 
            // grpLifts
            // 
            this.grpLifts.Controls.Add(this.qvaltxtNumberOfLifts);
            this.grpLifts.Controls.Add(this.qvaltxtMaximumLiftWeight);
            this.grpLifts.Controls.Add(this.qvalcboLiftType);
            this.grpLifts.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpLifts.Location = new System.Drawing.Point(8, 192);
            this.grpLifts.Name = "grpLifts";
            this.grpLifts.Size = new System.Drawing.Size(308, 104);
            this.grpLifts.TabIndex = 2;
            this.grpLifts.TabStop = false;
            this.grpLifts.Text = "Lifts";
            // 
            // qvaltxtNumberOfLifts
            // 
            this.qvaltxtNumberOfLifts.Caption = "Number of lifts";
            this.qvaltxtNumberOfLifts.Location = new System.Drawing.Point(8, 72);
            this.qvaltxtNumberOfLifts.Margin1 = 150;
            this.qvaltxtNumberOfLifts.Margin2 = 225;
            this.qvaltxtNumberOfLifts.Name = "qvaltxtNumberOfLifts";
            this.qvaltxtNumberOfLifts.QValue = null;
            this.qvaltxtNumberOfLifts.Size = new System.Drawing.Size(292, 20);
            this.qvaltxtNumberOfLifts.TabIndex = 4;
            this.qvaltxtNumberOfLifts.TabStop = false;
            // 
            // qvaltxtMaximumLiftWeight
            // 
            this.qvaltxtMaximumLiftWeight.Caption = "Maximum lift weight";
            this.qvaltxtMaximumLiftWeight.Location = new System.Drawing.Point(8, 44);
            this.qvaltxtMaximumLiftWeight.Margin1 = 150;
            this.qvaltxtMaximumLiftWeight.Margin2 = 225;
            this.qvaltxtMaximumLiftWeight.Name = "qvaltxtMaximumLiftWeight";
            this.qvaltxtMaximumLiftWeight.QValue = null;
            this.qvaltxtMaximumLiftWeight.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtMaximumLiftWeight.TabIndex = 3;
            this.qvaltxtMaximumLiftWeight.TabStop = false;
            // 
            // qvalcboLiftType
            // 
            this.qvalcboLiftType.Caption = "Crane size";
            this.qvalcboLiftType.Location = new System.Drawing.Point(8, 16);
            this.qvalcboLiftType.Margin1 = 150;
            this.qvalcboLiftType.Margin2 = 250;
            this.qvalcboLiftType.Name = "qvalcboLiftType";
            this.qvalcboLiftType.QValue = null;
            this.qvalcboLiftType.Size = new System.Drawing.Size(292, 24);
            this.qvalcboLiftType.TabIndex = 2;
            this.qvalcboLiftType.UseEnumeration = false;
            // 
            // QDecommSheetTopside
            // 
            this.Name = "QDecommSheetTopside";
            this.Size = new System.Drawing.Size(324, 360);
            this.qvalcntMain.ResumeLayout(false);
            this.grpDetails.ResumeLayout(false);
            this.grpLinks.ResumeLayout(false);
            this.grpLifts.ResumeLayout(false);
        }
		#endregion

        #region Private methods

        /// <summary>
        /// Opens the weights form for the topside's decommissioning weights sub-component.
        /// </summary>
        private void cmpcmdWeights_Click(object sender, EventArgs e)
        {
            // The arguments are how to fetch the sub-component, how to build its form, what to do
            // afterwards, and the message for a topside without this sub-component.
            ShowSubComponentForm(
                () =>
                {
                    // GetDecommSubComponent picks the sub-component by enum, and the as-cast gives
                    // null instead of throwing when the stored object is of another type.
                    return
                        _Topside.GetDecommSubComponent(
                            Topside.TopsidesDecommSubComponent.Weight) as TopsideDecommWeights;
                },
                (subComponent) =>
                {
                    // The form gets the parent topside as well as the sub-component.
                    return new frmTopsideDecommWeights(subComponent, _Topside);
                },
                () => { RaiseUpdateCostEvent();  qvalcntMain.RefreshValues();},
                "This topside does not contain a decommissioning weights component.");
        }
        /// <summary>
        /// Same pattern as the weights button, using the Volume sub-component and the volume form.
        /// </summary>
        private void cmpcmdVolume_Click(object sender, System.EventArgs e)
        {
            ShowSubComponentForm(
                () =>
                {
                    return
                        _Topside.GetDecommSubComponent(
                            Topside.TopsidesDecommSubComponent.Volume) as TopsideDecommVolume;
                },
                (subComponent) =>
                {
                    return new frmTopsideDecommVolume(subComponent, _Topside);
                },
                () => { RaiseUpdateCostEvent();  qvalcntMain.RefreshValues();},
                "This topside does not contain a decommissioning volume component.");
        }
        /// <summary>
        /// Same pattern, using the Flushing sub-component and the flushing form.
        /// </summary>
        private void cmpcmdFlushing_Click(object sender, System.EventArgs e)
        {
            ShowSubComponentForm(
                () =>
                {
                    return
                        _Topside.GetDecommSubComponent(
                            Topside.TopsidesDecommSubComponent.Flushing) as TopsideDecommFlushing;
                },
                (subComponent) =>
                {
                    return new frmTopsideDecommFlush(subComponent, _Topside);
                },
                () => { RaiseUpdateCostEvent();  qvalcntMain.RefreshValues();},
                "This topside does not contain a decommissioning flushing / inerting component.");
        }
        /// <summary>
        /// Show the Decomm manhours form
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void cmpcmdManhours_Click(object sender, System.EventArgs e)
        {
            // Same pattern, using the Manhours sub-component and the manhours form; in each
            // handler the follow-up raises the cost event before the controls are refreshed.
            ShowSubComponentForm(
                () =>
                {
                    return
                        _Topside.GetDecommSubComponent(
                            Topside.TopsidesDecommSubComponent.Manhours) as TopsideDecommManhours;
                },
                (subComponent) =>
                {
                    return new frmTopsideDecommManhours(subComponent, _Topside);
                },
                () => { RaiseUpdateCostEvent();  qvalcntMain.RefreshValues();},
                "This topside does not contain a decommissioning manhours component.");
        }

        #region Event Handlers

		/// <summary>
		/// Check for lock status event
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		private void qvalcntMain_LockStatusChanged(object sender, System.EventArgs e)
        {
            // Senders that are not value controls give null here and are ignored.
            QValueControl qvalchanged = sender as QValueControl;
            // Only unlocking triggers a recalculation. A locked value keeps what the user entered,
            // but an unlocked one must be recomputed by the engine.
            if ( qvalchanged != null && !qvalchanged.QValue.IsLocked )
            {
                // The refresh runs only after Calculate, so the controls show the recomputed
                // values, including the newly unlocked one.
                _TopsideDecommTE.Calculate();
                qvalcntMain.RefreshValues();
            }
        }

        /// <summary>
        /// Handles the ValueChanged event fired from the QvalueControl.
        /// </summary>
        private void qvalcntMain_ValueChanged(object sender, System.EventArgs e)
        {
            // The container raises this for edits made in any of its value controls.
            QValueControl qvalchanged = sender as QValueControl;

            // Events from senders that are not value controls are ignored.
            if (qvalchanged != null)
            {
                // Every edit triggers a full engine recalculation before anything is redrawn.
                _TopsideDecommTE.Calculate();
                // Unlike the lock handler, this passes the changed control to the refresh.
                qvalcntMain.RefreshValues(qvalchanged);
            }
        }
        #endregion
        #endregion
    }
}
