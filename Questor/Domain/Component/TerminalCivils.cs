/*
 * Computes civil-works footprint areas in square metres for a terminal and stores each one in the
 * shared property set _qPropTE, keyed by the PropertyName constants. The inputs are equipment
 * sizes, counts and areas read from the adapter. A full calculation first fills the component
 * areas: storage, metering, pumping, loading, power and utilities. It then sums them into the
 * total foundation area, which in turn drives the vehicular access, buildings and total plot areas
 * through scaling factors read from TechnicalOnshoreDatabase. Recalculate refreshes one named
 * component and then reruns the foundation total and its plot areas, so the
 * component-then-total-then-plot order always holds.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// This class provides calculation and storage functions for the Terminal civils properties.
    /// </summary>
    public class TerminalCivils : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        #region Fields

        /// <summary>
        /// Property definitions loaded once per type by the static constructor; every instance
        /// refreshes unit categories from this one shared list rather than loading its own.
        /// </summary>
        private static QProperties _PropertyListForType;
        /// <summary>
        /// Source of every dimension, count and area the calculations read. Only the internal
        /// constructor assigns it; the public constructor leaves it unset.
        /// </summary>
        private readonly ITerminalCivilsAdapter _Adapter;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Type&apos;s constructor.
        /// </summary>
        static TerminalCivils()
        {
            // Runs once before the type is first used, pairing the embedded XML resource with the
            // PropertyName constants class.
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.Civils.QProperties.xml", typeof(PropertyName));
        }

        /// <summary>
        /// Initializes the _qPropTE instance of QProperties for the Type
        /// </summary>
        private void InitPropertiesInstance()
        {
            // Refreshes from the shared static list, passing null as the second argument.
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Initializes a new instance of the <see
        ///  cref="RalnoTo.Questor.Domain.Component.TerminalCivils"
        ///  /> class.
        /// </summary>
        /// <param name="DisplayName">DisplayName for the type</param>
        public TerminalCivils(string DisplayName)
            : base(DisplayName)
        {
            // The adapter field stays unset on this path, yet every calculation method reads from
            // it.
            Init();
        }

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="RalnoTo.Questor.Domain.Component.TerminalCivils"
        /// /> class with an adapter.
        /// </summary>
        /// <param name="DisplayName">DisplayName for the type</param>         
        internal TerminalCivils(string DisplayName, ITerminalCivilsAdapter Adapter)
            : base(DisplayName, Adapter)
        {
            // The adapter is also handed to the base constructor; it is kept here under its
            // specific interface so that its terminal civils members can be read.
            _Adapter = Adapter;

            // Property setup happens after the adapter is stored, matching the public constructor
            // apart from the adapter.
            Init();
        }

        /// <summary>
        /// Initialization method.
        /// </summary>
        private void Init()
        {
            // Property initialisation is the only setup step; unlike the control and
            // communications class, no default values are written here.
            InitPropertiesInstance();
        }

        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// The civils calculation function.
        /// </summary>
        /// <returns></returns>
        private QValueList CalculateCivils()
        {
            // Storage areas are computed first; both methods write into the same properties they
            // are handed.
            CalculateAtmosphericStorageArea(_qPropTE[PropertyName.StorageAtmospheric]);
            CalculatePressurisedStorageArea(_qPropTE[PropertyName.StoragePressurised]);

            // Metering areas are not derived: each adapter value is parsed straight into its
            // property as square metres.
            _qPropTE.Items(PropertyName.MeteringGasoline).Parse(_Adapter.GasolineMeteringArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE.Items(PropertyName.MeteringLPG).Parse(_Adapter.LpgMeteringArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE.Items(PropertyName.MeteringNGL).Parse(_Adapter.NglMeteringArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE.Items(PropertyName.MeteringOil).Parse(_Adapter.OilMeteringArea_SqM, QUnitID.Area_Square_metre);

            // Pumping areas are likewise copied as square metres without calculation.
            _qPropTE.Items(PropertyName.PumpingGasoline).Parse(_Adapter.GasolinePumpsArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE.Items(PropertyName.PumpingLPG).Parse(_Adapter.LpgPumpsArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE.Items(PropertyName.PumpingNGL).Parse(_Adapter.NglPumpsArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE.Items(PropertyName.PumpingOil).Parse(_Adapter.OilPumpsArea_SqM, QUnitID.Area_Square_metre);

            // Each loading area is the arm count for that transport type times the per-arm area
            // the adapter gives for it.
            CalculateProductLoadingRoad();
            CalculateProductLoadingRail();
            CalculateProductLoadingMarine();

            // Power areas are taken directly from the adapter.
            CalculatePowerGeneration(_qPropTE[PropertyName.PowerGeneration]);
            CalculatePowerDistribution(_qPropTE[PropertyName.PowerDistribution]);
            CalculatePowerUpsSystem(_qPropTE[PropertyName.PowerUpsSystem]);

            CalculateUtilities(_qPropTE[PropertyName.Utilities]);

            // Must run last, because it sums every property filled above and then derives the plot
            // areas from that sum.
            CalculateTotalFoundationArea(_qPropTE[PropertyName.TotalFoundations]);

            // Calculate ignores the returned list, so nothing is collected here.
            return null;
        }

        /// <summary>
        /// Rebuilds the total foundation area from all component areas, then recomputes vehicular
        /// access, buildings and total plot area from it. The returned list holds the total
        /// followed by those three plot values.
        /// </summary>
        private QValueList CalculateTotalFoundationArea(QValue TotalFoundationArea)
        {
            // Resetting to zero first keeps the previous total from being added into the new one.
            TotalFoundationArea.Parse(0, QUnitID.Area_Square_metre);

            // Each step adds one stored component area with the QValue addition operator and
            // assigns the result back to the local parameter.
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.StorageAtmospheric];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.StoragePressurised];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.PumpingOil];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.PumpingNGL];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.PumpingLPG];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.PumpingGasoline];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.MeteringOil];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.MeteringNGL];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.MeteringLPG];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.MeteringGasoline];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.ProductLoadingRoad];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.ProductLoadingRail];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.ProductLoadingMarine];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.PowerGeneration];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.PowerDistribution];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.PowerUpsSystem];
            TotalFoundationArea = TotalFoundationArea + _qPropTE[PropertyName.Utilities];

            // The running total leads the returned list; the plot areas are appended after it.
            QValueList AppendValues = new QValueList(TotalFoundationArea);

            // The total is read back from the property set by name, not from the local variable,
            // before being passed on as plain square metres.
            double FoundationArea_m2 = _qPropTE[PropertyName.TotalFoundations].ToDouble(QUnitID.Area_Square_metre);

            // Vehicular access and buildings are computed before total plot area, because the
            // total plot calculation reads their freshly stored values.
            AppendValues.Append(CalculateVehicularAccess(FoundationArea_m2, _qPropTE[PropertyName.PlotArea_VehicularAccess]));
            AppendValues.Append(CalculateBuildings(FoundationArea_m2, _qPropTE[PropertyName.PlotArea_Buildings]));
            AppendValues.Append(CalculateTotalPlotArea(FoundationArea_m2, _qPropTE[PropertyName.StorageAtmospheric].ToDouble(QUnitID.Area_Square_metre),
                                                       _qPropTE[PropertyName.PlotArea_VehicularAccess].ToDouble(QUnitID.Area_Square_metre), _qPropTE[PropertyName.PlotArea_Buildings].ToDouble(QUnitID.Area_Square_metre),
                                                       _qPropTE[PropertyName.PlotArea_Total]));
            return AppendValues;
        }

        /// <summary>
        /// Plot area = atmospheric storage × atmospheric factor + (foundation − atmospheric
        /// storage) × other factor + vehicular access + buildings. For example, if the foundation
        /// is 1000, atmospheric storage 400, the factors 3 and 1.5, vehicular access 200 and
        /// buildings 100, the result is 1200 + 900 + 200 + 100 = 2400 m².
        /// </summary>
        private QValueList CalculateTotalPlotArea(double TotalFoundationArea_m2, double AtmosphericStorageArea_m2, double VehicularAccessArea_m2,
                                                  double BuildingsArea_m2, QValue TotalPlotArea)
        {
            // Everything in the foundation total except atmospheric storage is scaled by the
            // second factor.
            double NonAtmsphericArea_m2 = TotalFoundationArea_m2 - AtmosphericStorageArea_m2;

            // Both factors are read from the database as dimensionless numbers on every call.
            double TKScalingFactor = TechnicalOnshoreDatabase.GetItem(DataItem.InletSc_AtmosphericFactor_Item, QUnitID.Dimensionless_Dimensionless);
            double OtherScalingFactor = TechnicalOnshoreDatabase.GetItem(DataItem.InletSc_OtherFactor_Item, QUnitID.Dimensionless_Dimensionless);

            // Vehicular and building areas are added unscaled.
            TotalPlotArea.Parse((AtmosphericStorageArea_m2 * TKScalingFactor) + (NonAtmsphericArea_m2 * OtherScalingFactor) +
                                VehicularAccessArea_m2 + BuildingsArea_m2, QUnitID.Area_Square_metre);

            return new QValueList(TotalPlotArea);
        }

        /// <summary>
        /// Each atmospheric tank occupies a circle whose diameter is the tank diameter plus 2 m,
        /// multiplied by the tank count. Oil and gasoline tanks are summed; for example, three 20 m
        /// tanks give π × 22² / 4 × 3 ≈ 1140.4 m².
        /// </summary>
        private QValueList CalculateAtmosphericStorageArea(QValue StorageArea)
        {
            double StorageOilArea_m2 = (Math.PI * Math.Pow((_Adapter.StorageOil_TankDiameter_m + 2), 2) / 4) * _Adapter.StorageOil_NumTanks;
            double StorageGasolineArea_m2 = (Math.PI * Math.Pow((_Adapter.StorageGasoline_TankDiameter_m + 2), 2) / 4) * _Adapter.StorageGasoline_NumTanks;

            // The result is written to the StorageAtmospheric property by name, not to the
            // parameter; every caller passes that same property, and the parameter is what gets
            // returned.
            _qPropTE[PropertyName.StorageAtmospheric].Parse(StorageOilArea_m2 + StorageGasolineArea_m2, QUnitID.Area_Square_metre);

            return new QValueList(StorageArea);
        }

        /// <summary>
        /// Sums NGL and LPG vessel footprints. Each vessel type uses the bullet rectangle or the
        /// sphere square, multiplied by its vessel count.
        /// </summary>
        private QValueList CalculatePressurisedStorageArea(QValue StorageArea)
        {
            double NglArea_m2;
            // Any vessel type other than BulletVessel is sized as a sphere.
            if (_Adapter.StorageNGL_Type == Onshore.PressurisedStorageVesselType.BulletVessel)
                NglArea_m2 = BulletArea_m2(_Adapter.StorageNGL_Diameter_m, _Adapter.StorageNGL_Length_m);
            else
                NglArea_m2 = SphereArea_m2(_Adapter.StorageNGL_Diameter_m);

            // The per-vessel footprint is multiplied by the count; a count of zero removes NGL
            // from the total.
            double TotalNglArea_m2 = (NglArea_m2 * _Adapter.StorageNGL_NumVessels);

            double LpgArea_m2;
            if (_Adapter.StorageLPG_Type == Onshore.PressurisedStorageVesselType.BulletVessel)
                LpgArea_m2 = BulletArea_m2(_Adapter.StorageLPG_Diameter_m, _Adapter.StorageLPG_Length_m);
            else
                LpgArea_m2 = SphereArea_m2(_Adapter.StorageLPG_Diameter_m);

            double TotalLpgArea_m2 = (LpgArea_m2 * _Adapter.StorageLPG_NumVessels);

            // Unlike the atmospheric method, this one writes into the parameter itself.
            StorageArea.Parse(TotalNglArea_m2 + TotalLpgArea_m2, QUnitID.Area_Square_metre);

            return new QValueList(StorageArea);
        }

        /// <summary>
        /// Bullet footprint is a rectangle with 2 m added to both diameter and length; for example,
        /// a 4 m by 30 m vessel gives 6 × 32 = 192 m².
        /// </summary>
        private double BulletArea_m2(double Diameter_m, double Length_m)
        {
            return ((Diameter_m + 2) * (Length_m + 2));
        }

        /// <summary>
        /// Sphere footprint is a square with side equal to the diameter plus 2 m; a 10 m sphere
        /// gives 144 m².
        /// </summary>
        private double SphereArea_m2(double Diameter_m)
        {
            return Math.Pow(Diameter_m + 2, 2);
        }

        /// <summary>
        /// Road loading area = road arm count × per-arm road area from the adapter, stored in
        /// ProductLoadingRoad; the list returned holds that property.
        /// </summary>
        private QValueList CalculateProductLoadingRoad()
        {
            double RoadLoadingArmArea_m2 = _Adapter.LoadingArmAreaM2(Onshore.ProductTransportType.Road);
            double RoadLoadingArmArea = _Adapter.LoadingArmCount_Road * RoadLoadingArmArea_m2;

            _qPropTE[PropertyName.ProductLoadingRoad].Parse(RoadLoadingArmArea, QUnitID.Area_Square_metre);

            return new QValueList(_qPropTE[PropertyName.ProductLoadingRoad]);
        }

        /// <summary>
        /// Same count-times-area rule as road, using the rail arm count and rail per-arm area.
        /// </summary>
        private QValueList CalculateProductLoadingRail()
        {
            double RailLoadingArmArea_m2 = _Adapter.LoadingArmAreaM2(Onshore.ProductTransportType.Rail);
            double RailLoadingArmArea = _Adapter.LoadingArmCount_Rail * RailLoadingArmArea_m2;

            _qPropTE[PropertyName.ProductLoadingRail].Parse(RailLoadingArmArea, QUnitID.Area_Square_metre);

            return new QValueList(_qPropTE[PropertyName.ProductLoadingRail]);
        }

        /// <summary>
        /// Same count-times-area rule as road, using the marine arm count and marine per-arm area.
        /// </summary>
        private QValueList CalculateProductLoadingMarine()
        {
            double MarineLoadingArmArea_m2 = _Adapter.LoadingArmAreaM2(Onshore.ProductTransportType.Marine);
            double MarineLoadingArmArea = _Adapter.LoadingArmCount_Marine * MarineLoadingArmArea_m2;

            _qPropTE[PropertyName.ProductLoadingMarine].Parse(MarineLoadingArmArea, QUnitID.Area_Square_metre);

            return new QValueList(_qPropTE[PropertyName.ProductLoadingMarine]);
        }

        /// <summary>
        /// The area is copied from the adapter into the given property; the power distribution and
        /// UPS methods below follow the same pattern.
        /// </summary>
        private QValueList CalculatePowerGeneration(QValue PowerGenerationArea)
        {
            PowerGenerationArea.Parse(_Adapter.PowerGenerationAreaM2, QUnitID.Area_Square_metre);

            return new QValueList(PowerGenerationArea);
        }

        private QValueList CalculatePowerDistribution(QValue DistributionArea)
        {
            DistributionArea.Parse(_Adapter.PowerDistributionAreaM2, QUnitID.Area_Square_metre);

            return new QValueList(DistributionArea);
        }

        private QValueList CalculatePowerUpsSystem(QValue powerUpsSystem)
        {
            powerUpsSystem.Parse(_Adapter.PowerUpsSystemAreaM2, QUnitID.Area_Square_metre);

            return new QValueList(powerUpsSystem);
        }

        /// <summary>
        /// Utilities area is a weighted sum: each adapter utility weight is multiplied by a fixed
        /// factor, and the firefighting area is added unscaled. With every weight equal to 1, the
        /// factors add to 1+2+5+5+3+2+5+3+3+5 = 34, so the area is 34 plus the firefighting area.
        /// </summary>
        private QValueList CalculateUtilities(QValue UtilitiesArea)
        {
            double UtilityArea = 0d;
            double UtilitySystem;

            // UtilitySystem only carries the factor for the next line; it is reassigned before
            // each term.
            UtilitySystem = 1;
            UtilityArea = UtilityArea + UtilitySystem * _Adapter.UtilityWeight_FuelGas;

            UtilitySystem = 2;
            UtilityArea = UtilityArea + UtilitySystem * _Adapter.UtilityWeight_Flare;

            UtilitySystem = 5;
            UtilityArea = UtilityArea + UtilitySystem * _Adapter.UtilityWeight_ClosedDrains;

            UtilitySystem = 5;
            UtilityArea = UtilityArea + UtilitySystem * _Adapter.UtilityWeight_OpenDrains;

            UtilitySystem = 3;
            UtilityArea = UtilityArea + UtilitySystem * _Adapter.UtilityWeight_PlantAir;

            UtilitySystem = 2;
            UtilityArea = UtilityArea + UtilitySystem * _Adapter.UtilityWeight_InertGas;

            UtilitySystem = 5;
            UtilityArea = UtilityArea + UtilitySystem * _Adapter.UtilityWeight_PlantWater;

            UtilitySystem = 3;
            UtilityArea = UtilityArea + UtilitySystem * _Adapter.UtilityWeight_PlantSteam;

            UtilitySystem = 3;
            UtilityArea = UtilityArea + UtilitySystem * _Adapter.UtilityWeight_Chemicals;

            UtilitySystem = 5;
            UtilityArea = UtilityArea + UtilitySystem * _Adapter.UtilityWeight_DieselFuel;

            // Firefighting is already an area in square metres, so no factor is applied.
            UtilityArea = UtilityArea + _Adapter.UtilityFirefightingArea_m2;

            UtilitiesArea.Parse(UtilityArea, QUnitID.Area_Square_metre);

            return new QValueList(UtilitiesArea);
        }

        /// <summary>
        /// Vehicular access area = foundation area × a dimensionless factor from the database; for
        /// example, 1000 m² with a factor of 0.2 gives 200 m².
        /// </summary>
        private QValueList CalculateVehicularAccess(double FoundationArea_m2, QValue VehicularAccessArea)
        {
            double ScalingFactor = TechnicalOnshoreDatabase.GetItem(DataItem.InletSc_VehicularArea_Item, QUnitID.Dimensionless_Dimensionless);
            VehicularAccessArea.Parse(FoundationArea_m2 * ScalingFactor, QUnitID.Area_Square_metre);

            return new QValueList(VehicularAccessArea);
        }

        /// <summary>
        /// Buildings area uses the same rule as vehicular access, with its own database factor.
        /// </summary>
        private QValueList CalculateBuildings(double FoundationArea_m2, QValue BuildingsArea)
        {
            double ScalingFactor = TechnicalOnshoreDatabase.GetItem(DataItem.InletSc_BuildingsArea_Item, QUnitID.Dimensionless_Dimensionless);
            BuildingsArea.Parse(FoundationArea_m2 * ScalingFactor, QUnitID.Area_Square_metre);

            return new QValueList(BuildingsArea);
        }

        #endregion Private Methods

        #region IQTechnicalEngine Members

        /// <summary>
        /// Calculates the properties based on the data provided
        /// </summary>        
        void IQTechnicalEngine.Calculate()
        {
            // The list returned by the calculation is discarded.
            CalculateCivils();
        }

        /// <summary>
        /// Gets or sets the _qPropTE instance of the properties that were calculated
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            // The setter replaces the whole property set; later calculations read and write the
            // new set.
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion IQTechnicalEngine Members

        #region IRecalculable Members

        /// <summary>
        /// Refreshes the property named by the argument, then always reruns the foundation total
        /// and plot areas. The returned list holds the refreshed value(s) followed by the total and
        /// the three plot areas. The argument is used only for its Name; the matching property in
        /// _qPropTE is the one updated.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            QValueList RecalculatedValues = null;

            // The case labels are the PropertyName constants, so the name must match one of them
            // exactly.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.StorageAtmospheric:

                    RecalculatedValues = CalculateAtmosphericStorageArea(_qPropTE[PropertyName.StorageAtmospheric]);

                    break;

                case PropertyName.StoragePressurised:

                    RecalculatedValues = CalculatePressurisedStorageArea(_qPropTE[PropertyName.StoragePressurised]);

                    break;

                // Pumping and metering cases reread the adapter value, as the full calculation
                // does, and return a list holding just that property.
                case PropertyName.PumpingOil:

                    _qPropTE.Items(PropertyName.PumpingOil).Parse(_Adapter.OilPumpsArea_SqM, QUnitID.Area_Square_metre);

                    RecalculatedValues = new QValueList(_qPropTE.Items(PropertyName.PumpingOil));

                    break;

                case PropertyName.PumpingNGL:

                    _qPropTE.Items(PropertyName.PumpingNGL).Parse(_Adapter.NglPumpsArea_SqM, QUnitID.Area_Square_metre);

                    RecalculatedValues = new QValueList(_qPropTE.Items(PropertyName.PumpingNGL));

                    break;

                case PropertyName.PumpingLPG:

                    _qPropTE.Items(PropertyName.PumpingLPG).Parse(_Adapter.LpgPumpsArea_SqM, QUnitID.Area_Square_metre);

                    RecalculatedValues = new QValueList(_qPropTE.Items(PropertyName.PumpingLPG));

                    break;

                case PropertyName.PumpingGasoline:

                    _qPropTE.Items(PropertyName.PumpingGasoline).Parse(_Adapter.GasolinePumpsArea_SqM, QUnitID.Area_Square_metre);

                    RecalculatedValues = new QValueList(_qPropTE.Items(PropertyName.PumpingGasoline));

                    break;

                case PropertyName.MeteringOil:

                    _qPropTE.Items(PropertyName.MeteringOil).Parse(_Adapter.OilMeteringArea_SqM, QUnitID.Area_Square_metre);

                    RecalculatedValues = new QValueList(_qPropTE.Items(PropertyName.MeteringOil));

                    break;

                case PropertyName.MeteringNGL:

                    _qPropTE.Items(PropertyName.MeteringNGL).Parse(_Adapter.NglMeteringArea_SqM, QUnitID.Area_Square_metre);

                    RecalculatedValues = new QValueList(_qPropTE.Items(PropertyName.MeteringNGL));

                    break;

                case PropertyName.MeteringLPG:

                    _qPropTE.Items(PropertyName.MeteringLPG).Parse(_Adapter.LpgMeteringArea_SqM, QUnitID.Area_Square_metre);

                    RecalculatedValues = new QValueList(_qPropTE.Items(PropertyName.MeteringLPG));

                    break;

                case PropertyName.MeteringGasoline:

                    _qPropTE.Items(PropertyName.MeteringGasoline).Parse(_Adapter.GasolineMeteringArea_SqM, QUnitID.Area_Square_metre);

                    RecalculatedValues = new QValueList(_qPropTE.Items(PropertyName.MeteringGasoline));

                    break;

                case PropertyName.ProductLoadingRoad:

                    RecalculatedValues = CalculateProductLoadingRoad();

                    break;

                case PropertyName.ProductLoadingRail:

                    RecalculatedValues = CalculateProductLoadingRail();

                    break;

                case PropertyName.ProductLoadingMarine:

                    RecalculatedValues = CalculateProductLoadingMarine();

                    break;

                case PropertyName.PowerGeneration:

                    RecalculatedValues = CalculatePowerGeneration(_qPropTE[PropertyName.PowerGeneration]);

                    break;

                case PropertyName.PowerDistribution:

                    RecalculatedValues = CalculatePowerDistribution(_qPropTE[PropertyName.PowerDistribution]);

                    break;

                case PropertyName.PowerUpsSystem:

                    RecalculatedValues = CalculatePowerUpsSystem(_qPropTE[PropertyName.PowerUpsSystem]);

                    break;

                case PropertyName.Utilities:

                    RecalculatedValues = CalculateUtilities(_qPropTE[PropertyName.Utilities]);

                    break;

                // Nothing is refreshed here, because the foundation step after the switch
                // recomputes the total anyway.
                case PropertyName.TotalFoundations:

                    RecalculatedValues = new QValueList();

                    break;

                // Uses the total foundation area as currently stored; the foundation step after
                // the switch then recomputes both the total and this area again.
                case PropertyName.PlotArea_VehicularAccess:

                    double FoundationArea_m2_1 = _qPropTE[PropertyName.TotalFoundations].ToDouble(QUnitID.Area_Square_metre);

                    RecalculatedValues = CalculateVehicularAccess(FoundationArea_m2_1, _qPropTE[PropertyName.PlotArea_VehicularAccess]);

                    break;

                case PropertyName.PlotArea_Buildings:

                    double FoundationArea_m2_2 = _qPropTE[PropertyName.TotalFoundations].ToDouble(QUnitID.Area_Square_metre);

                    RecalculatedValues = CalculateBuildings(FoundationArea_m2_2, _qPropTE[PropertyName.PlotArea_Buildings]);

                    break;

                // The total plot area reads the stored vehicular access and buildings values as
                // they are, before the foundation step after the switch refreshes them.
                case PropertyName.PlotArea_Total:

                    double FoundationArea_m2_3 = _qPropTE[PropertyName.TotalFoundations].ToDouble(QUnitID.Area_Square_metre);

                    RecalculatedValues = CalculateTotalPlotArea(FoundationArea_m2_3, _qPropTE[PropertyName.StorageAtmospheric].ToDouble(QUnitID.Area_Square_metre),
                                                                _qPropTE[PropertyName.PlotArea_VehicularAccess].ToDouble(QUnitID.Area_Square_metre), _qPropTE[PropertyName.PlotArea_Buildings].ToDouble(QUnitID.Area_Square_metre),
                                                                _qPropTE[PropertyName.PlotArea_Total]);

                    break;
            }

            // After any case, the foundation total and all three plot areas are recomputed, so
            // dependent values follow the change; their list is appended to the case result.
            RecalculatedValues.Append(CalculateTotalFoundationArea(_qPropTE[PropertyName.TotalFoundations]));

            return RecalculatedValues;
        }

        #endregion IRecalculable Members

        #region PropertyName

        /// <summary>
        /// The set of all property names provided by the class
        /// </summary>
        public static class PropertyName
        {
            #region Civils

            /// <summary>
            /// These constants are the keys into _qPropTE and the names that Recalculate switches
            /// on.
            /// </summary>
            public const string StorageAtmospheric = "StorageAtmospheric";
            public const string StoragePressurised = "StoragePressurised";
            public const string PumpingOil = "PumpingOil";
            public const string PumpingNGL = "PumpingNGL";
            public const string PumpingLPG = "PumpingLPG";
            public const string PumpingGasoline = "PumpingGasoline";
            public const string MeteringOil = "MeteringOil";
            public const string MeteringNGL = "MeteringNGL";
            public const string MeteringLPG = "MeteringLPG";
            public const string MeteringGasoline = "MeteringGasoline";
            public const string ProductLoadingRoad = "ProductLoadingRoad";
            public const string ProductLoadingRail = "ProductLoadingRail";
            public const string ProductLoadingMarine = "ProductLoadingMarine";
            public const string PowerGeneration = "PowerGeneration";
            public const string PowerDistribution = "PowerDistribution";
            public const string PowerUpsSystem = "PowerUpsSystem";
            public const string Utilities = "Utilities";
            public const string TotalFoundations = "TotalFoundations";
            public const string PlotArea_VehicularAccess = "PlotArea_VehicularAccess";
            public const string PlotArea_Buildings = "PlotArea_Buildings";
            public const string PlotArea_Total = "PlotArea_Total";

            #endregion Civils
        }

        #endregion PropertyName
    }
}
