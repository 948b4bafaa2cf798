/*
 * Sizes a pipe from a design pressure, a corrosion allowance and a required internal diameter,
 * using a fixed table of outer diameters. For each table diameter, MinWallThickness gives the
 * pressure-based wall plus allowance. RoundUpWallThickness snaps that up to a listed wall, and
 * InternalDiameter subtracts two walls from the outer diameter. GetFlowlineDimensions takes the
 * first size whose bore meets the requirement, or one size larger for two-phase flow.
 * GetDimensions and GetDimensions2ph add the walls back to report an outer diameter, and
 * GetAnnulusArea gives the steel cross-section of a chosen pipe.
 */
using System;

namespace RalnoTo.Questor.QuestorShared
{
    static class Flowline
    {
        /// <summary>
        /// Outer diameters in inches, ascending; index i lines up with pipeNominalIn[i] and with
        /// every per-size array built from this table.
        /// </summary>
        static private double[] pipeODsIn;

        /// <summary>
        /// Nominal sizes parallel to pipeODsIn; for the entries 3 to 12 the outer diameter is
        /// larger than the nominal figure, and from 14 upward the two match.
        /// </summary>
        static private double[] pipeNominalIn;

        /// <summary>
        /// Available wall thicknesses in inches, ascending, searched in order by
        /// RoundUpWallThickness.
        /// </summary>
        static private double[] pipeWTsIn;

        static Flowline()
        {
            pipeODsIn = new double[]{3.5, 4.5, 6.625, 8.625, 10.75, 12.75, 14, 16, 18, 20, 22, 24, 26, 28,
                                  30, 32, 34, 36, 38, 40, 42, 44, 48, 56, 60, 64, 68, 72};

            pipeNominalIn = new double[]{3, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30, 32, 34, 
                                         36, 38, 40, 42, 44, 48, 56, 60, 64, 68, 72};

            pipeWTsIn = new double[]{0, 0.25, 0.281, 0.312, 0.344, 0.375, 0.406, 0.438, 0.469, 0.5, 0.562,
                                     0.625, 0.688, 0.75, 0.812, 0.875, 0.938, 1, 1.125, 1.188, 1.375, 1.625,
                                     1.875, 2, 2.25, 2.5, 2.75, 3, 3.25, 3.5, 3.75, 4.25, 4.5, 4.75, 5,
                                     5.25, 5.5, 5.75, 6};
        }

        /// <summary>
        /// Returns one rounded-up wall thickness per entry of pipeODsIn, in the same order, for the
        /// given pressure and allowance.
        /// </summary>
        static private double[] WallThicknessActual(double designPressureBara, double corrosionAllowanceIn)
        {
            var wallThickActual = new double[pipeODsIn.GetUpperBound(0)+1];

            for (int i = 0; i <= wallThickActual.GetUpperBound(0); i++)
            {
                wallThickActual[i] = Flowline.RoundUpWallThickness(designPressureBara, pipeODsIn[i], corrosionAllowanceIn);
            }

            return wallThickActual;
        }

        static private double[] InternalDiameter(double designPressureBara, double corrosionAllowanceIn)
        {
            var internalDiameterActual = new double[pipeODsIn.GetUpperBound(0) + 1];

            double[] wallThick = Flowline.WallThicknessActual(designPressureBara, corrosionAllowanceIn);

            for (int i = 0; i <= internalDiameterActual.GetUpperBound(0); i++)
            {
                // The bore is the outer diameter less two walls, e.g. 10.75 - 2 * 0.469 = 9.812 at
                // 100 bara with a 0.125 allowance.
                internalDiameterActual[i] = pipeODsIn[i] - 2 * wallThick[i];
            }

            return internalDiameterActual;
        }

        /// <summary>
        /// Scans sizes smallest first and reports the first whose internal diameter is at least
        /// pipeIDin; for two-phase flow it takes the next size up unless the match is already the
        /// largest. Example at 100 bara, 0.125 allowance and 9 in needed: the 8.625 size gives
        /// 7.813 in and the 10.75 size gives 9.812 in, so single phase yields nominal 10 and two
        /// phase yields the 12 entry.
        /// </summary>
        static private void GetFlowlineDimensions(double pipeIDin, double designPressureBara,
                                               double corrosionAllowanceIn, bool twoPhase,
                               out double internalDiameterActual, out double wallThicknessActual,
                               out double nominalDiameter)
        {
            var iD = Flowline.InternalDiameter(designPressureBara, corrosionAllowanceIn);

            var wallThick = Flowline.WallThicknessActual(designPressureBara, corrosionAllowanceIn);

            // These defaults remain when no table size is big enough: the requested bore is echoed
            // as both the diameter and the nominal size, with the largest size's wall.
            internalDiameterActual = pipeIDin;
            wallThicknessActual = wallThick[wallThick.GetUpperBound(0)];
            nominalDiameter = pipeIDin;

            for (int j = 0; j <= iD.GetUpperBound(0); j++)
            {
                if (iD[j] >= pipeIDin)
                {
                    if (true == twoPhase)
                    {
                        if (j < iD.GetUpperBound(0))
                        {
                            wallThicknessActual = wallThick[j + 1];
                            internalDiameterActual = iD[j + 1];
                            nominalDiameter = pipeNominalIn[j + 1];
                        }
                        else
                        {
                            wallThicknessActual = wallThick[j];
                            internalDiameterActual = iD[j];
                            nominalDiameter = pipeNominalIn[j];
                        }
                    }
                    else
                    {
                        wallThicknessActual = wallThick[j];
                        internalDiameterActual = iD[j];
                        nominalDiameter = pipeNominalIn[j];
                    }
                    break;
                }
            }
        }

        static private double RoundUpWallThickness(double pipeWallThickIn)
        {
            // Walks the table upward, stopping short of its last entry, and returns the first
            // thickness not below the computed one.
            for (int j = 0; j < pipeWTsIn.GetUpperBound(0); j++)
            {
                if (pipeWTsIn[j] >= pipeWallThickIn)
                {
                    return pipeWTsIn[j];
                }
            }

            // Reached when every scanned entry is thinner; the computed thickness is then returned
            // unchanged.
            return pipeWallThickIn;
        }

        static private double RoundUpWallThickness(double designPressureBara,
                                                 double outerDiameterIn,
                                                 double corrosionAllowanceIn)
        {
            return Flowline.RoundUpWallThickness(
                Flowline.MinWallThickness(designPressureBara, outerDiameterIn, corrosionAllowanceIn));
        }

        /// <summary>
        /// Pressure-design wall plus corrosion allowance, t = P*D / (2*(S*E + P*Y)) + c, with the
        /// pressure converted from bar to psi. Example: 100 bara is 1450.38 psi; on a 10.75 in
        /// pipe, 15591.6 / 46160.3 = 0.338, and adding 0.125 gives 0.463 in, which rounds up to
        /// 0.469.
        /// </summary>
        static private double MinWallThickness(double designPressureBara, double outerDiameterIn, double corrosionAllowanceIn)
        {
            const double ALLOW_STRESS_PSI = 22500;    //API 16C calcs
            const double WELD_JOINT_EFF = 1;          //API 16C calcs
            const double FACTOR_Y = 0.4;              //API 16C calcs

            return
                (designPressureBara * 14.5038 * outerDiameterIn)
                /
                (2 * (ALLOW_STRESS_PSI * WELD_JOINT_EFF + designPressureBara * 14.5038 * FACTOR_Y))
                + corrosionAllowanceIn;
        }

        static public void GetDimensions( double designPressureBara, double minimumDiameterIn,
                                  double corrosionAllowanceIn, out double outerDiameterIn, 
                                  out double wallThicknessIn, out double nominalPipeSize)
        {
            double internalDiameterIn;

            Flowline.GetFlowlineDimensions(minimumDiameterIn, designPressureBara, 
                                           corrosionAllowanceIn,           false, //not twoPhase
                               out internalDiameterIn, out wallThicknessIn,
                               out nominalPipeSize);
            // Rebuilds the outer diameter from bore and wall; when a table size was found this
            // equals that size's outer diameter, otherwise it is the requested bore plus two of
            // the largest size's walls.
            outerDiameterIn = (internalDiameterIn + 2 * wallThicknessIn);
        }

        /// <summary>
        /// Same as GetDimensions but requests two-phase sizing, one table size larger than the
        /// first that fits.
        /// </summary>
        static public void GetDimensions2ph( double designPressureBara, double minimumDiameterIn,
                                             double corrosionAllowanceIn, out double outerDiameterIn,
                                             out double wallThicknessIn, out double nominalPipeSize)
        {
            double internalDiameterIn;

            Flowline.GetFlowlineDimensions(minimumDiameterIn, designPressureBara, 
                                           corrosionAllowanceIn,          true, //twoPhase
                               out internalDiameterIn, out wallThicknessIn,
                               out nominalPipeSize);

            outerDiameterIn = internalDiameterIn + 2 * wallThicknessIn;
        }

        /// <summary>
        /// Steel cross-section area, pi/4 * (OD^2 - ID^2), in the square of the input unit; a 10.75
        /// in pipe with a 0.469 in wall gives about 15.15 square inches.
        /// </summary>
        static public double GetAnnulusArea(double outerDiameterIn, double wallThickIn)
        {
            var iD = outerDiameterIn - (2 * wallThickIn);

            return ((Math.Pow(outerDiameterIn, 2) - Math.Pow(iD, 2)) * Math.PI / 4);
        }
    }
}
