/*
 * Works out whether pigging applies to a field development and, if it does, the total dry weight
 * of its pig launchers and receivers in tonnes. It then reports the result as an equipment-list
 * entry. An adapter supplies all inputs: availability, the user's choice, line diameters, fluid
 * type, whether there is a receiver, and design pressure. Results are stored in the shared
 * property set _qPropTE, with the selected flag written first and the weight derived from it.
 * GetEquipment reads only these stored values, so it reflects the most recent calculation.
 */
using System;
using System.Linq;
using System.Resources;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.QuestorShared
{
    public class Pigging : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IEquipmentSubSystem
    {
        #region PropertyTemplate
        /// <summary>
        /// Property template loaded once per type from an embedded XML resource and shared by every
        /// instance.
        /// </summary>
        private static readonly QProperties _PropertyListForType;
        
        static Pigging()
        {
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.QuestorShared.SubComponents.Pigging.QProperties.xml", typeof(PropertyName));
        }

        /// <summary>
        /// Init calls this before it sets display names on the _qPropTE entries.
        /// </summary>
        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }
        #endregion PropertyTemplate

        public static class PropertyName
        {
            public const string PiggingSelected = "PiggingSelected";
            public const string PiggingWeight = "PiggingWeight";
        }

        public Pigging(string displayName) : base(displayName)
        {
            Init();
        }

        /// <summary>
        /// Stays null after the single-argument constructor until Init substitutes a
        /// DefaultPiggingAdapter.
        /// </summary>
        private IPiggingAdapter _adapter;

        public Pigging(string displayName, IPiggingAdapter adapter) : base(displayName, adapter)
        {
            _adapter = adapter;
            Init();
        }

        private void Init()
        {
            InitPropertiesInstance();

            // Substituting a default here means no later calculation dereferences a null adapter.
            if (_adapter == null)
                _adapter = new DefaultPiggingAdapter();

            _qPropTE[PropertyName.PiggingSelected].DisplayName = _adapter.PiggingSelectedDisplayName;
            _qPropTE[PropertyName.PiggingWeight].DisplayName = _adapter.PiggingWeightDisplayName;
        }

        /// <summary>
        /// The flag is taken from the adapter only when pigging is available; otherwise it is
        /// cleared. The weight is then recomputed, so the returned list holds both the flag and its
        /// dependent value.
        /// </summary>
        private QValueList CalculateIsPiggingSelected()
        {
            var pigSelected = _qPropTE[PropertyName.PiggingSelected];

            if (_adapter.IsPiggingAvailable)
                pigSelected.Parse(_adapter.IsPiggingSelected);
            else
                pigSelected.ResetToNull();

            var result = new QValueList(pigSelected);

            result.Append(CalculatePiggingWeight());

            return result;
        }

        private QValueList CalculatePiggingWeight()
        {
            var selected = _qPropTE[PropertyName.PiggingSelected].ToBoolean();
            var weight = _qPropTE[PropertyName.PiggingWeight];

            // An unselected system gets a null weight rather than zero.
            if (selected)
            {
                var totalWeightTe = CalculateTotalPiggingWeightTe();

                weight.Parse(totalWeightTe, RalnoTo.Questor.Core.QUnitID.Mass_Tonnes);
            }
            else
                weight.ResetToNull();

            return new QValueList(weight);
        }

        /// <summary>
        /// Sums one launcher (plus receiver, if any) per pipeline diameter, so an empty diameter
        /// list gives 0. For example, two lines with a 2 t launcher and a 2 t receiver each give 8
        /// t.
        /// </summary>
        private double CalculateTotalPiggingWeightTe()
        {
            double totalWeightTe = 0;
            foreach (var diameterInch in _adapter.LineDiametersInch)
            {
                var weight = CalculatePiggingWeightPerDiameterTe(diameterInch, _adapter.IsFlowOil, _adapter.HasReceiver, _adapter.DesignPressureBarg);
                totalWeightTe += weight;
            }

            return totalWeightTe;
        }

        private static double CalculatePiggingWeightPerDiameterTe(double lineDiameterInch, bool isFlowOil, bool hasReceiver, double designPressureBarg)
        {
            var launcherWeightTe = CalculatePigBarrelTotalWeightTe(PigBarrelType.Launcher, isFlowOil, lineDiameterInch, designPressureBarg);
            // The launcher is always counted, while the receiver is added only when the adapter
            // reports one.
            var receiverWeightTe = hasReceiver ? CalculatePigBarrelTotalWeightTe(PigBarrelType.Receiver, isFlowOil, lineDiameterInch, designPressureBarg) : 0;

            return launcherWeightTe + receiverWeightTe;
        }

        private static double CalculatePigBarrelTotalWeightTe(PigBarrelType barrelType, bool isFlowOil, double lineDiameterInch, double designPressureBarg)
        {
            return PigBarrel.TotalWeightTe(barrelType, isFlowOil, lineDiameterInch, designPressureBarg);
        }

        void IQTechnicalEngine.Calculate()
        {
            CalculateIsPiggingSelected();
        }



        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }



        public QValue PiggingSelected
        {
            get { return _qPropTE[PropertyName.PiggingSelected]; }
        }

        public QValue PiggingWeight
        {
            get { return _qPropTE[PropertyName.PiggingWeight]; }
        }

        /// <summary>
        /// Dispatches on the property name, and any other name returns null. Recalculating
        /// PiggingWeight alone uses the stored flag without re-reading the adapter.
        /// </summary>
        public QValueList Recalculate(QValue valueToRecalculate)
        {
            QValueList result = null;
            switch (valueToRecalculate.Name)
            {
                case PropertyName.PiggingSelected:
                    result = CalculateIsPiggingSelected();
                    break;

                case PropertyName.PiggingWeight:
                    result = CalculatePiggingWeight();
                    break;
            }

            return result;
        }



        public EquipmentSubSystem GetEquipment()
        {
            var result = new EquipmentSubSystem("Pigging");

            // An empty subsystem is returned when pigging is not selected.
            if (PiggingSelected.ToBoolean())
            {
                var eqItem = new EquipmentItem();

                eqItem.AddData(EquipmentListColumn.Description, _adapter.EquipmentListDescription);
                // Item count is the number of line diameters, matching one barrel set per line in
                // the weight sum.
                eqItem.AddData(EquipmentListColumn.ItemCount, _adapter.LineDiametersInch.Count());
                eqItem.AddData(EquipmentListColumn.CapacityPerItem_pct, 100d);
                eqItem.AddData(EquipmentListColumn.PressureDesign, QUnitCategoryID.DesignPressure, QUnitID.Design_pressure_Bar_gauge, _adapter.DesignPressureBarg);
                // Uses the stored weight, so this value is current only if a calculation has run.
                eqItem.AddData(EquipmentListColumn.DryWeight, _qPropTE[PropertyName.PiggingWeight]);
                eqItem.AddData(EquipmentListColumn.Remarks, _adapter.EquipmentListRemarks);

                result.AddEquipmentItem(eqItem);
            }
            return result;
        }

        /// <summary>
        /// Exposes the private weight sum without touching the stored properties.
        /// </summary>
        public double UnitTestCalculateTotalPiggingWeightTe()
        {
            return CalculateTotalPiggingWeightTe();
        }
    }
}
