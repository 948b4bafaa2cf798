/*
 * Writes a request object as XML with the same override-aware serializers used for reading,
 * declaring application/xml and UTF-8. Passing a namespace table that maps the empty prefix to
 * Namespace replaces XmlSerializer's default xsi and xsd prefix declarations in the output.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using RestSharp.Serializers;

namespace EMSClient.Serialization
{
	internal class XsdGeneratedSerializer : RestSharp.Serialization.Xml.IXmlSerializer
	{
		public XsdGeneratedSerializer()
		{
			ContentType = "application/xml";
			Encoding = Encoding.UTF8;
		}

		public string Serialize(object obj)
		{
			using (var stringWriter = new EncodingStringWriter(Encoding))
			{
				// Uses the runtime type of obj, not a declared type, so the overrides for that
				// concrete generated class apply.
				var serializer = new XmlSerializerFactory().Create(obj.GetType());
				serializer.Serialize(stringWriter, obj, CreateXmlNamespace());
				return stringWriter.ToString();
			}
		}

		private XmlSerializerNamespaces CreateXmlNamespace()
		{
			var emptyNamepsaces = new XmlSerializerNamespaces();
			emptyNamepsaces.Add(string.Empty, Namespace);

			return emptyNamepsaces;
		}

		public string RootElement { get; set; }

		public string Namespace { get; set; }

		public string DateFormat { get; set; }

		public string ContentType { get; set; }

		public Encoding Encoding { get; set; }

		/// <summary>
		/// StringWriter reports UTF-16 by default. Overriding Encoding makes the XML declaration
		/// written by XmlSerializer name the configured encoding, UTF-8 here.
		/// </summary>
		private class EncodingStringWriter : StringWriter
		{
			public EncodingStringWriter(Encoding encoding)
			{
				Encoding = encoding;
			}

			public override Encoding Encoding { get; }
		}
	}
}
