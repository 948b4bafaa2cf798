/*
 * Static rules that turn a termination's type, riser geometry and insulation choices into cost
 * quantities: lengths, counts, weights and lay durations. Most methods check a
 * TerminationTypeSpecific or TerminationTypeGeneral value and return a fixed count, a fixed weight
 * or a length scaled from an input, and 0 when the type does not match. The class holds no state,
 * so the methods can be called in any order. Some of them read coefficients from the technical
 * data table or pass sizing to RiserLength, Weight and PipelineSizing.
 * CalculateSlwrAdditionalLayDuration_day takes a module count like the one
 * CalculateDistributedBuoyancyModules returns.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;
using System;
using static RalnoTo.Questor.DataAccess.JetDBReader;
using static System.Math;
using Material = RalnoTo.Questor.Domain.Component.PipeSize.Material;

namespace RalnoTo.Questor.Offshore
{
    public static class TerminationQuantityCalculator
    {

        /// <summary>
        /// Gives the flexible pipe length for a single-leg hybrid riser at a flat 500 m per riser,
        /// so 3 risers give 1500 m; any other riser type gives 0.
        /// </summary>
        public static double CalculateRiserSingleLegHybridRiserFlexiblePipeLengthM(
            TerminationTypeSpecific terminationTypeSpecific,
            double numberOfRisers)
        {
            if (terminationTypeSpecific != TerminationTypeSpecific.RiserSingleLegHybrid)
            {
                return 0;
            }
            return numberOfRisers * 500;
        }

        /// <summary>
        /// returns the weight of the riser anode in kg
        /// </summary>
        public static double CalculateRiserAnodeWeightKg(
            bool isCathodicProtectionSelected,
            double riserLength_m,
            double outerDiameter_in)
        {
            // Stays 0 when cathodic protection is off, and in that case the length, diameter and
            // table value are never read.
            double weightOfAnode_Kg = 0;
            if (isCathodicProtectionSelected)
            {
                // Converts the length to km so that, multiplied by the diameter in mm below, the
                // product comes out directly in square metres (mm × km = m²).
                double riserInLength_km = CoreUnitDatabase.Convert(
                    CoreUnitCategoryID.Length,
                    QUnitID.Length_Metres,
                    QUnitID.Length_Kilometres,
                    riserLength_m);
                // Lateral surface area is PI × OD × L, where the inch diameter times 25.4 gives
                // mm. Example: an OD of 10 in and a riser of 1000 m give PI × 254 × 1 ≈ 798 m².
                double riserSurfaceArea_m2 = PI * (outerDiameter_in * 25.4 * riserInLength_km);
                // Anode mass per square metre of riser surface, read from the technical data
                // table.
                double massOfAnode_kg_m2 = JetDBReader.Technical.GetItem(DataItem.RiserAnodeMassPerSqM_kg_m2, QUnitID.Weight_per_area_Kilograms_per_square_metre);
                // The stored item is multiplied by the area, so a zero table value gives zero.
                weightOfAnode_Kg = riserSurfaceArea_m2 * massOfAnode_kg_m2;
            }
            return weightOfAnode_Kg;
        }


        /// <summary>
        /// Always returns 0 and takes no inputs; CalculateDistributedBuoyancyModules is the method
        /// that sizes the module count.
        /// </summary>
        public static int CalculateRiserDistributedBuoyancyModuleNumber()
        {
            return 0;
        }

        /// <summary>
        /// The clamp length equals the full riser length for a steel retrofit riser and is 0 for
        /// every other type.
        /// </summary>
        public static double CalculateRiserClampLengthM(
            TerminationTypeSpecific terminationTypeSpecific,
            double riserLength_m)
        {
            if (terminationTypeSpecific != TerminationTypeSpecific.RiserSteelRetrofit)
            {
                return 0;
            }
            return riserLength_m;
        }

        /// <summary>
        /// Strakes cover half the water depth for steel catenary and steel lazy wave risers, so
        /// 1200 m of depth gives 600 m; other types give 0.
        /// </summary>
        public static double CalculateRiserStrakeLengthM(
            TerminationTypeSpecific terminationTypeSpecific,
            double waterDepth_m)
        {
            if (terminationTypeSpecific != TerminationTypeSpecific.RiserSteelCatenary
                && terminationTypeSpecific != TerminationTypeSpecific.RiserSteelLazyWave)
            {
                return 0;
            }
            return waterDepth_m / 2;
        }

        public static double CalculateRiserBuoyancyLengthM()
        {
            return 0;
        }

        /// <summary>
        /// One flex joint for steel catenary and steel lazy wave risers, and none for other types;
        /// these are the same two types that get strakes.
        /// </summary>
        public static int CalculateRiserFlexJointNumber(
            TerminationTypeSpecific terminationTypeSpecific)
        {
            if (terminationTypeSpecific != TerminationTypeSpecific.RiserSteelCatenary
                && terminationTypeSpecific != TerminationTypeSpecific.RiserSteelLazyWave)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// One set of tensioning equipment for top tension and single-leg hybrid risers; the same
        /// two types also get a lower assembly.
        /// </summary>
        public static int CalculateRiserTensioningEquipmentNumber(
            TerminationTypeSpecific terminationTypeSpecific)
        {
            if (terminationTypeSpecific != TerminationTypeSpecific.RiserTopTension
                && terminationTypeSpecific != TerminationTypeSpecific.RiserSingleLegHybrid)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// The upper assembly count is 1 only for the single-leg hybrid riser.
        /// </summary>
        public static int CalculateRiserUpperAssemblyNumber(
            TerminationTypeSpecific terminationTypeSpecific)
        {
            if (terminationTypeSpecific != TerminationTypeSpecific.RiserSingleLegHybrid)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// riserLength_km must be in kilometres, because Weight.Calculate receives it unchanged.
        /// </summary>
        public static double CalculateRiserBuoyancyCanWeightTe(
            TerminationTypeSpecific terminationTypeSpecific,
            Material riserMaterial,
            double outerDiameter_in,
            double wallThickness_in,
            double claddingThickness_in,
            double riserLength_km)
        {
            if (terminationTypeSpecific != TerminationTypeSpecific.RiserSingleLegHybrid)
            {
                return 0;
            }
            // Pipe weight for the given length; the false flag and the material are passed
            // straight to Weight.Calculate.
            var weight_te_LengthInKm = Weight.Calculate(
                outerDiameter_in,
                wallThickness_in,
                claddingThickness_in,
                riserLength_km,
                false,
                riserMaterial);
            // Adds 150 to the pipe weight and divides by 17.5, so a pipe weight of 50 gives 200 /
            // 17.5 ≈ 11.43.
            return (weight_te_LengthInKm + 150) / 17.5;
        }

        public static int CalculateRiserLowerAssemblyNumber(
            TerminationTypeSpecific terminationTypeSpecific)
        {
            if (terminationTypeSpecific != TerminationTypeSpecific.RiserTopTension
                && terminationTypeSpecific != TerminationTypeSpecific.RiserSingleLegHybrid)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Fixed foundation weights: 200 for top tension, 150 for single-leg hybrid and 0 for all
        /// other types.
        /// </summary>
        public static double CalculateRiserFoundationWeightTe(
            TerminationTypeSpecific terminationTypeSpecific)
        {
            if (terminationTypeSpecific == TerminationTypeSpecific.RiserTopTension)
            {
                return 200;
            }
            if (terminationTypeSpecific == TerminationTypeSpecific.RiserSingleLegHybrid)
            {
                return 150;
            }
            return 0;
        }

        /// <summary>
        /// One riser system, only for the flexible lazy-S riser.
        /// </summary>
        public static int CalculateRiserSystemNumber(
            TerminationTypeSpecific terminationTypeSpecific)
        {
            if (terminationTypeSpecific != TerminationTypeSpecific.RiserFlexibleLazyS)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Flexible lazy-S and single-leg hybrid risers always get 12 m, whatever the general type.
        /// Otherwise, shore approaches and pipeline tie-ins get half of that, 6 m, and every other
        /// case gets 0.
        /// </summary>
        public static double CalculateCostQuantityBendStiffenerLengthM(
            TerminationTypeSpecific terminationTypeSpecific,
            TerminationTypeGeneral terminationTypeGeneral)
        {
            // 6m in, 6m out of the BS
            double lengthPerPair_m = 12;
            bool isFlexibleOrHybridRiser
                = terminationTypeSpecific == TerminationTypeSpecific.RiserFlexibleLazyS
                || terminationTypeSpecific == TerminationTypeSpecific.RiserSingleLegHybrid;
            bool isShoreApproachOrPipelineTieIn
                = terminationTypeGeneral == TerminationTypeGeneral.ShoreApproach
                || terminationTypeGeneral == TerminationTypeGeneral.PipelineTieIn;
            // Computed before the riser check, but only returned for types that are neither
            // flexible nor hybrid.
            double quantityNoPairs = (isShoreApproachOrPipelineTieIn) ? lengthPerPair_m / 2 : 0;
            if (!isFlexibleOrHybridRiser)
            {
                return quantityNoPairs;
            }
            return lengthPerPair_m;
        }

        /// <summary>
        /// Always returns 0; no inputs are read.
        /// </summary>
        public static double CalculateCostQuantityBendRestrictorLengthM()
        {
            return 0;
        }

        /// <summary>
        /// One tie-in, only when the general type is PipelineTieIn.
        /// </summary>
        public static int CalculatePipelineTieInNumber(TerminationTypeGeneral terminationTypeGeneral)
        {
            if (terminationTypeGeneral != TerminationTypeGeneral.PipelineTieIn)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Riser and pipeline tie-in terminations each get one set of spools, flanges and fittings;
        /// every other general type gets none.
        /// </summary>
        public static int CalculateRiserSpoolsFlangesAndFittingsNumber(TerminationTypeGeneral terminationTypeGeneral)
        {
            if (terminationTypeGeneral != TerminationTypeGeneral.Riser
                && terminationTypeGeneral != TerminationTypeGeneral.PipelineTieIn)
            {
                return 0;
            }
            return 1;
        }

        public static int CalculateTerminationSubseaEmergencyShutdownValveSystemQuantity(
            TerminationTypeSpecific terminationTypeSpecific,
            bool isSesdvSelected)
        {
            // The count depends only on isSesdvSelected: 1 when it is selected and 0 otherwise,
            // whatever terminationTypeSpecific is.
            return isSesdvSelected
                ? 1
                : 0;
        }

        /// <summary>
        /// Every force below is per metre of riser; the * 1 factors are that unit length. Weights
        /// are positive and buoyancy is negative. The net body force divided by the net lift of one
        /// module gives modules per metre, which is clamped and then multiplied by the supported
        /// length. The default insulation arguments describe a bare riser.
        /// </summary>
        public static int CalculateDistributedBuoyancyModules(
            double densityOfRiserInternalFluid_kg_m3,
            double riserNominalDiameter_in,
            double riserBaseWaterDepth_m,
            double riserWallThickness_m,
            double outerDiameterOfRiser_m,
            double buoyancyModuleCrossSectionalArea_m2,
            double insulationGravitationalForce_N_m = 0,
            InsulationGeneralType insulationType = InsulationGeneralType.None,
            double wetPUFoamThickness_mm = 0,
            double pipCarrierPipeWallThickness_mm = 0,
            double pipCarrierPipeNominalDiameter_in = 0)
        {
            // The length of riser the modules must carry, computed by RiserLength from the nominal
            // diameter and the base water depth.
            double supportedRiserLength_m = RiserLength.CalculateSlwrSupportedRiserLengthM(
                riserNominalDiameter_in,
                riserBaseWaterDepth_m);

            // The steel ring area comes from the outer and inner diameters; the wall thickness is
            // in metres here, unlike the mm inputs for foam and carrier pipe.
            double outerAreaOfRiser = PI * Pow(outerDiameterOfRiser_m / 2, 2);
            double innerDiameterOfRiser = outerDiameterOfRiser_m - (2 * riserWallThickness_m);
            double innerAreaOfRiser = PI * Pow(innerDiameterOfRiser / 2, 2);
            // Steel displacement area
            double steelDispacementArea_m2 = (outerAreaOfRiser - innerAreaOfRiser) * 1;
            // Steel submerged weight
            double steelWeightAndBuoyancy_N = 7850 * steelDispacementArea_m2 * 9.81;
            // Content weight
            double crossSectionalAreaOfRiser = innerAreaOfRiser * 1;
            // Content mass per metre is fluid density times bore area, so a density of 0 adds no
            // weight.
            double contentWeight_Kg = densityOfRiserInternalFluid_kg_m3 * crossSectionalAreaOfRiser;
            double contentWeight_N = contentWeight_Kg * 9.81;

            // The three Pip insulation types use a carrier pipe, and only WetPuFoam counts as
            // foam; any other type that is not None falls through to a displacement area of 0
            // below.
            bool isPipCarrierInsulation = (insulationType == InsulationGeneralType.PipPuFoam 
                                            || insulationType == InsulationGeneralType.PipAerogel 
                                            || insulationType == InsulationGeneralType.PipItpIzoflex);
            bool isRiserPuFoamInsulation = insulationType == InsulationGeneralType.WetPuFoam;

            // The carrier OD comes from its nominal size through PipelineSizing and is converted
            // from inches to metres with 0.0254; it is 0 when there is no carrier pipe.
            double pipCarrierPipeOutsideDiameter_m = isPipCarrierInsulation
                ? PipelineSizing.GetActualODFromNominal(
                    pipCarrierPipeNominalDiameter_in,
                    QUnitID.Length_Inches) * 0.0254
                : 0;

            double wetPUFoamThickness_m = isRiserPuFoamInsulation
                ? wetPUFoamThickness_mm / 1000
                : 0;

            // Foam adds its thickness on both sides, so a 0.3 m riser with 50 mm of foam has a 0.4
            // m displacement diameter.
            double outerDiameterOfConcern_m = isRiserPuFoamInsulation
                ? outerDiameterOfRiser_m + (wetPUFoamThickness_m * 2)
                : 0;

            // Insulation displacement area and weight/buoyancy
            double outerAreaOfHodOfConcern_m2 =
                insulationType == InsulationGeneralType.None
                    ? outerAreaOfRiser
                    : isRiserPuFoamInsulation
                        ? PI * Pow(outerDiameterOfConcern_m / 2, 2) :
                            isPipCarrierInsulation
                                ? PI * Pow(pipCarrierPipeOutsideDiameter_m / 2, 2)
                                : 0;

            // The outermost area chosen above sets the water displaced per metre: the riser OD
            // with no insulation, the foam OD for wet foam, the carrier OD for Pip types and 0 for
            // any other type.
            double displacementVolumeOfInsulation_m3 = outerAreaOfHodOfConcern_m2 * 1;
            // Seawater at 1025 kg/m³ gives a negative, upward force; for example, a 0.4 m diameter
            // displaces about 0.1257 m² and gives about -1264 N per metre.
            double displacedWaterBuoyancy_N = -1025 * displacementVolumeOfInsulation_m3 * 1 * 9.81;

            double pipCarrierPipeWallThickness_m = isPipCarrierInsulation
                ? pipCarrierPipeWallThickness_mm / 1000
                : 0;

            // For types without a carrier pipe both terms are 0, so this diameter is 0 and the
            // carrier steel weight below is also 0.
            double innerDiameterOfReferencedPipe_m = pipCarrierPipeOutsideDiameter_m - (2 * pipCarrierPipeWallThickness_m);
            double innerAreaOfReferencedPipe_m2 = PI * Pow(innerDiameterOfReferencedPipe_m / 2,2);

            // The carrier steel ring is the outer area less the carrier bore, and only Pip types
            // contribute it.
            double steelDisplacementArea_m2_forReferencedPipe
                = isPipCarrierInsulation
                    ? (outerAreaOfHodOfConcern_m2 - innerAreaOfReferencedPipe_m2) * 1
                    : 0;

            double steelWeight_N_forReferencedPipe =
                7850 * steelDisplacementArea_m2_forReferencedPipe * 9.81;

            // The net downward force per metre, where a positive value means the riser sinks and
            // needs lift; insulationGravitationalForce_N_m is added as given, already in N per
            // metre.
            double buoyancyBody_N = steelWeightAndBuoyancy_N +
                                contentWeight_N + steelWeight_N_forReferencedPipe +
                                insulationGravitationalForce_N_m + displacedWaterBuoyancy_N;

            // The module length from RiserLength sets each module's volume and also caps how many
            // modules fit per metre.
            var hod_m = RiserLength.CalculateBuoyancyModuleLengthM();
            double buoyancyUnit_m3 = hod_m * buoyancyModuleCrossSectionalArea_m2;
            double minSpacing_m = .02;
            // The number of modules per metre when they sit end to end, so 2 m modules allow at
            // most 0.5 per metre.
            double lengthPerHod_m = 1 / hod_m;

            double pipCarrierCopsWeight_KgPerM = 500;
            // Adds 500 × module volume × 9.81 as module weight. Because 500 is below the 1025 used
            // for seawater, any module with positive volume gives a net lift, which is a negative
            // total.
            double pipCarrierCopsWeight_N_m = pipCarrierCopsWeight_KgPerM * buoyancyUnit_m3 * 9.81;
            double buoyancyInBuoyancyModuleUnitWithoutCops_N = -buoyancyUnit_m3 * 1025 * 9.81;

            double buoyancyInBuoyancyModuleUnitWithCops_N = buoyancyInBuoyancyModuleUnitWithoutCops_N +
                                                            pipCarrierCopsWeight_N_m;

            // Negating body force over module force gives modules per metre. Example: 2 m modules
            // with a 0.25 m² area have a volume of 0.5 m³, giving -5027.6 N + 2452.5 N = -2575.1 N
            // each. A body force of 1000 N/m then needs 1000 / 2575.1 ≈ 0.388 modules per metre.
            double buoyancyModuleBaseSpacing_m = -buoyancyBody_N /
                                             buoyancyInBuoyancyModuleUnitWithCops_N;

            // Clamped between 0.02 and the end-to-end limit; a riser that already floats gives a
            // negative base value and falls back to 0.02 per metre.
            double hodSpacing_m = Min(Max(minSpacing_m, buoyancyModuleBaseSpacing_m), lengthPerHod_m);

            // Rounds the count up: 0.388 per metre over 1000 m gives ceil(388.3) = 389 modules,
            // and at the 0.02 floor the same length gives 20.
            return (int)Ceiling(supportedRiserLength_m * hodSpacing_m);
        }

        public static string GetBuoyancyModuleDisplayName(double buoyancyModuleOutsideDiameter_m)
        {
            double hodLength_m = RiserLength.CalculateBuoyancyModuleLengthM();
            // Both sizes are rounded to 2 decimals in metres and then formatted by UnitHandler in
            // the default unit for the medium-length category.
            string odString = UnitHandler.ValueInDefaultUnitDisplayString(
                Round(buoyancyModuleOutsideDiameter_m, 2),
                QUnitID.Length_Metres,
                QUnitCategoryID.LengthMedium);
            string lengthString = UnitHandler.ValueInDefaultUnitDisplayString(
                Round(hodLength_m, 2),
                QUnitID.Length_Metres,
                QUnitCategoryID.LengthMedium);
            return $"Distributed buoyancy modules (OD = {odString} x L = {lengthString})";
        }

        /// <summary>
        /// Adds a fixed 12 hours plus 0.225 hours per module and converts the total to days. For
        /// example, 40 modules give (12 + 9) / 24 = 0.875 day, and a count of 0 or below gives 0.
        /// </summary>
        public static double CalculateSlwrAdditionalLayDuration_day(
            int numberOfDistributedBuoyancyModules)
        {
            double layDuration_day = 0;
            if (numberOfDistributedBuoyancyModules > 0)
            {
                double hoursSinceLipOnLaydownTable_hour = 12;
                double hoursAdditionalLayTimePerHod_hourPerHod = 0.225;
                layDuration_day = (hoursSinceLipOnLaydownTable_hour
                                   + (numberOfDistributedBuoyancyModules
                                      * hoursAdditionalLayTimePerHod_hourPerHod))
                                  / 24;
            }
            return layDuration_day;
        }
    }
}
