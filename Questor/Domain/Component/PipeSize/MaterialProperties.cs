using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component.PipeSize
{
    public static class MaterialProperties
    {
        /// <summary>
        /// Gets the material density kg per m3.
        /// </summary>
        /// <param name="lineMaterial">The line material.</param>
        public static double GetMaterialDensityKgPerM3(Material lineMaterial)
        {
            return GetMaterialProperty(lineMaterial, TabPLMaterialProperties.KEY_Mat_Density_COL, QUnitID.Solid_density_Kilograms_per_cubic_metre);
        }

        /// <summary>
        /// Gets the corrosion allowance mm.
        /// </summary>
        /// <param name="lineMaterial">The line material.</param>
        public static double GetCorrosionAllowanceMm(Material lineMaterial)
        {
            return GetMaterialProperty(lineMaterial, TabPLMaterialProperties.KEY_Mat_CA_COL, QUnitID.Length_Millimetres);
        }

        public static double GetCorrosionAllowanceIn(Material lineMaterial)
        {
            return GetMaterialProperty(lineMaterial, TabPLMaterialProperties.KEY_Mat_CA_COL, QUnitID.Length_Inches);
        }

        /// <summary>
        /// Gets the yield stress psi.
        /// </summary>
        /// <param name="lineMaterial">The line material.</param>
        public static double GetYieldStressPsi(Material lineMaterial)
        {
            return GetMaterialProperty(lineMaterial, TabPLMaterialProperties.KEY_Mat_YieldStress_COL, QUnitID.Stress_Pounds_per_square_inch);
        }

        /// <summary>
        /// Gets the thickness of the cladding in inches.
        /// </summary>
        public static double GetCladdingThicknessIn(Material lineMaterial)
        {
            var claddingThickness_mm = GetCladdingThicknessMm(lineMaterial);
            return CoreUnitDatabase.Convert(
                CoreUnitCategoryID.Length,
                QUnitID.Length_Millimetres,
                QUnitID.Length_Inches,
                claddingThickness_mm);
        }

        /// <summary>
        /// Gets the thickness of the cladding in mm.
        /// </summary>
        public static double GetCladdingThicknessMm(Material lineMaterial)
        {
            // Only HDPE carries a 3 mm cladding. A new Material member has to be added to
            // this Choose call.
            return lineMaterial.Choose(
                carbonSteelX52: 0,
                carbonSteelX60: 0,
                carbonSteelX65: 0,
                carbonSteelX70: 0,
                carbonSteelX80: 0,
                clad316Stainless: 0,
                clad825Alloy: 0,
                duplex: 0,
                CRA: 0,
                flexible: 0,
                GRP: 0,
                HDPE: 3);
        }

        /// <summary>
        /// Gets the material property.
        /// </summary>
        /// <param name="lineMaterial">The line material.</param>
        /// <param name="returnPropertyColumn">The return property column.</param>
        /// <param name="returnUnit">The return unit.</param>
        private static double GetMaterialProperty(
            Material lineMaterial,
            TabPLMaterialProperties returnPropertyColumn,
            QUnitID returnUnit)
        {
            // Rows are matched by the English material description string in the material
            // properties table. A material name that is missing from the table fails the lookup.
            var searchColumnValue = PipelineSizing.MaterialTypeStringEn(lineMaterial);

            var dataReader = JetDBReader.TechnicalGlobal;

            return dataReader.GetItemFromTable(
                DataItem.PIPELINESIZING_MATERIALPROPERTIES,
                searchColumnValue,
                (int)TabPLMaterialProperties.KEY_Mat_Desc_COL,
                (int)returnPropertyColumn,
                returnUnit);
        }
    }
}
