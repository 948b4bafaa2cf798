/*
 * Edits the user's pre- or post-sanction cost item defaults in a list plus a detail panel. The
 * constructor installs a working list of cloned defaults in the shared defaults object and keeps
 * the original list for restoring. Choosing an entry builds a ProjectCostItem for the panel;
 * before the selection moves, ReplaceDefault writes the previous item's edits back at the same
 * position. While the panel is invalid the list is locked or snapped back, and OK and creation are
 * refused. OK saves; Cancel or any other close puts the original list back.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Presentation.ProjectCosts
{
    public partial class frmCostItemsManager : frmQuestorDialog
    {
        /// <summary>
        /// List of defaults for the cost item.
        /// </summary>
        private readonly System.Collections.Generic.List<ProjectCostItemDefault> _defaults;
        /// <summary>
        /// List of defaults for the cost item.
        /// </summary>
        private System.Collections.Generic.List<ProjectCostItemDefault> _originalDefaults;
        /// <summary>
        /// The project being edited.
        /// </summary>
        private readonly QFieldDevProject _project;
        /// <summary>
        /// Pre- or post-sanction cost items.
        /// </summary>
        private readonly ProjectCostType _type;
        /// <summary>
        /// The current default of the cost item.
        /// </summary>
        private ProjectCostItemDefault _currentDefault;
        /// <summary>
        /// Internal data to handle asynchronous name changing.
        /// </summary>
        private bool _nameChanging;
        /// <summary>
        /// The current cost item.
        /// </summary>
        private ProjectCostItem _projectCostItem;
        /// <summary>
        /// The selected index of the cost item list.
        /// </summary>
        private int _selectedIndex;

        /// <summary>
        /// The list box and _defaults are filled in the same order, so a list index also locates an
        /// entry's default.
        /// </summary>
        public frmCostItemsManager(QFieldDevProject project, ProjectCostType type)
        {
            InitializeComponent();
            _type = type;
            _project = project;
            var costsDefaults = ProjectCostsDefaultsManager.Instance.GetUserDefaults();
            _defaults = new System.Collections.Generic.List<ProjectCostItemDefault>();
            var initialDefaults = _type == ProjectCostType.Pre ? costsDefaults.PreSanctionCostsDefaults : costsDefaults.PostSanctionCostsDefaults;
            _originalDefaults = initialDefaults;
            foreach (var c in initialDefaults)
            {
                listBoxCostItems.Items.Add(c.Name);
                _defaults.Add(c.Clone());
            }

            // The shared defaults object holds the working list while the dialog is open;
            // UndoChanges swaps the original back in.
            if (_type == ProjectCostType.Pre)
            {
                costsDefaults.PreSanctionCostsDefaults = _defaults;
            }
            else
            {
                costsDefaults.PostSanctionCostsDefaults = _defaults;
            }

            // Nothing is selected yet, so there is nothing to delete.
            buttonDelete.Enabled = false;
        }

        /// <summary>
        /// Pending edits are written back before saving, and _originalDefaults is cleared so the
        /// UndoChanges in OnFormClosed leaves the saved list in place.
        /// </summary>
        protected override void OnOK(CancelEventArgs e)
        {
            base.OnOK(e);
            
            if (_currentDefault != null && !costItemDetails.IsValid)
            {
                e.Cancel = true;
                costItemDetails.FocusOnError();
                return;
            }
            if (_projectCostItem != null && _currentDefault != null)
            {
                ReplaceDefault();
            }
            ProjectCostsDefaultsManager.Instance.SaveUserDefinedDefaults();
            _originalDefaults = null;
        }

        /// <summary>
        /// The null check limits restoring to once, and skips it after a successful OK.
        /// </summary>
        private void UndoChanges()
        {
            if (_originalDefaults != null)
            {
                var costsDefaults = ProjectCostsDefaultsManager.Instance.GetUserDefaults();
                if (_type == ProjectCostType.Pre)
                {
                    costsDefaults.PreSanctionCostsDefaults = _originalDefaults;
                }
                else
                {
                    costsDefaults.PostSanctionCostsDefaults = _originalDefaults;
                }
                _originalDefaults = null;
            }
        }

        protected override void OnCancel(CancelEventArgs e)
        {
            UndoChanges();
            base.OnCancel(e);
        }

        /// <summary>
        /// Checks run in order: an empty selection clears the panel; while the panel is invalid, a
        /// change to another entry is snapped back to _selectedIndex, and the event that snap-back
        /// raises arrives with the same index and is ignored.
        /// </summary>
        private void listBoxCostItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_nameChanging)
            {
                return;
            }
            if (listBoxCostItems.SelectedIndex == -1)
            {
                _selectedIndex = -1;
                buttonDelete.Enabled = false;
                costItemDetails.SetCostItem(null, _project, _type);
                return;
            }
            if (_currentDefault != null && !costItemDetails.IsValid && _selectedIndex == listBoxCostItems.SelectedIndex)
            {
                return;
            }
            if (_currentDefault != null && !costItemDetails.IsValid)
            {
                listBoxCostItems.SelectedIndex = _selectedIndex;
                return;
            }
            // Saves the edits of the item being left before it is replaced.
            if (_projectCostItem != null && _currentDefault != null)
            {
                ReplaceDefault();
            }
            var costItemName = listBoxCostItems.SelectedItem.ToString();

            // The handler is detached while the new item is loaded, so a NameChanged raised during
            // loading does not run the rename logic.
            costItemDetails.NameChanged -= costItemDetails_NameChanged;
            _projectCostItem = new ProjectCostItem(_project.ProjectCost, _type,
                                                   new ProjectCostItemNameValidator(costItemName, _type));
            _projectCostItem.Properties["ProjectCostItemName"].Parse(costItemName);
            // ReplaceDefault later locates this object in _defaults with IndexOf.
            _currentDefault = ProjectCostsDefaultsManager.Instance.GetDefaults(costItemName, _type);
            costItemDetails.SetCostItem(_projectCostItem, _project, _type);
            costItemDetails.Focus();
            costItemDetails.NameChanged += costItemDetails_NameChanged;

            // Delete is allowed only for a name that is not a default, predefined or
            // project-defined item and is not used by any cost of this type in the project.
            buttonDelete.Enabled = !ProjectCostsDefaultsManager.Instance.IsDefault(_projectCostItem.Name, _type)
                                   &&
                                   !ProjectCostsDefaultsManager.Instance.IsPredefined(_projectCostItem.Name,
                                                                                      _type)
                                   &&
                                   !ProjectCostsDefaultsManager.Instance.IsProjectDefined(_projectCostItem.Name,
                                                                                          _type)
                                   &&
                                   !(_type == ProjectCostType.Pre
                                         ? _project.ProjectCost.PreSanctionCosts.Any(i => i.Name == costItemName)
                                         : _project.ProjectCost.PostSanctionCosts.Any(
                                             i => i.Name == costItemName));

            _selectedIndex = listBoxCostItems.SelectedIndex;
        }

        /// <summary>
        /// Keeps list order: with the current default at index 2, it is removed and the item's
        /// AsDefault is inserted at 2, and _currentDefault points to the new object so the next
        /// call finds it.
        /// </summary>
        private void ReplaceDefault()
        {
            var index = _defaults.IndexOf(_currentDefault);
            _defaults.Remove(_currentDefault);
            _defaults.Insert(index, _projectCostItem.AsDefault());
            _currentDefault = _defaults[index];
        }

        /// <summary>
        /// _nameChanging makes the selection handler ignore events while the list text is
        /// rewritten; an invalid name locks the list so the user cannot leave the item, but the
        /// default is replaced either way.
        /// </summary>
        private void costItemDetails_NameChanged(object sender, EventArgs e)
        {
            _nameChanging = true;
            int selectedIndex = listBoxCostItems.SelectedIndex;
            if (costItemDetails.IsValid)
            {
                listBoxCostItems.Items[selectedIndex] = _projectCostItem.Name;
                listBoxCostItems.Enabled = true;
            }
            else
            {
                listBoxCostItems.Enabled = false;
            }
            ReplaceDefault();
            _nameChanging = false;
        }

        /// <summary>
        /// Re-enabling the list drops any lock from invalid details. _currentDefault is cleared
        /// before reselecting so the handler does not write the deleted item back. With 5 items,
        /// deleting index 4 selects 3 and deleting 1 selects the new item 1; deleting the only item
        /// leaves nothing selected.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            var i = listBoxCostItems.SelectedIndex;

            listBoxCostItems.Enabled = true;
            _defaults.Remove(_currentDefault);

            listBoxCostItems.Items.RemoveAt(i);
            _currentDefault = null;
            if (listBoxCostItems.Items.Count > i)
            {
                listBoxCostItems.SelectedIndex = i;
            }
            else if (listBoxCostItems.Items.Count == i && i > 0)
            {
                listBoxCostItems.SelectedIndex = i - 1;
            }
        }

        /// <summary>
        /// The new item goes to the end of both lists, and selecting it runs the selection handler,
        /// which loads it into the panel.
        /// </summary>
        private void buttonCreateNewCostItem_Click(object sender, EventArgs e)
        {
            if (!ValidateCurrentItem())
            {
                return;
            }

            var costItem = new ProjectCostItem(_project.ProjectCost, _type,
                                               new ProjectCostItemNameValidator(_type));
            _defaults.Add(costItem.AsDefault());
            var index = listBoxCostItems.Items.Add(costItem.Name);
            listBoxCostItems.SelectedIndex = index;
        }

        /// <summary>
        /// Passes when nothing is being edited or the panel is valid; on failure the cursor moves
        /// to the error.
        /// </summary>
        private bool ValidateCurrentItem()
        {
            var result = true;
            if (_currentDefault != null && !costItemDetails.IsValid)
            {
                result = false;
                costItemDetails.FocusOnError();
            }
            return result;
        }

        /// <summary>
        /// Covers every close other than OK, which has already cleared _originalDefaults.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            UndoChanges();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Locks the list while the panel is invalid so the selection cannot move away from a bad
        /// item.
        /// </summary>
        private void costItemDetails_ValueChanged(object sender, EventArgs e)
        {
            listBoxCostItems.Enabled = costItemDetails.IsValid;
        }
    }
}
