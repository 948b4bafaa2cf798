/*
 * Lets the shared custom equipment code work with a production facility. It names the facility as
 * the host component and points to three cost items in the facility's cost tree by key: the
 * equipment subtotal and the two items on either side of the custom equipment. It also builds the
 * list of treat-as choices for custom equipment, and turns on heating medium, cooling medium,
 * power and foundations area for this host.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    internal class ProductionFacilityCustomEquipmentAdapter : ICustomEquipmentContainerAdapter, ICompAdapter
    {
        #region Fields
        ProductionFacility _productionFacility;
        IQCostEngine _costEngine;
        #endregion

        #region Constructors
        public ProductionFacilityCustomEquipmentAdapter(ProductionFacility productionFacility)
        {
            _productionFacility = productionFacility;
            // The facility is kept both as itself and as its IQCostEngine interface, and the cost
            // item lookups go through the second reference.
            _costEngine = productionFacility;
        }
        #endregion

        #region Properties
        QCostValue ICustomEquipmentContainerAdapter.EquipmentSectionCostItem
        {
            get { return _costEngine.RootCostValue.ReturnQCostValue("EquipmentSubTotal"); }
        }
        /// <summary>
        /// The cost items are looked up by key in the root cost value every time they are read.
        /// </summary>
        QCostValue ICustomEquipmentContainerAdapter.LastCostItemBeforeCustomEquipment
        {
            get { return _costEngine.RootCostValue.ReturnQCostValue("EqpWaterInjWaterCooledVFD"); }
        }
        QCostValue ICustomEquipmentContainerAdapter.FirstCostItemAfterCustomEquipment
        {
            get { return _costEngine.RootCostValue.ReturnQCostValue("EqpProdWater"); }
        }
        #endregion

        #region Methods
        QFieldDevComponent ICustomEquipmentContainerAdapter.HostComponent
        {
            get { return _productionFacility; }
        }
        /// <summary>
        /// Copies each treat-as option into an enum option, in the same order, with its integer
        /// enum value and its description. It then wraps them all in a new property named
        /// TreatAsId. A new property object is built on each call.
        /// </summary>
        public QValue GetTreatAsList()
        {
            var options = ProductionFacilityCustomEquipmentBulks.TreatAsOptions;
            var enumOptions = new QValueEnumOption[options.Length];
            int i = 0;
            foreach (var o in options)
            {
                enumOptions[i++] = new QValueEnumOption((int)o.EnumOption, o.Description);
            }

            var QProp = new QProperties();
            return QProp.CreateProperty("TreatAsId", enumOptions);
        }

        /// <summary>
        /// Each of these four flags is fixed at true for a production facility host.
        /// </summary>
        bool ICustomEquipmentContainerAdapter.IncludeHeatingMedium { get { return true; } }

        bool ICustomEquipmentContainerAdapter.IncludeCoolingMedium { get { return true; } }

        bool ICustomEquipmentContainerAdapter.IncludePowerRequirement { get { return true; } }

        bool ICustomEquipmentContainerAdapter.IncludeFoundationsArea { get { return true; } }
        #endregion
    }
}
