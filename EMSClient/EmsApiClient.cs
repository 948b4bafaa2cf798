/*
 * Declares the data shapes exchanged with the EMS web service. Internal response classes are
 * filled by RestSharp from XML, some with DeserializeAs to map element names onto clearer property
 * names. Public result and parameter types are handed to callers, and EmsConstants holds the names
 * of locking, date and product-type attributes. RevocationRequest is the one type with logic: it
 * trims the revoke id and turns the permission ticket text returned by the service into signed
 * bytes. SearchCustomerByCustomerIdentifierResponse carries XmlSerializer attributes because
 * EmsDeserializer reads that one type with a plain XmlSerializer rather than RestSharp.
 */
using EMSClient.EMS_WSDL;
using RestSharp;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using RestSharp.Authenticators;

namespace EMSClient
{
	/// <summary>
	/// Immutable: the properties are get-only and set once by the constructor.
	/// </summary>
	public class ActivationSearchResult
	{
		public int ActivationId { get; }
		public string RevokeId { get; }
		public int EntitlementId { get; }

		public ActivationSearchResult(int activationId, string revokeId, int entitlementId)
		{
			ActivationId = activationId;
			RevokeId = revokeId;
			EntitlementId = entitlementId;
		}
	}

	/// <summary>
	/// Response listing entitlements. Each element's entId value lands in Id through the
	/// DeserializeAs name.
	/// </summary>
	internal class SearchByContactEntitlements
	{
		internal class EntitlementId
		{
			[DeserializeAs(Name = "entId")]
			public int Id { get; set; }
		}

		public List<EntitlementId> Entitlements { get; set; }
	}

	/// <summary>
	/// Raw revocation response in which the permission ticket is still text. RevocationRequest
	/// converts it to bytes.
	/// </summary>
	internal class CreateRevocationRequestInternal
	{
		public string PermissionTicket { get; set; }

		public string Rid { get; set; }
	}

	/// <summary>
	/// Nested classes mirror the XML nesting activation, lineItem, entitlement, entId. An
	/// activation's entitlement id is reached as ActivationLineItem.ParentEntitlement.Id.
	/// </summary>
	internal class SearchActivations
	{
		public class Activation
		{
			[DeserializeAs(Name = "activationId")]
			public int Id { get; set; }

			[DeserializeAs(Name = "rid")]
			public string RevokeId { get; set; }

			[DeserializeAs(Name = "lineItem")]
			public LineItem ActivationLineItem { get; set; }

			public class LineItem
			{
				[DeserializeAs(Name = "entitlement")]
				public Entitlement ParentEntitlement { get; set; }

				public class Entitlement
				{
					[DeserializeAs(Name = "entId")]
					public int Id { get; set; }
				}
			}
		}

		public List<Activation> Activations { get; set; }
	}

	/// <summary>
	/// Same two fields as CreateRevocationRequestInternal. RevocationRequest has a constructor for
	/// each.
	/// </summary>
	internal class GetPermissionTicketByRid
	{
		public string PermissionTicket { get; set; }
		public string Rid { get; set; }
	}

	internal class CreateContactResponse
	{
		public int ContactId { get; set; }
	}

	internal class CreateCustomerResponse
	{
		public int customerId { get; set; }
	}

	public class Locale
	{
		public string countryCode { get; set; }
		public string localeCode { get; set; }
		public int localeId { get; set; }
		public string localeName { get; set; }
	}

	public class GetContactByEmailResponse
	{
		public string billAddr { get; set; }

		public string billAddrCity { get; set; }

		public string billAddrCountry { get; set; }

		public string billAddrState { get; set; }

		public string billAddrZip { get; set; }

		public string contactEmail { get; set; }

		public int contactId { get; set; }

		public string contactName { get; set; }

		public string contactNumber { get; set; }

		public int customerId { get; set; }

		public string customerName { get; set; }

		public Locale locale { get; set; }

		public bool loginAllowed { get; set; }

		public string refId1 { get; set; }

		public string refId2 { get; set; }

		public string shipAddr { get; set; }

		public string shipAddrCity { get; set; }

		public string shipAddrCountry { get; set; }

		public string shipAddrState { get; set; }

		public string shipAddrZip { get; set; }

		public string stat { get; set; }

		public string userRegistered { get; set; }
	}

	/// <summary>
	/// Inside this class, the name Contact refers to the nested class declared below, not
	/// EMSClient.Contact, because nested type names are found first.
	/// </summary>
	internal class GetCustomerByCustomerNameResponse
	{
		public string Cstmrcrmid { get; set; }

		public string CustomerId { get; set; }

		public string CustomerName { get; set; }

		public string CustIdentifier { get; set; }

		public string Desc { get; set; }

		public bool Enabled { get; set; }

		public bool EnabledSpecified { get; set; }

		public string ExternalId { get; set; }

		public string RefId { get; set; }

		public ChannelPartner ChannelPartnerIdentifier { get; set; }
        
		internal class ChannelPartner
		{
			public string ChannelPartnerId { get; set; }
			public string ChannelPartnerName { get; set; }
			public string ChannelPartnerIdentifier { get; set; }
		}

		/// <summary>
		/// Holds the nested Contact type, with fields such as Admin and Status, not the public
		/// EMSClient.Contact.
		/// </summary>
		public List<Contact> Contacts { get; set; }
        
		internal class Contact
		{
			public bool Admin { get; set; }

			public bool AdminSpecified { get; set; }

			public string ContactEmail { get; set; }

			public int ContactId { get; set; }

			public string ContactName { get; set; }

			public string ContactNumber { get; set; }

			public bool Status { get; set; }

			public bool StatusSpecified { get; set; }

		}
	}

	/// <summary>
	/// Because XmlSerializer matches element names case-sensitively, these lower-case property
	/// names must match the elements under each customer exactly.
	/// </summary>
	public class CustomerSearchResultFields
	{
		public string cstmrcrmid { get; set; }
		public string cstmrname { get; set; }
		public string customerIdentifier { get; set; }
		public string desc { get; set; }
		public bool enabled { get; set; }
		public string externalId { get; set; }
		public string refId { get; set; }
	}

	/// <summary>
	/// The root element must be EMSResponse with no namespace, or XmlSerializer rejects the
	/// document.
	/// </summary>
	[XmlRoot("EMSResponse", Namespace = "", IsNullable = false)]
	public class SearchCustomerByCustomerIdentifierResponse
	{
		/// <summary>
		/// Reads a customers wrapper element whose repeated customer children become array entries.
		/// </summary>
		[XmlArray("customers")]
		[XmlArrayItem("customer")]
		public CustomerSearchResultFields[] customers { get; set; }

		public string stat { get; set; }

		public int total { get; set; }
	}

	public class EntitlementSearchResult
	{
		public int? EntId { get; set; }
		public string Eid { get; set; }
		public string RefId1 { get; set; }
		public string RefId2 { get; set; }
		public bool? ActivationAllowed { get; set; }
		public bool? RevokeAllowed { get; set; }
		public bool? IsTest { get; set; }
		public string UserRegistration { get; set; }
		public string State { get; set; }
		public bool? Status { get; set; }
		public DateTime? StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public int? ContactId { get; set; }
		public string EmailId { get; set; }
		public string ContactName { get; set; }
		public int? CustomerId { get; set; }
		public string CustomerName { get; set; }
		public string CustomerIdentifier { get; set; }
		public string CustomerExternalId { get; set; }
	}

	/// <summary>
	/// Every constructor trims Rid, so a null rid throws NullReferenceException. The constructors
	/// are internal, so only this assembly builds instances.
	/// </summary>
	public class RevocationRequest
	{
		/// <summary>
		/// Takes a ticket that is already bytes and stores it as given, without copying.
		/// </summary>
		internal RevocationRequest(string rid, IEnumerable<sbyte> permissionTicket)
		{
			Rid = rid.Trim();
			PermissionTicket = permissionTicket;
		}

		internal RevocationRequest(CreateRevocationRequestInternal emsResult)
		{
			Rid = emsResult.Rid.Trim();
			PermissionTicket = ParseEmsPermissionTicket(emsResult.PermissionTicket);
		}

		internal RevocationRequest(GetPermissionTicketByRid emsResult)
		{
			Rid = emsResult.Rid.Trim();
			PermissionTicket = ParseEmsPermissionTicket(emsResult.PermissionTicket);
		}

		/// <summary>
		/// Splitting leaves empty pieces at both ends, for example "", "16", "79", "-57", "12", "".
		/// These fail TryParse and are dropped. Any piece that is not an integer from -128 to 127
		/// is also dropped silently, so a malformed ticket yields a shorter array rather than an
		/// error. A null input throws.
		/// </summary>
		private static IEnumerable<sbyte> ParseEmsPermissionTicket(string emsResultPermissionTicket)
		{
			// Example value: [16,79,-57,12]
			// let's split on [ and ] to get the {16,79,-57,12} part, then
			// split that on comma, then convert each element to a signed bye.
			return emsResultPermissionTicket
				.Split(',', ']', '[')
				.Select(
					text =>
					{
						sbyte parsed;
						// Turns a failed parse into null so the following Where can filter it out.
						return sbyte.TryParse(text, out parsed) ? (sbyte?)parsed : null;
					})
				.Where(parsed => parsed.HasValue)
				.Select(parsed => parsed.Value)
				.ToArray();
		}

		public IEnumerable<sbyte> PermissionTicket { get; private set; }
		public string Rid { get; private set; }
	}

	/// <summary>
	/// Every filter is nullable or a reference type so callers set only what they need.
	/// SearchPattern starts at Normal unless changed.
	/// </summary>
	public class EntitlementSearchParameters
	{
		public string ExternalId { get; set; }
		public IEnumerable<string> ProductKeys { get; set; }
		public IEnumerable<int> ProductIds { get; set; }
		public IEnumerable<int> FeatureIds { get; set; }
		public DateTime? DateRangeStart { get; set; }
		public DateTime? DateRangeEnd { get; set; }
		public int? ProductFamilyId { get; set; }
		public int? CustomerId { get; set; }
		public string ContactEmailId { get; set; }
		public string ContactName { get; set; }
		public string CustomerIdentifier { get; set; }
		public string ProductName { get; set; }
		public string ProductVersion { get; set; }
		public string ProductDesc { get; set; }
		public ItemState? LifecycleState { get; set; }
		public string RefId1 { get; set; }
		public string RefId2 { get; set; }
		public bool? IsTest { get; set; }
		public string PartnerName { get; set; }
		public string PartnerIdentifier { get; set; }
		public bool? IsAvailableQuantity { get; set; }
		public bool? IsOwnerAssigned { get; set; }
		public SearchPattern SearchPattern { get; set; } = SearchPattern.Normal;
	}

	/// <summary>
	/// Names of attribute groups and attributes as the service spells them. The locking fields form
	/// two info and criteria pairs: PRIMARY_1 for network and CLIENT_1 for standalone.
	/// </summary>
	public static class EmsConstants
	{
		public static readonly string LockingAttributeGroupName = "LOCKING";
		public static readonly string NetworkLockingField = "PRIMARY_1_INFO";
		public static readonly string NetworkLockingCriteria = "PRIMARY_1_CRITERIA";

		public static readonly string StandaloneLockingField = "CLIENT_1_INFO";
		public static readonly string StandaloneLockingCriteria = "CLIENT_1_CRITERIA";

		public static readonly string VersionAttribute = "VENDOR_PRIVATE_INFO";
		public static readonly string StartDateAttribute = "START_DATE";
		public static readonly string EndDateAttribute = "END_DATE";

		public static readonly string ProductTypeAttribute = "PRODUCTTYPE";
	}
}
