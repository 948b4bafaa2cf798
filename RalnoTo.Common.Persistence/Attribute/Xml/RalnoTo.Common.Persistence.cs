/*
 * Declares attribute types that tag classes, fields and properties with XML mapping settings:
 * attribute, element and root names, a text flag, ignore flags and type-to-alias pairs. It also
 * declares a class-level encryption marker that carries a Hash flag. Each type only stores its
 * settings and overrides Equals, GetHashCode and ToString, so two instances with the same settings
 * compare and hash alike. The types carry no behaviour of their own beyond holding and comparing
 * these values.
 */
using System;
using System.Text;
using System.Xml;
using RalnoTo.Common.Persistence.Attribute.Xml;
namespace RalnoTo.Common.Persistence.Attribute.Xml
{
	/// <summary>
	/// Member-level and inherited, at most one per member; the name may be null, which is what the
	/// parameterless constructor leaves.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple=false, Inherited=true)]
	public class XmlAttributeAttribute : System.Attribute
	{
		private string attributeName;
		public XmlAttributeAttribute()
		{
			attributeName = null;
		}
		public XmlAttributeAttribute(string attributeName)
		{
			this.attributeName = attributeName;
		}
		public string AttributeName
		{
			get
			{
				return attributeName;
			}
			set
			{
				attributeName = value;
			}
		}
		/// <summary>
		/// Equality is by attribute name alone, using an ordinal-free string.Compare on the two strings.
		/// GetHashCode hashes the same field, so both stay consistent.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			bool equals = false;
			if (obj != null && obj is XmlAttributeAttribute)
			{
				XmlAttributeAttribute attr = (XmlAttributeAttribute) obj;
				// string.Compare treats two nulls as equal and null as less than any string, so
				// two unnamed instances are equal and an unnamed one never equals a named one.
				if (string.Compare(attr.attributeName, attributeName) == 0)
				{
					equals = true;
				}
			}
			return equals;
		}
		public override int GetHashCode()
		{
			return attributeName == null ? 0 : attributeName.GetHashCode();
		}
		public override string ToString() {
			// Yields text such as
			// [RalnoTo.Common.Persistence.Attribute.Xml.XmlAttributeAttribute=[AttributeName=id]];
			// a null name appends nothing, leaving [AttributeName=].
			return new StringBuilder().Append('[').Append(GetType().FullName).Append('=').Append("[AttributeName=").Append(AttributeName).Append(']').Append(']').ToString();
		}
	}
}
namespace RalnoTo.Common.Persistence.Attribute.Xml
{
	using System.Text;
	/// <summary>
	/// Class-level and not inherited, so a subclass does not pick up its base class's setting.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=false, Inherited=false)]
	public class XmlDefaultAttribute : System.Attribute
	{
		private bool ignore = false;
		public bool Ignore
		{
			get
			{
				return ignore;
			}
			set
			{
				ignore = value;
			}
		}
		public XmlDefaultAttribute()
		{}
		public override bool Equals(System.Object obj)
		{
			bool equals = false;
			if (obj != null && obj is XmlDefaultAttribute)
			{
				XmlDefaultAttribute attr = (XmlDefaultAttribute) obj;
				// Equality is by the Ignore flag alone, matching GetHashCode, which returns 1 for
				// true and 0 for false.
				if (attr.ignore == this.ignore)
				{
					equals = true;
				}
			}
			return equals;
		}
		public override int GetHashCode() {
			if (ignore) {
				return 1;
			}
			else {
				return 0;
			}
		}
		public override string ToString() {
			// Append(bool) writes True or False, giving for example
			// [RalnoTo.Common.Persistence.Attribute.Xml.XmlDefaultAttribute=[Ignore=True]].
			return new StringBuilder().Append('[').Append(GetType().FullName).Append('=').Append("[Ignore=").Append(Ignore).Append(']').Append(']').ToString();
		}
	}
}
namespace RalnoTo.Common.Persistence.Attribute.Xml
{
	using System.Text;
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple=false, Inherited=true)]
	public class XmlElementAttribute : System.Attribute
	{
		private string elementName;
		public XmlElementAttribute()
		{
			elementName = null;
		}
		public XmlElementAttribute(string elementName)
		{
			this.elementName = elementName;
		}
		public string ElementName
		{
			get
			{
				return elementName;
			}
			set
			{
				elementName = value;
			}
		}
		/// <summary>
		/// Same null handling as XmlAttributeAttribute: names go through string.Compare, so two
		/// null names are equal, and GetHashCode returns 0 for null to stay consistent with that.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			bool equals = false;
			if (obj != null && obj is XmlElementAttribute)
			{
				XmlElementAttribute attr = (XmlElementAttribute) obj;
				if (string.Compare(attr.elementName, elementName) == 0)
				{
					equals = true;
				}
			}
			return equals;
		}
		public override int GetHashCode()
		{
			return elementName == null ? 0 : elementName.GetHashCode();
		}
		public override string ToString() {
			return new StringBuilder().Append('[').Append(GetType().FullName).Append('=').Append("[ElementName=").Append(ElementName).Append(']').Append(']').ToString();
		}
	}
}
namespace RalnoTo.Common.Persistence.Attribute.Xml
{
	using System.Text;
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple=false, Inherited=true)]
	public class XmlIgnoreAttribute : System.Attribute
	{
		public XmlIgnoreAttribute()
		{}
		/// <summary>
		/// Carries no data, so every instance equals every other instance and all of them share
		/// hash code 1.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			bool equals = false;
			if (obj != null && obj is XmlIgnoreAttribute)
			{
				equals = true;
			}
			return equals;
		}
		public override int GetHashCode() {
			return 1;
		}
		public override string ToString() {
			return new StringBuilder().Append('[').Append(GetType().FullName).Append(']').ToString();
		}
	}
}
namespace RalnoTo.Common.Persistence.Attribute.Xml
{
	using System.Text;
	/// <summary>
	/// Class-level and not inherited; the element name may be null, and Equals and GetHashCode then
	/// behave as for the other named attributes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=false, Inherited=false)]
	public class XmlRootAttribute : System.Attribute
	{
		private string elementName;
		public XmlRootAttribute()
		{
			elementName = null;
		}
		public XmlRootAttribute(string elementName)
		{
			this.elementName = elementName;
		}
		public string ElementName
		{
			get
			{
				return elementName;
			}
			set
			{
				elementName = value;
			}
		}
		public override bool Equals(System.Object obj)
		{
			bool equals = false;
			if (obj != null && obj is XmlRootAttribute)
			{
				XmlRootAttribute attr = (XmlRootAttribute) obj;
				if (string.Compare(attr.elementName, elementName) == 0)
				{
					equals = true;
				}
			}
			return equals;
		}
		public override int GetHashCode()
		{
			return elementName == null ? 0 : elementName.GetHashCode();
		}
		public override string ToString() {
			return new StringBuilder().Append('[').Append(GetType().FullName).Append('=').Append("[ElementName=").Append(ElementName).Append(']').Append(']').ToString();
		}
	}
}
namespace RalnoTo.Common.Persistence.Attribute.Xml
{
	using System.Text;
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple=false, Inherited=true)]
	public class XmlTextAttribute : System.Attribute
	{
		public XmlTextAttribute()
		{}
		/// <summary>
		/// A pure marker like XmlIgnoreAttribute: any two instances are equal and all hash to 1.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			bool equals = false;
			if (obj != null && obj is XmlTextAttribute)
			{
				equals = true;
			}
			return equals;
		}
		public override int GetHashCode() {
			return 1;
		}
		public override string ToString() {
			return new StringBuilder().Append('[').Append(GetType().FullName).Append(']').ToString();
		}
	}
}
namespace RalnoTo.Common.Persistence.Attribute.Xml
{
	using System;
	using System.Text;
	/// <summary>
	/// Among the member-level attributes, only this one has AllowMultiple set to true, so one field
	/// or property can carry several type/alias pairs.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple=true, Inherited=true)]
	public class XmlTypeAliasAttribute : System.Attribute
	{
		private Type type;
		private string alias;
		public XmlTypeAliasAttribute()
		{
			type = null;
			alias = null;
		}
		public XmlTypeAliasAttribute(Type type, string alias)
		{
			this.type  = type;
			this.alias = alias;
		}
		public System.Type Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}
		public string Alias
		{
			get
			{
				return alias;
			}
			set
			{
				alias = value;
			}
		}
		public override bool Equals(System.Object obj)
		{
			bool equals = true;
			if (obj != null && obj is XmlTypeAliasAttribute)
			{
				XmlTypeAliasAttribute attr = (XmlTypeAliasAttribute) obj;
				// Starts from true; instances are equal when type and alias are both non-null here
				// and match the other's, compared with Equals rather than string.Compare.
				// Otherwise any non-null type or alias on either side sets false, so the only
				// other equal case is when all four fields are null.
				if (type != null && type.Equals(attr.type) && alias != null && alias.Equals(attr.alias))
				{
					equals = true;
				}
				else
				{
					if (type != null || attr.type != null) // if either is non-null
					{
						equals = false;
					}
					if (alias != null || attr.alias != null) // if either is non-null
					{
						equals = false;
					}
				}
			}
			else
			{
				equals = false;
			}
			return equals;
		}
		public override int GetHashCode()
		{
			int hash = 17;
			if (type != null)
			{
				// Both fields are weighted by 37 on top of a base of 17, and a null field adds
				// nothing, so an instance with both fields null hashes to 17.
				hash += type.GetHashCode() * 37;
			}
			if (alias != null)
			{
				hash += alias.GetHashCode() * 37;
			}
			return hash;
		}
		public override string ToString() {
			return new StringBuilder().Append('[').Append(GetType().FullName).Append('=').Append("[Type=").Append(type).Append(']').Append("[Alias=").Append(alias).Append(']').Append(']').ToString();
		}
	}
}
namespace RalnoTo.Common.Persistence.Attribute
{
	using System.Text;
	/// <summary>
	/// Class-level and inherited; the constructor starts Hash as true.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited=true, AllowMultiple=false)]
	public class EncryptedAttribute : System.Attribute
	{
		private bool hash;
		public EncryptedAttribute()
		{
			hash = true;
		}
		public bool Hash
		{
			get
			{
				return hash;
			}
			set
			{
				hash = value;
			}
		}
		/// <summary>
		/// Equality and the constant hash 1 both ignore Hash, so instances with Hash true and false
		/// compare equal; ToString leaves it out as well.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool equals = false;
			if (obj != null && obj is EncryptedAttribute)
			{
				equals = true;
			}
			return equals;
		}
		public override int GetHashCode() {
			return 1;
		}
		public override string ToString() {
			return new StringBuilder().Append('[').Append(GetType().FullName).Append(']').ToString();
		}
	}
}
