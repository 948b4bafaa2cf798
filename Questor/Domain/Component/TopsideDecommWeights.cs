/*
 * Turns adapter-supplied removal weights into named tonne values in a shared property set, along
 * with a TotalWeight derived from those stored values. There are two paths. The full pass, reached
 * through IQDecommTechnicalEngine.Calculate, writes all 23 group values with per-value totals
 * switched off and then totals once. Recalculate rewrites one named group and returns it with a
 * fresh total. Both paths funnel through SetWeight, which depends on the property set built by
 * Init from the PropertyName definitions and on the _performingFullCalculation flag. Init must run
 * before any calculation, and an adapter must have been supplied.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Holds the decommissioning removal weight, in tonnes, of each equipment, bulk and material
    /// group and keeps TotalWeight equal to their sum. Values are read from the adapter, so only
    /// the constructor that takes an adapter can calculate.
    /// </summary>
    public class TopsideDecommWeights : QFieldDevSubComponent, IQDecommTechnicalEngine, IRecalculable
    {
        #region Constructor(s)
        /// <summary>
        /// No adapter is set here, so _Adapter stays null and any Calculate or Recalculate call on
        /// an instance built this way throws a NullReferenceException.
        /// </summary>
        public TopsideDecommWeights(string DisplayName) : base(DisplayName)
        {
            // Because the property set is built here, an instance made without an adapter still
            // exposes every defined key through Properties, even though it can never fill them.
            Init();
        }

        /// <summary>
        /// Being internal, this constructor can only be called from inside the assembly. It hands
        /// the adapter to the base as well as keeping its own typed reference, so the base and this
        /// class see the same source.
        /// </summary>
        internal TopsideDecommWeights(string DisplayName, ITopsideDecommWeightsAdapter Adapter) : base(DisplayName, Adapter)
        {
            // This is stored before Init, although Init does not read it. It only has to be in
            // place before the first SetWeight call.
            _Adapter = Adapter;
            Init();
        }

        #endregion

        /// <summary>
        /// While true, SetWeight skips the per-property total, so a full pass works out TotalWeight
        /// once at the end instead of once for each of the 23 weights.
        /// </summary>
        private bool _performingFullCalculation = false;

        /// <summary>
        /// Being readonly, it can only be assigned in a constructor, so an instance built by the
        /// DisplayName-only constructor can never acquire an adapter later.
        /// </summary>
        private readonly ITopsideDecommWeightsAdapter _Adapter;

        private void Init()
        {
            // Builds the decommissioning property set from the constants in PropertyName; every
            // key that SetWeight and CalculateTotalWeight look up must be declared there.
            InitDecomPropertiesFromAttributes(typeof(PropertyName));
        }

        /// <summary>
        /// Nothing is cached between calls: every value this writes is read from the adapter at
        /// call time, so calling it again refreshes all 23 groups and the total from the adapter's
        /// current state.
        /// </summary>
        private void LoadDefaults()
        {
            CalculateWeights();
        }

        /// <summary>
        /// Apart from the total, the order of the group calls does not matter, because each one
        /// reads only the adapter and writes only its own key.
        /// </summary>
        private void CalculateWeights()
        {
            // The flag has to be raised before any SetWeight call and lowered only after the final
            // total. An exception part way through leaves it true, and later single-value
            // recalculations then return no updated total.
            _performingFullCalculation = true;

            CalculateWellheadWeight();
            CalculateOilProcessingWeight();
            CalculateOilExportWeight();
            CalculateGasProcessingWeight();
            CalculateGasCompressionWeight();
            CalculateGasCompressionInjLiftWeight();
            CalculateWaterInjectionWeight();
            CalculateCo2ProcessingWeight();
            CalculateCommsControlWeight();
            CalculateDrillingWeight();
            CalculateAuxiliarySolarWeights();
            CalculateQuartersWeight();
            CalculateBlastWallWeight();
            CalculateUtilitiesWeight();
            CalculateFlareWeight();
            CalculatePowerWeight();
            CalculateFacilitiesForSubseaWeight();
            CalculateElectricalBuildingsWeight();
            CalculateMatSteelWeight();
            CalculateMatPipingWeight();
            CalculateMatElecWeight();
            CalculateMatInstrumentWeight();
            CalculateMatOthersWeight();

            // Runs last so the total reads every group weight that was just set.
            CalculateTotalWeight();

            // Once this is false again, every SetWeight call made through Recalculate returns two
            // entries, the group value followed by TotalWeight.
            _performingFullCalculation = false;
        }

        private QValueList CalculateWellheadWeight()
        {
            // In PropertyName the display label for this key is "Manifolding weight", while the
            // value comes from the adapter's wellhead figure.
            return SetWeight(_Adapter.wellheadWeightTe, "WellheadWeight");
        }

        private QValueList CalculateOilProcessingWeight()
        {
            return SetWeight(_Adapter.oilProcessingWeightTe, "OilProcessingWeight");
        }

        /// <summary>
        /// With an adapter oil export of 40 te and a dry oil tank of 10 te, OilExportWeight is
        /// stored as 50 te, and that 50 is what the total adds.
        /// </summary>
        private QValueList CalculateOilExportWeight()
        {
            // Dry oil tank weight is counted in oil export and has no separate property, so it
            // reaches the total only through this value.
            return SetWeight(_Adapter.oilExportWeightTe + _Adapter.dryOilTankWeightTe, "OilExportWeight");
        }

        private QValueList CalculateGasProcessingWeight()
        {
            return SetWeight(_Adapter.gasProcessingWeightTe, "GasProcessingWeight");
        }

        private QValueList CalculateGasCompressionWeight()
        {
            return SetWeight(_Adapter.gasCompressionWeightTe, "GasCompressionWeight");
        }

        private QValueList CalculateGasCompressionInjLiftWeight()
        {
            return SetWeight(_Adapter.gasCompressionInjLiftWeightTe, "GasCompressionInjLiftWeight");
        }

        private QValueList CalculateCo2ProcessingWeight()
        {
            return SetWeight(_Adapter.co2ProcessingWeightTe, "Co2ProcessingWeight");
        }

        private QValueList CalculateWaterInjectionWeight()
        {
            return SetWeight(_Adapter.waterInjectionWeightTe, "WaterInjectionWeight");
        }

        private QValueList CalculateCommsControlWeight()
        {
            return SetWeight(_Adapter.commControlWeightTe, "CommsControlWeight");
        }

        private QValueList CalculateDrillingWeight()
        {
            return SetWeight(_Adapter.drillingWeightTe, "DrillingWeight");
        }

        /// <summary>
        /// With quarters at 200 te, a PV panel at 5 te and a battery at 3 te, QuartersWeight is 208
        /// te and AuxiliarySolarWeights is 8 te, and the total takes 208 rather than 216.
        /// Recalculating QuartersWeight alone does not refresh AuxiliarySolarWeights, even though
        /// both read the same two solar figures.
        /// </summary>
        private QValueList CalculateQuartersWeight()
        {
            // The solar panel and battery weights are added to quarters here and also stored on
            // their own under AuxiliarySolarWeights. The total reads QuartersWeight but not
            // AuxiliarySolarWeights, so the solar weight is counted once.
            return SetWeight(_Adapter.quartersWeightTe + _Adapter.auxiliarySolarPVPanelSystemTe + _Adapter.auxiliarySolarPVBatterySystemTe, "QuartersWeight");
        }

        /// <summary>
        /// This value is kept for display only; CalculateTotalWeight never reads it.
        /// </summary>
        private QValueList CalculateAuxiliarySolarWeights()
        {
            // Recalculating this value alone still appends TotalWeight, but the total's number is
            // unchanged because none of its terms depend on this key.
            return SetWeight(_Adapter.auxiliarySolarPVPanelSystemTe + _Adapter.auxiliarySolarPVBatterySystemTe, "AuxiliarySolarWeights");
        }

        private QValueList CalculateBlastWallWeight()
        {
            return SetWeight(_Adapter.blastWallWeightTe, "BlastWallWeight");
        }

        private QValueList CalculateUtilitiesWeight()
        {
            return SetWeight(_Adapter.utilitiesWeightTe, "UtilitiesWeight");
        }

        private QValueList CalculateFlareWeight()
        {
            return SetWeight(_Adapter.flareWeightTe, "FlareWeight");
        }

        private QValueList CalculatePowerWeight()
        {
            return SetWeight(_Adapter.powerWeightTe, "PowerWeight");
        }

        private QValueList CalculateFacilitiesForSubseaWeight()
        {
            return SetWeight(_Adapter.facilitiesForSubseaWeightTe, "FacilitiesForSubseaWeight");
        }

        private QValueList CalculateElectricalBuildingsWeight()
        {
            return SetWeight(_Adapter.electricalBuildingsWeightTe, "ElectricalBuildingsWeight");
        }

        private QValueList CalculateMatSteelWeight()
        {
            return SetWeight(_Adapter.matSteelWeightTe, "MatSteelWeight");
        }

        private QValueList CalculateMatPipingWeight()
        {
            return SetWeight(_Adapter.matPipingWeightTe, "MatPipingWeight");
        }

        private QValueList CalculateMatElecWeight()
        {
            return SetWeight(_Adapter.matElecWeightTe, "MatElecWeight");
        }

        private QValueList CalculateMatInstrumentWeight()
        {
            return SetWeight(_Adapter.matInstrumentWeightTe, "MatInstrumentWeight");
        }

        private QValueList CalculateMatOthersWeight()
        {
            return SetWeight(_Adapter.matOthersWeightTe, "MatOthersWeight");
        }

        /// <summary>
        /// Stores the weight in tonnes and returns the changed values: only this property during a
        /// full pass, or this property followed by TotalWeight after a single edit. The name must
        /// be a key in the property set or the lookup fails.
        /// </summary>
        private QValueList SetWeight(double weightTe, string propertyName)
        {
            // Every lookup goes to the inherited property set, which the Properties setter can
            // replace, so the current set must hold this key.
            var weightPropQ = _decommQPropTE[propertyName];
            // The adapter figure is passed as it stands with the tonnes unit. No conversion or
            // range check happens at this step.
            weightPropQ.Parse(weightTe, QUnitID.Mass_Tonnes);

            // The changed group value always comes first in the returned list, and the total, when
            // present, comes second.
            var list = new QValueList(weightPropQ);
            if (!_performingFullCalculation) 
            {
                // The total read here is built from the stored values of the other groups, not
                // from the adapter. After a single recalculation those other groups keep whatever
                // the last full pass or an earlier recalculation stored.
                list.Append(CalculateTotalWeight());
            }
            return list;
        }

        /// <summary>
        /// The total is the 17 equipment and bulk groups plus the 5 material groups, all in tonnes.
        /// For example, groups of 120, 80 and 15 te with every other group at 0 give a total of 215
        /// te.
        /// </summary>
        private QValueList CalculateTotalWeight()
        {
            // Each term is read back explicitly in tonnes, so the sum is in tonnes whatever unit a
            // stored value was last set or edited in.
            double wellheadWeightTe = _decommQPropTE[PropertyName.WellheadWeight].ToDouble(QUnitID.Mass_Tonnes);
            double oilProcWeightTe = _decommQPropTE[PropertyName.OilProcessingWeight].ToDouble(QUnitID.Mass_Tonnes);
            double oilExportWeightTe = _decommQPropTE[PropertyName.OilExportWeight].ToDouble(QUnitID.Mass_Tonnes);
            double gasProcWeightTe = _decommQPropTE[PropertyName.GasProcessingWeight].ToDouble(QUnitID.Mass_Tonnes);
            double gasCompWeightTe = _decommQPropTE[PropertyName.GasCompressionWeight].ToDouble(QUnitID.Mass_Tonnes);
            double gasCompInjWeightTe = _decommQPropTE[PropertyName.GasCompressionInjLiftWeight].ToDouble(QUnitID.Mass_Tonnes);
            double c02ProcWeightTe = _decommQPropTE[PropertyName.Co2ProcessingWeight].ToDouble(QUnitID.Mass_Tonnes);
            double waterInjWeightTe = _decommQPropTE[PropertyName.WaterInjectionWeight].ToDouble(QUnitID.Mass_Tonnes);
            double commsControlWeightTe = _decommQPropTE[PropertyName.CommsControlWeight].ToDouble(QUnitID.Mass_Tonnes);
            double drillingWeightTe = _decommQPropTE[PropertyName.DrillingWeight].ToDouble(QUnitID.Mass_Tonnes);
            double quartersWeightTe = _decommQPropTE[PropertyName.QuartersWeight].ToDouble(QUnitID.Mass_Tonnes);
            double blastWallWeightTe = _decommQPropTE[PropertyName.BlastWallWeight].ToDouble(QUnitID.Mass_Tonnes);
            double utilitiesWeightTe = _decommQPropTE[PropertyName.UtilitiesWeight].ToDouble(QUnitID.Mass_Tonnes);
            double flareWeightTe = _decommQPropTE[PropertyName.FlareWeight].ToDouble(QUnitID.Mass_Tonnes);
            double powerWeightTe = _decommQPropTE[PropertyName.PowerWeight].ToDouble(QUnitID.Mass_Tonnes);
            double facilitiesForSubseaWeightTe = _decommQPropTE[PropertyName.FacilitiesForSubseaWeight].ToDouble(QUnitID.Mass_Tonnes);
            double electricalBuildingsWeightTe = _decommQPropTE[PropertyName.ElectricalBuildingsWeight].ToDouble(QUnitID.Mass_Tonnes);

            // These are 17 equipment and bulk terms. A new group needs a PropertyName constant, a
            // Calculate method, a call in CalculateWeights, a case in Recalculate and a term here
            // or in the material subtotal; if the term is left out, the group is stored but never
            // counted.
            double equipAndBulkSubTotalWeight = wellheadWeightTe + oilProcWeightTe + oilExportWeightTe + gasProcWeightTe + gasCompWeightTe + gasCompInjWeightTe + c02ProcWeightTe + waterInjWeightTe + commsControlWeightTe + drillingWeightTe + quartersWeightTe + blastWallWeightTe + utilitiesWeightTe + flareWeightTe + powerWeightTe + facilitiesForSubseaWeightTe + electricalBuildingsWeightTe;

            double matSteelWeightTe = _decommQPropTE[PropertyName.MatSteelWeight].ToDouble(QUnitID.Mass_Tonnes);
            double matPipingWeightTe = _decommQPropTE[PropertyName.MatPipingWeight].ToDouble(QUnitID.Mass_Tonnes);
            double matElecWeightTe = _decommQPropTE[PropertyName.MatElecWeight].ToDouble(QUnitID.Mass_Tonnes);
            double matInstrWeightTe = _decommQPropTE[PropertyName.MatInstrumentWeight].ToDouble(QUnitID.Mass_Tonnes);
            double matOthersWeightTe = _decommQPropTE[PropertyName.MatOthersWeight].ToDouble(QUnitID.Mass_Tonnes);

            // These are the five material groups. With steel 50, piping 20, electrical 10,
            // instruments 5 and others 0, the subtotal is 85 te.
            double matSubTotalWeight = matSteelWeightTe + matPipingWeightTe + matElecWeightTe + matInstrWeightTe + matOthersWeightTe;

            // An equipment and bulk subtotal of 215 te plus a material subtotal of 85 te gives 300
            // te.
            double totalWeightTe = equipAndBulkSubTotalWeight + matSubTotalWeight;

            // TotalWeight is only written here and is never one of its own terms, so calling this
            // repeatedly overwrites the total rather than accumulating it.
            QValue totalWeightPropQ = _decommQPropTE[PropertyName.TotalWeight];
            totalWeightPropQ.Parse(totalWeightTe, QUnitID.Mass_Tonnes);

            // The list holds only the total. SetWeight appends this list to its own when it is not
            // in a full pass.
            return new QValueList(totalWeightPropQ);
        }

        #region IQDecommTechnicalEngine Members

        /// <summary>
        /// As an explicit interface implementation, this is reachable only through an
        /// IQDecommTechnicalEngine reference. It runs the full pass and returns nothing, so callers
        /// read results from Properties afterwards.
        /// </summary>
        void IQDecommTechnicalEngine.Calculate()
        {
            LoadDefaults();
        }

        /// <summary>
        /// Every later SetWeight and CalculateTotalWeight lookup uses whatever set was assigned
        /// through this setter. A replacement set must hold all 23 group keys plus TotalWeight.
        /// </summary>
        QProperties IQDecommTechnicalEngine.Properties
        {
            get { return _decommQPropTE; }
            set { _decommQPropTE = value; }
        }
        #endregion

        /// <summary>
        /// These constants serve three roles: keys into the property set, labels in the Recalculate
        /// switch, and the definitions Init reads by reflection over this type.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// Each definition names its own constant, so the defined property name and the lookup
            /// key always match. Every weight is Real, in the MassLarge unit category, and carries
            /// the same validator attribute.
            /// </summary>
            [QValueDefinition(PropertyName.WellheadWeight, "Manifolding weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string WellheadWeight = "WellheadWeight";

            [QValueDefinition(PropertyName.OilProcessingWeight, "Oil processing weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string OilProcessingWeight = "OilProcessingWeight";

            [QValueDefinition(PropertyName.OilExportWeight, "Oil export weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string OilExportWeight = "OilExportWeight";

            [QValueDefinition(PropertyName.GasProcessingWeight, "Gas processing weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string GasProcessingWeight = "GasProcessingWeight";

            [QValueDefinition(PropertyName.GasCompressionWeight, "Gas compression (export / flash) weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string GasCompressionWeight = "GasCompressionWeight";

            [QValueDefinition(PropertyName.GasCompressionInjLiftWeight, "Gas compression (injection / flash) weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string GasCompressionInjLiftWeight = "GasCompressionInjLiftWeight";

            [QValueDefinition(PropertyName.Co2ProcessingWeight, "CO2 processing weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string Co2ProcessingWeight = "Co2ProcessingWeight";

            [QValueDefinition(PropertyName.WaterInjectionWeight, "Water injection weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string WaterInjectionWeight = "WaterInjectionWeight";

            [QValueDefinition(PropertyName.CommsControlWeight, "Control and communications weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string CommsControlWeight = "CommsControlWeight";

            [QValueDefinition(PropertyName.DrillingWeight, "Drilling facilities weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string DrillingWeight = "DrillingWeight";

            [QValueDefinition(PropertyName.QuartersWeight, "Quarters and helideck weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string QuartersWeight = "QuartersWeight";

            [QValueDefinition(PropertyName.AuxiliarySolarWeights, "Auxiliary solar weights", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string AuxiliarySolarWeights = "AuxiliarySolarWeights";

            [QValueDefinition(PropertyName.BlastWallWeight, "Blast wall weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string BlastWallWeight = "BlastWallWeight";

            [QValueDefinition(PropertyName.UtilitiesWeight, "Process utilities weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string UtilitiesWeight = "UtilitiesWeight";

            [QValueDefinition(PropertyName.FlareWeight, "Flare structure weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string FlareWeight = "FlareWeight";

            [QValueDefinition(PropertyName.PowerWeight, "Power weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string PowerWeight = "PowerWeight";

            [QValueDefinition(PropertyName.FacilitiesForSubseaWeight, "Facilities for subsea weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string FacilitiesForSubseaWeight = "FacilitiesForSubseaWeight";

            [QValueDefinition(PropertyName.ElectricalBuildingsWeight, "Electrical buildings weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string ElectricalBuildingsWeight = "ElectricalBuildingsWeight";

            [QValueDefinition(PropertyName.MatSteelWeight, "Materials steel weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string MatSteelWeight = "MatSteelWeight";

            [QValueDefinition(PropertyName.MatPipingWeight, "Materials piping weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string MatPipingWeight = "MatPipingWeight";

            [QValueDefinition(PropertyName.MatElecWeight, "Materials electricals weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string MatElecWeight = "MatElecWeight";

            [QValueDefinition(PropertyName.MatInstrumentWeight, "Materials instruments weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string MatInstrumentWeight = "MatInstrumentWeight";

            [QValueDefinition(PropertyName.MatOthersWeight, "Materials others weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string MatOthersWeight = "MatOthersWeight";            

            /// <summary>
            /// TotalWeight is defined like the groups so that it exists in the property set for
            /// CalculateTotalWeight to write to, even though Recalculate has no case for it.
            /// </summary>
            [QValueDefinition(PropertyName.TotalWeight, "Total weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [TopsidesDecommWeightValidatorAttribute]
            public const string TotalWeight = "TotalWeight";
        }

        #region IRecalculable Members

        /// <summary>
        /// Recomputes only the property that changed, along with the total, and returns both. A
        /// name that is not listed, TotalWeight included, returns null. The value passed in is used
        /// only for its name; the new weight is always read from the adapter again.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // This stays null when no case matches, and that null is what the caller receives.
            QValueList valuesChanged = null;
            // C# compares the strings ordinally and case-sensitively here, so a name that differs
            // only in case falls through to null. A null ValueToRecalculate throws a
            // NullReferenceException when its Name is read.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.WellheadWeight:
                    valuesChanged = CalculateWellheadWeight();
                    break;

                case PropertyName.OilProcessingWeight:
                    valuesChanged = CalculateOilProcessingWeight();
                    break;

                case PropertyName.OilExportWeight:
                    valuesChanged = CalculateOilExportWeight();
                    break;

                case PropertyName.GasProcessingWeight:
                    valuesChanged = CalculateGasProcessingWeight();
                    break;

                case PropertyName.GasCompressionWeight:
                    valuesChanged = CalculateGasCompressionWeight();
                    break;

                case PropertyName.GasCompressionInjLiftWeight:
                    valuesChanged = CalculateGasCompressionInjLiftWeight();
                    break;

                case PropertyName.Co2ProcessingWeight:
                    valuesChanged = CalculateCo2ProcessingWeight();
                    break;

                case PropertyName.WaterInjectionWeight:
                    valuesChanged = CalculateWaterInjectionWeight();
                    break;

                case PropertyName.CommsControlWeight:
                    valuesChanged = CalculateCommsControlWeight();
                    break;

                case PropertyName.DrillingWeight:
                    valuesChanged = CalculateDrillingWeight();
                    break;

                // Only QuartersWeight and the total come back. AuxiliarySolarWeights keeps its
                // earlier value, even though it reads the same solar figures.
                case PropertyName.QuartersWeight:
                    valuesChanged = CalculateQuartersWeight();
                    break;

                // Recalculating this key returns two entries: the new solar weight and a
                // TotalWeight equal to its previous value.
                case PropertyName.AuxiliarySolarWeights:
                    valuesChanged = CalculateAuxiliarySolarWeights();
                    break;

                case PropertyName.BlastWallWeight:
                    valuesChanged = CalculateBlastWallWeight();
                    break;

                case PropertyName.UtilitiesWeight:
                    valuesChanged = CalculateUtilitiesWeight();
                    break;

                case PropertyName.FlareWeight:
                    valuesChanged = CalculateFlareWeight();
                    break;

                case PropertyName.PowerWeight:
                    valuesChanged = CalculatePowerWeight();
                    break;

                case PropertyName.FacilitiesForSubseaWeight:
                    valuesChanged = CalculateFacilitiesForSubseaWeight();
                    break;

                case PropertyName.ElectricalBuildingsWeight:
                    valuesChanged = CalculateElectricalBuildingsWeight();
                    break;

                case PropertyName.MatSteelWeight:
                    valuesChanged = CalculateMatSteelWeight();
                    break;

                case PropertyName.MatPipingWeight:
                    valuesChanged = CalculateMatPipingWeight();
                    break;

                case PropertyName.MatElecWeight:
                    valuesChanged = CalculateMatElecWeight();
                    break;

                case PropertyName.MatInstrumentWeight:
                    valuesChanged = CalculateMatInstrumentWeight();
                    break;

                case PropertyName.MatOthersWeight:
                    valuesChanged = CalculateMatOthersWeight();
                    break;
            }
            // The list is null for unlisted names. Otherwise it holds one entry, or two when the
            // flag is down.
            return valuesChanged;
        }
        #endregion
    }
}
