/*
 * Holds one activated feature's name, its version and the licence key string that Activate
 * installs.
 */
using System;
using EMSClient;
using EMSClient.EMS_WSDL;
using LicenseClient;
using OnlineActivation.Extension;

namespace OnlineActivation.Model.Activate
{
    public class ActivationItem
    {
        public string Feature { get; set; }
        public string Version { get; set; }
        public string LicenseKey { get;set; }
    }
}
