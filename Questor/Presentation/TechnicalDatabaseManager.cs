/*
 * A WinForms control that lists technical database files from a template folder and a user folder,
 * showing name, type, last-modified time and version. The file extension, offshore ".qft" or
 * onshore ".qnt", is fixed by the flag given to Initialize. Initialize must run first: it builds a
 * Cache backed by a per-user settings file, fills the list, and raises ListSelectionChanged.
 * Cache.GetInfo reads each file's metadata from the settings store and reads the file again
 * through DomainManager only when the file was written after the cached time. The
 * _nonUserListChange flag keeps selection changes made by code from setting HasUserChosen, and
 * items that fail the version filter are greyed and cannot be selected.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Forms;

using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Presentation
{
    public class TechnicalDatabaseManager : UserControl
    {
        #region Events

        [Category("Behavior")]
        [Description("Occurs when the selected item in the list changes.")]
        public event EventHandler ListSelectionChanged;

        /// <summary>
        /// The null-conditional call skips raising the event when no handler is attached; the
        /// sender is always this control.
        /// </summary>
        void RaiseListSelectionChanged()
        {
            ListSelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion Events

        #region Fields and constants
      

        /// <summary>
        /// The colour does two jobs: it marks items that fail the version filter, and
        /// lvwTechnicalDatabase_ItemSelectionChanged compares against it to block their selection.
        /// </summary>
        private readonly Color FilteredColour = Color.Gray;
        /// <summary>
        /// Resolved once when the control is constructed; PopulateTechnicalDatabaseList scans this
        /// folder before the user folder.
        /// </summary>
        private readonly string _rtdTemplateDir = UserData.GetTechnicalDatabaseTemplateFolder();

        #endregion Fields and constants

        #region Types (class ListViewItemComparer, Cache, TechnicalDatabaseCacheInfo)

        /// <summary>
        /// Compares two rows by the text of one column, chosen at construction. Column 3 (Version)
        /// is compared as numbers, column 2 (Last modified) as dates, and any other column by
        /// culture-sensitive string comparison.
        /// </summary>
        class ListViewItemComparer : IComparer
        {
            readonly int col;
            readonly SortOrder order;
            public ListViewItemComparer(int column, SortOrder order)
            {
                col = column;
                this.order = order;
            }
            public int Compare(object x, object y)
            {
                // If either row has no cell at the column index, the result stays -1, which
                // becomes 1 for a descending sort.
                int returnVal = -1;
                ListViewItem.ListViewSubItemCollection cellCollectionx = ((ListViewItem)x).SubItems;
                ListViewItem.ListViewSubItemCollection cellCollectiony = ((ListViewItem)y).SubItems;
                if (cellCollectionx.Count > col && cellCollectiony.Count > col)
                {
                    // Numeric comparison puts "10.2" after "8.1", whereas a string comparison
                    // would put it first.
                    if (col == 3)
                    {
                        // Version column is double
                        try
                        {
                            // Version is special.
                            double versionx = Convert.ToDouble(cellCollectionx[col].Text);
                            double versiony = Convert.ToDouble(cellCollectiony[col].Text);
                            if (versionx == versiony)
                                returnVal = 0;
                            else if (versionx > versiony)
                                returnVal = 1;
                            else
                                returnVal = -1;
                        }
                        catch (Exception)
                        {
                            // Assume they are both equal because they couldn't be converted.
                            returnVal = 0;
                        }
                    }
                    else if (col == 2)
                    {
                        // Last modified is a date.
                        try
                        {
                            // Both texts are parsed with the current culture, the same culture
                            // whose "g" format AddTechnicalDatabaseToList used to write them.
                            DateTime dtx = DateTime.Parse(cellCollectionx[col].Text);
                            DateTime dty = DateTime.Parse(cellCollectiony[col].Text);
                            returnVal = DateTime.Compare(dtx, dty);
                        }
                        catch (Exception)
                        {
                            // If either date cannot be parsed, the two rows count as equal.
                            returnVal = 0;
                        }
                    }
                    else
                        returnVal = String.Compare(cellCollectionx[col].Text, cellCollectiony[col].Text);
                }

                // Descending or Ascending sort.
                if (order == SortOrder.Descending)
                    returnVal *= -1;

                return returnVal;
            }
        }

        /// <summary>
        /// A snapshot of one file's metadata. It is built either from the file through
        /// DomainManager or from the settings cache, and AddTechnicalDatabaseToList stores it in
        /// each list item's Tag.
        /// </summary>
        private struct TechnicalDatabaseCacheInfo
        {
            // Read-only public properties.
            public string Filename { get; }
            public string Name { get; }
            public DateTime LastModified { get; }
            public int MajorVersion { get; }
            public int MinorVersion { get; }
            public bool IsTemplate { get; }

            // Build info based on filename.
            public TechnicalDatabaseCacheInfo(DomainManager domainManager, string filename, bool isOffshore)
            {
                // Resets every field to its default before the get-only properties are assigned.
                this = new TechnicalDatabaseCacheInfo();
                var tdbInfo = domainManager.GetTechnicalDbInfo(filename, isOffshore);

                Filename = filename;
                Name = tdbInfo.Name;
                LastModified = tdbInfo.LastModified;
                MajorVersion = tdbInfo.VersionMajor;
                MinorVersion = tdbInfo.VersionMinor;
                IsTemplate = tdbInfo.IsTemplate;
            }

            // Build info for strategy from cache for specific filename (and abort if not there).
            public TechnicalDatabaseCacheInfo(QSettings cache, string filename)
            {
                this = new TechnicalDatabaseCacheInfo();

                // GetDataText throws ApplicationException for any missing key, so a partial cache
                // entry makes this constructor throw; Cache.GetInfo catches that and reads the
                // file itself instead.
                Filename = GetDataText(cache, filename, "Filename");
                Name = GetDataText(cache, filename, "Name");
                // The invariant culture matches WriteToCache, so cached values read back the same
                // whatever the user's regional settings.
                LastModified = DateTime.Parse(
                    GetDataText(cache, filename, "LastModified"),
                    CultureInfo.InvariantCulture);
                MajorVersion = Int32.Parse(
                    GetDataText(cache, filename, "MajorVersion"),
                    CultureInfo.InvariantCulture);
                MinorVersion = Int32.Parse(
                    GetDataText(cache, filename, "MinorVersion"),
                    CultureInfo.InvariantCulture);
                // Boolean.Parse accepts the "True"/"False" text that WriteToCache stores.
                IsTemplate = Boolean.Parse(GetDataText(cache, filename, "IsTemplate"));
            }

            // Saves info for this filename into cache.
            public void WriteToCache(QSettings cache)
            {
                // Each value is stored under a key built from this instance's Filename. The
                // "Filename" key is the one Cache.Contains looks for.
                SetDataText(cache, "Filename", Filename);
                SetDataText(cache, "Name", Name);
                SetDataText(
                    cache,
                    "LastModified",
                    LastModified.ToString(CultureInfo.InvariantCulture));
                SetDataText(
                    cache,
                    "MajorVersion",
                    MajorVersion.ToString(CultureInfo.InvariantCulture));
                SetDataText(
                    cache,
                    "MinorVersion",
                    MinorVersion.ToString(CultureInfo.InvariantCulture));
                SetDataText(
                    cache,
                    "IsTemplate",
                    IsTemplate.ToString(CultureInfo.InvariantCulture));
                // Persists the store only after all six values are set.
                cache.WriteSettings();
            }

            // Returns the key that is used for a specific setting item (and filename).
            public static string GetDataKey(string filename, string dataItem)
            {
                // Make the filename safe to use in settings.
                string safeFilename = filename.ToLowerInvariant();

                // For example, "C:\Data\Rig.QFT" with "Name" gives "c:\data\rig.qft.Name".
                // Lowercasing makes lookups ignore the case of the path.
                return string.Format("{0}.{1}", safeFilename, dataItem);
            }

            // Removes info from cache for filename.
            public static void RemoveFromCache(QSettings cache, string filename)
            {
                cache.RemoveSetting(GetDataKey(filename, "Filename"));
                cache.RemoveSetting(GetDataKey(filename, "Name"));
                cache.RemoveSetting(GetDataKey(filename, "LastModifiedBy"));
                cache.RemoveSetting(GetDataKey(filename, "LastModified"));
                cache.RemoveSetting(GetDataKey(filename, "MajorVersion"));
                cache.RemoveSetting(GetDataKey(filename, "MinorVersion"));
                cache.RemoveSetting(GetDataKey(filename, "IsTemplate"));
            }

            // Gets a setting value for filename.
            static string GetDataText(QSettings cache, string filename, string dataItem)
            {
                string key = GetDataKey(filename, dataItem);
                if (!cache.SettingExists(key))
                    throw new ApplicationException(string.Format(
                        "Cache setting not found '{0}'",
                        key));

                // The key's existence is checked above, so a missing value throws rather than
                // returning the empty default.
                return cache.GetSetting(key, string.Empty);
            }
            void SetDataText(QSettings cache, string dataItem, string value)
            {
                // Uses this instance's Filename, so every value lands under the file that the info
                // describes.
                cache.SetSetting(GetDataKey(Filename, dataItem), value);
            }
        }

        /// <summary>
        /// Caches file metadata in a per-user settings file, with separate files for offshore and
        /// onshore, keyed by lowercased path.
        /// </summary>
        class Cache
        {
            #region Fields and constants

            const string _offshoreCacheFile = "RTDCacheOffshore.settings";
            const string _onshoreCacheFile = "RTDCacheOnshore.settings";

            readonly DomainManager _domainManager;
            readonly bool _isOffshore;
            readonly QSettings _cache;

            #endregion Fields and constants

            public Cache(DomainManager domainManager, bool isOffshore)
            {
                _domainManager = domainManager;
                _isOffshore = isOffshore;
                // If the settings store cannot be opened, _cache stays null. Contains then returns
                // false and Add and Remove do nothing, so GetInfo reads every file directly.
                try
                {
                    _cache = new QSettings(
                        QSettingType.User,
                        _isOffshore ? _offshoreCacheFile : _onshoreCacheFile);
                }
                catch
                {
                    _cache = null;
                }
            }

            // Removes info for a specific filename from the cache.
            public void Remove(string filename)
            {
                try
                {
                    if (Contains(filename) && _cache != null)
                    {
                        TechnicalDatabaseCacheInfo.RemoveFromCache(_cache, filename);
                    }
                }
                catch
                {
                    // If info cannot be removed, it doesn't really matter.
                }
            }

            // Gets (cached) info for a specific filename.
            public TechnicalDatabaseCacheInfo GetInfo(string filename)
            {
                TechnicalDatabaseCacheInfo info;
                try
                {
                    // A cached entry is returned without reading the file again, unless the file
                    // was written after the cached last-modified time; then the entry is replaced.
                    if (Contains(filename))
                    {
                        info = new TechnicalDatabaseCacheInfo(_cache, filename);
                        // Whole-second truncation on the next line matches the stored
                        // LastModified, which keeps only whole seconds. For example, a write at
                        // 10:15:30.7 becomes 10:15:30, equal to the cached value, so the entry is
                        // not refreshed on every call.
                        DateTime written = File.GetLastWriteTime(filename);
                        written = written.AddTicks(-(written.Ticks % TimeSpan.TicksPerSecond));
                        if (written > info.LastModified)
                        {
                            info = GetUncachedInfo(filename);
                            // Remove has to come before Add, because Add writes nothing while an
                            // entry for the filename exists.
                            Remove(filename);
                            Add(info);
                        }
                    }
                    else
                    {
                        info = GetUncachedInfo(filename);
                        Add(info);
                    }
                }
                catch
                {
                    // Just go to the source if there are problems with the cache.
                    info = GetUncachedInfo(filename);
                    Add(info);
                }

                return info;
            }

            // Gets a value indicating whether the cache contains an item identified by filename.
            public bool Contains(string filename)
            {
                // An entry counts as present once its "Filename" key exists, even if its other
                // keys are missing.
                return _cache != null
                    && _cache.SettingExists(TechnicalDatabaseCacheInfo.GetDataKey(filename, "Filename"));
            }

            void Add(TechnicalDatabaseCacheInfo info)
            {
                // An existing entry is never overwritten; callers refresh an entry with Remove
                // followed by Add.
                if (!Contains(info.Filename) && _cache != null)
                {
                    info.WriteToCache(_cache);
                }
            }

            // Gets info directly from the source.
            TechnicalDatabaseCacheInfo GetUncachedInfo(string filename)
            {
                try
                {
                    return new TechnicalDatabaseCacheInfo(_domainManager, filename, _isOffshore);
                }
                catch (Exception ex)
                {
                    // The original error is kept as the inner exception.
                    throw new ApplicationException(
                        "Could not read technical database strategy '" + filename + "'.",
                        ex);
                }
            }
        }

        #endregion Types (class ListViewItemComparer, Cache, TechnicalDatabaseCacheInfo)

        #region Methods

        public TechnicalDatabaseManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The extensions carry no dot; the search pattern "*." is added in
        /// PopulateTechnicalDatabaseList.
        /// </summary>
        const string TechnicalDatabaseFileExtensionOffshore = "qft";
        const string TechnicalDatabaseFileExtensionOnshore = "qnt";

        /// <summary>
        /// Starts at 0 (the Name column), so a first click on Name toggles the order instead of
        /// resetting it to ascending.
        /// </summary>
        int sortColumn;
        bool _caseToCreateIsOffshore;

        /// <summary>
        /// Null until Initialize runs; AddTechnicalDatabaseToList and the delete handler depend on
        /// it.
        /// </summary>
        Cache _cache;

        /// <summary>
        /// True while code rather than the user changes the selection, so
        /// lvwTechnicalDatabase_SelectedIndexChanged leaves HasUserChosen alone.
        /// </summary>
        bool _nonUserListChange;

        /// <summary>
        /// Initialize the User Control in read-write mode
        /// </summary>
        /// <param name="domainManager">The Domain Manager.</param>
        /// <param name="isOffshore">Is the TDB offshore</param>
        public void Initialize(DomainManager domainManager, bool isOffshore)
        {
            // Both fields must be set before PopulateTechnicalDatabaseList, which picks the
            // extension from the flag and reads metadata through _cache.
            _caseToCreateIsOffshore = isOffshore;
            _cache = new Cache(domainManager, isOffshore);

            // Set up search paths:
            txtTechnicalDatabasePath.Text = GetTechnicalDatabaseFolderSafer();
            // If the user folder cannot be found, the path is empty, Directory.Exists returns
            // false, and the list stays empty, templates included.
            PopulateTechnicalDatabaseList(txtTechnicalDatabasePath.Text);
            // Updates the Delete button and raises ListSelectionChanged without counting as a user
            // choice.
            UpdateList();
        }

        /// <summary>
        /// Initialize the User Control in read-write mode
        /// </summary>
        /// <param name="domainManager">The Domain Manager.</param>
        /// <param name="isOffshore">Is the TDB offshore</param>
        /// <param name="versionFilter">Version to filter by.</param>
        public void Initialize(DomainManager domainManager, bool isOffshore, string versionFilter)
        {
            // Set before the inner Initialize so that AddTechnicalDatabaseToList applies the
            // filter while the list fills.
            VersionFilter = versionFilter;
            Initialize(domainManager, isOffshore);
        }

        public string VersionFilter { get; private set; }

        /// <summary>
        /// The text box is read-only, so this path changes only through Initialize or the Browse
        /// button.
        /// </summary>
        public string CustomPath { get { return txtTechnicalDatabasePath.Text; } }

        static bool IsTemplate(ListViewItem item)
        {
            // Every item's Tag holds the TechnicalDatabaseCacheInfo set in
            // AddTechnicalDatabaseToList.
            return ((TechnicalDatabaseCacheInfo)item.Tag).IsTemplate;
        }

        /// <summary>
        /// Whether the user has selected an existing TDB (as opposed to just initialized the control)
        /// </summary>
        public bool HasUserChosen { private set; get; }

        /// <summary>
        /// Get the full path and name of the TDB selected by the user or "" if none is selected
        /// </summary>
        /// <returns>The full path and name of the TDB selected by the user or "" if none is selected</returns>
        public string GetSelectedTechnicalDatabaseFileName()
        {
            // MultiSelect is off, so at most one item is selected.
            return lvwTechnicalDatabase.SelectedItems.Count == 0
                ? ""
                : ((TechnicalDatabaseCacheInfo)lvwTechnicalDatabase.SelectedItems[0].Tag).Filename;
        }

        /// <summary>
        /// Get the name of the TDB selected by the user or "" if none is selected
        /// </summary>
        /// <returns>The name selected by the user or "" if none is selected</returns>
        public string GetSelectedTechnicalDatabaseName()
        {
            if (lvwTechnicalDatabase.SelectedItems.Count == 0)
                return "";

            var descriptor = (TechnicalDatabaseCacheInfo)lvwTechnicalDatabase.SelectedItems[0].Tag;

            // Templates are shown by their stored name and custom files by their file name without
            // extension, so this returns the text shown for the item.
            if (descriptor.IsTemplate)
                return descriptor.Name;

            return Path.GetFileNameWithoutExtension(descriptor.Filename);
        }

        /// <summary>
        /// Select the TDB with the given name in the list
        /// </summary>
        /// <param name="dbName">The name of the default TDB</param>
        public void SetSelectedDatabase(string dbName)
        {
            // Matches against the item's displayed text, not the file path.
            HighlightDatabase(dbName);
        }

        static string GetTechnicalDatabaseFolderSafer()
        {
            // Stays empty if the user folder lookup throws.
            string TDBfolder = string.Empty; // not set yet, or we'll err below
            try
            {
                TDBfolder = UserData.GetTechnicalDatabaseUserFolder();
            }
            catch (Exception)
            {
                // if it errs, TDBfolder still needs to be set
            }

            return TDBfolder;
        }

        /// <summary>
        /// Clears the list, then adds template files followed by the matching files in the given
        /// folder. Inside this method the parameter Path hides System.IO.Path.
        /// </summary>
        void PopulateTechnicalDatabaseList(string Path)
        {
            // Clear existing items.
            lvwTechnicalDatabase.Items.Clear();

            bool pathIsOK = false;
            try
            {
                // A SecurityException leaves pathIsOK false, so the list stays empty after the
                // warning.
                pathIsOK = Directory.Exists(Path);
            }
            catch (SecurityException)
            {
                MessageBox.Show(
                    "Cannot browse to specified folder due to insufficient permissions. Choose another folder, or increase your rights to this folder.",
                    "Can not find technical databases",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

            if (pathIsOK)
            {
                try
                {
                    // First add the templates, then the custom databases.
                    if (_caseToCreateIsOffshore)
                    {
                        // Templates are enumerated first, so AddTechnicalDatabaseToList skips any
                        // later file that is a template whose name is already listed. Access
                        // errors from either folder are caught below.
                        var customRTDFiles = Directory.GetFiles(Path, "*." + TechnicalDatabaseFileExtensionOffshore);
                        foreach (string filenameRTD in Directory.GetFiles(_rtdTemplateDir, "*." + TechnicalDatabaseFileExtensionOffshore)
                                                                .Concat(customRTDFiles))
                        {
                            // Add RTD to list of available databases...
                            try
                            {
                                // A failure for one file shows a message and the loop moves on to
                                // the next file.
                                AddTechnicalDatabaseToList(filenameRTD);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(
                                    "Unable to add technical database to list." + Environment.NewLine + ex.Message,
                                    Application.ProductName);
                            }
                        }
                    }
                    else
                    {
                        // The same steps as the offshore branch, using the onshore extension.
                        var customRTDFiles = Directory.GetFiles(Path, "*." + TechnicalDatabaseFileExtensionOnshore);
                        foreach (string filenameRTD in Directory.GetFiles(_rtdTemplateDir, "*." + TechnicalDatabaseFileExtensionOnshore)
                                                                .Concat(customRTDFiles))
                        {
                            // Add RTD to list of available databases...
                            try
                            {
                                AddTechnicalDatabaseToList(filenameRTD);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(
                                    "Unable to add technical database to list." + Environment.NewLine + ex.Message,
                                    Application.ProductName);
                            }
                        }
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    MessageBox.Show(
                        "You do not have sufficient permissions to view any files in this folder. Choose another folder, or increase your rights to this directory.",
                        "Can not find technical databases",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }

        }

        /// <summary>
        /// Adds one row for the file and returns it, or returns null when a template with the same
        /// name is already listed. Any failure is rethrown with the file name in the message.
        /// </summary>
        ListViewItem AddTechnicalDatabaseToList(string FilenameRTD)
        {
            try
            {
                var info = _cache.GetInfo(FilenameRTD);
                if (info.IsTemplate)
                {
                    string name = info.Name;
                    foreach (ListViewItem item in lvwTechnicalDatabase.Items)
                    {
                        var lvwInfo = (TechnicalDatabaseCacheInfo)item.Tag;
                        if (lvwInfo.IsTemplate && lvwInfo.Name == name)
                            return null; // skip this item as name is already in list.
                    }
                }
                // A major version of 0 is shown as 8, so major 0, minor 5 gives "8.5", while major
                // 9, minor 2 gives "9.2". ListViewItemComparer parses this text as a number.
                string databaseVersion = "";
                if (info.MajorVersion == 0)
                    databaseVersion = "8";
                else
                    databaseVersion = info.MajorVersion.ToString();

                databaseVersion = string.Format(
                    "{0}.{1}",
                    databaseVersion,
                    info.MinorVersion);
                // The second argument is the image index.
                var lvi = lvwTechnicalDatabase.Items.Add(
                    info.IsTemplate
                        ? info.Name
                        : Path.GetFileNameWithoutExtension(info.Filename),
                    0);
                // Sub-items must stay in the order Type, Last modified, Version, because
                // ListViewItemComparer treats indices 2 and 3 as date and version.
                lvi.SubItems.Add(info.IsTemplate ? "Template" : "Custom");
                // "g" is the short date and time without seconds, in the current culture.
                lvi.SubItems.Add(info.LastModified.ToString("g"));
                lvi.SubItems.Add(databaseVersion);

                lvi.Tag = info;

                // When CompareVersions reports the filter as Higher than the item's version, the
                // item is greyed, and lvwTechnicalDatabase_ItemSelectionChanged then blocks
                // selecting it.
                if (!String.IsNullOrEmpty(VersionFilter) &&
                    QFieldDevProject.CompareVersions(VersionFilter, databaseVersion) == VersionComparison.Higher)
                {
                    lvi.ForeColor = FilteredColour;
                }
                return lvi;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(
                    "Could not read technical database '" + FilenameRTD + "'.",
                    ex);
            }
        }
  
        /// <summary>
        /// Cancelling leaves the folder and list unchanged. Choosing a folder rebuilds the list,
        /// which loses any selection, and UpdateList reports that without counting it as a user
        /// choice.
        /// </summary>
        void cmdBrowseForTechnicalDatabasePath_Click(object sender, EventArgs e)
        {
            using (var folderBrowserDlg = new FolderBrowserDialog())
            {
                folderBrowserDlg.SelectedPath = txtTechnicalDatabasePath.Text;
                if (folderBrowserDlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtTechnicalDatabasePath.Text = folderBrowserDlg.SelectedPath;
                    PopulateTechnicalDatabaseList(txtTechnicalDatabasePath.Text);
                    UpdateList();
                }
            }
        }

        void HighlightDatabase(string dbName)
        {
            foreach (ListViewItem item in lvwTechnicalDatabase.Items)
            {
                // Case-sensitive, culture-sensitive match against the displayed text; only the
                // first match is selected.
                if (dbName.CompareTo(item.Text) == 0)
                {
                    // Indicate that the change is not due to user action.
                    _nonUserListChange = true;

                    // The selection events raised here see the flag set, so HasUserChosen is not
                    // changed. A greyed item is deselected again by the ItemSelectionChanged
                    // handler.
                    item.Selected = true;

                    // Subsequent changes are due to user action again.
                    _nonUserListChange = false;

                    // Make sure the highlighted item is in view.
                    item.EnsureVisible();
                    break;
                }
            }
        }

        void cmdDeleteTechnicalDatabase_Click(object sender, EventArgs e)
        {
            if (lvwTechnicalDatabase.SelectedItems.Count > 0)
            {
                var lvi = lvwTechnicalDatabase.SelectedItems[0];
                // Templates are never deleted, even though the button is already disabled for
                // them.
                if (IsTemplate(lvi))
                {
                    return;
                }
                string dbName = lvi.Text;
                if (MessageBox.Show(
                    this,
                    "Are you sure you want to delete technical database '" + dbName + "'?",
                    "Delete confirmation",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    try
                    {
                        // Read before the item is removed, since the result depends on the current
                        // selection.
                        string filename = GetSelectedTechnicalDatabaseFileName();
                        // Physically delete file...
                        File.Delete(filename);

                        // Remove item from the list.
                        lvwTechnicalDatabase.Items.Remove(lvi);

                        // Remove the cached info, also.
                        _cache.Remove(filename);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(
                            this,
                            "Unable to delete technical database (" + dbName + ").",
                            Application.ProductName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                }
            }
        }
        
        // The following code stops the user from selecting a database that is filtered out by version.
        void lvwTechnicalDatabase_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Deselects a greyed item as soon as it is selected; SelectedIndexChanged still fires
            // for the change.
            if (e.IsSelected && e.Item.ForeColor == FilteredColour)
            {
                // Indicate that user is not allowed to select item.
                e.Item.Selected = false;
            }
        }

        /// <summary>
        /// Runs the selection-changed handler as if the selection had changed, with the flag set so
        /// it is not taken as a user choice.
        /// </summary>
        void UpdateList()
        {
            // Indicate that the change is not due to user action.
            _nonUserListChange = true;

            // Update button and notify main view.
            lvwTechnicalDatabase_SelectedIndexChanged(this, EventArgs.Empty);

            // Next user-initiated change is user action.
            _nonUserListChange = false;
        }

        void lvwTechnicalDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvwTechnicalDatabase.SelectedItems.Count > 0)
            {
                var lvi = lvwTechnicalDatabase.SelectedItems[0];
                // Delete is enabled only for custom databases.
                cmdDeleteTechnicalDatabase.Enabled = !IsTemplate(lvi);
            }
            else
            {
                cmdDeleteTechnicalDatabase.Enabled = false;
            }

            // Once true, HasUserChosen stays true; only the Load handler sets it back to false.
            if (!_nonUserListChange)
            {
                // The user has explicitly selected a TDB!
                HasUserChosen = true;
            }

            // Raised on every selection change, whether from the user or from code.
            RaiseListSelectionChanged();
        }

        void lvwTechnicalDatabase_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != sortColumn)
            {
                // Set the sort column to the new column.
                sortColumn = e.Column;
                // Set the sort order to ascending by default.
                lvwTechnicalDatabase.Sorting = SortOrder.Ascending;
            }
            else
            {
                // Determine what the last sort order was and change it.
                if (lvwTechnicalDatabase.Sorting == SortOrder.Ascending)
                    lvwTechnicalDatabase.Sorting = SortOrder.Descending;
                else
                    lvwTechnicalDatabase.Sorting = SortOrder.Ascending;
            }

            // Call the sort method to manually sort.
            lvwTechnicalDatabase.Sort();
            // Set the ListViewItemSorter property to a new ListViewItemComparer object.
            lvwTechnicalDatabase.ListViewItemSorter = new ListViewItemComparer(e.Column, lvwTechnicalDatabase.Sorting);
        }

        /// <summary>
        /// Resets HasUserChosen, which Initialize may already have affected, and treats selection
        /// changes as programmatic until VisibleChanged reports the control visible.
        /// </summary>
        private void TechnicalDatabaseManager_Load(object sender, EventArgs e)
        {
            // We haven't explicitly selected a TDB yet!
            HasUserChosen = false;
            _nonUserListChange = true;

            // Ensure selected item is in view.
            if (lvwTechnicalDatabase.SelectedItems.Count > 0)
                lvwTechnicalDatabase.SelectedItems[0].EnsureVisible();
        }
      
        void TechnicalDatabaseManager_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // From here on, selection changes count as user choices.
                _nonUserListChange = false;
            }
        }

        #endregion Methods

        #region From Windows Form Designer

        Button cmdBrowseForTechnicalDatabasePath;
        TextBox txtTechnicalDatabasePath;
        ListView lvwTechnicalDatabase;
        ColumnHeader lchName;
        ColumnHeader lchType;
        ColumnHeader lchLastModDate;
        ColumnHeader lchVersion;
        Button cmdDeleteTechnicalDatabase;
        IContainer components;

        #region IDisposable methods and variables.
        /// <summary>
        /// Disposes the designer's component container when disposing from code, then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Designer layout code. The column order here fixes the sub-item indices (Name 0, Type 1,
        /// Last modified 2, Version 3) that ListViewItemComparer relies on, and ascending Sorting
        /// with no custom sorter starts the list in name order.
        /// </summary>
        void InitializeComponent()
        {
            cmdBrowseForTechnicalDatabasePath = new Button();
            txtTechnicalDatabasePath = new TextBox();
            lvwTechnicalDatabase = new ListView();
            lchName = new ColumnHeader();
            lchType = new ColumnHeader();
            lchLastModDate = new ColumnHeader();
            lchVersion = new ColumnHeader();
            cmdDeleteTechnicalDatabase = new Button();
            SuspendLayout();
            // 
            // cmdBrowseForTechnicalDatabasePath
            // 
            cmdBrowseForTechnicalDatabasePath.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right));
            cmdBrowseForTechnicalDatabasePath.FlatStyle = FlatStyle.System;
            cmdBrowseForTechnicalDatabasePath.Location = new Point(432, 3);
            cmdBrowseForTechnicalDatabasePath.Name = "cmdBrowseForTechnicalDatabasePath";
            cmdBrowseForTechnicalDatabasePath.Size = new Size(124, 23);
            cmdBrowseForTechnicalDatabasePath.TabIndex = 1;
            cmdBrowseForTechnicalDatabasePath.Text = "Browse...";
            cmdBrowseForTechnicalDatabasePath.Click += new EventHandler(cmdBrowseForTechnicalDatabasePath_Click);
            // 
            // txtTechnicalDatabasePath
            // 
            txtTechnicalDatabasePath.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            txtTechnicalDatabasePath.Location = new Point(3, 3);
            txtTechnicalDatabasePath.Name = "txtTechnicalDatabasePath";
            txtTechnicalDatabasePath.ReadOnly = true;
            txtTechnicalDatabasePath.Size = new Size(423, 20);
            txtTechnicalDatabasePath.TabIndex = 0;
            txtTechnicalDatabasePath.Text = "txtTechnicalDatabasePath";
            // 
            // lvwTechnicalDatabase
            // 
            lvwTechnicalDatabase.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right));
            lvwTechnicalDatabase.Columns.AddRange(new ColumnHeader[] {
            lchName,
            lchType,
            lchLastModDate,
            lchVersion});
            lvwTechnicalDatabase.FullRowSelect = true;
            lvwTechnicalDatabase.HideSelection = false;
            lvwTechnicalDatabase.Location = new Point(3, 35);
            lvwTechnicalDatabase.MultiSelect = false;
            lvwTechnicalDatabase.Name = "lvwTechnicalDatabase";
            lvwTechnicalDatabase.Size = new Size(423, 132);
            lvwTechnicalDatabase.Sorting = SortOrder.Ascending;
            lvwTechnicalDatabase.TabIndex = 2;
            lvwTechnicalDatabase.UseCompatibleStateImageBehavior = false;
            lvwTechnicalDatabase.View = View.Details;
            lvwTechnicalDatabase.ColumnClick += new ColumnClickEventHandler(lvwTechnicalDatabase_ColumnClick);
            lvwTechnicalDatabase.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(lvwTechnicalDatabase_ItemSelectionChanged);
            lvwTechnicalDatabase.SelectedIndexChanged += new EventHandler(lvwTechnicalDatabase_SelectedIndexChanged);
            // 
            // lchName
            // 
            lchName.Text = "Name";
            lchName.Width = 144;
            // 
            // lchType
            // 
            lchType.Text = "Type";
            // 
            // lchLastModDate
            // 
            lchLastModDate.Text = "Last modified";
            lchLastModDate.Width = 98;
            // 
            // lchVersion
            // 
            lchVersion.Text = "Version";
            lchVersion.Width = 55;
            // 
            // cmdDeleteTechnicalDatabase
            // 
            cmdDeleteTechnicalDatabase.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right));
            cmdDeleteTechnicalDatabase.FlatStyle = FlatStyle.System;
            cmdDeleteTechnicalDatabase.Location = new Point(432, 35);
            cmdDeleteTechnicalDatabase.Name = "cmdDeleteTechnicalDatabase";
            cmdDeleteTechnicalDatabase.Size = new Size(124, 23);
            cmdDeleteTechnicalDatabase.TabIndex = 3;
            cmdDeleteTechnicalDatabase.Text = "Delete";
            cmdDeleteTechnicalDatabase.Click += new EventHandler(cmdDeleteTechnicalDatabase_Click);
            // 
            // TechnicalDatabaseManager
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(cmdBrowseForTechnicalDatabasePath);
            Controls.Add(txtTechnicalDatabasePath);
            Controls.Add(cmdDeleteTechnicalDatabase);
            Controls.Add(lvwTechnicalDatabase);
            Name = "TechnicalDatabaseManager";
            Size = new Size(559, 170);
            Load += new EventHandler(TechnicalDatabaseManager_Load);
            VisibleChanged += new EventHandler(TechnicalDatabaseManager_VisibleChanged);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }
}
