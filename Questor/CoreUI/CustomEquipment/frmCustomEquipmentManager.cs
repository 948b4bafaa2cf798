/*
 * Shows the items of a CustomEquipmentContainer in a three-column tree list and lets the user add,
 * edit, remove and reorder them, or copy them to and from a custom equipment library. Each node's
 * Tag holds its CustomEquipmentItem, which the handlers cast back to find the item to work on.
 * After every change RefreshList rebuilds all nodes from the container, and the handler then
 * reselects a node by its old position, since the earlier node objects are gone. Button enabling
 * follows the focused node through SelectedItemChanged.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.CustomEquipment;

namespace RalnoTo.Questor.CoreUI.CustomEquipment
{
	public partial class frmCustomEquipmentManager : frmQValueSubComponentBase
	{
		/// <summary>
		/// The same container the base form receives; every list change is made here first and then
		/// read back by RefreshList.
		/// </summary>
		private readonly CustomEquipmentContainer _customEquipmentContainer;
		private readonly Core.QUnit _defaultMassUnit;
		/// <summary>
		/// Column names double as captions for the description column and as keys that
		/// xtlCustomEquipment_NodeCellStyle compares against.
		/// </summary>
		private const string _columnNameDescription = "Description";
		private const string _columnNameQuantity = "Quantity";
		private const string _columnNameUnitRate = "UnitRate";
		/// <summary>
		/// Shared precision used both for the displayed quantity and for rounding the unit rate.
		/// </summary>
		private static readonly Core.QPrecision _3sf = new Core.QPrecision(Core.QPrecisionType.SignificantFigures, 3);

		/// <summary>
		/// Only builds the controls; the container and mass unit stay unset and no columns or nodes
		/// are added.
		/// </summary>
		private frmCustomEquipmentManager()
		{
			InitializeComponent();
		}

		public frmCustomEquipmentManager(CustomEquipmentContainer subComponent, QFieldDevComponent parentComponent)
			: base(subComponent, parentComponent)
		{
			_customEquipmentContainer = subComponent;

			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Make life easier for the populating the tree: Don't draw (until done), and remove existing content.
			xtlCustomEquipment.BeginUnboundLoad();
			// Clearing first means only the three columns built below exist, whatever the designer
			// left in the tree list.
			xtlCustomEquipment.Nodes.Clear();
			xtlCustomEquipment.Columns.Clear();

			// Add the columns: one for each column of data to be displayed.
			var tlcDescription = xtlCustomEquipment.Columns.Add();
			tlcDescription.Name = _columnNameDescription;
			tlcDescription.Caption = _columnNameDescription;
			tlcDescription.Width = 200;
			var optionsColumn = tlcDescription.OptionsColumn;
			optionsColumn.ReadOnly = true;
			optionsColumn.AllowSize = true;
			optionsColumn.AllowMove = false;
			optionsColumn.AllowSort = false;
			tlcDescription.VisibleIndex = 0;

			// Get hold of the unit to use for results.
			_defaultMassUnit = Core.CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(Core.QUnitCategoryID.MassLarge).DefaultQUnit;

			var tlcQuantity = xtlCustomEquipment.Columns.Add();
			tlcQuantity.Name = _columnNameQuantity;
			// The caption reads the unit abbreviation, so _defaultMassUnit must be assigned before
			// this line.
			tlcQuantity.Caption = string.Format("Quantity ({0})", _defaultMassUnit.Abbr);
			optionsColumn = tlcQuantity.OptionsColumn;
			optionsColumn.ReadOnly = true;
			optionsColumn.AllowSize = true;
			optionsColumn.AllowMove = false;
			optionsColumn.AllowSort = false;
			tlcQuantity.VisibleIndex = 1;

			var tlcUnitRate = xtlCustomEquipment.Columns.Add();
			tlcUnitRate.Name = _columnNameUnitRate;
			tlcUnitRate.Caption = string.Format("Unit rate (cost / {0})", _defaultMassUnit.Abbr);
			optionsColumn = tlcUnitRate.OptionsColumn;
			optionsColumn.ReadOnly = true;
			optionsColumn.AllowSize = true;
			optionsColumn.AllowMove = false;
			optionsColumn.AllowSort = false;
			tlcUnitRate.VisibleIndex = 2;

			// Runs inside the unbound-load bracket, so the first fill is drawn once, at
			// EndUnboundLoad.
			RefreshList();

			// We're done; treelist can, in principle, be drawn, now.
			xtlCustomEquipment.EndUnboundLoad();
		}

		/// <summary>
		///   Repopulates the contents of the treelist.
		/// </summary>
		private void RefreshList()
		{
			xtlCustomEquipment.ClearNodes();
			foreach (CustomEquipmentItem item in _customEquipmentContainer)
			{
				// Values follow the column order above; quantity is converted to the default mass
				// unit and the item becomes the node's Tag.
				xtlCustomEquipment.AppendNode(new object[]
				                              {
				                              	item.Alias, item.Quantity.ToDouble(_3sf, _defaultMassUnit.ID),
				                              	_3sf.Round(item.GetUnitRate(_defaultMassUnit.ID))
				                              }, null, item);
			}

			// Rebuilding replaces every node, so the focus may have changed and the buttons must
			// be re-evaluated.
			SelectedItemChanged();
		}
		
		private void SelectedItemChanged()
		{
			// Up and Down are enabled for any focused node, even at the ends; their handlers then
			// keep the selection where it is.
			bool isFocused = (xtlCustomEquipment.FocusedNode != null);
			cmdRemove.Enabled = isFocused;
			cmdEdit.Enabled = isFocused;
			cmdSave.Enabled = isFocused;

			cmdUp.Enabled = isFocused;
			cmdDown.Enabled = isFocused;
		}

		private void EditFocusedNode()
		{
			var focusedNode = xtlCustomEquipment.FocusedNode;

			if (focusedNode != null)
			{
				// Taken before RefreshList, because the focused node object is discarded by the
				// rebuild.
				int currentIndexInNodeList = xtlCustomEquipment.Nodes.IndexOf(focusedNode);

				using (var customEquipmentEditor = new frmCustomEquipmentEditor((CustomEquipmentItem) focusedNode.Tag, _customEquipmentContainer))
				{
					customEquipmentEditor.ShowDialog(this);
				}

				// Refreshes after the dialog closes whatever its result, so edits made through the
				// editor show up.
				RefreshList();
				xtlCustomEquipment.Nodes[currentIndexInNodeList].Selected = true;
			}
		}

		private CustomEquipmentItem GetSelectedItem()
		{
			// Null when no node has focus; callers must check.
			CustomEquipmentItem selectedItem = null;
			TreeListNode selectedNode = xtlCustomEquipment.FocusedNode;
			if (selectedNode != null)
			{
				selectedItem = (CustomEquipmentItem)selectedNode.Tag;
			}

			return selectedItem;
		}

		private void SaveSelectedItem()
		{
			CustomEquipmentItem selectedItem = GetSelectedItem();

			if (selectedItem != null)
			{
				CustomEquipmentLibrary customEquipmentLibrary;
				try
				{
					// Creating the library can throw; the user gets an error box and nothing is
					// stored.
					customEquipmentLibrary = new CustomEquipmentLibrary(_customEquipmentContainer);
				}
				catch (Exception ex)
				{
					MessageBox.Show(
						string.Format("Unable to access custom equipment library.{0}{1}", Environment.NewLine, ex.Message),
						"Custom equipment library", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// The question is asked only when a same-named item exists, defaults to No, and a
				// No answer stops with a warning tooltip.
				if (customEquipmentLibrary.IsItemAlreadyPresent(selectedItem)
				    && MessageBox.Show(this, "A custom equipment item with the same name already exists. Do you want to overwrite it?",
				                       "Custom equipment library",
				                       MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
				    == DialogResult.No)
				{
					ShowTooltipMessage(string.Format("'{0}' not stored in custom equipment library.", selectedItem.Alias),
					                   ToolTipIcon.Warning);
					return;
				}

				try
				{
					customEquipmentLibrary.SaveToLibrary(selectedItem);
					ShowTooltipMessage(string.Format("'{0}' stored in custom equipment library.", selectedItem.Alias),
					                   ToolTipIcon.Info);
				}
				catch (Exception ex)
				{
					// The newline is inserted twice, leaving a blank line before the exception
					// text.
					string tooltipMessage = string.Format("Failed to store '{0}' in custom equipment library.{1}{1}{2}",
					                                      selectedItem.Alias, Environment.NewLine, ex.Message);
					ShowTooltipMessage(tooltipMessage, ToolTipIcon.Error);
				}
			}
		}

		private void OpenSelectedItem()
		{
			DialogResult dialogResult;
			try
			{
				CustomEquipmentLibrary customEquipmentLibrary = new CustomEquipmentLibrary(_customEquipmentContainer);
				// Only an OK result refreshes the list; any other result leaves it untouched.
				dialogResult = frmCustomEquipmentLibrary.OpenLibraryItem(customEquipmentLibrary, "Add custom equipment item from library");
			}
			catch (Exception ex)
			{
				MessageBox.Show(
					string.Format("Unable to access custom equipment library.{0}{1}", Environment.NewLine, ex.Message),
					"Custom equipment library", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (dialogResult == DialogResult.OK)
			{
				RefreshList();
			}
		}

		private void ShowTooltipMessage(string message, ToolTipIcon icon)
		{
			// A new balloon is built per message and shown over the tree list for 3000 ms.
			var toolTip = new ToolTip
			              	{
			              		IsBalloon = true,
			              		ToolTipIcon = icon,
			              		UseAnimation = true,
			              		UseFading = true,
			              		ShowAlways = true
			              	};
			toolTip.Show(message, xtlCustomEquipment, 3000);
		}

		#region Event handlers controlling the list

		private void cmdAdd_Click(object sender, EventArgs e)
		{
			_customEquipmentContainer.AddItem();
			RefreshList();
			// Selects the last node, on the basis that AddItem appends the new item at the end.
			xtlCustomEquipment.Nodes[xtlCustomEquipment.Nodes.Count - 1].Selected = true;
		}

		private void cmdRemove_Click(object sender, EventArgs e)
		{
			// All list handlers act only when exactly one node is selected.
			if (xtlCustomEquipment.Selection.Count == 1)
			{
				var selectedNode = xtlCustomEquipment.Selection[0];
				var thisItem = (CustomEquipmentItem) selectedNode.Tag;

				int currentIndexInNodeList = xtlCustomEquipment.Nodes.IndexOf(selectedNode);
				_customEquipmentContainer.RemoveItem(thisItem);

				RefreshList();
				// Example with three items: removing index 1 reselects index 1 (the next item
				// moves up); removing index 0 or index 2 both fall to the last node, index 1.
				if (currentIndexInNodeList > 0 && currentIndexInNodeList < xtlCustomEquipment.Nodes.Count)
				{
					xtlCustomEquipment.Nodes[currentIndexInNodeList].Selected = true;
				}
				else if (xtlCustomEquipment.Nodes.Count > 0)
				{
					xtlCustomEquipment.Nodes[xtlCustomEquipment.Nodes.Count - 1].Selected = true;
				}
			}
		}

		private void cmdUp_Click(object sender, EventArgs e)
		{
			if (xtlCustomEquipment.Selection.Count == 1)
			{
				var selectedNode = xtlCustomEquipment.Selection[0];
				var thisItem = (QFieldDevSubComponent) selectedNode.Tag;

				int currentIndexInNodeList = xtlCustomEquipment.Nodes.IndexOf(selectedNode);
				// Reordering goes through the container's SubProject, not the container itself, so
				// the item is cast to QFieldDevSubComponent.
				_customEquipmentContainer.SubProject.MoveEarlier(thisItem);

				RefreshList();
				// The selection follows the item up one row; at index 0 it stays on the top row.
				if (currentIndexInNodeList > 0)
				{
					xtlCustomEquipment.Nodes[currentIndexInNodeList - 1].Selected = true;
				}
				else
				{
					xtlCustomEquipment.Nodes[currentIndexInNodeList].Selected = true;
				}
			}
		}

		private void cmdDown_Click(object sender, EventArgs e)
		{
			if (xtlCustomEquipment.Selection.Count == 1)
			{
				var selectedNode = xtlCustomEquipment.Selection[0];
				var thisItem = (QFieldDevSubComponent)selectedNode.Tag;

				int currentIndexInNodeList = xtlCustomEquipment.Nodes.IndexOf(selectedNode);
				_customEquipmentContainer.SubProject.MoveLater(thisItem);

				RefreshList();
				// Example with three items: index 1 moves selection to 2; index 2 fails 2 < 2 and
				// stays on the last row.
				if (currentIndexInNodeList < xtlCustomEquipment.Nodes.Count - 1)
				{
					xtlCustomEquipment.Nodes[currentIndexInNodeList + 1].Selected = true;
				}
				else
				{
					xtlCustomEquipment.Nodes[currentIndexInNodeList].Selected = true;
				}
			}
		}

		private void cmdEdit_Click(object sender, EventArgs e)
		{
			EditFocusedNode();
		}

		private void xtlCustomEquipment_DoubleClick(object sender, EventArgs e)
		{
			EditFocusedNode();
		}

		private void xtlCustomEquipment_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
		{
			// Matches columns by Name, so the quantity and unit-rate constants must match the
			// names set in the constructor.
			if (e.Column.Name == _columnNameQuantity || e.Column.Name == _columnNameUnitRate)
			{
				// Change horizontal alignment of the content of the column regardless of what the format is.
				e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			}
		}

		#endregion

		#region Event handlers controlling the library

		private void cmdSave_Click(object sender, EventArgs e)
		{
			SaveSelectedItem();
		}

		private void cmdOpen_Click(object sender, EventArgs e)
		{
			OpenSelectedItem();
		}

		private void cmdManage_Click(object sender, EventArgs e)
		{
			// Unlike the store and add paths, library creation here is outside any try block, and
			// the list is not refreshed afterwards.
			CustomEquipmentLibrary customEquipmentLibrary = new CustomEquipmentLibrary(_customEquipmentContainer);
			frmCustomEquipmentLibrary.ManageLibrary(customEquipmentLibrary, "Manage custom equipment library");
		}

		#endregion

		private void xtlCustomEquipment_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			// Keeps button enabling in step with focus between refreshes.
			SelectedItemChanged();
		}
	}
}
