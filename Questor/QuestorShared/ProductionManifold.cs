/*
 * Sizes a production manifold and reports its selection, design pressure, weight, plot area and
 * equipment-list entry through the Manifold base-class hooks. The constructor gives the
 * MultiphaseMeterSelected property a validator that reads the combined hydrocarbon-liquid and
 * water flow, using the offshore or onshore cost table chosen by the adapter. GetSpecificWeight_te
 * gathers flows, pressures and header count from the property bag and the adapter, then passes
 * them to CalculateProductionManifoldWeight_te. That method sizes the header, writes
 * NominalDiameter back to the property bag and stores the footprint in _manifoldArea_m2.
 * GetSpecificArea_m2 reads that stored footprint, so it reflects the most recent weight
 * calculation.
 */
using System;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.QuestorShared
{
    public class ProductionManifold : Manifold, IManifoldMultiphaseMetering
    {
        public ProductionManifold(string Name, IManifoldAdapter adapter) : base(Name, adapter)
        {
            // The anonymous delegate reads MultiphaseMeterLiquidFlow_Mbblpd each time the
            // validator calls it, so the validator sees the current flows rather than the flows at
            // construction. Only the database, item and column arguments differ between the
            // offshore and onshore branches.
            if (adapter.Offshore)
            {
                _qPropTE["MultiphaseMeterSelected"].Validator =
                    new MultiphaseMeterSelectedQValueValidator(CostDatabase, (DataItem)5051,
                    5071, delegate()
                    {
                        return MultiphaseMeterLiquidFlow_Mbblpd;
                    });
            }
            else
            {
                _qPropTE["MultiphaseMeterSelected"].Validator =
                    new MultiphaseMeterSelectedQValueValidator(CostOnshoreDatabase, (DataItem)9605901,
                    (int)tblOnMfmUnitCost.LiquidFlowrate, delegate()
                    {
                        return MultiphaseMeterLiquidFlow_Mbblpd;
                    });
            }
        }

        /// <summary>
        /// The manifold is required only when there is more than one inlet and some flow. For
        /// example, 3 inlets with all flows zero gives false, and 1 inlet with any flow also gives
        /// false.
        /// </summary>
        protected override bool GetSpecificSelected()
        {
            bool ProcessRequired = false;

            int NumberOfInlets = _qPropTE["NumberOfInlets"].ToInt();
            double HCLiqFlow = _qPropTE["HCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            double GasFlow = _qPropTE["GasFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            double WaterFlow = _qPropTE["WaterFlow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            // The three terms are in different units, so the sum serves only as a test for any
            // nonzero flow.
            double TotalFlow = HCLiqFlow + GasFlow + WaterFlow;
            if (NumberOfInlets > 1 && TotalFlow > 0)
            {
                ProcessRequired = true;
            }
            
            return ProcessRequired;
        }

        /// <summary>
        /// Design pressure is the largest of the safety and remote design pressures. The wellhead
        /// design pressure is also a candidate when there are platform wells or the remote value is
        /// zero. For example, safety 100, remote 0 and wellhead 150 barg gives 150.
        /// </summary>
        protected override double GetSpecificDesignPressure_barg()
        {
            double SafetyPressureDesign = CalculateSafetyDesignPressureBarg();
            double RemotePressureDesign = CalculateRemoteDesignPressureBarg();

            bool _wellheadDesignPressureRequired = _qPropTE["PlatformWellCount"].ToInt() > 0 || RemotePressureDesign == 0.0;
            if(_wellheadDesignPressureRequired)
            {
                double _wellheadDesignPressureBarg_Calculated = CalculateWellheadDesignPressureBarg();
                return Math.Max(SafetyPressureDesign, Math.Max(RemotePressureDesign, _wellheadDesignPressureBarg_Calculated));
            }

            return Math.Max(SafetyPressureDesign, RemotePressureDesign);
        }

        /// <summary>
        /// Returns 0 unless Selected is true. The oil flow is read in thousand barrels per day, the
        /// unit that CalculateProductionManifoldWeight_te expects.
        /// </summary>
        protected override double GetSpecificWeight_te()
        {
            double TotalWeight = 0;
            if (_qPropTE["Selected"].ToBoolean() == true)
            {
                int NumberOfInlets = _qPropTE["NumberOfInlets"].ToInt();
                double OilFlow_MBbl_day = _qPropTE["HCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                double GasFlow_MMscf_day = _qPropTE["GasFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                double OilDensity_sg = ManifoldAdapter.OilDensity_sg;
                double GasMW = ManifoldAdapter.GasMW;
                double GasLiftFlow_MMscf_day = ManifoldAdapter.GasLiftFlow_MMscf_day;
                double OperatingPressure_bara = _qPropTE["OperatingPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
                double DesignPressure_barg = _qPropTE["DesignPressure"].ToDouble(QUnitID.Design_pressure_Bar_gauge);
                int HeaderCount = _qPropTE["NumberOfManifolds"].ToInt();

                TotalWeight = CalculateProductionManifoldWeight_te(OilFlow_MBbl_day, OilDensity_sg, GasMW,
                    GasFlow_MMscf_day, GasLiftFlow_MMscf_day, OperatingPressure_bara, DesignPressure_barg, NumberOfInlets, HeaderCount);
            }
            
            return TotalWeight;
        }

        /// <summary>
        /// Footprint in square metres, assigned only by CalculateProductionManifoldWeight_te and
        /// read by GetSpecificArea_m2. It stays 0 until a weight calculation with more than one
        /// inlet has run.
        /// </summary>
        private double _manifoldArea_m2;

        protected override double GetSpecificArea_m2()
        {
            double Area = 0;
            // Offshore manifolds always report zero area. Onshore, the multiphase meter's gross
            // area from the onshore sizing table is added even when the manifold itself is not
            // selected.
            if (_Adapter.Offshore == false)
            {
                if (_qPropTE["Selected"].ToBoolean() == true) 
                {
                    Area = _manifoldArea_m2;
                }
                if (_qPropTE["MultiphaseMeterSelected"].ToBoolean() == true)
                {
                    Area += TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.Equipment_Sizing_Parameters.S_Multiphase_meter_gross_area,
                                                QUnitID.Area_Square_metre);
                }
            }

            return Area;
        }

        protected override EquipmentItem GetSpecificEquipmentItem()
        {
            EquipmentItem eqItem = new EquipmentItem();

            //Type
            eqItem.AddData(EquipmentListColumn.Description, "Production manifold");

            //Quantity
            int numberManifolds = _qPropTE["NumberOfManifolds"].ToInt();
            // The guard avoids dividing by zero. For example, 4 manifolds gives 25% capacity each.
            // With 0 manifolds, the count and capacity columns are left out.
            if (numberManifolds != 0)
            {
                double percentCapacity = 100.0 / numberManifolds;
                eqItem.AddData(EquipmentListColumn.ItemCount, numberManifolds);
                eqItem.AddData(EquipmentListColumn.CapacityPerItem_pct, percentCapacity);
            }

            //Design pressure
            eqItem.AddData(EquipmentListColumn.PressureDesign, _qPropTE["DesignPressure"]);

            //Operating pressure
            eqItem.AddData(EquipmentListColumn.PressureOperating, _qPropTE["OperatingPressure"]);

            //Weight
            eqItem.AddData(EquipmentListColumn.DryWeight, _qPropTE["Weight"]);

            return eqItem;
        }


        /// <summary>
        /// Derives a header diameter from erosional-velocity and velocity-limit criteria, picks
        /// standard pipe dimensions, and sums the manifold and flowline-accessory weights. As side
        /// effects it sets NominalDiameter and _manifoldArea_m2.
        /// </summary>
        private double CalculateProductionManifoldWeight_te(
            double OilFlow_MBbl_day, double OilDensity_sg, double GasMW,
            double GasFlow_MMscf_day, double GasLiftFlow_MMscf_day,
            double OperatingPressure_bara, double DesignPressure_barg, int numberOfInlets,
            int HeaderCount
            )
        {
            // Pipe dimensions and weights are sized on the design pressure converted to absolute.
            // The operating pressure is used only for gas compressibility and volume.
            double Pressure_bara = Pressure.ConvertDesignToAbsolute(DesignPressure_barg, QUnitID.Design_pressure_Bar_gauge, QUnitID.Pressure_Bars_absolute);

            // A single inlet or none returns 0 early. In that case NominalDiameter and
            // _manifoldArea_m2 keep their previous values.
            if (numberOfInlets <= 1)
            {
                return 0;
            }

            // At least one header is assumed, so the divisions by HeaderCount below never divide
            // by zero.
            HeaderCount = (HeaderCount <= 0) ? 1 : HeaderCount;

            int FlowlineCount = ManifoldCalculations.GetFlowlineCount(numberOfInlets);

            //Flowline basis:
            double LiquidFlowlineOilFlow_bpd_flowline = OilFlow_MBbl_day;
            // Gross factor times oil flow, minus oil flow, gives the water flow. For example,
            // factor 1.5 and oil 10 gives water 5.
            double LiquidFlowlineGrossOilFlow_bpd_flowline = ManifoldAdapter.GrossLiquidsFlowFactor * LiquidFlowlineOilFlow_bpd_flowline - LiquidFlowlineOilFlow_bpd_flowline;

            double LiquidFlowlineWaterFlow_bpd_flowline = LiquidFlowlineGrossOilFlow_bpd_flowline;


            // This is a volume-weighted specific gravity with water taken as 1.0. For example, oil
            // 10 at 0.8 and water 5 gives (8 + 5) / 15 ≈ 0.867.
            double LiquidMixtureDensity_sg = (LiquidFlowlineOilFlow_bpd_flowline * OilDensity_sg + LiquidFlowlineWaterFlow_bpd_flowline * 1.0) /
                              (LiquidFlowlineOilFlow_bpd_flowline + LiquidFlowlineWaterFlow_bpd_flowline);

            // When oil flow is zero, the liquid mass, volume and equivalent term are all forced to
            // 0.
            double LiquidFlowlineMass_kg_day_flowline = (LiquidFlowlineOilFlow_bpd_flowline == 0.0) ? 0.0 : (LiquidFlowlineOilFlow_bpd_flowline + LiquidFlowlineWaterFlow_bpd_flowline) * 1000 * 975 * LiquidMixtureDensity_sg / 543438.72;

            double LiquidFlowlineVolume_m3_day_flowline = (LiquidFlowlineOilFlow_bpd_flowline == 0.0) ? 0.0 : LiquidFlowlineMass_kg_day_flowline / (975 * LiquidMixtureDensity_sg);

            double LiquidFlowlineEquivalentDiameter_in = (LiquidFlowlineOilFlow_bpd_flowline == 0.0) ? 0.0 : LiquidFlowlineVolume_m3_day_flowline / ManifoldCalculations.MaxVelocityLiquid;


            //Flowline basis
            if (GasFlow_MMscf_day == 0.0)
            {
                // Zero gas is replaced by a small value so that the molecular-weight blend below
                // has a nonzero divisor.
                GasFlow_MMscf_day = 0.0001;
            }

            // Here gas lift counts as part of the total gas flow. Formation gas is total minus
            // lift, and the blended molecular weight is flow-weighted. For example, total 10 and
            // lift 2 gives (8·GasMW + 2·MolWeightGasLift) / 10.
            double GasFlowlineFlow_MMscf_day_flowline = GasFlow_MMscf_day - GasLiftFlow_MMscf_day;
            double GasFlowlineFlowWithLift_MMscf_day_flowline = GasFlow_MMscf_day;


            double GasFlowlineMW = (GasFlowlineFlow_MMscf_day_flowline * GasMW + GasLiftFlow_MMscf_day * ManifoldCalculations.MolWeightGasLift) /
                           (GasFlowlineFlowWithLift_MMscf_day_flowline);

            double GasFlowlineMassKg_day_flowline = (GasFlowlineFlowWithLift_MMscf_day_flowline == 0.0) ? 0.0 : GasFlowlineFlowWithLift_MMscf_day_flowline * 1e6 * GasFlowlineMW / 7.228303467264001e7;

            // Compressibility is evaluated at operating pressure with the AGA8 method and feeds
            // the actual gas volume below.
            double GasCompressibility = GasHCCompressibility.Calculate(GasFlowlineMW, ManifoldCalculations.TemperatureGas,OperatingPressure_bara, CompressibilityCalculationType.AGA8);

            double GasFlowlineVolume_m3_day_flowline = (GasFlowlineFlowWithLift_MMscf_day_flowline == 0.0) ? 0.0 :
                GasFlowlineFlowWithLift_MMscf_day_flowline * 1e6 * GasCompressibility / (OperatingPressure_bara * 35.3146 * 24 * 3600);

            double GasFlowlineEquivalentDiameter_in = (GasFlowlineFlowWithLift_MMscf_day_flowline == 0.0) ? 0.0 : GasFlowlineVolume_m3_day_flowline / ManifoldCalculations.MaxVelocityGas;

            //Flowline basis:
            double MixtureMassKg_day = (LiquidFlowlineMass_kg_day_flowline + GasFlowlineMassKg_day_flowline);

            // Despite its name, this is the total daily mixture volume. Dividing the mass by it
            // gives the mixture density.
            double VelocityMixtureMs = (LiquidFlowlineVolume_m3_day_flowline + GasFlowlineVolume_m3_day_flowline);

            double MixDensity = MixtureMassKg_day / VelocityMixtureMs;

            //Maximum Erosional Velocity
            //API RP 14E, Section 2.3, Criteria #1

            //Constant for natural inhibitor present
            double C = 122;
            // The erosional velocity falls with the square root of density. For example, a density
            // of 100 gives 122 / 10 = 12.2.
            double MaxErosionalVelocity = C / Math.Pow(MixDensity, 0.5);

            //Convert to cubic meters per day
            double MaxErosionalFlowRateM3day = VelocityMixtureMs /
                                              (0.70 * MaxErosionalVelocity * HeaderCount);

            // Both requirements are shared across the headers.
            double MaxVFlowM3Day = (LiquidFlowlineEquivalentDiameter_in + GasFlowlineEquivalentDiameter_in) / HeaderCount;


            //Diameter in inches
            double Diameter_in_Calculated = 1000 * Math.Pow(4 * Math.Max(MaxErosionalFlowRateM3day,
                                                                         MaxVFlowM3Day) / Math.PI, 0.5) / 25.4;

            //Selecting a standard pipe diameter that is greater than calculated diameter

            double CorrosionAllowance = ManifoldCalculations.CorrosionAllowance(Manifolding.ManifoldingSubType.Production,
                                                                                ManifoldAdapter.AcidGas);

            double housing, nominalDiameter, schedule;

            // The two-phase sizing returns the housing, nominal diameter and schedule used for the
            // header weight.
            Flowline.GetDimensions2ph(Pressure_bara, Diameter_in_Calculated, CorrosionAllowance,out housing, out nominalDiameter, out schedule);

            _qPropTE["NominalDiameter"].Parse(schedule, QUnitID.Length_Inches);
            
            double _manifoldWidth_m = 0.0;
            // WeightManifold also returns the manifold width through its out parameter. That width
            // feeds the footprint below.
            double ManifoldWeight = ManifoldCalculations.WeightManifold(FlowlineCount, numberOfInlets,
                HeaderCount, housing, nominalDiameter, schedule, Pressure_bara, out _manifoldWidth_m);



            // The header flow area is split across the inlets. For example, 1 header at 12 in with
            // 4 inlets gives sqrt(144 / 4) = 6 in per inlet.
            double InletDiameter_in_perFlowline = Math.Pow(HeaderCount * (Diameter_in_Calculated * Diameter_in_Calculated) / numberOfInlets, 0.5);
            double housingAcc, nominalDiameterAcc, scheduleAcc;
            Flowline.GetDimensions(Pressure_bara, InletDiameter_in_perFlowline, CorrosionAllowance,
                                    out housingAcc, out nominalDiameterAcc, out scheduleAcc);

            double _manifoldLength_m = 0.0;
            // The accessory weight call also returns the manifold length used in the footprint.
            double FlowlineAccWeight = ManifoldCalculations.WeightFlowlineAccessories(housingAcc, nominalDiameterAcc,
                scheduleAcc, FlowlineCount, numberOfInlets, Manifolding.ManifoldingSubType.Production,
                ManifoldData.FlowlineType.WellFlowlines, Pressure_bara, out _manifoldLength_m);


            // Each header's footprint is padded by the base-class access width on every side. For
            // example, width 2, length 5, access 1 and 2 headers gives 4 × 7 × 2 = 56 m².
            _manifoldArea_m2 = (_manifoldWidth_m + 2 * _AccessWidth_m) * (_manifoldLength_m + 2 * _AccessWidth_m) * HeaderCount;//m2

            double TotalWeight = ManifoldWeight + FlowlineAccWeight;

            return TotalWeight;
        }


        public bool Selected
        {
            get
            {
                return _qPropTE["Selected"].ToBoolean();
            }
        }

        /// <summary>
        /// Hydrocarbon liquid plus water in thousand barrels per day. The constructor's validator
        /// delegate reads it.
        /// </summary>
        public double MultiphaseMeterLiquidFlow_Mbblpd
        {
            get
            {
                return _qPropTE["HCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day) +
                       _qPropTE["WaterFlow"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }
        }
    } 
}
