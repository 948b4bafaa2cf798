/*
 * Builds one new cost item in a dialog: the constructor creates a blank ProjectCostItem with a
 * name validator and shows it in the detail panel, OK is refused while the panel is invalid, and
 * afterwards the caller reads the result as a default.
 */
using System.ComponentModel;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Presentation.ProjectCosts
{
    public partial class frmProjectCostItemsDetails : frmQuestorDialog
    {
        /// <summary>
        /// The project being edited.
        /// </summary>
        private readonly QFieldDevProject _project;
        /// <summary>
        /// The current project cost item.
        /// </summary>
        private readonly ProjectCostItem _projectCostItem;
        /// <summary>
        /// Pre or post cost item.
        /// </summary>
        private readonly ProjectCostType _type;

        public frmProjectCostItemsDetails(QFieldDevProject project, ProjectCostType type)
        {
            InitializeComponent();
            _project = project;
            _type = type;
            _projectCostItem = new ProjectCostItem(_project.ProjectCost, _type, new ProjectCostItemNameValidator(_type));
            qvalContainer.SetCostItem(_projectCostItem, _project, _type);
        }

        /// <summary>
        /// Calls AsDefault on each read, so it reflects the item as currently edited.
        /// </summary>
        public ProjectCostItemDefault ProjectCostItemDefault
        {
            get { return _projectCostItem.AsDefault(); }
        }

        /// <summary>
        /// Validation runs only if the base handler has not already cancelled.
        /// </summary>
        protected override void OnOK(CancelEventArgs e)
        {
            base.OnOK(e);
            if (!e.Cancel && !qvalContainer.IsValid)
            {
                qvalContainer.FocusOnError();
                e.Cancel = true;
            }
        }
    }
}
