/*
 * Presents several QValue objects as one value in a Windows Forms user control, and shows their
 * combined status, lock state and user comment as ErrorProvider icons beside a child control that
 * a subclass picks. The nested MultiQValueList wraps the array set through QValueList, checks that
 * all members share one unit category, and answers queries either by combining the members (any
 * null, all valid, highest status, mixed lock) or by reading the first member. RefreshStatus
 * clears the icons from every other child, then chooses which provider carries text on the status
 * control, using tooltip text built from a comment line, a lock hint and a precision line. A
 * context menu passes lock and unlock clicks to virtual hooks, and offers comment insert, edit and
 * delete, which act only when the list holds exactly one value.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using System.Linq;
using RalnoTo.Questor.SharedResources;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Extensions;
using System.Collections.Generic;

#endregion

namespace RalnoTo.Questor.Presentation.QValueControls
{
    /// <summary>
    /// Because ValueChanged is the default event, double-clicking the control in the designer wires
    /// a handler to that event.
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class MultiQValueControl : UserControl
    {
        [Category("QValue"), Description("Occurs when the user causes the value of the control to change.")]
        public event ValueChangedEventHandler ValueChanged;
        /// <summary>
        /// Passes the given control as sender, so a caller may report on behalf of another control;
        /// derived controls call this after a user edit.
        /// </summary>
        protected void RaiseValueChanged(MultiQValueControl QValueCtl)
        {
            // An event with no subscribers is null, so the check avoids a NullReferenceException
            // when nothing is attached.
            if (ValueChanged != null)
                ValueChanged(QValueCtl, EventArgs.Empty);
        }

        [Category("QValue"), Description("Occurs when the user causes the value of the control to become modified (i.e. when state goes from unmodified to modified).")]
        public event ValueModifiedEventHandler ValueModified;
        /// <summary>
        /// Private so that only RaiseValueModified reaches it, which lets ValueModified fire once
        /// per unmodified-to-modified transition.
        /// </summary>
        private void RaiseModified(MultiQValueControl QValueCtl)
        {
            if (ValueModified != null)
                ValueModified(QValueCtl, EventArgs.Empty);
        }

        [Category("QValue"), Description("Occurs when the lock status of the control changes.")]
        public event LockStatusChangedEventHandler LockStatusChanged;
        /// <summary>
        /// Protected so derived controls can announce lock changes; it passes the given control as
        /// sender and does nothing when no handler is attached.
        /// </summary>
        protected void RaiseLockStatusChanged(MultiQValueControl QValueCtl)
        {
            if (LockStatusChanged != null)
                LockStatusChanged(QValueCtl, EventArgs.Empty);
        }

        #region Members
        /// <summary>
        /// These icons are static, so every instance shares one set loaded by the static
        /// constructor; the instance constructor hands them to the matching providers.
        /// </summary>
        protected static readonly Icon _CriticalIcon;
        protected static readonly Icon _WarningIcon;
        protected static readonly Icon _InformationIcon;
        protected static readonly Icon _LockedIcon;
        protected static readonly Icon _CriticalCommentedIcon;
        protected static readonly Icon _WarningCommentedIcon;
        protected static readonly Icon _InformationCommentedIcon;
        protected static readonly Icon _LockedCommentedIcon;
        protected static readonly Icon _PartiallyLockedIcon;
        #endregion

        #region Class constructors
        /// <summary>
        /// Runs once before the first instance is built and loads each icon at 16x16 through
        /// ResourceRetriever.
        /// </summary>
        static MultiQValueControl()
        {
            _CriticalIcon = ResourceRetriever.GetIcon16x16("Critical_32bpp.ico");
            _WarningIcon = ResourceRetriever.GetIcon16x16("Warning_32bpp.ico");
            _InformationIcon = ResourceRetriever.GetIcon16x16("Information_32bpp.ico");
            _LockedIcon = ResourceRetriever.GetIcon16x16("Locked.ico");

            _CriticalCommentedIcon = ResourceRetriever.GetIcon16x16("CriticalCommented.ico");
            _WarningCommentedIcon = ResourceRetriever.GetIcon16x16("WarningCommented.ico");
            _InformationCommentedIcon = ResourceRetriever.GetIcon16x16("InformationCommented.ico");
            _LockedCommentedIcon = ResourceRetriever.GetIcon16x16("LockedCommented.ico");

            _PartiallyLockedIcon = ResourceRetriever.GetIcon16x16("PartiallyLocked.ico");            
        }
        #endregion

        #region Class methods
        #endregion

        #region Instance attributes
        /// <summary>
        /// A non-empty message makes RefreshStatus show a critical icon with this text, in place of
        /// the list's own status; an empty string means no parse error.
        /// </summary>
        protected string _ParseError = string.Empty;


        /// <summary>
        /// Extends QValueList with queries across all members, which are held in the inherited
        /// _List; many of its properties read only member 0.
        /// </summary>
        protected class MultiQValueList : QValueList
        {
            /// <summary>
            /// Relays a status change from any member and puts that member in the event args, so a
            /// listener learns which value changed.
            /// </summary>
            public event MultiQValueControlStatusChangedEventHandler StatusChanged;
            private void RaiseStatusChanged(QValue qval)
            {
                if (StatusChanged != null)
                    StatusChanged(this, new MultiQValueControlEventArgs(qval));
            }


            #region Constructors
            /// <summary>
            /// A null or empty array goes to the base without checks, and no handlers are attached
            /// in that case.
            /// </summary>
            public MultiQValueList(QValue[] QValArray)
                : base(QValArray)
            {
                if (QValArray != null)
                {
                    if (QValArray.Length > 0)
                    {
                        // The first value's unit category is the reference; only categories are
                        // compared, so members can hold different units of that category.
                        QUnitCategoryID qunc = QValArray[0].QUnitCategory.ID;
                        QUnitID qun = QValArray[0].QUnit.ID;

                        foreach (QValue qval in QValArray)
                        {
                            // A mismatch throws ArgumentException; member 0 is compared with
                            // itself and always passes.
                            if (qunc != qval.QUnitCategory.ID)
                                throw new ArgumentException("QValues are not all of same unit category.");
                            // Subscribing each member lets its status change reach StatusChanged
                            // through qval_StatusChanged.
                            qval.StatusChanged += new StatusChangedEventHandler(qval_StatusChanged);
                        }
                    }
                }

            }
            #endregion

            #region Methods

            #region Public
            /// <summary>
            /// True when at least one member is null, and also true for an empty list; for example
            /// [5, null] gives true.
            /// </summary>
            public bool AreAnyNull
            {
                get
                {
                    bool anyNull = false;
                    if (_List.Count > 0)
                    {
                        foreach (QValue qval in _List)
                        {
                            if (qval.IsNull)
                            {
                                anyNull = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        anyNull = true;
                    }
                    return anyNull;
                }
            }

            #region Delegate members
            /// <summary>
            /// These members return the first value's answer and do not consult the rest.
            /// </summary>
            public QValueEnumOptionList EnumOptions
            {
                get { return _List[0].EnumOptions; }
            }
            public bool IsBoolean
            {
                get { return _List[0].IsBoolean; }
            }
            /// <summary>
            /// True only when every member is null, and true for an empty list; unlike AreAnyNull,
            /// [5, null] gives false here.
            /// </summary>
            public bool IsNull
            {
                get
                {
                    bool isNull = true;
                    foreach (QValue qval in _List)
                    {
                        if (!qval.IsNull)
                        {
                            isNull = false;
                            break;
                        }
                    }
                    return isNull;
                }
            }
            public bool IsInteger
            {
                get { return _List[0].IsInteger; }
            }
            public bool IsEnum
            {
                get { return _List[0].IsEnum; }
            }
            public bool IsReal
            {
                get { return _List[0].IsReal; }
            }
            public bool IsText
            {
                get { return _List[0].IsText; }
            }
            /// <summary>
            /// Stops at the first invalid member; an empty list counts as valid.
            /// </summary>
            public bool IsValid
            {
                get
                {
                    bool isValid = true;
                    foreach (QValue qval in this)
                    {
                        if (!qval.IsValid)
                        {
                            isValid = false;
                            break;
                        }
                    }
                    return isValid;
                }
            }
            /// <summary>
            /// Each member is compared with member 0; any disagreement gives PartiallyLocked. For
            /// example [locked, locked, unlocked] gives Locked at first, then PartiallyLocked at
            /// index 2. A null or empty list gives Unlocked.
            /// </summary>
            public MultiLockStatus LockStatus
            {
                get
                {
                    MultiLockStatus ls = MultiLockStatus.Unlocked;
                    if (_List != null && _List.Count > 0)
                    {
                        bool first;
                        first = _List[0].IsLocked;
                        if (first)
                        {
                            ls = MultiLockStatus.Locked;
                        }
                        else
                        {
                            ls = MultiLockStatus.Unlocked;
                        }
                        for (int i = 1, C = _List.Count; i < C; i++)
                        {
                            bool cur = _List[i].IsLocked;
                            if (first != cur)
                            {
                                ls = MultiLockStatus.PartiallyLocked;
                                break;
                            }
                        }
                    }
                    return ls;
                }
                set
                {
                    // Only Locked locks: both Unlocked and PartiallyLocked unlock every member.
                    bool islocked = (value == MultiLockStatus.Locked);
                    foreach (QValue qval in _List)
                    {
                        qval.IsLocked = islocked;
                    }
                }
            }
            /// <summary>
            /// The status with the highest level wins. On a tie the first value reaching that level
            /// supplies the text, because the comparison is strict. For example, levels
            /// Warning("a"), Critical("b"), Critical("c") give Critical with text "b". If all are
            /// Normal, the level is Normal and the text is empty.
            /// </summary>
            public QValueStatus Status
            {
                get
                {
                    // QValueStatus is a struct, so its fields can be filled in directly on the
                    // local without new.
                    QValueStatus qvs;

                    QValueStatusLevel qvslMax = QValueStatusLevel.Normal;
                    string text = string.Empty;
                    foreach (QValue qval in _List)
                    {
                        QValueStatusLevel cur = qval.Status.Level;
                        if (cur != QValueStatusLevel.Normal && cur > qvslMax)
                        {
                            text = qval.Status.Text;
                            qvslMax = cur;
                        }
                    }
                    qvs.Level = qvslMax;
                    qvs.Text = text;
                    return qvs;
                }
            }
            public QUnitCategory UnitCategory
            {
                get { return _List[0].QUnitCategory; }
            }
            public QUnit Unit
            {
                get { return _List[0].QUnit; }
            }
            
            public bool AreValuesDifferent()
            {
                return this.AreValuesDifferent(null);
            }
            /// <summary>
            /// Finds the first non-null member, then compares it with each later member and stops
            /// at the first mismatch. For example [null, 3, 3, 4] picks the 3 at index 1, matches
            /// index 2, then differs at index 3 and returns true. With every member null the search
            /// ends on the last member, so nothing is compared and the result is false.
            /// </summary>
            public bool AreValuesDifferent(QPrecision qprc)
            {
                bool retVal = false;
                QValue first = null;
                int i = 0;
                do
                {
                    first = _List[i];
                    if (!first.IsNull)
                        break;
                    i++;
                }
                while (i < _List.Count);
                // Steps past the reference member so it is not compared with itself; nulls before
                // it were skipped, but nulls after it are compared.
                i++;
                while (i < _List.Count)
                {
                    QValue cur = _List[i];
                    bool equals;
                    // A null precision uses plain Equals(object); otherwise the QPrecision
                    // overload decides equality.
                    if (qprc == null)
                        equals = first.Equals((object)cur);
                    else
                        equals = first.Equals((object)cur, qprc);
                    if (!equals)
                    {
                        retVal = true;
                        break;
                    }
                    i++;
                }
                return retVal;
            }

            /// <summary>Changes the QUnit being used.</summary>
            /// <param name="qunid">The new QUnit to use.</param>
            public new void ChangeUnit(QUnitID qunid)
            {
                // Converts each member to the given unit one at a time.
                foreach (QValue val in _List)
                {
                    val.ChangeUnit(qunid);
                }
            }

            /// <summary>Sets the value, and always applies the change even if the value is identical.</summary>
            /// <param name="Value">The value ot set to the QValue.</param>
            public void ForceParse(bool Value)
            {
                // Every member is tried even after one fails. Only the last exception is kept and
                // rethrown after the loop, and members that parsed keep their new value.
                Exception parseEx = null;
                foreach (QValue qvalue in _List)
                {
                    try
                    {
                        qvalue.ForceParse(Value);
                    }
                    catch (Exception ex)
                    {
                        parseEx = ex;
                    }
                }
                if (parseEx != null)
                    throw parseEx;
            }

            /// <summary>Sets the value.</summary>
            /// <param name="Value">The value ot set to the QValue.</param>
            public void ForceParse(int Value)
            {
                // Same collect-then-rethrow pattern as the bool overload: a failing member does
                // not stop the rest.
                Exception parseEx = null;
                foreach (QValue qvalue in _List)
                {
                    try
                    {
                        qvalue.ForceParse(Value);
                    }
                    catch (Exception ex)
                    {
                        parseEx = ex;
                    }
                }
                if (parseEx != null)
                    throw parseEx;
            }

            /// <summary>Parses a string as a value of the specified unit and sets this QValue to the corresponding native value.</summary>
            /// <param name="Value">The value to be set to the QValue.</param>
            /// <param name="Unit">The unit of the QValue.</param>
            public void ForceParse(string Value, QUnitID Unit)
            {
                Exception parseEx = null;
                foreach (QValue qvalue in _List)
                {
                    try
                    {
                        // When a member's unit differs from the given one, the string is read as a
                        // number in the current culture and passed with the unit for conversion,
                        // so under a comma-decimal culture "1,5" becomes 1.5. A member already in
                        // that unit parses the raw string itself.
                        if (qvalue.QUnit.ID != Unit)
                        {
                            double val = double.Parse(Value, CultureInfo.CurrentCulture);
                            qvalue.ForceParse(val, Unit);
                        }
                        else
                            qvalue.ForceParse(Value);
                    }
                    catch (Exception ex)
                    {
                        parseEx = ex;
                    }
                }
                if (parseEx != null)
                    throw parseEx;
            }
            #region ToXXXX delegates
            /// <summary>
            /// Returns false when the members differ, otherwise the first member's value.
            /// </summary>
            public bool ToBoolean()
            {
                bool val = false;
                if (!this.AreValuesDifferent())
                    val = _List[0].ToBoolean();
                return val;
            }
            /// <summary>
            /// Returns 0 when the members differ, otherwise the first member's value.
            /// </summary>
            public int ToInt()
            {
                int val = 0;
                if (!this.AreValuesDifferent())
                    val = _List[0].ToInt();
                return val;
            }
            /// <summary>
            /// Empty unless the list is real-valued and equal at the given precision. Otherwise
            /// member 0 is converted at that precision into member 0's own unit and formatted with
            /// double.ToString in the current culture.
            /// </summary>
            public string ToString(QPrecision qprc)
            {
                string val = string.Empty;
                if (this.IsReal && !this.AreValuesDifferent(qprc))
                {
                    double dval = _List[0].ToDouble(qprc, this.Unit.ID);
                    val = dval.ToString();
                }
                return val;
            }
            #endregion
            /// <summary>
            /// Lets every member refresh its own validity and status.
            /// </summary>
            public void Validate()
            {
                foreach (QValue qvalue in _List)
                {
                    qvalue.Validate();
                }
            }
            /// <summary>
            /// Empty when the members differ, so a mixed selection shows blank text; otherwise the
            /// first member's text.
            /// </summary>
            public override string ToString()
            {
                string s = String.Empty;
                if (!AreValuesDifferent())
                {
                    s = _List[0].ToString();
                }
                return s;
            }
            #endregion

            #endregion

            #region Private
            /// <summary>
            /// The sender is cast with as, so a sender that is not a QValue arrives as null in the
            /// event args.
            /// </summary>
            private void qval_StatusChanged(object sender, EventArgs e)
            {
                RaiseStatusChanged(sender as QValue);
            }
            #endregion

            #endregion
        }

        /// <summary>
        /// Signature for MultiQValueList.StatusChanged, whose args name the member that changed.
        /// </summary>
        protected delegate void MultiQValueControlStatusChangedEventHandler(object sender, MultiQValueControlEventArgs e);
        /// <summary>
        /// Carries the single member whose status changed, read-only after construction.
        /// </summary>
        protected class MultiQValueControlEventArgs : EventArgs
        {
            private QValue _QValue;

            public MultiQValueControlEventArgs(QValue qval)
                : base()
            {
                _QValue = qval;
            }


            public QValue QValue
            {
                get { return _QValue; }
            }

        }

        /// <summary>
        /// Null until QValueList is set. LockStatus, DisplayedAsNull, QValueListIsNull and
        /// ValidateQValues check for null, but IsValid, Status, SingleValue and AreValuesDifferent
        /// do not, so set the list before using those.
        /// </summary>
        protected MultiQValueList _QValueList;
        /// <summary>
        /// Set by RaiseValueModified and cleared by ResetModified; it ensures ValueModified fires
        /// only on the transition to modified.
        /// </summary>
        private bool _Modified;
        /// <summary>
        /// Holds the enabled state requested by callers, kept apart from base.Enabled, which
        /// RefreshEnabling may force to false.
        /// </summary>
        private bool _Enabled;
        #endregion

        #region Instance constructors
        /// <summary>
        /// Protected, so only derived controls construct it. _Enabled starts from base.Enabled so
        /// both agree until a value is shown.
        /// </summary>
        protected MultiQValueControl()
        {
            InitializeComponent();

            // Associating icons with components.
            eprInformation.Icon = _InformationIcon;
            eprWarning.Icon = _WarningIcon;
            eprCritical.Icon = _CriticalIcon;
            eprLocked.Icon = _LockedIcon;

            eprCriticalCommented.Icon = _CriticalCommentedIcon;
            eprWarningCommented.Icon = _WarningCommentedIcon;
            eprInformationCommented.Icon = _InformationCommentedIcon;
            eprLockedCommented.Icon = _LockedCommentedIcon;

            eprPartiallyLocked.Icon = _PartiallyLockedIcon;
            _Enabled = base.Enabled;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Every provider uses this control as its container, and the locked-type providers never
        /// blink. ctxMain is not attached as the control's context menu; it appears only through
        /// ShowContextMenu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.eprLocked = new System.Windows.Forms.ErrorProvider(this.components);
            this.eprWarning = new System.Windows.Forms.ErrorProvider(this.components);
            this.eprCritical = new System.Windows.Forms.ErrorProvider(this.components);
            this.eprInformation = new System.Windows.Forms.ErrorProvider(this.components);
            this.eprPartiallyLocked = new System.Windows.Forms.ErrorProvider(this.components);
            this.eprLockedCommented = new System.Windows.Forms.ErrorProvider(this.components);
            this.ctxMain = new System.Windows.Forms.ContextMenu();
            this.ctxLock = new System.Windows.Forms.MenuItem();
            this.ctxUnlock = new System.Windows.Forms.MenuItem();
            this.ctxInsertComment = new System.Windows.Forms.MenuItem();
            this.ctxEditComment = new System.Windows.Forms.MenuItem();
            this.ctxDeleteComment = new System.Windows.Forms.MenuItem();
            this.eprInformationCommented = new System.Windows.Forms.ErrorProvider(this.components);
            this.eprWarningCommented = new System.Windows.Forms.ErrorProvider(this.components);
            this.eprCriticalCommented = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.eprLocked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprCritical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprPartiallyLocked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprLockedCommented)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprInformationCommented)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprWarningCommented)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprCriticalCommented)).BeginInit();
            this.SuspendLayout();
            // 
            // eprLocked
            // 
            this.eprLocked.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.eprLocked.ContainerControl = this;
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
            // eprPartiallyLocked
            // 
            this.eprPartiallyLocked.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.eprPartiallyLocked.ContainerControl = this;
            // 
            // eprLockedCommented
            // 
            this.eprLockedCommented.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.eprLockedCommented.ContainerControl = this;
            // 
            // ctxMain
            // 
            this.ctxMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ctxLock,
            this.ctxUnlock,
            this.ctxInsertComment,
            this.ctxEditComment,
            this.ctxDeleteComment});
            this.ctxMain.Popup += new System.EventHandler(this.ctxMain_Popup);
            // 
            // ctxLock
            // 
            this.ctxLock.Index = 0;
            this.ctxLock.Text = "Lock";
            this.ctxLock.Click += new System.EventHandler(this.ctxLock_Click);
            // 
            // ctxUnlock
            // 
            this.ctxUnlock.Index = 1;
            this.ctxUnlock.Text = "Unlock";
            this.ctxUnlock.Click += new System.EventHandler(this.ctxUnlock_Click);
            // 
            // ctxInsertComment
            // 
            this.ctxInsertComment.Index = 2;
            this.ctxInsertComment.Text = "Insert comment";
            this.ctxInsertComment.Click += new System.EventHandler(this.ctxInsertComment_Click);
            // 
            // ctxEditComment
            // 
            this.ctxEditComment.Index = 3;
            this.ctxEditComment.Text = "Edit comment";
            this.ctxEditComment.Click += new System.EventHandler(this.ctxEditComment_Click);
            // 
            // ctxDeleteComment
            // 
            this.ctxDeleteComment.Index = 4;
            this.ctxDeleteComment.Text = "Delete comment";
            this.ctxDeleteComment.Click += new System.EventHandler(this.ctxDeleteComment_Click);
            // 
            // eprInformationCommented
            // 
            this.eprInformationCommented.ContainerControl = this;
            // 
            // eprWarningCommented
            // 
            this.eprWarningCommented.ContainerControl = this;
            // 
            // eprCriticalCommented
            // 
            this.eprCriticalCommented.ContainerControl = this;
            // 
            // MultiQValueControl
            // 
            this.Name = "MultiQValueControl";
            this.Size = new System.Drawing.Size(276, 32);
            ((System.ComponentModel.ISupportInitialize)(this.eprLocked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprCritical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprPartiallyLocked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprLockedCommented)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprInformationCommented)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprWarningCommented)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprCriticalCommented)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// One ErrorProvider per icon, since a provider holds a single icon; RefreshStatus shows a
        /// state by giving its provider the text.
        /// </summary>
        private System.Windows.Forms.ErrorProvider eprLocked;
        private System.Windows.Forms.ErrorProvider eprWarning;
        private System.Windows.Forms.ErrorProvider eprCritical;
        private System.Windows.Forms.ErrorProvider eprInformation;
        private System.Windows.Forms.ErrorProvider eprPartiallyLocked;
        private System.Windows.Forms.ErrorProvider eprLockedCommented;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenu ctxMain;
        private System.Windows.Forms.MenuItem ctxLock;
        private System.Windows.Forms.MenuItem ctxUnlock;
        private System.Windows.Forms.MenuItem ctxInsertComment;
        private System.Windows.Forms.MenuItem ctxDeleteComment;
        private System.Windows.Forms.MenuItem ctxEditComment;
        private System.Windows.Forms.ErrorProvider eprInformationCommented;
        private System.Windows.Forms.ErrorProvider eprWarningCommented;
        private System.Windows.Forms.ErrorProvider eprCriticalCommented;
		#endregion

		#region Instance methods
		#region Private
        /// <summary>
        /// Locked gives the unlock hint and PartiallyLocked the lock/unlock hint; Unlocked, an
        /// unset list or an all-null list give an empty string.
        /// </summary>
        private string GetTooltipLockText()
        {
            string tooltipLockText = string.Empty;
            if (!QValueListIsNull())
            {
                switch (_QValueList.LockStatus)
                {
                    case MultiLockStatus.Locked:
                        tooltipLockText = "Right click value to unlock";
                        break;
                    case MultiLockStatus.PartiallyLocked:
                        tooltipLockText = "Right click value to lock / unlock";
                        break;
                }
            }
            return tooltipLockText;
        }
        /// <summary>
        /// With zero or several values SingleValue is null, so the cast yields null and the comment
        /// line is empty.
        /// </summary>
        private string GetTooltipUserCommentText()
        {
            return ((IUserComment)SingleValue)?.UserComment?.ToString() ?? "";
        }
        /// <summary>
        /// Opens the dialog with empty text; only OK stores a new comment on the single value and
        /// refreshes the icons, while cancel changes nothing.
        /// </summary>
        private void InsertComment()
        {
            frmUserComment.Output dialogResult = frmUserComment.Show(this, string.Empty);
            if (dialogResult.Result == System.Windows.Forms.DialogResult.OK)
            {
                ((IUserComment)SingleValue).UserComment = new UserComment(dialogResult.Comment);
                RefreshTooltip();
            }
        }
        /// <summary>
        /// Does nothing unless there is exactly one value that implements IUserComment; the dialog
        /// opens with the current comment text.
        /// </summary>
        private void EditComment()
        {
            IUserComment singleUserCommentValue = this.SingleValue as IUserComment;
            if (singleUserCommentValue != null)
            {
                frmUserComment.Output dialogResult = frmUserComment.Show(this, singleUserCommentValue.UserComment.CommentText);
                if (dialogResult.Result == System.Windows.Forms.DialogResult.OK)
                {
                    singleUserCommentValue.UserComment = new UserComment(dialogResult.Comment);
                    RefreshTooltip();
                }
            }
        }
        /// <summary>
        /// Clearing the comment and refreshing switches the icon back from its commented variant to
        /// the plain one.
        /// </summary>
        private void DeleteComment()
        {
            ((IUserComment)(SingleValue)).UserComment = null;
            RefreshTooltip();
        }
        #endregion

        #region Protected
        /// <summary>
        /// Fires ValueModified only on the first change since the last ResetModified: three edits
        /// raise one event, and the next edit after ResetModified raises another.
        /// </summary>
        protected void RaiseValueModified(MultiQValueControl QValueCtl)
        {
            if (!_Modified)
            {
                _Modified = true;
                RaiseModified(QValueCtl);
            }
        }

        /// <summary>
        /// No-op here, for derived controls to recolour themselves.
        /// </summary>
        protected virtual void SetControlColor()
        {
            return;
        }

        /// <summary>
        /// Lines are combined in this order with the AppendLine extension: comment, lock hint, then
        /// precision text.
        /// </summary>
        protected string GetTooltipText()
        {
            string Line1 = GetTooltipUserCommentText();
            string Line2 = GetTooltipLockText();
            string Line3 = GetTooltipPrecisionText();
            string tooltipText = string.Empty;
            tooltipText = Line1.AppendLine(Line2).AppendLine(Line3);

            return tooltipText;
        }
        /// <summary>
        /// Status icons are rebuilt first, then derived controls get the hook to update their own
        /// tooltips.
        /// </summary>
        protected void RefreshTooltip()
        {
            this.RefreshStatus();
            this.OnRefreshTooltip(EventArgs.Empty);
        }
        /// <summary>
        /// No menu appears while the control is displayed as null, that is with no list or with any
        /// null member.
        /// </summary>
        protected void ShowContextMenu(Control control, Point position)
        {
            if (!this.DisplayedAsNull)
                this.ctxMain.Show(control, position);
        }
        #endregion

        #region Public
        /// <summary>
        /// True when the list is unset or every member is null. This differs from DisplayedAsNull,
        /// which is true when any member is null: [5, null] gives false here but true there.
        /// </summary>
        public bool QValueListIsNull()
        {
            bool isNull = true;
            if (_QValueList != null)
            {
                if (!_QValueList.IsNull)
                {
                    isNull = false;
                }
            }
            return isNull;
        }

        /// <summary>
        /// Both overloads forward to the list and need QValueList to have been set.
        /// </summary>
        public bool AreValuesDifferent()
        {
            return _QValueList.AreValuesDifferent();
        }
        public bool AreValuesDifferent(QPrecision qprc)
        {
            return _QValueList.AreValuesDifferent(qprc);
        }
        public void RefreshStatus()
        {
            // A null result from the base GetControlForStatusIcon means every child is only
            // cleared and no icon is shown.
            Control statusDisplay = this.GetControlForStatusIcon();
            //First clear off all tool tips and icons from all controls except statusDisplay.
            // A copy of the children is walked: under Mono an ErrorProvider adds its icon windows
            // to this control's children as messages are set, and those windows are skipped.
            Control[] children = new Control[this.Controls.Count];
            this.Controls.CopyTo(children, 0);
            foreach (Control ctl in children)
            {
                // Clearing every provider on every other child keeps icons from lingering on any
                // control but the current status control.
                if (ctl != statusDisplay && ctl.GetType().DeclaringType != typeof(ErrorProvider))
                {
                    this.eprInformation.SetError(ctl, string.Empty);
                    this.eprWarning.SetError(ctl, string.Empty);
                    this.eprCritical.SetError(ctl, string.Empty);
                    this.eprLocked.SetError(ctl, string.Empty);

                    this.eprCriticalCommented.SetError(ctl, string.Empty);
                    this.eprWarningCommented.SetError(ctl, string.Empty);
                    this.eprInformationCommented.SetError(ctl, string.Empty);
                    this.eprLockedCommented.SetError(ctl, string.Empty);
                    this.eprPartiallyLocked.SetError(ctl, string.Empty);
                }
            }

            if (statusDisplay != null)
            {
                //Associating icons with components.
                this.eprInformation.SetIconAlignment(statusDisplay, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                this.eprWarning.SetIconAlignment(statusDisplay, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                this.eprCritical.SetIconAlignment(statusDisplay, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                this.eprLocked.SetIconAlignment(statusDisplay, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);

                this.eprCriticalCommented.SetIconAlignment(statusDisplay, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                this.eprWarningCommented.SetIconAlignment(statusDisplay, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                this.eprInformationCommented.SetIconAlignment(statusDisplay, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                this.eprLockedCommented.SetIconAlignment(statusDisplay, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                this.eprPartiallyLocked.SetIconAlignment(statusDisplay, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);

                // With any null member or no list, all icons are cleared and the value-dependent
                // states below are skipped.
                if (this.DisplayedAsNull)
                {
                    this.eprInformation.SetError(statusDisplay, string.Empty);
                    this.eprWarning.SetError(statusDisplay, string.Empty);
                    this.eprLocked.SetError(statusDisplay, string.Empty);

                    this.eprCriticalCommented.SetError(statusDisplay, string.Empty);
                    this.eprWarningCommented.SetError(statusDisplay, string.Empty);
                    this.eprInformationCommented.SetError(statusDisplay, string.Empty);
                    this.eprLockedCommented.SetError(statusDisplay, string.Empty);
                    this.eprPartiallyLocked.SetError(statusDisplay, string.Empty);

                    this.eprCritical.SetError(statusDisplay, string.Empty);
                    return;
                }

                // With several values qval and userCommentvalue are null, so the branches below
                // fall back to the plain, uncommented icons.
                QValue qval = SingleValue;
                IUserComment userCommentvalue = qval as IUserComment;
                // A parse error takes priority over the list status and is shown as a critical
                // icon carrying the error message, commented when the single value has a comment.
                if (_ParseError != string.Empty)
                {
                    this.eprInformation.SetError(statusDisplay, string.Empty);
                    this.eprWarning.SetError(statusDisplay, string.Empty);
                    this.eprLocked.SetError(statusDisplay, string.Empty);

                    this.eprWarningCommented.SetError(statusDisplay, string.Empty);
                    this.eprInformationCommented.SetError(statusDisplay, string.Empty);
                    this.eprLockedCommented.SetError(statusDisplay, string.Empty);
                    this.eprPartiallyLocked.SetError(statusDisplay, string.Empty);

                    if (userCommentvalue?.UserComment == null)
                        this.eprCritical.SetError(statusDisplay, _ParseError);
                    else
                        this.eprCriticalCommented.SetError(statusDisplay, _ParseError);
                    return;
                }
                // Without a parse error the highest member status decides: Normal shows the lock
                // state, while the other levels show the status text and clear the lock icons, so
                // status wins over lock.
                QValueStatus qvs = this._QValueList.Status;
                switch (qvs.Level)
                {
                    case QValueStatusLevel.Normal:
                        this.eprInformation.SetError(statusDisplay, string.Empty);
                        this.eprWarning.SetError(statusDisplay, string.Empty);
                        this.eprCritical.SetError(statusDisplay, string.Empty);

                        this.eprCriticalCommented.SetError(statusDisplay, string.Empty);
						this.eprWarningCommented.SetError(statusDisplay, string.Empty);
						this.eprInformationCommented.SetError(statusDisplay, string.Empty);

                        switch (this._QValueList.LockStatus)
                        {
                            case MultiLockStatus.Locked:
                                // A null qval means several values are shown, so the plain locked
                                // icon carries the tooltip.
                                if (qval != null)
                                {
                                    if (userCommentvalue?.UserComment == null)
                                    {
                                        this.eprLocked.SetError(statusDisplay, this.GetTooltipText());
                                        this.eprLockedCommented.SetError(statusDisplay, string.Empty);
                                    }
									else
									{
										this.eprLocked.SetError(statusDisplay, string.Empty);
                                        this.eprLockedCommented.SetError(statusDisplay, this.GetTooltipText());
                                    }
								}
                                else
                                {
                                    this.eprLocked.SetError(statusDisplay, this.GetTooltipText());
                                    this.eprLockedCommented.SetError(statusDisplay, string.Empty);
                                }
                                this.eprPartiallyLocked.SetError(statusDisplay, string.Empty);
                                break;
                            case MultiLockStatus.Unlocked:
                                this.eprLocked.SetError(statusDisplay, string.Empty);
								this.eprLockedCommented.SetError(statusDisplay, string.Empty);
								this.eprPartiallyLocked.SetError(statusDisplay, string.Empty);
                                break;
                            // Mixed lock shows the partially-locked icon with the full tooltip
                            // text.
                            case MultiLockStatus.PartiallyLocked:
                                this.eprLocked.SetError(statusDisplay, string.Empty);
                                this.eprLockedCommented.SetError(statusDisplay, string.Empty);
                                this.eprPartiallyLocked.SetError(statusDisplay, GetTooltipText());
                                break;
                        }

                        break;
                    // For Information, Warning and Critical the icon carries the status text from
                    // the list, not GetTooltipText.
                    case QValueStatusLevel.Information:
                        this.eprWarning.SetError(statusDisplay, string.Empty);
                        this.eprCritical.SetError(statusDisplay, string.Empty);
                        this.eprLocked.SetError(statusDisplay, string.Empty);

						this.eprCriticalCommented.SetError(statusDisplay, string.Empty);
						this.eprWarningCommented.SetError(statusDisplay, string.Empty);
						this.eprLockedCommented.SetError(statusDisplay, string.Empty);
						this.eprPartiallyLocked.SetError(statusDisplay, string.Empty);

                        if (userCommentvalue?.UserComment == null)
                            this.eprInformation.SetError(statusDisplay, qvs.Text);
                        else
                            this.eprInformationCommented.SetError(statusDisplay, qvs.Text);
                        break;
                    case QValueStatusLevel.Warning:
                        this.eprInformation.SetError(statusDisplay, string.Empty);
                        this.eprCritical.SetError(statusDisplay, string.Empty);
                        this.eprLocked.SetError(statusDisplay, string.Empty);

						this.eprCriticalCommented.SetError(statusDisplay, string.Empty);
						this.eprInformationCommented.SetError(statusDisplay, string.Empty);
                        this.eprLockedCommented.SetError(statusDisplay, string.Empty);
						this.eprPartiallyLocked.SetError(statusDisplay, string.Empty);

                        if (userCommentvalue?.UserComment == null)
                            this.eprWarning.SetError(statusDisplay, qvs.Text);
                        else
                            this.eprWarningCommented.SetError(statusDisplay, qvs.Text);
                        break;
                    case QValueStatusLevel.Critical:
                        this.eprInformation.SetError(statusDisplay, string.Empty);
                        this.eprWarning.SetError(statusDisplay, string.Empty);
                        this.eprLocked.SetError(statusDisplay, string.Empty);

						this.eprWarningCommented.SetError(statusDisplay, string.Empty);
						this.eprInformationCommented.SetError(statusDisplay, string.Empty);
						this.eprLockedCommented.SetError(statusDisplay, string.Empty);
						this.eprPartiallyLocked.SetError(statusDisplay, string.Empty);

					    if (userCommentvalue?.UserComment == null)
						    this.eprCritical.SetError(statusDisplay, qvs.Text);
						else
							this.eprCriticalCommented.SetError(statusDisplay, qvs.Text);
						break;
				}
            }
        }
        /// <summary>
        /// Clears the flag so the next RaiseValueModified raises ValueModified again.
        /// </summary>
        public virtual void ResetModified()
        {
            _Modified = false;
        }
        /// <summary>
        /// Writes a new line, the first value's name and '=', then each non-null value's diagnostic
        /// text joined by ", ". For example two values named X giving "1" and "2" yield newline +
        /// "X=1, 2".
        /// </summary>
        public virtual string GetDiagnosticText()
        {
            string sText = string.Empty;
            bool First = true; 

            if (this.QValueList.Length > 0)
            {
                QValue qval = this.QValueList[0];
                sText += (Environment.NewLine + qval.Name + "=");

                foreach (QValue val in this.QValueList)
                {
                    if (val != null)
                    {
                        if (!First)
                        {
                            sText += ", ";
                        }

                        sText += val.GetDiagnosticValue();
                    }
                    First = false;
                }
            }
            return sText;
        }
        #endregion

        #region Abstract members
        /// <summary>
        /// Returns null here, which leaves no icon shown; derived controls return the child that
        /// should carry the status icons.
        /// </summary>
        protected virtual Control GetControlForStatusIcon()
        {
            return null;
        }
        #endregion

        #region Virtual members
        /// <summary>
        /// The base control is disabled whenever the value is displayed as null, even if Enabled
        /// was set true. The Enabled getter still reports the requested value.
        /// </summary>
        protected virtual void RefreshEnabling()
        {
            if (DisplayedAsNull || !_Enabled)
                base.Enabled = false;
            else
                base.Enabled = true;
        }
        /// <summary>
        /// No-op here, for derived controls to copy the values into their editors.
        /// </summary>
        public virtual void RefreshValue()
        {
            return;
        }
        /// <summary>
        /// Does nothing when the list is unset; otherwise each member validates itself.
        /// </summary>
        public virtual void ValidateQValues()
        {
            if (this._QValueList != null)
                this._QValueList.Validate();
        }
        /// <summary>
        /// Empty here, so the third tooltip line is blank unless a derived control supplies text.
        /// </summary>
        protected virtual string GetTooltipPrecisionText()
        {
            return string.Empty;
        }
        /// <summary>
        /// No-op hook called at the end of RefreshTooltip.
        /// </summary>
        protected virtual void OnRefreshTooltip(EventArgs e)
        {
            return;
        }
        /// <summary>
        /// The Lock and Unlock menu items only call these hooks, so this class itself changes no
        /// lock state on a click.
        /// </summary>
        protected virtual void OnLockMenu_Clicked()
        {
            return;
        }
        protected virtual void OnUnlockMenu_Clicked()
        {
            return;
        }
        #endregion
        #endregion

        #region Instance properties
        /// <summary>
        /// Hides Control.Enabled with new rather than overriding it, so code holding a plain
        /// Control reference still reads base.Enabled. Setting it reruns RefreshEnabling.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                // Use new keyword to hide the control's Enabled property and provide a replacement.
                _Enabled = value;
                RefreshEnabling();
            }
        }

        /// <summary>
        /// Reports the flag set by RaiseValueModified until ResetModified clears it.
        /// </summary>
        [Browsable(false)]
        public bool IsModified
        {
            get
            {
                return _Modified;
            }
        }
        [Browsable(false)]
        public virtual bool IsValid
        {
            get
            {
                return this._QValueList.IsValid;
            }
        }

        /// <summary>
        /// Returns Unlocked and ignores sets when no list exists. Setting it neither raises
        /// LockStatusChanged nor refreshes the icons.
        /// </summary>
        [Browsable(false), DefaultValue(MultiLockStatus.Unlocked)]
        public MultiLockStatus LockStatus
        {
            get
            {
                MultiLockStatus ls = MultiLockStatus.Unlocked;
                if (_QValueList != null)
                {
                    ls = _QValueList.LockStatus;
                }
                return ls;
            }
            set
            {
                if (_QValueList != null)
                {
                    _QValueList.LockStatus = value;
                }
            }
        }


        /// <summary>
        /// The getter returns the list's ToArray result, or null when unset. The setter wraps the
        /// array in a new MultiQValueList, which checks categories and subscribes to status
        /// changes, but it does not refresh the display.
        /// </summary>
        [Browsable(false), DefaultValue(null)]
        public virtual QValue[] QValueList
        {
            get
            {
                if (this._QValueList != null)
                    return this._QValueList.ToArray();

                return null;
            }
            set
            {
                this._QValueList = new MultiQValueList(value);
            }
        }
        /// <summary>
        /// Requires the list to be set; it forwards the highest-level status of the members.
        /// </summary>
        [Browsable(false)]
        public virtual QValueStatus Status
        {
            get
            {
                return this._QValueList.Status;
            }
        }
        /// <summary>
        /// True when the list is unset or empty, or when any member is null.
        /// </summary>
        [Browsable(false)]
        public bool DisplayedAsNull
        {
            get
            {
                bool isNull = true;
                if (_QValueList != null)
                {
                    if (!_QValueList.AreAnyNull)
                        isNull = false;
                }
                return isNull;
            }
        }
        /// <summary>
        /// Exactly one member gives that member; zero or several give null, which turns off the
        /// comment features.
        /// </summary>
        [Browsable(false)]
        protected QValue SingleValue
        {
            get
            {
                if (this._QValueList.Count == 1)
                    return this._QValueList.First();
                else
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// Comment items are shown only for a single locked value: Insert when it has no comment,
        /// Edit and Delete when it has one. Lock and Unlock stay visible in every case.
        /// </summary>
        private void ctxMain_Popup(object sender, EventArgs e)
        {
            QValue qval = SingleValue;
            IUserComment userCommentValue = qval as IUserComment;
            if (qval != null)
            {
                if (qval.IsLocked)
                {
                    if (userCommentValue?.UserComment == null)
                    {
                        this.ctxInsertComment.Visible = true;
                        this.ctxEditComment.Visible = false;
                        this.ctxDeleteComment.Visible = false;
                    }
                    else
                    {
                        this.ctxInsertComment.Visible = false;
                        this.ctxEditComment.Visible = true;
                        this.ctxDeleteComment.Visible = true;
                    }
                }
                else
                {
                    this.ctxInsertComment.Visible = false;
                    this.ctxEditComment.Visible = false;
                    this.ctxDeleteComment.Visible = false;
                }
            }
            else
            {
                this.ctxInsertComment.Visible = false;
                this.ctxEditComment.Visible = false;
                this.ctxDeleteComment.Visible = false;
            }
        }
        /// <summary>
        /// Routes the click to the virtual hook, which derived controls implement.
        /// </summary>
        private void ctxLock_Click(object sender, EventArgs e)
        {
            this.OnLockMenu_Clicked();
        }
        private void ctxUnlock_Click(object sender, EventArgs e)
        {
            this.OnUnlockMenu_Clicked();
        }
        /// <summary>
        /// Each comment item calls a private helper that refreshes the tooltip after a change.
        /// </summary>
        private void ctxInsertComment_Click(object sender, EventArgs e)
        {
            this.InsertComment();
        }
        private void ctxEditComment_Click(object sender, EventArgs e)
        {
            this.EditComment();
        }
        private void ctxDeleteComment_Click(object sender, EventArgs e)
        {
            this.DeleteComment();
        }
    }
}
