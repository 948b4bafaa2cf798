/*
 * Shows a pop-up tool window that lists messages gathered from field-development components,
 * projects and production profiles, one row per message with a severity icon, and tracks how many
 * rows there are and the highest severity among them. Each public RefreshMessages overload may
 * clear the list first, then passes its input down to TraverseComponents,
 * AppendComponentMessagesToList and AddQValues. These append rows and update the shared count and
 * severity fields. WndProc blocks window moves except during SetWindowArea or a user resize, and a
 * mouse-leave timer and Deactivate hide the form. Closing only hides it, so one instance is kept,
 * refilled and shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.SharedResources;

namespace RalnoTo.Questor.CoreUI
{
    internal class frmQMessageList : QuestorForm
    {
        /// <summary>
        /// Delay before the close timer's first check after the cursor leaves the list or the form;
        /// it is assigned to the timer interval on each leave.
        /// </summary>
        private const Int32 _TIME_BEFORE_HIDE = 500; // mSecs

        /// <summary>
        /// Declares only the flags member of the native window-position record, at byte offset 24;
        /// WndProc copies the record from LParam into it, ORs a bit into flags and copies it back.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private class WINDOWPOS
        {
            [FieldOffset(24)]
            public Int32 flags;
        }

        // Constants
        private const Int32 WM_EXITSIZEMOVE = 562;
        private const Int32 WM_SYSCOMMAND = 274;
        private const Int32 SC_SIZE = 61440;
        private const Int32 SC_MOVE = 61456;
        /// <summary>
        /// Drops the low four bits of the wParam before the SC_SIZE comparison, so extra system
        /// bits there do not stop the match; 65520 is 0xFFF0.
        /// </summary>
        private const Int32 SYSCOMMAND_WPARAM_MASK = 65520;
        private const Int32 WM_WINDOWPOSCHANGING = 70;
        /// <summary>
        /// Bit that, once ORed into flags, makes the pending position change keep the window's
        /// current location.
        /// </summary>
        private const Int32 SWP_NOMOVE = 0x0002;

        /// <summary>
        /// Number of rows added since the last Reset; exposed through MessageCount.
        /// </summary>
        private Int32 _MessageCount;
        /// <summary>
        /// True only while SetWindowArea assigns location and size, so that WndProc lets those
        /// position changes through.
        /// </summary>
        private Boolean _SettingArea = false;
        /// <summary>
        /// Set when a system size command starts and cleared on WM_EXITSIZEMOVE; while it is set,
        /// WndProc lets moves through, because sizing from a top or left edge also changes the
        /// location.
        /// </summary>
        private Boolean _Resizing = false;
        private ContextMenuStrip mnuctxPopup;
        private ToolStripMenuItem mnuctxCopyMessageList;
        /// <summary>
        /// Highest QMessageType seen since Reset, compared by enum value, so a larger value counts
        /// as more severe; Reset sets it to Information.
        /// </summary>
        private QMessageType _MostSevereError;
        private Timer timCloseDelay;
        private TreeList xtlMessages;
        private IContainer components;
        private ImageList imlMessageType;

        public frmQMessageList()
        {
            InitializeComponent();

            // The four icons must be added in this order, because their positions 0 to 3 are the
            // indexes that PickIconIndexFromMessageType returns and GetMessageTypeFromIconIndex
            // reads back.
            using (Icon infoIcon = ResourceRetriever.GetIcon16x16("Information_32bpp.ico"))
            {
                using (Icon questionIcon = ResourceRetriever.GetIcon16x16("Question_32bpp.ico"))
                {
                    using (Icon warningIcon = ResourceRetriever.GetIcon16x16("Warning_32bpp.ico"))
                    {
                        using (Icon errorIcon = ResourceRetriever.GetIcon16x16("Critical_32bpp.ico"))
                        {
                            // Add icons.
                            imlMessageType.Images.Add(infoIcon);
                            imlMessageType.Images.Add(questionIcon);
                            imlMessageType.Images.Add(warningIcon);
                            imlMessageType.Images.Add(errorIcon);

                            // Set list type.
                            SetListType(QMessageListType.Flat);
                        }
                    }
                }
            }
        }

        protected override void Dispose(Boolean disposing)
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
            this.components = new Container();
            this.xtlMessages = new TreeList();
            this.imlMessageType = new ImageList(this.components);
            this.timCloseDelay = new Timer(this.components);
            this.mnuctxPopup = new ContextMenuStrip(this.components);
            this.mnuctxCopyMessageList = new ToolStripMenuItem();
            ((ISupportInitialize)(this.xtlMessages)).BeginInit();
            this.mnuctxPopup.SuspendLayout();
            this.SuspendLayout();
            //
            // xtlMessages
            //
            this.xtlMessages.Appearance.Empty.BackColor = Color.White;
            this.xtlMessages.Appearance.Empty.ForeColor = Color.FromArgb(255, 255, 255);
            this.xtlMessages.Appearance.Empty.Options.UseBackColor = true;
            this.xtlMessages.Appearance.Empty.Options.UseForeColor = true;
            this.xtlMessages.Appearance.EvenRow.BackColor = Color.Lavender;
            this.xtlMessages.Appearance.EvenRow.ForeColor = Color.FromArgb(0, 0, 0);
            this.xtlMessages.Appearance.EvenRow.Options.UseBackColor = true;
            this.xtlMessages.Appearance.EvenRow.Options.UseForeColor = true;
            this.xtlMessages.Appearance.FocusedCell.BackColor = Color.MediumBlue;
            this.xtlMessages.Appearance.FocusedCell.ForeColor = Color.White;
            this.xtlMessages.Appearance.FocusedCell.Options.UseBackColor = true;
            this.xtlMessages.Appearance.FocusedCell.Options.UseForeColor = true;
            this.xtlMessages.Appearance.FocusedRow.BackColor = Color.MediumBlue;
            this.xtlMessages.Appearance.FocusedRow.ForeColor = Color.FromArgb(255, 255, 255);
            this.xtlMessages.Appearance.FocusedRow.Options.UseBackColor = true;
            this.xtlMessages.Appearance.FocusedRow.Options.UseForeColor = true;
            this.xtlMessages.Appearance.FooterPanel.BackColor = Color.FromArgb(213, 204, 187);
            this.xtlMessages.Appearance.FooterPanel.ForeColor = Color.FromArgb(0, 0, 0);
            this.xtlMessages.Appearance.FooterPanel.Options.UseBackColor = true;
            this.xtlMessages.Appearance.FooterPanel.Options.UseForeColor = true;
            this.xtlMessages.Appearance.GroupButton.BackColor = Color.Lavender;
            this.xtlMessages.Appearance.GroupButton.ForeColor = Color.DarkBlue;
            this.xtlMessages.Appearance.GroupButton.Options.UseBackColor = true;
            this.xtlMessages.Appearance.GroupButton.Options.UseForeColor = true;
            this.xtlMessages.Appearance.GroupFooter.BackColor = Color.FromArgb(223, 214, 197);
            this.xtlMessages.Appearance.GroupFooter.ForeColor = Color.FromArgb(0, 0, 0);
            this.xtlMessages.Appearance.GroupFooter.Options.UseBackColor = true;
            this.xtlMessages.Appearance.GroupFooter.Options.UseForeColor = true;
            this.xtlMessages.Appearance.HeaderPanel.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
            this.xtlMessages.Appearance.HeaderPanel.ForeColor = Color.FromArgb(0, 0, 0);
            this.xtlMessages.Appearance.HeaderPanel.Options.UseFont = true;
            this.xtlMessages.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.xtlMessages.Appearance.HideSelectionRow.BackColor = Color.MediumBlue;
            this.xtlMessages.Appearance.HideSelectionRow.ForeColor = Color.White;
            this.xtlMessages.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.xtlMessages.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.xtlMessages.Appearance.HorzLine.BackColor = Color.FromArgb(213, 204, 187);
            this.xtlMessages.Appearance.HorzLine.ForeColor = Color.FromArgb(162, 141, 104);
            this.xtlMessages.Appearance.HorzLine.Options.UseBackColor = true;
            this.xtlMessages.Appearance.HorzLine.Options.UseForeColor = true;
            this.xtlMessages.Appearance.OddRow.BackColor = Color.White;
            this.xtlMessages.Appearance.OddRow.ForeColor = Color.FromArgb(0, 0, 0);
            this.xtlMessages.Appearance.OddRow.Options.UseBackColor = true;
            this.xtlMessages.Appearance.OddRow.Options.UseForeColor = true;
            this.xtlMessages.Appearance.Preview.BackColor = Color.FromArgb(255, 255, 255);
            this.xtlMessages.Appearance.Preview.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
            this.xtlMessages.Appearance.Preview.ForeColor = Color.FromArgb(0, 128, 128);
            this.xtlMessages.Appearance.Preview.Options.UseBackColor = true;
            this.xtlMessages.Appearance.Preview.Options.UseFont = true;
            this.xtlMessages.Appearance.Preview.Options.UseForeColor = true;
            this.xtlMessages.Appearance.Row.BackColor = Color.FromArgb(255, 255, 255);
            this.xtlMessages.Appearance.Row.ForeColor = Color.FromArgb(0, 0, 0);
            this.xtlMessages.Appearance.Row.Options.UseBackColor = true;
            this.xtlMessages.Appearance.Row.Options.UseForeColor = true;
            this.xtlMessages.Appearance.SelectedRow.BackColor = Color.MediumBlue;
            this.xtlMessages.Appearance.SelectedRow.ForeColor = Color.FromArgb(255, 255, 255);
            this.xtlMessages.Appearance.SelectedRow.Options.UseBackColor = true;
            this.xtlMessages.Appearance.SelectedRow.Options.UseForeColor = true;
            this.xtlMessages.Appearance.TreeLine.BackColor = Color.FromArgb(255, 255, 255);
            this.xtlMessages.Appearance.TreeLine.ForeColor = Color.FromArgb(128, 128, 128);
            this.xtlMessages.Appearance.TreeLine.Options.UseBackColor = true;
            this.xtlMessages.Appearance.TreeLine.Options.UseForeColor = true;
            this.xtlMessages.Appearance.VertLine.BackColor = Color.FromArgb(213, 204, 187);
            this.xtlMessages.Appearance.VertLine.ForeColor = Color.FromArgb(162, 141, 104);
            this.xtlMessages.Appearance.VertLine.Options.UseBackColor = true;
            this.xtlMessages.Appearance.VertLine.Options.UseForeColor = true;
            this.xtlMessages.Appearance.VertLine.Options.UseTextOptions = true;
            this.xtlMessages.Appearance.VertLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.xtlMessages.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.xtlMessages.Dock = DockStyle.Fill;
            this.xtlMessages.Location = new Point(0, 0);
            this.xtlMessages.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtlMessages.LookAndFeel.UseWindowsXPTheme = true;
            this.xtlMessages.Name = "xtlMessages";
            this.xtlMessages.OptionsBehavior.Editable = false;
            this.xtlMessages.OptionsCustomization.AllowFilter = false;
            this.xtlMessages.OptionsCustomization.AllowQuickHideColumns = false;
            this.xtlMessages.OptionsMenu.EnableColumnMenu = false;
            this.xtlMessages.OptionsMenu.EnableFooterMenu = false;
            this.xtlMessages.OptionsView.EnableAppearanceEvenRow = true;
            this.xtlMessages.OptionsView.EnableAppearanceOddRow = true;
            this.xtlMessages.OptionsView.ShowIndicator = false;
            this.xtlMessages.OptionsView.ShowRoot = false;
            this.xtlMessages.SelectImageList = this.imlMessageType;
            this.xtlMessages.Size = new Size(368, 168);
            this.xtlMessages.TabIndex = 0;
            this.xtlMessages.KeyDown += new KeyEventHandler(this.xtlMessages_KeyDown);
            this.xtlMessages.MouseClick += new MouseEventHandler(this.xtlMessages_MouseClick);
            this.xtlMessages.MouseEnter += new EventHandler(this.tlvwMessages_MouseEnter);
            this.xtlMessages.MouseLeave += new EventHandler(this.tlvwMessages_MouseLeave);
            //
            // imlMessageType
            //
            this.imlMessageType.ColorDepth = ColorDepth.Depth32Bit;
            this.imlMessageType.ImageSize = new Size(16, 16);
            this.imlMessageType.TransparentColor = Color.Transparent;
            //
            // timCloseDelay
            //
            this.timCloseDelay.Tick += new EventHandler(this.timCloseDelay_Tick);
            //
            // mnuctxPopup
            //
            this.mnuctxPopup.Items.AddRange(new ToolStripItem[] { this.mnuctxCopyMessageList });
            this.mnuctxPopup.Name = "ctxmnuPopup";
            this.mnuctxPopup.Size = new Size(237, 26);
            //
            // mnuctxCopyMessageList
            //
            this.mnuctxCopyMessageList.Image = Properties.Resources.copy;
            this.mnuctxCopyMessageList.ImageTransparentColor = Color.Fuchsia;
            this.mnuctxCopyMessageList.Name = "mnuctxCopyMessageList";
            this.mnuctxCopyMessageList.Size = new Size(236, 22);
            this.mnuctxCopyMessageList.Text = "&Copy message list to clipboard";
            this.mnuctxCopyMessageList.Click += new EventHandler(this.mnuctxCopyMessageList_Click);
            //
            // frmQMessageList
            //
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(368, 168);
            this.Controls.Add(this.xtlMessages);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQMessageList";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Message list";
            this.Closing += new CancelEventHandler(this.frmQMessageList_Closing);
            this.Deactivate += new EventHandler(this.frmQMessageList_Deactivate);
            this.MouseEnter += new EventHandler(this.frmQMessageList_MouseEnter);
            this.MouseLeave += new EventHandler(this.frmQMessageList_MouseLeave);
            ((ISupportInitialize)(this.xtlMessages)).EndInit();
            this.mnuctxPopup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Public methods
        public void RefreshMessages(QFieldDevComponent qfdc)
        {
            RefreshMessages(qfdc, false);
        }

        /// <summary>
        /// Wraps the component in a one-item array, which is the root of the ancestor chain that
        /// TraverseComponents extends; a null component leaves the list either cleared or
        /// unchanged, depending on AppendMessages.
        /// </summary>
        public void RefreshMessages(QFieldDevComponent qfdc, Boolean AppendMessages)
        {
            // Clear existing list and set values to default.
            if (!AppendMessages) Reset();

            // Process component list.
            if (!(qfdc is null))
            {
                // Batches node additions between BeginUnboundLoad and EndUnboundLoad, so the tree
                // updates once after the whole traversal.
                xtlMessages.BeginUnboundLoad();

                //process the qfdc that was passed in
                TraverseComponents(new QFieldDevComponent[] { qfdc });

                xtlMessages.EndUnboundLoad();

            }
        }

        public void RefreshMessages(FieldDevelopmentNetwork[] NetworkList)
        {
            RefreshMessages(NetworkList, false);
        }

        public void RefreshMessages(IEnumerable<QFieldDevComponent> componentList)
        {
            RefreshMessages(componentList, false);
        }

        public void RefreshMessages(IEnumerable<QFieldDevComponent> componentList, Boolean appendMessages)
        {
            // Clear existing list and set values to default.

            if (!appendMessages)
            {
                Reset();
            }

            // Process component list.

            xtlMessages.BeginUnboundLoad();

            // Each top-level component starts a fresh chain, so its own rows carry no parent
            // aliases in brackets.
            foreach (QFieldDevComponent qfdc in componentList)
            {
                //process the qfdc that was passed in
                TraverseComponents(new QFieldDevComponent[] { qfdc });
            }

            xtlMessages.EndUnboundLoad();
        }

        public void RefreshMessages(FieldDevelopmentNetwork[] NetworkList, Boolean AppendMessages)
        {
            // Clear existing list and set values to default.
            if (!AppendMessages) Reset();

            // Process component list.
            if (!(NetworkList is null))
            {
                xtlMessages.BeginUnboundLoad();

                foreach (FieldDevelopmentNetwork fdn in NetworkList)
                {
                    // Components come in the order ComponentsSorted gives, and each one's
                    // subprojects are walked fully before the next sibling, so rows follow that
                    // depth-first order.
                    foreach (QFieldDevComponent fbc in fdn.ComponentsSorted)
                    {
                        //process the qfdc that was passed in
                        TraverseComponents(new QFieldDevComponent[] { fbc });
                    }
                }

                xtlMessages.EndUnboundLoad();
            }
        }

        public void RefreshMessages(ProductionProfile Profile)
        {
            RefreshMessages(Profile, false);
        }

        public void RefreshMessages(ProductionProfile Profile, Boolean AppendMessages)
        {
            // Clear existing list and set values to default.
            if (!AppendMessages) Reset();

            // Rows come only from the profile's own property statuses, with names that start with
            // "Field level"; there is no load batching here, and AddQValues adds nothing for null
            // properties.
            AddQValues(Profile.Properties, "Field level", string.Empty);
        }

        public void RefreshMessages(QFieldDevProject fieldDevProject)
        {
            RefreshMessages(fieldDevProject, false);
        }

        /// <summary>
        /// Profile rows come first, then component rows. Both inner calls pass true, so only the
        /// Reset here decides whether earlier rows stay. The cast to QProject selects the QProject
        /// overload instead of calling this one again.
        /// </summary>
        public void RefreshMessages(QFieldDevProject fieldDevProject, Boolean AppendMessages)
        {
            // A null project clears the list even when AppendMessages is true, leaving the count
            // at 0 and the severity at Information.
            if (fieldDevProject is null)
            {
                Reset();
                return;
            }

            // Clear existing list and set values to default.
            if (!AppendMessages) Reset();

            // Process fdpProfile
            RefreshMessages(fieldDevProject.FieldDevProfile, true);

            // Process component list.
            RefreshMessages(fieldDevProject as QProject, true);
        }

        public void RefreshMessages(QProject project)
        {
            RefreshMessages(project, false);
        }

        /// <summary>
        /// Turns the project's networks into an array and hands it to the network overload with
        /// append set, so clearing happens only here.
        /// </summary>
        public void RefreshMessages(QProject project, Boolean appendMessages)
        {
            // Clear existing list and set values to default.
            if (!appendMessages)
            {
                Reset();
            }

            // Process component list.
            RefreshMessages(project.NetworkList.ToArray(), true);
        }

        /// <summary>
        /// Moves and sizes the form to Area while _SettingArea tells WndProc to let the move
        /// through. The size also becomes the minimum, so the user can enlarge the window but not
        /// shrink it below Area.
        /// </summary>
        public void SetWindowArea(Rectangle Area)
        {
            _SettingArea = true;
            this.MinimumSize = Area.Size;
            this.Location = Area.Location;
            this.Size = Area.Size;
            // Cleared straight away, so later moves, such as a title-bar drag, are blocked again.
            _SettingArea = false;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Returns the list, the count and the severity to their empty state; every refresh that
        /// does not append calls this first.
        /// </summary>
        private void Reset()
        {
            _MessageCount = 0;
            xtlMessages.ClearNodes();
            _MostSevereError = QMessageType.Information;
        }

        //Use recursion to get all messages in the bottom of the heirarchy
        private void TraverseComponents(QFieldDevComponent[] qfdcStack)
        {
            // qfdcStack holds the chain from a top-level component down to the current one, which
            // is the last element; an empty array does nothing.
            Int32 stackLength = qfdcStack.Length;
            if (stackLength > 0)
            {
                QFieldDevComponent qfdc = qfdcStack[stackLength - 1];

                //process the qfdc
                AppendComponentMessagesToList(qfdcStack);

                //then process the subproject
                if (!(qfdc.SubProject is null))
                {
                    // One copy, a slot longer, is shared by all children: each child overwrites
                    // the last slot before the recursive call. This works because
                    // AppendComponentMessagesToList turns the chain into a name string at once,
                    // and deeper calls copy the array again before growing it.
                    QFieldDevComponent[] newstack = new QFieldDevComponent[stackLength + 1];
                    qfdcStack.CopyTo(newstack, 0);


                    foreach (QFieldDevComponent childComponent in ((QProject)qfdc.SubProject).Components)
                    {
                        newstack[stackLength] = childComponent;

                        TraverseComponents(newstack);
                    }
                }

                //then process the decommissioning subproject
                if (!(qfdc.DecommSubProject is null))
                {
                    // Children of the decommissioning subproject are walked after those of the
                    // normal subproject, with the same parent chain.
                    QFieldDevComponent[] newstack = new QFieldDevComponent[stackLength + 1];
                    qfdcStack.CopyTo(newstack, 0);


                    foreach (QFieldDevComponent childComponent in ((QProject)qfdc.DecommSubProject).Components)
                    {
                        newstack[stackLength] = childComponent;

                        TraverseComponents(newstack);
                    }
                }

            }
        }

        //Display the alias including any lineage aliases
        //Displaye all associated messages
        private void AppendComponentMessagesToList(QFieldDevComponent[] qfdcStack)
        {
            Int32 stackLength = qfdcStack.Length;
            if (stackLength > 0)
            {
                //The qfdc at the bottom of the stack
                QFieldDevComponent qfdc = qfdcStack[stackLength - 1];

                //Compile a name from the items in the stack
                string Name = qfdc.Alias;

                // Nested components get their ancestors' aliases in brackets, outermost first and
                // separated by slashes. For a chain with aliases Pipe, Sub and Well the name is
                // "Well (Pipe/Sub)"; a top-level component keeps just its alias.
                if (stackLength > 1)
                {
                    Name = Name + " (";

                    for (Int32 itemInStack = 0; itemInStack < stackLength - 1; itemInStack++)
                    {
                        QFieldDevComponent parent = qfdcStack[itemInStack];
                        if (itemInStack > 0)
                        {
                            Name = Name + "/";
                        }
                        Name = Name + parent.Alias;
                    }

                    Name = Name + ")";
                }

                foreach (QMessageEventArgs eventArgs in qfdc.MessageList)
                {
                    string Description = eventArgs.Text;
                    // The order of the values array matches the Component and Message columns
                    // built in SetListType, and a null parent makes every row a root node.
                    TreeListNode node = xtlMessages.AppendNode(new object[] { Name, Description}, null);
                    Int32 iconIndex = PickIconIndexFromMessageType(eventArgs.Type);
                    node.ImageIndex = iconIndex;
                    node.SelectImageIndex = iconIndex;
                    // A larger enum value replaces the stored severity, so the field ends as the
                    // maximum over all rows since Reset.
                    if (eventArgs.Type > _MostSevereError)
                    {
                        _MostSevereError = eventArgs.Type;
                    }

                    _MessageCount++;
                }

                // A component that is both kinds gets its normal property rows before its
                // decommissioning ones; the decommissioning rows are named with a
                // "decommissioning" suffix.
                if (qfdc is IQTechnicalEngine)
                {
                    AddQValues(((IQTechnicalEngine)qfdc).Properties, Name, string.Empty);
                }

                if (qfdc is IQDecommTechnicalEngine)
                {
                    AddQValues(((IQDecommTechnicalEngine)qfdc).Properties, Name, "decommissioning");
                }
            }
        }

        private void AddQValues(QProperties Properties, string ComponentName, string componentNameSuffix)
        {
            if (Properties != null)
            {
                foreach (QValue qValue in Properties)
                {
                    QValueStatusLevel level = qValue.Status.Level;
                    // Only properties whose status level is not Normal produce a row.
                    if (level != QValueStatusLevel.Normal)
                    {
                        string Description = qValue.Status.Text;
                        // Builds the name from the component name, a space, the suffix, then the
                        // display name, or the internal name when the display name is empty.
                        // Component "Well (Pipe)", suffix "decommissioning" and display name
                        // "Rate" give "Well (Pipe) decommissioning: Rate"; with an empty suffix, a
                        // space stays before the colon.
                        string Name = ComponentName + " " + componentNameSuffix;
                        if (qValue.DisplayName != string.Empty)
                        {
                            Name += ": " + qValue.DisplayName;
                        }
                        else
                        {
                            Name += ": " + qValue.Name;
                        }
                        TreeListNode node = xtlMessages.AppendNode(new object[] { Name, Description}, null);

                        QMessageType messageType;
                        // Maps value status onto message types, so icons and severity tracking
                        // work as they do for component messages; Critical counts as Error and any
                        // other level counts as Information.
                        switch (level)
                        {
                            case QValueStatusLevel.Information:
                                messageType = QMessageType.Information;
                                break;
                            case QValueStatusLevel.Warning:
                                messageType = QMessageType.Warning;
                                break;
                            case QValueStatusLevel.Critical:
                                messageType = QMessageType.Error;
                                break;
                            default:
                                messageType = QMessageType.Information;
                                break;
                        }

                        Int32 iconIndex = PickIconIndexFromMessageType(messageType);
                        node.ImageIndex = iconIndex;
                        node.SelectImageIndex = iconIndex;
                        if (messageType > _MostSevereError)
                        {
                            _MostSevereError = messageType;
                        }

                        _MessageCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the image-list position for a type: Error and Failure share one icon, and
        /// unknown types fall back to the information icon.
        /// </summary>
        private Int32 PickIconIndexFromMessageType(QMessageType MessageType)
        {
            Int32 iconIndex;
            switch (MessageType)
            {
                case QMessageType.Information:
                    iconIndex = 0;
                    break;
                case QMessageType.Question:
                    iconIndex = 1;
                    break;
                case QMessageType.Warning:
                    iconIndex = 2;
                    break;
                case QMessageType.Error:
                case QMessageType.Failure:
                    iconIndex = 3;
                    break;
                default:
                    iconIndex = 0;
                    break;
            }

            return iconIndex;
        }

        private void SetListType(QMessageListType ListType)
        {
            // Only the flat layout is built; any other list type leaves columns and rows as they
            // were. The column names set here are the keys that CopyMessageListToClipboard looks
            // up.
            switch (ListType)
            {
                case QMessageListType.Flat:
                    xtlMessages.BeginUnboundLoad();
                    xtlMessages.Nodes.Clear();
                    xtlMessages.Columns.Clear();

                    TreeListColumn ComponentColumn = xtlMessages.Columns.Add();
                    ComponentColumn.Name = "ComponentName";
                    ComponentColumn.Caption = "Component";
                    DevExpress.XtraTreeList.Columns.TreeListOptionsColumn ComponentColumnOption = ComponentColumn.OptionsColumn;
                    ComponentColumnOption.ReadOnly = true;
                    ComponentColumnOption.FixedWidth = true;
                    ComponentColumnOption.AllowSize = true;
                    ComponentColumn.VisibleIndex = 0;
                    ComponentColumn.Width = 300;

                    TreeListColumn MessageColumn = xtlMessages.Columns.Add();
                    MessageColumn.Name = "Message";
                    MessageColumn.Caption = "Message";
                    MessageColumn.OptionsColumn.ReadOnly = true;
                    MessageColumn.VisibleIndex = 1;

                    xtlMessages.EndUnboundLoad();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Builds one line per root row, numbered from 1, as "[n] Type: component: message". The
        /// type is recovered from the row's icon index, so a Failure row is written as Error. An
        /// empty list leaves the clipboard untouched.
        /// </summary>
        private void CopyMessageListToClipboard()
        {
            string messageListText = string.Empty;
            TreeListColumn ComponentColumn = xtlMessages.Columns["ComponentName"];
            TreeListColumn MessageColumn = xtlMessages.Columns["Message"];
            Int32 messageNum = 0;

            foreach (TreeListNode messageNode in xtlMessages.Nodes)
            {
                messageNum++;
                messageListText += $"[{messageNum.ToString()}] {GetMessageTypeFromIconIndex(messageNode.ImageIndex)}: {messageNode.GetValue(ComponentColumn)}: {messageNode.GetValue(MessageColumn)}{Environment.NewLine}";
            }
            if (messageListText != string.Empty)
            {
                QClipboard.Clear();
                QClipboard.SetText(messageListText);
            }
        }
        #endregion

        #region Public properties
        public Int32 MessageCount
        {
            get { return _MessageCount; }
        }

        public QMessageType MostSevereError
        {
            get { return _MostSevereError; }
        }
        #endregion

        #region Form event handlers
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_WINDOWPOSCHANGING:
                    // Outside SetWindowArea and a user resize, SWP_NOMOVE is ORed into the pending
                    // change so the window keeps its location, and the message is answered here
                    // without reaching the base handler.
                    if (!_SettingArea && !_Resizing)
                    {
                        //create a lightweight version of the WINDOWPOS struct
                        WINDOWPOS pos = new WINDOWPOS();
                        //convert the LParam to this somewhat light structure
                        Marshal.PtrToStructure(m.LParam, pos);
                        //OR the SWP_NOMOVE value to the flags member
                        pos.flags = pos.flags | SWP_NOMOVE;
                        //convert back to a pointer and place back in place
                        Marshal.StructureToPtr(pos, m.LParam, true);
                        m.Result = IntPtr.Zero;
                        return;
                    }
                    break;

                case WM_SYSCOMMAND:
                    // Only a size command sets the flag; a move command leaves moves blocked.
                    if ((m.WParam.ToInt32() & SYSCOMMAND_WPARAM_MASK) == SC_SIZE)
                    {
                        _Resizing = true;
                    }
                    break;

                case WM_EXITSIZEMOVE:
                    // The sizing or moving loop has ended, so moves are blocked again.
                    _Resizing = false;
                    break;
            }

            base.WndProc(ref m);
        }
        #endregion

        #region Control event handlers

        private void tlvwMessages_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the list or the form arms the timer, and entering either one disarms it, so
            // the hide check runs only while the cursor stays outside.
            timCloseDelay.Interval = _TIME_BEFORE_HIDE;
            timCloseDelay.Enabled = true;
        }

        private void timCloseDelay_Tick(object sender, EventArgs e)
        {
            // Offsets the form's bounds by the parent form's location and hides the form when the
            // cursor lies outside the result. The timer stays enabled, so the check repeats each
            // interval until an enter handler or Deactivate stops it.
            Point MousePosition = Cursor.Position;

            Form Parent = (Form)this.ParentForm;

            Rectangle rect = this.Bounds;
            rect.Offset(Parent.Location);

            if (!rect.Contains(MousePosition))
            {
                this.Hide();
            }
        }

        private void tlvwMessages_MouseEnter(object sender, EventArgs e)
        {
            timCloseDelay.Enabled = false;
        }
        private void frmQMessageList_Deactivate(object sender, EventArgs e)
        {
            // Losing activation hides the form at once and stops any pending check.
            timCloseDelay.Enabled = false;
            this.Hide();
        }

        private void frmQMessageList_MouseEnter(object sender, EventArgs e)
        {
            timCloseDelay.Enabled = false;
        }

        private void frmQMessageList_MouseLeave(object sender, EventArgs e)
        {
            timCloseDelay.Interval = _TIME_BEFORE_HIDE;
            timCloseDelay.Enabled = true;
        }

        private void frmQMessageList_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close keeps the form and its rows for the next refresh and show; the
            // form is only hidden.
            e.Cancel = true;
            this.Hide();
        }

        #endregion

        private void xtlMessages_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C copies the whole list, not just the focused row.
            if (e.Control && e.KeyCode == Keys.C)
            {
                CopyMessageListToClipboard();
            }
        }

        private QMessageType GetMessageTypeFromIconIndex(Int32 IconIndex)
        {
            // Reverses PickIconIndexFromMessageType for the copied text: index 3 maps only to
            // Error, and any other unknown index reads as Warning.
            switch (IconIndex)
            {
                case 0:
                    return QMessageType.Information;
                case 1:
                    return QMessageType.Question;
                case 2:
                    return QMessageType.Warning;
                case 3:
                    return QMessageType.Error;
                default:
                    return QMessageType.Warning;
            }
        }

        private void xtlMessages_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Opens the menu at the click point, which MouseEventArgs gives relative to the
                // list.
                mnuctxPopup.Show(xtlMessages, e.Location);
            }
        }

        private void mnuctxCopyMessageList_Click(object sender, EventArgs e)
        {
            CopyMessageListToClipboard();
        }
    }
}
