/*
 * Turns the facility-wide manifolding inputs into the per-service values that Manifold's
 * calculation chain reads, with one adapter for each of production, test, water injection, gas
 * injection and gas lift. Each adapter holds the shared IManifoldingAdapter for facility inputs
 * and the Manifolding component for the well bay count. Nothing is cached: every getter reads
 * through on each call, so a Manifold always sees the current inputs. The test adapter also reads
 * the production manifold's calculated properties, so production must be recalculated before test.
 * HippsAdapter passes manifold HIPPS data and ball valve ANSI factors on to a HIPPS calculation.
 */
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    /// Passes the facility production values through unchanged. Explicit members are reachable only
    /// through an IManifoldAdapter reference, while the two count properties are public and also
    /// serve the interface.
    /// </summary>
    internal class ProductionManifoldAdapter : SubComponentDataAdapter, IManifoldAdapter
    {
        /// <summary>
        /// Source of the facility-level inputs; read on every property access.
        /// </summary>
        private readonly IManifoldingAdapter _manifoldingAdapter;
        /// <summary>
        /// Used here only for the well bay count, which drives the header count in
        /// Manifold.CalculateHeaderCount.
        /// </summary>
        private readonly Manifolding _manifoldingComponent;

        /// <summary>
        /// Neither argument is checked, so a null one fails only when a property that uses it is
        /// first read.
        /// </summary>
        public ProductionManifoldAdapter(IManifoldingAdapter manifoldingAdapter, Manifolding manifolding)
        {
            _manifoldingAdapter = manifoldingAdapter;
            _manifoldingComponent = manifolding;
        }

        #region Implementation of IManifoldAdapter
        bool IManifoldAdapter.Offshore { get { return _manifoldingAdapter.Offshore; } }
        bool IManifoldAdapter.AcidGas { get { return _manifoldingAdapter.AcidGas; } }
        /// <summary>
        /// Read once, in the Manifold constructor, to label the platform well count property.
        /// </summary>
        string IManifoldAdapter.PlatformCountDisplayName { get { return _manifoldingAdapter.PlatformCountDisplayName; } }
        /// <summary>
        /// Production inlets are the platform wells plus the remote risers.
        /// </summary>
        int IManifoldAdapter.NumberOfInlets { get { return PlatformWellCount + RemoteRiserCount; } }
        /// <summary>
        /// Manifold.CalculatePlatformWellCount parses this value into the PlatformWellCount
        /// property.
        /// </summary>
        public int PlatformWellCount { get { return _manifoldingAdapter.ProductionPlatformWellCount; } }
        /// <summary>
        /// Feeds both RemoteWellCount and RemoteRiserCount in Manifold, because both of those steps
        /// parse the adapter's riser count.
        /// </summary>
        public int RemoteRiserCount { get { return _manifoldingAdapter.ProductionRemoteRiserCount; } }
        double IManifoldAdapter.LiquidFlow_mbpd { get { return _manifoldingAdapter.ProductionOilFlow_mbpd; } }
        double IManifoldAdapter.GasFlow_mmscfd { get { return _manifoldingAdapter.ProductionGasFlow_mmscfd; } }
        double IManifoldAdapter.WaterFlow_mbpd { get { return _manifoldingAdapter.ProductionWaterFlow_mbpd; } }
        /// <summary>
        /// Manifold reads this in bar absolute, and only when its HasOperatingPressure is true and
        /// the manifold is selected.
        /// </summary>
        double IManifoldAdapter.OpPressure_bara { get { return _manifoldingAdapter.ProductionOpPressure_bara; } }
        /// <summary>
        /// Read by Manifold.CalculateWellheadDesignPressureBarg and converted to a production
        /// design pressure in barg.
        /// </summary>
        double IManifoldAdapter.DesignWellheadPressure_bara { get { return _manifoldingAdapter.DesignWellheadPressure_bara; } }
        double IManifoldAdapter.GrossLiquidsFlowFactor { get { return _manifoldingAdapter.GrossLiquidsFlowFactor; } }
        double IManifoldAdapter.OilDensity_sg { get { return _manifoldingAdapter.OilDensity_sg; } }
        double IManifoldAdapter.GasMW { get { return _manifoldingAdapter.GasMW; } }
        double IManifoldAdapter.GasLiftFlow_MMscf_day { get { return _manifoldingAdapter.GasLiftFlow_mmscfd; } }
        /// <summary>
        /// With 2 bays, up to 48 inlets gives 2 headers, and 49 or more gives 4.
        /// </summary>
        int IManifoldAdapter.WellBayCount { get { return _manifoldingComponent.WellBayCount; } }
        /// <summary>
        /// Manifold.CalculateRemoteDesignPressureBarg takes the maximum of this sequence, and an
        /// empty sequence gives 0.
        /// </summary>
        IEnumerable<double> IManifoldAdapter.RemoteProdTestDesignPressuresBarg { get { return _manifoldingAdapter.RemoteProdTestDesignPressuresBarg; } }
        #endregion
    }

    /// <summary>
    /// Mixes facility inputs with values already calculated on the production manifold, so its
    /// results depend on production being up to date.
    /// </summary>
    internal class TestManifoldAdapter : SubComponentDataAdapter, IManifoldAdapter
    {
        private readonly IManifoldingAdapter _manifoldingAdapter;
        private readonly Manifolding _manifoldingComponent;

        public TestManifoldAdapter(IManifoldingAdapter manifoldingAdapter, Manifolding manifolding)
        {
            _manifoldingAdapter = manifoldingAdapter;
            _manifoldingComponent = manifolding;
        }

        #region Implementation of IManifoldAdapter
        /// <summary>
        /// Public rather than explicit so that the getters below can read it directly without a
        /// cast to IManifoldAdapter.
        /// </summary>
        public bool Offshore { get { return _manifoldingAdapter.Offshore; } }
        bool IManifoldAdapter.AcidGas { get { return _manifoldingAdapter.AcidGas; } }
        string IManifoldAdapter.PlatformCountDisplayName { get { return _manifoldingAdapter.PlatformCountDisplayName; } }
        /// <summary>
        /// Offshore, the test manifold takes the production manifold's inlet count, or 0 if there
        /// is no production. Onshore, it adds its own platform wells to the risers.
        /// </summary>
        int IManifoldAdapter.NumberOfInlets
        {
            get
            {
                int headerwells = 0;
                if (Offshore)
                {
                    if (_manifoldingComponent.HasProduction)
                    {
                        // Reads the production manifold's NumberOfInlets property as an int, so
                        // whatever value production holds, locked or calculated, carries over to
                        // test.
                        headerwells = _manifoldingComponent.ManifoldProperty(Manifolding.ManifoldingSubType.Production, Manifold.PropertyName.NumberOfInlets).ToInt();
                    }
                }
                else
                {
                    // For example, 3 test wells onshore plus 4 production risers give 7 inlets.
                    headerwells = PlatformWellCount + RemoteRiserCount;
                }
                return headerwells;
            }
        }

        /// <summary>
        /// Offshore, this mirrors the production platform well count; onshore, it uses the test
        /// well count.
        /// </summary>
        public int PlatformWellCount
        {
            get
            {
                int headerwells = 0;
                if (Offshore)
                {
                    if (_manifoldingComponent.HasProduction)
                    {
                        // Offshore, test wells share the production platform wells, so the test
                        // count mirrors the production count.
                        headerwells = _manifoldingComponent.ManifoldProperty(Manifolding.ManifoldingSubType.Production, Manifold.PropertyName.PlatformWellCount).ToInt();
                    }
                }
                else
                {
                    // Onshore, the facility supplies a separate test well count.
                    headerwells = _manifoldingAdapter.TestPlatformWellCount;
                }
                return headerwells;
            }
        }

        /// <summary>
        /// Risers always come from the production manifold, onshore and offshore, and are 0 without
        /// production.
        /// </summary>
        public int RemoteRiserCount
        {
            get
            {
                int headerwells = 0;
                if (_manifoldingComponent.HasProduction)
                {
                    // Taken from the production manifold's RemoteRiserCount property, which in
                    // turn comes from the facility production riser count.
                    headerwells = _manifoldingComponent.ManifoldProperty(Manifolding.ManifoldingSubType.Production, Manifold.PropertyName.RemoteRiserCount).ToInt();
                }

                return headerwells;
            }
        }

        /// <summary>
        /// The test manifold sees the full production oil and water flows; only the gas flow is
        /// adjusted.
        /// </summary>
        double IManifoldAdapter.LiquidFlow_mbpd { get { return _manifoldingAdapter.ProductionOilFlow_mbpd; } }
        /// <summary>
        /// Gas lift gas is subtracted from the production gas and the result is floored at zero.
        /// For example, 50 minus 60 gives 0.
        /// </summary>
        double IManifoldAdapter.GasFlow_mmscfd { get { return System.Math.Max(0.0, (_manifoldingAdapter.ProductionGasFlow_mmscfd - _manifoldingAdapter.GasLiftFlow_mmscfd)); } }
        /// <summary>
        /// Same water flow as production.
        /// </summary>
        double IManifoldAdapter.WaterFlow_mbpd { get { return _manifoldingAdapter.ProductionWaterFlow_mbpd; } }
        /// <summary>
        /// Uses the production manifold's operating pressure when it is set, and falls back to the
        /// facility production pressure when it is null. This ties the test manifold to the
        /// production chain, so production must be calculated first.
        /// </summary>
        double IManifoldAdapter.OpPressure_bara
        {
            get
            {
                double OperatingPressure_barg;
                // Fetched on each read, so the value reflects whatever the production manifold
                // last calculated.
                QValue OperatingPressure = _manifoldingComponent.ManifoldProperty(Manifolding.ManifoldingSubType.Production, Manifold.PropertyName.OperatingPressure);
                // The production value is null when that manifold is unselected or has no
                // operating pressure, since CalculateOperatingPressure resets it in both cases.
                if (OperatingPressure.IsNull)
                {
                    // Both branches give a value in bar absolute, whatever the local variable's
                    // name says.
                    OperatingPressure_barg = _manifoldingAdapter.ProductionOpPressure_bara;
                }
                else
                {
                    // Converted to bar absolute, the unit Manifold.CalculateOperatingPressure
                    // parses this value in.
                    OperatingPressure_barg = OperatingPressure.ToDouble(QUnitID.Pressure_Bars_absolute);
                }
                return OperatingPressure_barg;
            }
        }
        double IManifoldAdapter.DesignWellheadPressure_bara { get { return _manifoldingAdapter.DesignWellheadPressure_bara; } }
        double IManifoldAdapter.GrossLiquidsFlowFactor { get { return _manifoldingAdapter.GrossLiquidsFlowFactor; } }
        double IManifoldAdapter.OilDensity_sg { get { return _manifoldingAdapter.OilDensity_sg; } }
        double IManifoldAdapter.GasMW { get { return _manifoldingAdapter.GasMW; } }
        double IManifoldAdapter.GasLiftFlow_MMscf_day { get { return _manifoldingAdapter.GasLiftFlow_mmscfd; } }
        /// <summary>
        /// Test and production headers share the same well bay count, so both use the same header
        /// rule.
        /// </summary>
        int IManifoldAdapter.WellBayCount { get { return _manifoldingComponent.WellBayCount; } }
        IEnumerable<double> IManifoldAdapter.RemoteProdTestDesignPressuresBarg { get { return _manifoldingAdapter.RemoteProdTestDesignPressuresBarg; } }
        #endregion
    }

    /// <summary>
    /// Every member that Manifold's own Calculate chain reads returns a value here. Of the throwing
    /// members, DesignWellheadPressure_bara and RemoteProdTestDesignPressuresBarg are read by the
    /// base wellhead and remote design pressure helpers, so a water injection manifold must not
    /// call those helpers.
    /// </summary>
    internal class WaterInjectionManifoldAdapter : SubComponentDataAdapter, IManifoldAdapter
    {
        private readonly IManifoldingAdapter _manifoldingAdapter;
        private readonly Manifolding _manifoldingComponent;

        public WaterInjectionManifoldAdapter(IManifoldingAdapter manifoldingAdapter, Manifolding manifolding)
        {
            _manifoldingAdapter = manifoldingAdapter;
            _manifoldingComponent = manifolding;
        }

        #region Implementation of IManifoldAdapter
        /// <summary>
        /// Injection and gas lift adapters leave these members unimplemented; any manifold built on
        /// them must not read them, or it will throw.
        /// </summary>
        bool IManifoldAdapter.Offshore { get { throw new System.NotImplementedException(); } }
        bool IManifoldAdapter.AcidGas { get { throw new System.NotImplementedException(); } }
        string IManifoldAdapter.PlatformCountDisplayName { get { return _manifoldingAdapter.PlatformCountDisplayName; } }
        /// <summary>
        /// For example, 5 injection platform wells plus 2 injection risers give 7 inlets.
        /// </summary>
        int IManifoldAdapter.NumberOfInlets { get { return PlatformWellCount + RemoteRiserCount; } }
        public int PlatformWellCount { get { return _manifoldingAdapter.WaterInjPlatformWellCount; } }
        public int RemoteRiserCount { get { return _manifoldingAdapter.WaterInjRemoteRiserCount; } }
        /// <summary>
        /// Water injection carries water flow only; the hydrocarbon liquid and gas flows are zero.
        /// </summary>
        double IManifoldAdapter.LiquidFlow_mbpd { get { return 0.0; } }
        double IManifoldAdapter.GasFlow_mmscfd { get { return 0.0; } }
        /// <summary>
        /// This is the only flow the water injection manifold carries.
        /// </summary>
        double IManifoldAdapter.WaterFlow_mbpd { get { return _manifoldingAdapter.WaterInjFlow_mbpd; } }
        /// <summary>
        /// Injection has its own operating pressure, separate from production.
        /// </summary>
        double IManifoldAdapter.OpPressure_bara { get { return _manifoldingAdapter.WaterInjOpPressure_bara; } }
        /// <summary>
        /// Throws here, whereas the gas injection and gas lift adapters pass the facility wellhead
        /// pressure through.
        /// </summary>
        double IManifoldAdapter.DesignWellheadPressure_bara { get { throw new System.NotImplementedException(); } }
        double IManifoldAdapter.GrossLiquidsFlowFactor { get { throw new System.NotImplementedException(); } }
        double IManifoldAdapter.OilDensity_sg { get { throw new System.NotImplementedException(); } }
        double IManifoldAdapter.GasMW { get { throw new System.NotImplementedException(); } }
        double IManifoldAdapter.GasLiftFlow_MMscf_day { get { throw new System.NotImplementedException(); } }
        /// <summary>
        /// Shares the component-wide well bay count with every other service.
        /// </summary>
        int IManifoldAdapter.WellBayCount { get { return _manifoldingComponent.WellBayCount; } }
        /// <summary>
        /// CalculateRemoteDesignPressureBarg copies this sequence with AddRange, so calling that
        /// helper on a water injection manifold throws.
        /// </summary>
        IEnumerable<double> IManifoldAdapter.RemoteProdTestDesignPressuresBarg { get { throw new System.NotImplementedException(); } }
        #endregion
    }

    /// <summary>
    /// Like water injection, but it supplies the facility wellhead design pressure, so the base
    /// wellhead design pressure helper works for gas injection.
    /// </summary>
    internal class GasInjectionManifoldAdapter : SubComponentDataAdapter, IManifoldAdapter
    {
        private readonly IManifoldingAdapter _manifoldingAdapter;
        private readonly Manifolding _manifoldingComponent;

        public GasInjectionManifoldAdapter(IManifoldingAdapter manifoldingAdapter, Manifolding manifolding)
        {
            _manifoldingAdapter = manifoldingAdapter;
            _manifoldingComponent = manifolding;
        }

        #region Implementation of IManifoldAdapter
        bool IManifoldAdapter.Offshore { get { throw new System.NotImplementedException(); } }
        bool IManifoldAdapter.AcidGas { get { throw new System.NotImplementedException(); } }
        string IManifoldAdapter.PlatformCountDisplayName { get { return _manifoldingAdapter.PlatformCountDisplayName; } }
        /// <summary>
        /// For example, 2 gas injection wells plus 1 riser give 3 inlets and, with one bay, 1
        /// header.
        /// </summary>
        int IManifoldAdapter.NumberOfInlets { get { return PlatformWellCount + RemoteRiserCount; } }
        public int PlatformWellCount { get { return _manifoldingAdapter.GasInjPlatformWellCount; } }
        public int RemoteRiserCount { get { return _manifoldingAdapter.GasInjRemoteRiserCount; } }
        /// <summary>
        /// Gas injection carries gas flow only; the liquid and water flows are zero.
        /// </summary>
        double IManifoldAdapter.LiquidFlow_mbpd { get { return 0.0; } }
        /// <summary>
        /// This is the only flow the gas injection manifold carries.
        /// </summary>
        double IManifoldAdapter.GasFlow_mmscfd { get { return _manifoldingAdapter.GasInjFlow_mmscfd; } }
        double IManifoldAdapter.WaterFlow_mbpd { get { return 0.0; } }
        /// <summary>
        /// Injection operating pressure, read by Manifold in bar absolute.
        /// </summary>
        double IManifoldAdapter.OpPressure_bara { get { return _manifoldingAdapter.GasInjOpPressure_bara; } }
        double IManifoldAdapter.DesignWellheadPressure_bara { get { return _manifoldingAdapter.DesignWellheadPressure_bara; } }
        double IManifoldAdapter.GrossLiquidsFlowFactor { get { throw new System.NotImplementedException(); } }
        double IManifoldAdapter.OilDensity_sg { get { throw new System.NotImplementedException(); } }
        double IManifoldAdapter.GasMW { get { throw new System.NotImplementedException(); } }
        double IManifoldAdapter.GasLiftFlow_MMscf_day { get { throw new System.NotImplementedException(); } }
        int IManifoldAdapter.WellBayCount { get { return _manifoldingComponent.WellBayCount; } }
        /// <summary>
        /// The remote design pressure helper would throw for this service.
        /// </summary>
        IEnumerable<double> IManifoldAdapter.RemoteProdTestDesignPressuresBarg { get { throw new System.NotImplementedException(); } }
        #endregion
    }

    /// <summary>
    /// The gas lift flow read here is the same facility value that the test adapter subtracts from
    /// production gas.
    /// </summary>
    internal class GasLiftManifoldAdapter : SubComponentDataAdapter, IManifoldAdapter
    {
        private readonly IManifoldingAdapter _manifoldingAdapter;
        private readonly Manifolding _manifoldingComponent;

        public GasLiftManifoldAdapter(IManifoldingAdapter manifoldingAdapter, Manifolding manifolding)
        {
            _manifoldingAdapter = manifoldingAdapter;
            _manifoldingComponent = manifolding;
        }

        #region Implementation of IManifoldAdapter
        bool IManifoldAdapter.Offshore { get { throw new System.NotImplementedException(); } }
        bool IManifoldAdapter.AcidGas { get { throw new System.NotImplementedException(); } }
        string IManifoldAdapter.PlatformCountDisplayName { get { return _manifoldingAdapter.PlatformCountDisplayName; } }
        /// <summary>
        /// For example, 4 gas lift wells plus 0 risers give 4 inlets.
        /// </summary>
        int IManifoldAdapter.NumberOfInlets { get { return PlatformWellCount + RemoteRiserCount; } }
        public int PlatformWellCount { get { return _manifoldingAdapter.GasLiftPlatformWellCount; } }
        public int RemoteRiserCount { get { return _manifoldingAdapter.GasLiftRemoteRiserCount; } }
        /// <summary>
        /// Gas lift carries the gas lift flow as its gas flow.
        /// </summary>
        double IManifoldAdapter.LiquidFlow_mbpd { get { return 0.0; } }
        /// <summary>
        /// Reported as the gas flow, so Manifold stores it in the GasFlow property.
        /// </summary>
        double IManifoldAdapter.GasFlow_mmscfd { get { return _manifoldingAdapter.GasLiftFlow_mmscfd; } }
        double IManifoldAdapter.WaterFlow_mbpd { get { return 0.0; } }
        /// <summary>
        /// Gas lift has its own operating pressure.
        /// </summary>
        double IManifoldAdapter.OpPressure_bara { get { return _manifoldingAdapter.GasLiftOpPressure_bara; } }
        /// <summary>
        /// Passes the wellhead pressure through, so the base wellhead design pressure helper works
        /// for gas lift.
        /// </summary>
        double IManifoldAdapter.DesignWellheadPressure_bara { get { return _manifoldingAdapter.DesignWellheadPressure_bara; } }
        double IManifoldAdapter.GrossLiquidsFlowFactor { get { throw new System.NotImplementedException(); } }
        double IManifoldAdapter.OilDensity_sg { get { throw new System.NotImplementedException(); } }
        double IManifoldAdapter.GasMW { get { throw new System.NotImplementedException(); } }
        double IManifoldAdapter.GasLiftFlow_MMscf_day { get { throw new System.NotImplementedException(); } }
        int IManifoldAdapter.WellBayCount { get { return _manifoldingComponent.WellBayCount; } }
        /// <summary>
        /// As with the injection adapters, the remote design pressure helper would throw.
        /// </summary>
        IEnumerable<double> IManifoldAdapter.RemoteProdTestDesignPressuresBarg { get { throw new System.NotImplementedException(); } }
        #endregion
    }

    /// <summary>
    /// Serves the HIPPS calculation rather than a Manifold, by delegating to the Manifolding
    /// component and a ManifoldData lookup.
    /// </summary>
    internal class HippsAdapter : SubComponentDataAdapter, IHippsAdapter
    {
        /// <summary>
        /// Supplies the per-manifold HIPPS data on each read.
        /// </summary>
        private readonly Manifolding _manifolding;
        /// <summary>
        /// Uses its own ManifoldData instance, used only to look up ball valve ANSI factors.
        /// </summary>
        private readonly ManifoldData _manifoldData = new ManifoldData();

        /// <summary>
        /// The manifolding argument is not checked; a null one fails on the first read of
        /// ManifoldHippsCalculationData.
        /// </summary>
        public HippsAdapter(Manifolding manifolding)
        {
            _manifolding = manifolding;
        }

        #region Implementation of IHippsAdapter
        IEnumerable<ManifoldHippsCalculationData> IHippsAdapter.ManifoldHippsCalculationData
        {
            // Built by the Manifolding component on every access, so repeated reads may give new
            // sequences.
            get { return _manifolding.GetManifoldHippsCalculationData(); }
        }

        double IHippsAdapter.BallValveAnsiFactor(double ansiRating)
        {
            // The factor depends only on the rating passed in and this adapter's own ManifoldData,
            // not on any manifold's state.
            return _manifoldData.BallValveANSIFactor(ansiRating);
        }
        #endregion
    }
}
