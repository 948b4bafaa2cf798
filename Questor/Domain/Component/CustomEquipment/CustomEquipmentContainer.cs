using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component.CustomEquipment
{
    public class CustomEquipmentContainer : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent, IEnumerable<CustomEquipmentItem>,
        IEquipmentSystem
    {
        public enum SubComponent
        {
            /// <summary>
            /// Subcomponent type code that CreateSubComponent accepts; any other value throws.
            /// </summary>
            CustomEquipmentItem = 1000
        }

        private ICustomEquipmentContainerAdapter _adapter;

        public CustomEquipmentContainer(string displayName, ICustomEquipmentContainerAdapter adapter)
            : base(displayName, adapter)
        {
            _adapter = adapter;
            // The subproject name includes the ID so that each container gets its own name.
            SubProject = new LinearOrderedSubProject(displayName + ID + "SubProject");
            ((IContainerComponent)this).CreateConfiguration();
        }

        /// <summary>
        /// Marked as an error at compile time so that only the typed SubProject property below can
        /// be used.
        /// </summary>
        [Obsolete("Always use the SubProject property.", true)]
        protected new QFieldDevSubProject subProject
        {
            get { throw new NotImplementedException("Use replacement SubProject property."); }
            set { throw new NotImplementedException("Use replacement SubProject property."); }
        }

        #region Overrides of QFieldDevSubComponent

        public new ILinearOrderedSubProject SubProject
        {
            get { return (ILinearOrderedSubProject) base.SubProject; }
            // The cast throws if the value set is not a LinearOrderedSubProject.
            set { base.SubProject = (LinearOrderedSubProject) value; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Synchronize cost.
        /// 
        /// Add a cost item section for the custom equipment items, then fill it with a cost item
        /// for each custom equipment item.
        /// </summary>
        private void CostSync()
        {
            // Get the cost item list.
            QCostValue rootCostItem = Adapter.EquipmentSectionCostItem;
            // Save off our insertion point.
            QCostValue insertCostItem = Adapter.LastCostItemBeforeCustomEquipment;
            // Marks the end of the skip: items between the two markers are replaced by the
            // generated list.
            QCostValue insertAfterCostItem = Adapter.FirstCostItemAfterCustomEquipment;

            // Create an empty list dictionary.
            ListDictionary newDictionary = new ListDictionary();

            // While true, old custom cost items are dropped because they are added again from
            // GetCustomEquipmentCostItems.
            bool skipping = false;

            // Iterate through the existing dictionary.
            foreach (QCostValue costItem in rootCostItem.LineItems.Values)
            {
                // If the end marker is never found, every item after the start marker is dropped.
                if (skipping)
                {
                    // Check for end-of-skip marker.
                    if (costItem == insertAfterCostItem)
                    {
                        // End of skip.
                        skipping = false;
                        // Add the item.
                        newDictionary.Add(costItem.Name, costItem);
                    }
                    // Otherwise, just continue. Already existing items were added again with the generated custom equipment items.
                    continue;
                }
                else
                {
                    // Start-of-skip marker?
                    if (costItem == insertCostItem)
                    {
                        // Add the item.
                        newDictionary.Add(costItem.Name, costItem);
                        // Start of skip.
                        skipping = true;
                        // Generate the custom equipment cost items.
                        IEnumerable<QCostValue> customEquipmentCostItems = GetCustomEquipmentCostItems(rootCostItem);
                        // Any items?
                        if (customEquipmentCostItems.Any())
                        {
                            // Create a "Custom equipment" cost category item.
                            QCostValue categoryCostItem = new QCostValue();
                            // The category uses the same unit category as the line items so that
                            // its totals use the same units.
                            categoryCostItem.Init("Custom equipment", "Custom equipment", QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.MassLarge);
                            // Add the item.
                            newDictionary.Add(categoryCostItem.Name, categoryCostItem);
                            // Iterate through the custom equipment cost items.
                            foreach (QCostValue customEquipmentCostItem in customEquipmentCostItems)
                            {
                                // Indented under the custom equipment category heading.
                                customEquipmentCostItem.IndentLevel = 1;
                                // Add the item to the dictionary.
                                newDictionary.Add(customEquipmentCostItem.Name, customEquipmentCostItem);
                                // Register the item with the host component.
                                Adapter.HostComponent.CostValueIndexedListAdd(customEquipmentCostItem);
                            }
                        }
                        // The start marker was already added above, so it skips the general add at
                        // the bottom.
                        continue;
                    }
                }

                // Add the item.
                newDictionary.Add(costItem.Name, costItem);
            }

            // Update the line item dictionary.
            rootCostItem.LineItems = newDictionary;
        }

        /// <summary>
        /// Gets existing or new custom equipment cost items from a parent equipment section.
        /// </summary>
        /// <param name="equipmentSection">Parent equipment section cost item.</param>
        /// <returns>Custom equipment cost items.</returns>
        private IEnumerable<QCostValue> GetCustomEquipmentCostItems(QCostValue equipmentSection)
        {
            // Create the new category cost item.
            QCostValue category = new QCostValue();

            // Create a QValueList to store the costValues in.
            List<QCostValue> resultList = new List<QCostValue>();

            // Iterate over the custom equipment items.
            foreach (QFieldDevSubComponent customEquipmentItem in this.SubProject)
            {
                // Get the id for the current item.
                string id = customEquipmentItem.ID;

                // A cost item with the ID..
                QCostValue costItem = equipmentSection.ReturnQCostValue(id);

                // If not found..
                if (costItem == null)
                {
                    // Create a new cost item.
                    QCostValue newCostItem = category.AddLineItem(id, customEquipmentItem.Alias, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                    // Store the new cost item.
                    resultList.Add(newCostItem);
                }
                else
                {
                    // Update the existing cost item to tie with the alias of the custom equipment item.
                    costItem.DisplayName = customEquipmentItem.Alias;
                    // Store the item.
                    resultList.Add(costItem);
                }
            }

            // Return the result.
            return resultList;
        }
        
        /// <summary>
        /// Gets a unique name (from "Custom equipment item #" series of names) to use for an item, that is unique within the current instance.
        /// </summary>
        /// <returns></returns>
        private string GetUniqueName()
        {
            // Numbering starts at 1 and takes the first free number, so a removed item's number is
            // used again.
            int i = 0;
            string result;
            do
            {
                i++;
                result = "Custom equipment item " + i;
            }
            while (this.SubProject.IsNameInUse(result));

            return result;
        }
        #endregion

        #region Public Methods...

        /// <summary>
        /// Determine the total weight of all custom equipment.
        /// </summary>
        /// <returns></returns>
        public double GetTotalWeight_te()
        {
            // Adds the weights of the matched cost items in tonnes, whatever unit each item
            // stores.
            double weight_te = 0.0;

            // Get equipment cost item section.
            IEnumerable<QCostValue> weightCostItems = this.GetCustomEquipmentCostItems(this.Adapter.EquipmentSectionCostItem);

            // Iterate through the custom equipment items.
            foreach (QCostValue weightItem in weightCostItems)
            {
                // Items not yet in the section come back as fresh cost items, so with no cost data
                // this total is zero.
                weight_te += weightItem.ToDoubleQuantity(QUnitID.Mass_Tonnes);
            }

            return weight_te;
        }

        /// <summary>
        /// Get the weight of the specified equipment classification.
        /// </summary>
        /// <returns></returns>
        public double GetWeight_te(int treatAsId)
        {
            double weight_te = 0.0;

            // Iterate through the custom equipment items.
            foreach (CustomEquipmentItem equipmentItem in this)
            {
                // The cost item list is built again for every item that matches, so the time grows
                // with the number of items squared.
                if (equipmentItem.TreatAsId == treatAsId)
                {
                    // Get equipment cost item section.
                    IEnumerable<QCostValue> weightCostItems =
                        from item in this.GetCustomEquipmentCostItems(this.Adapter.EquipmentSectionCostItem)
                        where item.Name == equipmentItem.ID
                        select item;

                    // There should be only one. Its weight is the item's unless the cost sheet locks another: the
                    // cost calculation copies the item's quantity to the line only after the utilities have read it.
                    QCostValue weightCostItem = weightCostItems.FirstOrDefault();
                    if (weightCostItem != null)
                        weight_te += weightCostItem.LockQuantity
                            ? weightCostItem.ToDoubleQuantity(QUnitID.Mass_Tonnes)
                            : equipmentItem.Quantity.ToDouble(QUnitID.Mass_Tonnes);
                }
            }

            return weight_te;
        }
        
        /// <summary>
        /// Create a new custom equipment item with a unique name.
        /// </summary>
        /// <returns>New Item</returns>
        public CustomEquipmentItem CreateItem()
        {
            string itemName = GetUniqueName();
            // The cast holds because CreateSubComponent builds only CustomEquipmentItem for this
            // code.
            return (CustomEquipmentItem)((IContainerComponent)this).CreateSubComponent(
                (int)SubComponent.CustomEquipmentItem, itemName);
        }

        /// <summary>
        /// Create a new QFieldDevSubComponent and add to SubComponentList
        /// </summary>
        /// <returns>New Item</returns>
        public CustomEquipmentItem AddItem()
        {
            CustomEquipmentItem newEquipItem = this.CreateItem();
            return this.AddItem(newEquipItem);
        }

        public CustomEquipmentItem AddItem(CustomEquipmentItem item)
        {
            // Add to the SubProject Collection.
            this.SubProject.Add(item);
            // Calculate the new object.
            item.CalculateMeOnly();
            // Calculated right after adding, so a new item starts with defaults and the adapter's
            // on and off loads applied.
            return item;
        }

        /// <summary>
        /// Remove an Item by reference.
        /// </summary>
        /// <param name="itemToRemove"></param>
        public void RemoveItem(CustomEquipmentItem itemToRemove)
        {
            this.SubProject.Remove(itemToRemove);
        }
        #endregion

        #region Properties...
        public ICustomEquipmentContainerAdapter Adapter
        {
            get { return _adapter; }
        }

        public double HeatingMediumDuty_MW
        {
            get
            {
                double returnValue = 0.0;
                foreach (IQTechnicalEngine itemTE in this)
                {
                    returnValue += itemTE.Properties[CustomEquipmentItem.PropertyName.HeatingMedium].ToDouble(QUnitID.Heat_duty_Megawatts);
                }
                return returnValue;
            }
        }

        public double CoolingMediumDuty_MW
        {
            get
            {
                double returnValue = 0.0;
                foreach (IQTechnicalEngine itemTE in this)
                {
                    returnValue += itemTE.Properties[CustomEquipmentItem.PropertyName.CoolingMedium].ToDouble(QUnitID.Heat_duty_Megawatts);
                }
                return returnValue;
            }
        }

        public double PowerRequirement_MW
        {
            get
            {
                double returnValue = 0.0;
                foreach (IQTechnicalEngine itemTE in this)
                {
                    returnValue += itemTE.Properties[CustomEquipmentItem.PropertyName.PowerRequirement].ToDouble(QUnitID.Mechanical_power_Megawatts);
                }
                return returnValue;
            }
        }

        public double FoundationsArea_m2
        {
            get
            {
                double returnValue = 0.0;
                foreach (IQTechnicalEngine itemTE in this)
                {
                    returnValue += itemTE.Properties[CustomEquipmentItem.PropertyName.FoundationsArea].ToDouble(QUnitID.Area_Square_metre);
                }
                return returnValue;
            }
        }
        #endregion

        #region IQTechnicalEngine implementation...

        void IQTechnicalEngine.Calculate()
        {
            // Items are calculated before cost sync so that new items exist when the cost section
            // is rebuilt.
            this.SubProject.Calculate();
            this.CostSync();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }
        #endregion

        #region IContainerComponent Members

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
            // Throws if the subproject calls it.
            throw new NotImplementedException();
        }

        void IContainerComponent.CreateConfiguration()
        {
            // Starts the container empty; it is called from the constructor.
            SubProject.Clear();
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent newSc = null;
            if (subComponentType == (int)SubComponent.CustomEquipmentItem)
            {
                ICustomEquipmentItemAdapter adapter = new CustomEquipmentContainerItemAdapter(this);
                newSc = new CustomEquipmentItem(name, adapter);
            }
            else
            {
                throw new ArgumentException("Invalid custom equipment sub component", "subComponentType");
            }

            // Always true here, since the else branch throws.
            if (newSc != null)
            {
                newSc.SubComponentSubType = subComponentType;
            }

            return newSc;
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
        }
        #endregion

        #region IEnumerable<CustomEquipmentItem> Members...
        public IEnumerator<CustomEquipmentItem> GetEnumerator()
        {
            // The cast throws if the subproject holds anything other than a CustomEquipmentItem.
            foreach (QFieldDevSubComponent sc in SubProject)
                yield return (CustomEquipmentItem)sc;
        }
        #endregion

        #region IEnumerable Members...
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region IEquipmentSystem implementation...
        /// <summary>
        /// <see cref="IEquipmentSystem.GetEquipment"/>
        /// </summary>
        public EquipmentSystem GetEquipment()
        {
            // Returns null when there are no items; AddSystem ignores a null system.
            return EquipmentList.GenerateSystem(this);
        }
        #endregion

        #region Private class EquipmentList...
        /// <summary>
        /// Builds the equipment list system for the custom equipment.
        /// </summary>
        private static class EquipmentList
        {
            #region Generate system...
            /// <summary>
            /// Generates a single system from the custom equipment model.
            /// </summary>
            /// <param name="customEquipment">The custom equipment container.</param>
            /// <returns>
            /// A system containing equipment items already in the correct format to search.
            /// If no equipment is defined, <code>null</code> is returned.
            /// </returns>
            public static EquipmentSystem GenerateSystem(CustomEquipmentContainer customEquipment)
            {
                // -------------- Sub-system --------------
                EquipmentSubSystem subSystem = new EquipmentSubSystem("Custom equipment");
                // Add equipment items.
                foreach (IEquipmentItem item in customEquipment)
                    if (item != null)
                        subSystem.AddEquipmentItem(item.GetEquipmentItem());
                // -------------- System --------------
                EquipmentSystem system = null;
                // Check for equipment.
                if (subSystem.EquipmentItems.Length > 0)
                {
                    // Create system for custom equipment.
                    system = new EquipmentSystem("Custom equipment");
                    // Add sub-system.
                    system.AddEquipmentSubSystem(subSystem);
                }

                // Return.
                return system;
            }
            #endregion
        }
        #endregion
    }
}
