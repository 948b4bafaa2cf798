/*
 * Builds a spreadsheet control that holds one decommissioning cost grid, laid out according to a
 * licence type, and can fill that grid from a model's stored values. GetDecommBook creates a fresh
 * workbook and lets one of four Add*Sheet methods lay out the grid and refill the shared cost and
 * component name lists. It then registers named styles on the workbook and on its first sheet.
 * AddCustomNamesToSheet turns the two lists into named row and column ranges, and
 * SetSpreadSheetValue later resolves those names to find the cell for a component and cost pair.
 * GetDecommBookPopulated sends every pair through that lookup, switches offshore cell styles
 * according to the Detailed checkboxes, and only then inserts title and footer rows, because the
 * offshore step relies on the original row positions.
 */
namespace RalnoTo.Questor.QuestorShared
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using FarPoint.Win;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using FarPoint.Win.Spread.Model;
    using Domain.Component;
    using Domain.Component.Licensing;

    /// <summary>
    /// Class used to fill in a worksheet based on the type of decommissioning
    /// </summary>
    public class Decommissioning
    {
        #region Private Variables

        /// <summary>
        /// Cost names for the sheet being built, in row order. Each Add*Sheet method clears and
        /// refills this same list instance. The names serve both as keys for DecommValues.GetValue
        /// and as custom range names on the sheet.
        /// </summary>
        private readonly List<string> _Costs = new List<string>();

        /// <summary>
        /// Component type names for the sheet being built, in column order. Like _Costs, this
        /// instance is never replaced, only cleared and refilled. Lists handed out earlier
        /// therefore change when another workbook is built on this object.
        /// </summary>
        private readonly List<string> _ComponentList = new List<string>();

        /// <summary>
        /// GetDecommBook replaces this control on every call. The Add*Sheet methods and
        /// AddStylesToWorkBook write into whatever instance the field holds at that moment, so they
        /// can only run after that assignment.
        /// </summary>
        private FpSpread _WorkBook;

        #endregion

        #region Constructors

        /// <summary>
        /// Basic Construtor
        /// </summary>
        public Decommissioning()
        {
        }

        #endregion

        #region Public Functions
        /// <summary>
        /// Add a Work Book to include a Decomm estimate. The tabs in the workbook depend on what
        /// licences a user has.
        /// </summary>
        /// <param name="DecommLicenseType">The current valid licence to build the workbook on</param>
        /// <param name="ComponentList">The name of the project components</param>
        /// <param name="Costs">The Names of the Costs which should be equal to the DecommValues StorageFile definition</param>
        /// <param name="monochrome">If we should use unallocated colors for reporting</param>
        /// <returns>The Decomm Workbook</returns>
        public FpSpread GetDecommBook(LicenceType DecommLicenseType, out List<string> ComponentList, out List<string> Costs, bool monochrome)
        {
            // Carry on with the normal setup
            this._WorkBook = new FpSpread();
            // This renderer goes only to the vertical scroll bar below; the horizontal scroll bar
            // keeps the renderer the control starts with.
            DefaultScrollBarRenderer myDefaultScrollBarRenderer = new DefaultScrollBarRenderer();

            this._WorkBook.AccessibleDescription = "fpDecomm, Offshore, Row 0, Column 0, ";
            this._WorkBook.BackColor = SystemColors.ButtonFace;
            this._WorkBook.BorderCollapse = BorderCollapse.Collapse;
            this._WorkBook.BorderStyle = BorderStyle.None;
            this._WorkBook.CellNoteIndicatorVisible = false;
            this._WorkBook.ColumnSplitBoxPolicy = SplitBoxPolicy.Always;
            this._WorkBook.EditModeReplace = true;
            this._WorkBook.EnableCrossSheetReference = false;
            this._WorkBook.HorizontalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this._WorkBook.HorizontalScrollBar.Name = string.Empty;
            this._WorkBook.HorizontalScrollBar.TabIndex = 0;
            (this._WorkBook).HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
            this._WorkBook.RightToLeft = RightToLeft.No;
            this._WorkBook.RowSplitBoxPolicy = SplitBoxPolicy.Always;
            this._WorkBook.ScrollBarTrackPolicy = ScrollBarTrackPolicy.Both;
            this._WorkBook.SelectionBlockOptions = SelectionBlockOptions.None;
            this._WorkBook.Size = new Size(1002, 241);
            this._WorkBook.Skin = DefaultSpreadSkins.Classic;
            this._WorkBook.TabStrip.ButtonPolicy = TabStripButtonPolicy.Always;
            this._WorkBook.TabStripInsertTab = false;
            (this._WorkBook.VerticalScrollBar).Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this._WorkBook.VerticalScrollBar.Name = string.Empty;
            this._WorkBook.VerticalScrollBar.Renderer = myDefaultScrollBarRenderer;
            this._WorkBook.VerticalScrollBar.TabIndex = 0;
            this._WorkBook.VerticalScrollBarPolicy = ScrollBarPolicy.Always;

            this._WorkBook.Location = new Point(15, 67);
            this._WorkBook.TabIndex = 3;

            // Do what we do based on the type of decommissioning. As the workbook depends on what the user's licensing is
            switch (DecommLicenseType)
            {
                // Each case builds exactly one sheet and refills _Costs and _ComponentList to
                // match it. The offshore case appends to the new workbook, while the others clear
                // the sheet collection before adding.
                case LicenceType.Offshore:
                    this.AddOffshoreSheet();
                    break;
                case LicenceType.Onshore:
                    this.AddOnshoreSheet();
                    break;
                case LicenceType.LngRegas:
                    this.AddLngRegasSheet();
                    break;
                case LicenceType.LngLiq:
                    this.AddLngLiquefactionSheet();
                    break;
                default:
                    // An unrecognised licence throws before any styles are added. _WorkBook is
                    // then left holding the configured control with no sheet from this class.
                    throw new ArgumentOutOfRangeException("DecommLicenseType", DecommLicenseType, "Unknown license type");
            }

            // This call must follow the switch, because AddStylesToWorkBook registers styles on
            // Sheets[0], which exists only once an Add*Sheet method has run. The cells already
            // carry style names such as EdNo and TF; the styles with those names are defined in
            // that call.
            this.AddStylesToWorkBook(monochrome);

            // Establish the Component List and the Costs List
            Costs = this._Costs;
            // The out parameters receive the field list instances themselves, not copies. A later
            // call on the same object clears and refills the lists the caller is holding.
            ComponentList = this._ComponentList;

            // The caller gets the same control that _WorkBook keeps referencing until the next
            // call replaces it.
            return this._WorkBook;
        }

        /// <summary>
        /// Add a Work Book to include a Decomm estimate. The tabs in the workbook depend on what
        /// licences a user has.
        /// </summary>
        /// <param name="DecommLicenseType">The current valid licence to build the workbook on</param>
        /// <param name="ComponentList">The name of the project components</param>
        /// <param name="Costs">The Names of the Costs which should be equal to the DecommValues StorageFile definition</param>
        /// <returns>The Decomm Workbook</returns>
        public FpSpread GetDecommBook(LicenceType DecommLicenseType, out List<string> ComponentList, out List<string> Costs)
        {
            // Passing false selects the coloured scheme, in which editable number cells are drawn
            // in blue instead of black.
            return this.GetDecommBook(DecommLicenseType, out ComponentList, out Costs, false);
        }

        /// <summary>
        /// Populates an existing Decommissioning WorkBook
        /// </summary>
        /// <param name="DecommLicenseType">The current valid licence to build the workbook on</param>
        /// <param name="DecommValues">The Decommissioning Values of this model</param>
        /// <param name="monochrome">True if we are displaying this if no color is allocated to the cost types.</param>
        /// <returns>A WorkBook ready to display</returns>
        public FpSpread GetDecommBookPopulated(LicenceType DecommLicenseType, DecommTypeValues DecommValues, bool monochrome)
        {
            // Start by getting the workbook
            FpSpread retSpread = this.GetDecommBook(DecommLicenseType, out _, out List<string> _, monochrome);
            // Each Add*Sheet path adds one sheet, and the onshore and LNG paths clear the
            // collection first. If the count is anything other than one, the workbook comes back
            // with layout and styles but without values, title or footer rows.
            if (retSpread.Sheets.Count == 1)
            {
                // We are good to go as it should only be a single sheet!
                SheetView retSheet = retSpread.Sheets[0];
                // With both grid lines turned off, only the borders set by the named styles
                // outline the table.
                retSheet.HorizontalGridLine = new GridLine(GridLineType.None);
                retSheet.VerticalGridLine = new GridLine(GridLineType.None);

                // Fill all the values you can in
                foreach (string ComponentType in this._ComponentList)
                {
                    // Every component and cost pair is tried, including pairs whose cell is
                    // NotValid; SetSpreadSheetValue drops those. For offshore this is 17
                    // components times 10 costs, or 170 lookups.
                    foreach (string CostType in this._Costs)
                    {
                        // The component and cost strings are the same ones registered as range
                        // names on the sheet. One pair of names therefore both fetches the value
                        // and locates its cell.
                        double dv = DecommValues.GetValue(ComponentType, CostType);
                        this.SetSpreadSheetValue(retSheet, ComponentType, CostType, dv);
                    }
                }

                // Do some formatting
                if (DecommLicenseType == LicenceType.Offshore)
                {
                    // This must run before the rows are inserted below. SetOffshoreCellTypes reads
                    // the Detailed checkboxes at fixed row 1 and restyles from row 2 down, and
                    // after the three-row insert those positions hold title rows. The other
                    // licence types have no Detailed row and skip this step.
                    this.SetOffshoreCellTypes(retSheet, DecommLicenseType);
                }

                // Get right of the corner default styling
                retSheet.Cells[0, 0].StyleName = null;

                // Insert 3 rows
                retSheet.Rows.Add(0, 3);

                // After three rows are inserted at index 0, the original header row sits at row 3.
                // The scenario title in row 1 then has a blank row above it and a blank row below
                // it.
                retSheet.Cells[1, 0].Text = @"Decommissioning scenario name: " +
                                                              DecommValues.ScenarioName;
                // The title spans five cells, columns 0 to 4, so the text has room beyond the
                // narrow first column.
                retSheet.Cells[1, 0].ColumnSpan = 5;
                // The footer below places a four-cell span starting at column 2, which needs
                // columns 2 to 5, so the sheet needs at least six columns. The offshore and
                // onshore sheets already have 18 and 8 columns. The LNG sheets have only 2 and are
                // widened here.
                if (retSheet.ColumnCount < 6)
                {
                    retSheet.ColumnCount = 6;
                }

                // Add two rows at the end
                retSheet.Rows.Count += 2;
                // Rows.Count now includes the two new rows, so Count - 1 is the last of them and
                // the row before it stays blank as a spacer. For an LNG sheet, 9 rows plus 3
                // inserted gives 12, plus 2 gives 14, so the footer goes in row 13.
                retSheet.Cells[retSheet.Rows.Count - 1, 0].Text = @"Decommissioning duration: " +
                                                              DecommValues.ScheduleDuration + @" months";
                // The duration text covers columns 0 and 1 and ends where the delay text starts at
                // column 2.
                retSheet.Cells[retSheet.Rows.Count - 1, 0].ColumnSpan = 2;
                // The delay text goes in the same footer row as the duration, starting at column 2
                // where the duration span ends.
                retSheet.Cells[retSheet.Rows.Count - 1, 2].Text = @"Delay after end of field life: " +
                                                              DecommValues.DelayDuration + @" months";
                // This span covers columns 2 to 5, and it is what sets the six-column minimum
                // checked above.
                retSheet.Cells[retSheet.Rows.Count - 1, 2].ColumnSpan = 4;
            }

            return retSpread;
        }

        /// <summary>
        /// Populates an existing Decommissioning WorkBook
        /// </summary>
        /// <param name="DecommLicenseType">The current valid licence to build the workbook on</param>
        /// <param name="DecommValues">The Decommissioning Values of this model</param>
        /// <returns>A WorkBook ready to display</returns>
        public FpSpread GetDecommBookPopulated(LicenceType DecommLicenseType, DecommTypeValues DecommValues)
        {
            // Defaults to the coloured scheme, as the matching GetDecommBook overload does.
            return this.GetDecommBookPopulated(DecommLicenseType, DecommValues, false);
        }
        #endregion

        #region Private Functions

        #region Add Sheets
        /// <summary>
        /// Lays out the offshore grid: a label column followed by 17 component columns, and a
        /// header row followed by 10 cost rows, which gives the 18 by 11 size set below. Cells are
        /// marked only by style name: EdNo for editable numbers, TF for checkboxes and NotValid for
        /// pairs that do not apply.
        /// </summary>
        private void AddOffshoreSheet()
        {
            // Create a formatted sheet with the styles applied
            SheetView OffsSheet = new SheetView();
            OffsSheet.Reset();

            // Start with the basic setup of the sheet
            OffsSheet.SheetName = "Offshore";
            // The sheet is switched to R1C1 while the layout is written and back to A1 at the end
            // of this method. A1 is therefore the reference style in force when
            // AddCustomNamesToSheet builds the range names.
            OffsSheet.ReferenceStyle = ReferenceStyle.R1C1;
            // The count is one label column plus one column per _ComponentList entry. If a
            // component is added to the list, this count and the header row must grow with it, or
            // its named column has no laid-out cell.
            OffsSheet.ColumnCount = 18;
            OffsSheet.ColumnHeader.RowCount = 0;
            // The count is one header row plus one row per _Costs entry, so 1 + 10 = 11.
            OffsSheet.RowCount = 11;
            OffsSheet.RowHeader.ColumnCount = 0;
            OffsSheet.ActiveSkin = DefaultSkins.Classic;
            // The corner cell above the row labels is made inert: it is locked, cannot take focus
            // and is skipped by Tab.
            OffsSheet.Cells[0, 0].BackColor = SystemColors.ButtonFace;
            OffsSheet.Cells[0, 0].CanFocus = false;
            OffsSheet.Cells[0, 0].Locked = true;
            OffsSheet.Cells[0, 0].NoteStyle = NoteStyle.Floating;
            OffsSheet.Cells[0, 0].TabStop = false;
            // The header text in row 0 must follow the order of _ComponentList, because values are
            // placed by the column of the named range, not by this text.
            OffsSheet.Cells[0, 1].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 1].Value = "Jacket";
            OffsSheet.Cells[0, 2].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 2].Value = "Topsides";
            OffsSheet.Cells[0, 3].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 3].Value = "Offshore pipelines";
            OffsSheet.Cells[0, 4].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 4].Value = "Power cable";
            OffsSheet.Cells[0, 5].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 5].Value = "Subsea";
            OffsSheet.Cells[0, 6].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 6].Value = "Offshore drilling";
            OffsSheet.Cells[0, 7].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 7].Value = "TLP";
            OffsSheet.Cells[0, 8].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 8].Value = "Tanker";
            OffsSheet.Cells[0, 9].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 9].Value = "Cyl. hull";
            OffsSheet.Cells[0, 10].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 10].Value = "Semi-sub";
            OffsSheet.Cells[0, 11].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 11].Value = "Spar buoy";
            OffsSheet.Cells[0, 12].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 12].Value = "GBS";
            OffsSheet.Cells[0, 13].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 13].Value = "Barge";
            OffsSheet.Cells[0, 14].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 14].Value = "Offshore loading";
            OffsSheet.Cells[0, 15].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 15].Value = "Offshore wind farm";
            OffsSheet.Cells[0, 16].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 16].Value = "User defined";
            OffsSheet.Cells[0, 17].StyleName = "WrappedHeader";
            OffsSheet.Cells[0, 17].Value = "Bridge link";
            // Detailed decommissioning is a checkbox only for jacket, topsides and offshore
            // pipelines, in columns 1 to 3. SetOffshoreCellTypes later reads these boxes and, when
            // one is ticked, locks the other cost cells in its column.
            OffsSheet.Cells[1, 0].StyleName = "RowHeader";
            OffsSheet.Cells[1, 0].Value = "Detailed decommissioning";
            OffsSheet.Cells[1, 1].StyleName = "TF";
            OffsSheet.Cells[1, 2].StyleName = "TF";
            OffsSheet.Cells[1, 3].StyleName = "TF";
            OffsSheet.Cells[1, 4].StyleName = "NotValid";
            OffsSheet.Cells[1, 5].StyleName = "NotValid";
            OffsSheet.Cells[1, 6].StyleName = "NotValid";
            OffsSheet.Cells[1, 7].StyleName = "NotValid";
            OffsSheet.Cells[1, 8].StyleName = "NotValid";
            OffsSheet.Cells[1, 9].StyleName = "NotValid";
            OffsSheet.Cells[1, 10].StyleName = "NotValid";
            OffsSheet.Cells[1, 11].StyleName = "NotValid";
            OffsSheet.Cells[1, 12].StyleName = "NotValid";
            OffsSheet.Cells[1, 13].StyleName = "NotValid";
            OffsSheet.Cells[1, 14].StyleName = "NotValid";
            OffsSheet.Cells[1, 15].StyleName = "NotValid";
            OffsSheet.Cells[1, 16].StyleName = "NotValid";
            OffsSheet.Cells[1, 17].StyleName = "NotValid";
            OffsSheet.Cells[2, 0].StyleName = "RowHeader";
            OffsSheet.Cells[2, 0].Value = "Equipment";
            // From this row down, the mix of EdNo and NotValid decides which pairs accept values.
            // SetSpreadSheetValue writes only to cells styled EdNo, TF or a Dis style.
            OffsSheet.Cells[2, 1].StyleName = "NotValid";
            OffsSheet.Cells[2, 2].StyleName = "EdNo";
            OffsSheet.Cells[2, 3].StyleName = "NotValid";
            OffsSheet.Cells[2, 4].StyleName = "NotValid";
            OffsSheet.Cells[2, 5].StyleName = "EdNo";
            OffsSheet.Cells[2, 6].StyleName = "EdNo";
            OffsSheet.Cells[2, 7].StyleName = "NotValid";
            OffsSheet.Cells[2, 8].StyleName = "EdNo";
            OffsSheet.Cells[2, 9].StyleName = "NotValid";
            OffsSheet.Cells[2, 10].StyleName = "EdNo";
            OffsSheet.Cells[2, 11].StyleName = "NotValid";
            OffsSheet.Cells[2, 12].StyleName = "NotValid";
            OffsSheet.Cells[2, 13].StyleName = "EdNo";
            OffsSheet.Cells[2, 14].StyleName = "EdNo";
            OffsSheet.Cells[2, 15].StyleName = "EdNo";
            OffsSheet.Cells[2, 16].StyleName = "EdNo";
            OffsSheet.Cells[2, 17].StyleName = "NotValid";
            OffsSheet.Cells[3, 0].StyleName = "RowHeader";
            OffsSheet.Cells[3, 0].Value = "Materials";
            OffsSheet.Cells[3, 1].StyleName = "EdNo";
            OffsSheet.Cells[3, 2].StyleName = "EdNo";
            OffsSheet.Cells[3, 3].StyleName = "EdNo";
            OffsSheet.Cells[3, 4].StyleName = "EdNo";
            OffsSheet.Cells[3, 5].StyleName = "EdNo";
            OffsSheet.Cells[3, 6].StyleName = "EdNo";
            OffsSheet.Cells[3, 7].StyleName = "EdNo";
            OffsSheet.Cells[3, 8].StyleName = "EdNo";
            OffsSheet.Cells[3, 9].StyleName = "EdNo";
            OffsSheet.Cells[3, 10].StyleName = "EdNo";
            OffsSheet.Cells[3, 11].StyleName = "EdNo";
            OffsSheet.Cells[3, 12].StyleName = "EdNo";
            OffsSheet.Cells[3, 13].StyleName = "EdNo";
            OffsSheet.Cells[3, 14].StyleName = "EdNo";
            OffsSheet.Cells[3, 15].StyleName = "EdNo";
            OffsSheet.Cells[3, 16].StyleName = "EdNo";
            OffsSheet.Cells[3, 17].StyleName = "EdNo";
            OffsSheet.Cells[4, 0].StyleName = "RowHeader";
            OffsSheet.Cells[4, 0].Value = "Fabrication";
            OffsSheet.Cells[4, 1].StyleName = "EdNo";
            OffsSheet.Cells[4, 2].StyleName = "EdNo";
            // Offshore pipelines, power cable, subsea, drilling, barge and offshore loading have
            // no fabrication cost, so their cells stay NotValid.
            OffsSheet.Cells[4, 3].StyleName = "NotValid";
            OffsSheet.Cells[4, 4].StyleName = "NotValid";
            OffsSheet.Cells[4, 5].StyleName = "NotValid";
            OffsSheet.Cells[4, 6].StyleName = "NotValid";
            OffsSheet.Cells[4, 7].StyleName = "EdNo";
            OffsSheet.Cells[4, 8].StyleName = "EdNo";
            OffsSheet.Cells[4, 9].StyleName = "EdNo";
            OffsSheet.Cells[4, 10].StyleName = "EdNo";
            OffsSheet.Cells[4, 11].StyleName = "EdNo";
            OffsSheet.Cells[4, 12].StyleName = "EdNo";
            OffsSheet.Cells[4, 13].StyleName = "NotValid";
            OffsSheet.Cells[4, 14].StyleName = "NotValid";
            OffsSheet.Cells[4, 15].StyleName = "EdNo";
            OffsSheet.Cells[4, 16].StyleName = "EdNo";
            OffsSheet.Cells[4, 17].StyleName = "EdNo";
            OffsSheet.Cells[5, 0].StyleName = "RowHeader";
            OffsSheet.Cells[5, 0].Value = "Installation";
            OffsSheet.Cells[5, 1].StyleName = "EdNo";
            OffsSheet.Cells[5, 2].StyleName = "EdNo";
            OffsSheet.Cells[5, 3].StyleName = "EdNo";
            OffsSheet.Cells[5, 4].StyleName = "EdNo";
            OffsSheet.Cells[5, 5].StyleName = "EdNo";
            OffsSheet.Cells[5, 6].StyleName = "EdNo";
            OffsSheet.Cells[5, 7].StyleName = "EdNo";
            OffsSheet.Cells[5, 8].StyleName = "EdNo";
            OffsSheet.Cells[5, 9].StyleName = "EdNo";
            OffsSheet.Cells[5, 10].StyleName = "EdNo";
            OffsSheet.Cells[5, 11].StyleName = "EdNo";
            OffsSheet.Cells[5, 12].StyleName = "EdNo";
            OffsSheet.Cells[5, 13].StyleName = "EdNo";
            OffsSheet.Cells[5, 14].StyleName = "EdNo";
            OffsSheet.Cells[5, 15].StyleName = "EdNo";
            OffsSheet.Cells[5, 16].StyleName = "EdNo";
            OffsSheet.Cells[5, 17].StyleName = "EdNo";
            OffsSheet.Cells[6, 0].StyleName = "RowHeader";
            OffsSheet.Cells[6, 0].Value = "Hook-up and commissioning";
            // Hook-up and commissioning is editable only for topsides, tanker, semi-sub, offshore
            // wind farm and user defined.
            OffsSheet.Cells[6, 1].StyleName = "NotValid";
            OffsSheet.Cells[6, 2].StyleName = "EdNo";
            OffsSheet.Cells[6, 3].StyleName = "NotValid";
            OffsSheet.Cells[6, 4].StyleName = "NotValid";
            OffsSheet.Cells[6, 5].StyleName = "NotValid";
            OffsSheet.Cells[6, 6].StyleName = "NotValid";
            OffsSheet.Cells[6, 7].StyleName = "NotValid";
            OffsSheet.Cells[6, 8].StyleName = "EdNo";
            OffsSheet.Cells[6, 9].StyleName = "NotValid";
            OffsSheet.Cells[6, 10].StyleName = "EdNo";
            OffsSheet.Cells[6, 11].StyleName = "NotValid";
            OffsSheet.Cells[6, 12].StyleName = "NotValid";
            OffsSheet.Cells[6, 13].StyleName = "NotValid";
            OffsSheet.Cells[6, 14].StyleName = "NotValid";
            OffsSheet.Cells[6, 15].StyleName = "EdNo";
            OffsSheet.Cells[6, 16].StyleName = "EdNo";
            OffsSheet.Cells[6, 17].StyleName = "NotValid";
            OffsSheet.Cells[7, 0].StyleName = "RowHeader";
            OffsSheet.Cells[7, 0].Value = "Design and project management";
            OffsSheet.Cells[7, 1].StyleName = "EdNo";
            OffsSheet.Cells[7, 2].StyleName = "EdNo";
            OffsSheet.Cells[7, 3].StyleName = "EdNo";
            OffsSheet.Cells[7, 4].StyleName = "EdNo";
            OffsSheet.Cells[7, 5].StyleName = "EdNo";
            OffsSheet.Cells[7, 6].StyleName = "EdNo";
            OffsSheet.Cells[7, 7].StyleName = "EdNo";
            OffsSheet.Cells[7, 8].StyleName = "EdNo";
            OffsSheet.Cells[7, 9].StyleName = "EdNo";
            OffsSheet.Cells[7, 10].StyleName = "EdNo";
            OffsSheet.Cells[7, 11].StyleName = "EdNo";
            OffsSheet.Cells[7, 12].StyleName = "EdNo";
            OffsSheet.Cells[7, 13].StyleName = "EdNo";
            OffsSheet.Cells[7, 14].StyleName = "EdNo";
            OffsSheet.Cells[7, 15].StyleName = "EdNo";
            OffsSheet.Cells[7, 16].StyleName = "EdNo";
            OffsSheet.Cells[7, 17].StyleName = "EdNo";
            OffsSheet.Cells[8, 0].StyleName = "RowHeader";
            OffsSheet.Cells[8, 0].Value = "Insurance and certification";
            OffsSheet.Cells[8, 1].StyleName = "EdNo";
            OffsSheet.Cells[8, 2].StyleName = "EdNo";
            OffsSheet.Cells[8, 3].StyleName = "EdNo";
            OffsSheet.Cells[8, 4].StyleName = "EdNo";
            OffsSheet.Cells[8, 5].StyleName = "EdNo";
            OffsSheet.Cells[8, 6].StyleName = "EdNo";
            OffsSheet.Cells[8, 7].StyleName = "EdNo";
            OffsSheet.Cells[8, 8].StyleName = "EdNo";
            OffsSheet.Cells[8, 9].StyleName = "EdNo";
            OffsSheet.Cells[8, 10].StyleName = "EdNo";
            OffsSheet.Cells[8, 11].StyleName = "EdNo";
            OffsSheet.Cells[8, 12].StyleName = "EdNo";
            OffsSheet.Cells[8, 13].StyleName = "EdNo";
            OffsSheet.Cells[8, 14].StyleName = "EdNo";
            OffsSheet.Cells[8, 15].StyleName = "EdNo";
            OffsSheet.Cells[8, 16].StyleName = "EdNo";
            OffsSheet.Cells[8, 17].StyleName = "EdNo";
            OffsSheet.Cells[9, 0].StyleName = "RowHeader";
            OffsSheet.Cells[9, 0].Value = "Contingency";
            OffsSheet.Cells[9, 1].StyleName = "EdNo";
            OffsSheet.Cells[9, 2].StyleName = "EdNo";
            OffsSheet.Cells[9, 3].StyleName = "EdNo";
            OffsSheet.Cells[9, 4].StyleName = "EdNo";
            OffsSheet.Cells[9, 5].StyleName = "EdNo";
            OffsSheet.Cells[9, 6].StyleName = "EdNo";
            OffsSheet.Cells[9, 7].StyleName = "EdNo";
            OffsSheet.Cells[9, 8].StyleName = "EdNo";
            OffsSheet.Cells[9, 9].StyleName = "EdNo";
            OffsSheet.Cells[9, 10].StyleName = "EdNo";
            OffsSheet.Cells[9, 11].StyleName = "EdNo";
            OffsSheet.Cells[9, 12].StyleName = "EdNo";
            OffsSheet.Cells[9, 13].StyleName = "EdNo";
            OffsSheet.Cells[9, 14].StyleName = "EdNo";
            OffsSheet.Cells[9, 15].StyleName = "EdNo";
            OffsSheet.Cells[9, 16].StyleName = "EdNo";
            OffsSheet.Cells[9, 17].StyleName = "EdNo";
            OffsSheet.Cells[10, 0].StyleName = "RowHeader";
            OffsSheet.Cells[10, 0].Value = "Scrap material";
            // Scrap material is a checkbox for every component except user defined in column 16,
            // which is NotValid.
            OffsSheet.Cells[10, 1].StyleName = "TF";
            OffsSheet.Cells[10, 2].StyleName = "TF";
            OffsSheet.Cells[10, 3].StyleName = "TF";
            OffsSheet.Cells[10, 4].StyleName = "TF";
            OffsSheet.Cells[10, 5].StyleName = "TF";
            OffsSheet.Cells[10, 6].StyleName = "TF";
            OffsSheet.Cells[10, 7].StyleName = "TF";
            OffsSheet.Cells[10, 8].StyleName = "TF";
            OffsSheet.Cells[10, 9].StyleName = "TF";
            OffsSheet.Cells[10, 10].StyleName = "TF";
            OffsSheet.Cells[10, 11].StyleName = "TF";
            OffsSheet.Cells[10, 12].StyleName = "TF";
            OffsSheet.Cells[10, 13].StyleName = "TF";
            OffsSheet.Cells[10, 14].StyleName = "TF";
            OffsSheet.Cells[10, 15].StyleName = "TF";
            OffsSheet.Cells[10, 16].StyleName = "NotValid";
            OffsSheet.Cells[10, 17].StyleName = "TF";
            // Only the label column is widened; the component columns keep the default width, and
            // the taller header row gives the wrapped header text room.
            OffsSheet.Columns[0].Width = 190F;
            OffsSheet.Rows[0].Height = 35F;
            OffsSheet.VisualStyles = VisualStyles.On;
            OffsSheet.ReferenceStyle = ReferenceStyle.A1;

            // Establish the Components
            this._Costs.Clear();
            // Cost names follow the order of the row labels above, from Detailed in row 1 to Scrap
            // in row 10. AddCustomNamesToSheet assigns rows purely by this order, so reordering
            // the list without reordering the labels would send values to the wrong rows.
            this._Costs.Add("Detailed");
            this._Costs.Add("Equipment");
            this._Costs.Add("Materials");
            this._Costs.Add("Fabrication");
            this._Costs.Add("Installation");
            this._Costs.Add("HUC");
            this._Costs.Add("DesignProjMan");
            this._Costs.Add("InsCert");
            this._Costs.Add("ContingTot");
            this._Costs.Add("Scrap");

            // The order of this list is the column order: entry j names column j+1, so it follows
            // the header text in row 0.
            this._ComponentList.Clear();
            // Each enum member's ToString value is both the custom range name for its column and
            // the key passed to DecommValues.GetValue.
            this._ComponentList.Add(ComponentType.JACKET.ToString());
            this._ComponentList.Add(ComponentType.TOPSIDES.ToString());
            this._ComponentList.Add(ComponentType.PIPELINE.ToString());
            this._ComponentList.Add(ComponentType.POWERCABLEOFFSHORE.ToString());
            this._ComponentList.Add(ComponentType.SUBSEA.ToString());
            this._ComponentList.Add(ComponentType.DRILLING.ToString());
            this._ComponentList.Add(ComponentType.TLP.ToString());
            this._ComponentList.Add(ComponentType.TANKER.ToString());
            this._ComponentList.Add(ComponentType.CYLINDRICALHULL.ToString());
            this._ComponentList.Add(ComponentType.SEMISUB.ToString());
            this._ComponentList.Add(ComponentType.SPARBUOY.ToString());
            this._ComponentList.Add(ComponentType.GBS.ToString());
            this._ComponentList.Add(ComponentType.BARGE.ToString());
            this._ComponentList.Add(ComponentType.OFFSHORELOADING.ToString());
            this._ComponentList.Add(ComponentType.WINDFARMOFFSHORE.ToString());
            this._ComponentList.Add(ComponentType.USERDEFINED.ToString());
            this._ComponentList.Add(ComponentType.BRIDGELINK.ToString());

            // Add the Custom Names
            this.AddCustomNamesToSheet(OffsSheet);

            // Finally add the sheet to the workbook
            this._WorkBook.Sheets.Add(OffsSheet);
        }

        /// <summary>
        /// Lays out the onshore grid with 7 component columns and 8 cost rows. It has no Detailed
        /// decommissioning row, so populating it skips the checkbox-driven restyling used for
        /// offshore.
        /// </summary>
        private void AddOnshoreSheet()
        {
            // Create a formatted sheet with the styles applied
            SheetView OnSheet = new SheetView();
            OnSheet.Reset();

            // Start with the basic setup of the sheet
            OnSheet.SheetName = "Onshore";
            OnSheet.ReferenceStyle = ReferenceStyle.R1C1;
            // One label column plus 7 components.
            OnSheet.ColumnCount = 8;
            OnSheet.ColumnHeader.RowCount = 0;
            // One header row plus 8 costs.
            OnSheet.RowCount = 9;
            OnSheet.RowHeader.ColumnCount = 0;
            // The active cell starts at row 1, column 7, which is the Equipment cost for the
            // user-defined component.
            OnSheet.ActiveColumnIndex = 7;
            OnSheet.ActiveRowIndex = 1;
            // Unlike the offshore sheet, the corner cell here also gets the window-frame border
            // that the named styles use.
            LineBorder defaultBorder = new LineBorder(SystemColors.WindowFrame);
            OnSheet.Cells[0, 0].BackColor = SystemColors.ButtonFace;
            OnSheet.Cells[0, 0].Border = defaultBorder;
            OnSheet.Cells[0, 0].CanFocus = false;
            OnSheet.Cells[0, 0].Locked = true;
            OnSheet.Cells[0, 0].NoteStyle = NoteStyle.Floating;
            OnSheet.Cells[0, 0].TabStop = false;
            OnSheet.Cells[0, 1].StyleName = "WrappedHeader";
            OnSheet.Cells[0, 1].Value = "Production facilities";
            OnSheet.Cells[0, 2].StyleName = "WrappedHeader";
            OnSheet.Cells[0, 2].Value = "Onshore pipelines";
            OnSheet.Cells[0, 3].StyleName = "WrappedHeader";
            OnSheet.Cells[0, 3].Value = "Onshore drilling";
            OnSheet.Cells[0, 4].StyleName = "WrappedHeader";
            OnSheet.Cells[0, 4].Value = "Wellpad group";
            OnSheet.Cells[0, 5].StyleName = "WrappedHeader";
            OnSheet.Cells[0, 5].Value = "Terminal";
            OnSheet.Cells[0, 6].StyleName = "WrappedHeader";
            OnSheet.Cells[0, 6].Value = "Infrastructure";
            OnSheet.Cells[0, 7].StyleName = "WrappedHeader";
            OnSheet.Cells[0, 7].Value = "User defined";
            // Equipment is NotValid for onshore pipelines and infrastructure. Prefabrication below
            // also rules out onshore drilling, and Construction rules out infrastructure.
            OnSheet.Cells[1, 0].StyleName = "RowHeader";
            OnSheet.Cells[1, 0].Value = "Equipment";
            OnSheet.Cells[1, 1].StyleName = "EdNo";
            OnSheet.Cells[1, 2].StyleName = "NotValid";
            OnSheet.Cells[1, 3].StyleName = "EdNo";
            OnSheet.Cells[1, 4].StyleName = "EdNo";
            OnSheet.Cells[1, 5].StyleName = "EdNo";
            OnSheet.Cells[1, 6].StyleName = "NotValid";
            OnSheet.Cells[1, 7].StyleName = "EdNo";
            OnSheet.Cells[2, 0].StyleName = "RowHeader";
            OnSheet.Cells[2, 0].Value = "Materials";
            OnSheet.Cells[2, 1].StyleName = "EdNo";
            OnSheet.Cells[2, 2].StyleName = "EdNo";
            OnSheet.Cells[2, 3].StyleName = "EdNo";
            OnSheet.Cells[2, 4].StyleName = "EdNo";
            OnSheet.Cells[2, 5].StyleName = "EdNo";
            OnSheet.Cells[2, 6].StyleName = "EdNo";
            OnSheet.Cells[2, 7].StyleName = "EdNo";
            OnSheet.Cells[3, 0].StyleName = "RowHeader";
            OnSheet.Cells[3, 0].Value = "Prefabrication";
            OnSheet.Cells[3, 1].StyleName = "EdNo";
            OnSheet.Cells[3, 2].StyleName = "NotValid";
            OnSheet.Cells[3, 3].StyleName = "NotValid";
            OnSheet.Cells[3, 4].StyleName = "EdNo";
            OnSheet.Cells[3, 5].StyleName = "EdNo";
            OnSheet.Cells[3, 6].StyleName = "NotValid";
            OnSheet.Cells[3, 7].StyleName = "EdNo";
            OnSheet.Cells[4, 0].StyleName = "RowHeader";
            OnSheet.Cells[4, 0].Value = "Construction";
            OnSheet.Cells[4, 1].StyleName = "EdNo";
            OnSheet.Cells[4, 2].StyleName = "EdNo";
            OnSheet.Cells[4, 3].StyleName = "EdNo";
            OnSheet.Cells[4, 4].StyleName = "EdNo";
            OnSheet.Cells[4, 5].StyleName = "EdNo";
            OnSheet.Cells[4, 6].StyleName = "NotValid";
            OnSheet.Cells[4, 7].StyleName = "EdNo";
            OnSheet.Cells[5, 0].StyleName = "RowHeader";
            OnSheet.Cells[5, 0].Value = "Design and project management";
            OnSheet.Cells[5, 1].StyleName = "EdNo";
            OnSheet.Cells[5, 2].StyleName = "EdNo";
            OnSheet.Cells[5, 3].StyleName = "EdNo";
            OnSheet.Cells[5, 4].StyleName = "EdNo";
            OnSheet.Cells[5, 5].StyleName = "EdNo";
            OnSheet.Cells[5, 6].StyleName = "EdNo";
            OnSheet.Cells[5, 7].StyleName = "EdNo";
            OnSheet.Cells[6, 0].StyleName = "RowHeader";
            OnSheet.Cells[6, 0].Value = "Insurance and certification";
            OnSheet.Cells[6, 1].StyleName = "EdNo";
            OnSheet.Cells[6, 2].StyleName = "EdNo";
            OnSheet.Cells[6, 3].StyleName = "EdNo";
            OnSheet.Cells[6, 4].StyleName = "EdNo";
            OnSheet.Cells[6, 5].StyleName = "EdNo";
            OnSheet.Cells[6, 6].StyleName = "EdNo";
            OnSheet.Cells[6, 7].StyleName = "EdNo";
            OnSheet.Cells[7, 0].StyleName = "RowHeader";
            OnSheet.Cells[7, 0].Value = "Contingency";
            OnSheet.Cells[7, 1].StyleName = "EdNo";
            OnSheet.Cells[7, 2].StyleName = "EdNo";
            OnSheet.Cells[7, 3].StyleName = "EdNo";
            OnSheet.Cells[7, 4].StyleName = "EdNo";
            OnSheet.Cells[7, 5].StyleName = "EdNo";
            OnSheet.Cells[7, 6].StyleName = "EdNo";
            OnSheet.Cells[7, 7].StyleName = "EdNo";
            OnSheet.Cells[8, 0].StyleName = "RowHeader";
            OnSheet.Cells[8, 0].Value = "Scrap material";
            // Scrap material is a checkbox only in columns 1 to 5; infrastructure and user defined
            // cannot record scrap.
            OnSheet.Cells[8, 1].StyleName = "TF";
            OnSheet.Cells[8, 2].StyleName = "TF";
            OnSheet.Cells[8, 3].StyleName = "TF";
            OnSheet.Cells[8, 4].StyleName = "TF";
            OnSheet.Cells[8, 5].StyleName = "TF";
            OnSheet.Cells[8, 6].StyleName = "NotValid";
            OnSheet.Cells[8, 7].StyleName = "NotValid";
            // Each component column is fixed at 80, next to the 190-wide label column.
            OnSheet.Columns[0].Width = 190F;
            OnSheet.Columns[1].Width = 80F;
            OnSheet.Columns[2].Width = 80F;
            OnSheet.Columns[3].Width = 80F;
            OnSheet.Columns[4].Width = 80F;
            OnSheet.Columns[5].Width = 80F;
            OnSheet.Columns[6].Width = 80F;
            OnSheet.Columns[7].Width = 80F;
            OnSheet.RowHeader.Columns.Default.Resizable = true;
            OnSheet.Rows[0].Height = 35F;
            OnSheet.VisualStyles = VisualStyles.On;
            OnSheet.ReferenceStyle = ReferenceStyle.A1;

            // Establish the Components
            this._Costs.Clear();
            // The order matches the row labels, from Equipment in row 1 to Scrap in row 8. There
            // is no Detailed entry, matching the missing row.
            this._Costs.Add("Equipment");
            this._Costs.Add("Materials");
            this._Costs.Add("Prefabrication");
            this._Costs.Add("Construction");
            this._Costs.Add("DesignProjMan");
            this._Costs.Add("InsCert");
            this._Costs.Add("ContingTot");
            this._Costs.Add("Scrap");

            // Entry j names column j+1, so it follows the header text in row 0.
            this._ComponentList.Clear();
            this._ComponentList.Add(ComponentType.ONSHOREPRODFAC.ToString());
            this._ComponentList.Add(ComponentType.ONSHOREPIPE.ToString());
            this._ComponentList.Add(ComponentType.ONSHOREDRILL.ToString());
            this._ComponentList.Add(ComponentType.ONSHOREWELL.ToString());
            this._ComponentList.Add(ComponentType.ONSHORETERMFAC.ToString());
            this._ComponentList.Add(ComponentType.ONSHOREINFRA.ToString());
            this._ComponentList.Add(ComponentType.ONSHOREUSER.ToString());

            // Add the Custom Names
            this.AddCustomNamesToSheet(OnSheet);

            // Finally add the sheet to the workbook
            this._WorkBook.Sheets.Clear();
            // The sheet is added after the collection is cleared, so it becomes the only sheet and
            // takes index 0, where AddStylesToWorkBook and GetDecommBookPopulated look for it.
            this._WorkBook.Sheets.Add(OnSheet);
        }

        /// <summary>
        /// Lays out a one-component grid: a single value column for LNG regasification against the
        /// same eight cost rows as onshore. Every pair is editable except Scrap, which is a
        /// checkbox.
        /// </summary>
        private void AddLngRegasSheet()
        {
            // Create a formatted sheet with the styles applied
            SheetView LngRegasSheet = new SheetView();
            LngRegasSheet.Reset();

            // Start with the basic setup of the sheet
            LngRegasSheet.SheetName = "LNG Regasification";
            LngRegasSheet.ReferenceStyle = ReferenceStyle.R1C1;
            // One label column plus one component. GetDecommBookPopulated later widens the sheet
            // to six columns for its title and footer spans.
            LngRegasSheet.ColumnCount = 2;
            LngRegasSheet.ColumnHeader.RowCount = 0;
            LngRegasSheet.RowCount = 9;
            LngRegasSheet.RowHeader.ColumnCount = 0;
            // The active cell starts on the Scrap checkbox in the last row.
            LngRegasSheet.ActiveColumnIndex = 1;
            LngRegasSheet.ActiveRowIndex = 8;
            LineBorder defaultBorder = new LineBorder(SystemColors.WindowFrame);
            LngRegasSheet.Cells[0, 0].BackColor = SystemColors.ButtonFace;
            LngRegasSheet.Cells[0, 0].Border = defaultBorder;
            LngRegasSheet.Cells[0, 0].CanFocus = false;
            LngRegasSheet.Cells[0, 0].Locked = true;
            LngRegasSheet.Cells[0, 0].NoteStyle = NoteStyle.Floating;
            LngRegasSheet.Cells[0, 0].TabStop = false;
            LngRegasSheet.Cells[0, 1].StyleName = "WrappedHeader";
            LngRegasSheet.Cells[0, 1].Value = "LNG Regasification";
            LngRegasSheet.Cells[1, 0].StyleName = "RowHeader";
            LngRegasSheet.Cells[1, 0].Value = "Equipment";
            LngRegasSheet.Cells[1, 1].StyleName = "EdNo";
            LngRegasSheet.Cells[2, 0].StyleName = "RowHeader";
            LngRegasSheet.Cells[2, 0].Value = "Materials";
            LngRegasSheet.Cells[2, 1].StyleName = "EdNo";
            LngRegasSheet.Cells[3, 0].StyleName = "RowHeader";
            LngRegasSheet.Cells[3, 0].Value = "Prefabrication";
            LngRegasSheet.Cells[3, 1].StyleName = "EdNo";
            LngRegasSheet.Cells[4, 0].StyleName = "RowHeader";
            LngRegasSheet.Cells[4, 0].Value = "Construction";
            LngRegasSheet.Cells[4, 1].StyleName = "EdNo";
            LngRegasSheet.Cells[5, 0].StyleName = "RowHeader";
            LngRegasSheet.Cells[5, 0].Value = "Design and project management";
            LngRegasSheet.Cells[5, 1].StyleName = "EdNo";
            LngRegasSheet.Cells[6, 0].StyleName = "RowHeader";
            LngRegasSheet.Cells[6, 0].Value = "Insurance and certification";
            LngRegasSheet.Cells[6, 1].StyleName = "EdNo";
            LngRegasSheet.Cells[7, 0].StyleName = "RowHeader";
            LngRegasSheet.Cells[7, 0].Value = "Contingency";
            LngRegasSheet.Cells[7, 1].StyleName = "EdNo";
            LngRegasSheet.Cells[8, 0].StyleName = "RowHeader";
            LngRegasSheet.Cells[8, 0].Value = "Scrap material";
            LngRegasSheet.Cells[8, 1].StyleName = "TF";
            LngRegasSheet.Columns[0].Width = 190F;
            LngRegasSheet.Columns[1].Width = 85F;
            LngRegasSheet.RowHeader.Columns.Default.Resizable = true;
            LngRegasSheet.Rows[0].Height = 35F;
            LngRegasSheet.VisualStyles = VisualStyles.On;
            LngRegasSheet.ReferenceStyle = ReferenceStyle.A1;

            // Establish the Components
            this._Costs.Clear();
            // These are the same eight cost names, in the same order, as on the onshore sheet,
            // matching row labels 1 to 8 above.
            this._Costs.Add("Equipment");
            this._Costs.Add("Materials");
            this._Costs.Add("Prefabrication");
            this._Costs.Add("Construction");
            this._Costs.Add("DesignProjMan");
            this._Costs.Add("InsCert");
            this._Costs.Add("ContingTot");
            this._Costs.Add("Scrap");

            this._ComponentList.Clear();
            // With one component, AddCustomNamesToSheet names only column 1, spanning rows 0 to 8.
            this._ComponentList.Add(ComponentType.LNGREGASONSHORE.ToString());

            // Add the Custom Names
            this.AddCustomNamesToSheet(LngRegasSheet);

            // Finally add the sheet to the workbook
            this._WorkBook.Sheets.Clear();
            // After the clear this is the only sheet, so it is Sheets[0].
            this._WorkBook.Sheets.Add(LngRegasSheet);
        }

        /// <summary>
        /// Builds the liquefaction counterpart of the regasification grid, with the same cost rows
        /// and one component column. It differs in column widths, a taller header row and hidden
        /// column and row headers.
        /// </summary>
        private void AddLngLiquefactionSheet()
        {
            // Create a formatted sheet with the styles applied
            SheetView LngLiqSheet = new SheetView();
            LngLiqSheet.Reset();

            // Start with the basic setup of the sheet
            LngLiqSheet.SheetName = "LNG Liquefaction";
            LngLiqSheet.ReferenceStyle = ReferenceStyle.R1C1;
            LngLiqSheet.ColumnCount = 2;
            LngLiqSheet.ColumnHeader.RowCount = 0;
            LngLiqSheet.RowCount = 9;
            LngLiqSheet.RowHeader.ColumnCount = 0;
            LineBorder defaultBorder = new LineBorder(SystemColors.WindowFrame);
            LngLiqSheet.Cells[0, 0].BackColor = SystemColors.ButtonFace;
            LngLiqSheet.Cells[0, 0].Border = defaultBorder;
            LngLiqSheet.Cells[0, 0].CanFocus = false;
            LngLiqSheet.Cells[0, 0].NoteStyle = NoteStyle.Floating;
            LngLiqSheet.Cells[0, 0].TabStop = false;
            LngLiqSheet.Cells[0, 1].StyleName = "WrappedHeader";
            LngLiqSheet.Cells[0, 1].Value = "LNG Liquefaction";
            LngLiqSheet.Cells[1, 0].StyleName = "RowHeader";
            LngLiqSheet.Cells[1, 0].Value = "Equipment";
            LngLiqSheet.Cells[1, 1].StyleName = "EdNo";
            LngLiqSheet.Cells[2, 0].StyleName = "RowHeader";
            LngLiqSheet.Cells[2, 0].Value = "Materials";
            LngLiqSheet.Cells[2, 1].StyleName = "EdNo";
            LngLiqSheet.Cells[3, 0].StyleName = "RowHeader";
            LngLiqSheet.Cells[3, 0].Value = "Prefabrication";
            LngLiqSheet.Cells[3, 1].StyleName = "EdNo";
            LngLiqSheet.Cells[4, 0].StyleName = "RowHeader";
            LngLiqSheet.Cells[4, 0].Value = "Construction";
            LngLiqSheet.Cells[4, 1].StyleName = "EdNo";
            LngLiqSheet.Cells[5, 0].StyleName = "RowHeader";
            LngLiqSheet.Cells[5, 0].Value = "Design and project management";
            LngLiqSheet.Cells[5, 1].StyleName = "EdNo";
            LngLiqSheet.Cells[6, 0].StyleName = "RowHeader";
            LngLiqSheet.Cells[6, 0].Value = "Insurance and certification";
            LngLiqSheet.Cells[6, 1].StyleName = "EdNo";
            LngLiqSheet.Cells[7, 0].StyleName = "RowHeader";
            LngLiqSheet.Cells[7, 0].Value = "Contingency";
            LngLiqSheet.Cells[7, 1].StyleName = "EdNo";
            LngLiqSheet.Cells[8, 0].StyleName = "RowHeader";
            LngLiqSheet.Cells[8, 0].Value = "Scrap material";
            LngLiqSheet.Cells[8, 1].StyleName = "TF";
            // With the control's own column and row headers hidden, row 0 and column 0 of the data
            // area are the only labels shown.
            LngLiqSheet.ColumnHeader.Visible = false;
            LngLiqSheet.Columns[0].Width = 163F;
            LngLiqSheet.Columns[1].Width = 102F;
            LngLiqSheet.RowHeader.Columns.Default.Resizable = false;
            LngLiqSheet.RowHeader.Visible = false;
            // This header row is taller than the 35 used on the other sheets, to fit the narrower
            // wrapped header.
            LngLiqSheet.Rows[0].Height = 50F;
            LngLiqSheet.VisualStyles = VisualStyles.On;
            LngLiqSheet.ReferenceStyle = ReferenceStyle.A1;

            // Establish the Components
            this._Costs.Clear();
            this._Costs.Add("Equipment");
            this._Costs.Add("Materials");
            this._Costs.Add("Prefabrication");
            this._Costs.Add("Construction");
            this._Costs.Add("DesignProjMan");
            this._Costs.Add("InsCert");
            this._Costs.Add("ContingTot");
            this._Costs.Add("Scrap");

            this._ComponentList.Clear();
            // The single component is named over column 1, rows 0 to 8, as on the regasification
            // sheet.
            this._ComponentList.Add(ComponentType.LNGLIQONSHORE.ToString());

            // Add the Custom Names
            this.AddCustomNamesToSheet(LngLiqSheet);

            // Finally add the sheet to the workbook
            this._WorkBook.Sheets.Clear();
            // After the clear this is the only sheet, so it is Sheets[0].
            this._WorkBook.Sheets.Add(LngLiqSheet);
        }

        #endregion

        /// <summary>
        /// Add the styles to the workbook
        /// </summary>
        private void AddStylesToWorkBook(bool monochrome)
        {
            // Nothing much else you can do - Prep your styles
            LineBorder defaultBorder = new LineBorder(SystemColors.WindowFrame);

            // Add check box cell
            CheckBoxCellType checkBoxCellType = new CheckBoxCellType();

            // Add percentage cell
            PercentCellType percentType = new PercentCellType();

            // Add a wrapped header
            NamedStyle WrappedHeader = new NamedStyle("WrappedHeader");
            // The header, row-label and NotValid styles share this grey background and the
            // window-frame border. All three are locked and cannot take focus, so only data cells
            // can be edited.
            WrappedHeader.BackColor = Color.FromArgb(192, 192, 192);
            WrappedHeader.Border = defaultBorder;
            WrappedHeader.CanFocus = false;
            WrappedHeader.HorizontalAlignment = CellHorizontalAlignment.Center;
            WrappedHeader.Locked = true;
            WrappedHeader.NoteStyle = NoteStyle.Floating;
            // Word wrap lets long component names, such as Offshore wind farm, break across lines
            // in the taller header row.
            TextCellType wrapped = new TextCellType();
            wrapped.WordWrap = true;
            // A clone is assigned, so the style holds its own copy of the text cell type and not
            // the local instance.
            WrappedHeader.CellType = (ICellType)wrapped.Clone();

            // Add a row header
            NamedStyle rowHeader = new NamedStyle("RowHeader");
            rowHeader.BackColor = Color.FromArgb(192, 192, 192);
            rowHeader.Border = defaultBorder;
            rowHeader.CanFocus = false;
            rowHeader.HorizontalAlignment = CellHorizontalAlignment.Left;
            rowHeader.Locked = true;
            rowHeader.NoteStyle = NoteStyle.Floating;

            // Version 8 requires me to setup not valid cells with a style
            NamedStyle notValidCells = new NamedStyle("NotValid");
            notValidCells.BackColor = Color.FromArgb(192, 192, 192);
            notValidCells.Border = defaultBorder;
            notValidCells.CanFocus = false;
            notValidCells.Locked = true;
            notValidCells.NoteStyle = NoteStyle.Floating;
            // TabStop false keeps Tab from stopping on NotValid cells; the RowHeader style does
            // not set this.
            notValidCells.TabStop = false;

            // Add the number styles
            NamedStyle editNo = new NamedStyle("EdNo");
            // EdNo does not set Locked, unlike the grey and Dis styles. It is the number style
            // that takes input, on a white background with a percent cell type.
            editNo.Border = defaultBorder;
            // The accepted range for input is 0 to 10. The same percentType object is shared with
            // DisNo below, so changing these limits for one style changes both.
            percentType.MaximumValue = 10.0;
            percentType.MinimumValue = 0.0;
            editNo.CellType = percentType;
            // monochrome selects black for entered numbers; otherwise they are blue. DisNo below
            // always uses the inactive-border colour.
            editNo.ForeColor = monochrome ? Color.Black : Color.Blue;
            editNo.BackColor = Color.White;
            editNo.NoteStyle = NoteStyle.Floating;
            editNo.Renderer = percentType;

            // Significant change for version 8 - Add the text style which we can use for boolean values
            NamedStyle textStyle = new NamedStyle("TF");
            // TF turns the cell into a centred checkbox. SetSpreadSheetValue writes the stored
            // number into it, and SetOffshoreCellTypes treats a value of 1 as ticked.
            textStyle.BackColor = Color.White;
            textStyle.Border = defaultBorder;
            textStyle.CellType = checkBoxCellType;
            textStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
            textStyle.NoteStyle = NoteStyle.Floating;
            textStyle.Renderer = checkBoxCellType;

            // The disabled styles
            NamedStyle displayNo = new NamedStyle("DisNo");
            // DisNo is the locked counterpart of EdNo, swapped in by
            // SetCellTypeOnDetailedSelection when a Detailed checkbox is ticked. It keeps the
            // percent cell type, so the stored value is still shown.
            displayNo.Border = defaultBorder;
            // These lines reassign the same limits on the object already configured for EdNo.
            percentType.MaximumValue = 10.0;
            percentType.MinimumValue = 0.0;
            displayNo.CellType = percentType;
            displayNo.ForeColor = SystemColors.InactiveBorder;
            displayNo.BackColor = Color.White;
            // Locked is what prevents editing; the fore colour only marks the cell as disabled.
            displayNo.Locked = true;
            displayNo.NoteStyle = NoteStyle.Floating;
            displayNo.Renderer = percentType;

            // DisTF is the locked checkbox used in place of TF in a column whose Detailed box is
            // ticked, which applies to that column's Scrap cell.
            NamedStyle displayTxt = new NamedStyle("DisTF");
            displayTxt.Border = defaultBorder;
            displayTxt.CellType = checkBoxCellType;
            displayTxt.HorizontalAlignment = CellHorizontalAlignment.Center;
            displayTxt.Locked = true;
            displayTxt.NoteStyle = NoteStyle.Floating;
            displayTxt.Renderer = checkBoxCellType;
            displayTxt.BackColor = Color.White;

            // Standard styles (work for all sheets)
            NamedStyle defHeader = new NamedStyle("HeaderDefault");
            // These four styles use the names HeaderDefault, RowHeaderDefault, CornerDefault and
            // DataAreaDefault. Only the header and data area styles get settings; the row header
            // and corner styles are added empty.
            defHeader.BackColor = SystemColors.Control;
            defHeader.ForeColor = SystemColors.ControlText;
            defHeader.HorizontalAlignment = CellHorizontalAlignment.Center;
            NamedStyle defRowHeader = new NamedStyle("RowHeaderDefault");
            NamedStyle defCorner = new NamedStyle("CornerDefault");
            NamedStyle defData = new NamedStyle("DataAreaDefault");
            defData.BackColor = Color.White;

            this._WorkBook.BackColor = Color.White;
            // The same eleven style objects are registered twice, here on the workbook and below
            // on the first sheet.
            this._WorkBook.NamedStyles.AddRange(
                new[]
                {
                    WrappedHeader, 
                    rowHeader, 
                    notValidCells,
                    editNo,
                    textStyle,
                    displayNo,
                    displayTxt,
                    defHeader,
                    defRowHeader,
                    defCorner,
                    defData
                });

            // Sheets[0] must already exist, which is why GetDecommBook calls this method only
            // after an Add*Sheet method has added the sheet.
            this._WorkBook.Sheets[0].NamedStyles.AddRange(
                new[]
                {
                    WrappedHeader, 
                    rowHeader, 
                    notValidCells, 
                    editNo, 
                    textStyle, 
                    displayNo, 
                    displayTxt,
                    defHeader,
                    defRowHeader,
                    defCorner,
                    defData
                });
        }

        /// <summary>
        /// Add Custom Named References to make it easier to code
        /// </summary>
        /// <param name="Sheet">The Sheet to add the names to</param>
        private void AddCustomNamesToSheet(SheetView Sheet)
        {
            // CmpCount and CostCount also serve as the last column and last row index, because
            // data starts at index 1 after the label column and header row. For onshore, 7
            // components and 8 costs give last column 7 and last row 8.
            int CmpCount = this._ComponentList.Count;
            int CostCount = this._Costs.Count;
            // nRows and nCols are incremented before use, so the first cost gets row 1 and the
            // first component gets column 1, which skips the header row and label column.
            int nRows = 0, nCols = 0;

            // Add a Row Reference for each Cost & a Column Reference for each Component Type
            foreach (string CostName in this._Costs)
            {
                nRows++;
                // Each cost name covers its whole row, from the label in column 0 to the last
                // component column. For example, onshore Equipment covers row 1, columns 0 to 7.
                // SetSpreadSheetValue reads back only the row of this range.
                Sheet.AddCustomName(CostName, Sheet.Cells[nRows, 0, nRows, CmpCount].ToString(), 0, 0);
            }

            foreach (string ComponentName in this._ComponentList)
            {
                nCols++;
                // Each component name covers its whole column, from the header in row 0 down to
                // the last cost row. For example, ONSHOREPRODFAC covers column 1, rows 0 to 8, and
                // only its column is read back. A cost row and a component column therefore meet
                // at exactly one data cell.
                Sheet.AddCustomName(ComponentName, Sheet.Cells[0, nCols, CostCount, nCols].ToString(), 0, 0);
            }
        }

        /// <summary>
        /// Save a value to a named cell in the spreadsheet
        /// </summary>
        /// <param name="wkSheet">The Worksheet to use</param>
        /// <param name="ComponentTypeName">The Component to set</param>
        /// <param name="CostCentre">The Name of the cost</param>
        /// <param name="Value">The value to save</param>
        private void SetSpreadSheetValue(SheetView wkSheet, string ComponentTypeName, string CostCentre, double Value)
        {
            // Lookup the names from the Spread
            FarPoint.CalcEngine.ReferenceExpression RowRef = wkSheet.GetCustomName(CostCentre) as FarPoint.CalcEngine.ReferenceExpression;
            // Both lookups use an as cast, so a name that does not come back as a
            // ReferenceExpression yields null, and reading Row or Column on the next lines then
            // throws.
            FarPoint.CalcEngine.ReferenceExpression ColRef = wkSheet.GetCustomName(ComponentTypeName) as FarPoint.CalcEngine.ReferenceExpression;
            // The cost range supplies the row and the component range supplies the column. For
            // example, onshore Materials and ONSHOREPIPE resolve to row 2, column 2, an EdNo cell.
            int nRow = RowRef.Row;
            int nCol = ColRef.Column;

            // Work out the styling on the cell
            string StyleName = wkSheet.Cells[nRow, nCol].StyleName;

            // Only set values on valid cell styles
            if (StyleName.StartsWith("E") || StyleName.StartsWith("Dis") || StyleName == "TF")
            {
                // a value needs to be set
                if (Value >= 0)
                {
                    // Cells styled NotValid, RowHeader or WrappedHeader fail the style test above
                    // and are never written. Negative values are dropped and leave the cell as the
                    // layout left it, so a value of -1 never appears, while zero is written.
                    wkSheet.SetValue(nRow, nCol, Value);
                }
            }
        }

        /// <summary>
        /// Restyles each offshore column whose Detailed decommissioning cell holds a checkbox,
        /// locking or unlocking that column's cost cells according to the box's current value. It
        /// must run while the Detailed row is still row 1, before GetDecommBookPopulated inserts
        /// its title rows.
        /// </summary>
        private void SetOffshoreCellTypes(SheetView wkSheet, LicenceType licenceType)
        {
            // For any other licence type the method changes nothing.
            if (licenceType == LicenceType.Offshore)
            {
                // The Detailed decommissioning checkbox is in this row
                int nRow = 1;

                // Start after the row header column
                for (int nCol = 1; nCol < wkSheet.ColumnCount; nCol++)
                {
                    // Only perform null-checks if there is a cell type there
                    if (wkSheet.Cells[nRow, nCol].CellType != null && wkSheet.Cells[nRow, nCol].CellType.ToString() == "CheckBoxCellType")
                    {
                        // Get the value in this checkbox
                        object v = wkSheet.Cells[nRow, nCol].Value;

                        // then set the cell type
                        bool bVal = false;
                        if (Convert.ToDouble(v) == 1)
                        {
                            bVal = true;
                        }

                        // Unticked boxes are passed on as well, so a column that was locked
                        // earlier is switched back to its editable styles.
                        this.SetCellTypeOnDetailedSelection(wkSheet, nCol, bVal);
                    }
                }
            }
        }

        /// <summary>
        /// Changes the styles in a sheet depending on whether a checkbox is ticked or
        /// not in the first row.
        /// </summary>
        /// <param name="worksheet">The worksheet to check/modify</param>
        /// <param name="nCol">The index of the column to be checked.</param>
        /// <param name="bValue">If this is equal to true the checkbox is ticked and the cells are locked.</param>
        private void SetCellTypeOnDetailedSelection(SheetView worksheet, int nCol, bool bValue)
        {
            // Use the appropriate styling name if this checkbox is ticked (true) or not ticked (false)
            string styleNameOn = "EdNo";
            // The four names work as from-and-to pairs. By default the method turns DisNo back
            // into EdNo and DisTF back into TF, and a ticked box reverses both pairs.
            string styleNameOff = "DisNo";

            string sOffName = styleNameOff;
            string sOnName = styleNameOn;

            string TruefalseStyleOn = "TF";
            string TruefalseStyleOff = "DisTF";

            string tOffName = TruefalseStyleOff;
            string tOnName = TruefalseStyleOn;

            // When the box is ticked, EdNo becomes DisNo and TF becomes DisTF, which locks the
            // column. For the Jacket column this locks Materials, Fabrication, Installation,
            // Design, Insurance, Contingency and the Scrap checkbox, while the NotValid Equipment
            // and HUC cells stay as they are.
            if (bValue == true)
            {
                sOffName = styleNameOn;
                sOnName = styleNameOff;

                tOffName = TruefalseStyleOn;
                tOnName = TruefalseStyleOff;
            }

            // Loop through this column, setting the cell types as appropriate.
            for (int nRow = 2; nRow < worksheet.RowCount; nRow++)
            {
                // The loop starts at row 2, the first row under the Detailed row, so the checkbox
                // that drives the change is never restyled. Cells with any other style, such as
                // NotValid, are left alone, so a second run with the same value changes nothing.
                if (worksheet.Cells[nRow, nCol].StyleName == sOffName)
                {
                    worksheet.Cells[nRow, nCol].StyleName = sOnName;
                }
                else if (worksheet.Cells[nRow, nCol].StyleName == tOffName)
                {
                    // The checkbox pair is handled separately, so Scrap cells switch between TF
                    // and DisTF and never receive a number style.
                    worksheet.Cells[nRow, nCol].StyleName = tOnName;
                }
            }
        }
        #endregion
    }
}
