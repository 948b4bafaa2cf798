/*
 * Opens a Questor database by copying it to a temporary file and reading its Overall header from
 * that copy. It then builds a list table with one row per distinct cost-centre and
 * component-centre pair, and builds each row's detail table only when it is first requested. The
 * constructor copies the file and calls LoadTables. The indexer, LoadAllTables and Modifications
 * call AddDetailTable, which caches each table in _dataTables under its list-row ID and subscribes
 * to its change event so Saved reflects edits. Detail tables and SetDatabaseName work against the
 * temporary copy, Save copies that copy over the save path and stamps the result, and the
 * finalizer deletes the copy.
 */
using System;
using System.Collections;
using System.Data;
using OleDb; // stand-in for System.Data.OleDb (Jet), stubs/OleDb
using System.Reflection;
using System.Linq;

using RalnoTo.Questor.Core;
using System.IO;
using System.Globalization;
using System.Collections.Generic;

namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
    public class QDBFile
    {
        /// <summary>
        /// Raised once per list row with the running count, after SetProgressBarMaximum gives the
        /// total. Both events are invoked without a null check, so a handler must be attached to
        /// each before LoadAllTables or Modifications runs.
        /// </summary>
        public event QProgBarEventHandler       UpdateProgressBar;
        public event QSetProgBarMaxEventHandler SetProgressBarMaximum;

        /// <summary>
        /// Holds values read from the first Overall row by LoadTables. _currencyString is assigned
        /// only when the database has a CostData table, so it stays null for technical databases,
        /// and IsTechDB and CurrencySymbol depend on that.
        /// </summary>
        private struct DBHeaderInfo
        {
            internal string _contractingStrategyName;
            internal bool _isTemplate;
            internal string _currencyString;

            public string ContractingStrategyName
            {
                get { return _contractingStrategyName; }
            }
            public bool IsTemplate
            {
                get { return _isTemplate; }
            }
        }

        private const int               _FIRST_INDEX_COLUMN                 = 2;
        private const int               _SECOND_INDEX_COLUMN                = 3;
        private const int               _THIRD_INDEX_COLUMN                 = 4;
        /// <summary>
        /// Source file given by the file details; it is read once to make the temporary copy and is
        /// used as the fallback path for FileDetails.
        /// </summary>
        private string                  _openPath                           = "";
        /// <summary>
        /// Empty until DatabaseLocation or Save(string) sets it, and Save throws QDBSaveException
        /// while it is empty.
        /// </summary>
        private string                  _savePath                           = "";
        /// <summary>
        /// Working copy passed to every detail-table connection, to SetDatabaseName and to each
        /// QDBTable. Save copies it to _savePath, and the finalizer and a failed constructor delete
        /// it.
        /// </summary>
        private string                  _tempPath                           = "";
        /// <summary>
        /// Either CostData or TechnicalData, chosen by LoadTables; AddDetailTable reads
        /// uniform-value rows from this table.
        /// </summary>
        private string                  _mainTableName                      = "";
        /// <summary>
        /// Set by SetDatabaseName and by the change event of any detail table built here; cleared
        /// only after Save's file copy succeeds.
        /// </summary>
        private bool                    _changed                            = false;
        private QDBFile.DBHeaderInfo    _headerInfo;
        /// <summary>
        /// One row per distinct centre pair, with an ID column numbered 0, 1, 2 and so on in query
        /// order. That ID is the key used by the indexer, AddDetailTable and _dataTables.
        /// </summary>
        private QDBTable                _listTables;
        /// <summary>
        /// Cache of built detail tables keyed by the boxed list-row ID; LoadTables creates it empty
        /// and AddDetailTable fills it.
        /// </summary>
        private Hashtable               _dataTables;
        /// <summary>
        /// Supplies the spec path, plus the Type and Location passed with _tempPath to every
        /// connection on the working copy.
        /// </summary>
        private QDBFileDetails          _fileDetails;
        /// <summary>
        /// Class constructor will populate the contents of this instance from
        /// the parameters specified.
        /// </summary>
        /// <param name="fileDetails"></param>
        public QDBFile(QDBFileDetails fileDetails)
        {
            // Stored before LoadTables runs, because LoadTables reads IsOnshoreDB and
            // IsRegasOnshore through FileDetails and passes its Type and Location to
            // GetConnection.
            _fileDetails = fileDetails; 
            _openPath = fileDetails.QDBFileSpec;

            // The copy is made first so that loading and all later edits act on the temporary file
            // and leave the opened file untouched until Save.
            _tempPath = CreateTempFile(_openPath);
            try
            {
                LoadTables();
            }
            catch (Exception ex)
            {
                // If loading fails, the temporary copy is removed before the exception is
                // rethrown. Errors from the delete are swallowed, so the caller sees the loading
                // error.
                try { File.Delete(_tempPath); }
                catch { }
                
                throw ex;
            }
        }


        /// <summary>
        /// Destructor
        /// </summary>
        ~QDBFile()
        {
            // _tempPath is still empty only when CreateTempFile never returned. Delete errors are
            // ignored because an exception escaping a finalizer would end the process; deleting a
            // file that the constructor already removed does not throw.
            if (_tempPath.Length > 0) 
            {
                try { File.Delete(_tempPath); }
                catch { }
            }
        }
        /// <summary>
        /// determine if the database is a tempate database
        /// </summary>
        public bool IsTemplate
        {
            get { return _headerInfo.IsTemplate; }
        }
        /// <summary>
        /// determine if the database is a read only database
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }
        /// <summary>
        /// Read from Overall at load and replaced in memory by SetDatabaseName.
        /// </summary>
        public string ContractingStrategyName
        {
            get { return _headerInfo.ContractingStrategyName; }
        }
        public string CurrencySymbol
        {
            // Null for technical databases, since LoadTables reads Overall.CurrencySymbol only
            // when a CostData table exists.
            get { return _headerInfo._currencyString; }
        }
        /// <summary>
        /// determine if the database is a tech database
        /// (this is a db that does not contain the CostData table)
        /// </summary>
        public bool IsTechDB
        {
            get 
            {
                // The test is on the currency string rather than on which main table LoadTables
                // chose. A cost database whose Overall.CurrencySymbol is empty therefore also
                // reports true here.
                return ((_headerInfo._currencyString == "") || (_headerInfo._currencyString == null));
            }
        } 
        /// <summary>
        /// determine if the database has been altered in any way since
        /// construction or the last save
        /// </summary>
        public bool Saved
        {
            // True after construction and after a successful Save; false once SetDatabaseName or
            // any detail table's change event has set _changed.
            get { return !_changed; }
        }
        /// <summary>
        /// get the full path and filename that this database will be saved to
        /// </summary>
        public string DatabaseLocation
        {
            get { return _savePath; }
            // Setting the path does not save anything; Save(string) sets it and saves in one call.
            set { _savePath = value; }
        }
        /// <summary>
        /// get the full path and filename that this database was opened from
        /// </summary>
        public string DatabaseOpenedPath
        {
            get { return _openPath; }
        }
        /// <summary>
        /// get the table of a list of all tables that are contained within this database
        /// </summary>
        public QDBTable TableList
        {
            get { return _listTables; }
        }
        /// <summary>
        /// Return a specific table of data for a requested ID.  All tables are returned
        /// as being a QDBTable class.  If the requested table is not found, then null
        /// is returned.
        /// </summary>
        /// <param name="tableID">ID of the requested table</param>
        /// <returns>QDBTable or null</returns>
        public QDBTable this[int tableID]
        {
            get
            {
                QDBTable table = null;

                // A Hashtable returns null for an absent key instead of throwing, so the empty
                // catch only swallows a failed cast of a stored value.
                try
                {
                    table = (QDBTable)_dataTables[tableID];
                }
                catch
                {
                }
                // On a cache miss, AddDetailTable builds and caches the table. If no list row has
                // this ID it returns null and caches nothing, so every later request for that ID
                // queries the database again.
                if (table == null)
                {
                    table = AddDetailTable(tableID);
                }
                return table;
            }
        }

        public bool IsOnshoreDB
        {
            get { return FileDetails.IsOnshore; }
        }

        public bool IsOffshoreDB
        {
            get { return FileDetails.IsOffshore; }
        }

        public bool IsRegasOnshore
        {
            get { return FileDetails.IsRegasOnshore; }
        }

        public QDBFileDetails FileDetails
        {
            // Returns the details given to the constructor; the fallback builds new details from
            // _openPath each time it is read.
            get { return _fileDetails != null ? _fileDetails : new QDBFileDetails(_openPath);}
        }

        public static double VersionNumber(string databasePath)
        {
            DataTable versionTable = QDBConnection.QueryDatabase(databasePath, "SELECT * FROM Overall");

            // Returns 0.0 when Overall has no row or more than one row.
            if (versionTable.Rows.Count != 1) return 0.0;

            int major = int.Parse(versionTable.Rows[0]["VersionMajor"].ToString());
            int minor = int.Parse(versionTable.Rows[0]["VersionMinor"].ToString());

            // Major and minor are joined as text and parsed with the invariant culture, so the dot
            // is always the decimal separator. For example, 3 and 12 give 3.12, and 3 and 2 give
            // 3.2.
            return double.Parse(major.ToString() + "." + minor.ToString(), CultureInfo.InvariantCulture);
        }

        public double VersionNumber()
        {
            // The Overall table is read from the temporary copy, since _dataTables is keyed by
            // list-row IDs.
            return VersionNumber(_tempPath);
        }

        public IEnumerable<Modification> Modifications(DateTime dtStart, DateTime dtEnd)
        {
            // The SortedSet keeps items in Modification's own comparison order and discards any
            // item that compares equal to one already added.
            SortedSet<Modification> modifications = new SortedSet<Modification>();
            QDBTable.LastEditInfo lInf = new QDBTable.LastEditInfo();

            //  Make sure we've loaded the templates of ALL the tables 
            int loaded = 0;
            // Every detail table is loaded first. Afterwards _dataTables holds one entry per list
            // row under keys 0 to Count-1, so the numeric loop below can index it directly.
            SetProgressBarMaximum(_listTables.DataTable.Rows.Count);
            foreach (DataRow r in _listTables.DataTable.Rows)
            {
                if (!_dataTables.ContainsKey((int)r["ID"]))
                {
                    AddDetailTable((int)r["ID"]);
                }
                ++loaded;
                UpdateProgressBar(loaded);
            }

            //  foe each table
            for (int t = 0; t < _dataTables.Count; ++t)
            {
                // t serves both as the Hashtable key and as the list-row index used below for the
                // centre names. These line up because LoadTables numbers list IDs 0, 1, 2 in row
                // order.
                QDBTable table = (QDBTable)_dataTables[t];
                
                //  for each row
                for (int r = 0; r < table.DataTable.Rows.Count; ++r)
                {
                    //  for each cell
                    for (int c = 0; c < table.DataTable.Columns.Count; ++c)
                    {
                        // CellEditInfo supplies the cell's last-edit time, editor, data and row
                        // fields that go into a Modification.
                        lInf = table.CellEditInfo(r, c);
                        //  get the edited time, and check if edited
                        //  in the right timedate range

                        // if start and end are same, subtract 12 hours from start to widen the range
                        if (dtStart == dtEnd)
                        {
                            // After this first subtraction, dtStart no longer equals dtEnd, so the
                            // window is widened only once. For example, 10:00 to 10:00 becomes
                            // 22:00 on the previous day to 10:00.
                            dtStart = dtStart.Subtract(TimeSpan.FromHours(12));
                        }
                        // Both bounds are inclusive. Cells not flagged as user-edited, and cells
                        // whose data is empty, are skipped.
                        if (lInf.LastEdited >= dtStart && lInf.LastEdited <= dtEnd && lInf.UserEdited && lInf.Data != String.Empty)
                        {
                            //  then add the details to a modification structure
                            string strCC = _listTables.DataTable.Rows[t].ItemArray[2].ToString();
                            // Columns 2, 3 and 4 of the list row hold the cost centre name, the
                            // component centre name and the description text that LoadTables
                            // placed there.
                            string strCT = _listTables.DataTable.Rows[t].ItemArray[3].ToString();
                            string strCO = _listTables.DataTable.Rows[t].ItemArray[4].ToString();

                            Modification item = new Modification(lInf.LastEdited, lInf.LastEditedBy, strCC, strCT, strCO, lInf.DataTextReminder,
                                lInf.Currency, lInf.Unit, lInf.Data, lInf.Type, lInf.Notes);
                            
                            //  and add the dm struct to our list
                            modifications.Add(item);
                        }
                    }
                }
            }

            // Reverse yields the set's items from last to first in its comparison order.
            return modifications.Reverse();
        }

        /// <summary>
        /// database files should be loaded with only the table list and the currencyText tables
        /// themselves.  if all datatables are required this method should be called.
        /// </summary>
        public void LoadAllTables()
        {
            int loaded = 0;
            // The maximum is the list row count. UpdateProgressBar is raised after every row,
            // including rows already cached, so the count always reaches that maximum.
            SetProgressBarMaximum(_listTables.DataTable.Rows.Count);
            foreach (DataRow row in _listTables.DataTable.Rows)
            {
                // Tables the indexer has already built are skipped, so repeated calls only load
                // what is missing.
                if (!_dataTables.ContainsKey((int)row["ID"]))
                {
                    AddDetailTable((int)row["ID"]);
                }
                ++loaded;
                UpdateProgressBar(loaded);
            }
        }
        /// <summary>
        /// allows the user to set the contracting strategy name for the database
        /// </summary>
        /// <param name="nameValue">name to set to</param>
        public void SetDatabaseName(string nameValue)
        {
            // An empty name is ignored and leaves _changed unchanged, and a null name throws on
            // Length. The name is sent inside double quotes with each embedded quote doubled, so
            // Pit "A" is written as "Pit ""A""".
            if (nameValue.Length != 0) 
            {
                QDBConnection.ExecuteQuery(_tempPath, "UPDATE Overall SET ContractingStrategyName = \"" + nameValue.Replace("\"", "\"\"") + "\"");
                _headerInfo._contractingStrategyName = nameValue;
                _changed = true;
            }
        }
        /// <summary>
        /// save the changes made to this class to the database
        /// </summary>
        /// <exception cref="QDBSaveException">Thrown when a save exception occurs, the
        /// various causes of this exception are defined in the Exception.</exception>
        public void Save()
        {
            if (IsReadOnly)
            {
                throw new QDBSaveException("Database '" + _savePath + "' is a template file, please save to a new location.",
                                            QDBSaveExceptionType.IsTemplateDatabase);
            }
            // The path must be set through DatabaseLocation or Save(string) before this call.
            if (_savePath.Length == 0)
            {
                throw new QDBSaveException("There is no file name given to save to.",
                                            QDBSaveExceptionType.NoFileGiven);
            }
            //copy temp database file to path specified

            try
            {
                // Overwrites any file already at the save path. Only UnauthorizedAccessException
                // is translated; other IO errors reach the caller unchanged and leave _changed
                // set.
                File.Copy(_tempPath, _savePath, true);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new QDBSaveException("You do not have permissions to save to this file.",
                                            QDBSaveExceptionType.UnauthorisedAccess, ex);
            }
            // _changed is cleared once the copy succeeds, before the saved file's Overall row is
            // updated.
            _changed = false;

            // Only the saved file is marked as not a template. The temporary copy keeps its
            // Overall value, so IsTemplate on this instance still reports what was read at load.
            QDBConnection.ExecuteQuery(_savePath, "UPDATE Overall SET IsTemplate = 0");
            DateTime dbModifiedDate = _listTables.LastModifiedDateTime();
            // The list table's last-modified time is formatted with the en-US culture, giving
            // month/day/year order, and wrapped in # so Jet parses it as a date literal.
            string modDate = "#" + dbModifiedDate.ToString(new CultureInfo("en-US")) + "#";
            QDBConnection.ExecuteQuery(_savePath, "UPDATE Overall SET LastModified = " + modDate);
        }
        /// <summary>
        /// save the changes made to this class to the database
        /// </summary>
        /// <param name="newDatabasePath">Full path to the new database location</param>
        /// <exception cref="QDBSaveException">Thrown when a save exception occurs, the
        /// various causes of this exception are defined in the Exception.</exception>
        public void Save(string newDatabasePath)
        {
            // The new path replaces DatabaseLocation even when Save then throws.
            _savePath = newDatabasePath;
            Save();
        }
        /// <summary>
        /// Load the QCommon.mdb file and create a collection of tables and reference datatables
        /// </summary>
        /// <exception cref="QDBFileException">Thrown when the database is not of a recognized type
        /// or does not contain the 'Overall' table.</exception>
        private void LoadTables()
        {
            // Work proceeds in this order: read centre names from QCommon.mdb, detect whether the
            // working copy is a cost or technical database, read Overall into _headerInfo, query
            // the distinct centre pairs, build the list table's header and rows, then create an
            // empty _dataTables. Any exception here reaches the constructor, which deletes the
            // temporary copy.
            bool hasCostData = false;
            bool hasTechniDat = false;

            // QCommon.mdb is looked up in the directory of the executing assembly, not beside the
            // opened database.
            OleDbConnection referenceConn = QDBConnection.GetConnection(Path.Combine(
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "QCommon.mdb")); 

            //# create a hashtable of Component Centre ID vs Component Centre - FB3576 we avoid hardcoding 
            Hashtable componentCentreIDs = new Hashtable();

            // Hashtable.Add throws on a duplicate key, so a repeated ComponentID in the reference
            // table stops loading.
            foreach (DataRow row in QDBConnection.QueryDatabase(referenceConn, 
                                                        "SELECT ComponentID, ComponentName FROM [Components]").Rows)
            {
                componentCentreIDs.Add(row["ComponentID"], row["ComponentName"]);
            }

            //# create a hashtable of CostCentre ID vs ComponentCentre - FB3576 we avoid hardcoding 
            Hashtable costCentreIDs = new Hashtable();

            //# NOTE - different lists for offshore and onshore - FB3576 
            DataTable table;
            // Onshore databases take cost centre names from CostCentresOnshore, and every other
            // database takes them from CostCentresOffshore.
            if (IsOnshoreDB)
            {
                table = QDBConnection.QueryDatabase(referenceConn, "SELECT CostCentreID, CostCentreName FROM [CostCentresOnshore]");
            }
            else
            {
                table = QDBConnection.QueryDatabase(referenceConn, "SELECT CostCentreID, CostCentreName FROM [CostCentresOffshore]"); 
            }

            foreach (DataRow row in table.Rows)
            {
                costCentreIDs.Add(row["CostCentreID"], row["CostCentreName"]);
            }

            referenceConn.Close();

            OleDbConnection connection = QDBConnection.GetConnection(_tempPath, _fileDetails.Type, _fileDetails.Location);
            // The scan stops at the first CostData or TechnicalData table it meets. A file holding
            // both is typed by whichever one the schema lists first.
            foreach (DataRow row in connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] {null, null, null, "TABLE"}).Rows)
            {
                string tableName = row["TABLE_NAME"].ToString();
                if (string.Compare(tableName, "CostData") == 0)
                {
                    hasCostData = true;
                    break;
                }
                else if (string.Compare(tableName, "TechnicalData") == 0)
                {
                    hasTechniDat = true;
                    break;
                }
            }

            // With neither table present the file is rejected, and the constructor then removes
            // the temporary copy.
            if (!hasCostData && !hasTechniDat)
            {
                connection.Close();
                throw new QDBFileException("Database is not of a recognized type.");
            }

            //# load overall table for header information
            DataTable overallTable = QDBConnection.QueryDatabase(connection, "SELECT * FROM Overall");
            // Only the first Overall row is used, and an Overall with no rows is rejected.
            if (overallTable.Rows.Count < 1)
            {
                connection.Close();
                throw new QDBFileException("Database does not contain 'Overall' table.");
            }
            // The cast needs IsTemplate to hold a non-null Boolean.
            _headerInfo._isTemplate = (bool)overallTable.Rows[0]["IsTemplate"];
            _headerInfo._contractingStrategyName = overallTable.Rows[0]["ContractingStrategyName"].ToString();
            if (hasCostData)
            {
                _mainTableName = "CostData";
                // Only cost databases set the currency string; it stays null otherwise, which
                // makes IsTechDB true.
                _headerInfo._currencyString = overallTable.Rows[0]["CurrencySymbol"].ToString();
            }
            else
            {
                _mainTableName = "TechnicalData";
            }

            //# load list of tables for main table which is CostData/TechnicalData
            string sqlQuery;
            if (hasCostData)
            {                
                sqlQuery = @"SELECT Count(*) AS Expr1 FROM CostData WHERE CostData.ShowToUser=True";
                // When at least one row is flagged ShowToUser, the list is limited to flagged
                // rows. When no row is flagged, every row is used.
                bool hasShowToUserSpec = ((int)QDBConnection.QueryDatabase(connection, sqlQuery).Rows[0][0] > 0);

                // DISTINCT yields one list row per detail table. CostCentre, ComponentCentre and
                // ID are placeholder columns filled in below. The IIf empties DataTextReminder
                // when DataPointer is empty or null, so pointerless rows of one centre pair
                // collapse into one list row, or two if both null and empty pointers occur.
                sqlQuery = @"SELECT DISTINCT CostData.CostCentreID, CostData.ComponentCentreID, '' AS CostCentre, '' AS ComponentCentre, IIf(Len(CostData.DataPointer)<1 Or IsNull(CostData.DataPointer),'',CostData.DataTextReminder) AS DataTextReminder, CostData.DataPointer, 0 AS ID";
                sqlQuery += @" FROM CostData";
                if (IsRegasOnshore)
                {
                    // Regas onshore databases keep only component centres 100, 200 and 501; all
                    // others exclude 501 and 601.
                    sqlQuery += " WHERE CostData.ComponentCentreID IN(100,200,501)";
                }
                else
                {
                    sqlQuery += " WHERE CostData.ComponentCentreID NOT IN(501,601)";
                }
                if (hasShowToUserSpec)
                {
                    sqlQuery += " AND (((CostData.ShowToUser)=True))";
                }
            }
            else
            {
                // Same count, select and filters as the cost branch, applied to TechnicalData.
                sqlQuery = @"SELECT Count(*) AS Expr1 FROM TechnicalData WHERE TechnicalData.ShowToUser=True";
                bool hasShowToUserSpec = ((int)QDBConnection.QueryDatabase(connection, sqlQuery).Rows[0][0] > 0);

                sqlQuery = @"SELECT DISTINCT TechnicalData.CostCentreID, TechnicalData.ComponentCentreID, '' AS CostCentre, '' AS ComponentCentre, IIf(Len(TechnicalData.DataPointer)<1 Or IsNull(TechnicalData.DataPointer),'',TechnicalData.DataTextReminder) AS DataTextReminder, TechnicalData.DataPointer, 0 AS ID";
                sqlQuery += @" FROM TechnicalData";
                if (IsRegasOnshore)
                {
                    sqlQuery += " WHERE TechnicalData.ComponentCentreID IN(100,200,501)";
                }
                else
                {
                    sqlQuery += " WHERE TechnicalData.ComponentCentreID NOT IN(501,601)";
                }
                if (hasShowToUserSpec)
                {
                    sqlQuery += " AND (((TechnicalData.ShowToUser)=True))";
                }
            }

            table = QDBConnection.QueryDatabase(connection, sqlQuery);

            // prepare the table header
            QDBTableHeader tableHeader = new QDBTableHeader(table, true, "");
            // Header columns are added in the same order as the select list: CostCentreID,
            // ComponentCentreID, CostCentre, ComponentCentre, DataTextReminder, DataPointer, ID.
            QDBColumn      column      = new QDBColumn("Cost Centre ID", true, false, false, false, false, false, false, false, -1, "");
            tableHeader.Columns.Add(tableHeader.Columns.Count, column);
            column = new QDBColumn("Component Centre ID", true, false, false, false, false, false, false, false, -1, "");
            tableHeader.Columns.Add(tableHeader.Columns.Count, column);

            //# the columns are the only thing that need to change between cost and technical databases
            if (hasCostData)
            {
                // Only the caption of the third column depends on the database kind.
                column = new QDBColumn("Cost Centre", true, true, false, false, false, false, false, false, -1, "");
            }
            else
            {
                column = new QDBColumn("Item Centre", true, true, false, false, false, false, false, false, -1, "");
            }
            tableHeader.Columns.Add(tableHeader.Columns.Count, column);
            column = new QDBColumn("Component Centre", true, true, false, false, false, false, false, false, -1, "");
            tableHeader.Columns.Add(tableHeader.Columns.Count, column);
            column = new QDBColumn("Description", true, true, false, false, false, false, false, false, -1, "");
            tableHeader.Columns.Add(tableHeader.Columns.Count, column);

            column = new QDBColumn("Data Pointer", true, false, false, false, false, false, false, false, -1, "");
            tableHeader.Columns.Add(tableHeader.Columns.Count, column);
            column = new QDBColumn("ID", true, false, false, false, false, false, true, false, -1, "");
            tableHeader.Columns.Add(tableHeader.Columns.Count, column);

            //# enter data into the table, changing the cost and component centres to
            //# text values
            int ID = 0;
            // IDs are assigned 0, 1, 2 in result order, and the indexer, AddDetailTable and
            // Modifications all rely on this numbering.
            foreach (DataRow row in table.Rows)
            {
                // A centre ID missing from the reference lookup leaves the name null, since
                // Hashtable returns null for an absent key.
                row["CostCentre"] = costCentreIDs[(int)row["CostCentreID"]];
                row["ComponentCentre"] = componentCentreIDs[(int)row["ComponentCentreID"]];
                row["ID"] = ID;
                ID++;
                QDBRow excelrow = new QDBRow();

                // Every list row is read-only and visible.
                excelrow._readOnly = true;
                excelrow._visibleToUser = true;

                tableHeader.Rows.Add(tableHeader.Rows.Count, excelrow);
            }
            QDBTable listTable = new QDBTable(table, tableHeader, _tempPath, true);

            _listTables = listTable;
            // The cache starts empty; detail tables are built on demand by the indexer,
            // LoadAllTables or Modifications.
            _dataTables = new Hashtable();

            connection.Close();
        }
        /// <summary>
        /// Add another datatable to the referenced list of parameters.  It is assumed that
        /// the Tablename passed has already been checked for existence within the
        /// DataTable list
        /// </summary>
        /// <param name="tableID">ID of the table to populate</param>
        /// <returns>QDBTable - null if the table was not found</returns>
        private QDBTable AddDetailTable(int tableID)
        {
            // Scans the list table for the row with this ID and returns null if none matches. A
            // row with an empty DataPointer reads its values straight from the main table for that
            // centre pair. A row with a pointer reads the table it names plus that table's Meta
            // table, then transposes the data so each shown meta column becomes a display row.
            QDBTable table = null;

            // One connection to the working copy serves every query here and is closed in the
            // finally block.
            OleDbConnection connection = QDBConnection.GetConnection(_tempPath, _fileDetails.Type, _fileDetails.Location);

            // Unit categories for every row are resolved from the metric built-in unit set.
            QUnitDatabase unitsDB = new QUnitDatabase(BuiltInUnitSet.Metric);

            try
            {
                foreach (DataRow row in _listTables.DataTable.Rows)
                {
                    // The loop continues past a match, but list IDs are unique, so at most one row
                    // is built.
                    if ((int)row["ID"] == tableID)
                    {
                        DataTable tableData = null;
                        if (row["DataPointer"].ToString().Length == 0)
                        {
                            // we have got a uniform value datatable
                            string query;
                            bool hasShowToUserSpec;
                            // IsTechDB chooses which ShowToUser count runs and whether IsCurrency
                            // is read from the table or fixed to False.
                            if (IsTechDB)
                            {
                                //# only select showuser rows when this flag is present in the database
                                //#  otherwise thousands of rows are displayed to the user which is much too much in the GUI
                                query = @"SELECT Count(*) AS Expr1 FROM TechnicalData WHERE TechnicalData.ShowToUser=True";
                                hasShowToUserSpec = ((int)QDBConnection.QueryDatabase(connection, query).Rows[0][0] > 0);

                                // CurrencyText and Unit are empty placeholders filled row by row
                                // below. DataID is renamed ID and UnitTypeID is renamed
                                // UnitCategoryID to match the header columns.
                                query = @"SELECT DataTextReminder, '' AS CurrencyText, '' AS Unit, DataValue, DataID AS ID, UnitTypeID AS UnitCategoryID, "
                                    + "UnitID, UserEditComment, UserEdited, UserEditName, UserEditTime, DataTypeID, False AS IsCurrency FROM " + 
                                            _mainTableName;
                                // The centre IDs are copied from the list row into the query as
                                // numeric literals.
                                query += " WHERE CostCentreID = " + row["CostCentreID"].ToString() + " AND ComponentCentreID = " +
                                            row["ComponentCentreID"].ToString();
                                if (hasShowToUserSpec)
                                {
                                    query += @" AND TechnicalData.ShowToUser=True";
                                }
                            }
                            else
                            {
                                query = @"SELECT Count(*) AS Expr1 FROM CostData WHERE CostData.ShowToUser=True";
                                hasShowToUserSpec = ((int)QDBConnection.QueryDatabase(connection, query).Rows[0][0] > 0);

                                query = @"SELECT DataTextReminder, '' AS CurrencyText, '' AS Unit, DataValue, DataID AS ID, UnitTypeID AS UnitCategoryID, "
                                    + "UnitID, UserEditComment, UserEdited, UserEditName, UserEditTime, DataTypeID, IsCurrency FROM " + _mainTableName;
                                query += " WHERE CostCentreID = " + row["CostCentreID"].ToString() + " AND ComponentCentreID = " +
                                            row["ComponentCentreID"].ToString();
                                if (hasShowToUserSpec)
                                {
                                    query += @" AND CostData.ShowToUser=True";
                                }
                            }

                            tableData = QDBConnection.QueryDatabase(connection, query);

                            QDBTableHeader header = new QDBTableHeader(tableData, true, _mainTableName);
                            // Header columns are added in the select list's order:
                            // DataTextReminder, CurrencyText, Unit, DataValue, ID, UnitCategoryID,
                            // UnitID, UserEditComment, UserEdited, UserEditName, UserEditTime,
                            // DataTypeID, IsCurrency.
                            QDBColumn column = new QDBColumn("Name", true, true, false, false, false, false, false, false, -1, "DataTextReminder");
                            column._dataTextReminder = true;
                            column._userEdited = false;
                            column._userEditName = false;
                            column._userEditTime = false;
                            header.Columns.Add(header.Columns.Count, column);
                            column = new QDBColumn("Currency", true, !IsTechDB, false, false, false, false, false, false, -1, "");
                            header.Columns.Add(header.Columns.Count, column);
                            column = new QDBColumn("Unit", false, true, true, false, false, false, false, false, -1, "");
                            header.Columns.Add(header.Columns.Count, column);
                            column = new QDBColumn(" ", false, true, false, false, false, true, false, false, -1, "DataValue");
                            header.Columns.Add(header.Columns.Count, column);
                            column = new QDBColumn("ID", true, false, false, false, false, false, true, false, -1, "DataID");
                            header.Columns.Add(header.Columns.Count, column);
                            column = new QDBColumn("UnitCategoryID", true, false, false, true, false, false, false, false, -1, "");
                            header.Columns.Add(header.Columns.Count, column);
                            column = new QDBColumn("UnitID", true, false, false, false, true, false, false, false, -1, "UnitID");
                            header.Columns.Add(header.Columns.Count, column);
                            column = new QDBColumn("Notes", false, true, false, false, false, true, false, false, -1, "UserEditComment");
                            header.Columns.Add(header.Columns.Count, column);

                            // Edited, EditedBy and EditTime each set exactly one of the three
                            // user-edit flags and clear the other flags.
                            column = new QDBColumn("Edited", true, false, false, false, false, false, false, false, -1, "UserEdited");
                            column._dataTextReminder = false;
                            column._userEdited = true;
                            column._userEditName = false;
                            column._userEditTime = false;
                            header.Columns.Add(header.Columns.Count, column);
                            column = new QDBColumn("EditedBy", true, false, false, false, false, false, false, false, -1, "UserEditName");
                            column._dataTextReminder = false;
                            column._userEdited = false;
                            column._userEditName = true;
                            column._userEditTime = false;
                            header.Columns.Add(header.Columns.Count, column);
                            column = new QDBColumn("EditTime", true, false, false, false, false, false, false, false, -1, "UserEditTime");
                            column._dataTextReminder = false;
                            column._userEdited = false;
                            column._userEditName = false;
                            column._userEditTime = true;
                            header.Columns.Add(header.Columns.Count, column);

                            column = new QDBColumn("DataTypeID", true, false, false, false, false, false, false, true, -1, "DataTypeID");
                            column._dataTextReminder = false;
                            column._userEdited = false;
                            column._userEditName = false;
                            column._userEditTime = false;
                            header.Columns.Add(header.Columns.Count, column);

                            column = new QDBColumn("IsCurrency", true, false, false, false, false, false, false, false, -1, "UnitID");
                            header.Columns.Add(header.Columns.Count, column);

                            // Each data row gets a QDBRow carrying its unit category's allowed
                            // units, both as unit values and as their strings in the same order.
                            foreach (DataRow nRow in tableData.Rows)
                            {
                                QDBRow excelrow = new QDBRow();
                                excelrow._readOnly = false;

                                // UnitCategoryID here holds the main table's UnitTypeID value.
                                QUnitCategory category = unitsDB.GetQUnitCategory((QUnitCategoryID)nRow["UnitCategoryID"]);
                                excelrow._internalUnitList = category.AllowedUnits;
                                excelrow._unitList = new string[excelrow._internalUnitList.Length];

                                for (int i = 0; i < excelrow._unitList.Length; i++)
                                {
                                    excelrow._unitList[i] = excelrow._internalUnitList[i].ToString();
                                }

                                excelrow._catID = (QUnitCategoryID)nRow["UnitCategoryID"];
                                excelrow._visibleToUser = true;

                                // The row is added to the header before its ID and data type are
                                // filled in; those fields are then set on the same object.
                                header.Rows.Add(header.Rows.Count, excelrow);

                                excelrow._dBRowID = (int)nRow["ID"];
                                excelrow._dBColumnName = "";

                                excelrow._datatype = 0;
                                // Both selects include DataTypeID, so the type is read from the
                                // row; the default of 0 remains only when the column is absent.
                                if (tableData.Columns.Contains("DataTypeID"))
                                {
                                    excelrow._datatype = (int)nRow["DataTypeID"];
                                }

                                string unitAbbrev;
                                // IsDimensionless is read after _catID is set. Dimensionless rows
                                // show an empty unit, and UnitID is looked up only for other rows.
                                if (excelrow.IsDimensionless)
                                {
                                    unitAbbrev = "";
                                }
                                else
                                {
                                    unitAbbrev = excelrow.UnitFromID((int) nRow["UnitID"]);
                                }
                                nRow["Unit"] = unitAbbrev;

                                // Convert.ToBoolean also accepts a numeric value, so the technical
                                // query's literal False works without a Boolean column. Currency
                                // rows display the database's currency symbol.
                                if (System.Convert.ToBoolean(nRow["IsCurrency"]))
                                {
                                    nRow["CurrencyText"] = this._headerInfo._currencyString;
                                }
                            }

                            table = new QDBTable(tableData, header, _tempPath, _mainTableName);
                            // Keyed by the same boxed list ID that the indexer and LoadAllTables
                            // look up.
                            _dataTables.Add(row["ID"], table); // we don't need to test, _dataTables wouldn't have the table in the first place
                        }
                        else
                        {
                            //# get the meta data and determine the column names from that data
                            string dataPointer = row["DataPointer"].ToString();
                            // The column layout is read from a companion table named by the
                            // pointer with Meta appended; for example, pointer X reads XMeta.
                            string dataPointerMeta = dataPointer + "Meta";

                            DataTable metaData = QDBConnection.QueryDatabase(connection, "SELECT * FROM " + dataPointerMeta);

                            // The first meta column whose DataTypeID is 1000 orders the rows
                            // below; without one, the first column whose type is not 800 is used.
                            // First throws if every meta column has type 800.
                            string timeColumn = (from r in metaData.AsEnumerable()
                                                 let dataType = r.Field<int>("DataTypeID")
                                                 where dataType != 800
                                                 orderby dataType == 1000 descending
                                                 select r.Field<string>("ColumnName")).First();

                            // The pointer table's row count becomes the number of value columns,
                            // because each data row becomes one column in the transposed table.
                            int numberOfValueColumns = (int)QDBConnection.QueryDatabase(connection,
                                "SELECT COUNT(*) AS NumValueCols FROM " + dataPointer).Rows[0]["NumValueCols"];

                            // NOTES -- Right now these parts of the code are considered.
                            //   DataType 0 are presumably the ones that can be displayed to the user 
                            //   1000 are the columns that are the descriptor of the table...  the ones that describe
                            //   the date/time associated with a row of users data.
                            //   Just so we don't not display them.
                            //Now: There are some DataTypeID's of 800's that are time WITHOUT date.  Not used in current arrays. 
                            //So, they're ignored !!!

                            // lets construct the table. rows first
                            tableData = new DataTable();
                            // Transposed layout: Name, CurrencyText and Unit, then Value0 to
                            // ValueN-1 with one column per pointer-table row, then ID,
                            // UnitCategoryID, UnitID, IsCurrency and DataTypeID. With 5 pointer
                            // rows, columns 0 to 2 are fixed, 3 to 7 hold values and 8 to 12 are
                            // trailing.
                            tableData.Columns.Add("Name", System.Type.GetType("System.String"));
                            tableData.Columns.Add("CurrencyText", System.Type.GetType("System.String"));
                            tableData.Columns.Add("Unit", System.Type.GetType("System.String"));

                            for (int i = 0; i < numberOfValueColumns; i++)
                            {
                                tableData.Columns.Add("Value" + i.ToString(), System.Type.GetType("System.String"));
                            }

                            tableData.Columns.Add("ID", System.Type.GetType("System.Int32"));
                            tableData.Columns.Add("UnitCategoryID", System.Type.GetType("System.Int32"));
                            tableData.Columns.Add("UnitID", System.Type.GetType("System.Int32"));
                            tableData.Columns.Add("IsCurrency", System.Type.GetType("System.Boolean"));
                            tableData.Columns.Add("DataTypeID", System.Type.GetType("System.Int32"));
                            // Rows are read in ascending order of timeColumn, so Value0 holds the
                            // row with the lowest timeColumn value and later value columns follow
                            // that sort.
                            DataTable dataTable = QDBConnection.QueryDatabase(connection, String.Format("SELECT * FROM {0} ORDER BY {1} ASC",
                                dataPointer, timeColumn));

                            object[] dataRow;
                            // Meta row i is taken to describe column i of the pointer table,
                            // because values are read by position. Only meta rows flagged
                            // ShowToUser become display rows, but the stored ID is still i, so IDs
                            // can skip numbers.
                            for (int i = 0; i < metaData.Rows.Count; i++)
                            {
                                if ((bool)metaData.Rows[i]["ShowToUser"])
                                {
                                    dataRow = new object[tableData.Columns.Count];
                                    for (int j = 0; j < dataTable.Rows.Count; j++)
                                    {
                                        // Value j of this display row is the value of meta column
                                        // i in pointer row j.
                                        dataRow[j + 3] = dataTable.Rows[j][i];
                                    }
                                    dataRow[0] = metaData.Rows[i]["DescriptionText"];
                                    dataRow[1] = "";
                                    dataRow[2] = "";
                                    // The trailing fields follow the value columns, so their
                                    // positions shift with the row count. With 5 pointer rows, ID
                                    // lands at index 8 and DataTypeID at index 12.
                                    dataRow[dataTable.Rows.Count + 3] = i;
                                    dataRow[dataTable.Rows.Count + 4] = metaData.Rows[i]["UnitTypeID"];
                                    dataRow[dataTable.Rows.Count + 5] = metaData.Rows[i]["UnitID"];
                                    dataRow[dataTable.Rows.Count + 6] = metaData.Rows[i]["IsCurrency"];
                                    dataRow[dataTable.Rows.Count + 7] = metaData.Rows[i]["DataTypeID"];
                                    tableData.Rows.Add(dataRow);
                                }
                            }

                            // Four extra rows carry each pointer row's edit comment and
                            // edit-record fields under the value columns. Their names let the
                            // header pass below recognise them.
                            object[] notesRow = new object[tableData.Columns.Count];
                            object[] userEditedRow = new object[tableData.Columns.Count];
                            object[] userEditNameRow = new object[tableData.Columns.Count];
                            object[] userEditTimeRow = new object[tableData.Columns.Count];
                            notesRow[0] = "Notes";
                            userEditedRow[0] = "UserEdited";
                            userEditNameRow[0] = "UserEditName";
                            userEditTimeRow[0] = "UserEditTime";
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                // These read named columns, so the pointer table must have
                                // UserEditComment, UserEdited, UserEditName and UserEditTime.
                                // ToString turns DBNull into an empty string.
                                notesRow[i + 3] = dataTable.Rows[i]["UserEditComment"].ToString();
                                userEditedRow[i + 3] = dataTable.Rows[i]["UserEdited"].ToString();
                                userEditNameRow[i + 3] = dataTable.Rows[i]["UserEditName"].ToString();
                                userEditTimeRow[i + 3] = dataTable.Rows[i]["UserEditTime"].ToString();
                            }
                            tableData.Rows.Add(notesRow);
                            tableData.Rows.Add(userEditedRow);
                            tableData.Rows.Add(userEditNameRow);
                            tableData.Rows.Add(userEditTimeRow);

                            // then columns

                            QDBTableHeader header = new QDBTableHeader(tableData, false, dataPointer);
                            // Header columns follow tableData's layout: three fixed columns, one
                            // value column per pointer row, then the trailing columns.
                            QDBColumn column = new QDBColumn("Name", true, true, false, false, false, false, false, false, -1, "");
                            header.Columns.Add(header.Columns.Count, column);
                            column = new QDBColumn("Currency", true, !IsTechDB, false, false, false, false, false, false, -1, "");
                            header.Columns.Add(header.Columns.Count, column);
                            column = new QDBColumn("Unit", false, true, true, false, false, false, false, false, -1, "");
                            header.Columns.Add(header.Columns.Count, column);
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                // Each value column carries its pointer row's LookupRowID, and the
                                // cast needs that field to be a non-null Int32.
                                column = new QDBColumn(" ", false, true, false, false, false, true, false, false, (int)dataTable.Rows[i]["LookupRowID"], "");
                                header.Columns.Add(header.Columns.Count, column);
                            }
                            column = new QDBColumn("ID", true, false, false, false, false, false, true, false, -1, "");
                            header.Columns.Add(header.Columns.Count, column);
                            column = new QDBColumn("UnitCategoryID", true, false, false, true, false, false, false, false, -1, "");
                            header.Columns.Add(header.Columns.Count, column);
                            column = new QDBColumn("UnitID", true, false, false, false, true, false, false, false, -1, "");
                            header.Columns.Add(header.Columns.Count, column);
                            column = new QDBColumn("IsCurrency", true, false, false, false, false, false, false, false, -1, "");
                            header.Columns.Add(header.Columns.Count, column);
                            column = new QDBColumn("UserEdited", true, false, false, false, false, false, false, false, -1, "");
                            header.Columns.Add(header.Columns.Count, column);

                            //# add in rows and fill in the analogous meta data file values
                            foreach (DataRow nRow in tableData.Rows)
                            {
                                // Each display row finds its meta row by a case-insensitive
                                // DescriptionText match and takes that row's column name and
                                // editability from it. The first match wins, so meta rows with
                                // duplicate descriptions share the first one's settings.
                                QDBRow excelrow = new QDBRow();
                                string desc = nRow["Name"].ToString();   
                                foreach (DataRow mRow in metaData.Rows)
                                {
                                    if (string.Compare(desc, mRow["DescriptionText"].ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
                                    {
                                        excelrow._dBColumnName = mRow["ColumnName"].ToString();
                                        excelrow._readOnly = !(bool)mRow["AllowEdit"];
                                        excelrow._visibleToUser = true;
                                        break;
                                    }
                                }
                                // The four extra rows are recognised by name after the meta
                                // search, so these settings override any meta row with the same
                                // description. The edit-record rows are hidden and read-only; the
                                // Notes row stays editable and visible.
                                if (string.Compare(desc, "NOTES", StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                    excelrow._dBColumnName = "UserEditComment";
                                    excelrow._readOnly = false;
                                    excelrow._visibleToUser = true;
                                }
                                else if (string.Compare(desc, "USEREDITED", StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                    excelrow._userEdited = true;
                                    excelrow._userEditName = false;
                                    excelrow._userEditTime = false;
                                    excelrow._readOnly = true;
                                    excelrow._visibleToUser = false;
                                }
                                else if (string.Compare(desc, "USEREDITNAME", StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                    excelrow._userEdited = false;
                                    excelrow._userEditName = true;
                                    excelrow._userEditTime = false;
                                    excelrow._readOnly = true;
                                    excelrow._visibleToUser = false;
                                }
                                else if (string.Compare(desc, "USEREDITTIME", StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                    excelrow._userEdited = false;
                                    excelrow._userEditName = false;
                                    excelrow._userEditTime = true;
                                    excelrow._readOnly = true;
                                    excelrow._visibleToUser = false;
                                }
                                else
                                {
                                    // Only rows that are neither Notes nor edit-record rows get a
                                    // unit list, a unit and a currency symbol.
                                    QUnitCategory category = unitsDB.GetQUnitCategory((QUnitCategoryID)nRow["UnitCategoryID"]);
                                    excelrow._internalUnitList = category.AllowedUnits;
                                    excelrow._unitList = new string[excelrow._internalUnitList.Length];

                                    for (int i = 0; i < excelrow._unitList.Length; i++)
                                    {
                                        excelrow._unitList[i] = excelrow._internalUnitList[i].ToString();
                                    }

                                    excelrow._catID = (QUnitCategoryID)nRow["UnitCategoryID"];

                                    // Here the value is -1, whereas uniform-value rows store their
                                    // DataID.
                                    excelrow._dBRowID = -1;
                                    string unitAbbrev;
                                    if (excelrow.IsDimensionless)
                                    {
                                        unitAbbrev = "";
                                    }
                                    else
                                    {
                                        unitAbbrev = excelrow.UnitFromID((int)nRow["UnitID"]);
                                    }
                                    nRow["Unit"] = unitAbbrev;

                                    // This direct cast, unlike the Convert.ToBoolean used for
                                    // uniform tables, needs the meta table's IsCurrency to be a
                                    // non-null Boolean.
                                    if ((bool)nRow["IsCurrency"])
                                    {
                                        nRow["CurrencyText"] = _headerInfo._currencyString;
                                    }
                                }

                                header.Rows.Add(header.Rows.Count, excelrow);
                            }

                            // The table is given the working copy and the pointer table's name
                            // instead of the main table's.
                            table = new QDBTable(tableData, header, _tempPath, dataPointer);
                            _dataTables.Add(row["ID"], table); // we don't need to test, _dataTables wouldn't have the table in the first place
                        }
                        // Each newly built table reports edits through DatabaseDataChanged_Change.
                        // This runs only when a table is built, so cached tables are not
                        // subscribed twice.
                        table.DatabaseDataChanged += new QDatabaseDataChangedEventHandler(DatabaseDataChanged_Change);
                    }
                }
            }
            finally
            {
                // The connection closes even when a query or cast throws, and the exception then
                // reaches the indexer's caller.
                connection.Close();
            }

            return table;
        }
        /// <summary>
        /// create a temporary database file to be used by the opened database for changes
        /// </summary>
        /// <param name="copyFileName">filename to copy and convert to a temporary file</param>
        /// <returns>string - filesystem path and filename of the newly created temp file</returns>
        private string CreateTempFile(string copyFileName)
        {
            // GetTempFileName creates an empty file under a unique name, which the copy then
            // overwrites.
            string file = Path.GetTempFileName();
            File.Copy(copyFileName, file, true);
            // SetAttributes replaces the whole attribute set, so the file ends with only
            // Temporary, dropping any read-only flag copied from the source.
            File.SetAttributes(file, FileAttributes.Normal);
            File.SetAttributes(file, FileAttributes.Temporary);
            return file;
        }

        public static bool IsTemplateDatabase(string databasePath)
        {
            DataTable overallTable = QDBConnection.QueryDatabase(databasePath, "SELECT * FROM Overall");

            // Returns false unless Overall has exactly one row; a null IsTemplate value makes the
            // cast throw.
            if (overallTable.Rows.Count != 1) return false;

            return (bool)overallTable.Rows[0]["IsTemplate"];
        }

        public static bool IsCostDatabase(string databasePath)
        {
            DataTable overallTable = QDBConnection.QueryDatabase(databasePath, "SELECT * FROM Overall");

            if (overallTable.Rows.Count != 1) return false;

            // Decides by whether Overall has a column named CurrencyName, compared in upper case,
            // rather than by whether a CostData table exists as LoadTables does.
            foreach (DataColumn col in overallTable.Columns)
            {
                if (col.ColumnName.ToUpper().CompareTo("CURRENCYNAME") == 0) return true;
            }

            return false;
        }

        private void DatabaseDataChanged_Change(object sender, System.EventArgs e)
        {
            // Attached by AddDetailTable to each detail table it builds; the list table is never
            // subscribed, so it does not set _changed.
            _changed = true;
        }
    }
}
