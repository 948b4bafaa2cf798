using System.IO;
using System.Text;

namespace RalnoTo.Common.Persistence.Impl {
    /// <summary>
    /// This class is a simple form of location LocationProvider.
    /// This class only provides a reader and a writer, No location information
    /// will be used to obtain a portion of the data read.
    /// </summary>
    internal class TextLocation : ILocation {
		/// <summary>
		/// Only the XML mechanism is listed, so IsMechanismSupported returns true for that value
		/// alone.
		/// </summary>
		private static readonly EPersistenceMechanism[] supportedMechanisms = {
			EPersistenceMechanism.XML
		};

        /// <summary>
        /// Either side may be null: a read-only location has no writer and a write-only one has no
        /// reader.
        /// </summary>
        private TextReader reader;
        private TextWriter writer;

        /// <summary>
        /// This constructor creates a TextLocation instance with the specified readers and writers.
        /// </summary>
        /// <param name="reader">The source which data is read from.</param>
        /// <param name="writer">The destination to which data is written to.</param>
        public TextLocation(TextReader reader, TextWriter writer) {
            this.reader = reader;
            this.writer = writer;
        }

        /// <summary>
        /// This property provides the source for reading data from.
        /// </summary>
		public TextReader Reader {
            get { return reader; }
        }

        /// <summary>
        /// This property provides the source to write data to.
        /// </summary>
        public TextWriter Writer {
            get { return writer; }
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
            // Peek does not consume a character, so a later load still sees the first one; a
            // reader at its end returns -1 and counts as empty.
            if (reader != null && reader.Peek() > -1) {
                return true;
            }
            else {
                return false;
            }
        }

        public override string ToString() {
            // The output has the form "[<type>=[TextReader=...][TextWriter=...]", with "null" for
            // a missing side.
            StringBuilder sb = new StringBuilder().Append("[")
                                            .Append(GetType().FullName).Append("=");

            sb.Append("[TextReader=");
            if (this.Reader != null) {
                sb.Append(this.Reader.ToString());
            } else {
                sb.Append("null");
            }
            sb.Append("]");

            sb.Append("[TextWriter=");
            if (this.Writer != null) {
                sb.Append(this.Writer.ToString());
            } else {
                sb.Append("null");
            }
            sb.Append("]");

            return sb.ToString();
        }
    }
}
