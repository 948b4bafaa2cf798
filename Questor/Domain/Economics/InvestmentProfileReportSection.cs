/*
 * Prints an investment profile as a chain of per-section report sections, one after another. The
 * constructor wraps each profile section in its own report section, kept in the order the profile
 * enumerates them. BeginSection resets the cursor, builds the profile once in monochrome, and then
 * makes the first section current. PrintPage hands each page to the current section and moves on
 * when that section finishes. QueryPageSettings forwards to whichever section is current.
 */
using System.Drawing;
using System.Drawing.Printing;

using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.SharedResources;

namespace RalnoTo.Questor.Domain.Economics
{
    public class InvestmentProfileReportSection : ReportDocumentSection
    {
        private InvestmentProfile _IProfile;
        private int _CurrentSection;
        /// <summary>
        /// Holds one entry per profile section, filled in enumeration order by the constructor.
        /// </summary>
        private InvestmentProfileSectionReportSection[] _ReportSections;
        private bool _AlreadyCreated;
        /// <summary>
        /// This style is applied to each section as it becomes current, while the profile itself is
        /// created in monochrome.
        /// </summary>
        private InvestmentProfileSheetStyle _Style = InvestmentProfileSheetStyle.Colour;

        public InvestmentProfileReportSection(InvestmentProfile IProfile)
        {
            _IProfile = IProfile;
            _ReportSections = new InvestmentProfileSectionReportSection[IProfile.SectionCount];

            int x = 0;
            foreach (IInvestmentProfileSection ISection in IProfile)
            {
                _ReportSections[x++] = new InvestmentProfileSectionReportSection(ISection);
            }
        }

        /// <summary>
        /// Returns null while the cursor is -1 (before the first section) or has moved past the
        /// last section.
        /// </summary>
        private InvestmentProfileSectionReportSection SectionCurrent()
        {
            InvestmentProfileSectionReportSection CurrRs = null;
            if ((_CurrentSection > -1) && (_CurrentSection < _ReportSections.Length))
            {
                CurrRs = _ReportSections[_CurrentSection];
            }

            return CurrRs;
        }

        /// <summary>
        /// Ends the current section, if there is one, and then moves the cursor forward. With 3
        /// sections, moving from 2 to 3 returns null, which tells PrintPage that printing is
        /// complete.
        /// </summary>
        private InvestmentProfileSectionReportSection SectionAdvance()
        {
            InvestmentProfileSectionReportSection CurrRs = SectionCurrent();
            if (CurrRs != null)
            {
                CurrRs.EndSection();
            }

            InvestmentProfileSectionReportSection NextSection = null;
            if (++_CurrentSection < _ReportSections.Length)
            {
                NextSection = _ReportSections[_CurrentSection];
                // The style is set before BeginSection so that the section starts in the chosen
                // style.
                NextSection.InvestmentProfileSection.Style = _Style;
                NextSection.BeginSection();
            }

            return NextSection;
        }

        public InvestmentProfileSheetStyle Style
        {
            get { return _Style; }
            set { _Style = value; }
        }

        public InvestmentProfile InvestmentProfile
        {
            get { return _IProfile; }
        }

        public override void BeginSection()
        {
            // The cursor is reset on every print run, so a second run starts again from the first
            // section.
            _CurrentSection = -1;

            // The profile is created only on the first run, and later runs reuse it.
            if (_AlreadyCreated == false)
            {
                // Create the whole sheet using the 'monochrome style colour scheme'. This will
                // ensure that each sheet has the headings at the bottom of the page, NOT the top

                _IProfile.Style = InvestmentProfileSheetStyle.Monochrome;
                _IProfile.Create();
                _AlreadyCreated = true;
            }

            // Get the first section in a state to be printed - my caller will take care
            // of outputting the current section to the printer gfx
            SectionAdvance();
        }

        public override void QueryPageSettings(PageSettings settings)
        {
            // The base settings are applied first so that the current section can override them.
            base.QueryPageSettings(settings);

            InvestmentProfileSectionReportSection currRs = SectionCurrent();
            if (currRs != null)
            {
                currRs.QueryPageSettings(settings);
            }
        }

        /// <summary>
        /// BeginSection must already have made a section current. With 2 sections, a page that
        /// finishes section 0 advances to section 1 and returns false, so more pages follow. When
        /// section 1 finishes, advancing returns null and the method returns true.
        /// </summary>
        public override bool PrintPage(Graphics gfx)
        {
            bool allDone = true;

            allDone = SectionCurrent().PrintPage (gfx);
            if (allDone)
            {
                if (SectionAdvance() != null)
                {
                    allDone = false;
                }
            }

            return allDone;
        }

        /// <summary>
        /// Nothing is ended here beyond the base behaviour, because each section is ended when the
        /// cursor advances past it.
        /// </summary>
        public override void EndSection()
        {
            base.EndSection();
        }
    }    
}
