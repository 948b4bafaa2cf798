/*
 * Three validators each flag a value with a warning when it exceeds a limit read from the
 * demethaniser adapter, and leave the options untouched when it does not. The heating value and
 * Wobbe checks run only when the adapter's sales gas specification type matches their own, and
 * both convert the value to Btu per standard cubic foot before comparing.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Lng
{
    internal class NitrogenContentQValueValidator : IQValueValidator
    {
        private readonly ILngProcessingDemethaniserAdapter _Adapter;

        public NitrogenContentQValueValidator(ILngProcessingDemethaniserAdapter Adapter)
        {
            _Adapter = Adapter;
        }

        public void Validate(QValueValidatorOptions e)
        {
            // The value is read in its default unit and passed through Maths.Round with 10 before
            // being compared. The comparison is strictly greater, so a value equal to
            // MaximumNitrogenContent raises no warning.
            if (Maths.Round(e.QValueToValidate.ToDouble(), 10) > _Adapter.MaximumNitrogenContent)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Maximum nitrogen content exceeded.";
            }
        }

    }

    internal class HigherHeatingValueQValueValidator : IQValueValidator
    {
        private readonly ILngProcessingDemethaniserAdapter _Adapter;

        public HigherHeatingValueQValueValidator(ILngProcessingDemethaniserAdapter Adapter)
        {
            _Adapter = Adapter;
        }

        public void Validate(QValueValidatorOptions e)
        {
            // Under any other specification type this check never warns. When it does run, the
            // value must be above SalesGasSpecHHV_BtuScf, not equal to it, to warn.
            if (_Adapter.SalesGasSpecificationType == SalesGasSpecification.HigherHeatingValue
            && e.QValueToValidate.ToDouble(QUnitID.Heating_value_standard_volume_gas_British_thermal_unit_per_standard_cubic_foot) > _Adapter.SalesGasSpecHHV_BtuScf)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Does not meet sales gas specification for higher heating value.";
            }
        }
    }


    internal class WobbeNumberQValueValidator : IQValueValidator
    {
        private readonly ILngProcessingDemethaniserAdapter _Adapter;

        public WobbeNumberQValueValidator(ILngProcessingDemethaniserAdapter Adapter)
        {
            _Adapter = Adapter;
        }

        public void Validate(QValueValidatorOptions e)
        {
            // This is converted to the same Btu/scf unit as the heating value check and compared
            // with SalesGasSpecWobbe_BtuScf. It is skipped unless the adapter's specification type
            // is WobbeNumber.
            if (_Adapter.SalesGasSpecificationType == SalesGasSpecification.WobbeNumber
            && e.QValueToValidate.ToDouble(QUnitID.Heating_value_standard_volume_gas_British_thermal_unit_per_standard_cubic_foot) > _Adapter.SalesGasSpecWobbeNumber_BtuScf)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Does not meet sales gas specification for Wobbe number.";
            }
        }
    }

}
