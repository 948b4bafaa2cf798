using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation {
	/// <summary>
	/// Stream form data for a stream no input stands behind: its values are read from the stream
	/// itself and none can be edited.
	/// </summary>
	internal class ReadOnlyStream : OilProcessingStream {

		public ReadOnlyStream(Core.Technical.QStream stream, string streamName) : this(stream, streamName, null) {
		}

		protected ReadOnlyStream(Core.Technical.QStream stream, string streamName, QFieldDevComponent owner) : base(stream, streamName, owner) {
			_qPropTE.CreateProperty("OilFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow).Parse(stream.HCVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
			_qPropTE.CreateProperty("GasFlow", QValueType.Real, QUnitCategoryID.GasStandardFlow).Parse(stream.GasStandardVolumeFlowMMSCFperDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
			_qPropTE.CreateProperty("WaterFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow).Parse(stream.WaterVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
			_qPropTE.CreateProperty("Temperature", QValueType.Real, QUnitCategoryID.Temperature).Parse(stream.Temperature, QUnitID.Temperature_Degrees_Centigrade);
			_qPropTE.CreateProperty("Pressure", QValueType.Real, QUnitCategoryID.Pressure).Parse(stream.Pressure, QUnitID.Pressure_Bars_absolute);
			_qPropTE.CreateProperty("OilDensity", QValueType.Real, QUnitCategoryID.DensityLiquid).Parse(stream.HCDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
			_qPropTE.CreateProperty("GasMW", QValueType.Real).Parse(stream.GasMW);
		}
		public override QValue OilFlowProperty { get { return _qPropTE["OilFlow"]; } }
		public override bool IsOilFlowReadOnly { get { return true; } }
		public override QValue GasFlowProperty { get { return _qPropTE["GasFlow"]; } }
		public override bool IsGasFlowReadOnly { get { return true; } }
		public override QValue WaterFlowProperty { get { return _qPropTE["WaterFlow"]; } }
		public override bool IsWaterFlowReadOnly { get { return true; } }
		public override QValue TemperatureProperty { get { return _qPropTE["Temperature"]; } }
		public override bool IsTemperatureReadOnly { get { return true; } }
		public override QValue PressureProperty { get { return _qPropTE["Pressure"]; } }
		public override bool IsPressureReadOnly { get { return true; } }
		public override QValue OilDensityProperty { get { return _qPropTE["OilDensity"]; } }
		public override bool IsOilDensityReadOnly { get { return true; } }
		public override QValue GasMWProperty { get { return _qPropTE["GasMW"]; } }
		public override bool IsGasMWReadOnly { get { return true; } }
	}

	/// <summary>
	/// Stream form data for the desalter's water heater inlet. The oil processing engine holds no
	/// input for this stream, so its values are shown from the stream and can't be edited.
	/// </summary>
	internal class WaterHeaterInletStream : ReadOnlyStream {
		public WaterHeaterInletStream(Core.Technical.QStream stream, string streamName, Domain.Component.OilProcessing oilProcessing) : base(stream, streamName, oilProcessing) {
		}
	}
}
