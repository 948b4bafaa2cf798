using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Domain Object: represents Pipeline Onshore Section Terrain component
    /// </summary>
    public class PipelineOnshoreSectionTerrain: QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        /// <summary>
        /// Instantiates this instance of PipelineOnshoreSectionTerrain Domain Object
        /// </summary>
        /// <param name="name"></param>
        public PipelineOnshoreSectionTerrain(string name)
            : base(name)
        {
            ComponentType = ComponentType.PipelineOnshoreSectionTerrain;

            Init(name);
        }

        #region Properties

        /// <summary>
        /// Gets a value indicating whether [length locked].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [length locked]; otherwise, <c>false</c>.
        /// </value>
        public bool TerrainLocked => _qPropTE[PropertyName.Length].IsLocked;

        /// <summary>
        /// Gets the below ground length in km. The length is zero for above ground.
        /// </summary>
        internal double BelowGroundLengthKm
        {
            get
            {
                // Surface and above-ground stretches count as zero buried length, so only
                // below-ground construction adds to buried totals.
                if (_qPropTE[PropertyName.ConstructionType].ToInt() == (int)TerrainConstructionType.BelowGround)
                {
                    return _qPropTE[PropertyName.Length].ToDouble(QUnitID.Length_Kilometres);
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the lay pipe duration days.
        /// </summary>
        internal double LayPipeDurationDays => _qPropTE[PropertyName.LayPipeDuration].ToDouble(QUnitID.Time_Days);

        /// <summary>
        /// Gets the steel construction cost data arguments.
        /// </summary>
        internal SteelConstructionCostDataArgs SteelConstructionCostDataArgs
        {
            get
            {
                var constructionType = (TerrainConstructionType)_qPropTE[PropertyName.ConstructionType].ToInt();
                return GetSteelConstructionCostDataArgs(constructionType);
            }
        }

        /// <summary>
        /// Gets the steel crossing construction cost data arguments.
        /// </summary>
        internal SteelConstructionCostDataArgs SteelCrossingConstructionCostDataArgs => 
            GetSteelConstructionCostDataArgs(TerrainConstructionType.AboveGround);

        /// <summary>
        /// Gets the GRP construction cost data arguments.
        /// </summary>
        internal GrpConstructionCostDataArgs GrpConstructionCostDataArgs
        {
            get
            {
                var constructionType = (TerrainConstructionType)_qPropTE[PropertyName.ConstructionType].ToInt();
                return GetGrpConstructionCostDataArgs(constructionType);
            }
        }

        /// <summary>
        /// Gets the GRP crossing construction cost data arguments.
        /// </summary>
        internal GrpConstructionCostDataArgs GrpCrossingConstructionCostDataArgs =>
            GetGrpConstructionCostDataArgs(TerrainConstructionType.AboveGround);

        /// <summary>
        /// Gets the HDPE construction cost data arguments.
        /// </summary>
        internal HdpeConstructionCostDataArgs HdpeConstructionCostDataArgs
        {
            get
            {
                var constructionType = (TerrainConstructionType)_qPropTE[PropertyName.ConstructionType].ToInt();
                return GetHdpeConstructionCostDataArgs(constructionType);
            }
        }

        /// <summary>
        /// Gets the crossing duration days.
        /// </summary>
        internal double CrossingDurationDays => _qPropTE[PropertyName.CrossingDuration].ToDouble(QUnitID.Time_Days);

        /// <summary>
        /// Gets the type of the terrain.
        /// </summary>
        internal TerrainType TerrainType => (TerrainType)_qPropTE[PropertyName.TerrainType].ToInt();

        /// <summary>
        /// Gets the type of the construction.
        /// </summary>
        internal TerrainConstructionType ConstructionType => (TerrainConstructionType)_qPropTE[PropertyName.ConstructionType].ToInt();

        /// <summary>
        /// Gets the number of estuary crossings.
        /// </summary>
        internal int NumberOfEstuaryCrossings => _qPropTE[PropertyName.Estuary].ToInt();

        /// <summary>
        /// Gets the number of major river crossings.
        /// </summary>
        internal int NumberOfMajorRiverCrossings => _qPropTE[PropertyName.MajorRiver].ToInt();

        /// <summary>
        /// Gets the number of minor river crossings.
        /// </summary>
        internal int NumberOfMinorRiverCrossings => _qPropTE[PropertyName.MinorRiver].ToInt();

        /// <summary>
        /// Gets the number of major road crossings.
        /// </summary>
        internal int NumberOfMajorRoadCrossings => _qPropTE[PropertyName.MajorRoad].ToInt();

        /// <summary>
        /// Gets the number of minor road crossings.
        /// </summary>
        internal int NumberOfMinorRoadCrossings => _qPropTE[PropertyName.MinorRoad].ToInt();

        /// <summary>
        /// Gets the number of railway crossings.
        /// </summary>
        internal int NumberOfRailwayCrossings => _qPropTE[PropertyName.Railway].ToInt();

        /// <summary>
        /// Gets the number of pipeline crossings.
        /// </summary>
        internal int NumberOfPipelineCrossings => _qPropTE[PropertyName.Pipeline].ToInt();

        /// <summary>
        /// Gets a value indicating whether the terrain length is locked.
        /// </summary>
        internal bool IsLengthLocked => _qPropTE[PropertyName.Length].IsLocked;

        #endregion

        #region [Static Section]

        private static QProperties _PropertyListForType;

        /// <summary>
        /// Property Names
        /// </summary>
        public static class PropertyName
         {
            public const string TerrainID       = "TerrainID";
            public const string TerrainType       = "TerrainType";
            public const string ConstructionType  = "ConstructionType";
            public const string Length             = "Length";
            public const string Estuary         = "Estuary";
            public const string MajorRiver      = "MajorRiver";
            public const string MinorRiver      = "MinorRiver";
            public const string MajorRoad      = "MajorRoad";
            public const string MinorRoad       = "MinorRoad";
            public const string Railway         = "Railway";
            public const string Pipeline        = "Pipeline";
            public const string LayPipeDuration = "LayPipeDuration";
            public const string CrossingDuration = "CrossingDuration";
        }

        static PipelineOnshoreSectionTerrain()
        {
            // The property list is loaded once per type from the embedded resource and shared by
            // all instances.
            _PropertyListForType =  GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.PipelineOnshoreSection.PipelineOnshoreSectionTerrain.QProperties.xml",
                typeof(PropertyName));
        }

        #endregion

        #region [Constructors]

        private IPipelineOnshoreSectionTerrainAdapter _Adapter;

        /// <summary>
        /// Instantiates this class
        /// </summary>
        /// <param name="name"></param>
        /// <param name="Adapter"></param>
        internal PipelineOnshoreSectionTerrain(string name, IPipelineOnshoreSectionTerrainAdapter Adapter)
            : base(name, Adapter)
        {
            _Adapter = Adapter;
            ComponentType = ComponentType.PipelineOnshoreSectionTerrain;

            Init(name);
        }

        /// <summary>
        /// Initialisation
        /// </summary>
        /// <param name="name"></param>
        private void Init(string name)
        {
            InitPropertiesInstance();
            // The component name is expected to be an integer; a name that is not numeric makes
            // Convert.ToInt32 throw and construction fails.
            _qPropTE[PropertyName.TerrainID].Parse(TerrainNumber(name));
            this.SubComponentSubType = (int)PipelineOnshoreSectionTerrainType.Terrarian;
        }

        /// <summary>
        /// Initialises the property instances.
        /// </summary>
        private void InitPropertiesInstance()
        {
            // Property instances must exist before the terrain ID is parsed into them.
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        #endregion

        #region [Private Section]

        /// <summary>
        /// Unlocks the length q value.
        /// </summary>
        internal void UnlockLengthQValue()
        {
            // Unlocking lets a later SetTerrainLength or recalculation overwrite the length.
            _qPropTE[PropertyName.Length].IsLocked = false;
        }

        /// <summary>
        /// Calculates the type of the terrain.
        /// </summary>
        private void CalculateTerrainType()
        {
            _qPropTE[PropertyName.TerrainType].Parse((int)_Adapter.DefaultTerrainType);
        }

        /// <summary>
        /// Calculates the type of the construction.
        /// </summary>
        private void CalculateConstructionType()
        {
            // An elevated pipeline is always above ground, whatever the terrain; only a pipeline
            // that is not elevated looks the terrain up in the database.
            var terrainConstructionType = _Adapter.IsPipelineElevated
                ? TerrainConstructionType.AboveGround
                : CalculateConstructionTypeByTerrain();

            _qPropTE[PropertyName.ConstructionType].Parse((int)terrainConstructionType);
        }

        /// <summary>
        /// Calculates the construction type by terrain.
        /// </summary>
        /// <returns></returns>
        private TerrainConstructionType CalculateConstructionTypeByTerrain()
        {
            var dataArgs = new ConstructionTypeDataArgs((TerrainType)_qPropTE[PropertyName.TerrainType].ToInt());

            // Surface is checked first and wins when the database flags both surface and buried
            // for a terrain; a terrain flagged as neither falls back to above ground.
            if (TechnicalOnshoreDatabase.GetItemAsBool(dataArgs.SurfaceDataItem))
            {
                return TerrainConstructionType.Surface;
            }

            return TechnicalOnshoreDatabase.GetItemAsBool(dataArgs.BuriedDataItem)
                ? TerrainConstructionType.BelowGround
                : TerrainConstructionType.AboveGround;
        }

        /// <summary>
        /// Calculates the lay pipe duration days.
        /// </summary>
        private void CalculateLayPipeDurationDays()
        {
            var terrainType = (TerrainType)_qPropTE[PropertyName.TerrainType].ToInt();
            var constructionType = (TerrainConstructionType)_qPropTE[PropertyName.ConstructionType].ToInt();
            // The duration is rounded up to a whole number of days, so a raw result of 12.2 is
            // stored as 13.
            var layPipeDuration = Maths.RoundUp(CrossingConstruction.CalculatePipelineConstructionDurationDays(
                _Adapter.PipelineMaterial, _Adapter.DiameterInStandardUnit, _qPropTE[PropertyName.Length],
                terrainType, constructionType));

            _qPropTE[PropertyName.LayPipeDuration].Parse(layPipeDuration, QUnitID.Time_Days);
        }

        /// <summary>
        /// Calculates the number of crossings.
        /// </summary>
        private void CalculateNumberOfCrossings()
        {
            var totalLength = _qPropTE[PropertyName.Length];
            var terrainType = (TerrainType)_qPropTE[PropertyName.TerrainType].ToInt();

            var estuary = CrossingConstruction.CalculateNumberOfTerrainCrossings(totalLength, terrainType,
                TerrainCrossingType.Estuary);

            var majorRiver = CrossingConstruction.CalculateNumberOfTerrainCrossings(totalLength, terrainType,
                TerrainCrossingType.MajorRiver);

            var minorRiver = CrossingConstruction.CalculateNumberOfTerrainCrossings(totalLength, terrainType,
                TerrainCrossingType.MinorRiver);

            var majorRoad = CrossingConstruction.CalculateNumberOfTerrainCrossings(totalLength, terrainType,
                TerrainCrossingType.MajorRoad);

            var minorRoad = CrossingConstruction.CalculateNumberOfTerrainCrossings(totalLength, terrainType,
                TerrainCrossingType.MinorRoad);

            var railway = CrossingConstruction.CalculateNumberOfTerrainCrossings(totalLength, terrainType,
                TerrainCrossingType.Railway);

            var pipeline = CrossingConstruction.CalculateNumberOfTerrainCrossings(totalLength, terrainType,
                TerrainCrossingType.Pipeline);

            _qPropTE[PropertyName.Estuary].Parse(estuary);
            _qPropTE[PropertyName.MajorRiver].Parse(majorRiver);
            _qPropTE[PropertyName.MinorRiver].Parse(minorRiver);
            _qPropTE[PropertyName.MajorRoad].Parse(majorRoad);
            _qPropTE[PropertyName.MinorRoad].Parse(minorRoad);
            _qPropTE[PropertyName.Railway].Parse(railway);
            _qPropTE[PropertyName.Pipeline].Parse(pipeline);
        }

        /// <summary>
        /// Calculates the crossing duration days.
        /// </summary>
        private void CalculateCrossingDurationDays()
        {
            var terrainType = (TerrainType)_qPropTE[PropertyName.TerrainType].ToInt();
            var numberOfEstuary = _qPropTE[PropertyName.Estuary].ToInt();
            var numberOfMajorRiver = _qPropTE[PropertyName.MajorRiver].ToInt();
            var numberOfMinorRiver = _qPropTE[PropertyName.MinorRiver].ToInt();
            var numberOfMajorRoad = _qPropTE[PropertyName.MajorRoad].ToInt();
            var numberOfMinorRoad = _qPropTE[PropertyName.MinorRoad].ToInt();
            var numberOfRailway = _qPropTE[PropertyName.Railway].ToInt();
            var numberOfPipeline = _qPropTE[PropertyName.Pipeline].ToInt();

            // The summed crossing days are rounded up once, after all crossing types are added,
            // and not per crossing; for example 2.4 plus 1.3 gives 3.7, which is stored as 4 days.
            var crossingDuration = Maths.RoundUp(CrossingConstruction.CalculateTerrainCrossingsConstructionDays(
                numberOfEstuary, numberOfMajorRiver, numberOfMinorRiver, numberOfMajorRoad, numberOfMinorRoad,
                numberOfRailway, numberOfPipeline, terrainType));

            _qPropTE[PropertyName.CrossingDuration].Parse(crossingDuration, QUnitID.Time_Days);
        }

        /// <summary>
        /// Gets the steel construction cost data arguments.
        /// </summary>
        /// <param name="constructionType">Type of the construction.</param>
        /// <returns></returns>
        private SteelConstructionCostDataArgs GetSteelConstructionCostDataArgs(TerrainConstructionType constructionType)
        {
            var terrainType = (TerrainType)_qPropTE[PropertyName.TerrainType].ToInt();

            return new SteelConstructionCostDataArgs(constructionType, terrainType);
        }

        /// <summary>
        /// Gets the GRP construction cost data arguments.
        /// </summary>
        /// <param name="constructionType">Type of the construction.</param>
        /// <returns></returns>
        private GrpConstructionCostDataArgs GetGrpConstructionCostDataArgs(TerrainConstructionType constructionType)
        {
            var terrainType = (TerrainType)_qPropTE[PropertyName.TerrainType].ToInt();

            return new GrpConstructionCostDataArgs(constructionType, terrainType);
        }

        /// <summary>
        /// Gets the HDPE construction cost data arguments.
        /// </summary>
        /// <param name="constructionType">Type of the construction.</param>
        /// <returns></returns>
        private HdpeConstructionCostDataArgs GetHdpeConstructionCostDataArgs(TerrainConstructionType constructionType)
        {
            var terrainType = (TerrainType)_qPropTE[PropertyName.TerrainType].ToInt();

            return new HdpeConstructionCostDataArgs(constructionType, terrainType);
        }

        #endregion

        #region [Internal Methods]

        /// <summary>
        /// Calculates the lay pipe duration by terrain days.
        /// </summary>
        /// <param name="requiredTerrainType">Type of the required terrain.</param>
        /// <returns></returns>
        internal double CalculateLayPipeDurationByTerrainDays(TerrainType requiredTerrainType)
        {
            // A stretch of another terrain gives zero, so totals per terrain type can be summed
            // over all stretches.
            if (_qPropTE[PropertyName.TerrainType].ToInt() == (int)requiredTerrainType)
            {
                return LayPipeDurationDays;
            }

            return 0;
        }

        /// <summary>
        /// Calculates the crossing duration by terrain days.
        /// </summary>
        /// <param name="requiredTerrainType">Type of the required terrain.</param>
        /// <returns></returns>
        internal double CalculateCrossingDurationByTerrainDays(TerrainType requiredTerrainType)
        {
            if (_qPropTE[PropertyName.TerrainType].ToInt() == (int)requiredTerrainType)
            {
                return CrossingDurationDays;
            }

            return 0;
        }

        /// <summary>
        /// Calculates the design man hours.
        /// </summary>
        /// <returns></returns>
        internal double CalculateDesignManHours(
            double estuaryCrossingDesign_mhrs,
            double majorRiverCrossingDesign_mhrs,
            double minorRiverCrossingDesign_mhrs,
            double majorRoadCrossingDesign_mhrs,
            double minorRoadCrossingDesign_mhrs,
            double railwayCrossingDesign_mhrs,
            double pipelineCrossingDesign_mhrs,
            double unitLengthDesign_mhrs)
        {
            var noOfEstuary = _qPropTE[PropertyName.Estuary].ToInt();
            var noOfMajorRiver = _qPropTE[PropertyName.MajorRiver].ToInt();
            var noOfMinorRiver = _qPropTE[PropertyName.MinorRiver].ToInt();
            var noOfMajorRoad = _qPropTE[PropertyName.MajorRoad].ToInt();
            var noOfMinorRoad = _qPropTE[PropertyName.MinorRoad].ToInt();
            var noOfRailway = _qPropTE[PropertyName.Railway].ToInt();
            var noOfPipeline = _qPropTE[PropertyName.Pipeline].ToInt();

            // Each crossing type adds its count times its per-crossing design hours; zero
            // crossings of a type add nothing.
            var crossingDesignManHours = estuaryCrossingDesign_mhrs * noOfEstuary +
                                         majorRoadCrossingDesign_mhrs * noOfMajorRoad +
                                         minorRoadCrossingDesign_mhrs * noOfMinorRoad +
                                         majorRiverCrossingDesign_mhrs * noOfMajorRiver +
                                         minorRiverCrossingDesign_mhrs * noOfMinorRiver +
                                         railwayCrossingDesign_mhrs * noOfRailway +
                                         pipelineCrossingDesign_mhrs * noOfPipeline;

            // Length is converted to kilometres here, so unitLengthDesign_mhrs must be given per
            // kilometre.
            var unitDesignManHours = _qPropTE[PropertyName.Length].ToDouble(QUnitID.Length_Kilometres) * unitLengthDesign_mhrs;

            var terrainType = _qPropTE[PropertyName.TerrainType].ToInt();
            var constructionType = (TerrainConstructionType)_qPropTE[PropertyName.ConstructionType].ToInt();
            
            var dataArgs = new FactorDataArgs((TerrainType)terrainType, constructionType);

            var terrainFactor =  TechnicalOnshoreDatabase.GetItem(dataArgs.TerrainFactorDataItem);
            var constructionFactor = TechnicalOnshoreDatabase.GetItem(dataArgs.ConstructionFactorDataItem);

            // Both factors multiply the crossing and length hours together. For example, 100
            // crossing hours plus 5 km at 20 hours per km gives 200, and with factors 1.2 and 1.5
            // the result is 360.
            return (crossingDesignManHours + unitDesignManHours) * terrainFactor * constructionFactor;
        }

        /// <summary>
        /// Calculates the civils cost.
        /// </summary>
        /// <param name="lengthUnit">Unit of the length.</param>
        /// <returns></returns>
        internal double CalculateCivilsCost(QUnit lengthUnit)
        {
            var dataArgs = new CivilsDataArgs((TerrainConstructionType)_qPropTE[PropertyName.ConstructionType].ToInt());
            var diameter = _Adapter.DiameterInch;

            // The unit cost is looked up by diameter in inches and priced per lengthUnit, so the
            // same unit is used below when reading the length to keep the product consistent.
            var civilsUnitCost = this.CostOnshoreDatabase.GetItemFromTable(DataItem.CivilsCost, diameter,
                tblOnLPCivils.LinePipeDiam, QUnitID.Length_Inches, dataArgs.CivilsDataEnum, lengthUnit.ID);

            var length = GetTerrainLength(lengthUnit);

            // For example, a unit cost of 300 per km over 4 km gives 1200; a zero length gives
            // zero cost.
            return civilsUnitCost * length;
        }

        #endregion

        #region [Public Methods]

        /// <summary>
        /// Sets the length of the terrain.
        /// </summary>
        /// <param name="Length">The length.</param>
        /// <param name="Unit">The unit of the length.</param>
        /// <param name="ForceUnlock">if set to <c>true</c> the length will be unlocked.</param>
        public void SetTerrainLength(double Length, QUnit Unit, bool ForceUnlock)
        {
            // A locked length may refuse the new value unless ForceUnlock clears the lock first.
            if (ForceUnlock)
            {
                _qPropTE[PropertyName.Length].IsLocked = false;
            }

            // The length is stored with its unit, so callers may pass any length unit and read it
            // back in another.
            _qPropTE[PropertyName.Length].Parse(Length, Unit.ID);
        }

        /// <summary>
        /// Gets the length of the terrain.
        /// </summary>
        /// <param name="Unit">The unit of the length.</param>
        /// <returns></returns>
        public double GetTerrainLength(QUnit Unit)
        {
            return _qPropTE[PropertyName.Length].ToDouble(Unit.ID);
        }

        #endregion

        #region [Interface Implementation]

        /// <summary>
        /// Gets or sets the component properties.
        /// </summary>
        /// <value>The component properties.</value>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// Calculates this instance.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            // Calculate can run on an instance made with the public constructor, which leaves no
            // adapter, so a default adapter is created here before any step reads terrain
            // defaults, elevation, material or diameter.
            if (_Adapter == null)
            {
                _Adapter = new DefaultPipelineOnshoreSectionTerrainAdapter();
            }

            // The order matters: construction type is chosen from the terrain type, lay duration
            // reads both, and crossing duration reads the crossing counts set just before it.
            CalculateTerrainType();
            CalculateConstructionType();
            CalculateLayPipeDurationDays();
            CalculateNumberOfCrossings();
            CalculateCrossingDurationDays();
        }

        /// <summary>
        /// Recalculates the value.
        /// </summary>
        /// <param name="valueToRecalculate">The value to recalculate.</param>
        /// <returns></returns>
        public QValueList Recalculate(QValue valueToRecalculate)
        {
            var rvList = new QValueList(valueToRecalculate);

            switch (valueToRecalculate.Name)
            {
                case PropertyName.Length:
                case PropertyName.TerrainType:
                    {
                        // A change of length or terrain type reruns the whole chain, because
                        // construction type, lay duration, crossing counts and crossing duration
                        // all depend on them.
                        return TerrainTypeOrLengthChanged();
                    }

                case PropertyName.ConstructionType:
                    {
                        return ConstructionTypeChanged();
                    }

                case PropertyName.LayPipeDuration:
                    {
                        return LayPipeDurationChanged();
                    }

                // Editing one crossing count or the crossing duration recalculates every count
                // from length and terrain, so a manual value entered here is replaced by the
                // calculated one.
                case PropertyName.CrossingDuration:
                case PropertyName.Estuary:
                case PropertyName.Railway:
                case PropertyName.MajorRiver:
                case PropertyName.MinorRiver:
                case PropertyName.MajorRoad:
                case PropertyName.MinorRoad:
                case PropertyName.Pipeline:
                    {
                        return CrossingsChanged();
                    }
            }

            // A name with no case, such as TerrainID, returns a list holding only the value passed
            // in, and nothing is recalculated.
            return rvList;
        }

        /// <summary>
        /// TerrainType Or Length Changed.
        /// </summary>
        private QValueList TerrainTypeOrLengthChanged()
        {
            // The terrain type is read from the adapter default every time, so a terrain type set
            // by hand is overwritten here before construction type and crossings are worked out.
            CalculateTerrainType();

            var rvList = new QValueList(_qPropTE[PropertyName.TerrainType]);
            // ConstructionTypeChanged already recalculates crossings, so the crossings step runs
            // twice on this path; both runs read the same inputs and give the same counts.
            rvList.Append(ConstructionTypeChanged());
            rvList.Append(CrossingsChanged());

            return rvList;
        }

        /// <summary>
        /// Construction Type Changed.
        /// </summary>
        /// <returns>Q Value List</returns>
        private QValueList ConstructionTypeChanged()
        {
            // The construction type is always recalculated from the adapter and terrain, so a
            // change to it resets it to the calculated value before lay duration is recomputed.
            CalculateConstructionType();
            var rvList = new QValueList(_qPropTE[PropertyName.ConstructionType]);
            rvList.Append(LayPipeDurationChanged());
            // Crossings do not read construction type, but they are still refreshed here so the
            // returned list carries every value that depends on this change.
            rvList.Append(CrossingsChanged());

            return rvList;
        }

        /// <summary>
        /// LayPipe Duration Changed.
        /// </summary>
        /// <returns></returns>
        private QValueList LayPipeDurationChanged()
        {
            CalculateLayPipeDurationDays();
            return new QValueList(_qPropTE[PropertyName.LayPipeDuration]);
        }

        /// <summary>
        /// Crossings Changed.
        /// </summary>
        private QValueList CrossingsChanged()
        {
            // The counts must be written before the duration, because
            // CalculateCrossingDurationDays reads them back from the properties.
            CalculateNumberOfCrossings();
            CalculateCrossingDurationDays();

            return new QValueList(new[]
            {
                _qPropTE[PropertyName.Estuary], _qPropTE[PropertyName.MajorRiver], _qPropTE[PropertyName.MinorRiver],
                _qPropTE[PropertyName.MajorRoad],
                _qPropTE[PropertyName.MinorRoad], _qPropTE[PropertyName.Pipeline],
                _qPropTE[PropertyName.Railway], _qPropTE[PropertyName.CrossingDuration]
            });
        }

        #endregion

        private int TerrainNumber(string name)
        {
            return Convert.ToInt32(name);
        }

    }
}
