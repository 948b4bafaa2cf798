/*
 * Provides the decommissioning input sheet for an offshore pipeline, with groups for removal,
 * disposal and cleaning plus a Details button. Setting Pipeline stores the same object as the
 * IQDecommTechnicalEngine and binds each input control to a named QValue in that engine's
 * Properties. When a value changes, or a value is unlocked, the engine runs Calculate and the main
 * container refreshes its displayed values. The Details form opens a separate editor; when it
 * closes, the sheet raises a cost update and refreshes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

using RalnoTo.Questor.CoreUI;

using RalnoTo.Questor.Presentation;

namespace RalnoTo.Questor.Presentation.CustomControl
{
	public class QDecommSheetPipeline : QValueInputSheetBase
	{
		private Pipeline _Pipeline;
		/// <summary>
		/// Holds the same object as _Pipeline, seen through its decommissioning engine interface,
		/// so it supplies Properties and Calculate.
		/// </summary>
		private IQDecommTechnicalEngine _PipelineDecommTE;
		private System.Windows.Forms.GroupBox grpDisposal;
		private System.Windows.Forms.GroupBox grpRemoval;
		private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalradRemoval;
		private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalradDisposal;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDisposalDistance;
		private System.Windows.Forms.GroupBox grpCleaning;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkCleaning;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkCleanFlush;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkCleanPig;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkCleanChemical;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRemovalPartialDistance;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkDisposal;
		private System.Windows.Forms.GroupBox grpLinks;
		private RalnoTo.Questor.CoreUI.SubComponentButton subcmdDetails;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Default constructor, necessary to avoid errors during Component initialization
		/// </summary>
		public QDecommSheetPipeline()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Throws ArgumentException unless the component's type is PIPELINE, so the sheet is never
		/// bound to another kind of component.
		/// </summary>
		public QDecommSheetPipeline(QFieldDevComponent Component) : base(Component)
		{
			if (Component.ComponentType != RalnoTo.Questor.Domain.Component.ComponentType.PIPELINE)
			{
				throw new ArgumentException("Component is not an offshore pipeline.");
			}

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			//
			// Other properties
			//
			this.Pipeline = Component as Pipeline;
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


		#region "Initialization"

		/// <summary>
		/// Needs _PipelineDecommTE to be set first. The designer constructor never calls this, so
		/// its controls keep null QValues.
		/// </summary>
		private void InitializeQValueControls()
		{
			QProperties cProps = _PipelineDecommTE.Properties;

			// Properties
			System.Collections.Specialized.ListDictionary ltdRemovalTypes = RalnoTo.Questor.Domain.Component.Pipeline.UIDecommRemovalTypes();
			QValue qvalRemovalType = cProps.Items("RemovalOption");
			// The radio buttons are built from the entries in the pipeline's removal-type
			// dictionary, and the selection is bound to the RemovalOption value.
			qvalradRemoval.DimensionQRadioButton(ltdRemovalTypes, ltdRemovalTypes.Count, 1, 160, 20, 160, 20, qvalRemovalType);

			qvaltxtRemovalPartialDistance.QValue = cProps.Items("RemovalPartialLength");

			qvalchkDisposal.QValue = cProps.Items("DisposalSelected");

			System.Collections.Specialized.ListDictionary ltdDisposalTypes = RalnoTo.Questor.Domain.Component.Pipeline.UIDecommDisposalTypes();
			QValue qvalDisposalType = cProps.Items("DisposalOption");
			qvalradDisposal.DimensionQRadioButton(ltdDisposalTypes, ltdDisposalTypes.Count, 1, 160, 20, 160, 20, qvalDisposalType);

			qvaltxtDisposalDistance.QValue = cProps.Items("DisposalDistance");

			qvalchkCleaning.QValue = cProps.Items("CleaningSelected");
			qvalchkCleanFlush.QValue = cProps.Items("CleaningFlushingSelected");
			qvalchkCleanPig.QValue = cProps.Items("CleaningPiggingSelected");
			qvalchkCleanChemical.QValue = cProps.Items("CleaningChemicalSelected");
		}
		#endregion


		#region "Properties"

		/// <summary>
		/// The setter keeps both fields in step. A non-null pipeline rebinds every control, while
		/// null clears both fields without touching the controls.
		/// </summary>
		public Pipeline Pipeline 
		{ 
			get { return this._Pipeline;}
			set 
			{ 
				_Pipeline = value;
				this._PipelineDecommTE = value;

				if (value != null)
					InitializeQValueControls();
			}
		}
		#endregion

		#region "Component Designer generated code"
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpDisposal = new System.Windows.Forms.GroupBox();
			this.qvalchkDisposal = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtDisposalDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalradDisposal = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.grpRemoval = new System.Windows.Forms.GroupBox();
			this.qvaltxtRemovalPartialDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalradRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.grpCleaning = new System.Windows.Forms.GroupBox();
			this.qvalchkCleanChemical = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkCleanPig = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkCleanFlush = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkCleaning = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.grpLinks = new System.Windows.Forms.GroupBox();
			this.subcmdDetails = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.qvalcntMain.SuspendLayout();
			this.grpDisposal.SuspendLayout();
			this.grpRemoval.SuspendLayout();
			this.grpCleaning.SuspendLayout();
			this.grpLinks.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpLinks);
			this.qvalcntMain.Controls.Add(this.grpCleaning);
			this.qvalcntMain.Controls.Add(this.grpRemoval);
			this.qvalcntMain.Controls.Add(this.grpDisposal);
			this.qvalcntMain.Name = "qvalcntMain";
			this.qvalcntMain.Size = new System.Drawing.Size(324, 308);
			this.qvalcntMain.TabIndex = 0;
			this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
			this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
			// 
			// grpDisposal
			// 
			this.grpDisposal.Controls.Add(this.qvalchkDisposal);
			this.grpDisposal.Controls.Add(this.qvaltxtDisposalDistance);
			this.grpDisposal.Controls.Add(this.qvalradDisposal);
			this.grpDisposal.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpDisposal.Location = new System.Drawing.Point(8, 132);
			this.grpDisposal.Name = "grpDisposal";
			this.grpDisposal.Size = new System.Drawing.Size(308, 68);
			this.grpDisposal.TabIndex = 7;
			this.grpDisposal.TabStop = false;
			// 
			// qvalchkDisposal
			// 
			this.qvalchkDisposal.Caption = "Disposal";
			this.qvalchkDisposal.Location = new System.Drawing.Point(8, 0);
			this.qvalchkDisposal.Name = "qvalchkDisposal";
			this.qvalchkDisposal.QValue = null;
			this.qvalchkDisposal.Size = new System.Drawing.Size(112, 16);
			this.qvalchkDisposal.TabIndex = 0;
			// 
			// qvaltxtDisposalDistance
			// 
			this.qvaltxtDisposalDistance.Caption = "Distance to disposal site";
			this.qvaltxtDisposalDistance.Location = new System.Drawing.Point(8, 40);
			this.qvaltxtDisposalDistance.Margin1 = 150;
			this.qvaltxtDisposalDistance.Margin2 = 225;
			this.qvaltxtDisposalDistance.Name = "qvaltxtDisposalDistance";
			this.qvaltxtDisposalDistance.QValue = null;
			this.qvaltxtDisposalDistance.Size = new System.Drawing.Size(284, 20);
			this.qvaltxtDisposalDistance.TabIndex = 2;
			// 
			// qvalradDisposal
			// 
			this.qvalradDisposal.Location = new System.Drawing.Point(16, 16);
			this.qvalradDisposal.Name = "qvalradDisposal";
			this.qvalradDisposal.QValue = null;
			this.qvalradDisposal.Size = new System.Drawing.Size(280, 24);
			this.qvalradDisposal.TabIndex = 1;
			// 
			// grpRemoval
			// 
			this.grpRemoval.Controls.Add(this.qvaltxtRemovalPartialDistance);
			this.grpRemoval.Controls.Add(this.qvalradRemoval);
			this.grpRemoval.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpRemoval.Location = new System.Drawing.Point(8, 60);
			this.grpRemoval.Name = "grpRemoval";
			this.grpRemoval.Size = new System.Drawing.Size(308, 68);
			this.grpRemoval.TabIndex = 6;
			this.grpRemoval.TabStop = false;
			this.grpRemoval.Text = "Removal";
			// 
			// qvaltxtRemovalPartialDistance
			// 
			this.qvaltxtRemovalPartialDistance.Caption = "Partial removal length";
			this.qvaltxtRemovalPartialDistance.Location = new System.Drawing.Point(8, 40);
			this.qvaltxtRemovalPartialDistance.Margin1 = 150;
			this.qvaltxtRemovalPartialDistance.Margin2 = 225;
			this.qvaltxtRemovalPartialDistance.Name = "qvaltxtRemovalPartialDistance";
			this.qvaltxtRemovalPartialDistance.QValue = null;
			this.qvaltxtRemovalPartialDistance.Size = new System.Drawing.Size(284, 20);
			this.qvaltxtRemovalPartialDistance.TabIndex = 1;
			// 
			// qvalradRemoval
			// 
			this.qvalradRemoval.Location = new System.Drawing.Point(16, 16);
			this.qvalradRemoval.Name = "qvalradRemoval";
			this.qvalradRemoval.QValue = null;
			this.qvalradRemoval.Size = new System.Drawing.Size(280, 24);
			this.qvalradRemoval.TabIndex = 0;
			// 
			// grpCleaning
			// 
			this.grpCleaning.Controls.Add(this.qvalchkCleanChemical);
			this.grpCleaning.Controls.Add(this.qvalchkCleanPig);
			this.grpCleaning.Controls.Add(this.qvalchkCleanFlush);
			this.grpCleaning.Controls.Add(this.qvalchkCleaning);
			this.grpCleaning.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpCleaning.Location = new System.Drawing.Point(8, 204);
			this.grpCleaning.Name = "grpCleaning";
			this.grpCleaning.Size = new System.Drawing.Size(308, 96);
			this.grpCleaning.TabIndex = 8;
			this.grpCleaning.TabStop = false;
			// 
			// qvalchkCleanChemical
			// 
			this.qvalchkCleanChemical.Caption = "Chemical";
			this.qvalchkCleanChemical.Location = new System.Drawing.Point(16, 72);
			this.qvalchkCleanChemical.Name = "qvalchkCleanChemical";
			this.qvalchkCleanChemical.QValue = null;
			this.qvalchkCleanChemical.Size = new System.Drawing.Size(136, 16);
			this.qvalchkCleanChemical.TabIndex = 3;
			// 
			// qvalchkCleanPig
			// 
			this.qvalchkCleanPig.Caption = "Pigging";
			this.qvalchkCleanPig.Location = new System.Drawing.Point(16, 48);
			this.qvalchkCleanPig.Name = "qvalchkCleanPig";
			this.qvalchkCleanPig.QValue = null;
			this.qvalchkCleanPig.Size = new System.Drawing.Size(136, 16);
			this.qvalchkCleanPig.TabIndex = 2;
			// 
			// qvalchkCleanFlush
			// 
			this.qvalchkCleanFlush.Caption = "Flushing";
			this.qvalchkCleanFlush.Location = new System.Drawing.Point(16, 24);
			this.qvalchkCleanFlush.Name = "qvalchkCleanFlush";
			this.qvalchkCleanFlush.QValue = null;
			this.qvalchkCleanFlush.Size = new System.Drawing.Size(136, 16);
			this.qvalchkCleanFlush.TabIndex = 1;
			// 
			// qvalchkCleaning
			// 
			this.qvalchkCleaning.Caption = "Cleaning";
			this.qvalchkCleaning.Location = new System.Drawing.Point(8, 0);
			this.qvalchkCleaning.Name = "qvalchkCleaning";
			this.qvalchkCleaning.QValue = null;
			this.qvalchkCleaning.Size = new System.Drawing.Size(112, 16);
			this.qvalchkCleaning.TabIndex = 0;
			// 
			// grpLinks
			// 
			this.grpLinks.Controls.Add(this.subcmdDetails);
			this.grpLinks.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLinks.Location = new System.Drawing.Point(8, 8);
			this.grpLinks.Name = "grpLinks";
			this.grpLinks.Size = new System.Drawing.Size(308, 45);
			this.grpLinks.TabIndex = 9;
			this.grpLinks.TabStop = false;
			// 
			// subcmdDetails
			// 
			this.subcmdDetails.Caption = "Details";
			this.subcmdDetails.Location = new System.Drawing.Point(8, 18);
			this.subcmdDetails.Name = "subcmdDetails";
			this.subcmdDetails.Size = new System.Drawing.Size(132, 20);
			this.subcmdDetails.TabIndex = 0;
			this.subcmdDetails.Click += new System.EventHandler(this.subcmdDetails_Click);
			// 
			// QDecommSheetPipeline
			// 
			this.Name = "QDecommSheetPipeline";
			this.Size = new System.Drawing.Size(324, 332);
			this.qvalcntMain.ResumeLayout(false);
			this.grpDisposal.ResumeLayout(false);
			this.grpRemoval.ResumeLayout(false);
			this.grpCleaning.ResumeLayout(false);
			this.grpLinks.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region "Event handling for controls on Datasheet"

		private void subcmdDetails_Click(object sender, System.EventArgs e)
		{
			// The first delegate creates the details form for the current pipeline. The second
			// runs afterwards to raise a cost update and show any recalculated values.
			this.ShowComponentExtraInputForm(
				delegate { return new frmPipelineDecommDetails(_Pipeline); },
				delegate
				{
					this.RaiseUpdateCostEvent();
					qvalcntMain.RefreshValues();
				});
		}

		private void qvalcntMain_LockStatusChanged(object sender, System.EventArgs e)
		{
			QValueControl qvalController = sender as QValueControl;
			// Acts only when the sender is a QValueControl whose value is now unlocked. A lock
			// being set causes no recalculation.
			if ((qvalController != null) && (!qvalController.QValue.IsLocked))
			{
				if (qvalController is QValueRadioButton)
				{
					this.subcmdDetails.Focus();
				}			

				// Recalculation runs before the refresh, so the controls show values derived after
				// the unlock.
				this._PipelineDecommTE.Calculate();
				qvalcntMain.RefreshValues();
			}
		}

		private void qvalcntMain_ValueChanged(object sender, System.EventArgs e)
		{
			QValueControl qvalController = sender as QValueControl;

			// called from controls (broadcast)

			if (qvalController != null)
			{
				// Every broadcast change recalculates the whole engine. Unlike the other handlers,
				// the refresh passes the sender that raised the change.
				this._PipelineDecommTE.Calculate();
				qvalcntMain.RefreshValues(qvalController);
			}
		}
		#endregion
	}
}
