/*
 * Builds and recalculates the timeline of a field development project. Every component that
 * implements IScheduleComponent in each network is wrapped as a schedule Component and filed into
 * a PhaseCollection keyed by PhaseTypes, with pre- and post-sanction cost schedules alongside.
 * Calculate runs one full pass: it syncs the phase collections with the project's networks, drops
 * components no longer in the project, picks a main component, links components, and lays the
 * phases out one after another. It then pushes locked starts and durations through activity and
 * component links, whose helpers recurse through each other and move Start, End and Duration
 * values in place. Last, it stores the schedule length and the first production day in the shared
 * QProperties, and LockedValues saves and restores the user's locks keyed by component ID and
 * activity type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Project;
using System.Linq;

namespace RalnoTo.Questor.Domain.Scheduling
{
    /// <summary>
    /// Holds one project's schedule state: qProp, the phase map and the chosen main component. The
    /// constructor builds all three empty through CreateScheduling, and Calculate fills them.
    /// </summary>
    public class Schedule
    {
        /// <summary>
        /// Names under which CreateScheduling registers the schedule's own values in qProp;
        /// Calculate and SetFirstOilDate write two of them back by name after each run.
        /// </summary>
        public class QValueNames
        {
            public const string DateStyleCalendar = "DateStyle";
            public const string DateStartMonth = "StartMonth";
            public const string DateStartYear = "StartYear";
            public const string ScheduleDurationDays = "ScheduleDurationDays";
            public const string FirstOilDay = "FirstOilDay";
        }

        /// <summary>
        /// The project whose networks, components, cost settings and production profile every
        /// calculation reads; it is set once in the constructor and never replaced.
        /// </summary>
        readonly QFieldDevProject _project;
        /// <summary>
        /// Schedule-level values. Besides this field, they are reached through Properties and as
        /// the "Schedule" entry of LockedValues, and CreateScheduling replaces the whole object.
        /// </summary>
        internal QProperties qProp;

        /// <summary>
        /// One ComponentCollection per PhaseTypes value, keyed by phase. A component ID is kept in
        /// a single phase: PlaceComponentInCorrectPhase moves the entry when a component's phase
        /// changes between runs.
        /// </summary>
        PhaseCollection phaseCollection;
        /// <summary>
        /// The schedule component SetMainComponent chose, or null when none qualifies.
        /// SetFirstOilDate reads it, and MainProjectComponent clears it once its field component
        /// leaves the project.
        /// </summary>
        Component  mainProjectComponent;
        /// <summary>
        /// A new schedule holds only empty phases and default values; no component is placed until
        /// Calculate runs.
        /// </summary>
        public Schedule(QFieldDevProject project)
        {
            _project = project;
            CreateScheduling();
        }

        /// <summary>
        /// Replaces qProp and the phase map outright, so calling it again, as Reset does, discards
        /// every placed component together with the values and locks held in them.
        /// </summary>
        private void CreateScheduling()
        {
            qProp = new QProperties();
            // Read and set as a flag (true: calendar years); it starts on project months.
            qProp.CreateProperty(QValueNames.DateStyleCalendar, QValueType.Boolean, QUnitCategoryID.Dimensionless).Parse(false);
            // Defaults: start month 1, start year 0, and a duration and first oil day of 0 until
            // Calculate writes real values.
            qProp.CreateProperty(QValueNames.DateStartMonth, QValueType.Real, QUnitCategoryID.Dimensionless).Parse(1);
            qProp.CreateProperty(QValueNames.DateStartYear, QValueType.Real, QUnitCategoryID.Dimensionless).Parse(0);
            qProp.CreateProperty(QValueNames.ScheduleDurationDays, QValueType.Real, QUnitCategoryID.Dimensionless).Parse(0);
            qProp.CreateProperty(QValueNames.FirstOilDay, QValueType.Real, QUnitCategoryID.Dimensionless).Parse(0);

            CreatePhases();
        }

        /// <summary>
        /// Adds one empty collection for every value of PhaseTypes, so every phase key already
        /// exists before Calculate indexes phaseCollection[phase] directly.
        /// </summary>
        private void CreatePhases()
        {
            phaseCollection = new PhaseCollection();

            Array phases = Enum.GetValues(typeof(PhaseTypes));

            for (int iPhaseCount = 0; iPhaseCount < phases.Length; iPhaseCount++)
            {
                PhaseTypes phase = (PhaseTypes)phases.GetValue(iPhaseCount);
                ComponentCollection components = new ComponentCollection(phase);
                phaseCollection.Add(phase, components);
            }
        }

        /// <summary>
        /// The order of steps matters. Components must be placed and stale ones removed before the
        /// main component is chosen, and linking needs the final phase membership. DeferPhases runs
        /// after linking so phase offsets apply to the linked positions. Locked values are carried
        /// through the links before the duration and first oil day are read from the result.
        /// </summary>
        public void Calculate()
        {
            ComponentsExist(_project.Components);

            ProductionProfile prodProfile = _project.FieldDevProfile;
            // The cost schedules are rebuilt on every run. DeferPhases sets their Start, so they
            // must exist before it is called.
            PreSanctionCosts = new ProjectCostsSchedule("Pre-sanction costs", _project.ProjectCost.PreSanctionCosts, _project, this, ProjectCostType.PRE_SANCTION);
            PostSanctionCosts = new ProjectCostsSchedule("Post-sanction costs", _project.ProjectCost.PostSanctionCosts, _project, this, ProjectCostType.POST_SANCTION);


            // Read once here for the per-network MainComponent; SetMainComponent reads the same
            // two flags again through OilCase and OffshoreCase.
            bool mainProductIsOil = prodProfile.Properties.Items("MainProduct").ToBoolean();
            bool mainProjectIsOffshore = prodProfile.Properties.Items("OffOn").ToBoolean();
            

            DebugScheduling(this, "precalc");

            // A component already in the schedule, from an earlier Calculate or an earlier network
            // in this loop, is refreshed rather than added a second time.
            foreach (FieldDevelopmentNetwork network in this._project.NetworkList)
            {
                MainComponent mainComponent = new MainComponent(network.ComponentsSorted, mainProductIsOil, mainProjectIsOffshore);

                QFieldDevComponent mComponent = mainComponent.MainScheduleComponent;
                IScheduleComponent[] scheduleables = GetScheduleableList(network.ComponentsSorted);
                foreach (IScheduleComponent iScheduleComponent in scheduleables)
                {
                    // A fresh wrapper is built for every schedulable on each run. It is kept only
                    // when its ID is new; otherwise it supplies the current phase, and the wrapper
                    // found in the phases is refreshed from the field component.
                    Component scheduleComponent = new Component(iScheduleComponent, _project, this);
                    // Phase is held as a number and cast to PhaseTypes, so it must equal one of
                    // the enum's values for phaseCollection[phase] to find a collection.
                    PhaseTypes phase = (PhaseTypes)scheduleComponent.Phase.ToInt();
                    // AllComponents is rebuilt on each call, so this check also sees components
                    // added earlier in this same loop.
                    if(ComponentInArray(scheduleComponent, AllComponents()))
                    {
                        // Component exists in schedule components find it
                        PlaceComponentInCorrectPhase(scheduleComponent, phase);

                        // When the phase changed, PlaceComponentInCorrectPhase has just moved the
                        // new wrapper in, and that wrapper is the one found here. Otherwise the
                        // lookup finds the wrapper kept from the earlier run.
                        Component exisitingScheduleComponent = phaseCollection.FindComponent(iScheduleComponent.ID());
                        exisitingScheduleComponent.Refresh(iScheduleComponent);
                        exisitingScheduleComponent.SetProjectManagement();
                    }
                    else
                    {
                        phaseCollection[phase].Add(scheduleComponent.ID, scheduleComponent);
                    }
                }
            }

            DebugScheduling(this, "Updated and refreshed");
            // Runs after the loop, once every component still in the project has been seen. It
            // also clears each remaining component's ComponentLink list before linking runs.
            RemoveMissingComponents(AllComponents(), _project);
            SetMainComponent();
            ScheduleComponents(phaseCollection, _project);
            DebugScheduling(this, "PostLink");

            DeferPhases();
            DebugScheduling(this, "PostDefer");

            foreach (Component component in this.AllComponents())
            {
                foreach (Activity activity in component.Activities)
                {
                    // A start or duration the user locked carries on to the activities linked to it
                    // in its component, and every activity on to the components linked from it (a
                    // link's lag with it), as the schedule display carries an edit, before the
                    // schedule's length and first oil are read.
                    if (activity.Start.IsLocked || activity.Duration.IsLocked)
                    {
                        UpdateActivityLinks(component, activity);
                    }
                    SetLinkedComponentActivity(component, activity);
                }
            }

            // One day expressed in years, the unit the schedule's lengths are kept in here.
            double day = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days, QUnitID.Time_Years, 1);
            double category_minumum = 3 * day;

            // It takes a min of 3 years to prepare the field, if the project is shorter than that it will break.
            double finalPhaseLength = phaseCollection.LatestFinish;
            // Rounds the latest finish up to a whole number of days. A finish worth 100.2 days
            // becomes exactly 101 days, converted back to years.
            finalPhaseLength = Maths.RoundUp(finalPhaseLength / day, 0) * day;
            if (finalPhaseLength < category_minumum)
            {
                finalPhaseLength = category_minumum;
            }

            // The value stored is in years, the unit finalPhaseLength was kept in.
            this.Properties.Items("ScheduleDurationDays").Parse(finalPhaseLength);

            foreach (Component component in this.AllComponents())
            {
                double checkSum = 0.0D;
                foreach(IActivity checkActivity in component.Activities)
                {
                    if(checkActivity is Activity)
                    {
                        Activity checkScheduleActivity = checkActivity as Activity;
                        double activityCost = checkScheduleActivity.Cost;

                        checkSum += activityCost;
                        Convert.ToString(Maths.Round(activityCost, 0));

                        Link link = checkScheduleActivity.ActivityLink;
                    }
                }
            }

            // Runs last so it reads the project management end after every link has moved it.
            SetFirstOilDate();
        }
        /// <summary>
        /// Handles a component whose Phase changed since the last run. Any phase other than the new
        /// one that holds the ID loses that entry, and the new phase receives the given wrapper.
        /// Nothing happens when the ID already sits only in the right phase.
        /// </summary>
        private void PlaceComponentInCorrectPhase(Component component, PhaseTypes componentPhase)
        {
            foreach(ComponentCollection phaseToInspect in this.phaseCollection.Values)
            {
                if(phaseToInspect.ContainsKey(component.ID) && phaseToInspect.PhaseType != componentPhase)
                {
                    phaseToInspect.Remove(component.ID);
                    this.phaseCollection[componentPhase].Add(component.ID, component);
                }
            }
        }

        public void CalculateFully()
        {
            // Calculate carries the locked starts on to the linked activities; linking again from
            // an unlocked project management start, which is its activities' earliest start, would
            // add their lags a second time.
            Calculate();
        }
        /// <summary>
        /// For each activity of the component linked to the given one, it repositions that activity
        /// and recurses so that activity's own dependants follow. It then carries the move on to
        /// linked components. The loop ends at the first activity whose ActivityLink is null, so
        /// only activities ahead of it in component.Activities are visited.
        /// </summary>
        private void UpdateActivityLinks(Component component, Activity activity)
        {
            foreach (Activity checkActivity in component.Activities)
            {
                if (checkActivity.ActivityLink == null)
                {
                    break;
                }
                if (checkActivity.ActivityLink.LinkedToActivity == activity)
                {
                    UpdateLinkedActivity(activity, checkActivity);
                    UpdateActivityLinks(component, checkActivity);
                    SetLinkedComponentActivity(component, checkActivity);
                }
            }
        }

        /// <summary>
        /// Repositions linkedActivity from the activity it is linked to, keeping its Duration. End
        /// is derived from Start except in EndToEnd, which fixes End first. Example: the source
        /// starts at 1.0 and ends at 2.0, the lag is 0.5 and the duration 1.0. StartToEnd and
        /// EndToStart both give start 2.5 and end 3.5. EndToEnd gives end 2.5 and start 1.5.
        /// StartToStart gives start 1.5 and end 2.5. Unknown link types leave the activity
        /// unchanged.
        /// </summary>
        public void UpdateLinkedActivity(Activity activity, Activity linkedActivity)
        {
            double newStart;
            double newEnd;

            ScheduleActivityLinkType activityLinkType = linkedActivity.ActivityLink.LinkType;

            switch (activityLinkType)
            {
                case ScheduleActivityLinkType.NoLink: 
                    // A NoLink (start) link pins the linked activity to day zero regardless of the activity
                    // it is linked to.
                    newStart = 0.0;
                    linkedActivity.Start.Parse(newStart);
                    newEnd = linkedActivity.Start.ToDouble() + linkedActivity.Duration.ToDouble();
                    linkedActivity.End.Parse(newEnd);
                    break;
                case ScheduleActivityLinkType.StartToEnd:
                    newStart = activity.End.ToDouble() + linkedActivity.ActivityLink.Lag;
                    linkedActivity.Start.Parse(newStart);
                    newEnd = linkedActivity.Start.ToDouble() + linkedActivity.Duration.ToDouble();
                    linkedActivity.End.Parse(newEnd);
                    break;
                case ScheduleActivityLinkType.StartToStart:
                    newStart = activity.Start.ToDouble() + linkedActivity.ActivityLink.Lag;
                    linkedActivity.Start.Parse(newStart);
                    newEnd = linkedActivity.Start.ToDouble() + linkedActivity.Duration.ToDouble();
                    linkedActivity.End.Parse(newEnd);
                    break;
                case ScheduleActivityLinkType.EndToEnd:
                    newStart = activity.End.ToDouble() + linkedActivity.ActivityLink.Lag - linkedActivity.Duration.ToDouble();
                    linkedActivity.Start.Parse(newStart);
                    newEnd = activity.End.ToDouble() + linkedActivity.ActivityLink.Lag;
                    linkedActivity.End.Parse(newEnd);
                    break;
                case ScheduleActivityLinkType.EndToStart:
                    newStart = activity.End.ToDouble() + linkedActivity.ActivityLink.Lag;
                    linkedActivity.Start.Parse(newStart);
                    newEnd = linkedActivity.Start.ToDouble() + linkedActivity.Duration.ToDouble();
                    linkedActivity.End.Parse(newEnd);
                    break;
                default:
                    //Nothing
                    break;
            }
        }
        /// <summary>
        /// Follows the component-level links that leave from this activity. Each target activity is
        /// moved according to the link type and lag, and its component is then updated through
        /// RetainLinkedActivity, SetLinkedActivity and a recursive call. Null entries in
        /// ComponentLink are skipped, and so is every target component whose
        /// ComponentConnectionBroken returns true.
        /// </summary>
        public void SetLinkedComponentActivity(Component component, Activity activity)
        {
            foreach (ComponentActivityLink link in component.ComponentLink)
            {
                if (link == null)
                {
                    continue;
                }
                if (link.From == activity)
                {
                    Component linkedComponent = link.To.Component;
                    Activity linkedComponentProd = linkedComponent.Activity(SchedulingActivityCode.ProjManage);
                    // Offset of the target activity from its component's project management start,
                    // measured before any move; it is used as the fallback start when the linked
                    // position would fall before it.
                    double originalDiff = link.To.Start.ToDouble() - linkedComponentProd.Start.ToDouble();
                    if (!linkedComponent.ComponentConnectionBroken())
                    {
                        switch (link.LinkType)
                        {
                            case ScheduleActivityLinkType.EndToEnd:
                                // The target would end at the source's end plus the lag. That
                                // position is used only when the target's implied start, minus
                                // originalDiff, is not negative. Example: end 4.0, lag 0, target
                                // duration 1.5, originalDiff 2.0 gives 4.0 - 1.5 - 2.0 = 0.5, so
                                // the target ends at 4.0 and starts at 2.5. With an end of 3.0 the
                                // test gives -0.5, and the target is started at 2.0 instead.
                                if ((activity.End.ToDouble() + link.Lag) - link.To.Duration.ToDouble() - originalDiff >= 0)
                                {
                                    p_SetFinish(activity.End.ToDouble() + link.Lag);
                                }
                                else
                                {
                                    p_SetStart(originalDiff);
                                }
                                break;
                            case ScheduleActivityLinkType.EndToStart:
                                // Example: end 1.0, lag 0.5, originalDiff 2.0 gives -0.5, so the
                                // target starts at originalDiff, 2.0, rather than at 1.5.
                                if ((activity.End.ToDouble() + link.Lag) - originalDiff >= 0)
                                {
                                    p_SetStart(activity.End.ToDouble() + link.Lag);
                                }
                                else
                                {
                                    p_SetStart(originalDiff);
                                }
                                break;
                            case ScheduleActivityLinkType.StartToEnd:
                                // Same test as EndToEnd, but measured from the source activity's
                                // start.
                                if ((activity.Start.ToDouble() + link.Lag) - link.To.Duration.ToDouble() - originalDiff >= 0)
                                {
                                    p_SetFinish(activity.Start.ToDouble() + link.Lag);
                                }
                                else
                                {
                                    p_SetStart(originalDiff);
                                }
                                break;
                            case ScheduleActivityLinkType.StartToStart:
                                if ((activity.Start.ToDouble() + link.Lag) - originalDiff >= 0)
                                {
                                    p_SetStart(activity.Start.ToDouble() + link.Lag);
                                }
                                else
                                {
                                    p_SetStart(originalDiff);
                                }
                                break;
                            case ScheduleActivityLinkType.NoLink:
                                //Nothing
                                break;
                            default:
                                break;
                        }
                        // After moving the target activity, pull its own predecessors along with
                        // it and carry it on to the activities linked to it in its component (a
                        // drilling's equipment), then to components linked from it; this
                        // recursion has no guard against cyclic component links.
                        RetainLinkedActivity(linkedComponent, link.To);
                        SetLinkedActivity(linkedComponent, link.To, false);
                        SetLinkedComponentActivity(linkedComponent, link.To);
                    }

                    // Sets End first and derives Start from the unchanged Duration. Unlike
                    // p_SetStart, it does not shift the other activities when the target is the
                    // project management activity.
                    void p_SetFinish(double newActivityEnd)
                    {
                        link.To.End.Parse(newActivityEnd);
                        double linkStart = link.To.End.ToDouble() - link.To.Duration.ToDouble();
                        link.To.Start.Parse(linkStart);
                    }
                    void p_SetStart(double linkStart)
                    {
                        // A project management start is its activities' earliest start: the
                        // linked component's activities move with it, as ComponentLinkAdd moves them.
                        if (link.To == linkedComponentProd)
                        {
                            // The shift is taken before Start is overwritten below. If link.To is
                            // among these activities, the Parse that follows leaves it at the same
                            // value.
                            double shift = linkStart - link.To.Start.ToDouble();
                            foreach (Activity linkedActivity in linkedComponent.Activities)
                            {
                                linkedActivity.Start.Parse(linkedActivity.Start.ToDouble() + shift);
                                linkedActivity.End.Parse(linkedActivity.Start.ToDouble() + linkedActivity.Duration.ToDouble());
                            }
                        }
                        link.To.Start.Parse(linkStart);
                        double newActivityEnd = link.To.Start.ToDouble() + link.To.Duration.ToDouble();
                        link.To.End.Parse(newActivityEnd);
                    }
                }
            }
        }
        /// <summary>
        /// Works backwards from an activity to the one it is linked to in the same component,
        /// placing that predecessor so the link still holds, then recursing up the chain. Unlike
        /// UpdateLinkedActivity, it moves the predecessor and not the dependant. Example,
        /// StartToStart: activity start 3.0 and lag 0.5 give a predecessor start of 2.5 and an end
        /// of 2.5 plus its duration. It returns at once when the activity has no link.
        /// </summary>
        private void RetainLinkedActivity(Component component, Activity activity)
        {
            if (activity.ActivityLink == null)
            {
                return;
            }
            foreach (IActivity checkActivity in component.Activities)
            {
                if (checkActivity == activity.ActivityLink.LinkedToActivity)
                {
                    double newStart;
                    double newEnd;
                    ScheduleActivityLinkType linkType = activity.ActivityLink.LinkType;
                    switch (linkType)
                    {
                        case ScheduleActivityLinkType.NoLink:
                            newStart = 0.0;
                            checkActivity.Start.Parse(newStart);
                            newEnd = checkActivity.Start.ToDouble() + checkActivity.Duration.ToDouble();
                            checkActivity.End.Parse(newEnd);
                            break;
                        case ScheduleActivityLinkType.StartToEnd:
                            // Example: activity start 5.0, lag 1.0, predecessor duration 2.0 give
                            // an end of 4.0 and a start of 2.0.
                            newEnd = activity.Start.ToDouble() - activity.ActivityLink.Lag;
                            checkActivity.End.Parse(newEnd);
                            newStart = checkActivity.End.ToDouble() - checkActivity.Duration.ToDouble();
                            checkActivity.Start.Parse(newStart);
                            break;
                        case ScheduleActivityLinkType.StartToStart:
                            newStart = activity.Start.ToDouble() - activity.ActivityLink.Lag;
                            checkActivity.Start.Parse(newStart);
                            newEnd = checkActivity.Start.ToDouble() + checkActivity.Duration.ToDouble();
                            checkActivity.End.Parse(newEnd);
                            break;
                        case ScheduleActivityLinkType.EndToEnd:
                            newStart = (activity.End.ToDouble() - activity.ActivityLink.Lag) - checkActivity.Duration.ToDouble();
                            checkActivity.Start.Parse(newStart);
                            newEnd = activity.End.ToDouble() - activity.ActivityLink.Lag;
                            checkActivity.End.Parse(newEnd);
                            break;
                        case ScheduleActivityLinkType.EndToStart:
                            // Both the StartToEnd and EndToStart branches end the predecessor at
                            // the activity's start minus the lag. Here the variable named newStart
                            // holds that end and newEnd holds the resulting start.
                            newStart = activity.Start.ToDouble() - activity.ActivityLink.Lag;
                            checkActivity.End.Parse(newStart);
                            newEnd = checkActivity.End.ToDouble() - checkActivity.Duration.ToDouble();
                            checkActivity.Start.Parse(newEnd);
                            break;
                        default:
                            //Nothing
                            break;
                    }
                    // Duration is re-derived from the new ends. Each branch above kept the old
                    // duration, so this yields the same value up to rounding.
                    var duration = checkActivity.End.ToDouble() - checkActivity.Start.ToDouble();
                    checkActivity.Duration.Parse(duration);
                    RetainLinkedActivity(component, (Activity)checkActivity);

                    // For an ActivityType whose integer value is 15000, the predecessor's own
                    // dependants are moved as well, with component links followed.
                    if ((int)checkActivity.ActivityType == 15000)
                    {
                        SetLinkedActivity(component, (Activity)checkActivity, false);
                    }
                }
            }
        }
        /// <summary>
        /// Forward counterpart of RetainLinkedActivity: every activity linked to the given one is
        /// moved by UpdateLinkedActivity. Unless ignoreComponentLinks is true, the move carries on
        /// to that activity's dependants and to linked components. As in UpdateActivityLinks, the
        /// loop ends at the first activity with no link.
        /// </summary>
        private void SetLinkedActivity(Component cComponent, Activity activity, bool ignoreComponentLinks)
        {
            foreach (Activity checkActivity in cComponent.Activities)
            {
                if (checkActivity.ActivityLink == null)
                {
                    break;
                }
                if (checkActivity.ActivityLink.LinkedToActivity == activity)
                {
                    UpdateLinkedActivity(activity, checkActivity);
                    if (!ignoreComponentLinks)
                    {
                        SetLinkedActivity(cComponent, checkActivity, false);
                        SetLinkedComponentActivity(cComponent, checkActivity);
                    }
                }
            }
        }

        /// <summary>
        /// Builds new cost schedules, on each call, for the enabled cost settings only. These are
        /// separate objects from PreSanctionCosts and PostSanctionCosts, which DeferPhases
        /// positions. The result is an empty array when neither setting is enabled.
        /// </summary>
        public ProjectCostsSchedule[] AllProjectCosts()
        {
            List<ProjectCostsSchedule> list = new List<ProjectCostsSchedule>();

            if (_project.ProjectCost.PreSanctionCosts.IsEnabled)
            {
                list.Add(new ProjectCostsSchedule("Pre-sanction costs", _project.ProjectCost.PreSanctionCosts, _project, this, ProjectCostType.PRE_SANCTION));
            }

            if (_project.ProjectCost.PostSanctionCosts.IsEnabled)
            {
                list.Add(new ProjectCostsSchedule("Post-sanction costs", _project.ProjectCost.PostSanctionCosts, _project, this, ProjectCostType.POST_SANCTION));
            }

            return list.ToArray();
        }

        private void DebugScheduling(Schedule schedule, string Title)
        {
            foreach (Component component in schedule.AllComponents())
            {
                if (component != null)
                {
                    foreach (Activity checkActivity in component.Activities)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds from scratch: all components and their values are dropped, and Calculate
        /// re-creates them from the project.
        /// </summary>
        private void Reset()
        {
            CreateScheduling();
            Calculate();
        }
        /// <summary>
        /// Lays the phases end to end, carrying explorationLength as the running start of the next
        /// phase. The running value relies on phaseCollection being visited in the order
        /// Exploration, Appraisal, Main, Deferred. After each phase, components with a negative
        /// start are moved up to 0.
        /// </summary>
        private void DeferPhases()
        {
            // Here day is one month in years. twoMonths is therefore 6 of them (half a year), and
            // oneYear is 36 of them (three years).
            double day = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Years, 1);
            double twoMonths = 6 * day;
            double oneYear = 36 * day;

            double explorationLength = 0;

            foreach (ComponentCollection pCollection in phaseCollection.Values)
            {
                switch (pCollection.PhaseType)
                {
                    case PhaseTypes.Exploration:
                        // An empty exploration phase leaves the running start at 0, so the next
                        // phase begins at day zero.
                        if (pCollection.Count == 0)
                        {
                            explorationLength = 0;
                        }
                        else
                        {
                            pCollection.EarliestStart = 0;
                            explorationLength = pCollection.LatestFinish + twoMonths;
                        }
                        ExploMainStartDiff = explorationLength;
                        break;
                    // Example: exploration finishes at 1.0, so the running start is 1.5. A
                    // non-empty appraisal starts at 1.5; if it finishes at 2.5, the running start
                    // becomes 3.0. Pre-sanction costs then start at 2.5; if they end at 3.0, Main
                    // waits until max(3.0, 3.0 plus 3 months), which is 3.25 years.
                    case PhaseTypes.Appraisal:
                        // Pre Sanction Exploration
                        double sanctionLength = explorationLength;
                        if (pCollection.Count != 0)
                        {
                            pCollection.EarliestStart = sanctionLength;
                            MoveComponentToStartOfPhase(pCollection, ComponentType.DRILLING);
                            explorationLength = pCollection.LatestFinish + twoMonths;
                        }
                        // When pre-sanction costs are enabled, they start at appraisal's finish.
                        // With no appraisal components they start at the running start, 0 staying
                        // 0. Main is then held back until three months after those costs end.
                        if (this.PreSanctionCosts.IsEnabled)
                        {
                            if (pCollection.Count == 0)
                            {
                                if (explorationLength == 0)
                                {
                                    this.PreSanctionCosts.Start = 0;
                                }
                                else
                                {
                                    this.PreSanctionCosts.Start = explorationLength;
                                }
                            }
                            else
                            {
                                this.PreSanctionCosts.Start = pCollection.LatestFinish;
                            }
                            // Makes sure that it start at the correct time
                            explorationLength = Math.Max(explorationLength, this.PreSanctionCosts.End + CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Years, 3));
                        }
                        break;
                    // Main starts at the running start, and post-sanction costs start there even
                    // when Main has no components. The running start then becomes Main's finish
                    // plus 36 months, and Deferred uses that value.
                    case PhaseTypes.Main:
                        double mainPhaseLength = explorationLength;
                        if (pCollection.Count != 0)
                        {
                            pCollection.EarliestStart = mainPhaseLength;
                            MoveComponentToStartOfPhase(pCollection, ComponentType.DRILLING);
                            explorationLength = pCollection.LatestFinish + oneYear;
                        }
                        if (this.PostSanctionCosts.IsEnabled)
                        {
                            this.PostSanctionCosts.Start = mainPhaseLength;
                        }
                        break;
                    case PhaseTypes.Deferred:
                        if (pCollection.Count != 0)
                        {
                            pCollection.EarliestStart = explorationLength;
                        }
                        break;
                }

                // Move all components to earliest start if possible
                foreach (Component component in pCollection.Values)
                {
                    var start = component.Start;
                    // A component placed before day zero is shifted forward by its negative start,
                    // so it begins at 0.
                    if (component.Start < 0)
                    {
                        component.ShiftForward(-component.Start, true);
                    }
                }

                // Evaluated after every phase, so the value from the last pass stands: the main
                // component's start minus the pre-sanction start. With no main component, the
                // value set in the Exploration case remains.
                if(this.MainProjectComponent() != null)
                {
                    this.ExploMainStartDiff = this.MainProjectComponent().Start - this.PreSanctionCosts.Start;
                }
            }
        }
        /// <summary>
        /// Only components of the given type are moved. Each is shifted by the gap between its
        /// start and the phase's EarliestStart: a drilling starting at 2.0 in a phase starting at
        /// 1.5 gets ShiftForward(-0.5, true).
        /// </summary>
        private void MoveComponentToStartOfPhase(ComponentCollection phase, ComponentType componentTypeToMove)
        {
            foreach (Component cComponent in phase.Values)
            {
                if (cComponent.ComponentType == componentTypeToMove)
                {
                    var diff = cComponent.Start - phase.EarliestStart;
                    cComponent.ShiftForward(-diff, true);
                }
            }
        }

        /// <summary>
        /// Chooses the schedule's main component in two rounds. First, MainComponent picks one
        /// candidate per network. Then MainComponent runs over the candidate list twice, once as it
        /// is and once reversed. If the two picks differ, the one whose network holds more
        /// schedulable components wins, with ties going to the forward pick. The result is stored
        /// only when a schedule component carries the same ID.
        /// </summary>
        private void SetMainComponent()
        {
            bool oil = this.OilCase;
            bool offshore = this.OffshoreCase;

            // Find all the "most important" components
            List<QFieldDevComponent> pickList = new List<QFieldDevComponent>();
            // Networks with more schedulable components come first, and ties are ordered by the
            // first component's ID so the result is repeatable. First() throws for a network with
            // no components.
            foreach (FieldDevelopmentNetwork network in this._project.NetworkList.OrderByDescending(sort => sort.ComponentsSorted.OfType<IScheduleComponent>().Count()).ThenBy(sort => sort.ComponentsSorted.First().ID))
            {
                MainComponent mainScheduleComponent = new MainComponent(network.ComponentsSorted, oil, offshore);
                QFieldDevComponent qMainScheduleComponent = mainScheduleComponent.MainScheduleComponent;
                if (qMainScheduleComponent != null)
                {
                    pickList.Add(qMainScheduleComponent);
                }
            }

            // From list from each network, pick the best candidate for the schedule main component
            MainComponent sortedMainComponent = new MainComponent(pickList, oil, offshore);
            QFieldDevComponent qfdcSortedMainComponent = (QFieldDevComponent)sortedMainComponent.MainScheduleComponent;
            if(qfdcSortedMainComponent == null)
            {
                // No component can be selected for schedule main component
                this.mainProjectComponent = null;
                return;
            }

            // If project contains more than one network, try selecting the main component based from the other direction
            // If the two different methods selects different components, select the one from the sorted list that has highest number of schedule-able components
            
            List<QFieldDevComponent> reversePickList = new List<QFieldDevComponent>(pickList);
            reversePickList.Reverse();

            MainComponent reversedMainComponent = new MainComponent(reversePickList, oil, offshore);
            QFieldDevComponent qfdcReversedMainComponent = (QFieldDevComponent)reversedMainComponent.MainScheduleComponent;

            QFieldDevComponent qfdcSelectedComponent;
            if(qfdcReversedMainComponent.ID == qfdcSortedMainComponent.ID)
            {
                // Both methods found same component, pick either
                qfdcSelectedComponent = qfdcSortedMainComponent;
            }
            else
            {
                // Top picks from both lists are not identical. Find out which network has more schedule-able components and use that
                FieldDevelopmentNetwork networkContainingSortedCandate = _project.NetworkList.Single(network => network.Contains(qfdcSortedMainComponent));
                FieldDevelopmentNetwork networkContainingReversedCandidate = _project.NetworkList.Single(network => network.Contains(qfdcReversedMainComponent));

                int numOfSchedulablesInSortedCandidateNetwork = networkContainingSortedCandate.ComponentsSorted.OfType<IScheduleComponent>().Count();
                int numOfSchedulablesInReversedCandidateNetwork = networkContainingReversedCandidate.ComponentsSorted.OfType<IScheduleComponent>().Count();

                // Using '>=' rather than '>'
                // Point is to have repeatable results
                // If networkContainingSortedCandate and networkContainingReversedCandidate are the same, they will have same number of schedulable components
                // By using >= we ensure that qfdcSortedMainComponent is picked
                qfdcSelectedComponent = (numOfSchedulablesInSortedCandidateNetwork >= numOfSchedulablesInReversedCandidateNetwork) ? qfdcSortedMainComponent : qfdcReversedMainComponent;
            }

            if(qfdcSelectedComponent == null)
            {
                this.mainProjectComponent = null;
                return;
            }

            // If here, a component has been selected as immediate candidate for marked as main component
            // However, it aint that simple - First have to check found candidate is really in this schedule

            // Now find schedule component based on the identified candidate. 
            foreach (Component component in AllComponents())
            {
                if(component.ID == qfdcSelectedComponent.ID)
                {
                    // Component is a schedule component
                    this.mainProjectComponent = component;
                    return;
                }
            }
        }
        /// <summary>
        /// With no main component, the first oil day is reset to 0 instead of keeping the previous
        /// run's value.
        /// </summary>
        private void SetFirstOilDate()
        {
            if(mainProjectComponent == null)
            {
                this.qProp.Items(QValueNames.FirstOilDay).Parse(0);
                return;
            }

            Activity prodLink = mainProjectComponent.Activity(SchedulingActivityCode.ProjManage);
            // First production day is the end of the main component's project management activity,
            // truncated to an integer.
            this.qProp.Items(QValueNames.FirstOilDay).Parse(prodLink.End.ToInt());
        }
        /// <summary>
        /// The linking itself happens in the LinkComponents constructor; the instance is not kept.
        /// </summary>
        private void ScheduleComponents(PhaseCollection phases, QFieldDevProject project)
        {
            LinkComponents linkedComponents = new LinkComponents(phases, project);
        }

        /// <summary>
        /// Checked on every call: once the cached component's field component no longer exists in
        /// the project, the cache is cleared and null is returned.
        /// </summary>
        public Component MainProjectComponent()
        {
            if (mainProjectComponent != null)
            {
                if (!_project.ComponentExists(mainProjectComponent.FieldComponent))
                {
                    mainProjectComponent = null;
                }
            }
            return mainProjectComponent;
        }
        /// <summary>
        /// Returns every component from all phases as a new array in ascending Order. Because a
        /// SortedList is keyed by Order, two components with the same Order make Add throw an
        /// ArgumentException.
        /// </summary>
        public Component[] AllComponents()
        {
            SortedList components = new SortedList();
            foreach (ComponentCollection phase in phaseCollection.Values)
            {
                foreach (Component component in phase.Values)
                {
                    components.Add(component.Order, component);
                }
            }
            int count = 0;
            Component[] qfdcComponent = new Component[components.Count];
            foreach (DictionaryEntry dictionaryEntry in components)
            {
                Component pHasScheduleComponentSetting = (Component)dictionaryEntry.Value;
                qfdcComponent[count] = pHasScheduleComponentSetting;
                count++;
            }
            return qfdcComponent;

        }
        /// <summary>
        /// True as soon as any component reports a lock. The schedule's own qProp values are not
        /// consulted.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                foreach (Component component in AllComponents())
                {
                    if (component.IsLocked)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Returns true when at least one component implements IScheduleComponent, and false for an
        /// empty array.
        /// </summary>
        private bool ComponentsExist(QFieldDevComponent[] qfdcComponents)
        {
            bool containsPipe = false;
            foreach (QFieldDevComponent qfdcCompony in qfdcComponents)
            {
                if (qfdcCompony is IScheduleComponent)
                {
                    containsPipe = true;
                    break;
                }
            }
            return containsPipe;
        }

        /// <summary>
        /// Keeps only the components implementing IScheduleComponent, in input order; the result is
        /// an empty array when none do.
        /// </summary>
        private IScheduleComponent[] GetScheduleableList(IList<QFieldDevComponent> qfdcComponents)
        {
            List<IScheduleComponent> pipeComponents = new List<IScheduleComponent>(qfdcComponents.Count);
            foreach (QFieldDevComponent component in qfdcComponents)
            {
                IScheduleComponent tempQFieldDevCompony = component as IScheduleComponent;
                if (tempQFieldDevCompony != null)
                {
                    pipeComponents.Add(tempQFieldDevCompony);
                }
            }
            IScheduleComponent[] list = new IScheduleComponent[pipeComponents.Count];
            int count = 0;
            foreach (IScheduleComponent component in pipeComponents)
            {
                IScheduleComponent qc = component as IScheduleComponent;
                list[count] = qc;
                count++;
            }
            return list;
        }
        /// <summary>
        /// Matches by ID string, not by reference, so a fresh wrapper for an existing component is
        /// recognised.
        /// </summary>
        private bool ComponentInArray(Component component, Component[] components)
        {
            foreach (Component scheduleComponent in components)
            {
                if (scheduleComponent.ID == component.ID)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// For each component, it clears its component links and, when the project has no component
        /// with that ID any more, removes the ID from every phase. It iterates the array passed in,
        /// so removing entries from the phases does not disturb the loop.
        /// </summary>
        private void RemoveMissingComponents(Component[] components, QFieldDevProject qProject)
        {
            foreach (Component cComponent in components)
            {
                string ID = cComponent.ID;
                if (cComponent != null)
                {
                    cComponent.ComponentLink.Clear();
                }
                if (!ProjectContainsComponentID(qProject, ID))
                {
                    foreach (ComponentCollection phase in phaseCollection.Values)
                    {
                        if (phase.ContainsKey(ID))
                        {
                            phase.Remove(ID);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Linear scan of the project's components, comparing IDs with string equality.
        /// </summary>
        private bool ProjectContainsComponentID(QFieldDevProject qProject, string componentID)
        {
            bool contains = false;
            for (int i = 0; i < qProject.Components.Length; i++)
            {
                QFieldDevComponent component = qProject.Components[i];
                if (componentID == component.ID)
                {
                    contains = true;
                    break;
                }
            }
            return contains;
        }

        /// <summary>
        /// Description of pre sanction cost 
        /// </summary> 
        public ProjectCostsSchedule PreSanctionCosts
        {
            // Null until the first Calculate; DeferPhases sets its Start from the appraisal phase.
            get; private set;
        }
        /// <summary>
        /// Description of post sanction cost 
        /// </summary>                  
        public ProjectCostsSchedule PostSanctionCosts
        {
            // Null until the first Calculate; DeferPhases sets its Start to the main phase's
            // start.
            get; private set;
        }

        public QFieldDevProject Project
        {
            get { return _project; }
        }

        public QProperties Properties
        {
            // The same object as qProp, so it changes when CreateScheduling runs again.
            get { return qProp; }
        }

        /// <summary>
        /// The values the user set in the schedule (the locked ones), as the project file keeps
        /// them: one entry for the schedule's own values ("Schedule"), each component's and each of
        /// its activities', named under "Key" by the component's ID and the activity. Set on a
        /// calculated schedule of the same project, they are put back with their locks.
        /// </summary>
        public IList LockedValues
        {
            get
            {
                // Each entry is a Hashtable of QValueProxy objects keyed by value name, plus the
                // "Key" entry. A property set with no locked value adds no entry.
                ArrayList values = new ArrayList();
                foreach (KeyValuePair<string, QProperties> entry in KeyedProperties())
                {
                    Hashtable locked = new Hashtable();
                    foreach (QValue value in entry.Value)
                    {
                        if (value.IsLocked)
                            locked[value.Name] = new QValueProxy(value);
                    }
                    if (locked.Count > 0)
                    {
                        locked["Key"] = entry.Key;
                        values.Add(locked);
                    }
                }
                return values;
            }
            set
            {
                // Entries whose Key matches no current component or activity are ignored, so
                // values are restored only onto components that already exist, that is after
                // Calculate. ToDictionary throws on duplicate keys, such as two activities of one
                // component sharing an ActivityType.
                Dictionary<string, QProperties> byKey = KeyedProperties().ToDictionary(entry => entry.Key, entry => entry.Value);
                foreach (IDictionary stored in value)
                {
                    QProperties properties;
                    if (byKey.TryGetValue((string)stored["Key"], out properties))
                        properties.UpdateProperties(stored);
                }
            }
        }

        /// <summary>
        /// Keys are "Schedule" for the schedule's own values and the component ID for a component.
        /// An activity's key is the component ID, a vertical bar and the ActivityType's string
        /// form; for example, component "A1" gives keys beginning "A1|".
        /// </summary>
        private IEnumerable<KeyValuePair<string, QProperties>> KeyedProperties()
        {
            yield return new KeyValuePair<string, QProperties>("Schedule", Properties);
            foreach (Component component in AllComponents())
            {
                yield return new KeyValuePair<string, QProperties>(component.ID, component.Properties);
                foreach (Activity activity in component.Activities)
                    yield return new KeyValuePair<string, QProperties>(component.ID + "|" + activity.ActivityType, activity.Properties);
            }
        }
        /// <summary>
        /// Set only in DeferPhases.
        /// </summary>
        public double ExploMainStartDiff
        {
            get; private set;
        }
        /// <summary>
        /// The EarliestStart of the Main phase collection, which DeferPhases sets only when that
        /// phase has components.
        /// </summary>
        public double MainPhaseStart
        {
            get { return phaseCollection[PhaseTypes.Main].EarliestStart; }
        }

        /// <summary>
        /// Read from the production profile on each access; no value is cached here. The same holds
        /// for OilCase and ProjectName.
        /// </summary>
        public bool OffshoreCase
        {
            get
            {
                return _project.FieldDevProfile.Properties.Items("OffOn").ToBoolean();
            }
        }
        public bool OilCase
        {
            get
            {
                return _project.FieldDevProfile.Properties.Items("MainProduct").ToBoolean();
            }
        }
        public string ProjectName
        {
            get
            {
                return _project.FieldDevProfile.Properties.Items("ProjectName").ToString();
            }
        }

        private enum DisplayDateStyle
        {
            ProjectMonths = 1000,
            ProjectCalendar = 2000,
        }
    }
}
