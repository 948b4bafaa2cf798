using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by MercuryRemoverVesselAdapter.
    /// </summary>
    public interface IMercuryRemoverVesselAdapter : ICompAdapter
    {
        double AdsorbentVolume_m3 { get; }
        double Flow_nm3_day { get; }
        double GasMW { get; }
        double Pressure_bara { get; }
        double RemovedHg_ug_nm3 { get; }
        double Temperature_degC { get; }
    }
}
