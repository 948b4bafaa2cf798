using System;
using System.IO;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// Sizing of shell-and-tube exchangers: the surface follows the duty, a kettle gets a larger
    /// shell than a fixed-tube unit of the same duty, and the compressors' coolers weigh alike.
    /// </summary>
    [Collection("Unit database")]
    public class HeatExchangerSizingTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mdb");
        private readonly JetDBReader _techGlobal;

        public HeatExchangerSizingTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            File.WriteAllText(_file,
                "CREATE TABLE TechnicalData (DataID INT, enumName TEXT, DataValue DOUBLE, UnitTypeID INT, UnitID INT, DataPointer TEXT, IsCurrency BIT);\n" +
                "INSERT INTO TechnicalData VALUES (" + (int)DataItem.QUENUMB_SteelDensity + ", 'QUENUMB_SteelDensity', 7850, " +
                (int)QUnitCategoryID.DensitySolid + ", " + (int)QUnitID.Solid_density_Kilograms_per_cubic_metre + ", NULL, 0);\n");
            _techGlobal = new JetDBReader(_file, DatabaseType.TECHGLOBAL);
        }

        public void Dispose()
        {
            File.Delete(_file);
        }

        private SATHeatExchanger Cooler(double duty_W, bool kettle)
        {
            var hx = new SATHeatExchanger(_techGlobal)
            {
                CrudeFlowRate = 40, FluidTempIn = 343.15, FluidTempOut = 303.15, ShellDuty = duty_W,
                MediumTempIn = 291.15, MediumTempOut = 301.15, ShellidePasses = 1, TubesidePasses = 2,
                MediumSpecificHeatCapacity = 4200, DesignPressure = 1910295, HeatTransferCoeff = 471,
                ShellWorkingStress = 1.55e8, TubeWorkingStress = 1.379e8, DesignPressureShell = 2066300, IsKettle = kettle
            };
            hx.Calculate();
            return hx;
        }

        [Fact]
        public void TheSurfaceFollowsTheDutyAndAKettleHasTheLargerShell()
        {
            SATHeatExchanger single = Cooler(4.9e6, false);
            SATHeatExchanger twice = Cooler(9.8e6, false);
            SATHeatExchanger kettle = Cooler(4.9e6, true);

            Assert.Equal(2 * single.SurfaceArea, twice.SurfaceArea, 6);
            // 4.9 MW into cooling water warming 10 K: 4.9e6 / (4200 * 10) kg/s.
            Assert.Equal(116.67, single.MediumFlowRate, 2);
            Assert.True(kettle.ShellInsideDiameter > single.ShellInsideDiameter);
            Assert.True(twice.DryWeight > single.DryWeight && single.DryWeight > 0);
        }

        /// <summary>
        /// A new offshore oil project's topsides with Compression ticked: its flash gas and gas injection
        /// compressors' aftercoolers, shell and tube coolers sized by the same exchanger, weigh alike for
        /// their duties, the flash gas cooler's tonnes not read as kilograms.
        /// </summary>
        [Fact]
        public void TheFlashGasAndInjectionCoolersWeighAlikeForTheirDuty()
        {
            var project = Questor.Tests.Schematic.NewProjectTests.NewDefaultOffshoreProject();
            QFieldDevComponent topsides = project.ComponentsSorted.Single(c => c.ComponentType == ComponentType.TOPSIDES);
            QValue compression = ((IQTechnicalEngine)topsides).Properties["Compression"];
            compression.Parse(true);
            compression.IsLocked = true;
            topsides.CalculateMeOnly();
            var compressors = topsides.SubProject.SubComponents.OfType<GasCompression>().Single().SubProject.SubComponents;
            double TonnesPerMW(IQTechnicalEngine c) =>
                c.Properties["CoolersWeight"].ToDouble(QUnitID.Mass_Tonnes) / c.Properties["AftercoolerHeatDuty"].ToDouble(QUnitID.Heat_duty_Megawatts);

            double flash = TonnesPerMW(compressors.OfType<GasCompFlash>().Single());
            double injection = TonnesPerMW(compressors.OfType<GasCompInjection>().Single());
            Assert.True(flash > 0 && injection > 0);
            Assert.InRange(flash / injection, 0.3, 3);
        }
    }
}
