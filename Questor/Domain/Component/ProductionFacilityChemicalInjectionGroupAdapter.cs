using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// This class is responsible for handling the Chemical Injection Groups for the
    /// ProductionFacility.
    /// </summary>
    internal abstract class ProductionFacilityChemicalInjectionGroupAdapter : IChemicalInjectionGroupAdapter
    {
        #region Public

        /// <summary>
        /// Get the table to use for the weight data of the system.
        /// </summary>
        public abstract DataItem TechnicalDatabaseTable { get; }

        /// <summary>
        /// Required for the IChemicalInjectionGroupAdapter because of the macro database.
        /// </summary>
        public DBReader TechnicalDatabase
        {
            get
            {
                // Every group in this facility reads its weights from the onshore technical
                // database; only the table, chosen by TechnicalDatabaseTable, differs per group.
                return JetDBReader.TechnicalOnshore;
            }
        }

        /// <summary>
        /// Required for the IChemicalInjectionGroupAdapter interface because of the pump weight calculation.
        /// </summary>
        public virtual double PumpWeightFactor
        {
            get
            {
                // Neutral factor, so pump weight is left unscaled unless a group overrides this,
                // as the wellpads group does.
                return 1.0;
            }
        }

        /// <summary>
        /// Required for the IChemicalInjectionGroupAdapter interface because of the dosage calculation.
        /// </summary>
        /// <param name="chemicalSystemId">The id of the chemical system.</param>
        public abstract ChemicalInjectionDosageLevel GetDosageLevel(int chemicalSystemId);

        /// <summary>
        /// This and the following flow and storage properties pass straight through to the shared
        /// adapter, so all groups of one facility see the same values.
        /// </summary>
        public double ResupplyPeriod_day
        {
            get
            {
                return ChemicalInjectionAdapter.ResupplyPeriod_day;
            }
        }

        public double BufferPeriod_day
        {
            get
            {
                return ChemicalInjectionAdapter.BufferPeriod_day;
            }
        }

        public bool PlasticTanks
        {
            get
            {
                return ChemicalInjectionAdapter.PlasticTanks;
            }
        }

        public double OilFlow_Mbbld
        {
            get
            {
                return ChemicalInjectionAdapter.OilFlow_Mbbld;
            }
        }

        public double GasFlow_MMscfd
        {
            get
            {
                return ChemicalInjectionAdapter.GasFlow_MMscfd;
            }
        }

        public double InjectionWaterFlow_Mbbld
        {
            get
            {
                return ChemicalInjectionAdapter.InjectionWaterFlow_Mbbld;
            }
        }

        public double ProducedWaterFlow_Mbbld
        {
            get
            {
                return ChemicalInjectionAdapter.ProducedWaterFlow_Mbbld;
            }
        }

        public double BallastFlow_Mbbld
        {
            get
            {
                return ChemicalInjectionAdapter.BallastFlow_Mbbld;
            }
        }

        #endregion Public

        #region Constructors

        protected ProductionFacilityChemicalInjectionGroupAdapter(IChemicalInjectionAndStorageAdapter chemicalInjectionAdapter) : base()
        {
            // Stored for the pass-through properties; subclasses also keep their own typed
            // reference for facility-specific flags.
            ChemicalInjectionAdapter = chemicalInjectionAdapter;
        }

        #endregion Constructors

        #region Protected

        /// <summary>
        /// Gets the Adapter.
        /// </summary>
        protected IChemicalInjectionAndStorageAdapter ChemicalInjectionAdapter { get; private set; }

        #endregion Protected
    }
}
