/*
 * Sizes a heat exchanger and exposes its results as equipment-list data. The exchanger type is
 * kept as an integer in the SubType property, and the class creates a fin fan, shell-and-tube or
 * plate-and-frame sizing object to match it. A calculation first copies the adapter's inlet stream
 * into the property collection. It then flashes that stream to the outlet temperature and a
 * reduced pressure, which fills the output stream and the duty. Next it pushes the properties into
 * the sizing object, runs it and reads the results back. The property collection is the state all
 * these steps share, so each step relies on values the earlier ones wrote. A failure at any point
 * after the flash starts zeroes the outputs and passes the inlet stream through unchanged.
 */
using System;
using System.Diagnostics;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Each instance owns one sizing object in heatExchanger and one output stream. The adapter
    /// supplies the inlet stream, the ambient and coolant temperatures, the sizing limits and
    /// several switches that change how values are derived. The constructor must run its steps in
    /// the order shown, and Calculate is the entry point that refreshes the derived properties.
    /// </summary>
    public class HeatExchanger : QFieldDevSubComponent, IQTechnicalEngine, IEquipmentItem
    {
        #region Constants

        /// <summary>
        /// Stored as an int in the SubType property and cast back by HxType, so reordering these
        /// members changes what stored values mean. NoCooler has no sizing class. The type switches
        /// in CreateHeatexchanger, UpdateType, Calculate, CalculatePressureDrop and the per-type
        /// getters throw on it, while GetEquipmentItem adds only a description for it.
        /// </summary>
        public enum HeatExchangerType
        {
            FinFan,
            ShellAndTube,
            PlateAndFrame,
            NoCooler
        }

        /// <summary>
        /// Keys into the property collection. The string value, not the constant name, is what
        /// indexes the collection, and several values are short codes that differ from their
        /// constant names. Changing a value therefore changes which entry every lookup reaches.
        /// This class is also passed to the resource loader for the static property list below.
        /// </summary>
        public static class PropertyName
        {
            public const string SubType = "HeatExchangerSubType";
            public const string NumberOfTrains = "NumberOfTrains";
            public const string CapacityPerTrain = "CapacityPerTrain";
            public const string FluidDensity = "Rho_t";
            public const string FluidSpecificHeatCapacity = "Cp_t";
            public const string FluidTempIn = "Tin_t";
            public const string FluidTempOut = "Tout_t";
            public const string FluidViscosity = "mu_t";
            public const string CrudeFlowRate = "W_t";
            public const string ShellDuty = "Q_s";
            public const string DesignPressure = "P_t";
            public const string PressureDropChange = "PressureDropChange";
            public const string InputStreamPressure = "InputStreamPressure";

            /// <summary>
            /// Shell-and-tube inputs. The two medium temperatures are also the ones CopyQValuesOut
            /// sends to plate-and-frame sizing, and Calculate sets them for both of those types.
            /// </summary>
            public const string SATMediumTempIn = "SATTin_s";
            public const string SATMediumTempOut = "SATTout_s";
            public const string SATHeatTransferCoeff = "SATU";
            public const string SATShellsidePasses = "SATNps";
            public const string SATTubesidePasses = "SATNpt";
            public const string SATTubePitch = "SATPt";
            public const string SATTubeLength = "SATL";
            public const string SATTubeOuterDiameter = "SATdo_t";
            public const string SATShellWorkingStress = "SATS_s";
            public const string SATTubeWorkingStress = "SATS_t";
            public const string SATShellDesignPressure = "SATP_s";
            public const string SATShellMediumFlowRate = "W_s";
            public const string SATShellMediumHeatCapacity = "Cp_s";
            public const string SATShellMediumDensity = "Rho_s";
            public const string SATShellMediumViscosity = "mu_s";
            public const string SATKettle = "Kettle";

            /// <summary>
            /// Fin fan inputs. CopyQValuesOut reads these only when the sizing object is an
            /// ACHeatExchanger, and Calculate rewrites the medium temperatures from the adapter on
            /// every run.
            /// </summary>
            public const string ACHEMediumTempIn = "ACHETin_s";
            public const string ACHEMediumTempOut = "ACHETout_s";
            public const string ACHEHeatTransferCoeff = "ACHEU";
            public const string ACHETubesidePasses = "ACHENpt";
            public const string ACHETubePitch = "ACHEPt";
            public const string ACHETubeLength = "ACHEL";
            public const string ACHETubeOuterDiameter = "ACHEdo_t";

            /// <summary>
            /// Plate-and-frame geometry. ResetProperties sets it to zero at the start of each
            /// calculation, and CopyQValuesIn fills it from a PheHeatExchanger.
            /// </summary>
            public const string PhePlateThickness = "PhePlateThickness";
            public const string PheAreaPerPlate = "PheAreaPerPlate";
            public const string PheNumberOfPlates = "PheNumberOfPlates";
            public const string PheSurfaceArea = "PheSurfaceArea";
            public const string PheLength = "PheLength";
            public const string PheWidth = "PheWidth";
            public const string PheHeight = "PheHeight";

            /// <summary>
            /// Results shared across types. CopyQValuesIn and ZeroThisComponent write them, and the
            /// all-trains getters and GetEquipmentItem read them.
            /// </summary>
            public const string DryWeight = "Wt_d";
            public const string Area = "Area";
            public const string InsideDiameter = "Di_s";
            public const string FoundationArea = "F_A";
            public const string NumberOfUnits = "NoUnits";
            public const string Power = "Power";

            public const string ComponentLocked = "ComponentLocked";
        }

        /// <summary>
        /// Thrown by Flash when the inlet mass flow is zero. Calculate's catch passes the message
        /// on as a calculation failure.
        /// </summary>
        private const string ERROR_NO_FLOW_IN = "Component has no input flow.";

        #endregion

        #region Data

        /// <summary>
        /// Refers to the same collection as _qPropTE, captured in the constructor. Methods here
        /// read and write through either name.
        /// </summary>
        private RalnoTo.Questor.Core.QProperties _prop;
        /// <summary>
        /// The current sizing object, replaced by CreateHeatexchanger. Calculate builds a fresh one
        /// on every run, so no sizing state carries over from one calculation to the next.
        /// </summary>
        private HeatExchangerMain heatExchanger;
        private IHeatExchangerAdapter _adapter;
        private static readonly log4net.ILog log =
           log4net.LogManager.GetLogger(typeof(HeatExchanger));

        /// <summary>
        /// Loaded once for the whole class from the named resource. InitPropertiesInstance
        /// refreshes unit categories against it for each new instance.
        /// </summary>
        private static QProperties _PropertyListForType =
            QFieldDevComponent.GetPropertiesFromResource("HeatExchanger.QProperties.xml", typeof(PropertyName));

        #endregion

        #region Properties

        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Attaches validators that depend on the exchanger type. The inlet temperature and both
        /// shell-and-tube medium temperatures get a temperature check. The outlet temperature gets
        /// a driving-force check against the inlet and medium temperatures only when the adapter
        /// asks for one; otherwise it gets the plain temperature check. This method reads _adapter,
        /// so the constructor must store the adapter before calling it.
        /// </summary>
        private void InitCustomQValueValidators()
        {
            // Every validator below receives this same SubType QValue.
            QValue qSubType = _qPropTE[PropertyName.SubType];

            QValue qFluidTempIn = _qPropTE[PropertyName.FluidTempIn];
            qFluidTempIn.Validator = new HeatExTemperatureQValueValidator(qSubType);
            _qPropTE[PropertyName.SATMediumTempIn].Validator = new HeatExTemperatureQValueValidator(qSubType);
            _qPropTE[PropertyName.SATMediumTempOut].Validator = new HeatExTemperatureQValueValidator(qSubType);

            QValue qFluidTempOut = _qPropTE[PropertyName.FluidTempOut];
            if (_adapter.HasTemperatureDrivingForceValidator)
            {
                QValue qACHETempIn = _qPropTE[PropertyName.ACHEMediumTempIn];
                QValue qSATTempInShell = _qPropTE[PropertyName.SATMediumTempIn];
                QValue qSATTempInTube = _qPropTE[PropertyName.SATMediumTempIn];
                qFluidTempOut.Validator = new HeatExDrivingForceQValueValidator(
                    qSubType, qFluidTempIn, qACHETempIn, qSATTempInShell, qSATTempInTube);
            }
            else
            {
                qFluidTempOut.Validator = new HeatExTemperatureQValueValidator(qSubType);
            }

            _qPropTE[PropertyName.DesignPressure].Validator = new HeatExDesignPressureQValueValidator(qSubType);
        }

        #endregion

        /// <summary>
        /// Holds the result of the most recent Flash, or the inlet stream's data after a failure.
        /// OilStream exposes it. AssignAdapterQValues reads its heat duty before Flash replaces it,
        /// so that read sees the previous run's outlet.
        /// </summary>
        internal QStream OutputOilStream = new QStream();

        /// <summary>
        /// The order matters. The adapter must be stored before the validators query it. _prop must
        /// refer to _qPropTE before SetDefaults writes through it. UpdateType needs the SubType
        /// that SetDefaults sets, so a new instance starts with a shell-and-tube sizing object.
        /// </summary>
        public HeatExchanger(string name, IHeatExchangerAdapter adapter) : base(name, adapter)
        {
            if (adapter != null) adapter.ChildComponent = this;
            _adapter = adapter;
            InitPropertiesInstance();
            InitCustomQValueValidators();
            _prop = _qPropTE;
            SetDefaults();
            UpdateType();
        }

        /// <summary>
        /// Initial values, written once at construction, with SubType set to ShellAndTube.
        /// Calculate later overwrites most of the process values from the adapter's inlet stream.
        /// </summary>
        private void SetDefaults()
        {
            _prop[PropertyName.SubType].Parse((int)HeatExchangerType.ShellAndTube);
            _prop[PropertyName.PressureDropChange].Parse(0.5, QUnitID.Pressure_change_bar);
            _prop[PropertyName.FluidTempIn].Parse(343.15, QUnitID.Temperature_Kelvin);
            _prop[PropertyName.FluidTempOut].Parse(303.15, QUnitID.Temperature_Kelvin);
            _prop[PropertyName.DesignPressure].Parse(1910295, QUnitID.Design_pressure_Newtons_per_square_metre);
            _prop[PropertyName.CrudeFlowRate].Parse(40, QUnitID.Mass_flow_Kilograms_per_second);
            _prop[PropertyName.FluidViscosity].Parse(0.0005, QUnitID.Viscosity_Centipoise);
            _prop[PropertyName.FluidDensity].Parse(980, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            _prop[PropertyName.ShellDuty].Parse(4900380, QUnitID.Mechanical_power_Watts);
            _prop[PropertyName.FluidSpecificHeatCapacity].Parse(2300, QUnitID.Specific_heat_capacity_Joules_per_kilogram_per_Kelvin);
            _prop[PropertyName.ComponentLocked].Parse(true);
        }

        /// <summary>
        /// Runs at the start of each Calculate. The values set here replace whatever these
        /// properties held, including edits made since the last run. The train count and capacity
        /// per train are reset here and then recomputed straight after by CalculateNumberOfTrains
        /// and CalculateCapacityPerTrain. The plate-and-frame geometry stays at zero until
        /// CopyQValuesIn fills it.
        /// </summary>
        private void ResetProperties()
        {
            _prop[PropertyName.NumberOfTrains].Parse(1);
            _prop[PropertyName.CapacityPerTrain].Parse(100.0, QUnitID.Dimensionless_Dimensionless);
            _prop[PropertyName.SATMediumTempIn].Parse(291.15, QUnitID.Temperature_Kelvin);
            _prop[PropertyName.SATMediumTempOut].Parse(301.15, QUnitID.Temperature_Kelvin);
            _prop[PropertyName.SATHeatTransferCoeff].Parse(471, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_degree_Centigrade);
            _prop[PropertyName.SATShellsidePasses].Parse(1);
            _prop[PropertyName.SATTubesidePasses].Parse(2);
            _prop[PropertyName.SATTubeLength].Parse(4.88, QUnitID.Length_Metres);
            _prop[PropertyName.SATTubeOuterDiameter].Parse(0.0191, QUnitID.Length_Metres);
            _prop[PropertyName.SATTubePitch].Parse(0.0254, QUnitID.Length_Metres);
            _prop[PropertyName.SATShellWorkingStress].Parse(1.55e8, QUnitID.Stress_Newtons_per_square_metre);
            _prop[PropertyName.SATTubeWorkingStress].Parse(1.37895146e8, QUnitID.Stress_Newtons_per_square_metre);
            _prop[PropertyName.SATShellDesignPressure].Parse(2066300, QUnitID.Pressure_Newtons_per_square_metre);
            _prop[PropertyName.SATShellMediumFlowRate].Parse(30, QUnitID.Mass_flow_Kilograms_per_second);
            _prop[PropertyName.SATShellMediumDensity].Parse(1000, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            _prop[PropertyName.SATShellMediumHeatCapacity].Parse(4200, QUnitID.Specific_heat_capacity_Joules_per_kilogram_per_Kelvin);
            _prop[PropertyName.SATShellMediumViscosity].Parse(1, QUnitID.Viscosity_Centipoise);
            // The fin fan medium inlet starts at the adapter's maximum ambient air temperature in
            // °C. Calculate sets it again for fin fan units.
            _prop[PropertyName.ACHEMediumTempIn].Parse(_adapter.MaxAmbientAirTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);
            _prop[PropertyName.ACHEMediumTempOut].Parse(333.15, QUnitID.Temperature_Kelvin);
            _prop[PropertyName.ACHEHeatTransferCoeff].Parse(14, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_degree_Centigrade);
            _prop[PropertyName.ACHETubesidePasses].Parse(1);
            _prop[PropertyName.ACHETubeLength].Parse(7.3152, QUnitID.Length_Metres);
            _prop[PropertyName.ACHETubeOuterDiameter].Parse(0.0254, QUnitID.Length_Metres);
            _prop[PropertyName.ACHETubePitch].Parse(0.0572, QUnitID.Length_Metres);
            _prop[PropertyName.PhePlateThickness].Parse(0.0, QUnitID.Length_Millimetres);
            _prop[PropertyName.PheAreaPerPlate].Parse(0.0, QUnitID.Area_Square_metre);
            _prop[PropertyName.PheNumberOfPlates].Parse(0, QUnitID.Dimensionless_Dimensionless);
            _prop[PropertyName.PheSurfaceArea].Parse(0.0, QUnitID.Area_Square_metre);
            _prop[PropertyName.PheLength].Parse(0.0, QUnitID.Length_Metres);
            _prop[PropertyName.PheWidth].Parse(0.0, QUnitID.Length_Metres);
            _prop[PropertyName.PheHeight].Parse(0.0, QUnitID.Length_Metres);
        }

        /// <summary>
        /// Reads the sizing results back into the properties after heatExchanger.Calculate. The
        /// switch picks the outputs each sizing class provides. A null or any other kind of sizing
        /// object reaches the default and throws, which Calculate's catch reports. Heat capacity,
        /// foundation area and dry weight are then read from the base sizing object, whatever its
        /// type.
        /// </summary>
        private void CopyQValuesIn()
        {
            switch (heatExchanger)
            {
                case ACHeatExchanger achex:
                    _prop[PropertyName.ACHETubePitch].Parse(achex.TubesidePitch, QUnitID.Length_Metres);
                    _prop[PropertyName.ACHETubeLength].Parse(achex.TubesideLength, QUnitID.Length_Metres);
                    _prop[PropertyName.ACHETubeOuterDiameter].Parse(achex.TubesideOuterDiameter, QUnitID.Length_Metres);
                    _prop[PropertyName.NumberOfUnits].Parse(achex.NoACHEUnits);
                    _prop[PropertyName.Power].Parse(achex.Power, QUnitID.Mechanical_power_Watts);
                    break;
                case SATHeatExchanger sathex:
                    _prop[PropertyName.SATShellMediumFlowRate].Parse(sathex.MediumFlowRate, QUnitID.Mass_flow_Kilograms_per_second);
                    _prop[PropertyName.SATShellMediumDensity].Parse(sathex.MediumDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
                    _prop[PropertyName.SATShellMediumViscosity].Parse(sathex.MediumViscosity, QUnitID.Viscosity_Newton_second_per_square_metre);
                    _prop[PropertyName.SATShellMediumHeatCapacity].Parse(sathex.MediumSpecificHeatCapacity, QUnitID.Specific_heat_capacity_Joules_per_kilogram_per_Kelvin);
                    _prop[PropertyName.DesignPressure].Parse(sathex.DesignPressure, QUnitID.Design_pressure_Newtons_per_square_metre);
                    _prop[PropertyName.SATHeatTransferCoeff].Parse(sathex.HeatTransferCoeff, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
                    _prop[PropertyName.InsideDiameter].Parse(sathex.ShellInsideDiameter, QUnitID.Length_Metres);
                    _prop[PropertyName.Area].Parse(sathex.SurfaceArea, QUnitID.Area_Square_metre);
                    break;
                case PheHeatExchanger plehex:
                    _prop[PropertyName.PhePlateThickness].Parse(plehex.PlateThickness_mm, QUnitID.Length_Millimetres);
                    _prop[PropertyName.PheAreaPerPlate].Parse(plehex.AreaPerPlate_m2, QUnitID.Area_Square_metre);
                    _prop[PropertyName.PheNumberOfPlates].Parse(plehex.PlatesPerUnit, QUnitID.Dimensionless_Dimensionless);
                    _prop[PropertyName.PheSurfaceArea].Parse(plehex.SurfaceArea_m2, QUnitID.Area_Square_metre);
                    _prop[PropertyName.PheLength].Parse(plehex.Length_m, QUnitID.Length_Metres);
                    _prop[PropertyName.PheWidth].Parse(plehex.Width_m, QUnitID.Length_Metres);
                    _prop[PropertyName.PheHeight].Parse(plehex.Height_m, QUnitID.Length_Metres);
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(heatExchanger), heatExchanger, "Unknown heat exchanger type.");
            }

            _prop[PropertyName.FluidSpecificHeatCapacity].Parse(heatExchanger.FluidHeatCapacity, QUnitID.Specific_heat_capacity_Joules_per_kilogram_per_Kelvin);
            _prop[PropertyName.FoundationArea].Parse(heatExchanger.FoundationArea, QUnitID.Area_Square_metre);
            _prop[PropertyName.DryWeight].Parse(heatExchanger.DryWeight, QUnitID.Mass_Kilograms);
        }

        /// <summary>
        /// Puts the component into a known empty state. The outputs for the current sizing class,
        /// foundation area and dry weight are set to zero, and the output stream takes the inlet
        /// stream's data, so the stream leaving this unit matches the one entering it. Flash calls
        /// this before throwing on zero flow, and Calculate's catch calls it too. A null sizing
        /// object reaches the default and throws.
        /// </summary>
        private void ZeroThisComponent()
        {
            switch (heatExchanger)
            {
                case ACHeatExchanger _:
                    _prop[PropertyName.ACHETubeLength].Parse(0, QUnitID.Length_Metres);
                    _prop[PropertyName.ACHETubeOuterDiameter].Parse(0, QUnitID.Length_Metres);
                    _prop[PropertyName.NumberOfUnits].Parse(0);
                    _prop[PropertyName.Power].Parse(0, QUnitID.Mechanical_power_Watts);
                    _prop[PropertyName.ShellDuty].Parse(0, QUnitID.Mechanical_power_Watts);
                    break;
                case SATHeatExchanger _:
                    _prop[PropertyName.Area].Parse(0, QUnitID.Area_Square_metre);
                    _prop[PropertyName.NumberOfUnits].Parse(0);
                    _prop[PropertyName.Power].Parse(0, QUnitID.Mechanical_power_Watts);
                    _prop[PropertyName.ShellDuty].Parse(0, QUnitID.Mechanical_power_Watts);
                    _prop[PropertyName.InsideDiameter].Parse(0, QUnitID.Length_Millimetres);
                    _prop[PropertyName.SATTubeLength].Parse(0, QUnitID.Length_Metres);
                    break;
                case PheHeatExchanger _:
                    _prop[PropertyName.Area].Parse(0, QUnitID.Area_Square_metre);
                    _prop[PropertyName.NumberOfUnits].Parse(0, QUnitID.Dimensionless_Dimensionless);
                    _prop[PropertyName.Power].Parse(0, QUnitID.Mechanical_power_Watts);
                    _prop[PropertyName.ShellDuty].Parse(0.0, QUnitID.Mechanical_power_Watts);
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(heatExchanger), heatExchanger, "Unknown heat exchanger type.");
            }

            _prop[PropertyName.FoundationArea].Parse(0, QUnitID.Area_Square_metre);
            _prop[PropertyName.DryWeight].Parse(0, QUnitID.Mass_Kilograms);

            if (Adapter != null)
            {
                OutputOilStream.CopyStreamData(Adapter.streamIn);
            }
        }

        /// <summary>
        /// Feeds the properties into the sizing object. Flow and duty are for one train: the flow
        /// property already holds one train's flow, and the duty is scaled here, so 4.9 MW at 50 %
        /// capacity per train gives 2.45 MW.
        /// </summary>
        private void CopyQValuesOut()
        {
            // Converts the percentage to a fraction: 50 % per train gives 0.5, so a 4.9 MW duty
            // becomes 2.45 MW below.
            double capPerTrain = _prop[PropertyName.CapacityPerTrain].ToDouble(QUnitID.Dimensionless_Dimensionless) / 100.0;
            heatExchanger.CrudeFlowRate = _prop[PropertyName.CrudeFlowRate].ToDouble(QUnitID.Mass_flow_Kilograms_per_second);
            heatExchanger.FluidTempIn = _prop[PropertyName.FluidTempIn].ToDouble(QUnitID.Temperature_Kelvin);
            heatExchanger.FluidTempOut = _prop[PropertyName.FluidTempOut].ToDouble(QUnitID.Temperature_Kelvin);
            heatExchanger.ShellDuty = _prop[PropertyName.ShellDuty].ToDouble(QUnitID.Mechanical_power_Watts) * capPerTrain;
            heatExchanger.FluidViscosity = _prop[PropertyName.FluidViscosity].ToDouble(QUnitID.Viscosity_Newton_second_per_square_metre);
            heatExchanger.FluidDensity = _prop[PropertyName.FluidDensity].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);  
            heatExchanger.FluidHeatCapacity = _prop[PropertyName.FluidSpecificHeatCapacity].ToDouble(QUnitID.Specific_heat_capacity_Joules_per_kilogram_per_Kelvin);

            // Type-specific inputs. Plate-and-frame reuses the shell-and-tube medium temperatures.
            // It takes the total gas, oil and water flows straight from the adapter's inlet
            // stream, not from the per-train flow property, together with the train count and the
            // capacity per train.
            switch (heatExchanger)
            {
                case ACHeatExchanger achex:
                    heatExchanger.MediumTempIn = _prop[PropertyName.ACHEMediumTempIn].ToDouble(QUnitID.Temperature_Kelvin);
                    heatExchanger.MediumTempOut = _prop[PropertyName.ACHEMediumTempOut].ToDouble(QUnitID.Temperature_Kelvin);
                    heatExchanger.TubesidePasses = _prop[PropertyName.ACHETubesidePasses].ToInt();
                    achex.TubesidePitch = _prop[PropertyName.ACHETubePitch].ToDouble(QUnitID.Length_Metres);
                    achex.TubesideLength = _prop[PropertyName.ACHETubeLength].ToDouble(QUnitID.Length_Metres);
                    achex.TubesideOuterDiameter = _prop[PropertyName.ACHETubeOuterDiameter].ToDouble(QUnitID.Length_Metres);
                    break;
                case SATHeatExchanger sathex:
                    heatExchanger.MediumTempIn = _prop[PropertyName.SATMediumTempIn].ToDouble(QUnitID.Temperature_Kelvin);
                    heatExchanger.MediumTempOut = _prop[PropertyName.SATMediumTempOut].ToDouble(QUnitID.Temperature_Kelvin);
                    heatExchanger.ShellidePasses = _prop[PropertyName.SATShellsidePasses].ToInt();
                    heatExchanger.TubesidePasses = _prop[PropertyName.SATTubesidePasses].ToInt();
                    sathex.MediumFlowRate = _prop[PropertyName.SATShellMediumFlowRate].ToDouble(QUnitID.Mass_flow_Kilograms_per_second);
                    sathex.MediumDensity = _prop[PropertyName.SATShellMediumDensity].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
                    sathex.MediumViscosity = _prop[PropertyName.SATShellMediumViscosity].ToDouble(QUnitID.Viscosity_Newton_second_per_square_metre);
                    sathex.MediumSpecificHeatCapacity = _prop[PropertyName.SATShellMediumHeatCapacity].ToDouble(QUnitID.Specific_heat_capacity_Joules_per_kilogram_per_Kelvin);
                    sathex.DesignPressure = _prop[PropertyName.DesignPressure].ToDouble(QUnitID.Design_pressure_Newtons_per_square_metre);
                    sathex.HeatTransferCoeff = _prop[PropertyName.SATHeatTransferCoeff].ToDouble(QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
                    sathex.ShellWorkingStress = _prop[PropertyName.SATShellWorkingStress].ToDouble(QUnitID.Stress_Newtons_per_square_metre);
                    sathex.TubeWorkingStress = _prop[PropertyName.SATTubeWorkingStress].ToDouble(QUnitID.Stress_Newtons_per_square_metre);
                    sathex.DesignPressureShell = _prop[PropertyName.SATShellDesignPressure].ToDouble(QUnitID.Pressure_Newtons_per_square_metre);
                    sathex.IsKettle = _prop[PropertyName.SATKettle].ToBoolean();
                    break;
                case PheHeatExchanger plehex:
                    heatExchanger.MediumTempIn = _prop[PropertyName.SATMediumTempIn].ToDouble(QUnitID.Temperature_Kelvin);
                    heatExchanger.MediumTempOut = _prop[PropertyName.SATMediumTempOut].ToDouble(QUnitID.Temperature_Kelvin);
                    plehex.DesignCapacityPerTrain = _prop[PropertyName.CapacityPerTrain].ToDouble();
                    plehex.TotalGasMassFlowKgPerS = _adapter.streamIn.GasMassFlow;
                    plehex.TotalOilMassFlowKgPerS = _adapter.streamIn.HCMassFlow;
                    plehex.IsAcidGas = _adapter.IsAcidGas;
                    plehex.NumberOfTrains = _prop[PropertyName.NumberOfTrains].ToInt();
                    plehex.OilDensityKgPerM3 = _adapter.streamIn.HCDensity;
                    plehex.TotalWaterMassFlowKgPerS = _adapter.streamIn.WaterMassFlow;
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(heatExchanger), heatExchanger, "Unknown heat exchanger type.");
            }
        }

        /// <summary>
        /// Always builds a new sizing object for the type, discarding the old one and anything it
        /// held. NoCooler, and any value outside the enum, throws.
        /// </summary>
        private void CreateHeatexchanger(HeatExchangerType type)
        {
            switch (type)
            {
                case HeatExchangerType.FinFan:
                    heatExchanger = new ACHeatExchanger(TechnicalGlobalDatabase);
                    break;
                case HeatExchangerType.ShellAndTube:
                    heatExchanger = new SATHeatExchanger(TechnicalGlobalDatabase);
                    break;
                case HeatExchangerType.PlateAndFrame:
                    heatExchanger = new PheHeatExchanger(TechnicalGlobalDatabase);
                    break;
                default:
                    throw new ApplicationException("CreateHeatExchanger passed invalid exchanger type");
            }
        }

        /// <summary>
        /// Copies the inlet stream's conditions into the properties and then flashes. The outlet
        /// temperature comes from the adapter's MixStreamIn when one exists; otherwise the property
        /// keeps its earlier value. The duty written here is the inlet duty minus the previous
        /// outlet duty. Flash either overwrites ShellDuty or throws, so this value only reaches the
        /// debug log.
        /// </summary>
        private void AssignAdapterQValues()
        {
            if (_adapter == null)
            {
                return;
            }

            QStream leanOilStream = Adapter.streamIn;
            
            _ = leanOilStream.TotalMassFlow;
            // CapacityPerTrain is a percentage set earlier in Calculate, so 50 gives 0.5.
            double capPerTrain = _prop[PropertyName.CapacityPerTrain].ToDouble(QUnitID.Dimensionless_Dimensionless) / 100.0;

            _prop[PropertyName.FluidTempIn].Parse(leanOilStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);            
            _prop[PropertyName.ShellDuty].Parse((leanOilStream.TotalHeatDuty - OutputOilStream.TotalHeatDuty) * capPerTrain, QUnitID.Mechanical_power_Watts);
            _prop[PropertyName.FluidDensity].Parse(leanOilStream.TotalDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            // The flow is scaled to one train: 40 kg/s entering at 50 % per train stores 20 kg/s.
            _prop[PropertyName.CrudeFlowRate].Parse(leanOilStream.TotalMassFlow * capPerTrain, QUnitID.Mass_flow_Kilograms_per_second);
            // Within this class, this value is read only as the operating pressure column in
            // GetEquipmentItem.
            _prop[PropertyName.InputStreamPressure].Parse(leanOilStream.Pressure, QUnitID.Design_pressure_Bar_gauge);

            if (_adapter.MixStreamIn != null)
            {
                _prop[PropertyName.FluidTempOut].Parse(_adapter.MixStreamIn.Temperature, QUnitID.Temperature_Degrees_Centigrade);
            }

            log.Debug("HEAT EXCHANGER LOGGING: NAME=" + Name.ToString());
            log.Debug(_prop[PropertyName.FluidTempIn].ToString());
            log.Debug(_prop[PropertyName.ShellDuty].ToString());
            log.Debug(_prop[PropertyName.FluidDensity].ToString());
            log.Debug(_prop[PropertyName.CrudeFlowRate].ToString());
            log.Debug(_prop[PropertyName.DesignPressure].ToString());
            log.Debug(_prop[PropertyName.FluidTempOut].ToString());
            log.Debug("S_IN DUTY=" + leanOilStream.TotalHeatDuty);
            log.Debug("S_IN DUTY=" + OutputOilStream.TotalHeatDuty);

            // Must run after the temperatures above are written, because Flash reads the inlet and
            // outlet temperature properties.
            Flash();
        }

        /// <summary>
        /// Keeps the sizing object in step with the SubType property. It creates one only if none
        /// exists, or if the object's exact class differs from the one the type needs. The check
        /// uses GetType, so a subclass of the wanted class also counts as a mismatch. When the type
        /// already matches, the existing object and its results are kept.
        /// </summary>
        public void UpdateType()
        {
            HeatExchangerType type = HxType;
            if (heatExchanger == null)
            {
                // Hit this constructor from HeatExchanger(string, IHeatExchangerAdapter) first time through
                CreateHeatexchanger(type);
            }
            else
            {
                bool heatExchangerTypeNeedsToBeChanged;
                Type leanOilStreamExchangerType = heatExchanger.GetType();

                switch (type)
                {
                    case HeatExchangerType.FinFan:
                        heatExchangerTypeNeedsToBeChanged = leanOilStreamExchangerType != typeof(ACHeatExchanger);
                        break;
                    case HeatExchangerType.ShellAndTube:
                        heatExchangerTypeNeedsToBeChanged = leanOilStreamExchangerType != typeof(SATHeatExchanger);
                        break;
                    case HeatExchangerType.PlateAndFrame:
                        heatExchangerTypeNeedsToBeChanged = leanOilStreamExchangerType != typeof(PheHeatExchanger);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(type), type, "Unknown heat exchanger type.");
                }

                if (heatExchangerTypeNeedsToBeChanged)
                {
                    CreateHeatexchanger(type);
                }
            }
        }

        #region IQTechnicalEngine Members

        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// The whole calculation pipeline. The property steps before the try read the adapter's
        /// stream, and their exceptions go to the caller. From AssignAdapterQValues on, any
        /// exception, including the no-flow error from Flash, is caught and reported. The outputs
        /// are then zeroed and the inlet stream is passed through.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            ResetProperties();

            CalculateDesignPressure();
            CalculateNumberOfTrains();
            CalculateCapacityPerTrain();
            CalculateTemperatureIn();
            CalculateTemperatureOut();
            CalculatePressureDrop();

            try
            {
                AssignAdapterQValues();

                // This is the same value HxType returns, taken from the SubType property rather
                // than from the current sizing object.
                HeatExchangerType type = (HeatExchangerType)_prop[PropertyName.SubType].ToInt();
                switch (type)
                {
                    case HeatExchangerType.FinFan:
                        // Fin fan air side: in at the adapter's maximum ambient temperature and
                        // out 30 °C above it, so 35 °C in gives 65 °C out. The shell-and-tube
                        // medium inlet is also set to the coolant temperature here.
                        _prop[PropertyName.ACHEMediumTempIn].Parse(_adapter.MaxAmbientAirTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);
                        _prop[PropertyName.ACHEMediumTempOut].Parse(_adapter.MaxAmbientAirTemperature_degC + 30, QUnitID.Temperature_Degrees_Centigrade);
                        _prop[PropertyName.SATMediumTempIn].Parse(_adapter.CoolantInletTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);
                        break;

                    case HeatExchangerType.ShellAndTube:
                    case HeatExchangerType.PlateAndFrame:
                        // IsCooler compares the FluidTempOut and FluidTempIn properties as
                        // AssignAdapterQValues left them. The 5 °C adjustment in Flash changes
                        // only its local outlet temperature, not the property.
                        if (IsCooler)
                        {
                            // The cooling medium rises 10 K across the unit, so coolant entering
                            // at 20 °C leaves at 30 °C.
                            _prop[PropertyName.SATMediumTempIn].Parse(_adapter.CoolantInletTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);
                            double tIn = _prop[PropertyName.SATMediumTempIn].ToDouble(QUnitID.Temperature_Kelvin);
                            _prop[PropertyName.SATMediumTempOut].Parse(tIn + 10.0, QUnitID.Temperature_Kelvin);
                        }
                        else
                        {
                            // The heating medium enters at 175 °C and leaves 40 K cooler, at 135
                            // °C.
                            _prop[PropertyName.SATMediumTempIn].Parse(175.0 + 273.15, QUnitID.Temperature_Kelvin);
                            double tIn = _prop[PropertyName.SATMediumTempIn].ToDouble(QUnitID.Temperature_Kelvin);
                            _prop[PropertyName.SATMediumTempOut].Parse(tIn - 40.0, QUnitID.Temperature_Kelvin);
                        }
                        break;

                    default:
                        throw new ArgumentOutOfRangeException(nameof(type), type, "Unknown heat exchanger type.");
                }

                // The back end might not set Kettle if the type is not SATHeatExchanger
                if (_prop[PropertyName.SATKettle].IsNull)
                {
                    // Gives CopyQValuesOut a value to read with ToBoolean for the shell-and-tube
                    // case.
                    _prop[PropertyName.SATKettle].Parse(false);
                }

                // A fresh sizing object for the type just read. CopyQValuesOut must come next so
                // the object has its inputs before Calculate runs, and CopyQValuesIn must come
                // after Calculate to read the results.
                CreateHeatexchanger(type);
                CopyQValuesOut();
                heatExchanger.Calculate();
                CopyQValuesIn();
                Validate();
            }
            catch (Exception e)
            {
                // Reports the message, then zeroes the outputs. OilStream returns OutputOilStream
                // itself, so the copy below leaves the output holding the inlet stream's data.
                RaiseCalculationFailureMessage(e.Message);

                ZeroThisComponent();

                if (Adapter != null)
                {
                    OilStream.CopyStreamData(Adapter.streamIn);
                }
            }
        }

        private void CalculateDesignPressure()
        {
            // The design pressure is 10 % above the inlet pressure. With the adapter's option on,
            // the larger of the two values wins: an inlet of 20 barg gives 22 barg, a specific
            // value of 25 barg gives 25, and a specific value of 18 barg leaves 22.
            double designPressure_barg = Adapter.streamIn.Pressure * 1.1;

            if (Adapter.UseSpecificDesignPressure)
            {
                // User specifies design pressure and it is greater than 1.1*input stream pressure
                designPressure_barg = Math.Max(designPressure_barg, Adapter.SpecificDesignPressure_barg);
            }

            _prop[PropertyName.DesignPressure].Parse(designPressure_barg, QUnitID.Design_pressure_Bar_gauge);
        }

        /// <summary>
        /// Starts from one train. A gas processing cooler splits the gas flow using the adapter's
        /// per-train maximum, one limit for fin fans and another for every other type.
        /// Plate-and-frame then replaces whatever the gas branch gave with a count based on liquid
        /// volume flow.
        /// </summary>
        private void CalculateNumberOfTrains()
        {
            int numericTrains = 1;

            if (Adapter.IsGasProcessingCooler)
            {
                double gasFlowRate = Adapter.streamIn.GasEquivalentFlowMMScfperDay;
                if (HxType == HeatExchangerType.FinFan)
                {
                    // A plate-and-frame gas cooler takes the other branch, but its result is
                    // replaced below.
                    numericTrains = Maths.RoundUp(gasFlowRate / Adapter.maximumFlowPerTrainFinFan_MMscfd);
                }
                else
                {
                    numericTrains = Maths.RoundUp(gasFlowRate / Adapter.maximumFlowPerTrainShellTube_MMscfd);
                }
            }

            if (HxType == HeatExchangerType.PlateAndFrame)
            {
                double hCLiquidVolFlow = Adapter.streamIn.LiquidVolumeFlow;
                // Convert m3/day to m3/h, then divide by 15000, rounding up to the nearest whole value
                numericTrains = Maths.RoundUp(CoreUnitDatabase.Convert(
                                                  QUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_day, QUnitID.Liquid_volume_flow_Cubic_metres_per_hour,
                                                  hCLiquidVolFlow) / 15000);
            }

            _prop[PropertyName.NumberOfTrains].Parse(numericTrains, QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// Splits 100 % evenly, so 3 trains give 33.33 % each. Zero trains leave the value at 100 %
        /// and avoid dividing by zero.
        /// </summary>
        private void CalculateCapacityPerTrain()
        {
            int numTrains = _prop[PropertyName.NumberOfTrains].ToInt();
            double capacityPerTrain = 100.0;
            if (numTrains != 0)
            {
                capacityPerTrain = 100.0 / numTrains;
            }

            _prop[PropertyName.CapacityPerTrain].Parse(capacityPerTrain, QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// AssignAdapterQValues writes the same inlet temperature again later in Calculate.
        /// </summary>
        private void CalculateTemperatureIn()
        {
            QStream leanOilStream = Adapter.streamIn;
            _prop[PropertyName.FluidTempIn].Parse(leanOilStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);
        }

        private void CalculateTemperatureOut()
        {
        }

        /// <summary>
        /// Picks the largest allowed drop for the type: 0.5 bar for fin fan and shell-and-tube, 1.0
        /// bar for plate-and-frame. Unless the adapter says the inlet pressure already comes from
        /// the drop, the drop is limited so the outlet stays at or above one atmosphere. With an
        /// atmospheric value A and a 0.5 bar limit, an inlet at A + 0.2 gives a 0.2 bar drop, and
        /// an inlet below A gives zero. Flash subtracts the result from the inlet pressure.
        /// </summary>
        private void CalculatePressureDrop()
        {
            double pressureDrop_barg;
            switch (HxType)
            {
                case HeatExchangerType.FinFan: 
                case HeatExchangerType.ShellAndTube:
                    pressureDrop_barg = 0.5;
                    break;
                case HeatExchangerType.PlateAndFrame:
                    pressureDrop_barg = 1.0; 
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(HxType), HxType, "Unknown heat exchanger type.");
            }

            double actualPressureDropFromUpstreamUnit_barg;
            if (Adapter.IsInletPressureCalculatedFromPressureDrop)
            {
                // The "Fan/Duty exchanger inlet pressure comes from the pressure drop and BE Pressure 
                // property of the MIX unit" setting is enabled, which means we just use the max pressure 
                // drop for the exchanger type, without worrying about what the pressure coming into the 
                // exchanger is.
                actualPressureDropFromUpstreamUnit_barg = pressureDrop_barg;
            }
            else
            {
                double pFromUpstreamUnit_barg = Adapter.streamIn.Pressure;
                double atmosphericPressure_barg = Pressure.AtmospheresToBara.Calculate(1.0);
                if (pFromUpstreamUnit_barg >= atmosphericPressure_barg + pressureDrop_barg)
                {
                    // The amount of pressure coming in is enough for us to use the max allowable pressure drop 
                    // without running into the pressure floor of atmospheric pressure.
                    actualPressureDropFromUpstreamUnit_barg = pressureDrop_barg;
                }
                else if (pFromUpstreamUnit_barg >= atmosphericPressure_barg)
                {
                    // The amount of pressure coming in is not enough for us to use the max allowable pressure 
                    // drop without running into the pressure floor of atmospheric pressure, but it's still 
                    // more than 1atm, so we just drop the pressure down to 1atm.
                    actualPressureDropFromUpstreamUnit_barg = pFromUpstreamUnit_barg - atmosphericPressure_barg;
                }
                else
                {
                    // The amount of pressure coming in is less than 1atm. Just set the pressure drop to zero.
                    actualPressureDropFromUpstreamUnit_barg = 0;
                }
            }

            _prop[PropertyName.PressureDropChange].Parse(actualPressureDropFromUpstreamUnit_barg, QUnitID.Pressure_change_bar);
        }

        #endregion

        /// <summary>
        /// Returns the OutputOilStream field itself, not a separate object.
        /// </summary>
        public QStream OilStream
        {
            get { return OutputOilStream; }
        }

        /// <summary>
        /// Computes the outlet stream by flashing the inlet at the outlet temperature and a reduced
        /// pressure. It then sets ShellDuty to the outlet heat duty minus the inlet heat duty for
        /// the whole stream, not per train; CopyQValuesOut scales it later. Without an adapter
        /// nothing happens. Zero inlet mass flow zeroes the component and throws ERROR_NO_FLOW_IN.
        /// </summary>
        public void Flash()
        {
            if (_adapter == null) return;

            if (_adapter.streamIn.TotalMassFlow == 0.0)
            {
                ZeroThisComponent();
                throw new ApplicationException(ERROR_NO_FLOW_IN);
            }

            double tOut = 0.0;
            double pres = 0.0;

            QStream streamIn = _adapter.streamIn;

            tOut = _prop[PropertyName.FluidTempOut].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            double fluidTempIn = _prop[PropertyName.FluidTempIn].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            // Make sure Tout is at least 5C different from input temperature.
            if (Math.Abs(fluidTempIn - tOut) < 5)
            {
                string upOrDown;
                // An inlet of 40 °C with an outlet property of 42 °C gives 45 °C and the "above"
                // warning. An outlet of 38 °C gives 35 °C and the "below" warning. Equal
                // temperatures take the "below" branch.
                if (fluidTempIn < tOut)
                {
                    upOrDown = "above";
                    tOut = fluidTempIn + 5;
                }
                else
                {
                    upOrDown = "below";
                    tOut = fluidTempIn - 5;
                }
                
                var msgEvArgs = new QMessageEventArgs(QMessageType.Warning,
                    "Input and output temperatures are within 5°C. Output temperature will be changed to 5°C " + upOrDown + " input.");
                RaiseMessage(msgEvArgs);
            }

            // Set the pressure drop to max with 1.0bara pressure floor.
            pres = streamIn.Pressure - _prop[PropertyName.PressureDropChange].ToDouble(QUnitID.Pressure_change_bar);
            // The result goes through OutputOilStream.CopyStreamData instead of replacing the
            // field, so anything holding OutputOilStream, such as OilStream, still sees the
            // current outlet.
            QStream streamOut = streamIn.Flash(tOut, pres);

            OutputOilStream.CopyStreamData(streamOut);

            _prop[PropertyName.ShellDuty].Parse(OutputOilStream.TotalHeatDuty - streamIn.TotalHeatDuty, QUnitID.Mechanical_power_Watts);
        }

        #region IEquipmentItem Members & Helper functions
        public IHeatExchangerAdapter Adapter
        {
            get { return _adapter; }
            set { _adapter = value; }
        }

        /// <summary>
        /// A unit counts as a cooler only when the outlet property is strictly below the inlet.
        /// Equal temperatures count as heating, which narrows HeatExchangerTypes to the heater
        /// list.
        /// </summary>
        public bool IsCooler
        {
            get
            {
                double fluidTempIn = _prop[PropertyName.FluidTempIn].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                double fluidTempOut = _prop[PropertyName.FluidTempOut].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                return fluidTempOut < fluidTempIn;
            }
        }

        /// <summary>
        /// Pairs a type with its display text. ToString returns the text, so anything that formats
        /// the item shows the name.
        /// </summary>
        public struct HeatExchangerListItem
        {
            public HeatExchangerType Type { get; }
            public string Name { get; }

            public HeatExchangerListItem(HeatExchangerType type, string name)
            {
                Type = type;
                Name = name;
            }

            #region Overrides of ValueType

            public override string ToString()
            { return Name; }

            #endregion
        }

        private static readonly HeatExchangerListItem _hxListItemFinFan = new HeatExchangerListItem(HeatExchangerType.FinFan, "Fin fan");
        private static readonly HeatExchangerListItem _hxListItemPlateAndFrame = new HeatExchangerListItem(HeatExchangerType.PlateAndFrame, "Plate & frame");
        private static readonly HeatExchangerListItem _hxListItemShellAndTube = new HeatExchangerListItem(HeatExchangerType.ShellAndTube, "Shell & tube");

        /// <summary>
        /// The array order is the listing order. Fin fan appears only in the cooler list.
        /// </summary>
        private static readonly HeatExchangerListItem[] _CoolerTypes = new HeatExchangerListItem[] { _hxListItemFinFan, _hxListItemPlateAndFrame, _hxListItemShellAndTube };
        private static readonly HeatExchangerListItem[] _HeaterTypes = new HeatExchangerListItem[] { _hxListItemPlateAndFrame, _hxListItemShellAndTube };
        public HeatExchangerListItem[] HeatExchangerTypes
        {
            get { return IsCooler ? _CoolerTypes : _HeaterTypes; }
        }

        /// <summary>
        /// Allowed pass counts for each type. The getters below return these same shared arrays on
        /// every call.
        /// </summary>
        private static readonly int[] _ACHETubesidePasses = new int[] { 1, 2, 3, 4 };
        private static readonly int[] _SATTubesidePasses = new int[] { 1, 2, 4, 6, 8 };
        private static readonly int[] _SATShellsidePasses = new int[] { 1, 2, 3, 4 };

        /// <summary>
        /// Only shell-and-tube has shellside passes. Every other type, NoCooler included, throws.
        /// </summary>
        public int[] NumShellsidePassesAvailable
        {
            get
            {
                HeatExchangerType hxType = HxType;

                switch (hxType)
                {
                    case HeatExchangerType.FinFan:
                    case HeatExchangerType.PlateAndFrame:
                        throw new System.ArgumentOutOfRangeException(nameof(hxType), hxType, "Heat exchanger type does not support shellside passes.");
                    case HeatExchangerType.ShellAndTube:
                        return _SATShellsidePasses;
                    default:
                        throw new System.ArgumentOutOfRangeException(nameof(hxType), hxType, "Unknown heat exchanger type.");
                }
            }
        }

        /// <summary>
        /// Fin fan and shell-and-tube each have their own list. Plate-and-frame and NoCooler throw.
        /// </summary>
        public int[] NumTubesidePassesAvailable
        {
            get
            {
                HeatExchangerType hxType = HxType;

                switch (hxType)
                {
                    case HeatExchangerType.FinFan:
                        return _ACHETubesidePasses;
                    case HeatExchangerType.PlateAndFrame:
                        throw new System.ArgumentOutOfRangeException(nameof(hxType), hxType, "Plate and frame heat exchanger does not support tubeside passes.");
                    case HeatExchangerType.ShellAndTube:
                        return _SATTubesidePasses;
                    default:
                        throw new System.ArgumentOutOfRangeException(nameof(hxType), hxType, "Unknown heat exchanger type.");
                }
            }
        }

        /// <summary>
        /// Dry weight in tonnes across all trains. A fin fan train holds several units, so its
        /// weight is trains × units × the DryWeight value: 2 × 3 × 5 t gives 30 t. The other types
        /// count one item per train, so 2 × 12 t gives 24 t.
        /// </summary>
        public double DryWeightTeAllTrains
        {
            get
            {
                int numberOfTrains = _qPropTE[PropertyName.NumberOfTrains].ToInt();
                const QUnitID weightUnitId = QUnitID.Mass_Tonnes;

                double val;
                HeatExchangerType heatExchangerType = HxType;
                switch (heatExchangerType)
                {
                    case HeatExchangerType.FinFan:
                        int unitsInEachTrain = _qPropTE[PropertyName.NumberOfUnits].ToInt();
                        double weightPerTrainEach = _qPropTE[PropertyName.DryWeight].ToDouble(weightUnitId);
                        val = numberOfTrains * unitsInEachTrain * weightPerTrainEach;
                        break;
                    case HeatExchangerType.ShellAndTube:
                    case HeatExchangerType.PlateAndFrame:
                        val = numberOfTrains * _qPropTE[PropertyName.DryWeight].ToDouble(weightUnitId);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(heatExchangerType), heatExchangerType, "Unknown heat exchanger type");
                }

                return val;
            }
        }

        /// <summary>
        /// Reads Power in kilowatts and divides by 1000 to give megawatts. For fin fans, the local
        /// named numberOfTrains holds units × power. That is multiplied by the smaller of 100 /
        /// capacity per train and the train count. For example, 4 units × 30 kW is 120 kW; at 50 %
        /// per train with 2 trains the factor is 2, giving 240 kW, or 0.24 MW. A capacity of zero
        /// or less gives zero. The other types use Power as it stands.
        /// </summary>
        public double ElectricalPowerMWAllTrains
        {
            get
            {
                const QUnitID powerUnitId = QUnitID.Mechanical_power_Kilowatts;

                double hcTotalPowerW;
                HeatExchangerType heatExchangerType = HxType;
                switch (heatExchangerType)
                {
                    case HeatExchangerType.FinFan:
                        {
                            int unitsInEachTrain = _qPropTE[PropertyName.NumberOfUnits].ToInt();
                            double powerPerTrainEach_W = _qPropTE[PropertyName.Power].ToDouble(powerUnitId);
                            double numberOfTrains = unitsInEachTrain * powerPerTrainEach_W;
                            double capacityPerTrain = _qPropTE[PropertyName.CapacityPerTrain].ToDouble(QUnitID.Dimensionless_Dimensionless);
                            if (capacityPerTrain > 0)
                            {
                                int totalTrains = _qPropTE[PropertyName.NumberOfTrains].ToInt();
                                double totalCapacityInTrains = Math.Min(100.0 / capacityPerTrain, totalTrains);
                                hcTotalPowerW = numberOfTrains * totalCapacityInTrains;
                            }
                            else
                            {
                                hcTotalPowerW = 0;
                            }
                        }
                        break;
                    case HeatExchangerType.ShellAndTube:
                    case HeatExchangerType.PlateAndFrame:
                        hcTotalPowerW = _qPropTE[PropertyName.Power].ToDouble(powerUnitId);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(heatExchangerType), heatExchangerType, "Unknown heat exchanger type");
                }

                return hcTotalPowerW / 1000;
            }
        }

        /// <summary>
        /// Same pattern as dry weight, using foundation area in square metres: for fin fans, 2
        /// trains × 3 units × 10 m² gives 60 m².
        /// </summary>
        public double FoundationAream2AllTrains
        {
            get
            {
                const QUnitID areaUnitId = QUnitID.Area_Square_metre;
                int numberOfTrains = _qPropTE[PropertyName.NumberOfTrains].ToInt();

                double val;
                HeatExchangerType heatExchangerType = HxType;
                switch (heatExchangerType)
                {
                    case HeatExchangerType.FinFan:
                        int unitsInEachTrain = _qPropTE[PropertyName.NumberOfUnits].ToInt();
                        double areaPerTrainEach = _qPropTE[PropertyName.FoundationArea].ToDouble(areaUnitId);
                        val = numberOfTrains * unitsInEachTrain * areaPerTrainEach;
                        break;
                    case HeatExchangerType.ShellAndTube:
                    case HeatExchangerType.PlateAndFrame:
                        val = numberOfTrains * _qPropTE[PropertyName.FoundationArea].ToDouble(areaUnitId);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(heatExchangerType), heatExchangerType, "Unknown heat exchanger type");
                }

                return val;
            }
        }

        /// <summary>
        /// Read from the SubType property, not from the sizing object. The two can differ until
        /// UpdateType or the next Calculate brings them back in line.
        /// </summary>
        public HeatExchangerType HxType
        {
            get { return (HeatExchangerType) _qPropTE[PropertyName.SubType].ToInt(); }
        }

        /// <summary>
        /// Builds one equipment-list row. The factor is the smaller of 100 / capacity per train and
        /// the train count, and only fin fan power uses it. Shell-and-tube and plate-and-frame
        /// report one item per train at the capacity per train. NoCooler matches no case and gets
        /// only the description.
        /// </summary>
        public EquipmentItem GetEquipmentItem()
        {
            int numTrains = _qPropTE[PropertyName.NumberOfTrains].ToInt();
            double capacityPerTrain = _qPropTE[PropertyName.CapacityPerTrain].ToDouble(QUnitID.Dimensionless_Dimensionless);
            double factor = 0.0;
            if (capacityPerTrain != 0)
            {
                factor = Math.Min(100.0 / capacityPerTrain, numTrains);
            }

            EquipmentItem eqItem = new EquipmentItem();

            switch (HxType)
            {
                case HeatExchangerType.FinFan:
                {
                    // Fin fan rows count every unit in every train: 3 units × 2 trains gives 6
                    // items at 100 / 6 = 16.67 % each. The power column is the per-unit power × 3
                    // × factor, in the Power property's own unit.
                    int unitsInEachTrain = _qPropTE[PropertyName.NumberOfUnits].ToInt();
                    eqItem.AddData(EquipmentListColumn.ItemCount, unitsInEachTrain * numTrains);
                    eqItem.AddData(EquipmentListColumn.CapacityPerItem_pct, unitsInEachTrain == 0 ? 0 : 100.0 / (unitsInEachTrain * numTrains));
                    eqItem.AddData(EquipmentListColumn.Duty, _qPropTE[PropertyName.ShellDuty]);
                    eqItem.AddData(EquipmentListColumn.Power, _qPropTE[PropertyName.Power].QUnitCategory.ID, _qPropTE[PropertyName.Power].QUnit.ID, _qPropTE[PropertyName.Power].ToDouble(_qPropTE[PropertyName.Power].QUnit.ID) * unitsInEachTrain * factor);
                    eqItem.AddData(EquipmentListColumn.PressureOperating, _qPropTE[PropertyName.InputStreamPressure]);
                    eqItem.AddData(EquipmentListColumn.PressureDesign, _qPropTE[PropertyName.DesignPressure]);
                    eqItem.AddData(EquipmentListColumn.TemperatureOperating, _qPropTE[PropertyName.FluidTempOut]);
                    eqItem.AddData(EquipmentListColumn.DryWeight, _qPropTE[PropertyName.DryWeight], unitsInEachTrain*numTrains);
                }
                    break;
                case HeatExchangerType.ShellAndTube:
                    eqItem.AddData(EquipmentListColumn.ItemCount, numTrains);
                    eqItem.AddData(EquipmentListColumn.CapacityPerItem_pct, capacityPerTrain);
                    eqItem.AddData(EquipmentListColumn.Duty, _qPropTE[PropertyName.ShellDuty]);
                    eqItem.AddData(EquipmentListColumn.PressureOperating, _qPropTE[PropertyName.InputStreamPressure]);
                    eqItem.AddData(EquipmentListColumn.PressureDesign, _qPropTE[PropertyName.DesignPressure]);
                    eqItem.AddData(EquipmentListColumn.TemperatureOperating, _qPropTE[PropertyName.FluidTempOut]);
                    eqItem.AddData(EquipmentListColumn.Width, _qPropTE[PropertyName.InsideDiameter]);
                    eqItem.AddData(EquipmentListColumn.DryWeight, _qPropTE[PropertyName.DryWeight], numTrains);
                    break;
                case HeatExchangerType.PlateAndFrame:
                    eqItem.AddData(EquipmentListColumn.ItemCount, numTrains);
                    eqItem.AddData(EquipmentListColumn.CapacityPerItem_pct, capacityPerTrain);
                    eqItem.AddData(EquipmentListColumn.Duty, _qPropTE[PropertyName.ShellDuty]);
                    eqItem.AddData(EquipmentListColumn.PressureOperating, _qPropTE[PropertyName.InputStreamPressure]);
                    eqItem.AddData(EquipmentListColumn.PressureDesign, _qPropTE[PropertyName.DesignPressure]);
                    eqItem.AddData(EquipmentListColumn.TemperatureOperating, _qPropTE[PropertyName.FluidTempOut]);
                    eqItem.AddData(EquipmentListColumn.Width, _qPropTE[PropertyName.PheWidth]);
                    eqItem.AddData(EquipmentListColumn.Height, _qPropTE[PropertyName.PheHeight]);
                    eqItem.AddData(EquipmentListColumn.Length, _qPropTE[PropertyName.PheLength]);
                    eqItem.AddData(EquipmentListColumn.DryWeight, _qPropTE[PropertyName.DryWeight], numTrains);
                    break;
            }

            // The description is the SubType value's text form.
            QValue prop = _qPropTE[PropertyName.SubType];
            string desc = prop.ToString();
            eqItem.AddData(EquipmentListColumn.Description, desc);

            return eqItem;
        }
    #endregion
    }
}
