using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The multiphase pump of a subsea manifold in a new offshore oil project: its pumps and trains
    /// follow the differential pressure typed on its form.
    /// </summary>
    [Collection("Unit database")]
    public class MultiphasePumpTests
    {
        /// <summary>
        /// A commingling manifold placed on the subsea layout and fed by a new oil satellite,
        /// multiphase pumping ticked on its form, then 2800 psi (about 193 bar) typed as
        /// the pump differential on the pump's form: at any gas volume fraction one pump lifts
        /// between about 1450 and 2640 psi at its minimum flow, so each train takes two pumps.
        /// </summary>
        [Fact]
        public void ADifferentialAboveOnePumpsLiftTakesTwoPumpsATrain()
        {
            DomainManager.Instance().ResetDatabases();
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject();
            Subsea subsea = project.ComponentsSorted.OfType<Subsea>().First();
            var manifold = (SubseaManifold)subsea.Configuration.AddSubseaNodeComponent("Manifold_Commingling");
            subsea.Configuration.AddSubseaLink(subsea.Configuration.AddSubseaNodeComponent("WellSatellite_Oil"), manifold);
            QValue pumping = ((IQTechnicalEngine)manifold).Properties[SubseaManifold.PropertyName.MultiphasePumpingSelected];
            pumping.IsLocked = true;
            pumping.ForceParse(true);
            ((IRecalculable)manifold).Recalculate(pumping);
            project.CalculateAll();
            var pump = (MultiphasePump)manifold.MultiphasePump;

            QProperties properties = ((IQTechnicalEngine)pump).Properties;
            QValue differential = properties[MultiphasePump.PropertyName.PumpDifferentialPressure];
            differential.IsLocked = true;
            differential.ForceParse(2800.0, QUnitID.Pressure_change_pound_per_square_inch);
            pump.Recalculate(differential);

            Assert.Equal(2, properties[MultiphasePump.PropertyName.PumpsPerTrainCount].ToInt());
        }
    }
}
