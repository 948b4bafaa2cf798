/*
 * Hosts the unit editor's main window: a tree of unit groups and their categories on the left, and
 * a panel where the default unit of the selected category is picked. Main builds the form and can
 * load a unit set file named on the command line. The File menu and toolbar route New, Open, Save,
 * Save As, Properties, Print and Preview through shared helpers. State lives in four fields: the
 * loaded database, the selected category, the file path it saves to and a dirty flag. Each load
 * goes through a RefreshQUnitDatabase overload, which rebuilds the tree, and tree selections are
 * handled by RefreshAfterNodeChange. New, Open and closing the window first call SaveBeforePrompt
 * so unsaved edits can be kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Resources;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.CoreUI.FaultHandling;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;
using System.Linq;

namespace RalnoTo.Questor.UserTools.UnitEditor
{
    /// <summary>
    /// Single main form of the tool; its fields below hold the editing state shared by every
    /// handler.
    /// </summary>
    internal class frmMain : QuestorForm
    {		
        private System.Windows.Forms.Splitter splMain;
        private System.Windows.Forms.Panel pnlUnit;
        private System.Windows.Forms.TreeView tvwCategories;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblCurrentUnit;
        private System.Windows.Forms.ComboBox cboCurrentUnit;
        private System.Windows.Forms.MainMenu mnuMain;
        private System.Windows.Forms.MenuItem mnuFile;
        private System.Windows.Forms.MenuItem mnuHelp;
        private System.Windows.Forms.MenuItem mnuHelpAbout;
        private System.Windows.Forms.MenuItem mnuFileNew;
        private System.Windows.Forms.MenuItem mnuFileOpen;
        private System.Windows.Forms.MenuItem mnuFileSave;
        private System.Windows.Forms.MenuItem mnuFileSaveAs;
        private System.Windows.Forms.MenuItem mnuFileProperties;
        private System.Windows.Forms.MenuItem mnuFileSep2;
        private System.Windows.Forms.MenuItem mnuFileExit;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtCategory;
        private System.Windows.Forms.OpenFileDialog fileopen;
        private System.Windows.Forms.SaveFileDialog filesave;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The extension and filter are applied to both the open and the save dialog before each
        /// use.
        /// </summary>
        public const string _cDEFAULT_EXTENSION = "qud";
        public const string _cFILE_FILTER = "QUE$TOR Unit Databases (*.qud)|*.qud|All files (*.*)|*.*";
        /// <summary>
        /// Name of the per-user settings file, and the key under which the last folder used for
        /// opening or saving a unit set is stored.
        /// </summary>
        public const string _cSETTING_FILENAME = "UnitEditor.settings";
        public const string _cSETTING_UNIT_SET_PATH = "UnitSetPath";

        /// <summary>
        /// The loaded unit database; null until the first successful load, after which later loads
        /// reuse this same object.
        /// </summary>
        QUnitDatabase _qud;
        /// <summary>
        /// Category shown in the unit panel; null whenever a group node or no node is selected,
        /// which makes the unit combo handler do nothing.
        /// </summary>
        QUnitCategory _qucSelected;
        /// <summary>
        /// File the set is saved to; null means Save has to go through Save As.
        /// </summary>
        string _sUserDatabasePath;
        /// <summary>
        /// True when there are unsaved edits; it adds "*" to the caption and makes SaveBeforePrompt
        /// ask the user.
        /// </summary>
        bool _bDirty;

        /// <summary>
        /// Set by the constructor, so it refers to the most recently constructed form.
        /// </summary>
        private static frmMain _Instance;

        // Global user settings object
        private RalnoTo.Questor.Core.Application.QSettings _UserSettings;

        private MenuItem mnuFileSep1;
        private MenuItem mnuFilePrintPreview;
        private MenuItem mnuFileSep3;
        private MenuItem mnuFilePrint;
        private HelpProvider hlpProvider;
        private MenuItem mnuHelpTopics;
        private MenuItem mnuHelpSep1;
        private ImageList imlMainToolbar;
        private ToolBar tbrMain;
        private ToolBarButton tbSep1;
        private ToolBarButton tbNew;
        private ToolBarButton tbOpen;
        private ToolBarButton tbSave;
        private ToolBarButton tbSep2;
        private ToolBarButton tbPrint;
        private ToolBarButton tbPrintPreview;
        private Panel pnlGroup;
        private Label lblGroup;
        private TextBox txtGroup;
        private Label lblHint;

        /// <summary>
        /// Gives other code access to the running main form.
        /// </summary>
        public static frmMain Instance
        {
            get { return _Instance; }
        }

	public frmMain()
	{
            // Assigned first, so Instance is already set while the rest of construction runs.
            _Instance = this;

            // Required for Windows Form Designer support
            InitializeComponent();		

            // Setup user settings
            _UserSettings = new QSettings(QSettingType.User, _cSETTING_FILENAME);


            // The cast picks the string overload; a null path puts the form into its empty state:
            // no path, not dirty, empty tree and the hint asking to create or open a set.
            RefreshQUnitDatabase((string)null);

            // Turn off default footer for reports
            ReportHeaderFooter footer = ReportDocument.DefaultFooter;
            // Left and right footer text are blanked on the default used by reports, and the
            // changed footer is stored back as the default.
            footer.Left = string.Empty;
            footer.Right = string.Empty;
            ReportDocument.DefaultFooter = footer;
        }


        /// <summary>
        /// Chains to the public constructor first, so the form and its empty state exist before the
        /// file is loaded; a load failure escapes as an ApplicationException, which Main catches.
        /// </summary>
        private frmMain(string StartupUnitDatabase)
            : this()
        {
            RefreshQUnitDatabase(StartupUnitDatabase);
        }



        /// <summary>
        /// Returns the first top-level node whose text matches sGroup exactly (culture-aware,
        /// case-sensitive), or null when none matches; category nodes below the groups are never
        /// examined.
        /// </summary>
        private TreeNode GetGroupTreeNode(TreeView tvw, string sGroup)
        {
            TreeNode nodGroup = null;

            // you can only search the top-level nodes of the listing
            foreach (TreeNode nod in tvw.Nodes)
            {
                if (string.Compare(sGroup, nod.Text) == 0)
                {
                    nodGroup = nod;
                    break;
                }
            }

            return nodGroup;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer's component container, which owns the
            // toolbar image list.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
            this.splMain = new System.Windows.Forms.Splitter();
            this.pnlUnit = new System.Windows.Forms.Panel();
            this.txtCategory = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.cboCurrentUnit = new System.Windows.Forms.ComboBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblCurrentUnit = new System.Windows.Forms.Label();
            this.mnuMain = new System.Windows.Forms.MainMenu();
            this.mnuFile = new System.Windows.Forms.MenuItem();
            this.mnuFileNew = new System.Windows.Forms.MenuItem();
            this.mnuFileOpen = new System.Windows.Forms.MenuItem();
            this.mnuFileSave = new System.Windows.Forms.MenuItem();
            this.mnuFileSaveAs = new System.Windows.Forms.MenuItem();
            this.mnuFileSep1 = new System.Windows.Forms.MenuItem();
            this.mnuFilePrintPreview = new System.Windows.Forms.MenuItem();
            this.mnuFilePrint = new System.Windows.Forms.MenuItem();
            this.mnuFileSep2 = new System.Windows.Forms.MenuItem();
            this.mnuFileProperties = new System.Windows.Forms.MenuItem();
            this.mnuFileSep3 = new System.Windows.Forms.MenuItem();
            this.mnuFileExit = new System.Windows.Forms.MenuItem();
            this.mnuHelp = new System.Windows.Forms.MenuItem();
            this.mnuHelpTopics = new System.Windows.Forms.MenuItem();
            this.mnuHelpSep1 = new System.Windows.Forms.MenuItem();
            this.mnuHelpAbout = new System.Windows.Forms.MenuItem();
            this.fileopen = new System.Windows.Forms.OpenFileDialog();
            this.filesave = new System.Windows.Forms.SaveFileDialog();
            this.hlpProvider = new System.Windows.Forms.HelpProvider();
            this.imlMainToolbar = new System.Windows.Forms.ImageList(this.components);
            this.tbrMain = new System.Windows.Forms.ToolBar();
            this.tbSep1 = new System.Windows.Forms.ToolBarButton();
            this.tbNew = new System.Windows.Forms.ToolBarButton();
            this.tbOpen = new System.Windows.Forms.ToolBarButton();
            this.tbSave = new System.Windows.Forms.ToolBarButton();
            this.tbSep2 = new System.Windows.Forms.ToolBarButton();
            this.tbPrint = new System.Windows.Forms.ToolBarButton();
            this.tbPrintPreview = new System.Windows.Forms.ToolBarButton();
            this.tvwCategories = new System.Windows.Forms.TreeView();
            this.pnlGroup = new System.Windows.Forms.Panel();
            this.lblGroup = new System.Windows.Forms.Label();
            this.txtGroup = new System.Windows.Forms.TextBox();
            this.lblHint = new System.Windows.Forms.Label();
            this.pnlUnit.SuspendLayout();
            this.pnlGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // splMain
            // 
            this.splMain.Location = new System.Drawing.Point(0, 0);
            this.splMain.MinExtra = 450;
            this.splMain.MinSize = 150;
            this.splMain.Name = "splMain";
            this.splMain.Size = new System.Drawing.Size(5, 453);
            this.splMain.TabIndex = 1;
            this.splMain.TabStop = false;
            // 
            // pnlUnit
            // 
            this.pnlUnit.Controls.Add(this.txtCategory);
            this.pnlUnit.Controls.Add(this.txtDescription);
            this.pnlUnit.Controls.Add(this.cboCurrentUnit);
            this.pnlUnit.Controls.Add(this.lblCategory);
            this.pnlUnit.Controls.Add(this.lblDescription);
            this.pnlUnit.Controls.Add(this.lblCurrentUnit);
            this.pnlUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlUnit.Location = new System.Drawing.Point(5, 0);
            this.pnlUnit.Name = "pnlUnit";
            this.pnlUnit.Size = new System.Drawing.Size(731, 453);
            this.pnlUnit.TabIndex = 5;
            // 
            // txtCategory
            // 
            this.txtCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCategory.Location = new System.Drawing.Point(100, 12);
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.ReadOnly = true;
            this.txtCategory.Size = new System.Drawing.Size(616, 22);
            this.txtCategory.TabIndex = 1;
            this.txtCategory.Text = "txtCategory";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(16, 68);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(700, 269);
            this.txtDescription.TabIndex = 3;
            this.txtDescription.Text = "txtDescription";
            // 
            // cboCurrentUnit
            // 
            this.cboCurrentUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCurrentUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCurrentUnit.Location = new System.Drawing.Point(16, 377);
            this.cboCurrentUnit.Name = "cboCurrentUnit";
            this.cboCurrentUnit.Size = new System.Drawing.Size(700, 24);
            this.cboCurrentUnit.TabIndex = 5;
            this.cboCurrentUnit.SelectedIndexChanged += new System.EventHandler(this.cboCurrentUnit_SelectedIndexChanged);
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(16, 16);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(72, 20);
            this.lblCategory.TabIndex = 0;
            this.lblCategory.Text = "Category";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.Location = new System.Drawing.Point(16, 48);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(700, 20);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description";
            // 
            // lblCurrentUnit
            // 
            this.lblCurrentUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrentUnit.Location = new System.Drawing.Point(16, 357);
            this.lblCurrentUnit.Name = "lblCurrentUnit";
            this.lblCurrentUnit.Size = new System.Drawing.Size(700, 16);
            this.lblCurrentUnit.TabIndex = 4;
            this.lblCurrentUnit.Text = "Current unit";
            // 
            // mnuMain
            // 
            this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFile,
            this.mnuHelp});
            // 
            // mnuFile
            // 
            this.mnuFile.Index = 0;
            this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFileNew,
            this.mnuFileOpen,
            this.mnuFileSave,
            this.mnuFileSaveAs,
            this.mnuFileSep1,
            this.mnuFilePrintPreview,
            this.mnuFilePrint,
            this.mnuFileSep2,
            this.mnuFileProperties,
            this.mnuFileSep3,
            this.mnuFileExit});
            this.mnuFile.Text = "&File";
            this.mnuFile.Popup += new System.EventHandler(this.mnuFile_Popup);
            // 
            // mnuFileNew
            // 
            this.mnuFileNew.Index = 0;
            this.mnuFileNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.mnuFileNew.Text = "&New...";
            this.mnuFileNew.Click += new System.EventHandler(this.mnuFileNew_Click);
            // 
            // mnuFileOpen
            // 
            this.mnuFileOpen.Index = 1;
            this.mnuFileOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.mnuFileOpen.Text = "&Open...";
            this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
            // 
            // mnuFileSave
            // 
            this.mnuFileSave.Index = 2;
            this.mnuFileSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.mnuFileSave.Text = "&Save";
            this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            // 
            // mnuFileSaveAs
            // 
            this.mnuFileSaveAs.Index = 3;
            this.mnuFileSaveAs.Text = "Save &As...";
            this.mnuFileSaveAs.Click += new System.EventHandler(this.mnuFileSaveAs_Click);
            // 
            // mnuFileSep1
            // 
            this.mnuFileSep1.Index = 4;
            this.mnuFileSep1.Text = "-";
            // 
            // mnuFilePrintPreview
            // 
            this.mnuFilePrintPreview.Index = 5;
            this.mnuFilePrintPreview.Text = "Print Pre&view";
            this.mnuFilePrintPreview.Click += new System.EventHandler(this.mnuFilePrintPreview_Click);
            // 
            // mnuFilePrint
            // 
            this.mnuFilePrint.Index = 6;
            this.mnuFilePrint.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.mnuFilePrint.Text = "&Print";
            this.mnuFilePrint.Click += new System.EventHandler(this.mnuFilePrint_Click);
            // 
            // mnuFileSep2
            // 
            this.mnuFileSep2.Index = 7;
            this.mnuFileSep2.Text = "-";
            // 
            // mnuFileProperties
            // 
            this.mnuFileProperties.Index = 8;
            this.mnuFileProperties.Text = "P&roperties";
            this.mnuFileProperties.Click += new System.EventHandler(this.mnuFileProperties_Click);
            // 
            // mnuFileSep3
            // 
            this.mnuFileSep3.Index = 9;
            this.mnuFileSep3.Text = "-";
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Index = 10;
            this.mnuFileExit.Text = "E&xit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Index = 1;
            this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuHelpTopics,
            this.mnuHelpSep1,
            this.mnuHelpAbout});
            this.mnuHelp.Text = "&Help";
            // 
            // mnuHelpTopics
            // 
            this.mnuHelpTopics.Index = 0;
            this.mnuHelpTopics.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.mnuHelpTopics.Text = "&Help topics";
            this.mnuHelpTopics.Click += new System.EventHandler(this.mnuHelpTopics_Click);
            // 
            // mnuHelpSep1
            // 
            this.mnuHelpSep1.Index = 1;
            this.mnuHelpSep1.Text = "-";
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.Index = 2;
            this.mnuHelpAbout.Text = "&About";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // imlMainToolbar
            // 
            this.imlMainToolbar.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imlMainToolbar.ImageSize = new System.Drawing.Size(16, 16);
            this.imlMainToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlMainToolbar.ImageStream")));
            this.imlMainToolbar.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // tbrMain
            // 
            this.tbrMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbSep1,
            this.tbNew,
            this.tbOpen,
            this.tbSave,
            this.tbSep2,
            this.tbPrint,
            this.tbPrintPreview});
            this.tbrMain.ButtonSize = new System.Drawing.Size(16, 16);
            this.tbrMain.DropDownArrows = true;
            this.tbrMain.ImageList = this.imlMainToolbar;
            this.tbrMain.Location = new System.Drawing.Point(5, 0);
            this.tbrMain.Name = "tbrMain";
            this.tbrMain.ShowToolTips = true;
            this.tbrMain.Size = new System.Drawing.Size(731, 28);
            this.tbrMain.TabIndex = 24;
            this.tbrMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrMain_ButtonClick);
            // 
            // tbSep1
            // 
            this.tbSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbNew
            // 
            this.tbNew.ImageIndex = 0;
            this.tbNew.Tag = "New";
            this.tbNew.ToolTipText = "Create new unit set";
            // 
            // tbOpen
            // 
            this.tbOpen.ImageIndex = 1;
            this.tbOpen.Tag = "Open";
            this.tbOpen.ToolTipText = "Open unit set";
            // 
            // tbSave
            // 
            this.tbSave.ImageIndex = 2;
            this.tbSave.Tag = "Save";
            this.tbSave.ToolTipText = "Save unit set";
            // 
            // tbSep2
            // 
            this.tbSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbPrint
            // 
            this.tbPrint.ImageIndex = 5;
            this.tbPrint.Tag = "Print";
            this.tbPrint.ToolTipText = "Print directly to printer";
            // 
            // tbPrintPreview
            // 
            this.tbPrintPreview.ImageIndex = 3;
            this.tbPrintPreview.Tag = "PrintPreview";
            this.tbPrintPreview.ToolTipText = "Print preview";
            // 
            // tvwCategories
            // 
            this.tvwCategories.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvwCategories.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvwCategories.HideSelection = false;
            this.tvwCategories.ImageIndex = -1;
            this.tvwCategories.Location = new System.Drawing.Point(5, 28);
            this.tvwCategories.Name = "tvwCategories";
            this.tvwCategories.SelectedImageIndex = -1;
            this.tvwCategories.Size = new System.Drawing.Size(268, 425);
            this.tvwCategories.TabIndex = 25;
            this.tvwCategories.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwCategories_AfterSelect);
            // 
            // pnlGroup
            // 
            this.pnlGroup.Controls.Add(this.lblGroup);
            this.pnlGroup.Controls.Add(this.txtGroup);
            this.pnlGroup.Controls.Add(this.lblHint);
            this.pnlGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGroup.Location = new System.Drawing.Point(273, 28);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Size = new System.Drawing.Size(463, 85);
            this.pnlGroup.TabIndex = 26;
            // 
            // lblGroup
            // 
            this.lblGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroup.Location = new System.Drawing.Point(12, 12);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(72, 16);
            this.lblGroup.TabIndex = 5;
            this.lblGroup.Text = "Group";
            // 
            // txtGroup
            // 
            this.txtGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGroup.Location = new System.Drawing.Point(96, 8);
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.ReadOnly = true;
            this.txtGroup.Size = new System.Drawing.Size(348, 22);
            this.txtGroup.TabIndex = 6;
            this.txtGroup.Text = "txtGroup";
            // 
            // lblHint
            // 
            this.lblHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHint.Location = new System.Drawing.Point(15, 40);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(432, 44);
            this.lblHint.TabIndex = 7;
            this.lblHint.Text = "lblHint";
            // 
            // frmMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(736, 453);
            this.Controls.Add(this.pnlGroup);
            this.Controls.Add(this.tvwCategories);
            this.Controls.Add(this.tbrMain);
            this.Controls.Add(this.pnlUnit);
            this.Controls.Add(this.splMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mnuMain;
            this.MinimumSize = new System.Drawing.Size(620, 480);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "QUE$TOR Unit editor";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.pnlUnit.ResumeLayout(false);
            this.pnlGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Entry point: registers the unhandled-exception form before any window is created, then
        /// runs the main form.
        /// </summary>
        [STAThread]
        static void Main()
        {
            frmUnhandledException.Register();
        
            Application.EnableVisualStyles();

            frmMain frm;

            // Element 0 is the program itself, so only a second element is treated as a unit set
            // file; any further arguments are ignored.
            string[] args = Environment.GetCommandLineArgs();

            if (args.Length > 1)
            {
                // example:  args[0] is the program itself 
                //           args[1] would be a filespec
                try
                {
                    frm = new frmMain(args[1]);
                }
                catch (Exception ex)
                {
                    // The outer message ends with two line breaks, so the inner error appears on
                    // its own paragraph below "Failed to load unit set."; the user then gets an
                    // empty editor instead of no window.
                    MessageBox.Show(ex.Message + (ex.InnerException == null ? string.Empty : ex.InnerException.Message), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    frm = new frmMain();
                }
            }
            else
            {
                frm = new frmMain();
            }

            Application.Run(frm);
        }


        /// <summary>
        /// Loads a build in unit set
        /// </summary>
        /// <param name="UnitSet"></param>
        private void RefreshQUnitDatabase(BuiltInUnitSet UnitSet)
        {
            // Unlike the string overload, the path and dirty flag are reset before loading,
            // because a built-in set never has a file of its own.
            _sUserDatabasePath = null;
            _bDirty = false;

            // The caption is built before the load; mnuFileNew_Click refreshes it again after
            // renaming the set.
            RefreshFormCaption();
            tvwCategories.Nodes.Clear();
            RefreshAfterNodeChange(null);

            try
            {
                _qucSelected = null;

                // An existing database object is reloaded in place, otherwise a new one is
                // created.
                if (_qud != null)
                    _qud.LoadBuiltInSet(UnitSet);
                else
                    _qud = CoreUnitDatabase.LoadUnitSet(UnitSet);

                RefreshTree();
            }
            catch (Exception ex)
            {
                // Every failure is wrapped with the same message, and callers show it together
                // with the inner exception's message.
                throw new ApplicationException("Failed to load unit set.\r\n\r\n", ex);
            }
        }

        /// <summary>
        /// Loads a custom unit set from file
        /// </summary>
        /// <param name="sUserDatabasePath"></param>
        private void RefreshQUnitDatabase(string sUserDatabasePath)
        {
            // The path is recorded only once the load succeeds.

            if (sUserDatabasePath == null)
            {
                // A null path leaves _qud as it is; with no database loaded yet,
                // RefreshAfterNodeChange(null) shows the create-or-open hint.
                _sUserDatabasePath = sUserDatabasePath;
                _bDirty = false;
                RefreshFormCaption();
                tvwCategories.Nodes.Clear();
                RefreshAfterNodeChange(null);
                return;
            }

            try
            {
                // Cleared before loading so no handler keeps pointing at a category of the
                // previous set.
                _qucSelected = null;

                if (_qud != null)
                    _qud.LoadUserSet(sUserDatabasePath);
                else
                    _qud = CoreUnitDatabase.LoadUnitSet(sUserDatabasePath);

                _sUserDatabasePath = sUserDatabasePath;
                _bDirty = false;

                RefreshFormCaption();
                RefreshTree();
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Failed to load unit set.\r\n\r\n", ex);
            }
        }


        /// <summary>
        /// Rebuilds the tree as italic group nodes, each holding its categories sorted by name;
        /// BeginUpdate and EndUpdate stop the tree from repainting while it is refilled.
        /// </summary>
        private void RefreshTree()
        {
            tvwCategories.BeginUpdate();
            tvwCategories.Nodes.Clear();

            System.Drawing.Font fntGroup = new Font(tvwCategories.Font,
                tvwCategories.Font.Style | System.Drawing.FontStyle.Italic);

            TreeNode node;

            // Groups and categories are read through CoreUnitDatabase rather than through _qud.
            foreach (string sGroupName in CoreUnitDatabase.GetGroupList())
            {
                node = new TreeNode(sGroupName);
                node.NodeFont = fntGroup;
                tvwCategories.Nodes.Add(node);

                foreach (QUnitCategory ucsCat in CoreUnitDatabase.GetCategoriesInGroup(sGroupName)
                    .OrderBy(c => c.Name))
                {
                    TreeNode node1;

                    // indicate the default unit has an abbreviation
                    if (ucsCat.DefaultQUnit.Abbr.Length > 0)
                    {
                        // A category "Length" whose default unit has abbreviation "ft" is shown as
                        // "Length (ft)"; with an empty abbreviation only the name appears.
                        node1 = new TreeNode(ucsCat.Name + " (" + ucsCat.DefaultQUnit.Abbr + ")");
                    }
                    else
                    {
                        node1 = new TreeNode(ucsCat.Name);
                    }

                    // The Tag is how RefreshAfterNodeChange tells a category node from a group
                    // node, whose Tag stays null.
                    node1.Tag = ucsCat;
                    node.Nodes.Add(node1);
                }
            }

            tvwCategories.ExpandAll();
            // Selects the first group node; setting SelectedNode normally raises AfterSelect, and
            // the call after EndUpdate makes the panels match the selection either way.
            tvwCategories.SelectedNode = tvwCategories.Nodes[0];
            tvwCategories.SelectedNode.EnsureVisible();

            tvwCategories.EndUpdate();
            RefreshAfterNodeChange(tvwCategories.SelectedNode);
        }

        /// <summary>
        /// Produces "&lt;Name&gt; - QUE$TOR Unit editor" for a set without a file, the shortened
        /// file path for a saved set, or "&lt;No unit database&gt;" when nothing is loaded.
        /// </summary>
        private void RefreshFormCaption()
        {
            if (_qud != null)
            {
                if (_sUserDatabasePath == null)
                {
                    this.Text = "<" + _qud.Name + "> - QUE$TOR Unit editor";
                }
                else
                {
                    // The path is cut to about 50 characters by ReducePathLength so a long path
                    // does not crowd the title bar.
                    this.Text = ReducePathLength(_sUserDatabasePath, 50) + " - QUE$TOR Unit editor";
                }
            }
            else
            {
                this.Text = "<No unit database> - QUE$TOR Unit editor";
            }

            // For example, a set named Metric with unsaved changes gives "<Metric> - QUE$TOR Unit
            // editor*".
            if (_bDirty)
            {
                this.Text += "*";
            }
        }

        /// <summary>
        /// Reduces a path/filespec to a desired maximum to be displayed 
        /// in the title bar of the form
        /// </summary>
        /// <param name="sPath"></param>
        /// <param name="nMaxLength"></param>
        /// <returns></returns>
        private string ReducePathLength(string sPath, int nMaxLength)
        {
            // Paths no longer than nMaxLength are returned unchanged; longer ones keep the file
            // part and lose the middle.
            string sReducedPath;

            // has to be larger than 15 chars because the parsing we do requires
            // that there always be a drive letter and a single backshlash present
            // (by using something >=15 then we can guarantee these chars exist)

            if (sPath.Length > nMaxLength)
            {
                string sFront, sBack;

                int n = sPath.LastIndexOf('\\');     // find the last slash

                // Taken when the last backslash lies before the tail that fits. With nMaxLength 20
                // and a 34 character path whose last slash is at index 6, 6 < 34 - 20 + 3 = 17, so
                // the result is "..." plus the last 17 characters, exactly 20 long. A path with no
                // backslash (n = -1) always lands here.
                if (n < (sPath.Length - nMaxLength + 3))    // is it back a ways?
                {
                    sBack = "..." + sPath.Substring(sPath.Length - nMaxLength + 3);
                    sFront = "";
                }
                else
                {
                    // the path splits into "dir\filespec"

                    // take from the last slash or back nMaxLength, whatever is longer
                    sBack = sPath.Substring(Math.Max(sPath.Length - nMaxLength, n));

                    // get root path up to 2nd "\" from either the 0 or 1st char
                    if (sPath.StartsWith(@"\\"))     // unc - begins with double slash
                    {
                        // For a UNC path such as "\\srv\share\a\b.qud" the front keeps everything
                        // through the slash after the server name, giving "\\srv\...".
                        sFront = @sPath.Substring(0, sPath.IndexOf('\\', 2) + 1) + "...";
                    }
                    else                        // letter:\ - begins with drive letter and slash
                    {
                        if (sPath.Substring(1, 2) == @":\")
                        {
                            // For the drive path above, the search for the next slash starts at
                            // index 3, so the front becomes "C:\Data\..." and the result
                            // "C:\Data\...\metric.qud".
                            sFront = @sPath.Substring(0, sPath.IndexOf('\\', 3) + 1) + "...";
                        }
                        else
                        {
                            // Without a drive or UNC prefix, the front keeps everything up to and
                            // including the first backslash.
                            sFront = @sPath.Substring(0, sPath.IndexOf('\\', 0) + 1) + "...";
                        }
                    }
                }

                sReducedPath = @sFront + sBack;
            }
            else
            {
                sReducedPath = sPath;
            }


            return sReducedPath;
        }


        /// <summary>
        /// Performs miscellaneous things after a node in the unit list is changed
        /// Right now it only handles the visiblity status of the unit panel 
        /// and the label above the unit listing
        /// </summary>
        private void RefreshAfterNodeChange(TreeNode nod)
        {
            // Default hint text; the null branch replaces it when no database is loaded.
            lblHint.Text = "Select the unit category you wish to review. Modify the unit by clicking on an item from the current unit.";
            // A null node means the tree has been emptied: group fields and unit panel are hidden
            // and the selected category is dropped.
            if (nod == null)
            {
                // we are deleting alll the nodes - in which case this node is null
                lblGroup.Visible = false;
                txtGroup.Visible = false;
                if (_qud == null)
                {
                    lblHint.Text = "Create a new unit set or open an existing set. Select New or Open from the File menu.";
                }
                pnlUnit.Visible = false;
                _qucSelected = null;
                return;
            }

            lblGroup.Visible = true;
            txtGroup.Visible = true;

            if (nod.Tag is QUnitCategory)
            {
                //
                // user selected a child of one of the groups
                //

                lblHint.Visible = false;

                // From here on the combo handler edits this category.
                _qucSelected = (QUnitCategory)nod.Tag;

                // update the group text box
                this.txtGroup.Text = _qucSelected.Group;

                // update the unit category panel to reflect the new unit selection
                this.txtCategory.Text = _qucSelected.Name;
                this.txtDescription.Text = _qucSelected.Comment;

                cboCurrentUnit.BeginUpdate();
                // The handler is detached while the list is rebound, because setting DataSource
                // moves the selection to the first unit; with the handler attached that would
                // replace the category's default unit and mark the set dirty although the user
                // changed nothing.
                cboCurrentUnit.SelectedIndexChanged -= new EventHandler(cboCurrentUnit_SelectedIndexChanged);
                cboCurrentUnit.DataSource = _qucSelected.AllowedUnits;
                cboCurrentUnit.SelectedItem = _qucSelected.DefaultQUnit;
                cboCurrentUnit.SelectedIndexChanged += new EventHandler(cboCurrentUnit_SelectedIndexChanged);
                cboCurrentUnit.EndUpdate();

                pnlUnit.Visible = true;
                pnlUnit.BringToFront();
            }
            else
            {
                //
                // user selected a group
                //
                lblHint.Visible = true;
                // A group node has no Tag, so its own text is the group name.
                txtGroup.Text = nod.Text;
                pnlUnit.Visible = false;
                _qucSelected = null;
            }
        }

        /// <summary>
        /// Needs a selected category and the tree node that shows it; the combo handler calls it
        /// only after checking _qucSelected.
        /// </summary>
        private void RefreshAfterUnitChange()
        {
            // Relabels the node with the new default's abbreviation, e.g. "Length (m)" after
            // switching from feet to metres, then marks the set dirty so the caption gains "*".
            tvwCategories.SelectedNode.Text = _qucSelected.Name + " (" + _qucSelected.DefaultQUnit.Abbr + ")";
            _bDirty = true;
            RefreshFormCaption();
        }

        /// <summary>
        /// Wraps the file load for menu use: a wait cursor during loading, and failures shown in a
        /// message box instead of being thrown; the finally block restores the cursor in both
        /// cases.
        /// </summary>
        private void OpenUserDatabase(string sUserDatabasePath)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                RefreshQUnitDatabase(sUserDatabasePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + (ex.InnerException == null ? string.Empty : ex.InnerException.Message), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }


        /// <summary>
        /// The path is adopted before saving. A failure is reported here and not rethrown, so
        /// _bDirty stays set and is the only way callers can tell that the save failed.
        /// </summary>
        private void SaveUserDatabase(string sUserDatabasePath)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // The file is written before the dirty flag is cleared, so an exception from
                // SaveUserSet skips every later step, including the UserData updates.
                _sUserDatabasePath = sUserDatabasePath;
                _qud.SaveUserSet(_sUserDatabasePath);
                _bDirty = false;

                RefreshFormCaption();

                // After a successful save, the file is recorded in UserData as the user-defined
                // unit set, with the built-in set marked as not selected.
                UserData.SetUnitSetUserDefined(sUserDatabasePath);
                UserData.SetUnitSetBuiltInSelected(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to save unit set." + Environment.NewLine + ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

        }


        /// <summary>
        /// Called before important user data is lost, this asks the user if they wish to keep and save
        /// the data contained in the unit set
        /// </summary>
        /// <param name="sMsg"></param>
        /// <returns></returns>
        private DialogResult SaveBeforePrompt(string sMsg)
        {
            // None is returned when there is nothing unsaved; callers only test for Cancel, so
            // None, Yes and No all let them continue.
            DialogResult result = DialogResult.None;

            if (_bDirty)
            {
                // Yes saves first, No continues without saving, Cancel stops the caller.
                result = MessageBox.Show(sMsg, System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

                if (result == DialogResult.Yes)
                {
                    // If the user then cancels the comment or file dialog, or the save fails,
                    // Cancel is returned instead.
                    mnuFileSave_Click(null, null);      // this prompts the change comment dialog
                    // Passing null sender and args is enough because the save handlers do not use
                    // them.
                    if (_bDirty)
                        result = DialogResult.Cancel;
                }
            }

            return result;
        }

        /// <summary>
        /// Shows the change-comment dialog with the current user and time filled in; the returned
        /// result tells whether the change should be used.
        /// </summary>
        private DialogResult PromptForComment(out QUnitDatabaseHistory.Change chng)
        {
            frmChange frmChange = new frmChange();

            // As an out parameter, chng has to be fully assigned here before it can be handed to
            // the dialog.
            chng.UserName = UserData.GetUserName();
            chng.Date = DateTime.Now;
            chng.Comment = string.Empty;

            frmChange.Change = chng;
            frmChange.ReadOnly = false;

            DialogResult result = frmChange.ShowDialog(this);
            // Read back whatever the result, so callers must check for OK before adding chng to
            // the history.
            chng = frmChange.Change;

            return result;
        }

        #region Event handlers
        private void tvwCategories_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // update the various pieces of window data to match the newly selected category
            RefreshAfterNodeChange(e.Node);
        }


        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            // Closing raises frmMain_Closing, which may still cancel the exit.
            Close();
        }


        private void cboCurrentUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null while a group node is selected or the combo is being rebound for a category.
            if (_qucSelected == null)
                return;

            // Compares references, so picking the unit that is already the default leaves the set
            // clean.
            if (_qucSelected.DefaultQUnit != (QUnit)cboCurrentUnit.SelectedItem)
            {
                _qucSelected.DefaultQUnit = (QUnit)cboCurrentUnit.SelectedItem;
                RefreshAfterUnitChange();
            }
        }

        /// <summary>
        /// Asks for the change comment first and only then for the file; declining the comment
        /// shows "Unit set not saved.", while cancelling the file dialog saves nothing without a
        /// message.
        /// </summary>
        private void mnuFileSaveAs_Click(object sender, EventArgs e)
        {
            QUnitDatabaseHistory.Change chng;

            if (PromptForComment(out chng) == DialogResult.OK)
            {
                filesave.Filter = _cFILE_FILTER;
                filesave.DefaultExt = _cDEFAULT_EXTENSION;

                try
                {
                    // If the unit set folder cannot be determined, the error is swallowed and the
                    // dialog opens at its default location.
                    filesave.InitialDirectory = UserData.GetUnitSetFolder();
                }
                catch (Exception)
                {
                }

                // Suggests the current file's name, or the set's name when the set has never been
                // saved.
                if (_sUserDatabasePath != null)
                {
                    filesave.FileName = Path.GetFileName(_sUserDatabasePath);
                }
                else
                {
                    filesave.FileName = _qud.Name;
                }

                if (filesave.ShowDialog(this) == DialogResult.OK)
                {
                    // The change is added to the history only after a file was chosen, so
                    // cancelling leaves the history untouched.
                    _qud.History.AddChange(chng);
                    SaveUserDatabase(filesave.FileName);

                    // The chosen folder is remembered and later used as the starting folder by
                    // Open.
                    _UserSettings.SetSetting(_cSETTING_UNIT_SET_PATH,
                        Path.GetDirectoryName(filesave.FileName));
                }
            }
            else
            {
                MessageBox.Show("Unit set not saved.", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            // A set without a file is routed to Save As, which asks for the comment itself.
            if (_sUserDatabasePath == null)
            {
                mnuFileSaveAs_Click(sender, e);
            }
            else
            {
                QUnitDatabaseHistory.Change chng;

                if (PromptForComment(out chng) == DialogResult.OK)
                {
                    _qud.History.AddChange(chng);
                    SaveUserDatabase(_sUserDatabasePath);
                    RefreshFormCaption();
                }
                else
                {
                    MessageBox.Show("Unit set not saved.", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void mnuFileOpen_Click(object sender, EventArgs e)
        {
            // Continues for Yes (after a save), No and None; Cancel skips the dialog.
            if (SaveBeforePrompt("Would you like to save the current unit set before opening another?") != DialogResult.Cancel)
            {
                fileopen.Filter = _cFILE_FILTER;
                fileopen.DefaultExt = _cDEFAULT_EXTENSION;

                try
                {
                    // Starts in the folder last stored under UnitSetPath, falling back to the unit
                    // set folder from UserData; any error keeps the dialog's default.
                    fileopen.InitialDirectory = 
                        _UserSettings.GetSetting(_cSETTING_UNIT_SET_PATH, UserData.GetUnitSetFolder());
                }
                catch (Exception)
                {
                }

                if (fileopen.ShowDialog(this) == DialogResult.OK)
                {
                    // The folder is stored before loading, so it is remembered even when the load
                    // fails.
                    _UserSettings.SetSetting(_cSETTING_UNIT_SET_PATH, 
                        Path.GetDirectoryName(fileopen.FileName));
                    OpenUserDatabase(fileopen.FileName);
                }
            }

            // Toolbar buttons copy their Enabled state only in mnuFile_Popup, so it is run here to
            // match the newly loaded set.
            mnuFile_Popup(sender, e);
        }


        private void mnuFileNew_Click(object sender, EventArgs e)
        {
            if (SaveBeforePrompt("Would you like to save the current unit set before creating a new one?") != DialogResult.Cancel)
            {
                using (frmNewUnitSet frm = new frmNewUnitSet())
                {
                    // The new-set dialog starts with the title "Untitled" and an empty
                    // description.
                    frm.Title = "Untitled";
                    frm.Description = string.Empty;

                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (frm.UseBuiltInUnitSet)
                        {
                            RefreshQUnitDatabase(frm.BuiltInUnitSet);
                        }
                        else
                        {
                            // A custom file serves only as a template: the path this load records
                            // is cleared again below.
                            RefreshQUnitDatabase(frm.CustomUnitSetPath);
                        }
                            

                        // Both load paths replace the name, description, read-only flag and history,
                        // so the new set is the user's own and starts with a single "Created" entry.
                        _qud.Name = frm.Title;
                        _qud.Description = frm.Description;
                        _qud.ReadOnly = false;
                        _qud.History.Clear();
                        _qud.History.AddChange(SystemInformation.UserName, DateTime.Now, "Created");

                        RefreshFormCaption();
                    }
                }

                // Runs whether or not the dialog was confirmed, so the next Save on this set goes
                // through Save As.
                _sUserDatabasePath = null;
            }

            mnuFile_Popup(sender, e);
        }

        private void mnuFile_Popup(object sender, EventArgs e)
        {
            // Save needs a set that is not read-only; Save As, Properties, Print and Preview only
            // need a loaded set.
            mnuFileSave.Enabled = _qud != null && !_qud.ReadOnly;
            mnuFileSaveAs.Enabled = _qud != null;
            mnuFileProperties.Enabled = _qud != null;
            mnuFilePrint.Enabled = _qud != null;
            mnuFilePrintPreview.Enabled = _qud != null;

            // The toolbar mirrors the menu states computed just above.
            tbSave.Enabled = mnuFileSave.Enabled;
            tbPrint.Enabled = mnuFilePrint.Enabled;
            tbPrintPreview.Enabled = mnuFilePrintPreview.Enabled;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Syncs the toolbar once before the user can click it.
            mnuFile_Popup(sender, e);
            // don't allow the window to try to place itself -
            // this settings were loaded in the constructor
            this.Visible = false;
            // The form stays hidden while its stored location and size are applied, defaulting to
            // the centre of the screen.
            _UserSettings.GetFormLocationAndSizeSettings(this,
                FormStartPosition.CenterScreen);
            this.Visible = true;

            // If no database was loaded, 
            if (_qud == null)
            {
                // When nothing is loaded, the welcome dialog offers New or Open by calling the
                // same handlers as the menu; dismissing it brings the hint back.
                lblHint.Visible = false;
                // Ask the user whether they wish to create a new unit set, open an existing one, or exit
                // Show the welcome dialog
                using (frmWelcome frm = new frmWelcome(WelcomeChoices.NewUnitSet))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // What should we do next?
                        switch (frm.Choice)
                        {
                            case WelcomeChoices.NewUnitSet:
                                mnuFileNew_Click(this, EventArgs.Empty);
                                break;

                            case WelcomeChoices.OpenUnitSet:
                                mnuFileOpen_Click(this, EventArgs.Empty);
                                break;
                        }
                    }
                    else
                        lblHint.Visible = true;
                }
            }

            // Links the form to its help topic so Help topics and F1 can open it.
            Core.Application.HelpProperty.Topic(this, hlpProvider, @".\Tools\Unit_Editor\5_2_Creating_and_Editing_a_Custom_Unit_Set.htm");
        }

        private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancel, which includes a declined comment or a failed save after Yes, keeps the
            // window open; otherwise the window placement is stored and the settings file written.
            if (SaveBeforePrompt("Would you like to save the current unit set before closing?")
                == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
            else
            {
                _UserSettings.SetFormLocationAndSizeSettings(this);
                _UserSettings.WriteSettings();
            }
        }


        private void mnuFileProperties_Click(object sender, EventArgs e)
        {
            // The dialog edits _qud directly; OK only marks the set dirty so the edits are offered
            // for saving.
            frmDatabaseProperties frm = new frmDatabaseProperties(_qud);

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                _bDirty = true;
                RefreshFormCaption();
            }
        }

        /// <summary>
        /// Shows help file
        /// </summary>
        private void mnuHelpTopics_Click(object sender, EventArgs e)
        {
            Core.Application.HelpProperty.ShowFormHelp(this, hlpProvider);
        }

        /// <summary>
        /// Shows an about box
        /// </summary>
        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            frmAbout frmAbout = new frmAbout();
            frmAbout.ShowDialog(this);
        }

        private void mnuFilePrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks for a configured printer before building the report; the report is
                // disposed when the preview closes.
                if (ReportDocument.PrinterAvailable)
                {
                    using (UnitDatabaseReport rpt = new UnitDatabaseReport(_qud))
                    {
                        rpt.DocumentName = "QUE$TOR Unit Database";
                        rpt.ShowPrintPreviewDialog(this);
                    }
                }
                else
                {
                    MessageBox.Show(
                        this,
                        "There is currently no printer set up. Add a printer and try again.",
                        System.Windows.Forms.Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            catch (Exception)
            {
                // Every exception from building or previewing the report ends in this single
                // generic message.
                MessageBox.Show("Error during printing.", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void mnuFilePrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReportDocument.PrinterAvailable)
                {
                    using (UnitDatabaseReport rpt = new UnitDatabaseReport(_qud))
                    {

                        using (PrintDialog dlg = new PrintDialog())
                        {
                            // Assigning the document before showing the dialog lets the dialog
                            // read the page count from it.
                            dlg.Document = rpt;     // need to get the pagecount from the document

                            if (dlg.ShowDialog(this) == DialogResult.OK)
                            {
                                rpt.DocumentName = "QUE$TOR Unit Database";     // not setting this will leave it with the 
                                                                                // assembly name...

                                // this displays the little print dialog with cancel button on it
                                rpt.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController(),
                                    "Printing " + rpt.DocumentName);

                                rpt.Print();

                                // Errors collected by the report during printing are joined one
                                // per line, for example two messages become "msg1\r\nmsg2\r\n",
                                // and shown under a common heading.
                                if (rpt.Failed)
                                {
                                    string errmsgs = string.Empty;
                                    foreach (string msg in rpt.ErrorMessages)
                                        errmsgs += msg + Environment.NewLine;

                                    MessageBox.Show(this,
                                        "The following errors occurred while printing." +
                                        Environment.NewLine + Environment.NewLine + errmsgs,
                                        System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(
                        this,
                        "There is currently no printer set up. Add a printer and try again.",
                        System.Windows.Forms.Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Error during printing.", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Performs appropriate steps on main toolbar button 
        /// click based on the Tag attribute of the button
        /// </summary>
        private void tbrMain_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Dispatches on the Tag strings set in InitializeComponent, reusing the menu handlers;
            // a tag not listed here does nothing.
            switch (e.Button.Tag.ToString())
            {
                case "New":
                    mnuFileNew_Click(this, EventArgs.Empty);
                    break;

                case "Open":
                    mnuFileOpen_Click(this, EventArgs.Empty);
                    break;
                
                case "Save":
                    mnuFileSave_Click(this, EventArgs.Empty);
                    break;

                case "Print":
                    mnuFilePrint_Click(this, EventArgs.Empty);
                    break;

                case "PrintPreview":
                    mnuFilePrintPreview_Click(this, EventArgs.Empty);
                    break;
            }
        }

	#endregion

    }
}
