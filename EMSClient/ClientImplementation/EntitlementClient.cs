/*
 * Wraps the EMS entitlement web service: it creates, reads, saves, deletes and searches
 * entitlements, and reads products. Each method builds a RestRequest against a v4_1 path and hands
 * it to the shared IEmsRestClient, along with the status code that counts as success. Where a
 * value is wanted, it continues the task to read a header, the raw body, or a body deserialized
 * through IEmsDeserializer. One XsdGeneratedSerializer, held for the object's lifetime, writes the
 * request bodies. Searching works differently: PageRequestAsync feeds each page into a
 * BlockingCollection, which the caller reads through a ConsumingEnumerable bound to the paging
 * task.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using EMSClient.Factory;
using EMSClient.Helpers;
using EMSClient.Serialization;
using EMSClient.Web_Service;
using RestSharp;
using RestSharp.Serializers;

namespace EMSClient.ClientImplementation
{
    internal class EntitlementClient : IEntitlementClient
    {
        private readonly IEmsRestClient _client;
        private readonly IEmsDeserializer _deserializer;
        /// <summary>
        /// Writes entitlements as XML request bodies for the create and save calls; the GET and
        /// DELETE requests carry no body.
        /// </summary>
        private readonly RestSharp.Serialization.Xml.IXmlSerializer _xmlSerializer;

        public EntitlementClient(IEmsRestClient client, IEmsDeserializer deserializer)
        {
            _client = client;
            _deserializer = deserializer;
            _xmlSerializer = new XsdGeneratedSerializer();
        }

        public Task<int> CreateEntitlementAsync(EMS_WSDL.entitlement ent, CancellationToken cancellationToken)
        {
            // Creation is a PUT to the collection path with an XML body, and only 201 Created
            // counts as success.
            var request = new RestRequest("v4_1/ws/entitlement.ws", Method.PUT) { RequestFormat = DataFormat.Xml, XmlSerializer = _xmlSerializer };
            request.AddBody(ent);
            return _client.ExecuteAsync(request, HttpStatusCode.Created, cancellationToken).ContinueWith(
                (taskResponse) =>
                {
                    // The new id is taken from the Location response header, not from the body.
                    // The header name is lowercased before comparing, so any casing matches.
                    int entId = 0;
                    try
                    {
                        entId = taskResponse.Result.Headers.First(p => p.Name.ToLowerInvariant() == "location").ExtractIntegerValue();
                    }
                    catch (AggregateException ex)
                    {
                        // Reading Result on a failed request throws an AggregateException. Its
                        // flattened inner exception is rethrown as is when it is already an
                        // EmsClientException; otherwise it is wrapped in one.
                        var baseException = ex.Flatten().InnerException;
                        if (baseException is EmsClientException) throw baseException;
                        else throw new EmsClientException("Create entitlement failure, see inner exception", baseException);
                    }
                    catch (Exception ex)
                    {
                        // Reached when the request succeeded but the id could not be read, for
                        // example when there is no Location header and First throws, or when
                        // ExtractIntegerValue throws.
                        throw new EmsClientException("Entitlement creation succeeded, but failed to retrieve entitlement id from response", ex);
                    }

                    return entId;
                }, cancellationToken);
        }

        public Task DeleteEntitlementAsync(int entId, CancellationToken cancellationToken)
        {
            // Deletion succeeds only on 204 No Content, and the returned task carries no value.
            var request = new RestRequest(string.Format("v4_1/ws/entitlement/{0}.ws", entId), Method.DELETE);
            return _client.ExecuteAsync(request, HttpStatusCode.NoContent, cancellationToken);
        }

        public Task<EMS_WSDL.entitlement> GetEntitlementAsync(int entId)
        {
            return GetEntitlementAsync(entId, CancellationToken.None);
        }

        public Task<EMS_WSDL.entitlement> GetEntitlementAsync(string eId)
        {
            return GetEntitlementAsync(eId, CancellationToken.None);
        }

        public Task<EMS_WSDL.entitlement> GetEntitlementAsync(int entId, CancellationToken cancellationToken)
        {
            var request = new RestRequest(string.Format("v4_1/ws/entitlement/{0}.ws", entId), Method.GET);

            return _client.ExecuteAsync(request, HttpStatusCode.OK, cancellationToken)
                .ContinueWith((taskResponse) =>
                {
                    // The continuation is registered with the token, so a cancellation before it
                    // starts cancels the task. This check also catches a cancellation that arrives
                    // after the response but before deserializing. Reading Result rethrows any
                    // request failure as an AggregateException.
                    cancellationToken.ThrowIfCancellationRequested();
                    return _deserializer.Deserialize<EMS_WSDL.entitlement>(request, taskResponse.Result);
                }, cancellationToken);
        }

        public Task<EMS_WSDL.entitlement> GetEntitlementAsync(string eid, CancellationToken cancellationToken)
        {
            var request = new RestRequest(string.Format("v4_1/ws/entitlement/{0}.ws", eid), Method.GET);

            // The path has the same shape as the numeric lookup. The idType=eid parameter, which
            // goes in the query string on a GET, marks the path segment as an eid.
            request.AddParameter("idType", "eid");

            return _client.ExecuteAsync(request, HttpStatusCode.OK, cancellationToken)
                .ContinueWith((taskResponse) =>
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    return _deserializer.Deserialize<EMS_WSDL.entitlement>(request, taskResponse.Result);
                }, cancellationToken);
        }

        public Task<string> GetRawEntitlementAsync(int entId)
        {
            return GetRawEntitlementAsync(entId, CancellationToken.None);
        }

        public Task<string> GetRawEntitlementAsync(int entId, CancellationToken cancellationToken)
        {
            var request = new RestRequest(string.Format("v4_1/ws/entitlement/{0}.ws", entId), Method.GET);
            return _client.ExecuteAsync(request, HttpStatusCode.OK, cancellationToken)
                .ContinueWith((taskResponse) =>
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // Returns the response body text without parsing it.
                    return taskResponse.Result.Content;
                }, cancellationToken);
        }

        public Task<EMS_WSDL.listResponse> SearchForEntitlementByExternalId(string entitlementExternalId, CancellationToken cancellationToken)
        {
            var request = new RestRequest("v4_1/ws/searchEntitlement.ws", Method.GET);
            // Sends one request and returns one listResponse, with none of the paging that
            // SearchEntitlements does.
            request.AddParameter("externalId", entitlementExternalId);
            return _client.ExecuteAsync(request, HttpStatusCode.OK, cancellationToken)
                .ContinueWith((taskResponse) =>
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    return _deserializer.Deserialize<EMS_WSDL.listResponse>(request, taskResponse.Result);
                }, cancellationToken);
        }

        public Task SaveEntitlementAsync(EMS_WSDL.entitlement ent, CancellationToken cancellationToken)
        {
            // The path comes from the entitlement's own entId, so ent must already carry its id.
            // The update is a POST that expects 200 OK.
            var request = new RestRequest(string.Format("v4_1/ws/entitlement/{0}.ws", ent.entId), Method.POST) { RequestFormat = DataFormat.Xml, XmlSerializer = _xmlSerializer };
            request.AddBody(ent);
            return _client.ExecuteAsync(request, HttpStatusCode.OK, cancellationToken);
        }

        public Task SaveCompletedEntitlementAsync(EMS_WSDL.entitlement ent, CancellationToken cancellationToken)
        {
            var request = new RestRequest("v4_1/ws/entitlement.ws", Method.PUT) { RequestFormat = DataFormat.Xml, XmlSerializer = _xmlSerializer };
            // Changes the caller's object before sending: linkedEntId is set to its own entId and
            // action to UPDATE. The whole entitlement is then PUT to the collection path, as in
            // creation, and 201 Created is expected.
            ent.linkedEntId = ent.entId;
            ent.action = EMS_WSDL.entitlementAction.UPDATE;
            request.AddBody(ent);
            return _client.ExecuteAsync(request, HttpStatusCode.Created, cancellationToken);
        }

        public IBlockingConsumingEnumerable<EntitlementSearchResult> SearchEntitlements(EntitlementSearchParameters searchParameters, CancellationToken cancellationToken)
        {
            var request = new RestRequest("v4_1/ws/searchEntitlement.ws", Method.GET);
            BuildSearchParameters(request, searchParameters);

            // Every page's results land here. CompleteAdding runs from the completion callback,
            // which ends the caller's enumeration.
            var result = new BlockingCollection<EntitlementSearchResult>();

            // The page callback adds the page's results and reports whether the page was full. The
            // error callback takes no action.
            var at = _client.PageRequestAsync<EMS_WSDL.listResponse>(
                request,
                cancellationToken,
                searchResult => ProcessEntitlementSearchPage(searchResult, cancellationToken, result),
                exception => { },
                () => result.CompleteAdding());

            return new ConsumingEnumerable<EntitlementSearchResult>(at, result);
        }

        public Task<EMS_WSDL.product> GetProductByProductIdAsync(int productId)
        {
            var request = new RestRequest(string.Format("v4_1/ws/product/{0}.ws", productId), Method.GET);

            return _client.ExecuteAsync(request, HttpStatusCode.OK, CancellationToken.None)
                .ContinueWith((taskResponse) =>
                {
                    // This continuation has no token and checks for failure itself. On a faulted
                    // request, only the first inner exception's message goes into a new
                    // EmsClientException, with no inner exception attached.
                    if (taskResponse.Exception != null)
                    {
                        throw new EmsClientException(taskResponse.Exception.InnerException.Message);
                    }

                    return _deserializer.Deserialize<EMS_WSDL.product>(request, taskResponse.Result);
                });
        }

        private static bool ProcessEntitlementSearchPage(EMS_WSDL.listResponse page, CancellationToken cancellationToken, BlockingCollection<EntitlementSearchResult> results)
        {
            foreach (var entitlement in ToEntitlements(page))
            {
                // Add throws OperationCanceledException once the token is cancelled, which stops
                // the page from being added partway through.
                results.Add(entitlement, cancellationToken);
            }

            // True only for a full page. With SearchPageSize 100, a page of 100 results gives
            // true, and a page of 37 gives false, marking it as the last page.
            return page.count == Properties.Settings.Default.SearchPageSize;
        }

        private static IEnumerable<EntitlementSearchResult> ToEntitlements(EMS_WSDL.listResponse searchResults)
        {
            // The count check means instance is never read when count is zero. ToList maps the
            // whole page at once, so a date or number that fails to parse throws here, before any
            // result is added.
            return searchResults.count > 0
                ? searchResults.instance.Select(ToEntitlement).ToList()
                : Enumerable.Empty<EntitlementSearchResult>();
        }

        private static EntitlementSearchResult ToEntitlement(EMS_WSDL.instance searchResult)
        {
            // Each xxxSpecified flag from the XML binding decides whether a value is present, so a
            // missing value becomes null rather than false or 0. Date and number strings are
            // parsed only when non-empty: contactId "42" gives 42 and "" gives null. Text that is
            // not a number, such as "x", throws FormatException. DateTime.Parse reads dates in the
            // current culture.
            return new EntitlementSearchResult
            {
                Eid = searchResult.eid,
                EntId = searchResult.idSpecified ? searchResult.id : (int?)null,
                RefId1 = searchResult.refId1,
                RefId2 = searchResult.refId2,
                ActivationAllowed = searchResult.activationAllowedSpecified ? searchResult.activationAllowed : (bool?)null,
                RevokeAllowed = searchResult.revokeAllowedSpecified ? searchResult.revokeAllowed : (bool?)null,
                IsTest = searchResult.isTestSpecified ? searchResult.isTest : (bool?)null,
                UserRegistration = searchResult.userRegistration,
                State = searchResult.state,
                Status = searchResult.statusSpecified ? searchResult.status : (bool?)null,
                StartDate = !string.IsNullOrEmpty(searchResult.startDate) ? DateTime.Parse(searchResult.startDate) : (DateTime?)null,
                EndDate = !string.IsNullOrEmpty(searchResult.endDate) ? DateTime.Parse(searchResult.endDate) : (DateTime?)null,
                ContactId = !string.IsNullOrEmpty(searchResult.contactId) ? Int32.Parse(searchResult.contactId) : (int?)null,
                EmailId = searchResult.emailId,
                ContactName = searchResult.contact,
                CustomerId = !string.IsNullOrEmpty(searchResult.customerId) ? Int32.Parse(searchResult.customerId) : (int?)null,
                CustomerName = searchResult.customer,
                CustomerIdentifier = searchResult.customerIdentifier,
                CustomerExternalId=searchResult.customerExternalId
            };
        }

        /// <summary>
        /// Every filter goes through AddQueryParameterIdempotent with its value as is. The only
        /// conversions are the lifecycle state to a nullable int and the search pattern to its
        /// string form.
        /// </summary>
        private static void BuildSearchParameters(IRestRequest request, EntitlementSearchParameters searchParameters)
        {
            request.AddQueryParameterIdempotent("externalId", searchParameters.ExternalId);
            request.AddQueryParameterIdempotent("productKey", searchParameters.ProductKeys);
            request.AddQueryParameterIdempotent("productId", searchParameters.ProductIds);
            request.AddQueryParameterIdempotent("featureId", searchParameters.FeatureIds);
            request.AddQueryParameterIdempotent("dateRangeStart", searchParameters.DateRangeStart);
            request.AddQueryParameterIdempotent("dateRangeEnd", searchParameters.DateRangeEnd);
            request.AddQueryParameterIdempotent("productFamilyId", searchParameters.ProductFamilyId);
            request.AddQueryParameterIdempotent("customerId", searchParameters.CustomerId);
            request.AddQueryParameterIdempotent("contactEmailId", searchParameters.ContactEmailId);
            request.AddQueryParameterIdempotent("contactName", searchParameters.ContactName);
            request.AddQueryParameterIdempotent("customerIdentifier", searchParameters.CustomerIdentifier);
            request.AddQueryParameterIdempotent("productName", searchParameters.ProductName);
            request.AddQueryParameterIdempotent("productVersion", searchParameters.ProductVersion);
            request.AddQueryParameterIdempotent("productDesc", searchParameters.ProductDesc);
            request.AddQueryParameterIdempotent("lifecycleState", searchParameters.LifecycleState.ToNullableInt());
            request.AddQueryParameterIdempotent("refId1", searchParameters.RefId1);
            request.AddQueryParameterIdempotent("refId2", searchParameters.RefId2);
            request.AddQueryParameterIdempotent("isTest", searchParameters.IsTest);
            request.AddQueryParameterIdempotent("partnerName", searchParameters.PartnerName);
            request.AddQueryParameterIdempotent("partnerIdentifier", searchParameters.PartnerIdentifier);
            request.AddQueryParameterIdempotent("isAvailableQuantity", searchParameters.IsAvailableQuantity);
            request.AddQueryParameterIdempotent("isOwnerAssigned", searchParameters.IsOwnerAssigned);
            request.AddQueryParameterIdempotent("searchPattern", searchParameters.SearchPattern.ToString());
        }
    }
}
