namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A subsea item or manifold at either end of a link; it decides its own HIPPS selection
    /// when the links around it change.
    /// </summary>
    internal interface IItemOrManifold
    {
        void CalculateIsHippsSelected();
    }
}
