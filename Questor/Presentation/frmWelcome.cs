/*
 * Shows a start-up dialog where the user picks a new offshore or onshore project, browses for a
 * project, or opens a recent file, and reports the pick through Choice and OpenFileName once it
 * closes. The CheckedChanged handlers call ResetOptionGroups so that checking an option in one
 * group clears the other group. A RecentFileManager fills the open group with recent entries, and
 * its click callback records the chosen path. Pressing OK saves the choice through UserData, so a
 * later new-case dialog can preselect onshore or offshore.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation {
	internal class frmWelcome : QuestorForm {
		private RecentFileManager _oRecentProjectsManager;
		private string _oOpenFileName;
		private IContainer components;
		private GroupBox gbNew;
		private RadioButton optNewProjectOffshore;
		private RadioButton optNewProjectOnshore;
		private GroupBox gbRecentCases;
		private RadioButton optOpenProject;
		private Button cmdCancel;
		private Button cmdOK;
		private GroupBox gbSignUp;
		private Label lblSignUp;
		private Panel pnlButtons;
		private FlowLayoutPanel flowLayout;
		private LinkLabel linkSignUp;
		private FlowLayoutPanel flowSignUp;
		private Panel pnlSignUpLink;

		public frmWelcome() {
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor, so the controls exist before sign-up and the
		/// recent list are set up. The recent list is built before the switch so that the
		/// OpenRecent case sees its entries.
		/// </summary>
		public frmWelcome(WelcomeChoices initialChoice)
			: this() {
			SetUpSignUp();
			SetUpRecentFileList();

			switch (initialChoice) {
				case WelcomeChoices.NewOffshore:
					optNewProjectOffshore.Checked = true;
					break;
				case WelcomeChoices.NewOnshore:
					optNewProjectOnshore.Checked = true;
					break;
				case WelcomeChoices.OpenExisting:
					optOpenProject.Checked = true;
					break;
				case WelcomeChoices.OpenRecent:
					// Index 0 of the recent group is the browse option, so a recent file exists
					// only when there is more than one control.
					if (gbRecentCases.Controls.Count > 1) {
						RadioButton firstRecentFile = (RadioButton) gbRecentCases.Controls[1];
						// A disabled first recent entry falls back to browsing instead of
						// selecting a file that cannot be opened.
						if (firstRecentFile.Enabled) {
							firstRecentFile.Checked = true;
						} else {
							optOpenProject.Checked = true;
						}
					} else {
						optOpenProject.Checked = true;
					}
					break;
			}
		}

		/// <summary>
		/// OpenFileName stays null here, because no recent entry can be clicked while the group is
		/// hidden.
		/// </summary>
		public frmWelcome(bool newCase)
			: this() {
			SetUpSignUp();

			// The stored choice of 2 maps to onshore, matching the values saved in cmdOK_Click;
			// any other value selects offshore.
			if (UserData.GetWelcomeChoiceSelection() == 2) {
				optNewProjectOnshore.Checked = true;
			} else {
				optNewProjectOffshore.Checked = true;
			}

			// This constructor offers only new projects, so the recent list is hidden and never
			// built.
			gbRecentCases.Visible = false;
		}

		/// <summary>
		/// Meant to be read after the dialog closes. When it returns OpenRecent, OpenFileName holds
		/// the path that RecentProject_Click stored after its reset.
		/// </summary>
		public WelcomeChoices Choice {
			get {
				if (optNewProjectOffshore.Checked) {
					return WelcomeChoices.NewOffshore;
				}

				if (optNewProjectOnshore.Checked) {
					return WelcomeChoices.NewOnshore;
				}

				if (optOpenProject.Checked) {
					return WelcomeChoices.OpenExisting;
				}

				// Falls through to recent when none of the named options is checked, as happens
				// after a recent file is clicked.
				return WelcomeChoices.OpenRecent;
			}
		}

		public string OpenFileName {
			get { return _oOpenFileName; }
		}

		private void SetUpRecentFileList() {
			// Passes the open group as the container for recent entries and RecentProject_Click as
			// the callback run when one is clicked.
			_oRecentProjectsManager = new RecentFileManager(gbRecentCases, new FileOpenMethod(RecentProject_Click), "RecentProjects");
		}

		private void SetUpSignUp() {
			// The sign-up group and its link tooltip appear only for users who have not yet signed
			// up.
			bool visible = !UserSignUp.HasSignedUp;
			gbSignUp.Visible = visible;
			if (visible) {
				ToolTip signUpToolTip = new ToolTip();
				signUpToolTip.SetToolTip(linkSignUp, "https://www.vendor.example/software-registration.html");
			}
		}

		/// <summary>
		/// Group 0 is new projects and group 1 is the open group; the group named is left alone and
		/// the other is cleared. The chosen file name is always cleared, which is why
		/// RecentProject_Click sets it after the reset.
		/// </summary>
		private void ResetOptionGroups(int nGroupNo) {
			if (nGroupNo != 0) {
				optNewProjectOffshore.Checked = false;
				optNewProjectOnshore.Checked = false;
			}

			if (nGroupNo != 1) {
				// Casts every control in the open group to RadioButton, so that group must hold
				// only radio buttons. The browse option is cleared along with the recent entries.
				for (int i = 0; i < gbRecentCases.Controls.Count; i++) {
					((RadioButton) gbRecentCases.Controls[i]).Checked = false;
				}
			}
			_oOpenFileName = null;
		}

		/// <summary>
		/// Acts only when the option becomes checked. Unchecking, which the reset itself can cause,
		/// raises this event again and does nothing.
		/// </summary>
		private void optNewProjectOffshore_CheckedChanged(object sender, EventArgs e) {
			if (optNewProjectOffshore.Checked) {
				ResetOptionGroups(0);
			}
		}

		private void optNewProjectOnshore_CheckedChanged(object sender, EventArgs e) {
			if (optNewProjectOnshore.Checked) {
				ResetOptionGroups(0);
			}
		}

		private void optOpenProject_CheckedChanged(object sender, EventArgs e) {
			if (optOpenProject.Checked) {
				ResetOptionGroups(1);
			}
		}

		private void RecentProject_Click(string psFileSpec) {
			ResetOptionGroups(1);
			_oOpenFileName = psFileSpec;
		}

		/// <summary>
		/// Cancel has no click handler, so a selection is saved only when the dialog is accepted
		/// with OK.
		/// </summary>
		private void cmdOK_Click(object sender, EventArgs e) {
			if (optNewProjectOffshore.Checked) {
				// Stores 1 to 4 for offshore, onshore, browse and recent; only 2 is read back when
				// the dialog opens for a new case.
				UserData.SetWelcomeChoiceSelection(1);
			} else if (optNewProjectOnshore.Checked) {
				UserData.SetWelcomeChoiceSelection(2);
			} else if (optOpenProject.Checked) {
				UserData.SetWelcomeChoiceSelection(3);
			} else {
				UserData.SetWelcomeChoiceSelection(4);
			}
		}

		private void frmWelcome2_Layout(object sender, LayoutEventArgs e) {
			// Widths are matched to the auto-sized recent group only while it is shown, keeping
			// the stacked sections aligned.
			if (gbRecentCases.Visible) {
				gbNew.Width = gbRecentCases.Width;
				gbSignUp.Width = gbRecentCases.Width;
				pnlButtons.Width = gbRecentCases.Width;
			}
		}

		private void linkSignUp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// Only a left click starts registration, so other mouse buttons on the link do
			// nothing.
			if (e.Button == MouseButtons.Left) {
				UserSignUp.LaunchSignUp(this);
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// The designer container is disposed only on explicit disposal, and then the base class
		/// releases the form's own resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			gbNew = new GroupBox();
			optNewProjectOffshore = new RadioButton();
			optNewProjectOnshore = new RadioButton();
			gbRecentCases = new GroupBox();
			optOpenProject = new RadioButton();
			cmdCancel = new Button();
			cmdOK = new Button();
			gbSignUp = new GroupBox();
			flowSignUp = new FlowLayoutPanel();
			lblSignUp = new Label();
			pnlSignUpLink = new Panel();
			linkSignUp = new LinkLabel();
			pnlButtons = new Panel();
			flowLayout = new FlowLayoutPanel();
			gbNew.SuspendLayout();
			gbRecentCases.SuspendLayout();
			gbSignUp.SuspendLayout();
			flowSignUp.SuspendLayout();
			pnlSignUpLink.SuspendLayout();
			pnlButtons.SuspendLayout();
			flowLayout.SuspendLayout();
			SuspendLayout();
			// 
			// gbNew
			// 
			gbNew.Controls.Add(optNewProjectOffshore);
			gbNew.Controls.Add(optNewProjectOnshore);
			gbNew.Location = new Point(3, 3);
			gbNew.Name = "gbNew";
			gbNew.Size = new Size(250, 75);
			gbNew.TabIndex = 0;
			gbNew.TabStop = false;
			gbNew.Text = "Create a new project";
			// 
			// optNewProjectOffshore
			// 
			optNewProjectOffshore.AutoSize = true;
			optNewProjectOffshore.FlatStyle = FlatStyle.System;
			optNewProjectOffshore.Location = new Point(14, 18);
			optNewProjectOffshore.Name = "optNewProjectOffshore";
			optNewProjectOffshore.Size = new Size(129, 18);
			optNewProjectOffshore.TabIndex = 0;
			optNewProjectOffshore.Text = "New o&ffshore project";
			optNewProjectOffshore.CheckedChanged += optNewProjectOffshore_CheckedChanged;
			// 
			// optNewProjectOnshore
			// 
			optNewProjectOnshore.AutoSize = true;
			optNewProjectOnshore.FlatStyle = FlatStyle.System;
			optNewProjectOnshore.Location = new Point(14, 47);
			optNewProjectOnshore.Name = "optNewProjectOnshore";
			optNewProjectOnshore.Size = new Size(129, 18);
			optNewProjectOnshore.TabIndex = 1;
			optNewProjectOnshore.Text = "New o&nshore project";
			optNewProjectOnshore.CheckedChanged += optNewProjectOnshore_CheckedChanged;
			// 
			// gbRecentCases
			// 
			gbRecentCases.AutoSize = true;
			gbRecentCases.Controls.Add(optOpenProject);
			gbRecentCases.Location = new Point(3, 84);
			gbRecentCases.MinimumSize = new Size(32 + 218, 44);
			gbRecentCases.Name = "gbRecentCases";
			gbRecentCases.Size = new Size(250, 55);
			gbRecentCases.TabIndex = 1;
			gbRecentCases.TabStop = false;
			gbRecentCases.Text = "Open existing project";
			// 
			// optOpenProject
			// 
			optOpenProject.AutoSize = true;
			optOpenProject.FlatStyle = FlatStyle.System;
			optOpenProject.Location = new Point(14, 18);
			optOpenProject.Name = "optOpenProject";
			optOpenProject.Size = new Size(125, 18);
			optOpenProject.TabIndex = 0;
			optOpenProject.Text = "&Browse for project...";
			optOpenProject.CheckedChanged += optOpenProject_CheckedChanged;
			// 
			// cmdCancel
			// 
			cmdCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdCancel.DialogResult = DialogResult.Cancel;
			cmdCancel.FlatStyle = FlatStyle.System;
			cmdCancel.Location = new Point(173, 3);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new Size(74, 24);
			cmdCancel.TabIndex = 1;
			cmdCancel.Text = "Cancel";
			// 
			// cmdOK
			// 
			cmdOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdOK.DialogResult = DialogResult.OK;
			cmdOK.FlatStyle = FlatStyle.System;
			cmdOK.Location = new Point(94, 3);
			cmdOK.Name = "cmdOK";
			cmdOK.Size = new Size(75, 24);
			cmdOK.TabIndex = 0;
			cmdOK.Text = "OK";
			cmdOK.Click += cmdOK_Click;
			// 
			// gbSignUp
			// 
			gbSignUp.Controls.Add(flowSignUp);
			gbSignUp.Location = new Point(3, 145);
			gbSignUp.Name = "gbSignUp";
			gbSignUp.Size = new Size(250, 108);
			gbSignUp.TabIndex = 2;
			gbSignUp.TabStop = false;
			// 
			// flowSignUp
			// 
			flowSignUp.Controls.Add(lblSignUp);
			flowSignUp.Controls.Add(pnlSignUpLink);
			flowSignUp.Dock = DockStyle.Fill;
			flowSignUp.FlowDirection = FlowDirection.TopDown;
			flowSignUp.Location = new Point(3, 16);
			flowSignUp.Name = "flowSignUp";
			flowSignUp.Size = new Size(244, 89);
			flowSignUp.TabIndex = 0;
			// 
			// lblSignUp
			// 
			lblSignUp.AutoSize = true;
			lblSignUp.Dock = DockStyle.Top;
			lblSignUp.Location = new Point(3, 0);
			lblSignUp.Name = "lblSignUp";
			lblSignUp.Size = new Size(224, 52);
			lblSignUp.TabIndex = 0;
			lblSignUp.Text = "Please take a moment to provide us with your details so that we can notify you of product releases, updates, user group meetings and more.\r\n";
			// 
			// pnlSignUpLink
			// 
			pnlSignUpLink.Controls.Add(linkSignUp);
			pnlSignUpLink.Dock = DockStyle.Top;
			pnlSignUpLink.Location = new Point(3, 55);
			pnlSignUpLink.Name = "pnlSignUpLink";
			pnlSignUpLink.Padding = new Padding(3);
			pnlSignUpLink.Size = new Size(224, 23);
			pnlSignUpLink.TabIndex = 1;
			// 
			// linkSignUp
			// 
			linkSignUp.Anchor = AnchorStyles.Top;
			linkSignUp.AutoSize = true;
			linkSignUp.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			linkSignUp.Location = new Point(73, 3);
			linkSignUp.Name = "linkSignUp";
			linkSignUp.Size = new Size(80, 16);
			linkSignUp.TabIndex = 0;
			linkSignUp.TabStop = true;
			linkSignUp.Text = "Sign up now";
			linkSignUp.LinkClicked += linkSignUp_LinkClicked;
			// 
			// pnlButtons
			// 
			pnlButtons.Controls.Add(cmdOK);
			pnlButtons.Controls.Add(cmdCancel);
			pnlButtons.Location = new Point(3, 259);
			pnlButtons.Name = "pnlButtons";
			pnlButtons.Size = new Size(250, 30);
			pnlButtons.TabIndex = 3;
			// 
			// flowLayout
			// 
			flowLayout.AutoSize = true;
			flowLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			flowLayout.Controls.Add(gbNew);
			flowLayout.Controls.Add(gbRecentCases);
			flowLayout.Controls.Add(gbSignUp);
			flowLayout.Controls.Add(pnlButtons);
			flowLayout.FlowDirection = FlowDirection.TopDown;
			flowLayout.Location = new Point(2, 2);
			flowLayout.Name = "flowLayout";
			flowLayout.Size = new Size(256, 292);
			flowLayout.TabIndex = 0;
			// 
			// frmWelcome
			// 
			AcceptButton = cmdOK;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			CancelButton = cmdCancel;
			ClientSize = new Size(261, 299);
			ControlBox = false;
			Controls.Add(flowLayout);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmWelcome";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Select a task to perform";
			Layout += frmWelcome2_Layout;
			gbNew.ResumeLayout(false);
			gbNew.PerformLayout();
			gbRecentCases.ResumeLayout(false);
			gbRecentCases.PerformLayout();
			gbSignUp.ResumeLayout(false);
			flowSignUp.ResumeLayout(false);
			flowSignUp.PerformLayout();
			pnlSignUpLink.ResumeLayout(false);
			pnlSignUpLink.PerformLayout();
			pnlButtons.ResumeLayout(false);
			flowLayout.ResumeLayout(false);
			flowLayout.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}

	/// <summary>
	/// cmdOK_Click saves the literal numbers 1 to 4, not these members' values, so reordering the
	/// members leaves the stored numbers unchanged.
	/// </summary>
	public enum WelcomeChoices {
		NewOffshore,
		NewOnshore,
		OpenExisting,
		OpenRecent
	}
}
