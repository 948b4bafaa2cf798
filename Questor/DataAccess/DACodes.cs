/*
 * Supplies a per-database access string that is stored only in shifted form and rebuilt on every
 * read. Get maps a DatabaseType to one of six properties, and each property runs its constant
 * through Find; no result is cached. DatabaseUpdater places the result after PWD in the external
 * database reference of its UPDATE statement.
 */
namespace RalnoTo.Questor.DataAccess
{
    public static class DACodes
    {
        /// <summary>
        /// Each of these constants holds character i raised by i, so any new value must be written
        /// in that form for Find to restore it.
        /// </summary>
        private const string _cost = "uoEuehqhj:B";
        private const string _technical = "pit;epZh{};n";
        private const string _costOn = "B2cfoRgn9l";
        private const string _technicalOn = "H1ex9U6j}>";
        private const string _globalTechnical = "r9u35zZ88W";
        private const string _projectDefaults = "1of;g6vo@{kmxE";

        #region Properties

        public static string Cost
        {
            get { return Find(_cost); }
        }

        public static string Technical
        {
            get { return Find(_technical); }
        }

        public static string CostOn
        {
            get { return Find(_costOn); }
        }

        public static string TechnicalOn
        {
            get { return Find(_technicalOn); }
        }

        public static string GlobalTechnical
        {
            get { return Find(_globalTechnical); }
        }
        
        public static string ProjectDefaults
        {
            get { return Find(_projectDefaults); }
        }


        #endregion


        #region Methods

        /// <summary>
        /// Get access code for specified database.
        /// </summary>
        public static string Get(DatabaseType Database)
        {
            switch (Database)
            {
                case DatabaseType.COST_OFFSHORE:
                    return Cost;
                case DatabaseType.TECHNICAL_OFFSHORE:
                    return Technical;
                case DatabaseType.COST_ONSHORE:
                    return CostOn;
                case DatabaseType.TECHNICAL_ONSHORE:
                    return TechnicalOn;
                case DatabaseType.PROJECTDEFAULT:
                    return ProjectDefaults;
                case DatabaseType.TECHGLOBAL:
                    return GlobalTechnical;
                default:
                    // Any enum value outside the six named cases ends here, including an
                    // out-of-range numeric cast.
                    throw new System.ArgumentOutOfRangeException("Database", Database, "Unknown database type requested.");
            }
        }

        private static string Find(string toEncrypt)
        {
            string sResult = string.Empty;

            char[] toEncryptArray = toEncrypt.ToCharArray();

            for (int i = 0; i <= toEncryptArray.Length - 1; i++)
            {
                // Character i is lowered by i, so "ac" gives "ab". A code smaller than its index
                // turns negative, and Convert.ToChar throws OverflowException.
                sResult += System.Convert.ToChar(toEncryptArray[i] - i);
            }

            return sResult;
        }

        #endregion
    }
}
