/*
 * Opens cost and technical databases with QDBFile and checks header values, the list of tables,
 * edit logging, renaming, the version and saving. The constructor writes the cost database as SQL
 * text to a fresh temporary .qfc file and makes sure QCommon.mdb sits beside the editor's
 * assembly. The technical tests open the shipped OffTechNorthSea.qft from the output folder
 * instead. Saves go to the file name with ".qfc" appended. xUnit makes a new instance for each
 * test, so Dispose removes both files after every test.
 */
using System;
using System.Data;
using System.IO;
using RalnoTo.Questor.UserTools.DatabaseEditor;
using Xunit;

namespace Questor.Tests.UserTools
{
    /// <summary>
    /// Opens an offshore cost database (plain SQL text read through the OleDb stand-in) with the
    /// database editor and reads its list of tables.
    /// </summary>
    public class DatabaseEditorTests : IDisposable
    {
        // Rows: a shown table, a shown row without a data pointer, a hidden row, and a row of the
        // excluded component centre 501.
        private const string CostSql =
            "CREATE TABLE Overall (ContractingStrategyName TEXT, CurrencySymbol TEXT, IsTemplate BIT, LastModified DATETIME);\n" +
            "INSERT INTO Overall VALUES ('North Sea', 'USD', 1, NULL);\n" +
            "CREATE TABLE CostData (CostCentreID INT, ComponentCentreID INT, DataPointer TEXT, DataTextReminder TEXT, ShowToUser BIT);\n" +
            "INSERT INTO CostData VALUES (3, 100, 'CostPumps', 'Pump costs', 1);\n" +
            "INSERT INTO CostData VALUES (4, 100, NULL, 'Line pipe', 1);\n" +
            "INSERT INTO CostData VALUES (6, 100, 'CostHidden', 'Hidden', 0);\n" +
            "INSERT INTO CostData VALUES (3, 501, 'CostRegas', 'Regas', 1);\n";

        /// <summary>
        /// A new name per instance, so tests never open each other's files.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".qfc");

        public DatabaseEditorTests()
        {
            File.WriteAllText(_file, CostSql);

            // The editor reads QCommon.mdb beside its own assembly, which the test runner may have
            // shadow-copied away from the output folder.
            string common = Path.Combine(Path.GetDirectoryName(typeof(QDBFile).Assembly.Location), "QCommon.mdb");
            // The file is copied only when it is missing. An existing copy is left alone, and a
            // later test does not fail because File.Copy refuses to overwrite.
            if (!File.Exists(common))
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QCommon.mdb"), common);
            }
        }

        public void Dispose()
        {
            File.Delete(_file);
            // File.Delete does nothing for a missing file, so this also works for tests that never
            // save.
            File.Delete(_file + ".qfc");
        }

        [Fact]
        public void OpenListsTheShownTablesWithTheirCentreNames()
        {
            QDBFile database = new QDBFile(new QDBFileDetails(_file));

            // The Overall row inserts IsTemplate as 1 and the two text values checked below.
            Assert.True(database.IsTemplate);
            Assert.Equal("North Sea", database.ContractingStrategyName);
            Assert.Equal("USD", database.CurrencySymbol);
            // The expected list has two of the four CostData rows. Sorting by DataTextReminder
            // puts the row with the empty reminder first and 'Pump costs' second.
            DataRow[] rows = database.TableList.DataTable.Select("", "DataTextReminder");
            Assert.Equal(2, rows.Length);
            Assert.Equal("", rows[0]["DataTextReminder"]);
            Assert.Equal("Pump costs", rows[1]["DataTextReminder"]);
            // The list carries a CostCentre name column; for the 'Pump costs' row, inserted with
            // centre ID 3, the test expects "Equipment".
            Assert.Equal("Equipment", rows[1]["CostCentre"]);
        }

        [Fact]
        public void AProcurementStrategyOpensAsTheCostDatabaseItIs()
        {
            // What frmOpenDb's "Procurement strategy" choice leads frmMain to open.
            QDBFileDetails details = new QDBFileDetails(QDBType.Costing, QDBLocation.Offshore);
            // Setting the file spec after building from type and location reaches the same file as
            // the single-argument constructor in the first test.
            details.QDBFileSpec = _file;

            QDBFile database = new QDBFile(details);

            Assert.Equal("North Sea", database.ContractingStrategyName);
            Assert.Equal(2, database.TableList.DataTable.Rows.Count);
        }

        [Fact]
        public void AValueEditedInTheShippedTechnicalDatabaseIsLoggedOnce()
        {
            // What frmMain.OpenTechnicalDatabase opens behind frmOpenDb's licence line.
            QDBFileDetails details = new QDBFileDetails(QDBType.Technical, QDBLocation.Offshore);
            details.QDBFileSpec = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TechData", "OffTechNorthSea.qft");
            QDBFile database = new QDBFile(details);
            // Empty handlers: the test only needs the events subscribed, not the values they
            // carry.
            database.SetProgressBarMaximum += maximum => { };
            database.UpdateProgressBar += value => { };
            // The main table is the listed row whose DataPointer is null or empty. Its ID is the
            // index used on the database.
            int mainTable = (int)database.TableList.DataTable.Select("DataPointer IS NULL OR DataPointer = ''")[0]["ID"];
            DataTable values = database[mainTable].DataTable;

            values.Rows[0]["DataValue"] = 42.0;

            // A window of one hour either side of now holds the edit just made. A single cell
            // change must log exactly one modification.
            Modification edit = Assert.Single(database.Modifications(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1)));
            Assert.Equal(values.Rows[0]["DataTextReminder"], edit.Name);
            // The logged data is the string "42": the edited 42.0 is recorded without a decimal
            // part.
            Assert.Equal("42", edit.Data);
            // Saved, the file holds the value and its stamp.
            database.Save(_file + ".qfc");
            // Reads the saved file back directly and picks the row whose DataID matches the edited
            // row's ID.
            DataRow saved = QDBConnection.QueryDatabase(_file + ".qfc", "SELECT DataID, DataValue, UserEdited FROM TechnicalData").Select("DataID = " + values.Rows[0]["ID"])[0];
            Assert.Equal(42.0, saved["DataValue"]);
            Assert.True((bool)saved["UserEdited"]);
        }

        [Fact]
        public void ARenamedStrategyIsAnUnsavedChangeUnderItsNewName()
        {
            QDBFile database = new QDBFile(new QDBFileDetails(_file));

            database.SetDatabaseName("Gulf of Mexico");

            // A rename alone marks the database as unsaved.
            Assert.False(database.Saved);
            Assert.Equal("Gulf of Mexico", database.ContractingStrategyName);
        }

        [Fact]
        public void AnOpenedDatabaseReportsItsFilesVersion()
        {
            QDBFileDetails details = new QDBFileDetails(QDBType.Technical, QDBLocation.Offshore);
            details.QDBFileSpec = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TechData", "OffTechNorthSea.qft");
            QDBFile database = new QDBFile(details);

            // The shipped technical database is expected to report version 8.0.
            Assert.Equal(8.0, database.VersionNumber());
        }

        [Fact]
        public void SaveWritesACopyThatIsNoLongerATemplate()
        {
            QDBFile database = new QDBFile(new QDBFileDetails(_file));

            database.Save(_file + ".qfc");

            DataRow overall = QDBConnection.QueryDatabase(_file + ".qfc", "SELECT IsTemplate, LastModified FROM Overall").Rows[0];
            // In the saved copy the template flag is cleared, and LastModified, NULL in the
            // source, now holds a DateTime.
            Assert.False((bool)overall["IsTemplate"]);
            Assert.IsType<DateTime>(overall["LastModified"]);
        }
    }
}
