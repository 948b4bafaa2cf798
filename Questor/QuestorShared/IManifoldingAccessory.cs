namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    /// A piece of manifolding equipment added beside the manifolds (well kill, HIPPS ...); the
    /// manifolding sums the weights of its accessories.
    /// </summary>
    public interface IManifoldingAccessory : IManifoldingEquipment
    {
    }
}
