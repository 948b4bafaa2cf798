/*
 * Works out whether a construction camp is needed and sizes it in man-hours, months and headcount
 * for the well (WG), PF, TF and RTF areas, plus an "other" count and a total. All results live in
 * the shared _qPropTE property set, keyed by the PropertyName constants, and are read back from it
 * by later steps. The steps form a cascade: the selection flag feeds man-hours, man-hours feed
 * durations, durations feed headcounts, and headcounts feed the total. Each step re-reads the
 * selection flag, writes its value or resets it to null, and returns the values it changed plus
 * everything downstream. A full run goes through IQTechnicalEngine.Calculate, and single edits go
 * through Recalculate.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
  public class InfrastructureConstructionCamp : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
  {
    /// <summary>
    /// Property definitions are shared by every instance and are loaded once from the embedded
    /// resource in the static constructor.
    /// </summary>
    private static QProperties _PropertyListForType;
    /// <summary>
    /// Stays null when built through the public constructor until LoadDefaults supplies a default
    /// adapter.
    /// </summary>
    private IInfrastructureConstructionCampAdapter _Adapter;

    /// <summary>
    /// Reads the property list from the embedded XML resource, matched against the PropertyName
    /// constants.
    /// </summary>
    static InfrastructureConstructionCamp()
    {
      _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.ConstructionCamp.QProperties.xml", typeof (PropertyName));
    }

    void IQTechnicalEngine.Calculate()
    {
      LoadDefaults();
    }

    /// <summary>
    /// Exposes the inherited _qPropTE set, which every calculation below reads and writes.
    /// </summary>
    QProperties IQTechnicalEngine.Properties
    {
      get { return _qPropTE; }
      set { _qPropTE = value; }

    }


    #region [Initialization]

    /// <summary>
    /// Applies unit categories from the shared type-level property list to this instance's
    /// properties, so the unit-tagged parses in ResetProperties have matching categories.
    /// </summary>
    private void InitPropertiesInstance()
    {
      base.RefreshUnitCategoriesForProperties(_PropertyListForType, null);
    }

    public InfrastructureConstructionCamp(string DisplayName) : base(DisplayName)
    {
      Init();
    }

    internal InfrastructureConstructionCamp(string DisplayName, IInfrastructureConstructionCampAdapter Adapter) : base(DisplayName, Adapter)
    {
      _Adapter = Adapter; 
      Init();
    }

    private void Init()
    {
      InitPropertiesInstance();
      ResetProperties();
    }

    /// <summary>
    /// Ensures an adapter exists before calculating, because every Calculate* step reads from
    /// _Adapter.
    /// </summary>
    private void LoadDefaults()
    {
      if (_Adapter == null)
      {
        _Adapter = new DefaultInfrastructureConstructionCampAdapter();
      }
      CalculateConstructionCamp();
    }

    /// <summary>
    /// Puts every stored result back to false or zero. The *Count properties are not touched here;
    /// they are only passed to ConstructionDuration_m.
    /// </summary>
    private void ResetProperties()
    {
      _qPropTE.Items(PropertyName.ConstructionCampSelected).Parse(false);

      _qPropTE.Items(PropertyName.ConstrWG).Parse(0, QUnitID.Man_time_Man_hours);
      _qPropTE.Items(PropertyName.ConstrPF).Parse(0, QUnitID.Man_time_Man_hours);
      _qPropTE.Items(PropertyName.ConstrTF).Parse(0, QUnitID.Man_time_Man_hours);
      _qPropTE.Items(PropertyName.ConstrRTF).Parse(0, QUnitID.Man_time_Man_hours);

      _qPropTE.Items(PropertyName.DurationWG).Parse(0, QUnitID.Time_Months);
      _qPropTE.Items(PropertyName.DurationPF).Parse(0, QUnitID.Time_Months);
      _qPropTE.Items(PropertyName.DurationTF).Parse(0, QUnitID.Time_Months);
      _qPropTE.Items(PropertyName.DurationRTF).Parse(0, QUnitID.Time_Months);

      _qPropTE.Items(PropertyName.MenWGDefault).Parse(0);
      _qPropTE.Items(PropertyName.MenWG).Parse(0);
      _qPropTE.Items(PropertyName.MenPFDefault).Parse(0);
      _qPropTE.Items(PropertyName.MenPF).Parse(0);
      _qPropTE.Items(PropertyName.MenTFDefault).Parse(0);
      _qPropTE.Items(PropertyName.MenTF).Parse(0);
      _qPropTE.Items(PropertyName.MenRTFDefault).Parse(0);
      _qPropTE.Items(PropertyName.MenRTF).Parse(0);
      _qPropTE.Items(PropertyName.MenOtherDefault).Parse(0);
      _qPropTE.Items(PropertyName.MenOther).Parse(0);
      _qPropTE.Items(PropertyName.MenTotal).Parse(0);
    }

    #endregion


    #region [Calculation]

    /// <summary>
    /// Runs the whole cascade, with the selection flag first because every later step reads it. RTF
    /// man-hours are not listed here but are reached through CalculateConstructionCampSelected. The
    /// returned list is always null; only the side effects on _qPropTE matter.
    /// </summary>
    private QValueList CalculateConstructionCamp()
    {
      CalculateConstructionCampSelected();
      CalculateWellManhours();
      CalculatePFManhours();
      CalculateTFManhours();
      CalculateOtherMen();
      CalculateTotalMen();
      return null;
    }

    /// <summary>
    /// Recomputes the property that was just edited, together with everything that depends on it,
    /// then appends the total. For example, a change to DurationPF runs CalculatePFDuration, which
    /// also refreshes MenPF and MenTotal.
    /// </summary>
    public QValueList Recalculate(QValue ValueToRecalculate)
    {
      QValueList vls = null;

      switch (ValueToRecalculate.Name)
      {
        case PropertyName.ConstructionCampSelected:
          vls = CalculateConstructionCampSelected();
          break;
        case PropertyName.ConstrWG:
          vls = CalculateWellManhours();
          break;
        case PropertyName.ConstrPF:
          vls = CalculatePFManhours();
          break;
        case PropertyName.ConstrTF:
          vls = CalculateTFManhours();
          break;
        case PropertyName.ConstrRTF:
          vls = CalculateRTFManhours();
          break;
        case PropertyName.DurationWG:
          vls = CalculateWellDuration();
          break;
        case PropertyName.DurationPF:
          vls = CalculatePFDuration();
          break;
        case PropertyName.DurationTF:
          vls = CalculateTFDuration();
          break;
        case PropertyName.DurationRTF:
          vls = CalculateRTFDuration();
          break;
        case PropertyName.MenWG:
          vls = CalculateWellMen();
          break;
        case PropertyName.MenPF:
          vls = CalculatePFMen();
          break;
        case PropertyName.MenTF:
          vls = CalculateTFMen();
          break;
        case PropertyName.MenRTF:
          vls = CalculateRTFMen();
          break;
        case PropertyName.MenOther:
          vls = CalculateOtherMen();
          break;
      }
      vls.Append(CalculateTotalMen());

      return vls;     
    }

    // Berechnet ob das Construction Camp mit ausgewählt ist
    //
    private QValueList CalculateConstructionCampSelected()
    {
      QValue vl = _qPropTE.Items(PropertyName.ConstructionCampSelected);

      bool bSelected = false;

      // The camp is forced on when there is no existing production area, or when any of the three
      // distances is over 50 km. For example, a population-to-TF distance of 60 km selects it
      // whatever the database says. Otherwise the onshore database flag decides.
      if (!_Adapter.ExistingProductionArea.ToBoolean() ||
        _Adapter.PopulationToPFDistance.ToDouble(QUnitID.Length_Kilometres) > 50 ||
        _Adapter.PopulationToTFDistance.ToDouble(QUnitID.Length_Kilometres) > 50 ||
        _Adapter.DistancePFToTF.ToDouble(QUnitID.Length_Kilometres) > 50)
      {
        bSelected = true;
      }
      else
      {
        JetDBReader jdb = JetDBReader.TechnicalOnshore;
        bSelected = jdb.GetItemAsBool(DataItem.InfrastructureConstructionCampSinglePhase);
      }

      vl.Parse(bSelected);

      // alles andere Rücksetzen

      QValueList vls = CalculateWellManhours();
      vls.Append(CalculatePFManhours());
      vls.Append(CalculateTFManhours());
      vls.Append(CalculateRTFManhours());
      vls.Append(CalculateOtherMen());
      vls.Append(CalculateTotalMen());
      return vls;
    }

    // Berechnung der Arbeitseinheiten
    //
    private QValueList CalculateWellManhours()
    {
      // When the camp is not selected, the man-hour value is cleared and the duration and
      // headcount below it are cleared as well.
      bool bSelected = IsConstructionCampSelected();

      QValue vl = _qPropTE.Items(PropertyName.ConstrWG);
      if (bSelected)
      {
        // Stores the adapter's figure divided by 1000, still tagged as man-hours. For example,
        // 250000 from the adapter is stored as 250.
        vl.Parse(_Adapter.WellManhours.ToDouble(QUnitID.Man_time_Man_hours) / 1000, QUnitID.Man_time_Man_hours);
      }
      else
      {
        vl.ResetToNull();
      }

      QValueList vls=new QValueList(vl);

      // The duration is derived from the value just stored, so it has to be recomputed after it.
      vls.Append(CalculateWellDuration());

      return vls;
    }

    private QValueList CalculatePFManhours()
    {
      bool bSelected = IsConstructionCampSelected();

      QValue vl = _qPropTE.Items(PropertyName.ConstrPF);
      if (bSelected)
      {
        // Same scaling as the well branch: the adapter's PF figure divided by 1000.
        vl.Parse(_Adapter.PFManhours.ToDouble(QUnitID.Man_time_Man_hours) / 1000, QUnitID.Man_time_Man_hours);
      }
      else
      {
        vl.ResetToNull();
      }

      QValueList vls=new QValueList(vl);

      vls.Append(CalculatePFDuration());

      return vls;
    }

    private QValueList CalculateTFManhours()
    {
      bool bSelected = IsConstructionCampSelected();

      QValue vl = _qPropTE.Items(PropertyName.ConstrTF);
      if (bSelected)
      {
        // Same scaling as the well branch: the adapter's TF figure divided by 1000.
        vl.Parse(_Adapter.TFManhours.ToDouble(QUnitID.Man_time_Man_hours) / 1000, QUnitID.Man_time_Man_hours);
      }
      else
      {
        vl.ResetToNull();
      }

      QValueList vls=new QValueList(vl);

      vls.Append(CalculateTFDuration());

      return vls;
    }

    private QValueList CalculateRTFManhours()
    {
      bool bSelected = IsConstructionCampSelected();

      QValue vl = _qPropTE.Items(PropertyName.ConstrRTF);
      if (bSelected)
      {
        // Same scaling as the well branch: the adapter's RTF figure divided by 1000.
        vl.Parse(_Adapter.RTFManhours.ToDouble(QUnitID.Man_time_Man_hours) / 1000, QUnitID.Man_time_Man_hours);
      }
      else
      {
        vl.ResetToNull();
      }

      QValueList vls=new QValueList(vl);

      vls.Append(CalculateRTFDuration());

      return vls;
    }
  
    // Berechnung der Bauzeiten
    //
    private double ConstructionDuration_m(double Manhours, string ConstrCount)
    {
      return WeightLookupCalculations.SkidWeightCalculation(JetDBReader.TechnicalGlobal, DataItem.InfrastructureConstructionCampDuration,
        Manhours, tblIFConstructionCampSize.IF_CCamp_Manhours, QUnitID.Man_time_Man_hours,
        tblIFConstructionCampSize.IF_CCamp_Months,QUnitID.Time_Months,
        _qPropTE[ConstrCount]);
    }

    private QValueList CalculateWellDuration()
    {
      bool bSelected = IsConstructionCampSelected();

      // Reads the stored, already scaled man-hours, so a value edited in ConstrWG drives the
      // duration. The lookup runs even when the camp is not selected, but its result is only
      // written when it is.
      double d = _qPropTE.Items(PropertyName.ConstrWG).ToDouble(QUnitID.Man_time_Man_hours);
      double dur = ConstructionDuration_m(d, PropertyName.DurationWGCount);

      QValue vl = _qPropTE.Items(PropertyName.DurationWG);
      if (bSelected)
      {
        vl.Parse(dur, QUnitID.Time_Months);
      }
      else
      {
        vl.ResetToNull();
      }

      QValueList vls=new QValueList(vl);

      vls.Append(CalculateWellMen());

      return vls;
    }

    private QValueList CalculatePFDuration()
    {
      bool bSelected = IsConstructionCampSelected();

      // Same pattern as the well duration, using the PF man-hours and the PF count property.
      double d = _qPropTE.Items(PropertyName.ConstrPF).ToDouble(QUnitID.Man_time_Man_hours);
      double dur = ConstructionDuration_m(d, PropertyName.DurationPFCount);

      QValue vl = _qPropTE.Items(PropertyName.DurationPF);
      if (bSelected)
      {
        vl.Parse(dur, QUnitID.Time_Months);
      }
      else
      {
        vl.ResetToNull();
      }

      QValueList vls=new QValueList(vl);

      vls.Append(CalculatePFMen());

      return vls;
    }

    private QValueList CalculateTFDuration()
    {
      bool bSelected = IsConstructionCampSelected();

      // Same pattern as the well duration, using the TF man-hours and the TF count property.
      double d = _qPropTE.Items(PropertyName.ConstrTF).ToDouble(QUnitID.Man_time_Man_hours);
      double dur = ConstructionDuration_m(d, PropertyName.DurationTFCount);

      QValue vl = _qPropTE.Items(PropertyName.DurationTF);
      if (bSelected)
      {
        vl.Parse(dur, QUnitID.Time_Months);
      }
      else
      {
        vl.ResetToNull();
      }

      QValueList vls=new QValueList(vl);

      vls.Append(CalculateTFMen());

      return vls;
    }

    private QValueList CalculateRTFDuration()
    {
      bool bSelected = IsConstructionCampSelected();

      // Same pattern as the well duration, using the RTF man-hours and the RTF count property.
      double d = _qPropTE.Items(PropertyName.ConstrRTF).ToDouble(QUnitID.Man_time_Man_hours);
      double dur = ConstructionDuration_m(d, PropertyName.DurationRTFCount);
    
      QValue vl = _qPropTE.Items(PropertyName.DurationRTF);
      if (bSelected)
      {
        vl.Parse(dur, QUnitID.Time_Months);
      }
      else
      {
        vl.ResetToNull();
      }

      QValueList vls=new QValueList(vl);

      vls.Append(CalculateRTFMen());

      return vls;
    }

    // Berechnung der Manontationsmen
    //
    private QValueList CalculateWellMen()
    {
      bool bSelected = IsConstructionCampSelected();

      int intMen=0;

      QValue vl = _qPropTE.Items(PropertyName.MenWG);
      QValue vlDefault=_qPropTE.Items(PropertyName.MenWGDefault);

      // The default headcount is always computed from the adapter figure and a fresh lookup, so it
      // ignores any edited man-hours or duration.
      double d = _Adapter.WellManhours.ToDouble(QUnitID.Man_time_Man_hours) / 1000;
      double dur = ConstructionDuration_m(d, PropertyName.DurationWGCount);
      // Headcount is (man-hours * 1500) / months / 160, passed through Maths.Round with -1 and
      // cast to int. For example, 250 and 12 months give 375000 / 12 / 160 = 195.3125 before
      // rounding.
      intMen = (int) Maths.Round((d * 1500) / dur / 160, -1);

      // The default is written whether or not the camp is selected.
      vlDefault.Parse(intMen);

      if (bSelected)
      {
        // The selected value uses the stored ConstrWG and DurationWG, so edits to either show up
        // here while the default still reflects the adapter.
        d = _qPropTE.Items(PropertyName.ConstrWG).ToDouble(QUnitID.Man_time_Man_hours);
        dur = _qPropTE.Items(PropertyName.DurationWG).ToDouble(QUnitID.Time_Months);
        intMen = (int)Maths.Round((d * 1500) / dur / 160, -1);

        vl.Parse(intMen);
      }
      else
      {
        vl.ResetToNull();
      }

      QValueList vls=new QValueList(vl);
      
      vls.Append(CalculateTotalMen());

      return vls;
    }

    private QValueList CalculatePFMen()
    {
      bool bSelected = IsConstructionCampSelected();

      int intMen=0;

      QValue vl = _qPropTE.Items(PropertyName.MenPF);
      QValue vlDefault=_qPropTE.Items(PropertyName.MenPFDefault);

      // Default PF headcount from the adapter figure, using the same formula as the well branch.
      double d = _Adapter.PFManhours.ToDouble(QUnitID.Man_time_Man_hours) / 1000;
      double dur = ConstructionDuration_m(d, PropertyName.DurationPFCount);
      intMen = (int) Maths.Round((d * 1500) / dur / 160, -1);

      vlDefault.Parse(intMen);

      if (bSelected)
      {
        // The selected PF headcount uses the stored, possibly edited PF man-hours and duration.
        d = _qPropTE.Items(PropertyName.ConstrPF).ToDouble(QUnitID.Man_time_Man_hours);
        dur = _qPropTE.Items(PropertyName.DurationPF).ToDouble(QUnitID.Time_Months);
        intMen = (int)Maths.Round((d * 1500) / dur / 160, -1);

        vl.Parse(intMen);
      }
      else
      {
        vl.ResetToNull();
      }

      QValueList vls=new QValueList(vl);
      
      vls.Append(CalculateTotalMen());

      return vls;
    }

    private QValueList CalculateTFMen()
    {
      bool bSelected = IsConstructionCampSelected();

      int intMen=0;

      QValue vl = _qPropTE.Items(PropertyName.MenTF);
      QValue vlDefault=_qPropTE.Items(PropertyName.MenTFDefault);

      // Default TF headcount from the adapter figure, using the same formula as the well branch.
      double d = _Adapter.TFManhours.ToDouble(QUnitID.Man_time_Man_hours) / 1000;
      double dur = ConstructionDuration_m(d, PropertyName.DurationTFCount);
      intMen = (int) Maths.Round((d * 1500) / dur / 160, -1);

      vlDefault.Parse(intMen);

      if (bSelected)
      {
        // The selected TF headcount uses the stored, possibly edited TF man-hours and duration.
        d = _qPropTE.Items(PropertyName.ConstrTF).ToDouble(QUnitID.Man_time_Man_hours);
        dur = _qPropTE.Items(PropertyName.DurationTF).ToDouble(QUnitID.Time_Months);
        intMen = (int)Maths.Round((d * 1500) / dur / 160, -1);

        vl.Parse(intMen);
      }
      else
      {
        vl.ResetToNull();
      }

      QValueList vls=new QValueList(vl);
      
      vls.Append(CalculateTotalMen());

      return vls;
    }

    private QValueList CalculateRTFMen()
    {
      bool bSelected = IsConstructionCampSelected();

      int intMen=0;

      QValue vl = _qPropTE.Items(PropertyName.MenRTF);
      QValue vlDefault=_qPropTE.Items(PropertyName.MenRTFDefault);

      // Default RTF headcount from the adapter figure, using the same formula as the well branch.
      double d = _Adapter.RTFManhours.ToDouble(QUnitID.Man_time_Man_hours) / 1000;
      double dur = ConstructionDuration_m(d, PropertyName.DurationRTFCount);
      
      intMen = (int) Maths.Round((d * 1500) / dur / 160, -1);

      vlDefault.Parse(intMen);

      if (bSelected)
      {
        // The selected RTF headcount uses the stored, possibly edited RTF man-hours and duration.
        d = _qPropTE.Items(PropertyName.ConstrRTF).ToDouble(QUnitID.Man_time_Man_hours);
        dur = _qPropTE.Items(PropertyName.DurationRTF).ToDouble(QUnitID.Time_Months);
        intMen = (int)Maths.Round((d * 1500) / dur / 160, -1);

        vl.Parse(intMen);
      }
      else
      {
        vl.ResetToNull();
      }

      QValueList vls=new QValueList(vl);
      
      vls.Append(CalculateTotalMen());

      return vls;
    }

    private QValueList CalculateOtherMen()
    {
      bool bSelected = IsConstructionCampSelected();

      // Both the default and the selected value for other men are zero here; any different figure
      // has to come from editing MenOther.
      int intMen=0;

      QValue vl = _qPropTE.Items(PropertyName.MenOther);
      QValue vlDefault=_qPropTE.Items(PropertyName.MenOtherDefault);
      
      // Defaultwert hinzufügen
      vlDefault.Parse(intMen);

      if (bSelected)
      {
        vl.Parse(intMen);
      }
      else
      {
        vl.ResetToNull();
      }

      QValueList vls=new QValueList(vl);
      
      vls.Append(CalculateTotalMen());
      
      return vls;
    }

    private QValueList CalculateTotalMen()
    {
      bool bSelected = IsConstructionCampSelected();

      QValue vl = _qPropTE.Items(PropertyName.MenTotal);

      // Sums the five stored headcounts. For example, 200 + 60 + 40 + 30 + 0 gives 290.
      if (bSelected)
      {
        int intWG=_qPropTE.Items(PropertyName.MenWG).ToInt();
        int intPF=_qPropTE.Items(PropertyName.MenPF).ToInt();
        int intTF=_qPropTE.Items(PropertyName.MenTF).ToInt();
        int intRTF=_qPropTE.Items(PropertyName.MenRTF).ToInt();
        int intOthr=_qPropTE.Items(PropertyName.MenOther).ToInt();
        int intTotalMen = intWG + intPF + intTF+ intRTF+ intOthr;
     
        vl.Parse(intTotalMen);
      }
      else
      {
        vl.ResetToNull();
      }
      
      return new QValueList(vl);
    }

    /// <summary>
    /// The single source of the selection state that every calculation branches on.
    /// </summary>
    private bool IsConstructionCampSelected()
    {
      return _qPropTE.Items(PropertyName.ConstructionCampSelected).ToBoolean();
    }

    #endregion
    
    #region [Constant name strings]

    /// <summary>
    /// These names must match the entries in the embedded QProperties resource and serve as the
    /// case labels in Recalculate.
    /// </summary>
    public static class PropertyName
    {
      public const string ConstructionCampSelected = "ConstructionCampSelected";

      public const string ConstrWG="ConstrWG";
      public const string ConstrPF="ConstrPF";
      public const string ConstrTF="ConstrTF";
      public const string ConstrRTF="ConstrRTF";

      public const string DurationWG="DurationWG";
      public const string DurationWGCount="DurationWGCount";
      public const string DurationPF="DurationPF";
      public const string DurationPFCount="DurationPFCount";
      public const string DurationTF="DurationTF";
      public const string DurationRTF="DurationRTF";
      public const string DurationTFCount="DurationTFCount";
      public const string DurationRTFCount="DurationRTFCount";

      public const string MenWGDefault="MenWGDefault";
      public const string MenWG="MenWG";
      public const string MenPFDefault="MenPFDefault";
      public const string MenPF="MenPF";
      public const string MenTFDefault="MenTFDefault";
      public const string MenTF="MenTF";
      public const string MenRTFDefault="MenRTFDefault";
      public const string MenRTF="MenRTF";
      public const string MenOtherDefault="MenOtherDefault";
      public const string MenOther="MenOther";
      public const string MenTotal="MenTotal";
    }

    #endregion
  }
}
