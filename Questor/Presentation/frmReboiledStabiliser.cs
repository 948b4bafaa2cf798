/*
 * Shows a dialog for a reboiled stabiliser, with an editable number of trays and a read-only list
 * of calculated results. Display builds the form, shows it modally and disposes of it when it
 * closes. The constructor creates the designer controls, keeps the stabiliser, then calls
 * SetupControls to bind the trays box and fill the list. Three paths lead to NumberOfTraysChanged,
 * which recalculates only this stabiliser and refills the list: a trays value change that is not
 * Critical, a trays unlock, and unlock-all.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
namespace RalnoTo.Questor.Presentation
{
	public class frmReboiledStabiliser : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
	{
		/// <summary>
		/// The using block disposes of the form once ShowDialog returns, so the caller gets only
		/// the DialogResult.
		/// </summary>
		public static DialogResult Display(Form Parent, ReboiledStabiliser stab)
		{
			using (frmReboiledStabiliser frm = new frmReboiledStabiliser(stab))
			{
				return frm.ShowDialog(Parent);
			}
		}

		public frmReboiledStabiliser(ReboiledStabiliser stabiliser) : base(stabiliser)
		{
			InitializeComponent();
			// The field must be set before SetupControls runs, because that method reads the
			// stabiliser's Properties.
			_stabiliser = stabiliser;
			SetupControls();
		}

		/// <summary>
		/// Designer components are disposed of only on an explicit dispose, and then the base
		/// form's own cleanup runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();

			base.Dispose(disposing);
		}

		#region Designer generated code

		private						System.Windows.Forms.GroupBox				grpResults;
		private						System.Windows.Forms.ListView				lvwResults;
		private						System.Windows.Forms.ColumnHeader			lchName;
		private						System.Windows.Forms.ColumnHeader			lchValue;
		private						System.Windows.Forms.ColumnHeader			lchUnit;
		private						QValueControls.QValueTextBox				qvaltxtTrays;
		private						IContainer									components;

		private void InitializeComponent()
		{
			this.grpResults = new System.Windows.Forms.GroupBox();
			this.lvwResults = new System.Windows.Forms.ListView();
			this.lchName = new System.Windows.Forms.ColumnHeader();
			this.lchValue = new System.Windows.Forms.ColumnHeader();
			this.lchUnit = new System.Windows.Forms.ColumnHeader();
			this.qvaltxtTrays = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpResults.SuspendLayout();
			this.qvalcntMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 214);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(250, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-184, 8);
			this.cmdOK.Name = "cmdOK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-104, 8);
			this.cmdCancel.Name = "cmdCancel";
			// 
			// grpResults
			// 
			this.grpResults.Controls.Add(this.lvwResults);
			this.grpResults.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpResults.Location = new System.Drawing.Point(1, 40);
			this.grpResults.Name = "grpResults";
			this.grpResults.Size = new System.Drawing.Size(248, 168);
			this.grpResults.TabIndex = 2;
			this.grpResults.TabStop = false;
			this.grpResults.Text = "Results";
			// 
			// lvwResults
			// 
			this.lvwResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
					this.lchName,
					this.lchValue,
					this.lchUnit});
			this.lvwResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvwResults.FullRowSelect = true;
			this.lvwResults.Location = new System.Drawing.Point(3, 16);
			this.lvwResults.MultiSelect = false;
			this.lvwResults.Name = "lvwResults";
			this.lvwResults.Size = new System.Drawing.Size(242, 149);
			this.lvwResults.TabIndex = 0;
			this.lvwResults.View = System.Windows.Forms.View.Details;
			// 
			// lchName
			// 
			this.lchName.Text = "Name";
			this.lchName.Width = 102;
			// 
			// lchValue
			// 
			this.lchValue.Text = "Value";
			this.lchValue.Width = 64;
			// 
			// lchUnit
			// 
			this.lchUnit.Text = "Unit";
			this.lchUnit.Width = 65;
			// 
			// qvaltxtTrays
			// 
			this.qvaltxtTrays.Caption = "Number of trays";
			this.qvaltxtTrays.Location = new System.Drawing.Point(8, 12);
			this.qvaltxtTrays.Margin1 = 100;
			this.qvaltxtTrays.Margin2 = 160;
			this.qvaltxtTrays.Name = "qvaltxtTrays";
			this.qvaltxtTrays.QValue = null;
			this.qvaltxtTrays.Size = new System.Drawing.Size(240, 20);
			this.qvaltxtTrays.TabIndex = 1;
			this.qvaltxtTrays.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvaltxtTrays_LockChanged);
			this.qvaltxtTrays.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtTrays_ValueChanged);
			// 
			// frmReboiledStabiliser
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(250, 252);
			this.qvalcntMain.Controls.Add(this.qvaltxtTrays);
			this.qvalcntMain.Controls.Add(this.grpResults);
			this.Name = "frmReboiledStabiliser";
			this.Text = "Reboiled stabiliser";
			this.Controls.SetChildIndex(this.pnlButtons, 0);
			this.qvalcntMain.Controls.SetChildIndex(this.grpResults, 0);
			this.qvalcntMain.Controls.SetChildIndex(this.qvaltxtTrays, 0);
			this.grpResults.ResumeLayout(false);
			this.qvalcntMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Set once by the constructor and read by SetupControls and NumberOfTraysChanged.
		/// </summary>
		private						ReboiledStabiliser							_stabiliser = null;

		/// <summary>
		/// Binds the trays box to the NumberOfTrays property and fills the results list from named
		/// properties, one row each of name, value and unit abbreviation.
		/// </summary>
		private void					SetupControls()
		{
			QProperties properties = _stabiliser.Properties;
			qvaltxtTrays.QValue = properties["NumberOfTrays"];
			// The list is cleared first because SetupControls runs again after every
			// recalculation, and without the clear the rows would be added twice.
			lvwResults.Items.Clear();
			// Every row except the train count is formatted with this precision of five decimal
			// places.
			QPrecision dp = new QPrecision(QPrecisionType.DecimalPlaces, 5);
			ListViewItem item;
			QValue value;
			value = properties["Diameter"];
			item = new ListViewItem(new string[] {"Diameter", value.ToString(dp), value.QUnit.Abbr});
			lvwResults.Items.Add(item);
			value = properties["Height"];
			item = new ListViewItem(new string[] {"Height", value.ToString(dp), value.QUnit.Abbr});
			lvwResults.Items.Add(item);
			value = properties["NumberOfTrains"];
			// The number of trains is a count, so it has no fixed decimal places and no unit
			// column.
			item = new ListViewItem(new string[] {"Number of trains", value.ToString()});
			lvwResults.Items.Add(item);
			value = properties["Weight"];
			item = new ListViewItem(new string[] {"Weight per train", value.ToString(dp), value.QUnit.Abbr});
			lvwResults.Items.Add(item);
			value = properties["Duty"];
			item = new ListViewItem(new string[] {"Duty per train", value.ToString(dp), value.QUnit.Abbr});
			lvwResults.Items.Add(item);
		}

		#region Event handlers

		private void					qvaltxtTrays_LockChanged(object sender, EventArgs e)
		{
			// Only an unlock triggers a recalculation; locking the trays value keeps the current
			// results as they are.
			if (!((QValueControl)sender).QValue.IsLocked)
				NumberOfTraysChanged();
		}

		private void					qvaltxtTrays_ValueChanged(object sender, System.EventArgs e)
		{
			// A value in Critical status is not used, so the column is recalculated only for values
			// that passed the control's checks.
			if (((QValueControl)sender).Status.Level != QValueStatusLevel.Critical)
				NumberOfTraysChanged();
		}


		private void					NumberOfTraysChanged()
		{
			// Only this stabiliser is recalculated, and SetupControls then rebuilds the results
			// list so it shows the new figures.
			_stabiliser.CalculateMeOnly();
			SetupControls();
		}

		#endregion

		protected override void OnUnlockAll() 
		{
			// Base unlocking runs first so the recalculation sees the unlocked values.
			base.OnUnlockAll ();
			NumberOfTraysChanged();
		}
	}
}
