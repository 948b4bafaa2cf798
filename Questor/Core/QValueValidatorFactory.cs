using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.IO;

namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// Builds validators from "Validation" XML nodes. External validators are cached under their
	/// assembly, resource and name for the life of the process.
	/// </summary>
	public static class QValueValidatorFactory
	{
		#region Member Variables

		/// <summary>
		/// Entries are never removed, and one instance is shared by every value that names the same
		/// external validator.
		/// </summary>
		private static Dictionary<string, IQValueValidator> _ExternalValidatorCache =
			new Dictionary<string, IQValueValidator>();

		#endregion

		#region Constructor
		#endregion

		#region Methods

		/// <summary>
		/// Returns null for a null node, a node not named "Validation", or a Type other than
		/// StaticRange or External, so callers must accept null.
		/// </summary>
		internal static IQValueValidator Create(XmlNode xmlnodQValueValidation)
		{
			IQValueValidator Validator = null;

			//
			// Verify that the node is a Validation node.
			//
			if (xmlnodQValueValidation != null &&
				xmlnodQValueValidation.Name == "Validation")
			{
				//
				// Parse the document for the key attributes.
				//
				switch (QValueValidatorFactory.ReadAttribute(xmlnodQValueValidation, "Type"))
				{
					case "StaticRange":
						// The node is kept, and the limits are parsed on the first Validate call.
						Validator = new StaticRangeQValueValidator(xmlnodQValueValidation);
						break;
					case "External":
						Validator = CreateExternalValidator(xmlnodQValueValidation);
						break;
				}
			}

			return Validator;
		}

		/// <summary>
		/// Creates an IQValueValidator.
		/// </summary>
		/// <param name="AssemblyName">Name of assembly containing validator resource.</param>
		/// <param name="ResourcePath">Path to validator resource within assembly.</param>
		/// <param name="ValidatorName">Name of validator within validator list.</param>
		/// <returns></returns>
		public static IQValueValidator Create(string AssemblyName, string ResourcePath, string ValidatorName)
		{
			//
			// Check cache first.
			//
			IQValueValidator Validator = null;
			// The three parts are joined with ';'. For example, ("A", "B", "C") gives "A;B;C".
			string ValidatorKey = GenerateValidatorKey(AssemblyName, ResourcePath, ValidatorName);
			if (_ExternalValidatorCache.ContainsKey(ValidatorKey))
			{
				Validator = _ExternalValidatorCache[ValidatorKey];
			}
			else
			{
				//
				// Load the XML resource.
				//
				XmlDocument XMLDoc =
					GetEmbeddedResourceXMLDoc(LoadAssembly(AssemblyName), ResourcePath);

				if (XMLDoc != null)
				{
					// The name is inserted as-is inside single quotes, so it must not contain an
					// apostrophe.
					string XPath = string.Format("QValueValidatorList/QValueValidator[@Name='{0}']/Validation",
						ValidatorName);
					XmlNode xmlnodQValueValidator =	XMLDoc.SelectSingleNode(XPath);
					if (xmlnodQValueValidator != null)
					{
						// Create can return null for an unknown Type. That null is cached too, so
						// later requests return null without reading the resource again.
						Validator = Create(xmlnodQValueValidator);

						//
						// Cache validator.
						//
						_ExternalValidatorCache.Add(ValidatorKey, Validator);
					}
				}
			}

			return Validator;
		}

		private static IQValueValidator CreateExternalValidator(XmlNode xmlnodQValueValidation)
		{
			IQValueValidator Validator = null;

			//
			// Verify that the node is a Validation node.
			//
			if (xmlnodQValueValidation.Name == "Validation")
			{
				XmlNode xmlnodExternalValidator = xmlnodQValueValidation.SelectSingleNode("ExternalValidator");
				if (xmlnodExternalValidator != null)
				{
					string AssemblyName = ReadAttribute(xmlnodExternalValidator, "AssemblyName");
					string ResourcePath = ReadAttribute(xmlnodExternalValidator, "ResourcePath");
					string ValidatorName = ReadAttribute(xmlnodExternalValidator, "ValidatorName");
					// Missing attributes arrive as empty strings, and Assembly.Load throws
					// ArgumentException for an empty name.
					Validator = Create(AssemblyName, ResourcePath, ValidatorName);
				}
			} // if (xmlnodQValueValidation.Name == "Validation")

			return Validator;
		}

		/// <summary>
		/// The parts the callers name ("Core") are built into one assembly with this factory, so a
		/// name that no assembly answers to is looked up in this one.
		/// </summary>
		private static Assembly LoadAssembly(string AssemblyName)
		{
			try
			{
				return Assembly.Load(AssemblyName);
			}
			catch (FileNotFoundException)
			{
				return typeof(QValueValidatorFactory).Assembly;
			}
		}

		private static string GenerateValidatorKey(string AssemblyName, string ResourcePath, string ValidatorName)
		{
			return string.Format("{0};{1};{2}",
				AssemblyName, ResourcePath, ValidatorName);
		}

		private static string ReadAttribute(XmlNode xmlnodContainingAttribute, string AttributeName)
		{
			string AttributeValue = string.Empty;
			XmlNode xmlnodAttribute = xmlnodContainingAttribute.Attributes.GetNamedItem(AttributeName);
			if (xmlnodAttribute != null)
			{
				AttributeValue = xmlnodAttribute.Value;
			}
			return AttributeValue;
		}

		/// <summary>
		/// Gets the referenced XML document.
		/// </summary>
		/// <param name="assembly">The calling assembly containing the 'XML' directory.</param>
		/// <param name="Identifier">The assembly name location for the stream to open.</param>
		/// <returns>The XML document.</returns>
		private static XmlDocument GetEmbeddedResourceXMLDoc(Assembly assembly, string Identifier)
		{
			Stream MasterStream = GetEmbeddedResourceStream(assembly, Identifier);

			XmlDocument doc = new XmlDocument();
			doc.Load(MasterStream);
			// The document does not hold on to the stream after Load, so it can be closed here.
			MasterStream.Close();
			return doc;
		}

		/// <summary>
		/// Returns a stream for the specified embedded resource.
		/// </summary>
		/// <param name="assembly">Assembly to look in for the embedded resource.</param>
		/// <param name="Identifier">Resource name to look for within the specified assembly.</param>
		/// <returns>Stream object on the requested resource.</returns>
		private static Stream GetEmbeddedResourceStream(Assembly assembly, string Identifier)
		{
			// The reader is only used to get the underlying stream back; the caller closes that
			// stream.
			StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(Identifier));
			return reader.BaseStream;
		}
	
		#endregion

	}
}
