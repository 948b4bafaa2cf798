/*
 * Fetches a single product by id from the v4_1 product endpoint and deserializes it into the
 * product type; the overload without a token passes CancellationToken.None.
 */
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using EMSClient.Serialization;
using EMSClient.Web_Service;
using RestSharp;

namespace EMSClient.ClientImplementation
{
    internal class ProductClient : IProductClient
    {
        private readonly IEmsRestClient _client;
        private readonly IEmsDeserializer _deserializer;

        public ProductClient(IEmsRestClient client, IEmsDeserializer deserializer)
        {
            _deserializer = deserializer;
            _client = client;
        }

        public Task<product> GetProductAsync(int productId)
        {
            return GetProductAsync(productId, CancellationToken.None);
        }

        public Task<product> GetProductAsync(int productId, CancellationToken cancellationToken)
        {
            var request = new RestRequest($"v4_1/ws/product/{productId}.ws", Method.GET);
            // The token both cancels the continuation before it starts and is checked inside it,
            // so a cancelled call ends as a cancelled task rather than returning a product.
            return _client.ExecuteAsync(request, HttpStatusCode.OK, cancellationToken).ContinueWith(taskResponse =>
            {
                cancellationToken.ThrowIfCancellationRequested();
                return _deserializer.Deserialize<product>(request, taskResponse.Result);
            }, cancellationToken);
        }
    }
}
