/*
 * Models one user-defined piece of equipment held by the custom equipment container. Its values
 * come from two places: a property list loaded once per type from an embedded XML resource, and a
 * treat-as list supplied by the container through the item adapter. Calculate runs the eight
 * Calculate methods in a fixed order, and each one resets one value. Recalculate runs the one
 * method that matches a single value's name. The utility values depend on the container's include
 * flags: an included value is set to zero and an excluded one to null. GetEquipmentItem turns the
 * item into an equipment list row, and GetUnitRate converts the rate for the cost sheet.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.Domain.Component.CustomEquipment
{
    public class CustomEquipmentItem : QFieldDevSubComponent, IQTechnicalEngine, Core.IRecalculable, IEquipmentItem
    {
        #region Fields...

        /// <summary>
        /// Shared by every instance; the static constructor fills it once, and each instance then
        /// refreshes its unit categories from it.
        /// </summary>
        private static QProperties _PropertyListForType;

        private ICustomEquipmentItemAdapter _adapter;

        #endregion

        #region Constructors...

        /// <summary>
        /// Class Constructor
        /// </summary>
        static CustomEquipmentItem()
        {
            // Runs once, before the type is first used; TreatAsId is marked
            // NoXmlPropertyDefinition, and the constructor adds it from the adapter instead.
            _PropertyListForType = GetPropertiesFromResource(
                "RalnoTo.Questor.Domain.Component.CustomEquipment.Item.QProperties.xml",
                 typeof(PropertyName));
        }

        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType,null);
        }
        #endregion

        #region Constructor...

        internal CustomEquipmentItem(string displayName, ICustomEquipmentItemAdapter adapter)
            : base(displayName, adapter)
        {
            _adapter = adapter;
            InitPropertiesInstance();
            // The treat-as value is renamed to PropertyName.TreatAsId before it is added, so the
            // TreatAsId property and the Recalculate switch find it under that key.
            QValue treatAsQValue = Adapter.GetTreatAsList();
            treatAsQValue.Name = PropertyName.TreatAsId;
            treatAsQValue.DisplayName = "Treat as";
            _qPropTE.AddQValueByRef(treatAsQValue);
            // The validator goes on the alias value, so an alias left blank shows as critical.
            InitCustomQValueValidators();
        }

        private void InitCustomQValueValidators()
        {
            var descriptionQValueValidator = new CustomEquipmentDescriptionQValueValidator();
            _qPropTE[AliasId].Validator = descriptionQValueValidator;
        }
        #endregion

        #region Private Equipment Item Calculations...

        private QValueList CalculateName()
        {
            QValue qVal = _qPropTE[AliasId];
            // Resets the alias to the item's name, e.g. "Custom equipment item 1" as produced by
            // the container's GetUniqueName.
            qVal.Parse(Name);
            return new QValueList(qVal);
        }

        private QValueList CalculateQuantity()
        {
            QValue qVal = _qPropTE[PropertyName.Quantity];
            // Quantity resets to zero; the container reads it in tonnes when summing weights by
            // treat-as class.
            qVal.Parse(0.0);
            return new QValueList(qVal);
        }

        private QValueList CalculateUnitRate()
        {
            QValue qVal = _qPropTE[PropertyName.UnitRate];
            qVal.Parse(0.0);
            return new QValueList(qVal);
        }

        private QValueList CalculateTreatAsId()
        {
            QValue qVal = _qPropTE[PropertyName.TreatAsId];
            // Resets to the ID of the first entry in the treat-as list, so TreatAsId reports that
            // entry until the user picks another.
            qVal.Parse(qVal.EnumOptions.GetByIndex(0).ID);
            return new QValueList(qVal);
        }

        private QValueList CalculateHeatingMedium()
        {
            QValue qVal = _qPropTE[PropertyName.HeatingMedium];
            // If the container excludes heating medium, the value is reset to null rather than
            // zero; the container's HeatingMediumDuty_MW adds this value across all items.
            if (Adapter.IncludeHeatingMedium)
            {
                // Set the default unit to MBtu/hr.
                qVal.Parse(0.0, QUnitID.Heat_duty_Thousands_British_thermal_units_per_hour);
            }
            else
            {
                qVal.ResetToNull();
            }
            return new QValueList(qVal);
        }

        private QValueList CalculateCoolingMedium()
        {
            QValue qVal = _qPropTE[PropertyName.CoolingMedium];
            if (Adapter.IncludeCoolingMedium)
            {
                // Set the default unit to MBtu/hr.
                qVal.Parse(0.0, QUnitID.Heat_duty_Thousands_British_thermal_units_per_hour);
            }
            else
            {
                qVal.ResetToNull();
            }
            return new QValueList(qVal);
        }

        private QValueList CalculatePowerRequirement()
        {
            QValue qVal = _qPropTE[PropertyName.PowerRequirement];
            if (Adapter.IncludePowerRequirement)
            {
                // Unlike heating and cooling, no unit is given here, so zero is parsed in the
                // value's current unit.
                qVal.Parse(0.0);
            }
            else
            {
                qVal.ResetToNull();
            }
            return new QValueList(qVal);
        }

        private QValueList CalculateFoundationsArea()
        {
            QValue qVal = _qPropTE[PropertyName.FoundationsArea];
            if (Adapter.IncludeFoundationsArea)
            {
                qVal.Parse(0.0);
            }
            else
            {
                qVal.ResetToNull();
            }
            return new QValueList(qVal);
        }

        #endregion

        #region Properties...

        internal ICustomEquipmentItemAdapter Adapter
        {
            get { return _adapter; }
        }
        
        /// <summary>
        /// <see cref="CustomEquipmentItem.Quantity"/>
        /// </summary>
        public QValue Quantity
        {
            get { return _qPropTE[PropertyName.Quantity]; }
        }

        /// <summary>
        /// <see cref="CustomEquipmentItem.TreatAsId"/>
        /// </summary>
        public int TreatAsId
        {
            // Reads the chosen option's ID as an integer; the container's GetWeight_te compares it
            // with the requested classification.
            get { return _qPropTE[PropertyName.TreatAsId].ToInt();}
        }
        #endregion

        #region Public Methods...

        /// <summary>
        /// <see cref="CustomEquipmentItem.GetUnitRate"/>
        /// </summary>
        /// <param name="costSheetQuantityUnitId">
        /// The unit to convert the unit rate quantity to.
        /// Typically this is the cost sheet quantity unit.
        /// Hull item also has unit rate quantity, always number 'each'.
        /// </param>
        /// <returns>The unit rate.</returns>
        public double GetUnitRate(QUnitID costSheetQuantityUnitId)
        {
            // The rate is a bare number tied to the quantity's current unit, so it is read without
            // a unit here.
            QUnit sourceUnit = Quantity.QUnit;
            double unitRateValue = _qPropTE[PropertyName.UnitRate].ToDouble();
            // Looks up the target unit inside the quantity's own unit category and converts the
            // rate from the quantity's unit into it, so the cost sheet unit must belong to that
            // category.
            return Quantity.QUnitCategory.GetQUnit(costSheetQuantityUnitId).Convert(sourceUnit, unitRateValue);
        }
        #endregion

        #region IQTechnicalEngine implementation...

        void IQTechnicalEngine.Calculate()
        {
            // Each method overwrites its value, so one call resets all eight; the lists they
            // return are not needed here and are discarded.
            CalculateName();
            CalculateQuantity();
            CalculateUnitRate();
            CalculateTreatAsId();
            CalculateHeatingMedium();
            CalculateCoolingMedium();
            CalculatePowerRequirement();
            CalculateFoundationsArea();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }
        #endregion

        #region Interface: IRecalculable...

        QValueList Core.IRecalculable.Recalculate(QValue ValueToRecalculate)
        {
            QValueList recalquableValues = null;
            // Matches on the value's name; any name not listed here returns null.
            switch (ValueToRecalculate.Name)
            {
                case AliasId:
                    recalquableValues = CalculateName();
                    break;
                case PropertyName.Quantity:
                    recalquableValues = CalculateQuantity();
                    break;
                case PropertyName.UnitRate:
                    recalquableValues = CalculateUnitRate();
                    break;
                case PropertyName.TreatAsId:
                    recalquableValues = CalculateTreatAsId();
                    break;
                case PropertyName.HeatingMedium:
                    recalquableValues = CalculateHeatingMedium();
                    break;
                case PropertyName.CoolingMedium:
                    recalquableValues = CalculateCoolingMedium();
                    break;
                case PropertyName.PowerRequirement:
                    recalquableValues = CalculatePowerRequirement();
                    break;
                case PropertyName.FoundationsArea:
                    recalquableValues = CalculateFoundationsArea();
                    break;
            }

            return recalquableValues;
        }

        #endregion

        #region Interface: IEquipmentItem Implementation...

        /// <summary>
        /// <see cref="IEquipmentItem.GetEquipmentItem"/>
        /// </summary>
        public EquipmentItem GetEquipmentItem()
        {
            EquipmentItem equipmentItem = new EquipmentItem();
            // Each custom item is listed as one unit at 100 percent capacity; GetTypeForColumn
            // treats Description as text, ItemCount and CapacityPerItem_pct as plain numbers, and
            // Power and DryWeight as numbers with units.
            equipmentItem.AddData(EquipmentListColumn.Description, Alias);
            equipmentItem.AddData(EquipmentListColumn.ItemCount,1);
            equipmentItem.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
            equipmentItem.AddData(EquipmentListColumn.Power, _qPropTE[PropertyName.PowerRequirement]);
            // Quantity is the item's weight, so it fills the dry weight column.
            equipmentItem.AddData(EquipmentListColumn.DryWeight, _qPropTE[PropertyName.Quantity]);

            return equipmentItem;
        }
        #endregion

        #region Class for property fields.
        /// <summary>
        /// These names are the keys into the item's properties and the cases in Recalculate; the
        /// static constructor also passes this type to the resource loader.
        /// </summary>
        public static class PropertyName
        {
            public const string
                Quantity = "Quantity",
                UnitRate = "UnitRate";
            [NoXmlPropertyDefinition]
            public const string
                TreatAsId = "TreatAsId";
            public const string
                HeatingMedium = "HeatingMedium",
                CoolingMedium = "CoolingMedium",
                PowerRequirement = "PowerRequirement",
                FoundationsArea = "FoundationsArea";
        }
        #endregion
    }
}
