using System;
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.ProjectViewer
{
    /// <summary>
    /// Manages a set of report sheets for an associated application..
    /// </summary>
    public class ReportSheetManager
    {
        /// <summary>
        /// The list of report sheets.
        /// </summary>
        private List<ReportSheet> _reportSheets = new List<ReportSheet>();

        /// <summary>
        /// The comparison sheet. This report sheet will have for each section the sections of the associated sheets and this off course means that rows and cells
        /// also are united.
        /// </summary>
        private ReportSheet _comparisonSheet;

        /// <summary>
        /// The default comparison sheet. This report sheet will have for each section the sections of the associated sheets and this off course means that rows and cells
        /// also are united.
        /// </summary>
        private ReportSheet _defaultComparisonSheet;

        /// <summary>
        /// Whether the comparison sheets are dirty and need to be updated when requested.
        /// </summary>
        private bool _isComparisonDirty;

        /// <summary>
        /// Tries to get the comparison sheet or null of this manager contains no sheet items.
        /// </summary>
        /// <remarks>
        /// If all report sheets have no title sections and the main product of all overlaps, then this comparison sheet will also have these common titles.
        /// </remarks>
        public ReportSheet ComparisonSheet
        {
            // Every change marks the comparison as dirty instead of rebuilding it, so the costly
            // rebuild runs only when a comparison sheet is read.
            get
            {
                // With no sheets this returns null without looking at the dirty flag.
                if (_reportSheets.Count == 0)
                    return null;

                if (_isComparisonDirty)
                {
                    UpdateComparisonSheets();
                    // The flag is cleared only after the rebuild, so if the rebuild throws, the
                    // next read tries again.
                    _isComparisonDirty = false;
                }

                return _comparisonSheet;
            }
        }

        /// <summary>
        /// Tries to get the default comparison sheet or null of this manager contains no sheet items.
        /// </summary>
        /// <remarks>
        /// If all report sheets have no title sections and the main product of all overlaps, then this comparison sheet will also have these common titles.
        /// </remarks>
        public ReportSheet DefaultComparisonSheet
        {
            get
            {
                if (_reportSheets.Count == 0)
                    return null;

                if (_isComparisonDirty)
                {
                    // One rebuild refreshes both comparison sheets, so reading either one clears
                    // the flag for both.
                    UpdateComparisonSheets();
                    _isComparisonDirty = false;
                }

                return _defaultComparisonSheet;
            }
        }

        /// <summary>
        /// Gets the <see cref="ReportSheet"/> for the given index.
        /// </summary>
        /// <param name="index">The index of the sheet to get</param>
        /// <returns>The report sheet for the given index</returns>
        public ReportSheet this[int index]
        {
            get { return _reportSheets[index]; }
        }

        /// <summary>
        /// Gets the list of the <see cref="ReportSheet"/> for the summaries in this manager.
        /// </summary>
        public IList<ReportSheet> Sheets
        {
            // The list itself is returned, so changes made through it skip SetComparisonDirty;
            // callers must call it themselves after such a change.
            get { return _reportSheets; }
        }

        /// <summary>
        /// Gets a new <see cref="GraphDataManager"/> for the summaries in this manager.
        /// </summary>
        /// <returns>The graph data manager</returns>
        public GraphDataManager GetGraphDataManager()
        {
            return new GraphDataManager(this._reportSheets.Select(s => s.AssociatedSummary).ToArray());
        }

        /// <summary>
        /// Adds the given project summary as a new report sheet to this manager.
        /// </summary>
        /// <param name="summary">The project summary to add as a report sheet</param> 
        /// <returns>The created <see cref="ReportSheet"/></returns>
        public ReportSheet AddSummary(ProjectSummary summary)
        {
			// Zero is passed for both percentages.
			return this.AddSummary(summary, 0, 0);
		}

		/// <summary>
		/// Adds the given project summary as a new report sheet to this manager.
		/// </summary>
		/// <param name="summary">The project summary to add as a report sheet</param> 
		/// <returns>The created <see cref="ReportSheet"/></returns>
		public ReportSheet AddSummary(ProjectSummary summary, int startPercentage, int endPercentage)
        {
            ReportSheet sheet = ReportCreator.CreateProjectDetailsReportSheet(summary, startPercentage, endPercentage);

            _reportSheets.Add(sheet);
            // A new sheet changes the set of compared projects, so the comparison must be rebuilt.
            this.SetComparisonDirty();

            return sheet;
        }

        /// <summary>
        /// Removes the given report sheet.
        /// </summary>
        /// <param name="reportSheet">The report sheet to remove</param>
        public void Remove(ReportSheet reportSheet)
        {
            // The comparison is marked dirty even when the sheet was not in the list.
            _reportSheets.Remove(reportSheet);
            this.SetComparisonDirty();
        }

        /// <summary>
        /// Marks the comparison as dirty
        /// </summary>
        public void SetComparisonDirty()
        {
            _isComparisonDirty = true;
        }

        /// <summary>
        /// Removes all report sheets mangaged by this manager.
        /// </summary>
        public void RemoveAll()
        {
            _reportSheets.Clear();
            this.SetComparisonDirty();
        }

        /// <summary>
        /// Changes the order of the report sheet with the given old index to a new index.
        /// </summary>
        /// <param name="oldIndex">The index of the sheet to change the order for</param>
        /// <param name="newIndex">The index to move the report sheet to</param>
        public void ChangeProjectOrder(int oldIndex, int newIndex)
        {
            // The index is read before the sheet is removed; newIndex refers to the list after the
            // removal, so moving a sheet to a higher index puts it one place later than it was
            // counted in the original list.
            var sheet = _reportSheets[oldIndex];
            _reportSheets.RemoveAt(oldIndex);
            _reportSheets.Insert(newIndex, sheet);
            this.SetComparisonDirty();
        }

        /// <summary>
        /// Sorts the report sheets with the give sorting definitions.
        /// </summary>
        /// <param name="sortSettings">The setting to sort the report sheets with</param>
        /// <param name="changedOrder">The projects that has been changed</param>
        public bool Sort(ProjectSortSettings sortSettings, out IDictionary<int, int> changedOrder)
        {
            // The order before sorting is copied so that it can be checked for any change and
            // mapped afterwards.
            var originalOrder = _reportSheets.ToList();
            changedOrder = null;

            // List.Sort is not a stable sort, so sheets that compare as equal may swap places.
            _reportSheets.Sort(sortSettings.GetComparer());

            if (_reportSheets.SequenceEqual(originalOrder))
            {
                // When the order is unchanged, changedOrder stays null, false is returned and the
                // comparison is not marked dirty.
                return false;
            }

            changedOrder = new SortedList<int, int>();
            for (int i = 0; i < originalOrder.Count; i++)
            {
                int newIndex = _reportSheets.IndexOf(originalOrder[i]);
                // Maps each new index to the sheet's old index; for example, swapping two sheets
                // gives {0:1, 1:0}. IndexOf finds the first match, so a sheet added twice maps
                // twice to the same index.
                changedOrder[newIndex] = i;
            }

            this.SetComparisonDirty();

            return true;
        }

        /// <summary>
        /// Creates the comparison sheet for the report sheet associated with this manager.
        /// </summary>
        /// <returns>The created comparison report sheet</returns>
        public ReportSheet CreateComparisonSheet(int startPercentage, int endPercentage)
        {
            // These public methods build the sheets with the given percentages and store them, but
            // they leave the dirty flag as it is, so a later read may replace them with the
            // rebuild that uses no percentages.
            var summaries = this._reportSheets.Select(s => s.AssociatedSummary).ToArray();

            // The comparison sheet is an union of all other sheets in this container. More precisely, we have a Summary object and each report will have
            // a list of ReportSection, ReportSection contains a Collection<ReportSectionRow> and ReportSectionRow contains a Collection<ReportSectionCell>.
            // To compare these summaries we will have a similar list in the comparison sheet, and for each section it will ask each sheet for their
            // corresponding section, and so on. This means that if there are more rows in one section than in others, then two rows will be added to the
            // comparison sheet for that particular section (the one containing the data will obviously always be the first one when sorting - which is
            // irrelevant).
            _comparisonSheet = ReportCreator.CreateComparisonViewReportSheet(summaries, startPercentage, endPercentage);

            return _comparisonSheet;
        }

        /// <summary>
        /// Creates the default comparison sheet for the report sheet associated with this manager.
        /// </summary>
        /// <returns>The created default comparison report sheet</returns>
        public ReportSheet CreateDefaultComparisonSheet(int startPercentage, int endPercentage)
        {
            var summaries = this._reportSheets.Select(s => s.AssociatedSummary).ToArray();

            // The comparison sheet is an union of all other sheets in this container. More precisely, we have a Summary object and each report will have
            // a list of ReportSection, ReportSection contains a Collection<ReportSectionRow> and ReportSectionRow contains a Collection<ReportSectionCell>.
            // To compare these summaries we will have a similar list in the comparison sheet, and for each section it will ask each sheet for their
            // corresponding section, and so on. This means that if there are more rows in one section than in others, then two rows will be added to the
            // comparison sheet for that particular section (the one containing the data will obviously always be the first one when sorting - which is
            // irrelevant).
            _defaultComparisonSheet = ReportCreator.CreateDefaultComparisonViewReportSheet(summaries, startPercentage, endPercentage);

            return _defaultComparisonSheet;
        }

        /// <summary>
        /// Updates the comparison report sheets.
        /// </summary>
        private void UpdateComparisonSheets()
        {
            var summaries = this._reportSheets.Select(s => s.AssociatedSummary).ToArray();

            // The comparison sheet is an union of all other sheets in this container. More precisely, we have a Summary object and each report will have
            // a list of ReportSection, ReportSection contains a Collection<ReportSectionRow> and ReportSectionRow contains a Collection<ReportSectionCell>.
            // To compare these summaries we will have a similar list in the comparison sheet, and for each section it will ask each sheet for their
            // corresponding section, and so on. This means that if there are more rows in one section than in others, then two rows will be added to the
            // comparison sheet for that particular section (the one containing the data will obviously always be the first one when sorting - which is
            // irrelevant).
            _comparisonSheet = ReportCreator.CreateComparisonViewReportSheet(summaries);
            // This rebuild does not pass the start and end percentages that the public Create
            // methods take.
            _defaultComparisonSheet = ReportCreator.CreateDefaultComparisonViewReportSheet(summaries);
        }
    }
}
