/*
 * Internal contract that turns a RestSharp request and response into a typed T.
 */
using RestSharp;

namespace EMSClient.Serialization
{
    interface IEmsDeserializer
    {
        T Deserialize<T>(IRestRequest request, IRestResponse response);
    }
}
