namespace RalnoTo.Questor.Domain.Component
{
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.Onshore;

    /// <summary>
    /// Road sub-component: roads from the production, terminal and regas terminal facilities to the
    /// road network, between production and terminal facility and to the well groups, three
    /// user-defined other roads with their aliases, road types and terrains, and the total, cleared
    /// to null when no road is selected.
    /// </summary>
    public class InfrastructureRoad : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        #region Constants and fields

        private static QProperties _PropertyListForType;
        private IInfrastructureRoadAdapter _Adapter;

        /// <summary>Road type given to every road when the road is selected (Paved).</summary>
        private const int DefaultRoadType = 0;

        #endregion

        #region Public static class PropertyName

        public static class PropertyName
        {
            public const string RoadSelected = "RoadSelected";
            public const string PFToRoads = "PFToRoads";
            public const string PFToRoadsType = "PFToRoadsType";
            public const string PFToRoadsTerrain = "PFToRoadsTerrain";
            public const string TFToRoads = "TFToRoads";
            public const string TFToRoadsType = "TFToRoadsType";
            public const string TFToRoadsTerrain = "TFToRoadsTerrain";
            public const string PFToTF = "PFToTF";
            public const string PFToTFType = "PFToTFType";
            public const string PFToTFTerrain = "PFToTFTerrain";
            public const string PFToWG = "PFToWG";
            public const string PFToWGType = "PFToWGType";
            public const string PFToWGTerrain = "PFToWGTerrain";
            public const string RTFToRoads = "RTFToRoads";
            public const string RTFToRoadsType = "RTFToRoadsType";
            public const string RTFToRoadsTerrain = "RTFToRoadsTerrain";
            public const string OtherRoads1 = "OtherRoads1";
            public const string OtherRoads1Alias = "OtherRoads1Alias";
            public const string OtherRoads1Type = "OtherRoads1Type";
            public const string OtherRoads1Terrain = "OtherRoads1Terrain";
            public const string OtherRoads2 = "OtherRoads2";
            public const string OtherRoads2Alias = "OtherRoads2Alias";
            public const string OtherRoads2Type = "OtherRoads2Type";
            public const string OtherRoads2Terrain = "OtherRoads2Terrain";
            public const string OtherRoads3 = "OtherRoads3";
            public const string OtherRoads3Alias = "OtherRoads3Alias";
            public const string OtherRoads3Type = "OtherRoads3Type";
            public const string OtherRoads3Terrain = "OtherRoads3Terrain";
            public const string Total = "Total";
        }

        /// <summary>The road legs: each has a distance, a road type and a terrain (name + "Type", name + "Terrain").</summary>
        private static readonly string[] _Legs =
        {
            PropertyName.PFToRoads, PropertyName.TFToRoads, PropertyName.PFToTF, PropertyName.PFToWG,
            PropertyName.RTFToRoads, PropertyName.OtherRoads1, PropertyName.OtherRoads2, PropertyName.OtherRoads3
        };

        #endregion

        #region Constructors

        static InfrastructureRoad()
        {
            _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource(
                "RalnoTo.Questor.Domain.Component.SubComponents.Road.QProperties.xml",
                typeof(PropertyName));
        }

        /// <summary>
        /// Public constructor.
        /// </summary>
        public InfrastructureRoad(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal InfrastructureRoad(string DisplayName, IInfrastructureRoadAdapter Adapter)
            : base(DisplayName, Adapter)
        {
            _Adapter = Adapter;
            Init();
        }

        private void Init()
        {
            this.RefreshUnitCategoriesForProperties(_PropertyListForType, null);
            // Roads are selected until the user clears the choice.
            this._qPropTE.Items(PropertyName.RoadSelected).Parse(true);
            foreach (string leg in _Legs)
            {
                this._qPropTE.Items(leg).Parse(0.0);
            }
            this._qPropTE.Items(PropertyName.Total).Parse(0.0);
        }
        #endregion

        #region 'Public' properties
        /// <summary>
        /// Determines whether roads are chosen.
        /// </summary>
        public bool RoadSelected
        {
            get { return this._qPropTE.Items(PropertyName.RoadSelected).ToBoolean(); }
        }
        #endregion

        #region IQTechnicalEngine Explicit Implementation

        void IQTechnicalEngine.Calculate()
        {
            if (_Adapter == null)
            {
                _Adapter = new DefaultInfrastructureRoadAdapter();
            }
            this.CalculateRoads();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get { return this._qPropTE; }
            set { this._qPropTE = value; }
        }
        #endregion

        #region IRecalculable Members

        /// <summary>
        /// Performs a recalculation based on the value that needs to be recalculated.
        /// </summary>
        /// <param name="ValueToRecalculate">The value of which derived values need to be calculated.</param>
        /// <returns>A list of all values that have been recalculated.</returns>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.RoadSelected:
                    return this.CalculateRoads();
                case PropertyName.PFToRoads:
                case PropertyName.TFToRoads:
                case PropertyName.PFToTF:
                case PropertyName.PFToWG:
                case PropertyName.RTFToRoads:
                case PropertyName.OtherRoads1:
                case PropertyName.OtherRoads2:
                case PropertyName.OtherRoads3:
                    return this.CalculateTotal();
                default:
                    // Types, terrains and aliases are plain inputs: nothing derives from them.
                    return new QValueList(ValueToRecalculate);
            }
        }
        #endregion

        #region Private calculateXXX methods

        /// <summary>
        /// Distances from the adapter, other roads at zero, every road of the default type on the
        /// infrastructure's terrain, and the total; all null when no road is selected.
        /// </summary>
        private QValueList CalculateRoads()
        {
            QValueList recalculations = new QValueList();
            bool selected = this.RoadSelected;

            this.CalculateDistance(PropertyName.PFToRoads, _Adapter.DistanceToPF);
            this.CalculateDistance(PropertyName.TFToRoads, _Adapter.DistanceToTF);
            this.CalculateDistance(PropertyName.PFToTF, _Adapter.DistancePFToTF);
            this.CalculateDistance(PropertyName.PFToWG, _Adapter.DistanceToWellGroups);
            this.CalculateDistance(PropertyName.RTFToRoads, _Adapter.RoadDistanceToRTF);

            for (int index = 1; index <= 3; index++)
            {
                QValue otherRoads = this._qPropTE.Items("OtherRoads" + index);
                if (selected)
                {
                    otherRoads.Parse(0.0, QUnitID.Length_Kilometres);
                }
                else
                {
                    otherRoads.ResetToNull();
                }
                QValue alias = this._qPropTE.Items("OtherRoads" + index + "Alias");
                alias.Parse("Other roads " + index.ToString());
                recalculations.Append(new QValueList(alias));
            }

            foreach (string leg in _Legs)
            {
                QValue type = this._qPropTE.Items(leg + "Type");
                QValue terrain = this._qPropTE.Items(leg + "Terrain");
                if (selected)
                {
                    type.Parse(DefaultRoadType);
                    terrain.Parse((int)_Adapter.InfrastructureTerrain);
                }
                else
                {
                    type.ResetToNull();
                    terrain.ResetToNull();
                }
                recalculations.Append(new QValueList(new QValue[] { this._qPropTE.Items(leg), type, terrain }));
            }

            recalculations.Append(this.CalculateTotal());
            return recalculations;
        }

        private void CalculateDistance(string name, QValue distance)
        {
            QValue road = this._qPropTE.Items(name);
            if (this.RoadSelected && distance != null)
            {
                road.Assign(distance);
            }
            else if (this.RoadSelected)
            {
                road.Parse(0.0, QUnitID.Length_Kilometres);
            }
            else
            {
                road.ResetToNull();
            }
        }

        private QValueList CalculateTotal()
        {
            QValue total = this._qPropTE.Items(PropertyName.Total);
            if (this.RoadSelected)
            {
                // 12 + 8 + 5 + 3 + 0 km of roads and no other roads give 28 km.
                double result = 0.0;
                foreach (string leg in _Legs)
                {
                    result += this._qPropTE.Items(leg).ToDouble(QUnitID.Length_Kilometres);
                }
                total.Parse(result, QUnitID.Length_Kilometres);
            }
            else
            {
                total.ResetToNull();
            }
            return new QValueList(total);
        }
        #endregion
    }
}
