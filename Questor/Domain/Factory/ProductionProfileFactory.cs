/*
 * Builds a ProductionProfile from the project defaults and global technical data exposed by
 * JetDBReader. The factory keeps no state between calls.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Factory
{
    public class ProductionProfileFactory
    {
        public ProductionProfileFactory()
        {
        }

        public ProductionProfile Create()
        {
            var profile = new ProductionProfile(JetDBReader.ProjectDefaults, JetDBReader.TechnicalGlobal);
            var properties = profile.Properties;
            return profile;
        }
    }
}
