/*
 * Works out rail lengths for rail export inside the _qPropTE property set. The lengths are TF to
 * rail, RTF to rail and three user-defined other rails, each with a terrain, plus three alias
 * labels and a total in kilometres. A default adapter with no rail export and Grassland terrain
 * stands in when none is supplied. The selection flag comes from the adapter's RailExportRequired.
 * While it is set, distances come from the TechnicalOnshore data and the adapter, and terrains
 * come from the adapter; otherwise distances, terrains and the total are cleared to null.
 * Recalculate runs the matching step for one edited value, and a compatibility hook maps the name
 * Others onto OtherRail1.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.DataAccess;
    using RalnoTo.Questor.Onshore;

    /// <summary>
    /// Because RailExportRequired is false, the distance step takes its null branch and never
    /// copies the null RailDistanceToRTF.
    /// </summary>
    internal class DefaultInfrastructureRailAdapter : IInfrastructureRailAdapter, ICompAdapter
    {
        #region Constructors
        public DefaultInfrastructureRailAdapter()
        { }
        #endregion
        
        #region Implementation of IInfrastructureRailAdapter
        public bool RailExportRequired { get { return (false); } }
        public QValue RailDistanceToRTF
        {
            get { return null; }
        }
        public TerrainType InfrastructureTerrain { get { return (TerrainType.Grassland); } }
        #endregion
    }

    public class InfrastructureRail : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IVersionCompatibilityMissingQValue
    {
        #region Constants and fields

        /// <summary>
        /// Type-wide property list, loaded once by the static constructor.
        /// </summary>
        private static QProperties _PropertyListForType;
        /// <summary>
        /// Supplies the export flag, the RTF distance and the terrain. It is null after the public
        /// constructor until Calculate installs the default, so Recalculate needs Calculate first
        /// in that case.
        /// </summary>
        private IInfrastructureRailAdapter _Adapter;

        #endregion

        #region Private static class CompatibilityPropertyName

        /// <summary>
        /// The only name served by ProvideMissingQValue; it is not among the PropertyName entries.
        /// </summary>
        private static class CompatibilityPropertyName
        {
            public const string Others = "Others";
        }
        #endregion
        
        #region Public static class PropertyName

        /// <summary>
        /// The calculate methods address values by these names. Each distance has a matching
        /// Terrain entry, and each other rail also has an Alias entry.
        /// </summary>
        public static class PropertyName
        {
            public const string RailSelected = "RailSelected";
            public const string TFToRail = "TFToRail";
            public const string TFToRailTerrain = "TFToRailTerrain";
            public const string RTFToRail = "RTFToRail";
            public const string RTFToRailTerrain = "RTFToRailTerrain";
            public const string OtherRail1 = "OtherRail1";
            public const string OtherRail1Alias = "OtherRail1Alias";
            public const string OtherRail1Terrain = "OtherRail1Terrain";
            public const string OtherRail2 = "OtherRail2";
            public const string OtherRail2Alias = "OtherRail2Alias";
            public const string OtherRail2Terrain = "OtherRail2Terrain";
            public const string OtherRail3 = "OtherRail3";
            public const string OtherRail3Alias = "OtherRail3Alias";
            public const string OtherRail3Terrain = "OtherRail3Terrain";
            public const string Total = "Total";
        }
        #endregion

        #region Constructors

        static InfrastructureRail()
        {
            // Builds the property list from the named embedded resource, together with the
            // PropertyName constants.
            _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource(
                "RalnoTo.Questor.Domain.Component.SubComponents.Rail.QProperties.xml",
                typeof(PropertyName));
        }

        private void InitPropertiesInstance()
        {
            this.RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Public constructor.
        /// </summary>
        public InfrastructureRail(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal InfrastructureRail(string DisplayName
            , IInfrastructureRailAdapter Adapter)
            : base(DisplayName, Adapter)
        {
            // A supplied adapter is kept, and LoadDefaults will not replace it.
            _Adapter = Adapter;
            Init();
        }

        private void Init()
        {
            InitPropertiesInstance();
            // The property list is applied before ResetProperties writes the starting values.
            ResetProperties();
        }
        #endregion

        #region 'Public' properties
        /// <summary>
        /// Determines whether a rail export is chosen.
        /// </summary>
        public bool RailSelected
        {
            // Reads the stored flag, which every distance, terrain and total step tests. That flag
            // is the last value parsed from the adapter or set through the property set.
            get { return this._qPropTE.Items(PropertyName.RailSelected).ToBoolean(); }
        }
        #endregion
        
        #region Private calculation methods

        private void LoadDefaults()
        {
            if (_Adapter == null)
            {
                // With the default adapter, the first calculation clears all distances, terrains
                // and the total to null. It still writes the three alias labels.
                _Adapter = new DefaultInfrastructureRailAdapter();
            }

            this.CalculateRail();
        }
        
        private void ResetProperties()
        {
            // Rail starts off, with the five distances and the total at 0.0. Terrains and aliases
            // stay as loaded until Calculate writes them.
            this._qPropTE.Items(PropertyName.RailSelected).Parse(false);
            this._qPropTE.Items(PropertyName.TFToRail).Parse(0.0);
            this._qPropTE.Items(PropertyName.RTFToRail).Parse(0.0);
            this._qPropTE.Items(PropertyName.OtherRail1).Parse(0.0);
            this._qPropTE.Items(PropertyName.OtherRail2).Parse(0.0);
            this._qPropTE.Items(PropertyName.OtherRail3).Parse(0.0);
            this._qPropTE.Items(PropertyName.Total).Parse(0.0);
        }

        private QValueList CalculateRail()
        {
            // The flag goes first because the distance, total and terrain steps test it. The total
            // follows the distances so that it sums the values just stored. CalculateRailSelected
            // itself already runs distances with the total, terrains and aliases.
            this.CalculateRailSelected();
            this.CalculateRailDistances();
            this.CalculateTotalRail();
            this.CalculateTerrains();
            this.CalculateOtherRailAliases();

            // Calculate discards this result.
            return null;
        }
        #endregion

        #region IQTechnicalEngine Explicit Implementation

        void IQTechnicalEngine.Calculate()
        {
            this.LoadDefaults();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get
            {
                return this._qPropTE;
            }
            set
            {
                this._qPropTE = value;
            }
        }
        #endregion

        #region IRecalculatable Members

        /// <summary>
        /// Performs a recalculation based on the value that needs to be recalculated.
        /// It will check for dependencies and if none found it recalculates. 
        /// </summary>
        /// <param name="ValueToRecalculate">The value of which derived values need to be calculated.</param>
        /// <returns>A list of all values that have been recalculated. If the list is empty, no recalculation has taken place.</returns>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            QValueList recalculations = null;           // Return value.

            // Total and unknown names give null. A distance edit reruns the whole distance step,
            // which rewrites all five distances and the total. A terrain edit resets only that
            // terrain to the adapter's terrain, and an alias edit resets that alias to its fixed
            // label.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.RailSelected:
                    {
                        recalculations = this.CalculateRailSelected();
                        break;
                    }
                case PropertyName.TFToRail:
                case PropertyName.RTFToRail:
                case PropertyName.OtherRail1:
                case PropertyName.OtherRail2:
                case PropertyName.OtherRail3:
                    {
                        recalculations = this.CalculateRailDistances();
                        break;
                    }
                case PropertyName.TFToRailTerrain:
                case PropertyName.RTFToRailTerrain:
                case PropertyName.OtherRail1Terrain:
                case PropertyName.OtherRail2Terrain:
                case PropertyName.OtherRail3Terrain:
                    {
                        recalculations = this.CalculateTerrain(ValueToRecalculate);
                        break;
                    }
                case PropertyName.OtherRail1Alias:
                    {
                        recalculations = this.CalculateOtherRailAlias(ValueToRecalculate, 1);
                        break;
                    }
                case PropertyName.OtherRail2Alias:
                    {
                        recalculations = this.CalculateOtherRailAlias(ValueToRecalculate, 2);
                        break;
                    }
                case PropertyName.OtherRail3Alias:
                    {
                        recalculations = this.CalculateOtherRailAlias(ValueToRecalculate, 3);
                        break;
                    }
            }
            return recalculations;
        }
        #endregion

        #region Private calculateXXX methods

        private QValueList CalculateRailSelected()
        {
            // The flag is always taken from the adapter, not from the edited value, and the
            // dependent steps then follow it.
            this._qPropTE.Items(PropertyName.RailSelected).Parse(this._Adapter.RailExportRequired);
            QValueList recalculations = this.CalculateRailDistances();
            recalculations.Append(this.CalculateTerrains());
            recalculations.Append(this.CalculateOtherRailAliases());
            return recalculations;
        }

        private QValueList CalculateRailDistances()
        {
            if (this.RailSelected)
            {
                // TFToRail is read in kilometres from the TechnicalOnshore data, while RTFToRail
                // is copied from the adapter's RailDistanceToRTF.
                double TFToRail = JetDBReader.TechnicalOnshore.GetItem(DataItem.RailTFToRail, QUnitID.Length_Kilometres);
                this._qPropTE.Items(PropertyName.TFToRail).Parse(TFToRail, QUnitID.Length_Kilometres);
                this._qPropTE.Items(PropertyName.RTFToRail).Assign(this._Adapter.RailDistanceToRTF);
                // The other rails are set back to 0 km on every run of this step, including one
                // triggered by editing one of them.
                this._qPropTE.Items(PropertyName.OtherRail1).Parse(0.0, QUnitID.Length_Kilometres);
                this._qPropTE.Items(PropertyName.OtherRail2).Parse(0.0, QUnitID.Length_Kilometres);
                this._qPropTE.Items(PropertyName.OtherRail3).Parse(0.0, QUnitID.Length_Kilometres);
            }
            else
            {
                this._qPropTE.Items(PropertyName.TFToRail).ResetToNull();
                this._qPropTE.Items(PropertyName.RTFToRail).ResetToNull();
                this._qPropTE.Items(PropertyName.OtherRail1).ResetToNull();
                this._qPropTE.Items(PropertyName.OtherRail2).ResetToNull();
                this._qPropTE.Items(PropertyName.OtherRail3).ResetToNull();
            }

            // The result lists the five distances in a fixed order, followed by the total.
            QValueList recalculations = new QValueList(new QValue[] 
                  { this._qPropTE.Items(PropertyName.TFToRail)
                  , this._qPropTE.Items(PropertyName.RTFToRail)
                  , this._qPropTE.Items(PropertyName.OtherRail1)
                  , this._qPropTE.Items(PropertyName.OtherRail2)
                  , this._qPropTE.Items(PropertyName.OtherRail3)
                  });
            recalculations.Append(this.CalculateTotalRail());
            return recalculations;
        }

        private QValueList CalculateTerrains()
        {
            QValueList recalculations = new QValueList();
            recalculations.Append(this.CalculateTerrain(this._qPropTE[PropertyName.TFToRailTerrain]));
            recalculations.Append(this.CalculateTerrain(this._qPropTE[PropertyName.RTFToRailTerrain]));
            recalculations.Append(this.CalculateTerrain(this._qPropTE[PropertyName.OtherRail1Terrain]));
            recalculations.Append(this.CalculateTerrain(this._qPropTE[PropertyName.OtherRail2Terrain]));
            recalculations.Append(this.CalculateTerrain(this._qPropTE[PropertyName.OtherRail3Terrain]));
            return recalculations;
        }

        private QValueList CalculateTerrain(QValue terrain)
        {
            if (this.RailSelected)
            {
                // Every terrain gets the adapter's single InfrastructureTerrain, stored as its
                // integer value. With the default adapter, that is Grassland.
                terrain.Parse((int)this._Adapter.InfrastructureTerrain);
            }
            else
            {
                terrain.ResetToNull();
            }
            return new QValueList(terrain);
        }

        private QValueList CalculateOtherRailAliases()
        {
            QValueList recalculations = new QValueList();
            recalculations.Append(this.CalculateOtherRailAlias(this._qPropTE[PropertyName.OtherRail1Alias], 1));
            recalculations.Append(this.CalculateOtherRailAlias(this._qPropTE[PropertyName.OtherRail2Alias], 2));
            recalculations.Append(this.CalculateOtherRailAlias(this._qPropTE[PropertyName.OtherRail3Alias], 3));
            return recalculations;
        }

        private QValueList CalculateOtherRailAlias(QValue otherRailAlias, int index)
        {
            // Labels are fixed and are written whether or not rail is selected; for example, index
            // 2 gives "Other rail 2".
            otherRailAlias.Parse("Other rail " + index.ToString());
            return new QValueList(otherRailAlias);
        }

        private QValueList CalculateTotalRail()
        {
            // The sum is formed from the stored distances before the flag is tested, and it is
            // kept only when rail is selected. For example, 40 km TF plus 15 km RTF and no other
            // rails gives a total of 55 km.
            double TFToRail = this._qPropTE.Items(PropertyName.TFToRail).ToDouble(QUnitID.Length_Kilometres);
            double RTFToRail = this._qPropTE.Items(PropertyName.RTFToRail).ToDouble(QUnitID.Length_Kilometres);
            double OtherRails = 0.0;
            OtherRails = OtherRails + this._qPropTE.Items(PropertyName.OtherRail1).ToDouble(QUnitID.Length_Kilometres);
            OtherRails = OtherRails + this._qPropTE.Items(PropertyName.OtherRail2).ToDouble(QUnitID.Length_Kilometres);
            OtherRails = OtherRails + this._qPropTE.Items(PropertyName.OtherRail3).ToDouble(QUnitID.Length_Kilometres);

            double result = TFToRail + RTFToRail + OtherRails;

            QValue total = this._qPropTE.Items(PropertyName.Total);
            if (this.RailSelected)
            {
                total.Parse(result, QUnitID.Length_Kilometres);
            }
            else
            {
                total.ResetToNull();
            }

            QValueList recalculations = new QValueList(total);
            return recalculations;
        }
        #endregion
        
        #region IVersionCompatibilityMissingQValue interface
        QValue IVersionCompatibilityMissingQValue.ProvideMissingQValue(string QValueName)
        {
            // A request for the name Others returns the OtherRail1 value itself, so anything
            // written to it lands in OtherRail1. Every other name gives null.
            QValue compatibilityQValue = null;

            if (QValueName == CompatibilityPropertyName.Others)
            {
                compatibilityQValue = this._qPropTE[PropertyName.OtherRail1];
            }

            return compatibilityQValue;
        }
        #endregion
    }

}
