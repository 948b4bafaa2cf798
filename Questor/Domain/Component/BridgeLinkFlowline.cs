/*
 * Models a flowline between two endpoints supplied by an adapter, and derives its technical
 * properties into the shared property set _qPropTE. Calculate, Recalculate and SwapEndpoints each
 * run the full pass in CalculateBridgeLinkFlowline. That pass first settles valid inlet and outlet
 * IDs, then sets the flow type, length and elevations, and reads flows, temperature and pressures
 * from the endpoint that governs the flow direction. It then sizes the pipe and derives dry and
 * operating weights. Order matters: flows decide whether sizing runs, sizing runs on the property
 * set before the weights read diameters and wall thickness, and dry weight must exist before
 * operating weight adds the fluid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Component;

public class BridgeLinkFlowline : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
{
    private const string _DefaultEndpointAlias = "N/A";
    /// <summary>
    /// Property template shared by all instances, loaded once per type; each instance refreshes its
    /// unit categories from it.
    /// </summary>
    private static QProperties? _PropertyListForType;
    /// <summary>
    /// Supplies endpoints, endpoint IDs, length and fallback temperature. It stays null after the
    /// name-only constructor until LoadDefaults or the Adapter setter fills it.
    /// </summary>
    private IBridgeLinkFlowlineAdapter? _Adapter;

    /// <summary>
    /// Loads the property definitions from an embedded XML resource, keyed by the constants in
    /// PropertyName.
    /// </summary>
    static BridgeLinkFlowline()
    {
        const string xmlResourceName = "RalnoTo.Questor.Domain.Component.SubComponents.Process.BridgeLinkFlowline.QProperties.xml";
        _PropertyListForType = GetPropertiesFromResource(xmlResourceName, typeof(PropertyName));
    }

    private void InitPropertiesInstance()
    {
        RefreshUnitCategoriesForProperties(_PropertyListForType!, null);
    }

    /// <summary>
    /// No adapter is set here, so members that dereference _Adapter rely on
    /// IQTechnicalEngine.Calculate having run first, or on the Adapter setter.
    /// </summary>
    internal BridgeLinkFlowline(string Name) : base(Name)
    {
        Init();
    }

    internal BridgeLinkFlowline(string DisplayName, IBridgeLinkFlowlineAdapter Adapter) : base(DisplayName, Adapter)
    {
        _Adapter = Adapter;
        Init();
    }

    private void Init()
    {
        InitPropertiesInstance();
    }

    /// <summary>
    /// A default adapter is installed only when none exists, so one given by the constructor or the
    /// setter is kept; the full recalculation follows.
    /// </summary>
    private void LoadDefaults()
    {
        if (_Adapter == null)
        {
            _Adapter = new DefaultBridgeLinkFlowlineAdapter();
        }

        CalculateBridgeLinkFlowline();
    }

    /// <summary>
    /// Gas and gas-injection flows check the inlet pressure; every other flow type checks the
    /// outlet. Because CalculateBridgeLinkFlowline sets the flow type to TwoPhase before calling
    /// this, that path takes the outlet branch.
    /// </summary>
    private void ValidateFlowlinePressure()
    {
        // Pressure validation depends on flow type
        QValue flowTypeValue = _qPropTE[PropertyName.FlowType];
        QValue pressureInValue = _qPropTE[PropertyName.PressureIn];
        QValue pressureOutValue = _qPropTE[PropertyName.PressureOut];

        if (flowTypeValue.ToInt() == (int)FlowType.Gas
            || IsInjectionFlow)
        {
            pressureInValue.Validator = new BridgeLinkPressureQValueValidator();
            // Clearing the other end's validator keeps a validator left over from an earlier flow
            // type from flagging the end that is not checked.
            pressureOutValue.Validator = null;
        }
        else
        {
            pressureOutValue.Validator = new BridgeLinkPressureQValueValidator();
            pressureInValue.Validator = null;
        }

        // to show error status
        pressureInValue.Validate();
        pressureOutValue.Validate();
    }

    /// <summary>
    /// Exchanges the inlet and outlet IDs and recalculates, so flows and pressures are then read
    /// from the opposite endpoints.
    /// </summary>
    public void SwapEndpoints()
    {
        QValue inletComponentIdValue = _qPropTE[PropertyName.InletComponentId];
        QValue outletComponentIdValue = _qPropTE[PropertyName.OutletComponentId];
        // The inlet ID is copied to a string first, because parsing the outlet ID into the inlet
        // overwrites it.
        string inComponentId = inletComponentIdValue.ToString();
        inletComponentIdValue.Parse(outletComponentIdValue.ToString());
        outletComponentIdValue.Parse(inComponentId);
        CalculateBridgeLinkFlowline();
    }

    /// <summary>
    /// Returns the values this pass produced, so callers of Recalculate can refresh them.
    /// </summary>
    private QValueList CalculateBridgeLinkFlowline()
    {
        var lPlValue = new QValueList();
        // Runs first because InletComponent and OutletComponent look endpoints up by these IDs.
        CalculateValidEndpoints();
        var iComp = InletComponent;
        lPlValue.Append(CalculateFlowType(_qPropTE[PropertyName.FlowType]));
        // The adapter's length is in metres and is stored in kilometres; for example 1500 m
        // becomes 1.5 km.
        _qPropTE[PropertyName.Length].Parse(_Adapter!.Length_m / 1000.0, QUnitID.Length_Kilometres);
        // Both elevations are set to 30 m on every pass, so any value entered earlier is
        // overwritten.
        _qPropTE[PropertyName.ElevationIn].Parse(30.0, QUnitID.Length_Metres);
        _qPropTE[PropertyName.ElevationOut].Parse(30.0, QUnitID.Length_Metres);
        lPlValue.Append(CalculateHCLiquidFlowrate(_qPropTE[PropertyName.FlowrateHCLiquid]));
        lPlValue.Append(CalculateWaterFlowrate(_qPropTE[PropertyName.FlowrateWater]));
        lPlValue.Append(CalculateGasFlowrate(_qPropTE[PropertyName.FlowrateGas]));
        // The temperature value is returned through the list built by CalculatePipelineSize rather
        // than appended here.
        CalculateTemperature(_qPropTE[PropertyName.Temperature]);
        lPlValue.Append(CalculateLockedPressure(_qPropTE[PropertyName.LockedPressure]));
        // Sizing must follow the three flow calculations, because it only runs when one of those
        // flows is positive.
        lPlValue.Append(CalculatePipelineSize());
        CalculateDryWeight();
        // Operating weight adds fluid mass to the dry weight stored on the line above, so these
        // two calls cannot swap.
        CalculateOperatingWeight();
        // Validators are attached last so that the status reflects the final pressures.
        ValidateFlowlinePressure();
        return lPlValue;
    }

    /// <summary>
    /// Null IDs become the process's undefined-endpoint marker. The pair is kept only when, as a
    /// set, it equals the adapter's endpoint IDs; otherwise it is reset to the adapter's first two
    /// IDs. With IDs ["A","B"], inlet "B" and outlet "A" are kept, so a swap survives. Inlet "A"
    /// with outlet "C" resets to "A" and "B". This requires EndpointIds to hold at least two
    /// entries.
    /// </summary>
    private void CalculateValidEndpoints()
    {
        QValue inletComponentIdValue = _qPropTE[PropertyName.InletComponentId];
        QValue outletComponentIdValue = _qPropTE[PropertyName.OutletComponentId];
        if (inletComponentIdValue.IsNull)
        {
            inletComponentIdValue.Parse(BridgeLinkProcess._UndefinedEndpoint);
        }

        if (outletComponentIdValue.IsNull)
        {
            outletComponentIdValue.Parse(BridgeLinkProcess._UndefinedEndpoint);
        }

        HashSet<string> flowlineEndpoints = new HashSet<string>();
        flowlineEndpoints.Add(inletComponentIdValue.ToString());
        flowlineEndpoints.Add(outletComponentIdValue.ToString());
        string[] adapterEndpoints = _Adapter!.EndpointIds;
        HashSet<string> reservoirEndpoints = new HashSet<string>(adapterEndpoints);

        // Set equality ignores order and duplicates. A matching inlet and outlet collapse to one
        // element, and more than two adapter IDs never match a pair, so both cases fall through to
        // the reset.
        if (flowlineEndpoints.SetEquals(reservoirEndpoints))
        {
            return;
        }

        // Defaults
        inletComponentIdValue.Parse(adapterEndpoints[0]);
        outletComponentIdValue.Parse(adapterEndpoints[1]);
    }

    /// <summary>
    /// Each recalculation overwrites the flow type with TwoPhase (multiphase), whatever value it held
    /// before.
    /// </summary>
    private QValueList CalculateFlowType(QValue flowType)
    {
        _qPropTE[PropertyName.FlowType].Parse((int)FlowType.TwoPhase);
        return new QValueList(flowType);
    }

    /// <summary>
    /// Gas injection reads the outlet endpoint with the outlet pressure locked; all other flows
    /// read the inlet endpoint with the inlet locked. An ID missing from the adapter's endpoints
    /// yields 0 Mbbl/d. The water and gas methods follow the same pattern.
    /// </summary>
    private QValueList CalculateHCLiquidFlowrate(QValue LiquidFlow)
    {
        var flowType = (FlowType)_qPropTE[PropertyName.FlowType].ToInt();
        if (IsInjectionFlow)
        {
            var oComp = OutletComponent;
            if (oComp != null)
            {
                LiquidFlow.Parse(oComp.GetLiquidHCFlow_Mbbld(flowType, PipelinePressureLocked.OutletPressureLocked), QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }
            else
            {
                LiquidFlow.Parse(0.0, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }
        }
        else
        {
            var iComp = InletComponent;
            if (iComp != null)
            {
                LiquidFlow.Parse(iComp.GetLiquidHCFlow_Mbbld(flowType, PipelinePressureLocked.InletPressureLocked), QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }
            else
            {
                LiquidFlow.Parse(0.0, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }
        }

        // The caption follows the flow type, so it is refreshed on every pass.
        LiquidFlow.DisplayName = HCLiquidFlowrateCaption;

        return new QValueList(LiquidFlow);
    }

    /// <summary>
    /// Same direction rule as the hydrocarbon liquid flow, in thousand barrels per day.
    /// </summary>
    private QValueList CalculateWaterFlowrate(QValue WaterFlow)
    {
        var flowType = (FlowType)_qPropTE[PropertyName.FlowType].ToInt();
        if (IsInjectionFlow)
        {
            var oComp = OutletComponent;
            if (oComp != null)
            {
                WaterFlow.Parse(oComp.GetLiquidWaterFlow_Mbbld(flowType, PipelinePressureLocked.OutletPressureLocked), QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }
            else
            {
                WaterFlow.Parse(0.0, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }
        }
        else
        {
            var iComp = InletComponent;
            if (iComp != null)
            {
                WaterFlow.Parse(iComp.GetLiquidWaterFlow_Mbbld(flowType, PipelinePressureLocked.InletPressureLocked), QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }
            else
            {
                WaterFlow.Parse(0.0, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }
        }

        return new QValueList(WaterFlow);
    }

    /// <summary>
    /// Same direction rule as the liquid flows, in million standard cubic feet per day.
    /// </summary>
    private QValueList CalculateGasFlowrate(QValue GasFlow)
    {
        var flowType = (FlowType)_qPropTE[PropertyName.FlowType].ToInt();
        if (IsInjectionFlow)
        {
            var oComp = OutletComponent;
            if (oComp != null)
            {
                GasFlow.Parse(oComp.GetGasFlow_MMscfd(flowType, PipelinePressureLocked.OutletPressureLocked), QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            }
            else
            {
                GasFlow.Parse(0.0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            }
        }
        else
        {
            var iComp = InletComponent;
            if (iComp != null)
            {
                GasFlow.Parse(iComp.GetGasFlow_MMscfd(flowType, PipelinePressureLocked.InletPressureLocked), QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            }
            else
            {
                GasFlow.Parse(0.0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            }
        }

        return new QValueList(GasFlow);
    }

    /// <summary>
    /// The inlet end is locked for gas injection and for gas production; every other production
    /// flow locks the outlet. For example, TwoPhase production locks the outlet and unlocks
    /// PressureIn.
    /// </summary>
    private QValueList CalculateLockedPressure(QValue LockedPressure)
    {
        var flowType = (FlowType)_qPropTE[PropertyName.FlowType].ToInt();
        var lPL = PipelinePressureLocked.InletPressureLocked;
        if (!IsInjectionFlow && flowType != FlowType.Gas)
        {
            lPL = PipelinePressureLocked.OutletPressureLocked;
        }

        LockedPressure.Parse((int)lPL);
        var plValues = new QValueList(LockedPressure);


        // Only the end that is not locked is unlocked here; the locked end's IsLocked flag is not
        // changed by this method.
        if (LockedPressure.ToInt() == (int)PipelinePressureLocked.OutletPressureLocked)
        {
            _qPropTE[PropertyName.PressureIn].IsLocked = false;
        }
        else
        {
            _qPropTE[PropertyName.PressureOut].IsLocked = false;
        }

        plValues.Append(CalculatePressureIn(_qPropTE[PropertyName.PressureIn]));
        plValues.Append(CalculatePressureOut(_qPropTE[PropertyName.PressureOut]));
        return plValues;
    }

    /// <summary>
    /// Gas production and gas injection take the inlet endpoint's pressure; other flows take the
    /// outlet endpoint's pressure, or 0 bara when that endpoint is missing. CalculatePressureOut
    /// uses identical logic, so both ends receive the same pressure from the same endpoint.
    /// </summary>
    private QValueList CalculatePressureIn(QValue PressureValue)
    {
        var flowType = (FlowType)_qPropTE[PropertyName.FlowType].ToInt();
        double lPistonPressure;
        if (!IsInjectionFlow)
        {
            if (flowType == FlowType.Gas)
            {
                var iComp = InletComponent;
                if (iComp != null)
                {
                    lPistonPressure = iComp.GetPressure_bara(flowType, PipelinePressureLocked.InletPressureLocked);
                    PressureValue.Parse(lPistonPressure, QUnitID.Pressure_Bars_absolute);
                }
                else
                {
                    PressureValue.Parse(0.0, QUnitID.Pressure_Bars_absolute);
                }
            }
            else
            {
                var oComp = OutletComponent;
                if (oComp != null)
                {
                    lPistonPressure = oComp.GetPressure_bara(flowType, PipelinePressureLocked.OutletPressureLocked);
                    PressureValue.Parse(lPistonPressure, QUnitID.Pressure_Bars_absolute);
                }
                else
                {
                    PressureValue.Parse(0.0, QUnitID.Pressure_Bars_absolute);
                }
            }
        }
        else  // Injection flow
        {
            var iComp = InletComponent;
            if (iComp != null)
            {
                lPistonPressure = iComp.GetPressure_bara(flowType, PipelinePressureLocked.InletPressureLocked);
                PressureValue.Parse(lPistonPressure, QUnitID.Pressure_Bars_absolute);
            }
            else
            {
                PressureValue.Parse(0.0, QUnitID.Pressure_Bars_absolute);
            }
        }

        return new QValueList(PressureValue);
    }

    private QValueList CalculatePressureOut(QValue PressureValue)
    {
        var flowType = (FlowType)_qPropTE[PropertyName.FlowType].ToInt();
        double lPistonPressure;
        if (!IsInjectionFlow)
        {
            if (flowType == FlowType.Gas)
            {
                var iComp = InletComponent;
                if (iComp != null)
                {
                    lPistonPressure = iComp.GetPressure_bara(flowType, PipelinePressureLocked.InletPressureLocked);
                    PressureValue.Parse(lPistonPressure, QUnitID.Pressure_Bars_absolute);
                }
                else
                {
                    PressureValue.Parse(0.0, QUnitID.Pressure_Bars_absolute);
                }
            }
            else
            {
                var oComp = OutletComponent;
                if (oComp != null)
                {
                    lPistonPressure = oComp.GetPressure_bara(flowType, PipelinePressureLocked.OutletPressureLocked);
                    PressureValue.Parse(lPistonPressure, QUnitID.Pressure_Bars_absolute);
                }
                else
                {
                    PressureValue.Parse(0.0, QUnitID.Pressure_Bars_absolute);
                }
            }
        }
        else  // Injection flow
        {
            var iComp = InletComponent;
            if (iComp != null)
            {
                lPistonPressure = iComp.GetPressure_bara(flowType, PipelinePressureLocked.InletPressureLocked);
                PressureValue.Parse(lPistonPressure, QUnitID.Pressure_Bars_absolute);
            }
            else
            {
                PressureValue.Parse(0.0, QUnitID.Pressure_Bars_absolute);
            }
        }

        return new QValueList(PressureValue);
    }

    /// <summary>
    /// Always reads the inlet endpoint, whatever the flow direction. Without an inlet it falls back
    /// to the adapter's temperature, for example 20 °C from BridgeLinkFlowlineAdapter.
    /// </summary>
    private QValueList CalculateTemperature(QValue Temperature)
    {
        var flowType = (FlowType)_qPropTE[PropertyName.FlowType].ToInt();
        var iComp = InletComponent;
        if (iComp != null)
        {
            Temperature.Parse(iComp.GetTemperature_degC(flowType, PipelinePressureLocked.InletPressureLocked), QUnitID.Temperature_Degrees_Centigrade);
        }
        else
        {
            Temperature.Parse(_Adapter!.Temperature_degC, QUnitID.Temperature_Degrees_Centigrade);
        }

        return new QValueList(Temperature);
    }

    /// <summary>
    /// Reads API gravity from the inlet endpoint, or 0 °API when there is no inlet.
    /// </summary>
    private QValueList CalculateDensity(QValue Density)
    {
        var flowType = (FlowType)_qPropTE[PropertyName.FlowType].ToInt();
        var iComp = InletComponent;
        if (iComp != null)
        {
            Density.Parse(iComp.GetLiquidDensity_Api(flowType, PipelinePressureLocked.InletPressureLocked), QUnitID.Liquid_density_Degrees_API);
        }
        else
        {
            Density.Parse(0.0, QUnitID.Liquid_density_Degrees_API);
        }

        return new QValueList(Density);
    }

    /// <summary>
    /// Returns the value unchanged; CorrosionAllowance and WallThickness below do the same.
    /// </summary>
    private QValueList CalculateDiameter(QValue Diameter)
    {
        return new QValueList(Diameter);
    }

    private QValueList CalculateCorrosionAllowance(QValue CorrosionAllowance)
    {
        return new QValueList(CorrosionAllowance);
    }

    private QValueList CalculateWallThickness(QValue WallThickness)
    {
        return new QValueList(WallThickness);
    }

    /// <summary>
    /// Sizes the pipe only when some flow is positive. It first sets a 0.1 mm corrosion allowance
    /// and then runs offshore sizing on the whole property set. With no flow, the diameter is reset
    /// to null instead. Either way it returns the six values sizing can affect.
    /// </summary>
    private QValueList CalculatePipelineSize()
    {
        // Only the sign is tested, so the units chosen for the comparison do not change the
        // outcome.
        if (_qPropTE[PropertyName.FlowrateHCLiquid].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) > 0 ||
            _qPropTE[PropertyName.FlowrateWater].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) > 0 ||
            _qPropTE[PropertyName.FlowrateGas].ToDouble(QUnitID.Gas_standard_flow_Thousand_standard_cubic_metres_per_day) > 0)
        {
            _qPropTE[PropertyName.CorrosionAllowance].Parse(0.1, QUnitID.Length_Millimetres);
            const bool lDirection = true;
            const LineUsage usageProdLine = LineUsage.Offshore;
            PipelineSizing.Calculate(_qPropTE, false, lDirection, usageProdLine);
        }
        else
        {
            _qPropTE[PropertyName.Diameter].ResetToNull();
        }

        var lQList = new QValueList();
        lQList.Append(new[] { _qPropTE[PropertyName.PressureIn], _qPropTE[PropertyName.PressureOut],
            _qPropTE[PropertyName.Temperature], _qPropTE[PropertyName.Diameter],
            _qPropTE[PropertyName.CorrosionAllowance], _qPropTE[PropertyName.WallThickness] });

        return lQList;
    }

    /// <summary>
    /// Combines outer diameter and wall thickness in millimetres, length in kilometres, the
    /// material and its cladding thickness into an uninsulated dry weight, stored in tonnes.
    /// </summary>
    private void CalculateDryWeight()
    {
        double lOD = _qPropTE[PropertyName.OuterDiameter].ToDouble(QUnitID.Length_Millimetres);
        double qValWallThickness = _qPropTE[PropertyName.WallThickness].ToDouble(QUnitID.Length_Millimetres);
        double lLength = _qPropTE[PropertyName.Length].ToDouble(QUnitID.Length_Kilometres);
        bool lInsulated = false;
        var lMaterial = (Material)_qPropTE[PropertyName.Material].ToInt();
        double cladThs = MaterialProperties.GetCladdingThicknessIn(lMaterial);
        double lWeight = Weight.Calculate(lOD, qValWallThickness, cladThs, lLength, lInsulated, lMaterial);
        _qPropTE[PropertyName.DryWeight].Parse(lWeight, QUnitID.Mass_Tonnes);
    }

    /// <summary>
    /// Area (m²) × density (kg/m³) / 1000 gives tonnes per metre, and × length in km × 1000 gives
    /// tonnes of contents. For example, a 0.2 m ID gives 0.0314 m²; at 800 kg/m³ that is 0.0251
    /// t/m, or 50.3 t over 2 km. The contents are added to the dry weight.
    /// </summary>
    private void CalculateOperatingWeight()
    {
        double lLength = _qPropTE[PropertyName.Length].ToDouble(QUnitID.Length_Kilometres);
        double lID = _qPropTE[PropertyName.InnerDiameter].ToDouble(QUnitID.Length_Metres);
        double lArea = Math.PI * Math.Pow(lID / 2.0, 2.0); // area of the circle
        double lDensity = CalculateFluidDensity_kg_m3(); // in kg/m3

        double lWeight = lArea * lDensity / 1000.0 * lLength * 1000.0;

        double lDryW = _qPropTE[PropertyName.DryWeight].ToDouble(QUnitID.Mass_Tonnes);
        lDryW = lDryW + lWeight;
        _qPropTE[PropertyName.OperatingWeight].Parse(lDryW, QUnitID.Mass_Tonnes);
    }

    // Returns fluid density in kg/m3
    private double CalculateFluidDensity_kg_m3()
    {
        double lLiquidDensity = _qPropTE[PropertyName.LiquidDensity].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
        double lGasDensity = _qPropTE[PropertyName.GasDensity].ToDouble(QUnitID.Gas_density_Kilograms_per_cubic_metre);
        var flowType = (FlowType)_qPropTE[PropertyName.FlowType].ToInt();
        double lDensity; // return density
        switch (flowType)
        {
            case FlowType.Water:
            case FlowType.TwoPhase:
            case FlowType.Liquid:
            case FlowType.Oil:
            case FlowType.WaterInjection:
                lDensity = lLiquidDensity;
                // A liquid density of 750 kg/m³ is raised to 800 kg/m³.
                if (lDensity < 800.0)
                {
                    lDensity = 800.0;
                }

                break;
            case FlowType.Methanol:
                lDensity = lLiquidDensity; // must be > 1000
                if (lDensity < 1000.0)
                {
                    lDensity = 1000.0;
                }

                break;
            case FlowType.OilAndGas:
            case FlowType.OilAndWater:
                lDensity = lLiquidDensity; // must be > 900
                if (lDensity < 900.0)
                {
                    lDensity = 900.0;
                }

                break;
            case FlowType.Gas:
                lDensity = lGasDensity;
                // Zero or negative gas density falls back to the fixed value; any positive value
                // is used as it is.
                if (lDensity <= 0)
                {
                    lDensity = 50.0d;
                }

                break;
            case FlowType.GasInjection:
                lDensity = lGasDensity;
                if (lDensity <= 0)
                {
                    lDensity = 150.0d;
                }

                break;
            default: throw new ArgumentOutOfRangeException("flowType", flowType, "Unknown flowtype calculating fluid density.");
        }

        return lDensity;
    }

    #region Public methods

    /// <summary>
    /// The setter replaces the adapter used by every later lookup; the getter assumes an adapter is
    /// already set.
    /// </summary>
    public IBridgeLinkFlowlineAdapter Adapter
    {
        get => _Adapter!;
        set => _Adapter = value;
    }

    /// <summary>
    /// Looks the inlet ID up in the adapter's endpoint dictionary and returns null for any ID it
    /// does not contain.
    /// </summary>
    public IPipelineEndpoint? InletComponent
    {
        get
        {
            IPipelineEndpoint? lRetVal = null;
            string lInputIdEndpoint = _qPropTE[PropertyName.InletComponentId].ToString();
            SortedDictionary<string, IPipelineEndpoint> applicableComponentsList = _Adapter!.Endpoints;
            if (applicableComponentsList.ContainsKey(lInputIdEndpoint))
            {
                lRetVal = applicableComponentsList[lInputIdEndpoint];
            }

            return lRetVal;
        }
    }

    /// <summary>
    /// The same lookup for the outlet ID; a null result makes the calculations fall back to zero
    /// values.
    /// </summary>
    public IPipelineEndpoint? OutletComponent
    {
        get
        {
            IPipelineEndpoint? lRetVal = null;
            string lOutletIdEndpoint = _qPropTE[PropertyName.OutletComponentId].ToString();
            SortedDictionary<string, IPipelineEndpoint> applicableComponentsList = _Adapter!.Endpoints;
            if (applicableComponentsList.ContainsKey(lOutletIdEndpoint))
            {
                lRetVal = applicableComponentsList[lOutletIdEndpoint];
            }

            return lRetVal;
        }
    }

    /// <summary>
    /// Only gas injection counts. Water injection reads from the inlet like production does.
    /// </summary>
    public bool IsInjectionFlow
    {
        get
        {
            var flowType = (FlowType)_qPropTE[PropertyName.FlowType].ToInt();
            return flowType == FlowType.GasInjection;
        }
    }

    /// <summary>
    /// The flow-type-specific liquid caption from PipelineSizing, followed by " flowrate".
    /// </summary>
    public string HCLiquidFlowrateCaption => PipelineSizing.UILiquidFlowCaption((FlowType)_qPropTE[PropertyName.FlowType].ToInt()) + " flowrate";
    public double DryWeightTe => _qPropTE[PropertyName.DryWeight].ToDouble(QUnitID.Mass_Tonnes);
    public double OperatingWeightTe => _qPropTE[PropertyName.OperatingWeight].ToDouble(QUnitID.Mass_Tonnes);
    internal FlowType FlowType => (FlowType)_qPropTE[PropertyName.FlowType].ToInt();
    internal double PressureOutBara => _qPropTE[PropertyName.PressureOut].ToDouble(QUnitID.Pressure_Bars_absolute);

    #endregion

    #region IQTechnicalEngine Members

    /// <summary>
    /// The engine entry point: it ensures an adapter exists, then runs the full recalculation.
    /// </summary>
    void IQTechnicalEngine.Calculate()
    {
        LoadDefaults();
    }

    /// <summary>
    /// Exposes the same property set every calculation reads and writes, so setting it changes what
    /// later passes use.
    /// </summary>
    QProperties IQTechnicalEngine.Properties
    {
        get => _qPropTE;
        set => _qPropTE = value;
    }

    #endregion

    /// <summary>
    /// The argument is not read; any change triggers the full recalculation.
    /// </summary>
    public QValueList Recalculate(QValue ValueToRecalculate)
    {
        var lQList = new QValueList();
        lQList.Append(CalculateBridgeLinkFlowline());
        return lQList;
    }

    /// <summary>
    /// Keys into the property set, also used by the static constructor to load the resource.
    /// Several stored names differ from the identifiers, for example Density maps to "API".
    /// </summary>
    public static class PropertyName
    {
        public const string InletComponentId = "InletComponentId";
        public const string OutletComponentId = "OutletComponentId";
        public const string Length = "Length";
        public const string Diameter = "Diameter";
        public const string FlowrateHCLiquid = "HCLiquidFlow";
        public const string FlowrateWater = "WaterFlow";
        public const string FlowrateGas = "GasFlow";
        public const string Material = "Material";
        public const string Temperature = "PipelineTemperature";
        public const string PressureIn = "PressureIn";
        public const string PressureOut = "PressureOut";
        public const string LockedPressure = "PipelinePressureLocked";
        public const string CorrosionAllowance = "CorrosionAllowance";
        public const string WallThickness = "WallThickness";
        public const string ElevationIn = "InletElevationm";
        public const string ElevationOut = "OutletElevationm";
        public const string Density = "API";
        public const string BuckleArrestors = "BuckleArrestors";
        public const string FlowType = "FlowType";
        public const string WaterDepth = "WaterDepth";
        public const string OuterDiameter = "StandardOD";
        public const string InnerDiameter = "PLIDinMetres"; // weird name to avoid confusion in units
        public const string SuperficialGasV = "SuperficialGasVelocity";
        public const string SuperficialLiquidV = "SuperficialLiquidVelocity";
        public const string GasDensity = "GasDensity";
        public const string LiquidDensity = "LiquidDensity";
        public const string GasViscosity = "GasViscosity";
        public const string LiquidViscosity = "LiquidViscosity";
        public const string StartPressure = "StartPressure";
        public const string PipeLength = "BBInputPipelength";
        public const string InclinationAngle = "InclinationAngle";
        public const string CalculateInlet = "CalculateInlet";
        
        public const string DryWeight = "DryWeight";
        public const string OperatingWeight = "OperatingWeight";

    }
}
