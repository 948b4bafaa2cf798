/*
 * Estimates design and project-management man-hours for a topside and stores them in its "Design"
 * and "ProjMan" properties. Calculate chooses one of two lookup tables from the Configuration
 * value, with 4 meaning compact. For each weight category, it multiplies the cost-sheet weight by
 * a man-hours-per-tonne rate looked up against that same weight, sums the results and rounds them.
 * Project-management hours are the design man-time read from the cost sheet after "Design" is set,
 * multiplied by a ratio looked up by the topside's total dry weight.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    class DesignProjMan
    {
        /// <summary>
        /// Topside that supplies cost-sheet weights, man-time, dry weight and the technical
        /// database.
        /// </summary>
        Topside _topside;
        /// <summary>
        /// Property set of the topside, cached once; it is read for Configuration and written for
        /// Design and ProjMan.
        /// </summary>
        QProperties _topsideProps;

        public DesignProjMan(Topside topside)
        {
            _topside = topside;
            // Properties is reached through the IQTechnicalEngine interface, so the topside must
            // implement it or the cast throws.
            _topsideProps = ((IQTechnicalEngine)_topside).Properties;
        }

        internal void Calculate()
        {
            int topsideConfig = _topsideProps["Configuration"].ToInt();

            double designHours = 0.0;
            // The compact branch sums three categories and leaves out drilling; every other
            // configuration value also adds drilling hours from the general table.
            if (topsideConfig == 4)  //compact
            {
                designHours += DesignHours(EquipmentBulks_te(), DataItem.Project_Weight_RelationFEED_Detailed_Comp, tblTXDesignMgmtCompact.eDesignMgmtDetailedFEED_Compact_DryWeight_TE, tblTXDesignMgmtCompact.eDesignMgmtDetailedFEED_Compact_DesignMhrsTE);
                designHours += DesignHours(Steel_te(), DataItem.Project_Weight_RelationFEED_Detailed_Comp, tblTXDesignMgmtCompact.eDesignMgmtDetailedFEED_Compact_DryWeight_TE, tblTXDesignMgmtCompact.eDesignMgmtDetailedFEED_Compact_DesignMhrsPean);
                designHours += DesignHours(Quarters_te(), DataItem.Project_Weight_RelationFEED_Detailed_Comp, tblTXDesignMgmtCompact.eDesignMgmtDetailedFEED_Compact_DryWeight_TE, tblTXDesignMgmtCompact.eDesignMgmtDetailedFEED_Compact_DesignMhrsQuarters);
            }
            else
            {
                designHours += DesignHours(EquipmentBulks_te(), DataItem.Project_WeightRelationDesignAndProjMgmt, tblTXDesignMgmtMeta.eDesignMgmtDesignDryWeightTE, tblTXDesignMgmtMeta.eDesignMgmtDesignDesignMhrsTE);
                designHours += DesignHours(Steel_te(), DataItem.Project_WeightRelationDesignAndProjMgmt, tblTXDesignMgmtMeta.eDesignMgmtDesignDryWeightTE, tblTXDesignMgmtMeta.eDesignMgmtDesignDesignMhrsPean);
                designHours += DesignHours(Quarters_te(), DataItem.Project_WeightRelationDesignAndProjMgmt, tblTXDesignMgmtMeta.eDesignMgmtDesignDryWeightTE, tblTXDesignMgmtMeta.eDesignMgmtDesignDesignMhrsQuarters);
                designHours += DesignHours(Drilling_te(), DataItem.Project_WeightRelationDesignAndProjMgmt, tblTXDesignMgmtMeta.eDesignMgmtDesignDryWeightTE, tblTXDesignMgmtMeta.eDesignMgmtDesignDesignMhrsDrilling);
            }
            // Rounding happens once on the total, so per-category sums are not rounded separately.
            designHours = RoundManHours(designHours);
            _topsideProps["Design"].Parse(designHours, QUnitID.Man_time_Man_hours);

            // Takes the design man-time from the cost sheet instead of the local total, so it
            // depends on the Design property written just above.
            double designMhrsPropTE = _topside.GetManTimeFromCostSheet("Design");
           
            //Calculate project management man-hours
            double projManMHours;
            if (topsideConfig == 4)  //compact
            {
                projManMHours = GetProjectManagementHours(_topside.DryWeight, designMhrsPropTE, DataItem.Project_Weight_RelationFEED_Detailed_Comp, tblTXDesignMgmtCompact.eDesignMgmtDetailedFEED_Compact_DryWeight_TE, tblTXDesignMgmtCompact.eDesignMgmtDetailedFEED_Compact_DesignMhrsRatio);
            }
            else
            {
                projManMHours = GetProjectManagementHours(_topside.DryWeight, designMhrsPropTE, DataItem.Project_WeightRelationDesignAndProjMgmt, tblTXDesignMgmtMeta.eDesignMgmtDesignDryWeightTE, tblTXDesignMgmtMeta.eDesignMgmtDesignProjMgmtRatio);
            }
            // Project-management hours go through the same rounding as design hours.
            projManMHours = RoundManHours(projManMHours);
            _topsideProps["ProjMan"].Parse(projManMHours, QUnitID.Man_time_Man_hours);
        }

        /// <summary>
        /// Mhrs bigger than 100 are rounded to 10's.
        /// Mhrs bigger than 1000 are rounded to 100's.
        /// </summary>
        private double RoundManHours(double hours)
        {
            int decimalPlaces = 0;  //only want whole man-hours
            // The tests are strict: 1234 gives -2 and becomes 1200, 456 gives -1 and becomes 460,
            // while exactly 1000 falls to tens and exactly 100 stays at whole hours.
            if (hours > 1000)
            {
                decimalPlaces = -2;
            }
            else if (hours > 100)
            {
                decimalPlaces = -1;
            }
            return Maths.Round(hours, decimalPlaces);
        }

        private double EquipmentBulks_te()
        {
            // Equipment bulks are the sum of the five fabrication weights equipment, piping,
            // electrical, instruments and others.
            return _topside.GetWeightFromCostSheet("EquipmentFab") + _topside.GetWeightFromCostSheet("PipingFab") + _topside.GetWeightFromCostSheet("ElectricalFab") + _topside.GetWeightFromCostSheet("InstrumentsFab") + _topside.GetWeightFromCostSheet("OthersFab");
        }

        private double Steel_te()
        {
            return _topside.GetWeightFromCostSheet("PrimarySteelFab") + _topside.GetWeightFromCostSheet("SecondarySteelFab");
        }

        private double Drilling_te()
        {
            return _topside.GetWeightFromCostSheet("DrillingFacilities");
        }

        private double Quarters_te()
        {
            return _topside.GetWeightFromCostSheet("Quarters");
        }

        /// <summary>
        /// returns Design Hours.
        /// </summary>
        private double DesignHours<TTableColumn>(double massTe, DataItem designTable, TTableColumn columnDryWeight, TTableColumn colToReturn)
            where TTableColumn : IConvertible
        {
            // The rate is looked up by the category's own mass, so each category gets its own
            // table row; a mass of zero yields zero hours whatever the rate.
            return _topside.TechnicalDatabase.GetItemFromTable<TTableColumn>(designTable, massTe, columnDryWeight, QUnitID.Mass_Tonnes, colToReturn, QUnitID.Man_time_per_mass_Man_hours_per_tonne) * massTe;
        }

        private double GetProjectManagementHours<TTableColumn>(double dryWeightTe, double designMhrs, DataItem managementTable, TTableColumn columnDryWeight, TTableColumn colRatio)
            where TTableColumn : IConvertible
        {
            // The ratio is keyed on the whole topside dry weight rather than on category weights
            // and is dimensionless, so the result stays in man-hours.
            double ratio = _topside.TechnicalDatabase.GetItemFromTable<TTableColumn>(managementTable, dryWeightTe, columnDryWeight, QUnitID.Mass_Tonnes, colRatio, QUnitID.Dimensionless_Dimensionless);
            return designMhrs * ratio;
        }
    }
}
