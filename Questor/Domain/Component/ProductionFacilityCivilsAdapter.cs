/*
 * Gives the civils estimate the ground area of each part of a production facility, read fresh from
 * the facility on every call and never cached. Most getters look a sub-component up by its
 * ProductionFacilitySubComponent key and read one named area from it. The others use typed
 * sub-components, such as ProductExport, CustomEquipmentContainer and ProducedWater, or facility
 * members, such as PowerGeneration and the two storage totals. QValue getters keep the unit with
 * the value, and the _m2 and _SqM getters return plain square metres. The NoArea value is built
 * once in the constructor and is the only state shared by the getters.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Exposes the facility's sub-component areas to the civils estimate. A missing sub-component
    /// gives a zero-like result: the shared NoArea value or 0.0.
    /// </summary>
    internal class ProductionFacilityCivilsAdapter
    : IProductionFacilityCivilsAdapter, ICompAdapter
    {
        /// <summary>
        /// Set once in the constructor and readonly, so the adapter stays tied to one facility, and
        /// every getter reads that facility's current state.
        /// </summary>
        private readonly ProductionFacility _ProductionFacility;
        /// <summary>
        /// This one QValue is handed out as the fallback by many getters. Callers must not change
        /// it in place.
        /// </summary>
        private readonly QValue _qvalNoArea;

        /// <summary>
        /// The facility is stored without being checked, so a null Component does not fail here. It
        /// fails later, when a getter first reads from the facility.
        /// </summary>
        public ProductionFacilityCivilsAdapter(ProductionFacility Component)
        {
            _ProductionFacility = Component;
            // This QProperties object is used only to create the NoArea value. It is not kept in a
            // field.
            var qprop = new QProperties();
            // The value is created with only an Area category. Getters that sum areas clone it and
            // set it to 0 m2 before adding to it.
            _qvalNoArea = qprop.CreateProperty("NoArea", QValueType.Real, QUnitCategoryID.AreaMedium);
        }

        /// <summary>
        /// The export and loading getters reach the facility through this property. It returns the
        /// same object as the private field.
        /// </summary>
        public ProductionFacility ParentProductionFacility { get { return _ProductionFacility; } }

        #region ProductionFacilityFlowlineManifolding Area
        /// <summary>
        /// Unlike the other area getters, this one uses GetQValueFromSubComponent instead of
        /// GetQuantityFromSubComponent, and reads the key "Area" from the Manifolding
        /// sub-component.
        /// </summary>
        public QValue FlowlineManifoldingArea
        {
            get
            {
                // The sub-component is checked before the lookup, and the shared NoArea value is
                // returned when it is absent.
                if (_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.Manifolding) != null)
                    return _ProductionFacility.GetQValueFromSubComponent(
                        ProductionFacility.ProductionFacilitySubComponent.Manifolding,
                        "Area", _qvalNoArea);
                else
                    return _qvalNoArea;
            }
        }
        #endregion

        #region PrimarySeparationAndDheating Properties
        /// <summary>
        /// Each getter in this region reads one named quantity from the OilProcessing sub-component
        /// and passes NoArea as the fallback argument. The key strings must match that
        /// sub-component's property names exactly.
        /// </summary>
        public QValue SeparationStabArea
        {
            get { return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing, "SeparationArea", _qvalNoArea); }
        }
        public QValue HeatingArea
        {
            get { return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing, "HeatingArea", _qvalNoArea); }
        }
        public QValue CoolingArea
        {
            get { return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing, "CoolingArea", _qvalNoArea); }
        }
        public QValue DehydrationArea
        {
            get { return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing, "DehydrationArea", _qvalNoArea); }
        }
        public QValue DehydrationTankArea
        {
            // The key is "DehyTankageArea", not the getter's name. Renaming either side means the
            // string must be kept in step.
            get { return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing, "DehyTankageArea", _qvalNoArea); }
        }
        public QValue DesaltingArea
        {
            // The key here is "DesalterArea", which differs from the getter name DesaltingArea.
            get { return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing, "DesalterArea", _qvalNoArea); }
        }
        #endregion

        #region Gas Processing Area
        /// <summary>
        /// Builds a new QValue on each call. Callers may change the result without touching the
        /// shared NoArea value.
        /// </summary>
        public QValue CoolingGasArea
        {
            get
            {
                // Starts from a clone set to 0 m2, so the sum has a unit and the shared fallback
                // is never altered.
                QValue CoolingGasArea = (QValue)_qvalNoArea.Clone();
                // Without this Parse the clone would have only the area category and no unit.
                CoolingGasArea.Parse(0, QUnitID.Area_Square_metre);

                // Both cooler areas come from the GasProcessing sub-component, with NoArea as the
                // fallback for each lookup.
                QValue AirCooler = _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "AirCoolerArea", _qvalNoArea);
                QValue WaterCooler = _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "WaterCoolerArea", _qvalNoArea);
                // The result is the air-cooler area plus the water-cooler area. Either one may be
                // the NoArea fallback.
                CoolingGasArea = CoolingGasArea + AirCooler + WaterCooler;

                // For example, an air cooler of 120 m2 and a water cooler of 80 m2 give 0 + 120 +
                // 80 = 200 m2.
                return CoolingGasArea;
            }
        }
        /// <summary>
        /// Yields 0 when gas processing or its mercury remover is absent.
        /// </summary>
        public double MercuryRemovalArea_m2 => _ProductionFacility.GasProcessing?.MercuryRemoverUnit()?.FootprintArea_m2 ?? default;
        public QValue AcidGasRemovalArea
        {
            get { return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "AcidGasRemovalArea", _qvalNoArea); }
        }
        /// <summary>
        /// The key "DehydrationArea" is also used under OilProcessing. Here it is read from
        /// GasProcessing, so the two dehydration areas stay separate.
        /// </summary>
        public QValue GasDehydrationArea
        {
            get { return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "DehydrationArea", _qvalNoArea); }
        }
        public QValue DewpointControlArea
        {
            get
            {
                // Starts from a clone set to 0 m2, the same way as CoolingGasArea.
                QValue DewpointControlArea = (QValue)_qvalNoArea.Clone();
                DewpointControlArea.Parse(0, QUnitID.Area_Square_metre);

                // For example, an LTS exchanger of 50 m2, refrigeration of 150 m2 and a
                // turbo-expander of 100 m2 give 0 + 50 + 150 + 100 = 300 m2.
                QValue LTS = _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "DewpointLTSExchangerArea", _qvalNoArea);
                QValue Refrigeration = _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "DewpointRefrigerationArea", _qvalNoArea);
                QValue TurboExpander = _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "DewpointTurboExpanderArea", _qvalNoArea);
                // The dew point control area is the sum of the LTS exchanger, refrigeration and
                // turbo-expander areas.
                DewpointControlArea = DewpointControlArea + LTS + Refrigeration + TurboExpander;

                return DewpointControlArea;
            }
        }
        /// <summary>
        /// LPG production area is taken as the stabiliser area from GasProcessing.
        /// </summary>
        public QValue LPGProductionArea
        {
            get { return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "StabiliserArea", _qvalNoArea); }
        }
        /// <summary>
        /// NGL production area is taken as the deethaniser area from GasProcessing.
        /// </summary>
        public QValue NGLProductionArea
        {
            get { return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "DeethaniserArea", _qvalNoArea); }
        }
        #endregion

        #region ProductsExport Civil Areas
        /// <summary>
        /// The export areas are plain doubles in square metres. A sub-component that is present but
        /// does not implement IProductExport makes the as cast yield null, and reading the area
        /// from null then throws instead of returning 0.
        /// </summary>
        public double OilPumpsArea_SqM
        {
            get
            {
                // Each export getter below looks the ProductExport sub-component up again on every
                // call and returns 0 when it is absent.
                QFieldDevSubComponent prodExport = ParentProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                if (prodExport != null)
                    return (prodExport as IProductExport).OilPumpingArea_m2;
                else
                    return 0.0d;
            }
        }
        /// <summary>
        /// Reads the combined oil-and-water pumping area as its own figure. It is not the sum of
        /// the oil and water pump areas.
        /// </summary>
        public double OilAndWaterPumpsArea_SqM
        {
            get
            {
                QFieldDevSubComponent prodExport = ParentProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                if (prodExport != null)
                    return (prodExport as IProductExport).OilAndWaterPumpingArea_m2;
                else
                    return 0.0d;
            }
        }
        public double WaterPumpsArea_SqM
        {
            get
            {
                QFieldDevSubComponent prodExport = ParentProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                if (prodExport != null)
                    return (prodExport as IProductExport).WaterPumpingArea_m2;
                else
                    return 0.0d;
            }
        }
        public double NglPumpsArea_SqM
        {
            get
            {
                QFieldDevSubComponent prodExport = ParentProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                if (prodExport != null)
                    return (prodExport as IProductExport).NglPumpingArea_m2;
                else
                    return 0.0d;
            }
        }
        public double LpgPumpsArea_SqM
        {
            get
            {
                QFieldDevSubComponent prodExport = ParentProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                if (prodExport != null)
                    return (prodExport as IProductExport).LpgPumpingArea_m2;
                else
                    return 0.0d;
            }
        }
        public double GasolinePumpsArea_SqM
        {
            get
            {
                QFieldDevSubComponent prodExport = ParentProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                if (prodExport != null)
                    return (prodExport as IProductExport).GasolinePumpingArea_m2;
                else
                    return 0.0d;
            }
        }
        /// <summary>
        /// The metering getters follow the same pattern as the pump getters, one ProductExport
        /// member per product.
        /// </summary>
        public double OilMeteringArea_SqM
        {
            get
            {
                QFieldDevSubComponent prodExport = ParentProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                if (prodExport != null)
                    return (prodExport as IProductExport).OilMeteringArea_m2;
                else
                    return 0.0d;
            }
        }
        public double OilAndWaterMeteringArea_SqM
        {
            get
            {
                QFieldDevSubComponent prodExport = ParentProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                if (prodExport != null)
                    return (prodExport as IProductExport).OilAndWaterMeteringArea_m2;
                else
                    return 0.0d;
            }
        }
        public double WaterMeteringArea_SqM
        {
            get
            {
                QFieldDevSubComponent prodExport = ParentProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                if (prodExport != null)
                    return (prodExport as IProductExport).WaterMeteringArea_m2;
                else
                    return 0.0d;
            }
        }
        public double NglMeteringArea_SqM
        {
            get
            {
                QFieldDevSubComponent prodExport = ParentProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                if (prodExport != null)
                    return (prodExport as IProductExport).NglMeteringArea_m2;
                else
                    return 0.0d;
            }
        }
        public double LpgMeteringArea_SqM
        {
            get
            {
                QFieldDevSubComponent prodExport = ParentProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                if (prodExport != null)
                    return (prodExport as IProductExport).LpgMeteringArea_m2;
                else
                    return 0.0d;
            }
        }
        public double GasolineMeteringArea_SqM
        {
            get
            {
                QFieldDevSubComponent prodExport = ParentProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                if (prodExport != null)
                    return (prodExport as IProductExport).GasolineMeteringArea_m2;
                else
                    return 0.0d;
            }
        }
        /// <summary>
        /// Only road loading is counted here. Arms for any other ProductTransportType are not
        /// included.
        /// </summary>
        public double ProductLoadingAreaRoadM2
        {
            get
            {
                // Uses the concrete ProductExport type, because the arm count and arm area are
                // read from it. A different implementation yields 0.
                ProductExport prodExport = ParentProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport) as ProductExport;
                if (prodExport != null)
                {
                    int NumArms = prodExport.LoadingArmCount_Road;
                    // The arm area is the footprint of one arm for the road transport type. It is
                    // multiplied by the arm count below.
                    double ArmArea_m2 = prodExport.GetLoadingArmAreaM2(ProductTransportType.Road);
                    // For example, 4 road arms of 25 m2 each give 100 m2.
                    return NumArms * ArmArea_m2;
                }
                else
                    return 0.0d;
            }
        }
        #endregion

        #region Storage Areas
        /// <summary>
        /// The two storage totals come from properties on the facility itself, not from a
        /// sub-component lookup. Their behaviour with no storage depends on those facility
        /// properties.
        /// </summary>
        public double AtmosphericStorageArea_m2 { get { return _ProductionFacility.AtmosphericStorage_m2; } }
        public double PressurisedStorageArea_m2 { get { return _ProductionFacility.PressurisedStorageArea_m2; } }
        #endregion

        /// <summary>
        /// Returns the foundations area of the custom-equipment container, or 0.0 when the facility
        /// has none.
        /// </summary>
        public double CustomEquipmentArea_m2
        {
            get
            {
                // Starts at 0.0, so an absent container gives zero.
                double result = 0.0d;
                // This is a direct cast, so a sub-component of any other type throws instead of
                // yielding 0.
                var val = (RalnoTo.Questor.Domain.Component.CustomEquipment.CustomEquipmentContainer)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.CustomEquipmentContainer);
                if (val != null)
                    result = val.FoundationsArea_m2;

                return result;
            }
        }

        #region Gas Metering
        /// <summary>
        /// Gas metering is read from the GasProcessing sub-component under the key "MeteringArea",
        /// not from ProductExport like the liquid metering areas.
        /// </summary>
        public QValue GasMeteringArea
        {
            get { return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "MeteringArea", _qvalNoArea); }
        }
        #endregion

        #region Gas Compression
        /// <summary>
        /// Gas compression and water injection both use the key "Area". Each reads it from its own
        /// sub-component, so the keys do not clash.
        /// </summary>
        public QValue GasCompressionArea
        {
            get { return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasCompression, "Area", _qvalNoArea); }
        }
        #endregion

        #region Water Injection
        public QValue WaterInjectionArea
        {
            get { return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.WaterInjection, "Area", _qvalNoArea); }
        }
        #endregion

        #region ProducedWater
        /// <summary>
        /// Reads TotalEquipmentArea through the IProductionFacilityProducedWater interface rather
        /// than through a named property lookup.
        /// </summary>
        public QValue ProducedWaterArea
        {
            get
            {
                // Falls back to the NoArea value when the produced-water sub-component is missing
                // or is not a ProductionFacilityProducedWater.
                QValue result = _qvalNoArea;
                ProductionFacilityProducedWater val = _ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProducedWater) as ProductionFacilityProducedWater;
                if (val != null)
                    result = ((IProductionFacilityProducedWater)val).TotalEquipmentArea;

                return result;
            }
        }
        #endregion

        #region Power
        /// <summary>
        /// Power areas come through the facility's PowerGeneration member instead of
        /// GetSubComponent. This one reads the named property "PowerGenerationArea" from the
        /// PowerGenerationAndDistribution object, treated as a technical engine.
        /// </summary>
        public QValue PowerGenerationArea
        {
            get
            {
                QValue result = _qvalNoArea;
                // The power getters below guard only the PowerGeneration object itself, not the
                // members reached through it.
                ProductionFacilityPowerGeneration powerGeneration = _ProductionFacility.PowerGeneration;
                if (powerGeneration != null)
                    result = ((IQTechnicalEngine)powerGeneration.PowerGenerationAndDistribution).Properties["PowerGenerationArea"];

                return result;
            }
        }
        /// <summary>
        /// Same lookup as PowerGenerationArea, using the key "PowerDistributionArea".
        /// </summary>
        public QValue PowerDistributionArea
        {
            get
            {
                QValue result = _qvalNoArea;
                ProductionFacilityPowerGeneration powerGeneration = _ProductionFacility.PowerGeneration;
                if (powerGeneration != null)
                    result = ((IQTechnicalEngine)powerGeneration.PowerGenerationAndDistribution).Properties["PowerDistributionArea"];

                return result;
            }
        }
        /// <summary>
        /// The UPS area is read from a typed member, AreaQValue, instead of a named property.
        /// </summary>
        public QValue PowerUpsSystemArea
        {
            get
            {
                QValue result = _qvalNoArea;
                ProductionFacilityPowerGeneration powerGeneration = _ProductionFacility.PowerGeneration;
                if (powerGeneration != null)
                    result = powerGeneration.PowerGenerationAndDistribution.UpsSystem.AreaQValue;

                return result;
            }
        }
        /// <summary>
        /// Returns the waste heat recovery unit's total civils area, or NoArea when there is no
        /// PowerGeneration object.
        /// </summary>
        public QValue PowerWhruTotalCivilsArea
        {
            get
            {
                QValue result = _qvalNoArea;
                ProductionFacilityPowerGeneration powerGeneration = _ProductionFacility.PowerGeneration;
                if (powerGeneration != null)
                    result = powerGeneration.PowerGenerationAndDistribution.WasteHeatRecoveryUnit.TotalCivilsAreaQValue;

                return result;
            }
        }
        /// <summary>
        /// Returns the once-through steam generator's total civils area, in the same way as the
        /// waste heat recovery unit.
        /// </summary>
        public QValue PowerOtsgTotalCivilsArea
        {
            get
            {
                QValue result = _qvalNoArea;
                ProductionFacilityPowerGeneration powerGeneration = _ProductionFacility.PowerGeneration;
                if (powerGeneration != null)
                    result = powerGeneration.PowerGenerationAndDistribution.OnceThruSteamGen.TotalCivilsAreaQValue;

                return result;
            }
        }
        #endregion

        #region Remote Facilities/Utilities Area
        /// <summary>
        /// Reads the key "TotalArea" from the Utilities sub-component. This is the only getter here
        /// that uses that key.
        /// </summary>
        public QValue UtilitiesArea => _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.Utilities, "TotalArea", _qvalNoArea);
        #endregion
    }

}
