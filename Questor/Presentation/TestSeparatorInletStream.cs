using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation {
	/// <summary>
	/// Stream form data for the test separator inlet, bound to the oil processing engine's test
	/// separator properties. Like the plant inlet, oil and gas flow, oil density and gas MW are
	/// shown only; water flow, temperature and pressure are edited.
	/// </summary>
	internal class TestSeparatorInletStream : OilProcessingStream {

		public TestSeparatorInletStream(Core.Technical.QStream stream, string streamName, Domain.Component.OilProcessing oilProcessing) : base(stream, streamName, oilProcessing) {
			IQTechnicalEngine PropItems = oilProcessing as IQTechnicalEngine;
			_qPropTE.AddQValueByRef(PropItems.Properties["Flow"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["TestSepGasFlow"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["TestSepH20Flow"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["Temperature"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["Pressure"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["TestSepOilDensity"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["TestSepGasMW"]);
		}
		public override QValue OilFlowProperty { get { return _qPropTE["Flow"]; } }
		public override bool IsOilFlowReadOnly { get { return true; } }
		public override QValue GasFlowProperty { get { return _qPropTE["TestSepGasFlow"]; } }
		public override bool IsGasFlowReadOnly { get { return true; } }
		public override QValue WaterFlowProperty { get { return _qPropTE["TestSepH20Flow"]; } }
		public override bool IsWaterFlowReadOnly { get { return false; } }
		public override QValue TemperatureProperty { get { return _qPropTE["Temperature"]; } }
		public override bool IsTemperatureReadOnly { get { return false; } }
		public override QValue PressureProperty { get { return _qPropTE["Pressure"]; } }
		public override bool IsPressureReadOnly { get { return false; } }
		public override QValue OilDensityProperty { get { return _qPropTE["TestSepOilDensity"]; } }
		public override bool IsOilDensityReadOnly { get { return true; } }
		public override QValue GasMWProperty { get { return _qPropTE["TestSepGasMW"]; } }
		public override bool IsGasMWReadOnly { get { return true; } }
	}
}
