using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// Total Pump Power value validator, class used to clean up Cost onshore pump code.
    /// </summary>
    class TotalPumpPowerQValueValidator : IQValueValidator
    {
        public void Validate(QValueValidatorOptions e)
        {
            // Null values pass without status; only a negative power is flagged, and zero is
            // accepted.
            if (!e.QValueToValidate.IsNull)
            {
                if (e.QValueToValidate.ToDouble(QUnitID.Mechanical_power_Watts) < 0)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Cannot be negative.";
                }
            }            
            
        }
    }
}
