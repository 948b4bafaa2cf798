using System;
using System.Text;

namespace RalnoTo.Common.Persistence.Impl {

	/// <summary>
	/// This class is the simplest form of location LocationProvider.
	/// This class only provides the location of the file, No location information
	/// will be used to obtain a portion of the data in the file.
	/// </summary>
	internal class FileLocation : ILocation {
		/// <summary>
		/// Only the XML mechanism is listed, so IsMechanismSupported returns true for that value
		/// alone.
		/// </summary>
		private static readonly EPersistenceMechanism[] supportedMechanisms = {
			EPersistenceMechanism.XML
		};

		/// <summary>
		/// The name is kept as given and not checked; relative paths resolve against the process
		/// working directory when used.
		/// </summary>
		private String filename;

        /// <summary>
        /// This constructor creates a FileLocation instance with the specified filename.
        /// </summary>
        /// <param name="filename">The file name where the data resides or will reside.</param>
        public FileLocation(String filename) {
            this.filename = filename;
        }

        /// <summary>
        /// This property provides the filename held by this location.
        /// </summary>
        public String Filename {
            get { return filename; }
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
        /// Returns false for a missing file and also when the path is null, invalid or not
        /// accessible, since File.Exists does not throw.
        /// </summary>
        public bool Exists() {
            return System.IO.File.Exists(filename);
        }

        /// <summary>
        /// The output has the form "&lt;full type name&gt;[Filename=&lt;name&gt;]"; a null name
        /// appends nothing.
        /// </summary>
        public override string ToString() {
            return new StringBuilder().Append(GetType().FullName)
                .Append( "[Filename=" ).Append( this.Filename ).Append( "]" )
                .ToString();
        }
    }
}
