/*
 * Exposes the inlet values of an oil processing engine as the seven stream properties that the
 * base stream class expects. The constructor looks up seven named properties in the engine's
 * property collection and registers each in _qPropTE. Each override then reads its value back from
 * _qPropTE under the same key. Oil flow, gas flow, oil density and gas MW are marked read-only,
 * while water flow, temperature and pressure stay editable.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation {
	internal class MainProcessingInletStream : OilProcessingStream {

		public MainProcessingInletStream(Core.Technical.QStream stream, string streamName, Domain.Component.OilProcessing oilProcessing) : base(stream, streamName, oilProcessing) {
			// The engine must implement IQTechnicalEngine; otherwise the cast gives null and the
			// first property lookup below fails.
			IQTechnicalEngine PropItems = oilProcessing as IQTechnicalEngine;

			// Each key registered here must match the key its override reads from _qPropTE, or
			// that getter asks for a name that was never added.
			_qPropTE.AddQValueByRef(PropItems.Properties["InletOilFlow"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["InletGasFlow"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["InletWaterFlow"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["InletTemperature"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["InletPressure"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["InletOilDensity"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["InletGasMW"]);
		}
		public override QValue OilFlowProperty {
			get {
				return _qPropTE["InletOilFlow"];
			}
		}
		public override bool IsOilFlowReadOnly {
			get {
				return true;
			}
		}
		public override QValue GasFlowProperty {
			get {
				return _qPropTE["InletGasFlow"];
			}
		}
		public override bool IsGasFlowReadOnly {
			get {
				return true;
			}
		}
		public override QValue WaterFlowProperty {
			get {
				return _qPropTE["InletWaterFlow"];
			}
		}
		public override bool IsWaterFlowReadOnly {
			get {
				return false;
			}
		}
		public override QValue TemperatureProperty {
			get {
				return _qPropTE["InletTemperature"];
			}
		}
		public override bool IsTemperatureReadOnly {
			get {
				return false;
			}
		}
		public override QValue PressureProperty {
			get {
				return _qPropTE["InletPressure"];
			}
		}
		public override bool IsPressureReadOnly {
			get {
				return false;
			}
		}
		public override QValue OilDensityProperty {
			get {
				return _qPropTE["InletOilDensity"];
			}
		}
		public override bool IsOilDensityReadOnly {
			get {
				return true;
			}
		}
		public override QValue GasMWProperty {
			get {
				return _qPropTE["InletGasMW"];
			}
		}
		public override bool IsGasMWReadOnly {
			get {
				return true;
			}
		}
	}
}
