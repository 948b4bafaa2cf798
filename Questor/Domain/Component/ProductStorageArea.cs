/*
 * Works out plant footprint areas in square metres for atmospheric storage tanks and pressurised
 * storage vessels. Tank and vessel sizes, counts and vessel shapes are read on every access from
 * the facility's product storage sub-component, through its technical engine properties. If that
 * sub-component is missing or is not an IQTechnicalEngine, every size and count reads as zero and
 * both vessel types fall back to Sphere. Each dimension is widened by 2 m before the area is
 * computed.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    internal class ProductStorageArea
    {
        #region Declarations
        private ProductionFacility _ProductionFacility;
        #endregion Declarations


        #region Constructors
        public ProductStorageArea(ProductionFacility productionFacility)
        {
            this._ProductionFacility = productionFacility;
        }
        #endregion Constructors


        #region Methods
        /// <summary>
        /// Sums the footprints of the four atmospheric product types. Each one is computed as its
        /// tank count times its per-tank circle.
        /// </summary>
        internal double CalculateAtmosphericStorageArea_m2()
        {
            var storageOilArea = AtmosphericStorageArea_m2(ProductType.Oil);
            var storageOilAndWaterArea = AtmosphericStorageArea_m2(ProductType.OilAndWater);
            var storageGasolineArea = AtmosphericStorageArea_m2(ProductType.Gasoline);
            var storageWaterArea = AtmosphericStorageArea_m2(ProductType.Water);

            return storageOilArea + storageOilAndWaterArea + storageGasolineArea + storageWaterArea;
        }
        private double AtmosphericStorageArea_m2(Onshore.ProductType productType)
        {
            double tankDiameter;
            int numTanks;

            // Only these four product types are mapped to stored properties. Any other value
            // throws.
            switch (productType)
            {
                case Onshore.ProductType.Oil:
                    tankDiameter = StorageOil_TankDiameter_m;
                    numTanks = StorageOil_NumTanks;
                    break;

                case Onshore.ProductType.OilAndWater:
                    tankDiameter = StorageOilAndWater_TankDiameter_m;
                    numTanks = StorageOilAndWater_NumTanks;
                    break;

                case Onshore.ProductType.Gasoline:
                    tankDiameter = StorageGasoline_TankDiameter_m;
                    numTanks = StorageGasoline_NumTanks;
                    break;

                case Onshore.ProductType.Water:
                    tankDiameter = StorageWater_TankDiameter_m;
                    numTanks = StorageWater_NumTanks;
                    break;

                default:
                    throw new System.ArgumentException(string.Format("Invalid atmospheric product storage type {0}", productType), "productType");
            }

            // This is the area of a circle whose diameter is the tank diameter plus 2 m,
            // multiplied by the tank count. For example, two 10 m tanks give 0.25·π·12²·2 ≈ 226.2
            // m². A count of zero gives zero area, whatever the diameter.
            return 0.25 * System.Math.PI * System.Math.Pow(tankDiameter + 2.0d, 2.0d) * numTanks;
        }
        /// <summary>
        /// Adds the NGL and LPG footprints. For each product, any vessel type other than Bullet is
        /// sized as a sphere, and the per-vessel area is multiplied by the vessel count.
        /// </summary>
        internal double CalculatePressurisedStorageArea_m2()
        {
            double nglArea;
            if (StorageNGL_Type == Onshore.PressurisedStorageVesselType.Bullet)
            {
                nglArea = BulletArea_m2(StorageNGL_Diameter_m, StorageNGL_Length_m);
            }
            else
            {
                nglArea = SphereArea_m2(StorageNGL_Diameter_m);
            }

            double storageNGLArea = nglArea * StorageNGL_NumVessels;

            double lpgArea;
            if (StorageLPG_Type == Onshore.PressurisedStorageVesselType.Bullet)
            {
                lpgArea = BulletArea_m2(StorageLPG_Diameter_m, StorageLPG_Length_m);
            }
            else
            {
                lpgArea = SphereArea_m2(StorageLPG_Diameter_m);
            }

            double storageLPGArea = lpgArea * StorageLPG_NumVessels;

            return storageNGLArea + storageLPGArea;
        }
        private double BulletArea_m2(double Diameter_m, double Length_m)
        {
            // This is a rectangle with 2 m added to both the diameter and the length. For example,
            // a 4 m by 30 m bullet gives 6·32 = 192 m².
            return (Diameter_m + 2.0d) * (Length_m + 2.0d);
        }
        private double SphereArea_m2(double Diameter_m)
        {
            // This is a square footprint of side diameter plus 2 m. For example, a 15 m sphere
            // gives 17² = 289 m².
            return System.Math.Pow(Diameter_m + 2.0d, 2);
        }
        #endregion Methods


        #region Properties
        private double StorageOil_TankDiameter_m
        {
            get { return GetStorageValue("OilTankDiameter", QUnitID.Length_Metres); }
        }
        private int StorageOil_NumTanks
        {
            get { return GetStorageValue("OilNumTanks"); }
        }
        private double StorageOilAndWater_TankDiameter_m
        {
            get { return GetStorageValue("OilAndWaterTankDiameter", QUnitID.Length_Metres); }
        }
        private int StorageOilAndWater_NumTanks
        {
            get { return GetStorageValue("OilAndWaterNumTanks"); }
        }
        private double StorageGasoline_TankDiameter_m
        {
            get { return GetStorageValue("GasolineTankDiameter", QUnitID.Length_Metres); }
        }
        private int StorageGasoline_NumTanks
        {
            get { return GetStorageValue("GasolineNumTanks"); }
        }
        private double StorageWater_TankDiameter_m
        {
            get { return GetStorageValue("WaterTankDiameter", QUnitID.Length_Metres); }
        }
        private int StorageWater_NumTanks
        {
            get { return GetStorageValue("WaterNumTanks"); }
        }
        private PressurisedStorageVesselType StorageNGL_Type
        {
            get
            {
                var storageNGL_Type = Onshore.PressurisedStorageVesselType.Sphere;
                // The vessel type is stored as an integer property and cast to the enum. With no
                // product storage sub-component, the type stays Sphere.
                var productStorage = _ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductStorage) as IQTechnicalEngine;
                if (productStorage != null)
                {
                    storageNGL_Type = (Onshore.PressurisedStorageVesselType)productStorage.Properties["NGLVesselType"].ToInt();
                }
                return storageNGL_Type;
            }
        }
        private double StorageNGL_Diameter_m
        {
            get { return GetStorageValue("NGLVesselDiameter", QUnitID.Length_Metres); }
        }
        private double StorageNGL_Length_m
        {
            get { return GetStorageValue("NGLVesselLength", QUnitID.Length_Metres); }
        }
        private int StorageNGL_NumVessels
        {
            get { return GetStorageValue("NGLNumVessels"); }
        }
        private PressurisedStorageVesselType StorageLPG_Type
        {
            get
            {
                var storageLPG_Type = Onshore.PressurisedStorageVesselType.Sphere;
                var productStorage = _ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductStorage) as IQTechnicalEngine;
                if (productStorage != null)
                {
                    storageLPG_Type = (Onshore.PressurisedStorageVesselType)productStorage.Properties["LPGVesselType"].ToInt();
                }
                return storageLPG_Type;
            }
        }
        private double StorageLPG_Diameter_m
        {
            get { return GetStorageValue("LPGVesselDiameter", QUnitID.Length_Metres); }
        }
        private double StorageLPG_Length_m
        {
            get { return GetStorageValue("LPGVesselLength", QUnitID.Length_Metres); }
        }
        private int StorageLPG_NumVessels
        {
            get { return GetStorageValue("LPGNumVessels"); }
        }
        /// <summary>
        /// This overload returns a dimension converted to the given unit. It falls back to 0.0 when
        /// the product storage sub-component cannot be obtained as a technical engine.
        /// </summary>
        private double GetStorageValue(string QValueName, QUnitID Unit)
        {
            double value = 0.0d;
            var productStorage = _ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductStorage) as IQTechnicalEngine;
            if (productStorage != null)
            {
                value = productStorage.Properties[QValueName].ToDouble(Unit);
            }
            return value;
        }
        /// <summary>
        /// This overload, without a unit, returns an integer count and falls back to 0 in the same
        /// case.
        /// </summary>
        private int GetStorageValue(string QValueName)
        {
            int value = 0;
            var productStorage = _ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductStorage) as IQTechnicalEngine;
            if (productStorage != null)
            {
                value = productStorage.Properties[QValueName].ToInt();
            }
            return value;
        }
        #endregion Properties
    }
}
