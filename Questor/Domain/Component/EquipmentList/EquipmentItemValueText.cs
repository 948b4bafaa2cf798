/*
 * Holds a text datum of an equipment item; ToString returns the text exactly as given, including
 * null.
 */
namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
    public class EquipmentItemValueText : EquipmentItemValue
    {
        private string _value;

        internal EquipmentItemValueText(EquipmentListColumn column, string initialValue)
            : base(column)
        {
            _value = initialValue;
        }

        public override string ToString()
        {
            return _value;
        }
    }
}
