/*
 * Shows and edits a DrillingFacilities sub-component. The constructor lays out the controls with
 * null QValues, casts the sub-component, and calls DimensionSheet, which looks up each property by
 * string key. The two radio groups take their options from each value's EnumOptions, converted to
 * a ListDictionary. Each text box binds directly to one value, and the rig type combo box fills
 * from its own enumeration.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;


namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Dialog for drilling facilities; rig count and power options come from the properties' own
	/// enumerations, not fixed lists.
	/// </summary>
	public class frmDrillingFacilities : frmQValueSubComponentBase
	{
    /// <summary>
    /// Typed view of _subComponent, set in the constructor before DimensionSheet reads its
    /// Properties.
    /// </summary>
    DrillingFacilities _drillingFacilities = null;

		private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox grpWeights;
    private QValueRadioButton optDrillRigs;
    private System.Windows.Forms.GroupBox grpDrillingPower;
    private QValueRadioButton optDrillingPower;
    private System.Windows.Forms.GroupBox grpRigDetails;
    /// <summary>
    /// Shown to two decimal places, as set by the designer.
    /// </summary>
    private QValueTextBox qvaltxtOperatingWtFactor;
    private QValueTextBox qvaltxtDryWeight;
    private QValueTextBox qvaltxtDrillingPower;
    private QValueTextBox qvaltxtDrillStringLength;
    private System.Windows.Forms.Label lblNumberOfRigs;
    private QValueComboBox qvalcbRigType;

		public frmDrillingFacilities( QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent ) 
      : base(subComponent, parentComponent )
		{
			InitializeComponent();
      // The cast throws if the sub-component is not DrillingFacilities; DimensionSheet depends on
      // it.
      _drillingFacilities = (DrillingFacilities)_subComponent;
      DimensionSheet();
		}

    /// <summary>
    /// Binds every control to its property; the local value is reused so that each radio group
    /// receives the same QValue its options came from.
    /// </summary>
    private void DimensionSheet()
    {
      QProperties properties = _drillingFacilities.Properties;

      QValue value = properties["Rigs"];
      ListDictionary rigs = value.EnumOptions.ToListDictionary();
      // The column count is the option count, so the options stand in one row that grows with the
      // enumeration; for example, 3 options give 3 columns of 1.
      optDrillRigs.DimensionQRadioButton( rigs, rigs.Count, 1, 120, 20, 120, 20, value );

      qvaltxtDrillStringLength.QValue = properties["DrillStringLength"];

      // Same one-row layout as the rigs, with one column per drilling power option.
      value = properties["DrillingPowerOption"];
      ListDictionary drillingPower = value.EnumOptions.ToListDictionary();
      optDrillingPower.DimensionQRadioButton( drillingPower, drillingPower.Count, 1, 120, 20, 120, 20, value );

      qvaltxtDrillingPower.QValue = properties["DrillPower"];

      // Text boxes take their QValue directly; the key TotalWeight feeds the box captioned Dry
      // weight.
      qvaltxtDryWeight.QValue = properties["TotalWeight"];

      qvaltxtOperatingWtFactor.QValue = properties["OperatingWeightFactor"];

      // UseEnumeration is set before QValue, overriding the designer's false, so the combo box
      // fills from the rig type enumeration.
      value = properties["RigType"];
      qvalcbRigType.UseEnumeration = true;
      qvalcbRigType.QValue = value;
    }

		/// <summary>
		/// Disposes the designer container when disposing is true, then always calls the base
		/// Dispose.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      RalnoTo.Questor.Presentation.QValueControls.Precision Precision8 = new RalnoTo.Questor.Presentation.QValueControls.Precision();
      this.grpWeights = new System.Windows.Forms.GroupBox();
      this.qvaltxtOperatingWtFactor = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtDryWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.optDrillRigs = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
      this.grpDrillingPower = new System.Windows.Forms.GroupBox();
      this.qvaltxtDrillingPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.optDrillingPower = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
      this.grpRigDetails = new System.Windows.Forms.GroupBox();
      this.qvalcbRigType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
      this.lblNumberOfRigs = new System.Windows.Forms.Label();
      this.qvaltxtDrillStringLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalcntMain.SuspendLayout();
      this.pnlButtons.SuspendLayout();
      this.grpWeights.SuspendLayout();
      this.grpDrillingPower.SuspendLayout();
      this.grpRigDetails.SuspendLayout();
      this.SuspendLayout();
      // 
      // qvalcntMain
      // 
      this.qvalcntMain.Controls.Add(this.grpWeights);
      this.qvalcntMain.Controls.Add(this.grpDrillingPower);
      this.qvalcntMain.Controls.Add(this.grpRigDetails);
      this.qvalcntMain.Size = new System.Drawing.Size(346, 306);
      // 
      // pnlButtons
      // 
      this.pnlButtons.Location = new System.Drawing.Point(0, 306);
      this.pnlButtons.Size = new System.Drawing.Size(346, 38);
      // 
      // cmdOK
      // 
      this.cmdOK.Location = new System.Drawing.Point(10, 8);
      // 
      // cmdCancel
      // 
      this.cmdCancel.Location = new System.Drawing.Point(89, 8);
      // 
      // grpWeights
      // 
      this.grpWeights.Controls.Add(this.qvaltxtOperatingWtFactor);
      this.grpWeights.Controls.Add(this.qvaltxtDryWeight);
      this.grpWeights.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpWeights.Location = new System.Drawing.Point(10, 214);
      this.grpWeights.Name = "grpWeights";
      this.grpWeights.Size = new System.Drawing.Size(328, 77);
      this.grpWeights.TabIndex = 2;
      this.grpWeights.TabStop = false;
      this.grpWeights.Text = "Weights";
      // 
      // qvaltxtOperatingWtFactor
      // 
      this.qvaltxtOperatingWtFactor.Caption = "Operating weight factor";
      this.qvaltxtOperatingWtFactor.Location = new System.Drawing.Point(9, 46);
      this.qvaltxtOperatingWtFactor.Margin1 = 200;
      this.qvaltxtOperatingWtFactor.Margin2 = 274;
      this.qvaltxtOperatingWtFactor.Name = "qvaltxtOperatingWtFactor";
      Precision8.Digits = 2;
      Precision8.Type = RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces;
      this.qvaltxtOperatingWtFactor.Precision = Precision8;
      this.qvaltxtOperatingWtFactor.QValue = null;
      this.qvaltxtOperatingWtFactor.Size = new System.Drawing.Size(304, 24);
      this.qvaltxtOperatingWtFactor.TabIndex = 2;
      // 
      // qvaltxtDryWeight
      // 
      this.qvaltxtDryWeight.Caption = "Dry weight";
      this.qvaltxtDryWeight.Location = new System.Drawing.Point(9, 20);
      this.qvaltxtDryWeight.Margin1 = 200;
      this.qvaltxtDryWeight.Margin2 = 274;
      this.qvaltxtDryWeight.Name = "qvaltxtDryWeight";
      this.qvaltxtDryWeight.QValue = null;
      this.qvaltxtDryWeight.Size = new System.Drawing.Size(304, 24);
      this.qvaltxtDryWeight.TabIndex = 1;
      // 
      // optDrillRigs
      // 
      this.optDrillRigs.Location = new System.Drawing.Point(102, 45);
      this.optDrillRigs.Name = "optDrillRigs";
      this.optDrillRigs.QValue = null;
      this.optDrillRigs.Size = new System.Drawing.Size(220, 29);
      this.optDrillRigs.TabIndex = 1;
      // 
      // grpDrillingPower
      // 
      this.grpDrillingPower.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.grpDrillingPower.Controls.Add(this.qvaltxtDrillingPower);
      this.grpDrillingPower.Controls.Add(this.optDrillingPower);
      this.grpDrillingPower.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpDrillingPower.Location = new System.Drawing.Point(8, 125);
      this.grpDrillingPower.Name = "grpDrillingPower";
      this.grpDrillingPower.Size = new System.Drawing.Size(328, 80);
      this.grpDrillingPower.TabIndex = 1;
      this.grpDrillingPower.TabStop = false;
      this.grpDrillingPower.Text = "Power";
      // 
      // qvaltxtDrillingPower
      // 
      this.qvaltxtDrillingPower.Caption = "Power requirement";
      this.qvaltxtDrillingPower.Location = new System.Drawing.Point(11, 49);
      this.qvaltxtDrillingPower.Margin1 = 200;
      this.qvaltxtDrillingPower.Margin2 = 274;
      this.qvaltxtDrillingPower.Name = "qvaltxtDrillingPower";
      this.qvaltxtDrillingPower.QValue = null;
      this.qvaltxtDrillingPower.Size = new System.Drawing.Size(304, 24);
      this.qvaltxtDrillingPower.TabIndex = 1;
      // 
      // optDrillingPower
      // 
      this.optDrillingPower.Location = new System.Drawing.Point(11, 19);
      this.optDrillingPower.Name = "optDrillingPower";
      this.optDrillingPower.QValue = null;
      this.optDrillingPower.Size = new System.Drawing.Size(304, 24);
      this.optDrillingPower.TabIndex = 0;
      // 
      // grpRigDetails
      // 
      this.grpRigDetails.Controls.Add(this.qvalcbRigType);
      this.grpRigDetails.Controls.Add(this.lblNumberOfRigs);
      this.grpRigDetails.Controls.Add(this.qvaltxtDrillStringLength);
      this.grpRigDetails.Controls.Add(this.optDrillRigs);
      this.grpRigDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpRigDetails.Location = new System.Drawing.Point(8, 8);
      this.grpRigDetails.Name = "grpRigDetails";
      this.grpRigDetails.Size = new System.Drawing.Size(328, 108);
      this.grpRigDetails.TabIndex = 0;
      this.grpRigDetails.TabStop = false;
      this.grpRigDetails.Text = "Rig details";
      // 
      // qvalcbRigType
      // 
      this.qvalcbRigType.Caption = "Rig type";
      this.qvalcbRigType.Location = new System.Drawing.Point(11, 20);
      this.qvalcbRigType.Margin1 = 100;
      this.qvalcbRigType.Margin2 = 274;
      this.qvalcbRigType.Name = "qvalcbRigType";
      this.qvalcbRigType.QValue = null;
      this.qvalcbRigType.Size = new System.Drawing.Size(311, 24);
      this.qvalcbRigType.TabIndex = 0;
      this.qvalcbRigType.UseEnumeration = false;
      // 
      // lblNumberOfRigs
      // 
      this.lblNumberOfRigs.AutoSize = true;
      this.lblNumberOfRigs.Location = new System.Drawing.Point(9, 52);
      this.lblNumberOfRigs.Name = "lblNumberOfRigs";
      this.lblNumberOfRigs.Size = new System.Drawing.Size(75, 13);
      this.lblNumberOfRigs.TabIndex = 3;
      this.lblNumberOfRigs.Text = "Number of rigs";
      // 
      // qvaltxtDrillStringLength
      // 
      this.qvaltxtDrillStringLength.Caption = "Maximum measured depth";
      this.qvaltxtDrillStringLength.Location = new System.Drawing.Point(11, 79);
      this.qvaltxtDrillStringLength.Margin1 = 200;
      this.qvaltxtDrillStringLength.Margin2 = 274;
      this.qvaltxtDrillStringLength.Name = "qvaltxtDrillStringLength";
      this.qvaltxtDrillStringLength.QValue = null;
      this.qvaltxtDrillStringLength.Size = new System.Drawing.Size(304, 24);
      this.qvaltxtDrillStringLength.TabIndex = 2;
      // 
      // frmDrillingFacilities
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(346, 344);
      this.Name = "frmDrillingFacilities";
      this.Text = "Drilling facilities";
      this.qvalcntMain.ResumeLayout(false);
      this.pnlButtons.ResumeLayout(false);
      this.grpWeights.ResumeLayout(false);
      this.grpDrillingPower.ResumeLayout(false);
      this.grpRigDetails.ResumeLayout(false);
      this.grpRigDetails.PerformLayout();
      this.ResumeLayout(false);

    }
		#endregion
	}
}
