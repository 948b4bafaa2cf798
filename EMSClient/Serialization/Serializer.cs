/*
 * Builds and caches XmlSerializer instances that apply attribute overrides to the XSD-generated
 * EMS types. XmlAttributeOverridesBuilder collects overrides per type and member and can render
 * them as text. XmlSerializerCache uses that text, together with the type's assembly-qualified
 * name, as a key, so each type and override set gets one serializer that is built once and reused.
 * XmlSerializerFactory fills a builder with fixed corrections for enum names, default values and
 * ignored members, and passes it to the cache on every Create call.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace EMSClient.Serialization
{
	public class XmlAttributeOverridesBuilder
	{
		/// <summary>
		/// Outer key is the type and inner key is the member name. An empty member name means an
		/// override for the type itself.
		/// </summary>
		private readonly Dictionary<Type, Dictionary<string, XmlAttributes>> _entries;

		public XmlAttributeOverridesBuilder()
		{
			_entries = new Dictionary<Type, Dictionary<string, XmlAttributes>>();
		}

		public void Add(Type type, XmlAttributes attributes)
		{
			Add(type, string.Empty, attributes);
		}

		public void Add(Type type, string member, XmlAttributes attributes)
		{
			Dictionary<string, XmlAttributes> typeEntries;
			if (!_entries.TryGetValue(type, out typeEntries))
			{
				typeEntries = new Dictionary<string, XmlAttributes>();
				_entries[type] = typeEntries;
			}

			// A second Add for the same type and member replaces the first.
			typeEntries[member] = attributes;
		}

		/// <summary>
		/// Builds a fresh XmlAttributeOverrides on each call from everything added so far.
		/// </summary>
		public XmlAttributeOverrides GetOverrides()
		{
			var overrides = new XmlAttributeOverrides();
			foreach (var kvp in _entries)
			{
				foreach (var entry in kvp.Value)
				{
					overrides.Add(kvp.Key, entry.Key, entry.Value);
				}
			}

			return overrides;
		}

		/// <summary>
		/// Serves as part of the cache key. Each type renders as
		/// "AssemblyQualifiedName:member:attributes", and entries are joined by commas, for example
		/// "T, Asm…:version:System.Xml.Serialization.XmlAttributes".
		/// </summary>
		public override string ToString()
		{
			return string.Join(",", _entries.Select(ToString));
		}

		private static string ToString(KeyValuePair<Type, Dictionary<string, XmlAttributes>> kvp)
		{
			return string.Format("{0}:{1}", kvp.Key.AssemblyQualifiedName, ToString(kvp.Value));
		}

		private static object ToString(IEnumerable<KeyValuePair<string, XmlAttributes>> value)
		{
			return string.Join(",", value.Select(kvp => string.Format("{0}:{1}", kvp.Key, kvp.Value)));
		}
	}

	internal static class XmlSerializerCache
	{
		/// <summary>
		/// Lazy inside ConcurrentDictionary: GetOrAdd may create more than one Lazy under
		/// contention, but only one is stored, and its Value runs the costly XmlSerializer
		/// constructor at most once per key.
		/// </summary>
		private static readonly ConcurrentDictionary<string, Lazy<XmlSerializer>> SerializerCacheForUtils = new ConcurrentDictionary<string, Lazy<XmlSerializer>>();

		public static XmlSerializer GetSerializer<T>()
		{
			return GetSerializer(typeof(T));
		}

		public static XmlSerializer GetSerializer<T>(XmlAttributeOverridesBuilder overrides)
		{
			return GetSerializer(typeof(T), overrides);
		}

		public static XmlSerializer GetSerializer(Type typeForSerialization)
		{
			// Keyed by Type.ToString, the full name without the assembly. The overrides overload
			// keys by assembly-qualified name, so the two overloads never share entries.
			return SerializerCacheForUtils.GetOrAdd(CreateKey(typeForSerialization), key => new Lazy<XmlSerializer>(() => new XmlSerializer(typeForSerialization))).Value;
		}

		public static XmlSerializer GetSerializer(Type typeForSerialization, XmlAttributeOverridesBuilder overrides)
		{
			// The lambda captures the builder. GetOverrides runs only when the stored Lazy is
			// first read.
			return SerializerCacheForUtils.GetOrAdd(CreateKey(typeForSerialization, overrides), key => new Lazy<XmlSerializer>(() => new XmlSerializer(typeForSerialization, overrides.GetOverrides()))).Value;
		}

		private static string CreateKey(Type typeForSerialization)
		{
			return typeForSerialization.ToString();
		}

		private static string CreateKey(Type typeForSerialization, XmlAttributeOverridesBuilder overrides)
		{
			return string.Format(CultureInfo.InvariantCulture, "{0}:{1}", typeForSerialization.AssemblyQualifiedName, overrides.ToString());
		}
	}

	internal class XmlSerializerFactory
	{
		private readonly XmlAttributeOverridesBuilder _attrOverrides;

		/// <summary>
		/// Every new factory rebuilds the same corrections. The resulting cache key is identical
		/// each time, so the serializer built for a type is reused across factories.
		/// </summary>
		public XmlSerializerFactory()
		{
			_attrOverrides = new XmlAttributeOverridesBuilder();
			CorrectgroupActivationActivationActivationState(_attrOverrides);
			CorrectentitlementLifeCycleStage(_attrOverrides);
			CorrectuserRegistration(_attrOverrides);
			CorrectentitlementTxnHistoryOperation(_attrOverrides);
			CorrectgroupActivationActivationDownloadsInstance(_attrOverrides);
			CorrectentitlementProductKeyItemtotalQuantity(_attrOverrides);
		}

		public XmlSerializer Create(Type t)
		{
			return XmlSerializerCache.GetSerializer(t, _attrOverrides);
		}
		// The following have enums that the EMS API returns which are either human readable or aren't a valid C# enum member name
		private void CorrectentitlementProductKeyItemtotalQuantity(XmlAttributeOverridesBuilder attrOverrides)
		{
			// A null default removes any DefaultValue on totalQuantity. The serializer then writes
			// the value even when it equals that default.
			attrOverrides.Add(typeof(entitlementProductKeyItem), @"totalQuantity", new XmlAttributes { XmlDefaultValue = null });
		}

		private void CorrectgroupActivationActivationDownloadsInstance(XmlAttributeOverridesBuilder attrOverrides)
		{
			// Ignored members are neither read from nor written to XML.
			attrOverrides.Add(typeof(groupActivationActivationDownloadsInstance), @"version", new XmlAttributes { XmlIgnore = true });
		}

		private void CorrectentitlementTxnHistoryOperation(XmlAttributeOverridesBuilder attrOverrides)
		{
			attrOverrides.Add(typeof(entitlementTxnHistory), @"operation", new XmlAttributes { XmlIgnore = true });
		}

		private static void CorrectgroupActivationActivationActivationState(XmlAttributeOverridesBuilder attrOverrides)
		{
			// Maps each member to the service's spelling, so "Re-credited" and "Revocation in
			// Progress" read into these members and are written back the same way.
			attrOverrides.Add(typeof(groupActivationActivationActivationState), nameof(groupActivationActivationActivationState.ReCreditDone), new XmlAttributes { XmlEnum = new XmlEnumAttribute { Name = "Re-credited" } });
			attrOverrides.Add(typeof(groupActivationActivationActivationState), nameof(groupActivationActivationActivationState.RevocationInProgress), new XmlAttributes { XmlEnum = new XmlEnumAttribute { Name = "Revocation in Progress" } });
		}

		private static void CorrectentitlementLifeCycleStage(XmlAttributeOverridesBuilder attrOverrides)
		{
			// The service sends "Draft", which would not otherwise match the member name DRAFT.
			attrOverrides.Add(typeof(entitlementLifeCycleStage), nameof(entitlementLifeCycleStage.DRAFT), new XmlAttributes { XmlEnum = new XmlEnumAttribute { Name = "Draft" } });
		}

		private static void CorrectuserRegistration(XmlAttributeOverridesBuilder attrOverrides)
		{
			// With NONE as the default, the serializer omits the element when the value is NONE.
			attrOverrides.Add(typeof(entitlementUserRegistration), nameof(entitlementUserRegistration.NONE), new XmlAttributes { XmlDefaultValue = entitlementUserRegistration.NONE });
		}
	}
}
