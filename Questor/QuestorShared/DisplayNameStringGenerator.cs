/*
 * Builds the display label for a line-pipe component. When there is more than one section, the
 * label gives only the section count. Otherwise it shows the diameter with the default
 * medium-length unit abbreviation and the material name. Wall thickness is added for materials
 * outside the composite group.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.QuestorShared
{
    public static class DisplayNameStringGenerator
    {
        public static string LinePipe(Material pipelineMaterial, double diameter, double wallThickness_in,int numberOfSections)
        {
            // Counts of 1 or less, including zero or negative, fall through to the detailed label;
            // for example, 3 gives "Linepipe (3 sections)".
            if (numberOfSections > 1)
            {
                return $@"Linepipe ({numberOfSections} sections)";
            }
            else
            {
                return GenerateLinePipeDisplayString(diameter, wallThickness_in, pipelineMaterial);
            }
        }

        private static string GenerateLinePipeDisplayString(double diameter,
                                                            double wallThickness_in,
                                                            Material pipelineMaterial)
        {
            // The diameter is printed as passed in, without conversion; only the abbreviation
            // comes from the default unit.
            string diameterValueUnitString = $"{diameter} {UnitHandler.DefaultUnitAbbreviation(QUnitCategoryID.LengthMedium)}";
            string materialString = PipelineSizing.MaterialTypeStringEn(pipelineMaterial);


            switch (pipelineMaterial)
            {
                
                // Composite materials leave out the wall-thickness term.
                case Material.CompositeHDPE:
                case Material.CompositeHDPEXLPE:
                case Material.CompositeGRE:
                    return $@"Linepipe (D = {diameterValueUnitString}, {materialString})";                    
                    
                default:
                    // Wall thickness arrives in inches and is converted to the default unit of the
                    // pipeline-walls category for display.
                    string tString = UnitHandler.ValueInDefaultUnitDisplayString( wallThickness_in, QUnitID.Length_Inches, QUnitCategoryID.PipelineWalls);
                    return $@"Linepipe (D = {diameterValueUnitString}, t = {tString}, {materialString})";
            }
        }
    }
}
