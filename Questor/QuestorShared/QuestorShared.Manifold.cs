/*
 * Derives a manifold's flows, inlet and well counts, selection state, header count, pressures and
 * weight, using values pulled from an IManifoldAdapter. Subclasses supply the type-specific parts
 * through abstract hooks: selection, design pressure, weight, area and equipment item. A full
 * Calculate fills the flow and count properties first and then runs one chain: Selected, then the
 * multiphase meter flag and header count, then operating pressure, design pressure and weight.
 * Each step in that chain appends the next step's results, so the returned QValueList holds every
 * value that changed. Recalculate enters the same chain part way along, so a single edited value
 * refreshes everything that depends on it.
 */
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.QuestorShared
{
    public abstract class Manifold : QFieldDevSubComponent, IQTechnicalEngine, IManifold, IVersionCompatibilityMissingQValue, IRecalculable
    {
        /// <summary>
        /// Shared by every instance and filled once by the static constructor. The language runs
        /// the static constructor before any instance constructor, so InitPropertiesInstance never
        /// sees it unset.
        /// </summary>
        private static QProperties _PropertyListForType;
        
        /// <summary>
        /// Gives each instance a fresh ManifoldData and refreshes unit categories against the
        /// shared property list. It must run before the constructor touches _qPropTE.
        /// </summary>
        private void InitPropertiesInstance()
        {
            _manifoldData = new ManifoldData();
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Short property names that the version-compatibility lookup accepts. ProvideMissingQValue
        /// maps each one to the matching PropertyName entry.
        /// </summary>
        protected class MissingQValues
        {
            public const string DesignPressure = "DesP";
            public const string OperatingPressure = "OpP";
            public const string PlatformWellCount = "WellsPlat";
            public const string RemoteWellCount = "WellsRem";
            public const string RemoteRiserCount = "WellsRiser";
        }

        /// <summary>
        /// Keys into _qPropTE. They are also passed as the type whose constants match the entries
        /// in the XML property resource.
        /// </summary>
        public static class PropertyName
        {
            public const string Selected = "Selected";
            public const string NumberOfInlets = "NumberOfInlets";
            public const string PlatformWellCount = "PlatformWellCount";
            public const string RemoteWellCount = "RemoteWellCount";
            public const string RemoteRiserCount = "RemoteRiserCount";
            public const string HCLiquidFlow = "HCLiquidFlow";
            public const string GasFlow = "GasFlow";
            public const string WaterFlow = "WaterFlow";
            public const string MultiphaseMeterSelected = "MultiphaseMeterSelected";
            public const string OperatingPressure = "OperatingPressure";
            public const string DesignPressure = "DesignPressure";
            public const string Weight = "Weight";
            public const string NominalDiameter = "NominalDiameter";
            public const string NumberOfManifolds = "NumberOfManifolds";
        }

        protected IManifoldAdapter _Adapter;
        /// <summary>
        /// Access width in metres. It is protected, so subclasses can read it or replace the 0.5
        /// default.
        /// </summary>
        protected double _AccessWidth_m = 0.5;
        private ManifoldData _manifoldData;


        internal Manifold(string Name, IManifoldAdapter manifoldAdapter) : base(Name)
        {
            _Adapter = manifoldAdapter;
            InitPropertiesInstance();
            // Runs after InitPropertiesInstance so that the property list is in place before its
            // display name is taken from the adapter.
            _qPropTE[PropertyName.PlatformWellCount].DisplayName = _Adapter.PlatformCountDisplayName;
        }

        static Manifold()
        {
            // Loads the property definitions for all manifold instances from an embedded XML
            // resource. The PropertyName constants give the expected property names.
            _PropertyListForType = GetPropertiesFromResource(
                "RalnoTo.Questor.QuestorShared.SubComponents.Manifolding.Manifold.QProperties.xml",
                typeof(PropertyName));
        }

        protected abstract bool GetSpecificSelected();

        #region Implementation of IQTechnicalEngine
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set{ _qPropTE = value; }
        }

        void IQTechnicalEngine.Calculate()
        {
            // The flows come first and depend on nothing else. HandleLegacyWellsAndRisers has to
            // run before the inlet count is calculated, because it may lock NumberOfInlets.
            CalculateHCLiquidFlow(_qPropTE[PropertyName.HCLiquidFlow]);
            CalculateGasFlow(_qPropTE[PropertyName.GasFlow]);
            CalculateWaterFlow(_qPropTE[PropertyName.WaterFlow]);
            HandleLegacyWellsAndRisers();
            // This call already runs the whole Selected chain through its own CalculateSelected
            // call. The explicit CalculateSelected at the end runs that chain a second time, after
            // the well and riser counts have been updated.
            CalculateNumberOfInlets(_qPropTE[PropertyName.NumberOfInlets]);
            CalculatePlatformWellCount(_qPropTE[PropertyName.PlatformWellCount]);
            CalculateRemoteWellCount(_qPropTE[PropertyName.RemoteWellCount]);
            CalculateRemoteRiserCount(_qPropTE[PropertyName.RemoteRiserCount]);
            CalculateSelected(_qPropTE[PropertyName.Selected]); 
        }

        private QValueList CalculateHCLiquidFlow(QValue hcFlow)
        {
            // Takes the liquid flow from the adapter in thousand barrels per day. Returns a
            // single-item list so its result has the same shape as the other steps.
            hcFlow.Parse(_Adapter.LiquidFlow_mbpd, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            return new QValueList(hcFlow);
        }
        
        private QValueList CalculateGasFlow(QValue gasFlow)
        {
            gasFlow.Parse(_Adapter.GasFlow_mmscfd, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            return new QValueList(gasFlow);
        }
        
        private QValueList CalculateWaterFlow(QValue waterFlow)
        {
            waterFlow.Parse(_Adapter.WaterFlow_mbpd, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            return new QValueList(waterFlow);
        }

        /// <summary>
        /// Older data stored its counts as locks on the platform well and riser values. If either
        /// one is locked, their sum moves into NumberOfInlets as a locked value and both source
        /// locks are cleared. Example: 4 platform wells plus 2 risers gives 6 inlets, locked.
        /// </summary>
        private void HandleLegacyWellsAndRisers()
        {
            QValue wellsPlat = _qPropTE[PropertyName.PlatformWellCount];
            QValue wellsRemRiser = _qPropTE[PropertyName.RemoteRiserCount];
            if (wellsPlat.IsLocked || wellsRemRiser.IsLocked)
            {
                QValue numberOfInlets = _qPropTE[PropertyName.NumberOfInlets];
                int value = wellsPlat.ToInt() + wellsRemRiser.ToInt();
                numberOfInlets.Parse(value);
                numberOfInlets.IsLocked = true;
                wellsPlat.IsLocked = false;
                wellsRemRiser.IsLocked = false;
            }
            // Cleared on every run, whether or not the legacy branch was taken.
            _qPropTE[PropertyName.RemoteWellCount].IsLocked = false; // lock has no meaning here
        }

        /// <summary>
        /// Number of inlets equals number of wells plus number of risers.
        /// </summary>
        private QValueList CalculateNumberOfInlets(QValue numberOfInlets)
        {
            // The adapter supplies the value. The update list then grows with the whole Selected
            // chain, because the header count depends on the inlet count.
            numberOfInlets.Parse(_Adapter.NumberOfInlets);

            QValueList updates = new QValueList(numberOfInlets);
            updates.Append(CalculateSelected(_qPropTE[PropertyName.Selected]));
            return updates;
        }

        /// <summary>
        /// Platform well count equals "ProductionPlatformWells" of manifolding component.
        /// </summary>
        private void CalculatePlatformWellCount(QValue PlatformWellCount)
        {
            PlatformWellCount.Parse(_Adapter.PlatformWellCount);
        }

        /// <summary>
        /// Remote well count equals "ProductionRemoteRisers" of manifolding component.
        /// </summary>
        private void CalculateRemoteWellCount(QValue RemoteWellCount)
        {
            // Reads the adapter's RemoteRiserCount, the same source the riser count uses below.
            RemoteWellCount.Parse(_Adapter.RemoteRiserCount);
        }

        /// <summary>
        /// Remote rise count equals "ProductionRemoteRisers" of manifolding component.
        /// </summary>
        private void CalculateRemoteRiserCount(QValue RemoteRiserCount)
        {
            RemoteRiserCount.Parse(_Adapter.RemoteRiserCount);
        }

        /// <summary>
        /// Starts the dependent chain. When GetSelectedActive is false, Selected becomes null.
        /// Every later step reads a null Selected through ToBoolean, so none of them treats the
        /// manifold as selected.
        /// </summary>
        private QValueList CalculateSelected(QValue Selected)
        {
            if (GetSelectedActive())
            {
                bool specSelected = GetSpecificSelected();
                Selected.Parse(specSelected);
            }
            else
            {
                Selected.ResetToNull();
            }
            
            var update = new QValueList(Selected);
            // Appended in this order because the header count, pressures and weight all read
            // Selected, which was set just above.
            update.Append(CalculateMultiphaseMeterSelected(_qPropTE[PropertyName.MultiphaseMeterSelected]));
            update.Append(CalculateHeaderCount());
            return update;
        }

        /// <summary>
        /// Subclasses override this to turn selection off, which nulls Selected instead of asking
        /// GetSpecificSelected.
        /// </summary>
        protected virtual bool GetSelectedActive()
        {
            return true;
        }



        /// <summary>
        /// A value is set only for manifolds that implement IManifoldMultiphaseMetering and are
        /// selected, and then it is false. In every other case it is null.
        /// </summary>
        private QValueList CalculateMultiphaseMeterSelected(QValue MultiphaseSelected)
        {
            if (this is IManifoldMultiphaseMetering)
            {
                if (!_qPropTE[PropertyName.Selected].ToBoolean())
                {
                    MultiphaseSelected.ResetToNull();
                }
                else
                {
                    MultiphaseSelected.Parse(false);
                }
            }
            else
            {
                MultiphaseSelected.ResetToNull();
            }
            return new QValueList(MultiphaseSelected);
        }

        /// <summary>
        /// When not selected, the header count is 0. When selected, it is one header per well bay
        /// for up to 24 inlets per bay, and two per bay above that. Example: with 3 bays, 60 inlets
        /// (≤72) gives 3 headers and 80 inlets gives 6. Operating pressure is recalculated next,
        /// whatever branch was taken.
        /// </summary>
        private QValueList CalculateHeaderCount()
        {
            if (!_qPropTE[PropertyName.Selected].ToBoolean())
            {
                _qPropTE[PropertyName.NumberOfManifolds].Parse(0);
            }
            else
            {            
                int wellInletNumber = _qPropTE[PropertyName.NumberOfInlets].ToInt();
                int wellBayNumber = _Adapter.WellBayCount;
                int headerCount = 0;
                if (wellInletNumber <= 24*wellBayNumber)
                {
                    headerCount = wellBayNumber;
                }
                else
                {
                    headerCount = 2*wellBayNumber;
                }
                _qPropTE[PropertyName.NumberOfManifolds].Parse(headerCount);
            }

            QValueList ret = new QValueList();
            ret.Append(CalculateOperatingPressure(_qPropTE[PropertyName.OperatingPressure]));
            return ret;
        }

        private QValueList CalculateOperatingPressure(QValue OperatingPressure)
        {
            if (!_qPropTE[PropertyName.Selected].ToBoolean())
            {
                OperatingPressure.ResetToNull();
            }
            else
            {
                if (HasOperatingPressure)
                {
                    // Writes into the property entry, which is the same object passed in as
                    // OperatingPressure whenever the caller passes _qPropTE's entry, as both
                    // callers do.
                    _qPropTE[PropertyName.OperatingPressure].Parse(_Adapter.OpPressure_bara, QUnitID.Pressure_Bars_absolute);
                }
                else
                {
                    _qPropTE[PropertyName.OperatingPressure].ResetToNull();        
                }                
            }
            
            var ret = new QValueList(OperatingPressure);
            // Design pressure follows because subclass design-pressure hooks may read operating
            // pressure, as CalculateSafetyDesignPressureBarg does.
            ret.Append(CalculateDesignPressure(_qPropTE[PropertyName.DesignPressure]));
            return ret;
        }

        protected virtual bool HasOperatingPressure
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Null when the manifold is not selected or the subclass reports no design pressure.
        /// Otherwise it is the subclass value, in bar gauge. It then appends the weight step, which
        /// ends the chain.
        /// </summary>
        private QValueList CalculateDesignPressure(QValue ManifoldDesignPressure)
        {
            if (!_qPropTE[PropertyName.Selected].ToBoolean())
            {
                ManifoldDesignPressure.ResetToNull();
            }
            else
            {
                if (HasDesignPressure)
                {
                    double designPressure_barg = GetSpecificDesignPressure_barg();
                    ManifoldDesignPressure.Parse(designPressure_barg, QUnitID.Design_pressure_Bar_gauge);
                }
                else
                {
                    ManifoldDesignPressure.ResetToNull();
                }
            }
            var ret = new QValueList(ManifoldDesignPressure);
            ret.Append(CalculateWeight(_qPropTE[PropertyName.Weight]));
            return ret;
        }

        protected virtual bool HasDesignPressure
        {
            get
            {
                return true;
            }
        }

        protected abstract double GetSpecificDesignPressure_barg();

        private QValueList CalculateWeight(QValue Weight)
        {
            if (!_qPropTE[PropertyName.Selected].ToBoolean())
            {
                Weight.ResetToNull();
            }
            else
            {
                double OpPressure_barg = _qPropTE[PropertyName.OperatingPressure].ToDouble(QUnitID.Pressure_Bars_absolute);
                if (_qPropTE[PropertyName.NumberOfManifolds].ToInt() < 1 ||
                    (HasOperatingPressure && OpPressure_barg < 1))
                {
                    Weight.Parse(0, QUnitID.Mass_Tonnes);
                }
                else
                {
                    double weight_te = GetSpecificWeight_te();
                    Weight.Parse(weight_te, QUnitID.Mass_Tonnes);
                }
            }
            return new QValueList(Weight);
        }

        protected abstract double GetSpecificWeight_te();

        /// <summary>
        /// Helper for subclasses. A safety factor is chosen from the operating pressure and applied
        /// to it, and the factored pressure then goes through the production design-pressure
        /// conversion.
        /// </summary>
        protected double CalculateSafetyDesignPressureBarg()
        {
            double operatingPressure = _qPropTE[PropertyName.OperatingPressure].ToDouble(QUnitID.Pressure_Bars_absolute);
            var designPressureSafetyFactor = DesignPressure.DesignPressureSafetyFactor(operatingPressure);
            return DesignPressure.CalculateProductionDesignPressure_barg(operatingPressure * designPressureSafetyFactor);
        }

        protected double CalculateWellheadDesignPressureBarg()
        {
            return DesignPressure.CalculateProductionDesignPressure_barg(_Adapter.DesignWellheadPressure_bara);
        }

        /// <summary>
        /// Returns the largest remote production/test design pressure the adapter lists, or 0 when
        /// the list is empty. Example: {100, 150} gives 150.
        /// </summary>
        protected double CalculateRemoteDesignPressureBarg()
        {
            var temp = new List<double>();
            temp.AddRange(_Adapter.RemoteProdTestDesignPressuresBarg);
            var distDesignPressure = 0.0;
            if (temp.Any())
            {
                distDesignPressure = temp.Max();
            }
            
            return distDesignPressure;
        }

        /// <summary>
        /// Returns -1 when no multiphase meter is selected. Otherwise it counts through the
        /// ascending limit list up to and including the first limit that exceeds the flow. Example:
        /// with limits {10, 50, 100} and a flow of 30, the result is 2. A flow above every limit
        /// gives the count of limits, 3.
        /// </summary>
        public int MultiphaseMeterSizeIndex()
        {
            int massFlowrateSeparationIndex = -1;
            if (_qPropTE[PropertyName.MultiphaseMeterSelected].ToBoolean())
            {
                // Read only when the flag is true, and CalculateMultiphaseMeterSelected sets the
                // flag only for IManifoldMultiphaseMetering implementers.
                double flowrate = (this as IManifoldMultiphaseMetering).MultiphaseMeterLiquidFlow_Mbblpd;
                var flowrateDatabase = CostOnshoreDatabase.GetList<tblOnMfmUnitCost>(
                    (DataItem)tblOnMfmUnitCost._typ, tblOnMfmUnitCost.LIQUIDRATE, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                massFlowrateSeparationIndex = 0;
                foreach (double mfmLimit in flowrateDatabase)
                {
                    massFlowrateSeparationIndex++;
                    if (flowrate < mfmLimit)
                    {
                        break;
                    }
                }
            }
            return massFlowrateSeparationIndex;
        }

        internal bool IsSelected
        {
            get { return _qPropTE[PropertyName.Selected].ToBoolean(); }
        }

        internal int NumberOfManifolds
        {
            get
            {
                return _qPropTE[PropertyName.NumberOfManifolds].ToInt();
            }
        }
        
        internal double NominalDiameterIn
        {
            get { return _qPropTE[PropertyName.NominalDiameter].ToDouble(QUnitID.Length_Inches); }
        }
        
        internal double DesignPressureBarg
        {
            get { return _qPropTE[PropertyName.DesignPressure].ToDouble(QUnitID.Design_pressure_Bar_gauge); }
        }

        public double WeightTe
        {
            get { return _qPropTE[PropertyName.Weight].ToDouble(QUnitID.Mass_Tonnes); }
        }

        /// <summary>
        /// Not stored in a property: each read calls the subclass hook again.
        /// </summary>
        public double AreaM2
        {
            get { return GetSpecificArea_m2(); }
        }
        
        #endregion Implementation of IQTechnicalEngine



        protected abstract double GetSpecificArea_m2();
        protected abstract EquipmentItem GetSpecificEquipmentItem();
        
        /// <summary>
        /// Per-instance working data that InitPropertiesInstance creates, exposed to subclasses.
        /// </summary>
        protected ManifoldData ManifoldCalculations
        {
            get
            {
                return _manifoldData;
            }
        }

        protected IManifoldAdapter ManifoldAdapter
        {
            get
            {
                return _Adapter;
            }
        }

        #region Implementation of IVersionCompatibilityMissingQValue
        /// <summary>
        /// Used when loading data that lacks a value: maps a short name to the current property.
        /// Returns null for names it does not know.
        /// </summary>
        QValue IVersionCompatibilityMissingQValue.ProvideMissingQValue(string QValueName)
        {
            QValue missingQValue = null;
            switch (QValueName)
            {
                case MissingQValues.DesignPressure:
                    missingQValue = _qPropTE[PropertyName.DesignPressure];
                    break;
                case MissingQValues.OperatingPressure:
                    missingQValue = _qPropTE[PropertyName.OperatingPressure];
                    break;
                case MissingQValues.PlatformWellCount:
                    missingQValue = _qPropTE[PropertyName.PlatformWellCount];
                    break;
                case MissingQValues.RemoteWellCount:
                    missingQValue = _qPropTE[PropertyName.RemoteWellCount];
                    break;
                case MissingQValues.RemoteRiserCount:
                    missingQValue = _qPropTE[PropertyName.RemoteRiserCount];
                    break;
            }
            return missingQValue;
        }
        #endregion Implementation of IVersionCompatibilityMissingQValue

        #region Implementation of IEquipmentListProvider
        public EquipmentItem GetEquipmentItem()
        {
            return GetSpecificEquipmentItem();
        }
        #endregion Implementation of IEquipmentListProvider
        
        #region Implementation of IRecalculable
        /// <summary>
        /// Starts the chain at the edited value, so only that value and the values after it in the
        /// chain are refreshed. Names outside the chain, such as the flows or well counts, come
        /// back unchanged as a single-item list.
        /// </summary>
        public QValueList Recalculate(QValue valueToRecalculate)
        {
            QValueList updates;
            switch (valueToRecalculate.Name)
            {
                case PropertyName.NumberOfInlets:
                    updates = CalculateNumberOfInlets(valueToRecalculate);
                    break;
                case PropertyName.Selected:
                    updates =  CalculateSelected(valueToRecalculate);
                    break;
                case PropertyName.MultiphaseMeterSelected:
                    updates =  CalculateMultiphaseMeterSelected(valueToRecalculate);
                    break;
                case PropertyName.OperatingPressure:
                    updates =  CalculateOperatingPressure(valueToRecalculate);
                    break;
                case PropertyName.DesignPressure:
                    updates =  CalculateDesignPressure(valueToRecalculate);
                    break;
                case PropertyName.Weight:
                    updates =  CalculateWeight(valueToRecalculate);
                    break;
                default:     
                    updates = new QValueList(valueToRecalculate);     
                break;
            }
            return updates;
        }
        #endregion Implementation of IRecalculable
    }
}
