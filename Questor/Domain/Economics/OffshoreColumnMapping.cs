/*
 * Fixes the column numbers for an offshore economics layout by overriding each position property
 * of OffshoreColumnMapper with a constant: a top section of five label/value pairs, and a yearly
 * table whose heading, cost, emission and production-profile series each get their own column.
 */
namespace RalnoTo.Questor.Domain.Economics
{
    internal class OffshoreColumnMapping : OffshoreColumnMapper
    {
        /// <summary>
        /// Each value column sits two after its label, so pair 1 spans 1 and 3; pairs 1 to 4 step
        /// by four, while pair 5 jumps to 20 and 22, leaving 16 through 19 unused by this section.
        /// </summary>
        public override int TopSectionColumn1_Label { get { return 1; } }
        public override int TopSectionColumn1_Value { get { return 3; } }
        public override int TopSectionColumn2_Label { get { return 5; } }
        public override int TopSectionColumn2_Value { get { return 7; } }
        public override int TopSectionColumn3_Label { get { return 9; } }
        public override int TopSectionColumn3_Value { get { return 11; } }
        public override int TopSectionColumn4_Label { get { return 13; } }
        public override int TopSectionColumn4_Value { get { return 15; } }
        public override int TopSectionColumn5_Label { get { return 20; } }
        public override int TopSectionColumn5_Value { get { return 22; } }

        /// <summary>
        /// The yearly columns run without gaps or repeats from 0 to 22, but not in declaration
        /// order: YearlyEAExplore takes 2 and YearlyEASeismic 3.
        /// </summary>
        public override int YearlyHeading { get { return 0; } }
        public override int YearlyProjectCosts { get { return 1; } }
        public override int YearlyEASeismic { get { return 3; } }
        public override int YearlyEAExplore { get { return 2; } }
        public override int YearlyEAAppraisal { get { return 4; } }
        public override int YearlyDRTangible { get { return 5; } }
        public override int YearlyDRIntangible { get { return 6; } }
        public override int YearlyCapexSubsea { get { return 7; } }
        public override int YearlyCapexPipelines { get { return 8; } }
        public override int YearlyCapexTopsides { get { return 9; } }
        public override int YearlyCapexStructures { get { return 10; } }
        public override int YearlyCapexFloaters { get { return 11; } }
        public override int YearlyCapexOther { get { return 12; } }
        public override int YearlyOpexFixed { get { return 13; } }
        public override int YearlyOpexVariable { get { return 14; } }
        public override int YearlyOpexTariffs { get { return 15; } }
        public override int YearlyOpexLeases { get { return 16; } }
        public override int YearlyOpexCO2Emissions { get { return 17; } }
        public override int YearlyDecomm { get { return 18; } }
        public override int YearlyCO2Emissions { get { return 19; } }
        public override int YearlyOilProfile { get { return 20; } }
        public override int YearlyCondProfile { get { return 21; } }
        public override int YearlyGasProfile { get { return 22; } }
    }
}
