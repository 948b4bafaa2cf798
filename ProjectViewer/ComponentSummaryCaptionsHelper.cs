/*
 * Chooses which ordered list of report captions, each paired with the cost names summed under it,
 * fits a components summary. It reads the distinct component type strings from the summary's
 * values and parses each into a ComponentType. Each type is then sorted into one of four families
 * by checking it against four static type arrays. The number of families found, together with the
 * capex flag, picks one of nine static caption lists. Those lists are built once when the class is
 * first used, so no call order or setup is needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.ProjectViewer {

    /// <summary>
    /// Picks the list of summary captions and the cost names that add up to each caption, based on
    /// the component types in a summary.
    /// </summary>
    internal static class ComponentSummaryCaptionsHelper {

        #region Methods

        /// <summary>
        /// The isCapex flag picks a capital-cost list when true and a decommissioning list when
        /// false. For example, a summary holding only JACKET and TLP components matches the
        /// offshore family alone, so it gets the offshore list. A summary holding JACKET and
        /// LANDFALL matches offshore and onshore, so its family sum is 2 and it gets a combined
        /// list. Type strings are made distinct before parsing, so a type repeated across many
        /// components is parsed and checked only once.
        /// </summary>
        public static List<KeyValuePair<string, IList<string>>> GetCaptionsMappings(ComponentsSummary componentsSummary, bool isCapex) {
            // Each type string must be a ComponentType name, or Enum.Parse throws.
            IEnumerable<ComponentType> types = componentsSummary.Values.Select(c => c.Type).Distinct().Select(t => (ComponentType)Enum.Parse(typeof(ComponentType), t));
            // These are 0 or 1 flags, so their sum counts how many component families are present.
            int containsOffshore = 0;
            // The flags are only ever set to 1 and never cleared, so a family counts as present
            // once any of its types appears.
            int containsOnshore = 0;
            int containsLngRegas = 0;
            int containsLngLiq = 0;
            // The query assigned to types is lazy, so it first runs here, and an Enum.Parse
            // failure is thrown from inside this loop. Enum.Parse with no ignoreCase argument is
            // case-sensitive, so a string that differs from a ComponentType name only in letter
            // case also throws.
            foreach (ComponentType type in types) {
                // Each check stands on its own rather than as an else-if. A parsed type found in
                // none of the four arrays sets no flag and leaves the choice unchanged.
                if (_offshoreComponents.Contains(type)) {
                    // Assigning 1 rather than adding keeps the flag at 1 when several types of one
                    // family are present. For example, SEMISUB, SUBSEA and PIPELINE together still
                    // add only 1 to the sum.
                    containsOffshore = 1;
                }

                if (_onshoreComponents.Contains(type)) {
                    containsOnshore = 1;
                }

                if (_lngregasComponents.Contains(type)) {
                    containsLngRegas = 1;
                }

                if (_lngliqComponents.Contains(type)) {
                    containsLngLiq = 1;
                }
            }

            // Make sure some other operator combinations are not misinterpreted
            int containsSum = containsOffshore + containsOnshore + containsLngRegas + containsLngLiq;
            // A summary with two or more families uses the combined lists, whatever the mix.
            if (containsSum >= 2) {
                // With offshore and LNG regas present, for example, the sum is 1 + 1 = 2. A capex
                // request then gets the combined capital list and a decommissioning request gets
                // the combined decommissioning list.
                return isCapex ? _combinedCaptionsToCostnames : _combinedDecommCaptionsToCostnames;
            }

            // With only one family present, the checks run in this order: offshore, onshore, LNG
            // regas, then LNG liquefaction.
            if (containsOffshore == 1) {
                // Reached only when exactly one family is present, so this flag alone decides the
                // choice.
                return isCapex ? _offshoreCaptionsToCostnames : _offshoreDecommCaptionsToCostnames;
            }

            if (containsOnshore == 1) {
                // A summary whose only family is onshore, such as LANDFALL with ONSHOREPIPE, lands
                // here.
                return isCapex ? _onshoreCaptionsToCostnames : _onshoreDecommCaptionsToCostnames;
            }

            if (containsLngRegas == 1) {
                // Reached only when LNG regas is the single family present. Unlike the branch
                // after it, this branch has a separate decommissioning list.
                return isCapex ? _lngregasCaptionsToCostnames : _lngregasDecommCaptionsToCostnames;
            }

            // Also the fallback when no family matched. The same list is returned for capex and
            // decommissioning, because no LNG liquefaction decommissioning list exists.
            return _lngliqCaptionsToCostnames;
        }

        #endregion Methods

        #region Fields

        /// <summary>
        /// The component families, as the comparison view names the types (offshore, onshore, LNG
        /// regasification and LNG liquefaction).
        /// </summary>
        private static IList<ComponentType> _offshoreComponents = new[] {
            ComponentType.BARGE, ComponentType.BRIDGELINK, ComponentType.DRILLING, ComponentType.GBS, ComponentType.JACKET,
            ComponentType.OFFSHORELOADING, ComponentType.PIPELINE, ComponentType.POWERCABLEOFFSHORE, ComponentType.SEMISUB,
            ComponentType.SINK, ComponentType.SOURCE, ComponentType.SPARBUOY, ComponentType.SUBSEA, ComponentType.TANKER,
            ComponentType.CYLINDRICALHULL, ComponentType.TLP, ComponentType.TOPSIDES, ComponentType.USERDEFINED, ComponentType.WINDFARMOFFSHORE };

        /// <summary>
        /// Onshore family types. LANDFALL is listed here and not among the offshore types, so a
        /// summary holding LANDFALL together with offshore components counts as two families.
        /// </summary>
        private static IList<ComponentType> _onshoreComponents = new[] {
            ComponentType.ONSHOREDRILL, ComponentType.ONSHOREWELL, ComponentType.ONSHOREPRODFAC, ComponentType.ONSHORETERMFAC,
            ComponentType.ONSHOREINFRA, ComponentType.ONSHOREPIPE, ComponentType.ONSHOREUSER, ComponentType.ONSHORESOURCE,
            ComponentType.ONSHORESINK, ComponentType.LANDFALL };

        /// <summary>
        /// Each LNG family has a single member type, so one LNGREGASONSHORE component is enough to
        /// flag the LNG regas family.
        /// </summary>
        private static IList<ComponentType> _lngregasComponents = new[] { ComponentType.LNGREGASONSHORE };

        /// <summary>
        /// A summary whose only types are LNGLIQONSHORE reaches the final return, the same one used
        /// when no family matched.
        /// </summary>
        private static IList<ComponentType> _lngliqComponents = new[] { ComponentType.LNGLIQONSHORE };

        /// <summary>
        /// Each entry maps a caption to the cost names summed under it, and list order is caption
        /// order. The static lists are returned directly, so callers share and can change them.
        /// </summary>
        private static List<KeyValuePair<string, IList<string>>> _offshoreCaptionsToCostnames = new List<KeyValuePair<string, IList<string>>> {
            new KeyValuePair<string, IList<string>>("Conceptual Eng", new string[] { "Conceptual_Engineering_Study" }),
            new KeyValuePair<string, IList<string>>("Subsurface Capex", new string[] { "Cstsubcap" }),
            new KeyValuePair<string, IList<string>>("Mobile Drill Units", new string[] { "Cstdrilmob" }),
            new KeyValuePair<string, IList<string>>("Platforms", new string[] { "PlatSteel", "PlatTopsids_Deck", "PlatTopsids_Module","PlatTopsids_Module_Small","PlatTopsids_Other",  "Modules_Hydraulics_For_Pull","Modules_Hydraulics","Modules_Acoustics","Module_Young_Experience","Platform_Topsides_Lift" }),
            new KeyValuePair<string, IList<string>>("Flowlines/Risers", new string[] { "Subsea_Flowline", "SS-Rigid Flowline(s) - Welded", "SS-Rigid Flowline(s) - Female Ball Joined", "SS-Rigid Flowline(s) in Corrosion Sleeves", "SS-Rigid Flowline(s) in Corrosion Sleeves - Material Pipe", "SS-Flexible Flowline(s) & Jumper(s) - Steel", "SS-Flexible Flowline(s) & Jumper(s) - Polymeric", "SS-Rigid Subsea Jumpers - Steel", "SS-Flexible Riser", "SS-Rigid Riser", "SS-Jumper(s) over 15m", "SS-Buoyancy Modules (Factor)", "SS-Riser Gas Lift Line", "SS-Recoverables & Retrievables", "SS-Recoverables & Retrievables for Flowlines < 6” Piped Jumpers" }),
            new KeyValuePair<string, IList<string>>("Offshore Pipelines", new string[] { "Cstflo_Oil", "Cstflo_Gas" }),
            new KeyValuePair<string, IList<string>>("Surface Equipment", new string[] { "SS-Dredging", "SS-Valve Modules (complete)", "SS-Tie-in, base and module", "Structures", "SS-Installation - Sub-Sea Equipment Install Costs" }),
            new KeyValuePair<string, IList<string>>("Project Performance", new string[] { "Project_Performance" }),
            new KeyValuePair<string, IList<string>>("Non Destructive Analysis", new string[] { "Costs_of_Assurance", "Assurance_Measures_Percent_Cost" })
        };

        /// <summary>
        /// Here "Structures" is summed under "Onshore Facilities", while the offshore list sums it
        /// under "Surface Equipment". The caption a cost name lands in therefore depends on which
        /// family list was picked.
        /// </summary>
        private static List<KeyValuePair<string, IList<string>>> _onshoreCaptionsToCostnames = new List<KeyValuePair<string, IList<string>>> {
            new KeyValuePair<string, IList<string>>("Conceptual Eng", new string[] { "Conceptual_Engineering_Study" }),
            new KeyValuePair<string, IList<string>>("Subsurface Capex", new string[] { "Cstsubcap" }),
            new KeyValuePair<string, IList<string>>("Onshore Facilities", new string[] { "Structures", "OS_Predrilled_Piles" }),
            new KeyValuePair<string, IList<string>>("Project Performance", new string[] { "Project_Performance" }),
            new KeyValuePair<string, IList<string>>("Non Destructive Analysis", new string[] { "Costs_of_Assurance", "Assurance_Measures_Percent_Cost" })
        };

        /// <summary>
        /// Shares its first three captions and last two captions with the LNG liquefaction list. In
        /// the middle it uses "Big Components" and "Auxiliary Components" where that list has a
        /// single "Lng Liquification" caption.
        /// </summary>
        private static List<KeyValuePair<string, IList<string>>> _lngregasCaptionsToCostnames = new List<KeyValuePair<string, IList<string>>> {
            new KeyValuePair<string, IList<string>>("Conceptual Eng", new string[] { "Conceptual_Engineering_Study" }),
            new KeyValuePair<string, IList<string>>("Subsurface Capex", new string[] { "Cstsubcap" }),
            new KeyValuePair<string, IList<string>>("Offshore Pipelines", new string[] { "Cstflo_Oil", "Cstflo_Gas" }),
            new KeyValuePair<string, IList<string>>("Big Components", new string[] { "Lng_Regas_Terminal" }),
            new KeyValuePair<string, IList<string>>("Auxiliary Components", new string[] { "Aux_Cost_Other" }),
            new KeyValuePair<string, IList<string>>("Project Performance", new string[] { "Project_Performance" }),
            new KeyValuePair<string, IList<string>>("Non Destructive Analysis", new string[] { "Costs_of_Assurance", "Assurance_Measures_Percent_Cost" })
        };

        /// <summary>
        /// Every cost name here is a capital cost name, and this list is also what a
        /// decommissioning request gets when it reaches the final return.
        /// </summary>
        private static List<KeyValuePair<string, IList<string>>> _lngliqCaptionsToCostnames = new List<KeyValuePair<string, IList<string>>> {
            new KeyValuePair<string, IList<string>>("Conceptual Eng", new string[] { "Conceptual_Engineering_Study" }),
            new KeyValuePair<string, IList<string>>("Subsurface Capex", new string[] { "Cstsubcap" }),
            new KeyValuePair<string, IList<string>>("Offshore Pipelines", new string[] { "Cstflo_Oil", "Cstflo_Gas" }),
            new KeyValuePair<string, IList<string>>("Lng Liquification", new string[] { "Cost_Of_Equalization",  "Cost_Of_Storage", "Cost_Of_Liquification_Plant", "Steel_Cost_Specific" }),
            new KeyValuePair<string, IList<string>>("Project Performance", new string[] { "Project_Performance" }),
            new KeyValuePair<string, IList<string>>("Non Destructive Analysis", new string[] { "Costs_of_Assurance", "Assurance_Measures_Percent_Cost" })
        };

        /// <summary>
        /// Holds the union of the single-family capital captions, in its own caption order. It also
        /// adds a "Subsurface Opex" caption that no single-family list has. "Structures" appears
        /// only under "Onshore Facilities" and is absent from "Surface Equipment", so it is summed
        /// under one caption here.
        /// </summary>
        private static List<KeyValuePair<string, IList<string>>> _combinedCaptionsToCostnames = new List<KeyValuePair<string, IList<string>>> {
            new KeyValuePair<string, IList<string>>("Conceptual Eng", new string[] { "Conceptual_Engineering_Study" }),
            new KeyValuePair<string, IList<string>>("Subsurface Capex", new string[] { "Cstsubcap" }),
            new KeyValuePair<string, IList<string>>("Auxiliary Components", new string[] { "Aux_Cost_Other" }),
            new KeyValuePair<string, IList<string>>("Surface Equipment", new string[] { "SS-Dredging", "SS-Valve Modules (complete)", "SS-Tie-in, base and module", "SS-Installation - Sub-Sea Equipment Install Costs" }),
            new KeyValuePair<string, IList<string>>("Mobile Drill Units", new string[] { "Cstdrilmob" }),
            new KeyValuePair<string, IList<string>>("Project Performance", new string[] { "Project_Performance" }),
            new KeyValuePair<string, IList<string>>("Non Destructive Analysis", new string[] { "Costs_of_Assurance", "Assurance_Measures_Percent_Cost" }),
            new KeyValuePair<string, IList<string>>("Onshore Facilities", new string[] { "Structures", "OS_Predrilled_Piles" }),
            new KeyValuePair<string, IList<string>>("Subsurface Opex", new string[] { "Asstwoprd", "Cstingwat", "Subsea_Fix", "Additional_Tieback_Work" }),
            new KeyValuePair<string, IList<string>>("Offshore Pipelines", new string[] { "Cstflo_Oil", "Cstflo_Gas" }),
            new KeyValuePair<string, IList<string>>("Big Components", new string[] { "Lng_Regas_Terminal" }),
            new KeyValuePair<string, IList<string>>("Lng Liquification", new string[] { "Cost_Of_Equalization",  "Cost_Of_Storage", "Cost_Of_Liquification_Plant", "Steel_Cost_Specific" }),
            new KeyValuePair<string, IList<string>>("Platforms", new string[] { "PlatSteel", "PlatTopsids_Deck", "PlatTopsids_Module",  "PlatTopsids_Module_Small","PlatTopsids_Other", "Modules_Hydraulics_For_Pull","Modules_Hydraulics","Modules_Acoustics", "Module_Young_Experience","Platform_Topsides_Lift" }),
            new KeyValuePair<string, IList<string>>("Flowlines/Risers", new string[] { "Subsea_Flowline", "SS-Rigid Flowline(s) - Welded", "SS-Rigid Flowline(s) - Female Ball Joined", "SS-Rigid Flowline(s) in Corrosion Sleeves", "SS-Rigid Flowline(s) in Corrosion Sleeves - Material Pipe", "SS-Flexible Flowline(s) & Jumper(s) - Steel", "SS-Flexible Flowline(s) & Jumper(s) - Polymeric", "SS-Rigid Subsea Jumpers - Steel", "SS-Flexible Riser", "SS-Rigid Riser", "SS-Jumper(s) over 15m", "SS-Buoyancy Modules (Factor)", "SS-Riser Gas Lift Line", "SS-Recoverables & Retrievables", "SS-Recoverables & Retrievables for Flowlines < 6” Piped Jumpers" })
        };

        /// <summary>
        /// Cost names carry a "Decomm_" prefix. "Decomm_Structures" sits under "Surface Equipment"
        /// here, but in the combined decommissioning list it sits under "Onshore Facilities".
        /// </summary>
        private static List<KeyValuePair<string, IList<string>>> _offshoreDecommCaptionsToCostnames = new List<KeyValuePair<string, IList<string>>> {
            new KeyValuePair<string, IList<string>>("Drilling Decommissioning", new string[] { "Decomm_Cstsubdec" }),
            new KeyValuePair<string, IList<string>>("Platforms", new string[] { "Decomm_PlatSteel", "Decomm_PlatTopsids", "Decomm_Flowline_Protection" }),
            new KeyValuePair<string, IList<string>>("Flowlines/Risers", new string[] { "Decomm_Subsea_Flowline" }),
            new KeyValuePair<string, IList<string>>("Offshore Pipelines", new string[] { "Decomm_Cstflo" }),
            new KeyValuePair<string, IList<string>>("Surface Equipment", new string[] { "Decomm_SS-Dredging", "Decomm_SS-Valve Modules (complete)", "Decomm_SS-Tie-in, base and module", "Decomm_Structures", "Decomm_SS-Intervention", "Decomm_SS-Additional Decommissioning Costs" }),
            new KeyValuePair<string, IList<string>>("Circle Refunds", new string[] { "Decomm_Refund" }),
            new KeyValuePair<string, IList<string>>("Non Destructive Analysis", new string[] { "Decomm_Costs_of_Assurance" })
        };

        /// <summary>
        /// Onshore decommissioning sums four cost names under "Onshore Facilities", including
        /// restoration and predrilled piles. It has no platform, flowline or pipeline captions.
        /// </summary>
        private static List<KeyValuePair<string, IList<string>>> _onshoreDecommCaptionsToCostnames = new List<KeyValuePair<string, IList<string>>> {
            new KeyValuePair<string, IList<string>>("Drilling Decommissioning", new string[] { "Decomm_Cstsubdec" }),
            new KeyValuePair<string, IList<string>>("Onshore Facilities", new string[] { "Decomm_Structures", "Decomm_Onshore_Facilities", "Decomm_Onshore_Restoration", "Decomm_OS_Predrilled_Piles" }),
            new KeyValuePair<string, IList<string>>("Circle Refunds", new string[] { "Decomm_Refund" }),
            new KeyValuePair<string, IList<string>>("Non Destructive Analysis", new string[] { "Decomm_Costs_of_Assurance" })
        };

        /// <summary>
        /// Used only when LNG regas is the single family and isCapex is false. Its captions are
        /// also the first six captions of the combined decommissioning list, in the same order.
        /// </summary>
        private static List<KeyValuePair<string, IList<string>>> _lngregasDecommCaptionsToCostnames = new List<KeyValuePair<string, IList<string>>> {
            new KeyValuePair<string, IList<string>>("Drilling Decommissioning", new string[] { "Decomm_Cstsubdec" }),
            new KeyValuePair<string, IList<string>>("Offshore Pipelines", new string[] { "Decomm_Cstflo" }),
            new KeyValuePair<string, IList<string>>("Big Components", new string[] { "Decomm_Lng_Regas_Terminal" }),
            new KeyValuePair<string, IList<string>>("Auxiliary Components", new string[] { "Aux_Cost_Other" }),
            new KeyValuePair<string, IList<string>>("Circle Refunds", new string[] { "Decomm_Refund" }),
            new KeyValuePair<string, IList<string>>("Non Destructive Analysis", new string[] { "Decomm_Costs_of_Assurance" })
        };

        /// <summary>
        /// Each cost name appears under one caption only, so anything that sums by this list
        /// counts it once.
        /// </summary>
        private static List<KeyValuePair<string, IList<string>>> _combinedDecommCaptionsToCostnames = new List<KeyValuePair<string, IList<string>>> {
            new KeyValuePair<string, IList<string>>("Drilling Decommissioning", new string[] { "Decomm_Cstsubdec" }),
            new KeyValuePair<string, IList<string>>("Offshore Pipelines", new string[] { "Decomm_Cstflo" }),
            new KeyValuePair<string, IList<string>>("Big Components", new string[] { "Decomm_Lng_Regas_Terminal" }),
            new KeyValuePair<string, IList<string>>("Auxiliary Components", new string[] { "Aux_Cost_Other" }),
            new KeyValuePair<string, IList<string>>("Circle Refunds", new string[] { "Decomm_Refund" }),
            new KeyValuePair<string, IList<string>>("Non Destructive Analysis", new string[] { "Decomm_Costs_of_Assurance" }),
            new KeyValuePair<string, IList<string>>("Onshore Facilities", new string[] { "Decomm_Structures", "Decomm_Onshore_Facilities", "Decomm_Onshore_Restoration", "Decomm_OS_Predrilled_Piles" }),
            new KeyValuePair<string, IList<string>>("Platforms", new string[] { "Decomm_PlatSteel", "Decomm_PlatTopsids", "Decomm_Flowline_Protection" }),
            new KeyValuePair<string, IList<string>>("Flowlines/Risers", new string[] { "Decomm_Subsea_Flowline" }),
            new KeyValuePair<string, IList<string>>("Surface Equipment", new string[] { "Decomm_SS-Dredging", "Decomm_SS-Valve Modules (complete)", "Decomm_SS-Tie-in, base and module", "Decomm_SS-Intervention", "Decomm_SS-Additional Decommissioning Costs" })
        };

        #endregion Fields
    }
}
