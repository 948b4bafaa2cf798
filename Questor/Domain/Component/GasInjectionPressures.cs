using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component;

/// <summary>
/// Shared helpers for the gas injection operating pressure.
/// </summary>
internal static class GasInjectionPressures
{
    /// <summary>
    /// Units in which the reservoir depth and the pressures are read.
    /// </summary>
    private static class Units
    {
        public const QUnitID length = QUnitID.Length_Metres;
        public const QUnitID pressure = QUnitID.Pressure_Bars_absolute;
    }

    /// <summary>
    /// Default gas injection pressure (bara) from the topside inputs and the technical global database.
    /// </summary>
    internal static double DefaultPressureBara(Topside topside)
    {
        // The topside is read through its IQTechnicalEngine view so that its property bag supplies
        // the case inputs. Length and pressure are read in the engine's length and pressure units.
        var props = ((IQTechnicalEngine)topside).Properties;
        var oilCase = props.Items("OilCase").ToBoolean();
        var reservoirDepth = props.Items("ReservoirDepth").ToDouble(Units.length);
        var reservoirPressure = props.Items("ReservoirPressure").ToDouble(Units.pressure);
        var gasMw = topside.Profile.GetLeanGasMW();
        var tech = topside.TechnicalGlobalDatabase;
        // The upper and lower curve limits come from the technical global database, not from the
        // topside inputs.
        var limUpper = tech.GetItem(DataItem.GasInjectPressCurveUpper, Units.pressure);
        var limLower = tech.GetItem(DataItem.GasInjectPressCurveLower, Units.pressure);
        // The argument order here is pressure, then depth. It differs from the order in which the
        // values are read above.
        return GasInjectionPressure.DefaultPressureBara(
            oilCase,
            reservoirPressure,
            reservoirDepth,
            gasMw,
            limUpper,
            limLower);
    }

    /// <summary>
    /// Manifold gas injection pressure when the manifold has gas injection, else the default pressure.
    /// </summary>
    internal static double ManifoldOrDefaultPressureBara(
        Topside topside,
        bool oilCase,
        double reservoirPressureBara,
        double reservoirDepthm,
        double GasMW,
        DBReader techGlobal)
    {
        // This stays 0 only until one of the two branches below sets it. Every path ends with
        // either the manifold value or the default.
        double operatingPressure = 0;
        var hasGasInjection = false;
        // When there is no manifolding sub-component, or it is not an IManifolding, this counts
        // the same as having no gas injection.
        if (topside.GetSubComponent(Topside.TopsidesSubComponent.Manifolding) is IManifolding man)
        {
            hasGasInjection = man.HasGasInjection;
            if (hasGasInjection)
            {
                operatingPressure = man.GasInjectionOperatingPressure_bara;
            }
        }

        // The default is computed only when no manifold pressure was taken. A manifold with gas
        // injection overrides the curve even when its pressure is 0.
        if (!hasGasInjection)
        {
            var limUpper = techGlobal.GetItem(DataItem.GasInjectPressCurveUpper, Units.pressure);
            var limLower = techGlobal.GetItem(DataItem.GasInjectPressCurveLower, Units.pressure);
            operatingPressure = GasInjectionPressure.DefaultPressureBara(
                oilCase,
                reservoirPressureBara,
                reservoirDepthm,
                GasMW,
                limUpper,
                limLower);
        }

        return operatingPressure;
    }

    /// <summary>Manifold gas injection pressure if installed, else default, using the topside inputs.</summary>
    internal static double ManifoldOrDefaultPressureBara(Topside topside)
    {
        // This reads the same inputs as DefaultPressureBara, then defers to the overload that
        // checks the manifold first.
        var props = ((IQTechnicalEngine)topside).Properties;
        var oilCase = props.Items("OilCase").ToBoolean();
        var reservoirDepth = props.Items("ReservoirDepth").ToDouble(Units.length);
        var reservoirPressure = props.Items("ReservoirPressure").ToDouble(Units.pressure);
        var gasMw = topside.Profile.GetLeanGasMW();
        var tech = topside.TechnicalGlobalDatabase;
        return ManifoldOrDefaultPressureBara(
            topside,
            oilCase,
            reservoirPressure,
            reservoirDepth,
            gasMw,
            tech);
    }
}
