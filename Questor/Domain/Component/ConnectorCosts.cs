using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Unit rate of one flowline connector from the connector cost table, by line diameter, with
    /// the column of the design pressure rating; diver and diverless connectors have their own
    /// columns.
    /// </summary>
    static class ConnectorCosts
    {
        internal static double Diverless(DBReader costDatabase, double designPressure_psig, double connectorDiameter_in)
        {
            TabConnectorsCost column = DesignPressure.SelectDesignPressureDataColumn(designPressure_psig,
                TabConnectorsCost.ConnDiverless3000, TabConnectorsCost.ConnDiverless5000, TabConnectorsCost.ConnDiverless10000, TabConnectorsCost.ConnDiverless15000);
            return UnitRate(costDatabase, connectorDiameter_in, column);
        }

        internal static double Diver(DBReader costDatabase, double designPressure_psig, double connectorDiameter_in)
        {
            TabConnectorsCost column = DesignPressure.SelectDesignPressureDataColumn(designPressure_psig,
                TabConnectorsCost.ConnDiver3000, TabConnectorsCost.ConnDiver5000, TabConnectorsCost.ConnDiver10000, TabConnectorsCost.ConnDiver15000);
            return UnitRate(costDatabase, connectorDiameter_in, column);
        }

        static double UnitRate(DBReader costDatabase, double connectorDiameter_in, TabConnectorsCost column)
        {
            return costDatabase.GetItemFromTable(DataItem.ConnectorCost, connectorDiameter_in, TabConnectorsCost.LineDiam, QUnitID.Length_Inches, column, QUnitID.Dimensionless_Dimensionless);
        }
    }
}
