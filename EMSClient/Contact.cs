/*
 * Plain data holder for a contact: name, email, phone, two reference ids, login settings, locale,
 * and separate billing and shipping addresses.
 */
namespace EMSClient
{
	public class Contact
	{
		public string EmailId { get; set; }
		public string ContactNumber { get; set; }
		public string ContactName { get; set; }
		public string RefId1 { get; set; }
		public string RefId2 { get; set; }
		/// <summary>
		/// Nullable, so a caller can leave this unset instead of being forced to choose false.
		/// </summary>
		public bool? LoginAllowed { get; set; }
		public string ContactPassword { get; set; }
		public ContactLocale? Locale { get; set; }
		public string BillAddr { get; set; }
		public string BillAddrCity { get; set; }
		public string BillAddrState { get; set; }
		public string BillAddrCountry { get; set; }
		public string BillAddrZip { get; set; }
		public string ShipAddr { get; set; }
		public string ShipAddrCity { get; set; }
		public string ShipAddrState { get; set; }
		public string ShipAddrCountry { get; set; }
		public string ShipAddrZip { get; set; }
		/// <summary>
		/// Nullable, so a contact can be described without naming its customer.
		/// </summary>
		public int? CustomerId { get; set; }
	}
}
