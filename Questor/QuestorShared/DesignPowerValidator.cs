/*
 * Checks a power value in megawatts against a driver type and offshore flag fixed at construction:
 * negative power is marked critical, and microturbine power above a location-dependent limit gets
 * a warning.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.QuestorShared
{
    // QValue validator used for power fields in process plant and process plant summary
    internal class DesignPowerValidator : IQValueValidator
    {
        private readonly bool _offshore;
        private readonly QValue _driverType;

        public DesignPowerValidator(QValue driverType, bool offshore)
        {
            _driverType = driverType;
            _offshore = offshore;
        }

        public void Validate(QValueValidatorOptions e)
        {
            // An empty value is not checked, so it gets neither status.
            if (e.QValueToValidate.IsNull)
                return;

            PowerDriverType type = (PowerDriverType)_driverType.ToInt();

            var power = e.QValueToValidate.ToDouble(QUnitID.Mechanical_power_Megawatts);
            // Returning here means a negative value never also gets the microturbine warning.
            if (power < 0)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Cannot be negative.";
                return;
            }

            if (type == PowerDriverType.Microturbine)
            {
                // Microcturbine nominal output 100-330 kW, thus 5 MW requirement may be unrealistic
                double maxMicroturbinePowerMw = _offshore ? 0.75 : 5.00;
                // For example, 1.0 MW warns offshore (limit 0.75) but not onshore (limit 5.00); a
                // value equal to the limit passes.
                if (power > maxMicroturbinePowerMw)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "High power requirement, microturbines may not be the optimal power generation option.";
                }
            }
        }
    }
}
