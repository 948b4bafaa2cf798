/*
 * Dialog that edits an LNG storage sub-component through a group of labelled value controls:
 * containment type, number of tanks, capacity per tank, total capacity, tank diameter and tank
 * height. The public constructor lays out the controls, places OK/Cancel and binds each control to
 * a named QValue taken from the sub-component's technical engine properties. Total capacity and
 * tank height are shown read only. The sub-component is also registered with the base form as the
 * component to synchronise.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for frmLngStorage.
	/// </summary>
	public class frmLngStorage : frmQValueSubComponentBase
	{
		#region 1. C#/.Net - "Component Designer Generated Code" (required for Windows Forms Designer support)
		#region 1.1 Form Control Variables
		/// <summary>
		/// Group box holding every value control of this form.
		/// </summary>
		private GroupBox grpStorage;
        private QValueTextBox qvaltxtStorageCapacity;
        private QValueTextBox qvaltxtNumberOfTanks;
        private QValueTextBox qvaltxtCapacityPerTank;
        private QValueTextBox qvaltxtTankDiameter;
        private QValueTextBox qvaltxtTankHeight;
        private QValueComboBox qvalcboContainmentType;
        private System.ComponentModel.Container components;
		#endregion
		#region 1.2 InitializeComponents
		// Required method for Designer support - do not modify
		// use Begin Block... / End Block... in order to support "protected", "private" or "public" statement, if needed
		#region Designer Generated

		#endregion
		#endregion
		#region 1.3 Dispose Method
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose; the base form always
			// gets the call.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#endregion

		#region 2. QuestorRii - Category "Special"
		#region 2.1 Variables
		private LngStorage _LngStorage;
		private IQTechnicalEngine _LngStorageTE;
		#endregion
        #region 2.2 Constructors
        /// <summary>
        /// The parameterless path builds the layout without binding any values.
        /// </summary>
        private frmLngStorage()
		{
			InitializeComponent();
            PositionCommandButtons();
        }

		public frmLngStorage(LngStorage SubComponent, QFieldDevComponent Component)
			: base((QFieldDevSubComponent)SubComponent, Component)
		{
			InitializeComponent();
			// hold data we edit
			_LngStorage = SubComponent;
			// Properties are read through the technical engine interface, so binding does not
			// depend on the dialog.
			_LngStorageTE = SubComponent as IQTechnicalEngine;
			// use TE for retrieving QProperties rather than UI = dialog independent
            PositionCommandButtons();
            InitializeQValueControls();
		}
		#endregion
        #region 2.3 Methods
        /// <summary>
        /// Moves the buttons to the right edge and overrides their designer locations; with Width
        /// 318 and button widths 79, Cancel.Left is 227 and OK.Left is 142.
        /// </summary>
        private void PositionCommandButtons()
        {
            // position OK/Cancel buttons
            cmdCancel.Left = this.Width - cmdCancel.Width - 12;
            cmdOK.Left = cmdCancel.Left - cmdOK.Width - 6;
        }

        private void InitializeQValueControls()
		{
			// retrieve *all* QProperties
			QProperties Props = _LngStorageTE.Properties;
            // The base form uses this to recalculate the storage component.
            ComponentForSynchronisation = (IRecalculable)_LngStorage;
			// initialize Control UI with single QValues
			qvaltxtStorageCapacity.QValue = Props.Items("StorageCapacity");
			qvaltxtNumberOfTanks.QValue = Props.Items("NumberOfTanks");
            qvaltxtCapacityPerTank.QValue = Props.Items("CapacityPerTank");
			qvaltxtTankDiameter.QValue = Props.Items("TankDiameter");
            qvaltxtTankHeight.QValue = Props.Items("TankHeight");
            // initialize containment type
            InitializeContainmentTypes();
		}
        /// <summary>
        /// Sets the display list and enumeration mode before binding the QValue, so the combo box
        /// has its items ready when the stored containment type is assigned.
        /// </summary>
        private void InitializeContainmentTypes()
        {
            // retrieve *all* QProperties
            QProperties Props = _LngStorageTE.Properties;
            // retrieve list items and use UIName on display
            qvalcboContainmentType.Items = RalnoTo.Questor.Lng.LngStorage.UIContainmentTankTypeEN();
            // initialize QValueComboBox for enumeration lists
            qvalcboContainmentType.UseEnumeration = true;
            // use QValue to initialize QValueComboBox
            qvalcboContainmentType.QValue = Props.Items("StorageContainmentType");
        }
        #endregion
        #endregion
        #region 3. Event Handlers (QuestorRii - Category - no documentation required)

        private void InitializeComponent()
        {
            this.grpStorage = new System.Windows.Forms.GroupBox();
            this.qvalcboContainmentType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtTankHeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTankDiameter = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtCapacityPerTank = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtNumberOfTanks = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtStorageCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.grpStorage.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpStorage);
            this.qvalcntMain.Name = "qvalcntMain";
            this.qvalcntMain.Size = new System.Drawing.Size(318, 190);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 190);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(318, 38);
            this.pnlButtons.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(-452, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(79, 23);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(-372, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(79, 23);
            // 
            // grpStorage
            // 
            this.grpStorage.Controls.Add(this.qvalcboContainmentType);
            this.grpStorage.Controls.Add(this.qvaltxtTankHeight);
            this.grpStorage.Controls.Add(this.qvaltxtTankDiameter);
            this.grpStorage.Controls.Add(this.qvaltxtCapacityPerTank);
            this.grpStorage.Controls.Add(this.qvaltxtNumberOfTanks);
            this.grpStorage.Controls.Add(this.qvaltxtStorageCapacity);
            this.grpStorage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpStorage.Location = new System.Drawing.Point(8, 8);
            this.grpStorage.Name = "grpStorage";
            this.grpStorage.Size = new System.Drawing.Size(304, 176);
            this.grpStorage.TabIndex = 0;
            this.grpStorage.TabStop = false;
            this.grpStorage.Text = "Storage";
            // 
            // qvalcboContainmentType
            // 
            this.qvalcboContainmentType.Caption = "Containment type";
            this.qvalcboContainmentType.Location = new System.Drawing.Point(16, 22);
            this.qvalcboContainmentType.Margin1 = 150;
            this.qvalcboContainmentType.Margin2 = 270;
            this.qvalcboContainmentType.Name = "qvalcboContainmentType";
            this.qvalcboContainmentType.QValue = null;
            this.qvalcboContainmentType.Size = new System.Drawing.Size(280, 24);
            this.qvalcboContainmentType.TabIndex = 0;
            this.qvalcboContainmentType.UseEnumeration = false;
            // 
            // qvaltxtTankHeight
            // 
            this.qvaltxtTankHeight.Caption = "Tank internal height";
            this.qvaltxtTankHeight.Location = new System.Drawing.Point(16, 144);
            this.qvaltxtTankHeight.Margin1 = 150;
            this.qvaltxtTankHeight.Margin2 = 225;
            this.qvaltxtTankHeight.Name = "qvaltxtTankHeight";
            this.qvaltxtTankHeight.QValue = null;
            this.qvaltxtTankHeight.ReadOnly = true;
            this.qvaltxtTankHeight.Size = new System.Drawing.Size(272, 24);
            this.qvaltxtTankHeight.TabIndex = 5;
            this.qvaltxtTankHeight.TabStop = false;
            // 
            // qvaltxtTankDiameter
            // 
            this.qvaltxtTankDiameter.Caption = "Tank internal diameter";
            this.qvaltxtTankDiameter.Location = new System.Drawing.Point(16, 120);
            this.qvaltxtTankDiameter.Margin1 = 150;
            this.qvaltxtTankDiameter.Margin2 = 225;
            this.qvaltxtTankDiameter.Name = "qvaltxtTankDiameter";
            this.qvaltxtTankDiameter.QValue = null;
            this.qvaltxtTankDiameter.Size = new System.Drawing.Size(272, 24);
            this.qvaltxtTankDiameter.TabIndex = 4;
            this.qvaltxtTankDiameter.TabStop = false;
            // 
            // qvaltxtCapacityPerTank
            // 
            this.qvaltxtCapacityPerTank.Caption = "Design capacity / tank";
            this.qvaltxtCapacityPerTank.Location = new System.Drawing.Point(16, 72);
            this.qvaltxtCapacityPerTank.Margin1 = 150;
            this.qvaltxtCapacityPerTank.Margin2 = 225;
            this.qvaltxtCapacityPerTank.Name = "qvaltxtCapacityPerTank";
            this.qvaltxtCapacityPerTank.QValue = null;
            this.qvaltxtCapacityPerTank.Size = new System.Drawing.Size(272, 24);
            this.qvaltxtCapacityPerTank.TabIndex = 2;
            this.qvaltxtCapacityPerTank.TabStop = false;
            // 
            // qvaltxtNumberOfTanks
            // 
            this.qvaltxtNumberOfTanks.Caption = "Number of tanks";
            this.qvaltxtNumberOfTanks.Location = new System.Drawing.Point(16, 48);
            this.qvaltxtNumberOfTanks.Margin1 = 150;
            this.qvaltxtNumberOfTanks.Margin2 = 225;
            this.qvaltxtNumberOfTanks.Name = "qvaltxtNumberOfTanks";
            this.qvaltxtNumberOfTanks.QValue = null;
            this.qvaltxtNumberOfTanks.Size = new System.Drawing.Size(272, 24);
            this.qvaltxtNumberOfTanks.TabIndex = 1;
            this.qvaltxtNumberOfTanks.TabStop = false;
            // 
            // qvaltxtStorageCapacity
            // 
            this.qvaltxtStorageCapacity.Caption = "Total storage capacity";
            this.qvaltxtStorageCapacity.Location = new System.Drawing.Point(16, 96);
            this.qvaltxtStorageCapacity.Margin1 = 150;
            this.qvaltxtStorageCapacity.Margin2 = 225;
            this.qvaltxtStorageCapacity.Name = "qvaltxtStorageCapacity";
            this.qvaltxtStorageCapacity.QValue = null;
            this.qvaltxtStorageCapacity.ReadOnly = true;
            this.qvaltxtStorageCapacity.Size = new System.Drawing.Size(272, 24);
            this.qvaltxtStorageCapacity.TabIndex = 3;
            this.qvaltxtStorageCapacity.TabStop = false;
            // 
            // frmLngStorage
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(318, 228);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmLngStorage";
            this.Text = "LNG storage";
            this.qvalcntMain.ResumeLayout(false);
            this.grpStorage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
