/*
 * A Windows Forms dialog for the product export stage of an LNG pumping component: the constructor
 * stores the export subcomponent and its owning component, builds the layout, and makes the export
 * stage the object the base form synchronises with. An export rate box sits above an "Export
 * equipment" group holding pump and weight value boxes. A button opens a pipeline detail dialog
 * and saves its helper object only on OK. Unlocking any value triggers a recalculation of the
 * export stage, after which the controls are initialised again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.Core;

using RalnoTo.Questor.Domain.Component;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for frmLngProductExport.
	/// </summary>
	public class frmLngProductExport : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
    {
        private QValueTextBox qvaltxtExportRate;
        private System.Windows.Forms.GroupBox grpExportEquipment;
        private System.Windows.Forms.GroupBox grpSeparatorTotal;
        private SubComponentButton subcmdPipeline;
        private QValueTextBox qvaltxtPumpDifferentialPressure;
        private QValueTextBox qvaltxtTotalPumpPower;
        private QValueTextBox qvaltxtTraining;
        /// <summary>
        /// Narrower than its siblings (228 against 288) so that lblSparingUnit, placed at x 236,
        /// can show the "%" unit beside the box.
        /// </summary>
        private QValueTextBox qvaltxtSparing;
        private QValueTextBox qvaltxtPumpWeight;
        private QValueTextBox qvaltxtMeteringWeight;
        private QValueTextBox qvaltxtTotalWeight;
        private System.Windows.Forms.Label lblSparingUnit;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

        /// <summary>
        /// Each pair of fields holds the same object twice: once as its concrete type and once
        /// through IQTechnicalEngine, which is the view InitializeQValueControls reads properties
        /// from.
        /// </summary>
        private LngPumping _LngPumping;
        private IQTechnicalEngine _LngPumpingTE;
        private LngPumpingProductExport _LngPumpingProductExport;
        private IQTechnicalEngine _LngPumpingProductExportTE;

        /// <summary>
        /// Parameterless constructor is kept only so the Windows Forms designer can build the form;
        /// it binds no subcomponent, so the form is not usable at run time from this path.
        /// </summary>
        private frmLngProductExport()
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// InitializeComponent has to run first because it creates the value controls, and
        /// InitializeQValueControls has to run last because it reads the fields assigned in
        /// between.
        /// </summary>
        public frmLngProductExport(LngPumpingProductExport SubComponent, QFieldDevComponent Component)
            : base(SubComponent, Component)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _LngPumpingProductExport = SubComponent;
            _LngPumpingProductExportTE = _LngPumpingProductExport;

            // The cast throws InvalidCastException if the owning component is not an LngPumping.
            _LngPumping = (LngPumping)Component;
            _LngPumpingTE = _LngPumping;

            // Synchronisation is tied to the export stage rather than to the parent pumping
            // component.
            this.ComponentForSynchronisation = _LngPumpingProductExport;

            // If this ran before _LngPumpingProductExportTE was assigned, reading its Properties
            // would throw a NullReferenceException.
            this.InitializeQValueControls();
        }
        
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, the call comes from finalization, so only the base class is
			// called and the designer container is left alone.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
        #region QValueControls init
		/// <summary>
		/// Set up Control Properties
		/// </summary>
		private void InitializeQValueControls()
		{
            // Properties are read from the export stage, not from the parent pumping component.
            QProperties p = _LngPumpingProductExportTE.Properties;
        }
        #endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.qvaltxtExportRate = new QValueTextBox();
            this.grpExportEquipment = new System.Windows.Forms.GroupBox();
            this.grpSeparatorTotal = new System.Windows.Forms.GroupBox();
            this.subcmdPipeline = new SubComponentButton();
            this.qvaltxtPumpDifferentialPressure = new QValueTextBox();
            this.qvaltxtTotalPumpPower = new QValueTextBox();
            this.qvaltxtTraining = new QValueTextBox();
            this.qvaltxtSparing = new QValueTextBox();
            this.qvaltxtPumpWeight = new QValueTextBox();
            this.qvaltxtMeteringWeight = new QValueTextBox();
            this.qvaltxtTotalWeight = new QValueTextBox();
            this.lblSparingUnit = new System.Windows.Forms.Label();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpExportEquipment.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.qvaltxtExportRate);
            this.qvalcntMain.Controls.Add(this.grpExportEquipment);
            this.qvalcntMain.Name = "qvalcntMain";
            this.qvalcntMain.Size = new System.Drawing.Size(322, 290);
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            //
            // pnlButtons
            //
            this.pnlButtons.Location = new System.Drawing.Point(0, 290);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size (322, 38);
            this.cmdOK.Location = new System.Drawing.Point(158, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdCancel.Location = new System.Drawing.Point(238, 8);
            this.cmdCancel.Name = "cmdCancel";
            // 
            // qvaltxtExportRate
            // 
            this.qvaltxtExportRate.Caption = "Export rate";
            this.qvaltxtExportRate.Location = new System.Drawing.Point(18, 8);
            this.qvaltxtExportRate.Margin1 = 150;
            this.qvaltxtExportRate.Margin2 = 225;
            this.qvaltxtExportRate.Name = "qvaltxtExportRate";
            this.qvaltxtExportRate.QValue = null;
            this.qvaltxtExportRate.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtExportRate.TabIndex = 7;
            this.qvaltxtExportRate.TabStop = false;
            // 
            // grpExportEquipment
            // 
            this.grpExportEquipment.Controls.Add(this.grpSeparatorTotal);
            this.grpExportEquipment.Controls.Add(this.subcmdPipeline);
            this.grpExportEquipment.Controls.Add(this.qvaltxtPumpDifferentialPressure);
            this.grpExportEquipment.Controls.Add(this.qvaltxtTotalPumpPower);
            this.grpExportEquipment.Controls.Add(this.qvaltxtTraining);
            this.grpExportEquipment.Controls.Add(this.qvaltxtSparing);
            this.grpExportEquipment.Controls.Add(this.qvaltxtPumpWeight);
            this.grpExportEquipment.Controls.Add(this.qvaltxtMeteringWeight);
            this.grpExportEquipment.Controls.Add(this.qvaltxtTotalWeight);
            this.grpExportEquipment.Controls.Add(this.lblSparingUnit);
            this.grpExportEquipment.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpExportEquipment.Location = new System.Drawing.Point(10, 40);
            this.grpExportEquipment.Name = "grpExportEquipment";
            this.grpExportEquipment.Size = new System.Drawing.Size(304, 240);
            this.grpExportEquipment.TabIndex = 8;
            this.grpExportEquipment.TabStop = false;
            this.grpExportEquipment.Text = "Export equipment";
            // 
            // grpSeparatorTotal
            // 
            this.grpSeparatorTotal.Location = new System.Drawing.Point(8, 192);
            this.grpSeparatorTotal.Name = "grpSeparatorTotal";
            this.grpSeparatorTotal.Size = new System.Drawing.Size(288, 8);
            this.grpSeparatorTotal.TabIndex = 8;
            this.grpSeparatorTotal.TabStop = false;
            // 
            // subcmdPipeline
            // 
            this.subcmdPipeline.Caption = "Size export pipeline";
            this.subcmdPipeline.Location = new System.Drawing.Point(160, 20);
            this.subcmdPipeline.Name = "subcmdPipeline";
            this.subcmdPipeline.Size = new System.Drawing.Size(136, 20);
            this.subcmdPipeline.TabIndex = 0;
            this.subcmdPipeline.Click += new EventHandler(this.subcmdPipeline_Click);
            // 
            // qvaltxtPumpDifferentialPressure
            // 
            this.qvaltxtPumpDifferentialPressure.Caption = "Pump differential pressure";
            this.qvaltxtPumpDifferentialPressure.Location = new System.Drawing.Point(8, 44);
            this.qvaltxtPumpDifferentialPressure.Margin1 = 150;
            this.qvaltxtPumpDifferentialPressure.Margin2 = 225;
            this.qvaltxtPumpDifferentialPressure.Name = "qvaltxtPumpDifferentialPressure";
            this.qvaltxtPumpDifferentialPressure.QValue = null;
            this.qvaltxtPumpDifferentialPressure.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtPumpDifferentialPressure.TabIndex = 1;
            this.qvaltxtPumpDifferentialPressure.TabStop = false;
            // 
            // qvaltxtTotalPumpPower
            // 
            this.qvaltxtTotalPumpPower.Caption = "Total pump power";
            this.qvaltxtTotalPumpPower.Location = new System.Drawing.Point(8, 68);
            this.qvaltxtTotalPumpPower.Margin1 = 150;
            this.qvaltxtTotalPumpPower.Margin2 = 225;
            this.qvaltxtTotalPumpPower.Name = "qvaltxtTotalPumpPower";
            this.qvaltxtTotalPumpPower.QValue = null;
            this.qvaltxtTotalPumpPower.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtTotalPumpPower.TabIndex = 2;
            this.qvaltxtTotalPumpPower.TabStop = false;
            // 
            // qvaltxtTraining
            // 
            this.qvaltxtTraining.Caption = "Number of pumps";
            this.qvaltxtTraining.Location = new System.Drawing.Point(8, 92);
            this.qvaltxtTraining.Margin1 = 150;
            this.qvaltxtTraining.Margin2 = 225;
            this.qvaltxtTraining.Name = "qvaltxtTraining";
            this.qvaltxtTraining.QValue = null;
            this.qvaltxtTraining.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtTraining.TabIndex = 3;
            this.qvaltxtTraining.TabStop = false;
            // 
            // qvaltxtSparing
            // 
            this.qvaltxtSparing.Caption = "Capacity/pump";
            this.qvaltxtSparing.Location = new System.Drawing.Point(8, 116);
            this.qvaltxtSparing.Margin1 = 150;
            this.qvaltxtSparing.Margin2 = 225;
            this.qvaltxtSparing.Name = "qvaltxtSparing";
            this.qvaltxtSparing.QValue = null;
            this.qvaltxtSparing.Size = new System.Drawing.Size(228, 24);
            this.qvaltxtSparing.TabIndex = 4;
            this.qvaltxtSparing.TabStop = false;
            // 
            // qvaltxtPumpWeight
            // 
            this.qvaltxtPumpWeight.Caption = "Pump weight";
            this.qvaltxtPumpWeight.Location = new System.Drawing.Point(8, 140);
            this.qvaltxtPumpWeight.Margin1 = 150;
            this.qvaltxtPumpWeight.Margin2 = 225;
            this.qvaltxtPumpWeight.Name = "qvaltxtPumpWeight";
            this.qvaltxtPumpWeight.QValue = null;
            this.qvaltxtPumpWeight.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtPumpWeight.TabIndex = 6;
            this.qvaltxtPumpWeight.TabStop = false;
            // 
            // qvaltxtMeteringWeight
            // 
            this.qvaltxtMeteringWeight.Caption = "Metering weight";
            this.qvaltxtMeteringWeight.Location = new System.Drawing.Point(8, 164);
            this.qvaltxtMeteringWeight.Margin1 = 150;
            this.qvaltxtMeteringWeight.Margin2 = 225;
            this.qvaltxtMeteringWeight.Name = "qvaltxtMeteringWeight";
            this.qvaltxtMeteringWeight.QValue = null;
            this.qvaltxtMeteringWeight.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtMeteringWeight.TabIndex = 7;
            this.qvaltxtMeteringWeight.TabStop = false;
            // 
            // qvaltxtTotalWeight
            // 
            this.qvaltxtTotalWeight.Caption = "Total weight";
            this.qvaltxtTotalWeight.Location = new System.Drawing.Point(8, 208);
            this.qvaltxtTotalWeight.Margin1 = 150;
            this.qvaltxtTotalWeight.Margin2 = 225;
            this.qvaltxtTotalWeight.Name = "qvaltxtTotalWeight";
            this.qvaltxtTotalWeight.QValue = null;
            this.qvaltxtTotalWeight.ReadOnly = true;
            this.qvaltxtTotalWeight.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtTotalWeight.TabIndex = 9;
            this.qvaltxtTotalWeight.TabStop = false;
            // 
            // lblSparingUnit
            // 
            this.lblSparingUnit.Location = new System.Drawing.Point(236, 120);
            this.lblSparingUnit.Name = "lblSparingUnit";
            this.lblSparingUnit.Size = new System.Drawing.Size(20, 16);
            this.lblSparingUnit.TabIndex = 5;
            this.lblSparingUnit.Text = "%";
            // 
            // frmLngProductExport
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(322, 328);
            this.Name = "frmLngProductExport";
            this.Text = "LNG export";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpExportEquipment.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion

        private void subcmdPipeline_Click(object sender, EventArgs e)
        {
            // A new helper is built on every click, so edits made in a dialog that was cancelled
            // are not carried into the next one.
            LngPumpingProductExport.LngPumpingProductExportPipeline IL = new LngPumpingProductExport.LngPumpingProductExportPipeline(_LngPumpingProductExport);

            // The using block disposes the dialog once it closes, because a form shown with
            // ShowDialog is hidden rather than disposed.
            using (RalnoTo.Questor.Presentation.frmLngPipelineDetail F = new frmLngPipelineDetail(_LngPumpingProductExport, IL))
            {
                if (F.ShowDialog(this) == DialogResult.OK)
                {
                    // The pipeline sizing is saved only when the detail dialog returns OK; on
                    // Cancel the helper object is dropped unsaved.
                    IL.Save();
                    // Refresh follows the save so values that depend on the pipeline show the
                    // stored result.
                    this.qvalcntMain.RefreshValues();
                }
            }
        }

        /// <summary>
        /// Wired to qvalcntMain.LockStatusChanged in InitializeComponent.
        /// </summary>
        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            // The as cast yields null instead of throwing when the sender is some other type.
            QValueControl LockChanged = sender as QValueControl;

            // Only QValueControl senders are handled; lock changes raised by any other sender are
            // ignored.
            if (LockChanged != null) 
            {
                // Recalculation runs only when a value is unlocked; locking keeps the user's entry
                // as it stands.
                if (!LockChanged.QValue.IsLocked) 
                {
                    // Recalculates this export stage alone, not the whole pumping component.
                    _LngPumpingProductExport.CalculateMeOnly();
                    // Controls are re-initialised after the recalculation so they read the newly
                    // computed property values.
                    this.InitializeQValueControls();
                }
            }
        }

    }
}
