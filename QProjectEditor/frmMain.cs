/*
 * Main window of the project editor. It shows a loaded project's name, version and four databases
 * (offshore and onshore procurement strategy and technical database), lets the user swap each
 * database through a selection dialog, view a procurement strategy, and save. Main installs the
 * unhandled-exception handler and runs the form; frmMain_Load creates the shared QProjEditor,
 * subscribes to its events, shows the window and opens a project. After each open, replace and
 * save, SetControls rebuilds the controls from _ProjEditor, while DirtyEvent only toggles the save
 * controls and the title marker. PromptToSave is the common gate for opening, saving and exiting,
 * and SaveProject rethrows errors other than access errors, so its callers catch them.
 */
using System;
using System.Windows.Forms;
using System.IO;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Presentation;

namespace RalnoTo.Questor.UserTools.QProjectEditor
{
	internal class frmMain : CoreUI.QuestorForm
	{    
		#region friends

		/// <summary>
		/// Serves both as the bare window title and as the caption of every message box.
		/// </summary>
		private const string APPLICATION_TITLE   = "QUE$TOR project editor";
		/// <summary>
		/// Padded to " *" by the dirty handler before it is appended to the title.
		/// </summary>
		private const string APPLICATION_DIRTY   = "*";
		private const string NO_PROJECT_LOADED   = "No project loaded";
		private const string CostDbFileExtensionOffshore = "qfc";
		private const string CostDbFileExtensionOnshore = "qnc";
		/// <summary>
		/// Created in frmMain_Load; the other methods that use it run only after the form has
		/// loaded.
		/// </summary>
		private QProjEditor        _ProjEditor;
		/// <summary>
		/// Holds a form only between a progress-start event and the matching complete event;
		/// otherwise it is null.
		/// </summary>
		private frmProgress        _FormProgress;
		/// <summary>
		/// Loaded once in frmMain_Load and drawn by picTemplate_Paint into both template picture
		/// boxes.
		/// </summary>
		private System.Drawing.Icon _InfoIcon = null;

		/// <summary>
		/// Set by the constructor and cleared by the first frmMain_Resize, so the size limits are
		/// fixed once.
		/// </summary>
		private bool _FirstResizeEvent = false;

		/// <summary>
		/// Points at the most recently constructed frmMain.
		/// </summary>
		private static frmMain  _Instance;

		#endregion

		private  System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblTechOnshore;
		private System.Windows.Forms.TextBox txtTechOnshore;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdSelectTechOnshore;
		private System.Windows.Forms.Label lblCostOnshore;
		private System.Windows.Forms.Label lblCostOffshore;
		private System.Windows.Forms.Label lblCaseName;
		private System.Windows.Forms.TextBox txtCostOnshore;
		private System.Windows.Forms.TextBox txtCostOffshore;
		private System.Windows.Forms.Button cmdSave;
		private System.Windows.Forms.Button cmdSelectCostOnshore;
		private System.Windows.Forms.Button cmdSelectCostOffshore;
		private System.Windows.Forms.TextBox txtCaseName;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mnuFileExit;
		private System.Windows.Forms.MenuItem mnuFileOpenCase;
		private System.Windows.Forms.MenuItem mnuFileSave;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.Label lblTeOnIsTemplate;
		private System.Windows.Forms.PictureBox picTeOnTemplate;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem mnuHelpAbout;
		private System.Windows.Forms.MenuItem mnuHelpTopics;
		private System.Windows.Forms.GroupBox grpOnshoredbs;
		private System.Windows.Forms.PictureBox picTeOffTemplate;
		private System.Windows.Forms.Label lblTeOffIsTemplate;
		private System.Windows.Forms.Button cmdSelectTechOffshore;
		private System.Windows.Forms.TextBox txtTechOffshore;
		private System.Windows.Forms.Label lblTechOffshore;
		private System.Windows.Forms.TextBox txtVersion;
		private HelpProvider hlpProvider;
		private Label lblProjectVersion;
		private Button cmdViewCostOffshore;
		private Button cmdViewCostOnshore;
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Gets a static reference to main form.
        /// </summary>
        /// <value>The instance.</value>
		public static frmMain Instance { get { return _Instance; } }

		/// <summary>
		/// Title parts: SetControls joins them into Text as title followed by dirty marker.
		/// </summary>
		private string _ApplicationTitle = string.Empty;
		private string _ApplicationDirty = string.Empty;

		#region constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public frmMain() : base()
		{
			// The static Instance is assigned before InitializeComponent, so it is already set
			// while the designer code runs.
			_Instance = this;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This is raised only after InitializeComponent, so resize events fired while the
			// designer sets ClientSize are ignored by frmMain_Resize.
			_FirstResizeEvent = true;
			// Hands this form, its help provider and a relative page path to the shared help
			// helper; mnuHelpTopics_Click later shows help through the same provider.
			RalnoTo.Questor.Core.Application.HelpProperty.Topic(this, hlpProvider, @".\Tools\Project_Editor\33_1_Description.htm");
		}

		#endregion
#region dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed members are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				// components owns the main menu, which InitializeComponent created with it as
				// container.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.picTeOffTemplate = new System.Windows.Forms.PictureBox();
            this.lblTeOffIsTemplate = new System.Windows.Forms.Label();
            this.cmdSelectTechOffshore = new System.Windows.Forms.Button();
            this.txtTechOffshore = new System.Windows.Forms.TextBox();
            this.lblTechOffshore = new System.Windows.Forms.Label();
            this.cmdSelectCostOffshore = new System.Windows.Forms.Button();
            this.txtCostOffshore = new System.Windows.Forms.TextBox();
            this.lblCostOffshore = new System.Windows.Forms.Label();
            this.cmdSelectCostOnshore = new System.Windows.Forms.Button();
            this.txtCostOnshore = new System.Windows.Forms.TextBox();
            this.lblCostOnshore = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.lblProjectVersion = new System.Windows.Forms.Label();
            this.txtCaseName = new System.Windows.Forms.TextBox();
            this.lblCaseName = new System.Windows.Forms.Label();
            this.grpOnshoredbs = new System.Windows.Forms.GroupBox();
            this.picTeOnTemplate = new System.Windows.Forms.PictureBox();
            this.lblTeOnIsTemplate = new System.Windows.Forms.Label();
            this.cmdSelectTechOnshore = new System.Windows.Forms.Button();
            this.txtTechOnshore = new System.Windows.Forms.TextBox();
            this.lblTechOnshore = new System.Windows.Forms.Label();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuFileOpenCase = new System.Windows.Forms.MenuItem();
            this.mnuFileSave = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.mnuFileExit = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mnuHelpTopics = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.mnuHelpAbout = new System.Windows.Forms.MenuItem();
            this.hlpProvider = new System.Windows.Forms.HelpProvider();
            this.cmdViewCostOffshore = new System.Windows.Forms.Button();
            this.cmdViewCostOnshore = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTeOffTemplate)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.grpOnshoredbs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTeOnTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmdViewCostOffshore);
            this.groupBox1.Controls.Add(this.picTeOffTemplate);
            this.groupBox1.Controls.Add(this.lblTeOffIsTemplate);
            this.groupBox1.Controls.Add(this.cmdSelectTechOffshore);
            this.groupBox1.Controls.Add(this.txtTechOffshore);
            this.groupBox1.Controls.Add(this.lblTechOffshore);
            this.groupBox1.Controls.Add(this.cmdSelectCostOffshore);
            this.groupBox1.Controls.Add(this.txtCostOffshore);
            this.groupBox1.Controls.Add(this.lblCostOffshore);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(12, 120);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(633, 120);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Offshore databases:";
            // 
            // picTeOffTemplate
            // 
            this.picTeOffTemplate.Location = new System.Drawing.Point(144, 92);
            this.picTeOffTemplate.Name = "picTeOffTemplate";
            this.picTeOffTemplate.Size = new System.Drawing.Size(16, 16);
            this.picTeOffTemplate.TabIndex = 14;
            this.picTeOffTemplate.TabStop = false;
            this.picTeOffTemplate.Paint += new System.Windows.Forms.PaintEventHandler(this.picTemplate_Paint);
            // 
            // lblTeOffIsTemplate
            // 
            this.lblTeOffIsTemplate.Location = new System.Drawing.Point(164, 92);
            this.lblTeOffIsTemplate.Name = "lblTeOffIsTemplate";
            this.lblTeOffIsTemplate.Size = new System.Drawing.Size(132, 16);
            this.lblTeOffIsTemplate.TabIndex = 7;
            this.lblTeOffIsTemplate.Text = "Database is a template.";
            // 
            // cmdSelectTechOffshore
            // 
            this.cmdSelectTechOffshore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSelectTechOffshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdSelectTechOffshore.Location = new System.Drawing.Point(495, 63);
            this.cmdSelectTechOffshore.Name = "cmdSelectTechOffshore";
            this.cmdSelectTechOffshore.Size = new System.Drawing.Size(60, 20);
            this.cmdSelectTechOffshore.TabIndex = 6;
            this.cmdSelectTechOffshore.Text = "Browse...";
            this.cmdSelectTechOffshore.Click += new System.EventHandler(this.cmdSelectTechOffshore_Click);
            // 
            // txtTechOffshore
            // 
            this.txtTechOffshore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTechOffshore.BackColor = System.Drawing.SystemColors.Control;
            this.txtTechOffshore.Location = new System.Drawing.Point(140, 64);
            this.txtTechOffshore.Name = "txtTechOffshore";
            this.txtTechOffshore.ReadOnly = true;
            this.txtTechOffshore.Size = new System.Drawing.Size(349, 20);
            this.txtTechOffshore.TabIndex = 5;
            // 
            // lblTechOffshore
            // 
            this.lblTechOffshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTechOffshore.Location = new System.Drawing.Point(12, 68);
            this.lblTechOffshore.Name = "lblTechOffshore";
            this.lblTechOffshore.Size = new System.Drawing.Size(128, 16);
            this.lblTechOffshore.TabIndex = 4;
            this.lblTechOffshore.Text = "Technical database:";
            // 
            // cmdSelectCostOffshore
            // 
            this.cmdSelectCostOffshore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSelectCostOffshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdSelectCostOffshore.Location = new System.Drawing.Point(495, 31);
            this.cmdSelectCostOffshore.Name = "cmdSelectCostOffshore";
            this.cmdSelectCostOffshore.Size = new System.Drawing.Size(60, 20);
            this.cmdSelectCostOffshore.TabIndex = 2;
            this.cmdSelectCostOffshore.Text = "Browse...";
            this.cmdSelectCostOffshore.Click += new System.EventHandler(this.cmdSelectCostOffshore_Click);
            // 
            // txtCostOffshore
            // 
            this.txtCostOffshore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCostOffshore.BackColor = System.Drawing.SystemColors.Control;
            this.txtCostOffshore.Location = new System.Drawing.Point(140, 32);
            this.txtCostOffshore.Name = "txtCostOffshore";
            this.txtCostOffshore.ReadOnly = true;
            this.txtCostOffshore.Size = new System.Drawing.Size(349, 20);
            this.txtCostOffshore.TabIndex = 1;
            // 
            // lblCostOffshore
            // 
            this.lblCostOffshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCostOffshore.Location = new System.Drawing.Point(12, 36);
            this.lblCostOffshore.Name = "lblCostOffshore";
            this.lblCostOffshore.Size = new System.Drawing.Size(128, 16);
            this.lblCostOffshore.TabIndex = 0;
            this.lblCostOffshore.Text = "Procurement strategy:";
            // 
            // cmdSelectCostOnshore
            // 
            this.cmdSelectCostOnshore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSelectCostOnshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdSelectCostOnshore.Location = new System.Drawing.Point(495, 31);
            this.cmdSelectCostOnshore.Name = "cmdSelectCostOnshore";
            this.cmdSelectCostOnshore.Size = new System.Drawing.Size(60, 20);
            this.cmdSelectCostOnshore.TabIndex = 2;
            this.cmdSelectCostOnshore.Text = "Browse...";
            this.cmdSelectCostOnshore.Click += new System.EventHandler(this.cmdSelectCostOnshore_Click);
            // 
            // txtCostOnshore
            // 
            this.txtCostOnshore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCostOnshore.BackColor = System.Drawing.SystemColors.Control;
            this.txtCostOnshore.Location = new System.Drawing.Point(140, 32);
            this.txtCostOnshore.Name = "txtCostOnshore";
            this.txtCostOnshore.ReadOnly = true;
            this.txtCostOnshore.Size = new System.Drawing.Size(349, 20);
            this.txtCostOnshore.TabIndex = 1;
            // 
            // lblCostOnshore
            // 
            this.lblCostOnshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCostOnshore.Location = new System.Drawing.Point(12, 36);
            this.lblCostOnshore.Name = "lblCostOnshore";
            this.lblCostOnshore.Size = new System.Drawing.Size(128, 16);
            this.lblCostOnshore.TabIndex = 0;
            this.lblCostOnshore.Text = "Procurement strategy:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.txtVersion);
            this.groupBox2.Controls.Add(this.lblProjectVersion);
            this.groupBox2.Controls.Add(this.txtCaseName);
            this.groupBox2.Controls.Add(this.lblCaseName);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(633, 96);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Project details:";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(140, 60);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(72, 20);
            this.txtVersion.TabIndex = 3;
            // 
            // lblProjectVersion
            // 
            this.lblProjectVersion.Location = new System.Drawing.Point(12, 64);
            this.lblProjectVersion.Name = "lblProjectVersion";
            this.lblProjectVersion.Size = new System.Drawing.Size(116, 16);
            this.lblProjectVersion.TabIndex = 2;
            this.lblProjectVersion.Text = "Project version";
            // 
            // txtCaseName
            // 
            this.txtCaseName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCaseName.BackColor = System.Drawing.SystemColors.Control;
            this.txtCaseName.Location = new System.Drawing.Point(140, 28);
            this.txtCaseName.Name = "txtCaseName";
            this.txtCaseName.ReadOnly = true;
            this.txtCaseName.Size = new System.Drawing.Size(479, 20);
            this.txtCaseName.TabIndex = 1;
            this.txtCaseName.TabStop = false;
            // 
            // lblCaseName
            // 
            this.lblCaseName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCaseName.Location = new System.Drawing.Point(12, 32);
            this.lblCaseName.Name = "lblCaseName";
            this.lblCaseName.Size = new System.Drawing.Size(52, 16);
            this.lblCaseName.TabIndex = 0;
            this.lblCaseName.Text = "Name:";
            // 
            // grpOnshoredbs
            // 
            this.grpOnshoredbs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOnshoredbs.Controls.Add(this.cmdViewCostOnshore);
            this.grpOnshoredbs.Controls.Add(this.picTeOnTemplate);
            this.grpOnshoredbs.Controls.Add(this.lblTeOnIsTemplate);
            this.grpOnshoredbs.Controls.Add(this.cmdSelectTechOnshore);
            this.grpOnshoredbs.Controls.Add(this.txtTechOnshore);
            this.grpOnshoredbs.Controls.Add(this.lblTechOnshore);
            this.grpOnshoredbs.Controls.Add(this.lblCostOnshore);
            this.grpOnshoredbs.Controls.Add(this.txtCostOnshore);
            this.grpOnshoredbs.Controls.Add(this.cmdSelectCostOnshore);
            this.grpOnshoredbs.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpOnshoredbs.Location = new System.Drawing.Point(12, 252);
            this.grpOnshoredbs.Name = "grpOnshoredbs";
            this.grpOnshoredbs.Size = new System.Drawing.Size(633, 120);
            this.grpOnshoredbs.TabIndex = 4;
            this.grpOnshoredbs.TabStop = false;
            this.grpOnshoredbs.Text = "Onshore databases:";
            // 
            // picTeOnTemplate
            // 
            this.picTeOnTemplate.Location = new System.Drawing.Point(140, 92);
            this.picTeOnTemplate.Name = "picTeOnTemplate";
            this.picTeOnTemplate.Size = new System.Drawing.Size(16, 16);
            this.picTeOnTemplate.TabIndex = 8;
            this.picTeOnTemplate.TabStop = false;
            this.picTeOnTemplate.Paint += new System.Windows.Forms.PaintEventHandler(this.picTemplate_Paint);
            // 
            // lblTeOnIsTemplate
            // 
            this.lblTeOnIsTemplate.Location = new System.Drawing.Point(160, 92);
            this.lblTeOnIsTemplate.Name = "lblTeOnIsTemplate";
            this.lblTeOnIsTemplate.Size = new System.Drawing.Size(132, 16);
            this.lblTeOnIsTemplate.TabIndex = 7;
            this.lblTeOnIsTemplate.Text = "Database is a template.";
            // 
            // cmdSelectTechOnshore
            // 
            this.cmdSelectTechOnshore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSelectTechOnshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdSelectTechOnshore.Location = new System.Drawing.Point(495, 63);
            this.cmdSelectTechOnshore.Name = "cmdSelectTechOnshore";
            this.cmdSelectTechOnshore.Size = new System.Drawing.Size(60, 20);
            this.cmdSelectTechOnshore.TabIndex = 6;
            this.cmdSelectTechOnshore.Text = "Browse...";
            this.cmdSelectTechOnshore.Click += new System.EventHandler(this.cmdSelectTechOnshore_Click);
            // 
            // txtTechOnshore
            // 
            this.txtTechOnshore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTechOnshore.BackColor = System.Drawing.SystemColors.Control;
            this.txtTechOnshore.Location = new System.Drawing.Point(140, 64);
            this.txtTechOnshore.Name = "txtTechOnshore";
            this.txtTechOnshore.ReadOnly = true;
            this.txtTechOnshore.Size = new System.Drawing.Size(349, 20);
            this.txtTechOnshore.TabIndex = 5;
            // 
            // lblTechOnshore
            // 
            this.lblTechOnshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTechOnshore.Location = new System.Drawing.Point(12, 68);
            this.lblTechOnshore.Name = "lblTechOnshore";
            this.lblTechOnshore.Size = new System.Drawing.Size(128, 16);
            this.lblTechOnshore.TabIndex = 4;
            this.lblTechOnshore.Text = "Technical database:";
            // 
            // cmdSave
            // 
            this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdSave.Location = new System.Drawing.Point(491, 384);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(72, 24);
            this.cmdSave.TabIndex = 0;
            this.cmdSave.Text = "&Save";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.Location = new System.Drawing.Point(571, 384);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(72, 24);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "&Close";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFileOpenCase,
            this.mnuFileSave,
            this.menuItem5,
            this.mnuFileExit});
            this.menuItem1.Text = "&File";
            // 
            // mnuFileOpenCase
            // 
            this.mnuFileOpenCase.Index = 0;
            this.mnuFileOpenCase.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.mnuFileOpenCase.Text = "&Open project...";
            this.mnuFileOpenCase.Click += new System.EventHandler(this.mnuFileOpenCase_Click);
            // 
            // mnuFileSave
            // 
            this.mnuFileSave.Enabled = false;
            this.mnuFileSave.Index = 1;
            this.mnuFileSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.mnuFileSave.Text = "&Save";
            this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 2;
            this.menuItem5.Text = "-";
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Index = 3;
            this.mnuFileExit.Text = "E&xit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuHelpTopics,
            this.menuItem4,
            this.mnuHelpAbout});
            this.menuItem2.Text = "&Help";
            // 
            // mnuHelpTopics
            // 
            this.mnuHelpTopics.Index = 0;
            this.mnuHelpTopics.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.mnuHelpTopics.Text = "Help &topics";
            this.mnuHelpTopics.Click += new System.EventHandler(this.mnuHelpTopics_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 1;
            this.menuItem4.Text = "-";
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.Index = 2;
            this.mnuHelpAbout.Text = "&About";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // cmdViewCostOffshore
            // 
            this.cmdViewCostOffshore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdViewCostOffshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdViewCostOffshore.Location = new System.Drawing.Point(561, 31);
            this.cmdViewCostOffshore.Name = "cmdViewCostOffshore";
            this.cmdViewCostOffshore.Size = new System.Drawing.Size(60, 20);
            this.cmdViewCostOffshore.TabIndex = 3;
            this.cmdViewCostOffshore.Text = "View";
            this.cmdViewCostOffshore.Click += new System.EventHandler(this.cmdViewCostOffshore_Click);
            // 
            // cmdViewCostOnshore
            // 
            this.cmdViewCostOnshore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdViewCostOnshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdViewCostOnshore.Location = new System.Drawing.Point(561, 31);
            this.cmdViewCostOnshore.Name = "cmdViewCostOnshore";
            this.cmdViewCostOnshore.Size = new System.Drawing.Size(60, 20);
            this.cmdViewCostOnshore.TabIndex = 3;
            this.cmdViewCostOnshore.Text = "View";
            this.cmdViewCostOnshore.Click += new System.EventHandler(this.cmdViewCostOnshore_Click);
            // 
            // frmMain
            // 
            this.AcceptButton = this.cmdSave;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(655, 417);
            this.ControlBox = false;
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.grpOnshoredbs);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = APPLICATION_TITLE;
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTeOffTemplate)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpOnshoredbs.ResumeLayout(false);
            this.grpOnshoredbs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTeOnTemplate)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region internal members

		/// <summary>
		/// Windows Forms and the common file dialogs need a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// The handler is registered before Run, so errors raised while building the form are
			// covered.
			CoreUI.FaultHandling.frmUnhandledException.Register();

			// Must run before any form is created for the visual styles to apply.
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.Run(new frmMain());
		}
		private void OpenProject()
		{
			// Errors from PromptToSave (rethrown by SaveProject) and from Open both land in the
			// catch below, so a failed save also abandons the open.
			try
			{
				// The save prompt runs before the file dialog. Choosing Cancel keeps the current
				// project loaded and skips the dialog.
				if (PromptToSave() == DialogResult.Cancel) 
				{
					return;
				}

				string filename = SelectProject("Select QUE$TOR project to open", string.Empty);
				// An empty string means the dialog was dismissed, and the current project is left
				// unchanged.
				if (filename != string.Empty)
				{
					// DoEvents lets the area under the closed dialog repaint before the blocking
					// Open call.
					System.Windows.Forms.Application.DoEvents();

					// Cursor.Current falls back to the default once messages are processed again.
					Cursor.Current = Cursors.WaitCursor;
					_ProjEditor.Open(filename);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// This runs after success, cancel or error, so the controls always match _ProjEditor's
			// state.
			SetControls();
		}

		private string SelectProject(string title, string initialDirectory)
		{
			OpenFileDialog dialog = new OpenFileDialog();

			// The dialog always starts in the user's project folder.
			dialog.InitialDirectory = RalnoTo.Questor.Core.Application.UserData.GetProjectFolder();
			dialog.Filter = "QUE$TOR project files (*.qpr)|*.qpr|All files (*.*)|*.*";
			dialog.FilterIndex = 1;
			// Puts the process's current directory back after the dialog closes.
			dialog.RestoreDirectory = true;
			dialog.Title = title;
			dialog.CheckFileExists = true;

			// Stays empty if the dialog is cancelled, which OpenProject tests for.
			string filename = string.Empty;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				filename = dialog.FileName;
			}

			return filename;
		}

		/// <summary>
		/// Updates all controls to reflect current project state.
		/// </summary>
		private void SetControls()
		{
			// Both flags are read once and used for the whole refresh.
			bool isOpen = _ProjEditor.IsOpen;
			bool isDirty = _ProjEditor.IsDirty;

			if (isOpen)
			{
				// For a project named Field A this gives "QUE$TOR project editor - 'Field A'".
				_ApplicationTitle = APPLICATION_TITLE + " - '" + _ProjEditor.ProjectName + "'";
				txtCaseName.Text = _ProjEditor.ProjectName;
				txtVersion.Text = _ProjEditor.ProjectVersion;
			}
			else
			{
				_ApplicationTitle = APPLICATION_TITLE;
				// Closing a project drops any dirty marker along with the project name.
				_ApplicationDirty = string.Empty;
				txtCaseName.Text = NO_PROJECT_LOADED;
				txtVersion.Text = string.Empty;
			}
			Text = _ApplicationTitle + _ApplicationDirty;

			// Each database row is refreshed the same way; the two technical rows also update
			// their template indicator.
			SetDatabaseControls(_ProjEditor.OffshoreProcurement, txtCostOffshore, lblCostOffshore, cmdSelectCostOffshore, cmdViewCostOffshore);
			SetDatabaseControls(_ProjEditor.OffshoreTechnical, txtTechOffshore, lblTechOffshore, cmdSelectTechOffshore);
			SetTemplateControls(_ProjEditor.OffshoreTechnical, lblTeOffIsTemplate, picTeOffTemplate);
			SetDatabaseControls(_ProjEditor.OnshoreProcurement, txtCostOnshore, lblCostOnshore, cmdSelectCostOnshore, cmdViewCostOnshore);
			SetDatabaseControls(_ProjEditor.OnshoreTechnical, txtTechOnshore, lblTechOnshore, cmdSelectTechOnshore);
			SetTemplateControls(_ProjEditor.OnshoreTechnical, lblTeOnIsTemplate, picTeOnTemplate);

			// Saving is offered only while the project has unsaved changes.
			cmdSave.Enabled = isDirty;
			mnuFileSave.Enabled = isDirty;
		}

		private void SetDatabaseControls(QDatabase database, TextBox field, Label label, Button browse)
		{
			// The technical rows have no View button, so a throwaway Button takes the visibility
			// setting. Nothing on the form changes through it.
			SetDatabaseControls(database, field, label, browse, new Button());
		}

		private void SetDatabaseControls(QDatabase database, TextBox field, Label label, Button browse, Button view)
		{
			// Both fonts are built from the field's current family and size, so the size stays the
			// same across repeated refreshes.
			System.Drawing.Font fBold = new System.Drawing.Font(field.Font.FontFamily, field.Font.Size, System.Drawing.FontStyle.Bold);
			System.Drawing.Font fNorm = new System.Drawing.Font(field.Font.FontFamily, field.Font.Size, System.Drawing.FontStyle.Regular);

			// The selection is cleared before new text is set, so no stale highlight remains in
			// the read-only box.
			field.SelectionLength = 0;
			field.Text = database.Name;
			// Bold text on both the field and its label marks a database replaced since the last
			// save.
			field.Font = database.HasChanged? fBold : fNorm;
			// A disabled database greys out its box and hides its Browse and View buttons below.
			field.Enabled = database.Enabled;
			label.Font = database.HasChanged? fBold : fNorm;
            browse.Visible = database.Enabled;
			view.Visible = database.Enabled;
		}

		private void SetTemplateControls(QTechnicalDatabase database, Label label, PictureBox picture)
		{
			// The label and icon are shown or hidden together, depending on the template flag.
			label.Visible = database.IsTemplate;
			picture.Visible = database.IsTemplate;
		}

		private void SelectAndReplace(QDatabase database, string caption, bool isOffshore)
		{
			// The dialog is chosen by runtime type. Any other QDatabase type does nothing.
			if (database is QProcurementDatabase)
			{
				// isOffshore and the caption go to the dialog; nothing happens unless it returns
				// OK.
				using(frmProcurementStrategySelection form = new frmProcurementStrategySelection(isOffshore, caption))
				{
					if (form.ShowDialog() == DialogResult.OK)
					{
						try
						{
							Cursor.Current = Cursors.WaitCursor;
							// The cursor reset and refresh come from SetControls or the message
							// box. If Replace throws, the project display is not refreshed.
							database.Replace(form.Filename);
							SetControls();
						}
						catch (Exception ex)
						{
							MessageBox.Show(this, ex.Message, APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
			else if (database is QTechnicalDatabase)
			{
				// Same flow as the procurement branch, with the technical database dialog.
				using (frmTechnicalDatabaseSelection form = new frmTechnicalDatabaseSelection(isOffshore, caption))
				{
					if (form.ShowDialog() == DialogResult.OK)
					{
						try
						{
							Cursor.Current = Cursors.WaitCursor;
							database.Replace(form.Filename);
							SetControls();
						}
						catch (Exception ex)
						{
							MessageBox.Show(this, ex.Message, APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns OK when nothing is dirty, Yes after a save that cleared the dirty state, No when
		/// the user discards, and Cancel when the user cancels or the save left the project dirty.
		/// </summary>
		private DialogResult PromptToSave()
		{
			// OK is returned when nothing is dirty, so callers go ahead without asking.
			DialogResult result = DialogResult.OK;
			if (_ProjEditor.IsDirty) 
			{
				// Yes, No and Cancel are all offered; No returns without saving and leaves the
				// project dirty.
				result = MessageBox.Show("Do you want to save changes to the current project?", APPLICATION_TITLE, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				if (result == DialogResult.Yes) 
				{
					SaveProject();
					// A save that did not complete leaves the project dirty, so callers must not go on.
					if (_ProjEditor.IsDirty)
					{
						result = DialogResult.Cancel;
					}
				}
			}
			return result;
		}

		private void SaveProject()
		{
			try
			{
				// Lets the screen repaint after the prompt closes, before the blocking save.
				System.Windows.Forms.Application.DoEvents();
				Cursor.Current = Cursors.WaitCursor;

				// The refresh runs only if Save returns normally.
				_ProjEditor.Save();
				SetControls();
			}
			catch (UnauthorizedAccessException)
			{
				// Not rethrown, so PromptToSave goes on and its dirty check decides whether
				// callers proceed.
				MessageBox.Show("Unable to save the QUE$TOR project: you may not have the appropriate permissions to save the file, or the file may be read-only.", APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Access errors end here. Any other error is shown and then rethrown, so callers
				// such as OpenProject and ExitApplication must catch it.
				throw;
			}
		}

		/// <summary>
		/// Leaves the application unless an open project's save prompt is cancelled or its save
		/// fails.
		/// </summary>
		private void ExitApplication()
		{
			if (_ProjEditor.IsOpen) 
			{
				try
				{
					// The application exits unless the user cancels. If saving throws, the
					// exception is swallowed and the window stays open.
					if (PromptToSave() != DialogResult.Cancel) 
					{
						// Application.Exit closes every open form and ends the message loop
						// started in Main.
						System.Windows.Forms.Application.Exit();
					}
				}
				catch
				{
					// Simply eat the exception in this case...
				}
			}
			else 
			{
				// With no project open there is nothing to save, so no prompt appears.
				System.Windows.Forms.Application.Exit();
			}
		}

		#region event handlers

		/// <summary>
		/// Enables or disables saving as soon as QProjEditor reports a change in dirty state.
		/// </summary>
		private void _ProjectEditor_DirtyEvent(bool dirty)
		{
			cmdSave.Enabled = dirty;
			mnuFileSave.Enabled = dirty;

			if (dirty) 
			{
				// PadLeft(2) turns "*" into " *", giving a title such as "QUE$TOR project editor -
				// 'Field A' *". Text is rebuilt only in SetControls, so the marker appears on the
				// next SetControls call.
				_ApplicationDirty = APPLICATION_DIRTY.PadLeft(2);
			}
			else 
			{
				_ApplicationDirty = string.Empty;
			}
		}

		private void _ProjectEditor_WarningEvent(object sender, QProjEditor.WarningParameters e)
		{
			//
			// If offshore and/or onshore databases don't have the same technical database or
			// oil price ID, we need to notify user of this, but allow him to proceed (since
			// he knows better than the program).
			//
			DialogResult result = MessageBox.Show(e.Message, APPLICATION_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
			// Answering No sets e.Cancel so QProjEditor can abandon the step it warned about. No
			// is the default button, so pressing Enter declines.
			if (result == DialogResult.No)
			{
				e.Cancel = true;
			}	
		}

		private void _ProjectEditor_ProgressStartEvent(object sender, QProjEditor.ProgressParameters e)
		{
			// A new progress form is created for each start event. ProgressMade and
			// ProgressComplete assume one exists.
			_FormProgress = new frmProgress(e.Maximum);
			_FormProgress.Show();
			_FormProgress.Refresh();
		}

		private void _ProjectEditor_ProgressMadeEvent(object sender, QProjEditor.ProgressParameters e)
		{
			// Passes this event's increment on to the progress form.
			_FormProgress.UpdateProgress = e.Increment;
		}

		private void _ProjectEditor_ProgressCompleteEvent(object sender, QProjEditor.ProgressParameters e)
		{
			_FormProgress.Hide();
			// The form is disposed and the field cleared so a later start event begins from a
			// fresh form.
			_FormProgress.Dispose();
			_FormProgress = null;
		}

		/// <summary>
		/// The four Browse handlers differ only in the database, dialog caption and offshore flag
		/// they pass.
		/// </summary>
		private void cmdSelectCostOffshore_Click(object sender, System.EventArgs e)
		{
			SelectAndReplace(_ProjEditor.OffshoreProcurement, "Select a new QUE$TOR offshore procurement strategy", true);
		}

		private void cmdSelectTechOffshore_Click(object sender, System.EventArgs e)
		{
			SelectAndReplace(_ProjEditor.OffshoreTechnical, "Select a new QUE$TOR offshore technical database", true);
		}

		private void cmdSelectCostOnshore_Click(object sender, System.EventArgs e)
		{
			SelectAndReplace(_ProjEditor.OnshoreProcurement, "Select a new QUE$TOR onshore procurement strategy", false);
		}

		private void cmdSelectTechOnshore_Click(object sender, System.EventArgs e)
		{
			SelectAndReplace(_ProjEditor.OnshoreTechnical, "Select a new QUE$TOR onshore technical database", false);
		}

		private void cmdViewCostOffshore_Click(object sender, EventArgs e)
		{
			// The strategy is read from the project's temporary folder, as in
			// "<TemporaryProjectFilesFolder>\Cost.qfc".
			string strFilename = Path.Combine(_ProjEditor.OffshoreProcurement.ActiveProject.TemporaryProjectFilesFolder, "Cost");
			strFilename += ".qfc";
			// Reads the strategy from the file path built above.
			var strategyDetails = _ProjEditor.OffshoreProcurement.GetProcurementStrategyDetails(strFilename);
			
			// The name shown is whatever the offshore cost box currently holds; true marks the
			// offshore view.
			var view = new CoreUI.frmViewContractingStrategy(strategyDetails, this.txtCostOffshore.Text, true);
			view.ShowDialog();
		}

		private void cmdViewCostOnshore_Click(object sender, EventArgs e)
		{
			// The onshore counterpart reads "<TemporaryProjectFilesFolder>\Cost.qnc".
			string strFilename = Path.Combine(_ProjEditor.OnshoreProcurement.ActiveProject.TemporaryProjectFilesFolder, "Cost");
			strFilename += ".qnc";
			var strategyDetails = _ProjEditor.OnshoreProcurement.GetProcurementStrategyDetails(strFilename);

			// false marks the onshore view, the counterpart of the offshore handler.
			var view = new CoreUI.frmViewContractingStrategy(strategyDetails, this.txtCostOnshore.Text, false);
			view.ShowDialog();
		}

		#endregion
		#endregion

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			//
			// Initialize sub-systems.
			//
			_ProjEditor = new QProjEditor();
			// Handlers are attached before any Open, so progress and warnings raised during the
			// first open reach this form.
			_ProjEditor.DirtyEvent += new QProjEditor.DirtyDelegate(_ProjectEditor_DirtyEvent);
			_ProjEditor.ProgressStartEvent += new QProjEditor.ProgressStartDelegate(_ProjectEditor_ProgressStartEvent);
			_ProjEditor.ProgressMadeEvent += new QProjEditor.ProgressMadeDelegate(_ProjectEditor_ProgressMadeEvent);
			_ProjEditor.ProgressCompleteEvent += new QProjEditor.ProgressCompleteDelegate(_ProjectEditor_ProgressCompleteEvent);
			_ProjEditor.WarningEvent += new QProjEditor.WarningDelegate(_ProjectEditor_WarningEvent);
			// The same 16x16 icon is painted in both template picture boxes.
			_InfoIcon = RalnoTo.Questor.SharedResources.ResourceRetriever.GetIcon16x16("Information_32bpp.ico");
			// Fills the controls in their no-project state before the first open.
			SetControls();			
			// The form is shown before OpenProject, so the file dialog has a visible owner at
			// startup.
			this.Show();
			OpenProject();
		}

		private void frmMain_Resize(object sender, System.EventArgs e)
		{
			// The first Resize after construction takes the designed size as the minimum. Maximum
			// height equals that height, so the user can only widen the window, up to the primary
			// screen width.
			if (_FirstResizeEvent) 
			{
				_FirstResizeEvent = false;
				// For instance, a 663x471 window on a 1920-pixel-wide primary screen gets a
				// minimum of 663x471 and a maximum of 1920x471.
				int height = this.Height;
				int width = this.Width;

				this.MinimumSize = new System.Drawing.Size(width, height);
				this.MaximumSize = new System.Drawing.Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, height);
			}
		}

		private void mnuFileOpenCase_Click(object sender, System.EventArgs e)
		{
			OpenProject();
		}

		private void mnuFileSave_Click(object sender, System.EventArgs e)
		{
			// Save goes through PromptToSave, so the user confirms first, and nothing happens when
			// the project is clean.
			try
			{
				// The result is not needed: after No or Cancel the project simply stays as it is.
				PromptToSave();
			}
			catch
			{
				// The error has already been shown by SaveProject.
			}
		}

		private void mnuFileExit_Click(object sender, System.EventArgs e)
		{
			ExitApplication();
		}

		private void mnuHelpAbout_Click(object sender, System.EventArgs e)
		{   
			// Shown modally and owned by this form.
			RalnoTo.Questor.CoreUI.frmAbout about = new RalnoTo.Questor.CoreUI.frmAbout();
			about.ShowDialog(this);
		}

		private void mnuHelpTopics_Click(object sender, System.EventArgs e)
		{
			RalnoTo.Questor.Core.Application.HelpProperty.ShowFormHelp(this, hlpProvider);
		}

		/// <summary>
		/// Enter also ends up here, since the form's AcceptButton is cmdSave.
		/// </summary>
		private void cmdSave_Click(object sender, System.EventArgs e)
		{
			// The Save button uses the same confirm-then-save path as the menu item.
			try
			{
				PromptToSave();
			}
			catch
			{
				// The error has already been shown by SaveProject.
			}
		}

		/// <summary>
		/// ControlBox is false in the designer, so the title bar offers no close button; this
		/// button and File &gt; Exit both go through ExitApplication.
		/// </summary>
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			ExitApplication();
		}

		private void picTemplate_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The icon is loaded in frmMain_Load, so paints before then, or a failed load, draw
			// nothing.
			if (_InfoIcon != null) 
			{
				// The icon is drawn at the box's top-left corner, and the 16x16 box fits a 16x16
				// icon exactly.
				e.Graphics.DrawIcon(_InfoIcon, 0, 0);
			}
		}
    }
}
