/*
 * Builds a group of chemical injection systems, one for each chemical system id found in the
 * adapter's technical database table, and totals their weight and power requirement. The
 * constructor stores the adapter and creates an ordered sub project. It then reads the id list and
 * calls CreateConfiguration. That method clears the sub project and, for each id, looks up the
 * system name, creates a system through CreateSubComponent, tags it with its id and adds it.
 * Adapter must be set first, because the id lookup and every name lookup go through it. Calculate
 * simply recalculates the whole sub project.
 */
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.QuestorShared.ChemicalInjection
{
    public class ChemicalInjectionGroup : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent
    {
        private readonly int[] _chemicalIds;

        public ChemicalInjectionGroup(string displayName, IChemicalInjectionGroupAdapter adapter) : base(displayName)
        {
            Adapter = adapter;

            // The sub project name joins the display name with the base component's ID.
            SubProject = new LinearOrderedSubProject(displayName + ID + "SubProject");

            // The id list is read only once, here; later calls to CreateConfiguration reuse it
            // rather than querying the table again.
            _chemicalIds = TechnicalDatabase.GetIdList<tblUtilitiesChemicalInjection>(Adapter.TechnicalDatabaseTable,
                tblUtilitiesChemicalInjection.Chemical_System_ID);
            
            ((IContainerComponent)this).CreateConfiguration();
        }

        private enum SubComponent
        {
            ChemicalInjectionSystem,
        }

        DBReader TechnicalDatabase { get { return Adapter.TechnicalDatabase; } }

        public IChemicalInjectionGroupAdapter Adapter { get; private set; }

        public DataItem GroupId { get { return Adapter.TechnicalDatabaseTable; } }

        /// <summary>
        /// Systems is evaluated on each read, so both totals follow the current sub project
        /// contents and are 0 when it holds no systems.
        /// </summary>
        public double TotalWeight_te { get { return Systems.Sum(c => c.Weight_te); } }

        public double PowerRequirement_kW { get { return Systems.Sum(c => c.PowerRequirement_kW); } }

        public IEnumerable<ChemicalInjectionSystem> Systems { get { return SubProject.Components.OfType<ChemicalInjectionSystem>(); } }

        /// <summary>
        /// Returns null when no system carries the given id.
        /// </summary>
        public ChemicalInjectionSystem GetSystem(int systemId) { return Systems.FirstOrDefault(system => system.ChemicalId == systemId); }

        void IQTechnicalEngine.Calculate()
        {
            SubProject.CalculateAll();
        }

        QProperties IQTechnicalEngine.Properties { get { return _qPropTE; } set { _qPropTE = value; } }

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        void IContainerComponent.CreateConfiguration()
        {
            // Clearing first means a repeated call rebuilds the systems instead of appending
            // duplicates.
            SubProject.Clear();

            foreach (int systemId in _chemicalIds)
            {
                var name = TechnicalDatabase.GetItemTextFromTable<tblUtilitiesChemicalInjection>(Adapter.TechnicalDatabaseTable, systemId.ToString(),
                        tblUtilitiesChemicalInjection.Chemical_System_ID, tblUtilitiesChemicalInjection.Chemical_System_Name);

                var chemicalInjectionSystem = (ChemicalInjectionSystem)((IContainerComponent)this).CreateSubComponent((int)SubComponent.ChemicalInjectionSystem, name);
                ((IQTechnicalEngine)chemicalInjectionSystem).Properties["ChemicalId"].Parse(systemId);
                SubProject.AddComponent(chemicalInjectionSystem);
            }
        }

        QFieldDevSubComponent IContainerComponent.
            CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent subComponent;
            // Only the chemical injection system type is known; any other value throws below.
            if (subComponentType == (int)SubComponent.ChemicalInjectionSystem)
            {
                // Each system gets its own adapter that wraps this group's adapter, so it reads
                // the same database and settings.
                var injectionSystemAdapter = new ChemicalInjectionSystemAdapter(this.Adapter);
                subComponent = new ChemicalInjectionSystem(name, injectionSystemAdapter);
            }
            else
            {
                throw new System.ArgumentException("Invalid chemical injection group sub component", "subComponentType");
            }

            if (subComponent != null) { subComponent.SubComponentSubType = subComponentType; }

            return subComponent;
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies() { }
    }
}
