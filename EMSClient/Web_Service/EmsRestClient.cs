/*
 * Wraps a RestSharp client so each EMS call is throttled, sent with the versioned EMS Accept
 * header, run on a background task and checked for failure before its response is returned.
 * Requests go from ExecuteAsync to ExecuteThrowOnErrorAsync, which takes a token from the
 * instance's bucket and executes synchronously. It then raises EmsClientException for transport
 * errors, unexpected status codes or an EMS failure status in the body. PageRequestAsync builds on
 * this by reusing one request object and rewriting its paging parameters for each page until the
 * caller's callback says to stop.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using EMSClient.Serialization;
using Esendex.TokenBucket;
using RestSharp;
using static EMSClient.Properties.Settings;

namespace EMSClient.Web_Service
{
    internal class EmsRestClient : IEmsRestClient
    {
        private readonly IRestClient _client;
        private readonly IEmsDeserializer _deserializer;
        /// <summary>
        /// The bucket holds RequestsPerSecond tokens and refills that many each second. With a
        /// setting of 5, five requests go out at once and a sixth sleeps, yielding, until the next
        /// refill. The bucket belongs to this instance, so separate clients throttle separately.
        /// </summary>
        private readonly ITokenBucket _throttler = TokenBuckets.Construct()
            .WithCapacity(Default.RequestsPerSecond)
            .WithFixedIntervalRefillStrategy(Default.RequestsPerSecond, TimeSpan.FromSeconds(1))
            .WithYieldingSleepStrategy()
            .Build();

        public EmsRestClient(IRestClient client, IEmsDeserializer deserializer)
        {
            _client = client;
            _deserializer = deserializer;
        }

        public Task<IRestResponse> ExecuteAsync(IRestRequest request, HttpStatusCode expectedStatus, CancellationToken cancellationToken)
        {
            request.AddHeader("Accept", "application/vnd.ems.v12");
            return ExecuteThrowOnErrorAsync(request, expectedStatus, cancellationToken);
        }

        /// <summary>
        ///     This is the "true" generic approach to paging the WHOLE list of results from web service.
        /// </summary>
        /// <typeparam name="T">The type being returned in the paged request.</typeparam>
        /// <param name="request">An unexecuted request.</param>
        /// <param name="onPageAction">
        ///     Used to trigger handling of a single page from a repeated method caller.  The boolean return
        ///     indicates if it should continue.
        /// </param>
        /// <param name="onFaulted">
        ///     Action to happen when a page request faults.  Don't swallow the exception unless you are absolutely certain that
        ///     someone else can catch it.
        /// </param>
        /// <param name="onFinally">
        ///     Perform any last actions required before the <see cref="Task" /> object exist.
        /// </param>
        public Task PageRequestAsync<T>(IRestRequest request, CancellationToken cancellationToken,
            Func<T, bool> onPageAction, Action<Exception> onFaulted, Action onFinally)
        {
            // If the token is cancelled before the task starts, the body never runs, so neither
            // onFaulted nor onFinally is called.
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    var page = 1;
                    // Pages start at 1: the callback sees page 1, and returning true fetches page
                    // 2, and so on. The loop ends only when the callback returns false or a page
                    // request throws.
                    while (onPageAction(PageRequest<T>(request, cancellationToken, page)))
                    {
                        page++;
                    }
                }
                catch (Exception ex)
                {
                    onFaulted(ex);
                    // onFaulted only observes the error; rethrowing keeps the returned task
                    // faulted.
                    throw;
                }
                finally
                {
                    onFinally();
                }
            }, cancellationToken);
        }

        private T PageRequest<T>(IRestRequest request, CancellationToken cancellationToken, int page)
        {
            // The idempotent adds replace the previous page's values, because the same request
            // object is reused for every page.
            request.AddQueryParameterIdempotent<int>("pageIndex", page);
            request.AddQueryParameterIdempotent<int>("pageSize", Default.SearchPageSize);
            // Blocks on the background request, so page failures reach the catch above as
            // AggregateException.
            return _deserializer.Deserialize<T>(request, ExecuteAsync(request, HttpStatusCode.OK, cancellationToken).Result);
        }

        private Task<IRestResponse> ExecuteThrowOnErrorAsync(IRestRequest request, HttpStatusCode expectedCode, CancellationToken cancellationToken)
        {

            // Cancellation is checked only after Execute returns, so a cancelled call still waits
            // for the finished response and then discards it.
            return Task.Factory.StartNew(() =>
            {
                // throttle requests if necessary
                _throttler.Consume();                

                // execute request synchronously on background thread
                var response = _client.Execute(request);

                // ensure we haven't been cancelled
                cancellationToken.ThrowIfCancellationRequested();

                // Transport errors are checked first because a failed transfer carries no
                // meaningful status. The body is parsed for an EMS failure only after the status
                // code has matched.
                HandleTransportError(response);
                HandleHttpError(expectedCode, response);
                HandleEmsError(request, response);
                return response;
            }, cancellationToken);
        }

        private static void HandleHttpError(HttpStatusCode expectedCode, IRestResponse response)
        {
            if (response.StatusCode != expectedCode)
            {
                throw new EmsClientException("Unexpected response from the EMS server.\r\nExpected " + (int)expectedCode +
                    ", received " + (int)response.StatusCode + " (" + response.StatusDescription + ")\r\n" +
                    response.Content);
            }
        }

        private static void HandleTransportError(IRestResponse response)
        {
            if (response.ErrorException != null)
            {
                throw new EmsClientException("Error retrieving response. Check inner details for more info.",
                    response.ErrorException);
            }
        }

        private void HandleEmsError(IRestRequest request, IRestResponse response)
        {
            var emsFailure = ToEmsFailure(request, response);
            if (emsFailure != null && emsFailure.IsFailure)
            {
                throw new EmsClientException(string.Format("EMS error: {0}, '{1}'", emsFailure.Code, emsFailure.FailureMessage));
            }
        }

        /// <summary>
        /// Any deserialization failure yields null, so a body that is not an EMS status document is
        /// treated as success.
        /// </summary>
        private EmsFailure ToEmsFailure(IRestRequest request, IRestResponse response)
        {
            try
            {
                return _deserializer.Deserialize<EmsFailure>(request, response);
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal class EmsFailure
        {
            public int Code { get; set; }
            public string Desc { get; set; }
            public string Stat { get; set; }

            /// <summary>
            /// A missing or empty Stat is not a failure; any value other than ok, in any letter
            /// case, is.
            /// </summary>
            public bool IsFailure => !string.IsNullOrEmpty(Stat) && Stat.ToLowerInvariant() != "ok";

            public string FailureMessage
            {
                get
                {
                    switch (Code)
                    {
                        case 621:
                            return "You have entered an invalid EID. Please recheck that the entered EID is correct.";
                        default:
                            return Desc;
                    }
                }
            }
        }
    }
}
