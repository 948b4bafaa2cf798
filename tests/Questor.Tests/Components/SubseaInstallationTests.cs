/*
 * Drives the subsea installation calculation through an adapter that describes one link with a
 * single 12 in production flowline and an optional well template, then compares vessel durations
 * between runs. The first test lengthens and buries the line, so survey days grow and trench days
 * appear. The second raises the large-vessel weather downtime, so the crane-vessel days grow while
 * the trench days stay the same. In both tests the adapter's fields change after construction and
 * the same installation is calculated again.
 */
using System.Collections.Generic;
using System.IO;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The subsea installation: each vessel's days follow the lines and structures it installs.
    /// </summary>
    [Collection("Unit database")]
    public class SubseaInstallationTests
    {
        public SubseaInstallationTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            // The installation reads its vessel data from the offshore technical file, which is
            // set again for each test.
            JetDBReader.SetJetOffshoreTechnicalDBReader(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TechData", "OffTechNorthSea.qft"));
        }

        [Fact]
        public void TheSurveyFollowsTheRouteLengthAndOnlyABuriedLineNeedsTheTrenchVessel()
        {
            // Ten kilometres on the seabed, with no template because the depth is left at zero.
            var development = new OneLinkDevelopment { Length_km = 10.0 };
            var installation = new SubseaInstallation("SubseaInstallation", development);
            ((IQTechnicalEngine)installation).Calculate();
            double survey = installation.TotalSurveyInstallationDuration_days;
            Assert.True(survey > 0);
            // A line on the seabed needs no trench vessel at all, not even its mobilisation.
            Assert.Equal(0.0, installation.TotalTrenchInstallationDuration_days);

            development.Length_km = 40.0;
            // The length and the burial change together; the survey check rests on the longer
            // route and the trench check on the burial.
            development.IsBuried = true;
            ((IQTechnicalEngine)installation).Calculate();
            Assert.True(installation.TotalSurveyInstallationDuration_days > survey);
            Assert.NotEqual(0.0, installation.TotalTrenchInstallationDuration_days);
        }

        [Fact]
        public void AHigherLargeVesselDowntimeLengthensOnlyTheLargeVessels()
        {
            // The 300 m template gives the crane vessel a structure to install, and the buried
            // line keeps trench days non-zero for comparison.
            var development = new OneLinkDevelopment { Length_km = 10.0, IsBuried = true, TemplateWaterDepth_m = 300.0 };
            var installation = new SubseaInstallation("SubseaInstallation", development);
            ((IQTechnicalEngine)installation).Calculate();
            double craneVessel = installation.TotalSscvInstallationDuration_days;
            double trench = installation.TotalTrenchInstallationDuration_days;
            Assert.True(craneVessel > 0);

            QValue downtime = ((IQTechnicalEngine)installation).Properties["WeatherDowntimePercentageLargeVessel"];
            // Downtime goes up by fifty points over its current value, then the value is locked
            // and recalculated as a typed entry would be.
            downtime.Parse(downtime.ToDouble() + 50.0);
            downtime.IsLocked = true;
            ((IRecalculable)installation).Recalculate(downtime);

            Assert.True(installation.TotalSscvInstallationDuration_days > craneVessel);
            // Exact equality: the higher large-vessel downtime must leave the trench days
            // unchanged.
            Assert.Equal(trench, installation.TotalTrenchInstallationDuration_days);
        }

        /// <summary>
        /// A development with one link holding one 12 in production flowline, laid by no vessel of
        /// its own, and optionally one template.
        /// </summary>
        private class OneLinkDevelopment : ISubseaInstallationAdapter
        {
            /// <summary>
            /// Plain fields read on every adapter call, so a change shows at the next calculation.
            /// </summary>
            internal double Length_km;
            internal bool IsBuried;
            internal double TemplateWaterDepth_m;

            public IReadOnlyList<SubseaInstallationFlowlineData> GetLinkFlowlines(FlowlineFluidType fluidType)
            {
                // Every fluid type gets a one-element list; for types other than production, that
                // element is the default value.
                var flowline = fluidType != FlowlineFluidType.Production ? default(SubseaInstallationFlowlineData) : new SubseaInstallationFlowlineData
                {
                    Count = 1, Length_km = Length_km, WaterDepth_m = 100, NominalDiameter_in = 12, OuterDiameter_in = 12.75,
                    WallThickness_in = 0.5, Material = Material.CarbonSteelX65, InsulationSpecificType = InsulationSpecificType.None,
                    FlowlineLayVessel = LinePipeLayVessel.None, IsBuried = IsBuried
                };
                return new[] { flowline };
            }

            /// <summary>
            /// A template depth is reported only for well templates with a positive depth, so a
            /// zero depth means no structures.
            /// </summary>
            public IReadOnlyList<double> GetStructureWaterDepths_m(SubseaConfigItemType itemType) =>
                itemType == SubseaConfigItemType.WellTemplate && TemplateWaterDepth_m > 0 ? new[] { TemplateWaterDepth_m } : new double[0];

            /// <summary>
            /// No lines run to a shore approach, so all the shore-approach counts and diameters are
            /// zero.
            /// </summary>
            public int NumberOfFlowlinesToShoreApproachType(TerminationTypeSpecific shoreApproachType) => 0;
            public double FlowlineMaxDiamInchToShoreApproachType(TerminationTypeSpecific shoreApproachType) => 0;
            public int NumberOfFlowlinesByLayVesselToShoreApproachType(LinePipeLayVessel layVessel, TerminationTypeSpecific shoreApproachType) => 0;
            public double FlowlineMaxDiamInchByLayVesselToShoreApproachType(LinePipeLayVessel layVessel, TerminationTypeSpecific shoreApproachType) => 0;
            public double DistanceToOperationsBase_miles => 50;
            public bool IsDiverless => false;
            public LineDetailsCollection RiserFlowlineDetailsCollection { get; } = new LineDetailsCollection();
            public LineDetailsCollection RiserFlowlineDetailsIncLayVesselCollection { get; } = new LineDetailsCollection();
            /// <summary>
            /// An umbilical lay vessel is named, but the empty diameter table gives it no umbilical
            /// length.
            /// </summary>
            public LinePipeLayVessel UmbilicalLayVessel => LinePipeLayVessel.ReelShipSteel;
            public IReadOnlyDictionary<int, double> UmbilicalDiameterInchLengthKm { get; } = new Dictionary<int, double>();
            public int NumberOfBuoyancyModulesFromAllSlwrRisers => 0;
            /// <summary>
            /// PLET and test-and-commissioning days are zero, so they add nothing to any vessel's
            /// total.
            /// </summary>
            public double PletSupportVesselDays => 0;
            public double PletLayVesselDays(LinePipeLayVessel layVessel) => 0;
            public double SupportVesselTestAndCommDays => 0;
        }
    }
}
