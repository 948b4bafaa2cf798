/*
 * Turns a pipeline insulation choice into U-values, grades, display text, cost rates, lay factors
 * and pipe-in-pipe carrier sizes, reading the technical and cost databases on each call and
 * keeping no static fields. The validity and remap methods keep a U-value consistent with its
 * general type, and CalculateInsulationSpecificType buckets such a pair into a grade. The grade's
 * nominal U from InsulationHeatTransferCoefficientWPerM2K drives the labels and the
 * millimetre-step thickness search. For pipe-in-pipe, that thickness or a fixed ITP gap sets a
 * minimum bore. A loop then steps up carrier sizes through PipeInPipeCarrierPipe, and the result
 * feeds costing and cost sheet text.
 */
using System;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    /// Maps, validates and displays insulation choices, and sizes pipe-in-pipe carriers. All
    /// diameters and thicknesses are in inches and U-values in W/m²K unless a name says otherwise.
    /// </summary>
    public static class InsulationHandler
    {
        /// <summary>
        /// Picks the U-value after a type or lock change. A value that is locked and valid for the
        /// type is kept. A locked wet foam value that is invalid is mapped across by position.
        /// Anything else resets to the default: 8 for wet foam, 2 for the other types.
        /// </summary>
        public static double HeatTransferCoefficientToUseWPerM2K(double currentHeatTransferCoefficientWPerM2K,
            InsulationGeneralType insulationGeneralType,
            bool isHeatTransferCoefficientLocked, bool isHeatTransferCoefficientValidForInsulationGeneralType)
        {
            // When the validity flag comes from
            // IsHeatTransferCoefficientValidForInsulationGeneralType, it is already false for any
            // unlocked value, so in practice this test reduces to that flag alone. Example: wet
            // foam with a locked 3.2 keeps 3.2, and wet foam with a locked 6 keeps 6.
            if (isHeatTransferCoefficientValidForInsulationGeneralType && isHeatTransferCoefficientLocked)
                return currentHeatTransferCoefficientWPerM2K;

            // A locked but invalid wet foam value is a pipe-in-pipe preset. It maps by rank: 2→8,
            // 1.5→6, 1→4, 0.5→1.999.
            if (insulationGeneralType == InsulationGeneralType.WetPuFoam &&
                isHeatTransferCoefficientLocked && !isHeatTransferCoefficientValidForInsulationGeneralType)
                return MapWetPuFoamInvalidHeatTransferCoefficientWPerM2K(currentHeatTransferCoefficientWPerM2K);

            // This point is reached when the value is unlocked, or when a locked value that was
            // judged invalid belongs to a type other than wet foam. Example: an unlocked 1.5 on
            // wet foam returns 8, and an unlocked 6 on PipAerogel falls through to 2.0.
            if (insulationGeneralType == InsulationGeneralType.WetPuFoam)
                return 8.0;

            // Every type except wet foam, None included, defaults to 2.0.
            return 2.0;
        }

        /// <summary>
        /// Swaps only the shared boundary preset when the general type is about to change; every
        /// other value is left for the validity and remap logic to deal with.
        /// IsForceParseRequiredForHeatTransferCoefficientQValue tests the same two conditions in
        /// the same order, so a caller can tell whether the value returned here differs from the
        /// stored one and must be written back.
        /// </summary>
        public static double GetCurrentHeatTransferCoefficientWPerM2K(bool isInsulationGeneralTypeChanging,
            double currentHeatTransferCoefficientWPerM2K)
        {
            // When the insulation general type changes, the boundary value is swapped to its
            // counterpart on the other scale: 1.999 (wet foam lowest) becomes 2.0 (pipe-in-pipe
            // highest). The order of the two tests matters, because 1.999 also satisfies the 1-dp
            // test for 2.0.
            if (isInsulationGeneralTypeChanging && IsHeatTransferCoefficientLowestForWetPuFoam(currentHeatTransferCoefficientWPerM2K))
                return 2.0; 
            // A 2.0 value that reaches here is not 1.999 at 3 dp, so it is mapped to the wet foam
            // preset 1.999.
            if (isInsulationGeneralTypeChanging && IsHeatTransferCoefficientHighestForPipeInPipe(currentHeatTransferCoefficientWPerM2K))
                return 1.999; 

            // With no type change every value comes back unchanged, and across a change only the
            // two boundary presets move. Example: 6 stays 6 even when switching from wet foam to
            // pipe-in-pipe, and it is the pipe-in-pipe validity check that then rejects it,
            // because 6 is a wet foam preset.
            return currentHeatTransferCoefficientWPerM2K; 
        }

        
        /// <summary>
        /// The value must be force-parsed when a type change swaps a boundary value, or when the
        /// current value does not suit the type or lock state.
        /// </summary>
        public static bool IsForceParseRequiredForHeatTransferCoefficientQValue(bool isInsulationGeneralTypeChanging, 
            double currentHeatTransferCoefficientWPerM2K,
            InsulationGeneralType insulationGeneralType, bool isHeatTransferCoefficientLocked)
        {
            
            // These two checks repeat the conditions in GetCurrentHeatTransferCoefficientWPerM2K,
            // so the swapped value is written back.
            if (isInsulationGeneralTypeChanging && IsHeatTransferCoefficientLowestForWetPuFoam(currentHeatTransferCoefficientWPerM2K))
                return true;
            // Example: a stored 2.0 during a change from pipe-in-pipe to wet foam returns true
            // here, matching GetCurrentHeatTransferCoefficientWPerM2K, which turns that 2.0 into
            // 1.999.
            if (isInsulationGeneralTypeChanging && IsHeatTransferCoefficientHighestForPipeInPipe(currentHeatTransferCoefficientWPerM2K))
                return true;
            // Outside a boundary swap the validity check decides. Because that check returns its
            // lock flag for any value that is not a preset of the other scale, an unlocked value
            // always needs a force-parse. A locked value that is a preset of the other scale needs
            // one too, for example a locked 1.5 under wet foam.
            if (!IsHeatTransferCoefficientValidForInsulationGeneralType(insulationGeneralType,
                currentHeatTransferCoefficientWPerM2K, isHeatTransferCoefficientLocked)) 
                return true;
            // Only a locked value that suits the type, and is not a boundary preset crossing a
            // type change, leaves the stored value alone. Example: a locked 3.2 under wet foam
            // with no type change returns false.
            return false;
        }

        /// <summary>
        /// Called only together with the type change flag, in
        /// GetCurrentHeatTransferCoefficientWPerM2K and
        /// IsForceParseRequiredForHeatTransferCoefficientQValue, and in both it is tested after the
        /// 1.999 check.
        /// </summary>
        private static bool IsHeatTransferCoefficientHighestForPipeInPipe(double currentHeatTransferCoefficientWPerM2K)
        {
            // At 1 decimal place 1.999 also rounds to 2.0, so this test matches the wet foam
            // lowest preset too. The caller checks the wet foam case first.
            return Maths.EqualDP(currentHeatTransferCoefficientWPerM2K, 2.0, 1);
        }
        /// <summary>
        /// This is the first of the two boundary tests in both callers, so a 1.999 value is caught
        /// here before the looser 1-dp test for 2.0 can match it.
        /// </summary>
        private static bool IsHeatTransferCoefficientLowestForWetPuFoam(double currentHeatTransferCoefficientWPerM2K)
        {
            // 1.999 is checked to 3 decimal places, which keeps it distinct from the 2.0
            // pipe-in-pipe top value.
            return Maths.EqualDP(currentHeatTransferCoefficientWPerM2K, 1.999, 3);
        }

        /// <summary>
        /// Legacy presets map by thickness to grades A–C, and legacy pipe-in-pipe always maps to
        /// polyurethane C. No legacy value maps to a D grade. An unknown value throws.
        /// </summary>
        public static InsulationSpecificType MapLegacyInsulationSpecificType(LegacyInsulationSpecificType legacyInsulationSpecificType)
        {
            // A single legacy value is split three ways: by this method and by the two that
            // follow, into a specific type, a general type and a U-value. Each case here must
            // agree with its counterpart there. Example: twentyfivemmThick gives WetPolyurethaneB,
            // WetPuFoam and 6, and InsulationHeatTransferCoefficientWPerM2K of WetPolyurethaneB is
            // also 6.
            switch (legacyInsulationSpecificType)
            {
                case LegacyInsulationSpecificType.None:
                    return InsulationSpecificType.None;
                case LegacyInsulationSpecificType.fifteenmmThick:
                    return InsulationSpecificType.WetPolyurethaneA;
                case LegacyInsulationSpecificType.twentyfivemmThick:
                    return InsulationSpecificType.WetPolyurethaneB;
                case LegacyInsulationSpecificType.fiftymmThick:
                    return InsulationSpecificType.WetPolyurethaneC;
                case LegacyInsulationSpecificType.pipeInPipe:
                    return InsulationSpecificType.PipPolyurethaneC;
                default:
                    // The first constructor argument of ArgumentOutOfRangeException is the
                    // parameter name, and here it carries the enum value's text, so the message
                    // shows which legacy value was not handled.
                    throw new ArgumentOutOfRangeException(legacyInsulationSpecificType.ToString(),
                        "Unhandled legacy insulation type in Insulation.MapLegacyInsulationSpecificType()");
            }
        }

        /// <summary>
        /// This must stay consistent with MapLegacyInsulationSpecificType: every wet thickness maps
        /// to WetPuFoam, and pipe-in-pipe maps to PipPuFoam.
        /// </summary>
        public static InsulationGeneralType MapLegacyInsulationGeneralType(LegacyInsulationSpecificType legacyInsulationGeneralType)
        {
            // Feeding this general type and the legacy U-value into
            // CalculateInsulationSpecificType gives back the same grade as
            // MapLegacyInsulationSpecificType, for all five legacy values. Example: fiftymmThick
            // gives WetPuFoam and 4, which buckets as Four and becomes WetPolyurethaneC;
            // pipeInPipe gives PipPuFoam and 1, which buckets as One and becomes PipPolyurethaneC.
            switch (legacyInsulationGeneralType)
            {
                case LegacyInsulationSpecificType.None:
                    return InsulationGeneralType.None;
                case LegacyInsulationSpecificType.fifteenmmThick:
                case LegacyInsulationSpecificType.twentyfivemmThick:
                case LegacyInsulationSpecificType.fiftymmThick:
                    return InsulationGeneralType.WetPuFoam;
                case LegacyInsulationSpecificType.pipeInPipe:
                    return InsulationGeneralType.PipPuFoam;
                default:
                    throw new ArgumentOutOfRangeException(legacyInsulationGeneralType.ToString(),
                        "Unhandled legacy insulation type in Insulation.MapLegacyInsulationGeneralType()");
            }
        }

        /// <summary>
        /// Legacy presets carry fixed U-values. The None type maps to 0.
        /// </summary>
        public static double MapLegacyInsulationHeatTransferCoefficientWPerM2K(LegacyInsulationSpecificType legacyInsulationHeatTransferCoefficient)
        {
            switch (legacyInsulationHeatTransferCoefficient)
            {
                case LegacyInsulationSpecificType.None:
                    // 0 is not a preset on either scale.
                    // CalculateInsulationHeatTransferCoefficientType would place it in the 8
                    // bucket, but a None general type returns None before any bucketing takes
                    // place.
                    return 0;
                case LegacyInsulationSpecificType.fifteenmmThick:
                    return 8;
                case LegacyInsulationSpecificType.twentyfivemmThick:
                    return 6;
                case LegacyInsulationSpecificType.fiftymmThick:
                    return 4;
                case LegacyInsulationSpecificType.pipeInPipe:
                    // The legacy pipe-in-pipe type maps to 1 W/m²K, the same value as the C grade
                    // that MapLegacyInsulationSpecificType returns.
                    return 1;
                default:
                    throw new ArgumentOutOfRangeException(legacyInsulationHeatTransferCoefficient.ToString(),
                        "Unhandled legacy insulation type in Insulation.MapLegacyInsulationHeatTransferCoefficientWPerM2K()");
            }
        }

        /// <summary>
        /// Builds the label for one specific type from an optional pipe-in-pipe prefix, an optional
        /// material prefix and a U string. The U string holds the nominal U converted by
        /// UnitHandler to the default unit. Example: WetPolyurethaneB with material and units both
        /// off gives 6 when the default unit is W/m²K, because the U= prefix is stripped. An
        /// unknown type throws.
        /// </summary>
        public static string InsulationSpecificTypeDefaultUnitDisplayString(
            InsulationSpecificType insulationSpecificType, IncludeInsulationMaterial materialDisplayOption,
            IncludeUnits unitDisplayOption, InsulationPipeInPipeDisplayStringType insulationPipeInPipeDisplayStringType,
            InsulationPolyurethaneFoamDisplayStringType insulationPolyurethaneFoamDisplayStringType)
        {
            switch (insulationSpecificType)
            {
                case InsulationSpecificType.None:
                    // None ignores every option and returns fixed text. It has no U-value, so it
                    // must never reach the U-string builders, which would throw.
                    return "None";
                case InsulationSpecificType.WetPolyurethaneA:
                case InsulationSpecificType.WetPolyurethaneB:
                case InsulationSpecificType.WetPolyurethaneC:
                case InsulationSpecificType.WetPolyurethaneD:
                    // Wet foam always uses the sentence-case foam label. The caller's foam style
                    // argument is ignored here.
                    return WetPolyurethaneInsulationDefaultUnitDisplayString(insulationSpecificType, materialDisplayOption,
                        unitDisplayOption, InsulationPolyurethaneFoamDisplayStringType.PolyurethaneFoamSentenceCase);
                case InsulationSpecificType.PipPolyurethaneA:
                case InsulationSpecificType.PipPolyurethaneB:
                case InsulationSpecificType.PipPolyurethaneC:
                case InsulationSpecificType.PipPolyurethaneD:
                case InsulationSpecificType.PipAerogelA:
                case InsulationSpecificType.PipAerogelB:
                case InsulationSpecificType.PipAerogelC:
                case InsulationSpecificType.PipAerogelD:
                case InsulationSpecificType.PipItpIzoflexA:
                case InsulationSpecificType.PipItpIzoflexB:
                case InsulationSpecificType.PipItpIzoflexC:
                case InsulationSpecificType.PipItpIzoflexD:
                    // Pipe-in-pipe strings always include units. The caller's unit option is not
                    // passed on.
                    return PipeInPipeInsulationDefaultUnitDisplayString(insulationSpecificType, materialDisplayOption,
                        insulationPipeInPipeDisplayStringType, insulationPolyurethaneFoamDisplayStringType);
                default:
                    throw new ArgumentOutOfRangeException(insulationSpecificType.ToString(),
                        "Unhandled insulation specific type in " +
                        "InsulationHandler.InsulationSpecificTypeDefaultUnitDisplayString()");
            }
        }

        /// <summary>
        /// Only None and the four wet foam grades are listed. Pipe-in-pipe options are not
        /// included.
        /// </summary>
        public static ListDictionary UiInsulationSpecificTypes(IncludeInsulationMaterial includeInsulationMaterial,
            IncludeUnits includeUnits,
            InsulationPolyurethaneFoamDisplayStringType insulationPolyurethaneFoamDisplayStringType)
        {
            // Keys are enum values and values are labels. ListDictionary enumerates in insertion
            // order, so None comes first, followed by grades A to D, whose U-values are 8, 6, 4
            // and 2. Every wet label goes through InsulationSpecificTypeDefaultUnitDisplayString,
            // so it honours the material and unit options the same way the option texts set by
            // SetDefaultUnitStringEnumerationOptionStrings do.
            return new ListDictionary
            {
                {InsulationSpecificType.None, "None"},
                {
                    InsulationSpecificType.WetPolyurethaneA,
                    InsulationSpecificTypeDefaultUnitDisplayString(InsulationSpecificType.WetPolyurethaneA, 
                    includeInsulationMaterial, includeUnits, InsulationPipeInPipeDisplayStringType.NotApplicable,
                    insulationPolyurethaneFoamDisplayStringType)
                },
                {
                    InsulationSpecificType.WetPolyurethaneB,
                    InsulationSpecificTypeDefaultUnitDisplayString(InsulationSpecificType.WetPolyurethaneB,
                    includeInsulationMaterial, includeUnits, InsulationPipeInPipeDisplayStringType.NotApplicable,
                    insulationPolyurethaneFoamDisplayStringType)
                },
                {
                    InsulationSpecificType.WetPolyurethaneC,
                    InsulationSpecificTypeDefaultUnitDisplayString(InsulationSpecificType.WetPolyurethaneC,
                    includeInsulationMaterial, includeUnits, InsulationPipeInPipeDisplayStringType.NotApplicable,
                    insulationPolyurethaneFoamDisplayStringType)
                },
                {
                    InsulationSpecificType.WetPolyurethaneD,
                    InsulationSpecificTypeDefaultUnitDisplayString(InsulationSpecificType.WetPolyurethaneD,
                    includeInsulationMaterial, includeUnits, InsulationPipeInPipeDisplayStringType.NotApplicable,
                    insulationPolyurethaneFoamDisplayStringType)
                }
            };
        }

        /// <summary>
        /// These are the preset U-values offered in the UI, converted to the caller's unit. Keys
        /// and values are the converted numbers. ListDictionary throws on a duplicate key, so a
        /// conversion that rounds two presets to the same number would fail.
        /// </summary>
        public static ListDictionary UiInsulationHeatTransferCoefficientValues(
            InsulationGeneralType insulationGeneralType, QUnitID heatTransferCoefficientUnitId)
        {
            var uiValues = new ListDictionary();
            // Any general type other than wet foam, None included, receives the pipe-in-pipe
            // presets.
            if (insulationGeneralType == InsulationGeneralType.WetPuFoam)
            {
                // Presets are listed from the highest U to the lowest, the same order as grades A
                // to D in InsulationHeatTransferCoefficientWPerM2K. The exception is the last wet
                // value, which is 1.999 here while grade D reports 2.0. Example: for a
                // Btu/hr·ft²·°F unit, 8 W/m²K becomes about 1.409, and that converted number is
                // both the key and the value.
                var heatTransferCoefficient1CurrentUnit = CalculateHeatTransferCoefficientCurrentUnit(8,
                    heatTransferCoefficientUnitId);
                var heatTransferCoefficient2CurrentUnit = CalculateHeatTransferCoefficientCurrentUnit(6,
                    heatTransferCoefficientUnitId);
                var heatTransferCoefficient3CurrentUnit = CalculateHeatTransferCoefficientCurrentUnit(4,
                    heatTransferCoefficientUnitId);
                // 1.999 is used rather than 2.0 so that the wet foam lowest option can be told
                // apart from the pipe-in-pipe highest option.
                var heatTransferCoefficient4CurrentUnit = CalculateHeatTransferCoefficientCurrentUnit(1.999,
                    heatTransferCoefficientUnitId);
                // Keys are boxed doubles, so a lookup must use a double of exactly the same value.
                // A boxed int 8, or a copy rounded differently, does not match an entry.
                uiValues.Add(heatTransferCoefficient1CurrentUnit, heatTransferCoefficient1CurrentUnit);
                uiValues.Add(heatTransferCoefficient2CurrentUnit, heatTransferCoefficient2CurrentUnit);
                uiValues.Add(heatTransferCoefficient3CurrentUnit, heatTransferCoefficient3CurrentUnit);
                uiValues.Add(heatTransferCoefficient4CurrentUnit, heatTransferCoefficient4CurrentUnit);
            }
            else
            {
                // The order 2, 1.5, 1 and 0.5 matches grades A to D of all three pipe-in-pipe
                // materials, and each number equals the bucket that
                // CalculateInsulationHeatTransferCoefficientType gives the matching grade.
                var heatTransferCoefficient1CurrentUnit = CalculateHeatTransferCoefficientCurrentUnit(2,
                    heatTransferCoefficientUnitId);
                var heatTransferCoefficient2CurrentUnit = CalculateHeatTransferCoefficientCurrentUnit(1.5,
                    heatTransferCoefficientUnitId);
                var heatTransferCoefficient3CurrentUnit = CalculateHeatTransferCoefficientCurrentUnit(1,
                    heatTransferCoefficientUnitId);
                var heatTransferCoefficient4CurrentUnit = CalculateHeatTransferCoefficientCurrentUnit(0.5,
                    heatTransferCoefficientUnitId);
                uiValues.Add(heatTransferCoefficient1CurrentUnit, heatTransferCoefficient1CurrentUnit);
                uiValues.Add(heatTransferCoefficient2CurrentUnit, heatTransferCoefficient2CurrentUnit);
                uiValues.Add(heatTransferCoefficient3CurrentUnit, heatTransferCoefficient3CurrentUnit);
                uiValues.Add(heatTransferCoefficient4CurrentUnit, heatTransferCoefficient4CurrentUnit);
            }

            return uiValues;
        }

        /// <summary>
        /// The source unit is fixed at W/m²K, which is the unit of every preset and nominal U-value
        /// in the class. Only the target unit changes with the caller.
        /// </summary>
        private static double CalculateHeatTransferCoefficientCurrentUnit(double heatTransferCoefficientWPerM2K, QUnitID currentHeatTransferCoefficientUnitId)
        {
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.HeatTransferCoefficient, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin,
                currentHeatTransferCoefficientUnitId, heatTransferCoefficientWPerM2K);
        }

        /// <summary>
        /// Only the wet foam option texts are replaced. Other enum options keep their existing
        /// text.
        /// </summary>
        public static void SetDefaultUnitStringEnumerationOptionStrings(QValueEnumOptionList enumOptionList,
            IncludeInsulationMaterial includeInsulationMaterial, IncludeUnits includeUnits)
        {
            // Each text is built the same way as in
            // InsulationSpecificTypeDefaultUnitDisplayString, so it follows the caller's material
            // and unit options. The foam wording is always sentence case.
            var wetPuFoamHeatTransferCoefficient1Text = InsulationSpecificTypeDefaultUnitDisplayString(
                InsulationSpecificType.WetPolyurethaneA, includeInsulationMaterial, includeUnits,
                InsulationPipeInPipeDisplayStringType.NotApplicable,
                InsulationPolyurethaneFoamDisplayStringType.PolyurethaneFoamSentenceCase);
            var wetPuFoamHeatTransferCoefficient2Text = InsulationSpecificTypeDefaultUnitDisplayString(
                InsulationSpecificType.WetPolyurethaneB, includeInsulationMaterial, includeUnits,
                InsulationPipeInPipeDisplayStringType.NotApplicable,
                InsulationPolyurethaneFoamDisplayStringType.PolyurethaneFoamSentenceCase);
            var wetPuFoamHeatTransferCoefficient3Text = InsulationSpecificTypeDefaultUnitDisplayString(
                InsulationSpecificType.WetPolyurethaneC, includeInsulationMaterial, includeUnits,
                InsulationPipeInPipeDisplayStringType.NotApplicable,
                InsulationPolyurethaneFoamDisplayStringType.PolyurethaneFoamSentenceCase);
            var wetPuFoamHeatTransferCoefficient4Text = InsulationSpecificTypeDefaultUnitDisplayString(
                InsulationSpecificType.WetPolyurethaneD, includeInsulationMaterial, includeUnits,
                InsulationPipeInPipeDisplayStringType.NotApplicable,
                InsulationPolyurethaneFoamDisplayStringType.PolyurethaneFoamSentenceCase);
            // Options are addressed by the enum's integer value, so the option list must use
            // InsulationSpecificType values as its option indices for the right text to land on
            // each grade.
            enumOptionList.SetEnumerationOptionText((int) InsulationSpecificType.WetPolyurethaneA,
                wetPuFoamHeatTransferCoefficient1Text);
            enumOptionList.SetEnumerationOptionText((int) InsulationSpecificType.WetPolyurethaneB,
                wetPuFoamHeatTransferCoefficient2Text);
            enumOptionList.SetEnumerationOptionText((int) InsulationSpecificType.WetPolyurethaneC,
                wetPuFoamHeatTransferCoefficient3Text);
            enumOptionList.SetEnumerationOptionText((int) InsulationSpecificType.WetPolyurethaneD,
                wetPuFoamHeatTransferCoefficient4Text);
        }

        /// <summary>
        /// Wet foam shows the computed foam thickness, and pipe-in-pipe shows the minimum annular
        /// gap. The dimensions argument is used only for pipe-in-pipe.
        /// </summary>
        public static string CostSheetInsulationDisplayString(InsulationSpecificType insulationSpecificType,
            double fluidLineOuterDiameterIn,
            CarrierPipeAndPackingDimensions carrierPipeAndPackingDimensions)
        {
            switch (insulationSpecificType)
            {
                case InsulationSpecificType.None:
                    return "None";
                case InsulationSpecificType.WetPolyurethaneA:
                case InsulationSpecificType.WetPolyurethaneB:
                case InsulationSpecificType.WetPolyurethaneC:
                case InsulationSpecificType.WetPolyurethaneD:
                    // The thickness is recomputed on each call from the grade's U-value and the
                    // fluid line outer diameter by the 1 mm search. It is not read from a table,
                    // so the same grade shows different thicknesses on lines of different sizes.
                    return CostSheetWetInsulationDisplayString(insulationSpecificType, fluidLineOuterDiameterIn);
                case InsulationSpecificType.PipPolyurethaneA:
                case InsulationSpecificType.PipPolyurethaneB:
                case InsulationSpecificType.PipPolyurethaneC:
                case InsulationSpecificType.PipPolyurethaneD:
                case InsulationSpecificType.PipAerogelA:
                case InsulationSpecificType.PipAerogelB:
                case InsulationSpecificType.PipAerogelC:
                case InsulationSpecificType.PipAerogelD:
                case InsulationSpecificType.PipItpIzoflexA:
                case InsulationSpecificType.PipItpIzoflexB:
                case InsulationSpecificType.PipItpIzoflexC:
                case InsulationSpecificType.PipItpIzoflexD:
                    // The packing line shows only the minimum annular gap. The carrier pipe's
                    // diameter, wall thickness and count are shown separately by
                    // CostSheetCarrierPipeDisplayString from the same dimensions object.
                    return CostSheetPackingDisplayString(carrierPipeAndPackingDimensions);
                default:
                    throw new ArgumentOutOfRangeException(insulationSpecificType.ToString(),
                        "Unhandled insulation specific type in " +
                        "InsulationHandler.InsulationSpecificTypeDefaultUnitDisplayString()");
            }
        }

        /// <summary>
        /// Formats the carrier line as count × (diameter, wall, CS). The diameter is the nominal
        /// size, not the table outer diameter. CS is fixed text, which agrees with the X60 carbon
        /// steel that CalculateCarrierPipeAndPackingDimensions always sets. Example: two carriers
        /// of 14 in nominal with a 0.5 in wall give "Carrier pipe - 2 x (D = …, t = …, CS)", with
        /// the values formatted in UnitHandler's default units.
        /// </summary>
        public static string CostSheetCarrierPipeDisplayString(CarrierPipeAndPackingDimensions carrierPipeAndPackingDimensions)
        {
            var diameterDisplayString = UnitHandler.ValueInDefaultUnitDisplayString(carrierPipeAndPackingDimensions.NominalDiameterIn,
                QUnitID.Length_Inches, QUnitCategoryID.PipelineDiameter);
            var thicknessDisplayString =  UnitHandler.ValueInDefaultUnitDisplayString(
                    carrierPipeAndPackingDimensions.WallThicknessIn, QUnitID.Length_Inches, QUnitCategoryID.PipelineWalls);
            var numberOfLines = carrierPipeAndPackingDimensions.NumberOfCarrierPipes;
            return string.Format("Carrier pipe - {0} x (D = {1}, t = {2}, CS)", numberOfLines, diameterDisplayString,
                thicknessDisplayString);
        }
        
        /// <summary>
        /// Builds the title row for pipe-in-pipe insulation. The material part always uses the
        /// lower-case foam wording, so polyurethane appears as "polyurethane foam" while aerogel
        /// and ITP keep their fixed capitals.
        /// </summary>
        private static string CostSheetPipeInPipeInsulationTitleString(InsulationSpecificType insulationSpecificType)
        {
            var pipeInPipeDisplayString =
                PipeInPipeDisplayString(InsulationPipeInPipeDisplayStringType.PipeInPipe);
            var displayInsulationMaterialString =
                PipeInPipeInsulationMaterialString(insulationSpecificType,
                    InsulationPolyurethaneFoamDisplayStringType.PolyurethaneFoamLowerCase);
            // The pipe-in-pipe label is lowercased. Example: "Insulation - pipe-in-pipe  aerogel "
            // keeps the spaces from each part.
            return string.Format("Insulation - {0} {1}", pipeInPipeDisplayString.ToLower(),
                displayInsulationMaterialString);
        }

        /// <summary>
        /// Shown for every pipe-in-pipe type on the cost sheet. The gap comes from
        /// CalculateCarrierPipeAndPackingDimensions, so for ITP Izoflex it is the database value,
        /// and for the other materials it is the computed insulation thickness.
        /// </summary>
        private static string CostSheetPackingDisplayString(CarrierPipeAndPackingDimensions carrierPipeAndPackingDimensions)
        {
            // Two decimal places are used for the gap despite the variable name.
            var threeDecimalPlaceDisplayPrecision = new QPrecision(QPrecisionType.DecimalPlaces, 2);
            // The gap is stored in inches and is shown in the default pipeline wall unit at the
            // precision set above.
            var minimumGapDisplayString = UnitHandler.ValueInDefaultUnitDisplayString(carrierPipeAndPackingDimensions.MinimumAnnularGapIn,
                QUnitID.Length_Inches, QUnitCategoryID.PipelineWalls,
                threeDecimalPlaceDisplayPrecision);
            
            return string.Format("Insulation + fabrication (min. annular gap = {0})", minimumGapDisplayString);
        }

        /// <summary>
        /// Builds the wet foam label, which is either the material prefix followed by the U string,
        /// or the U string alone with its U= prefix removed. Units follow the caller's option here,
        /// unlike the pipe-in-pipe path, which always shows them.
        /// </summary>
        private static string WetPolyurethaneInsulationDefaultUnitDisplayString(
            InsulationSpecificType insulationSpecificType, IncludeInsulationMaterial materialDisplayOption,
            IncludeUnits unitDisplayOption,
            InsulationPolyurethaneFoamDisplayStringType insulationPolyurethaneFoamDisplayStringType)
        {
            var uString = CreateHeatTransferCoefficientDefaultUnitString(insulationSpecificType, unitDisplayOption);
            string displayString;
            // Example: with the material off and units off, grade A gives "8" when the default
            // unit is W/m²K. With the material on, the same grade gives the sentence-case foam
            // label followed by "U=8".
            if (materialDisplayOption == IncludeInsulationMaterial.Yes)
            {
                var insulationMaterialString = PolyurethaneFoamDisplayString(insulationPolyurethaneFoamDisplayStringType);
                // The material string ends in a space, so this yields "Polyurethane foam  U=…"
                // with a double space.
                displayString = string.Format("{0} {1}", insulationMaterialString, uString);
            }
            else
                displayString = uString.Replace("U=", string.Empty);
            return displayString;
        }

        /// <summary>
        /// Builds "&lt;pipe-in-pipe prefix&gt;&lt;material prefix&gt;U=&lt;value and unit&gt;", and
        /// either prefix can be empty. Example: PipAerogelB with the PiP prefix and the material on
        /// gives "PiP Aerogel U=1.5" followed by the unit text. With the NotApplicable prefix and
        /// the material off, only the U string remains.
        /// </summary>
        private static string PipeInPipeInsulationDefaultUnitDisplayString(InsulationSpecificType insulationSpecificType,
            IncludeInsulationMaterial materialDisplayOption,
            InsulationPipeInPipeDisplayStringType insulationPipeInPipeDisplayStringType,
            InsulationPolyurethaneFoamDisplayStringType insulationPolyurethaneFoamDisplayStringType)
        {
            var pipeInPipeDisplayString = PipeInPipeDisplayString(insulationPipeInPipeDisplayStringType);
            var uString = CreateHeatTransferCoefficientDefaultUnitString(insulationSpecificType, IncludeUnits.Yes);
            var insulationMaterialString = string.Empty;
            if (materialDisplayOption == IncludeInsulationMaterial.Yes)
                insulationMaterialString = PipeInPipeInsulationMaterialString(insulationSpecificType,
                    insulationPolyurethaneFoamDisplayStringType);

            // The parts are joined without separators because each prefix string carries its own
            // trailing space.
            return string.Format("{0}{1}{2}", pipeInPipeDisplayString, insulationMaterialString, uString);
        }

        /// <summary>
        /// Returns "U=" plus the grade's nominal U in the default unit, rounded to two significant
        /// figures. The type must have a U-value: None throws in
        /// InsulationHeatTransferCoefficientWPerM2K, which is why both display callers handle None
        /// before they reach here.
        /// </summary>
        private static string CreateHeatTransferCoefficientDefaultUnitString(InsulationSpecificType insulationSpecificType,
            IncludeUnits unitDisplayOption)
        {
            var heatTransferCoefficientWpermk =
                InsulationHeatTransferCoefficientWPerM2K(insulationSpecificType);
            string valueString;
            if (unitDisplayOption == IncludeUnits.Yes)
            {
                // Two significant figures, not decimal places, are used despite the variable name.
                // Example: 1.5 prints as 1.5 and 8 as 8.
                var twoDecimalPlaceDisplayPrecision = new QPrecision(QPrecisionType.SignificantFigures, 2);
                valueString = UnitHandler.ValueInDefaultUnitDisplayString(heatTransferCoefficientWpermk,
                    QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin,
                    QUnitCategoryID.HeatTransferCoefficient, twoDecimalPlaceDisplayPrecision);
            }
            else
            {
                // Without units the value is converted to the default unit and rounded to 2
                // significant figures. It is then formatted with the current culture.
                valueString =
                    Maths.RoundSigFig(UnitHandler.ConvertToDefaultUnit(heatTransferCoefficientWpermk,
                        QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin,
                        QUnitCategoryID.HeatTransferCoefficient), 2).ToString();
            }

            return string.Format("U={0}", valueString);
        }

        /// <summary>
        /// Only pipe-in-pipe types have a material string, so wet grades and None throw here. The
        /// foam style applies only to polyurethane. Aerogel and ITP use fixed text, and each ends
        /// in a space so the U string can follow directly.
        /// </summary>
        private static string PipeInPipeInsulationMaterialString(InsulationSpecificType insulationSpecificType,
            InsulationPolyurethaneFoamDisplayStringType insulationPolyurethaneFoamDisplayStringType)
        {
            string displayString;
            switch (insulationSpecificType)
            {
                case InsulationSpecificType.PipPolyurethaneA:
                case InsulationSpecificType.PipPolyurethaneB:
                case InsulationSpecificType.PipPolyurethaneC:
                case InsulationSpecificType.PipPolyurethaneD:
                    displayString = PolyurethaneFoamDisplayString(insulationPolyurethaneFoamDisplayStringType);
                    break;
                case InsulationSpecificType.PipAerogelA:
                case InsulationSpecificType.PipAerogelB:
                case InsulationSpecificType.PipAerogelC:
                case InsulationSpecificType.PipAerogelD:
                    displayString = "Aerogel ";
                    break;
                case InsulationSpecificType.PipItpIzoflexA:
                case InsulationSpecificType.PipItpIzoflexB:
                case InsulationSpecificType.PipItpIzoflexC:
                case InsulationSpecificType.PipItpIzoflexD:
                    displayString = "ITP ";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("insulationSpecificType", insulationSpecificType,
                        "Unhandled insulation specific type in InsulationHandler.PipeInPipeInsulationMaterialString");
            }

            return displayString;
        }

        /// <summary>
        /// Each non-empty prefix ends in a space so it can be joined straight onto the next part.
        /// NotApplicable gives an empty string, which leaves the label to start at the material or
        /// U part.
        /// </summary>
        private static string PipeInPipeDisplayString(
            InsulationPipeInPipeDisplayStringType insulationPipeInPipeDisplayStringType)
        {
            switch (insulationPipeInPipeDisplayStringType)
            {
                case InsulationPipeInPipeDisplayStringType.NotApplicable:
                    return string.Empty;
                case InsulationPipeInPipeDisplayStringType.PiP:
                    return "PiP ";
                case InsulationPipeInPipeDisplayStringType.PipeInPipe:
                    return "Pipe-in-pipe ";
                default:
                    throw new ArgumentOutOfRangeException(insulationPipeInPipeDisplayStringType.ToString(),
                        "Unhandled pipe-in-pipe display string in " +
                        "InsulationHandler.PipeInPipeDisplayString");
            }
        }

        /// <summary>
        /// NotApplicable gives an empty prefix, so a pipe-in-pipe polyurethane label can carry no
        /// material word at all. Every other choice ends in a space for direct concatenation.
        /// </summary>
        private static string PolyurethaneFoamDisplayString(
            InsulationPolyurethaneFoamDisplayStringType insulationPolyurethaneFoamDisplayStringType)
        {
            switch (insulationPolyurethaneFoamDisplayStringType)
            {
                case InsulationPolyurethaneFoamDisplayStringType.NotApplicable:
                    return string.Empty;
                case InsulationPolyurethaneFoamDisplayStringType.Puf:
                    return "PUF ";
                case InsulationPolyurethaneFoamDisplayStringType.PolyurethaneSentenceCase:
                    return "Polyurethane ";
                case InsulationPolyurethaneFoamDisplayStringType.PolyurethaneLowerCase:
                    return "polyurethane ";
                case InsulationPolyurethaneFoamDisplayStringType.PolyurethaneFoamSentenceCase:
                    return "Polyurethane foam ";
                case InsulationPolyurethaneFoamDisplayStringType.PolyurethaneFoamLowerCase:
                    return "polyurethane foam ";
                default:
                    throw new ArgumentOutOfRangeException(insulationPolyurethaneFoamDisplayStringType.ToString(),
                        "Unhandled polyurethane foam display string in " +
                        "InsulationHandler.PolyurethaneFoamDisplayString");
            }
        }

        /// <summary>
        /// Produces the wet foam cost sheet line from the sentence-case foam label and the
        /// thickness computed for this grade and fluid line OD, shown in the default pipeline wall
        /// unit.
        /// </summary>
        private static string CostSheetWetInsulationDisplayString(InsulationSpecificType insulationSpecificType,
            double fluidLineOuterDiameterIn)
        {
            var polyurethaneFoamDisplayString =
                PolyurethaneFoamDisplayString(
                    InsulationPolyurethaneFoamDisplayStringType.PolyurethaneFoamSentenceCase);
            var insulationThicknessDisplayIn = UnitHandler.ValueInDefaultUnitDisplayString(
                CalculateInsulationThicknessIn(insulationSpecificType, fluidLineOuterDiameterIn),
                QUnitID.Length_Inches, QUnitCategoryID.PipelineWalls);
            // The foam label has a trailing space, giving "Polyurethane foam  (t = …)".
            return string.Format("{0} (t = {1})", polyurethaneFoamDisplayString, insulationThicknessDisplayIn);
        }

        /// <summary>
        /// Turns a general type and a U-value into a grade. Each non-None branch first buckets the
        /// value at 1 decimal place, then accepts only the buckets that belong to its scale.
        /// Example: PipAerogel with 1.5 gives PipAerogelB, WetPuFoam with 1.999 buckets as 2 and
        /// gives WetPolyurethaneD, and WetPuFoam with 1.5 throws.
        /// </summary>
        public static InsulationSpecificType CalculateInsulationSpecificType(InsulationGeneralType insulationGeneralType,
            double heatTransferCoefficientWPerM2K)
        {
            switch (insulationGeneralType)
            {
                case InsulationGeneralType.None:
                    return InsulationSpecificType.None;
                case InsulationGeneralType.WetPuFoam:
                    return CalculateWetPuFoamInsulationSpecificType(heatTransferCoefficientWPerM2K);
                case InsulationGeneralType.PipPuFoam:
                    return CalculatePipPuFoamInsulationSpecificType(heatTransferCoefficientWPerM2K);
                case InsulationGeneralType.PipAerogel:
                    return CalculatePipAerogelInsulationSpecificType(heatTransferCoefficientWPerM2K);
                case InsulationGeneralType.PipItpIzoflex:
                    return CalculatePipItpIzoflexInsulationSpecificType(heatTransferCoefficientWPerM2K);
                default:
                    throw new ArgumentOutOfRangeException(insulationGeneralType.ToString(),
                        "Unhandled insulation general type in InsulationHandler.CalculateInsulationSpecificType");
            }
        }

        /// <summary>
        /// Wet foam is checked against the pipe-in-pipe presets, and every other general type, None
        /// included, is checked against the wet foam presets. In both branches an unlocked value is
        /// never valid, so the result means "locked and not a preset of the other scale".
        /// </summary>
        public static bool IsHeatTransferCoefficientValidForInsulationGeneralType(InsulationGeneralType insulationGeneralType, 
            double heatTransferCoefficientWPerM2K,
            bool isHeatTransferCoefficientQValueLocked)
        {
            if (insulationGeneralType == InsulationGeneralType.WetPuFoam)
                return IsHeatTransferCoefficientValidForWetInsulation(heatTransferCoefficientWPerM2K, isHeatTransferCoefficientQValueLocked);
            return IsHeatTransferCoefficientValidForPipeInPipeInsulation(heatTransferCoefficientWPerM2K, isHeatTransferCoefficientQValueLocked);
        }

        private static bool IsHeatTransferCoefficientValidForWetInsulation(double heatTransferCoefficientWPerM2K, 
            bool isHeatTransferCoefficientQValueLocked)
        {
            // For wet foam a value counts as "valid" only when it is not one of the pipe-in-pipe
            // presets (2.0, 1.5, 1.0, 0.5). A value that passes that check is reported valid only
            // if it is locked, so an unlocked value is always invalid.
            if (Maths.EqualDP(heatTransferCoefficientWPerM2K, 2.0, 3) ||
                Maths.EqualDP(heatTransferCoefficientWPerM2K, 1.5, 1) ||
                Maths.EqualDP(heatTransferCoefficientWPerM2K, 1.0, 1) ||
                Maths.EqualDP(heatTransferCoefficientWPerM2K, 0.5, 1))
                return false;
            // The 2.0 test uses 3 decimal places, so 1.999 is not taken for the pipe-in-pipe 2.0
            // and stays valid here when locked. Example: a locked 3.2 is valid for wet foam, while
            // an unlocked 8 is not, even though 8 is a wet foam preset.
            return isHeatTransferCoefficientQValueLocked;
        }

        private static bool IsHeatTransferCoefficientValidForPipeInPipeInsulation(double heatTransferCoefficientWPerM2K, 
            bool isHeatTransferCoefficientQValueLocked)
        {
            // This mirrors the wet foam check. The wet foam presets 8, 6, 4 and 1.999 are invalid
            // for pipe-in-pipe, and 1.999 is compared to 3 decimal places so it does not match
            // 2.0.
            if (Maths.EqualDP(heatTransferCoefficientWPerM2K, 8.0, 1) ||
                Maths.EqualDP(heatTransferCoefficientWPerM2K, 6.0, 1) ||
                Maths.EqualDP(heatTransferCoefficientWPerM2K, 4.0, 1) ||
                Maths.EqualDP(heatTransferCoefficientWPerM2K, 1.999, 3))
                return false;
            // Example: a locked 1.5 is valid for pipe-in-pipe and a locked 6 is not. A locked 2.0
            // is valid, because the 3-dp test for 1.999 does not match it.
            return isHeatTransferCoefficientQValueLocked;
        }

        /// <summary>
        /// A value that matches none of the four pipe-in-pipe presets maps to 0.0.
        /// </summary>
        private static double MapWetPuFoamInvalidHeatTransferCoefficientWPerM2K(double heatTransferCoefficientWPerM2K)
        {
            // When the flags come from IsHeatTransferCoefficientValidForInsulationGeneralType, a
            // locked value reaches here only if it matched a pipe-in-pipe preset in the wet foam
            // check. One of the branches below then applies, and the 0.0 starting value is not
            // returned.
            var heatTransferCoefficientWPerM2KUpdated = 0.0;
            // Each preset maps to the wet foam value of the same rank. 1.999 is used in place of
            // 2.0 so it stays distinct from the pipe-in-pipe 2.0.
            if (Maths.EqualDP(heatTransferCoefficientWPerM2K, 2.0, 1))
                heatTransferCoefficientWPerM2KUpdated = 8.0;
            else if (Maths.EqualDP(heatTransferCoefficientWPerM2K, 1.5, 1))
                heatTransferCoefficientWPerM2KUpdated = 6.0;
            else if (Maths.EqualDP(heatTransferCoefficientWPerM2K, 1.0, 1))
                heatTransferCoefficientWPerM2KUpdated = 4.0;
            else if (Maths.EqualDP(heatTransferCoefficientWPerM2K, 0.5, 1))
                heatTransferCoefficientWPerM2KUpdated = 1.999;

            return heatTransferCoefficientWPerM2KUpdated;
        }

        /// <summary>
        /// The thresholds are tested from high to low at 1 decimal place. 1.999 therefore resolves
        /// to the 2.0 bucket, and any value not matched falls through to 8.
        /// </summary>
        private static InsulationHeatTransferCoefficientType CalculateInsulationHeatTransferCoefficientType(
            double heatTransferCoefficientWPerM2K)
        {
            InsulationHeatTransferCoefficientType insulationHeatTransferCoefficientType;
            // Example: 5.96 rounds to 6.0 at 1 dp and gives Six, 2.04 gives Two, and values such
            // as 3.0 or 0 match none of the six tests and give Eight. Putting 6 and 4 before 2
            // does not change any result, but 2.0 must come before nothing that could also round
            // to it.
            if (Maths.EqualDP(heatTransferCoefficientWPerM2K, 6.0, 1))
                insulationHeatTransferCoefficientType = InsulationHeatTransferCoefficientType.SixWattsPerSquareMetreKelvin;
            else if (Maths.EqualDP(heatTransferCoefficientWPerM2K, 4.0, 1))
                insulationHeatTransferCoefficientType = InsulationHeatTransferCoefficientType.FourWattsPerSquareMetreKelvin;
            else if (Maths.EqualDP(heatTransferCoefficientWPerM2K, 2.0, 1))
                insulationHeatTransferCoefficientType = InsulationHeatTransferCoefficientType.TwoWattsPerSquareMetreKelvin;
            else if (Maths.EqualDP(heatTransferCoefficientWPerM2K, 1.5, 1))
                insulationHeatTransferCoefficientType =
                    InsulationHeatTransferCoefficientType.OnePointFiveWattsPerSquareMetreKelvin;
            else if (Maths.EqualDP(heatTransferCoefficientWPerM2K, 1.0, 1))
                insulationHeatTransferCoefficientType = InsulationHeatTransferCoefficientType.OneWattPerSquareMetreKelvin;
            else if (Maths.EqualDP(heatTransferCoefficientWPerM2K, 0.5, 1))
                insulationHeatTransferCoefficientType =
                    InsulationHeatTransferCoefficientType.NoughtPointFiveWattsPerSquareMetreKelvin;
            else
                insulationHeatTransferCoefficientType =
                    InsulationHeatTransferCoefficientType.EightWattsPerSquareMetreKelvin;
            return insulationHeatTransferCoefficientType;
        }

        /// <summary>
        /// Wet foam supports only 8, 6, 4 and 2. A pipe-in-pipe-only value such as 1.5 throws here.
        /// </summary>
        private static InsulationSpecificType CalculateWetPuFoamInsulationSpecificType(double heatTransferCoefficientWPerM2K)
        {
            // A wet value that is not a preset, such as a locked 3.2, buckets as 8 and becomes
            // grade A rather than throwing. Only the values that round to 1.5, 1.0 or 0.5 reach
            // the default branch.
            var insulationHeatTransferCoefficientType = CalculateInsulationHeatTransferCoefficientType(heatTransferCoefficientWPerM2K);
            switch (insulationHeatTransferCoefficientType)
            {
                case InsulationHeatTransferCoefficientType.EightWattsPerSquareMetreKelvin:
                    return InsulationSpecificType.WetPolyurethaneA;
                case InsulationHeatTransferCoefficientType.SixWattsPerSquareMetreKelvin:
                    return InsulationSpecificType.WetPolyurethaneB;
                case InsulationHeatTransferCoefficientType.FourWattsPerSquareMetreKelvin:
                    return InsulationSpecificType.WetPolyurethaneC;
                case InsulationHeatTransferCoefficientType.TwoWattsPerSquareMetreKelvin:
                    return InsulationSpecificType.WetPolyurethaneD;
                default:
                    throw new ArgumentOutOfRangeException(insulationHeatTransferCoefficientType.ToString(),
                        "Unhandled heat transfer coefficient type in " +
                        "InsulationHandler.CalculateWetPuFoamInsulationSpecificType");
            }
        }

        /// <summary>
        /// Pipe-in-pipe supports only 2, 1.5, 1 and 0.5. The 8/6/4 buckets throw.
        /// </summary>
        private static InsulationSpecificType CalculatePipPuFoamInsulationSpecificType(double heatTransferCoefficientWPerM2K)
        {
            // Because the buckets are shared, a pipe-in-pipe value that is not a preset, such as
            // 3.2, falls into the 8 bucket and throws. 1.999 buckets as 2 and gives grade A.
            var insulationHeatTransferCoefficientType = CalculateInsulationHeatTransferCoefficientType(heatTransferCoefficientWPerM2K);
            switch (insulationHeatTransferCoefficientType)
            {
                case InsulationHeatTransferCoefficientType.TwoWattsPerSquareMetreKelvin:
                    return InsulationSpecificType.PipPolyurethaneA;
                case InsulationHeatTransferCoefficientType.OnePointFiveWattsPerSquareMetreKelvin:
                    return InsulationSpecificType.PipPolyurethaneB;
                case InsulationHeatTransferCoefficientType.OneWattPerSquareMetreKelvin:
                    return InsulationSpecificType.PipPolyurethaneC;
                case InsulationHeatTransferCoefficientType.NoughtPointFiveWattsPerSquareMetreKelvin:
                    return InsulationSpecificType.PipPolyurethaneD;
                default:
                    throw new ArgumentOutOfRangeException(insulationHeatTransferCoefficientType.ToString(),
                        "Unhandled heat transfer coefficient type in " +
                        "InsulationHandler.CalculatePipPuFoamInsulationSpecificType");
            }
        }

        /// <summary>
        /// Uses the same bucket-to-grade mapping as polyurethane, for aerogel. Grades A to D are 2,
        /// 1.5, 1 and 0.5, agreeing with InsulationHeatTransferCoefficientWPerM2K, so a grade
        /// turned back into its U gives the same grade again.
        /// </summary>
        private static InsulationSpecificType CalculatePipAerogelInsulationSpecificType(double heatTransferCoefficientWPerM2K)
        {
            var insulationHeatTransferCoefficientType = CalculateInsulationHeatTransferCoefficientType(heatTransferCoefficientWPerM2K);
            switch (insulationHeatTransferCoefficientType)
            {
                case InsulationHeatTransferCoefficientType.TwoWattsPerSquareMetreKelvin:
                    return InsulationSpecificType.PipAerogelA;
                case InsulationHeatTransferCoefficientType.OnePointFiveWattsPerSquareMetreKelvin:
                    return InsulationSpecificType.PipAerogelB;
                case InsulationHeatTransferCoefficientType.OneWattPerSquareMetreKelvin:
                    return InsulationSpecificType.PipAerogelC;
                case InsulationHeatTransferCoefficientType.NoughtPointFiveWattsPerSquareMetreKelvin:
                    return InsulationSpecificType.PipAerogelD;
                default:
                    throw new ArgumentOutOfRangeException(insulationHeatTransferCoefficientType.ToString(),
                        "Unhandled heat transfer coefficient type in " +
                         "InsulationHandler.CalculatePipAerogelInsulationSpecificType");
            }
        }

        /// <summary>
        /// Uses the same mapping again, for ITP Izoflex. A change to the grade order must be made
        /// in all three pipe-in-pipe methods and in InsulationHeatTransferCoefficientWPerM2K
        /// together, or grades and U-values will stop round-tripping.
        /// </summary>
        private static InsulationSpecificType CalculatePipItpIzoflexInsulationSpecificType(double heatTransferCoefficientWPerM2K)
        {
            var insulationHeatTransferCoefficientType = CalculateInsulationHeatTransferCoefficientType(heatTransferCoefficientWPerM2K);
            switch (insulationHeatTransferCoefficientType)
            {
                case InsulationHeatTransferCoefficientType.TwoWattsPerSquareMetreKelvin:
                    return InsulationSpecificType.PipItpIzoflexA;
                case InsulationHeatTransferCoefficientType.OnePointFiveWattsPerSquareMetreKelvin:
                    return InsulationSpecificType.PipItpIzoflexB;
                case InsulationHeatTransferCoefficientType.OneWattPerSquareMetreKelvin:
                    return InsulationSpecificType.PipItpIzoflexC;
                case InsulationHeatTransferCoefficientType.NoughtPointFiveWattsPerSquareMetreKelvin:
                    return InsulationSpecificType.PipItpIzoflexD;
                default:
                    throw new ArgumentOutOfRangeException(insulationHeatTransferCoefficientType.ToString(),
                        "Unhandled heat transfer coefficient type in " +
                         "InsulationHandler.CalculatePipIzoflexInsulationSpecificType");
            }
        }
        /// <summary>
        /// Wet foam is priced from a diameter table. Pipe-in-pipe is priced from the carrier pipe
        /// steel weight, so its packing is not included here; CalculatePipeInPipePackingUnitRate
        /// prices that separately.
        /// </summary>
        public static double CalculateOffshoreInsulationUnitRate(DBReader offshoreCostDatabase, InsulationSpecificType insulationSpecificType, CarrierPipeAndPackingDimensions carrierPipeAndPackingDimensions,
            double lineDiameterIn, double lineOuterDiameterIn, double lineLengthKm, QUnitID relevantLengthUnitFromCostSheetUnitId)
        {
            double unitRate;
            switch (insulationSpecificType)
            {
                 case InsulationSpecificType.None:
                    unitRate = 0;
                    break;
                case InsulationSpecificType.WetPolyurethaneA:
                case InsulationSpecificType.WetPolyurethaneB:
                case InsulationSpecificType.WetPolyurethaneC:
                case InsulationSpecificType.WetPolyurethaneD:
                    // Wet foam passes lineDiameterIn, which CalculateOffshoreWetInsulationUnitRate
                    // uses as the nominal diameter key of the wet foam table. The carrier
                    // dimensions and line length play no part in this branch.
                    unitRate = CalculateOffshoreWetInsulationUnitRate(offshoreCostDatabase, insulationSpecificType, lineDiameterIn, relevantLengthUnitFromCostSheetUnitId);
                    break;
                case InsulationSpecificType.PipPolyurethaneA:
                case InsulationSpecificType.PipPolyurethaneB:
                case InsulationSpecificType.PipPolyurethaneC:
                case InsulationSpecificType.PipPolyurethaneD:
                case InsulationSpecificType.PipAerogelA:
                case InsulationSpecificType.PipAerogelB:
                case InsulationSpecificType.PipAerogelC:
                case InsulationSpecificType.PipAerogelD:
                case InsulationSpecificType.PipItpIzoflexA:
                case InsulationSpecificType.PipItpIzoflexB:
                case InsulationSpecificType.PipItpIzoflexC:
                case InsulationSpecificType.PipItpIzoflexD:
                    // The rate comes from the carrier pipes' steel tonnage over the whole line,
                    // divided back by the line length, so it is a rate per cost-sheet length unit.
                    // A zero line length gives 0. The packing itself is priced by
                    // CalculatePipeInPipePackingUnitRate.
                    unitRate = CalculateCarrierPipeUnitRate(offshoreCostDatabase, carrierPipeAndPackingDimensions, lineLengthKm, relevantLengthUnitFromCostSheetUnitId);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(insulationSpecificType.ToString(), "Unhandled insulation specific type in CalculateOffshoreInsulationUnitRate()");
            }

            return unitRate;
        }

        /// <summary>
        /// Onshore supports only None and wet foam. Pipe-in-pipe types throw.
        /// </summary>
        public static double CalculateOnshoreInsulationUnitRate(DBReader onshoreCostDatabase, InsulationSpecificType insulationSpecificType, double lineDiameterIn, QUnitID relevantLengthUnitFromCostSheetUnitId)
        {
            switch (insulationSpecificType)
            {
                case InsulationSpecificType.None:
                    return 0.0;

                case InsulationSpecificType.WetPolyurethaneA:
                case InsulationSpecificType.WetPolyurethaneB:
                case InsulationSpecificType.WetPolyurethaneC:
                case InsulationSpecificType.WetPolyurethaneD:
                    // Onshore wet foam uses its own table and grade columns, which run parallel to
                    // the offshore ones. Grades A to D map to the 15, 25, 50 and 75 mm columns.
                    return CalculateOnshoreWetInsulationUnitRate(onshoreCostDatabase, insulationSpecificType, lineDiameterIn, relevantLengthUnitFromCostSheetUnitId);

                default:
                    throw new ArgumentOutOfRangeException(insulationSpecificType.ToString(),
                        "Unhandled insulation specific type in CalculateOnshoreInsulationUnitRate()");
            }
        }

        /// <summary>
        /// The packing cost is looked up by fluid line nominal diameter, with the table, key column
        /// and cost column all chosen by material family and grade.
        /// </summary>
        public static double CalculatePipeInPipePackingUnitRate(DBReader offshoreCostDatabase,
            InsulationSpecificType insulationSpecificType, double fluidLineNominalDiameterIn,
            QUnitID relevantLengthUnitFromCostSheetUnitId)
        {
            // The table, key column and cost column are chosen by three separate switches, which
            // must agree on the material family. The grade changes only the cost column. A wet
            // grade or None throws in the first switch, before the database is read.
            var tableDataItem = GetPipeInPipeInsulationDatabaseTableDataItem(insulationSpecificType);
            var diameterDatabaseColumn = GetPipeInPipeInsulationDatabaseDiameterColumn(insulationSpecificType);
            var costDatabaseColumn = GetPipeInPipeInsulationDatabaseCostColumn(insulationSpecificType);
            // The key unit is inches and the cost unit argument is the cost sheet's length unit,
            // the same call shape as the wet foam lookups, so every insulation rate comes back on
            // the same basis.
            return offshoreCostDatabase.GetItemFromTable(tableDataItem, fluidLineNominalDiameterIn, diameterDatabaseColumn,
                QUnitID.Length_Inches, costDatabaseColumn, relevantLengthUnitFromCostSheetUnitId);
        }

        
        private static double CalculateOffshoreWetInsulationUnitRate(DBReader offshoreCostDatabase, InsulationSpecificType insulationSpecificType, double fluidLineNominalDiameterIn, QUnitID relevantLengthUnitFromCostSheetUnitId)
        {
            DataItem tableDataItem = DataItem.OffshoreInsulationWetFoam;
            // The table item's own id is passed as the diameter column, so the table and its key
            // column share one DataItem.
            var diameterDatabaseColumn = (int)DataItem.OffshoreInsulationWetFoam;
            // Grades A to D pick the 15, 25, 50 and 75 mm cost columns. For A to C these match the
            // legacy thicknesses that MapLegacyInsulationSpecificType turns into those grades.
            var costDatabaseColumn = GetOffshoreWetInsulationDatabaseCostColumn(insulationSpecificType);
            return offshoreCostDatabase.GetItemFromTable(tableDataItem, fluidLineNominalDiameterIn, diameterDatabaseColumn,
                QUnitID.Length_Inches, costDatabaseColumn, relevantLengthUnitFromCostSheetUnitId);
        }
        
        /// <summary>
        /// Only wet grades have a column here. CalculateOffshoreInsulationUnitRate routes only wet
        /// grades to this method, so the throw is reached only through a direct caller with another
        /// type.
        /// </summary>
        private static int GetOffshoreWetInsulationDatabaseCostColumn(InsulationSpecificType insulationSpecificType)
        {
            switch (insulationSpecificType)
            {
                case InsulationSpecificType.WetPolyurethaneA:
                    return (int) DataItem.OffshoreInsulationWetFoamFifteenMm;
                case InsulationSpecificType.WetPolyurethaneB:
                    return (int) DataItem.OffshoreInsulationWetFoamTwentyFiveMm;
                case InsulationSpecificType.WetPolyurethaneC:
                    return (int) DataItem.OffshoreInsulationWetFoamFiftyMm;
                case InsulationSpecificType.WetPolyurethaneD:
                    return (int) DataItem.OffshoreInsulationWetFoamSeventyFiveMm;
                default:
                    throw new ArgumentOutOfRangeException(insulationSpecificType.ToString(),
                        "Unhandled insulation specific type in " +
                        "InsulationHandler.GetOffshoreWetInsulationCostDataItem()");
            }
        }

       
        /// <summary>
        /// Mirrors the offshore wet lookup against the onshore database and tables. The table item
        /// again doubles as its own key column.
        /// </summary>
        private static double CalculateOnshoreWetInsulationUnitRate(DBReader onshoreCostDatabase, InsulationSpecificType insulationSpecificType, double fluidLineNominalDiameterIn, QUnitID relevantLengthUnitFromCostSheetUnitId)
        {
            DataItem tableDataItem = DataItem.OnshoreInsulationWetFoam;
            var diameterDatabaseColumn = (int)DataItem.OnshoreInsulationWetFoam;
            var costDatabaseColumn = GetOnshoreWetInsulationDatabaseCostColumn(insulationSpecificType);
            return onshoreCostDatabase.GetItemFromTable(tableDataItem, fluidLineNominalDiameterIn, diameterDatabaseColumn,
                QUnitID.Length_Inches, costDatabaseColumn, relevantLengthUnitFromCostSheetUnitId);
        }
        
        /// <summary>
        /// Uses the same grade-to-thickness column order as the offshore version, so both sites
        /// price grade D at the 75 mm column.
        /// </summary>
        private static int GetOnshoreWetInsulationDatabaseCostColumn(InsulationSpecificType insulationSpecificType)
        {
            switch (insulationSpecificType)
            {
                case InsulationSpecificType.WetPolyurethaneA:
                    return (int)DataItem.OnshoreInsulationWetFoamFifteenMm;
                case InsulationSpecificType.WetPolyurethaneB:
                    return (int)DataItem.OnshoreInsulationWetFoamTwentyFiveMm;
                case InsulationSpecificType.WetPolyurethaneC:
                    return (int)DataItem.OnshoreInsulationWetFoamFiftyMm;
                case InsulationSpecificType.WetPolyurethaneD:
                    return (int)DataItem.OnshoreInsulationWetFoamSeventyFiveMm;
                default:
                    throw new ArgumentOutOfRangeException(insulationSpecificType.ToString(),
                        "Unhandled insulation specific type in " +
                        "InsulationHandler.GetOnshoreWetInsulationCostDataItem()");
            }
        }
        
        /// <summary>
        /// Prices the steel of the carrier pipe for the line and turns that price into a rate per
        /// length. The carrier's own outer diameter, wall, cladding, buckle flag and material go
        /// into the weight, with the fluid line length used as the carrier length.
        /// </summary>
        private static double CalculateCarrierPipeUnitRate(DBReader offshoreCostDatabase,
            CarrierPipeAndPackingDimensions carrierPipeAndPackingDimensions, double fluidLineLengthKm, QUnitID relevantLengthUnitFromCostSheetUnitId)
        {
            var tonsForCarrierPipe = Weight.Calculate(carrierPipeAndPackingDimensions.OuterDiameterIn,
                carrierPipeAndPackingDimensions.WallThicknessIn, carrierPipeAndPackingDimensions.CladThicknessIn,
                fluidLineLengthKm, carrierPipeAndPackingDimensions.IsBuckleArrested, carrierPipeAndPackingDimensions.Material);
            // The price is looked up by nominal diameter against the carbon-steel diameter column,
            // in price per ton. It is then multiplied by the total tonnage for the whole line
            // length.
            var costInDefaultUnit = offshoreCostDatabase.GetItemFromTable(DataItem.OffshorePipelinesPrice, carrierPipeAndPackingDimensions.NominalDiameterIn,
                                                (int)DataItem.OffshorePipelinesCarbonSteelPipeDiameter, QUnitID.Length_Inches,
                                                (int)DataItem.OffshorePipelinesCarbonSteelPipePricePerTons, QUnitID.Mass_Tonnes) * tonsForCarrierPipe;
            // The cost is spread over the line length to give a rate per km, converted to the cost
            // sheet's length unit. A zero or negative length returns 0 instead of dividing by
            // zero.
            if (fluidLineLengthKm > 0)
            {
                // The cost sheet unit is passed first and kilometres second, the reverse of the
                // order in CalculateHeatTransferCoefficientCurrentUnit, because a rate per length
                // scales inversely with the length unit. Example: 500,000 over 10 km is 50,000 per
                // km, and on a sheet in miles that becomes about 80,467 per mile.
                var costCalculation = costInDefaultUnit / fluidLineLengthKm;
                return CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, relevantLengthUnitFromCostSheetUnitId, QUnitID.Length_Kilometres, costCalculation);
            }
            return 0;
        }
        /// <summary>
        /// Picks the packing table by material family, so all four grades of a family share one
        /// table. The grade matters only for the cost column.
        /// </summary>
        private static DataItem GetPipeInPipeInsulationDatabaseTableDataItem(InsulationSpecificType insulationSpecificType)
        {
            switch (insulationSpecificType)
            {
                case InsulationSpecificType.PipPolyurethaneA:
                case InsulationSpecificType.PipPolyurethaneB:
                case InsulationSpecificType.PipPolyurethaneC:
                case InsulationSpecificType.PipPolyurethaneD:
                    return DataItem.OffshoreInsulationPufPipeInPipe;
                case InsulationSpecificType.PipAerogelA:
                case InsulationSpecificType.PipAerogelB:
                case InsulationSpecificType.PipAerogelC:
                case InsulationSpecificType.PipAerogelD:
                    return DataItem.OffshoreInsulationAerogelPipeInPipe;
                case InsulationSpecificType.PipItpIzoflexA:
                case InsulationSpecificType.PipItpIzoflexB:
                case InsulationSpecificType.PipItpIzoflexC:
                case InsulationSpecificType.PipItpIzoflexD:
                    return DataItem.OffshoreInsulationItpPipeInPipe;
                default:
                    throw new ArgumentOutOfRangeException(insulationSpecificType.ToString(),
                        "Unhandled insulation specific type in " +
                        "GetPipeInPipeInsulationDatabaseTableDataItem()");
            }
        }
        /// <summary>
        /// The key column belongs to the table that GetPipeInPipeInsulationDatabaseTableDataItem
        /// returns for the same family, so the two switches must change together.
        /// </summary>
        private static int GetPipeInPipeInsulationDatabaseDiameterColumn(InsulationSpecificType insulationSpecificType)
        {
            switch (insulationSpecificType)
            {
                case InsulationSpecificType.PipPolyurethaneA:
                case InsulationSpecificType.PipPolyurethaneB:
                case InsulationSpecificType.PipPolyurethaneC:
                case InsulationSpecificType.PipPolyurethaneD:
                    return (int) DataItem.OffshoreInsulationPufPipeInPipeDiameter;
                case InsulationSpecificType.PipAerogelA:
                case InsulationSpecificType.PipAerogelB:
                case InsulationSpecificType.PipAerogelC:
                case InsulationSpecificType.PipAerogelD:
                    return (int) DataItem.OffshoreInsulationAerogelPipeInPipeDiameter;
                case InsulationSpecificType.PipItpIzoflexA:
                case InsulationSpecificType.PipItpIzoflexB:
                case InsulationSpecificType.PipItpIzoflexC:
                case InsulationSpecificType.PipItpIzoflexD:
                    return (int) DataItem.OffshoreInsulationItpPipeInPipeDiameter;
                default:
                    throw new ArgumentOutOfRangeException(insulationSpecificType.ToString(),
                        "Unhandled insulation specific type in " +
                        "GetPipeInPipeInsulationDatabaseDiameterColumn()");
            }
        }
        /// <summary>
        /// Each grade A to D maps to the 15, 25, 50 and 75 mm column of its family's table, in the
        /// same order as the wet foam columns.
        /// </summary>
        private static int GetPipeInPipeInsulationDatabaseCostColumn(InsulationSpecificType insulationSpecificType)
        {
            switch (insulationSpecificType)
            {
                case InsulationSpecificType.PipPolyurethaneA:
                    return (int)DataItem.OffshoreInsulationPufPipeInPipeNoneFifteenMm;
                case InsulationSpecificType.PipPolyurethaneB:
                    return (int)DataItem.OffshoreInsulationPufPipeInPipeNoneTwentyFiveMm;
                case InsulationSpecificType.PipPolyurethaneC:
                    return (int)DataItem.OffshoreInsulationPufPipeInPipeNoneFiftyMm;
                case InsulationSpecificType.PipPolyurethaneD:
                    return (int)DataItem.OffshoreInsulationPufPipeInPipeNoneSeventyFiveMm;
                case InsulationSpecificType.PipAerogelA:
                    return (int)DataItem.OffshoreInsulationAerogelPipeInPipeNoneFifteenMm;
                case InsulationSpecificType.PipAerogelB:
                    return (int)DataItem.OffshoreInsulationAerogelPipeInPipeNoneTwentyFiveMm;
                case InsulationSpecificType.PipAerogelC:
                    return (int)DataItem.OffshoreInsulationAerogelPipeInPipeNoneFiftyMm;
                case InsulationSpecificType.PipAerogelD:
                    return (int)DataItem.OffshoreInsulationAerogelPipeInPipeNoneSeventyFiveMm;
                case InsulationSpecificType.PipItpIzoflexA:
                    return (int)DataItem.OffshoreInsulationItpPipeInPipeNoneFifteenMm;
                case InsulationSpecificType.PipItpIzoflexB:
                    return (int)DataItem.OffshoreInsulationItpPipeInPipeNoneTwentyFiveMm;
                case InsulationSpecificType.PipItpIzoflexC:
                    return (int)DataItem.OffshoreInsulationItpPipeInPipeNoneFiftyMm;
                case InsulationSpecificType.PipItpIzoflexD:
                    return (int) DataItem.OffshoreInsulationItpPipeInPipeNoneSeventyFiveMm;
                default:
                    throw new ArgumentOutOfRangeException(insulationSpecificType.ToString(),
                        "Unhandled insulation specific type in " +
                        "GetPipeInPipeInsulationDataColumn()");
            }
        }

        /// <summary>
        /// Looks up the title cost value by appending "Title" to the base name. Wet foam and None
        /// keep the plain "Insulation", and pipe-in-pipe types get the lower-cased pipe-in-pipe and
        /// material title. A type that IsPipeInPipeInsulation does not know throws, even when the
        /// title value exists.
        /// </summary>
        public static void SetMainInsulationTitle(QCostValue rootCostValue, string basicInsulationCostValueName, InsulationSpecificType insulationSpecificType)
        {
            // A missing title cost value is skipped quietly.
            var costValue = rootCostValue.ReturnQCostValue(basicInsulationCostValueName + "Title");
            if (costValue != null)
            {
                var titleStr = "Insulation";
                if (IsPipeInPipeInsulation(insulationSpecificType))
                    titleStr = CostSheetPipeInPipeInsulationTitleString(insulationSpecificType);
                
                // The title is overwritten on each call, so switching from pipe-in-pipe back to
                // wet foam restores "Insulation" rather than leaving the older title in place.
                costValue.DisplayName = titleStr;
            }
        }

        /// <summary>
        /// A lay rate factor of 1.0 leaves the total unchanged, so no insulation multiplies in as
        /// neutral.
        /// </summary>
        public static double LayRateFactor(Material lineMaterial, InsulationSpecificType insulationSpecificType)
        {
            // Any insulation reads a factor from the technical database item chosen by line
            // material and insulation family. The reader is the static JetDBReader.Technical, not
            // one passed in by the caller.
            if (insulationSpecificType != InsulationSpecificType.None)
            {
                var dataItem = GetInsulationLayFactorDataItem(lineMaterial, insulationSpecificType);
                return JetDBReader.Technical.GetItem(dataItem);
            }

            return 1.0; // no insulation so no effect on total lay factor
        }

        private static DataItem GetInsulationLayFactorDataItem(Material lineMaterial,
            InsulationSpecificType insulationSpecificType)
        {
            // The program's carbon steels other than X60 are API 5L X grades.
            if (lineMaterial == Material.CarbonSteelX52 || lineMaterial == Material.CarbonSteelX65 ||
                lineMaterial == Material.CarbonSteelX70 || lineMaterial == Material.CarbonSteelX80)
                lineMaterial = Material.CarbonSteelAPI5LX;

            // Izoflex is checked inside the pipe-in-pipe branch. Wet foam ignores the specific
            // grade and uses material alone.
            if (IsPipeInPipeInsulation(insulationSpecificType))
                return GetPipeInPipeLayRateFactorDataItem(lineMaterial, insulationSpecificType);
                
            // Wet foam lands here for any grade. Materials that none of the three lay factor
            // switches list, after the X-grade folding above, throw ArgumentOutOfRangeException on
            // both paths.
            return GetWetInsulationLayFactorDataItem(lineMaterial);
        }

        /// <summary>
        /// Wet foam factors depend on line material only, so all four wet grades share one factor
        /// per material.
        /// </summary>
        private static DataItem GetWetInsulationLayFactorDataItem(Material lineMaterial)
        {
            switch (lineMaterial)
            {
                case Material.CarbonSteelAPI5L:
                    return DataItem.InsulationWetPufAPI5LCarbonSteelLayRateFactor;
                case Material.FBESteelAPI5L:
                    return DataItem.InsulationWetPufAPI5LFBESteelLayRateFactor;
                case Material.PolypropyleneSteelAPI5L:
                    return DataItem.InsulationWetPufAPI5LPolypropyleneSteelLayRateFactor;
                case Material.PolyurethaneSteelAPI5L:
                    return DataItem.InsulationWetPufAPI5LPolyurethaneSteelLayRateFactor;
                case Material.CarbonSteelAPI5LCS:
                    return DataItem.InsulationWetPufAPI5LCSCarbonSteelLayRateFactor;
                case Material.FBESteelAPI5LCS:
                    return DataItem.InsulationWetPufAPI5LCSFBESteelLayRateFactor;
                case Material.CarbonSteelAPI5LX:
                    return DataItem.InsulationWetPufAPI5LXCarbonSteelLayRateFactor;
                case Material.CarbonSteelAPI5LX60:
                    return DataItem.InsulationWetPufAPI5LX60CarbonSteelLayRateFactor;
                default:
                    throw new ArgumentOutOfRangeException(lineMaterial.ToString(),
                        "Unhandled material in InsulationHandler.GetWetInsulationLayFactorDataItem()");
            }
        }
        
        /// <summary>
        /// ITP Izoflex has its own factor set. Polyurethane and aerogel pipe-in-pipe share the
        /// non-ITP set.
        /// </summary>
        private static DataItem GetPipeInPipeLayRateFactorDataItem(Material lineMaterial,
            InsulationSpecificType insulationSpecificType)
        {
            if (IsIzoflexInsulation(insulationSpecificType))
                return GetPipeInPipeItpIzoflexLayRateFactorDataItem(lineMaterial);
            return GetPipeInPipeNonItpIzoflexLayRateFactorDataItem(lineMaterial);
        }

        private static DataItem GetPipeInPipeNonItpIzoflexLayRateFactorDataItem(Material lineMaterial)
        {
            switch (lineMaterial)
            {
                case Material.CarbonSteelAPI5L:
                    return DataItem.InsulationPiPPufAPI5LCarbonSteelLayRateFactor;
                case Material.FBESteelAPI5L:
                    return DataItem.InsulationPiPPufAPI5LFBESteelLayRateFactor;
                case Material.PolypropyleneSteelAPI5L:
                    return DataItem.InsulationPiPPufAPI5LPolypropyleneSteelLayRateFactor;
                case Material.PolyurethaneSteelAPI5L:
                    return DataItem.InsulationPiPPufAPI5LPolyurethaneSteelLayRateFactor;
                // The non-ITP pipe-in-pipe path returns aerogel factors for the API5LCS materials
                // but polyurethane factors for the others, whether the insulation is polyurethane
                // or aerogel.
                case Material.CarbonSteelAPI5LCS:
                    return DataItem.InsulationPiPAerogelAPI5LCSCarbonSteelLayRateFactor;
                case Material.FBESteelAPI5LCS:
                    return DataItem.InsulationPiPAerogelAPI5LCSFBESteelLayRateFactor;
                case Material.CarbonSteelAPI5LX:
                    return DataItem.InsulationPiPPufAPI5LXCarbonSteelLayRateFactor;
                case Material.CarbonSteelAPI5LX60:
                    return DataItem.InsulationPiPPufAPI5LX60CarbonSteelLayRateFactor;
                default:
                    throw new ArgumentOutOfRangeException(lineMaterial.ToString(),
                        "Unhandled material in InsulationHandler.GetPipeInPipeNonIzoflexLayRateFactorDataItem()");
            }
        }
        
        /// <summary>
        /// The ITP set lists the same materials as the wet and non-ITP sets, so adding a material
        /// means adding a case to all three switches.
        /// </summary>
        private static DataItem GetPipeInPipeItpIzoflexLayRateFactorDataItem(Material lineMaterial)
        {
            switch (lineMaterial)
            {
                case Material.CarbonSteelAPI5L:
                    return DataItem.InsulationPiPITPAPI5LCarbonSteelLayRateFactor;
                case Material.FBESteelAPI5L:
                    return DataItem.InsulationPiPITPAPI5LFBESteelLayRateFactor;
                case Material.PolypropyleneSteelAPI5L:
                    return DataItem.InsulationPiPITPAPI5LPolypropyleneSteelLayRateFactor;
                case Material.PolyurethaneSteelAPI5L:
                    return DataItem.InsulationPiPITPAPI5LPolyurethaneSteelLayRateFactor;
                case Material.CarbonSteelAPI5LCS:
                    return DataItem.InsulationPiPITPAPI5LCSCarbonSteelLayRateFactor;
                case Material.FBESteelAPI5LCS:
                    return DataItem.InsulationPiPITPAPI5LCSFBESteelLayRateFactor;
                case Material.CarbonSteelAPI5LX:
                    return DataItem.InsulationPiPITPAPI5LXCarbonSteelLayRateFactor;
                case Material.CarbonSteelAPI5LX60:
                    return DataItem.InsulationPiPITPAPI5LX60CarbonSteelLayRateFactor;
                default:
                    throw new ArgumentOutOfRangeException(lineMaterial.ToString(),
                        "Unhandled material in InsulationHandler.GetPipeInPipeITPIzoflexLayRateFactorDataItem()");
            }
        }
        /// <summary>
        /// The carrier is sized to leave the minimum annular gap around the fluid line. The
        /// material is always returned as API 5L X60 carbon steel, matching the Material default in
        /// PipeInPipeCarrierPipe.
        /// </summary>
        public static CarrierPipeAndPackingDimensions CalculateCarrierPipeAndPackingDimensions(
            InsulationSpecificType insulationSpecificType,
            double fluidLineOuterDiameterIn, double fluidLineWallThicknessIn, int numberOfLines, double waterDepthM,
            bool isFluidLineBuckleArrested)
        {
            // For non-ITP types the gap is the insulation thickness computed from the fluid line
            // OD, so a larger fluid line or a lower target U gives a larger gap and a larger
            // carrier.
            var minimumAnnularGapIn =
                CalculatePipeInPipeMinimumAnnularGapIn(insulationSpecificType, fluidLineOuterDiameterIn);
            var carrierPipeMinimumInternalDiameterIn =
                CalculateCarrierPipeMinimumInternalDiameterIn(fluidLineOuterDiameterIn, minimumAnnularGapIn);

            // The first candidate is the table's size for the minimum internal diameter. Wall
            // thickness is not known yet, so this first guess can still leave too little bore.
            var nextAvailablePipelineDiameterIn =
                JetDBReader.TechnicalGlobal.GetItemFromTable(
                    DataItem.LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipe,
                    carrierPipeMinimumInternalDiameterIn,
                    (int) DataItem.NominalBoreInternalDiameter, QUnitID.Length_Inches,
                    (int) DataItem.NominalBoreInternalDiameter, QUnitID.Length_Inches);

            // All five values are assigned in the first loop pass, which always runs, so C#
            // definite assignment is satisfied when they are used after the loop.
            double carrierPipeOuterDiameterIn;
            double carrierPipeInternalDiameterIn;
            double carrierPipeWallThicknessIn;
            double carrierPipeCladThicknessIn;
            double carrierPipeNominalDiameterIn;

            // Izoflex changes the sizing as well as the gap source. Its carrier skips the forced
            // buckle arrestor flag and leaves buckle stress out of the internal strength check.
            var isItpIzoflexInsulation = IsIzoflexInsulation(insulationSpecificType);

            // The loop steps up through the available carrier sizes until the bore left after wall
            // and cladding reaches the minimum internal diameter, or no larger size remains. The
            // first pass always runs, so the result is never smaller than the first size the table
            // offers for the minimum diameter.
            do
            {
                // The size found by the previous pass's look-ahead becomes the candidate. On the
                // first pass it is the table's size for the minimum bore.
                carrierPipeNominalDiameterIn = nextAvailablePipelineDiameterIn;
                // A fresh sizing run is made for each candidate, because the wall and cladding
                // depend on the diameter, the water depth and the buckle options.
                var pipeInPipeCarrierPipe = new PipeInPipeCarrierPipe(carrierPipeNominalDiameterIn, waterDepthM,
                    isFluidLineBuckleArrested, isItpIzoflexInsulation);
                // A bigger size can need a thicker wall, so its bore gain can be smaller than its
                // outer diameter gain, and the loop checks the bore and not the outer diameter.
                carrierPipeWallThicknessIn = pipeInPipeCarrierPipe.WallThicknessIn;
                carrierPipeCladThicknessIn = pipeInPipeCarrierPipe.CladdingThicknessIn;

                // The same table maps nominal bore to outer diameter. This lookup and the
                // next-size lookups differ only in the key passed and the column read back.
                carrierPipeOuterDiameterIn =
                    JetDBReader.TechnicalGlobal.GetItemFromTable(
                        DataItem.LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipe,
                        carrierPipeNominalDiameterIn,
                        (int)DataItem.NominalBoreInternalDiameter, QUnitID.Length_Inches,
                        (int)DataItem.NominalBoreExternalDiameter, QUnitID.Length_Inches);

                // Inner bore is the table outer diameter less both walls and both claddings.
                // Example: OD 12.75 with wall 0.5 and clad 0 gives an ID of 11.75.
                carrierPipeInternalDiameterIn = carrierPipeOuterDiameterIn -
                                                2 * (carrierPipeWallThicknessIn + carrierPipeCladThicknessIn);

                // The next size is looked up at nominal + 0.5 so the table returns the next larger
                // bore. If the table has no larger entry it returns the same nominal, and the loop
                // stops through the equality test in IsRequiredCarrierPipeInnerDiameterTooLarge.
                nextAvailablePipelineDiameterIn =
                    JetDBReader.TechnicalGlobal.GetItemFromTable(
                        DataItem.LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipe,
                        carrierPipeNominalDiameterIn + 0.5,
                        (int)DataItem.NominalBoreInternalDiameter, QUnitID.Length_Inches,
                        (int)DataItem.NominalBoreInternalDiameter, QUnitID.Length_Inches);
            } while (IsSuitableCarrierPipeStillObtainable(carrierPipeInternalDiameterIn,
                carrierPipeMinimumInternalDiameterIn, carrierPipeNominalDiameterIn,
                nextAvailablePipelineDiameterIn));

            // The dimensions of the last size tried are returned. IsRequiredDiameterTooLarge is
            // worked out from that size and the next size the table gave, using the same test that
            // the loop condition applies first.
            return CreateCarrierPipeAndPackingDimensionsClass(carrierPipeNominalDiameterIn,
                carrierPipeOuterDiameterIn,
                carrierPipeInternalDiameterIn, carrierPipeWallThicknessIn, carrierPipeCladThicknessIn, numberOfLines,
                minimumAnnularGapIn, isFluidLineBuckleArrested, Material.CarbonSteelX60,
                carrierPipeMinimumInternalDiameterIn, nextAvailablePipelineDiameterIn);
        }

        /// <summary>
        /// ITP Izoflex gaps come from fixed database values. Other pipe-in-pipe materials use the
        /// thickness needed to reach the target U.
        /// </summary>
        private static double CalculatePipeInPipeMinimumAnnularGapIn(InsulationSpecificType insulationSpecificType,
            double fluidLineOuterDiameterIn)
        {
            if (IsIzoflexInsulation(insulationSpecificType))
                return GetItpPipeInPipeAnnularGapIn(insulationSpecificType);

            return CalculateInsulationThicknessIn(insulationSpecificType, fluidLineOuterDiameterIn);
        }

        /// <summary>
        /// The four grades read fixed gap values in inches from the technical database. Unlike the
        /// other materials, the fluid line size and the target U play no part.
        /// </summary>
        private static double GetItpPipeInPipeAnnularGapIn(InsulationSpecificType insulationSpecificType)
        {
            DataItem databaseRecordValue;
            switch (insulationSpecificType)
            {
                case InsulationSpecificType.PipItpIzoflexA:
                    databaseRecordValue = DataItem.PipItpIzoflexAnnularGap15;
                    break;
                case InsulationSpecificType.PipItpIzoflexB:
                    databaseRecordValue = DataItem.PipItpIzoflexAnnularGap25;
                    break;
                case InsulationSpecificType.PipItpIzoflexC:
                    databaseRecordValue = DataItem.PipItpIzoflexAnnularGap50;
                    break;
                case InsulationSpecificType.PipItpIzoflexD:
                    databaseRecordValue = DataItem.PipItpIzoflexAnnularGap75;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(insulationSpecificType.ToString(), "Unhandled insulation " +
                                                                                             "specific type in " +
                                                                                             "InsulationHandler.GetItpPipeInPipeAnnularGapIn()");
            }

            return JetDBReader.TechnicalGlobal.GetItem(databaseRecordValue, QUnitID.Length_Inches);
        }
        
        /// <summary>
        /// Finds the smallest whole-millimetre thickness of the type's insulation around a pipe of
        /// the given outer diameter whose U, referred to the pipe's outer surface, is at or below
        /// the grade's nominal U. U falls as thickness grows, so a positive target ends the loop.
        /// None throws in InsulationHeatTransferCoefficientWPerM2K, after the conductivity has been
        /// read.
        /// </summary>
        public static double CalculateInsulationThicknessIn(InsulationSpecificType insulationSpecificType, double fluidLineOuterDiameterIn)
        {
            var thermalCondicutivityBtuPerHrFtF = GetInsulationThermalConductivityBtuPerHrFtF(insulationSpecificType);
            var heatTransferCoefficientWmk = InsulationHeatTransferCoefficientWPerM2K(insulationSpecificType);
            double heatTransferCoefficientFromInsulationThicknessWmk;
            // Counts millimetres. Starting at 0 and incrementing before use makes 1 mm the first
            // trial thickness.
            var insulationThicknessInCalculationLoopCounter = 0.0;
            double insulationThicknessIn;

            // The thickness is stepped in 1 mm increments (counter / 25.4 in inches) until the
            // U-value it gives drops to the target or below. The result is therefore rounded up to
            // a whole millimetre, and it is at least 1 mm even when the first step already meets
            // the target.
            do
            {
                // The counter is a double, so dividing by 25.4 converts millimetres to inches
                // without integer truncation.
                insulationThicknessInCalculationLoopCounter++;
                insulationThicknessIn = insulationThicknessInCalculationLoopCounter / 25.4;
                // Thermal resistance of a cylindrical shell is ln(Do/Di) / (2πk). With k in
                // Btu/hr·ft·°F, this is the resistance per foot of pipe.
                var firstEquation = Math.Log((fluidLineOuterDiameterIn + 2 * insulationThicknessIn) /
                                             fluidLineOuterDiameterIn) * (1 / (2 * Math.PI * thermalCondicutivityBtuPerHrFtF));
                // The outer diameter is in inches, so it is multiplied by 1/12 to give feet. U is
                // then referenced to the pipe's outer surface area per foot. Example: for OD 12 in
                // the perimeter term is π·1 ft.
                var secondEquation = 1 / (Math.PI * fluidLineOuterDiameterIn * (1d / 12d) * firstEquation);
                // Example: with OD 12 in, k 0.02 and the counter at 25, t is 0.984 in,
                // ln(13.969/12) is 0.1519, and R is 1.209. U is then 1/(π × 1.209), or 0.263
                // Btu/hr·ft²·°F, which is about 1.50 W/m²K and would stop the loop for a 1.5
                // target.
                heatTransferCoefficientFromInsulationThicknessWmk =
                    CoreUnitDatabase.Convert(QUnitCategoryID.HeatTransferCoefficient,
                        QUnitID.Heat_transfer_coefficient_Btu_per_hour_per_square_foot_per_degree_Fahrenheit, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin, secondEquation);
            } while (heatTransferCoefficientFromInsulationThicknessWmk > heatTransferCoefficientWmk);
            // The thickness that first meets the target is returned in inches. No upper limit is
            // applied to it.
            return insulationThicknessIn;
        }

        private static double GetInsulationThermalConductivityBtuPerHrFtF(InsulationSpecificType insulationSpecificType)
        {
            // Wet foam uses the default foam conductivity. Aerogel is tested before the general
            // pipe-in-pipe check, because aerogel is also pipe-in-pipe.
            var insulationThermalConductivityDataRecord = DataItem.PufThermalConductivities;
            if (IsAerogelInsulation(insulationSpecificType))
                insulationThermalConductivityDataRecord = DataItem.AerogelThermalConductivities;
            else if (IsPipeInPipeInsulation(insulationSpecificType))
                insulationThermalConductivityDataRecord = DataItem.PipPufThermalConductivities;

            // The conductivity is read in Btu/hr·ft·°F, the unit the thickness equations expect.
            // Each family has one conductivity for all its grades, and ITP Izoflex falls into the
            // pipe-in-pipe foam record.
            return JetDBReader.TechnicalGlobal.GetItem(insulationThermalConductivityDataRecord, QUnitID.Thermal_conductivity_British_thermal_units_per_hour_per_foot_per_degree_Fahrenheit);
        }

        /// <summary>
        /// Runs the standard pipeline sizing on a minimal property set to get the wall and cladding
        /// thickness for a carrier size. The flow and pressure properties are created but left
        /// unset.
        /// </summary>
        internal class PipeInPipeCarrierPipe
        {
            /// <summary>
            /// Holds the sizing inputs and, once the constructor returns, the wall and cladding
            /// results that the two getters read.
            /// </summary>
            private QProperties _properties;

            internal PipeInPipeCarrierPipe(
                double nominalDiameterIn, double waterDepthM, bool isFluidLineBuckleArrested, bool isItpIzoflexInsulation)
            {
                // The properties must exist before SetDefaults parses into them, and sizing must
                // run last so that the wall and cladding results are in place before the getters
                // are read.
                CreateProperties();
                SetDefaults(nominalDiameterIn, waterDepthM, isFluidLineBuckleArrested, isItpIzoflexInsulation);

                // Sizing runs for offshore use and includes the internal-pressure wall thickness
                // but not the external one. The buckle stress option is the one
                // CalculateIncludeBuckleStress gives for the same insulation family.
                PipelineSizing.Calculate(_properties, false, true, LineUsage.Offshore,
                    IncludeWallThicknessCalculatedForInternalPressure.Yes,
                    IncludeWallThicknessCalculatedForExternalPressure.No,
                    isItpIzoflexInsulation ? IncludeBuckleStress.NoForInternalStrength : IncludeBuckleStress.Yes, false);
            }

            private void CreateProperties()
            {
                // Every input and output property is created empty here. Of these, only Diameter,
                // BuckleArrestors, WaterDepth and Material are given values before sizing runs.
                _properties = new QProperties();
                _properties.CreateProperty("Diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter);
                _properties.CreateProperty("BuckleArrestors", QValueType.Boolean, QUnitCategoryID.Dimensionless);
                _properties.CreateProperty("WaterDepth", QValueType.Real,
                    QUnitCategoryID.LengthMedium);
                _properties.CreateProperty("Material", QValueType.Integer, QUnitCategoryID.Dimensionless);
                _properties.CreateProperty("WallThickness", QValueType.Real, QUnitCategoryID.PipelineWalls);
                _properties.CreateProperty("CladdingThickness", QValueType.Real,
                    QUnitCategoryID.PipelineWalls);
                _properties.CreateProperty("CorrosionAllowance", QValueType.Real,
                    QUnitCategoryID.PipelineWalls);
                _properties.CreateProperty("Length", QValueType.Real,
                    QUnitCategoryID.LengthMedium);
                _properties.CreateProperty("HCLiquidFlow", QValueType.Real,
                    QUnitCategoryID.LiquidVolumeFlow);
                _properties.CreateProperty("WaterFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow);
                _properties.CreateProperty("GasFlow", QValueType.Real,
                    QUnitCategoryID.GasStandardFlow);
                _properties.CreateProperty("PipelineTemperature", QValueType.Real,
                    QUnitCategoryID.Temperature);
                _properties.CreateProperty("PressureIn", QValueType.Real, QUnitCategoryID.Pressure);
                _properties.CreateProperty("PressureOut", QValueType.Real, QUnitCategoryID.Pressure);
                _properties.CreateProperty("PipelinePressureLocked", QValueType.Integer,
                    QUnitCategoryID.Dimensionless);
                _properties.CreateProperty("API", QValueType.Real, QUnitCategoryID.DensityLiquid);
                _properties.CreateProperty("FlowType", QValueType.Integer, QUnitCategoryID.Dimensionless);
                _properties.CreateProperty("StandardOD", QValueType.Real, QUnitCategoryID.PipelineDiameter);
                _properties.CreateProperty("PLIDinMetres", QValueType.Real,
                    QUnitCategoryID.LengthMedium);
                _properties.CreateProperty("SuperficialGasVelocity", QValueType.Real,
                    QUnitCategoryID.SpeedFluid);
                _properties.CreateProperty("SuperficialLiquidVelocity", QValueType.Real,
                    QUnitCategoryID.SpeedFluid);
                _properties.CreateProperty("GasDensity", QValueType.Real, QUnitCategoryID.DensityGas);
                _properties.CreateProperty("LiquidDensity", QValueType.Real,
                    QUnitCategoryID.DensityLiquid);
                _properties.CreateProperty("GasViscosity", QValueType.Real,
                    QUnitCategoryID.ViscosityLiquid);
                _properties.CreateProperty("LiquidViscosity", QValueType.Real,
                    QUnitCategoryID.ViscosityLiquid);
                _properties.CreateProperty("StartPressure", QValueType.Real, QUnitCategoryID.Pressure);
                _properties.CreateProperty("InletElevationm", QValueType.Real,
                    QUnitCategoryID.LengthMedium);
                _properties.CreateProperty("OutletElevationm", QValueType.Real,
                    QUnitCategoryID.LengthMedium);
                _properties.CreateProperty("BBInputPipelength", QValueType.Real,
                    QUnitCategoryID.LengthMedium);
                _properties.CreateProperty("InclinationAngle", QValueType.Real,
                    QUnitCategoryID.Dimensionless);
                _properties.CreateProperty("CalculateInlet", QValueType.Boolean,
                    QUnitCategoryID.Dimensionless);
            }

            private void SetDefaults(double nominalDiameterIn, double waterDepthM, bool isFluidLineBuckleArrested, bool isItpIzoflexInsulation)
            {
                // The candidate size is parsed in inches and locked, marking it as a fixed input
                // for the sizing run.
                _properties["Diameter"].ForceParse(nominalDiameterIn, QUnitID.Length_Inches);
                _properties["Diameter"].IsLocked = true;
                // For ITP Izoflex the buckle arrestor flag is not forced, so the sizing uses its
                // own default.
                if (!isItpIzoflexInsulation)
                {
                    _properties["BuckleArrestors"].ForceParse(isFluidLineBuckleArrested);
                    _properties["BuckleArrestors"].IsLocked = true;
                }
                // Water depth arrives in metres and is parsed without a lock.
                _properties["WaterDepth"].Parse(waterDepthM, QUnitID.Length_Metres);
                // Option index 0 is carbon steel. This must match the Material returned by
                // CalculateCarrierPipeAndPackingDimensions.
                _properties["Material"].Parse(0); // CS Default
            }

            internal double WallThicknessIn
            {
                // Read after the constructor's sizing run. The value is returned in inches,
                // whatever unit the property holds it in.
                get { return _properties["WallThickness"].ToDouble(QUnitID.Length_Inches); }
            }

            internal double CladdingThicknessIn
            {
                get { return _properties["CladdingThickness"].ToDouble(QUnitID.Length_Inches); }
            }
        }

        private static double CalculateCarrierPipeMinimumInternalDiameterIn(double fluidLineOuterDiameterIn, double minimumAnnularGapIn)
        {
            // Example: a fluid line of 10 in OD with a 1 in gap needs an internal diameter of at
            // least 12 in.
            return fluidLineOuterDiameterIn + (2 * minimumAnnularGapIn);
        }

        private static bool IsRequiredCarrierPipeInnerDiameterTooLarge(double carrierPipeMinimumInternalDiameterIn, 
            double carrierPipeNominalDiameterIn, double nextAvailablePipelineDiameterIn)
        {
            // The diameter is flagged too large when the need exceeds the next size, or when no
            // larger size exists because the lookup returned the current nominal.
            if (carrierPipeMinimumInternalDiameterIn > nextAvailablePipelineDiameterIn || Maths.Equal(carrierPipeNominalDiameterIn, nextAvailablePipelineDiameterIn))
                return true;
            // Example: with a need of 12.5, a current nominal of 12 and a next size of 14, neither
            // test holds, so a larger size is still on offer.
            return false;
        }

        private static bool IsSuitableCarrierPipeStillObtainable(double carrierPipeInternalDiameterIn,
            double carrierPipeMinimumInternalDiameterIn, double carrierPipeNominalDiameterIn,
            double nextAvailablePipelineDiameterIn)
        {
            // Decides whether the sizing loop goes round again. It stops when no larger size can
            // help, or when the current bore already meets the need. Example: a bore of 11.75
            // against a need of 12, with a next size of 14 available, loops again.
            if (IsRequiredCarrierPipeInnerDiameterTooLarge(carrierPipeMinimumInternalDiameterIn,
                carrierPipeNominalDiameterIn, nextAvailablePipelineDiameterIn))
                return false;
            // The loop keeps going while the bore is still smaller than required.
            return carrierPipeInternalDiameterIn < carrierPipeMinimumInternalDiameterIn;
        }
        /// <summary>
        /// Aerogel grades only. It is used to pick the aerogel conductivity ahead of the general
        /// pipe-in-pipe one.
        /// </summary>
        private static bool IsAerogelInsulation(InsulationSpecificType insulationSpecificType)
        {
            if (insulationSpecificType == InsulationSpecificType.PipAerogelA ||
                insulationSpecificType == InsulationSpecificType.PipAerogelB ||
                insulationSpecificType == InsulationSpecificType.PipAerogelC ||
                insulationSpecificType == InsulationSpecificType.PipAerogelD)
                return true;
            return false;
        }

        /// <summary>
        /// These are the nominal U-values per specific type. The wet foam D grade and each
        /// pipe-in-pipe A grade share 2.0. CalculateInsulationThicknessIn and the display strings
        /// depend on these values.
        /// </summary>
        public static double InsulationHeatTransferCoefficientWPerM2K(InsulationSpecificType insulationSpecificType)
        {
            switch (insulationSpecificType)
            {
                case InsulationSpecificType.WetPolyurethaneA:
                    return 8.0;
                case InsulationSpecificType.WetPolyurethaneB:
                    return 6.0;
                case InsulationSpecificType.WetPolyurethaneC:
                    return 4.0;
                // WetPolyurethaneD reports 2.0, while the wet foam UI list offers 1.999.
                // CalculateInsulationHeatTransferCoefficientType buckets both as 2.
                case InsulationSpecificType.WetPolyurethaneD:
                case InsulationSpecificType.PipPolyurethaneA:
                case InsulationSpecificType.PipAerogelA:
                case InsulationSpecificType.PipItpIzoflexA:
                    return 2.0;
                case InsulationSpecificType.PipPolyurethaneB:
                case InsulationSpecificType.PipAerogelB:
                case InsulationSpecificType.PipItpIzoflexB:
                    return 1.5;
                case InsulationSpecificType.PipPolyurethaneC:
                case InsulationSpecificType.PipAerogelC:
                case InsulationSpecificType.PipItpIzoflexC:
                    return 1.0;
                case InsulationSpecificType.PipPolyurethaneD:
                case InsulationSpecificType.PipAerogelD:
                case InsulationSpecificType.PipItpIzoflexD:
                    return 0.5;
                // None has no U-value and throws here, so callers must rule it out first, as the
                // display and cost sheet switches do.
                default:
                    throw new ArgumentOutOfRangeException("insulationSpecificType", insulationSpecificType,
                        "Unhandled insulation specific type in " +
                        "InsulationHandler.InsulationHeatTransferCoefficientWPerM2K");
            }
        }

        /// <summary>
        /// Holds the result that CreateCarrierPipeAndPackingDimensionsClass fills once, and is read
        /// by costing and the cost sheet strings. All lengths are in inches.
        /// </summary>
        public class CarrierPipeAndPackingDimensions
        {
            /// <summary>
            /// Copied from the number of fluid lines and shown in the carrier cost sheet label.
            /// </summary>
            public int NumberOfCarrierPipes;
            /// <summary>
            /// The carrier's nominal bore from the table. It is the key for the steel price lookup
            /// and the diameter shown on the cost sheet.
            /// </summary>
            public double NominalDiameterIn;
            public double OuterDiameterIn;
            /// <summary>
            /// The table outer diameter less twice the wall and cladding, which the sizing loop
            /// compares with the required bore.
            /// </summary>
            public double InnerDiameterIn;
            public double WallThicknessIn;
            public double CladThicknessIn;
            /// <summary>
            /// Insulation thickness, or the fixed ITP gap, on each side of the fluid line. It sets
            /// the required bore as fluid line OD plus twice this value.
            /// </summary>
            public double MinimumAnnularGapIn;
            public bool IsBuckleArrested;
            /// <summary>
            /// Set when the required bore exceeds the largest size reachable in the carrier table.
            /// The other dimensions then describe the largest size that was tried.
            /// </summary>
            public bool IsRequiredDiameterTooLarge;
            /// <summary>
            /// Always CarbonSteelX60 when built by CalculateCarrierPipeAndPackingDimensions, and
            /// passed to Weight.Calculate for the carrier steel cost.
            /// </summary>
            public Material Material;
        }
       
        /// <summary>
        /// Izoflex carriers leave buckle stress out of the internal strength check. All other types
        /// include it.
        /// </summary>
        public static IncludeBuckleStress CalculateIncludeBuckleStress(InsulationSpecificType insulationSpecificType)
        {
            if (IsIzoflexInsulation(insulationSpecificType))
                return IncludeBuckleStress.NoForInternalStrength;
            return IncludeBuckleStress.Yes;
        }

        /// <summary>
        /// Assembles the result. Only IsRequiredDiameterTooLarge is computed here; every other
        /// field is copied from the arguments.
        /// </summary>
        private static CarrierPipeAndPackingDimensions CreateCarrierPipeAndPackingDimensionsClass(double carrierPipeNominalDiameterIn,
            double carrierPipeOuterDiameterIn,
            double carrierPipeInnerDiameterIn, double carrierPipeWallThicknessIn, double carrierPipeCladThicknessIn,
            int carrierPipeNumberOfLines, double minimumAnnularGapIn, bool isFluidLineBuckleArrested,
            Material carrierPipeMaterial,
            double carrierPipeMinimumInternalDiameterIn, double nextAvailablePipelineDiameterIn)
        {
            return new CarrierPipeAndPackingDimensions
            {
                NominalDiameterIn = carrierPipeNominalDiameterIn,
                OuterDiameterIn = carrierPipeOuterDiameterIn,
                InnerDiameterIn = carrierPipeInnerDiameterIn,
                WallThicknessIn = carrierPipeWallThicknessIn,
                CladThicknessIn = carrierPipeCladThicknessIn,
                NumberOfCarrierPipes = carrierPipeNumberOfLines,
                MinimumAnnularGapIn = minimumAnnularGapIn,
                IsBuckleArrested = isFluidLineBuckleArrested,
                Material = carrierPipeMaterial,
                IsRequiredDiameterTooLarge =
                    IsRequiredCarrierPipeInnerDiameterTooLarge(carrierPipeMinimumInternalDiameterIn,
                        carrierPipeNominalDiameterIn,
                        nextAvailablePipelineDiameterIn)
            };
        }
        /// <summary>
        /// This is exhaustive over the known types. An unknown value throws rather than defaulting
        /// to false.
        /// </summary>
        public static bool IsPipeInPipeInsulation(InsulationSpecificType insulationSpecificType)
        {
            bool isPipeInPipeInsulation;
            switch (insulationSpecificType)
            {
                case InsulationSpecificType.PipPolyurethaneA:
                case InsulationSpecificType.PipPolyurethaneB:
                case InsulationSpecificType.PipPolyurethaneC:
                case InsulationSpecificType.PipPolyurethaneD:
                case InsulationSpecificType.PipAerogelA:
                case InsulationSpecificType.PipAerogelB:
                case InsulationSpecificType.PipAerogelC:
                case InsulationSpecificType.PipAerogelD:
                case InsulationSpecificType.PipItpIzoflexA:
                case InsulationSpecificType.PipItpIzoflexB:
                case InsulationSpecificType.PipItpIzoflexC:
                case InsulationSpecificType.PipItpIzoflexD:
                    isPipeInPipeInsulation = true;
                    break;
                case InsulationSpecificType.None:
                case InsulationSpecificType.WetPolyurethaneA:
                case InsulationSpecificType.WetPolyurethaneB:
                case InsulationSpecificType.WetPolyurethaneC:
                case InsulationSpecificType.WetPolyurethaneD:
                    isPipeInPipeInsulation = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(insulationSpecificType.ToString(),
                        "Unhandled insulation specific type in InsulationHandler.IsPipeInPipeInsulation()");
            }

            return isPipeInPipeInsulation;
        }

        /// <summary>
        /// Used to choose the fixed annular gap, the ITP lay factor set, the buckle stress option
        /// and the sizing options.
        /// </summary>
        public  static bool IsIzoflexInsulation(InsulationSpecificType insulationSpecificType)
        {
            if (insulationSpecificType == InsulationSpecificType.PipItpIzoflexA ||
                insulationSpecificType == InsulationSpecificType.PipItpIzoflexB ||
                insulationSpecificType == InsulationSpecificType.PipItpIzoflexC ||
                insulationSpecificType == InsulationSpecificType.PipItpIzoflexD)
                return true;

            return false;
        }

        /// <summary>
        /// A packing line is wanted exactly when the type is pipe-in-pipe. Unknown types throw
        /// through IsPipeInPipeInsulation.
        /// </summary>
        public static bool IsInsulationPackingLineItemRequired(InsulationSpecificType insulationSpecificType)
        {
            if (IsPipeInPipeInsulation(insulationSpecificType))
                return true;
            return false;
        }
    }
}
