/*
 * Three validators check wind farm inputs against other properties of the owning WindFarmOffshore,
 * which they read through its IQTechnicalEngine property bag. Each one writes StatusLevel and
 * StatusText onto the options object it is given only when it finds a problem, and leaves them
 * untouched otherwise. The count and spacing validators check a hard lower bound first and return
 * if it fails. So their softer comparison against another property runs only for values that pass
 * that bound.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    internal class BurialRockInstallationValidator : IQValueValidator
    {
        public BurialRockInstallationValidator(WindFarmOffshore windFarm)
        {
            WindFarm = windFarm;
        }

        private WindFarmOffshore WindFarm { get; }
        private IQTechnicalEngine WindFarmTe => WindFarm;

        /// <summary>
        /// The check reads the current WaterDepth property at validation time, and it raises a
        /// warning only when burial is requested, never when burial is off.
        /// </summary>
        void IQValueValidator.Validate(QValueValidatorOptions e)
        {
            bool isBurial = e.QValueToValidate.ToBoolean();
            QValue qPropWaterDepth = WindFarmTe.Properties["WaterDepth"];
            double waterDepth = qPropWaterDepth.ToDouble(QUnitID.Length_Metres);
            if (isBurial && !ArrayCableConfiguration.IsOnSeabed(waterDepth))
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                // The 200 m passed here is only the figure shown in the message text. Whether the
                // cable lies on the seabed is decided separately by
                // ArrayCableConfiguration.IsOnSeabed.
                e.StatusText = StaticRangeQValueValidator.CreateMessage("For water depths > #limit# cable will not be laid on the seabed.",
                                                                        qPropWaterDepth, QUnitID.Length_Metres, 200d);
            }
        }
    }

    internal class TurbineCountPerRowValidator : IQValueValidator
    {
        #region Constants

        public const int MinTurbineCountPerRow = 0;

        #endregion Constants

        public TurbineCountPerRowValidator(WindFarmOffshore windFarm)
        {
            WindFarm = windFarm;
        }

        private WindFarmOffshore WindFarm { get; }
        private IQTechnicalEngine WindFarmTe => WindFarm;

        void IQValueValidator.Validate(QValueValidatorOptions e)
        {
            int count = e.QValueToValidate.ToInt();
            // With MinTurbineCountPerRow at 0, only negative counts reach this branch, and the
            // return skips the comparison with the turbine count.
            if (count < MinTurbineCountPerRow)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = StaticRangeQValueValidator.CreateMessage("Must be at least #limit#.", e.QValueToValidate, QUnitID.Dimensionless_Dimensionless, MinTurbineCountPerRow);
                return;
            }

            // Example: with TurbineCount 40, a row count of 41 is critical while 40 passes,
            // because only a strictly larger count is rejected.
            int turbineCount = WindFarmTe.Properties["TurbineCount"].ToInt();
            if (count > turbineCount)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Cannot be more than the number of turbines.";
            }
        }
    }

    internal class TurbineSpacingValidator : IQValueValidator
    {
        #region Constants

        public const double MinTurbineSpacing_m = 100;

        #endregion // Constants

        public TurbineSpacingValidator(WindFarmOffshore windFarm, double rotorDiameterMultipleForWakeEffects)
        {
            WindFarm = windFarm;
            RotorDiameterMultipleForWakeEffects = rotorDiameterMultipleForWakeEffects;
        }

        private double RotorDiameterMultipleForWakeEffects { get; }
        private WindFarmOffshore WindFarm { get; }
        private IQTechnicalEngine WindFarmTe => WindFarm;

        void IQValueValidator.Validate(QValueValidatorOptions e)
        {
            var turbineSpacing_m = e.QValueToValidate.ToDouble(QUnitID.Length_Metres);
            // The spacing is converted to metres before both comparisons, so the unit the user
            // entered does not matter.
            if (turbineSpacing_m < MinTurbineSpacing_m)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = StaticRangeQValueValidator.CreateMessage("Must be at least #limit#.", e.QValueToValidate, QUnitID.Length_Metres, MinTurbineSpacing_m);
                return;
            }

            double rotorDiameter_m = WindFarmOffshore.TurbineSize.SelectRotorDiameter_unit(WindFarmTe.Properties["TurbineSize"], QUnitID.Length_Metres);
            // Example: a multiple of 7 and a 150 m rotor give a recommended 1050 m, so a spacing
            // of 800 m passes the 100 m floor but still draws a warning.
            double recommendedMinimumTurbineSpacing_m = RotorDiameterMultipleForWakeEffects * rotorDiameter_m;

            if (turbineSpacing_m < recommendedMinimumTurbineSpacing_m)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = StaticRangeQValueValidator.CreateMessage("Should be at least #limit# to reduce wake losses for your selected turbine size.",
                                                                        e.QValueToValidate, QUnitID.Length_Metres, recommendedMinimumTurbineSpacing_m);
            }
        }
    }
}
