/*
 * Exposes the streamlet source values of a mixer as the seven stream properties of the base stream
 * class. The constructor registers the mixer's prefixed properties in _qPropTE, and each override
 * reads its value back under the same key. Unlike the main inlet stream, all three flows,
 * temperature and pressure are editable. Only oil density and gas MW are marked read-only.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
namespace RalnoTo.Questor.Presentation {
	internal class StreamletSourceStream : OilProcessingStream {
		public StreamletSourceStream(Core.Technical.QStream stream, string streamName, OilProcessingMixer mixer) : base(stream, streamName, mixer) {
			// The mixer must implement IQTechnicalEngine, or the cast gives null and the lookups
			// below fail.
			IQTechnicalEngine PropItems = mixer as IQTechnicalEngine;

			// Each key must match the key its override reads, including the "StreamletSource_"
			// prefix.
			_qPropTE.AddQValueByRef(PropItems.Properties["StreamletSource_OilFlow"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["StreamletSource_GasFlow"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["StreamletSource_WaterFlow"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["StreamletSource_Temperature"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["StreamletSource_Pressure"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["StreamletSource_OilDensity"]);
			_qPropTE.AddQValueByRef(PropItems.Properties["StreamletSource_GasMW"]);
		}
		public override QValue OilFlowProperty {
			get {
				return _qPropTE["StreamletSource_OilFlow"];
			}
		}
		public override bool IsOilFlowReadOnly {
			get {
				return false;
			}
		}
		public override QValue GasFlowProperty {
			get {
				return _qPropTE["StreamletSource_GasFlow"];
			}
		}
		public override bool IsGasFlowReadOnly {
			get {
				return false;
			}
		}
		public override QValue WaterFlowProperty {
			get {
				return _qPropTE["StreamletSource_WaterFlow"];
			}
		}
		public override bool IsWaterFlowReadOnly {
			get {
				return false;
			}
		}
		public override QValue TemperatureProperty {
			get {
				return _qPropTE["StreamletSource_Temperature"];
			}
		}
		public override bool IsTemperatureReadOnly {
			get {
				return false;
			}
		}
		public override QValue PressureProperty {
			get {
				return _qPropTE["StreamletSource_Pressure"];
			}
		}
		public override bool IsPressureReadOnly {
			get {
				return false;
			}
		}
		public override QValue OilDensityProperty {
			get {
				return _qPropTE["StreamletSource_OilDensity"];
			}
		}
		/// <summary>
		/// These two flags, and the one for gas MW below, are the only read-only ones in this
		/// stream.
		/// </summary>
		public override bool IsOilDensityReadOnly {
			get {
				return true;
			}
		}
		public override QValue GasMWProperty {
			get {
				return _qPropTE["StreamletSource_GasMW"];
			}
		}
		public override bool IsGasMWReadOnly {
			get {
				return true;
			}
		}
	}
}
