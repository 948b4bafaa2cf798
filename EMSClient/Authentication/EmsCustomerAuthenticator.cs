/*
 * Logs a contact into EMS with email and password and attaches the resulting session ID as a
 * JSESSIONID cookie to each request this authenticator is applied to. The login runs synchronously
 * inside the constructor and blocks on the REST client's task, so constructing an instance
 * performs network I/O and throws EmsClientException on failure. The session ID constructor skips
 * the login when a session is already known.
 */
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Net;
using System.Threading;
using EMSClient.Web_Service;
using EMSClient.Serialization;
using EMSClient.Helpers;

namespace EMSClient.Authentication
{
    internal class EmsCustomerAuthenticator : IAuthenticator
    {
        private readonly string _sessionId;

        internal EmsCustomerAuthenticator(IEmsRestClient client, IEmsDeserializer deserializer, string email, string password) : this(GetSessionIdFromEms(client, deserializer, email, password))
        { }

        internal EmsCustomerAuthenticator(string sessionId)
        {
            _sessionId = sessionId;
        }

        public void Authenticate(IRestClient client, IRestRequest request)
        {
            request.AddParameter("JSESSIONID", _sessionId, ParameterType.Cookie);
        }

        private static string GetSessionIdFromEms(IEmsRestClient client, IEmsDeserializer deserializer, string email, string password)
        {
            try
            {
                var request = CreateEmsLoginRequest(email, password);
                // Blocks on Result, so any failure inside the task surfaces here as an
                // AggregateException, which the handler below unwraps.
                var response = deserializer.Deserialize<LoginResponse>(request, client.ExecuteAsync(request, HttpStatusCode.OK, CancellationToken.None).Result);
                return response.SessionId;
            }
            catch (AggregateException ex)
            {
                var innerEx = ex.Flatten().InnerException;
                // Only the first inner exception of the flattened aggregate is examined. An
                // EmsClientException from the REST client (transport, HTTP or EMS error) is
                // rethrown unwrapped so its message reaches the caller; anything else is wrapped.
                if (innerEx is EmsClientException)
                {
                    throw innerEx;
                }

                throw new EmsClientException("Failure logging into EMS, see inner exception", innerEx);
            }
            catch (Exception ex)
            {
                // Exceptions thrown outside the task are always wrapped, including an
                // EmsClientException raised directly by request building or the deserializer.
                throw new EmsClientException("Failure logging into EMS, see inner exception", ex);
            }
        }

        private static RestRequest CreateEmsLoginRequest(string email, string password)
        {
            var request = new RestRequest("loginByContact.xml", Method.POST);
            request.AddParameter("emailId", email, ParameterType.GetOrPost);
            request.AddParameter("password", password, ParameterType.GetOrPost);
            return request;
        }

        /// <summary>
        ///     Useful bits of response from contact login.
        /// </summary>
        internal class LoginResponse
        {
            public string SessionId { get; set; }
        }
    }
}
