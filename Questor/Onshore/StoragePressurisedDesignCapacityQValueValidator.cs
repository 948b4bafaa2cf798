using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// Validator for the design capacity of one pressurised storage vessel. ProductStorage sizes
    /// its vessels to the largest bullet or sphere in the technical database, so a capacity above
    /// that maximum for the selected vessel type is flagged.
    /// </summary>
    class StoragePressurisedDesignCapacityQValueValidator : IQValueValidator
    {
        private readonly QValue _VesselType;

        /// <param name="vesselType">The product's vessel type value (bullet or sphere).</param>
        public StoragePressurisedDesignCapacityQValueValidator(QValue vesselType)
        {
            _VesselType = vesselType;
        }

        public void Validate(QValueValidatorOptions e)
        {
            // Null values, or a product with no vessel type yet, are not flagged.
            if (!e.QValueToValidate.IsNull && !_VesselType.IsNull)
            {
                DataItem maxItem = _VesselType.ToInt() == (int)PressurisedStorageVesselType.Bullet
                    ? DataItem.MaxBulletVesselCapacity
                    : DataItem.MaxSphereVesselCapacity;
                double maxCapacity_m3 = JetDBReader.TechnicalGlobal.GetItem(maxItem, QUnitID.Liquid_volume_Cubic_metre);

                if (e.QValueToValidate.ToDouble(QUnitID.Liquid_volume_Cubic_metre) > maxCapacity_m3)
                {
                    // The limit is shown in the unit the user entered.
                    QUnit currentFormat = e.QValueToValidate.QUnit;
                    double recMaxCapacity = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolume, QUnitID.Liquid_volume_Cubic_metre, currentFormat.ID, maxCapacity_m3);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Vessel capacity should be " + Maths.Round(recMaxCapacity, new QPrecision(QPrecisionType.DecimalPlaces, 3)) + " " + currentFormat.Abbr + " or less";
                }
            }
        }
    }
}
