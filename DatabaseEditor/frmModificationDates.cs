/*
 * Lets the user pick a date range for the open database, widens it to whole days, and lists the
 * modifications made within it. The pickers' ValueChanged handlers keep _dtStart floored to
 * midnight and _dtEnd ceiled to the last millisecond of its day, and btnOK_Click passes these two
 * fields to the database's Modifications query. During the query, the database's progress events
 * drive the progress group, which covers the date group while ChangeAppearance disables every
 * input. A non-empty result opens frmLog modally; an empty one shows a message and the dialog
 * stays open for another range.
 */
namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Data.OleDb;
    using System.Linq;
    using System.Windows.Forms;

    using RalnoTo.Questor.CoreUI;

    public class frmModificationDates : QuestorForm
    {
        private GroupBox groupBox1;
        private Button btnCancel;
        private Button btnOK;
        private DateTimePicker dtModificationEnd;
        private DateTime _dtStart = DateTime.Now.AddMonths(-1);
        private DateTime _dtEnd = DateTime.Now;

        private QDBFile _currentDatabase;
        private DateTimePicker dtModEnd;
        private DateTimePicker dtModStart;
        private ProgressBar pbarProg;
        private Label lblSearching;
        private Label label1;
        private Label label2;
        private GroupBox gbProgress;
        private Label lblProgress;
        private System.ComponentModel.Container components = null;

        public frmModificationDates(QDBFile currentDatabase)
        {
            InitializeComponent();
            _currentDatabase = currentDatabase;

            // The default range is the last seven days: the start picker gets a week-old value,
            // and _dtEnd, still DateTime.Now from its initializer, is ceiled below. For example,
            // opened at 14:30 on a Friday, the range runs from midnight of the previous Friday to
            // 23:59:59.999 of this Friday.
            _dtStart = DateTime.Now.Subtract(TimeSpan.FromDays(7.0));
            dtModStart.Value = _dtStart;
            // The progress group has the same location and size as the date group and is shown
            // only while a search runs.
            gbProgress.Visible = false;

            _dtStart = DateTimeFloor(_dtStart);
            _dtEnd = DateTimeCeil(_dtEnd);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtModStart = new System.Windows.Forms.DateTimePicker();
            this.dtModEnd = new System.Windows.Forms.DateTimePicker();
            this.dtModificationEnd = new System.Windows.Forms.DateTimePicker();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbProgress = new System.Windows.Forms.GroupBox();
            this.pbarProg = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.lblSearching = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.gbProgress.SuspendLayout();
            this.SuspendLayout();

            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtModStart);
            this.groupBox1.Controls.Add(this.dtModEnd);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Modification date range";

            this.label2.Location = new System.Drawing.Point(16, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "to";

            this.label1.Location = new System.Drawing.Point(16, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "from";

            this.dtModStart.Location = new System.Drawing.Point(56, 22);
            this.dtModStart.Name = "dtModStart";
            this.dtModStart.Size = new System.Drawing.Size(200, 20);
            this.dtModStart.TabIndex = 1;
            this.dtModStart.ValueChanged += new System.EventHandler(this.dtModStart_ValueChanged);

            this.dtModEnd.Location = new System.Drawing.Point(56, 48);
            this.dtModEnd.Name = "dtModEnd";
            this.dtModEnd.Size = new System.Drawing.Size(200, 20);
            this.dtModEnd.TabIndex = 2;
            this.dtModEnd.ValueChanged += new System.EventHandler(this.dtModEnd_ValueChanged);

            this.dtModificationEnd.Location = new System.Drawing.Point(0, 0);
            this.dtModificationEnd.Name = "dtModificationEnd";
            this.dtModificationEnd.Size = new System.Drawing.Size(200, 20);
            this.dtModificationEnd.TabIndex = 0;

            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(205, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";

            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(129, 96);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            this.gbProgress.Controls.Add(this.pbarProg);
            this.gbProgress.Controls.Add(this.lblProgress);
            this.gbProgress.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbProgress.Location = new System.Drawing.Point(8, 8);
            this.gbProgress.Name = "gbProgress";
            this.gbProgress.Size = new System.Drawing.Size(272, 80);
            this.gbProgress.TabIndex = 9;
            this.gbProgress.TabStop = false;

            this.pbarProg.Location = new System.Drawing.Point(9, 41);
            this.pbarProg.Name = "pbarProg";
            this.pbarProg.Size = new System.Drawing.Size(254, 16);
            this.pbarProg.TabIndex = 9;

            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(9, 25);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(48, 13);
            this.lblProgress.TabIndex = 10;
            this.lblProgress.Text = "Progress";

            this.lblSearching.Location = new System.Drawing.Point(0, 0);
            this.lblSearching.Name = "lblSearching";
            this.lblSearching.Size = new System.Drawing.Size(100, 23);
            this.lblSearching.TabIndex = 0;

            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(288, 125);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbProgress);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmModificationDates";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modification log";
            this.groupBox1.ResumeLayout(false);
            this.gbProgress.ResumeLayout(false);
            this.gbProgress.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Setting the progress message and helping the progress bar take more rapid steps if the step
        /// is set to greater than 1
        /// </summary>
        void _currentDatabase_UpdateProgressBar(int progress)
        {
            // Assigning a Value outside Minimum..Maximum throws ArgumentOutOfRangeException, so
            // the maximum must be set through SetProgressBarMaximum before the first update.
            pbarProg.Value = progress;
            // Reaching Maximum marks completion: with a maximum of 12, progress 5 shows Searching
            // table 5 of 12 and progress 12 shows Finished.
            if (progress == pbarProg.Maximum)
            {
                lblProgress.Text = "Finished";
            }
            else
            {
                lblProgress.Text = "Searching table " + progress + " of " + pbarProg.Maximum;
            }
            // These explicit repaints are needed when the events arrive while btnOK_Click is still
            // running on the UI thread, because no messages are pumped in between to paint the
            // changes.
            lblProgress.Refresh();
            pbarProg.Refresh();
        }

        void _currentDatabase_SetProgressBarMaximum(int maximum)
        {
            pbarProg.Maximum = maximum;
            pbarProg.Refresh();
        }

        void dtModStart_ValueChanged(object sender, EventArgs e)
        {
            // Flooring means a start chosen as 15:20 on some day still includes that day's earlier
            // modifications.
            _dtStart = DateTimeFloor(dtModStart.Value);
        }

        void dtModEnd_ValueChanged(object sender, EventArgs e)
        {
            _dtEnd = DateTimeCeil(dtModEnd.Value);
        }

        #endregion

        /// <summary>
        /// Returns a date time that is a floor of the specified timestamp on day boundaries.
        /// </summary>
        /// <param name="dateTime">The timestamp to floor.</param>
        /// <returns>The input timestamp floored to the most recent day boundary.</returns>
        private DateTime DateTimeFloor(DateTime dateTime)
        {
            return dateTime.Date;
        }

        /// <summary>
        /// Returns a day boundary timestamp that bounds the input time.
        /// 
        /// For example, if the input timestamp is 2015-10-01 12:34:56.789, the output timestamp
        /// will be 2015-10-01 23:59:59.999.
        /// </summary>
        /// <param name="dateTime">The input timestamp.</param>
        /// <returns>The end of the day for the input timestamp.</returns>
        private DateTime DateTimeCeil(DateTime dateTime)
        {
            return dateTime.Date.AddDays(1).AddMilliseconds(-1);
        }

        /// <summary>
        /// Disables Cancel as well as OK so that the dialog, which has no control box, cannot be
        /// closed mid-search; passing false restores every input and hides the progress group.
        /// </summary>
        private void ChangeAppearance(bool generating)
        {
            if (generating)
            {
                gbProgress.Visible = true;
                btnOK.Enabled = false;
                btnCancel.Enabled = false;
                dtModStart.Enabled = false;
                dtModEnd.Enabled = false;
            }
            else
            {
                gbProgress.Visible = false;
                btnOK.Enabled = true;
                btnCancel.Enabled = true;
                dtModStart.Enabled = true;
                dtModEnd.Enabled = true;
            }
            // The immediate repaint matters because the caller keeps the UI thread busy until it
            // calls this again with false.
            this.Refresh();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so a start and end on the same day are accepted
            // and give a one-day range.
            if (dtModStart.Value.Date > dtModEnd.Value.Date)
            {
                MessageBox.Show(this, "Start date must precede end date", AppSetting.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Moves the start to the day before the end; setting the value also fires
                // dtModStart_ValueChanged, which refloors _dtStart.
                dtModStart.Value = dtModEnd.Value.Subtract(TimeSpan.FromDays(1));
                dtModStart.Focus();
                return;
            }

            this.ChangeAppearance(true);

            string databaseName;
            string fileName;
            // When DatabaseLocation is empty, the path the database was opened from supplies both
            // the name shown in messages and the file passed to frmLog.
            if (_currentDatabase.DatabaseLocation.Length == 0)
            {
                databaseName = Path.GetFileNameWithoutExtension(_currentDatabase.DatabaseOpenedPath);
                fileName = _currentDatabase.DatabaseOpenedPath;
            }
            else
            {
                databaseName = Path.GetFileNameWithoutExtension(_currentDatabase.DatabaseLocation);
                fileName = _currentDatabase.DatabaseLocation;
            }

            // The handlers are attached before Modifications runs so that its progress events
            // reach this form.
            _currentDatabase.SetProgressBarMaximum += _currentDatabase_SetProgressBarMaximum;
            _currentDatabase.UpdateProgressBar += _currentDatabase_UpdateProgressBar;

            IEnumerable<Modification> modifications = _currentDatabase.Modifications(_dtStart, _dtEnd);
            // btnOK has no DialogResult, so the form stays open after the log closes or the
            // message is dismissed; Cancel is the way out.
            if (modifications.Any())
            {
                using
                (
                   frmLog dlgLog = new frmLog(_currentDatabase, modifications, fileName, databaseName)
                ) dlgLog.ShowDialog(this);
            }
            else
            {
                MessageBox.Show(this, "There were no modifications made to " + databaseName + " during the specified date range." + Environment.NewLine + "Enter a new range.", AppSetting.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            this.ChangeAppearance(false);
        }
    }
}
