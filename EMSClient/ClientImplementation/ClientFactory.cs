/*
 * Builds EMS clients for three kinds of login: a contact's username and password, an ISV user's
 * username and password, or an entitlement id. Each factory method creates one deserializer that
 * everything it builds shares. It gives the authenticator its own REST client with no
 * authenticator attached, then builds a second REST client with that authenticator for the
 * returned Client. Every REST client gets the configured timeout, the optional proxy and a user
 * agent taken from the running executable.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using EMSClient.Authentication;
using EMSClient.Factory;
using EMSClient.Serialization;
using EMSClient.Web_Service;
using RestSharp;
using RestSharp.Authenticators;
using EmsProperties = EMSClient.Properties.Settings;


namespace EMSClient.ClientImplementation
{
    public class ClientFactory : IClientFactory
    {
        public IClient GetInstanceByContact(Uri root, string username, string password)
        {
            var deserializer = new EmsDeserializer();

            var authenticator = new EmsCustomerAuthenticator(
                ConstructEmsRestClient(root, deserializer),
                deserializer,
                username, 
                password);

            // The contact retriever gets the authenticated client and the username, so its lookups
            // go out under the same login.
            var client = ConstructEmsRestClient(root, authenticator, deserializer);
            return new Client(client, deserializer, new ContactEntitlementIdRetriever(client, deserializer, username));
        }

        public IClient GetInstanceByIsvUser(Uri root, string username, string password)
        {
            var deserializer = new EmsDeserializer();
            var authenticator = new EmsIsvAuthenticator(
                ConstructEmsRestClient(root, deserializer), 
                deserializer,
                username, 
                password);

            return new Client(ConstructEmsRestClient(root, authenticator, deserializer), deserializer, new IsvEntitlementIdRetriever());
        }

        public IClient GetInstance(Uri root, string eid)
        {
            var deserializer = new EmsDeserializer();
            var authenticator = new EmsEidAuthenticator(
                ConstructEmsRestClient(root, deserializer),
                deserializer,
                eid);

            // Here the eid authenticator also fills Client's third argument, where the other two
            // factory methods pass a separate retriever.
            return new Client(ConstructEmsRestClient(root, authenticator, deserializer), deserializer, authenticator);
        }

        private static IEmsRestClient ConstructEmsRestClient(Uri root, IEmsDeserializer deserializer)
        {
            return new EmsRestClient(ConstructRestClient(root), deserializer);
        }

        private static IEmsRestClient ConstructEmsRestClient(Uri root, IAuthenticator authenticator, IEmsDeserializer deserializer)
        {
            var restClient = ConstructRestClient(root);
            restClient.Authenticator = authenticator;
            return new EmsRestClient(restClient, deserializer);
        }

        private static IRestClient ConstructRestClient(Uri root)
        {
            var restClient = SetTimeout(new RestClient(root));
            if (EmsProperties.Default.UseProxy)
            {
                restClient.Proxy = new WebProxy(EmsProperties.Default.ProxyIp, EmsProperties.Default.ProxyPort);
            }

            string llamaInfo = Process.GetCurrentProcess().MainModule.FileName;
            if (llamaInfo != null)
            {
                string name = Path.GetFileNameWithoutExtension(llamaInfo);
                FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(llamaInfo);

                restClient.UserAgent = name + "/" + fileVersionInfo.FileVersion;
            }
            return restClient;
        }

        private static IRestClient SetTimeout(IRestClient restClient)
        {
            // The setting is in minutes but RestSharp takes whole milliseconds: 5 minutes becomes
            // 300000, and 0.5 becomes 30000.
            restClient.Timeout = (int)TimeSpan.FromMinutes(EmsProperties.Default.EmsTimeoutMinutes).TotalMilliseconds;
            return restClient;
        }
    }
}
