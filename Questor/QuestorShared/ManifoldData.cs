/*
 * Estimates the steel mass of manifold headers and of the branch lines, flanges and valves feeding
 * them, and supplies fixed design limits such as velocities, molecular weights and corrosion
 * allowances. Pipe mass comes from Flowline.GetAnnulusArea converted to square metres, then
 * multiplied by steel density and length. Flange and valve masses come from power-law fits in
 * nominal size, offset by the ANSI class that DesignPressure.GetAnsiRating returns for the design
 * pressure. WeightManifold covers headers, WeightFlowlineAccessories covers branch lines, and
 * GetFlowlineCount turns an inlet count into a flowline count. Every constant is set once in the
 * constructor and only read afterwards.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.QuestorShared
{
    public class ManifoldData
    {
        public enum FlowlineType
        {
            WellFlowlines,
            RiserFlowlines
        }

        private double molWeightGInj;
        private double molWeightGasLift;
        private double maxVelLiq;
        private double maxVelGas;
        private double maxVelGasHP;
        private double maxVelWater;
        private double temperatureGas;
        private double flowlineSpace;
        private double steelDensity;
        /// <summary>
        /// Holds 0.125 for general use; corrosionAllowanceAcid holds 0.25, and CorrosionAllowance
        /// chooses between them.
        /// </summary>
        private double corrosionAllowance;
        private double corrosionAllowanceAcid;

        public ManifoldData()
        {
            molWeightGInj = 19;
            molWeightGasLift = 19;
            maxVelLiq = 2; //ft/sec
            maxVelGas = 15; //ft/sec
            maxVelGasHP = 10; //ft/sec
            maxVelWater = 2.5; //ft/sec
            temperatureGas = 40; //F
            flowlineSpace = 1;
            // Divided by 1000 wherever it is used, the same scaling the flange and valve fits
            // apply to their results, so all the masses that get summed share one unit.
            steelDensity = 7850;
            corrosionAllowance = 0.125;
            corrosionAllowanceAcid = 0.25;
        }

        public double MolWeightGInj
        {
            get { return this.molWeightGInj; }
        }

        public double MolWeightGasLift
        {
            get { return this.molWeightGasLift; }
        }

        public double MaxVelocityLiquid
        {
            get { return this.maxVelLiq; }
        }

        public double MaxVelocityWater
        {
            get { return this.maxVelWater; }
        }

        public double MaxVelocityGas
        {
            get { return this.maxVelGas; }
        }

        public double MaxVelocityGasHP
        {
            get { return this.maxVelGasHP; }
        }

        public double TemperatureGas
        {
            get { return this.temperatureGas; }
        }

        public double FlowlineSpacing
        {
            get { return this.flowlineSpace; }
        }
        
        public double SteelDensity
        {
            get { return this.steelDensity; }
        }

        /// <summary>
        /// Production and test manifolding get the acid allowance (0.25) when acidicConditions is
        /// true and 0.125 otherwise; every other subtype gets 0.125.
        /// </summary>
        public double CorrosionAllowance(Manifolding.ManifoldingSubType type, bool acidicConditions)
        {
            switch (type)
            {
                case Manifolding.ManifoldingSubType.Production:
                case Manifolding.ManifoldingSubType.Test:
                    return acidicConditions ? this.corrosionAllowanceAcid : this.corrosionAllowance;
                default:
                    return this.corrosionAllowance;
            }
        }

        /// <summary>
        /// Serves subtypes whose allowance does not depend on acidity; production and test throw,
        /// because their allowance must be chosen through the two-argument overload.
        /// </summary>
        public double CorrosionAllowance(Manifolding.ManifoldingSubType type)
        {
            switch (type)
            {
                case Manifolding.ManifoldingSubType.Production:
                case Manifolding.ManifoldingSubType.Test:
                    throw new ArgumentOutOfRangeException("type", type, "Corrosion allowance for production and test manifolding must specify acidic conditions.");
            } 
            return CorrosionAllowance(type, false);
        }

        public double WeightManifold(int allFlowlines, int numWells, int headerCount,
                                   double outerDiameterIn, double wallThickIn, double nominalSize,
                                   double designPressureBara, 
                                   out double length_m)
        {
            // Header length is the flowline pitch shared among the headers, truncated, plus one:
            // 12 flowlines with spacing 1 and 2 headers give (int)(11 / 2.0) + 1 = 6.
            length_m = (int)((allFlowlines - 1) * this.FlowlineSpacing/headerCount) + 1;
            // Square inches become square metres via 0.0254^2, so 15.15 in^2 becomes about 0.00977
            // m^2.
            double area = Flowline.GetAnnulusArea(outerDiameterIn, wallThickIn) * Math.Pow(0.0254, 2);
            double weight_kgPerM = area * (this.SteelDensity / 1000);
            // Holds the header pipe mass, length times mass per metre: 6 * (0.00977 * 7.85) =
            // 0.460 in the example.
            double cost =  length_m * weight_kgPerM;
            double weightFlanges = this.TotalFlangeWeight(nominalSize, DesignPressure.GetAnsiRating(designPressureBara));

            // With no wells the result is 0, whatever the header inputs are.
            if (numWells == 0)
            {
                return 0;
            }

            // Each header carries its own pipe length and its own flange set.
            return headerCount*(cost + weightFlanges);
        }

        /// <summary>
        /// Each header has two blind flanges and three ordinary flanges.
        /// </summary>
        private double TotalFlangeWeight(double nominalSize, double ratingANSI)
        {
            return 2*this.BlindFlangeWeight(nominalSize, ratingANSI) +
                   3*this.FlangeWeight(nominalSize, ratingANSI);
        }

        /// <summary>
        /// Fit mass = nominalSize^2.1 * 10^factor / 1000; for a 10 in class 900 blind flange this
        /// is 10^(2.1 + 0.05) / 1000 = 0.141.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters"),
         SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="no way to simplify without big readability loss")]
        private double BlindFlangeWeight(double nominalSize, double ratingANSI)
        {
            double factor = this.BlindFlangeANSIFactor(ratingANSI);

            return (Math.Pow(10, (Math.Log10(nominalSize) * 2.1 + factor))) / 1000;
        }

        /// <summary>
        /// Uses four class bands: below 900, exactly 900, above 900 up to 1500, and above 1500,
        /// which also catches a NaN rating.
        /// </summary>
        private double BlindFlangeANSIFactor(double ratingANSI)
        {
            double factor;

            if (ratingANSI < 900)
            {
                factor = -0.15;
            }
            else if (ratingANSI <= 900)
            {
                factor = 0.05;
            }
            else if (ratingANSI <= 1500)
            {
                factor = 0.26;
            }
            else
            {
                factor = 0.47;
            }
            return factor;
        }

        /// <summary>
        /// Same power-law form as BlindFlangeWeight, with exponent 1.8 and the offset taken from
        /// AnsiFactors.Flange.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        private double FlangeWeight(double nominalSize, double ratingANSI)
        {
            double factor = this.FlangeANSIFactor(ratingANSI);

            return (Math.Pow(10, (Math.Log10(nominalSize) * 1.8 + factor))) / 1000;
        }

        private double FlangeANSIFactor(double ratingAnsi)
        {
            return AnsiFactors.Flange(ratingAnsi);
        }
        
        /// <summary>
        /// Per branch line, sums pipe, flange, ball valve and check valve masses, then multiplies
        /// by flowlineCount. Production lines get 3 m of pipe, 6 flanges, 2 ball valves and 1 check
        /// valve. Test lines get 2 m, 2 flanges, 1 ball valve and no check valve. Other subtypes
        /// get 2 m, 4 flanges and one of each valve.
        /// </summary>
        public double WeightFlowlineAccessories(double DiameterIn, double WallThickIn, double NominalSize, int flowlineCount,
                                        int WellsRisers, Manifolding.ManifoldingSubType typeManifold, FlowlineType typeFlowline,
                                        double designPressureBara,
                                        out double branchLength_m)
        {
            double RatingANSI = DesignPressure.GetAnsiRating(designPressureBara);

            double branchLengthM = this.OneBranchLineLength(typeManifold);
            // Set before the WellsRisers check, so callers receive the single-branch length even
            // when the returned mass is 0.
            branchLength_m = branchLengthM;
            int Flanges = this.BranchLineFlangesPerFlowline(typeManifold);
            double LengthOfPipe = branchLengthM;
            double Area = Flowline.GetAnnulusArea(DiameterIn, WallThickIn) * Math.Pow(0.0254, 2);
            double Weight_kgPerM = Area * (this.steelDensity / 1000);
            
            double cost1 = LengthOfPipe * Weight_kgPerM;
            double cost2 = this.FlangeWeight(NominalSize, RatingANSI) * Flanges;
            double weightOfBallValve = this.BallValveWeight(NominalSize, RatingANSI);
            double weightOfCheckValve = this.CheckValveWeight(NominalSize, RatingANSI);

            int BallValves = this.BallValves(typeManifold, typeFlowline);
            int CheckValves = this.CheckValves(typeManifold, typeFlowline);

            double weight3 = BallValves * weightOfBallValve +
                          CheckValves * weightOfCheckValve;
            
            double total1 = (cost1 + cost2 + weight3);
            double branchLineMass;
            
            // No wells or risers means no branch lines, whatever flowlineCount says.
            if (WellsRisers == 0)
            {
                branchLineMass = 0;
            }
            else
            {
                branchLineMass = flowlineCount * total1;
            }

            return branchLineMass;
        }
        
        private double OneBranchLineLength(Manifolding.ManifoldingSubType type)
        {
            double length = 2;

            if (type == Manifolding.ManifoldingSubType.Production)
            {
                length = 3;
            }

            return length;
        }

        private int BranchLineFlangesPerFlowline(Manifolding.ManifoldingSubType type)
        {
            int flanges = 4;
            if (type == Manifolding.ManifoldingSubType.Production)
            {
                flanges = 6;
            }
            else if (type == Manifolding.ManifoldingSubType.Test)
            {
                flanges = 2;
            }

            return flanges;
        }

        private int CheckValves(Manifolding.ManifoldingSubType typeManifold, FlowlineType typeFlowline)
        {
            int checkvalves = 1;

            if (typeManifold == Manifolding.ManifoldingSubType.Test)
            {
                checkvalves = 0;
            }

            return checkvalves;
        }

        private int BallValves(Manifolding.ManifoldingSubType typeManifold, FlowlineType typeFlowline)
        {
            int ballvalves = 1;

            if (typeManifold == Manifolding.ManifoldingSubType.Production)
            {
                ballvalves = 2;
            }
            else if (typeManifold == Manifolding.ManifoldingSubType.Test)
            {
                ballvalves = 1;
            }

            return ballvalves;
        }

        private double BallValveWeight(double nominalSize, double ratingANSI)
        {
            double factor = this.BallValveANSIFactor(ratingANSI);

            // Fit mass = nominalSize^2.155 * 10^factor / 1000; a 10 in class 900 ball valve gives
            // 10^(2.155 + 0.799) / 1000 = 0.899.
            return (Math.Pow(10, (Math.Log10(nominalSize) * 2.155 + factor))) / 1000;
        }

        /// <summary>
        /// Offsets follow the same four class bands as BlindFlangeANSIFactor.
        /// </summary>
        protected internal double BallValveANSIFactor(double ratingANSI)
        {
            double factor;
            if (ratingANSI < 900)
            {
                factor = 0.544;
            }
            else if (ratingANSI <= 900)
            {
                factor = 0.799;
            }
            else if (ratingANSI <= 1500)
            {
                factor = 0.906;
            }
            else
            {
                factor = 0.991;
            }

            return factor;
        }

        private double CheckValveWeight(double nominalSize, double ratingANSI)
        {
            // A check valve is taken as half a ball valve of the same size and class, about 0.45
            // in the 10 in class 900 example.
            return 0.5 * BallValveWeight(nominalSize, ratingANSI);
        }

        /// <summary>
        /// Fewer than 5 inlets map to themselves, 5 to 10 inlets gain one flowline, and more than
        /// 10 gain two: 3 gives 3, 5 gives 6, 10 gives 11, 12 gives 14.
        /// </summary>
        public int GetFlowlineCount(int numberOfInlets)
        {
            int flowlines;
            if ((numberOfInlets < 5) || (numberOfInlets > 10))
            {
                // This is only reached for fewer than 5 or more than 10 inlets, so here the true
                // branch means fewer than 5.
                if (numberOfInlets <= 5)
                {
                    flowlines = numberOfInlets;
                }
                else
                {
                    flowlines = numberOfInlets + 2;
                }
            }
            else
            {
                flowlines = numberOfInlets + 1;
            }

            return flowlines;
        }
    }
}
