/*
 * Tests how schedule bars restore an activity's distribution, duration and phase start. Each test
 * builds ActivityValues, a stand-alone IActivity with start 10, duration 5, end 15 and six period
 * values of 30. It then wraps that activity in an ActivityBar or a ProjectCostBar, changes or
 * locks values on the activity, calls the bar's reset or restart method, and reads the activity's
 * properties back. The bar and the test share the same activity, so every change made through the
 * bar shows up directly in the asserts.
 */
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Scheduling;
using Xunit;

namespace Questor.Tests.Schematic
{
    /// <summary>
    /// A schedule bar put back to the distribution it was built with: the period shares stay
    /// locked for a down payment and delivery (DPD) distribution and are unlocked for the others.
    /// </summary>
    public class ActivityBarTests
    {
        /// <summary>
        /// Loads the metric unit set once, before any test runs, so that property parsing and the
        /// month-to-day conversion have units to work with.
        /// </summary>
        static ActivityBarTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        private static readonly string[] _Periods =
            { "PeriodOneCost", "PeriodTwoCost", "PeriodThreeCost", "PeriodOneTime", "PeriodTwoTime", "PeriodThreeTime" };

        /// <summary>An activity holding only the values a bar reads, made as Activity makes them.</summary>
        private class ActivityValues : IActivity
        {
            private readonly QProperties _properties = new QProperties();

            public ActivityValues(Activity.DistributionType distribution)
            {
                _properties.CreateProperty("Start", QValueType.Real).Parse(10.0);
                _properties.CreateProperty("Duration", QValueType.Real).Parse(5.0);
                _properties.CreateProperty("End", QValueType.Real).Parse(15.0);
                // The distribution is stored as a dimensionless integer, so the tests compare it
                // through ToInt.
                _properties.CreateProperty("DistributionType", QValueType.Integer, QUnitCategoryID.Dimensionless).Parse((int)distribution);
                foreach (string period in _Periods)
                {
                    _properties.CreateProperty(period, QValueType.Real).Parse(30.0);
                }
            }

            public SchedulingActivityCode ActivityType => SchedulingActivityCode.Fabrication;
            public string ActivityName => "Fabrication";
            public QValue Start => _properties["Start"];
            public QValue Duration => _properties["Duration"];
            public QValue End => _properties["End"];
            public double Cost => 0.0;
            public double CostPeriod(double startDay, double endDay) => 0.0;
            public QValue Distribution => _properties["DistributionType"];
            public ListDictionary UIDistributionTypes() => new ListDictionary();
            public QProperties Properties => _properties;
            public bool IsLocked => false;
        }

        private static bool PeriodsLockedAfterReset(Activity.DistributionType distribution)
        {
            var activity = new ActivityValues(distribution);
            var bar = new ActivityBar(activity, null);
            foreach (string period in _Periods)
            {
                // The locks are set after the bar is built, so they are what ResetDistribution
                // finds when it runs.
                activity.Properties[period].IsLocked = true;
            }

            bar.ResetDistribution();

            // The reset must leave both the distribution code and every period value of 30
            // unchanged; only the lock flags may differ.
            Assert.Equal((int)distribution, activity.Distribution.ToInt());
            Assert.All(_Periods, period => Assert.Equal(30, activity.Properties[period].ToInt()));
            // The first and last periods stand for all six.
            return activity.Properties["PeriodOneCost"].IsLocked && activity.Properties["PeriodThreeTime"].IsLocked;
        }

        [Fact]
        public void ResetKeepsThePeriodLocksOfADownPaymentAndDeliveryDistribution()
        {
            Assert.True(PeriodsLockedAfterReset(Activity.DistributionType.DPD));
        }

        [Fact]
        public void ResetUnlocksThePeriodsOfAUniformDistribution()
        {
            Assert.False(PeriodsLockedAfterReset(Activity.DistributionType.UNI));
        }

        [Fact]
        public void ResetRestoresAFractionalDuration()
        {
            var activity = new ActivityValues(Activity.DistributionType.UNI);
            // A duration of 5.5 is set before the bar is built, then changed to 8, so the reset is
            // expected to bring back 5.5 and not 8.
            activity.Duration.Parse(5.5);
            var bar = new ActivityBar(activity, null);
            activity.Duration.Parse(8.0);

            bar.ResetActivity();

            Assert.Equal(5.5, activity.Duration.ToDouble());
            // The end is expected to follow the restored duration: start 10 plus 5.5 gives 15.5.
            Assert.Equal(15.5, activity.End.ToDouble());
        }

        [Fact]
        public void ANewDevelopmentStartKeepsACostItemsLockedDuration()
        {
            // A project cost group as ScheduleDisplay builds it, its items at the phase start (100
            // days); then the user locks a cost-based item's duration at 5 months and the other
            // item's start at 50 days.
            double phaseStart = 100.0;
            // Five months are converted to days through the unit database, so the expected end
            // uses the same days-per-month figure as the code under test.
            double fiveMonths = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, 5.0);
            var costBased = new ActivityValues(Activity.DistributionType.CBD);
            var uniform = new ActivityValues(Activity.DistributionType.UNI);
            var bar = new ProjectCostBar(null, 0, 0);
            // The start lambda captures the local phaseStart, so setting it to 120 later changes
            // what every item bar reads.
            bar.ItemBars = new[] { costBased, uniform }.Select(a => new ProjectCostItemBar(a, bar, p => phaseStart, p => 400.0, PhaseTypes.Main)).ToArray();
            bar.Recalculate();
            costBased.Duration.Parse(5.0);
            costBased.Duration.IsLocked = true;
            // The end is kept consistent with the locked duration, counted from the old phase
            // start of 100.
            costBased.End.Parse(100.0 + fiveMonths);
            uniform.Start.Parse(50.0);
            uniform.Start.IsLocked = true;
            bar.Recalculate();

            // RedrawStartOfCosts after the development start moves to 120 days.
            phaseStart = 120.0;
            bar.SetNewStart(phaseStart, false);

            // The cost-based item follows the new start but keeps its locked five months; the
            // uniform item stays at its locked 50.
            Assert.Equal(120.0, costBased.Start.ToDouble());
            Assert.Equal(120.0 + fiveMonths, costBased.End.ToDouble(), 6);
            Assert.Equal(50.0, uniform.Start.ToDouble());
        }
    }
}
