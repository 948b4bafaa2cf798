namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Technical database ids the offshore drilling component reads by number.
    /// </summary>
    internal static class Constants_Drilling
    {
        /// <summary>
        /// Deepest water a jack-up rig works in.
        /// </summary>
        internal const int ConstIDDepthRigLimit = (int)RalnoTo.Questor.DataAccess.DataItem.DrillingRigDepthLimit;
    }
}
