/*
 * Picks a topside flare flow rate in MMscfd from which functions the topside has. Flowrate_MMscfd
 * classifies the topside by its five function flags. It then returns zero, the largest of the gas
 * export, gas injection and gas lift flows, or the largest of the processing, compression and
 * drilling flare rates. The private helpers read subcomponent flare rates and treat a missing
 * subcomponent as zero. No state is kept between calls.
 */
using System;

namespace RalnoTo.Questor.Domain.Component
{
    internal class TopsideFlareDesign
    {
        public TopsideFlareDesign()
        {
        }

        /// <summary>
        /// Entry point for the various flowrate calculations on Topsides
        /// </summary>
        public double Flowrate_MMscfd(Topside topside)
        {
            // A null topside yields zero rather than an exception.
            if (topside == null)
            {
                return 0.0;
            }

            if (IsQuartersOnly(topside))
            {
                return 0.0;
            }

            // A wellhead, alone or with quarters only, is sized from the same gas flows used for
            // drilling.
            if (IsWellheadOnly(topside) || IsWellheadAndQuartersOnly(topside))
            {
                return CalculateWellheadFlareFlowrate_MMscfd(topside);
            }

            // Any production, compression or drilling function takes the largest of the three
            // flare rates: for example, 30, 50 and 100 MMscfd gives 100. An absent function
            // contributes zero, except compression, whose rate depends only on its subcomponent.
            if (HasProductionOrCompressionOrDrilling(topside))
            {
                double processingFlareFlowrate_MMscfd = CalculateProcessingFlareFlowrate_MMscfd(topside);
                double compressionFlareFlowrate_MMscfd = CalculateGasCompressionFlareFlowrate_MMscfd(topside);
                double drillingFlareFlowrate_MMscfd = CalculateDrillingFlareFlowrate_MMscfd(topside);

                double maxValue = Math.Max(processingFlareFlowrate_MMscfd, compressionFlareFlowrate_MMscfd);
                maxValue = Math.Max(maxValue, drillingFlareFlowrate_MMscfd);

                return maxValue;
            }

            // Reached only when none of the five function flags is set, since every other
            // combination returns above.
            return CalculateWellheadFlareFlowrate_MMscfd(topside);
        }

        /// <summary>
        /// True only when quarters is the sole one of the five flags set; Flowrate_MMscfd returns
        /// zero for this case.
        /// </summary>
        private bool IsQuartersOnly(Topside topside)
        {
            IComponentSuperstructure com = topside;
            return com.functionQuarters() &&
                   !com.functionWellhead() &&
                   !com.functionCompression() &&
                   !com.functionDrilling() &&
                   !com.functionProduction();
        }

        private bool IsWellheadOnly(Topside topside)
        {
            IComponentSuperstructure com = topside;
            return com.functionWellhead() &&
                   !com.functionQuarters() &&
                   !com.functionCompression() &&
                   !com.functionDrilling() &&
                   !com.functionProduction();
        }

        private bool IsWellheadAndQuartersOnly(Topside topside)
        {
            IComponentSuperstructure com = topside;
            return com.functionWellhead() &&
                   com.functionQuarters() &&
                   !com.functionCompression() &&
                   !com.functionDrilling() &&
                   !com.functionProduction();
        }

        private bool HasProductionOrCompressionOrDrilling(Topside topside)
        {
            Topside t = topside;
            bool hasProducing = ((IComponentSuperstructure)t).functionProduction();
            bool hasCompression = ((IComponentSuperstructure)t).functionCompression();
            bool hasDrilling = ((IComponentSuperstructure)t).functionDrilling();

            return hasProducing || hasCompression || hasDrilling;
        }

        private double CalculateProcessingFlareFlowrate_MMscfd(Topside topside)
        {
            double maxValue = 0.0;
            // Without production, oil and gas processing are not read even if those subcomponents
            // exist.
            if (((IComponentSuperstructure)topside).functionProduction())
            {
                double oilProcessingFlareFlowrate_MMscfd = CalculateOilProcessingFlareFlowrate_MMscfd(topside);
                double gasProcessingFlareFlowrate_MMscfd = CalculateGasProcessingFlareFlowrate_MMscfd(topside);
                maxValue = Math.Max(oilProcessingFlareFlowrate_MMscfd, gasProcessingFlareFlowrate_MMscfd);
            }
            else
            {
                maxValue = 0.0;
            }

            return maxValue;
        }

        private double CalculateOilProcessingFlareFlowrate_MMscfd(Topside topside)
        {
            double flareflowrate_MMscfd;

            // A missing subcomponent gives null, which maps to a zero rate.
            OilProcessing oilProcessing = (OilProcessing)topside.GetSubComponent(Topside.TopsidesSubComponent.OilProcessing);
            if (oilProcessing == null)
            {
                flareflowrate_MMscfd = 0;
            }
            else
            {
                flareflowrate_MMscfd = oilProcessing.FlareFlowrate_MMscfd;
            }

            return flareflowrate_MMscfd;
        }

        private double CalculateGasProcessingFlareFlowrate_MMscfd(Topside topside)
        {
            double flareflowrate_MMscfd;
            GasProcessing gasProcessing = (GasProcessing)topside.GetSubComponent(Topside.TopsidesSubComponent.GasProcessing);
            if (gasProcessing == null)
            {
                flareflowrate_MMscfd = 0;
            }
            else
            {
                flareflowrate_MMscfd = gasProcessing.FlareFlowrate_MMscfd;
            }

            return flareflowrate_MMscfd;
        }

        private double CalculateGasCompressionFlareFlowrate_MMscfd(Topside topside)
        {
            double flareflowrate_MMscfd;

            // Unlike processing and drilling, this rate is not gated on the compression flag; it
            // is zero only when the subcomponent is absent.
            GasCompression gasCompression = (GasCompression)topside.GetSubComponent(Topside.TopsidesSubComponent.GasCompression);
            if (gasCompression == null)
            {
                flareflowrate_MMscfd = 0;
            }
            else
            {
                flareflowrate_MMscfd = gasCompression.FlareFlowrate_MMscfd;
            }

            return flareflowrate_MMscfd;
        }

        private double CalculateWellheadFlareFlowrate_MMscfd(Topside topside)
        {
            return CalculateCommonDrillingWellheadFlareCapacity_MMscfd(topside);
        }

        private double CalculateDrillingFlareFlowrate_MMscfd(Topside topside)
        {
            // Drilling reuses the wellhead capacity, so a drilling topside is never sized below
            // its largest gas export, injection or lift flow.
            if (((IComponentSuperstructure)topside).functionDrilling())
            {
                return CalculateCommonDrillingWellheadFlareCapacity_MMscfd(topside);
            }
            else
            {
                return 0;
            }
        }

        private double CalculateCommonDrillingWellheadFlareCapacity_MMscfd(Topside topside)
        {
            Topside t = topside;
            double gasexport = ((IComponentSuperstructure)t).GasExportCapacityMMscfd();
            double gasInjReq = ((IComponentSuperstructure)t).GasInjectionReqMMscfd();
            double gasLift = ((IComponentSuperstructure)t).GasLiftMMscfd();

            // For example, gas export 100, injection requirement 40 and gas lift 20 MMscfd gives
            // 100.
            double maxValue = Math.Max(gasexport, gasInjReq);
            maxValue = Math.Max(maxValue, gasLift);

            return maxValue;
        }
    }
}
