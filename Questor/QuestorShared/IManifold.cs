namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    /// A manifold of the manifolding engine; its weight goes into the manifolds total.
    /// </summary>
    public interface IManifold
    {
        double WeightTe { get; }
    }
}
