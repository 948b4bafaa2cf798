/*
 * Edits a list of sort criteria in a dialog with four SortCriteriaControl rows. Each row is bound
 * to the matching SortCriteria object from the list given to the constructor, so changes made in
 * the rows are written into those objects directly, and OK only closes the dialog with a true
 * result. Choosing "(none)" in a row disables every later row, and choosing anything else enables
 * the next one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.ProjectViewer
{
    /// <summary>
    /// Interaction logic for CustomSortWindow.xaml
    /// </summary>
    public partial class CustomSortWindow : Window
    {
        List<SortCriteriaControl> _sortCriteriaControls;

        public CustomSortWindow(List<SortCriteria> customSortCriteria)
        {
            InitializeComponent();

            CustomSortCriteria = customSortCriteria;        
        }

        public List<SortCriteria> CustomSortCriteria { get; private set; }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // List order sets each row's index, which the enable/disable logic and UpdateControls
            // rely on.
            _sortCriteriaControls = new List<SortCriteriaControl>{ SortCriteria0, SortCriteria1, SortCriteria2, SortCriteria3 };
            UpdateControls();
            WindowsHelper.RemoveControlBox(this);
        }

        private void SortCriteriaControl_SortByChanged(object sender, RoutedEventArgs e)
        {
            var source = (SortCriteriaControl)e.Source;
            var index = _sortCriteriaControls.IndexOf(source);
            
            // Disable all controls after this one (except first one) if sort by is none
            if (source.SortCriteria.SortBy == "(none)")
            {
                // Example: "(none)" in row 1 disables rows 2 and 3; row 0 is never reached by this
                // loop.
                for (int i = index + 1; i < _sortCriteriaControls.Count; i++)
                {
                    _sortCriteriaControls[i].IsEnabled = false;
                }
            }
            else if (index < _sortCriteriaControls.Count - 1)
            {
                _sortCriteriaControls[index + 1].IsEnabled = true;
            }
        }

        void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        // disable all criteria except the first one
        void ClearAllButton_Click(object sender, RoutedEventArgs e)
        {
            foreach (var control in _sortCriteriaControls)
            {
                control.IsEnabled = false;
            }
            SortCriteria0.IsEnabled = true;
        }

        void UpdateControls()
        {
            // Assumes CustomSortCriteria holds at least four entries; assigning each one runs the
            // row's change callback, which selects its SortBy and order.
            for (int i = 0; i < 4; i++)
            {
                _sortCriteriaControls[i].SortCriteria = CustomSortCriteria[i];
            }
        }
    }
}
