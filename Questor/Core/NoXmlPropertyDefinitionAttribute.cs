using System;

namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// Attribute information to conditionally remove the XML Storage definition of an Enum option applied at the Enum field level.
    /// Typically used to exclude older options to a particular enum from being defined
    /// </summary>
    /// <remarks>
    /// <para>This attribute is typically relevant where an Enum option has multiple labels associated with it.</para>
    /// <para><see cref="NoXmlPropertyDefinitionAttribute"/> provides a container so that only ONE is used for defining the value label while all are used that contain this attribute </para>
    /// </remarks>
    [AttributeUsage(AttributeTargets.Field)]
    public class NoXmlPropertyDefinitionAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NoXmlPropertyDefinitionAttribute"/> class.
        /// </summary>
        public NoXmlPropertyDefinitionAttribute()
        {
        }
    }
}
