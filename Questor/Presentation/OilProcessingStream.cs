using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation {
	/// <summary>
	/// The seven values of one oil processing stream as the stream form shows them. A subclass
	/// adds its owner's properties to _qPropTE and says which of them the user may edit; an edit is
	/// recalculated by the owner.
	/// </summary>
	internal abstract class OilProcessingStream : QFieldDevSubComponent, IRecalculable {
		protected QProperties _qPropTE = new QProperties();
		private readonly IRecalculable _owner;

		protected OilProcessingStream(Core.Technical.QStream stream, string streamName, QFieldDevComponent owner) : base(streamName) {
			this.Stream = stream;
			this.StreamName = streamName;
			_owner = owner as IRecalculable;
		}

		public Core.Technical.QStream Stream { get; private set; }
		public string StreamName { get; private set; }

		public abstract QValue OilFlowProperty { get; }
		public abstract bool IsOilFlowReadOnly { get; }
		public abstract QValue GasFlowProperty { get; }
		public abstract bool IsGasFlowReadOnly { get; }
		public abstract QValue WaterFlowProperty { get; }
		public abstract bool IsWaterFlowReadOnly { get; }
		public abstract QValue TemperatureProperty { get; }
		public abstract bool IsTemperatureReadOnly { get; }
		public abstract QValue PressureProperty { get; }
		public abstract bool IsPressureReadOnly { get; }
		public abstract QValue OilDensityProperty { get; }
		public abstract bool IsOilDensityReadOnly { get; }
		public abstract QValue GasMWProperty { get; }
		public abstract bool IsGasMWReadOnly { get; }

		/// <summary>
		/// The owner recalculates the edited value; a stream without an owner changes nothing.
		/// </summary>
		public QValueList Recalculate(QValue ValueToRecalculate) {
			return _owner == null ? null : _owner.Recalculate(ValueToRecalculate);
		}
	}
}
