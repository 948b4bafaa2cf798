/*
 * Shows the control-system and communications choices of one onshore pipeline station as two
 * radio-button sets, each in its own group box and bound to one property of the component. The
 * constructor passes the component and station to the base dialog, builds the layout, puts the
 * station alias into the caption, then binds.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.CustomControl
{
	internal class frmPipelineOnshoreCommsControl : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
	{
		#region Control declarations
		private System.Windows.Forms.GroupBox gb2;
		private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvradComms;
		private System.Windows.Forms.GroupBox gb1;
		private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvradControls;
		private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvradDistributed;
		/// <summary>
		/// Not assigned in this class, so Dispose tests it for null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor
		public frmPipelineOnshoreCommsControl(PipelineOnshoreStationControlAndComms controlAndComms, PipelineOnshoreStation station)
			: base(controlAndComms, station)
		{
			// Creates both radio-button controls; the binding below would find null fields if it
			// ran first.
			InitializeComponent();
			this.Text = "Control and communications: " + station.Alias;
			InitializeQValueControls(controlAndComms);
		}
		#endregion

		#region Dispose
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
		#endregion

		#region Init QValueControls
		//-------------------------------------------------------------------------------
		private void InitializeQValueControls(PipelineOnshoreStationControlAndComms controlAndComms)
		//-------------------------------------------------------------------------------
		{
			QProperties p = controlAndComms.Properties;
			// Both calls pass the same layout arguments except the second, and hand over the
			// property to bind; Control feeds the left group, Communications the right.
			qvradControls.DimensionQRadioButton	(1, 4, 50, 20, 200, 24, p["Control"]);
			qvradComms.DimensionQRadioButton(1, 3, 50, 20, 200, 24, p["Communications"]);
		}
		//-------------------------------------------------------------------------------
		#endregion

		#region Windows Form Designer generated code
		//-------------------------------------------------------------------------------
		private void InitializeComponent()
		//-------------------------------------------------------------------------------
		{
			this.gb2 = new System.Windows.Forms.GroupBox();
			this.qvradComms = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.gb1 = new System.Windows.Forms.GroupBox();
			this.qvradControls = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.qvradDistributed = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.pnlButtons.SuspendLayout();
			this.gb2.SuspendLayout();
			this.gb1.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.gb1);
			this.qvalcntMain.Controls.Add(this.gb2);
			this.qvalcntMain.Size = new System.Drawing.Size(296, 176);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 138);
			this.pnlButtons.Size = new System.Drawing.Size(296, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(134, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(213, 8);
			// 
			// gb2
			// 
			this.gb2.Controls.Add(this.qvradComms);
			this.gb2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gb2.Location = new System.Drawing.Point(152, 8);
			this.gb2.Name = "gb2";
			this.gb2.Size = new System.Drawing.Size(136, 120);
			this.gb2.TabIndex = 4;
			this.gb2.TabStop = false;
			this.gb2.Text = "Communications";
			// 
			// qvradComms
			// 
			this.qvradComms.Location = new System.Drawing.Point(16, 24);
			this.qvradComms.Name = "qvradComms";
			this.qvradComms.Size = new System.Drawing.Size(112, 88);
			this.qvradComms.TabIndex = 0;
			// 
			// gb1
			// 
			this.gb1.Controls.Add(this.qvradControls);
			this.gb1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gb1.Location = new System.Drawing.Point(8, 8);
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size(136, 120);
			this.gb1.TabIndex = 3;
			this.gb1.TabStop = false;
			this.gb1.Text = "Control systems";
			// 
			// qvradControls
			// 
			this.qvradControls.Location = new System.Drawing.Point(16, 24);
			this.qvradControls.Name = "qvradControls";
			this.qvradControls.Size = new System.Drawing.Size(112, 88);
			this.qvradControls.TabIndex = 0;
			// 
			// qvradDistributed
			// 
			this.qvradDistributed.Location = new System.Drawing.Point(0, 0);
			this.qvradDistributed.Name = "qvradDistributed";
			this.qvradDistributed.Size = new System.Drawing.Size(160, 112);
			this.qvradDistributed.TabIndex = 0;
			// 
			// frmPipelineOnshoreCommsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(296, 176);
			this.Name = "frmPipelineOnshoreCommsControl";
			this.Text = "Control and communications: <Station alias>";
			this.pnlButtons.ResumeLayout(false);
			this.gb2.ResumeLayout(false);
			this.gb1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		//-------------------------------------------------------------------------------
		#endregion
	}
}
