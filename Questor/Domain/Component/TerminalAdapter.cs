/*
 * Exposes a single Terminal component through three adapter interfaces: product export, product
 * storage and terminal utilities. Each adapter keeps two references to the same Terminal, one
 * typed and one as an IQTechnicalEngine. Most values are read from that property bag by key, with
 * a unit conversion; others are read from Terminal members or its Adapter. Pipeline figures come
 * from the longest outbound pipeline whose flow type matches the product. Features the terminal
 * lacks return fixed false or zero values.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Export-side view of a terminal; its pipeline queries all go through GetLongestPipeline.
    /// </summary>
    internal class ProductExportAdapter : IProductExportAdapter, ICompAdapter
    {
        /// <summary>
        /// Typed reference for Terminal members such as ExportMethod_Oil, Adapter and
        /// OutboundLinks.
        /// </summary>
        Terminal _Terminal;
        /// <summary>
        /// Same object as _Terminal, held as IQTechnicalEngine so the Properties bag can be read by
        /// key without casting at each use.
        /// </summary>
        IQTechnicalEngine _Terminal_TE;

        /// <summary>
        /// No null check: a null component is only noticed when a property is first read, as a
        /// NullReferenceException.
        /// </summary>
        public ProductExportAdapter(Terminal Component)
        {
            _Terminal = Component;
            _Terminal_TE = Component;
        }

        #region IProductExportAdapter Members

        public double ImportRateOil_Mbbld
        {
            // The terminal's stored oil capacity serves as the import rate, converted to thousand
            // barrels per day whatever unit it was stored in.
            get { return _Terminal_TE.Properties["Liquid_CapacityOil"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); }
        }

        public double ImportRateNGL_Mbbld
        {
            get { return _Terminal_TE.Properties["Liquid_CapacityNGL"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); }
        }

        public double ImportRateLPG_Mbbld
        {
            get { return _Terminal_TE.Properties["Liquid_CapacityLPG"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); }
        }

        public double ImportRateGasoline_Mbbld
        {
            get { return _Terminal_TE.Properties["Liquid_CapacityGasoline"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); }
        }

        public double ImportRateWater_Mbbld
        {
            // Always zero; no water capacity is read from the terminal.
            get { return 0; }
        }

        public ProductTransportType ExportMethodOil
        {
            get { return _Terminal.ExportMethod_Oil; }
        }

        public ProductTransportType ExportMethodOilAndWater
        {
            // Reports the same value as ExportMethodOil.
            get { return _Terminal.ExportMethod_Oil; }
        }

        public ProductTransportType ExportMethodNGL
        {
            get { return _Terminal.ExportMethod_NGL; }
        }

        public ProductTransportType ExportMethodLPG
        {
            get { return _Terminal.ExportMethod_LPG; }
        }

        public ProductTransportType ExportMethodGasoline
        {
            get { return _Terminal.ExportMethod_Gasoline; }
        }

        public ProductTransportType ExportMethodWater
        {
            // Also returns the terminal's oil export method.
            get { return _Terminal.ExportMethod_Oil; }
        }

        public double LiquidDensityOil_API
        {
            // The density getters dereference Terminal.Adapter without a null check, unlike
            // SharedUtilities in TerminalUtilitiesAdapter.
            get { return _Terminal.Adapter.LiquidDensityOil_API; }
        }

        public double LiquidDensityNGL_API
        {
            get { return _Terminal.Adapter.LiquidDensityNGL_API; }
        }

        public double LiquidDensityLPG_API
        {
            get { return _Terminal.Adapter.LiquidDensityLPG_API; }
        }

        public double LiquidDensityGasoline_API
        {
            get { return _Terminal.Adapter.LiquidDensityGasoline_API; }
        }

        public double LiquidDensityWater_API
        {
            get { return _Terminal.Adapter.LiquidDensityWater_API; }
        }

        public MarineTransportMooringType MarineMooring
        {
            // The stored integer is cast straight to the enum, so an integer with no named member
            // passes through unchecked.
            get { return (MarineTransportMooringType)_Terminal_TE.Properties["MarineTransport_Mooring"].ToInt(); }
        }

        public double MooringDistance_km
        {
            // Distance is converted to kilometres on read.
            get { return _Terminal_TE.Properties["MarineTransport_Distance"].ToDouble(QUnitID.Length_Kilometres); }
        }

        public double MinMonthlyAmbientTemperature_DegC
        {
            get { return _Terminal.Adapter.MinMonthlyAmbientTemperature_DegC; }
        }

        public double MaxAmbientAirTemperature_DegC
        {
            // Reads the adapter's maximum monthly ambient temperature.
            get { return _Terminal.Adapter.MaxMonthlyAmbientTemperature_DegC; }
        }

        public double OilExportPipeline_LengthKm
        {
            // Zero when the terminal has no outbound oil pipeline; see GetLongestPipelineLengthKm.
            get { return GetLongestPipelineLengthKm(PipeSize.FlowType.Oil); }
        }

        public double NGLExportPipeline_LengthKm
        {
            get { return GetLongestPipelineLengthKm(PipeSize.FlowType.NGL); }
        }

        public double LPGExportPipeline_LengthKm
        {
            get { return GetLongestPipelineLengthKm(PipeSize.FlowType.LPG); }
        }

        public double GasolineExportPipeline_LengthKm
        {
            get { return GetLongestPipelineLengthKm(PipeSize.FlowType.Gasoline); }
        }

        public double OilAndWaterExportPipeline_LengthKm
        {
            get { return GetLongestPipelineLengthKm(PipeSize.FlowType.OilAndWater); }
        }

        public double WaterExportPipeline_LengthKm
        {
            get { return GetLongestPipelineLengthKm(PipeSize.FlowType.Water); }
        }

        /// <summary>
        /// Returns the length of the pipeline chosen by GetLongestPipeline, or 0 when none matches.
        /// For example, outbound NGL pipelines of 5 km and 18 km give 18.
        /// </summary>
        double GetLongestPipelineLengthKm(PipeSize.FlowType requiredFlowType)
        {
            IComponentPipeline pl = GetLongestPipeline(requiredFlowType);
            double lenKm = 0;
            if (pl != null)
            {
                lenKm = pl.LengthKm();
            }

            return lenKm;
        }

        public int OilExportPipeline_Material
        {
            get { return GetLongestPipelineMaterial(PipeSize.FlowType.Oil); }
        }

        public int NGLExportPipeline_Material
        {
            get { return GetLongestPipelineMaterial(PipeSize.FlowType.NGL); }
        }

        public int LPGExportPipeline_Material
        {
            get { return GetLongestPipelineMaterial(PipeSize.FlowType.LPG); }
        }

        public int GasolineExportPipeline_Material
        {
            get { return GetLongestPipelineMaterial(PipeSize.FlowType.Gasoline); }
        }

        public int OilAndWaterExportPipeline_Material
        {
            get { return GetLongestPipelineMaterial(PipeSize.FlowType.OilAndWater); }
        }

        public int WaterExportPipeline_Material
        {
            get { return GetLongestPipelineMaterial(PipeSize.FlowType.Water); }
        }

        /// <summary>
        /// Returns the material code of the longest matching pipeline, or 0 when there is none, so
        /// callers get 0 both for no pipeline and for a pipeline whose code is 0.
        /// </summary>
        int GetLongestPipelineMaterial(PipeSize.FlowType requiredFlowType)
        {
            IComponentPipeline pl = GetLongestPipeline(requiredFlowType);
            int mtl = 0;
            if (pl != null)
            {
                mtl = pl.Material();
            }

            return mtl;
        }

        public double OilExportPipeline_InletElevationM
        {
            // Inlet and outlet elevations are read from different sources; see GetInletElevationM
            // and GetOutletElevationM.
            get { return GetInletElevationM(PipeSize.FlowType.Oil); }
        }

        public double OilExportPipeline_OutletElevationM
        {
            get { return GetOutletElevationM(PipeSize.FlowType.Oil); }
        }

        public double LPGExportPipeline_InletElevationM
        {
            get { return GetInletElevationM(PipeSize.FlowType.LPG); }
        }

        public double LPGExportPipeline_OutletElevationM
        {
            get { return GetOutletElevationM(PipeSize.FlowType.LPG); }
        }

        public double NGLExportPipeline_InletElevationM
        {
            get { return GetInletElevationM(PipeSize.FlowType.NGL); }
        }

        public double NGLExportPipeline_OutletElevationM
        {
            get { return GetOutletElevationM(PipeSize.FlowType.LPG); }
        }

        public double GasolineExportPipeline_InletElevationM
        {
            get { return GetInletElevationM(PipeSize.FlowType.Gasoline); }
        }

        public double GasolineExportPipeline_OutletElevationM
        {
            get { return GetOutletElevationM(PipeSize.FlowType.LPG); }
        }

        public double OilAndWaterExportPipeline_InletElevationM
        {
            get { return GetInletElevationM(PipeSize.FlowType.OilAndWater); }
        }

        public double OilAndWaterExportPipeline_OutletElevationM
        {
            get { return GetOutletElevationM(PipeSize.FlowType.OilAndWater); }
        }

        public double WaterExportPipeline_InletElevationM
        {
            get { return GetInletElevationM(PipeSize.FlowType.Water); }
        }

        public double WaterExportPipeline_OutletElevationM
        {
            get { return GetOutletElevationM(PipeSize.FlowType.Water); }
        }

        /// <summary>
        /// The flow type argument is not used. Every inlet elevation is the terminal's own
        /// Elevation_m, read through an explicit IOnshoreComponent cast.
        /// </summary>
        double GetInletElevationM(PipeSize.FlowType requiredFlowType)
        {
            return ((IOnshoreComponent)_Terminal).Elevation_m;
        }

        /// <summary>
        /// The flow type argument is not used here either. The value comes from the adapter's
        /// Elevation quantity in metres, so Adapter must be non-null.
        /// </summary>
        double GetOutletElevationM(PipeSize.FlowType requiredFlowType)
        {
            return _Terminal.Adapter.Elevation.ToDouble(QUnitID.Length_Metres);
        }

        /// <summary>
        /// Scans the terminal's outbound links for pipelines of the requested flow type and keeps
        /// the longest one. Returns null when no pipeline matches.
        /// </summary>
        IComponentPipeline GetLongestPipeline(PipeSize.FlowType requiredFlowType)
        {
            IComponentPipeline maxPipeline = null;
            // Starts at 0 with a strict greater-than test, so a matching pipeline of zero or
            // negative length is never chosen. On equal lengths the first one found is kept:
            // lengths 12, 30, 30 return the first 30 km pipeline.
            double maxLength = 0;
            double compLength = 0;
            // foreach casts each link to QFieldDevComponent, so a link of any other type throws
            // InvalidCastException.
            foreach (QFieldDevComponent qcomp in _Terminal.OutboundLinks)
            {
                if (qcomp is IComponentPipeline)
                {
                    IComponentPipeline pipeline = (qcomp as IComponentPipeline);
                    // FlowType() returns an int, so the enum is cast for the comparison.
                    if (pipeline.FlowType() == (int)requiredFlowType)
                    {
                        compLength = pipeline.LengthKm();
                        if (compLength > maxLength)
                        {
                            maxLength = compLength;
                            maxPipeline = pipeline;
                        }
                    }
                }
            }

            return maxPipeline;
        }

        public bool DifferentialPressureSpecified
        {
            // Differential pressure is never specified for a terminal, and
            // DifferentialPressure_bar is 0 to match.
            get { return false; }
        }

        public double DifferentialPressure_bar
        {
            get { return 0; }
        }

        public bool OilAndWater
        {
            // A terminal never reports an oil-and-water or water-only export, and it is never a
            // pipeline booster.
            get { return false; }
        }

        public bool WaterOnly
        {
            get { return false; }
        }

        public bool IsProductExportFromPipelineBooster
        {
            get { return false; }
        }

        public double Elevation_m
        {
            // Reads the Elevation property in metres from the property bag, which is a different
            // source from the value GetInletElevationM returns.
            get { return _Terminal_TE.Properties["Elevation"].ToDouble(QUnitID.Length_Metres); }
        }

        /// <summary>
        /// Maps the product to a pipe flow type, finds the longest outbound pipeline of that type
        /// and asks it to harmonize its material with the pipelines downstream. Nothing happens
        /// when no pipeline matches.
        /// </summary>
        public void HarmonizeProductExportPipelineAndDownstreamPipelineMaterial(ProductType productType)
        {
            PipeSize.FlowType pipeFlowType;
            switch (productType)
            {
                case ProductType.Oil: pipeFlowType = PipeSize.FlowType.Oil; break;
                case ProductType.NGL: pipeFlowType = PipeSize.FlowType.NGL; break;
                case ProductType.LPG: pipeFlowType = PipeSize.FlowType.LPG; break;
                case ProductType.Gasoline: pipeFlowType = PipeSize.FlowType.Gasoline; break;
                // Any other product type searches for FlowType.Other pipelines. For example, a
                // product with no case above is only harmonized if an outbound pipeline has flow
                // type Other.
                default: pipeFlowType = PipeSize.FlowType.Other; break;
            }

            var p1 = GetLongestPipeline(pipeFlowType);
            if (p1 != null)
            {
                p1.HarmonizeProductExportPipelineAndDownstreamPipelineMaterial();
            }
        }

        #endregion
    }

    /// <summary>
    /// Storage-side view of the same terminal. Its import rates and export methods repeat the logic
    /// of ProductExportAdapter.
    /// </summary>
    internal class ProductStorageAdapter : IProductStorageAdapter, ICompAdapter
    {
        /// <summary>
        /// Same pairing as in ProductExportAdapter: both fields refer to the one Terminal passed to
        /// the constructor.
        /// </summary>
        Terminal _Terminal;
        IQTechnicalEngine _Terminal_TE;

        public ProductStorageAdapter(Terminal Component)
        {
            _Terminal = Component;
            _Terminal_TE = Component;
        }

        #region IProductStorageAdapter Members

        public double ImportRateOil_Mbbld
        {
            // Capacity property converted to thousand barrels per day, as in ProductExportAdapter.
            get { return _Terminal_TE.Properties["Liquid_CapacityOil"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); }
        }

        public double ImportRateNGL_Mbbld
        {
            get { return _Terminal_TE.Properties["Liquid_CapacityNGL"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); }
        }

        public double ImportRateLPG_Mbbld
        {
            get { return _Terminal_TE.Properties["Liquid_CapacityLPG"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); }
        }

        public double ImportRateGasoline_Mbbld
        {
            get { return _Terminal_TE.Properties["Liquid_CapacityGasoline"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); }
        }

        public double ImportRateWater_Mbbld
        {
            // Always zero, as for the export adapter.
            get { return 0; }
        }

        public ProductTransportType ExportMethodOil
        {
            get { return _Terminal.ExportMethod_Oil; }
        }

        public ProductTransportType ExportMethodOilAndWater
        {
            // ExportMethodOilAndWater and ExportMethodWater both return the oil export method.
            get { return _Terminal.ExportMethod_Oil; }
        }

        public ProductTransportType ExportMethodNGL
        {
            get { return _Terminal.ExportMethod_NGL; }
        }

        public ProductTransportType ExportMethodLPG
        {
            get { return _Terminal.ExportMethod_LPG; }
        }

        public ProductTransportType ExportMethodGasoline
        {
            get { return _Terminal.ExportMethod_Gasoline; }
        }

        public ProductTransportType ExportMethodWater
        {
            get { return _Terminal.ExportMethod_Oil; }
        }

        public bool OilAndWater
        {
            // Both flags are fixed false for a terminal.
            get { return false; }
        }

        public bool WaterOnly
        {
            get { return false; }
        }

        #endregion
    }

    /// <summary>
    /// Utilities view of a terminal: terrain, shared utilities, on-site power, storage sizes and
    /// equipment weights. It reads these from the terminal's power-generation and product-export
    /// sub-engines.
    /// </summary>
    internal class TerminalUtilitiesAdapter : ITerminalUtilitiesAdapter, ICompAdapter
    {
        Terminal _Terminal;
        IQTechnicalEngine _Terminal_TE;

        public TerminalUtilitiesAdapter(Terminal Component)
        {
            _Terminal = Component;
            _Terminal_TE = Component;
        }

        #region ITerminalUtilitiesAdapter Members

        public TerrainType Terrain
        {
            // Stored integer cast directly to TerrainType, with no range check.
            get { return (TerrainType)_Terminal_TE.Properties["Terrain"].ToInt(); }
        }

        public bool SharedUtilities
        {
            // Short-circuits to false when the terminal has no Adapter, so this getter is safe to
            // read before the adapter exists.
            get { return _Terminal.Adapter != null && _Terminal.Adapter.SharedUtilities; }
        }

        public bool PowerGeneratedOnSite
        {
            get
            {
                // The as-cast yields null both when the sub-component is missing and when it is of
                // another type. Either case reports no on-site power.
                TerminalPowerGeneration pg = _Terminal.GetSubComponent(Terminal.TerminalSubComponent.PowerGeneration) as TerminalPowerGeneration;
                if (pg != null)
                {
                    // True only when the power sub-component's Type property equals
                    // GenerationAndDistribution. Any other type gives false.
                    if (((IQTechnicalEngine)pg).Properties["Type"].ToInt() == (int)PowerGenerationType.GenerationAndDistribution)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
        }

        public double AtmosphericStorage_m3
        {
            // Storage sizes are delegated unchanged to the Terminal.
            get { return _Terminal.AtmosphericStorage_m3; }
        }

        public double PressurisedStorage_te
        {
            get { return _Terminal.PressurisedStorage_te; }
        }

        public double GeneratorSetWeight_te
        {
            get
            {
                double wgtGeneratorSet = 0;
                // PowerGeneration itself is dereferenced unchecked; only its
                // PowerGenerationAndDistribution engine may be null, in which case the weight is
                // 0.
                IQTechnicalEngine pwr = _Terminal.PowerGeneration.PowerGenerationAndDistribution;
                if (pwr != null)
                {
                    // Converted to tonnes on read.
                    wgtGeneratorSet = pwr.Properties["WeightGeneratorSet"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return wgtGeneratorSet;
            }
        }

        public double EmergencyPowerWeight_te
        {
            get
            {
                double wgt = 0;
                // Same null handling as GeneratorSetWeight_te, reading the emergency power weight
                // instead.
                IQTechnicalEngine pwr = _Terminal.PowerGeneration.PowerGenerationAndDistribution;
                if (pwr != null)
                {
                    wgt = pwr.Properties["WeightEmergency"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return wgt;
            }
        }

        public double OilExportPumpWeight_te
        {
            get
            {
                double wgt = 0;
                // When the terminal has no ProductExport engine, every pump and metering weight
                // below is 0.
                IQTechnicalEngine exp = _Terminal.ProductExport;
                if (exp != null)
                {
                    // Each product's pump and metering weights use the key pattern
                    // Product_PumpWeight or Product_MeteringWeight, converted to tonnes.
                    wgt = exp.Properties["Oil_PumpWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return wgt;
            }
        }

        public double OilExportMeteringWeight_te
        {
            get
            {
                double wgt = 0;
                IQTechnicalEngine exp = _Terminal.ProductExport;
                if (exp != null)
                {
                    wgt = exp.Properties["Oil_MeteringWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return wgt;
            }
        }

        public double NGLExportPumpWeight_te
        {
            get
            {
                double wgt = 0;
                // Same pattern for NGL; the key must match the property name in the ProductExport
                // engine exactly, or the lookup fails.
                IQTechnicalEngine exp = _Terminal.ProductExport;
                if (exp != null)
                {
                    wgt = exp.Properties["NGL_PumpWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return wgt;
            }
        }

        public double NGLExportMeteringWeight_te
        {
            get
            {
                double wgt = 0;
                IQTechnicalEngine exp = _Terminal.ProductExport;
                if (exp != null)
                {
                    wgt = exp.Properties["NGL_MeteringWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return wgt;
            }
        }

        public double LPGExportPumpWeight_te
        {
            get
            {
                double wgt = 0;
                // Same pattern for LPG.
                IQTechnicalEngine exp = _Terminal.ProductExport;
                if (exp != null)
                {
                    wgt = exp.Properties["LPG_PumpWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return wgt;
            }
        }

        public double LPGExportMeteringWeight_te
        {
            get
            {
                double wgt = 0;
                IQTechnicalEngine exp = _Terminal.ProductExport;
                if (exp != null)
                {
                    wgt = exp.Properties["LPG_MeteringWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return wgt;
            }
        }

        public double GasolineExportPumpWeight_te
        {
            get
            {
                double wgt = 0;
                // Same pattern for gasoline.
                IQTechnicalEngine exp = _Terminal.ProductExport;
                if (exp != null)
                {
                    wgt = exp.Properties["Gasoline_PumpWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return wgt;
            }
        }

        public double GasolineExportMeteringWeight_te
        {
            get
            {
                double wgt = 0;
                IQTechnicalEngine exp = _Terminal.ProductExport;
                if (exp != null)
                {
                    wgt = exp.Properties["Gasoline_MeteringWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return wgt;
            }
        }

        public double TotalStorageVolume_m3
        {
            // Delegated to the Terminal, which decides how atmospheric and pressurised storage
            // combine into a total.
            get { return _Terminal.TotalStorageVolume_m3; }
        }
        #endregion

    }
}
