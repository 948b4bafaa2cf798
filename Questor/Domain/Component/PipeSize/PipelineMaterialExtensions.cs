/*
 * Maps each pipeline Material value to per-material data through switches that cover every
 * material they accept. Choose takes one argument per material in a fixed positional order and
 * returns the one that matches the receiver. The boolean predicates at the end are plain Choose
 * calls with a fixed true or false in each position. ChooseOffshore and ChooseOnshore accept only
 * a subset of materials and throw for the rest, and those subsets are exactly what
 * IsAvailableOffshore and IsAvailableOnshore report as true. Alias supplies display text, which
 * the static option table reuses so that EnumOption labels stay in step with Alias.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace RalnoTo.Questor.Domain.Component.PipeSize {
    public static class PipelineMaterialExtensions {

        /// <summary>
        /// DebuggerStepThrough makes the debugger step over this method. Arguments are matched by
        /// position, not by name, so passing values in the wrong order silently returns the wrong
        /// one; the parameter order must stay the same as the order of the switch cases. Any value
        /// outside the twelve cases, such as an integer cast to Material, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [DebuggerStepThrough]
        public static T Choose<T>(
            this Material material,
            T carbonSteelX52,
            T carbonSteelX60,
            T carbonSteelX65,
            T carbonSteelX70,
            T carbonSteelX80,
            T clad316Stainless,
            T clad825Alloy,
            T duplex,
            T CRA,
            T flexible,
            T GRP,
            T HDPE)
        {
            switch (material) {
                case Material.CarbonSteelX52:
                    return carbonSteelX52;
                case Material.CarbonSteelX60:
                    return carbonSteelX60;
                case Material.CarbonSteelX65:
                    return carbonSteelX65;
                case Material.CarbonSteelX70:
                    return carbonSteelX70;
                case Material.CarbonSteelX80:
                    return carbonSteelX80;
                case Material.Clad316Stainless:
                    return clad316Stainless;
                case Material.Clad825Alloy:
                    return clad825Alloy;
                case Material.Duplex:
                    return duplex;
                case Material.CRA:
                    return CRA;
                case Material.Flexible:
                    return flexible;
                case Material.Grp:
                    return GRP;
                case Material.HDPE:
                    return HDPE;
                default:
                    throw new ArgumentOutOfRangeException("material", material, "Invalid pipeline material");
            }
        }

        /// <summary>
        /// Has no slot for CarbonSteelX52, Grp or HDPE, so those valid Material values throw here.
        /// IsAvailableOffshore returns true for exactly the nine materials handled by this switch,
        /// so a call to it can guard a call to this method.
        /// </summary>
        [DebuggerStepThrough]
        public static T ChooseOffshore<T>(
            this Material material,
            T carbonSteelX60,
            T carbonSteelX65,
            T carbonSteelX70,
            T carbonSteelX80,
            T clad316Stainless,
            T clad825Alloy,
            T duplex,
            T CRA,
            T flexible)
        {
            switch (material) {
                case Material.CarbonSteelX60:
                    return carbonSteelX60;
                case Material.CarbonSteelX65:
                    return carbonSteelX65;
                case Material.CarbonSteelX70:
                    return carbonSteelX70;
                case Material.CarbonSteelX80:
                    return carbonSteelX80;
                case Material.Clad316Stainless:
                    return clad316Stainless;
                case Material.Clad825Alloy:
                    return clad825Alloy;
                case Material.Duplex:
                    return duplex;
                case Material.CRA:
                    return CRA;
                case Material.Flexible:
                    return flexible;
                default:
                    throw new ArgumentOutOfRangeException("material", material, "Invalid offshore pipeline material");
            }
        }

        /// <summary>
        /// Has no slot for Clad825Alloy or Flexible, so those two throw here. IsAvailableOnshore
        /// returns true for exactly the ten materials this switch handles.
        /// </summary>
        [DebuggerStepThrough]
        public static T ChooseOnshore<T>(
            this Material material,
            T carbonSteelX52,
            T carbonSteelX60,
            T carbonSteelX65,
            T carbonSteelX70,
            T carbonSteelX80,
            T clad316Stainless,
            T duplex,
            T CRA,
            T GRP,
            T HDPE)
        {
            switch (material) {
                case Material.CarbonSteelX52:
                    return carbonSteelX52;
                case Material.CarbonSteelX60:
                    return carbonSteelX60;
                case Material.CarbonSteelX65:
                    return carbonSteelX65;
                case Material.CarbonSteelX70:
                    return carbonSteelX70;
                case Material.CarbonSteelX80:
                    return carbonSteelX80;
                case Material.Clad316Stainless:
                    return clad316Stainless;
                case Material.Duplex:
                    return duplex;
                case Material.CRA:
                    return CRA;
                case Material.Grp:
                    return GRP;
                case Material.HDPE:
                    return HDPE;
                default:
                    throw new ArgumentOutOfRangeException("material", material, "Invalid onshore pipeline material");
            }
        }

        /// <summary>
        /// The static option table below calls this while the class initializes. If a material
        /// added to that table has no case here, the exception thrown during initialization makes
        /// the whole class unusable.
        /// </summary>
        [DebuggerStepThrough]
        public static string Alias(this Material material)
        {
            switch (material) {
                case Material.CarbonSteelX52:
                    return "Carbon steel X52";
                case Material.CarbonSteelX60:
                    return "Carbon steel X60";
                case Material.CarbonSteelX65:
                    return "Carbon steel X65";
                case Material.CarbonSteelX70:
                    return "Carbon steel X70";
                case Material.CarbonSteelX80:
                    return "Carbon steel X80";
                case Material.Clad316Stainless:
                    return "Clad 316 stainless";
                case Material.Clad825Alloy:
                    return "Clad 825 alloy";
                case Material.Duplex:
                    return "Duplex";
                case Material.CRA:
                    return "CRA";
                case Material.Flexible:
                    return "Flexible";
                case Material.Grp:
                    return "GRP";
                case Material.HDPE:
                    return "HDPE";
                default:
                    throw new ArgumentOutOfRangeException("material", material, "Invalid pipeline material");
            }
        }

        /// <summary>
        /// Built once when the class initializes, and each entry pairs an integer with the Alias
        /// text. The integers 0 through 11 each appear once but do not follow the order of the
        /// entries: CarbonSteelX52 gets 10 and CarbonSteelX60 gets 0. They therefore cannot be
        /// derived from position and must be kept as written.
        /// </summary>
        private static readonly Dictionary<Material, Core.QValueEnumOption> _enumOptionsMaterial = new Dictionary<Material, Core.QValueEnumOption>() {
            {Material.CarbonSteelX52, new Core.QValueEnumOption(10, Alias(Material.CarbonSteelX52))},
            {Material.CarbonSteelX60, new Core.QValueEnumOption(0, Alias(Material.CarbonSteelX60))},
            {Material.CarbonSteelX65, new Core.QValueEnumOption(7, Alias(Material.CarbonSteelX65))},
            {Material.CarbonSteelX70, new Core.QValueEnumOption(8, Alias(Material.CarbonSteelX70))},
            {Material.CarbonSteelX80, new Core.QValueEnumOption(9, Alias(Material.CarbonSteelX80))},
            {Material.Clad316Stainless, new Core.QValueEnumOption(4, Alias(Material.Clad316Stainless))},
            {Material.Clad825Alloy, new Core.QValueEnumOption(6, Alias(Material.Clad825Alloy))},
            {Material.Duplex, new Core.QValueEnumOption(1, Alias(Material.Duplex))},
            {Material.CRA, new Core.QValueEnumOption(2, Alias(Material.CRA))},
            {Material.Flexible, new Core.QValueEnumOption(3, Alias(Material.Flexible))},
            {Material.Grp, new Core.QValueEnumOption(5, Alias(Material.Grp))},
            {Material.HDPE, new Core.QValueEnumOption(11, Alias(Material.HDPE))}
        };

        public static Core.QValueEnumOption EnumOption(this Material material)
        {
            // For a material with no table entry, the Dictionary indexer throws
            // KeyNotFoundException, not the ArgumentOutOfRangeException that the switches throw.
            return _enumOptionsMaterial[material];
        }

        public static bool IsSteel(this Material material)
        {
            // The values are positional. They are true for the five carbon steels, both clads,
            // Duplex and CRA, and false for Flexible, GRP and HDPE.
            return material.Choose(
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                false,
                false,
                false);
        }
        public static bool IsCathodicProtectionRequired(this Material material)
        {
            // True only for the five carbon steels and the two clads. For example, Duplex falls on
            // the eighth argument and yields false.
            return material.Choose(
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                false,
                false,
                false,
                false,
                false);
        }
        public static bool IsAvailableOffshore(this Material material)
        {
            // False for CarbonSteelX52, GRP and HDPE and true for the other nine. This is the same
            // set that ChooseOffshore accepts and that PipelineMaterialList.Offshore returns.
            return material.Choose(
                false,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                false,
                false);
        }
        public static bool IsAvailableOnshore(this Material material)
        {
            // False only for Clad825Alloy (seventh argument) and Flexible (tenth). This matches
            // the cases of ChooseOnshore and the onshore material list.
            return material.Choose(
                true,
                true,
                true,
                true,
                true,
                true,
                false,
                true,
                true,
                false,
                true,
                true);
        }
        public static bool IsClad(this Material material)
        {
            // True only in the sixth and seventh positions, which are Clad316Stainless and
            // Clad825Alloy.
            return material.Choose(
                false,
                false,
                false,
                false,
                false,
                true,
                true,
                false,
                false,
                false,
                false,
                false);
        }
    }
}
