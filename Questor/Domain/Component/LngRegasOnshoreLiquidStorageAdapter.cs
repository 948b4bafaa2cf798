using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    #region LngRegasOnshoreLiquidStorageAdapter

    /// <summary>
    /// Presents the terminal's liquid products to the storage and export model. Oil and water rates
    /// and the oil density are always zero, and every product leaves by marine transport.
    /// </summary>
    internal class LngRegasOnshoreLiquidStorageAdapter : IProductStorageAdapter
    {
        /// <summary>
        /// This enum is declared here but none of the members shown refer to it.
        /// </summary>
        private enum GasProcStream
        {
            NGLStream,
            LPGStream,
            GasolineStream
        }

        /// <summary>
        /// Both fields hold the same component object. The second reaches it through the property
        /// bag of IQTechnicalEngine.
        /// </summary>
        private LngRegasOnshore _RegasOnshore;
        private IQTechnicalEngine _RegasOnshore_TE;

        /// <summary>
        /// Constructor
        /// </summary>
        public LngRegasOnshoreLiquidStorageAdapter(LngRegasOnshore Component)
        {
            // The component is not checked for null, so a null argument fails at the first
            // property read and not here.
            _RegasOnshore = Component;
            _RegasOnshore_TE = Component;
        }

        #region IProductImport Member

        /// <summary>
        /// Liquid oil import rate (thousand bbls/day)
        /// </summary>
        public double ImportRateOil_Mbbld => 0.0;

        /// <summary>
        /// Liquid NGL import rate (thousand bbls/day)
        /// </summary>
        public double ImportRateNGL_Mbbld => _RegasOnshore.LngProcessing != null ? _RegasOnshore.LngProcessing.NglFlowrateMbblPerDay : 0.0;

        /// <summary>
        /// Liquid LPG import rate (thousand bbls/day)
        /// </summary>
        public double ImportRateLPG_Mbbld => _RegasOnshore.LngProcessing != null ? _RegasOnshore.LngProcessing.LpgFlowrateMbblPerDay : 0.0;

        /// <summary>
        /// Liquid gasoline import rate (thousand bbls/day)
        /// </summary>
        public double ImportRateGasoline_Mbbld => _RegasOnshore.LngProcessing != null ? _RegasOnshore.LngProcessing.GasolineFlowrateMbblPerDay : 0.0;

        /// <summary>
        /// Liquid water import rate (thousand bbls/day)
        /// </summary>
        public double ImportRateWater_Mbbld => 0.0;

        #endregion

        #region IProductExport Member

        /// <summary>
        /// Oil export method
        /// </summary>
        public ProductTransportType ExportMethodOil =>
            ProductTransportType.Marine;

        /// <summary>
        /// Oil and water export method
        /// </summary>
        public ProductTransportType ExportMethodOilAndWater =>
            ProductTransportType.Marine;

        /// <summary>
        /// NGL export method
        /// </summary>
        public ProductTransportType ExportMethodNGL =>
            ProductTransportType.Marine;

        /// <summary>
        /// LPG export method
        /// </summary>
        public ProductTransportType ExportMethodLPG =>
            ProductTransportType.Marine;

        /// <summary>
        /// Gasoline export method
        /// </summary>
        public ProductTransportType ExportMethodGasoline =>
            ProductTransportType.Marine;

        /// <summary>
        /// Water export method
        /// </summary>
        public ProductTransportType ExportMethodWater =>
            ProductTransportType.Marine;

        /// <summary>
        /// Oil phase density (API)
        /// </summary>
        public double LiquidDensityOil_API => 0.0;

        /// <summary>
        /// NGL phase density (API)
        /// </summary>
        public double LiquidDensityNGL_API => _RegasOnshore.LngProcessing != null ? _RegasOnshore.LngProcessing.NglDensityApi : 0.0;

        /// <summary>
        /// LPG phase density (API)
        /// </summary>
        public double LiquidDensityLPG_API => _RegasOnshore.LngProcessing != null ? _RegasOnshore.LngProcessing.LpgDensityApi : 0.0;

        /// <summary>
        /// Gasoline phase density (API)
        /// </summary>
        public double LiquidDensityGasoline_API => _RegasOnshore.LngProcessing != null ? _RegasOnshore.LngProcessing.GasolineDensityApi : 0.0;

        /// <summary>
        /// Moorings type in the marine export
        /// </summary>
        public MarineTransportMooringType MarineMooring =>
            MarineTransportMooringType.Offshore;

        /// <summary>
        /// Length of the mooring lines (km)
        /// </summary>
        public double MooringDistance_km => 2.0;

        /// <summary>
        /// True - oil and water produced and exported together through a single pipeline
        /// </summary>
        public bool OilAndWater => false;

        /// <summary>
        /// True - produced and export water only
        /// </summary>
        public bool WaterOnly => false;

        #endregion
    }

    #endregion
}
