/*
 * Turns an object graph rooted at an IPersistable into XML through an XmlWriter, and rebuilds it
 * from an XmlReader. Each member becomes an XML attribute, text or a child element, chosen from
 * the Xml* attributes on the member or on a same-named member of an implemented interface.
 * Serialize and Deserialize each start at one root complex element and recurse through paired
 * methods for simple values, enums, arrays, lists, dictionaries and nested objects, so both sides
 * must agree on element names, type aliases and the persistableType attribute. Types marked with
 * EncryptedAttribute are written as an EncryptedValue holding ciphertext, an IV and an optional
 * hash, and the instance flags encrypting and decrypting stop that wrapping from recursing. A
 * persistable whose stored version differs from the current one is read into an older type
 * supplied by the migrator and then migrated forward.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

using RalnoTo.Common.Persistence;
using RalnoTo.Common.Persistence.Attribute;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Common.Persistence.Version;
using log4net;

namespace RalnoTo.Common.Persistence.Impl.Xml
{

	/// <summary> Class capable of serializing, and deserializing, a <code>
	/// IPersistable</code> object as XML using <code>XmlReader</code>
	/// and <code>XmlWriter</code> objects.
	/// 
	/// </summary>
	/// <see cref="IPersistable">
	/// </see><seealso cref="XmlTextReader"/>
	/// <seealso cref="XmlTextWriter"/>
	internal class XmlPersistenceSerializer
	{
		//~ Static fields/initializers ---------------------------------------------

		private const string DATE_FORMAT = "yyyy-MM-ddTHH:mm:ss.fffffff";

		/// <summary>
		/// On read every persistable complex element must carry this attribute. Its value is
		/// compared as a string with the Version of a freshly created instance to decide whether
		/// migration is needed.
		/// </summary>
		private const string VERSION_ATTRIBUTE = "version";
		/// <summary>
		/// Names the concrete runtime type of an element whose value type differs from the declared
		/// one. The value is either a short name from the simple-type table or
		/// Full.Type.Name@assembly-file, as produced by GetAttributeForType and parsed by
		/// GetTypeFromAttribute.
		/// </summary>
		private const string TYPE_ATTRIBUTE = "persistableType";

		/// <summary>
		/// Dictionary entries are written as an item element with a key child followed by a value
		/// child, unless a type alias replaces a child's name. DICTIONARY_ITEM and LIST_ITEM share
		/// the same text.
		/// </summary>
		private const string DICTIONARY_ITEM = "item";
		private const string DICTIONARY_KEY = "key";
		private const string DICTIONARY_VALUE = "value";

		private const string LIST_ITEM = "item";

		/// <summary>
		/// The general enum format writes the constant name, or comma-separated names for a
		/// combined flags value, and Enum.Parse reads either form back.
		/// </summary>
		private const string ENUM_FORMAT = "G";

		/// <summary>
		/// One logger for the class. Most calls are guarded by IsDebugEnabled, so the string
		/// concatenation only happens when debug output is on.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Two-way map between the CLR types treated as simple values and the short names written
		/// in persistableType. Lookups by type use the key; lookups by name scan the values.
		/// </summary>
		private static readonly Hashtable simpleTypes;

		//~ Static initializer -----------------------------------------------------

		static XmlPersistenceSerializer()
		{
			// Names follow XML Schema built-in type names where one exists, so sbyte is written as
			// byte and byte as unsignedByte. Each name appears once, which keeps the reverse
			// lookup by name unambiguous.
			simpleTypes = new Hashtable();
			simpleTypes[typeof (bool)] = "boolean";
			simpleTypes[typeof (byte)] = "unsignedByte";
			simpleTypes[typeof (char)] = "char";
			simpleTypes[typeof (DateTime)] = "dateTime"; // can't be put into an attribute without conversion
			simpleTypes[typeof (decimal)] = "decimal";
			simpleTypes[typeof (double)] = "double";
			simpleTypes[typeof (Guid)] = "guid";
			simpleTypes[typeof (short)] = "short";
			simpleTypes[typeof (int)] = "int";
			simpleTypes[typeof (long)] = "long";
			simpleTypes[typeof (sbyte)] = "byte";
			simpleTypes[typeof (float)] = "float";
			simpleTypes[typeof (string)] = "string";
			simpleTypes[typeof (TimeSpan)] = "timespan";
			simpleTypes[typeof (ushort)] = "unsignedShort";
			simpleTypes[typeof (uint)] = "unsignedInt";
			simpleTypes[typeof (ulong)] = "unsignedLong";
		}

		/// <summary>
		/// Returns null for any type that is not in the table, so callers test IsSimpleType first.
		/// </summary>
		private static string GetSimpleType(Type type)
		{
			return (string) simpleTypes[type];
		}

		/// <summary>
		/// Reverse lookup by a linear scan over the 17 entries. Returns null when no entry carries
		/// the name.
		/// </summary>
		private static Type GetSimpleType(string simpleType)
		{
			IDictionaryEnumerator it = simpleTypes.GetEnumerator();
			while (it.MoveNext())
			{
				if (((string) it.Value) == simpleType)
				{
					return (Type) it.Key;
				}
			}

			return null;
		}

		private static bool IsSimpleType(string type)
		{
			if (simpleTypes.ContainsValue(type))
			{
				return true;
			}
			return false;
		}

		private static bool IsSimpleType(Type type)
		{
			if (simpleTypes.ContainsKey(type))
			{
				return true;
			}
			return false;
		}

		private static Type GetTypeFromAttribute(string typeName, Type requestedType)
		{
			Type type;
			if (IsSimpleType(typeName))
			{
				type = GetSimpleType(typeName);
			}
			else
			{
				// Splitting into at most two parts keeps any later '@' in the assembly part, so
				// "A@B@C" gives class "A" and assembly "B@C". A name with no '@' gives one part
				// and is rejected.
				string[] nameParts = typeName.Split(new char[] {'@'}, 2);
				if (nameParts.Length != 2)
				{
					throw new PersistenceException("Malformed type name: " + typeName + ".  Format must be <class>@<assembly>.");
				}
				if (nameParts[1] == null || nameParts[1].Length == 0)
				{
					throw new PersistenceException("Assembly name not specified in type name: " + typeName);
				}
				if (nameParts[0] == null || nameParts[0].Length == 0)
				{
					throw new PersistenceException("Type not specified in type name: " + typeName);
				}
				// the type comes from the core library or from an assembly in the program's folder,
				// whatever folder the file names
				string folder = AppDomain.CurrentDomain.BaseDirectory;
				// Path.GetFileName drops any folder in the stored assembly name, so a stored
				// "..\x\My.dll" is looked up as My.dll in the application base folder.
				type = PersistenceUtil.GetType(Path.Combine(folder, Path.GetFileName(nameParts[1])), nameParts[0]);
				if (type.Assembly != typeof(object).Assembly && !File.Exists(Path.Combine(folder, Path.GetFileName(type.Assembly.Location))))
				{
					throw new PersistenceException("Type not found in the program's assemblies: " + typeName);
				}
			}
			// This also applies to simple names, so persistableType="string" on a member declared
			// int throws here rather than failing later during conversion.
			if (!requestedType.IsAssignableFrom(type))
			{
				throw new PersistenceException("The type attribute (" + type.FullName + ") is not compatible with the requested type(" + requestedType.FullName + ").");
			}
			if (log.IsDebugEnabled)
			{
				log.Debug("Retrieved " + requestedType.FullName + " from type attribute value " + typeName);
			}
			return type;
		}

		private static string GetAttributeForType(Type type)
		{
			// Convert to full type + assembly name
			// full.Type.Name@Assembly.Name
			if (IsSimpleType(type))
			{
				return GetSimpleType(type);
			}
			string assemblyName;
			// The +1 steps past the separator. An assembly with an empty Location gives 0 here,
			// and the next test treats that as invalid, as it does a path ending in a separator.
			int lastDirectorySeperator = type.Assembly.Location.LastIndexOf(Path.DirectorySeparatorChar) + 1;
			if (lastDirectorySeperator >= type.Assembly.Location.Length)
			{
				throw new PersistenceException("Invalid assembly path: " + type.Assembly.Location);
			}
			if (lastDirectorySeperator > -1)
			{
				assemblyName = type.Assembly.Location.Substring(lastDirectorySeperator);
			}
			else
			{
				assemblyName = type.Assembly.Location;
			}
			return new StringBuilder(type.FullName).Append('@').Append(assemblyName).ToString();
		}

		//~ Instance fields --------------------------------------------------------

		private SymmetricAlgorithm symmetricAlgorithm;
		/// <summary>
		/// The symmetric algorithm supplies the Key for encrypted elements; when it is null those
		/// elements are skipped with a warning in both directions. The hash algorithm is used only
		/// for EncryptedAttribute types whose Hash flag is set: it hashes the plaintext XML bytes
		/// before encryption and again after decryption.
		/// </summary>
		private HashAlgorithm hashAlgorithm;

		/// <summary>
		/// Set while an encrypted value's inner XML is being written or read. The nested
		/// complex-element call then does not wrap again, and debug logging leaves values out. Both
		/// flags are instance state shared by every call on this serializer.
		/// </summary>
		private bool encrypting;
		private bool decrypting;

		//~ Constructors -----------------------------------------------------------

		/// <summary> Create a new instance of this serializer.
		/// 
		/// </summary>
		public XmlPersistenceSerializer()
		{
			// With no algorithms, every encrypted element is skipped: nothing is written for it,
			// and it reads back as null.
			this.symmetricAlgorithm = null;
			this.hashAlgorithm = null;
			this.encrypting = false;
		}

		/// <summary>
		/// The algorithm's Key is used for every value. Each write makes a fresh IV, while the
		/// algorithm's own IV is used only when reading a value stored without one.
		/// </summary>
		public XmlPersistenceSerializer(SymmetricAlgorithm symmetricAlgorithm, HashAlgorithm hashAlgorithm) : this()
		{
			this.symmetricAlgorithm = symmetricAlgorithm;
			this.hashAlgorithm = hashAlgorithm;
		}

		//~ Methods ----------------------------------------------------------------

		private StringDictionary ReadAttributes(XmlReader reader)
		{
			// Collects every attribute of the current element into a StringDictionary, whose keys
			// compare case-insensitively. It then returns the reader to the element, so callers
			// can still test IsEmptyElement and read its content.
			if (log.IsDebugEnabled)
			{
				log.Debug("Reading attributes for: " + reader.Name);
			}

			StringDictionary dictionary = new StringDictionary();

			// look for attributes
			if (reader.NodeType != XmlNodeType.Element)
			{
				throw new PersistenceException("Reader location does not match an XML element.");
			}
			if (reader.HasAttributes)
			{
				while (reader.MoveToNextAttribute())
				{
					dictionary.Add(reader.Name, reader.Value);
				}
			}
			// Without this the reader would stay on the last attribute node, and later NodeType
			// and IsEmptyElement checks would see an attribute instead of the element.
			reader.MoveToElement();

			return dictionary;
		}

		/// <summary>
		/// Reads the text of a simple element and leaves the reader on the node after its end tag.
		/// An empty element, or one with no Text node, gives null: &lt;a/&gt; and
		/// &lt;a&gt;&lt;/a&gt; both read as null, while &lt;a&gt;x&lt;/a&gt; gives "x". CDATA and
		/// whitespace nodes are passed over, not taken as the value.
		/// </summary>
		private string ReadSimpleElement(XmlReader reader)
		{
			if (reader.NodeType != XmlNodeType.Element)
			{
				throw new PersistenceException("Reader must be positioned at an element.");
			}

			string name = reader.Name;
			string value = null;

			// handle simple members
			if (!reader.IsEmptyElement)
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Entering simple data element advancement loop");
				}
				// skip non-text elements
				while (reader.NodeType != XmlNodeType.Text && reader.NodeType != XmlNodeType.EndElement)
				{
					reader.Read();
				}

				// Stopping on EndElement as well as Text ends the search inside an element that
				// has no text, leaving value null.
				if (reader.NodeType == XmlNodeType.Text)
				{
					value = reader.Value;
				}
				// Value logging is suppressed while decrypting, so decrypted plaintext does not
				// reach the debug log.
				if (log.IsDebugEnabled && !decrypting)
				{
					log.Debug("Read simple element string of: " + value + " from: " + name);
				}

				// skip any remaining content
				while (reader.NodeType != XmlNodeType.EndElement)
				{
					reader.Read();
				}
			}
			else
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Simple element was empty: " + name);
				}
				// null value
				value = null;
			}

			// move to next element
			reader.Read();

			return value;
		}

		/// <summary>
		/// Reads consecutive sibling elements that share the current element's name, which is how
		/// SerializeElement writes simple arrays: &lt;V&gt;1&lt;/V&gt;&lt;V&gt;2&lt;/V&gt; gives
		/// {"1", "2"}. It stops at the first node that is not such an element and leaves the reader
		/// there.
		/// </summary>
		private string[] ReadSimpleElementArray(XmlReader reader)
		{
			if (reader.NodeType != XmlNodeType.Element)
			{
				throw new PersistenceException("Reader must be positioned at an element.");
			}

			string name = reader.Name;
			ArrayList values = new ArrayList();

			while (reader.NodeType == XmlNodeType.Element && reader.Name == name)
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Reading simple array element for: " + name);
				}
				values.Add(ReadSimpleElement(reader));
				// ReadSimpleElement leaves the reader just after an end tag, possibly on
				// whitespace. MoveToContent skips that, so the loop test sees the next element.
				reader.MoveToContent();
			}

			return (string[]) values.ToArray(typeof (string));
		}

		/// <summary>
		/// Copies attribute values onto members marked with XmlAttributeAttribute, matching by the
		/// attribute's name or the member name. Attributes with no member are ignored, and members
		/// with no attribute keep the value the constructor gave them. Enums parse by name, simple
		/// values and space-separated simple arrays go through ConvertStringToType, and any other
		/// member type throws.
		/// </summary>
		private void DeserializeAttributes(StringDictionary attributes, object instance)
		{	
			// find matching attribute
			MemberInfo[] members = this.GetAttributeMembers(instance.GetType());
			for (int i = 0; i < members.Length; i++)
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Deserializing attribute for member: " + members[i].Name);
				}
				
				string attributeName = this.GetXmlAttributeName(members[i]);
				Type memberType;

				if (attributeName != null)
				{
					if (log.IsDebugEnabled && !decrypting)
					{
						log.Debug("Deserializing " + attributeName + " with value of: " + attributes[attributeName]);
					}
					if (attributes[attributeName] == null)
					{
						log.Debug("Attribute not found: " + attributeName);
						continue;
					}
					
					memberType = GetMemberType(members[i]);
					// The enum test comes first because enums are not in the simple table.
					// Enum.Parse accepts the names written with the "G" format, such as "Red,
					// Blue" for a flags value.
					if(memberType.IsEnum)
					{
						SetMemberValue(instance, Enum.Parse(memberType,attributes[attributeName]), members[i]);
					}
					else if(IsSimpleType(memberType) || IsSimpleDataTypeArray(memberType))
					{
						// For example, an int[] member with attribute value "1 2 3" becomes new
						// int[] {1, 2, 3}.
						SetMemberValue(instance, ConvertStringToType(attributes[attributeName], GetMemberType(members[i])), members[i]);
					}
					else
					{
						throw new PersistenceException("Type: " + memberType.FullName + " cannot be deserialized from an XML attribute.");
					}
				}
			}
		}

		private Object DeserializeElement(XmlReader reader, Type memberType, MemberInfo elementMember)
		{
			return this.DeserializeElement(reader, memberType, elementMember, false);
		}

		/// <summary>
		/// Reads one element as a value of memberType. For non-array types the declared type may
		/// first be replaced by a type alias keyed by the element name, and then by a
		/// persistableType attribute. Because of that order, an explicit attribute wins over an
		/// alias.
		/// </summary>
		private Object DeserializeElement(XmlReader reader, Type memberType, MemberInfo elementMember, bool ignoreMember)
		{
			if (reader.NodeType != XmlNodeType.Element)
			{
				throw new PersistenceException("Reader location does not match an XML element.");
			}
			
			if (log.IsDebugEnabled)
			{
				if (memberType != null)
				{
					log.Debug("Deserializing element: " + reader.Name + " with member type of: " + memberType.FullName);
				}
				else
				{
					log.Debug("Deserializing element: " + reader.Name + " with member type of null.");
				}
			}
			
			Object value = null;
			// Arrays skip alias and type-attribute handling here, because their items are sibling
			// elements that the array readers handle one by one.
			if (!memberType.IsArray)
			{
				Hashtable aliasTypeTable;
				if (elementMember != null)
				{
					aliasTypeTable = this.GetAliasTypeTable(elementMember);
					// For example, a member declared Shape with an alias "circle" for Circle
					// switches memberType to Circle when reading <circle>, before any type
					// attribute is consulted.
					if (aliasTypeTable.ContainsKey(reader.Name))
					{
						memberType = (Type) aliasTypeTable[reader.Name];
					}
				}
				
				// special attributes processing
				StringDictionary dictionary = this.ReadAttributes(reader);
				if (dictionary.ContainsKey(TYPE_ATTRIBUTE))
				{
					memberType = GetTypeFromAttribute(dictionary[TYPE_ATTRIBUTE], memberType);
				}
				if (memberType == null)
				{
					throw new PersistenceException("Cannot deserialize null type when no type attribute is available.");
				}
			}
			// Branch order matters. Arrays implement IList, so both array tests run before the
			// IList test, and simple arrays are caught before the general array reader, which
			// expects complex items.
			if (log.IsDebugEnabled)
			{
				log.Debug("Member type for element: " + reader.Name + " is : " + memberType.FullName);
			}
			
			// handle simple data types
			if (IsSimpleType(memberType))
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Deserializing simple data type element.");
				}
				String data = ReadSimpleElement(reader);
				// Missing text leaves value null instead of converting an empty string.
				if (data != null)
				{
					value = ConvertStringToType(data, memberType);
				}
			}
			else if(memberType.IsEnum)
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Deserializing enum data type element.");
				}
				String data = ReadSimpleElement(reader);
				if (data != null)
				{
					value = Enum.Parse(memberType,data);
				}				
			}
			// handle collections of data types
			else if (IsSimpleDataTypeArray(memberType))
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Deserializing simple data type element array.");
				}
				String[] data = ReadSimpleElementArray(reader);
				Type elementType = memberType.GetElementType();
				if (data != null && data.Length > 0)
				{
					// The typed array matches the element type, so an int[] member receives an
					// int[] rather than an object[].
					Array typedArray = Array.CreateInstance(elementType, data.Length);
					for (int i = 0; i < data.Length; i++)
					{
						typedArray.SetValue(ConvertStringToType(data[i], elementType), i);
					}
					value = typedArray;
				}
			}
			// dictionary
			else if (memberType.GetInterface("IDictionary") != null || memberType.Equals(typeof (IDictionary)))
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Deserializing dictionary.");
				}
				// The dictionary test precedes the IList test, so a type implementing both is read
				// as a dictionary.
				value = DeserializeDictionary(reader, memberType, elementMember);
			}
			// complex data types
			else if (memberType.IsArray)
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Deserializing complex element array.");
				}
				// Complex arrays pass the element type; each item element can still narrow it
				// through an alias.
				value = DeserializeComplexElementArray(reader, memberType.GetElementType(), elementMember);
			}
			// list
			else if (memberType.GetInterface("IList") != null || memberType.Equals(typeof (IList)))
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Deserializing list.");
				}
				value = DeserializeList(reader, memberType, elementMember);
			}
			// nested complex data types
			else
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Deserializing complex element");
				}
				// Any other type is created with its parameterless constructor and filled from
				// attributes and child elements. This includes object when no alias or type
				// attribute narrowed it, so an empty untyped element such as <item/> yields null.
				value = DeserializeComplexElement(reader, memberType, elementMember);
			}
			
			return value;
		}

		/// <summary>
		/// Walks the children of the current element, assigning each child element to its matching
		/// member and gathering text for the text member, then leaves the reader after the
		/// element's end tag. A child element with no matching member throws, so extra elements in
		/// the input fail the read instead of being dropped.
		/// </summary>
		private void DeserializeElements(XmlReader reader, object instance)
		{
			if (log.IsDebugEnabled)
			{
				log.Debug("Entering element deserialization: " + reader.Name);
			}
			if (reader.NodeType != XmlNodeType.Element)
			{
				throw new PersistenceException("Reader location does not match an XML element: " + reader.NodeType);
			}
			
			if (!reader.IsEmptyElement)
			{
				StringBuilder textBuffer = new StringBuilder();
				MemberInfo[] members = this.GetElementMembers(instance.GetType());
				// Moves off the start tag onto the first child node.
				reader.Read();
				
				while (true)
				{
					// check for the end of the element
					if (reader.NodeType == XmlNodeType.EndElement)
					{
						if (log.IsDebugEnabled)
						{
							log.Debug("Exiting element deserialization, EndElement encountered: " + reader.Name);
						}
						reader.Read();
						break;
					}
					
					// deal with text data
					if (reader.NodeType == XmlNodeType.Text)
					{
						if (log.IsDebugEnabled)
						{
							log.Debug("Deserializing text");
						}
						// Each text chunk is trimmed before joining, so "a " and " b" separated by
						// a child element become "ab".
						textBuffer.Append(reader.Value.Trim());
						reader.Read();
						continue;
					}
					
					// deal with child elements
					if (reader.NodeType == XmlNodeType.Element)
					{
						if (log.IsDebugEnabled)
						{
							log.Debug("Deserializing nested element");
						}
						MemberInfo element = GetMemberForElement(members, reader);
						
						if (element != null)
						{
							// DeserializeElement consumes the whole child, so the loop continues
							// without an extra Read.
							SetMemberValue(instance, DeserializeElement(reader, GetMemberType(element), element), element);
							continue;
						}
						else
						{
							throw new PersistenceException("Could not locate a member in: " + instance.GetType().FullName + " to match the encountered element: " + reader.Name);
						}
					}
					
					// deal with end of files
					if (reader.EOF)
					{
						// Keeps the loop from spinning at the end of input when the closing tag
						// never arrives.
						throw new PersistenceException("Reader at end of file, appropriate EndElement not found.");
					}
					
					// deal with all others
					if (log.IsDebugEnabled)
					{
						log.Debug("Unrecognized reader node type of: " + reader.NodeType + " ... moving along.");
					}
					// Comments, processing instructions, whitespace and any other node kinds are
					// passed over.
					reader.Read();
				}
					
				// deserialize text value
				MemberInfo textMember = this.GetTextMember(instance.GetType());
				// Text is converted only when it is non-empty after trimming, so an element
				// holding only whitespace leaves the text member untouched.
				if (textMember != null && textBuffer.Length > 0)
				{
					if (log.IsDebugEnabled)
					{
						log.Debug("Deserializing text member: " + textMember.Name);
					}
					SetMemberValue(instance, ConvertStringToType(textBuffer.ToString(), GetMemberType(textMember)), textMember);
				}
				else if (textMember == null && textBuffer.Length > 0)
				{
					log.Info("Text data retrieved from: " + reader.Name + " but no text member found in: " + instance.GetType().FullName);
				}
			}
			else
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Element is empty: " + reader.Name + " ... moving along.");
				}
				reader.Read();
			}
		}

		/// <summary>
		/// Reads an element written by SerializeEncryptedElement. The outer XML is an
		/// EncryptedValue whose data decrypts to the serialized XML of the real value, which a
		/// fresh reader then parses. Reading the EncryptedValue moves the caller's reader past the
		/// whole encrypted element, and the caller's reader is not touched again.
		/// </summary>
		private Object DeserializeEncryptedElement(XmlReader reader, Type type, MemberInfo member)
		{
			Object instance;

			// store the readers current element name
			String elementName = reader.Name;

			if (log.IsDebugEnabled)
			{
				log.Debug("Decrypting element: " + elementName);
			}

			// Skip moves past the element and its content, so the caller continues at the next
			// sibling and the member reads as null.
			if (symmetricAlgorithm == null)
			{
				log.Warn("Encrypted element encountered: " + elementName + " but no encyption algorithm specified.  Skipping element.");
				reader.Skip();
				return null;
			}

			// flag that inidcates we're creating a new instance
			// so that we don't try to decrypt again
			decrypting = true;

			// check to see if the value is hashed
			EncryptedAttribute attribute = (EncryptedAttribute)type.GetCustomAttributes(typeof(EncryptedAttribute),true)[0];
			// The caller reaches this method only when the type carries EncryptedAttribute, so
			// index 0 exists. Its Hash flag says whether the stored value carries a digest of the
			// plaintext.
			bool hash = attribute.Hash; 
			if (hash && log.IsDebugEnabled)
			{
				log.Debug("Value is hashed: " + elementName);
			}

			// read the encypted element into an encrypted value object
			EncryptedValue encryptedValue = (EncryptedValue)DeserializeComplexElement(reader, typeof(EncryptedValue), null);
					
			// decrypt the value
			MemoryStream stream = new MemoryStream();

			// A stored IV is paired with the serializer's Key. A value without an IV falls back to
			// CreateDecryptor(), which uses the algorithm's current Key and IV. Writing ciphertext
			// through a decrypting CryptoStream in Write mode leaves plaintext in the
			// MemoryStream, and FlushFinalBlock processes the last block and its padding.
			CryptoStream crypto = new CryptoStream(stream, encryptedValue.IVAsBytes != null ? symmetricAlgorithm.CreateDecryptor(symmetricAlgorithm.Key, encryptedValue.IVAsBytes) : symmetricAlgorithm.CreateDecryptor(), CryptoStreamMode.Write);
			crypto.Write(encryptedValue.DataAsBytes, 0, encryptedValue.DataAsBytes.Length);
			crypto.FlushFinalBlock();

			// Rewinds so the hash and the XML reader both start at the first plaintext byte.
			stream.Position = 0;

			// generate the hash if the value is hashed
			if (hash)
			{
				// ComputeHash reads the stream to its end, which is why the position is rewound
				// again afterwards. The digest must match the stored one in length and byte for
				// byte, or the read fails.
				byte[] hashBytes = hashAlgorithm.ComputeHash(stream);
				// verify hash values
				if (hashBytes.Length == encryptedValue.HashAsBytes.Length)
				{
					for (int i = 0; i < hashBytes.Length; i++)
					{
						if (hashBytes[i] != encryptedValue.HashAsBytes[i])
						{
							throw new PersistenceException("Hash values don't match for element: " + elementName);
						}
					}
				}
				else
				{
					throw new PersistenceException("Hash values aren't the same length, data integrity failed for element: " + elementName);
				}
				if (log.IsDebugEnabled)
				{
					log.Debug("Hash values match.");
				}
					
				// reset the position of the stream so that we read
				// from the beginning and not the end
				stream.Position = 0;
			}
					
			// reset the reader
			XmlTextReader decryptedReader = new XmlTextReader(stream);
			// A null resolver stops the decrypted XML from loading any external entity or DTD it
			// references.
			decryptedReader.XmlResolver = null;
			reader = decryptedReader;
			// Read and MoveToContent move past any XML declaration onto the root element written
			// by the inner serializer.
			reader.Read();
			reader.MoveToContent();
					
			// recursively deserialize the decrypted elements
			// turn off element encryption, which is currently in progress
			instance = DeserializeComplexElement(reader, type, member);
					
			// turn off the flag
			decrypting = false;
					
			// Closing releases the reader created over the decrypted bytes. The caller's reader
			// was replaced only in this local variable and stays open.
			reader.Close();

			return instance;
		}
			
		/// <summary>
		/// Builds one object from a complex element. Two instances of the requested type are
		/// created: instance receives the data, and previousInstance only records the current
		/// Version. When the stored version differs, instance is recreated from the older type the
		/// migrator returns, filled, and then migrated to the current version. For example, stored
		/// version="1" with current "2" reads into the version-1 type and returns Migrate(that,
		/// "2").
		/// </summary>
		private object DeserializeComplexElement(XmlReader reader, Type type, MemberInfo member)
		{
			Object returnValue;

			// remember the original type for migration
			Type originalType = type;
			// Both instances start as the requested type; only instance is replaced when the
			// migrator supplies an older type.
			object instance = Activator.CreateInstance(originalType);
			object previousInstance = Activator.CreateInstance(type);
			
			StringDictionary dictionary = this.ReadAttributes(reader);
			// empty element with no data
			if (dictionary.Count == 0 && reader.IsEmptyElement)
			{
				reader.Read();
				reader.MoveToContent();
				returnValue = null;
			}
			else
			{
				// check for persistables and versions
				if (this.IsPersistable(type))
				{
					if (log.IsDebugEnabled)
					{
						log.Debug("Persistable type encountered: " + type.FullName);
					}
					if (dictionary.ContainsKey(XmlPersistenceSerializer.VERSION_ATTRIBUTE))
					{
						if (log.IsDebugEnabled)
						{
							log.Debug("Persistable type has version of: " + dictionary[XmlPersistenceSerializer.VERSION_ATTRIBUTE]);
						}
						// Versions are compared as strings. Any difference, older or newer, asks
						// the migrator for a type matching the stored version.
						if (dictionary[XmlPersistenceSerializer.VERSION_ATTRIBUTE] != ((IPersistable) instance).Version)
						{
							originalType = MigratorFactory.GetMigrator().GetPreviousVersionType(type, dictionary[XmlPersistenceSerializer.VERSION_ATTRIBUTE]);
							if (originalType == null)
							{
								throw new PersistenceException("Matching previous version could not be found");
							}
							if (log.IsDebugEnabled)
							{
								log.Debug("Retrieved version type from migration engine: " + originalType.FullName);
							}
							instance = Activator.CreateInstance(originalType);
						}
						else
						{
							if (log.IsDebugEnabled)
							{
								log.Debug("Versions match.");
							}
						}
					}
					else
					{
						// A persistable element without a version attribute fails, even when the
						// rest of its data would fit the type.
						throw new PersistenceException("Persistable types require a version attribute.");
					}
				}
				else if (log.IsDebugEnabled)
				{
					 log.Debug("Type is not persistable: " + type.FullName);	
				}

				// check for encryption
				if (originalType.GetCustomAttributes(typeof(EncryptedAttribute), true).Length > 0 && !decrypting)
				{
					// Encryption is looked up on the type actually being filled, which is the
					// older type when migrating. While decrypting is set, the inner read fills the
					// object directly instead of unwrapping again.
					instance = DeserializeEncryptedElement(reader, originalType, member);
				}
				else
				{
					// general deserialization logic
					this.DeserializeAttributes(dictionary, instance);
					this.DeserializeElements(reader, instance);
				}
				// Migration runs only when the filled object's Version differs from that of a
				// freshly created current instance. After the checks above, that happens only when
				// the migrator supplied an older type.
				if(previousInstance is IPersistable && ((IPersistable) instance).Version != ((IPersistable) previousInstance).Version)
				{
					if (log.IsDebugEnabled)
					{
						log.Debug("Attempting to migrate " + previousInstance.GetType() + " from version " + ((IPersistable) instance).Version + " to version " + ((IPersistable) previousInstance).Version);
					}
					returnValue = MigratorFactory.GetMigrator().Migrate((IPersistable) instance, ((IPersistable) previousInstance).Version); 
				}
				else
				{
					returnValue = instance;	
				}

			}
			
			

			return returnValue;
		}
		
		/// <summary>
		/// Reads a run of sibling elements as the items of a complex array. An item's name must be
		/// one of the member's aliases or the member's element name, and an alias decides that
		/// item's type. An empty item element without attributes comes back as a null entry.
		/// </summary>
		private Object[] DeserializeComplexElementArray(XmlReader reader, Type type, MemberInfo member)
		{
			if (log.IsDebugEnabled)
			{
				log.Debug("Deserializing complex element array for: " + member.Name);
			}
			
			if (reader.NodeType != XmlNodeType.Element)
			{
				throw new PersistenceException("Reader must be positioned at an element.");
			}
			
			// setup name and type matching
			ArrayList names;
			Hashtable aliasTypeTable = this.GetAliasTypeTable(member);
			names = new ArrayList();
			names.AddRange(aliasTypeTable.Keys);
			// The name for the declared array type is the XmlElement name or the member name. It
			// is the name SerializeElement gives to null items and to items whose type has no
			// alias.
			names.Add(this.GetMemberElementName(member, GetMemberType(member)));
			
			// array of complex types
			ArrayList arrayList = new ArrayList();
			while (reader.NodeType == XmlNodeType.Element && names.Contains(reader.Name))
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Deserializing complex array element for: " + member.Name + "(" + reader.Name + ")");
				}
				// determine types for each list item element
				Type itemType = (Type) aliasTypeTable[reader.Name];
				if (itemType == null)
				{
					itemType = type;
				}
							
				// Passing the member keeps its aliases in force for the item itself.
				arrayList.Add(DeserializeElement(reader, itemType, member, true));
				reader.MoveToContent();
			}

			// ToArray(type) builds an array of the element type before the cast, so a Shape[]
			// member receives a Shape[] holding the items in document order.
			return (Object[]) arrayList.ToArray(type);
		}
		
		/// <summary>
		/// Reads a list container element whose children are the list items. The list type is the
		/// declared type, then an alias for the container name, then any persistableType attribute.
		/// Items named by an alias take the aliased type; items named "item" or with the member's
		/// element name are read as object, so they depend on the persistableType attribute that
		/// SerializeList writes for every non-aliased item.
		/// </summary>
		private IList DeserializeList(XmlReader reader, Type type, MemberInfo member)
		{
			if (reader.NodeType != XmlNodeType.Element)
			{
				throw new PersistenceException("Reader must be positioned at an element.");
			}
			if (!typeof(IList).IsAssignableFrom(type))
			{
				throw new PersistenceException("Cannot deserialize dictionaries for types that do not implement IList.");
			}
			
			// store reader name for end element read
			string elementName = reader.Name;
			
			// setup name and type matching
			Hashtable aliasTypeTable = this.GetAliasTypeTable(member);
			ArrayList names = new ArrayList();
			names.AddRange(aliasTypeTable.Keys);
			names.Add(this.GetMemberElementName(member, GetMemberType(member)));
			// The literal equals LIST_ITEM, the name SerializeList gives to non-aliased and null
			// items.
			names.Add("item");
			
			// override any declared type with aliased type
			if (member != null && aliasTypeTable.ContainsKey(reader.Name))
			{
				if (((Type) aliasTypeTable[reader.Name]).GetInterface("IList") != null)
				{
					type = (Type) aliasTypeTable[reader.Name];
				}
			}
							
			// process type attribute
			StringDictionary dictionary = this.ReadAttributes(reader);
			if (dictionary.ContainsKey(TYPE_ATTRIBUTE))
			{
				type = GetTypeFromAttribute(dictionary[TYPE_ATTRIBUTE], type);
			}
			
			// create new instance
			IList list = (IList) Activator.CreateInstance(type);
			
			// an empty list has no end element of its own
			if (reader.IsEmptyElement)
			{
				// An empty container returns an empty list, not null, and leaves the reader on the
				// next content node.
				reader.Read();
				reader.MoveToContent();
				return list;
			}
			
			// deserialize list items - list items could be any complex
			// type defined in the members list and can also be nested lists or arrays
			reader.Read();
			reader.MoveToContent();
			// The loop stops at the container's end tag or at the first element whose name is not
			// listed. In the second case the reader is left on that element and no end-tag check
			// is made.
			while (reader.NodeType == XmlNodeType.Element && names.Contains(reader.Name))
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Deserializing list item element: " + reader.Name + " for: " + member.Name);
				}
				// determine types for each list item element
				Type itemType = (Type) aliasTypeTable[reader.Name];
				if (itemType == null)
				{
					itemType = typeof(Object);
				}
				
				// For example, <item persistableType="int">5</item> reads as the boxed int 5,
				// because the attribute narrows object to int.
				list.Add(DeserializeElement(reader, itemType, member));
				reader.MoveToContent();
			}
			
			// should be at the element end element
			if (reader.NodeType == XmlNodeType.EndElement)
			{
				// An end tag belonging to a different element means the nesting is broken, which
				// throws.
				if (reader.Name.CompareTo(elementName) == 0)
				{
					reader.Read();
					reader.MoveToContent();
				}
				else
				{
					throw new PersistenceException("Malformed XML list, expected end element for: " + elementName + " and found: " + reader.Name);
				}
			}
						
			// return list
			return list;
		}
		
		/// <summary>
		/// Reads
		/// &lt;X&gt;&lt;item&gt;&lt;key&gt;..&lt;/key&gt;&lt;value&gt;..&lt;/value&gt;&lt;/item&gt;...&lt;/X&gt;
		/// into a new instance of the dictionary type, chosen the same way as for lists. Each loop
		/// pass first steps off the current node: from the container's start tag onto the first
		/// item, or from an item's end tag onto the next item or the container's end tag.
		/// </summary>
		private Object DeserializeDictionary(XmlReader reader, Type type, MemberInfo member)
		{
			if (reader.NodeType != XmlNodeType.Element)
			{
				throw new PersistenceException("Reader must be positioned at an element.");
			}
			if (!typeof(IDictionary).IsAssignableFrom(type))
			{
				throw new PersistenceException("Cannot deserialize dictionaries for types that do not implement IDictionary.");
			}
			
			// store reader name for end element read
			String elementName = reader.Name;
			
			// setup name and type matching
			Hashtable aliasTypeTable = GetAliasTypeTable(member);

			ArrayList names = new ArrayList();
			names.AddRange(aliasTypeTable.Keys);
			names.Add(this.GetMemberElementName(member, GetMemberType(member)));
			names.Add(DICTIONARY_KEY);
			names.Add(DICTIONARY_VALUE);
			
			// override any declared type with aliased type
			if (member != null && aliasTypeTable.ContainsKey(reader.Name))
			{
				if (((Type) aliasTypeTable[reader.Name]).GetInterface("IDictionary") != null)
				{
					type = (Type) aliasTypeTable[reader.Name];
				}
			}
			
			// process type attribute
			StringDictionary dictionary = this.ReadAttributes(reader);
			if (dictionary.ContainsKey(TYPE_ATTRIBUTE))
			{
				type = GetTypeFromAttribute(dictionary[TYPE_ATTRIBUTE], type);
			}
			
			// create instance
			IDictionary hashTable = (IDictionary) Activator.CreateInstance(type);
			
			while (true)
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Deserializing dictionary for: " + elementName);
				}
				//process dictionary items
				if (!reader.IsEmptyElement)
				{
					// IsEmptyElement is false on end tags, so after the first item this branch
					// also runs from </item>. Only an empty container such as <X/> takes the else
					// branch, and only on the first pass.
					reader.Read();
					reader.MoveToContent();
					
					if (reader.NodeType == XmlNodeType.Element)
					{
						// item element
						if (reader.Name == DICTIONARY_ITEM)
						{
							reader.Read();
							reader.MoveToContent();
							
							// key element
							Object key;
							// The key child may carry any listed name, not only "key". An alias
							// gives its type directly; otherwise the child is read as object and
							// relies on its persistableType attribute.
							if (reader.NodeType == XmlNodeType.Element && names.Contains(reader.Name))
							{
								// determine types for each list item element
								Type itemType = (Type) aliasTypeTable[reader.Name];
								if (itemType == null)
								{
									itemType = typeof(Object);
								}
								
								key = DeserializeElement(reader, itemType, member);
								reader.MoveToContent();
							}
							else
							{
								throw new PersistenceException("Malformed XML dictionary, expected: key and found: " + reader.Name);
							}
							
							// value element
							Object value;
							if (reader.NodeType == XmlNodeType.Element && names.Contains(reader.Name))
							{
								// determine types for each list item element
								Type itemType = (Type) aliasTypeTable[reader.Name];
								if (itemType == null)
								{
									itemType = typeof(Object);
								}
								
								value = DeserializeElement(reader, itemType, member);
								reader.MoveToContent();
							}
							else
							{
								throw new PersistenceException("Malformed XML dictionary, expected: value and found: " + reader.Name);
							}
							
							// item end element
							if (!(reader.NodeType == XmlNodeType.EndElement && reader.Name.CompareTo(DICTIONARY_ITEM) == 0))
							{
								throw new PersistenceException("Malformed XML dictionary, expected end  element for: " + DICTIONARY_ITEM + " and found: " + reader.Name + " of type: " + reader.NodeType);
							}
							// The reader stays on </item> here, and the next loop pass steps past
							// it.
							reader.MoveToContent();
							// Add on a Hashtable throws for a repeated key, so duplicate keys in
							// the input fail the read.
							hashTable.Add(key, value);
						}
						else
						{
							throw new PersistenceException("Malformed XML dictionary, expected: item and found: " + reader.Name);
						}
					}
					else if (reader.NodeType == XmlNodeType.EndElement)
					{
						// Reached only on an end tag; the name test after the loop requires it to
						// be the container's own end tag.
						break;
					}
				}
				else
				{
					if (log.IsDebugEnabled)
					{
						log.Debug("Dictionary is empty.");
					}
					// An empty container returns an empty dictionary, not null.
					reader.Read();
					reader.MoveToContent();
					return hashTable;
				}
			}
				
			if (reader.Name.CompareTo(elementName) == 0)
			{
				reader.Read();
			}
			else
			{
				throw new PersistenceException("Malformed XML dictionary, expected end element for: " + elementName + " and found: " + reader.Name);
			}
			
			reader.MoveToContent();
			
			return hashTable;
		}

		/// <summary> Deserializes the provided <code>XmlReader</code>,
		/// presumably containing an XML representation of the
		/// supplied <code>IPersistable</code> object, into an
		/// instance of the requested object.
		/// 
		/// </summary>
		/// <param name="reader"> The <code>XmlReader</code> object acting as reader.
		/// </param>
		/// <param name="type"> The class object containing the type information to use
		/// when deserializing this type from the XML document.
		/// </param>
		/// <returns> An instance of the object as defined in the document represented
		/// by the reader.
		/// </returns>
		/// <exception cref="PersistenceException"> if any problem occurs.
		/// </exception>
		public IPersistable Deserialize(XmlReader reader, Type type)
		{
			// Only IPersistable types are accepted at the root, matching the parameter type of
			// Serialize.
			if (!this.IsPersistable(type))
			{
				throw new PersistenceException("Type does not implement IPersistable: " + type.FullName);
			}
			
			// generate an instance
			if (reader.NodeType == XmlNodeType.None)
			{
				// move into an element node
				if (log.IsDebugEnabled)
				{
					log.Debug("Doing initial read.");
				}
				// A fresh reader has NodeType None until its first Read.
				reader.Read();
			}
			// Skips the XML declaration, comments and whitespace before the root element. Reaching
			// the end of input without finding one throws below.
			while (reader.NodeType != XmlNodeType.Element && !reader.EOF)
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Moving ahead to node of type: " + reader.NodeType);
				}
				reader.Read();
			}
			if (reader.NodeType != XmlNodeType.Element)
			{
				throw new PersistenceException("Reader location does not match an XML element.");
			}
			
			// parse all the exposed values; note that the root element could be of
			// any name, as it will be ignored. The only consideration is that this is
			// *not* a recursive member as that would infer that it is another member
			// within the root member.
			return (IPersistable) this.DeserializeComplexElement(reader, type, null);
		}

		/// <summary> Serialize a <code>IPersistable</code> to an <code>XmlWriter</code>
		/// in XML format.
		/// 
		/// </summary>
		/// <param name="writer"> The <code>XmlWriter</code> object acting as stream.
		/// </param>
		/// <param name="persistable"> An instance of <code>Persistable</code> to serialize
		/// into the writer.
		/// </param>
		/// <exception cref="PersistenceException"> if any problem occurs.
		/// </exception>
		public void Serialize(XmlWriter writer, IPersistable persistable)
		{
			// The root is written with no member and no type attribute, so Deserialize must be
			// given the concrete type. The root name comes from XmlRootAttribute or the type name
			// and is not checked on read.
			if (persistable == null)
			{
				throw new PersistenceException("Persistable is null.");
			}
			
			// get the root element name
			String elementName = GetRootName(persistable.GetType());
			
			// serialize the object to the writer with the element name
			SerializeComplexElement(writer, elementName, persistable, null);
		}

		private void SerializeComplexElement(XmlWriter writer, String elementName, Object value,
		                                     MemberInfo member)
		{
			this.SerializeComplexElement(writer, elementName, value, member, false);
		}		
		
		// serialize and encrypt element
		private void SerializeEncryptedElement(XmlWriter writer, String elementName, Object value,
		                                       MemberInfo member, bool includeType)
		{
			// Writes the value's normal XML into memory, optionally hashes those bytes, and
			// encrypts them with the serializer's Key and a new random IV. It then writes an
			// EncryptedValue element in place of the value, under the same element name.
			EncryptedValue encryptedValue = new EncryptedValue();
			MemoryStream pipe = null;
			XmlTextWriter xmlWriter;
			bool hash = false;

			// Set first, so the nested SerializeComplexElement call below writes plain XML instead
			// of coming back into this method.
			encrypting = true;

			if (log.IsDebugEnabled)
			{
				log.Debug("Encrypting element: " + elementName);
			}

			// check to see if the value is hashed
			EncryptedAttribute attribute = (EncryptedAttribute)value.GetType().GetCustomAttributes(typeof(EncryptedAttribute),true)[0];
			hash = attribute.Hash;
			
			// check to make sure there is an encryptor
			if (symmetricAlgorithm == null)
			{
				// Nothing is written for the element, so on read the member keeps its constructed
				// value.
				log.Warn("Encrypted element encountered: " + elementName + " but no encryption  algorithm specified.  Skipping element.");
				encrypting = false;
				return;
			}
					
			// create a new stream and writer
			encrypting = true;
			pipe = new MemoryStream();
			// A separate XmlTextWriter over a MemoryStream captures the plain XML, so it can be
			// hashed and encrypted as bytes.
			xmlWriter = new XmlTextWriter(pipe,Encoding.UTF8);

			// re-serialize the value
			SerializeComplexElement(xmlWriter, elementName, value, member, includeType);
			// Flush pushes the writer's buffered output into the stream before ToArray copies it;
			// without it the copied bytes could miss the tail of the element.
			xmlWriter.Flush();

			// generate hash if the value is hashed
			// hash the value prior to encryption
			byte[] bytes = pipe.ToArray();
			
			// generate a hash using the hash algoritm provided
			if (hash)
			{
				// The hash covers the plaintext bytes. The reader recomputes it over the same
				// bytes after decryption.
				encryptedValue.HashAsBytes = this.hashAlgorithm.ComputeHash(bytes);
			}
			
			// create the crypto stream, with an IV of its own for each value, kept with the value
			MemoryStream cryptoStream = new MemoryStream();
			// BlockSize is in bits, so dividing by 8 gives bytes: a 128-bit block gives a 16-byte
			// IV, filled from the cryptographic random generator.
			encryptedValue.IVAsBytes = new byte[symmetricAlgorithm.BlockSize / 8];
			new RNGCryptoServiceProvider().GetBytes(encryptedValue.IVAsBytes);
			CryptoStream crypto = new CryptoStream(cryptoStream, symmetricAlgorithm.CreateEncryptor(symmetricAlgorithm.Key, encryptedValue.IVAsBytes), CryptoStreamMode.Write);
			crypto.Write(bytes, 0, bytes.Length);
			// FlushFinalBlock writes the padded last block, so ToArray below holds the whole
			// ciphertext.
			crypto.FlushFinalBlock();

			// put the data in the encrypted value
			encryptedValue.DataAsBytes = cryptoStream.ToArray();

			// serialized the encrypted value object, NOT the wrapped value
			this.SerializeComplexElement(writer, elementName, encryptedValue, member);

			// Cleared only after the EncryptedValue is written, so that element is not itself run
			// through encryption again.
			encrypting = false;
			xmlWriter.Close();
			pipe.Close();
		}
		
		/// <summary>
		/// A null value writes no element at all, and an absent element then leaves the member at
		/// its constructed value on read. Otherwise the element gets the value's XmlAttribute
		/// members, then the type attribute if requested, then text, then child elements. XmlWriter
		/// requires attributes before any content, which fixes this order.
		/// </summary>
		private void SerializeComplexElement(XmlWriter writer, String elementName,
		                                     Object value, MemberInfo member,
		                                     bool includeType)
		{
			if (value == null)
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Element value is null: " + elementName);
				}
				return;
			}
			
			if (log.IsDebugEnabled)
			{
				log.Debug("Serializing element: " + elementName);
			}

			// check if the class exposes an encrypted attribute
			if (value.GetType().GetCustomAttributes(typeof(EncryptedAttribute),true).Length > 0 && !encrypting)
			{
				// Only the outermost encrypted value is wrapped. Values of encrypted types inside
				// it are written in plain form within the encrypted block.
				this.SerializeEncryptedElement(writer, elementName, value, member, includeType);
			}
			else
			{
				// regular element
				writer.WriteStartElement(elementName);
				this.SerializeAttributes(writer, value);					
				// serialize a type attribute
				if (includeType)
				{
					this.SerializeAttribute(writer, TYPE_ATTRIBUTE, GetAttributeForType(value.GetType()));
				}
				this.SerializeText(writer, value);
				this.SerializeElements(writer, value);
				writer.WriteEndElement();
			}			
		}
		
		private void SerializeEnumElement(XmlWriter writer, String elementName, Object value)
		{
			this.SerializeEnumElement(writer, elementName, value, false);
		}		
		
		/// <summary>
		/// Writes an enum as an element whose text is its name form. With includeType,
		/// persistableType holds the enum's Full.Name@file, so a reader expecting object or a base
		/// type can still reach the enum branch.
		/// </summary>
		private void SerializeEnumElement(XmlWriter writer, String elementName,
		                                     Object value, bool includeType)
		{
			if (value == null)
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Enum element value is null: " + elementName);
				}
				return;
			}
			
			if (log.IsDebugEnabled && !encrypting)
			{
				log.Debug("Serializing enum element: " + elementName + " with value: " + value.ToString());
			}

			if(value.GetType().IsEnum)
			{
				writer.WriteStartElement(elementName);
				// serialize a type attribute
				if (includeType)
				{
					this.SerializeAttribute(writer, TYPE_ATTRIBUTE, GetAttributeForType(value.GetType()));
				}
				
				writer.WriteString(Enum.Format(value.GetType(),value,ENUM_FORMAT));
				writer.WriteEndElement();
			}
			else
			{
				throw new PersistenceException("Element is not an enum type.");
			}
		}
		
		/// <summary>
		/// Writes each XmlAttribute member as an attribute. Null values are left out, which
		/// DeserializeAttributes reads back as keeping the default. Only enums, simple values and
		/// arrays of simple values may be attributes; anything else throws.
		/// </summary>
		private void SerializeAttributes(XmlWriter writer, object instance)
		{
			// get all attribute members
			MemberInfo[] members = this.GetAttributeMembers(instance.GetType());
			if (log.IsDebugEnabled)
			{
				log.Debug("Writing attributes");
			}
			for (int i = 0; i < members.Length; i++)
			{
				// generate attribute name
				String name = this.GetXmlAttributeName(members[i]);
					
				// get the value
				Object objValue = this.GetMemberValue(instance, members[i]);
				if (objValue == null)
				{
					if (log.IsDebugEnabled)
					{
						log.Debug("Attribute member value is null: " + name);
					}
					// skip if null, not present implies null
					continue;
				}
				
				// write attribute
				if (log.IsDebugEnabled)
				{
					log.Debug("Writing attribute: " + name);
				}
				Type memberType = this.GetMemberType(members[i]);
				if(memberType.IsEnum)
				{
					// serialize enum format
					this.SerializeAttribute(writer, name, Enum.Format(memberType, objValue, "G"));
				}
				else if (IsSimpleType(memberType) || IsSimpleDataTypeArray(memberType))
				{
					// serialize simple value
					this.SerializeAttribute(writer, name, this.GetSimpleMemberValue(instance, members[i]));
				}
				else
				{
					// other values are not allowed, throw an exception
					throw new PersistenceException("Cannot serialize type: " + memberType.FullName + " as an XML attribute.");
				}
			}
			if (log.IsDebugEnabled)
			{
				log.Debug("Attribute writing complete.");
			}
		}
		
		private void SerializeAttribute(XmlWriter writer, String name, String value)
		{
			// Values are not logged while encrypting, so the plain form of encrypted data stays
			// out of the debug log.
			if (log.IsDebugEnabled && !encrypting)
			{
				log.Debug("Writing attribute: " + name + " with value of: " + value);
			}
			// A null namespace writes an unqualified attribute.
			writer.WriteStartAttribute(name, null);
			writer.WriteString(value);
			writer.WriteEndAttribute();
		}
		
		/// <summary>
		/// Writes the single XmlText member's value as the element's text, before any child
		/// elements. A member that is neither simple nor a simple array throws in
		/// GetSimpleMemberValue.
		/// </summary>
		private void SerializeText(XmlWriter writer, object instance)
		{
			MemberInfo text = this.GetTextMember(instance.GetType());
			if (text != null)
			{
				writer.WriteString(this.GetSimpleMemberValue(instance, text));
			}
		}
		
		private void SerializeElement(XmlWriter writer, String memberElementName, Object memberValue,
		                              MemberInfo member, bool includeType)
		{
			this.SerializeElement(writer, memberElementName, memberValue, member, includeType, false);
		}
		
		/// <summary>
		/// Chooses how a member value is written from its runtime type; arrays are tested before
		/// IDictionary and IList because arrays implement IList. ignoreMember is set for list items
		/// and dictionary keys and values, so their item, key or value element names are kept
		/// instead of being replaced by the member's name.
		/// </summary>
		private void SerializeElement(XmlWriter writer, String memberElementName, Object memberValue,
		                              MemberInfo member, bool includeType, bool ignoreMember)
		{
			if (memberValue == null)
			{
				return;
			}
			
			Type memberValueType = memberValue.GetType();
			if (IsSimpleType(memberValueType))
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Serializing simple data type element: " + memberElementName);
				}
				this.SerializeSimpleElement(writer, memberElementName, memberValue, includeType);
			}
			else if(memberValueType.IsEnum)
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Serializing enum: " + memberElementName);
				}
				this.SerializeEnumElement(writer, memberElementName, memberValue, includeType);
			}
			else if (memberValueType.IsArray)
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Serializing data type element array: " + memberElementName);
				}
					
				// serialize array of complex types
				Array array = (Array) memberValue;
				String arrayItemElementName = memberElementName;
				// Each item picks its own name and type attribute from its runtime type. For
				// example, a Shape[] member Shapes with an alias "circle" for Circle writes Circle
				// items as <circle>, a plain Shape as <Shapes> with no type attribute, and an
				// unaliased Square as <Shapes> with a persistableType attribute.
				foreach (Object arrayItemValue in array)
				{
					if (arrayItemValue != null)
					{
						// type attribute and element name
						memberValueType = arrayItemValue.GetType();
						includeType = this.IncludeType(member, memberValueType);
						arrayItemElementName = this.GetMemberElementName(member, memberValueType);
						
						this.SerializeElement(writer, arrayItemElementName, arrayItemValue, member, includeType);
					}
					else
					{
						// A null item keeps its position as an empty element, which
						// DeserializeComplexElementArray reads back as a null entry.
						this.SerializeNullElement(writer, memberElementName);
					}
				}
			}
			else if (memberValue is IDictionary)
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Serializing nested dictionary: " + memberElementName);
				}
				// A direct member gets its element name and type attribute recomputed from the
				// member and the dictionary's runtime type. Inside a list or dictionary
				// (ignoreMember), the given item, key or value name is kept; the list branch below
				// does the same.
				if (!ignoreMember)
				{
					// add type attribute and override the element name as needed
					includeType = this.IncludeType(member, memberValue);
					memberElementName = this.GetMemberElementName(member, memberValue.GetType());
				}
					
				SerializeDictionary(writer, memberElementName, (IDictionary) memberValue, member, includeType);
			}
			else if (memberValue is IList)
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Serializing nested list: " + memberElementName);
				}
				if (!ignoreMember)
				{
					// add type attribute and override the element name as needed
					includeType = this.IncludeType(member, memberValue);
					memberElementName = GetMemberElementName(member, memberValue.GetType());
				}
				
				this.SerializeList(writer, memberElementName, (IList) memberValue, member, includeType);
			}
			else
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Serializing nested element: " + memberElementName);
				}
				this.SerializeComplexElement(writer, memberElementName, memberValue, member, includeType);
			}
		}
		
		private void SerializeElements(XmlWriter writer, object instance)
		{
			// get all element members, ignoring attributes and text
			 MemberInfo[] members = this.GetElementMembers(instance.GetType());
			 if (log.IsDebugEnabled)
			 {
			 		if (members.Length > 0)
			 		{
						log.Debug("Serializing elements");
					}
					else
					{
						log.Debug("No elements to serialize");
					}
			 } 
		    
			 for (int i = 0; i < members.Length; i++)
			 {
			 		GetMemberType(members[i]);
			 		
			 		// get the raw object
			 		Object memberValue = this.GetMemberValue(instance, members[i]);
			 		
			 		if (memberValue != null)
			 		{
						Type memberValueType = memberValue.GetType();
						
						// use the root element if appropriate
						String memberElementName = this.GetMemberElementName(members[i], memberValueType);
						
						// add a type attribute if appropriate
						bool includeType = this.IncludeType(members[i], memberValueType);
						 				 		
						this.SerializeElement(writer, memberElementName, memberValue, members[i], includeType);
					}
					else
					{
						if (log.IsDebugEnabled)
						{
							log.Debug("Element member value is null: " + members[i].Name);
						}
					}
			 }
		}
		
		private void SerializeNullElement(XmlWriter writer, String memberElementName)
		{
			writer.WriteStartElement(memberElementName);
			writer.WriteEndElement();
		}
				
		private void SerializeSimpleElement(XmlWriter writer, String memberElementName, Object value)
		{
			this.SerializeSimpleElement(writer, memberElementName, value, false);
		}
		
		private void SerializeSimpleElement(XmlWriter writer, String memberElementName, Object value, bool includeType)
		{
			// skip nulls
			if (value == null)
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Simple element value is null: " + memberElementName);
				}
			}
			else
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Serializing simple element: " + memberElementName);
				}
				writer.WriteStartElement(memberElementName);
				// serialize a type attribute
				if (includeType)
				{
					this.SerializeAttribute(writer, TYPE_ATTRIBUTE, GetAttributeForType(value.GetType()));
				}
				writer.WriteString(ConvertSimpleTypeToString(value));
				writer.WriteEndElement();
			}
		}
	
		/// <summary>
		/// Writes the container element, then one child per entry in enumeration order. An entry
		/// whose runtime type has an alias on the member is named by that alias with no type
		/// attribute, since the reader recovers the type from the alias. Any other entry is an item
		/// element carrying persistableType: a list holding 5 and "x" becomes &lt;item
		/// persistableType="int"&gt;5&lt;/item&gt;&lt;item
		/// persistableType="string"&gt;x&lt;/item&gt;.
		/// </summary>
		private void SerializeList(XmlWriter writer, String memberElementName, IList value, MemberInfo member, bool includeType)
		{
			if (value != null)
			{
				// Maps type to alias. The runtime type must match exactly, so a subclass of an
				// aliased type falls back to an item element.
				Hashtable typeAliasTable = this.GetTypeAliasTable(member);
				if (log.IsDebugEnabled)
				{
					log.Debug("Serializing list: " + memberElementName);
				}
				writer.WriteStartElement(memberElementName);
				// serialize a type attribute
				if (includeType)
				{
					this.SerializeAttribute(writer, TYPE_ATTRIBUTE, GetAttributeForType(value.GetType()));
				}
				foreach (Object listValue in value)
				{
					if (listValue != null)
					{
						String listValueElementName;
						bool objectType;
						if (typeAliasTable[listValue.GetType()] != null)
						{
							listValueElementName = (String) typeAliasTable[listValue.GetType()];
							objectType = false;
						}
						else
						{
							listValueElementName = LIST_ITEM;
							objectType = true;
						}
						// ignoreMember=true stops SerializeElement from renaming a nested list or
						// dictionary entry to the member's element name.
						this.SerializeElement(writer, listValueElementName, listValue, member, objectType, true);
					}
					else
					{
						this.SerializeNullElement(writer, LIST_ITEM);
					}
				}
				writer.WriteEndElement();
			}
			else
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("List element value is null: " + memberElementName);
				}
			}
		}
		
		/// <summary>
		/// Writes each entry as &lt;item&gt; holding the key element and then the value element.
		/// Each is named by a type alias, or else key or value with persistableType, in the same
		/// way as SerializeList. Entries follow the enumeration order of Keys, and each value is
		/// fetched by indexing with its key.
		/// </summary>
		private void SerializeDictionary(XmlWriter writer, String memberElementName, IDictionary value, MemberInfo member, bool includeType)
		{
			if (value != null)
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Serializing dictionary: " + memberElementName);
				}
				
				// setup name and type matching
				Hashtable typeAliasTable = this.GetTypeAliasTable(member);
				
				writer.WriteStartElement(memberElementName);
				// serialize a type attribute
				if (includeType)
				{
					this.SerializeAttribute(writer, TYPE_ATTRIBUTE, GetAttributeForType(value.GetType()));
				}
				foreach (Object keyObject in value.Keys)
				{
					writer.WriteStartElement(DICTIONARY_ITEM);
					
					// write key element
					if (keyObject != null)
					{
						String keyValueElementName;
						bool isKeyValueElementTypeObject;
						if (typeAliasTable[keyObject.GetType()] != null)
						{
							keyValueElementName = (String) typeAliasTable[keyObject.GetType()];
							isKeyValueElementTypeObject = false;
						}
						else
						{
							keyValueElementName = DICTIONARY_KEY;
							isKeyValueElementTypeObject = true;
						}
						this.SerializeElement(writer, keyValueElementName, keyObject, member, isKeyValueElementTypeObject, true);
					}
					else
					{
						// A null key or value is written as an empty key or value element, so the
						// item keeps its two children.
						writer.WriteStartElement(DICTIONARY_KEY);
						writer.WriteEndElement();
					}
					
					// write value element
					Object valueObject = value[keyObject];
					if (valueObject != null)
					{
						String valueValueElementName;
						bool isValueValueElementTypeObject;
						if (typeAliasTable[valueObject.GetType()] != null)
						{
							valueValueElementName = (String) typeAliasTable[valueObject.GetType()];
							isValueValueElementTypeObject = false;
						}
						else
						{
							valueValueElementName = DICTIONARY_VALUE;
							isValueValueElementTypeObject = true;
						}
						this.SerializeElement(writer, valueValueElementName, valueObject, member, isValueValueElementTypeObject, true);
					}
					else
					{
						writer.WriteStartElement(DICTIONARY_VALUE);
						writer.WriteEndElement();
					}
					
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
			else
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Dictionary element value is null: " + memberElementName);
				}
			}
		}
		
		/// <summary>
		/// Picks the element name for a value of the given type stored in member. It uses an alias
		/// whose Type equals the type exactly, else the first XmlElementAttribute's ElementName,
		/// else the member name. For example, a Square value in a member whose XmlElementAttribute
		/// has ElementName "shape" and no alias for Square is written as &lt;shape&gt;.
		/// </summary>
		private String GetMemberElementName(MemberInfo member, Type type)
		{
			String name = null;
						
			// get aliases
			XmlElementAttribute[] elementAttributes = null;
			XmlTypeAliasAttribute[] typeAttributes = null;
			typeAttributes = (XmlTypeAliasAttribute[]) this.GetInheritedMemberAttributes(member, typeof(XmlTypeAliasAttribute));
			elementAttributes = (XmlElementAttribute[])this.GetInheritedMemberAttributes(member, typeof(XmlElementAttribute));
			
			// find type match
			for (int i = 0; i < typeAttributes.Length; i++)
			{
				if (type.Equals(typeAttributes[i].Type))
				{
					name = typeAttributes[i].Alias;
					break;
				}
			}
			
			// fall back on the member or element name
			if (name == null)
			{
				if (elementAttributes.Length > 0 && elementAttributes[0].ElementName != null)
				{
					name = elementAttributes[0].ElementName;
				}
				else
				{
					name = member.Name;
				}
			}
			
			return name;
		}

		private String GetRootName(Type type)
		{
			String rootElementName;
			// check for a root attribute
			// check for a root element
            
            
			if (type.GetCustomAttributes(typeof(XmlRootAttribute), true).Length > 0)
			{
				// A root attribute with no ElementName falls back to the type's short name, not
				// its full name.
				rootElementName = ((XmlRootAttribute) type.GetCustomAttributes(typeof(XmlRootAttribute), true)[0]).ElementName ?? type.Name;
			}
			else
			{
				rootElementName = type.Name;
			}
			
			return rootElementName;
		}
		
		/// <summary>
		/// Only fields and properties carry values here; any other member kind throws.
		/// </summary>
		private Type GetMemberType(MemberInfo member)
		{
			Type type;
			if (member.MemberType == MemberTypes.Property)
			{
				type = ((PropertyInfo) member).PropertyType;
			}
			else if (member.MemberType == MemberTypes.Field)
			{
				type = ((FieldInfo) member).FieldType;
			}
			else
			{
				throw new PersistenceException("Only Property and Field members are supported.");
			}
			
			return type;
		}
		
		/// <summary>
		/// Finds the member a child element belongs to. A member with XmlElementAttribute matches
		/// its member name when ElementName is null, its ElementName otherwise, or any of its type
		/// aliases. An untagged member that is neither ignored nor an attribute matches only its
		/// own name. The first match in reflection order wins, and null means no member fits.
		/// </summary>
		private MemberInfo GetMemberForElement(MemberInfo[] members, XmlReader reader)
		{
			if (reader.NodeType != XmlNodeType.Element)
			{
				throw new PersistenceException("Reader is not on an element.");
			}
			
			// final match
			MemberInfo match = null;
			
			// match the current element name to a element member or type alias
			for (int i = 0; i < members.Length; i++)
			{
				if (GetInheritedMemberAttributes(members[i], typeof(XmlElementAttribute)).Length > 0)
				{
					// match element names
					XmlElementAttribute attribute = (XmlElementAttribute) this.GetInheritedMemberAttributes(members[i], typeof(XmlElementAttribute))[0];
					if (attribute.ElementName == null && members[i].Name == reader.Name)
					{
						match = members[i];
						break;
					}
					if (attribute.ElementName == reader.Name)
					{
						match = members[i];
						break;
					}
					
					// match class type aliases
					XmlTypeAliasAttribute[] aliases = (XmlTypeAliasAttribute[]) this.GetInheritedMemberAttributes(members[i], typeof(XmlTypeAliasAttribute));
					for (int j = 0; j < aliases.Length; j++)
					{
						if (aliases[j].Alias != null && aliases[j].Alias.Equals(reader.Name))
						{
							match = members[i];
							break;
						}
					}
					
					if (match != null)
					{
						break;
					}
				}
				else if (GetInheritedMemberAttributes(members[i], typeof(XmlIgnoreAttribute)).Length <= 0 
                         && GetInheritedMemberAttributes(members[i], typeof(XmlAttributeAttribute)).Length <= 0)
				{
                    //if we don't have an element attribute, attempt to match the element name to the property name
					if (members[i].MemberType == MemberTypes.Property)
					{
						if (!(((PropertyInfo) members[i]).Name == reader.Name))
						{
							continue;
						}
						match = members[i];
						break;
					}
					else if (members[i].MemberType == MemberTypes.Field)
					{
						if (!(((FieldInfo) members[i]).Name == reader.Name))
						{
							continue;
						}
						match = members[i];
						break;
					}
					else
					{
						throw new PersistenceException("Only fields and properties support serialization.");
					}
				}
			}
			
			return match;
		}
		
		/// <summary>
		/// Returns public instance fields and properties carrying XmlAttributeAttribute, either on
		/// the member itself or on a same-named member of an implemented interface.
		/// </summary>
		private MemberInfo[] GetAttributeMembers(Type type)
		{
			ArrayList members = new ArrayList();
			foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance))
			{
				if (member.MemberType == MemberTypes.Field || member.MemberType == MemberTypes.Property)
				{
					if (this.GetInheritedMemberAttributes(member, typeof(XmlAttributeAttribute)).Length > 0)
					{
						members.Add(member);
					}
				}
			}
			
			return (MemberInfo[]) members.ToArray(typeof(MemberInfo));
		}
		
		/// <summary>
		/// Returns public instance fields and non-indexed properties that are written as child
		/// elements. An XmlElementAttribute always includes the member. Otherwise the member is
		/// included unless it is marked ignore, attribute or text, and a type whose own
		/// XmlDefaultAttribute has Ignore set takes only explicitly tagged members.
		/// </summary>
		private MemberInfo[] GetElementMembers(Type type)
		{
			ArrayList members = new ArrayList();
			foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance))
			{				
				// An indexer (Item) has no value of its own to write.
				if (member.MemberType == MemberTypes.Field || (member.MemberType == MemberTypes.Property && ((PropertyInfo) member).GetIndexParameters().Length == 0))
				{
					// get element attributes
					// skip ignored attributes
					// skip attribute attributes
					// skip text attributes
					if (this.GetInheritedMemberAttributes(member, typeof(XmlElementAttribute)).Length > 0)
					{
						members.Add(member);
					}
					else if (this.GetInheritedMemberAttributes(member, typeof(XmlIgnoreAttribute)).Length <= 0
					         && this.GetInheritedMemberAttributes(member, typeof(XmlAttributeAttribute)).Length <= 0
					         && this.GetInheritedMemberAttributes(member, typeof(XmlTextAttribute)).Length <= 0)
					{
						// if we don't have an element attribute...
						if (type.GetCustomAttributes(typeof(XmlDefaultAttribute), false).Length > 0)
						{
							// The false flag reads XmlDefaultAttribute from this type only, so a
							// base class's setting does not carry over.
							XmlDefaultAttribute defaultAttribute = (XmlDefaultAttribute) type.GetCustomAttributes(typeof(XmlDefaultAttribute), false)[0];
							if (!defaultAttribute.Ignore)
							{
								members.Add(member);
							}
						}
						else
						{
							members.Add(member);
						}
					}
				}
			}
			
			return (MemberInfo[]) members.ToArray(typeof(MemberInfo));
		}
		
		/// <summary>
		/// Returns the single XmlText member, or null when there is none. A second one throws,
		/// because an element holds only one text value.
		/// </summary>
		private MemberInfo GetTextMember(Type type)
		{
			MemberInfo foundMember = null;
			foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance))
			{
				if (member.MemberType == MemberTypes.Field || member.MemberType == MemberTypes.Property)
				{
					if (this.GetInheritedMemberAttributes(member, typeof(XmlTextAttribute)).Length > 0)
					{
						if (foundMember == null)
						{
							foundMember = member;
						}
						else
						{
							throw new PersistenceException("There can only be one xml text attribute for a given object.");
						}
					}
				}
			}
			
			return foundMember;
		}
		
		/// <summary>
		/// Returns null for members without XmlAttributeAttribute. An empty AttributeName falls
		/// back to the member name.
		/// </summary>
		private String GetXmlAttributeName(MemberInfo member)
		{
			string name = null;
			if (this.GetInheritedMemberAttributes(member, typeof(XmlAttributeAttribute)).Length > 0)
			{
				name = ((XmlAttributeAttribute)this.GetInheritedMemberAttributes(member, typeof(XmlAttributeAttribute))[0]).AttributeName;
				if (name == null || name.Length <= 0)
				{
					name = member.Name;
				}
			}
			return name;
		}
		
		private Object[] GetInheritedMemberAttributes(MemberInfo member)
		{
			return this.GetInheritedMemberAttributes(member, null);
		}
		
		/// <summary>
		/// Collects attributes of attributeType (or all attributes when it is null) declared
		/// directly on member. It then adds those found on a same-named public instance field or
		/// property of every interface the declaring type implements. Member attributes come first,
		/// so callers reading index 0 get the member's own attribute before any interface's.
		/// </summary>
		private Object[] GetInheritedMemberAttributes(MemberInfo member, Type attributeType)
		{
			// check for member type
			if (member.MemberType != MemberTypes.Field && member.MemberType != MemberTypes.Property)
			{
				throw new PersistenceException("Only field and property members are supported, not: " + member.MemberType);
			}
			
			//ArrayList lists that stores all attribute objects
			ArrayList storageList = new ArrayList();
			
			// only look for relevent attribute types
			if (attributeType == null)
			{	
				//add all the custom attributes on the object's member itself to the storage list				
				storageList.AddRange(member.GetCustomAttributes(false));
			}
			else
			{
				// add the attributes on the object's member itself plus all attributes of the same extending the parent if needed
				
				storageList.AddRange(member.GetCustomAttributes(attributeType,false));
				
			}	
						
			//array of interfaces that the object implements
			Type[] interfacesImplemented = member.DeclaringType.GetInterfaces();
			
			//this array list will store attributes of all the objects implmenented by member interfaces
			//in a collected manner.
			ArrayList interfaceAttributes = new ArrayList();
			
			MemberInfo interfaceMember;
			Object [] customAttributes;
			bool attributesAlreadyPresent;
			bool duplicateFound;
			bool allowMultiple;
			
			
			// The first interface copy of an attribute type is added alongside the member's own.
			// For types that disallow multiples, a later copy is dropped when the member already
			// has that type or when it equals an earlier copy, and a differing copy throws.
			// Attribute.Equals compares the attributes' field values.
			foreach ( Type interfaceType in interfacesImplemented)
			{
				//get the member from the implementation interfaces
				if (interfaceType.GetMember(member.Name, MemberTypes.Field | MemberTypes.Property, BindingFlags.Public | BindingFlags.Instance).Length > 0)
				{
					interfaceMember = interfaceType.GetMember(member.Name, MemberTypes.Field | MemberTypes.Property, BindingFlags.Public | BindingFlags.Instance)[0];
				}
				else
				{
					interfaceMember = null;
				}
				
				if (interfaceMember != null)
				{
					if (attributeType == null)
					{
						customAttributes = interfaceMember.GetCustomAttributes(false);
					}
					else
					{
						customAttributes = interfaceMember.GetCustomAttributes(attributeType, false);
					}
					
					
					if (customAttributes.Length > 0)
					{
						//loop through attributes for this interface
						foreach (Object attribute in customAttributes)
						{						
							attributesAlreadyPresent = false;
							duplicateFound = false;
							//loop through the previously looked at attributes to check if the current attribute is a duplicate
							//used on multiple interfaces being implemented by the same class
							foreach (Object storedAttribute in interfaceAttributes)
							{
								//first need to handle the case where we can have multiple instances of the same
								//attribute on a member
																
								allowMultiple = false;								
								if (attribute.GetType().GetCustomAttributes(typeof(AttributeUsageAttribute),false).Length > 0)
								{
									allowMultiple = ((AttributeUsageAttribute)attribute.GetType().GetCustomAttributes(typeof(AttributeUsageAttribute),false)[0]).AllowMultiple;
								}
								
								if (attribute.GetType() == storedAttribute.GetType())
								{
									if (!allowMultiple)
									{
										//check if there are any attribute types already present on the member
										//if so remove the interface attribute in case the interface makes the requirement
										//stronger than what the object itself is saying about this member 
										if (storageList != null)
										{
											foreach (Object oMemberAttribute in storageList)
											{
												if (oMemberAttribute.GetType().Equals(storedAttribute.GetType()))
												{										
													attributesAlreadyPresent = true;
													break; // there are no other possibilities
												}
											}
										}
										//first check that if this attribute was already tied to member but didn't get added to the storage list
										//if so make sure that one of the attribute type is added but not an identical one
										if (!attributesAlreadyPresent)
										{
											if (!attribute.Equals(storedAttribute))
											{
												throw new PersistenceException("Implemented interfaces have identical attribute types with different attribute values for the same member, and multiple attributes are not supported.");
											}
											else
											{
												duplicateFound = true;
											}
										}
									}
								}
							}
							
							if (attributesAlreadyPresent == false && duplicateFound == false)
							{
								//add attribute if none of the above were true
								interfaceAttributes.Add(attribute);								
							}
						}
					}
				}
			}
				
			// merge interface attributes with member attributes
			if (interfaceAttributes != null && interfaceAttributes.Count > 0)
			{
				storageList.AddRange(interfaceAttributes);
			}
						
			if (attributeType != null)
			{
				// A typed result array lets callers cast straight to, for example,
				// XmlTypeAliasAttribute[].
				return (Object[]) storageList.ToArray(attributeType);
			}
			return (Object[]) storageList.ToArray(typeof(Object));
		}
		
		/// <summary>
		/// Decides whether persistableType is needed. It is not needed when the member has an alias
		/// for exactly this type, nor when the type equals the declared member type, or the array's
		/// element type when an array member holds a non-array item. For example, a member declared
		/// IList holding an ArrayList gets the attribute, because ArrayList is not IList itself.
		/// </summary>
		private bool IncludeType(MemberInfo member, Type type)
		{
			bool ret = true;
			XmlTypeAliasAttribute[] aliases = (XmlTypeAliasAttribute[]) GetInheritedMemberAttributes(member, typeof(XmlTypeAliasAttribute));
			if (aliases.Length > 0)
			{
				for (int i = 0; i < aliases.Length; i++)
				{
					if (aliases[i].Type.Equals(type))
					{
						ret = false;
						break;
					}
				}
			}
			Type memberType = this.GetMemberType(member);
			if (memberType.IsArray && !type.IsArray)
			{
				memberType = memberType.GetElementType();
			}
			if (type.Equals(memberType))
			{
				ret = false;
			}
			return ret;
		}
		
		/// <summary>
		/// The writers check for null before calling, and a null value throws here rather than
		/// guessing a type.
		/// </summary>
		private bool IncludeType(MemberInfo member, Object value)
		{
			if (value != null)
			{			
				return this.IncludeType(member, value.GetType());
			}
			else
			{
				throw new PersistenceException("Cannot derive type attribute presence from null value.");
			}
		}

		/// <summary>
		/// Maps alias name to type and is used on read; a duplicate alias name throws from
		/// Hashtable.Add.
		/// </summary>
		private Hashtable GetAliasTypeTable(MemberInfo member)
		{
			Hashtable typeTable = new Hashtable();
			XmlTypeAliasAttribute[] aliases = (XmlTypeAliasAttribute[]) GetInheritedMemberAttributes(member, typeof(XmlTypeAliasAttribute));
			foreach (XmlTypeAliasAttribute attribute in aliases)
			{
				typeTable.Add(attribute.Alias, attribute.Type);
			}
			return typeTable;
		}
		
		/// <summary>
		/// Maps type to alias name and is used on write; two aliases for the same type throw from
		/// Hashtable.Add.
		/// </summary>
		private Hashtable GetTypeAliasTable(MemberInfo member)
		{
			Hashtable aliasTable = new Hashtable();
			XmlTypeAliasAttribute[] aliases = (XmlTypeAliasAttribute[]) GetInheritedMemberAttributes(member, typeof(XmlTypeAliasAttribute));
			foreach (XmlTypeAliasAttribute attribute in aliases)
			{
				aliasTable.Add(attribute.Type, attribute.Alias);
			}
			return aliasTable;
		}
		
		/// <summary>
		/// Converts a simple member, or a simple-array member, to its string form. Null elements of
		/// an array are left out of the joined string, so {"a", null, "c"} gives "a c".
		/// </summary>
		private String GetSimpleMemberValue(Object instance, MemberInfo member)
		{
			String stringValue;
			Type memberType = this.GetMemberType(member);
			Object objValue = this.GetMemberValue(instance, member);
			if (objValue != null)
			{
				if (IsSimpleType(memberType))
				{
					// convert to string representation
					stringValue = ConvertSimpleTypeToString(objValue);
				}
				else if (IsSimpleDataTypeArray(memberType))
				{
					// convert to whitespace seperated string array
					StringBuilder builder = new StringBuilder();
					foreach (Object value in (ICollection) objValue)
					{
						if (value != null)
						{
							if (builder.Length > 0)
							{
								builder.Append(' ');
							}
							builder.Append(ConvertSimpleTypeToString(value));
						}
					}
					stringValue = builder.ToString();
				}
				else
				{
					throw new PersistenceException("Member type isn't simple: " + memberType);
				}
			}
			else
			{
				stringValue = null;
			}
			return stringValue;
		}
		
		private Object GetMemberValue(object instance, MemberInfo member)
		{
			if (log.IsDebugEnabled)
			{
				log.Debug("Retrieving value for member: " + member.Name);
			}
			Object value;
			// get the member's value
			if (member.MemberType == MemberTypes.Property)
			{
				value = ((PropertyInfo) member).GetValue(instance, null);
			}
			else if (member.MemberType == MemberTypes.Field)
			{
				value = ((FieldInfo) member).GetValue(instance);
			}
			else
			{
				throw new PersistenceException("Only Property and Field members are supported.");
			}
			return value;
		}
		
		private void SetMemberValue(object instance, Object value, MemberInfo member)
		{
			if (member.MemberType == MemberTypes.Property)
			{
				((PropertyInfo) member).SetValue(instance, value, null);
			}
			else if (member.MemberType == MemberTypes.Field)
			{
				((FieldInfo) member).SetValue(instance, value);
			}
			else
			{
				throw new PersistenceException("Only Property and Field members are supported.");
			}
		}
		
		private bool CheckElementConsistency(Object[] value)
		{
			bool consistent = true;
			Type type = value.GetType().GetElementType();
			for (int i = 0; i < value.Length; i++)
			{
				if (value[i].GetType() != type)
				{
					consistent = false;
					break;
				}
			}
			
			return consistent;
		}
		
		/// <summary>
		/// True when IPersistable is among the type's implemented interfaces, including those
		/// inherited from base classes.
		/// </summary>
		private bool IsPersistable(Type type)
		{
			bool ret = false;
			foreach (Type i in type.GetInterfaces())
			{
				if (i == typeof(IPersistable))
				{
					ret = true;
					break;
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Accepts single-level arrays of table types only: int[] and string[] qualify, while
		/// object[] and int[][] do not.
		/// </summary>
		private bool IsSimpleDataTypeArray(Type type)
		{
			bool ret;
			if (type.IsArray && IsSimpleType(type.GetElementType()))
			{
				ret =  true;
			}
			else
			{
				ret = false;
			}
			return ret;
		}
		
		/// <summary>
		/// Uses XmlConvert so that numbers, booleans and durations have culture-independent XML
		/// forms: 1.5 becomes "1.5", true becomes "true", and a 90-minute TimeSpan becomes
		/// "PT1H30M". DateTime uses DATE_FORMAT instead. Arrays are joined with single spaces, and
		/// types outside the table, enums included, throw.
		/// </summary>
		private String ConvertSimpleTypeToString(object value)
		{
			// used for a simple data type array
			if (value.GetType().IsArray)
			{
				StringBuilder builder = new StringBuilder();
				foreach (Object item in (ICollection) value)
				{
					if (builder.Length > 0)
					{
						builder.Append(' ');
					}
					builder.Append(ConvertSimpleTypeToString(item));
				}
				return builder.ToString();
			}
						
			if (value == null)
			{
				return "";
			}
			if (value.GetType() == typeof(bool))
			{
				return (XmlConvert.ToString((bool) value));
			}
			if (value.GetType() == typeof(byte))
			{
				return (XmlConvert.ToString((byte) value));
			}
			if (value.GetType() == typeof(char))
			{
				return (XmlConvert.ToString((char) value));
			}
			// DATE_FORMAT writes seven fractional-second digits and no time-zone designator;
			// XmlConvert.ToDateTime parses it back on read.
			if (value.GetType() == typeof(DateTime))
			{
				// simple data contract form
				return ((DateTime) value).ToString(DATE_FORMAT);
			}
			if (value.GetType() == typeof(decimal))
			{
				return (XmlConvert.ToString((decimal) value));
			}
			if (value.GetType() == typeof(double))
			{
				return (XmlConvert.ToString((double) value));
			}
			if (value.GetType() == typeof(Guid))
			{
				return (XmlConvert.ToString((Guid) value));
			}
			if (value.GetType() == typeof(short))
			{
				return (XmlConvert.ToString((short) value));
			}
			if (value.GetType() == typeof(int))
			{
				return (XmlConvert.ToString((int) value));
			}
			if (value.GetType() == typeof(long))
			{
				return (XmlConvert.ToString((long) value));
			}
			if (value.GetType() == typeof(sbyte))
			{
				return (XmlConvert.ToString((sbyte) value));
			}
			if (value.GetType() == typeof(float))
			{
				return (XmlConvert.ToString((float) value));
			}
			if (value.GetType() == typeof(string))
			{
				return (String) value;
			}
			if (value.GetType() == typeof(TimeSpan))
			{
				return (XmlConvert.ToString((TimeSpan) value));
			}
			if (value.GetType() == typeof(ushort))
			{
				return (XmlConvert.ToString((ushort) value));
			}
			if (value.GetType() == typeof(uint))
			{
				return (XmlConvert.ToString((uint) value));
			}
			if (value.GetType() == typeof(ulong))
			{
				return (XmlConvert.ToString((ulong) value));
			}
			
			// invalid type or value reference encoding
			throw new PersistenceException("Invalid object type: " + value.GetType().Name);			
		}
		
		/// <summary>
		/// Reverses ConvertSimpleTypeToString. Null stays null, arrays are split and each piece is
		/// converted to the element type, and other strings go through the matching XmlConvert
		/// parser, which throws on malformed input. For example, "1 2 3" for int[] gives {1, 2, 3},
		/// and "PT1H30M" for TimeSpan gives 90 minutes.
		/// </summary>
		private Object ConvertStringToType(String value, Type type)
		{
			if (value == null)
			{
				return null;
			}
			// split buffer into an array
			if (type.IsArray)
			{
				ArrayList objectValues = new ArrayList();
				// Splitting on single spaces mirrors the single-space join used when writing.
				String[] bufferValues = value.Split(new char[]{' '});
				foreach (String bufferValue in bufferValues)
				{
					objectValues.Add(this.ConvertStringToType(bufferValue, type.GetElementType()));
				}
				return objectValues.ToArray(type.GetElementType());
			}
			if (type == typeof(bool))
			{
				return (XmlConvert.ToBoolean(value));
			}
			if (type == typeof(byte))
			{
				return (XmlConvert.ToByte(value));
			}
			if (type == typeof(char))
			{
				return (XmlConvert.ToChar(value));
			}
			if (type == typeof(DateTime))
			{
				// simple type data contract form uses ISO 8601
				// - formated strings even thought the display semantics
				// of the two formats are slightly different
				return (XmlConvert.ToDateTime(value));
			}
			if (type == typeof(decimal))
			{
				return (XmlConvert.ToDecimal(value));
			}
			if (type == typeof(double))
			{
				return (XmlConvert.ToDouble(value));
			}
			if (type == typeof(Guid))
			{
				return (XmlConvert.ToGuid(value));
			}
			if (type == typeof(short))
			{
				return (XmlConvert.ToInt16(value));
			}
			if (type == typeof(int))
			{
				return (XmlConvert.ToInt32(value));
			}
			if (type == typeof(long))
			{
				return (XmlConvert.ToInt64(value));
			}
			if (type == typeof(sbyte))
			{
				return (XmlConvert.ToSByte(value));
			}
			if (type == typeof(float))
			{
				return (XmlConvert.ToSingle(value));
			}
			if (type == typeof(string))
			{
				return (String) value;
			}
			if (type == typeof(TimeSpan))
			{
				return (XmlConvert.ToTimeSpan(value));
			}
			if (type == typeof(ushort))
			{
				return (XmlConvert.ToUInt16(value));
			}
			if (type == typeof(uint))
			{
				return (XmlConvert.ToUInt32(value));
			}
			if (type == typeof(ulong))
			{
				return (XmlConvert.ToUInt64(value));
			}
			throw new PersistenceException("Invalid attribute type: " + type.FullName);
		}
	}
}
