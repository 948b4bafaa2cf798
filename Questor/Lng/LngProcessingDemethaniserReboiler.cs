/*
 * A single kettle-type HeatExchanger is wrapped and sized as the demethaniser reboiler. The
 * constructor sets and locks the fixed properties once: the kettle flag, the subtype, the shell
 * viscosity and specific heat from global technical data, and a 60 W/m²°C transfer coefficient.
 * Each CalculateReboiler call then overwrites the stream conditions, runs the exchanger's own
 * calculation and reads back totals for all trains. The adapter answers the exchanger with
 * constants and a placeholder stream.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
    internal class LngProcessingDemethaniserReboiler
    {
        #region On-Creation of LngProcessingDemethaniserReboiler
        /// <summary>
        /// This one instance is reused by every call. Any property a call does not overwrite keeps
        /// the value from the previous call.
        /// </summary>
        private HeatExchanger _Reboiler;

        internal LngProcessingDemethaniserReboiler()
        {
            LngProcessingDemethaniserReboilerAdapter adapter = new LngProcessingDemethaniserReboilerAdapter();
            _Reboiler = new HeatExchanger("Demethaniser reboiler", adapter);
            QProperties reboilerProps = _Reboiler.Properties;

            QValue kettle = reboilerProps["Kettle"];
            QValue heatExchangerSubType = reboilerProps["HeatExchangerSubType"];
            QValue muSolid = reboilerProps["mu_s"];
            QValue mtSolid = reboilerProps["Cp_s"];
            QValue satu = reboilerProps["SATU"];

            kettle.Parse(true);
            heatExchangerSubType.Parse(1);
            // The technical data fills muSolid in place, and it is then locked so the calculation
            // keeps it.
            JetDBReader.TechnicalGlobal.GetItem(DataItem.ReboilerShellViscosity, muSolid);
            muSolid.IsLocked = true;
            JetDBReader.TechnicalGlobal.GetItem(DataItem.ReboilerShellSpecificHeat, mtSolid);
            mtSolid.IsLocked = true;
            // A heat transfer coefficient of 60 per degC, locked so the model does not change it.
            satu.Parse(60, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_degree_Centigrade);
            satu.IsLocked = true;
        }
        #endregion

        /// <summary>
        /// Temperatures are in °C and the duty is in MW. The results cover all trains.
        /// </summary>
        internal void CalculateReboiler(double LngTemperatureInC, double LngTemperatureOutC, double MediumTemperatureInC, double DutyMW,
                                    double Flowrate_MtePerYe, double LngDensity_kgm3, double DesignPressure_barg,
                                    out double WeightTe, out double FoundationAreaM2)
        {
            QProperties reboilerProps = _Reboiler.Properties;

            QValue inletTemperatureProcessStream = reboilerProps["Tin_t"];
            QValue outletTemperatureProcessStream = reboilerProps["Tout_t"];
            QValue inletTemperatureColdFluid = reboilerProps["SATTin_s"];
            QValue outletTemperatureColdFluid = reboilerProps["SATTout_s"];
            QValue duty = reboilerProps["Q_s"];
            QValue matFlowRateProcessStream = reboilerProps["W_s"];
            QValue densityProcessStream = reboilerProps["Rho_s"];
            QValue designPressurePhaseA = reboilerProps["P_t"];

            // The process-side inlet and outlet temperatures are locked as given. The cold-fluid
            // temperatures below are set but left unlocked, so the exchanger model is free to
            // change them.
            inletTemperatureProcessStream.ForceParse(LngTemperatureInC, QUnitID.Temperature_Degrees_Centigrade);
            inletTemperatureProcessStream.IsLocked = true;
            outletTemperatureProcessStream.ForceParse(LngTemperatureOutC, QUnitID.Temperature_Degrees_Centigrade);
            outletTemperatureProcessStream.IsLocked = true;
            inletTemperatureColdFluid.ForceParse(MediumTemperatureInC, QUnitID.Temperature_Degrees_Centigrade);
            inletTemperatureColdFluid.IsLocked = false;
            // The cold-side outlet is set to 20 °C on every call, whatever the other inputs are.
            double outletTemperatureColdFluidCalc = 20.0;// fixed
            outletTemperatureColdFluid.ForceParse(outletTemperatureColdFluidCalc, QUnitID.Temperature_Degrees_Centigrade);
            outletTemperatureColdFluid.IsLocked = false;
            duty.ForceParse(DutyMW, QUnitID.Heat_duty_Megawatts);
            duty.IsLocked = true;
            // Dividing by 365 turns a Flowrate_MtePerYe of 3.65 into 0.01, and that number is
            // stored in the tonnes-per-day unit.
            matFlowRateProcessStream.ForceParse(Flowrate_MtePerYe / 365.0, QUnitID.Mass_flow_Tonnes_per_day);
            matFlowRateProcessStream.IsLocked = true; ;
            // Density and design pressure use Parse instead of ForceParse, and they are not
            // locked.
            densityProcessStream.Parse(LngDensity_kgm3, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            designPressurePhaseA.Parse(DesignPressure_barg, QUnitID.Design_pressure_Bar_gauge);

            // This must run after every input above has been set. The two outputs are read from
            // the exchanger only once it returns.
            _Reboiler.CalculateMeOnly();

            WeightTe = _Reboiler.DryWeightTeAllTrains;
            FoundationAreaM2 = _Reboiler.FoundationAream2AllTrains;
        }
    }

    /// <summary>
    /// The reboiler exchanger gets fixed answers from this adapter, and none of them depend on the
    /// process being modelled.
    /// </summary>
    public class LngProcessingDemethaniserReboilerAdapter : IHeatExchangerAdapter, ICompAdapter
    {
        #region IHeatExchangerAdapter Members

        internal LngProcessingDemethaniserReboilerAdapter()
        { }

        HeatExchanger IHeatExchangerAdapter.ChildComponent
        {
            // The child component passed in is discarded.
            set { }
        }

        QStream IHeatExchangerAdapter.streamIn
        {
            // A new placeholder QStream(1, 1, 1) is built on every get.
            get { return new QStream(1, 1, 1); }
        }

        QStream IHeatExchangerAdapter.MixStreamIn
        {
            get { return null; }
        }

        public double MaxAmbientAirTemperature_degC
        {
            // The ambient air and coolant inlet temperatures are constants, at 30 °C and 20 °C.
            get { return 30; }
        }

        public double CoolantInletTemperature_degC
        {
            get { return 20; }
        }

        public bool UseSpecificDesignPressure
        {
            // This is false, so the 0.0 from SpecificDesignPressure_barg does not take effect.
            get { return false; }
        }

        public double SpecificDesignPressure_barg
        {
            get { return 0.0; }
        }

        double IHeatExchangerAdapter.maximumFlowPerTrainFinFan_MMscfd
        {
            get { return 0; }
        }

        double IHeatExchangerAdapter.maximumFlowPerTrainShellTube_MMscfd
        {
            get { return 0; }
        }

        bool IHeatExchangerAdapter.IsAcidGas
        {
            get { return false; }
        }

        bool IHeatExchangerAdapter.IsGasProcessingCooler
        {
            get { return false; }
        }

        bool IHeatExchangerAdapter.IsInletPressureCalculatedFromPressureDrop
        {
            get { return false; }
        }

        bool IHeatExchangerAdapter.HasTemperatureDrivingForceValidator
        {
            get { return false; }
        }

        #endregion
    }
}
