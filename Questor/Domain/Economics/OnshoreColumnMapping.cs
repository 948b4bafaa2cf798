/*
 * Supplies the fixed integer positions that the onshore layout uses, overriding each position that
 * OnshoreColumnMapper declares. Every value is a constant, so this mapping carries no state and
 * can be shared freely.
 */
namespace RalnoTo.Questor.Domain.Economics
{
    internal class OnshoreColumnMapping : OnshoreColumnMapper
    {
        /// <summary>
        /// The top section has five label and value pairs. Gaps between pairs are uneven: label 1
        /// has its value at 3, while label 5 has its value at 6.
        /// </summary>
        public override int TopSectionColumn1_Label { get { return 1; } }
        public override int TopSectionColumn1_Value { get { return 3; } }
        public override int TopSectionColumn2_Label { get { return 5; } }
        public override int TopSectionColumn2_Value { get { return 6; } }
        public override int TopSectionColumn3_Label { get { return 9; } }
        public override int TopSectionColumn3_Value { get { return 11; } }
        public override int TopSectionColumn4_Label { get { return 13; } }
        public override int TopSectionColumn4_Value { get { return 15; } }
        public override int TopSectionColumn5_Label { get { return 20; } }
        public override int TopSectionColumn5_Value { get { return 22; } }

        /// <summary>
        /// The yearly positions run from 0 to 22 with no gaps or repeats.
        /// </summary>
        public override int YearlyHeading { get { return 0; } }
        public override int YearlyProjectCosts { get { return 1; } }
        /// <summary>
        /// Seismic is 3 and Explore is 2, so these two are listed out of numeric order. Any code
        /// that assumes declaration order matches position would read them swapped.
        /// </summary>
        public override int YearlyEASeismic { get { return 3; } }
        public override int YearlyEAExplore { get { return 2; } }
        public override int YearlyEAAppraisal { get { return 4; } }
        public override int YearlyDRTangible { get { return 5; } }
        public override int YearlyDRIntangible { get { return 6; } }
        /// <summary>
        /// The Capex entries take positions 7 to 11, directly after the two D&amp;R entries.
        /// </summary>
        public override int CapexProdfacils { get { return 7; } }
        public override int CapexWPGroups { get { return 8; } }
        public override int CapexTerminals { get { return 9; } }
        public override int CapexPipelines { get { return 10; } }
        public override int CapexInfrastructure { get { return 11; } }
        public override int YearlyCapexOther { get { return 12; } }
        public override int YearlyOpexFixed { get { return 13; } }
        public override int YearlyOpexVariable { get { return 14; } }
        public override int YearlyOpexTariffs { get { return 15; } }
        public override int YearlyOpexLeases { get { return 16; } }
        public override int YearlyOpexCO2Emissions { get { return 17; } }
        public override int YearlyDecomm { get { return 18; } }
        /// <summary>
        /// YearlyCO2Emissions (19) is a separate position from YearlyOpexCO2Emissions (17).
        /// </summary>
        public override int YearlyCO2Emissions { get { return 19; } }
        public override int YearlyOilProfile { get { return 20; } }
        public override int YearlyCondProfile { get { return 21; } }
        public override int YearlyGasProfile { get { return 22; } }
    }
}
