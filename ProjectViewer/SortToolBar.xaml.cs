/*
 * Code-behind for a toolbar of toggle buttons that choose how projects are sorted. Each button's
 * Tag names a ProjectSortType member, parsed case-insensitively, so a Tag that names none throws.
 * Clicking a button updates SortType and SortOrder, shows or hides the order arrow inside the
 * button's template, unchecks the other buttons, raises ProjectSortSettingsChanged and refreshes
 * tooltips. The Custom button instead opens CustomSortWindow and applies only if the dialog is
 * accepted. Callers read the result with GetProjectSortSettings, while SetManualSort resets the
 * visuals without raising the event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace RalnoTo.Questor.ProjectViewer
{
    public partial class SortToolBar
    {
        public SortToolBar()
        {
            InitializeComponent();
            // Starts in manual, ascending mode; the four empty criteria are what the custom dialog
            // first receives.
            SortType = ProjectSortType.Manual;
            SortOrder = ProjectSortOrder.Ascending;
            CustomSortCriteria = new List<SortCriteria> { new SortCriteria(), new SortCriteria(), new SortCriteria(), new SortCriteria() };
        }

        public event EventHandler ProjectSortSettingsChanged;
        private void RaiseProjectSortSettingsChanged()
        {
            var temp = ProjectSortSettingsChanged;
            if (temp != null)
            {
                temp(this, EventArgs.Empty);
            }
        }

        private ProjectSortType SortType { get; set; }

        private ProjectSortOrder SortOrder { get; set; }

        /// <summary>
        /// Replaced as a whole, never edited in place, when the custom dialog is accepted.
        /// </summary>
        private List<SortCriteria> CustomSortCriteria { get; set; }

        // x:Name on an element in a resource dictionary makes no field: the grid is fetched by its key.
        private Grid CustomSortingTooltipContainer
        {
            get { return (Grid)toolBar.Resources["CustomSortingTooltip"]; }
        }

        /// <summary>
        /// Raises no ProjectSortSettingsChanged, so no listener is told of the switch; SortOrder is
        /// left as it was.
        /// </summary>
        public void SetManualSort()
        {
            //Switch to a simple manual sort: no arrows, no tooltips.
            if (SortType == ProjectSortType.Manual)
            {
                return;
            }
            SortType = ProjectSortType.Manual;
            foreach (var toggleButton in LogicalTreeHelper.GetChildren(toolBar).OfType<ToggleButton>())
            {
                toggleButton.IsChecked = false;
                var type = (ProjectSortType)Enum.Parse(typeof(ProjectSortType), (string)toggleButton.Tag, true);
                // Only the column-sort buttons carry a SortOrderArrow in their template, so the
                // lookup is skipped for Custom and Manual.
                if (type != ProjectSortType.Custom && type != ProjectSortType.Manual)
                {
                    var presenter = FindVisualChild<ContentPresenter>(toggleButton);
                    var arrow = presenter.ContentTemplate.FindName("SortOrderArrow", presenter) as FrameworkElement;
                    arrow.Visibility = Visibility.Collapsed;
                }
                toggleButton.ToolTip = null;
            }
        }

        public ProjectSortSettings GetProjectSortSettings()
        {
            return new ProjectSortSettings
                       {
                           SortOrder = SortOrder,
                           SortType = SortType,
                           CustomSortCriteria = CustomSortCriteria
                       };
        }

        #region Event handling

        /// <summary>
        /// Handles clicks bubbled up from any button in the toolbar; e.Source is the clicked
        /// ToggleButton.
        /// </summary>
        private void ToolBar_Click(object sender, RoutedEventArgs e)
        {
            var tb = e.Source as ToggleButton;
            var type = (ProjectSortType)Enum.Parse(typeof(ProjectSortType), (string)tb.Tag, true);
            if (type == ProjectSortType.Custom)
            {
                //show dialog and set property values for the custom sorting
                var dlg = new CustomSortWindow(CustomSortCriteria) { Owner = Application.Current.MainWindow };
                if (dlg.ShowDialog() == true)
                {
                    CustomSortCriteria = dlg.CustomSortCriteria;
                    // Accepting the dialog raises the event even if the criteria come back
                    // unchanged.
                    tb.IsChecked = true;
                }
                else
                {
                    // On cancel the button stays checked only if Custom was already the active
                    // sort; nothing else changes and no event is raised.
                    tb.IsChecked = SortType == type;
                    return;
                }
            }
            else
            {
                // Forced back to checked because a ToggleButton unchecks itself when clicked while
                // already checked, and here a second click means reverse the order, not clear the
                // sort.
                tb.IsChecked = true;
            }

            //update sort order (only when applicable)
            if (type != ProjectSortType.Custom && type != ProjectSortType.Manual)
            {
                var presenter = FindVisualChild<ContentPresenter>(tb);
                var arrow = presenter.ContentTemplate.FindName("SortOrderArrow", presenter) as FrameworkElement;
                arrow.Visibility = Visibility.Visible;
                // Compares with the previous SortType, which is only updated below. Clicking Capex
                // twice gives Ascending then Descending; clicking Capex then Name gives Ascending
                // for Name.
                if (type != SortType)
                {
                    //reset order to ascending
                    SortOrder = ProjectSortOrder.Ascending;
                }
                else
                {
                    //toggle
                    SortOrder = SortOrder == ProjectSortOrder.Ascending ? ProjectSortOrder.Descending : ProjectSortOrder.Ascending;
                }
                // The arrow style is looked up by the enum member's name, so resources keyed
                // "Ascending" and "Descending" must exist.
                arrow.Style = Resources[SortOrder.ToString()] as Style;
            }

            SortType = type;

            //un-check the rest of buttons
            var toolBar = sender as ToolBar;
            foreach (var toggleButton in LogicalTreeHelper.GetChildren(toolBar).OfType<ToggleButton>())
            {
                if (toggleButton != tb)
                {
                    toggleButton.IsChecked = false;
                    type = (ProjectSortType)Enum.Parse(typeof(ProjectSortType), (string)toggleButton.Tag, true);
                    if (type != ProjectSortType.Custom && type != ProjectSortType.Manual)
                    {
                        var presenter = FindVisualChild<ContentPresenter>(toggleButton);
                        var arrow = presenter.ContentTemplate.FindName("SortOrderArrow", presenter) as FrameworkElement;
                        arrow.Visibility = Visibility.Collapsed;
                    }
                }
            }

            //request sorting to be applied
            RaiseProjectSortSettingsChanged();

            //update tooltips
            UpdateTooltips(tb);
        }

        /// <summary>
        /// Only the clicked button keeps a tooltip. For a non-custom type it is the sort
        /// description, which is an empty string for Manual; for Custom it is the shared grid,
        /// rebuilt from the current criteria.
        /// </summary>
        private void UpdateTooltips(ToggleButton currentButton)
        {
            //which option is checked?
            foreach (var toggleButton in LogicalTreeHelper.GetChildren(toolBar).OfType<ToggleButton>())
            {
                var type = (ProjectSortType)Enum.Parse(typeof(ProjectSortType), (string)toggleButton.Tag, true);
                if (toggleButton != currentButton)
                {
                    //not checked
                    toggleButton.ToolTip = null;
                }
                else if (toggleButton == currentButton && type != ProjectSortType.Custom)
                {
                    //checked and not custom
                    toggleButton.ToolTip = GetSortString(SortType, SortOrder);
                }
                else
                {
                    toggleButton.ToolTip = CustomSortingTooltipContainer;
                    SetCustomSortingTooltip();
                }
            }
        }

        /// <summary>
        /// Adds one grid row per criterion and stops at the first "(none)". With the first two set,
        /// the third "(none)" and the fourth set, only two rows appear. Row i shows "Sorted by" or
        /// "Then by" in column 0, the criterion in column 1 and its order in column 2.
        /// </summary>
        private void SetCustomSortingTooltip()
        {
            CustomSortingTooltipContainer.Children.Clear();

            for (int i = 0; i < CustomSortCriteria.Count; i++)
            {
                if (CustomSortCriteria[i].SortBy == "(none)")
                {
                    break;
                }

                var label1 = new Label { Content = (i == 0) ? "Sorted by" : "Then by" };
                TextBlock.SetFontWeight(label1, FontWeights.Bold);

                Grid.SetRow(label1, i);
                Grid.SetColumn(label1, 0);
                CustomSortingTooltipContainer.Children.Add(label1);

                var label2 = new Label { Content = CustomSortCriteria[i].SortBy };
                Grid.SetRow(label2, i);
                Grid.SetColumn(label2, 1);
                CustomSortingTooltipContainer.Children.Add(label2);

                var order = CustomSortCriteria[i].SortOrder == ProjectSortOrder.Ascending ? "ascending" : "descending";
                var label3 = new Label { Content = order };
                Grid.SetRow(label3, i);
                Grid.SetColumn(label3, 2);
                CustomSortingTooltipContainer.Children.Add(label3);
            }
        }

        /// <summary>
        /// Builds the text for single-column sorts; Custom and Manual fall to the default and get
        /// an empty string.
        /// </summary>
        private static string GetSortString(ProjectSortType sortType, ProjectSortOrder sortOrder)
        {
            var order = sortOrder == ProjectSortOrder.Ascending ? "ascending" : "descending";
            switch (sortType)
            {
                case ProjectSortType.Name:
                    return "Sorted by Title " + order;
                case ProjectSortType.PrimaryLocation:
                    return "Sorted by Primary location " + order;
                case ProjectSortType.DevelopmentType:
                    return "Sorted by Development type " + order;
                case ProjectSortType.Capex:
                    return "Sorted by Total capital expenditure " + order;
                case ProjectSortType.RecoverableReserves:
                    return "Sorted by Recoverable reserves " + order;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Depth-first search that returns the first descendant of type T in child order, or null
        /// if there is none. Used to reach the ContentPresenter whose template holds
        /// SortOrderArrow.
        /// </summary>
        private static T FindVisualChild<T>(DependencyObject obj) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is T)
                    return (T)child;

                T childOfChild = FindVisualChild<T>(child);
                if (childOfChild != null)
                    return childOfChild;
            }

            return null;
        }
        #endregion
    }
}
