/*
 * Root <persistence> object of the version configuration, which MigratorFactory reads through the
 * XML persister.
 */
using System;
using RalnoTo.Common.Persistence.Attribute.Xml;

namespace RalnoTo.Common.Persistence.Version.Value
{
	[XmlRoot("persistence")]
	internal class PersistenceValue : IPersistable
	{
		private const String VERSION = "1.0";
		private String version;
		private PersistableValue[] persistable;


		public PersistenceValue()
		{
			// XmlPersister.Read compares this with the document's version attribute and raises its
			// version-difference event on a mismatch.
			version = VERSION;
		}


		[XmlElement("persistable")]
		public PersistableValue[] Persistable {
			get { return persistable; }
			set { persistable = value; }
		}

		public String Version {
			get { return version; }
			set { version = value; }
		}
	}
}
