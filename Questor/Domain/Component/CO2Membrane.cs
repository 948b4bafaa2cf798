/*
 * Sizes a CO2 membrane package for a gas feed that is read through an adapter. It sets the CO2
 * outlet spec and decides whether membranes are selected, then picks one or two stages. It then
 * estimates pre-treatment and membrane weights, heater weight and duty, product and acid-gas
 * streams, and plot area. Calculate starts a chain in which each private step ends by calling the
 * next, so the steps run in a fixed order. Steps share state through the adapter's properties: a
 * value one step writes, such as the spec, selection, stage choice or pre-treatment count, is read
 * back by later steps. Weights and stream splits come from interpolated tables in nested static
 * classes, refined by an iterative hydrocarbon-recovery balance and, for two stages, a cross-over
 * loop.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using System;
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.Core.Technical;
    using RalnoTo.Questor.QuestorShared;



    /// <summary>
    /// Results go either into the adapter's properties or into the privately set properties below,
    /// and nothing is computed until Calculate runs.
    /// </summary>
    internal class CO2Membrane
    {
        public CO2Membrane(ICO2MembraneAdapter adapter)
        {
            this.Adapter = adapter;
        }

        public ICO2MembraneAdapter Adapter { get; private set; }

        /// <summary>
        /// Product stream after CO2 removal, or a copy of the feed when membranes are not selected
        /// or not required; it is null until Calculate has run.
        /// </summary>
        public QStream OutputStream { get; private set; }

        /// <summary>
        /// Stream carrying the removed CO2 and H2S; for two stages it is the second membrane's acid
        /// gas, and it is null when the unit is bypassed.
        /// </summary>
        public QStream AcidGasStream { get; private set; }

        /// <summary>
        /// True when feed CO2 is above the spec, which is read from the adapter, so this is only
        /// meaningful after CalculateCO2Spec has stored it. With the spec as computed there, a feed
        /// below 5 % never exceeds it.
        /// </summary>
        public bool IsProcessRequired
        {
            get
            {
                return this.Adapter.InputStream.CO2Percentage > this.CO2Spec_pct;
            }
        }

        public bool IsSelected
        {
            get
            {
                return this.Adapter.SelectionProperty.ToBoolean();
            }
        }

        public double CO2Spec_pct
        {
            get
            {
                return this.Adapter.SpecProperty.ToDouble(QUnitID.Gas_concentration_Percentage);
            }
        }

        public CO2MembraneProcess Process
        {
            get
            {
                // Later steps read this only when selected and required, which is when
                // CalculateStages has stored SingleStage or TwoStage.
                return (CO2MembraneProcess)this.Adapter.ProcessProperty.ToInt();
            }
        }

        /// <summary>
        /// Filled by CalculateHeaterWeightAndDuty when pre-treatment is sized, and reset to 0 by
        /// CalculatePreTreatmentWeight otherwise.
        /// </summary>
        internal double HeaterWeightTe { get; private set; }

        internal double HeaterDutyMw { get; private set; }

        /// <summary>
        /// Compression of the second-stage acid gas; it is created only for the two-stage process
        /// and set to null otherwise.
        /// </summary>
        public GasCompGeneral TwoStageCompressionSystem { get; private set; }



        /// <summary>
        /// The single call runs the whole chain from the CO2 spec through to membrane area, so
        /// calling it again recomputes every result from the current feed.
        /// </summary>
        public void Calculate()
        {
            this.CalculateCO2Spec();
        }

        private void CalculateCO2Spec()
        {
            QValue targetProperty = this.Adapter.SpecProperty;
            double targetCO2_pct;
            double feedCO2_pct = this.Adapter.InputStream.CO2Percentage;
            // A feed at or above 20 % targets 10 %, a feed from 5 to 20 % uses the adapter's
            // required content, and below 5 % the target equals the feed, so no removal is needed.
            // Example: a 25 % feed gives 10 %, a 3 % feed gives 3 %.
            if (feedCO2_pct >= 20)
            {
                targetCO2_pct = 10;
            }
            else if (feedCO2_pct >= 5)
            {
                targetCO2_pct = this.Adapter.RequiredCO2Content_pct;
            }
            else
            {
                targetCO2_pct = feedCO2_pct;
            }
            // Floor the spec at 2 %: a 1.5 % feed, or a required content of 1 %, both become 2 %.
            targetCO2_pct = Math.Max(2, targetCO2_pct);
            targetProperty.Parse(targetCO2_pct, QUnitID.Gas_concentration_Percentage);
            // If the stored value still reads below 2 % after Parse, ForceParse writes 2 %, so
            // later steps never see a lower spec.
            if (targetProperty.ToDouble(QUnitID.Gas_concentration_Percentage) < 2)
            {
                targetProperty.ForceParse(2, QUnitID.Gas_concentration_Percentage);
            }

            // Selection reads the spec through IsProcessRequired, so it must follow the spec step.
            this.CalculateSelection();
        }

        private void CalculateSelection()
        {
            bool isProcessRequired = this.IsProcessRequired;
            bool isFeedCO2Satisfactory = this.Adapter.InputStream.CO2Percentage >= 5;
            // The pressure window of 27 to 138 bara and the temperature window of 16 to 65 °C
            // equal the first and last entries of the recovery correction tables used by
            // CalculateMembraneStreams.
            bool isFeedPressureSatisfactory = (this.Adapter.InputStream.Pressure >= 27 && this.Adapter.InputStream.Pressure <= 138);
            bool isFeedTemperatureSatisfactory = (this.Adapter.InputStream.Temperature >= 16 && this.Adapter.InputStream.Temperature <= 65);
            bool isFeedFlowrateSatisfactory = this.Adapter.InputStream.GasEquivalentFlowMMScfperDay >= 5;
            // All five tests must pass; for example, a 30 % CO2 feed at 50 bara, 40 °C and 80
            // MMscfd is selected, while the same feed at 20 bara is not.
            bool selected = isProcessRequired && isFeedCO2Satisfactory && isFeedPressureSatisfactory && isFeedTemperatureSatisfactory && isFeedFlowrateSatisfactory;
            this.Adapter.SelectionProperty.Parse(selected);

            this.CalculateStages();
        }

        private void CalculateStages()
        {
            QValue targetProperty = this.Adapter.ProcessProperty;
            // This selected-and-required guard repeats in each later step; when it fails, the step
            // clears its result, so values from a previous run do not remain.
            if (this.IsSelected && this.IsProcessRequired)
            {
                QStream inputStream = this.Adapter.InputStream;
                double feedCO2_pct = inputStream.CO2Percentage;
                // The percentage of feed CO2 to be removed must exceed 50; for example, a 30 %
                // feed and a 10 % spec give (30 - 10) × 100 / 30 = 66.7.
                bool relativeCO2Removal = ((feedCO2_pct - this.CO2Spec_pct) * 100.0) / feedCO2_pct > 50;
                bool isFeedCO2Adequate = feedCO2_pct > 10;
                // The ratio of feed CO2 to spec must be under 7: 30/10 = 3 and 30/5 = 6 pass,
                // while 40/5 = 8 fails.
                bool isCO2ContentTargetRatioSatisfactory = (feedCO2_pct / this.Adapter.SpecProperty.ToDouble(QUnitID.Gas_concentration_Percentage) < 7);
                bool isFeedPressureSatisfactory = inputStream.Pressure < 40;
                bool isFeedFlowrateSatisfactory = inputStream.GasEquivalentFlowMMScfperDay < 100;

                // Two stages are chosen only when all five tests hold; combined with the selection
                // window, this means 27 to 40 bara, over 10 % CO2 and 5 to 100 MMscfd. Any other
                // selected feed gets a single stage.
                if (relativeCO2Removal && isFeedCO2Adequate && isCO2ContentTargetRatioSatisfactory && isFeedPressureSatisfactory && isFeedFlowrateSatisfactory)
                {
                    targetProperty.Parse((int)CO2MembraneProcess.TwoStage);
                }
                else
                {
                    targetProperty.Parse((int)CO2MembraneProcess.SingleStage);
                }
            }
            else
            {
                targetProperty.ResetToNull();
            }

            this.CalculatePreTreatmentSystemCount();
        }

        private void CalculatePreTreatmentSystemCount()
        {
            QValue targetProperty = this.Adapter.PreTreatmentCountProperty;
            if (this.IsSelected && this.IsProcessRequired)
            {
                double maximumFlowratePerSystem_mmscfd = PreTreatmentWeight.MaximumFlowratePerSystem_MMscfd;
                // The number of trains is the flow divided by the largest tabulated flow of 250
                // MMscfd, rounded up: 300 MMscfd gives 1.2, so 2 trains.
                int preTreatmentSystemCount = Maths.RoundUp(this.Adapter.InputStream.GasEquivalentFlowMMScfperDay / maximumFlowratePerSystem_mmscfd);
                targetProperty.Parse(preTreatmentSystemCount);
            }
            else
            {
                targetProperty.ResetToNull();
            }

            this.CalculatePreTreatmentWeight();
        }

        private void CalculatePreTreatmentWeight()
        {
            QValue targetProperty = this.Adapter.PreTreatmentWeightProperty;
            if (this.IsSelected && this.IsProcessRequired)
            {
                // Reads back the count just stored by CalculatePreTreatmentSystemCount and splits
                // the flow evenly across the trains.
                int preTreatmentCount = this.Adapter.PreTreatmentCountProperty.ToInt();
                double flowratePerSystem_MMscfd = this.Adapter.InputStream.GasEquivalentFlowMMScfperDay / preTreatmentCount;
                double systemWeight_te = PreTreatmentWeight.LookupWeight_te(this.Adapter.InputStream.Pressure, flowratePerSystem_MMscfd);
                // Example: 300 MMscfd at 70 bara gives 2 trains of 150 MMscfd, each weighing 100 ×
                // 1.0 × 0.71 = 71 te, so 142 te in total.
                double totalWeight_te = preTreatmentCount * systemWeight_te;
                targetProperty.Parse(totalWeight_te, QUnitID.Mass_Tonnes);
                // The heater is sized only in this branch, together with the pre-treatment.
                this.CalculateHeaterWeightAndDuty();
            }
            else
            {
                this.HeaterWeightTe = 0;
                this.HeaterDutyMw = 0;
                targetProperty.ResetToNull();
            }

            // Runs in both branches, so membrane weight, streams and area are always refreshed or
            // cleared.
            this.CalculateMembraneWeight();
        }

        private void CalculateMembraneWeight()
        {
            QValue targetProperty = this.Adapter.MembraneWeightProperty;
            if (this.IsSelected && this.IsProcessRequired)
            {
                double feedCO2_frac = this.Adapter.InputStream.CO2Percentage / 100;
                double inputPressure_bara = this.Adapter.InputStream.Pressure;
                double inputTemperature_degC = this.Adapter.InputStream.Temperature;
                double feedEQFlow_MMScfperDay = this.Adapter.InputStream.GasEquivalentFlowMMScfperDay;
                double targetCO2_frac = this.CO2Spec_pct / 100;
                double feedH2S_frac = this.Adapter.InputStream.H2Sppm / 1E6 / feedCO2_frac;

                // Because the weight of the membranes depends on the number of membrane systems required and their configuration then
                // we must determine these first.
                int systemCount = Maths.RoundUp(feedEQFlow_MMScfperDay / MembraneWeight.MaximumFlowratePerSystem_MMscfd);
                // Same even split as for pre-treatment, but against the membrane table limit of
                // 150 MMscfd.
                double flowratePerSystem = feedEQFlow_MMScfperDay / systemCount;
                double co2Removal_frac = (feedCO2_frac - targetCO2_frac) / feedCO2_frac;
                double co2Removal_pct = co2Removal_frac * 100;
                // The process comes from the stage choice stored earlier and selects the 60 te or
                // 75 te base. Example: single stage, 300 MMscfd in 2 systems of 150, 60 % removal
                // at 70 bara gives 60 × 1 × 1 × 1 = 60 te each, 120 te in total.
                double systemWeight_te = MembraneWeight.LookupWeight_te(this.Process, co2Removal_pct, inputPressure_bara, flowratePerSystem);
                double weight_te = systemWeight_te * systemCount;
                targetProperty.Parse(weight_te, QUnitID.Mass_Tonnes);
            }
            else
            {
                targetProperty.ResetToNull();
            }

            // Area comes last because it sums the pre-treatment and membrane weights written by
            // the preceding steps.
            this.CalculateOutputStreams();
            this.CalculateMembraneArea();
        }

        private void CalculateOutputStreams()
        {
            if (this.IsSelected && this.IsProcessRequired)
            {
                double targetCO2_frac = this.CO2Spec_pct / 100;
                switch (this.Process)
                {
                    case (CO2MembraneProcess.SingleStage):
                        {
                            // One membrane takes the feed straight to the spec, so no compression
                            // system is kept.
                            CalculateMembraneStreams(this.Adapter.InputStream, targetCO2_frac, out QStream outputStream, out QStream acidGasStream);
                            this.TwoStageCompressionSystem = null;
                            this.OutputStream = outputStream;
                            this.AcidGasStream = acidGasStream;
                            break;
                        }

                    case (CO2MembraneProcess.TwoStage):
                        {
                            TwoStageStreams twoStageStreams = DetermineTwoStageStreams(this.Adapter.InputStream, targetCO2_frac);
                            // The compression system is fed with the second membrane's acid gas.
                            CO2MembraneGasCompressionAdapter gasCompressionAdapter = new CO2MembraneGasCompressionAdapter(this, twoStageStreams.Membrane2AcidGas);

                            // The compression system takes the offshore or onshore databases.
                            bool isOffshore = this.Adapter.Location == DevelopmentLocation.Offshore;
                            this.TwoStageCompressionSystem = new GasCompLift("CO2 membrane gas compression", gasCompressionAdapter, isOffshore);
                            // Compressor type is set to centrifugal and locked before the
                            // calculation, so it cannot be picked or changed for this system.
                            QValue compressorTypeProperty = this.TwoStageCompressionSystem.Properties["CompressorType"];
                            compressorTypeProperty.Parse((int)GasCompGeneral.CompressorType.Centrifugal);
                            compressorTypeProperty.IsLocked = true;
                            this.TwoStageCompressionSystem.CalculateMeOnly();
                            this.OutputStream = twoStageStreams.Membrane1Output;
                            this.AcidGasStream = twoStageStreams.Membrane2AcidGas;
                            break;
                        }

                    default:
                        // Reached only if ProcessProperty holds a value other than the two stages
                        // that CalculateStages sets.
                        throw new InvalidOperationException("Unknown CO2 membrane process.");
                }
            }
            else
            {
                this.TwoStageCompressionSystem = null;
                // Bypass: the product is a new stream built from the feed, and there is no acid
                // gas.
                this.OutputStream = new QStream(this.Adapter.InputStream);
                this.AcidGasStream = null;
            }
        }

        private static TwoStageStreams DetermineTwoStageStreams(QStream inputStream, double outletCO2Spec_frac)
        {
            // Because the stream firstly contains the CO2 that is removed before being fed to the 2nd membrane stage,
            // then the cross over stream must be initially guessed. After the stream has been calculated, then the guessed
            // stream must be iterated until it matches the calculated stream.

            double incrementalSum = 0;
            int loopCount = 0;

            double inputCO2_frac = inputStream.CO2Percentage / 100;
            // The first guess for the cross-over is 20 % of the feed molar flow.
            double crossOverFlow_frac = 0.2D;
            QStream outputStream;
            QStream membrane1AcidGasStream;
            QStream membrane2AcidGasStream;
            do
            {
                double crossOver_kmol = inputStream.TotalMolarFlow * crossOverFlow_frac;

                // Solve membrane 1.
                QStream membrane1Feed = new QStream(inputStream);
                membrane1Feed.TotalMolarFlow += crossOver_kmol; // Add in the estimated CO2 cross-over.
                CalculateMembraneStreams(membrane1Feed, outletCO2Spec_frac, out outputStream, out membrane1AcidGasStream);

                // Solve membrane 2.
                membrane1AcidGasStream.Pressure = inputStream.Pressure + 2; // Boost presure before being passed through a compressor.
                // The second membrane strips the first permeate back down to the feed CO2
                // fraction, and its product is the flow recycled to the first membrane's inlet.
                CalculateMembraneStreams(membrane1AcidGasStream, inputCO2_frac, out QStream membrane2Output, out membrane2AcidGasStream);
                double membrane2CrossOverFlow_kmol = membrane2Output.TotalMolarFlow;

                // The membranes are solved twice so the differential of the cross-over flow determines suitability.
                incrementalSum = membrane2CrossOverFlow_kmol - crossOver_kmol;

                // The recycled flow becomes the next guess; for example, a 1000 kmol feed with a
                // guess of 200 kmol and a second-stage product of 150 kmol gives a difference of
                // -50 and a new fraction of 0.15.
                crossOverFlow_frac = membrane2CrossOverFlow_kmol / inputStream.TotalMolarFlow;

                // The loop stops when Maths.EqualDP finds the difference equal to zero at 3
                // decimal places, or after 10 passes; either way the streams of the last pass are
                // returned.
                if (Maths.EqualDP(incrementalSum, 0, 3))
                {
                    break;
                }
            }
            while (++loopCount < 10);

            return new TwoStageStreams
            {
                Membrane1Output = outputStream,
                Membrane1AcidGas = membrane1AcidGasStream,
                Membrane2AcidGas = membrane2AcidGasStream,
            };
        }

        /// <summary>
        /// Single-membrane split: CO2 is removed down to the target fraction and H2S in the same
        /// proportion, with hydrocarbon losses set by the removal level and corrected for feed
        /// pressure and temperature.
        /// </summary>
        private static void CalculateMembraneStreams(QStream inputStream, double targetCO2Content_frac, out QStream outputStream, out QStream acidGasStream)
        {
            double feedCO2_frac = inputStream.CO2Percentage / 100;
            double feedPressure = inputStream.Pressure;
            double feedTemperature = inputStream.Temperature;

            // Calculate required mole H2S as function of CO2.
            double feedH2S_frac = inputStream.H2Sppm / 1E6 / feedCO2_frac;
            // Example: 20 % CO2 and 100 ppm H2S give a ratio of 0.0005, so a 10 % CO2 target gives
            // 0.00005, which is 50 ppm.
            double targetH2S_frac = targetCO2Content_frac * feedH2S_frac;

            // Calculate initial estimation of CO2 removal, depending on assumed performance.
            double co2Removal_frac = (feedCO2_frac - targetCO2Content_frac) / feedCO2_frac;

            double recoveryPressureCorrectionFactor = RecoveryPressureCorrection.LookupRelativeHydrocarbonLosses(feedPressure);
            double recoveryTemperatureCorrectionFactor = RecoveryTemperatureCorrection.LookupRelativeHydrocarbonLosses(feedTemperature);

            // Both factors are 1 at 69 bara and 43 °C; a lower pressure or a higher temperature
            // raises the factor, and with it the hydrocarbon loss.
            double correctionFactor = recoveryPressureCorrectionFactor * recoveryTemperatureCorrectionFactor;

            // The iteration starts at count 1 from the simple removal estimate above.
            CO2RemovalResult removalValues = CalculateCO2Removal(feedCO2_frac, targetCO2Content_frac, co2Removal_frac, correctionFactor, 1);

            outputStream = inputStream.ExtractAcidGas(targetCO2Content_frac, targetH2S_frac, removalValues.hydrocarbonRecovery_frac);
            // The product leaves 2 bar below the feed pressure.
            outputStream.Pressure = feedPressure - 2;

            acidGasStream = inputStream.AcidGasStream(targetCO2Content_frac, targetH2S_frac, removalValues.hydrocarbonRecovery_frac, feedTemperature, 2.5);
        }

        private void CalculateHeaterWeightAndDuty()
        {
            HeatExchanger heater = this.CreateHeatExchanger();
            QProperties heaterProperties = heater.Properties;

            heaterProperties["HeatExchangerSubType"].Parse((int)HeatExchanger.HeatExchangerType.ShellAndTube);

            // The shell side runs from 175 to 135 °C, and the tube-side outlet is set 20 °C above
            // the feed temperature.
            heaterProperties["SATTin_s"].Parse(175, QUnitID.Temperature_Degrees_Centigrade);
            heaterProperties["SATTout_s"].Parse(135, QUnitID.Temperature_Degrees_Centigrade);
            double operatingTemperature_degC = this.CalculateOperatingTemperatureDegC();
            heaterProperties["Tout_t"].Parse(operatingTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);

            // Only this exchanger is calculated; its weight and duty are then read back in tonnes
            // and megawatts.
            heater.CalculateMeOnly();
            this.HeaterWeightTe = heaterProperties["Wt_d"].ToDouble(QUnitID.Mass_Tonnes);
            this.HeaterDutyMw = heaterProperties["Q_s"].ToDouble(QUnitID.Mechanical_power_Megawatts);
        }

        private HeatExchanger CreateHeatExchanger()
        {
            CO2MembraneHeatExchangerAdapter adapter = new CO2MembraneHeatExchangerAdapter(this.Adapter.InputStream);
            return new HeatExchanger("CO2MembraneHeater", adapter);
        }

        private double CalculateOperatingTemperatureDegC()
        {
            const double temperatureRise_degK = 20;
            // A rise of 20 K is a rise of 20 degC; only absolute temperatures differ by 273.15.
            double temperatureRise_degC = temperatureRise_degK;
            return this.Adapter.InputStream.Temperature + temperatureRise_degC;
        }

        /// <summary>
        /// Hydrocarbon recovery depends on the removal fraction, and the removal needed to reach
        /// the target depends on the recovery, so each call refines one from the other.
        /// </summary>
        private static CO2RemovalResult CalculateCO2Removal(double startCO2_frac, double targetCO2_frac, double co2RemovalPrevious_frac, double relativeHydrocarbonLosses, int iterationCount)
        {
            // The hydrocarbon loss must be corrected for across the range of CO2 removal.
            double hcRecovery_pct = HydrocarbonRecovery.LookupHydrocarbonRecovery(co2RemovalPrevious_frac * 100);
            double hcRecovery_frac = hcRecovery_pct / 100;

            // Losses are scaled by the pressure–temperature factor: a tabulated recovery of 96 %
            // with a factor of 1.32 gives 1 - 0.04 × 1.32 = 0.9472.
            double hydrocarbonRecovery_frac = 1 - ((1 - hcRecovery_frac) * relativeHydrocarbonLosses);
            // Per mole of feed, the hydrocarbons kept are (1 - feed) × recovery, the CO2 left with
            // them to hold the target fraction is that × target / (1 - target), and all other feed
            // CO2 is removed. Example: feed 0.3, target 0.1 and a start of 0.667 give recovery
            // 0.913 and removal (0.3 - 0.071) / 0.3 = 0.763.
            double co2Removal_frac = (startCO2_frac - (1 - startCO2_frac) * hydrocarbonRecovery_frac * targetCO2_frac / (1 - targetCO2_frac)) / startCO2_frac;
            // Recurse until the change is at most 0.0001; the count check caps the chain at six
            // evaluations.
            if (Math.Abs(co2Removal_frac - co2RemovalPrevious_frac) > 0.0001 && iterationCount <= 5)
            {
                return CalculateCO2Removal(startCO2_frac, targetCO2_frac, co2Removal_frac, relativeHydrocarbonLosses, ++iterationCount);
            }

            return new CO2RemovalResult
            {
                co2Removal_frac = co2Removal_frac,
                hydrocarbonRecovery_frac = hydrocarbonRecovery_frac,
            };
        }

        private void CalculateMembraneArea()
        {
            QValue targetProperty = this.Adapter.TotalSystemAreaProperty;
            if (this.IsSelected && this.IsProcessRequired)
            {
                double preTreatmentWeight_te = this.Adapter.PreTreatmentWeightProperty.ToDouble(QUnitID.Mass_Tonnes);
                double membraneWeight_te = this.Adapter.MembraneWeightProperty.ToDouble(QUnitID.Mass_Tonnes);

                // Squares with equipment layout between and a service area both sides due to stack group maintenance.
                double squareMetersPerTonne = 2;
                double totalWeight_te = preTreatmentWeight_te + membraneWeight_te;
                // Example: 142 te of pre-treatment plus 120 te of membranes gives 524 m².
                double required_m2 = totalWeight_te * squareMetersPerTonne;
                targetProperty.Parse(required_m2, QUnitID.Area_Square_metre);
            }
            else
            {
                targetProperty.ResetToNull();
            }
        }

        /// <summary>
        /// Tabulated hydrocarbon recovery falls from 100 % at no removal to 60 % at full removal.
        /// </summary>
        private static class HydrocarbonRecovery
        {
            private static readonly double[] CO2Removed_pct = new double[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 95, 100 };
            private static readonly double[] HCRecovery_pct = new double[] { 100, 99, 98, 97, 96, 94.6, 93, 90.5, 87.5, 83.15, 77.7, 60 };

            public static double LookupHydrocarbonRecovery(double co2Removed_pct)
            {
                return Interpolation.OneDimensional(co2Removed_pct, CO2Removed_pct, HCRecovery_pct);
            }
        }

        /// <summary>
        /// Relative losses by feed pressure, equal to 1 at 69 bara and falling as pressure rises.
        /// </summary>
        private static class RecoveryPressureCorrection
        {
            private static readonly double[] FeedPressure_bara = new double[] { 27, 34, 41, 48, 55, 62, 69, 76, 83, 90, 97, 103, 110, 117, 124, 131, 138 };
            private static readonly double[] RelativeHydrocarbonLosses = new double[] { 1.32, 1.22, 1.14, 1.09, 1.05, 1.02, 1, 0.99, 0.98, 0.97, 0.96, 0.95, 0.95, 0.945, 0.94, 0.94, 0.935 };

            public static double LookupRelativeHydrocarbonLosses(double feedPressure_bara)
            {
                return Interpolation.OneDimensional(feedPressure_bara, FeedPressure_bara, RelativeHydrocarbonLosses);
            }
        }

        /// <summary>
        /// Relative losses by feed temperature, equal to 1 at 43 °C and rising with temperature.
        /// </summary>
        private static class RecoveryTemperatureCorrection
        {
            private static readonly double[] FeedTemperature_degC = new double[] { 16, 21, 25, 27, 32, 38, 43, 49, 54, 60, 65 };
            private static readonly double[] RelativeHydrocarbonLosses = new double[] { 0.74, 0.79, 0.83, 0.85, 0.9, 0.95, 1, 1.06, 1.11, 1.16, 1.21 };

            public static double LookupRelativeHydrocarbonLosses(double feedTemperature_degC)
            {
                return Interpolation.OneDimensional(feedTemperature_degC, FeedTemperature_degC, RelativeHydrocarbonLosses);
            }
        }

        /// <summary>
        /// The weight of one system is a base of 60 te for one stage or 75 te for two, multiplied
        /// by removal, pressure and flow factors, each interpolated from its own table.
        /// </summary>
        private static class MembraneWeight
        {
            private const double BaseWeightSingleStage_te = 60;
            private const double BaseWeightTwoStage_te = 75;

            private static readonly double[] CO2Removed_pct = new double[] { 10, 20, 30, 40, 50, 60, 70, 80, 90 };
            private static readonly double[] CO2RemovalFactor = new double[] { 0.12, 0.25, 0.4, 0.55, 0.75, 1, 1.3, 1.8, 2.8 };

            private static readonly double[] FeedPressure_bara = new double[] { 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120 };
            private static readonly double[] PressureFactor = new double[] { 2.4, 2.1, 1.8, 1.5, 1.15, 1, 0.87, 0.8, 0.75, 0.7, 0.65 };

            private static readonly double[] Flowrate_MMscfd = new double[] { 30, 45, 60, 75, 90, 105, 120, 135, 150 };
            private static readonly double[] FlowFactor = new double[] { 0.3, 0.4200, 0.5200, 0.6200, 0.7100, 0.8000, 0.8700, 0.9400, 1 };

            public static double LookupWeight_te(CO2MembraneProcess process, double co2Removed_pct, double feedPressure_bara, double flowrate_MMscfd)
            {
                double removalFactor = Interpolation.OneDimensional(co2Removed_pct, CO2Removed_pct, CO2RemovalFactor);
                double pressureFactor = Interpolation.OneDimensional(feedPressure_bara, FeedPressure_bara, PressureFactor);
                double flowFactor = Interpolation.OneDimensional(flowrate_MMscfd, Flowrate_MMscfd, FlowFactor);

                double baseWeight_te = (process == CO2MembraneProcess.TwoStage ? BaseWeightTwoStage_te : BaseWeightSingleStage_te);
                double weight_te = baseWeight_te * removalFactor * pressureFactor * flowFactor;
                return weight_te;
            }

            /// <summary>
            /// The largest tabulated flow, 150 MMscfd, serves as the capacity of one membrane
            /// system.
            /// </summary>
            public static double MaximumFlowratePerSystem_MMscfd
            {
                get
                {
                    return Flowrate_MMscfd[Flowrate_MMscfd.GetUpperBound(0)];
                }
            }
        }

        /// <summary>
        /// The weight of one train is 100 te multiplied by pressure and flow factors, and the
        /// largest tabulated flow, 250 MMscfd, is the capacity of one train.
        /// </summary>
        private static class PreTreatmentWeight
        {
            private const double BaseWeight_te = 100;

            private static readonly double[] FeedPressure_bara = new double[] { 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120 };
            private static readonly double[] PressureFactor = new double[] { 0.75, 0.78, 0.81, 0.92, 0.96, 1, 1.05, 1.15, 1.3, 1.35, 1.40 };

            private static readonly double[] Flowrate_MMscfd = new double[] { 10, 25, 50, 100, 150, 200, 250 };
            private static readonly double[] FlowFactor = new double[] { 0.15, 0.22, 0.35, 0.55, 0.71, 0.86, 1.00 };

            public static double LookupWeight_te(double feedPressure_bara, double flowrate_MMscfd)
            {
                double pressureFactor = Interpolation.OneDimensional(feedPressure_bara, FeedPressure_bara, PressureFactor);
                double flowFactor = Interpolation.OneDimensional(flowrate_MMscfd, Flowrate_MMscfd, FlowFactor);

                double weight_te = BaseWeight_te * pressureFactor * flowFactor;
                return weight_te;
            }

            public static double MaximumFlowratePerSystem_MMscfd
            {
                get
                {
                    return Flowrate_MMscfd[Flowrate_MMscfd.GetUpperBound(0)];
                }
            }
        }

        /// <summary>
        /// Holds the final removal and recovery fractions from CalculateCO2Removal.
        /// </summary>
        private struct CO2RemovalResult
        {
            public double co2Removal_frac;
            public double hydrocarbonRecovery_frac;
        }

        /// <summary>
        /// Holds the streams from the last pass of the two-stage cross-over loop.
        /// </summary>
        private struct TwoStageStreams
        {
            public QStream Membrane1Output;
            public QStream Membrane1AcidGas;
            public QStream Membrane2AcidGas;
        }
    }
}
