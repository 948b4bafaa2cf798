/*
 * Holds fixed material lists (all twelve materials, the nine offshore ones and the ten onshore
 * ones) and turns any sequence of materials into QValueEnumOption entries through EnumOption. The
 * offshore and onshore lists hold the same materials for which IsAvailableOffshore and
 * IsAvailableOnshore return true, so each list must change together with its predicate.
 */
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component.PipeSize {
    public static class PipelineMaterialList {
        private static readonly Material[] _all = {
            Material.CarbonSteelX52, Material.CarbonSteelX60, Material.CarbonSteelX65,
            Material.CarbonSteelX70, Material.CarbonSteelX80, Material.Clad316Stainless,
            Material.Clad825Alloy, Material.Duplex, Material.CRA,
            Material.Flexible, Material.Grp, Material.HDPE
        };

        private static readonly Material[] _offshore = {
            Material.CarbonSteelX60, Material.CarbonSteelX65, Material.CarbonSteelX70,
            Material.CarbonSteelX80, Material.Clad316Stainless, Material.Clad825Alloy,
            Material.Duplex, Material.CRA, Material.Flexible
        };

        private static readonly Material[] _onshore = {
            Material.CarbonSteelX52, Material.CarbonSteelX60, Material.CarbonSteelX65,
            Material.CarbonSteelX70, Material.CarbonSteelX80, Material.Clad316Stainless,
            Material.Duplex, Material.CRA, Material.Grp, Material.HDPE
        };

        /// <summary>
        /// Returns the cached array itself as a sequence, so every call gives back the same
        /// instance, in the order declared above.
        /// </summary>
        public static IEnumerable<Material> All()
        {
            return _all;
        }

        public static IEnumerable<Material> Offshore()
        {
            return _offshore;
        }

        public static IEnumerable<Material> Onshore()
        {
            return _onshore;
        }

        public static IEnumerable<Core.QValueEnumOption> EnumOptions(IEnumerable<Material> materials)
        {
            // The lookup is deferred, so EnumOption runs again on each enumeration. Output order
            // follows the input order, and a material without a table entry throws only when
            // enumeration reaches it.
            return materials.Select(m => m.EnumOption());
        }

        public static Core.QValueEnumOption[] EnumOptionArray(IEnumerable<Material> materials)
        {
            // Runs every lookup at once, so any KeyNotFoundException is thrown here rather than
            // later.
            return EnumOptions(materials).ToArray();
        }
    }
}
