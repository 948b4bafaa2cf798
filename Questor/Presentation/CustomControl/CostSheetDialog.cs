/*
 * Shows a field development component in one of two docked cost-sheet controls: either the full
 * cost sheet, optionally limited to a row range, or a man-hours sub-sheet chosen by a section
 * title. Each constructor calls CommonConstructor before touching either control, because
 * InitializeComponent creates them. The _conFabSubSheet flag later steers load sizing, printing
 * and preview to the control in use. When that control raises Closed, the form saves its location
 * and size to user settings, sets DialogResult and closes. On load it sets a minimum size from
 * that control's width and restores the saved geometry.
 */
namespace RalnoTo.Questor.Presentation.CustomControl
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;

	using RalnoTo.Questor.Core.Application;
	using RalnoTo.Questor.CoreUI;
	using RalnoTo.Questor.CoreUI.UserNotes;
	using RalnoTo.Questor.Core.Reporting;
	using RalnoTo.Questor.Domain.Component;

	/// <summary>
	/// This form presents a dialog containing a cost sheet.
	/// </summary>
	public class CostSheetDialog : QuestorForm 
	{
        private QCostSheet qCostSheet;
		private ToolBar tbrMain;
		private ImageList imlToolbar;
		private ToolBarButton tbnSep1;
		private ToolBarButton tbnPrint;
		private ToolBarButton tbnPrintPreview;
		private IContainer components;
        private EditProjectNotesButton cmdprjnotesEdit;

		private QFieldDevComponent _qfdc;

        private QCostSheetManHoursSubSheet qCostSheetManHoursSubSheet;
        private string _subSectionTitle;
		/// <summary>
		/// True selects the man-hours sub-sheet mode and false the full cost sheet;
		/// CostSheetDialog_Load and tbrMain_ButtonClick both branch on it.
		/// </summary>
		private bool _conFabSubSheet = false;

        /// <summary>
        /// Full cost-sheet mode: ScaleForScreenDpi is set before Reset, and SetupCostSheet then
        /// wires Closed and disables the sub-sheet that the designer left hidden.
        /// </summary>
        public CostSheetDialog(QFieldDevComponent fieldDevComponent, string name, bool RetainPositionAndSelection)
		{
			CommonConstructor(fieldDevComponent);

            qCostSheet.ScaleForScreenDpi = true;
            qCostSheet.Reset(fieldDevComponent, name, RetainPositionAndSelection);
			SetupCostSheet(name);
		}
        /// <summary>
        /// Same as the first constructor, then limits the view to a row range; for example 5 and 12
        /// are stored on the sheet and also passed to SetRowsVisible.
        /// </summary>
        public CostSheetDialog(QFieldDevComponent fieldDevComponent, string name, bool RetainPositionAndSelection, int FirstRowToDisplay, int LastRowToDisplay)
        {
            CommonConstructor(fieldDevComponent);

            qCostSheet.ScaleForScreenDpi = true;
            qCostSheet.Reset(fieldDevComponent, name,RetainPositionAndSelection);
            SetupCostSheet(name);
            qCostSheet.DisplayCertainRowsOnly = true;
            qCostSheet.FirstRowToDisplay = FirstRowToDisplay;
            qCostSheet.LastRowToDisplay = LastRowToDisplay;
            qCostSheet.SetRowsVisible(FirstRowToDisplay, LastRowToDisplay);

        }
        /// <summary>
        /// Sub-sheet mode; the sub-sheet starts hidden in InitializeComponent, so it must be made
        /// visible here to appear over the full sheet.
        /// </summary>
        public CostSheetDialog(string subSectionTitle, QFieldDevComponent fieldDevComponent)
        {
            _conFabSubSheet = true;
            CommonConstructor(fieldDevComponent);

            this.qCostSheetManHoursSubSheet.Visible = true;

            this.qCostSheetManHoursSubSheet.Reset(fieldDevComponent, subSectionTitle);
            _subSectionTitle = subSectionTitle;
            SetupManHoursSubCostSheet();
        }

        /// <summary>
        /// Must run first in every constructor, since qCostSheet and qCostSheetManHoursSubSheet are
        /// null until InitializeComponent creates them.
        /// </summary>
        private void CommonConstructor(QFieldDevComponent fieldDevComponent)
        {
            InitializeComponent();
            _qfdc = fieldDevComponent;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing && components != null)
            {
                components.Dispose();
            }
			base.Dispose( disposing );
		}

		private void SetupCostSheet(string name)
		{

            // Only the active control's Closed event is wired, so only that control can close the
            // form.
            this.qCostSheet.Closed += new ClosedEvent(this.CostSheet_Closed);
            this.qCostSheetManHoursSubSheet.Enabled = false;

            this.Text = name;
		}

        private void SetupManHoursSubCostSheet()
        {
            this.qCostSheetManHoursSubSheet.Closed += new ClosedEvent(this.CostSheet_Closed); 
            this.qCostSheet.Enabled = false;
            
            // For example, alias "A1" and title "Fabrication" give the caption "A1 fabrication".
            this.Text = this._qfdc.Alias + " " + _subSectionTitle.ToLower();
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CostSheetDialog));
            this.tbrMain = new System.Windows.Forms.ToolBar();
            this.tbnSep1 = new System.Windows.Forms.ToolBarButton();
            this.tbnPrint = new System.Windows.Forms.ToolBarButton();
            this.tbnPrintPreview = new System.Windows.Forms.ToolBarButton();
            this.imlToolbar = new System.Windows.Forms.ImageList(this.components);
            this.cmdprjnotesEdit = new RalnoTo.Questor.CoreUI.UserNotes.EditProjectNotesButton();
            this.qCostSheet = new RalnoTo.Questor.Presentation.CustomControl.QCostSheet();
            this.qCostSheetManHoursSubSheet = new RalnoTo.Questor.Presentation.CustomControl.QCostSheetManHoursSubSheet();
            this.SuspendLayout();
            // 
            // tbrMain
            // 
            this.tbrMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                        this.tbnSep1,
                                                                                        this.tbnPrint,
                                                                                        this.tbnPrintPreview});
            this.tbrMain.ButtonSize = new System.Drawing.Size(16, 16);
            this.tbrMain.DropDownArrows = true;
            this.tbrMain.ImageList = this.imlToolbar;
            this.tbrMain.Location = new System.Drawing.Point(0, 0);
            this.tbrMain.Name = "tbrMain";
            this.tbrMain.ShowToolTips = true;
            this.tbrMain.Size = new System.Drawing.Size(639, 28);
            this.tbrMain.TabIndex = 1;
            this.tbrMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrMain_ButtonClick);
            // 
            // tbnSep1
            // 
            this.tbnSep1.Name = "tbnSep1";
            this.tbnSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbnPrint
            // 
            this.tbnPrint.ImageIndex = 0;
            this.tbnPrint.Name = "tbnPrint";
            this.tbnPrint.Tag = "Print";
            this.tbnPrint.ToolTipText = "Print";
            // 
            // tbnPrintPreview
            // 
            this.tbnPrintPreview.ImageIndex = 1;
            this.tbnPrintPreview.Name = "tbnPrintPreview";
            this.tbnPrintPreview.Tag = "PrintPreview";
            this.tbnPrintPreview.ToolTipText = "Print Preview";
            // 
            // imlToolbar
            // 
            this.imlToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlToolbar.ImageStream")));
            this.imlToolbar.TransparentColor = System.Drawing.Color.Magenta;
            this.imlToolbar.Images.SetKeyName(0, "");
            this.imlToolbar.Images.SetKeyName(1, "");
            // 
            // cmdprjnotesEdit
            // 
            this.cmdprjnotesEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdprjnotesEdit.Location = new System.Drawing.Point(8, 418);
            this.cmdprjnotesEdit.Name = "cmdprjnotesEdit";
            this.cmdprjnotesEdit.Size = new System.Drawing.Size(26, 26);
            this.cmdprjnotesEdit.TabIndex = 6;
            this.cmdprjnotesEdit.UseVisualStyleBackColor = true;
            // 
            // qCostSheet
            // 
            this.qCostSheet.BackColor = System.Drawing.SystemColors.Control;
            this.qCostSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qCostSheet.Location = new System.Drawing.Point(0, 28);
            this.qCostSheet.Name = "qCostSheet";
            this.qCostSheet.Size = new System.Drawing.Size(639, 420);
            this.qCostSheet.TabIndex = 0;
            this.qCostSheet.Tag = "2";
            // 
            // qCostSheetManHoursSubSheet
            // 
            this.qCostSheetManHoursSubSheet.BackColor = System.Drawing.SystemColors.Control;
            this.qCostSheetManHoursSubSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qCostSheetManHoursSubSheet.Location = new System.Drawing.Point(0, 28);
            this.qCostSheetManHoursSubSheet.Name = "qCostSheetManHoursSubSheet";
            this.qCostSheetManHoursSubSheet.Size = new System.Drawing.Size(639, 420);
            this.qCostSheetManHoursSubSheet.TabIndex = 1;
            this.qCostSheetManHoursSubSheet.Tag = "2";
            this.qCostSheetManHoursSubSheet.Visible = false;
            // 
            // CostSheetDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(639, 448);
            this.ControlBox = false;
            this.Controls.Add(this.cmdprjnotesEdit);
            this.Controls.Add(this.qCostSheetManHoursSubSheet);
            this.Controls.Add(this.qCostSheet);
            this.Controls.Add(this.tbrMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CostSheetDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CostSheetDialog";
            this.Load += new System.EventHandler(this.CostSheetDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		#region Event Handlers
        /// <summary>
        /// Saving geometry before Close lets the next CostSheetDialog_Load restore the same
        /// location and size.
        /// </summary>
        void CostSheet_Closed(QFieldDevComponent component, bool cancel)
        {
            QSettings settings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
            settings.SetFormLocationAndSizeSettings(this);
            settings.WriteSettings();

            // A cancel of true yields Cancel; any other close yields OK.
            DialogResult = cancel ? DialogResult.Cancel : DialogResult.OK;
            Close();
        }

		private void tbrMain_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			// Buttons are told apart by the Tag strings set in InitializeComponent, "Print" and
			// "PrintPreview"; any other tag falls through with no action.
			switch (e.Button.Tag.ToString())
			{
				case "Print":
					// With no printer available the click does nothing; preview is gated by the
					// same check.
					if(ReportDocument.PrinterAvailable)
					{
                        if (this._conFabSubSheet)
                        {
                            // The using block disposes the report only after printing and error
                            // display have finished.
                            using (CostSheetReport report = this.qCostSheetManHoursSubSheet.CreateReport(true, this._subSectionTitle))
                            {
                                report.DocumentName = "QUE$TOR " + this._subSectionTitle.ToLower() + " sub report (" + this._qfdc.Alias + ")";
                                report.Print();
                                report.ShowErrorIfAny(this, System.Windows.Forms.Application.ProductName);
                            }
                        }
                        else
                        {
                            using (CostSheetReport report = this.qCostSheet.CreateReport(true, false))
                            {
                                report.DocumentName = "QUE$TOR sub-component report (" + this._qfdc.Alias + ")";
                                report.Print();
                                report.ShowErrorIfAny(this, System.Windows.Forms.Application.ProductName);
                            }
                        }
					}
					break;

				case "PrintPreview":
					if(ReportDocument.PrinterAvailable)
					{
                        if (this._conFabSubSheet)
                        {
                            using (CostSheetReport report = this.qCostSheetManHoursSubSheet.CreateReport(true, this._subSectionTitle))
                            {
                                report.DocumentName = "QUE$TOR " + this._subSectionTitle.ToLower() + " sub report (" + this._qfdc.Alias + ")";
                                report.ShowPrintPreviewDialog(this);
                            }
                        }
                        else
                        {
                            using (CostSheetReport report = this.qCostSheet.CreateReport(true, false))
                            {
                                report.DocumentName = "QUE$TOR sub-component report (" + this._qfdc.Alias + ")";
                                report.ShowPrintPreviewDialog(this);
                            }
                        }
					}
					break;
			}

		}
		#endregion

		private void CostSheetDialog_Load(object sender, System.EventArgs e)
		{
            if (this._conFabSubSheet)
            {
                // The minimum width is the control's minimum plus the scroll bar width, e.g. 600 +
                // 17 = 617; the minimum height is fixed at 400.
                this.MinimumSize = new System.Drawing.Size(this.qCostSheetManHoursSubSheet.MinimumControlWidth + System.Windows.Forms.SystemInformation.VerticalScrollBarWidth, 400);
            }
            else
            {
                this.MinimumSize = new System.Drawing.Size(this.qCostSheet.MinimumControlWidth + System.Windows.Forms.SystemInformation.VerticalScrollBarWidth, 400);
            }

            QSettings settings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);

            this.Visible = false; // Hide this while we don't know where we're going, otherwise we have screen flash
            // The form's StartPosition is Manual, so Windows Forms keeps whatever location is
            // applied here from the settings written by CostSheet_Closed.
            settings.GetFormLocationAndSizeSettings(this, FormStartPosition.CenterParent);
		}
	}
}
