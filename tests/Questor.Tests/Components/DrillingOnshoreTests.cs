using System.IO;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Domain.Project;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// An onshore drilling campaign made as the program makes it: its technical calculation builds
    /// one well sub-component per well it is given.
    /// </summary>
    [Collection("Unit database")]
    public class DrillingOnshoreTests
    {
        public DrillingOnshoreTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            string dir = System.AppDomain.CurrentDomain.BaseDirectory;
            JetDBReader.SetJetOnshoreTechnicalDBReader(Path.Combine(dir, "TechData", "OnTechNorthAmerica.qnt"));
            JetDBReader.SetJetOnshoreCostDBReader(Path.Combine(dir, "CostData", "OnCostNorthAmerica.qnc"));
        }

        [Fact]
        public void TheWellsFollowTheProductionWellCount()
        {
            var profile = new ProductionProfileFactory().Create();
            profile.Properties["NumberProducingWells"].Parse(2);
            var drilling = (DrillingOnshore)new DrillingOnshoreFactory().Create("Drilling", new QFieldDevProject("Field", profile), null);
            ((IQTechnicalEngine)drilling).Calculate();
            int twoProducers = drilling.TotalWellCount;

            ((IQTechnicalEngine)drilling).Properties["ProductionWells"].Parse(4);
            ((IQTechnicalEngine)drilling).Calculate();

            Assert.True(twoProducers >= 2);
            Assert.Equal(twoProducers + 2, drilling.TotalWellCount);
        }

        [Fact]
        public void ACurveFactorRescalesItsCurve()
        {
            var profile = new ProductionProfileFactory().Create();
            var drilling = (DrillingOnshore)new DrillingOnshoreFactory().Create("Drilling", new QFieldDevProject("Field", profile), null);
            ((IQTechnicalEngine)drilling).Calculate();
            var curve = drilling.CurveArrayQValue(DrillingOnshoreCurveType.ClassAVerticalDrilling);
            double first = ((double[])curve.ToArray())[0];

            var factor = drilling.CurveFactorQValue(DrillingOnshoreCurveType.ClassAVerticalDrilling);
            factor.Parse(2.0);
            drilling.Recalculate(factor);

            Assert.Equal(2 * first, ((double[])curve.ToArray())[0], 6);
        }

        [Fact]
        public void TheRigClassFollowsTheWellDepthUnlessLocked()
        {
            var profile = new ProductionProfileFactory().Create();
            var drilling = (DrillingOnshore)new DrillingOnshoreFactory().Create("Drilling", new QFieldDevProject("Field", profile), null);
            var p = ((IQTechnicalEngine)drilling).Properties;
            p["WellProfile"].Parse((int)DrillingProfileType.Vertical);
            p["ReservoirDepth"].Parse(4000.0, QUnitID.Length_Metres);
            drilling.SetRigClass();
            Assert.Equal((int)DrillingOnshoreRigClass.ClassD, p["RigClassType"].ToInt());

            p["RigClassType"].IsLocked = true;
            p["ReservoirDepth"].Parse(1000.0, QUnitID.Length_Metres);
            drilling.SetRigClass();
            Assert.Equal((int)DrillingOnshoreRigClass.ClassD, p["RigClassType"].ToInt());
        }
    }
}
