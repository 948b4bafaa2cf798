/*
 * Gives fixed column indexes for the summary sheet by overriding the SummaryColumnMapper
 * properties, so code that fills or reads that sheet asks the mapper instead of using numbers
 * directly. Header label and value pairs sit on odd columns from 1 to 19. The yearly columns use
 * the same 0 to 19 range.
 */
namespace RalnoTo.Questor.Domain.Economics
{
    /// <summary>
    /// Concrete column layout of the summary (combined) sheet: the yearly columns the summary adds
    /// up from the other sections, facilities and pipelines capex in one column each, running from
    /// 0 to 19 with the gas profile last.
    /// </summary>
    internal class SummaryColumnMapping : SummaryColumnMapper
    {
        #region Header
        /// <summary>
        /// Each header pair puts its value two columns after its label, and the next pair starts
        /// two columns later; for example, pair 3 has its label at 9 and its value at 11, and pair
        /// 5 ends at column 19.
        /// </summary>
        public override int TopSectionColumn1_Label { get { return 1; } }
        public override int TopSectionColumn1_Value { get { return 3; } }

        public override int TopSectionColumn2_Label { get { return 5; } }
        public override int TopSectionColumn2_Value { get { return 7; } }

        public override int TopSectionColumn3_Label { get { return 9; } }
        public override int TopSectionColumn3_Value { get { return 11; } }

        public override int TopSectionColumn4_Label { get { return 13; } }
        public override int TopSectionColumn4_Value { get { return 15; } }

        public override int TopSectionColumn5_Label { get { return 17; } }
        public override int TopSectionColumn5_Value { get { return 19; } }
        #endregion

        /// <summary>
        /// The yearly indexes 0 to 19 run on with no gaps and no repeats, so adding a yearly column
        /// means renumbering every column after it.
        /// </summary>
        public override int YearlyHeading { get { return 0; } }

        public override int YearlyProjectCosts { get { return 1; } }
        public override int YearlyEAExplore { get { return 2; } }
        public override int YearlyEASeismic { get { return 3; } }
        public override int YearlyEAAppraisal { get { return 4; } }
        public override int YearlyDRTangible { get { return 5; } }
        public override int YearlyDRIntangible { get { return 6; } }
        /// <summary>
        /// Facilities and pipelines capex take one column each, between drilling intangibles at 6
        /// and other capex at 9.
        /// </summary>
        public override int CapexFacilities { get { return 7; } }
        public override int CapexPipelines { get { return 8; } }
        public override int YearlyCapexOther { get { return 9; } }
        public override int YearlyOpexFixed { get { return 10; } }
        public override int YearlyOpexVariable { get { return 11; } }
        public override int YearlyOpexTariffs { get { return 12; } }
        public override int YearlyOpexLeases { get { return 13; } }
        public override int YearlyOpexCO2Emissions { get { return 14; } }
        public override int YearlyDecomm { get { return 15; } }
        public override int YearlyCO2Emissions { get { return 16; } }
        /// <summary>
        /// The three production profiles come last, oil at 17, condensate at 18 and gas at 19.
        /// </summary>
        public override int YearlyOilProfile { get { return 17; } }
        public override int YearlyCondProfile { get { return 18; } }
        public override int YearlyGasProfile { get { return 19; } }
    }
}
