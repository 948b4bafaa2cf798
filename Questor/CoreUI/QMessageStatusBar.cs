/*
 * Shows a status bar docked at the bottom of its form. The bar has a resizable status caption on
 * the left, a message line in the middle and, on the right, optional build-info, hyperlink and
 * email labels. Callers pass components, networks or projects to a RefreshMessages overload, which
 * hands them to a message-list popup and then rebuilds the message caption from that popup's count
 * and most severe message type. Three error providers share one anchor label, and one of them at a
 * time shows the icon that matches that severity. Clicking the message line places the popup, as a
 * child control, just over the bar inside the parent form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.SharedResources;

namespace RalnoTo.Questor.CoreUI
{
    public class QMessageStatusBar : UserControl
    {
        #region Static

        /// <summary>
        /// Loaded once in the static constructor and shared by every instance; the constructor
        /// assigns them to the matching error providers.
        /// </summary>
        private static readonly Icon _CriticalIcon;
        private static readonly Icon _WarningIcon;
        private static readonly Icon _InformationIcon;

        /// <summary>
        /// Kept apart from pnlText.Width so that hiding the caption, which sets the width to 0,
        /// does not lose the configured width.
        /// </summary>
        private bool _StatusTextVisible;
        private int _StatusTextWidth;
        private ErrorProvider eprWarning;
        private ErrorProvider eprCritical;
        private ErrorProvider eprInformation;
        private Panel pnlDetails;
        private Panel pnlHyperlink;
        private Label lblHyperlink;
        private Panel pnlBuildInfo;
        private Label lblBuildInfo;
        private ToolTip tipToolTip;
        private Panel pnlEmail;
        private Label lblEmail;

        static QMessageStatusBar ()
        {
            _CriticalIcon = ResourceRetriever.GetIcon16x16 ("Critical_32bpp.ico");
            _WarningIcon = ResourceRetriever.GetIcon16x16 ("Warning_32bpp.ico");
            _InformationIcon = ResourceRetriever.GetIcon16x16 ("Information_32bpp.ico");
        }

        #endregion Static

        #region Private Members
        #endregion Private Members

        /// <summary>
        /// Created with each bar and kept for its lifetime; it holds the message list whose
        /// MessageCount and MostSevereError drive the caption and icon.
        /// </summary>
        private frmQMessageList _MessagePopup = new frmQMessageList ();
        private Panel pnlText;
        private Panel pnlMessage;
        private Label lblText;
        private Label lblMessage;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor/Destructor
        /// <summary>
        /// InitializeComponent must run first because the providers and labels used below are
        /// created there. StatusTextWidth is set while _StatusTextVisible is still false, so it
        /// only stores 150; setting StatusTextVisible to true then applies that 150 to pnlText.
        /// </summary>
        public QMessageStatusBar ()
        {
            InitializeComponent ();
            eprInformation.SetIconAlignment (lblMessage, ErrorIconAlignment.MiddleLeft);
            eprWarning.SetIconAlignment (lblMessage, ErrorIconAlignment.MiddleLeft);
            eprCritical.SetIconAlignment (lblMessage, ErrorIconAlignment.MiddleLeft);
            eprInformation.Icon = _InformationIcon;
            eprWarning.Icon = _WarningIcon;
            eprCritical.Icon = _CriticalIcon;

            Dock = DockStyle.Bottom;
            StatusText = string.Empty;
            StatusTextWidth = 150;
            StatusTextVisible = true;
            lblMessage.Text = string.Empty;
            lblHyperlink.Text = string.Empty;
            lblBuildInfo.Text = string.Empty;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose (bool disposing)
            {
            // The tooltip and the three error providers were created with components, so disposing
            // the container disposes them too.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose (disposing);
        }
        #endregion Constructor/Destructor

        #region Public Methods
        /// <summary>
        /// Each overload fills the popup first and then calls UpdateMessageText, because that
        /// method reads the popup's count and severity and would otherwise show the previous list.
        /// </summary>
        public void RefreshMessages (QFieldDevComponent qfdc)
        {
            _MessagePopup.RefreshMessages (qfdc);
            UpdateMessageText ();
        }
        public void RefreshMessages (System.Collections.Generic.IEnumerable<QFieldDevComponent> componentList)
        {
            _MessagePopup.RefreshMessages (componentList);
            UpdateMessageText ();
        }
        public void RefreshMessages (FieldDevelopmentNetwork[] NetworkList)
        {
            _MessagePopup.RefreshMessages (NetworkList);
            UpdateMessageText ();
        }
        public void RefreshMessages (QFieldDevProject fieldDevProject)
        {
            _MessagePopup.RefreshMessages (fieldDevProject);
            UpdateMessageText ();
        }
        public void RefreshMessages (QProject project)
        {
            _MessagePopup.RefreshMessages (project);
            UpdateMessageText ();
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// An ErrorProvider shows its icon only while the error string is non-empty. Each branch
        /// therefore sets exactly one provider and clears the other two, so only one severity icon
        /// sits beside lblMessage.
        /// </summary>
        private void UpdateMessageText ()
        {
            string caption;
            if (_MessagePopup.MessageCount > 0)
            {
                // With one message the caption is singular; with 3 it reads "Click here to view 3
                // QUE$TOR messages".
                if (_MessagePopup.MessageCount == 1)
                    caption = "Click here to view the QUE$TOR message";
                else
                    caption = "Click here to view " + _MessagePopup.MessageCount.ToString() + " QUE$TOR messages";

                switch (_MessagePopup.MostSevereError)
                {
                    case QMessageType.Information:
                        eprInformation.SetError (lblMessage, "Messages available");
                        eprWarning.SetError (lblMessage, string.Empty);
                        eprCritical.SetError (lblMessage, string.Empty);
                        break;
                    case QMessageType.Warning:
                        eprInformation.SetError (lblMessage, string.Empty);
                        eprWarning.SetError (lblMessage, "Messages available");
                        eprCritical.SetError (lblMessage, string.Empty);
                        break;
                    // Error and Failure share the critical icon, and any unlisted severity falls
                    // back to the information icon.
                    case QMessageType.Error:
                    case QMessageType.Failure:
                        eprInformation.SetError (lblMessage, string.Empty);
                        eprWarning.SetError (lblMessage, string.Empty);
                        eprCritical.SetError (lblMessage, "Messages available");
                        break;
                    default:
                        eprInformation.SetError (lblMessage, "Messages available");
                        eprWarning.SetError (lblMessage, string.Empty);
                        eprCritical.SetError (lblMessage, string.Empty);
                        break;
                }
                // The hand cursor appears only when there is something to open; lblMessage_Click
                // checks the same count before showing the popup.
                lblMessage.Cursor = Cursors.Hand;
            }
            else
            {
                // No messages leaves an empty caption, no icon and the default cursor.
                caption = string.Empty;
                eprInformation.SetError (lblMessage, string.Empty);
                eprWarning.SetError (lblMessage, string.Empty);
                eprCritical.SetError (lblMessage, string.Empty);
                lblMessage.Cursor = Cursors.Default;
            }
            lblMessage.Text = caption;
        }
        #endregion Private Methods 

        #region Properties
        [DefaultValue("")]
        public override string Text
        {
            get {return lblText.Text;}
            set
            {
                int captionWidth;

                // The caption is measured in the label's font so the panel can grow to fit it. For
                // example, with a 150 minimum and text that measures 180, the panel becomes 186
                // wide; text that measures 100 keeps it at 150.
                captionWidth = (int)lblText.CreateGraphics ().MeasureString (value, lblText.Font).Width;
                // Make the panel big enough for the caption, but not less that the minimum width. 
                pnlText.Width= Math.Max (_StatusTextWidth, captionWidth + 6);
                       
                lblText.Text= value;
                lblText.Refresh ();
           }
        }
        
        [DefaultValue("")]
        public string StatusText
        {
            // Unlike Text, this setter does not resize pnlText, so long text is cut off at the
            // current width.
            get {return lblText.Text;}
            set
            {
                lblText.Text = value;
                lblText.Refresh();
            }
        }

        [DefaultValue(true)]
        public bool StatusTextVisible
        {
            get {return _StatusTextVisible;}
            set
            {
                _StatusTextVisible = value;
                // Hiding sets the width to 0 instead of hiding the panel, and showing restores the
                // stored _StatusTextWidth.
                if (_StatusTextVisible)
                    pnlText.Width = _StatusTextWidth;
                else
                    pnlText.Width = 0;
            }
        }

        [DefaultValue(200)]
        public int StatusTextWidth
        {
            get {return _StatusTextWidth;}
            set
            {
                _StatusTextWidth = value;
                // While the caption is hidden the new width is only stored and is applied on the
                // next StatusTextVisible = true.
                if (_StatusTextVisible)
                    pnlText.Width = _StatusTextWidth;
            }
        } 

        [DefaultValue("")]
        public string BuildInfo
        {
            get {return lblBuildInfo.Text;}
            set
            {
                int captionWidth;

                // The label is sized to the measured text plus a 6-pixel buffer and placed 4
                // pixels in from the bar's right edge; text measuring 94 gives a 100-wide panel at
                // Left = Width - 104.
                captionWidth = (int)lblBuildInfo.CreateGraphics ().MeasureString (value, lblBuildInfo.Font).Width;
                captionWidth = captionWidth + 6; // Added buffer 

                pnlBuildInfo.Width = captionWidth;
                pnlBuildInfo.Left = Width - captionWidth - 4;
                lblBuildInfo.Width = captionWidth;
                lblBuildInfo.Left = 0;

                lblBuildInfo.Text = value;
                lblBuildInfo.Refresh ();

                // An empty string hides both the panel and the label, and SetDetailsPanel then
                // recomputes the container from the new size and visibility.
                pnlBuildInfo.Visible = value != string.Empty;
                lblBuildInfo.Visible = value != string.Empty;

                SetDetailsPanel ();
            }
        }

        [DefaultValue("")]
        public string HyperlinkText
        {
            get { return lblHyperlink.Text; }
            set
            {
                // Hyperlink is positioned against pnlBuildInfo's current Left, so it should be set
                // after BuildInfo for the spacing to follow the build label.
                AllignPanelWithLink(value, pnlHyperlink, lblHyperlink, pnlBuildInfo);                                               

                SetDetailsPanel ();
            }
        }

        [DefaultValue("")]
        public string EmailText
        {
            get { return lblEmail.Text; }
            set
            {
                // Email is positioned against pnlHyperlink's current Left, continuing the chain
                // from build info to hyperlink to email.
                AllignPanelWithLink(value, pnlEmail, lblEmail, pnlHyperlink);

                SetDetailsPanel();
            }
        }

        [DefaultValue("")]
        public string HyperlinkAddress
        {
            get { return (string)lblHyperlink.Tag; }
            set
            {
                // The address is stored in the label's Tag, not in its text, and is also shown as
                // the tooltip; lblHyperlink_Click opens whatever Tag holds.
                lblHyperlink.Tag = value;
                tipToolTip.SetToolTip(lblHyperlink, value);
            }
        }

        [DefaultValue("")]
        public string EmailTooltip
        {
            get { return (string)lblEmail.Tag; }
            set
            {
                lblEmail.Tag = value;
                tipToolTip.SetToolTip(lblEmail, value);
            }
        }

        #endregion Properties

        /// <summary>
        /// Raised by lblEmail_Click with this bar as sender; the bar does nothing else when the
        /// email label is clicked.
        /// </summary>
        public event EventHandler EmailClick;

        #region Panel and Lable alignment

        /// <summary>
        /// ForeColor is reset here so that a label changed while hovered does not keep the
        /// hot-track colour. The panel is placed 4 pixels to the left of leftPanel using its Left
        /// at this moment, so moving leftPanel later does not move this panel.
        /// </summary>
        private void AllignPanelWithLink(string value, Control panel, Control link, Control leftPanel)
        {
            link.ForeColor = SystemColors.WindowText;
            int captionWidth = (int)link.CreateGraphics().MeasureString(value, link.Font).Width;
            captionWidth = captionWidth + 6;        // Added buffer
            panel.Width = captionWidth;
            panel.Left = leftPanel.Left - captionWidth - 4;
            link.Width = captionWidth;
            link.Left = 0;
            link.Text = value;
            link.Refresh();
            panel.Visible = value != string.Empty;
            link.Visible = value != string.Empty;
        }

        private void SetDetailsPanel()
        {
            // All three widths are summed whether or not each panel is visible. The container is
            // shown if any one of them is visible.
            pnlDetails.Width = pnlHyperlink.Width + pnlBuildInfo.Width + pnlEmail.Width;
            pnlDetails.Visible = pnlHyperlink.Visible || pnlBuildInfo.Visible || pnlEmail.Visible;
        }
        #endregion Panel and Lable alignment

        #region Event Handlers

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlText = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.pnlEmail = new System.Windows.Forms.Panel();
            this.lblEmail = new System.Windows.Forms.Label();
            this.pnlHyperlink = new System.Windows.Forms.Panel();
            this.lblHyperlink = new System.Windows.Forms.Label();
            this.pnlBuildInfo = new System.Windows.Forms.Panel();
            this.lblBuildInfo = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.tipToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.eprWarning = new System.Windows.Forms.ErrorProvider(this.components);
            this.eprCritical = new System.Windows.Forms.ErrorProvider(this.components);
            this.eprInformation = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlText.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            this.pnlEmail.SuspendLayout();
            this.pnlHyperlink.SuspendLayout();
            this.pnlBuildInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eprWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprCritical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprInformation)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlText
            // 
            this.pnlText.Controls.Add(this.lblText);
            this.pnlText.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlText.Location = new System.Drawing.Point(0, 0);
            this.pnlText.Name = "pnlText";
            this.pnlText.Size = new System.Drawing.Size(150, 28);
            this.pnlText.TabIndex = 0;
            // 
            // lblText
            // 
            this.lblText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(150, 28);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "lblText";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMessage
            // 
            this.pnlMessage.Controls.Add(this.pnlDetails);
            this.pnlMessage.Controls.Add(this.lblMessage);
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMessage.Location = new System.Drawing.Point(150, 0);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(602, 28);
            this.pnlMessage.TabIndex = 0;
            // 
            // pnlDetails
            // 
            this.pnlDetails.Controls.Add(this.pnlEmail);
            this.pnlDetails.Controls.Add(this.pnlHyperlink);
            this.pnlDetails.Controls.Add(this.pnlBuildInfo);
            this.pnlDetails.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDetails.Location = new System.Drawing.Point(393, 0);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(209, 28);
            this.pnlDetails.TabIndex = 1;
            // 
            // pnlEmail
            // 
            this.pnlEmail.Controls.Add(this.lblEmail);
            this.pnlEmail.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEmail.Location = new System.Drawing.Point(80, 0);
            this.pnlEmail.Name = "pnlEmail";
            this.pnlEmail.Size = new System.Drawing.Size(80, 28);
            this.pnlEmail.TabIndex = 5;
            this.pnlEmail.Visible = false;
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEmail.Location = new System.Drawing.Point(0, 0);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(80, 28);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEmail.Visible = false;
            this.lblEmail.Click += new System.EventHandler(this.lblEmail_Click);
            this.lblEmail.MouseEnter += new System.EventHandler(this.lblLink_MouseEnter);
            this.lblEmail.MouseLeave += new System.EventHandler(this.lblLink_MouseLeave);
            // 
            // pnlHyperlink
            // 
            this.pnlHyperlink.Controls.Add(this.lblHyperlink);
            this.pnlHyperlink.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlHyperlink.Location = new System.Drawing.Point(0, 0);
            this.pnlHyperlink.Name = "pnlHyperlink";
            this.pnlHyperlink.Size = new System.Drawing.Size(80, 28);
            this.pnlHyperlink.TabIndex = 4;
            this.pnlHyperlink.Visible = false;
            // 
            // lblHyperlink
            // 
            this.lblHyperlink.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHyperlink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHyperlink.Location = new System.Drawing.Point(0, 0);
            this.lblHyperlink.Name = "lblHyperlink";
            this.lblHyperlink.Size = new System.Drawing.Size(80, 28);
            this.lblHyperlink.TabIndex = 0;
            this.lblHyperlink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHyperlink.Visible = false;
            this.lblHyperlink.Click += new System.EventHandler(this.lblHyperlink_Click);
            this.lblHyperlink.MouseEnter += new System.EventHandler(this.lblLink_MouseEnter);
            this.lblHyperlink.MouseLeave += new System.EventHandler(this.lblLink_MouseLeave);
            // 
            // pnlBuildInfo
            // 
            this.pnlBuildInfo.Controls.Add(this.lblBuildInfo);
            this.pnlBuildInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBuildInfo.Location = new System.Drawing.Point(129, 0);
            this.pnlBuildInfo.Name = "pnlBuildInfo";
            this.pnlBuildInfo.Size = new System.Drawing.Size(80, 28);
            this.pnlBuildInfo.TabIndex = 3;
            this.pnlBuildInfo.Visible = false;
            // 
            // lblBuildInfo
            // 
            this.lblBuildInfo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBuildInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBuildInfo.Location = new System.Drawing.Point(0, 0);
            this.lblBuildInfo.Name = "lblBuildInfo";
            this.lblBuildInfo.Size = new System.Drawing.Size(80, 28);
            this.lblBuildInfo.TabIndex = 0;
            this.lblBuildInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipToolTip.SetToolTip(this.lblBuildInfo, "Build details");
            this.lblBuildInfo.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMessage.Location = new System.Drawing.Point(25, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(500, 28);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "lblMessage";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMessage.Click += new System.EventHandler(this.lblMessage_Click);
            this.lblMessage.MouseEnter += new System.EventHandler(this.lblLink_MouseEnter);
            this.lblMessage.MouseLeave += new System.EventHandler(this.lblLink_MouseLeave);
            // 
            // eprWarning
            // 
            this.eprWarning.ContainerControl = this;
            // 
            // eprCritical
            // 
            this.eprCritical.ContainerControl = this;
            // 
            // eprInformation
            // 
            this.eprInformation.ContainerControl = this;
            // 
            // QMessageStatusBar
            // 
            this.Controls.Add(this.pnlMessage);
            this.Controls.Add(this.pnlText);
            this.Name = "QMessageStatusBar";
            this.Size = new System.Drawing.Size(752, 28);
            this.pnlText.ResumeLayout(false);
            this.pnlMessage.ResumeLayout(false);
            this.pnlDetails.ResumeLayout(false);
            this.pnlEmail.ResumeLayout(false);
            this.pnlHyperlink.ResumeLayout(false);
            this.pnlBuildInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eprWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprCritical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprInformation)).EndInit();
            this.ResumeLayout(false);

        }

        private void lblMessage_Click(object sender, EventArgs e)
        {
            // Without messages the click does nothing, matching the default cursor set by
            // UpdateMessageText.
            if (_MessagePopup.MessageCount > 0)
            {
                int PopupHeight = 150;
                Form parentForm = ParentForm;

                // With TopLevel false the popup becomes an ordinary child control of the parent
                // form, not a separate window, so it can be added to the form's Controls.
                _MessagePopup.TopLevel = false; // Make so its not a window. 
                parentForm.Controls.Add(_MessagePopup);

                // Bottom and Left are relative to this bar's direct parent. The loop adds each
                // ancestor's offset until it reaches the form, giving coordinates in the form's
                // client area; a null parent stops the walk early.
                int popupTop = Bottom;
                int popupLeft = Left;

                for (Control parentControl = this.Parent; !(parentControl is Form); parentControl = parentControl.Parent)
                {
                    if (parentControl == null)
                        break;
                    popupTop += parentControl.Top;
                    popupLeft += parentControl.Left;
                }

                // The popup is as wide as the bar and 150 high, with its bottom edge on the bar's
                // bottom. For example, with the bar's Bottom at 28 inside a panel at Top 500,
                // popupTop is 528 and the popup spans 378 to 528.
                _MessagePopup.SetWindowArea (new Rectangle(new Point (popupLeft, popupTop-PopupHeight), new Size (Width, PopupHeight)));
                // Brought to the front so the form's other controls do not cover it.
                _MessagePopup.BringToFront ();
                _MessagePopup.Show ();
            }
        }

        private void lblHyperlink_Click(object sender, EventArgs e)
        {
            //Try to open the HyperLinkText
            try
            {
                AppLauncher.OpenUrl(HyperlinkAddress, this);
            }
            catch (Exception)
            {
                // Any failure to open the address shows this error box, titled with the
                // application's product name, instead of passing the exception on.
                MessageBox.Show(this, "Unable to start browser", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Shared by the message, hyperlink and email labels. A new underlined font is built from
        /// the current one because Font style cannot be changed in place.
        /// </summary>
        private void lblLink_MouseEnter(object sender, EventArgs e)
        {
            Control selectedControl = sender as Control;
            if (selectedControl != null)
            {
                selectedControl.ForeColor = SystemColors.HotTrack;
                Font underlineFont = new Font(selectedControl.Font, FontStyle.Underline);
                selectedControl.Font = underlineFont;
            }
        }

        private void lblLink_MouseLeave(object sender, EventArgs e)
        {
            Control selectedControl = sender as Control;
            if (selectedControl != null)
            {
                // Undoes the hover look by restoring the window text colour and a regular font.
                selectedControl.ForeColor = SystemColors.WindowText;
                Font standardFont = new Font(selectedControl.Font, FontStyle.Regular);
                selectedControl.Font = standardFont;
            }
        }
        #endregion
        /// <summary>
        /// Hanldes the event for a click on the Email label
        /// </summary>
        private void lblEmail_Click(object sender, EventArgs e)
        {
            if (EmailClick != null)
            {
                EmailClick(this, e);
            }
        }
    }
}
