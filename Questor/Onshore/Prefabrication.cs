using RalnoTo.Questor.DataAccess;

using RalnoTo.Questor.Core;


namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// Performs calculations for prefabrication percentages based on the values provided in the Prefabrication sheet.
    /// </summary>
    public static class Prefabrication
    {
        /// <summary>
        /// Calculates the prefabrication percentages relating to the prefab type selected.
        /// </summary>
        /// <param name="Component">The component whose prefabrication values are set.</param>
        /// <returns>A list of all QValues in the prefabrication calculations (not necessarily updated).</returns>
        public static QValueList Calculate(IPrefabricatedComponent Component)
        {
            JetDBReader db = JetDBReader.TechnicalOnshore;

            // Determine prefab type QValue.
            if (Component.Terrain == TerrainType.ArcticTundra)
            {
                // Arctic tundra always uses module prefabrication. Every other terrain uses spools
                // and steelwork, so the prefab type is set here and any earlier value is
                // overwritten.
                Component.PrefabType.Parse((int)PrefabricationType.Module);
            }
            else
            {
                Component.PrefabType.Parse((int)PrefabricationType.Other);
            }

            // The type set above is read back, so only the Module and Other cases can be reached
            // from this method. The default branch clears every value.
            switch ((PrefabricationType)Component.PrefabType.ToInt())
            {
                case PrefabricationType.Module:
                    // The database value is cast to int, which truncates any fraction, for example
                    // 72.6 becomes 72.
                    Component.ModulePct.Parse((int)db.GetItem(DataItem.PmMduPrXBak)); // Percentage of parts in module
                    // In a module build the spool and steelwork flags are cleared, so the blocks
                    // below also clear their percentages.
                    Component.PipingSpoolsPresent.ResetToNull();
                    Component.SteelworkPresent.ResetToNull();
                    break;
                case PrefabricationType.Other:
                    Component.PipingSpoolsPresent.Parse(true);
                    Component.SteelworkPresent.Parse(true);
                    Component.ModulePct.ResetToNull();
                    break;
                default: // Handles error as well.
                    Component.ModulePct.ResetToNull();
                    Component.PipingSpoolsPresent.ResetToNull();
                    Component.SteelworkPresent.ResetToNull();
                    break;
            }

            // A percentage is set only when its flag is true. A null or false flag clears it, so
            // no stale percentage is left from an earlier type.
            if (Component.PipingSpoolsPresent.IsNull) Component.PipingSpoolsPct.ResetToNull();
            else if (Component.PipingSpoolsPresent.ToBoolean())
            {
                Component.PipingSpoolsPct.Parse((int)db.GetItem(DataItem.PmPipSpoolPr)); // Piping Spools
            }
            else Component.PipingSpoolsPct.ResetToNull();

            if (Component.SteelworkPresent.IsNull) Component.SteelworkPct.ResetToNull();
            else if (Component.SteelworkPresent.ToBoolean())
            {
                Component.SteelworkPct.Parse((int)db.GetItem(DataItem.PmStlWrkPr)); // Steelwork
            }
            else Component.SteelworkPct.ResetToNull();

            // All six values are returned whether or not they changed, in this fixed order.
            return new QValueList(new QValue[6] { Component.PrefabType, Component.PipingSpoolsPresent, Component.SteelworkPresent, Component.PipingSpoolsPct, Component.SteelworkPct, Component.ModulePct });
        }
    }
}
