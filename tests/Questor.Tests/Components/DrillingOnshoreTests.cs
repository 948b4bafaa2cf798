/*
 * Tests the onshore drilling component against the North American onshore technical and cost data
 * loaded in the constructor. One group builds a drilling campaign from its factories and checks
 * how its well count, curve factors and rig class follow its inputs; another starts from the
 * default onshore project and drives its input sheet and drilling-profile dialog through WinForms.
 * The remaining tests check what linked components take from the drilling: the wellpad's wells,
 * injection and inlet pressure, the production facility's water injection driver, and the costs.
 * Inputs are set the way the sheets set them: the QValue is locked, then parsed, then the
 * component is recalculated.
 */
using System.IO;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Domain.Concept;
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
        /// <summary>
        /// The JetDBReader paths are built from the test's base directory, so the TechData and
        /// CostData files must be copied next to the test assembly.
        /// </summary>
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
            // Two producers are set on the production profile that the project, and hence the
            // factory-built drilling, is created from.
            var profile = new ProductionProfileFactory().Create();
            profile.Properties["NumberProducingWells"].Parse(2);
            var drilling = (DrillingOnshore)new DrillingOnshoreFactory().Create("Drilling", new QFieldDevProject("Field", profile), null);
            ((IQTechnicalEngine)drilling).Calculate();
            // This count may include wells other than producers, which is why the first check only
            // asks for at least two.
            int twoProducers = drilling.TotalWellCount;

            ((IQTechnicalEngine)drilling).Properties["ProductionWells"].Parse(4);
            ((IQTechnicalEngine)drilling).Properties["ProductionWells"].IsLocked = true; // typed, as the input sheet locks it
            ((IQTechnicalEngine)drilling).Calculate();

            // With N wells for two producers, locking four production wells must add exactly the
            // two extra producers, giving N + 2.
            Assert.True(twoProducers >= 2);
            Assert.Equal(twoProducers + 2, drilling.TotalWellCount);
        }

        [Fact]
        public void ACurveFactorRescalesItsCurve()
        {
            var profile = new ProductionProfileFactory().Create();
            var drilling = (DrillingOnshore)new DrillingOnshoreFactory().Create("Drilling", new QFieldDevProject("Field", profile), null);
            ((IQTechnicalEngine)drilling).Calculate();
            // The curve QValue is held and read again after the recalculation, so its array must
            // change in place and not through a new object.
            var curve = drilling.CurveArrayQValue(DrillingOnshoreCurveType.ClassAVerticalDrilling);
            double first = ((double[])curve.ToArray())[0];

            var factor = drilling.CurveFactorQValue(DrillingOnshoreCurveType.ClassAVerticalDrilling);
            factor.Parse(2.0);
            drilling.Recalculate(factor);

            // A factor of 2.0 must double the first curve point, compared to six decimal places.
            Assert.Equal(2 * first, ((double[])curve.ToArray())[0], 6);
        }

        [Fact]
        public void TheRigClassFollowsTheWellDepthUnlessLocked()
        {
            var profile = new ProductionProfileFactory().Create();
            var drilling = (DrillingOnshore)new DrillingOnshoreFactory().Create("Drilling", new QFieldDevProject("Field", profile), null);
            var p = ((IQTechnicalEngine)drilling).Properties;
            // A vertical well at 4000 m must give rig class D.
            p["WellProfile"].Parse((int)DrillingProfileType.Vertical);
            p["ReservoirDepth"].Parse(4000.0, QUnitID.Length_Metres);
            drilling.SetRigClass();
            Assert.Equal((int)DrillingOnshoreRigClass.ClassD, p["RigClassType"].ToInt());

            // Once the class is locked, a much shallower depth of 1000 m must leave it at class D.
            p["RigClassType"].IsLocked = true;
            p["ReservoirDepth"].Parse(1000.0, QUnitID.Length_Metres);
            drilling.SetRigClass();
            Assert.Equal((int)DrillingOnshoreRigClass.ClassD, p["RigClassType"].ToInt());
        }

        [Fact]
        public void ItsInputSheetShowsItsOilProductionFlowRounded()
        {
            DrillingOnshore drilling = Schematic.NewProjectTests.NewDefaultOnshoreProject().ComponentsSorted.OfType<DrillingOnshore>().Single();
            QValue flow = ((IQTechnicalEngine)drilling).Properties["ProductionFlow"];
            // Its input sheet as ShowCostSheet builds it after its licence line.
            using (var form = new System.Windows.Forms.Form())
            {
                // The sheet is put on a form so that its controls are created; its text box is
                // then looked up by control name.
                var sheet = RalnoTo.Questor.Presentation.ComponentUIFactory.GetComponentDetail(drilling).InputSheet;
                form.Controls.Add(sheet);
                var box = sheet.Controls.Find("qvaltxtProdFlow", true).Single().Controls.OfType<System.Windows.Forms.TextBox>().Single();
                // The box must show the flow in its own unit, rounded to one decimal and formatted
                // with the current culture by ToString.
                Assert.Equal(System.Math.Round(flow.ToDouble(flow.QUnit.ID), 1).ToString(), box.Text);
            }
        }

        [Fact]
        public void AddWellOnItsDrillingProfilesAddsAWellAlsoOnceProtected()
        {
            DrillingOnshore drilling = Schematic.NewProjectTests.NewDefaultOnshoreProject().ComponentsSorted.OfType<DrillingOnshore>().Single();
            int wells = drilling.SubProject.SubComponents.Length;
            QProperties p = ((IQTechnicalEngine)drilling).Properties;
            // Its input sheet as ShowCostSheet builds it after its licence line: Drilling profiles, the last well's row, Add well,
            // OK (which protects the profile), twice.
            System.EventHandler answer = (sender, e) =>
            {
                var dialog = System.Windows.Forms.Application.OpenForms.OfType<RalnoTo.Questor.Presentation.CustomControl.frmDrillingOnshoreProfiles>().FirstOrDefault(f => f.Visible && f.DialogResult == System.Windows.Forms.DialogResult.None);
                if (dialog == null) return;
                // The result is set before the click, so the next idle pass no longer matches this
                // dialog, and setting DialogResult on a modal form closes it once this handler
                // returns.
                dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
                // The grid and the Add well button are private fields of the dialog, so they are
                // read through reflection.
                System.Func<string, object> field = name => dialog.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                ((FarPoint.Win.Spread.FpSpread)field("fpDrill")).ActiveSheet.SetActiveCell(1 + drilling.SubProject.SubComponents.Length, 0);
                ((System.Windows.Forms.Button)field("btnAddWell")).PerformClick();
            };
            // The handler is detached in finally, so a failing round does not leave it answering
            // dialogs opened by later tests.
            System.Windows.Forms.Application.Idle += answer;
            try
            {
                // Each round builds a fresh input sheet and raises the drilling-profiles button's
                // non-public click handler through reflection, which opens the modal dialog that
                // the idle handler answers.
                for (int round = 0; round < 2; round++)
                    using (var form = new System.Windows.Forms.Form())
                    {
                        var sheet = RalnoTo.Questor.Presentation.ComponentUIFactory.GetComponentDetail(drilling).InputSheet;
                        form.Controls.Add(sheet);
                        typeof(RalnoTo.Questor.CoreUI.SubComponentButton).GetMethod("RaiseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(sheet.Controls.Find("cmpcmdDrillingProfiles", true).Single(), new object[] { System.EventArgs.Empty });
                    }
            }
            finally { System.Windows.Forms.Application.Idle -= answer; }

            // Two rounds must add two wells, seen in the sub-components, in AllWells and in the
            // total of the four well-type counts.
            Assert.Equal(wells + 2, drilling.SubProject.SubComponents.Length);
            Assert.Equal(wells + 2, p["AllWells"].ToInt());
            Assert.Equal(wells + 2, new[] { "ProductionWells", "WIWells", "GIWells", "Disposal" }.Sum(w => p[w].ToInt()));
        }

        [Fact]
        public void TheWellpadGroupWithItsDrillingLinkedTakesItsWellsAndFlowsAtTheFlowingWellheadPressure()
        {
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOnshoreProject();
            Wellpad wellpad = project.ComponentsSorted.OfType<WellpadGroup>().Single().Wellpads.Single();
            QValue pressureIn = ((IQTechnicalEngine)wellpad.AssociatedFlowlineBundle.GetFlowline(WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline)).Properties[WellpadFlowline.PropertyName.PressureIn];
            // The project's flowing wellhead pressure is read as a gauge design pressure.
            double flowingWellhead_barg = project.FieldDevProfile.Properties["FlowingWellheadPressure"].ToDouble(QUnitID.Design_pressure_Bar_gauge);

            DrillingOnshore drilling = project.ComponentsSorted.OfType<DrillingOnshore>().Single();
            Assert.Equal(drilling.TotalWellCount, wellpad.TotalWellCount);
            // The drilled wells' injection reaches the wellpad as the drilling gives it, whatever its well count.
            Assert.Equal(drilling.WaterInjectionBblPerDay(), ((IQTechnicalEngine)wellpad).Properties[Wellpad.PropertyName.Flow_WaterInjection].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day), 6);
            // The production flowline's inlet pressure must equal that gauge value converted to
            // bar absolute by Pressure.ConvertDesignToAbsolute.
            Assert.Equal(Pressure.ConvertDesignToAbsolute(flowingWellhead_barg, QUnitID.Design_pressure_Bar_gauge, QUnitID.Pressure_Bars_absolute), pressureIn.ToDouble(QUnitID.Pressure_Bars_absolute), 6);
        }

        [Fact]
        public void TheProductionFacilityFedByTheDrilledWellsIsCostedWithAGasTurbineDrivenWaterInjection()
        {
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOnshoreProject();
            ProductionFacility facility = project.ComponentsSorted.OfType<ProductionFacility>().Single();
            QProperties waterInjection = ((IQTechnicalEngine)facility.WaterInjection).Properties;
            // Typed into the drilling's sheet: a water injection flow whose pumps need more than 4 MW.
            DrillingOnshore drilling = project.ComponentsSorted.OfType<DrillingOnshore>().Single();
            QValue injection = ((IQTechnicalEngine)drilling).Properties["WIFlow"];
            // The flow is locked before ForceParse, the same order in which the sheets set a typed
            // value.
            injection.IsLocked = true;
            injection.ForceParse(1500.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_hour);
            drilling.ApplyChanges();
            // The drilling applies its change first and the whole project is then recalculated, so
            // the facility sees the new injection flow before its own apply and calculation.
            project.CalculateAll();
            // OK on the facility's sheet (QCostSheet.Accept, behind ShowCostSheet's licence line).
            facility.ApplyChanges();
            facility.CalculateMeOnly();

            Assert.Equal((int)ProductionFacilityWaterInjection.DriverTypes.GasTurbine, waterInjection["DriverType"].ToInt());
            Assert.True(waterInjection["DriverRating"].ToDouble(QUnitID.Mechanical_power_Megawatts) > 0);
            // The model its water injection form's driver model list shows.
            Assert.Contains(waterInjection["DriverTurbineType"].ToInt(), waterInjection["DriverTurbineType"].EnumOptions.Cast<QValueEnumOption>().Select(option => option.ID));
            Assert.True((double)((IQCostEngine)facility).RootCostValue.CostValue > 0);
        }

        [Fact]
        public void TheDrillingAndTheWellpadGroupAreCostedAndTheirCostsFollowTheirInputs()
        {
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOnshoreProject();
            DrillingOnshore drilling = project.ComponentsSorted.OfType<DrillingOnshore>().Single();
            WellpadGroup wellpadGroup = project.ComponentsSorted.OfType<WellpadGroup>().Single();
            // Runs the cost engine before reading the root cost, so each call reflects the latest
            // technical inputs.
            System.Func<QFieldDevComponent, double> cost = component => { ((IQCostEngine)component).Calculate(); return (double)((IQCostEngine)component).RootCostValue.CostValue; };
            double drillingCost = cost(drilling), wellpadGroupCost = cost(wellpadGroup);
            // The drilling's capex summary, whose categories its cost tree row and the project capex add up, holds its whole cost.
            Assert.Equal(drillingCost, drilling.CapexCostSummary.Where(entry => entry.Key != SummaryCostType.Total).Sum(entry => entry.Value.Cost), 6);
            // Its cost sheet's TOTAL too: its contingency is charged on the lines above it, certification included,
            // and its insurance line is told by its id, as the sheet tells it.
            Assert.True((double)((IQCostEngine)drilling).RootCostValue.ReturnQCostValue(CostCentresInsCertification.Insurance).CostValue > 0);
            Assert.Equal(drillingCost, Schematic.SchematicComponentTests.SheetTotal(drilling), 6);

            // Deeper wells typed into the drilling's sheet and a flowline length into the wellpad editor.
            QValue depth = ((IQTechnicalEngine)drilling).Properties["ReservoirDepth"];
            depth.IsLocked = true;
            // The new depth is twice the current one in metres; later reads of depth give this
            // doubled value.
            depth.ForceParse(2 * depth.ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres);
            QValue length = ((IQTechnicalEngine)wellpadGroup.Wellpads.Single().AssociatedFlowlineBundle).Properties[WellpadFlowlineBundle.PropertyName.Length];
            length.IsLocked = true;
            length.ForceParse(5.0, QUnitID.Length_Kilometres);
            // Only the technical side is recalculated here; the cost helper below reruns the cost
            // engines.
            drilling.CalculateMeOnly();
            wellpadGroup.CalculateMeOnly();

            Assert.True(drillingCost > 0 && wellpadGroupCost > 0);
            Assert.True(cost(drilling) > drillingCost);
            // Each well is drilled to about its depth (its materials are priced per metre).
            Assert.InRange(drilling.TotalMeasuredDepth(QUnitID.Length_Metres) / drilling.TotalWellCount, depth.ToDouble(QUnitID.Length_Metres), 2 * depth.ToDouble(QUnitID.Length_Metres));
            Assert.True(cost(wellpadGroup) > wellpadGroupCost);
        }
    }
}
