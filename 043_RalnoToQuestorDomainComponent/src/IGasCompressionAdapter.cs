using System;
using System.CodeDom;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Onshore;
using System.Text;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by LngVapourHandlingAirBlowerAdapter, LngVapourHandlingGasCompressionAdapter, PipelineOnshoreBoosterGasCompressionAdapter, ProductionFacilityGasCompressionAdapter, TopsideGasCompressionAdapter, VapourisationGasCompressionAdapter.
    /// </summary>
    public interface IGasCompressionAdapter : ICompAdapter
    {
        bool PreferElectricDriver { get; }
        QValue Stg2Q { get; }
        QValue Stg3Q { get; }
        QValue Gas_export_capacity { get; }
        QValue Gas_export_method { get; }
        QValue Gas_lift_capacity { get; }
        QValue compression { get; }
        QValue AmbiantTemperature { get; }
        QValue Elevation { get; }
        QValue Gas_inj_capacity { get; }
    }
}
