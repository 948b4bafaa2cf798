using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Draws a subsea network on the schematic: its nodes, at their stored positions or laid out
    /// in columns from the wells to the host, and the links between them with their labels.
    /// Written from the callers (frmMain, LocalNetworkInfoLinkingHelper).
    /// </summary>
    internal static class SubseaNetworkRenderer
    {
        private static readonly QPrecision LengthPrecision = new QPrecision(QPrecisionType.SignificantFigures, 3);

        /// <summary>
        /// Draws the nodes and links of one network in the given area of the schematic. A node
        /// without a stored position goes in the column of its number of links to the network's
        /// end (the wells on the left, the host end on the right), its column's nodes spread
        /// evenly from top to bottom. Stub links, having no downstream node, are not drawn.
        /// </summary>
        public static void Render(Schematic schematic, FieldDevelopmentNetwork network, Rectangle area)
        {
            List<QFieldDevSubComponent> nodeComponents = network.ComponentsSorted.OfType<QFieldDevSubComponent>()
                .Where(c => !(c is SubseaLink) && !(c is SubseaInstallation) && !(c is SubseaRiser)).ToList();
            Dictionary<QFieldDevSubComponent, int> linksToEnd = nodeComponents.ToDictionary(c => c, LinksToEnd);
            int columns = linksToEnd.Values.DefaultIfEmpty(0).Max() + 1;

            var nodes = new Dictionary<QFieldDevComponent, Node>();
            foreach (IGrouping<int, QFieldDevSubComponent> column in nodeComponents.GroupBy(c => linksToEnd[c]))
            {
                int x = area.Left + area.Width * (columns - 1 - column.Key) / columns + area.Width / (2 * columns);
                int rows = column.Count();
                int row = 0;
                foreach (QFieldDevSubComponent component in column)
                {
                    var position = new Point(x, area.Top + area.Height * row / rows + area.Height / (2 * rows));
                    row++;
                    if (component is IComponentSubseaNode storedNode && storedNode.IsPositionStored)
                    {
                        position = new Point(storedNode.NodePositionX, storedNode.NodePositionY);
                    }

                    Node node = SubseaGraphics.CreateSubseaItemNode(schematic, component);
                    if (node == null)
                    {
                        continue;
                    }

                    if (component is IComponentSubseaSubComponent labelled && node.InfoBox != null)
                    {
                        node.InfoBox.Offset = new Size(labelled.InfoBoxOffsetWidth, labelled.InfoBoxOffsetHeight);
                    }

                    nodes[component] = schematic.AddNode(node, position);
                }
            }

            foreach (SubseaLink subseaLink in network.ComponentsSorted.OfType<SubseaLink>())
            {
                QFieldDevComponent start = subseaLink.InboundLinks.FirstOrDefault();
                QFieldDevComponent end = subseaLink.OutboundLinks.FirstOrDefault();
                if (start == null || end == null || !nodes.ContainsKey(start) || !nodes.ContainsKey(end))
                {
                    continue;
                }

                LinkConnection link = schematic.AddLink(LinkType.Direct,
                    nodes[start].GetConnectionPoint("Centre"), nodes[end].GetConnectionPoint("Centre"));
                link.Tag = subseaLink;
                AddLinkInfoBox(link, subseaLink);
            }
        }

        /// <summary>
        /// Counts the links from a node to the end of its network, following the first outbound
        /// link that leads to a node.
        /// </summary>
        private static int LinksToEnd(QFieldDevComponent node)
        {
            int count = 0;
            var visited = new HashSet<QFieldDevComponent> { node };
            QFieldDevComponent next = node.OutboundLinks.OfType<SubseaLink>().Select(l => l.OutboundLinks.FirstOrDefault()).FirstOrDefault(n => n != null);
            while (next != null && visited.Add(next))
            {
                count++;
                next = next.OutboundLinks.OfType<SubseaLink>().Select(l => l.OutboundLinks.FirstOrDefault()).FirstOrDefault(n => n != null);
            }

            return count;
        }

        /// <summary>
        /// Gets the label of a link: its alias and, unless it is a stub, its length in the unit
        /// the length is shown in.
        /// </summary>
        public static string GetLinkLabel(SubseaLink subseaLink)
        {
            QValue length = subseaLink.Properties[SubseaLink.PropertyName.Length];
            if (subseaLink.IsStub || length.IsNull)
            {
                return subseaLink.Alias;
            }

            QUnit unit = length.QUnit;
            return subseaLink.Alias + " (" + Maths.Round(length.ToDouble(unit), LengthPrecision) + " " + unit.Abbr + ")";
        }

        /// <summary>
        /// Gives a link of the schematic the label of its subsea link, shown as the link's stored
        /// label visibility says.
        /// </summary>
        public static void AddLinkInfoBox(LinkConnection link, SubseaLink subseaLink)
        {
            LinkInfoBox infoBox = link.AddInfoBox();
            infoBox.Text = GetLinkLabel(subseaLink);
            infoBox.Visible = subseaLink.InfoBoxVisible;
        }
    }
}
