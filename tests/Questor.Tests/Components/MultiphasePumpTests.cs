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
    /// follow the differential pressure typed on its form, and its power and suction follow from it.
    /// </summary>
    [Collection("Unit database")]
    public class MultiphasePumpTests
    {
        /// <summary>
        /// A commingling manifold placed on the subsea layout and fed by a new oil satellite (about
        /// 3115 bbl/d of liquid), multiphase pumping ticked on its form; its pump at the default
        /// differential of 20 psi.
        /// </summary>
        private static MultiphasePump PumpOfANewManifold()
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
            return (MultiphasePump)manifold.MultiphasePump;
        }

        /// <summary>
        /// 2800 psi (about 193 bar) typed as the pump differential on the pump's form: at any gas
        /// volume fraction one pump lifts between about 1450 and 2640 psi at its minimum flow, so
        /// each train takes two pumps.
        /// </summary>
        [Fact]
        public void ADifferentialAboveOnePumpsLiftTakesTwoPumpsATrain()
        {
            var pump = PumpOfANewManifold();

            QProperties properties = ((IQTechnicalEngine)pump).Properties;
            QValue differential = properties[MultiphasePump.PropertyName.PumpDifferentialPressure];
            differential.IsLocked = true;
            differential.ForceParse(2800.0, QUnitID.Pressure_change_pound_per_square_inch);
            pump.Recalculate(differential);

            Assert.Equal(2, properties[MultiphasePump.PropertyName.PumpsPerTrainCount].ToInt());
        }

        /// <summary>
        /// 3115 bbl/d is 20.6 m3/h; lifted 20 psi (1.38 bar) that takes 20.6 * 1.38 / 36 = 0.79 kW,
        /// 1.0 kW with the 1.265 allowance at the data's pump efficiency of 1.
        /// </summary>
        [Fact]
        public void ThePumpsPowerIsItsFlowTimesItsDifferential()
        {
            var pump = PumpOfANewManifold();

            Assert.Equal(1.0, ((IQTechnicalEngine)pump).Properties[MultiphasePump.PropertyName.TotalPumpPower].ToDouble(QUnitID.Mechanical_power_Kilowatts), 1);
        }

        /// <summary>
        /// A subsea tied back to a platform, a commingling manifold with its pump ticked placed
        /// between a well and the tie-back, and the inlet pressure of the manifold's outgoing
        /// production flowline typed as 100 bara: the pump's suction is that less the default
        /// 20 psi (1.38 bar) it lifts.
        /// </summary>
        [Fact]
        public void TheInletPressureIsTheOutletPressureLessTheDifferential()
        {
            DomainManager.Instance().ResetDatabases();
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            Subsea subsea = SubseaTests.TiedBackSubsea();
            var flowline = SubseaTests.PlaceComminglingManifoldBeforeTheTieBack(subsea, out SubseaManifold manifold).GetFlowlineFromFluidType(FlowlineFluidType.Production);
            QProperties properties = ((IQTechnicalEngine)flowline).Properties;
            properties["NumberOfFlowlines"].IsLocked = true;
            properties["NumberOfFlowlines"].ForceParse(1);
            properties["PressureIn"].IsLocked = true;
            properties["PressureIn"].ForceParse(100.0, QUnitID.Pressure_Bars_absolute);
            properties = ((IQTechnicalEngine)manifold).Properties;
            properties[SubseaManifold.PropertyName.MultiphasePumpingSelected].IsLocked = true;
            properties[SubseaManifold.PropertyName.MultiphasePumpingSelected].ForceParse(true);
            subsea.ApplyChanges();

            Assert.Equal(98.62, manifold.MultiphasePump.SuctionPressure_bara, 2);
        }
    }
}
