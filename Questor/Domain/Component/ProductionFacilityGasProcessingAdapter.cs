/*
 * Builds the inputs that the gas processing model asks of a production facility: inlet gas and
 * liquid streams, cooling temperatures, export routes, cooler choices and site data. The inlet
 * streams come from the facility's oil processing sub-component. Separated and partial gas rates
 * from the facility properties are converted from standard to actual flow and added to the gas
 * stream. Export answers come from scanning the outbound links for onshore pipelines of a given
 * flow type. Other values are read from facility properties, the technical onshore database or the
 * facility's own adapter, and a few are fixed constants.
 */
using log4net;
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;
using ComponentType = RalnoTo.Questor.Domain.Component.ComponentType;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// <see cref="ProductionFacilityGasProcessingAdapter"/> is the way a <see cref="ProductionFacility"/> uses <see cref="GasProcessing"/>
    /// <para/>
    /// It collects an <see cref="OilProcessing"/> from the <see cref="ProductionFacility"/> and presents it to <see cref="GasProcessing"/> as a <see cref="QStream"/> for processing
    /// </summary>
    public class ProductionFacilityGasProcessingAdapter : SubComponentDataAdapter, IGasProcessingAdapter
    {
        #region -- Constructor

        static readonly ILog log = LogManager.GetLogger(typeof(ProductionFacility));
        /// <summary>
        /// Facility read for its properties, sub-components, databases and adapter; set once in the
        /// constructor.
        /// </summary>
        private ProductionFacility _productionFacility;

        public ProductionFacilityGasProcessingAdapter(ProductionFacility productionFacility)
            : base(productionFacility)
        {
            _productionFacility = productionFacility;
        }

        #endregion

        #region IGasProcessingAdapter

        /// <summary>
        /// Gets the inlet <see cref="QStream"/> for gas
        /// </summary>
        QStream IGasProcessingAdapter.InputGasStream
        {
            get
            {
                // The 'as' cast yields null if the sub-component is missing or of another type,
                // and then the property returns null. The liquid stream below falls back to an
                // empty stream instead.
                var op = _productionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing) as OilProcessing;
                if (op == null)
                    return null;

                // The gas output supplies the temperature and pressure used for the conversions
                // below. Its flow is logged in m3/s and summed directly with the converted extra
                // flows.
                var totalGas = op.GetTotalGasOutput();
                log.Debug("Total gas flow from OilProcessing: " + totalGas.GasVolumeFlow + " m3/s");

                QProperties p = _productionFacility.Properties;
                double T = totalGas.Temperature;
                double P = totalGas.Pressure;
                double GasMW = p["GasMW"].ToDouble();

                // convert the SeperatedGas and Partial gas flowrates in std flow, to actual flow in m3/s
                double seperatedGasActualFlow_m3ps = CalculateActualGasFlow_m3PerS(p["SeperatedGas"], T, P, GasMW);
                double partialGasActualFlow_m3ps = CalculateActualGasFlow_m3PerS(p["PartialGas"], T, P, GasMW);

                // Worked example: 0.5 m3/s from oil processing plus 0.33 and 0.10 m3/s of
                // converted separated and partial gas gives 0.93 m3/s. This total is written back
                // onto the stream object returned by GetTotalGasOutput.
                double TotalGasFlow_m3s = totalGas.GasVolumeFlow + seperatedGasActualFlow_m3ps + partialGasActualFlow_m3ps;
                totalGas.GasVolumeFlow = TotalGasFlow_m3s;

                log.Debug("Total gas flow into Gas processing: " + totalGas.GasVolumeFlow + " m3/s");

                return totalGas;
            }
        }

        /// <summary>
        /// Reads the standard rate in the USoilgas unit and converts it to actual flow at the given
        /// temperature and pressure, using Brill and Beggs compressibility. The result is then
        /// converted from millions of cubic feet per day to m3/s.
        /// </summary>
        private double CalculateActualGasFlow_m3PerS(QValue GasStandardFlow, double TemperatureDegC, double PressureBara, double GasMW)
        {
            double ActualFlow_MMCFD = GasVolumetricFlow.ConvertStandardToActual(GasStandardFlow.ToDouble(QUnits.general.USoilgas), TemperatureDegC, PressureBara, GasMW, CompressibilityCalculationType.Brill_Beggs);
            // Multiplying by one million gives cubic feet per day; dividing by 35.315 cubic feet
            // per cubic metre and then by 86400 seconds per day gives m3/s. For example, 1 MMCFD
            // is about 28317 m3/d, or about 0.328 m3/s.
            double ActualFlow_m3PerS = ActualFlow_MMCFD * 1000000 / 35.315 / 86400d;
            return ActualFlow_m3PerS;

        }

        /// <summary>
        /// Gets the inlet <see cref="QStream"/> for liquids (gross fluids)
        /// </summary>
        QStream IGasProcessingAdapter.InputOilStream
        {
            get
            {
                // A direct cast: a missing sub-component gives null and so an empty stream, while
                // a sub-component of another type throws InvalidCastException.
                var op = (OilProcessing)_productionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (op != null)
                    return op.OutputOilStream;

                return new QStream();
            }
        }

        QValue IGasProcessingAdapter.AirTemperature
        {
            get { return _productionFacility.Properties["MaxAmbientTemp"]; }
        }

        QValue IGasProcessingAdapter.CoolantInletTemperature
        {
            get
            {
                // Coolant is taken as 2 °C below the maximum ambient temperature, so 35 °C gives
                // 33 °C. A fresh QProperties is built so that the result comes back as a QValue in
                // the temperature unit category.
                double v = _productionFacility.Properties["MaxAmbientTemp"].ToDouble(QUnits.generaltemperature.Cdegree) - 2d;
                QProperties p = new QProperties();
                string name = "Temperature";
                p.CreateProperty(name, QValueType.Real, QUnitCategories.generaltemperature).Parse(v, QUnits.generaltemperature.Cdegree);
                return p[name];
            }
        }

        bool IGasProcessingAdapter.IsOilCase
        {
            get
            {
                return _productionFacility.Properties["OilCase"].ToBoolean();
            }
        }

        /// <summary>
        /// Determines if gas export to another facility is envisaged for this facility
        /// </summary>
        bool IGasProcessingAdapter.GasExported
        {
            get
            {
                return IsPipelineConnected(PipeSize.FlowType.Gas);
            }
        }

        SelectedGasExportMethod IGasProcessingAdapter.GasExportMethod
        {
            get
            {
                // Order of precedence: a connected gas pipeline wins, then any gas injection
                // capacity above zero; otherwise flare/fuel two-phase stays as the default.
                SelectedGasExportMethod m = SelectedGasExportMethod.FlareFuelTwoPhase;
                if (((IGasProcessingAdapter)this).GasExported)
                    m = SelectedGasExportMethod.PipelineTieIn;
                else if (_productionFacility.Properties.Items("CapacityGasInj").ToDouble(QUnits.general.USoilgas) > 0)
                    m = SelectedGasExportMethod.InjectIntoReservoir;
                return m;
            }
        }

        SelectedOilExportMethod IGasProcessingAdapter.OilExportMethod
        {
            get
            {
                SelectedOilExportMethod m = SelectedOilExportMethod.Shore;
                // Any connected oil, NGL or gasoline pipeline keeps the method at Shore, even if a
                // gas-type pipeline is also connected.
                bool isExportingNGL = false;

                // gasoline(stab.), ngl(stab), lpg(stab) => same options for the Export.
                if (IsPipelineConnected(PipeSize.FlowType.Oil) ||
                    IsPipelineConnected(PipeSize.FlowType.NGL) ||
                    IsPipelineConnected(PipeSize.FlowType.Gasoline))
                {
                    isExportingNGL = true;
                }

                // Only when none of those pipelines exists can a gas, LPG or oil-and-gas pipeline
                // switch the method to pipeline tie-in. A facility whose only export line is gas
                // returns PipelineTieIn.
                if (!isExportingNGL) // after Gasoline, NGL, LPG
                {
                    // Oil Export => gasoline(Unstab.), ngl, lpg => same options for PCU!
                    if (IsPipelineConnected(PipeSize.FlowType.Gas) ||
                        IsPipelineConnected(PipeSize.FlowType.LPG) ||
                        IsPipelineConnected(PipeSize.FlowType.OilAndGas))
                    {
                        m = SelectedOilExportMethod.PipelineTieIn;
                    }
                }

                return m;
            }
        }

        bool IGasProcessingAdapter.IsExportingGasoline
        {
            get { return IsPipelineConnected(PipeSize.FlowType.Gasoline); }
        }

        bool IGasProcessingAdapter.IsExportingLPG
        {
            get { return IsPipelineConnected(PipeSize.FlowType.LPG); }
        }

        bool IGasProcessingAdapter.IsExportingNGL
        {
            get { return IsPipelineConnected(PipeSize.FlowType.NGL); }
        }

        /// <summary>
        /// Scans the outbound links of the base adapter's container component and returns true at
        /// the first onshore pipeline whose flow type matches. No links, or no match, gives false.
        /// </summary>
        private bool IsPipelineConnected(PipeSize.FlowType flowType)
        {
            foreach (QFieldDevComponent outboundComp in (containerComponent as QFieldDevComponent).OutboundLinks)
            {
                // Checks whether the component is a pipeline with the same flow type
                if (outboundComp is PipelineOnshore &&
                    (outboundComp as PipelineOnshore).Flow == flowType)
                    return true;
            }

            return false;
        }

        bool IGasProcessingAdapter.AirCooler
        {
            get
            {
                // Reads a fixed boolean item from the container component's onshore technical
                // database.
                return (containerComponent as QFieldDevComponent).TechnicalOnshoreDatabase.GetItemAsBool((DataItem)23102601);
            }
        }

        bool IGasProcessingAdapter.GasDisposalGasoline
        {
            get
            {
                return false;
            }
        }

        bool IGasProcessingAdapter.IsProductionFacility
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Gets a value indicating if a reboiler exists in oil processing
        /// </summary>
        bool IGasProcessingAdapter.StabilisationInOilProcessing
        {
            get
            {
                OilProcessing op = (OilProcessing)_productionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                // Without an oil processing sub-component, no reboiler is reported.
                return (op != null) && op.ReboilerPresent();
            }
        }

        double IGasProcessingAdapter.Elevation_m
        {
            get { return _productionFacility.Properties["Elevation"].ToDouble(QUnits.generaldistance.m); }
        }

        HeatExchanger.HeatExchangerType IGasProcessingAdapter.GasCompressionCoolerType
        {
            get
            {
                // A true database flag selects fin-fan coolers; otherwise shell-and-tube is
                // returned.
                if (_productionFacility.TechnicalOnshoreDatabase.GetItemAsBool((DataItem)23102701))
                    return HeatExchanger.HeatExchangerType.FinFan;

                return HeatExchanger.HeatExchangerType.ShellAndTube;
            }
        }

        double IGasProcessingAdapter.MercuryConcentration_ug_nm3
        {
            get
            {
                // Mercury concentration and onstream days are passed through unchanged from the
                // facility's own adapter.
                return _productionFacility.Adapter.MercuryConcentration_ug_nm3;
            }
        }

        double IGasProcessingAdapter.Onstream_day_yr
        {
            get
            {
                return _productionFacility.Adapter.Onstream_day_yr;
            }
        }

        int IGasProcessingAdapter.MercuryRemovalLifeCycle_yr
        {
            get
            {
                // The value read in years is truncated by the int cast, so 4.9 years becomes 4.
                return (int)_productionFacility.TechnicalOnshoreDatabase.GetItem((DataItem)27003101, QUnits.general.Tyear);
            }
        }

        bool IGasProcessingAdapter.PreferElectricDriver
        {
            get { return false; }
        }
        #endregion
    }
}
