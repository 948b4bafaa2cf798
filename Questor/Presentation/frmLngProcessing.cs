/*
 * Dialog that edits an LNG processing sub-component as a flow sheet of four process controls and
 * eight numbered stream buttons, all bound to the process container the sub-component exposes. The
 * public constructor builds the controls, places OK/Cancel, then binds each process and stream
 * control before a first refresh. When a process control raises LngProcessChanged, the component
 * is recalculated, the deethaniser and stabiliser streams are rebound, every process and stream
 * control is refreshed and the status bar messages are reloaded. Clicking a stream button opens a
 * modal editor for that stream.
 */
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Presentation.QValueControls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Form to edit LNG processing top level sub component
    /// </summary>
    internal class frmLngProcessing : frmQValueSubComponentBase
    {
        #region 1. C#/.Net - "Component Designer Generated Code" (required for Windows Forms Designer support)
        #region 1.1 Form Control Variables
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
			// Only managed components are released on an explicit dispose; the base form always
			// gets the call.
			if( disposing )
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
        /// <summary>
        /// The sub-component being edited; every binding and recalculation in this form goes
        /// through it, cast to the interface each step needs.
        /// </summary>
        private LngProcessing _LngProcessing;
        private IQTechnicalEngine _LngProcessingTE;
		#endregion
		#region 2.2 Constructors
		/// <summary>
		/// The parameterless path builds the layout without binding any data, so _LngProcessing
		/// stays null here.
		/// </summary>
		private frmLngProcessing()
		{
            InitializeComponent();
            PositionCommandButtons();
		}

        public frmLngProcessing(LngProcessing SubComponent, QFieldDevComponent Component)
			: base((QFieldDevSubComponent)SubComponent, Component)
		{
            // Controls must exist before they are positioned and bound, so this call comes first.
            InitializeComponent();
			// hold data we edit
            _LngProcessing = SubComponent;
            _LngProcessingTE = SubComponent as IQTechnicalEngine;
            PositionCommandButtons();
            // Binding runs after the edited sub-component is stored, because
            // InitializeQValueControls casts _LngProcessing.
            InitializeQValueControls();
		}
		#endregion
		#region 2.3 Methods
        private void InitializeQValueControls()
        {
            // The cast throws InvalidCastException if the sub-component does not implement
            // ILngProcessContainer.
            ILngProcessContainer LngProcessContainer = (ILngProcessContainer)_LngProcessing;

            // initialize nitrogen injection
            lngprocNitrogenInjection.ProcessContainer = LngProcessContainer;
            lngprocNitrogenInjection.ProcessType = LngProcessing.LngProcessingSubComponent.ProcessNitrogenInjection;
            // Both stream buttons of a process share that process's stream container and differ
            // only by StreamId, so one container serves buttons 1 and 2.
            ILngStreamContainer LngStreamContainer = (ILngStreamContainer)LngProcessContainer.GetProcess(LngProcessing.LngProcessingSubComponent.ProcessNitrogenInjection);
            lngstm1.StreamContainer = LngStreamContainer;
            lngstm1.StreamId = "Inlet stream";
            lngstm2.StreamContainer = LngStreamContainer;
            lngstm2.StreamId = "Outlet stream";

            // initialize demethaniser
            lngprocDemethaniser.ProcessContainer = LngProcessContainer;
            lngprocDemethaniser.ProcessType = LngProcessing.LngProcessingSubComponent.ProcessDemethaniser;
            LngStreamContainer = (ILngStreamContainer)LngProcessContainer.GetProcess(LngProcessing.LngProcessingSubComponent.ProcessDemethaniser);
            lngstm3.StreamContainer = LngStreamContainer;
            lngstm3.StreamId = "Sales stream";
            lngstm4.StreamContainer = LngStreamContainer;
            lngstm4.StreamId = "NGL stream";
            // initialize deethaniser
            lngprocDeethaniser.ProcessContainer = LngProcessContainer;
            // Deethaniser and stabiliser streams are bound in UpdateDynamicProcesses instead of
            // here, so they can be rebound after every change.
            lngprocDeethaniser.ProcessType = LngProcessing.LngProcessingSubComponent.ProcessDeethaniser;
            // initialize stabiliser
            lngprocStabiliser.ProcessContainer = LngProcessContainer;
            lngprocStabiliser.ProcessType = LngProcessing.LngProcessingSubComponent.ProcessStabiliser;

            // Streams must be bound before the first refresh, or buttons 5 to 8 would refresh
            // without a container.
            UpdateDynamicProcesses();
            RefreshProcessingControls(this, null);
        }

        /// <summary>
        /// Overrides the designer locations so the buttons sit against the right edge; with Width
        /// 320 and button widths 79, Cancel.Left is 320-79-12 = 229 and OK.Left is 229-79-6 = 144.
        /// </summary>
        private void PositionCommandButtons()
        {
            // position OK/Cancel buttons
            cmdCancel.Left = this.Width - cmdCancel.Width - 12;
            cmdOK.Left = cmdCancel.Left - cmdOK.Width - 6;
        }

        /// <summary>
        /// Fetches the deethaniser and stabiliser containers again on each call, so buttons 5 to 8
        /// follow whatever GetProcess returns after the latest recalculation.
        /// </summary>
        private void UpdateDynamicProcesses()
        {
            // deethaniser streams
            ILngProcessContainer LngProcessContainer = (ILngProcessContainer)_LngProcessing;
            ILngStreamContainer LngStreamContainer = (ILngStreamContainer)LngProcessContainer.GetProcess(LngProcessing.LngProcessingSubComponent.ProcessDeethaniser);
            lngstm5.StreamContainer = LngStreamContainer;
            lngstm5.StreamId = "Overhead stream";
            lngstm6.StreamContainer = LngStreamContainer;
            lngstm6.StreamId = "NGL stream";
            // stabiliser streams
            LngStreamContainer = (ILngStreamContainer)LngProcessContainer.GetProcess(LngProcessing.LngProcessingSubComponent.ProcessStabiliser);
            lngstm7.StreamContainer = LngStreamContainer;
            lngstm7.StreamId = "LPG stream";
            lngstm8.StreamContainer = LngStreamContainer;
            lngstm8.StreamId = "Gasoline stream";
        }

        /// <summary>
        /// Walks the control tree depth first; stream and process controls are refreshed and not
        /// searched further, any other control is searched through its children. The control that
        /// raised the change is passed down so process controls can leave it out of their refresh;
        /// null leaves nothing out.
        /// </summary>
        private void RefreshProcessingControls(Control Ctl, RalnoTo.Questor.Presentation.QValueControls.QValueControl QValueCtlToIgnore)
        {
            if (Ctl is LngStreamUI)
            {
                Ctl.Refresh();
            }
            else if (Ctl is LngProcessUI)
            {
                ((LngProcessUI)Ctl).Refresh(QValueCtlToIgnore);
            }
            else
            {
                foreach (Control C in Ctl.Controls)
                {
                    RefreshProcessingControls(C, QValueCtlToIgnore);
                }
            }
        }
        #endregion
        #endregion
        private LngStreamUI lngstm1;
        private ProcessNitrogenInjectionUI lngprocNitrogenInjection;
        private LngProcessUI lngprocDeethaniser;
        private LngProcessUI lngprocStabiliser;
        private LngStreamUI lngstm5;
        private LngStreamUI lngstm2;
        private LngStreamUI lngstm3;
        private LngStreamUI lngstm4;
        private LngStreamUI lngstm6;
        private LngStreamUI lngstm7;
        private LngStreamUI lngstm8;
        private ProcessDemethaniserUI lngprocDemethaniser;
        private QMessageStatusBar qsbrMain;
        private System.ComponentModel.Container components;
        #region 3. Event Handlers (QuestorRii - Category - no documentation required)

        private void InitializeComponent()
        {
            this.lngstm5 = new RalnoTo.Questor.Presentation.LngStreamUI();
            this.lngstm1 = new RalnoTo.Questor.Presentation.LngStreamUI();
            this.lngstm2 = new RalnoTo.Questor.Presentation.LngStreamUI();
            this.lngstm3 = new RalnoTo.Questor.Presentation.LngStreamUI();
            this.lngstm4 = new RalnoTo.Questor.Presentation.LngStreamUI();
            this.lngstm6 = new RalnoTo.Questor.Presentation.LngStreamUI();
            this.lngstm7 = new RalnoTo.Questor.Presentation.LngStreamUI();
            this.lngstm8 = new RalnoTo.Questor.Presentation.LngStreamUI();
            this.lngprocNitrogenInjection = new RalnoTo.Questor.Presentation.ProcessNitrogenInjectionUI();
            this.lngprocDeethaniser = new RalnoTo.Questor.Presentation.LngProcessUI();
            this.lngprocStabiliser = new RalnoTo.Questor.Presentation.LngProcessUI();
            this.lngprocDemethaniser = new RalnoTo.Questor.Presentation.ProcessDemethaniserUI();
            this.qsbrMain = new RalnoTo.Questor.CoreUI.QMessageStatusBar();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.lngprocDemethaniser);
            this.qvalcntMain.Controls.Add(this.lngstm6);
            this.qvalcntMain.Controls.Add(this.lngprocStabiliser);
            this.qvalcntMain.Controls.Add(this.lngstm2);
            this.qvalcntMain.Controls.Add(this.lngprocNitrogenInjection);
            this.qvalcntMain.Controls.Add(this.lngstm3);
            this.qvalcntMain.Controls.Add(this.lngstm5);
            this.qvalcntMain.Controls.Add(this.lngstm1);
            this.qvalcntMain.Controls.Add(this.lngstm4);
            this.qvalcntMain.Controls.Add(this.lngstm7);
            this.qvalcntMain.Controls.Add(this.lngstm8);
            this.qvalcntMain.Controls.Add(this.lngprocDeethaniser);
            this.qvalcntMain.Size = new System.Drawing.Size(738, 406);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.qsbrMain);
            this.pnlButtons.Location = new System.Drawing.Point(0, 406);
            this.pnlButtons.Size = new System.Drawing.Size(738, 38);
            this.pnlButtons.Controls.SetChildIndex(this.qsbrMain, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(1010, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(1090, 8);
            // 
            // lngstm5
            // 
            this.lngstm5.BackColor = System.Drawing.SystemColors.Control;
            this.lngstm5.ButtonText = "5";
            this.lngstm5.EndLabel = "Fuel gas / ethane";
            this.lngstm5.EndPosition = RalnoTo.Questor.Presentation.LngStreamUI.Position.Top;
            this.lngstm5.Location = new System.Drawing.Point(620, 200);
            this.lngstm5.Name = "lngstm5";
            this.lngstm5.Size = new System.Drawing.Size(100, 76);
            this.lngstm5.TabIndex = 7;
            this.lngstm5.StreamButtonClick += new RalnoTo.Questor.Presentation.StreamButtonClickEventHandler(this.lngstm_StreamButtonClick);
            // 
            // lngstm1
            // 
            this.lngstm1.BackColor = System.Drawing.SystemColors.Control;
            this.lngstm1.ButtonText = "1";
            this.lngstm1.Location = new System.Drawing.Point(16, 116);
            this.lngstm1.Name = "lngstm1";
            this.lngstm1.Size = new System.Drawing.Size(48, 24);
            this.lngstm1.TabIndex = 0;
            this.lngstm1.StreamButtonClick += new RalnoTo.Questor.Presentation.StreamButtonClickEventHandler(this.lngstm_StreamButtonClick);
            // 
            // lngstm2
            // 
            this.lngstm2.BackColor = System.Drawing.SystemColors.Control;
            this.lngstm2.ButtonText = "2";
            this.lngstm2.Location = new System.Drawing.Point(328, 116);
            this.lngstm2.Name = "lngstm2";
            this.lngstm2.Size = new System.Drawing.Size(48, 24);
            this.lngstm2.TabIndex = 2;
            this.lngstm2.StreamButtonClick += new RalnoTo.Questor.Presentation.StreamButtonClickEventHandler(this.lngstm_StreamButtonClick);
            // 
            // lngstm3
            // 
            this.lngstm3.BackColor = System.Drawing.SystemColors.Control;
            this.lngstm3.ButtonText = "3";
            this.lngstm3.EndLabel = "To send out pumps";
            this.lngstm3.EndPosition = RalnoTo.Questor.Presentation.LngStreamUI.Position.Top;
            this.lngstm3.Location = new System.Drawing.Point(456, 12);
            this.lngstm3.Name = "lngstm3";
            this.lngstm3.Size = new System.Drawing.Size(104, 60);
            this.lngstm3.StartPosition = RalnoTo.Questor.Presentation.LngStreamUI.Position.Bottom;
            this.lngstm3.TabIndex = 4;
            this.lngstm3.StreamButtonClick += new RalnoTo.Questor.Presentation.StreamButtonClickEventHandler(this.lngstm_StreamButtonClick);
            // 
            // lngstm4
            // 
            this.lngstm4.BackColor = System.Drawing.SystemColors.Control;
            this.lngstm4.ButtonText = "4";
            this.lngstm4.EndPosition = RalnoTo.Questor.Presentation.LngStreamUI.Position.Bottom;
            this.lngstm4.Location = new System.Drawing.Point(484, 180);
            this.lngstm4.Name = "lngstm4";
            this.lngstm4.Size = new System.Drawing.Size(48, 48);
            this.lngstm4.StartPosition = RalnoTo.Questor.Presentation.LngStreamUI.Position.Top;
            this.lngstm4.TabIndex = 5;
            this.lngstm4.StreamButtonClick += new RalnoTo.Questor.Presentation.StreamButtonClickEventHandler(this.lngstm_StreamButtonClick);
            // 
            // lngstm6
            // 
            this.lngstm6.BackColor = System.Drawing.SystemColors.Control;
            this.lngstm6.ButtonText = "6";
            this.lngstm6.EndLabel = "NGL";
            this.lngstm6.EndPosition = RalnoTo.Questor.Presentation.LngStreamUI.Position.Bottom;
            this.lngstm6.Location = new System.Drawing.Point(484, 248);
            this.lngstm6.Name = "lngstm6";
            this.lngstm6.Size = new System.Drawing.Size(48, 64);
            this.lngstm6.StartPosition = RalnoTo.Questor.Presentation.LngStreamUI.Position.Top;
            this.lngstm6.TabIndex = 8;
            this.lngstm6.StreamButtonClick += new RalnoTo.Questor.Presentation.StreamButtonClickEventHandler(this.lngstm_StreamButtonClick);
            // 
            // lngstm7
            // 
            this.lngstm7.BackColor = System.Drawing.SystemColors.Control;
            this.lngstm7.ButtonText = "7";
            this.lngstm7.EndLabel = "LPG";
            this.lngstm7.Location = new System.Drawing.Point(620, 300);
            this.lngstm7.Name = "lngstm7";
            this.lngstm7.Size = new System.Drawing.Size(80, 44);
            this.lngstm7.TabIndex = 10;
            this.lngstm7.StreamButtonClick += new RalnoTo.Questor.Presentation.StreamButtonClickEventHandler(this.lngstm_StreamButtonClick);
            // 
            // lngstm8
            // 
            this.lngstm8.BackColor = System.Drawing.SystemColors.Control;
            this.lngstm8.ButtonText = "8";
            this.lngstm8.EndLabel = "Gasoline";
            this.lngstm8.EndPosition = RalnoTo.Questor.Presentation.LngStreamUI.Position.Bottom;
            this.lngstm8.Location = new System.Drawing.Point(480, 332);
            this.lngstm8.Name = "lngstm8";
            this.lngstm8.Size = new System.Drawing.Size(56, 60);
            this.lngstm8.StartPosition = RalnoTo.Questor.Presentation.LngStreamUI.Position.Top;
            this.lngstm8.TabIndex = 11;
            this.lngstm8.StreamButtonClick += new RalnoTo.Questor.Presentation.StreamButtonClickEventHandler(this.lngstm_StreamButtonClick);
            // 
            // lngprocNitrogenInjection
            // 
            this.lngprocNitrogenInjection.Location = new System.Drawing.Point(64, 72);
            this.lngprocNitrogenInjection.Name = "lngprocNitrogenInjection";
            this.lngprocNitrogenInjection.Size = new System.Drawing.Size(264, 108);
            this.lngprocNitrogenInjection.TabIndex = 1;
            this.lngprocNitrogenInjection.Title = "Nitrogen injection";
            this.lngprocNitrogenInjection.LngProcessChanged += new RalnoTo.Questor.Presentation.LngProcessChangedEventHandler(this.lngproc_LngProcessChanged);
            // 
            // lngprocDeethaniser
            // 
            this.lngprocDeethaniser.Location = new System.Drawing.Point(400, 228);
            this.lngprocDeethaniser.Name = "lngprocDeethaniser";
            this.lngprocDeethaniser.Size = new System.Drawing.Size(220, 20);
            this.lngprocDeethaniser.TabIndex = 6;
            this.lngprocDeethaniser.Title = "Deethaniser";
            this.lngprocDeethaniser.LngProcessChanged += new RalnoTo.Questor.Presentation.LngProcessChangedEventHandler(this.lngproc_LngProcessChanged);
            // 
            // lngprocStabiliser
            // 
            this.lngprocStabiliser.Location = new System.Drawing.Point(400, 312);
            this.lngprocStabiliser.Name = "lngprocStabiliser";
            this.lngprocStabiliser.Size = new System.Drawing.Size(220, 20);
            this.lngprocStabiliser.TabIndex = 9;
            this.lngprocStabiliser.Title = "Stabiliser";
            this.lngprocStabiliser.LngProcessChanged += new RalnoTo.Questor.Presentation.LngProcessChangedEventHandler(this.lngproc_LngProcessChanged);
            // 
            // lngprocDemethaniser
            // 
            this.lngprocDemethaniser.Location = new System.Drawing.Point(376, 72);
            this.lngprocDemethaniser.Name = "lngprocDemethaniser";
            this.lngprocDemethaniser.Size = new System.Drawing.Size(264, 108);
            this.lngprocDemethaniser.TabIndex = 3;
            this.lngprocDemethaniser.Title = "Demethaniser";
            this.lngprocDemethaniser.LngProcessChanged += new RalnoTo.Questor.Presentation.LngProcessChangedEventHandler(this.lngproc_LngProcessChanged);
            // 
            // qsbrMain
            // 
            this.qsbrMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.qsbrMain.Location = new System.Drawing.Point(40, 16);
            this.qsbrMain.Name = "qsbrMain";
            this.qsbrMain.Size = new System.Drawing.Size(695, 20);
            // v1.2.18 Issue 105400: Disable qsbrMessageBar status text display
            this.qsbrMain.StatusTextVisible = false;
            this.qsbrMain.StatusTextWidth = 0;
            this.qsbrMain.TabIndex = 0;
            // 
            // frmLngProcessing
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(738, 444);
            this.Name = "frmLngProcessing";
            this.Text = "LNG processing";
            this.Load += new System.EventHandler(this.frmLngProcessing_Load);
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Opens a modal editor for the clicked stream; nothing happens if the sender is not a
        /// stream control or it has no stream yet.
        /// </summary>
        private void lngstm_StreamButtonClick(object sender, EventArgs e)
        {
            LngStreamUI LngStreamUI = sender as LngStreamUI;
            if (LngStreamUI != null)
            {
                LngProcessingStreamLiquid Stream = LngStreamUI.Stream;
                if (Stream != null)
                {
                    // The container is handed over only if it is a QFieldDevComponent, otherwise
                    // null; the using block disposes the dialog once it closes.
                    using (frmLngStreamLiquid frmEditLngStreamLiquid = new frmLngStreamLiquid(Stream, LngStreamUI.StreamContainer as QFieldDevComponent))
                    {
                        frmEditLngStreamLiquid.ShowDialog();
                    }
                }
            }
        }
        /// <summary>
        /// Order matters: recalculate first so that rebinding and refresh show the new results,
        /// then reload messages produced by that calculation.
        /// </summary>
        private void lngproc_LngProcessChanged(object sender, LngProcessChangedEventArgs e)
        {
            ((QFieldDevComponent)_LngProcessing).CalculateMeOnly();
            UpdateDynamicProcesses();
            RefreshProcessingControls(this, e.ControlChanged);
            qsbrMain.RefreshMessages((QFieldDevComponent)_LngProcessing); // ==> the actual message handling
        }
        #endregion

        /// <summary>
        /// Shows the component's current messages as soon as the dialog opens, before any edit
        /// raises a change.
        /// </summary>
        private void frmLngProcessing_Load(object sender, EventArgs e)
        {
            qsbrMain.RefreshMessages((QFieldDevComponent)_LngProcessing);
        }
	}
}
