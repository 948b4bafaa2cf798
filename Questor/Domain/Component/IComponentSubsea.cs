/*
 * Subsea contract of counts, flows, pressures, power demands and weights. Well counts and flows
 * take a SubseaTerminationType that selects which terminations they cover. Remote riser counts,
 * templates, clusters and manifolds take no argument. A few members are QValue forms or settable
 * state alongside the plain number getters.
 */
using RalnoTo.Questor.Core;
using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentSubsea
    {
        double WaterDepthM();
        /// <summary>
        /// Each well count and flow here takes a SubseaTerminationType; its All value is 8, not
        /// Riser | ShoreApproach | SubseaTieIn, which would be 7.
        /// </summary>
        int WellsProduction(SubseaTerminationType subseaTerminationType);
        int WellsGasInjection(SubseaTerminationType subseaTerminationType);
        int WellsWaterInjection(SubseaTerminationType subseaTerminationType);
        int WellsGasLift(SubseaTerminationType subseaTerminationType);
        /// <summary>
        /// Remote riser counts take no termination filter, unlike the well counts above.
        /// </summary>
        int RemoteProdRisers();
        int RemoteWaterInjRisers();
        int RemoteGasInjRisers();
        int RemoteGasLiftRisers();
        double FlowOilBblPerDay(SubseaTerminationType subseaTerminationType);
        double FlowWaterInjectionBblPerDay(SubseaTerminationType subseaTerminationType);
        double FlowGasInjectionMMscfd(SubseaTerminationType subseaTerminationType);
        double FlowGasMMscfd(SubseaTerminationType subseaTerminationType);
        double FlowGasLiftMMscfd(SubseaTerminationType subseaTerminationType);
        double ProductionFluidTieInPointTemperatureDegC();
        int Satellites();
        /// <summary>
        /// Templates and clusters are counted separately for the sizes 4, 6, 8, 10 and 12 in their
        /// names, five getters each, with no total getter, so a sum spans five calls per kind.
        /// </summary>
        int WellTemplates4();
        int WellTemplates6();
        int WellTemplates8();
        int WellTemplates10();
        int WellTemplates12();
        int WellClusters4();
        int WellClusters6();
        int WellClusters8();
        int WellClusters10();
        int WellClusters12();
        int Manifolds();
        int Trenched();
        double TotalUmbilicalLengthIN();
        double TopOfRiserProductionPressureBara();
        double TopOfRiserTestPressureBara();
        double TopOfRiserWaterInjectionPressureBara();
        double TopOfRiserGasInjectionPressureBara();
        double ProdTestTieInPointDesignPressureBarg();

        /// <summary>
        /// QValue forms of the three well counts; unlike the int methods, they take no termination
        /// type.
        /// </summary>
        QValue QWellsProduction();
        QValue QWellsGasInjection();
        QValue QWellsWaterInjection();

        /// <summary>
        /// The only settable property; together with SetIsNewConfigurationRequiredFlag, it is how
        /// callers change configuration state rather than read it.
        /// </summary>
        bool IsConfigurationProtected { get; set; }
        void SetIsNewConfigurationRequiredFlag(bool isNewConfigurationRequired);
        bool IsThroughPiggingSelected { get; }
        /// <summary>
        /// Returned as IEnumerable&lt;double&gt;, so callers that need a count or an index must
        /// enumerate it.
        /// </summary>
        IEnumerable<double> ProductionRiserDiametersInch { get; }
        bool HasATestLineOut { get; }
        /// <summary>
        /// Power demands in MW for electrical heating, split into continuous and intermittent,
        /// followed by multiphase pumping.
        /// </summary>
        double ElectricalHeatingContinuousPowerDemand_MW { get; }
        double ElectricalHeatingIntermittentPowerDemand_MW { get; }
        double MultiphasePumpingPowerDemand_MW { get; }
        double OpexTotalCostOfReconditionItems { get; }
        double OpexMultiphasePumpingSupportVesselRepairDuration_hrs { get; }
        /// <summary>
        /// Topside equipment weights in tonnes, one each for Deh, Ehtf and Mpp.
        /// </summary>
        double TopsidesEquipmentDehWeight_te { get; }
        double TopsidesEquipmentEhtfWeight_te { get; }
        double TopsidesEquipmentMppWeight_te { get; }
    }
}
