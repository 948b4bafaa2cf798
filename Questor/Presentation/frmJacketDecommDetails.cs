/*
 * Dialog that edits a jacket's decommissioning inputs inside the base form's qvalcntMain. The
 * component constructor checks the type and builds the controls. It then stores the jacket both as
 * Jacket and as the engine used for recalculation, and binds each control to the entry with the
 * matching key in the engine's Properties. Every edit, and every unlock, raised by qvalcntMain
 * calls Calculate on that engine and refreshes the controls, so derived values follow the inputs.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Dialog for a jacket's removal-estimate inputs; every edit or unlock recalculates the
	/// jacket's estimate and refreshes the shown values.
	/// </summary>
	public class frmJacketDecommDetails : frmQValueComponentExtraInputBase
	{
		#region Attributes

		private System.Windows.Forms.GroupBox grpJacket;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qcboJacketType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtJacketFrames;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtJacketHeight;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMarineGrowth;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtInstallationAids;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtAnodes;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPiles;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtJacketSteelWeight;
		private System.Windows.Forms.GroupBox grpAttachments;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNumberTubes;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNumberRisers;
		private System.ComponentModel.Container components;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtConductors;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNumberConductors;
		private Jacket _Jacket;
		private RalnoTo.Questor.Domain.Component.IQDecommTechnicalEngine _JacketDecommTE;
		#endregion

		#region Properties

		public RalnoTo.Questor.Domain.Component.Jacket Jacket
		{
			get { return _Jacket; }
			set 
			{
				// The jacket also serves as the decommissioning engine, so both fields always hold
				// the same object. Setting null clears the engine too, and the change handlers
				// would then fail.
				_Jacket = value;
                _JacketDecommTE = value;
				if(value != null)
				{
					// Controls are bound only when a jacket is given; a null jacket leaves them
					// unbound.
					InitializeQValueControls();
				}			
			}
		} 
		#endregion

		#region Constructors & Destructors
		
		/// <summary>
		/// Parameterless form has no jacket, so its controls stay unbound.
		/// </summary>
		public frmJacketDecommDetails()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The base constructor receives the component before the type check runs.
		/// </summary>
		public frmJacketDecommDetails(QFieldDevComponent component) : base(component)
		{
			// Only jacket components are accepted, so the cast below yields a non-null Jacket.
			if (component.ComponentType != ComponentType.JACKET)
			{
				// Throws before any control is built, so a rejected component leaves nothing half
				// bound.
				throw new ArgumentException("Component is not a jacket.");
			}

			// Controls must exist before the Jacket setter binds values to them.
			InitializeComponent();

			Jacket = component as Jacket;
			// The same jacket is also handed to the base form for synchronisation.
			ComponentForSynchronisation = Jacket;

			InitializeQValueControls();
		}
		

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on explicit disposal, then lets the base form
			// release its own resources.
			if(disposing && components != null) components.Dispose();

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code

		private void InitializeQValueControls()
		{
			QProperties properties = _JacketDecommTE.Properties;

            // The combo is index-based (UseIndex), so the stored type is a position in this list;
            // Items is set before QValue is bound.
            ListDictionary values = RalnoTo.Questor.Domain.Component.Jacket.UITypes();

			// Read from the engine's Properties, so the combo edits the value the engine
			// calculates with, not a copy.
			QValue type = properties["JacketType"];
			this.qcboJacketType.UseIndex = true;
			this.qcboJacketType.Items = values;
			this.qcboJacketType.QValue = type;

			// Keys must match the property names held by the engine's Properties.
			this.qvaltxtJacketHeight.QValue = properties["JacketHeight"];
			this.qvaltxtJacketFrames.QValue = properties["NumberFrames"];
			this.qvaltxtJacketSteelWeight.QValue = properties["JacketSteelWeight"];
			this.qvaltxtPiles.QValue = properties["Piles"];
			this.qvaltxtConductors.QValue = properties["Conductors"];
			this.qvaltxtAnodes.QValue = properties["Anodes"];
			this.qvaltxtInstallationAids.QValue = properties["InstallAids"];
			this.qvaltxtMarineGrowth.QValue = properties["MarineGrowth"];
			this.qvaltxtNumberConductors.QValue = properties["NumberConductors"];
			this.qvaltxtNumberRisers.QValue = properties["NumberRisers"];
			this.qvaltxtNumberTubes.QValue = properties["NumberTubes"];
		}

		/// <summary>
		/// Lays out the jacket group and the attachments group inside the base form's qvalcntMain.
		/// It hooks that container's ValueChanged and LockStatusChanged events, which carry every
		/// control's edits to the handlers below.
		/// </summary>
		private void InitializeComponent()
		{
			RalnoTo.Questor.Presentation.QValueControls.Precision precision1 = new RalnoTo.Questor.Presentation.QValueControls.Precision();
			RalnoTo.Questor.Presentation.QValueControls.Precision precision2 = new RalnoTo.Questor.Presentation.QValueControls.Precision();
			RalnoTo.Questor.Presentation.QValueControls.Precision precision3 = new RalnoTo.Questor.Presentation.QValueControls.Precision();
			RalnoTo.Questor.Presentation.QValueControls.Precision precision4 = new RalnoTo.Questor.Presentation.QValueControls.Precision();
			this.grpAttachments = new System.Windows.Forms.GroupBox();
			this.qvaltxtNumberTubes = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtNumberRisers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpJacket = new System.Windows.Forms.GroupBox();
			this.qcboJacketType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtJacketFrames = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtJacketHeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMarineGrowth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtInstallationAids = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtAnodes = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPiles = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtJacketSteelWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtConductors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtNumberConductors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpAttachments.SuspendLayout();
			this.grpJacket.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpAttachments);
			this.qvalcntMain.Controls.Add(this.grpJacket);
			this.qvalcntMain.Size = new System.Drawing.Size(316, 364);
			this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
			this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 364);
			this.pnlButtons.Size = new System.Drawing.Size(316, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(154, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(233, 8);
			// 
			// grpAttachments
			// 
			this.grpAttachments.Controls.Add(this.qvaltxtNumberConductors);
			this.grpAttachments.Controls.Add(this.qvaltxtNumberTubes);
			this.grpAttachments.Controls.Add(this.qvaltxtNumberRisers);
			this.grpAttachments.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpAttachments.Location = new System.Drawing.Point(8, 256);
			this.grpAttachments.Name = "grpAttachments";
			this.grpAttachments.Size = new System.Drawing.Size(300, 102);
			this.grpAttachments.TabIndex = 6;
			this.grpAttachments.TabStop = false;
			this.grpAttachments.Text = "Attachments";
			// 
			// qvaltxtNumberTubes
			// 
			this.qvaltxtNumberTubes.Caption = "J-tubes";
			this.qvaltxtNumberTubes.Location = new System.Drawing.Point(8, 69);
			this.qvaltxtNumberTubes.Margin1 = 150;
			this.qvaltxtNumberTubes.Margin2 = 225;
			this.qvaltxtNumberTubes.Name = "qvaltxtNumberTubes";
			this.qvaltxtNumberTubes.QValue = null;
			this.qvaltxtNumberTubes.Size = new System.Drawing.Size(280, 23);
			this.qvaltxtNumberTubes.TabIndex = 2;
			// 
			// qvaltxtNumberRisers
			// 
			this.qvaltxtNumberRisers.Caption = "Risers";
			this.qvaltxtNumberRisers.Location = new System.Drawing.Point(8, 44);
			this.qvaltxtNumberRisers.Margin1 = 150;
			this.qvaltxtNumberRisers.Margin2 = 225;
			this.qvaltxtNumberRisers.Name = "qvaltxtNumberRisers";
			this.qvaltxtNumberRisers.QValue = null;
			this.qvaltxtNumberRisers.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtNumberRisers.TabIndex = 1;
			// 
			// grpJacket
			// 
			this.grpJacket.Controls.Add(this.qvaltxtConductors);
			this.grpJacket.Controls.Add(this.qcboJacketType);
			this.grpJacket.Controls.Add(this.qvaltxtJacketFrames);
			this.grpJacket.Controls.Add(this.qvaltxtJacketHeight);
			this.grpJacket.Controls.Add(this.qvaltxtMarineGrowth);
			this.grpJacket.Controls.Add(this.qvaltxtInstallationAids);
			this.grpJacket.Controls.Add(this.qvaltxtAnodes);
			this.grpJacket.Controls.Add(this.qvaltxtPiles);
			this.grpJacket.Controls.Add(this.qvaltxtJacketSteelWeight);
			this.grpJacket.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpJacket.Location = new System.Drawing.Point(8, 4);
			this.grpJacket.Name = "grpJacket";
			this.grpJacket.Size = new System.Drawing.Size(300, 246);
			this.grpJacket.TabIndex = 5;
			this.grpJacket.TabStop = false;
			this.grpJacket.Text = "Jacket";
			// 
			// qcboJacketType
			// 
			this.qcboJacketType.Caption = "Type";
			this.qcboJacketType.Location = new System.Drawing.Point(8, 12);
			this.qcboJacketType.Margin1 = 150;
			this.qcboJacketType.Margin2 = 285;
			this.qcboJacketType.Name = "qcboJacketType";
			this.qcboJacketType.QValue = null;
			this.qcboJacketType.Size = new System.Drawing.Size(285, 24);
			this.qcboJacketType.TabIndex = 0;
			this.qcboJacketType.UseEnumeration = false;
			// 
			// qvaltxtJacketFrames
			// 
			this.qvaltxtJacketFrames.Caption = "Number of frames";
			this.qvaltxtJacketFrames.Location = new System.Drawing.Point(8, 62);
			this.qvaltxtJacketFrames.Margin1 = 150;
			this.qvaltxtJacketFrames.Margin2 = 225;
			this.qvaltxtJacketFrames.Name = "qvaltxtJacketFrames";
			this.qvaltxtJacketFrames.QValue = null;
			this.qvaltxtJacketFrames.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtJacketFrames.TabIndex = 2;
			// 
			// qvaltxtJacketHeight
			// 
			this.qvaltxtJacketHeight.Caption = "Height";
			this.qvaltxtJacketHeight.Location = new System.Drawing.Point(8, 37);
			this.qvaltxtJacketHeight.Margin1 = 150;
			this.qvaltxtJacketHeight.Margin2 = 225;
			this.qvaltxtJacketHeight.Name = "qvaltxtJacketHeight";
			this.qvaltxtJacketHeight.QValue = null;
			this.qvaltxtJacketHeight.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtJacketHeight.TabIndex = 1;
			// 
			// qvaltxtMarineGrowth
			// 
			this.qvaltxtMarineGrowth.Caption = "Marine growth";
			this.qvaltxtMarineGrowth.Location = new System.Drawing.Point(8, 212);
			this.qvaltxtMarineGrowth.Margin1 = 150;
			this.qvaltxtMarineGrowth.Margin2 = 225;
			this.qvaltxtMarineGrowth.Name = "qvaltxtMarineGrowth";
			precision1.Digits = 4;
			precision1.Type = RalnoTo.Questor.Core.QPrecisionType.SignificantFigures;
			this.qvaltxtMarineGrowth.Precision = precision1;
			this.qvaltxtMarineGrowth.QValue = null;
			this.qvaltxtMarineGrowth.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtMarineGrowth.TabIndex = 8;
			// 
			// qvaltxtInstallationAids
			// 
			this.qvaltxtInstallationAids.Caption = "Installation aids";
			this.qvaltxtInstallationAids.Location = new System.Drawing.Point(8, 187);
			this.qvaltxtInstallationAids.Margin1 = 150;
			this.qvaltxtInstallationAids.Margin2 = 225;
			this.qvaltxtInstallationAids.Name = "qvaltxtInstallationAids";
			this.qvaltxtInstallationAids.QValue = null;
			this.qvaltxtInstallationAids.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtInstallationAids.TabIndex = 7;
			// 
			// qvaltxtAnodes
			// 
			this.qvaltxtAnodes.Caption = "Anodes";
			this.qvaltxtAnodes.Location = new System.Drawing.Point(8, 162);
			this.qvaltxtAnodes.Margin1 = 150;
			this.qvaltxtAnodes.Margin2 = 225;
			this.qvaltxtAnodes.Name = "qvaltxtAnodes";
			this.qvaltxtAnodes.QValue = null;
			this.qvaltxtAnodes.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtAnodes.TabIndex = 6;
			// 
			// qvaltxtPiles
			// 
			this.qvaltxtPiles.Caption = "Piles";
			this.qvaltxtPiles.Location = new System.Drawing.Point(8, 112);
			this.qvaltxtPiles.Margin1 = 150;
			this.qvaltxtPiles.Margin2 = 225;
			this.qvaltxtPiles.Name = "qvaltxtPiles";
			precision2.Digits = 4;
			precision2.Type = RalnoTo.Questor.Core.QPrecisionType.SignificantFigures;
			this.qvaltxtPiles.Precision = precision2;
			this.qvaltxtPiles.QValue = null;
			this.qvaltxtPiles.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtPiles.TabIndex = 4;
			// 
			// qvaltxtJacketSteelWeight
			// 
			this.qvaltxtJacketSteelWeight.Caption = "Steel weight";
			this.qvaltxtJacketSteelWeight.Location = new System.Drawing.Point(8, 87);
			this.qvaltxtJacketSteelWeight.Margin1 = 150;
			this.qvaltxtJacketSteelWeight.Margin2 = 225;
			this.qvaltxtJacketSteelWeight.Name = "qvaltxtJacketSteelWeight";
			precision3.Digits = 4;
			precision3.Type = RalnoTo.Questor.Core.QPrecisionType.SignificantFigures;
			this.qvaltxtJacketSteelWeight.Precision = precision3;
			this.qvaltxtJacketSteelWeight.QValue = null;
			this.qvaltxtJacketSteelWeight.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtJacketSteelWeight.TabIndex = 3;
			// 
			// qvaltxtConductors
			// 
			this.qvaltxtConductors.Caption = "Conductors";
			this.qvaltxtConductors.Location = new System.Drawing.Point(8, 137);
			this.qvaltxtConductors.Margin1 = 150;
			this.qvaltxtConductors.Margin2 = 225;
			this.qvaltxtConductors.Name = "qvaltxtConductors";
			precision4.Digits = 4;
			precision4.Type = RalnoTo.Questor.Core.QPrecisionType.SignificantFigures;
			this.qvaltxtConductors.Precision = precision4;
			this.qvaltxtConductors.QValue = null;
			this.qvaltxtConductors.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtConductors.TabIndex = 5;
			// 
			// qvaltxtNumberConductors
			// 
			this.qvaltxtNumberConductors.Caption = "Conductors";
			this.qvaltxtNumberConductors.Location = new System.Drawing.Point(8, 19);
			this.qvaltxtNumberConductors.Margin1 = 150;
			this.qvaltxtNumberConductors.Margin2 = 225;
			this.qvaltxtNumberConductors.Name = "qvaltxtNumberConductors";
			this.qvaltxtNumberConductors.QValue = null;
			this.qvaltxtNumberConductors.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtNumberConductors.TabIndex = 0;
			// 
			// frmJacketDecommDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(316, 402);
			this.Name = "frmJacketDecommDetails";
			this.Text = "Details";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpAttachments.ResumeLayout(false);
			this.grpJacket.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region Event Handling

		private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
		{
			// Events whose sender is not a QValueControl are ignored.
			QValueControl control = sender as QValueControl;

			if(control != null)
			{
				// Recalculate only when a value is unlocked, so it takes its calculated value;
				// locking keeps the entered value. All values are refreshed.
				if(!control.QValue.IsLocked)
				{
                    _JacketDecommTE.Calculate();
					qvalcntMain.RefreshValues();
				}
			}
		}

		private void qvalcntMain_ValueChanged(object sender, EventArgs e)
		{
			QValueControl control = sender as QValueControl;

			if(control != null)
			{
                // Recalculate first so the refresh shows the new derived values.
                _JacketDecommTE.Calculate();
				// Passes the edited control to RefreshValues, whereas the unlock handler refreshes
				// with no argument.
				qvalcntMain.RefreshValues(control);
			}
		}
		#endregion
	}
}
