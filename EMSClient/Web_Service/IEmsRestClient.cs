/*
 * Internal RestSharp wrapper: ExecuteAsync runs one request against an expected HTTP status, and
 * PageRequestAsync handles paged requests through callbacks.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using RestSharp;

namespace EMSClient.Web_Service
{
    interface IEmsRestClient
    {
        Task<IRestResponse> ExecuteAsync(
            IRestRequest request,
            HttpStatusCode expectedStatus,
            CancellationToken cancellationToken);
        
        /// <summary>
        /// The Task carries no value; results reach the caller only through onPageAction, which
        /// takes a T and returns a bool, and through onFaulted and onFinally.
        /// </summary>
        Task PageRequestAsync<T>(
            IRestRequest request,
            CancellationToken cancellationToken,
            Func<T, bool> onPageAction,
            Action<Exception> onFaulted,
            Action onFinally);
    }
}
