/*
 * Edits one SortCriteria object: a combo box picks the SortBy name and two radio buttons pick
 * ascending or descending. The UI writes into the current SortCriteria through its change
 * handlers, and assigning a new SortCriteria pushes its values back into the UI through a
 * property-changed callback. Each SortBy change raises the bubbling SortByChanged event for a
 * parent to react to.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace RalnoTo.Questor.ProjectViewer
{
    /// <summary>
    /// Interaction logic for SortCriteriaControl.xaml
    /// </summary>
    public partial class SortCriteriaControl : UserControl
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(String), typeof(SortCriteriaControl),
            new PropertyMetadata(""));

        public String Header
        {
            get { return (String)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// Assigning a new object runs the callback below, which shows its SortBy and order in the
        /// UI.
        /// </summary>
        public static readonly DependencyProperty SortCriteriaProperty =
            DependencyProperty.Register("SortCriteria", typeof(SortCriteria), 
            typeof(SortCriteriaControl), new PropertyMetadata(new SortCriteria(),
            new PropertyChangedCallback(SortCriteriaControl_SortCriteriaChanged)));

        public SortCriteria SortCriteria
        {
            get { return (SortCriteria)GetValue(SortCriteriaProperty); }
            set
            { 
                SetValue(SortCriteriaProperty, value);
            }
        }

        public static readonly RoutedEvent SortByChangedEvent = EventManager.RegisterRoutedEvent("SortByChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SortCriteriaControl));

        public event RoutedEventHandler SortByChanged
        {
            add { AddHandler(SortByChangedEvent, value); }
            remove { RemoveHandler(SortByChangedEvent, value); }
        }

        public SortCriteriaControl()
        {
            InitializeComponent();

            // give each control its own SortCriteria instance
            SortCriteria = new SortCriteria();

            // set UI settings
            SortCriteriaNamesCombobox.ItemsSource = ProjectSortSettings.CustomSortCreateriaNames;
            // The combo box has just received its items here, so index 0 writes the first name
            // into SortCriteria.SortBy through SelectionChanged.
            SortCriteriaNamesCombobox.SelectedIndex = 0;
        }

        private static void SortCriteriaControl_SortCriteriaChanged(
            DependencyObject o, DependencyPropertyChangedEventArgs p)
        {
            var control = (SortCriteriaControl)o;
            var sortCriteria = (SortCriteria)p.NewValue;
            // A SortBy that is not in the list gives index -1 and clears the selection. Changing
            // the index fires SelectionChanged, which writes the name back into the new object and
            // raises SortByChanged, so a parent sees the loaded choice.
            control.SortCriteriaNamesCombobox.SelectedIndex = 
                control.SortCriteriaNamesCombobox.Items.IndexOf(sortCriteria.SortBy);
            control.AscendingRadioButton.IsChecked = (sortCriteria.SortOrder == ProjectSortOrder.Ascending);
            control.DescendingRadioButton.IsChecked = (sortCriteria.SortOrder == ProjectSortOrder.Descending);
        }

        // Sort order radio button checked
        void StackPanel_Checked(object sender, RoutedEventArgs e)    
        {
            // Content must be a string matching a ProjectSortOrder name, ignoring case, e.g.
            // "Descending".
            var sortOrder = (String)((RadioButton)e.Source).Content;
            SortCriteria.SortOrder = (ProjectSortOrder)Enum.Parse(typeof(ProjectSortOrder), sortOrder, true);
        }

        private void SortCriteriaNamesCombobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SortCriteria.SortBy = (String)SortCriteriaNamesCombobox.SelectedItem;
            RaiseEvent(new RoutedEventArgs(SortByChangedEvent));
        }

        private void UserControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs on both enabling and disabling, so a row is reset to the first name and
            // ascending order either way, and SortCriteria takes those values through the
            // handlers.
            SortCriteriaNamesCombobox.SelectedIndex = 0;
            AscendingRadioButton.IsChecked = true;
        }
    }
}
