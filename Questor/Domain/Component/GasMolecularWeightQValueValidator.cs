using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks the reservoir gas molecular weight against the lean (injection) gas molecular weight of
    /// the profile's database: reservoir gas cannot be lighter than the lean gas. Zero means not yet
    /// calculated and is not checked.
    /// </summary>
    internal class GasMolecularWeightQValueValidator : IQValueValidator
    {
        private readonly ProductionProfile _profile;

        public GasMolecularWeightQValueValidator(ProductionProfile profile)
        {
            _profile = profile;
        }

        public void Validate(QValueValidatorOptions e)
        {
            double gasMW = e.QValueToValidate.ToDouble(QUnitID.Dimensionless_Dimensionless);
            if (gasMW == 0.0)
                return;
            // The lean gas molecular weight comes from the technical database of the profile's
            // location; until that database is open there is nothing to compare with.
            bool offshore = _profile.Properties["OffOn"].ToBoolean();
            if (offshore ? !JetDBReader.TechnicalIsSet : !JetDBReader.TechnicalOnshoreIsSet)
                return;
            double leanGasMW = _profile.GetLeanGasMW();
            if (gasMW < leanGasMW)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = StaticRangeQValueValidator.CreateMessage(
                    "Should be #limit# or greater (lean gas molecular weight)", e.QValueToValidate,
                    QUnitID.Dimensionless_Dimensionless, leanGasMW);
            }
        }
    }
}
