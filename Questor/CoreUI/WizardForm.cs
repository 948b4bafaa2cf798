/*
 * Hosts one WizardPage at a time in pnlPage and keeps a stack of the pages left behind, so Back
 * can return to them. ShowPage swaps the page, moves the CanAcceptChanged and LastPageChanged
 * subscriptions to the new page and resets two flags. After that, the page's events and the
 * IsLastPage setter drive RefreshButtons, the only place where the buttons' Enabled state and the
 * form's AcceptButton are set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalnoTo.Questor.CoreUI
{
    /// <summary>
    /// A dialog that leads the user through WizardPages with Back, Next, Finish and Cancel.
    /// </summary>
    /// <remarks>
    /// Derived wizards show their first page with NextPage and decide the page after the current
    /// one in GetNextPage (null: the current page is the last). Back returns to the page before.
    /// Finish closes the dialog with OK; it is offered on the last page while the page can be
    /// accepted.
    /// </remarks>
    public class WizardForm : QuestorForm
    {
        #region Designer generated code

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.Button cmdNext;
        private System.Windows.Forms.Button cmdFinish;
        private System.Windows.Forms.Button cmdCancel;

        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.pnlPage = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cmdBack = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdFinish = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.lblCaption.Size = new System.Drawing.Size(452, 32);
            // 
            // pnlPage
            // 
            this.pnlPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Padding = new System.Windows.Forms.Padding(8);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cmdBack);
            this.pnlButtons.Controls.Add(this.cmdNext);
            this.pnlButtons.Controls.Add(this.cmdFinish);
            this.pnlButtons.Controls.Add(this.cmdCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(452, 38);
            // 
            // cmdBack
            // 
            this.cmdBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdBack.Location = new System.Drawing.Point(130, 8);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(75, 23);
            this.cmdBack.TabIndex = 0;
            this.cmdBack.Text = "< &Back";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdNext.Location = new System.Drawing.Point(210, 8);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(75, 23);
            this.cmdNext.TabIndex = 1;
            this.cmdNext.Text = "&Next >";
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdFinish
            // 
            this.cmdFinish.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdFinish.Location = new System.Drawing.Point(290, 8);
            this.cmdFinish.Name = "cmdFinish";
            this.cmdFinish.Size = new System.Drawing.Size(75, 23);
            this.cmdFinish.TabIndex = 2;
            this.cmdFinish.Text = "&Finish";
            this.cmdFinish.Click += new System.EventHandler(this.cmdFinish_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(370, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            // 
            // WizardForm
            // 
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(452, 360);
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.pnlButtons);
            this.Name = "WizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Holds the pages before the current one, newest on top. After showing A, then B, then C,
        /// it holds B over A, and Back pops B.
        /// </summary>
        private readonly Stack<WizardPage> _PreviousPages = new Stack<WizardPage>();
        private WizardPage _CurrentPage;
        /// <summary>
        /// These two flags describe only the current page. ShowPage resets them to false and true,
        /// so a page returned to by Back starts with Next enabled until it raises its events again.
        /// </summary>
        private bool _IsLastPage;
        private bool _CanAccept = true;

        public WizardForm()
        {
            InitializeComponent();
            // Runs before any page is shown, so Back and Finish start disabled and Next starts as
            // the Accept button.
            this.RefreshButtons();
        }

        #region Properties

        /// <summary>
        /// The heading shown above the pages.
        /// </summary>
        [Category("Appearance")]
        public string Caption
        {
            get { return this.lblCaption.Text; }
            set { this.lblCaption.Text = value; }
        }

        /// <summary>
        /// The page shown.
        /// </summary>
        [Browsable(false)]
        public WizardPage CurrentPage
        {
            get { return this._CurrentPage; }
        }

        /// <summary>
        /// Whether the page shown is the last (Finish is offered instead of Next).
        /// </summary>
        [Browsable(false)]
        protected bool IsLastPage
        {
            get { return this._IsLastPage; }
            set
            {
                this._IsLastPage = value;
                this.RefreshButtons();
            }
        }

        #endregion

        #region Overridables

        /// <summary>
        /// The page to show after the current one, or null when the current one is the last.
        /// </summary>
        protected virtual WizardPage GetNextPage()
        {
            return null;
        }

        /// <summary>
        /// Shows the given page after the current one.
        /// </summary>
        protected virtual void NextPage(WizardPage NextPageToDisplay)
        {
            // Only a non-null current page is pushed, so the first page never lands on the stack
            // and Back stays disabled there.
            if (this._CurrentPage != null)
            {
                this._PreviousPages.Push(this._CurrentPage);
            }
            this.ShowPage(NextPageToDisplay);
        }

        #endregion

        #region Implementation

        private void ShowPage(WizardPage page)
        {
            if (this._CurrentPage != null)
            {
                // Unsubscribing the outgoing page stops a page that is no longer shown from
                // changing the buttons.
                this._CurrentPage.CanAcceptChanged -= new CanAcceptChangedEventHandler(this.Page_CanAcceptChanged);
                this._CurrentPage.LastPageChanged -= new LastPageChangedEventHandler(this.Page_LastPageChanged);
                this.pnlPage.Controls.Remove(this._CurrentPage);
            }

            this._CurrentPage = page;
            // The reset comes before the subscriptions and PageOpened, so any event the page
            // raises while opening overrides it.
            this._IsLastPage = false;
            this._CanAccept = true;

            // A null page leaves the panel empty, and the buttons still refresh for the reset
            // flags.
            if (page != null)
            {
                page.Dock = DockStyle.Fill;
                page.CanAcceptChanged += new CanAcceptChangedEventHandler(this.Page_CanAcceptChanged);
                page.LastPageChanged += new LastPageChangedEventHandler(this.Page_LastPageChanged);
                this.pnlPage.Controls.Add(page);
                page.PageOpened();
            }

            this.RefreshButtons();
        }

        private void RefreshButtons()
        {
            this.cmdBack.Enabled = this._PreviousPages.Count > 0;
            this.cmdNext.Enabled = !this._IsLastPage && this._CanAccept;
            this.cmdFinish.Enabled = this._IsLastPage && this._CanAccept;
            // Enter presses Finish on the last page and Next on every other page.
            this.AcceptButton = this._IsLastPage ? this.cmdFinish : this.cmdNext;
        }

        private void Page_CanAcceptChanged(object sender, CanAcceptChangedEventArgs e)
        {
            this._CanAccept = e.CanAccept;
            this.RefreshButtons();
        }

        private void Page_LastPageChanged(object sender, LastPageChangedEventArgs e)
        {
            this._IsLastPage = e.IsLastPage;
            this.RefreshButtons();
        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            if (this._PreviousPages.Count > 0)
            {
                this.ShowPage(this._PreviousPages.Pop());
            }
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // With the base GetNextPage returning null, the first Next click closes the dialog
            // with OK.
            WizardPage next = this.GetNextPage();
            if (next != null)
            {
                this.NextPage(next);
            }
            else
            {
                // No page follows: the wizard is complete.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// cmdFinish's DialogResult of OK closes the dialog after this handler runs, and the page
        /// returned here is ignored.
        /// </summary>
        private void cmdFinish_Click(object sender, EventArgs e)
        {
            // Lets the derived wizard collect the result of the last page.
            this.GetNextPage();
        }

        #endregion
    }
}
