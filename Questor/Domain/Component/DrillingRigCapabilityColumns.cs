namespace RalnoTo.Questor.Domain.Component
{
    // Column ids of the technical database's drilling rig capability tables
    // (TechDb.DrillingRigCapabilities_JackUps / _SemisDrillships) that DrillStringLengthValidator reads.
    // Written from the caller, with running numbers above the DataItem range like the column ids in
    // the DataAccess. The validator passes "MaxWaterDepth | MaxWellDepth" as its column: each water
    // depth id is a bit subset of its well depth id, so that mask is the well depth column.

    /// <summary>Columns of TechDb.DrillingRigCapabilities_JackUps.</summary>
    public enum DrillingRigJackUps
    {
        MaxWaterDepth = 109200,
        MaxWellDepth = 109201
    }

    /// <summary>Columns of TechDb.DrillingRigCapabilities_SemisDrillships.</summary>
    public enum DrillingRigSemisDrillships
    {
        MaxWaterDepth = 109202,
        MaxWellDepth = 109203
    }
}
