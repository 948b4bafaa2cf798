/*
 * Mixes a main inlet stream with a secondary streamlet stream into one output oil stream. The
 * streamlet source is generated from the host OilProcessing's flow, temperature and pressure
 * values, and it is stored in the property set so it can be shown and recalculated. The stored
 * streamlet inlet component ID splits the inbound links into the streamlet input and the main
 * input. Calculate builds the streamlet source before mixing.
 * OilProcessingMixerAdapter.StreamletInput falls back to StreamletSource when no streamlet
 * component is attached, so that order matters.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Mixer component for streamlets.
    /// </summary>
    public class OilProcessingMixer : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {


        /// <summary>
        /// Holds the mixed output. It is filled in place with CopyStreamData, so references taken
        /// before a calculation see the new data.
        /// </summary>
        public QStream OilStream { get; } = new QStream();
        /// <summary>
        /// Gets the streamlet source.
        /// </summary>
        public QStream StreamletSource { get; } = new QStream();

        /// <summary>
        /// Constructor.
        /// </summary>
        public OilProcessingMixer(string name, IOilProcessingMixerAdapter adapter)
            : base(name, adapter)
        {
            Adapter = adapter;


            // Declares the properties from the QValueDefinition attributes on PropertyName.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
        }

        /// <summary>
        /// Gets the adapter.
        /// </summary>
        public IOilProcessingMixerAdapter Adapter { get; }

        /// <summary>
        /// Gets the input of the streamlet.
        /// </summary>
        public QStream StreamletInput
        {
            get { return Adapter.StreamletInput; }
        }

    
        /// <summary>
        /// Gets the attached "main" input component.
        /// </summary>
        public QFieldDevSubComponent MainInputComponent
        {
            get
            {
                // Picks the first inbound sub-component whose ID differs from the stored streamlet
                // ID. For example, with links A and B and stored ID "B", it returns A. With
                // several other links, the first in link order wins.
                string streamletInputId = _qPropTE[PropertyName.StreamletInletComponentId].ToString();
                return (from input in InboundLinks.OfType<QFieldDevSubComponent>()
                        where input.ID != streamletInputId
                        select input).FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets or sets the attached "streamlet input" component.
        /// </summary>
        public QFieldDevSubComponent StreamletInputComponent
        {
            get
            {
                QValue qCompId = _qPropTE[PropertyName.StreamletInletComponentId];
                // No streamlet component is selected, so there is no lookup.
                if (qCompId.IsNull)
                    return null;

                string thisCompId = qCompId.ToString();
                // Returns null if the stored ID no longer matches any inbound sub-component.
                return (from input in InboundLinks.OfType<QFieldDevSubComponent>()
                        where input.ID == thisCompId
                        select input).FirstOrDefault();
            }
            set
            {
                // Assigning null clears the stored ID, so the getter returns null afterwards.
                if (value == null)
                    _qPropTE[PropertyName.StreamletInletComponentId].ResetToNull();
                else
                {
                    _qPropTE[PropertyName.StreamletInletComponentId].Parse(value.ID);
                }
            }
        }

        /// <summary>
        /// Calculate the streamlet source
        /// </summary>
        QValueList CalculateStreamletSource()
        {
            // The host's values are stored with explicit units so that they can be read back below
            // in the units GenerateInputStream expects. Water flow is assigned directly as a value
            // and is not parsed.
            _qPropTE[PropertyName.StreamletSource_OilFlow].Parse(Adapter.HostOilProcessing.InputOilFlow_m3s, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
            _qPropTE[PropertyName.StreamletSource_GasFlow].Parse(Adapter.HostOilProcessing.InputGasFlow_MMScfDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            _qPropTE[PropertyName.StreamletSource_WaterFlow].Assign(Adapter.HostOilProcessing.Adapter.WaterRate);
            _qPropTE[PropertyName.StreamletSource_Temperature].Parse(Adapter.HostOilProcessing.Adapter.ArrivalTemperatureC, QUnitID.Temperature_Degrees_Centigrade);
            _qPropTE[PropertyName.StreamletSource_Pressure].Parse(Adapter.HostOilProcessing.Adapter.ArrivalPressureBar, QUnitID.Pressure_Bars_absolute);

            // Values are read back in fixed units so the generator gets m3/s, MMscf/d, degrees C
            // and bara, whatever unit was used when they were stored.
            double OilPrdB = _qPropTE[PropertyName.StreamletSource_OilFlow].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
            double GasPrdB = _qPropTE[PropertyName.StreamletSource_GasFlow].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            double WatPrdB = _qPropTE[PropertyName.StreamletSource_WaterFlow].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
            double TempPrdB = _qPropTE[PropertyName.StreamletSource_Temperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            double PresPrdB = _qPropTE[PropertyName.StreamletSource_Pressure].ToDouble(QUnitID.Pressure_Bars_absolute);

            //this creates the stream from the streamlet generator parameters in the oil processing above
            QStream stream = Adapter.HostOilProcessing.GenerateInputStream(OilPrdB, GasPrdB, WatPrdB, TempPrdB, PresPrdB);
            StreamletSource.CopyStreamData(stream);

            // The properties are overwritten with the values of the generated stream. The stored
            // oil flow becomes the stream's hydrocarbon volume flow, not the host's input value.
            _qPropTE[PropertyName.StreamletSource_OilFlow].Parse(StreamletSource.HCVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
            _qPropTE[PropertyName.StreamletSource_GasFlow].Parse(StreamletSource.GasStandardVolumeFlowMMSCFperDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            _qPropTE[PropertyName.StreamletSource_WaterFlow].Parse(StreamletSource.WaterVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
            _qPropTE[PropertyName.StreamletSource_Temperature].Parse(StreamletSource.Temperature, QUnitID.Temperature_Degrees_Centigrade);
            _qPropTE[PropertyName.StreamletSource_Pressure].Parse(StreamletSource.Pressure, QUnitID.Pressure_Bars_absolute);

            // Density and gas molecular weight come only from the generated stream. They have no
            // input counterpart.
            _qPropTE[PropertyName.StreamletSource_OilDensity].Parse(StreamletSource.HCDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            _qPropTE[PropertyName.StreamletSource_GasMW].Parse(StreamletSource.GasMW);

            // Returns seven values in a fixed order: oil, gas and water flow, temperature,
            // pressure, oil density and gas MW.
            return new QValueList(_qPropTE[PropertyName.StreamletSource_OilFlow], _qPropTE[PropertyName.StreamletSource_GasFlow],
                _qPropTE[PropertyName.StreamletSource_WaterFlow], _qPropTE[PropertyName.StreamletSource_Temperature],
                _qPropTE[PropertyName.StreamletSource_Pressure], _qPropTE[PropertyName.StreamletSource_OilDensity], _qPropTE[PropertyName.StreamletSource_GasMW]);
        }

        /// <summary>
        /// Calculate output stream.
        /// </summary>
        void CalculateOutputStream()
        {
            // Combines the main and streamlet streams with the QStream addition operator, then
            // copies the result into OilStream.
            QStream mixedStream = Adapter.MainInput + StreamletInput;
            OilStream.CopyStreamData(mixedStream);
        }

        #region IQTechnicalEngine implementation

        /// <summary>
        /// Implements <seealso cref="QFieldDevComponent._Custom_CalculatedProperties"/>
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get
            {
                return _qPropTE;
            }
            set
            {
                _qPropTE = value;
            }
        }

        /// <summary>
        /// See <seealso cref="IQTechnicalEngine.Calculate"/>.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            // Builds the streamlet source first, so a fallback streamlet input uses fresh data
            // when the streams are mixed.
            CalculateStreamletSource();
            CalculateOutputStream();
        }

        #endregion // IQTechnicalEngine implementation

        /// <summary>
        /// Recalculates the streamlet source values.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Ignores the value passed in. It recomputes and returns the whole streamlet source
            // list, so a change to any one value refreshes all seven.
            return CalculateStreamletSource();
        }

        /// <summary>
        /// Capex parameter name
        /// </summary>
        public static class PropertyName
        { 
            /// <summary>
            /// Stored as text and holds the ID of the inbound component treated as the streamlet
            /// input.
            /// </summary>
            [QValueDefinition("StreamletInletComponentId", "Streamlet input equipment ID", QValueType.Text, QUnitCategoryID.Dimensionless)]
            public const string StreamletInletComponentId = "StreamletInletComponentId";
        
            [QValueDefinition("StreamletSource_OilFlow", "Oil flow", QValueType.Real, QUnitCategoryID.OilFlow)]
            public const string StreamletSource_OilFlow = "StreamletSource_OilFlow";
            [QValueDefinition("StreamletSource_GasFlow", "Gas flow", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string StreamletSource_GasFlow = "StreamletSource_GasFlow";
            /// <summary>
            /// Uses the oil flow category because water flow is a liquid volume flow, read and
            /// written in cubic metres per second like oil.
            /// </summary>
            [QValueDefinition("StreamletSource_WaterFlow", "Water flow", QValueType.Real, QUnitCategoryID.OilFlow)]
            public const string StreamletSource_WaterFlow = "StreamletSource_WaterFlow";
            [QValueDefinition("StreamletSource_Temperature", "Temperature", QValueType.Real, QUnitCategoryID.Temperature)]
            public const string StreamletSource_Temperature = "StreamletSource_Temperature";
            [QValueDefinition("StreamletSource_Pressure", "Pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string StreamletSource_Pressure = "StreamletSource_Pressure";
            [QValueDefinition("StreamletSource_OilDensity", "Oil density", QValueType.Real, QUnitCategoryID.DensityLiquid)]
            public const string StreamletSource_OilDensity = "StreamletSource_OilDensity";
            [QValueDefinition("StreamletSource_GasMW", "Gas MW", QValueType.Real)]  // do not use the unit cause it does not exists in UnitNames.cs or else
            public const string StreamletSource_GasMW = "StreamletSource_GasMW";       // it will be errated into a constant, because it is part of UnitsExcel.xls
        }        
    }
}
