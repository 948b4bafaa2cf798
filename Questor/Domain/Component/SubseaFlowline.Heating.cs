/*
 * Exposes the flowline's electrical heating through IHeatedFlowline. It delegates to one
 * HeatedFlowline built over an adapter of this flowline, and multiplies the per-line counts by the
 * number of parallel lines.
 */
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The electrical heating of a subsea flowline; its counts cover all the service's lines.
    /// </summary>
    public partial class SubseaFlowline : IHeatedFlowline
    {
        private HeatedFlowline _heating;

        /// <summary>
        /// Built on the first access and reused after that, so Calculate and the interface getters
        /// all see the same HeatedFlowline and its results.
        /// </summary>
        private HeatedFlowline Heating => _heating ?? (_heating = new HeatedFlowline(new SubseaFlowlineHeatingAdapter(this)));

        partial void CalculateHeating()
        {
            Heating.Calculate();
        }

        #region IHeatedFlowline members

        bool IHeatedFlowline.IsHeatingSelected => Heating.IsHeatingSelected;

        HeatedFlowlineTechnology IHeatedFlowline.Technology => Heating.Technology;

        /// <summary>
        /// The heating object counts for one line. For example, 2 cables per line with
        /// NumberOfFlowlines 3 gives 6.
        /// </summary>
        int IHeatedFlowline.DehElectricalCableCount => Heating.DehElectricalCableCount * NumberOfFlowlines;

        int IHeatedFlowline.DehSectionCount => Heating.DehSectionCount * NumberOfFlowlines;

        int IHeatedFlowline.EhtfMidpointCount => Heating.EhtfMidpointCount * NumberOfFlowlines;

        #endregion
    }
}
