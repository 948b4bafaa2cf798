namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The onshore drilling and completion rig classes, A to E.
    /// </summary>
    public enum DrillingOnshoreRigClass
    {
        ClassA,
        ClassB,
        ClassC,
        ClassD,
        ClassE
    }
}
