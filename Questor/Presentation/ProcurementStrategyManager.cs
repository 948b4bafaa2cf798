/*
 * Lists the procurement strategy files in one folder and lets the user browse to another folder,
 * create, view or delete a strategy. Initialize must be called before anything else: it stores the
 * domain manager and profile, picks offshore (.qcs) or onshore (.qns) files, builds a Cache backed
 * by a settings file for that kind, and fills the list from the configured folder. Each row's
 * details come from Cache.GetInfo, which reads saved settings when it has an entry and otherwise
 * reads the file through DomainManager and saves the result. An optional version filter greys rows
 * out, and greyed rows cannot be selected. Every selection change updates the View and Delete
 * buttons and raises ListSelectionChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using QCore = RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using QDataAccess = RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Project;

using RalnoTo.Questor.Domain.Component;
using System.ComponentModel;
using System.Runtime;
using System.Collections;
using System.Drawing;
using System.Globalization;

namespace RalnoTo.Questor.Presentation
{
    public partial class ProcurementStrategyManager : UserControl
    {
        /// <summary>
        /// Only the extension that matches the offshore flag is listed.
        /// GetSelectedProcurementStrategyFileName rebuilds the full path by appending one of these
        /// extensions to the row text, so the row text must stay the file name without its
        /// extension.
        /// </summary>
        private const string ProcurementStrategyFileExtensionOffshore = "qcs";
        private const string ProcurementStrategyFileExtensionOnshore = "qns";
        /// <summary>
        /// Index of the column that was clicked last. Clicking the same column again flips the sort
        /// order, and clicking a different column restarts at ascending. It starts at 0, the Name
        /// column, which matches the designer's ascending sort.
        /// </summary>
        private int sortColumn = 0;


        /// <summary>
        /// Raised from the SelectedIndexChanged handler. Initialize and the browse handler also
        /// call that handler directly, so subscribers hear about the selection even after the list
        /// is rebuilt.
        /// </summary>
        [Category("Behavior")]
        [Description("Occurs when the selected item in the list changes.")]
        public event EventHandler ListSelectionChanged;

        /// <summary>
        /// Passes this control as the sender with empty arguments, and does nothing when there are
        /// no subscribers.
        /// </summary>
        private void RaiseListSelectionChanged()
        {
            if (ListSelectionChanged != null)
            {
                ListSelectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Set by Initialize. It decides which extension is listed, which cache file is used, which
        /// reader View sets up, and which kind of strategy the New form creates.
        /// </summary>
        bool _caseToCreateIsOffshore;

        /// <summary>
        /// A new cache is built on every Initialize call, using the same offshore flag as the list.
        /// </summary>
        Cache _cache;
        /// <summary>
        /// Also marks filtered rows. ItemSelectionChanged refuses any row whose ForeColor equals
        /// this value, so a row coloured the same way for another reason would also become
        /// unselectable.
        /// </summary>
        readonly Color FilteredColour = Color.Gray;

        /// <summary>
        /// Gets the procurement strategy version filter, or <b>null</b> if none applied.
        /// </summary>
        public string VersionFilter { get; private set; }

        /// <summary>
        /// Only builds the child controls. The list stays empty, and the text box keeps its
        /// designer text, until Initialize runs.
        /// </summary>
        public ProcurementStrategyManager()
        {
            InitializeComponent();
        }

        DomainManager _domainManager;
        ProductionProfile _profile;

        /// <summary>
        /// existingProject is stored as _addingMissingComponent and is only passed on to the New
        /// form. The list is filled before anything is selected, because the selection steps below
        /// look for rows by position or name.
        /// </summary>
        public void Initialize(DomainManager domainManager, ProductionProfile profile, bool existingProject, bool isOffshore)
        {
            _domainManager = domainManager;
            _profile = profile;
            _addingMissingComponent = existingProject;

            _caseToCreateIsOffshore = isOffshore;
            _cache = new Cache(domainManager, isOffshore);

            // If the folder lookup throws, this becomes an empty string. Directory.Exists then
            // reports false, the list stays empty, and the TextChanged handler disables New.
            txtProcurementStrategyPath.Text = GetProcurementStrategyFolderSafer();

            PopulateProcurementStrategyList(txtProcurementStrategyPath.Text);

            // Selects the first row in the current sorted order when nothing is selected. If that
            // row is greyed out, ItemSelectionChanged clears the selection again.
            if (lvwProcurementStrategy.Items.Count > 0 && lvwProcurementStrategy.SelectedItems.Count != 1)
            {
                lvwProcurementStrategy.Items[0].Selected = true;
            }

            // The folder is looked up again, and the last-used strategy is highlighted only when
            // the text box still shows that folder. MultiSelect is false, so a match replaces the
            // default first-row selection.
            if (txtProcurementStrategyPath.Text.CompareTo(GetProcurementStrategyFolderSafer()) == 0)
            {
                HighlightProcurementStrategy(QCore.Application.UserData.GetContractingStrategyLastUsedName());
            }

            lvwProcurementStrategy.MessageWhenEmpty = "No suitable procurement strategies found at this location."
                + Environment.NewLine + "Create a new procurement strategy or browse to a different location.";

            // Called directly so the button states and ListSelectionChanged match the final
            // selection, even when no selection event fired, for example on an empty list.
            lvwProcurementStrategy_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// VersionFilter has to be set before the other overload runs, because
        /// AddProcurementStrategyToList reads it while the list is being filled.
        /// </summary>
        public void Initialize(DomainManager domainManager, ProductionProfile profile, bool existingProject, bool isOffshore, string versionFilter)
        {
            VersionFilter = versionFilter;

            Initialize(domainManager, profile, existingProject, isOffshore);
        }

        /// <summary>
        /// Returns an empty string when no row is selected. Otherwise it joins the folder in the
        /// text box, the row text and the requested extension. For example, folder Strategies, row
        /// "Base" and offshore true give "Strategies\Base.qcs". It uses the row text, not the full
        /// path kept in Tag.
        /// </summary>
        public string GetSelectedProcurementStrategyFileName(bool offshore)
        {
            if (lvwProcurementStrategy.SelectedItems.Count == 0)
            {
                return "";
            }

            string pathFilename = Path.Combine(txtProcurementStrategyPath.Text, lvwProcurementStrategy.SelectedItems[0].Text);

            if (offshore)
            {
                pathFilename += "." + ProcurementStrategyFileExtensionOffshore;
            }
            else
            {
                pathFilename += "." + ProcurementStrategyFileExtensionOnshore;
            }

            return pathFilename;
        }

        /// <summary>
        /// Any exception from the folder lookup is swallowed, and the method returns an empty
        /// string.
        /// </summary>
        static string GetProcurementStrategyFolderSafer()
        {
            string procurementStrategyFolder = String.Empty;

            try
            {
                procurementStrategyFolder = QCore.Application.UserData.GetContractingStrategyFolder();
            }
            catch
            {
                // Some folder related exceptions are not fatal
            }

            return procurementStrategyFolder;
        }

        /// <summary>
        /// The list is cleared first, so any failure below leaves it empty or partly filled. A
        /// SecurityException from Directory.Exists leaves directoryExists false, so that folder
        /// lists nothing.
        /// </summary>
        private void PopulateProcurementStrategyList(string Path)
        {
            lvwProcurementStrategy.Items.Clear();

            bool directoryExists = false;

            try
            {
                directoryExists = System.IO.Directory.Exists(Path);
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show(
                    "Cannot browse to specified folder due to insufficient permissions. Choose another folder, or increase your rights to this folder.",
                    "Can not find procurement strategies",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

            if (directoryExists)
            {
                try
                {
                    string[] procurementStrategiesOffshore = System.IO.Directory.GetFiles(Path, "*." + ProcurementStrategyFileExtensionOffshore);
                    string[] procurementStrategiesOnshore = System.IO.Directory.GetFiles(Path, "*." + ProcurementStrategyFileExtensionOnshore);

                    if (_caseToCreateIsOffshore)
                    {
                        foreach (string FilenameCS in procurementStrategiesOffshore)
                        {
                            // Each file has its own try block. A file that can't be read shows a
                            // message, and the loop carries on with the remaining files.
                            try
                            {
                                AddProcurementStrategyToList(FilenameCS);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Unable to add procurement strategy to list." + Environment.NewLine + ex.Message, Application.ProductName);
                            }
                        }
                    }
                    else
                    {
                        foreach (string FilenameCS in procurementStrategiesOnshore)
                        {
                            try
                            {
                                AddProcurementStrategyToList(FilenameCS);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Unable to add procurement strategy to list." + Environment.NewLine + ex.Message, Application.ProductName);
                            }
                        }
                    }
                }
                catch (System.UnauthorizedAccessException)
                {
                    MessageBox.Show(
                        "You do not have sufficient permissions to view any files in this folder. Choose another folder, or increase your rights to this directory.",
                        "Can not find procurement strategies",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Takes the row details from the cache, formats the version text and adds a row. The
        /// sub-items follow the column order Name, Last modified by, Last modified, Version, and
        /// Tag keeps the full path as found. Any failure is wrapped with the file name, so the
        /// caller's message names the file.
        /// </summary>
        private ListViewItem AddProcurementStrategyToList(string FilenameCS)
        {
            try
            {
                ProcurementStrategyCacheInfo info = _cache.GetInfo(FilenameCS);

                string Version = "";

                // Version is 0.0 for old (i.e. pre v8) procurement strategies.
                if (info.MajorVersion == 0)
                {
                    // A major version of 0 is shown as 8. Major 0 with minor 3 becomes "8.3",
                    // while major 9 with minor 1 becomes "9.1".
                    Version = "8";
                }
                else
                {
                    Version = info.MajorVersion.ToString();
                }

                Version = string.Format("{0}.{1}", Version, info.MinorVersion);

                // Image index 0 is used. Because the list has Sorting set, the new row is placed
                // in sorted order, not necessarily at the end.
                ListViewItem newItem = lvwProcurementStrategy.Items.Add(System.IO.Path.GetFileNameWithoutExtension(FilenameCS), 0);
                newItem.SubItems.Add(info.LastModifiedBy);
                // The "g" format uses the current culture. ListViewItemComparer parses this text
                // back with DateTime.Parse to sort by date.
                newItem.SubItems.Add(info.LastModified.ToString("g"));
                newItem.SubItems.Add(Version);
                newItem.Tag = FilenameCS;

                // The row is greyed only when a filter is set and QFieldDevProject.CompareVersions
                // reports the filter as GreaterThan the row's version text, for example filter
                // "9.0" against row "8.3".
                if (!string.IsNullOrEmpty(VersionFilter)
                    && QFieldDevProject.CompareVersions(VersionFilter, Version) == VersionComparison.GreaterThan)
                {
                    newItem.ForeColor = FilteredColour;
                }

                return newItem;
            }
            catch (Exception e)
            {
                throw new ApplicationException("Could not read procurement strategy '" + FilenameCS + "'.", e);
            }
        }

        /// <summary>
        /// Finds the first row whose text equals the name under a culture-sensitive CompareTo, then
        /// selects it and scrolls it into view. With no match, the selection is left as it was. A
        /// greyed match is deselected again by ItemSelectionChanged.
        /// </summary>
        private void HighlightProcurementStrategy(string CsName)
        {
            foreach (ListViewItem item in lvwProcurementStrategy.Items)
            {
                if (CsName.CompareTo(item.Text) == 0)
                {
                    item.Selected = true;
                    item.EnsureVisible();
                    return;
                }
            }
        }

        #region Event Handlers

        /// <summary>
        /// The dialog opens at the current folder. After OK, the list is rebuilt with nothing
        /// selected, and the direct handler call disables View and Delete and notifies subscribers.
        /// </summary>
        private void cmdBrowseForProcurementStrategyPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
            folderBrowser.SelectedPath = txtProcurementStrategyPath.Text;

            if (folderBrowser.ShowDialog(this) == DialogResult.OK)
            {
                txtProcurementStrategyPath.Text = folderBrowser.SelectedPath;
                PopulateProcurementStrategyList(txtProcurementStrategyPath.Text);
                lvwProcurementStrategy.Refresh();
                lvwProcurementStrategy_SelectedIndexChanged(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Set from Initialize's existingProject argument, and only passed on to the New form.
        /// </summary>
        bool _addingMissingComponent = false;

        /// <summary>
        /// The New form gets the current folder, the offshore flag and the existing-project flag.
        /// After OK, an overwritten file's cache entry is dropped first, so the rebuild reads the
        /// file again instead of showing the old details. The list is then sorted, and the new
        /// strategy is selected by its file name without extension.
        /// </summary>
        private void cmdCreateProcurementStrategy_Click(object sender, EventArgs e)
        {
            frmNewContractingStrategy frmNewContractingStrategy = new frmNewContractingStrategy(_domainManager, _profile, txtProcurementStrategyPath.Text, _caseToCreateIsOffshore, _addingMissingComponent);

            if (frmNewContractingStrategy.ShowDialog() == DialogResult.OK)
            {
                if (frmNewContractingStrategy.OverwritingExisting)
                {
                    _cache.Remove(frmNewContractingStrategy.NewContractingStrategyFile);
                }
                PopulateProcurementStrategyList(txtProcurementStrategyPath.Text);

                string contractingStrategyName = Path.GetFileNameWithoutExtension(frmNewContractingStrategy.NewContractingStrategyFile);

                lvwProcurementStrategy.Sort();

                HighlightProcurementStrategy(contractingStrategyName);
            }
        }

        /// <summary>
        /// The reader for the matching kind must be set to the selected file before its CSInfo is
        /// read to build the view form. Both catch blocks show the full exception text. Without
        /// exactly one selected row, only a prompt is shown.
        /// </summary>
        private void cmdViewProcurementStrategy_Click(object sender, EventArgs e)
        {
            if (lvwProcurementStrategy.SelectedItems.Count == 1)
            {
                try
                {
                    string name;
                    frmViewContractingStrategy frmViewContractingStrategy;

                    if (_caseToCreateIsOffshore)
                    {
                        string contractingStrategy = GetSelectedProcurementStrategyFileName(true);

                        name = Path.GetFileNameWithoutExtension(contractingStrategy);

                        QDataAccess.JetDBReader.SetJetOffshoreCostDBReader(contractingStrategy);

                        frmViewContractingStrategy = new frmViewContractingStrategy(QDataAccess.JetDBReader.Cost.CSInfo, name, true);
                    }
                    else
                    {
                        string contractingStrategy = GetSelectedProcurementStrategyFileName(false);

                        name = Path.GetFileNameWithoutExtension(contractingStrategy);

                        QDataAccess.JetDBReader.SetJetOnshoreCostDBReader(contractingStrategy);

                        frmViewContractingStrategy = new frmViewContractingStrategy(QDataAccess.JetDBReader.CostOnshore.CSInfo, name, false);
                    }

                    frmViewContractingStrategy.ShowDialog();
                }
                catch (UnsupportedDatabaseFormatException ex)
                {
                    MessageBox.Show(this, ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Must select a procurement strategy.", "Select a procurement strategy", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void cmdDeleteProcurementStrategy_Click(object sender, EventArgs e)
        {
            if (lvwProcurementStrategy.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = lvwProcurementStrategy.SelectedItems[0];
                string Name = selectedItem.Text;

                // The confirmation defaults to No, which is Button2.
                if (MessageBox.Show(this, "Are you sure you want to delete procurement strategy '" + Name + "'?",
                    "Delete confirmation",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    try
                    {
                        // The file is deleted first. The row and the cache entry are removed only
                        // if the delete succeeds, so a failed delete leaves the list and the cache
                        // unchanged.
                        string ContractingStrategyFileName = GetSelectedProcurementStrategyFileName(_caseToCreateIsOffshore);
                        System.IO.File.Delete(ContractingStrategyFileName);
                        lvwProcurementStrategy.Items.Remove(selectedItem);

                        _cache.Remove(ContractingStrategyFileName);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this, "Unable to delete procurement strategy (" + Name + ").",
                            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
        }

        #endregion

        #region ListView

        /// <summary>
        /// Picks the column and direction, then sorts. Setting ListViewItemSorter makes the
        /// ListView sort again with the new comparer, so the final order follows the clicked column
        /// and direction. The Sort call before it still uses the previous sorter.
        /// </summary>
        private void lvwProcurementStrategy_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column != sortColumn)
            {
                // Set the sort column to the new column.
                sortColumn = e.Column;
                // Set the sort order to ascending by default.
                lvwProcurementStrategy.Sorting = SortOrder.Ascending;
            }
            else
            {
                // Determine what the last sort order was and change it.
                if (lvwProcurementStrategy.Sorting == SortOrder.Ascending)
                {
                    lvwProcurementStrategy.Sorting = SortOrder.Descending;
                }
                else
                {
                    lvwProcurementStrategy.Sorting = SortOrder.Ascending;
                }
            }

            lvwProcurementStrategy.Sort();

            // Set the ListViewItemSorter property to a new ListViewItemComparer
            // object.
            lvwProcurementStrategy.ListViewItemSorter = new ListViewItemComparer(e.Column,
                lvwProcurementStrategy.Sorting);
        }

        /// <summary>
        /// Prevent selection of filtered items.
        /// </summary>
        private void lvwProcurementStrategy_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Clearing the selection raises this event again with IsSelected false, so the check
            // does not loop.
            if (e.IsSelected && e.Item.ForeColor == FilteredColour)
            {
                e.Item.Selected = false;
            }
        }

        /// <summary>
        /// View and Delete are enabled whenever at least one row is selected, and subscribers are
        /// notified on every change.
        /// </summary>
        private void lvwProcurementStrategy_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enableSelectControls = (lvwProcurementStrategy.SelectedItems.Count > 0);

            cmdDeleteProcurementStrategy.Enabled = enableSelectControls;
            cmdViewProcurementStrategy.Enabled = enableSelectControls;

            RaiseListSelectionChanged();
        }

        /// <summary>
        /// Compares rows by one sub-item column: Version as a number, Last modified as a date, and
        /// any other column as culture-sensitive text. Descending order negates the result.
        /// </summary>
        private class ListViewItemComparer : IComparer
        {
            private readonly int col;
            private readonly SortOrder order;
            public ListViewItemComparer()
            {
                col = 0;
                order = SortOrder.Ascending;
            }

            public ListViewItemComparer(int column, SortOrder order)
            {
                col = column;
                this.order = order;
            }

            public int Compare(object x, object y)
            {
                // Stays -1 when either row has fewer sub-items than the column needs.
                int returnVal = -1;
                ListViewItem.ListViewSubItemCollection xSub = ((ListViewItem)x).SubItems;
                ListViewItem.ListViewSubItemCollection ySub = ((ListViewItem)y).SubItems;

                if (xSub.Count > col && ySub.Count > col)
                {
                    switch (col)
                    {
                        case 3: // Version
                            try
                            {
                                // "9.1" and "8.3" become 9.1 and 8.3, so the result is 1. Text
                                // that can't be parsed makes the pair compare as equal.
                                double xd = Convert.ToDouble(xSub[col].Text);
                                double yd = Convert.ToDouble(ySub[col].Text);

                                if (xd == yd)
                                {
                                    returnVal = 0;
                                }
                                else
                                {
                                    if (xd > yd)
                                    {
                                        returnVal = 1;
                                    }
                                    else
                                    {
                                        returnVal = -1;
                                    }
                                }
                            }
                            catch (System.Exception)
                            {
                                returnVal = 0;
                            }
                            break;

                        case 2: // LastModified
                            try
                            {
                                // Parses the text written with the "g" format. A parse failure
                                // makes the pair compare as equal.
                                DateTime x1 = DateTime.Parse(xSub[col].Text);
                                DateTime y1 = DateTime.Parse(ySub[col].Text);

                                returnVal = DateTime.Compare(x1, y1);
                            }
                            catch (System.Exception)
                            {
                                returnVal = 0;
                            }
                            break;

                        default:
                            returnVal = String.Compare(xSub[col].Text, ySub[col].Text);
                            break;

                    }
                }

                // For example, 1 for "9.1" against "8.3" becomes -1, which puts the higher version
                // first.
                if (order == SortOrder.Descending)
                    returnVal *= -1;

                return returnVal;
            }
        }

        #endregion


        #region ProcurementStrategyInformationCache

        /// <summary>
        /// Contains cached contracting strategy information.
        /// </summary>
        private struct ProcurementStrategyCacheInfo
        {
            /// <summary>
            /// Holds both a stored value and the prefix of every settings key for this entry. See
            /// GetDataKey.
            /// </summary>
            public string Filename { get; private set; }


            public string LastModifiedBy { get; private set; }


            public DateTime LastModified { get; private set; }


            public int MajorVersion { get; private set; }


            public int MinorVersion { get; private set; }


            /// <summary>
            /// Reads the details from the strategy file itself through DomainManager, for the given
            /// offshore or onshore kind.
            /// </summary>
            public ProcurementStrategyCacheInfo(DomainManager domainManager, string filename, bool isOffshore)
                : this()
            {
                QDataAccess.ContractingStrategyInfo info = domainManager.GetContractingStrategyInfo(filename, isOffshore);

                Filename = filename;
                LastModifiedBy = info.LastModifiedBy;
                LastModified = info.LastModified;
                MajorVersion = info.VersionMajor;
                MinorVersion = info.VersionMinor;
            }


            /// <summary>
            /// Rebuilds an entry from saved settings. Each field goes through GetDataText, which
            /// throws when its key is missing, so an incomplete entry fails as a whole. Dates and
            /// numbers are parsed with the invariant culture, matching WriteToCache.
            /// </summary>
            public ProcurementStrategyCacheInfo(QCore.Application.QSettings cache, string filename)
                : this()
            {
                Filename = GetDataText(cache, filename, "Filename");
                LastModifiedBy = GetDataText(cache, filename, "LastModifiedBy");
                LastModified = DateTime.Parse(GetDataText(cache, filename, "LastModified"), CultureInfo.InvariantCulture);
                MajorVersion = int.Parse(GetDataText(cache, filename, "MajorVersion"), CultureInfo.InvariantCulture);
                MinorVersion = int.Parse(GetDataText(cache, filename, "MinorVersion"), CultureInfo.InvariantCulture);
            }


            /// <summary>
            /// Writes all five values under keys built from this entry's Filename, then saves the
            /// settings with WriteSettings.
            /// </summary>
            public void WriteToCache(QCore.Application.QSettings cache)
            {
                SetDataText(cache, "Filename", Filename);
                SetDataText(cache, "LastModifiedBy", LastModifiedBy);
                SetDataText(cache, "LastModified", LastModified.ToString(CultureInfo.InvariantCulture));
                SetDataText(cache, "MajorVersion", MajorVersion.ToString(CultureInfo.InvariantCulture));
                SetDataText(cache, "MinorVersion", MinorVersion.ToString(CultureInfo.InvariantCulture));

                cache.WriteSettings();
            }


            /// <summary>
            /// The key is the lower-cased file name, a dot, and the item name. For example,
            /// "Dir\Base.QCS" with "MajorVersion" gives "dir\base.qcs.MajorVersion". Because of
            /// this, lookups ignore the case of the file name.
            /// </summary>
            public static string GetDataKey(string filename, string dataItem)
            {
                string filenameForUse = filename.ToLowerInvariant();

                return string.Format("{0}.{1}", filenameForUse, dataItem);
            }


            /// <summary>
            /// Removes the same five keys that WriteToCache sets.
            /// </summary>
            public static void RemoveFromCache(QCore.Application.QSettings cache, string filename)
            {
                cache.RemoveSetting(GetDataKey(filename, "Filename"));
                cache.RemoveSetting(GetDataKey(filename, "LastModifiedBy"));
                cache.RemoveSetting(GetDataKey(filename, "LastModified"));
                cache.RemoveSetting(GetDataKey(filename, "MajorVersion"));
                cache.RemoveSetting(GetDataKey(filename, "MinorVersion"));
            }


            /// <summary>
            /// Throws rather than return a default, so a missing value is never parsed as if it
            /// were present.
            /// </summary>
            static string GetDataText(QCore.Application.QSettings cache, string filename, string dataItem)
            {
                string key = GetDataKey(filename, dataItem);

                if (cache.SettingExists(key))
                {
                    return cache.GetSetting(key, string.Empty);
                }
                else
                {
                    throw new ApplicationException(string.Format("Cache setting not found '{0}'", key));
                }
            }


            /// <summary>
            /// This is an instance method because the key comes from this entry's Filename, not
            /// from a parameter.
            /// </summary>
            void SetDataText(QCore.Application.QSettings cache, string dataItem, string value)
            {
                cache.SetSetting(GetDataKey(Filename, dataItem), value);
            }
        }


        /// <summary>
        /// Caches contracting strategy information to prevent reading CS files every time we need their information.
        /// </summary>
        private class Cache
        {
            /// <summary>
            /// The offshore flag chooses between these two settings files.
            /// </summary>
            const string _offshoreCacheFile = "PSCacheOffshore.settings";
            const string _onshoreCacheFile = "PSCacheOnshore.settings";

            readonly DomainManager _domainManager;
            readonly bool _isOffshore;
            readonly QCore.Application.QSettings _cache;


            /// <summary>
            /// If the settings file can't be opened, _cache stays null. Contains then reports false
            /// and Add does nothing, so every GetInfo reads the strategy file directly.
            /// </summary>
            public Cache(DomainManager domainManager, bool isOffshore)
            {
                _domainManager = domainManager;
                _isOffshore = isOffshore;

                try
                {
                    _cache = new QCore.Application.QSettings(QCore.Application.QSettingType.Application,
                        _isOffshore ? _offshoreCacheFile : _onshoreCacheFile);
                }
                catch
                {
                    _cache = null;
                }
            }


            /// <summary>
            /// Errors while removing are ignored. A name that isn't cached is left alone.
            /// </summary>
            public void Remove(string filename)
            {
                try
                {
                    if (Contains(filename)
                        && _cache != null)
                    {
                        ProcurementStrategyCacheInfo.RemoveFromCache(_cache, filename);
                    }
                }
                catch
                {
                }
            }


            /// <summary>
            /// Uses the saved entry when one exists. Otherwise it reads the file and saves the
            /// result. If reading the saved entry throws, for example because a value is missing or
            /// won't parse, the catch reads the file instead. When the file itself can't be read,
            /// the exception from that second attempt reaches the caller.
            /// </summary>
            public ProcurementStrategyCacheInfo GetInfo(string filename)
            {
                try
                {
                    ProcurementStrategyCacheInfo info;

                    if (Contains(filename))
                    {
                        info = new ProcurementStrategyCacheInfo(_cache, filename);
                    }
                    else
                    {
                        info = GetUncachedInfo(filename);

                        Add(info);
                    }

                    return info;
                }
                catch
                {
                    var info = GetUncachedInfo(filename);

                    Add(info);

                    return info;
                }
            }

            /// <summary>
            /// An entry counts as present when its Filename key exists, whatever the state of the
            /// other four keys.
            /// </summary>
            public bool Contains(string filename)
            {
                return _cache != null && _cache.SettingExists(ProcurementStrategyCacheInfo.GetDataKey(filename, "Filename"));
            }

            /// <summary>
            /// Writes nothing when the entry is already present or there is no settings store.
            /// </summary>
            void Add(ProcurementStrategyCacheInfo info)
            {
                if (!Contains(info.Filename)
                    && _cache != null)
                {
                    info.WriteToCache(_cache);
                }
            }


            void Remove(ProcurementStrategyCacheInfo info)
            {
                Remove(info.Filename);
            }


            /// <summary>
            /// Wraps any read error with the file name, the same way AddProcurementStrategyToList
            /// does.
            /// </summary>
            ProcurementStrategyCacheInfo GetUncachedInfo(string filename)
            {
                try
                {
                    return new ProcurementStrategyCacheInfo(_domainManager, filename, _isOffshore);
                }
                catch (Exception e)
                {
                    throw new ApplicationException("Could not read procurement strategy '" + filename + "'.", e);
                }
            }
        }

        #endregion

        /// <summary>
        /// New stays disabled while there is no folder path, for example when the configured folder
        /// couldn't be looked up.
        /// </summary>
        private void txtProcurementStrategyPath_TextChanged(object sender, EventArgs e)
        {
            cmdCreateProcurementStrategy.Enabled = (txtProcurementStrategyPath.Text != string.Empty);
        }

        /// <summary>
        /// If a row is already selected when the control loads, for example one chosen by
        /// Initialize, it is scrolled into view.
        /// </summary>
        private void ProcurementStrategyManager_Load(object sender, EventArgs e)
        {
            // Ensure scrolled to the right area.
            if(lvwProcurementStrategy.SelectedItems.Count > 0)
            {
                lvwProcurementStrategy.SelectedItems[0].EnsureVisible();
            }
        }


    }
}
