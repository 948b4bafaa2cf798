/*
 * Edits one project cost item as a row made of a name combo, an enabled check box and a
 * calculation-method control, each bound to a named property of the item. Init stores the item and
 * binds the controls. After that, any value or lock change in the container re-evaluates which
 * parts are editable and raises ItemChanged. The delete button only raises DeleteItem and leaves
 * the removal to the owner.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.ProjectCosts.ProjectCostsCustomControls
{
    public partial class ProjectCostItemControl : UserControl
    {

        /// <summary>
        /// Disposed by the Dispose override in the designer part when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Child controls created and placed by InitializeComponent in the designer part.
        /// </summary>
        private CalculationMethodControl calculationMethod;
        private QValueContainer qvalContainer;
        private QValueComboBox qvccName;
        private Button btnDeleteItem;
        private QValueCheckBox qvcbEnabled;

        public event EventHandler DeleteItem;

        public event EventHandler ItemChanged;

        /// <summary>
        /// Validity comes only from the calculation-method control; the name and enabled state are
        /// not checked.
        /// </summary>
        public bool IsValid
        {
            get { return calculationMethod.IsValid; }
        }

        public ProjectCostItemControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Must be called before use: CostItem stays null until then, and RefreshNamesList and the
        /// value-change handler both read it.
        /// </summary>
        public void Init(ProjectCostItem costItem)
        {
            CostItem = costItem;
            InitializeControls();
        }

        /// <summary>
        /// cost item for which control represents
        /// </summary>
        public ProjectCostItem CostItem { get; private set; }

        public void RefreshNamesList()
        {
            // Reloads the names for the item's cost type, then recalculates the item and refreshes
            // the calculation display before re-evaluating the controls.
            var names = ProjectCostItem.UINames(CostItem.CostType);
            qvccName.Items = names;
            qvccName.RefreshValue();
            CostItem.Calculate();
            calculationMethod.RefreshValues();
            UpdateControls();
        }

        public void FocusOnError()
        {
            calculationMethod.FocusOnError();
        }
        
        private void InitializeControls()
        {
            var props = CostItem.Properties;
            // The item is recalculated before any control is bound to its properties.
            CostItem.Calculate();
            qvalContainer.ComponentForSynchronisation = CostItem;
            // Each key must exist in CostItem.Properties. The name list is assigned after the
            // QValue, and RefreshValue then shows the current selection.
            qvccName.QValue = props["ProjectCostItemName"];
            qvccName.Items = ProjectCostItem.UINames(CostItem.CostType);
            qvccName.RefreshValue();
            qvcbEnabled.QValue = props["ProjectCostItemEnabled"];
            calculationMethod.Init(props["ProjectCostItemMillions"],
                props["ProjectCostItemPercentage"],
                props["CalculationMethod"]);
            UpdateControls();
        }

        /// <summary>
        /// method for controling enable status of some controls
        /// </summary>
        private void UpdateControls()
        {
            // A SelectedItemKey of -1 means no name has been chosen, which disables the check box
            // and turns off calculation editing. Example: with a name chosen and the box
            // unchecked, active is true and enabled is false, so only the check box can be edited.
            var active = qvccName.SelectedItemKey != -1;
            var enabled = qvcbEnabled.QValue.ToBoolean();
            qvcbEnabled.Enabled = active;
            calculationMethod.EnableEdit = active && enabled;

            // Raised on every update, including during Init, with null instead of EventArgs.Empty.
            if (ItemChanged != null) 
                ItemChanged(this, null);
        }

        private void qvalContainer_ValueChanged(object sender, EventArgs e)
        {
            // Only a change of name unlocks Start, End, Duration and DistributionType; other value
            // changes just re-evaluate the controls.
            if (sender == qvccName)
            {
                CostItem.Properties["Start"].IsLocked = false;
                CostItem.Properties["End"].IsLocked = false;
                CostItem.Properties["Duration"].IsLocked = false;
                CostItem.Properties["DistributionType"].IsLocked = false;
            }
            UpdateControls();
        }

        private void qvalContainer_LockStatusChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            // Removal is left to the subscriber; with no subscriber, clicking does nothing.
            if (DeleteItem != null) 
                DeleteItem(this, System.EventArgs.Empty);
        }

    }
}
