/*
 * Fetches a product by int id, with an overload that takes a cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using EMSClient.EMS_WSDL;

namespace EMSClient
{
    public interface IProductClient
    {
        Task<product> GetProductAsync(int productId);
        Task<product> GetProductAsync(int productId, CancellationToken cancellationToken);
    }
}
