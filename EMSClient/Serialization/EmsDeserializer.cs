/*
 * Chooses how an EMS XML response becomes an object of the requested type.
 * SearchCustomerByCustomerIdentifierResponse is read directly with XmlSerializer. Types marked
 * with GeneratedCodeAttribute go to XsdGeneratedDeserializer, which applies the enum and
 * default-value overrides, and everything else goes to RestSharp's XmlDeserializer. The request's
 * root element, date format and namespace are copied onto the chosen deserializer before each
 * call.
 */
using RestSharp.Deserializers;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace EMSClient.Serialization
{
	// We need to use multiple implementations of IDeserializer because
	// some of our properties using unclear/ambiguous names can't be deserialized using the default RestSharp deserializer.
	internal class EmsDeserializer : IEmsDeserializer
	{
		/// <summary>
		/// Both deserializers are created once per EmsDeserializer and reused for every response.
		/// </summary>
		private readonly RestSharp.Serialization.Xml.IXmlDeserializer _generatedClassDeserializer;
		private readonly RestSharp.Serialization.Xml.IXmlDeserializer _handWrittenClassDeserializer;

		internal EmsDeserializer()
		{
			_generatedClassDeserializer = new XsdGeneratedDeserializer();
			_handWrittenClassDeserializer = new XmlDeserializer();
		}

		public T Deserialize<T>(RestSharp.IRestRequest request, RestSharp.IRestResponse response)
		{
			// Checked first: this type has no GeneratedCodeAttribute, and its XmlRoot and XmlArray
			// attributes are only honoured by XmlSerializer.
			if (typeof(T) == typeof(SearchCustomerByCustomerIdentifierResponse))
			{
				var serializer = new XmlSerializer(typeof(T));
				using (var reader = new StringReader(response.Content))
					return (T)serializer.Deserialize(reader);
			}
			var deserializer = GetDeserializerForType<T>();
			// Set on every call because the same shared instance serves all requests and would
			// otherwise keep the previous request's settings.
			deserializer.RootElement = request.RootElement;
			deserializer.DateFormat = request.DateFormat;
			deserializer.Namespace = request.XmlNamespace;
			return deserializer.Deserialize<T>(response);
		}

		private RestSharp.Serialization.Xml.IXmlDeserializer GetDeserializerForType<T>()
		{
			if (IsGeneratedClass<T>())
				return _generatedClassDeserializer;
			return _handWrittenClassDeserializer;
		}

		private static bool IsGeneratedClass<T>()
		{
			// Looks only at attributes declared on the type itself (inherit is false). The test is
			// true when an attribute's runtime type is GeneratedCodeAttribute.
			return typeof(T).GetCustomAttributes(false).Any(attr => attr.GetType().IsAssignableFrom(typeof(GeneratedCodeAttribute)));
		}
	}
}
