/*
 * Builds a project file as a zip in a per-test temporary folder and drives QProjEditor through
 * opening it, replacing its offshore technical database, and saving. The zip holds the project
 * XML, a technical database given as SQL text, and a copy of the shipped offshore cost database as
 * the procurement strategy. Each test gets its own folder and editor. Dispose closes the editor
 * first and then removes the folder with everything the test made. In the warning test, the
 * handler is subscribed before Open and cancels the replacement.
 */
using System;
using System.IO;
using System.IO.Compression;
using RalnoTo.Questor.UserTools.QProjectEditor;
using Xunit;

namespace Questor.Tests.UserTools
{
    /// <summary>
    /// Opens a project file (a zip holding the project description and its databases, the
    /// databases as plain SQL text read through the OleDb stand-in) with the project editor.
    /// </summary>
    public class ProjectEditorTests : IDisposable
    {
        // A technical database of version 8.5, marked as a template.
        private const string TechnicalSql =
            "CREATE TABLE Overall (ContractingStrategyName TEXT, VersionMajor SMALLINT, VersionMinor SMALLINT, IsTemplate BIT);\n" +
            "INSERT INTO Overall VALUES ('North Sea', 8, 5, 1);\n";

        /// <summary>
        /// A new folder name per instance, so the project file and any databases copied next to it
        /// belong to one test.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string _project;
        private readonly QProjEditor _editor = new QProjEditor();

        public ProjectEditorTests()
        {
            Directory.CreateDirectory(_folder);
            _project = Path.Combine(_folder, "Field A.qpr");
            // Disposing the archive writes its directory and closes the file, so the project is
            // complete before any test opens it.
            using (ZipArchive zip = new ZipArchive(File.Create(_project), ZipArchiveMode.Create))
            {
                // The XML gives version 8.1 and names only the offshore databases. The test
                // expects those two enabled and the onshore ones disabled.
                Write(zip, "q10project.xml",
                    "<Project><FieldLevel><Properties>" +
                    "<QValue Name='QuestorVersionNumber'>8.1</QValue>" +
                    "<QValue Name='OffshoreTechnicalDBName'>North Sea technical</QValue>" +
                    "<QValue Name='OffshoreContractingStrategy'>North Sea procurement</QValue>" +
                    "</Properties></FieldLevel></Project>");
                Write(zip, "Technical.qft", TechnicalSql);
                // The project's procurement strategy, a copy of the shipped offshore cost database.
                using (Stream entry = zip.CreateEntry("Cost.qfc").Open())
                {
                    // The shipped cost database is read whole into memory and written as the
                    // entry's content.
                    byte[] cost = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CostData", "OffCostNorthSea.qfc"));
                    entry.Write(cost, 0, cost.Length);
                }
            }
        }

        /// <summary>
        /// In Create mode only one entry may be open at a time. Disposing the writer flushes and
        /// closes this entry before the next one is made.
        /// </summary>
        private static void Write(ZipArchive zip, string name, string text)
        {
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
            {
                writer.Write(text);
            }
        }

        public void Dispose()
        {
            _editor.Close();
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void OpenReadsTheProjectVersionAndItsDatabases()
        {
            _editor.Open(_project);

            Assert.True(_editor.IsOpen);
            Assert.False(_editor.IsDirty);
            // The project name comes from the file name "Field A.qpr" without its extension.
            Assert.Equal("Field A", _editor.ProjectName);
            Assert.Equal("8.1", _editor.ProjectVersion);
            Assert.True(_editor.OffshoreTechnical.Enabled);
            Assert.Equal("North Sea technical", _editor.OffshoreTechnical.Name);
            // TechnicalSql inserts IsTemplate as 1.
            Assert.True(_editor.OffshoreTechnical.IsTemplate);
            Assert.False(_editor.OnshoreTechnical.Enabled);
            Assert.True(_editor.OffshoreProcurement.Enabled);
            Assert.Equal("North Sea procurement", _editor.OffshoreProcurement.Name);
            Assert.False(_editor.OnshoreProcurement.Enabled);
        }

        [Fact]
        public void AReplacedDatabaseIsSavedIntoTheProjectFile()
        {
            // A copy of the shipped offshore technical database, made no template: it keeps its file name.
            string field = Path.Combine(_folder, "Field B.qft");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TechData", "OffTechNorthSea.qft"), field);
            // The copy is changed straight through OleDb, and the using block closes the
            // connection before the editor reads the file.
            using (var connection = new OleDb.OleDbConnection("data source = " + field + ";"))
            {
                connection.Open();
                new OleDb.OleDbCommand("UPDATE Overall SET IsTemplate = 0", connection).ExecuteNonQuery();
            }
            _editor.Open(_project);
            // After the save, the project is expected to name the database after its file, "Field
            // B.qft" without the extension.
            _editor.OffshoreTechnical.Replace(field);

            _editor.Save();

            // Saved, nothing shows as changed; opened again, the project names the new database.
            Assert.False(_editor.IsDirty);
            Assert.False(_editor.OffshoreTechnical.HasChanged);
            // Reopening reads the project from disk, so the assertions below check the saved file
            // and not the editor's memory. The procurement strategy must still be there.
            _editor.Open(_project);
            Assert.Equal("Field B", _editor.OffshoreTechnical.Name);
            Assert.Equal("North Sea procurement", _editor.OffshoreProcurement.Name);
        }

        [Fact]
        public void ReplacingWithANewerDatabaseWarnsAndACancelLeavesTheProjectAlone()
        {
            string newer = Path.Combine(_folder, "Newer.qft");
            // This file has the version 8.5 from TechnicalSql, newer than the project's 8.1.
            File.WriteAllText(newer, TechnicalSql);
            string warning = null;
            // The handler keeps the warning text and sets Cancel, which refuses the replacement.
            _editor.WarningEvent += (sender, e) => { warning = e.Message; e.Cancel = true; };
            _editor.Open(_project);

            _editor.OffshoreTechnical.Replace(newer);

            // The database is version 8.5, the project was saved by 8.1.
            Assert.Contains("(8.5)", warning);
            // After the cancel, neither the editor nor the database reports a change.
            Assert.False(_editor.IsDirty);
            Assert.False(_editor.OffshoreTechnical.HasChanged);
        }
    }
}
