/*
 * Presents a pipeline's receiving-end termination as a single PLET through IPletAdapter. Whether
 * it is available and enabled depends on the termination type code and the diverless flag. Water
 * depth, diameter, material and pressure come from the pipeline's property store, and the other
 * members return fixed values. Every getter reads the store again on each access, so nothing is
 * cached.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.Domain.Component.PipeSize;
    using RalnoTo.Questor.Offshore;
    using static RalnoTo.Questor.Offshore.Plet;
    using static RalnoTo.Questor.QuestorShared.Soil;

    internal class ReceivingEndPletAdapter : IPletAdapter, ICompAdapter
    {
        /// <summary>
        /// Property store taken from the pipeline when the adapter is built; every property-backed
        /// getter looks up its key here.
        /// </summary>
        private QProperties _pipelineProperties;

        public ReceivingEndPletAdapter(Pipeline pipeline)
        {
            // The cast needs the pipeline to implement IQTechnicalEngine, or construction throws
            // InvalidCastException.
            this._pipelineProperties = ((IQTechnicalEngine)pipeline).Properties;
        }

        bool IPletAdapter.Available
        {
            get
            {
                int terminationTypeSpecific = this._pipelineProperties["ReceivingEndTerminationTypeSpecific"].ToInt();
                // Inclusive range: only the type codes 50201, 50202 and 50203 make the PLET
                // unavailable, and a code such as 50204 leaves it available.
                if (terminationTypeSpecific >= 50201 && terminationTypeSpecific <= 50203)
                {
                    return false;
                }
                return true;
            }
        }
        bool IPletAdapter.Enabled
        {
            get
            {
                // Enabled checks the diverless flag first, and when that is false the type code is
                // never read. It does not consult Available.
                if (!this._pipelineProperties["ReceivingEndTerminationDiverlessConnections"].ToBoolean())
                {
                    return false;
                }
                int terminationTypeSpecific = this._pipelineProperties["ReceivingEndTerminationTypeSpecific"].ToInt();
                // Type codes 30201 to 30204 and 30209 disable the PLET, while 30205 to 30208 stay
                // enabled.
                if ((terminationTypeSpecific >= 30201 && terminationTypeSpecific <= 30204) || terminationTypeSpecific == 30209)
                {
                    return false;
                }
                return true;
            }
        }
        string IPletAdapter.Name
        {
            get
            {
                return "Receiving end PLET";
            }
        }
        int IPletAdapter.Count
        {
            get
            {
                return 1;
            }
        }
        bool IPletAdapter.Diverless
        {
            get
            {
                return this._pipelineProperties["ReceivingEndTerminationDiverlessConnections"].ToBoolean();
            }
        }
        double IPletAdapter.WaterDepth_m
        {
            get
            {
                return this._pipelineProperties["ReceivingEndRiserWaterDepth"].ToDouble(QUnitID.Length_Metres);
            }
        }
        bool IPletAdapter.IsHighLevelTrawlerProtectionAvailable
        {
            get
            {
                return false;
            }
        }
        bool IPletAdapter.IsHighLevelTrawlerProtectionSelected
        {
            get
            {
                return false;
            }
        }
        Condition IPletAdapter.SoilCondition
        {
            get
            {
                return Condition.SoilAverage;
            }
        }
        double IPletAdapter.PipelineDiameter_in
        {
            get
            {
                // DiameterHandler turns the raw Diameter property into a nominal steel diameter in
                // inches.
                return DiameterHandler.GetNominalSteelDiameterInches(this._pipelineProperties["Diameter"]);
            }
        }
        Material IPletAdapter.PipelineMaterial
        {
            get
            {
                // The stored integer is cast straight to Material with no range check.
                return (Material)this._pipelineProperties["Material"].ToInt();
            }
        }
        bool IPletAdapter.UseSpecificDesignPressure
        {
            get
            {
                return false;
            }
        }
        double IPletAdapter.DesignPressure_psig
        {
            get
            {
                // Subtracts one standard atmosphere to turn absolute bar into gauge bar, then
                // converts bar to psi. For example, 11.01325 bara gives 10 barg, which is about
                // 145.04 psig. The interface cast is needed because the member is implemented
                // explicitly.
                return (((IPletAdapter)this).MaximumPipelinePressure_bara - 1.01325) * 14.5037738;
            }
        }
        double IPletAdapter.MaximumPipelinePressure_bara
        {
            get
            {
                // The inlet pressure serves as the maximum and is read in absolute bars.
                return this._pipelineProperties["PressureIn"].ToDouble(QUnitID.Pressure_Bars_absolute);
            }
        }
        JumperType IPletAdapter.PreferredJumperType
        {
            get
            {
                return JumperType.Rigid;
            }
        }
        bool IPletAdapter.IncludeEhtfCosts
        {
            get
            {
                return false;
            }
        }
    }
}
