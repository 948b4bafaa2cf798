/*
 * Dialog for picking the control system and the communications type of an onshore LNG liquefaction
 * sub-component, each offered as a group of radio buttons bound to one property of the
 * sub-component. When any value in the main container becomes unlocked, the sub-component is
 * recalculated and every shown value is refreshed.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Presentation.QValueControls;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Dialog for choosing the control system and communications of an onshore LNG liquefaction plant.
	/// </summary>
	public class frmLngLiquefactionControlAndCommunications : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
	{
		/// <summary>
		/// The sub-component, read for its properties when binding and asked to recalculate on
		/// unlock.
		/// </summary>
		private RalnoTo.Questor.Domain.Component.IQTechnicalEngine _LngLiquefactionOnshoreControlAndCommunicationsTE;
		private System.Windows.Forms.GroupBox grpCommunications;
		private QValueRadioButton qvalradCommunications;
		private System.Windows.Forms.GroupBox grpControl;
		private QValueRadioButton qvalradControl;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the layout only; no properties are bound, so both radio groups hold no value.
		/// </summary>
		private frmLngLiquefactionControlAndCommunications()
		{
			InitializeComponent();
		}
		public frmLngLiquefactionControlAndCommunications(LngLiquefactionOnshoreControlAndCommunications SubComponent, LngLiquefactionOnshore Component) : base(SubComponent, Component)
		{
			InitializeComponent();
			// Stored before InitializeQValueControls, which reads the properties from it.
			_LngLiquefactionOnshoreControlAndCommunicationsTE = SubComponent;
			InitializeQValueControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeQValueControls()
		{
			QProperties sourceProperties = _LngLiquefactionOnshoreControlAndCommunicationsTE.Properties;
			
			// Binds the control group to the "ControlSystem" property, offering the three
			// ControlType options from UIControlTypesEn.
			qvalradControl.DimensionQRadioButton( 
				UIControlTypesEn(),
				1,
				3,
				150,
				20,
				150,
				20,
				sourceProperties["ControlSystem"]);

			// Binds the communications group to the "Communications" property in the same way,
			// with the CommunicationType options.
			qvalradCommunications.DimensionQRadioButton( 
				UICommunicationTypesEn(),
				1,
				3,
				150,
				20,
				150,
				20,
				sourceProperties["Communications"]);
		}
		
		/// <summary>
		/// Keys are the enum values stored in the property and values are the labels shown;
		/// ListDictionary keeps this insertion order.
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

		private static ListDictionary UICommunicationTypesEn()
		{
			return new ListDictionary()
			{
				{CommunicationType.Satellite, "Satellite"},
				{CommunicationType.Microwave, "Microwave"},
				{CommunicationType.Cable, "Cable / fibre"}
			};
		}

		#region Component Designer generated code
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
            // frmLngLiquefactionControlAndCommunications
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

		private void qvalcntMain_LockStatusChanged(object sender, System.EventArgs e)
		{
			QValueControl qValueControl = sender as QValueControl;
			// Only an unlock triggers a recalculation; locking leaves the computed values
			// untouched, and senders that are not QValue controls are ignored.
			if (qValueControl != null && !qValueControl.QValue.IsLocked)
			{
				_LngLiquefactionOnshoreControlAndCommunicationsTE.Calculate();
				qvalcntMain.RefreshValues();
			}
		}
	}
}
