namespace RalnoTo.Questor.DataAccess
{
    // Column ids of the onshore pipeline station skid area table (PipelineDataItems.SkidArea) that
    // PipelineOnshoreStationCivils reads: the nominal diameter key and the foundation area
    // of each skid. Written from the callers, with running numbers above the DataItem range like
    // TableIds.cs.
    public enum PipelineColumnNames
    {
        DiameterCol = 102600,
        ReducerCol = 102601,
        MeteringCol = 102602,
        PigLauncherCol = 102603,
        PigReceiverCol = 102604,
        SectionatingCol = 102605,
    }
}
