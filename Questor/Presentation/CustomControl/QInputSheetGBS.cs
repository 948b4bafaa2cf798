/*
 * A Windows Forms input sheet that binds the properties of a GBS field-development component to
 * labelled value controls. The component constructor rejects other component types, builds the
 * layout, registers the component with the main container for synchronisation, and then assigns it
 * through the Gbs property. That setter keeps the object both as the component and as its
 * technical engine, and binds each control's QValue to the matching entry in the engine's
 * Properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Core;
using log4net;
using log4net.Core;
namespace RalnoTo.Questor.Presentation.CustomControl
{
	public class QInputSheetGBS : QValueInputSheetBase
	{
		/// <summary>
		/// The bound component; the same object is also held in _GbsTE.
		/// </summary>
		private RalnoTo.Questor.Domain.Component.GBS _Gbs;
		//Technical engine for Gbs component
		private IQTechnicalEngine _GbsTE;
		private RalnoTo.Questor.CoreUI.FixedGroupBox grpDetails;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboGbsType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWaterDepth;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTopsideOperatingWeight;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalStorageCapacity;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkInshoreDeckMating;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtConductors;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#region Constructors
		/// <summary>
		/// Builds the layout only, so every control keeps the null QValue set by the designer code.
		/// </summary>
		public QInputSheetGBS()
		{
			InitializeComponent();
		}	
		public QInputSheetGBS(QFieldDevComponent Component):base(Component)
		{
			// The check runs before any control is created, so a wrong type throws without
			// building the sheet.
			if (Component.ComponentType !=  ComponentType.GBS)
				throw new ArgumentException("Component is not a GBS.");

			InitializeComponent();

			qvalcntMain.ComponentForSynchronisation = Component as IRecalculable;
			// This must follow InitializeComponent, because the setter writes to controls created
			// there and would hit null fields otherwise.
			Gbs = Component as RalnoTo.Questor.Domain.Component.GBS;
		}
		#endregion
		#region Code to setup the sheet

		#region Code to initialize QValueControl's
		/// <summary>
		/// Reads _GbsTE, so it needs a component assigned first; the Gbs setter is where it is
		/// called.
		/// </summary>
		public void InitializeQValueControls()
		{
			qvalcboGbsType.Caption = "GBS type";
			qvalcboGbsType.Items = RalnoTo.Questor.Domain.Component.GBS.UITypes();
			// Overrides the false value set by the designer code.
			qvalcboGbsType.UseEnumeration = true;
			qvalcboGbsType.QValue = _GbsTE.Properties[RalnoTo.Questor.Domain.Component.GBS.QType];

			qvaltxtWaterDepth.Caption = "Water depth";
			qvaltxtWaterDepth.QValue = _GbsTE.Properties[RalnoTo.Questor.Domain.Component.GBS.QWaterDepth];

			qvaltxtTopsideOperatingWeight.Caption = "Topsides operating weight";
			qvaltxtTopsideOperatingWeight.QValue = _GbsTE.Properties[RalnoTo.Questor.Domain.Component.GBS.QTopsideOperatingWeight];

			qvalStorageCapacity.Caption = "Storage capacity";
			qvalStorageCapacity.QValue = _GbsTE.Properties[RalnoTo.Questor.Domain.Component.GBS.QStorageCapacity];

			qvalchkInshoreDeckMating.Caption = "Inshore deck mating";
			qvalchkInshoreDeckMating.QValue = _GbsTE.Properties[RalnoTo.Questor.Domain.Component.GBS.QInshoreDeckMating];  
			
			// No caption is set here, so the designer's "Conductors" stays.
			qvaltxtConductors.QValue = _GbsTE.Properties[RalnoTo.Questor.Domain.Component.GBS.QConductors];
		}
		#endregion

		
		#region Routine to dispose resources
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the base class handles the rest.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Public Properties

		public RalnoTo.Questor.Domain.Component.GBS Gbs
		{
			get
			{
				return _Gbs;
			}
			set
			{
				_Gbs = value;
				// The same object is stored under the engine interface, so property lookups go to
				// the component itself.
				_GbsTE=value;
				// Setting null clears both fields but leaves the controls bound to the previous
				// component's values.
				if(_Gbs != null)
					InitializeQValueControls();
			}
		}
		#endregion
		#endregion
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpDetails = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvalchkInshoreDeckMating = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalStorageCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtTopsideOperatingWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcboGbsType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtConductors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.grpDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpDetails);
			this.qvalcntMain.Size = new System.Drawing.Size(320, 175);
			// 
			// grpDetails
			// 
			this.grpDetails.Controls.Add(this.qvaltxtConductors);
			this.grpDetails.Controls.Add(this.qvalchkInshoreDeckMating);
			this.grpDetails.Controls.Add(this.qvalStorageCapacity);
			this.grpDetails.Controls.Add(this.qvaltxtTopsideOperatingWeight);
			this.grpDetails.Controls.Add(this.qvaltxtWaterDepth);
			this.grpDetails.Controls.Add(this.qvalcboGbsType);
			this.grpDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpDetails.Location = new System.Drawing.Point(8, 8);
			this.grpDetails.Name = "grpDetails";
			this.grpDetails.Size = new System.Drawing.Size(304, 161);
			this.grpDetails.TabIndex = 0;
			this.grpDetails.TabStop = false;
			// 
			// qvalchkInshoreDeckMating
			// 
			this.qvalchkInshoreDeckMating.Caption = "*Inshore deck mating*";
			this.qvalchkInshoreDeckMating.Location = new System.Drawing.Point(8, 112);
			this.qvalchkInshoreDeckMating.Name = "qvalchkInshoreDeckMating";
			this.qvalchkInshoreDeckMating.QValue = null;
			this.qvalchkInshoreDeckMating.Size = new System.Drawing.Size(172, 20);
			this.qvalchkInshoreDeckMating.TabIndex = 5;
			// 
			// qvalStorageCapacity
			// 
			this.qvalStorageCapacity.Caption = "*Storage capacity*";
			this.qvalStorageCapacity.Location = new System.Drawing.Point(8, 88);
			this.qvalStorageCapacity.Margin1 = 140;
			this.qvalStorageCapacity.Margin2 = 220;
			this.qvalStorageCapacity.Name = "qvalStorageCapacity";
			this.qvalStorageCapacity.QValue = null;
			this.qvalStorageCapacity.Size = new System.Drawing.Size(280, 24);
			this.qvalStorageCapacity.TabIndex = 4;
			this.qvalStorageCapacity.TabStop = false;
			// 
			// qvaltxtTopsideOperatingWeight
			// 
			this.qvaltxtTopsideOperatingWeight.Caption = "*Topsides operating weight*";
			this.qvaltxtTopsideOperatingWeight.Location = new System.Drawing.Point(8, 64);
			this.qvaltxtTopsideOperatingWeight.Margin1 = 140;
			this.qvaltxtTopsideOperatingWeight.Margin2 = 220;
			this.qvaltxtTopsideOperatingWeight.Name = "qvaltxtTopsideOperatingWeight";
			this.qvaltxtTopsideOperatingWeight.QValue = null;
			this.qvaltxtTopsideOperatingWeight.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtTopsideOperatingWeight.TabIndex = 3;
			this.qvaltxtTopsideOperatingWeight.TabStop = false;
			// 
			// qvaltxtWaterDepth
			// 
			this.qvaltxtWaterDepth.Caption = "*Water depth*";
			this.qvaltxtWaterDepth.Location = new System.Drawing.Point(8, 40);
			this.qvaltxtWaterDepth.Margin1 = 140;
			this.qvaltxtWaterDepth.Margin2 = 220;
			this.qvaltxtWaterDepth.Name = "qvaltxtWaterDepth";
			this.qvaltxtWaterDepth.QValue = null;
			this.qvaltxtWaterDepth.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtWaterDepth.TabIndex = 2;
			this.qvaltxtWaterDepth.TabStop = false;
			// 
			// qvalcboGbsType
			// 
			this.qvalcboGbsType.Caption = "*Type*";
			this.qvalcboGbsType.Location = new System.Drawing.Point(8, 16);
			this.qvalcboGbsType.Margin1 = 140;
			this.qvalcboGbsType.Margin2 = 280;
			this.qvalcboGbsType.Name = "qvalcboGbsType";
			this.qvalcboGbsType.QValue = null;
			this.qvalcboGbsType.Size = new System.Drawing.Size(280, 24);
			this.qvalcboGbsType.TabIndex = 1;
			this.qvalcboGbsType.UseEnumeration = false;
			// 
			// qvaltxtConductors
			// 
			this.qvaltxtConductors.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.qvaltxtConductors.Caption = "Conductors";
			this.qvaltxtConductors.Location = new System.Drawing.Point(8, 133);
			this.qvaltxtConductors.Margin1 = 140;
			this.qvaltxtConductors.Margin2 = 220;
			this.qvaltxtConductors.Name = "qvaltxtConductors";
			this.qvaltxtConductors.QValue = null;
			this.qvaltxtConductors.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtConductors.TabIndex = 6;
			this.qvaltxtConductors.TabStop = false;
			// 
			// QInputSheetGBS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.Name = "QInputSheetGBS";
			this.Size = new System.Drawing.Size(320, 199);
			this.qvalcntMain.ResumeLayout(false);
			this.grpDetails.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
