using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The gas processing units: the dehydrator's spec and weight, the stabiliser's LPG and gasoline, the mercury removal's trains.
    /// </summary>
    [Collection("Unit database")]
    public class GasProcessingTests
    {
        public GasProcessingTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        /// <summary>
        /// A new offshore oil project's topsides, Gas processing (pipeline gas, dehydrated): the water content picked as the
        /// dehydration spec stays picked through a calculation, keeps the concept's 3 kg/MMscf, and sets the dewpoint from it.
        /// </summary>
        [Fact]
        public void AWaterSpecPickedForDehydrationIsKeptAndSetsTheDewpoint()
        {
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject();
            QProperties p = ((IQTechnicalEngine)project.ComponentsSorted.OfType<Topside>().Single().SubProject.SubComponents.OfType<GasProcessing>().Single()).Properties;
            // What a list of the spec leaves on the value.
            p["GasDehydrationSpec"].ForceParse((int)GasDehydrationSpec.Water);
            project.CalculateAll();

            Assert.Equal(GasDehydrationSpec.Water, (GasDehydrationSpec)p["GasDehydrationSpec"].ToInt());
            double water = p["WaterRate"].ToDouble(QUnitID.Water_content_of_gas_Kilogram_per_million_standard_cubic_foot);
            Assert.Equal(3.0, water, 6);
            // The dewpoint at the 70 bara spec pressure holds that water: about -0.3 deg C.
            double dewpoint = p["DehydrationTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            Assert.Equal(water, GasDehydrator.GetWaterContent(70, dewpoint), 1);
        }

        /// <summary>
        /// The same topsides' glycol dehydration (a packed contactor some 1.6 m wide at 33.5 bara, and its regeneration
        /// package) weighs tonnes in the gas processing's equipment weights, not kilograms.
        /// </summary>
        [Fact]
        public void TheGlycolDehydrationWeighsTonnes()
        {
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject();
            GasProcessing gasProcessing = project.ComponentsSorted.OfType<Topside>().Single().SubProject.SubComponents.OfType<GasProcessing>().Single();
            QProperties dehydrator = ((IQTechnicalEngine)gasProcessing.DehydratorUnit()).Properties;

            Assert.InRange(dehydrator["SystemWeight"].ToDouble(QUnitID.Mass_Tonnes), 5, 50);
            Assert.InRange(((IQTechnicalEngine)gasProcessing).Properties["DehyGlycolWeight"].ToDouble(QUnitID.Mass_Tonnes), 20, 200);
        }

        /// <summary>A stabiliser fed a rich gas (mole weight 60) at 40 deg C and 8 bara, exporting LPG and gasoline.</summary>
        private sealed class Condensate : IGasStabiliserAdapter
        {
            public GasStabiliser ChildComponent { set { } }
            public QStream InputStream { get; } = new QStream(40, 8, 0.1, 60, 0, 0, 0, false);
            public bool IsOilCase => false;
            public bool GasolineExported => true;
            public bool NGLExported => false;
            public bool LPGExported => true;
            public bool DeethaniserSet => false;
            public bool CoolingSelected => false;
            public double CoolingTemperature_degrees_centigrade => 40;
            public double CondensateTemperature_degrees_centigrade => 40;
            public double CondensateFlow_bbl_per_day => 0;
            public double DeethaniserTemperature_degrees_centigrade => 40;
            public double DeethaniserFlow_bbl_per_day => 0;
        }

        [Fact]
        public void TheStabilisersGasolineCarriesTheLiquidsPentane()
        {
            var stabiliser = new GasStabiliser("Stabiliser", new Condensate());
            ((IQTechnicalEngine)stabiliser).Calculate();
            QStream liquid = stabiliser.OutputStream;
            double Kg(ChemicalComponents c) => liquid.ChemicalLiquidMolFraction(c) * liquid.TotalMolarFlow * liquid.LiquidMoleFraction * liquid.ChemicalMolWeight(c);
            double pentane = Kg(ChemicalComponents.npentane), hexane = Kg(ChemicalComponents.hexane);
            Assert.True(pentane > 0);

            // The LPG and the gasoline share the liquid; at most 2 % of its pentane goes with the LPG.
            double lpg = stabiliser.GetOutputStream(GasStabiliser.OutputProcessStream.Stream8).LiquidMassFlow;
            double gasoline = stabiliser.GetOutputStream(GasStabiliser.OutputProcessStream.Stream9).LiquidMassFlow;
            Assert.Equal(liquid.LiquidMassFlow, lpg + gasoline, 6);
            Assert.InRange(gasoline, hexane + 0.98 * pentane - 1e-9, liquid.LiquidMassFlow);
        }

        /// <summary>Some 500 MMscf/d of gas at 35 bara holding 100 ug/Nm3 of mercury, against a 1 ug/Nm3 spec.</summary>
        private sealed class MercuryInlet : IMercuryRemoverAdapter
        {
            public double InletHg_ug_nm3 => 100;
            public QStream InputStream { get; } = new QStream(40, 35, 6.9, 19, 0, 0, 0, false);
            public int LifeCycle_yr => 5;
            public double Spec_ug_nm3 => 1;
            public double Onstream_day_yr => 350;
        }

        [Fact]
        public void MercuryRemovalTakesItsInletFlowAndSplitsItOverItsTrains()
        {
            var remover = new MercuryRemover("Mercury removal", new MercuryInlet());
            QProperties p = ((IQTechnicalEngine)remover).Properties;
            ((IQTechnicalEngine)remover).Calculate();

            double flow = remover.Adapter.InputStream.GasEquivalentFlowMMScfperDay;
            Assert.InRange(flow, 400, 600);
            Assert.Equal(flow, p["InletFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day), 6);
            // 300 MMscf/d a train at 35 bara: two trains of 50 %.
            Assert.Equal("2 x 50%", p["TrainsxDuty"].ToString());
            Assert.True(remover.Weight_te > 0);
        }
    }
}
