/*
 * Defines a node on the subsea schematic. Its properties are created at construction from the
 * PropertyName attributes, and its technical values come from the static calculations, registered
 * together with an adapter factory. A full technical pass runs every registered calculation, while
 * Recalculate runs only the one for the changed value's name. Position, label visibility and info
 * box offsets are plain reads and writes of the same property store, so the schematic and the
 * calculations share one state.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Calculation;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A piece of loose subsea equipment placed on the subsea schematic. It is not linked to the
    /// other nodes; the development costs it as one line of its equipment costs.
    /// </summary>
    public class SubseaEquipment : QFieldDevSubComponent, IQTechnicalEngine
        , IComponentSubseaSubComponent
        , IComponentSubseaNode
        , IRecalculable
    {
        #region Construction

        /// <summary>
        /// Creates an instance of the <see cref="SubseaEquipment"/> class.
        /// </summary>
        /// <param name="name">The name of the new object.</param>
        /// <param name="adapter">The development's view for the equipment.</param>
        internal SubseaEquipment(string name, SubseaEquipmentAdapter adapter)
            : base(name, adapter)
        {
            // Files the equipment at project level under the subsea equipment subtype.
            this.ComponentType = ComponentType.COMP_SUBSEA_PROJECTLEVEL;
            this.SubComponentSubType = (int)SpecificType.SubseaEquipment;

            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            // Registers the calculation methods by their attributes; the lambda gives each one the
            // adapter passed to this constructor.
            InitTechnicalCalculations<SubseaEquipmentAdapter>(typeof(TechnicalCalculations), () => adapter);
        }
        #endregion

        #region Calculation
        private static class TechnicalCalculations
        {
            /// <summary>
            /// Recomputed from the adapter on every run, replacing any value held before.
            /// </summary>
            [QValueCalculation(PropertyName.WaterDepth)]
            private static void CalculateWaterDepth(IQValueCalculationArgs<SubseaEquipmentAdapter> args)
            {
                // The equipment stands at the development's water depth.
                args.Result.Parse(args.Adapter.WaterDepthM, QUnitID.Length_Metres);
            }

            /// <summary>
            /// The default is set only while the value is unset, so a label the user hid stays
            /// hidden across recalculations.
            /// </summary>
            [QValueCalculation(PropertyName.IsUiLabelVisible)]
            private static void CalculateIsUiLabelVisible(IQValueCalculationArgs<SubseaEquipmentAdapter> args)
            {
                // A label is visible until the user hides it.
                if (args.Result.IsNull)
                {
                    args.Result.Parse(true);
                }
            }
        }
        #endregion

        void IQTechnicalEngine.Calculate()
        {
            TechnicalCalculationManager.Calculate();
        }

        QProperties IQTechnicalEngine.Properties { get => _qPropTE; set => _qPropTE = value; }

        #region IComponentSubseaSubComponent members

        /// <summary>
        /// Info box offsets and visibility read and write the technical properties directly; these
        /// setters start no calculation.
        /// </summary>
        int IComponentSubseaSubComponent.InfoBoxOffsetWidth
        {
            get => _qPropTE[PropertyName.InfoBoxOffsetWidth].ToInt();
            set => _qPropTE[PropertyName.InfoBoxOffsetWidth].Parse(value);
        }

        int IComponentSubseaSubComponent.InfoBoxOffsetHeight
        {
            get => _qPropTE[PropertyName.InfoBoxOffsetHeight].ToInt();
            set => _qPropTE[PropertyName.InfoBoxOffsetHeight].Parse(value);
        }

        bool IComponentSubseaSubComponent.InfoBoxVisible
        {
            get => _qPropTE[PropertyName.IsUiLabelVisible].ToBoolean();
            set => _qPropTE[PropertyName.IsUiLabelVisible].Parse(value);
        }

        /// <summary>
        /// Restores the fixed default offsets: -15 for the width and 15 for the height.
        /// </summary>
        void IComponentSubseaSubComponent.ResetInfoBoxOffset()
        {
            _qPropTE[PropertyName.InfoBoxOffsetWidth].Parse(-15);
            _qPropTE[PropertyName.InfoBoxOffsetHeight].Parse(15);
        }
        #endregion

        #region IComponentSubseaNode members

        int IComponentSubseaNode.NodePositionX
        {
            get => _qPropTE[PropertyName.NodePositionX].ToInt();
            set => _qPropTE[PropertyName.NodePositionX].Parse(value);
        }

        int IComponentSubseaNode.NodePositionY
        {
            get => _qPropTE[PropertyName.NodePositionY].ToInt();
            set => _qPropTE[PropertyName.NodePositionY].Parse(value);
        }

        bool IComponentSubseaNode.IsPositionStored
        {
            get => _qPropTE[PropertyName.IsPositionStored].ToBoolean();
            set => _qPropTE[PropertyName.IsPositionStored].Parse(value);
        }

        #endregion

        #region IRecalculable members

        QValueList IRecalculable.Recalculate(QValue valueToRecalculate)
        {
            // Passes the changed value's name, so only the calculation registered for that
            // property runs.
            return TechnicalCalculationManager.Calculate(valueToRecalculate.Name);
        }

        #endregion

        /// <summary>
        /// Property identifier constants.
        /// </summary>
        public static class PropertyName
        {
            [QValueValidatorWaterDepth]
            [QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = nameof(WaterDepth);

            [QValueDefinition(nameof(NodePositionX), "Node position X", QValueType.Integer)]
            public const string NodePositionX = nameof(NodePositionX);

            [QValueDefinition(nameof(NodePositionY), "Node position Y", QValueType.Integer)]
            public const string NodePositionY = nameof(NodePositionY);

            [QValueDefinition(nameof(InfoBoxOffsetWidth), "Infobox offset width", QValueType.Integer)]
            public const string InfoBoxOffsetWidth = nameof(InfoBoxOffsetWidth);

            [QValueDefinition(nameof(InfoBoxOffsetHeight), "Infobox offset height", QValueType.Integer)]
            public const string InfoBoxOffsetHeight = nameof(InfoBoxOffsetHeight);

            [QValueDefinition(nameof(IsPositionStored), "Is position stored", QValueType.Boolean)]
            public const string IsPositionStored = nameof(IsPositionStored);

            [QValueDefinition(nameof(IsUiLabelVisible), "Is UI label visible", QValueType.Boolean)]
            public const string IsUiLabelVisible = nameof(IsUiLabelVisible);
        }
    }
}
