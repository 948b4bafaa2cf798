using System.IO;
using System.Text;

namespace RalnoTo.Common.Persistence.Impl {
	/// <summary>
	/// This class is a simple form of location LocationProvider.
	/// This class only provides a stream, No location information
	/// will be used to obtain a portion of the data in the stream.
	/// </summary>
	internal class StreamLocation : ILocation {
		/// <summary>
		/// Only the XML mechanism is listed, so IsMechanismSupported returns true for that value
		/// alone.
		/// </summary>
		private static readonly EPersistenceMechanism[] supportedMechanisms = {
			EPersistenceMechanism.XML
		};

        /// <summary>
        /// The caller owns the stream; this class never opens, positions or closes it.
        /// </summary>
        private Stream stream;

        /// <summary>
        /// This constructor creates a StreamLocation instance with the specified stream.
        /// </summary>
        /// <param name="stream">The stream which data is read from and written to.</param>
        public StreamLocation(Stream stream) {
            this.stream = stream;
        }

        /// <summary>
        /// This property provides the stream for reading and writing data.
        /// </summary>
		public Stream Stream {
            get { return stream; }
        }

        /// <summary>
        /// This method determines if the mechanism specified is one that the implementation supports.
        /// </summary>
        /// <param name="mechanism">The persistence mechanism to evaluate.</param>
        /// <returns>This method returns true if the mechanism is supported, otherwise it returns false.</returns>
        public bool IsMechanismSupported(EPersistenceMechanism mechanism) {
            bool supported = false;
			foreach (EPersistenceMechanism supporteMechanisme in supportedMechanisms) {
            	if (mechanism == supporteMechanisme) {
				    supported = true;
				    break;
				}
			}

            return supported;
        }

        /// <summary>
        /// This method determines if the source has content at the location specified.
        /// </summary>
        /// <returns>This method returns true if the source has some content, false otherwise.</returns>
        public bool Exists() {
            // Length needs a seekable stream; a non-seekable one throws NotSupportedException.
            // Content is judged by total length, not by what remains after the current position.
            if (stream.Length > 0) {
                return true;
            } else {
                return false;
            }
        }

        public override string ToString() {
            // The stream part is the stream's own ToString, usually just its type name.
            return new StringBuilder().Append(GetType().FullName)
                .Append( "[Stream=" ).Append( this.Stream ).Append( "]" )
                .ToString();
        }
    }
}
