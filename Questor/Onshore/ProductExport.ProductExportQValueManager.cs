/*
 * Maps a product type to the engine's per-product QValues by name, and maps QValue names back to a
 * product. Every lookup method switches over six products and indexes the one property set given
 * at construction with a name built as '<Product>_<Suffix>' or '<Product>ExportPipeline_<Suffix>';
 * any other product value throws. GetProductType recovers a product from a name prefix, and
 * ResetProductQValuesToNull uses it to clear all properties belonging to one product. The
 * equipment list and the export pipeline read many of the same names directly.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Onshore
{
    public partial class ProductExport
    {
        /// <summary>
        /// Holds no values of its own; each call reads the set as it is at that moment, so results
        /// follow any later calculation or edit of those properties.
        /// </summary>
        public class ProductExportQValueManager
        {
            /// <summary>
            /// The engine property set every lookup indexes; it is assigned once in the constructor
            /// and never replaced.
            /// </summary>
            private QProperties _qPropTE;

            /// <summary>
            /// The set is stored as given; the manager creates no properties in it.
            /// </summary>
            public ProductExportQValueManager(QProperties prop)
            {
                _qPropTE = prop;
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_ExportRate'. The equipment list reads the same names
            /// directly and uses them as the capacity of both pump rows and metering rows.
            /// </summary>
            public QValue ExportRateQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_ExportRate"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_ExportRate"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_ExportRate"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_ExportRate"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_ExportRate"];
                    case ProductType.Water:
                        return _qPropTE["Water_ExportRate"];
                    default:
                        // Reached by any ProductType value outside the six cases; the message does
                        // not carry the offending value.
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_DriverType'; the equipment list compares its integer with
            /// DriverType.GasTurbine to decide whether the turbine model is added to a pump row's
            /// remarks.
            /// </summary>
            public QValue DriverTypeQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_DriverType"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_DriverType"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_DriverType"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_DriverType"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_DriverType"];
                    case ProductType.Water:
                        return _qPropTE["Water_DriverType"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_IsMeteringSelected', the flag that decides whether the
            /// equipment list has a metering row for the product.
            /// </summary>
            public QValue IsMeteringSelectedQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_IsMeteringSelected"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_IsMeteringSelected"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_IsMeteringSelected"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_IsMeteringSelected"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_IsMeteringSelected"];
                    case ProductType.Water:
                        return _qPropTE["Water_IsMeteringSelected"];
                    default:
                        // Unlike the other lookups, which throw ApplicationException, this one
                        // throws ArgumentOutOfRangeException naming the parameter and carrying its
                        // value, so a caller catching one of these types does not catch the other.
                        throw new System.ArgumentOutOfRangeException("productType", productType, "Unknown product type");
                }
            }

            /// <summary>
            /// This property is called PressureChange, but it is really the
            /// differential pressure change across the pump. Better naming would be
            /// PumpDifferentialPressureChange, which is now used.
            /// </summary>
            public QValue PumpDifferentialPressureQValue(ProductType productType)
            {
                // For every product the engine name ends in _PumpDifferentialPressureChange.
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_PumpDifferentialPressureChange"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_PumpDifferentialPressureChange"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_PumpDifferentialPressureChange"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_PumpDifferentialPressureChange"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_PumpDifferentialPressureChange"];
                    case ProductType.Water:
                        return _qPropTE["Water_PumpDifferentialPressureChange"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_TotalPumpPower', the value the equipment list writes into a
            /// pump row's power column.
            /// </summary>
            public QValue TotalPumpPowerQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_TotalPumpPower"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_TotalPumpPower"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_TotalPumpPower"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_TotalPumpPower"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_TotalPumpPower"];
                    case ProductType.Water:
                        return _qPropTE["Water_TotalPumpPower"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_DeratingFactor'; the derated power lookup below follows the
            /// same naming.
            /// </summary>
            public QValue DeratingFactorQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_DeratingFactor"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_DeratingFactor"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_DeratingFactor"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_DeratingFactor"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_DeratingFactor"];
                    case ProductType.Water:
                        return _qPropTE["Water_DeratingFactor"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_DeratedPower'; the equipment list's power column uses total
            /// pump power, not this.
            /// </summary>
            public QValue DeratedPowerQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_DeratedPower"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_DeratedPower"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_DeratedPower"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_DeratedPower"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_DeratedPower"];
                    case ProductType.Water:
                        return _qPropTE["Water_DeratedPower"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_Training', which the equipment list writes unchanged as a
            /// pump row's item count.
            /// </summary>
            public QValue TrainingQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_Training"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_Training"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_Training"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_Training"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_Training"];
                    case ProductType.Water:
                        return _qPropTE["Water_Training"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_Sparing', written unchanged as a pump row's
            /// capacity-per-item percentage.
            /// </summary>
            public QValue SparingQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_Sparing"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_Sparing"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_Sparing"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_Sparing"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_Sparing"];
                    case ProductType.Water:
                        return _qPropTE["Water_Sparing"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_DriverTurbineType', which the equipment list shows only
            /// when the driver type is a gas turbine.
            /// </summary>
            public QValue DriverTurbineTypeQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_DriverTurbineType"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_DriverTurbineType"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_DriverTurbineType"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_DriverTurbineType"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_DriverTurbineType"];
                    case ProductType.Water:
                        return _qPropTE["Water_DriverTurbineType"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            public QValue DriverRatingQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_DriverRating"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_DriverRating"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_DriverRating"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_DriverRating"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_DriverRating"];
                    case ProductType.Water:
                        return _qPropTE["Water_DriverRating"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_PumpWeight'. The equipment list adds the driver weight
            /// below to it and adds a pump row only when the sum is above zero kilograms; 0 kg plus
            /// 0 kg gives no row, 1200 kg plus 800 kg gives a 2000 kg row.
            /// </summary>
            public QValue PumpWeightQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_PumpWeight"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_PumpWeight"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_PumpWeight"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_PumpWeight"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_PumpWeight"];
                    case ProductType.Water:
                        return _qPropTE["Water_PumpWeight"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_PumpDriverWeight', the second term of that sum.
            /// </summary>
            public QValue PumpDriverWeightQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_PumpDriverWeight"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_PumpDriverWeight"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_PumpDriverWeight"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_PumpDriverWeight"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_PumpDriverWeight"];
                    case ProductType.Water:
                        return _qPropTE["Water_PumpDriverWeight"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_PumpArea'; area values, like the metering area below, are
            /// looked up here but appear in no equipment list row.
            /// </summary>
            public QValue PumpAreaQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_PumpArea"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_PumpArea"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_PumpArea"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_PumpArea"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_PumpArea"];
                    case ProductType.Water:
                        return _qPropTE["Water_PumpArea"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_MeteringCapacity'. The metering row in the equipment list
            /// takes its capacity from the export rate instead of this property.
            /// </summary>
            public QValue MeteringCapacityQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_MeteringCapacity"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_MeteringCapacity"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_MeteringCapacity"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_MeteringCapacity"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_MeteringCapacity"];
                    case ProductType.Water:
                        return _qPropTE["Water_MeteringCapacity"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_MeteringWeight', the dry weight of the metering row when
            /// metering is selected.
            /// </summary>
            public QValue MeteringWeightQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_MeteringWeight"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_MeteringWeight"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_MeteringWeight"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_MeteringWeight"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_MeteringWeight"];
                    case ProductType.Water:
                        return _qPropTE["Water_MeteringWeight"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_MeteringArea', with the same six names and the same
            /// exception as the lookups above.
            /// </summary>
            public QValue MeteringAreaQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_MeteringArea"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_MeteringArea"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_MeteringArea"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_MeteringArea"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_MeteringArea"];
                    case ProductType.Water:
                        return _qPropTE["Water_MeteringArea"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_TotalWeight'; the equipment list builds a pump row's weight
            /// from pump and driver weight rather than from this.
            /// </summary>
            public QValue TotalWeightQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_TotalWeight"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_TotalWeight"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_TotalWeight"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_TotalWeight"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_TotalWeight"];
                    case ProductType.Water:
                        return _qPropTE["Water_TotalWeight"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Pipeline names have no underscore after the product:
            /// '&lt;Product&gt;ExportPipeline_LiquidFlowrate'. For Water this is the property the
            /// export pipeline loads into its water flow, not its hydrocarbon flow; OilAndWater
            /// keeps water in a separate WaterFlowrate property that has no lookup here.
            /// </summary>
            public QValue ExportPipelineLiquidFlowrateQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["OilExportPipeline_LiquidFlowrate"];
                    case ProductType.NGL:
                        return _qPropTE["NGLExportPipeline_LiquidFlowrate"];
                    case ProductType.LPG:
                        return _qPropTE["LPGExportPipeline_LiquidFlowrate"];
                    case ProductType.Gasoline:
                        return _qPropTE["GasolineExportPipeline_LiquidFlowrate"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWaterExportPipeline_LiquidFlowrate"];
                    case ProductType.Water:
                        return _qPropTE["WaterExportPipeline_LiquidFlowrate"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;_LoadingArmCount', one per product; the equipment list's
            /// loading row takes the export's road loading-arm count instead.
            /// </summary>
            public QValue LoadingArmCountQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["Oil_LoadingArmCount"];
                    case ProductType.NGL:
                        return _qPropTE["NGL_LoadingArmCount"];
                    case ProductType.LPG:
                        return _qPropTE["LPG_LoadingArmCount"];
                    case ProductType.Gasoline:
                        return _qPropTE["Gasoline_LoadingArmCount"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWater_LoadingArmCount"];
                    case ProductType.Water:
                        return _qPropTE["Water_LoadingArmCount"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Returns '&lt;Product&gt;ExportPipeline_Length', the engine property the export
            /// pipeline pairs with its local Length.
            /// </summary>
            public QValue ExportPipelineLengthQValue(ProductType productType)
            {
                switch (productType)
                {
                    case ProductType.Oil:
                        return _qPropTE["OilExportPipeline_Length"];
                    case ProductType.NGL:
                        return _qPropTE["NGLExportPipeline_Length"];
                    case ProductType.LPG:
                        return _qPropTE["LPGExportPipeline_Length"];
                    case ProductType.Gasoline:
                        return _qPropTE["GasolineExportPipeline_Length"];
                    case ProductType.OilAndWater:
                        return _qPropTE["OilAndWaterExportPipeline_Length"];
                    case ProductType.Water:
                        return _qPropTE["WaterExportPipeline_Length"];
                    default:
                        throw new System.ApplicationException("Unknown product type");
                }
            }

            /// <summary>
            /// Not the best implementation, but at least all QValue specific
            /// product code is in one place.
            /// </summary>
            public ProductType GetProductType(QValue qval)
            {
                // Prefixes are tested in order and the first match wins; pipeline names match as
                // well, so 'OilExportPipeline_Length' gives Oil and
                // 'OilAndWaterExportPipeline_Length' gives OilAndWater.
                if (qval.Name.StartsWith("OilAndWater"))
                {
                    return ProductType.OilAndWater; //Needs to be first to avoid being caught by "Oil" below.
                }
                // 'Water' cannot clash with the names above, since no OilAndWater name starts with
                // it.
                if (qval.Name.StartsWith("Water"))
                {
                    return ProductType.Water;
                }
                if (qval.Name.StartsWith("Oil"))
                {
                    return ProductType.Oil;
                }
                if (qval.Name.StartsWith("NGL"))
                {
                    return ProductType.NGL;
                }
                if (qval.Name.StartsWith("LPG"))
                {
                    return ProductType.LPG;
                }
                if (qval.Name.StartsWith("Gasoline"))
                {
                    return ProductType.Gasoline;
                }
                // Any name with none of the six prefixes, whatever else it contains, maps to
                // NoProduct.
                return NoProduct;
            }

            /// <summary>
            /// Clears every property in the set whose name GetProductType maps to productType,
            /// pipeline properties included. Example: for Oil, Oil_ExportRate and
            /// OilExportPipeline_Length are reset but OilAndWater_ExportRate is not; for NoProduct,
            /// every property without a product prefix is reset.
            /// </summary>
            public void ResetProductQValuesToNull(ProductType productType)
            {
                foreach (QValue qval in _qPropTE)
                {
                    if (GetProductType(qval) == productType)
                    {
                        // Each property is reset in place while the set is enumerated; the loop
                        // adds or removes none.
                        qval.ResetToNull();
                    }
                }
            }
        }
    }
}
