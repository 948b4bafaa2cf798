/*
 * Lists the .qsf scenario files in a folder and lets the user pick one to open or to delete.
 * OpenScenario and DeleteScenario each record the action, fill the list through LoadList, show the
 * form modally only when at least one file was found, and return the chosen name with ".qsf"
 * appended. They return an empty string when the folder holds no scenarios or the user cancels.
 * The form neither opens nor deletes anything itself; the caller acts on the returned file name,
 * which carries no folder path.
 */
using RalnoTo.Questor.CoreUI;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    public class frmDecommScenarioList : frmQuestorDialog
    {
        #region enum
        /// <summary>
        /// Chooses the title and prompt that LoadList applies.
        /// </summary>
        private enum DecommAction
        {
            Open = 1,
            Delete = 2,
        }
        #endregion

        #region declare
        /// <summary>
        /// Must be set before LoadList runs, because LoadList reads it to label the form.
        /// </summary>
        private DecommAction _decommAction;
        #endregion

        #region public function

        public string OpenScenario(IWin32Window owner, string folderName)
        {
            String ret = String.Empty;
            _decommAction = DecommAction.Open;
            // With no files LoadList has already shown a message, so the form is closed without
            // ever being displayed.
            if (LoadList(folderName) > 0)
            {
                base.ShowDialog(owner);
                if (base.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // The list's Text is the selected entry, so picking "Base" returns "Base.qsf".
                    ret =  lstScenarios.Text + ".qsf";
                }
            }
            else
            {
                Close();
            }
            return ret;
        }
        /// <summary>
        /// Works exactly like OpenScenario; only the wording shown to the user differs.
        /// </summary>
        public string DeleteScenario(IWin32Window owner, string folderName)
        {
            String ret = String.Empty;
            _decommAction = DecommAction.Delete;
            if (LoadList(folderName) > 0) 
            {
                base.ShowDialog(owner);
                if (base.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    ret = lstScenarios.Text + ".qsf";
                }
            }
            else
            {
                Close();
            }
            return ret;
        }

        #endregion

        #region constructor

        public frmDecommScenarioList()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region private function

        /// <summary>
        /// Returns the number of scenarios listed, and the callers test whether it is above zero.
        /// </summary>
        private int LoadList(string scenarioFolder)
        {
            int numScenarios = 0;
            // Directory.GetFiles throws if the folder does not exist, and the exception reaches
            // the caller.
            string[] files = Directory.GetFiles(scenarioFolder, "*.qsf");
            foreach (var file in files)
            {
                // Only the bare name is listed; callers add the extension back.
                string scenario = Path.GetFileNameWithoutExtension(file);
                lstScenarios.Items.Add(scenario);
            }
            if (lstScenarios.Items.Count == 0)
            {
                cmdOK.Enabled = false;
                MessageBox.Show("There are no scenarios to select.", "No scenarios found", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                numScenarios = lstScenarios.Items.Count;
                // Preselects the first entry so that pressing OK straight away still returns a
                // name.
                lstScenarios.SelectedIndex = 0;
                cmdOK.Enabled = true;
            }
            // Labels the form even when the list is empty.
            switch (_decommAction)
            {
                case DecommAction.Open:
                    this.Text = "Open scenario selection";
                    lblAction.Text = "Select scenario to open";
                    break;
                case DecommAction.Delete:
                    this.Text = "Delete scenario selection";
                    lblAction.Text = "Select scenario to delete";
                    break;
            }
            return numScenarios;
        }
        #endregion
        #region event handlers
        private void lstScenarios_DoubleClick(object sender, EventArgs e)
        {
            // A double-click accepts the entry under the cursor just as OK does, which ends the
            // modal ShowDialog call.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        #endregion
        #region Component Designer generated code

        /// <summary>
        ///   Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///   <c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstScenarios = new System.Windows.Forms.ListBox();
            this.lblAction = new System.Windows.Forms.Label();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 228);
            this.pnlButtons.Size = new System.Drawing.Size(292, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(-578, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(-499, 8);
            // 
            // lstScenarios
            // 
            this.lstScenarios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstScenarios.FormattingEnabled = true;
            this.lstScenarios.Location = new System.Drawing.Point(6, 23);
            this.lstScenarios.Name = "lstScenarios";
            this.lstScenarios.Size = new System.Drawing.Size(278, 199);
            this.lstScenarios.TabIndex = 0;
            this.lstScenarios.DoubleClick += new System.EventHandler(this.lstScenarios_DoubleClick);
            // 
            // lblAction
            // 
            this.lblAction.AutoSize = true;
            this.lblAction.Location = new System.Drawing.Point(6, 2);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(0, 13);
            this.lblAction.TabIndex = 1;
            // 
            // frmDecommScenarioList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.ControlBox = false;
            this.Controls.Add(this.lblAction);
            this.Controls.Add(this.lstScenarios);
            this.Name = "frmDecommScenarioList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmDecommScenarioList";
            this.Controls.SetChildIndex(this.lstScenarios, 0);
            this.Controls.SetChildIndex(this.lblAction, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ListBox lstScenarios;
        private Label lblAction;


    }
}
