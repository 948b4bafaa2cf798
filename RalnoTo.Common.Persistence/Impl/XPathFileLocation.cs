using System;
using System.Text;

namespace RalnoTo.Common.Persistence.Impl {

	/// <summary>
	/// This class is an extension to the FileLocation class.  This class is more
	/// useful for XML data instances.  This class provides a location and a query
	/// into the specified file.
	/// </summary>
	internal class XPathFileLocation : FileLocation {
		/// <summary>
		/// Duplicates the base list; it is not used by the inherited IsMechanismSupported.
		/// </summary>
		private static readonly EPersistenceMechanism[] supportedMechanisms = { 
			EPersistenceMechanism.XML 
		};

		/// <summary>
		/// A null XPath makes reads use the document element and makes writes append at the
		/// document root.
		/// </summary>
		private String xpath;

        /// <summary>
        /// This constructor creates an XPathFileLocation with the specified filename and xpath query.
        /// </summary>
        /// <param name="filename">The file name to read the xml data from or write the xml data to.</param>
        /// <param name="xpath">The xpath query to produce the node(s) representing the data to use.</param>
        public XPathFileLocation(String filename, String xpath) : base(filename) {
            this.xpath = xpath;
        }

        /// <summary>
        /// This property provides the xpath query specified by the caller.
        /// </summary>
        public String XPath {
            get { return xpath; }
        }

        public override string ToString() {
            // The output has the form "<type>[Filename=<name>][XPath=<query>]".
            return new StringBuilder().Append(GetType().FullName)
                .Append( "[Filename=" ).Append(this.Filename).Append("]" )
                .Append( "[XPath=" ).Append( this.XPath ).Append ("]" )
                .ToString();
        }
    }
}
