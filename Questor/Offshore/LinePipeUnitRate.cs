/*
 * Prices line pipe per length. The steel rate per tonne, looked up by nominal diameter in the
 * column for the pipe material, is multiplied by the pipe weight per kilometre. The result is then
 * converted from per kilometre to the caller's length unit. The weight comes from Weight.Calculate
 * using the outer diameter, wall and cladding thickness, a fixed corrosion coat, the buckle-arrest
 * flag and the material.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;
using PipeSize = RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Offshore
{
    /// <summary>
    /// Calculates unit rate for linepipe (pipeline and risers).
    /// </summary>
    public static class LinePipeUnitRate
    {

        public static double GetUnitRate_PerLength(
            DBReader costDatabase,
            double nominalDiameter_in,
            double outerDiameter_in,
            double wallThickness_in,
            double claddingThickness_in,
            PipeSize.Material material,
            bool isBuckleArrested,
            QUnitID lengthUnitId)
        {

            // The rate is keyed on nominal diameter, while the weight below is computed from the
            // outer diameter, so the two diameters play different roles.
            double unitRateSteel_per_te = GetSteelUnitRate_PerTe(costDatabase, material, nominalDiameter_in);
            double weight_te_per_km = CalculateWeight_tePerKm(outerDiameter_in, wallThickness_in, claddingThickness_in, material, isBuckleArrested);
            // This product is treated as a rate per kilometre, which is why the conversion below
            // starts from Length_Kilometres. For example, 2 te/km at 1500 per tonne gives 3000 per
            // km.
            double unitRate_perLength = weight_te_per_km * unitRateSteel_per_te;

            return CoreUnitDatabase.ConvertUnitRate(CoreUnitCategoryID.Length, QUnitID.Length_Kilometres, lengthUnitId, unitRate_perLength);
        }


        internal static double GetSteelUnitRate_PerTe(DBReader costDatabase, PipeSize.Material material, double nominalDiameter_in)
        {

            TabPLSteelGrades materialColumn;

            // Each material selects one steel grade column. Any material without a case uses the
            // same column as c_20C instead of throwing.
            switch (material)
            {
                case Material.c_20C:
                    materialColumn = TabPLSteelGrades.NameQuestor_ComponentMaterials___6270;
                    break;
                    
                case Material.API5LX:
                    materialColumn = TabPLSteelGrades.NameQuestor_ComponentMaterials___6271;
                    break;
                    
                case Material.CarbonSteelX60:
                    materialColumn = TabPLSteelGrades.NameQuestor_ComponentMaterials___6275;
                    break;
                    
                case Material.CarbonSteelX65:
                    materialColumn = TabPLSteelGrades.NameQuestor_ComponentMaterials___6280;
                    break;
                    
                case Material.CarbonSteelX80:
                    materialColumn = TabPLSteelGrades.NameQuestor_ComponentMaterials___6285;
                    break;
                    
                case Material.Duplex:
                    materialColumn = TabPLSteelGrades.NameQuestor_ComponentMaterials___6290;
                    break;
                    
                case Material.API5LC:
                    materialColumn = TabPLSteelGrades.NameQuestor_ComponentMaterials___28358;
                    break;

                case Material.SuperDuplex:
                    materialColumn = TabPLSteelGrades.NameQuestor_ComponentMaterials_SuperDuplex;
                    break;

                default:
                    materialColumn = TabPLSteelGrades.NameQuestor_ComponentMaterials___6270;
                    break;                    
            }

            // The nominal diameter is matched in inches against the diameter column, and the
            // material column is read per tonne.
            return costDatabase.GetItemFromTable(
                (DataItem)TabPLSteelGrades.PL_SteelDiam,
                nominalDiameter_in,
                TabPLSteelGrades.NominalDiameter_in_02_Up_X_42_inch,
                QUnitID.Length_Inches,
                materialColumn,
                QUnitID.Mass_Tonnes);
        }


        private static double CalculateWeight_tePerKm(double nominalDiameter_in, double wallThickness_in, double claddingThickness_in, PipeSize.Material material, bool isBuckleArrested)
        {
            // The corrosion coat is fixed at 1.0 inch for every pipe rather than taken from the
            // caller.
            const double corrosionCoat_in = 1.0;
            // The caller's outer diameter arrives in this method's nominalDiameter_in parameter
            // and is passed on as the first argument.
            double weight = Weight.Calculate(nominalDiameter_in, wallThickness_in, claddingThickness_in, corrosionCoat_in, isBuckleArrested, material);

            return weight;
        }
    }
}
