/*
 * Provides a form for editing one Manifolding component. It shows five manifold rows on one tab
 * and the accessory rows, multiphase-meter flags and pigging on a second tab. The constructor
 * builds the designer controls, stores the component and binds each control to a named property of
 * the component or of one of its sub-components. The main container, the four accessory row
 * containers and the five manifold rows raise value and lock events. These all reach one handler,
 * which recalculates the component and refreshes the displayed values.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// The form inherits qvalcntMain, pnlButtons, cmdOK and cmdCancel from the base form.
    /// InitializeComponent repositions those controls and attaches handlers to them.
    /// </summary>
    public class frmManifolding : frmQValueSubComponentBase
	{
		/// <summary>
		/// The designer container is disposed with the form. It may be null, and in that case
		/// Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Components are released only when disposing is true, meaning an explicit Dispose rather
		/// than finalization. The base form is disposed in both cases.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private System.Windows.Forms.TabControl tabControlManifoldsAndAccessories;
		private System.Windows.Forms.TabPage tabManifolds;
		private System.Windows.Forms.GroupBox gbManifolds;
        private System.Windows.Forms.Label lblMultiphaseMetering;
        private System.Windows.Forms.Label lblFlow;
        private System.Windows.Forms.Label lblWeight;
        /// <summary>
        /// This box and the accessories total are ReadOnly, so they only display values that the
        /// calculation produces.
        /// </summary>
        private QValueTextBox qvatxtManifoldsTotalWeight;
        private System.Windows.Forms.Label lblOpPressure;
        private System.Windows.Forms.Label lblDesPressure;
        private System.Windows.Forms.Label lblNumberOfInlets;
        private System.Windows.Forms.Label lblService;
		private System.Windows.Forms.TabPage tabAccessories;
		private System.Windows.Forms.GroupBox gbPigging;
		private System.Windows.Forms.GroupBox gbAccessories;
        private System.Windows.Forms.Label lblAccSelected;
		private System.Windows.Forms.Label lblAccWeight;
		private System.Windows.Forms.Label lblAccOpPress;
		private System.Windows.Forms.Label lblAccDesPress;
        /// <summary>
        /// Each accessory container groups one row's label, check box and value boxes. Its value
        /// and lock events are wired to the same handlers as qvalcntMain.
        /// </summary>
        private QValueContainer qvalcntHydraulicPower;
		private System.Windows.Forms.Label lblHydraulicPower;
		private QValueTextBox qvatxtHPUWeight;
        private QValueCheckBox qvalchkHPU;
        private QValueContainer qvalcntControlPackage;
		private System.Windows.Forms.Label lblControlPackage;
		private QValueTextBox qvatxtControlWeight;
        private QValueCheckBox qvalchkControl;
		private QValueContainer qvalcntWellKill;
		private System.Windows.Forms.Label lblWellKill;
		private QValueTextBox qvatxtWellKillWeight;
		private QValueTextBox qvatxtWellKillOpPressure;
		private QValueTextBox qvatxtWellKillDesPressure;
        private QValueCheckBox qvalchkWellKill;
		private QValueContainer qvalcntHipps;
		private System.Windows.Forms.Label lblHipps;
		private QValueTextBox qvaltxtHippsWeight;
        private QValueCheckBox qvalchkHipps;
		private System.Windows.Forms.GroupBox groupBox1;
        private QValueCheckBox qvalchkTestMultimeter;
        private QValueCheckBox qvalchkProdMultimeter;
		private QValueTextBox qvaltxtAccessoriesTotalWeight;
		private QValueContainer qvalcntPigging;
		private QValueTextBox qvaltxtPiggingWeight;
		private System.Windows.Forms.Label lblPigging;
        private QValueCheckBox qvalchkPigging;
		private QValueTextBox qvatxtWellBayCount;
		/// <summary>
		/// The manifold rows are stacked 28 pixels apart, from production at Y 59 to gas lift at Y
		/// 171. This spacing equals their 28-pixel minimum height. Their tab order runs from 0 for
		/// production to 4 for gas lift.
		/// </summary>
		private ManifoldControl mcGasLift;
		private ManifoldControl mcGasInjection;
		private ManifoldControl mcWaterInjection;
		private ManifoldControl mcTest;
		private ManifoldControl mcProduction;


		/// <summary>
		/// Layout is suspended on every container while its children are added and positioned, then
		/// resumed at the end. The auto-sized labels inside the row containers are then laid out
		/// once.
		/// </summary>
		private void InitializeComponent() {
            this.tabControlManifoldsAndAccessories = new System.Windows.Forms.TabControl();
            this.tabManifolds = new System.Windows.Forms.TabPage();
            this.gbManifolds = new System.Windows.Forms.GroupBox();
            this.qvatxtWellBayCount = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblMultiphaseMetering = new System.Windows.Forms.Label();
            this.lblFlow = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.qvatxtManifoldsTotalWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblOpPressure = new System.Windows.Forms.Label();
            this.lblDesPressure = new System.Windows.Forms.Label();
            this.lblNumberOfInlets = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.tabAccessories = new System.Windows.Forms.TabPage();
            this.gbPigging = new System.Windows.Forms.GroupBox();
            this.qvalcntPigging = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.qvaltxtPiggingWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblPigging = new System.Windows.Forms.Label();
            this.qvalchkPigging = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.gbAccessories = new System.Windows.Forms.GroupBox();
            this.qvaltxtAccessoriesTotalWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblAccSelected = new System.Windows.Forms.Label();
            this.lblAccWeight = new System.Windows.Forms.Label();
            this.lblAccOpPress = new System.Windows.Forms.Label();
            this.lblAccDesPress = new System.Windows.Forms.Label();
            this.qvalcntHydraulicPower = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.lblHydraulicPower = new System.Windows.Forms.Label();
            this.qvatxtHPUWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkHPU = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcntControlPackage = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.lblControlPackage = new System.Windows.Forms.Label();
            this.qvatxtControlWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkControl = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcntWellKill = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.lblWellKill = new System.Windows.Forms.Label();
            this.qvatxtWellKillWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvatxtWellKillOpPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvatxtWellKillDesPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkWellKill = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcntHipps = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.lblHipps = new System.Windows.Forms.Label();
            this.qvaltxtHippsWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkHipps = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.qvalchkTestMultimeter = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalchkProdMultimeter = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.mcGasLift = new RalnoTo.Questor.Presentation.ManifoldControl();
            this.mcGasInjection = new RalnoTo.Questor.Presentation.ManifoldControl();
            this.mcWaterInjection = new RalnoTo.Questor.Presentation.ManifoldControl();
            this.mcTest = new RalnoTo.Questor.Presentation.ManifoldControl();
            this.mcProduction = new RalnoTo.Questor.Presentation.ManifoldControl();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.tabControlManifoldsAndAccessories.SuspendLayout();
            this.tabManifolds.SuspendLayout();
            this.gbManifolds.SuspendLayout();
            this.tabAccessories.SuspendLayout();
            this.gbPigging.SuspendLayout();
            this.qvalcntPigging.SuspendLayout();
            this.gbAccessories.SuspendLayout();
            this.qvalcntHydraulicPower.SuspendLayout();
            this.qvalcntControlPackage.SuspendLayout();
            this.qvalcntWellKill.SuspendLayout();
            this.qvalcntHipps.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // qvalcntMain
            //
            this.qvalcntMain.Controls.Add(this.tabControlManifoldsAndAccessories);
            this.qvalcntMain.Size = new System.Drawing.Size(791, 411);
            this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            //
            // pnlButtons
            //
            this.pnlButtons.Location = new System.Drawing.Point(0, 411);
            this.pnlButtons.Size = new System.Drawing.Size(791, 38);
            this.pnlButtons.TabIndex = 1;
            //
            // cmdOK
            //
            this.cmdOK.Location = new System.Drawing.Point(10169, 8);
            this.cmdOK.TabIndex = 1;
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(10248, 8);
            this.cmdCancel.TabIndex = 2;
            //
            // tabControlManifoldsAndAccessories
            //
            this.tabControlManifoldsAndAccessories.Controls.Add(this.tabManifolds);
            this.tabControlManifoldsAndAccessories.Controls.Add(this.tabAccessories);
            this.tabControlManifoldsAndAccessories.Location = new System.Drawing.Point(8, 12);
            this.tabControlManifoldsAndAccessories.Name = "tabControlManifoldsAndAccessories";
            this.tabControlManifoldsAndAccessories.SelectedIndex = 0;
            this.tabControlManifoldsAndAccessories.Size = new System.Drawing.Size(778, 391);
            this.tabControlManifoldsAndAccessories.TabIndex = 0;
            //
            // tabManifolds
            //
            this.tabManifolds.BackColor = System.Drawing.SystemColors.Control;
            this.tabManifolds.Controls.Add(this.gbManifolds);
            this.tabManifolds.Location = new System.Drawing.Point(4, 22);
            this.tabManifolds.Name = "tabManifolds";
            this.tabManifolds.Padding = new System.Windows.Forms.Padding(3);
            this.tabManifolds.Size = new System.Drawing.Size(770, 365);
            this.tabManifolds.TabIndex = 0;
            this.tabManifolds.Text = "Manifolds";
            //
            // gbManifolds
            //
            this.gbManifolds.Controls.Add(this.mcGasLift);
            this.gbManifolds.Controls.Add(this.mcGasInjection);
            this.gbManifolds.Controls.Add(this.mcWaterInjection);
            this.gbManifolds.Controls.Add(this.mcTest);
            this.gbManifolds.Controls.Add(this.mcProduction);
            this.gbManifolds.Controls.Add(this.qvatxtWellBayCount);
            this.gbManifolds.Controls.Add(this.lblMultiphaseMetering);
            this.gbManifolds.Controls.Add(this.lblFlow);
            this.gbManifolds.Controls.Add(this.lblWeight);
            this.gbManifolds.Controls.Add(this.qvatxtManifoldsTotalWeight);
            this.gbManifolds.Controls.Add(this.lblOpPressure);
            this.gbManifolds.Controls.Add(this.lblDesPressure);
            this.gbManifolds.Controls.Add(this.lblNumberOfInlets);
            this.gbManifolds.Controls.Add(this.lblService);
            this.gbManifolds.Location = new System.Drawing.Point(16, 16);
            this.gbManifolds.Name = "gbManifolds";
            this.gbManifolds.Size = new System.Drawing.Size(738, 334);
            this.gbManifolds.TabIndex = 0;
            this.gbManifolds.TabStop = false;
            this.gbManifolds.Text = "Manifolds";
            //
            // qvatxtWellBayCount
            //
            this.qvatxtWellBayCount.Caption = "Number of well bays / porches";
            this.qvatxtWellBayCount.Location = new System.Drawing.Point(12, 217);
            this.qvatxtWellBayCount.Margin1 = 165;
            this.qvatxtWellBayCount.Margin2 = 220;
            this.qvatxtWellBayCount.Name = "qvatxtWellBayCount";
            this.qvatxtWellBayCount.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.SignificantFigures, 4);
            this.qvatxtWellBayCount.Size = new System.Drawing.Size(230, 24);
            this.qvatxtWellBayCount.TabIndex = 5;
            //
            // lblMultiphaseMetering
            //
            this.lblMultiphaseMetering.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMultiphaseMetering.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMultiphaseMetering.Location = new System.Drawing.Point(304, 24);
            this.lblMultiphaseMetering.Name = "lblMultiphaseMetering";
            this.lblMultiphaseMetering.Size = new System.Drawing.Size(64, 28);
            this.lblMultiphaseMetering.TabIndex = 27;
            this.lblMultiphaseMetering.Text = "Selected";
            this.lblMultiphaseMetering.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblFlow
            //
            this.lblFlow.Location = new System.Drawing.Point(173, 25);
            this.lblFlow.Name = "lblFlow";
            this.lblFlow.Size = new System.Drawing.Size(70, 32);
            this.lblFlow.TabIndex = 26;
            this.lblFlow.Text = "Flowrate";
            this.lblFlow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblWeight
            //
            this.lblWeight.Location = new System.Drawing.Point(632, 24);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(88, 32);
            this.lblWeight.TabIndex = 30;
            this.lblWeight.Text = "Weight";
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // qvatxtManifoldsTotalWeight
            //
            this.qvatxtManifoldsTotalWeight.Caption = "Manifolds total";
            this.qvatxtManifoldsTotalWeight.Location = new System.Drawing.Point(544, 217);
            this.qvatxtManifoldsTotalWeight.Margin1 = 100;
            this.qvatxtManifoldsTotalWeight.Margin2 = 160;
            this.qvatxtManifoldsTotalWeight.Name = "qvatxtManifoldsTotalWeight";
            this.qvatxtManifoldsTotalWeight.ReadOnly = true;
            this.qvatxtManifoldsTotalWeight.Size = new System.Drawing.Size(190, 24);
            this.qvatxtManifoldsTotalWeight.TabIndex = 6;
            //
            // lblOpPressure
            //
            this.lblOpPressure.Location = new System.Drawing.Point(374, 24);
            this.lblOpPressure.Name = "lblOpPressure";
            this.lblOpPressure.Size = new System.Drawing.Size(88, 32);
            this.lblOpPressure.TabIndex = 28;
            this.lblOpPressure.Text = "Operating pressure";
            this.lblOpPressure.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblDesPressure
            //
            this.lblDesPressure.Location = new System.Drawing.Point(509, 24);
            this.lblDesPressure.Name = "lblDesPressure";
            this.lblDesPressure.Size = new System.Drawing.Size(72, 32);
            this.lblDesPressure.TabIndex = 29;
            this.lblDesPressure.Text = "Design pressure";
            this.lblDesPressure.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblNumberOfInlets
            //
            this.lblNumberOfInlets.Location = new System.Drawing.Point(120, 24);
            this.lblNumberOfInlets.Name = "lblNumberOfInlets";
            this.lblNumberOfInlets.Size = new System.Drawing.Size(48, 32);
            this.lblNumberOfInlets.TabIndex = 22;
            this.lblNumberOfInlets.Text = "Number of inlets";
            this.lblNumberOfInlets.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblService
            //
            this.lblService.Location = new System.Drawing.Point(5, 24);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(88, 16);
            this.lblService.TabIndex = 21;
            this.lblService.Text = "Service";
            //
            // tabAccessories
            //
            this.tabAccessories.BackColor = System.Drawing.SystemColors.Control;
            this.tabAccessories.Controls.Add(this.gbPigging);
            this.tabAccessories.Controls.Add(this.gbAccessories);
            this.tabAccessories.Controls.Add(this.groupBox1);
            this.tabAccessories.Location = new System.Drawing.Point(4, 22);
            this.tabAccessories.Name = "tabAccessories";
            this.tabAccessories.Padding = new System.Windows.Forms.Padding(3);
            this.tabAccessories.Size = new System.Drawing.Size(770, 365);
            this.tabAccessories.TabIndex = 1;
            this.tabAccessories.Text = "Accessories";
            //
            // gbPigging
            //
            this.gbPigging.Controls.Add(this.qvalcntPigging);
            this.gbPigging.Location = new System.Drawing.Point(16, 299);
            this.gbPigging.Name = "gbPigging";
            this.gbPigging.Size = new System.Drawing.Size(738, 51);
            this.gbPigging.TabIndex = 2;
            this.gbPigging.TabStop = false;
            this.gbPigging.Text = "Pigging";
            //
            // qvalcntPigging
            //
            this.qvalcntPigging.Controls.Add(this.qvaltxtPiggingWeight);
            this.qvalcntPigging.Controls.Add(this.lblPigging);
            this.qvalcntPigging.Controls.Add(this.qvalchkPigging);
            this.qvalcntPigging.Location = new System.Drawing.Point(5, 18);
            this.qvalcntPigging.Name = "qvalcntPigging";
            this.qvalcntPigging.Size = new System.Drawing.Size(720, 27);
            this.qvalcntPigging.TabIndex = 9;
            //
            // qvaltxtPiggingWeight
            //
            this.qvaltxtPiggingWeight.Caption = "Pigging weight";
            this.qvaltxtPiggingWeight.Location = new System.Drawing.Point(530, 1);
            this.qvaltxtPiggingWeight.Margin1 = 110;
            this.qvaltxtPiggingWeight.Margin2 = 170;
            this.qvaltxtPiggingWeight.Name = "qvaltxtPiggingWeight";
            this.qvaltxtPiggingWeight.Size = new System.Drawing.Size(200, 24);
            this.qvaltxtPiggingWeight.TabIndex = 1;
            //
            // lblPigging
            //
            this.lblPigging.AutoSize = true;
            this.lblPigging.Location = new System.Drawing.Point(2, 6);
            this.lblPigging.Name = "lblPigging";
            this.lblPigging.Size = new System.Drawing.Size(176, 13);
            this.lblPigging.TabIndex = 10;
            this.lblPigging.Text = "Subsea pig launchers and receivers";
            //
            // qvalchkPigging
            //
            this.qvalchkPigging.Caption = "";
            this.qvalchkPigging.Location = new System.Drawing.Point(302, 3);
            this.qvalchkPigging.Name = "qvalchkPigging";
            this.qvalchkPigging.Size = new System.Drawing.Size(50, 18);
            this.qvalchkPigging.TabIndex = 0;
            //
            // gbAccessories
            //
            this.gbAccessories.Controls.Add(this.qvaltxtAccessoriesTotalWeight);
            this.gbAccessories.Controls.Add(this.lblAccSelected);
            this.gbAccessories.Controls.Add(this.lblAccWeight);
            this.gbAccessories.Controls.Add(this.lblAccOpPress);
            this.gbAccessories.Controls.Add(this.lblAccDesPress);
            this.gbAccessories.Controls.Add(this.qvalcntHydraulicPower);
            this.gbAccessories.Controls.Add(this.qvalcntControlPackage);
            this.gbAccessories.Controls.Add(this.qvalcntWellKill);
            this.gbAccessories.Controls.Add(this.qvalcntHipps);
            this.gbAccessories.Location = new System.Drawing.Point(16, 16);
            this.gbAccessories.Name = "gbAccessories";
            this.gbAccessories.Size = new System.Drawing.Size(738, 220);
            this.gbAccessories.TabIndex = 0;
            this.gbAccessories.TabStop = false;
            this.gbAccessories.Text = "Accessories";
            //
            // qvaltxtAccessoriesTotalWeight
            //
            this.qvaltxtAccessoriesTotalWeight.Caption = "Accessories total";
            this.qvaltxtAccessoriesTotalWeight.Location = new System.Drawing.Point(534, 189);
            this.qvaltxtAccessoriesTotalWeight.Margin1 = 110;
            this.qvaltxtAccessoriesTotalWeight.Margin2 = 170;
            this.qvaltxtAccessoriesTotalWeight.Name = "qvaltxtAccessoriesTotalWeight";
            this.qvaltxtAccessoriesTotalWeight.ReadOnly = true;
            this.qvaltxtAccessoriesTotalWeight.Size = new System.Drawing.Size(190, 24);
            this.qvaltxtAccessoriesTotalWeight.TabIndex = 4;
            //
            // lblAccSelected
            //
            this.lblAccSelected.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAccSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAccSelected.Location = new System.Drawing.Point(304, 24);
            this.lblAccSelected.Name = "lblAccSelected";
            this.lblAccSelected.Size = new System.Drawing.Size(64, 28);
            this.lblAccSelected.TabIndex = 44;
            this.lblAccSelected.Text = "Selected";
            this.lblAccSelected.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblAccWeight
            //
            this.lblAccWeight.Location = new System.Drawing.Point(632, 24);
            this.lblAccWeight.Name = "lblAccWeight";
            this.lblAccWeight.Size = new System.Drawing.Size(88, 32);
            this.lblAccWeight.TabIndex = 47;
            this.lblAccWeight.Text = "Weight";
            this.lblAccWeight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblAccOpPress
            //
            this.lblAccOpPress.Location = new System.Drawing.Point(374, 24);
            this.lblAccOpPress.Name = "lblAccOpPress";
            this.lblAccOpPress.Size = new System.Drawing.Size(88, 32);
            this.lblAccOpPress.TabIndex = 45;
            this.lblAccOpPress.Text = "Operating pressure";
            this.lblAccOpPress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblAccDesPress
            //
            this.lblAccDesPress.Location = new System.Drawing.Point(509, 24);
            this.lblAccDesPress.Name = "lblAccDesPress";
            this.lblAccDesPress.Size = new System.Drawing.Size(72, 32);
            this.lblAccDesPress.TabIndex = 46;
            this.lblAccDesPress.Text = "Design pressure";
            this.lblAccDesPress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // qvalcntHydraulicPower
            //
            this.qvalcntHydraulicPower.Controls.Add(this.lblHydraulicPower);
            this.qvalcntHydraulicPower.Controls.Add(this.qvatxtHPUWeight);
            this.qvalcntHydraulicPower.Controls.Add(this.qvalchkHPU);
            this.qvalcntHydraulicPower.Location = new System.Drawing.Point(5, 143);
            this.qvalcntHydraulicPower.Name = "qvalcntHydraulicPower";
            this.qvalcntHydraulicPower.Size = new System.Drawing.Size(720, 27);
            this.qvalcntHydraulicPower.TabIndex = 3;
            this.qvalcntHydraulicPower.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
            this.qvalcntHydraulicPower.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            //
            // lblHydraulicPower
            //
            this.lblHydraulicPower.AutoSize = true;
            this.lblHydraulicPower.Location = new System.Drawing.Point(4, 3);
            this.lblHydraulicPower.Name = "lblHydraulicPower";
            this.lblHydraulicPower.Size = new System.Drawing.Size(83, 13);
            this.lblHydraulicPower.TabIndex = 0;
            this.lblHydraulicPower.Text = "Hydraulic power";
            //
            // qvatxtHPUWeight
            //
            this.qvatxtHPUWeight.Caption = "";
            this.qvatxtHPUWeight.Location = new System.Drawing.Point(624, 3);
            this.qvatxtHPUWeight.Margin1 = 15;
            this.qvatxtHPUWeight.Margin2 = 75;
            this.qvatxtHPUWeight.Name = "qvatxtHPUWeight";
            this.qvatxtHPUWeight.Size = new System.Drawing.Size(106, 24);
            this.qvatxtHPUWeight.TabIndex = 2;
            //
            // qvalchkHPU
            //
            this.qvalchkHPU.Caption = "";
            this.qvalchkHPU.Location = new System.Drawing.Point(302, 3);
            this.qvalchkHPU.Name = "qvalchkHPU";
            this.qvalchkHPU.Size = new System.Drawing.Size(50, 18);
            this.qvalchkHPU.TabIndex = 1;
            //
            // qvalcntControlPackage
            //
            this.qvalcntControlPackage.Controls.Add(this.lblControlPackage);
            this.qvalcntControlPackage.Controls.Add(this.qvatxtControlWeight);
            this.qvalcntControlPackage.Controls.Add(this.qvalchkControl);
            this.qvalcntControlPackage.Location = new System.Drawing.Point(5, 115);
            this.qvalcntControlPackage.Name = "qvalcntControlPackage";
            this.qvalcntControlPackage.Size = new System.Drawing.Size(720, 27);
            this.qvalcntControlPackage.TabIndex = 2;
            this.qvalcntControlPackage.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
            this.qvalcntControlPackage.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            //
            // lblControlPackage
            //
            this.lblControlPackage.AutoSize = true;
            this.lblControlPackage.Location = new System.Drawing.Point(4, 3);
            this.lblControlPackage.Name = "lblControlPackage";
            this.lblControlPackage.Size = new System.Drawing.Size(85, 13);
            this.lblControlPackage.TabIndex = 0;
            this.lblControlPackage.Text = "Control package";
            //
            // qvatxtControlWeight
            //
            this.qvatxtControlWeight.Caption = "";
            this.qvatxtControlWeight.Location = new System.Drawing.Point(624, 3);
            this.qvatxtControlWeight.Margin1 = 15;
            this.qvatxtControlWeight.Margin2 = 75;
            this.qvatxtControlWeight.Name = "qvatxtControlWeight";
            this.qvatxtControlWeight.Size = new System.Drawing.Size(106, 24);
            this.qvatxtControlWeight.TabIndex = 2;
            //
            // qvalchkControl
            //
            this.qvalchkControl.Caption = "";
            this.qvalchkControl.Location = new System.Drawing.Point(302, 3);
            this.qvalchkControl.Name = "qvalchkControl";
            this.qvalchkControl.Size = new System.Drawing.Size(50, 18);
            this.qvalchkControl.TabIndex = 1;
            //
            // qvalcntWellKill
            //
            this.qvalcntWellKill.Controls.Add(this.lblWellKill);
            this.qvalcntWellKill.Controls.Add(this.qvatxtWellKillWeight);
            this.qvalcntWellKill.Controls.Add(this.qvatxtWellKillOpPressure);
            this.qvalcntWellKill.Controls.Add(this.qvatxtWellKillDesPressure);
            this.qvalcntWellKill.Controls.Add(this.qvalchkWellKill);
            this.qvalcntWellKill.Location = new System.Drawing.Point(5, 87);
            this.qvalcntWellKill.Name = "qvalcntWellKill";
            this.qvalcntWellKill.Size = new System.Drawing.Size(720, 27);
            this.qvalcntWellKill.TabIndex = 1;
            this.qvalcntWellKill.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
            this.qvalcntWellKill.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            //
            // lblWellKill
            //
            this.lblWellKill.AutoSize = true;
            this.lblWellKill.Location = new System.Drawing.Point(4, 3);
            this.lblWellKill.Name = "lblWellKill";
            this.lblWellKill.Size = new System.Drawing.Size(43, 13);
            this.lblWellKill.TabIndex = 1;
            this.lblWellKill.Text = "Well kill";
            //
            // qvatxtWellKillWeight
            //
            this.qvatxtWellKillWeight.Caption = "";
            this.qvatxtWellKillWeight.Location = new System.Drawing.Point(624, 3);
            this.qvatxtWellKillWeight.Margin1 = 15;
            this.qvatxtWellKillWeight.Margin2 = 75;
            this.qvatxtWellKillWeight.Name = "qvatxtWellKillWeight";
            this.qvatxtWellKillWeight.Size = new System.Drawing.Size(106, 24);
            this.qvatxtWellKillWeight.TabIndex = 4;
            //
            // qvatxtWellKillOpPressure
            //
            this.qvatxtWellKillOpPressure.Caption = "";
            this.qvatxtWellKillOpPressure.Location = new System.Drawing.Point(368, 3);
            this.qvatxtWellKillOpPressure.Margin1 = 12;
            this.qvatxtWellKillOpPressure.Margin2 = 72;
            this.qvatxtWellKillOpPressure.Name = "qvatxtWellKillOpPressure";
            this.qvatxtWellKillOpPressure.Size = new System.Drawing.Size(116, 24);
            this.qvatxtWellKillOpPressure.TabIndex = 2;
            //
            // qvatxtWellKillDesPressure
            //
            this.qvatxtWellKillDesPressure.Caption = "";
            this.qvatxtWellKillDesPressure.Location = new System.Drawing.Point(496, 3);
            this.qvatxtWellKillDesPressure.Margin1 = 12;
            this.qvatxtWellKillDesPressure.Margin2 = 72;
            this.qvatxtWellKillDesPressure.Name = "qvatxtWellKillDesPressure";
            this.qvatxtWellKillDesPressure.Size = new System.Drawing.Size(116, 24);
            this.qvatxtWellKillDesPressure.TabIndex = 3;
            //
            // qvalchkWellKill
            //
            this.qvalchkWellKill.Caption = "";
            this.qvalchkWellKill.Location = new System.Drawing.Point(302, 3);
            this.qvalchkWellKill.Name = "qvalchkWellKill";
            this.qvalchkWellKill.Size = new System.Drawing.Size(50, 18);
            this.qvalchkWellKill.TabIndex = 1;
            //
            // qvalcntHipps
            //
            this.qvalcntHipps.Controls.Add(this.lblHipps);
            this.qvalcntHipps.Controls.Add(this.qvaltxtHippsWeight);
            this.qvalcntHipps.Controls.Add(this.qvalchkHipps);
            this.qvalcntHipps.Location = new System.Drawing.Point(5, 59);
            this.qvalcntHipps.Name = "qvalcntHipps";
            this.qvalcntHipps.Size = new System.Drawing.Size(720, 27);
            this.qvalcntHipps.TabIndex = 0;
            this.qvalcntHipps.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
            this.qvalcntHipps.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            //
            // lblHipps
            //
            this.lblHipps.AutoSize = true;
            this.lblHipps.Location = new System.Drawing.Point(4, 3);
            this.lblHipps.Name = "lblHipps";
            this.lblHipps.Size = new System.Drawing.Size(39, 13);
            this.lblHipps.TabIndex = 0;
            this.lblHipps.Text = "HIPPS";
            //
            // qvaltxtHippsWeight
            //
            this.qvaltxtHippsWeight.Caption = "";
            this.qvaltxtHippsWeight.Location = new System.Drawing.Point(624, 3);
            this.qvaltxtHippsWeight.Margin1 = 15;
            this.qvaltxtHippsWeight.Margin2 = 75;
            this.qvaltxtHippsWeight.Name = "qvaltxtHippsWeight";
            this.qvaltxtHippsWeight.Size = new System.Drawing.Size(106, 24);
            this.qvaltxtHippsWeight.TabIndex = 3;
            //
            // qvalchkHipps
            //
            this.qvalchkHipps.Caption = "";
            this.qvalchkHipps.Location = new System.Drawing.Point(302, 3);
            this.qvalchkHipps.Name = "qvalchkHipps";
            this.qvalchkHipps.Size = new System.Drawing.Size(50, 18);
            this.qvalchkHipps.TabIndex = 1;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.qvalchkTestMultimeter);
            this.groupBox1.Controls.Add(this.qvalchkProdMultimeter);
            this.groupBox1.Location = new System.Drawing.Point(16, 242);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(738, 51);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Multiphase metering";
            //
            // qvalchkTestMultimeter
            //
            this.qvalchkTestMultimeter.Caption = "Test";
            this.qvalchkTestMultimeter.Location = new System.Drawing.Point(468, 19);
            this.qvalchkTestMultimeter.Name = "qvalchkTestMultimeter";
            this.qvalchkTestMultimeter.Size = new System.Drawing.Size(113, 24);
            this.qvalchkTestMultimeter.TabIndex = 1;
            //
            // qvalchkProdMultimeter
            //
            this.qvalchkProdMultimeter.Caption = "Production";
            this.qvalchkProdMultimeter.Location = new System.Drawing.Point(200, 19);
            this.qvalchkProdMultimeter.Name = "qvalchkProdMultimeter";
            this.qvalchkProdMultimeter.Size = new System.Drawing.Size(104, 24);
            this.qvalchkProdMultimeter.TabIndex = 0;
            //
            // mcGasLift
            //
            this.mcGasLift.Location = new System.Drawing.Point(5, 171);
            this.mcGasLift.MinimumSize = new System.Drawing.Size(720, 28);
            this.mcGasLift.Name = "mcGasLift";
            this.mcGasLift.Size = new System.Drawing.Size(720, 28);
            this.mcGasLift.TabIndex = 4;
            this.mcGasLift.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ManifoldControlValueChanged);
            this.mcGasLift.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.ManifoldControlLockStatusChanged);
            //
            // mcGasInjection
            //
            this.mcGasInjection.Location = new System.Drawing.Point(5, 143);
            this.mcGasInjection.MinimumSize = new System.Drawing.Size(720, 28);
            this.mcGasInjection.Name = "mcGasInjection";
            this.mcGasInjection.Size = new System.Drawing.Size(720, 28);
            this.mcGasInjection.TabIndex = 3;
            this.mcGasInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ManifoldControlValueChanged);
            this.mcGasInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.ManifoldControlLockStatusChanged);
            //
            // mcWaterInjection
            //
            this.mcWaterInjection.Location = new System.Drawing.Point(5, 115);
            this.mcWaterInjection.MinimumSize = new System.Drawing.Size(720, 28);
            this.mcWaterInjection.Name = "mcWaterInjection";
            this.mcWaterInjection.Size = new System.Drawing.Size(720, 28);
            this.mcWaterInjection.TabIndex = 2;
            this.mcWaterInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ManifoldControlValueChanged);
            this.mcWaterInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.ManifoldControlLockStatusChanged);
            //
            // mcTest
            //
            this.mcTest.Location = new System.Drawing.Point(5, 87);
            this.mcTest.MinimumSize = new System.Drawing.Size(720, 28);
            this.mcTest.Name = "mcTest";
            this.mcTest.Size = new System.Drawing.Size(720, 28);
            this.mcTest.TabIndex = 1;
            this.mcTest.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ManifoldControlValueChanged);
            this.mcTest.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.ManifoldControlLockStatusChanged);
            //
            // mcProduction
            //
            this.mcProduction.Location = new System.Drawing.Point(5, 59);
            this.mcProduction.MinimumSize = new System.Drawing.Size(720, 28);
            this.mcProduction.Name = "mcProduction";
            this.mcProduction.Size = new System.Drawing.Size(720, 28);
            this.mcProduction.TabIndex = 0;
            this.mcProduction.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ManifoldControlValueChanged);
            this.mcProduction.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.ManifoldControlLockStatusChanged);
            //
            // frmManifolding
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 449);
            this.Name = "frmManifolding";
            this.Text = "Manifolding";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.tabControlManifoldsAndAccessories.ResumeLayout(false);
            this.tabManifolds.ResumeLayout(false);
            this.gbManifolds.ResumeLayout(false);
            this.tabAccessories.ResumeLayout(false);
            this.gbPigging.ResumeLayout(false);
            this.qvalcntPigging.ResumeLayout(false);
            this.qvalcntPigging.PerformLayout();
            this.gbAccessories.ResumeLayout(false);
            this.qvalcntHydraulicPower.ResumeLayout(false);
            this.qvalcntHydraulicPower.PerformLayout();
            this.qvalcntControlPackage.ResumeLayout(false);
            this.qvalcntControlPackage.PerformLayout();
            this.qvalcntWellKill.ResumeLayout(false);
            this.qvalcntWellKill.PerformLayout();
            this.qvalcntHipps.ResumeLayout(false);
            this.qvalcntHipps.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		#endregion

		/// <summary>
		/// The form holds this reference for its whole lifetime. The bindings read their
		/// sub-components from it, and every change handler recalculates through it.
		/// </summary>
		private readonly Manifolding _manifolding;

		/// <summary>
		/// Edits one Manifolding sub-component within its parent field-development component. The
		/// Manifolding passed in is the one every control on the form binds to.
		/// </summary>
		public frmManifolding(Manifolding subComponent, QFieldDevComponent parentComponent)
            : base(subComponent, parentComponent) {
			// The designer controls must exist before they are bound. _manifolding must also be
			// set before InitializeQValueControls runs, because that method reads it.
			InitializeComponent();
			_manifolding = subComponent;
			InitializeQValueControls();
		}

		/// <summary>
		/// Each binding links a control to a QValue looked up by property name on a sub-component.
		/// A name that does not match a property shows up as a failure at this lookup, not later.
		/// </summary>
		private void InitializeQValueControls() {
			var oilCase = _manifolding.OilCase;
			// The production and test sub-components are kept in locals because the
			// multiphase-meter check boxes also bind to them further down.
			var manifoldingProd = _manifolding.GetSubComponent(Manifolding.ManifoldingSubType.Production);
            // For an oil case the production manifold shows the hydrocarbon liquid flow; otherwise
            // it shows the gas flow.
            mcProduction.FlowRateQValueName = oilCase ? "HCLiquidFlow" : "GasFlow";
			// The flow property name is set before Component. For example, when OilCase is false
			// the production row uses "GasFlow", the same name as the gas injection and gas lift
			// rows.
			mcProduction.Component = manifoldingProd;
			var manifoldingTest = _manifolding.GetSubComponent(Manifolding.ManifoldingSubType.Test);
			// The test manifold hides the inlet and flowrate columns. These flags are set before
			// Component is assigned, matching the order used for every other manifold row.
			mcTest.ShowNoOfInlets = false;
			mcTest.ShowFlowrate = false;
			mcTest.Component = manifoldingTest;
			var manifoldingWaterInjection = _manifolding.GetSubComponent(Manifolding.ManifoldingSubType.WaterInjection);
            // Water injection is the only manifold row bound to "WaterFlow".
            mcWaterInjection.FlowRateQValueName = "WaterFlow";
            mcWaterInjection.Component = manifoldingWaterInjection;
			var manifoldingGasInjection = _manifolding.GetSubComponent(Manifolding.ManifoldingSubType.GasInjection);
            mcGasInjection.FlowRateQValueName = "GasFlow";
            mcGasInjection.Component = manifoldingGasInjection;
            var manifoldingGasLift = _manifolding.GetSubComponent(Manifolding.ManifoldingSubType.GasLift);
            mcGasLift.FlowRateQValueName = "GasFlow";
            mcGasLift.Component = manifoldingGasLift;
            //
            // Hipps
            //
            var subCompHipps = (IRecalculable)_manifolding.GetSubComponent(Manifolding.ManifoldingSubType.Hipps);
			// Gives the row container the sub-component it synchronises with, so edits in this row
			// go to the HIPPS sub-component.
			qvalcntHipps.ComponentForSynchronisation = subCompHipps;
			// Casting the sub-component to IQTechnicalEngine exposes its Properties collection,
			// which is indexed by property name.
			var propHipps = ((IQTechnicalEngine)subCompHipps).Properties;
			qvalchkHipps.QValue = propHipps["Selected"];
			qvaltxtHippsWeight.QValue = propHipps["Weight"];
            //
            // Wellkill
            //
            var subCompWellKill = _manifolding.GetSubComponent(Manifolding.ManifoldingSubType.WellKill);            
            // Here the cast to IRecalculable happens when the container is assigned, rather than
            // when the sub-component is fetched as it is for HIPPS.
            qvalcntWellKill.ComponentForSynchronisation = (IRecalculable)subCompWellKill;
			var propWellKill = ((IQTechnicalEngine)subCompWellKill).Properties;
			qvalchkWellKill.QValue = propWellKill["Selected"];
            // Well kill is the only accessory row that also binds operating and design pressure.
            qvatxtWellKillOpPressure.QValue = propWellKill["OperatingPressure"];
            qvatxtWellKillDesPressure.QValue = propWellKill["DesignPressure"];
			qvatxtWellKillWeight.QValue = propWellKill["Weight"];
			//
			// Control
			//
			var subCompControl = _manifolding.GetSubComponent(Manifolding.ManifoldingSubType.ControlPackage);
			qvalcntControlPackage.ComponentForSynchronisation = (IRecalculable)subCompControl;
			var propControl = ((IQTechnicalEngine)subCompControl).Properties;
			qvalchkControl.QValue = propControl["Selected"];
			qvatxtControlWeight.QValue = propControl["Weight"];
			//
			// HPU
			//
			var subCompHPU = _manifolding.GetSubComponent(Manifolding.ManifoldingSubType.Hydraulic);
			qvalcntHydraulicPower.ComponentForSynchronisation = (IRecalculable)subCompHPU;
			var propHPU = ((IQTechnicalEngine)subCompHPU).Properties;
			qvalchkHPU.QValue = propHPU["Selected"];
			qvatxtHPUWeight.QValue = propHPU["Weight"];
			//
			// Additional
			//
			qvatxtWellBayCount.QValue = _manifolding.Properties["WellBayCount"];
			// The two totals come from Manifolding's own properties, so every recalculation
			// refreshes them.
			qvatxtManifoldsTotalWeight.QValue = _manifolding.Properties["ManifoldsWeight"];
			qvaltxtAccessoriesTotalWeight.QValue = _manifolding.Properties["AccessoriesWeight"];
			// Both multiphase-meter check boxes bind to flags on the production and test manifold
			// sub-components, not on Manifolding itself.
			qvalchkProdMultimeter.QValue = ((IQTechnicalEngine)manifoldingProd).Properties["MultiphaseMeterSelected"];
			qvalchkTestMultimeter.QValue = ((IQTechnicalEngine)manifoldingTest).Properties["MultiphaseMeterSelected"];
			//
			// Pigging
			//
			var subCompPigging = _manifolding.GetSubComponent(Manifolding.ManifoldingSubType.Pigging);
			// The pigging container receives a sub-component to synchronise with. Its events,
			// however, are not wired to this form's handlers in InitializeComponent.
			qvalcntPigging.ComponentForSynchronisation = (IRecalculable)subCompPigging;
			var propsPigging = ((IQTechnicalEngine)subCompPigging).Properties;
			// Pigging uses its own property names, "PiggingSelected" and "PiggingWeight", rather
			// than "Selected" and "Weight" like the other accessories.
			qvalchkPigging.QValue = propsPigging["PiggingSelected"];
			qvaltxtPiggingWeight.QValue = propsPigging["PiggingWeight"];

		}

        /// <summary>
        /// Every value change, from the main container, an accessory row or a manifold row,
        /// recalculates only this component. It then refreshes the displayed values, passing along
        /// the control that raised the change.
        /// </summary>
        private void qvalcntMain_ValueChanged(object sender, System.EventArgs e) {
			// Recalculation happens before the refresh so that the refreshed controls, including
			// the read-only totals, show the new results.
			_manifolding.CalculateMeOnly();
			// The cast requires the sender to be a QValueControl; any other sender throws.
			qvalcntMain.RefreshValues((QValueControl)sender);
		}

		/// <summary>
		/// A lock toggle is handled as a value change, so the totals follow the new lock state.
		/// </summary>
		private void qvalcntMain_LockStatusChanged(object sender, System.EventArgs e) {
			// EventArgs.Empty is passed because the value handler does not use its arguments.
			qvalcntMain_ValueChanged(sender, System.EventArgs.Empty);
			// Once a value is unlocked it is recomputed by the calculation above. It is re-read
			// here so the control shows the calculated value instead of the figure that was
			// previously locked.
			if(!((QValueControl)sender).QValue.IsLocked) {
				((QValueControl)sender).RefreshValue();
			}

		}

		/// <summary>
		/// Manifold rows take the same recalculation path as the other rows.
		/// </summary>
		private void ManifoldControlValueChanged(object sender, System.EventArgs e) {
			// The sender is passed on unchanged, so the refresh still receives the manifold
			// control that raised the event.
			qvalcntMain_ValueChanged(sender, e);
		}

		/// <summary>
		/// Manifold lock toggles go through the same recalculation and unlock refresh as the other
		/// rows.
		/// </summary>
		private void ManifoldControlLockStatusChanged(object sender, System.EventArgs e) {
			// The unlock check in the shared handler casts this sender to QValueControl.
			qvalcntMain_LockStatusChanged(sender, e);
		}
	}
}
