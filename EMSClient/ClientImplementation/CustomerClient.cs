/*
 * Customer lookups, searches and creation, each sent as a RestSharp request through the shared
 * IEmsRestClient with the status it expects, with the body deserialized in a continuation. Every
 * method re-checks its cancellation token once the request finishes, before deserializing. The
 * by-name and by-id lookups both read the same response type and turn it into a Customer through
 * ToCustomer. Creation sends the customer's fields as query parameters and returns the id from the
 * response. The two injected collaborators, set once in the constructor, are the only state, and
 * every call shares them.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using EMSClient.Serialization;
using EMSClient.Web_Service;
using RestSharp;
using System.Collections.Concurrent;
using EMSClient.Helpers;
using static EMSClient.GetCustomerByCustomerNameResponse;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace EMSClient.ClientImplementation
{
    /// <summary>
    /// Description: Customer Client Implementation
    /// </summary>
    internal class CustomerClient : ICustomerClient
    {
        /// <summary>
        /// Looks up, searches and creates customers over the XML endpoints.
        /// </summary>
        private readonly IEmsRestClient _client;
        private readonly IEmsDeserializer _deserializer;

        /// <summary>
        /// Both collaborators are kept for the life of the instance and are used by every request
        /// it sends.
        /// </summary>
        public CustomerClient(IEmsRestClient client, IEmsDeserializer deserializer)
        {
            _client = client;
            _deserializer = deserializer;
        }

        public Task<Customer> GetCustomerByNameAsync(string name, CancellationToken cancellationToken)
        {
            var request = new RestRequest("getCustomerByCustomerName.xml", Method.GET);
            request.AddQueryParameterIdempotent("customerName", name);

            return _client.ExecuteAsync(request, HttpStatusCode.OK, cancellationToken).ContinueWith(taskResponse =>
            {
                // Checked after the request completes, so a cancellation that arrives during the
                // call gives a cancelled task rather than a mapped customer.
                cancellationToken.ThrowIfCancellationRequested();
                // Reading Result on a failed request throws an AggregateException, which faults
                // the returned task instead of producing a customer.
                return ToCustomer(_deserializer.Deserialize<GetCustomerByCustomerNameResponse>(request, taskResponse.Result));
            }, cancellationToken);
        }

        public Task<SearchCustomerByCustomerIdentifierResponse> SearchCustomersByCustomerIdentifier(string customerIdentifier, CancellationToken cancellationToken)
        {
            var request = new RestRequest("searchCustomers.xml", Method.GET);
            request.AddQueryParameterIdempotent("customerIdentifier", customerIdentifier);

            return _client.ExecuteAsync(request, HttpStatusCode.OK, cancellationToken).ContinueWith(taskResponse =>
            {
                // Checked before the stat field is read, so a cancelled search never reaches the
                // stat check or its exception.
                cancellationToken.ThrowIfCancellationRequested();
                var response = _deserializer.Deserialize<SearchCustomerByCustomerIdentifierResponse>(request, taskResponse.Result);
                // This endpoint reports failure through the stat field as well as the HTTP status.
                // Any value other than "ok" throws, with the response text included.
                if (!response.stat.Equals("ok"))
                {
                    throw new EmsClientException(
                        $"Problem querying EMS by customerIdentifier '{customerIdentifier}'\n{response.ToString()}");
                }

                return response;
            }, cancellationToken);
        }

        public Task<Customer> GetCustomerByIdAsync(int customerId, CancellationToken cancellationToken)
        {
            var request = new RestRequest("getCustomerById.xml", Method.GET);
            request.AddQueryParameterIdempotent("customerId", customerId.ToString());
          
            return _client.ExecuteAsync(request, HttpStatusCode.OK, cancellationToken).ContinueWith(taskResponse =>
            {
                // Checked after the request completes, for the same reason as in the by-name
                // lookup.
                cancellationToken.ThrowIfCancellationRequested();
                // Lookup by id reuses the by-name response type, so both lookups map through
                // ToCustomer.
                return ToCustomer(_deserializer.Deserialize<GetCustomerByCustomerNameResponse>(request, taskResponse.Result));
            }, cancellationToken);
        }
        
        /// <summary>
        /// Description: Create the customer
        /// </summary>
        public Task<int> CreateCustomerAsync(Customer customer, CancellationToken cancellationToken)
        {
            // A customer that already has an id is treated as existing and is refused, so the same
            // record is not created twice.
            if (customer.customerId.HasValue)
            {
                throw new EmsClientException("customer.customerId already has a value, it appears you're trying to re-create a customer that already exists on EMS");
            }
            var request = new RestRequest("createCustomer.xml", Method.POST);
            // The parameters are added before the request is executed, and the POST carries no
            // body, only the query string.
            BuildCreateCustomerParameters(request, customer);
            
             // For this endpoint success is 200 OK, and the new id is read from the response body
             // instead of a header.
             return _client.ExecuteAsync(request, HttpStatusCode.OK, cancellationToken).ContinueWith(taskResponse =>
            {
                cancellationToken.ThrowIfCancellationRequested();
                return _deserializer.Deserialize<CreateCustomerResponse>(request, taskResponse.Result).customerId;
            }, cancellationToken);
        }
        
        private static Customer ToCustomer(GetCustomerByCustomerNameResponse response)
        {
            // CustomerId goes through Convert.ToInt32, so a value that cannot be converted throws
            // here and faults the lookup task. IsEnabled is null when EnabledSpecified is false,
            // so an absent flag stays distinct from false: with EnabledSpecified false and Enabled
            // false the result is null, not false.
            var customer = new Customer
            {
                CustomerName = response.CustomerName,
                CrmId = response.Cstmrcrmid,
                customerId = Convert.ToInt32(response.CustomerId),
                CustomerIdentifier = response.CustIdentifier,
                ExternalId = response.ExternalId,
                Description = response.Desc,
                IsEnabled = response.EnabledSpecified ? response.Enabled : (bool?) null,
                RefId = response.RefId
            };
            return customer;
        }
        /// <summary>
        /// Each of the seven Customer fields is passed to the same query helper, with IsEnabled
        /// handed over as is and not turned into text first.
        /// </summary>
        private static void BuildCreateCustomerParameters(IRestRequest request, Customer customer)
        {
            request.AddQueryParameterIdempotent("customerName", customer.CustomerName);
            request.AddQueryParameterIdempotent("isEnabled", customer.IsEnabled);
            request.AddQueryParameterIdempotent("crmId", customer.CrmId);
            request.AddQueryParameterIdempotent("refId", customer.RefId);
            request.AddQueryParameterIdempotent("externalId", customer.ExternalId);
            request.AddQueryParameterIdempotent("customerIdentifier", customer.CustomerIdentifier);
            request.AddQueryParameterIdempotent("description", customer.Description);
        }
        
    }
}
