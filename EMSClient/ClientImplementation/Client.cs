/*
 * Builds one sub-client per service area over a shared REST client and deserializer, and passes
 * entitlement-id lookups to the injected retriever.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using EMSClient.Authentication;
using EMSClient.Serialization;
using EMSClient.Web_Service;

namespace EMSClient.ClientImplementation
{
    public class Client : IClient
    {
        private readonly IEntitlementIdRetriever _entitlementIdRetriever;

        internal Client(IEmsRestClient client, IEmsDeserializer deserializer, IEntitlementIdRetriever entitlementIdRetriever)
        {
            // Adds TLS 1.0, 1.1 and 1.2 to the protocols already enabled; ServicePointManager is
            // process-wide, so this affects every connection in the application domain, not just
            // this client.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            _entitlementIdRetriever = entitlementIdRetriever;
            EntitlementClient = new EntitlementClient(client, deserializer);
            ActivationClient = new ActivationClient(client, deserializer);
            // RevocationClient receives the ActivationClient instance, so ActivationClient must be
            // assigned before this line.
            RevocationClient = new RevocationClient(client, deserializer, ActivationClient);
            ContactClient = new ContactClient(client, deserializer);
            CustomerClient = new CustomerClient(client, deserializer);
            ProductClient = new ProductClient(client, deserializer);
        }

        public IEntitlementClient EntitlementClient { get; }

        public IActivationClient ActivationClient { get; }

        public IRevocationClient RevocationClient { get; }

        public IContactClient ContactClient { get; }

        public ICustomerClient CustomerClient { get; }

        public IProductClient ProductClient { get; }

        public Task<IEnumerable<int>> GetEntitlementIdsAsync()
        {
            return GetEntitlementIdsAsync(CancellationToken.None);
        }

        public Task<IEnumerable<int>> GetEntitlementIdsAsync(CancellationToken cancellationToken)
        {
            // Forwards directly to the retriever; nothing is cached here, so each call asks again.
            return _entitlementIdRetriever.GetEntitlementIdsAsync(cancellationToken);
        }

    }
}
