/*
 * Finds the input stream for each named gas processing stream from its name and inbound links, and
 * reports whether that stream is active in the current design. Some names have fixed sources: the
 * container's gas or oil inlet, or a dewpoint control output with an optional metering pressure
 * drop. Others sum several upstream outputs at their lowest pressure, and the rest take the output
 * of their first inbound link according to that component's type. The owning GasProcessingStream
 * sets ChildComponent in its constructor, and every member here reads the child's name or links,
 * so the child must be set first.
 */
using System;
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Adapter class for the Gas Processing GasProcessingStream, links the technical calculations
    /// with the information in the Gas Processing model.
    /// </summary>
    public class GasProcessingStreamAdapter : SubComponentDataAdapter, IGasProcessingStreamAdapter
    {
        #region Private data members

        /// <summary>
        /// Owning container; provides the inlet streams, configuration flags and the metering
        /// property.
        /// </summary>
        private readonly GasProcessing _parent;
        private GasProcessingStream _child;

        #endregion Private data members

        #region Constructors

        /// <summary>
        /// Construct a new GasProcessingStream adapter, which is allied to a given technical calculations container
        /// </summary>
        /// <param name="Parent">the process container</param>
        public GasProcessingStreamAdapter(GasProcessing Parent)
        {
            _parent = Parent;
        }

        #endregion Constructors

        #region IAdapter Members

        /// <summary>
        /// Return the input stream to this machine.  For this purpose obtain and add together the output streams
        /// of the upstream machines.
        /// </summary>
        /// <returns>The combined input stream</returns>
        QStream IGasProcessingStreamAdapter.InputStream
        {
            get
            {
                // Names are matched exactly, so renaming a stream changes which rule applies to
                // it.
                string childName = _child.Name;
                if (childName == "Stream 7" || childName == "Stream 8" || childName == "Stream 9" || childName == "Stream 11")
                {
                    // These four sum the outputs of all their inbound links.
                    return GetCombinationStreams();
                }
                if (_child.Name == "Stream 1")
                {
                    return (_parent.InputGasStream);
                }
                if (_child.Name == "Stream 10")
                {
                    // Stream 10 reads its first link: a dewpoint control gives its gas output, and
                    // anything else is cast to GasProcessingStream.
                    QFieldDevComponent linkedDewpointControl = _child.InboundLinks[0];
                    DewpointControl dewpointControl = linkedDewpointControl as DewpointControl;
                    QStream inputStream;
                    if (dewpointControl != null)
                    {
                        inputStream = dewpointControl.OutputGasStream.Clone();
                    }
                    else
                    {
                        inputStream = (linkedDewpointControl as GasProcessingStream).OutputStream().Clone();
                    }
                    // With process gas metering on, the stream is flashed to its pressure minus
                    // the metering drop, but only if that stays at or above one atmosphere (about
                    // 1.01 bara); e.g. 5 bara less a 1 bar drop flashes to 4 bara, otherwise it is
                    // left as is.
                    if ((_parent as IQTechnicalEngine).Properties["ProcessGasMetering"].ToBoolean())
                    {
                        double deltaPbar = GasProcessing.GasMeteringPressureDrop_bar;
                        double minimumPressurebara = Pressure.AtmospheresToBara.Calculate(1.0);
                        double pressurebara = inputStream.Pressure - deltaPbar;
                        if (pressurebara >= minimumPressurebara)
                        {
                            inputStream = inputStream.Flash(inputStream.Temperature, pressurebara);
                        }
                    }

                    return (inputStream);
                }

                // Special case for Stream 12 - its not straight to the start of the GP
                // so we need to set it's input manually
                if (_child.Name == "Stream 12")
                {
                    return (_parent.InputOilStream);
                }

                if (_child.Name == "Stream 7" || _child.Name == "Stream 9")
                {
                    if (_child.Liquid == true)
                    {
                        return GetCombinationStreams();
                    }
                }

                // An unlinked stream has no input.
                if (_child.InboundLinks.Count == 0)
                {
                    return null;
                }

                QFieldDevComponent linkedComponent = _child.InboundLinks[0];
                // Only the first inbound link is used; what it yields depends on the upstream
                // component's type and on whether this stream is liquid or acid gas.
                switch (linkedComponent)
                {
                    case GasProcessingStream gasProcessingStream:
                        // A liquid stream linked to a gas stream, or the reverse, gets no input.
                        if (_child.Liquid != gasProcessingStream.Liquid)
                        {
                            return null;
                        }
                        return (gasProcessingStream.OutputStream());
                    case HeatExchanger heatExchanger:
                        return (heatExchanger.OilStream);
                    case MercuryRemover mercuryRemover:
                        return (mercuryRemover.OutputStream);
                    case AcidGasRemover acidGasRemover:
                        // The acid gas stream takes the remover's acid gas output; other streams
                        // take its treated output.
                        if (_child.IsAcidGas)
                        {
                            return (acidGasRemover.AcidGasStream);
                        }
                        return (acidGasRemover.OutputStream);
                    case GasDehydrator gasDehydrator:
                        return (gasDehydrator.OutputStream);
                    case DewpointControl dewpointControl:
                        if (_child.Liquid)
                        {
                            return (dewpointControl.OutputLiquidStream);
                        }
                        return (dewpointControl.OutputGasStream);
                    case Deethaniser deethaniser:
                        // Liquid streams after a deethaniser or stabiliser sum all inbound
                        // outputs; gas streams take the unit's fuel gas stream.
                        if (_child.Liquid)
                        {
                            return GetCombinationStreams();
                        }
                        return (deethaniser.FuelGasStream);
                    case GasStabiliser gasStabiliser:
                        if (_child.Liquid)
                        {
                            return GetCombinationStreams();
                        }
                        return (gasStabiliser.FuelGasStream);
                    // Unrecognised upstream types give no input.
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Adds one upstream component's output to the running total. A stabiliser yields the
        /// output matching this stream's name (its plain output otherwise), a dewpoint control its
        /// liquid output, and a stream its own output; other types add nothing. The first non-null
        /// output seeds the total and the minimum pressure, and later ones lower the minimum
        /// through the ref parameter.
        /// </summary>
        private QStream CombineStreams(QStream combinedStream, QFieldDevComponent processStreamToAdd, ref double minimumPressure_bar)
        {
            QStream processStream = null;

            switch (processStreamToAdd)
            {
                case GasStabiliser stabiliser:
                {
                    switch (_child.Name)
                    {
                        case "Stream 7":
                            processStream = stabiliser.GetOutputStream(GasStabiliser.OutputProcessStream.Stream7);
                            break;
                        case "Stream 8":
                            processStream = stabiliser.GetOutputStream(GasStabiliser.OutputProcessStream.Stream8);
                            break;
                        case "Stream 9":
                            processStream = stabiliser.GetOutputStream(GasStabiliser.OutputProcessStream.Stream9);
                            break;
                        case "Stream 11":
                            processStream = stabiliser.GetOutputStream(GasStabiliser.OutputProcessStream.Stream11);
                            break;
                        default:
                            processStream = stabiliser.OutputStream;
                            break;
                    }

                    break;
                }
                case DewpointControl dewpointControl:
                    processStream = dewpointControl.OutputLiquidStream;
                    break;
                case GasProcessingStream gasProcessingStream:
                    processStream = gasProcessingStream.OutputStream();
                    break;
            }

            if (processStream != null)
            {
                if (combinedStream == null)
                {
                    combinedStream = processStream.Clone();
                    minimumPressure_bar = combinedStream.Pressure;
                }
                else if (processStream.LiquidVolumeFlow > 0 || processStream.GasVolumeFlow > 0)
                {
                    // Only streams carrying liquid or gas flow are added, so an empty link at low
                    // pressure never lowers the mixed pressure.
                    combinedStream = combinedStream + processStream;
                    minimumPressure_bar = Math.Min(minimumPressure_bar, processStream.Pressure);
                }
            }
            return combinedStream;
        }

        /// <summary>
        /// Folds every inbound link into one stream through CombineStreams. With two or more links,
        /// the total takes the lowest contributing pressure and Flash is called at it, while a
        /// single link keeps its own pressure. Returns null when no link yields an output.
        /// </summary>
        private QStream GetCombinationStreams()
        {
            QStream combinedStream = null;
            // Overwritten by the first stream CombineStreams finds.
            double minimumPressure_bar = 1;
            List<QFieldDevComponent> linkedProcessStreams = _child.InboundLinks;
            if (linkedProcessStreams.Count > 0)
            {
                foreach (QFieldDevComponent processStreamToAdd in linkedProcessStreams)
                {
                    combinedStream = CombineStreams(combinedStream, processStreamToAdd, ref minimumPressure_bar);
                }

                if (combinedStream != null && linkedProcessStreams.Count > 1)
                {
                    combinedStream.Pressure = minimumPressure_bar;
                    combinedStream.Flash(minimumPressure_bar);
                }
            }
            return combinedStream;
        }

        GasProcessingStream IGasProcessingStreamAdapter.ChildComponent
        {
            set { _child = value; }
        }

        bool IGasProcessingStreamAdapter.OilField
        {
            // Oil field flag that GasProcessingStream passes to each new QStream it builds.
            get { return _parent.Adapter.IsOilCase; }
        }

        bool IGasProcessingStreamAdapter.IsActiveStream
        {
            get { return IsActiveStream(); }
        }

        /// <summary>
        /// Called from the stream's ApplyChanges, so each applied edit rebuilds the container's
        /// configuration.
        /// </summary>
        void IGasProcessingStreamAdapter.UpdateConfiguration()
        {
            ((IContainerComponent)_parent).CreateConfiguration();
        }

        /// <summary>
        /// Decides from the container's flags whether a named stream is part of the current design.
        /// For example, at a production facility exporting LPG, Stream 11 is active only if the
        /// deethaniser is selected.
        /// </summary>
        private bool IsActiveStream()
        {
            var qfieldAdapter = _parent;

            bool isOilCase = qfieldAdapter.Adapter.IsOilCase;
            bool isProductionFacility = qfieldAdapter.Adapter.IsProductionFacility;
            bool exportingLPG = qfieldAdapter.Adapter.IsExportingLPG;
            bool exportingNGL = qfieldAdapter.Adapter.IsExportingNGL;

            string streamName = _child.Name;
            switch (streamName)
            {
                // These streams are active in every configuration.
                case "Stream 1":
                case "Stream 2":
                case "Stream 4":
                case "Stream 5":
                case "Stream 1a":
                case "Stream 10":
                    return true;
                case "Stream 3":
                    return qfieldAdapter.IsAcidGasRemovalSelected;
                // Stream 6 applies only at production facilities, and then when LPG is exported
                // outside the gas-and-condensate concept or dewpoint control is selected.
                case "Stream 6":
                    if (isProductionFacility)
                    {
                        if (exportingLPG && !qfieldAdapter.IsGasAndCondensateConcept)
                            return true;
                        return qfieldAdapter.IsDewpointControlSelected;
                    }
                    return false;
                case "Stream 7":
                case "Stream 9":
                    // Streams 7 and 9 follow the same rule as Stream 6, but for any facility type.
                    if (exportingLPG && !qfieldAdapter.IsGasAndCondensateConcept)
                        return true;
                    return qfieldAdapter.IsDewpointControlSelected;
                case "Stream 8":
                    return exportingLPG && qfieldAdapter.IsStabiliserSelected;
                case "Stream 11":
                    if (isProductionFacility && !(exportingLPG || exportingNGL) && qfieldAdapter.IsDewpointControlSelected)
                        return qfieldAdapter.IsDeethaniserSelected || qfieldAdapter.IsStabiliserSelected;
                    if (isProductionFacility && (exportingLPG || exportingNGL))
                        return qfieldAdapter.IsDeethaniserSelected;
                    return qfieldAdapter.IsDewpointControlSelected && qfieldAdapter.IsStabiliserSelected;
                case "Stream 12":
                    // Stream 12 is active at production facilities or in the oil case.
                    return isProductionFacility || isOilCase;
                default:
                    // Any name not listed throws, so a new stream needs a case here.
                    throw new ArgumentOutOfRangeException(nameof(streamName), streamName, "Unhandled stream name in GasProcessingStreamAdapter.IsActiveStream");
            }
        }
        #endregion IAdapter Members
    }
}
