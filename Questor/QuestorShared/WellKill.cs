/*
 * Computes a well kill manifold's selection, operating and design pressure, weight and area as
 * chained calculations run by TechnicalCalculationManager. Each QValueCalculation attribute names
 * the property it computes and its local inputs, giving the order Selected, OperatingPressure,
 * DesignPressure, Weight, Area. Every step resets its result to null when the kill manifold is not
 * selected. CalculateWeight stores the manifold length and width in fields that CalculateArea
 * reads, which is why Area lists Weight as an input. Results are exposed through
 * IManifoldingEquipment, an equipment-list item and single-value recalculation.
 */
using System;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Calculation;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.QuestorShared
{
    public class WellKill : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IManifoldingAccessory
    {
       	/// <summary>
       	/// Each constant is both a property key and the target of its QValueDefinition, which
       	/// supplies the display name, value type and unit category.
       	/// </summary>
       	public static class PropertyName
        {
            [QValueDefinition("Selected", "Selected", QValueType.Boolean)]
            public const string Selected = "Selected";
            [QValueDefinition("OperatingPressure", "Operating pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string OperatingPressure = "OperatingPressure";
            [QValueDefinition("DesignPressure", "Design pressure", QValueType.Real, QUnitCategoryID.DesignPressure)]
            public const string DesignPressure = "DesignPressure";

            [WeightValidator]
            [QValueDefinition("Weight", "Weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string Weight = "Weight";
            [QValueDefinition("Area", "Area", QValueType.Real, QUnitCategoryID.AreaMedium)]
            public const string Area = "Area";
        }

        private readonly IWellKillAdapter Adapter;
        internal WellKill(string name, IWellKillAdapter adapter) : base(name, adapter)
        {
            // The adapter is assigned first because the lambda passed to InitTechnicalCalculations
            // returns this field.
            Adapter = adapter;
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            InitTechnicalCalculations(() => Adapter);
        }

        [QValueCalculation(PropertyName.Selected)]
        private void CalculateSelected(IQValueCalculationArgs<IWellKillAdapter> args)
        {
            // Selection simply mirrors the adapter's Required flag.
            args.Result.Parse(args.Adapter.Required);
        }

        [QValueCalculation(PropertyName.OperatingPressure, PropertyName.Selected)]
        private void CalculateOperatingPressure(IQValueCalculationArgs<IWellKillAdapter> args)
        {
            if (args.LocalInputs[PropertyName.Selected].ToBoolean())
            {
                args.Result.Parse(args.Adapter.OperatingPressureBara, QUnitID.Pressure_Bars_absolute);
            }
            else
            {
                args.Result.ResetToNull();
            }
        }

        [QValueCalculation(PropertyName.DesignPressure, PropertyName.Selected, PropertyName.OperatingPressure)]
        private void CalculateDesignPressure(IQValueCalculationArgs<IWellKillAdapter> args)
        {
            if (args.LocalInputs[PropertyName.Selected].ToBoolean())
            {
                double OperatingPressure_barg = args.LocalInputs[PropertyName.OperatingPressure].ToDouble(QUnitID.Pressure_Bars_absolute);

                double DesignPressureSafetyFactor = DesignPressure.DesignPressureSafetyFactor(OperatingPressure_barg);
                double WellheadDesignPressure_barg = args.Adapter.DesignWellheadPressureBara;
                // The larger of the factored operating pressure and the wellhead design pressure
                // is passed on. For example, operating 100 with factor 1.1 gives 110, and with a
                // wellhead value of 150 the call receives 150.
                double DesignPressure_barg = DesignPressure.CalculateProductionDesignPressure_barg(
                    Math.Max(OperatingPressure_barg * DesignPressureSafetyFactor,WellheadDesignPressure_barg));
                args.Result.Parse(DesignPressure_barg, QUnitID.Design_pressure_Bar_gauge);
            }
            else
            {
                args.Result.ResetToNull();
            }
        }

        /// <summary>
        /// These fields are written by CalculateWeight through out parameters and read by
        /// CalculateArea. They keep their last values when the component is deselected.
        /// </summary>
        private double _manifoldLength_m;
        private double _manifoldWidth_m;
        [QValueCalculation(PropertyName.Weight, PropertyName.Selected, PropertyName.DesignPressure)]
        private void CalculateWeight(IQValueCalculationArgs<IWellKillAdapter> args)
        {
            if (args.LocalInputs[PropertyName.Selected].ToBoolean())
            {
                int PlatformWellCount = args.Adapter.PlatformWellCount;
                double DesignPressure_barg = args.LocalInputs[PropertyName.DesignPressure].ToDouble(QUnitID.Design_pressure_Bar_gauge);

                int WellBayCount = args.Adapter.WellBayCount;
                double OperatingPressure_bara = Core.Technical.Pressure.
                    ConvertDesignToAbsolute(DesignPressure_barg, QUnitID.Design_pressure_Bar_gauge, QUnitID.Pressure_Bars_absolute);

                // A negative well count is clamped to 0, and the bay count to at least 1, so the
                // diameter formula never divides by zero.
                int MultipleWells = PlatformWellCount < 0 ? 0 : PlatformWellCount;
                WellBayCount = (WellBayCount <= 0) ? 1 : WellBayCount;

                ManifoldData MD = new ManifoldData();
                int FlowlineCount = MD.GetFlowlineCount(MultipleWells);

                double CorrosionAllowance = MD.CorrosionAllowance(Manifolding.ManifoldingSubType.WellKill);

                // The inlet diameter is sqrt(6·F / (B·π)) for F flowlines and B bays. For example,
                // F = 4 and B = 1 gives sqrt(24/π) ≈ 2.76.
                double ManifoldInletDiameter = Math.Pow(6 * FlowlineCount / (WellBayCount * Math.PI), 0.5);

                double housing, nominalDiameter, schedule;
                Flowline.GetDimensions2ph(OperatingPressure_bara, ManifoldInletDiameter, CorrosionAllowance,
                    out housing, out nominalDiameter, out schedule);

                // The sized housing and schedule are raised to floors of 6.0 and 10 before the
                // weight is computed.
                if (housing < 6.0)
                {
                    housing = 6.000;
                }

                if (schedule < 10)
                {
                    schedule = 10;
                }

                double ManifoldWeight = MD.WeightManifold(FlowlineCount, MultipleWells, WellBayCount,
                    housing, nominalDiameter, schedule, OperatingPressure_bara,out _manifoldLength_m);

                // Accessories use fixed dimension arguments (2.375, 0.218, 2.0) in the housing,
                // nominal-diameter and schedule positions, not values from the sizing above.
                double FlowlineAccessoriesWeight = MD.WeightFlowlineAccessories(2.375, 0.218, 2.0, FlowlineCount,
                    MultipleWells, Manifolding.ManifoldingSubType.WellKill, ManifoldData.FlowlineType.WellFlowlines,
                    OperatingPressure_bara,out _manifoldWidth_m);

                double TotalWeight = ManifoldWeight + FlowlineAccessoriesWeight;

                args.Result.Parse(TotalWeight, QUnitID.Mass_Kilograms);
            }
            else
            {
                args.Result.ResetToNull();
            }
        }

        [QValueCalculation(PropertyName.Area, PropertyName.Selected, PropertyName.Weight)]
        private void CalculateArea(IQValueCalculationArgs<IWellKillAdapter> args)
        {
            if (args.LocalInputs[PropertyName.Selected].ToBoolean())
            {
                int WellBayCount = args.Adapter.WellBayCount;           
                WellBayCount = (WellBayCount <= 0) ? 1 : WellBayCount;

                // Length and width are each padded by 1 m and then multiplied by the bay count.
                // For example, a 4 × 2 manifold in 1 bay gives 5 × 3 = 15 m².
                double WellKillArea = (_manifoldLength_m + 1) * (_manifoldWidth_m + 1) * WellBayCount;

                args.Result.Parse(WellKillArea,QUnitID.Area_Square_metre);
            }
            else
            {
                args.Result.ResetToNull();
            }
        }

        void IQTechnicalEngine.Calculate()
        {
            // Runs every registered calculation through the manager.
            TechnicalCalculationManager.Calculate();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get
            {
                return _qPropTE;
            }
            set
            {
                _qPropTE = value;
            }
        }

        #region IManifoldingAccessory Members
        double IManifoldingEquipment.WeightTe
        {
            get
            {
                // Weight is read back in kilograms, the unit CalculateWeight stored it in.
                return _qPropTE[PropertyName.Weight].ToDouble(QUnitID.Mass_Kilograms);
            }
        }

        double IManifoldingEquipment.AreaM2
        {
            get
            {
                return _qPropTE[PropertyName.Area].ToDouble(QUnitID.Area_Square_metre);
            }
        }

        bool IManifoldingEquipment.Selected
        {
            get
            {
                return _qPropTE["Selected"].ToBoolean();
            }
        }
        #endregion

        #region IEquipmentItem Members
        public EquipmentItem GetEquipmentItem()
        {
            EquipmentItem eqItem = new EquipmentItem();

            //Type
            eqItem.AddData(EquipmentListColumn.Description, "Well kill manifold");

            //Quantity
            int numberManifolds = 1;
            // The well kill manifold is always listed as one item at 100% capacity.
            int percentCapacity = 100 / numberManifolds;
            eqItem.AddData(EquipmentListColumn.ItemCount, numberManifolds);
            eqItem.AddData(EquipmentListColumn.CapacityPerItem_pct, percentCapacity);           

            //Design pressure
            eqItem.AddData(EquipmentListColumn.PressureDesign, _qPropTE["DesignPressure"]);

            //Operating pressure
            eqItem.AddData(EquipmentListColumn.PressureOperating, _qPropTE["OperatingPressure"]);

            //Weight
            eqItem.AddData(EquipmentListColumn.DryWeight, _qPropTE["Weight"]);

            return eqItem;
        }

        #endregion

        #region IRecalculable Members
        QValueList IRecalculable.Recalculate(RalnoTo.Questor.Core.QValue ValueToRecalculate)
        {
            // Recalculates starting from the named value and returns the list produced by the
            // manager.
            return TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);
        }
        #endregion
    }
}
