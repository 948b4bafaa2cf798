/*
 * Opens Jet database files through OLE DB, copies every user table of a file into memory, and
 * keeps one reader per database kind in static slots. JetDbHelper builds the connection strings:
 * each starts from a fresh builder holding the provider, the file path and a password looked up by
 * database type, and some variants then add a Mode value. The JetDBReader constructor loads all
 * tables over one connection, closes it, and builds a sorted main view over the table that belongs
 * to the database type. For technical and cost files it also calls TechnicalDb.GetInfo or
 * ContractingStrategy.GetInfo, which open their own connections. Callers create readers with the
 * Set methods and read them back through the static properties.
 */
using System;
using System.Data;
using OleDb; // stand-in for System.Data.OleDb (Jet), stubs/OleDb
using System.Diagnostics;
using RalnoTo.Questor.DataAccess.Exceptions;
using System.IO;

using log4net;

namespace RalnoTo.Questor.DataAccess
{
	/// <summary>
	/// Every public method here starts from a new builder made by ConnectionStringBase, so a caller
	/// can change the result without affecting other connection strings; the variants differ only
	/// in the Mode key.
	/// </summary>
	internal static class JetDbHelper
	{
		// http://msdn.microsoft.com/en-us/library/e3ttb748(v=vs.71).aspx
		[System.Flags]
		private enum JetDatabaseAccess
		{
			/// <summary>
			/// ReadOnly is 1, ReadWrite is 3 (the read bit plus the write bit) and Exclusive is 12
			/// (two share bits), so ReadOnly | Exclusive gives Mode 13.
			/// </summary>
			ReadOnly = 0x00000001,
			ReadWrite = 0x00000002 | 0x00000001,
			Exclusive = 0x00000004 | 0x00000008
		}

		/// <summary>
		/// The password value is looked up from DACodes by databaseType alone; databaseFileName
		/// only fills Data Source.
		/// </summary>
		private static OleDbConnectionStringBuilder ConnectionStringBase(string databaseFileName, DatabaseType databaseType)
		{
			// Keys and properties of IDataInitialize's property set as taken from 
			// URL:http://msdn.microsoft.com/en-us/library/windows/desktop/ee239004(v=vs.85).aspx
			// as well as:
			// URL:http://msdn.microsoft.com/en-us/library/windows/desktop/ms723996(v=vs.85).aspx

            // Encapsulate the common aspects of MSAccess connection strings.

			string nonNullDatabasePassword = DACodes.Get( databaseType);

			// The collection initializer calls Add once for each key/value pair.
			OleDbConnectionStringBuilder connectionStringBase = new OleDbConnectionStringBuilder
			{
				{"Provider", "Microsoft.Jet.OLEDB.4.0"},	// Specifies which provider (defaults to Microsoft Jet) 
                {"OLE DB Services", -4 },					// What OLE DB services are used ( -4 causes OLEDB to avoid implicit UDL files)
				{"Data Source", databaseFileName},			// Access filename
				{"Jet OLEDB:Database Password", nonNullDatabasePassword}, // Database password
			};

			return connectionStringBase;
		}

		/// <summary>
		/// Changes the builder passed in and returns that same instance, so the call can wrap
		/// ConnectionStringBase directly.
		/// </summary>
		private static OleDbConnectionStringBuilder ConnectionModeAdd( OleDbConnectionStringBuilder dbConnectionStringBuilder, JetDatabaseAccess databaseAccessMode)
		{
			// The enum is stored as its integer, for example 3 for ReadWrite.
			dbConnectionStringBuilder.Add("Mode", (int)databaseAccessMode );
			return dbConnectionStringBuilder;
		}

		public static OleDbConnectionStringBuilder ConnectionStringReadWrite(string databaseFileName, DatabaseType databaseType)
		{
			return ConnectionModeAdd( ConnectionStringBase(databaseFileName, databaseType), JetDatabaseAccess.ReadWrite);
		}

		public static OleDbConnectionStringBuilder ConnectionStringReadOnly(string databaseFileName, DatabaseType databaseType)
		{
			return ConnectionModeAdd( ConnectionStringBase(databaseFileName, databaseType), JetDatabaseAccess.ReadOnly);
		}
		public static OleDbConnectionStringBuilder ConnectionStringReadOnlyExclusive(string databaseFileName, DatabaseType databaseType)
		{
			return ConnectionModeAdd( ConnectionStringBase(databaseFileName, databaseType), JetDatabaseAccess.ReadOnly | JetDatabaseAccess.Exclusive );
		}

		/// <summary>
		/// No Mode key is added, so the provider's default access mode applies; the JetDBReader
		/// constructor and TechnicalDb.GetInfo both use this form.
		/// </summary>
		public static OleDbConnectionStringBuilder ConnectionStringNoMode(string databaseFileName, DatabaseType databaseType)
		{
			return ConnectionStringBase(databaseFileName, databaseType);
		}

	}

    /// <summary>
    /// Concrete SIL access for MSAccess SIL databases.
    /// Requires folder Microsoft.NET/Framework/FrameworkDir + FrameworkVersion/AddIns/System.Data.OleDb",
    /// </summary>
    public partial class JetDBReader : DBReader
    {
        /// <summary>
        /// Process-wide slots, one per database kind, replaced by each Set call or property setter
        /// and read by every caller of the static properties.
        /// </summary>
        private static JetDBReader offshoreCostReader = null;
        private static JetDBReader offshoreTechReader = null;
        private static JetDBReader onshoreCostReader = null;
        private static JetDBReader onshoreTechReader = null;
		private static JetDBReader projDefReader = null;
		private static JetDBReader globTechReader = null;

		/// <summary>
		/// Each Set method builds a new reader, which loads the whole file, and then stores it; if
		/// the constructor throws, the assignment is never reached and the slot keeps its previous
		/// reader.
		/// </summary>
		public static JetDBReader SetJetProjDefDBReader(string dbName)
		{
			projDefReader = new JetDBReader(dbName, DatabaseType.PROJECTDEFAULT);
			return projDefReader;
		}

		public static JetDBReader SetJetOffshoreCostDBReader(string dbName)
	    {
		    offshoreCostReader = new JetDBReader(dbName, DatabaseType.COST_OFFSHORE);
		    return offshoreCostReader;
	    }
		public static JetDBReader SetJetOffshoreTechnicalDBReader(string dbName)
	    {
		    offshoreTechReader = new JetDBReader(dbName, DatabaseType.TECHNICAL_OFFSHORE);
		    return offshoreTechReader;
	    }
		public static JetDBReader SetJetOnshoreCostDBReader(string dbName)
		{
		    onshoreCostReader = new JetDBReader(dbName, DatabaseType.COST_ONSHORE);
		    return onshoreCostReader;
	    }
      	public static JetDBReader SetJetOnshoreTechnicalDBReader( string dbName)
      	{
      		onshoreTechReader = new JetDBReader(dbName, DatabaseType.TECHNICAL_ONSHORE);
      		return onshoreTechReader;
      	}
      	
      	public static JetDBReader SetJetGlobalTechnicalDBReader( string dbName)
      	{
      		globTechReader = new JetDBReader(dbName, DatabaseType.TECHGLOBAL );
      		return globTechReader;
      	}
      	
        public JetDBReader( string dbName, DatabaseType type)
        {
        	Path = dbName;

            // FileInfo resolves a relative dbName against the current directory, which is written
            // to the trace output here.
            Trace.WriteLine(Directory.GetCurrentDirectory());

            // The check fails before any connection is attempted, so a missing file surfaces as
            // FileNotFoundException, not as an OLE DB error.
            if (!new FileInfo(dbName).Exists)
            {
                throw new FileNotFoundException("Cannot find database file", dbName);
            }

        	OleDbConnectionStringBuilder connectionStringBuilder = JetDbHelper.ConnectionStringNoMode( dbName, type);

            OleDbConnection dbConnection = new OleDbConnection(connectionStringBuilder.ConnectionString);

            try
            {
                dbConnection.Open();

                // Fill the DataSet.
                OleDbDataAdapter dbCommand;
                Name = dbName;

                // Initialize Attributes
                QuestorDatabaseType = type;

                // The four restrictions are catalog, schema, table name and table type; only the
                // type is set, so views and system tables are left out.
                object[] dbInfoRestrictions = new object[] { null, null, null, "TABLE" };

                String sql;

                DataRowCollection tableData = dbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, dbInfoRestrictions).Rows;
                foreach( DataRow drow in tableData)
                {
	                // Closing brackets in the name are doubled for the bracketed identifier, for
	                // example a table named a]b is queried as [a]]b].
	                string tableName = drow["TABLE_NAME"].ToString();

					// Select the whole table.
					sql = "SELECT * FROM [" + tableName.Replace("]", "]]") + "]";

                    DataTable dTable;

	                dbCommand = new OleDbDataAdapter(sql, dbConnection);
	                dTable = new DataTable(tableName);

	                // The connection is already open, so Fill leaves it open for the next table.
	                dbCommand.Fill(dTable);

					// The table name is the key, so the main views below find their data only if
					// the file holds a table named DB.TechnicalTable, DB.CostTable or
					// DB.ProjectDefaultsTable, as the type requires.
					qDataSets.Add(tableName, dTable);

                } // for each drow - table

	    		// Create the main view over the table that holds the data of this database type.

                switch (type)
                {
                    // Every case builds an unfiltered view of current rows sorted by
                    // DB.ColumnDataID; a type with no case leaves mainCostView unchanged, and
                    // TECHGLOBAL and PROJECTDEFAULT fetch no extra file information.
                    case DatabaseType.TECHNICAL_OFFSHORE:                        
                        // Set data view for each table in the database.
                        mainCostView = new DataView(qDataSets[DB.TechnicalTable], "", DB.ColumnDataID, DataViewRowState.CurrentRows);
                        // true marks the offshore file; GetInfo opens a second connection to the
                        // same file while this one is still open.
                        _TechInfo = TechnicalDb.GetInfo( dbName, true );
                        break;
                    case DatabaseType.TECHNICAL_ONSHORE:
                        // Set data view for each table in the database.
                        mainCostView = new DataView(qDataSets[DB.TechnicalTable], "", DB.ColumnDataID, DataViewRowState.CurrentRows);
                        _TechInfo = TechnicalDb.GetInfo( dbName, false );
                        break;

                    case DatabaseType.TECHGLOBAL:                        
                        // Set data view for each table in the database.
                        mainCostView = new DataView(qDataSets[DB.TechnicalTable], "", DB.ColumnDataID, DataViewRowState.CurrentRows);
                        break;

                    case DatabaseType.COST_OFFSHORE:
                        // Set data view for each table in the database.
                        mainCostView = new DataView(qDataSets[DB.CostTable], "", DB.ColumnDataID, DataViewRowState.CurrentRows);
                        _CSInfo = ContractingStrategy.GetInfo( dbName, true );
                        break;
                    case DatabaseType.COST_ONSHORE:
                        // Set data view for each table in the database.
                        mainCostView = new DataView(qDataSets[DB.CostTable], "", DB.ColumnDataID, DataViewRowState.CurrentRows);
                        _CSInfo = ContractingStrategy.GetInfo( dbName, false );
                        break;
					case DatabaseType.PROJECTDEFAULT:
						// Old project default format.
                        mainCostView = new DataView(qDataSets[DB.ProjectDefaultsTable], "", DB.ColumnDataID, DataViewRowState.CurrentRows);

						break;
                } //-- switch type				
            }
            finally
            {
                // Runs even when a table load or view lookup throws, so the file is never left
                // open by this method; tables loaded before a failure stay in qDataSets.
                dbConnection.Close();
            }


        } //--- ctor


        /// <summary>
        /// Cost reads and writes the offshore cost slot; the setter accepts any reader, including
        /// null.
        /// </summary>
        public static JetDBReader Cost {
            get{ return offshoreCostReader; }
            set{ offshoreCostReader=value; }
        }
	    public static bool CostIsSet
	    {
		    get{return offshoreCostReader != null; }
	    }

        public static JetDBReader CostOnshore
        {
            get { return onshoreCostReader; }
            set { onshoreCostReader = value; }
        }
        public static bool CostOnshoreIsSet
        {
            get { return onshoreCostReader != null; }
        }

      	public static JetDBReader Technical
      	{
      		get{ return offshoreTechReader; }
      		set{ offshoreTechReader=value; }
      	}
        public static JetDBReader TechnicalOnshore
        {
            get { return onshoreTechReader; }
            set { onshoreTechReader = value; }
        }
		public static bool TechnicalIsSet
	    {
		    get{return offshoreTechReader != null; }
	    }
        public static bool TechnicalOnshoreIsSet
        {
            get { return onshoreTechReader != null; }
        }

       	public static JetDBReader TechnicalGlobal
       	{
      		get{ return globTechReader; }
      		set{ globTechReader=value; }
      	}

		public static JetDBReader ProjectDefaults
		{
			get{ return projDefReader; } 
			set{ projDefReader=value; }
		}

		/// <summary>
		/// Set only in the constructor, to the file name it was given.
		/// </summary>
		public string Path
		{
			get;
		}

        /// <summary>
        /// Clears the four cost and technical slots; ProjectDefaults and TechnicalGlobal keep their
        /// readers.
        /// </summary>
        public static void ResetDatabases()
        {
            offshoreTechReader = null;
            offshoreCostReader = null;
            onshoreTechReader = null;
            onshoreCostReader = null;
        }
    }


	/// <summary>
	/// Reads file information from the overall table of a technical database into a
	/// TechnicalDbInfo.
	/// </summary>
	public static class TechnicalDb
	{
		public static TechnicalDbInfo GetInfo(string TechnicalDatabaseFileName, bool IsOffshore)
		{
			// IsOffshore only chooses the DatabaseType passed to the connection-string builder,
			// and so which password value is used.
			OleDbConnection technicalDatabaseConnection = new OleDbConnection(GetTechnicalDatabaseNoModeConnectionString(TechnicalDatabaseFileName, IsOffshore).ConnectionString);
			TechnicalDbInfo TI = new TechnicalDbInfo();
			try
			{
				technicalDatabaseConnection.Open();

				// Execute the SQL string
				OleDbCommand TechInfoCommand =
					new OleDbCommand("SELECT "
					+ DB.ColumnContractingStrategyName + ", "
					+ DB.ColumnCreatedTime + ", "
					+ DB.ColumnCreatedBy + ", "
					+ DB.ColumnLastModified + ", "
					+ DB.ColumnLastModifiedBy + ", "
					+ DB.ColumnGUID + ", "
					+ DB.ColumnVersionMajor + ", "
					+ DB.ColumnVersionMinor + ", "
					+ DB.ColumnVersionRevision + ", "
					+ DB.ColumnIsTemplate + " "
					+ "FROM " + DB.OverallTable, technicalDatabaseConnection);

				OleDbDataReader MyDataReader = TechInfoCommand.ExecuteReader();
				// Only the first row is read; the result of Read is not checked.
				MyDataReader.Read();

				// A null name becomes an empty string, as do the other null text columns below.
				TI.Name = MyDataReader[DB.ColumnContractingStrategyName] == DBNull.Value ? ""
								: MyDataReader[DB.ColumnContractingStrategyName].ToString();
				// Keeps the bare file name, for example C:\data\tech.mdb gives tech.
				string filename = Path.GetFileNameWithoutExtension(TechnicalDatabaseFileName);
                TI.FileName = (filename);
				// A null date is replaced by the current time at the moment of reading, here and
				// for LastModified.
				TI.Created = MyDataReader[DB.ColumnCreatedTime] == DBNull.Value ? DateTime.Now
								: (DateTime)MyDataReader[DB.ColumnCreatedTime];
				TI.CreatedBy = MyDataReader[DB.ColumnCreatedBy] == DBNull.Value ? ""
								: MyDataReader[DB.ColumnCreatedBy].ToString();
				TI.LastModified = MyDataReader[DB.ColumnLastModified] == DBNull.Value ? DateTime.Now
								: (DateTime)MyDataReader[DB.ColumnLastModified];
				TI.LastModifiedBy = MyDataReader[DB.ColumnLastModifiedBy] == DBNull.Value ? ""
								: MyDataReader[DB.ColumnLastModifiedBy].ToString();
				// The value is looked up by DB.ColumnGUIDNoBrackets, not by the DB.ColumnGUID name
				// used in the SELECT list.
				TI.GUID = MyDataReader[DB.ColumnGUIDNoBrackets] == DBNull.Value ? ""
								: MyDataReader[DB.ColumnGUIDNoBrackets].ToString();
				if (MyDataReader[DB.ColumnVersionMajor] == DBNull.Value)
				{
					TI.VersionMajor = 0;
				}
				else
				{
					// The unboxing cast works only if the column holds an Int16; any other integer
					// type throws InvalidCastException, as it does for the minor and revision
					// numbers.
					TI.VersionMajor = (short)MyDataReader[DB.ColumnVersionMajor];
				}

				if (MyDataReader[DB.ColumnVersionMinor] == DBNull.Value)
				{
					TI.VersionMinor = 0;
				}
				else
				{
					TI.VersionMinor = (short)MyDataReader[DB.ColumnVersionMinor];
				}

				if (MyDataReader[DB.ColumnVersionRevision] == DBNull.Value)
				{
					TI.VersionRevision = 0;
				}
				else
				{
					TI.VersionRevision = (short)MyDataReader[DB.ColumnVersionRevision];
				}               
				// The null test short-circuits, so DBNull is never cast to bool and a null flag
				// reads as false.
				TI.IsTemplate = MyDataReader[DB.ColumnIsTemplate] != DBNull.Value && ((bool)MyDataReader[DB.ColumnIsTemplate]);

				// Closes the reader before the finally block closes the connection.
				MyDataReader.Close();	
			}
			finally
			{
				technicalDatabaseConnection.Close();
			}
			return TI;
		}

		private static OleDbConnectionStringBuilder GetTechnicalDatabaseNoModeConnectionString(string FileName, bool IsOffshore)
		{
			DatabaseType type = (TechnicalDatabaseType( IsOffshore));
			return JetDbHelper.ConnectionStringNoMode(FileName, type);
		}

		/// <summary>
		/// Maps the flag to TECHNICAL_OFFSHORE when true and to TECHNICAL_ONSHORE when false.
		/// </summary>
		private static DatabaseType TechnicalDatabaseType( bool IsOffshore)
		{
			DatabaseType type;
			if( IsOffshore)	type = DatabaseType.TECHNICAL_OFFSHORE;
			else type = DatabaseType.TECHNICAL_ONSHORE;
			return type;
		}
  	}// -- TechnicalDB_
}
