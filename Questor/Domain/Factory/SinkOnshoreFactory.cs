/*
 * Builds onshore sink components with an adapter that reads elevation and terrain from the
 * project's field profile. The same adapter inspects the sink's inbound links to decide whether
 * all incoming pipelines carry gas and whether the sink is fed by a production facility. Both
 * Create overloads attach the adapter before returning, and every answer is recomputed from the
 * current links on each access.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Extensions;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Factory
{
    internal class SinkOnshoreFactory : ComponentFactory
    {
        internal SinkOnshoreFactory()
        {
        }

        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            var sinkOnshore = new SinkOnshore(DisplayName);
            SetOnshoreSinkAdapter(sinkOnshore, Project);
            return sinkOnshore;
        }

        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            var sinkOnshore = new SinkOnshore(DisplayName, ID);
            SetOnshoreSinkAdapter(sinkOnshore, Project);
            return sinkOnshore;
        }

        /// <summary>
        /// Shared by both Create overloads so every onshore sink gets its adapter in one place.
        /// </summary>
        private void SetOnshoreSinkAdapter(SinkOnshore sinkOnshore, QFieldDevProject Project)
        {
            var sinkOnshoreAdapter = new SinkOnshoreAdapter(Project, sinkOnshore);
            sinkOnshore.Adapter = sinkOnshoreAdapter;
        }

        private class SinkOnshoreAdapter : ISinkOnshoreAdapter
        {
            private QFieldDevProject _Project;
            private SinkOnshore _Sink;

            public SinkOnshoreAdapter(QFieldDevProject Project, SinkOnshore snk)
            {
                _Project = Project;
                _Sink = snk;
            }

            public double Elevation_m { get { return _Project.FieldDevProfile.Properties["Elevation"].ToDouble(QUnitID.Length_Metres); } }
            /// <summary>
            /// Scans inbound links in order, and any production facility link makes the result
            /// false at once. Among pipelines, flow type 5 sets true, while any other flow type
            /// sets false and stops the scan. Links of other kinds are skipped. The result is true
            /// only if at least one pipeline was seen and none stopped the scan; a sink with no
            /// inbound links returns false.
            /// </summary>
            public bool AreAllInboundPipelinesGas
            {
                get
                {
                    bool result = false;

                    foreach (var inboundLink in _Sink.InboundLinks)
                    {
                        if (inboundLink.ComponentType == ComponentType.ONSHOREPRODFAC)
                        {
                            result = false;
                            break;
                        }
                        else if (inboundLink is IComponentPipeline)
                        {
                            if (((IComponentPipeline)inboundLink).FlowType() == 5)
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                                break;
                            }
                        }
                    }

                    return result;
                }
            }

            /// <summary>
            /// Walks each inbound link in turn. A direct production facility link sets true and the
            /// scan continues. For any other link, its upstream components are checked: a
            /// production facility with neither production nor compression function sets true, and
            /// anything else sets false and leaves only that inner loop. The outer loop keeps
            /// going, so the last decisive check wins. For example, a direct facility followed by a
            /// pipeline fed from a compression facility gives false.
            /// </summary>
            public bool IsProductionFacility
            {
                get
                {
                    bool result = false;

                    foreach (var inboundLink in _Sink.InboundLinks)
                    {
                        if (inboundLink.ComponentType == ComponentType.ONSHOREPRODFAC)
                        {
                            result = true;
                        }
                        else
                        {
                            foreach (var sink in inboundLink.InboundLinks)
                            {
                                if (sink.ComponentType == ComponentType.ONSHOREPRODFAC)
                                {
                                    // A component typed ONSHOREPRODFAC is read as a
                                    // ProductionFacility to inspect its function flags.
                                    ProductionFacility prodFacility = sink as ProductionFacility;
                                    if (!prodFacility.FunctionProduction && !prodFacility.FunctionCompression)
                                    {
                                        result = true;
                                    }
                                    else
                                    {
                                        result = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    result = false;
                                    break;
                                }
                            }
                        }
                    }

                    return result;
                }
            }

            /// <summary>
            /// The stored integer is cast straight to TerrainType with no range check.
            /// </summary>
            public TerrainType Terrain { get { return (TerrainType)_Project.FieldDevProfile.Properties["Terrain"].ToInt(); } }
        }
    }
}
