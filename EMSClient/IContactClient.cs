/*
 * Creates a contact and returns its int id, or looks one up by email; both calls take a
 * cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using EMSClient.EMS_WSDL;

namespace EMSClient
{
    public interface IContactClient
    {
        Task<int> CreateContact(Contact contact, CancellationToken cancellationToken);
        Task<Contact> GetContactByEmailAsync(string contactEmail, CancellationToken cancellationToken);
    }
}
