/*
 * A Windows Forms dialog for editing the OPEX cost values of a user-defined onshore sub-component,
 * built on the QValue sub-component base form. The constructor first builds the controls, then
 * casts the sub-component to UserDefinedOnshoreOpex and keeps it both as the component and as its
 * technical-engine interface. Finally it binds each QValue control to a property looked up by
 * name. The currency labels all show one abbreviation, read once during binding.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Edits the OPEX categories of a user-defined onshore component.
    /// </summary>
    public class frmUdcOnOpex : frmQValueSubComponentBase
    {
        /// <summary>
        /// Holds the same object as _OpexTE; both are set from the constructor's sub-component.
        /// </summary>
        private UserDefinedOnshoreOpex    _Opex;
        /// <summary>
        /// Used only to read the named Properties collection during binding.
        /// </summary>
        private IQTechnicalEngine      _OpexTE;

        private System.Windows.Forms.GroupBox grpOpex;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtPersonnelCost;
        private System.Windows.Forms.Label lblPersonalCostCurrency;
        private System.Windows.Forms.Label lblCosts;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValueInspectionMaintenanceCost;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValueConsumableCost;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValueLogisticVehicleCost;
        private System.Windows.Forms.Label lblConsumableCostCurrency;
        private System.Windows.Forms.Label lblInspectionMaintenanceCostCurrency;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValueWellWorkoverCost;
        private System.Windows.Forms.Label lblLogisticVehicleCostCurrency;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qValueInsuranceCost;
        private System.Windows.Forms.Label lblWellWorkerCostCurrency;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValueWorkoverInterval;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValueFieldProjectCostLandArea;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValueFieldProjectCost;
        private System.Windows.Forms.Label lblFieldProjectCostCurrency;
        private System.Windows.Forms.Label lblWorkoverInterval;
        private System.Windows.Forms.Label WorkoverIntervalUnit;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        /// <summary>
        /// Constructs a new instance. 
        /// </summary>
        public frmUdcOnOpex(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent) : base(subComponent, parentComponent)
        {
            // Must run before InitializeQValueControls, because the QValue controls and labels it
            // fills are created here.
            InitializeComponent();

            // The cast throws InvalidCastException if the sub-component passed in is not a
            // UserDefinedOnshoreOpex.
            this._Opex    = (UserDefinedOnshoreOpex) subComponent;
            this.Opex    = _Opex;
            _OpexTE      = _Opex;

            InitializeQValueControls();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is released only on an explicit dispose; base.Dispose runs
            // in both cases.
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

        //*********************************************************
        // InitializeQValueControls
        //*********************************************************
        ///	<summary>
        /// Binds QValue controls to the corresponding QValues.
        /// </summary>
        //-------------------------------------------------------------
        private void InitializeQValueControls()
        {
            QProperties properties = _OpexTE.Properties;

            // The explicit cast throws if the opex object does not implement IRecalculable.
            qvalcntMain.ComponentForSynchronisation = (IRecalculable) _Opex;

            // Each control gets the QValue stored under a string key, so these keys must match the
            // property names the component defines.
            qvalTxtPersonnelCost.QValue         = properties["PersonnelCost"]; 
            qValueInspectionMaintenanceCost.QValue    = properties["InspectionMaintenanceCost"]; 
            qValueConsumableCost.QValue    = properties["ConsumableCost"]; 
            qValueLogisticVehicleCost.QValue    = properties["LogisticVehicleCost"]; 
            qValueWellWorkoverCost.QValue    = properties["WellWorkoverCost"]; 
            // Insurance is bound to a check box, so this value is shown as on or off rather than
            // as an amount.
            qValueInsuranceCost.QValue    = properties["InsuranceCost"]; 
            // The workover interval and the land-area value get no currency label; the interval's
            // unit text "year" is fixed in the designer.
            qValueWorkoverInterval.QValue    = properties["WorkoverInterval"]; 
            qValueFieldProjectCost.QValue    = properties["FieldProjectCost"]; 
	        qValueFieldProjectCostLandArea.QValue = properties["FieldProjectCostLandArea"]; 

            QValue CurrencyAbbreviation = properties["CurrencyAbbreviation"];
            // A null abbreviation gives an empty label text instead of the designer's "<Curr>"
            // placeholder.
            string currencyAbbreviationString = CurrencyAbbreviation.IsNull ? "" : CurrencyAbbreviation.ToString ();

            // The six cost labels are set once here, so they show the currency as it was when the
            // form was built.
            lblPersonalCostCurrency.Text                = currencyAbbreviationString;
            lblInspectionMaintenanceCostCurrency.Text   = currencyAbbreviationString;
            lblConsumableCostCurrency.Text              = currencyAbbreviationString;
            lblLogisticVehicleCostCurrency.Text         = currencyAbbreviationString;
            lblWellWorkerCostCurrency.Text              = currencyAbbreviationString;
            lblFieldProjectCostCurrency.Text            = currencyAbbreviationString;
        }

        /// <summary>
        /// Setting this replaces only _Opex; _OpexTE and the bindings made in the constructor still
        /// refer to the first object.
        /// </summary>
        public UserDefinedOnshoreOpex Opex
        {
            get { return _Opex; }
            set { _Opex = value; }
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpOpex = new System.Windows.Forms.GroupBox();
			this.WorkoverIntervalUnit = new System.Windows.Forms.Label();
			this.lblWorkoverInterval = new System.Windows.Forms.Label();
			this.lblFieldProjectCostCurrency = new System.Windows.Forms.Label();
			this.qValueFieldProjectCostLandArea = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValueFieldProjectCost = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValueWorkoverInterval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValueInsuranceCost = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.lblWellWorkerCostCurrency = new System.Windows.Forms.Label();
			this.qValueWellWorkoverCost = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblLogisticVehicleCostCurrency = new System.Windows.Forms.Label();
			this.qValueLogisticVehicleCost = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblConsumableCostCurrency = new System.Windows.Forms.Label();
			this.lblInspectionMaintenanceCostCurrency = new System.Windows.Forms.Label();
			this.qValueConsumableCost = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValueInspectionMaintenanceCost = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblCosts = new System.Windows.Forms.Label();
			this.lblPersonalCostCurrency = new System.Windows.Forms.Label();
			this.qvalTxtPersonnelCost = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpOpex.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpOpex);
			this.qvalcntMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.qvalcntMain.Size = new System.Drawing.Size(603, 307);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 307);
			this.pnlButtons.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.pnlButtons.Size = new System.Drawing.Size(603, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(530, 8);
			this.cmdOK.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(630, 8);
			this.cmdCancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			// 
			// grpOpex
			// 
			this.grpOpex.Controls.Add(this.WorkoverIntervalUnit);
			this.grpOpex.Controls.Add(this.lblWorkoverInterval);
			this.grpOpex.Controls.Add(this.lblFieldProjectCostCurrency);
			this.grpOpex.Controls.Add(this.qValueFieldProjectCostLandArea);
			this.grpOpex.Controls.Add(this.qValueFieldProjectCost);
			this.grpOpex.Controls.Add(this.qValueWorkoverInterval);
			this.grpOpex.Controls.Add(this.qValueInsuranceCost);
			this.grpOpex.Controls.Add(this.lblWellWorkerCostCurrency);
			this.grpOpex.Controls.Add(this.qValueWellWorkoverCost);
			this.grpOpex.Controls.Add(this.lblLogisticVehicleCostCurrency);
			this.grpOpex.Controls.Add(this.qValueLogisticVehicleCost);
			this.grpOpex.Controls.Add(this.lblConsumableCostCurrency);
			this.grpOpex.Controls.Add(this.lblInspectionMaintenanceCostCurrency);
			this.grpOpex.Controls.Add(this.qValueConsumableCost);
			this.grpOpex.Controls.Add(this.qValueInspectionMaintenanceCost);
			this.grpOpex.Controls.Add(this.lblCosts);
			this.grpOpex.Controls.Add(this.lblPersonalCostCurrency);
			this.grpOpex.Controls.Add(this.qvalTxtPersonnelCost);
			this.grpOpex.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpOpex.Location = new System.Drawing.Point(8, 8);
			this.grpOpex.Margin = new System.Windows.Forms.Padding(0);
			this.grpOpex.Name = "grpOpex";
			this.grpOpex.Padding = new System.Windows.Forms.Padding(0);
			this.grpOpex.Size = new System.Drawing.Size(588, 289);
			this.grpOpex.TabIndex = 0;
			this.grpOpex.TabStop = false;
			this.grpOpex.Text = "OPEX categories";
			// 
			// WorkoverIntervalUnit
			// 
			this.WorkoverIntervalUnit.Location = new System.Drawing.Point(520, 158);
			this.WorkoverIntervalUnit.Name = "WorkoverIntervalUnit";
			this.WorkoverIntervalUnit.Size = new System.Drawing.Size(62, 22);
			this.WorkoverIntervalUnit.TabIndex = 17;
			this.WorkoverIntervalUnit.Text = "year";
			this.WorkoverIntervalUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblWorkoverInterval
			// 
			this.lblWorkoverInterval.AutoSize = true;
			this.lblWorkoverInterval.Location = new System.Drawing.Point(417, 136);
			this.lblWorkoverInterval.Name = "lblWorkoverInterval";
			this.lblWorkoverInterval.Size = new System.Drawing.Size(91, 13);
			this.lblWorkoverInterval.TabIndex = 11;
			this.lblWorkoverInterval.Text = "Workover interval";
			this.lblWorkoverInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFieldProjectCostCurrency
			// 
			this.lblFieldProjectCostCurrency.Location = new System.Drawing.Point(316, 218);
			this.lblFieldProjectCostCurrency.Name = "lblFieldProjectCostCurrency";
			this.lblFieldProjectCostCurrency.Size = new System.Drawing.Size(46, 22);
			this.lblFieldProjectCostCurrency.TabIndex = 15;
			this.lblFieldProjectCostCurrency.Text = "<Curr>";
			this.lblFieldProjectCostCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// qValueFieldProjectCostLandArea
			// 
			this.qValueFieldProjectCostLandArea.Caption = "Field/project costs - land area";
			this.qValueFieldProjectCostLandArea.Location = new System.Drawing.Point(12, 249);
			this.qValueFieldProjectCostLandArea.Margin1 = 220;
			this.qValueFieldProjectCostLandArea.Margin2 = 300;
			this.qValueFieldProjectCostLandArea.Name = "qValueFieldProjectCostLandArea";
			this.qValueFieldProjectCostLandArea.Size = new System.Drawing.Size(455, 24);
			this.qValueFieldProjectCostLandArea.TabIndex = 16;
			// 
			// qValueFieldProjectCost
			// 
			this.qValueFieldProjectCost.Caption = "Field/project costs per year";
			this.qValueFieldProjectCost.Location = new System.Drawing.Point(12, 219);
			this.qValueFieldProjectCost.Margin1 = 220;
			this.qValueFieldProjectCost.Margin2 = 300;
			this.qValueFieldProjectCost.Name = "qValueFieldProjectCost";
			this.qValueFieldProjectCost.Size = new System.Drawing.Size(301, 24);
			this.qValueFieldProjectCost.TabIndex = 14;
			// 
			// qValueWorkoverInterval
			// 
			this.qValueWorkoverInterval.Caption = "";
			this.qValueWorkoverInterval.Location = new System.Drawing.Point(410, 159);
			this.qValueWorkoverInterval.Margin1 = 20;
			this.qValueWorkoverInterval.Margin2 = 100;
			this.qValueWorkoverInterval.Name = "qValueWorkoverInterval";
			this.qValueWorkoverInterval.Size = new System.Drawing.Size(104, 30);
			this.qValueWorkoverInterval.TabIndex = 12;
			// 
			// qValueInsuranceCost
			// 
			this.qValueInsuranceCost.Caption = "Insurance costs";
			this.qValueInsuranceCost.Location = new System.Drawing.Point(12, 189);
			this.qValueInsuranceCost.Name = "qValueInsuranceCost";
			this.qValueInsuranceCost.Size = new System.Drawing.Size(313, 24);
			this.qValueInsuranceCost.TabIndex = 13;
			// 
			// lblWellWorkerCostCurrency
			// 
			this.lblWellWorkerCostCurrency.Location = new System.Drawing.Point(316, 158);
			this.lblWellWorkerCostCurrency.Name = "lblWellWorkerCostCurrency";
			this.lblWellWorkerCostCurrency.Size = new System.Drawing.Size(46, 22);
			this.lblWellWorkerCostCurrency.TabIndex = 10;
			this.lblWellWorkerCostCurrency.Text = "<Curr>";
			this.lblWellWorkerCostCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// qValueWellWorkoverCost
			// 
			this.qValueWellWorkoverCost.Caption = "Well/workover costs per event";
			this.qValueWellWorkoverCost.Location = new System.Drawing.Point(12, 159);
			this.qValueWellWorkoverCost.Margin1 = 220;
			this.qValueWellWorkoverCost.Margin2 = 300;
			this.qValueWellWorkoverCost.Name = "qValueWellWorkoverCost";
			this.qValueWellWorkoverCost.Size = new System.Drawing.Size(301, 24);
			this.qValueWellWorkoverCost.TabIndex = 9;
			// 
			// lblLogisticVehicleCostCurrency
			// 
			this.lblLogisticVehicleCostCurrency.Location = new System.Drawing.Point(316, 128);
			this.lblLogisticVehicleCostCurrency.Name = "lblLogisticVehicleCostCurrency";
			this.lblLogisticVehicleCostCurrency.Size = new System.Drawing.Size(46, 22);
			this.lblLogisticVehicleCostCurrency.TabIndex = 8;
			this.lblLogisticVehicleCostCurrency.Text = "<Curr>";
			this.lblLogisticVehicleCostCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// qValueLogisticVehicleCost
			// 
			this.qValueLogisticVehicleCost.Caption = "Logistics and vehicles costs per year";
			this.qValueLogisticVehicleCost.Location = new System.Drawing.Point(12, 129);
			this.qValueLogisticVehicleCost.Margin1 = 220;
			this.qValueLogisticVehicleCost.Margin2 = 300;
			this.qValueLogisticVehicleCost.Name = "qValueLogisticVehicleCost";
			this.qValueLogisticVehicleCost.Size = new System.Drawing.Size(301, 29);
			this.qValueLogisticVehicleCost.TabIndex = 7;
			// 
			// lblConsumableCostCurrency
			// 
			this.lblConsumableCostCurrency.Location = new System.Drawing.Point(316, 98);
			this.lblConsumableCostCurrency.Name = "lblConsumableCostCurrency";
			this.lblConsumableCostCurrency.Size = new System.Drawing.Size(46, 22);
			this.lblConsumableCostCurrency.TabIndex = 6;
			this.lblConsumableCostCurrency.Text = "<Curr>";
			this.lblConsumableCostCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInspectionMaintenanceCostCurrency
			// 
			this.lblInspectionMaintenanceCostCurrency.Location = new System.Drawing.Point(316, 68);
			this.lblInspectionMaintenanceCostCurrency.Name = "lblInspectionMaintenanceCostCurrency";
			this.lblInspectionMaintenanceCostCurrency.Size = new System.Drawing.Size(46, 22);
			this.lblInspectionMaintenanceCostCurrency.TabIndex = 4;
			this.lblInspectionMaintenanceCostCurrency.Text = "<Curr>";
			this.lblInspectionMaintenanceCostCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// qValueConsumableCost
			// 
			this.qValueConsumableCost.Caption = "Consumables costs per year at peak ";
			this.qValueConsumableCost.Location = new System.Drawing.Point(12, 99);
			this.qValueConsumableCost.Margin1 = 220;
			this.qValueConsumableCost.Margin2 = 300;
			this.qValueConsumableCost.Name = "qValueConsumableCost";
			this.qValueConsumableCost.Size = new System.Drawing.Size(301, 30);
			this.qValueConsumableCost.TabIndex = 5;
			// 
			// qValueInspectionMaintenanceCost
			// 
			this.qValueInspectionMaintenanceCost.Caption = "Inspection and maintenance costs per year";
			this.qValueInspectionMaintenanceCost.Location = new System.Drawing.Point(12, 69);
			this.qValueInspectionMaintenanceCost.Margin1 = 220;
			this.qValueInspectionMaintenanceCost.Margin2 = 300;
			this.qValueInspectionMaintenanceCost.Name = "qValueInspectionMaintenanceCost";
			this.qValueInspectionMaintenanceCost.Size = new System.Drawing.Size(301, 25);
			this.qValueInspectionMaintenanceCost.TabIndex = 3;
			// 
			// lblCosts
			// 
			this.lblCosts.Location = new System.Drawing.Point(254, 14);
			this.lblCosts.Name = "lblCosts";
			this.lblCosts.Size = new System.Drawing.Size(46, 22);
			this.lblCosts.TabIndex = 0;
			this.lblCosts.Text = "Costs";
			this.lblCosts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPersonalCostCurrency
			// 
			this.lblPersonalCostCurrency.Location = new System.Drawing.Point(316, 38);
			this.lblPersonalCostCurrency.Name = "lblPersonalCostCurrency";
			this.lblPersonalCostCurrency.Size = new System.Drawing.Size(46, 22);
			this.lblPersonalCostCurrency.TabIndex = 2;
			this.lblPersonalCostCurrency.Text = "<Curr>";
			this.lblPersonalCostCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// qvalTxtPersonnelCost
			// 
			this.qvalTxtPersonnelCost.Caption = "Personnel costs per year";
			this.qvalTxtPersonnelCost.Location = new System.Drawing.Point(12, 39);
			this.qvalTxtPersonnelCost.Margin1 = 220;
			this.qvalTxtPersonnelCost.Margin2 = 300;
			this.qvalTxtPersonnelCost.Name = "qvalTxtPersonnelCost";
			this.qvalTxtPersonnelCost.Size = new System.Drawing.Size(301, 24);
			this.qvalTxtPersonnelCost.TabIndex = 1;
			// 
			// frmUdcOnOpex
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(603, 345);
			this.Margin = new System.Windows.Forms.Padding(7);
			this.Name = "frmUdcOnOpex";
			this.Text = "OPEX";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpOpex.ResumeLayout(false);
			this.grpOpex.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
    }
}
