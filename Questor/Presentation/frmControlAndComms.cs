/*
 * Shows and edits a topside control and communications sub-component through check boxes and
 * radio-button groups. The constructor lays out the controls with every QValue left null, casts
 * the sub-component to TopsideControlAndCommunications, sets it as ComponentForSynchronisation,
 * and then calls SetupControls. SetupControls binds each control to a value looked up by string
 * key in the sub-component's Properties. Radio groups receive a ListDictionary of enum value to
 * label, plus the grid size; each check box receives its QValue directly.
 */
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Dialog for a topside control and communications sub-component; each control edits one named
	/// property of that sub-component.
	/// </summary>
	public class frmControlAndComms : frmQValueSubComponentBase
	{
		private GroupBox groupBox3;
    private QValueCheckBox chkSatellite;
    private QValueCheckBox chkMicrowaveRadio;
    private QValueCheckBox chkCable;
    private GroupBox groupBox2;
    private QValueCheckBox chkPABXTelephone;
    private QValueCheckBox chkEntertainment;
    private QValueCheckBox chkVoiceRadio;
    private GroupBox groupBox1;
    private QValueRadioButton optTelemetry;
    private GroupBox grpControl;
    private QValueRadioButton optMonitoring;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Typed view of the same object held in _subComponent; set once in the constructor and
		/// read by SetupControls.
		/// </summary>
		private TopsideControlAndCommunications _ControlAndCommunications = null;

		public frmControlAndComms( QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent )  : base( subComponent, parentComponent )
		{
			InitializeComponent();
			// The cast throws InvalidCastException if the sub-component is not
			// TopsideControlAndCommunications, so this form fits only that type.
			_ControlAndCommunications = (TopsideControlAndCommunications)_subComponent;
			this.ComponentForSynchronisation = _ControlAndCommunications;
			// Must run after the cast above, since the controls are bound to properties of
			// _ControlAndCommunications.
			SetupControls();
		}

		/// <summary>
		/// Disposes the designer container when called with disposing true, then always passes the
		/// call on to the base form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Places four group boxes in a two-by-two grid, with monitoring and telemetry on the left
		/// and on-platform and off-platform communications on the right. Every QValue is left null
		/// here, so the controls show no data until SetupControls runs.
		/// </summary>
		private void InitializeComponent()
		{
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.chkSatellite = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.chkMicrowaveRadio = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.chkCable = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.chkPABXTelephone = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.chkEntertainment = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.chkVoiceRadio = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.optTelemetry = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
      this.grpControl = new System.Windows.Forms.GroupBox();
      this.optMonitoring = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
      this.qvalcntMain.SuspendLayout();
      this.pnlButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // qvalcntMain
      // 
      this.qvalcntMain.Controls.Add(this.groupBox3);
      this.qvalcntMain.Controls.Add(this.groupBox2);
      this.qvalcntMain.Controls.Add(this.groupBox1);
      this.qvalcntMain.Controls.Add(this.grpControl);
      this.qvalcntMain.Size = new System.Drawing.Size(458, 290);
      // 
      // pnlButtons
      // 
      this.pnlButtons.Location = new System.Drawing.Point(0, 252);
      this.pnlButtons.Name = "pnlButtons";
      this.pnlButtons.Size = new System.Drawing.Size(458, 38);
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.chkSatellite);
      this.groupBox3.Controls.Add(this.chkMicrowaveRadio);
      this.groupBox3.Controls.Add(this.chkCable);
      this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.groupBox3.Location = new System.Drawing.Point(248, 124);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(204, 120);
      this.groupBox3.TabIndex = 8;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Off-platform communications";
      // 
      // chkSatellite
      // 
      this.chkSatellite.Caption = "Satellite";
      this.chkSatellite.Location = new System.Drawing.Point(12, 68);
      this.chkSatellite.Name = "chkSatellite";
      this.chkSatellite.QValue = null;
      this.chkSatellite.Size = new System.Drawing.Size(176, 16);
      this.chkSatellite.TabIndex = 2;
      // 
      // chkMicrowaveRadio
      // 
      this.chkMicrowaveRadio.Caption = "Microwave radio";
      this.chkMicrowaveRadio.Location = new System.Drawing.Point(12, 44);
      this.chkMicrowaveRadio.Name = "chkMicrowaveRadio";
      this.chkMicrowaveRadio.QValue = null;
      this.chkMicrowaveRadio.Size = new System.Drawing.Size(176, 16);
      this.chkMicrowaveRadio.TabIndex = 1;
      // 
      // chkCable
      // 
      this.chkCable.Caption = "Cable";
      this.chkCable.Location = new System.Drawing.Point(12, 20);
      this.chkCable.Name = "chkCable";
      this.chkCable.QValue = null;
      this.chkCable.Size = new System.Drawing.Size(176, 16);
      this.chkCable.TabIndex = 0;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.chkPABXTelephone);
      this.groupBox2.Controls.Add(this.chkEntertainment);
      this.groupBox2.Controls.Add(this.chkVoiceRadio);
      this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.groupBox2.Location = new System.Drawing.Point(248, 8);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(204, 112);
      this.groupBox2.TabIndex = 6;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "On-platform communications";
      // 
      // chkPABXTelephone
      // 
      this.chkPABXTelephone.Caption = "PABX telephones etc.";
      this.chkPABXTelephone.Location = new System.Drawing.Point(12, 68);
      this.chkPABXTelephone.Name = "chkPABXTelephone";
      this.chkPABXTelephone.QValue = null;
      this.chkPABXTelephone.Size = new System.Drawing.Size(176, 16);
      this.chkPABXTelephone.TabIndex = 2;
      // 
      // chkEntertainment
      // 
      this.chkEntertainment.Caption = "Entertainment and TV";
      this.chkEntertainment.Location = new System.Drawing.Point(12, 44);
      this.chkEntertainment.Name = "chkEntertainment";
      this.chkEntertainment.QValue = null;
      this.chkEntertainment.Size = new System.Drawing.Size(176, 16);
      this.chkEntertainment.TabIndex = 1;
      // 
      // chkVoiceRadio
      // 
      this.chkVoiceRadio.Caption = "Operational voice radio";
      this.chkVoiceRadio.Location = new System.Drawing.Point(12, 20);
      this.chkVoiceRadio.Name = "chkVoiceRadio";
      this.chkVoiceRadio.QValue = null;
      this.chkVoiceRadio.Size = new System.Drawing.Size(176, 16);
      this.chkVoiceRadio.TabIndex = 0;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.optTelemetry);
      this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.groupBox1.Location = new System.Drawing.Point(8, 124);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(232, 120);
      this.groupBox1.TabIndex = 7;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Telemetry system";
      // 
      // optTelemetry
      // 
      this.optTelemetry.Location = new System.Drawing.Point(8, 20);
      this.optTelemetry.Name = "optTelemetry";
      this.optTelemetry.QValue = null;
      this.optTelemetry.Size = new System.Drawing.Size(216, 88);
      this.optTelemetry.TabIndex = 0;
      // 
      // grpControl
      // 
      this.grpControl.Controls.Add(this.optMonitoring);
      this.grpControl.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpControl.Location = new System.Drawing.Point(8, 8);
      this.grpControl.Name = "grpControl";
      this.grpControl.Size = new System.Drawing.Size(232, 112);
      this.grpControl.TabIndex = 5;
      this.grpControl.TabStop = false;
      this.grpControl.Text = "Monitoring and control";
      // 
      // optMonitoring
      // 
      this.optMonitoring.Location = new System.Drawing.Point(8, 20);
      this.optMonitoring.Name = "optMonitoring";
      this.optMonitoring.QValue = null;
      this.optMonitoring.Size = new System.Drawing.Size(220, 76);
      this.optMonitoring.TabIndex = 0;
      // 
      // frmControlAndComms
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(458, 290);
      this.Name = "frmControlAndComms";
      this.Text = "Control and communications";
      this.Controls.SetChildIndex(this.qvalcntMain, 0);
      this.Controls.SetChildIndex(this.pnlButtons, 0);
      this.qvalcntMain.ResumeLayout(false);
      this.pnlButtons.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Binds every control to its property by name; a renamed property key will not be caught at
    /// compile time.
    /// </summary>
    private void SetupControls()
    {
      // Fetched once and indexed by string key for every control below; each key must match a
      // property of the sub-component.
      QProperties properties = _ControlAndCommunications.Properties;

      // ListDictionary keeps insertion order, so options show in the order they are added here.
      ListDictionary monitoringOptions = new ListDictionary();
      monitoringOptions.Add( TopsideControlAndCommunications.MonitoringAndControl.None, "None" );
      monitoringOptions.Add( TopsideControlAndCommunications.MonitoringAndControl.BasicLocalControl, "Basic local control" );
      monitoringOptions.Add( TopsideControlAndCommunications.MonitoringAndControl.ConventionalControl, "Conventional control system" );
      monitoringOptions.Add( TopsideControlAndCommunications.MonitoringAndControl.DistributedControl, "Distributed control system" );
      // The four monitoring options are laid out as 1 by 4 to match the 1 by 4 grid passed here;
      // adding an option means changing these counts.
      optMonitoring.DimensionQRadioButton( monitoringOptions, 1, 4, 100, 20, 200, 15, properties["MonitoringAndControl"] );

      ListDictionary telemetryOptions = new ListDictionary();
      telemetryOptions = new ListDictionary();
      // Keys are TelemetrySystem enum values, each paired with the label shown beside its button.
      telemetryOptions.Add( TopsideControlAndCommunications.TelemetrySystem.None, "None" );
      telemetryOptions.Add( TopsideControlAndCommunications.TelemetrySystem.RemoteMonitoring, "Remote monitoring" );
      telemetryOptions.Add( TopsideControlAndCommunications.TelemetrySystem.RemoteMonitoringAndControl, "Remote monitoring and control" );
      // Same layout as monitoring, with 3 options in a 1 by 3 grid.
      optTelemetry.DimensionQRadioButton( telemetryOptions, 1, 3, 100, 20, 200, 15, properties["TelemetrySystem"] );

      // Check boxes need no option list; each takes its QValue directly, and the order of these
      // assignments does not matter.
      chkEntertainment.QValue = properties["Entertainment"];
      chkMicrowaveRadio.QValue = properties["MicrowaveRadio"];
      chkSatellite.QValue = properties["Satellite"];
      chkCable.QValue = properties["Cable"];
      chkPABXTelephone.QValue = properties["PABXTelephone"];
      chkVoiceRadio.QValue = properties["VoiceRadio"];
    }
    #endregion
  }
}
