/*
 * Decides whether medical facilities are needed and sizes them in beds. The selection flag is
 * taken straight from the adapter's MedicalRequired, and the bed count is derived from the
 * operations-camp headcount whenever the flag is set. Without a supplied adapter, the default one
 * reports no requirement, so beds end up cleared to null.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>
  /// MedicalRequired is false, so CalculateMedicalBeds takes the reset branch and never reads the
  /// null personnel value.
  /// </summary>
  internal class DefaultInfrastructureMedicalAdapter : IInfrastructureMedicalAdapter
  {
    public bool MedicalRequired
    {
      get { return false; }
    }

    public QValue OperationsCampPersonnel
    {
      get { return null; }
    }
  }

  public class InfrastructureMedical : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
  {
    private static QProperties _PropertyListForType;
    private IInfrastructureMedicalAdapter _Adapter;

    static InfrastructureMedical()
    {
      _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.Medical.QProperties.xml", typeof (PropertyName));
    }

    void IQTechnicalEngine.Calculate()
    {
      LoadDefaults();
    }

    QProperties IQTechnicalEngine.Properties
    {
      get { return _qPropTE;  }
      set { _qPropTE = value;  }
    }
    #region [Initialization]

    private void InitPropertiesInstance()
    {
      RefreshUnitCategoriesForProperties(_PropertyListForType, null);
    }

    public InfrastructureMedical(string DisplayName) : base(DisplayName)
    {
      Init();
    }

    internal InfrastructureMedical(string DisplayName, IInfrastructureMedicalAdapter Adapter) : base(DisplayName, Adapter)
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
    /// Supplies the default adapter if none was given, because both calculations read _Adapter.
    /// </summary>
    private void LoadDefaults()
    {
      if (_Adapter == null)
      {
        _Adapter = new DefaultInfrastructureMedicalAdapter();
      }
      CalculateMedical();
    }
    private void ResetProperties()
    {
      _qPropTE.Items(PropertyName.MedicalSelected).Parse(false);
      _qPropTE.Items(PropertyName.TotalBeds).Parse(0);
    }

    #endregion

    #region [Calculation]

    /// <summary>
    /// The flag is written before beds are sized because the bed step branches on it. The return
    /// value is always null.
    /// </summary>
    private QValueList CalculateMedical()
    {
      CalculateMedicalSelected();
      CalculateMedicalBeds();
      return null;
    }

    /// <summary>
    /// Any name other than the two listed returns null.
    /// </summary>
    public QValueList Recalculate(QValue ValueToRecalculate)
    {
      QValueList vls = null;

      switch (ValueToRecalculate.Name)
      {
        case PropertyName.MedicalSelected:
          vls = CalculateMedicalSelected();
          break;
        case PropertyName.TotalBeds:
          vls = CalculateMedicalBeds();
          break;
      }
      return vls;
    }
    
    /// <summary>
    /// Copies the adapter's requirement into the flag, then recomputes beds, which depend on it.
    /// </summary>
    private QValueList CalculateMedicalSelected()
    {
      _qPropTE.Items(PropertyName.MedicalSelected).Parse(_Adapter.MedicalRequired);
      return CalculateMedicalBeds();
    }

    private QValueList CalculateMedicalBeds()
    {
      if (_qPropTE.Items(PropertyName.MedicalSelected).ToBoolean())
      {
        double dTotalBeds=0;

        // One bed per 30 operations-camp personnel, passed to Maths.RoundUp. Dividing by 30.0
        // keeps the division in floating point, so for example 95 gives 3.1667 rather than 3.
        dTotalBeds = Maths.RoundUp(_Adapter.OperationsCampPersonnel.ToInt() / 30.0);
        
        _qPropTE.Items(PropertyName.TotalBeds).Parse(dTotalBeds);
      }
      else
      {
        _qPropTE.Items(PropertyName.TotalBeds).ResetToNull();
      }      
  
      return new QValueList(_qPropTE.Items(PropertyName.TotalBeds));
    }
    #endregion

    #region [Constant name strings]

    /// <summary>
    /// Names must match the Medical QProperties resource and the case labels in Recalculate.
    /// </summary>
    public static class PropertyName
    {
      public const string MedicalSelected = "MedicalSelected"; 
      public const string TotalBeds = "TotalBeds";
    }

    #endregion
  }
}
