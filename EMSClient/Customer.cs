/*
 * Plain data holder for a customer record: id, name, enabled flag and several external
 * identifiers, with the id and flag left nullable.
 */
namespace EMSClient
{
	public class Customer
	{
		public int? customerId { get; set; }
		public string CustomerName { get; set; }
		public bool? IsEnabled { get; set; }
		public string CrmId { get; set; }
		public string CustomerIdentifier { get; set; }
		public string RefId { get; set; }
		public string ExternalId { get; set; }
		public string Description { get; set; }
	}
}
