/*
 * Estimates the weight in tonnes of each utility system on an onshore terminal and turns those
 * weights into a two-level cost sheet of quantity and unit rate lines. The technical pass runs
 * first. It decides from the adapter which utilities are present, then works out each weight from
 * adapter weights and coefficients read from the technical global database, and stores the results
 * in the _qPropTE properties. The cost pass then walks the tree built by ResetQCostValues and
 * copies each weight property into the line of the same name, with a rate from the onshore cost
 * database. Recalculate repeats the technical pass after an edit and returns the affected
 * properties.
 */
using System;
using System.Collections.Generic;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A process-utilities subcomponent that acts as technical engine, cost engine and
    /// recalculation target at once. All three roles share the _qPropTE property set and the
    /// _qcvalRoot cost tree. Weights must exist in _qPropTE before the cost engine's Calculate
    /// copies them into the sheet.
    /// </summary>
    public class TerminalUtilities : QFieldDevSubComponent, IQTechnicalEngine, IQCostEngine, IRecalculable
    {
        #region Fields (9) 

        /// <summary>
        /// Property definitions for the whole type, loaded once by the static constructor and
        /// shared by every instance. InitPropertiesInstance refreshes unit categories against it.
        /// </summary>
        private static QProperties _PropertyListForType;

        /// <summary>
        /// Line-item names indexed by the integer value of TFULineItems. ResetQCostValues fills it
        /// and reads it back when building the cost tree.
        /// </summary>
        string[] _lineItems;
        /// <summary>
        /// Supplies every site input used here: storage, export pump and metering weights,
        /// generator set weight, terrain and the shared-utilities flag. It stays null under the
        /// public constructor until LoadDefaults installs a default adapter, and every weight and
        /// presence method dereferences it.
        /// </summary>
        private ITerminalUtilitiesAdapter _Adapter;

        #endregion Fields 

        #region Constructors (2) 

        static TerminalUtilities()
        {
            // Reads the embedded XML property definitions, matched against the constants of
            // PropertyName, so the resource and those constants must agree by name.
            _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.Utilities.QProperties.xml",
                                                                                typeof(PropertyName));
        }

        /// <summary>
        /// Builds the component without an adapter. CalculateUtilitiesPresent and
        /// CalculateUtilitiesWeight need one, so the technical engine's Calculate, which calls
        /// LoadDefaults, must run before Recalculate or the firefighting area and power queries.
        /// </summary>
        public TerminalUtilities(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        /// <summary>
        /// Keeps the adapter before Init so it is already in place when LoadDefaults runs;
        /// LoadDefaults then leaves it alone because it is not null.
        /// </summary>
        internal TerminalUtilities(string DisplayName, ITerminalUtilitiesAdapter Adapter)
            : base(DisplayName, Adapter)
        {
            _Adapter = Adapter;
            Init();
        }

        #endregion Constructors 

        #region Properties (2) 

        /// <summary>
        /// Fixed for this type: the component always reports an onshore location.
        /// </summary>
        public override ComponentLocationType ComponentLocation
        {
            get { return ComponentLocationType.LocationTypeOnshore; }
        }

        /// <summary>
        /// The cost engine's summary is the base class summary passed through unchanged, built from
        /// the same tree this class fills.
        /// </summary>
        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary
        {
            get { return base.CapexCostSummary; }
        }

        #endregion Properties 

        #region Methods (54) 

        #region Public Methods (6) 

        /// <summary>
        /// Fills each unit-rate line from the current weight properties. It does not compute
        /// weights itself, so the technical engine's Calculate (or Recalculate) must have run
        /// first, or the lines take the reset defaults of 10 t.
        /// </summary>
        void IQCostEngine.Calculate()
        {
            UpdateCostSheet();
            CalculateTotalSystemWeight();
        }

        /// <summary>
        /// Root of the cost tree that UpdateCostSheet and GetCostWeights_te walk. Assigning a new
        /// root replaces the tree built by ResetQCostValues, and later cost passes use the new
        /// tree.
        /// </summary>
        QCostValue IQCostEngine.RootCostValue
        {
            get { return _qcvalRoot; }
            set { _qcvalRoot = value; }
        }

        /// <summary>
        /// Obtains the totalised component weights for use elsewhere.
        /// Will be used by adapters, which only have access to the component level
        /// and above...
        /// </summary>
        /// <returns></returns>
        public double GetCostWeights_te()
        {
            // Starts the recursive tonnage sum at the root, so the result covers every MassLarge
            // line in the tree as last filled by the cost pass.
            return GetSubCostWeights_te(_qcvalRoot);
        }

        /// <summary>
        /// Returns the tonnes stored on the cost sheet line for one utility. It reads the sheet,
        /// not _qPropTE, so the value dates from the last cost pass.
        /// </summary>
        public double GetWeightFromCostSheet(TFULineItems item)
        {
            double quantity = 0;

            // Each case passes the enum member's own name, which matches the line name given in
            // ResetQCostValues. Main, ProcessSupport, Utilities and TotalCost match no case and
            // return 0.
            switch (item)
            {
                case TFULineItems.FlareAndVent:
                    quantity = GetWeightFromCostSheet(TFULineItems.FlareAndVent.ToString());
                    break;
                case TFULineItems.FuelGas:
                    quantity = GetWeightFromCostSheet(TFULineItems.FuelGas.ToString());
                    break;
                case TFULineItems.ChemicalInjectionAndStorage:
                    quantity = GetWeightFromCostSheet(TFULineItems.ChemicalInjectionAndStorage.ToString());
                    break;
                case TFULineItems.ClosedDrains:
                    quantity = GetWeightFromCostSheet(TFULineItems.ClosedDrains.ToString());
                    break;
                case TFULineItems.OpenDrains:
                    quantity = GetWeightFromCostSheet(TFULineItems.OpenDrains.ToString());
                    break;
                case TFULineItems.DieselStorage:
                    quantity = GetWeightFromCostSheet(TFULineItems.DieselStorage.ToString());
                    break;
                case TFULineItems.InstrumentAndPlantAir:
                    quantity = GetWeightFromCostSheet(TFULineItems.InstrumentAndPlantAir.ToString());
                    break;
                case TFULineItems.InertGas:
                    quantity = GetWeightFromCostSheet(TFULineItems.InertGas.ToString());
                    break;
                case TFULineItems.PlantWater:
                    quantity = GetWeightFromCostSheet(TFULineItems.PlantWater.ToString());
                    break;
                case TFULineItems.PlantSteam:
                    quantity = GetWeightFromCostSheet(TFULineItems.PlantSteam.ToString());
                    break;
                case TFULineItems.Firefighting:
                    quantity = GetWeightFromCostSheet(TFULineItems.Firefighting.ToString());
                    break;
                case TFULineItems.Other:
                    quantity = GetWeightFromCostSheet(TFULineItems.Other.ToString());
                    break;
            }
            return quantity;
        }

        /// <summary>
        /// Resets type, name and decimal places, then runs LoadDefaults, which derives presence and
        /// weights from the adapter. Every flag and weight set by ResetProperties is overwritten
        /// here.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            SetInitValues();
            LoadDefaults();
        }

        /// <summary>
        /// Direct access to the technical property set that every Calculate* method reads and
        /// writes. Replacing it means the PropertyName keys must still resolve in the new set.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion Public Methods 

        #region Private Methods (47) 

        /// <summary>
        /// Derives all twelve presence flags from the adapter, so any flag a user had set is
        /// replaced on every call. Fuel gas follows PowerGeneratedOnSite in both branches, and
        /// chemicals are always off.
        /// </summary>
        private void CalculateUtilitiesPresent()
        {
            // With shared utilities, plant air, inert gas, plant water and plant steam are all
            // present. Otherwise those three are absent and steam depends on terrain.
            if (_Adapter.SharedUtilities)
            {
                _qPropTE[PropertyName.FuelGasPresent].Parse(_Adapter.PowerGeneratedOnSite);
                _qPropTE[PropertyName.FlarePresent].Parse(true);
                _qPropTE[PropertyName.ClosedDrainsPresent].Parse(true);
                _qPropTE[PropertyName.OpenDrainsPresent].Parse(true);
                _qPropTE[PropertyName.PlantAirPresent].Parse(true);
                _qPropTE[PropertyName.InertGasPresent].Parse(true);
                _qPropTE[PropertyName.PlantWaterPresent].Parse(true);
                _qPropTE[PropertyName.PlantSteamPresent].Parse(true);
                _qPropTE[PropertyName.ChemicalsPresent].Parse(false);
                _qPropTE[PropertyName.DieselFuelPresent].Parse(true);
            }
            else
            {
                _qPropTE[PropertyName.FuelGasPresent].Parse(_Adapter.PowerGeneratedOnSite);
                _qPropTE[PropertyName.FlarePresent].Parse(true);
                _qPropTE[PropertyName.ClosedDrainsPresent].Parse(true);
                _qPropTE[PropertyName.OpenDrainsPresent].Parse(true);
                _qPropTE[PropertyName.PlantAirPresent].Parse(false);
                _qPropTE[PropertyName.InertGasPresent].Parse(false);
                _qPropTE[PropertyName.PlantWaterPresent].Parse(false);

                // Only swamp terrain keeps plant steam in the non-shared case. For example, a
                // swamp site gives PlantSteamPresent true, and any other terrain gives false.
                if (_Adapter.Terrain == TerrainType.Swamp)
                {
                    _qPropTE[PropertyName.PlantSteamPresent].Parse(true);
                }
                else
                {
                    _qPropTE[PropertyName.PlantSteamPresent].Parse(false);
                }

                _qPropTE[PropertyName.ChemicalsPresent].Parse(false);
                _qPropTE[PropertyName.DieselFuelPresent].Parse(true);
            }

            // Set after the branch because firefighting and the catch-all Other line are present
            // whatever the adapter says. CalculateUtilitiesWeightOther may still turn Other off.
            _qPropTE[PropertyName.FirefightingPresent].Parse(true);
            _qPropTE[PropertyName.OtherPresent].Parse(true);
        }

        /// <summary>
        /// Recomputes every utility weight and the total. Firefighting comes first because
        /// chemicals and diesel are sized from the firefighting weight. Open drains, plant air,
        /// inert gas, water and steam scale with the summed export and storage weight.
        /// </summary>
        private void CalculateUtilitiesWeight()
        {
            // Starting the total at 0 t lets the running sum below build on a clean value on each
            // pass.
            var weightProperty = _qPropTE[PropertyName.TotalWeight];
            weightProperty.Parse(0, QUnitID.Mass_Tonnes);

            // This value is passed to the firefighting calculation, but the default firefighting
            // weight is looked up from the adapter's storage volume directly.
            double StorageVolume = _Adapter.TotalStorageVolume_m3;

            // Sets FirefightingWeight and, as a side effect, recalculates the chemicals and diesel
            // weights from it, before the rest of the sum is built.
            QValue FFWeightProperty =
                CalculateUtilitiesWeightFirefighting(_qPropTE[PropertyName.FirefightingPresent],
                    StorageVolume, _qPropTE[PropertyName.FirefightingWeight]);
            QValue tempWeight = weightProperty + FFWeightProperty;

            double FirefightingWeightProperty_te =
                _qPropTE[PropertyName.FirefightingWeight].ToDouble(QUnitID.Mass_Tonnes);

            // Summed once here and shared by the five systems sized as a fraction of process
            // weight.
            double TotalSystemWeight_te = CalculateTotalSystemWeight();

            // weightProperty and tempWeight are _qPropTE[TotalWeight] itself: QValue's + adds
            // into its first operand and returns it, so the sum is stored there. Each
            // Calculate* call below also writes its own weight property as a side effect, and
            // those properties are what GetQuantity reads when the cost sheet is filled.
            weightProperty = tempWeight
                             + CalculateUtilitiesWeightFuelGas(
                                 _qPropTE[PropertyName.FuelGasPresent],
                                 _qPropTE[PropertyName.FuelGasWeight])
                             + CalculateUtilitiesWeightReliefFlare(
                                 _qPropTE[PropertyName.FlarePresent],
                                 _qPropTE[PropertyName.FlareWeight])
                             + CalculateUtilitiesWeightClosedDrains(
                                 _qPropTE[PropertyName.ClosedDrainsPresent],
                                 _qPropTE[PropertyName.ClosedDrainsWeight])
                             + CalculateUtilitiesWeightOpenDrains(
                                 _qPropTE[PropertyName.OpenDrainsPresent],
                                 TotalSystemWeight_te,
                                 _qPropTE[PropertyName.OpenDrainsWeight])
                             + CalculateUtilitiesWeightPlantAir(
                                 _qPropTE[PropertyName.PlantAirPresent],
                                 TotalSystemWeight_te,
                                 _qPropTE[PropertyName.PlantAirWeight])
                             + CalculateUtilitiesWeightInertGas(
                                 _qPropTE[PropertyName.InertGasPresent],
                                 TotalSystemWeight_te,
                                 _qPropTE[PropertyName.InertGasWeight])
                             + CalculateUtilitiesWeightPlantWater(
                                 _qPropTE[PropertyName.PlantWaterPresent],
                                 TotalSystemWeight_te,
                                 _qPropTE[PropertyName.PlantWaterWeight])
                             + CalculateUtilitiesWeightPlantSteam(
                                 _qPropTE[PropertyName.PlantSteamPresent],
                                 TotalSystemWeight_te,
                                 _qPropTE[PropertyName.PlantSteamWeight])
                             + CalculateUtilitiesWeightChemicals(
                                 _qPropTE[PropertyName.ChemicalsPresent],
                                 FirefightingWeightProperty_te,
                                 _qPropTE[PropertyName.ChemicalsWeight])
                             + CalculateUtilitiesWeightDieselFuel(
                                 _qPropTE[PropertyName.DieselFuelPresent],
                                 FirefightingWeightProperty_te,
                                 _qPropTE[PropertyName.DieselFuelWeight])
                             + CalculateUtilitiesWeightOther(
                                 _qPropTE[PropertyName.OtherPresent],
                                 _qPropTE[PropertyName.OtherWeight]);
        }

        /// <summary>
        /// Every present utility weight goes through this after parsing. It lets
        /// UtilityWeight.EnsureAtLeastMinimumWeight act on the QValue in place; absent utilities
        /// are nulled and skip it.
        /// </summary>
        private void WeightQValueTrim(QValue WeightQValue)
        {
            UtilityWeight.EnsureAtLeastMinimumWeight(WeightQValue);
        }

        /// <summary>
        /// Sizes fuel gas as the generator set weight times the module strength coefficient. For
        /// example, a 50 t generator set with a coefficient of 0.2 gives 10 t before the
        /// minimum-weight step.
        /// </summary>
        private QValue CalculateUtilitiesWeightFuelGas
            (QValue FuelGasPresent, QValue Weight)
        {
            if (FuelGasPresent.ToBoolean())
            {
                double WeightStrengthT2 =
                    JetDBReader.TechnicalGlobal.GetItem(DataItem.Fuel_GasModuleStrength, QUnitID.Dimensionless_Dimensionless);
                double WeightGenSet = _Adapter.GeneratorSetWeight_te;

                Weight.Parse(WeightGenSet * WeightStrengthT2, QUnitID.Mass_Tonnes);
                WeightQValueTrim(Weight);
            }
            else
            {
                Weight.ResetToNull();
            }
            return Weight;
        }

        /// <summary>
        /// Sizes relief and flare as the largest of several scaled candidates, not their sum. Each
        /// candidate is a storage, export or power figure times its own coefficient.
        /// </summary>
        private QValue CalculateUtilitiesWeightReliefFlare
            (QValue ReliefFlarePresent, QValue Weight)
        {
            if (ReliefFlarePresent.ToBoolean())
            {
                JetDBReader TechGlobal = JetDBReader.TechnicalGlobal;
                double WeightCoefficient, Candidate;
                // Starting at 0.0 means the result is never negative. If every candidate or
                // coefficient is zero, the weight is 0 before the minimum-weight step.
                double CalculatedWeight = 0.0;
                // Storage system total weight - submodule 604000
                WeightCoefficient =
                    TechGlobal.GetItem(DataItem.ReliefFlare_AtmosphericStoragePercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.AtmosphericStorage_m3;
                // Each step keeps the larger value. For example, 1000 m3 atmospheric storage times
                // 0.01 gives 10, and a later 200 t oil export pump times 0.1 gives 20, so 20 t is
                // kept unless a later candidate beats it.
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 605000
                WeightCoefficient =
                    TechGlobal.GetItem(DataItem.ReliefFlare_PressurisedStoragePercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.PressurisedStorage_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 606000 - Oil Export Pumping
                WeightCoefficient =
                    TechGlobal.GetItem(DataItem.ReliefFlare_OilExportPumpingPercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.OilExportPumpWeight_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 606400 - Oil Export Metering
                WeightCoefficient =
                    TechGlobal.GetItem(DataItem.ReliefFlare_OilExportMeteringPercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.OilExportMeteringWeight_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 610100 - NGL Export Pumping
                WeightCoefficient =
                    TechGlobal.GetItem(DataItem.ReliefFlare_NGLExportPumpingPercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.NGLExportPumpWeight_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 610300 - NGL Export Metering
                WeightCoefficient =
                    TechGlobal.GetItem(DataItem.ReliefFlare_NGLExportMeteringPercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.NGLExportMeteringWeight_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 610400 - LPG Export Pumping
                WeightCoefficient =
                    TechGlobal.GetItem(DataItem.ReliefFlare_LPGExportPumpingPercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.LPGExportPumpWeight_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 610600 - LPG Export Metering
                WeightCoefficient =
                    TechGlobal.GetItem(DataItem.ReliefFlare_LPGExportMeteringPercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.LPGExportMeteringWeight_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 610700 - Gasoline Export Pumping
                WeightCoefficient =
                    TechGlobal.GetItem(DataItem.ReliefFlare_GasolineExportPumpingPercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.GasolineExportPumpWeight_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 610900 - Gasoline Export Metering
                WeightCoefficient =
                    TechGlobal.GetItem(DataItem.ReliefFlare_GasolineExportMeteringPercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.GasolineExportMeteringWeight_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 612100 - Emergency Power
                WeightCoefficient =
                    TechGlobal.GetItem(DataItem.ReliefFlare_EmergencyPowerPercentTables,
                                       QUnitID.Dimensionless_Dimensionless);
                // Emergency power uses the generator set and emergency power weights combined. For
                // example, 50 t plus 30 t with a coefficient of 0.05 gives a candidate of 4 t.
                Candidate = _Adapter.GeneratorSetWeight_te + _Adapter.EmergencyPowerWeight_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);

                // The coefficients turn each candidate into tonnes, including the atmospheric
                // storage figure, which arrives in m3.
                Weight.Parse(CalculatedWeight, QUnitID.Mass_Tonnes);
                WeightQValueTrim(Weight);
            }
            else
            {
                Weight.ResetToNull();
            }
            return Weight;
        }

        /// <summary>
        /// Same largest-candidate rule as relief and flare, with a smaller set: storage, oil
        /// pumping and metering, NGL, LPG and gasoline pumping, and emergency power. There are no
        /// NGL, LPG or gasoline metering terms.
        /// </summary>
        private QValue CalculateUtilitiesWeightClosedDrains
            (QValue ClosedDrainsPresent, QValue Weight)
        {
            if (ClosedDrainsPresent.ToBoolean())
            {
                JetDBReader TechGlobal = JetDBReader.TechnicalGlobal;
                double WeightCoefficient, Candidate;
                // TechGlobal and JetDBReader.TechnicalGlobal are the same reader here, so the
                // mixed use below reads the same data.
                double CalculatedWeight = 0.0;
                // Storage system total weight - submodule 604100
                WeightCoefficient =
                    JetDBReader.TechnicalGlobal.GetItem(
                        DataItem.ClosedDrains_AtmosphericStoragePercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.AtmosphericStorage_m3;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 605100
                WeightCoefficient =
                    JetDBReader.TechnicalGlobal.GetItem(
                        DataItem.ClosedDrains_PressurisedStoragePercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.PressurisedStorage_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 606100 - Oil Export Pumping
                WeightCoefficient =
                    TechGlobal.GetItem(
                        DataItem.ClosedDrains_OilExportPumpingPercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.OilExportPumpWeight_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 606500 - Oil Export Metering
                WeightCoefficient =
                    TechGlobal.GetItem(DataItem.ClosedDrains_OilExportMeteringPercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.OilExportMeteringWeight_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 610200 - NGL Export Pumping
                WeightCoefficient =
                    TechGlobal.GetItem(
                        DataItem.ClosedDrains_NGLExportPumpingPercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.NGLExportPumpWeight_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 610500 - LPG Export Pumping
                WeightCoefficient =
                    TechGlobal.GetItem(
                        DataItem.ClosedDrains_LPGExportPumpingPercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.LPGExportPumpWeight_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 610800 - Gasoline Export Pumping
                WeightCoefficient =
                    TechGlobal.GetItem(
                        DataItem.ClosedDrains_GasolineExportPumpingPercent, QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.GasolineExportPumpWeight_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);
                // Submodule 612200 - Emergency Power
                WeightCoefficient =
                    TechGlobal.GetItem(DataItem.ClosedDrains_EmergencyPowerPercentTables,
                                       QUnitID.Dimensionless_Dimensionless);
                Candidate = _Adapter.GeneratorSetWeight_te + _Adapter.EmergencyPowerWeight_te;
                CalculatedWeight = Math.Max(CalculatedWeight,
                                            (Candidate) * WeightCoefficient);

                Weight.Parse(CalculatedWeight, QUnitID.Mass_Tonnes);
                WeightQValueTrim(Weight);
            }
            else
            {
                Weight.ResetToNull();
            }
            return Weight;
        }

        /// <summary>
        /// Open drains are a fixed fraction of the summed export and storage weight. For example,
        /// 500 t times a 0.02 coefficient gives 10 t.
        /// </summary>
        private QValue CalculateUtilitiesWeightOpenDrains
            (QValue OpenDrainsPresent, double TotalSystemWeight_te, QValue Weight)
        {
            if (OpenDrainsPresent.ToBoolean())
            {
                double WeightCoefficient =
                    JetDBReader.TechnicalGlobal.GetItem(DataItem.OpenDrains_CoefficientTables,
                                                        QUnitID.Dimensionless_Dimensionless);
                Weight.Parse(TotalSystemWeight_te * WeightCoefficient, QUnitID.Mass_Tonnes);
                WeightQValueTrim(Weight);
            }
            else
            {
                Weight.ResetToNull();
            }
            return Weight;
        }

        /// <summary>
        /// Same proportional rule as open drains, with the plant air coefficient. When
        /// PlantAirPresent is false, as for non-shared sites, the weight is nulled.
        /// </summary>
        private QValue CalculateUtilitiesWeightPlantAir
            (QValue PlantAirPresent, double TotalSystemWeight_te, QValue Weight)
        {
            if (PlantAirPresent.ToBoolean())
            {
                double WeightCoefficient =
                    JetDBReader.TechnicalGlobal.GetItem(DataItem.PlantAir_CoefficientTables,
                                                        QUnitID.Dimensionless_Dimensionless);
                Weight.Parse(TotalSystemWeight_te * WeightCoefficient, QUnitID.Mass_Tonnes);
                WeightQValueTrim(Weight);
            }
            else
            {
                Weight.ResetToNull();
            }
            return Weight;
        }

        /// <summary>
        /// Proportional to the summed process weight through the inert gas coefficient. It is
        /// present by default only on sites with shared utilities.
        /// </summary>
        private QValue CalculateUtilitiesWeightInertGas
            (QValue InertGasPresent, double TotalSystemWeight_te, QValue Weight)
        {
            if (InertGasPresent.ToBoolean())
            {
                double WeightCoefficient =
                    JetDBReader.TechnicalGlobal.GetItem(DataItem.InertGas_CoefficientTables,
                                                        QUnitID.Dimensionless_Dimensionless);
                Weight.Parse(TotalSystemWeight_te * WeightCoefficient, QUnitID.Mass_Tonnes);
                WeightQValueTrim(Weight);
            }
            else
            {
                Weight.ResetToNull();
            }
            return Weight;
        }

        /// <summary>
        /// Proportional to the summed process weight through the plant water coefficient. It is
        /// nulled whenever PlantWaterPresent is false.
        /// </summary>
        private QValue CalculateUtilitiesWeightPlantWater
            (QValue PlantWaterPresent, double TotalSystemWeight_te, QValue Weight)
        {
            if (PlantWaterPresent.ToBoolean())
            {
                double WeightCoefficient =
                    JetDBReader.TechnicalGlobal.GetItem(DataItem.PlantWater_CoefficientTables,
                                                        QUnitID.Dimensionless_Dimensionless);
                Weight.Parse(TotalSystemWeight_te * WeightCoefficient, QUnitID.Mass_Tonnes);
                WeightQValueTrim(Weight);
            }
            else
            {
                Weight.ResetToNull();
            }
            return Weight;
        }

        /// <summary>
        /// Proportional to the summed process weight through the plant steam coefficient. Presence
        /// comes from the shared flag or from swamp terrain.
        /// </summary>
        private QValue CalculateUtilitiesWeightPlantSteam
            (QValue PlantSteamPresent, double TotalSystemWeight_te, QValue Weight)
        {
            if (PlantSteamPresent.ToBoolean())
            {
                double WeightCoefficient =
                    JetDBReader.TechnicalGlobal.GetItem(DataItem.PlantSteam_CoefficientTables,
                                                        QUnitID.Dimensionless_Dimensionless);
                Weight.Parse(TotalSystemWeight_te * WeightCoefficient, QUnitID.Mass_Tonnes);
                WeightQValueTrim(Weight);
            }
            else
            {
                Weight.ResetToNull();
            }
            return Weight;
        }

        /// <summary>
        /// Chemicals scale with the firefighting weight. For example, 40 t times 0.05 gives 2 t.
        /// CalculateUtilitiesPresent sets ChemicalsPresent false, so in the flows shown this weight
        /// ends up null.
        /// </summary>
        private QValue CalculateUtilitiesWeightChemicals
            (QValue ChemicalsPresent, double FirefightingWeight_te, QValue Weight)
        {
            if (ChemicalsPresent.ToBoolean())
            {
                double WeightCoefficient =
                    JetDBReader.TechnicalGlobal.GetItem(DataItem.ChemicalInjection_Percent,
                                                        QUnitID.Dimensionless_Dimensionless);
                Weight.Parse(FirefightingWeight_te * WeightCoefficient, QUnitID.Mass_Tonnes);
                WeightQValueTrim(Weight);
            }
            else
            {
                Weight.ResetToNull();
            }
            return Weight;
        }

        /// <summary>
        /// Diesel is a firefighting term plus a generator set term, added together rather than
        /// compared.
        /// </summary>
        private QValue CalculateUtilitiesWeightDieselFuel
            (QValue DieselFuelPresent, double FirefightingWeight_te, QValue Weight)
        {
            if (DieselFuelPresent.ToBoolean())
            {
                JetDBReader TechGlobal = JetDBReader.TechnicalGlobal;
                double WeightCoefficient;
                double CalculatedWeight = 0.0;
                // Firefighting
                WeightCoefficient = TechGlobal.GetItem(DataItem.ChemicalInjection_Percent, QUnitID.Dimensionless_Dimensionless);
                // The firefighting term uses the ChemicalInjection_Percent coefficient, the same
                // one the chemicals weight uses.
                CalculatedWeight = FirefightingWeight_te * WeightCoefficient;
                // Gen set
                double Candidate = _Adapter.GeneratorSetWeight_te;
                WeightCoefficient = TechGlobal.GetItem(DataItem.DieselFuel_GeneratorSetPercent, QUnitID.Dimensionless_Dimensionless);
                // Example: 40 t firefighting times 0.05 gives 2 t, and a 50 t generator set times
                // 0.1 gives 5 t, for 7 t in total.
                CalculatedWeight += (Candidate) * WeightCoefficient;

                Weight.Parse(CalculatedWeight, QUnitID.Mass_Tonnes);
                WeightQValueTrim(Weight);
            }
            else
            {
                Weight.ResetToNull();
            }
            return Weight;
        }

        /// <summary>
        /// Stores the firefighting weight, then sizes chemicals and diesel from it straight away,
        /// so those two properties never lag behind a change to firefighting. The storage volume
        /// parameter is not read here.
        /// </summary>
        private QValue CalculateUtilitiesWeightFirefighting
            (QValue firefightingPresent, double TotalStorageVolume_m3, QValue weight)
        {
            if (firefightingPresent.ToBoolean())
            {
                // The firefighting weight comes from the storage-volume lookup table, not from any
                // other utility weight.
                double FirefightingStorageWeight = GetDefaultFirefightingWeight();

                weight.Parse(FirefightingStorageWeight, QUnitID.Mass_Tonnes);
                WeightQValueTrim(weight);
            }
            else
            {
                weight.ResetToNull();
            }

            // These two calls write ChemicalsWeight and DieselFuelWeight directly. Their return
            // values are the same property objects, so nothing else needs assigning.
            CalculateUtilitiesWeightChemicals(_qPropTE[PropertyName.ChemicalsPresent],
                                              weight.ToDouble(QUnitID.Mass_Tonnes),
                                              _qPropTE[PropertyName.ChemicalsWeight]);
            CalculateUtilitiesWeightDieselFuel(_qPropTE[PropertyName.DieselFuelPresent],
                                               weight.ToDouble(QUnitID.Mass_Tonnes),
                                               _qPropTE[PropertyName.DieselFuelWeight]);

            return weight;
        }

        /// <summary>
        /// Looks up the InducedWeight column, in tonnes, of the storage table against the
        /// terminal's total storage volume in the AFW column. The area and power queries use this
        /// result as the reference weight for scaling.
        /// </summary>
        private double GetDefaultFirefightingWeight()
        {
            JetDBReader TechGlobal = JetDBReader.TechnicalGlobal;
            // A throwaway integer property handed to the lookup; nothing reads it after the call.
            var tempItems = new QProperties().CreateProperty("tempItems", QValueType.Integer,
                                                             QUnitCategoryID.Dimensionless);
            return WeightLookupCalculations.SkidWeightCalculation(TechGlobal,
                                                                  DataItem.ChemicalInjection_StorageTables,
                                                                  _Adapter.TotalStorageVolume_m3,
                                                                  TabTFSafety.AFW,
                                                                  QUnitID.Liquid_volume_Cubic_metre,
                                                                  TabTFSafety.InducedWeight,
                                                                  QUnitID.Mass_Tonnes,
                                                                  tempItems);
        }

        /// <summary>
        /// Handles the catch-all Other line. When present, it is given 0 t, and a zero weight then
        /// switches the flag off, so on that path OtherPresent ends false and SetWeight nulls the
        /// weight.
        /// </summary>
        private QValue CalculateUtilitiesWeightOther(QValue otherPresent, QValue weight)
        {
            if (otherPresent.ToBoolean())
            {
                weight.Parse(0.0, QUnitID.Mass_Tonnes);
            }
            else
            {
                weight.ResetToNull();
            }

            // Compares the weight in tonnes against exact zero, so any non-zero weight, however
            // small, keeps the flag as it is.
            if (weight.ToDouble(QUnitID.Mass_Tonnes) == 0)
            {
                otherPresent.Parse(false);
            }

            // Applies the rule that an unused item carries a null weight. The list SetWeight
            // builds is not used here.
            SetWeight(otherPresent, weight);

            return weight;
        }

        /// <summary>
        /// Nulls the weight whenever the flag is false, then pairs flag and weight in a new list,
        /// in that order.
        /// </summary>
        private QValueList SetWeight(QValue used, QValue weight)
        {
            if (!used.ToBoolean())
            {
                weight.ResetToNull();
            }

            var values = new QValueList(used, weight);

            return values;
        }

        /// <summary>
        /// Sums pressurised storage and the export pump and metering weights in tonnes. Atmospheric
        /// storage (in m3), generator set and emergency power are left out. For example, 100 + 40 +
        /// 10 gives 150 t.
        /// </summary>
        private double CalculateTotalSystemWeight()
        {
            return 0.0 +
                   _Adapter.PressurisedStorage_te +
                   _Adapter.OilExportPumpWeight_te + _Adapter.NGLExportPumpWeight_te +
                   _Adapter.LPGExportPumpWeight_te + _Adapter.GasolineExportPumpWeight_te +
                   _Adapter.OilExportMeteringWeight_te + _Adapter.NGLExportMeteringWeight_te +
                   _Adapter.LPGExportMeteringWeight_te + _Adapter.GasolineExportMeteringWeight_te;
        }

        /// <summary>
        /// Scales the tabulated firefighting area by the actual firefighting weight over the
        /// default lookup weight. For example, 200 m2 with 20 t actual against 40 t default gives
        /// 100 m2. It reads the stored weight, so it reflects the last weight pass.
        /// </summary>
        public double FirefightingArea_m2()
        {
            double FirefightingAreaCount = FirefightingArea_m2(_Adapter.TotalStorageVolume_m3);
            double FirefightingStorageWeight = GetDefaultFirefightingWeight();
            double WeightFF = _qPropTE[PropertyName.FirefightingWeight].ToDouble(QUnitID.Mass_Tonnes);
            // A zero default weight would divide by zero, so the area is forced to 0 instead.
            if (FirefightingStorageWeight == 0)
            {
                FirefightingAreaCount = 0.0;
            }
            else
            {
                FirefightingAreaCount *= (WeightFF / FirefightingStorageWeight);
            }
            return FirefightingAreaCount;
        }

        /// <summary>
        /// Same storage table and AFW input as the default weight, but it reads the Area column in
        /// square metres.
        /// </summary>
        private double FirefightingArea_m2(double TotalStorageVolume_m3)
        {
            var AreaCount = new QProperties().CreateProperty("AreaCount",
                QValueType.Integer, QUnitCategoryID.Dimensionless);

            return WeightLookupCalculations.SkidWeightCalculation(TechnicalGlobalDatabase,
                                                                  DataItem.ChemicalInjection_StorageTables,
                                                                  TotalStorageVolume_m3,
                                                                  TabTFSafety.AFW,
                                                                  QUnitID.Liquid_volume_Cubic_metre,
                                                                  TabTFSafety.Area,
                                                                  QUnitID.Area_Square_metre,
                                                                  AreaCount);
        }

        /// <summary>
        /// Same scaling as the firefighting area. Tabulated power is multiplied by actual over
        /// default firefighting weight, and it is 0 when the default weight is 0, for the same
        /// divide-by-zero reason.
        /// </summary>
        public double UtilityPower_Firefighting_kW()
        {
            double FirefightingPower = FirefightingPower_kW(_Adapter.TotalStorageVolume_m3);
            double FirefightingStorageWeight = GetDefaultFirefightingWeight();
            double WeightFF = _qPropTE[PropertyName.FirefightingWeight].ToDouble(QUnitID.Mass_Tonnes);
            if (FirefightingStorageWeight == 0)
            {
                FirefightingPower = 0.0;
            }
            else
            {
                FirefightingPower *= (WeightFF / FirefightingStorageWeight);
            }
            return FirefightingPower;
        }

        /// <summary>
        /// Reads the Power column of the same storage table, keyed on total storage volume, with a
        /// scratch integer property as before.
        /// </summary>
        private double FirefightingPower_kW(double TotalStorageVolume_m3)
        {
            var tempItems = new QProperties().CreateProperty("tempItems", QValueType.Integer,
                                                             QUnitCategoryID.Dimensionless);
            return WeightLookupCalculations.SkidWeightCalculation(TechnicalGlobalDatabase,
                                                                  DataItem.ChemicalInjection_StorageTables,
                                                                  TotalStorageVolume_m3,
                                                                  TabTFSafety.AFW,
                                                                  QUnitID.Liquid_volume_Cubic_metre,
                                                                  TabTFSafety.Power,
                                                                  QUnitID.Mechanical_power_Watts,
                                                                  tempItems);
        }

        private void InitCustomQValueValidators()
        {
        }

        /// <summary>
        /// Re-binds unit categories for this instance's properties against the shared definitions.
        /// Init runs it before ResetProperties parses values in tonnes.
        /// </summary>
        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        //--------[CostSheet]---------------------------------
        #region QCosting

        private void CostLineItem(QCostValue qcvalChild, ref QCostValue qcvalParent)
        {
            // Fills one cost line and recurses through group lines. The line name is the key that
            // links the sheet to the weight properties and to the rate items, so names must match
            // the switch labels in GetQuantity and GetUnitRate.
            string name = qcvalChild.Name;

            // Group totals only recurse. Any type other than GroupTotal or UnitRateQuantity is
            // left unchanged.
            switch (qcvalChild.Type)
            {
                case QCostValue.QCostValueType.GroupTotal:
                    {
                        foreach (QCostValue t in qcvalChild.LineItems.Values)
                        {
                            CostLineItem(t, ref qcvalChild);
                        }
                    }
                    break;
                case QCostValue.QCostValueType.UnitRateQuantity:
                    {
                        //set quantity data
                        QValue qVal = GetQuantity(name);
                        // The weight is converted into the line's own quantity unit, then rounded
                        // to QuantityDP, which SetInitValues sets to 1. For example, 12.345 t
                        // becomes 12.3.
                        qcvalChild.Quantity = Maths.Round(qVal.ToDouble(qcvalChild.QuantityUnit.ID), QuantityDP);
                        //set cost data
                        qcvalChild.UnitRate = Maths.Round(GetUnitRate(name), 0);
                        // Records the category of the weight value on the line, which is MassLarge
                        // for the weight properties.
                        qcvalChild.QuantityUnitOfMeasureCategory = qVal.QUnitCategory.ToString();
                        qcvalChild.QuantityUnitCategory = qVal.QUnitCategory;
                        break;
                    }
            }
        }

        /// <summary>
        /// Maps a line name to the technical property that holds its weight. The returned object is
        /// the live property, not a copy.
        /// </summary>
        private QValue GetQuantity(string name)
        {
            QValue qVal;

            switch (name)
            {
                case "FlareAndVent":
                    qVal = _qPropTE[PropertyName.FlareWeight];
                    break;
                case "FuelGas":
                    qVal = _qPropTE[PropertyName.FuelGasWeight];
                    break;
                case "ChemicalInjectionAndStorage":
                    qVal = _qPropTE[PropertyName.ChemicalsWeight];
                    break;
                case "ClosedDrains":
                    qVal = _qPropTE[PropertyName.ClosedDrainsWeight];
                    break;
                case "OpenDrains":
                    qVal = _qPropTE[PropertyName.OpenDrainsWeight];
                    break;
                case "DieselStorage":
                    qVal = _qPropTE[PropertyName.DieselFuelWeight];
                    break;
                case "InstrumentAndPlantAir":
                    qVal = _qPropTE[PropertyName.PlantAirWeight];
                    break;
                case "InertGas":
                    qVal = _qPropTE[PropertyName.InertGasWeight];
                    break;
                case "PlantWater":
                    qVal = _qPropTE[PropertyName.PlantWaterWeight];
                    break;
                case "PlantSteam":
                    qVal = _qPropTE[PropertyName.PlantSteamWeight];
                    break;
                case "Firefighting":
                    qVal = _qPropTE[PropertyName.FirefightingWeight];
                    break;
                case "Other":
                    qVal = _qPropTE[PropertyName.OtherWeight];
                    break;
                // Names with no weight property, such as the group names, get a fresh 0 t value,
                // so those lines show zero quantity.
                default:
                    var TempVal = new QProperties().CreateProperty("test", QValueType.Real, QUnitCategoryID.MassLarge);
                    TempVal.Parse(0, QUnitID.Mass_Tonnes);
                    qVal = TempVal;
                    break;
            }

            return qVal;
        }

        /// <summary>
        /// Fetches the line's rate from the onshore cost database, in the unit a new MassLarge
        /// property carries, then rounds it for display.
        /// </summary>
        private double GetUnitRate(string name)
        {
            // Only used for its unit ID. The property's value is never read.
            var value = new QProperties().CreateProperty("DummyRate", QValueType.Real, QUnitCategoryID.MassLarge);

            double dRate = 0;
            switch (name)
            {
                case "FlareAndVent":
                    dRate = GetLineItemUnitRate(value, DataItem.Terminal_ReliefFlares);
                    break;
                case "FuelGas":
                    dRate = GetLineItemUnitRate(value, DataItem.Terminal_FuelGas);
                    break;
                case "ChemicalInjectionAndStorage":
                    dRate = GetLineItemUnitRate(value, DataItem.Terminal_ChemicalStorageAndInjection);
                    break;
                case "ClosedDrains":
                    dRate = GetLineItemUnitRate(value, DataItem.Terminal_ClosedDrains);
                    break;
                case "OpenDrains":
                    dRate = GetLineItemUnitRate(value, DataItem.Terminal_OpenDrains);
                    break;
                case "DieselStorage":
                    dRate = GetLineItemUnitRate(value, DataItem.Terminal_DieselStorage);
                    break;
                case "InstrumentAndPlantAir":
                    dRate = GetLineItemUnitRate(value, DataItem.Terminal_InstrumentAndPlantAir);
                    break;
                case "InertGas":
                    dRate = GetLineItemUnitRate(value, DataItem.Terminal_InertGas);
                    break;
                case "PlantWater":
                    dRate = GetLineItemUnitRate(value, DataItem.Terminal_PlantWater);
                    break;
                case "PlantSteam":
                    dRate = GetLineItemUnitRate(value, DataItem.Terminal_PlantSteam);
                    break;
                case "Firefighting":
                    dRate = GetLineItemUnitRate(value, DataItem.Terminal_Firefighting);
                    break;
                case "Other":
                    dRate = GetLineItemUnitRate(value, DataItem.Terminal_Other);
                    break;
            }

            // Rates under 10000 keep three significant figures, and larger rates round to the
            // nearest hundred. For example, 1234.5 becomes 1230 and 56789 becomes 56800. An
            // unmatched name leaves the rate at 0 before rounding.
            if (dRate < 10000)
            {
                dRate = Maths.RoundSigFig(dRate, 3);
            }
            else
            {
                dRate = Maths.Round(dRate, -2);
            }
            return dRate;
        }

        /// <summary>
        /// The QValue only supplies the unit in which the database returns the rate.
        /// </summary>
        private double GetLineItemUnitRate(QValue qVal, DataItem dataItem)
        {
            return CostOnshoreDatabase.GetItem(dataItem, qVal.QUnit.ID);
        }

        /// <summary>
        /// Rebuilds the cost tree from scratch. It has a TotalCost root, then two groups, Main
        /// (flare and vent, fuel gas, chemical injection and storage) and Utilities (the nine
        /// remaining systems), each holding unit-rate lines measured in MassLarge.
        /// </summary>
        private void ResetQCostValues()
        {
            //''TFU 's child level - costlineitems
            _lineItems = new string[16];

            // The slot index is the enum value, so the array needs at least 16 entries. TotalCost,
            // value 15, is given no name here.
            _lineItems[(int)TFULineItems.Main] = "Main";
            _lineItems[(int)TFULineItems.ProcessSupport] = "ProcessSupport";
            _lineItems[(int)TFULineItems.FlareAndVent] = "FlareAndVent";
            _lineItems[(int)TFULineItems.FuelGas] = "FuelGas";
            _lineItems[(int)TFULineItems.ChemicalInjectionAndStorage] = "ChemicalInjectionAndStorage";
            _lineItems[(int)TFULineItems.Utilities] = "Utilities";
            _lineItems[(int)TFULineItems.ClosedDrains] = "ClosedDrains";
            _lineItems[(int)TFULineItems.OpenDrains] = "OpenDrains";
            _lineItems[(int)TFULineItems.DieselStorage] = "DieselStorage";
            _lineItems[(int)TFULineItems.InstrumentAndPlantAir] = "InstrumentAndPlantAir";
            _lineItems[(int)TFULineItems.InertGas] = "InertGas";
            _lineItems[(int)TFULineItems.PlantWater] = "PlantWater";
            _lineItems[(int)TFULineItems.PlantSteam] = "PlantSteam";
            _lineItems[(int)TFULineItems.Firefighting] = "Firefighting";
            _lineItems[(int)TFULineItems.Other] = "Other";

            // Replaces any previous root, so references to the old tree held elsewhere no longer
            // reflect this component.
            _qcvalRoot = new QCostValue();
            var qcvalParent1 = new QCostValue();
            var qcvalChild1 = new QCostValue();
            var qcvalChild2 = new QCostValue();


            // Clears the base-class index before the leaf lines are re-registered below. Without
            // this step a rebuild would leave stale entries that name lookups could still find.
            CostValueIndexedListClear();

            //''Root Level - header
            _qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);

            //''Level 1- subcomponent   

            qcvalParent1 = _qcvalRoot.AddLineItem(_lineItems[(int)TFULineItems.Main], "Process support utilities",
                                                  QCostValue.QCostValueType.GroupTotal,
                                                  QUnitCategoryID.MassLarge);

            //''Level 2 - costlineitem & quantity
            qcvalChild1 = qcvalParent1.AddLineItem(_lineItems[(int)TFULineItems.FlareAndVent], "Flare and vent",
                                                   QCostValue.QCostValueType.UnitRateQuantity,
                                                   QUnitCategoryID.MassLarge);
            // Each leaf shows one decimal place and is registered with CostValueIndexedListAdd.
            // That registration lets GetWeightFromCostSheet find it by name.
            qcvalChild1.RoundToDP = 1;
            CostValueIndexedListAdd(qcvalChild1);

            qcvalChild1 = qcvalParent1.AddLineItem(_lineItems[(int)TFULineItems.FuelGas], "Fuel gas",
                                                   QCostValue.QCostValueType.UnitRateQuantity,
                                                   QUnitCategoryID.MassLarge);
            qcvalChild1.RoundToDP = 1;
            CostValueIndexedListAdd(qcvalChild1);

            qcvalChild1 = qcvalParent1.AddLineItem(_lineItems[(int)TFULineItems.ChemicalInjectionAndStorage],
                                                   "Chemical injection and storage",
                                                   QCostValue.QCostValueType.UnitRateQuantity,
                                                   QUnitCategoryID.MassLarge);
            qcvalChild1.RoundToDP = 1;
            CostValueIndexedListAdd(qcvalChild1);


            // The second group reuses the same parent variable. The first group is already
            // attached to the root, so nothing is lost.
            qcvalParent1 = _qcvalRoot.AddLineItem(_lineItems[(int)TFULineItems.Utilities], "General utilities",
                                                  QCostValue.QCostValueType.GroupTotal,
                                                  QUnitCategoryID.MassLarge);

            //''Level 2 - costlineitem & quantity
            qcvalChild1 = qcvalParent1.AddLineItem(_lineItems[(int)TFULineItems.ClosedDrains], "Closed drains",
                                                   QCostValue.QCostValueType.UnitRateQuantity,
                                                   QUnitCategoryID.MassLarge);
            qcvalChild1.RoundToDP = 1;
            CostValueIndexedListAdd(qcvalChild1);

            qcvalChild1 = qcvalParent1.AddLineItem(_lineItems[(int)TFULineItems.OpenDrains], "Open drains",
                                                   QCostValue.QCostValueType.UnitRateQuantity,
                                                   QUnitCategoryID.MassLarge);
            qcvalChild1.RoundToDP = 1;
            CostValueIndexedListAdd(qcvalChild1);

            qcvalChild1 = qcvalParent1.AddLineItem(_lineItems[(int)TFULineItems.DieselStorage], "Diesel storage",
                                                   QCostValue.QCostValueType.UnitRateQuantity,
                                                   QUnitCategoryID.MassLarge);
            qcvalChild1.RoundToDP = 1;
            CostValueIndexedListAdd(qcvalChild1);

            qcvalChild1 = qcvalParent1.AddLineItem(_lineItems[(int)TFULineItems.InstrumentAndPlantAir],
                                                   "Instrument and plant air", QCostValue.QCostValueType.UnitRateQuantity,
                                                   QUnitCategoryID.MassLarge);
            qcvalChild1.RoundToDP = 1;
            CostValueIndexedListAdd(qcvalChild1);

            qcvalChild1 = qcvalParent1.AddLineItem(_lineItems[(int)TFULineItems.InertGas], "Inert gas",
                                                   QCostValue.QCostValueType.UnitRateQuantity,
                                                   QUnitCategoryID.MassLarge);
            qcvalChild1.RoundToDP = 1;
            CostValueIndexedListAdd(qcvalChild1);

            qcvalChild1 = qcvalParent1.AddLineItem(_lineItems[(int)TFULineItems.PlantWater], "Plant water",
                                                   QCostValue.QCostValueType.UnitRateQuantity,
                                                   QUnitCategoryID.MassLarge);
            qcvalChild1.RoundToDP = 1;
            CostValueIndexedListAdd(qcvalChild1);

            qcvalChild1 = qcvalParent1.AddLineItem(_lineItems[(int)TFULineItems.PlantSteam], "Plant steam",
                                                   QCostValue.QCostValueType.UnitRateQuantity,
                                                   QUnitCategoryID.MassLarge);
            qcvalChild1.RoundToDP = 1;
            CostValueIndexedListAdd(qcvalChild1);

            qcvalChild1 = qcvalParent1.AddLineItem(_lineItems[(int)TFULineItems.Firefighting], "Firefighting",
                                                   QCostValue.QCostValueType.UnitRateQuantity,
                                                   QUnitCategoryID.MassLarge);
            qcvalChild1.RoundToDP = 1;
            CostValueIndexedListAdd(qcvalChild1);

            qcvalChild1 = qcvalParent1.AddLineItem(_lineItems[(int)TFULineItems.Other], "Other",
                                                   QCostValue.QCostValueType.UnitRateQuantity,
                                                   QUnitCategoryID.MassLarge);
            qcvalChild1.RoundToDP = 1;
            CostValueIndexedListAdd(qcvalChild1);
        }

        /// <summary>
        /// Visits each direct child of the root. CostLineItem then reaches the leaves through the
        /// group recursion.
        /// </summary>
        private void UpdateCostSheet()
        {
            foreach (QCostValue qcvalChild1 in _qcvalRoot.LineItems.Values)
            {
                CostLineItem(qcvalChild1, ref _qcvalRoot);
            }
        }

        /// <summary>
        /// Reads the named line's quantity in tonnes through the base class. Only names registered
        /// in ResetQCostValues are expected to resolve.
        /// </summary>
        internal double GetWeightFromCostSheet(string costValue)
        {
            return GetCostValueQuantity(costValue, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// Adds up quantities in tonnes over a cost subtree. Each node counts only if its quantity
        /// category is MassLarge, and children are summed recursively whatever the parent's
        /// category.
        /// </summary>
        private double GetSubCostWeights_te(QCostValue LineItem)
        {
            double totalWeightCost = 0;
            if (LineItem.QuantityUnitCategoryID.Equals(QUnitCategoryID.MassLarge))
            {
                double qty = LineItem.Quantity;
                // Converts from the line's own mass unit to tonnes, so lines kept in other mass
                // units still add up correctly.
                double qtyTe = CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, LineItem.QuantityUnit.ID, QUnitID.Mass_Tonnes,
                                                        qty);
                totalWeightCost += qtyTe;
            }

            foreach (QCostValue val in LineItem.LineItems.Values)
            {
                totalWeightCost += GetSubCostWeights_te(val);
            }

            return totalWeightCost;
        }

        /// <summary>
        /// Cost item names
        /// </summary>
        public static class CostItems
        {
            /// <summary>
            /// These values match the line names set in ResetQCostValues and the labels in
            /// GetQuantity and GetUnitRate. A rename must be made in all of those places together.
            /// </summary>
            public const string Main = "Main";
            public const string ProcessSupport = "ProcessSupport";
            public const string FlareAndVent = "FlareAndVent";
            public const string FuelGas = "FuelGas";
            public const string ChemicalInjectionAndStorage = "ChemicalInjectionAndStorage";
            public const string Utilities = "Utilities";
            public const string ClosedDrains = "ClosedDrains";
            public const string OpenDrains = "OpenDrains";
            public const string DieselStorage = "DieselStorage";
            public const string InstrumentAndPlantAir = "InstrumentAndPlantAir";
            public const string InertGas = "InertGas";
            public const string PlantWater = "PlantWater";
            public const string PlantSteam = "PlantSteam";
            public const string Firefighting = "Firefighting";
            public const string Other = "Other";
        }

        #endregion QCosting

        //------[Recalculate]-----------------------------------

        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // It first reruns presence and weights over all utilities, so every property is
            // current whichever one changed. The switch then picks which values go back to the
            // caller.
            QValueList ret = null;
            CalculateUtilitiesPresent();
            CalculateUtilitiesWeight();

            // Matches on the edited property's name. Either the flag or the weight of a utility
            // returns that utility's pair.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.FuelGasPresent:
                case PropertyName.FuelGasWeight:
                    ret = new QValueList(
                        _qPropTE[PropertyName.FuelGasPresent],
                        _qPropTE[PropertyName.FuelGasWeight]);
                    break;
                case PropertyName.FlarePresent:
                case PropertyName.FlareWeight:
                    ret = new QValueList(
                        _qPropTE[PropertyName.FlarePresent],
                        _qPropTE[PropertyName.FlareWeight]);
                    break;
                case PropertyName.ClosedDrainsPresent:
                case PropertyName.ClosedDrainsWeight:
                    ret = new QValueList(
                        _qPropTE[PropertyName.ClosedDrainsPresent],
                        _qPropTE[PropertyName.ClosedDrainsWeight]);
                    break;
                case PropertyName.OpenDrainsPresent:
                case PropertyName.OpenDrainsWeight:
                    ret = new QValueList(
                        _qPropTE[PropertyName.OpenDrainsPresent],
                        _qPropTE[PropertyName.OpenDrainsWeight]);
                    break;
                case PropertyName.PlantAirPresent:
                case PropertyName.PlantAirWeight:
                    ret = new QValueList(
                        _qPropTE[PropertyName.PlantAirPresent],
                        _qPropTE[PropertyName.PlantAirWeight]);
                    break;
                case PropertyName.InertGasPresent:
                case PropertyName.InertGasWeight:
                    ret = new QValueList(
                        _qPropTE[PropertyName.InertGasPresent],
                        _qPropTE[PropertyName.InertGasWeight]);
                    break;
                case PropertyName.PlantWaterPresent:
                case PropertyName.PlantWaterWeight:
                    ret = new QValueList(
                        _qPropTE[PropertyName.PlantWaterPresent],
                        _qPropTE[PropertyName.PlantWaterWeight]);
                    break;
                case PropertyName.PlantSteamPresent:
                case PropertyName.PlantSteamWeight:
                    ret = new QValueList(
                        _qPropTE[PropertyName.PlantSteamPresent],
                        _qPropTE[PropertyName.PlantSteamWeight]);
                    break;
                case PropertyName.ChemicalsPresent:
                case PropertyName.ChemicalsWeight:
                    ret = new QValueList(
                        _qPropTE[PropertyName.ChemicalsPresent],
                        _qPropTE[PropertyName.ChemicalsWeight]);
                    break;
                case PropertyName.DieselFuelPresent:
                case PropertyName.DieselFuelWeight:
                    ret = new QValueList(
                        _qPropTE[PropertyName.DieselFuelPresent],
                        _qPropTE[PropertyName.DieselFuelWeight]);
                    break;
                case PropertyName.FirefightingPresent:
                case PropertyName.FirefightingWeight:
                    // Firefighting also returns the chemicals and diesel weights, because both are
                    // derived from the firefighting weight and change with it.
                    ret = new QValueList(
                        _qPropTE[PropertyName.FirefightingPresent],
                        _qPropTE[PropertyName.FirefightingWeight]);
                    ret.Append(_qPropTE[PropertyName.ChemicalsWeight]);
                    ret.Append(_qPropTE[PropertyName.DieselFuelWeight]);
                    break;
                case PropertyName.OtherPresent:
                case PropertyName.OtherWeight:
                    ret = new QValueList(
                        _qPropTE[PropertyName.OtherPresent],
                        _qPropTE[PropertyName.OtherWeight]);
                    break;
            }

            // The running total is always appended last, since any single change alters it.
            ret.Append(_qPropTE[PropertyName.TotalWeight]);

            return ret;
        }

        #endregion Private Methods 

        #endregion Methods 

        /// <summary>
        /// Order matters: SetInitValues sets QuantityDP and the name first, unit categories are
        /// bound before values are parsed, and the cost tree is built last.
        /// </summary>
        private void Init()
        {
            SetInitValues();
            InitPropertiesInstance();
            ResetProperties();
            ResetQCostValues();
        }

        /// <summary>
        /// Called from Init and again at the start of the technical engine's Calculate, so these
        /// identity values are restored on every technical pass.
        /// </summary>
        private void SetInitValues()
        {
            ComponentType = ComponentType.TerminalUtilities;
            Name = "Process utilities";
            QuantityDP = 1;
        }

        /// <summary>
        /// Installs a default adapter only when none was given, then derives presence flags and
        /// weights from it. This makes the public constructor usable once the technical engine's
        /// Calculate has run.
        /// </summary>
        private void LoadDefaults()
        {
            if (_Adapter == null)
            {
                _Adapter = new DefaultTerminalUtilitiesAdapter();
            }

            CalculateUtilitiesPresent();
            CalculateUtilitiesWeight();
        }

        /// <summary>
        /// Starting values only. Every flag is on and every weight is 10 t except Other at 0 t. The
        /// first call to CalculateUtilitiesPresent and CalculateUtilitiesWeight overwrites all of
        /// them.
        /// </summary>
        private void ResetProperties()
        {
            _qPropTE[PropertyName.FuelGasPresent].Parse(true);

            _qPropTE[PropertyName.FlarePresent].Parse(true);

            _qPropTE[PropertyName.ClosedDrainsPresent].Parse(true);

            _qPropTE[PropertyName.OpenDrainsPresent].Parse(true);

            _qPropTE[PropertyName.PlantAirPresent].Parse(true);

            _qPropTE[PropertyName.InertGasPresent].Parse(true);

            _qPropTE[PropertyName.PlantWaterPresent].Parse(true);

            _qPropTE[PropertyName.PlantSteamPresent].Parse(true);

            _qPropTE[PropertyName.ChemicalsPresent].Parse(true);

            _qPropTE[PropertyName.DieselFuelPresent].Parse(true);

            _qPropTE[PropertyName.FirefightingPresent].Parse(true);

            _qPropTE[PropertyName.OtherPresent].Parse(true);

            // These placeholder weights are what the cost sheet would show if the cost engine ran
            // before any technical pass.
            _qPropTE[PropertyName.FuelGasWeight].Parse(10, QUnitID.Mass_Tonnes);

            _qPropTE[PropertyName.FlareWeight].Parse(10, QUnitID.Mass_Tonnes);

            _qPropTE[PropertyName.ClosedDrainsWeight].Parse(10, QUnitID.Mass_Tonnes);

            _qPropTE[PropertyName.OpenDrainsWeight].Parse(10, QUnitID.Mass_Tonnes);

            _qPropTE[PropertyName.PlantAirWeight].Parse(10, QUnitID.Mass_Tonnes);

            _qPropTE[PropertyName.InertGasWeight].Parse(10, QUnitID.Mass_Tonnes);

            _qPropTE[PropertyName.PlantWaterWeight].Parse(10, QUnitID.Mass_Tonnes);

            _qPropTE[PropertyName.PlantSteamWeight].Parse(10, QUnitID.Mass_Tonnes);

            _qPropTE[PropertyName.ChemicalsWeight].Parse(10, QUnitID.Mass_Tonnes);

            _qPropTE[PropertyName.DieselFuelWeight].Parse(10, QUnitID.Mass_Tonnes);

            _qPropTE[PropertyName.FirefightingWeight].Parse(10, QUnitID.Mass_Tonnes);

            // Other starts at zero, in line with CalculateUtilitiesWeightOther, which always gives
            // it 0 t.
            _qPropTE[PropertyName.OtherWeight].Parse(0.0, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// Keys into _qPropTE, also used as case labels in Recalculate against the edited value's
        /// Name. They must match the names defined in the embedded property resource.
        /// </summary>
        public static class PropertyName
        {
            public const string FuelGasPresent = "FuelGasPresent";
            public const string FlarePresent = "FlarePresent";
            public const string ClosedDrainsPresent = "ClosedDrainsPresent";
            public const string OpenDrainsPresent = "OpenDrainsPresent";
            public const string PlantAirPresent = "PlantAirPresent";
            public const string InertGasPresent = "InertGasPresent";
            public const string PlantWaterPresent = "PlantWaterPresent";
            public const string PlantSteamPresent = "PlantSteamPresent";
            public const string ChemicalsPresent = "ChemicalsPresent";
            public const string DieselFuelPresent = "DieselFuelPresent";
            public const string FirefightingPresent = "FirefightingPresent";
            public const string OtherPresent = "OtherPresent";
            public const string FuelGasWeight = "FuelGasWeight";
            public const string FlareWeight = "FlareWeight";
            public const string ClosedDrainsWeight = "ClosedDrainsWeight";
            public const string OpenDrainsWeight = "OpenDrainsWeight";
            public const string PlantAirWeight = "PlantAirWeight";
            public const string InertGasWeight = "InertGasWeight";
            public const string PlantWaterWeight = "PlantWaterWeight";
            public const string PlantSteamWeight = "PlantSteamWeight";
            public const string ChemicalsWeight = "ChemicalsWeight";
            public const string DieselFuelWeight = "DieselFuelWeight";
            public const string FirefightingWeight = "FirefightingWeight";
            public const string OtherWeight = "OtherWeight";
            public const string TotalWeight = "TotalWeight";
        }

        /// <summary>
        /// Values double as indexes into _lineItems. GetWeightFromCostSheet turns a member into its
        /// line name with ToString, so member names must match the cost line names.
        /// </summary>
        public enum TFULineItems
        {
            Main = 0,
            ProcessSupport = 1,
            FlareAndVent = 2,
            FuelGas = 3,
            ChemicalInjectionAndStorage = 4,
            Utilities = 5,
            ClosedDrains = 6,
            OpenDrains = 7,
            DieselStorage = 8,
            InstrumentAndPlantAir = 9,
            InertGas = 10,
            PlantWater = 11,
            PlantSteam = 12,
            Firefighting = 13,
            Other = 14,
            /// <summary>
            /// Highest index, which is why _lineItems is sized at 16. Its slot is left unnamed, and
            /// the root line uses the literal TotalCost.
            /// </summary>
            TotalCost = 15,
        }
    }
}
