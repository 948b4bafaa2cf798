using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Resolves, for one way of laying the pipe, the column of the line pipe civils table that
    /// holds its unit cost; the table is looked up by diameter (tblOnLPCivils.LinePipeDiam).
    /// </summary>
    internal class CivilsDataArgs
    {
        /// <summary>
        /// Buried and surface pipe have their own columns; pipe laid above ground (elevated, cold
        /// or heated) takes the elevated one.
        /// </summary>
        internal CivilsDataArgs(TerrainConstructionType constructionType)
        {
            switch (constructionType)
            {
                case TerrainConstructionType.Buried:
                    CivilsDataEnum = tblOnLPCivils.LinePipeBuried;
                    break;
                case TerrainConstructionType.Surface:
                    CivilsDataEnum = tblOnLPCivils.LinePipeSurface;
                    break;
                default:
                    CivilsDataEnum = tblOnLPCivils.LinePipeElevated;
                    break;
            }
        }

        internal tblOnLPCivils CivilsDataEnum { get; private set; }
    }
}
