using System;
using System.Collections.Generic;
using System.Data;
using OleDb; // stand-in for System.Data.OleDb (Jet), stubs/OleDb
using System.IO;
using log4net;

namespace RalnoTo.Questor.DataAccess
{
    /// <summary>
    /// A class that will update a user's database file with data from a source database.
    /// </summary>
    public abstract class DatabaseUpdater
    {
        
        protected string _sourceDatabase;
        protected string _destDatabase;
        protected OleDbConnection _sourceConnection;
        protected OleDbConnection _destConnection;
        protected string _masterTable;
        protected DatabaseType _databaseType;
        protected List<string> _sourceTableList;
        static readonly ILog _Log = LogManager.GetLogger(typeof(DatabaseUpdater));
        static readonly bool _LoggingEnabledDebug = _Log.IsDebugEnabled;
        private string[] nonUpdatableTables = { DB.OverallTable, DB.OverallCostCentreTable };

        /// <summary>
        /// All properties required to perform an update of a database are populated by this
        /// constructor method.
        /// </summary>
        /// <param name="SourceDatabase">The new (source) database to contain the updated values.</param>
        /// <param name="DestDatabase">The user's (destination) database to be updated.</param>
		/// <param name="Database">The type of source and dest databases.</param>
		/// <param name="MasterTable">The name of the master table of a database e.g. CostData for
		/// a cost database or TechnicalData for a technical database.</param>
        protected DatabaseUpdater(String SourceDatabase, String DestDatabase, DatabaseType Database, String MasterTable)
        {
            if (_LoggingEnabledDebug)
            {
                _Log.Debug(String.Format("Contructing database updater - Src {0}; Dst {1}", SourceDatabase, DestDatabase));
            }

            _masterTable = MasterTable;
            _databaseType = Database;
        
            _sourceDatabase = SourceDatabase;
            _destDatabase = DestDatabase;

            // The source is opened read-only, not exclusive: the dest connection's UPDATE opens it
            // again through its external reference, which an exclusive lock would refuse.
            OleDbConnectionStringBuilder builderSource = JetDbHelper.ConnectionStringReadOnly(SourceDatabase, _databaseType);
            _sourceConnection = new OleDbConnection(builderSource.ConnectionString);

            if (_LoggingEnabledDebug)
            {
                _Log.Debug("Source database connection created");
            }
			
			// The destination is opened read-write, so a read-only attribute on the file is
			// cleared first. Other attribute flags are kept.
			FileAttributes attributes = File.GetAttributes(DestDatabase);
			if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
			{
			    if (_LoggingEnabledDebug)
			    {
			        _Log.Debug(String.Format("Changing destination file attributes from '{0}' to '{1}'", attributes.ToString(),
			                                 (attributes & ~FileAttributes.ReadOnly).ToString()));
			    }

			    attributes = attributes & ~FileAttributes.ReadOnly;
				File.SetAttributes(DestDatabase, attributes);
			}

            OleDbConnectionStringBuilder builderDest = JetDbHelper.ConnectionStringReadWrite(DestDatabase, _databaseType);
            _destConnection = new OleDbConnection(builderDest.ConnectionString);

            if (_LoggingEnabledDebug)
            {
                _Log.Debug("Destination database connection created");
            }
        }

        /// <summary>
        /// Reads a list of table names from the source database that contain possible changes to 
        /// be applied to the destination database's tables.
        /// </summary>
        private void GetSourceTableList()
        {
            // The restriction array limits the list to user tables of type "TABLE", which leaves
            // out system tables and views.
            DataTable tableListTable = _sourceConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new Object[] { null, null, null, "TABLE" });
            _sourceTableList = new List<String>();

            foreach (DataRow tableRow in tableListTable.Rows)
            {
                String tableName = tableRow["TABLE_NAME"].ToString();
                _sourceTableList.Add(tableName);
            }
        }

        /// <summary>
        /// Gets a list of all column names for a table.
        /// </summary>
        /// <param name="tableName">The table to get the columns of</param>
        /// <param name="connection">The OleDb connection to use for reading the table.</param>
        /// <returns>A list of column names in a table</returns>
        private List<String> GetTableColumns(String tableName, OleDbConnection connection)
        {
            // Only field names are needed. FieldCount comes from the result schema, so this also
            // works on an empty table.
            OleDbCommand columnListCommand = new OleDbCommand("SELECT TOP 1 * FROM " + tableName, connection);
            OleDbDataReader reader = columnListCommand.ExecuteReader();
            List<String> columns = new List<String>();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                String colName = reader.GetName(i);
                columns.Add(colName);
            }
            reader.Close();
            return columns;
        }
        
        /// <summary>
        /// Creates a list of all columns in the source database that
        /// have a matching column name in the destination database
        /// </summary>
        /// <param name="TableName">The name of the table to compare</param>
        /// <returns>A list of column names that are present in both tables.</returns>
        private List<String> MatchColumns(String TableName)
        {
            // Returns null when the table does not exist in the source, and UpdateTable then skips
            // it. Column order follows the destination table.
            if (_sourceTableList.Contains(TableName))
            {
                List<String> sourceColumns = GetTableColumns(TableName, _sourceConnection);
                List<String> matchedColumns = new List<String>();
                List<String> destColumns = GetTableColumns(TableName, _destConnection);
                foreach (String col in destColumns)
                {
                    if (sourceColumns.Contains(col))
                    {
                        matchedColumns.Add(col);
                    }
                }
                return matchedColumns;
            }
            return null;   
        }

        /// <summary>
        /// Generates the SQL to perform an update of a destination mdb database, between tables from a source mdb database.
        /// </summary>
        /// <param name="TableName">The name of the table to update.</param>
        /// <param name="KeyColumn">The key column to join the source and destination tables on.</param>
        /// <param name="Columns">The list of columns to be updated.</param>
        /// <returns></returns>
        private String GenerateUpdateSQL(String TableName, String KeyColumn, List<String> Columns)
        {
            String accessCode = DACodes.Get(_databaseType);
            // The "B" alias tells the source copy apart from the destination table of the same
            // name within a single statement.
            String tempTableName = TableName + "B";
            // Jet external-database syntax that reads the source file through the dest connection.
            // The password comes from the dest type, so the source must use the same password as
            // its type.
            String sql = "UPDATE DISTINCTROW " + TableName + ", [MS Access;database=" + _sourceDatabase + "; PWD=" + accessCode + "]." + TableName + " AS " + tempTableName + " SET ";
            for (int i = 0; i < Columns.Count; i++)
            {
                String columnName = Columns[i];
                String updatePart = TableName + "." + columnName + " = " + tempTableName + "." + columnName;
                if (i < (Columns.Count - 1))
                {
                    updatePart += ", ";
                }
                else
                {
                    updatePart += " ";
                }
                sql += updatePart;
            }
            // Rows are joined on the key column. Only rows flagged UserEdited in the source are
            // copied.
            sql += "WHERE " + TableName + "." + KeyColumn + "=" + tempTableName + "." + KeyColumn + " AND " + tempTableName + "." + DB.ColumnUserEdited + "=TRUE";
            return sql;
        }

        /// <summary>
        /// Gets a list of tables to update
        /// </summary>
        /// <returns>A datatable containing a list of distinct table names for tables to update</returns>
        private DataTable GetTablesToUpdate()
        {
            // DISTINCT ensures each table named in the master table's pointer column is updated
            // only once.
            OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT DISTINCT " + DB.ColumnPointer + " FROM " + _masterTable + " WHERE " + DB.ColumnPointer + " IS NOT NULL", _destConnection);
            DataTable data = new DataTable();
            adapter.Fill(data);
            return data;
        }

        /// <summary>
        /// The master table keys on DataID, and that comparison is exact. The generator and
        /// mech-drive tables (both onshore and offshore variants) match case-insensitively and have
        /// their own keys. Every other table keys on LookUpRowID.
        /// </summary>
        private String GetKeyColumn(String tableName)
        {
            if (tableName == _masterTable)
            {
                return DB.ColumnDataID;
            }
            else if (String.Equals(tableName, "tblGenerator", StringComparison.InvariantCultureIgnoreCase) || String.Equals(tableName, "tblOnGenerator", StringComparison.InvariantCultureIgnoreCase))
            {
                return "GenSetId";
            }
            else if (String.Equals(tableName, "tblMechDrive", StringComparison.InvariantCultureIgnoreCase) || String.Equals(tableName, "tblOnMechDrive", StringComparison.InvariantCultureIgnoreCase))
            {
                return "TurbineId";
            }
            else      
            {
                return DB.ColumnLookupRowID;
            }
        }

        /// <summary>
        /// Updates a single table in the destination database.
        /// </summary>
        /// <param name="TableName">The name of the table to update.</param>
        private void UpdateTable(String TableName)
        {

            List<String> columns = MatchColumns(TableName);
            if (columns == null)
            {
                return;
            }
            String keyColumn =  GetKeyColumn(TableName);
            // An empty name never equals the master table name, so this always yields LookUpRowID.
            String keyColumnMaster =  GetKeyColumn("");
            

            // Normalize the key column casing to what the table expects
            // In some tables the underlying Access database has mixed
            // cases for the same column name, this can cause probelms
            // when building the update sql.
            String normKeyColumn = String.Empty;
            // Matches case-insensitively, and the last match wins. If nothing matches,
            // normKeyColumn stays empty and the Remove below does nothing.
            foreach (string column in columns)
            {
                if (column.ToUpper() == keyColumn.ToUpper())
                {
                    normKeyColumn = column;
                }
            }
            // The join key is taken out of the SET list so it is never assigned.
            columns.Remove(normKeyColumn);

            // LookUpRowID is also kept out of the SET list, including for the master table.
            if (columns.Contains(keyColumnMaster))
            {
                columns.Remove(keyColumnMaster);
            }
            
            if (columns != null)
            {
                String updateSQL = GenerateUpdateSQL(TableName, keyColumn, columns);
                OleDbCommand updateCommand = new OleDbCommand(updateSQL, _destConnection);
                updateCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Performs an update of only user modified values in a user's database file.  The tables to have
        /// the updated values written to, must have had both their name and change date stored in their 
        /// corrosponding master table record.  For technical databases this is the TechnicalData table and for
        /// cost databases the CostData table.
        /// </summary>
        public void Update()
        {
            if (_LoggingEnabledDebug)
            {
                _Log.Debug("Database update started");
            }

            // Both connections must be open before the schema read and the updates that follow.
            _sourceConnection.Open();
            if (_LoggingEnabledDebug)
            {
                _Log.Debug("Source database opened");
            }

            _destConnection.Open();
            if (_LoggingEnabledDebug)
            {
                _Log.Debug("Destination database opened");
            }

            GetSourceTableList();

            // The master table is updated first, and the table list is then read from the
            // destination's master table.
            UpdateTable(_masterTable);
            if (_LoggingEnabledDebug)
            {
                _Log.Debug("Master table updated");
            }

            DataTable tables = GetTablesToUpdate();
            foreach (DataRow tableRow in tables.Rows)
            {
                String tableName = tableRow[DB.ColumnPointer].ToString();
                // The master table was already done, and the Overall tables are never overwritten
                // from the source.
                if (tableName != _masterTable && Array.IndexOf(nonUpdatableTables, tableName) == -1)
                {
                    UpdateTable(tableName);
                }
            }

            if (_LoggingEnabledDebug)
            {
                _Log.Debug("All tables updated");
            }

            _sourceConnection.Close();
            if (_LoggingEnabledDebug)
            {
                _Log.Debug("Source database closed");
            }

            _destConnection.Close();
            if (_LoggingEnabledDebug)
            {
                _Log.Debug("Destination database closed");
            }

            _sourceConnection.Dispose();
            if (_LoggingEnabledDebug)
            {
                _Log.Debug("Source database disposed");
            }

            _destConnection.Dispose();
            if (_LoggingEnabledDebug)
            {
                _Log.Debug("Destination database disposed");
            }
        }
    }


	/// <summary>
	/// Inherits from DatabaseUpdater, class used to update offshore cost databases
	/// </summary>
	public class OffshoreCostDatabaseUpdater : DatabaseUpdater
	{
		public OffshoreCostDatabaseUpdater(string sourceDatabase, string destDatabase)
			: base(sourceDatabase, destDatabase, DatabaseType.COST_OFFSHORE, DB.CostTable)
		{
		}
	}

	/// <summary>
	/// Inherits from DatabaseUpdater, class used to update onshore cost databases
	/// </summary>
	public class OnshoreCostDatabaseUpdater : DatabaseUpdater
	{
		public OnshoreCostDatabaseUpdater(string sourceDatabase, string destDatabase)
			: base(sourceDatabase, destDatabase, DatabaseType.COST_ONSHORE, DB.CostTable)
		{
		}
	}

	/// <summary>
	/// Inherits from DatabaseUpdater, class used to update offshore technical databases
	/// </summary>
	public class OffshoreTechnicalDatabaseUpdater : DatabaseUpdater
	{
		public OffshoreTechnicalDatabaseUpdater(string sourceDatabase, string destDatabase)
			: base(sourceDatabase, destDatabase, DatabaseType.TECHNICAL_OFFSHORE, DB.TechnicalTable)
		{
		}
	}

	/// <summary>
	/// Inherits from DatabaseUpdater, class used to update onshore technical databases
	/// </summary>
	public class OnshoreTechnicalDatabaseUpdater : DatabaseUpdater
	{
		public OnshoreTechnicalDatabaseUpdater(string sourceDatabase, string destDatabase)
			: base(sourceDatabase, destDatabase, DatabaseType.TECHNICAL_ONSHORE, DB.TechnicalTable)
		{
		}

	}

}
