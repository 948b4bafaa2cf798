/*
 * Provides two adapters used by nitrogen injection. The first lets a liquid stream take its source
 * from a nitrogen-injection adapter's InletStream. It reads that property on every access, so the
 * stream follows whatever the wrapped adapter currently returns. The second supplies fixed default
 * settings and a null inlet stream.
 */
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Lng
{
    class LngProcessingFirstStreamLiquidAdapter : ILngProcessingStreamLiquidAdapter
    {
        public LngProcessingFirstStreamLiquidAdapter(ILngProcessingNitrogenInjectionAdapter StreamSource)
        {
            _Source = StreamSource;
        }

        /// <summary>
        /// Set once in the constructor and read lazily by SourceStream.
        /// </summary>
        private ILngProcessingNitrogenInjectionAdapter _Source;
        #region ILngProcessingStreamLiquidAdapter Members

        public LngProcessingStreamLiquid SourceStream
        {
            get
            {
                return _Source.InletStream;
            }
        }

        #endregion

        #region ILngSubcomponentAdapter Members

        public Domain.Component.SpecificType SpecificComponentType
        {
            get
            {
                return Domain.Component.SpecificType.LngRegasOnshore;
            }
        }

        #endregion
    } 
    class DefaultLngProcessingNitrogenInjectionAdapter : ILngProcessingNitrogenInjectionAdapter
    {
        public DefaultLngProcessingNitrogenInjectionAdapter()
        {
        }

        #region ILngProcessingNitrogenInjectionAdapter Members

        /// <summary>
        /// These members are explicit interface implementations, so they can be reached only
        /// through an ILngProcessingNitrogenInjectionAdapter reference, not through the class type.
        /// </summary>
        bool ILngProcessingNitrogenInjectionAdapter.ForceEnabled
        {
            get { return false; }
        }

        /// <summary>
        /// HigherHeatingValue is the default, so the nitrogen level calculation targets 1100
        /// Btu/scf; the Wobbe value of 1300 is read only when the type is WobbeNumber.
        /// </summary>
        SalesGasSpecification ILngProcessingNitrogenInjectionAdapter.SalesGasSpecificationType
        {
            get { return SalesGasSpecification.HigherHeatingValue; }
        }

        double ILngProcessingNitrogenInjectionAdapter.SalesGasSpecHHV_BtuScf
        {
            get { return 1100; }
        }

        double ILngProcessingNitrogenInjectionAdapter.SalesGasSpecWobbeNumber_BtuScf
        {
            get { return 1300; }
        }

        /// <summary>
        /// A percentage, so 4.0 means 4 %: the level calculation caps at it and the validator warns
        /// above it.
        /// </summary>
        double ILngProcessingNitrogenInjectionAdapter.MaximumNitrogenContent
        {
            get { return 4.0; }
        }

        /// <summary>
        /// Returning null makes the validator skip its inlet-minimum check.
        /// </summary>
        LngProcessingStreamLiquid ILngProcessingNitrogenInjectionAdapter.InletStream
        {
            get { return null; }
        }

        #endregion

        #region ILngSubcomponentAdapter Members

        public Domain.Component.SpecificType SpecificComponentType
        {
            get
            {
                return Domain.Component.SpecificType.LngRegasOnshore;
            }
        }

        #endregion
    }
}
