/*
 * Shows and edits one project cost item. SetCostItem stores the item, its project and the cost
 * type, then InitializeControls forces the item enabled, recalculates it and binds its properties
 * to the name, cost, distribution and duration controls. Value or lock changes in the container
 * run UpdateControls, which sets the duration box and edit button from the chosen distribution and
 * raises ValueChanged, while name edits raise NameChanged. The edit button opens a Distribution
 * dialog on a schedule built around the item and, on OK, copies the schedule's properties back and
 * rebinds. IsValid and FocusOnError read the bound state, so SetCostItem with a non-null item must
 * come first.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Scheduling;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.ProjectCosts.ProjectCostsCustomControls
{
    public class ProjectCostItemDetailsControl : UserControl
    {
        /// <summary>
        /// Raised on each value change of the name box, so a parent can react to a renamed item.
        /// </summary>
        public event EventHandler NameChanged;
        /// <summary>
        /// Raised at the end of every UpdateControls call, which also covers each rebinding through
        /// InitializeControls.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Assigned only through SetCostItem; it is read when checking the project's cost lists and
        /// when building the schedule for the distribution dialog.
        /// </summary>
        QFieldDevProject _project;
        private ProjectCostItem _projectCostItem;
        /// <summary>
        /// Chooses the distribution choices, the name checks against defaults, and whether the pre-
        /// or post-sanction list is searched.
        /// </summary>
        private ProjectCostType _type;

        public ProjectCostItemDetailsControl()
        {
            InitializeComponent();
            // The button stays hidden until UpdateControls finds the User distribution selected.
            buttonEditDidtribution.Visible = false;
        }

        /// <summary>
        /// The item may be null, which clears the controls, but a non-null item needs a non-null
        /// project, because the name check reads the project's cost lists.
        /// </summary>
        public void SetCostItem(ProjectCostItem item, QFieldDevProject project, ProjectCostType type)
        {
            _projectCostItem = item;
            _project = project;
            _type = type;
            InitializeControls();
        }

        /// <summary>
        /// When all three fields are valid, nothing is focused.
        /// </summary>
        public void FocusOnError()
        {
            // Focuses the first invalid field, in the order the fields are laid out.
            if (!qvtbName.IsValid)
                qvtbName.Focus();
            else if (!calculationMethodControl.IsValid)
                calculationMethodControl.FocusOnError();
            else if (!qvtbDuration.IsValid)
                qvtbDuration.Focus();
        }

        public bool IsValid
        {
            // Needs a non-null item set through SetCostItem.
            get { return _projectCostItem.Properties.IsValid; }    
        }

        private void InitializeControls()
        {
            // A null item clears every binding and hides the distribution button.
            if (_projectCostItem == null)
            {
                qvcbDistribution.QValue = null;
                qvtbDuration.QValue = null;
                qvtbName.QValue = null;
                calculationMethodControl.Init(null, null, null);
                buttonEditDidtribution.Visible = false;
                return;
            }

            var properties = _projectCostItem.Properties;
            // The item is forced to enabled and recalculated before binding, so the controls show
            // computed values.
            properties["ProjectCostItemEnabled"].Parse(true);
            _projectCostItem.Calculate();

            // The container is pointed at the item before the child controls get their values.
            qvalContainer.ComponentForSynchronisation = _projectCostItem;
            calculationMethodControl.Init(properties["ProjectCostItemMillions"],
                                                        properties["ProjectCostItemPercentage"],
                                                        properties["CalculationMethod"]);
            qvtbName.QValue = properties["ProjectCostItemName"];
            qvtbDuration.QValue = properties["Duration"];
            qvcbDistribution.QValue = properties["DistributionType"];
            qvcbDistribution.UseEnumeration = true;
            // The item list depends on the cost type; RefreshValue runs after it is set so the
            // bound value is shown from that list.
            qvcbDistribution.Items = ProjectCostItem.UIDistribution(_type);
            qvcbDistribution.RefreshValue();

            // Names of default or predefined items, and of items already in the project's list for
            // this cost type, are locked; only an item not yet added to that list gets an editable
            // name.
            qvtbName.ReadOnly = ProjectCostsDefaultsManager.Instance.IsDefault(_projectCostItem.Name, _type) ||
                                ProjectCostsDefaultsManager.Instance.IsPredefined(_projectCostItem.Name, _type) ||
                                (_type == ProjectCostType.PreSanction ? _project.ProjectCost.PreSanctionCosts.Any(i => i.Name == _projectCostItem.Name) :
                                                                        _project.ProjectCost.PostSanctionCosts.Any(i => i.Name == _projectCostItem.Name));
            UpdateControls();
        }

        /// <summary>
        /// Both container events go to UpdateControls, so a value change or a lock change
        /// re-applies the same enable and visibility rules.
        /// </summary>
        private void qvalContainer_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void qvalContainer_LockStatusChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// With User selected, the duration box is disabled and the edit button is shown; any other
        /// key enables the duration box and hides the button.
        /// </summary>
        private void UpdateControls()
        {
            // A user profile fixes the duration itself, so the duration box is disabled; the edit
            // button appears only for the User distribution.
            qvtbDuration.Enabled = qvcbDistribution.SelectedItemKey != (int)ProjectCostItem.ScheduleDistribution.User;
            bool editUserDistributionVisible = qvcbDistribution.SelectedItemKey == (int)ProjectCostItem.ScheduleDistribution.User;
            buttonEditDidtribution.Visible = editUserDistributionVisible;
            // The designer starts with editing off; it is turned on once an item is bound.
            calculationMethodControl.EnableEdit = true;
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }                  
        }

        private void buttonEditDidtribution_Click(object sender, EventArgs e)
        {
            // The null is cast to Schedule to choose the constructor overload.
            IActivity schedule = new ProjectCostsItemSchedule(_project, (Schedule)null, _projectCostItem, _type);
            // The using block disposes the dialog whether it returns OK or not.
            using (Form distributionDialog = new Distribution(schedule))
            {
                if (distributionDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The item's properties are replaced only when the dialog returns OK;
                    // cancelling leaves the item untouched. Rebinding afterwards refreshes every
                    // control from the new properties.
                    _projectCostItem.Properties = schedule.Properties;
                    InitializeControls();
                }
            }       
        }

        /// <summary>
        /// Fires on every value change of the name box, not only once the name is valid.
        /// </summary>
        private void qvtbName_ValueChanged(object sender, EventArgs e)
        {
            if (NameChanged != null)
            {
                NameChanged(this, EventArgs.Empty);
            }                      
        }

        /// <summary>
        /// The new validator gets the current name text and the cost type, so later checks of the
        /// name run against that state.
        /// </summary>
        private void qvtbName_LockStatusChanged(object sender, EventArgs e)
        {
            if (qvtbName.IsValid)
            {
                // The validator is rebuilt with the current name only when that name is valid.
                qvtbName.QValue.Validator =
                    new ProjectCostItemNameValidator(qvtbName.QValue.ToString(), _type);
            }
        }

        /// <summary>
        /// The designer components, when present, are disposed before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.qvalContainer = new QValueContainer();
            this.buttonEditDidtribution = new System.Windows.Forms.Button();
            this.qvtbName = new QValueTextBox();
            this.lblCost = new System.Windows.Forms.Label();
            this.qvcbDistribution = new QValueComboBox();
            this.qvtbDuration = new QValueTextBox();
            this.lblMonth = new System.Windows.Forms.Label();
            this.calculationMethodControl = new CalculationMethodControl();
            this.qvalContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalContainer
            // 
            this.qvalContainer.ComponentForSynchronisation = null;
            this.qvalContainer.Controls.Add(this.buttonEditDidtribution);
            this.qvalContainer.Controls.Add(this.qvtbName);
            this.qvalContainer.Controls.Add(this.lblCost);
            this.qvalContainer.Controls.Add(this.qvcbDistribution);
            this.qvalContainer.Controls.Add(this.qvtbDuration);
            this.qvalContainer.Controls.Add(this.calculationMethodControl);
            this.qvalContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qvalContainer.Location = new System.Drawing.Point(0, 0);
            this.qvalContainer.Name = "qvalContainer";
            this.qvalContainer.QValue = null;
            this.qvalContainer.Size = new System.Drawing.Size(513, 129);
            this.qvalContainer.TabIndex = 1;
            this.qvalContainer.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalContainer_ValueChanged);
            this.qvalContainer.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalContainer_LockStatusChanged);
            // 
            // buttonEditDidtribution
            // 
            this.buttonEditDidtribution.AutoSize = true;
            this.buttonEditDidtribution.Location = new System.Drawing.Point(342, 67);
            this.buttonEditDidtribution.Name = "buttonEditDidtribution";
            this.buttonEditDidtribution.Size = new System.Drawing.Size(111, 23);
            this.buttonEditDidtribution.TabIndex = 7;
            this.buttonEditDidtribution.Text = "Edit user distribution";
            this.buttonEditDidtribution.Click += new System.EventHandler(this.buttonEditDidtribution_Click);
            // 
            // qvtbName
            // 
            this.qvtbName.Caption = "Item name";
            this.qvtbName.Location = new System.Drawing.Point(12, 12);
            this.qvtbName.Margin1 = 150;
            this.qvtbName.Margin2 = 280;
            this.qvtbName.Name = "qvtbName";
            this.qvtbName.Precision = new Precision(QPrecisionType.DecimalPlaces, 3);
            this.qvtbName.QValue = null;
            this.qvtbName.Size = new System.Drawing.Size(324, 24);
            this.qvtbName.TabIndex = 2;
            this.qvtbName.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvtbName_ValueChanged);
            this.qvtbName.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvtbName_LockStatusChanged);
            // 
            // lblCost
            // 
            this.lblCost.AutoSize = true;
            this.lblCost.Location = new System.Drawing.Point(10, 42);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(28, 13);
            this.lblCost.TabIndex = 6;
            this.lblCost.Text = "Cost";
            // 
            // qvcbDistribution
            // 
            this.qvcbDistribution.Caption = "Schedule distribution";
            this.qvcbDistribution.Location = new System.Drawing.Point(12, 68);
            this.qvcbDistribution.Margin1 = 150;
            this.qvcbDistribution.Margin2 = 280;
            this.qvcbDistribution.Name = "qvcbDistribution";
            this.qvcbDistribution.QValue = null;
            this.qvcbDistribution.Size = new System.Drawing.Size(324, 24);
            this.qvcbDistribution.TabIndex = 4;
            this.qvcbDistribution.UseEnumeration = false;
            // 
            // qvtbDuration
            // 
            this.qvtbDuration.Caption = "Schedule duration";
            this.qvtbDuration.Location = new System.Drawing.Point(12, 98);
            this.qvtbDuration.Margin1 = 150;
            this.qvtbDuration.Margin2 = 280;
            this.qvtbDuration.Name = "qvtbDuration";
            this.qvtbDuration.QValue = null;
            this.qvtbDuration.Size = new System.Drawing.Size(324, 24);
            this.qvtbDuration.TabIndex = 5;
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(299, 101);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(41, 13);
            this.lblMonth.TabIndex = 8;
            this.lblMonth.Text = "months";
            // 
            // calculationMethodControl
            // 
            this.calculationMethodControl.EnableEdit = false;
            this.calculationMethodControl.Location = new System.Drawing.Point(114, 39);
            this.calculationMethodControl.Name = "calculationMethodControl";
            this.calculationMethodControl.Size = new System.Drawing.Size(390, 23);
            this.calculationMethodControl.TabIndex = 3;
            // 
            // ProjectCostItemDetailsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.qvalContainer);
            this.Name = "ProjectCostItemDetailsControl";
            this.Size = new System.Drawing.Size(513, 129);
            this.qvalContainer.ResumeLayout(false);
            this.qvalContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components;
        private QValueContainer qvalContainer;
        private Button buttonEditDidtribution;
        private QValueTextBox qvtbName;
        private Label lblCost;
        private QValueComboBox qvcbDistribution;
        private QValueTextBox qvtbDuration;
        private CalculationMethodControl calculationMethodControl;
        private Label lblMonth;


    }
}
