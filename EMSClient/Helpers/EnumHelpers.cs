using System;
using EMSClient.EMS_WSDL;

namespace EMSClient.Helpers
{
    /// <summary>
    /// Helper methods for enums used in the EMS Webservice
    /// </summary>
    public static class EnumHelpers
    {
        /// <summary>
        /// Convert any enum to an int, returns null if the enum value is null.
        /// </summary>
        public static int? ToNullableInt<T>(this T? enumValue) where T : struct, IConvertible
        {
            // Throws InvalidCastException if T cannot be converted to Int32, and OverflowException
            // if the value lies outside the int range.
            return enumValue == null ? null : (int?)Convert.ToInt32(enumValue.Value);
        }

        /// <summary>
        /// Takes the string version of an activation method and returns
        /// the corresponding EntitlementKeyItemActivationMethod value.
        /// Throws an exception if an unknown value is found.
        /// </summary>
        public static entitlementProductKeyItemActivationMethod TranslateActivationMethod(string activationMethod)
        {
            // Matching ignores case, with ToUpper using the current culture; a null string throws
            // NullReferenceException, not ArgumentException.
            switch (activationMethod.ToUpper())
            {
                case "FIXED":
                    return entitlementProductKeyItemActivationMethod.FIXED;
                case "PARTIAL":
                    return entitlementProductKeyItemActivationMethod.PARTIAL;
                case "FULL":
                    return entitlementProductKeyItemActivationMethod.FULL;
                case "UNLIMITED":
                    return entitlementProductKeyItemActivationMethod.UNLIMITED;
                default:
                    // Unlike the other translators this one throws ArgumentException rather than
                    // EmsClientException.
                    throw new ArgumentException(string.Format("Invalid activation method '{0}'. Valid values are 'FIXED', 'PARTIAL', 'FULL', and 'UNLIMITED'", activationMethod));
            }
        }

        /// <summary>
        /// Takes a string representation of a userRegistration type and converts it to the WSDL enum type. Throws an exception if an unrecognized state is found.
        /// </summary>
        public static entitlementUserRegistration TranslateUserRegistration(string userRegistration)
        {
            // Matching ignores case; a null string throws NullReferenceException.
            switch (userRegistration.ToUpper())
            {
                case "NONE":
                    return entitlementUserRegistration.NONE;
                case "OPTIONAL":
                    return entitlementUserRegistration.OPTIONAL;
                case "MANDATORY":
                    return entitlementUserRegistration.MANDATORY;
                default:
                    throw new EmsClientException(
                        $"Invalid userRegistration value '{userRegistration}'. Valid values are 'NONE', 'OPTIONAL', and 'MANDATORY'");
            }
        }

        /// <summary>
        /// Takes the Locale string and converts it to the ContactLocale enum. 
        /// Throws an exception if unknown locale is found.
        /// </summary>
        public static ContactLocale TranslateContactLocale(string locale)
        {
            // Only the codes en, de and jp are accepted, in any case; longer forms such as "en-US"
            // are rejected.
            switch (locale.ToLower())
            {
                case "en":
                    return ContactLocale.English;
                case "de":
                    return ContactLocale.German;
                case "jp":
                    return ContactLocale.Japan;
                default:
                    throw new EmsClientException(
                        $"Invalid ContactLocale value '{locale}'. Valid values are: 'en', 'de', and 'jp'");
            }
        }

        /// <summary>
        /// Uses a Locale WSDL object and converts it to the ContactLocale enum.
        /// Throws an exception if unknown locale is found.
        /// </summary>
        public static ContactLocale TranslateContactLocale(this Locale locale)
        {
            // A null locale or a null localeCode throws NullReferenceException.
            return TranslateContactLocale(locale.localeCode);
        }                   

        /// <summary>
        /// Takes a string representation of a LifeCycleStage and converts it to the WSDL enum type. Throws an exception if an unrecognized state is found.
        /// </summary>
        public static entitlementLifeCycleStage TranslateLifeCycleStage(string lifeCycleStage)
        {
            // Matching ignores case; a null string throws NullReferenceException.
            switch (lifeCycleStage.ToUpper())
            {
                case "DRAFT":
                    return entitlementLifeCycleStage.DRAFT;
                case "COMMITTED":
                    return entitlementLifeCycleStage.COMMITTED;
                default:
                    throw new EmsClientException($"Invalid lifeCycleStage value '{lifeCycleStage}'. Valid values are: 'DRAFT' and 'COMMITTED'");
            }
        }

        /// <summary>
        /// Takes a string representation of a boolean and cast it to bool. Throws an exception if an unrecognized state is found.
        /// </summary>
        /// <param name="property">string representation of a boolean.</param>
        public static bool TranslateBool(string property)
        {
            // Only the words true and false in any case; "1", "yes" and an empty string all throw.
            switch (property.ToUpper())
            {
                case "TRUE":
                    return true;
                case "FALSE":
                    return false;
                default:
                    throw new EmsClientException($"Invalid boolean value '{property}'. Valid values are 'TRUE' and 'FALSE'");
            }
        }

        /// <summary>
        /// Takes a string representation of an item state and cast it to int. Throws an exception if an unrecognized state is found.
        /// </summary>
        /// <param name="itemState">String representation of an item state.</param>
        /// <returns>Integer representation of the item state.</returns>
        public static int TranslateItemState(string itemState)
        {
            // These numbers must match the integers stored in itemState and cast to ItemState, for
            // example "ACTIVATED" gives 3.
            switch (itemState.ToUpper())
            {
                case "DRAFT":
                    return 1;
                case "COMPLETE":
                    return 2;
                case "ACTIVATED":
                    return 3;
                case "REVOKED":
                    return 4;
                case "DISABLED":
                    return 5;
                default:
                    throw new EmsClientException($"Invalid itemState value '{itemState}'. Valid values are: 'DRAFT', 'COMPLETE', 'ACTIVATED', 'REVOKED', and 'DISABLED'.");
            }
        }
    }
}
