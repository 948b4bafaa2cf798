/*
 * Value type holding a liquid stream's flow in Mbbl/d, its density in kg/m3 and its pressure in
 * bara.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public struct QLiquidExportStream
    {
        public double Flow_m_bbl_per_day;
        public double Density_kg_per_m3;
        public double Pressure_bara;
    }
}
