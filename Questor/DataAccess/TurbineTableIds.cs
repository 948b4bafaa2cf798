namespace RalnoTo.Questor.DataAccess
{
    // Column ids of the turbine tables that TurbineData reads: generator and mechanical
    // drives, each in its offshore (Name_Turbine...) and onshore fault-tolerant (Turbine...FaultTolerant)
    // table. Written from the callers, with running numbers above the DataItem range like TableIds.cs.
    public enum TurbineGeneratorDrive
    {
        ID = 102400,
        Name = 102401,
        Power = 102402,
        GeneratorSetArea = 102424,
        GeneratorSetCost = 102425,
        GeneratorSetWeight = 102426,
    }
    public enum FaultTolerantTurbine
    {
        ID = 102403,
        Name = 102404,
        Power = 102405,
        GeneratorSetArea = 102427,
        GeneratorSetCost = 102428,
        GeneratorSetWeight = 102429,
    }
    public enum TurbineMechanicalDrive
    {
        ID = 102406,
        Name = 102407,
        Power = 102408,
        TurbineArea = 102409,
        TurbineCost = 102410,
        TurbineWeight = 102411,
        CompressorSetArea = 102412,
        CompressorSetCost = 102413,
        CompressorSetWeight = 102414,
    }
    public enum FaultTolerantTurbineMechanicalDrive
    {
        ID = 102415,
        Name = 102416,
        Power = 102417,
        TurbineArea = 102418,
        TurbineCost = 102419,
        TurbineWeight = 102420,
        CompressorSetArea = 102421,
        CompressorSetCost = 102422,
        CompressorSetWeight = 102423,
    }
}
