/*
 * Supplies a gas stabiliser's calculation with its inputs, read from the gas processing container
 * and from the streams linked into the stabiliser. The container is kept at construction and cast
 * on each read to the engine or gas processing type that holds the wanted value. The stabiliser is
 * set afterwards through ChildComponent, and InputStream walks its inbound links, so that setter
 * must run before the stream is requested. Every property is computed when read, so values follow
 * the current model state.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Adapter class for the Gas Processing Gas Stabiliser, links the technical calculations
    /// with the information in the Gas Processing model.
    /// </summary>
    public class GasProcessingGasStabiliserAdapter : SubComponentDataAdapter, IGasStabiliserAdapter
    {
        #region Private data members

        /// <summary>
        /// Held as the interface passed in and cast with "as" on each read; if the container is not
        /// a GasProcessing or IQTechnicalEngine, the cast gives null and the member access throws
        /// NullReferenceException.
        /// </summary>
        private IContainerComponent _container;
        /// <summary>
        /// Assigned by the stabiliser through ChildComponent; null until then, and InputStream
        /// dereferences it.
        /// </summary>
        private GasStabiliser _child;

        #endregion Private data members

        #region Constructors

        /// <summary>
        /// Construct a new GasStabiliser adapter, which is allied to a given technical calculations container
        /// </summary>
        /// <param name="ContainerComponent">the technical calculations container</param>
        public GasProcessingGasStabiliserAdapter(IContainerComponent ContainerComponent)
            : base(ContainerComponent)
        {
            _container = ContainerComponent;
        }

        #endregion Constructors

        #region IGasStabiliserAdapter Members

        GasStabiliser IGasStabiliserAdapter.ChildComponent
        {
            set { _child = value; }
        }

        /// <summary>
        /// Obtain the composite input stream from the diagram links
        /// </summary>
        /// <returns>The combined input stream</returns>
        QStream IGasStabiliserAdapter.InputStream
        {
            get
            {
                // Scan all input links to find source streams
                if (_child.InboundLinks.Count > 0)
                {
                    // Stays null if no link has produced an output, in which case null is
                    // returned.
                    QStream combinedStream = null;
                    // Only a starting value; the first stream found replaces it with that stream's
                    // pressure.
                    double minimumPressure_bar = 1;
                    foreach (QFieldDevComponent link in _child.InboundLinks)
                    {
                        // Every inbound link is cast to GasProcessingStream; a link of another
                        // type makes the cast null and this call throw.
                        QStream linkStream = (link as GasProcessingStream).OutputStream();
                        // Links whose output has not been calculated yet are skipped rather than
                        // added.
                        if (linkStream != null)
                        {
                            if (combinedStream == null)
                            {
                                // The first stream with output becomes the working total that
                                // later links are added onto.
                                combinedStream = linkStream.Clone();
                                minimumPressure_bar = combinedStream.Pressure;
                            }
                            else
                            {
                                combinedStream += linkStream;
                                // The mix keeps the lowest inlet pressure, e.g. links at 30 and 25
                                // bar give 25 bar.
                                minimumPressure_bar = Math.Min(minimumPressure_bar, linkStream.Pressure);
                            }
                        }
                    }
                    // A single link keeps its own pressure; only a mix of two or more links is set
                    // to the minimum pressure, and Flash is called at that pressure.
                    if (combinedStream != null && _child.InboundLinks.Count > 1)
                    {
                        combinedStream.Pressure = minimumPressure_bar;
                        combinedStream.Flash(minimumPressure_bar);
                    }
                    return combinedStream;
                }
                return null;
            }
        }

        bool IGasStabiliserAdapter.IsOilCase
        {
            // Reads the container's "OilCase" property, so the container must also be an
            // IQTechnicalEngine that defines it.
            get { return (_container as IQTechnicalEngine).Properties["OilCase"].ToBoolean(); }
        }

        /// <summary>
        /// This flag and the next four ask the GasProcessing container whether the named product or
        /// unit is present in the model.
        /// </summary>
        bool IGasStabiliserAdapter.GasolineExported
        {
            get { return (_container as GasProcessing).GasolinePresent(); }
        }

        bool IGasStabiliserAdapter.NGLExported
        {
            get { return (_container as GasProcessing).NGLPresent(); }
        }

        bool IGasStabiliserAdapter.LPGExported
        {
            get { return (containerComponent as GasProcessing).LPGPresent(); }
        }

        bool IGasStabiliserAdapter.DeethaniserSet
        {
            get { return (containerComponent as GasProcessing).DeethaniserPresent(); }
        }

        bool IGasStabiliserAdapter.CoolingSelected
        {
            get { return (containerComponent as GasProcessing).CoolerPresent(); }
        }

        double IGasStabiliserAdapter.CoolingTemperature_degrees_centigrade
        {
            // Taken straight from the container's process cooling temperature setting.
            get { return (containerComponent as GasProcessing).ProcessCoolingTemp_degrees_centigrade(); }
        }

        double IGasStabiliserAdapter.CondensateTemperature_degrees_centigrade
        {
            get
            {
                // Reads the container's condensate stream as a technical engine and converts its
                // Temperature property to degrees Celsius, whatever unit it holds.
                return
                (
                    (IQTechnicalEngine)(containerComponent as GasProcessing).CondensateStream())
                        .Properties[GasProcessingStream.PropertyName.Temperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            }
        }

        double IGasStabiliserAdapter.CondensateFlow_bbl_per_day
        {
            get
            {
                // Same condensate stream, with its Flow property converted to barrels per day.
                return
                (
                    (IQTechnicalEngine)(containerComponent as GasProcessing).CondensateStream())
                        .Properties[GasProcessingStream.PropertyName.Flow].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            }
        }

        double IGasStabiliserAdapter.DeethaniserTemperature_degrees_centigrade
        {
            get
            {
                // Deethaniser stream temperature, read the same way as the condensate values and
                // converted to degrees Celsius.
                return
                (
                    (IQTechnicalEngine)((IQTechnicalEngine)(containerComponent as GasProcessing).DeethaniserStream()))
                        .Properties[GasProcessingStream.PropertyName.Temperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            }
        }

        double IGasStabiliserAdapter.DeethaniserFlow_bbl_per_day
        {
            get
            {
                // Deethaniser stream flow converted to barrels per day.
                return
                (
                    (IQTechnicalEngine)((IQTechnicalEngine)(containerComponent as GasProcessing).DeethaniserStream()))
                        .Properties[GasProcessingStream.PropertyName.Flow].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            }
        }
        #endregion IGasStabiliserAdapter Members
    }
}
