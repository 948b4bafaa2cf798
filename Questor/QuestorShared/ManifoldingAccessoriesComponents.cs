/*
 * Three manifolding accessories are defined here: a control package, a hydraulic power unit and a
 * HIPPS subcomponent. Each one takes its inputs from an adapter and declares its values through
 * attributed constants in PropertyName. It computes those values with attributed static methods in
 * TechnicalCalculations, run by TechnicalCalculationManager either all at once or one value at a
 * time. The results are stored in _qPropTE, where the IManifoldingEquipment members read weight,
 * area and selection and GetEquipmentItem builds an equipment-list row.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Exceptions;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Calculation;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.QuestorShared
{
    public class ControlPackage : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IManifoldingAccessory, IManifoldingEquipment, IEquipmentItem
    {
        /// <summary>
        /// Adapter is assigned before InitTechnicalCalculations so that the accessor lambda returns
        /// a set adapter if it is invoked during setup; the two Init calls register the property
        /// definitions and the calculation methods.
        /// </summary>
        internal ControlPackage(string name, IControlPackageAdapter adapter) : base(name, adapter)
        {
            Adapter = adapter;
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            InitTechnicalCalculations(typeof(TechnicalCalculations), () => Adapter);
        }

        void IQTechnicalEngine.Calculate()
        {
            TechnicalCalculationManager.Calculate();
        }

        /// <summary>
        /// Exposes the same _qPropTE store that the IManifoldingEquipment members and
        /// GetEquipmentItem read, so replacing it through this setter changes what they report.
        /// </summary>
        QProperties IQTechnicalEngine.Properties { get => _qPropTE; set => _qPropTE = value; }

        private IControlPackageAdapter Adapter { get; }

        /// <summary>
        /// Converts the stored values to fixed units (tonnes and square metres) whatever unit they
        /// were parsed in; the Area key is written as a literal here, but it matches
        /// PropertyName.Area.
        /// </summary>
        double IManifoldingEquipment.WeightTe => this._qPropTE[PropertyName.Weight].ToDouble(QUnitID.Mass_Tonnes);
        double IManifoldingEquipment.AreaM2 => this._qPropTE["Area"].ToDouble(QUnitID.Area_Square_metre);
        bool IManifoldingEquipment.Selected => this._qPropTE[PropertyName.Selected].ToBoolean();

        public EquipmentItem GetEquipmentItem()
        {
            EquipmentItem item = new EquipmentItem();

            item.AddData(EquipmentListColumn.Description, "Control package");
            item.AddData(EquipmentListColumn.ItemCount, 1);
            item.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);

            // The raw Weight value goes into the row as stored, so an unselected package, whose
            // weight was reset to null, yields a null dry weight.
            item.AddData(EquipmentListColumn.DryWeight, _qPropTE["Weight"]);

            return item;
        }

        /// <summary>
        /// Only the named value is recomputed, and the manager returns the resulting values as a
        /// list.
        /// </summary>
        QValueList IRecalculable.Recalculate(QValue ValueToRecalculate)
        {
            return TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);
        }

        private static class TechnicalCalculations
        {
            /// <summary>
            /// The first attribute argument names the value a method produces, and any further
            /// names are the inputs it reads through args.LocalInputs; Selected needs no inputs and
            /// mirrors the adapter's Required flag.
            /// </summary>
            [QValueCalculation(PropertyName.Selected)]
            private static void CalculateSelected(IQValueCalculationArgs<IControlPackageAdapter> args)
            {
                args.Result.Parse(args.Adapter.Required);
            }

            [QValueCalculation(PropertyName.Weight, PropertyName.Selected)]
            private static void CalculateWeight(IQValueCalculationArgs<IControlPackageAdapter> args)
            {
                if (args.LocalInputs[PropertyName.Selected].ToBoolean())
                {
                    // The cast makes the division by six fractional, so a partial group of
                    // flowlines still counts when rounded up; Math.Max keeps the weight at 1 t or
                    // more, including when there are no flowlines.
                    var Weight = Math.Max(1d, (double)Maths.RoundUp((double)args.Adapter.NumberOfFlowlines / 6));

                    args.Result.Parse(Weight, QUnitID.Mass_Tonnes);
                }
                else
                {
                    // When the package is not selected, Weight is cleared rather than set to zero.
                    args.Result.ResetToNull();
                }
            }

            [QValueCalculation(PropertyName.Area, PropertyName.Selected)]
            private static void CalculateArea(IQValueCalculationArgs<IControlPackageAdapter> args)
            {
                if (args.LocalInputs[PropertyName.Selected].ToBoolean())
                {
                    // There is no lower bound here, unlike Weight, so the area scales at 0.5 m²
                    // per rounded-up group of six flowlines.
                    var Area = (Maths.RoundUp((double)args.Adapter.NumberOfFlowlines / 6) * 0.5);

                    args.Result.Parse(Area, QUnitID.Area_Square_metre);
                }
                else
                {
                    args.Result.ResetToNull();
                }
            }
        }

        /// <summary>
        /// These constants serve as both the property keys and the attribute arguments, so renaming
        /// one changes the lookups in _qPropTE as well.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition(PropertyName.Selected, "Selected", QValueType.Boolean)]
            public const string Selected = "Selected";
            [WeightValidator]
            [QValueDefinition(PropertyName.Weight, "Weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string Weight = "Weight";
            [QValueDefinition(PropertyName.Area, "Area", QValueType.Real, QUnitCategoryID.AreaMedium)]
            public const string Area = "Area";
        }
    }

    public class HydraulicPower : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IManifoldingAccessory, IManifoldingEquipment, IEquipmentItem
    {
        internal HydraulicPower(string name, IHydraulicPowerAdapter adapter) : base(name, adapter)
        {
            Adapter = adapter;
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            InitTechnicalCalculations(typeof(TechnicalCalculations), () => Adapter);
        }

        /// <summary>
        /// Runs every registered calculation of this unit through the manager.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            TechnicalCalculationManager.Calculate();
        }

        QProperties IQTechnicalEngine.Properties { get => _qPropTE; set => _qPropTE = value; }

        private IHydraulicPowerAdapter Adapter { get; }

        /// <summary>
        /// Unlike ControlPackage, this unit reads Area through its PropertyName constant rather
        /// than a literal string.
        /// </summary>
        double IManifoldingEquipment.WeightTe => this._qPropTE[PropertyName.Weight].ToDouble(QUnitID.Mass_Tonnes);
        double IManifoldingEquipment.AreaM2 => this._qPropTE[PropertyName.Area].ToDouble(QUnitID.Area_Square_metre);
        bool IManifoldingEquipment.Selected => this._qPropTE[PropertyName.Selected].ToBoolean();

        public EquipmentItem GetEquipmentItem()
        {
            EquipmentItem item = new EquipmentItem();

            item.AddData(EquipmentListColumn.Description, "Hydraulic power unit");
            item.AddData(EquipmentListColumn.ItemCount, 1);
            item.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);

            item.AddData(EquipmentListColumn.DryWeight, _qPropTE["Weight"]);

            return item;
        }

        QValueList IRecalculable.Recalculate(QValue valueToRecalculate)
        {
            return TechnicalCalculationManager.Calculate(valueToRecalculate.Name);
        }

        private static class TechnicalCalculations
        {
            [QValueCalculation(PropertyName.Selected)]
            private static void CalculateSelected(IQValueCalculationArgs<IHydraulicPowerAdapter> args)
            {
                // Selected follows the adapter's Required flag, just as it does in ControlPackage.
                args.Result.Parse(args.Adapter.Required);
            }

            [QValueCalculation(PropertyName.Weight, PropertyName.Selected)]
            private static void CalculateWeight(IQValueCalculationArgs<IHydraulicPowerAdapter> args)
            {
                if (args.LocalInputs[PropertyName.Selected].ToBoolean())
                {
                    var numberOfFlowlines = args.Adapter.NumberOfFlowlines;

					// Weight is linear at 0.2 t per flowline with a floor of 0.6 t; for example, 2
					// flowlines give 0.4, which is raised to 0.6, while 5 flowlines give 1.0 t.
					var weight = 0.2 * numberOfFlowlines;
					weight = Math.Max(weight, 0.6);

					args.Result.Parse(weight, QUnitID.Mass_Tonnes);
				}
				else
				{
					args.Result.ResetToNull();
				}
			}

			[QValueCalculation(PropertyName.Area, PropertyName.Selected)]
            private static void CalculateArea(IQValueCalculationArgs<IHydraulicPowerAdapter> args)
            {
                if (args.LocalInputs[PropertyName.Selected].ToBoolean())
                {
                    // Math.Ceiling counts started groups of six flowlines at 0.5 m² each; for
                    // example, 13 flowlines give 13/6 ≈ 2.17, which rounds up to 3, for 1.5 m².
                    var Area = Math.Ceiling((double)args.Adapter.NumberOfFlowlines / 6) * 0.5;

                    args.Result.Parse(Area, QUnitID.Area_Square_metre);
                }
                else
                {
                    args.Result.ResetToNull();
                }
            }
        }

        public static class PropertyName
        {
            [QValueDefinition(PropertyName.Selected, "Selected", QValueType.Boolean)]
            public const string Selected = "Selected";
            [WeightValidator]
            [QValueDefinition(PropertyName.Weight, "Weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string Weight = "Weight";
            [QValueDefinition(PropertyName.Area, "Area", QValueType.Real, QUnitCategoryID.AreaMedium)]
            public const string Area = "Area";
        }
    }

    public class Hipps : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IManifoldingAccessory, IManifoldingEquipment, IEquipmentItem
    {
        internal Hipps(string name, IHippsAdapter adapter) : base(name, adapter)
        {
            Adapter = adapter;
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            InitTechnicalCalculations(typeof(TechnicalCalculations), () => Adapter);
        }

        void IQTechnicalEngine.Calculate()
        {
            TechnicalCalculationManager.Calculate();
        }

        QProperties IQTechnicalEngine.Properties { get => _qPropTE; set => _qPropTE = value; }

        private IHippsAdapter Adapter { get; }

        double IManifoldingEquipment.WeightTe => this._qPropTE[PropertyName.Weight].ToDouble(QUnitID.Mass_Tonnes);
        /// <summary>
        /// HIPPS declares no Area value, so a constant zero footprint is reported.
        /// </summary>
        double IManifoldingEquipment.AreaM2 => 0;
        bool IManifoldingEquipment.Selected => this._qPropTE[PropertyName.Selected].ToBoolean();

        public EquipmentItem GetEquipmentItem()
        {
            EquipmentItem item = null;

            return item;
        }

        QValueList IRecalculable.Recalculate(QValue valueToRecalculate)
        {
            return TechnicalCalculationManager.Calculate(valueToRecalculate.Name);
        }

        private static class TechnicalCalculations
        {
            [QValueCalculation(PropertyName.Active)]
            private static void CalculateActive(IQValueCalculationArgs<IHippsAdapter> args)
            {
                // Active is true when at least one entry in ManifoldHippsCalculationData has its
                // manifold selected, and false when the data is empty.
                args.Result.Parse(args.Adapter.ManifoldHippsCalculationData.Any(m => m.IsManifoldSelected));
            }

            [QValueCalculation(PropertyName.Selected, PropertyName.Active)]
            private static void CalculateSelected(IQValueCalculationArgs<IHippsAdapter> args)
            {
                // Selected depends on Active: it is parsed as false when Active holds and is reset
                // to null otherwise.
                if (args.LocalInputs[PropertyName.Active].ToBoolean())
                {
					args.Result.Parse(false);
                }
                else
                {
                    args.Result.ResetToNull();
                }
            }

			[QValueCalculation(PropertyName.Weight, PropertyName.Selected)]
			private static void CalculateWeight(IQValueCalculationArgs<IHippsAdapter> args)
			{
				// Weight is summed over every manifold data entry only when Selected reads true;
				// otherwise it is reset to null.
				if (args.LocalInputs[PropertyName.Selected].ToBoolean())
				{
					double weight = 0;

					foreach (var d in args.Adapter.ManifoldHippsCalculationData)
					{
                        // The manifold design pressure is converted from bar gauge to bar absolute
                        // before an ANSI rating is looked up, and the adapter then maps that
                        // rating to the exponent offset used in the valve formula.
                        var ansiRating = DesignPressure.GetAnsiRating(Pressure.ConvertDesignToAbsolute(d.ManifoldDesignPressureBarg, QUnitID.Design_pressure_Bar_gauge, QUnitID.Pressure_Bars_absolute));

                        var ansiFactor = args.Adapter.BallValveAnsiFactor(ansiRating);
                        var nominalDiameter = d.ManifoldNominalDiameterIn;
                        // The ball valve weight combines a power law in the nominal diameter
                        // (exponent 1.8, shifted by the ANSI factor) with a term that grows with
                        // the ANSI rating times diameter to the power 1.9; each term is divided by
                        // 1000.
                        var ballValveWeight = 2 * Math.Pow(10, Math.Log10(nominalDiameter) * 1.8 + ansiFactor) / 1000 + (0.01 * ansiRating + 4.5) * (Math.Pow(nominalDiameter, 1.9) / 1000);
                        // Piping is taken as twice the ball valve weight and instrumentation as
                        // half the piping, so each manifold adds three times the ball valve
                        // weight.
                        var pipingWeight = 2 * ballValveWeight;
                        var instrumentationWeight = pipingWeight * 0.5;

                        // Each entry contributes per-manifold weight times NumberOfManifolds; for
                        // example, a ball valve weight of 0.4 across 2 manifolds adds 2 × (0.8 +
                        // 0.4) = 2.4 t.
                        weight += d.NumberOfManifolds * (pipingWeight + instrumentationWeight);

					}
					args.Result.Parse(weight, QUnitID.Mass_Tonnes);
				}
				else
				{
					args.Result.ResetToNull();
				}
			}
			
        }

        /// <summary>
        /// Active is an extra value that only HIPPS defines, and there is no Area entry, which
        /// matches the constant AreaM2.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition(PropertyName.Active, "Active", QValueType.Boolean)]
            public const string Active = "Active";
            [QValueDefinition(PropertyName.Selected, "Selected", QValueType.Boolean)]
            public const string Selected = "Selected";
            [WeightValidator]
            [QValueDefinition(PropertyName.Weight, "Weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string Weight = "Weight";
        }
    }
}
