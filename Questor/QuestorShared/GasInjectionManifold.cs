/*
 * Estimates the weight and plot area of a gas injection manifold from values stored in the
 * inherited `_qPropTE` property set. The manifold counts as selected only with at least two inlets
 * and positive gas flow. `GetSpecificWeight_te` runs the sizing in
 * `CalculateGasManifoldWeight_te`, which also writes `NominalDiameter` and the cached footprint in
 * `_manifoldArea_m2`. The weight must therefore be computed before `GetSpecificArea_m2` is read;
 * otherwise the area is zero or left over from an earlier run.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.QuestorShared
{
    public class GasInjectionManifold : Manifold, IManifold, IManifoldingEquipment, IEquipmentItem
    {

        /// <summary>
        /// Footprint in m² set only as a side effect of `CalculateGasManifoldWeight_te`; it stays 0
        /// until that method runs.
        /// </summary>
        private double _manifoldArea_m2;

        public GasInjectionManifold(string Name, IManifoldAdapter adapter)
          : base(Name, adapter)
        { }

        protected override bool GetSpecificSelected()
        {
            bool retVal = false;

            int NumberOfInlets = this._qPropTE["NumberOfInlets"].ToInt();

            double GasFlow_sm3_s = this._qPropTE["GasFlow"].ToDouble(QUnitID.Gas_standard_flow_Standard_cubic_metres_per_second);

            // A single inlet needs no manifold, so at least two inlets and a strictly positive
            // standard gas flow are both required.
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
            // The governing design pressure is the higher of the two; for example, safety 150 barg
            // and wellhead 180 barg gives 180 barg.
            return Math.Max(SafetyDesignPressure, WellheadDesignPressure);
        }

        protected override double GetSpecificWeight_te()
        {
            double totalManifoldWeight_te = 0;

            // An unselected manifold weighs 0 and skips the sizing, so the cached area and
            // `NominalDiameter` are not refreshed.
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
                // Returns whatever the last weight calculation cached.
                area = this._manifoldArea_m2;
            }

            return area;
        }

        protected override EquipmentItem GetSpecificEquipmentItem()
        {
            EquipmentItem equipmentItem = new EquipmentItem();
            equipmentItem.AddData(EquipmentListColumn.Description, "Gas injection manifold");

            int nManifolds = this._qPropTE["NumberOfManifolds"].ToInt();
            // With zero manifolds, the count and per-item capacity are left out, so no infinite
            // percentage is written; four manifolds give 25 % each.
            if (nManifolds != 0)
            {
                double singlePercentage = 100.0 / nManifolds;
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
            // Sizing formulas take absolute pressure, so the gauge design pressure is converted
            // first.
            double DesignPressure_bara = Pressure.ConvertDesignToAbsolute(DesignPressure_barg, QUnitID.Design_pressure_Bar_gauge, QUnitID.Pressure_Bars_absolute);
            if (numberOfInlets <= 1)
            {
                return 0.0;
            }

            // A zero or negative manifold count is treated as one header, so the division below
            // never uses zero.
            HeaderCount = HeaderCount <= 0 ? 1 : HeaderCount;

            int NumberOfFlowlines = ManifoldCalculations.GetFlowlineCount(numberOfInlets);
            // Actual flow at operating conditions is divided by the maximum allowed gas velocity,
            // giving the required cross-section in m², then split across headers.
            double GasVolFlow_m3_sec = GasVolumetricFlow.ConvertStandardToActual(GasFlow_sm3_s, ManifoldCalculations.TemperatureGas, OperatingPressure_bara, ManifoldCalculations.MolWeightGInj) / ManifoldCalculations.MaxVelocityGasHP / HeaderCount;
            // Diameter from area is sqrt(4A/π) in metres, times 1000 for mm, divided by 25.4 for
            // inches; 0.01 m² gives 0.1128 m, which is about 4.44 in.
            double ID_fl_inch = 1000.0 * Math.Pow(4.0 * GasVolFlow_m3_sec / System.Math.PI, 0.5) / 25.4;

            // Determine dimension of the manifold
            double OD_m = 0.0;
            double WT_m = 0.0;
            double NDiam_inch = 0.0;
            double ca = ManifoldCalculations.CorrosionAllowance(Manifolding.ManifoldingSubType.GasInjection);

            Flowline.GetDimensions(DesignPressure_bara, ID_fl_inch, ca, out OD_m, out WT_m, out NDiam_inch);
            // Stores the header nominal size back into the property set as a side effect of the
            // weight calculation.
            this._qPropTE["NominalDiameter"].Parse(NDiam_inch, QUnitID.Length_Inches);

            // Calculate the weight of manifold in te
            double ManifoldOD_m = 0.0;
            double ManifoldWeight_te = ManifoldCalculations.WeightManifold(
              NumberOfFlowlines, numberOfInlets, HeaderCount, OD_m, WT_m, NDiam_inch, DesignPressure_bara, out ManifoldOD_m);

            // Each inlet line carries its share of the header area; for example, 0.01 m² over 4
            // inlets is 0.0025 m², which is about 2.22 in.
            double FlowlineID_inch = 1000.0 * Math.Pow(4.0 * (GasVolFlow_m3_sec) / (numberOfInlets * System.Math.PI), 0.5) / 25.4;

            double FlowlineOD_m;
            double FlowlineWT_m;
            double FlowlineNominalDiameter_inch;
            Flowline.GetDimensions(DesignPressure_bara, FlowlineID_inch, ca, out FlowlineOD_m, out FlowlineWT_m, out FlowlineNominalDiameter_inch);

            double ies_tag_w_m = 0.0;

            // Calculate the weight of well flowline accessories (supports)
            double AccessoriesWeight = ManifoldCalculations.WeightFlowlineAccessories(FlowlineOD_m, FlowlineWT_m, FlowlineNominalDiameter_inch, NumberOfFlowlines, numberOfInlets, Manifolding.ManifoldingSubType.GasInjection, ManifoldData.FlowlineType.WellFlowlines, DesignPressure_bara, out ies_tag_w_m);

            // Both plan dimensions are widened by the access width on each side, then multiplied
            // by the header count; OD 0.5 m, width 3 m, access 1 m and 2 headers give 2.5 × 5 × 2
            // = 25 m².
            this._manifoldArea_m2 = (ManifoldOD_m + (2.0 * this._AccessWidth_m)) * (ies_tag_w_m + (2.0 * this._AccessWidth_m)) * HeaderCount;

            return ManifoldWeight_te + AccessoriesWeight;
        }

        /// <summary>
        /// Reads the stored flag rather than re-evaluating `GetSpecificSelected`.
        /// </summary>
        public bool Selected { get { return this._qPropTE["Selected"].ToBoolean(); } }
    }
}
