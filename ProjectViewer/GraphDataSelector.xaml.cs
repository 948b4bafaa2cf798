/*
 * Lets the user pick which data series to graph, in one of two modes. In list mode the user picks
 * a saved UserSelectedSeriesSet from lstSeriesSets. In advanced mode they build an X axis value
 * and a Y axis tree from the available data tree, using routed commands. Setting GraphDataManager
 * rebuilds the available tree and the saved sets. GetDataSeriesList turns the current choice into
 * series, warns about series with no data, stores the result as a new set in App.Settings and
 * reloads the saved list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RalnoTo.Questor.ProjectViewer {
    /// <summary>
    /// Interaction logic for GraphDataSelector.xaml
    /// </summary>
    public partial class GraphDataSelector : UserControl {

        /// <summary>
        /// These strings must equal the names given to the RoutedUICommand instances below, because
        /// both command handlers switch on RoutedCommand.Name.
        /// </summary>
        public static class Commands {
            public const string ExpandAll = "ExpandAll";
            public const string CollapseAll = "CollapseAll";
            public const string AddToAxis = "AddToAxis";
            public const string RemoveFromAxis = "RemoveFromAxis";
            public const string SwitchMode = "SwitchMode";
        }

        public static RoutedUICommand ExpandAllCommand =
        new RoutedUICommand("Expand all", "ExpandAll", typeof(GraphDataSelector));

        public static RoutedUICommand CollapseAllCommand =
            new RoutedUICommand("Collapse All", "CollapseAll", typeof(GraphDataSelector));

        public static RoutedUICommand AddToAxisCommand =
            new RoutedUICommand("->", "AddToAxis", typeof(GraphDataSelector));

        public static RoutedUICommand RemoveFromAxisCommand =
            new RoutedUICommand("<-", "RemoveFromAxis", typeof(GraphDataSelector));

        public static RoutedUICommand SwitchModeCommand =
            new RoutedUICommand("Switch mode", "SwitchMode", typeof(GraphDataSelector));

        /// <summary>
        /// Direct routing: only handlers attached to this selector itself receive the event, and it
        /// does not bubble to ancestors.
        /// </summary>
        public static RoutedEvent GraphDataSelectedEvent =
            EventManager.RegisterRoutedEvent("GraphDataSelected", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(GraphDataSelector));

        public event RoutedEventHandler GraphDataSelected {
            add { this.AddHandler(GraphDataSelectedEvent, value); }
            remove { this.RemoveHandler(GraphDataSelectedEvent, value); }
        }

        /// <summary>
        /// Defaults to true, so the control starts in list mode; the change callback swaps which
        /// panels are shown.
        /// </summary>
        public static readonly DependencyProperty ListModeProperty = DependencyProperty.Register(
            "ListMode", typeof(bool), typeof(GraphDataSelector), new PropertyMetadata(true, GraphDataSelector_ListModeChanged));

        /// <summary>
        /// A default object given in PropertyMetadata is one instance shared by every
        /// GraphDataSelector. The same holds for the AvailableDataCollection and
        /// UserSelectedSeriesSets defaults below.
        /// </summary>
        public static readonly DependencyProperty AxisYDataCollectionProperty =
            DependencyProperty.Register("AxisYDataCollection", typeof(GraphDataTreeViewItemCollection), typeof(GraphDataSelector), new PropertyMetadata(new GraphDataTreeViewItemCollection()));

        public static readonly DependencyProperty AxisXDataProperty =
            DependencyProperty.Register("AxisXData", typeof(GraphData), typeof(GraphDataSelector));

        public static readonly DependencyProperty AvailableDataCollectionProperty =
            DependencyProperty.Register("AvailableDataCollection", typeof(GraphDataTreeViewItemCollection), typeof(GraphDataSelector), new PropertyMetadata(new GraphDataTreeViewItemCollection()));

        public static readonly DependencyProperty UserSelectedSeriesSetsProperty =
            DependencyProperty.Register("UserSelectedSeriesSets", typeof(ObservableCollection<UserSelectedSeriesSet>), typeof(GraphDataSelector), new PropertyMetadata(new ObservableCollection<UserSelectedSeriesSet>()));

        /// <summary>
        /// The change callback runs Update, which reads the new manager's lists, so the assigned
        /// value is expected to be non-null.
        /// </summary>
        public static readonly DependencyProperty GraphDataManagerProperty =
            DependencyProperty.Register("GraphDataManager", typeof(GraphDataManager), typeof(GraphDataSelector), new PropertyMetadata(null, GraphDataManagerChanged));

        public GraphDataSelector() {
            InitializeComponent();
            // each selector gets its own Y axis, so a new graph window does not start with the last one's
            AxisYDataCollection = new GraphDataTreeViewItemCollection();
        }

        public bool ListMode {
            get { return (bool)GetValue(ListModeProperty); }
            set { SetValue(ListModeProperty, value); }
        }

        static void GraphDataSelector_ListModeChanged(DependencyObject o, DependencyPropertyChangedEventArgs p) {

            var self = (GraphDataSelector)o;
            bool listMode = (bool)p.NewValue;

            // ListMode changed. Update controls visibility and captions
            self.btnSwitchMode.Content = listMode ? "Advanced >>" : "Back to list <<";
            self.gridAvailableGraphDataList.Visibility = (listMode) ? Visibility.Collapsed : Visibility.Visible;
            self.grpSeriesSets.Visibility = (listMode) ? Visibility.Visible : Visibility.Collapsed;

            // Entering advanced mode preloads both axes from the set selected in the list, so the
            // user edits that set instead of starting from empty axes.
            if (!listMode)
            {
                if (self.lstSeriesSets.SelectedItem != null)
                {
                    UserSelectedSeriesSet set = (UserSelectedSeriesSet)self.lstSeriesSets.SelectedItem;
                    self.UpdateCustomMode(set);
                }
            }
        }

        public GraphDataTreeViewItemCollection AxisYDataCollection {
            get { return (GraphDataTreeViewItemCollection)GetValue(AxisYDataCollectionProperty); }
            set { SetValue(AxisYDataCollectionProperty, value); }
        }

        public GraphData AxisXData {
            get { return (GraphData)GetValue(AxisXDataProperty); }
            set { SetValue(AxisXDataProperty, value); }
        }

        public GraphDataTreeViewItemCollection AvailableDataCollection {
            get { return (GraphDataTreeViewItemCollection)GetValue(AvailableDataCollectionProperty); }
            set { SetValue(AvailableDataCollectionProperty, value); }
        }

        public ObservableCollection<UserSelectedSeriesSet> UserSelectedSeriesSets {
            get { return (ObservableCollection<UserSelectedSeriesSet>)GetValue(UserSelectedSeriesSetsProperty); }
            set { SetValue(UserSelectedSeriesSetsProperty, value); }
        }

        public GraphDataManager GraphDataManager {
            get { return (GraphDataManager)GetValue(GraphDataManagerProperty); }
            set { SetValue(GraphDataManagerProperty, value); }
        }

        static void GraphDataManagerChanged(DependencyObject o, DependencyPropertyChangedEventArgs p) {
            GraphDataSelector self = (GraphDataSelector)o;
            self.Update();
        }

        /// <summary>
        /// Returns null in four cases: nothing is selected, the selection fails validation, no
        /// series could be built, or the user declines at the warning. Otherwise it returns the
        /// series, which are also saved as a new set.
        /// </summary>
        public IList<GraphDataSeries> GetDataSeriesList() {
            IList<string> nullDataWarnings;
            IList<GraphDataSeries> result = null;

            if (ListMode) {
                if (this.lstSeriesSets.SelectedItem == null) {
                    return null;
                }

                var set = (UserSelectedSeriesSet)this.lstSeriesSets.SelectedItem;
                // In list mode the manager builds every series of the saved set and returns a
                // warning for each series it could not fill with data.
                result = this.GraphDataManager.GetSeriesList(set, out nullDataWarnings);
            }

            else {

                result = new List<GraphDataSeries>();
                // Flattens the Y axis tree into its leaf GraphData items; group nodes contribute
                // only their children.
                var yDataList = this.AxisYDataCollection.GetGraphDataList();
                nullDataWarnings = new List<string>();

                if (!ValidateSelection(this.AxisXData, yDataList)) {
                    return null;
                }

                foreach (var dataY in yDataList) {
                    string msg;
                    // The message and the series are checked separately: any message is collected
                    // whatever the series is, and only non-null series are kept.
                    var series = this.GraphDataManager.GetSeries(this.AxisXData, dataY, out msg);
                    if (msg != null) {
                        nullDataWarnings.Add(msg);
                    }

                    if (series != null) {
                        result.Add(series);
                    }
                }
            }

            StringBuilder nullDataMessage = new StringBuilder();
            foreach (var msg in nullDataWarnings) {
                // Each warning is followed by a blank line so the entries stand apart in the
                // message box.
                nullDataMessage.AppendLine(msg).AppendLine();
            }

            // Break if no series found at all
            if (result.Count == 0) {
                // The header goes in front of the collected warnings, which then explain why
                // nothing could be graphed.
                nullDataMessage.Insert(0, "Cannot proceed with graphing selected value sets:" + Environment.NewLine + Environment.NewLine);
                MessageBox.Show(nullDataMessage.ToString(), Application.Current.MainWindow.Title, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            // Break if some series can not be displayed due to no data. In this case display the list of
            // such inappropriate series and allow user to proceed with existing series or cancel operation
            if (nullDataWarnings.Count > 0) {
                nullDataMessage.AppendLine("Do you want to continue?");
                // No discards everything. Yes continues with only the series that were built, and
                // only those are saved as the new set.
                if (MessageBox.Show(nullDataMessage.ToString(), Application.Current.MainWindow.Title, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No) {
                    return null;
                }
            }

            // The set is built from the final series, so in advanced mode it records the axes as
            // the user built them. Reloading the list afterwards resets the selection to index 0.
            UserSelectedSeriesSet seriesSet = new UserSelectedSeriesSet(result);
            App.Settings.AddUserSelectedSeriesSet(seriesSet);

            UpdateUserSelectedSeriesSets();

            return result;
        }

        private void Update() {

            // One parent node per distinct Group, whose children are that group's items. Example:
            // items A/x, B/y, A/z give the nodes A{x, z} and B{y}.
            var groupDataTree =
                this.GraphDataManager.AvailableGraphDataList.Select(data => data.Group).Distinct().Select(
                name => new GraphDataTreeViewItem(name, this.GraphDataManager.AvailableGraphDataList.Where(data => data.Group == name)));
            // A new collection replaces the old one instead of being refilled, so the dependency
            // property reports a change to bindings.
            this.AvailableDataCollection = new GraphDataTreeViewItemCollection(groupDataTree);

            UpdateUserSelectedSeriesSets();
        }

        private void UpdateUserSelectedSeriesSets() {
            // Cleared and refilled in place, so bindings on this ObservableCollection see each
            // change; index 0 then selects the first set.
            this.UserSelectedSeriesSets.Clear();

            foreach (var set in this.GraphDataManager.GetUserSelectedSeriesSets()) {
                this.UserSelectedSeriesSets.Add(set);
            }

            this.lstSeriesSets.SelectedIndex = 0;
            this.lstSeriesSets.Focus();
        }

        private void UpdateCustomMode(UserSelectedSeriesSet set) {

            // Only the Y axis is cleared, because AddToAxis overwrites X. GetItemByDisplayName
            // returns null for a name missing from the available tree, and AddToAxis throws on
            // null, so every name in the set must still be available.
            this.AxisYDataCollection.Clear();

            var xAxisDataItem = this.AvailableDataCollection.GetItemByDisplayName(set.NameX);

            AddToAxis(true, xAxisDataItem); // x axis data

            foreach (var name in set.NamesY) {
                var yAxisDataItem = this.AvailableDataCollection.GetItemByDisplayName(name);
                AddToAxis(false, yAxisDataItem); // y axis data
            }
        }

        #region Commands

        /// <summary>
        /// Checks in this order: X is chosen, Y has at least one item, and X's units are all equal.
        /// Example: X units {"m","m"} pass, {"m","s"} fail. Y units are not compared here.
        /// </summary>
        private bool ValidateSelection(GraphData dataX, GraphDataList dataYList) {
            if (dataX == null) {
                MessageBox.Show("You should select a data to graph for X Axis", Application.Current.MainWindow.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            else if (dataYList.Count == 0) {
                MessageBox.Show("You should select a data to graph for Y Axis", Application.Current.MainWindow.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            else if (dataX.Units.Distinct().Count() > 1) {
                MessageBox.Show("Cannot proceed with graphing selected value sets:\n\r there are values with different units in the X Axis value set", Application.Current.MainWindow.Title, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A command name with no case here throws InvalidProgramException, so a new command needs
        /// a case here and in CommandBinding_Executed.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e) {

            switch (((RoutedCommand)e.Command).Name) {
                case Commands.ExpandAll:
                case Commands.CollapseAll:
                    // When the source is not a TreeView, or it has no ItemsSource, CanExecute
                    // keeps its default of false.
                    var tv = e.OriginalSource as TreeView;
                    if (tv != null && tv.ItemsSource != null) {
                        e.CanExecute = ((GraphDataTreeViewItemCollection)tv.ItemsSource).Count > 0;
                    }

                    break;
                case Commands.AddToAxis:
                    var item = (GraphDataTreeViewItem)tvAvailableValues.SelectedItem;
                    // The command parameter picks the axis, true meaning X. Only a leaf (one with
                    // GraphData) can go on X, while a whole group can be added to Y.
                    bool isXAxis = Convert.ToBoolean(e.Parameter);
                    if (item != null) {
                        e.CanExecute = isXAxis ? (item.GraphData != null) : true;
                    }

                    else {
                        e.CanExecute = false;
                    }
                    break;
                case Commands.RemoveFromAxis:
                    e.CanExecute = (this.tvSelectedValues.SelectedItem != null);
                    break;
                case Commands.SwitchMode:
                    e.CanExecute = true;
                    break;
                default:
                    throw new InvalidProgramException("Unknown command!");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e) {

            switch (((RoutedCommand)e.Command).Name) {

                case Commands.ExpandAll:
                case Commands.CollapseAll:
                    var tv = e.OriginalSource as TreeView;
                    // One handler serves both commands; the flag is true only for ExpandAll.
                    ExpandOrCollapseAll(tv, ((RoutedCommand)e.Command).Name == Commands.ExpandAll);
                    break;

                case Commands.AddToAxis:
                    var item = (GraphDataTreeViewItem)tvAvailableValues.SelectedItem;
                    bool isXAxis = Convert.ToBoolean(e.Parameter);
                    AddToAxis(isXAxis, item);
                    break;

                case Commands.RemoveFromAxis:
                    var item2 = (GraphDataTreeViewItem)tvSelectedValues.SelectedItem;
                    RemoveFromAxis(item2);
                    break;

                case Commands.SwitchMode:
                    this.ListMode = !this.ListMode;
                    break;

                default:
                    throw new InvalidProgramException("Unknown command!");
            }
        }

        /// <summary>
        /// A group node (no GraphData) is removed together with its children. A leaf is removed
        /// from its group, and the group goes too once it is empty.
        /// </summary>
        private void RemoveFromAxis(GraphDataTreeViewItem item) {

            if (item == null) {
                throw new ArgumentNullException("item");
            }

            if (item.GraphData == null) {
                this.AxisYDataCollection.Remove(item);
            }

            else {
                // Single throws unless exactly one top-level Y node carries the leaf's group name;
                // AddGraphData keeps one node per group.
                var parentItem = this.AxisYDataCollection.Single(i => i.Name == item.GraphData.Group);
                parentItem.Items.Remove(item);

                if (parentItem.Items.Count == 0) {
                    this.AxisYDataCollection.Remove(parentItem);
                }
            }
        }

        private void ExpandOrCollapseAll(TreeView tv, bool expandAll) {
            var dataCollection = (GraphDataTreeViewItemCollection)tv.ItemsSource;
            dataCollection.ExpandOrCollapseAll(expandAll);
        }

        /// <summary>
        /// For X, a group node is ignored and only a leaf replaces the current X data. For Y, a
        /// leaf is added under its group, and a group adds each of its children. AddGraphData skips
        /// items already present, so adding the same item twice has no further effect.
        /// </summary>
        private void AddToAxis(bool axisX, GraphDataTreeViewItem item) {

            if (item == null) {
                throw new ArgumentNullException("item");
            }

            if (axisX) {
                if (item.GraphData != null) {
                    this.AxisXData = item.GraphData;
                }
            }

            else {
                if (item.GraphData != null) {
                    this.AxisYDataCollection.AddGraphData(item.GraphData);
                }

                else {
                    foreach (var i in item.Items) {
                        this.AxisYDataCollection.AddGraphData(i.GraphData);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Raises GraphDataSelected for the set under the mouse. With direct routing, the handler
        /// must be attached to this control.
        /// </summary>
        private void lstSeriesSets_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            this.RaiseEvent(new RoutedEventArgs(GraphDataSelectedEvent));
        }
    }
}
