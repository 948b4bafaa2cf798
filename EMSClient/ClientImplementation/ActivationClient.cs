/*
 * Wraps the activation endpoints of a REST web service: fetching one activation by id, streaming
 * active activations filtered by entitlement id, paging through search results, and posting a new
 * activation. Reads return tasks whose continuations deserialize the response. The list methods
 * fill a BlockingCollection from a background task or a paginator and return it wrapped in a
 * ConsumingEnumerable. Activation builds a groupActivation body with two attributes: a locking
 * attribute chosen from the product's license model, and a custom attribute describing the local
 * user, machine, email and UTC offset. The email lookup starts once in the constructor and is
 * shared by every later activation on the instance.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using EMSClient.Helpers;
using EMSClient.Serialization;
using EMSClient.Web_Service;
using EMSClient.Properties;
using RestSharp;
using RestSharp.Serializers;
using static EMSClient.EMS_WSDL.EmsWsdlExtensions;

namespace EMSClient.ClientImplementation
{
    class ActivationClient : IActivationClient
    {
        /// <summary>
        /// Started at construction and read by GetLocalUserEmailAddress, so each activation on this
        /// instance reuses one lookup rather than starting a new one.
        /// </summary>
        private readonly Task<string> _emailRetrievalTask;
        private readonly IEmsRestClient _client;
        private readonly IEmsDeserializer _deserializer;
        private readonly RestSharp.Serialization.Xml.IXmlSerializer _xmlSerializer;

        private const string ActivationDataAttributeName = "User Activation Data";

        public ActivationClient(IEmsRestClient client, IEmsDeserializer deserializer)
        {
            _client = client;
            _deserializer = deserializer;
            _xmlSerializer = new XsdGeneratedSerializer();
            // Runs on the thread pool so the directory lookup for the current user does not block
            // construction; a failure here only surfaces when the task is waited on.
            _emailRetrievalTask = Task.Factory.StartNew(() => UserPrincipal.Current.EmailAddress);
        }

        public Task<groupActivation> GetActivationAsync(int activationId)
        {
            return GetActivationAsync(activationId, CancellationToken.None);
        }

        public Task<groupActivation> GetActivationAsync(int activationId, CancellationToken cancellationToken)
        {
            var request = new RestRequest($"v4_1/ws/activation/{activationId}.ws", Method.GET);
            // Passing the token to ContinueWith cancels the continuation if it has not started
            // yet, and the check inside covers cancellation after it starts; taskResponse.Result
            // rethrows a failed request as an AggregateException.
            return _client.ExecuteAsync(request, HttpStatusCode.OK, cancellationToken).ContinueWith(taskResponse =>
            {
                cancellationToken.ThrowIfCancellationRequested();
                return _deserializer.Deserialize<groupActivation>(request, taskResponse.Result);
            }, cancellationToken);
        }

        public IBlockingConsumingEnumerable<groupActivation> GetActiveActivationsByEidAsync(params int[] eids)
        {
            return GetActiveActivationsByEidAsync(CancellationToken.None, eids);
        }

        public IBlockingConsumingEnumerable<groupActivation> GetActiveActivationsByEidAsync(CancellationToken cancellationToken, params int[] eids)
        {
            // Filled by the background task below and drained by the caller through the returned
            // enumerable, so results can be read while later activations are still being fetched.
            var results = new BlockingCollection<groupActivation>();

            var task = Task.Factory.StartNew(() =>
            {
                try
                {
                    // Each search result whose entitlement id is in eids starts its own
                    // GetActivationAsync call; the loop then blocks on them one at a time, so
                    // results are added in search order. With an empty eids array nothing matches
                    // and the collection completes empty.
                    foreach (var activationTask in SearchActivationsByStateAsync(ActivationSearchStates.Active, cancellationToken)
                        .Use()
                        .Where(sr => eids.Contains(sr.EntitlementId))
                        .Select(sr => GetActivationAsync(sr.ActivationId, cancellationToken)).ForceEvaluation())
                    {
                        // Add with the token throws OperationCanceledException once cancellation
                        // is requested, which ends the loop.
                        results.Add(activationTask.Result, cancellationToken);
                    }
                }
                finally
                {
                    // Completing in finally lets consumers stop waiting even when a fetch fails or
                    // the loop is cancelled; without it a reader would block indefinitely.
                    results.CompleteAdding();
                }
            }, cancellationToken);

            return new ConsumingEnumerable<groupActivation>(task, results);
        }

        public IBlockingConsumingEnumerable<ActivationSearchResult> SearchActivationsByStateAsync(ActivationSearchStates state, CancellationToken cancellationToken)
        {
            var request = new RestRequest("searchActivations.xml", Method.POST);
            // The enum is sent as its integer value in the query string, not as its name.
            request.AddParameter("state", (int) state, ParameterType.QueryString);

            var result = new BlockingCollection<ActivationSearchResult>();
            // Each fetched page goes to ToActivationSearchResult, whose flag is returned to the
            // paginator, and the completion callback marks the collection complete so readers can
            // finish.
            var paginator = _client.PageRequestAsync<SearchActivations>(request, cancellationToken,
                items => ToActivationSearchResult(items, result),
                exception =>
                {
                },
                () => result.CompleteAdding());

            return new ConsumingEnumerable<ActivationSearchResult>(paginator, result);
        }

        private bool ToActivationSearchResult(SearchActivations searchResultPage, BlockingCollection<ActivationSearchResult> result)
        {
            foreach (var item in searchResultPage.Activations)
            {
                // Only the activation id, the revoke id and the id of the line item's parent
                // entitlement are kept; the entitlement id is what GetActiveActivationsByEidAsync
                // filters on.
                result.Add(new ActivationSearchResult(item.Id, item.RevokeId, item.ActivationLineItem.ParentEntitlement.Id));
            }

            // True only when the page is exactly full: with a page size of 50, a page of 50 yields
            // true and a page of 12 yields false.
            return searchResultPage.Activations.Count == Settings.Default.SearchPageSize;
        }

        public Task<int> ActivateAsync(entitlementProductKey productKey, int quantity, string computerCode)
        {
            // Quantity must lie between 1 and the product key's available quantity; with an
            // available quantity of "2", 0 and 3 are rejected and 1 and 2 pass. The available
            // quantity is a string, so int.Parse throws if it is not a whole number.
            if (quantity <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(quantity), $"Activation request quantity ({quantity}) is below minumum quantity (1)");
            }
            if (quantity > int.Parse(productKey.Item.availableQuantity))
            {
                throw new ArgumentOutOfRangeException(nameof(quantity), $"Activation request quantity ({quantity}) exceeds available quantity ({productKey.Item.availableQuantity})");
            }
            // An empty feature list is rejected here because GenerateLockingAttributesGroup would
            // otherwise see neither license model and fall back to the standalone attribute.
            if (productKey.Item.product.feature.Length == 0)
            {
                throw new ArgumentException("No features found.", nameof(productKey));
            }

            var activation = new groupActivation
            {
                userInput = new groupActivationUserInput
                {
                    sendNotification = false,
                    sendNotificationSpecified = true,
                    lineItem = new[]
                    {
                        new groupActivationUserInputLineItem
                        {
                            lineItemIdentifier = new groupActivationUserInputLineItemLineItemIdentifier
                            {
                                productKey = productKey.pkId,
                                lineItemId = productKey.Item.ItemId
                            },
                            activationQuantity = quantity.ToString(),
                            activationAttributes = new[] { GenerateLockingAttributesGroup(productKey, computerCode) }
                        }
                    },
                    customAttribute = new[] { BuildActivateDataAttribute() }
                }
            };

            var request = new RestRequest("v4_1/ws/activation.ws", Method.POST)
            {
                RequestFormat = DataFormat.Xml,
                XmlSerializer = _xmlSerializer
            };
            request.AddBody(activation);

            // No cancellation token reaches this call, so an activation cannot be cancelled once
            // it is sent.
            return _client.ExecuteAsync(request, HttpStatusCode.Created, CancellationToken.None).ContinueWith(taskResponse =>
            {
                int result;
                try
                {
                    // The new activation's id is taken from the Location header of the Created
                    // response, with the header name matched case-insensitively; if the header is
                    // missing, First throws and the general catch below reports it.
                    result = taskResponse.Result.Headers.First(p => p.Name.ToLowerInvariant() == "location").ExtractIntegerValue();
                }
                catch (AggregateException ex)
                {
                    // An AggregateException here comes from reading Result of a failed request, so
                    // the request itself failed; an EmsClientException found inside is rethrown as
                    // is, and anything else is wrapped.
                    var innerException = ex.Flatten().InnerException;
                    if (innerException is EmsClientException)
                    {
                        throw innerException;
                    }
                    throw new EmsClientException("Activation failure, see inner exception", innerException);
                }
                catch (Exception innerException)
                {
                    throw new EmsClientException("Activation succeeded, but failed to retrieve activation id from response", innerException);
                }

                return result;
            });
        }

        private groupActivationUserInputCustomAttribute BuildActivateDataAttribute()
        {
            return new groupActivationUserInputCustomAttribute { name = ActivationDataAttributeName, value = BuildActivateDataAttributeValue() };
        }

        private string BuildActivateDataAttributeValue()
        {
            var data = "User:" + WindowsIdentity.GetCurrent().Name +
                       ",Machine:" + Dns.GetHostEntry("localhost").HostName +
                       ",Email:" + GetLocalUserEmailAddress() +
                       ",UtcOffset:" + TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow);
            return data;
        }

        // The email address for the current windows user is retrieved on a different thread when the client is created.
        // As it is only supplementary information within the activate call, we wait at most 1 second for it
        // and otherwise proceed without it, so it doesn't delay the rest of the activation.
        private string GetLocalUserEmailAddress()
        {
            try
            {
                // Wait rethrows a faulted lookup as an AggregateException, which the catch
                // swallows, so both a timeout and a failure end in the empty string.
                if (_emailRetrievalTask.Wait(TimeSpan.FromSeconds(1)))
                {
                    return _emailRetrievalTask.Result;
                }
            }
            catch (Exception)
            {
                //Ignore the email address and proceed without
            }
            return "";
        }

        private static activationAttributesAttributeGroup GenerateLockingAttributesGroup(entitlementProductKey productKey, string computerCode)
        {
            // The two flags test the features separately: if both hold, the product mixes network
            // and standalone models and is rejected; if only one holds, it decides which locking
            // attribute is used.
            var networkLicensed = productKey.Item.product.feature.Any(f => f.IsNetworkLicenseModel());
            var standaloneLicensed = productKey.Item.product.feature.Any(f => !f.IsNetworkLicenseModel());

            if (networkLicensed && standaloneLicensed)
            {
                throw new ArgumentException("Cannot activate mixed license models in a single activation.", nameof(productKey));
            }

            // Exactly one attribute is sent, naming either the network or the standalone locking
            // field, with the computer code as its value.
            return new activationAttributesAttributeGroup
            {
                groupName = EmsConstants.LockingAttributeGroupName,
                attribute = new[] { networkLicensed ? GenerateNetworkLockAttribute(computerCode) : GenerateStandaloneLockAttribute(computerCode) }
            };
        }

        private static activationAttributesAttributeGroupAttribute GenerateStandaloneLockAttribute(string computerCode)
        {
            return new activationAttributesAttributeGroupAttribute { attributeName = EmsConstants.StandaloneLockingField, attributeValue = computerCode, readOnly = false };
        }

        private static activationAttributesAttributeGroupAttribute GenerateNetworkLockAttribute(string computerCode)
        {
            return new activationAttributesAttributeGroupAttribute { attributeName = EmsConstants.NetworkLockingField, attributeValue = computerCode, readOnly = false };
        }
    }
}
