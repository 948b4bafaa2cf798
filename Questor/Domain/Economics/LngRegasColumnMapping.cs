/*
 * Supplies fixed column positions for the LNG regas layout by overriding LngRegasColumnMapper's
 * position properties with constants. Header positions form label/value pairs across five
 * top-section columns, and yearly positions index each line item of a year. Changing a number
 * moves where that field is taken from.
 */
namespace RalnoTo.Questor.Domain.Economics
{
    class LngRegasColumnMapping : LngRegasColumnMapper
    {
        #region Header
        /// <summary>
        /// In most pairs the value sits two columns right of its label, but pair 2 puts the value
        /// directly beside it, at 6.
        /// </summary>
        public override int TopSectionColumn1_Label { get { return 1; } }
        public override int TopSectionColumn1_Value { get { return 3; } }

        public override int TopSectionColumn2_Label { get { return 5; } }
        public override int TopSectionColumn2_Value { get { return 6; } } 

        public override int TopSectionColumn3_Label { get { return 8; } }
        public override int TopSectionColumn3_Value { get { return 10; } }

        public override int TopSectionColumn4_Label { get { return 12; } }
        public override int TopSectionColumn4_Value { get { return 14; } }

        public override int TopSectionColumn5_Label { get { return 16; } }
        public override int TopSectionColumn5_Value { get { return 18; } }
        #endregion

        public override int YearlyHeading { get { return 0; } }

        /// <summary>
        /// Yearly positions 0 to 18 each appear once; explore (2) comes before seismic (3), so
        /// declaration order here isn't column order.
        /// </summary>
        public override int YearlyProjectCosts { get { return 1; } }
        public override int YearlyEASeismic { get { return 3; } }
        public override int YearlyEAExplore { get { return 2; } }
        public override int YearlyEAAppraisal { get { return 4; } }
        public override int YearlyDRTangible { get { return 5; } }
        public override int YearlyDRIntangible { get { return 6; } }
        public override int CapexFacilities { get { return 7; } }
        public override int YearlyCapexOther { get { return 8; } }
        public override int YearlyOpexFixed { get { return 9; } }
        public override int YearlyOpexVariable { get { return 10; } }
        public override int YearlyOpexTariffs { get { return 11; } }
        public override int YearlyOpexLeases { get { return 12; } }
        public override int YearlyOpexCO2Emissions { get { return 13; } }
        public override int YearlyDecomm { get { return 14; } }
        public override int YearlyCO2Emissions { get { return 15; } }
        public override int YearlyOilProfile { get { return 16; } }
        public override int YearlyCondProfile { get { return 17; } }
        public override int YearlyGasProfile { get { return 18; } }
    }
}
