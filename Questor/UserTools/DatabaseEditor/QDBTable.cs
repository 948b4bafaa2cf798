using System;
using System.Collections;
using System.Data;
using OleDb; // stand-in for System.Data.OleDb (Jet), stubs/OleDb

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
    /// <summary>
    /// Raised by a table when the user changes one of its values.
    /// </summary>
    public delegate void QDatabaseDataChangedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Reports progress (the number of items done) while a database loads its tables.
    /// </summary>
    public delegate void QProgBarEventHandler(int value);

    /// <summary>
    /// Gives the number of items a following run of progress reports counts up to.
    /// </summary>
    public delegate void QSetProgBarMaxEventHandler(int maximum);

    /// <summary>
    /// The kind of a failed save.
    /// </summary>
    public enum QDBSaveExceptionType
    {
        NoFileGiven,
        IsTemplateDatabase,
        AttemptToOverwriteTemplate,
        UnauthorisedAccess,
        SecurityException,
    }

    /// <summary>
    /// The data type of a database value (the DataTypeID column of the data and meta tables); 0 is
    /// a plain value and 800 a check box (the modification log's QuestorDataItemValueType).
    /// </summary>
    public enum QDBDataType
    {
        Null = 0,
        SmallInteger,
        LongInteger,
        Long_Integer32,
        Float,
        Single_Precision_Float,
        Double_Precision_Float,
        Btrieve_Time,
        String,
        Bool = 800,
        Checkbox = Bool,
    }

    /// <summary>
    /// How one column of a table is shown and what it holds. The flags are set by the loader in
    /// QDBFile, which gives them positionally to the constructor.
    /// </summary>
    public class QDBColumn
    {
        internal string _title;
        internal bool _readOnly;
        internal bool _visible;
        internal bool _unitColumn;
        internal bool _unitCategoryColumn;
        internal bool _unitIDColumn;
        internal bool _valueColumn;
        internal bool _idColumn;
        internal bool _dataTypeColumn;
        internal int _lookupRowID;
        internal string _dBColumnName;
        internal bool _dataTextReminder;
        internal bool _userEdited;
        internal bool _userEditName;
        internal bool _userEditTime;

        public QDBColumn(string title, bool readOnly, bool visible, bool unitColumn, bool unitCategoryColumn, bool unitIDColumn,
            bool valueColumn, bool idColumn, bool dataTypeColumn, int lookupRowID, string dBColumnName)
        {
            _title = title;
            _readOnly = readOnly;
            _visible = visible;
            _unitColumn = unitColumn;
            _unitCategoryColumn = unitCategoryColumn;
            _unitIDColumn = unitIDColumn;
            _valueColumn = valueColumn;
            _idColumn = idColumn;
            _dataTypeColumn = dataTypeColumn;
            _lookupRowID = lookupRowID;
            _dBColumnName = dBColumnName;
        }

        public string Title { get { return _title; } }
        public bool ReadOnly { get { return _readOnly; } }
        public bool Visible { get { return _visible; } }
        public bool UnitColumn { get { return _unitColumn; } }
        public bool ValueColumn { get { return _valueColumn; } }
    }

    /// <summary>
    /// How one row of a table is shown, with the units its values may be given in.
    /// </summary>
    public class QDBRow
    {
        internal bool _readOnly;
        internal bool _visibleToUser;
        internal string[] _unitList = new string[0];
        internal QUnit[] _internalUnitList = new QUnit[0];
        internal QUnitCategoryID _catID = QUnitCategoryID.Dimensionless;
        internal int _dBRowID = -1;
        internal string _dBColumnName = "";
        internal int _datatype;
        internal bool _userEdited;
        internal bool _userEditName;
        internal bool _userEditTime;

        public bool ReadOnly { get { return _readOnly; } }
        public bool VisibleToUser { get { return _visibleToUser; } }
        public string[] UnitList { get { return _unitList; } }
        public QDBDataType DataType { get { return (QDBDataType)_datatype; } }

        public bool IsDimensionless
        {
            get { return _catID == QUnitCategoryID.Dimensionless; }
        }

        /// <summary>
        /// The unit of this row's category with the given id, as the unit list shows it; an id the
        /// category does not allow gives an empty string.
        /// </summary>
        public string UnitFromID(int unitID)
        {
            for (int i = 0; i < _internalUnitList.Length; i++)
            {
                if ((int)_internalUnitList[i].ID == unitID)
                    return _unitList[i];
            }
            return "";
        }

        internal int UnitIDFromText(string unit)
        {
            int i = Array.IndexOf(_unitList, unit);
            return i < 0 ? -1 : (int)_internalUnitList[i].ID;
        }
    }

    /// <summary>
    /// The layout of a table: its columns and rows (keyed by index) and where the id column is.
    /// </summary>
    public class QDBTableHeader
    {
        private Hashtable _columns = new Hashtable();
        private Hashtable _rows = new Hashtable();
        private DataTable _table;
        private bool _uniform;
        private string _tableName;

        /// <param name="table">The data the layout describes.</param>
        /// <param name="uniform">True when each row is one database row; false for a lookup table
        /// shown transposed, one database row per column.</param>
        /// <param name="tableName">The database table the values come from.</param>
        public QDBTableHeader(DataTable table, bool uniform, string tableName)
        {
            _table = table;
            _uniform = uniform;
            _tableName = tableName;
        }

        public Hashtable Columns { get { return _columns; } }
        public Hashtable Rows { get { return _rows; } }
        internal bool Uniform { get { return _uniform; } }
        internal string TableName { get { return _tableName; } }

        /// <summary>
        /// The index of the column holding the row ids, or -1 when there is none.
        /// </summary>
        public int IDColumn
        {
            get { return FindColumn(c => c._idColumn); }
        }

        internal int FindColumn(Predicate<QDBColumn> match)
        {
            for (int i = 0; i < _columns.Count; i++)
            {
                if (match((QDBColumn)_columns[i]))
                    return i;
            }
            return -1;
        }

        internal int FindRow(Predicate<QDBRow> match)
        {
            for (int i = 0; i < _rows.Count; i++)
            {
                if (match((QDBRow)_rows[i]))
                    return i;
            }
            return -1;
        }
    }

    /// <summary>
    /// One table of a database as the editor shows it: the data (bound to the grid) and its
    /// layout. Edits made through the DataTable are stamped with the user and time in the table's
    /// edit columns (or, for a transposed lookup table, its edit rows) and reported through
    /// DatabaseDataChanged, and written with their stamps to the table in the database file
    /// (databasePath, the editor's working copy that a save copies out).
    /// </summary>
    public class QDBTable
    {
        /// <summary>
        /// What is known about the last edit of one cell, and the cell's value.
        /// </summary>
        public struct LastEditInfo
        {
            public DateTime LastEdited;
            public string LastEditedBy;
            public bool UserEdited;
            public string Data;
            public string DataTextReminder;
            public string Currency;
            public string Unit;
            public QDBDataType Type;
            public string Notes;
        }

        public event QDatabaseDataChangedEventHandler DatabaseDataChanged;

        private DataTable _dataTable;
        private QDBTableHeader _header;
        private bool _isList;
        private DateTime _lastModified = DateTime.MinValue;
        private bool _stamping;
        private string _databasePath;
        private string _tableName;

        /// <summary>
        /// The list of a database's tables.
        /// </summary>
        public QDBTable(DataTable table, QDBTableHeader header, string databasePath, bool isList)
            : this(table, header, databasePath, header.TableName)
        {
            _isList = isList;
        }

        /// <summary>
        /// A table of values read from the named database table.
        /// </summary>
        public QDBTable(DataTable table, QDBTableHeader header, string databasePath, string tableName)
        {
            _dataTable = table;
            _header = header;
            _databasePath = databasePath;
            _tableName = tableName;
            _dataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
        }

        public DataTable DataTable { get { return _dataTable; } }

        public QDBTableHeader HeaderTable { get { return _header; } }

        /// <summary>
        /// The time of the latest edit made in this table since it was loaded, or the current time
        /// when there was none.
        /// </summary>
        public DateTime LastModifiedDateTime()
        {
            return _lastModified == DateTime.MinValue ? DateTime.Now : _lastModified;
        }

        public bool CellEdited(int row, int col)
        {
            return CellEditInfo(row, col).UserEdited;
        }

        public LastEditInfo CellEditInfo(int row, int col)
        {
            LastEditInfo info = new LastEditInfo();
            info.LastEditedBy = "";
            info.Data = Text(row, col);
            info.Currency = "";
            info.Unit = "";
            info.Notes = "";
            info.DataTextReminder = "";
            if (_isList || row < 0 || col < 0 || row >= _dataTable.Rows.Count || col >= _dataTable.Columns.Count)
                return info;

            if (_header.Uniform)
            {
                info.UserEdited = ToBool(Text(row, _header.FindColumn(c => c._userEdited)));
                info.LastEditedBy = Text(row, _header.FindColumn(c => c._userEditName));
                info.LastEdited = ToDate(Text(row, _header.FindColumn(c => c._userEditTime)));
                info.DataTextReminder = Text(row, _header.FindColumn(c => c._dataTextReminder));
                info.Notes = Text(row, _header.FindColumn(c => c._dBColumnName == "UserEditComment"));
            }
            else
            {
                info.UserEdited = ToBool(Text(_header.FindRow(r => r._userEdited), col));
                info.LastEditedBy = Text(_header.FindRow(r => r._userEditName), col);
                info.LastEdited = ToDate(Text(_header.FindRow(r => r._userEditTime), col));
                info.DataTextReminder = Text(row, 0);
                info.Notes = Text(_header.FindRow(r => r._dBColumnName == "UserEditComment"), col);
            }
            // The database keeps one edit stamp per row (per column in a transposed table); it
            // marks the value cells of that row the user can edit (not the unit beside them).
            info.UserEdited = info.UserEdited && ((QDBColumn)_header.Columns[col]).ValueColumn && !((QDBRow)_header.Rows[row]).ReadOnly;
            info.Currency = Text(row, _dataTable.Columns.IndexOf("CurrencyText"));
            info.Unit = Text(row, _dataTable.Columns.IndexOf("Unit"));
            info.Type = ((QDBRow)_header.Rows[row]).DataType;
            return info;
        }

        private string Text(int row, int col)
        {
            if (row < 0 || col < 0 || row >= _dataTable.Rows.Count || col >= _dataTable.Columns.Count)
                return "";
            return _dataTable.Rows[row][col].ToString();
        }

        private static bool ToBool(string s)
        {
            bool b;
            int i;
            return bool.TryParse(s, out b) ? b : (int.TryParse(s, out i) && i != 0);
        }

        private static DateTime ToDate(string s)
        {
            DateTime dt;
            return DateTime.TryParse(s, out dt) ? dt : DateTime.MinValue;
        }

        /// <summary>
        /// Stamps an edited value with the user and time, keeps the unit id in step with a chosen
        /// unit, and tells the database file it has changed.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // The stamps below change the table too; they are not edits of their own.
            if (_stamping || _isList)
                return;

            _stamping = true;
            try
            {
                int row = _dataTable.Rows.IndexOf(e.Row);
                int col = e.Column.Ordinal;
                DateTime now = DateTime.Now;
                string user = UserData.GetUserName();

                if (((QDBColumn)_header.Columns[col]).UnitColumn)
                {
                    int unitID = ((QDBRow)_header.Rows[row]).UnitIDFromText(e.ProposedValue == null ? "" : e.ProposedValue.ToString());
                    if (unitID != -1 && _dataTable.Columns.Contains("UnitID"))
                        e.Row["UnitID"] = unitID;
                }

                if (_header.Uniform)
                {
                    SetCell(row, _header.FindColumn(c => c._userEdited), true);
                    SetCell(row, _header.FindColumn(c => c._userEditName), user);
                    SetCell(row, _header.FindColumn(c => c._userEditTime), now);
                }
                else
                {
                    SetCell(_header.FindRow(r => r._userEdited), col, true);
                    SetCell(_header.FindRow(r => r._userEditName), col, user);
                    SetCell(_header.FindRow(r => r._userEditTime), col, now);
                }
                WriteToDatabase(e.Row, row, col, user, now);
                _lastModified = now;
            }
            finally
            {
                _stamping = false;
            }

            if (DatabaseDataChanged != null)
                DatabaseDataChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Writes an edited value with its stamp to its database row: in a table of uniform rows
        /// the row of its id (a unit choice writes the unit id), in a transposed lookup table the
        /// database row of its column and the database column of its row.
        /// </summary>
        private void WriteToDatabase(DataRow edited, int row, int col, string user, DateTime now)
        {
            QDBColumn column = (QDBColumn)_header.Columns[col];
            string dbColumn, keyColumn;
            object value, key;
            if (_header.Uniform)
            {
                dbColumn = column.UnitColumn ? "UnitID" : column._dBColumnName;
                value = column.UnitColumn ? edited["UnitID"] : edited[col];
                keyColumn = "DataID";
                key = edited[_header.IDColumn];
            }
            else
            {
                dbColumn = ((QDBRow)_header.Rows[row])._dBColumnName;
                value = edited[col];
                keyColumn = "LookUpRowID";
                key = column._lookupRowID;
                if (column._lookupRowID < 0)
                    return;
            }
            if (string.IsNullOrEmpty(dbColumn))
                return;

            OleDbConnection connection = QDBConnection.GetConnection(_databasePath);
            try
            {
                OleDbCommand command = new OleDbCommand("UPDATE [" + _tableName + "] SET [" + dbColumn + "] = ?, UserEdited = ?, UserEditName = ?, UserEditTime = ? WHERE " + keyColumn + " = ?", connection);
                command.Parameters.AddWithValue("@value", value);
                command.Parameters.AddWithValue("@edited", true);
                command.Parameters.AddWithValue("@name", user);
                command.Parameters.AddWithValue("@time", now);
                command.Parameters.AddWithValue("@key", key);
                command.ExecuteNonQuery();
            }
            finally
            {
                connection.Close();
            }
        }

        private void SetCell(int row, int col, object value)
        {
            if (row < 0 || col < 0)
                return;
            DataColumn column = _dataTable.Columns[col];
            _dataTable.Rows[row][col] = column.DataType == typeof(string) ? value.ToString() : value;
        }
    }
}
