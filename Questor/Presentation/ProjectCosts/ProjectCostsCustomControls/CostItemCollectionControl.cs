/*
 * Shows one editable row per project cost item of a single cost type, pre- or post-sanction, and
 * keeps those rows in step with the project's cost list. Init must run first. It drops the
 * designer's placeholder rows, picks the project list by type and builds a row for each item.
 * Adding creates a new item in that list along with its row. A row's delete request removes its
 * item from the project list and the row from the panel. Row changes are re-raised as this
 * control's ItemChanged, and after an OK result from either dialog button every row's name list is
 * refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.ProjectCosts.ProjectCostsCustomControls
{
    /// <summary>
    /// usercontrol for collecting project cost items
    /// supports creation of new user cost items
    /// </summary>
    public partial class CostItemCollectionControl : UserControl
    {
        // list of cost items
        private List<ProjectCostItem> _costItems;
        /// <summary>
        /// Set by Init; every button handler and the delete handler dereference it, so they need
        /// Init to have run.
        /// </summary>
        private QFieldDevProject _project;
        /// <summary>
        /// The cost type this control edits. Init writes it directly, and it also selects which
        /// project list deletions apply to.
        /// </summary>
        private ProjectCostType _type;

        /// <summary>
        /// fired in case of some item changed
        /// </summary>
        public event EventHandler ItemChanged;

        /// <summary>
        /// An empty panel counts as valid. Otherwise every child is cast to ProjectCostItemControl
        /// and each one must report itself valid.
        /// </summary>
        public bool IsValid
        {
            get { return panelContent.Controls.Count == 0 || panelContent.Controls.Cast<ProjectCostItemControl>().All(c=> c.IsValid); }
        }

        /// <summary>
        /// DefaultValue only informs the designer and property grid; it does not initialise _type.
        /// </summary>
        [DefaultValue(ProjectCostType.PreSanction)]
        public ProjectCostType CostType
        {
            get { return _type; }
            // Keeps the group box caption and add button text in line with the type; every value
            // other than PostSanction gets the pre-sanction texts.
            set
            {
                _type = value;
                if (_type == ProjectCostType.PostSanction)
                {
                    panelHeader.Text = "Post-sanction costs";
                    buttonAddCostItem.Text = "Add post-sanction cost";
                    return;
                }
                panelHeader.Text = "Pre-sanction costs";
                buttonAddCostItem.Text = "Add pre-sanction cost";
            }
        }

        public CostItemCollectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// this method must be called after creation
        /// </summary>
        /// <param name="project"></param>
        /// <param name="type"></param>
        public void Init(QFieldDevProject project, ProjectCostType type)
        {
            // Removes the four placeholder rows the designer adds, plus any rows left from an
            // earlier Init call.
            panelContent.Controls.Clear();

            _project = project;
            _type = type;
            // _costItems holds the list object returned by the project, and
            // buttonAddCostItem_Click adds new items to it directly.
            _costItems = type == ProjectCostType.PreSanction ? _project.ProjectCost.PreSanctionCosts : _project.ProjectCost.PostSanctionCosts;
            // ToArray hands the params method a snapshot array of the current items.
            AddCostItemsControls(_costItems.ToArray());
            // Only the post-sanction texts are set here. For PreSanction the designer's texts
            // stay, because _type is assigned without going through CostType.
            if (_type == ProjectCostType.PostSanction)
            {
                panelHeader.Text = "Post-sanction costs";
                buttonAddCostItem.Text = "Add post-sanction cost";
            }
        }

        public void FocusOnError()
        {
            // Only the first row in panel order is asked to focus its error; with no rows nothing
            // happens.
            var control = panelContent.Controls.Cast<ProjectCostItemControl>().FirstOrDefault();
            if (control != null) 
                control.FocusOnError();
        }

        /// <summary>
        /// method for creation control for each cost item
        /// </summary>
        /// <param name="costItems">cost items for which control will be created</param>
        private void AddCostItemsControls(params ProjectCostItem[] costItems)
        {
            // Layout is suspended while rows are added, so the flow panel lays out once at the end
            // rather than after each Add.
            panelContent.SuspendLayout();
            foreach (ProjectCostItem costItem in costItems)
            {
                var itemControl = new ProjectCostItemControl();
                // Init runs before the handlers are attached, so the ItemChanged that the row
                // raises during its own setup does not reach this control.
                itemControl.Init(costItem);
                itemControl.DeleteItem += control_DeleteItem;
                itemControl.ItemChanged += control_ItemChanged;
                panelContent.Controls.Add(itemControl);
            }
            panelContent.ResumeLayout(false);
            panelContent.PerformLayout();
        }

        private void control_ItemChanged(object sender, EventArgs e)
        {
            // Re-raises a row's change with this control as sender, so listeners see the
            // collection rather than the individual row.
            if (ItemChanged != null)
                ItemChanged(this, EventArgs.Empty);
            
        }
        
        private void control_DeleteItem(object sender, System.EventArgs e)
        {
            var control = sender as ProjectCostItemControl;
            if (control != null)
            {
                // Unsubscribes before removing the row, so the detached row no longer calls back
                // into this control.
                control.DeleteItem -= control_DeleteItem;
                control.ItemChanged -= control_ItemChanged;
                // The item is removed from the project list chosen by _type, the same list Init
                // built the rows from.
                if (_type == ProjectCostType.PreSanction)
                    _project.ProjectCost.PreSanctionCosts.Remove(control.CostItem);
                else
                    _project.ProjectCost.PostSanctionCosts.Remove(control.CostItem);
                panelContent.Controls.Remove(control);
            }
            // Raised even when the sender is not a row, so listeners re-check after every delete
            // request.
            if (ItemChanged != null) 
                ItemChanged(this, EventArgs.Empty);
        }
        

        /// <summary>
        /// add one cost item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddCostItem_Click(object sender, EventArgs e)
        {
            //vytvorenie novej polozky
            var item = new ProjectCostItem(_project.ProjectCost, _type);
            // The item goes into the project list first and then gets its row; the params
            // parameter accepts this single item.
            _costItems.Add(item);
            AddCostItemsControls(item);
        }

        private void buttonCreateNew_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog has returned.
            using (var form = new frmProjectCostItemsDetails(_project, _type))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Registers the dialog's new default for this cost type, then makes every row
                    // reload its name choices so the new name can be picked.
                    ProjectCostsDefaultsManager.Instance.AddUserDefault(form.ProjectCostItemDefault,_type);
                    RefreshNames();
                }
            }
        }

        private void RefreshNames()
        {
            foreach (var item in panelContent.Controls)
            {
                // The type check skips any control in the panel that is not a cost item row.
                if(item is ProjectCostItemControl)
                    ((ProjectCostItemControl) item).RefreshNamesList();
            }
        }

        private void buttonManageCostItems_Click(object sender, EventArgs e)
        {
            using (var form = new frmCostItemsManager(_project, _type))
            {
                // On OK every row reloads its name list, so changes made in the manager show up in
                // the combos.
                if (form.ShowDialog(this) == DialogResult.OK)
                    RefreshNames();
            }
        }
    }
}
