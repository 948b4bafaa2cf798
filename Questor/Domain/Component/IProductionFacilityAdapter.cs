using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Extensions;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultProductionFacilityAdapter, ProductionFacilityAdapter.
    /// </summary>
    public interface IProductionFacilityAdapter : ICompAdapter
    {
        double WaterInjectionPressure_bara { get; }
        double DesignWellheadPressure_psig { get; }
        double AmbientWaterTemperature_degC { get; }
        double MercuryConcentration_ug_nm3 { get; }
        double Onstream_day_yr { get; }
    }
}
