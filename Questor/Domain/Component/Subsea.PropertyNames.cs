/*
 * Defines the string keys that name values on the Subsea component. They are grouped into nested
 * static classes: display position and label keys, a set of keys under MissingQValues, per-line
 * top-of-riser pressure keys and vessel-day array keys. Every key is a public const string, so its
 * value is compiled into any code that reads it, and a changed string takes effect there only
 * after that code is rebuilt. SubseaAnnotation stands apart as a small holder that pairs a text
 * with an integer position.
 */
using System;
using System.Linq;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;








using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>   Component subsea. </summary>
    public partial class Subsea : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IComponentGasLift, IComponentSubsea, IComponentMetricsSectionProvider, IScheduleComponent,
                              ILicensedComponent,
                              IVersionCompatibilityMissingQValue,
                              IQDecommDefaultCostEngine, IRecalculable,
                              ISubComponentCostSheetHost
    {
        /// <summary>   A static class to define the property names. </summary>

        public static partial class PropertyName
        {

            /// <summary>   A static class to define the UI positions. </summary>

            public static class UIPosition
            {
                // X position of graphic display
                public const String NodePositionX = "NodePositionX";

                // Y position of graphic display
                public const String NodePositionY = "NodePositionY";

                // Info Box offset width
                public const String InfoBoxOffsetWidth = "InfoBoxOffsetWidth";

                // Info Box offset height
                public const String InfoBoxOffsetHeight = "InfoBoxOffsetHeight";

                // Whether position has been stored
                public const String IsPositionStored = "IsPositionStored";

                // True the node label is being displayed
                public const String IsLabelVisible = "IsUiLabelVisible";

            }


            /// <summary>   A static class to define the Missing q values. </summary>

            public static class MissingQValues
            {
                // 9.2 QValue from original pre 9.2 version
                public const String Pre9_2_WaterIinjectionWells = "WaterIinjectionWells";
                // 9.4 QValues from original pre 9.4 version
                public const String Pre9_4_CathodicProtection = "CathodicProtection";
                /// <summary>
                /// Only the constant name carries the Pre9_4_ prefix, and the key itself is the
                /// bare string, so renaming a constant leaves stored keys alone but editing the
                /// string changes which value is named.
                /// </summary>
                public const String Pre9_4_Coating = "Coating";
                public const String Pre9_4_WeightCoat = "WeightCoat";
                public const String Pre9_4_FlowlineMaterial = "FlowlineMaterial";
                public const String Pre9_4_ThermalInsulation = "ThermalInsulation";

                /// <summary>
                /// These six keys name DSV, SSDV, SSCV, Laybarge, Trench and Surveying, the same
                /// six kinds keyed in VesselDayArrays below and in the same order; there each key
                /// adds an Array suffix, except that Surveying becomes SurveyArray.
                /// </summary>
                public const String Pre9_7_Dsv = "DSV";
                public const String Pre9_7_Ssdv = "SSDV";
                public const String Pre9_7_Sscv = "SSCV";
                public const String Pre9_7_Laybarge = "Laybarge";
                public const String Pre9_7_Trench = "Trench";
                public const String Pre9_7_Surveying = "Surveying";

                // 9.9 QValues from original pre 9.9 version
                public const String Pre9_9_Waterdepth = "Waterdepth";
                /// <summary>
                /// The Pre9_9 keys are single identifiers with no per-line variants, written
                /// exactly as shown, including the lower-case d in Waterdepth.
                /// </summary>
                public const String Pre9_9_TotalSpares = "TotalSpares";
                public const String Pre9_9_UseESPs = "UseESPs";
                public const String Pre9_9_ProductionFlow = "ProductionFlow";
                public const String Pre9_9_LockConfiguration = "LockConfiguration";

                // < 10.0 QValues from original pre 10.0 version
                public const String Pre_10_0_TestServiceLine = "TestServiceLine";
                /// <summary>
                /// Gaslift and GLR are separate keys from GasLiftRate, which is declared further
                /// down without a prefix.
                /// </summary>
                public const String Pre_10_0_Gaslift = "Gaslift";
                public const String Pre_10_0_GLR = "GLR";
                public const String Pre_10_0_ChemicalInjection = "ChemicalInjection";

                /// <summary>
                /// The Pre10_3 keys come in three groups of six, one per line kind in the order
                /// Production, WaterInjection, GasInjection, TestService, GasLift,
                /// ChemicalInjection; each string is the line name, then Flowline, then the
                /// property, e.g. Production + Flowline + CathodicProtection gives
                /// ProductionFlowlineCathodicProtection.
                /// </summary>
                public const String Pre10_3_ProductionCathodicProtection = "ProductionFlowlineCathodicProtection";
                public const String Pre10_3_WaterInjectionCathodicProtection = "WaterInjectionFlowlineCathodicProtection";
                public const String Pre10_3_GasInjectionCathodicProtection = "GasInjectionFlowlineCathodicProtection";
                public const String Pre10_3_TestServiceCathodicProtection = "TestServiceFlowlineCathodicProtection";
                public const String Pre10_3_GasLiftCathodicProtection = "GasLiftFlowlineCathodicProtection";
                public const String Pre10_3_ChemicalInjectionCathodicProtection = "ChemicalInjectionFlowlineCathodicProtection";

                /// <summary>
                /// Coating keys follow the same six-line pattern, e.g. GasLift + Flowline + Coating
                /// gives GasLiftFlowlineCoating.
                /// </summary>
                public const String Pre10_3_ProductionCoating = "ProductionFlowlineCoating";
                public const String Pre10_3_WaterInjectionCoating = "WaterInjectionFlowlineCoating";
                public const String Pre10_3_GasInjectionCoating = "GasInjectionFlowlineCoating";
                public const String Pre10_3_TestServiceCoating = "TestServiceFlowlineCoating";
                public const String Pre10_3_GasLiftCoating = "GasLiftFlowlineCoating";
                public const String Pre10_3_ChemicalInjectionCoating = "ChemicalInjectionFlowlineCoating";

                /// <summary>
                /// Weight coating keys end in WeightCoating, so they differ from the single
                /// WeightCoat key in the Pre9_4 group.
                /// </summary>
                public const String Pre10_3_ProductionWeightCoating = "ProductionFlowlineWeightCoating";
                public const String Pre10_3_WaterInjectionWeightCoating = "WaterInjectionFlowlineWeightCoating";
                public const String Pre10_3_GasInjectionWeightCoating = "GasInjectionFlowlineWeightCoating";
                public const String Pre10_3_TestServiceWeightCoating = "TestServiceFlowlineWeightCoating";
                public const String Pre10_3_GasLiftWeightCoating = "GasLiftFlowlineWeightCoating";
                public const String Pre10_3_ChemicalInjectionWeightCoating = "ChemicalInjectionFlowlineWeightCoating";

                /// <summary>
                /// FlowlineType is one key shared across lines, with no per-line variants.
                /// </summary>
                public const String Pre10_3_FlowlineType = "FlowlineType";

                /// <summary>
                /// The insulation keys cover the same six line kinds but list GasLift before
                /// TestService, so code that pairs these keys by position with the Pre10_3 groups
                /// would mismatch those two.
                /// </summary>
                public const String Pre11_1_FlowlineInsulationProduction = "ProductionFlowlineInsulation";
                public const String Pre11_1_FlowlineInsulationWaterInjection = "WaterInjectionFlowlineInsulation";
                public const String Pre11_1_FlowlineInsulationGasInjection = "GasInjectionFlowlineInsulation";
                public const String Pre11_1_FlowlineInsulationGasLift = "GasLiftFlowlineInsulation";
                public const String Pre11_1_FlowlineInsulationTestService = "TestServiceFlowlineInsulation";
                public const String Pre11_1_FlowlineInsulationChemicalInjection = "ChemicalInjectionFlowlineInsulation";

                // 11.3 New Riser Type option
                public const String Pre11_3_SubseaRiserType = "RiserType";

                /// <summary>
                /// Whether the label button has been clicked or not.
                /// </summary>
                public const String LabelButtonPushed = "IsLabelButtonPushed";

                /// <summary>
                /// General pipe material for the control tubes
                /// </summary>
                public const String GeneralTubeMaterial = "ControlTubeMaterial";

                /// <summary>
                ///     Qvalue ID for gas lift rate.
                /// </summary>
                public const String GasLiftRate = "GasLiftRate";
            }
            /// <summary>
            /// One key per line kind except ChemicalInjection, five in all; each string is the line
            /// name followed by TopOfRiserPressure, e.g. WaterInjectionTopOfRiserPressure.
            /// </summary>
            public static class TopOfRiserPressure
            {
                public const String Production = "ProductionTopOfRiserPressure";
                public const String WaterInjection = "WaterInjectionTopOfRiserPressure";
                public const String GasInjection = "GasInjectionTopOfRiserPressure";
                public const String GasLift = "GasLiftTopOfRiserPressure";
                public const String TestService = "TestServiceTopOfRiserPressure";
            }


            /// <summary>
            /// Six keys, one per vessel or work kind, each the kind's name followed by Array, with
            /// the abbreviations kept in upper case, e.g. DSV gives DSVArray.
            /// </summary>
            public static class VesselDayArrays
            {
                public const String DsvArray = "DSVArray";
                public const String SsdvArray = "SSDVArray";
                public const String SscvArray = "SSCVArray";
                public const String LaybargeArray = "LaybargeArray";
                public const String TrenchArray = "TrenchArray";
                public const String SurveyArray = "SurveyArray";
            }
        }
    }

    /// <summary>
    /// Holds one text annotation and its display position in public, writable fields; nothing here
    /// checks the text for null or the coordinates for range.
    /// </summary>
    public class SubseaAnnotation
    {
        public String Text;
        public int XPosition;
        public int YPosition;

        /// <summary>
        /// Copies the three arguments unchanged into the fields, so an annotation is complete as
        /// soon as it is built.
        /// </summary>
        public SubseaAnnotation(String text, int xPosition, int yPosition)
        {
            this.Text = text;
            this.XPosition = xPosition;
            this.YPosition = yPosition;
        }
    }
}
