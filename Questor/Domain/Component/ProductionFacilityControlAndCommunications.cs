/*
 * Works out the control system, communication method, electrical power demand and total dry weight
 * of a production facility's control and communications, and lists them as equipment. Both
 * IQTechnicalEngine.Calculate and Recalculate run LoadDefaults. LoadDefaults makes sure an adapter
 * exists, picks the control and communication methods from onshore database flags, and looks up
 * power demand by design rate. It then adds a skid mass lookup to a communication unit mass. Every
 * result is written into the shared _qPropTE property set, which is read back within the
 * calculation and again by GetEquipment when it builds the equipment list. The property
 * definitions are loaded once per type in the static constructor and shared by all instances.
 */
using System;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    public class ProductionFacilityControlAndCommunications : QFieldDevSubComponent,
                                                              IQTechnicalEngine,
                                                              IRecalculable,
                                                              IEquipmentSystem
    {
        // following should be static because do not want one read per instance
        private static QProperties _PropertyListForType;
        /// <summary>
        /// Supplies the station kind (manifold or not), the oil-or-gas case and the design rates.
        /// It stays null after the one-argument constructor until LoadDefaults puts a default
        /// adapter in its place.
        /// </summary>
        private IProductionFacilityControlAndCommunicationsAdapter _Adapter;

        static ProductionFacilityControlAndCommunications()
        {
            // A static constructor runs once, before the type is first used, so every instance
            // shares this one list of definitions rather than reading the resource again. The
            // name-constant class is passed along with the resource path.
            _PropertyListForType = GetPropertiesFromResource(@"RalnoTo.Questor.Domain.Component.SubComponents.ControlAndCommunications.QProperties.xml",
                                                             typeof(PropertyName));
        }

        private void InitPropertiesInstance()
        {
            // want the same properties as a class. Don't want these properties added to the other properties (and thus the db)
            // so Instanceproperties is dull.
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        internal ProductionFacilityControlAndCommunications(string DisplayName) : base(DisplayName)
        {
            // This constructor leaves _Adapter null. Any calculation made from this instance
            // therefore relies on LoadDefaults creating the default adapter.
            Init();
        }

        internal ProductionFacilityControlAndCommunications(string DisplayName, IProductionFacilityControlAndCommunicationsAdapter Adapter)
            : base(DisplayName, Adapter)
        {
            // Stored here as well as passed to the base so that the calculations below can reach
            // the facility-specific members the subclass adapter adds.
            _Adapter = Adapter;
            Init();
        }

        /// <summary>
        /// shared bits for constructors.
        /// </summary>
        private void Init()
        {
            InitPropertiesInstance();
        }

        private void LoadDefaults()
        {
            // Without this fallback, the first use of IsManifoldStation or OilCase would fail on
            // an instance built without an adapter. The substitute is kept in the field, so later
            // recalculations reuse it.
            if (_Adapter == null)
            {
                _Adapter = new DefaultProductionFacilityControlAndCommunicationsAdapter();
            }


            // The order matters. This call writes ControlSystem and Communications, and
            // CalculateTotalWeight reads those two values back. If the order were swapped, the
            // weight would be worked out from the previous choices.
            CalculateControlAndCommunications(_qPropTE["ControlSystem"], _qPropTE["Communications"], _qPropTE["PowerDemand"]);
            CalculateTotalWeight();
        }

        private void CalculateControlAndCommunications(QValue ControlMethod, QValue CommunicationMethod, QValue PowerDemand)
        {
            JetDBReader DB = JetDBReader.TechnicalOnshore;

            // The flags are checked in order of precedence: the basic flag beats the conventional
            // one, and if neither is set, distributed control is used. For example, with both the
            // basic and conventional flags true, the result is BasicControl. The manifold override
            // below then replaces whatever was chosen here.
            if (DB.GetItemAsBool(TabGengInput.UseBasicControlMethod))
                ControlMethod.Parse((int)ControlType.BasicControl);
            else if (DB.GetItemAsBool(TabGengInput.UseConventionalControlMethod))
                ControlMethod.Parse((int)ControlType.ConventionalControl);
            else
                ControlMethod.Parse((int)ControlType.DistributedControl);

            // manifolds don't have any control stations ...
            if (_Adapter.IsManifoldStation)
                ControlMethod.Parse((int)ControlType.BasicControl);

            // The same precedence applies to communications: satellite beats microwave, and cable
            // is used when neither flag is set. Unlike the control method, this choice has no
            // manifold override.
            if (DB.GetItemAsBool(TabGengInput.UseSatelliteCommunication))
                CommunicationMethod.Parse((int)CommunicationType.SatelliteCommunication);
            else if (DB.GetItemAsBool(TabGengInput.UseMicrowaveCommunication))
                CommunicationMethod.Parse((int)CommunicationType.MicrowaveCommunication);
            else
                CommunicationMethod.Parse((int)CommunicationType.CableCommunication);

            bool OilCase = _Adapter.OilCase;
            JetDBReader TDB = JetDBReader.TechnicalGlobal;

            double DesignRate = 0;
            QUnitID rateUnit;
            TabPRControlCommPowerDemand powerDemandAdj;
            // A manifold station is sized with a zero design rate, so it takes the first row of the
            // power demand table. It also uses the oil production column and the oil rate unit,
            // whether the case is oil or gas.
            if (_Adapter.IsManifoldStation)
            {
                DesignRate = 0;
                rateUnit = QUnitID.Liquid_volume_flow_Barrels_per_day;
                powerDemandAdj = TabPRControlCommPowerDemand.PR_OilProduction;
            }
            else if (OilCase)
            {
                DesignRate = _Adapter.OilDesignRateBBlPerDay;
                rateUnit = QUnitID.Liquid_volume_flow_Barrels_per_day;
                powerDemandAdj = TabPRControlCommPowerDemand.PR_OilProduction;
            }
            else
            {
                DesignRate = _Adapter.GasDesignRateMMScfd;
                rateUnit = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
                powerDemandAdj = TabPRControlCommPowerDemand.PR_GasProduction;
            }


            // The control type is read back from the value just parsed and turned into the power
            // table column for that type. Each of the three types has its own column, and any
            // other value throws instead of leaving ctRef unset.
            ControlType Ct = (ControlType)ControlMethod.ToInt();
            TabPRControlCommPowerDemand ctRef;
            switch (Ct)
            {
                case ControlType.BasicControl:
                    {
                        ctRef = TabPRControlCommPowerDemand.PR_BasicLocalPower;
                    }
                    break;
                case ControlType.ConventionalControl:
                    {

                        ctRef = TabPRControlCommPowerDemand.PR_ConventionalPower;
                    }
                    break;
                case ControlType.DistributedControl:
                    {
                        ctRef =  TabPRControlCommPowerDemand.PR_DistributedPower;
                    }
                    break;
                default:
                    throw new ApplicationException("Unknown control type for determining power requirements.");
            }

            // Power demand is looked up by design rate in the oil or gas production column and
            // read from the control type's column, in kW. The result is written into PowerDemand and
            // PowerDemandCount.
            WeightLookupCalculations.SkidWeightCalculation<TabPRControlCommPowerDemand>(TDB,
                PFControlAndCommunicationsTables.PowerDemand,
                DesignRate,
                powerDemandAdj,
                rateUnit,
                ctRef,
                QUnitID.Mechanical_power_Kilowatts,
                PowerDemand,
                _qPropTE["PowerDemandCount"]);
        }

        /// <summary>
        /// Adds a skid mass and a communication unit mass and stores the sum as TotalWeight. Unlike
        /// the power demand lookup, a manifold station here is sized with its real oil or gas
        /// design rate, not zero. Being a manifold only changes which table is used.
        /// </summary>
        private void CalculateTotalWeight()
        {
            bool ManifoldStation = _Adapter.IsManifoldStation;

            bool OilCase = _Adapter.OilCase;

            // This reads the ControlSystem value stored by CalculateControlAndCommunications, so
            // that method must run first. A value outside the three cases matches no branch and
            // leaves TotWeight at zero. TotalWeight then holds only the communication unit mass.
            ControlType SelectedControlType = (ControlType)_qPropTE.Items("ControlSystem").ToInt();
            double TotWeight = 0;

            QUnitID rateUnit;
            double rate;
            if (OilCase)
            {
                rateUnit = QUnitID.Liquid_volume_flow_Barrels_per_day;
                rate = _Adapter.OilDesignRateBBlPerDay;
            }
            else
            {
                rateUnit = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
                rate = _Adapter.GasDesignRateMMScfd;
            }

            // Each control type has its own pair of mass tables, one for manifolds and one for
            // production stations. Within each pair, the mass is looked up in the oil or gas flow column.
            // The call arguments are the same across all six branches apart from the table type.
            switch (SelectedControlType)
            {
                case ControlType.BasicControl:
                    {
                        if (ManifoldStation)
                        {
                            tblPFManifoldMassBLC selCase = OilCase ? 
                                tblPFManifoldMassBLC.PFConBLCOilFlow : 
                                tblPFManifoldMassBLC.PFConBLCGasFlow;

                            // This overload returns the looked-up mass in kilograms as a double
                            // instead of writing it into a property. It is also given the
                            // CommunicationsCount property, and every branch below passes that
                            // same property.
                            TotWeight =
                                WeightLookupCalculations.SkidWeightCalculation(TechnicalOnshoreDatabase,
                                PFControlAndCommunicationsTables.ManifoldMassBLC,
                                rate,
                                selCase,
                                rateUnit,
                                tblPFManifoldMassBLC.PFConBLCMass,
                                QUnitID.Mass_Kilograms,
                                _qPropTE["CommunicationsCount"]);
                        }
                        else
                        {

                            tblPFProdStationMassBLC selCase;
                            selCase = OilCase ? 
                                tblPFProdStationMassBLC.PFConBLCOilFlow : 
                                tblPFProdStationMassBLC.PFConBLCGasFlow;

                            // Production stations use their own mass table. The rate column is
                            // chosen from the oil-or-gas case in the same way as for manifolds.
                            TotWeight =
                                WeightLookupCalculations.SkidWeightCalculation(TechnicalOnshoreDatabase,
                                PFControlAndCommunicationsTables.ProdStationMassBLC,
                                rate,
                                selCase,
                                rateUnit,
                                tblPFProdStationMassBLC.PFConBLCMass,
                                QUnitID.Mass_Kilograms,
                                _qPropTE["CommunicationsCount"]);
                        }
                    }
                    break;
                case ControlType.ConventionalControl:
                    {

                        if (ManifoldStation)
                        {
                            tblPFManifoldMassCCS selCase = OilCase ?
                                 tblPFManifoldMassCCS.PFConCCSOilFlow :
                                 tblPFManifoldMassCCS.PFConCCSGasFlow;

                            TotWeight =
                                WeightLookupCalculations.SkidWeightCalculation(TechnicalOnshoreDatabase,
                                PFControlAndCommunicationsTables.ManifoldMassCCS,
                                rate,
                                selCase,
                                rateUnit,
                                tblPFManifoldMassCCS.PFConCCSMass,
                                QUnitID.Mass_Kilograms,
                                _qPropTE["CommunicationsCount"]);
                        }
                        else
                        {
                            tblPFProdStationMassCCS selCase = OilCase ?
                                tblPFProdStationMassCCS.PFConCCSOilFlow :
                                tblPFProdStationMassCCS.PFConCCSGasFlow;
                            
                            TotWeight =
                                WeightLookupCalculations.SkidWeightCalculation(TechnicalOnshoreDatabase,
                                PFControlAndCommunicationsTables.ProdStationMassCCS,
                                rate,
                                selCase,
                                rateUnit,
                                tblPFProdStationMassCCS.PFConCCSMass,
                                QUnitID.Mass_Kilograms,
                                _qPropTE["CommunicationsCount"]);
                        }

                    }
                    break;
                case ControlType.DistributedControl:
                    {

                        if (ManifoldStation)
                        {
                            tblPFManifoldMassDCS selCase = OilCase ?
                                tblPFManifoldMassDCS.PFConDCSOilFlow :
                                tblPFManifoldMassDCS.PFConDCSGasFlow;

                            TotWeight =
                                WeightLookupCalculations.SkidWeightCalculation(TechnicalOnshoreDatabase,
                                PFControlAndCommunicationsTables.ManifoldMassDCS,
                                rate,
                                selCase,
                                rateUnit,
                                tblPFManifoldMassDCS.PFConDCSMass,
                                QUnitID.Mass_Kilograms,
                                _qPropTE["CommunicationsCount"]);
                        }
                        else
                        {
                            tblPFProdStationMassDCS selCase = OilCase ?
                                tblPFProdStationMassDCS.PFConDCSOilFlow :
                                tblPFProdStationMassDCS.PFConDCSGasFlow;

                            TotWeight =
                                WeightLookupCalculations.SkidWeightCalculation(TechnicalOnshoreDatabase,
                                PFControlAndCommunicationsTables.ProdStationMassDCS,
                                rate,
                                selCase,
                                rateUnit,
                                tblPFProdStationMassDCS.PFConDCSMass,
                                QUnitID.Mass_Kilograms,
                                _qPropTE["CommunicationsCount"]);
                        }
                    }
                    break;
            }

                    
            // Add Communication weight to "Total Weight"
            CommunicationType SelectedCommunicationType = (CommunicationType)_qPropTE.Items("Communications").ToInt();

            // The starting value is the same entry as the cable-manifold choice. A communication
            // type outside the three cases keeps it, so a unit mass is always added.
            DataItem UnitWeightToUse = TablPFCommunicationMass.MicrowaveAndCommunications_kg;
            // The unit mass is chosen by communication type and station kind. For example, a
            // non-manifold station with microwave gets MicrowaveUnit_kg, while a manifold with
            // microwave gets the unit without antenna and dish.
            switch (SelectedCommunicationType)
            {
                case CommunicationType.CableCommunication:
                    {
                        if (ManifoldStation)
                        {
                            UnitWeightToUse = TablPFCommunicationMass.MicrowaveAndCommunications_kg;
                        }
                        else
                        {
                            UnitWeightToUse = TablPFCommunicationMass.CCSAndOTEL_kg;
                        }
                    }
                    break;
                case CommunicationType.MicrowaveCommunication:
                    {
                        if (ManifoldStation)
                        {
                            UnitWeightToUse = TablPFCommunicationMass.MicrowaveUnitWithoutAntennaAndDish_kg;
                        }
                        else
                        {
                            UnitWeightToUse = TablPFCommunicationMass.MicrowaveUnit_kg;
                        }
                    }
                    break;
                case CommunicationType.SatelliteCommunication:
                    {
                        if (ManifoldStation)
                        {
                            UnitWeightToUse = TablPFCommunicationMass.AntennaAndDish_kg;
                        }
                        else
                        {
                            UnitWeightToUse = TablPFCommunicationMass.SatelliteUnit_kg;
                        }
                    }
                    break;
            }

            // The chosen unit mass is read in kilograms, the same unit as the skid mass, so the
            // two can be added directly. For example, a 1200 kg skid plus a 150 kg unit stores
            // 1350 kg as TotalWeight.
            double UnitWeight = TechnicalOnshoreDatabase.GetItem(UnitWeightToUse, QUnitID.Mass_Kilograms);

            double CalculatedTotalWeight = TotWeight + UnitWeight;

            _qPropTE.Items("TotalWeight").Parse(CalculatedTotalWeight, QUnitID.Mass_Kilograms);
        }

        #region IQTechnicalEngine Members

        /// <summary>
        /// A full calculation is just LoadDefaults, which recomputes every output from the adapter
        /// and the database flags.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            LoadDefaults();
        }

        /// <summary>
        /// The setter replaces the whole property set. Later calculations and GetEquipment then
        /// read and write the new set, not the one built from the shared definitions.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion


        #region enums

        /// <summary>
        /// These strings must match the keys the calculations use on _qPropTE. Several of those
        /// lookups use literal strings instead of these constants, so a rename here would not carry
        /// over to them.
        /// </summary>
        public static class PropertyName
        {
            public const string ControlSystem = "ControlSystem";
            public const string Communications = "Communications";
            public const string PowerDemand = "PowerDemand";
            public const string TotalWeight = "TotalWeight";
            public const string PowerDemandCount = "PowerDemandCount";
            public const string CommunicationsCount = "CommunicationsCount";
        } 

        #endregion

        #region Equipment List

        /// <summary>
        /// ListDictionary enumerates in insertion order, so a list built from this shows Satellite,
        /// Microwave and Cable / fibre in that order. The keys are the enum values the calculation
        /// stores.
        /// </summary>
        public static ListDictionary UICommunicationTypesEn()
        {
            ListDictionary returnList = new ListDictionary();
            returnList.Add(CommunicationType.SatelliteCommunication, "Satellite");
            returnList.Add(CommunicationType.MicrowaveCommunication, "Microwave");
            returnList.Add(CommunicationType.CableCommunication, "Cable / fibre");
            return returnList;
        }

        /// <summary>
        /// Maps each control type to its display label in a fixed order. Each key is an enum value
        /// that CalculateControlAndCommunications can store in ControlSystem.
        /// </summary>
        public static ListDictionary UIControlTypesEn()
        {
            ListDictionary returnList = new ListDictionary();
            returnList.Add(ControlType.BasicControl, "Basic");
            returnList.Add(ControlType.ConventionalControl, "Conventional");
            returnList.Add(ControlType.DistributedControl, "Distributed");
            return returnList;
        }

        #endregion

        #region IRecalculable Members

        /// <summary>
        /// The argument is not used; every call redoes the whole calculation. ControlSystem and
        /// Communications are returned because the calculation may have overwritten both from
        /// database flags or the manifold rule.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            LoadDefaults();
            return new QValueList(new QValue[] { _qPropTE[PropertyName.ControlSystem], _qPropTE[PropertyName.Communications] });
        }

        #endregion

        #region IEquipmentSystem Members

        /// <summary>
        /// The list is built from whatever is in the property set now. Calling this before any
        /// calculation gives the values that were there before.
        /// </summary>
        public EquipmentSystem GetEquipment()
        {
            return EquipmentList.GenerateSystem(this);
        }

        private static class EquipmentList
        {
            /// <summary>
            /// Builds a single subsystem with two items. The first carries the communication
            /// method, and the second carries the control system with its power demand. The
            /// subsystem's dry weight total is TotalWeight.
            /// </summary>
            public static EquipmentSystem GenerateSystem(ProductionFacilityControlAndCommunications commsAndControl)
            {
                EquipmentSubSystem ccSubSys = new EquipmentSubSystem("Control and communications");
                // The cast is needed because Properties is implemented explicitly and can only be
                // reached through the interface.
                QProperties TEprops = ((IQTechnicalEngine)commsAndControl).Properties;
                ccSubSys.CreateEquipmentItem().AddData(EquipmentListColumn.Description, TEprops[PropertyName.Communications]);
                EquipmentItem ccItem = ccSubSys.CreateEquipmentItem();
                ccItem.AddData(EquipmentListColumn.Description, TEprops[PropertyName.ControlSystem]);
                ccItem.AddData(EquipmentListColumn.Power, TEprops[PropertyName.PowerDemand]);
                ccSubSys.SetTotal(EquipmentListColumn.DryWeight, TEprops[PropertyName.TotalWeight]);

                EquipmentSystem sys = new EquipmentSystem("Control and communications");
                sys.AddEquipmentSubSystem(ccSubSys);

                return sys;
            }
        }

        #endregion
    }
}
