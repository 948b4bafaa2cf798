/*
 * Counts the connectors on a subsea component, by kind, and builds the display names for connector
 * cost items. Flowline connectors of one diameter come from the flowlines on the component's
 * inbound and outbound subsea links. Six-inch jumper connectors come from manifold properties.
 * Umbilical connectors come from link bundle counts, plus two per hydraulic or electrical flying
 * lead. Riser bases change the counting in both the flowline path and the umbilical path. The
 * methods keep no state and read only the component and its links.
 */
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    static class Connectors
    {
        /// <summary>
        /// Each matching inbound flowline adds one connector per line unless its tie-back-end PLET
        /// is enabled, plus one more per line when the component is a riser base. Each matching
        /// outbound flowline adds one per line only when its well-end PLET is disabled. Example: a
        /// riser base with an inbound link carrying 2 matching flowlines and a disabled tie-back
        /// PLET gives 2 + 2 = 4.
        /// </summary>
        internal static int CalculateNumberOfFlowlineConnectorsOfSize(QFieldDevSubComponent component, double diameter_in)
        {
            int connectors = 0;

            foreach (var sf in FlowlinesOfDiameter(component.InboundLinks, diameter_in))
            {
                int numFlowlines = sf.NumberOfFlowlines;

                int inboundConnectorCount = sf.TieBackEndPlet.Enabled ? 0 : numFlowlines;
                int outboundConnectorCount = Manifolding.IsRiserBase(component) ? numFlowlines : 0;

                connectors += inboundConnectorCount + outboundConnectorCount;
            }

            foreach (var sf in FlowlinesOfDiameter(component.OutboundLinks, diameter_in))
            {
                if (sf.WellEndPlet.Enabled == false)
                {
                    connectors += sf.NumberOfFlowlines;
                }
            }

            return connectors;
        }

        /// <summary>
        /// Skips linked components that are not subsea links, flattens the flowlines of the rest,
        /// and keeps those whose diameter Maths.Equal matches the requested size.
        /// </summary>
        static IEnumerable<SubseaFlowline> FlowlinesOfDiameter(IEnumerable<QFieldDevComponent> linkedComponents, double diameter_in)
        {
            return linkedComponents.OfType<SubseaLink>().SelectMany(l => l.GetFlowlines()).Where(f => Maths.Equal(f.Diameter_in, diameter_in));
        }

        /// <summary>
        /// Only a subsea item whose Type property is 0 yields connectors; anything else returns 0.
        /// Example: Size 8 with 2 spare slots gives (8 - 2) * 2 = 12.
        /// </summary>
        internal static int CalculateNumberOfSixInchJumperConnectors(QFieldDevComponent component)
        {
            var connectorCount = 0;
            if (component is SubseaItem)
            {
                QProperties properties = (component as IQTechnicalEngine).Properties;

                if (properties["Type"].ToInt() == 0)
                {
                    int manifoldSize = properties["Size"].ToInt();
                    int manifoldSpareSlots = properties["SpareSlots"].ToInt();
                    connectorCount = (manifoldSize - manifoldSpareSlots) * 2;    // 2 connectors per jumper on manifolds
                }
            }
            return connectorCount;
        }

        /// <summary>
        /// Components that are not subsea items get only umbilical connections; subsea items also
        /// add their flying-lead connectors.
        /// </summary>
        internal static int CalculateNumberOfUmbilicalAndFlyingLeadConnectors(QFieldDevComponent component, ControlSystems controlSystem)
        {
            int numberOfUmbilicalConnectors = CalculateTotalInboundAndOutboundUmbilicalConnections(component);

            if (component is SubseaItem item)
            {
                numberOfUmbilicalConnectors += CalculateNumberOfHydraulicFlyingLeadConnectors(item);
                numberOfUmbilicalConnectors += CalculateNumberOfElectricalFlyingLeadConnectors(item);
            }

            return numberOfUmbilicalConnectors;
        }

        /// <summary>
        /// Inbound subsea links add their umbilical bundle counts. For a riser base, outbound links
        /// are ignored and the inbound total is doubled, so 3 inbound bundles give 6. Otherwise,
        /// outbound links that are not stubs add their bundles too.
        /// </summary>
        internal static int CalculateTotalInboundAndOutboundUmbilicalConnections(QFieldDevComponent component)
        {
            var connectionCount = 0;

            foreach (var inbound in component.InboundLinks)
            {
                if (inbound is SubseaLink link)
                {
                    connectionCount += link.NumberOfUmbilicalBundles;
                }
            }

            if (!Manifolding.IsRiserBase(component))
            {
                foreach (var outbound in component.OutboundLinks)
                {
                    if (outbound is SubseaLink link && !link.IsStub)
                    {
                        connectionCount += link.NumberOfUmbilicalBundles;
                    }
                }
            }
            else
            {
                connectionCount *= 2;
            }

            return connectionCount;
        }

        internal static int CalculateNumberOfHydraulicFlyingLeadConnectors(SubseaItem item)
        {
            return item.NumberOfHydraulicFlyingLeads * 2; // 2 connectors per flying lead
        }

        internal static int CalculateNumberOfElectricalFlyingLeadConnectors(SubseaItem item)
        {
            return item.NumberOfElectricalFlyingLeads * 2; // 2 connectors per flying lead
        }

        /// <summary>
        /// Both name builders format the inch size in the default short-length display unit, then
        /// append the connector label.
        /// </summary>
        internal static string CostItemDisplayName(double connectorSize_in)
        {
            return $"{UnitHandler.ValueInDefaultUnitDisplayString(connectorSize_in, QUnitID.Length_Inches, QUnitCategoryID.LengthShort)} connectors";
        }

        internal static string HubOnlyCostItemDisplayName(double connectorSize_in)
        {
            return $"{UnitHandler.ValueInDefaultUnitDisplayString(connectorSize_in, QUnitID.Length_Inches, QUnitCategoryID.LengthShort)} hub-only connectors";
        }
    }
}
