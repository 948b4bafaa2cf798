/*
 * Bridge link queries: length, operating weight, and, per topsides ID, gas flow, minimum arrival
 * pressure and gas lift source.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentBridgeLink
    {
        double BridgeLinkLength_m();
        double OperatingWeight_Te();

        bool HasGasFlowToSpecifiedTopsides(string topsidesID);        
        double MinimumGasFlowArrivalPressureToSpecifiedTopsidesBara(string topsidesID);

        bool HasGasLiftFlowFromSpecifiedTopsides(string topsidesId);
    }
}
