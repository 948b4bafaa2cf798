/*
 * Sizes an oil export pumping package: pumps, drivers, metering and dry oil tanks. It works from
 * production data supplied through an adapter and, when one is linked, from an export pipeline,
 * and it owns a sub-project holding one pigging component. During Calculate, production cases pick
 * the export pipeline, read the gas engine default, then run the metering cascade, the export rate
 * cascade and the dry oil tank chain; the pigging sub-project is then calculated in every case.
 * Every step reads and writes named QValues in the shared _qPropTE set, so each CalculateX method
 * must run after the values it reads have been stored. Each CalculateX returns the values it
 * changed plus those of the methods it chains to, which lets Recalculate refresh everything
 * downstream of one edited value. The stored results feed the equipment list, driver unit cost
 * rates, power requirements and the gas turbine count.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Acts as a technical engine over _qPropTE, a target for single-value recalculation, the
    /// container of the pigging sub-project, a source of equipment list entries and a gas turbine
    /// counter.
    /// </summary>
    public class OilExport : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IContainerComponent, IEquipmentSystem, IGasTurbineCount
    {
        /// <summary>
        /// Property definitions shared by every OilExport, loaded once by the static constructor;
        /// each instance initialises its turbine property and unit categories against this list.
        /// </summary>
        private static QProperties _PropertyListForType;

        /// <summary>
        /// Supplies project data: production flag, capacities, export method, substructure code,
        /// ambient temperature and outbound links. Only Calculate checks it for null; the sizing
        /// methods and Recalculate read it directly, so they expect an instance built with the
        /// internal constructor.
        /// </summary>
        private IOilExportAdapter _adapter;
        /// <summary>
        /// Refreshed from the technical database on each production Calculate, before the driver
        /// type cascade reads it; until then it holds false.
        /// </summary>
        private bool _IsGasEngineDriverByDefault;

        /// <summary>
        /// Display texts keyed by driver type in UIDriverTypes; the equipment list also uses them
        /// as the pump remark.
        /// </summary>
        private const string DriverType_GasEngine = "Gas engine";
        private const string DriverType_Electric = "Electric driver";
        private const string DriverType_GasTurbine = "Gas turbine";

        /// <summary>
        /// Bounds on the total dry oil tank capacity in m3: the minimum is always one of the
        /// candidates and the maximum caps the result, so a selected tank's capacity stays within
        /// this range.
        /// </summary>
        private const double OilTankDesignCapacityMinM3 = 7.949365;
        private const double OilTankDesignCapacityMaxM3 = 1589.873;
        /// <summary>
        /// Floor on the tank count whenever the storage capacity is positive.
        /// </summary>
        private const int NumberOfOilTanksMin = 2;
        /// <summary>
        /// Multiplier applied to the inlet capacity to get the export rate under batch export.
        /// </summary>
        private const double BatchExportRateFactor = 10;

        /// <summary>
        /// Runs once, before the first instance is created, loading the type-wide property
        /// definitions from the embedded XML resource, with the PropertyName type passed to the
        /// loader.
        /// </summary>
        static OilExport()
        {
            _PropertyListForType = QFieldDevComponent
                .GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.OilExport.QProperties.xml",
                                           typeof(PropertyName));
        }

        /// <summary>
        /// Attaches the validators that CheckPowerPerPump later triggers. The total pump power
        /// check is tied to the Sparing QValue, and the derated power check to Sparing and
        /// DriverRating. The constructors call this before the sub-project is created.
        /// </summary>
        private void InitPropertiesInstance()
        {
            Turbine.InitTurbineProperty(_PropertyListForType[PropertyName.DriverTurbineType]);
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);

            ((QValue)_qPropTE[PropertyName.TotalPumpPower]).Validator 
                = new TotalPumpPowerQValueValidator(_qPropTE[PropertyName.Sparing]);

            ((QValue)_qPropTE[PropertyName.DeratedPower]).Validator 
                = new DeratedPowerQValueValidator(_qPropTE[PropertyName.Sparing],
                                                  _qPropTE[PropertyName.DriverRating]);
           
        }

        /// <summary>
        /// Set only by SetExportPipeline. Null means no export pipeline, which changes the inlet
        /// capacity, the pump differential pressure, the tank capacity candidates and pigging
        /// availability.
        /// </summary>
        public QFieldDevComponent ExportPipeline { get; private set; }

        /// <summary>
        /// Offshore turbine data used to select a model for a power requirement and to look up that
        /// model's rating, weight and cost.
        /// </summary>
        private TurbineMechanicalDriveData Turbine { get; }
            = new TurbineMechanicalDriveData(DevelopmentLocation.Offshore);

        /// <summary>
        /// Leaves _adapter null, so Calculate then skips all oil export sizing and only
        /// recalculates the pigging sub-project.
        /// </summary>
        public OilExport(string displayName)
            : base(displayName)
        {
            InitPropertiesInstance();
            ((IContainerComponent)this).CreateConfiguration();
        }

        /// <summary>
        /// The adapter is stored before the properties and sub-project are set up, so the pigging
        /// adapter created in CreateConfiguration sees an oil export that already has its adapter.
        /// </summary>
        internal OilExport(string name, IOilExportAdapter oilExportAdapter)
            : base(name)
        {
            _adapter = oilExportAdapter;
            InitPropertiesInstance();
            ((IContainerComponent)this).CreateConfiguration();
        }

        /// <summary>
        /// Exposes the live property set; the calculations read and write through _qPropTE, so a
        /// value assigned here is the one later calculations use.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        /// <summary>
        /// Full sizing runs only for production cases with an adapter; the pigging sub-project is
        /// calculated in every case.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            if (_adapter != null && _adapter.IsProduction)
            {
                // Must come first, since every pipeline-dependent step that follows checks
                // ExportPipeline.
                SetExportPipeline();
                _IsGasEngineDriverByDefault
                    = TechnicalDatabase.GetItemAsBool(DataItem.GasEngineDriverAsDefault);

                // Vessel export needs no pipeline, so the missing-pipeline error is raised only
                // for other methods; calculation continues regardless.
                if (!HasExportPipeline() && _adapter.OilExportMethod != (int)SelectedOilExportMethod.OffshoreLoading)
                {
                    var messageEventArgs = new QMessageEventArgs(QMessageType.Error,
                        "Oil export is selected but there is no oil export pipeline.");
                    RaiseMessage(messageEventArgs);
                }

                // Metering runs first because it cascades into differential pressure, pump power,
                // driver choice and weights; export rate then recomputes with metering already
                // set.
                CalculateIsMeteringSelected();
                CalculateExportRate();
                // The tank chain reads only the adapter, ExportPipeline and its own tank values,
                // so it does not depend on the pump cascade before it.
                CalculateDryOilTank();
            }

            // The sub-project is rebuilt when missing so pigging is always calculated with the
            // parent.
            if (SubProject == null)
            {
                ((IContainerComponent)this).CreateConfiguration();
            }

            // Runs after the oil export values are set, so the pigging component sees the pipeline
            // chosen in this pass.
            SubProject.CalculateAll();
        }

        /// <summary>
        /// Builds a new dictionary on each call. Keys are boxed DriverType values, so a lookup must
        /// use a DriverType key, as GenerateSystem does; a boxed int would not match.
        /// </summary>
        public ListDictionary UIDriverTypes()
        {
            return new ListDictionary
                       {
                           { DriverType.GasEngine, DriverType_GasEngine },
                           { DriverType.Electric, DriverType_Electric },
                           { DriverType.GasTurbine, DriverType_GasTurbine }
                       };
        }

        /// <summary>
        /// Reading the length recalculates the pipeline first, through GetConnectedPipelineQValue;
        /// without a pipeline the result is 0.
        /// </summary>
        public double OilExportPipelineLength_Kilometres()
        {
            if (HasExportPipeline())
            {
                return GetConnectedPipelineQValue("Length")
                    .ToDouble(QUnitID.Length_Kilometres);
            }

            return 0;
        }

        /// <summary>
        /// Driver cost per unit of driver weight, where resultUnit is a mass unit. For electric
        /// drivers it is the database unit rate fetched in that unit; for gas engines and turbines
        /// it is a total driver cost divided by PumpDriverWeight converted to resultUnit.
        /// </summary>
        public double GetDriverUnitRate(QUnitID resultUnit)
        {
            double driverCost;
            // Any stored value outside the three enum members reaches the default case and throws.
            var driverType = (DriverType)_qPropTE[PropertyName.DriverType].ToInt();
            switch (driverType)
            {
                case DriverType.Electric:
                    driverCost = CostDatabase.GetItem(DataItem.OilExport_ElectricDriven_UR, resultUnit);
                    break;
                case DriverType.GasEngine:
                    {
                        double mechDriverPower = _qPropTE[PropertyName.TotalPumpPower].ToDouble(QUnitID.Mechanical_power_Kilowatts);
                        double sparing = _qPropTE[PropertyName.Sparing].ToDouble();
                        double driverPower;
                        if (sparing == 0)
                        {
                            driverPower = 0;
                        }
                        else
                        {
                            // Per-machine power is the total times the sparing percent; zero
                            // sparing yields zero power so the table lookup gets no input.
                            driverPower = mechDriverPower * sparing / 100;
                        }
                        // Looked up by per-machine power in kW, returning the table's cost-per-kW
                        // column. Example: 3 000 kW total at 50 % sparing looks up 1 500 kW.
                        double driverFromTable = CostDatabase.GetItemFromTable(DataItem.OilExport_GasEngine_UR, driverPower,
                                                                               tblTXGasEngines.Power, QUnitID.Mechanical_power_Kilowatts,
                                                                               tblTXGasEngines.CostImp_US_per_kW, QUnitID.Dimensionless_Dimensionless);
                        double driverWeight = _qPropTE[PropertyName.PumpDriverWeight].ToDouble(resultUnit);
                        if (driverWeight > 0)
                        {
                            int sparing2 = _qPropTE[PropertyName.Training].ToInt();
                            // Unit rate per weight: table cost per kW times per-machine power times
                            // the number of trained units
                            // divided by the total driver weight in the requested unit. A zero or
                            // negative weight yields a zero rate instead of dividing by zero.
                            driverCost = driverFromTable * driverPower * sparing2 / driverWeight;
                        }
                        else
                        {
                            driverCost = 0;
                        }
                    }
                    break;
                case DriverType.GasTurbine:
                    {
                        int turbineModel = _qPropTE[PropertyName.DriverTurbineType].ToInt();
                        // Turbine cost depends only on the selected model, not on the power
                        // required.
                        double turbineCost = Turbine.GetTurbineCost(turbineModel);

                        // PumpDriverWeight is converted to the requested mass unit, so the rate is
                        // per unit of that mass.
                        double driverWeight = _qPropTE[PropertyName.PumpDriverWeight].ToDouble(resultUnit);
                        if (driverWeight > 0)
                        {
                            int sparing = _qPropTE[PropertyName.Training].ToInt();
                            // Model cost times the number of trained units, over total driver
                            // weight. Example: a model costing 6, Training 3 and a driver weight
                            // of 9 give a rate of 2.
                            driverCost = turbineCost * sparing / driverWeight;
                        }
                        else
                        {
                            driverCost = 0;
                        }
                    }
                    break;
                default:
                    // nameof(DriverType) names the nested enum here, not the local variable.
                    throw new ArgumentOutOfRangeException(nameof(DriverType), driverType, "Unhandled driver type in calculation of oil export driver cost.");
            }

            return driverCost;
        }

        /// <summary>
        /// Reflects the pipeline chosen by the last SetExportPipeline, so it is false before the
        /// first production Calculate.
        /// </summary>
        internal bool IsPiggingAvailable
        {
            get
            {
                return ExportPipeline != null;
            }
        }

        /// <summary>
        /// Unlike GetConnectedPipelineQValue, this reads the pipeline inlet pressure without
        /// recalculating the pipeline, so it returns what the pipeline last computed.
        /// </summary>
        internal double DischargePressureBara
        {
            get
            {
                // Needs a linked export pipeline; with none this throws.
                return ((IQTechnicalEngine)ExportPipeline).Properties["PressureIn"].ToDouble(QUnitID.Pressure_Bars_absolute);
            }
        }

        /// <summary>
        /// Nominal steel diameter of the linked pipeline's Diameter value, or 0 when no pipeline is
        /// linked.
        /// </summary>
        internal double ExportLineDiameterInch
        {
            get
            {
                double exportLineDiameterInch;
                if (IsPiggingAvailable)
                {
                    exportLineDiameterInch = DiameterHandler
                            .GetNominalSteelDiameterInches(
                                ((IQTechnicalEngine)ExportPipeline).Properties["Diameter"]);
                }
                else
                {
                    exportLineDiameterInch = 0;
                }
                return exportLineDiameterInch;
            }
        }
        
        private void SetExportPipeline()
        {
            // Reset first so a removed link no longer counts; the first outbound pipeline with
            // FlowType 0 is taken as the export line.
            ExportPipeline = null;
            foreach (QFieldDevComponent currentLinkedComponent in _adapter.OutboundLinks)
            {
                // The component type is checked first, so the IQTechnicalEngine cast and the
                // FlowType read only happen on pipelines.
                if (currentLinkedComponent.ComponentType == ComponentType.PIPELINE
                    && ((IQTechnicalEngine)currentLinkedComponent).Properties.Items("FlowType").ToInt() == 0)
                {
                    ExportPipeline = currentLinkedComponent;
                    // Stops at the first match, so when several links qualify the order of
                    // OutboundLinks decides which one is used.
                    return;
                }
            }
        }

        private bool HasStorage()
        {
            // Substructure codes treated as having built-in storage.
            return _adapter.SubstructureType == 110001
                 || _adapter.SubstructureType == 110007
                 || _adapter.SubstructureType == 110002;
        }

        /// <summary>
        /// Only triggers the validators; their outcome is not inspected here, and the weight
        /// calculation continues either way.
        /// </summary>
        private void CheckPowerPerPump()
        {
            _qPropTE[PropertyName.DeratedPower].Validate();
            _qPropTE[PropertyName.TotalPumpPower].Validate();
        }

        private QValueList CalculateDryOilTank()
        {
            // Order matters: each step reads the value stored by the one before (selection,
            // capacity, count, capacity per tank, then weight).
            var qValues = new QValueList(
                                  CalculateDryOilTankSelection(),
                                  CalculateDryOilTankStorageCapacity(),
                                  CalculateDryOilTankNumberOfTanks(),
                                  CalculateDryOilTankDesignCapacityPerTank(),
                                  CalculateDryOilTankWeight());
            return qValues;
        }

        private QValue CalculateDryOilTankSelection()
        {
            QValue qValue = _qPropTE[PropertyName.DryOilTankSelected];
            // Recomputed from the substructure on every pass, so Recalculate on any tank property
            // starts again from the selection.
            qValue.Parse(IsDryOilTankRequired());
            return qValue;
        }

        private bool IsDryOilTankRequired()
        {
            // Tanks are needed only when the substructure has no storage of its own.
            return !HasStorage();
        }

        private QValue CalculateDryOilTankStorageCapacity()
        {
            bool isDryOilTankSelected = _qPropTE[PropertyName.DryOilTankSelected].ToBoolean();

            QValue qValue = _qPropTE[PropertyName.DryOilTankStorageCapacity];
            if (isDryOilTankSelected)
            {
                // The adapter gives production in bbl/day; converting it to m3/day lets the
                // storage factor yield a volume in m3.
                double productionCapacity = _adapter.ProductionCapacity_bbl_day;
                double productionCapacity_m3 = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Barrels_per_day,
                    QUnitID.Liquid_volume_flow_Cubic_metres_per_day, productionCapacity);

                // 0.02 for offshore loading and 0.01 otherwise. Example: 1 590 m3/day with
                // offshore loading gives 31.8 m3 of minimum storage.
                double dryOilStorageFactor = GetDryOilStorageFactor();
                double minStorageCapacity = productionCapacity_m3 * dryOilStorageFactor;

                const double upliftFactor = 1.1;
                // Zero for non-oil projects, which removes the line rate term; with no pipeline
                // the capacity then equals OilTankDesignCapacityMinM3.
                double ratioSubseaPipelineCapacitiesToThroughput = GetRatioSubseaPipelineCapacitiesToThroughput();
                double oilExportMaxLineRate = _adapter.MaxSubseaProductionOilFlow_m3_per_day 
                                              * ratioSubseaPipelineCapacitiesToThroughput;

                // Without an export pipeline the minimum-storage term is left out, so capacity is
                // the larger of the uplifted line rate and the minimum tank size.
                var capacity = new[]
                                   {
                            oilExportMaxLineRate * upliftFactor,
                            OilTankDesignCapacityMinM3
                        };
                if (ExportPipeline != null)
                {
                    capacity = new[]
                                   {
                            minStorageCapacity * upliftFactor,
                            oilExportMaxLineRate * upliftFactor,
                            OilTankDesignCapacityMinM3
                        };
                }
                // Total capacity is the largest of the candidates, capped at the single-tank
                // maximum. Example: 10 000 bbl/day is about 1 590 m3/day, times 0.01 gives 15.9,
                // times 1.1 gives 17.5 m3.
                double oilExportDryOilTankCapacity
                    = Math.Min(capacity.Max(), OilTankDesignCapacityMaxM3);

                qValue.Parse(oilExportDryOilTankCapacity, QUnitID.Liquid_volume_Cubic_metre);
            }
            else
            {
                // An unselected tank has null capacity, and the later steps reset their values
                // too.
                qValue.ResetToNull();
            }

            return qValue;
        }

        /// <summary>
        /// Offshore loading doubles the fraction of a day's production held as minimum storage.
        /// </summary>
        private double GetDryOilStorageFactor()
        {
            double minStorageFactor =
                _adapter.OilExportMethod == (int)SelectedOilExportMethod.OffshoreLoading ? 0.02 : 0.01;
            return minStorageFactor;
        }

        /// <summary>
        /// 0.05 for oil projects, else 0. Example: a maximum subsea flow of 2 000 m3/day gives a
        /// line rate of 100 m3, uplifted to 110 m3 as a capacity candidate.
        /// </summary>
        private double GetRatioSubseaPipelineCapacitiesToThroughput()
        {
            double liquidExportFraction =
                _adapter.IsOilProject ? 0.05 : 0;
            return liquidExportFraction;
        }

        private QValue CalculateDryOilTankNumberOfTanks()
        {
            bool isDryOilTankSelected = _qPropTE[PropertyName.DryOilTankSelected].ToBoolean();

            QValue qValue = _qPropTE[PropertyName.DryOilTankNumberOfTanks];
            if (isDryOilTankSelected)
            {
                // Reads the capacity stored by the previous step, which is why the tank chain must
                // keep its order.
                double dryOilTankStorageCapacity = _qPropTE[PropertyName.DryOilTankStorageCapacity]
                    .ToDouble(QUnitID.Liquid_volume_Cubic_metre);

                double numberOfTanks = 0;
                if (dryOilTankStorageCapacity > 0)
                {
                    // At least two tanks; more only when capacity exceeds the per-tank maximum.
                    // Since capacity is capped at that maximum above, this resolves to 2 whenever
                    // capacity is positive.
                    numberOfTanks = Math.Max(
                        Maths.RoundUp(dryOilTankStorageCapacity / OilTankDesignCapacityMaxM3),
                        NumberOfOilTanksMin);
                }

                // Zero capacity gives zero tanks, which in turn gives zero capacity per tank and
                // zero weight.
                qValue.Parse((int)numberOfTanks);
            }
            else
            {
                qValue.ResetToNull();
            }

            return qValue;
        }

        /// <summary>
        /// Splits the stored capacity evenly across the stored tank count. Example: 110 m3 over 2
        /// tanks gives 55 m3 per tank; zero tanks give 0 instead of a division.
        /// </summary>
        private QValue CalculateDryOilTankDesignCapacityPerTank()
        {
            bool isDryOilTankSelected = _qPropTE[PropertyName.DryOilTankSelected].ToBoolean();

            QValue qValue = _qPropTE[PropertyName.DryOilTankDesignCapacityPerTank];
            if (isDryOilTankSelected)
            {
                double storageCapacity = _qPropTE[PropertyName.DryOilTankStorageCapacity]
                    .ToDouble(QUnitID.Liquid_volume_Cubic_metre);

                double numberOfTanks = _qPropTE[PropertyName.DryOilTankNumberOfTanks].ToDouble();
                double capacityPerTank = 0;
                if (numberOfTanks > 0)
                {
                    capacityPerTank = storageCapacity / numberOfTanks;
                }

                qValue.Parse(capacityPerTank, QUnitID.Liquid_volume_Cubic_metre);
            }
            else
            {
                qValue.ResetToNull();
            }

            return qValue;
        }

        /// <summary>
        /// Weight is null when no tank is selected; otherwise it is the steel weight of all tanks
        /// in tonnes.
        /// </summary>
        private QValue CalculateDryOilTankWeight()
        {
            bool isDryOilTankSelected = _qPropTE[PropertyName.DryOilTankSelected].ToBoolean();

            QValue qValue = _qPropTE[PropertyName.DryOilTankWeight];
            if (isDryOilTankSelected)
            {
                double dryOilTankWeightTe = CalculateDryOilTankWeightTe();
                qValue.Parse(dryOilTankWeightTe, QUnitID.Mass_Tonnes);
            }
            else
            {
                qValue.ResetToNull();
            }

            return qValue;
        }

        private double CalculateDryOilTankWeightTe()
        {
            // Writes height, width and length into the property set, which are then read straight
            // back below, so this call must come first.
            CalculateDryOilTankDimensions();
            double dryOilTankLengthMetres = _qPropTE[PropertyName.DryOilTankLength]
                .ToDouble(QUnitID.Length_Metres);
            double dryOilTankWidthMetres = _qPropTE[PropertyName.DryOilTankWidth]
                .ToDouble(QUnitID.Length_Metres);
            double dryOilTankHeightMetres = _qPropTE[PropertyName.DryOilTankHeight]
                .ToDouble(QUnitID.Length_Metres);

            // Fixed wall thickness in metres for every tank.
            const double steelThicknessMetres = 0.029209999999999996;
            // Despite the name, this is steel volume: thickness times half the box surface area
            // (the three distinct faces), in m3 per tank.
            double surfaceAreaWallsM2
                = steelThicknessMetres
                    * (dryOilTankLengthMetres * dryOilTankWidthMetres
                      + dryOilTankWidthMetres * dryOilTankHeightMetres
                      + dryOilTankHeightMetres * dryOilTankLengthMetres);

            double numberOfTanks = _qPropTE[PropertyName.DryOilTankNumberOfTanks].ToDouble();
            // Example: a 100 m3 tank with faces of 38.6, 9.3 and 27.9 m2 (sum 75.8) gives about
            // 2.21 m3 of steel per tank, or 4.43 m3 for two tanks.
            double systemVolume = surfaceAreaWallsM2 * numberOfTanks;
            // The steel volume is weighed at the duplex density from MaterialProperties, then
            // converted from kilograms to tonnes.
            double densitySteelKgPerM3
                = MaterialProperties.GetMaterialDensityKgPerM3(Material.Duplex);

            double dryOilTankWeightKg = systemVolume * densitySteelKgPerM3;
            double dryOilTankWeightTe
                = CoreUnitDatabase.Convert(QUnitCategoryID.MassSmall, QUnitID.Mass_Kilograms,
                                           QUnitID.Mass_Tonnes, dryOilTankWeightKg);

            return dryOilTankWeightTe;
        }

        private void CalculateDryOilTankDimensions()
        {
            const double lengthToWidthRatio = 3;
            double heightMetres = 0;
            double widthMetres = 0;
            double lengthMetres = 0;
            if (_qPropTE[PropertyName.DryOilTankSelected].ToBoolean())
            {
                // Fixed tank height in metres; only the width and length vary with the capacity
                // per tank.
                heightMetres = 2.5908;

                // Width from volume with height fixed and length three times width: V = 3·w²·h.
                // Example: 100 m3 at 2.5908 m gives w ≈ 3.59 m, length ≈ 10.76 m.
                widthMetres = Math.Sqrt(
                    _qPropTE[PropertyName.DryOilTankDesignCapacityPerTank].ToDouble(QUnitID.Liquid_volume_Cubic_metre)
                    / lengthToWidthRatio
                    / heightMetres);

                lengthMetres
                    = widthMetres * lengthToWidthRatio;
            }

            // Dimensions are stored as zero, not null, when no tank is selected, so later weight
            // maths sees zeros.
            _qPropTE[PropertyName.DryOilTankHeight].Parse(heightMetres, QUnitID.Length_Metres);
            _qPropTE[PropertyName.DryOilTankWidth].Parse(widthMetres, QUnitID.Length_Metres);
            _qPropTE[PropertyName.DryOilTankLength].Parse(lengthMetres, QUnitID.Length_Metres);
        }

        /// <summary>
        /// Null when the public constructor was used.
        /// </summary>
        internal IOilExportAdapter Adapter => _adapter;

        /// <summary>
        /// The stored integer is cast without checking, so a value outside the enum only fails
        /// where a switch reaches its default.
        /// </summary>
        internal DriverType SelectedDriverType
        {
            get
            {
                return (DriverType)_qPropTE[PropertyName.DriverType].ToInt();
            }
        }

        /// <summary>
        /// Only gas engine and gas turbine drivers draw fuel gas, so any other driver type returns
        /// 0.
        /// </summary>
        internal double FuelGasRequirementPower_MW
        {
            get
            {
                var selectedDriverType = (DriverType)_qPropTE[PropertyName.DriverType].ToInt();
                double fuelGasReqment_MW = 0;
                if (selectedDriverType == DriverType.GasEngine)
                {
                    fuelGasReqment_MW
                        = RequirementPower_MW(DriverType.GasEngine);
                }
                else if (selectedDriverType == DriverType.GasTurbine)
                {
                    fuelGasReqment_MW
                        = RequirementPower_MW(DriverType.GasTurbine);
                }

                return fuelGasReqment_MW;
            }
        }

        /// <summary>
        /// Mirrors FuelGasRequirementPower_MW: non-zero only when the electric driver is selected.
        /// </summary>
        internal double ElectricDrivenRequirementPower_MW
        {
            get
            {
                int driverType = _qPropTE[PropertyName.DriverType].ToInt();
                double powerRequirement
                    = driverType == (int)DriverType.Electric
                        ? RequirementPower_MW(DriverType.Electric)
                        : 0;
                return powerRequirement;
            }
        }

        /// <summary>
        /// Picks the power value that applies to the given driver and converts it, scaling it down
        /// for batch export. Electric and gas engine drivers share the TotalPumpPower source.
        /// </summary>
        private double RequirementPower_MW(DriverType driverType)
        {
            QValue powerQValue;
            switch (driverType)
            {
                case DriverType.Electric:
                    powerQValue = _qPropTE[PropertyName.TotalPumpPower];
                    break;
                case DriverType.GasEngine:
                    powerQValue = _qPropTE[PropertyName.TotalPumpPower];
                    break;
                case DriverType.GasTurbine:
                    // Gas turbines are judged on derated power, since ambient derating raises the
                    // shaft power they must supply; the other drivers use pump power directly.
                    powerQValue = _qPropTE[PropertyName.DeratedPower];
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(driverType), driverType,
                                                          "Unknown driver type in oil export pump power.");
            }

            double power = 0;
            // A missing power value leaves the result at 0 rather than failing.
            if (powerQValue != null)
            {
                power = powerQValue.ToDouble(QUnitID.Mechanical_power_Kilowatts);
            }

            if (IsBatchExport)
            {
                double productionCapacity_bpd = _adapter.ProductionCapacity_bbl_day;
                double exportRate_bpd
                    = _qPropTE[PropertyName.ExportRate].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

                if (exportRate_bpd != 0)
                {
                    // In batch export the pumps run only part of the time, so the average power is
                    // scaled by production over export rate. Example: 10 000 bpd production and
                    // 100 000 bpd export rate scale power by 0.1. A zero export rate leaves power
                    // unscaled.
                    power *= productionCapacity_bpd / exportRate_bpd;
                }
            }

            return power;
        }

        /// <summary>
        /// Batch export needs both offshore loading and a substructure with storage. It multiplies
        /// the export rate by 10 and scales the power back by production over export rate. Example:
        /// with no pipeline the inlet is the production rate, so power is scaled by 0.1.
        /// </summary>
        private bool IsBatchExport => _adapter.OilExportMethod == (int)SelectedOilExportMethod.OffshoreLoading && HasStorage();

        /// <summary>
        /// True only when batch export runs with the electric driver selected.
        /// </summary>
        internal bool IsBatchExportWithElectricDriver => IsBatchExport && SelectedDriverType == DriverType.Electric;

        /// <summary>
        /// Maps the edited value's name to the calculation whose cascade covers it, and returns
        /// every value that cascade changed.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            QValueList calculatedValues = null;
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.ExportRate:
                    calculatedValues = CalculateExportRate();
                    break;
                case PropertyName.PumpDifferentialPressure:
                    calculatedValues = CalculatePumpDifferentialPressure();
                    break;
                case PropertyName.IsMeteringSelected:
                    calculatedValues = CalculateIsMeteringSelected();
                    break;
                case PropertyName.TotalPumpPower:
                    calculatedValues = CalculateTotalPumpPower();
                    break;
                case PropertyName.Training:
                    calculatedValues = CalculateTraining();
                    break;
                case PropertyName.Sparing:
                    calculatedValues = CalculateSparing();
                    break;
                case PropertyName.MeteringCapacity:
                    calculatedValues = CalculateMeteringCapacity();
                    break;
                case PropertyName.MeteringWeight:
                    calculatedValues = CalculateMeteringWeight();
                    break;
                case PropertyName.TotalWeight:
                    calculatedValues = CalculateTotalWeight();
                    break;
                case PropertyName.DriverType:
                    calculatedValues = CalculateDriverType();
                    break;
                case PropertyName.DeratingFactor:
                    calculatedValues = CalculateDeratingFactor();
                    break;
                case PropertyName.DeratedPower:
                    calculatedValues = CalculateDeratedPower();
                    break;
                case PropertyName.DriverTurbineType:
                    calculatedValues = CalculateDriverTurbine();
                    break;
                case PropertyName.PumpWeight:
                    calculatedValues = CalculatePumpWeight();
                    break;
                case PropertyName.PumpDriverWeight:
                    calculatedValues = CalculatePumpDriverWeight();
                    break;
                // The pigging values are not PropertyName constants, so their literal names are
                // matched and the recalculation is forwarded to the pigging component.
                case "PiggingSelected":
                case "PiggingWeight":
                    calculatedValues = ((IRecalculable)Pigging).Recalculate(ValueToRecalculate);
                    break;
                // Any tank value reruns the whole tank chain, because each step depends on the
                // previous one.
                case PropertyName.DryOilTankSelected:
                case PropertyName.DryOilTankWeight:
                case PropertyName.DryOilTankStorageCapacity:
                case PropertyName.DryOilTankNumberOfTanks:
                case PropertyName.DryOilTankDesignCapacityPerTank:
                    calculatedValues = CalculateDryOilTank();
                    break;
                // Names with no case, such as DriverRating, MeteringSkids, DeratingBasedOn and the
                // tank dimensions, reach this default.
                default:
                    // Any property without a recalculation rule is rejected rather than silently
                    // ignored.
                    throw new ArgumentOutOfRangeException(nameof(ValueToRecalculate), ValueToRecalculate,
                                                          "Unknown value in Topside.OilExport.Recalculate.");
            }
            return calculatedValues;
        }

        private QValueList CalculateDeratingFactor()
        {

            QValue deratingQValue = _qPropTE[PropertyName.DeratingFactor];
            QValue deratingBasedOnQValue = _qPropTE[PropertyName.DeratingBasedOn];
            double ambientTemperatureC
                = _adapter.MaxAmbientAirTemperatureC;
            // The ambient temperature is stored before the branch; for non-turbine drivers it is
            // cleared again right after.
            deratingBasedOnQValue.Parse(ambientTemperatureC, QUnitID.Temperature_Degrees_Centigrade);
            if (SelectedDriverType == DriverType.GasTurbine)
            {
                // Only gas turbines are derated by ambient temperature; for other drivers both
                // values become null.
                double deratingFactor = TurbineDerating.Calculate(ambientTemperatureC);
                deratingQValue.Parse(deratingFactor);
            }
            else
            {
                deratingQValue.ResetToNull();
                deratingBasedOnQValue.ResetToNull();
            }
            var calculatedValues
                = new QValueList(deratingQValue, deratingBasedOnQValue);
            // Derated power depends on the new factor, so it is recalculated and its values are
            // appended.
            calculatedValues.Append(CalculateDeratedPower());
            return calculatedValues;
        }

        /// <summary>
        /// Example: 2 000 kW of pump power and a derating factor of 0.9 give a derated power of
        /// about 2 222 kW; a factor below 1 raises the power.
        /// </summary>
        private QValueList CalculateDeratedPower()
        {
            QValue deratedPowerQValue = _qPropTE[PropertyName.DeratedPower];
            if (SelectedDriverType == DriverType.GasTurbine)
            {
                double deratingFactor = _qPropTE[PropertyName.DeratingFactor].ToDouble();

                double deratedPower
                    = _qPropTE[PropertyName.TotalPumpPower].ToDouble(QUnitID.Mechanical_power_Kilowatts)
                      / deratingFactor;
                deratedPowerQValue.Parse(deratedPower, QUnitID.Mechanical_power_Kilowatts);
            }
            else
            {
                deratedPowerQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(deratedPowerQValue);
            // Training and the turbine choice follow derated power, so both are recalculated from
            // the new value.
            qValueList.Append(CalculateTraining());
            qValueList.Append(CalculateDriverTurbine());

            return qValueList;
        }

        private QValueList CalculateDriverTurbine()
        {
            QValue driverTurbineTypeQValue = _qPropTE[PropertyName.DriverTurbineType];
            QValue driverTurbineRatingQValue = _qPropTE[PropertyName.DriverRating];
            if (SelectedDriverType == DriverType.GasTurbine)
            {
                double deratedPower 
                    = _qPropTE[PropertyName.DeratedPower].ToDouble(QUnitID.Mechanical_power_Kilowatts);
                double sparing = _qPropTE[PropertyName.Sparing].ToDouble();

                // Per-machine turbine requirement: derated total times the sparing percent.
                // Example: 2 000 kW derated at 50 % sparing needs a 1 000 kW turbine.
                double turbinePowerRequirement = deratedPower * sparing / 100;

                // Chooses a turbine model for the per-machine requirement in kW.
                int turbineModel = Turbine.SelectModel(turbinePowerRequirement, QUnitID.Mechanical_power_Kilowatts);
                driverTurbineTypeQValue.Parse(turbineModel);

                // The model is read back from the QValue so that a user-locked turbine type,
                // rather than the one just selected, drives the rating.
                turbineModel = driverTurbineTypeQValue.ToInt();
                // The rating of the chosen model is stored as DriverRating, which the derated
                // power validator compares against.
                double turbineRating = Turbine.GetPower(turbineModel, QUnitID.Mechanical_power_Kilowatts);
                driverTurbineRatingQValue.Parse(turbineRating, QUnitID.Mechanical_power_Kilowatts);
            }
            else
            {
                driverTurbineTypeQValue.ResetToNull();
                driverTurbineRatingQValue.ResetToNull();
            }

            var qValueList
                = new QValueList(driverTurbineTypeQValue, driverTurbineRatingQValue);
            // Turbine weight depends on the model, so the pump and driver weights are recalculated
            // after the model changes.
            qValueList.Append(CalculatePumpWeight());
            qValueList.Append(CalculatePumpDriverWeight());
            return qValueList;
        }

        private QValueList CalculateDriverType()
        {
            DriverType driverType;
            // Precedence: adapter preference for electric, then the database default for gas
            // engines, then turbines above 4 MW total pump power, else electric.
            if (_adapter.PreferElectricDriver)
            {
                driverType = DriverType.Electric;
            }
            else if (_IsGasEngineDriverByDefault)
            {
                driverType = DriverType.GasEngine;
            }
            else if (_qPropTE[PropertyName.TotalPumpPower].ToDouble(QUnitID.Mechanical_power_Megawatts) > 4)
            {
                // Example: 5 MW of pump power with no electric preference and no gas engine
                // default selects gas turbines; 3 MW selects electric.
                driverType = DriverType.GasTurbine;   
            }
            else
            {
                driverType = DriverType.Electric;    
            }

            QValue driverQValue = _qPropTE[PropertyName.DriverType];
            driverQValue.Parse((int)driverType);

            QValueList qValueList = new QValueList(driverQValue);
            // Training is recalculated first because it depends on the driver type. Derating
            // follows, and it recalculates derated power, training and the turbine again; the
            // turbine values are then appended once more.
            qValueList.Append(CalculateTraining());
            qValueList.Append(CalculateDeratingFactor());
            qValueList.Append(CalculateDriverTurbine());
            return qValueList;
        }

        private QValueList CalculatePumpDriverWeight()
        {
            // Validators on derated and total pump power run first so per-pump limits against
            // sparing and driver rating are reported before weights are derived.
            CheckPowerPerPump();
            QValue qValue = _qPropTE[PropertyName.PumpDriverWeight];
            
            double pumpPower = _qPropTE[PropertyName.TotalPumpPower].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            double sparingPercent = _qPropTE[PropertyName.Sparing].ToDouble();
            double training = _qPropTE[PropertyName.Training].ToDouble();

            // Driver weight is looked up per machine from its share of power and then multiplied
            // by the number of trained units below.
            double driverPower = pumpPower * (sparingPercent / 100);

            double driverWeight;
            switch (SelectedDriverType)
            {
                case DriverType.GasEngine:
                    // Gas engine weight comes from the same table as the gas engine costs, reading
                    // its Weight column at the per-machine power.
                    driverWeight = CostDatabase.GetItemFromTable(DataItem.OilExport_GasEngine_UR,
                                                                 driverPower, 
                                                                 tblTXGasEngines.Power, 
                                                                 QUnitID.Mechanical_power_Kilowatts,
                                                                 tblTXGasEngines.Weight,
                                                                 QUnitID.Mass_Tonnes);
                    break;
                case DriverType.Electric:
                    // Electric driver weight is looked up by per-machine power in the technical
                    // database's power to weight table.
                    driverWeight = TechnicalGlobalDatabase.GetItemFromTable(DataItem.OilExport_PumpElectricDriverPowerWeight,
                                                                                  driverPower, 
                                                                                  tblPumpElectricDriverPowerWeight.TotalPower, 
                                                                                  QUnitID.Mechanical_power_Kilowatts,
                                                                                  tblPumpElectricDriverPowerWeight.DriverTotalWeight, 
                                                                                  QUnitID.Mass_Tonnes);
                    break;
                case DriverType.GasTurbine:
                    // Turbine weight depends only on the model already stored in
                    // DriverTurbineType, so CalculateDriverTurbine must run first for a current
                    // value.
                    int turbineModel = _qPropTE[PropertyName.DriverTurbineType].ToInt();
                    driverWeight = Turbine.GetTurbineWeight(turbineModel, QUnitID.Mass_Tonnes);
                    break;
                default:
                    throw new ApplicationException("Unknown driver type");
            }
            // Example: a per-machine weight of 10 t with Training 3 gives 30 t.
            double driverWeightWithSpare = driverWeight * training;

            qValue.Parse(driverWeightWithSpare, QUnitID.Mass_Tonnes);
                                                         
            var qValueList = new QValueList(qValue);
            // Pump weight and total weight are recalculated after the driver weight because the
            // total reads it.
            qValueList.Append(CalculatePumpWeight());
            qValueList.Append(CalculateTotalWeight());
            return qValueList;
        }

        /// <summary>
        /// Sums the stored pump, pump driver and metering weights in tonnes, so it is only correct
        /// after those have been updated; each weight method therefore appends it.
        /// </summary>
        private QValueList CalculateTotalWeight()
        {
            QValue qValue = _qPropTE[PropertyName.TotalWeight];
            
            double pumpWeight = _qPropTE[PropertyName.PumpWeight].ToDouble(QUnitID.Mass_Tonnes);
            double pumpDriverWeight = _qPropTE[PropertyName.PumpDriverWeight].ToDouble(QUnitID.Mass_Tonnes);
            double meteringWeight = _qPropTE[PropertyName.MeteringWeight].ToDouble(QUnitID.Mass_Tonnes);

            qValue.Parse(pumpWeight + pumpDriverWeight + meteringWeight, QUnitID.Mass_Tonnes);

            return new QValueList(qValue);
        }

        private QValueList CalculateMeteringWeight()
        {
            QValue meteringWeightQValue = _qPropTE[PropertyName.MeteringWeight];
            QValue meteringSkidsQValue = _qPropTE[PropertyName.MeteringSkids];
            if (_qPropTE[PropertyName.IsMeteringSelected].ToBoolean())
            {
                QValue meteringCapacityQValue = _qPropTE[PropertyName.MeteringCapacity];

                // The lookup uses the metering capacity in m3/d and fills both the metering weight
                // and the skid count.
                WeightLookupCalculations.SkidWeightCalculation<TabTXLiquidMeter>(TechnicalDatabase,
                                                                                 DataItem.OilExport_LiquidMeters_Weights,
                                                                                 meteringCapacityQValue,
                                                                                 TabTXLiquidMeter.Flow_m3_d,
                                                                                 QUnitID.Liquid_volume_flow_Cubic_metres_per_day,
                                                                                 TabTXLiquidMeter.Weight,
                                                                                 QUnitID.Mass_Tonnes,
                                                                                 meteringWeightQValue,
                                                                                 meteringSkidsQValue);
            }
            else
            {
                // With metering off, the weight and skid count become null, which removes the
                // metering package from the equipment list.
                meteringWeightQValue.ResetToNull();
                meteringSkidsQValue.ResetToNull();
            }

            var qValueList = new QValueList(meteringWeightQValue, meteringSkidsQValue);
            qValueList.Append(CalculateTotalWeight());

            return qValueList;
        }

        private QValueList CalculateMeteringCapacity()
        {
            QValue qValue = _qPropTE[PropertyName.MeteringCapacity];
            if (_qPropTE[PropertyName.IsMeteringSelected].ToBoolean())
            {
                double exportRate = _qPropTE[PropertyName.ExportRate].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                // Metering capacity equals the current export rate, which is why
                // CalculateExportRate appends this method.
                qValue.Parse(exportRate, QUnitID.Liquid_volume_flow_Barrels_per_day);
            }
            else
            {
                qValue.ResetToNull();
            }

            var qValueList = new QValueList(qValue);
            // Metering weight, and through it total weight, follow any change in capacity.
            qValueList.Append(CalculateMeteringWeight());

            return qValueList;
        }

        /// <summary>
        /// Example: 3 000 kW total at 50 % sparing with Training 3 looks up 1 500 kW in the pump
        /// table and multiplies the weight by 3.
        /// </summary>
        private QValueList CalculatePumpWeight()
        {
            QValue qValue = _qPropTE[PropertyName.PumpWeight];

            double totalPumpPower = _qPropTE[PropertyName.TotalPumpPower].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            double sparing = _qPropTE[PropertyName.Sparing].ToDouble();
            int training = _qPropTE[PropertyName.Training].ToInt();

            // Same per-machine power as for the driver; the table weight is per unit and scaled by
            // Training.
            double powerToSpare = totalPumpPower * sparing / 100;

            double weightWithTraining
                = training * TechnicalGlobalDatabase.GetItemFromTable(DataItem.OilExport_PumpPowerWeight,
                                                                            powerToSpare,
                                                                            tblPumpPowerWeight.TotalPower,
                                                                            QUnitID.Mechanical_power_Kilowatts,
                                                                            tblPumpPowerWeight.DriverTotalWeight,
                                                                            QUnitID.Mass_Tonnes);
            qValue.Parse(weightWithTraining, QUnitID.Mass_Tonnes);

            var qValueList = new QValueList(qValue);
            qValueList.Append(CalculateTotalWeight());
            return qValueList;
        }

        private QValueList CalculateSparing()
        {
            QValue sparing = _qPropTE[PropertyName.Sparing];

            int training = _qPropTE[PropertyName.Training].ToInt();

            // Sparing is the percent of capacity each machine carries when one of the trained
            // units is standby: 100 / (Training - 1), floored at one divisor so Training of 1 or 2
            // gives 100. Example: Training 3 gives 50, Training 5 gives 25. Training of zero or
            // null also gives 100 here.
            double sparingPercent = 100d / Math.Max(training - 1d, 1d);
            sparing.Parse(sparingPercent);

            var qValueList = new QValueList(sparing);

            // Driver weight depends on the per-machine power derived from sparing, so it is
            // recalculated next; that chain also reaches pump weight and total weight.
            qValueList.Append(CalculatePumpDriverWeight());

            return qValueList;
        }

        private QValueList CalculateTraining()
        {
            var training = _qPropTE[PropertyName.Training];
            var driverType = _qPropTE[PropertyName.DriverType];

            // With no driver type stored, training is cleared, since the per-machine capacity
            // cannot be chosen.
            if (driverType.IsNull)
            {
                training.ResetToNull();
            }
            else
            {
                double totalPumpPower = _qPropTE[PropertyName.TotalPumpPower].ToDouble(QUnitID.Mechanical_power_Megawatts);

                double capacityPerOnlineMachine;

                switch ((DriverType)driverType.ToInt())
                {
                    case DriverType.GasEngine:
                    case DriverType.Electric:
                        // Per-machine capacity in MW used to size the number of units; gas engine
                        // and electric share the same step.
                        capacityPerOnlineMachine = 4;
                        break;
                    case DriverType.GasTurbine:
                        // Gas turbines take 25 MW per machine. Example: 30 MW gives 1.2 + 0.99...,
                        // rounded up to 3 units.
                        capacityPerOnlineMachine = 25;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(DriverType), driverType, "Unknown driver type in oil export");
                }

                // Adding just under 1 before RoundUp yields the whole units needed plus one spare.
                // Example: 10 MW with electric drivers (4 MW per machine) gives 2.5 + 0.99...,
                // rounded up to 4 units; 8 MW exactly gives 2 + 0.99... rounded to 3. Zero power
                // still gives 1 unit.
                var requiredUnits = totalPumpPower / capacityPerOnlineMachine + 0.9999999999999;
                var numberOfStandbyMachines = Maths.RoundUp(requiredUnits);

                // The value stored as Training is the total number of units, including the spare.
                training.Parse(numberOfStandbyMachines);
            }

            var qValueList = new QValueList(training);
            // Sparing is derived from Training, so it is recalculated next, and its chain updates
            // the weights.
            qValueList.Append(CalculateSparing());

            return qValueList;
        }

        private QValueList CalculateTotalPumpPower()
        {
            var totalPumpPower = _qPropTE[PropertyName.TotalPumpPower];
            double dP = _qPropTE[PropertyName.PumpDifferentialPressure].ToDouble(QUnitID.Pressure_change_bar);
            double pumpEfficiency = TechnicalDatabase.GetItem(DataItem.OilExport_PumpEfficiency);
            double exportRate = _qPropTE[PropertyName.ExportRate].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            // Export rate is converted from bbl/day to m3/s for the power formula.
            double exportRateM3 = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LiquidVolumeFlow)
                .Convert(QUnitID.Liquid_volume_flow_Barrels_per_day, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, exportRate);

            // Hydraulic power in MW: flow in m3/s times differential pressure in bar is 0.1 MW.
            // A zero pump efficiency from the database would divide by zero.
            double power
                = exportRateM3 * dP / 10 / pumpEfficiency;

            totalPumpPower.Parse(power, QUnitID.Mechanical_power_Megawatts);


            var qValueList = new QValueList(totalPumpPower);
            // Driver type depends on total pump power, and its chain updates training, derating,
            // the turbine and the weights.
            qValueList.Append(CalculateDriverType());
            return qValueList;
        }

        private QValueList CalculateIsMeteringSelected()
        {
            QValue isMeteringSelected = _qPropTE[PropertyName.IsMeteringSelected];
            // Metering is always forced on, so every calculation sets IsMeteringSelected true
            // before differential pressure and metering capacity are derived from it.
            isMeteringSelected.Parse(true);

            var qValueList = new QValueList(isMeteringSelected);
            // Differential pressure reads IsMeteringSelected, so it must follow the Parse above;
            // metering capacity follows it.
            qValueList.Append(CalculatePumpDifferentialPressure());
            qValueList.Append(CalculateMeteringCapacity());

            return qValueList;
        }

        private QValueList CalculateExportRate()
        {
            QValue exportRateQValue = _qPropTE[PropertyName.ExportRate];

            // The inlet capacity is the pipeline's hydrocarbon liquid flow when a pipeline is
            // linked, otherwise the adapter's production capacity.
            var maxExportRate = CalculateInletCapacity_bpd();
            double productionRate;
            if (IsBatchExport)
            {
                // Batch export to a vessel from storage pumps ten times the inlet rate, since the
                // tank is emptied in bursts rather than continuously.
                productionRate = maxExportRate * BatchExportRateFactor;
            }
            else
            {
                productionRate = maxExportRate;
            }
            exportRateQValue.Parse(productionRate, QUnitID.Liquid_volume_flow_Barrels_per_day);

            var qValueList = new QValueList(exportRateQValue);
            // Metering capacity copies the new export rate, and pump power scales with it, so both
            // are recalculated.
            qValueList.Append(CalculateMeteringCapacity());
            qValueList.Append(CalculateTotalPumpPower());

            return qValueList;
        }

        /// <summary>
        /// Reading the pipeline flow recalculates the pipeline first, through
        /// GetConnectedPipelineQValue.
        /// </summary>
        private double CalculateInletCapacity_bpd()
        {
            double inletCapacityBpd;
            if (HasExportPipeline())
            {
                inletCapacityBpd = GetConnectedPipelineQValue("HCLiquidFlow")
                    .ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            }
            else
            {
                inletCapacityBpd = _adapter.ProductionCapacity_bbl_day;
            }

            return inletCapacityBpd;
        }

        private bool HasExportPipeline() => ExportPipeline != null;

        private QValue GetConnectedPipelineQValue(string pipelinePropertyName)
        {
            // The pipeline is recalculated alone before reading so its values reflect current
            // inputs; ExportPipeline must be non-null.
            ExportPipeline.CalculateMeOnly();
            var pipelineQValue = ((IQTechnicalEngine)ExportPipeline).Properties[pipelinePropertyName];
            return pipelineQValue;
        }

        private QValueList CalculatePumpDifferentialPressure()
        {
            QValue qValue = _qPropTE[PropertyName.PumpDifferentialPressure];

            // Without an export pipeline a fixed 5 barD is assumed; metering then adds 2.5, giving
            // 7.5 barD.
            double pressureDifferenceBarD = 5;

            // Example: a pipeline inlet of 60 bara and a process outlet of 10 bara give 50 barD,
            // plus 2.5 barD for metering, so 52.5 barD.
            if (HasExportPipeline())
            {
                double leastExportPressureBara
                    = GetConnectedPipelineQValue("PressureIn").ToDouble(QUnitID.Pressure_Bars_absolute);

                double productionExportPressureOutBara = _adapter.OilProcessingPressureOut_bara;
                // One atmosphere expressed in bara, used as the floor for the process outlet
                // pressure.
                double atmosphericPressure = Pressure.AtmospheresToBara.Calculate(1);

                double actualDischargePressure = Math.Max(productionExportPressureOutBara, atmosphericPressure);
                // Pump head is the pipeline inlet pressure less the process outlet pressure, with
                // the outlet never taken below one atmosphere; a negative difference is clamped to
                // zero so the pump adds no power.
                pressureDifferenceBarD = Math.Max(leastExportPressureBara - actualDischargePressure, 0);
            }

            if (_qPropTE[PropertyName.IsMeteringSelected].ToBoolean())
            {
                // Metering losses are added after the clamp, so even a zero pipeline difference
                // yields 2.5 barD when metering is selected.
                pressureDifferenceBarD += 2.5;
            }

            qValue.Parse(pressureDifferenceBarD, QUnitID.Pressure_change_bar);

            var qValueList = new QValueList(qValue);
            // Pump power depends on the differential pressure, so its chain runs next.
            qValueList.Append(CalculateTotalPumpPower());
            return qValueList;
        }

        /// <summary>
        /// Delegates to the nested EquipmentList, which reads the stored property values, so a
        /// calculation should have run first.
        /// </summary>
        public RalnoTo.Questor.Domain.Component.EquipmentList.EquipmentSystem GetEquipment()
        {
            EquipmentSystem system
                = EquipmentList.GenerateSystem(this);
            return system;
        }

        /// <summary>
        /// Adds a tank row only when the stored tank weight is positive. The capacity share per
        /// item is 100 divided by the tank count; for example, 2 tanks give 50 %.
        /// </summary>
        private static void AddDryOilTankToEquipmentList(QProperties oilExportProperties,
                                                         EquipmentSubSystem subSystem)
        {
            if (oilExportProperties[PropertyName.DryOilTankWeight]
                .ToDouble(QUnitID.Mass_Tonnes) > 0)
            {
                EquipmentItem dryOilTankItem = subSystem.CreateEquipmentItem();
                dryOilTankItem.AddData(EquipmentListColumn.Description, "Oil export dry oil tank");
                double numberOfTanks
                    = oilExportProperties[PropertyName.DryOilTankNumberOfTanks].ToDouble();
                dryOilTankItem.AddData(EquipmentListColumn.ItemCount, numberOfTanks);
                // The share is only written for a positive count, which avoids a division by zero.
                if (numberOfTanks > 0)
                {
                    dryOilTankItem.AddData(EquipmentListColumn.CapacityPerItem_pct,
                                           100 / numberOfTanks);
                }

                dryOilTankItem
                    .AddCapacityData(oilExportProperties[PropertyName.DryOilTankStorageCapacity]);

                dryOilTankItem.AddData(EquipmentListColumn.Height,
                                       oilExportProperties[PropertyName.DryOilTankHeight]);
                dryOilTankItem.AddData(EquipmentListColumn.Width,
                                       oilExportProperties[PropertyName.DryOilTankWidth]);
                dryOilTankItem.AddData(EquipmentListColumn.Length,
                                       oilExportProperties[PropertyName.DryOilTankLength]);

                dryOilTankItem.AddData(EquipmentListColumn.DryWeight,
                                       oilExportProperties[PropertyName.DryOilTankWeight]);
            }
        }

        /// <summary>
        /// Pigging goes in as its own subsystem of the export system, not as a row under oil
        /// export, and is skipped when the sub-project holds no pigging component.
        /// </summary>
        private static void AddPiggingToEquipmentList(OilExport oilExport, EquipmentSystem system)
        {
            IEquipmentSubSystem piggingEquipSubSystem = oilExport.Pigging;
            if (piggingEquipSubSystem != null)
            {
                EquipmentSubSystem pigging = piggingEquipSubSystem.GetEquipment();
                system.AddEquipmentSubSystem(pigging);
            }
        }

        /// <summary>
        /// Does nothing when the sub-project finishes calculating.
        /// </summary>
        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        /// <summary>
        /// Replaces SubProject on each call, so any earlier pigging component and its values are
        /// dropped. It is called by both constructors and by Calculate when SubProject is null.
        /// </summary>
        void IContainerComponent.CreateConfiguration()
        {
            // Name and ID together keep the sub-project name distinct per instance.
            SubProject = new QFieldDevSubProject(Name + ID + "SubProject");

            var pigging = ((IContainerComponent)this).CreateSubComponent((int)SubComponent.Pigging,
                                                                      "Pigging");
            SubProject.AddComponent(pigging);
        }

        /// <summary>
        /// Only the pigging type is accepted; any other code throws an ArgumentException.
        /// </summary>
        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent subComponent = null;

            if (subComponentType == (int)SubComponent.Pigging)
            {
                // The pigging adapter is given this oil export as its source of data.
                var piggingAdapter = new OilExportPiggingAdapter(this);
                subComponent = new Pigging(name, piggingAdapter);
            }
            else
            {
                throw new ArgumentException("Invalid oil export sub component", nameof(subComponentType));
            }

            // Always true here since other types throw above.
            if (subComponent != null)
            {
                subComponent.SubComponentSubType = subComponentType;
            }

            return subComponent;
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
        }

        /// <summary>
        /// Stored as integers in the DriverType property; Training, driver weights and costs all
        /// branch on these values.
        /// </summary>
        public enum DriverType
        {
            GasEngine = 1,

            Electric = 2,

            GasTurbine = 3,
        }

        /// <summary>
        /// The keys into _qPropTE and the names matched by Recalculate. PumpDifferentialPressure
        /// maps to a string that differs from the constant's own name.
        /// </summary>
        public static class PropertyName
        {
            public const string ExportRate = "ExportRate";

            public const string PumpDifferentialPressure = "PumpDifferentialPressureChange";

            public const string TotalPumpPower = "TotalPumpPower";

            public const string Training = "Training";

            public const string Sparing = "Sparing";

            public const string PumpWeight = "PumpWeight";
            public const string PumpDriverWeight = "PumpDriverWeight";

            public const string IsMeteringSelected = "IsMeteringSelected";

            public const string MeteringSkids = "MeteringSkids";

            public const string MeteringCapacity = "MeteringCapacity";

            public const string MeteringWeight = "MeteringWeight";

            public const string TotalWeight = "TotalWeight";

            public const string DriverType = "DriverType";

            public const string DriverRating = "DriverRating";

            public const string DriverTurbineType = "DriverTurbineType";

            public const string DeratingFactor = "DeratingFactor";

            public const string DeratingBasedOn = "DeratingBasedOn";

            public const string DeratedPower = "DeratedPower";

            public const string DryOilTankSelected = "DryOilTankSelected";

            public const string DryOilTankStorageCapacity = "DryOilTankStorageCapacity";
            public const string DryOilTankNumberOfTanks = "DryOilTankNumberOfTanks";
            public const string DryOilTankDesignCapacityPerTank ="DryOilTankDesignCapacityPerTank";
            public const string DryOilTankHeight = "DryOilTankHeight";
            public const string DryOilTankWidth = "DryOilTankWidth";
            public const string DryOilTankLength = "DryOilTankLength";
            public const string DryOilTankWeight = "DryOilTankWeight";
        }

        /// <summary>
        /// Returns the online turbine count derived from sparing when gas turbines drive the pumps,
        /// otherwise 0.
        /// </summary>
        int IGasTurbineCount.GasTurbineCount
        {
            get
            {
                var turbineCount = 0;
                if (_qPropTE[PropertyName.DriverType].ToInt() == (int)DriverType.GasTurbine)
                {
                    // Online machine count is derived from sparing; non-turbine drivers report
                    // zero turbines.
                    turbineCount = CountOnlineMachines.Calculate(_qPropTE[PropertyName.Sparing].ToDouble());
                }
                return turbineCount;
            }
        }

        /// <summary>
        /// This code is passed to CreateSubComponent and stored as the pigging component's
        /// SubComponentSubType.
        /// </summary>
        public enum SubComponent
        {
            Pigging = 1001
        }

        /// <summary>
        /// Looks the component up by type on each access; AddPiggingToEquipmentList handles a null
        /// result.
        /// </summary>
        public Pigging Pigging
        {
            // Requires SubProject to exist, which the constructors ensure.
            get { return (Pigging)SubProject.FindComponentByType(typeof(Pigging)); }
        }

        private static class EquipmentList
        {
            /// <summary>
            /// Builds one oil export subsystem of tank, pump and metering rows, each added only
            /// when its value shows the item is present, then adds pigging as a separate subsystem.
            /// </summary>
            public static EquipmentSystem GenerateSystem(OilExport export)
            {
                var topSideSystem
                    = new EquipmentSystem("Product export");

                EquipmentSubSystem oilExportSubSys
                    = new EquipmentSubSystem("Oil export");

                QProperties oilExportProperties = ((IQTechnicalEngine)export).Properties;

                AddDryOilTankToEquipmentList(oilExportProperties, oilExportSubSys);

                // A zero or null pump weight leaves out the pump row, and with it the driver
                // remark.
                if (oilExportProperties[PropertyName.PumpWeight]
                        .ToDouble(QUnitID.Mass_Tonnes) > 0)
                {
                    EquipmentItem exportPumpItem = oilExportSubSys.CreateEquipmentItem();
                    exportPumpItem.AddData(EquipmentListColumn.Description, "Oil export pump");
                    exportPumpItem.AddData(EquipmentListColumn.ItemCount,
                                           oilExportProperties[PropertyName.Training]);
                    // Sparing is the capacity share per unit. Example: Training 3 gives 50 %, so
                    // two running units carry the full rate.
                    exportPumpItem.AddData(EquipmentListColumn.CapacityPerItem_pct,
                                           oilExportProperties[PropertyName.Sparing]);
                    exportPumpItem
                        .AddCapacityData(oilExportProperties[PropertyName.ExportRate]);
                    exportPumpItem
                        .AddData(EquipmentListColumn.Power,
                                 oilExportProperties[PropertyName.TotalPumpPower]);
                    QValue pumpWeightCopy
                        = (QValue)oilExportProperties[PropertyName.PumpWeight].Clone();
                    pumpWeightCopy.IsLocked = false;
                    // The clone is unlocked before adding so the stored pump weight is not
                    // modified and a locked copy can still be summed with driver weight for the
                    // equipment list.
                    pumpWeightCopy += oilExportProperties[PropertyName.PumpDriverWeight];
                    exportPumpItem
                        .AddData(EquipmentListColumn.DryWeight, pumpWeightCopy);

                    string driverDescription
                        = (string)export.UIDriverTypes()[(DriverType)oilExportProperties[PropertyName.DriverType].ToInt()];
                    if (oilExportProperties[PropertyName.DriverType].ToInt() == (int)DriverType.GasTurbine)
                    {
                        // For turbines, the remark also names the selected model.
                        driverDescription += ": " + oilExportProperties[PropertyName.DriverTurbineType].ToString();
                    }
                    exportPumpItem
                        .AddData(EquipmentListColumn.Remarks, driverDescription);
                }

                if (oilExportProperties[PropertyName.IsMeteringSelected].ToBoolean())
                {
                    // The skid count is set by the metering weight lookup.
                    int numberOfMeteringEquipmentSkids =
                        oilExportProperties[PropertyName.MeteringSkids].ToInt();

                    EquipmentItem oilExportMeteringItem = oilExportSubSys.CreateEquipmentItem();
                    oilExportMeteringItem.AddData(EquipmentListColumn.Description,
                                                  "Oil export metering package");
                    oilExportMeteringItem
                        .AddData(EquipmentListColumn.ItemCount,
                                 numberOfMeteringEquipmentSkids);
                    oilExportMeteringItem
                        .AddData(EquipmentListColumn.CapacityPerItem_pct,
                                 100d / numberOfMeteringEquipmentSkids);
                    oilExportMeteringItem
                        .AddCapacityData(oilExportProperties[PropertyName.MeteringCapacity]);
                    oilExportMeteringItem
                        .AddData(EquipmentListColumn.DryWeight,
                                 oilExportProperties[PropertyName.MeteringWeight]);
                }

                topSideSystem.AddEquipmentSubSystem(oilExportSubSys);

                AddPiggingToEquipmentList(export, topSideSystem);

                // Null is returned when no subsystem was added, although the oil export subsystem
                // is always added here so the check only guards against change.
                return topSideSystem.SubSystems.Length > 0 ? topSideSystem : null;
            }
        }
    }
}
