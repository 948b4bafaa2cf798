using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks the spare slots of a subsea development against its wells: the count can't be
    /// negative, and where items have a maximum number of wells (clusters and templates) the
    /// spare slots should fit in the free slots of the items the wells need.
    /// </summary>
    internal class SubseaSpareSlotsQValueValidator : IQValueValidator
    {
        private readonly QValue _productionWells;
        private readonly QValue _waterInjectionWells;
        private readonly QValue _gasInjectionWells;
        private readonly QValue _maximumWellsPerItem;

        public SubseaSpareSlotsQValueValidator(QValue productionWells, QValue waterInjectionWells, QValue gasInjectionWells, QValue maximumWellsPerItem)
        {
            _productionWells = productionWells;
            _waterInjectionWells = waterInjectionWells;
            _gasInjectionWells = gasInjectionWells;
            _maximumWellsPerItem = maximumWellsPerItem;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (e.QValueToValidate.IsNull)
            {
                return;
            }

            int spareSlots = e.QValueToValidate.ToInt();
            if (spareSlots < 0)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Spare slots can't be negative.";
                return;
            }

            // Well satellites have no maximum wells per item (the value is null).
            int wellsPerItem = _maximumWellsPerItem.IsNull ? 0 : _maximumWellsPerItem.ToInt();
            if (wellsPerItem <= 0)
            {
                return;
            }

            int wells = _productionWells.ToInt() + _waterInjectionWells.ToInt() + _gasInjectionWells.ToInt();
            int items = (wells + wellsPerItem - 1) / wellsPerItem;
            int freeSlots = items * wellsPerItem - wells;
            if (spareSlots > freeSlots)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Spare slots (" + spareSlots + ") exceed the free slots (" + freeSlots + ") of the " + items +
                               " items the wells need at " + wellsPerItem + " wells per item";
            }
        }
    }
}
