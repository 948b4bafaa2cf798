using System;
using OleDb; // stand-in for System.Data.OleDb (Jet), stubs/OleDb
using System.Globalization;
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.DataAccess
{
    /// <summary>
    /// Contains information about a database file.
    /// </summary>
    public struct DatabaseInfo
    {
        /// <summary>
        /// Version number of major architecture.
        /// </summary>
        public int Major;

        /// <summary>
        /// Version number of minor architecture level.
        /// </summary>
        public int Minor;

        /// <summary>
        /// Name of the project.
        /// </summary>
        public string Name;

        /// <summary>
        /// Get the Major and Minor version numbers.
        /// </summary>
        /// <returns></returns>
        public string VersionText
        {
            get { return Major.ToString() + "." + Minor.ToString(); }
        }

        /// <summary>
        /// Convert the Major and Minor version numbers to a number.
        /// </summary>
        public double VersionDouble
        {
            // For example, Major 8 and Minor 5 give "8.5", which becomes 8.5. The invariant
            // culture makes '.' parse as the decimal point.
            get { return Convert.ToDouble(VersionText, CultureInfo.InvariantCulture); }
        }
    }

    /// <summary>
    /// Methods for retrieving information about a database file.
    /// </summary>
    public static class DBInfo
    {
        /// <summary>
        /// Gets the current version of a database.
        /// </summary>
        /// <param name="databaseFilename">The database's filename.</param>
        /// <param name="type">The type of the database.</param>
        /// <returns></returns>
        public static DatabaseInfo GetInfo(String databaseFilename, DatabaseType type)
        {
            OleDbConnectionStringBuilder builder = JetDbHelper.ConnectionStringNoMode(databaseFilename, type);
            OleDbConnection connection = new OleDbConnection(builder.ConnectionString);
            DatabaseInfo info = new DatabaseInfo();

            try
            {
                connection.Open();
                String sQuery = "SELECT "   + DB.ColumnContractingStrategyName + ", " +
                                              DB.ColumnVersionMajor + ", " +
                                              DB.ColumnVersionMinor + " " +
                                    "FROM " + DB.OverallTable;

                OleDbCommand dbCommand = new OleDbCommand(sQuery, connection);
                OleDbDataReader dataReader = dbCommand.ExecuteReader();
                // Only the first row of Overall is read. If there is no row, Name stays null and
                // the version defaults below.
                if (dataReader.Read())
                {
                    try
                    {
                        // A null version field is read as 0.
                        if (dataReader[DB.ColumnVersionMajor] == DBNull.Value)
                        {
                            info.Major = 0;
                        }
                        else
                        {
                            info.Major = Convert.ToInt32(dataReader[DB.ColumnVersionMajor]);
                        }
                        if (dataReader[DB.ColumnVersionMinor] == DBNull.Value)
                        {
                            info.Minor = 0;
                        }
                        else
                        {
                            info.Minor = Convert.ToInt32(dataReader[DB.ColumnVersionMinor]);
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        // nothing to do...
                    }
                    info.Name = dataReader[DB.ColumnContractingStrategyName].ToString();
                }

                // no version stored, treat as version 8.0
                if (info.Major == 0 && info.Minor == 0)
                {
                    // When both parts are 0, whether null, stored as zero, or with no row at all,
                    // the file is treated as version 8.0.
                    info.Major = 8;
                    info.Minor = 0;
                }
            }
            finally
            {
                connection.Close();
            }
            return info;
        }

        /// <summary>
        /// Determines the version status based on given database version information
        /// and the application version.
        /// </summary>
        /// <param name="info">The database info to compare.</param>
        /// <returns></returns>
        public static DatabaseVersionComparison CompareVersions(DatabaseInfo info)
        {
            // Major is compared first, and Minor decides only when the majors are equal. For
            // example, 8.3 against an app at 9.0 is Older.
            int appMajor = ApplicationInfo.VersionMajor;
            int appMinor = ApplicationInfo.VersionMinor;

            if (info.Major < appMajor)
            {
                return DatabaseVersionComparison.Older;
            }
            if (info.Major > appMajor)
            {
                return DatabaseVersionComparison.Newer;
            }

            // the majors are the same, compare the minors
            if (info.Minor < appMinor)
            {
                return DatabaseVersionComparison.Older;
            }
            if (info.Minor > appMinor)
            {
                return DatabaseVersionComparison.Newer;
            }

            return DatabaseVersionComparison.Same;
        }
    }
}
