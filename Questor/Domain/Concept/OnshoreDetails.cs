/*
 * Builds onshore development concepts from the project-default database tables and works out
 * well-layout counts for a production profile. Each concept holds the IDs of its export, water
 * disposal and water import methods, together with their display names. Instances come from the
 * private constructors, either one per table row through GetConcepts or one chosen concept number
 * through GetDefaultConcept. Both paths run ReadConceptFromRow and then ModifyConcept, which ends
 * in CalculateDetails. Reading a row also pulls onshore technical distances and the infrastructure
 * toggle into _profile, and CalculateDetails writes wellpad, manifold, facility and distance
 * values back into the profile it is given.
 */
using System;
using System.Data;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;
using Properties = RalnoTo.Questor.Domain.Component.ProductionProfile;

namespace RalnoTo.Questor.Domain.Concept
{
    /// <summary>
    /// The state declared here is the set of ID and text pairs plus the infrastructure flag;
    /// number, name, description, Number, Name, _profile and _oil are used here but are not
    /// declared in this class.
    /// </summary>
    public class OnshoreDetails : ConceptDetails
    {
        /// <summary>
        /// Export method IDs, matched against the ID column of the oil or gas export method table;
        /// a gas concept leaves any liquid that is not taken from its row at 0.
        /// </summary>
        private int oilExportMethod;
        private int nglExportMethod;
        private int lpgExportMethod;
        private int gasolineExportMethod;
        private int gasExportMethod;

        /// <summary>
        /// Display names resolved from the IDs above; a name stays empty when no table row carries
        /// the ID.
        /// </summary>
        private string oilExportMethodText;
        private string nglExportMethodText;
        private string lpgExportMethodText;
        private string gasolineExportMethodText;
        private string gasExportMethodText;

        /// <summary>
        /// Water disposal ID; ModifyConcept forces it to 0 when the profile has no water injectors.
        /// </summary>
        private int waterDisposalMethod;
        private string waterDisposalMethodText;

        /// <summary>
        /// Water import ID; CalculateDetails sets it to 700 when water supply is required and the
        /// profile has water injectors.
        /// </summary>
        private int waterImportMethod;
        private string waterImportMethodText;

        /// <summary>
        /// Copied from the onshore technical InfrastructureToggle in ReadConceptFromRow and
        /// mirrored into the profile's Infrastructure property.
        /// </summary>
        private bool infrastructure;

        #region Constructors

        /// <summary>
        /// Used by GetConcepts, where the row is already in hand, so no lookup by concept number is
        /// needed.
        /// </summary>
        private OnshoreDetails(DataRow row, Properties profile, bool oil)
            : base(profile)
        {
            GenerateConceptFromRow(row, profile, oil);
        }

        /// <summary>
        /// The oil flag picks the table, and the concept number must match exactly one row; zero or
        /// several matches throw ApplicationException before any field is set.
        /// </summary>
        private OnshoreDetails(int conceptNumber, bool oil, Properties profile)
            : base(conceptNumber, profile)
        {
            string tableName;
            if (oil) tableName = "OilConceptOnshore";
            else tableName = "GasConceptOnshore";

            DataRow[] rows = JetDBReader.ProjectDefaults.GetRows(tableName, "ConceptNumber", conceptNumber);
            if (rows.Length != 1) throw new ApplicationException("Incorrect number of rows returned from concept selector");

            GenerateConceptFromRow(rows[0], profile, oil);
        }

        #endregion

        #region GetExportMethods

        public static OnshoreExportMethod[] GetLiquidsExportMethods(Properties profile)
        {
            return GetExportMethods(profile, true);
        }

        public static OnshoreExportMethod[] GetGasExportMethods(Properties profile)
        {
            return GetExportMethods(profile, false);
        }

        /// <summary>
        /// Liquids use the oil export table and gas uses the gas export table; both go through the
        /// shared table reader below.
        /// </summary>
        private static OnshoreExportMethod[] GetExportMethods(Properties profile, bool liquids)
        {
            string tableName = "OilExportMethodOnshore";
            if (!liquids) tableName = "GasExportMethodOnshore";
            return GetExportMethods(profile, tableName);
        }

        public static OnshoreExportMethod[] GetWaterDisposalMethods(Properties profile)
        {
            string tableName = "WaterExport";
            return GetExportMethods(profile, tableName);
        }

        public static OnshoreExportMethod[] GetWaterImportMethods(Properties profile)
        {
            string tableName = "WaterImport";
            return GetExportMethods(profile, tableName);
        }

        /// <summary>
        /// Returns one entry per row that GetRows yields, or an empty array for an empty table. The
        /// profile's FieldLevelPrimaryDistanceToDP is read in kilometres for every row and handed
        /// to each struct. Each ID-to-name lookup in this class calls this again, so every lookup
        /// reloads the table.
        /// </summary>
        private static OnshoreExportMethod[] GetExportMethods(Properties profile, string tableName)
        {
            DataRow[] rows = JetDBReader.ProjectDefaults.GetRows(tableName, "ID", true);
            int numRows = rows.Length;

            OnshoreExportMethod[] methods = new OnshoreExportMethod[numRows];
            for (int i = 0; i < numRows; i++)
            {
                methods[i] = new OnshoreExportMethod(rows[i],
                    profile.Properties["FieldLevelPrimaryDistanceToDP"].ToDouble(QUnitID.Length_Kilometres));
            }

            return methods;
        }

        #endregion

        /// <summary>
        /// reads the onshore concept defaults table and returns an array of
        /// concept details
        /// </summary>
        /// <returns>an array of concept details</returns>
        public static OnshoreDetails[] GetConcepts(Properties profile, bool oil)
        {
            // Builds one concept per row of the oil or gas concept table, in the order GetRows
            // returns them. Each constructor runs CalculateDetails against the fake profile rather
            // than the caller's profile.
            string tableName;
            if (oil) tableName = "OilConceptOnshore";
            else tableName = "GasConceptOnshore";

            // Create a fake product to enable onshore concept filtering
            Properties fakeProfile = new Properties();
            // Only OffOn and MainProduct are copied, so well counts and other properties read
            // during construction come from the new Properties instance, not from the caller's
            // profile.
            fakeProfile.Properties["OffOn"].Assign(profile.Properties["OffOn"]);
            fakeProfile.Properties["MainProduct"].Assign(profile.Properties["MainProduct"]);

            DataRow[] rows = JetDBReader.ProjectDefaults.GetRows(tableName, "ConceptNumber", true);
            int numRows = rows.Length;

            OnshoreDetails[] concepts = new OnshoreDetails[numRows];
            for (int i = 0; i < numRows; i++)
            {
                // Every row goes through ReadConceptFromRow and ModifyConcept; a failing row
                // aborts the whole call, and no partial array is returned.
                concepts[i] = new OnshoreDetails(rows[i], fakeProfile, oil);
            }

            return concepts;
        }

        #region Properties

        /// <summary>
        /// Each ID setter also refreshes the matching text by reloading its lookup table; an ID
        /// that no row carries leaves the text empty.
        /// </summary>
        public int OilExportMethod
        {
            get
            {
                return oilExportMethod;
            }
            set
            {
                oilExportMethod = value;
                oilExportMethodText = GetLiquidsExportMethod(oilExportMethod);
            }
        }

        /// <summary>
        /// CalculateDetails assigns through this setter, so the gas export text follows the new ID.
        /// </summary>
        public int GasExportMethod
        {
            get
            {
                return gasExportMethod;
            }
            set
            {
                gasExportMethod = value;
                gasExportMethodText = GetGasExportMethod(gasExportMethod);
            }
        }

        /// <summary>
        /// The NGL, LPG and gasoline setters resolve against the same liquids table as oil.
        /// </summary>
        public int NglExportMethod
        {
            get
            {
                return nglExportMethod;
            }
            set
            {
                nglExportMethod = value;
                nglExportMethodText = GetLiquidsExportMethod(nglExportMethod);
            }
        }

        public int LpgExportMethod
        {
            get
            {
                return lpgExportMethod;
            }
            set
            {
                lpgExportMethod = value;
                lpgExportMethodText = GetLiquidsExportMethod(lpgExportMethod);
            }
        }

        public int GasolineExportMethod
        {
            get
            {
                return gasolineExportMethod;
            }
            set
            {
                gasolineExportMethod = value;
                gasolineExportMethodText = GetLiquidsExportMethod(gasolineExportMethod);
            }
        }

        /// <summary>
        /// Assigning the field directly, as ModifyConcept and CalculateDetails do, skips this text
        /// refresh.
        /// </summary>
        public int WaterDisposalMethod
        {
            get
            {
                return waterDisposalMethod;
            }
            set
            {
                waterDisposalMethod = value;
                waterDisposalMethodText = GetWaterDisposalMethod(waterDisposalMethod);
            }
        }

        public int WaterImportMethod
        {
            get
            {
                return waterImportMethod;
            }
            set
            {
                waterImportMethod = value;
                waterImportMethodText = GetWaterImportMethod(waterImportMethod);
            }
        }

        /// <summary>
        /// The text properties have no setters; their values change only through the ID setters or
        /// ReadConceptFromRow.
        /// </summary>
        public string OilExportMethodText
        {
            get
            {
                return oilExportMethodText;
            }
        }

        public string GasExportMethodText
        {
            get
            {
                return gasExportMethodText;
            }
        }

        public string NglExportMethodText
        {
            get
            {
                return nglExportMethodText;
            }
        }

        public string LpgExportMethodText
        {
            get
            {
                return lpgExportMethodText;
            }
        }

        public string GasolineExportMethodText
        {
            get
            {
                return gasolineExportMethodText;
            }
        }

        public string WaterDisposalMethodText
        {
            get
            {
                return waterDisposalMethodText;
            }
        }
         
        public string WaterImportMethodText
        {
            get
            {
                return waterImportMethodText;
            }
        }

        /// <summary>
        /// Internal read access to the flag that ReadConceptFromRow took from the technical toggle.
        /// </summary>
        internal bool Infrastructure
        {
            get
            {
                return this.infrastructure;
            }
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Linear search that keeps the first matching ID and returns "" when none matches. Because
        /// OnshoreExportMethod.ToString returns Name, this gives the same string as
        /// GetLiquidsExportMethodText.
        /// </summary>
        private string GetLiquidsExportMethod(int liquidsExportMethod)
        {
            string liquidsExportMethodText = "";
            foreach (OnshoreExportMethod m in OnshoreDetails.GetLiquidsExportMethods(this._profile))
            {
                if (m.ID == liquidsExportMethod)
                {
                    liquidsExportMethodText = m.Name;
                    break;
                }
            }
            return liquidsExportMethodText;
        }

        /// <summary>
        /// Same search against the gas export table.
        /// </summary>
        private string GetGasExportMethod(int gasExportMethod)
        {
            string gasExportMethodText = "";
            foreach (OnshoreExportMethod m in OnshoreDetails.GetGasExportMethods(this._profile))
            {
                if (m.ID == gasExportMethod)
                {
                    gasExportMethodText = m.Name;
                    break;
                }
            }
            return gasExportMethodText;
        }

        /// <summary>
        /// Same search against the water disposal table.
        /// </summary>
        private string GetWaterDisposalMethod(int waterDisposalMethod)
        {
            string waterDisposalMethodText = "";
            foreach (OnshoreExportMethod m in OnshoreDetails.GetWaterDisposalMethods(this._profile))
            {
                if (m.ID == waterDisposalMethod)
                {
                    waterDisposalMethodText = m.Name;
                    break;
                }
            }
            return waterDisposalMethodText;
        }

        /// <summary>
        /// Same search against the water import table.
        /// </summary>
        private string GetWaterImportMethod(int waterImportMethod)
        {
            string waterImportMethodText = "";
            foreach (OnshoreExportMethod m in OnshoreDetails.GetWaterImportMethods(this._profile))
            {
                if (m.ID == waterImportMethod)
                {
                    waterImportMethodText = m.Name;
                    break;
                }
            }
            return waterImportMethodText;
        }

        /// <summary>
        /// The order of calls matters: the IDs, texts and distances must be loaded first, because
        /// ModifyConcept and CalculateDetails then override the water disposal, water import and
        /// gas export choices based on the profile.
        /// </summary>
        private void GenerateConceptFromRow(DataRow row, Properties profile, bool oil)
        {
            ReadConceptFromRow(row, profile, oil);
            ModifyConcept(profile, oil);
        }

        /// <summary>
        /// Fills the fields from the concept row and copies onshore technical defaults into
        /// _profile; the profile argument itself is not read here.
        /// </summary>
        private void ReadConceptFromRow(DataRow row, Properties profile, bool oil)
        {
            this.number = DBFieldToInt(row["ConceptNumber"]);
            this.name = DBFieldToString(row["ConceptName"]);
            this.description = DBFieldToString(row["ConceptDescription"]);

            // Oil export is taken from the row for both oil and gas concepts.
            this.oilExportMethod = DBFieldToInt(row["OilExportMethod"]);

            // Oil concepts take LPG, NGL and gasoline straight from the row, with no technical
            // toggles involved.
            if (oil)
            {
                this.lpgExportMethod = DBFieldToInt(row["LPGExportMethod"]);
                this.nglExportMethod = DBFieldToInt(row["NGLExportMethod"]);
                this.gasolineExportMethod = DBFieldToInt(row["GasolineExportMethod"]);
            }
            else
            {
                // Default to '0' as reserves
                this.lpgExportMethod = 0;
                this.nglExportMethod = 0;
                this.gasolineExportMethod = 0;

                // If individual liquids are allowed (checked at technical data level)
                if (JetDBReader.TechnicalOnshore.GetItemAsBool(DataItems.KdetOnshore.AssociatedNaturalLiquidsIndividualToggle))
                {
                    // Check which single export method selected (relevant toggle checked at technical data level)
                    if (JetDBReader.TechnicalOnshore.GetItemAsBool(DataItems.KdetOnshore.AssociatedNaturalLiquidsSingleToggle))
                    {
                        // With the single toggle set, only NGL comes from the row, and LPG and
                        // gasoline stay 0. Otherwise LPG and gasoline come from the row and NGL
                        // stays 0. If the individual toggle is off, all three stay 0.
                        this.nglExportMethod = DBFieldToInt(row["NGLExportMethod"]);
                    }
                    else
                    {
                        this.lpgExportMethod = DBFieldToInt(row["LPGExportMethod"]);
                        this.gasolineExportMethod = DBFieldToInt(row["GasolineExportMethod"]);
                    }
                }
            }
            this.gasExportMethod = DBFieldToInt(row["GasExportMethod"]);

            // Each text call reloads its lookup table, so this block queries the liquids table
            // four times and the gas table once.
            this.oilExportMethodText = GetLiquidsExportMethodText(this.oilExportMethod);
            this.lpgExportMethodText = GetLiquidsExportMethodText(this.lpgExportMethod);
            this.nglExportMethodText = GetLiquidsExportMethodText(this.nglExportMethod);
            this.gasolineExportMethodText = GetLiquidsExportMethodText(this.gasolineExportMethod);
            this.gasExportMethodText = GetGasExportMethodText(this.gasExportMethod);

            // The water IDs are not columns read from the row, so these texts come from the values
            // the fields already hold.
            this.waterDisposalMethodText = GetWaterDisposalMethodText(this.waterDisposalMethod);
            this.waterImportMethodText = GetWaterImportMethodText(this.waterImportMethod);

            // Each call copies an onshore technical distance into the named _profile property, so
            // these distances start at the technical defaults whenever a concept is read.
            JetDBReader.TechnicalOnshore.GetItem(DataItems.KdetOnshore.DistanceToWaterExport, this._profile.Properties["DistanceToPipelineTieIn"]);
            JetDBReader.TechnicalOnshore.GetItem(DataItems.KdetOnshore.DistanceToWaterDispsoal, this._profile.Properties["DistanceToWaterDisposal"]);
            JetDBReader.TechnicalOnshore.GetItem(DataItems.KdetOnshore.DistanceToWaterSource, this._profile.Properties["DistanceToWaterSource"]);
            JetDBReader.TechnicalOnshore.GetItem(DataItems.KdetOnshore.DistanceToGasExport, this._profile.Properties["DistanceToGasExport"]);
            JetDBReader.TechnicalOnshore.GetItem(DataItems.KdetOnshore.DistanceToTerminalInland, this._profile.Properties["DistanceToTerminalInland"]);
            JetDBReader.TechnicalOnshore.GetItem(DataItems.KdetOnshore.DistanceToTerminalCoastal, this._profile.Properties["DistanceToTerminalCoastal"]);
            JetDBReader.TechnicalOnshore.GetItem(DataItems.KdetOnshore.DistanceToExistingBooster, this._profile.Properties["DistanceFieldCentreToExistingProductionStation"]);
            // The flag is kept on the object for GetDefaultConcept and is also parsed into the
            // profile.
            this.infrastructure = JetDBReader.TechnicalOnshore.GetItemAsBool(DataItems.KdetOnshore.InfrastructureToggle);
            this._profile.Properties["Infrastructure"].Parse(this.infrastructure);
        }

        private void ModifyConcept(Properties profile, bool oil)
        {
            // A zero or negative water injector count clears the disposal ID. The field is
            // assigned directly, so waterDisposalMethodText is not recomputed.
            if (profile.Properties.Items("NumberWaterInjectors").ToInt() <= 0)
            {
                this.waterDisposalMethod = 0;
            }

            // Runs after the reset so that well counts, manifolds and export overrides are derived
            // from the same profile.
            CalculateDetails(profile);
        }

        /// <summary>
        /// Same lookup as GetLiquidsExportMethod, using ToString, which returns Name.
        /// </summary>
        private string GetLiquidsExportMethodText(int liquidsExportMethod)
        {
            string liquidsExportMethodText = "";

            foreach (OnshoreExportMethod m in OnshoreDetails.GetLiquidsExportMethods(this._profile))
            {
                if (m.ID == liquidsExportMethod)
                {
                    liquidsExportMethodText = m.ToString();
                    break;
                }
            }

            return liquidsExportMethodText;
        }

        private string GetGasExportMethodText(int gasExportMethod)
        {
            string gasExportMethodText = "";
            foreach (OnshoreExportMethod m in OnshoreDetails.GetGasExportMethods(this._profile))
            {
                if (m.ID == gasExportMethod)
                {
                    gasExportMethodText = m.ToString();
                    break;
                }
            }
            return gasExportMethodText;
        }

        private string GetWaterDisposalMethodText(int waterDisposalMethod)
        {
            string waterDisposalMethodText = "";
            foreach (OnshoreExportMethod m in OnshoreDetails.GetWaterDisposalMethods(this._profile))
            {
                if (m.ID == waterDisposalMethod)
                {
                    waterDisposalMethodText = m.ToString();
                    break;
                }
            }
            return waterDisposalMethodText;
        }

        private string GetWaterImportMethodText(int waterImportMethod)
        {
            string waterImportMethodText = "";
            foreach (OnshoreExportMethod m in OnshoreDetails.GetWaterImportMethods(this._profile))
            {
                if (m.ID == waterImportMethod)
                {
                    waterImportMethodText = m.ToString();
                    break;
                }
            }
            return waterImportMethodText;
        }

        /// <summary>
        /// Chooses the concept number from the profile's well counts and builds that concept, which
        /// throws unless exactly one row matches. It then copies every ID and text, the
        /// infrastructure flag, name, description and number into the caller's profile. The copied
        /// values are those left after CalculateDetails has run in the constructor.
        /// </summary>
        internal static ConceptDetails GetDefaultConcept(Properties profile,
            bool oil)
        {
            int conceptNumber = 0;
            QProperties prop = profile.Properties;
            conceptNumber = OnshoreDetails.GetDefaultConceptNumber(profile.Properties);
            OnshoreDetails details = new OnshoreDetails(conceptNumber, oil, profile);
            // Reads the fields directly rather than the properties; the values are the same, since
            // the properties only wrap these fields.
            prop["OilExportMethodID"].Parse(details.oilExportMethod);
            prop["OilExportMethodText"].Parse(details.oilExportMethodText);
            prop["GasExportMethodID"].Parse(details.gasExportMethod);
            prop["GasExportMethodText"].Parse(details.gasExportMethodText);
            prop["NGLExportMethodID"].Parse(details.nglExportMethod);
            prop["NGLExportMethodText"].Parse(details.nglExportMethodText);
            prop["LPGExportMethodID"].Parse(details.lpgExportMethod);
            prop["LPGExportMethodText"].Parse(details.lpgExportMethodText);
            prop["GasolineExportMethodID"].Parse(details.gasolineExportMethod);
            prop["GasolineExportMethodText"].Parse(details.gasolineExportMethodText);
            prop["WaterDisposalMethodID"].Parse(details.waterDisposalMethod);
            prop["WaterDisposalMethodText"].Parse(details.waterDisposalMethodText);
            prop["WaterImportMethodID"].Parse(details.waterImportMethod);
            prop["WaterImportMethodText"].Parse(details.waterImportMethodText);
            prop["Infrastructure"].Parse(details.infrastructure);
            prop["ConceptName"].Parse(details.Name);
            prop["ConceptDescription"].Parse(details.description);
            prop["ConceptID"].Parse(conceptNumber);

            return details;
        }

        /// <summary>
        ///  Defaults concepts as follows:
        ///		
        ///     if #Wells &lt;= 60 &amp;&amp; #Manifolding Stations &lt;= 1 then concept 1002
        ///     if #Wells &gt; 60 &amp;&amp; #Manifolding Stations &lt;= 1 then concept 1003
        ///     Otherwise concept 1004 is picked.
        ///     
        /// </summary>
        /// <param name="prop"></param>
        /// <returns></returns>
        private static int GetDefaultConceptNumber(QProperties prop)
        {
            int conceptNumber = 0;
            // Total wells counts producers, gas injectors and water injectors together. For
            // example, 50 producers, 0 gas injectors and 10 water injectors give 60.
            int totalWells = prop["NumberProducingWells"].ToInt() +
                prop["NumberGasInjectors"].ToInt() + prop["NumberWaterInjectors"].ToInt();
            int manifoldingStations = OnshoreDetails.CalculateManifoldingStations(
                totalWells, prop);

            // With one station, 60 wells give concept 1002 and 61 wells give 1003. Two or more
            // stations give 1004 whatever the well count.
            if (totalWells <= 60 && manifoldingStations <= 1)
                conceptNumber = 1002;
            else if (manifoldingStations <= 1)
                conceptNumber = 1003;
            else
                conceptNumber = 1004;

            return conceptNumber;
        }

        /// <summary>
        /// Calculates flowline lengths to place the manifold and calculates 3 flowlines (if all
        /// of them are greater than maxLength then, the new number of manifolding stations must be
        /// calculated with an updated face length factor and width length factor.
        /// </summary>
        /// <param name="originLengthFactor">
        /// The number of manifold assemblys that can fit on the length of the reservoir.
        /// </param>
        /// <param name="originWidthFactor">
        /// The number of manifold assemblys that can fit on the width of the reservoir.
        /// </param>
        /// <param name="lengthA">
        /// Flowline length calculated along the sector width and length.
        /// </param>
        /// <param name="lengthB">
        /// Flowline length calculated along the length and 1.5xsector width
        /// </param>
        /// <param name="lengthC">
        /// Flowline length calculated along the 1.5xsector length and width.
        /// </param>
        private static void CalculateFlowlineLengths(double originLengthFactor,
            double sectorLength, double fieldLength, double originWidthFactor,
            double sectorWidth, double fieldWidth,
            ref double lengthA, ref double lengthB, ref double lengthC)
        {
            // The parameters are passed by value, so rescaling them to one sub-area of the field
            // leaves the caller's values unchanged.
            fieldLength = fieldLength / originLengthFactor;
            fieldWidth = fieldWidth / originWidthFactor;

            // lengthA is the distance from the sub-area centre to the centre of the first sector.
            // For example, with a 10 by 4 field, factors 2 and 1 and 1 by 1 sectors, the centre is
            // at (2.5, 2), giving sqrt(2² + 1.5²) = 2.5.
            lengthA = Math.Pow((Math.Pow((fieldLength / 2) - (sectorLength / 2), 2) +
                Math.Pow((fieldWidth / 2) - (sectorWidth / 2), 2)), 0.5);

            // lengthB is measured to the centre of the next sector across the width. With the same
            // numbers it is sqrt(2² + 0.5²), about 2.06.
            lengthB = Math.Pow((Math.Pow((fieldLength / 2) - (sectorLength / 2), 2) +
                Math.Pow((fieldWidth / 2) - (1.5 * sectorWidth), 2)), 0.5);

            // lengthC is measured to the centre of the next sector along the length. With the same
            // numbers it is sqrt(1² + 1.5²), about 1.80.
            lengthC = Math.Pow((Math.Pow((fieldLength / 2) - (1.5 * sectorLength), 2) +
                Math.Pow(fieldWidth / 2 - sectorWidth / 2, 2)), 0.5);
        }

        /// <summary>
        /// Works out the minimum amount of manifolding stations based on the Total Number of
        /// Wells and the reservoir length to width ratio.
        /// </summary>
        /// <param name="totalWells">
        /// The total number of wells.
        /// </param>
        /// <param name="prop">
        /// A questor properties object containing about the wells and reservoir.  This object
        /// must contain the following keys:
        /// 
        ///		MaximumWellDeviation
        ///		ResLength
        ///		ResWidth
        /// </param>
        /// <returns>
        /// The number of manifolding stations needed for a given scenario.
        /// </returns>
        public static int CalculateManifoldingStations(int totalWells, QProperties prop)
        {
            int wellsPerManifold = 1;
            // A positive maximum well deviation groups wells eight to a manifold; otherwise each
            // well counts on its own.
            if (prop["MaximumWellDeviation"].ToInt() > 0) wellsPerManifold = 8;

            // Integer division: 100 wells at eight per manifold give 12 sector wells, and 5 wells
            // give 0.
            int sectorWells = totalWells / wellsPerManifold;

            // Keeps at least one sector, so fewer than eight deviated wells still count as one.
            if (sectorWells == 0) sectorWells = 1;

            double resLength = prop["ResLength"].ToDouble(QUnitID.Length_Kilometres);
            double resWidth = prop["ResWidth"].ToDouble(QUnitID.Length_Kilometres);
            // The sector count is spread in proportion to the reservoir shape. For example, 12
            // sectors on a 6 km by 3 km reservoir give sqrt(12 / 0.5), about 4.9, which rounds up
            // to 5.
            int originLengthFactor = Maths.RoundUp(Math.Pow(
                ((double)sectorWells / (resWidth / resLength)), 0.5));
            int originWidthFactor = 1;
            // For the same case, 12 / 5 = 2.4 rounds up to 3; a single sector keeps one across the
            // width.
            if (sectorWells > 1) originWidthFactor = Maths.RoundUp(sectorWells /
                (double)originLengthFactor);

            // The sector size is fixed from the origin factors and does not change in the loop
            // below; only the sub-area division changes.
            double sectorLength = resLength / originLengthFactor;
            double sectorWidth = resWidth / originWidthFactor;
            double lengthA = 0, lengthB = 0, lengthC = 0;
            const int maxArrayLength = 6;
            bool breakLoop = false;
            int i = 1;

            // Six candidate layouts, tried in order, give 1, 2, 3, 4, 8 and 12 stations as length
            // factor times width factor.
            int[] lengthFactors = { 1, 2, 3, 2, 4, 6 };
            int[] widthFactors = { 1, 1, 1, 2, 2, 2 };

            // Uses the global technical maximum unless the profile carries its own
            // FlowlineLengthBeforeManifolding value.
            double maxAllowedFlowlineLength = JetDBReader.TechnicalGlobal.GetItem(DataItems.Kdet.MaxFlowlineLengthBeforeManifolding, QUnitID.Length_Kilometres);
            if (!prop["FlowlineLengthBeforeManifolding"].IsNull)
                maxAllowedFlowlineLength = prop["FlowlineLengthBeforeManifolding"].ToDouble(QUnitID.Length_Kilometres);

            // Stops at the first layout in which any of the three flowlines is within the maximum;
            // a layout is skipped only when all three exceed it.
            while (i <= maxArrayLength && !breakLoop)
            {
                OnshoreDetails.CalculateFlowlineLengths(lengthFactors[i - 1],
                    sectorLength, resLength,
                    widthFactors[i - 1], sectorWidth, resWidth,
                    ref lengthA, ref lengthB, ref lengthC);

                if (lengthA > maxAllowedFlowlineLength &&
                    lengthB > maxAllowedFlowlineLength &&
                    lengthC > maxAllowedFlowlineLength)
                {
                    i++;
                }
                else breakLoop = true;
            }

            // If all six layouts fail, i ends at 7 and is clamped back, so the result is 2 × 6 =
            // 12 stations.
            if (i > maxArrayLength) i = maxArrayLength;
            return lengthFactors[i - 1] * widthFactors[i - 1];
        }

        public void CalculateDetails(Properties profile)
        {
            QProperties prop = profile.Properties;

            // Loads the global maximum flowline length into the profile property, which
            // CalculateManifoldingStations then prefers because it is not null.
            JetDBReader.TechnicalGlobal.GetItem(DataItems.Kdet.MaxFlowlineLengthBeforeManifolding,
                prop.Items("FlowlineLengthBeforeManifolding"));

            int totalWells = prop["NumberProducingWells"].ToInt() +
                prop["NumberGasInjectors"].ToInt() + prop["NumberWaterInjectors"].ToInt();
            // One wellpad group per 60 wells, rounded up; for example, 130 wells give 130 / 60 ≈
            // 2.17, which becomes 3.
            int numTL = Maths.RoundUp(totalWells / 60.0);
            int numManifolds = OnshoreDetails.CalculateManifoldingStations(
                totalWells, prop);

            // Concept 1004 always has at least two manifolding stations.
            if (Number == 1004 && numManifolds < 2)
            {
                numManifolds = 2;
            }
            // There are never fewer wellpad groups than manifolding stations.
            if (numTL < numManifolds)
            {
                numTL = numManifolds;
            }
            // Concepts 1003, 1004, 1006 and 1007 need at least two wellpad groups. For example, 40
            // wells under 1004 with one computed station end with 2 groups and 2 stations.
            switch (Number)
            {
                case
                    1003:
                case
                    1004:
                case
                    1006:
                case
                    1007:
                    if (numTL < 2) numTL = 2;
                    break;
            }

            bool productionStationRequired = false;
            bool waterSupplyRequired = false;

            // For concepts 1002 to 1004, one station is taken off the manifold count, so the 1004
            // example above writes one manifold, and a facility and water supply are required. Any
            // other concept number leaves both flags false.
            switch (Number)
            {
                case
                    1002:
                case
                    1003:
                case
                    1004:
                    numManifolds--;

                    productionStationRequired = true;
                    waterSupplyRequired = true;
                    break;
            } //switch

            // The new ID is written to the profile directly and not through the setter, so
            // waterImportMethodText is not refreshed.
            if (waterSupplyRequired && prop["NumberWaterInjectors"].ToInt() > 0)
            {
                this.waterImportMethod = 700; //Desalinated water from coastal treatment plant
                prop["WaterImportMethodID"].Parse(this.waterImportMethod);
            }

            double fieldLevelFacilityDistance = prop["FieldLevelPrimaryDistanceToDP"].ToDouble(QUnitID.Length_Kilometres);
            if (this._oil && waterSupplyRequired)
            {
                // An unset oil export ID of 0 is handled as 1000; any ID other than 1000, 2000 or
                // 5000 sets no distance.
                int oilExportMethodID = prop["OilExportMethodID"].ToInt();
                if (oilExportMethodID == 0) oilExportMethodID = 1000;
                switch (oilExportMethodID)
                {
                    case 2000: // Coastal
                        prop["DistanceToTerminalCoastal"].Parse(fieldLevelFacilityDistance, QUnitID.Length_Kilometres);
                        break;
                    case 1000: // Inland
                        prop["DistanceToTerminalInland"].Parse(fieldLevelFacilityDistance, QUnitID.Length_Kilometres);
                        break;
                    case 5000: // FPSO
                        prop["DistanceToPipelineTieIn"].Parse(fieldLevelFacilityDistance, QUnitID.Length_Kilometres);
                        break;
                }

                // Gas Export Method. Inject If Firm Demand Can't Be Exported

                double gasExportRate = prop["AssociatedGasDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                double injectionRate = prop["GasInjectionRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

                // Compares rates in million standard cubic feet per day; equal rates count as
                // injecting all gas.
                if (gasExportRate > injectionRate)
                {
                    this.GasExportMethod = 200; //Inject if firm demand can't be exported 
                }
                else
                {
                    this.GasExportMethod = 100; //Inject all available gas
                }
            }
            else if (!this._oil && waterSupplyRequired)
            {
                int gasExportMethodID = prop["GasExportMethodID"].ToInt();
                // A zero gas export ID that the profile has not locked falls back to the concept
                // row's own GasExportMethod.
                if (gasExportMethodID == 0 && !prop["GasExportMethodID"].IsLocked)
                {
                    // default in concept table
                    string tableName = "GasConceptOnshore";
                    DataRow[] rows = JetDBReader.ProjectDefaults.GetRows(tableName, "ConceptNumber", this.Number);
                    // Throws ApplicationException unless this concept number matches exactly one
                    // row.
                    if (rows.Length != 1) throw new ApplicationException("Incorrect number of rows returned from concept selector");
                    DataRow row = rows[0];
                    GasExportMethod = DBFieldToInt(row["GasExportMethod"]);
                }
                // Checks the ID read from the profile before the fallback above, not the value the
                // fallback may have assigned.
                if (gasExportMethodID == 200)
                {
                    prop["DistanceToGasExport"].Parse(fieldLevelFacilityDistance, QUnitID.Length_Kilometres);
                }
            }

            // These are written for every concept, including those outside the 1002 to 1004 group,
            // where the facility flag is false.
            prop.Items("ProductionFacilityRequired").Parse(productionStationRequired);
            prop.Items("NumberWellpadGroups").Parse(numTL);
            // Only concepts 1004 and 1007 keep a manifold count; all others have NumberManifolds
            // reset to null.
            switch (Number)
            {
                case
                    1004:
                case
                    1007:
                    prop.Items("NumberManifolds").Parse(numManifolds);
                    break;
                default:
                    prop.Items("NumberManifolds").ResetToNull();
                    break;
            }
        }

        #endregion
    }

    #region OnshoreExportMethod struct

    /// <summary>
    /// One row of an export, disposal or import lookup table, reduced to its ID and display name.
    /// </summary>
    public struct OnshoreExportMethod
    {
        public string Name;
        public int ID;

        public OnshoreExportMethod(DataRow row, double distanceToDisposal)
        {
            // The unboxing cast requires the ID column to hold an Int32; a DBNull or another
            // numeric type throws InvalidCastException.
            this.ID = (int)row["ID"];
            this.Name = row["ExportMethod"].ToString();
        }

        /// <summary>
        /// Returning Name makes the Name-based lookups and the ToString-based lookups in
        /// OnshoreDetails give the same text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    #endregion
}
