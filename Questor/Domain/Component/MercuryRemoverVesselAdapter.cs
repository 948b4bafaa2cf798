/*
 * Feeds the vessel sub-device from its mercury remover on each call. It supplies removed mercury
 * (inlet minus spec, never below zero), per-train flow in nm3/day, the adsorbent volume from the
 * remover's adsorbent sub-device, and the inlet stream's temperature, pressure and molecular
 * weight. Vessel sizing therefore rests on the adsorbent result computed from the same remover
 * state.
 */
using System;

namespace RalnoTo.Questor.Domain.Component
{
    internal class MercuryRemoverVesselAdapter : IMercuryRemoverVesselAdapter
    {
        public MercuryRemoverVesselAdapter(MercuryRemover mercuryRemover)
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

        public double AdsorbentVolume_m3
        {
            get { return Remover.Adsorbent.AdsorbentVolume_m3; }
        }

        public double Temperature_degC
        {
            get { return Remover.Adapter.InputStream.Temperature; }
        }

        public double Pressure_bara
        {
            get { return Remover.Adapter.InputStream.Pressure; }
        }

        public double GasMW
        {
            get { return Remover.Adapter.InputStream.GasMW; }
        }
    }
}
