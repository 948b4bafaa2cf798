/*
 * Sizes a pipeline whose inputs and results live in a QProperties bag, and works out the pressure
 * at whichever end is not held fixed. It also maps flow types to English labels, builds UI choice
 * lists, saves default pressures and checks diameters and wall thickness against standard tables.
 * Calculate zeroes NaN flows and sets corrosion allowance and cladding. It then marches
 * Beggs-Brill segments back from the outlet to find the inlet, or forward from the inlet to find
 * the outlet. The line is sized (minimum bore from flow and erosional velocity, then a standard
 * nominal size and a governing wall) before the march, or before every segment when solving the
 * outlet, and CalculateBeggsBrillInputs writes the correlation inputs into the same bag at each
 * step. A pressure check that rejects a result steps the diameter up, locks it and sets the shared
 * static _ForcePressureCheck flag, which CheckIfDiameterLockedByPressureCheck clears when the run
 * ends.
 */
using System;
using System.Collections.Specialized;
using System.Linq;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component.PipeSize {
    /// <summary>
    /// Every member is static and all per-line data is passed in through QProperties. Apart from
    /// the constants and precisionZeroDP, the only state that outlives a call is the
    /// _ForcePressureCheck flag. Methods here read and write many properties by string key, some
    /// through PropertyName constants and some as literals. Renaming a property therefore means
    /// changing both kinds of use.
    /// </summary>
    public static class PipelineSizing {
        #region Static variables
        /// <summary>
        /// These labels work in both directions. FlowTypeStringEn turns a FlowType into one of them
        /// and FlowTypeID parses one back, so editing a label also changes which stored strings
        /// FlowTypeID accepts. UILiquidFlowCaption reuses several of them as captions, so a change
        /// shows up there as well.
        /// </summary>
        private const string FLOWTYPE_EN_GAS = "Gas";
        private const string FLOWTYPE_EN_GASINJ = "Gas injection";
        private const string FLOWTYPE_EN_GASLIFT = "Gas lift";
        private const string FLOWTYPE_EN_LIQUID = "Liquid";
        private const string FLOWTYPE_EN_METHANOL = "Methanol";
        private const string FLOWTYPE_EN_OIL = "Oil";
        private const string FLOWTYPE_EN_2PH = "Two phase";
        private const string FLOWTYPE_EN_WINJ = "Water injection";
        private const string FLOWTYPE_EN_NGL = "NGL";
        private const string FLOWTYPE_EN_LPG = "LPG";
        private const string FLOWTYPE_EN_GASOLINE = "Gasoline / Condensate";
        private const string FLOWTYPE_EN_WATER = "Water";
        private const string FLOWTYPE_EN_OIL_AND_GAS = "Oil and gas";
        private const string FLOWTYPE_EN_OIL_AND_WATER = "Oil and water";
        private const string FLOWTYPE_EN_OTHER = "Other";
        private const string FLOWTYPE_EN_CONDENSATE = "Condensate";
        private const string FLOWTYPE_EN_LNG = "LNG";

        /// <summary>
        /// Used only by CheckMaximumInletPressure, which reads the diameter in whole inches before
        /// comparing it with the 72 in threshold and before stepping to the next nominal size.
        /// </summary>
        private static QPrecision precisionZeroDP = new QPrecision(QPrecisionType.DecimalPlaces, 0);

        private const string DEFAULT_VALUE_TO_MATCH = "InputEnumValue";
        private const string DEFAULT_VALUE_TO_RETURN = "DefaultValue";

        /// <summary>
        /// This static flag is shared by every calculation. It must be cleared through
        /// CheckIfDiameterLockedByPressureCheck at the end of each run; runs on parallel threads
        /// would interfere with each other.
        /// </summary>
        private static bool _ForcePressureCheck = false;
        #endregion

        #region Public methods
        /// <summary>
        /// Maps each of the 17 named FlowType values to its label. Any other numeric value, such as
        /// an integer cast to FlowType that is outside the named set, reaches the default branch
        /// and throws ArgumentOutOfRangeException, so callers cannot get an empty or placeholder
        /// label back.
        /// </summary>
        public static string FlowTypeStringEn(FlowType flowType) {
            switch (flowType) {
                case FlowType.Gas:
                    return FLOWTYPE_EN_GAS;
                case FlowType.GasInjection:
                    return FLOWTYPE_EN_GASINJ;
                case FlowType.GasLift:
                    return FLOWTYPE_EN_GASLIFT;
                case FlowType.Liquid:
                    return FLOWTYPE_EN_LIQUID;
                case FlowType.Methanol:
                    return FLOWTYPE_EN_METHANOL;
                case FlowType.Oil:
                    return FLOWTYPE_EN_OIL;
                case FlowType.TwoPhase:
                    return FLOWTYPE_EN_2PH;
                case FlowType.WaterInjection:
                    return FLOWTYPE_EN_WINJ;
                case FlowType.NGL:
                    return FLOWTYPE_EN_NGL;
                case FlowType.LPG:
                    return FLOWTYPE_EN_LPG;
                case FlowType.Gasoline:
                    return FLOWTYPE_EN_GASOLINE;
                case FlowType.Water:
                    return FLOWTYPE_EN_WATER;
                case FlowType.OilAndGas:
                    return FLOWTYPE_EN_OIL_AND_GAS;
                case FlowType.OilAndWater:
                    return FLOWTYPE_EN_OIL_AND_WATER;
                case FlowType.Other:
                    return FLOWTYPE_EN_OTHER;
                case FlowType.Condensate:
                    return FLOWTYPE_EN_CONDENSATE;
                case FlowType.LNG:
                    return FLOWTYPE_EN_LNG;
                default:
                    throw new ArgumentOutOfRangeException("flowType", flowType, "Unknown flow type passed to PipelineSizing.FlowTypeString function.");
            }
        }

        /// <summary>
        /// The match is exact; CompareTo is culture-sensitive but not case-insensitive. A null
        /// argument throws NullReferenceException.
        /// </summary>
        public static FlowType FlowTypeID(string flowTypeEn) {
            // The tests run in the same order as the constants. Because the whole string must
            // compare equal and no two labels are the same, at most one test can match, so the
            // order does not change the result. For example, "Gas lift" fails the "Gas" test and
            // returns FlowType.GasLift two lines later.
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_GAS) == 0) return FlowType.Gas;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_GASINJ) == 0) return FlowType.GasInjection;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_GASLIFT) == 0) return FlowType.GasLift;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_LIQUID) == 0) return FlowType.Liquid;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_METHANOL) == 0) return FlowType.Methanol;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_OIL) == 0) return FlowType.Oil;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_2PH) == 0) return FlowType.TwoPhase;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_WINJ) == 0) return FlowType.WaterInjection;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_NGL) == 0) return FlowType.NGL;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_LPG) == 0) return FlowType.LPG;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_GASOLINE) == 0) return FlowType.Gasoline;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_WATER) == 0) return FlowType.Water;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_OIL_AND_GAS) == 0) return FlowType.OilAndGas;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_OIL_AND_WATER) == 0) return FlowType.OilAndWater;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_OTHER) == 0) return FlowType.Other;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_CONDENSATE) == 0) return FlowType.Condensate;
            if (flowTypeEn.CompareTo(FLOWTYPE_EN_LNG) == 0) return FlowType.LNG;
            // Any string that does not exactly equal one of the 17 labels ends here. This includes
            // a label with different letter case or extra spaces.
            throw new ArgumentOutOfRangeException("flowTypeEn", flowTypeEn, "Unknown flow type passed to PipelineSizing.FlowTypeID function.");
        }

        /// <summary>
        /// This list offers only the first eight flow types; the other types are never shown in
        /// this list.
        /// </summary>
        public static ListDictionary UIFlowTypes() {
            // Built fresh on each call, so a caller may change the returned dictionary without
            // affecting later calls. ListDictionary enumerates in insertion order, so the order of
            // the entries is the order the list is shown in.
            return new ListDictionary {
                { FlowType.Gas, FlowTypeStringEn(FlowType.Gas) },
                { FlowType.GasInjection, FlowTypeStringEn(FlowType.GasInjection) },
                { FlowType.GasLift, FlowTypeStringEn(FlowType.GasLift) },
                { FlowType.Liquid, FlowTypeStringEn(FlowType.Liquid) },
                { FlowType.Methanol, FlowTypeStringEn(FlowType.Methanol) },
                { FlowType.Oil, FlowTypeStringEn(FlowType.Oil) },
                { FlowType.TwoPhase, FlowTypeStringEn(FlowType.TwoPhase) },
                { FlowType.WaterInjection, FlowTypeStringEn(FlowType.WaterInjection) }
            };
        }

        /// <summary>
        /// Builds the onshore flow-type choices in display order, because ListDictionary keeps
        /// insertion order. With BetweenProdFacAndTerminal true the list has 8 entries: Oil, Oil
        /// and water, Gas, Water, NGL, LPG, Gasoline / Condensate and Two phase. With it false, gas
        /// injection and gas lift follow Gas and water injection follows Water, for 11 entries in
        /// all.
        /// </summary>
        public static ListDictionary UIOnShoreFlowTypes(
            bool BetweenProdFacAndTerminal
        ) {
            var flowTypes = new ListDictionary();

            flowTypes.Add(FlowType.Oil, FlowTypeStringEn(FlowType.Oil));
            flowTypes.Add(FlowType.OilAndWater, FlowTypeStringEn(FlowType.OilAndWater));
            flowTypes.Add(FlowType.Gas, FlowTypeStringEn(FlowType.Gas));
            // Injection and gas-lift types are left out for lines between the production facility
            // and the terminal.
            if (BetweenProdFacAndTerminal == false) {
                flowTypes.Add(FlowType.GasInjection, FlowTypeStringEn(FlowType.GasInjection));
                flowTypes.Add(FlowType.GasLift, FlowTypeStringEn(FlowType.GasLift));
            }

            flowTypes.Add(FlowType.Water, FlowTypeStringEn(FlowType.Water));
            if (BetweenProdFacAndTerminal == false) {
                flowTypes.Add(FlowType.WaterInjection, FlowTypeStringEn(FlowType.WaterInjection));
            }

            flowTypes.Add(FlowType.NGL, FlowTypeStringEn(FlowType.NGL));
            flowTypes.Add(FlowType.LPG, FlowTypeStringEn(FlowType.LPG));
            flowTypes.Add(FlowType.Gasoline, FlowTypeStringEn(FlowType.Gasoline));
            flowTypes.Add(FlowType.TwoPhase, FlowTypeStringEn(FlowType.TwoPhase));

            return flowTypes;
        }

        /// <summary>
        /// Material labels come from PipelineMaterialExtensions.Alias rather than from constants in
        /// this class. The material lists below therefore show whatever that alias returns for each
        /// Material value.
        /// </summary>
        public static string MaterialTypeStringEn(Material PipelineMaterial) {
            return PipelineMaterialExtensions.Alias(PipelineMaterial);
        }

        /// <summary>
        /// Lists ten onshore materials by default: the five carbon-steel grades, clad 316, duplex,
        /// CRA, GRP and HDPE, in that order. Passing isWellpadFlowLine true drops HDPE and leaves
        /// nine. The 825 clad alloy and flexible pipe are not offered in this list.
        /// </summary>
        public static ListDictionary UIMaterialTypesOnshorePipeline(
            bool isWellpadFlowLine = false
        ) {
            var listDict = new ListDictionary();
            listDict.Add(
                Material.CarbonSteelX52,
                MaterialTypeStringEn(Material.CarbonSteelX52)
            );

            listDict.Add(
                Material.CarbonSteelX60,
                MaterialTypeStringEn(Material.CarbonSteelX60)
            );
            listDict.Add(
                Material.CarbonSteelX65,
                MaterialTypeStringEn(Material.CarbonSteelX65)
            );
            listDict.Add(
                Material.CarbonSteelX70,
                MaterialTypeStringEn(Material.CarbonSteelX70)
            );
            listDict.Add(
                Material.CarbonSteelX80,
                MaterialTypeStringEn(Material.CarbonSteelX80)
            );
            listDict.Add(
                Material.Clad316Stainless,
                MaterialTypeStringEn(Material.Clad316Stainless)
            );
            listDict.Add(
                Material.Duplex,
                MaterialTypeStringEn(Material.Duplex)
            );
            listDict.Add(
                Material.CRA,
                MaterialTypeStringEn(Material.CRA)
            );
            listDict.Add(
                Material.Grp,
                MaterialTypeStringEn(Material.Grp)
            );

            // HDPE is not offered for wellpad flowlines.
            if (!isWellpadFlowLine) {
                listDict.Add(
                    Material.HDPE,
                    MaterialTypeStringEn(Material.HDPE)
                );
            }

            return listDict;
        }

        /// <summary>
        /// Offshore lines offer nine materials. X52, GRP and HDPE are absent, while the 825 clad
        /// alloy and flexible pipe, which the onshore list lacks, are present. A new dictionary is
        /// returned on each call, so UIMaterialTypesSubsea also hands out an independent copy.
        /// </summary>
        public static ListDictionary UIMaterialTypesOffshorePipeline() {
            return new ListDictionary() {
                { Material.CarbonSteelX60, MaterialTypeStringEn(Material.CarbonSteelX60) },
                { Material.CarbonSteelX65, MaterialTypeStringEn(Material.CarbonSteelX65) },
                { Material.CarbonSteelX70, MaterialTypeStringEn(Material.CarbonSteelX70) },
                { Material.CarbonSteelX80, MaterialTypeStringEn(Material.CarbonSteelX80) },
                { Material.Clad316Stainless, MaterialTypeStringEn(Material.Clad316Stainless) },
                { Material.Clad825Alloy, MaterialTypeStringEn(Material.Clad825Alloy) },
                { Material.Duplex, MaterialTypeStringEn(Material.Duplex) },
                { Material.CRA, MaterialTypeStringEn(Material.CRA) },
                { Material.Flexible, MaterialTypeStringEn(Material.Flexible) },
            };
        }

        /// <summary>
        /// Subsea lines use the same material choices as offshore pipelines.
        /// </summary>
        public static ListDictionary UIMaterialTypesSubsea() {
            return UIMaterialTypesOffshorePipeline();
        }

        /// <summary>
        /// Chooses the caption for a line's liquid-flow input. Oil-bearing types (oil, two phase
        /// and the two oil mixtures) read "Oil". Named hydrocarbon liquids show their own name.
        /// Gas, water, injection and Other types fall back to the generic "Liquid", as does any
        /// value outside the enum through the default branch.
        /// </summary>
        public static string UILiquidFlowCaption(FlowType flowType) {
            string liqFlowAns;
            switch (flowType) {
                case FlowType.Oil:
                case FlowType.TwoPhase:
                case FlowType.OilAndGas:
                case FlowType.OilAndWater:
                    liqFlowAns = FLOWTYPE_EN_OIL;
                    break;
                case FlowType.Liquid:
                case FlowType.WaterInjection:
                case FlowType.GasInjection:
                case FlowType.Gas:
                case FlowType.GasLift:
                case FlowType.Water:
                case FlowType.Other:
                    liqFlowAns = FLOWTYPE_EN_LIQUID;
                    break;
                case FlowType.Condensate:
                    liqFlowAns = FLOWTYPE_EN_CONDENSATE;
                    break;
                case FlowType.Gasoline:
                    // Gasoline uses a shorter caption than the "Gasoline / Condensate" flow-type
                    // label.
                    liqFlowAns = "Gasoline";
                    break;
                case FlowType.LNG:
                    liqFlowAns = FLOWTYPE_EN_LNG;
                    break;
                case FlowType.LPG:
                    liqFlowAns = FLOWTYPE_EN_LPG;
                    break;
                case FlowType.Methanol:
                    liqFlowAns = FLOWTYPE_EN_METHANOL;
                    break;
                case FlowType.NGL:
                    liqFlowAns = FLOWTYPE_EN_NGL;
                    break;
                default:
                    liqFlowAns = FLOWTYPE_EN_LIQUID;
                    break;
            }
            return liqFlowAns;
        }

        /// <summary>
        /// Convenience overload that applies all three wall-thickness criteria and leaves the
        /// heat-loss temperature profile off.
        /// </summary>
        public static void Calculate(QProperties PipelineProperties,
                                     bool PipelineIsFlowline,
                                     bool SkipMaximumInletPressureCheck,
                                     LineUsage lineUsage)
        {
            Calculate(
                PipelineProperties,
                PipelineIsFlowline,
                SkipMaximumInletPressureCheck,
                lineUsage,
                IncludeWallThicknessCalculatedForInternalPressure.Yes,
                IncludeWallThicknessCalculatedForExternalPressure.Yes,
                IncludeBuckleStress.Yes,
                false
            );
        }

        /// <summary>
        /// Same as the overload above, but lets the caller ask for the heat-loss temperature
        /// profile to be recalculated after every marched segment.
        /// </summary>
        public static void Calculate(
            QProperties PipelineProperties,
            bool PipelineIsFlowline,
            bool SkipMaximumInletPressureCheck,
            LineUsage lineUsage,
            bool calculateTemperatureProfile
        ) {
            Calculate(
                PipelineProperties,
                PipelineIsFlowline,
                SkipMaximumInletPressureCheck,
                lineUsage,
                IncludeWallThicknessCalculatedForInternalPressure.Yes,
                IncludeWallThicknessCalculatedForExternalPressure.Yes,
                IncludeBuckleStress.Yes,
                calculateTemperatureProfile
            );
        }

        /// <summary>
        /// Main entry point. Results are written back into PipelineProperties rather than returned,
        /// among them Diameter, WallThickness and whichever of PressureIn or PressureOut is not
        /// held fixed. The three include flags turn the internal-pressure, external-pressure
        /// (propagation) and buckle (collapse) wall criteria on or off. A criterion that is
        /// switched off returns -1 and never governs the wall.
        /// </summary>
        public static void Calculate(QProperties PipelineProperties,
                                     bool PipelineIsFlowline,
                                     bool SkipMaximumInletPressureCheck,
                                     LineUsage lineUsage,
                                     IncludeWallThicknessCalculatedForInternalPressure
                                         includeWallThicknessCalculatedForInternalPressure,
                                     IncludeWallThicknessCalculatedForExternalPressure
                                         includeWallThicknessCalculatedForExternalPressure,
                                     IncludeBuckleStress
                                         includeBuckleStress,
                                     bool calculateTemperatureProfile) {
            // NaN flows are zeroed first, because NaN would spread through every later density and
            // velocity calculation.
            EnsureNoNanFlows(PipelineProperties);
            // The diameter lock is dealt with before sizing, and the result is converted back to
            // the user's unit at the end, so this pair must stay in this order around the pressure
            // calculation.
            DiameterHandler.ForceUnlockInvalidDiameter(
                PipelineProperties["Diameter"],
                PipelineProperties["Material"]
            );
            // Corrosion allowance and cladding must be set before sizing, because the wall and
            // bore calculations read both.
            CalculateCorrosionAllowance(PipelineProperties);
            CalculateCladdingThickness(PipelineProperties);

            // IsInletPressureToBeCalculated also stores its answer in the CalculateInlet property.
            // Calling it here, before either march, means that property is set before the first
            // Beggs-Brill step of the run.
            if (IsInletPressureToBeCalculated(PipelineProperties)) {
                CalculateInletPressure(
                    PipelineProperties,
                    PipelineIsFlowline,
                    SkipMaximumInletPressureCheck,
                    lineUsage,
                    includeWallThicknessCalculatedForInternalPressure,
                    includeWallThicknessCalculatedForExternalPressure,
                    includeBuckleStress,
                    calculateTemperatureProfile
                );
            }
            else {
                CalculateOutletPressure(
                    PipelineProperties,
                    PipelineIsFlowline,
                    SkipMaximumInletPressureCheck,
                    lineUsage,
                    includeWallThicknessCalculatedForInternalPressure,
                    includeWallThicknessCalculatedForExternalPressure,
                    includeBuckleStress,
                    calculateTemperatureProfile
                );
            }
            DiameterHandler.ChangeCalculatedDiameterToCurrentUnit(
                PipelineProperties["Diameter"],
                PipelineProperties["Material"]
            );
        }

        /// <summary>
        /// Dispatches on the PipelineIsFlowline flag, which Calculate passes in as
        /// isSubseaFlowline. Flowlines get a single march at a fixed design pressure with no
        /// pressure check. Other lines get the design-pressure loop and, unless skipped, the
        /// maximum-inlet-pressure check.
        /// </summary>
        private static void CalculateInletPressure(QProperties lineProperties,
                                                   bool isSubseaFlowline,
                                                   bool isMaximumInletPressureCheckToBeSkipped,
                                                   LineUsage lineUsage,
                                                   IncludeWallThicknessCalculatedForInternalPressure
                                                       includeWallThicknessCalculatedForInternalPressure,
                                                   IncludeWallThicknessCalculatedForExternalPressure
                                                       includeWallThicknessCalculatedForExternalPressure,
                                                   IncludeBuckleStress
                                                       includeBuckleStress,
                                                   bool calculateTemperatureProfile) {
            if (isSubseaFlowline) {
                CalculateInletPressureForSubseaFlowline(
                    lineProperties,
                    lineUsage,
                    includeWallThicknessCalculatedForInternalPressure,
                    includeWallThicknessCalculatedForExternalPressure,
                    includeBuckleStress,
                    calculateTemperatureProfile
                );
            }
            else {
                CalculateInletPressureForNonSubseaFlowline(
                    lineProperties,
                    isMaximumInletPressureCheckToBeSkipped,
                    lineUsage,
                    includeWallThicknessCalculatedForInternalPressure,
                    includeWallThicknessCalculatedForExternalPressure,
                    includeBuckleStress,
                    calculateTemperatureProfile
                );
            }
        }

        private static void CalculateInletPressureForNonSubseaFlowline(
            QProperties lineProperties,
            bool isMaximumInletPressureCheckToBeSkipped,
            LineUsage lineUsage,
            IncludeWallThicknessCalculatedForInternalPressure
                includeWallThicknessCalculatedForInternalPressure,
            IncludeWallThicknessCalculatedForExternalPressure
                includeWallThicknessCalculatedForExternalPressure,
            IncludeBuckleStress
                includeBuckleStress,
            bool calculateTemperatureProfile) {
            // PressureIn is the unknown in this direction, so it is unlocked before being
            // overwritten at the end of each design pass.
            lineProperties["PressureIn"].IsLocked = false;

            var startPressure_bara = lineProperties["PressureOut"].ToDouble(QUnitID.Pressure_Bars_absolute);
            // The inlet is solved by marching from the known outlet pressure, so the Beggs-Brill
            // start pressure here is the outlet value.
            var endPressure_bara = startPressure_bara;
            var lastPressure_bara = endPressure_bara;
            var originalTemperature = lineProperties["PipelineTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            // The first design pressure has to be based on the outlet pressure, because the inlet
            // is not known yet. Later accepted passes base it on the inlet that the march
            // computed.
            var designInternalPressure_psig = CalculateDesignInletPressurePsig(startPressure_bara);
            var previousDesignInternalPressure_psig = 0.0;
            // Caps the number of accepted passes. It is decremented only when the pressure check
            // accepts the result, so passes that the check rejects (and that resize the diameter)
            // do not use it up.
            var repeatCount = 10;
            // This is a fixed-point loop on design pressure. The walls are sized from a design
            // pressure, the inlet pressure is computed, then the design pressure is recomputed
            // from that inlet. It stops once the change is under 1%, or after 10 accepted passes.
            do {
                var iterationStartPressure_bara = startPressure_bara;
                // The temperature is reset on each pass so the heat-loss profile from the previous
                // pass does not become the starting temperature.
                if (calculateTemperatureProfile) {
                    lineProperties["PipelineTemperature"].Parse(
                        originalTemperature,
                        QUnitID.Temperature_Degrees_Centigrade
                    );
                }

                // Recomputed on every pass, although it depends only on gas flow and line length
                // and not on the diameter chosen by the sizing below.
                var numIterations = CalculateNumberOfIterationsForPressureGradient(
                    lineProperties
                );

                // Sizes diameter and wall once per pass. The outlet pressure sets the gas density
                // in the minimum-bore calculation, and the current design pressure sets the wall.
                // Its result is checked only after the march, so the computed inlet is still
                // stored when no standard size fits.
                var linedimensionsOK = CalculateLineDimensions(
                    lineProperties,
                    startPressure_bara,
                    designInternalPressure_psig,
                    lineUsage,
                    includeWallThicknessCalculatedForInternalPressure,
                    includeWallThicknessCalculatedForExternalPressure,
                    includeBuckleStress
                );

                // Runs numIterations times, for i from 1 up to numIterations. For example, 4 steps
                // each cover a quarter of the length; the length is split inside
                // CalculateBeggsBrillInputs. Each step's end pressure becomes the next step's
                // start pressure, so the last end pressure is the inlet.
                for (var i = 1; i < numIterations + 1.0; i++) {
                    // CalculateBeggsBrillInputs must run before the correlation. It writes the
                    // bore, superficial velocities, densities, viscosities, start pressure,
                    // segment length and inclination for this step, all taken at the current start
                    // pressure.
                    CalculateBeggsBrillInputs(
                        lineProperties,
                        iterationStartPressure_bara
                    );
                    endPressure_bara = BeggsBrillCorrelation.Calculate(lineProperties);
                    if (calculateTemperatureProfile) {
                        // The next CalculateBeggsBrillInputs call reads PipelineTemperature again.
                        // Any temperature that HeatLoss leaves there is therefore used for the
                        // next segment's densities and viscosities.
                        HeatLoss.Calculate(lineProperties, lineUsage);
                    }
                    // A zero result from the correlation stops the march, and zero is then stored
                    // as the inlet pressure.
                    if (endPressure_bara == 0.0) {
                        break;
                    }
                    iterationStartPressure_bara = endPressure_bara;
                }

                lineProperties["PressureIn"].Parse(endPressure_bara, QUnitID.Pressure_Bars_absolute);
                // When no standard size fits, the pressure is still stored but the design-pressure
                // loop is abandoned.
                if (!linedimensionsOK) {
                    break;
                }

                // Passes false for isSubseaFlowline and true for the inlet direction. The check
                // that runs is therefore CheckMaximumInletPressure, unless the caller asked to
                // skip it or the diameter is locked by the user, in which case the result is
                // accepted as it stands.
                var calculatedPressureAcceptable = IsCalculatedPressureAcceptable(
                    lineProperties,
                    isMaximumInletPressureCheckToBeSkipped,
                    lineUsage,
                    false,
                    true
                );

                if (calculatedPressureAcceptable) {
                    // On acceptance, the old design pressure is kept for the convergence test and
                    // a new one is built from the computed inlet. For example, a new value of 1600
                    // psig after a previous 1595 psig is a change of about 0.31%, so the loop ends
                    // after this pass.
                    previousDesignInternalPressure_psig = designInternalPressure_psig;
                    repeatCount--;
                    designInternalPressure_psig = CalculateDesignInternalPressureToUsePsig(
                        repeatCount,
                        endPressure_bara,
                        previousDesignInternalPressure_psig
                    );
                } else {
                    // A rejected pressure resizes the diameter inside the check. The design
                    // pressure then restarts from the outlet, with previous set to 0 so the
                    // convergence test cannot pass on this iteration.
                    designInternalPressure_psig = CalculateDesignInletPressurePsig(
                       startPressure_bara
                    );
                    previousDesignInternalPressure_psig = 0.0;
                }
            } while (!IsDesignInternalPressureDifferenceLessThanOnePercent(
                         designInternalPressure_psig,
                         previousDesignInternalPressure_psig
                     )
                     && repeatCount > 0);

            // Runs after the loop, including when either break leaves it early. A lock set by a
            // rejected pressure check is released and the static flag cleared whichever way the
            // loop ended.
            CheckIfDiameterLockedByPressureCheck(lineProperties);
        }

        /// <summary>
        /// Returns the design pressure for the next pass, built from the computed inlet with the
        /// 10% margin of CalculateDesignInletPressurePsig. Only when one accepted pass remains does
        /// it keep the larger of the old and new values. For example, an old 1620 psig and a new
        /// 1600 psig give 1620.
        /// </summary>
        private static double CalculateDesignInternalPressureToUsePsig(
            int iterationsRemainingToAchieveStableDesignPressure,
            double inletPressure_bara,
            double previousInternalPressure_psig
        ) {
            var designPressure_psig = CalculateDesignInletPressurePsig(
                inletPressure_bara
            );
            // On the last allowed pass, the higher of the old and new design pressures is kept, so
            // the final walls are never sized for less than a pressure that was already reached.
            if (iterationsRemainingToAchieveStableDesignPressure == 1) {
                designPressure_psig = Math.Max(
                    previousInternalPressure_psig,
                    designPressure_psig
                );
            }

            return designPressure_psig;
        }

        /// <summary>
        /// Sizes the line once, at a design pressure built from MaximumPressureForDesign rather
        /// than from any computed pressure, then marches from the outlet. This path calls neither
        /// the pressure check nor CheckIfDiameterLockedByPressureCheck, so it never resizes the
        /// diameter on pressure grounds.
        /// </summary>
        private static void CalculateInletPressureForSubseaFlowline(
            QProperties lineProperties,
            LineUsage lineUsage,
            IncludeWallThicknessCalculatedForInternalPressure
                includeWallThicknessCalculatedForInternalPressure,
            IncludeWallThicknessCalculatedForExternalPressure
                includeWallThicknessCalculatedForExternalPressure,
            IncludeBuckleStress
                includeBuckleStress,
            bool calculateTemperatureProfile) {
            lineProperties["PressureIn"].IsLocked = false;

            // A subsea flowline uses a fixed design pressure taken from MaximumPressureForDesign,
            // so there is no convergence loop. It marches once from the outlet.
            var startPressure_bara = lineProperties["PressureOut"].ToDouble(QUnitID.Pressure_Bars_absolute);
            var maximumPressureForDesign_bara =
                lineProperties["MaximumPressureForDesign"].ToDouble(QUnitID.Pressure_Bars_absolute);
            var designPressure_psig =
                CalculateDesignInletPressurePsig(maximumPressureForDesign_bara);

            var endPressure_bara = 0.0;
            var iterationStartPressure_bara = startPressure_bara;
            var numIterations = CalculateNumberOfIterationsForPressureGradient(lineProperties);

            var flowType = lineProperties["FlowType"].ToInt();

            CalculateLineDimensions(
                lineProperties,
                startPressure_bara,
                designPressure_psig,
                lineUsage,
                includeWallThicknessCalculatedForInternalPressure,
                includeWallThicknessCalculatedForExternalPressure,
                includeBuckleStress
            );

            // Unlike the non-subsea march, this loop has no stop on a zero end pressure. Each step
            // simply starts from the previous step's end pressure, for all numIterations steps.
            for (var i = 1; i < numIterations + 1.0; i++) {
                CalculateBeggsBrillInputs(lineProperties, iterationStartPressure_bara);
                endPressure_bara = BeggsBrillCorrelation.Calculate(lineProperties);
                if (calculateTemperatureProfile) {
                    HeatLoss.Calculate(lineProperties, lineUsage);
                }
                iterationStartPressure_bara = endPressure_bara;
            }

            // Stores the last end pressure, which is the inlet because the march started at the
            // outlet.
            lineProperties["PressureIn"].Parse(endPressure_bara, QUnitID.Pressure_Bars_absolute);
        }

        /// <summary>
        /// Solves for the outlet pressure by marching from the given inlet, resizing the line
        /// inside every segment. The outer loop repeats the whole march until
        /// IsCalculatedPressureAcceptable accepts the outlet. For flowlines that check accepts at
        /// once, so only one march runs.
        /// </summary>
        private static void CalculateOutletPressure(QProperties lineProperties,
                                                    bool isSubseaFlowline,
                                                    bool isMaximumInletPressureCheckToBeSkipped,
                                                    LineUsage lineUsage,
                                                    IncludeWallThicknessCalculatedForInternalPressure
                                                        includeWallThicknessCalculatedForInternalPressure,
                                                    IncludeWallThicknessCalculatedForExternalPressure
                                                        includeWallThicknessCalculatedForExternalPressure,
                                                    IncludeBuckleStress
                                                        includeBuckleStress,
                                                    bool calculateTemperatureProfile) {
            lineProperties["PressureOut"].IsLocked = false;

            var inletPressure_bara = lineProperties["PressureIn"].ToDouble(QUnitID.Pressure_Bars_absolute);
            double calculationPressureBasis;
            // A subsea flowline sizes its walls from MaximumPressureForDesign; other lines use the
            // given inlet pressure.
            if (isSubseaFlowline) {
                calculationPressureBasis =
                    lineProperties["MaximumPressureForDesign"].ToDouble(QUnitID.Pressure_Bars_absolute);
            }
            else {
                calculationPressureBasis = inletPressure_bara;
            }
            // This design pressure is fixed for the whole solve. Unlike the inlet direction, it is
            // never recomputed from the pressures the march produces.
            var designPressure_psig = CalculateDesignInletPressurePsig(calculationPressureBasis);

            var outletPressure_bara = 0.0;
            // This repeats until the delivery check accepts the outlet. A rejection resizes and
            // locks the diameter, which changes the next pass.
            do {
                // Each pass restarts from the inlet. A diameter enlarged by a rejected delivery
                // check is therefore used from the first segment of the next march, not only from
                // the point where the check failed.
                var numIterations = CalculateNumberOfIterationsForPressureGradient(lineProperties);
                var iterationStartPressure_bara = inletPressure_bara;
                for (var i = 1; i < numIterations + 1.0; i++) {
                    // Dimensions are recalculated from each segment's start pressure, but they use
                    // the same design pressure each time.
                    CalculateLineDimensions(
                        lineProperties,
                        iterationStartPressure_bara,
                        designPressure_psig,
                        lineUsage,
                        includeWallThicknessCalculatedForInternalPressure,
                        includeWallThicknessCalculatedForExternalPressure,
                        includeBuckleStress
                    );

                    // Sizing just before this call matters. CalculateBeggsBrillInputs derives the
                    // bore from the StandardOD and WallThickness just written, or from Diameter
                    // for flexible, GRP and HDPE lines. Because each segment resizes, the
                    // properties end up holding the sizes from the last segment reached.
                    CalculateBeggsBrillInputs(
                        lineProperties,
                        iterationStartPressure_bara
                    );
                    outletPressure_bara = BeggsBrillCorrelation.Calculate(lineProperties);
                    if (calculateTemperatureProfile) {
                        HeatLoss.Calculate(lineProperties, lineUsage);
                    }
                    // A zero outlet ends the march early, and zero is then stored as the outlet
                    // pressure. CheckDeliveryPressure then sees an outlet that is not above
                    // atmospheric, so its first acceptance test fails.
                    if (outletPressure_bara == 0.0) {
                        break;
                    }
                    iterationStartPressure_bara = outletPressure_bara;
                }

                lineProperties["PressureOut"].Parse(outletPressure_bara, QUnitID.Pressure_Bars_absolute);
            } while (!IsCalculatedPressureAcceptable(
                         lineProperties,
                         isMaximumInletPressureCheckToBeSkipped,
                         lineUsage,
                         isSubseaFlowline,
                         false
                     ));

            CheckIfDiameterLockedByPressureCheck(lineProperties);
        }

        /// <summary>
        /// Convergence test for the inlet loop only. The bound is strict: 1616 psig against 1600
        /// psig is exactly 1.0% and does not count as converged.
        /// </summary>
        private static bool IsDesignInternalPressureDifferenceLessThanOnePercent(
            double currentDesignInternalPressure_psig,
            double previousDesignInternalPressure_psig
        ) {
            // Both values zero count as converged. A previous value of zero alone never does,
            // which also avoids dividing by zero.
            if (currentDesignInternalPressure_psig == 0.0
                && previousDesignInternalPressure_psig == 0.0) {
                return true;
            }

            if (previousDesignInternalPressure_psig == 0.0) {
                return false;
            }

            // For example, 1595 against 1600 psig is about a 0.31% change, which counts as
            // converged.
            var differenceInPercent = Math.Abs(
                (
                    (currentDesignInternalPressure_psig - previousDesignInternalPressure_psig)
                    / previousDesignInternalPressure_psig
                ) * 100
            );

            if (differenceInPercent < 1.0) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// When the pressure is in range this returns true with no side effects. Only a rejection
        /// changes the lock and the static flag.
        /// </summary>
        private static bool IsCalculatedPressureAcceptable(
            QProperties lineProperties,
            bool skipMaximumInletPressureCheck,
            LineUsage lineUsage,
            bool isSubseaFlowline,
            bool isInletPressureToBeCalculated
        ) {
            if (!IsCalculatedPressureInRange(
                    lineProperties,
                    isSubseaFlowline,
                    skipMaximumInletPressureCheck,
                    lineUsage,
                    isInletPressureToBeCalculated
                )) {
                // A rejected pressure locks the diameter and sets the force flag. Sizing then
                // treats the size chosen by the check as forced rather than user-locked, until
                // CheckIfDiameterLockedByPressureCheck clears it.
                lineProperties["Diameter"].IsLocked = true;
                _ForcePressureCheck = true;

                return false;
            }

            return true;
        }

        /// <summary>
        /// Picks which check applies. In the inlet direction CheckMaximumInletPressure runs, unless
        /// the line is a flowline or the caller skips it. In the outlet direction
        /// CheckDeliveryPressure runs, unless the line is a flowline. Every other combination
        /// accepts. The user-lock test runs first, so neither check is reached for a diameter
        /// locked while the static flag is clear.
        /// </summary>
        private static bool IsCalculatedPressureInRange(
            QProperties lineProperties,
            bool isLineAFlowline,
            bool skipMaximumInletPressureCheck,
            LineUsage lineUsage,
            bool isInletPressureToBeCalculated
        ) {
            // A diameter the user locked is accepted whatever the pressure.
            if (IsNominalDiameterLockedByUser(lineProperties)) {
                return true;
            }

            if (isInletPressureToBeCalculated) {
                if (!isLineAFlowline
                    && !skipMaximumInletPressureCheck) {
                    return CheckMaximumInletPressure(lineProperties, lineUsage);
                }
            }
            else {
                if (!isLineAFlowline) {
                    return CheckDeliveryPressure(lineProperties, lineUsage);
                }
            }
            return true;
        }

        /// <summary>
        /// Creates the three default-pressure properties only when they are missing. Calling it
        /// again leaves existing properties and their values alone. The enum property offers 1 for
        /// inlet pressure and 2 for outlet pressure.
        /// </summary>
        public static void CreateDefaultPressures(QProperties PipelineProperties) {
            if (!PipelineProperties.ItemExists("DefaultPressureLocked")) {
                var enumOptions = new[] {
                    new QValueEnumOption(1, "Inlet pressure"),
                    new QValueEnumOption(2, "Outlet pressure")
                };
                PipelineProperties.CreateProperty("DefaultPressureLocked", enumOptions)
                                  .DisplayName = "Fixed pressure when sizing";
            }
            if (!PipelineProperties.ItemExists("DefaultInletPressure")) {
                PipelineProperties.CreateProperty(
                    "DefaultInletPressure",
                    QValueType.Real,
                    QUnitCategoryID.Pressure
                );
            }
            if (!PipelineProperties.ItemExists("DefaultOutletPressure")) {
                PipelineProperties.CreateProperty(
                    "DefaultOutletPressure",
                    QValueType.Real,
                    QUnitCategoryID.Pressure
                );
            }
        }

        /// <summary>
        /// Saves the current pressures as defaults. The three source properties are fetched before
        /// CreateDefaultPressures runs, which only adds the three default properties and does not
        /// touch these. Each saved default is left locked.
        /// </summary>
        public static void SetDefaultPressures(QProperties PipelineProperties) {
            var fixedPressure = PipelineProperties["PipelinePressureLocked"];
            var inletPressure = PipelineProperties["PressureIn"];
            var outletPressure = PipelineProperties["PressureOut"];

            CreateDefaultPressures(PipelineProperties);
            var defaultFixedPressure = PipelineProperties["DefaultPressureLocked"];
            var defaultInletPressure = PipelineProperties["DefaultInletPressure"];
            var defaultOutletPressure = PipelineProperties["DefaultOutletPressure"];

            // If no pressures are locked set all blocks and save the fixed
            // pressure as default
            if (!fixedPressure.IsLocked && !inletPressure.IsLocked && !outletPressure.IsLocked) {
                defaultFixedPressure.Assign(fixedPressure);
                defaultInletPressure.Assign(inletPressure);
                defaultOutletPressure.Assign(outletPressure);

                defaultFixedPressure.IsLocked = true;
                defaultInletPressure.IsLocked = true;
                defaultOutletPressure.IsLocked = true;
                return;
            }

            // Get default inlet or outlet pressure from the PipelinePressureLocked block
            if (!fixedPressure.IsLocked) {
                // Reached only when at least one pressure is locked but PipelinePressureLocked is
                // not. When PipelinePressureLocked itself is locked, the method saves nothing. A
                // default may still be locked from an earlier save, so each one here is unlocked,
                // assigned and locked again.
                defaultFixedPressure.IsLocked = false;
                defaultFixedPressure.Assign(fixedPressure);
                defaultFixedPressure.IsLocked = true;

                // Only the pressure that is held fixed is saved as a default, and only if the user
                // has not locked it.
                switch ((PipelinePressureLocked)fixedPressure.ToInt()) {
                    case PipelinePressureLocked.Inlet:
                        if (!inletPressure.IsLocked) {
                            defaultInletPressure.IsLocked = false;
                            defaultInletPressure.Assign(inletPressure);
                            defaultInletPressure.IsLocked = true;
                        }
                        break;

                    case PipelinePressureLocked.Outlet:
                        if (!outletPressure.IsLocked) {
                            defaultOutletPressure.IsLocked = false;
                            defaultOutletPressure.Assign(outletPressure);
                            defaultOutletPressure.IsLocked = true;
                        }
                        break;
                }
            }
        }

        // From stdexcpipe: The wall thickness in a download pipeline should
        // be greater than or equal to that shown in the table,
        // equation (5030160) is for getting wall thickness from diameter.
        public static bool CheckMinimumWallThickness(
            QValue qvDiameter,
            QValue qvWallThickness,
            ref string ErrorMessage,
            bool ForceChange
        ) {
            // Both values are read in their own display units. The table lookup gets the unit IDs
            // along with the numbers, and the message shows the user's units. The diameter is
            // rounded before the lookup, so 12.4 in is looked up as 12.
            var diaUnit = qvDiameter.QUnit;
            var wallThUnit = qvWallThickness.QUnit;

            // The diameter is rounded to a whole number in its own unit before the table lookup.
            var diameter = Maths.Round(qvDiameter.ToDouble(diaUnit), 0);
            var wallThickness = qvWallThickness.ToDouble(wallThUnit);

            var equationId1 = 5030160; // equationid for minimum wall thickness...
            var equationId2 = 5030169; // equationid to convert between cunits...

            double minWallThick = JetDBReader.TechnicalGlobal.GetItemFromTable<int>(
                DataItem.DownloadLinePipeSize,
                diameter,
                equationId1,
                diaUnit.ID,
                equationId2,
                wallThUnit.ID
            );

            // An unlocked wall thickness is always accepted; only a value the user locked is
            // checked against the table.
            if (qvWallThickness.IsLocked) {
                // A locked wall below the table minimum fails with a message naming both values,
                // for example 0.25 in against a 0.375 in minimum for a 12 in line. ErrorMessage is
                // cleared only on the locked-and-passing path. On the unlocked path it keeps
                // whatever text the caller passed in.
                if (wallThickness < minWallThick) {
                    ErrorMessage = "Wall thickness " + wallThickness.ToString() + " "
                                   + wallThUnit.Abbr
                                   + " is less than recommended for the installation of"
                                   + " a " + diameter.ToString() + " " + diaUnit.Abbr + " line.";
                    ErrorMessage = ErrorMessage
                                   + " A wall thickness of " + minWallThick.ToString() + " "
                                   + wallThUnit.Abbr
                                   + " is recommended.\r\n";
                    // With ForceChange the wall is unlocked and set to the table minimum. The
                    // method still returns false, so the caller still shows the message even
                    // though the value has already been corrected.
                    if (ForceChange) {
                        qvWallThickness.IsLocked = false;
                        qvWallThickness.Parse(minWallThick, wallThUnit.ID);
                    }

                    return false;
                }
                else {
                    ErrorMessage = "";
                    return true;
                }
            }

            return true;
        }

        /// <summary>
        /// Snaps the diameter to a standard size, then caps it at the largest size allowed for the
        /// material and water depth. It returns false if either step changed the value, and Message
        /// says which step changed it and to what.
        /// </summary>
        public static bool CheckStandardDiameter(QValue Diameter,
                                                 QValue FlowlineMaterial,
                                                 QValue WaterDepth,
                                                 bool ForceUnlock,
                                                 ref string Message) {
            var diameterCurrentAndStdCheckResult = CheckStandardDiameter(
                Diameter,
                ForceUnlock,
                ref Message
            );

            // Read after the standard-size check, which restores any lock it removed when
            // ForceUnlock is set. This state is put back after the temporary unlock below, so
            // capping never changes whether the diameter is locked.
            var lockedManually = false;
            lockedManually = Diameter.IsLocked;

            // maxDiameterInchForSteelPipeline holds the current diameter in inches, read after the
            // snap. The comparison with the maximum therefore uses the standard size, not the
            // value the caller first entered.
            var maxDiameterInchForSteelPipeline = Diameter.ToDouble(QUnitID.Length_Inches);
            var waterDepthInMeter = WaterDepth.ToDouble(QUnitID.Length_Metres);
            var material = FlowlineMaterial.ToInt();
            var isFlowline = false;
            // Only the flexible material is reported as a flexible flowline; every other material
            // is described as steel.
            if (material == (int)Material.Flexible) {
                isFlowline = true;
            }

            var maxNominalDiameter = DiameterSizingHelper.CalculateMaximumSubseaFlowlineDiameterIn(
                (Material)material,
                waterDepthInMeter
            );

            // Check maximum diameter
            if (maxDiameterInchForSteelPipeline > maxNominalDiameter) {
                // Unlocks just long enough to write the capped value, then restores the original
                // lock. For example, a 24 in diameter against a 16 in maximum ends as 16 in, which
                // is shown back in the diameter's own display unit.
                Diameter.IsLocked = false;
                Diameter.Parse(maxNominalDiameter, QUnitID.Length_Inches);
                Diameter.IsLocked = lockedManually;
                var unit = Diameter.QUnit;
                var value = Diameter.ToDouble(unit);

                if (!diameterCurrentAndStdCheckResult) {
                    // The standard-diameter message ends in the phrase searched for here; it is
                    // cut there and the maximum diameter is appended instead.
                    var stdindx = Message.IndexOf("industry standard diameter ");
                    // The overload that writes Message always includes that phrase when it returns
                    // false, so the index is found. The text before it, starting "Non-standard
                    // diameter …", is kept, and the maximum-diameter wording replaces the rest.
                    Message = Message.Substring(0, stdindx);
                    if (isFlowline) {
                        Message = Message
                                  + "industry maximum diameter for a flexible flowline of "
                                  + value.ToString() + " " + unit.Abbr;
                    }
                    else {
                        Message = Message
                                  + "industry maximum diameter for a steel flowline of "
                                  + value.ToString() + " " + unit.Abbr;
                    }
                }
                else {
                    // When the standard check passed, the flexible message replaces Message, while
                    // the steel message is appended to what Message already held. That is the
                    // caller's incoming text, because the inner check writes Message only when it
                    // fails.
                    if (isFlowline) {
                        Message = "Maximum diameter for a flexible flowline is "
                                  + value.ToString() + " " + unit.Abbr;
                    }
                    else {
                        Message = Message + "Maximum diameter for a steel flowline is "
                                  + value.ToString() + " " + unit.Abbr;
                    }
                }

                return false;
            }

            if (!diameterCurrentAndStdCheckResult) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Without ForceUnlock, the lock state is left as it is throughout. With ForceUnlock, the
        /// second snap runs unlocked and the original lock is restored afterwards. When the
        /// diameter is already standard it returns true and leaves Message unwritten.
        /// </summary>
        public static bool CheckStandardDiameter(
            QValue qvDiameter,
            bool ForceUnlock,
            ref string Message
        ) {
            var isLocked = false;
            // The first call has already snapped the value to a standard size; the second call
            // below reads that size back for the message.
            if (!CheckStandardDiameter(qvDiameter)) {
                if (ForceUnlock) {
                    isLocked = qvDiameter.IsLocked;
                    qvDiameter.IsLocked = false;
                }

                var unit = qvDiameter.QUnit;
                var value = qvDiameter.ToDouble(unit);
                Message = "Non-standard diameter " + value.ToString() + " " + unit.Abbr
                          + " will be set to industry standard diameter ";

                CheckStandardDiameter(qvDiameter);
                unit = qvDiameter.QUnit;
                value = qvDiameter.ToDouble(unit);
                Message = Message + value.ToString() + " " + unit.Abbr + ".\r\n";

                if (ForceUnlock) {
                    qvDiameter.IsLocked = isLocked;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the diameter in its own unit, replaces it with the standard size for that value
        /// and compares the two to four decimal places. For example, 12.00004 counts as unchanged
        /// against 12, but 11.9 does not.
        /// </summary>
        public static bool CheckStandardDiameter(QValue qvDiameter) {
            var unitID = qvDiameter.QUnit.ID;
            var diameterInputByUser = qvDiameter.ToDouble(unitID);
            var diameterToUse = GetStandardDiameter(diameterInputByUser, unitID);
            qvDiameter.Parse(diameterToUse, unitID);

            if (Maths.EqualDP(diameterToUse, diameterInputByUser, 4)) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the pressure, in bara, that CheckDeliveryPressure treats as the delivery
        /// pressure: the inlet must not exceed it, and an outlet below it is a critical failure.
        /// Injection, gas-lift and LNG lines, Other, and any value not listed all get 1 atm.
        /// </summary>
        public static double DefaultDeliveryPressureBara(
            FlowType flowType,
            bool salesGasFromLNG
        ) {
            var technicalGlobal = JetDBReader.TechnicalGlobal;
            var technicalOnshore = JetDBReader.TechnicalOnshore;

            switch (flowType) {
                case FlowType.GasInjection:
                    return AtmosphericPressureBara();
                case FlowType.GasLift:
                    return AtmosphericPressureBara();
                case FlowType.WaterInjection:
                    return AtmosphericPressureBara();
                case FlowType.Oil:
                case FlowType.Liquid:
                case FlowType.Methanol:
                case FlowType.OilAndWater:
                case FlowType.Condensate:
                    return technicalGlobal.GetItem(
                        DataItem.LiquidPressureAtPlant,
                        QUnitID.Pressure_Bars_absolute
                    );
                case FlowType.Water:
                    return technicalGlobal.GetItem(
                        DataItem.LiquidPressureAtPlant,
                        QUnitID.Pressure_Bars_absolute
                    );
                // Sales gas from LNG takes its minimum from the onshore table instead of the
                // global gas plant pressure. SalesGasFromLNG only matters for the Gas flow type.
                case FlowType.Gas:
                    if (salesGasFromLNG) {
                        return technicalOnshore.GetItem(
                            DataItem.MinPressureAtInlet_bar90F_barg,
                            QUnitID.Pressure_Bars_absolute
                        );
                    }

                    return technicalGlobal.GetItem(
                        DataItem.GasPressureAtPlant,
                        QUnitID.Pressure_Bars_absolute
                    );
                case FlowType.Gasoline:
                    return technicalGlobal.GetItem(
                        DataItem.LiquidPressureAtPlantAlternative5,
                        QUnitID.Pressure_Bars_absolute
                    );
                case FlowType.TwoPhase:
                case FlowType.OilAndGas:
                    return technicalGlobal.GetItem(
                        DataItem.LiquidPressureAtPlantAlternative10,
                        QUnitID.Pressure_Bars_absolute
                    );
                case FlowType.NGL:
                case FlowType.LPG:
                    // Without onshore technical data, NGL and LPG fall back to atmospheric
                    // pressure.
                    if (technicalOnshore != null) {
                        // It is actually MinPressureAtPlant_NGL_LPG but at the moment
                        // it has the same value as MinSalesGasPressure_NGL_LPG
                        return technicalOnshore.GetItem(
                            DataItem.MinSalesGasPressure_NGL_LPG,
                            QUnitID.Pressure_Bars_absolute
                        );
                    }

                    return AtmosphericPressureBara();
                case FlowType.LNG:
                    return AtmosphericPressureBara();
            }

            return AtmosphericPressureBara();
        }

        /// <summary>
        /// Passes the same equation ID and the same unit for both sides of the line-pipe size
        /// lookup. The caller's value and the returned standard size are therefore handled in one
        /// unit, which CheckStandardDiameter relies on when it parses the result back.
        /// </summary>
        public static double GetStandardDiameter(double Diameter, QUnitID Unit) {
            var equationID1 = 5030160;
            var equationID2 = 5030160;
            return JetDBReader.TechnicalGlobal.GetItemFromTable<int>(
                DataItem.DownloadLinePipeSize,
                Diameter,
                equationID1,
                Unit,
                equationID2,
                Unit
            );
        }

        /// <summary>
        /// Shifts the nominal size down by half an inch, converted into the requested unit, before
        /// the table lookup. For example, in inches a 12 nominal is looked up as 11.5; in
        /// millimetres, 12.7 is subtracted.
        /// </summary>
        public static double GetActualODFromNominal(double NominalDiameter, QUnitID Unit) {
            var diaConstant = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.PipelineDiameter)
                                           .Convert(QUnitID.Length_Inches, Unit, 0.5);

            var equationId1 = 5030160; // equationid for OD...
            var equationId2 = 5030161; // equationid to convert between cunits...
            return JetDBReader.TechnicalGlobal.GetItemFromTable<int>(
                DataItem.DownloadLinePipeSize,
                NominalDiameter - diaConstant,
                equationId1,
                Unit,
                equationId2,
                Unit
            );
        }

        public static string TemperatureDescriptionString_En(FlowType flowType) {
            // Accepts every flow type in 0..16, which matches the 17 enum values named in this
            // class.
            if ((int)flowType >= 0 && (int)flowType <= 16) {
                return "Fluid temperature";
            }

            throw new ArgumentOutOfRangeException(
                "flowType",
                flowType,
                "Unknown flow type passed to  TemperatureDescriptionString_En"
            );
        }

        /// <summary>
        /// Casts the stored integer to FlowType without checking it. The range check in the
        /// overload above is what rejects values outside 0..16.
        /// </summary>
        public static string TemperatureDescriptionString_En(QValue PipelineFlowType) {
            return TemperatureDescriptionString_En((FlowType)PipelineFlowType.ToInt());
        }

        public static string TemperatureDescriptionString_En(
            QFieldDevComponent Component
        ) {
            // The cast uses as, so a component that does not implement IQTechnicalEngine gives
            // null, and the Properties access then throws NullReferenceException.
            return TemperatureDescriptionString_En(
                (FlowType)(Component as IQTechnicalEngine).Properties["FlowType"].ToInt()
            );
        }

        /// <summary>
        /// TwoPhase, OilAndGas and OilAndWater count as hydrocarbon liquid as well as water or gas.
        /// Among the named types, only Gas, GasInjection, GasLift, Water and WaterInjection return
        /// false.
        /// </summary>
        public static bool IsHCLiquidType(FlowType flowType) {
            var isHCLiquidType = false;
            switch (flowType) {
                case FlowType.Oil:
                case FlowType.Liquid:
                case FlowType.Methanol:
                case FlowType.TwoPhase:
                case FlowType.NGL:
                case FlowType.LPG:
                case FlowType.Gasoline:
                case FlowType.OilAndGas:
                case FlowType.OilAndWater:
                case FlowType.Other:
                case FlowType.Condensate:
                case FlowType.LNG:
                    isHCLiquidType = true;
                    break;
            }

            return isHCLiquidType;
        }

        /// <summary>
        /// Four types carry water: the two pure water types and the mixtures TwoPhase and
        /// OilAndWater. Every other value, including any outside the enum, returns false.
        /// </summary>
        public static bool IsWaterType(FlowType flowType) {
            var isWaterType = false;
            switch (flowType) {
                case FlowType.WaterInjection:
                case FlowType.TwoPhase:
                case FlowType.Water:
                case FlowType.OilAndWater:
                    isWaterType = true;
                    break;
            }

            return isWaterType;
        }

        /// <summary>
        /// Narrower than IsWaterType: only Water and WaterInjection return true, so TwoPhase and
        /// OilAndWater return false here even though they carry water.
        /// </summary>
        public static bool IsWaterEditable(FlowType flowType) {
            var isWaterEditable = false;
            if (flowType == FlowType.WaterInjection || flowType == FlowType.Water) {
                isWaterEditable = true;
            }

            return isWaterEditable;
        }

        /// <summary>
        /// GetUsageFactor uses this to choose the gas usage factor. TwoPhase and OilAndGas count as
        /// gas, so their internal-pressure wall is sized with the gas factor rather than the liquid
        /// one.
        /// </summary>
        public static bool IsGasType(FlowType flowType) {
            var isGasType = false;
            if (flowType == FlowType.GasInjection
                || flowType == FlowType.GasLift
                || flowType == FlowType.Gas
                || flowType == FlowType.OilAndGas
                || flowType == FlowType.TwoPhase) {
                isGasType = true;
            }

            return isGasType;
        }
        #endregion

        #region Public property names
        /// <summary>
        /// String keys into QProperties, grouped by use. Several methods in this class use the same
        /// strings as literals, such as "Diameter", "Material" and "StandardOD". Changing a value
        /// here does not change those uses.
        /// </summary>
        public static class PropertyName {
            public const string PipelinePressureLocked = "PipelinePressureLocked";

            public const string DefaultPressureLocked = "DefaultPressureLocked";
            public const string DefaultInletPressure = "DefaultInletPressure";
            public const string DefaultOutletPressure = "DefaultOutletPressure";
            public const string SalesGasFromLNG = "SalesGasFromLNG";

            public const string FlowDirection = "FlowDirection";

            public const string FlowType = "FlowType";

            /// <summary>
            /// CalculateBeggsBrillInputs writes these keys before each call to
            /// BeggsBrillCorrelation.Calculate. The exceptions are CalculateInlet, which
            /// IsInletPressureToBeCalculated writes once per run, and the two elevations, which are
            /// read rather than written.
            /// </summary>
            public static class BeggsBrill {
                public static class Input {
                    public const string SuperficialGasV = "SuperficialGasVelocity";
                    public const string SuperficialLiquidV = "SuperficialLiquidVelocity";
                    public const string InnerDiameterM = "PLIDinMetres";
                    /// <summary>
                    /// Same key as the "PLIDinMetres" literal that
                    /// CalculateInnerDiameterForBeggsBrillCorrelation writes and
                    /// CalculateBeggsBrillInputs reads back.
                    /// </summary>
                    public const string GasDensity = "GasDensity";
                    public const string LiquidDensity = "LiquidDensity";
                    public const string GasViscosity = "GasViscosity";
                    public const string LiquidViscosity = "LiquidViscosity";
                    public const string InletElevation = "InletElevationm";
                    public const string OutletElevation = "OutletElevationm";
                    public const string InclinationAngle = "InclinationAngle";
                    public const string StartPressure = "StartPressure";
                    public const string CalculateInlet = "CalculateInlet";
                    public const string PipeLength = "BBInputPipelength";
                }
            }

            #region Input/Calculation variables
            /// <summary>
            /// Keys for values the sizing reads, writes or both. Diameter, WallThickness,
            /// PressureIn and PressureOut, for example, are inputs that the calculation also
            /// overwrites.
            /// </summary>
            public static class Inputs {
                public const string API = "API";
                public const string GasMW = "GasMW";
                public const string WaterDepth = "WaterDepth";

                public const string ComponentTo = "To";
                public const string ComponentFrom = "From";

                public const string Length = "Length";
                public const string DefaultLength = "DefaultLength";

                public const string Diameter = "Diameter";
                public const string CorrosionAllowance = "CorrosionAllowance";
                public const string WallThickness = "WallThickness";
                public const string CladdingThickness = "CladdingThickness";

                public const string Material = "Material";
                public const string BuckleArrestors = "BuckleArrestors";

                public const string CoatingYN = "CoatingYN";
                public const string WeightCoatYN = "WeightCoatYN";
                public const string InsulationSpecificType = "InsulationSpecificType";

                public const string Coating = "Coating";
                public const string WeightCoat = "WeightCoat";
                public const string Insulation = "Insulation";
                public const string CathodicProtection = "CathodicProtection";
                public const string ExportEndTerminationTypeSpecific =
                    "ExportEndTerminationTypeSpecific";

                public const string RecEndRiserWaterDepth = "ReceivingEndRiserWaterDepth";

                public const string ReceivingEndTerminationTypeSpecific =
                    "ReceivingEndTerminationTypeSpecific";

                public const string FlowType = "FlowType";
                public const string HCLiquidFlow = "HCLiquidFlow";
                public const string HCLiquidFlowName = "HCLiquidFlowName";
                public const string WaterFlow = "WaterFlow";
                public const string GasFlow = "GasFlow";

                public const string PipeTemp = "PipelineTemperature";

                public const string InletTemperature = "InletTemperature";
                public const string PressureIn = "PressureIn";
                public const string PressureOut = "PressureOut";
                public const string MaximumPressureForDesign = "MaximumPressureForDesign";

                public const string AverageEnvironmentTemperature =
                    "AverageEnvironmentTemperature";

                public const string ProducedWaterFactor = "ProducedWaterFactor";

                public const string InsulationHeatTransferCoefficient =
                    "InsulationHeatTransferCoefficient";
                public const string IsBuried = "IsBuried";
                public const string SoilThermalConductivity = "SoilThermalConductivity";
            }
            #endregion

            #region Calculated variables
            /// <summary>
            /// Outputs.Diameter ("ODiameter") is a different key from Inputs.Diameter.
            /// OuterDiameter matches the "StandardOD" key that CalculateOuterDiameterIn writes.
            /// </summary>
            public static class Outputs {
                public const string Diameter = "ODiameter";
                public const string OuterDiameter = "StandardOD";

                public const string LinePipe = "LinePipe";
                public const string Anodes = "Anodes";
            }
            #endregion
        }
        #endregion

        #region Non-public methods
        internal static int CalculateNumberOfIterationsForPressureGradient(
            QProperties lineProperties
        ) {
            // The step count depends only on gas flow and length, so CalculateBeggsBrillInputs
            // recomputes the same value to split the length per step; both must stay in step with
            // each other.
            if (lineProperties[PropertyName.Inputs.GasFlow].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) > 0.0) {
                var length_km = lineProperties[PropertyName.Inputs.Length].ToDouble(QUnitID.Length_Kilometres);
                // One Beggs-Brill step per 2 km of line, clamped to 1..50 and rounded up; e.g. 7
                // km gives 3.5, rounded up to 4 steps, and 150 km gives 50. Without gas flow the
                // whole line is taken in a single step.
                return (int)Maths.RoundUp(Math.Max(Math.Min(length_km / 2.0, 50.0), 1.0), 0);
            }

            return 1;
        }

        /// <summary>
        /// 1 atm in bara, about 1.013. It is the default delivery pressure for several flow types
        /// and the floor an outlet must exceed in CheckDeliveryPressure.
        /// </summary>
        private static double AtmosphericPressureBara() {
            return Pressure.AtmospheresToBara.Calculate(1);
        }

        /// <summary>
        /// Accepts or rejects a computed inlet against a maximum for the flow type, and on
        /// rejection has already stepped the diameter up one standard size. Every branch that does
        /// not set pass returns true straight away, so code after the branches runs only when a
        /// limit was exceeded.
        /// </summary>
        private static bool CheckMaximumInletPressure(
            QProperties PipelineProperties,
            LineUsage lineUsage
        ) {
            var technicalAccessor = JetDBReader.TechnicalGlobal;
            var pass = false;
            var pressureIn = PipelineProperties["PressureIn"].ToDouble(QUnitID.Pressure_Bars_absolute);
            var pressureOut = PipelineProperties["PressureOut"].ToDouble(QUnitID.Pressure_Bars_absolute);
            var diameter = PipelineProperties["Diameter"].ToDouble(
                precisionZeroDP,
                QUnitID.Length_Inches
            );
            var diamSearch = 72;

            // If the diameter is locked and file is being loaded, allow smaller
            // diameters to be tested
            if (PipelineProperties["Diameter"].IsLocked && _ForcePressureCheck == false) {
                return false;
            }
            // Lines of 72 in or more are accepted without any pressure check.
            if (diameter >= diamSearch) {
                return true;
            }

            var maxLiquidPressure = technicalAccessor.GetItem(
                DataItem.MaxPressure_Liquid,
                QUnitID.Pressure_Bars_absolute
            );
            var maxNglLpgLngPressure = technicalAccessor.GetItem(
                DataItem.MaxPressure_NGL_LPG_LNG,
                QUnitID.Pressure_Bars_absolute
            );
            var minNglLpgLngPressure = technicalAccessor.GetItem(
                DataItem.MinPressure_NGL_LPG_LNG,
                QUnitID.Pressure_Bars_absolute
            );
            var maxGasPressureInOffshore = technicalAccessor.GetItem(
                DataItem.MaxPressureInOffshoreGasLine,
                QUnitID.Pressure_Bars_absolute
            );

            var flowType = (FlowType)PipelineProperties[
                PropertyName.Inputs.FlowType
            ].ToInt();
            // Gas-bearing types are checked against gas limits; every other type, including gas
            // injection and water lines, against the liquid limit. For example, with an outlet
            // above the NGL/LPG/LNG minimum and an offshore maximum of 150 bara, an inlet of 160
            // bara fails and 140 bara passes.
            if (flowType == FlowType.Gas
                || flowType == FlowType.OilAndGas
                || flowType == FlowType.TwoPhase
                || flowType == FlowType.GasLift) {
                // A gas line with a low outlet pressure is checked against the NGL/LPG/LNG maximum
                // instead of the offshore gas maximum.
                if (pressureOut <= minNglLpgLngPressure) {
                    if (pressureIn > maxNglLpgLngPressure) {
                        pass = true;
                    }
                    else {
                        return true;
                    }
                }
                else {
                    if (pressureIn > maxGasPressureInOffshore) {
                        pass = true;
                    }
                    else {
                        return true;
                    }
                }
            }
            else {
                // A liquid line fails only when the limit lies between its two ends, with the
                // inlet above it and the outlet below it. A line whose outlet is also above the
                // limit is accepted here.
                if (pressureIn > maxLiquidPressure && pressureOut < maxLiquidPressure) {
                    pass = true;
                }
                else {
                    return true;
                }
            }

            // Checks for pressure drop of less than 1.0 bara (or 1M)
            if (Maths.Round(pressureIn, 0) == Maths.Round(pressureOut, 0)) {
                return true;
            }

            // Check failed so change the diameter or the pressure and the value
            // must be locked
            if (pass) {
                // Steps up one standard nominal size. The 0.1 in offset makes sure the lookup
                // returns the next size rather than the current one.
                diameter = PipelineStandardSizes.GetNextNominalDiameterInch(
                    diameter + 0.1
                );
                // The diameter is unlocked, given the larger size and reported as a failure.
                // IsCalculatedPressureAcceptable then locks it again and sets the force flag, so
                // the next sizing pass treats it as forced.
                PipelineProperties[PropertyName.Inputs.Diameter].IsLocked = false;
                PipelineProperties[PropertyName.Inputs.Diameter].Parse(
                    diameter,
                    QUnitID.Length_Inches
                );
            }

            return false;
        }

        /// <summary>
        /// Replaces NaN in the three flow properties with zero, reading and writing each in one
        /// fixed unit. Only NaN is changed; negative or infinite flows are left as they are.
        /// </summary>
        private static void EnsureNoNanFlows(QProperties lineProperties) {
            if (double.IsNaN(
                    lineProperties[PropertyName.Inputs.HCLiquidFlow].ToDouble(
                        QUnitID.Liquid_volume_flow_Barrels_per_day
                    )
                )) {
                lineProperties[PropertyName.Inputs.HCLiquidFlow].ForceParse(
                    0.0,
                    QUnitID.Liquid_volume_flow_Barrels_per_day
                );
            }

            if (double.IsNaN(
                    lineProperties[PropertyName.Inputs.WaterFlow].ToDouble(
                        QUnitID.Liquid_volume_flow_Barrels_per_day
                    )
                )) {
                lineProperties[PropertyName.Inputs.WaterFlow].ForceParse(
                    0.0,
                    QUnitID.Liquid_volume_flow_Barrels_per_day
                );
            }

            if (double.IsNaN(
                    lineProperties[PropertyName.Inputs.GasFlow].ToDouble(
                        QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day
                    )
                )) {
                lineProperties[PropertyName.Inputs.GasFlow].ForceParse(
                    0.0,
                    QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day
                );
            }
        }

        /// <summary>
        /// Accepts a computed outlet or steps the diameter up one standard size. With a delivery
        /// pressure of 30 bara, an inlet of 40 and an outlet of 35 fail the first test but are
        /// accepted at the end, since 35 is not below 30. An outlet of 25 on a 12 in line is a
        /// critical failure and forces a resize.
        /// </summary>
        private static bool CheckDeliveryPressure(
            QProperties PipelineProperties,
            LineUsage lineUsage
        ) {
            var criticalFail = false;

            var pressureIn = PipelineProperties[
                PropertyName.Inputs.PressureIn
            ].ToDouble(QUnitID.Pressure_Bars_absolute);
            var pressureOut = PipelineProperties[
                PropertyName.Inputs.PressureOut
            ].ToDouble(QUnitID.Pressure_Bars_absolute);
            var diameter = PipelineProperties[
                PropertyName.Inputs.Diameter
            ].ToDouble(QUnitID.Length_Inches);

            // SalesGasFromLNG is optional in the bag. When it is absent, a gas line is judged
            // against the ordinary gas delivery pressure.
            var salesGasFromLNG = false;
            if (PipelineProperties.ItemExists("SalesGasFromLNG")) {
                salesGasFromLNG = PipelineProperties["SalesGasFromLNG"].ToBoolean();
            }

            var defaultPressureAtPlantBara = DefaultDeliveryPressureBara(
                (FlowType)PipelineProperties[PropertyName.Inputs.FlowType].ToInt(),
                salesGasFromLNG
            );

            // Pressure conditions for success - inlet pressure less than the
            // standard delivery pressure and outlet greater than atmospheric
            if (pressureIn <= defaultPressureAtPlantBara
                && pressureOut > AtmosphericPressureBara()) {
                return true;
            }

            // If locked and it's an input run, don't change the diameter
            if (PipelineProperties["Diameter"].IsLocked && _ForcePressureCheck == false) {
                return false;
            }

            // If diameter is very large should be ok
            if (diameter >= 72) {
                return true;
            }

            // Check below fails flag a critical failure and resize the line to
            // a smaller diameter regardless of the inlet pressure
            if (pressureOut < defaultPressureAtPlantBara) {
                criticalFail = true;
            }

            // Checks for pressure drop of less than 1.0 bara (or 1M)
            if (Maths.Round(pressureIn, 0) == Maths.Round(pressureOut, 0)) {
                return true;
            }

            if (criticalFail) {
                // Steps up in the same way as CheckMaximumInletPressure: it asks for the next
                // nominal size above the current diameter plus 0.1 in, then unlocks the diameter
                // and writes that size.
                diameter = PipelineStandardSizes.GetNextNominalDiameterInch(
                    diameter + 0.1
                );
                PipelineProperties[PropertyName.Inputs.Diameter].IsLocked = false;
                PipelineProperties[PropertyName.Inputs.Diameter].Parse(
                    diameter,
                    QUnitID.Length_Inches
                );
                return false;
            }

            return true;
        }

        /// <summary>
        /// Works out the smallest bore that keeps the mixed flow at half of the erosional velocity
        /// limit, adds cladding on both sides and clamps the result. Z, gas density and actual gas
        /// volume are taken at StartPressure_bara and PipelineTemperature. In the inlet direction
        /// that pressure is the outlet; in the outlet direction it is the start of the current
        /// segment.
        /// </summary>
        private static double CalculateMinimumRequiredInnerDiameterIn(
            QProperties PipelineProperties,
            double StartPressure_bara,
            LineUsage lineUsage
        ) {
            // Set a default API if not set (to avoid dividing by zero)
            if (PipelineProperties[PropertyName.Inputs.API].ToDouble(QUnitID.Liquid_density_Degrees_API)
                == 0) {
                // Writing 40 API back into the property means later reads in the same run,
                // including CalculateBeggsBrillInputs, also see 40. 40 API is a specific gravity
                // of about 0.825, which is what gamma1 then holds.
                PipelineProperties[PropertyName.Inputs.API].Parse(40, QUnitID.Liquid_density_Degrees_API);
            }

            // API gravity
            var gamma1 = PipelineProperties[PropertyName.Inputs.API].ToDouble(
                QUnitID.Liquid_density_Specific_gravity_w_r_t__water
            );
            // Flow type
            var FlowStatus = PipelineProperties[PropertyName.Inputs.FlowType].ToInt();

            // Liquid
            var qOil = PipelineProperties[
                PropertyName.Inputs.HCLiquidFlow
            ].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            if (double.IsNaN(qOil)) {
                PipelineProperties[PropertyName.Inputs.HCLiquidFlow].Parse(0, QUnitID.Liquid_volume_flow_Barrels_per_day);
                qOil = PipelineProperties[
                    PropertyName.Inputs.HCLiquidFlow
                ].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            }

            // Water
            var qWater = PipelineProperties[
                PropertyName.Inputs.WaterFlow
            ].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            if (double.IsNaN(qWater)) {
                PipelineProperties[PropertyName.Inputs.WaterFlow].Parse(0, QUnitID.Liquid_volume_flow_Barrels_per_day);
                qWater = PipelineProperties[
                    PropertyName.Inputs.WaterFlow
                ].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            }

            // Gas
            var gamma2 = 1d;
            var qGas = PipelineProperties[
                PropertyName.Inputs.GasFlow
            ].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            if (double.IsNaN(qGas)) {
                PipelineProperties[PropertyName.Inputs.GasFlow].Parse(0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                qGas = PipelineProperties[
                    PropertyName.Inputs.GasFlow
                ].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            }

            // Mixture
            var qm1 = qOil + qWater;
            // gammaM is the flow-weighted specific gravity of the liquid. For example, 1000
            // bbl/day of oil at 0.825 and 1000 bbl/day of water at 1.0 give 0.9125. With no liquid
            // at all it is set to 1, so nothing is divided by zero.
            double gammaM;
            if (qm1 == 0.0) {
                gammaM = 1;
            }
            else {
                gammaM = (qOil * gamma1 + qWater * gamma2) / qm1;
            }

            // Constants
            var AAA = qm1 / 543438.72;
            var BBB = AAA * gammaM * 1000;

            // Temperature effects not included.  Not required as the velocity
            // constant is generally being used and the temperature is usually
            // included within the default value of the velocity constant
            var gasMW = 20.0;
            // GasMW defaults to 20 when the property is absent.
            if (PipelineProperties["GasMW"] != null) {
                gasMW = PipelineProperties["GasMW"].ToDouble(QUnitID.Dimensionless_Dimensionless);
            }
            var pipeTemp = PipelineProperties[
                PropertyName.Inputs.PipeTemp
            ].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            // Compressibility comes first because GasDensity and the standard-to-actual conversion
            // both take Z as an input. All three use the same pressure and temperature.
            var Z = GasHCCompressibility.Calculate(
                gasMW,
                pipeTemp,
                StartPressure_bara,
                CompressibilityCalculationType.Pressure
            );
            var rhoGas = GasDensity.Calculate(gasMW, pipeTemp, StartPressure_bara, Z);

            // Gas volumetric flow rate at pipeline conditions
            var qGas_act = 0.0;
            // A zero or negative start pressure, or no gas flow, leaves the actual gas flow at
            // zero. Gas then adds neither volume nor mass to the mixture below.
            if (qGas > 0 && StartPressure_bara > 0) {
                qGas_act = GasVolumetricFlow.ConvertStandardToActual(
                    qGas,
                    pipeTemp,
                    StartPressure_bara,
                    Z
                );
            }
            // Change to metric units
            qGas_act = qGas_act * 1e6 / 24.0 / 3600.0 * Math.Pow(0.3048, 3);

            // Mass flow of Gas at Pipeline Condition
            var massFlowGas = qGas_act * rhoGas;

            // Minimum diameter of the pipeline for navity to be the controlling factor
            var dp = 0.0;
            // dp is a flow area in m2: volume flow divided by an allowed velocity. Outside gas
            // injection, the velocity is half of the erosional constant divided by the square root
            // of rhoAve. For example, 122 and 900 kg/m3 give 122/30, about 4.07, halved to about
            // 2.03, so 0.1 m3/s needs about 0.049 m2.
            if (FlowStatus == (int)FlowType.GasInjection) {
                // Gas injection uses the liquid volume flow divided by 6 as its area in m2, with
                // no erosional velocity.
                dp = AAA / 6.0;
            }
            else {
                // Average Density
                double rhoAve;
                if (AAA + qGas_act == 0.0) {
                    // With no liquid and no gas flow, a fixed average density of 840 kg/m3 is used
                    // so the division below stays defined.
                    rhoAve = 840;
                }
                else {
                    // rhoAve is total mass flow over total volume flow. For example, 10 kg/s of
                    // mixture moving as 0.02 m3/s gives 500 kg/m3. A lighter mixture allows a
                    // higher velocity and so a smaller area.
                    rhoAve = (BBB + massFlowGas) / (AAA + qGas_act);
                }
                // Max allowable velocity
                var mu = GetErosionalVelocityConstantInMetricUnit(lineUsage) / Math.Pow(rhoAve, 0.5);
                // Minimum diameter
                dp = (AAA + qGas_act) / (mu * 0.5);
            }

            // Change to desired units
            var dpInch = RalnoTo.Questor.Core.CoreUnitDatabase.Convert(
                CoreUnitCategoryID.Area,
                QUnitID.Area_Square_metre,
                QUnitID.Area_Square_inch,
                dp
            );

            // Add wall thickness allowances
            var claddingThickness_in = GetCladdingThicknessIn(PipelineProperties);
            // Cladding lines the bore on both sides, so twice its thickness is added to the
            // hydraulic inner diameter.
            var minimumRequiredInnerDiameter_in = Math.Pow(
                dpInch * 4 / Math.PI,
                0.5
            ) + 2.0 * claddingThickness_in;

            // The minimum inner diameter is clamped to the range 1.5 to 60 inches, whatever the
            // flow.
            if (minimumRequiredInnerDiameter_in < 1.5) {
                minimumRequiredInnerDiameter_in = 1.5;
            }
            else if (minimumRequiredInnerDiameter_in > 60.0) {
                minimumRequiredInnerDiameter_in = 60.0;
            }

            // Continuing the earlier example, 0.049 m2 is about 76 in2, and the square root of 4 ×
            // 76 / π gives a bore of about 9.9 in before any cladding is added or the range limits
            // apply.
            return minimumRequiredInnerDiameter_in;
        }

        /// <summary>
        /// The constant comes from the offshore table for offshore lines and risers and from the
        /// onshore table for onshore lines. Any other LineUsage throws. The result is 1.22 times
        /// the table value, so a table value of 100 gives 122.
        /// </summary>
        private static double GetErosionalVelocityConstantInMetricUnit(LineUsage lineUsage) {
            var targetErosionalVelocityConstant = 100.0;

            switch (lineUsage) {
                case LineUsage.Offshore:
                case LineUsage.Riser:
                    targetErosionalVelocityConstant = JetDBReader.Technical.GetItem(
                        DataItem.ErosionalVelocity_Ce2,
                        QUnitID.Dimensionless_Dimensionless
                    );
                    break;

                case LineUsage.Onshore:
                    targetErosionalVelocityConstant =
                        JetDBReader.TechnicalOnshore.GetItem(
                            DataItem.ErosionalVelocity_Ce2_Onshore,
                            QUnitID.Dimensionless_Dimensionless
                        );
                    break;

                default:
                    throw new ArgumentOutOfRangeException(
                        "lineUsage",
                        lineUsage,
                        "GetErosionalVelocityConstantInMetricUnit passed incorrect parameter."
                    );
            }

            return 1.22 * targetErosionalVelocityConstant;
        }

        /// <summary>
        /// Sizes by material. Flexible, GRP and HDPE pick a nominal size from the minimum bore
        /// alone and always report success. Every other material goes through the steel sizing
        /// loop, and that loop's result is returned.
        /// </summary>
        private static bool CalculateLineDimensions(QProperties lineProperties,
                                                    double StartPressure_bara,
                                                     double designInternalPressure_psig,
                                                     LineUsage lineUsage,
                                                    IncludeWallThicknessCalculatedForInternalPressure
                                                        includeWallThicknessCalculatedForInternalPressure,
                                                    IncludeWallThicknessCalculatedForExternalPressure
                                                        includeWallThicknessCalculatedForExternalPressure,
                                                    IncludeBuckleStress
                                                        includeBuckleStress) {
            var minimumRequiredInnerDiameter_in =
                CalculateMinimumRequiredInnerDiameterIn(
                    lineProperties,
                    StartPressure_bara,
                    lineUsage
                );

            var material = (Material)lineProperties["Material"].ToInt();

            var dimensionsOk = true;
            if (material == Material.Flexible) {
                CalculateFlexibleLineDimensions(
                    lineProperties,
                    minimumRequiredInnerDiameter_in
                );
            }
            else if (material == Material.Grp) {
                CalculateGrpLineDimensions(lineProperties, minimumRequiredInnerDiameter_in);
            }
            else if (material == Material.HDPE) {
                CalculateHdpeLineDimensions(
                    lineProperties,
                    minimumRequiredInnerDiameter_in
                );
            }
            else {
                dimensionsOk = CalculateNonFlexibleLineDimensions(
                    lineProperties,
                    minimumRequiredInnerDiameter_in,
                    designInternalPressure_psig,
                    lineUsage,
                    includeWallThicknessCalculatedForInternalPressure,
                    includeWallThicknessCalculatedForExternalPressure,
                    includeBuckleStress
                );
            }
            return dimensionsOk;
        }

        private static void CheckIfDiameterLockedByPressureCheck(QProperties lineProperties) {
            // This releases the lock set by a pressure-check resize, and resets the static flag so
            // the next line does not inherit it.
            if (_ForcePressureCheck) {
                lineProperties[PropertyName.Inputs.Diameter].IsLocked = false;
            }

            _ForcePressureCheck = false;
        }

        /// <summary>
        /// Steps through standard nominal sizes, starting from the size GetNextNominalDiameterInch
        /// gives for the minimum bore. For each size it computes the OD, the wall criteria and the
        /// governing wall, until the bore inside the wall reaches the minimum. Each pass writes
        /// Diameter, StandardOD, WallThickness and BuckleArrestors, so the properties hold the last
        /// size tried.
        /// </summary>
        private static bool CalculateNonFlexibleLineDimensions(QProperties lineProperties,
                                                               double minimumRequiredInnerDiameter_in,
                                                               double designInternalPressure_psig,
                                                               LineUsage lineUsage,
                                                               IncludeWallThicknessCalculatedForInternalPressure
                                                                   includeWallThicknessCalculatedForInternalPressure,
                                                               IncludeWallThicknessCalculatedForExternalPressure
                                                                   includeWallThicknessCalculatedForExternalPressure,
                                                               IncludeBuckleStress
                                                                   includeBuckleStress) {
            double innerDiameter_in;

            // A user-locked diameter may not be stepped up. A bore that is too small on such a
            // diameter ends the method with false instead of moving to the next size.
            var forceCalculatedDimensions =
                IsNominalDiameterLockedByUser(lineProperties);

            var diameterToMatch_in = minimumRequiredInnerDiameter_in;
            var maximumNominalDiameter_inch =
                PipelineStandardSizes.GetMaximumNominalDiameterInch();

            // The loop steps up through nominal sizes until the bore left after the wall is at
            // least the minimum required inner diameter.
            do {
                var nominalDiameter_in = CalculateNominalDiameterIn(
                    lineProperties,
                    diameterToMatch_in
                );
                // Also writes StandardOD. The wall criteria below all scale with this OD rather
                // than with the nominal size.
                var outerDiameter_in = CalculateOuterDiameterIn(lineProperties, nominalDiameter_in);
                // Uses the design pressure fixed by the caller, so between sizes this criterion
                // changes only through the OD.
                var nominalWallThicknessRequiredByInternalPressure_in =
                    CalculateNominalWallThicknessRequiredByInternalPressureIn(
                        lineProperties,
                        outerDiameter_in,
                        designInternalPressure_psig,
                        lineUsage,
                        includeWallThicknessCalculatedForInternalPressure
                    );
                var nominalWallThicknessRequiredByCollapseCriterion_in =
                    CalculateNominalWallThicknessRequiredByCollapseCriterionIn(
                        lineProperties,
                        outerDiameter_in,
                        lineUsage,
                        includeBuckleStress
                    );
                var nominalWallThicknessRequiredByPropogationCriterion_in =
                    CalculateNominalWallThicknessRequiredByPropogationCriterionIn(
                        lineProperties,
                        outerDiameter_in,
                        lineUsage,
                        includeWallThicknessCalculatedForExternalPressure
                    );
                // The recommended wall for the nominal size is a floor on the final wall and also
                // enters the buckle-arrestor decision as one of the values propagation must beat.
                var nominalWallThicknessRecommendedForDiameter_in =
                    PipelineStandardSizes.GetRecommendedWallThicknessInch(nominalDiameter_in);
                // Worked case: collapse 0.40 in, internal pressure 0.30 in, recommended 0.375 in
                // and propagation 0.60 in. Propagation exceeds the other three, so arrestors are
                // fitted and the collapse value of 0.40 in is passed on. The wall then becomes the
                // maximum of 0.30, 0.40, 0 and 0.375, which is 0.400 in.
                var nominalWallThicknessRequiredByCollapseOrPropogationCriteria_in =
                    CalculateNominalWallThicknessRequiredByCollapseOrPropogationCriteriaIn(
                        CalculateBuckleArrestorStatus(
                            lineProperties,
                            nominalWallThicknessRequiredByInternalPressure_in,
                            nominalWallThicknessRequiredByPropogationCriterion_in,
                            nominalWallThicknessRequiredByCollapseCriterion_in,
                            nominalWallThicknessRecommendedForDiameter_in,
                            lineUsage
                        ),
                        nominalWallThicknessRequiredByCollapseCriterion_in,
                        nominalWallThicknessRequiredByPropogationCriterion_in
                    );

                // If propagation is switched off, it returns -1, never exceeds the others and no
                // arrestors are fitted. The -1 is then passed on, so the wall comes from internal
                // pressure or the recommended value.
                var wallThicknessToUse_in = CalculateWallThicknessToUseIn(
                    lineProperties,
                    nominalWallThicknessRequiredByInternalPressure_in,
                    nominalWallThicknessRequiredByCollapseOrPropogationCriteria_in,
                    nominalWallThicknessRecommendedForDiameter_in
                );
                // The inner diameter here excludes cladding. The minimum required diameter already
                // has the cladding added, so both sides of the comparison stay consistent.
                innerDiameter_in = outerDiameter_in - (2 * wallThicknessToUse_in);

                // Adding 0.1 in makes GetNextNominalDiameterInch step past the current nominal
                // size on the next pass, instead of returning it again.
                diameterToMatch_in = nominalDiameter_in + 0.1;
                // The loop gives up when a user-locked diameter is too small, when the wall
                // exceeds the OD, or when the next step passes the largest standard size. The &&
                // binds before the ||.
                if (forceCalculatedDimensions
                    && innerDiameter_in < minimumRequiredInnerDiameter_in
                    || innerDiameter_in < 0
                    || diameterToMatch_in > maximumNominalDiameter_inch) {
                    return false;
                }

                // While a pressure check is forcing a resize, the diameter property is pushed to
                // the next size even if it is locked.
                CalculateForcedNextNominalDiameterIfRequiredIn(
                    lineProperties,
                    minimumRequiredInnerDiameter_in,
                    innerDiameter_in,
                    diameterToMatch_in
                );
            } while (innerDiameter_in < minimumRequiredInnerDiameter_in);

            return true;
        }

        /// <summary>
        /// Sets Diameter from the minimum bore through the steel nominal sizes. For flexible lines
        /// the Beggs-Brill bore is later read straight from Diameter, with no OD or wall
        /// subtracted.
        /// </summary>
        private static void CalculateFlexibleLineDimensions(
            QProperties lineProperties,
            double minimumRequiredInnerDiameter_in
        ) {
            CalculateNominalDiameterIn(lineProperties, minimumRequiredInnerDiameter_in);

            var wallThickness = lineProperties["WallThickness"];
            var buckleArrestors = lineProperties["BuckleArrestors"];

            wallThickness.IsLocked = false;
            // A flexible line takes no steel wall thickness and no buckle arrestors, so both are
            // reset.
            wallThickness.Parse(0.0, QUnitID.Length_Millimetres);
            buckleArrestors.IsLocked = false;
            buckleArrestors.Parse(false);
        }

        /// <summary>
        /// GRP sizing works in millimetres: the minimum bore is converted and DiameterHandler sets
        /// the GRP nominal size. WallThickness is cleared to null rather than zero, and no OD or
        /// buckle-arrestor value is written.
        /// </summary>
        private static void CalculateGrpLineDimensions(
            QProperties lineProperties,
            double minimumRequiredInnerDiameter_in
        ) {
            var toDiameter_mm = RalnoTo.Questor.Core.CoreUnitDatabase.Convert(
                QUnitCategoryID.PipelineDiameter,
                QUnitID.Length_Inches,
                QUnitID.Length_Millimetres,
                minimumRequiredInnerDiameter_in
            );
            DiameterHandler.SetNominalGrpDiameter(lineProperties["Diameter"], toDiameter_mm);

            lineProperties["WallThickness"].ResetToNull();
        }

        /// <summary>
        /// Same as the GRP case, except that DiameterHandler sets an HDPE nominal size.
        /// </summary>
        private static void CalculateHdpeLineDimensions(
            QProperties lineProperties,
            double minimumRequiredInnerDiameter_in
        ) {
            var toDiameter_mm = RalnoTo.Questor.Core.CoreUnitDatabase.Convert(
                QUnitCategoryID.PipelineDiameter,
                QUnitID.Length_Inches,
                QUnitID.Length_Millimetres,
                minimumRequiredInnerDiameter_in
            );
            DiameterHandler.SetNominalHdpeDiameter(lineProperties["Diameter"], toDiameter_mm);

            lineProperties["WallThickness"].ResetToNull();
        }

        /// <summary>
        /// Converts the bore to metres and stores it under PLIDinMetres for the velocity
        /// calculation. Steel lines need StandardOD and WallThickness from the latest sizing, so
        /// this must run after CalculateLineDimensions. For example, a 12.75 in OD with a 0.5 in
        /// wall and no cladding gives 11.75 in, about 0.298 m.
        /// </summary>
        private static void CalculateInnerDiameterForBeggsBrillCorrelation(
            QProperties lineProperties
        ) {
            var material = (Material)lineProperties["Material"].ToInt();
            double plidIn;
            switch (material) {
                case Material.Flexible:
                case Material.Grp:
                case Material.HDPE:
                    plidIn = lineProperties[PropertyName.Inputs.Diameter].ToDouble(QUnitID.Length_Inches);
                    break;
                default:
                    var od_in = lineProperties["StandardOD"].ToDouble(QUnitID.Length_Inches);
                    var wallThickness_in = lineProperties["WallThickness"].ToDouble(QUnitID.Length_Inches);
                    var claddingThickness_in = GetCladdingThicknessIn(lineProperties);
                    // For steel lines the bore is the standard OD less the wall and cladding on
                    // both sides. Flexible, GRP and HDPE take their bore directly from the
                    // diameter value.
                    plidIn = od_in - (2 * (wallThickness_in + claddingThickness_in));
                    break;
            }

            var plidM = RalnoTo.Questor.Core.CoreUnitDatabase.Convert(
                CoreUnitCategoryID.Length,
                QUnitID.Length_Inches,
                QUnitID.Length_Metres,
                plidIn
            );

            lineProperties["PLIDinMetres"].Parse(plidM, QUnitID.Length_Metres);
        }

        /// <summary>
        /// Returns 0 for non-clad materials, whatever the CladdingThickness property holds. For
        /// clad materials it reads the value that CalculateCladdingThickness set at the start of
        /// Calculate.
        /// </summary>
        private static double GetCladdingThicknessIn(QProperties pipelineProperties) {
            var claddingThickness_in = 0.0;
            var material = (Material)pipelineProperties[PropertyName.Inputs.Material].ToInt();
            if (material.IsClad()) {
                claddingThickness_in = pipelineProperties["CladdingThickness"].ToDouble(
                    QUnitID.Length_Inches
                );
            }

            return claddingThickness_in;
        }

        /// <summary>
        /// The pressure arrives in bara. QuestorShared converts it to a production design pressure
        /// in barg before the conversion to psig and the margin below.
        /// </summary>
        private static double CalculateDesignInletPressurePsig(
            double maximumInternalPressure_bara
        ) {
            var maximumIntPressure_barg = QuestorShared.DesignPressure
                .CalculateProductionDesignPressure_barg(maximumInternalPressure_bara);
            var maximumIntPressure_psig = RalnoTo.Questor.Core.CoreUnitDatabase.Convert(
                QUnitCategoryID.DesignPressure,
                QUnitID.Design_pressure_Bar_gauge,
                QUnitID.Design_pressure_Pounds_per_square_inch_gauge,
                maximumIntPressure_barg
            );

            // A 10% margin is added above the production design pressure, after converting barg to
            // psig. For example, 100 barg is about 1450 psig, which gives about 1595 psig.
            return maximumIntPressure_psig * 1.1;
        }

        /// <summary>
        /// Writes the nominal size into the Diameter property as a side effect, so every caller
        /// leaves Diameter set to the size it returns.
        /// </summary>
        private static double CalculateNominalDiameterIn(
            QProperties PipelineProperties,
            double minimumRequiredInnerDiameter_in
        ) {
            var nominalDiameter_in = PipelineStandardSizes.GetNextNominalDiameterInch(
                minimumRequiredInnerDiameter_in
            );
            var diameter = PipelineProperties["Diameter"];
            diameter.Parse(nominalDiameter_in, QUnitID.Length_Inches);

            // Returns the nominal size as stored back in the property, which may differ from the
            // lookup result if the property rounds or converts it.
            return DiameterHandler.GetNominalSteelDiameterInches(diameter);
        }

        /// <summary>
        /// Acts only during a pressure-check resize (while the static flag is set) and only while
        /// the bore is still short. diameterToMatch_in is already the current nominal plus 0.1 in,
        /// so this writes the size the next loop pass will try.
        /// </summary>
        private static void CalculateForcedNextNominalDiameterIfRequiredIn(
            QProperties lineProperties,
            double minimumRequiredInnerDiameter_in,
            double innerDiameter_in,
            double diameterToMatch_in
        ) {
            if (_ForcePressureCheck && innerDiameter_in < minimumRequiredInnerDiameter_in) {
                var nominalDiameter_in = PipelineStandardSizes.GetNextNominalDiameterInch(
                    diameterToMatch_in
                );

                lineProperties["Diameter"].ForceParse(nominalDiameter_in, QUnitID.Length_Inches);
            }
        }

        /// <summary>
        /// The OD is stored as StandardOD, because CalculateInnerDiameterForBeggsBrillCorrelation
        /// reads it back from there.
        /// </summary>
        private static double CalculateOuterDiameterIn(
            QProperties PipelineProperties,
            double nominalDiameter_in
        ) {
            var outerDiameter_in = PipelineStandardSizes.GetOuterDiameterFromNominalInch(
                nominalDiameter_in
            );
            PipelineProperties["StandardOD"].Parse(outerDiameter_in, QUnitID.Length_Inches);

            return outerDiameter_in;
        }

        private static double CalculateNominalWallThicknessRequiredByInternalPressureIn(
            QProperties lineProperties,
            double outerDiameter_in,
            double designInternalPressure_psig,
            LineUsage lineUsage,
            IncludeWallThicknessCalculatedForInternalPressure
                includeWallThicknessCalculatedForInternalPressure
        ) {
            if (includeWallThicknessCalculatedForInternalPressure
                == IncludeWallThicknessCalculatedForInternalPressure.Yes) {
                var flowType = (FlowType)lineProperties[
                    PropertyName.Inputs.FlowType
                ].ToInt();
                var materialYieldStress_psi = MaterialProperties.GetYieldStressPsi(
                    (Material)lineProperties["Material"].ToInt()
                );
                // The usage factor depends on the line usage and on whether IsGasType counts the
                // flow type as gas. The value is read from the technical tables.
                var usageFactor = GetUsageFactor(lineUsage, flowType);
                // This is the Barlow hoop-stress thickness, t = D*P / (2*S*F). For example, a
                // 12.75 in OD at 1595 psig with 52000 psi yield and F 0.72 gives about 0.272 in,
                // before corrosion allowance is added.
                var wallThickness_in = outerDiameter_in * designInternalPressure_psig
                                       / (2 * materialYieldStress_psi * usageFactor);
                var corrosionAllowance_in = lineProperties["CorrosionAllowance"].ToDouble(
                    QUnitID.Length_Inches
                );

                return wallThickness_in + corrosionAllowance_in;
            }

            // -1 marks a criterion as not applied. Callers take the maximum with 0.0, so -1 never
            // wins.
            return -1;
        }

        private static double CalculateNominalWallThicknessRequiredByPropogationCriterionIn(
            QProperties lineProperties,
            double outerDiameter_in,
            LineUsage lineUsage,
            IncludeWallThicknessCalculatedForExternalPressure
                includeWallThicknessCalculatedForExternalPressure
        ) {
            // External pressure is only considered away from land; onshore lines skip this
            // criterion.
            if (lineUsage != LineUsage.Onshore
                && includeWallThicknessCalculatedForExternalPressure
                == IncludeWallThicknessCalculatedForExternalPressure.Yes) {
                var material = lineProperties["Material"].ToInt();
                // For example, a 500 m water depth gives a hydrostatic value of 50, which is
                // converted as 50 bara to about 49.3 atm before it enters the formula below.
                var hydrostaticPressure_barg = GetExternalHydrostaticPressure_barg(
                    lineProperties["WaterDepth"].ToDouble(QUnitID.Length_Metres)
                );
                var hydrostaticPressure_atm = RalnoTo.Questor.Core.CoreUnitDatabase.Convert(
                    QUnitCategoryID.Pressure,
                    QUnitID.Pressure_Bars_absolute,
                    QUnitID.Pressure_Atmospheres,
                    hydrostaticPressure_barg
                );
                var materialYieldStress_psi = MaterialProperties.GetYieldStressPsi(
                    (Material)material
                );
                // Propagation buckling thickness is OD*(1.3*P/(33*SY))^(1/2.46). The hydrostatic
                // pressure passed here is in barg, but it is converted as if it were bara.
                var wallThickness_in = outerDiameter_in
                                       * Math.Pow(
                                           1.3 * hydrostaticPressure_atm
                                           / (33 * materialYieldStress_psi),
                                           1 / 2.46
                                       );
                var corrosionAllowance_in = lineProperties["CorrosionAllowance"].ToDouble(
                    QUnitID.Length_Inches
                );

                return wallThickness_in + corrosionAllowance_in;
            }

            return -1;
        }

        private static double
        CalculateNominalWallThicknessRequiredByCollapseCriterionIn(
            QProperties lineProperties,
            double outerDiameter_in,
            LineUsage lineUsage,
            IncludeBuckleStress
            includeBuckleStress) {
            // Risers skip the collapse criterion. For them, CalculateBuckleArrestorStatus also
            // forces arrestors off, so the propagation criterion governs.
            if (lineUsage != LineUsage.Riser
                && includeBuckleStress == IncludeBuckleStress.Yes) {
                var waterDepthInMeters = lineProperties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
                // Choose maps each Material in declaration order to a column of the
                // collapse-factor table. Adding a material needs a matching entry here.
                var collapseFactorID = ((Material)lineProperties[
                                      PropertyName.Inputs.Material
                                  ].ToInt()).Choose(
                                      TabPLCollapseRatio.ClassDMetalPipe,
                                      TabPLCollapseRatio.ClassDMetalPipe,
                                      TabPLCollapseRatio.GradeX65MetalPipe,
                                      TabPLCollapseRatio.GradeX70MetalPipe,
                                      TabPLCollapseRatio.GradeX80MetalPipe,
                                      TabPLCollapseRatio.LinedCRAMetalPipe,
                                      TabPLCollapseRatio.LinedDuplexMetalPipe,
                                      TabPLCollapseRatio.LinedSuperDuplexMetalPipe,
                                      TabPLCollapseRatio.Lined825AlloyMetalPipe,
                                      TabPLCollapseRatio.Lined6316SMetalPipe,
                                      TabPLCollapseRatio.ClassDMetalPipe,
                                      TabPLCollapseRatio.ClassDMetalPipe
                                  );
                // For example, a safety factor of 1.5 and a table factor of 0.02 on a 12.75 in OD
                // give 0.3825 in, before corrosion allowance is added.
                var collapseSaftey = GetCollapseSafetyFactor(lineUsage);
                var hydrostaticPressure_barg = GetExternalHydrostaticPressure_barg(
                    waterDepthInMeters
                );
                var equationId = 30104601; // equationid for hydrostatic pressure lookup...
                double collapseFactor =
                    JetDBReader.TechnicalGlobal.GetItemFromTable<int>(
                        DataItem.CollapseFactorPerMaterial,
                        hydrostaticPressure_barg,
                        equationId,
                        QUnitID.Design_pressure_Bar_gauge,
                        (int)collapseFactorID,
                        QUnitID.Dimensionless_Dimensionless
                    );
                var wallThickness_in = collapseSaftey * outerDiameter_in * collapseFactor;
                var corrosionAllowance_in = lineProperties["CorrosionAllowance"].ToDouble(
                    QUnitID.Length_Inches
                );

                return wallThickness_in + corrosionAllowance_in;
            }

            return -1;
        }

        private static double GetExternalHydrostaticPressure_barg(double waterDepth_m) {
            // Taken as 1 bar per 10 m of water depth. Negative depths are clamped to zero.
            return Math.Max(0, waterDepth_m / 10.0);
        }

        /// <summary>
        /// Writes the decision to BuckleArrestors and returns the value read back from that
        /// property. Risers never get arrestors, whatever the thicknesses.
        /// </summary>
        private static bool CalculateBuckleArrestorStatus(
            QProperties lineProperties,
            double nominalWallThicknessRequiredByInternalPressure_in,
            double nominalWallThicknessRequiredByPropogationCriterion_in,
            double nominalWallThicknessRequiredByCollapseCriterion_in,
            double nominalWallThicknessStandardForDiameter_in,
            LineUsage lineUsage
        ) {
            var isBuckleArrested = lineProperties["BuckleArrestors"];

            if (lineUsage == LineUsage.Riser) {
                isBuckleArrested.Parse(false);
            }
            else {
                var wallThicknessRequiredByExternalLoadingCriterion_in =
                    new[] {
                        nominalWallThicknessRequiredByCollapseCriterion_in,
                        nominalWallThicknessRequiredByInternalPressure_in,
                        nominalWallThicknessStandardForDiameter_in
                    }.Max();

                // Buckle arrestors are fitted when propagation needs more wall than collapse,
                // internal pressure and the recommended wall do. In that case the wall is sized
                // for collapse only, and the arrestors stop any propagating buckle.
                var buckleArrestorStatus =
                    nominalWallThicknessRequiredByPropogationCriterion_in
                    > wallThicknessRequiredByExternalLoadingCriterion_in;
                isBuckleArrested.Parse(buckleArrestorStatus);
            }

            return isBuckleArrested.ToBoolean();
        }

        /// <summary>
        /// Picks the criterion the wall must meet: collapse when arrestors are fitted, propagation
        /// otherwise. The chosen value may be -1 when that criterion is switched off.
        /// </summary>
        private static double
        CalculateNominalWallThicknessRequiredByCollapseOrPropogationCriteriaIn(
            bool isBuckleArrested,
            double nominalWallThicknessRequiredByCollapseCriterion_in,
            double nominalWallThicknessRequiredByPropogationCriterion_in)
        {
            if (isBuckleArrested) {
                return nominalWallThicknessRequiredByCollapseCriterion_in;
            }

            return nominalWallThicknessRequiredByPropogationCriterion_in;
        }

        private static double CalculateWallThicknessToUseIn(
            QProperties lineProperties,
            double nominalWallThicknessRequiredByInternalPressure_in,
            double nominalWallThicknessRequiredByCollapseOrPropogationCriteria_in,
            double recommendedWallThickness_in
        ) {
            // The thickest requirement governs, rounded up to 0.001 in. The 0.0 keeps the -1
            // markers of skipped criteria from producing a negative wall.
            var wallThickness_in = Maths.RoundUp(
                new[] {
                    nominalWallThicknessRequiredByInternalPressure_in,
                    nominalWallThicknessRequiredByCollapseOrPropogationCriteria_in,
                    0.0,
                    recommendedWallThickness_in
                }.Max(),
                3
            );
            // For example, a governing 0.2721 in rounds up to 0.273 in. Rounding up means the
            // stored wall is never thinner than the criterion that governs it.
            var wallThickness = lineProperties["WallThickness"];
            wallThickness.Parse(wallThickness_in, QUnitID.Length_Inches);

            // The value is read back from the property so the caller uses the same stored
            // precision as the saved wall thickness.
            return wallThickness.ToDouble(QUnitID.Length_Inches);
        }

        /// <summary>
        /// Runs before sizing because the internal-pressure, collapse and propagation thicknesses
        /// each add CorrosionAllowance. Other materials get their allowance in millimetres. Nothing
        /// happens when the bag has no CorrosionAllowance property.
        /// </summary>
        private static void CalculateCorrosionAllowance(QProperties lineProperties) {
            var ca = lineProperties[PropertyName.Inputs.CorrosionAllowance];
            if (ca != null) {
                var material = (Material)lineProperties["Material"].ToInt();
                // Clad and non-metallic lines carry no corrosion allowance, so the value is
                // cleared rather than set to zero.
                if (material.IsClad() || material == Material.Flexible || material == Material.Grp || material == Material.HDPE) {
                    ca.ResetToNull();
                }
                else {
                    var corr = MaterialProperties.GetCorrosionAllowanceMm(material);

                    ca.Parse(corr, QUnitID.Length_Millimetres);
                }
            }
        }

        /// <summary>
        /// Clad materials get their cladding thickness in millimetres; all others have it cleared
        /// to null. Nothing happens when the bag has no CladdingThickness property.
        /// </summary>
        private static void CalculateCladdingThickness(QProperties lineProperties) {
            var claddingThickness = lineProperties[PropertyName.Inputs.CladdingThickness];
            if (claddingThickness != null) {
                var material = (Material)lineProperties[PropertyName.Inputs.Material].ToInt();
                if (material.IsClad()) {
                    var claddingThickness_mm = MaterialProperties.GetCladdingThicknessMm(material);

                    claddingThickness.Parse(claddingThickness_mm, QUnitID.Length_Millimetres);
                }
                else {
                    claddingThickness.ResetToNull();
                }
            }
        }

        private static bool IsInletPressureToBeCalculated(QProperties lineProperties) {
            var fixedPressure = lineProperties["PipelinePressureLocked"].ToInt();
            var calculateInlet = lineProperties[PropertyName.BeggsBrill.Input.CalculateInlet];

            // Holding the outlet fixed means the inlet is solved for; any other setting solves for
            // the outlet. The choice is also stored for the correlation.
            if (fixedPressure == (int)PipelinePressureLocked.Outlet) {
                calculateInlet.Parse(true);
            }
            else {
                calculateInlet.Parse(false);
            }

            return calculateInlet.ToBoolean();
        }

        /// <summary>
        /// While the force flag is set, a locked diameter is treated as locked by the pressure
        /// check rather than by the user, so sizing may still move it.
        /// </summary>
        private static bool IsNominalDiameterLockedByUser(QProperties lineProperties) {
            if (lineProperties["Diameter"].IsLocked && _ForcePressureCheck == false) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Public shortcut that snaps the diameter to a standard size and sets the wall without any
        /// pressure solve. CladdingThickness is refreshed but not added to the wall. For example, a
        /// recommended 0.375 in plus a 3 mm allowance (about 0.118 in) gives about 0.493 in.
        /// </summary>
        public static void CalculateWallThicknessOnly(QProperties lineProperties) {
            var diameter = lineProperties[PropertyName.Inputs.Diameter];
            CheckStandardDiameter(diameter);

            // Ensure corrosion allowance is up to date
            CalculateCorrosionAllowance(lineProperties);

            // Ensure cladding thickness is up to date
            CalculateCladdingThickness(lineProperties);

            double Diameter = diameter.ToDouble(QUnitID.Length_Inches);
            var recommendedWallThickness = PipelineStandardSizes.GetRecommendedWallThicknessInch(Diameter);
            var corrosionAllowance = lineProperties["CorrosionAllowance"].ToDouble(QUnitID.Length_Inches);
            // Here the wall is only the recommended thickness plus corrosion allowance; no
            // pressure or buckling criteria are applied.
            var wallThickness = recommendedWallThickness + corrosionAllowance;

            lineProperties["WallThickness"].Parse(wallThickness, QUnitID.Length_Inches);
        }

        /// <summary>
        /// Fills the Beggs-Brill input properties for one segment starting at StartPressure_bara.
        /// The bore is recomputed first, so the velocities use the size written by the latest
        /// sizing.
        /// </summary>
        private static void CalculateBeggsBrillInputs(
            QProperties PipelineProperties,
            double StartPressure_bara
        ) {
            CalculateInnerDiameterForBeggsBrillCorrelation(PipelineProperties);

            var technicalAccessor = JetDBReader.TechnicalGlobal;

            // These values are required input to the Beggs & Brill Correlation.
            var plidM = PipelineProperties["PLIDinMetres"].ToDouble(QUnitID.Length_Metres);

            // Flow rates: convert to bbl/day and MMscf/day
            var qWater = PipelineProperties[
                PropertyName.Inputs.WaterFlow
            ].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            // 1 bwpd = 1 bbl/day, so SG of water = 1 is used
            var gamma2 = 1d;
            var qOil = PipelineProperties[
                PropertyName.Inputs.HCLiquidFlow
            ].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            // Read as specific gravity. In a Calculate run it is never 0 here, because sizing has
            // already replaced an API of 0 with 40.
            var gamma1 = PipelineProperties[
                PropertyName.Inputs.API
            ].ToDouble(QUnitID.Liquid_density_Specific_gravity_w_r_t__water);
            var qGas = PipelineProperties[
                PropertyName.Inputs.GasFlow
            ].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

            // Pipeline temperature OC
            var pipeTemp_oC = PipelineProperties[
                PropertyName.Inputs.PipeTemp
            ].ToDouble(QUnitID.Temperature_Degrees_Centigrade);

            var flowType = (FlowType)PipelineProperties[PropertyName.Inputs.FlowType].ToInt();

            if (double.IsNaN(qWater)) {
                PipelineProperties[PropertyName.Inputs.WaterFlow].Parse(0, QUnitID.Liquid_volume_flow_Barrels_per_day);
                qWater = PipelineProperties[
                    PropertyName.Inputs.WaterFlow
                ].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            }

            if (double.IsNaN(qOil)) {
                PipelineProperties[PropertyName.Inputs.HCLiquidFlow].Parse(0, QUnitID.Liquid_volume_flow_Barrels_per_day);
                qOil = PipelineProperties[
                    PropertyName.Inputs.HCLiquidFlow
                ].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            }
            // Changed from=1e-11. 10^-11 was not processed properly and
            // "Oil Input Flow rate error" message was observed in B&B correlation
            if (qOil == 0.0) {
                qOil = 0.0001;
            }
            if (double.IsNaN(qGas)) {
                PipelineProperties[PropertyName.Inputs.GasFlow].Parse(0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                qGas = PipelineProperties[
                    PropertyName.Inputs.GasFlow
                ].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            }

            // Gas, GasInjection and GasLift match no case and keep a liquid density of 0. The
            // water types also set qOil to 0, so only water counts in the mixture and in the
            // viscosity blend.
            var liquidDensity = 0.0;
            switch (flowType) {
                case FlowType.Oil:
                case FlowType.Liquid:
                case FlowType.TwoPhase:
                case FlowType.NGL:
                case FlowType.LPG:
                case FlowType.Gasoline:
                case FlowType.OilAndGas:
                case FlowType.Other:
                case FlowType.Condensate:
                    liquidDensity = OilDensity.Calculate(gamma1, pipeTemp_oC);
                    break;
                case FlowType.LNG:
                    liquidDensity = technicalAccessor.GetItem(
                        DataItem.DensityOfLNG,
                        QUnitID.Liquid_density_Kilograms_per_cubic_metre
                    );
                    break;
                case FlowType.WaterInjection:
                case FlowType.Water:
                    qOil = 0;
                    liquidDensity = WaterDensity.Calculate(pipeTemp_oC);
                    break;
                case FlowType.Methanol:
                    liquidDensity = MethanolDensity.Calculate(pipeTemp_oC);
                    break;
                case FlowType.OilAndWater:
                    liquidDensity = OilDensity.Calculate(gamma1, pipeTemp_oC);
                    break;
            }

            // qOil is never zero here unless the flow type is water, so the denominator is zero
            // only when a water line also has zero water flow.
            var gammaM = (qOil * gamma1 + qWater * gamma2) / (qOil + qWater);

            // Mass flow ratio constant = 86400 sec per day and 6.28982 oil barrel per ft3
            var AAA = (qOil + qWater) / 543438.72;

            // GasMW falls back to 20 when the bag has no such property, matching the sizing step,
            // so both steps use the same gas.
            var gasMW = 20.0;
            if (PipelineProperties["GasMW"] != null) {
                gasMW = PipelineProperties["GasMW"].ToDouble(QUnitID.Dimensionless_Dimensionless);
            }

            var Z = GasHCCompressibility.Calculate(
                gasMW,
                pipeTemp_oC,
                StartPressure_bara,
                CompressibilityCalculationType.Pressure
            );
            var rhoGas = GasDensity.Calculate(gasMW, pipeTemp_oC, StartPressure_bara, Z);

            // Gas volumetric flow rate at pipeline conditions
            var qGas_act = 0.0;
            // The superficial velocities below divide each actual volume flow by the full bore
            // area. For example, a 0.3 m bore has an area of about 0.0707 m2, so 0.5 m3/s of gas
            // gives about 7.07 m/s. With no gas, Vsg is 0.
            if (qGas > 0 && StartPressure_bara > 0) {
                qGas_act = GasVolumetricFlow.ConvertStandardToActual(
                    qGas,
                    pipeTemp_oC,
                    StartPressure_bara,
                    Z
                );
            }

            // Change to metric units
            qGas_act = qGas_act * 1e6 / 24 / 3600 * Math.Pow(0.3048, 3);

            // Superficial gas velocity
            var Vsg = qGas_act / (Math.PI * Math.Pow(plidM, 2) / 4);
            // Superficial gas velocity to QValue and to the datastore...
            PipelineProperties[PropertyName.BeggsBrill.Input.SuperficialGasV].Parse(
                Vsg,
                QUnitID.Speed_Metres_per_second
            );

            // Superficial liquid velocity
            var Vsl = (AAA) / (Math.PI * Math.Pow(plidM, 2) / 4);
            // Superficial liquid velocity to QValue and to the datastore...
            PipelineProperties[PropertyName.BeggsBrill.Input.SuperficialLiquidV].Parse(
                Vsl,
                QUnitID.Speed_Metres_per_second
            );

            PipelineProperties[PropertyName.BeggsBrill.Input.GasDensity].Parse(
                rhoGas,
                QUnitID.Gas_density_Kilograms_per_cubic_metre
            );
            PipelineProperties[PropertyName.BeggsBrill.Input.LiquidDensity].Parse(
                liquidDensity,
                QUnitID.Liquid_density_Kilograms_per_cubic_metre
            );

            // Water-type flows reach this with qOil already set to 0, so the blend gives pure
            // water viscosity. Other liquid flows carry at least 0.0001 bbl/day of oil into the
            // blend.
            var qmCP = CalculateLiquidViscosityCp(
                pipeTemp_oC,
                flowType,
                gamma1,
                qOil,
                qWater
            );

            PipelineProperties[PropertyName.BeggsBrill.Input.LiquidViscosity].Parse(
                qmCP,
                QUnitID.Viscosity_Millipascal_seconds
            );

            var Vgas = GasViscosity.Calculate(rhoGas, pipeTemp_oC, gasMW);
            PipelineProperties[PropertyName.BeggsBrill.Input.GasViscosity].Parse(
                Vgas,
                QUnitID.Viscosity_Millipascal_seconds
            );

            // Stored with the other inputs. It is the same pressure used above for Z, gas density
            // and actual gas volume.
            PipelineProperties[PropertyName.BeggsBrill.Input.StartPressure].Parse(
                StartPressure_bara,
                QUnitID.Pressure_Bars_absolute
            );

            var hLengthInKm = PipelineProperties[PropertyName.Inputs.Length].ToDouble(
                QUnitID.Length_Kilometres
            );
            var numIterations = CalculateNumberOfIterationsForPressureGradient(
                PipelineProperties
            );
            // Each Beggs-Brill call covers one segment of equal length, so the segment length and
            // the inclination below are per step, not for the whole line.
            var pipeLengthInKmPerIteration = hLengthInKm / numIterations;
            var pipeLengthInMeterPerIteration = pipeLengthInKmPerIteration * 1000;
            PipelineProperties[PropertyName.BeggsBrill.Input.PipeLength]
                             .Parse(pipeLengthInKmPerIteration, QUnitID.Length_Kilometres);

            var inletElevation = PipelineProperties["InletElevationm"].ToDouble(QUnitID.Length_Metres);
            var outletElevation = PipelineProperties["OutletElevationm"].ToDouble(QUnitID.Length_Metres);
            var inclinationAngle = 0.0;
            // Guards the division for a zero-length line. Asin needs its argument in [-1, 1], so
            // an elevation change larger than the segment length gives NaN.
            if (pipeLengthInMeterPerIteration > 0.0) {
                // For example, an elevation difference of 100 m against a 2000 m segment length
                // gives asin(0.05), about 2.87 degrees. A negative difference gives a negative
                // angle.
                inclinationAngle = Math.Asin(
                    (outletElevation - inletElevation) / pipeLengthInMeterPerIteration
                )
                                   * 180
                                   / Math.PI;
            }
            PipelineProperties[PropertyName.BeggsBrill.Input.InclinationAngle]
                             .Parse(inclinationAngle, QUnitID.Dimensionless_Dimensionless);
        }

        private static double CalculateLiquidViscosityCp(
            double pipelineTemperature_oC,
            FlowType flowType,
            double oilSpecificGravity,
            double hCLiquidFlow_bbl_per_day,
            double waterFlow_bbl_per_day
        ) {
            double liquidViscosity_cp;

            // Methanol and LNG each use a single value of their own. Every other flow type,
            // including water and gas lines, uses the flow-weighted oil and water blend.
            if (flowType == FlowType.Methanol) {
                liquidViscosity_cp = MethanolViscosity.Calculate(pipelineTemperature_oC);
            }
            else if (flowType == FlowType.LNG) {
                liquidViscosity_cp = JetDBReader.TechnicalGlobal.GetItem(
                    DataItem.ViscosityOfLNG,
                    QUnitID.Viscosity_Millipascal_seconds
                );
            }
            else {
                var oilViscosity_cp = OilViscosity.Calculate(
                    oilSpecificGravity,
                    pipelineTemperature_oC
                );

                var waterViscosity_cp = WaterViscosity.Calculate(pipelineTemperature_oC);

                // Oil and water viscosities are blended by flow rate. For example, 1000 bbl/day of
                // oil at 5 cP with 1000 bbl/day of water at 1 cP gives 3 cP.
                liquidViscosity_cp =
                    (
                        hCLiquidFlow_bbl_per_day * oilViscosity_cp
                        + waterFlow_bbl_per_day * waterViscosity_cp
                    ) / (
                        hCLiquidFlow_bbl_per_day + waterFlow_bbl_per_day
                    );
            }
            return liquidViscosity_cp;
        }

        private static double GetUsageFactor(LineUsage lineUsage, FlowType flowType) {
            var dataItem = GetLiquidUsageFactorDataItem(lineUsage);

            // A gas flow type replaces the liquid usage factor with the gas one. Any usage other
            // than offshore or onshore falls back to the riser factor.
            if (IsGasType(flowType)) {
                dataItem = GetGasUsageFactorDataItem(lineUsage);
            }

            return JetDBReader.TechnicalGlobal.GetItem(dataItem);
        }

        private static DataItem GetLiquidUsageFactorDataItem(LineUsage lineUsage) {
            if (lineUsage == LineUsage.Offshore) {
                return DataItem.UsageFactor_LiquidPipeline_Offshore;
            }
            else if (lineUsage == LineUsage.Onshore) {
                return DataItem.UsageFactor_LiquidPipeline_Onshore;
            }

            return DataItem.UsageFactor_LiquidPipeline_Riser;
        }

        private static DataItem GetGasUsageFactorDataItem(LineUsage lineUsage) {
            if (lineUsage == LineUsage.Offshore) {
                return DataItem.UsageFactor_GasPipeline_Offshore;
            }
            else if (lineUsage == LineUsage.Onshore) {
                return DataItem.UsageFactor_GasPipeline_Onshore;
            }

            return DataItem.UsageFactor_GasPipeline_Riser;
        }

        /// <summary>
        /// Offshore is the default. Onshore and riser lines have their own collapse safety factors,
        /// and any other usage takes the offshore one.
        /// </summary>
        private static double GetCollapseSafetyFactor(LineUsage lineUsage) {
            var dataItem = DataItem.SafetyFactorCollapse_Offshore;

            if (lineUsage == LineUsage.Onshore) {
                dataItem = DataItem.SafetyFactorCollapse_Onshore;
            }
            else if (lineUsage == LineUsage.Riser) {
                dataItem = DataItem.SafetyFactorCollapse_Riser;
            }

            return JetDBReader.TechnicalGlobal.GetItem(dataItem);
        }
        #endregion
    }
}
