/*
 * Groups the activations of one product for display and revocation, giving the product name from
 * the first activation, the activation count and a family name. The family comes from each
 * activated feature's name through the licence facade; when every feature maps to one name that
 * name is used, otherwise the family is "UNKNOWN".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LicenseClient;
using OnlineActivation.Extension;

namespace OnlineActivation.Model.Revoke
{
    public class RevokeProduct
    {
        public RevokeProduct(LicenseClientFacade licenseClient, IEnumerable<groupActivationActivation> activations)
        {
            // Copied to an array once, so the count and product name always read the same set.
            Activations = activations.ToArray();
            FamilyName = GetProductFamily(licenseClient, Activations);
        }

        public string FamilyName { get; }

        public string ProductName
        {
            get { return Activations.First().GetProduct(); }
        }

        public int ActivationCount
        {
            get { return Activations.Count(); }
        }
        public IEnumerable<groupActivationActivation> Activations { get; }

        private static string GetProductFamily(LicenseClientFacade licenseClient, IEnumerable<groupActivationActivation> activation)
        {
            // Single throws when the features map to no name or to more than one, and a lookup
            // error lands in the same catch, so each of these gives UNKNOWN.
            try
            {
                // Assume the entire vendor entitlement activation only contains one product.
                return activation.SelectMany(a => a.activatedProduct)
                    .SelectMany(ap => ap.activatedfeature)
                    .GroupBy(a => licenseClient.GetProductNameFromFeatureName(a.featureName))
                    .Single().Key;
            }
            catch (Exception)
            {
                // Couldn't determine the family, so just return unknown.
                return "UNKNOWN";
            }
        }
    }
}
