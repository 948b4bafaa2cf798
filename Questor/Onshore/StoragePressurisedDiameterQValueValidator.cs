using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// Validator for the diameter of one pressurised storage vessel: above the diameter of the
    /// largest vessel of the selected type is flagged. That diameter comes from the maximum vessel
    /// capacity with ProductStorage's geometry (capacity grossed up for the vapour space; a bullet
    /// is a cylinder of length L/D·D with hemispherical ends, a sphere is a sphere).
    /// </summary>
    class StoragePressurisedDiameterQValueValidator : IQValueValidator
    {
        private readonly QValue _VesselType;

        /// <param name="vesselType">The product's vessel type value (bullet or sphere).</param>
        public StoragePressurisedDiameterQValueValidator(QValue vesselType)
        {
            _VesselType = vesselType;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (!e.QValueToValidate.IsNull && !_VesselType.IsNull)
            {
                double maxDiameter_m = MaximumDiameter_m(_VesselType.ToInt() == (int)PressurisedStorageVesselType.Bullet);

                if (e.QValueToValidate.ToDouble(QUnitID.Length_Metres) > maxDiameter_m)
                {
                    QUnit currentFormat = e.QValueToValidate.QUnit;
                    double recMaxDiameter = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, currentFormat.ID, maxDiameter_m);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Vessel diameter should be " + Maths.Round(recMaxDiameter, new QPrecision(QPrecisionType.DecimalPlaces, 3)) + " " + currentFormat.Abbr + " or less";
                }
            }
        }

        private static double MaximumDiameter_m(bool bullet)
        {
            JetDBReader db = JetDBReader.TechnicalGlobal;
            double capacity_m3 = db.GetItem(bullet ? DataItem.MaxBulletVesselCapacity : DataItem.MaxSphereVesselCapacity, QUnitID.Liquid_volume_Cubic_metre);
            double vapourSpace = db.GetItem(bullet ? DataItem.BulletVesselVapourSpace : DataItem.SphereVesselVapourSpace);
            double grossCapacity_m3 = capacity_m3 * 100 / (100 - vapourSpace);

            if (bullet)
            {
                double ldRatio = Math.Max(0.0346 * grossCapacity_m3 - 0.6667, 3.5);
                return Math.Pow(grossCapacity_m3 / (Math.PI / 4 * ldRatio + Math.PI / 6), 1.0 / 3);
            }
            return Math.Pow(grossCapacity_m3 * 6 / Math.PI, 1.0 / 3);
        }
    }
}
