/*
 * Lets the user build a report by moving report items between two DevExpress tree lists. Setting
 * ReportItemList fills the left tree through InitAvailableReportItems, with each item filed under
 * a category header chosen by its runtime type. The add paths (selected, all, double-click) go
 * through AddAvailableToCurrent, and the remove paths go through RemoveCurrentToAvailable. Each
 * moves the same ReportItem instance from one tree to the other. For component items, checkbox
 * cells are offered or refused by CustomNodeCellEdit and ShowingEditor, which both ask
 * DoesComponentSupportFeature, and CellValueChanged writes the ticks back onto the item.
 * SelectedItems reads the right tree's root order, which the up and down buttons change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalnoTo.Questor.Core.Reporting;
using DevExpress.XtraTreeList.Nodes;
using RalnoTo.Questor.Domain.Component;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Opex;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Two-pane picker. The left tree groups available report items under category headers. The
    /// right tree is a flat list of the items in the report, with one checkbox column per sheet
    /// type. Moving an item removes its node from one tree and appends it to the other.
    /// </summary>
    public class ReportBuilderControl : UserControl
    {
        /// <summary>
        /// Setting ReportItemList rebuilds the left tree from this array. The right tree is not
        /// touched.
        /// </summary>
        private ReportItem[] _ReportItemList;

        /// <summary>
        /// The category header nodes are kept so that items removed from the report can be appended
        /// back under their own category.
        /// </summary>
        private TreeListNode _OverallNode;
        private TreeListNode _ComponentsNode;
        private TreeListNode _OpexNode;
        private TreeListNode _SchedulingNode;
        private TreeListNode _DecommNode;
        private GroupBox grpAvailableReportItems;
        private GroupBox grpCurrentReportItems;
        /// <summary>
        /// Left tree. Column 0 holds either a category name string or a ReportItem, and
        /// AddAvailableToCurrent uses that difference to tell items from headers.
        /// </summary>
        private TreeList xtlAvailable;
        private Button cmdAddAvailableAll;
        private Button cmdAddAvailableSelected;
        private Button cmdRemoveCurrentAll;
        private Button cmdRemoveCurrentSelected;
        private Panel pnlButtons;
        private TreeListColumn ReportNames;
        /// <summary>
        /// Right list. Each root node holds its ReportItem in column 0. Component rows also hold a
        /// boxed bool or null in columns 1 to 5.
        /// </summary>
        private TreeList xtlCurrent;
        private TreeListColumn lchName;
        private TreeListColumn lchInput;
        private TreeListColumn lchCost;
        private TreeListColumn lchDecommInput;
        private TreeListColumn lchDecommCost;
        private TreeListColumn lchEquipmentList;
        private Panel pnlUpDown;
        private Button cmdUp;
        private ImageList imlUpDown;
        private ToolTip ttpTips;
        private Button cmdDown;
        /// <summary>
        /// Shared checkbox editor that xtlCurrent_CustomNodeCellEdit hands out cell by cell.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// CustomNodeCellEdit assigns its checkbox editor only while this is false.
        /// </summary>
        private bool SettingValue = false;

        #region Events
        /// <summary>
        /// Raised after each add path: selected, all and double-click. Handlers that need the new
        /// list read SelectedItems.
        /// </summary>
        public event ReportItemAddedEventHandler ReportItemAdded;
        protected void RaiseReportItemAdded(Object sender, ReportItemAddedEventArgs e)
        {
            if (ReportItemAdded != null)
                ReportItemAdded(sender, e);
        }

        /// <summary>
        /// Raised by the remove-selected and remove-all paths. A double-click on the right tree
        /// reaches it through cmdRemoveCurrentSelected_Click.
        /// </summary>
        public event ReportItemRemovedEventHandler ReportItemRemoved;
        protected void RaiseReportItemRemoved(Object sender, ReportItemRemovedEventArgs e)
        {
            if (ReportItemRemoved != null)
                ReportItemRemoved(sender, e);
        }
        #endregion

        #region Fill item lists
        /// <summary>
        /// With a null _ReportItemList it does nothing, leaving the left tree and the header fields
        /// as they were. Otherwise it clears the tree, recreates the five headers in a fixed order,
        /// and files each item under the header matching its runtime type. Items of any other
        /// ReportItem type are skipped.
        /// </summary>
        private void InitAvailableReportItems()
        {
            if (_ReportItemList != null)
            {
                // BeginUnboundLoad and EndUnboundLoad bracket the whole rebuild, so the tree is
                // not refreshed once per appended node.
                this.xtlAvailable.BeginUnboundLoad();
                this.xtlAvailable.ClearNodes();

                // Header nodes hold a plain string in column 0. That is how AddAvailableToCurrent
                // tells them from items.
                _OverallNode = this.xtlAvailable.AppendNode(new object[] { "Overall" }, null);
                _ComponentsNode = this.xtlAvailable.AppendNode(new object[] { "Components" }, null);
                _OpexNode = this.xtlAvailable.AppendNode(new object[] { "OPEX" }, null);
                _SchedulingNode = this.xtlAvailable.AppendNode(new object[] { "Scheduling" }, null);
                _DecommNode = this.xtlAvailable.AppendNode(new object[] { "Decommissioning scenarios" }, null);

                foreach (ReportItem ri in _ReportItemList)
                {
                    // The first matching test wins, so if one of these types derived from another
                    // listed earlier, it would be filed under the earlier header.
                    if (ri is OverallReportItem)
                        this.xtlAvailable.AppendNode(new object[] { ri }, _OverallNode);
                    else if (ri is ComponentReportItem)
                        this.xtlAvailable.AppendNode(new object[] { ri }, _ComponentsNode);
                    else if (ri is OpexReportItem)
                        this.xtlAvailable.AppendNode(new object[] { ri }, _OpexNode);
                    else if (ri is SchedulingReportItem)
                        this.xtlAvailable.AppendNode(new object[] { ri }, _SchedulingNode);
                    else if (ri is DecommissioningReportItem)
                        this.xtlAvailable.AppendNode(new object[] { ri }, _DecommNode);
                }

                // A header with no children is dropped so that empty categories are not shown.
                // Only categories present in _ReportItemList appear.
                if (_OverallNode.Nodes.Count < 1)
                    this.xtlAvailable.Nodes.Remove(_OverallNode);
                if (_ComponentsNode.Nodes.Count < 1)
                    this.xtlAvailable.Nodes.Remove(_ComponentsNode);
                if (_OpexNode.Nodes.Count < 1)
                    this.xtlAvailable.Nodes.Remove(_OpexNode);
                if (_SchedulingNode.Nodes.Count < 1)
                    this.xtlAvailable.Nodes.Remove(_SchedulingNode);
                if (_DecommNode.Nodes.Count < 1)
                    this.xtlAvailable.Nodes.Remove(_DecommNode);

                // Together with the cancelled BeforeCollapse and the hidden expand buttons, this
                // keeps every item visible at all times.
                this.xtlAvailable.ExpandAll();
                this.xtlAvailable.EndUnboundLoad();
            }
        }

        /// <summary>
        /// Add selected report item to the current report's item list
        /// </summary>
        private void AddAvailableToCurrent(TreeListNode NodeToAdd)
        {
            // if ReportItem, add item to current list
            if (NodeToAdd.GetValue(0) is ReportItem)
            {
                // Each branch appends a root row to xtlCurrent and then removes the node from
                // xtlAvailable. The ReportItem object itself moves, so the same instance later
                // appears in SelectedItems.
                ReportItem ri = (ReportItem)NodeToAdd.GetValue(0);
                if (ri is OverallReportItem)
                {
                    // Non-component rows carry no sheet flags. ShowingEditor refuses editing for
                    // any row that is not a ComponentReportItem, so these cells stay empty.
                    this.xtlCurrent.AppendNode(new object[] { ri, null, null }, null);
                    
                    this.xtlAvailable.Nodes.Remove(NodeToAdd);
                }
                else if (ri is ComponentReportItem)
                {
                    ComponentReportItem cri = (ComponentReportItem)ri;

                    // The flags already stored on the item seed the checkboxes, so an item removed
                    // and added again keeps the sheet choices made earlier.
                    QFieldDevComponent comp = cri.Component;
                    // The array order must match the column order of xtlCurrent: name, input,
                    // cost, decommissioning input, decommissioning cost, equipment list.
                    // Unsupported sheets get null, so no checkbox value is stored for them.
                    this.xtlCurrent.AppendNode(new object[] {   cri, GetColumnData(lchInput, comp, cri.InputSheetSelected), GetColumnData(lchCost, comp, cri.CostSheetSelected), GetColumnData(lchDecommInput, comp, cri.DecommInputSheetSelected), GetColumnData(lchDecommCost, comp, cri.DecommCostSheetSelected), GetColumnData(lchEquipmentList, comp, cri.EquipmentListSelected)}, null);

                    this.xtlAvailable.Nodes.Remove(NodeToAdd);
                }
                else if (ri is OpexReportItem)
                {
                    this.xtlCurrent.AppendNode(new object[] { ri, null, null }, null);
                    
                    this.xtlAvailable.Nodes.Remove(NodeToAdd);
                }
                else if (ri is SchedulingReportItem)
                {
                    this.xtlCurrent.AppendNode(new object[] { ri, null, null }, null);
                    
                    this.xtlAvailable.Nodes.Remove(NodeToAdd);
                }
                else if (ri is DecommissioningReportItem)
                {
                    this.xtlCurrent.AppendNode(new object[] { ri, null, null }, null);

                    this.xtlAvailable.Nodes.Remove(NodeToAdd);
                }
            }
            else  // else, cycle through and call sub-nodes
            {
                // The children are copied first because each recursive call removes its node from
                // NodeToAdd.Nodes, which would change the collection while it is being enumerated.
                // The emptied header itself stays in the left tree.
                List<TreeListNode> q = new List<TreeListNode>();

                foreach (TreeListNode tln in NodeToAdd.Nodes)
                    q.Add(tln);

                foreach (TreeListNode tln in q)
                {
                    // A header's children are all items, so this recursion goes one level deep.
                    // The header node that was passed in stays in the left tree with no children.
                    AddAvailableToCurrent(tln);
                }
            }
        }

        #region GetColumnData
        /// <summary>
        /// Returns the boxed flag only if the component supports the column's sheet, otherwise
        /// null. For example, the cost column on a component that is not an IQCostEngine yields
        /// null whatever Value is.
        /// </summary>
        private Object GetColumnData(TreeListColumn Column, QFieldDevComponent qfdc, Boolean Value)
        {
            Object obj = null;

            if (DoesComponentSupportFeature(Column, qfdc))
            {
                // Value is stored boxed as a bool. xtlCurrent_CellValueChanged later unboxes it
                // with a direct bool cast.
                obj = Value;
            }

            return obj;
        }

        #endregion

        /// <summary>
        /// Remove selected report item from the current report's item list
        /// </summary>
        private void RemoveCurrentToAvailable(TreeListNode NodeToRemove)
        {
			// The item is appended at the end of the header saved by the last
			// InitAvailableReportItems call, so the original list order is not restored. An
			// ArgumentOutOfRangeException raised inside this block is caught and ignored.
			try
			{
				// This assumes column 0 holds a ReportItem. The single-remove path checks this
				// before calling.
				ReportItem ri = (ReportItem)NodeToRemove.GetValue(0);
				if (ri is OverallReportItem)
				{
					// The item is appended to the left tree before its node is removed from the
					// right one.
					this.xtlAvailable.AppendNode(new object[] { ri }, _OverallNode);
					this.xtlCurrent.Nodes.Remove(NodeToRemove);
				}
				else if (ri is ComponentReportItem)
				{
					this.xtlAvailable.AppendNode(new object[] { ri }, _ComponentsNode);
					this.xtlCurrent.Nodes.Remove(NodeToRemove);
				}
				else if (ri is OpexReportItem)
				{
					this.xtlAvailable.AppendNode(new object[] { ri }, _OpexNode);
					this.xtlCurrent.Nodes.Remove(NodeToRemove);
				}
				else if (ri is SchedulingReportItem)
				{
					this.xtlAvailable.AppendNode(new object[] { ri }, _SchedulingNode);
					this.xtlCurrent.Nodes.Remove(NodeToRemove);
				}
				else if (ri is DecommissioningReportItem)
				{
					this.xtlAvailable.AppendNode(new object[] { ri }, _DecommNode);
					this.xtlCurrent.Nodes.Remove(NodeToRemove);
				}
			}
			catch(ArgumentOutOfRangeException)
			{
			}
        }
        #endregion 

		#region Properties
		/// <summary>
		/// Setting it, even to the same array, rebuilds the left tree, while null leaves the tree
		/// untouched. Items already in xtlCurrent are not filtered out, so an item that is in both
		/// the new array and the report shows in both trees.
		/// </summary>
		public ReportItem[] ReportItemList
        {
            get { return this._ReportItemList; }
            set 
            { 
                this._ReportItemList = value;

                this.InitAvailableReportItems();
            }
        }

        /// <summary>
        /// The order follows the root nodes of xtlCurrent, which the up and down buttons rearrange.
        /// A new array is built on each read.
        /// </summary>
        public ReportItem[] SelectedItems
        {
            get 
            {
                // The array length equals the number of root rows, and each entry is the column 0
                // value cast to ReportItem. Rows added by AddAvailableToCurrent always hold one.
                ReportItem[] selectedItems = new ReportItem[this.xtlCurrent.Nodes.Count];
                for (int i = 0; i < selectedItems.Length; i++)
                {
                    selectedItems[i] = (ReportItem)this.xtlCurrent.Nodes[i].GetValue(0);
                }

                return selectedItems;
            }
        }
        #endregion 

        #region Life cycle management

        /// <summary>
        /// Constructor (parameter-less is imperative for designer)
        /// </summary>
        public ReportBuilderControl()
        {
            // Only builds the controls. The left tree stays empty until ReportItemList is set.
            InitializeComponent();
        }
        #endregion

        #region Disposal
        /// <summary>
        /// The container holds the image list and the tooltip component created with it. Child
        /// controls are disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Designer-generated layout and event wiring. The column order given to xtlCurrent here is
        /// the order the value array in AddAvailableToCurrent must follow.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportBuilderControl));
            this.grpAvailableReportItems = new System.Windows.Forms.GroupBox();
            this.xtlAvailable = new DevExpress.XtraTreeList.TreeList();
            this.ReportNames = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.grpCurrentReportItems = new System.Windows.Forms.GroupBox();
            this.xtlCurrent = new DevExpress.XtraTreeList.TreeList();
            this.lchName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lchInput = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lchCost = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lchDecommInput = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lchDecommCost = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lchEquipmentList = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pnlUpDown = new System.Windows.Forms.Panel();
            this.cmdUp = new System.Windows.Forms.Button();
            this.imlUpDown = new System.Windows.Forms.ImageList(this.components);
            this.cmdDown = new System.Windows.Forms.Button();
            this.cmdAddAvailableAll = new System.Windows.Forms.Button();
            this.cmdAddAvailableSelected = new System.Windows.Forms.Button();
            this.cmdRemoveCurrentAll = new System.Windows.Forms.Button();
            this.cmdRemoveCurrentSelected = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.ttpTips = new System.Windows.Forms.ToolTip(this.components);
            this.grpAvailableReportItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlAvailable)).BeginInit();
            this.grpCurrentReportItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.pnlUpDown.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAvailableReportItems
            // 
            this.grpAvailableReportItems.Controls.Add(this.xtlAvailable);
            this.grpAvailableReportItems.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpAvailableReportItems.Location = new System.Drawing.Point(4, 4);
            this.grpAvailableReportItems.Name = "grpAvailableReportItems";
            this.grpAvailableReportItems.Size = new System.Drawing.Size(152, 308);
            this.grpAvailableReportItems.TabIndex = 0;
            this.grpAvailableReportItems.TabStop = false;
            this.grpAvailableReportItems.Text = "Available report items";
            // 
            // xtlAvailable
            // 
            this.xtlAvailable.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.xtlAvailable.Appearance.Empty.ForeColor = System.Drawing.Color.White;
            this.xtlAvailable.Appearance.Empty.Options.UseBackColor = true;
            this.xtlAvailable.Appearance.Empty.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.EvenRow.BackColor = System.Drawing.Color.Lavender;
            this.xtlAvailable.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.xtlAvailable.Appearance.EvenRow.Options.UseBackColor = true;
            this.xtlAvailable.Appearance.EvenRow.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.FocusedCell.BackColor = System.Drawing.Color.MediumBlue;
            this.xtlAvailable.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
            this.xtlAvailable.Appearance.FocusedCell.Options.UseBackColor = true;
            this.xtlAvailable.Appearance.FocusedCell.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.FocusedRow.BackColor = System.Drawing.Color.MediumBlue;
            this.xtlAvailable.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.xtlAvailable.Appearance.FocusedRow.Options.UseBackColor = true;
            this.xtlAvailable.Appearance.FocusedRow.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
            this.xtlAvailable.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.xtlAvailable.Appearance.FooterPanel.Options.UseBackColor = true;
            this.xtlAvailable.Appearance.FooterPanel.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.GroupButton.BackColor = System.Drawing.Color.Lavender;
            this.xtlAvailable.Appearance.GroupButton.ForeColor = System.Drawing.Color.DarkBlue;
            this.xtlAvailable.Appearance.GroupButton.Options.UseBackColor = true;
            this.xtlAvailable.Appearance.GroupButton.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(214)))), ((int)(((byte)(197)))));
            this.xtlAvailable.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.xtlAvailable.Appearance.GroupFooter.Options.UseBackColor = true;
            this.xtlAvailable.Appearance.GroupFooter.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.HeaderPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtlAvailable.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.xtlAvailable.Appearance.HeaderPanel.Options.UseFont = true;
            this.xtlAvailable.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.MediumBlue;
            this.xtlAvailable.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.White;
            this.xtlAvailable.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.xtlAvailable.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
            this.xtlAvailable.Appearance.HorzLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(141)))), ((int)(((byte)(104)))));
            this.xtlAvailable.Appearance.HorzLine.Options.UseBackColor = true;
            this.xtlAvailable.Appearance.HorzLine.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.xtlAvailable.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.xtlAvailable.Appearance.OddRow.Options.UseBackColor = true;
            this.xtlAvailable.Appearance.OddRow.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.Preview.BackColor = System.Drawing.Color.White;
            this.xtlAvailable.Appearance.Preview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtlAvailable.Appearance.Preview.ForeColor = System.Drawing.Color.Teal;
            this.xtlAvailable.Appearance.Preview.Options.UseBackColor = true;
            this.xtlAvailable.Appearance.Preview.Options.UseFont = true;
            this.xtlAvailable.Appearance.Preview.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.xtlAvailable.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.xtlAvailable.Appearance.Row.Options.UseBackColor = true;
            this.xtlAvailable.Appearance.Row.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.SelectedRow.BackColor = System.Drawing.Color.MediumBlue;
            this.xtlAvailable.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.xtlAvailable.Appearance.SelectedRow.Options.UseBackColor = true;
            this.xtlAvailable.Appearance.SelectedRow.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.TreeLine.BackColor = System.Drawing.Color.White;
            this.xtlAvailable.Appearance.TreeLine.ForeColor = System.Drawing.Color.Gray;
            this.xtlAvailable.Appearance.TreeLine.Options.UseBackColor = true;
            this.xtlAvailable.Appearance.TreeLine.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
            this.xtlAvailable.Appearance.VertLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(141)))), ((int)(((byte)(104)))));
            this.xtlAvailable.Appearance.VertLine.Options.UseBackColor = true;
            this.xtlAvailable.Appearance.VertLine.Options.UseForeColor = true;
            this.xtlAvailable.Appearance.VertLine.Options.UseTextOptions = true;
            this.xtlAvailable.Appearance.VertLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.xtlAvailable.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.ReportNames});
            this.xtlAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtlAvailable.Location = new System.Drawing.Point(3, 16);
            this.xtlAvailable.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtlAvailable.LookAndFeel.UseWindowsXPTheme = true;
            this.xtlAvailable.Name = "xtlAvailable";
            this.xtlAvailable.OptionsBehavior.Editable = false;
            this.xtlAvailable.OptionsBehavior.ShowToolTips = false;
            this.xtlAvailable.OptionsMenu.ShowExpandCollapseItems = false;
            this.xtlAvailable.OptionsSelection.MultiSelect = true;
            this.xtlAvailable.OptionsView.EnableAppearanceEvenRow = true;
            this.xtlAvailable.OptionsView.EnableAppearanceOddRow = true;
            this.xtlAvailable.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.xtlAvailable.OptionsView.ShowButtons = false;
            this.xtlAvailable.OptionsView.ShowColumns = false;
            this.xtlAvailable.OptionsView.ShowIndicator = false;
            this.xtlAvailable.Size = new System.Drawing.Size(146, 289);
            this.xtlAvailable.TabIndex = 0;
            this.ttpTips.SetToolTip(this.xtlAvailable, "Items available for inclusion in report");
            this.xtlAvailable.BeforeCollapse += new DevExpress.XtraTreeList.BeforeCollapseEventHandler(this.xtlAvailable_BeforeCollapse);
            this.xtlAvailable.DoubleClick += new System.EventHandler(this.xtlAvailable_DoubleClick);
            // 
            // ReportNames
            // 
            this.ReportNames.Caption = "treeListColumn1";
            this.ReportNames.FieldName = "treeListColumn1";
            this.ReportNames.Name = "ReportNames";
            this.ReportNames.Visible = true;
            this.ReportNames.VisibleIndex = 0;
            // 
            // grpCurrentReportItems
            // 
            this.grpCurrentReportItems.Controls.Add(this.xtlCurrent);
            this.grpCurrentReportItems.Controls.Add(this.pnlUpDown);
            this.grpCurrentReportItems.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpCurrentReportItems.Location = new System.Drawing.Point(224, 4);
            this.grpCurrentReportItems.Name = "grpCurrentReportItems";
            this.grpCurrentReportItems.Size = new System.Drawing.Size(296, 304);
            this.grpCurrentReportItems.TabIndex = 0;
            this.grpCurrentReportItems.TabStop = false;
            this.grpCurrentReportItems.Text = "Items in report";
            // 
            // xtlCurrent
            // 
            this.xtlCurrent.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.xtlCurrent.Appearance.Empty.ForeColor = System.Drawing.Color.White;
            this.xtlCurrent.Appearance.Empty.Options.UseBackColor = true;
            this.xtlCurrent.Appearance.Empty.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.EvenRow.BackColor = System.Drawing.Color.Lavender;
            this.xtlCurrent.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.xtlCurrent.Appearance.EvenRow.Options.UseBackColor = true;
            this.xtlCurrent.Appearance.EvenRow.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.FocusedCell.BackColor = System.Drawing.Color.MediumBlue;
            this.xtlCurrent.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
            this.xtlCurrent.Appearance.FocusedCell.Options.UseBackColor = true;
            this.xtlCurrent.Appearance.FocusedCell.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.FocusedRow.BackColor = System.Drawing.Color.MediumBlue;
            this.xtlCurrent.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.xtlCurrent.Appearance.FocusedRow.Options.UseBackColor = true;
            this.xtlCurrent.Appearance.FocusedRow.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
            this.xtlCurrent.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.xtlCurrent.Appearance.FooterPanel.Options.UseBackColor = true;
            this.xtlCurrent.Appearance.FooterPanel.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.GroupButton.BackColor = System.Drawing.Color.Lavender;
            this.xtlCurrent.Appearance.GroupButton.ForeColor = System.Drawing.Color.DarkBlue;
            this.xtlCurrent.Appearance.GroupButton.Options.UseBackColor = true;
            this.xtlCurrent.Appearance.GroupButton.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(214)))), ((int)(((byte)(197)))));
            this.xtlCurrent.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.xtlCurrent.Appearance.GroupFooter.Options.UseBackColor = true;
            this.xtlCurrent.Appearance.GroupFooter.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.xtlCurrent.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.MediumBlue;
            this.xtlCurrent.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.White;
            this.xtlCurrent.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.xtlCurrent.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
            this.xtlCurrent.Appearance.HorzLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(141)))), ((int)(((byte)(104)))));
            this.xtlCurrent.Appearance.HorzLine.Options.UseBackColor = true;
            this.xtlCurrent.Appearance.HorzLine.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.xtlCurrent.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.xtlCurrent.Appearance.OddRow.Options.UseBackColor = true;
            this.xtlCurrent.Appearance.OddRow.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.Preview.BackColor = System.Drawing.Color.White;
            this.xtlCurrent.Appearance.Preview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtlCurrent.Appearance.Preview.ForeColor = System.Drawing.Color.Teal;
            this.xtlCurrent.Appearance.Preview.Options.UseBackColor = true;
            this.xtlCurrent.Appearance.Preview.Options.UseFont = true;
            this.xtlCurrent.Appearance.Preview.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.xtlCurrent.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.xtlCurrent.Appearance.Row.Options.UseBackColor = true;
            this.xtlCurrent.Appearance.Row.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.SelectedRow.BackColor = System.Drawing.Color.MediumBlue;
            this.xtlCurrent.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.xtlCurrent.Appearance.SelectedRow.Options.UseBackColor = true;
            this.xtlCurrent.Appearance.SelectedRow.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.TreeLine.BackColor = System.Drawing.Color.White;
            this.xtlCurrent.Appearance.TreeLine.ForeColor = System.Drawing.Color.Gray;
            this.xtlCurrent.Appearance.TreeLine.Options.UseBackColor = true;
            this.xtlCurrent.Appearance.TreeLine.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
            this.xtlCurrent.Appearance.VertLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(141)))), ((int)(((byte)(104)))));
            this.xtlCurrent.Appearance.VertLine.Options.UseBackColor = true;
            this.xtlCurrent.Appearance.VertLine.Options.UseForeColor = true;
            this.xtlCurrent.Appearance.VertLine.Options.UseTextOptions = true;
            this.xtlCurrent.Appearance.VertLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.xtlCurrent.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.lchName,
            this.lchInput,
            this.lchCost,
            this.lchDecommInput,
            this.lchDecommCost,
            this.lchEquipmentList});
            this.xtlCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtlCurrent.Location = new System.Drawing.Point(3, 16);
            this.xtlCurrent.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtlCurrent.LookAndFeel.UseWindowsXPTheme = true;
            this.xtlCurrent.Name = "xtlCurrent";
            this.xtlCurrent.OptionsBehavior.ResizeNodes = false;
            this.xtlCurrent.OptionsBehavior.ShowToolTips = false;
            this.xtlCurrent.OptionsCustomization.AllowFilter = false;
            this.xtlCurrent.OptionsCustomization.AllowQuickHideColumns = false;
            this.xtlCurrent.OptionsMenu.EnableColumnMenu = false;
            this.xtlCurrent.OptionsMenu.EnableFooterMenu = false;
            this.xtlCurrent.OptionsView.EnableAppearanceEvenRow = true;
            this.xtlCurrent.OptionsView.EnableAppearanceOddRow = true;
            this.xtlCurrent.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.xtlCurrent.OptionsView.ShowIndicator = false;
            this.xtlCurrent.OptionsView.ShowRoot = false;
            this.xtlCurrent.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.xtlCurrent.Size = new System.Drawing.Size(262, 285);
            this.xtlCurrent.TabIndex = 0;
            this.ttpTips.SetToolTip(this.xtlCurrent, "Items currently in report");
            this.xtlCurrent.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.xtlCurrent_CustomNodeCellEdit);
            this.xtlCurrent.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.xtlCurrent_CellValueChanged);
            this.xtlCurrent.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.xtlCurrent_ShowingEditor);
            this.xtlCurrent.DoubleClick += new System.EventHandler(this.xtlCurrent_DoubleClick);
            // 
            // lchName
            // 
            this.lchName.Caption = "Item name";
            this.lchName.FieldName = "treeListColumn1";
            this.lchName.Name = "lchName";
            this.lchName.OptionsColumn.AllowFocus = false;
            this.lchName.OptionsColumn.AllowMove = false;
            this.lchName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.lchName.OptionsColumn.AllowSize = false;
            this.lchName.OptionsColumn.AllowSort = false;
            this.lchName.OptionsColumn.ReadOnly = true;
            this.lchName.OptionsColumn.ShowInCustomizationForm = false;
            this.lchName.Visible = true;
            this.lchName.VisibleIndex = 0;
            // 
            // lchInput
            // 
            this.lchInput.Caption = "Input";
            this.lchInput.FieldName = "treeListColumn1";
            this.lchInput.Name = "lchInput";
            this.lchInput.OptionsColumn.AllowMove = false;
            this.lchInput.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.lchInput.OptionsColumn.AllowSize = false;
            this.lchInput.OptionsColumn.AllowSort = false;
            this.lchInput.OptionsColumn.FixedWidth = true;
            this.lchInput.OptionsColumn.ShowInCustomizationForm = false;
            this.lchInput.Visible = true;
            this.lchInput.VisibleIndex = 1;
            this.lchInput.Width = 80;
            // 
            // lchCost
            // 
            this.lchCost.Caption = "Cost";
            this.lchCost.FieldName = "treeListColumn2";
            this.lchCost.Name = "lchCost";
            this.lchCost.OptionsColumn.AllowMove = false;
            this.lchCost.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.lchCost.OptionsColumn.AllowSize = false;
            this.lchCost.OptionsColumn.AllowSort = false;
            this.lchCost.OptionsColumn.FixedWidth = true;
            this.lchCost.OptionsColumn.ShowInCustomizationForm = false;
            this.lchCost.Visible = true;
            this.lchCost.VisibleIndex = 2;
            this.lchCost.Width = 80;
            // 
            // lchDecommInput
            // 
            this.lchDecommInput.Caption = "Decom input";
            this.lchDecommInput.FieldName = "treeListColumn1";
            this.lchDecommInput.Name = "lchDecommInput";
            this.lchDecommInput.OptionsColumn.AllowMove = false;
            this.lchDecommInput.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.lchDecommInput.OptionsColumn.AllowSize = false;
            this.lchDecommInput.OptionsColumn.AllowSort = false;
            this.lchDecommInput.OptionsColumn.FixedWidth = true;
            this.lchDecommInput.OptionsColumn.ShowInCustomizationForm = false;
            this.lchDecommInput.Visible = true;
            this.lchDecommInput.VisibleIndex = 3;
            this.lchDecommInput.Width = 80;
            // 
            // lchDecommCost
            // 
            this.lchDecommCost.Caption = "Decom cost";
            this.lchDecommCost.FieldName = "treeListColumn2";
            this.lchDecommCost.Name = "lchDecommCost";
            this.lchDecommCost.OptionsColumn.AllowMove = false;
            this.lchDecommCost.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.lchDecommCost.OptionsColumn.AllowSize = false;
            this.lchDecommCost.OptionsColumn.AllowSort = false;
            this.lchDecommCost.OptionsColumn.FixedWidth = true;
            this.lchDecommCost.OptionsColumn.ShowInCustomizationForm = false;
            this.lchDecommCost.Visible = true;
            this.lchDecommCost.VisibleIndex = 4;
            this.lchDecommCost.Width = 80;
            // 
            // lchEquipmentList
            // 
            this.lchEquipmentList.Caption = "Equip list";
            this.lchEquipmentList.FieldName = "treeListColumn1";
            this.lchEquipmentList.Name = "lchEquipmentList";
            this.lchEquipmentList.OptionsColumn.AllowMove = false;
            this.lchEquipmentList.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.lchEquipmentList.OptionsColumn.AllowSize = false;
            this.lchEquipmentList.OptionsColumn.AllowSort = false;
            this.lchEquipmentList.OptionsColumn.FixedWidth = true;
            this.lchEquipmentList.OptionsColumn.ShowInCustomizationForm = false;
            this.lchEquipmentList.Visible = true;
            this.lchEquipmentList.VisibleIndex = 5;
            this.lchEquipmentList.Width = 80;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // pnlUpDown
            // 
            this.pnlUpDown.Controls.Add(this.cmdUp);
            this.pnlUpDown.Controls.Add(this.cmdDown);
            this.pnlUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlUpDown.Location = new System.Drawing.Point(265, 16);
            this.pnlUpDown.Name = "pnlUpDown";
            this.pnlUpDown.Size = new System.Drawing.Size(28, 285);
            this.pnlUpDown.TabIndex = 1;
            // 
            // cmdUp
            // 
            this.cmdUp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdUp.ImageIndex = 0;
            this.cmdUp.ImageList = this.imlUpDown;
            this.cmdUp.Location = new System.Drawing.Point(4, 118);
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.Size = new System.Drawing.Size(20, 20);
            this.cmdUp.TabIndex = 0;
            this.ttpTips.SetToolTip(this.cmdUp, "Move selected item nearer beginning of report");
            this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
            // 
            // imlUpDown
            // 
            this.imlUpDown.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlUpDown.ImageStream")));
            this.imlUpDown.TransparentColor = System.Drawing.Color.Magenta;
            this.imlUpDown.Images.SetKeyName(0, "");
            this.imlUpDown.Images.SetKeyName(1, "");
            // 
            // cmdDown
            // 
            this.cmdDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdDown.ImageIndex = 1;
            this.cmdDown.ImageList = this.imlUpDown;
            this.cmdDown.Location = new System.Drawing.Point(4, 146);
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.Size = new System.Drawing.Size(20, 20);
            this.cmdDown.TabIndex = 0;
            this.ttpTips.SetToolTip(this.cmdDown, "Move selected item nearer end of report");
            this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
            // 
            // cmdAddAvailableAll
            // 
            this.cmdAddAvailableAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdAddAvailableAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdAddAvailableAll.Location = new System.Drawing.Point(10, 88);
            this.cmdAddAvailableAll.Name = "cmdAddAvailableAll";
            this.cmdAddAvailableAll.Size = new System.Drawing.Size(48, 23);
            this.cmdAddAvailableAll.TabIndex = 1;
            this.cmdAddAvailableAll.Text = "All ->";
            this.ttpTips.SetToolTip(this.cmdAddAvailableAll, "Add all available report items to report");
            this.cmdAddAvailableAll.Click += new System.EventHandler(this.cmdAddAvailableAll_Click);
            // 
            // cmdAddAvailableSelected
            // 
            this.cmdAddAvailableSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdAddAvailableSelected.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdAddAvailableSelected.Location = new System.Drawing.Point(10, 116);
            this.cmdAddAvailableSelected.Name = "cmdAddAvailableSelected";
            this.cmdAddAvailableSelected.Size = new System.Drawing.Size(48, 23);
            this.cmdAddAvailableSelected.TabIndex = 1;
            this.cmdAddAvailableSelected.Text = "->";
            this.ttpTips.SetToolTip(this.cmdAddAvailableSelected, "Add selected report items to report");
            this.cmdAddAvailableSelected.Click += new System.EventHandler(this.cmdAddAvailableSelected_Click);
            // 
            // cmdRemoveCurrentAll
            // 
            this.cmdRemoveCurrentAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdRemoveCurrentAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdRemoveCurrentAll.Location = new System.Drawing.Point(10, 188);
            this.cmdRemoveCurrentAll.Name = "cmdRemoveCurrentAll";
            this.cmdRemoveCurrentAll.Size = new System.Drawing.Size(48, 23);
            this.cmdRemoveCurrentAll.TabIndex = 1;
            this.cmdRemoveCurrentAll.Text = "<- All";
            this.ttpTips.SetToolTip(this.cmdRemoveCurrentAll, "Remove all items from report");
            this.cmdRemoveCurrentAll.Click += new System.EventHandler(this.cmdRemoveCurrentAll_Click);
            // 
            // cmdRemoveCurrentSelected
            // 
            this.cmdRemoveCurrentSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdRemoveCurrentSelected.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdRemoveCurrentSelected.Location = new System.Drawing.Point(10, 160);
            this.cmdRemoveCurrentSelected.Name = "cmdRemoveCurrentSelected";
            this.cmdRemoveCurrentSelected.Size = new System.Drawing.Size(48, 23);
            this.cmdRemoveCurrentSelected.TabIndex = 1;
            this.cmdRemoveCurrentSelected.Text = "<-";
            this.ttpTips.SetToolTip(this.cmdRemoveCurrentSelected, "Remove selected item from report");
            this.cmdRemoveCurrentSelected.Click += new System.EventHandler(this.cmdRemoveCurrentSelected_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cmdAddAvailableAll);
            this.pnlButtons.Controls.Add(this.cmdAddAvailableSelected);
            this.pnlButtons.Controls.Add(this.cmdRemoveCurrentAll);
            this.pnlButtons.Controls.Add(this.cmdRemoveCurrentSelected);
            this.pnlButtons.Location = new System.Drawing.Point(156, 4);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(68, 308);
            this.pnlButtons.TabIndex = 2;
            // 
            // ReportBuilderControl
            // 
            this.Controls.Add(this.grpAvailableReportItems);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.grpCurrentReportItems);
            this.Name = "ReportBuilderControl";
            this.Size = new System.Drawing.Size(524, 316);
            this.Resize += new System.EventHandler(this.ReportBuilderWizardPage_Resize);
            this.grpAvailableReportItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlAvailable)).EndInit();
            this.grpCurrentReportItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.pnlUpDown.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Runs whenever the control is resized and replaces the designer locations of the three
		/// parts with a left-to-right layout.
		/// </summary>
		private void ReportBuilderWizardPage_Resize(object sender, EventArgs e)
        {
            SuspendLayout();

            // The button panel is centred on the first third of the width. For example, a width of
            // 524 and a panel width of 68 give 174 - 34 = 140. The left group is then 140 wide and
            // the right group gets 524 - 208 = 316.
            int midpt = this.DisplayRectangle.Width / 3 - (this.pnlButtons.Width / 2);

            // Only X, Y and Height are applied, so the panel keeps its designer width and the 0 is
            // ignored.
            pnlButtons.SetBounds(midpt, 0, 0, this.Height, BoundsSpecified.X | BoundsSpecified.Y | BoundsSpecified.Height);

            // The left group ends exactly where the button panel starts, because both use midpt.
            grpAvailableReportItems.SetBounds(0, 0, midpt, this.Height);
            grpCurrentReportItems.SetBounds(pnlButtons.Right, 0, this.DisplayRectangle.Width - pnlButtons.Right, this.Height);

            ResumeLayout();
        }

        private void cmdAddAvailableSelected_Click(object sender, EventArgs e)
        {
            List<TreeListNode> selectedItems = new List<TreeListNode>();
            // A child is skipped when its parent header is also selected, because adding the
            // header already moves all of its children. The nodes are collected first since adding
            // them removes them from the tree.
            foreach (TreeListNode tln in (TreeListMultiSelection)this.xtlAvailable.Selection)
            {
                if (tln.ParentNode == null || !tln.ParentNode.Selected)
                {
                    selectedItems.Add(tln);
                }
            }

            foreach (TreeListNode tln in selectedItems)
            {
                // A selected header moves all of its children and leaves the empty header in
                // place.
                AddAvailableToCurrent(tln);
            }

            // Raised even when nothing was selected or moved.
            RaiseReportItemAdded(this, new ReportItemAddedEventArgs());
        }

        /// <summary>
        /// Only cells for a sheet the component supports get the checkbox editor. Other rows and
        /// cells keep the default editor, and ShowingEditor blocks editing them.
        /// </summary>
        private void xtlCurrent_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if ( !SettingValue )
            {
                TreeListColumn Column = e.Column;
                if (Column != null && (Column == lchInput || Column == lchCost || Column == lchDecommInput || Column == lchDecommCost || Column == lchEquipmentList))
                {
                    ComponentReportItem cri = (e.Node.GetValue(0)) as ComponentReportItem;
                    if (cri != null)
                    {
                        QFieldDevComponent qfdc = cri.Component;

                        if (DoesComponentSupportFeature(Column, qfdc))
                        {
                            e.RepositoryItem = repositoryItemCheckEdit1;
                        }
                    }
                }
            }
        }

        #region DoesComponentSupportFeature
        /// <summary>
        /// Returns false for any column not listed, including lchName. qfdc must be non-null for
        /// the input column, because ComponentType is read there.
        /// </summary>
        private bool DoesComponentSupportFeature(TreeListColumn Column, QFieldDevComponent qfdc)
        {
            bool bRet = false;

            // Input
            if (Column == lchInput)
            {
                bRet = qfdc is IQTechnicalEngine;
                // SpecChangeTaskForce components never offer an input sheet, even when they
                // implement IQTechnicalEngine.
                if (qfdc.ComponentType == ComponentType.SpecChangeTaskForce)
                {
                    bRet = false;
                }
            }
            // Cost
            else if (Column == lchCost)
            {
                bRet = qfdc is IQCostEngine;
            }
            // Decommissioning input
            else if (Column == lchDecommInput)
            {
                // A decommissioning input sheet needs all three: a default decommissioning cost
                // engine, detailed decommissioning switched on, and a decommissioning technical
                // engine.
                if ( qfdc is IQDecommDefaultCostEngine && qfdc.UseDetailedDecommissioning )
                {
                    // Decommissioning input is supported only for IQDecommTechnicalEngine objects
                    bRet = ((qfdc is IQDecommTechnicalEngine));
                }
            }
            // Decommissioning cost
            else if (Column == lchDecommCost)
            {
                // Either decommissioning cost interface is enough, unlike the decommissioning
                // input column, which needs three conditions.
                bRet = (qfdc is IQDecommCostEngine || qfdc is IQDecommDefaultCostEngine);
            }
            // Equipment list
            else if (Column == lchEquipmentList)
            {
                bRet = qfdc is IEquipmentList;
            }

            return bRet;
        }

        /// <summary>
        /// Cancels editing unless the focused cell belongs to a component row and its sheet is
        /// supported. This keeps non-component rows and unsupported cells unchecked and read-only.
        /// </summary>
        private void xtlCurrent_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool bRet = false;

            TreeListNode tln = this.xtlCurrent.FocusedNode;

            if (tln != null)
            {
                ComponentReportItem cri = (tln.GetValue(0)) as ComponentReportItem;
                if (cri != null)
                {
                    TreeListColumn Column = this.xtlCurrent.FocusedColumn;
					// The decision is based on the focused node and column. lchName never passes
					// DoesComponentSupportFeature, so the name column is never editable.
					if (Column != null && DoesComponentSupportFeature(Column, cri.Component))
                    {
                        bRet = true;
                    }
                }
            }
            
            e.Cancel = !bRet;
        }
		#endregion

		/// <summary>
		/// Double-clicking a header moves all of its items through the recursive branch of
		/// AddAvailableToCurrent.
		/// </summary>
		private void xtlAvailable_DoubleClick(object sender, EventArgs e)
        {
            if (this.xtlAvailable.FocusedNode != null)
            {
				AddAvailableToCurrent(this.xtlAvailable.FocusedNode);

                RaiseReportItemAdded(this, new ReportItemAddedEventArgs());
            }
        }

        private void cmdAddAvailableAll_Click(object sender, EventArgs e)
        {
            List<TreeListNode> q = new List<TreeListNode>();

            // Only second-level nodes are gathered, which assumes every root node is a category
            // header. They are copied first because adding them removes them from the tree.
            foreach (Object obj in this.xtlAvailable.Nodes)
            {
                foreach (TreeListNode tln in ((TreeListNode)obj).Nodes)
                {
                    q.Add(tln);
                }
            }

            foreach (TreeListNode tln in q)
            {
                AddAvailableToCurrent(tln);
            }

            // Raised even when the left tree had no items to move.
            RaiseReportItemAdded(this, new ReportItemAddedEventArgs());
        }

        /// <summary>
        /// Cancelling every collapse keeps the headers open after InitAvailableReportItems has
        /// expanded them.
        /// </summary>
        private void xtlAvailable_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
        {
            e.CanCollapse = false;
        }

        private void cmdRemoveCurrentSelected_Click(object sender, EventArgs e)
        {
            // This guard guarantees that the cast inside RemoveCurrentToAvailable succeeds for
            // this path.
            if (this.xtlCurrent.FocusedNode != null && this.xtlCurrent.FocusedNode.GetValue(0) is ReportItem)
            {
            RemoveCurrentToAvailable(this.xtlCurrent.FocusedNode);
            
            // Raised only when the focused row held a ReportItem, unlike the remove-all path,
            // which raises its event whatever the list held.
            RaiseReportItemRemoved(this, new ReportItemRemovedEventArgs());
            }
        }

        private void cmdRemoveCurrentAll_Click(object sender, EventArgs e)
        {
            List<TreeListNode> q = new List<TreeListNode>();

            // The nodes are copied first because each removal shrinks xtlCurrent.Nodes during the
            // loop.
            foreach (TreeListNode tln in this.xtlCurrent.Nodes)
            {
                    q.Add(tln);
            }

            foreach (TreeListNode tln in q)
            {
                // Each row goes back under its own category header, in the order the rows had in
                // the report.
                RemoveCurrentToAvailable(tln);
            }

            RaiseReportItemRemoved(this, new ReportItemRemovedEventArgs());
        }

        private void xtlCurrent_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking an item in the report removes it, the same as the "<-" button.
            cmdRemoveCurrentSelected_Click(this, e);
        }

        /// <summary>
        /// Writes the edited checkbox straight into the ComponentReportItem, so SelectedItems
        /// returns items that already carry the chosen sheets. No event is raised for these
        /// changes.
        /// </summary>
        private void xtlCurrent_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            ComponentReportItem cri = (e.Node.GetValue(0)) as ComponentReportItem;
            if (cri != null)
            {
                if (e.Column == lchInput)
                {
                    // The cast relies on edited cells holding bool. Only checkbox cells pass
                    // ShowingEditor, so only those raise this event from user edits.
                    cri.InputSheetSelected = ((bool)e.Value);
                }
                else if (e.Column == lchCost)
                {
                    cri.CostSheetSelected = ((bool)e.Value);
                }
                else if (e.Column == lchDecommInput)
                {
                    cri.DecommInputSheetSelected = ((bool)e.Value);
                }
                else if (e.Column == lchDecommCost)
                {
                    cri.DecommCostSheetSelected = ((bool)e.Value);
                }
                else if (e.Column == lchEquipmentList)
                {
                    cri.EquipmentListSelected = ((bool)e.Value);
                }
            }
        }

        /// <summary>
        /// Moves only the first selected node one place earlier. No event is raised for reordering.
        /// </summary>
        private void cmdUp_Click(object sender, EventArgs e)
        {
            TreeListMultiSelection q = xtlCurrent.Selection;
            if (q.Count > 0 && xtlCurrent.Nodes.Count > 0)
            {
                TreeListNode tln = q[0];
                // SetNodeIndex reorders the root list, which changes the order SelectedItems
                // returns. For example, with rows A, B, C and C selected, IndexOf gives 2 and C is
                // set to index 1, giving A, C, B.
                xtlCurrent.SetNodeIndex(tln, (xtlCurrent.Nodes.IndexOf(tln) - 1));
            }
        }

        /// <summary>
        /// Moves only the first selected node one place later. No event is raised for reordering.
        /// </summary>
        private void cmdDown_Click(object sender, EventArgs e)
        {
            TreeListMultiSelection q = xtlCurrent.Selection;
            if (q.Count > 0 && xtlCurrent.Nodes.Count > 0)
            {
                TreeListNode tln = q[0];
                // For example, with rows A, B, C and A selected, IndexOf gives 0 and A is set to
                // index 1, giving B, A, C.
                xtlCurrent.SetNodeIndex(tln, (xtlCurrent.Nodes.IndexOf(tln) + 1));
            }
        }
    }
}
