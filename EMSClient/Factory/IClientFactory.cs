/*
 * Builds an IClient for a service root Uri in one of three ways: from contact credentials, from
 * ISV user credentials, or from an eid string.
 */
using System;
using EMSClient.Serialization;
using EMSClient.Web_Service;

namespace EMSClient.Factory
{
    public interface IClientFactory
    {
        IClient GetInstanceByContact(Uri root, string username, string password);
        IClient GetInstanceByIsvUser(Uri root, string username, string password);
        IClient GetInstance(Uri root, string eid);
    }
}
