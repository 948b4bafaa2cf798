using System;
using System.Collections.Generic;
using System.Linq;

using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Exceptions;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Project
{
    public class FieldDevelopmentNetwork
    {
        #region Private Members

        private SortedList<string, QFieldDevComponent> _componentList;

        #endregion

        #region Constructors and Destructors

        private FieldDevelopmentNetwork()
        {
        }

        public FieldDevelopmentNetwork(QFieldDevComponent newComponent)
        {
            _componentList = new SortedList<string, QFieldDevComponent>();
            AddComponent(newComponent);
        }

        #endregion

        #region Public Methods

        public void AddComponent(QFieldDevComponent f)
        {
            // Keys are names, so a second component with the same name throws ArgumentException
            // and a null name throws ArgumentNullException.
            _componentList.Add(f.Name, f);
        }

        public void RemoveComponent(QFieldDevComponent f)
        {
            // Removal goes by name only, and a name that is not present is ignored.
            _componentList.Remove(f.Name);
        }

        public Boolean Contains(QFieldDevComponent f)
        {
            return _componentList.ContainsKey(f.Name);
        }

        /// <summary>
        /// Find the facility of the specified type. The first occurence of the specified type will be returned
        /// </summary>
        /// <param name="componentType">Component to find</param>
        /// <returns>Matching Component or null if not found</returns>
        public QFieldDevComponent FindByType(Type componentType)
        {
            foreach(QFieldDevComponent component in _componentList.Values) {
                // Exact type match only, so subclasses of componentType are not returned. This
                // differs from the generic overload, which uses OfType.
                if (component.GetType() == componentType) {
                    return component;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Find a component of the specified type. The first component encountered that is of the specified type will
        /// be returned
        /// </summary>
        /// <typeparam name="TComponent">Type of Component to find</typeparam>
        /// <returns>Component of the requested type, or null of no matching component found.</returns>
        public TComponent FindByType<TComponent>() where TComponent : QFieldDevComponent
        {
            // OfType also matches derived types, and the first match follows name order.
            return _componentList.Values.OfType<TComponent>().FirstOrDefault();
        }

        public QFieldDevComponent FindComponent(ComponentType componentType, string name)
        {
            foreach (var component in _componentList.Values)
            {
                if (component.ComponentType == componentType && component.Name == name)
                {
                    return component;
                }
            }
            return null;
        }

        public QFieldDevComponent FindComponent(string componentId)
        {
            foreach (var component in _componentList.Values)
            {
                if (component.ID == componentId)
                {
                    return component;
                }
            }
            return null;
        }

        [XmlIgnore()]
        public IList<QFieldDevComponent> ComponentsSorted
        {
            get
            {
                // This is the list's live Values view, ordered by name and changing as components
                // are added or removed.
                return _componentList.Values;
            }
        }

        public QFieldDevComponent FirstComponent
        {
            get
            {
                // This is the component whose name sorts first. An empty network throws
                // ArgumentOutOfRangeException.
                return _componentList.Values[0];
            }
        }

        public int ComponentCount
        {
            get
            {
                return _componentList.Count;
            }
        }

        public void Clear()
        {
            _componentList.Clear();
        }

        public void MergeNetwork(FieldDevelopmentNetwork n)
        {
            // Names must not already exist here. A duplicate throws ArgumentException partway,
            // leaving earlier components added and n not cleared.
            foreach (QFieldDevComponent f in n.ComponentsSorted)
            {
                _componentList.Add(f.Name, f);
            }

            // n is emptied, so each component ends up in exactly one network.
            n.Clear();
        }

        public FieldDevelopmentNetwork SplitNetwork(QFieldDevComponent component1, QFieldDevComponent component2)
        {
            // component2 is moved into the new network before the scan, so it is not tested
            // against itself.
            FieldDevelopmentNetwork n = new FieldDevelopmentNetwork(component2);
            _componentList.Remove(component2.Name);

            List<string> movingComponents = new List<string>(_componentList.Count);
            // Only components for which LinkedToComponent(component2) is true move. Anything
            // reached only through them stays in this network.
            foreach (QFieldDevComponent f in _componentList.Values)
            {
                if (f.LinkedToComponent(component2)) {
                    n.AddComponent(f);
                    movingComponents.Add(f.Name);
                }
            }

            // Names are removed after the loop because removing from the list while enumerating
            // its Values throws InvalidOperationException.
            foreach (string c in movingComponents)
            {
                _componentList.Remove(c);
            }

            return n;
        }

        public void Recalculate()
        {
            // prepare for new calcs
            foreach (var component in _componentList.Values)
            {
                // States are cleared first so the network recalculates from scratch rather than
                // reusing earlier results.
                component.PrepareToRecalculate();
            }

            CalculateNetwork();
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Only cost engines that report a Total entry count, so components without a total add
        /// nothing rather than throwing.
        /// </summary>
        private double GetTotalCapexCosts()
        {
            return _componentList.Values.OfType<IQCostEngine>()
                .Where(ce => ce.CapexCostSummary.ContainsKey(SummaryCostType.Total))
                .Sum(ce => ce.CapexCostSummary[SummaryCostType.Total].Cost);
        }

        #endregion

        #region Private Methods

        public void CalculateNetwork()
        {
            int specialCaseCount = 0;
            int minimumPasses;
            int maximumPasses;

            // identify if there are any special cases in the network
            foreach (var component in _componentList.Values)
            {
                // The special-case count is taken once, before calculating, and fixes the pass
                // limits for this call.
                if (component.CheckSpecialCases())
                {
                    specialCaseCount++;
                }
            }

            // multiple special cases dramatically increase network calculate time (more often recalced)
            // more passes allow calcs to stabilise due to improved post-predictions, once there are no special cases
            // less passes are required since all the considerations are taken into account immediately
            if (specialCaseCount > 1)
            {
                // each consideration needs time to stabilise, and is changed by each other considerations predictions
                minimumPasses = 3;
                maximumPasses = 10;
            }
            else if (specialCaseCount == 1)
            {
                minimumPasses = 2;
                maximumPasses = 10;
            }
            else
            {
                minimumPasses = 1;
                maximumPasses = 1;
            }

            // passCount is incremented after each pass, so it is already 2 when the loop test runs
            // after the first pass.
            var passCount = 1;
            var firstCapex = 0.0;
            var lastCapex = 0.0;
            
            do
            {
                // get the capex from after the last pass (skip for the first, only required for multiple passes)
                if (maximumPasses > 1)
                {
                    firstCapex = GetTotalCapexCosts();
                }

                // remove forced calcs
                if (passCount > 1)
                {
                    foreach (var component in _componentList.Values)
                    {
                        component.PrepareToRecalculate();
                    }
                }

                // prepare for new calcs
                var hasCalculated = false;
                // AttemptCalculation returns true only if components are still waiting on
                // dependencies after ordinary calculation has stopped making progress.
                var hasDependencies = AttemptCalculation();
                while (hasDependencies)
                {
                    // prepare for new calcs
                    hasCalculated = false;
                    hasDependencies = false;

                    // try to calc pending components
                    foreach (var component in _componentList.Values)
                    {
                        // calc any component that is not calculated
                        if (component.CalcState == CalculationState.AWAITING_DEPENDENCIES)
                        {
                            // allow pending components to calc special cases
                            if (component.CheckSpecialCases())
                            {
                                // Only a waiting component that reports a special case is forced;
                                // others stay waiting until a neighbour resolves.
                                component.ForceCalculate();
                            }

                            switch (component.CalcState)
                            {
                                case CalculationState.CALCULATED:
                                case CalculationState.SPECIAL_CASE_CALCULATED:
                                    // got one
                                    hasCalculated = true;
                                    // One resolved component can unblock others, so waiting
                                    // components are reset and ordinary propagation reruns before
                                    // the sweep continues.
                                    ResetCalculationState();
                                    AttemptCalculation();
                                    break;
                                case CalculationState.AWAITING_DEPENDENCIES:
                                    // need another pass to resolve
                                    hasDependencies = true;
                                    break;
                            }
                        }
                    }

                    // check if we are stuck
                    if (!hasCalculated && hasDependencies)
                    {
                        throw new QInvalidNetworkException("Unable to resolve network dependencies");
                    }
                }

                // get the capex from after the last pass (skip for the first, only required for multiple passes)
                if (maximumPasses > 1)
                {
                    lastCapex = GetTotalCapexCosts();
                }

                passCount++;

            } while (passCount <= minimumPasses || passCount <= maximumPasses && !Maths.Equal(firstCapex, lastCapex));
        }

        private Boolean AttemptCalculation()
        {
            Boolean hasCalculated, hasDependencies;
            // Sweeps repeat while any sweep calculates something. A component that resolves late
            // in one sweep can then unblock one earlier in the list on the next.
            do
            {
                hasCalculated = false;
                hasDependencies = false;
                // Waiting components are reset before each sweep so they retry from a clean state.
                ResetCalculationState();

                foreach (var component in _componentList.Values)
                {
                    // calc any component that is not calculated
                    if (component.CalcState == CalculationState.NOT_CALCULATED ||
                        component.CalcState == CalculationState.AWAITING_DEPENDENCIES)
                    {
                        component.Calculate();

                        switch (component.CalcState)
                        {
                            case CalculationState.CALCULATED:
                            case CalculationState.SPECIAL_CASE_CALCULATED:
                                hasCalculated = true;
                                break;
                            case CalculationState.AWAITING_DEPENDENCIES:
                                hasDependencies = true;
                                break;
                        }
                    }
                }
            } while (hasCalculated);

            // This reflects only the last sweep, the one that calculated nothing.
            return hasDependencies;
        }

        /// <summary>
        /// Reset the calcualtion state for all the components to allow re-resolving of dependencies in the network
        /// </summary>
        private void ResetCalculationState()
        {
            foreach (var component in _componentList.Values)
            {
                if (component.CalcState == CalculationState.AWAITING_DEPENDENCIES)
                {
                    component.PrepareToRecalculate();
                }
            }
        }

        #endregion
    }
}
