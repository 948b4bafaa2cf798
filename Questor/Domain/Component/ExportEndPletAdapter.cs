using RalnoTo.Questor.Core;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.Domain.Component.PipeSize;
using static RalnoTo.Questor.QuestorShared.Soil;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Provides the host pipeline's export end to the Plet component
    /// </summary>
    class ExportEndPletAdapter : IPletAdapter, ICompAdapter
    {
        /// <summary>
        /// Properties are looked up by name on each access. A renamed property key breaks these
        /// getters at run time.
        /// </summary>
        private QProperties _pipelineProperties;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportEndPletAdapter"/> class.
        /// </summary>
        /// <param name="pipeline"></param>
        public ExportEndPletAdapter(Pipeline pipeline)
        {
            _pipelineProperties = ((IQTechnicalEngine)pipeline).Properties;
        }

        /// <summary>
        /// The PLET is unavailable when the export end already ties into a jumper, spool or PLET.
        /// All other terminations allow it.
        /// </summary>
        bool IPletAdapter.Available
        {
            get
            {
                TerminationTypeSpecific termination = (TerminationTypeSpecific)_pipelineProperties["ExportEndTerminationTypeSpecific"].ToInt();
                switch (termination)
                {
                    case TerminationTypeSpecific.TieInToJumper:
                    {
                        // Potentially here if horizontal tie in (not diverless) and already a jumper present at export end
                        return false;
                    }
                    case TerminationTypeSpecific.TieInToSpool:
                    {
                        // Here if there is already a spool present at the export end
                        return false;
                    }
                    case TerminationTypeSpecific.TieInToPlet:
                    {
                        return false;
                    }
                    default:
                    {
                        return true;
                    }
                }
            }
        }
        /// <summary>
        /// Gets a value indicating whether the adapted plet is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        bool IPletAdapter.Enabled
        {
            get
            {
                // Diverless connections are a precondition. Without them no PLET is enabled,
                // whatever the termination type.
                if (!_pipelineProperties["ExportEndTerminationDiverlessConnections"].ToBoolean())
                {
                    // Here if the pipeline is not diverless - no flowline PLET
                    return false;
                }

                TerminationTypeSpecific termination = (TerminationTypeSpecific)_pipelineProperties["ExportEndTerminationTypeSpecific"].ToInt();
                switch (termination)
                {
                    case TerminationTypeSpecific.HorzFlange:
                    case TerminationTypeSpecific.TieInToJumper:
                    case TerminationTypeSpecific.Pigtail:
                    case TerminationTypeSpecific.Riser:
                    {
                        // Here if the pipeline is diverless and already has a jumper or other interface. No PLET needed
                        return false;
                    }
                    default:
                    {
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// The name of the adapted PLET
        /// </summary>
        string IPletAdapter.Name => "Export end PLET";

        /// <summary>
        /// The export end always has exactly one PLET.
        /// </summary>
        int IPletAdapter.Count => 1;

        double IPletAdapter.WaterDepth_m
        {
            get
            {
                // Water depth is taken at the export-end riser.
                return _pipelineProperties["ExEndRiserWaterDepth"].ToDouble(QUnitID.Length_Metres);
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

        /// <summary>
        /// Gets the soil condition at the host pipeline's export end
        /// </summary>
        Condition IPletAdapter.SoilCondition
        {
            get
            {
                // Fixed to sand (average soil) rather than read from pipeline soil data.
                return Condition.SoilAverage;
            }
        }

        /// <summary>
        /// Gets the host pipeline's diameter in inches
        /// </summary>
        double IPletAdapter.PipelineDiameter_in
        {
            get { return DiameterHandler.GetNominalSteelDiameterInches(_pipelineProperties["Diameter"]); }
        }

        Material IPletAdapter.PipelineMaterial
        {
            get { return (Material)_pipelineProperties["Material"].ToInt(); }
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
                return (((IPletAdapter)this).MaximumPipelinePressure_bara - 1.01325) * 14.5037738;
            }
        }

        double IPletAdapter.MaximumPipelinePressure_bara
        {
            get
            {
                return _pipelineProperties["PressureIn"].ToDouble(QUnitID.Pressure_Bars_absolute);
            }
        }

        bool IPletAdapter.Diverless
        {
            get
            {
                return _pipelineProperties["ExportEndTerminationDiverlessConnections"].ToBoolean();
            }
        }

        Plet.JumperType IPletAdapter.PreferredJumperType
        {
            get
            {
                return Plet.JumperType.Flexible;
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
