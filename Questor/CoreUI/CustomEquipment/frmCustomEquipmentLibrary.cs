/*
 * Shows a modal list of the items in a custom equipment library, in one of two modes that share
 * the private constructor, which builds a single column and fills it before the dialog is shown.
 * OpenLibraryItem hides Delete and, on OK, loads the focused item into the library, turning the
 * result into Cancel when nothing is focused or the load throws. ManageLibrary hides OK and
 * relabels Cancel as Close, so the dialog is used only for deleting items, after each of which the
 * list is rebuilt from the library.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RalnoTo.Questor.Domain.Component.CustomEquipment;

namespace RalnoTo.Questor.CoreUI.CustomEquipment
{
    internal partial class frmCustomEquipmentLibrary : frmProjectNotesDialog
    {
        private readonly CustomEquipmentLibrary _library;

        /// <summary>
        /// Builds only the designer controls; the library constructor chains here so the controls
        /// exist before its column setup runs.
        /// </summary>
        private frmCustomEquipmentLibrary()
        {
            InitializeComponent();
        }

        private frmCustomEquipmentLibrary(CustomEquipmentLibrary library)
            : this()
        {
            _library = library;
            // Column setup and the initial fill sit between BeginUnboundLoad and EndUnboundLoad so
            // the tree list takes them as one batch.
            xtlLibraryItems.BeginUnboundLoad();
            xtlLibraryItems.Nodes.Clear();
            xtlLibraryItems.Columns.Clear();
            // There is only this one column, so each node stores the LibraryItem itself at index
            // 0, which GetSelectedItem reads back.
            var itemName = xtlLibraryItems.Columns.Add();
            itemName.Name = "Name";
            itemName.Caption = "Name";
            TreeListOptionsColumn options = itemName.OptionsColumn;
            options.ReadOnly = true;
            options.AllowSize = true;
            options.AllowMove = false;
            options.AllowSort = true;
            itemName.VisibleIndex = 0;
            RefreshList();
            xtlLibraryItems.EndUnboundLoad();
        }

        public static DialogResult OpenLibraryItem(CustomEquipmentLibrary library, string caption)
        {
            var dialog = new frmCustomEquipmentLibrary(library)
                             {
                                 Text = caption
                             };
            dialog.cmdDelete.Visible = false;
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                LibraryItem? item = dialog.GetSelectedItem();
                if (item.HasValue)
                {
                    try
                    {
                        library.LoadFromLibrary(item.Value);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format("Failed to open custom equipment item from library.{0}{1}",
                                                      Environment.NewLine, ex.Message), Application.ProductName);
                        // A failed load shows the error and returns Cancel, so a caller can take
                        // OK to mean the item was actually loaded.
                        result = DialogResult.Cancel;
                    }
                }
                else
                {
                    // OK with no focused node, for example on an empty library, is also reported
                    // as Cancel.
                    result = DialogResult.Cancel;
                }
            }
            return result;
        }

        public static void ManageLibrary(CustomEquipmentLibrary library, string caption)
        {
            var dialog = new frmCustomEquipmentLibrary(library)
                             {
                                 Text = caption
                             };
            dialog.cmdOK.Visible = false;
            dialog.cmdCancel.Text = @"Close";
            dialog.ShowDialog();
        }

        private void RefreshList()
        {
            // Existing nodes are cleared first so refreshing after a delete rebuilds the rows
            // instead of appending duplicates.
            xtlLibraryItems.ClearNodes();
            foreach (LibraryItem item in _library.GetLibraryItems())
                xtlLibraryItems.AppendNode(new object[] { item }, null);
        }

        private LibraryItem? GetSelectedItem()
        {
            // Stays null when no node has focus; the cast relies on RefreshList having put a
            // LibraryItem in column 0.
            LibraryItem? result = null;
            TreeListNode node = xtlLibraryItems.FocusedNode;
            if (node != null)
                result = (LibraryItem)node.GetValue(0);
            return result;
        }

        private void xtlLibraryItems_DoubleClick(object sender, EventArgs e)
        {
            // Double-click closes with OK only in open mode; in manage mode OK is hidden and the
            // double-click does nothing.
            if (cmdOK.Visible)
                DialogResult = DialogResult.OK;
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            LibraryItem? item = GetSelectedItem();
            if (item.HasValue)
            {
                try
                {
                    // The list is rebuilt only when removal succeeds; if it throws, the old rows
                    // stay and a warning is shown, with different text for access errors and for
                    // any other error.
                    _library.RemoveFromLibrary(item.Value);
                    RefreshList();
                }
                catch (UnauthorizedAccessException ex)
                {
                    MessageBox.Show(string.Format("Unable to delete library item.{0}{1}",
                                                  Environment.NewLine, ex.Message),
                                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Error when deleting library item.{0}{1}",
                                                  Environment.NewLine, ex.Message), Application.ProductName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
