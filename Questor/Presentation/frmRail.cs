/*
 * A Windows Forms dialog that edits a rail infrastructure subcomponent by binding each of its
 * named technical properties to a QValue control. The constructor builds the designer layout,
 * casts the subcomponent, stores it through the Rail property and only then binds the controls.
 * That order matters because binding reads the properties through _RailTE, which only the Rail
 * setter fills.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for frmRail.
	/// </summary>
	public class frmRail : frmQValueSubComponentBase
	{		
		private InfrastructureRail _Rail;
		private IQTechnicalEngine _RailTE;

		private System.Windows.Forms.GroupBox grpRail;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtRTFRail;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtTotal;
		private System.Windows.Forms.Label lblDistances;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtTFRail;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalChkRail;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboTFRailTerrain;
		private System.Windows.Forms.Label lblTerrain;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOtherRail3Alias;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboOtherRail3Terrain;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOtherRail3;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOtherRail2Alias;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboOtherRail2Terrain;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOtherRail2;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOtherRail1Alias;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboOtherRail1Terrain;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOtherRail1;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboRTFRailTerrain;
        
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public frmRail(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent) : base(subComponent, parentComponent)
		{			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The cast throws InvalidCastException if the subcomponent passed in is not an
			// InfrastructureRail.
			_Rail = (InfrastructureRail)subComponent;
			// Going through the setter also fills _RailTE; assigning _Rail alone would leave
			// _RailTE null and make InitializeQValueControls fail.
			Rail = _Rail;			
			InitializeQValueControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components stays null unless the designer adds non-visual components, so it is
			// checked before disposing.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region QValue Control Binding

		/// <summary>
		/// Bind QValue controls
		/// </summary>
		private void InitializeQValueControls()
		{
			// Each control is bound by a string key, so a key must match the property name the
			// technical engine exposes.
			QProperties props = _RailTE.Properties;
			
			// Points the main container at the rail object so that edits are synchronised back to
			// it.
			qvalcntMain.ComponentForSynchronisation = _Rail;  

			qvalChkRail.QValue = props["RailSelected"];
			qvalTxtTFRail.QValue = props["TFToRail"];
			qvalTxtRTFRail.QValue = props["RTFToRail"];
			qvaltxtOtherRail1.QValue = props["OtherRail1"];
			qvaltxtOtherRail2.QValue =  props["OtherRail2"];
			qvaltxtOtherRail3.QValue = props["OtherRail3"];
			// The total is bound like the lengths, but the designer makes this box read-only, so
			// it only shows the stored value.
			qvalTxtTotal.QValue = props["Total"];

			// The designer leaves UseEnumeration false on every terrain combo box, so it is
			// switched on here before each QValue is assigned.
			qvalcboTFRailTerrain.UseEnumeration = true;
			qvalcboTFRailTerrain.QValue = props["TFToRailTerrain"];
            qvalcboRTFRailTerrain.UseEnumeration = true;
			qvalcboRTFRailTerrain.QValue = props["RTFToRailTerrain"];
			qvalcboOtherRail1Terrain.UseEnumeration = true;
			qvalcboOtherRail1Terrain.QValue = props["OtherRail1Terrain"];
			qvalcboOtherRail2Terrain.UseEnumeration = true;
			qvalcboOtherRail2Terrain.QValue = props["OtherRail2Terrain"];
			qvalcboOtherRail3Terrain.UseEnumeration = true;
			qvalcboOtherRail3Terrain.QValue = props["OtherRail3Terrain"];

			// The alias boxes sit to the left of each other-rail length row and label that row.
			qvaltxtOtherRail1Alias.QValue = props["OtherRail1Alias"];
			qvaltxtOtherRail2Alias.QValue = props["OtherRail2Alias"];
			qvaltxtOtherRail3Alias.QValue = props["OtherRail3Alias"];
		}

		#endregion
		#region Properties
		/// <summary>
		/// Exposes the edited rail; the constructor sets it once before binding.
		/// </summary>
		public InfrastructureRail Rail
		{
			get 
			{ 
				return _Rail; 
			}
			set
			{
				_Rail = value;
				// The same rail object is also kept as IQTechnicalEngine, whose Properties supply
				// every bound value.
				_RailTE = value;				
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.grpRail = new System.Windows.Forms.GroupBox();
            this.qvaltxtOtherRail3Alias = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboOtherRail3Terrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtOtherRail3 = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOtherRail2Alias = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboOtherRail2Terrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtOtherRail2 = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOtherRail1Alias = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboOtherRail1Terrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtOtherRail1 = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboRTFRailTerrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboTFRailTerrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.lblTerrain = new System.Windows.Forms.Label();
            this.qvalTxtRTFRail = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalTxtTotal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblDistances = new System.Windows.Forms.Label();
            this.qvalTxtTFRail = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalChkRail = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpRail.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpRail);
            this.qvalcntMain.Size = new System.Drawing.Size(521, 209);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 209);
            this.pnlButtons.Size = new System.Drawing.Size(521, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(177, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(256, 8);
            // 
            // grpRail
            // 
            this.grpRail.Controls.Add(this.qvaltxtOtherRail3Alias);
            this.grpRail.Controls.Add(this.qvalcboOtherRail3Terrain);
            this.grpRail.Controls.Add(this.qvaltxtOtherRail3);
            this.grpRail.Controls.Add(this.qvaltxtOtherRail2Alias);
            this.grpRail.Controls.Add(this.qvalcboOtherRail2Terrain);
            this.grpRail.Controls.Add(this.qvaltxtOtherRail2);
            this.grpRail.Controls.Add(this.qvaltxtOtherRail1Alias);
            this.grpRail.Controls.Add(this.qvalcboOtherRail1Terrain);
            this.grpRail.Controls.Add(this.qvaltxtOtherRail1);
            this.grpRail.Controls.Add(this.qvalcboRTFRailTerrain);
            this.grpRail.Controls.Add(this.qvalcboTFRailTerrain);
            this.grpRail.Controls.Add(this.lblTerrain);
            this.grpRail.Controls.Add(this.qvalTxtRTFRail);
            this.grpRail.Controls.Add(this.qvalTxtTotal);
            this.grpRail.Controls.Add(this.lblDistances);
            this.grpRail.Controls.Add(this.qvalTxtTFRail);
            this.grpRail.Controls.Add(this.qvalChkRail);
            this.grpRail.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpRail.Location = new System.Drawing.Point(8, 8);
            this.grpRail.Name = "grpRail";
            this.grpRail.Size = new System.Drawing.Size(508, 196);
            this.grpRail.TabIndex = 2;
            this.grpRail.TabStop = false;
            // 
            // qvaltxtOtherRail3Alias
            // 
            this.qvaltxtOtherRail3Alias.Caption = "";
            this.qvaltxtOtherRail3Alias.Location = new System.Drawing.Point(4, 138);
            this.qvaltxtOtherRail3Alias.Margin1 = 20;
            this.qvaltxtOtherRail3Alias.Margin2 = 185;
            this.qvaltxtOtherRail3Alias.Name = "qvaltxtOtherRail3Alias";
            this.qvaltxtOtherRail3Alias.QValue = null;
            this.qvaltxtOtherRail3Alias.Size = new System.Drawing.Size(208, 24);
            this.qvaltxtOtherRail3Alias.TabIndex = 13;
            // 
            // qvalcboOtherRail3Terrain
            // 
            this.qvalcboOtherRail3Terrain.Caption = "";
            this.qvalcboOtherRail3Terrain.Location = new System.Drawing.Point(348, 138);
            this.qvalcboOtherRail3Terrain.Margin1 = 20;
            this.qvalcboOtherRail3Terrain.Margin2 = 150;
            this.qvalcboOtherRail3Terrain.Name = "qvalcboOtherRail3Terrain";
            this.qvalcboOtherRail3Terrain.QValue = null;
            this.qvalcboOtherRail3Terrain.Size = new System.Drawing.Size(154, 24);
            this.qvalcboOtherRail3Terrain.TabIndex = 15;
            this.qvalcboOtherRail3Terrain.UseEnumeration = false;
            // 
            // qvaltxtOtherRail3
            // 
            this.qvaltxtOtherRail3.Caption = "Other rail 3";
            this.qvaltxtOtherRail3.Location = new System.Drawing.Point(41, 138);
            this.qvaltxtOtherRail3.Margin1 = 200;
            this.qvaltxtOtherRail3.Margin2 = 260;
            this.qvaltxtOtherRail3.Name = "qvaltxtOtherRail3";
            this.qvaltxtOtherRail3.QValue = null;
            this.qvaltxtOtherRail3.Size = new System.Drawing.Size(300, 24);
            this.qvaltxtOtherRail3.TabIndex = 14;
            this.qvaltxtOtherRail3.TabStop = false;
            // 
            // qvaltxtOtherRail2Alias
            // 
            this.qvaltxtOtherRail2Alias.Caption = "";
            this.qvaltxtOtherRail2Alias.Location = new System.Drawing.Point(4, 114);
            this.qvaltxtOtherRail2Alias.Margin1 = 20;
            this.qvaltxtOtherRail2Alias.Margin2 = 185;
            this.qvaltxtOtherRail2Alias.Name = "qvaltxtOtherRail2Alias";
            this.qvaltxtOtherRail2Alias.QValue = null;
            this.qvaltxtOtherRail2Alias.Size = new System.Drawing.Size(208, 24);
            this.qvaltxtOtherRail2Alias.TabIndex = 10;
            // 
            // qvalcboOtherRail2Terrain
            // 
            this.qvalcboOtherRail2Terrain.Caption = "";
            this.qvalcboOtherRail2Terrain.Location = new System.Drawing.Point(348, 114);
            this.qvalcboOtherRail2Terrain.Margin1 = 20;
            this.qvalcboOtherRail2Terrain.Margin2 = 150;
            this.qvalcboOtherRail2Terrain.Name = "qvalcboOtherRail2Terrain";
            this.qvalcboOtherRail2Terrain.QValue = null;
            this.qvalcboOtherRail2Terrain.Size = new System.Drawing.Size(154, 24);
            this.qvalcboOtherRail2Terrain.TabIndex = 12;
            this.qvalcboOtherRail2Terrain.UseEnumeration = false;
            // 
            // qvaltxtOtherRail2
            // 
            this.qvaltxtOtherRail2.Caption = "Other rail 2";
            this.qvaltxtOtherRail2.Location = new System.Drawing.Point(41, 114);
            this.qvaltxtOtherRail2.Margin1 = 200;
            this.qvaltxtOtherRail2.Margin2 = 260;
            this.qvaltxtOtherRail2.Name = "qvaltxtOtherRail2";
            this.qvaltxtOtherRail2.QValue = null;
            this.qvaltxtOtherRail2.Size = new System.Drawing.Size(300, 24);
            this.qvaltxtOtherRail2.TabIndex = 11;
            this.qvaltxtOtherRail2.TabStop = false;
            // 
            // qvaltxtOtherRail1Alias
            // 
            this.qvaltxtOtherRail1Alias.Caption = "";
            this.qvaltxtOtherRail1Alias.Location = new System.Drawing.Point(4, 89);
            this.qvaltxtOtherRail1Alias.Margin1 = 20;
            this.qvaltxtOtherRail1Alias.Margin2 = 185;
            this.qvaltxtOtherRail1Alias.Name = "qvaltxtOtherRail1Alias";
            this.qvaltxtOtherRail1Alias.QValue = null;
            this.qvaltxtOtherRail1Alias.Size = new System.Drawing.Size(208, 24);
            this.qvaltxtOtherRail1Alias.TabIndex = 7;
            // 
            // qvalcboOtherRail1Terrain
            // 
            this.qvalcboOtherRail1Terrain.Caption = "";
            this.qvalcboOtherRail1Terrain.Location = new System.Drawing.Point(348, 89);
            this.qvalcboOtherRail1Terrain.Margin1 = 20;
            this.qvalcboOtherRail1Terrain.Margin2 = 150;
            this.qvalcboOtherRail1Terrain.Name = "qvalcboOtherRail1Terrain";
            this.qvalcboOtherRail1Terrain.QValue = null;
            this.qvalcboOtherRail1Terrain.Size = new System.Drawing.Size(154, 24);
            this.qvalcboOtherRail1Terrain.TabIndex = 9;
            this.qvalcboOtherRail1Terrain.UseEnumeration = false;
            // 
            // qvaltxtOtherRail1
            // 
            this.qvaltxtOtherRail1.Caption = "Other rail 1";
            this.qvaltxtOtherRail1.Location = new System.Drawing.Point(41, 89);
            this.qvaltxtOtherRail1.Margin1 = 200;
            this.qvaltxtOtherRail1.Margin2 = 260;
            this.qvaltxtOtherRail1.Name = "qvaltxtOtherRail1";
            this.qvaltxtOtherRail1.QValue = null;
            this.qvaltxtOtherRail1.Size = new System.Drawing.Size(300, 24);
            this.qvaltxtOtherRail1.TabIndex = 8;
            this.qvaltxtOtherRail1.TabStop = false;
            // 
            // qvalcboRTFRailTerrain
            // 
            this.qvalcboRTFRailTerrain.Caption = "";
            this.qvalcboRTFRailTerrain.Location = new System.Drawing.Point(348, 64);
            this.qvalcboRTFRailTerrain.Margin1 = 20;
            this.qvalcboRTFRailTerrain.Margin2 = 150;
            this.qvalcboRTFRailTerrain.Name = "qvalcboRTFRailTerrain";
            this.qvalcboRTFRailTerrain.QValue = null;
            this.qvalcboRTFRailTerrain.Size = new System.Drawing.Size(154, 24);
            this.qvalcboRTFRailTerrain.TabIndex = 6;
            this.qvalcboRTFRailTerrain.UseEnumeration = false;
            // 
            // qvalcboTFRailTerrain
            // 
            this.qvalcboTFRailTerrain.Caption = "";
            this.qvalcboTFRailTerrain.Location = new System.Drawing.Point(348, 40);
            this.qvalcboTFRailTerrain.Margin1 = 20;
            this.qvalcboTFRailTerrain.Margin2 = 150;
            this.qvalcboTFRailTerrain.Name = "qvalcboTFRailTerrain";
            this.qvalcboTFRailTerrain.QValue = null;
            this.qvalcboTFRailTerrain.Size = new System.Drawing.Size(154, 24);
            this.qvalcboTFRailTerrain.TabIndex = 4;
            this.qvalcboTFRailTerrain.UseEnumeration = false;
            // 
            // lblTerrain
            // 
            this.lblTerrain.Location = new System.Drawing.Point(371, 16);
            this.lblTerrain.Name = "lblTerrain";
            this.lblTerrain.Size = new System.Drawing.Size(57, 16);
            this.lblTerrain.TabIndex = 2;
            this.lblTerrain.Text = "Terrain";
            // 
            // qvalTxtRTFRail
            // 
            this.qvalTxtRTFRail.Caption = "Regasification facilities to rail network";
            this.qvalTxtRTFRail.Location = new System.Drawing.Point(26, 64);
            this.qvalTxtRTFRail.Margin1 = 215;
            this.qvalTxtRTFRail.Margin2 = 275;
            this.qvalTxtRTFRail.Name = "qvalTxtRTFRail";
            this.qvalTxtRTFRail.QValue = null;
            this.qvalTxtRTFRail.Size = new System.Drawing.Size(310, 24);
            this.qvalTxtRTFRail.TabIndex = 5;
            this.qvalTxtRTFRail.TabStop = false;
            // 
            // qvalTxtTotal
            // 
            this.qvalTxtTotal.Caption = "Total rail length";
            this.qvalTxtTotal.Location = new System.Drawing.Point(126, 168);
            this.qvalTxtTotal.Margin1 = 115;
            this.qvalTxtTotal.Margin2 = 175;
            this.qvalTxtTotal.Name = "qvalTxtTotal";
            this.qvalTxtTotal.QValue = null;
            this.qvalTxtTotal.ReadOnly = true;
            this.qvalTxtTotal.Size = new System.Drawing.Size(210, 24);
            this.qvalTxtTotal.TabIndex = 16;
            this.qvalTxtTotal.TabStop = false;
            // 
            // lblDistances
            // 
            this.lblDistances.Location = new System.Drawing.Point(245, 16);
            this.lblDistances.Name = "lblDistances";
            this.lblDistances.Size = new System.Drawing.Size(84, 21);
            this.lblDistances.TabIndex = 1;
            this.lblDistances.Text = "Length";
            // 
            // qvalTxtTFRail
            // 
            this.qvalTxtTFRail.Caption = "Terminal facilities to rail network";
            this.qvalTxtTFRail.Location = new System.Drawing.Point(26, 40);
            this.qvalTxtTFRail.Margin1 = 215;
            this.qvalTxtTFRail.Margin2 = 275;
            this.qvalTxtTFRail.Name = "qvalTxtTFRail";
            this.qvalTxtTFRail.QValue = null;
            this.qvalTxtTFRail.Size = new System.Drawing.Size(310, 24);
            this.qvalTxtTFRail.TabIndex = 3;
            this.qvalTxtTFRail.TabStop = false;
            // 
            // qvalChkRail
            // 
            this.qvalChkRail.Caption = "Rail";
            this.qvalChkRail.Location = new System.Drawing.Point(8, 0);
            this.qvalChkRail.Name = "qvalChkRail";
            this.qvalChkRail.QValue = null;
            this.qvalChkRail.Size = new System.Drawing.Size(80, 16);
            this.qvalChkRail.TabIndex = 0;
            // 
            // frmRail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(521, 247);
            this.Name = "frmRail";
            this.Text = "Rail";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpRail.ResumeLayout(false);
            this.ResumeLayout(false);


		}
		#endregion
	}
}
