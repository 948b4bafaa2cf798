/*
 * Exposes a topside's water injection figures through ITopsideWaterInjectionAdapter, reading them
 * from the topside's property bag, pipeline links and manifolding sub-component. Pump capacity
 * starts from the stored capacity. It becomes zero when an inbound pipeline carries injection
 * water, and it is reduced by the capacity served through outbound injection pipelines.
 * HasWaterInjectionFlow is the helper that inspects one pipeline's links.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.QuestorShared;
using System;

namespace RalnoTo.Questor.Domain.Component
{
    internal class TopsideWaterInjectionAdapter : ITopsideWaterInjectionAdapter
    {
        Topside _Topside;
        QProperties _TopsideProp;
        IQTechnicalEngine _Topside_TE;

        /// <summary>
        /// The same object is kept both as a Topside, for its links and sub-components, and as an
        /// IQTechnicalEngine, whose Properties bag is fetched once here and used by every getter.
        /// </summary>
        public TopsideWaterInjectionAdapter(Topside component)
        {
            _Topside = component;
            _Topside_TE = component;
            _TopsideProp = _Topside_TE.Properties;
        }

        #region ITopsideWaterInjectionAdapter Members

        public double WaterInjectionPumpCapacity_bbld
        {
            get
            {
                double waterInjectionPumpCapacity_bbld = this._TopsideProp["WICapacity"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

                #region remove item for injection lines
                double waterInjectionCapacity_BblPerDay = 0;
                foreach (QFieldDevComponent inboundPipeline in _Topside.InboundLinks)
                {
                    //If Inbound pipeline is a water injection pipeline then this component does not have a water injection pump
                    if (inboundPipeline.ComponentType == ComponentType.PIPELINE && 
                        HasWaterInjectionFlow(inboundPipeline, out waterInjectionCapacity_BblPerDay, true))
                    {
                        // The first matching inbound pipeline ends the getter, so outbound
                        // pipelines are never examined in that case.
                        return 0;
                    }
                }

                foreach(QFieldDevComponent outBoundPipeline in _Topside.OutboundLinks)
                {
                    if(outBoundPipeline.ComponentType == ComponentType.PIPELINE &&
                        HasWaterInjectionFlow(outBoundPipeline, out waterInjectionCapacity_BblPerDay, false))
                    {
                        // Example: WICapacity 50000 bbl/d with one outbound injection pipeline
                        // whose linked pipeline reports 20000 leaves 30000. A second one reporting
                        // 40000 would take it to -10000, which the clamp below turns into 0.
                        waterInjectionPumpCapacity_bbld -= waterInjectionCapacity_BblPerDay;
                    }
                }

                waterInjectionPumpCapacity_bbld = Math.Max(waterInjectionPumpCapacity_bbld, 0);
                
                #endregion
                return waterInjectionPumpCapacity_bbld;
            }
        }

        public double DeliveryPressureBara
        {
            get
            {
                // This reservoir-based default stays when the Manifolding sub-component is absent,
                // is not an IManifolding, or has no water injection.
                double injectionPressureBara = WaterInjectionPressure.DefaultPressureBara(this._TopsideProp["ReservoirPressure"].ToDouble(QUnitID.Pressure_Bars_absolute));

                QFieldDevSubComponent subComponent = _Topside.GetSubComponent(Topside.TopsidesSubComponent.Manifolding);

                IManifolding manifolding = subComponent as IManifolding;

                if (manifolding != null && manifolding.HasWaterInjection)
                {
                    injectionPressureBara = manifolding.WaterInjectionOperatingPressure_bara;
                }

                return injectionPressureBara;
            }
        }

        public double MaxAmbientAirTemperatureC
        {
            get
            {
                return this._TopsideProp["MaxAirTemp"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            }
        }

        #endregion

        #region ICompAdapter Members

        bool ITopsideWaterInjectionAdapter.HasElectricPowered
        {
            get { return _Topside.HasElectricPoweredSelected; }
        }
        #endregion

        #region pridate method
        /// <summary>
        /// Walks the pipeline's upstream links when inboundPipeline is true and its downstream
        /// links otherwise. It returns true at the first linked pipeline and reports that linked
        /// component's pump capacity through the out value.
        /// </summary>
        private bool HasWaterInjectionFlow(QFieldDevComponent pipeline, out double waterInjectionCapacity_bbld, 
            bool inboundPipeline)
        {
            // Zeroed first so that a false result leaves the out value at 0.
            waterInjectionCapacity_bbld = 0.0;
            System.Collections.Generic.List<QFieldDevComponent> linkedComponents;

            if (inboundPipeline)
            {
                linkedComponents = pipeline.InboundLinks;
            }
            else
            {
                linkedComponents = pipeline.OutboundLinks;
            }

            // The flow type is read from the pipeline passed in, not from the linked component, so
            // the test gives the same answer on every pass. The loop only decides which linked
            // pipeline supplies the capacity.
            foreach (QFieldDevComponent linkedComponent in linkedComponents)
            {
                //PipelineSizing doing save in QTech engine.
                //If Outbound pipeline is a water injection pipeline then this component has a water injection pump
                if (linkedComponent.ComponentType == ComponentType.PIPELINE &&
                    (pipeline as IQTechnicalEngine).Properties["FlowType"].ToInt() == (int)PipeSize.FlowType.WaterInjection)
                {
                    waterInjectionCapacity_bbld = (linkedComponent as IComponentSuperstructure).WaterInjPumpCapacityBblPerDay();
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
