using RalnoTo.Questor.Core;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using System;
using System.Text;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngCompositionAdapter, DefaultLngProcessingAdapter, DefaultLngProcessingDeethaniserAdapter, DefaultLngProcessingDemethaniserAdapter, DefaultLngProcessingStreamLiquidAdapter, DefaultLngPumpingAdapter, DefaultLngRegasOnshoreCivilsAdapter, DefaultLngRegasOnshoreControlAndCommunicationsAdapter, DefaultLngRegasOnshorePowerAdapter, DefaultLngStorageAdapter, LngProcessingInletStreamAdapter, LngProcessingNitrogenInjectionAdapter, LngRegasOnshoreUtilitiesAdapter, LngRegasOnshoreVapourHandlingAdapter, LngRegasOnshoreVapourisationAdapter.
    /// </summary>
    public interface ILngSubcomponentAdapter : ICompAdapter
    {

    }
}
