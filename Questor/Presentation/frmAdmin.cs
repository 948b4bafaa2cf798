/*
 * Edits an administration-offices sub-component in a dialog. The constructor builds the designer
 * layout, then casts the passed sub-component to InfrastructureAdmin and sends it through the
 * Admin setter, which also stores it as an IQTechnicalEngine. InitializeQValueControls then binds
 * a check box and a text box to entries of that engine's Properties, so it must run after the
 * setter.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	///		Summary description for frmAdmin.
	/// </summary>
	public class frmAdmin : frmQValueSubComponentBase
	{
		#region attributes
		private InfrastructureAdmin _Admin = null;
		/// <summary>
		/// The same object as _Admin, seen through the engine interface whose Properties supply the
		/// bound values.
		/// </summary>
		private IQTechnicalEngine _AdminTE = null;
		#endregion

		#region Constructors and Destructors

		public frmAdmin(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent) :
			base(subComponent, parentComponent)
		{
			InitializeComponent();
			// Typecasting object to the right type.
			_Admin = (InfrastructureAdmin)subComponent;
			// Going through the property, not the field, also fills _AdminTE, which the next call
			// reads.
			Admin = _Admin;
			InitializeQValueControls();
		}

		/// <summary>
		///		Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is null unless designer code creates it.
			if( disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

		#endregion Constructors and Destructors

		#region Initialize QValueControls
		private void InitializeQValueControls()
		{
			RalnoTo.Questor.Core.QProperties qp = _AdminTE.Properties;
			// The container keeps this sub-component in step with the bound controls.
			qvalcntMain.ComponentForSynchronisation = _Admin;
			// The keys must match entries in the engine's Properties.
			qvalChkAdmin.QValue = qp["AdminSelected"];
			qvalTxtAdmin.QValue = qp["PersonnelTotal"];
		}
		#endregion layout

		#region properties

		public RalnoTo.Questor.Domain.Component.InfrastructureAdmin Admin
		{
			get{return _Admin;}
			set
			{
				// Both fields are set from the same value, so they always refer to one object.
				_Admin = value;
				_AdminTE = (RalnoTo.Questor.Domain.Component.IQTechnicalEngine)value;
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
            grpAdmin = new System.Windows.Forms.GroupBox();
            qvalTxtAdmin = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qvalChkAdmin = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            qvalcntMain.SuspendLayout();
            pnlButtons.SuspendLayout();
            grpAdmin.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            qvalcntMain.Controls.Add(this.grpAdmin);
            qvalcntMain.Size = new System.Drawing.Size(362, 109);
            // 
            // pnlButtons
            // 
            pnlButtons.Location = new System.Drawing.Point(0, 71);
            pnlButtons.Size = new System.Drawing.Size(362, 38);
            // 
            // cmdOK
            // 
            cmdOK.Location = new System.Drawing.Point(-118, 8);
            // 
            // cmdCancel
            // 
            cmdCancel.Location = new System.Drawing.Point(-38, 8);
            // 
            // grpAdmin
            // 
            grpAdmin.Controls.Add(this.qvalTxtAdmin);
            grpAdmin.Controls.Add(this.qvalChkAdmin);
            grpAdmin.FlatStyle = System.Windows.Forms.FlatStyle.System;
            grpAdmin.Location = new System.Drawing.Point(8, 8);
            grpAdmin.Name = "grpAdmin";
            grpAdmin.Size = new System.Drawing.Size(344, 56);
            grpAdmin.TabIndex = 2;
            grpAdmin.TabStop = false;
            // 
            // qvalTxtAdmin
            // 
            qvalTxtAdmin.Caption = "Number of adminstration personnel";
            qvalTxtAdmin.Location = new System.Drawing.Point(16, 24);
            qvalTxtAdmin.Margin1 = 240;
            qvalTxtAdmin.Margin2 = 300;
            qvalTxtAdmin.Name = "qvalTxtAdmin";
            qvalTxtAdmin.QValue = null;
            qvalTxtAdmin.Size = new System.Drawing.Size(320, 24);
            qvalTxtAdmin.TabIndex = 1;
            // 
            // qvalChkAdmin
            // 
            qvalChkAdmin.Caption = "Administration offices";
            qvalChkAdmin.Location = new System.Drawing.Point(8, 0);
            qvalChkAdmin.Name = "qvalChkAdmin";
            qvalChkAdmin.QValue = null;
            qvalChkAdmin.Size = new System.Drawing.Size(144, 16);
            qvalChkAdmin.TabIndex = 0;
            // 
            // frmAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(362, 109);
            this.Name = "frmAdmin";
            this.Text = "Company administration offices (construction)";
            qvalcntMain.ResumeLayout(false);
            pnlButtons.ResumeLayout(false);
            grpAdmin.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region attribute declaration
		private System.Windows.Forms.GroupBox grpAdmin;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtAdmin;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalChkAdmin;
		private System.ComponentModel.Container components = null;
		#endregion
	}
}
