/*
 * Creates and looks up contacts on the web service. CreateContact sends every Contact field as a
 * query parameter on a POST and returns the new contact id from the response.
 * GetContactByEmailAsync queries by email address and maps the response into a Contact through
 * ToContact. Both run a continuation over the REST call that checks cancellation before
 * deserializing.
 */
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using EMSClient.Helpers;
using EMSClient.Serialization;
using EMSClient.Web_Service;
using RestSharp;

namespace EMSClient.ClientImplementation
{
    public class ContactClient : IContactClient
    {
        private readonly IEmsRestClient _client;
        private readonly IEmsDeserializer _deserializer;

        internal ContactClient(IEmsRestClient client, IEmsDeserializer deserializer)
        {
            _client = client;
            _deserializer = deserializer;
        }

        public Task<int> CreateContact(Contact contact, CancellationToken cancellationToken)
        {
            var request = new RestRequest("createContact.xml", Method.POST);
            // All contact data travels in the query string built by BuildCreateContactParameters;
            // no body is added to the request.
            BuildCreateContactParameters(request, contact);
           

            return _client.ExecuteAsync(request, HttpStatusCode.OK, cancellationToken).ContinueWith(taskResponse =>
            {
                cancellationToken.ThrowIfCancellationRequested();
                // taskResponse.Result rethrows a failed request as an AggregateException; on
                // success only ContactId is kept from the response.
                return _deserializer.Deserialize<CreateContactResponse>(request, taskResponse.Result).ContactId;
            }, cancellationToken);
        }

        public Task<Contact> GetContactByEmailAsync(string contactEmail, CancellationToken cancellationToken)
        {
            var request = new RestRequest("getContactByEmailId.xml", Method.GET);
            request.AddQueryParameterIdempotent("emailId", contactEmail);
           
            return _client.ExecuteAsync(request, HttpStatusCode.OK, cancellationToken).ContinueWith(taskResponse =>
            {
                cancellationToken.ThrowIfCancellationRequested();
                // The fault is checked before touching Result, so a failed request surfaces as an
                // EmsClientException carrying only the first inner exception's message instead of
                // an AggregateException; the original exception type and stack trace are not kept.
                if (taskResponse.Exception != null && taskResponse.Exception.InnerExceptions.Count > 0) {
                    throw new EmsClientException(taskResponse.Exception.InnerExceptions[0].Message);
                }
                return ToContact(_deserializer.Deserialize<GetContactByEmailResponse>(request, taskResponse.Result));
            }, cancellationToken);
        }

        private static Contact ToContact(GetContactByEmailResponse response)
        {
            // Copies the response field by field and translates Locale through
            // TranslateContactLocale; Contact members not set here, such as ContactNumber,
            // ContactPassword and CustomerId, keep their defaults.
            var contact = new Contact
            {
                BillAddr = response.billAddr,
                BillAddrCity = response.billAddrCity,
                BillAddrCountry = response.billAddrCountry,
                BillAddrState = response.billAddrState,
                BillAddrZip = response.billAddrZip,
                ContactName = response.contactName,
                EmailId = response.contactEmail,
                Locale = response.locale.TranslateContactLocale(),
                LoginAllowed = response.loginAllowed,
                RefId1 = response.refId1,
                RefId2 = response.refId2,
                ShipAddr = response.shipAddr,
                ShipAddrCity = response.shipAddrCity,
                ShipAddrCountry = response.shipAddrCountry,
                ShipAddrState = response.shipAddrState,
                ShipAddrZip = response.shipAddrZip
            };
            return contact;
        }

        private static void BuildCreateContactParameters(IRestRequest request, Contact contact)
        {

            // Locale is converted to a nullable int and sent as localeId; each other Contact
            // member goes out under a parameter named after it.
            request.AddQueryParameterIdempotent("localeId", contact.Locale.ToNullableInt());
            request.AddQueryParameterIdempotent("emailId", contact.EmailId);
            request.AddQueryParameterIdempotent("contactName", contact.ContactName);
            request.AddQueryParameterIdempotent("contactNumber", contact.ContactNumber);
            request.AddQueryParameterIdempotent("loginAllowed", contact.LoginAllowed);
            request.AddQueryParameterIdempotent("contactPassword", contact.ContactPassword);
            request.AddQueryParameterIdempotent("shipAddr", contact.ShipAddr);
            request.AddQueryParameterIdempotent("shipAddrCity", contact.ShipAddrCity);
            request.AddQueryParameterIdempotent("shipAddrCountry", contact.ShipAddrCountry);
            request.AddQueryParameterIdempotent("shipAddrState", contact.ShipAddrState);
            request.AddQueryParameterIdempotent("shipAddrZip", contact.ShipAddrZip);
            request.AddQueryParameterIdempotent("billAddr", contact.BillAddr);
            request.AddQueryParameterIdempotent("billAddrCity", contact.BillAddrCity);
            request.AddQueryParameterIdempotent("billAddrCountry", contact.BillAddrCountry);
            request.AddQueryParameterIdempotent("billAddrState", contact.BillAddrState);
            request.AddQueryParameterIdempotent("billAddrZip", contact.BillAddrZip);
            request.AddQueryParameterIdempotent("refId1", contact.RefId1);
            request.AddQueryParameterIdempotent("refId2", contact.RefId2);
            request.AddQueryParameterIdempotent("customerId", contact.CustomerId);
        }
    }
}
