/*
 * Looks up the entitlement IDs tied to a contact email by querying the searchContactEntitlement
 * endpoint through the shared REST client. It then maps the deserialized entitlements to their
 * integer IDs, and a continuation on the request task produces the result asynchronously.
 */
using EMSClient.Helpers;
using EMSClient.Serialization;
using EMSClient.Web_Service;
using RestSharp;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace EMSClient.Authentication
{
    internal class ContactEntitlementIdRetriever : IEntitlementIdRetriever
    {
        private readonly IEmsRestClient _client;
        private readonly IEmsDeserializer _deserializer;
        private readonly string _contactEmail;

        public ContactEntitlementIdRetriever(IEmsRestClient client, IEmsDeserializer deserializer, string contactEmail)
        {
            _client = client;
            _deserializer = deserializer;
            _contactEmail = contactEmail;
        }

        public Task<IEnumerable<int>> GetEntitlementIdsAsync(CancellationToken cancellationToken)
        {
            var request = new RestRequest("searchContactEntitlement.xml", Method.GET);
            request.AddParameter("emailId", _contactEmail);
            return _client.ExecuteAsync(request, HttpStatusCode.OK, cancellationToken)
                .ContinueWith<IEnumerable<int>>(
                    taskResponse =>
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        // Reading Result rethrows a failed request as an AggregateException, which
                        // faults the returned task. ToArray materializes the IDs once, so the
                        // sequence is not re-evaluated against the response later.
                        return _deserializer.Deserialize<SearchByContactEntitlements>(request, taskResponse.Result).Entitlements.Select(eid => eid.Id).ToArray();
                    }, cancellationToken
                    );
        }
    }
}
