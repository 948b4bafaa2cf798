/*
 * Edits an airstrip sub-component through a check box and a count text box. The constructor lays
 * out the form, casts the sub-component to InfrastructureAirstrip, and assigns it through the
 * Airstrip setter, which fills both the typed field and its IQTechnicalEngine view.
 * InitializeQValueControls relies on that view, so it must come last. It sets the container's
 * synchronisation target and binds each control to a named entry of the engine's Properties.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	///		Summary description for frmAirStrip.
	/// </summary>
	public class frmAirstrip : frmQValueSubComponentBase
	{
		#region attributes
		private InfrastructureAirstrip _Airstrip = null;
		/// <summary>
		/// Holds the same object as _Airstrip, typed as the engine interface that exposes
		/// Properties.
		/// </summary>
		private IQTechnicalEngine _AirstripTE = null;
		#endregion

		#region Constructors and Destructors

		public frmAirstrip(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent) :
			base(subComponent, parentComponent)
		{
			InitializeComponent();
			// Typecasting object to the right type.
			_Airstrip = (InfrastructureAirstrip)subComponent;
			// Using the property here fills _AirstripTE, without which InitializeQValueControls
			// would read a null engine.
			Airstrip = _Airstrip;
			InitializeQValueControls();
		}

		/// <summary>
		///		Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes designer components only during explicit disposal, and only when they were
			// created.
			if( disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

		#endregion Constructors and Destructors

		#region Initialize QValueControls
		private void InitializeQValueControls()
		{
			RalnoTo.Questor.Core.QProperties qp = _AirstripTE.Properties;
			qvalcntMain.ComponentForSynchronisation = _Airstrip;
			// Keys select the values in the engine's property collection that the controls read
			// and write.
			qvalChkAirstrip.QValue	= qp["AirstripSelected"];
			qvalTxtAirstrip.QValue=qp["Number"];
		}
		#endregion layout

		#region properties

		public RalnoTo.Questor.Domain.Component.InfrastructureAirstrip Airstrip
		{
			get{return _Airstrip;}
			set
			{
				_Airstrip   = value;
				// Assigned without a cast, so InfrastructureAirstrip must convert to
				// IQTechnicalEngine at compile time.
				_AirstripTE = value;
			}
		}
		#endregion properties

		#region Windows Form Designer generated code
        /// <summary> 
		///		Required method for Designer support - do not modify 
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            grpAirstrip = new System.Windows.Forms.GroupBox();
            qvalTxtAirstrip = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qvalChkAirstrip = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            qvalcntMain.SuspendLayout();
            pnlButtons.SuspendLayout();
            grpAirstrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            qvalcntMain.Controls.Add(this.grpAirstrip);
            qvalcntMain.Size = new System.Drawing.Size(250, 109);
            // 
            // pnlButtons
            // 
            pnlButtons.Location = new System.Drawing.Point(0, 71);
            pnlButtons.Size = new System.Drawing.Size(250, 38);
            // 
            // cmdOK
            // 
            cmdOK.Location = new System.Drawing.Point(-184, 8);
            // 
            // cmdCancel
            // 
            cmdCancel.Location = new System.Drawing.Point(-104, 8);
            // 
            // grpAirstrip
            // 
            grpAirstrip.Controls.Add(this.qvalTxtAirstrip);
            grpAirstrip.Controls.Add(this.qvalChkAirstrip);
            grpAirstrip.FlatStyle = System.Windows.Forms.FlatStyle.System;
            grpAirstrip.Location = new System.Drawing.Point(8, 8);
            grpAirstrip.Name = "grpAirstrip";
            grpAirstrip.Size = new System.Drawing.Size(232, 56);
            grpAirstrip.TabIndex = 1;
            grpAirstrip.TabStop = false;
            // 
            // qvalTxtAirstrip
            // 
            qvalTxtAirstrip.Caption = "Number of airstrips";
            qvalTxtAirstrip.Location = new System.Drawing.Point(16, 24);
            qvalTxtAirstrip.Margin1 = 100;
            qvalTxtAirstrip.Margin2 = 160;
            qvalTxtAirstrip.Name = "qvalTxtAirstrip";
            qvalTxtAirstrip.QValue = null;
            qvalTxtAirstrip.Size = new System.Drawing.Size(184, 24);
            qvalTxtAirstrip.TabIndex = 1;
            // 
            // qvalChkAirstrip
            // 
            qvalChkAirstrip.Caption = "Airstrip";
            qvalChkAirstrip.Location = new System.Drawing.Point(8, 0);
            qvalChkAirstrip.Name = "qvalChkAirstrip";
            qvalChkAirstrip.QValue = null;
            qvalChkAirstrip.Size = new System.Drawing.Size(136, 16);
            qvalChkAirstrip.TabIndex = 0;
            // 
            // frmAirstrip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(250, 109);
            this.Name = "frmAirstrip";
            this.Text = "Airstrip";
            qvalcntMain.ResumeLayout(false);
            pnlButtons.ResumeLayout(false);
            grpAirstrip.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region attribute declaration
		private System.Windows.Forms.GroupBox grpAirstrip;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtAirstrip;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalChkAirstrip;

		private System.ComponentModel.Container components = null;
		#endregion
	}
}
