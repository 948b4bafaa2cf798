/*
 * Sizes the LNG storage tanks of a plant and the land and excavation they need. It starts from an
 * LNG flowrate and tanker size given by an adapter, plus a storage time and tank-shape data from
 * the technical database. All values live in the _qPropTE property set, keyed by the PropertyName
 * constants. Each Calculate method writes its own value and then calls the next method downstream,
 * adding everything changed to a QValueList. So recalculating one value also recalculates the
 * values that depend on it: containment type, storage time, design flow, minimum capacity, tank
 * count, per-tank capacity, total capacity, dimensions, area, excavation. The containment type is
 * always set to Full, and the CapacityPerTank validator reads that same property.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
    public class LngStorage : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        /// <summary>
        /// The first four types carry explicit codes; the four after them take the next codes in
        /// turn, 12001 to 12004.
        /// </summary>
        public enum LngContainmentTankType { Single = 9000, Double = 10000, Full = 11000, Membrane = 12000,
            // Inner tank types the onshore LNG liquefaction plant costs its tanks by.
            Ni9Wall, Ni36Wall, MembranePrestressed, MembraneSelfSupporting };

        /// <summary>
        /// Maps each allowable type to its English name, in the order Single, Double, Full,
        /// Membrane. ContainmentTankTypeEN throws for any other type, so the two lists must stay in
        /// step.
        /// </summary>
        public static ListDictionary UIContainmentTankTypeEN()
        {
            ListDictionary lstDict = new ListDictionary();
            foreach (LngContainmentTankType ContainmentType in ContainmentTypesAllowable())
            {
                lstDict.Add(ContainmentType, ContainmentTankTypeEN(ContainmentType));
            }
            return lstDict;
        }

        private static string ContainmentTankTypeEN(LngContainmentTankType ContainmentType)
        {
            string ContainmentTypeEN;

            switch (ContainmentType)
            {
                case LngContainmentTankType.Single:
                    ContainmentTypeEN = "Single";
                    break;
                case LngContainmentTankType.Double:
                    ContainmentTypeEN = "Double";
                    break;
                case LngContainmentTankType.Full:
                    ContainmentTypeEN = "Full";
                    break;
                case LngContainmentTankType.Membrane:
                    ContainmentTypeEN = "Membrane";
                    break;
                default:
                    throw (new ArgumentOutOfRangeException("ContainmentType", ContainmentType, "Unknown containment passed to ContainmentTankTypeEN"));
            }
            return ContainmentTypeEN;
        }

        /// <summary>
        /// Only the dictionary keys are copied, in the order they were added; the names are not
        /// used.
        /// </summary>
        public static LngContainmentTankType[] ContainmentTypesAllowable()
        {
            ListDictionary lstDict = new ListDictionary
            {
                { LngContainmentTankType.Single, "Single" },
                { LngContainmentTankType.Double, "Double" },
                { LngContainmentTankType.Full, "Full" },
                { LngContainmentTankType.Membrane, "Membrane" }
            };

            LngContainmentTankType[] ContainmentTypesAllowable = new LngContainmentTankType[lstDict.Count];
            int ContainmentCounter = 0;
            foreach (DictionaryEntry entry in lstDict)
            {
                ContainmentTypesAllowable[ContainmentCounter] = ((LngContainmentTankType)entry.Key);
                ContainmentCounter++;
            }
            return ContainmentTypesAllowable;
        }

        /// <summary>
        /// These strings are both the keys into _qPropTE and the names that Recalculate matches on.
        /// </summary>
        public static class PropertyName
        {
            public const string CapacityLng = "CapacityLng";
            public const string StorageTime = "StorageTime";
            public const string MinimumStorageCapacity = "MinimumStorageCapacity";
            public const string StorageCapacity = "StorageCapacity";
            public const string NumberOfTanks = "NumberOfTanks";
            public const string CapacityPerTank = "CapacityPerTank";
            public const string TankDiameter = "TankDiameter";
            public const string TankHeight = "TankHeight";
            public const string TankXSArea = "TankXSArea";
            public const string TankVolume = "TankVolume";
            public const string TankExcavationVolume = "TankExcavationVolume";
            public const string StorageContainmentType = "StorageContainmentType";
            public const string LngStorageArea = "LngStorageArea";
        }

        //boilerplate references
        private static readonly QProperties _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Lng.LngStorage.QProperties.xml", typeof(PropertyName));
        /// <summary>
        /// Supplies the LNG flowrate, tanker size and component type. It stays null after the
        /// one-argument constructor until LoadDefaults runs.
        /// </summary>
        private ILngStorageAdapter _Adapter;

        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        public LngStorage(string displayName) : base(displayName)
        {
            Init();
        }

        public LngStorage(string displayName, ILngStorageAdapter adapter) : base(displayName, adapter as ICompAdapter)
        {
            _Adapter = adapter;
            Init();
        }


        private void Init()
        {
            InitPropertiesInstance();
            //Initialize custom value validators
            InitCustomQValueValidators();
        }

        /// <summary>
        /// Falls back to the default adapter only when none was given, then runs the full
        /// calculation.
        /// </summary>
        private void LoadDefaults()
        {
            if (_Adapter == null)
            {
                _Adapter = new DefaultLngStorageAdapter();
            }
            CalculateLngStorage();
        }

        private void InitCustomQValueValidators()
        {
            // The validator is given the containment-type QValue object, so it always sees the
            // type this class last wrote there.
            _qPropTE[PropertyName.CapacityPerTank].Validator = new DesignCapacityPerTankQValueValidator(_qPropTE[PropertyName.StorageContainmentType]);
        }

        #region calculations
        /// <summary>
        /// Each call below also runs the whole chain downstream of it, so most values are computed
        /// several times in one pass. The last writes follow this order.
        /// </summary>
        private void CalculateLngStorage()
        {

            CalculateContainmentType(_qPropTE.Items(PropertyName.StorageContainmentType));
            CalculateStorageTime(_qPropTE.Items(PropertyName.StorageTime));
            CalculateDesignCapacity(_qPropTE.Items(PropertyName.CapacityLng));
            CalculateMinimumStorageCapacity(_qPropTE.Items(PropertyName.MinimumStorageCapacity));
            CalculateNumberOfTanks(_qPropTE.Items(PropertyName.NumberOfTanks));
            CalculateStorageCapacityPerTank(_qPropTE.Items(PropertyName.CapacityPerTank));
            CalculateTotalStorageCapacity(_qPropTE.Items(PropertyName.StorageCapacity));
            CalculateTankDimensions(_qPropTE.Items(PropertyName.TankHeight), _qPropTE.Items(PropertyName.TankDiameter), _qPropTE.Items(PropertyName.TankXSArea), _qPropTE.Items(PropertyName.TankVolume));
            CalculateLngStorageArea(_qPropTE.Items(PropertyName.LngStorageArea));
            CalculateExcavationVolume(_qPropTE.Items(PropertyName.TankExcavationVolume));
        }

        private QValueList CalculateDesignCapacity(QValue DesignLngFlowrate)
        {
            // Overwrites any value already in CapacityLng with the adapter's flowrate, given in
            // thousand barrels per day.
            DesignLngFlowrate.Parse(_Adapter.InletCapacityLngMbblPerDay, QUnitID.LNG_flowrate_thousand_barrel_per_day);
            QValueList results = new QValueList(DesignLngFlowrate);
            results.Append(CalculateMinimumStorageCapacity((_qPropTE.Items(PropertyName.MinimumStorageCapacity))));
            return results;
        }

        private QValueList CalculateStorageTime(QValue StorageTime)
        {
            // Storage time always comes from the technical database in days, whatever the property
            // held before.
            double aItem = TechnicalGlobalDatabase.GetItem(DataItem.StorageTime, QUnitID.Time_Days);
            StorageTime.Parse(aItem, QUnitID.Time_Days);
            QValueList results = new QValueList(StorageTime);
            results.Append(CalculateDesignCapacity(_qPropTE.Items(PropertyName.CapacityLng)));
            return results;
        }

        private QValueList CalculateMinimumStorageCapacity(QValue minStorageCapacity)
        {
            double StorageTime = _qPropTE.Items(PropertyName.StorageTime).ToDouble(QUnitID.Time_Days);
            double CapacityLng = _qPropTE.Items(PropertyName.CapacityLng).ToDouble(QUnitID.LNG_flowrate_cubic_metre_per_day);
            // Takes the larger of one full tanker load and the export held for StorageTime days.
            // CapacityLng is read in cubic metres per day and multiplied by the StorageTime days,
            // and TankerSizeMm3 is scaled by 1e3. Example: 13,700 m3 per day over 10 days gives
            // 137,000 m3, and a tanker of 170 gives 170,000 m3,
            // so 170,000 m3 is kept.
            double mCal = Math.Max(_Adapter.TankerSizeMm3 * 1000, CapacityLng * StorageTime);
            minStorageCapacity.Parse(mCal, QUnitID.Liquid_volume_Cubic_metre);
            QValueList results = new QValueList(minStorageCapacity);
            results.Append(CalculateNumberOfTanks(_qPropTE.Items(PropertyName.NumberOfTanks)));
            return results;
        }

        private QValueList CalculateTotalStorageCapacity(QValue TotalStorageCapacity)
        {
            // Total equals per-tank capacity times tank count. For example, 170,000 m3 times 2
            // tanks gives 340,000 m3.
            double Storagecapacity = _qPropTE[PropertyName.CapacityPerTank].ToDouble(QUnitID.Liquid_volume_Cubic_metre) * _qPropTE[PropertyName.NumberOfTanks].ToDouble();
            TotalStorageCapacity.Parse(Storagecapacity, QUnitID.Liquid_volume_Cubic_metre);
            QValueList results = new QValueList(TotalStorageCapacity);
            results.Append(CalculateTankDimensions(_qPropTE.Items(PropertyName.TankHeight), _qPropTE.Items(PropertyName.TankDiameter), _qPropTE.Items(PropertyName.TankXSArea), _qPropTE.Items(PropertyName.TankVolume)));
            return results;
        }

        private QValueList CalculateNumberOfTanks(QValue NumberOfTanks)
        {
            // The containment type is read as its int code so it can be switched on against the
            // enum codes.
            int ContainmentType = _qPropTE[PropertyName.StorageContainmentType].ToInt();
            double minimumTankSize = 0;

            // Minimum tank sizes are 140,000 m3 for Single, 160,000 for Double, 180,000 for Full
            // and 200,000 for Membrane. Any other code leaves the size at 0.
            switch (ContainmentType)
            {
                case (int)LngContainmentTankType.Single:
                    minimumTankSize = 140000;
                    break;
                case (int)LngContainmentTankType.Double:
                    minimumTankSize = 160000;
                    break;
                case (int)LngContainmentTankType.Full:
                    minimumTankSize = 180000;
                    break;
                case (int)LngContainmentTankType.Membrane:
                    minimumTankSize = 200000;
                    break;
            }

            double minimumStorageCapacity = _qPropTE[PropertyName.MinimumStorageCapacity].ToDouble(QUnitID.Liquid_volume_Cubic_metre);

            // The tank count is the minimum capacity divided by the minimum tank size, passed
            // through Maths.RoundUp, plus one more tank.
            int Calculation = Maths.RoundUp(minimumStorageCapacity / minimumTankSize) + 1;
            // A minimum capacity of zero or less leaves the count null rather than storing the
            // computed number.
            if (minimumStorageCapacity <=0)
            {
                NumberOfTanks.ResetToNull(); //There is no requirement, so don't set the number of tanks. It will be left validation/calculation failed.
            }
            else
            {
                NumberOfTanks.Parse(Calculation);
            }
            QValueList results = new QValueList(NumberOfTanks);
            results.Append(CalculateStorageCapacityPerTank(_qPropTE.Items(PropertyName.CapacityPerTank)));
            return results;
        }

        private QValueList CalculateStorageCapacityPerTank(QValue StorageCapacityPerTank)
        {

            double MinStorageCapacity = _qPropTE.Items(PropertyName.MinimumStorageCapacity).ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            int NumberOfTanks = _qPropTE[PropertyName.NumberOfTanks].ToInt();
            double PerTankCapacity;
            // The requirement is shared over all tanks but one, so the last tank is spare
            // capacity. For example, 170,000 m3 with 2 tanks gives 170,000 m3 per tank; with 3
            // tanks it gives 85,000. With one tank or fewer, the single tank takes the whole
            // requirement.
            if (NumberOfTanks > 1)
            {
                PerTankCapacity = MinStorageCapacity / (NumberOfTanks - 1); //Last tank may now be slightly oversized.
            }
            else
            {
                PerTankCapacity = MinStorageCapacity;
            }
            
            StorageCapacityPerTank.Parse(PerTankCapacity, QUnitID.Liquid_volume_Cubic_metre);
            QValueList results = new QValueList(StorageCapacityPerTank);
            results.Append(CalculateTotalStorageCapacity(_qPropTE[PropertyName.StorageCapacity]));
            return results;
        }
        /// <summary>
        /// Method defines a tall, skinny tank around min-headroom specifications.
        /// </summary>
        private QValueList CalculateTankDimensions(QValue TankHeight, QValue TankDiameter, QValue TankXSArea, QValue TankVolume)
        {
            double VolumeMetres = _qPropTE.Items(PropertyName.CapacityPerTank).ToDouble(QUnitID.Liquid_volume_Cubic_metre);

            // A zero per-tank capacity means there is no tank, so the dimensions are left empty
            // instead of being computed.
            if (VolumeMetres == 0)
            {
                TankHeight.ResetToNull(); //Null it out rather than setting to zero to avoid validation errors.
                TankDiameter.ResetToNull(); //Null it out rather than setting to zero to avoid validation errors.
                TankVolume.ResetToNull(); //Null to keep consistent
            }
            else
            {
                double cdc = TechnicalGlobalDatabase.GetItem(DataItem.StorageTankConeDepthCoefficient, QUnitID.Dimensionless_Dimensionless); // Ratio of Height to Tank Diameter
                double coneDepthMetres = TechnicalGlobalDatabase.GetItem(DataItem.StorageConeDepthMetres, QUnitID.Length_Metres);
                double maxTankHeightMetres = TechnicalGlobalDatabase.GetItem(DataItem.StorageMaxTankHeightMetres, QUnitID.Length_Metres);
                // Height is taken as cdc times diameter. Solving V = pi D squared over 4, times
                // cdc D, gives D = cube root of 4V over pi cdc.
                double Diameter = Math.Pow((VolumeMetres * 4) / (Math.PI * cdc), (1.0d / 3.0d));
                TankDiameter.Parse(Diameter, QUnitID.Length_Metres);
                // The diameter is read back after parsing so later steps use the value as the
                // property holds it; the same is done for area and height.
                Diameter = TankDiameter.ToDouble(QUnitID.Length_Metres);
                double XSArea = (Math.PI * Math.Pow(Diameter, 2)) / 4;
                TankXSArea.Parse(XSArea, QUnitID.Area_Square_metre);
                XSArea = TankXSArea.ToDouble(QUnitID.Area_Square_metre);
                double Height;
                if (XSArea > 0)
                {
                    // Height is the cylinder height that holds the volume, plus the cone depth.
                    // With zero area the height is set to 0 instead of dividing.
                    Height = VolumeMetres / XSArea + coneDepthMetres;
                }
                else
                {
                    Height = 0;
                }
                TankHeight.Parse(Height, QUnitID.Length_Metres);
                Height = TankHeight.ToDouble(QUnitID.Length_Metres);

                if (Height > maxTankHeightMetres)
                {
                    //We have a tall, skinny tank. Recalculate the diameter to fit the max height.
                    Diameter = Math.Pow((VolumeMetres / (maxTankHeightMetres - coneDepthMetres)) * 4 / Math.PI, 0.5);
                    TankDiameter.Parse(Diameter, QUnitID.Length_Metres); //Output the 'new' diameter.
                    Diameter = TankDiameter.ToDouble(QUnitID.Length_Metres);

                    //recal cross sectional area
                    XSArea = (Math.PI * Math.Pow(Diameter, 2)) / 4;
                    TankXSArea.Parse(XSArea, QUnitID.Area_Square_metre);
                    XSArea = TankXSArea.ToDouble(QUnitID.Area_Square_metre);

                    //recal height.
                    Height = VolumeMetres / XSArea + coneDepthMetres;
                    TankHeight.Parse(Height, QUnitID.Length_Metres);
                    Height = TankHeight.ToDouble(QUnitID.Length_Metres);
                }

                // This volume includes the cone depth in the height, so it exceeds the per-tank
                // capacity by the cross-section area times the cone depth.
                double Volume = XSArea* Height;
                TankVolume.Parse(Volume, QUnitID.Liquid_volume_Cubic_metre);
            }
            QValueList results = new QValueList(new[] { TankHeight, TankDiameter, TankVolume });
            results.Append(CalculateLngStorageArea(_qPropTE[PropertyName.LngStorageArea]));
            return results;
        }

        private QValueList CalculateContainmentType(QValue ContainmentType)
        {
            //This value cannot be set by user
            LngContainmentTankType ContainmentTypeParsed = LngContainmentTankType.Full;
            // Whatever was stored, the type is set to Full before any dependent value is worked
            // out.
            ContainmentType.Parse((int)ContainmentTypeParsed);
            QValueList results = new QValueList(ContainmentType);
            //Also recalcualte the storage time, calculation is dependent on this value
            results.Append(CalculateStorageTime(_qPropTE.Items(PropertyName.StorageTime)));
            results.Append(CalculateLngStorageArea(_qPropTE.Items(PropertyName.LngStorageArea)));
            results.Append(CalculateExcavationVolume(_qPropTE.Items(PropertyName.TankExcavationVolume)));
            return results;
        }
        
        /// <summary>
        /// Method calculates area taken up by storage outer walls
        /// total footprint area needed for land taken I.E. how much space should be bought or permitted
        ///  does not take into account external areas
        /// </summary>
        /// <param name="LngStorageArea">the area enclosed by the walls in any direction</param>
        /// <returns>QValueList for caling method</returns>
        private QValueList CalculateLngStorageArea(QValue LngStorageArea)
        {
                int numTankStorage = _qPropTE[PropertyName.NumberOfTanks].ToInt();
                double totalArea;
                double outerWallRadiusMetres = CalculateOuterWallRadiusMetres();
                // Each tank is counted as a circle of the outer-wall radius, with no spacing
                // between tanks. For example, a Full tank of 70 m diameter has radius (70+4)/2+4 =
                // 41 m, and 2 tanks give about 10,562 m2.
                totalArea = Math.PI * Math.Pow(outerWallRadiusMetres, 2) * numTankStorage;
                LngStorageArea.Parse(totalArea, QUnitID.Area_Square_metre);

            QValueList results = new QValueList(LngStorageArea);
            results.Append(CalculateExcavationVolume(_qPropTE.Items(PropertyName.TankExcavationVolume)));
            return results;
        }

        private QValueList CalculateExcavationVolume(QValue LngStorageExcavationVolume)
        {
            // Only Membrane tanks get an excavation volume; Single, Double and Full leave it null.
            LngContainmentTankType containmentType = ContainmentType();
            switch (containmentType)
            {
                case LngContainmentTankType.Single:
                case LngContainmentTankType.Double:
                case LngContainmentTankType.Full:
                    LngStorageExcavationVolume.ResetToNull(); //Don't set this value as it isn't applicable.
                    break;
                case LngContainmentTankType.Membrane:
                    //If we have a membrane container, totalExcVol = tankHeight + 3(footingHeight) * ((ConcDomeRadius + FoundationRadius) ^ 2) *pi* number of tanks
                    double tankHeight = _qPropTE[PropertyName.TankHeight].ToDouble(QUnitID.Length_Metres) + 3;
                    double concreteTankRadius = CalculateOuterWallRadiusMetres();
                    double foundationRadius = 3; //3m wide - meaning 3m radius.
                    // A 3 m foundation ring is added to the outer-wall radius before squaring. The
                    // result is a cylinder volume per tank, multiplied by the tank count below.
                    double circularArea = Math.PI * Math.Pow((concreteTankRadius + foundationRadius), 2) * tankHeight;
                    int numberOfTanks = _qPropTE[PropertyName.NumberOfTanks].ToInt();
                    double volume = circularArea * numberOfTanks;
                    LngStorageExcavationVolume.Parse(volume, QUnitID.Liquid_volume_Cubic_metre);
                    break;
                default:
                    // Also reached for the four inner tank types, as they have no case here.
                    throw new ArgumentOutOfRangeException("containmentType", containmentType, "Unknown containment type in CalculateExcavationVolume.");
            }
            return new QValueList(LngStorageExcavationVolume);
        }

        private double CalculateOuterWallRadiusMetres()
        {
            double outerWallRadiusMetres;
            // The type selects how much is added outside the inner concrete tank. For a 70 m inner
            // diameter, Single gives 37 m, Double and Full give 41 m, and Membrane gives 38 m.
            LngContainmentTankType containmentType = ContainmentType();
            double tankDiameterMetres = _qPropTE[PropertyName.TankDiameter].ToDouble(QUnitID.Length_Metres) + 4; //Inner concrete tank is 2m larger radius; adds to either side - 4m.

            switch (containmentType)
            {
                case LngContainmentTankType.Single:
                    outerWallRadiusMetres = tankDiameterMetres / 2;
                    break;
                case LngContainmentTankType.Double:
                case LngContainmentTankType.Full:
                    outerWallRadiusMetres = tankDiameterMetres / 2 + 4;
                        //This calculation gives width of 4m for outer wall wide lip. 
                    break;
                case LngContainmentTankType.Membrane:
                    outerWallRadiusMetres = tankDiameterMetres / 2 + 1; //Membrane encompasses a 1m wide area around the inner concrete tank.
                    break;
                default:
                    throw new ArgumentOutOfRangeException("containmentType", containmentType, "Unknown containment type in CalculateOuterWallRadiusMetres.");
            }
            return outerWallRadiusMetres;
        }
        #endregion calculations

        public int NumberOfTanks()
        {
            return _qPropTE[PropertyName.NumberOfTanks].ToInt();
        }

        /// <summary>
        /// Reads the total stored in StorageCapacity, converted to the unit asked for.
        /// </summary>
        public double TotalLngStorageCapacity(QUnitID qunid)
        {
            return _qPropTE[PropertyName.StorageCapacity].ToDouble(qunid);
        }

        /// <summary>
        /// This uses TankVolume, which includes the cone depth, so it can exceed the total storage
        /// capacity.
        /// </summary>
        public double TotalTankVolume(QUnitID qunid)
        {
            int NumberOfTanks = _qPropTE[PropertyName.NumberOfTanks].ToInt();
            return (_qPropTE[PropertyName.TankVolume].ToDouble(qunid) * NumberOfTanks);
        }

        /// <summary>
        /// Non-membrane types return 0 rather than reading the property, which they leave null.
        /// </summary>
        public double TotalExcavationVolume(QUnitID qunid)
        {
            double excavationVolume = _qPropTE[PropertyName.TankExcavationVolume].ToDouble(qunid);
            if (_qPropTE[PropertyName.StorageContainmentType].ToInt() == (int)LngContainmentTankType.Membrane)
            {
                return excavationVolume;
            }
            return 0;
        }

        public LngContainmentTankType ContainmentType()
        {
            var containmentType = (LngContainmentTankType) _qPropTE[PropertyName.StorageContainmentType].ToInt();
            return containmentType;
        }

        /// <summary>
        /// return the internal pressure of all tanks
        /// </summary>
        public double PressureBara()
        {
            double aPressureVal = 1.0d; // Tanks are held at 1 atm
            // Converts the fixed 1 atm into bar absolute, about 1.013.
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Pressure, QUnitID.Pressure_Atmospheres, QUnitID.Pressure_Bars_absolute, aPressureVal);
        }

        #region TechRegional

        /// <summary>
        /// Both readers are looked up on each access from the adapter's component type, so they
        /// need an adapter to be set.
        /// </summary>
        private DBReader CostRegional => DataReader.Cost(_Adapter.SpecificComponentType);

        private DBReader TechRegional => DataReader.Technical(_Adapter.SpecificComponentType);

        #endregion

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            // Engine calculation always goes through LoadDefaults, which sets an adapter if needed
            // before the full chain runs.
            LoadDefaults();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get
            {
                return _qPropTE;
            }
            set
            {
                // Replacing the set does not reinstall the CapacityPerTank validator; that is only
                // set up during construction.
                _qPropTE = value;
            }
        }

        #endregion

        #region IRecalculable Members

        /// <summary>
        /// The edited value is matched only by name; its dependents are then recalculated from the
        /// stored properties. Names not listed, such as MinimumStorageCapacity or TankVolume,
        /// return null.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            QValueList results = null;

            switch (ValueToRecalculate.Name)
            {
                // This branch reparses CapacityLng from the adapter, so it ends up holding the
                // adapter's flowrate, not the edited value.
                case PropertyName.CapacityLng:
                    results = CalculateDesignCapacity(_qPropTE.Items(PropertyName.CapacityLng));
                    break;
                case PropertyName.StorageTime:
                    // Likewise, storage time is reloaded from the database, replacing the edited
                    // value.
                    results = CalculateStorageTime(_qPropTE.Items(PropertyName.StorageTime));
                    break;
                case PropertyName.StorageCapacity:
                    results = CalculateTotalStorageCapacity(_qPropTE.Items(PropertyName.StorageCapacity));
                    break;
                case PropertyName.NumberOfTanks:
                    // The tank count is recomputed from the minimum capacity, so a typed count is
                    // replaced.
                    results = CalculateNumberOfTanks(_qPropTE.Items(PropertyName.NumberOfTanks));
                    break;
                case PropertyName.CapacityPerTank:
                    results = CalculateStorageCapacityPerTank(_qPropTE.Items(PropertyName.CapacityPerTank));
                    break;
                case PropertyName.TankHeight:
                case PropertyName.TankDiameter:
                    results = CalculateTankDimensions(_qPropTE.Items(PropertyName.TankHeight), _qPropTE.Items(PropertyName.TankDiameter), _qPropTE.Items(PropertyName.TankXSArea), _qPropTE.Items(PropertyName.TankVolume));
                    break;
                case PropertyName.StorageContainmentType:
                    // The type is forced back to Full, then storage time and everything after it
                    // are recalculated.
                    results = CalculateContainmentType(_qPropTE.Items(PropertyName.StorageContainmentType));
                    break;
            }
            return results;
        }

        #endregion
    }
}
