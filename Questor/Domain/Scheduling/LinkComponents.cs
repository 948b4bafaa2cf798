/*
 * Builds the scheduling order for a project's components and links their activities as it goes.
 * For each network it asks MainComponent for a main component, using the MainProduct and OffOn
 * flags of the project's production profile to choose between the oil or gas rules and the
 * offshore or onshore rules. It then spreads outward from that component, linking each newly
 * reached neighbour to the component it was reached from. Components that are not reached that way
 * get an end-to-end link from the main component instead. One list of scheduled components, shared
 * by every step, records which components have been visited so none is linked twice. At the end,
 * each component's position in that list is written into Component.Order. Components are found in
 * the PhaseCollection by ID, and any that are not there are skipped when linking.
 */
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Domain.Scheduling
{
    internal class LinkComponents
    {
        internal LinkComponents(PhaseCollection phases, QFieldDevProject project)
        {
            // One list spans every network, so order numbers carry on from one network to the
            // next: three components from the first network and two from the second get the orders
            // 0 to 4.
            List<QFieldDevComponent> scheduledComponents = new List<QFieldDevComponent>();
            foreach (FieldDevelopmentNetwork network in project.NetworkList)
            {
                // Works on a copy of the network's sorted list, so that sorted order drives every
                // pass below.
                QFieldDevComponent[] arrayOfComponents = ConvertListToArray(network.ComponentsSorted);
                ScheduleComponents(arrayOfComponents, project, phases, scheduledComponents);
            }
            int index = 0;
            foreach (QFieldDevComponent qfdc in scheduledComponents)
            {
                // Looks each scheduled component up again by ID, because Order is set on the phase
                // Component and not on the field component.
                Component component = FindComponent(qfdc, phases);
                component.Order = index;
                index++;
            }
        }

        private QFieldDevComponent[] ConvertListToArray( IList<QFieldDevComponent> listComponents)
        {
            QFieldDevComponent[] arrayOfComponents = new QFieldDevComponent[listComponents.Count];
            listComponents.CopyTo(arrayOfComponents, 0);
            return arrayOfComponents;
        }

        private void ScheduleComponents(QFieldDevComponent[] qfdcArray, QFieldDevProject project, PhaseCollection phases, List<QFieldDevComponent> scheduledComponents)
        {
            ProductionProfile pp = project.FieldDevProfile;
            // These two flags are passed to MainComponent, where they choose between the oil and
            // gas rules and between the offshore and onshore rule chains.
            bool oilCase = pp.Properties.Items("MainProduct").ToBoolean();
            bool offshoreCase = pp.Properties.Items("OffOn").ToBoolean();

            MainComponent mainComponentSchedule = new MainComponent(qfdcArray, oilCase, offshoreCase);
            QFieldDevComponent qfdcSchedulingComponent = mainComponentSchedule.MainScheduleComponent;
            // With no schedulable main component, this network adds nothing to the order and
            // creates no links.
            if (qfdcSchedulingComponent == null)
            {
                return;
            }
            // The main component is added before any linking, so it gets the lowest order number
            // in its network and is never itself the target of a link.
            scheduledComponents.Add(qfdcSchedulingComponent);
            // Links only the main component's direct neighbours; ScheduleFromComponent does not
            // recurse.
            ScheduleFromComponent(qfdcSchedulingComponent, phases, scheduledComponents);
            if (qfdcSchedulingComponent.ComponentType == ComponentType.SUBSEA)
            {
                // link wells to main subsea parallel to this component then link to that component
                foreach (QFieldDevComponent link in qfdcArray)
                {
                    if (AlreadyScheduled(link, scheduledComponents))
                    {
                        continue;
                    }
                    if (link.ComponentType == qfdcSchedulingComponent.ComponentType)
                    {
                        ScheduleComponent(qfdcSchedulingComponent, link, phases, scheduledComponents);
                        ScheduleFromComponent(link, phases, scheduledComponents);
                    }
                }
            }

            // For each component in sorted order, it first tries the end-to-end fallback to the
            // main component and then links that component's direct neighbours. Over the whole
            // pass, this spreads one hop at a time through the array order.
            foreach (QFieldDevComponent qfdc in qfdcArray)
            {
                ScheduleEndForUnlinkedComponents(qfdc, scheduledComponents, qfdcSchedulingComponent, phases);
                ScheduleFromComponent(qfdc, phases, scheduledComponents);
            }

            // Schedulable components that are still unreached and present in phases get a place
            // in the order but no link.
            foreach (QFieldDevComponent qfdc in qfdcArray)
            {
                if (!AlreadyScheduled(qfdc, scheduledComponents))
                {
                    if (qfdc is IScheduleComponent && FindComponent(qfdc, phases) != null)
                    {
                        scheduledComponents.Add(qfdc);
                    }
                }
            }
        }

        /// <summary>
        /// Tries to link the given component to each of its outbound neighbours and then to each
        /// inbound one. A neighbour that is already scheduled, or is missing from phases, is
        /// skipped.
        /// </summary>
        private void ScheduleFromComponent(QFieldDevComponent qfdcScheduleFrom, PhaseCollection phases, List<QFieldDevComponent> scheduledComponents)
        {
            foreach (QFieldDevComponent qfdc in qfdcScheduleFrom.OutboundLinks)
            {
                ScheduleComponent(qfdcScheduleFrom, qfdc, phases, scheduledComponents);
            }
            foreach (QFieldDevComponent qfdc in qfdcScheduleFrom.InboundLinks)
            {
                ScheduleComponent(qfdcScheduleFrom, qfdc, phases, scheduledComponents);
            }
        }

        /// <summary>
        /// Links componentTo from componentFrom only when both are present in phases and
        /// componentTo is not yet scheduled. componentFrom itself does not need to be scheduled. On
        /// success, componentTo is added to the list so it cannot be linked again.
        /// </summary>
        private void ScheduleComponent(QFieldDevComponent componentFrom, QFieldDevComponent componentTo, PhaseCollection phases, List<QFieldDevComponent> scheduledComponents)
        {
            Component oScheduledFrom = FindComponent(componentFrom, phases);
            Component oForLink = FindComponent(componentTo, phases);
            if (oScheduledFrom == null || oForLink == null)
            {
                return;
            }
            if (AlreadyScheduled(componentTo, scheduledComponents))
            {
                return;
            }
            bool allowed = true;
            // An offshore loading that has an inbound pipeline is not linked from a subsea
            // template; it is left to be reached through that pipeline.
            if (oForLink.ComponentType == ComponentType.OFFSHORELOADING && oScheduledFrom.ComponentType == ComponentType.SUBSEA)
            {
                foreach (QFieldDevComponent check in oForLink.FieldComponent.InboundLinks)
                {
                    if (check.ComponentType == ComponentType.PIPELINE)
                    {
                        allowed = false;
                        break;
                    }
                }
            }
            if (allowed)
            {
                // ComponentLink builds the activity links between the two phase components;
                // componentTo is marked as scheduled only after that call.
                ComponentLink.LinkTwoComponents(oScheduledFrom, oForLink);
                scheduledComponents.Add(oForLink.FieldComponent);
            }
        }

        /// <summary>
        /// Tries to tie a component to the main component end-to-end. It does nothing if the
        /// component is already scheduled or is not in phases. It checks the inbound neighbours
        /// first.
        /// </summary>
        private void ScheduleEndForUnlinkedComponents(QFieldDevComponent qfdcComponent, List<QFieldDevComponent> scheduledComponents, QFieldDevComponent mainComponent, PhaseCollection phases)
        {
            if (AlreadyScheduled(qfdcComponent, scheduledComponents))
            {
                return;
            }
            Component oUnlinked = FindComponent(qfdcComponent, phases);
            if (oUnlinked == null)
            {
                return;
            }
            Component oMainComponent = FindComponent(mainComponent, phases);
            ScheduleEndForUnlinkedComponents(oUnlinked, scheduledComponents, oMainComponent, phases, qfdcComponent.InboundLinks);
            // The outbound neighbours are checked only when the inbound pass scheduled nothing.
            if (AlreadyScheduled(qfdcComponent, scheduledComponents))
            {
                return;
            }
            ScheduleEndForUnlinkedComponents(oUnlinked, scheduledComponents, oMainComponent, phases, qfdcComponent.OutboundLinks);
        }

        /// <summary>
        /// For each neighbour that is not yet scheduled, adds a link with zero lag from the main
        /// component's final activity to this component's final activity, of type EndToEnd, so both
        /// end together. The link is stored on the main component, and this component is then
        /// recorded as scheduled. Both final activities are cast to Activity.
        /// </summary>
        private void ScheduleEndForUnlinkedComponents(Component component, List<QFieldDevComponent> scheduledComponents, Component mainComponent, PhaseCollection phases, List<QFieldDevComponent> Neighbours)
        {
            foreach (QFieldDevComponent qfdc in Neighbours)
            {
                if (!AlreadyScheduled(qfdc, scheduledComponents))
                {
                    IActivity endactivity = mainComponent.FinalActivity;
                    IActivity unlinkedEndActivity = component.FinalActivity;
                    // Standard Link
                    ComponentActivityLink link = new ComponentActivityLink((Activity)endactivity, (Activity)unlinkedEndActivity, ScheduleActivityLinkType.EndToEnd, 0);
                    mainComponent.ComponentLinkAdd(link);
                    scheduledComponents.Add(component.FieldComponent);
                }
            }
        }

        private bool AlreadyScheduled( QFieldDevComponent component, List<QFieldDevComponent> scheduledComponents)
        {
            // List.Contains compares by equality and scans the whole list, so each check costs
            // time in proportion to how many components are scheduled so far.
            return scheduledComponents.Contains(component);
        }

        private Component FindComponent(QFieldDevComponent qfdc, PhaseCollection phases)
        {
            // Gives null when no phase holds a component with this ID; every caller above checks
            // for that.
            return phases.FindComponent(qfdc.ID);
        }
    }
}
