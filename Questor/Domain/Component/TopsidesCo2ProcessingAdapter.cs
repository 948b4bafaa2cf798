/*
 * Supplies CO2 processing inputs from a topside. The product spec comes from the Co2ExportDisposal
 * property, and the gas molecular weight from GasMW. The main input stream values are read from
 * gas processing's stream 3 when an acid gas unit exists; otherwise they fall back to fixed
 * defaults (100 MMscfd, 80 °C, 2.5 bara, 100 %). The interface members are implemented explicitly,
 * so they are reachable only through ICo2ProcessingAdapter.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess.Exceptions;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    internal class TopsidesCo2ProcessingAdapter : ICo2ProcessingAdapter
    {
        public TopsidesCo2ProcessingAdapter(Topside topsides)
        {
            Topsides = topsides;
        }

        Co2ProcessingProductSpec ICo2ProcessingAdapter.ProductSpec
        {
            get
            {
                // Export maps to Dense and Injection to Supercritical; any other stored value also
                // falls back to Dense.
                switch ((SelectedCo2ExportMethod)TopsidesTE.Properties["Co2ExportDisposal"].ToInt())
                {
                    case SelectedCo2ExportMethod.Export: return Co2ProcessingProductSpec.Dense;
                    case SelectedCo2ExportMethod.Injection: return Co2ProcessingProductSpec.Supercritical;
                    default:
                        return Co2ProcessingProductSpec.Dense;
                }
            }
        }

        double ICo2ProcessingAdapter.MainInputGasFlowMMscfPerDay
        {
            get
            {
                return GetStream3Value("Flow", QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, 100.0);
            }
        }

        double ICo2ProcessingAdapter.MainInputTemperatureDegC
        {
            get
            {
                return GetStream3Value("Temperature", QUnitID.Temperature_Degrees_Centigrade, 80.0);
            }
        }

        double ICo2ProcessingAdapter.MainInputPressureBara
        {
            get
            {
                return GetStream3Value("Pressure", QUnitID.Pressure_Bars_absolute, 2.5);

            }
        }

        double ICo2ProcessingAdapter.MainInputCo2Percentage
        {
            get
            {
                return GetStream3Value("CO2", QUnitID.Gas_concentration_Percentage, 100.0);
            }
        }

        double ICo2ProcessingAdapter.FieldLevelGasMolecularWeight
        {
            get
            {
                return TopsidesTE.Properties["GasMW"].ToDouble(QUnitID.Dimensionless_Dimensionless);
            }
        }

        private Topside Topsides { get; }
        private IQTechnicalEngine TopsidesTE
        {
            get { return Topsides; }
        }

        /// <summary>
        /// Returns the default when the subcomponent is not a GasProcessing (the as cast yields
        /// null) or when it has no acid gas unit. The subcomponent is fetched again on every call,
        /// so each property reflects the current topside state.
        /// </summary>
        private double GetStream3Value(string propertyName, QUnitID unit, double defaultValue)
        {
            GasProcessing gasProcessing = Topsides.GetSubComponent(Topside.TopsidesSubComponent.GasProcessing) as GasProcessing;
            if (gasProcessing != null && gasProcessing.AcidGasUnit() != null)
            {
                QProperties properties = ((IQTechnicalEngine)gasProcessing.GetStream3).Properties;
                // The property name must exist on stream 3's properties and is converted into the
                // unit the caller requested.
                return properties[propertyName].ToDouble(unit);
            }
            return defaultValue;
        }
    }
}
