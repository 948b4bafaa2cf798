/*
 * Supplies the gas-processing calculation with its inputs, all taken from one topside. Streams
 * come from the topside's oil-processing sub-component, and temperatures and settings come from
 * its property set and technical database. Export flags come from the pipelines leaving the
 * container component. Every member is an explicit interface implementation, so callers reach it
 * only through IGasProcessingAdapter. Nothing is cached: each getter reads its source again, so
 * results follow the current topside and its links, while several members return fixed values
 * without reading anything.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.Core.Technical;
    using RalnoTo.Questor.DataAccess;
    using log4net;
    using RalnoTo.Common.Persistence.Attribute.Xml;
    using System;
    using System.Linq;
    using RalnoTo.Questor.Domain.Component.PipeSize;

    internal class TopsideGasProcessingAdapter : SubComponentDataAdapter, IGasProcessingAdapter, ICompAdapter
    {
        /// <summary>
        /// The logger is obtained for the Topside type, so debug lines from this adapter appear
        /// under that logger's name.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof (Topside));
        /// <summary>
        /// The same topside handed to the base constructor, kept to reach its sub-components,
        /// properties, technical database and its own adapter.
        /// </summary>
        private Topside _topsides;

        public TopsideGasProcessingAdapter(Topside topsides)
            : base(topsides)
        {
            _topsides = topsides;
        }

        QStream IGasProcessingAdapter.InputGasStream
        {
            get
            {
                // The as-cast gives null both when no oil-processing sub-component exists and when
                // it is of another type, and either way the getter returns null.
                OilProcessing oilProcessing  = _topsides.GetSubComponent(Topside.TopsidesSubComponent.OilProcessing) as OilProcessing;

                if(oilProcessing != null)
                {
                    QStream totalGas = oilProcessing.GetTotalGasOutput();

                    log.Debug("Total gas flow from OilProcessing: " + totalGas.GasVolumeFlow + " Sm3/s");

                    return totalGas;
                }
                return null;
            }
        }

        QStream IGasProcessingAdapter.InputOilStream
        {
            get
            {
                // Searches every sub-component of the topside's sub-project, not just this
                // topside's slot, and returns the first OilProcessing met, so with several of them
                // the order of SubComponents decides.
                foreach (QFieldDevSubComponent subComponent in _topsides.SubProject.SubComponents)
                {
                    if (subComponent is OilProcessing)
                    {
                        return (subComponent as OilProcessing).OutputOilStream;
                    }
                }
                // With no oil processing found, callers get an empty stream here rather than the
                // null that InputGasStream gives.
                return new QStream();
            }
        }

        QValue IGasProcessingAdapter.AirTemperature
        {
            get
            {
                return (_topsides as IQTechnicalEngine).Properties[Topside.PropertyName.MaxAirTemp];
            }
        }

        QValue IGasProcessingAdapter.CoolantInletTemperature
        {
            get 
            {
                // Location norm water temperature in degrees Celsius plus 5, so a norm of 10 °C
                // gives a coolant inlet of 15 °C.
                double dWaterNormTemp = JetDBReader.Technical.GetItem(DataItems.LocationNormWaterTemperature, QUnitID.Temperature_Degrees_Centigrade) + 5;
                // A new property set per call yields a typed temperature value with a unit
                // category; the value returned is looked up by the same "Temperature" name it was
                // created under.
                QProperties topsideProps = new QProperties();
                var qValue = topsideProps.CreateProperty(
                    "Temperature", 
                    QValueType.Real, 
                    QUnitCategoryID.Temperature
                );
                qValue.Parse(dWaterNormTemp, QUnitID.Temperature_Degrees_Centigrade);
                return topsideProps["Temperature"];
            }
        }

        bool IGasProcessingAdapter.IsOilCase
        {
            get { return (_topsides as IQTechnicalEngine).Properties[Topside.PropertyName.OilCase].ToBoolean(); }
        }

        bool IGasProcessingAdapter.GasExported
        {
            get
            {
                return IsPipelineConnected(FlowType.Gas);
            }
        }

        SelectedGasExportMethod IGasProcessingAdapter.GasExportMethod
        {
            get
            {
                // The integer stored under the GasExport property is cast straight to the enum; an
                // integer with no matching member passes through as an unnamed enum value.
                return (SelectedGasExportMethod)(containerComponent as IQTechnicalEngine).Properties[Topside.PropertyName.GasExport].ToInt();
            }
        }

        SelectedOilExportMethod IGasProcessingAdapter.OilExportMethod
        {
            get
            {
                return (SelectedOilExportMethod)(containerComponent as IQTechnicalEngine).Properties[Topside.PropertyName.OilExport].ToInt();
            }
        }

        bool IGasProcessingAdapter.IsExportingGasoline
        {
            get
            {
                return IsPipelineConnected(FlowType.Gasoline);
            }
        }

        bool IGasProcessingAdapter.IsExportingLPG
        {
            get
            {
                return IsPipelineConnected(FlowType.LPG);
            }
        }

        bool IGasProcessingAdapter.IsExportingNGL
        {
            get
            {
                return IsPipelineConnected(FlowType.NGL);
            }
        }

        /// <summary>
        /// True when any outbound link of the container component is a pipeline whose flow type
        /// equals the one asked for; other links are skipped and no links gives false. For example,
        /// a gas pipeline and an LPG pipeline make GasExported and IsExportingLPG true while
        /// gasoline and NGL stay false.
        /// </summary>
        private bool IsPipelineConnected(FlowType flowType)
        {
            QFieldDevComponent topsidesComp = (containerComponent as QFieldDevComponent);

            foreach (QFieldDevComponent el in topsidesComp.OutboundLinks)
            {
                if (el is IComponentPipeline pipeline)
                {
                    if ((FlowType)pipeline.FlowType() == flowType)
                        return true;
                }
            }

            return false;
        }            

        bool IGasProcessingAdapter.AirCooler
        {
            get 
            {
                // Reads this flag from the container component's technical database, whereas
                // GasCompressionCoolerType reads a different flag from the topside's own database.
                return (containerComponent as QFieldDevComponent).TechnicalDatabase.GetItemAsBool(DataItems.CoolingTypeAirCooler);
            }
        }

        bool IGasProcessingAdapter.GasDisposalGasoline
        {
            // Topsides report fixed answers for gasoline disposal, production facility and
            // elevation: false, false and zero.
            get
            {
                return false;
            }
        }

        bool IGasProcessingAdapter.IsProductionFacility
        {
            get { return false; }
        }

        bool IGasProcessingAdapter.StabilisationInOilProcessing
        {
            get
            {
                // A direct cast lets a null result through to the null test, so stabilisation
                // counts only when oil processing exists and has a reboiler.
                var oilProcess = (OilProcessing)_topsides.GetSubComponent(Topside.TopsidesSubComponent.OilProcessing);
                return (oilProcess != null && oilProcess.ReboilerPresent());
            }
        }

        double IGasProcessingAdapter.Elevation_m
        {
            get { return 0; }
        }

        HeatExchanger.HeatExchangerType IGasProcessingAdapter.GasCompressionCoolerType
        {
            // An air cooler is a fin-fan exchanger; without the flag the cooler is a water-cooled shell and tube.
            get { if (_topsides.TechnicalDatabase.GetItemAsBool(DataItems.GasCompressionCoolerTypeAir)) return HeatExchanger.HeatExchangerType.FinFan; else return HeatExchanger.HeatExchangerType.ShellAndTube; }
        }

        double IGasProcessingAdapter.MercuryConcentration_ug_nm3
        {
            // Mercury concentration and onstream days are passed on unchanged from the topside's
            // own adapter.
            get { return _topsides.Adapter.MercuryConcentration_ug_nm3; }
        }

        double IGasProcessingAdapter.Onstream_day_yr
        {
            get { return _topsides.Adapter.Onstream_day_yr; }
        }

        int IGasProcessingAdapter.MercuryRemovalLifeCycle_yr
        {
            // The database value is cast to int, which truncates toward zero, so 7.9 years becomes
            // 7.
            get { return (int)_topsides.TechnicalDatabase.GetItem(DataItems.MercuryRemovalLifecycle); }
        }

        bool IGasProcessingAdapter.PreferElectricDriver
        {
            // Follows the topside's electric-power selection.
            get { return _topsides.HasElectricPoweredSelected; }
        }

    }
}
