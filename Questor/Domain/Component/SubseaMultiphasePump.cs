/*
 * Computes weights, installation durations, engineering man-hours and cost figures for a subsea
 * multiphase pump station, built on MultiphasePump. Most values are TechnicalDatabase or
 * CostDatabase table lookups keyed on PowerPerPump_MW, a pump count or the station weight, then
 * scaled by counts such as NonSparePumpCount and TrainCount. The umbilical distance read through
 * Adapter decides whether transformers and subsea variable speed drives exist, and that choice
 * flows into equipment counts, vessel durations and whether topsides drive weight and cost apply.
 * Installation durations come from the nested Installation tables, indexed by water depth and the
 * diver or diverless choice. The properties keep no state of their own and recompute on every
 * read.
 */
using System;
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    internal class SubseaMultiphasePump : MultiphasePump
    {

        #region constructor

        /// <summary>
        /// Leaves Adapter null, because Adapter is assigned only by the two-argument constructor;
        /// any member that reads Adapter needs an instance built the other way.
        /// </summary>
        public SubseaMultiphasePump(string displayName) : base(displayName) { }

        /// <summary>
        /// Keeps its own reference to the adapter, typed as the subsea interface, so members here
        /// can read the umbilical distance, soil, water depth and diver settings.
        /// </summary>
        public SubseaMultiphasePump(string displayName, ISubseaMultiphasePumpAdapter adapter) : base(displayName, adapter)
        {
            Adapter = adapter;
        }

        #endregion constructor
     
        #region private data

        /// <summary>
        /// One shared option list of the seven pump voltages in kilovolts, used by Voltage_kV.
        /// </summary>
        internal static readonly MppVoltageList_kV MppVoltage_kV = new MppVoltageList_kV();
        /// <summary>
        /// Pairs each voltage with an umbilical length in km, by position: 6.6 kV with 20, 11 with
        /// 40, 33 with 60, 52 with 80, 80 with 100, 120 with 120 and 150 with 140. Voltage_kV
        /// passes this map and the tie-back distance to SelectNextLargestOption.
        /// </summary>
        private static readonly MppVoltageList_kV.Mapping<double> _mppUmbilicalLengthVoltageMap_km = new MppVoltageList_kV.Mapping<double>(20.0, 40.0, 60.0, 80.0, 100.0, 120.0, 140.0);

        /// <summary>
        /// Option list over SubseaMultiphasePumpVoltage, declared in the Voltage category with
        /// kilovolts as its unit.
        /// </summary>
        internal class MppVoltageList_kV : ValueOptionList<SubseaMultiphasePumpVoltage>
        {
            public MppVoltageList_kV() : base(QUnitCategoryID.Voltage, QUnitID.Voltage_kiloVolts, _voltage_kV){}
            /// <summary>
            /// Numeric kilovolt value for each enum member; every member used in Mapping needs an
            /// entry here.
            /// </summary>
            private static readonly IReadOnlyDictionary<SubseaMultiphasePumpVoltage, double> _voltage_kV = new Dictionary<SubseaMultiphasePumpVoltage, double>
            {
                {SubseaMultiphasePumpVoltage.v006_6, 6.6},
                {SubseaMultiphasePumpVoltage.v011  , 11.0},
                {SubseaMultiphasePumpVoltage.v033  , 33.0},
                {SubseaMultiphasePumpVoltage.v052  , 52.0},
                {SubseaMultiphasePumpVoltage.v080  , 80.0},
                {SubseaMultiphasePumpVoltage.v120  , 120.0},
                {SubseaMultiphasePumpVoltage.v150  , 150.0}
            };
            
            /// <summary>
            /// Attaches one TData value to each of the seven voltages, so a table of data per
            /// voltage can be built in a single constructor call.
            /// </summary>
            public class Mapping<TData> : ValueOptionMapping<SubseaMultiphasePumpVoltage, TData>
            {
                /// <summary>
                /// Arguments are positional in ascending voltage order; swapping two arguments
                /// silently moves a value to the wrong voltage.
                /// </summary>
                public Mapping(TData v006_6, TData v011, TData v033, TData v052, TData v080, TData v120, TData v150)
                    : base(new Dictionary<SubseaMultiphasePumpVoltage, TData>
                    {
                        {SubseaMultiphasePumpVoltage.v006_6, v006_6},
                        {SubseaMultiphasePumpVoltage.v011, v011},
                        {SubseaMultiphasePumpVoltage.v033, v033},
                        {SubseaMultiphasePumpVoltage.v052, v052},
                        {SubseaMultiphasePumpVoltage.v080, v080},
                        {SubseaMultiphasePumpVoltage.v120, v120},
                        {SubseaMultiphasePumpVoltage.v150, v150}
                    })
                { }
            }
        }

        #endregion private data
        
        /// <summary>
        /// Set only by the two-argument constructor.
        /// </summary>
        public ISubseaMultiphasePumpAdapter Adapter { get; }
        
        #region object properties

        #region Equipments

        /// <summary>
        /// With one or more non-spare pumps, passes PowerPerPump_MW in megawatts against the
        /// PowerPerPump column of the station weight list and asks for the PumpWeight column in
        /// tonnes; otherwise it returns 0 and makes no lookup.
        /// </summary>
        public double PumpWeightPerPump_te
        {
            get
            {
                if (NonSparePumpCount > 0)
                {
                    return TechnicalDatabase.GetItemFromTable<TabSSMPPStation>(
                        TabSSMPPStation.tblSSMPPStationWeightList,
                        PowerPerPump_MW,
                        TabSSMPPStation.PowerPerPump,
                        QUnitID.Mechanical_power_Megawatts,
                        TabSSMPPStation.PumpWeight,
                        QUnitID.Mass_Tonnes);
                }
                return 0.0;
            }
        }

        /// <summary>
        /// Per-pump weight times NonSparePumpCount, so spare pumps add no weight.
        /// </summary>
        public double PumpWeight_te => PumpWeightPerPump_te*NonSparePumpCount;

        /// <summary>
        /// Same lookup as the pump weight but reads the MotorWeight column.
        /// </summary>
        public double MotorWeightPerPump_te
        {
            get
            {
                if (NonSparePumpCount > 0)
                {
                    return TechnicalDatabase.GetItemFromTable<TabSSMPPStation>(
                        TabSSMPPStation.tblSSMPPStationWeightList,
                        PowerPerPump_MW,
                        TabSSMPPStation.PowerPerPump,
                        QUnitID.Mechanical_power_Megawatts,
                        TabSSMPPStation.MotorWeight,
                            QUnitID.Mass_Tonnes);
                }
                return 0.0;
            }
        }

        public double MotorWeight_te => MotorWeightPerPump_te * NonSparePumpCount;

        /// <summary>
        /// Same lookup again, reading the ModuleFrameWeight column.
        /// </summary>
        public double PumpModuleFrameWeightPerPump_te
        {
            get
            {
                if (NonSparePumpCount > 0)
                {
                    return TechnicalDatabase.GetItemFromTable<TabSSMPPStation>(
                        TabSSMPPStation.tblSSMPPStationWeightList,
                        PowerPerPump_MW,
                        TabSSMPPStation.PowerPerPump,
                        QUnitID.Mechanical_power_Megawatts,
                        TabSSMPPStation.ModuleFrameWeight,
                        QUnitID.Mass_Tonnes);
                }
                return 0.0;
            }
        }

        public double PumpModuleFrameWeight_te => PumpModuleFrameWeightPerPump_te * NonSparePumpCount;

        /// <summary>
        /// Station frame weight per train: one base frame from the StationFrameWeight column plus
        /// one more for each pump beyond the first in a train, times TrainCount.
        /// </summary>
        public double FrameWeight_te
        {
            get
            {
                if (NonSparePumpCount > 0)
                {
                    double DBFrameWeight_te = TechnicalDatabase.GetItemFromTable<TabSSMPPStation>(
                        TabSSMPPStation.tblSSMPPStationWeightList,
                        PowerPerPump_MW,
                        TabSSMPPStation.PowerPerPump,
                        QUnitID.Mechanical_power_Megawatts,
                        TabSSMPPStation.StationFrameWeight,
                        QUnitID.Mass_Tonnes);

                    double DBFrameWeightPerPumpTrain_te = DBFrameWeight_te * 1.0;
                    // Math.Max keeps a train with zero or one pump at a single frame. Example:
                    // frame 10 te, 3 pumps per train, 2 trains gives (10 + 2 × 10) × 2 = 60 te.
                    double trainsWeight_te = (DBFrameWeight_te + Math.Max(0, PumpsPerTrainCount - 1) * DBFrameWeightPerPumpTrain_te) * TrainCount;

                    return trainsWeight_te;
                }

                return 0.0;
            }
        }

        /// <summary>
        /// Reads the StationPipingValvesWeight column with the same power key.
        /// </summary>
        public double PipingAndValvesWeightPerPump_te
        {
            get
            {
                if (NonSparePumpCount > 0)
                {
                    return TechnicalDatabase.GetItemFromTable<TabSSMPPStation>(
                        TabSSMPPStation.tblSSMPPStationWeightList,
                        PowerPerPump_MW,
                        TabSSMPPStation.PowerPerPump,
                        QUnitID.Mechanical_power_Megawatts,
                        TabSSMPPStation.StationPipingValvesWeight,
                        QUnitID.Mass_Tonnes);
                }
                return 0.0;
            }
        }

        public double PipingAndValvesWeight_te => PipingAndValvesWeightPerPump_te * NonSparePumpCount;
        
        /// <summary>
        /// 0 with no non-spare pumps; otherwise 2 when the SparePumpCount property read from
        /// _qPropTE is above 0, else 1.
        /// </summary>
        public int SubseaControlModuleCount => (NonSparePumpCount > 0) ? ((_qPropTE["SparePumpCount"].ToInt() > 0) ? 2 : 1) : 0; 

        /// <summary>
        /// One fixed weight from the technical database, not scaled by SubseaControlModuleCount.
        /// </summary>
        public double SubseaControlModuleWeight_te => TechnicalDatabase.GetItem(TabSSMPPStation.tblSubseaControlModuleWeight, QUnitID.Mass_Tonnes);

        /// <summary>
        /// Strictly above 20 km, so a tie-back of exactly 20 km needs no transformers.
        /// </summary>
        public bool AreTransformersRequired => Adapter.UmbilicalDistanceToTieBack_km > 20.0;

        /// <summary>
        /// Strictly above 60 km; at 60 km or less the drives count as topsides, which switches on
        /// the topsides drive weight and cost below.
        /// </summary>
        public bool AreVariableSpeedDrivesInstalledSubsea => Adapter.UmbilicalDistanceToTieBack_km > 60.0;

        /// <summary>
        /// One transformer per non-spare pump when required, otherwise 0, which also zeroes the
        /// transformer duration and the step-up transformer weight and cost.
        /// </summary>
        public int TransformerCount => AreTransformersRequired ? NonSparePumpCount : 0;

        /// <summary>
        /// A drive per non-spare pump whether it sits subsea or topsides; where it sits only
        /// changes which figures include it.
        /// </summary>
        public int VariableSpeedDriveCount => NonSparePumpCount;

        #endregion Equipments

        #region Mass

        /// <summary>
        /// Piles weight is read from the piles table keyed on PumpStationWeight_te, with the soil
        /// condition choosing which column is returned.
        /// </summary>
        public double PilesWeight_te
        {
            get
            {
                TabSSMPPStructure dataItem;
                switch (Adapter.SoilCondition)
                {
                    case SoilCondition.SoilGood:
                        dataItem = TabSSMPPStructure.tblGoodSoilCondition;
                        break;
                    case SoilCondition.SoilAverage:
                        dataItem = TabSSMPPStructure.tblAverageSoilCondition;
                        break;
                    case SoilCondition.SoilPoor:
                        dataItem = TabSSMPPStructure.tblPoorSoilCondition;
                        break;
                    default:
                        // Any soil value other than good, average or poor stops the calculation
                        // with an exception rather than guessing a column.
                        throw new ArgumentOutOfRangeException("SoilCondition", Adapter.SoilCondition, "Unknown soil condition");
                }

                return TechnicalDatabase.GetItemFromTable<TabSSMPPStructure>(
                    TabSSMPPStructure.tblPilesWeight,
                    PumpStationWeight_te,
                    TabSSMPPStructure.StationWeight,
                    QUnitID.Mass_Tonnes,
                    dataItem,
                    QUnitID.Mass_Tonnes);
            }
        }

        /// <summary>
        /// Uses the same piles table and station-weight key but reads the protection frame column;
        /// 0 when trawler protection is not required.
        /// </summary>
        public double ProtectionStructureWeight_te
        {
            get
            {
                if (Adapter.IsTrawlerProtectionRequired)
                {
                    return TechnicalDatabase.GetItemFromTable<TabSSMPPStructure>(
                        TabSSMPPStructure.tblPilesWeight,
                        PumpStationWeight_te,
                        TabSSMPPStructure.StationWeight,
                        QUnitID.Mass_Tonnes,
                        TabSSMPPStructure.tblProtectionFrameWeight,
                        QUnitID.Mass_Tonnes);
                }
                return 0.0;
            }
        }

        /// <summary>
        /// Longer tie-back distances are matched against the length map to pick a voltage option,
        /// returned in kilovolts.
        /// </summary>
        public double Voltage_kV => MppVoltage_kV.SelectNextLargestOption(Adapter.UmbilicalDistanceToTieBack_km, _mppUmbilicalLengthVoltageMap_km);

        #endregion Mass

        #region Duration

        /// <summary>
        /// Per-pump vessel hours at the water depth, times NonSparePumpCount.
        /// </summary>
        public double PumpAndMotorSupportVesselInstallationDuration_hrs =>
            Installation.GetPumpAndMotorDuration_hrs(Adapter.WaterDepth_m, Adapter.DiverlessSystems)*NonSparePumpCount;

        /// <summary>
        /// Added once, not multiplied by SubseaControlModuleCount.
        /// </summary>
        public double SubseaControlModuleSupportVesselInstallationDuration_hrs =>
            Installation.GetControlModuleDuration_hrs(Adapter.WaterDepth_m, Adapter.DiverlessSystems);

        /// <summary>
        /// Total vessel hours: frame and piping per train, pump and motor, control module,
        /// transformers per TransformerCount, and drives only when installed subsea.
        /// </summary>
        public double SupportVesselInstallationDuration_hrs
        {
            get
            {
                var waterDepth_m    = Adapter.WaterDepth_m;
                var diverlessSystem = Adapter.DiverlessSystems;

                var frameAndPipping = Installation.GetFrameAndPipingDuration_hrs(waterDepth_m, diverlessSystem) * TrainCount;
                var transformer     = Installation.GetStepDownTransformerDuration_hrs(waterDepth_m, diverlessSystem) * TransformerCount;
                // Drives installed topsides cost no subsea vessel time.
                var speedDrive      = AreVariableSpeedDrivesInstalledSubsea
                                          ? Installation.GetVariableSpeedDriveDuration_hrs(waterDepth_m, diverlessSystem) * VariableSpeedDriveCount
                                          : 0.0 ;

                return frameAndPipping + PumpAndMotorSupportVesselInstallationDuration_hrs + SubseaControlModuleSupportVesselInstallationDuration_hrs + transformer + speedDrive;
            }
        } 

        #endregion Duration

        #region Q-Engineering

        /// <summary>
        /// Diverless systems read the tblDesignKeito column and diver systems tblDesign, both keyed
        /// on NonSparePumpCount as a dimensionless value and returned in man-hours.
        /// </summary>
        public double DesignDuration_mhrs
        {
            get
            {
                var tableDefinition = Adapter.DiverlessSystems
                                          ? TabSSMPPDesProjMan.tblDesignKeito
                                          : TabSSMPPDesProjMan.tblDesign;

                return TechnicalDatabase.GetItemFromTable<TabSSMPPDesProjMan>(
                    TabSSMPPDesProjMan.tblDesProjMan,
                    NonSparePumpCount,
                    TabSSMPPDesProjMan.MppPumpCount,
                    QUnitID.Dimensionless_Dimensionless,
                    tableDefinition,
                    QUnitID.Man_time_Man_hours);
            }
        } 

        /// <summary>
        /// Same table and pump-count key, reading the project management column; it does not depend
        /// on the diver choice.
        /// </summary>
        public double ProjectManagementDuration_mhrs => TechnicalDatabase.GetItemFromTable<TabSSMPPDesProjMan>(
            TabSSMPPDesProjMan.tblDesProjMan,
            NonSparePumpCount,
            TabSSMPPDesProjMan.MppPumpCount,
            QUnitID.Dimensionless_Dimensionless,
            TabSSMPPDesProjMan.tblProjectManagement,
            QUnitID.Man_time_Man_hours);

        #endregion Q-Engineering

        #region Output Results

        /// <summary>
        /// 20% of piles weight plus the full protection, frame and piping weights. Example: 100,
        /// 30, 60 and 20 te give 20 + 30 + 60 + 20 = 130 te.
        /// </summary>
        public double ScrapMaterial_te => PilesWeight_te*0.20 + ProtectionStructureWeight_te + FrameWeight_te + PipingAndValvesWeight_te;

        #endregion Output Results
        
        #region Cost

        //Main Equipments
        public double PumpAndMotorUnitRate_perpump(QUnitID requiredUnit) =>
            CostDatabase.GetItemFromTable<TabSSMPPPumpMotor>(
                TabSSMPPPumpMotor.tblPumpMotorUnitRate,
                PowerPerPump_MW,
                TabSSMPPPumpMotor.PowerPerPump,
                QUnitID.Mechanical_power_Megawatts,
                TabSSMPPPumpMotor.PumpMotorCost,
                requiredUnit);

        /// <summary>
        /// Fixed rates from the cost database returned in the caller's unit; callers apply the
        /// module, station, transformer or drive counts.
        /// </summary>
        public double SubseaControlModuleUnitRate_permodule(QUnitID requiredUnit) => CostDatabase.GetItem(TabSSMPPStation.tblSubseaControlModuleCost, requiredUnit);

        public double FrameUnitRate_perstation(QUnitID requiredUnit) => CostDatabase.GetItem(TabSSMPPStation.tblFrameCost, requiredUnit);

        public double PipingAndValvesUnitRate_perstation(QUnitID requiredUnit) => CostDatabase.GetItem(TabSSMPPStation.tblPipingCost, requiredUnit);

        /// <summary>
        /// Rate per transformer, keyed on PowerPerPump_MW in megawatts.
        /// </summary>
        public double StepDownTransformerUnitRate_pertransformer(QUnitID requiredUnit) =>
            CostDatabase.GetItemFromTable<TabSSMPPPumpTransformer>(
                TabSSMPPPumpTransformer.tblStepDownTransformerUnitRate,
                PowerPerPump_MW,
                TabSSMPPPumpTransformer.PowerPerPump,
                QUnitID.Mechanical_power_Megawatts,
                TabSSMPPPumpTransformer.PumpTransformerCost,
                requiredUnit);

        /// <summary>
        /// Rate per drive, keyed on PowerPerPump_MW in megawatts.
        /// </summary>
        public double VariableSpeedDriveUnitRate_perdrive(QUnitID requiredUnit) =>
            CostDatabase.GetItemFromTable<TabSSMPPDrive>(
                TabSSMPPDrive.tblVariableSpeedDriveUnitRate,
                PowerPerPump_MW,
                TabSSMPPDrive.PowerPerPump,
                QUnitID.Mechanical_power_Megawatts,
                TabSSMPPDrive.PumpDriveCost,
                requiredUnit);

        #region Static Topsides Cost Estimates

        //Topsides Cost - Equipment - Control
        public static double TopsidesMasterControlStationWeight_unit(double totalMultiphasePumpingPower_MW, QUnitID unit) =>
            JetDBReader.Technical.GetItemFromTable<TabSSTXMPPControl>(
                TabSSTXMPPControl.tblMasterControlStationWeightList,
                totalMultiphasePumpingPower_MW,
                TabSSTXMPPControl.Power,
                QUnitID.Mechanical_power_Megawatts,
                TabSSTXMPPControl.MasterControlStationWeight,
                unit);

        /// <summary>
        /// Static, like the weight method above, and keyed on a total power supplied by the caller,
        /// so it can be used without an instance; the instance methods below use TotalPumpPower_MW
        /// instead.
        /// </summary>
        public static double TopsidesMasterControlStationCost(double totalMultiphasePumpingPower_MW) =>
            JetDBReader.Cost.GetItemFromTable<tblSSTXMPPControl>(
                tblSSTXMPPControl.MSCInvCostList,
                totalMultiphasePumpingPower_MW,
                tblSSTXMPPControl.MasterControlStationPower,
                QUnitID.Mechanical_power_Megawatts,
                tblSSTXMPPControl.MasterControlStationCost,
                QUnitID.Dimensionless_Dimensionless);

        /// <summary>
        /// Reads the HpuWeight column from the master control station weight list.
        /// </summary>
        public double TopsidesHydraulicPowerUnitWeight_unit(QUnitID unit) =>
            JetDBReader.Technical.GetItemFromTable<TabSSTXMPPControl>(
                TabSSTXMPPControl.tblMasterControlStationWeightList,
                TotalPumpPower_MW,
                TabSSTXMPPControl.Power,
                QUnitID.Mechanical_power_Megawatts,
                TabSSTXMPPControl.HpuWeight,
                unit);

        /// <summary>
        /// Reads the hydraulic power unit cost column from the same cost list as the master control
        /// station.
        /// </summary>
        public double TopsidesHydraulicPowerUnitCost =>
            JetDBReader.Cost.GetItemFromTable<tblSSTXMPPControl>(
                tblSSTXMPPControl.MSCInvCostList,
                TotalPumpPower_MW,
                tblSSTXMPPControl.MasterControlStationPower,
                QUnitID.Mechanical_power_Megawatts,
                tblSSTXMPPControl.HydraulicPowerUnitCost,
                QUnitID.Dimensionless_Dimensionless);

        /// <summary>
        /// Reads the TutuWeight column of the same weight list.
        /// </summary>
        public double TopsidesUmbilicalTerminationUnitWeight_unit(QUnitID unit) =>
            JetDBReader.Technical.GetItemFromTable<TabSSTXMPPControl>(
                TabSSTXMPPControl.tblMasterControlStationWeightList,
                TotalPumpPower_MW,
                TabSSTXMPPControl.Power,
                QUnitID.Mechanical_power_Megawatts,
                TabSSTXMPPControl.TutuWeight,
                unit);

        public double TopsidesUmbilicalTerminationUnitCost =>
            JetDBReader.Cost.GetItemFromTable<tblSSTXMPPControl>(
                tblSSTXMPPControl.MSCInvCostList,
                TotalPumpPower_MW,
                tblSSTXMPPControl.MasterControlStationPower,
                QUnitID.Mechanical_power_Megawatts,
                tblSSTXMPPControl.UmbilicalTerminationUnitCost,
                QUnitID.Dimensionless_Dimensionless);

        //Topsides Cost - Equipment - Processing
        public double TopsidesStepUpTransformerWeight_unit(QUnitID unit) =>
            TechnicalDatabase.GetItemFromTable<TabSSTXMPPPowerSupply>(
                TabSSTXMPPPowerSupply.tblSuppliesWeightList,
                PowerPerPump_MW,
                TabSSTXMPPPowerSupply.PowerPerPump,
                QUnitID.Mechanical_power_Megawatts,
                TabSSTXMPPPowerSupply.tblStepUpTransformerWeightList,
                unit) * TransformerCount;

        /// <summary>
        /// Cost rate fetched in megawatt terms, times PowerPerPump_MW, times TransformerCount.
        /// Example: rate r, 5 MW per pump and 3 transformers give r × 15; with no transformers the
        /// result is 0.
        /// </summary>
        public double TopsidesStepUpTransformerCost => CostDatabase.GetItem(tblSSTXMPPEquipment.tblTransformerCP, QUnitID.Mechanical_power_Megawatts) * PowerPerPump_MW * TransformerCount;

        /// <summary>
        /// Topsides drive weight applies only when drives are not installed subsea (tie-back of 60
        /// km or less); it is scaled by VariableSpeedDriveCount, so the subsea and topsides drive
        /// figures never both count.
        /// </summary>
        public double TopsidesVariableSpeedDriveWeight_unit(QUnitID unit)
        {
            if (!AreVariableSpeedDrivesInstalledSubsea)
            {
                return TechnicalDatabase.GetItemFromTable<TabSSTXMPPPowerSupply>(
                    TabSSTXMPPPowerSupply.tblSuppliesWeightList,
                    PowerPerPump_MW,
                    TabSSTXMPPPowerSupply.PowerPerPump,
                    QUnitID.Mechanical_power_Megawatts,
                    TabSSTXMPPPowerSupply.tblVariableSpeedDriveWeightList,
                    unit) * VariableSpeedDriveCount;
            }
            return 0.0;
        }

        /// <summary>
        /// Same rule as the drive weight: a drive cost per pump from PowerPerPump_MW, times
        /// VariableSpeedDriveCount, and 0 when the drives sit subsea.
        /// </summary>
        public double TopsidesVariableSpeedDriveCost
        {
            get
            {
                if (!AreVariableSpeedDrivesInstalledSubsea)
                {
                    return CostDatabase.GetItemFromTable<tblSSTXMPPDrive>(
                        tblSSTXMPPDrive.InvCostList,
                        PowerPerPump_MW,
                        tblSSTXMPPDrive.PowerPerPump,
                        QUnitID.Mechanical_power_Megawatts,
                        tblSSTXMPPDrive.DriveCost,
                        QUnitID.Dimensionless_Dimensionless) * VariableSpeedDriveCount;
                }
                return 0.0;
            }
        } 

        #endregion Static Topsides Cost Estimates
        
        #endregion Cost

        #endregion object properties

        #region overrides

        /// <summary>
        /// Station weight: pump, motor, module frame, station frame and piping weights plus a
        /// single control module weight, or 0 with no non-spare pumps. The piles and protection
        /// lookups are keyed on this total.
        /// </summary>
        protected override double GetPumpStationWeight_te
        {
            get
            {
                if (NonSparePumpCount > 0)
                {
                    return PumpWeight_te + MotorWeight_te + PumpModuleFrameWeight_te + FrameWeight_te + PipingAndValvesWeight_te + SubseaControlModuleWeight_te;
                }
                return 0.0;
            }
        }

        #endregion overrides
        
        #region private methods

        /// <summary>
        /// Vessel installation hours by water depth for each kind of equipment, with a diver and a
        /// diverless array for each.
        /// </summary>
        private static class Installation
        {
            /// <summary>
            /// Depth axis in metres, 13 points from 0 to 6000. Each duration array pairs with it
            /// index for index, so a new depth point needs a value in every array.
            /// </summary>
            private static readonly double[] _waterDepth_m = { 0.0, 50.0, 100.0, 200.0, 500.0, 1000.0, 2000.0, 3000.0, 4000.0, 4500.0, 5000.0, 5500.0, 6000.0 };

            /// <summary>
            /// The diver and diverless arrays differ only at depths up to 200 m; from 500 m on they
            /// hold the same values.
            /// </summary>
            private static readonly double[] _frameAndPipingDiver_hrs    = { 190.0, 191.0, 193.0, 198.0, 306.0, 335.0, 394, 454.0, 512.0, 541.0, 572.0, 598.0, 628.0 };
            private static readonly double[] _frameAndPipingDiverless_hrs= { 247.0, 248.0, 251.0, 257.0, 306.0, 335.0, 394, 454.0, 512.0, 541.0, 572.0, 598.0, 628.0 };

            private static readonly double[] _pumpAndMotorDiver_hrs      = { 8.0, 8.0, 8.0, 8.0, 13.0, 16.0, 22.0, 28.0, 34.0, 37.0, 40.0, 43.0, 46.0 };
            private static readonly double[] _pumpAndMotorDiverless_hrs  = { 10.0, 10.0, 10.0, 10.0, 13.0, 16.0, 22.0, 28.0, 34.0, 37.0, 40.0, 43.0, 46.0 };

            private static readonly double[] _controlModuleDiver_hrs    = { 8.0, 8.0, 8.0, 8.0, 13.0, 16.0, 22.0, 28.0, 34.0, 37.0, 40.0, 43.0, 46.0 };
            private static readonly double[] _controlModuleDiverless_hrs= { 10.0, 10.0, 10.0, 10.0, 13.0, 16.0, 22.0, 28.0, 34.0, 37.0, 40.0, 43.0, 46.0 };

            private static readonly double[] _stepDownTransformerDiver_hrs = { 14.0, 14.0, 14.0, 14.0, 21.0, 24.0, 30.0, 36.0, 42.0, 45.0, 48.0, 51.0, 54.0 };
            private static readonly double[] _stepDownTransformerDiverless_hrs= { 18.0, 18.0, 18.0, 18.0, 21.0, 24.0, 30.0, 36.0, 42.0, 45.0, 48.0, 51.0, 54.0 };

            private static readonly double[] _variableSpeedDriveDiver_hrs = { 9.00, 9.0, 9.0, 9.0, 16.0, 19.0, 25.0, 31.0, 37.0, 40.0, 43.0, 46.0, 49.0 };
            private static readonly double[] _variableSpeedDriveDiverless_hrs = { 13.0, 13.0, 13.0, 13.0, 16.0, 19.0, 25.0, 31.0, 37.0, 40.0, 43.0, 46.0, 49.0 };


            /// <summary>
            /// Picks the array by the diverless flag and passes it with the depth axis and the
            /// depth to Interpolation.OneDimensional.
            /// </summary>
            public static double GetFrameAndPipingDuration_hrs(double waterDepth_m, bool diverlessSystems)
            {
                var durationData = diverlessSystems ? _frameAndPipingDiverless_hrs : _frameAndPipingDiver_hrs;
                return Interpolation.OneDimensional(waterDepth_m, _waterDepth_m, durationData);
            }

            /// <summary>
            /// Hours for a single pump and motor; the caller multiplies by the pump count.
            /// </summary>
            public static double GetPumpAndMotorDuration_hrs(double waterDepth_m, bool diverlessSystems)
            {
                var durationData = diverlessSystems ? _pumpAndMotorDiverless_hrs : _pumpAndMotorDiver_hrs;
                return Interpolation.OneDimensional(waterDepth_m, _waterDepth_m, durationData);
            }

            /// <summary>
            /// Hours for a single control module.
            /// </summary>
            public static double GetControlModuleDuration_hrs(double waterDepth_m, bool diverlessSystems)
            {
                var durationData = diverlessSystems ? _controlModuleDiverless_hrs :  _controlModuleDiver_hrs;
                return Interpolation.OneDimensional(waterDepth_m, _waterDepth_m, durationData);
            }

            /// <summary>
            /// Hours per transformer; the caller multiplies by TransformerCount.
            /// </summary>
            public static double GetStepDownTransformerDuration_hrs(double waterDepth_m, bool diverlessSystems)
            {
                var durationData = diverlessSystems ? _stepDownTransformerDiverless_hrs : _stepDownTransformerDiver_hrs;
                return Interpolation.OneDimensional(waterDepth_m, _waterDepth_m, durationData);
            }

            /// <summary>
            /// Hours per drive; the caller multiplies by VariableSpeedDriveCount.
            /// </summary>
            public static double GetVariableSpeedDriveDuration_hrs(double waterDepth_m, bool diverlessSystems)
            {
                var durationData = diverlessSystems ? _variableSpeedDriveDiverless_hrs : _variableSpeedDriveDiver_hrs;
                return Interpolation.OneDimensional(waterDepth_m, _waterDepth_m, durationData);
            }
        }
        
        #endregion private methods
    }
}
