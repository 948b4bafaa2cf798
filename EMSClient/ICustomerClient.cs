/*
 * Customer lookups by name or by id, creation that returns an int id, and a search by customer
 * identifier that returns the service's response type as it is. Every method accepts a
 * cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using EMSClient.EMS_WSDL;

namespace EMSClient
{
    public interface ICustomerClient
    {
        Task<Customer> GetCustomerByNameAsync(string name, CancellationToken cancellationToken);
        Task<Customer> GetCustomerByIdAsync(int customerId, CancellationToken cancellationToken);
        Task<int> CreateCustomerAsync(Customer customer, CancellationToken cancellationToken);
        Task<SearchCustomerByCustomerIdentifierResponse> SearchCustomersByCustomerIdentifier(string customerIdentifier, CancellationToken cancellationToken);
    }
}
