/*
 * Builds a ReportSheet, an ordered list of report sections, for one project or for a set of
 * compared projects. The static factory methods pick a concrete creator, optionally turn on
 * progress reporting over a percentage range, and call CreateReportSheet. CreateReportSheet calls
 * each abstract section builder in a fixed order, skips any that return null, and raises the
 * shared static ProgressChanged event between steps. Subclasses supply only the section contents;
 * the order and the progress trace are fixed here.
 */
using System.Collections.Generic;

namespace RalnoTo.Questor.ProjectViewer
{
    internal abstract class ReportCreator
    {
        #region Constant

        public const string ProjectSheetName = "Projects";
        public const string ComparisonSheetName = "Comparison";

        #endregion

        #region Properties

        /// <summary>
        /// Bounds of the range that the eight progress reports are spread over; only the factory
        /// overloads that take percentages set them.
        /// </summary>
        private int StartPercentage { get; set; }
        private int EndPercentage { get; set; }
        /// <summary>
        /// Stays false for creators made by the overloads without percentages, so those never raise
        /// ProgressChanged.
        /// </summary>
        private bool ShouldReportProgress { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Static, so a handler receives progress from every creator that reports, whichever sheet
        /// it is building.
        /// </summary>
        public static event ReportProgressCallback ProgressChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Reports progress between startPercentage and endPercentage while building one project's
        /// sheet.
        /// </summary>
        public static ReportSheet CreateProjectDetailsReportSheet(ProjectSummary summary, int startPercentage, int endPercentage)
        {
            var reportCreator = new ProjectDetailsReportCreator(summary)
                                    {
                                        ShouldReportProgress = true,
                                        StartPercentage = startPercentage,
                                        EndPercentage = endPercentage
                                    };
            return reportCreator.CreateReportSheet();
        }

        /// <summary>
        /// Builds without any progress reporting.
        /// </summary>
        public static ReportSheet CreateComparisonViewReportSheet(IList<ProjectSummary> summaries)
        {
            return new ComparisonViewReportCreator(summaries).CreateReportSheet();
        }

        public static ReportSheet CreateComparisonViewReportSheet(IList<ProjectSummary> summaries, int startPercentage, int endPercentage)
        {
            var reportCreator = new ComparisonViewReportCreator(summaries)
                                    {
                                        ShouldReportProgress = true,
                                        StartPercentage = startPercentage,
                                        EndPercentage = endPercentage
                                    };
            return reportCreator.CreateReportSheet();
        }

        public static ReportSheet CreateDefaultComparisonViewReportSheet(IList<ProjectSummary> summaries)
        {
            return new DefaultComparisonViewReportCreator(summaries).CreateReportSheet();
        }

        public static ReportSheet CreateDefaultComparisonViewReportSheet(IList<ProjectSummary> summaries, int startPercentage, int endPercentage)
        {
            var reportCreator = new DefaultComparisonViewReportCreator(summaries)
                                    {
                                        ShouldReportProgress = true,
                                        StartPercentage = startPercentage,
                                        EndPercentage = endPercentage
                                    };
            return reportCreator.CreateReportSheet();
        }

        /// <summary>
        /// Each builder may return null to leave its section out of the sheet.
        /// </summary>
        protected abstract ReportSection CreateTitleSection();
        protected abstract ReportSection CreateTechicalDetailsSection();
        protected abstract ReportSection CreateOffshoreProcurementStrategySection();
        protected abstract ReportSection CreateOnshoreProcurementStrategySection();
        protected abstract ReportSection CreateCapexSection();
        protected abstract ReportSection CreateDecommissioningSection();
        protected abstract ReportSection CreateOpexSection();
        protected abstract ReportSection CreateInvestmentProfileSection();
        protected abstract ReportSection CreateLifecycleSection();

        /// <summary>
        /// Sections go into the sheet in this order: title, offshore then onshore procurement
        /// strategy, technical details, capex, decommissioning, opex, investment profile,
        /// lifecycle. This differs from the order the abstract methods are declared in.
        /// </summary>
        protected virtual ReportSheet CreateReportSheet()
        {
            var sheet = new ReportSheet();
            // Integer division. For 10 to 50 the step is 5, giving eight reports: 10, 15, ... 45,
            // the first at the start value. A range narrower than 8 gives a step of 0, so every
            // report carries the start value.
            int step = (EndPercentage - StartPercentage) / 8;
            int percentage = StartPercentage;
            ReportSection section;

            section = CreateTitleSection();
            if (section != null)
            {
                sheet.Add(section);
            }
            ReportProgress(percentage);

            // Procurement sections come right after the title and before technical details.
            var procurementStrategies = CreateProcurementStrategySections();
            if (procurementStrategies != null)
            {
                sheet.AddRange(procurementStrategies);
            }

            percentage += step;
            ReportProgress(percentage);

            section = CreateTechicalDetailsSection();
            if (section != null)
            {
                sheet.Add(section);
            }

            percentage += step;
            ReportProgress(percentage);

            section = CreateCapexSection();
            if (section != null)
            {
                sheet.Add(section);
            }

            percentage += step;
            ReportProgress(percentage);

            section = CreateDecommissioningSection();
            if (section != null)
            {
                sheet.Add(section);
            }

            percentage += step;
            ReportProgress(percentage);

            section = CreateOpexSection();
            if (section != null)
            {
                sheet.Add(section);
            }

            percentage += step;
            ReportProgress(percentage);

            section = CreateInvestmentProfileSection();
            if (section != null)
            {
                sheet.Add(section);
            }

            percentage += step;
            ReportProgress(percentage);

            section = CreateLifecycleSection();
            if (section != null)
            {
                sheet.Add(section);
            }

            percentage += step;
            ReportProgress(percentage);

            return sheet;
        }

        /// <summary>
        /// Calls the offshore builder before the onshore one and keeps that order. Returns an empty
        /// list, not null, when both builders return null.
        /// </summary>
        private IEnumerable<ReportSection> CreateProcurementStrategySections()
        {
            var procurementStrategies = new List<ReportSection>();

            var offshoreProcurementStrategy = CreateOffshoreProcurementStrategySection();
            var onshoreProcurementStrategy = CreateOnshoreProcurementStrategySection();

            if (offshoreProcurementStrategy != null)
            {
                procurementStrategies.Add(offshoreProcurementStrategy);
            }
            if (onshoreProcurementStrategy != null)
            {
                procurementStrategies.Add(onshoreProcurementStrategy);
            }

            return procurementStrategies;
        }

        private void ReportProgress(int percentage)
        {
            if (ShouldReportProgress)
            {
                // Copying the delegate first means a handler removed between the null check and
                // the call cannot leave a null to invoke.
                var temp = ProgressChanged;
                if (temp != null)
                {
                    temp(percentage);
                }
            }
        }

        /// <summary>
        /// Builds a one-cell row styled "SectionTitle"; SpreadSheetHelper.SetBorder gives cells of
        /// that style no border.
        /// </summary>
        protected static ReportSectionRow CreateSectionTitleRow(string sectionTitle)
        {
            return new ReportSectionRow
                       {
                           new ReportSectionCell
                               {
                                   Style = "SectionTitle",
                                   Value = sectionTitle,
                                   Colspan = 1
                               }
                       };
        }

        #endregion
    }
}
