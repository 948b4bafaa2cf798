using System;

namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// Attribute information to expose the textual rationale (if any) of an Enum field, applied at the Enum field level.
    /// </summary>
    /// <remarks>
    /// <para>Depending on a particular requirement, it may be more appropriate to surface some value stored within an instance of an Enum field such that
    /// a value rather than a particular field be exposed to the rest of the application.</para>
    /// <para><see cref="EnumOptionTextAttribute"/> provides a container to separate value and rationale for a field</para>
    /// </remarks>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumOptionTextAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnumOptionTextAttribute"/> class.
        /// </summary>
        /// <param name="text">The text whose value denotes the rationale shown to a user to describe a particular enum field which is used
        /// when updating the respective ComboBox for some screens.</param>
        /// <remarks>
        /// <para>The <paramref name="text"/> is displayed within the appropriate lists.</para>
        /// </remarks>
        public EnumOptionTextAttribute(string text)
        {
            // The text is the label shown in combo boxes for this enum field.
            Text = text;
        }

        /// <summary>
        /// Gets the text whose value denotes the rationale shown to a user to describe a particular enum field.
        /// This property is used when updating the respective ComboBox for some screens.
        /// <para>The value is displayed within the appropriate lists.</para>
        /// </summary>
        public string Text { get; }
    }
}
