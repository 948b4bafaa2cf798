namespace RalnoTo.Questor.Domain.Component.Licensing
{
    /// <summary>
    /// A component that may only be placed when the user holds the licences it names.
    /// </summary>
    public interface ILicensedComponent
    {
        /// <summary>
        /// The licences the component needs.
        /// </summary>
        LicenceType[] LicencesRequired { get; }
    }
}
