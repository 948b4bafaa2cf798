/*
 * Writes a small SQL script to a temporary file, opens it with JetDBReader as a global technical
 * database, and checks the lookups DBReader offers. These are a single item in any unit of its
 * category, a missing item, and interpolation in a table reached through a data pointer. They also
 * include a region list with and without rows that bar project creation, and the header of a
 * technical database. xUnit builds the class, and so a fresh file, for each test, and calls
 * Dispose afterwards to delete it.
 */
using System;
using System.IO;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.DataAccess.Exceptions;
using Xunit;

namespace Questor.Tests.DataAccess
{
    /// <summary>
    /// Reads a small global technical database (plain SQL text, opened through the OleDb stand-in)
    /// with JetDBReader and looks values up through DBReader.
    /// </summary>
    public class DBReaderTests : IDisposable
    {
        // Length Medium (unit category 2000) stores metres (unit 1000).
        private static readonly string Sql =
            "CREATE TABLE TechnicalData (DataID INT, enumName TEXT, DataValue DOUBLE, UnitTypeID INT, UnitID INT, DataPointer TEXT, IsCurrency BIT);\n" +
            "INSERT INTO TechnicalData VALUES (" + (int)DataItem.AverageSeabedTemperature + ", 'AverageSeabedTemperature', 1500, 2000, 1000, NULL, 0);\n" +
            "INSERT INTO TechnicalData VALUES (" + (int)DataItem.FlareWeights + ", 'FlareWeights', NULL, 0, 0, 'FlareWeightTable', 0);\n" +
            "CREATE TABLE FlareWeightTableMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);\n" +
            "INSERT INTO FlareWeightTableMeta VALUES (1, 'Depth', 'Depth', 2000, 1000, 3, 0), (2, 'Weight', 'Weight', 2000, 1000, 3, 0);\n" +
            "CREATE TABLE FlareWeightTable (LookUpRowID INT, Depth DOUBLE, Weight DOUBLE);\n" +
            "INSERT INTO FlareWeightTable VALUES (1, 10, 100), (2, 20, 200);\n" +
            "CREATE TABLE Region (RegionID INT, RegionName TEXT, DisallowProjectCreation BIT);\n" +
            "INSERT INTO Region VALUES (1, 'Europe', 0), (2, 'Legacy', 1);\n";

        /// <summary>
        /// A GUID name keeps each test's file apart from every other.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mdb");
        private readonly JetDBReader _reader;

        public DBReaderTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            File.WriteAllText(_file, Sql);
            // The reader is built only after the file has been written.
            _reader = new JetDBReader(_file, DatabaseType.TECHGLOBAL);
        }

        public void Dispose()
        {
            File.Delete(_file);
        }

        [Fact]
        public void GetItemReturnsTheStoredValueInItsOwnUnitAndConvertedToAnother()
        {
            // The stored 1500 comes back as is in metres and divided by 1000 in kilometres.
            Assert.Equal(1500.0, _reader.GetItem(DataItem.AverageSeabedTemperature, QUnitID.Length_Metres));
            Assert.Equal(1.5, _reader.GetItem(DataItem.AverageSeabedTemperature, QUnitID.Length_Kilometres), 10);
        }

        [Fact]
        public void GetItemOfAnItemWithNoRowThrowsDataNotFound()
        {
            // GetItem throws for an item with no row, while IsDataItemPresent reports the same
            // absence as false.
            Assert.Throws<DataNotFoundException>(() => _reader.GetItem(DataItem.ArmFlowRateMax, QUnitID.Length_Metres));
            Assert.False(_reader.IsDataItemPresent(DataItem.ArmFlowRateMax, QUnitID.Length_Metres));
        }

        [Fact]
        public void TableLookupInterpolatesBetweenRowsAfterConvertingTheMatchValue()
        {
            // 0.015 km is 15 m, half way between the rows for 10 m and 20 m.
            double weight = _reader.GetItemFromTable<int>(DataItem.FlareWeights, 0.015, 1, QUnitID.Length_Kilometres, 2, QUnitID.Length_Metres);

            // 100 + (15 − 10) / (20 − 10) × (200 − 100) = 150.
            Assert.Equal(150.0, weight, 10);
        }

        [Fact]
        public void AListWithoutLegacyEntriesLeavesThemInTheNextFullList()
        {
            // Listed without the legacy entries, as for a new project, then with them, as a production profile looks its region up.
            Assert.Equal(new object[] { "Europe" }, _reader.GetFilteredList("Region", 1, -1, "", false).Values.Cast<object>());
            Assert.Equal(new object[] { "Europe", "Legacy" }, _reader.GetFilteredList("Region", 1, -1, "", true).Values.Cast<object>());
        }

        [Fact]
        public void TechnicalDatabaseReadsItsHeaderFromTheOverallTable()
        {
            // This test writes its own file, with the Overall table added, and deletes it in
            // finally, because Dispose removes only the per-test file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".qft");
            File.WriteAllText(file, Sql +
                "CREATE TABLE Overall (ContractingStrategyName TEXT, CreatedTime DATETIME, CreatedBy TEXT, LastModified DATETIME, LastModifiedBy TEXT, [GUID] TEXT, VersionMajor SMALLINT, VersionMinor SMALLINT, VersionRevision SMALLINT, IsTemplate BIT);\n" +
                "INSERT INTO Overall VALUES ('North Sea', '2024-01-02 03:04:05', 'A', NULL, NULL, '{G}', 8, 5, NULL, 1);\n");
            try
            {
                // The same reader reads the header when the file is opened as an offshore
                // technical database.
                TechnicalDbInfo info = new JetDBReader(file, DatabaseType.TECHNICAL_OFFSHORE).TechInfo;

                Assert.Equal("North Sea", info.Name);
                Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), info.Created);
                Assert.Equal("{G}", info.GUID);
                Assert.Equal((short)8, info.VersionMajor);
                Assert.Equal((short)5, info.VersionMinor);
                // NULL columns in Overall come back as defaults: a revision of 0 and an empty
                // LastModifiedBy.
                Assert.Equal((short)0, info.VersionRevision);
                Assert.Equal("", info.LastModifiedBy);
                // The BIT value 1 reads as true.
                Assert.True(info.IsTemplate);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
