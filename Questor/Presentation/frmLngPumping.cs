/*
 * Presents one LNG pumping sub-component for editing, as three column groups: in-tank, LNG
 * processing feed and send-out pumps. Each text box is bound by a string key to an item in the
 * sub-component's Properties, and shares one row caption with the same row in the other groups.
 * The public constructor runs the designer layout, then positions the buttons, then binds the
 * values; that binding needs the fields assigned just before it. The pipeline button opens a
 * sizing dialog on the sub-component's export engine. On OK it saves the sizing, recalculates and
 * refreshes the controls. On any other result it restores a cloned copy of the engine's
 * properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Presentation
{
  /// <summary>
  /// Summary description for frmLngPumping.
  /// </summary>
  public class frmLngPumping : frmQValueSubComponentBase
	{
		/// <summary>
		/// Parent component; it is read only to test whether it implements
		/// IComponentExportPipeline.
		/// </summary>
		private QFieldDevComponent _ParentComponent;
		/// <summary>
		/// The sub-component being edited; the form reads and recalculates it.
		/// </summary>
		private LngPumping _LngPumping;
		/// <summary>
		/// The same instance as _LngPumping, typed so its Properties collection can be reached.
		/// </summary>
		private IQTechnicalEngine _LngPumpingTE;
    
    /// <summary>
    /// Stays false unless the parent implements IComponentExportPipeline; it is copied to the
    /// export engine on every initialisation.
    /// </summary>
    private bool _allowExportPipelineLengthEdit = false;
    
    #region QValueControls (designer code)

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// The five row labels sit at x 16, y 64 to 160. The group boxes start at y 16 and place their
    /// text boxes at y 48 to 144, so each box lines up with its label (16 + 48 = 64).
    /// </summary>
    private System.Windows.Forms.Label lblPumpDiffPressure;
    private System.Windows.Forms.Label lblTotalPumpPower;
    private System.Windows.Forms.Label lblNumberOfPumps;
    private System.Windows.Forms.Label lblDesignDutyPerPump;
    private SubComponentButton subcmdPipeline;
    private QValueTextBox qvaltxtPumpWeight_SendOut;
    private QValueTextBox qvaltxtDesignDutyPerPump_SendOut;
    private QValueTextBox qvaltxtNumberOfPumps_SendOut;
    private QValueTextBox qvaltxtTotalPumpPower_SendOut;
    private QValueTextBox qvaltxtPumpDiffPressure_SendOut;
    private QValueTextBox qvaltxtPumpWeight_LngProcessingFeed;
    private QValueTextBox qvaltxtDesignDutyPerPump_LngProcessingFeed;
    private QValueTextBox qvaltxtNumberOfPumps_LngProcessingFeed;
    private QValueTextBox qvaltxtTotalPumpPower_LngProcessingFeed;
    private QValueTextBox qvaltxtPumpDiffPressure_LngProcessingFeed;
    private QValueTextBox qvaltxtPumpWeight_InTank;
    private QValueTextBox qvaltxtDesignDutyPerPump_InTank;
    private QValueTextBox qvaltxtNumberOfPumps_InTank;
    private QValueTextBox qvaltxtTotalPumpPower_InTank;
    private QValueTextBox qvaltxtPumpDiffPressure_InTank;
    /// <summary>
    /// Each percent label sits at y 123, next to the design duty box at y 120, so the sign belongs
    /// to that row.
    /// </summary>
    private Label lblPercentInTank;
    private Label lblPercentLngProcessingFeed;
    private Label lblPercentSendOut;
    private GroupBox gbSendOut;
    private GroupBox gbNGLSendOut;
    private GroupBox gbInTank;
    private Label lblPumpWeight;

    #endregion

    /// <summary>
    /// Do not use. For WinForms designer.
    /// </summary>
    private frmLngPumping()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The designer-only constructor binds no component, so it calls only the layout steps.
            PositionCommandButtons();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public frmLngPumping(LngPumping SubComponent, QFieldDevComponent Component) : base((QFieldDevSubComponent)(SubComponent), Component)
		{
			InitializeComponent();

            // These fields must be set before InitializeQValueControls, which reads both of them.
            _ParentComponent = Component;
            _LngPumping = SubComponent;
            // The same object serves as domain sub-component and technical engine; its Properties
            // supply every value shown.
            _LngPumpingTE = SubComponent;
            // The container synchronises against the same LngPumping instance that later
            // recalculates, so RefreshValues shows its results.
            qvalcntMain.ComponentForSynchronisation = _LngPumping;
            // Placed after InitializeComponent because it reads the final form and button widths.
            PositionCommandButtons();
            // Binding happens last, once the synchronisation target and both fields exist.
            InitializeQValueControls();
		}

    /// <summary>
    /// The designer places cmdOK at x 648 and cmdCancel at x 728, past the 666-pixel client width,
    /// so this method recomputes both. For example, with Width 674 and 75-pixel buttons, Cancel
    /// goes to 674 - 75 - 12 = 587 and OK to 587 - 75 - 6 = 506.
    /// </summary>
    private void PositionCommandButtons()
    {
      // Right-aligns Cancel 12 pixels from the form edge and puts OK 6 pixels to its left,
      // overriding the designer locations.
      cmdCancel.Left = Width - cmdCancel.Width - 12;
      cmdOK.Left = cmdCancel.Left - cmdOK.Width - 6;
    }//PositionCommandButtons

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed members are released only when called from Dispose(); the base class
			// releases the rest in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

    #region Initialise QValue Controls

    /// <summary>
		/// Initializes the qvalue controls with the values from the Questor component.
		/// </summary>
		private void InitializeQValueControls()
		{
		  // Each key is a group prefix (InTank_, LngProcessingFeed_, SendOut_) followed by the
		  // quantity name. A text box gets the item itself, not a copy of its value.
		  QProperties properties = _LngPumpingTE.Properties;

		  // Set before the controls get their values so the base form recalculates this
		  // sub-component when they change.
		  base.ComponentForSynchronisation = (IRecalculable) _LngPumping;
		  
		  // InTank:
          qvaltxtPumpDiffPressure_InTank.QValue = properties.Items("InTank_PumpDifferentialPressure");
		  qvaltxtTotalPumpPower_InTank.QValue = properties.Items("InTank_TotalPumpPower");
		  qvaltxtNumberOfPumps_InTank.QValue = properties.Items("InTank_NumberOfPumps");
		  qvaltxtDesignDutyPerPump_InTank.QValue = properties.Items("InTank_DutyPerPump");
          qvaltxtPumpWeight_InTank.QValue = properties.Items("InTank_PumpWeight");

		  // LngProcessingFeed:
          qvaltxtPumpDiffPressure_LngProcessingFeed.QValue = properties.Items("LngProcessingFeed_PumpDifferentialPressure");
		  qvaltxtTotalPumpPower_LngProcessingFeed.QValue = properties.Items("LngProcessingFeed_TotalPumpPower");
		  qvaltxtNumberOfPumps_LngProcessingFeed.QValue = properties.Items("LngProcessingFeed_NumberOfPumps");
          qvaltxtDesignDutyPerPump_LngProcessingFeed.QValue = properties.Items("LngProcessingFeed_DutyPerPump");
          qvaltxtPumpWeight_LngProcessingFeed.QValue = properties.Items("LngProcessingFeed_PumpWeight");

          // Only show Percent character if relevant
          if (properties.Items("LngProcessingFeed_PumpDifferentialPressure").IsNull)
          {
            // The decision rests only on the processing-feed differential pressure. The in-tank
            // and send-out percent labels keep their designer visibility.
            lblPercentLngProcessingFeed.Visible = false;
          }
          else
          {
            lblPercentLngProcessingFeed.Visible = true;
          }
          
          // SendOut:          
          qvaltxtPumpDiffPressure_SendOut.QValue = properties.Items("SendOut_PumpDifferentialPressure");
		  qvaltxtTotalPumpPower_SendOut.QValue = properties.Items("SendOut_TotalPumpPower");
		  qvaltxtNumberOfPumps_SendOut.QValue = properties.Items("SendOut_NumberOfPumps");
		  qvaltxtDesignDutyPerPump_SendOut.QValue = properties.Items("SendOut_DutyPerPump");
          qvaltxtPumpWeight_SendOut.QValue = properties.Items("SendOut_PumpWeight");

		  // Size export pipeline:
          if (_ParentComponent is IComponentExportPipeline)
          {
            // The length is editable only when the parent reports that no export pipeline exists
            // for the argument 5; parents that are not IComponentExportPipeline keep the default
            // of false.
            _allowExportPipelineLengthEdit = ! (_ParentComponent as IComponentExportPipeline).ExportPipelineExists(5);
          }
          // Always pushed to the export engine, so the pipeline dialog opened later sees the same
          // flag as this form.
          _LngPumping.LngProductExport.AllowExportPipelineLengthEdit = _allowExportPipelineLengthEdit;

          // Differential pressures are shown read-only; the send-out one changes only through
          // pipeline sizing and recalculation.
          qvaltxtPumpDiffPressure_InTank.ReadOnly = true;
          qvaltxtPumpDiffPressure_LngProcessingFeed.ReadOnly = true;
          qvaltxtPumpDiffPressure_SendOut.ReadOnly = true;
		}//InitializeQValueControls

    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblPumpDiffPressure = new System.Windows.Forms.Label();
      this.lblTotalPumpPower = new System.Windows.Forms.Label();
      this.lblNumberOfPumps = new System.Windows.Forms.Label();
      this.lblDesignDutyPerPump = new System.Windows.Forms.Label();
      this.lblPumpWeight = new System.Windows.Forms.Label();
      this.gbSendOut = new System.Windows.Forms.GroupBox();
      this.lblPercentSendOut = new System.Windows.Forms.Label();
      this.subcmdPipeline = new RalnoTo.Questor.CoreUI.SubComponentButton();
      this.qvaltxtPumpWeight_SendOut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtDesignDutyPerPump_SendOut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtNumberOfPumps_SendOut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtTotalPumpPower_SendOut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtPumpDiffPressure_SendOut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.gbNGLSendOut = new System.Windows.Forms.GroupBox();
      this.lblPercentLngProcessingFeed = new System.Windows.Forms.Label();
      this.qvaltxtPumpWeight_LngProcessingFeed = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtDesignDutyPerPump_LngProcessingFeed = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtNumberOfPumps_LngProcessingFeed = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtTotalPumpPower_LngProcessingFeed = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtPumpDiffPressure_LngProcessingFeed = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.gbInTank = new System.Windows.Forms.GroupBox();
      this.lblPercentInTank = new System.Windows.Forms.Label();
      this.qvaltxtPumpDiffPressure_InTank = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtTotalPumpPower_InTank = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtPumpWeight_InTank = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtDesignDutyPerPump_InTank = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtNumberOfPumps_InTank = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      ((System.Windows.Forms.Control)(this.qvalcntMain)).SuspendLayout();
      ((System.Windows.Forms.Control)(this.pnlButtons)).SuspendLayout();
      ((System.Windows.Forms.Control)(this.gbSendOut)).SuspendLayout();
      ((System.Windows.Forms.Control)(this.gbNGLSendOut)).SuspendLayout();
      ((System.Windows.Forms.Control)(this.gbInTank)).SuspendLayout();
      ((System.Windows.Forms.Control)(this)).SuspendLayout();
      // 
      // qvalcntMain
      // 
      ((System.Windows.Forms.Control)(this.qvalcntMain)).Controls.Add((System.Windows.Forms.Control)(this.gbSendOut));
      ((System.Windows.Forms.Control)(this.qvalcntMain)).Controls.Add((System.Windows.Forms.Control)(this.gbNGLSendOut));
      ((System.Windows.Forms.Control)(this.qvalcntMain)).Controls.Add((System.Windows.Forms.Control)(this.gbInTank));
      ((System.Windows.Forms.Control)(this.qvalcntMain)).Controls.Add((System.Windows.Forms.Control)(this.lblPumpWeight));
      ((System.Windows.Forms.Control)(this.qvalcntMain)).Controls.Add((System.Windows.Forms.Control)(this.lblDesignDutyPerPump));
      ((System.Windows.Forms.Control)(this.qvalcntMain)).Controls.Add((System.Windows.Forms.Control)(this.lblNumberOfPumps));
      ((System.Windows.Forms.Control)(this.qvalcntMain)).Controls.Add((System.Windows.Forms.Control)(this.lblTotalPumpPower));
      ((System.Windows.Forms.Control)(this.qvalcntMain)).Controls.Add((System.Windows.Forms.Control)(this.lblPumpDiffPressure));
      ((System.Windows.Forms.Control)(this.qvalcntMain)).Name = "qvalcntMain";
      ((System.Windows.Forms.Control)(this.qvalcntMain)).Size = new System.Drawing.Size(666, 202);
      // 
      // pnlButtons
      // 
      ((RalnoTo.Questor.CoreUI.frmQuestorDialog)(this)).CancelButton = ((RalnoTo.Questor.CoreUI.frmQuestorDialog)(this)).cmdCancel;
      ((RalnoTo.Questor.CoreUI.frmQuestorDialog)(this)).OKButton = ((RalnoTo.Questor.CoreUI.frmQuestorDialog)(this)).cmdOK;
      ((System.Windows.Forms.Control)(this.pnlButtons)).Location = new System.Drawing.Point(0, 202);
      ((System.Windows.Forms.Control)(this.pnlButtons)).Name = "pnlButtons";
      ((System.Windows.Forms.Control)(this.pnlButtons)).Size = new System.Drawing.Size(666, 38);
      // 
      // cmdOK
      // 
      ((RalnoTo.Questor.CoreUI.frmQuestorDialog)(this)).cmdOK.Location = new System.Drawing.Point(648, 8);
      ((RalnoTo.Questor.CoreUI.frmQuestorDialog)(this)).cmdOK.Name = "cmdOK";
      // 
      // cmdCancel
      // 
      ((RalnoTo.Questor.CoreUI.frmQuestorDialog)(this)).cmdCancel.Location = new System.Drawing.Point(728, 8);
      ((RalnoTo.Questor.CoreUI.frmQuestorDialog)(this)).cmdCancel.Name = "cmdCancel";
      // 
      // lblPumpDiffPressure
      // 
      this.lblPumpDiffPressure.Location = new System.Drawing.Point(16, 64);
      this.lblPumpDiffPressure.Name = "lblPumpDiffPressure";
      this.lblPumpDiffPressure.Size = new System.Drawing.Size(151, 23);
      this.lblPumpDiffPressure.TabIndex = 1;
      this.lblPumpDiffPressure.Text = "Pump differential pressure";
      // 
      // lblTotalPumpPower
      // 
      this.lblTotalPumpPower.Location = new System.Drawing.Point(16, 88);
      this.lblTotalPumpPower.Name = "lblTotalPumpPower";
      this.lblTotalPumpPower.Size = new System.Drawing.Size(151, 23);
      this.lblTotalPumpPower.TabIndex = 2;
      this.lblTotalPumpPower.Text = "Total pump power";
      // 
      // lblNumberOfPumps
      // 
      this.lblNumberOfPumps.Location = new System.Drawing.Point(16, 112);
      this.lblNumberOfPumps.Name = "lblNumberOfPumps";
      this.lblNumberOfPumps.Size = new System.Drawing.Size(151, 23);
      this.lblNumberOfPumps.TabIndex = 3;
      this.lblNumberOfPumps.Text = "Number of pumps";
      // 
      // lblDesignDutyPerPump
      // 
      this.lblDesignDutyPerPump.Location = new System.Drawing.Point(16, 136);
      this.lblDesignDutyPerPump.Name = "lblDesignDutyPerPump";
      this.lblDesignDutyPerPump.Size = new System.Drawing.Size(151, 23);
      this.lblDesignDutyPerPump.TabIndex = 4;
      this.lblDesignDutyPerPump.Text = "Design duty / pump";
      // 
      // lblPumpWeight
      // 
      this.lblPumpWeight.Location = new System.Drawing.Point(16, 160);
      this.lblPumpWeight.Name = "lblPumpWeight";
      this.lblPumpWeight.Size = new System.Drawing.Size(151, 23);
      this.lblPumpWeight.TabIndex = 5;
      this.lblPumpWeight.Text = "Total pump weight";
      // 
      // gbSendOut
      // 
      this.gbSendOut.Controls.Add((System.Windows.Forms.Control)(this.lblPercentSendOut));
      this.gbSendOut.Controls.Add((System.Windows.Forms.Control)(this.subcmdPipeline));
      this.gbSendOut.Controls.Add((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_SendOut));
      this.gbSendOut.Controls.Add((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_SendOut));
      this.gbSendOut.Controls.Add((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_SendOut));
      this.gbSendOut.Controls.Add((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_SendOut));
      this.gbSendOut.Controls.Add((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_SendOut));
      this.gbSendOut.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.gbSendOut.Location = new System.Drawing.Point(496, 16);
      this.gbSendOut.Name = "gbSendOut";
      this.gbSendOut.Size = new System.Drawing.Size(156, 176);
      this.gbSendOut.TabIndex = 2;
      this.gbSendOut.TabStop = false;
      this.gbSendOut.Text = "Send out pumps";
      // 
      // lblPercentSendOut
      // 
      this.lblPercentSendOut.AutoSize = true;
      this.lblPercentSendOut.Location = new System.Drawing.Point(108, 123);
      this.lblPercentSendOut.Name = "lblPercentSendOut";
      this.lblPercentSendOut.Size = new System.Drawing.Size(14, 16);
      this.lblPercentSendOut.TabIndex = 10;
      this.lblPercentSendOut.Text = "%";
      // 
      // subcmdPipeline
      // 
      this.subcmdPipeline.Caption = "Size export pipeline";
      ((System.Windows.Forms.Control)(this.subcmdPipeline)).Location = new System.Drawing.Point(26, 20);
      ((System.Windows.Forms.Control)(this.subcmdPipeline)).Name = "subcmdPipeline";
      ((System.Windows.Forms.Control)(this.subcmdPipeline)).Size = new System.Drawing.Size(126, 20);
      ((System.Windows.Forms.Control)(this.subcmdPipeline)).TabIndex = 0;
      ((System.Windows.Forms.Control)(this.subcmdPipeline)).TabStop = false;
      this.subcmdPipeline.Click += new System.EventHandler(this.subcmdPipeline_Click);
      // 
      // qvaltxtPumpWeight_SendOut
      // 
      this.qvaltxtPumpWeight_SendOut.Caption = "";
      ((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_SendOut)).Location = new System.Drawing.Point(8, 144);
      this.qvaltxtPumpWeight_SendOut.Margin1 = 15;
      this.qvaltxtPumpWeight_SendOut.Margin2 = 95;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_SendOut)).Name = "qvaltxtPumpWeight_SendOut";
      ((RalnoTo.Questor.Presentation.QValueControls.QValueControl)(this.qvaltxtPumpWeight_SendOut)).QValue = null;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_SendOut)).Size = new System.Drawing.Size(140, 24);
      ((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_SendOut)).TabIndex = 5;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_SendOut)).TabStop = false;
      // 
      // qvaltxtDesignDutyPerPump_SendOut
      // 
      this.qvaltxtDesignDutyPerPump_SendOut.Caption = "";
      ((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_SendOut)).Location = new System.Drawing.Point(8, 120);
      this.qvaltxtDesignDutyPerPump_SendOut.Margin1 = 15;
      this.qvaltxtDesignDutyPerPump_SendOut.Margin2 = 95;
      ((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_SendOut)).Name = "qvaltxtDesignDutyPerPump_SendOut";
      ((RalnoTo.Questor.Presentation.QValueControls.QValueControl)(this.qvaltxtDesignDutyPerPump_SendOut)).QValue = null;
      ((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_SendOut)).Size = new System.Drawing.Size(140, 24);
      ((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_SendOut)).TabIndex = 4;
      ((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_SendOut)).TabStop = false;
      // 
      // qvaltxtNumberOfPumps_SendOut
      // 
      this.qvaltxtNumberOfPumps_SendOut.Caption = "";
      ((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_SendOut)).Location = new System.Drawing.Point(8, 96);
      this.qvaltxtNumberOfPumps_SendOut.Margin1 = 15;
      this.qvaltxtNumberOfPumps_SendOut.Margin2 = 95;
      ((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_SendOut)).Name = "qvaltxtNumberOfPumps_SendOut";
      ((RalnoTo.Questor.Presentation.QValueControls.QValueControl)(this.qvaltxtNumberOfPumps_SendOut)).QValue = null;
      ((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_SendOut)).Size = new System.Drawing.Size(140, 24);
      ((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_SendOut)).TabIndex = 3;
      ((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_SendOut)).TabStop = false;
      // 
      // qvaltxtTotalPumpPower_SendOut
      // 
      this.qvaltxtTotalPumpPower_SendOut.Caption = "";
      ((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_SendOut)).Location = new System.Drawing.Point(8, 72);
      this.qvaltxtTotalPumpPower_SendOut.Margin1 = 15;
      this.qvaltxtTotalPumpPower_SendOut.Margin2 = 95;
      ((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_SendOut)).Name = "qvaltxtTotalPumpPower_SendOut";
      ((RalnoTo.Questor.Presentation.QValueControls.QValueControl)(this.qvaltxtTotalPumpPower_SendOut)).QValue = null;
      ((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_SendOut)).Size = new System.Drawing.Size(140, 24);
      ((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_SendOut)).TabIndex = 2;
      ((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_SendOut)).TabStop = false;
      // 
      // qvaltxtPumpDiffPressure_SendOut
      // 
      this.qvaltxtPumpDiffPressure_SendOut.Caption = "";
      ((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_SendOut)).Location = new System.Drawing.Point(8, 48);
      this.qvaltxtPumpDiffPressure_SendOut.Margin1 = 15;
      this.qvaltxtPumpDiffPressure_SendOut.Margin2 = 95;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_SendOut)).Name = "qvaltxtPumpDiffPressure_SendOut";
      ((RalnoTo.Questor.Presentation.QValueControls.QValueControl)(this.qvaltxtPumpDiffPressure_SendOut)).QValue = null;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_SendOut)).Size = new System.Drawing.Size(140, 24);
      ((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_SendOut)).TabIndex = 1;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_SendOut)).TabStop = false;
      // 
      // gbNGLSendOut
      // 
      this.gbNGLSendOut.Controls.Add((System.Windows.Forms.Control)(this.lblPercentLngProcessingFeed));
      this.gbNGLSendOut.Controls.Add((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_LngProcessingFeed));
      this.gbNGLSendOut.Controls.Add((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_LngProcessingFeed));
      this.gbNGLSendOut.Controls.Add((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_LngProcessingFeed));
      this.gbNGLSendOut.Controls.Add((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_LngProcessingFeed));
      this.gbNGLSendOut.Controls.Add((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_LngProcessingFeed));
      this.gbNGLSendOut.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.gbNGLSendOut.Location = new System.Drawing.Point(328, 16);
      this.gbNGLSendOut.Name = "gbNGLSendOut";
      this.gbNGLSendOut.Size = new System.Drawing.Size(156, 176);
      this.gbNGLSendOut.TabIndex = 1;
      this.gbNGLSendOut.TabStop = false;
      this.gbNGLSendOut.Text = "LNG processing feed pumps";
      // 
      // lblPercentLngProcessingFeed
      // 
      this.lblPercentLngProcessingFeed.AutoSize = true;
      this.lblPercentLngProcessingFeed.Location = new System.Drawing.Point(108, 123);
      this.lblPercentLngProcessingFeed.Name = "lblPercentLngProcessingFeed";
      this.lblPercentLngProcessingFeed.Size = new System.Drawing.Size(14, 16);
      this.lblPercentLngProcessingFeed.TabIndex = 9;
      this.lblPercentLngProcessingFeed.Text = "%";
      // 
      // qvaltxtPumpWeight_LngProcessingFeed
      // 
      this.qvaltxtPumpWeight_LngProcessingFeed.Caption = "";
      ((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_LngProcessingFeed)).Location = new System.Drawing.Point(8, 144);
      this.qvaltxtPumpWeight_LngProcessingFeed.Margin1 = 15;
      this.qvaltxtPumpWeight_LngProcessingFeed.Margin2 = 95;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_LngProcessingFeed)).Name = "qvaltxtPumpWeight_LngProcessingFeed";
      ((RalnoTo.Questor.Presentation.QValueControls.QValueControl)(this.qvaltxtPumpWeight_LngProcessingFeed)).QValue = null;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_LngProcessingFeed)).Size = new System.Drawing.Size(140, 24);
      ((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_LngProcessingFeed)).TabIndex = 4;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_LngProcessingFeed)).TabStop = false;
      // 
      // qvaltxtDesignDutyPerPump_LngProcessingFeed
      // 
      this.qvaltxtDesignDutyPerPump_LngProcessingFeed.Caption = "";
      ((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_LngProcessingFeed)).Location = new System.Drawing.Point(8, 120);
      this.qvaltxtDesignDutyPerPump_LngProcessingFeed.Margin1 = 15;
      this.qvaltxtDesignDutyPerPump_LngProcessingFeed.Margin2 = 95;
      ((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_LngProcessingFeed)).Name = "qvaltxtDesignDutyPerPump_LngProcessingFeed";
      ((RalnoTo.Questor.Presentation.QValueControls.QValueControl)(this.qvaltxtDesignDutyPerPump_LngProcessingFeed)).QValue = null;
      ((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_LngProcessingFeed)).Size = new System.Drawing.Size(140, 24);
      ((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_LngProcessingFeed)).TabIndex = 3;
      ((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_LngProcessingFeed)).TabStop = false;
      // 
      // qvaltxtNumberOfPumps_LngProcessingFeed
      // 
      this.qvaltxtNumberOfPumps_LngProcessingFeed.Caption = "";
      ((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_LngProcessingFeed)).Location = new System.Drawing.Point(8, 96);
      this.qvaltxtNumberOfPumps_LngProcessingFeed.Margin1 = 15;
      this.qvaltxtNumberOfPumps_LngProcessingFeed.Margin2 = 95;
      ((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_LngProcessingFeed)).Name = "qvaltxtNumberOfPumps_LngProcessingFeed";
      ((RalnoTo.Questor.Presentation.QValueControls.QValueControl)(this.qvaltxtNumberOfPumps_LngProcessingFeed)).QValue = null;
      ((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_LngProcessingFeed)).Size = new System.Drawing.Size(140, 24);
      ((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_LngProcessingFeed)).TabIndex = 2;
      ((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_LngProcessingFeed)).TabStop = false;
      // 
      // qvaltxtTotalPumpPower_LngProcessingFeed
      // 
      this.qvaltxtTotalPumpPower_LngProcessingFeed.Caption = "";
      ((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_LngProcessingFeed)).Location = new System.Drawing.Point(8, 72);
      this.qvaltxtTotalPumpPower_LngProcessingFeed.Margin1 = 15;
      this.qvaltxtTotalPumpPower_LngProcessingFeed.Margin2 = 95;
      ((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_LngProcessingFeed)).Name = "qvaltxtTotalPumpPower_LngProcessingFeed";
      ((RalnoTo.Questor.Presentation.QValueControls.QValueControl)(this.qvaltxtTotalPumpPower_LngProcessingFeed)).QValue = null;
      ((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_LngProcessingFeed)).Size = new System.Drawing.Size(140, 24);
      ((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_LngProcessingFeed)).TabIndex = 1;
      ((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_LngProcessingFeed)).TabStop = false;
      // 
      // qvaltxtPumpDiffPressure_LngProcessingFeed
      // 
      this.qvaltxtPumpDiffPressure_LngProcessingFeed.Caption = "";
      ((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_LngProcessingFeed)).Location = new System.Drawing.Point(8, 48);
      this.qvaltxtPumpDiffPressure_LngProcessingFeed.Margin1 = 15;
      this.qvaltxtPumpDiffPressure_LngProcessingFeed.Margin2 = 95;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_LngProcessingFeed)).Name = "qvaltxtPumpDiffPressure_LngProcessingFeed";
      ((RalnoTo.Questor.Presentation.QValueControls.QValueControl)(this.qvaltxtPumpDiffPressure_LngProcessingFeed)).QValue = null;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_LngProcessingFeed)).Size = new System.Drawing.Size(140, 24);
      ((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_LngProcessingFeed)).TabIndex = 0;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_LngProcessingFeed)).TabStop = false;
      // 
      // gbInTank
      // 
      this.gbInTank.Controls.Add((System.Windows.Forms.Control)(this.lblPercentInTank));
      this.gbInTank.Controls.Add((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_InTank));
      this.gbInTank.Controls.Add((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_InTank));
      this.gbInTank.Controls.Add((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_InTank));
      this.gbInTank.Controls.Add((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_InTank));
      this.gbInTank.Controls.Add((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_InTank));
      this.gbInTank.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.gbInTank.Location = new System.Drawing.Point(160, 16);
      this.gbInTank.Name = "gbInTank";
      this.gbInTank.Size = new System.Drawing.Size(156, 176);
      this.gbInTank.TabIndex = 0;
      this.gbInTank.TabStop = false;
      this.gbInTank.Text = "In-tank pumps per tank";
      // 
      // lblPercentInTank
      // 
      this.lblPercentInTank.AutoSize = true;
      this.lblPercentInTank.Location = new System.Drawing.Point(108, 123);
      this.lblPercentInTank.Name = "lblPercentInTank";
      this.lblPercentInTank.Size = new System.Drawing.Size(14, 16);
      this.lblPercentInTank.TabIndex = 8;
      this.lblPercentInTank.Text = "%";
      // 
      // qvaltxtPumpDiffPressure_InTank
      // 
      this.qvaltxtPumpDiffPressure_InTank.Caption = "";
      ((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_InTank)).Location = new System.Drawing.Point(8, 48);
      this.qvaltxtPumpDiffPressure_InTank.Margin1 = 15;
      this.qvaltxtPumpDiffPressure_InTank.Margin2 = 95;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_InTank)).Name = "qvaltxtPumpDiffPressure_InTank";
      ((RalnoTo.Questor.Presentation.QValueControls.QValueControl)(this.qvaltxtPumpDiffPressure_InTank)).QValue = null;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_InTank)).Size = new System.Drawing.Size(140, 24);
      ((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_InTank)).TabIndex = 0;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpDiffPressure_InTank)).TabStop = false;
      // 
      // qvaltxtTotalPumpPower_InTank
      // 
      this.qvaltxtTotalPumpPower_InTank.Caption = "";
      ((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_InTank)).Location = new System.Drawing.Point(8, 72);
      this.qvaltxtTotalPumpPower_InTank.Margin1 = 15;
      this.qvaltxtTotalPumpPower_InTank.Margin2 = 95;
      ((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_InTank)).Name = "qvaltxtTotalPumpPower_InTank";
      ((RalnoTo.Questor.Presentation.QValueControls.QValueControl)(this.qvaltxtTotalPumpPower_InTank)).QValue = null;
      ((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_InTank)).Size = new System.Drawing.Size(140, 24);
      ((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_InTank)).TabIndex = 1;
      ((System.Windows.Forms.Control)(this.qvaltxtTotalPumpPower_InTank)).TabStop = false;
      // 
      // qvaltxtPumpWeight_InTank
      // 
      this.qvaltxtPumpWeight_InTank.Caption = "";
      ((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_InTank)).Location = new System.Drawing.Point(8, 144);
      this.qvaltxtPumpWeight_InTank.Margin1 = 15;
      this.qvaltxtPumpWeight_InTank.Margin2 = 95;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_InTank)).Name = "qvaltxtPumpWeight_InTank";
      ((RalnoTo.Questor.Presentation.QValueControls.QValueControl)(this.qvaltxtPumpWeight_InTank)).QValue = null;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_InTank)).Size = new System.Drawing.Size(140, 24);
      ((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_InTank)).TabIndex = 4;
      ((System.Windows.Forms.Control)(this.qvaltxtPumpWeight_InTank)).TabStop = false;
      // 
      // qvaltxtDesignDutyPerPump_InTank
      // 
      this.qvaltxtDesignDutyPerPump_InTank.Caption = "";
      ((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_InTank)).Location = new System.Drawing.Point(8, 120);
      this.qvaltxtDesignDutyPerPump_InTank.Margin1 = 15;
      this.qvaltxtDesignDutyPerPump_InTank.Margin2 = 95;
      ((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_InTank)).Name = "qvaltxtDesignDutyPerPump_InTank";
      ((RalnoTo.Questor.Presentation.QValueControls.QValueControl)(this.qvaltxtDesignDutyPerPump_InTank)).QValue = null;
      ((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_InTank)).Size = new System.Drawing.Size(140, 24);
      ((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_InTank)).TabIndex = 3;
      ((System.Windows.Forms.Control)(this.qvaltxtDesignDutyPerPump_InTank)).TabStop = false;
      // 
      // qvaltxtNumberOfPumps_InTank
      // 
      this.qvaltxtNumberOfPumps_InTank.Caption = "";
      ((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_InTank)).Location = new System.Drawing.Point(8, 96);
      this.qvaltxtNumberOfPumps_InTank.Margin1 = 15;
      this.qvaltxtNumberOfPumps_InTank.Margin2 = 95;
      ((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_InTank)).Name = "qvaltxtNumberOfPumps_InTank";
      ((RalnoTo.Questor.Presentation.QValueControls.QValueControl)(this.qvaltxtNumberOfPumps_InTank)).QValue = null;
      ((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_InTank)).Size = new System.Drawing.Size(140, 24);
      ((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_InTank)).TabIndex = 2;
      ((System.Windows.Forms.Control)(this.qvaltxtNumberOfPumps_InTank)).TabStop = false;
      // 
      // frmLngPumping
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      ((System.Windows.Forms.Form)(this)).ClientSize = new System.Drawing.Size(666, 240);
      ((System.Windows.Forms.Form)(this)).Name = "frmLngPumping";
      ((System.Windows.Forms.Control)(this)).Text = "LNG pumping";
      ((System.Windows.Forms.Control)(this.qvalcntMain)).ResumeLayout(false);
      ((System.Windows.Forms.Control)(this.pnlButtons)).ResumeLayout(false);
      ((System.Windows.Forms.Control)(this.gbSendOut)).ResumeLayout(false);
      ((System.Windows.Forms.Control)(this.gbNGLSendOut)).ResumeLayout(false);
      ((System.Windows.Forms.Control)(this.gbInTank)).ResumeLayout(false);
      ((System.Windows.Forms.Control)(this)).ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Opens pipeline sizing for the send-out pumps. Only an OK result feeds back into the pump
    /// values; any other result leaves the engine as it was before the click.
    /// </summary>
    private void subcmdPipeline_Click(object sender, EventArgs e)
    {
      // Works on the pumping sub-component's own export engine, so saving changes this form's data
      // directly.
      LngPumpingProductExport engine = ((LngPumping) _LngPumping).LngProductExport;
      // The pipeline object wraps the export engine. Its edits take effect only through Save on
      // the OK path.
      LngPumpingProductExport.LngPumpingProductExportPipeline lngPipeline = new LngPumpingProductExport.LngPumpingProductExportPipeline(engine);
      // Snapshot of the export engine's properties, taken before the pipeline dialog can edit
      // them; Cancel puts this copy back so nothing the dialog changed survives.
      QProperties originalProperties = (QProperties) ((IQTechnicalEngine) engine).Properties.Clone();
      
      // The using block disposes the dialog after either branch has run.
      using (frmLngPipelineDetail frm= new frmLngPipelineDetail(engine, lngPipeline))
      {
        if (frm.ShowDialog(this) == DialogResult.OK)
        {
          // Only an OK result saves the pipeline; this must happen before the recalculation so it
          // works from the new sizing.
          lngPipeline.Save();

          // The send-out differential pressure is passed to Recalculate as the changed value, so
          // the pumps are recalculated from it after the pipeline sizing is saved.
          QValue dp = ((IQTechnicalEngine)_LngPumping).Properties["SendOut_PumpDifferentialPressure"];
          // Recalculate runs on the sub-component, not on the export engine, so the pump values
          // shown in all three groups can change.
          _LngPumping.Recalculate(dp);
          
          // Recalculate updates the component, not the controls; without this refresh the text
          // boxes keep showing the pre-sizing values.
          qvalcntMain.RefreshValues();
        }
        else /* Revert to original State */
        {
          ((IQTechnicalEngine)engine).Properties = originalProperties;
        }
      }//using
    }//subcmdPipeline_Click

  }//frmLngPumping

}
