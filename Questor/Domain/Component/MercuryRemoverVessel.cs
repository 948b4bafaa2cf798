using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Adsorbent vessel for mercury remover 
    /// </summary>
    public class MercuryRemoverVessel
    {
        #region Constants

        /// <summary>
        /// A single vessel is limited to 6 m diameter and 8 m height; larger duties are split
        /// across vessels.
        /// </summary>
        private const double MaximumVesselDiameter_m = 6;
        private const double MaximumVesselHeight_m = 8;

        private const double VesselVolumeOccupiedByAdsorbent_frac = 0.85;

        private const double NormalGasTemperature_degC = 0;
        private const int SecondsPerDay_sec = 86400;
        private const double VoidFraction = 0.388;
        private const double DistributorHeight_m = 0.3;
        private const double TopVoidSpace_m = 0.5;

        // Used to calculate the internals weight of the Mercury Remover Vessel.
        private const double InternalsFactor = 0.3;

        // A suitable piece of land must extend 3.5 m beyond the Mercury Remover Vessel's diameter on each side.
        private const double FootprintExtraSpace_m = 3.5;       

        #endregion

        #region Private static classes

        /// <summary>
        /// Heavier mercury loads call for slower gas: 0.60 m/s at zero, 0.35 at 300 µg/nm3, 0.15 at
        /// 2000.
        /// </summary>
        private static class OptimalSuperficialVelocity
        {
            public static double GetVelocity_m_sec(double adsorbedMercury_ug_nm3)
            {
                return Interpolation.OneDimensional(adsorbedMercury_ug_nm3, _adsorbedMercury_ug_nm3, _optimalSuperficialVelocity_m_sec);
            }

            private static readonly double[] _adsorbedMercury_ug_nm3 = { 0.0, 300, 2000 };
            private static readonly double[] _optimalSuperficialVelocity_m_sec = { 0.60, 0.35, 0.15 };
        }

        /// <summary>
        /// Residence time lengthens with load: 8 s at zero to 12 s at 2000 µg/nm3.
        /// </summary>
        private static class OptimalResidenceTime
        {
            public static double GetTime_sec(double adsorbedMercury_ug_nm3)
            {
                return Interpolation.OneDimensional(adsorbedMercury_ug_nm3, _adsorbedMercury_ug_nm3, _optimalResidenceTime_sec);
            }

            private static readonly double[] _adsorbedMercury_ug_nm3 = { 0.0, 300, 2000 };
            private static readonly double[] _optimalResidenceTime_sec = { 8.0, 10, 12 };
        }

        #endregion Private static classes       

        internal MercuryRemoverVessel(IMercuryRemoverVesselAdapter adapter)
        {
            Adapter = adapter;
        }

        private IMercuryRemoverVesselAdapter Adapter { get; }

        #region Calculation members

        /// <summary>
        /// Optimal superficial velocity from plan data sheet
        /// </summary>
        private double OptimalSuperficialVelocity_m_sec => OptimalSuperficialVelocity.GetVelocity_m_sec(Adapter.RemovedHg_ug_nm3);

        /// <summary>
        /// Minimum bed length in m.
        /// </summary>
        private double MinimumBedLength_m => OptimalSuperficialVelocity_m_sec * OptimalResidenceTime.GetTime_sec(Adapter.RemovedHg_ug_nm3);

        /// <summary>
        /// Minimum vessel diameter in m.
        /// </summary>
        private double MinimumVesselDiameter_m => Math.Sqrt((Adapter.AdsorbentVolume_m3 * 4) / MinimumBedLength_m / Math.PI);

        private double GetCrossSectionalArea_m2(double diameter_m)
        {
            return Math.PI * Math.Pow(diameter_m, 2.0) / 4.0;
        }

        /// <summary>
        /// Minimum vessel cross-sectional area in m2.
        /// </summary>
        private double MinimumVesselCrossSectionalArea_m2 => GetCrossSectionalArea_m2(MinimumVesselDiameter_m);

        private double MaximumCrossSectionalArea_m2 => GetCrossSectionalArea_m2(MaximumVesselDiameter_m);

        private double MaximumAdsorbentVolume_m3 => MaximumVesselHeight_m * MaximumCrossSectionalArea_m2 * VesselVolumeOccupiedByAdsorbent_frac;

        private double VolumesRatio => Adapter.AdsorbentVolume_m3 / MaximumAdsorbentVolume_m3;

        private double AreasRatio => MinimumVesselCrossSectionalArea_m2 / MaximumCrossSectionalArea_m2;

        /// <summary>
        /// Vessels needed per train given the maximum diameter and maximum height of a single vessel.
        /// </summary>
        public int VesselsPerTrain => Maths.RoundUp(Math.Max(AreasRatio, VolumesRatio));

        /// <summary>
        /// Cross-sectional area of a single vessel based on the number of vessels.
        /// </summary>
        private double CrossSectionalAreaPerVessel_m2 => VesselsPerTrain > 0 ? MinimumVesselCrossSectionalArea_m2 / VesselsPerTrain : 0;

        /// <summary>
        /// Gas flow through a single vessel of the train.
        /// </summary>
        private double GasFlowPerVessel_m3_sec => GasFlowAtOperatingConditions_m3_sec / Math.Max(VesselsPerTrain, 1);

        /// <summary>
        /// Diameter of the vessel based on the number of vessels.
        /// </summary>
        private double DiameterPerVessel_m => Math.Sqrt((4 * CrossSectionalAreaPerVessel_m2) / Math.PI);

        /// <summary>
        /// Gas Pressure in bara at normal conditions.
        /// </summary>
        private double NormalGasPressure_bara => Pressure.AtmospheresToBara.Calculate(1);

        /// <summary>
        /// Gas temperature in Kelvin at normal conditions.
        /// </summary>
        private double NormalGasTemperature_K => CoreUnitDatabase.Convert(CoreUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, QUnitID.Temperature_Kelvin, NormalGasTemperature_degC);

        /// <summary>
        /// The compressibility of the gas at normal conditions.
        /// </summary>
        private double NormalCompressibility => GasHCCompressibility.Calculate(Adapter.GasMW, NormalGasTemperature_degC, NormalGasPressure_bara, CompressibilityCalculationType.KayAverage);

        /// <summary>
        /// Pressure of the gas that is being treated in bara.
        /// </summary>
        private double OperatingGasPressure_bara => Adapter.Pressure_bara;

        /// <summary>
        /// Temperature of the gas that is being treated in Degrees Celcius.
        /// </summary>
        private double OperatingGasTemperature_degC => Adapter.Temperature_degC;

        /// <summary>
        /// Temperature of the gas that is being treated in Kelvin.
        /// </summary>
        private double OperatingGasTemperature_K => CoreUnitDatabase.Convert(CoreUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, QUnitID.Temperature_Kelvin, OperatingGasTemperature_degC);

        /// <summary>
        /// The compressibility of the fed gas.
        /// </summary>
        private double OperatingCompressibility => GasHCCompressibility.Calculate(Adapter.GasMW, OperatingGasTemperature_degC, OperatingGasPressure_bara, CompressibilityCalculationType.KayAverage);

        private double Flow_nm3_sec => Adapter.Flow_nm3_day / SecondsPerDay_sec;

        /// <summary>
        /// Actual gas flow through the vessel in m3/s.
        /// </summary>
        private double GasFlowAtOperatingConditions_m3_sec => Flow_nm3_sec * (OperatingCompressibility / NormalCompressibility) * (OperatingGasTemperature_K / NormalGasTemperature_K) * (NormalGasPressure_bara / OperatingGasPressure_bara);

        /// <summary>
        /// Interstitial velocity m/s.
        /// </summary>
        private double InterstitialVelocity_m_sec => MinimumVesselCrossSectionalArea_m2 > 0.0 ? GasFlowAtOperatingConditions_m3_sec / (VoidFraction * MinimumVesselCrossSectionalArea_m2) : 0;

        /// <summary>
        /// Never exceeds the optimal superficial velocity, which bounds the diameter from below.
        /// </summary>
        private double OperatingVelocity_m_sec => Math.Min(InterstitialVelocity_m_sec, OptimalSuperficialVelocity_m_sec);

        private double CalculatedDiameter_m => OperatingVelocity_m_sec > 0.0 ? Math.Sqrt((GasFlowPerVessel_m3_sec * 4.0) / OperatingVelocity_m_sec / Math.PI) : 0;

        /// <summary>
        /// Vessel diameter in m
        /// </summary>
        public double Diameter_m => Math.Max(DiameterPerVessel_m, CalculatedDiameter_m);

        private double CrossSectionalArea_m2 => GetCrossSectionalArea_m2(Diameter_m);

        /// <summary>
        /// The superficial velocity of the gas in the vessel.
        /// </summary>
        private double SuperficialVelocityOfGasInPiping_m_sec => CrossSectionalArea_m2 > 0.0 ? GasFlowPerVessel_m3_sec / CrossSectionalArea_m2 : 0;

        /// <summary>
        /// Height of the top or bottom section of the vessel in m.
        /// </summary>
        private double TopBottomHeight_m => Math.Pow(SuperficialVelocityOfGasInPiping_m_sec / 560, 0.3) * 1.7;

        /// <summary>
        /// Total height of the vessel in m.
        /// </summary>
        public double Height_m => Adapter.RemovedHg_ug_nm3 > 0 ? MinimumBedLength_m + (2 * TopBottomHeight_m) + DistributorHeight_m + TopVoidSpace_m : 0.0;

        /// <summary>
        /// Design pressure in bara.
        /// </summary>
        private double DesignPressure_bara => Adapter.Pressure_bara * 1.2;

        /// <summary>
        /// Design pressure in barg.
        /// </summary>
        public double DesignPressure_barg => Pressure.ConvertBaraToBarg(DesignPressure_bara);

        /// <summary>
        /// Vessel weight in kg.
        /// </summary>
        private double VesselWeight_kg => Vessel.CalculateVesselWeightKg(Vessel.Material.CarbonSteel, Diameter_m, Height_m, DesignPressure_barg);

        /// <summary>
        /// The vessel weight in metric tonnes.
        /// </summary>
        private double VesselWeight_te => VesselWeight_kg / 1000;

        /// <summary>
        /// The design vessel weight in metric tonnes.
        /// </summary>
        private double DesignVesselWeight_te => VesselWeight_te * 1.1;

        /// <summary>
        /// The internals weight in metric tonnes.
        /// </summary>
        private double InternalsWeight_te => DesignVesselWeight_te * InternalsFactor;

        /// <summary>
        /// Weight of the vessel in tonnes.
        /// </summary>
        public double Weight_te => (DesignVesselWeight_te + InternalsWeight_te) * VesselsPerTrain;

        /// <summary>
        /// Side length of the footprint area square.
        /// </summary>
        private double LengthPerSide_m => Diameter_m > 0.0 ? Diameter_m + (2 * FootprintExtraSpace_m) : 0.0;

        /// <summary>
        /// Footprint of the absorber system in square metres.
        /// </summary>
        public double FootprintArea_m2 => Math.Pow(LengthPerSide_m, 2) * VesselsPerTrain;

        #endregion Calculation members
    }
}
