using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Separator adapter for OilProcessing container component.
    /// </summary>
    internal class OilProcessingSeparatorAdapter : OilProcessingEquipmentAdapter, ISeparatorAdapter
    {
        #region Fields

        private Separator _childComponent;

        #endregion

        #region C'tor

        /// <summary>
        /// Initializes a new instance of the <see cref="OilProcessingSeparatorAdapter"/> class.
        /// </summary>
        public OilProcessingSeparatorAdapter(OilProcessing ParentComponent)
            : base(ParentComponent)
        {
            containerComponent = ParentComponent;
        }

        #endregion

        #region Implementation of Internal Interfaces

        /// <summary>
        /// Sets the child separator attached by environment.
        /// </summary>
        /// <param name="childSeparator">The child separator attached by environment.</param>
        void ISeparatorAdapter.SetChildComponent(Separator childSeparator)
        {
            _childComponent = childSeparator;
        }

        /// <summary>
        /// Gets a value indicating whether stream is considered main product.
        /// </summary>
        bool ISeparatorAdapter.MainProduct
        {
            get
            {
                return (containerComponent as OilProcessing)._OilProcessingConceptSelector.OilCase;
            }
        }

        /// <summary>
        /// Gets the separator type.
        /// </summary>
        int ISeparatorAdapter.SeparatorType
        {
            get
            {
                Separator myChildComponent = _childComponent;
                OilProcessing op = this.containerComponent as OilProcessing;
                bool oil = op.ConceptSelector.OilCase;
                bool offshore = op.IsOffshore;
                OilProcessingConceptSelector.Concepts concept = op._OilProcessingConceptSelector.CurrentConcept;

                if (myChildComponent == op.TestSeparator)
                {
                    // The test separator always returns type 4, before the concept is checked.
                    return 4;
                }

                // Type 4 is the default, and the gas and condensate branch also keeps 4. Only an
                // onshore live export concept gives 0.
                int topsides = 4; // general case
                if (!oil && concept == OilProcessingConceptSelector.Concepts.CombinedGasAndCondensate)
                {
                    // FDL: B42 
                    topsides = 4;
                }
                else if (!offshore && concept == OilProcessingConceptSelector.Concepts.LiveExport)
                {
                    // FDL: G22
                    topsides = 0;
                }

                return topsides;
            }
        }

        /// <summary>
        /// Gets the allowance slug volume.
        /// </summary>
        double ISeparatorAdapter.Allowance_SlugVolume
        {
            get
            {
                // Apply allowance for first separator and test separator
                OilProcessing op = this.containerComponent as OilProcessing;
                // Only the first production separator and the test separator get a slug volume
                // allowance; all others get 0.
                if (this._childComponent == op.FirstProductionSeparator() || this._childComponent == op.TestSeparator)
                {
                    return op.Adapter.SlugVolume;
                }

                return 0.0;
            }
        }

        /// <summary>
        /// Gets the operating pressure in bar.
        /// Based on the FDL calculations
        /// </summary>
        double ISeparatorAdapter.OperatingPressureBar
        {
            get
            {
                Separator myChildComponent = _childComponent;
                OilProcessing op = this.containerComponent as OilProcessing;
                QStream inputStream = this.SeparatorInputStream();
                bool oil = op.ConceptSelector.OilCase;

                // Default is the incoming pressure, no reduction.
                double resultPressure = inputStream.Pressure; 

                double inletPressure;
                double lpPressure;
                Separator first;
                int separatorCount;
                IEnumerable<Separator> separators;

                var streamletMixer = op.GetStreamletMixer(myChildComponent);

                // A separator behind a streamlet mixer is staged between its own secondary train's
                // inlet and the mixer's outlet pressure, not the main train's.
                if (streamletMixer != null)
                {
                    // This component is offline from the main train, being part of a secondary train.

                    separators = op.GetStreamletEquipment(streamletMixer).OfType<Separator>();
                    separatorCount = separators.Count();

                    // With no separators in the train, the inlet pressure passes through
                    // unchanged.
                    if (separatorCount < 1)
                    {
                        return resultPressure;
                    }

                    first = null; // Not relevant here, since this is only for the main train
                    inletPressure = this.GetInboundOilStream(separators.First()).Pressure;
                    lpPressure = streamletMixer.OilStream.Pressure;
                }
                else
                {
                    // This component is on the main oil treatment train

                    separators = op.GetMainProcessingEquipment().OfType<Separator>();
                    separatorCount = separators.Count();

                    if (separatorCount < 1)
                    {
                        if (myChildComponent == op.TestSeparator)
                        {
                            // For Test Separator, LP is used for incoming pressure adjustment, no pressure reduction.
                            return Math.Min(resultPressure, oil ? 35 : 80);
                        }

                        return resultPressure;
                    }

                    inletPressure = this.GetInboundOilStream(separators.First()).Pressure;

                    OilProcessingConceptSelector.Concepts concept = op.ConceptSelector.CurrentConcept;
                    first = op.TestSeparator; // Might be NULL
                    bool fullyStab = concept == OilProcessingConceptSelector.Concepts.FullyStabilised || concept == OilProcessingConceptSelector.Concepts.RefineryFullyStabilised;
                    bool live = concept == OilProcessingConceptSelector.Concepts.LiveExport;

                    // The LP stage pressure depends on concept and stage count. For example, with
                    // a 50 bar inlet: fully stabilised gives 1.5; two live stages give max(50/2.5,
                    // 1.5) = 20; three non-live stages give min(max(50/6.25, 15), 35) = 15.
                    if (fullyStab)
                    {
                        // The ProcessList "Pressure Unadjusted"
                        lpPressure = 1.5;
                    }
                    else if (separatorCount < 3)
                    {
                        if (live)
                        {
                            lpPressure = Math.Max(inletPressure / Math.Pow(2.5, separatorCount - 1), 1.5);
                        }
                        else
                        {
                            lpPressure = Math.Max(inletPressure / 2.5, 1.5);
                        }
                    }
                    else if (live)
                    {
                        lpPressure = Math.Max(inletPressure / 6.25, 1.5);
                    }
                    else
                    {
                        lpPressure = Math.Min(Math.Max(inletPressure / 6.25, 15.0), 35.0);
                    }
                }

                // The LP pressure is never above the first separator's inlet, so the staging
                // cannot raise pressure.
                lpPressure = Math.Min(inletPressure, lpPressure);

                var separator1 = separators.ElementAtOrDefault(0);
                var separator2 = separators.ElementAtOrDefault(1);
                var separator3 = separators.ElementAtOrDefault(2);

                // The first stage, or the test separator on the main train, drops to LP only in a
                // single-stage oil train; otherwise it keeps its inlet pressure.
                if (myChildComponent == separator1 || myChildComponent == first)
                {
                    if (separatorCount == 1 & oil)
                        resultPressure = lpPressure;
                }
                else if (myChildComponent == separator2)
                {
                    if (separatorCount == 2)
                    {
                        resultPressure = lpPressure;
                    }
                    else
                    {
                        double pressureDiff = Math.Max(0.0, inletPressure - lpPressure);
                        // In a train of three or more, the middle stage sits above LP by
                        // diff^(0.75 - 2*diff/1000). For inlet 50 and LP 15: diff 35, exponent
                        // 0.68, about 11.2, so about 26.2.
                        resultPressure = Math.Pow(pressureDiff, 0.75 - 2 * pressureDiff / 1000.0) + lpPressure;
                    }
                }
                else if (myChildComponent == separator3)
                {
                    resultPressure = lpPressure;
                }

                // Final clamp: a separator never runs above the pressure of its own incoming
                // stream.
                return Math.Min(resultPressure, inputStream.Pressure);
            }
        }

        /// <summary>
        /// Gets the stream into this separator.
        /// </summary>
        QStream ISeparatorAdapter.InputStream
        {
            get
            {
                return this.SeparatorInputStream();
            }
        }

        /// <summary>
        /// Gets the stream into this separator.
        /// </summary>
        private QStream SeparatorInputStream()
        {
            OilProcessing op = this.containerComponent as OilProcessing;

            // If separator is at test separator position, get the oil stream of the test separator associated
            // with current well being executed.
            if (_childComponent.SubComponentSubType == (int)OilProcessing.OilProcessingSubComponentTypes.TestSeparator)
            {
                // At the test position, the input is the test stream for the well being run, not
                // the inbound link.
                return op.TestSeparatorInputStream;
            }

            return this.GetInboundOilStream(_childComponent);
        }

        #endregion
    }
}
