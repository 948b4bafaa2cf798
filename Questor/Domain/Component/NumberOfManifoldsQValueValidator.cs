/*
 * Checks a manifold count taken from the value being validated against the total wells of the
 * production profile, which is producers plus gas injectors plus water injectors, read fresh at
 * each call; a failing count sets a warning level and text on the options, and a passing count
 * leaves them untouched.
 */
using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks the number of manifolds: not negative, and no more than the wells they gather.
    /// </summary>
    internal class NumberOfManifoldsQValueValidator : IQValueValidator
    {
        private readonly ProductionProfile _profile;

        public NumberOfManifoldsQValueValidator(ProductionProfile profile)
        {
            _profile = profile;
        }

        public void Validate(QValueValidatorOptions e)
        {
            int manifolds = e.QValueToValidate.ToInt();
            // Each well property must exist in the profile under these exact keys.
            int wells = _profile.Properties["NumberProducingWells"].ToInt()
                + _profile.Properties["NumberGasInjectors"].ToInt()
                + _profile.Properties["NumberWaterInjectors"].ToInt();
            // The negative check comes first, so -1 manifolds with 0 wells gives only the "Must be
            // 0" warning.
            if (manifolds < 0)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Must be 0 or greater";
            }
            else if (manifolds > wells)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Should not be greater than the number of wells (" + wells + ")";
            }
        }
    }
}
