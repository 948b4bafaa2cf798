/*
 * Presents an onshore production facility to the manifolding model as well counts, flow rates and
 * operating pressures for each service. Well counts are flowline counts gathered by walking the
 * facility's inbound links (wellpads and incoming pipelines) and its outbound links (injection
 * pipelines). Flow rates and densities come from the facility's property set, and water is derived
 * from oil through the project profile's gross liquids factor. Pressures prefer values set on the
 * facility and fall back to database or project profile design values when those are zero. Every
 * remote well and riser count is zero.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;
using ComponentType = RalnoTo.Questor.Domain.Component.ComponentType;

namespace RalnoTo.Questor.Domain.Component
{
    internal class ProductionFacilityManifoldingAdapter : SubComponentDataAdapter, IManifoldingAdapter
    {
        readonly ProductionFacility _productionFacility;
        /// <summary>
        /// Property set taken from the facility at construction and read by the flow, density and
        /// pressure members.
        /// </summary>
        readonly QProperties _productionFacilityProperties;
        readonly ProductionProfile _projectProfile;

        /// <summary>
        /// The profile supplies the design wellhead, gas injection and gas lift pressures and the
        /// gross liquids conversion.
        /// </summary>
        public ProductionFacilityManifoldingAdapter(ProductionFacility productionFacility, ProductionProfile profile)
            : base(productionFacility)
        {
            _productionFacility = productionFacility;
            _productionFacilityProperties = productionFacility.Properties;
            _projectProfile = profile;
        }

        #region Private Methods

        /// <summary>
        /// Counts flowlines of one service between this facility and its neighbours. Inbound
        /// wellpads report their own count toward this facility's ID. Each inbound oil-and-gas pipe
        /// adds a production flowline, and each inbound gas-lift pipe adds a gas-lift flowline.
        /// Each outbound water-injection pipe adds a water-injection flowline, and outbound
        /// gas-injection pipes count only in the oil case. Example: wellpads with 3 and 4
        /// production flowlines plus one inbound oil-and-gas pipe give 8. With no links the count
        /// is 0.
        /// </summary>
        private int GetFlowlineCount(WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent flowType)
        {
            var initialQtyOfFlowlines = 0;
            var parentComponentId = _productionFacility.ID;

            // calculate flowlines from wellpads
            foreach (QFieldDevComponent inboundComp in _productionFacility.InboundLinks)
            {
                // Checks whether the component is a wellpad connected to this facility
                if (inboundComp.ComponentType == ComponentType.ONSHOREWELL)
                {
                    // Any inbound component typed ONSHOREWELL is cast directly to a wellpad group,
                    // so a component of another class would throw here.
                    IComponentWellpadGroup wellpad = (IComponentWellpadGroup)inboundComp;
                    switch (flowType)
                    {
                        case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline:
                            initialQtyOfFlowlines += wellpad.ProductionFlowlines(parentComponentId);
                            break;
                        case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline:
                            initialQtyOfFlowlines += wellpad.WaterInjectionFlowlines(parentComponentId);
                            break;
                        case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline:
                            initialQtyOfFlowlines += wellpad.GasInjectionFlowlines(parentComponentId);
                            break;
                        case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline:
                            initialQtyOfFlowlines += wellpad.GasLiftFlowlines(parentComponentId);
                            break;
                        // Test flowlines come only from wellpads; no pipeline flow type adds to
                        // them.
                        case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline:
                            initialQtyOfFlowlines += wellpad.TestFlowlines(parentComponentId);
                            break;
                    }
                }
                // Checks if the component is a production flowline or a gas lift pipeline
                else if (inboundComp.ComponentType == ComponentType.ONSHOREPIPE)
                {
                    // The pipe's flow type is stored as an integer property and cast back to the
                    // enum. Flow types not listed in the switch add nothing.
                    PipeSize.FlowType flow = (PipeSize.FlowType)((inboundComp as IQTechnicalEngine).Properties["FlowType"].ToInt());
                    switch (flow)
                    {
                        case PipeSize.FlowType.OilAndGas:
                            if (flowType == WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline)
                            {
                                initialQtyOfFlowlines++;
                            }
                            break;
                        case PipeSize.FlowType.GasLift:
                            if (flowType == WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline)
                            {
                                initialQtyOfFlowlines++;
                            }
                            break;
                    }
                }
            }


            foreach (QFieldDevComponent outboundComp in _productionFacility.OutboundLinks)
            {
                if (outboundComp.ComponentType == ComponentType.ONSHOREPIPE)
                {
                    PipeSize.FlowType flow = (PipeSize.FlowType)((outboundComp as IQTechnicalEngine).Properties["FlowType"].ToInt());
                    switch (flow)
                    {
                        case PipeSize.FlowType.WaterInjection:
                            if (flowType == WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline)
                            {
                                initialQtyOfFlowlines++;
                            }
                            break;
                        case PipeSize.FlowType.GasInjection:
                            // In a gas case outbound gas-injection pipes are ignored, so the gas
                            // injection count then comes from wellpads alone.
                            if (OilCase && flowType == WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline)
                            {
                                initialQtyOfFlowlines++;
                            }
                            break;
                    }
                }
            }

            return initialQtyOfFlowlines;
        }

        /// <summary>
        /// Decides which branch ProductionOpPressure_bara takes.
        /// </summary>
        private bool IsManifoldStation { get { return _productionFacility.IsManifoldStation(); } }

        #endregion

        #region IManifoldingAdapter Members

        public bool OilCase
        {
            get { return _productionFacilityProperties["OilCase"].ToBoolean(); }
        }

        public bool Offshore
        {
            get { return false; }
        }

        public bool AcidGas
        {
            get { return _productionFacilityProperties["AcidGas"].ToBoolean(); }
        }

        public int MaxSlotsPerWellBayCount
        {
            get { return 1000; }
        }

        public string PlatformCountDisplayName { get { return "Number of flowlines"; } }

        public int ProductionPlatformWellCount
        {
            get { return GetFlowlineCount(WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline); }
        }

        /// <summary>
        /// Remote well and riser counts for every service are fixed at zero in this adapter.
        /// </summary>
        public int ProductionRemoteWellCount
        {
            get { return 0; }
        }

        public int ProductionRemoteRiserCount
        {
            get { return 0; }
        }

        public double ProductionOilFlow_mbpd
        {
            get
            {
                return _productionFacilityProperties["WellStreamOilCond"].ToDouble(QUnits.general.Tbpd);
            }
        }

        public double ProductionGasFlow_mmscfd
        {
            get
            {
                // Production gas is the well stream gas plus the gas lift capacity, both read in
                // the USoilgas unit.
                return (_productionFacilityProperties["WellStreamGas"].ToDouble(QUnits.general.USoilgas)
                    + _productionFacilityProperties["CapacityGasLift"].ToDouble(QUnits.general.USoilgas));
            }
        }

        public double ProductionWaterFlow_mbpd
        {
            get
            {
                var grossLiquidFlowFactor = GrossLiquidsFlowFactor;
                var oilFlow = ProductionOilFlow_mbpd;
                // Water is the gross liquids for the oil rate minus the oil itself. With oil at 10
                // and a factor of 1.5, 15 - 10 gives 5 in the same unit.
                return oilFlow * grossLiquidFlowFactor - oilFlow;
            }
        }

        public double ProductionOpPressure_bara
        {
            get
            {
                // A manifold station uses its minimum production outlet pressure and is never
                // capped. Otherwise the medium or high arrival pressure is chosen and capped at 35
                // bara in the oil case or 80 bara in the gas case. For example, a gas case with a
                // high arrival pressure of 90 bara gives 80.
                double LinePressure_bara = 0d;
                if (this.IsManifoldStation)
                {
                    //Manifold Station
                    LinePressure_bara = (_productionFacility).MinimumProductionOutletPressure_bara;
                    // An outlet pressure of exactly zero falls back to a global technical database
                    // value read in bara.
                    if (LinePressure_bara == 0)
                        LinePressure_bara = _productionFacility.TechnicalGlobalDatabase.GetItem((DataItem)616880, QUnits.general.Bar_a);
                }
                else
                {
                    var PartialOil = _productionFacilityProperties["PartialStreamOilCond"].ToDouble(QUnits.generalflowrate.Tbpd);
                    var PartialWater = _productionFacilityProperties["PartialProducedWater"].ToDouble(QUnits.generalflowrate.Tbpd);
                    var PartialGas = _productionFacilityProperties["PartialGas"].ToDouble(QUnits.general.USoilgas);
                    // The partial rates only choose between medium and high arrival pressure. Any
                    // one of them above zero selects medium; how large it is does not matter.
                    if (PartialOil > 0 || PartialWater > 0 || PartialGas > 0)
                        LinePressure_bara = _productionFacilityProperties["MediumArrivalPressure"].ToDouble(QUnits.general.Bar_a);
                    else
                        LinePressure_bara = _productionFacilityProperties["HighArrivalPressure"].ToDouble(QUnits.general.Bar_a);

                    // This condition only dependes on if the component is in OilCase or not
                    if (_productionFacilityProperties["OilCase"].ToBoolean())
                        LinePressure_bara = Math.Min(LinePressure_bara, 35D);
                    else
                        LinePressure_bara = Math.Min(LinePressure_bara, 80D);
                }

                return LinePressure_bara;
            }
        }

        public double DesignWellheadPressure_bara
        {
            get
            {
                // The design wellhead pressure is held in the project profile as gauge pressure
                // and is converted to absolute.
                return Pressure.ConvertDesignToAbsolute(_projectProfile
                    .Properties.Items("DesignWellheadPressure")
                    .ToDouble(QUnits.general.Bar_g),
                    QUnits.general.Bar_g,
                        QUnits.general.Bar_a);
            }
        }

        public int TestPlatformWellCount
        {
            get { return GetFlowlineCount(WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline); }
        }

        public int WaterInjPlatformWellCount
        {
            get { return GetFlowlineCount(WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline); }
        }

        public int WaterInjRemoteWellCount
        {
            get { return 0; }
        }

        public int WaterInjRemoteRiserCount
        {
            get { return 0; }
        }

        public double WaterInjFlow_mbpd
        {
            get
            {
                return
                    _productionFacilityProperties["CapacityWaterInj"].ToDouble(QUnits.general.Tbpd);
            }
        }

        public double WaterInjOpPressure_bara
        {
            get
            {
                // Passed through from the facility's own adapter.
                return _productionFacility.Adapter.WaterInjectionPressure_bara;
            }
        }

        public int GasInjPlatformWellCount
        {
            get { return GetFlowlineCount(WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline); }
        }

        public int GasInjRemoteWellCount
        {
            get { return 0; }
        }

        public int GasInjRemoteRiserCount
        {
            get { return 0; }
        }

        public double GasInjFlow_mmscfd
        {
            get
            {
                return _productionFacilityProperties["CapacityGasInj"].ToDouble(QUnits.general.USoilgas);
            }
        }

        public double GasInjOpPressure_bara
        {
            get
            {
                double pressure_bara = _productionFacility.MaximumGasInjectionInletPressure_bara;
                // A facility maximum inlet pressure of exactly zero falls back to the project
                // profile's gas injection pressure, converted from gauge to absolute.
                if (pressure_bara == 0)
                    pressure_bara = Pressure.ConvertDesignToAbsolute(_projectProfile.Properties.Items("GasInjectionPressure").ToDouble(QUnits.general.Bar_g),
                        QUnits.general.Bar_g, QUnits.general.Bar_a);
                return pressure_bara;
            }
        }

        public int GasLiftPlatformWellCount
        {
            get { return GetFlowlineCount(WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline); }
        }

        public int GasLiftRemoteWellCount
        {
            get { return 0; }
        }

        public int GasLiftRemoteRiserCount
        {
            get { return 0; }
        }

        public double GasLiftFlow_mmscfd
        {
            get
            {
                return _productionFacilityProperties["CapacityGasLift"].ToDouble(QUnits.general.USoilgas);
            }
        }

        public double GasLiftOpPressure_bara
        {
            get
            {
                double pressure_bara = _productionFacility.MaximumGasLiftInletPressure_bara;
                // Same fallback as gas injection, using the project profile's gas lift pressure.
                if (pressure_bara == 0)
                    pressure_bara = Pressure.ConvertDesignToAbsolute(_projectProfile.Properties.Items("GasLiftPressure").ToDouble(QUnits.general.Bar_g),
                        QUnits.general.Bar_g, QUnits.general.Bar_a);

                return pressure_bara;
            }
        }

        public bool WellKillRequired
        {
            get { return true; }
        }

        public double WellKillOpPressure_bara
        {
            get
            {
                // The well kill operating pressure equals the reservoir pressure, read in bara
                // from the facility properties.
                return ReservoirPressure_bara;
            }
        }

        private double ReservoirPressure_bara
        {
            get
            {
                return _productionFacilityProperties["ReservoirPressure"].ToDouble(QUnits.general.Bar_a);
            }
        }

        public bool ControlPackageRequired
        {
            get { return true; }
        }

        public bool HydraulicPowerRequired
        {
            get { return true; }
        }

        public double GrossLiquidsFlowFactor
        {
            get
            {
                // The profile's gross liquids rate for an oil rate of 1, used as a multiplier by
                // ProductionWaterFlow_mbpd.
                return _projectProfile.ConvertOilToGrossLiquidsFlowrate(1);
            }
        }

        public double OilDensity_sg
        {
            get
            {
                return _productionFacilityProperties["OilDensity"].ToDouble(QUnits.general.SG);
            }
        }

        public double GasMW
        {
            get
            {
                return _productionFacilityProperties["GasMW"].ToDouble();
            }
        }

        public IEnumerable<double> RemoteProdTestDesignPressuresBarg
        {
            // Each call returns a new empty list, so callers get no remote test design pressures.
            get { return new List<double>(); }
        }

        public bool IsRemotePiggingSelected
        {
            get
            {
                // This is a platform, so there will not have any Risers in contact with platform.
                return false;
            }
        }

        public IEnumerable<double> SubseaProductionPiggedRisersUniqueDiametersInch
        {
            get
            {
                // This is a platform, so there will not have any Risers in contact with platform.
                return new List<double>();
            }
        }

        #endregion
    }
}
