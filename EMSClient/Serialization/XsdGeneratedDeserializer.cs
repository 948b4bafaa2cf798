/*
 * Reads an EMS response body into an XSD-generated type through the override-aware serializer. A
 * null or empty body yields default(T), which is null for classes.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using RestSharp;
using RestSharp.Deserializers;

namespace EMSClient.Serialization
{
	internal class XsdGeneratedDeserializer : RestSharp.Serialization.Xml.IXmlDeserializer
	{
		public string DateFormat { get; set; }
		public string Namespace { get; set; }
		public string RootElement { get; set; }

		public T Deserialize<T>(IRestResponse response)
		{
			if (String.IsNullOrEmpty(response.Content))
				return default(T);

			// The body text is re-encoded to UTF-8 bytes so XmlSerializer reads it from a stream.
			using (Stream responseStream = new MemoryStream(Encoding.UTF8.GetBytes(response.Content)))
			{
				// A new factory is made per call, and the shared cache keeps it from building a
				// new serializer each time.
				var serializer = new XmlSerializerFactory().Create(typeof(T));
				return (T)serializer.Deserialize(responseStream);
			}
		}
	}
}
