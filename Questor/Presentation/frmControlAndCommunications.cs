/*
 * Edits the control-system and communications choices of an onshore regas sub-component through
 * two radio-button value controls. The public constructor builds the designer controls, keeps the
 * sub-component as the technical engine, then binds each radio group to a named engine property
 * with its own value/description list. When a value control inside the main container reports a
 * lock change and is now unlocked, the engine recalculates and the container redraws its values.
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
	#region "Class frm"

	/// <summary>
	/// Summary description for frmControlAndCommunications.
	/// </summary>
	public class frmControlAndCommunications : frmQValueSubComponentBase
	{
		#region Private data and properties

		// technical engine assigned to this form
		private RalnoTo.Questor.Domain.Component.IQTechnicalEngine _LngRegasOnshoreControlAndCommunicationsTE;

		#endregion Private data and properties

		private GroupBox grpCommunications;
		private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalradCommunications;
		private GroupBox grpControl;
		private QValueControls.QValueRadioButton qvalradControl;
		private System.ComponentModel.Container components;

		#region Constructors

		/// <summary>
		/// Constructor for designer interface
		/// </summary>
		private frmControlAndCommunications()
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public frmControlAndCommunications(
			LngRegasOnshoreControlAndCommunications SubComponent, LngRegasOnshore Component)
			: base(SubComponent, Component)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The sub-component itself serves as the technical engine; InitializeQValueControls
			// and the lock handler both read this field, so it must be set before either runs.
			_LngRegasOnshoreControlAndCommunicationsTE = SubComponent;

			// Must follow InitializeComponent, because the radio-button fields it configures are
			// created there.
			InitializeQValueControls();
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Clean up any resources being used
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

		/// <summary>
		/// Populate user interface with component properties
		/// </summary>
		private void InitializeQValueControls()
		{
			QProperties o = _LngRegasOnshoreControlAndCommunicationsTE.Properties;

			// dimension to entry controls
			qvalradControl.DimensionQRadioButton(UIControlTypesEn(), 1, 3, 150, 20, 150, 20, o["ControlSystem"]);
			// Each control is bound to the property found under that exact key in the engine's
			// Properties, so the keys must match the names the engine uses.
			qvalradCommunications.DimensionQRadioButton(UICommunicationTypesEn(), 1, 3, 150, 20, 150, 20, o["Communications"]);
		}

		/// <summary>
		/// Helper method to provide control type list.
		/// </summary>
		/// <returns></returns>
		private static ListDictionary UIControlTypesEn()
		{
			// Keys are the enum values stored in the property and values are the labels shown; a
			// ListDictionary enumerates entries in the order they were added.
			ListDictionary o = new ListDictionary();

			// build enum value/description pair list
			o.Add(RalnoTo.Questor.Onshore.ControlType.Distributed, "Distributed");
			o.Add(RalnoTo.Questor.Onshore.ControlType.Conventional, "Conventional");
			o.Add(RalnoTo.Questor.Onshore.ControlType.Basic, "Basic");

			return o;
		}

		/// <summary>
		/// Helper method to provide communicaton type list.
		/// </summary>
		/// <returns></returns>
		private static ListDictionary UICommunicationTypesEn()
		{
			ListDictionary o = new ListDictionary();

			// build enum value/description pair list
			o.Add(RalnoTo.Questor.Onshore.CommunicationType.Satellite, "Satellite");
			o.Add(RalnoTo.Questor.Onshore.CommunicationType.Microwave, "Microwave");
			// Unlike the other entries, this label differs from the enum member name.
			o.Add(RalnoTo.Questor.Onshore.CommunicationType.Cable, "Cable / fibre");

			return o;
		}
		#endregion Methods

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
		}
		#endregion

		private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
		{
			// if lock status is changed to unlocked
			QValueControl v_QValueControl = sender as QValueControl;
			// A sender that is not a QValueControl, or a change to the locked state, does nothing;
			// only an unlock triggers recalculation.
			if (v_QValueControl != null && !v_QValueControl.QValue.IsLocked)
			{
				_LngRegasOnshoreControlAndCommunicationsTE.Calculate();
				// Refreshing after Calculate lets the controls show the newly computed values
				// rather than the ones present before the unlock.
				qvalcntMain.RefreshValues();
			}
		}
	}

	#endregion
}
