/*
 * Describes a licensable feature by licence type, name, version and display name; ToString returns
 * the display name, which is null if unset.
 */
namespace RalnoTo.Questor.Domain.Component.Licensing
{
    public class LicensableFeature
    {
        public LicenceType Type { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string DisplayName { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
