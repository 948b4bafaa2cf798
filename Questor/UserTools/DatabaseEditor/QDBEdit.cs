/*
 * Opens password-protected Access databases through the Jet OLE DB provider and runs queries and
 * commands against them, plus a Modification record that sorts by a composite text key. Every
 * connection goes through VerifyConnection, which tries a list of candidate passwords in order
 * until one opens the file. The password that worked is kept in shared static state and tried
 * first on later calls that bring no suggestion. The query helpers either open and close their own
 * connection from a file name, or use a connection the caller owns.
 */
using System;
using System.Data;
using OleDb; // stand-in for System.Data.OleDb (Jet), stubs/OleDb
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Globalization;

namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
    /// <summary>
    /// One edit record, comparable by UniqueKey so lists of edits sort by that key.
    /// </summary>
    public class Modification : IComparable
    {
		private string _UniqueKey=string.Empty;				
		public string UniqueKey
		{
			get {return _UniqueKey;}
			set {_UniqueKey = value;}
		}
        private string _LastEdited = string.Empty;
        public string LastEdited
        {
            get { return _LastEdited; }
            set { _LastEdited = value; }
        }
        private string _LastEditedBy = string.Empty;
        public string LastEditedBy
        {
            get { return _LastEditedBy; }
            set { _LastEditedBy = value; }
        }
        private string _ItemType = string.Empty;
        public string ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }
        private string _ComponentType = string.Empty;
        public string ComponentType
        {
            get { return _ComponentType; }
            set { _ComponentType = value; }
        }
		private string _TableDescription=string.Empty;				
		public string TableDescription
		{
			get {return _TableDescription;}
			set {_TableDescription = value;}
		}
        private string _Name = string.Empty;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Currency = string.Empty;
        public string Currency
        {
            get { return _Currency; }
            set { _Currency = value; }
        }
        private string _Unit = string.Empty;
        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }
        private string _Data = string.Empty;
        public string Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        private QDBDataType _Type = QDBDataType.String;
        public QDBDataType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private string _Notes = string.Empty;
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }
        #region Construction/Destruction
        /// <summary>
        /// Currency, notes and type are not part of the key, so two edits differing only in those
        /// compare as equal.
        /// </summary>
        public Modification(DateTime lastEdited, string lastEditedBy, string itemType, string componentType, string tableDescription, string name, string currency, string unit, string data, QDBDataType type, string notes)
        {
            		
			// The timestamp uses an invariant, fixed-width year-month-day hour-minute-second
			// format and leads the key, so ordinal-style sorting groups by edit time first, then
			// editor, item type and so on. Data comes before unit here, unlike the parameter
			// order.
			_UniqueKey = lastEdited.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + ";" + lastEditedBy + ";" + itemType + ";" + componentType + ";" + tableDescription + ";" + name + ";" + data + ";" + unit + ";";
			// Unlike the key, this uses the current culture's default format, so its text can
			// differ between machines.
			_LastEdited = lastEdited.ToString();
            _LastEditedBy = lastEditedBy;
            _ItemType = itemType;
            _ComponentType = componentType;
            _TableDescription = tableDescription;
            _Name = name;
            _Currency = currency;
            _Unit = unit;
            _Data = data;
            _Type = type;
            _Notes = notes;
        }
		#endregion
		
		#region IComparable Implementation
		/* classe estesa per implementare l'interfaccia IComparable del framework */
		public int CompareTo(object modification)
		{
			// A non-Modification argument throws InvalidCastException, and null throws when its
			// UniqueKey is read.
			Modification modif = (Modification)modification;			
			return this.UniqueKey.CompareTo(modif.UniqueKey);
		}
		#endregion
	}

    public static class QDBConnection
    {
        /// <summary>
        /// Shared by all calls in the process; updated on every successful open.
        /// </summary>
        private static string _lastSuccessfulPassword = "";
        private const string FinalPassword = "FinalPasswordToTry";
        internal static OleDbConnection GetConnection(string DatabaseName)
        {
            // Passing an empty suggestion lets VerifyConnection move the last successful password
            // to the front of the try list.
            string password = "";
            return GetConnection(DatabaseName, password);
        }
        private static OleDbConnection GetConnection(string DatabaseName, string SuggestedPassword)
        {
            // The password clause is not added here; VerifyConnection appends one per attempt.
            string connectionString = "provider=Microsoft.JET.OLEDB.4.0;" + "OLE DB Services=-4;" + "data source = " + DatabaseName + ";";
            OleDbConnection Con = new OleDbConnection(connectionString);
            Con = VerifyConnection(connectionString, DatabaseName, SuggestedPassword, Con);
            return Con;
        }
        /// <summary>
        /// Picks the starting password from location and type; procurement strategy, cost and project
        /// databases (all cost files) share one code. An unknown enum value throws before any connection attempt.
        /// </summary>
        internal static OleDbConnection GetConnection(string DatabaseName, QDBType DatabaseType, QDBLocation DatabaseLocation)
        {
            string suggestedpassword;
            switch (DatabaseLocation)
            {
                case QDBLocation.Onshore:
                    switch (DatabaseType)
                    {
                        case QDBType.TechnicalDatabase:
                            suggestedpassword = DataAccess.DACodes.TechnicalOn; 
                            break;
                        case QDBType.ContractingStrategy:
                        case QDBType.CostDatabase:
                        case QDBType.ProjectDatabase:
                            suggestedpassword = DataAccess.DACodes.CostOn;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("Database type", DatabaseType, "Unknown database type.");
                    }
                    break;
                case QDBLocation.Offshore:
                    switch (DatabaseType)
                    {
                        case QDBType.TechnicalDatabase:
                            suggestedpassword = DataAccess.DACodes.Technical;
                            break;
                        case QDBType.ContractingStrategy:
                        case QDBType.CostDatabase:
                        case QDBType.ProjectDatabase:
                            suggestedpassword = DataAccess.DACodes.Cost;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("Database type", DatabaseType, "Unknown database type.");
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Database location", DatabaseLocation, "Unknown database location");
            }
            // The chosen code becomes the first password tried, and since it is usually non-empty
            // the last-successful reordering does not apply.
            return (GetConnection(DatabaseName, suggestedpassword));
        }


        private static OleDbConnection VerifyConnection(string connectionString, string DatabaseName, string SuggestedPassword, OleDbConnection Con)
        {
            // Try order: suggestion, last success, the four fixed codes, empty, then the sentinel
            // that ends the search.
            List<string> passwords = new List<string> { SuggestedPassword, _lastSuccessfulPassword, DataAccess.DACodes.Cost, DataAccess.DACodes.CostOn, DataAccess.DACodes.Technical, DataAccess.DACodes.TechnicalOn, String.Empty, FinalPassword };
            // Only when the caller gave no suggestion is the remembered password promoted. For
            // example, with suggestion "" and last success "x", the list becomes x, "", the four
            // codes, "", sentinel.
            if ((_lastSuccessfulPassword != "") && (SuggestedPassword == ""))
            {
                passwords.Remove(_lastSuccessfulPassword);
                passwords.Insert(0, _lastSuccessfulPassword);
            }
            // Keeps the first occurrence of each value, so in the example above the second empty
            // entry is dropped and the order is otherwise unchanged.
            List<string> distinctpasswords = new List<string>();
            foreach (string password in passwords)
            {
                if (!distinctpasswords.Contains(password))
                {
                    distinctpasswords.Add(password);
                }
            }

            foreach (string password in distinctpasswords)
            {
                // The password is inserted as is into the connection string.
                string connectionstring2 = connectionString + "Jet OLEDB:Database Password = " + password + ";";
                try
                {
                    Con = new OleDbConnection(connectionstring2);
                    Con.Open();
                    // Recorded only after Open succeeds, so a failed attempt never changes the
                    // remembered password.
                    _lastSuccessfulPassword = password;
                    break;
                }

                catch (OleDbException e)
                {
                    // Only this specific error code moves on to the next candidate. Any other OLE
                    // DB error stops the search at once, and non-OLE DB exceptions from Open are
                    // not caught at all.
                    if (e.ErrorCode != -2147217843)
                    {
                        throw new QDBConnectionException(e.Message, e);
                    }
                    // The sentinel is compared by value, so reaching it turns the password error
                    // into a QDBConnectionException rather than ending the loop with an unopened
                    // connection.
                    if (password == FinalPassword)
                    {
                        throw new QDBConnectionException(e.Message, e);
                    }
                }
            }
            // The connection returned here is the one that opened, still open; the caller must
            // close it.
            return Con;
        }

        /// <summary>
        /// Reads the IsTemplate flag from the first row of the Overall table.
        /// </summary>
        public static bool DBIsTemplate(string DatabaseName)
        {
            OleDbConnection Con = GetConnection(DatabaseName);
            string queryText = "SELECT IsTemplate FROM Overall";
            OleDbDataAdapter Adapt = new OleDbDataAdapter(queryText, Con);
            DataTable dt = new DataTable();
            Adapt.Fill(dt);
            // Closed before the row check, so the corrupt-database exception leaves no connection
            // open.
            Con.Close();
            // No row means the file lacks its required Overall record. A DBNull flag would fail
            // the bool cast instead.
            if (dt.Rows.Count == 0)
                throw new ApplicationException("The database '" + DatabaseName + "' is corrupt.");
            else
                return (bool)dt.Rows[0]["IsTemplate"];
        }

        /// <summary>
        /// Opens and closes its own connection, so each call pays the full password search unless
        /// the remembered password succeeds first.
        /// </summary>
        public static DataTable QueryDatabase(string DatabaseName, string queryText)
        {

            OleDbConnection Con = GetConnection(DatabaseName);

            OleDbDataAdapter Adapt = new OleDbDataAdapter(queryText, Con);
            DataTable dt = new DataTable();
            Adapt.Fill(dt);
            Con.Close();

            return dt;



        }
        /// <summary>
        /// The caller owns the connection. On any exception the message goes to the console and the
        /// table is returned with whatever rows were filled before the failure.
        /// </summary>
        public static DataTable QueryDatabase(OleDbConnection con, string queryText)
        {

            OleDbDataAdapter Adapt = new OleDbDataAdapter(queryText, con);
            DataTable dt = null;
            try
            {
                dt = new DataTable();
                Adapt.Fill(dt);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return dt;



        }


        /// <summary>
        /// Returns the affected-row count, or 0 on any exception, so a result of 0 cannot tell a
        /// failure from a statement that matched nothing. The connection is closed on both paths.
        /// </summary>
        public static int ExecuteQuery(string DatabaseName, string queryText)
        {
            OleDbConnection Con = GetConnection(DatabaseName);

            OleDbCommand cmQuery = new OleDbCommand(queryText, Con);
            int affectedRows;
            try
            {
                affectedRows = cmQuery.ExecuteNonQuery();

            }
            catch (Exception)
            {
                Con.Close();
                return 0;
            }
            Con.Close();
            return affectedRows;
        }
        /// <summary>
        /// ExecuteNonQuery needs the caller's connection to be open already; otherwise the
        /// resulting exception is caught and 0 is returned.
        /// </summary>
        public static int ExecuteQuery(OleDbConnection con, string queryText)
        {
            OleDbCommand cmQuery = new OleDbCommand(queryText, con);
            int affectedRows;
            try
            {
                affectedRows = cmQuery.ExecuteNonQuery();

            }
            catch (Exception)
            {
                return 0;
            }
            return affectedRows;
        }

        internal static void AddIDColumns(string databaseName)
        {

        }
    }
}
