/*
 * Sizes a water injection manifold and reports its selection, weight, plot area and equipment-list
 * entry, reading inputs from the inherited _qPropTE property table. The weight path sizes the main
 * header from the water flow at the maximum water velocity, split across headers, then sizes a
 * single inlet flowline, and adds the header weight to the flowline accessory weight. As a side
 * effect that path writes the nominal diameter back to the property table and stores the footprint
 * in _manifoldArea_m2, which GetSpecificArea_m2 later returns.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using System;

namespace RalnoTo.Questor.QuestorShared
{
    public class WaterInjectionManifold : Manifold
    {
        #region Public methods & properties
        public WaterInjectionManifold(string Name, IManifoldAdapter adapter)
            : base(Name, adapter)
        {
        }

        public bool Selected
        {
            get
            {
                return _qPropTE["Selected"].ToBoolean();
            }
        }
        #endregion

        #region Private & internal methods & properties
        /// <summary>
        /// Selection needs both more than one inlet and a positive water flow, so one inlet or zero
        /// flow leaves the manifold off.
        /// </summary>
        protected override bool GetSpecificSelected()
        {
            bool result = false;

            int NrInlets = _qPropTE["NumberOfInlets"].ToInt();
            double WInjFlow = _qPropTE["WaterFlow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second);

            if (NrInlets > 1 && WInjFlow > 0)    // safety net for Water Injection, extend as required
            {
                result = true;  // switch it on after some filtering
            }

            return result;
        }

        protected override double GetSpecificDesignPressure_barg()
        {
            return this.CalculateSafetyDesignPressureBarg();
        }

        protected override double GetSpecificWeight_te()
        {
            double result = 0;
            // Unselected manifolds weigh zero and skip the sizing, so nominal diameter and area
            // are not updated for them.
            if (_qPropTE["Selected"].ToBoolean())
            {
                int nrInlets = _qPropTE["NumberOfInlets"].ToInt();
                double flow_m3_s = _qPropTE["WaterFlow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
                double designPressure_bar = _qPropTE["DesignPressure"].ToDouble(QUnitID.Design_pressure_Bar_gauge);

                int numberOfManifolds = _qPropTE["NumberOfManifolds"].ToInt();

                result =
                     CalculateWaterInjectionWeight_te(flow_m3_s, designPressure_bar, nrInlets, numberOfManifolds);
            }

            return result;
        }

        protected override double GetSpecificArea_m2()
        {
            double result = 0;

            // Returns whatever the last weight calculation stored, which is zero until one has
            // run.
            if (_qPropTE["Selected"].ToBoolean())
            {
                result = _manifoldArea_m2;
            }

            return result;
        }

        protected override EquipmentItem GetSpecificEquipmentItem()
        {
            EquipmentItem equipmentItem = new EquipmentItem();
            equipmentItem.AddData(EquipmentListColumn.Description, "Water injection manifold");

            int numberOfManifolds = _qPropTE["NumberOfManifolds"].ToInt();

            // A zero count adds neither count nor share, avoiding division by zero; for example, 4
            // manifolds gives 25% capacity each.
            if (numberOfManifolds != 0)
            {
                double percentageOfTotal = 100.0 / numberOfManifolds;
                equipmentItem.AddData(EquipmentListColumn.ItemCount, numberOfManifolds);
                equipmentItem.AddData(EquipmentListColumn.CapacityPerItem_pct, percentageOfTotal);
            }

            equipmentItem.AddData(EquipmentListColumn.PressureDesign, _qPropTE["DesignPressure"]);
            equipmentItem.AddData(EquipmentListColumn.PressureOperating, _qPropTE["OperatingPressure"]);
            equipmentItem.AddData(EquipmentListColumn.DryWeight, _qPropTE["Weight"]);
            return equipmentItem;
        }
        #endregion

        #region Calculation section
        /// <summary>
        /// Returns zero for one or no inlets, before any property or area is written; otherwise
        /// computes header plus flowline weight in tonnes and updates the nominal diameter and
        /// footprint.
        /// </summary>
        private double CalculateWaterInjectionWeight_te(double WInjFlow_m3_s, double DesignPressure_barg, int numberOfInlets, int HeaderCount)
        {
            // Calculate absolute design pressure, which is needed for some calculations.
            double DesignPressure_bara = Pressure.ConvertDesignToAbsolute(DesignPressure_barg, QUnitID.Design_pressure_Bar_gauge, QUnitID.Pressure_Bars_absolute);

            if (numberOfInlets <= 1)
            {
                return 0;   // no Water Injection
            }
            // A zero or negative header count is treated as one.
            HeaderCount = HeaderCount <= 0 ? 1 : HeaderCount;  // to prevent divide by zero error in next step

            int flowlines = ManifoldCalculations.GetFlowlineCount(numberOfInlets);

            // main header for WI manifold
            double WInjectionVelocity = ManifoldCalculations.MaxVelocityWater;
            // Required flow area per header is flow divided by velocity and header count.
            double WInjARFlow_m3_s = WInjFlow_m3_s / WInjectionVelocity / HeaderCount;
            // Diameter from area A = πd²/4, so d = √(4A/π), scaled to mm; an area of 0.01 m² gives
            // about 112.8 mm, or 4.44 inches.
            double diameterWIM_mm = 1000 * Math.Pow(4 * WInjARFlow_m3_s / Math.PI, 0.5);
            double DiameterWIM_Inch = diameterWIM_mm / 25.4;

            double injCorrAllowance = ManifoldCalculations.CorrosionAllowance(Manifolding.ManifoldingSubType.WaterInjection);
            double DIM;
            double wallThicknessWIM_Inch, schedWIM;
            Flowline.GetDimensions(DesignPressure_bara, DiameterWIM_Inch, injCorrAllowance, out wallThicknessWIM_Inch, out schedWIM, out DIM);

            // save diameter for SDS
            _qPropTE["NominalDiameter"].Parse(DIM, QUnitID.Length_Inches);
            double HeaderL_m;

            double WIM_Weight_te = ManifoldCalculations.WeightManifold(flowlines, numberOfInlets, HeaderCount, wallThicknessWIM_Inch, schedWIM, DIM, DesignPressure_bara, out HeaderL_m);

            // single flowline size
            double diameterFWIM_mm = 1000 * Math.Pow(4 * WInjARFlow_m3_s / (Math.PI * numberOfInlets), 0.5);
            double DiameterFWI_Inch = diameterFWIM_mm / 25.4;
            double FWIThick, FWISched, FWID;
            Flowline.GetDimensions(DesignPressure_bara, DiameterFWI_Inch, injCorrAllowance, out FWIThick, out FWISched, out FWID);

            // now calc the manifolding structure around the whole header
            double FlowlinesL = 0;

            double WInj_Wght_tonne = ManifoldCalculations.WeightFlowlineAccessories(FWIThick, FWISched, FWID, flowlines, numberOfInlets,
                Manifolding.ManifoldingSubType.WaterInjection, ManifoldData.FlowlineType.WellFlowlines, DesignPressure_bara, out FlowlinesL);

            // Footprint per header is header length by flowline length, each widened by an access
            // strip on both sides, then multiplied by the header count.
            _manifoldArea_m2 = (HeaderL_m + 2 * _AccessWidth_m) * (FlowlinesL + 2 * _AccessWidth_m) * HeaderCount;

            return WIM_Weight_te + WInj_Wght_tonne;
        }
        #endregion

        /// <summary>
        /// Footprint in m² set by CalculateWaterInjectionWeight_te and read by GetSpecificArea_m2.
        /// </summary>
        private double _manifoldArea_m2;
    }
}
