using System;
using System.IO;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Scheduling;
using Xunit;

namespace Questor.Tests.DataAccess
{
    /// <summary>
    /// Reads the databases the program ships (040_RalnoTo/data, copied beside the program) through
    /// JetDBReader, the way the scheduling and onshore concept code looks them up.
    /// </summary>
    public class ShippedDataTests
    {
        private static JetDBReader Open(string name, DatabaseType type)
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mdb");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), file);
            try
            {
                return new JetDBReader(file, type);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ProjectSchedulingGivesTheSharesOfADistributionRule()
        {
            JetDBReader reader = Open("TechGlobal.mdb", DatabaseType.TECHGLOBAL);
            string rule = Activity.DistributionString(Activity.DistributionType.TRI);

            Assert.Equal(56, (int)reader.GetItemFromTable<int>(Tables.PROJECTSCHEDULING, rule, TsActivityFields.PROJECTSCHRULE, TsActivityFields.DISTFROMACTIVATION_TWOCOST, QUnitID.Dimensionless_Dimensionless));
            Assert.Equal(34, (int)reader.GetItemFromTable<int>(Tables.PROJECTSCHEDULING, rule, TsActivityFields.PROJECTSCHRULE, TsActivityFields.DISTFROMACTIVATION_THREETIME, QUnitID.Dimensionless_Dimensionless));
        }

        [Fact]
        public void OnshoreMethodAndConceptTablesHoldTheIdsTheConceptCodeNames()
        {
            JetDBReader reader = Open("QUESTOR8ProjectDefaults.mdb", DatabaseType.PROJECTDEFAULT);

            Assert.Equal(new[] { 0, 1000, 2000, 5000 }, reader.GetRows("OilExportMethodOnshore", "ID", true).Select(r => (int)r["ID"]));
            Assert.Equal(new[] { 0, 100, 200 }, reader.GetRows("GasExportMethodOnshore", "ID", true).Select(r => (int)r["ID"]));
            Assert.Equal(200, (int)reader.GetRows("GasConceptOnshore", "ConceptNumber", 1004).Single()["GasExportMethod"]);
        }
    }
}
