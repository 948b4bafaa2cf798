/*
 * Logs in as an ISV user via verifyLogin with a user name and password and attaches the session ID
 * as a JSESSIONID cookie to each request it authenticates. The login call blocks inside the
 * constructor, so creating an instance performs network I/O and fails with EmsClientException. The
 * sessionId constructor reuses an existing session instead.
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
    internal class EmsIsvAuthenticator : IAuthenticator
    {
        private readonly string _sessionId;

        internal EmsIsvAuthenticator(IEmsRestClient client, IEmsDeserializer deserializer, string userName, string password) : this(GetSessionIdFromEms(client, deserializer, userName, password))
        { }

        internal EmsIsvAuthenticator(string sessionId)
        {
            _sessionId = sessionId;
        }

        public void Authenticate(IRestClient client, IRestRequest request)
        {
            request.AddParameter("JSESSIONID", _sessionId, ParameterType.Cookie);
        }

        private static string GetSessionIdFromEms(IEmsRestClient client, IEmsDeserializer deserializer, string userName, string password)
        {
            try
            {
                var request = CreateEmsLoginRequest(userName, password);
                // Waits synchronously for the request, so failures inside the task arrive wrapped
                // in an AggregateException.
                var response = deserializer.Deserialize<LoginResponse>(request, client.ExecuteAsync(request, HttpStatusCode.OK, CancellationToken.None).Result);
                return response.SessionId;
            }
            catch (AggregateException ex)
            {
                var innerEx = ex.Flatten().InnerException;
                // Only the first inner exception of the flattened aggregate is examined. An
                // EmsClientException passes through unchanged; anything else becomes the inner
                // exception of a new one.
                if (innerEx is EmsClientException)
                {
                    throw innerEx;
                }

                throw new EmsClientException("Failure logging into EMS, see inner exception", innerEx);
            }
            catch (Exception ex)
            {
                // Covers exceptions thrown outside the task, such as from request building or
                // deserialization. These are wrapped even if they are already EmsClientException.
                throw new EmsClientException("Failure logging into EMS, see inner exception", ex);
            }
        }

        private static RestRequest CreateEmsLoginRequest(string userName, string password)
        {
            var request = new RestRequest("verifyLogin.xml", Method.POST);
            request.AddParameter("userName", userName, ParameterType.GetOrPost);
            request.AddParameter("password", password, ParameterType.GetOrPost);
            return request;
        }

        /// <summary>
        ///     Useful bits of response from ISV login.
        /// </summary>
        internal class LoginResponse
        {
            public string SessionId { get; set; }
        }
    }
}
