/*
 * Connects a Topside to the custom-equipment container code. The topside serves as both the host
 * component and the cost engine, and cost anchors are found by fixed item names in its root cost
 * value. It offers a fixed list of module types for the "treat as" choice. The flags include
 * heating medium, cooling medium and power requirement but exclude foundations area.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    internal class TopsideCustomEquipmentAdapter : ICustomEquipmentContainerAdapter
    {
        private Topside _topside;
        private IQCostEngine _costEngine;

        public TopsideCustomEquipmentAdapter(Topside topside)
        {
            _topside = topside;
            // The same topside object is stored a second time under its IQCostEngine interface,
            // which is used for the cost lookups below.
            _costEngine = topside;
        }

        /// <summary>
        /// Each cost anchor is looked up by name on every access, so the name must match an item in
        /// the topside's cost tree.
        /// </summary>
        public QCostValue EquipmentSectionCostItem
        {
            get
            {
                return _costEngine.RootCostValue.ReturnQCostValue("EquipmentSubTotal");
            }
        }
        public QCostValue LastCostItemBeforeCustomEquipment
        {
            get
            {
                return _costEngine.RootCostValue.ReturnQCostValue("WaterInjectionWaterCooledVFDController");
            }
        }
        public QCostValue FirstCostItemAfterCustomEquipment
        {
            get
            {
                return _costEngine.RootCostValue.ReturnQCostValue("CommsControl");
            }
        }

        public QFieldDevComponent HostComponent
        {
            get { return _topside; }
        }

        /// <summary>
        /// Builds a new TreatAsId property on each call with eight options. Each option's integer
        /// comes from CustomEquipmentContainerModuleTypes, and the string is its display label.
        /// </summary>
        public QValue GetTreatAsList()
        {
            var properties = new QProperties();

            QValueEnumOption[] m_options =
            {
                new QValueEnumOption(
                ((int)CustomEquipmentContainerModuleTypes.Manifolding), "Manifolding"),
                new QValueEnumOption(
                ((int)CustomEquipmentContainerModuleTypes.Vessels), "Vessels"),
                new QValueEnumOption(
                ((int)CustomEquipmentContainerModuleTypes.FinFan), "Heat exchangers - fin fan"),
                new QValueEnumOption(
                ((int)CustomEquipmentContainerModuleTypes.ShellNTube), "Heat exchangers - shell and tube"),
                new QValueEnumOption(
                ((int)CustomEquipmentContainerModuleTypes.Pumps), "Pumps"),
                new QValueEnumOption(
                ((int)CustomEquipmentContainerModuleTypes.Columns), "Columns"),
                new QValueEnumOption(
                ((int)CustomEquipmentContainerModuleTypes.Compressors), "Compressors"),
                new QValueEnumOption(
                ((int)CustomEquipmentContainerModuleTypes.Package), "Package")
            };
            return properties.CreateProperty("TreatAsId", m_options);
        }

        public bool IncludeHeatingMedium
        {
            get { return true; }
        }

        public bool IncludeCoolingMedium
        {
            get { return true; }
        }

        public bool IncludePowerRequirement
        {
            get { return true; }
        }

        /// <summary>
        /// Foundations area is the only one of the four inclusion flags that is off for topsides.
        /// </summary>
        public bool IncludeFoundationsArea
        {
            get { return false; }
        }
    }
}
