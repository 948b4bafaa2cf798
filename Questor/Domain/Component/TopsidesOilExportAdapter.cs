/*
 * Exposes a Topside's data through IOilExportAdapter. The constructor keeps the component both as
 * a Topside and as its technical-engine property set. Each getter reads one value from one of the
 * two, converting to the unit named in the member where a unit applies. Nothing is cached, so
 * every read reflects the component's current properties and links. The maximum subsea oil flow is
 * derived from the inbound links rather than from a property.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    internal class TopsidesOilExportAdapter : SubComponentDataAdapter, IOilExportAdapter
    {
        readonly Topside _topside;
        readonly Core.QProperties _topsideProp;

        public TopsidesOilExportAdapter(IContainerComponent c)
        {
            // The component must be both a Topside and an IQTechnicalEngine, otherwise a cast here
            // throws.
            _topside = (Topside)c;
            _topsideProp = ((IQTechnicalEngine)c).Properties;
        }

        public TopsidesOilExportAdapter()
        {
        }

        public bool IsOilProject
        {
            get { return _topside.IsOilProject; }
        }

        public IEnumerable<QFieldDevComponent> OutboundLinks
        {
            get { return _topside.OutboundLinks; }
        }

        public double OilProcessingPressureOut_bara
        {
            get { return _topside.OilProcessingLiquidsOutStreamPressureBara; }
        }

        /// <summary>
        /// The capacity property is read in barrels per day whatever unit it is stored in.
        /// </summary>
        public double ProductionCapacity_bbl_day
        {
            get
            {
                return
                    TopsideProp["OilProcCapacity"].ToDouble(Core.QUnitID.Liquid_volume_flow_Barrels_per_day);
            }
        }

        public int OilExportMethod
        {
            // The export method and substructure type are returned as the raw integers held by the
            // property items.
            get { return TopsideProp.Items("OilExportDisposal").ToInt(); }
        }

        public int SubstructureType
        {
            get { return TopsideProp.Items("SubstructureType1").ToInt(); }
        }

        public bool IsProduction { get { return TopsideProp.Items("Production").ToBoolean(); } }

        public double MaxAmbientAirTemperatureC
        {
            get { return _topsideProp["MaxAirTemp"].ToDouble(Core.QUnitID.Temperature_Degrees_Centigrade); }
        }


        public double MaxSubseaProductionOilFlow_m3_per_day
        {
            get
            {
                // Only inbound links that implement IComponentSubsea count. The largest
                // riser-terminated oil flow among them is taken in bbl/d and converted to m³/d,
                // and with no such link the result is 0.
                var subsea = _topside.InboundLinks.OfType<IComponentSubsea>();

                if (subsea.Any())
                {
                    var bblStockTank =
                        subsea.Max(s => s.FlowOilBblPerDay(SubseaTerminationType.Riser));

                    // For example, 10,000 bbl/d converts to about 1,590 m³/d.
                    var m3oilStockTank = Core.CoreUnitDatabase.Convert(
                                                                       Core.CoreUnitCategoryID.LiquidVolumeFlow,
                                                                       Core.QUnitID.Liquid_volume_flow_Barrels_per_day,
                                                                       Core.QUnitID.Liquid_volume_flow_Cubic_metres_per_day,
                                                                       bblStockTank);


                    return m3oilStockTank;
                }

                return 0;
            }
        }

        bool IOilExportAdapter.PreferElectricDriver
        {
            get { return _topside.HasElectricPoweredSelected; }
        }

        private Core.QProperties TopsideProp
        {
            get { return _topsideProp; }
        }
    }
}
