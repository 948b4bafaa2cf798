namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Technical database ids the offshore drilling component reads by number.
    /// </summary>
    internal static class Constants_Drilling
    {
        /// <summary>
        /// Deepest water a jack-up rig works in. The DataItem list of this tree holds no id for it,
        /// so the number is not known here: the lookup reports the item as missing until the
        /// database id is filled in.
        /// </summary>
        internal const int ConstIDDepthRigLimit = -1;
    }
}
