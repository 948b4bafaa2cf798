/*
 * Shows a set of equal-length numeric series as columns of a FarPoint spreadsheet and routes the
 * user's edits, pastes, unit choices, lock toggles and comments back into each series' QValue.
 * Initialize validates the series, creates one hidden FakeQValueControl per series, builds the
 * workbook with a sheet whose cell layout comes from the subclass's abstract methods, fills it,
 * and only then hooks the workbook events. An edit or paste reads the whole column back, parses it
 * into the QValue with the value unlocked, relocks it, redraws the series and raises a value
 * change through that series' hidden control. Refresh and lock events coming from a hidden control
 * redraw its series. SeriesList, _fakeControls and the _ignoreWorkbookChanges flag are the state
 * shared by these paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System.Drawing;
using FarPoint.Win;
using RalnoTo.Questor.SharedResources;

namespace RalnoTo.Questor.Presentation.QValueControls
{
    /// <summary>
    /// Subclasses decide where each series' heading, unit and data cells sit by implementing the
    /// abstract cell-mapping methods. This base class owns the styles, the redraw logic and all
    /// event handling.
    /// </summary>
    public abstract class QValueTable : QValueContainer
    {
        #region Excel Style Definitions

        /// <summary>
        /// Named styles registered by DefineStyles and applied by the refresh methods. A name used
        /// in a refresh method must also be added in DefineStyles.
        /// </summary>
        private const string STYLE_HEADING =      @"Heading";
        private const string STYLE_UNIT_FIXED =   @"UnitFixed";
        private const string STYLE_UNIT_VARIABLE= @"UnitVariable";
        private const string STYLE_DATA_READ_ONLY=@"DataReadOnly";
        private const string STYLE_DATA_UNLOCKED =@"DataUnlocked";
        private const string STYLE_DATA_LOCKED =  @"DataLocked";

        #endregion Excel Style Definitions

        #region Static Data

        /// <summary>
        /// Loaded once for the type and shared by every table. They are shown right-aligned in a
        /// heading cell when a series is locked or carries a comment.
        /// </summary>
        private static readonly Picture _lockedImg = LoadPictureFromResourceIcon("Locked.ico");
        private static readonly Picture _lockedCommentedImg = LoadPictureFromResourceIcon("LockedCommented.ico");

        /// <summary>
        /// The icon can be disposed after conversion because ToBitmap produces a separate Bitmap,
        /// which the Picture keeps.
        /// </summary>
        private static Picture LoadPictureFromResourceIcon(string iconResourceId)
        {
            using (Icon icon = ResourceRetriever.GetIcon16x16(iconResourceId))
            {
                return new Picture(icon.ToBitmap());
            }
        }

        #endregion Static Data

        #region Private Members

        /// <summary>
        /// Maps each series to its hidden proxy control so edit handlers can raise value and lock
        /// events for that series. It is replaced on every Initialize.
        /// </summary>
        private Dictionary<DataSeries, FakeQValueControl> _fakeControls = null;

        private System.ComponentModel.IContainer components = null;

        #endregion Private Members

        #region Construction

        protected QValueTable()
        {
            InitializeComponent();
        }

        #endregion Construction

        #region Events

        [Category("QValue")]
        [Description("Occurs when the user causes the unit of the control to change.")]
        public event UnitChangedEventHandler UnitChanged;

        /// <summary>
        /// Raised only from Unit_Click, after the new unit has been applied and redrawn.
        /// </summary>
        private void RaiseUnitChanged(QUnit previousUnit, QUnit newUnit)
        {
            if (UnitChanged != null)
                UnitChanged(this, new UnitChangedEventArgs(previousUnit, newUnit));
        }

        #endregion Events

        #region Properties

        /// <summary>
        /// Null until the first Initialize finishes. Sheet and the menu handlers that use it would
        /// throw a NullReferenceException before then.
        /// </summary>
        private FpSpread Workbook { get; set; }

        private SheetView Sheet
        {
            get { return Workbook.ActiveSheet; }
        }

        /// <summary>
        /// Number of elements in each series, taken from the first series. Every series must match
        /// this count.
        /// </summary>
        protected int ElementCount { get; private set; }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Can be called again to rebuild the table. The sequence is enumerated several times (Any,
        /// Count, First, foreach), so it must yield the same items on each pass. For example, two
        /// series of 10 elements give a SeriesList of length 2 and an ElementCount of 10. A third
        /// series with 9 elements would throw.
        /// </summary>
        public void Initialize(IEnumerable<DataSeries> seriesList)
        {
            if (seriesList == null)
                throw new ArgumentNullException("seriesList");
            if (!seriesList.Any())
                throw new ArgumentException("Must contain at least one data series.", "seriesList");

            // On a repeat call the old workbook's handlers are detached and every child control,
            // both the old fakes and the old workbook, is removed before new ones are built.
            if (Workbook != null)
            {
                Workbook.Change -= new ChangeEventHandler(Workbook_Change);
                Workbook.CellClick -= new CellClickEventHandler(Workbook_CellClick);
                Workbook.TextTipFetch -= new TextTipFetchEventHandler(Workbook_TextTipFetch);
                Workbook.ClipboardPasted -= new ClipboardPastedEventHandler(Workbook_ClipboardPasted);
                // Removes from the end so the remaining indices stay valid during the loop.
                for (int cIdx = this.Controls.Count - 1; cIdx >= 0; cIdx--)
                {
                    this.Controls.RemoveAt(cIdx);
                }
            }

            SeriesList = new DataSeries[seriesList.Count()];
            ElementCount = seriesList.First().Value.ToArray().Length;
            int seriesIndex = 0;

            // An empty first series is rejected here. Any other series of a different length is
            // rejected inside the loop below.
            if (ElementCount < 1)
                throw new ArgumentException("Must contain at least one element of data.", "seriesList");

            _fakeControls = new Dictionary<DataSeries, FakeQValueControl>();
            foreach (DataSeries series in seriesList)
            {
                if (series.Value.ToArray().Length != ElementCount)
                    throw new ArgumentException("All columns must contain same number of elements.", "seriesList");

                SeriesList[seriesIndex] = series;
                // SeriesIndex records the series' position in SeriesList.
                series.SeriesIndex = seriesIndex;
                seriesIndex++;

                // The proxy is added as a hidden child control. Its ValueRefreshed and
                // LockStatusChanged events are how outside refreshes and lock changes reach this
                // table.
                FakeQValueControl fake = new FakeQValueControl(series, series.ReadOnly);
                this.Controls.Add(fake);
                fake.Visible = false;
                fake.QValue = series.Value;
                fake.ValueRefreshed += new EventHandler(Fake_ValueRefreshed);
                fake.LockStatusChanged += new LockStatusChangedEventHandler(Fake_LockStatusChanged);
                _fakeControls.Add(series, fake);
            }

            // The new workbook is configured and filled before it replaces the old one.
            FpSpread wbk = new FpSpread();
            wbk.Dock = DockStyle.Fill;
            wbk.ScrollBarTrackPolicy = ScrollBarTrackPolicy.Both;
            wbk.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
            wbk.RowSplitBoxPolicy = SplitBoxPolicy.Never;
            wbk.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            wbk.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            wbk.CellNoteIndicatorVisible = false;
            wbk.TextTipPolicy = TextTipPolicy.Floating;
            wbk.MoveActiveOnFocus = true;
            wbk.FocusRenderer = new SolidFocusIndicatorRenderer();
            wbk.RetainSelectionBlock = false;

            // Styles are registered before RefreshAll applies them by name. The sheet is passed in
            // explicitly because Workbook, and so the Sheet property, is only assigned at the end.
            // Handlers are attached after the initial fill.
            SheetView sht = CreateSheet();
            DefineStyles(wbk);
            wbk.Sheets.Add(sht);
            RefreshAll(sht);

            wbk.Change += new ChangeEventHandler(Workbook_Change);
            wbk.CellClick += new CellClickEventHandler(Workbook_CellClick);
            wbk.TextTipFetch += new TextTipFetchEventHandler(Workbook_TextTipFetch);
            wbk.ClipboardPasted += new ClipboardPastedEventHandler(Workbook_ClipboardPasted);
            wbk.Name = "fpTable";
            this.Controls.Add(wbk);
            Workbook = wbk;
        }

        #endregion Public Methods

        #region Protected Members
        /// <summary>
        /// Holds the series in the order given to Initialize. Each entry's SeriesIndex equals its
        /// position here.
        /// </summary>
        protected DataSeries[] SeriesList = null;

        protected abstract int GetSheetColumnCount();
        protected abstract int GetSheetRowCount();
        protected abstract SheetView CreateSheet();

        /// <summary>
        /// Each returns the cell for a series' heading, unit, or element. GetCellRangeData returns
        /// one Cell covering the series' whole data range, so that style, cell type and note are
        /// set once for all elements.
        /// </summary>
        protected abstract Cell GetCellHeading(SheetView sht, DataSeries series);
        protected abstract Cell GetCellUnit(SheetView sht, DataSeries series);
        protected abstract Cell GetCellRangeData(SheetView sht, DataSeries series);
        protected abstract Cell GetCellData(SheetView sht, DataSeries series, int elementIndex);
        protected abstract DataSeries GetSeries(Cell cell);
        /// <summary>
        /// Must return a negative number for cells that are not data cells. Workbook_CellClick
        /// shows the data menu only when the result is 0 or more.
        /// </summary>
        protected abstract int GetElementIndex(Cell cell);
        protected abstract IEnumerable<DataSeries> GetSeriesInRange(CellRange cellRange);

        /// <summary>
        /// Does nothing by default. It is called after every series has been written during a full
        /// refresh.
        /// </summary>
        protected virtual void RefreshColumnWidths(SheetView sht)
        {
        }

        #endregion Protected Members

        #region Private Methods

        /// <summary>
        /// Used only when the table is built. Later changes redraw one series at a time through
        /// RefreshSeries, so column widths are set only here.
        /// </summary>
        private void RefreshAll(SheetView sht)
        {
            foreach (DataSeries series in SeriesList)
            {
                RefreshSeries(sht, series);
            }

            RefreshColumnWidths(sht);
        }

        /// <summary>
        /// Redraws heading, unit and data of a single series. The lock, comment and menu handlers
        /// all call this after changing the QValue.
        /// </summary>
        private void RefreshSeries(SheetView sht, DataSeries series)
        {
            RefreshSeriesHeading(sht, series);
            RefreshSeriesUnit(sht, series);
            RefreshSeriesData(sht, series);
        }

        /// <summary>
        /// Falls back to the QValue's DisplayName when Heading is null or empty. A commented value
        /// shows the commented-lock image even when it is not locked. Otherwise a locked value
        /// shows the plain lock image. With neither, the new plain TextCellType replaces any
        /// earlier image.
        /// </summary>
        private void RefreshSeriesHeading(SheetView sht, DataSeries series)
        {
            Cell cell = GetCellHeading(sht, series);

            if (string.IsNullOrEmpty(series.Heading))
                cell.Value = series.Value.DisplayName;
            else
                cell.Value = series.Heading;

            cell.StyleName = STYLE_HEADING;

            // Attach a cell type that can display the lock image
            TextCellType cellType = new TextCellType();

            QValue qVal = series.Value;
            if (((IUserComment)qVal).UserComment != null)
            {
                cellType.BackgroundImage = _lockedCommentedImg;
                cellType.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Right;
            }
            else if (qVal.IsLocked)
            {
                cellType.BackgroundImage = _lockedImg;
                cellType.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Right;
            }

            cell.CellType = cellType;
        }

        /// <summary>
        /// When UnitText is null or empty, the unit cell becomes a hyperlink showing the current
        /// unit's abbreviation. Workbook_CellClick recognises this by its cell type and opens the
        /// unit menu. Otherwise the fixed text is shown in a locked style.
        /// </summary>
        private void RefreshSeriesUnit(SheetView sht, DataSeries series)
        {
            Cell cell = GetCellUnit(sht, series);
            if (String.IsNullOrEmpty(series.UnitText))
            {
                cell.StyleName = STYLE_UNIT_VARIABLE;
                cell.CellType = new HyperLinkCellType() {
                    Text = series.Value.QUnit.Abbr
                };
            }
            else
            {
                cell.Value = series.UnitText;
                cell.StyleName = STYLE_UNIT_FIXED;
            }
        }

        /// <summary>
        /// The cast requires QValue.ToArray to return a double[]. Element i goes to
        /// GetCellData(series, i), so a 3-element value fills data cells 0, 1 and 2.
        /// </summary>
        private void RefreshSeriesData(SheetView sht, DataSeries series)
        {
            QValue qv = series.Value;

            // Write the data to the sheet, one cell at a time.
            double[] vals = (double[])qv.ToArray();
            int elementIndex = 0;
            foreach (double val in vals)
            {
                Cell dataCell = GetCellData(sht, series, elementIndex++);
                dataCell.Value = val;
            }

            // Set the style of the entire data range on this sheet.
            Cell rangeCell = GetCellRangeData(sht, series);
            // Read-only takes precedence over locked. Locked and unlocked data differ only in the
            // bold font defined in DefineStyles.
            if (series.ReadOnly)
            {
                rangeCell.StyleName = STYLE_DATA_READ_ONLY;
            }
            else if (qv.IsLocked)
            {
                rangeCell.StyleName = STYLE_DATA_LOCKED;
            }
            else
            {
                rangeCell.StyleName = STYLE_DATA_UNLOCKED;
            }

            // Attach a cell type that will format the text of the number...
            NumberCellType cellTypeNum = new NumberCellType();
            // SelectAll means entering a cell selects its whole text. The minimum and maximum
            // limits are applied only when the series defines them.
            cellTypeNum.DecimalPlaces = series.DisplayDecimalPlaces;
            cellTypeNum.FocusPosition = EditorFocusCursorPosition.SelectAll;
            if (series.MinimumValue.HasValue)
                cellTypeNum.MinimumValue = series.MinimumValue.Value;
            if (series.MaximumValue.HasValue)
                cellTypeNum.MaximumValue = series.MaximumValue.Value;

            rangeCell.CellType = cellTypeNum;

            // Attach a user comment...
            rangeCell.Note = ((IUserComment)qv).UserComment?.ToString();
        }

        /// <summary>
        /// Builds a full array of ElementCount values for one series. Workbook_Change and
        /// Workbook_ClipboardPasted pass it to QValue.Parse.
        /// </summary>
        private double[] ReadDataFromSheet(SheetView sht, DataSeries series)
        {
            List<double> data = new List<double>();
            double[] current = (double[])series.Value.ToArray();

            for (int rIdx = 0; rIdx < ElementCount; rIdx++)
            {
                Cell cell = GetCellData(sht, series, rIdx);
                // The unboxing cast assumes every filled data cell holds a double; a cleared cell
                // holds null and keeps the series' current value for that element.
                data.Add(cell.Value == null ? current[rIdx] : (double)cell.Value);
            }

            return data.ToArray();
        }

        /// <summary>
        /// Each style's Locked flag marks whether its cells are editable. Headings, fixed units and
        /// read-only data are locked. Clickable units and editable data, whether the value is
        /// locked or not, are unlocked.
        /// </summary>
        private void DefineStyles(FpSpread wbk)
        {
            wbk.NamedStyles.Clear();

            NamedStyleCollection styles = wbk.NamedStyles;
            NamedStyle styleH = new NamedStyle(STYLE_HEADING);
            styleH.BackColor = SystemColors.Control;
            styleH.ForeColor = SystemColors.ControlText;
            styleH.Locked = true;
            styleH.HorizontalAlignment = CellHorizontalAlignment.Center;
            styleH.VerticalAlignment = CellVerticalAlignment.Center;
            styles.Add(styleH);

            styles = wbk.NamedStyles;
            NamedStyle styleUF = new NamedStyle(STYLE_UNIT_FIXED);
            styleUF.BackColor = SystemColors.Control;
            styleUF.ForeColor = SystemColors.ControlText;
            styleUF.Locked = true;
            styleUF.HorizontalAlignment = CellHorizontalAlignment.Center;
            styleUF.VerticalAlignment = CellVerticalAlignment.Center;
            styles.Add(styleUF);

            styles = wbk.NamedStyles;
            NamedStyle styleUV = new NamedStyle(STYLE_UNIT_VARIABLE);
            styleUV.BackColor = SystemColors.Control;
            styleUV.Locked = false;
            styleUV.HorizontalAlignment = CellHorizontalAlignment.Center;
            styleUV.VerticalAlignment = CellVerticalAlignment.Center;
            styles.Add(styleUV);

            styles = wbk.NamedStyles;
            NamedStyle styleReadOnly = new NamedStyle(STYLE_DATA_READ_ONLY);
            styleReadOnly.BackColor = Color.White;
            styleReadOnly.ForeColor = Color.Black;
            styleReadOnly.Locked = true;
            styleReadOnly.VerticalAlignment = CellVerticalAlignment.Center;
            styles.Add(styleReadOnly);

            styles = wbk.NamedStyles;
            NamedStyle styleUnlocked = new NamedStyle(STYLE_DATA_UNLOCKED);
            styleUnlocked.BackColor = Color.White;
            styleUnlocked.ForeColor = Color.Blue;
            styleUnlocked.Locked = false;
            styleUnlocked.VerticalAlignment = CellVerticalAlignment.Center;
            styles.Add(styleUnlocked);

            styles = wbk.NamedStyles;
            NamedStyle styleLocked = new NamedStyle(STYLE_DATA_LOCKED);
            styleLocked.BackColor = Color.White;
            styleLocked.ForeColor = Color.Blue;
            styleLocked.Font = new Font(wbk.Font, FontStyle.Bold);
            styleLocked.Locked = false;
            styleLocked.VerticalAlignment = CellVerticalAlignment.Center;
            styles.Add(styleLocked);
        }

        /// <summary>
        /// Copy is always offered. Paste and Locked appear only for series that are not read-only.
        /// Comment items appear only while the value is locked: Edit and Delete when a comment
        /// exists, otherwise Insert. The series goes in the menu's Tag so each item's handler can
        /// find it through Parent.Tag.
        /// </summary>
        private ContextMenu GetDataMenu(DataSeries series)
        {
            ContextMenu cm = new ContextMenu();

            MenuItem delCopy = new MenuItem("Copy");
            delCopy.Click += new EventHandler(DataCopy_Click);
            cm.MenuItems.Add(delCopy);

            if (!series.ReadOnly)
            {
                MenuItem delPaste = new MenuItem("Paste");
                delPaste.Click += new EventHandler(DataPaste_Click);
                cm.MenuItems.Add(delPaste);

                QValue qv = series.Value;
                MenuItem delLocked = new MenuItem("Locked");
                delLocked.Checked = qv.IsLocked;
                delLocked.Click += new EventHandler(DataLocked_Click);
                cm.MenuItems.Add(delLocked);

                if (qv.IsLocked)
                {
                    if (((IUserComment)qv).UserComment != null)
                    {
                        MenuItem delCommentEdit = new MenuItem("Edit comment");
                        delCommentEdit.Click += new EventHandler(DataCommentEdit_Click);
                        cm.MenuItems.Add(delCommentEdit);

                        MenuItem delCommentDelete = new MenuItem("Delete comment");
                        delCommentDelete.Click += new EventHandler(DataCommentDelete_Click);
                        cm.MenuItems.Add(delCommentDelete);
                    }
                    else
                    {
                        MenuItem delCommentInsert = new MenuItem("Insert comment");
                        delCommentInsert.Click += new EventHandler(DataCommentInsert_Click);
                        cm.MenuItems.Add(delCommentInsert);
                    }
                }
            }
            cm.Tag = series;
            return cm;
        }

        /// <summary>
        /// A null comment, which the dialog handlers never pass, leaves the value unchanged. The
        /// redraw updates the heading image and the data note.
        /// </summary>
        private void SetUserComment(DataSeries series, UserComment userComment)
        {
            if (userComment == null)
                return;

            ((IUserComment)series.Value).UserComment = userComment;

            RefreshSeries(Sheet, series);
        }

        private void DeleteUserComment(DataSeries series)
        {
            ((IUserComment)series.Value).UserComment = null;

            RefreshSeries(Sheet, series);
        }

        /// <summary>
        /// Only draws in the designer: a border inset by one pixel and centred text. For example, a
        /// 188-pixel-wide inner rectangle and 100-pixel-wide text give a left offset of 44.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.DesignMode)
            {
                Rectangle r = Rectangle.Inflate(this.ClientRectangle, -1, -1);
                e.Graphics.DrawRectangle(Pens.Black, r);

                string text = this.Name + Environment.NewLine + "Call Initialize to set up chart";
                Size sizeTxt = e.Graphics.MeasureString(text, this.Font).ToSize();
                int left = (r.Width - sizeTxt.Width) / 2;
                int top = (r.Height - sizeTxt.Height) / 2;
                e.Graphics.DrawString(text, this.Font, Brushes.Black, left, top);
            }
        }

        #endregion Private Methods

        #region Event Handling
        
        /// <summary>
        /// Redraws the series whose hidden control reported a lock change.
        /// </summary>
        private void Fake_LockStatusChanged(object sender, EventArgs e)
        {
            FakeQValueControl fake = sender as FakeQValueControl;
            if (fake != null)
            {
                RefreshSeries(Sheet, fake.Series);
            }
        }

        /// <summary>
        /// Redraws the series when its hidden control's RefreshValue is called, for example after
        /// the QValue was changed elsewhere.
        /// </summary>
        private void Fake_ValueRefreshed(object sender, EventArgs e)
        {
            FakeQValueControl fake = sender as FakeQValueControl;
            if (fake != null)
            {
                RefreshSeries(Sheet, fake.Series);
            }
        }

        /// <summary>
        /// The unit menu lists the allowed units of the value's category and marks the current unit
        /// as the default item. A right-click on a data cell, meaning one with an element index of
        /// 0 or more, opens the data menu. Other clicks fall through to normal cell behaviour.
        /// </summary>
        private void Workbook_CellClick(object sender, CellClickEventArgs e)
        {
            SheetView sheet = e.View.GetSheetView();
            Cell cell = sheet.Cells[e.Row, e.Column];

            DataSeries series = GetSeries(cell);
            // If this is a 'unit' cell display the unit menu...
            if (cell.CellType is HyperLinkCellType)
            {
                QValue val = series.Value;
                QUnitID currentUnitId = val.QUnit.ID;
                QUnitCategory qunitcat = val.QUnitCategory;

                ContextMenu mnu = new ContextMenu();
                mnu.Tag = series;
                foreach (QUnit u in qunitcat.AllowedUnits)
                {
                    MenuItem mnuItem = new MenuItem(u.ToString());
                    mnuItem.Click += new EventHandler(Unit_Click);
                    mnuItem.Tag = u;
                    if(u.ID == currentUnitId)
                        mnuItem.DefaultItem = true;

                    mnu.MenuItems.Add(mnuItem);
                }

                e.Cancel = true;    // To prevent the cell from going into EditMode
                mnu.Show(sheet.FpSpread, new Point(e.X, e.Y));
            }
            // Otherwise look for a right-click on a data cell...
            else if (e.Button == MouseButtons.Right)
            {
                if (GetElementIndex(cell) >= 0)
                {
                    ContextMenu mnu = GetDataMenu(series);
                    mnu.Show(sheet.FpSpread, new Point(e.X, e.Y));
                }
            }
        }

        /// <summary>
        /// Set while Unit_Click rewrites data cells in the new unit, so that Workbook_Change does
        /// not treat the converted numbers as a user edit.
        /// </summary>
        bool _ignoreWorkbookChanges = false;

        /// <summary>
        /// Uses the changed cell's column as an index into SeriesList, so it relies on column index
        /// equalling SeriesIndex. The whole column is reread, not just the changed cell.
        /// </summary>
        private void Workbook_Change(object sender, ChangeEventArgs e)
        {
            if (_ignoreWorkbookChanges)
                return;

            SheetView sht = e.View.GetSheetView();
            DataSeries series = SeriesList[e.Column];

            if (series.ReadOnly)
                return; // Values cannot be changed by user.

            double[] vals = ReadDataFromSheet(sht, series);

            QValue qv = series.Value;
            // Parsing happens with the value unlocked, and the value always ends up locked. Any
            // user edit therefore leaves the series marked as locked.
            qv.IsLocked = false;
            qv.Parse(vals);
            qv.IsLocked = true;

            RefreshSeries(sht, series);
            // Notifies listeners of the hidden control that the value changed after the sheet has
            // been redrawn.
            _fakeControls[series].FakeUserValueChange();
        }

        /// <summary>
        /// A paste can cover several series. Each one in the range that is not read-only is reread
        /// and reparsed like a single edit, and read-only ones are skipped.
        /// </summary>
        private void Workbook_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
        {
            CellRange range = e.CellRange;
            IEnumerable<DataSeries> affectedSeries = GetSeriesInRange(range);
            foreach (DataSeries series in affectedSeries)
            {
                if (series.ReadOnly)
                    continue;

                double[] vals = ReadDataFromSheet(e.SheetView, series);

                QValue qv = series.Value;
                qv.IsLocked = false;
                qv.Parse(vals);
                qv.IsLocked = true;

                RefreshSeries(e.SheetView, series);
                _fakeControls[series].FakeUserValueChange();
            }
        }

        /// <summary>
        /// ShowTip is cleared first, so a missing note or any exception while reading the cell
        /// leaves no tip. The tip text is the cell's note, which RefreshSeriesData sets from the
        /// user comment.
        /// </summary>
        private void Workbook_TextTipFetch(object sender, TextTipFetchEventArgs e)
        {
            if (sender is FpSpread)
            {
                e.ShowTip = false;
                try
                {
                    string note = Sheet.Cells[e.Row, e.Column].Note;
                    if (!String.IsNullOrEmpty(note))
                    {
                        e.ShowTip = true;
                        e.TipText = note;
                    }
                }
                catch
                {
                    // Ignore...
                }
            }
        }

        /// <summary>
        /// The heading is not redrawn because changing the unit does not affect it. The menu item's
        /// Parent is the ContextMenu whose Tag holds the series.
        /// </summary>
        private void Unit_Click(object sender, EventArgs e)
        {
            MenuItem mnuItem = sender as MenuItem;
            if (mnuItem != null)
            {
                QUnit unit = mnuItem.Tag as QUnit;
                if (unit != null)
                {
                    DataSeries series = mnuItem.Parent.Tag as DataSeries;
                    if (series != null)
                    {
                        // The flag surrounds the conversion and the redraw so that rewriting the
                        // data cells is not handled as an edit.
                        _ignoreWorkbookChanges = true;
                        QValue qv = series.Value;
                        QUnit previousUnit = qv.QUnit;
                        qv.ChangeUnit(unit.ID);
                        RefreshSeriesUnit(Sheet, series);
                        RefreshSeriesData(Sheet, series);
                        RaiseUnitChanged(previousUnit, unit);
                        _ignoreWorkbookChanges = false;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the application clipboard before copying the sheet's current selection.
        /// </summary>
        private void DataCopy_Click(object sender, EventArgs e)
        {
            QClipboard.Clear();
            Sheet.ClipboardCopy();
        }

        private void DataPaste_Click(object sender, EventArgs e)
        {
            Sheet.ClipboardPaste();
        }

        /// <summary>
        /// Unlocking also discards any comment, while locking leaves the comment as it is.
        /// Listeners are notified through the hidden control before the series is redrawn.
        /// </summary>
        private void DataLocked_Click(object sender, EventArgs e)
        {
            MenuItem mnuItem = sender as MenuItem;
            if (mnuItem != null)
            {
                DataSeries series = mnuItem.Parent.Tag as DataSeries;
                if (series != null)
                {
                    QValue qv = series.Value;
                    if (qv.IsLocked)
                    {
                        qv.IsLocked = false;
                        ((IUserComment)qv).UserComment = null;
                    }
                    else
                    {
                        qv.IsLocked = true;
                    }
                    _fakeControls[series].FakeUserLockStatusChange();
                    RefreshSeries(Sheet, series);
                }
            }
        }

        /// <summary>
        /// The dialog starts empty. Only an OK result stores the new comment.
        /// </summary>
        private void DataCommentInsert_Click(object sender, EventArgs e)
        {
            MenuItem mnuItem = sender as MenuItem;
            if (mnuItem != null)
            {
                DataSeries series = mnuItem.Parent.Tag as DataSeries;
                if (series != null)
                {
                    frmUserComment.Output output = frmUserComment.Show(this, String.Empty);
                    if (output.Result == DialogResult.OK)
                    {
                        UserComment userComment = new UserComment(output.Comment);
                        SetUserComment(series, userComment);
                    }
                }
            }
        }

        /// <summary>
        /// The dialog is prefilled with the existing comment text. OK replaces the comment with a
        /// new UserComment built from the edited text.
        /// </summary>
        private void DataCommentEdit_Click(object sender, EventArgs e)
        {
            MenuItem mnuItem = sender as MenuItem;
            if (mnuItem != null)
            {
                DataSeries series = mnuItem.Parent.Tag as DataSeries;
                if (series != null)
                {
                    IUserComment qv = series.Value;
                    if (qv.UserComment != null)
                    {
                        frmUserComment.Output output = frmUserComment.Show(this, qv.UserComment.CommentText);
                        if (output.Result == DialogResult.OK)
                        {
                            UserComment userComment = new UserComment(output.Comment);
                            SetUserComment(series, userComment);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the comment and redraws, which clears the note and the commented heading image.
        /// </summary>
        private void DataCommentDelete_Click(object sender, EventArgs e)
        {
            MenuItem mnuItem = sender as MenuItem;
            if (mnuItem != null)
            {
                DataSeries series = mnuItem.Parent.Tag as DataSeries;
                if (series != null)
                {
                    DeleteUserComment(series);
                }
            }
        }

        #endregion Event Handling

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer's components container when present, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // QValueTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "QValueTable";
            this.Size = new System.Drawing.Size(190, 193);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        #region DataSeries

        /// <summary>
        /// Describes one displayed series: its value, editability, number format and limits,
        /// heading, and fixed unit text. SeriesIndex is assigned by Initialize.
        /// </summary>
        public class DataSeries
        {
            public DataSeries()
            {
            }

            public QValue Value { get; set; }
            public bool ReadOnly { get; set; }
            public int DisplayDecimalPlaces { get; set; }
            public double? MinimumValue { get; set; }
            public double? MaximumValue { get; set; }
            public string Heading { get; set; }
            public string UnitText { get; set; }
            internal int SeriesIndex { get; set; }
        }

        #endregion DataSeries

        #region FakeQValueControl

        /// <summary>
        /// Gives each series a QValueUnitizedControl, so code that refreshes or locks controls
        /// through that type reaches the table. Its events are handled by Fake_ValueRefreshed and
        /// Fake_LockStatusChanged.
        /// </summary>
        class FakeQValueControl : QValueUnitizedControl
        {
            public FakeQValueControl(DataSeries series)
            {
                Series = series;
            }

            public FakeQValueControl(DataSeries series, bool readOnly)
                : this(series)
            {
                this.ReadOnly = readOnly;
            }

            public event EventHandler ValueRefreshed;

            /// <summary>
            /// Raises ValueRefreshed, which makes the table redraw this series.
            /// </summary>
            public override void RefreshValue()
            {
                if (ValueRefreshed != null)
                    ValueRefreshed(this, EventArgs.Empty);
            }

            /// <summary>
            /// A read-only series ignores lock requests. Otherwise the lock state is set directly
            /// on the QValue and LockStatusChanged is raised.
            /// </summary>
            public override void Lock(bool bLock, bool suppressEvent)
            {
                if (ReadOnly)
                    return;

                this.QValue.IsLocked = bLock;
                RaiseLockStatusChanged(this);
            }

            public DataSeries Series { get; private set; }
            public bool ReadOnly { get; private set; }

            /// <summary>
            /// Used to force the table to be in-sync with the actual QValue.
            /// Use this after making a change to the QValue behind the scenes (not editing 
            /// the table Sheet).
            /// </summary>
            public void FakeUserValueChange()
            {
                RaiseValueChanged(this);
            }

            /// <summary>
            /// Raises LockStatusChanged after the table itself has toggled the lock in
            /// DataLocked_Click.
            /// </summary>
            public void FakeUserLockStatusChange()
            {
                RaiseLockStatusChanged(this);
            }
        }

        #endregion FakeQValueControl
    }
}
