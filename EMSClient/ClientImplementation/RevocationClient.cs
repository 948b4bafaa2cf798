/*
 * Handles EMS revocations. It creates a revocation request for an activation, reads one back by
 * revocation id, lists in-progress revocations for given entitlements, and uploads revocation
 * proof. Single requests go through IEmsRestClient and are deserialized into RevocationRequest.
 * The listing uses the injected IActivationClient to find and load activations, then attaches each
 * one's revocation request.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using EMSClient.Helpers;
using EMSClient.Serialization;
using EMSClient.Web_Service;
using RestSharp;

namespace EMSClient.ClientImplementation
{
    internal class RevocationClient : IRevocationClient
    {
        private readonly IEmsRestClient _client;
        private readonly IEmsDeserializer _deserializer;
        private readonly IActivationClient _activationClient;

        public RevocationClient(IEmsRestClient client, IEmsDeserializer deserializer, IActivationClient activationClient)
        {
            _client = client;
            _deserializer = deserializer;
            _activationClient = activationClient;
        }

        public Task<RevocationRequest> CreateRevocationRequestAsync(EMS_WSDL.groupActivationActivation activation)
        {
            // An activation already in RevocationInProgress carries its own request, so its stored
            // Rid and PermissionTicket are returned without contacting the service.
            if (activation.activationState == groupActivationActivationActivationState.RevocationInProgress)
                return Task.Factory.StartNew(() => new RevocationRequest(activation.RevocationRequest.Rid, activation.RevocationRequest.PermissionTicket));

            var request = new RestRequest("createRevocationRequest.xml", Method.POST);
            request.AddParameter("aid", activation.aid);
            
            // There is no token and no failure check, so a failed request surfaces as an
            // AggregateException when Result is read.
            return _client.ExecuteAsync(request, HttpStatusCode.OK, CancellationToken.None).ContinueWith(
                (taskResponse) => new RevocationRequest(_deserializer.Deserialize<CreateRevocationRequestInternal>(request, taskResponse.Result)));
        }

        public Task<RevocationRequest> GetRevocationRequestAsync(string revocationId, CancellationToken cancellationToken)
        {
            var request = new RestRequest("getPermissionTicketByRID.xml", Method.GET);
            request.AddParameter("rid", revocationId, ParameterType.QueryString);
            return _client.ExecuteAsync(request, HttpStatusCode.OK, cancellationToken).ContinueWith(
                (taskResponse) =>
                {
                    cancellationToken.ThrowIfCancellationRequested();

                    return new RevocationRequest(_deserializer.Deserialize<GetPermissionTicketByRid>(request, taskResponse.Result));

                }, cancellationToken);
        }

        public IBlockingConsumingEnumerable<EMS_WSDL.groupActivation> GetInProgressRevocations(CancellationToken cancellationToken, params int[] eids)
        {
            var results = new BlockingCollection<EMS_WSDL.groupActivation>();

            // The finally block runs CompleteAdding even when the search, a lookup or a
            // cancellation throws, so consumers are not left waiting.
            var at = Task.Factory.StartNew(() =>
            {
                try
                {
                    // Keeps only the activations whose EntitlementId is in eids, so an empty eids
                    // gives an empty collection. Each match becomes a task that loads its
                    // activation.
                    var getActivationPulls = _activationClient
                        .SearchActivationsByStateAsync(ActivationSearchStates.RevokeInProgress, cancellationToken)
                        .Use()
                        .Where(sr => eids.Contains(sr.EntitlementId))
                        .Select(a => ToInProgressRevocationAsync(a, cancellationToken))
                        .ForceEvaluation();

                    // Results are added in search order, each one blocking on its task's Result. A
                    // failed lookup throws out of the loop after the earlier results have been
                    // added.
                    foreach (var pull in getActivationPulls.Select(tActivation => tActivation.Result))
                    {
                        results.Add(pull, cancellationToken);
                    }
                }
                finally
                {
                    results.CompleteAdding();
                }

            }, cancellationToken);

            return new ConsumingEnumerable<EMS_WSDL.groupActivation>(at, results);
            
        }

        private Task<EMS_WSDL.groupActivation> ToInProgressRevocationAsync(ActivationSearchResult searchResult, CancellationToken cancellationToken)
        {
            return _activationClient.GetActivationAsync(searchResult.ActivationId, cancellationToken).ContinueWith(
                ga =>
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // Loads the revocation request by RevokeId synchronously and stores it on the
                    // first activation, so the loaded group must hold at least one activation.
                    ga.Result.activation[0].RevocationRequest = GetRevocationRequestAsync(searchResult.RevokeId, cancellationToken).Result;
                    return ga.Result;
                }, cancellationToken);
        }



        public Task UploadRevocationProof(string rid, IEnumerable<sbyte> revocationProof)
        {
            var request = new RestRequest("uploadRevocationOutput.xml", Method.POST);
            request.AddParameter("rid", rid, ParameterType.GetOrPost);
            request.AddParameter("revokeTicket", FormatRevokeTicket(revocationProof), ParameterType.GetOrPost);

            return _client.ExecuteAsync(request, HttpStatusCode.OK, CancellationToken.None);
        }

        private static string FormatRevokeTicket(IEnumerable<sbyte> revocationProof)
        {
            // Joins the signed bytes as decimals separated by commas, so -1, 2 and 127 give
            // "-1,2,127". On a POST, both parameters go in the form body.
            return string.Join(",", revocationProof.Select(sb => sb.ToString()));
        }

    }
}
