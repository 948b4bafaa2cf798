/*
 * Builds a read-only spreadsheet report of every value marked as locked in a field development
 * project. It covers project-level profile values, component build and decommissioning inputs with
 * their locked cost fields, and the opex, GHG emissions and investment profile stores.
 * LockedValues gathers the data and drives a nested SpreadSheetWriter. The writer keeps a single
 * row cursor that each write advances, so rows appear in exactly the order PopulateSheet calls the
 * sections. Component rows nest depth-first, and ancestor headings are printed only when a
 * descendant has something to show. Disposing the writer finishes the sheet, which ReportSheet
 * then returns; IsEmpty tells callers whether any section had data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Economics;
using RalnoTo.Questor.Domain.Opex;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Offshore;
using Border = FarPoint.Win.LineBorder;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Report builder for one project. Create fills the single sheet in _WorkBook, ReportSheet
    /// hands it out, and IsEmpty says whether anything locked was found. All gathering
    /// (GetLockedValues, GetLockedCostValues and the exclusion helpers) happens here. All cell
    /// formatting is delegated to SpreadSheetWriter through the _writer field.
    /// </summary>
    internal class LockedValues
    {
        /// <summary>
        /// Source of every section: the profile, the sorted component list, and the opex,
        /// investment profile and GHG stores are all read from this project.
        /// </summary>
        private readonly QFieldDevProject _project;
        /// <summary>
        /// Either supplied by the four-argument constructor or built on demand by WriteOpex. In
        /// both cases Create is called on it again during each report run.
        /// </summary>
        private Opex _opex;
        /// <summary>
        /// Either supplied by the caller or built on demand by WriteInvestmentProfile. Its Create
        /// is rerun on every report, and its Structure supplies the node tree.
        /// </summary>
        private InvestmentProfile _ipp;

        /// <summary>
        /// Created once per LockedValues instance and reused. PopulateSheet clears its sheets on
        /// each run, so repeated Create calls replace the report rather than adding sheets.
        /// </summary>
        private FpSpread _WorkBook = new FpSpread();
        /// <summary>
        /// Assigned in PopulateSheet's using statement, and every Write* helper goes through it. It
        /// is only usable while that block runs; after the block it refers to a disposed writer.
        /// </summary>
        private SpreadSheetWriter _writer;

        private const string _SheetTitle = "Locked values report";
        private const string _ProductionProfile = "Project level values";
        private const string _Components = "Component values";
        private const string _ComponentDecomm = "Component decommissioning values";
        /// <summary>
        /// Used as the dictionary key for cost values held directly on a root's line items.
        /// WriteComponentCostValues compares against this same key to decide that no section
        /// heading row is written.
        /// </summary>
        private const string _rootCostSection = "Root cost section";

        /// <summary>
        /// Cached after the first report run, so later runs reuse the same emissions object and
        /// only call Create on it again.
        /// </summary>
        private RalnoTo.Questor.Domain.Emissions.GhgEmissions _ghgEmissions;
        /// <summary>
        /// Passed to the writer, where StylesHelper picks coloured backgrounds and red titles when
        /// true, or plain white and black when false.
        /// </summary>
        private bool _Colour;

        /// <summary>
        /// Leaves _opex and _ipp null, so the report builds its own Opex and InvestmentProfile from
        /// the project the first time those sections have data.
        /// </summary>
        public LockedValues(QFieldDevProject project, bool colour)
        {
            _project = project;
            _Colour = colour;
        }

        /// <summary>
        /// Lets a caller share already-built Opex and InvestmentProfile objects. They are still
        /// re-created internally through their Create methods when the report runs.
        /// </summary>
        public LockedValues(QFieldDevProject project, Opex opex, InvestmentProfile ipp, bool colour)
        {
            _project = project;
            _opex = opex;
            _ipp = ipp;
            _Colour = colour;
        }

        /// <summary>
        /// Can be called more than once; each call resets IsEmpty and rebuilds the sheet from the
        /// current project state.
        /// </summary>
        public void Create()
        {
            PopulateSheet();
        }

        /// <summary>
        /// Returns null if Create has not produced a sheet.
        /// </summary>
        public SheetView ReportSheet()
        {
            SheetView hold = null;

            // The workbook field is never reassigned, so the count check is what separates a built
            // report from one that has not been created.
            if (_WorkBook != null && _WorkBook.Sheets.Count > 0)
            {
                hold = _WorkBook.Sheets[0];
            }

            return hold;
        }

        /// <summary>
        /// Only meaningful after Create, since PopulateSheet sets it to true first. Before any
        /// Create call it holds the default false.
        /// </summary>
        public bool IsEmpty { get; private set; }

        #region Private Methods

        private void PopulateSheet()
        {
            // IsEmpty starts true and is cleared by any section that writes or finds data, so
            // callers can skip showing an empty report.
            IsEmpty = true;

            // Sheets are cleared before the fresh sheet is added, so Sheets[0] read by ReportSheet
            // is always the sheet from the latest run.
            _WorkBook.Sheets.Clear();
            SheetView thisSheet = new SheetView();
            SetSheetProperties(thisSheet);
            _WorkBook.Sheets.Add(thisSheet);

            // The writer is disposed at the end of the using block, and disposal trims the rows,
            // locks the cells and sizes the columns and rows, so every section must be written
            // inside this block.
            using (var writer = _writer = new SpreadSheetWriter(_WorkBook.ActiveSheet, _SheetTitle, _Colour))
            {
                // The writer's cursor starts at row 1, so the title lands on row 1 and row 0 stays
                // as a blank, background-coloured margin. The following empty row separates the
                // title from the first section.
                _writer.WriteSheetTitle();
                _writer.WriteEmptyRow();
                WriteProfile();
                // Components are walked twice: first for build (capex) inputs, then for
                // decommissioning inputs, each under its own section title.
                WriteComponents(_project.ComponentsSorted, true);
                WriteComponents(_project.ComponentsSorted, false);
                // Opex must be written before GHG emissions, because WriteGhgEmissions builds its
                // emissions object from the _opex field that WriteOpex may create. Investment
                // profile comes last.
                WriteOpex();
                WriteGhgEmissions();
                WriteInvestmentProfile();
            }
        }

        /// <summary>
        /// The sheet is reset and then rebuilt on every run. R1C1 is set and later overwritten with
        /// A1, so A1 is the style in effect.
        /// </summary>
        private void SetSheetProperties(SheetView ThisSheet)
        {
            // Reset discards any formatting and content from a previous run before the properties
            // below are applied.
            ThisSheet.Reset();
            ThisSheet.SheetName = "Locked Values";
            ThisSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Taken from the writer's constant of 9, so column indexes 0 to 8 (padding, title,
            // value, unit, type, three comment columns and right padding) all exist.
            ThisSheet.ColumnCount = SpreadSheetWriter.ColumnCount;
            // Starting size only. SpreadSheetWriter adds rows in blocks of ten as the cursor
            // passes the end, and trims the count again on disposal.
            ThisSheet.RowCount = 15;
            // Grid lines are switched off in the skin, so the only lines shown are the cell
            // borders set by the named styles.
            ThisSheet.ActiveSkin = new SheetSkin("LockedValuesSkin", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, GridLines.None, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, false, false, "ColumnHeaderEnhanced", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            ThisSheet.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            ThisSheet.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            ThisSheet.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            ThisSheet.PrintInfo.AbortMessage = "False";
            ThisSheet.PrintInfo.Footer = "False";
            ThisSheet.PrintInfo.Header = "True";
            ThisSheet.PrintInfo.JobName = "False";
            ThisSheet.PrintInfo.Margin.Bottom = 200;
            ThisSheet.PrintInfo.Margin.Left = 200;
            ThisSheet.PrintInfo.Margin.Right = 200;
            ThisSheet.PrintInfo.Margin.Top = 200;
            ThisSheet.PrintInfo.PdfFileName = "0";
            ThisSheet.PrintInfo.Printer = "False";
            ThisSheet.RowHeader.Columns.Default.Resizable = false;
            ThisSheet.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            ThisSheet.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            ThisSheet.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            // With the row header hidden, narrow column 0 acts as the left margin of the report.
            ThisSheet.RowHeader.Visible = false;
            ThisSheet.SheetCornerStyle.Parent = "CornerEnhanced";
            ThisSheet.VisualStyles = FarPoint.Win.VisualStyles.Off;
            ThisSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
        }

        private void WriteProfile()
        {
            // The query is deferred, so Any() below runs the filter once and the foreach runs it
            // again to write the rows.
            var lockedProfileValues = GetLockedValues(_project.FieldDevProfile);
            if (lockedProfileValues.Any())
            {
                _writer.WriteSectionTitle(_ProductionProfile);
                // Profile values are always written at level 1, the shallowest level that has a
                // QValueNameLevel style.
                int level = 1;
                foreach (QValue profileValue in lockedProfileValues)
                {
                    _writer.WriteQValue(profileValue, level);
                }

                IsEmpty = false;
                // Called only when at least one row was written, so FinalizeSection's step back of
                // one row lands on a real value row.
                _writer.FinalizeSection();
            }
        }


        private void WriteComponents(IEnumerable<QFieldDevComponent> components, bool CapexInput)
        {
            // Passed by ref through the whole recursion, so the section title is written once per
            // pass however deep the first component with data sits.
            bool sectionTitleWritten = false;
            // The walk starts with an empty ancestor path at level 0; top-level components
            // therefore print at level 0 and their values at level 1.
            WriteComponents(components, new List<string>(), 0, CapexInput, ref sectionTitleWritten);

            if (sectionTitleWritten)
            {
                _writer.FinalizeSection();
            }
        }

        /// <summary>
        /// This recursive overload walks components depth-first. parentComponentNames is a shared
        /// path of ancestor names that are not yet written: names are pushed on entry, printed
        /// lazily by the first value written below them, and then cleared so the same ancestors are
        /// not repeated.
        /// </summary>
        private void WriteComponents(IEnumerable<QFieldDevComponent> components, List<string> parentComponentNames, int level, bool CapexInput, ref bool sectionTitleWritten)
        {
            // Example: A has no values of its own and has sub-project children B and C, which both
            // have values. B's values arrive with the path [A, B] at level 2, so A is written at
            // 0, B at 1 and the values at 2, and the path is then cleared. C later pushes only
            // [C], which prints at level 1 under A.
            foreach (RalnoTo.Questor.Domain.Component.QFieldDevComponent component in components)
            {
                // A component that fails this check is skipped along with its whole sub-project,
                // so nothing beneath it is reported.
                if (component.IncludeInLockedValuesReport())
                {
                    string componetAlias = component.Alias;
                    if (string.IsNullOrWhiteSpace(componetAlias))
                    {
                        // When no alias is set, the raw name is shown in square brackets. For
                        // example, a component named Riser with a blank alias is listed as
                        // [Riser].
                        componetAlias = string.Format("[{0}]", component.Name);
                    }

                    // The alias is pushed before any values are gathered so a sub-project
                    // component with locked values can print this component as its heading even
                    // when this component has none of its own.
                    parentComponentNames.Add(componetAlias);

                    IEnumerable<QValue> lockedTechnicalValues;
                    // Starts as an empty dictionary rather than null, so the Count check below is
                    // safe when no cost engine applies.
                    IDictionary<string, IList<LockedCostValue>> lockedCostValues = new Dictionary<string, IList<LockedCostValue>>();
                    RalnoTo.Questor.Domain.Component.QFieldDevComponent[] subProject = null;

                    if (CapexInput) // Get capex inputs
                    {
                        // The as-cast gives null for components that are not technical engines,
                        // and the null overload of GetLockedValues then returns an empty sequence.
                        lockedTechnicalValues = GetLockedValues(component as IQTechnicalEngine);

                        var engine = component as IQCostEngine;
                        // Cost values are skipped for component types listed in
                        // ComponentExcludedHelper, even when the component implements
                        // IQCostEngine.
                        if (engine != null && ComponentExcludedHelper.IncludeCosts(component.GetType()))
                        {
                            lockedCostValues = GetLockedCostValues(engine.RootCostValue);
                        }

                        if (component.SubProject != null)
                            subProject = component.SubProject.Components;
                    }
                    else // Get decomm inputs
                    {
                        lockedTechnicalValues = GetLockedValues(component as IQDecommTechnicalEngine);

                        var decommDetailedTEngine = component as IQDecommCostEngine;
                        var decommDefaultTEngine = component as IQDecommDefaultCostEngine;
                        QCostValue retZero = null;

                        // Only the decommissioning engine matching UseDetailedDecommissioning is
                        // read, so a component reports detailed or default decommissioning costs
                        // but never both.
                        if (component.UseDetailedDecommissioning && decommDetailedTEngine != null)
                        {
                            retZero = decommDetailedTEngine.RootCostValue;
                        }
                        else if (!component.UseDetailedDecommissioning && decommDefaultTEngine != null)
                        {
                            retZero = decommDefaultTEngine.RootCostValue;
                        }

                        // Stays null when the engine matching UseDetailedDecommissioning is
                        // absent, in which case no decommissioning cost values are collected for
                        // this component.
                        if (retZero != null)
                        {
                            lockedCostValues = GetLockedCostValues(retZero);
                        }

                        if (component.DecommSubProject != null)
                            subProject = component.DecommSubProject.Components;
                    }


                    // The section title is written only when the first component with locked
                    // values is met. A run with no locked values writes neither title nor
                    // FinalizeSection.
                    if (lockedTechnicalValues.Any())
                    {
                        if (!sectionTitleWritten)
                        {
                            _writer.WriteSectionTitle(CapexInput ? _Components : _ComponentDecomm);
                            sectionTitleWritten = true;
                        }

                        // Values go one level below the component's own heading, which
                        // WriteParentComponentNames puts at level + 1 minus the number of pending
                        // names.
                        WriteComponentQValues(lockedTechnicalValues, parentComponentNames, level + 1);

                        // Cleared only when rows were actually written. A component whose values
                        // are all excluded or unlocked leaves the flag alone.
                        IsEmpty = false;
                    }

                    // Cost rows follow any technical rows for the same component. The ancestor
                    // path was already cleared by the technical write, so headings are not written
                    // twice.
                    if (lockedCostValues.Count > 0)
                    {
                        if (!sectionTitleWritten)
                        {
                            _writer.WriteSectionTitle(CapexInput ? _Components : _ComponentDecomm);
                            sectionTitleWritten = true;
                        }

                        // Same level as the technical values, so the "Cost values" title sits
                        // alongside them under the component heading.
                        WriteComponentCostValues(lockedCostValues, parentComponentNames, level + 1);

                        IsEmpty = false;
                    }

                    // Children are visited while this component's name is still on the path, so
                    // their output nests under it.
                    if (subProject != null)
                        WriteComponents(subProject, parentComponentNames, level + 1, CapexInput, ref sectionTitleWritten);

                    // The name is popped only if still present; it may already have been cleared
                    // by a write, so the count check prevents removing an ancestor's entry
                    // instead.
                    if (parentComponentNames.Count > 0)
                    {
                        // Removes the last entry, which is this component's alias whenever nothing
                        // beneath it was written.
                        parentComponentNames.RemoveAt(parentComponentNames.Count - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Prints any pending ancestor headings first, then writes each locked value at
        /// currentLevel. Because the query is deferred, it is evaluated again here.
        /// </summary>
        private void WriteComponentQValues(IEnumerable<QValue> lockedQValues, List<string> parentComponentNames, int currentLevel)
        {
            if (parentComponentNames.Count > 0)
            {
                WriteParentComponentNames(parentComponentNames, currentLevel);
                // Clearing after printing ensures each ancestor heading appears once, even when
                // both technical and cost values follow or deeper children write later.
                parentComponentNames.Clear();
            }

            foreach (QValue qval in lockedQValues)
            {
                _writer.WriteQValue(qval, currentLevel);
            }
        }

        /// <summary>
        /// Writes the pending ancestor headings, one "Cost values" title row, and then each section
        /// with its rows. Section headings and value rows share currentLevel, but their styles
        /// indent differently: at level 1 a value name indents 7 units against 4 for a section
        /// heading, so values sit under their heading.
        /// </summary>
        private void WriteComponentCostValues(IDictionary<string, IList<LockedCostValue>> lockedCostValues, List<string> parentComponentNames, int currentLevel)
        {
            if (parentComponentNames.Count > 0)
            {
                WriteParentComponentNames(parentComponentNames, currentLevel);
                parentComponentNames.Clear();
            }

            _writer.WriteCostValuesTitle(currentLevel);

            foreach (string costSection in lockedCostValues.Keys)
            {
                // Values held directly on the root's line items are grouped under the root key and
                // written without a section heading; every other key is a line item display name
                // and is written as a heading.
                if (costSection != _rootCostSection) // No need to write the section for the root cost value
                {
                    _writer.WriteQCostSection(costSection, currentLevel);
                }

                foreach (LockedCostValue lcVal in lockedCostValues[costSection])
                {
                    _writer.WriteQCostValue(lcVal, currentLevel);
                }
            }
        }

        private void WriteParentComponentNames(List<string> parentComponentNames, int currentLevel)
        {
            // Pending names end at the level just above the values. For example, currentLevel 3
            // with two pending names writes them at levels 1 and 2.
            int parentLevel = currentLevel - parentComponentNames.Count;
            for (int i = 0; i < parentComponentNames.Count; i++)
            {
                string parentComponentName = parentComponentNames[i];
                _writer.WriteComponentName(parentComponentName, parentLevel);
                parentLevel++;
            }
        }

        /// <summary>
        /// Returns before touching _opex when the store is empty, which leaves _opex null if none
        /// was passed in.
        /// </summary>
        private void WriteOpex()
        {
            // An empty store writes nothing and leaves IsEmpty as it was.
            OpexStore opexStore = _project.Opex;

            if (opexStore.IsEmpty)
            {
                return;
            }
            else
            {
                IsEmpty = false;
            }

            // Local workbook used only as the target of Opex.Create; it is discarded when the
            // method ends.
            FpSpread Workbook = new FpSpread();

            // Need Opex object to get the Opex structure
            if (_opex == null)
            {
                // An Opex built here is kept in the field, so the GHG section, which runs after
                // this and passes _opex along, receives the same instance.
                _opex = new Opex(_project);
            }

            // The structure of the Opex object is built into a throwaway workbook only to obtain
            // its node tree; that workbook is never shown.
            _opex.Create(Workbook);
            // The node tree read from Structure is the layout that LockedOpexNode pairs with the
            // stored values.
            OpexNode valueTree = _opex.Structure;

            // The locked tree joins the stored values with the node structure; only its child
            // nodes are written, each starting at level 0.
            LockedOpexNode lockedOpex = LockedOpexNode.Create(opexStore, valueTree);
            // WriteValueTree also writes the section title and finalizes the section; the tree's
            // root node itself is never printed.
            WriteValueTree(lockedOpex, "OPEX");
        }

        /// <summary>
        /// Follows the same pattern as WriteOpex, except that InvestmentProfile.Create needs no
        /// workbook and the store comes from _project.InvestmentProfile.
        /// </summary>
        private void WriteInvestmentProfile()
        {
            OpexStore opexStore = _project.InvestmentProfile;

            if (opexStore.IsEmpty)
            {
                return;
            }
            else
            {
                IsEmpty = false;
            }

            if (_ipp == null)
            {
                _ipp = new InvestmentProfile(_project);
            }

            // Create is called on every run, even for an instance supplied through the
            // constructor, so its Structure reflects the current project.
            _ipp.Create();
            OpexNode valueTree = _ipp.Structure;

            LockedOpexNode lockedOpex = LockedOpexNode.Create(opexStore, valueTree);
            WriteValueTree(lockedOpex, "Investment and production profiles");
        }


        /// <summary>
        /// Unlike the other two store sections, the emissions object read from the project serves
        /// both as the emptiness check and as the value store given to LockedOpexNode.Create.
        /// </summary>
        private void WriteGhgEmissions()
        {
            var ghgEmissions = _project.GhgEmissions;

            if (ghgEmissions.IsEmpty)
            {
                return;
            }
            else
            {
                IsEmpty = false;
            }

            if (_ghgEmissions == null)
            {
                // GHG emissions depend on _opex, which is null here if no Opex was passed in and
                // WriteOpex returned early on an empty store.
                _ghgEmissions = new RalnoTo.Questor.Domain.Emissions.GhgEmissions(_project, _opex);
            }

            // Create is rerun on every report, including when the instance was cached from an
            // earlier run.
            _ghgEmissions.Create();
            OpexNode valueTree = _ghgEmissions.Structure;
            LockedOpexNode lockedghgEmissions = LockedOpexNode.Create(ghgEmissions, valueTree);
            WriteValueTree(lockedghgEmissions, "GHG emissions");
        }

        /// <summary>
        /// Always writes a title and a finalize row. It is only called once a section has passed
        /// its empty check, so FinalizeSection has rows to close.
        /// </summary>
        private void WriteValueTree(LockedOpexNode valueTree, string sectionTitle)
        {
            _writer.WriteSectionTitle(sectionTitle);
            int level = 0;
            foreach (LockedOpexNode valueNode in valueTree.ChildNodes)
            {
                WriteOpexLevel(valueNode, level);
            }

            _writer.FinalizeSection();
        }

        /// <summary>
        /// Writes pre-order: a node's row first, then each child one level deeper. For example, a
        /// group at level 0 with an item under it gives rows at levels 0 and 1.
        /// </summary>
        private void WriteOpexLevel(LockedOpexNode node, int currentLevel)
        {
            _writer.WriteOpexValue(node.Value, currentLevel);

            foreach (LockedOpexNode valueNode in node.ChildNodes)
            {
                WriteOpexLevel(valueNode, currentLevel + 1);
            }
        }

        /// <summary>
        /// Thin wrapper so the LINQ filter in GetLockedValues reads as one predicate; all the rules
        /// live in QValuesExcludedHelper.
        /// </summary>
        private bool IsExcluded(object ownerComponent, QValue value)
        {
            return QValuesExcludedHelper.ShouldBeExcluded(ownerComponent, value);
        }

        /// <summary>
        /// For components the returned key is a prefix plus the name: capex ghosting properties
        /// sort first, then opex, then decomm, then all others ("9"). For example, a capex property
        /// "Depth" sorts as "0Depth", ahead of "9Area".
        /// </summary>
        private string SpecialSortOrder(object ownerComponent, QValue qvalue)
        {
            // Only QFieldDevComponent owners have ghosting properties. Other owners, such as the
            // production profile or engines that are not components, fall through to plain name
            // order.
            QFieldDevComponent component = ownerComponent as QFieldDevComponent;
            if (component != null)
            {
                string name = qvalue.Name;
                // The checks run in order, so a name that is both capex and opex ghosting gets the
                // capex prefix "0".
                if (component.IsCapexGhostingProperty(name))
                {
                    return "0" + name;
                }
                else if (component.IsOpexGhostingProperty(name))
                {
                    return "1" + name;
                }
                else if (component.IsDecommGhostingProperty(name))
                {
                    return "2" + name;
                }
                else
                {
                    return "9" + name;
                }
            }
            else
            {
                // No prefix here, so profile values simply sort by property name.
                return qvalue.Name;
            }
        }

        /// <summary>
        /// The result maps a section name to its locked cost values. The root entry holds only the
        /// locked fields of the root's direct line items. Each line item then gets its own entry
        /// with its whole subtree, gathered recursively. Sections with no locked values are left
        /// out.
        /// </summary>
        private IDictionary<string, IList<LockedCostValue>> GetLockedCostValues(QCostValue rootCostValue)
        {
            // Holds the root entry under _rootCostSection plus one entry per line item that has
            // any locked value anywhere in its subtree.
            var lockedCostValues = new Dictionary<string, IList<LockedCostValue>>();

            var list = new List<LockedCostValue>();
            // Calls the two-argument overload, which reads only the root's first level of line
            // items. Their descendants are collected below under each line item's own section.
            GetLockedCostValues(rootCostValue, list);  // Get all the locked values for the root cost value
            if (list.Count > 0)
            {
                lockedCostValues[_rootCostSection] = list;
            }


            // Each first-level line item becomes a section: its own locked fields come first,
            // followed by those of all its descendants through GetLockedValuesRecursive.
            foreach (QCostValue line in rootCostValue.LineItems.Values)
            {
                IList<LockedCostValue> lockedCostValue = GetLockedValueForSection(line);

                if (lockedCostValue.Count > 0)
                {
                    // Line items are keyed by DisplayName, so two line items sharing a display
                    // name end up with the later one replacing the earlier.
                    lockedCostValues[line.DisplayName] = lockedCostValue;
                }
            }

            return lockedCostValues;
        }

        /// <summary>
        /// A null engine means the component does not implement this interface; returning an empty
        /// array lets callers call Any() without a null check.
        /// </summary>
        private IEnumerable<QValue> GetLockedValues(IQTechnicalEngine te)
        {
            if (te == null)
            {
                return new QValue[] { };
            }

            return GetLockedValues(te.Properties, te);
        }

        /// <summary>
        /// Decommissioning counterpart of the overload above, with the same empty result for
        /// components that are not decommissioning engines.
        /// </summary>
        private IEnumerable<QValue> GetLockedValues(IQDecommTechnicalEngine decomTe)
        {
            if (decomTe == null)
            {
                return new QValue[] { };
            }

            return GetLockedValues(decomTe.Properties, decomTe);
        }

        /// <summary>
        /// No null check here, unlike the engine overloads, so it relies on the project always
        /// having a FieldDevProfile.
        /// </summary>
        private IEnumerable<QValue> GetLockedValues(ProductionProfile profile)
        {
            return GetLockedValues(profile.Properties, profile);
        }

        /// <summary>
        /// Properties are cast to QValue, so every item in the collection must be a QValue. The
        /// owner is passed along because both the exclusion and the sort order depend on its type.
        /// </summary>
        private IEnumerable<QValue> GetLockedValues(QProperties properties, object ownerComponent)
        {
            // Only locked, non-excluded values are kept, ordered by the prefixed key from
            // SpecialSortOrder. The query is deferred, so it is evaluated both by Any() and again
            // when the values are written.
            return from qv in properties.Cast<QValue>()
                where qv.IsLocked
                where !IsExcluded(ownerComponent, qv)
                orderby (SpecialSortOrder(ownerComponent, qv))
                select qv;
        }

        /// <summary>
        /// Starts a fresh list for one section and fills it depth-first from the given line item.
        /// </summary>
        private IList<LockedCostValue> GetLockedValueForSection(QCostValue sectionCostValue)
        {
            var returnValue = new List<LockedCostValue>();
            GetLockedValuesRecursive(sectionCostValue, returnValue);
            return returnValue;
        }

        /// <summary>
        /// This method is not recursive: it reads only the first level of line items, whose
        /// children are reported under their own sections.
        /// </summary>
        private void GetLockedCostValues(QCostValue sectionCostValue, List<LockedCostValue> list)
        {
            // Adds only the locked fields of each direct line item of the root, in LineItems
            // order.
            foreach (QCostValue line in sectionCostValue.LineItems.Values)
            {
                list.AddRange(LockedCostValue.GetLockedValues(line));
            }
        }

        /// <summary>
        /// Pre-order walk: each line item's locked fields are added before recursing into its own
        /// line items, so parents precede children in the section.
        /// </summary>
        private void GetLockedValuesRecursive(QCostValue sectionCostValue, List<LockedCostValue> list)
        {
            foreach (QCostValue line in sectionCostValue.LineItems.Values)
            {
                list.AddRange(LockedCostValue.GetLockedValues(line));

                if (line.LineItems.Count > 0)
                {
                    GetLockedValuesRecursive(line, list);
                }
            }
        }

        #endregion

        #region LockedCostValue

        /// <summary>
        /// Flattens one cost line item into rows, one for each locked field. Each row carries the
        /// display name, numeric value, unit text, a type label for the Type column, the decimal
        /// places for formatting, and the matching user comment.
        /// </summary>
        private class LockedCostValue : IUserComment
        {
            private const string CapexCostType = "CAPEX cost";
            private const string CapexPercentageType = "CAPEX percentage";
            private const string ManHourCostTerrainFactorType = "Man hour cost terrain factor";
            private const string ManHoursPerUnitType = "Man hours per unit";
            private const string ProductivityTerrainFactorType = "Productivity terrain factor";
            private const string UnitRateType = "Unit rate";
            private const string UnitRatePerManHourType = "Unit rate per man hour ";
            private const string QuantityType = "Quantity";
            /// <summary>
            /// These labels are the text written into the Type column, so they are what
            /// distinguishes rows sharing the same line item name.
            /// </summary>
            private const string CostOnlyType = "Cost";

            public double LockedValue { get; private set; }
            public string Unit { get; private set; }
            public string Name { get; private set; }
            public string Type { get; private set; }
            public int DecimalPlaces { get; private set; }
            /// <summary>
            /// Settable, unlike the other properties, because it satisfies IUserComment;
            /// WriteUserComment reads it for the comment columns.
            /// </summary>
            public UserComment UserComment { get; set; }

            /// <summary>
            /// Cost data falls back to the onshore reader when the offshore one is null; the symbol
            /// is read each time a cost value is built.
            /// </summary>
            private static string CurrencySymbol => (JetDBReader.Cost ?? JetDBReader.CostOnshore).GetCurrencySymbol();

            /// <summary>
            /// Private, so rows can only be produced through GetLockedValues from a QCostValue.
            /// </summary>
            private LockedCostValue(string name, double lockedValue, string type, string unit, int decimalPlaces, UserComment userComment)
            {
                Name = name;
                LockedValue = lockedValue;
                Type = type;
                Unit = unit;
                DecimalPlaces = decimalPlaces;
                UserComment = userComment;
            }

            /// <summary>
            /// Each Lock* flag is tested independently, and the order of the checks sets the row
            /// order for a line item: capex cost, capex percentage, terrain factors and man-hours,
            /// quantity, unit rate, rate per man-hour, then total cost. A line item with no locked
            /// flags yields an empty list.
            /// </summary>
            public static IEnumerable<LockedCostValue> GetLockedValues(QCostValue qcval)
            {
                var list = new List<LockedCostValue>();
                // DisplayName is preferred, and Name is used only when DisplayName is null or
                // empty.
                string name = string.IsNullOrEmpty(qcval.DisplayName) ? qcval.Name : qcval.DisplayName;
                const string percentageUnit = "%";

                if (qcval.LockCapexCost)
                {
                    // Currency amounts show no decimals, and the unit column shows the currency
                    // symbol.
                    list.Add(new LockedCostValue(name, qcval.CapexCost, CapexCostType, CurrencySymbol, 0, qcval.UserComments[CostValueUserCommentColumn.DecomCapexCost]));
                }

                if (qcval.LockCapexPercentage)
                {
                    // Percentages show two decimals with "%" as the unit.
                    list.Add(new LockedCostValue(name, qcval.CapexPercentage, CapexPercentageType, percentageUnit, 2, qcval.UserComments[CostValueUserCommentColumn.DecomCapexPercentage]));
                }

                if (qcval.LockManHourCostTerrainFactor)
                {
                    // Terrain factors are plain multipliers, so they have no unit and one decimal
                    // place.
                    list.Add(new LockedCostValue(name, qcval.ManHourCostTerrainFactor, ManHourCostTerrainFactorType, string.Empty, 1, qcval.UserComments[CostValueUserCommentColumn.ManhourCostTerrainFactor]));
                }

                if (qcval.LockManHoursPerUnit)
                {
                    // Built from the line item's quantity unit. For example, a quantity unit
                    // abbreviated "m" gives "mhr/m".
                    string abbr = "mhr/" + qcval.QuantityUnit.Abbr;
                    // Small man-hour figures strictly between 0 and 10 show two decimals, so 2.5
                    // stays 2.50 rather than rounding to 3; values of 10 or above, zero and
                    // negatives show none.
                    int decimalPlaces = qcval.ManHoursPerUnit > 0 && qcval.ManHoursPerUnit < 10 ? 2 : 0;
                    list.Add(new LockedCostValue(name, qcval.ManHoursPerUnit, ManHoursPerUnitType, abbr, decimalPlaces, qcval.UserComments[CostValueUserCommentColumn.ManhoursPerUnit]));
                }

                if (qcval.LockProductivityTerrainFactor)
                {
                    list.Add(new LockedCostValue(name, qcval.ProductivityTerrainFactor, ProductivityTerrainFactorType, string.Empty, 1, qcval.UserComments[CostValueUserCommentColumn.ProductivityTerrainFactor]));
                }

                if (qcval.LockQuantity)
                {
                    string unit;
                    // RoundToDP is used for ordinary quantities. The two percentage types below
                    // override it with 2.
                    int decimalPlaces = qcval.RoundToDP;

                    // Lookup-style quantities carry the quantity unit, percentage types carry "%",
                    // and all other types get no unit.
                    if (qcval.Type == QCostValue.QCostValueType.UnitRateQuantity ||
                        qcval.Type == QCostValue.QCostValueType.UnitRateQuantityGroup ||
                        qcval.Type == QCostValue.QCostValueType.QuantityOnly)
                    {
                        unit = qcval.QuantityUnit.Abbr;
                    }
                    else if (qcval.Type == QCostValue.QCostValueType.Percent ||
                        qcval.Type == QCostValue.QCostValueType.CapexPercentage)
                    {
                        unit = percentageUnit;
                    }
                    else
                    {
                        unit = string.Empty;
                    }

                    double value = 0;
                    // For percentage types the "quantity" shown is the percentage field rather
                    // than Quantity, always at two decimals, overriding RoundToDP.
                    if (qcval.Type == QCostValue.QCostValueType.Percent)
                    {
                        value = qcval.Percentage;
                        decimalPlaces = 2;
                    }
                    else if (qcval.Type == QCostValue.QCostValueType.CapexPercentage)
                    {
                        value = qcval.CapexPercentage;
                        decimalPlaces = 2;
                    }
                    else
                    {
                        value = qcval.Quantity;
                    }

                    list.Add(new LockedCostValue(name, value, QuantityType, unit, decimalPlaces, qcval.UserComments[CostValueUserCommentColumn.Quantity]));
                }

                if (qcval.LockUnitRate)
                {
                    // Combines the currency symbol and the quantity unit. For example, symbol S
                    // and unit "t" give "S/t".
                    string abbr = string.Format("{0}/{1}", CurrencySymbol, qcval.QuantityUnit.Abbr);
                    list.Add(new LockedCostValue(name, qcval.UnitRate, UnitRateType, abbr, 0, qcval.UserComments[CostValueUserCommentColumn.UnitRate]));
                }

                if (qcval.LockUnitRatePerManHour)
                {
                    string abbr = CurrencySymbol + "/mhr";
                    list.Add(new LockedCostValue(name, qcval.UnitRatePerManHour, UnitRatePerManHourType, abbr, 0, qcval.UserComments[CostValueUserCommentColumn.UnitRatePerManhour]));
                }

                if (qcval.LockTotal)
                {
                    // Reports the total cost, converted to double so it fits the numeric
                    // LockedValue; it is shown with no decimals and the currency symbol as unit.
                    list.Add(new LockedCostValue(name, Convert.ToDouble(qcval.CostValue), CostOnlyType, CurrencySymbol, 0, qcval.UserComments[CostValueUserCommentColumn.CostOnly]));
                }

                return list;
            }
        }

        #endregion

        #region ComponentExcludedHelper

        /// <summary>
        /// Lists component types whose cost engine values are left out of the capex pass. Their
        /// technical values are still reported.
        /// </summary>
        private static class ComponentExcludedHelper
        {
            private static System.Collections.Generic.List<System.Type> _costsExcluded;

            /// <summary>
            /// Runs once per process, so the list is fixed for the lifetime of the application.
            /// </summary>
            static ComponentExcludedHelper()
            {
                _costsExcluded = new System.Collections.Generic.List<System.Type>();
                _costsExcluded.Add(typeof(RalnoTo.Questor.Offshore.FlowlinePlets));
            }

            public static bool IncludeCosts(System.Type type)
            {
                // The match is on the exact type, not on assignability.
                return !_costsExcluded.Contains(type);
            }
        }

        #endregion

        #region QValuesExcludedHelper

        /// <summary>
        /// Maps a holder type to property names that are never reported for that type, plus a
        /// global rule for Alias. GetLockedValues applies it to every candidate value.
        /// </summary>
        public static class QValuesExcludedHelper
        {
            /// <summary>
            /// Keyed by the exact runtime type of the holder, with one list of property names per
            /// type.
            /// </summary>
            private static Dictionary<Type, List<string>> _excludedList;
            
            static QValuesExcludedHelper()
            {
                _excludedList = new Dictionary<Type, List<string>>();

                // Matches the holder passed by GetLockedValues(ProductionProfile), so these
                // profile properties are dropped from the project-level section.
                _excludedList[typeof(ProductionProfile)] = new List<string>
                                                               {
                                                                   "OffOn",
                                                                   "BasinID",
                                                                   "MainProduct",
                                                                   "PrimaryExportMethodIndex",
                                                                   "SecondaryExportMethodIndex"
                                                               };
                // Pipeline and the two entries below it exclude the same three default-pressure
                // properties from their sections.
                _excludedList[typeof(Pipeline)] = new List<string>
                                                      {
                                                          "DefaultPressureLocked",
                                                          "DefaultInletPressure",
                                                          "DefaultOutletPressure"
                                                      };
                _excludedList[typeof(SubseaFlowline)] = new List<string>
                                                            {
                                                                "SuperficialLiquidVelocity"
                                                            };
                _excludedList[typeof(PipelineOnshore)] = new List<string>
                                                             {
                                                                 "DefaultPressureLocked",
                                                                 "DefaultInletPressure",
                                                                 "DefaultOutletPressure"
                                                             };
                _excludedList[typeof(Wellpad)] = new List<string>
                                                     {
                                                         "Connection_PF_Guid"
                                                     };
                _excludedList[typeof(WellpadFlowline)] = new List<string>
                                                             {
                                                                 "DefaultPressureLocked",
                                                                 "DefaultInletPressure",
                                                                 "DefaultOutletPressure"
                                                             };
                _excludedList[typeof(OilProcessing)] = new List<string>
                                                           {
                                                               "SelectedConfiguration"
                                                           };
                // The largest list. Every name here is hidden from GasProcessing components even
                // when it is locked.
                _excludedList[typeof(GasProcessing)] = new List<string>
                                                           {
                                                               "HeatExchangerSubType",
                                                               "ACHETin_s",
                                                               "Tout_t",
                                                               "SATTin_s",
                                                               "CapacityPerTrain",
                                                               "NumberOfTrains",
                                                               "CO2MembraneSelection",
                                                               "CO2MembraneSpec",
                                                               "CO2MembraneProcess",
                                                               "ConventionalSelection",
                                                               "AcidGasDesignCapPerTrain",
                                                               "AcidGasRemovalProcess",
                                                               "AcidGasRemovalTrains",
                                                               "H2SLeftppm",
                                                               "CO2LeftPercent",
                                                               "SulpurRemovalProcess",
                                                               "DehydrationDesignCapPerTrain",
                                                               "DehydrationProcess",
                                                               "DehydrationTrains",
                                                               "PressureSpec",
                                                               "GasDehydrationSpec",
                                                               "WaterRate",
                                                               "DehydrationTemperature",
                                                               "DewpointControlTrains",
                                                               "DewpointDesignCapPerTrain",
                                                               "DewpointTemperature",
                                                               "DewpointProcess"
                                                           };

            }

            /// <summary>
            /// Holder must not be null because GetType is called on it. The engine overloads return
            /// early on null, so they never pass one.
            /// </summary>
            public static bool ShouldBeExcluded(object qvalueHolder, QValue qval)
            {
                // Alias is never reported for any holder, because it already appears as the
                // component heading.
                if (qval.Name == "Alias")
                    return true;

                var typeOfHolder = qvalueHolder.GetType();

                // The lookup uses the exact runtime type, so subclasses of a listed type are not
                // excluded.
                return _excludedList.ContainsKey(typeOfHolder) &&
                    _excludedList[typeOfHolder].Contains(qval.Name);
            }
        }

        #endregion

        #region SpreadSheetWriter      

        /// <summary>
        /// Writes rows through a single cursor, _currentRow. Each public Write* method styles and
        /// fills the cells of the current row and then advances, so the caller's call order is the
        /// row order. Disposal finishes the sheet by trimming spare rows, locking every cell and
        /// sizing columns and rows.
        /// </summary>
        private class SpreadSheetWriter : IDisposable
        {
            private SheetView _sheet;
            private string _sheetTitle;
            /// <summary>
            /// Starts at 1, so row 0 is a margin. It always points at the next row to write.
            /// </summary>
            private int _currentRow = 1;

            private const string _costValuesTitle = "Cost values";
            private const int _paddingLeftColumn = 0;
            private const int _paddingRightColumn = 8;
            private const int _titleColumn = 1;
            private const int _valueColumn = 2;
            private const int _unitColumn = 3;
            private const int _typeColumn = 4;
            private const int _userCommentTextColumn = 5;
            private const int _userCommentAuthorColumn = 6;
            private const int _userCommentLastModColumn = 7;
            /// <summary>
            /// Nine columns, indexes 0 to 8, ending at _paddingRightColumn. SetSheetProperties uses
            /// this value, so the sheet and the writer agree on the layout.
            /// </summary>
            public const int ColumnCount = 9;

            /// <summary>
            /// These properties are evaluated on each access, so after IncrementRowCounter they
            /// refer to cells in the next row.
            /// </summary>
            private Cell NameCell
            {
                get { return _sheet.Cells[_currentRow, _titleColumn]; }
            }

            private Cell ValueCell
            {
                get { return _sheet.Cells[_currentRow, _valueColumn]; }
            }

            private Cell UnitCell
            {
                get { return _sheet.Cells[_currentRow, _unitColumn]; }
            }

            private Cell TypeCell
            {
                get { return _sheet.Cells[_currentRow, _typeColumn]; }
            }

            private Cell UserCommentTextCell
            {
                get { return _sheet.Cells[_currentRow, _userCommentTextColumn]; }
            }

            private Cell UserCommentAuthorCell
            {
                get { return _sheet.Cells[_currentRow, _userCommentAuthorColumn]; }
            }

            private Cell UserCommentLastModCell
            {
                get { return _sheet.Cells[_currentRow, _userCommentLastModColumn]; }
            }

            /// <summary>
            /// The named styles must be added to the sheet before any StyleName is assigned,
            /// because cells refer to them only by name.
            /// </summary>
            public SpreadSheetWriter(SheetView sheet, string sheetTitle, bool colour)
            {
                _sheet = sheet;
                _sheet.NamedStyles.AddRange(StylesHelper.CreateStyles(colour));
                _sheetTitle = sheetTitle;
                PrepareSheet();
            }

            public void WriteSheetTitle()
            {
                // The background style is painted over the whole initial sheet before any content,
                // so later per-cell styles overlay it.
                _sheet.Cells[0, 0, _sheet.RowCount - 1, _sheet.ColumnCount - 1].StyleName = StylesHelper.Background;
                // The title uses only the name column; its other cells keep the Background style
                // set on the line above.
                _sheet.Cells[_currentRow, _titleColumn].StyleName = StylesHelper.SheetTitle;
                _sheet.Cells[_currentRow, _titleColumn].Text = _sheetTitle;
                IncrementRowCounter();
            }

            public void WriteEmptyRow()
            {
                // Advances the cursor without styling, so the row keeps the Background style.
                IncrementRowCounter();
            }

            public void FinalizeSection()
            {
                // FinalizeSection steps back one row because every writer leaves _currentRow on
                // the next empty row; the bottom border must go on the last row actually written,
                // then two increments leave one blank row between sections.
                _currentRow--;
                // Only the seven content columns are finalized; the padding columns 0 and 8 never
                // get borders.
                SetFormattingForFinalRow(NameCell);
                SetFormattingForFinalRow(ValueCell);
                SetFormattingForFinalRow(UnitCell);
                SetFormattingForFinalRow(TypeCell);
                SetFormattingForFinalRow(UserCommentTextCell);
                SetFormattingForFinalRow(UserCommentAuthorCell);
                SetFormattingForFinalRow(UserCommentLastModCell);
                IncrementRowCounter();
                IncrementRowCounter();
            }

            private static void SetFormattingForFinalRow(Cell cell)
            {
                // Takes the border that the cell's style or earlier writes left in place.
                Border originalBorder = cell.Border as Border;
                if (originalBorder != null)
                {
                    // Border objects are replaced rather than edited: a new LineBorder copies
                    // colour, thickness, left, top and right, and sets only the bottom edge on.
                    // Cells with no LineBorder, such as background-only cells, are left without a
                    // closing line.
                    cell.Border = new Border(originalBorder.Color, originalBorder.Thickness, originalBorder.Left, originalBorder.Top, originalBorder.Right, true);
                }
            }

            /// <summary>
            /// Only the name cell is styled, so section title rows have no borders in the value,
            /// unit, type or comment columns.
            /// </summary>
            public void WriteSectionTitle(string sectionTitle)
            {
                NameCell.StyleName = StylesHelper.SectionTitle;
                NameCell.Text = sectionTitle;
                IncrementRowCounter();
            }

            public void WriteComponentName(string componentName, int level)
            {
                // Style names are built by adding the level number, so a level with no matching
                // style (component levels above 7, value names above 8, cost levels above 6) falls
                // outside the styles created in StylesHelper.
                string styleName = StylesHelper.ComponentLevel + level.ToString();

                // At level 0 this is ComponentLevel0, the only component style with a level-0
                // indent.
                NameCell.StyleName = styleName;
                string cname = componentName;
                // Top-level component names are written as given; deeper names are split from
                // their identifier form into words.
                if (level > 0)
                {
                    cname = BreakProperName(cname);
                }
                NameCell.Text = cname;
                // The value, unit and type cells of a heading row get top-border-only styles and
                // no text, so the heading reads as one band across the row.
                ValueCell.StyleName = StylesHelper.ComponentValueCell;
                UnitCell.StyleName = StylesHelper.ComponentUnitCell;
                TypeCell.StyleName = StylesHelper.ComponentTypeCell;
                SetUserCommentFormatting();
                IncrementRowCounter();
            }

            /// <summary>
            /// Values with no display name have their identifier broken into words by
            /// BreakProperName. The unit comes from the value's own unit abbreviation.
            /// </summary>
            public void WriteQValue(QValue qval, int level)
            {
                string name = string.Empty;
                string unit = qval.QUnit.Abbr;
                string styleName = StylesHelper.QValueNameLevel + level.ToString();
                if (string.IsNullOrEmpty(qval.DisplayName))
                {
                    name = qval.Name;
                    name = BreakProperName(name);
                }
                else
                {
                    name = qval.DisplayName;
                }
                NameCell.StyleName = styleName;
                NameCell.Text = name;
                ValueCell.StyleName = StylesHelper.QValueValue;
                PopulateCell(ValueCell, qval);
                UnitCell.StyleName = StylesHelper.QValueUnit;
                UnitCell.Text = unit;
                // The type cell is styled but left empty, since QValues have no cost type label.
                TypeCell.StyleName = StylesHelper.QCostValueType;
                SetUserCommentFormatting();
                WriteUserComment(qval);
                IncrementRowCounter();
            }

            /// <summary>
            /// Called for every content row before any comment is written, so rows without comments
            /// still get the row band styling.
            /// </summary>
            private void SetUserCommentFormatting()
            {
                UserCommentTextCell.StyleName = StylesHelper.UserCommentTextBlank;
                UserCommentAuthorCell.StyleName = StylesHelper.UserCommentAuthorBlank;
                UserCommentLastModCell.StyleName = StylesHelper.UserCommentLastModBlank;
            }

            /// <summary>
            /// Takes any IUserComment, so QValues, opex values and LockedCostValue rows all share
            /// this code.
            /// </summary>
            private void WriteUserComment(IUserComment commentedValue)
            {
                // Rows without a comment keep the blank comment styles set by
                // SetUserCommentFormatting, which must be called first.
                if (commentedValue.UserComment != null)
                {
                    UserCommentTextCell.StyleName = StylesHelper.UserCommentText;
                    UserCommentTextCell.Text = commentedValue.UserComment.CommentText;

                    UserCommentAuthorCell.StyleName = StylesHelper.UserCommentAuthor;
                    UserCommentAuthorCell.Text = commentedValue.UserComment.Author;

                    UserCommentLastModCell.StyleName = StylesHelper.UserCommentLastMod;
                    DateTime lastModified = commentedValue.UserComment.LastModified;
                    // The last-modified time is shown with the short date and short time patterns
                    // of the current culture.
                    UserCommentLastModCell.Text = string.Format("{0:d} {1:t}", lastModified, lastModified);
                }
            }

            /// <summary>
            /// Reads the height the grid needs for the row's content and only ever raises the
            /// current height.
            /// </summary>
            private void SetPreferredRowHeight(int WorkingRow)
            {
                float CurrentHeight = _sheet.Rows[WorkingRow].Height;
                float PreferredHeight = _sheet.GetPreferredRowHeight(WorkingRow);

                if (PreferredHeight > CurrentHeight)
                {
                    // Rows are only ever made taller; the 1.2 factor adds headroom, so a preferred
                    // height of 20 becomes 24.
                    _sheet.Rows[WorkingRow].Height = 1.2f * PreferredHeight;
                }
            }

            /// <summary>
            /// Handles three node kinds. A single-value item fills one row. A yearly item writes a
            /// heading row and then one row per year. Any other node is a plain heading with empty
            /// value, unit and type cells.
            /// </summary>
            public void WriteOpexValue(LockedOpexItem node, int level)
            {
                string name = node.Description;
                string unit = string.Empty;
                string styleName;
                // Top-level opex nodes use the component heading style, and deeper nodes use the
                // value-name style for their level.
                if (level == 0)
                {
                    styleName = StylesHelper.ComponentLevel0;
                }
                else
                {
                    styleName = StylesHelper.QValueNameLevel + level.ToString();
                }
                NameCell.StyleName = styleName;
                NameCell.Text = name;
                SetUserCommentFormatting();

                var item = node as LockedOpexItemValue;

                if (item != null)
                {
                    unit = item.Unit;
                    ValueCell.StyleName = StylesHelper.QValueValue;
                    // The number of decimals comes from the item. When it is null,
                    // PopulateCellOpex leaves the cell's type unset.
                    PopulateCellOpex(ValueCell, item.Value.Properties["Value"], item.NumberDecimalPlaces);
                    UnitCell.StyleName = StylesHelper.QValueUnit;
                    UnitCell.Text = unit;
                    TypeCell.StyleName = StylesHelper.QCostValueType;
                    WriteUserComment(item.Value);
                }
                else
                {
                    // For a yearly item the heading row is written first. Each year then moves to
                    // a new row before writing, one level deeper, and the final increment after
                    // the branch leaves the cursor past the last year.
                    var yearlyItem = node as LockedOpexItemYearly;
                    if (yearlyItem != null)
                    {
                        ValueCell.StyleName = StylesHelper.ComponentValueCell;
                        UnitCell.StyleName = StylesHelper.ComponentUnitCell;
                        TypeCell.StyleName = StylesHelper.ComponentTypeCell;
                        // Year rows sit one level deeper than their heading. For example, a yearly
                        // item at level 1 writes its years with QValueNameLevel2.
                        string style = string.Format("{0}{1}", StylesHelper.QValueNameLevel, level + 1);
                        foreach (OpexValue opexValue in yearlyItem.Years)
                        {
                            IncrementRowCounter();
                            // The row label is built from the Year property, so year 3 reads "Year
                            // 3".
                            int year = opexValue.Properties["Year"].ToInt();
                            unit = yearlyItem.Unit;
                            NameCell.StyleName = style;
                            NameCell.Text = "Year " + year.ToString();
                            ValueCell.StyleName = StylesHelper.QValueValue;
                            PopulateCellOpex(ValueCell, opexValue.Properties["Value"], yearlyItem.NumberDecimalPlaces);
                            UnitCell.StyleName = StylesHelper.QValueUnit;
                            UnitCell.Text = unit;
                            TypeCell.StyleName = StylesHelper.QCostValueType;
                            SetUserCommentFormatting();
                            WriteUserComment(opexValue);
                        }
                    }
                    else
                    {
                        // Group nodes only carry a description; their children are written by
                        // WriteOpexLevel on the rows that follow.
                        ValueCell.StyleName = StylesHelper.ComponentValueCell;
                        UnitCell.StyleName = StylesHelper.ComponentUnitCell;
                        TypeCell.StyleName = StylesHelper.ComponentTypeCell;
                    }
                }
                // This single increment finishes the last row written by any of the three
                // branches.
                IncrementRowCounter();
            }

            public void WriteCostValuesTitle(int level)
            {
                // Only levels 1 to 6 have styles. Callers pass level + 1 starting from 0, so level
                // is at least 1.
                string styleName = StylesHelper.CostValuesTitleLevel + level.ToString();
                NameCell.StyleName = styleName;
                NameCell.Text = _costValuesTitle;
                ValueCell.StyleName = StylesHelper.CostValuesTitleValueCell;
                UnitCell.StyleName = StylesHelper.CostValuesTitleUnitCell;
                TypeCell.StyleName = StylesHelper.CostValuesTitleTypeCell;
                SetUserCommentFormatting();
                IncrementRowCounter();
            }

            public void WriteQCostSection(string costSection, int level)
            {
                // At the same level, section headings indent less than cost names: 4 units against
                // 7 at level 1.
                NameCell.StyleName = StylesHelper.QCostSectionLevel + level.ToString();
                NameCell.Text = costSection;
                ValueCell.StyleName = StylesHelper.QCostSectionValueCell;
                UnitCell.StyleName = StylesHelper.QCostSectionUnitCell;
                TypeCell.StyleName = StylesHelper.QCostSectionTypeCell;
                SetUserCommentFormatting();
                IncrementRowCounter();
            }

            public void WriteQCostValue(LockedCostValue lockedCostValue, int level)
            {
                NameCell.StyleName = StylesHelper.QCostNameLevel + level.ToString();
                NameCell.Text = lockedCostValue.Name;
                ValueCell.StyleName = StylesHelper.QValueValue;
                // The number cell type is capped at plus or minus 1E13, with thousands separators
                // and the value's own decimal places.
                ValueCell.CellType = new NumberCellType { MaximumValue = 1E13, MinimumValue = -1E13, DecimalPlaces = lockedCostValue.DecimalPlaces, ShowSeparator = true };
                ValueCell.Value = lockedCostValue.LockedValue;
                UnitCell.StyleName = StylesHelper.QValueUnit;
                UnitCell.Text = lockedCostValue.Unit;
                TypeCell.StyleName = StylesHelper.QCostValueType;
                TypeCell.Text = lockedCostValue.Type;
                SetUserCommentFormatting();
                WriteUserComment(lockedCostValue);
                IncrementRowCounter();
            }

            #region Private Helper Methods

            /// <summary>
            /// Only the two margins and the two wide text columns get fixed widths here. The rest
            /// start at the grid default and are widened on disposal.
            /// </summary>
            private void PrepareSheet()
            {
                // Column 0 and the right padding column are narrow margins around the eight-column
                // layout.
                _sheet.Columns[0].Width = 15;
                _sheet.Columns[_paddingRightColumn].Width = 15;

                _sheet.Columns[_titleColumn].Width = 200;
                _sheet.Columns[_userCommentTextColumn].Width = 200;
            }

            /// <summary>
            /// Chooses both the stored value and the cell type from the QValue's type, so booleans
            /// show as check boxes and numbers as formatted numbers.
            /// </summary>
            private void PopulateCell(Cell cell, QValue qval)
            {
                object value = null;
                ICellType cellType = null;
                switch (qval.Type)
                {
                    // Numbers are converted to the value's own unit so they match the unit
                    // abbreviation written beside them.
                    case QValueType.Real:
                        value = qval.ToDouble(qval.UnitID);
                        // Real values always show two decimals, whatever precision the value
                        // carries.
                        cellType = new NumberCellType { DecimalPlaces = 2 };
                        break;
                    case QValueType.Integer:
                    case QValueType.Cardinal:
                        value = qval.ToInt();
                        cellType = new NumberCellType { DecimalPlaces = 0 };
                        break;
                    case QValueType.Boolean:
                        value = qval.ToBoolean();
                        cellType = new CheckBoxCellType();
                        break;
                    case QValueType.Text:
                    case QValueType.Enum:
                        value = qval.ToString();
                        cellType = new TextCellType();
                        break;
                    default:
                        // A QValue type not listed here stops the whole report with an exception
                        // rather than writing a blank cell.
                        throw new ApplicationException("Unknown QValue type - " + qval.Type.ToString());
                }

                cell.CellType = cellType;
                cell.Value = value;
            }

            /// <summary>
            /// Unlike PopulateCell, unknown types fall back to text, and numbers keep the default
            /// cell type when no decimal places are given.
            /// </summary>
            private void PopulateCellOpex(Cell cell, QValue qval, int? decimalPlaces)
            {
                switch (qval.Type)
                {
                    case QValueType.Real:
                    case QValueType.Integer:
                        cell.Value = qval.ToDouble(qval.UnitID);
                        if (decimalPlaces != null)
                        {
                            cell.CellType = new NumberCellType { MaximumValue = 1E13, MinimumValue = -1E13, DecimalPlaces = decimalPlaces.Value, ShowSeparator = true };
                        }
                        break;
                    case QValueType.Boolean:
                        cell.Value = qval.ToBoolean();
                        cell.CellType = new CheckBoxCellType();
                        break;
                    default:
                        cell.Value = qval.ToString();
                        break;
                }
            }

            /// <summary>
            /// The only place the cursor moves forward, so growing the sheet here covers every
            /// writer method.
            /// </summary>
            private void IncrementRowCounter()
            {
                _currentRow++;
                // The sheet starts with 15 rows and grows ten at a time as soon as the cursor
                // reaches the last row. The new rows get the Background style because
                // WriteSheetTitle only styled the rows that existed then.
                if (_currentRow >= _sheet.RowCount)
                {
                    _sheet.RowCount += 10;
                    // Example: at 15 rows, moving the cursor to 15 raises the count to 25 and
                    // styles rows 15 to 24 with Background.
                    _sheet.Cells[_sheet.RowCount - 10, 0, _sheet.RowCount - 1, _sheet.ColumnCount - 1].StyleName = StylesHelper.Background;
                }
            }

            /// <summary>
            /// This turns an identifier-style name into words. Capitals become a space and a
            /// lower-case letter, and a digit gets a space before it unless the character before it
            /// was a digit or space. The result is then patched for known abbreviations. For
            /// example, "WaterDepth2" becomes "water depth 2" and then "Water depth 2".
            /// </summary>
            private string BreakProperName(string nameIn)
            {
                // Null and empty names return an empty string, which avoids the Substring calls
                // below failing on a zero-length string.
                if (string.IsNullOrEmpty(nameIn))
                {
                    return string.Empty;
                }

                string hold = nameIn.Substring(0, 1).ToLower(CultureInfo.InvariantCulture);
                // Starting prev as a space means a digit directly after the first character gets
                // no space. For example, "A1" becomes "a1".
                string prev = " ";

                for (int i = 1; i < nameIn.Length; i++)
                {
                    string check = nameIn.Substring(i, 1);
                    // Despite its name, this holds the upper-case form; a letter equal to its
                    // upper case is treated as a capital.
                    string lower = nameIn.Substring(i, 1).ToUpper(CultureInfo.InvariantCulture);

                    if (String.Compare(check, " ", false, CultureInfo.InvariantCulture) == 0)
                    {
                        // A space in the input is copied as is and also becomes prev, so a digit
                        // after it is not spaced again.
                        hold += check;
                    }
                    else if (String.Compare(check, "0", false, CultureInfo.InvariantCulture) >= 0 &&
                             String.Compare(check, "9", false, CultureInfo.InvariantCulture) <= 0)
                    {
                        // No space is added when the previous character was a digit or a space, so
                        // "Depth12" yields "depth 12".
                        if (String.Compare(prev, " ", false, CultureInfo.InvariantCulture) == 0)
                        {
                            hold += check;
                        }
                        else
                        {
                            hold += " " + check;
                        }

                        // After a digit, prev is set to a space so a run of digits stays together:
                        // "Depth12" gives "depth 12", not "depth 1 2".
                        check = " ";
                    }
                    else if (!Char.IsLetter(check, 0))
                    {
                        // Punctuation such as "_" is copied without adding a space.
                        hold += check;
                    }
                    else if (String.Compare(check, lower, false, CultureInfo.InvariantCulture) != 0)
                    {
                        // A lower-case letter is appended unchanged.
                        hold += check;
                    }
                    else
                    {
                        // A capital is lowered with a space before it. For example, "WaterDepth"
                        // becomes "water depth".
                        hold += " " + check.ToLower(CultureInfo.InvariantCulture);
                    }

                    prev = check;
                }

                if (hold.Contains("h v a c"))
                {
                    // Acronyms arrive spelled out because every capital gets its own space. For
                    // example, "HVACLoad" becomes "h v a c load" and then "HVAC load".
                    hold = hold.Replace("h v a c", "HVAC");
                }

                if (hold.Contains("h2 o"))
                {
                    // "H2O" becomes "h2 o" because a digit right after the first character gets no
                    // space but the capital after it does. That pattern is restored here.
                    hold = hold.Replace("h2 o", "H2O");
                }

                if (hold.Contains("c o 2"))
                {
                    // In "CO2" the digit follows a letter, so it is spaced: "c o 2". This pattern
                    // reverses it.
                    hold = hold.Replace("c o 2", "CO2");
                }

                if (hold.Contains("h2 s"))
                {
                    hold = hold.Replace("h2 s", "H2S");
                }

                if (hold.Contains("e s d"))
                {
                    hold = hold.Replace("e s d", "ESD");
                }

                if (hold.Contains("e s p"))
                {
                    hold = hold.Replace("e s p", "ESP");
                }

                if (hold.Contains("l n g"))
                {
                    hold = hold.Replace("l n g", "LNG");
                }

                if (hold.Contains("l p g"))
                {
                    hold = hold.Replace("l p g", "LPG");
                }

                if (hold.Contains("n g l"))
                {
                    hold = hold.Replace("n g l", "NGL");
                }

                if (hold.Contains("t v d"))
                {
                    hold = hold.Replace("t v d", "TVD");
                }

                if (hold.Contains("g b s"))
                {
                    hold = hold.Replace("g b s", "GBS");
                }

                if (hold.Contains("w i "))
                {
                    // The trailing space in the pattern requires another word to follow. For
                    // example, "WIRate" gives "w i rate" and then "WI rate", while a name ending
                    // in "w i" is left alone.
                    hold = hold.Replace("w i ", "WI ");
                }

                if (hold.Contains("g i "))
                {
                    hold = hold.Replace("g i ", "GI ");
                }

                if (hold.Contains("g l "))
                {
                    hold = hold.Replace("g l ", "GL ");
                }

                if (hold.Contains("m w "))
                {
                    hold = hold.Replace("m w ", "MW ");
                }

                if (hold.Contains(" _ "))
                {
                    // Collapses an underscore with spaces on both sides into a single space.
                    hold = hold.Replace(" _ ", " ");
                }

                if (hold.Contains("p l e t"))
                {
                    hold = hold.Replace("p l e t", "PLET");
                }

                if (hold.Contains("h i p p s"))
                {
                    hold = hold.Replace("h i p p s", "HIPPS");
                }

                if (hold.Contains("d s v"))
                {
                    hold = hold.Replace("d s v", "DSV");
                }

                if (hold.Contains("c s v"))
                {
                    hold = hold.Replace("c s v", "CSV");
                }

                if (hold.Contains("s s c v"))
                {
                    hold = hold.Replace("s s c v", "SSCV");
                }

                if (hold.Contains("s s d v"))
                {
                    hold = hold.Replace("s s d v", "SSDV");
                }

                // This plain substring replacement also matches "d p" inside longer word
                // sequences.
                if (hold.Contains("d p"))
                {
                    hold = hold.Replace("d p", "DP");
                }

                if (hold.Contains(" a h t s"))
                {
                    hold = hold.Replace(" a h t s", " AHTS");
                }

                if (hold.Equals("m s v"))
                {
                    // Equals rather than Contains, so only a name that is exactly this sequence is
                    // replaced.
                    hold = "MSV";
                }

                if (hold.Equals("g h g"))
                {
                    hold = hold.Replace("g h g", "GHG");
                }

                if (hold.Contains("o p e x"))
                {
                    hold = hold.Replace("o p e x", "OPEX");
                }

                // A trailing " i d" is cut off by removing its four characters.
                if (hold.EndsWith(" i d", StringComparison.CurrentCulture))
                {
                    // Example: "WellCountID" becomes "well count i d", and cutting the last four
                    // characters leaves "well count", capitalised below to "Well count".
                    hold = hold.Substring(0, hold.Length - 4);
                }

                // Only the first character is raised to upper case, so the name reads as a
                // sentence.
                hold = hold.Substring(0, 1).ToUpper(CultureInfo.InvariantCulture) + hold.Substring(1);

                return hold;
            }

            #region IDisposable Members

            /// <summary>
            /// Standard dispose pattern. All the work happens in Dispose(true), which PopulateSheet
            /// triggers when its using block ends.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // Trimming RowCount to _currentRow drops the spare rows added in blocks of ten
                    // by IncrementRowCounter, since _currentRow always points one past the last
                    // written row.
                    _sheet.RowCount = _currentRow;

                    // Every cell from the top-left to the right padding column is locked so the
                    // report cannot be edited in the grid.
                    _sheet.Cells[0, 0, _sheet.RowCount - 1, _paddingRightColumn].Locked = true;
                    // Author and last-modified columns are widened to fit, while the comment text
                    // column keeps its fixed width.
                    foreach (int i in new[] { _titleColumn, _valueColumn, _unitColumn, _typeColumn, _userCommentAuthorColumn, _userCommentLastModColumn })
                    {
                        // Columns only grow to fit their content, never shrink below the widths
                        // set in PrepareSheet. The comment text column is left out so its fixed
                        // 200 width holds and long comments wrap within it.
                        _sheet.Columns[i].Width = Math.Max(_sheet.Columns[i].Width, _sheet.Columns[i].GetPreferredWidth());
                    }

                    // Runs after the widths are final, so wrapped comment text is measured against
                    // the actual column width.
                    foreach (Row row in _sheet.Rows)
                    {
                        SetPreferredRowHeight(row.Index);
                    }
                }
            }

            #endregion

            #endregion

            #region StylesHelper

            /// <summary>
            /// Builds the named styles that the writer refers to by name. The per-level styles
            /// differ only in TextIndent, and each level name is the base constant plus the level
            /// number.
            /// </summary>
            private class StylesHelper
            {
                public const string Background = "Background";
                public const string SheetTitle = "SheetTitle";
                public const string SectionTitle = "SectionTitle";
                /// <summary>
                /// The base prefixes (ComponentLevel, QValueNameLevel, CostValuesTitleLevel,
                /// QCostSectionLevel, QCostNameLevel) are never styles themselves; the writer
                /// appends the level number to them.
                /// </summary>
                public const string ComponentLevel = "ComponentLevel";
                public const string ComponentValueCell = "ComponentValueCell";
                public const string ComponentUnitCell = "ComponentUnitCell";
                public const string ComponentTypeCell = "ComponentTypeCell";
                public const string ComponentLevel0 = "ComponentLevel0";
                public const string ComponentLevel1 = "ComponentLevel1";
                public const string ComponentLevel2 = "ComponentLevel2";
                public const string ComponentLevel3 = "ComponentLevel3";
                public const string ComponentLevel4 = "ComponentLevel4";
                public const string ComponentLevel5 = "ComponentLevel5";
                public const string ComponentLevel6 = "ComponentLevel6";
                public const string ComponentLevel7 = "ComponentLevel7";
                public const string CostValuesTitleLevel = "CostValuesTitleLevel";
                public const string CostValuesTitleLevel1 = "CostValuesTitleLevel1";
                public const string CostValuesTitleLevel2 = "CostValuesTitleLevel2";
                public const string CostValuesTitleLevel3 = "CostValuesTitleLevel3";
                public const string CostValuesTitleLevel4 = "CostValuesTitleLevel4";
                public const string CostValuesTitleLevel5 = "CostValuesTitleLevel5";
                public const string CostValuesTitleLevel6 = "CostValuesTitleLevel6";
                public const string CostValuesTitleValueCell = "CostValuesTitleValueCell";
                public const string CostValuesTitleUnitCell = "CostValuesTitleUnitCell";
                public const string CostValuesTitleTypeCell = "CostValuesTitleTypeCell";
                public const string QValueNameLevel = "QValueNameLevel";
                public const string QValueNameLevel1 = "QValueNameLevel1";
                public const string QValueNameLevel2 = "QValueNameLevel2";
                public const string QValueNameLevel3 = "QValueNameLevel3";
                public const string QValueNameLevel4 = "QValueNameLevel4";
                public const string QValueNameLevel5 = "QValueNameLevel5";
                public const string QValueNameLevel6 = "QValueNameLevel6";
                public const string QValueNameLevel7 = "QValueNameLevel7";
                public const string QValueNameLevel8 = "QValueNameLevel8";
                public const string QCostSectionLevel = "QCostSectionLevel";
                public const string QCostSectionLevel1 = "QCostSectionLevel1";
                public const string QCostSectionLevel2 = "QCostSectionLevel2";
                public const string QCostSectionLevel3 = "QCostSectionLevel3";
                public const string QCostSectionLevel4 = "QCostSectionLevel4";
                public const string QCostSectionLevel5 = "QCostSectionLevel5";
                public const string QCostSectionLevel6 = "QCostSectionLevel6";
                public const string QCostSectionValueCell = "QCostSectionValueCell";
                public const string QCostSectionUnitCell = "QCostSectionUnitCell";
                public const string QCostSectionTypeCell = "QCostSectionTypeCell";
                public const string QCostNameLevel = "QCostNameLevel";
                public const string QCostNameLevel1 = "QCostNameLevel1";
                public const string QCostNameLevel2 = "QCostNameLevel2";
                public const string QCostNameLevel3 = "QCostNameLevel3";
                public const string QCostNameLevel4 = "QCostNameLevel4";
                public const string QCostNameLevel5 = "QCostNameLevel5";
                public const string QCostNameLevel6 = "QCostNameLevel6";
                public const string QValueValue = "QValueValue";
                public const string QValueUnit = "QValueUnit";
                public const string QCostValueType = "QCostValueType";
                public const string UserCommentText = "UserCommentText";
                public const string UserCommentTextBlank = "UserCommentTextBlank";
                public const string UserCommentAuthor = "UserCommentAuthor";
                public const string UserCommentAuthorBlank = "UserCommentAuthorBlank";
                public const string UserCommentLastMod = "UserCommentLastMod";
                public const string UserCommentLastModBlank = "UserCommentLastModBlank";

                private static readonly FontFamily SheetFontFamily = FontFamily.GenericSansSerif;
                private static readonly FontStyle SheetTitleFontStyle = FontStyle.Bold;
                private static readonly float SheetTitleFontSize = 11;
                private static readonly int SheetTitleIndent = 0;
                private static readonly FontStyle SectionTitleFontStyle = FontStyle.Bold;
                private static readonly float SectionTitleFontSize = 8;
                private static readonly int SectionTitleIndent = 0;
                private static readonly FontStyle ComponentFontStyle = FontStyle.Bold;
                private static readonly float ComponentFontSize = 8;
                /// <summary>
                /// Indents are counts that CreateStyles multiplies by 6. Each level adds 3, so each
                /// deeper level indents 18 more than the one above.
                /// </summary>
                private static readonly int ComponentTitleIndent0 = 1;
                private static readonly int ComponentTitleIndent1 = 4;
                private static readonly int ComponentTitleIndent2 = 7;
                private static readonly int ComponentTitleIndent3 = 10;
                private static readonly int ComponentTitleIndent4 = 13;
                private static readonly int ComponentTitleIndent5 = 16;
                private static readonly int ComponentTitleIndent6 = 19;
                private static readonly int ComponentTitleIndent7 = 22;
                private static readonly FontStyle CostValuesTitleFontStyle = FontStyle.Bold;
                private static readonly float CostValuesTitleFontSize = 8;
                private static readonly int CostValuesTitleIndent1 = 4;
                private static readonly int CostValuesTitleIndent2 = 7;
                private static readonly int CostValuesTitleIndent3 = 10;
                private static readonly int CostValuesTitleIndent4 = 13;
                private static readonly int CostValuesTitleIndent5 = 16;
                private static readonly int CostValuesTitleIndent6 = 19;
                private static readonly FontStyle QValueNameFontStyle = FontStyle.Regular;
                private static readonly float QValueNameFontSize = 8;
                private static readonly int QValueNameIndent1 = 4;
                private static readonly int QValueNameIndent2 = 7;
                private static readonly int QValueNameIndent3 = 10;
                private static readonly int QValueNameIndent4 = 13;
                private static readonly int QValueNameIndent5 = 16;
                private static readonly int QValueNameIndent6 = 19;
                private static readonly int QValueNameIndent7 = 22;
                private static readonly int QValueNameIndent8 = 25;
                private static readonly FontStyle QCostSectionFontStyle = FontStyle.Bold;
                private static readonly float QCostSectionFontSize = 8;
                private static readonly int QCostSectionIndent1 = 4;
                private static readonly int QCostSectionIndent2 = 7;
                private static readonly int QCostSectionIndent3 = 10;
                private static readonly int QCostSectionIndent4 = 13;
                private static readonly int QCostSectionIndent5 = 16;
                private static readonly int QCostSectionIndent6 = 19;
                private static readonly FontStyle QCostNameFontStyle = FontStyle.Regular;
                private static readonly float QCostNameFontSize = 8;
                private static readonly int QCostNameIndent1 = 7;
                private static readonly int QCostNameIndent2 = 10;
                private static readonly int QCostNameIndent3 = 13;
                private static readonly int QCostNameIndent4 = 16;
                private static readonly int QCostNameIndent5 = 19;
                private static readonly int QCostNameIndent6 = 22;
                /// <summary>
                /// Value and unit cells are white with black text whatever the colour flag, so
                /// numbers stay readable on the coloured report.
                /// </summary>
                private static readonly System.Drawing.Color QValueValueBgColor = System.Drawing.Color.White;
                private static readonly System.Drawing.Color QValueValueForeColor = System.Drawing.Color.Black;
                private static readonly FontStyle QValueValueFontStyle = FontStyle.Regular;
                private static readonly float QValueValueFontSize = 8;
                private static readonly System.Drawing.Color QValueUnitBgColor = System.Drawing.Color.White;
                private static readonly System.Drawing.Color QValueUnitForeColor = System.Drawing.Color.Black;
                private static readonly FontStyle QValueUnitFontStyle = FontStyle.Regular;
                private static readonly float QValueUnitFontSize = 8;
                private static readonly FontStyle QCostValueTypeFontStyle = FontStyle.Regular;
                private static readonly float QCostValueTypeFontSize = 8;

                /// <summary>
                /// These helpers pick the coloured or plain version of each colour from the flag.
                /// Some foreground helpers ignore the flag and always return black.
                /// </summary>
                private static System.Drawing.Color GetMainBgColor(bool colour)
                {
                    return colour ? System.Drawing.Color.LightGoldenrodYellow : System.Drawing.Color.White;
                }

                private static System.Drawing.Color GetSheetTitleBgColor(bool colour)
                {
                    return colour ? System.Drawing.Color.LightGoldenrodYellow : System.Drawing.Color.White;
                }

                private static System.Drawing.Color GetSheetTitleForeColor(bool colour)
                {
                    return colour ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                }

                private static System.Drawing.Color GetSectionTitleBgColor(bool colour)
                {
                    return colour ? System.Drawing.Color.LightGoldenrodYellow : System.Drawing.Color.White;
                }

                private static System.Drawing.Color GetSectionTitleForeColor(bool colour)
                {
                    return colour ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                }

                private static System.Drawing.Color GetComponentsBgColor(bool colour)
                {
                    return colour ? System.Drawing.Color.Gainsboro : System.Drawing.Color.White;
                }

                private static System.Drawing.Color GetComponentsForeColor(bool colour)
                {
                    return System.Drawing.Color.Black;
                }

                private static System.Drawing.Color GetSubComponentsTitleBgColor(bool colour)
                {
                    return (colour) ? System.Drawing.Color.Gainsboro : System.Drawing.Color.White;
                }

                private static System.Drawing.Color GetSubComponentsTitleForeColor(bool colour)
                {
                    return (colour) ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                }

                private static System.Drawing.Color GetCostValuesTitleBgColor(bool colour)
                {
                    return (colour) ? System.Drawing.Color.Gainsboro : System.Drawing.Color.White;
                }

                private static System.Drawing.Color GetCostValuesTitleForeColor(bool colour)
                {
                    return (colour) ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                }

                private static System.Drawing.Color GetQValueNameBgColor(bool colour)
                {
                    return (colour) ? System.Drawing.Color.Gainsboro : System.Drawing.Color.White;
                }

                private static System.Drawing.Color GetQValueNameForeColor(bool colour)
                {
                    return System.Drawing.Color.Black;
                }

                private static System.Drawing.Color GetQCostValueTypeBgColor(bool colour)
                {
                    return (colour) ? System.Drawing.Color.Gainsboro : System.Drawing.Color.White;
                }

                private static System.Drawing.Color GetQCostValueTypeForeColor(bool colour)
                {
                    return System.Drawing.Color.Black;
                }

                /// <summary>
                /// Returns a fresh set of styles with new Font objects on each call; the writer
                /// adds them to the sheet's NamedStyles.
                /// </summary>
                public static NamedStyle[] CreateStyles(bool colour)
                {
                    var styles = new System.Collections.Generic.List<NamedStyle>();
                    
                    //fonts
                    var sheetTitleFont = new System.Drawing.Font(SheetFontFamily, SheetTitleFontSize, SheetTitleFontStyle);
                    var sectionTitleFont = new System.Drawing.Font(SheetFontFamily, SectionTitleFontSize, SectionTitleFontStyle);
                    var componentFont = new System.Drawing.Font(SheetFontFamily, ComponentFontSize, ComponentFontStyle);
                    var costValuesTitleFont = new System.Drawing.Font(SheetFontFamily, CostValuesTitleFontSize, CostValuesTitleFontStyle);
                    var qValueNameFont = new System.Drawing.Font(SheetFontFamily, QValueNameFontSize, QValueNameFontStyle);
                    var qCostSectionFont = new System.Drawing.Font(SheetFontFamily, QCostSectionFontSize, QCostSectionFontStyle);
                    var qCostNameFont = new System.Drawing.Font(SheetFontFamily, QCostNameFontSize, QCostNameFontStyle);
                    var qValueValueFont = new System.Drawing.Font(SheetFontFamily, QValueValueFontSize, QValueValueFontStyle);
                    var qValueUnitFont = new System.Drawing.Font(SheetFontFamily, QValueUnitFontSize, QValueUnitFontStyle);
                    var qCostValueTypeFont = new System.Drawing.Font(SheetFontFamily, QCostValueTypeFontSize, QCostValueTypeFontStyle);
                    
                    // Background is applied to the whole sheet first, and every other style
                    // overlays it on the cells that hold content.
                    NamedStyle hold = new NamedStyle(Background) { BackColor = GetMainBgColor(colour) };
                    styles.Add(hold);

                    hold = new NamedStyle(SheetTitle) { BackColor = GetSheetTitleBgColor(colour), ForeColor = GetSheetTitleForeColor(colour), Font = sheetTitleFont, TextIndent = SheetTitleIndent * 6 };
                    styles.Add(hold);

                    hold = new NamedStyle(SectionTitle) { BackColor = GetSectionTitleBgColor(colour), ForeColor = GetSectionTitleForeColor(colour), Font = sectionTitleFont, TextIndent = SectionTitleIndent * 6 };
                    styles.Add(hold);

                    // A single TextCellType instance is shared by the component styles and two of
                    // the comment styles.
                    var textCellType = new TextCellType();

                    // Every level style copies this base. TextIndent is the indent count times 6,
                    // so level 2 indents 7 × 6 = 42.
                    var boldCompStyle = new NamedStyle(ComponentLevel0) { BackColor = GetComponentsBgColor(colour), ForeColor = GetComponentsForeColor(colour), Font = componentFont, TextIndent = ComponentTitleIndent0 * 6, Border = new Border(System.Drawing.Color.Black, 1, true, true, false, false), CellType = textCellType };
                    // Level 0 has a left and top border. The copies below keep the font and
                    // colours and change only the name, indent or border.
                    styles.Add(boldCompStyle);

                    hold = new NamedStyle();
                    hold.CopyFrom(boldCompStyle);
                    hold.Name = ComponentValueCell;
                    // The value, unit and type cells of a component heading row have only a top
                    // border, so no vertical lines split the heading band.
                    hold.Border = new Border(System.Drawing.Color.Black, 1, false, true, false, false);
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(boldCompStyle);
                    hold.Name = ComponentUnitCell;
                    hold.Border = new Border(System.Drawing.Color.Black, 1, false, true, false, false);
                    styles.Add(hold);


                    hold = new NamedStyle();
                    hold.CopyFrom(boldCompStyle);
                    hold.Name = ComponentTypeCell;
                    hold.Border = new Border(System.Drawing.Color.Black, 1, false, true, false, false);
                    styles.Add(hold);
                    
                    hold = new NamedStyle();
                    hold.CopyFrom(boldCompStyle);
                    hold.Name = ComponentLevel1;
                    hold.TextIndent = ComponentTitleIndent1 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(boldCompStyle);
                    hold.Name = ComponentLevel2;
                    hold.TextIndent = ComponentTitleIndent2 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(boldCompStyle);
                    hold.Name = ComponentLevel3;
                    hold.TextIndent = ComponentTitleIndent3 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(boldCompStyle);
                    hold.Name = ComponentLevel4;
                    hold.TextIndent = ComponentTitleIndent4 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(boldCompStyle);
                    hold.Name = ComponentLevel5;
                    hold.TextIndent = ComponentTitleIndent5 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(boldCompStyle);
                    hold.Name = ComponentLevel6;
                    hold.TextIndent = ComponentTitleIndent6 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(boldCompStyle);
                    hold.Name = ComponentLevel7;
                    hold.TextIndent = ComponentTitleIndent7 * 6;
                    styles.Add(hold);


                    // There is no level-0 cost values title; the sequence starts at level 1
                    // because cost rows are always written at least one level deep.
                    NamedStyle cvTitleLevel1 = new NamedStyle(CostValuesTitleLevel1) { BackColor = GetCostValuesTitleBgColor(colour), ForeColor = GetCostValuesTitleForeColor(colour), Font = costValuesTitleFont, TextIndent = CostValuesTitleIndent1 * 6, Border = new Border(System.Drawing.Color.Black, 1, true, true, false, false) };
                    styles.Add(cvTitleLevel1);

                    hold = new NamedStyle();
                    hold.CopyFrom(cvTitleLevel1);
                    hold.Name = CostValuesTitleValueCell;
                    hold.Border = new Border(System.Drawing.Color.Black, 1, false, true, false, false);
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(cvTitleLevel1);
                    hold.Name = CostValuesTitleUnitCell;
                    hold.Border = new Border(System.Drawing.Color.Black, 1, false, true, false, false);
                    styles.Add(hold);


                    hold = new NamedStyle();
                    hold.CopyFrom(cvTitleLevel1);
                    hold.Name = CostValuesTitleTypeCell;
                    hold.Border = new Border(System.Drawing.Color.Black, 1, false, true, false, false);
                    styles.Add(hold);
                    
                    hold = new NamedStyle();
                    hold.CopyFrom(cvTitleLevel1);
                    hold.Name = CostValuesTitleLevel2;
                    hold.TextIndent = CostValuesTitleIndent2 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(cvTitleLevel1);
                    hold.Name = CostValuesTitleLevel3;
                    hold.TextIndent = CostValuesTitleIndent3 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(cvTitleLevel1);
                    hold.Name = CostValuesTitleLevel4;
                    hold.TextIndent = CostValuesTitleIndent4 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(cvTitleLevel1);
                    hold.Name = CostValuesTitleLevel5;
                    hold.TextIndent = CostValuesTitleIndent5 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(cvTitleLevel1);
                    hold.Name = CostValuesTitleLevel6;
                    hold.TextIndent = CostValuesTitleIndent6 * 6;
                    styles.Add(hold);


                    // Value name styles also start at level 1. Level-0 opex nodes use
                    // ComponentLevel0 instead, as WriteOpexValue shows.
                    NamedStyle qvalueNameLevel1 = new NamedStyle(QValueNameLevel1) { BackColor = GetQValueNameBgColor(colour), ForeColor = GetQValueNameForeColor(colour), Font = qValueNameFont, TextIndent = QValueNameIndent1 * 6, Border = new Border(System.Drawing.Color.Black, 1, true, true, false, false) };
                    styles.Add(qvalueNameLevel1);
                    hold = new NamedStyle();
                    hold.CopyFrom(qvalueNameLevel1);
                    hold.Name = QValueNameLevel2;
                    hold.TextIndent = QValueNameIndent2 * 6;
                    styles.Add(hold);
                    hold = new NamedStyle();
                    hold.CopyFrom(qvalueNameLevel1);
                    hold.Name = QValueNameLevel3;
                    hold.TextIndent = QValueNameIndent3 * 6;
                    styles.Add(hold);
                    hold = new NamedStyle();
                    hold.CopyFrom(qvalueNameLevel1);
                    hold.Name = QValueNameLevel4;
                    hold.TextIndent = QValueNameIndent4 * 6;
                    styles.Add(hold);
                    hold = new NamedStyle();
                    hold.CopyFrom(qvalueNameLevel1);
                    hold.Name = QValueNameLevel5;
                    hold.TextIndent = QValueNameIndent5 * 6;
                    styles.Add(hold);
                    hold = new NamedStyle();
                    hold.CopyFrom(qvalueNameLevel1);
                    hold.Name = QValueNameLevel6;
                    hold.TextIndent = QValueNameIndent6 * 6;
                    styles.Add(hold);
                    hold = new NamedStyle();
                    hold.CopyFrom(qvalueNameLevel1);
                    hold.Name = QValueNameLevel7;
                    hold.TextIndent = QValueNameIndent7 * 6;
                    styles.Add(hold);
                    hold = new NamedStyle();
                    hold.CopyFrom(qvalueNameLevel1);
                    hold.Name = QValueNameLevel8;
                    hold.TextIndent = QValueNameIndent8 * 6;
                    styles.Add(hold);


                    // General alignment lets the grid align numbers and text in its usual way
                    // within the value column.
                    NamedStyle qValueValue = new NamedStyle(QValueValue) { BackColor = QValueValueBgColor, ForeColor = QValueValueForeColor, HorizontalAlignment = CellHorizontalAlignment.General, Font = qValueValueFont, Border = new Border(System.Drawing.Color.Black, 1, true, true, false, false) };
                    hold = qValueValue;
                    styles.Add(hold);

                    NamedStyle qValueUnit = new NamedStyle(QValueUnit) { BackColor = QValueUnitBgColor, ForeColor = QValueUnitForeColor, Font = qValueUnitFont, Border = new Border(System.Drawing.Color.Black, 1, true, true, false, false) };
                    hold = qValueUnit;
                    styles.Add(hold);


                    // Cost section headings take the value-name colours but a bold font, so they
                    // stand out from the plain cost rows beneath.
                    NamedStyle qcostSectionLevel1 = new NamedStyle(QCostSectionLevel1) { BackColor = GetQValueNameBgColor(colour), ForeColor = GetQValueNameForeColor(colour), Font = qCostSectionFont, TextIndent = QCostSectionIndent1 * 6, Border = new Border(System.Drawing.Color.Black, 1, true, true, false, false) };
                    styles.Add(qcostSectionLevel1);

                    hold = new NamedStyle();
                    hold.CopyFrom(qcostSectionLevel1);
                    hold.Name = QCostSectionValueCell;
                    hold.Border = new Border(System.Drawing.Color.Black, 1, false, true, false, false);
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(qcostSectionLevel1);
                    hold.Name = QCostSectionUnitCell;
                    hold.Border = new Border(System.Drawing.Color.Black, 1, false, true, false, false);
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(qcostSectionLevel1);
                    hold.Name = QCostSectionTypeCell;
                    hold.Border = new Border(System.Drawing.Color.Black, 1, false, true, false, false);
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(qcostSectionLevel1);
                    hold.Name = QCostSectionLevel2;
                    hold.TextIndent = QCostSectionIndent2 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(qcostSectionLevel1);
                    hold.Name = QCostSectionLevel3;
                    hold.TextIndent = QCostSectionIndent3 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(qcostSectionLevel1);
                    hold.Name = QCostSectionLevel4;
                    hold.TextIndent = QCostSectionIndent4 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(qcostSectionLevel1);
                    hold.Name = QCostSectionLevel5;
                    hold.TextIndent = QCostSectionIndent5 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(qcostSectionLevel1);
                    hold.Name = QCostSectionLevel6;
                    hold.TextIndent = QCostSectionIndent6 * 6;
                    styles.Add(hold);


                    NamedStyle qcostNameLevel1 = new NamedStyle(QCostNameLevel1) { BackColor = GetQValueNameBgColor(colour), ForeColor = GetQValueNameForeColor(colour), Font = qValueNameFont, TextIndent = QCostNameIndent1 * 6, Border = new Border(System.Drawing.Color.Black, 1, true, true, false, false) };
                    styles.Add(qcostNameLevel1);

                    hold = new NamedStyle();
                    hold.CopyFrom(qcostNameLevel1);
                    hold.Name = QCostNameLevel2;
                    hold.TextIndent = QCostNameIndent2 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(qcostNameLevel1);
                    hold.Name = QCostNameLevel3;
                    hold.TextIndent = QCostNameIndent3 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(qcostNameLevel1);
                    hold.Name = QCostNameLevel4;
                    hold.TextIndent = QCostNameIndent4 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(qcostNameLevel1);
                    hold.Name = QCostNameLevel5;
                    hold.TextIndent = QCostNameIndent5 * 6;
                    styles.Add(hold);

                    hold = new NamedStyle();
                    hold.CopyFrom(qcostNameLevel1);
                    hold.Name = QCostNameLevel6;
                    hold.TextIndent = QCostNameIndent6 * 6;
                    styles.Add(hold);

                    NamedStyle qCostValueType = new NamedStyle(QCostValueType) { BackColor = GetQCostValueTypeBgColor(colour), ForeColor = GetQCostValueTypeForeColor(colour), Font = qCostValueTypeFont, Border = new Border(System.Drawing.Color.Black, 1, true, true, false, false) };
                    hold = qCostValueType;
                    styles.Add(hold);

                    // Comment text wraps inside the fixed-width comment column, and MaxLength caps
                    // the cell at 1024 characters.
                    TextCellType tct = new TextCellType { WordWrap = true, MaxLength = 1024 };
                    NamedStyle userCommentText = new NamedStyle(UserCommentText) { BackColor = QValueValueBgColor, ForeColor = QValueValueForeColor, Font = qCostNameFont, Border = new Border(System.Drawing.Color.Black, 1, true, true, true, false), CellType = tct };
                    // The blank variant gets the name-column background colour and only a top
                    // border, so rows without a comment blend with the row styling.
                    NamedStyle userCommentTextBlank = new NamedStyle();
                    userCommentTextBlank.CopyFrom(userCommentText);
                    userCommentTextBlank.Name = UserCommentTextBlank;
                    userCommentTextBlank.BackColor = GetQValueNameBgColor(colour);
                    userCommentTextBlank.Border = new Border(System.Drawing.Color.Black, 1, false, true, false, false);
                    styles.Add(userCommentText);
                    styles.Add(userCommentTextBlank);

                    // Author cells have only a top border, and the blank variant is a copy with
                    // the same border.
                    NamedStyle userCommentAuthor = new NamedStyle(UserCommentAuthor) { BackColor = GetQValueNameBgColor(colour), ForeColor = GetQValueNameForeColor(colour), Font = qCostNameFont, Border = new Border(System.Drawing.Color.Black, 1, false, true, false, false), CellType = textCellType };
                    NamedStyle userCommentAuthorBlank = new NamedStyle();
                    userCommentAuthorBlank.CopyFrom(userCommentAuthor);
                    userCommentAuthorBlank.Name = UserCommentAuthorBlank;
                    userCommentAuthorBlank.Border = new Border(System.Drawing.Color.Black, 1, false, true, false, false);
                    styles.Add(userCommentAuthor);
                    styles.Add(userCommentAuthorBlank);

                    // The last-modified cell has a right border that closes the content band on
                    // the right. The blank copy keeps that border, so rows without comments are
                    // closed too.
                    NamedStyle userCommentLastMod = new NamedStyle(UserCommentLastMod) { BackColor = GetQValueNameBgColor(colour), ForeColor = GetQValueNameForeColor(colour), Font = qCostNameFont, Border = new Border(System.Drawing.Color.Black, 1, false, true, true, false), CellType = textCellType };
                    NamedStyle userCommentLastModBlank = new NamedStyle();
                    userCommentLastModBlank.CopyFrom(userCommentLastMod);
                    userCommentLastModBlank.Name = UserCommentLastModBlank;
                    styles.Add(userCommentLastMod);
                    styles.Add(userCommentLastModBlank);

                    // Returned as an array so the writer can add all the styles at once with
                    // AddRange.
                    return styles.ToArray();
                }
            }

            #endregion
        }

        #endregion
    }

}
