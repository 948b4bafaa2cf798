using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Dialog for an onshore sink: elevation and sink type, both bound to the component's
	/// properties.
	/// </summary>
	public class frmSinkOnshore : frmQValueComponentExtraInputBase
	{
		private QValueTextBox qvaltxtElevation;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private SinkOnshore _sinkOnshore = null;
		private GroupBox gpType = null;

		/// <summary>
		/// Radio button box for specifying the sinktype
		/// </summary>
		private QValueRadioButton qvalradSinkType;
		private IQTechnicalEngine _sinkOnshoreTE;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="component">The Questor component to be edited</param>
		public frmSinkOnshore(QFieldDevComponent component) : base(component)
		// All Questor's form constructors have form, feed in the domain object
		// for further processing
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The component must be a SinkOnshore that also implements IQTechnicalEngine; any
			// other type throws InvalidCastException here, before the controls are bound.
			_sinkOnshore = (SinkOnshore) component;
			_sinkOnshoreTE = (IQTechnicalEngine) _sinkOnshore;

			// Runs after InitializeComponent so the designer-created controls exist before QValues
			// are bound to them.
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


		private void InitializeQValueControls()
		{
			QProperties prop = _sinkOnshoreTE.Properties;
			// Edits on this form are synchronised against the sink component itself.
			this.ComponentForSynchronisation = _sinkOnshore;

			this.qvaltxtElevation.QValue = prop["Elevation"];

			ListDictionary sinkTypes = SinkOnshore.UIOnshoreSinkTypes();
			// Lays out the sink types in 1 column of 4 rows, each button 150 x 20, bound to the
			// "Type" property.
			this.qvalradSinkType.DimensionQRadioButton(sinkTypes, 1, 4, 150, 20, 150, 20, prop["Type"]);	

		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.qvaltxtElevation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.gpType = new System.Windows.Forms.GroupBox();
			this.qvalradSinkType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.gpType.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.gpType);
			this.qvalcntMain.Controls.Add(this.qvaltxtElevation);
			this.qvalcntMain.Size = new System.Drawing.Size(212, 146);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 146);
			this.pnlButtons.Size = new System.Drawing.Size(212, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(50, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(129, 8);
			// 
			// qvaltxtElevation
			// 
			this.qvaltxtElevation.Caption = "Elevation";
			this.qvaltxtElevation.Location = new System.Drawing.Point(20, 12);
			this.qvaltxtElevation.Margin1 = 70;
			this.qvaltxtElevation.Margin2 = 145;
			this.qvaltxtElevation.Name = "qvaltxtElevation";
			this.qvaltxtElevation.QValue = null;
			this.qvaltxtElevation.Size = new System.Drawing.Size(176, 24);
			this.qvaltxtElevation.TabIndex = 3;
			// 
			// gpType
			// 
			this.gpType.Controls.Add(this.qvalradSinkType);
			this.gpType.Location = new System.Drawing.Point(12, 32);
			this.gpType.Name = "gpType";
			this.gpType.Size = new System.Drawing.Size(189, 111);
			this.gpType.TabIndex = 4;
			this.gpType.TabStop = false;
			this.gpType.Text = "Sink type";
			// 
			// qvalradSinkType
			// 
			this.qvalradSinkType.Location = new System.Drawing.Point(6, 19);
			this.qvalradSinkType.Name = "qvalradSinkType";
			this.qvalradSinkType.QValue = null;
			this.qvalradSinkType.Size = new System.Drawing.Size(176, 89);
			this.qvalradSinkType.TabIndex = 3;
			// 
			// frmSinkOnshore
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(212, 184);
			this.Name = "frmSinkOnshore";
			this.Text = "Onshore sink detail";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.gpType.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion // Windows Form Designer generated code

		// If further entry control is needed, overwrite some protected functions:
		// OnOK(), OnCancel();
		// All form input controls are initialized in InitializeQValueControls(),
		// If further input control is needed, overwrite this function
	}
}
