using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Calculation;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Defines a class representing a simple node.
    /// </summary>
    public class SubseaSimpleNode : QFieldDevSubComponent, IQTechnicalEngine
        , IComponentSubseaSubComponent
        , IComponentSubseaNode
        , ILinkEndNode
        , IRecalculable
    {
        #region Construction

        /// <summary>
        /// Creates an instance of the <see cref="SubseaSimpleNode"/> class.
        /// Assigns default property values to the object.
        /// </summary>
        /// <param name="name">The name of the new object.</param>
        /// <param name="adapter">Component adapter.</param>
        internal SubseaSimpleNode(string name, ISubseaSimpleNodeAdapter adapter)
            : base(name, adapter)
        {
            // Constructor code specifies exact component type
            this.ComponentType = ComponentType.COMP_SUBSEA_PROJECTLEVEL;

            // Constructor code specifies exact component sub-type
            this.SubComponentSubType = (int)SpecificType.SubseaSimpleNode;

            // Initialize properties based on CapexPropertyAttribute attributes in the class.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));

            // Calculations in TechnicalCalculations are bound to their properties by
            // QValueCalculation attributes, and this adapter is handed to them as args.Adapter.
            InitTechnicalCalculations<ISubseaSimpleNodeAdapter>(typeof(TechnicalCalculations), () => adapter);
        }
        #endregion

        #region Calculation
        private static class TechnicalCalculations
        {
            [QValueCalculation(PropertyName.WaterDepth)]
            private static void CalculateWaterDepth(IQValueCalculationArgs<ISubseaSimpleNodeAdapter> args)
            {
                // Water depth is always taken from the adapter in meters, overwriting any stored
                // value.
                args.Result.Parse(args.Adapter.WaterDepthM, QUnitID.Length_Metres);
            }

            [QValueCalculation(PropertyName.IsUiLabelVisible)]
            private static void CalculateIsUiLabelVisible(IQValueCalculationArgs<ISubseaSimpleNodeAdapter> args)
            {
                // Defaults the label to visible only when it is unset, so a value chosen by the
                // user is kept.
                if (args.Result.IsNull)
                {
                    args.Result.Parse(true);
                }
            }
        }
        #endregion

        /// <summary>
        /// Recalculates all properties.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            TechnicalCalculationManager.Calculate();
        }

        /// <summary>
        /// Use this method to set and get the object's technical properties.
        /// </summary>
        /// <value>A <see cref="QProperties"/> object containing all technical properties.</value>
        QProperties IQTechnicalEngine.Properties { get => _qPropTE; set => _qPropTE = value; }

        #region IComponentSubseaSubComponent members

        int IComponentSubseaSubComponent.InfoBoxOffsetWidth
        {
            // These position and offset values are plain stored Int properties. The accessors read
            // and write them directly, with no calculation.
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
            // This is the same stored value as IsUiLabelVisible, so hiding the info box also hides
            // the UI label.
            get => _qPropTE[PropertyName.IsUiLabelVisible].ToBoolean();
            set => _qPropTE[PropertyName.IsUiLabelVisible].Parse(value);
        }

        void IComponentSubseaSubComponent.ResetInfoBoxOffset()
        {
            // Restores the fixed default offsets, overwriting any stored ones.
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

        #region ILinkEndNode members

        /// <summary>
        /// Gets water depth in meters.
        /// </summary>
        double ILinkEndNode.WaterDepthM => _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);

        #endregion

        #region IRecalculable members

        QValueList IRecalculable.Recalculate(QValue valueToRecalculate)
        {
            return TechnicalCalculationManager.Calculate(valueToRecalculate.Name);
        }

        #endregion

        /// <summary>
        /// Partial property identifID constants.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// Water depth.
            /// </summary>
            [QValueValidatorWaterDepthAttribute]
            public const string WaterDepth = nameof(WaterDepth);

            /// <summary>
            /// Position of node.
            /// </summary>
            [QValueDefinition(nameof(NodePositionX), "Node position X", QValueType.Integer)]
            public const string NodePositionX = nameof(NodePositionX);

            [QValueDefinition(nameof(NodePositionY), "Node position Y", QValueType.Integer)]
            public const string NodePositionY = nameof(NodePositionY);

            /// <summary>
            /// Offset of the info box.
            /// </summary>
            [QValueDefinition(nameof(InfoBoxOffsetWidth), "Infobox offset width", QValueType.Integer)]
            public const string InfoBoxOffsetWidth = nameof(InfoBoxOffsetWidth);

            [QValueDefinition(nameof(InfoBoxOffsetHeight), "Infobox offset height", QValueType.Integer)]
            public const string InfoBoxOffsetHeight = nameof(InfoBoxOffsetHeight);

            [QValueDefinition(nameof(IsPositionStored), "Is position stored", QValueType.Boolean)]
            public const string IsPositionStored = nameof(IsPositionStored);

            [QValueDefinition(nameof(IsUiLabelVisible), "Is UI label visible", QValueType.Boolean)]
            public const string IsUiLabelVisible = nameof(IsUiLabelVisible);
        }

        /// <summary>
        /// Gets a value indicating whether the node has a stub flowline attached.
        /// </summary>
        public bool HasStub
        {
            // Only the first outbound link is checked. With no outbound links, or a first link
            // that is not a SubseaLink, the node counts as having a stub.
            get
            {
                // Look out for a Flowline component.
                if (OutboundLinks.Count > 0)
                {
                    if (OutboundLinks[0] is SubseaLink subseaLink)
                    {
                        return subseaLink.IsStub;
                    }
                }
                return true;
            }
        }
    }
}
