/*
 * Edits one custom equipment item by binding the form's value controls to named entries of the
 * item's Properties. When the quantity's unit changes, the unit-rate value is converted between
 * the previous and new units and written back. The label beside the rate is then reset to show
 * cost per the new quantity unit.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.CoreUI.CustomEquipment
{
    public partial class frmCustomEquipmentEditor : frmQValueSubComponentBase
    {
        private readonly CustomEquipmentItem _customEquipmentItem;

        #region "Constructors"

        /// <summary>
        /// Builds the controls only; nothing is bound to a property.
        /// </summary>
        private frmCustomEquipmentEditor()
        {
            InitializeComponent();
        }

        public frmCustomEquipmentEditor(CustomEquipmentItem subComponent, QFieldDevComponent parentComponent)
          : base(subComponent, parentComponent)
        {
            _customEquipmentItem = subComponent;

            // Has to run before InitializeQValueControls, because that method assigns to the
            // controls created here.
            InitializeComponent();

            InitializeQValueControls();
        }

        #endregion

        #region "Event handlers"

        private void qvaltxtQuantity_UnitChanged(object sender, Questor.Presentation.QValueControls.UnitChangedEventArgs e)
        {
            QUnit transitionalUnit = e.NewUnit;
            QUnit previousQuantityUnit = e.PreviousUnit;
            QValue unitRateQValue = qvaltxtUnitRate.QValue;

            // Converts the current unit-rate number using the new and previous quantity units, so
            // the rate follows the quantity's unit.
            double convertedValue = transitionalUnit.Convert(previousQuantityUnit, unitRateQValue.ToDouble());
            // Writes the converted number into the rate's QValue. RefreshValue then makes the text
            // box show it.
            unitRateQValue.ForceParse(convertedValue);
            qvaltxtUnitRate.RefreshValue();

            RefreshUnitRateUnitText(transitionalUnit);
        }

        #endregion

        #region "Methods"

        private void InitializeQValueControls()
        {
            QProperties properties = _customEquipmentItem.Properties;

            qvaltxtName.QValue = properties["Alias"];
            qvaltxtQuantity.QValue = properties["Quantity"];
            qvaltxtUnitRate.QValue = properties["UnitRate"];
            qvalcboTreatAs.UseEnumeration = true;
            qvalcboTreatAs.QValue = properties["TreatAsId"];
            // The label takes its unit from the quantity, not from the rate's own value.
            RefreshUnitRateUnitText(qvaltxtQuantity.QValue.QUnit);

            qvaltxtHeatingMedium.QValue = properties["HeatingMedium"];
            qvaltxtCoolingMedium.QValue = properties["CoolingMedium"];
            qvaltxtPowerRequirement.QValue = properties["PowerRequirement"];
            qvaltxtFoundationsArea.QValue = properties["FoundationsArea"];
        }

        private void RefreshUnitRateUnitText(QUnit unit)
        {
            lblUnitRateUnit.Text = string.Format("cost / {0}", unit.Abbr);
        }

        #endregion
    }
}
