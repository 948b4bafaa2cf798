namespace RalnoTo.Questor.Domain.Component
{
    using Questor.Core;

    /// <summary>
    /// Provides a view on subsea equipment: the subsea development's properties it reads.
    /// Built on the development's property set rather than on the development itself.
    /// </summary>
    internal class SubseaEquipmentAdapter : ICompAdapter
    {
        private readonly QProperties _subseaProperties;

        internal SubseaEquipmentAdapter(QProperties subseaProperties)
        {
            _subseaProperties = subseaProperties;
        }

        /// <summary>
        /// Gets the water depth of the development in metres.
        /// </summary>
        internal double WaterDepthM => _subseaProperties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
    }
}
