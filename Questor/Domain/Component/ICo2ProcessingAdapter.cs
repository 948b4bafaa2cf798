using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess.Exceptions;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by TopsidesCo2ProcessingAdapter.
    /// </summary>
    public interface ICo2ProcessingAdapter : ICompAdapter
    {
        Co2ProcessingProductSpec ProductSpec { get; }
        double MainInputGasFlowMMscfPerDay { get; }
        double MainInputTemperatureDegC { get; }
        double MainInputPressureBara { get; }
        double MainInputCo2Percentage { get; }
        double FieldLevelGasMolecularWeight { get; }
    }
}
