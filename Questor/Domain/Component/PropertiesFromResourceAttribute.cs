using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Names the embedded resource a component's property list is read from.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PropertiesFromResourceAttribute : Attribute
    {
        public string PropertyListSourceResourceName { get; set; }
    }
}
