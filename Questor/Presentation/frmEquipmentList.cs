/*
 * Shows a component's equipment list in a modal dialog as a spreadsheet control, with print, print
 * preview and Excel export actions. ViewEquipmentList is the public way in: it builds the form
 * through the private data constructor, which stores the component, sets the caption from the
 * component's alias and builds the spreadsheet before the dialog is shown. Print and preview build
 * a report from the component itself, while export saves the spreadsheet that is already on
 * screen. The window's position and size are read from user settings on load and written back when
 * it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using FarPoint.Excel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using RalnoTo.Questor;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Displays the equipment list of a component.
    /// </summary>
    public class frmEquipmentList : QuestorForm
    {
        #region Instance variables
        /// <summary>
        /// Set by the data constructor and read by every action, so it must be non-null before any
        /// toolbar button is used.
        /// </summary>
        IEquipmentList _component = null;

        /// <summary>
        /// The spreadsheet control currently on the form; RefreshEquipmentList replaces it and
        /// ExportToExcel saves it as it stands.
        /// </summary>
        FpSpread _wbkDisplayed = null;
        #endregion
        
        private System.ComponentModel.IContainer components;

        #region Windows Designer Generated Controls
        private System.Windows.Forms.ImageList imlToolbarMain;
        private System.Windows.Forms.ToolBar tbrMain;
        private System.Windows.Forms.ToolBarButton tbnSep1;
        private System.Windows.Forms.ToolBarButton tbnPrint;
        private System.Windows.Forms.ToolBarButton tbnPrintPreview;
        private System.Windows.Forms.ToolBarButton tbnSep2;
        private System.Windows.Forms.ToolBarButton tbnExcelExport;
        protected System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button cmdClose;
        #endregion

        #region Constructors with disposal
        /// <summary>
        /// Reached only through the data constructor's this() chain, so the designer controls exist
        /// before the component is used.
        /// </summary>
        private frmEquipmentList() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so the toolbar and button panel are
        /// already docked when RefreshEquipmentList adds the spreadsheet.
        /// </summary>
        private frmEquipmentList(IEquipmentList component) : this()
        {
            _component = component;
            this.Text = _component.EquipmentListComponent.Alias + " equipment list";
            
            RefreshEquipmentList();
        }
        #endregion
        
        /// <summary>
        /// Static method to display equipment list form.
        /// </summary>
        /// <param name="component">Owner data component</param>
        /// <param name="owner">Owner window</param>
        public static void ViewEquipmentList(IEquipmentList component, IWin32Window owner)
        {
            // ShowDialog blocks until the form closes, so the caller resumes only after the
            // settings in FormClosed have been written.
            frmEquipmentList frm = new frmEquipmentList(component);
            frm.ShowDialog(owner);
        }

        #region Form handling
        /// <summary>
        /// Builds an equipment list display workbook.
        /// </summary>
        /// <returns>An equipment list workbook</returns>
        private FpSpread GetComponentWorkbook()
        {
            // A new workbook is built from the component's current list on each call, so nothing
            // is cached between refreshes.
            return EquipmentListSheet.CreateWorkbook(_component.GetEquipmentList(), false);
        }

        /// <summary>
        /// Removing the old control first keeps exactly one spreadsheet on the form, however many
        /// times this runs.
        /// </summary>
        private void RefreshEquipmentList()
        {
            // Remove the currently displayed workbook, if any
            if (_wbkDisplayed != null)
                this.Controls.Remove(_wbkDisplayed);

            // Load a new workbook
            _wbkDisplayed = this.GetComponentWorkbook();
            this.Controls.Add(_wbkDisplayed);
            // Fill docking takes only the area that the top toolbar and the bottom panel leave
            // free.
            _wbkDisplayed.Dock = DockStyle.Fill;
            // WinForms docks controls from the back of the z-order to the front, so putting this
            // control at the front makes it dock last and fill the leftover area instead of lying
            // under the toolbar and panel.
            _wbkDisplayed.BringToFront();
        }
        #endregion

        #region Click handling
        /// <summary>
        /// Print the currently displayed equipment list.
        /// </summary>
        private void Print()
        {
            // The report is built only when a printer exists; otherwise the user gets a warning
            // and nothing else happens.
            if (ReportDocument.PrinterAvailable)
            {      
                EquipmentListReportSection equipmentListSection = null;
                equipmentListSection = new EquipmentListReportSection(_component);

                string docName = _component.EquipmentListComponent.Alias + " equipment list";
                ReportItem reportItem = new OverallReportItem(docName, equipmentListSection);

                // The using block disposes the report once the print dialog returns.
                using (ReportDocument rep = new OverallReport(new ReportItem[] { reportItem }))
                {
                    rep.DocumentName = docName;
                    rep.ShowPrintDialog(this);
                }
            }
            else
            {
                MessageBox.Show(this, "There is currently no printer set up. Add a printer and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Print preview the currently displayed equipment list.
        /// </summary>
        private void PrintPreview()
        {
            // Works the same way as Print but opens the preview dialog, and it needs a printer
            // just as Print does.
            if (ReportDocument.PrinterAvailable)
            {      
                EquipmentListReportSection equipmentListSection = null;
                equipmentListSection = new EquipmentListReportSection(_component);

                string docName = _component.EquipmentListComponent.Alias + " equipment list";
                ReportItem reportItem = new OverallReportItem(docName, equipmentListSection);

                using (ReportDocument rep = new OverallReport(new ReportItem[] { reportItem }))
                {
                    rep.DocumentName = docName;
                    if (rep != null) rep.ShowPrintPreviewDialog(this);
                }
            }
            else
            {
                MessageBox.Show(this, "There is currently no printer set up. Add a printer and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Exports the displayed equipment list to an Excel workbook.
        /// </summary>
        private void ExportToExcel()
        {
            string fileName = "";
            		
            // Setup and ask for filename to save the data to
            fileName = _component.EquipmentListComponent.Alias + " - Equipment list.xls";
			
            // The default file name is the alias-based name placed in the user's remembered data
            // folder.
            fileName = Path.Combine(UserData.GetOtherDataFolder(), fileName);
			
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Microsoft Excel Workbook|*.xls";
                dlg.RestoreDirectory = true;
                dlg.InitialDirectory = UserData.GetOtherDataFolder();
                dlg.FileName = fileName;
                dlg.Title = "Export to Microsoft Excel workbook";
                // Nothing is saved and no folder is remembered unless the user confirms the
                // dialog.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // if we got a filename then save the data
                    string chosenFilePath = dlg.FileName;
                    if (chosenFilePath != string.Empty)
                    { 
                        string filePath = chosenFilePath;

                        // Get and remember the selected data folder from the filename
                        if (filePath.LastIndexOf("\\") > 1)
                        {
                            filePath = filePath.Substring(0, filePath.LastIndexOf("\\"));
                            UserData.SetOtherDataFolder(filePath);
                        }

                        // The folder is remembered before the save runs, so it stays recorded even
                        // when the save fails.
                        try
                        {
                            // Saving the on-screen control means the file matches exactly what the
                            // user is looking at.
                            _wbkDisplayed.SaveExcel(chosenFilePath);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, "Unable to save export file." + Environment.NewLine + "  (" + ex.Message + ")", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }
        #endregion

        #region Event wiring

        #region Toolbar button clicks
        private void tbrMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // The tags must match the strings set in InitializeComponent; a tag that matches no
            // case does nothing.
            switch (e.Button.Tag.ToString())
            {
                // ...Print group
                case "Print":
                    this.Print();
                    break;
                case "PrintPreview":
                    this.PrintPreview();
                    break;
                case "ExcelExport":
                    this.ExportToExcel();
                    break;
            }
        }
        #endregion
        #region Forms initialization and closedown
        private void cmdClose_Click(object sender, EventArgs e)
        {
            // CancelButton is also set to this button, so pressing Escape reaches the same Close
            // call.
            this.Close();
        }

        private void frmEquipmentList_Load(object sender, EventArgs e)
        {
            // A new settings object reads the user settings file each time the form loads.
            QSettings settings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);

            // The form is hidden while its saved location and size are applied, with CenterParent
            // passed as the start position, so the user never sees it jump.
            this.Visible = false;
            settings.GetFormLocationAndSizeSettings(this, FormStartPosition.CenterParent);
            this.Visible = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components, including the toolbar image list, are released only when
            // disposing is true.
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
        #region Forms closedown
        private void frmEquipmentList_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Location and size are written on every close, so the next Load restores them.
            QSettings settings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
            
            settings.SetFormLocationAndSizeSettings(this);
            settings.WriteSettings();
        }
        #endregion
        #region Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEquipmentList));
            this.imlToolbarMain = new System.Windows.Forms.ImageList(this.components);
            this.tbrMain = new System.Windows.Forms.ToolBar();
            this.tbnSep1 = new System.Windows.Forms.ToolBarButton();
            this.tbnPrint = new System.Windows.Forms.ToolBarButton();
            this.tbnPrintPreview = new System.Windows.Forms.ToolBarButton();
            this.tbnSep2 = new System.Windows.Forms.ToolBarButton();
            this.tbnExcelExport = new System.Windows.Forms.ToolBarButton();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cmdClose = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // imlToolbarMain
            // 
            this.imlToolbarMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlToolbarMain.ImageStream")));
            this.imlToolbarMain.TransparentColor = System.Drawing.Color.Magenta;
            this.imlToolbarMain.Images.SetKeyName(0, "");
            this.imlToolbarMain.Images.SetKeyName(1, "");
            this.imlToolbarMain.Images.SetKeyName(2, "");
            // 
            // tbrMain
            // 
            this.tbrMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                        this.tbnSep1,
                                                                                        this.tbnPrint,
                                                                                        this.tbnPrintPreview,
                                                                                        this.tbnSep2,
                                                                                        this.tbnExcelExport});
            this.tbrMain.ButtonSize = new System.Drawing.Size(16, 16);
            this.tbrMain.Divider = false;
            this.tbrMain.DropDownArrows = true;
            this.tbrMain.ImageList = this.imlToolbarMain;
            this.tbrMain.Location = new System.Drawing.Point(0, 0);
            this.tbrMain.Name = "tbrMain";
            this.tbrMain.ShowToolTips = true;
            this.tbrMain.Size = new System.Drawing.Size(992, 26);
            this.tbrMain.TabIndex = 11;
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
            this.tbnPrint.ToolTipText = "Print equipment list";
            // 
            // tbnPrintPreview
            // 
            this.tbnPrintPreview.ImageIndex = 1;
            this.tbnPrintPreview.Name = "tbnPrintPreview";
            this.tbnPrintPreview.Tag = "PrintPreview";
            this.tbnPrintPreview.ToolTipText = "Preview equipment list";
            // 
            // tbnSep2
            // 
            this.tbnSep2.Name = "tbnSep2";
            this.tbnSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbnExcelExport
            // 
            this.tbnExcelExport.ImageIndex = 2;
            this.tbnExcelExport.Name = "tbnExcelExport";
            this.tbnExcelExport.Tag = "ExcelExport";
            this.tbnExcelExport.ToolTipText = "Export equipment list to Excel workbook";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cmdClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 528);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(992, 38);
            this.pnlButtons.TabIndex = 12;
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(908, 8);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 1;
            this.cmdClose.Text = "Close";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // frmEquipmentList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(992, 566);
            this.ControlBox = false;
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.tbrMain);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "frmEquipmentList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEquipmentList";
            this.Load += new System.EventHandler(this.frmEquipmentList_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEquipmentList_FormClosed);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
