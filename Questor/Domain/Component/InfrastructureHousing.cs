/*
 * Decides whether housing is needed and how many expatriate admin and project staff it must hold.
 * The selection flag comes from the onshore database, and the admin count is derived from the
 * larger of the operations-camp and construction-camp headcounts supplied by the adapter. The
 * project count copies the admin count, and the total adds the two. Every step stores its result
 * in _qPropTE or clears it to null when housing is not selected, then returns the changed values
 * and what depends on them.
 */
using System;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>
  /// All three headcounts are null, so the null checks in CalculateExpatAdmin make the admin figure
  /// reset to null even when housing is selected.
  /// </summary>
  internal class DefaultInfrastructureHousingAdapter : IInfrastructureHousingAdapter
  {
    public QValue AdminPersonnel
    {
      get { return null; }
    }

    public QValue ConstructionCampPersonnel
    {
      get { return null; }
    }

    public QValue OperationsCampPersonnel
    {
      get { return null; }
    }
  }

  public class InfrastructureHousing : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
  {
    private static QProperties _PropertyListForType;
    /// <summary>
    /// Null until LoadDefaults when the public constructor is used.
    /// </summary>
    private IInfrastructureHousingAdapter _Adapter;

    static InfrastructureHousing()
    {
      _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.Housing.QProperties.xml", typeof (PropertyName));
    }

    void IQTechnicalEngine.Calculate()
    {
      LoadDefaults();
    }

    QProperties IQTechnicalEngine.Properties
    {
      get { return _qPropTE; }
      set { _qPropTE = value; }
    }

    #region [Initialization]

    private void InitPropertiesInstance()
    {
      RefreshUnitCategoriesForProperties(_PropertyListForType, null);
    }

    public InfrastructureHousing(string DisplayName) : base(DisplayName)
    {
      Init();
    }

    internal InfrastructureHousing(string DisplayName, IInfrastructureHousingAdapter Adapter) : base(DisplayName, Adapter)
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
    /// The default adapter returns null for every headcount, so without a real adapter the housing
    /// figures are left empty.
    /// </summary>
    private void LoadDefaults()
    {
      if (_Adapter == null)
      {
        _Adapter = new DefaultInfrastructureHousingAdapter();
      }
      CalculateHousing();
    }

    /// <summary>
    /// Clears the flag and all three counts to false or zero.
    /// </summary>
    private void ResetProperties()
    {
      _qPropTE.Items(PropertyName.HousingSelected).Parse(false);

      _qPropTE.Items(PropertyName.PersonnelExpatAdmin).Parse(0);
      _qPropTE.Items(PropertyName.PersonnelExpatProjects).Parse(0);
      _qPropTE.Items(PropertyName.PersonnelTotal).Parse(0);
    }

    #endregion

    #region [Calculation]

    /// <summary>
    /// Sets the flag first because each later step reads it. The return value is always null.
    /// </summary>
    private QValueList CalculateHousing()
    {
      CalculateHousingSelected();
      CalculateExpatAdmin();
      CalculateExpatProjects();
      CalculateTotal();
      return null;
    }

    /// <summary>
    /// Only the flag, admin and projects names are dispatched; any other name, including
    /// PersonnelTotal, returns null.
    /// </summary>
    public QValueList Recalculate(QValue ValueToRecalculate)
    {
      QValueList vls = null;

      switch (ValueToRecalculate.Name)
      {
        case PropertyName.HousingSelected:
          vls = CalculateHousingSelected();
          break;
        case PropertyName.PersonnelExpatAdmin:
          vls = CalculateExpatAdmin();
          break;
        case PropertyName.PersonnelExpatProjects:
          vls = CalculateExpatProjects();
          break;
      }

      return vls;
    }

    // Berechnet, ob das Housing überhaupt gebraucht wird
    //
    private QValueList CalculateHousingSelected()
    {
      QValue vl = _qPropTE.Items(PropertyName.HousingSelected);

      // Selection comes only from the database item, not from the adapter.
      JetDBReader jdb = JetDBReader.TechnicalOnshore;
      vl.Parse(jdb.GetItemAsBool(DataItem.HousingSelected));

      QValueList vls = CalculateExpatAdmin();
      vls.Append(CalculateExpatProjects());

      return vls;
    }

    // Berechnet die männliche, expatriierte Administration
    //
    private QValueList CalculateExpatAdmin()
    {
      QValue vl = _qPropTE.Items(PropertyName.PersonnelExpatAdmin);
      
      // Both camp headcounts must be present; otherwise the admin figure is cleared.
      if (IsHousingSelected() && _Adapter.OperationsCampPersonnel != null && _Adapter.ConstructionCampPersonnel != null)
      {
        double dMen=0;
        int opsCamp = _Adapter.OperationsCampPersonnel.ToInt();
        int construxionCamp = _Adapter.ConstructionCampPersonnel.ToInt();
				
        // Takes 5% of the larger camp headcount and passes it to Maths.RoundUp. For example, an
        // ops camp of 120 and a construction camp of 210 give 10.5 before rounding.
        dMen=Maths.RoundUp(Math.Max(opsCamp, construxionCamp) * 0.05);

        vl.Parse(dMen);
      }
      else
      {
        vl.ResetToNull();
      } 

      QValueList vls=new QValueList(vl);
		
      // Projects copies the admin value, so it is refreshed before the total that sums both.
      vls.Append(CalculateExpatProjects());
      vls.Append(CalculateTotal());
      return vls;
    }


    // Berechnet die männlichen, expatriierten Fachkräfte
    //
    private QValueList CalculateExpatProjects()
    {
      QValue vl = _qPropTE.Items(PropertyName.PersonnelExpatProjects);

      if (IsHousingSelected())
      {
        // Projects always equals admin when selected, so the total comes to twice the admin count,
        // for example 10 + 10 = 20.
        vl.Assign(_qPropTE.Items(PropertyName.PersonnelExpatAdmin));
      }
      else
      {
        vl.ResetToNull();
      } 
      
      QValueList vls=new QValueList(vl);
		
      vls.Append(CalculateTotal());
      return vls;
    }
    
    // Berechnet das Gesamtergebnis
    //
    private QValueList CalculateTotal()
    {
      QValue vl = _qPropTE.Items(PropertyName.PersonnelTotal);

      if (IsHousingSelected())
      {
        int intMenLocAdmin = _qPropTE.Items(PropertyName.PersonnelExpatAdmin).ToInt();
        int intMenLocProjects = _qPropTE.Items(PropertyName.PersonnelExpatProjects).ToInt();
        int intMenTotal = intMenLocAdmin + intMenLocProjects;
     
        vl.Parse(intMenTotal);
      }
      else
      {
        vl.ResetToNull();
      }      
      
      return new QValueList(vl);
    }

    private bool IsHousingSelected()
    {
      return _qPropTE.Items(PropertyName.HousingSelected).ToBoolean();
    }

    #endregion

    #region [Constant name strings]

    /// <summary>
    /// Names must match the Housing QProperties resource and the case labels in Recalculate.
    /// </summary>
    public static class PropertyName
    {
      public const string HousingSelected = "HousingSelected";
      public const string PersonnelExpatAdmin = "PersonnelExpatAdmin";
      public const string PersonnelExpatProjects = "PersonnelExpatProjects";
      public const string PersonnelTotal = "PersonnelTotal";
    }

    #endregion
  }
}
