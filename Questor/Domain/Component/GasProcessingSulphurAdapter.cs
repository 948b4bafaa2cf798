/*
 * Exposes a GasProcessing component's data to a SulphurRemover child through the
 * ISulphurRemovalAdapter contract. The child is handed in through ChildComponent, and InputStream
 * then reads the child's inbound links, so the child must be set before that property is read. The
 * product spec, the sulphur removal process and the acid gas removal process are all read from the
 * parent component.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    public class GasProcessingSulphurAdapter : SubComponentDataAdapter, ISulphurRemovalAdapter
    {
        private readonly GasProcessing _gasProcessing;
        /// <summary>
        /// Assigned only through the interface's ChildComponent setter.
        /// </summary>
        private SulphurRemover _child;
        private readonly QProperties _gasProcessingProp;

        public GasProcessingSulphurAdapter(GasProcessing gasProcessing)
            : base(gasProcessing)
        {
            _gasProcessing = gasProcessing;
            IQTechnicalEngine qTechnicalEngine = _gasProcessing;
            _gasProcessingProp = qTechnicalEngine.Properties;
        }

        SulphurRemover ISulphurRemovalAdapter.ChildComponent
        {
            set { _child = value; }
        }

        QStream ISulphurRemovalAdapter.InputStream
        {
            get
            {
                // With no inbound link, the child is fed the parent's input gas stream; otherwise
                // it takes the output of its first inbound link, and any further links are not
                // consulted.
                return
                    _child.InboundLinks.Count == 0
                        ? _gasProcessing.Adapter.InputGasStream
                        : (_child.InboundLinks[0] as GasProcessingStream).OutputStream();
            }
        }

        GasProcessingConcepts ISulphurRemovalAdapter.Concept
        {
            get { return _gasProcessing.GasProductSpec; }
        }

        QValue ISulphurRemovalAdapter.Process
        {
            get { return _gasProcessingProp["SulpurRemovalProcess"]; }
        }

        AcidGasRemovalProcess ISulphurRemovalAdapter.AcidGasRemovalProcess
        {
            get
            {
                AcidGasRemover acidGasRemover = _gasProcessing.AcidGasUnit();
                // With no acid gas unit, AmineDEA is the default; otherwise the unit's process
                // value is converted to an int and cast to the enum.
                return acidGasRemover == null ? AcidGasRemovalProcess.AmineDEA : (AcidGasRemovalProcess)acidGasRemover.Adapter.Process.ToInt();
            }
        }
    }
}
