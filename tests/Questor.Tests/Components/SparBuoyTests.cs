using System.IO;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Offshore;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// A spar buoy made as the program makes it: its installation vessels' durations follow its
    /// inputs when it is calculated.
    /// </summary>
    [Collection("Unit database")]
    public class SparBuoyTests
    {
        public SparBuoyTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            string dir = System.AppDomain.CurrentDomain.BaseDirectory;
            JetDBReader.SetJetOffshoreTechnicalDBReader(Path.Combine(dir, "TechData", "OffTechNorthSea.qft"));
            JetDBReader.SetJetOffshoreCostDBReader(Path.Combine(dir, "CostData", "OffCostNorthSea.qfc"));
        }

        [Fact]
        public void TheBargeTowsTheHullLongerToAFartherSite()
        {
            var spar = (SparBuoy)new SparBuoyFactory().Create("Spar", new QFieldDevProject("Field", new ProductionProfileFactory().Create()), null);
            QProperties p = ((IQTechnicalEngine)spar).Properties;
            var installation = (IQTechnicalEngine)spar.InstallationSubComponent;
            QProperties barge = ((IQTechnicalEngine)spar.InstallationSubComponent.GetVessel(SparBuoyInstallationVesselType.Barge)).Properties;
            // The mooring calculation needs tables the test databases lack, so the lines and depth
            // are given and only the installation is calculated.
            p["NoMoorLines"].Parse(8);
            p["AnchorType"].Parse(MooringCalc.AnchorType_DEA);
            p["WaterDepth"].Parse(1000.0, QUnitID.Length_Metres);

            // 222.24 km is one day at the 5 knot tow speed.
            p["DistInstallSite"].Parse(222.24, QUnitID.Length_Kilometres);
            installation.Calculate();
            Assert.Equal(1.0, barge["HullTransportToSite"].ToDouble(QUnitID.Time_Days), 6);

            p["DistInstallSite"].Parse(444.48, QUnitID.Length_Kilometres);
            installation.Calculate();
            Assert.Equal(2.0, barge["HullTransportToSite"].ToDouble(QUnitID.Time_Days), 6);
            Assert.True(barge["Total"].ToDouble(QUnitID.Time_Days) > 2.0);
        }
    }
}
