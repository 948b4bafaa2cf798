/*
 * Gathers the enabled items of one sanction cost group into scheduled activities and answers for
 * them as a whole. Only items enabled at construction are wrapped, and the Activities array does
 * not change afterwards. Start and End are the earliest item start and the latest item end, and
 * setting Start moves every item by the same amount. CostPeriod adds up the items' costs for a day
 * range. It can also scale that sum to one investment-profile section by the share that section's
 * components spend in the range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Economics;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Scheduling
{
    public class ProjectCostsSchedule
    {
        private readonly SanctionProjectCosts _projectCosts;
        private readonly Schedule _scheduling;
        private readonly List<ProjectCostsItemSchedule> _items = new List<ProjectCostsItemSchedule>();

        internal ProjectCostsSchedule(String name, SanctionProjectCosts costs, QFieldDevProject project, Schedule scheduling, ProjectCostType type)
        {
            // Pre-sanction costs belong to the Appraisal phase and every other type to Main.
            Phase = type == ProjectCostType.PreSanction ? PhaseTypes.Appraisal : PhaseTypes.Main;
            _projectCosts = costs;
            _scheduling = scheduling;
            Name = name;
            foreach (ProjectCostItem item in costs)
            {
                if (item.Enabled)
                {
                    _items.Add(new ProjectCostsItemSchedule(project, scheduling, item, type));
                }
            }
            Activities = _items.ToArray();
        }

        public IActivity[] Activities { get; private set; }

        public String Name { get; private set; }

        public double Cost
        {
            get { return _projectCosts.ProjectCosts; }
        }

        public double Start
        {
            // Earliest item start, or 0 when there are no items.
            get { return Activities.Length > 0 ? Activities.Min(i => i.Start.ToDouble()) : 0; }
            set
            {
                // The shift is worked out once, before any item moves. Items starting at 10 and 30
                // with Start set to 50 shift by 40, to 50 and 70. With no items, nothing moves.
                var shift = value - Start;
                foreach (var activityToShift in Activities.OfType<ProjectCostsItemSchedule>())
                {
                    activityToShift.ShiftStart(shift);
                }
            }
        }

        public double End
        {
            // Latest item end, or 0 when there are no items; setting Start moves End too, since
            // each item keeps its length.
            get { return Activities.Length > 0 ? Activities.Max(i => i.End.ToDouble()) : 0; }
        }

        public PhaseTypes Phase { get; private set; }

        public double DateStartMonth
        {
            get { return _scheduling.Properties["StartMonth"].ToDouble() - 1.0; } //From 0 (January) to 11 (December)
        }

        public bool IsEnabled
        {
            get { return _projectCosts.IsEnabled; }
        }

        public double CostPeriod(double startDay, double endDay)
        {
            // Each item applies its own distribution and enabled check, so disabled groups add 0.
            return Activities.Sum(i => i.CostPeriod(startDay, endDay));
        }

        /// <summary>
        /// Suppose the items cost 1000 in the range while components spend 400 there, 100 of it in
        /// the section. The section then gets 1000 * 100 / 400 = 250.
        /// </summary>
        public double CostPeriod(double startDay, double endDay, InvestmentProfileSectionType section)
        {
            var res = CostPeriod(startDay, endDay); //total cost
            var comps = _scheduling.AllComponents();
            var wheelTotalCost = comps.Sum(c => c.CostPeriod(startDay, endDay)); //total cost for Scheduling
            var wheelSectionCost = comps
                .Where(c => ComponentBelongsToSection(c, section))
                .Sum(c => c.CostPeriod(startDay, endDay)); //total cost for given section
            // With no component spending in the range the costs cannot be shared out. The whole
            // cost then goes to the offshore section when OffOn (offshore) is true and to the onshore
            // section when it is false, and every other section, including Summary, gets 0.
            if (wheelTotalCost == 0)
            {
                var projectOnshore = _scheduling.Project.FieldDevProfile.Properties.Items("OffOn").ToBoolean(); 
                if (projectOnshore && section == InvestmentProfileSectionType.Offshore)
                    return res;
                if (!projectOnshore && section == InvestmentProfileSectionType.Onshore)
                    return res;
                return 0.0;
            }

            return res * wheelSectionCost / wheelTotalCost; //share of total cost on section
        }

        public bool IsLocked
        {
            get
            {
                // True when any property of any item is locked.
                return Activities.Any(activity => activity.IsLocked);
            }
        }

        /// <summary>
        /// Summary takes every component, and each other section takes only components with
        /// the matching cost summary type. Any other section type throws.
        /// </summary>
        internal static bool ComponentBelongsToSection(Component comp, InvestmentProfileSectionType sectionType)
        {
            var csType = comp.FieldComponent.CostSummaryType();

            switch (sectionType)
            {
                case InvestmentProfileSectionType.Summary:
                    return true;
                case InvestmentProfileSectionType.Offshore:
                    return (csType == CostSummaryReportType.Offshore);
                case InvestmentProfileSectionType.Onshore:
                    return (csType == CostSummaryReportType.Onshore);
                case InvestmentProfileSectionType.LngRegas:
                    return (csType == CostSummaryReportType.LngRegasOnshore);
                case InvestmentProfileSectionType.Liquefaction:
                    return (csType == CostSummaryReportType.LngLiquefactionOnshore);
                default:
                    throw new ApplicationException("Unknown section type!");
            }
        }
    }
}
