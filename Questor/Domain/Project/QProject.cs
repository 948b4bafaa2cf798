/*
 * Keeps a project's components in a list of networks, each a group joined by links. Adding a
 * component starts a network of its own. CreateLink merges networks when it joins components from
 * two of them, and RemoveLink splits one when the detached pair is left unconnected. A component's
 * state change recalculates only its own network and then raises SubProjectCalculated. A
 * component's Calculated event is forwarded through Calculated after the PreComponent_Calculated
 * hook. For saving, components are wrapped in proxies that are built lazily and cached until
 * ClearPersistenceCollection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core.Exceptions;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Project
{
    [XmlRoot("Project")]
    public abstract class QProject : RalnoTo.Common.Persistence.IPersistable
    {
        /// <summary>
        /// Proxy cache, built on first read of PersisterComponentValueList or set on load, and
        /// dropped by ClearPersistenceCollection.
        /// </summary>
        private List<QfdcPersisterProxy> componentValueList;
        private event CalculatedEvent projectCalculated;
        /// <summary>
        /// A component's network is never stored on the component; every lookup searches this list
        /// for the network containing it.
        /// </summary>
        private readonly List<FieldDevelopmentNetwork> _networkList = new List<FieldDevelopmentNetwork>();
        [XmlElement("FilePath")]
        public string FilePath { get; set; } = "";
        [XmlElement("CalculationDefault")]
        public bool CalculationDefault { get; set; } = true;
        /// <summary>
        /// Reaches only the components each network lists, not those inside sub-projects.
        /// </summary>
        private void SetCalculationFlag(bool flag)
    {
      foreach (FieldDevelopmentNetwork network in this._networkList)
      {
        foreach (QFieldDevComponent fieldDevComponent in network.ComponentsSorted)
          fieldDevComponent.SetCalculationFlag(flag);
      }
    }
    private const string VERSION = "1.0";

    public string Version { get; set; } = "1.0";

    protected QProject(string projectName) => this.Name = projectName;

    protected QProject()
    {
    }

    /// <summary>
    /// Recalculates just the changed component's network, then passes the whole Components array to
    /// listeners.
    /// </summary>
    private void StateChangedEventHandler(QFieldDevComponent component)
    {
      CalculateComponentNetwork(component);
      this.SubProjectCalculated?.Invoke(this.Components);
    }

    /// <summary>
    /// Wires only Calculated. StateChanged is hooked in AddComponent, so a component added through
    /// this alone does not trigger network recalculation on state changes.
    /// </summary>
    protected void NewComponent(QFieldDevComponent component)
    {
      FieldDevelopmentNetwork network = new FieldDevelopmentNetwork(component);
      component.SetCalculationFlag(this.CalculationDefault);
      _networkList.Add(network);
      component.Calculated += Component_Calculated;
    }

    public virtual void AddComponent(QFieldDevComponent newComponent)
    {
      NewComponent(newComponent);
      newComponent.StateChanged += StateChangedEventHandler;
    }

    [XmlIgnore]
    public IEnumerable<FieldDevelopmentNetwork> NetworkList => _networkList;

    public bool ComponentExists(QFieldDevComponent FieldDevelopmentComponent)
    {
      bool exists = false;
      foreach (FieldDevelopmentNetwork network in this.NetworkList)
      {
        if (network.Contains(FieldDevelopmentComponent))
        {
          exists = true;
          break;
        }
      }
      return exists;
    }

    /// <summary>
    /// Only the first network containing the component is recalculated; nothing happens if no
    /// network contains it.
    /// </summary>
    public virtual void CalculateComponentNetwork(QFieldDevComponent component)
    {
      foreach (FieldDevelopmentNetwork network in this.NetworkList)
      {
        if (network.Contains(component))
        {
          network.Recalculate();
          break;
        }
      }
    }

    public virtual void CalculateAll()
    {
      foreach (FieldDevelopmentNetwork network in this.NetworkList)
        network.Recalculate();
    }

    public void CalculationOn() => SetCalculationFlag(true);

    public void CalculationOff() => SetCalculationFlag(false);

    public void Clear()
    {
      foreach (FieldDevelopmentNetwork network in _networkList)
        network.Clear();
      this._networkList.Clear();
    }

    /// <summary>
    /// Neighbours are captured first because RemoveComponent detaches every link. They are relinked
    /// in the same direction, so A→old→B becomes A→new→B.
    /// </summary>
    public void ReplaceComponent(
      QFieldDevComponent componentToRemove,
      QFieldDevComponent componentToAdd)
    {
      List<QFieldDevComponent> inboundComponents = new List<QFieldDevComponent>();
      foreach (QFieldDevComponent inboundLink in componentToRemove.InboundLinks)
        inboundComponents.Add(inboundLink);
      List<QFieldDevComponent> outboundComponents = new List<QFieldDevComponent>();
      foreach (QFieldDevComponent outboundLink in componentToRemove.OutboundLinks)
        outboundComponents.Add(outboundLink);
      RemoveComponent(componentToRemove);
      AddComponent(componentToAdd);
      foreach (QFieldDevComponent componentToLink1 in inboundComponents)
        CreateLink(componentToLink1, componentToAdd);
      foreach (QFieldDevComponent componentToLink2 in outboundComponents)
        CreateLink(componentToAdd, componentToLink2);
    }

        /// <summary>
        /// Each RemoveLink may split the network. Dropping the whole owning network afterwards
        /// relies on those splits having moved every neighbour into another network. Throws
        /// InvalidOperationException when no network holds the component.
        /// </summary>
        public void RemoveComponent(QFieldDevComponent component)
        {
            List<QFieldDevComponent> inputComponents = component.ComponentList(LinkDirection.INPUT);
            for (int index = inputComponents.Count - 1; index >= 0; --index)
                RemoveLink(component, inputComponents[index]);
            List<QFieldDevComponent> outputComponents = component.ComponentList(LinkDirection.OUTPUT);
            for (int index = outputComponents.Count - 1; index >= 0; --index)
                RemoveLink(component, outputComponents[index]);
            FieldDevelopmentNetwork owningNetwork = null;
            foreach (FieldDevelopmentNetwork network in _networkList)
            {
                if (network.Contains(component))
                {
                    owningNetwork = network;
                    break;
                }
            }
            if (owningNetwork == null)
                throw new InvalidOperationException();
            owningNetwork.RemoveComponent(component);
            this._networkList.Remove(owningNetwork);
            component.Calculated -= Component_Calculated;
        }

        /// <summary>
        /// Throws QInvalidComponentException when nothing matches, unlike the id overload, which
        /// returns null.
        /// </summary>
        public QFieldDevComponent FindComponent(ComponentType type, string name)
        {
            QFieldDevComponent fieldDevComponent = null;
            foreach (FieldDevelopmentNetwork network in _networkList)
            {
                QFieldDevComponent component = network.FindComponent(type, name);
                if (component != null)
                {
                    fieldDevComponent = component;
                    break;
                }
            }
            if (fieldDevComponent == null)
                throw new QInvalidComponentException();
            return fieldDevComponent;
        }

        public QFieldDevComponent FindComponent(string componentId)
        {
            QFieldDevComponent fieldDevComponent = null;
            foreach (FieldDevelopmentNetwork network in _networkList)
            {
                QFieldDevComponent component = network.FindComponent(componentId);
                if (component != null)
                {
                    fieldDevComponent = component;
                    break;
                }
            }
            return fieldDevComponent;
        }

    /// <summary>
    /// True when the pair is linked in either direction, and only when both ends record the link.
    /// </summary>
    public bool LinkExists(QFieldDevComponent start, QFieldDevComponent end)
    {
      bool exists = false;
      if (start != null && end != null && (start.OutboundLinks.Contains(end) && end.InboundLinks.Contains(start) || start.InboundLinks.Contains(end) && end.OutboundLinks.Contains(start)))
        exists = true;
      return exists;
    }

    /// <summary>
    /// Links component1's output to component2's input. If the second attach fails, the first is
    /// undone so no half link remains, and the method returns false. A NullReferenceException, such
    /// as from a null component, is handled the same way.
    /// </summary>
    public bool CreateLink(QFieldDevComponent component1, QFieldDevComponent component2)
    {
      bool linked = true;
      bool isOneLinked = false;
      try
      {
        component1.AttachNeighbourComponent(component2, LinkDirection.OUTPUT);
        isOneLinked = true;
        component2.AttachNeighbourComponent(component1, LinkDirection.INPUT);
      }
      catch (QInvalidLinkException)
      {
        if (isOneLinked)
          component1.DetachNeighbourComponent(component2);
        linked = false;
        return linked;
      }
      catch (NullReferenceException)
      {
        if (isOneLinked)
          component1.DetachNeighbourComponent(component2);
        linked = false;
        return linked;
      }
      int component1NetworkIndex = -1;
      int component2NetworkIndex = -1;
      for (int index = 0; index < this._networkList.Count; ++index)
      {
        FieldDevelopmentNetwork candidate = this._networkList[index];
        if (candidate.Contains(component1))
          component1NetworkIndex = index;
        if (candidate.Contains(component2))
          component2NetworkIndex = index;
      }
      FieldDevelopmentNetwork component1Network = this._networkList[component1NetworkIndex];
      FieldDevelopmentNetwork component2Network = this._networkList[component2NetworkIndex];
      // Components from two networks unite them: component2's network merges into component1's and
      // is removed from the list.
      if (component1NetworkIndex != component2NetworkIndex)
      {
        component1Network.MergeNetwork(component2Network);
        this._networkList.RemoveAt(component2NetworkIndex);
      }
      return linked;
    }

    public void RemoveLink(QFieldDevComponent component1, QFieldDevComponent component2)
    {
      if (LinkExists(component1, component2))
      {
        component1.DetachNeighbourComponent(component2);
        component2.DetachNeighbourComponent(component1);
        // If the pair is still connected by another path, the network stays whole; otherwise the
        // split-off part becomes a new network.
        if (component1.LinkedToComponent(component2))
          return;
        FieldDevelopmentNetwork network = GetNetwork(component1).SplitNetwork(component1, component2);
        this._networkList.Add(network);
      }
      else
        throw new InvalidOperationException("Link doesn't exist");
    }

    /// <summary>
    /// Writes every network, component and link count to the console.
    /// </summary>
    public void LogNetworks()
    {
      int networkNumber = 0;
      foreach (FieldDevelopmentNetwork network in this._networkList)
      {
        Console.WriteLine("----------------------------");
        Console.WriteLine("Network: " + (++networkNumber).ToString() + " contains " + network.ComponentCount.ToString() + " components.");
        int componentNumber = 0;
        foreach (QFieldDevComponent fieldDevComponent in network.ComponentsSorted)
        {
          Console.WriteLine("***************************************");
          Console.WriteLine((++componentNumber).ToString() + ": " + fieldDevComponent.Name);
          Console.WriteLine("InboundLinks: " + fieldDevComponent.InboundLinks.Count.ToString());
          int inboundNumber = 0;
          foreach (QFieldDevComponent inboundLink in fieldDevComponent.InboundLinks)
            Console.WriteLine((++inboundNumber).ToString() + ": " + inboundLink.Name);
          Console.WriteLine("OutboundLinks: " + fieldDevComponent.OutboundLinks.Count.ToString());
          int outboundNumber = 0;
          foreach (QFieldDevComponent outboundLink in fieldDevComponent.OutboundLinks)
            Console.WriteLine((++outboundNumber).ToString() + ": " + outboundLink.Name);
          Console.WriteLine("***************************************");
        }
        Console.WriteLine("----------------------------");
      }
    }

        /// <summary>
        /// For each component, the technical engine runs first, then the detailed cost engine if
        /// enabled, then the default cost engine. Components that are not IQDecommDefaultCostEngine
        /// are skipped entirely, even if they implement the other interfaces.
        /// </summary>
        public void CalculateAllDecommissioning()
        {
            foreach (QFieldDevComponent component in Components)
            {
                if (!(component is IQDecommDefaultCostEngine))
                    continue;

                if (component is IQDecommTechnicalEngine technicalEngine)
                    technicalEngine.Calculate();

                if (component.UseDetailedDecommissioning && component is IQDecommCostEngine detailedCostEngine)
                    detailedCostEngine.Calculate();

                if (component is IQDecommDefaultCostEngine defaultCostEngine)
                    defaultCostEngine.Calculate();
            }
        }

    /// <summary>
    /// Recurses into sub-projects so their caches are cleared too, and the next read rebuilds
    /// proxies from the current components.
    /// </summary>
    public void ClearPersistenceCollection()
    {
      foreach (QFieldDevComponent component in this.Components)
      {
        if (component.SubProject != null)
          component.SubProject.ClearPersistenceCollection();
      }
      if (this.componentValueList == null)
        return;
      this.componentValueList.Clear();
      this.componentValueList = null;
    }

    /// <summary>
    /// Keeps the last network that contains c, or returns null when none does.
    /// </summary>
    private FieldDevelopmentNetwork GetNetwork(QFieldDevComponent c)
    {
      FieldDevelopmentNetwork network = null;
      foreach (FieldDevelopmentNetwork fieldDevelopmentNetwork in this._networkList)
      {
        if (fieldDevelopmentNetwork.Contains(c))
          network = fieldDevelopmentNetwork;
      }
      return network;
    }

    public void Component_Calculated(QFieldDevComponent component)
    {
      PreComponent_Calculated();
      Calculated?.Invoke(component);
    }

    protected virtual void PreComponent_Calculated()
    {
    }

    /// <summary>
    /// Sums the Total capex of non-ghosted cost engines; engines without a Total entry add nothing.
    /// </summary>
    public double GetTotalCapexCosts() => Enumerable.Sum(Enumerable.Where(Enumerable.OfType<IQCostEngine>(Enumerable.Where(this.Components, c => !c.GhostedCapex)), ce => ce.CapexCostSummary.ContainsKey(SummaryCostType.Total)), ce => ce.CapexCostSummary[SummaryCostType.Total].Cost);

    /// <summary>
    /// Components using detailed decommissioning contribute their detailed summary, and the rest
    /// contribute their default summary; ghosted ones are skipped. Example: a detailed 100 plus a
    /// default 40 gives 140.
    /// </summary>
    public double GetTotalDecommCosts() => Enumerable.Sum(Enumerable.Where(Enumerable.OfType<IQDecommCostEngine>(Enumerable.Where(this.Components, c => !c.GhostedDecomm && c.UseDetailedDecommissioning)), ce => ce.DecomCostSummary.ContainsKey(SummaryCostType.Total)), ce => ce.DecomCostSummary[SummaryCostType.Total].Cost) + Enumerable.Sum(Enumerable.Where(Enumerable.OfType<IQDecommDefaultCostEngine>(Enumerable.Where(this.Components, c => !c.GhostedDecomm && !c.UseDetailedDecommissioning)), ce => ce.DecomCostSummary.ContainsKey(SummaryCostType.Total)), ce => ce.DecomCostSummary[SummaryCostType.Total].Cost);

    [XmlIgnore]
        public CalculatedEvent Calculated
        {
            get => this.projectCalculated;
            set => this.projectCalculated = value;
        }

        [XmlIgnore]
        public SubProjectCalculatedEvent SubProjectCalculated { get; set; }

        [XmlElement("Name")]
        public string Name { get; set; }

        [XmlElement("TopLeft")]
        public string TopLeft { get; set; }

        /// <summary>
        /// Builds a fresh array on each read, concatenated in network order.
        /// </summary>
        [XmlIgnore]
        public QFieldDevComponent[] Components => this.NetworkList.SelectMany(n => n.ComponentsSorted).ToArray();

        [XmlElement("ComponentValueList")]
        public List<QfdcPersisterProxy> PersisterComponentValueList
        {
            // Returns null for a project with no components. Once built, the cached list is
            // returned unchanged even if components change, until ClearPersistenceCollection.
            get
            {
                if (this.componentValueList != null)
                    return this.componentValueList;
                QFieldDevComponent[] components = this.Components;
                if (components.Count() == 0)
                    return null;
                this.componentValueList = new List<QfdcPersisterProxy>(components.Count());
                for (int index = 0; index < components.Count(); ++index)
                {
                    QfdcPersisterProxy fdcPersisterProxy = new QfdcPersisterProxy(components[index]);
                    this.componentValueList.Add(fdcPersisterProxy);
                }
                return this.componentValueList;
            }
            set => this.componentValueList = value;
        }

        /// <summary>
        /// Expects the proxy list to have been loaded or built first; returns the last proxy with a
        /// matching ID, or null.
        /// </summary>
        public QfdcPersisterProxy FindComponentProxyFromID(string ID)
        {
            QfdcPersisterProxy match = null;
            foreach (QfdcPersisterProxy component in this.componentValueList)
            {
                if (component.ID == ID)
                    match = component;
            }
            return match;
        }

        [XmlIgnore]
        public bool IsValid
        {
            // An empty project counts as valid; one invalid component makes the whole project
            // invalid.
            get
            {
                foreach (QFieldDevComponent component in this.Components.ToArray())
                {
                    if (!component.IsValid)
                        return false;
                }
                return true;
            }
        }

        [XmlIgnore]
        public bool IsLocked
        {
            // True as soon as any component reports itself locked; an empty project is unlocked.
            get
            {
                foreach (QFieldDevComponent component in this.Components.ToArray())
                {
                    if (component.IsLocked())
                        return true;
                }
                return false;
            }
        }
  }
}
