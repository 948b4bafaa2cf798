using System;

namespace RalnoTo.Questor.Core.Technical
{
    /// <summary>
    /// This calculation is used to calculate the temperature of the fluid, being the combined stream of oil, gas and water, as it exits the choke.
    /// This calculation determines how much a reservoir at a particular temperature, flowing at a particular flowrate, cools down exiting the choke to surface.
    /// The density calculation within was taken as a rough approximation, using volume fractions for oil, water and gas before and after the choke.
    /// </summary>
    public static class FlowingMudlineTemperature
    {
        /// <summary>
        /// Calculates the temperature of the combined gas, oil and water stream as it exits the choke to surface during a flowing condition.
        /// </summary>
        /// <returns>Temperature of the fluid going through the choke expressed in degC</returns>
        public static double Calculate(IFluidTemperatureAdapter adapter)
        {
            // The mix heat capacity and mass rate set how far the fluid cools toward the sink over
            // the depth.
            var fluidSpecificHeatCapacityBtuPerLbPerDegF = FluidProperties.CalculateFluidSpecificHeatBtuPerLbPerDegF(adapter);
            var fluidMassFlowRateLbPerHr = FluidProperties.CalculateMassFlowrateLbPerHr(adapter);
            // calc sink temp
            var surroundingSinkTempDegF = CalculateSurroundingSinkTempDegF(adapter);
            // calc depth
            var depthFt = CoreUnitDatabase.Convert(QUnitCategoryID.LengthMedium, QUnitID.Length_Metres, QUnitID.Length_Feet, adapter.ReservoirDepthM);
            // Heat-transfer term taken as proportional to depth in feet; the factor is applied per
            // foot.
            var lambda = 0.9162978572970231 * depthFt;
            // Zero or negative mass flow gives exponent 0, so the result is the sink temperature,
            // as if no flow carries reservoir heat up.
            var exponent = fluidMassFlowRateLbPerHr <= 0 ? 0 : Math.Exp(-0.75 * lambda / (fluidMassFlowRateLbPerHr * fluidSpecificHeatCapacityBtuPerLbPerDegF));
            // calc exponential decay
            var reservoirTempDegF = adapter.ReservoirTemperature(QUnitID.Temperature_Degrees_Fahrenheit);
            // Exponential approach from reservoir temperature to the sink temperature. Example:
            // sink 100 °F, reservoir 200 °F, exponent 0.6 gives 160 °F.
            var mudlineTempDegF = surroundingSinkTempDegF + (reservoirTempDegF - surroundingSinkTempDegF) * exponent;

            var flowingMudlineTempDegC = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Fahrenheit, QUnitID.Temperature_Degrees_Centigrade, mudlineTempDegF);
            return flowingMudlineTempDegC;
        }

        /// <returns>Returns arithmetic mean temp of the reservoir and surface environment in degF</returns>
        static double CalculateSurroundingSinkTempDegF(IFluidTemperatureAdapter adapter)
        {
            var avgEnvironmentTempDegC = adapter.AverageEnvironmentTempDegC();
            // The sink is the plain mean of the reservoir and environment temperatures in °C,
            // converted to °F afterwards.
            var avTempDegC = (adapter.ReservoirTemperature(QUnitID.Temperature_Degrees_Centigrade) + avgEnvironmentTempDegC) / 2.0;
            return CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, QUnitID.Temperature_Degrees_Fahrenheit, avTempDegC);
        }
    }
}
