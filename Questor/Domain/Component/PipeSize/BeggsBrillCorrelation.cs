/*
 * Computes the pressure at the far end of one pipe segment that carries gas and liquid together.
 * Its inputs are the start pressure, flows, fluid properties, diameter, inclination and length,
 * all read by key from a QProperties bag. Calculate runs three stages in a fixed order.
 * GetFlowRegime derives the mixture velocity, Froude number, no-slip liquid fraction and the L2/L3
 * boundaries, then picks a regime. CalculateLiquidHoldUpFactor turns these into an
 * inclination-corrected hold-up, and CalculateEndPressureFromPressureGradientBara combines
 * elevation, friction and acceleration into a drop applied to the start pressure. Only constants
 * are shared; the arithmetic runs in ft, lb/ft³, psi and cP, and only the result is converted to
 * bara.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component.PipeSize;

/// <summary>
///     Implements the complete Beggs and Brill correlation for horizontal, vertical, and/or inclined pipes. The manner in which this
///     correlation was developed and modified made it possible for it to be used for both; upward and downward flow,
///     various pipe diameters, and flow patterns which include; segregated, intermittent, and distributed.
///     <see href="https://www.epsilonmq.com/hubfs/Beggs-Brill-Correlation.pdf" />
///     <see href="https://www.petroskills.com/speciality-blog/beggs-and-brill-flow-correlation" />
/// </summary>
internal static class BeggsBrillCorrelation {
    /// <summary>
    /// GetFlowRegime returns only Segregated, Transition, Intermittent or Distributed; all-gas and
    /// all-liquid lines are handled by IsAllGasLine and IsAllLiquidLine instead.
    /// </summary>
    private enum FlowRegime {
        Segregated,
        Transition,
        Intermittent,
        Distributed,
        AllLiquid,
        AllGas
    }

    /// <summary>
    /// Used both as gravitational acceleration in ft/s² and as the lbm·ft/(lbf·s²) conversion
    /// factor, so where both appear, as in the elevational gradient, they cancel.
    /// </summary>
    private const double GRAVITATIONAL_CONSTANT_lbmft_per_s2 = 32.174;

    /// <summary>
    /// A, B and C give the horizontal segregated hold-up HL0 = A·λ^B / Fr^C, where λ is the no-slip
    /// liquid fraction and Fr the Froude number.
    /// </summary>
    private const double SEG_FLOW_PATTERN_A = 0.980;

    private const double SEG_FLOW_PATTERN_B = 0.4846;

    private const double SEG_FLOW_PATTERN_C = 0.0868;

    /// <summary>
    /// D to G give the uphill segregated coefficient C = (1 − λ)·ln(D·λ^E·N_LV^F·Fr^G), where N_LV
    /// is the liquid velocity number.
    /// </summary>
    private const double SEG_UP_FLOW_PATTERN_D = 0.011;

    private const double SEG_UP_FLOW_PATTERN_E = -3.768;

    private const double SEG_UP_FLOW_PATTERN_F = 3.539;

    private const double SEG_UP_FLOW_PATTERN_G = -1.614;

    /// <summary>
    /// Horizontal intermittent hold-up coefficients, used in the same HL0 = A·λ^B / Fr^C form as
    /// the segregated set.
    /// </summary>
    private const double INT_FLOW_PATTERN_A = 0.845;

    private const double INT_FLOW_PATTERN_B = 0.5351;

    private const double INT_FLOW_PATTERN_C = 0.0173;

    /// <summary>
    /// Uphill intermittent coefficients for C, in the same form as the segregated uphill set.
    /// </summary>
    private const double INT_UP_FLOW_PATTERN_D = 2.96;

    private const double INT_UP_FLOW_PATTERN_E = 0.305;

    private const double INT_UP_FLOW_PATTERN_F = -0.4473;

    private const double INT_UP_FLOW_PATTERN_G = 0.0978;

    /// <summary>
    /// Distributed flow has horizontal coefficients only; its uphill hold-up is not angle-corrected
    /// (AKDistributed equals HL0Distributed).
    /// </summary>
    private const double DIST_FLOW_PATTERN_A = 1.065;

    private const double DIST_FLOW_PATTERN_B = 0.5824;

    private const double DIST_FLOW_PATTERN_C = 0.0609;

    /// <summary>
    /// The single downhill set, applied to every regime through SpecialC.
    /// </summary>
    private const double DOWN_FLOW_PATTERN_D = 4.7;

    private const double DOWN_FLOW_PATTERN_E = -0.3692;

    private const double DOWN_FLOW_PATTERN_F = 0.1244;

    private const double DOWN_FLOW_PATTERN_G = -0.5056;

    /// <summary>
    ///     Calculates the pressure of the pipeline using the Beggs and Brill correlation in bara.
    /// </summary>
    /// <param name="PipelineProperties">A collection of data required for the calculation.</param>
    /// <returns>(Output) inlet or outlet pressure, depending on the property CalculateInlet.</returns>
    internal static double Calculate(QProperties PipelineProperties) {
        // These locals receive GetFlowRegime's ref outputs: CalcU becomes the mixture velocity, ND
        // the Froude number and L1 the no-slip liquid fraction. L2 and L3 are the transition
        // boundaries.
        double ND = 0;
        double L1 = 0;
        double CalcU = 0;
        double L2 = 0;
        double L3 = 0;

        FlowRegime FR = GetFlowRegime(PipelineProperties, ref CalcU, ref ND, ref L1, ref L2, ref L3);

        // Argument order matters: L1, the liquid fraction, must go in before ND, the Froude
        // number, to match the parameter order of CalculateLiquidHoldUpFactor.
        double H = CalculateLiquidHoldUpFactor(PipelineProperties, FR, L1, ND, L2, L3);

        return CalculateEndPressureFromPressureGradientBara(PipelineProperties, CalcU, L1, H);
    }

    /// <summary>
    /// Returns 0 for an all-gas line. A zero here makes CalculateLiquidHoldUpFactor skip the
    /// inclination coefficients, so the correction factors stay at 1.
    /// </summary>
    private static double CalculateLiquidVelocityNumber(QProperties pipelineProperties) {
        if (!IsAllGasLine(pipelineProperties)) {
            var superficialLiquidVelocity = pipelineProperties["SuperficialLiquidVelocity"]
                .ToDouble(Q.Velocity.FeetPerSecond);

            var liquidDensity = pipelineProperties["LiquidDensity"]
                .ToDouble(Q.LiquidDensity.PoundsPerCubicFoot);

            double surfaceTension = CalculateSurfaceTensionJPerM2(pipelineProperties);

            // Multiplying the J/m² surface tension by 1000 gives mN/m (dyn/cm), the unit the 1.938
            // factor expects alongside ft/s and lb/ft³.
            return 1.938 * superficialLiquidVelocity * Math.Pow(liquidDensity / (surfaceTension * 1000), 0.25);
        }

        return 0;
    }

    /// <summary>
    /// LNG uses a fixed 0.014 J/m². Other flow types pass liquid density divided by 62.428, water's
    /// density in lb/ft³, giving a relative density for OilSurfaceTension.
    /// </summary>
    private static double CalculateSurfaceTensionJPerM2(QProperties pipelineProperties) {
        if (pipelineProperties["FlowType"].ToInt() == (int)FlowType.LNG) {
            return 0.014;
        }

        return OilSurfaceTension.Calculate(
            pipelineProperties["LiquidDensity"].ToDouble(Q.LiquidDensity.PoundsPerCubicFoot) / 62.428
        );
    }

    /// <summary>
    /// The ref parameters are outputs, overwritten regardless of their incoming values. Example: vm
    /// = 10 ft/s, D = 1 ft and λ = 0.1 give Fr ≈ 3.108, L2 ≈ 0.272, L3 ≈ 2.829 and L1 ≈ 157.7. The
    /// segregated and transition checks fail, but 2.829 &lt; 3.108 &lt; 157.7 selects Intermittent.
    /// </summary>
    private static FlowRegime GetFlowRegime(
        QProperties PipelineProperties,
        ref double SuperMixtureVelocity_ft_per_s,
        ref double FroudeNumber,
        ref double LiquidVolumeFraction,
        ref double L2,
        ref double L3
    ) {
        double L1_AfterCalculation = 0;

        double SuperGasVelocity_ft_per_s = PipelineProperties.Items("SuperficialGasVelocity")
            .ToDouble(Q.Velocity.FeetPerSecond);

        double SuperLiquidVelocity_ft_per_s = PipelineProperties.Items("SuperficialLiquidVelocity")
            .ToDouble(Q.Velocity.FeetPerSecond);

        SuperMixtureVelocity_ft_per_s = SuperGasVelocity_ft_per_s + SuperLiquidVelocity_ft_per_s;

        var PLIDinFeet = PipelineProperties.Items("PLIDinMetres")
            .ToDouble(Q.Length.Feet);

        // Fr = vm² / (g·D), dimensionless because both velocity and diameter are in feet.
        FroudeNumber = Math.Pow(SuperMixtureVelocity_ft_per_s, 2) / (GRAVITATIONAL_CONSTANT_lbmft_per_s2 * PLIDinFeet);

        // Guards against zero total flow; λ is then 0.
        if (SuperMixtureVelocity_ft_per_s != 0)
            LiquidVolumeFraction = SuperLiquidVelocity_ft_per_s / SuperMixtureVelocity_ft_per_s;
        else
            LiquidVolumeFraction = 0;

        // With λ = 0, Math.Pow of 0 to a negative power gives positive infinity for L2, L3 and L4,
        // while L1 becomes 0. Every check below then fails and the regime falls to Distributed.
        L1_AfterCalculation = 316 * Math.Pow(LiquidVolumeFraction, 0.302);
        L2 = 0.0009252 * Math.Pow(LiquidVolumeFraction, -2.4684);
        L3 = 0.10 * Math.Pow(LiquidVolumeFraction, -1.4516);
        double L4 = 0.5 * Math.Pow(LiquidVolumeFraction, -6.738);

        // Below 1 % liquid, the flow is segregated only while Fr stays under L1. At or above that
        // fraction, the limit is L2.
        bool SegregatedRegimeRequirements1 =
            LiquidVolumeFraction < 0.01 &&
            FroudeNumber < L1_AfterCalculation;

        bool SegregatedRegimeRequirements2 =
            LiquidVolumeFraction > 0.00999999 &&
            FroudeNumber < L2;

        // The checks run in this order and the first match wins, so a point meeting several sets
        // of conditions takes the earlier regime.
        if (SegregatedRegimeRequirements1 || SegregatedRegimeRequirements2) return FlowRegime.Segregated;

        // Fr strictly between L2 and L3; exactly equal values skip this and later checks and end
        // in Distributed.
        bool TransitionRegimeRequirements =
            LiquidVolumeFraction > 0.0099999 &&
            L2 < FroudeNumber &&
            FroudeNumber < L3;

        if (TransitionRegimeRequirements) return FlowRegime.Transition;

        // Intermittent covers L3 < Fr < L1 for fractions between 1 % and 40 %, and L3 < Fr < L4
        // from about 40 % up.
        bool IntermittentRegimeRequirements1 =
            LiquidVolumeFraction is > 0.01 and < 0.4 &&
            L3 < FroudeNumber &&
            FroudeNumber < L1_AfterCalculation;

        bool IntermittentRegimeRequirements2 =
            LiquidVolumeFraction > 0.399999 &&
            L3 < FroudeNumber &&
            FroudeNumber < L4;

        if (IntermittentRegimeRequirements1 || IntermittentRegimeRequirements2) return FlowRegime.Intermittent;

        // Any combination not matched above, including fractions under 1 % with Fr ≥ L1, counts as
        // Distributed.
        return FlowRegime.Distributed;
    }

    /// <summary>
    /// Returns 0 for all-gas and 1 for all-liquid lines. Otherwise the result is the horizontal
    /// hold-up of the chosen regime, replaced by its uphill or downhill correction when the angle
    /// is non-zero, and capped at 1.
    /// </summary>
    private static double CalculateLiquidHoldUpFactor(
        QProperties PipelineProperties,
        FlowRegime FR,
        double LiquidVolumeFraction,
        double FroudeNumber,
        double L2,
        double L3
    ) {
        double CalcHoldUpFactor = 0;

        if (IsAllGasLine(PipelineProperties))
            CalcHoldUpFactor = 0;
        else if (IsAllLiquidLine(PipelineProperties))
            CalcHoldUpFactor = 1;
        else {
            // Interpolation weights for Transition: A is 1 at Fr = L2 and 0 at Fr = L3, so Fr
            // midway gives A = B = 0.5.
            double A = (L3 - FroudeNumber) / (L3 - L2);
            double B = 1 - A;

            // Each horizontal hold-up is floored at λ, so it never falls below the no-slip
            // fraction. Example, intermittent with λ = 0.1 and Fr = 3.108: 0.845·0.2917 / 1.0198 ≈
            // 0.242, which is above 0.1 and kept.
            double HL0Segregated = Math.Max(
                SEG_FLOW_PATTERN_A * Math.Pow(LiquidVolumeFraction, SEG_FLOW_PATTERN_B) /
                Math.Pow(FroudeNumber, SEG_FLOW_PATTERN_C), LiquidVolumeFraction);

            double HL0Intermittent = Math.Max(
                INT_FLOW_PATTERN_A * Math.Pow(LiquidVolumeFraction, INT_FLOW_PATTERN_B) /
                Math.Pow(FroudeNumber, INT_FLOW_PATTERN_C), LiquidVolumeFraction);

            double HL0Distributed = Math.Max(
                DIST_FLOW_PATTERN_A * Math.Pow(LiquidVolumeFraction, DIST_FLOW_PATTERN_B) /
                Math.Pow(FroudeNumber, DIST_FLOW_PATTERN_C), LiquidVolumeFraction);

            double HL0Transition = A * HL0Segregated + B * HL0Intermittent;

            const int POWER = 3;

            double pwa = 0;
            double pwi = 0;
            double pwd = 0;

            // The angle is read in degrees and converted to radians inside the sine terms below.
            double ElevationAngle = PipelineProperties.Items("InclinationAngle").ToDouble();

            double LiquidVelocityNumber = CalculateLiquidVelocityNumber(PipelineProperties);

            // When N_LV is 0 the three coefficients stay 0, making every Special factor exactly 1.
            if (LiquidVelocityNumber != 0) {
                // Math.Max floors each coefficient at 0, so a logarithm below zero never reduces
                // the hold-up through C.
                pwa = Math.Max(
                    (1 - LiquidVolumeFraction) * Math.Log(
                        SEG_UP_FLOW_PATTERN_D *
                        Math.Pow(LiquidVolumeFraction, SEG_UP_FLOW_PATTERN_E) *
                        Math.Pow(LiquidVelocityNumber, SEG_UP_FLOW_PATTERN_F) *
                        Math.Pow(FroudeNumber, SEG_UP_FLOW_PATTERN_G)
                    ), 0);

                pwi = Math.Max(
                    (1 - LiquidVolumeFraction) * Math.Log(
                        INT_UP_FLOW_PATTERN_D *
                        Math.Pow(LiquidVolumeFraction, INT_UP_FLOW_PATTERN_E) *
                        Math.Pow(LiquidVelocityNumber, INT_UP_FLOW_PATTERN_F) *
                        Math.Pow(FroudeNumber, INT_UP_FLOW_PATTERN_G)
                    ), 0);

                pwd = Math.Max(
                    (1 - LiquidVolumeFraction) * Math.Log(
                        DOWN_FLOW_PATTERN_D *
                        Math.Pow(LiquidVolumeFraction, DOWN_FLOW_PATTERN_E) *
                        Math.Pow(LiquidVelocityNumber, DOWN_FLOW_PATTERN_F) *
                        Math.Pow(FroudeNumber, DOWN_FLOW_PATTERN_G)
                    ), 0);
            }

            // Correction Ψ = 1 + C·(sin(1.8θ) − 0.333·sin³(1.8θ)). At θ = 0 this is 1; at θ = 50°,
            // sin(90°) = 1 and the bracket is 0.667. SpecialA and SpecialB use the uphill
            // coefficients, SpecialC the downhill one.
            double SpecialA = 1 + pwa * (Math.Sin(1.8 * ElevationAngle * Math.PI / 180) - 0.333 * Math.Pow(Math.Sin(1.8 * ElevationAngle * Math.PI / 180), POWER));
            double SpecialB = 1 + pwi * (Math.Sin(1.8 * ElevationAngle * Math.PI / 180) - 0.333 * Math.Pow(Math.Sin(1.8 * ElevationAngle * Math.PI / 180), POWER));
            // The downhill factor uses the same angle term as the uphill factors, so it changes
            // with the angle.
            double SpecialC = 1 + pwd * (Math.Sin(1.8 * ElevationAngle * Math.PI / 180) - 0.333 * Math.Pow(Math.Sin(1.8 * ElevationAngle * Math.PI / 180), POWER));

            // Uphill (AK) values. Transition blends the corrected segregated and intermittent
            // values with the same A and B used for the horizontal blend.
            double AKSegregated = HL0Segregated * SpecialA;
            double AKIntermittent = HL0Intermittent * SpecialB;
            double AKTransition = A * AKSegregated + B * AKIntermittent;

            double AKDistributed = HL0Distributed;

            // Downhill (BK) values apply the single SpecialC factor to every regime, Distributed
            // included.
            double BKSegregated = HL0Segregated * SpecialC;
            double BKIntermittent = HL0Intermittent * SpecialC;
            double BKTransition = A * BKSegregated + B * BKIntermittent;
            double BKDistributed = HL0Distributed * SpecialC;
            double AK = 0;
            double BK = 0;

            // This sets the horizontal result and stages both inclined candidates; the angle test
            // below decides which one is kept.
            switch (FR) {
                case FlowRegime.Distributed:
                    AK = AKDistributed;
                    BK = BKDistributed;
                    CalcHoldUpFactor = HL0Distributed;

                    break;

                case FlowRegime.Intermittent:
                    AK = AKIntermittent;
                    BK = BKIntermittent;
                    CalcHoldUpFactor = HL0Intermittent;

                    break;

                case FlowRegime.Segregated:
                    AK = AKSegregated;
                    BK = BKSegregated;
                    CalcHoldUpFactor = HL0Segregated;

                    break;

                case FlowRegime.Transition:
                    AK = AKTransition;
                    BK = BKTransition;
                    CalcHoldUpFactor = HL0Transition;

                    break;
            }

            // A horizontal pipe keeps HL0; a positive angle takes the uphill value and a negative
            // angle the downhill value.
            if (ElevationAngle != 0) {
                if (ElevationAngle > 0)
                    CalcHoldUpFactor = AK;
                else
                    CalcHoldUpFactor = BK;
            }

            // The correction can push hold-up above 1, so it is capped; there is no matching lower
            // cap.
            if (CalcHoldUpFactor > 1)
                CalcHoldUpFactor = 1;
        }

        return CalcHoldUpFactor;
    }

    /// <summary>
    /// The hold-up-weighted density feeds the elevation and acceleration terms. Friction is
    /// computed separately from the no-slip fraction λ, which is why both λ and hold-up are passed
    /// in.
    /// </summary>
    private static double CalculateEndPressureFromPressureGradientBara(
        QProperties pipelineProperties,
        double superficialMixtureVelocity_ft_per_s,
        double liquidVolumeFraction,
        double liquidHoldUpFactor
    ) {
        double superficialDensityLbPerFt3 =
            CalculateSuperficialDensityLbPerFt3(pipelineProperties, liquidHoldUpFactor);

        double elevationalPressureGradientPsiPerFt =
            CalculateElevationalPressureGradientPsiPerFt(superficialDensityLbPerFt3);

        double frictionalPressureGradientPsiPerFt =
            CalculateFrictionalPressureGradientPsiPerFt(
                pipelineProperties,
                liquidVolumeFraction,
                liquidHoldUpFactor,
                superficialMixtureVelocity_ft_per_s
            );

        double accelerationTerm =
            CalculateAccelerationTerm(
                pipelineProperties,
                superficialDensityLbPerFt3,
                superficialMixtureVelocity_ft_per_s
            );

        return CalculateEndPressureBara(
            pipelineProperties,
            elevationalPressureGradientPsiPerFt,
            frictionalPressureGradientPsiPerFt,
            accelerationTerm
        );
    }

    /// <summary>
    /// Slip density ρL·H + ρG·(1 − H), weighted by hold-up H rather than by λ.
    /// </summary>
    private static double CalculateSuperficialDensityLbPerFt3(
        QProperties pipelineProperties,
        double liquidHoldUpFactor
    ) {
        var liquidDensity = pipelineProperties["LiquidDensity"]
            .ToDouble(Q.LiquidDensity.PoundsPerCubicFoot);

        var gasDensity = pipelineProperties["GasDensity"]
            .ToDouble(Q.GasDensity.PoundsPerCubicFoot);

        return (liquidDensity * liquidHoldUpFactor) + (gasDensity * (1 - liquidHoldUpFactor));
    }

    /// <summary>
    /// With g and gc both 32.174 the result is density/144, turning lb/ft² per ft into psi per ft.
    /// Example: 40 lb/ft³ gives about 0.278 psi/ft.
    /// </summary>
    private static double CalculateElevationalPressureGradientPsiPerFt(
        double superficialDensity_lb_per_ft3
    ) {
        return (superficialDensity_lb_per_ft3 *
                GRAVITATIONAL_CONSTANT_lbmft_per_s2 /
                GRAVITATIONAL_CONSTANT_lbmft_per_s2) /
                144;
    }

    /// <summary>
    /// Takes the larger of the Chen and laminar 64/Re values, then clamps it to [0, 1]. A Chen
    /// result that became 0 from NaN therefore defers to the laminar value.
    /// </summary>
    private static double CalculateFrictionFactor(
        QProperties pipelineProperties,
        double reynoldsNumber
    ) {
        double chenFrictionFactor =
            CalculateChenFrictionFactor(pipelineProperties, reynoldsNumber);

        double laminarFrictionFactor =
            CalculateLaminarFrictionFactor(reynoldsNumber);

        double frictionFactor =
            Math.Max(chenFrictionFactor, laminarFrictionFactor);

        return Math.Max(0, Math.Min(1, frictionFactor));
    }

    /// <summary>
    /// Re at or below 0 returns 0 rather than dividing by zero or going negative.
    /// </summary>
    private static double CalculateLaminarFrictionFactor(double reynoldsNumber) {
        double laminarFrictionFactor = 0;

        if (reynoldsNumber > 0) {
            laminarFrictionFactor = 64 / reynoldsNumber;
        }

        return laminarFrictionFactor;
    }

    /// <summary>
    /// Gradient = f_tp·ρn·vm² / (2·gc·D) / 144, where 64.348 is 2 × 32.174. Density, viscosity and
    /// Reynolds number all use the no-slip fraction λ.
    /// </summary>
    private static double CalculateFrictionalPressureGradientPsiPerFt(
        QProperties pipelineProperties,
        double liquidVolumeFraction,
        double liquidHoldUpFactor,
        double superficialMixtureVelocity_ft_per_s
    ) {
        double mixtureDensityLbPerFt3 =
            CalculateMixtureDensityLbPerFt3(pipelineProperties, liquidVolumeFraction);

        double mixtureViscosityCentipoise =
            CalculateMixtureViscosityCentipoise(pipelineProperties, liquidVolumeFraction);

        double reynoldsNumber =
            CalculateReynoldsNumber(
                pipelineProperties,
                mixtureDensityLbPerFt3,
                superficialMixtureVelocity_ft_per_s,
                mixtureViscosityCentipoise
            );

        double frictionFactor =
            CalculateFrictionFactor(pipelineProperties, reynoldsNumber);

        double sFactor =
            CalculateSFactor(liquidHoldUpFactor, liquidVolumeFraction);

        double twoPhaseFrictionFactor =
            CalculateTwoPhaseFrictionFactor(frictionFactor, sFactor);

        var pipelineInnerDiameterFt =
            pipelineProperties["PLIDinMetres"].ToDouble(Q.Length.Feet);

        return (twoPhaseFrictionFactor *
                mixtureDensityLbPerFt3 *
                Math.Pow(superficialMixtureVelocity_ft_per_s, 2) /
                (64.348 * pipelineInnerDiameterFt)) /
               144;
    }

    /// <summary>
    /// No-slip density ρL·λ + ρG·(1 − λ), used only on the friction path.
    /// </summary>
    private static double CalculateMixtureDensityLbPerFt3(
        QProperties pipelineProperties,
        double liquidVolumeFraction
    ) {
        var liquidDensity = pipelineProperties["LiquidDensity"]
            .ToDouble(Q.LiquidDensity.PoundsPerCubicFoot);

        var gasDensity = pipelineProperties["GasDensity"]
            .ToDouble(Q.GasDensity.PoundsPerCubicFoot);

        return (liquidDensity * liquidVolumeFraction) + (gasDensity * (1 - liquidVolumeFraction));
    }

    /// <summary>
    /// Viscosity is blended linearly by λ, the same weighting as the no-slip density.
    /// </summary>
    private static double CalculateMixtureViscosityCentipoise(
        QProperties pipelineProperties,
        double liquidVolumeFraction
    ) {
        var gasViscosity = pipelineProperties["GasViscosity"]
            .ToDouble(Q.Viscosity.Centipoise);

        var liquidViscosity = pipelineProperties["LiquidViscosity"]
            .ToDouble(Q.Viscosity.Centipoise);

        return (liquidViscosity * liquidVolumeFraction) + (gasViscosity * (1 - liquidVolumeFraction));
    }

    /// <summary>
    /// The 1488 factor converts centipoise to lb/(ft·s), so Re is dimensionless with density in
    /// lb/ft³, velocity in ft/s and diameter in ft.
    /// </summary>
    private static double CalculateReynoldsNumber(
        QProperties pipelineProperties,
        double mixtureDensity_lb_per_ft3,
        double superficialMixtureVelocity_ft_per_s,
        double mixtureViscosity_cP
    ) {
        double plidInFeet = pipelineProperties.Items("PLIDinMetres")
            .ToDouble(Q.Length.Feet);

        return 1488 *
               mixtureDensity_lb_per_ft3 *
               superficialMixtureVelocity_ft_per_s *
               plidInFeet /
               mixtureViscosity_cP;
    }

    /// <summary>
    /// Works in metres for the roughness ratio, then returns 4 × the Fanning value from 1/√f =
    /// −4·log10(...). This puts it on the same Darcy basis as 64/Re.
    /// </summary>
    private static double CalculateChenFrictionFactor(
        QProperties pipelineProperties,
        double reynoldsNumber
    ) {
        double pipelineAbsoluteRoughnessM = AbsoluteRoughnessM(pipelineProperties);
        double pipelineInnerDiameterM = pipelineProperties["PLIDinMetres"].ToDouble(Q.Length.Meters);
        // Relative roughness ε/D. Example: the default 0.00005 m in a 0.2 m pipe gives 0.00025.
        double relativeRoughness = pipelineAbsoluteRoughnessM / pipelineInnerDiameterM;

        double x = Math.Log10(
            0.3539 * Math.Pow(relativeRoughness, 1.1098) +
            5.8506 / Math.Pow(reynoldsNumber, 0.8981)
        );

        double chenConstant = Math.Log10(
            0.2698 * relativeRoughness -
            5.0452 / reynoldsNumber * x
        );

        double chenFrictionFactor = Math.Pow(1 / (-4 * chenConstant), 2) * 4;

        // A logarithm of a non-positive argument, or Re of 0, can make the result NaN; it is
        // reported as 0 so the laminar value or the clamp takes over.
        if (double.IsNaN(chenFrictionFactor))
            chenFrictionFactor = 0;

        return chenFrictionFactor;
    }

    /// <summary>
    /// GRP is 0.00001 m and HDPE 0.000005 m; every other material value falls back to 0.00005 m.
    /// </summary>
    private static double AbsoluteRoughnessM(QProperties properties) {
        var enumValue = (Material)properties["Material"].ToInt();
        switch (enumValue) {
            case Material.Grp:
                return 0.00001;

            case Material.HDPE:
                return 0.000005;

            default:
                return 0.00005;
        }
    }

    /// <summary>
    /// Computes S for f_tp = f·e^S from y = λ/H². For 1 &lt; y &lt; 1.2 it uses ln(2.2y − 1.2);
    /// elsewhere, including exactly 1 and 1.2, it uses the log polynomial. At y = 1.2 the two give
    /// about 0.3646 and 0.3655.
    /// </summary>
    private static double CalculateSFactor(double liquidHoldUpFactor, double liquidVolumeFraction) {
        double yFactor = CalculateYFactor(liquidHoldUpFactor, liquidVolumeFraction);

        if (yFactor is < 1.0000 or > 1.2000) {
            return Math.Log(yFactor) /
                   (-0.0523 +
                    3.182 * Math.Log(yFactor) -
                    0.8725 * Math.Pow(Math.Log(yFactor), 2) +
                    0.01853 * Math.Pow(Math.Log(yFactor), 4));
        }

        // Math.Max keeps the logarithm's argument at least 1, so S is never negative in this band;
        // at y = 1 it is 0.
        return Math.Log(Math.Max(2.2 * yFactor - 1.2, 1));
    }

    /// <summary>
    /// Example: λ = 0.1 and H = 0.242 give y ≈ 1.71, so S ≈ 0.382 and e^S ≈ 1.47. Zero hold-up
    /// returns 1, making S zero and leaving the friction factor unchanged.
    /// </summary>
    private static double CalculateYFactor(double liquidHoldUpFactor, double liquidVolumeFraction) {
        if (liquidHoldUpFactor != 0) {
            return liquidVolumeFraction / Math.Pow(liquidHoldUpFactor, 2);
        }

        return 1;
    }

    private static double CalculateTwoPhaseFrictionFactor(
        double chenFrictionFactor,
        double sFactor
    ) {
        return chenFrictionFactor * Math.Exp(sFactor);
    }

    /// <summary>
    /// Dimensionless Ek = ρs·vm·vsg / (gc·p·144), using the start pressure as p. Single-phase lines
    /// return 0 so the divisor in the total drop stays 1.
    /// </summary>
    private static double CalculateAccelerationTerm(
        QProperties pipelineProperties,
        double superficialDensity_lb_per_ft3,
        double superficialMixtureVelocity_ft_per_s
    ) {
        if (IsAllGasLine(pipelineProperties)) {
            return 0;
        }

        if (IsAllLiquidLine(pipelineProperties)) {
            return 0;
        }

        var startPressurePsia = pipelineProperties["StartPressure"]
            .ToDouble(Q.Pressure.Psia);

        var superficialGasVelocity_ft_per_s = pipelineProperties["SuperficialGasVelocity"]
            .ToDouble(Q.Velocity.FeetPerSecond);

        return superficialDensity_lb_per_ft3 *
               superficialMixtureVelocity_ft_per_s *
               superficialGasVelocity_ft_per_s /
               (GRAVITATIONAL_CONSTANT_lbmft_per_s2 *
                startPressurePsia *
                144);
    }

    /// <summary>
    /// A computed end pressure at or below 0, or NaN, is reported as 0 before the psia-to-bara
    /// conversion.
    /// </summary>
    private static double CalculateEndPressureBara(
        QProperties pipelineProperties,
        double elevationalPressureGradient_psi_per_ft,
        double frictionPressureGradient_psi_per_ft,
        double accelerationTerm
    ) {
        double totalPressureDropPsia =
            CalculateTotalPressureDropPsia(
                pipelineProperties,
                elevationalPressureGradient_psi_per_ft,
                frictionPressureGradient_psi_per_ft,
                accelerationTerm
            );

        double endPressurePsia =
            CalculateEndPressurePsia(pipelineProperties, totalPressureDropPsia);

        if (endPressurePsia <= 0 ||
            double.IsNaN(endPressurePsia))
            endPressurePsia = 0;

        return CoreUnitDatabase.Convert(
            QUnitCategoryID.Pressure,
            QUnitID.Pressure_Pounds_per_square_inch_absolute,
            QUnitID.Pressure_Bars_absolute,
            endPressurePsia
        );
    }

    private static double CalculateEndPressurePsia(
        QProperties pipelineProperties,
        double totalPressureDrop_psia
    ) {
        var startPressurePsia = pipelineProperties["StartPressure"]
            .ToDouble(Q.Pressure.Psia);

        // When CalculateInlet is set, StartPressure is the known outlet and the drop is added to
        // find the inlet; otherwise it is subtracted to find the outlet.
        if (pipelineProperties["CalculateInlet"].ToBoolean())
            return startPressurePsia + totalPressureDrop_psia;

        return startPressurePsia - totalPressureDrop_psia;
    }

    private static double CalculateTotalPressureDropPsia(
        QProperties pipelineProperties,
        double elevationalPressureGradient_psi_per_ft,
        double frictionPressureGradient_psi_per_ft,
        double accelerationTerm
    ) {
        double elevationalPressureDropPsia =
            CalculateElevationalPressureDropPsia(
                pipelineProperties,
                elevationalPressureGradient_psi_per_ft
            );

        double frictionalPressureDropPsia =
            CalculateFrictionalPressureDropPsia(
                pipelineProperties,
                frictionPressureGradient_psi_per_ft
            );

        // Elevation and friction drops are summed, then divided by (1 − Ek) to include
        // acceleration.
        return (elevationalPressureDropPsia + frictionalPressureDropPsia) / (1 - accelerationTerm);
    }

    /// <summary>
    /// Uses the elevation change of one iteration, not of the whole line, multiplied by the psi/ft
    /// gradient; a descending segment therefore yields a negative elevational drop.
    /// </summary>
    private static double CalculateElevationalPressureDropPsia(
        QProperties pipelineProperties,
        double elevationalPressureGradient_psi_per_ft
    ) {
        double elevationChangePerIterationFt =
            CalculateElevationChangePerIterationFt(pipelineProperties);

        return elevationChangePerIterationFt *
               elevationalPressureGradient_psi_per_ft;
    }

    private static double CalculateElevationChangePerIterationFt(
        QProperties pipelineProperties
    ) {
        double numberOfIterations =
            PipelineSizing.CalculateNumberOfIterationsForPressureGradient(
                pipelineProperties
            );

        var inletElevation =
            pipelineProperties["InletElevationm"].ToDouble(Q.Length.Meters);

        var outletElevation =
            pipelineProperties["OutletElevationm"].ToDouble(Q.Length.Meters);

        // The total elevation change from inlet to outlet is split evenly over the iteration count
        // from PipelineSizing, then converted from metres to feet.
        var elevationChangePerIterationM =
            (outletElevation - inletElevation) / numberOfIterations;

        return CoreUnitDatabase.Convert(
            QUnitCategoryID.LengthMedium,
            QUnitID.Length_Metres,
            QUnitID.Length_Feet,
            elevationChangePerIterationM
        );
    }

    /// <summary>
    /// The friction drop uses the length in BBInputPipelength, converted from km to ft.
    /// </summary>
    private static double CalculateFrictionalPressureDropPsia(
        QProperties pipelineProperties,
        double frictionalPressureGradient_psi_per_ft
    ) {
        double totalLengthFt = CalculateIterationLengthFt(pipelineProperties);

        return totalLengthFt * frictionalPressureGradient_psi_per_ft;
    }

    private static double CalculateIterationLengthFt(
        QProperties pipelineProperties
    ) {
        var iterationLengthKm = pipelineProperties["BBInputPipelength"].ToDouble(Q.Length.Kilometers);

        return CoreUnitDatabase.Convert(
            CoreUnitCategoryID.Length,
            QUnitID.Length_Kilometres,
            QUnitID.Length_Feet,
            iterationLengthKm
        );
    }

    /// <summary>
    /// True only when gas flows and the combined hydrocarbon liquid and water mass flow equals
    /// zero. With every flow zero, both this check and IsAllLiquidLine are false.
    /// </summary>
    private static bool IsAllGasLine(QProperties pipelineProperties) {
        double hCLiquidFlow = pipelineProperties["HCLiquidFlow"].ToDouble(Q.MassFlow.KilosPerHour);
        double waterFlow = pipelineProperties["WaterFlow"].ToDouble(Q.MassFlow.KilosPerHour);
        double gasFlow = pipelineProperties["GasFlow"].ToDouble(Q.VolumeFlow.StandardCubicMetresPerHour);

        if (gasFlow > 0 && Maths.Equal(hCLiquidFlow + waterFlow, 0)) {
            return true;
        }

        return false;
    }

    /// <summary>
    /// True only when liquid mass flow is positive and gas flow equals zero.
    /// </summary>
    private static bool IsAllLiquidLine(QProperties pipelineProperties) {
        double hCLiquidFlow = pipelineProperties["HCLiquidFlow"].ToDouble(Q.MassFlow.KilosPerHour);
        double waterFlow = pipelineProperties["WaterFlow"].ToDouble(Q.MassFlow.KilosPerHour);
        double gasFlow = pipelineProperties["GasFlow"].ToDouble(Q.VolumeFlow.StandardCubicMetresPerHour);

        if (hCLiquidFlow + waterFlow > 0 && Maths.Equal(gasFlow, 0)) {
            return true;
        }

        return false;
    }
}
