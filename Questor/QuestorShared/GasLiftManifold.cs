/*
 * Works out the weight and plot area of a gas lift manifold from the stored `_qPropTE` properties.
 * It is selected only when it has more than one inlet and a positive gas flow. When selected, the
 * weight request sizes the header and the per-inlet lines, then adds the manifold and support
 * weights. During that sizing it records the header nominal diameter and caches the footprint that
 * the area request later returns. Area therefore depends on weight having been evaluated first in
 * the same pass. Corrosion allowance and accessory weights use the gas lift subtype.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.QuestorShared
{
    public class GasLiftManifold : Manifold, IManifold, IManifoldingEquipment, IEquipmentItem
    {
        /// <summary>
        /// Cached footprint in m², written only while weight is calculated.
        /// </summary>
        private double _manifoldArea_m2;

        public GasLiftManifold(string Name, IManifoldAdapter adapter)
          : base(Name, adapter)
        { }

        protected override bool GetSpecificSelected()
        {
            bool retVal = false;

            int NumberOfInlets = this._qPropTE["NumberOfInlets"].ToInt();

            double GasFlow_sm3_s = this._qPropTE["GasFlow"].ToDouble(QUnitID.Gas_standard_flow_Standard_cubic_metres_per_second);

            // Fewer than two inlets, or zero or negative flow, leave the manifold unselected.
            if (NumberOfInlets > 1 && GasFlow_sm3_s > 0)
            {
                retVal = true;
            }

            return retVal;
        }

        protected override double GetSpecificDesignPressure_barg()
        {
            double SafetyDesignPressure = this.CalculateSafetyDesignPressureBarg();
            double WellheadDesignPressure = this.CalculateWellheadDesignPressureBarg();
            // Takes the larger of the safety and wellhead design pressures, so the worse case
            // governs.
            return Math.Max(SafetyDesignPressure, WellheadDesignPressure);
        }

        protected override double GetSpecificWeight_te()
        {
            double totalManifoldWeight_te = 0;

            // When not selected, the weight is 0 and no sizing runs, which also leaves the area
            // cache untouched.
            if (this._qPropTE["Selected"].ToBoolean())
            {
                int NumberOfInlets = this._qPropTE["NumberOfInlets"].ToInt();
                double GasFlow_sm3_s = this._qPropTE["GasFlow"].ToDouble(QUnitID.Gas_standard_flow_Standard_cubic_metres_per_second);
                double OperatingPressure_bara = this._qPropTE["OperatingPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
                double DesignPressure_barg = this._qPropTE["DesignPressure"].ToDouble(QUnitID.Design_pressure_Bar_gauge);
                int NumberOfManifolds = this._qPropTE["NumberOfManifolds"].ToInt();

                totalManifoldWeight_te = this.CalculateGasManifoldWeight_te(GasFlow_sm3_s, OperatingPressure_bara, DesignPressure_barg, NumberOfInlets, NumberOfManifolds);
            }

            return totalManifoldWeight_te;
        }

        protected override double GetSpecificArea_m2()
        {
            double area = 0.0;
            if (this._qPropTE["Selected"].ToBoolean())
            {
                // The value depends on a prior `GetSpecificWeight_te` call; before that, it is 0.
                area = this._manifoldArea_m2;
            }

            return area;
        }

        protected override EquipmentItem GetSpecificEquipmentItem()
        {
            EquipmentItem equipmentItem = new EquipmentItem();
            equipmentItem.AddData(EquipmentListColumn.Description, "Gas lift manifold");

            int nManifolds = this._qPropTE["NumberOfManifolds"].ToInt();
            // The per-item capacity is 100 divided by the manifold count, for example 50 % for
            // two; it is skipped when the count is zero.
            if (nManifolds != 0)
            {
                double singlePercentage = 100.0/nManifolds;
                equipmentItem.AddData(EquipmentListColumn.ItemCount, nManifolds);
                equipmentItem.AddData(EquipmentListColumn.CapacityPerItem_pct, singlePercentage);
            }

            equipmentItem.AddData(EquipmentListColumn.PressureDesign, this._qPropTE["DesignPressure"]);
            equipmentItem.AddData(EquipmentListColumn.PressureOperating, this._qPropTE["OperatingPressure"]);
            equipmentItem.AddData(EquipmentListColumn.DryWeight, this._qPropTE["Weight"]);

            return equipmentItem;
        }

        private double CalculateGasManifoldWeight_te(double GasFlow_sm3_s, double OperatingPressure_bara, double DesignPressure_barg, int numberOfInlets, int HeaderCount)
        {
            // Gauge design pressure becomes absolute because the dimensioning routines below
            // expect it in that form.
            double DesignPressure_bara = Pressure.ConvertDesignToAbsolute(DesignPressure_barg, QUnitID.Design_pressure_Bar_gauge, QUnitID.Pressure_Bars_absolute);
            if (numberOfInlets <= 1)
            {
                return 0.0;
            }

            // Clamps the header count to at least one, so flow is never split over zero headers.
            HeaderCount = HeaderCount <= 0 ? 1 : HeaderCount;

            int NumberOfFlowlines = ManifoldCalculations.GetFlowlineCount(numberOfInlets);
            // Dividing actual volumetric flow by the maximum gas velocity yields the flow area
            // needed per header, in m².
            double GasVolFlow_m3_sec = GasVolumetricFlow.ConvertStandardToActual(GasFlow_sm3_s, ManifoldCalculations.TemperatureGas, OperatingPressure_bara, ManifoldCalculations.MolWeightGInj) / ManifoldCalculations.MaxVelocityGasHP / HeaderCount;
            // Converts that area to an inside diameter in inches: d = sqrt(4A/π) m × 1000 / 25.4,
            // so 0.02 m² is about 6.28 in.
            double ID_fl_inch = 1000.0 * Math.Pow(4.0 * GasVolFlow_m3_sec / System.Math.PI, 0.5) / 25.4;

            // Determine dimension of the manifold
            double OD_m = 0.0;
            double WT_m = 0.0;
            double NDiam_inch = 0.0;
            double ca = ManifoldCalculations.CorrosionAllowance(Manifolding.ManifoldingSubType.GasLift);

            Flowline.GetDimensions(DesignPressure_bara, ID_fl_inch, ca, out OD_m, out WT_m, out NDiam_inch);
            // Persists the header nominal diameter into the property set.
            this._qPropTE["NominalDiameter"].Parse(NDiam_inch, QUnitID.Length_Inches);
            
            // Calculate the weight of manifold in te
            double ManifoldOD_m = 0.0;
            double ManifoldWeight_te = ManifoldCalculations.WeightManifold(
              NumberOfFlowlines, numberOfInlets, HeaderCount, OD_m, WT_m, NDiam_inch, DesignPressure_bara, out ManifoldOD_m);

            // The per-header area shared equally by the inlets sizes each inlet line; with 0.02 m²
            // and 2 inlets, each gets 0.01 m², about 4.44 in.
            double FlowlineID_inch = 1000.0 * Math.Pow(4.0 * (GasVolFlow_m3_sec) / (numberOfInlets * System.Math.PI), 0.5) / 25.4;

            double FlowlineOD_m;
            double FlowlineWT_m;
            double FlowlineNominalDiameter_inch;
            Flowline.GetDimensions(DesignPressure_bara, FlowlineID_inch, ca, out FlowlineOD_m, out FlowlineWT_m, out FlowlineNominalDiameter_inch);

            double ies_tag_w_m = 0.0;

            // Calculate the weight of well flowline accessories (supports)
            double AccessoriesWeight = ManifoldCalculations.WeightFlowlineAccessories(FlowlineOD_m, FlowlineWT_m, FlowlineNominalDiameter_inch, NumberOfFlowlines, numberOfInlets, Manifolding.ManifoldingSubType.GasLift, ManifoldData.FlowlineType.WellFlowlines, DesignPressure_bara, out ies_tag_w_m);

            // Footprint is the header OD plus the access width on both sides, times that width
            // plus access on both sides, times the header count.
            this._manifoldArea_m2 = (ManifoldOD_m + (2.0 * this._AccessWidth_m)) * (ies_tag_w_m + (2.0 * this._AccessWidth_m)) * HeaderCount;

            return ManifoldWeight_te + AccessoriesWeight;
        }

        /// <summary>
        /// Reflects the stored `Selected` value.
        /// </summary>
        public bool Selected { get { return this._qPropTE["Selected"].ToBoolean(); } }
    }
}
