/*
 * Value type holding a gas stream's flow in MMscf/d, its molecular weight and its pressure in
 * bara.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public struct QGasExportStream
    {
        public double Flow_mm_scf_per_day;
        public double MolWeight;
        public double Pressure_bara;
    }
}
