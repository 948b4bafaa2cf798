using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Topsides implementation of IChemicalInjectionGroupAdapter for Subsea.
    /// </summary>
    internal class TopsidesChemicalInjectionSubseaAdapter : TopsidesChemicalInjectionGroupAdapter
    {
        /// <summary>
        /// Kept as the concrete type for IsSubseaConnected and Topsides.
        /// </summary>
        private TopsidesChemicalInjectionAndStorageAdapter _topsidesChemicalInjectionAdapter;

        /// <summary>
        /// Constructs an adapter containing access to Subsea chemical system ids.
        /// </summary>
        /// <param name="chemicalInjectionAdapter">The underlying Topsides storage and injection adapter.</param>
        public TopsidesChemicalInjectionSubseaAdapter(TopsidesChemicalInjectionAndStorageAdapter chemicalInjectionAdapter)
            : base(chemicalInjectionAdapter)
        {
            _topsidesChemicalInjectionAdapter = chemicalInjectionAdapter;
        }

        /// <summary>
        /// Provides access to the chemical system id dataset table.
        /// </summary>
        public override DataItem TechnicalDatabaseTable
        {
            get { return DataItem.ChemicalDosageTopsideSubsea; }
        }

        /// <summary>
        /// Determines if the supplied chemical system is injectable.
        /// </summary>
        public override ChemicalInjectionDosageLevel GetDosageLevel(int chemicalSystemId)
        {
            ChemicalInjectionDosageLevel dosageLevel = ChemicalInjectionDosageLevel.None;

            // Without an inbound subsea link, no subsea chemical is required.
            if (_topsidesChemicalInjectionAdapter.IsSubseaConnected)
            {
                switch ((TopsidesChemicalInjectionSubseaSystemId)chemicalSystemId)
                {
                    case TopsidesChemicalInjectionSubseaSystemId.Methanol:
                    case TopsidesChemicalInjectionSubseaSystemId.AsphalteneInhibitor:
                        dosageLevel = ChemicalInjectionDosageLevel.Medium;
                        break;

                    default:
                        break;
                }
            }

            return dosageLevel;
        }

        /// <summary>
        /// Computes the pump weight factor depending on the design pressure of the inbound subsea connection.
        /// </summary>
        public override double PumpWeightFactor
        {
            get
            {
                // Reads the inbound links directly, so the result is independent of
                // IsSubseaConnected.
                var topsides = _topsidesChemicalInjectionAdapter.Topsides;

                // determines the highest design pressure of all inbound subsea connections
                double designPressure_psig = 0.0;
                // Takes the highest design pressure over all inbound subsea links, because the
                // pumps must cover the worst case.
                foreach (var subsea in topsides.InboundLinks.Where(c => c is IComponentSubsea))
                {
                    designPressure_psig = Math.Max(designPressure_psig, ((IQTechnicalEngine)subsea).Properties["DesignPressure"].ToDouble(QUnitID.Design_pressure_Pounds_per_square_inch_gauge));
                }

                // When there are no subsea links, or every pressure is zero or less, the factor
                // stays at one pump.
                if (designPressure_psig > 0.0)
                {
                    var algorithm = DesignPressure.ChoosePsig(designPressure_psig);
                    return GetPumpWeightFactor(algorithm);
                }

                return 1.0;
            }
        }

        /// <summary>
        /// Determines the factor for computing the pump weight factor.
        /// </summary>
        /// <param name="designPressure">The design pressure value to lookup.</param>
        /// <returns>The correct pump weight factor for the supplied pressure algorithm.</returns>
        private double GetPumpWeightFactor(DesignPressure.Option designPressure)
        {
            // The factor steps up with the pressure class, from 2.5 up to 12.5. Any other option
            // gives 1.0.
            switch (designPressure)
            {
                case DesignPressure.Option.ThreeThousandPsig:
                    return 2.5;

                case DesignPressure.Option.FiveThousandPsig:
                    return 4.0;

                case DesignPressure.Option.TenThousandPsig:
                    return 8.5;

                case DesignPressure.Option.FifteenThousandPsig:
                    return 12.5;

                default:
                    return 1.0;
            }
        }
    }
}
