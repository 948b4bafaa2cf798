using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Topsides abstract implementation of IChemicalInjectionGroupAdapter used to share various
    /// implementations between more than one chemical group type.
    /// </summary>
    internal abstract class TopsidesChemicalInjectionGroupAdapter : IChemicalInjectionGroupAdapter
    {
        /// <summary>
        /// An instance of IChemicalInjectionAndStorageAdapter fulfilled by Topsides.
        /// </summary>
        protected IChemicalInjectionAndStorageAdapter ChemicalInjectionAdapter { get; private set; }
       
        /// <summary>
        /// Constructs an adapter containing access to Topsides chemical system ids.
        /// </summary>
        /// <param name="chemicalInjectionAdapter">The underlying Topsides storage and injection adapter.</param>
        protected TopsidesChemicalInjectionGroupAdapter(IChemicalInjectionAndStorageAdapter chemicalInjectionAdapter)
        {
            // All the shared storage and flow properties pass through to this adapter, so every
            // group sees the same periods and flows.
            ChemicalInjectionAdapter = chemicalInjectionAdapter;
        }

        /// <summary>
        /// Provides access to the top level JetDBReader.
        /// </summary>
        public DBReader TechnicalDatabase
        {
            // Every group reads its dosage ids from the same technical database. Only the table
            // differs between groups.
            get { return JetDBReader.Technical; }
        }

        /// <summary>
        /// Provides access to the chemical system id dataset table.
        /// </summary>
        public abstract DataItem TechnicalDatabaseTable { get; }

        /// <summary>
        /// Determines the dosage level of the supplied chemical system.
        /// </summary>
        public abstract ChemicalInjectionDosageLevel GetDosageLevel(int chemicalSystemId);

        /// <summary>
        /// Determines the fraction of weight to be added defaulting to 1.0 which would be equal to a single pump.
        /// </summary>
        public virtual double PumpWeightFactor
        {
            // A factor of 1.0 means the weight of one pump. Subsea overrides this according to
            // design pressure.
            get { return 1.0; }
        }

        #region IChemicalInjectionAndStorageAdapter Partial Implementation

        /// <summary>
        /// Determines the resupply period to be used when computing storage and replenishment information.
        /// </summary>
        public double ResupplyPeriod_day
        {
            get { return ChemicalInjectionAdapter.ResupplyPeriod_day; }
        }

        /// <summary>
        /// Determines the buffer period to be used when computing storage and replenishment information.
        /// </summary>
        public double BufferPeriod_day
        {
            get { return ChemicalInjectionAdapter.BufferPeriod_day; }
        }

        /// <summary>
        /// Determines if plastic tanks should be used when computing storage and replenishment information.
        /// </summary>
        public bool PlasticTanks
        {
            get { return ChemicalInjectionAdapter.PlasticTanks; }
        }

        /// <summary>
        /// Determines the total oil flow to be used when computing storage and replenishment information.
        /// </summary>
        public double OilFlow_Mbbld
        {
            get { return ChemicalInjectionAdapter.OilFlow_Mbbld; }
        }

        /// <summary>
        /// Determines the total gas flow to be used when computing storage and replenishment information.
        /// </summary>
        public double GasFlow_MMscfd
        {
            get { return ChemicalInjectionAdapter.GasFlow_MMscfd; }
        }

        /// <summary>
        /// Determines the total injection water flow to be used when computing storage and replenishment information.
        /// </summary>
        public double InjectionWaterFlow_Mbbld
        {
            get { return ChemicalInjectionAdapter.InjectionWaterFlow_Mbbld; }
        }

        /// <summary>
        /// Determines the total produced water flow to be used when computing storage and replenishment information.
        /// </summary>
        public double ProducedWaterFlow_Mbbld
        {
            get { return ChemicalInjectionAdapter.ProducedWaterFlow_Mbbld; }
        }

        /// <summary>
        /// Determines the total ballast water flow (normally from Ballast) to be used when computing storage and replenishment information.
        /// </summary>
        public double BallastFlow_Mbbld
        {
            get { return ChemicalInjectionAdapter.BallastFlow_Mbbld; }
        }

        #endregion
    }
}
