/*
 * Checks a wellpad group count against the well total in the production profile, giving a warning
 * when it is below 1 or above that total.
 */
using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks the number of wellpad groups: at least one, and no more than the wells (producers and
    /// injectors) they hold.
    /// </summary>
    internal class WellpadGroupQValueValidator : IQValueValidator
    {
        private readonly ProductionProfile _profile;

        public WellpadGroupQValueValidator(ProductionProfile profile)
        {
            _profile = profile;
        }

        public void Validate(QValueValidatorOptions e)
        {
            int groups = e.QValueToValidate.ToInt();
            // The well total is read from the profile each time this runs. Example: 10 producers,
            // 2 gas injectors and 3 water injectors give 15, so 16 groups warns.
            int wells = _profile.Properties["NumberProducingWells"].ToInt()
                + _profile.Properties["NumberGasInjectors"].ToInt()
                + _profile.Properties["NumberWaterInjectors"].ToInt();
            // Both cases only warn; a count in range leaves the status as it was.
            if (groups < 1)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Must be 1 or greater";
            }
            else if (groups > wells)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Should not be greater than the number of wells (" + wells + ")";
            }
        }
    }
}
