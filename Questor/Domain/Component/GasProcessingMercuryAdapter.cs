/*
 * Feeds a mercury remover model from a GasProcessing component, and each getter reads that
 * component again on every call. The inlet stream is the output of its stream 1a step.
 * Concentration, on-stream days and life cycle come from its adapter.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    internal class GasProcessingMercuryAdapter : IMercuryRemoverAdapter, ICompAdapter
    {
        private readonly GasProcessing _gasProcessing;

        public GasProcessingMercuryAdapter(GasProcessing gasProcessing)
        {
            _gasProcessing = gasProcessing;
        }

        #region IMercuryRemoverAdapter Members

        public QStream InputStream
        {
            get { return _gasProcessing.GetStream1a.OutputStream(); }
        }

        public double InletHg_ug_nm3
        {
            get { return _gasProcessing.Adapter.MercuryConcentration_ug_nm3; }
        }

        public double Spec_ug_nm3
        {
            // The outlet spec is derived from the gas product spec by
            // GasProcessingConceptSelector, not read from the adapter.
            get { return GasProcessingConceptSelector.GetMercuryRemovalSpec_ug_nm3(_gasProcessing.GasProductSpec); }
        }

        public double Onstream_day_yr
        {
            get { return _gasProcessing.Adapter.Onstream_day_yr; }
        }

        public int LifeCycle_yr
        {
            get { return _gasProcessing.Adapter.MercuryRemovalLifeCycle_yr; }
        }
        #endregion
    }
}
