using System;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The electrical heating of one flowline: whether it is heated, by which technology, how it
    /// runs, and the cables, sections and midpoint feeds its heating equipment is costed from.
    /// Its inputs are QValues of the flowline, reached through the adapter.
    /// </summary>
    internal class HeatedFlowline : IHeatedFlowline
    {
        /// <summary>
        /// Longest line one direct electrical heating section (one feed and piggyback cable) heats.
        /// </summary>
        internal const double MaximumDehSectionLength_km = 50.0;

        /// <summary>
        /// Longest line a heat-traced flowline is fed from one end; longer lines get midpoint feeds.
        /// </summary>
        internal const double MaximumEhtfFeedLength_km = 25.0;

        /// <summary>
        /// Current a square millimetre of subsea power cable conductor carries.
        /// </summary>
        private const double CableCurrentDensity_A_per_mm2 = 1.2;

        /// <summary>
        /// Standard conductor cross-sections of subsea power cables, in square millimetres.
        /// </summary>
        private static readonly double[] StandardCableXsa_mm2 =
        {
            95, 120, 150, 185, 240, 300, 400, 500, 630, 800, 1000, 1200, 1400, 1600
        };

        private readonly IHeatedFlowlineAdapter _adapter;

        internal HeatedFlowline(IHeatedFlowlineAdapter adapter)
        {
            _adapter = adapter;
        }

        public bool IsHeatingSelected => _adapter.Available && _adapter.SelectedProperty.ToBoolean();

        public HeatedFlowlineTechnology Technology => (HeatedFlowlineTechnology)_adapter.TechnologyProperty.ToInt();

        /// <summary>
        /// Gets the piggyback cables of a DEH line: one per section.
        /// </summary>
        public int DehElectricalCableCount => DehSectionCount;

        public int DehSectionCount => IsHeated(HeatedFlowlineTechnology.Deh)
            ? (int)Math.Ceiling(_adapter.PipelineLength_km / MaximumDehSectionLength_km)
            : 0;

        public int EhtfMidpointCount => IsHeated(HeatedFlowlineTechnology.Ehtf)
            ? Math.Max(0, (int)Math.Ceiling(_adapter.PipelineLength_km / MaximumEhtfFeedLength_km) - 1)
            : 0;

        private bool IsHeated(HeatedFlowlineTechnology technology) =>
            IsHeatingSelected && Technology == technology && _adapter.PipelineLength_km > 0;

        /// <summary>
        /// Sets the heating inputs: a line that can't be heated is not; else the selection follows
        /// the preference unless the user fixed it. The technology follows the insulation, DEH runs
        /// to warm the line after shutdowns and heat tracing all the time, holding the inlet
        /// temperature.
        /// </summary>
        internal void Calculate()
        {
            if (!_adapter.Available)
            {
                _adapter.SelectedProperty.ForceParse(false);
                return;
            }

            _adapter.SelectedProperty.Parse(_adapter.SelectedPreference);
            HeatedFlowlineTechnology technology = _adapter.TechnologyPreference;
            _adapter.TechnologyProperty.ForceParse((int)technology);
            _adapter.OperationProperty.Parse((int)(technology == HeatedFlowlineTechnology.Deh
                ? HeatedFlowlineOperation.Intermittent
                : HeatedFlowlineOperation.Continuous));
            _adapter.TargetTemperatureProperty.Parse(_adapter.PipelineInletTemperature_degC, Core.QUnitID.Temperature_Degrees_Centigrade);
        }

        /// <summary>
        /// Gets the conductor cross-section of the cable feeding the given heating power at the
        /// given voltage: the smallest standard size carrying the current, the largest when none does.
        /// </summary>
        internal static double GetXsa_mm2(double power_MW, double voltage_kV)
        {
            if (power_MW <= 0 || voltage_kV <= 0)
            {
                return 0;
            }

            double required_mm2 = power_MW * 1000.0 / voltage_kV / CableCurrentDensity_A_per_mm2;
            foreach (double xsa_mm2 in StandardCableXsa_mm2)
            {
                if (xsa_mm2 >= required_mm2)
                {
                    return xsa_mm2;
                }
            }
            return StandardCableXsa_mm2[StandardCableXsa_mm2.Length - 1];
        }
    }
}
