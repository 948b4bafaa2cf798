using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Onshore {
    /// <summary>
    /// Default adapter implementation using all default values if no
    /// other adapter can provide information that is needed
    /// </summary>
    internal class DefaultProductStorageAdapter : IProductStorageAdapter, ICompAdapter {
        /// <inheritdoc />
        public double ImportRateOil_Mbbld { get { return 25; } }
        /// <inheritdoc />
        public double ImportRateNGL_Mbbld { get { return 25; } }
        /// <inheritdoc />
        public double ImportRateLPG_Mbbld { get { return 25; } }
        /// <inheritdoc />
        public double ImportRateGasoline_Mbbld { get { return 25; } }
        /// <inheritdoc />
        public double ImportRateWater_Mbbld { get { return 25; } }
        /// <inheritdoc />
        public ProductTransportType ExportMethodOil { get { return ProductTransportType.Road; } }
        /// <inheritdoc />
        public ProductTransportType ExportMethodOilAndWater { get { return ProductTransportType.Road; } }
        /// <inheritdoc />
        public ProductTransportType ExportMethodNGL { get { return ProductTransportType.Road; } }
        /// <inheritdoc />
        public ProductTransportType ExportMethodLPG { get { return ProductTransportType.Road; } }
        /// <inheritdoc />
        public ProductTransportType ExportMethodGasoline { get { return ProductTransportType.Road; } }
        /// <inheritdoc />
        public ProductTransportType ExportMethodWater { get { return ProductTransportType.Road; } }
        /// <inheritdoc />
        public bool OilAndWater { get { return false; } }
        /// <summary>
        /// Indicates if the development only produces water
        /// </summary>
        public bool WaterOnly { get { return false; } }
    }
}
