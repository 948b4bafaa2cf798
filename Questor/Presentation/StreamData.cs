/*
 * Pairs one stream with the equipment before and after it and with its oil, gas or water type. The
 * report section reads the stream from instances kept in link tags. Only Stream and StreamID can
 * change after construction.
 */
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation;

namespace RalnoTo.Questor.Presentation {
	internal class StreamData {

		#region --- members ---

		private QFieldDevSubComponent _PreviousEquipment;
		private QStream _Stream;
		private QFieldDevSubComponent _NextEquipment;
		private StreamTypes _streamType;

		#endregion

		/// <summary>
		/// The values start at 1, so a default StreamTypes value of 0 matches no named member.
		/// </summary>
		public enum StreamTypes {
			Oil = 1,
			Gas = 2,
			Water = 3
		}

		public StreamData (
			QFieldDevSubComponent PreviousEquipment,
			QStream Stream,
			QFieldDevSubComponent NextEquipment,
			StreamTypes TypeOfStream) {

			_PreviousEquipment = PreviousEquipment;
			_Stream = Stream;
			_NextEquipment = NextEquipment;
			_streamType = TypeOfStream;

		}

		public QFieldDevSubComponent PreviousEquipment {

			get {
				return _PreviousEquipment;
			}

		}

		public QStream Stream {

			get  {
				return _Stream;
			}
			set {
				_Stream = value;
			}

		}

		public QFieldDevSubComponent NextEquipment {

			get {
				return _NextEquipment;
			}

		}

		public StreamTypes StreamType {
			get {
				return _streamType;
			}
		}

		public int StreamID { get; set; }
	}
}
