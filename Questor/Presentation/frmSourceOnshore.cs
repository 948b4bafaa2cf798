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
	/// Dialog for an onshore source: elevation, source type and water injection source.
	/// </summary>
	public class frmSourceOnshore : frmQValueComponentExtraInputBase
	{
		private QValueTextBox qvaltxtElevation;
		/// <summary>
		/// Radio box for source type
		/// </summary>
		private QValueRadioButton qvalradSourceType;
		/// <summary>
		/// Combo listbox for water injection source type
		/// </summary>
		private QValueComboBox qvalcboWaterInjectionSource;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private SourceOnshore _sourceOnshore = null;
		private IQTechnicalEngine _sourceOnshoreTE;


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="component">The Questor component to be edited</param>
		public frmSourceOnshore(QFieldDevComponent component) : base (component)
		// All Questor's form constructors have form, feed in the domain object
		// for further processing
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The component must be a SourceOnshore that also implements IQTechnicalEngine; any
			// other type throws InvalidCastException here.
			_sourceOnshore = (SourceOnshore) component;
			_sourceOnshoreTE = (IQTechnicalEngine) _sourceOnshore;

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
			QProperties prop = _sourceOnshoreTE.Properties;
			this.ComponentForSynchronisation = _sourceOnshore;

			this.qvaltxtElevation.QValue = prop["Elevation"];
			// The QValue is assigned before the item list and enumeration mode, and RefreshValue
			// then redraws the combo with all three in place.
			this.qvalcboWaterInjectionSource.QValue = prop["WaterInjectionSource"];
			this.qvalcboWaterInjectionSource.Items = SourceOnshore.UIOnshoreSourceWaterInjectionTypes();
			// Overrides the designer default of false so the combo works with the enumerated water
			// injection types.
			this.qvalcboWaterInjectionSource.UseEnumeration = true;
			this.qvalcboWaterInjectionSource.RefreshValue();

			ListDictionary sourceTypes = SourceOnshore.UIOnshoreSourceTypes();
			// Lays out the source types in 1 column of 2 rows, each button 150 x 20, bound to the
			// "Type" property.
			this.qvalradSourceType.DimensionQRadioButton(sourceTypes, 1, 2, 150, 20, 150, 20, prop["Type"]);	

		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.qvaltxtElevation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalradSourceType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.qvalcboWaterInjectionSource = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.SuspendLayout();
			// 
			// qvaltxtElevation
			// 
			this.qvaltxtElevation.Caption = "Elevation";
			this.qvaltxtElevation.Location = new System.Drawing.Point(8, 8);
			this.qvaltxtElevation.Margin1 = 125;
			this.qvaltxtElevation.Margin2 = 200;
			this.qvaltxtElevation.Name = "qvaltxtElevation";
			this.qvaltxtElevation.QValue = null;
			this.qvaltxtElevation.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtElevation.TabIndex = 4;
			// 
			// qvalradSourceType
			// 
			this.qvalradSourceType.Location = new System.Drawing.Point(8, 40);
			this.qvalradSourceType.Name = "qvalradSourceType";
			this.qvalradSourceType.QValue = null;
			this.qvalradSourceType.Size = new System.Drawing.Size(288, 48);
			this.qvalradSourceType.TabIndex = 5;
			// 
			// qvalcboWaterInjectionSource
			// 
			this.qvalcboWaterInjectionSource.Caption = "Water injection source";
			this.qvalcboWaterInjectionSource.Location = new System.Drawing.Point(8, 96);
			this.qvalcboWaterInjectionSource.Margin1 = 125;
			this.qvalcboWaterInjectionSource.Margin2 = 285;
			this.qvalcboWaterInjectionSource.Name = "qvalcboWaterInjectionSource";
			this.qvalcboWaterInjectionSource.QValue = null;
			this.qvalcboWaterInjectionSource.Size = new System.Drawing.Size(288, 24);
			this.qvalcboWaterInjectionSource.TabIndex = 6;
			this.qvalcboWaterInjectionSource.UseEnumeration = false;
			// 
			// frmSourceOnshore
			// 
			this.qvalcntMain.Controls.Add(this.qvaltxtElevation);
			this.qvalcntMain.Controls.Add(this.qvalradSourceType);
			this.qvalcntMain.Controls.Add(this.qvalcboWaterInjectionSource);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(298, 168);
			this.Name = "frmSourceOnshore";
			this.Text = "Onshore source detail";
			this.ResumeLayout(false);

		}
		#endregion // Windows Form Designer generated code

		// If further entry control is needed, overwrite some protected functions:
		// OnOK(), OnCancel();
		// All form input controls are initialized in InitializeQValueControls(),
		// If further input control is needed, overwrite this function
	}
}
