/*
 * Checks a drilling component built through its factory: raising the locked production-well count
 * from two to four must raise the platform rig days, and the schedule must drill for that many
 * days from the start day of project management. A second test shows that the floater category
 * follows the reservoir depth only when the rig type is a floater. The constructor loads metric
 * units and points the static offshore technical and cost readers at data files beside the test
 * binaries. The collection attribute stops classes that share this process-wide state from running
 * in parallel.
 */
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
    /// An offshore drilling campaign made as the program makes it: its wells give its rig days, and
    /// the schedule drills over those days from the start of its project management.
    /// </summary>
    [Collection("Unit database")]
    public class DrillingTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this set-up runs again before every test.
        /// </summary>
        public DrillingTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            string dir = System.AppDomain.CurrentDomain.BaseDirectory;
            JetDBReader.SetJetOffshoreTechnicalDBReader(Path.Combine(dir, "TechData", "OffTechNorthSea.qft"));
            JetDBReader.SetJetOffshoreCostDBReader(Path.Combine(dir, "CostData", "OffCostNorthSea.qfc"));
        }

        [Fact]
        public void MoreWellsTakeMoreRigDaysAndTheScheduleDrillsOverThem()
        {
            var profile = new ProductionProfileFactory().Create();
            // The profile's well count is set before the project and component are built from it,
            // so the first calculation starts from two wells.
            profile.Properties["NumberProducingWells"].Parse(2);
            var drilling = (Drilling)new DrillingFactory().Create("Drilling", new QFieldDevProject("Field", profile), null);
            QProperties p = ((IQTechnicalEngine)drilling).Properties;
            ((IQTechnicalEngine)drilling).Calculate();
            // Rig days are read in days, so both readings compare in the same unit whatever the
            // stored unit is.
            double twoWells = p["PlatformRigDays"].ToDouble(QUnitID.Time_Days);

            p["ProductionWells"].Parse(4);
            p["ProductionWells"].IsLocked = true; // typed, as the input sheet locks it
            ((IQTechnicalEngine)drilling).Calculate();
            double fourWells = p["PlatformRigDays"].ToDouble(QUnitID.Time_Days);

            Assert.True(twoWells > 0);
            // The comparison is strict, so a count that left the rig days unchanged fails the
            // test.
            Assert.True(fourWells > twoWells);
            var activities = ((IScheduleComponent)drilling).ScheduleActivities();
            // Only the platform's own rig drills, so there is no predrilling.
            Assert.False(activities.ContainsKey(SchedulingActivityCode.PreDrilling));
            ScheduleActivity drillingActivity = activities[SchedulingActivityCode.Drilling];
            // The activity's duration equals the rig days of the last calculation, to six decimal
            // places.
            Assert.Equal(fourWells, drillingActivity.Duration, 6);
            // Drilling has no earlier activity to wait for, so it starts on the same day as
            // project management.
            Assert.Equal(activities[SchedulingActivityCode.ProjManage].StartDay, drillingActivity.StartDay, 6);
        }

        [Fact]
        public void OnlyAFloaterTakesAFloaterCategoryByWellDepth()
        {
            var drilling = (Drilling)new DrillingFactory().Create("Drilling", new QFieldDevProject("Field", new ProductionProfileFactory().Create()), null);
            QProperties p = ((IQTechnicalEngine)drilling).Properties;
            // The depth is given with an explicit unit, so the category does not depend on the
            // loaded unit set.
            p["ReservoirDepth"].Parse(4000.0, QUnitID.Length_Metres);

            p["RigSpecific2"].Parse((int)DrillingRigSpecificType.SubseaWellsFloat);
            // With a subsea floater rig, a 4000 m reservoir gives PetroCategory20000.
            Assert.Equal(DrillingFloaterPetroCategory.PetroCategory20000, drilling.FloaterCategory());

            p["RigSpecific2"].Parse((int)DrillingRigSpecificType.FixedPlatformFull);
            // The depth is unchanged and only the rig type differs, so the rig type alone turns
            // the category off.
            Assert.Equal(DrillingFloaterPetroCategory.None, drilling.FloaterCategory());
        }
    }
}
