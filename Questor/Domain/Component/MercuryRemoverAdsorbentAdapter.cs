/*
 * Feeds the adsorbent sub-device from its mercury remover, reading live values on each call.
 * Mercury removed is inlet minus spec, clamped at zero: 50 inlet and 10 spec give 40 µg/nm3, while
 * a spec above the inlet gives 0. Flow is per train.
 */
namespace RalnoTo.Questor.Domain.Component
{
    internal class MercuryRemoverAdsorbentAdapter : IMercuryRemoverAdsorbentAdapter
    {
        public MercuryRemoverAdsorbentAdapter(MercuryRemover mercuryRemover)
        {
            Remover = mercuryRemover;
        }

        private MercuryRemover Remover { get; }

        public double RemovedHg_ug_nm3
        {
            get { return System.Math.Max(0, Remover.InletHg_ug_nm3 - Remover.Spec_ug_nm3); }
        }

        public double Flow_nm3_day
        {
            get { return Remover.FlowPerTrain_nm3_day; }
        }

        public double Onstream_day_yr
        {
            get { return Remover.Adapter.Onstream_day_yr; }
        }

        public int LifeCycleDuration_yr
        {
            get { return Remover.LifeCycle_yr; }
        }
    }
}
