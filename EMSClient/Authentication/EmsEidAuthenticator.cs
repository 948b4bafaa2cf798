/*
 * Logs into EMS with an EID and keeps the whole login response, which serves two roles. Its
 * session ID is sent as a JSESSIONID cookie on each authenticated request, and its EntId is
 * reported as the single entitlement ID. Login happens synchronously in the constructor and
 * failures surface as EmsClientException; the LoginResponse constructor bypasses the network call
 * entirely.
 */
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using EMSClient.Web_Service;
using EMSClient.Serialization;
using EMSClient.Helpers;
using System.Collections.Generic;

namespace EMSClient.Authentication
{
    public class EmsEidAuthenticator : IAuthenticator, IEntitlementIdRetriever
    {
        private readonly LoginResponse _loginResponse;

        internal EmsEidAuthenticator(IEmsRestClient client, IEmsDeserializer deserializer, string eid) : this(LogintoEms(client, deserializer, eid))
        { }

        internal EmsEidAuthenticator(LoginResponse loginResponse)
        {
            _loginResponse = loginResponse;
        }

        public void Authenticate(IRestClient client, IRestRequest request)
        {
            request.AddParameter("JSESSIONID", _loginResponse.SessionId, ParameterType.Cookie);
        }

        private static LoginResponse LogintoEms(IEmsRestClient client, IEmsDeserializer deserializer, string eid)
        {
            try
            {
                var request = CreateEmsLoginRequest(eid);
                // Blocking on Result turns any failure inside the task into an AggregateException,
                // which the handler below unwraps.
                return deserializer.Deserialize<LoginResponse>(request, client.ExecuteAsync(request, HttpStatusCode.OK, CancellationToken.None).Result);
            }
            catch (AggregateException ex)
            {
                var innerEx = ex.Flatten().InnerException;
                // An EmsClientException from the client, such as the code 621 invalid-EID error,
                // is rethrown directly. Every other cause is wrapped with a generic login failure
                // message.
                if (innerEx is EmsClientException)
                {
                    throw innerEx;
                }

                throw new EmsClientException("Failure logging into EMS, see inner exception", innerEx);
            }
            catch (Exception ex)
            {
                throw new EmsClientException("Failure logging into EMS, see inner exception", ex);
            }
        }

        private static IRestRequest CreateEmsLoginRequest(string eid)
        {
            var request = new RestRequest("loginByEID.xml", Method.POST);
            request.AddParameter("eid", eid, ParameterType.GetOrPost);
            return request;
        }

        public Task<IEnumerable<int>> GetEntitlementIdsAsync(CancellationToken cancellationToken)
        {
            var tcs = new TaskCompletionSource<IEnumerable<int>>();
            // Returns an already completed task holding exactly one ID taken from the stored login
            // response, so no request is made.
            tcs.SetResult(new[] { _loginResponse.EntId });
            return tcs.Task;
        }

        /// <summary>
        ///     Useful bits of the login response from EID login.
        /// </summary>
        internal class LoginResponse
        {
            public string SessionId { get; set; }
            public int EntId { get; set; }
        }
    }
}
