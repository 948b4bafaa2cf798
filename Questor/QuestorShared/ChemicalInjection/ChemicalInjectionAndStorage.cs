/*
 * Builds and totals a container of chemical injection groups. Construction copies the adapter's
 * group list into a name-keyed map. It then rebuilds the sub-project with one
 * ChemicalInjectionGroup per entry, each created through CreateSubComponent with its own group
 * adapter. Calculate runs the whole sub-project before summing group weights into the TotalWeight
 * property, so the total uses freshly computed groups. Power is not stored; it is summed from the
 * groups on every read.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared.ChemicalInjection
{
  /// <summary>
  /// Questor component that represents the chemical injection and storage system.  
  /// </summary>
  public class ChemicalInjectionAndStorage : QFieldDevSubComponent, IContainerComponent, IQTechnicalEngine, IRecalculable
  {
    /// <summary>
    /// Its values are cast to int and passed as the sub-component type to CreateSubComponent, which
    /// also stores that number in SubComponentSubType.
    /// </summary>
    private enum SubComponent
    {
      ChemicalInjectionGroup,
    }

    public static class PropertyName
    {
      public const string TotalWeight = "TotalWeight";
    }

    // ---------------------------------------------------

    private static QProperties _PropertyListForType;
    /// <summary>
    /// Maps each group name to that group's adapter; filled in Init and read both when the whole
    /// configuration is built and when a single group is created by name.
    /// </summary>
    private readonly Dictionary<string, IChemicalInjectionGroupAdapter> _chemicalGroups = new Dictionary<string, IChemicalInjectionGroupAdapter>();
    
    // ---------------------------------------------------

    static ChemicalInjectionAndStorage()
    {
      // Loads the property definitions once per type from the embedded XML resource, matched
      // against the constants in PropertyName.
      _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.QuestorShared.SubComponents.ChemicalInjectionAndStorage.QProperties.xml", typeof(PropertyName));
    }

    private void InitPropertiesInstance()
    {
      RefreshUnitCategoriesForProperties(_PropertyListForType, null);
    }

    public ChemicalInjectionAndStorage(string displayName, IChemicalInjectionAndStorageAdapter adapter)
      : base(displayName)
    {
      Init(adapter);
    }

    private void Init(IChemicalInjectionAndStorageAdapter adapter)
    {
      InitPropertiesInstance();
      // The sub-project must exist before CreateConfiguration, called at the end of Init, clears
      // and refills it.
      SubProject = new LinearOrderedSubProject(Name + ID + "SubProject");

      Adapter = adapter;
      _chemicalGroups.Clear();
      // Dictionary.Add throws ArgumentException if two groups share a name, so group names must be
      // unique within the adapter's list.
      foreach (ChemicalInjectionGroupInfo groupInfo in Adapter.ChemicalGroups)
      {
        _chemicalGroups.Add(groupInfo.Name, groupInfo.Adapter);
      }
      ((IContainerComponent)this).CreateConfiguration();
    }

    public IChemicalInjectionAndStorageAdapter Adapter { get; private set; }

    public double TotalWeight_te
    {
      get { return _qPropTE[PropertyName.TotalWeight].ToDouble(QUnitID.Mass_Tonnes); }
    }

    public double PowerRequirement_kW
    {
      // Each read sums the current groups, giving 0 when there are none.
      get { return Groups.Sum(g => g.PowerRequirement_kW); }
    }

    public IEnumerable<ChemicalInjectionGroup> Groups
    {
      get { return SubProject.Components.OfType<ChemicalInjectionGroup>(); }
    }

    public ChemicalInjectionGroup GetGroup(DataItem groupId)
    {
      // Groups are matched on GroupId equality; returns null when no group matches.
      return Groups.FirstOrDefault(group => group.GroupId == groupId);
    }

    public ChemicalInjectionSystem GetSystem(DataItem groupId, int systemId)
    {
      var group = GetGroup(groupId);
      if (group != null)
      {
        return group.GetSystem(systemId);
      }
      return null;
    }
    	    
    private QValueList CalculateTotalWeight()
    {
      QValue prop = _qPropTE[PropertyName.TotalWeight];
      // Reads each group's already calculated weight, so the groups must be calculated first; with
      // no groups the total is 0.
      double totalWeight = Groups.Sum(g => g.TotalWeight_te);
      prop.Parse(totalWeight, QUnitID.Mass_Tonnes);

      return new QValueList(prop);
    }    
	
    #region IContainerComponent Members

    void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
    {
      // Do nothing
    }

    void IContainerComponent.CreateConfiguration()
    {
      SubProject.Clear();
      var structureCreator = (IContainerComponent)this;
      foreach (KeyValuePair<string, IChemicalInjectionGroupAdapter> groupInfo in _chemicalGroups)
      {
        QFieldDevSubComponent newGroup = structureCreator.CreateSubComponent((int)SubComponent.ChemicalInjectionGroup, groupInfo.Key);
        SubProject.AddComponent(newGroup);
      }
    }

    QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
    {
      QFieldDevSubComponent newSubComponent = null;
      if (subComponentType == (int)SubComponent.ChemicalInjectionGroup)
      {
        // The name must be a key of _chemicalGroups; any other name makes the indexer throw
        // KeyNotFoundException.
        IChemicalInjectionGroupAdapter groupAdapter = _chemicalGroups[name];
        newSubComponent = new ChemicalInjectionGroup(name, groupAdapter);
      }
      else
      {
        throw new ArgumentException("Invalid chemical injection and storage sub component", "subComponentType");
      }

      //Set the sub component type
      if (newSubComponent != null) newSubComponent.SubComponentSubType = subComponentType;
      return newSubComponent;
    }

    void IContainerComponent.RemoveInvalidSubComponentProxies()
    {
    }
    #endregion

    #region IQTechnicalEngine Members

    void IQTechnicalEngine.Calculate()
		{
      // Runs before CalculateTotalWeight so the group weights it sums are current.
      SubProject.CalculateAll();

      CalculateTotalWeight();
    }

    QProperties IQTechnicalEngine.Properties
    {
      get { return _qPropTE; }
      set { _qPropTE = value; }
    }

    public QValueList Recalculate(QValue ValueToRecalculate)
    {
      QValueList recalcProps = null;

      // Only TotalWeight is handled; any other property name returns null.
      switch (ValueToRecalculate.Name)
      {
        case PropertyName.TotalWeight:
          recalcProps = CalculateTotalWeight();
          break;
      }

      return recalcProps;
    }

    #endregion
  }
}
