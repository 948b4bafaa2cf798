/*
 * Turns one project cost item into a scheduled activity and works out how much of its cost falls
 * in a range of days. The constructor reads Start, End, Duration and DistributionType from the
 * item's properties and runs Calculate, which sets End to Start plus Duration converted from
 * months to days. CostPeriod then does one of two things. It can spread the cost over three
 * periods in a row, each taking a percent of the time and a percent of the cost. For CBD, it
 * follows what the schedule's components spend instead. Item days are shifted by the schedule's
 * start month, and 0 is returned while the item's cost group is disabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Economics;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Scheduling
{
    public class ProjectCostsItemSchedule : IActivity
    {
        /// <summary>
        /// Start as read at construction; Calculate puts Start back to this value, so a shift made
        /// by ShiftStart is undone by a later Calculate on an enabled item.
        /// </summary>
        private readonly double _defaultStart;
        private readonly QFieldDevProject _project;
        private readonly ProjectCostItem _projectCostItem;
        private readonly QProperties _qProp;
        private readonly ProjectCostType _type;
        private readonly Schedule _schedule;

        public ProjectCostsItemSchedule(QFieldDevProject project, Schedule schedule, ProjectCostItem item, ProjectCostType type)
        {
            _project = project;
            _schedule = schedule;
            _projectCostItem = item;
            _qProp = _projectCostItem.Properties;
            _type = type;
            _defaultStart = _qProp["Start"].ToDouble();
            Start = _qProp["Start"];
            _defaultStart = Start.ToDouble();
            End = _qProp["End"];
            Duration = _qProp["Duration"];
            Distribution = _qProp["DistributionType"];
            Calculate();
        }

        /// <summary>
        /// startDay and endDay are on the axis that DateStartDay shifts item days onto.
        /// </summary>
        public double CostPeriod(double startDay, double endDay)
        {
            if (!IsEnabled)
                return 0.0;
            // CBD is checked before the swap below, so that path gets the range exactly as passed.
            if (Distribution.ToInt() == (int)ProjectCostItem.ScheduleDistribution.CBD)
                return CostPeriodCBD(startDay, endDay);
            if (startDay > endDay)
            {
                double swap = startDay;
                startDay = endDay;
                endDay = swap;
            }
            // Overlap of the shifted item window with the range; an empty overlap gives 0.
            double overlapStart = Math.Max(Start.ToDouble(QUnitID.Dimensionless_Dimensionless) + DateStartDay, startDay);
            double overlapEnd = Math.Min(End.ToDouble(QUnitID.Dimensionless_Dimensionless) + DateStartDay, endDay);
            if (overlapStart > overlapEnd)
                return 0.0;
            double duration = End.ToDouble(QUnitID.Dimensionless_Dimensionless) - Start.ToDouble(QUnitID.Dimensionless_Dimensionless);
            // A zero-length item holds its whole cost on one day and reaches here only when that
            // day lies in the range.
            if (duration == 0.0)
                return Cost;

            // Each time is a percent of the duration. A 100-day item from day 0 with times 20, 50
            // and 30 has periods ending at days 20, 70 and 100. Period three ends at End only when
            // the times add up to 100.
            double distributionTimeOne = DistributionTime(Activity.Period.one).ToDouble();
            double distributionTimeTwo = DistributionTime(Activity.Period.two).ToDouble();
            double distributionTimeThree = DistributionTime(Activity.Period.three).ToDouble();
            double itemStart = DateStartDay + Start.ToDouble(QUnitID.Dimensionless_Dimensionless);
            double periodOneEnd = duration / 100.0 * distributionTimeOne + itemStart;
            double periodTwoEnd = duration / 100.0 * distributionTimeTwo + periodOneEnd;
            double periodThreeEnd = duration / 100.0 * distributionTimeThree + periodTwoEnd;
            // Take Cost 1000, PeriodOneCost 10 and PeriodTwoCost 60, with the periods above and
            // the range 10 to 40. The result is 100 * 10/20 + 600 * 20/50 = 50 + 240 = 290.
            return PeriodCost(Activity.Period.one, itemStart, periodOneEnd, overlapStart, overlapEnd)
                   + PeriodCost(Activity.Period.two, periodOneEnd, periodTwoEnd, overlapStart, overlapEnd)
                   + PeriodCost(Activity.Period.three, periodTwoEnd, periodThreeEnd, overlapStart, overlapEnd);
        }

        /// <summary>
        /// Shares the item's cost in proportion to the components' spending: the cost times what
        /// they spend in the clipped range, over what they spend in the whole item window. With
        /// cost 500, 2e6 spent in the window and 5e5 in the range, the result is 500 / 2 * 5e5 /
        /// 1e6 = 125, because the two 1e6 divisions cancel.
        /// </summary>
        private double CostPeriodCBD(double startDay, double endDay)
        {
            var components = _schedule.AllComponents();

            var costStart = Start.ToDouble() + DateStartDay;
            var costEnd = End.ToDouble() + DateStartDay;
            var scheduleEnd = components.Max(c => c.End) + DateStartDay;

            //in case start == end and not duration.IsLocked => item is not programmed - set to whole period
            if (costStart == costEnd && !Duration.IsLocked)
                costEnd = scheduleEnd;

            // The range must reach past costStart; a range starting exactly at costEnd still
            // passes and is clipped to that one day.
            if (startDay > costEnd)
                return 0.0;
            if (endDay <= costStart)
                return 0.0;

            var cost = _projectCostItem.Cost;

            startDay = Math.Max(startDay, costStart);

            endDay = Math.Min(endDay, costEnd);

            double costAtPeriod = components.Sum(c => c.CostPeriod(startDay, endDay));
            double fullCost = components.Sum(c => c.CostPeriod(costStart, costEnd)) / 1e6;

            // With no component spending in the window, the cost is spread evenly over the window
            // instead. A zero-length window returns the whole cost when its day is in the clipped
            // range, and a zero cost gives 0.
            if (fullCost == 0.0)
            {
                if (cost != 0.0)
                {
                    if (costEnd - costStart == 0.0)
                        return costStart >= startDay && costStart <= endDay ? cost : 0.0;
                    var duration = cost / (costEnd - costStart);
                    return endDay > startDay ? duration * (endDay - startDay) : 0.0;
                }

                return cost;
            }

            return fullCost != 0.0 ? cost / fullCost * costAtPeriod / 1e6 : 0.0;
        }

        /// <summary>
        /// Keys are enum values and values are their names; CBD is offered only when the type is
        /// Post.
        /// </summary>
        public ListDictionary UIDistributionTypes()
        {
            var listDictionary = new ListDictionary();
            if (_type == ProjectCostType.Post)
                listDictionary.Add(ProjectCostItem.ScheduleDistribution.CBD, ProjectCostItem.ScheduleDistribution.CBD.ToString());
            listDictionary.Add(ProjectCostItem.ScheduleDistribution.UNI, ProjectCostItem.ScheduleDistribution.UNI.ToString());
            listDictionary.Add(ProjectCostItem.ScheduleDistribution.DPD, ProjectCostItem.ScheduleDistribution.DPD.ToString());
            listDictionary.Add(ProjectCostItem.ScheduleDistribution.TRI, ProjectCostItem.ScheduleDistribution.TRI.ToString());
            listDictionary.Add(ProjectCostItem.ScheduleDistribution.User, ProjectCostItem.ScheduleDistribution.User.ToString());
            return listDictionary;
        }

        /// <summary>
        /// Percent of the item's duration given to a period; other values give null, and CostPeriod
        /// asks only for the three named periods.
        /// </summary>
        public QValue DistributionTime(Activity.Period period)
        {
            switch (period)
            {
                case Activity.Period.one:
                    return _qProp.Items("PeriodOneTime");
                case Activity.Period.two:
                    return _qProp.Items("PeriodTwoTime");
                case Activity.Period.three:
                    return _qProp.Items("PeriodThreeTime");
                default:
                    return null;
            }
        }

        /// <summary>
        /// The period's share of Cost, spread evenly over the period and counted for its overlap
        /// with the range; zero-length periods and empty overlaps give 0.
        /// </summary>
        private double PeriodCost(Activity.Period period, double periodStart, double periodEnd, double startDay, double endDay)
        {
            double periodLength = periodEnd - periodStart;
            double overlapStart = Math.Max(periodStart, startDay);
            double overlapEnd = Math.Min(periodEnd, endDay);
            if (overlapStart > overlapEnd)
                return 0.0;
            if (periodLength == 0.0)
                return 0.0;

            double percent = DistributionCost(period).ToDouble(); //% of cost in the period
            double periodCost = Cost / 100.0 * percent; //cost in the period
            return (overlapEnd - overlapStart) / periodLength * periodCost;
        }

        public QValue DistributionCost(Activity.Period period)
        {
            switch (period)
            {
                case Activity.Period.one:
                    return _qProp.Items("PeriodOneCost");
                case Activity.Period.two:
                    return _qProp.Items("PeriodTwoCost");
                case Activity.Period.three:
                    return _qProp.Items("PeriodThreeCost");
                default:
                    return null;
            }
        }

        /// <summary>
        /// Puts Start back to the construction value and sets End from Duration taken as months;
        /// does nothing while the cost group is disabled.
        /// </summary>
        public void Calculate()
        {
            if (!IsEnabled)
                return;
            var start = _defaultStart;
            var duration = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, Duration.ToDouble());
            Start.Parse(start, QUnitID.Dimensionless_Dimensionless);
            End.Parse(duration + Start.ToDouble());
        }

        public void Update(IDictionary properties)
        {
            _qProp.UpdateProperties(properties);
        }

        /// <summary>
        /// True when any property of the item is locked, not only Start, End or Duration.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                foreach (QValue qvalue in Properties)
                {
                    if (qvalue.IsLocked)
                        return true;
                }
                return false;
            }
        }

        public int Id
        {
            get { return _projectCostItem.Id; }
        }

        public bool IsEnabled
        {
            get
            {
                // Any type other than PreSanction follows the post-sanction group's flag.
                if (_type != ProjectCostType.PreSanction)
                    return _project.ProjectCost.PostSanctionCosts.IsEnabled;
                return _project.ProjectCost.PreSanctionCosts.IsEnabled;
            }
        }

        public QProperties Properties
        {
            get { return _qProp; }
        }

        public string ActivityName
        {
            get { return _projectCostItem.Name; }
        }

        public SchedulingActivityCode ActivityType
        {
            get { return SchedulingActivityCode.ProjectCost; }
        }

        public double Cost
        {
            get { return _projectCostItem.Cost; }
        }

        public QValue Start { get; private set; }
        public QValue Duration { get; private set; }
        public QValue End { get; private set; }

        public QValue Distribution { get; private set; }

        private double DateStartDay
        {
            // StartMonth 1 gives an offset of 0, and StartMonth 3 gives two months converted to
            // days.
            get { return CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, _schedule.Properties["StartMonth"].ToDouble() - 1.0); } //months index start from 0, where 0 is january
        }

        /// <summary>
        /// Moves Start and End by the same amount so the item keeps its length;
        /// ProjectCostsSchedule.Start uses this to move all items together.
        /// </summary>
        public void ShiftStart(double shift)
        {
            Start.Parse(Start.ToDouble() + shift);
            End.Parse(End.ToDouble() + shift);
        }
    }
}
