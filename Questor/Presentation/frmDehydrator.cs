/*
 * Shows a modal dialog for editing one dehydrator and viewing its sizing results. Display builds
 * the form, shows it and disposes it. The constructor stores the dehydrator and the oil processing
 * unit, then SetupControls binds the dehydrator's properties to the controls. It also picks the
 * offered types and the visible input group from the dehydrator's role in the oil processing unit,
 * then calls ShowResults to fill the results list. Value edits and lock changes raised by
 * qvalcntMain recalculate only this dehydrator, refresh the affected controls and rebuild the
 * results, and a type change reruns SetupControls first.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// The dehydrator is passed to the base constructor, and qvalcntMain, pnlButtons, cmdOK and
	/// cmdCancel are used from the base class.
	/// </summary>
	internal class frmDehydrator : frmQValueSubComponentBase
	{
		private System.Windows.Forms.Label lblCapacityPerTrainUnit;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCapacityPerTrain;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNumberOfTrains;
		
		/// <summary>
		/// Object being edited, shared by every method here; its Properties supply all bound and
		/// displayed values, and CalculateMeOnly recomputes them.
		/// </summary>
		private Dehydrator _dehydrator;
		/// <summary>
		/// Decides which branch SetupControls takes and, through IsOffshore and its adapter's
		/// OilField flag, whether tank types are offered.
		/// </summary>
		private OilProcessing _oilProcessing;
		private QValueComboBox qcboDehydratorType;


		/// <summary>
		/// Initializes a new instance of the <see cref="frmDehydrator"/> class.
		/// </summary>
		private frmDehydrator() : base()
		{
			// This path leaves _dehydrator and _oilProcessing null and never calls SetupControls,
			// so no values are bound.
			InitializeComponent();
		}

		/// <summary>
		/// Displays the specified parent.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <param name="dehydrator">The dehydrator.</param>
		/// <param name="oilProcessing">The oil processing.</param>
		/// <returns></returns>
		public static DialogResult Display(Form parent, Dehydrator dehydrator, OilProcessing oilProcessing)
		{
			DialogResult dialogResult;
			// The form is disposed once ShowDialog returns, so the caller gets only the
			// DialogResult and must not keep a reference to the form.
			frmDehydrator frmSeparator = new frmDehydrator(dehydrator, oilProcessing);
			dialogResult = frmSeparator.ShowDialog(parent);
			frmSeparator.Dispose();

			return dialogResult;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="frmDehydrator"/> class.
		/// </summary>
		/// <param name="dehydrator">The dehydrator.</param>
		/// <param name="oilProcessing">The oil processing.</param>
		public frmDehydrator(Dehydrator dehydrator, OilProcessing oilProcessing) : base(dehydrator)
		{
			// Both fields must be set before SetupControls, which reads them.
			_dehydrator = dehydrator;
			_oilProcessing = oilProcessing;

			InitializeComponent();
			
			// Must run after InitializeComponent, because it assigns values to the controls that
			// method creates.
			SetupControls();

			ContextMenu = null;
		}

		/// <summary>
		/// Setups the controls in the form.
		/// </summary>
		private void SetupControls()
		{
			// Prepare for filling in the controls with properties.
			QProperties qp = _dehydrator.Properties;
			// Combined with IsOffshore below, this decides whether the tank types are offered.
			bool bIsOilField = _oilProcessing.Adapter.OilField.ToBoolean();
			ListDictionary types = new ListDictionary();
			// Added before the branches, so the electrostatic coalescer is offered in every case;
			// in the desalting case it is the only choice.
			types.Add(DehydratorTypes.ElectrostaticCoalescers, "Electrostatic coalescer");

			// Fill the common controls.
			this.qvaltxtNumberOfTrains.QValue = qp["NumberOfTrains"]; 
			this.qvaltxtCapacityPerTrain.QValue = qp["CapacityPerTrain"]; 

			// Tested before IsDesalterComponent, so a dehydrator matching both takes this branch
			// and shows salt contents instead of water content.
			if (_oilProcessing.IsDesaltingDehydrator(_dehydrator))
			{
				this.qvaltxtSaltyCrude.QValue = qp["SaltyCrude"];
				this.qvaltxtProductCrude.QValue = qp["ProductCrude"];
				this.qvaltxtDilutionWater.QValue = qp["DilutionWater"];

				this.grpSaltContents.Visible = true;
				this.grpWaterContent.Visible = false;
			}
			else if (_oilProcessing.IsDesalterComponent(_dehydrator))
			{
				grpSaltContents.Visible = false;
				grpWaterContent.Visible = true;
				// Example: an onshore oil field desalter component offers the coalescer plus the
				// three tank types, four choices; offshore it offers only the coalescer.
				if (!_oilProcessing.IsOffshore && bIsOilField)
				{
					types.Add(DehydratorTypes.WashTank, "Wash tank");
					types.Add(DehydratorTypes.ConcentricWashTank, "Concentric wash tank");
					types.Add(DehydratorTypes.SettlingTank, "Settling tank");
				}
			}
			else
			{
				// Plain dehydrators add heater treater and molecular sieve, giving three choices,
				// or six when onshore in an oil field.
				types.Add(DehydratorTypes.HeaterTreaters, "Heater treater");
				types.Add(DehydratorTypes.MolecularSieves, "Molecular sieve");
				if (!_oilProcessing.IsOffshore && bIsOilField)
				{
					types.Add(DehydratorTypes.WashTank, "Wash tank");
					types.Add(DehydratorTypes.ConcentricWashTank, "Concentric wash tank");
					types.Add(DehydratorTypes.SettlingTank, "Settling tank");
				}
				this.grpSaltContents.Visible = false;
				this.grpWaterContent.Visible = true;
			}

			// Connect the dehydrator types.
			this.qcboDehydratorType.UseEnumeration = true;
			this.qcboDehydratorType.Items = types;
			this.qcboDehydratorType.QValue = qp["Type"];
			
			// Bound in every branch, including the desalting one where their group box is hidden.
			this.qvaltxtWaterContentIn.QValue = qp["WaterInPercentByVolume"]; 
			this.qvaltxtWaterContentOut.QValue = qp["WaterOutPercentByVolume"]; 

			// Each SetupControls call ends by rebuilding the results list.
			ShowResults();
		}

		/// <summary>
		/// Shows the results.
		/// </summary>
		private void ShowResults()
		{
			// Layout is suspended while the list is rebuilt and resumed at the end.
			this.grpResults.SuspendLayout();
				
			QProperties qp = _dehydrator.Properties;
			// The stored type may not be among the choices offered above, for example a desalt
			// electrostatic coalescer. The switch below still lists results for it.
			DehydratorTypes type = (DehydratorTypes)qp["Type"].ToInt();
			
			// Cleared first so the list always mirrors the current properties rather than
			// accumulating rows.
			this.lvwResults.Items.Clear();
			// Every measured value in the list is formatted to three significant figures.
			QPrecision qpc = new QPrecision(QPrecisionType.SignificantFigures, 3);
			ListViewItem item;
			QValue value;

			// A stored type with no case below leaves the list empty.
			switch (type)
			{
				case DehydratorTypes.HeaterTreaters :
					value = qp["Area"];
					item = new ListViewItem(new string[]{"Treatment area", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);

					value = qp["Height"];
					item = new ListViewItem(new string[]{"Vessel length", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);
					value = qp["Diameter"];
					item = new ListViewItem(new string[]{"Vessel diameter", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);

					value = qp["Weight"];
					item = new ListViewItem(new string[]{"Weight", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);
					value = qp["Duty"];
					item = new ListViewItem(new string[]{"Duty", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);
					break;

				// Both coalescer kinds share these rows; the Duty property is shown under the
				// label single transformer rating.
				case DehydratorTypes.ElectrostaticCoalescers :
				case DehydratorTypes.DesaltElectrostaticCoalescers :
					value = qp["Area"];
					item = new ListViewItem(new string[]{"Treatment area", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);

					value = qp["Height"];
					item = new ListViewItem(new string[]{"Vessel length", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);
					value = qp["Diameter"];
					item = new ListViewItem(new string[]{"Vessel diameter", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);
					value = qp["Duty"];
					item = new ListViewItem(new string[]{"Single transformer rating", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);

					value = qp["NumberOfTransformers"];
					// Shown without the precision setting and with an empty unit cell.
					item = new ListViewItem(new string[]{"Number of transformers", value.ToString(), string.Empty});
					this.lvwResults.Items.Add(item);

					value = qp["Weight"];
					item = new ListViewItem(new string[]{"Weight", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);
					break;

				// Adds bed weight, and shows Height as vessel height rather than vessel length.
				case DehydratorTypes.MolecularSieves :
					value = qp["Area"];
					item = new ListViewItem(new string[]{"Treatment area", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);

					value = qp["Diameter"];
					item = new ListViewItem(new string[]{"Vessel diameter", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);
					value = qp["Height"];
					item = new ListViewItem(new string[]{"Vessel height", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);

					value = qp["BedWeight"];
					item = new ListViewItem(new string[]{"Bed weight", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);
					value = qp["Weight"];
					item = new ListViewItem(new string[]{"Weight", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);
					break;

				// All three tank kinds show only diameter, height and volume.
				case DehydratorTypes.WashTank :
				case DehydratorTypes.ConcentricWashTank :
				case DehydratorTypes.SettlingTank :
					value = qp["Diameter"];
					item = new ListViewItem(new string[]{"Tank diameter", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);
					value = qp["Height"];
					item = new ListViewItem(new string[]{"Tank height", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);
					value = qp["Volume"];
					item = new ListViewItem(new string[]{"Tank volume", value.ToString(qpc), value.QUnit.Abbr});
					this.lvwResults.Items.Add(item);
					break;
			}
			
			// Make sure all items are visible in the list.
			this.lvwResults.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);

			this.grpResults.ResumeLayout();
		}

		/// <summary>
		/// Forwards every value change in the main container to the shared handler.
		/// </summary>
		private void qvalcntMain_ValueChanged(object sender, System.EventArgs e)
		{
			DehydratorValue_ValueChanged(sender, e);
		}

		/// <summary>
		/// Handles the ValueChanged event of the DehydratorValue control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void DehydratorValue_ValueChanged(object sender,System.EventArgs e)
		{
			// Process just the requested value.
			QValueControl qvalc = sender as QValueControl;
			// Recalculates this dehydrator alone after any edited value.
			_dehydrator.CalculateMeOnly();
			// A new type changes the offered choices, bindings and visible group, so SetupControls
			// rebuilds them all, which also rebuilds the results once before ShowResults below.
			if (qvalc == qcboDehydratorType)
			{
				// Refresh all the controls.
				SetupControls(); 
			}
			// Only the control that raised the event is refreshed here.
			this.qvalcntMain.RefreshValue(qvalc);
			ShowResults(); 
		}

		private void qvalcntMain_LockStatusChanged(object sender, System.EventArgs e)
		{
			// A sender that is not a QValueControl, or has no value, skips recalculation but still
			// rebuilds the results.
			QValueControl qvalc = sender as QValueControl;
			QValue value;
			if (qvalc != null && (value = qvalc.QValue) != null)
			{
				_dehydrator.CalculateMeOnly();
				// Unlocking refreshes the whole container, while locking refreshes only the
				// changed control.
				if (!value.IsLocked)
				{
					// Refresh main control.
					qvalcntMain.RefreshValue(); 
				}
				else
				{
					// Refresh just the specific control that has its lock status changed.
					this.qvalcntMain.RefreshValue(qvalc); 
				}
			}
			// Runs on every path, including the skipped one above.
			ShowResults(); 
		}

		#region Visual Designer Stuff
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDilutionWater;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtProductCrude;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSaltyCrude;
		private System.Windows.Forms.Label lblUnitWaterOut;
		private System.Windows.Forms.Label lblUnitWaterIn;
		/// <summary>
		/// The designer marks this box read-only, so the inlet water content is shown but not
		/// edited here.
		/// </summary>
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWaterContentIn;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWaterContentOut;
		private System.Windows.Forms.GroupBox grpSaltContents;
		private System.Windows.Forms.GroupBox grpWaterContent;
		private System.Windows.Forms.ListView lvwResults;
		/// <summary>
		/// Holds lvwResults; ShowResults suspends and resumes its layout around each rebuild.
		/// </summary>
		private System.Windows.Forms.GroupBox grpResults;
		private System.Windows.Forms.ColumnHeader lchValue;
		private System.Windows.Forms.ColumnHeader lchName;
		private System.Windows.Forms.ColumnHeader lchUnit;

		/// <summary>
		/// Disposed by Dispose when set; nothing in this form assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.qcboDehydratorType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.grpResults = new System.Windows.Forms.GroupBox();
			this.lvwResults = new System.Windows.Forms.ListView();
			this.lchName = new System.Windows.Forms.ColumnHeader();
			this.lchValue = new System.Windows.Forms.ColumnHeader();
			this.lchUnit = new System.Windows.Forms.ColumnHeader();
			this.grpSaltContents = new System.Windows.Forms.GroupBox();
			this.qvaltxtDilutionWater = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtProductCrude = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSaltyCrude = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpWaterContent = new System.Windows.Forms.GroupBox();
			this.qvaltxtWaterContentOut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblUnitWaterOut = new System.Windows.Forms.Label();
			this.lblUnitWaterIn = new System.Windows.Forms.Label();
			this.qvaltxtWaterContentIn = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtNumberOfTrains = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCapacityPerTrain = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblCapacityPerTrainUnit = new System.Windows.Forms.Label();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpResults.SuspendLayout();
			this.grpSaltContents.SuspendLayout();
			this.grpWaterContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.lblCapacityPerTrainUnit);
			this.qvalcntMain.Controls.Add(this.qvaltxtCapacityPerTrain);
			this.qvalcntMain.Controls.Add(this.qvaltxtNumberOfTrains);
			this.qvalcntMain.Controls.Add(this.grpWaterContent);
			this.qvalcntMain.Controls.Add(this.grpSaltContents);
			this.qvalcntMain.Controls.Add(this.grpResults);
			this.qvalcntMain.Controls.Add(this.qcboDehydratorType);
			this.qvalcntMain.Size = new System.Drawing.Size(354, 418);
			this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
			this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 418);
			this.pnlButtons.Size = new System.Drawing.Size(354, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-1410, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-1331, 8);
			// 
			// qcboDehydratorType
			// 
			this.qcboDehydratorType.Caption = "Type";
			this.qcboDehydratorType.Location = new System.Drawing.Point(14, 4);
			this.qcboDehydratorType.Margin1 = 50;
			this.qcboDehydratorType.Margin2 = 220;
			this.qcboDehydratorType.Name = "qcboDehydratorType";
			this.qcboDehydratorType.Size = new System.Drawing.Size(296, 24);
			this.qcboDehydratorType.TabIndex = 0;
			this.qcboDehydratorType.UseEnumeration = false;
			// 
			// grpResults
			// 
			this.grpResults.Controls.Add(this.lvwResults);
			this.grpResults.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpResults.Location = new System.Drawing.Point(8, 200);
			this.grpResults.Name = "grpResults";
			this.grpResults.Size = new System.Drawing.Size(338, 215);
			this.grpResults.TabIndex = 6;
			this.grpResults.TabStop = false;
			this.grpResults.Text = "Results per train";
			// 
			// lvwResults
			// 
			this.lvwResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lchName,
            this.lchValue,
            this.lchUnit});
			this.lvwResults.FullRowSelect = true;
			this.lvwResults.Location = new System.Drawing.Point(4, 16);
			this.lvwResults.MultiSelect = false;
			this.lvwResults.Name = "lvwResults";
			this.lvwResults.Size = new System.Drawing.Size(329, 193);
			this.lvwResults.TabIndex = 0;
			this.lvwResults.UseCompatibleStateImageBehavior = false;
			this.lvwResults.View = System.Windows.Forms.View.Details;
			// 
			// lchName
			// 
			this.lchName.Text = "Name";
			this.lchName.Width = 144;
			// 
			// lchValue
			// 
			this.lchValue.Text = "Value";
			this.lchValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.lchValue.Width = 87;
			// 
			// lchUnit
			// 
			this.lchUnit.Text = "Unit";
			this.lchUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.lchUnit.Width = 65;
			// 
			// grpSaltContents
			// 
			this.grpSaltContents.Controls.Add(this.qvaltxtDilutionWater);
			this.grpSaltContents.Controls.Add(this.qvaltxtProductCrude);
			this.grpSaltContents.Controls.Add(this.qvaltxtSaltyCrude);
			this.grpSaltContents.Location = new System.Drawing.Point(8, 80);
			this.grpSaltContents.Name = "grpSaltContents";
			this.grpSaltContents.Size = new System.Drawing.Size(338, 116);
			this.grpSaltContents.TabIndex = 5;
			this.grpSaltContents.TabStop = false;
			this.grpSaltContents.Text = "Salt contents";
			// 
			// qvaltxtDilutionWater
			// 
			this.qvaltxtDilutionWater.Caption = "Inlet dilution water";
			this.qvaltxtDilutionWater.Location = new System.Drawing.Point(8, 80);
			this.qvaltxtDilutionWater.Margin1 = 130;
			this.qvaltxtDilutionWater.Margin2 = 190;
			this.qvaltxtDilutionWater.Name = "qvaltxtDilutionWater";
			this.qvaltxtDilutionWater.Size = new System.Drawing.Size(288, 28);
			this.qvaltxtDilutionWater.TabIndex = 2;
			// 
			// qvaltxtProductCrude
			// 
			this.qvaltxtProductCrude.Caption = "Outlet process liquid";
			this.qvaltxtProductCrude.Location = new System.Drawing.Point(8, 52);
			this.qvaltxtProductCrude.Margin1 = 130;
			this.qvaltxtProductCrude.Margin2 = 190;
			this.qvaltxtProductCrude.Name = "qvaltxtProductCrude";
			this.qvaltxtProductCrude.Size = new System.Drawing.Size(288, 22);
			this.qvaltxtProductCrude.TabIndex = 1;
			// 
			// qvaltxtSaltyCrude
			// 
			this.qvaltxtSaltyCrude.Caption = "Inlet process water";
			this.qvaltxtSaltyCrude.Location = new System.Drawing.Point(8, 24);
			this.qvaltxtSaltyCrude.Margin1 = 130;
			this.qvaltxtSaltyCrude.Margin2 = 190;
			this.qvaltxtSaltyCrude.Name = "qvaltxtSaltyCrude";
			this.qvaltxtSaltyCrude.Size = new System.Drawing.Size(288, 22);
			this.qvaltxtSaltyCrude.TabIndex = 0;
			// 
			// grpWaterContent
			// 
			this.grpWaterContent.Controls.Add(this.qvaltxtWaterContentOut);
			this.grpWaterContent.Controls.Add(this.lblUnitWaterOut);
			this.grpWaterContent.Controls.Add(this.lblUnitWaterIn);
			this.grpWaterContent.Controls.Add(this.qvaltxtWaterContentIn);
			this.grpWaterContent.Location = new System.Drawing.Point(8, 80);
			this.grpWaterContent.Name = "grpWaterContent";
			this.grpWaterContent.Size = new System.Drawing.Size(338, 116);
			this.grpWaterContent.TabIndex = 4;
			this.grpWaterContent.TabStop = false;
			this.grpWaterContent.Text = "Water content";
			// 
			// qvaltxtWaterContentOut
			// 
			this.qvaltxtWaterContentOut.Caption = "Water content out";
			this.qvaltxtWaterContentOut.Location = new System.Drawing.Point(8, 53);
			this.qvaltxtWaterContentOut.Margin1 = 130;
			this.qvaltxtWaterContentOut.Margin2 = 190;
			this.qvaltxtWaterContentOut.Name = "qvaltxtWaterContentOut";
			this.qvaltxtWaterContentOut.Size = new System.Drawing.Size(195, 21);
			this.qvaltxtWaterContentOut.TabIndex = 2;
			// 
			// lblUnitWaterOut
			// 
			this.lblUnitWaterOut.AutoSize = true;
			this.lblUnitWaterOut.Location = new System.Drawing.Point(204, 56);
			this.lblUnitWaterOut.Name = "lblUnitWaterOut";
			this.lblUnitWaterOut.Size = new System.Drawing.Size(110, 13);
			this.lblUnitWaterOut.TabIndex = 3;
			this.lblUnitWaterOut.Text = "% of liquids by volume";
			// 
			// lblUnitWaterIn
			// 
			this.lblUnitWaterIn.AutoSize = true;
			this.lblUnitWaterIn.Location = new System.Drawing.Point(204, 26);
			this.lblUnitWaterIn.Name = "lblUnitWaterIn";
			this.lblUnitWaterIn.Size = new System.Drawing.Size(110, 13);
			this.lblUnitWaterIn.TabIndex = 1;
			this.lblUnitWaterIn.Text = "% of liquids by volume";
			// 
			// qvaltxtWaterContentIn
			// 
			this.qvaltxtWaterContentIn.Caption = "Water content in";
			this.qvaltxtWaterContentIn.Location = new System.Drawing.Point(8, 24);
			this.qvaltxtWaterContentIn.Margin1 = 130;
			this.qvaltxtWaterContentIn.Margin2 = 190;
			this.qvaltxtWaterContentIn.Name = "qvaltxtWaterContentIn";
			this.qvaltxtWaterContentIn.ReadOnly = true;
			this.qvaltxtWaterContentIn.Size = new System.Drawing.Size(195, 21);
			this.qvaltxtWaterContentIn.TabIndex = 0;
			// 
			// qvaltxtNumberOfTrains
			// 
			this.qvaltxtNumberOfTrains.Caption = "Number of trains";
			this.qvaltxtNumberOfTrains.Location = new System.Drawing.Point(16, 32);
			this.qvaltxtNumberOfTrains.Margin1 = 130;
			this.qvaltxtNumberOfTrains.Margin2 = 190;
			this.qvaltxtNumberOfTrains.Name = "qvaltxtNumberOfTrains";
			this.qvaltxtNumberOfTrains.Size = new System.Drawing.Size(195, 21);
			this.qvaltxtNumberOfTrains.TabIndex = 1;
			// 
			// qvaltxtCapacityPerTrain
			// 
			this.qvaltxtCapacityPerTrain.Caption = "Design capacity per train";
			this.qvaltxtCapacityPerTrain.Location = new System.Drawing.Point(16, 58);
			this.qvaltxtCapacityPerTrain.Margin1 = 130;
			this.qvaltxtCapacityPerTrain.Margin2 = 190;
			this.qvaltxtCapacityPerTrain.Name = "qvaltxtCapacityPerTrain";
			this.qvaltxtCapacityPerTrain.Size = new System.Drawing.Size(195, 21);
			this.qvaltxtCapacityPerTrain.TabIndex = 2;
			// 
			// lblCapacityPerTrainUnit
			// 
			this.lblCapacityPerTrainUnit.AutoSize = true;
			this.lblCapacityPerTrainUnit.Location = new System.Drawing.Point(212, 60);
			this.lblCapacityPerTrainUnit.Name = "lblCapacityPerTrainUnit";
			this.lblCapacityPerTrainUnit.Size = new System.Drawing.Size(15, 13);
			this.lblCapacityPerTrainUnit.TabIndex = 3;
			this.lblCapacityPerTrainUnit.Text = "%";
			// 
			// frmDehydrator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(354, 456);
			this.Name = "frmDehydrator";
			this.Text = "Dehydrator properties";
			this.qvalcntMain.ResumeLayout(false);
			this.qvalcntMain.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.grpResults.ResumeLayout(false);
			this.grpSaltContents.ResumeLayout(false);
			this.grpWaterContent.ResumeLayout(false);
			this.grpWaterContent.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="System.ComponentModel.Component"/> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit dispose, while base.Dispose
			// runs in both cases.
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
	}
}
