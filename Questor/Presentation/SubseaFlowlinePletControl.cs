/*
 * Binds six value controls, three combo boxes and three check boxes, to named entries of a
 * component's property set, and clears them all when no component is given. InitializeComponent
 * creates the controls and places them in qvalcntMain, and InitializeControls later assigns their
 * values. The pressure combo box gets its item list from the pressure value's unit before the
 * value itself is assigned. A small record type that pairs an ID, display text and image index
 * sits alongside.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	#region Class SubseaFlowlinePletControl
	/// <summary>
	/// Summary description for SubseaFlowlinePletControl.
	/// </summary>
	internal class SubseaFlowlinePletControl : RalnoTo.Questor.CoreUI.ComponentContainer
	{
		#region Attributes

		private System.ComponentModel.IContainer components;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboJumperType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboPressureRating;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboSoilConditions;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkTrawlerProtection;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkValve;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkPletEnabled;
		
		#endregion
		#region Construction & Destruction

		/// <summary>
		/// Creates a new instance of the SubseaFlowlinePletControl class.
		/// </summary>
		public SubseaFlowlinePletControl()
		{
			InitializeComponent();
		}

		#endregion
		#region Overrides

		/// <summary>
		/// Initializes all controls that do data binding with the specified component instance.
		/// </summary>
		/// <param name="component">An IQComponent instance that represents the component to initialize the controls with.</param>
		protected override void InitializeControls(RalnoTo.Questor.Domain.Component.QFieldDevComponent component)
		{
			// With no component, all six controls are unbound and the method returns before the
			// cast below.
			if (component == null)
			{
				qvalchkPletEnabled.QValue			= null;
				qvalchkValve.QValue					= null;
				qvalcboSoilConditions.QValue		= null;
				qvalcboPressureRating.QValue		= null;
				qvalchkTrawlerProtection.QValue		= null;
				qvalcboJumperType.QValue			= null;
				return;
			}
			// An explicit interface cast, so it throws InvalidCastException for a component that
			// does not implement IQTechnicalEngine.
			QProperties properties	= ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)component).Properties;

			qvalchkPletEnabled.QValue			= properties["Enabled"];
			qvalchkValve.QValue					= properties["ValveSelected"];
			// This replaces the designer's false setting and is applied before the value is
			// assigned.
			qvalcboSoilConditions.UseEnumeration = true;
			qvalcboSoilConditions.QValue		= properties["SoilConditions"];
			QValue pressure						= properties["PressureRating"];
			// The choices depend on pressure.UnitID, so the list matches the unit of the value
			// shown next.
			qvalcboPressureRating.Items			= RalnoTo.Questor.QuestorShared.DesignPressure.UIDesignPressureTypes(pressure.UnitID);
			qvalcboPressureRating.UseEnumeration = true;
			qvalcboPressureRating.QValue		= pressure;
			// This reapplies the same three-decimal precision the designer set.
			qvalcboPressureRating.Precision		= new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 3);
			qvalchkTrawlerProtection.QValue		= properties["TrawlerProtection"];
			qvalcboJumperType.UseEnumeration	= true;
			qvalcboJumperType.QValue			= properties["JumperType"];
		}

		#endregion
		#region Destruction

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			//	Dispose of components in this container
			//
			if( disposing )
			{
				// This guard is needed because InitializeComponent never assigns components.
				if (this.components != null) 
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.qvalcboJumperType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboPressureRating = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboSoilConditions = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalchkTrawlerProtection = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkValve = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkPletEnabled = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalcntMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.qvalcboJumperType);
			this.qvalcntMain.Controls.Add(this.qvalcboPressureRating);
			this.qvalcntMain.Controls.Add(this.qvalcboSoilConditions);
			this.qvalcntMain.Controls.Add(this.qvalchkTrawlerProtection);
			this.qvalcntMain.Controls.Add(this.qvalchkValve);
			this.qvalcntMain.Controls.Add(this.qvalchkPletEnabled);
			this.qvalcntMain.Size = new System.Drawing.Size(170, 144);
			// 
			// qvalcboJumperType
			// 
			this.qvalcboJumperType.Caption = "";
			this.qvalcboJumperType.Location = new System.Drawing.Point(4, 118);
			this.qvalcboJumperType.Margin1 = 12;
			this.qvalcboJumperType.Margin2 = 144;
			this.qvalcboJumperType.Name = "qvalcboJumperType";
			this.qvalcboJumperType.QValue = null;
			this.qvalcboJumperType.Size = new System.Drawing.Size(156, 24);
			this.qvalcboJumperType.TabIndex = 11;
			this.qvalcboJumperType.UseEnumeration = false;
			// 
			// qvalcboPressureRating
			// 
			this.qvalcboPressureRating.Caption = "";
			this.qvalcboPressureRating.Location = new System.Drawing.Point(4, 72);
			this.qvalcboPressureRating.Margin1 = 12;
			this.qvalcboPressureRating.Margin2 = 104;
			this.qvalcboPressureRating.Name = "qvalcboPressureRating";
			this.qvalcboPressureRating.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 3);
			this.qvalcboPressureRating.QValue = null;
			this.qvalcboPressureRating.Size = new System.Drawing.Size(156, 24);
			this.qvalcboPressureRating.TabIndex = 9;
			this.qvalcboPressureRating.UseEnumeration = false;
			// 
			// qvalcboSoilConditions
			// 
			this.qvalcboSoilConditions.Caption = "";
			this.qvalcboSoilConditions.Location = new System.Drawing.Point(4, 46);
			this.qvalcboSoilConditions.Margin1 = 12;
			this.qvalcboSoilConditions.Margin2 = 144;
			this.qvalcboSoilConditions.Name = "qvalcboSoilConditions";
			this.qvalcboSoilConditions.QValue = null;
			this.qvalcboSoilConditions.Size = new System.Drawing.Size(156, 24);
			this.qvalcboSoilConditions.TabIndex = 8;
			this.qvalcboSoilConditions.UseEnumeration = false;
			// 
			// qvalchkTrawlerProtection
			// 
			this.qvalchkTrawlerProtection.Caption = "";
			this.qvalchkTrawlerProtection.Location = new System.Drawing.Point(6, 98);
			this.qvalchkTrawlerProtection.Name = "qvalchkTrawlerProtection";
			this.qvalchkTrawlerProtection.QValue = null;
			this.qvalchkTrawlerProtection.Size = new System.Drawing.Size(45, 18);
			this.qvalchkTrawlerProtection.TabIndex = 10;
			// 
			// qvalchkValve
			// 
			this.qvalchkValve.Caption = "";
			this.qvalchkValve.Location = new System.Drawing.Point(6, 24);
			this.qvalchkValve.Name = "qvalchkValve";
			this.qvalchkValve.QValue = null;
			this.qvalchkValve.Size = new System.Drawing.Size(45, 18);
			this.qvalchkValve.TabIndex = 7;
			// 
			// qvalchkPletEnabled
			// 
			this.qvalchkPletEnabled.Caption = "";
			this.qvalchkPletEnabled.Location = new System.Drawing.Point(6, 4);
			this.qvalchkPletEnabled.Name = "qvalchkPletEnabled";
			this.qvalchkPletEnabled.QValue = null;
			this.qvalchkPletEnabled.Size = new System.Drawing.Size(45, 18);
			this.qvalchkPletEnabled.TabIndex = 6;
			// 
			// SubseaFlowlinePletControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SubseaFlowlinePletControl";
			this.Size = new System.Drawing.Size(170, 144);
			this.qvalcntMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
	#endregion

	#region Class SubseaItemData
	/// <summary>
	/// An immutable holder whose three readonly fields are set once by the constructor.
	/// </summary>
	internal class SubseaItemData
	{
		public readonly String	InternalID;
		public readonly String	DisplayText;
		public readonly int		ImageListIndex;

		public SubseaItemData(String ID, String Text, int ImageIndex)
		{
			InternalID			= ID;
			DisplayText			= Text;
			ImageListIndex		= ImageIndex;
		}
	}
	#endregion
}
