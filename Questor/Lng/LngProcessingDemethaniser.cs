/*
 * Sizes a demethaniser column stage for an LNG processing chain and prices its equipment per
 * tonne. Calculate runs LoadDefaults, which makes sure an adapter exists and then runs two chains.
 * First, a bisection finds what percentage of the inlet must pass through the column to meet the
 * sales gas heating value or Wobbe target; this sets FeedToColumnPct and Enabled and rebuilds the
 * sales and NGL streams kept in the sub-project. Then the unit count drives column size, the
 * ancillary equipment and the totals. Every step reads and writes the shared property bag
 * _qPropTE, so each value must be written before the step that reads it.
 */
namespace RalnoTo.Questor.Lng
{
  using System;
  using Core;
  using Domain.Component;
  using Domain.Project;
  using DataAccess;
  using Core.Technical;

  /// <summary>Lng processing demethaniser</summary>
  public class LngProcessingDemethaniser : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, ILngProcess
                                                            , IContainerComponent, ILngStreamContainer
  {
    #region Constructors

    /// <summary>Constructor</summary>
    /// <param name="displayName">Name</param>
    public LngProcessingDemethaniser(string displayName) : base(displayName)
    {
      // With this constructor _Adapter is still null while Init runs, so the sales stream
      // validators built in CreateSubComponent receive null. The adapter is only filled with a
      // DefaultLngProcessingDemethaniserAdapter when Calculate reaches LoadDefaults.
      Init(displayName);
    }

    /// <summary>Constructor</summary>
    /// <param name="displayName">display name of the sub-component</param>
    /// <param name="adapter">adapter providing environment for the component</param>
    public LngProcessingDemethaniser(string displayName, ILngProcessingDemethaniserAdapter adapter) : base(displayName, adapter as ICompAdapter)
    {
      // The adapter is stored before Init because Init creates the sales stream, whose validators
      // are given _Adapter at that moment.
      _Adapter = adapter;
      Init(displayName);
    }

    #endregion Constructors

    #region Initialisation

    /// <summary>
    /// Builds the instance state in a fixed order: unit categories for the properties, then the
    /// sub-project, then the configuration. The configuration needs the sub-project to exist
    /// because it clears it and adds the sales and NGL streams to it.
    /// </summary>
    private void Init(string displayName)
    {
      InitPropertiesInstance();

      // The sub-project name is the display name followed by the component ID and the text
      // SubProject, so two demethanisers with the same display name get different sub-project
      // names as long as their IDs differ.
      subProject = new QFieldDevSubProject(displayName + ID + "SubProject");

      CreateConfiguration();
    }

    /// <summary>Initialize properties for this object and all its domain instances</summary>
    private void InitPropertiesInstance()
    {
      // Uses the property definitions that the static constructor loaded from the resource file,
      // which exist before any instance is built.
      RefreshUnitCategoriesForProperties(_PropertyListForType, null);
    }

    /// <summary>
    /// Entry point of every calculation: only when no adapter was supplied does it create the
    /// default one, then the whole cascade runs again from the feed percentage down to the totals.
    /// </summary>
    private void LoadDefaults()
    {
      if (_Adapter == null)
      {
        _Adapter = new DefaultLngProcessingDemethaniserAdapter();
      }
      CalculateDemethaniser();
    }

    #endregion Initialisation
    #region Calculations

    /// <summary>
    /// Gives, for each component entering the column, the percentage that leaves in its overheads:
    /// 97 for C1, 10 for C2, 99.9 for N2 and none of C3 to C5. Example: 1000 kgmol/h of C1 with
    /// half the inlet fed gives 1000 × 0.5 × 0.97 = 485 kgmol/h in the overheads. Because the
    /// struct is declared without new, each field must be assigned before it is returned.
    /// </summary>
    private LngStreamComponents GetRecoveryFactors()
    {
      LngStreamComponents recoveryFactors;

      recoveryFactors.C1 = 97.0;
      recoveryFactors.C2 = 10.0;
      recoveryFactors.C3 = 0.0;
      recoveryFactors.C4 = 0.0;
      recoveryFactors.C5 = 0.0;
      recoveryFactors.N2 = 99.9;

      return recoveryFactors;
    }

    /// <summary>
    /// The feed chain runs first because the unit-count chain derives its flows from
    /// FeedToColumnPct and reads Enabled, both written by the feed chain.
    /// </summary>
    private void CalculateDemethaniser()
    {
      CalculateFeedToColumn(_qPropTE["FeedToColumnPct"]);
      CalculateNumberOfUnits(_qPropTE["NumberOfUnits"]);
    }

    /// <summary>
    /// Picks the target by specification type, finds the required feed by bisection, stores it in
    /// FeedPct, derives Enabled from it and rebuilds the two streams. The returned list holds
    /// FeedPct followed by what CalculateEnabled returns.
    /// </summary>
    private QValueList CalculateFeedToColumn(QValue FeedPct)
    {
      LngProcessingStreamLiquid inletStream = _Adapter.InletStream;

      SalesGasSpecification specType = _Adapter.SalesGasSpecificationType;

      double targetSpec;

      // Only the Wobbe specification uses the Wobbe target; every other specification type falls
      // through to the higher heating value target.
      if (specType == SalesGasSpecification.WobbeNumber)
      {
        targetSpec = _Adapter.SalesGasSpecWobbeNumber_BtuScf;
      }
      else
      {
        targetSpec = _Adapter.SalesGasSpecHHV_BtuScf;
      }

      double feedPctRequired =
        DetermineFeedToColumnRequired(inletStream,
                                      specType,
                                      targetSpec);

      // Stored as a plain percentage from 0 to 100, which every flow getter later divides by 100.
      FeedPct.Parse(feedPctRequired, QUnitID.Dimensionless_Dimensionless);

      QValueList calculatedValues = new QValueList(FeedPct);

      // CalculateEnabled itself rebuilds the sales and NGL streams after setting Enabled, so the
      // two calls below repeat that work with the same inputs.
      calculatedValues.Append(CalculateEnabled(feedPctRequired, _qPropTE["Enabled"]));
      CalculateStreamSales();
      CalculateStreamNGL();

      return calculatedValues;
    }

    /// <summary>
    /// Bisects the column feed between 0 and 100 percent of the inlet for at most 20 passes. Each
    /// pass splits the inlet into an untouched bypass and the column overheads, mixes them into a
    /// trial sales gas and compares its Wobbe number or higher heating value with the target.
    /// Returns 0 when the inlet already meets the specification, and 100 when no tried feed brings
    /// the value below the target.
    /// </summary>
    private double DetermineFeedToColumnRequired(LngProcessingStreamLiquid InletStream,
                                                 SalesGasSpecification SalesGasSpecType,
                                                 double TargetSpec_BtuScf)
    {
      // A 0 result makes CalculateEnabled set Enabled to false, so the column is switched off
      // rather than sized for zero flow.
      if (InletStream.IsWithinSpec(SalesGasSpecType,
                                   TargetSpec_BtuScf))
      {
        return 0.0; // already within specification!
      }
      else
      {
        int numberIterations = 0;

        double higherBound = 100.0; // % of inlet stream
        double lowerBound = 0.0; // % of inlet stream
        // Returned unchanged if no pass ever gives a value below the target.
        double calcFeedPct = 100.0;
        // The first guess is 50 percent, the midpoint of the bounds.
        double assumedFeedPct = (lowerBound + higherBound) / 2.0;
        double calcPropertyValue;

        // Scratch streams created once and overwritten on every pass; they are not added to the
        // sub-project, so the stored streams are untouched by the search.
        LngProcessingStreamLiquid polarityCalc =
          new LngProcessingStreamLiquid("Demethaniser bypass temp");

        LngProcessingStreamLiquid colOverheadsCalc =
          new LngProcessingStreamLiquid("Demethaniser overheads temp");

        LngProcessingStreamLiquid salesGasCalc =
          new LngProcessingStreamLiquid("Demethaniser sales temp");

        do
        {
          // calculate values for assumedFeedPct
          CalculateBypassStream(InletStream,
                                100.0 - assumedFeedPct,
                                polarityCalc);
          // The bypass carries the inlet share of 100 minus the guess unchanged, and the overheads
          // carry the guessed share scaled by the recovery factors, so the two together stand for
          // the sales gas at this feed.
          CalculateOverheadsStream(InletStream,
                                   assumedFeedPct,
                                   colOverheadsCalc);
          salesGasCalc.CombineStreams(polarityCalc,
                                      colOverheadsCalc);

          // The property read is chosen by the same specification type that chose the target in
          // CalculateFeedToColumn.
          if (SalesGasSpecType == SalesGasSpecification.WobbeNumber)
          {
            calcPropertyValue =
              ((IQTechnicalEngine)salesGasCalc).Properties["WobbeNumber"].ToDouble(QUnitID.Heating_value_standard_volume_gas_megajoules_per_standard_cubic_metre);
          }
          else
          {
            calcPropertyValue =
              ((IQTechnicalEngine)salesGasCalc).Properties["HigherHeatingValue"].ToDouble(QUnitID.Heating_value_standard_volume_gas_megajoules_per_standard_cubic_metre);
          }

          // The recovery factors keep only 10 percent of C2 and none of C3 to C5, so more feed
          // leaves fewer heavy components in the trial gas. A value above target is therefore
          // treated as too little feed: the lower bound moves up and the next guess goes halfway
          // towards the upper bound. Example: guess 50 too high gives lower 50 and next guess 75;
          // guess 50 too low gives upper 50, records 50 and next guess 25.
          if (calcPropertyValue > TargetSpec_BtuScf)
          {
            lowerBound = assumedFeedPct;

            assumedFeedPct = (assumedFeedPct + higherBound) / 2.0;
          }
          else if (calcPropertyValue < TargetSpec_BtuScf)
          {
            higherBound = assumedFeedPct;
            // Only below-target guesses are recorded, and each is smaller than the last because
            // the upper bound only shrinks. The result is therefore the smallest tested feed that
            // put the value below the target.
            calcFeedPct = assumedFeedPct;

            assumedFeedPct = (assumedFeedPct + lowerBound) / 2.0;
          }

          // An exact match ends the search, but because neither branch above ran on this pass,
          // calcFeedPct keeps the last below-target guess rather than the matching one.
          if (calcPropertyValue == TargetSpec_BtuScf)
          {
            break;
          }
        } while (++numberIterations < 20);

        // At most 20 halvings narrow the bracket to 100 / 2^20, about 0.0001 percent wide.
        return calcFeedPct;
      }
    }

    /// <summary>
    /// Scales every component flow of the inlet by the bypass fraction, keeps the inlet
    /// temperature, fixes the pressure at 35 bara and then updates the stream's calculated fields.
    /// Example: a 40 percent bypass of 200 kgmol/h of C2 gives 80 kgmol/h.
    /// </summary>
    private void CalculateBypassStream(LngProcessingStreamLiquid InletStream,
                                       double BypassPct,
                                       LngProcessingStreamLiquid BypassStream)
    {
      double bypassFraction = BypassPct / 100.0;

      // LngStreamComponents is a struct, so this is a copy, and scaling it leaves the inlet
      // stream's flows unchanged.
      LngStreamComponents bypassStreamComposition =
        InletStream.MolarFlows_kgmolhr;

      bypassStreamComposition.C1 *= bypassFraction;
      bypassStreamComposition.C2 *= bypassFraction;
      bypassStreamComposition.C3 *= bypassFraction;
      bypassStreamComposition.C4 *= bypassFraction;
      bypassStreamComposition.C5 *= bypassFraction;
      bypassStreamComposition.N2 *= bypassFraction;

      BypassStream.MolarFlows_kgmolhr = bypassStreamComposition;

      // other scalar component fields
      BypassStream.Temperature_degC = InletStream.Temperature_degC;
      BypassStream.Pressure_bara = 35.0;

      // update calculated fields
      BypassStream.CalculateMeOnly();
    }

    /// <summary>
    /// Scales each component by the feed fraction times its recovery factor and sets the overheads
    /// to -91 °C and 35 bara. Example: a 60 percent feed of 200 kgmol/h of C2 gives 200 × 0.6 ×
    /// 0.10 = 12 kgmol/h. Unlike CalculateBypassStream, it ends without calling CalculateMeOnly.
    /// </summary>
    private void CalculateOverheadsStream(LngProcessingStreamLiquid InletStream,
                                          double FeedPct,
                                          LngProcessingStreamLiquid OverheadsStream)
    {
      double feedFraction = FeedPct / 100.0;

      LngStreamComponents colOverheadsComposition =
        InletStream.MolarFlows_kgmolhr;

      LngStreamComponents recoveryFactors =
        GetRecoveryFactors();

      colOverheadsComposition.C1 *= feedFraction * recoveryFactors.C1 / 100.0;
      colOverheadsComposition.C2 *= feedFraction * recoveryFactors.C2 / 100.0;
      colOverheadsComposition.C3 *= feedFraction * recoveryFactors.C3 / 100.0;
      colOverheadsComposition.C4 *= feedFraction * recoveryFactors.C4 / 100.0;
      colOverheadsComposition.C5 *= feedFraction * recoveryFactors.C5 / 100.0;
      colOverheadsComposition.N2 *= feedFraction * recoveryFactors.N2 / 100.0;

      // other scalar component fields
      OverheadsStream.Temperature_degC = -91.0;
      OverheadsStream.Pressure_bara = 35.0;
      OverheadsStream.MolarFlows_kgmolhr = colOverheadsComposition;
    }

    /// <summary>
    /// Takes a component's mole percentage from the named inlet property, turns it into a component
    /// flow and keeps the fed share. Example: 1000 kgmol/h total at 80 percent gives 800, and a 50
    /// percent feed leaves 400.
    /// </summary>
    private double CalculateFlowrate_kgmolhr(double InletFlowrate_kgmolhr,
                                             QProperties InletStreamProperties,
                                             string InletPropertyName,
                                             double FeedPct)
    {
      // determine flow of component into demethaniser
      double feedCompFlowrate_kgmolhr =
        InletFlowrate_kgmolhr *
          InletStreamProperties[InletPropertyName].ToDouble(QUnitID.Dimensionless_Dimensionless) /
          100.0;

      return (FeedPct / 100.0) *
             feedCompFlowrate_kgmolhr;
    }

    /// <summary>
    /// Works like the overload above with the recovery factor applied as well. Example: 1000
    /// kgmol/h at 80 percent, a 50 percent feed and 97 percent recovery give 1000 × 0.8 × 0.5 ×
    /// 0.97 = 388 kgmol/h.
    /// </summary>
    private double CalculateFlowrate_kgmolhr(double InletFlowrate_kgmolhr,
                                             QProperties InletStreamProperties,
                                             string InletPropertyName,
                                             double RecoveryFactor,
                                             double FeedPct)
    {
      // determine flow of component into demethaniser
      double feedCompFlowrate_kgmolhr =
        InletFlowrate_kgmolhr *
          InletStreamProperties[InletPropertyName].ToDouble(QUnitID.Dimensionless_Dimensionless) /
          100.0;

      return (RecoveryFactor / 100.0) * FeedPct / 100.0 *
             feedCompFlowrate_kgmolhr;
    }

    /// <summary>
    /// The column is enabled exactly when some feed is required, so an inlet already within
    /// specification switches it off. The streams are rebuilt here because CalculateStreamSales and
    /// CalculateStreamNGL branch on Enabled.
    /// </summary>
    private QValueList CalculateEnabled(double FeedPctRequired,
                                        QValue Enabled)
    {
      Enabled.Parse(FeedPctRequired > 0.0);

      QValueList calculatedValues = new QValueList(Enabled);

      CalculateStreamSales();
      CalculateStreamNGL();

      return calculatedValues;
    }

    /// <summary>
    /// Rebuilds the stored sales stream from the stored FeedToColumnPct, so it must run after that
    /// property is parsed. When enabled it is the bypass plus the column overheads; when disabled
    /// it is a copy of the inlet. Its calculated fields are updated in both cases.
    /// </summary>
    private void CalculateStreamSales()
    {
      LngProcessingStreamLiquid salesStream =
        (LngProcessingStreamLiquid) base.subProject.FindComponentByName(_STREAM_LNG_SALES);

      if (_qPropTE["Enabled"].ToBoolean())
      {
        LngProcessingStreamLiquid inletStream = _Adapter.InletStream;

        double feedPct = _qPropTE["FeedToColumnPct"].ToDouble(QUnitID.Dimensionless_Dimensionless);

        LngProcessingStreamLiquid polarityCalc =
          new LngProcessingStreamLiquid("Demethaniser bypass temp");

        LngProcessingStreamLiquid colOverheadsCalc =
          new LngProcessingStreamLiquid("Demethaniser overheads temp");

        CalculateBypassStream(inletStream,
                              100.0 - feedPct,
                              polarityCalc);
        CalculateOverheadsStream(inletStream,
                                 feedPct,
                                 colOverheadsCalc);
        salesStream.CombineStreams(polarityCalc,
                                   colOverheadsCalc);
      }
      else
      {
        // With the column off, the whole inlet passes through as sales gas.
        salesStream.Copy(_Adapter.InletStream);
      }

      salesStream.CalculateMeOnly();
    }

    /// <summary>
    /// The NGL stream is whatever the column removed: inlet flow minus sales flow, component by
    /// component, at a fixed 16 °C and 35.5 bara. Example: 200 kgmol/h of C2 at the inlet, with a
    /// 40 percent bypass and a 60 percent feed, gives 80 + 12 = 92 in sales and 108 in NGL. It
    /// reads the stored sales stream, so CalculateStreamSales must run first.
    /// </summary>
    private void CalculateStreamNGL()
    {
      LngProcessingStreamLiquid nglStream =
        (LngProcessingStreamLiquid) base.subProject.FindComponentByName(_STREAM_LNG_NGL);

      bool isEnabled =
        _qPropTE["Enabled"].ToBoolean();

      double feedToCondition =
        _qPropTE["FeedToColumnPct"].ToDouble(QUnitID.Dimensionless_Dimensionless);


      // Without any column feed there are no bottoms, so the stream is reset to null instead of
      // holding zero flows.
      if (isEnabled &&
          (feedToCondition > 0.0))
      {
        LngProcessingStreamLiquid inletStream =
          _Adapter.InletStream;
        LngProcessingStreamLiquid salesStream =
          (LngProcessingStreamLiquid) base.subProject.FindComponentByName(_STREAM_LNG_SALES);

        LngStreamComponents inletStreamComposition = inletStream.MolarFlows_kgmolhr;
        LngStreamComponents salesStreamComposition = salesStream.MolarFlows_kgmolhr;
        LngStreamComponents nglStreamComposition;

        nglStreamComposition.C1 = inletStreamComposition.C1 - salesStreamComposition.C1;
        nglStreamComposition.C2 = inletStreamComposition.C2 - salesStreamComposition.C2;
        nglStreamComposition.C3 = inletStreamComposition.C3 - salesStreamComposition.C3;
        nglStreamComposition.C4 = inletStreamComposition.C4 - salesStreamComposition.C4;
        nglStreamComposition.C5 = inletStreamComposition.C5 - salesStreamComposition.C5;
        nglStreamComposition.N2 = inletStreamComposition.N2 - salesStreamComposition.N2;

        nglStream.MolarFlows_kgmolhr = nglStreamComposition;

        nglStream.Temperature_degC = 16.0;
        nglStream.Pressure_bara = 35.5;

        nglStream.CalculateMeOnly();
      }
      else
      {
        nglStream.ResetToNull();
      }
    }

    /// <summary>
    /// Converts the column feed from kgmol/h to MMscf/d and divides it by the 200 MMscf/d one
    /// column can take, passing the ratio to Maths.RoundUp. Example: 10000 kgmol/h gives 200.79
    /// MMscf/d and a ratio of about 1.004. A zero feed percentage gives a zero ratio.
    /// </summary>
    private QValueList CalculateNumberOfUnits(QValue NumberOfUnits)
    {
      double totalInlet_kgmolPerHr = GetInletFlowrate_kgmolPerHr();
      double totalInlet_Mscfd = GasEquivalentFlowrateMMscfd(totalInlet_kgmolPerHr);

      double maxFlowPerTrain_MMscfd = 200.0;     // max flow through a single column

      int numberUnits = 0;

      // With the fixed 200 this guard always passes; a zero capacity would leave the unit count at
      // 0 instead of dividing by zero.
      if (maxFlowPerTrain_MMscfd > 0)
      {
        numberUnits = Maths.RoundUp(totalInlet_Mscfd / maxFlowPerTrain_MMscfd);
      }

      NumberOfUnits.Parse(numberUnits);

      // The list collects this value and every value recalculated down the chain from the column
      // diameter onwards.
      QValueList calculatedValues = new QValueList(NumberOfUnits);

      // calculate dependent values
      calculatedValues.Append(CalculateColumnDiameter(_qPropTE.Items("ColumnDiameter")));

      return calculatedValues;
    }

    /// <summary>
    /// Scales the 3.05 m maximum diameter by the square root of each column's share of the 200
    /// MMscf/d capacity, so the cross-section area is proportional to the flow. Example: 300
    /// MMscf/d over 2 units gives 150/200 = 0.75, √0.75 = 0.866 and a diameter of 2.64 m. With no
    /// units or with the column disabled the diameter is null, which nulls the height, weight and
    /// area below.
    /// </summary>
    private QValueList CalculateColumnDiameter(QValue ColumnDiameter)
    {
      int numberUnits = _qPropTE["NumberOfUnits"].ToInt();
      // Reads, through the ILngProcess interface, the same Enabled property that CalculateEnabled
      // writes.
      bool isEnabled = (this as ILngProcess).Enabled.ToBoolean();

      if ((numberUnits > 0) && isEnabled)
      {
        double totalInlet_kgmolPerHr = GetInletFlowrate_kgmolPerHr();
        double totalInlet_Mscfd = GasEquivalentFlowrateMMscfd(totalInlet_kgmolPerHr);

        double maxFlowPerTrain_MMscfd = 200.0;     // max flow through a single column
        double maxDiameterPerTrain_m = 3.05;       // max available diameter for a single column

        double newColumnDiameter_m = Math.Sqrt((totalInlet_Mscfd / numberUnits) / maxFlowPerTrain_MMscfd) *
                                     maxDiameterPerTrain_m;

        ColumnDiameter.Parse(newColumnDiameter_m, QUnitID.Length_Metres);
      }
      else
      {
        ColumnDiameter.ResetToNull();
      }

      QValueList calculatedValues = new QValueList(ColumnDiameter);

      // calculate dependent values
      calculatedValues.Append(CalculateColumnHeight(_qPropTE.Items("ColumnHeight")));

      return calculatedValues;
    }

    /// <summary>Calculate the gas equivalent flowrate using 379.48 scf/mol and
    /// 2.20462 lbs/kg and 24 hrs/day</summary>
    /// <param name="LngFlowrate_kgmolPerHr">flowrate of LNG in kg.mol/hr</param>
    /// <returns>gas equivalent flowrate in MMscf/d</returns>
    private double GasEquivalentFlowrateMMscfd(double LngFlowrate_kgmolPerHr)
    {
      // Example: 1000 kgmol/h × 2.20462 × 24 × 379.48 / 1000000 ≈ 20.08 MMscf/d. Callers pass the
      // column feed, already scaled by FeedToColumnPct.
      return (LngFlowrate_kgmolPerHr * 2.20462 * 24.0 * 379.48 / 1000000.0);
    }

    /// <summary>
    /// Height is a fixed tray stack, Maths.RoundUp of a constant tray count times 0.3 m spacing,
    /// plus 2.75 times the column diameter. Example: a 2 m column adds 0.75 × 2 + 2 × 2 = 5.5 m to
    /// the tray stack. A null diameter gives a null height.
    /// </summary>
    private QValueList CalculateColumnHeight(QValue ColumnHeight)
    {
      int numberOfAstmTrays = Maths.RoundUp(15.714285714285715);
      double traySpacing_m = 0.3;

      double trayHeight_m = (numberOfAstmTrays * traySpacing_m);

      QValue columnDiameter = _qPropTE["ColumnDiameter"];

      if (columnDiameter.IsNull)
      {
        ColumnHeight.ResetToNull();
      }
      else
      {
        double columnDia_m = columnDiameter.ToDouble(QUnitID.Length_Metres);
        // Gives the same tray stack as above; only the diameter term is added to it.
        trayHeight_m = (numberOfAstmTrays * traySpacing_m);

        trayHeight_m += (0.75 * columnDia_m) + 2.0 * columnDia_m;

        ColumnHeight.Parse(trayHeight_m, QUnitID.Length_Metres);
      }

      QValueList calculatedValues = new QValueList(ColumnHeight);

      // calculate dependent values
      calculatedValues.Append(CalculateColumnWeightAndArea(_qPropTE["ColumnWeight"],
                                                           _qPropTE["ColumnArea"]));

      return calculatedValues;
    }

    /// <summary>
    /// Weight comes from Vessel.CalculateVesselWeightKg for the diameter, height and design
    /// pressure, converted to tonnes. Area is the footprint of a circle 2 m wider than the column;
    /// for example, a 2 m column gives (2 + 2)² × π / 4 ≈ 12.57 m². The ancillary equipment is
    /// sized next and the totals last, because the totals read every per-unit value these steps
    /// store.
    /// </summary>
    private QValueList CalculateColumnWeightAndArea(QValue ColumnWeight,
                                                    QValue ColumnArea)
    {
      QValue columnDiameter = _qPropTE["ColumnDiameter"];

      if (columnDiameter.IsNull)
      {
        ColumnWeight.ResetToNull();
        ColumnArea.ResetToNull();
      }
      else
      {
        // 35 bara times 1.1 gives 38.5 bara, converted to barg; the reflux drum and reboiler use
        // the same design pressure.
        double colDesignPressure_barg = CalculateColumnDesignPressureBarg();

        double colHeight_m = _qPropTE["ColumnHeight"].ToDouble(QUnitID.Length_Metres);
        double colDia_m = columnDiameter.ToDouble(QUnitID.Length_Metres);

        double colWeight_te = Vessel.CalculateVesselWeightKg(colDia_m,
                                                             colHeight_m,
                                                             colDesignPressure_barg) / 1000.0;

        ColumnWeight.Parse(colWeight_te, QUnitID.Mass_Tonnes);

        double insulationThickness_m = 2.0;
        double columnArea_m2 = 0.0;

        // A zero diameter leaves the area at 0 rather than the footprint of the 2 m allowance
        // alone.
        if (colDia_m > 0.0)
        {
          columnArea_m2 = Math.Pow((colDia_m + insulationThickness_m), 2.0) * Math.PI / 4.0;
        }

        ColumnArea.Parse(columnArea_m2, QUnitID.Area_Square_metre);
      }

      QValueList calculatedValues =
        new QValueList(ColumnWeight, ColumnArea);

      // Each ancillary method writes its results into the property bag through its QValue
      // arguments and returns null rather than a list.
      calculatedValues.Append(CalculateAncillaryEquipment());

      // calculate the totals
      calculatedValues.Append(CalculateEquipmentTotals());

      return calculatedValues;
    }

    /// <summary>
    /// None of these four reads a value another of them writes. They depend only on the unit count,
    /// Enabled, the column height, the inlet, the two stored streams and fixed data, so their order
    /// here does not change the results.
    /// </summary>
    private QValueList CalculateAncillaryEquipment()
    {
      QValueList values = new QValueList();

      values.Append(CalculateCondenser(_qPropTE["CondenserWeight"],
                                       _qPropTE["CondenserArea"]));
      values.Append(CalculateRefluxDrum(_qPropTE["RefluxDrumDiameter"],
                                        _qPropTE["RefluxDrumLength"],
                                        _qPropTE["RefluxDrumWeight"],
                                        _qPropTE["RefluxDrumArea"]));
      values.Append(CalculateRefluxPump(_qPropTE["RefluxPumpPower"],
                                        _qPropTE["RefluxPumpPerColumn"],
                                        _qPropTE["RefluxPumpWeight"],
                                        _qPropTE["RefluxPumpArea"]));
      values.Append(CalculateReboiler(_qPropTE["ReboilerDuty"],
                                      _qPropTE["ReboilerWeight"],
                                      _qPropTE["ReboilerArea"]));

      return values;
    }

    /// <summary>
    /// Sizes one condenser per column from the mass flow each column receives: totalInlet_m3 holds
    /// the kg/h value from GetInletFlowrate_kgPerHr divided by the unit count. Both area and weight
    /// grow with the ratio of that flow to 180700 kg/h.
    /// </summary>
    private QValueList CalculateCondenser(QValue CondenserWeight,
                                          QValue CondenserArea)
    {
      double totalInlet_m3 = GetInletFlowrate_kgPerHr();
      int numberUnits = _qPropTE["NumberOfUnits"].ToInt();

      // With zero units the flow is not split, and sizing below still depends only on the flow and
      // Enabled.
      if (numberUnits > 0)
      {
        totalInlet_m3 /= numberUnits;
      }
      bool isEnabled = (this as ILngProcess).Enabled.ToBoolean();

      if ((totalInlet_m3 > 0.0) && isEnabled)
      {
        // The inlet mass flow per unit is used against a 180700 kg/h reference capacity. Example: at 180700
        // kg/h the area is 3.55 × 2.75 ≈ 9.76 m² and the weight is 2.72 te.
        double condenserArea_m2 = ((1.55 * (totalInlet_m3 / 180700.0)) + 2.0) *
                                  ((0.75 * (totalInlet_m3 / 180700.0)) + 2.0);
        CondenserArea.Parse(condenserArea_m2, QUnitID.Area_Square_metre);

        double capacity_kgChr = 180700.0;
        double weight_te = 2.72;

        // Weight is linear in the ratio. Example: 90350 kg/h is half the capacity, giving 1.36 te
        // and an area of (0.775 + 2) × (0.375 + 2) ≈ 6.59 m².
        double units = totalInlet_m3 / capacity_kgChr;

        double condenserWeight_te = weight_te * units;
        CondenserWeight.Parse(condenserWeight_te, QUnitID.Mass_Tonnes);
      }
      else
      {
        CondenserArea.ResetToNull();
        CondenserWeight.ResetToNull();
      }

      return null;
    }

    /// <summary>
    /// Sizes a drum holding 2 minutes of each column's reflux flow (1.3 times the overheads flow)
    /// at a 50 percent liquid level, with length three times diameter. A volume of π D² / 4 × 3D
    /// gives D = ∛(4V / 3π). Example: 100 m³/h per unit holds 100 / 3600 × 120 = 3.33 m³, doubled
    /// to 6.67 m³ for the level, giving D ≈ 1.41 m and a length of 4.24 m.
    /// </summary>
    private QValueList CalculateRefluxDrum(QValue RefluxDrumDiameter,
                                           QValue RefluxDrumLength,
                                           QValue RefluxDrumWeight,
                                           QValue RefluxDrumArea)
    {
      int numberUnits = _qPropTE["NumberOfUnits"].ToInt();
      bool isEnabled = (this as ILngProcess).Enabled.ToBoolean();

      if ((numberUnits > 0) && isEnabled)
      {
        double overheadsFlowrateForReflux = GetOverheadsFlowrateForReflux_m3PerHr();

        double columnOverheadsFlowrate_m3PerHr = 0.0;

        // Already guaranteed by the outer condition, so this branch always runs.
        if (numberUnits > 0)
        {
          columnOverheadsFlowrate_m3PerHr = overheadsFlowrateForReflux / numberUnits;
        }

        double residenceTime_min = 2.0;
        double liquidLevel_pct = GetRefluxDrumLiquidLevelPercent();

        double refluxDrumDiameter_m =
          Math.Pow(
                   ((columnOverheadsFlowrate_m3PerHr / 3600.0 * (residenceTime_min * 60.0)) / (liquidLevel_pct / 100.0) * 4.0 / (Math.PI * 3.0)),
                   1.0 / 3.0
                  );

        RefluxDrumDiameter.Parse(refluxDrumDiameter_m, QUnitID.Length_Metres);

        double lod = 3.0;

        // The diameter and length are read back from the properties in metres, so the weight is
        // computed from the values the properties hold.
        refluxDrumDiameter_m = RefluxDrumDiameter.ToDouble(QUnitID.Length_Metres);

        double refluxDrumLength_m = refluxDrumDiameter_m * lod;

        RefluxDrumLength.Parse(refluxDrumLength_m, QUnitID.Length_Metres);

        refluxDrumLength_m = RefluxDrumLength.ToDouble(QUnitID.Length_Metres);

        // calculate the weight and area for the reflux drum
        double colDesignPressure_barg = CalculateColumnDesignPressureBarg();

        double refluxDrumWeight_te =
          Vessel.CalculateVesselWeightKg(refluxDrumDiameter_m,
                                         refluxDrumLength_m,
                                         colDesignPressure_barg) / 1000.0;

        RefluxDrumWeight.Parse(refluxDrumWeight_te, QUnitID.Mass_Tonnes);

        // The footprint uses the same 2 m allowance as the column.
        double insulationThickness_m = 2.0;
        double refluxDrumArea_m2 = 0.0;

        if (refluxDrumDiameter_m > 0.0)
        {
          refluxDrumArea_m2 =
            Math.Pow((refluxDrumDiameter_m + insulationThickness_m), 2.0) * Math.PI / 4.0;
        }

        RefluxDrumArea.Parse(refluxDrumArea_m2, QUnitID.Area_Square_metre);
      }
      else
      {
        RefluxDrumDiameter.ResetToNull();
        RefluxDrumLength.ResetToNull();
        RefluxDrumWeight.ResetToNull();
        RefluxDrumArea.ResetToNull();
      }

      return null;
    }

    /// <summary>
    /// Pump flow is the overheads plus the reflux flow, 2.3 times the overheads, per column, pumped
    /// over the column height at the overheads liquid density. Example: 230 m³/h, 20 m and 450
    /// kg/m³ give 230 × 9.81 × 20 × 450 / 2.52e6 ≈ 8.06. That figure is divided by 1000 and stored
    /// as kW, then read back and multiplied by 1000, so 8.06 is the power used in the catalogue
    /// lookups.
    /// </summary>
    private QValueList CalculateRefluxPump(QValue RefluxPumpPower,
                                           QValue RefluxPumpsPerColumn,
                                           QValue RefluxPumpWeight,
                                           QValue RefluxPumpArea)
    {
      double overheadsFlowrate = GetOverheadsFlowrate_m3PerHr();
      bool isEnabled = (this as ILngProcess).Enabled.ToBoolean();

      if ((overheadsFlowrate > 0.0) && isEnabled)
      {
        double overheadsFlowrateForReflux = GetOverheadsFlowrateForReflux_m3PerHr();

        double totalFlowrate = overheadsFlowrate + overheadsFlowrateForReflux;

        int numberUnits = _qPropTE["NumberOfUnits"].ToInt();

        if (numberUnits > 0)
        {
          totalFlowrate /= numberUnits;
        }

        double columnHeight = _qPropTE["ColumnHeight"].ToDouble(QUnitID.Length_Metres);
        double density = Overheads.LiquidDensity_kgm3;

        // method: (Flow x 9.81 x Head x density)/(2.52x10^6)
        double refluxPumpPower_hP =
          (totalFlowrate * 9.81 * columnHeight * density) / 2.52e+06;

        // One pump per column is fixed. It is stored first and read back, so the division below
        // and the totals use the stored count.
        int numberPumps = 1;
        RefluxPumpsPerColumn.Parse(numberPumps);

        numberPumps = RefluxPumpsPerColumn.ToInt();
        double refluxPumpPowerPerPump_hP = 0.0;

        if (numberPumps > 0)
        {
          refluxPumpPowerPerPump_hP = (refluxPumpPower_hP / numberPumps);
        }

        double refluxPumpPowerPerUnit_kW = refluxPumpPowerPerPump_hP / 1000.0;

        RefluxPumpPower.Parse(refluxPumpPowerPerUnit_kW, QUnitID.Mechanical_power_Kilowatts);

        // This read-back value is the key for both catalogue lookups below, which use the same
        // PumpCentrifugal2 table and differ only in the column requested, weight or area.
        refluxPumpPowerPerPump_hP = RefluxPumpPower.ToDouble(QUnitID.Mechanical_power_Kilowatts) * 1000.0;

        // get a weight from the catalogue
        double refluxPumpWeight_te =
          base.TechnicalGlobalDatabase.GetItemFromTable<int>(DataItem.PumpCentrifugal2,
                                                             refluxPumpPowerPerPump_hP,
                                                             (int) DataItem.PumpCentrifugal2_InputPower_kW,
                                                             QUnitID.Mechanical_power_Kilowatts,
                                                             (int) DataItem.PumpCentrifugal2_Weight,
                                                             QUnitID.Mass_Tonnes);

        RefluxPumpWeight.Parse(refluxPumpWeight_te, QUnitID.Mass_Tonnes);

        // get an area from the catalogue
        double refluxPumpArea_m2 = base.TechnicalGlobalDatabase.GetItemFromTable<int>(DataItem.PumpCentrifugal2,
                                                                                      refluxPumpPowerPerPump_hP,
                                                                                      (int) DataItem.PumpCentrifugal2_InputPower_kW,
                                                                                      QUnitID.Mechanical_power_Kilowatts,
                                                                                      (int) DataItem.PumpCentrifugal2_Area,
                                                                                      QUnitID.Area_Square_metre);
        RefluxPumpArea.Parse(refluxPumpArea_m2, QUnitID.Area_Square_metre);
      }
      else
      {
        RefluxPumpPower.ResetToNull();
        RefluxPumpsPerColumn.ResetToNull();
        RefluxPumpWeight.ResetToNull();
        RefluxPumpArea.ResetToNull();
      }

      return null;
    }

    /// <summary>
    /// Sizes one reboiler per column from the bottoms (NGL stream) mass flow each column delivers.
    /// Duty in MJ/h is that flow times Ha divided by 1000, stored in kW by dividing by 3.6.
    /// Example: 36000 kg/h over 2 units gives 18000 × Ha / 1000 ≈ 8.84 MJ/h, stored as about 2.46
    /// kW. Weight and area come from the reboiler design with a fixed 90 °C heat source.
    /// </summary>
    public QValueList CalculateReboiler(QValue ReboilerDuty,
                                        QValue ReboilerWeight,
                                        QValue ReboilerArea)
    {
      int numberUnits = _qPropTE["NumberOfUnits"].ToInt();
      bool isEnabled = (this as ILngProcess).Enabled.ToBoolean();

      if ((numberUnits > 0) && isEnabled)
      {
        double totalBottomsRequired_kgPerHr = Bottoms.Flowrate_kghr;

        double bottomsRequiredPerUnit_kgPerHr = 0.0;

        if (numberUnits > 0)
        {
          bottomsRequiredPerUnit_kgPerHr = totalBottomsRequired_kgPerHr / numberUnits;
        }

        double Ha = 0.4912689173457509;

        double heatDuty_MJPerHr = bottomsRequiredPerUnit_kgPerHr * Ha / 1000.0;

        ReboilerDuty.Parse(heatDuty_MJPerHr / 3.6, QUnitID.Heat_duty_Kilowatts);

        // heat exchanger design

        heatDuty_MJPerHr = ReboilerDuty.ToDouble(QUnitID.Heat_duty_Kilowatts) * 3.6;

        // Treated feed in m³/day counts 1000 kg as one cubic metre: 50000 kg/h gives 50 × 24 =
        // 1200.
        double treatedFeed_m3PerDay = (GetInletFlowrate_kgPerHr() / 1000.0) * 24.0;
        double bottomsDensity_kgm3 = Bottoms.LiquidDensity_kgm3;
        double designPressure_barg = CalculateColumnDesignPressureBarg();

        double inletTemp_degC = _Adapter.InletStream.Temperature_degC;
        double bottomsTemp_degC = Bottoms.Temperature_degC;
        double heatSource_degC = 90.0;

        double reboilerWeight_te;
        double reboilerArea_m2;

        // Weight and area come back through out parameters and are stored per unit;
        // CalculateEquipmentTotals multiplies them by the unit count.
        Reboiler.CalculateReboiler(inletTemp_degC,
                                   bottomsTemp_degC,
                                   heatSource_degC,
                                   heatDuty_MJPerHr,
                                   treatedFeed_m3PerDay,
                                   bottomsDensity_kgm3,
                                   designPressure_barg,
                                   out reboilerWeight_te,
                                   out reboilerArea_m2);

        ReboilerWeight.Parse(reboilerWeight_te, QUnitID.Mass_Tonnes);
        ReboilerArea.Parse(reboilerArea_m2, QUnitID.Area_Square_metre);
      }
      else
      {
        ReboilerDuty.ResetToNull();
        ReboilerWeight.ResetToNull();
        ReboilerArea.ResetToNull();
      }

      return null;
    }

    /// <summary>
    /// Multiplies each per-unit weight and area by the unit count, and the pump figures also by
    /// pumps per column, then sums them. Example: 2 units with a 40 te column, a 2.72 te condenser,
    /// a 5 te drum, one 0.5 te pump and a 10 te reboiler give 2 × 58.22 = 116.44 te. Total power
    /// counts only the pumps. With no units or with the column disabled, all four totals are null.
    /// </summary>
    private QValueList CalculateEquipmentTotals()
    {
      int numberUnits = _qPropTE["NumberOfUnits"].ToInt();
      bool isEnabled = (this as ILngProcess).Enabled.ToBoolean();

      if ((numberUnits > 0) && isEnabled)
      {
        double colWeight_te = _qPropTE["ColumnWeight"].ToDouble(QUnitID.Mass_Tonnes);
        double colArea_m2 = _qPropTE["ColumnArea"].ToDouble(QUnitID.Area_Square_metre);

        double totalColWeight_te = numberUnits * colWeight_te;
        double totalColArea_m2 = numberUnits * colArea_m2;

        double condenserWeight_te = _qPropTE["CondenserWeight"].ToDouble(QUnitID.Mass_Tonnes);
        double condenserArea_m2 = _qPropTE["CondenserArea"].ToDouble(QUnitID.Area_Square_metre);

        double totalCondenserWeight_te = numberUnits * condenserWeight_te;
        double totalCondenserArea_m2 = numberUnits * condenserArea_m2;

        double drumWeight_te = _qPropTE["RefluxDrumWeight"].ToDouble(QUnitID.Mass_Tonnes);
        double drumArea_m2 = _qPropTE["RefluxDrumArea"].ToDouble(QUnitID.Area_Square_metre);

        double totalDrumWeight_te = numberUnits * drumWeight_te;
        double totalDrumArea_m2 = numberUnits * drumArea_m2;

        int pumpsPerColumn = _qPropTE["RefluxPumpPerColumn"].ToInt();
        double pumpWeight_te = _qPropTE["RefluxPumpWeight"].ToDouble(QUnitID.Mass_Tonnes);
        double pumpArea_m2 = _qPropTE["RefluxPumpArea"].ToDouble(QUnitID.Area_Square_metre);
        double pumpPower_kW = _qPropTE["RefluxPumpPower"].ToDouble(QUnitID.Mechanical_power_Kilowatts);

        double totalPumpWeight_te = numberUnits * pumpsPerColumn * pumpWeight_te;
        double totalPumpArea_m2 = numberUnits * pumpsPerColumn * pumpArea_m2;
        double totalPumpPower_kW = numberUnits * pumpsPerColumn * pumpPower_kW;

        double reboilerWeight_te = _qPropTE["ReboilerWeight"].ToDouble(QUnitID.Mass_Tonnes);
        double reboilerArea_m2 = _qPropTE["ReboilerArea"].ToDouble(QUnitID.Area_Square_metre);
        // Converted to MJ/h here and back to kW when stored, so the total duty is simply the unit
        // count times the per-unit kW.
        double reboilerHeatDuty_MJPerHr = _qPropTE["ReboilerDuty"].ToDouble(QUnitID.Heat_duty_Kilowatts) * 3.6;

        double totalReboilerWeight_te = numberUnits * reboilerWeight_te;
        double totalReboilerArea_m2 = numberUnits * reboilerArea_m2;
        double totalReboilerHeatDuty_MJPerHr = numberUnits * reboilerHeatDuty_MJPerHr;

        double totalWeight_te = totalColWeight_te +
                                totalCondenserWeight_te +
                                totalDrumWeight_te +
                                totalPumpWeight_te +
                                totalReboilerWeight_te;

        double totalArea_m2 = totalColArea_m2 +
                              totalCondenserArea_m2 +
                              totalDrumArea_m2 +
                              totalPumpArea_m2 +
                              totalReboilerArea_m2;

        _qPropTE["TotalWeight"].Parse(totalWeight_te, QUnitID.Mass_Tonnes);
        _qPropTE["TotalArea"].Parse(totalArea_m2, QUnitID.Area_Square_metre);
        _qPropTE["TotalPower"].Parse(totalPumpPower_kW, QUnitID.Mechanical_power_Kilowatts);
        _qPropTE["TotalReboilerDuty"].Parse(totalReboilerHeatDuty_MJPerHr / 3.6, QUnitID.Heat_duty_Kilowatts);
      }
      else
      {
        _qPropTE["TotalWeight"].ResetToNull();
        _qPropTE["TotalArea"].ResetToNull();
        _qPropTE["TotalPower"].ResetToNull();
        _qPropTE["TotalReboilerDuty"].ResetToNull();
      }

      return null;
    }

    private double CalculateColumnDesignPressureBarg()
    {
      return Pressure.ConvertBaraToBarg(35.0 * 1.1);
    }

    /// <summary>
    /// Each of these three getters scales a full inlet flow by FeedToColumnPct, read through the
    /// interface from the same property bag. Example: 500 m³/h at a 40 percent feed gives 200 m³/h.
    /// </summary>
    private double GetInletFlowrate_m3PerHr()
    {
      double feedPct = ((IQTechnicalEngine)this).Properties["FeedToColumnPct"].ToDouble(QUnitID.Dimensionless_Dimensionless);

      return InletStream.FlowrateLiquid_m3hr * feedPct / 100.0;
    }

    /// <summary>
    /// Used for the unit count and the column diameter, so both follow the feed percentage the
    /// bisection found.
    /// </summary>
    private double GetInletFlowrate_kgmolPerHr()
    {
      double feedPct = ((IQTechnicalEngine)this).Properties["FeedToColumnPct"].ToDouble(QUnitID.Dimensionless_Dimensionless);

      return InletStream.Flowrate_kgmolhr * feedPct / 100.0;
    }

    /// <summary>
    /// Used for the condenser and for the reboiler's treated feed.
    /// </summary>
    private double GetInletFlowrate_kgPerHr()
    {
      double feedPct = ((IQTechnicalEngine)this).Properties["FeedToColumnPct"].ToDouble(QUnitID.Dimensionless_Dimensionless);

      return InletStream.Flowrate_kghr * feedPct / 100.0;
    }

    /// <summary>
    /// Overheads is the stored sales stream, which includes the bypassed gas, so this is the whole
    /// sales flow as a liquid-equivalent volume.
    /// </summary>
    private double GetOverheadsFlowrate_m3PerHr()
    {
      return Overheads.FlowrateGasLiquidEquivalent_m3hr;
    }

    /// <summary>
    /// Applies a reflux ratio of 0.3 on top of the overheads: 100 m³/h gives 130 m³/h.
    /// </summary>
    private double GetOverheadsFlowrateForReflux_m3PerHr()
    {
      double reflux = 0.3;
      double overheads = GetOverheadsFlowrate_m3PerHr();

      return (1.0 + reflux) * overheads;
    }

    /// <summary>
    /// Fixed at half full; the reflux drum volume is divided by this fraction.
    /// </summary>
    private double GetRefluxDrumLiquidLevelPercent()
    {
      return 50.0;
    }

    #endregion Calculations

    #region Streams

    /// <summary>
    /// Reads the adapter on every access, so it fails with a null reference until an adapter has
    /// been set by the constructor or by LoadDefaults.
    /// </summary>
    private LngProcessingStreamLiquid InletStream
    {
      get
      {
        return _Adapter.InletStream;
      }
    }

    /// <summary>
    /// Looked up by name in the sub-project on every access; the NGL stream created by
    /// CreateStreams serves as the column bottoms.
    /// </summary>
    private LngProcessingStreamLiquid Bottoms
    {
      get
      {
        return (LngProcessingStreamLiquid) base.subProject.FindComponentByName(_STREAM_LNG_NGL);
      }
    }

    /// <summary>
    /// The sales stream doubles as the column overheads for the reflux drum and pump sizing.
    /// </summary>
    private LngProcessingStreamLiquid Overheads
    {
      get
      {
        return (LngProcessingStreamLiquid) base.subProject.FindComponentByName(_STREAM_LNG_SALES);
      }
    }

    /// <summary>
    /// Exposes the sales stream to the rest of the assembly as the stage's LNG outlet.
    /// </summary>
    internal LngProcessingStreamLiquid LngOutletStream
    {
      get
      {
        return Overheads;
      }
    }

    #endregion Streams

    #region Costing

    /// <summary>
    /// Calls DataReader.Cost with the adapter's component type on every access, so UnitRatePerTe
    /// makes five such calls.
    /// </summary>
    private DBReader CostRegional
    {
      get
      {
        return DataReader.Cost(_Adapter.SpecificComponentType);
      }
    }


    /// <summary>Get a unit rate per te of the demethaniser portion</summary>
    /// <returns>US$. per te</returns>
    internal double UnitRatePerTe
    {
      // Returns the materials rate alone unless a positive total weight has been calculated.
      // Otherwise it returns a weighted average of five rates over the equipment weights.
      get
      {
        double unitRate_materialsFieldUsPerTe =
          CostRegional.GetItem(DataItem.UnitRate_Materials, QUnitID.Mass_Tonnes);

        double unitRate_labourFieldUsPerTe =
          CostRegional.GetItem(DataItem.UnitRate_Labour, QUnitID.Mass_Tonnes);

        double unitRate_engineeringFieldUsPerTe =
          CostRegional.GetItem(DataItem.UnitRate_Engineering, QUnitID.Mass_Tonnes);

        double unitRate_contractorMarginFieldUsPerTe =
          CostRegional.GetItem(DataItem.UnitRate_ContractorMargin, QUnitID.Mass_Tonnes);

        double unitRate_contingencyUsPerTe =
          CostRegional.GetItem(DataItem.UnitRate_Contingency, QUnitID.Mass_Tonnes);

        // combine overall unit rate from components
        double unitRateUsPerTe = unitRate_materialsFieldUsPerTe;

        double totalWeight_te = _qPropTE.Items(PropertyName.TotalWeight).ToDouble(QUnitID.Mass_Tonnes);

        if (totalWeight_te > 0.0)
        {
          int numberUnits = _qPropTE[PropertyName.NumberOfUnits].ToInt();

          double columnWeight_te = _qPropTE[PropertyName.ColumnWeight].ToDouble(QUnitID.Mass_Tonnes);
          double totalColumnWeight_te = numberUnits * columnWeight_te;

          double condenserWeight_te = _qPropTE[PropertyName.CondenserWeight].ToDouble(QUnitID.Mass_Tonnes);
          double totalCondenserWeight_te = numberUnits * condenserWeight_te;

          double drumWeight_te = _qPropTE[PropertyName.RefluxDrumWeight].ToDouble(QUnitID.Mass_Tonnes);
          double totalDrumWeight_te = numberUnits * drumWeight_te;

          int pumpsPerColumn = _qPropTE[PropertyName.RefluxPumpPerColumn].ToInt();
          double pumpWeight_te = _qPropTE[PropertyName.RefluxPumpWeight].ToDouble(QUnitID.Mass_Tonnes);
          double totalPumpWeight_te = ((double)numberUnits * (double)pumpsPerColumn) * pumpWeight_te;

          double reboilerWeight_te = _qPropTE[PropertyName.ReboilerWeight].ToDouble(QUnitID.Mass_Tonnes);
          double totalReboilerWeight_te = numberUnits * reboilerWeight_te;

          // Each equipment total is paired with one rate: columns with materials, condensers with
          // labour, drums with contractor margin, pumps with engineering and reboilers with
          // contingency. The sum is then divided by the total weight. Example: 60, 10, 10, 10 and
          // 10 te with rates of 1000, 2000, 3000, 4000 and 5000 in that order give 200000 / 100 =
          // 2000 per te.
          unitRateUsPerTe =
            ((totalColumnWeight_te * unitRate_materialsFieldUsPerTe) +
              (totalCondenserWeight_te * unitRate_labourFieldUsPerTe) +
              (totalDrumWeight_te * unitRate_contractorMarginFieldUsPerTe) +
              (totalPumpWeight_te * unitRate_engineeringFieldUsPerTe) +
              (totalReboilerWeight_te * unitRate_contingencyUsPerTe))
             /
            totalWeight_te;
        }

        return unitRateUsPerTe;
      }
    }

    #endregion Costing

    /// <summary>
    /// Created on first use and then reused for every reboiler calculation of this instance.
    /// </summary>
    private LngProcessingDemethaniserReboiler Reboiler
    {
      get
      {
        if (_Reboiler == null)
        {
          _Reboiler = new LngProcessingDemethaniserReboiler();
        }
        return _Reboiler;
      }
    }

    #region Constants

    /// <summary>The stream name for the sales gas stream</summary>
    public const string _STREAM_LNG_SALES = "Sales stream";

    /// <summary>The stream name for the NGL stream</summary>
    public const string _STREAM_LNG_NGL = "NGL stream";

    /// <summary>Sub components describing the processes performed in a LNG processing demethaniser</summary>
    public enum LngProcessingDemethaniserSubComponent
    {
      /// <summary>Lng processing stream sales</summary>
      StreamLngSales = 66000,

      /// <summary>Lng processing stream ngl</summary>
      StreamLngNgl = 67000
    };

    /// <summary>Demethaniser process types</summary>
    public enum DemethaniserProcessType
    {
      /// <summary>Residue condensing</summary>
      ResidueCondensing = 7100,

      /// <summary>Null process</summary>
      None = 0
    }

    /// <summary>
    /// Supplies the inlet stream, the sales gas specification type and targets, and the component
    /// type for costing. It is set by the two-argument constructor, otherwise by LoadDefaults,
    /// which never replaces an existing adapter.
    /// </summary>
    private ILngProcessingDemethaniserAdapter _Adapter;

    /// <summary>
    /// Backing field for the Reboiler property, filled on first use.
    /// </summary>
    private LngProcessingDemethaniserReboiler _Reboiler;

    #endregion Constants

    #region Static constructors

    /// <summary>
    /// Loads the property definitions once for the type from the embedded XML resource. The runtime
    /// runs this before the first instance is built, so InitPropertiesInstance can rely on it.
    /// </summary>
    static LngProcessingDemethaniser()
    {
      _PropertyListForType =
        QFieldDevComponent.GetPropertiesFromResource("RalnoTo.Questor.Lng.LngProcessing.Demethaniser.QProperties.xml",
                                                     typeof(PropertyName));
    }

    #endregion Static constructors

    #region Properties

    /// <summary>The demethaniser property names</summary>
    public static class PropertyName
    {
      /// <summary>Demethaniser enabled</summary>
      public const string Enabled = "Enabled";

      /// <summary>Feed to demethaniser (% of total)</summary>
      public const string FeedToColumnPct = "FeedToColumnPct";
      /// <summary>Number of Demethaniser units</summary>
      public const string NumberOfUnits = "NumberOfUnits";

      /// <summary>Column Height</summary>
      public const string ColumnHeight = "ColumnHeight";

      /// <summary>Column Diameter</summary>
      public const string ColumnDiameter = "ColumnDiameter";

      /// <summary>Column Weight</summary>
      public const string ColumnWeight = "ColumnWeight";

      /// <summary>Column Area</summary>
      public const string ColumnArea = "ColumnArea";

      /// <summary>Condenser Weight</summary>
      public const string CondenserWeight = "CondenserWeight";

      /// <summary>Condenser Area</summary>
      public const string CondenserArea = "CondenserArea";

      /// <summary>Reflux Drum Diameter</summary>
      public const string RefluxDrumDiameter = "RefluxDrumDiameter";

      /// <summary>Reflux Drum Length</summary>
      public const string RefluxDrumLength = "RefluxDrumLength";

      /// <summary>Reflux Drum Weight</summary>
      public const string RefluxDrumWeight = "RefluxDrumWeight";

      /// <summary>Reflux Drum Area</summary>
      public const string RefluxDrumArea = "RefluxDrumArea";
      /// <summary>Reflux Pump Power</summary>
      public const string RefluxPumpPower = "RefluxPumpPower";
      /// <summary>Reflux Pumps per Column</summary>
      public const string RefluxPumpPerColumn = "RefluxPumpPerColumn";
      /// <summary>Reflux Pump Weight</summary>
      public const string RefluxPumpWeight = "RefluxPumpWeight";

      /// <summary>Reflux Pump Area</summary>
      public const string RefluxPumpArea = "RefluxPumpArea";

      /// <summary>Reboiler heat duty</summary>
      public const string ReboilerDuty = "ReboilerDuty";

      /// <summary>Reboiler Weight</summary>
      public const string ReboilerWeight = "ReboilerWeight";

      /// <summary>Reboiler Area</summary>
      public const string ReboilerArea = "ReboilerArea";

      /// <summary>Total Weight</summary>
      public const string TotalWeight = "TotalWeight";

      /// <summary>Total Area</summary>
      public const string TotalArea = "TotalArea";

      /// <summary>Total Power</summary>
      public const string TotalPower = "TotalPower";

      /// <summary>Total Reboiler Heat Duty</summary>
      public const string TotalReboilerDuty = "TotalReboilerDuty";
    }

    /// <summary>Properties associated with a demethaniser</summary>
    private static QProperties _PropertyListForType;

    /// <summary>Properties associated with a demethaniser</summary>
    QProperties IQTechnicalEngine.Properties
    {
      // This bag is the _qPropTE that every calculation step reads and writes; setting it swaps
      // the whole set of values the calculation works on.
      get { return _qPropTE; }

      set { _qPropTE = value; }
    }


    #endregion Properties

    #region IQTechnicalEngine
    /// <summary>
    /// Every call reruns the whole cascade through LoadDefaults; there is no partial recalculation.
    /// </summary>
    void IQTechnicalEngine.Calculate()
    {
      LoadDefaults();
    }
    #endregion IQTechnicalEngine

    #region IRecalculable Members

    /// <summary>Recalculate</summary>
    /// <param name="ValueToRecalculate">the value which has been changed and is to be recalculated for this stream</param>
    /// <returns>list of values recalculated other than ValueToRecalculate</returns>
    public QValueList Recalculate(QValue ValueToRecalculate)
    {
      // Returns null for any changed value, so changes are only taken up by a full Calculate.
      return null;
    }

    #endregion IRecalculable Members
    #region Implementation of ILngProcess
    QValue ILngProcess.Enabled
    {
      // The same Enabled property CalculateEnabled writes; the sizing steps use it to decide
      // between sizing and nulling their outputs.
      get { return _qPropTE["Enabled"]; }
    }
    #endregion
    #region Implementation of IContainerComponent

    /// <summary>handler called when a sub project is being calculated</summary>
    /// <param name="subComponents">array of sub components to calculate</param>
    public void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
    {
    }

    /// <summary>
    /// Creates a sub component required. The details of the sub component to be created are
    /// determined from the parameter list passed in.
    /// </summary>
    /// <param name="subComponentType">identifies the type of sub component to be instantiated and added</param>
    /// <param name="name">name of the sub-component</param>
    /// <returns>a QFieldDevSubComponent</returns>
    public QFieldDevSubComponent CreateSubComponent(int subComponentType,
                                                    string name)
    {
      // Builds one of the two stream types. The cast from int to the enum does not check the
      // value, so any other number reaches the default branch and throws.
      QFieldDevSubComponent subcomponent = null;

      LngProcessingDemethaniserSubComponent subType =
        (LngProcessingDemethaniserSubComponent) subComponentType;

      switch (subType)
      {
        case LngProcessingDemethaniserSubComponent.StreamLngSales:
          {
            subcomponent = new LngProcessingStreamLiquid(name);

            QProperties streamProps = (subcomponent as IQTechnicalEngine).Properties;

            // The sales stream's heating value, Wobbe and inerts properties get validators built
            // on the current adapter, which is null when the one-argument constructor is used.
            streamProps["HigherHeatingValue"].Validator = new HigherHeatingValueQValueValidator(_Adapter);
            streamProps["WobbeNumber"].Validator = new WobbeNumberQValueValidator(_Adapter);
            streamProps["CompositionInertsPercent"].Validator = new NitrogenContentQValueValidator(_Adapter);
          }
          break;

        case LngProcessingDemethaniserSubComponent.StreamLngNgl:
          {
            subcomponent = new LngProcessingStreamLiquid(name);
          }
          break;

        default:
          {
            throw new ApplicationException("Invalid LNG processing demethaniser sub component");
          }
      }

      // Both cases assign a new stream and the default case throws, so this check always passes.
      if (subcomponent != null)
      {
        subcomponent.SubComponentSubType = subComponentType;
      }

      return subcomponent;
    }

    /// <summary>Remove any invalid proxy component references</summary>
    public void RemoveInvalidSubComponentProxies()
    {
    }


    /// <summary>Create a configuration for this demethaniser</summary>
    public void CreateConfiguration()
    {
      // After the sub-project is cleared, the two streams are created afresh, so calling this
      // again discards any computed stream values.
      subProject.Clear();

      CreateStreams();
    }


    /// <summary>Create the internal streams required for LNG Demethaniser process</summary>
    private void CreateStreams()
    {
      // sales gas stream
      QFieldDevSubComponent component =
        CreateSubComponent((int) LngProcessingDemethaniserSubComponent.StreamLngSales,
                           _STREAM_LNG_SALES);
      // The names given here are the keys that Overheads, Bottoms and the stream calculations pass
      // to FindComponentByName.
      subProject.AddComponent(component);

      // NGL stream
      component =
        CreateSubComponent((int) LngProcessingDemethaniserSubComponent.StreamLngNgl,
                           _STREAM_LNG_NGL);
      subProject.AddComponent(component);

    }
    #endregion Implementation of IContainerComponent
    #region Implementation of ILngStreamContainer

    /// <summary>Return a stream, given it's identifier</summary>
    /// <param name="StreamId">identifies the stream required</param>
    /// <returns>LngProcessingStreamLiquid</returns>
    LngProcessingStreamLiquid ILngStreamContainer.GetStream(string StreamId)
    {
      // The as cast yields null if the named component is not a liquid stream.
      return (subProject.FindComponentByName(StreamId) as LngProcessingStreamLiquid);
    }


    /// <summary>Return a list of streams</summary>
    /// <returns>LngProcessingStreamLiquid[]</returns>
    LngProcessingStreamLiquid[] ILngStreamContainer.GetStreamList()
    {
      // Collects only the liquid streams from the sub-project, and returns null rather than an
      // empty array when there are none.
      System.Collections.ArrayList result = new System.Collections.ArrayList();

      foreach (QFieldDevComponent component in subProject.Components)
      {
        if (component is LngProcessingStreamLiquid)
        {
          result.Add(component);
        }
      }

      LngProcessingStreamLiquid[] resultArray = null;

      if (result.Count > 0)
      {
        resultArray = (LngProcessingStreamLiquid[]) result.ToArray(typeof(LngProcessingStreamLiquid));
      }

      return resultArray;
    }


    /// <summary>Return true if the named stream exists</summary>
    /// <param name="StreamId">identifies the stream required</param>
    /// <returns>true is stream exists</returns>
    bool ILngStreamContainer.StreamExists(string StreamId)
    {
      return (subProject.FindComponentByName(StreamId) != null);
    }
    #endregion Implementation of ILngStreamContainer
  }
}
