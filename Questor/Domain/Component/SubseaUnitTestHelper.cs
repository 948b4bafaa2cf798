/*
 * Extends Subsea with a fresh sub-project and a way to compute pigging-loop weight from a property
 * set. The pigging-loop method rebuilds a minimal graph of one subsea item linked to one subsea
 * link. It copies the pressure, material and flowline sizes from the input properties into this
 * component and into the link's production flowline. It then writes the computed weight back into
 * the input properties.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain.Component.PipeSize;
using static RalnoTo.Questor.QuestorShared.UnitHandler;
using static RalnoTo.Questor.Core.Maths;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>Helper class for unit tests.
    /// Allows for access to methods with a non-default scope.
    /// </summary>
    public class SubseaUnitTestHelper : Subsea
    {
        /// <summary>
        /// Each instance gets its own sub-project, named after the component.
        /// </summary>
        public SubseaUnitTestHelper(string name, ProductionProfile profile) : base(name, profile)
        {
            SubProject = new QFieldDevSubProject($"{name}SubProject");
        }

        public void CalculatePiggingLoopWeight(QProperties testProperties)
        {
            // Clearing first lets the method run repeatedly without components from an earlier
            // call remaining in the sub-project.
            SubProject.Clear();

            var testLink = new SubseaLink("TestLink");

            var testItemAdapter = new SubseaItemAdapter(this);
            var testItem = new SubseaItem("TestItem", testItemAdapter);

            SubProject.AddComponent(testItem);
            SubProject.AddComponent(testLink);

            SubProject.CreateLink(testItem, testLink);

            var componentProperties = Properties;

            componentProperties["WellheadShutInPressure"].Assign(testProperties["WellheadShutInPressure"]);
            var material = componentProperties["ProductionFlowlineMaterial"];
            material.Assign(testProperties["ProductionFlowlineMaterial"]);

            // Expects the link's sub-project to hold a component named ProductionFlowline that is
            // a SubseaFlowline; otherwise the cast fails.
            var flowlineProperties = ((SubseaFlowline)testLink.SubProject.FindComponentByName("ProductionFlowline")).Properties;
            flowlineProperties["Diameter"].Assign(testProperties["FlowlineDiameter"]);
            flowlineProperties["StandardOD"].Assign(testProperties["FlowlineOuterDiameter"]);
            flowlineProperties["WallThickness"].Assign(testProperties["FlowlineWallThickness"]);
            var claddingThickness = flowlineProperties["CladdingThickness"];
            // Cladding thickness is not read from the input; it is derived from the chosen
            // material, in millimetres.
            var claddingThicknessMm = MaterialProperties.GetCladdingThicknessMm((Material)material.ToInt());
            claddingThickness.Parse(claddingThicknessMm, QUnitID.LengthMillimeter);

            // The weight is computed and stored in the unit already set on the input's
            // PiggingLoopWeight property.
            var defaultWeightUnit = testProperties["PiggingLoopWeight"].QUnit.ID;
            var testPiggingLoopMass = testItem.UnitTestPiggingLoopWeight(defaultWeightUnit);
            testProperties["PiggingLoopWeight"].Parse(testPiggingLoopMass, defaultWeightUnit);
        }
    }
}
