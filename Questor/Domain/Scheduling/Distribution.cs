/*
 * A dialog that edits how an activity's cost and time are split into three period shares, and
 * which distribution type applies. The constructor copies the activity's values and lock flags
 * into detached working QValues, and the controls are bound to those copies. Nothing is written
 * back to the activity until OnOK. Whenever a share or the type changes, period three is
 * recomputed as 100 minus periods one and two. Validators on periods one and two flag a share that
 * exceeds the room the others leave. Picking a type other than DPD reloads default shares from the
 * scheduling table; DPD keeps the current values and makes the fields read-only.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Domain.Scheduling
{
	public class Distribution : frmProjectNotesDialog
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCostTwo;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCostOne;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCostThree;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTimeOne;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTimeTwo;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTimeThree;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboDistType;

		/// <summary>
		/// Disposed in Dispose when not null; InitializeComponent never assigns it, so it stays
		/// null here.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Keys used both to look up the activity's properties and to name the working copies, so
		/// they must match the keys the activity's Properties collection holds.
		/// </summary>
		private const string PERIODONETIME   = "PeriodOneTime";
		private const string PERIODTWOTIME   = "PeriodTwoTime";
		private const string PERIODTHREETIME = "PeriodThreeTime";
		private const string PERIODONECOST   = "PeriodOneCost";
		private const string PERIODTWOCOST   = "PeriodTwoCost";
		private const string PERIODTHREECOST = "PeriodThreeCost";
		private const string DISTRIBUTIONTYPE = "DistributionType";

		/// <summary>
		/// The edited activity: read in the constructor and in the type lock handler, and written
		/// only in OnOK.
		/// </summary>
		IActivity _activty;

		/// <summary>
		/// Working copies owned by this dialog; edits and validation act on these, not on the
		/// activity.
		/// </summary>
		QValue qValCostOne;
		QValue qValCostTwo;
		QValue qValCostThree;
		QValue qValTimeOne;
		QValue qValTimeTwo;
		QValue qValTimeThree;
		QValue qValDistType;

		/// <summary>
		/// InitializeComponent must run first so the controls exist before SetupDistribution binds
		/// them. Values are parsed before lock flags are copied, matching OnOK and DistTypeChanged,
		/// which also clear locks before every Parse.
		/// </summary>
		public Distribution(IActivity activty)
		{
			InitializeComponent();
			_activty = activty;

			// Create a new QProperties collection and construct new QValues.  We do this so that we can validate before saving.
			QProperties qProperties = new QProperties();
			this.qValCostOne   = qProperties.CreateProperty( PERIODONECOST,   QValueType.Integer, QUnitCategoryID.Dimensionless);
			this.qValCostTwo   = qProperties.CreateProperty( PERIODTWOCOST,   QValueType.Integer, QUnitCategoryID.Dimensionless);
			this.qValCostThree = qProperties.CreateProperty( PERIODTHREECOST, QValueType.Integer, QUnitCategoryID.Dimensionless);
			this.qValTimeOne   = qProperties.CreateProperty( PERIODONETIME,   QValueType.Integer, QUnitCategoryID.Dimensionless);
			this.qValTimeTwo   = qProperties.CreateProperty( PERIODTWOTIME,   QValueType.Integer, QUnitCategoryID.Dimensionless);
			this.qValTimeThree = qProperties.CreateProperty( PERIODTHREETIME, QValueType.Integer, QUnitCategoryID.Dimensionless);
			this.qValDistType  = qProperties.CreateProperty( DISTRIBUTIONTYPE, QValueType.Integer, QUnitCategoryID.Dimensionless);

			// Each stored share passes through ToInt, so the working copies always start as
			// integers.
			qValCostOne.Parse(   _activty.Properties[PERIODONECOST].ToInt() );
			qValCostTwo.Parse(   _activty.Properties[PERIODTWOCOST].ToInt() );
			qValCostThree.Parse( _activty.Properties[PERIODTHREECOST].ToInt() );
			qValTimeOne.Parse(   _activty.Properties[PERIODONETIME].ToInt() );
			qValTimeTwo.Parse(   _activty.Properties[PERIODTWOTIME].ToInt() );
			qValTimeThree.Parse( _activty.Properties[PERIODTHREETIME].ToInt() );
			// The type comes from the activity's Distribution value, not from the Properties
			// collection.
			qValDistType.Parse(  _activty.Distribution.ToInt() );

			qValCostOne.IsLocked   = _activty.Properties[PERIODONECOST].IsLocked;
			qValCostTwo.IsLocked   = _activty.Properties[PERIODTWOCOST].IsLocked;
			qValCostThree.IsLocked = _activty.Properties[PERIODTHREECOST].IsLocked;
			qValTimeOne.IsLocked   = _activty.Properties[PERIODONETIME].IsLocked;
			qValTimeTwo.IsLocked   = _activty.Properties[PERIODTWOTIME].IsLocked;
			qValTimeThree.IsLocked = _activty.Properties[PERIODTHREETIME].IsLocked;
			qValDistType.IsLocked  = _activty.Distribution.IsLocked;

			SetupDistribution();
			InitCustomQValueValidators();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		/// <summary>
		/// Checks one editable share against 100 minus the other editable share and the computed
		/// third share. Over that limit, it marks the value Critical with a message; otherwise it
		/// leaves the status untouched.
		/// </summary>
		private class DistributionPercentageValidator : IQValueValidator
		{
			public QValue OtherEditableDistribution { get; private set; }
			public QValue NonEditableDistribution   { get; private set; }

			public DistributionPercentageValidator(QValue otherEditableDistribution, QValue nonEditableDistribution)
			{
				OtherEditableDistribution = otherEditableDistribution;
				NonEditableDistribution   = nonEditableDistribution;
			}

			public void Validate(QValueValidatorOptions e)
			{
				// Example: with period one at 60 and period two at 50, PercentageChanged sets
				// period three to 0.000001. Validating period one gives 100 - 50 - 0.000001 =
				// 49.999999, and 60 exceeds it, so the value is flagged.
				double maximumDistributionValue = CalculatePercentageRemainder(OtherEditableDistribution.ToDouble(), NonEditableDistribution.ToDouble());
				if (e.QValueToValidate.ToDouble() > maximumDistributionValue)
				{
					e.StatusLevel = QValueStatusLevel.Critical;
					e.StatusText  = String.Format("Should be less than {0} %", maximumDistributionValue);
				}
			}
		}

		/// <summary>
		/// Only periods one and two get validators; period three is read-only and is always
		/// overwritten by the remainder.
		/// </summary>
		private void InitCustomQValueValidators()
		{
			qValCostOne.Validator = new DistributionPercentageValidator(qValCostTwo, qValCostThree);
			qValCostTwo.Validator = new DistributionPercentageValidator(qValCostOne, qValCostThree);

			qValTimeOne.Validator = new DistributionPercentageValidator(qValTimeTwo, qValTimeThree);
			qValTimeTwo.Validator = new DistributionPercentageValidator(qValTimeOne, qValTimeThree);
		}

		#region Constructor Helper
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.qvalcboDistType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.qvaltxtCostOne = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCostTwo = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCostThree = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtTimeOne = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtTimeTwo = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtTimeThree = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.pnlButtons.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 148);
			this.pnlButtons.Size = new System.Drawing.Size(432, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(174, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(253, 8);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.qvalcboDistType);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.qvaltxtCostOne);
			this.groupBox1.Controls.Add(this.qvaltxtCostTwo);
			this.groupBox1.Controls.Add(this.qvaltxtCostThree);
			this.groupBox1.Controls.Add(this.qvaltxtTimeOne);
			this.groupBox1.Controls.Add(this.qvaltxtTimeTwo);
			this.groupBox1.Controls.Add(this.qvaltxtTimeThree);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(8, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(420, 140);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "CAPEX distribution";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(192, 76);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(16, 16);
			this.label6.TabIndex = 16;
			this.label6.Text = "%";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(292, 76);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(16, 16);
			this.label7.TabIndex = 17;
			this.label7.Text = "%";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(392, 76);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(16, 16);
			this.label8.TabIndex = 18;
			this.label8.Text = "%";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(392, 48);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(16, 16);
			this.label9.TabIndex = 21;
			this.label9.Text = "%";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(292, 48);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(16, 16);
			this.label10.TabIndex = 20;
			this.label10.Text = "%";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(192, 48);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(16, 16);
			this.label11.TabIndex = 19;
			this.label11.Text = "%";
			// 
			// qvalcboDistType
			// 
			this.qvalcboDistType.Caption = "Distribution type";
			this.qvalcboDistType.Location = new System.Drawing.Point(8, 104);
			this.qvalcboDistType.Margin1 = 115;
			this.qvalcboDistType.Margin2 = 250;
			this.qvalcboDistType.Name = "qvalcboDistType";
			this.qvalcboDistType.QValue = null;
			this.qvalcboDistType.Size = new System.Drawing.Size(264, 24);
			this.qvalcboDistType.TabIndex = 6;
			this.qvalcboDistType.UseEnumeration = false;
			this.qvalcboDistType.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboDistType_ValueChanged);
			this.qvalcboDistType.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcboDistType_LockChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(92, 20);
			this.label1.TabIndex = 10;
			this.label1.Text = "Time distribution";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 20);
			this.label2.TabIndex = 11;
			this.label2.Text = "Cost distribution";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(132, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 20);
			this.label3.TabIndex = 12;
			this.label3.Text = "Period one";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(232, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 20);
			this.label4.TabIndex = 13;
			this.label4.Text = "Period two";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(328, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(68, 20);
			this.label5.TabIndex = 14;
			this.label5.Text = "Period three";
			// 
			// qvaltxtCostOne
			// 
			this.qvaltxtCostOne.Caption = "";
			this.qvaltxtCostOne.Location = new System.Drawing.Point(108, 72);
			this.qvaltxtCostOne.Margin1 = 15;
			this.qvaltxtCostOne.Margin2 = 80;
			this.qvaltxtCostOne.Name = "qvaltxtCostOne";
			this.qvaltxtCostOne.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
			this.qvaltxtCostOne.QValue = null;
			this.qvaltxtCostOne.Size = new System.Drawing.Size(96, 24);
			this.qvaltxtCostOne.TabIndex = 3;
			this.qvaltxtCostOne.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtCost_ValueChanged);
			this.qvaltxtCostOne.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvaltxtCost_LockChanged);
			// 
			// qvaltxtCostTwo
			// 
			this.qvaltxtCostTwo.Caption = "";
			this.qvaltxtCostTwo.Location = new System.Drawing.Point(208, 72);
			this.qvaltxtCostTwo.Margin1 = 15;
			this.qvaltxtCostTwo.Margin2 = 80;
			this.qvaltxtCostTwo.Name = "qvaltxtCostTwo";
			this.qvaltxtCostTwo.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
			this.qvaltxtCostTwo.QValue = null;
			this.qvaltxtCostTwo.Size = new System.Drawing.Size(96, 24);
			this.qvaltxtCostTwo.TabIndex = 4;
			this.qvaltxtCostTwo.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtCost_ValueChanged);
			this.qvaltxtCostTwo.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvaltxtCost_LockChanged);
			// 
			// qvaltxtCostThree
			// 
			this.qvaltxtCostThree.Caption = "";
			this.qvaltxtCostThree.Location = new System.Drawing.Point(308, 72);
			this.qvaltxtCostThree.Margin1 = 15;
			this.qvaltxtCostThree.Margin2 = 80;
			this.qvaltxtCostThree.Name = "qvaltxtCostThree";
			this.qvaltxtCostThree.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
			this.qvaltxtCostThree.QValue = null;
			this.qvaltxtCostThree.ReadOnly = true;
			this.qvaltxtCostThree.Size = new System.Drawing.Size(96, 24);
			this.qvaltxtCostThree.TabIndex = 5;
			this.qvaltxtCostThree.TabStop = false;
			// 
			// qvaltxtTimeOne
			// 
			this.qvaltxtTimeOne.Caption = "";
			this.qvaltxtTimeOne.Location = new System.Drawing.Point(108, 44);
			this.qvaltxtTimeOne.Margin1 = 15;
			this.qvaltxtTimeOne.Margin2 = 80;
			this.qvaltxtTimeOne.Name = "qvaltxtTimeOne";
			this.qvaltxtTimeOne.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
			this.qvaltxtTimeOne.QValue = null;
			this.qvaltxtTimeOne.Size = new System.Drawing.Size(96, 24);
			this.qvaltxtTimeOne.TabIndex = 0;
			this.qvaltxtTimeOne.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtTime_ValueChanged);
			this.qvaltxtTimeOne.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvaltxtTime_LockChanged);
			// 
			// qvaltxtTimeTwo
			// 
			this.qvaltxtTimeTwo.Caption = "";
			this.qvaltxtTimeTwo.Location = new System.Drawing.Point(208, 44);
			this.qvaltxtTimeTwo.Margin1 = 15;
			this.qvaltxtTimeTwo.Margin2 = 80;
			this.qvaltxtTimeTwo.Name = "qvaltxtTimeTwo";
			this.qvaltxtTimeTwo.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
			this.qvaltxtTimeTwo.QValue = null;
			this.qvaltxtTimeTwo.Size = new System.Drawing.Size(96, 24);
			this.qvaltxtTimeTwo.TabIndex = 1;
			this.qvaltxtTimeTwo.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtTime_ValueChanged);
			this.qvaltxtTimeTwo.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvaltxtTime_LockChanged);
			// 
			// qvaltxtTimeThree
			// 
			this.qvaltxtTimeThree.Caption = "";
			this.qvaltxtTimeThree.Location = new System.Drawing.Point(308, 44);
			this.qvaltxtTimeThree.Margin1 = 15;
			this.qvaltxtTimeThree.Margin2 = 80;
			this.qvaltxtTimeThree.Name = "qvaltxtTimeThree";
			this.qvaltxtTimeThree.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
			this.qvaltxtTimeThree.QValue = null;
			this.qvaltxtTimeThree.ReadOnly = true;
			this.qvaltxtTimeThree.Size = new System.Drawing.Size(96, 24);
			this.qvaltxtTimeThree.TabIndex = 2;
			this.qvaltxtTimeThree.TabStop = false;
			// 
			// Distribution
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(432, 186);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Distribution";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Distribution";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.pnlButtons, 0);
			this.pnlButtons.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion // Constructor Helper
		
		/// <summary>
		/// Supplies the combo's items as the activity's UIDistributionTypes result.
		/// </summary>
		private ListDictionary FilterDistributionTypes()
		{
			return _activty.UIDistributionTypes();
		}

		/// <summary>
		/// Items are loaded only while the combo is empty. UseEnumeration is switched on before the
		/// QValue is bound, so the stored type is shown through the loaded items. DisplayDPD runs
		/// last to apply the read-only state for the loaded type.
		/// </summary>
		private void SetupDistribution()
		{
			if (!qvalcboDistType.HasItems)
				qvalcboDistType.Items = FilterDistributionTypes();
			qvalcboDistType.UseEnumeration = true;
			qvalcboDistType.QValue = qValDistType;
			qvaltxtCostOne.QValue  = qValCostOne;
			qvaltxtCostTwo.QValue  = qValCostTwo;
			qvaltxtCostThree.QValue = qValCostThree;
			qvaltxtTimeOne.QValue  = qValTimeOne;
			qvaltxtTimeTwo.QValue  = qValTimeTwo;
			qvaltxtTimeThree.QValue = qValTimeThree;
			DisplayDPD();
		}

		/// <summary>
		/// The DPD type makes the period one and period two shares read-only. Every other type
		/// leaves them editable.
		/// </summary>
		private void DisplayDPD()
		{
			// The enum cast uses the stored integer as is; values outside the enum simply compare
			// unequal to DPD and count as editable.
			bool Editable = !((Activity.DistributionType)qValDistType.ToInt() == Activity.DistributionType.DPD);
			// Cost fields
			qvaltxtCostOne.ReadOnly  = !Editable;
			qvaltxtCostTwo.ReadOnly  = !Editable;
			// Time fields
			qvaltxtTimeOne.ReadOnly  = !Editable;
			qvaltxtTimeTwo.ReadOnly  = !Editable;
			// Needed to get proper edit color
			qvaltxtCostOne.RefreshControl();
			qvaltxtCostTwo.RefreshControl();
			qvaltxtTimeOne.RefreshControl();
			qvaltxtTimeTwo.RefreshControl();
		}

		/// <summary>
		/// Works in three passes: unlock every property, write every value, then copy back the lock
		/// flags the user left on the working copies. Unlocking first lets each Parse apply even to
		/// a property that was locked when the dialog opened.
		/// </summary>
		protected override void OnOK( System.ComponentModel.CancelEventArgs e )
		{
			_activty.Properties[PERIODONECOST].IsLocked = false;
			_activty.Properties[PERIODTWOCOST].IsLocked = false;
			_activty.Properties[PERIODTHREECOST].IsLocked = false;
			_activty.Properties[PERIODONETIME].IsLocked = false;
			_activty.Properties[PERIODTWOTIME].IsLocked = false;
			_activty.Properties[PERIODTHREETIME].IsLocked = false;
			_activty.Distribution.IsLocked = false;

			// The activity receives integers from ToInt, whatever precision the working copies
			// hold.
			_activty.Properties[PERIODONECOST].Parse(qValCostOne.ToInt());
			_activty.Properties[PERIODTWOCOST].Parse(qValCostTwo.ToInt());
			_activty.Properties[PERIODTHREECOST].Parse(qValCostThree.ToInt());
			_activty.Properties[PERIODONETIME].Parse(qValTimeOne.ToInt());
			_activty.Properties[PERIODTWOTIME].Parse(qValTimeTwo.ToInt());
			_activty.Properties[PERIODTHREETIME].Parse(qValTimeThree.ToInt());
			_activty.Distribution.Parse(qValDistType.ToInt());

			_activty.Properties[PERIODONECOST].IsLocked = qValCostOne.IsLocked;
			_activty.Properties[PERIODTWOCOST].IsLocked = qValCostTwo.IsLocked;
			_activty.Properties[PERIODTHREECOST].IsLocked = qValCostThree.IsLocked;
			_activty.Properties[PERIODONETIME].IsLocked = qValTimeOne.IsLocked;
			_activty.Properties[PERIODTWOTIME].IsLocked = qValTimeTwo.IsLocked;
			_activty.Properties[PERIODTHREETIME].IsLocked = qValTimeThree.IsLocked;
			_activty.Distribution.IsLocked = qValDistType.IsLocked;
		}

		#region Event Handlers
		/// <summary>
		/// A type change in the combo reloads or keeps the shares through DistTypeChanged.
		/// </summary>
		private void qvalcboDistType_ValueChanged(object sender, System.EventArgs e)
		{
			DistTypeChanged();
		}

		private void qvalcboDistType_LockChanged(object sender, System.EventArgs e)
		{
			// If Distribution has never been locked/unlocked qValDist.IsLocked(false)
			// will NEVER get updated because panel is never refreshed.
			// So, we catch the lock event here and update the value then update the
			// panel appropriately.
			if (!((RalnoTo.Questor.Presentation.QValueControls.QValueControl)sender).QValue.IsLocked)
			{
				// Unlocking resets the type to the activity's stored value, which discards an
				// unsaved combo choice. DistTypeChanged then reapplies that type's defaults.
				qValDistType.Parse(_activty.Distribution.ToInt());
				qvalcboDistType.RefreshControl();
				DistTypeChanged();
			}
		}

		/// <summary>
		/// For every type except DPD, all six shares are reloaded from the PROJECTSCHEDULING
		/// table, keyed by the type's DistributionString. Locks are cleared first so the new values
		/// are written. For DPD the current values are kept and only the fields become read-only.
		/// </summary>
		private void DistTypeChanged()
		{
			// The stored integer is cast straight to the enum, as in DisplayDPD.
			if ((Activity.DistributionType)qValDistType.ToInt() != Activity.DistributionType.DPD)
			{
				string addToEnum = Activity.DistributionString((Activity.DistributionType)qValDistType.ToInt());
				// Each share is a separate lookup of the row whose PROJECTSCHRULE matches
				// addToEnum, and the result is cast to int.
				int iDistCostOne = (int)JetDBReader.TechnicalGlobal.GetItemFromTable<int>(Tables.PROJECTSCHEDULING, addToEnum, TsActivityFields.PROJECTSCHRULE, TsActivityFields.DISTFROMACTIVATION_ONECOST, QUnitID.Dimensionless_Dimensionless);
				int iDistCostTwo = (int)JetDBReader.TechnicalGlobal.GetItemFromTable<int>(Tables.PROJECTSCHEDULING, addToEnum, TsActivityFields.PROJECTSCHRULE, TsActivityFields.DISTFROMACTIVATION_TWOCOST, QUnitID.Dimensionless_Dimensionless);
				int iDistCostThree = (int)JetDBReader.TechnicalGlobal.GetItemFromTable<int>(Tables.PROJECTSCHEDULING, addToEnum, TsActivityFields.PROJECTSCHRULE, TsActivityFields.DISTFROMACTIVATION_THREECOST, QUnitID.Dimensionless_Dimensionless);
				int iDistTimeOne = (int)JetDBReader.TechnicalGlobal.GetItemFromTable<int>(Tables.PROJECTSCHEDULING, addToEnum, TsActivityFields.PROJECTSCHRULE, TsActivityFields.DISTFROMACTIVATION_ONETIME, QUnitID.Dimensionless_Dimensionless);
				int iDistTimeTwo = (int)JetDBReader.TechnicalGlobal.GetItemFromTable<int>(Tables.PROJECTSCHEDULING, addToEnum, TsActivityFields.PROJECTSCHRULE, TsActivityFields.DISTFROMACTIVATION_TWOTIME, QUnitID.Dimensionless_Dimensionless);
				int iDistTimeThree = (int)JetDBReader.TechnicalGlobal.GetItemFromTable<int>(Tables.PROJECTSCHEDULING, addToEnum, TsActivityFields.PROJECTSCHRULE, TsActivityFields.DISTFROMACTIVATION_THREETIME, QUnitID.Dimensionless_Dimensionless);

				qvaltxtCostOne.QValue.IsLocked = false;
				qvaltxtCostTwo.QValue.IsLocked = false;
				qvaltxtCostThree.QValue.IsLocked = false;
				qvaltxtTimeOne.QValue.IsLocked = false;
				qvaltxtTimeTwo.QValue.IsLocked = false;
				qvaltxtTimeThree.QValue.IsLocked = false;
				
				qvaltxtCostOne.QValue.Parse(iDistCostOne, QUnitID.Dimensionless_Dimensionless);
				qvaltxtCostTwo.QValue.Parse(iDistCostTwo, QUnitID.Dimensionless_Dimensionless);
				qvaltxtCostThree.QValue.Parse(iDistCostThree, QUnitID.Dimensionless_Dimensionless);
				qvaltxtTimeOne.QValue.Parse(iDistTimeOne, QUnitID.Dimensionless_Dimensionless);
				qvaltxtTimeTwo.QValue.Parse(iDistTimeTwo, QUnitID.Dimensionless_Dimensionless);
				qvaltxtTimeThree.QValue.Parse(iDistTimeThree, QUnitID.Dimensionless_Dimensionless);
			}

			// Runs for every type, so DPD also gets its read-only state and fresh remainders.
			// Recomputing replaces the table's period-three defaults: if the table gave 30, 30,
			// 30, period three becomes 40.
			DisplayDPD();
			TimePercentageChanged();
			CostPercentageChanged();
		}

		private void qvaltxtTime_ValueChanged(object sender, System.EventArgs e)
		{
			TimePercentageChanged();
		}

		/// <summary>
		/// Only unlocking triggers a recompute; locking leaves the values as they are.
		/// </summary>
		private void qvaltxtTime_LockChanged(object sender, System.EventArgs e)
		{
			if (!((RalnoTo.Questor.Presentation.QValueControls.QValueControl)sender).QValue.IsLocked)
			{
				TimePercentageChanged();
			}
		}

		/// <summary>
		/// The third textbox is refreshed explicitly because its QValue was changed in code, not by
		/// typing.
		/// </summary>
		private void TimePercentageChanged()
		{
			PercentageChanged(qValTimeOne, qValTimeTwo, qValTimeThree);
			qvaltxtTimeThree.RefreshControl();
		}

		private void qvaltxtCost_ValueChanged(object sender, System.EventArgs e)
		{
			CostPercentageChanged();
		}

		/// <summary>
		/// Unlocking a cost share recomputes the cost remainder; locking does nothing.
		/// </summary>
		private void qvaltxtCost_LockChanged(object sender, System.EventArgs e)
		{
			if (!((RalnoTo.Questor.Presentation.QValueControls.QValueControl)sender).QValue.IsLocked)
			{
				CostPercentageChanged();
			}
		}	
		
		/// <summary>
		/// Recomputes the cost remainder, then refreshes the read-only third textbox that shows it.
		/// </summary>
		private void CostPercentageChanged()
		{
			PercentageChanged(qValCostOne, qValCostTwo, qValCostThree);
			qvaltxtCostThree.RefreshControl();
		}
		#endregion // Event Handlers
			
		/// <summary>
		/// The remainder is parsed into value3 before validating, because both validators read
		/// value3. Validating first would compare against the stale third share.
		/// </summary>
		private void PercentageChanged(QValue value1, QValue value2, QValue value3)
		{
			double value1Percent  = value1.ToDouble();
			double value2Percent  = value2.ToDouble();
			double value3Percent  = CalculatePercentageRemainder(value1Percent, value2Percent);

			value3.Parse(value3Percent);

			value1.Validate();
			value2.Validate();
		}

		/// <summary>
		/// Negative inputs count as zero, and the result never drops below 0.000001. Examples: 70
		/// and 40 give -10, which is raised to 0.000001; -5 and 20 become 0 and 20, giving 80.
		/// </summary>
		private static double CalculatePercentageRemainder(double percentOne, double percentTwo)
		{
			percentOne = Math.Max(percentOne, 0.0);
			percentTwo = Math.Max(percentTwo, 0.0);

			const double  arbitraryMinimumAllowedValue = 0.000001;
				
			// The floor keeps the remainder strictly positive even when the two shares sum to 100
			// or more.
			return Math.Max( 100.0 - percentOne - percentTwo , arbitraryMinimumAllowedValue);
		}
	}
}
