/*
 * Builds the scheduling dependencies between two field development components that belong to the
 * same phase. LinkTwoComponents is the entry point. It drops pairs whose phases differ, then picks
 * a LinkFrom helper by the type of the 'from' component. Each helper checks that type again,
 * switches on the type of 'to', fetches one activity from each side by SchedulingActivityCode, and
 * wraps them in a ComponentActivityLink with a link type and a lag that it stores on 'from'
 * through ComponentLinkAdd. Pairs that no helper lists add nothing, and each call adds at most one
 * link, so linking in both directions takes two calls with the arguments swapped. Offshore pairs
 * join fabrication, construction, installation, drilling or pre-drilling activities, while onshore
 * pairs join project management activities, with lags in days and mostly zero.
 */
using System;
using System.Linq;
using System.Text;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Scheduling
{
    /// <summary>
    /// Has no fields. Every effect of a call lands on the link list of the 'from' component passed
    /// in.
    /// </summary>
    internal static class ComponentLink
    {
        /// <summary>
        /// Phases are compared as integers through ToInt, so a mismatch returns without a link and
        /// without an error. The switch looks only at the type of 'from', and each helper examines
        /// 'to' itself. Each case calls the helper whose own type check accepts exactly that case,
        /// so the ArgumentOutOfRangeException in the helpers cannot be raised through this method.
        /// The type checks only matter for direct calls to the helpers.
        /// </summary>
        internal static void LinkTwoComponents(Component from, Component to)
        {
            // components must be in the same phase
            if (!from.Phase.ToInt().Equals(to.Phase.ToInt()))
                return;

            // link 'from' to 'to'
            switch (from.FieldComponent.ComponentType)
            {
                case ComponentType.TOPSIDES:
                    // Topsides has the widest range of targets, and most other offshore helpers
                    // link back to it from their own side.
                    LinkFromTopsides(from, to);
                    break;

                case ComponentType.DRILLING:
                    // Drilling links only to subsea and topsides. For a topsides target without a
                    // PreDrilling activity, the field component must implement
                    // IComponentOffshoreDrilling, or HasMobileDrillRig throws.
                    LinkFromDrilling(from, to);
                    break;

                case ComponentType.SUBSEA:
                    // Subsea links to drilling, to other subsea components and to topsides.
                    LinkFromSubsea(from, to);
                    // Tanker, spar buoy, TLP, semi, cylindrical hull and barge substructures
                    // all share one linking rule.
                    break;

                case ComponentType.TANKER:
                case ComponentType.SPARBUOY:
                case ComponentType.TLP:
                case ComponentType.SEMISUB:
                case ComponentType.CYLINDRICALHULL:
                case ComponentType.BARGE:
                    // The helper repeats this list of six types as its own validation switch, so a
                    // new floating type has to be added to both switches.
                    LinkFromSubstructureFloating(from, to);
                    break;

                // Jacket and GBS fixed substructures share one rule.
                case ComponentType.JACKET:
                case ComponentType.GBS:
                    // Fixed substructures link only to topsides. Any other target returns without
                    // a link.
                    LinkFromSubstructureFixed(from, to);
                    break;

                case ComponentType.PIPELINE:
                    // Pipeline links to topsides, offshore loading and offshore user defined
                    // components.
                    LinkFromPipeline(from, to);
                    break;

                case ComponentType.POWERCABLEOFFSHORE:
                    // Power cable covers the same targets as pipeline and adds the offshore wind
                    // farm.
                    LinkFromPowerCable(from, to);
                    break;

                case ComponentType.OFFSHORELOADING:
                    // Offshore loading links to other offshore loading systems, pipelines and
                    // power cables.
                    LinkFromOffshoreLoading(from, to);
                    break;

                case ComponentType.USERDEFINED:
                    // An offshore user defined component links only to pipelines and power cables,
                    // starting from its Installation activity.
                    LinkFromUserDefined(from, to);
                    break;

                case ComponentType.BRIDGELINK:
                    // Bridge link has a single target, topsides.
                    LinkFromBridgeLink(from, to);
                    break;

                case ComponentType.WINDFARMOFFSHORE:
                    // Offshore wind farm links only to pipelines and power cables.
                    LinkFromWindFarmOffshore(from, to);
                    break;

                case ComponentType.ONSHOREPRODFAC:
                    // From here on the cases are onshore types, whose links join ProjManage
                    // activities on both sides.
                    LinkFromProductionFacility(from, to);
                    break;

                case ComponentType.ONSHORETERMFAC:
                    LinkFromTerminalFacility(from, to);
                    break;

                case ComponentType.ONSHOREDRILL:
                    // Onshore drilling and wellpad groups form the only onshore pair that gets a
                    // non-zero lag, computed by CalculateOnshoreDrillingLagDays.
                    LinkFromOnshoreDrilling(from, to);
                    break;

                case ComponentType.ONSHOREWELL:
                    LinkFromWellpadGroup(from, to);
                    break;

                case ComponentType.ONSHOREPIPE:
                    // Onshore pipeline reaches the most onshore targets: production facility,
                    // terminal facility, onshore user defined and regasification.
                    LinkFromOnshorePipeline(from, to);
                    break;

                case ComponentType.ONSHOREUSER:
                    LinkFromOnshoreUserDefined(from, to);
                    break;

                case ComponentType.LNGREGASONSHORE:
                    LinkFromRegasOnshore(from, to);
                    break;

                // Any other type reaching here adds no link and raises no error.
                default:
                    break;
            }
        }

        /// <summary>
        /// Every link built here has zero lag and starts from the topsides' own Fabrication or
        /// Construction activity. Only the target activity and the link type change with the target
        /// type.
        /// </summary>
        private static void LinkFromTopsides(Component from, Component to)
        {
            // serial: connect work
            double lagMonths = 0;

            // validate component type
            var qfdcFrom = from.FieldComponent;
            // qfdcTo is kept in a variable because the drilling case passes it to
            // HasMobileDrillRig.
            var qfdcTo = to.FieldComponent;
            if (qfdcFrom.ComponentType != ComponentType.TOPSIDES)
                throw new ArgumentOutOfRangeException("qfdcFrom", qfdcFrom.ComponentType, "This component is not a topsides.");

            // link based on 'to'
            switch (qfdcTo.ComponentType)
            {
                // "to" component is the connecting topsides
                case ComponentType.TOPSIDES:
                    var ft = from.Activity(SchedulingActivityCode.Fabrication);
                    var tt = to.Activity(SchedulingActivityCode.Fabrication);
                    // With EndToStart, the second topsides' fabrication waits for this one's
                    // fabrication to end. A chain of topsides linked pairwise is therefore
                    // fabricated one after another.
                    var lt = new ComponentActivityLink(ft, tt, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(lt);
                    break;

                // fixed substructure
                case ComponentType.JACKET:
                case ComponentType.GBS:
                    // Both activities here use the general Construction code rather than
                    // Fabrication. That differs from the floating substructure case
                    // below, which pairs the topsides Fabrication with the substructure's.
                    var fss = from.Activity(SchedulingActivityCode.Construction);
                    var rigss = to.Activity(SchedulingActivityCode.Construction);
                    // StartToStart with zero lag ties the start of topsides construction to the
                    // start of substructure construction.
                    var lss = new ComponentActivityLink(fss, rigss, ScheduleActivityLinkType.StartToStart, lagMonths);
                    from.ComponentLinkAdd(lss);
                    break;

                // floating substructure
                case ComponentType.TANKER:
                case ComponentType.SPARBUOY:
                case ComponentType.TLP:
                case ComponentType.SEMISUB:
                case ComponentType.CYLINDRICALHULL:
                case ComponentType.BARGE:
                    var ffl = from.Activity(SchedulingActivityCode.Fabrication);
                    // Floating substructures are tied through their Fabrication activity, not
                    // Construction. The reverse link from the floating side uses the same pair of
                    // activities.
                    var tfl = to.Activity(SchedulingActivityCode.Fabrication);
                    // StartToStart with zero lag makes the two fabrication activities start
                    // together.
                    var lfl = new ComponentActivityLink(ffl, tfl, ScheduleActivityLinkType.StartToStart, lagMonths);
                    from.ComponentLinkAdd(lfl);
                    break;

                // pipeline or power cable
                case ComponentType.PIPELINE:
                case ComponentType.POWERCABLEOFFSHORE:
                    // link topsides construction with an instance construction
                    var ft2 = from.Activity(SchedulingActivityCode.Construction);
                    var tt2 = to.Activity(SchedulingActivityCode.Construction);
                    // EndToStart: the pipeline or cable construction follows the end of topsides
                    // construction.
                    var lt2 = new ComponentActivityLink(ft2, tt2, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(lt2);
                    break;

                // drilling
                case ComponentType.DRILLING:
                    // Precedence matters here: a serial first rig outranks the mobile-rig check. A
                    // component with PreDrilling never reaches HasMobileDrillRig, and
                    // the link then needs topsides construction to finish first.
                    if (to.HasActivity(SchedulingActivityCode.PreDrilling))
                    {
                        // HasActivity is tested first, so Activity(PreDrilling) is only requested
                        // from a drilling component that has one. The link is EndToStart from
                        // topsides Fabrication to PreDrilling.
                        var t3id = from.Activity(SchedulingActivityCode.Fabrication);
                        var to3id = to.Activity(SchedulingActivityCode.PreDrilling);
                        var l3id = new ComponentActivityLink(t3id, to3id, ScheduleActivityLinkType.EndToStart, lagMonths);
                        from.ComponentLinkAdd(l3id);
                    }
                    else if (HasMobileDrillRig(qfdcTo))
                    {
                        // This branch is reached only when there is no PreDrilling activity.
                        // HasMobileDrillRig casts the drilling field component and throws if it
                        // does not implement IComponentOffshoreDrilling. When it returns true, the
                        // link is StartToStart from topsides Fabrication to the Drilling activity.
                        var t3cd = from.Activity(SchedulingActivityCode.Fabrication);
                        var to3cd = to.Activity(SchedulingActivityCode.Drilling);
                        var l3cd = new ComponentActivityLink(t3cd, to3cd, ScheduleActivityLinkType.StartToStart, lagMonths);
                        from.ComponentLinkAdd(l3cd);
                    }
                    else
                    {
                        // Without a mobile rig, the link uses the same activities, link type and
                        // lag as the branch above.
                        var t3cd = from.Activity(SchedulingActivityCode.Fabrication);
                        var to3cd = to.Activity(SchedulingActivityCode.Drilling);
                        var l3cd = new ComponentActivityLink(t3cd, to3cd, ScheduleActivityLinkType.StartToStart, lagMonths);
                        from.ComponentLinkAdd(l3cd);
                    }

                    break;

                // subsea
                case ComponentType.SUBSEA:
                    // Subsea Installation is placed after topsides Fabrication ends, with
                    // EndToStart and zero lag.
                    var ft1 = from.Activity(SchedulingActivityCode.Fabrication);
                    var tt1 = to.Activity(SchedulingActivityCode.Installation);
                    var lt1 = new ComponentActivityLink(ft1, tt1, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(lt1);
                    break;

                // offshore loading
                case ComponentType.OFFSHORELOADING:
                    // Offshore loading Construction is placed after the end of topsides
                    // Fabrication.
                    var ft3 = from.Activity(SchedulingActivityCode.Fabrication);
                    var tt3 = to.Activity(SchedulingActivityCode.Construction);
                    var lt3 = new ComponentActivityLink(ft3, tt3, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(lt3);
                    break;

                // bridge link
                case ComponentType.BRIDGELINK:
                    // EndToStart between the two Construction activities. The bridge link helper
                    // builds the link from the bridge side with the same activities and link type.
                    var tBridge = from.Activity(SchedulingActivityCode.Construction);
                    var toBridge = to.Activity(SchedulingActivityCode.Construction);
                    var lBridge = new ComponentActivityLink(tBridge, toBridge, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(lBridge);
                    break;

                // Targets that are not listed get no link from a topsides, such as offshore wind
                // farms and offshore user defined components.
                default:
                    break;
            }
        }

        /// <summary>
        /// Links only to subsea and topsides targets. Other types return without a link.
        /// </summary>
        private static void LinkFromDrilling(Component from, Component to)
        {
            // serial: connect work
            double lagMonths = 0;

            // validate component type
            var qfdcFrom = from.FieldComponent;
            if (qfdcFrom.ComponentType != ComponentType.DRILLING)
                throw new ArgumentOutOfRangeException("qfdcFrom", qfdcFrom.ComponentType, "This component is not a drilling component.");

            // link based on 'to'
            switch (to.FieldComponent.ComponentType)
            {
                // subsea
                case ComponentType.SUBSEA:
                    var t1 = to.Activity(SchedulingActivityCode.Installation);
                    var f1 = from.Activity(SchedulingActivityCode.Drilling);
                    // The lag is negative, one month expressed in days. Drilling construction can
                    // then start a month before subsea installation starts. The subsea-to-drilling
                    // link applies the same month with the opposite sign.
                    lagMonths = 0 - (1 * DaysInMonth());
                    // Drilling is passed first and subsea Installation second. The lag is -D,
                    // where D is the day count DaysInMonth returns for one month, so changing the
                    // month conversion in the unit database changes this lag.
                    var l1 = new ComponentActivityLink(f1, t1, ScheduleActivityLinkType.StartToStart, lagMonths);
                    from.ComponentLinkAdd(l1);
                    break;

                // topsides
                case ComponentType.TOPSIDES:
                    // Uses the same precedence as the topsides-to-drilling case: a PreDrilling
                    // activity wins, and only otherwise is this component's own rig type checked.
                    if (from.HasActivity(SchedulingActivityCode.PreDrilling))
                    {
                        var f3id = from.Activity(SchedulingActivityCode.PreDrilling);
                        var t3id = to.Activity(SchedulingActivityCode.Fabrication);
                        // EndToStart from PreDrilling to topsides Fabrication, with zero lag.
                        var l3id = new ComponentActivityLink(f3id, t3id, ScheduleActivityLinkType.EndToStart, lagMonths);
                        from.ComponentLinkAdd(l3id);
                    }
                    else if (HasMobileDrillRig(qfdcFrom))
                    {
                        // Here HasMobileDrillRig checks qfdcFrom and can throw if it is not
                        // IComponentOffshoreDrilling. When it returns true, the link is
                        // StartToStart from Drilling to topsides Fabrication.
                        var f3cd = from.Activity(SchedulingActivityCode.Drilling);
                        var t3cd = to.Activity(SchedulingActivityCode.Fabrication);
                        var l3cd = new ComponentActivityLink(f3cd, t3cd, ScheduleActivityLinkType.StartToStart, lagMonths);
                        from.ComponentLinkAdd(l3cd);
                    }
                    else
                    {
                        // The link is the same StartToStart from Drilling to topsides Fabrication
                        // as in the mobile rig branch.
                        var f3cd = from.Activity(SchedulingActivityCode.Drilling);
                        var t3cd = to.Activity(SchedulingActivityCode.Fabrication);
                        var l3cd = new ComponentActivityLink(f3cd, t3cd, ScheduleActivityLinkType.StartToStart, lagMonths);
                        from.ComponentLinkAdd(l3cd);
                    }

                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// The interface is tested before the cast. A non-drilling component therefore raises
        /// ArgumentOutOfRangeException carrying the component itself, rather than an
        /// InvalidCastException from the cast.
        /// </summary>
        private static bool HasMobileDrillRig(QFieldDevComponent drilling)
        {
            if (!(drilling is IComponentOffshoreDrilling))
                throw new ArgumentOutOfRangeException("drilling", drilling, "This component is not an Offshore drilling component.");

            var rig = (IComponentOffshoreDrilling)drilling;

            // The result comes entirely from the component's own MobileDrillRig implementation.
            return rig.MobileDrillRig();
        }

        /// <summary>
        /// Subsea links to drilling, subsea and topsides. Only the drilling link has a non-zero
        /// lag.
        /// </summary>
        private static void LinkFromSubsea(Component from, Component to)
        {
            // serial: connect work
            double lagMonths = 0;

            // validate component type
            var qfdcFrom = from.FieldComponent;
            if (qfdcFrom.ComponentType != ComponentType.SUBSEA)
                throw new ArgumentOutOfRangeException("qfdcFrom", qfdcFrom.ComponentType, "This component is not a subsea component.");

            // link based on 'to'
            switch (to.FieldComponent.ComponentType)
            {
                // drilling
                case ComponentType.DRILLING:
                    var f1 = from.Activity(SchedulingActivityCode.Installation);
                    var t1 = to.Activity(SchedulingActivityCode.Drilling);
                    // This is the positive counterpart of the drilling-to-subsea lag: one month,
                    // in days, after subsea installation starts.
                    lagMonths = 0 + (1 * DaysInMonth());
                    // Installation is passed first and Drilling second, with a lag of +D days,
                    // where D is one month as converted by DaysInMonth.
                    var l1 = new ComponentActivityLink(f1, t1, ScheduleActivityLinkType.StartToStart, lagMonths);
                    from.ComponentLinkAdd(l1);
                    break;

                // subsea
                case ComponentType.SUBSEA:
                    var f2 = from.Activity(SchedulingActivityCode.Installation);
                    var t2 = to.Activity(SchedulingActivityCode.Installation);
                    // EndToStart between Installation activities chains subsea installations so
                    // that each follows the previous one.
                    var l2 = new ComponentActivityLink(f2, t2, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l2);
                    break;

                // topsides
                case ComponentType.TOPSIDES:
                    var f3id = from.Activity(SchedulingActivityCode.Installation);
                    var t3id = to.Activity(SchedulingActivityCode.Fabrication);
                    // EndToStart with zero lag: topsides Fabrication is placed after subsea
                    // Installation ends.
                    var l3id = new ComponentActivityLink(f3id, t3id, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l3id);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Every floating substructure variant shares one rule. Only a topsides target gets a link,
        /// a Parallel link with zero lag from Fabrication to topside construction.
        /// </summary>
        private static void LinkFromSubstructureFloating(Component from, Component to)
        {
            // validate component type
            var qfdcFrom = from.FieldComponent;
            // Listing the accepted types as cases makes every other type fall to default and
            // throw, including fixed substructures.
            switch (qfdcFrom.ComponentType)
            {
                case ComponentType.TANKER:
                case ComponentType.SPARBUOY:
                case ComponentType.TLP:
                case ComponentType.SEMISUB:
                case ComponentType.CYLINDRICALHULL:
                case ComponentType.BARGE:
                    break;

                default:
                    throw new ArgumentOutOfRangeException("qfdcFrom", qfdcFrom.ComponentType, "This component is not a floating substructure.");
            }

            switch (to.FieldComponent.ComponentType)
            {
                case ComponentType.TOPSIDES:
                    var f = from.Activity(SchedulingActivityCode.Fabrication);
                    var t = to.Activity(SchedulingActivityCode.Fabrication);
                    // The lag is the literal 0 rather than a local variable as in the other
                    // helpers. The resulting value is the same.
                    ComponentActivityLink l = new ComponentActivityLink(f, t, ScheduleActivityLinkType.StartToStart, 0);
                    from.ComponentLinkAdd(l);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Only a topsides target produces a link: StartToStart between the two Construction
        /// activities with zero lag. Any other target returns silently.
        /// </summary>
        private static void LinkFromSubstructureFixed(Component from, Component to)
        {
            // serial: connect work
            double lagMonths = 0;

            // validate component type
            var qfdcFrom = from.FieldComponent;
            if (qfdcFrom.ComponentType != ComponentType.JACKET &&
                qfdcFrom.ComponentType != ComponentType.GBS)
                throw new ArgumentOutOfRangeException("qfdcFrom", qfdcFrom.ComponentType, "This component is not a fixed substructure.");

            var qfdcTo = to.FieldComponent;
            if (qfdcTo.ComponentType == ComponentType.TOPSIDES)
            {
                var f = from.Activity(SchedulingActivityCode.Construction);
                var t = to.Activity(SchedulingActivityCode.Construction);
                ComponentActivityLink l = new ComponentActivityLink(f, t, ScheduleActivityLinkType.StartToStart, lagMonths);
                from.ComponentLinkAdd(l);
            }
        }

        /// <summary>
        /// Pipeline links start from pipeline Construction. Only the link to topsides is
        /// EndToStart.
        /// </summary>
        private static void LinkFromPipeline(Component from, Component to)
        {
            // serial: connect work
            double lagMonths = 0;

            // validate component type
            var qfdcFrom = from.FieldComponent;
            if (qfdcFrom.ComponentType != ComponentType.PIPELINE)
                throw new ArgumentOutOfRangeException("qfdcFrom", qfdcFrom.ComponentType, "This component is not a pipeline component.");

            // link based on 'to'
            switch (to.FieldComponent.ComponentType)
            {
                // to topsides
                case ComponentType.TOPSIDES:
                    var f = from.Activity(SchedulingActivityCode.Construction);
                    var t = to.Activity(SchedulingActivityCode.Construction);
                    // EndToStart: topsides Construction is placed after pipeline Construction
                    // ends.
                    var l = new ComponentActivityLink(f, t, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l);
                    break;

                // to offshore loading
                case ComponentType.OFFSHORELOADING:
                    var f2 = from.Activity(SchedulingActivityCode.Construction);
                    var t2 = to.Activity(SchedulingActivityCode.Construction);
                    // StartToStart with zero lag starts pipeline and offshore loading construction
                    // together.
                    var l2 = new ComponentActivityLink(f2, t2, ScheduleActivityLinkType.StartToStart, lagMonths);
                    from.ComponentLinkAdd(l2);
                    break;

                // to user defined, whose installation is its construction
                case ComponentType.USERDEFINED:
                    var f3 = from.Activity(SchedulingActivityCode.Construction);
                    var t3 = to.Activity(SchedulingActivityCode.Installation);
                    // The target activity is Installation here, because the user defined
                    // component's installation stands for its construction.
                    var l3 = new ComponentActivityLink(f3, t3, ScheduleActivityLinkType.StartToStart, lagMonths);
                    from.ComponentLinkAdd(l3);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Power cable follows the pipeline rules for topsides, offshore loading and user defined
        /// targets, and also links to offshore wind farms.
        /// </summary>
        private static void LinkFromPowerCable(Component from, Component to)
        {
            // serial: connect work
            double lagMonths = 0;

            // validate component type
            var qfdcFrom = from.FieldComponent;
            if (qfdcFrom.ComponentType != ComponentType.POWERCABLEOFFSHORE)
                throw new ArgumentOutOfRangeException("from", from.ComponentType, "This component is not a power cable component.");

            // link based on 'to'
            switch (to.FieldComponent.ComponentType)
            {
                // to topsides
                case ComponentType.TOPSIDES:
                    var f = from.Activity(SchedulingActivityCode.Construction);
                    var t = to.Activity(SchedulingActivityCode.Construction);
                    // EndToStart, the same as the pipeline-to-topsides link.
                    var l = new ComponentActivityLink(f, t, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l);
                    break;

                // to offshore wind farm, offshore loading or user defined (whose installation is its construction)
                case ComponentType.WINDFARMOFFSHORE:
                case ComponentType.OFFSHORELOADING:
                case ComponentType.USERDEFINED:
                    var f1 = from.Activity(SchedulingActivityCode.Construction);
                    // The target activity depends on the target type. USERDEFINED gives
                    // Installation, while WINDFARMOFFSHORE and OFFSHORELOADING give Construction.
                    var t1 = to.Activity(to.FieldComponent.ComponentType == ComponentType.USERDEFINED ? SchedulingActivityCode.Installation : SchedulingActivityCode.Construction);
                    var l1 = new ComponentActivityLink(f1, t1, ScheduleActivityLinkType.StartToStart, lagMonths);
                    from.ComponentLinkAdd(l1);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Both targets get a StartToStart link between Construction activities with zero lag, so
        /// wind farm construction and cable or pipeline construction start together.
        /// </summary>
        private static void LinkFromWindFarmOffshore(Component from, Component to)
        {
            double lagMonths = 0;

            var from_field = from.FieldComponent;
            if (from_field.ComponentType != ComponentType.WINDFARMOFFSHORE)
                throw new ArgumentOutOfRangeException("from", from.ComponentType, "This component is not an offshore wind farm component.");

            switch (to.FieldComponent.ComponentType)
            {
                // pipeline or power cable
                case ComponentType.PIPELINE:
                case ComponentType.POWERCABLEOFFSHORE:
                    var f1 = from.Activity(SchedulingActivityCode.Construction);
                    var t1 = to.Activity(SchedulingActivityCode.Construction);
                    var l1 = new ComponentActivityLink(f1, t1, ScheduleActivityLinkType.StartToStart, lagMonths);
                    from.ComponentLinkAdd(l1);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Offshore loading starts every link from its own Construction activity, and the lag is
        /// zero throughout.
        /// </summary>
        private static void LinkFromOffshoreLoading(Component from, Component to)
        {
            // serial: connect work
            double lagMonths = 0;

            // validate component type
            var qfdc_from = from.FieldComponent;
            if (qfdc_from.ComponentType != ComponentType.OFFSHORELOADING)
                throw new ArgumentOutOfRangeException("qfdcFrom", qfdc_from.ComponentType, "This component is not an offshore loading component.");

            switch (to.FieldComponent.ComponentType)
            {
                // to offshore loading
                case ComponentType.OFFSHORELOADING:
                    // link offshore loading
                    var f = from.Activity(SchedulingActivityCode.Construction);
                    // The target's Fabrication activity is used here even though the
                    // target is an offshore loading system.
                    var t = to.Activity(SchedulingActivityCode.Fabrication);
                    // EndToStart: the target's Fabrication is placed after this system's
                    // Construction ends.
                    var l = new ComponentActivityLink(f, t, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l);
                    break;
                case ComponentType.PIPELINE:
                case ComponentType.POWERCABLEOFFSHORE:
                    // link offshore loading system to pipeline or power cable
                    var f1 = from.Activity(SchedulingActivityCode.Construction);
                    var t1 = to.Activity(SchedulingActivityCode.Construction);
                    // StartToStart between Construction activities, matching the pipeline and
                    // power cable links toward offshore loading.
                    var l1 = new ComponentActivityLink(f1, t1, ScheduleActivityLinkType.StartToStart, lagMonths);
                    from.ComponentLinkAdd(l1);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Offshore user defined links only to pipelines and power cables. Any other target returns
        /// without a link.
        /// </summary>
        private static void LinkFromUserDefined(Component from, Component to)
        {
            // serial: connect work
            double lagMonths = 0;

            var from_user_defined = from.FieldComponent;
            if (from_user_defined.ComponentType != ComponentType.USERDEFINED)
                throw new ArgumentOutOfRangeException("qfdcFrom", from_user_defined.ComponentType, "This component is not a user defined component.");

            switch (to.FieldComponent.ComponentType)
            {
                case ComponentType.PIPELINE:
                case ComponentType.POWERCABLEOFFSHORE:
                    // its installation is its construction
                    var f1 = from.Activity(SchedulingActivityCode.Installation);
                    var t1 = to.Activity(SchedulingActivityCode.Construction);
                    // StartToStart with zero lag from the user defined Installation to the
                    // pipeline or cable Construction. This matches the pair of activities the
                    // pipeline and power cable helpers use toward a user defined target.
                    var l1 = new ComponentActivityLink(f1, t1, ScheduleActivityLinkType.StartToStart, lagMonths);
                    from.ComponentLinkAdd(l1);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Only a topsides target produces a link. Any other target returns silently.
        /// </summary>
        private static void LinkFromBridgeLink(Component from, Component to)
        {
            // serial: connect work
            double lagMonths = 0;

            // validate component type
            var qfdcFrom = from.FieldComponent;
            if (qfdcFrom.ComponentType != ComponentType.BRIDGELINK)
                throw new ArgumentOutOfRangeException("qfdcFrom", qfdcFrom.ComponentType, "This component is not a bridge link component.");

            var qfdcTo = to.FieldComponent;
            if (qfdcTo.ComponentType == ComponentType.TOPSIDES)
            {
                var f = from.Activity(SchedulingActivityCode.Construction);
                var t = to.Activity(SchedulingActivityCode.Construction);
                // EndToStart: topsides Construction is placed after bridge link Construction ends.
                ComponentActivityLink l = new ComponentActivityLink(f, t, ScheduleActivityLinkType.EndToStart, lagMonths);
                from.ComponentLinkAdd(l);
            }
        }

        /// <summary>
        /// In all the onshore methods, links join the project management activities (the whole span) of both sides rather
        /// than construction activities.
        /// </summary>
        static void LinkFromProductionFacility(Component from, Component to)
        {
            // serial: connect work
            double lagMonths = 0;

            // validate component type
            var qfdcFrom = from.FieldComponent;
            // A production facility links to other production facilities, onshore pipelines and
            // wellpad groups. Each link is EndToStart between ProjManage activities with zero lag.
            if (qfdcFrom.ComponentType != ComponentType.ONSHOREPRODFAC)
                throw new ArgumentOutOfRangeException("qfdcFrom", qfdcFrom.ComponentType, "This component is not a production facility.");

            switch (to.FieldComponent.ComponentType)
            {
                case ComponentType.ONSHOREPRODFAC:
                    var f = from.Activity(SchedulingActivityCode.ProjManage);
                    var t = to.Activity(SchedulingActivityCode.ProjManage);
                    // The next ProjManage activity starts only after this facility's ProjManage
                    // activity ends.
                    ComponentActivityLink l = new ComponentActivityLink(f, t, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l);
                    break;

                case ComponentType.ONSHOREPIPE:
                    var f2 = from.Activity(SchedulingActivityCode.ProjManage);
                    var t2 = to.Activity(SchedulingActivityCode.ProjManage);
                    ComponentActivityLink l2 = new ComponentActivityLink(f2, t2, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l2);
                    break;

                case ComponentType.ONSHOREWELL:
                    var f3 = from.Activity(SchedulingActivityCode.ProjManage);
                    var t3 = to.Activity(SchedulingActivityCode.ProjManage);
                    ComponentActivityLink l3 = new ComponentActivityLink(f3, t3, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l3);
                    break;

                default:
                    break;

            }
        }

        private static void LinkFromWellpadGroup(Component from, Component to)
        {
            // serial: connect work
            double lagMonths = 0;

            // validate component type
            var qfdcFrom = from.FieldComponent;
            // A wellpad group links to other wellpad groups and production facilities with
            // EndToStart and zero lag, and to onshore drilling with a computed lag.
            if (qfdcFrom.ComponentType != ComponentType.ONSHOREWELL)
                throw new ArgumentOutOfRangeException("qfdcFrom", qfdcFrom.ComponentType, "This component is not a wellpad group.");

            switch (to.FieldComponent.ComponentType)
            {
                case ComponentType.ONSHOREWELL:
                    var f1 = from.Activity(SchedulingActivityCode.ProjManage);
                    var t1 = to.Activity(SchedulingActivityCode.ProjManage);
                    ComponentActivityLink l1 = new ComponentActivityLink(f1, t1, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l1);
                    break;

                case ComponentType.ONSHOREPRODFAC:
                    var f = from.Activity(SchedulingActivityCode.ProjManage);
                    var t = to.Activity(SchedulingActivityCode.ProjManage);
                    ComponentActivityLink l = new ComponentActivityLink(f, t, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l);
                    break;

                case ComponentType.ONSHOREDRILL:
                    var f3 = from.Activity(SchedulingActivityCode.ProjManage);
                    var t3 = to.Activity(SchedulingActivityCode.ProjManage);
                    //Link lag days based off the wellpad group's construction days
                    lagMonths = CalculateOnshoreDrillingLagDays((from.FieldComponent as IComponentWellpadGroup).DefaultScheduleConstructionDays());
                    // Unlike the other onshore links, this one is StartToStart with a positive lag
                    // taken from the construction days of 'from'. The 'as' cast yields null for a
                    // field component that does not implement IComponentWellpadGroup, and the call
                    // on it would then throw NullReferenceException, so ONSHOREWELL field
                    // components must implement that interface.
                    ComponentActivityLink l3 = new ComponentActivityLink(f3, t3, ScheduleActivityLinkType.StartToStart, lagMonths);
                    from.ComponentLinkAdd(l3);
                    break;

                default:
                    break;

            }
        }

        /// <summary>
        /// Returns a lag in days. Construction days are converted to months, halved, reduced to a
        /// whole month count by Maths.RoundDown, capped at six months, and converted back to days.
        /// </summary>
        private static double CalculateOnshoreDrillingLagDays(double WellpadGroupConstructionDays)
        {
            //Link lag days to 50% of the wellpad group's construction months or 6 months, whichever is less.
            double daysInMonth = DaysInMonth();
            // Example: construction days worth 10 months give 10 / 2 = 5, and construction days
            // worth 20 months give 10. Zero construction days give 0.
            double lagMonths = Maths.RoundDown((WellpadGroupConstructionDays / daysInMonth) / 2);
            // Math.Min caps the count at 6 months, so the 20-month example becomes 6 months and
            // the 10-month example stays 5. The result is multiplied back by days per month, so
            // the lag is returned in days.
            return (Math.Min(6, lagMonths) * daysInMonth);
        }

        /// <summary>
        /// Onshore drilling links to other onshore drilling components with EndToStart and zero
        /// lag, and to wellpad groups with StartToStart and a negative lag.
        /// </summary>
        private static void LinkFromOnshoreDrilling(Component from, Component to)
        {
            // serial: connect work
            double lagDays = 0;

            // validate component type
            var qfdcFrom = from.FieldComponent;
            if (qfdcFrom.ComponentType != ComponentType.ONSHOREDRILL)
                throw new ArgumentOutOfRangeException("qfdcFrom", qfdcFrom.ComponentType, "This component is not an onshore drilling component.");

            switch (to.FieldComponent.ComponentType)
            {

                case ComponentType.ONSHOREDRILL:
                    var f2 = from.Activity(SchedulingActivityCode.ProjManage);
                    var t2 = to.Activity(SchedulingActivityCode.ProjManage);
                    // The next drilling component's ProjManage activity starts after this one's
                    // ProjManage activity ends.
                    ComponentActivityLink l2 = new ComponentActivityLink(f2, t2, ScheduleActivityLinkType.EndToStart, lagDays);
                    from.ComponentLinkAdd(l2);
                    break;

                case ComponentType.ONSHOREWELL:
                    var f3 = from.Activity(SchedulingActivityCode.ProjManage);
                    var t3 = to.Activity(SchedulingActivityCode.ProjManage);
                    //Link lag days based off the wellpad group's construction days.  Negative lag value!
                    lagDays = CalculateOnshoreDrillingLagDays((to.FieldComponent as IComponentWellpadGroup).DefaultScheduleConstructionDays()) * -1;
                    // The lag comes from the target wellpad group's construction days. Its size
                    // equals the lag of the wellpad-to-drilling link for the same group, with the
                    // sign flipped. Example: a group whose construction days are worth 10 months
                    // gives -5 months, expressed in days.
                    ComponentActivityLink l3 = new ComponentActivityLink(f3, t3, ScheduleActivityLinkType.StartToStart, lagDays);
                    from.ComponentLinkAdd(l3);
                    break;

                default:
                    break;

            }
        }

        private static void LinkFromTerminalFacility(Component from, Component to)
        {
            // serial: connect work
            double lagMonths = 0;

            // validate component type
            var qfdcFrom = from.FieldComponent;
            // A terminal facility links only to onshore pipelines, with EndToStart between
            // ProjManage activities.
            if (qfdcFrom.ComponentType != ComponentType.ONSHORETERMFAC)
                throw new ArgumentOutOfRangeException("qfdcFrom", qfdcFrom.ComponentType, "This component is not a terminal facility component.");

            switch (to.FieldComponent.ComponentType)
            {

                case ComponentType.ONSHOREPIPE:
                    var f1 = from.Activity(SchedulingActivityCode.ProjManage);
                    var t1 = to.Activity(SchedulingActivityCode.ProjManage);
                    ComponentActivityLink l1 = new ComponentActivityLink(f1, t1, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l1);
                    break;

                default:
                    break;

            }
        }

        /// <summary>
        /// Onshore pipeline links to production facilities, terminal facilities, onshore user
        /// defined components and regasification facilities. Each link is EndToStart between
        /// ProjManage activities with zero lag.
        /// </summary>
        private static void LinkFromOnshorePipeline(Component from, Component to)
        {
            // serial: connect work
            double lagMonths = 0;

            // validate component type
            var qfdcFrom = from.FieldComponent;
            if (qfdcFrom.ComponentType != ComponentType.ONSHOREPIPE)
                throw new ArgumentOutOfRangeException("qfdcFrom", qfdcFrom.ComponentType, "This component is not an onshore pipeline component.");

            switch (to.FieldComponent.ComponentType)
            {
                case ComponentType.ONSHOREPRODFAC:
                    var f1 = from.Activity(SchedulingActivityCode.ProjManage);
                    var t1 = to.Activity(SchedulingActivityCode.ProjManage);
                    ComponentActivityLink l1 = new ComponentActivityLink(f1, t1, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l1);
                    break;

                case ComponentType.ONSHORETERMFAC:
                    var f2 = from.Activity(SchedulingActivityCode.ProjManage);
                    var t2 = to.Activity(SchedulingActivityCode.ProjManage);
                    ComponentActivityLink l2 = new ComponentActivityLink(f2, t2, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l2);
                    break;

                case ComponentType.ONSHOREUSER:
                    var f3 = from.Activity(SchedulingActivityCode.ProjManage);
                    var t3 = to.Activity(SchedulingActivityCode.ProjManage);
                    ComponentActivityLink l3 = new ComponentActivityLink(f3, t3, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l3);
                    break;

                case ComponentType.LNGREGASONSHORE:
                    var f4 = from.Activity(SchedulingActivityCode.ProjManage);
                    var t4 = to.Activity(SchedulingActivityCode.ProjManage);
                    ComponentActivityLink l4 = new ComponentActivityLink(f4, t4, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l4);
                    break;

                default:
                    break;

            }
        }

        private static void LinkFromOnshoreUserDefined(Component from, Component to)
        {
            // serial: connect work
            double lagMonths = 0;

            // validate component type
            var qfdcFrom = from.FieldComponent;
            // Onshore user defined links only to onshore pipelines. Any other target returns
            // without a link.
            if (qfdcFrom.ComponentType != ComponentType.ONSHOREUSER)
                throw new ArgumentOutOfRangeException("qfdcFrom", qfdcFrom.ComponentType, "This component is not an onshore user defined component.");

            switch (to.FieldComponent.ComponentType)
            {

                case ComponentType.ONSHOREPIPE:
                    var f1 = from.Activity(SchedulingActivityCode.ProjManage);
                    var t1 = to.Activity(SchedulingActivityCode.ProjManage);
                    ComponentActivityLink l1 = new ComponentActivityLink(f1, t1, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l1);
                    break;

                default:
                    break;

            }
        }

        private static void LinkFromRegasOnshore(Component from, Component to)
        {
            // serial: connect work
            double lagMonths = 0;

            // validate component type
            var qfdcFrom = from.FieldComponent;
            // Regasification links only to onshore pipelines, which in turn link back to
            // regasification from their own side.
            if (qfdcFrom.ComponentType != ComponentType.LNGREGASONSHORE)
                throw new ArgumentOutOfRangeException("qfdcFrom", qfdcFrom.ComponentType, "This component is not a regasification onshore facility component.");

            switch (to.FieldComponent.ComponentType)
            {
                case ComponentType.ONSHOREPIPE:
                    var f1 = from.Activity(SchedulingActivityCode.ProjManage);
                    var t1 = to.Activity(SchedulingActivityCode.ProjManage);
                    ComponentActivityLink l1 = new ComponentActivityLink(f1, t1, ScheduleActivityLinkType.EndToStart, lagMonths);
                    from.ComponentLinkAdd(l1);
                    break;

                default:
                    break;

            }
        }

        /// <summary>
        /// Every month-based lag in this class goes through this conversion, so lag values are in
        /// days even where the variable is named lagMonths.
        /// </summary>
        private static double DaysInMonth()
        {
            // Converts one month to days through the unit database, in the Time category, from
            // months to days.
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, 1);
        }
    }
}
