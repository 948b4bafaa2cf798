#pragma warning disable 1591

using System.Linq;

namespace RalnoTo.Questor.ProjectViewer {
    
    
    /// <summary>
    /// App
    /// </summary>
    public partial class App : System.Windows.Application {
        
        private const string SettingsFileName = "ProjectViewer.settings";
        
        private void Application_Startup(object sender, System.Windows.StartupEventArgs e) {
            RalnoTo.Questor.CoreUI.FaultHandling.frmUnhandledException.Register();
            RalnoTo.Questor.Core.Application.QSettings questorSettings = new RalnoTo.Questor.Core.Application.QSettings(RalnoTo.Questor.Core.Application.QSettingType.User, RalnoTo.Questor.Core.Application.UserData.QuestorSettingsFilename);
            Settings = new ProjectViewerSettings(new RalnoTo.Questor.Core.Application.QSettings(RalnoTo.Questor.Core.Application.QSettingType.User, SettingsFileName), questorSettings);
            Settings.Load();
        }
        
        private void Application_Exit(object sender, System.Windows.ExitEventArgs e) {
            Settings.Save();
        }
        
        /// <summary>
        /// Settings
        /// </summary>
        public static ProjectViewerSettings Settings {
            get;
            private set;
        }
    }
}

namespace RalnoTo.Questor.ProjectViewer {
    
    
    /// <summary>
    /// ChangeUnitSetWindow
    /// </summary>
    public partial class ChangeUnitSetWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        private Microsoft.Win32.OpenFileDialog _openFileDialog;
        
        private const string NoUnitSetSelectedMessage = "No custom unit set selected.";
        
        public ChangeUnitSetWindow(UnitSetInfo unitSetInfo) {
            this.InitializeComponent();
            _openFileDialog = ((Microsoft.Win32.OpenFileDialog)(this.Resources["openFileDialog"]));
            this.DataContext = unitSetInfo;
            rbBuiltInUnitSet.IsChecked = unitSetInfo.IsDefaultBuiltIn;
            rbCustomUnitSet.IsChecked = !unitSetInfo.IsDefaultBuiltIn;
            cbBuiltInUnitSets.ItemsSource = System.Enum.GetValues(typeof(RalnoTo.Questor.Core.BuiltInUnitSet));
        }
        
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            WindowsHelper.RemoveControlBox(this);
        }
        
        private void OKButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            UnitSetInfo unitSetInfo = ((UnitSetInfo)(this.DataContext));
            unitSetInfo.IsDefaultBuiltIn = rbBuiltInUnitSet.IsChecked.Value;
            // If no custom unit set is selected, tell the user and keep the window open
            if ((!unitSetInfo.IsDefaultBuiltIn && string.IsNullOrEmpty(unitSetInfo.PathToCustomUnitSet))) {
                System.Windows.MessageBox.Show(NoUnitSetSelectedMessage, "", System.Windows.MessageBoxButton.OK);
                return;
            }
            // Close the window
            this.DialogResult = true;
        }
        
        private void BrowseButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            _openFileDialog.InitialDirectory = Questor.Core.Application.UserData.GetUnitSetFolder();
            if (_openFileDialog.ShowDialog().GetValueOrDefault()) {
                txtPathToCustomUnitSet.Text = _openFileDialog.FileName;
            }
        }
    }
}

namespace RalnoTo.Questor.ProjectViewer {
    
    
    /// <summary>
    /// DraggableTabControl
    /// </summary>
    public class DraggableTabControl : System.Windows.Controls.TabControl {
        
        private System.Windows.Controls.ScrollViewer _HeaderPanel;
        
        private System.Windows.Controls.Primitives.RepeatButton _ScrollLeftButton;
        
        private System.Windows.Controls.Primitives.RepeatButton _ScrollRightButton;
        
        private System.Windows.Shapes.Polygon _Arrow;
        
        private System.Windows.Point _startPoint;
        
        private System.Windows.Controls.TabItem _movingTab;
        
        /// <summary>
        /// TabOrderChanged Event
        /// </summary>
        public event System.EventHandler<TabOrderChangedEventArgs> TabOrderChanged;
        
        /// <summary>
        /// Identifies the Fixed dependency property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty FixedProperty;
        
        /// <summary>
        /// Occurs when the order of the tabs has been changed.
        /// </summary>
        private void RaiseTabOrderChanged(int newIndex, int oldIndex) {
            if ((TabOrderChanged != null)) {
                TabOrderChanged(this, new TabOrderChangedEventArgs {
                            NewIndex = newIndex, 
                            OldIndex = oldIndex});
            }
        }
        /// <summary>
        /// Gets the Fixed attached property.
        /// </summary>
        public static bool GetFixed(System.Windows.DependencyObject obj) {
            return ((bool)(obj.GetValue(DraggableTabControl.FixedProperty)));
        }
        
        /// <summary>
        /// Sets the Fixed attached property.
        /// </summary>
        public static void SetFixed(System.Windows.DependencyObject obj, bool value) {
            obj.SetValue(DraggableTabControl.FixedProperty, value);
        }
        
        /// <summary>
        /// Handles changes to the Fixed property.
        /// </summary>
        private static void FixedChangedHandler(System.Windows.DependencyObject o, System.Windows.DependencyPropertyChangedEventArgs p) {
            System.Windows.Controls.TabItem item = (o as System.Windows.Controls.TabItem);
            if ((item != null)) {
                item.AllowDrop = !((bool)(p.NewValue));
            }
        }
        
        /// <summary>
        /// Gets whether the scroll buttons are visible.
        /// </summary>
        public bool IsScrollVisible {
            get {
                return (_ScrollLeftButton.Visibility == System.Windows.Visibility.Visible);
            }
            private set {
                _ScrollLeftButton.Visibility = _ScrollRightButton.Visibility = (value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed);
            }
        }
        
        static DraggableTabControl() {
            // register dependency properties
            DraggableTabControl.FixedProperty = System.Windows.DependencyProperty.RegisterAttached("Fixed", typeof(bool), typeof(DraggableTabControl), new System.Windows.PropertyMetadata(false, new System.Windows.PropertyChangedCallback(FixedChangedHandler)));
            // Override the metadata of the DefaultStyleKey property.
            System.Windows.FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DraggableTabControl), new System.Windows.FrameworkPropertyMetadata(typeof(DraggableTabControl)));
        }
        
        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call
        /// <see cref="M:System.Windows.Controls.Control.ApplyTemplate" />. In simplest terms, this means the method is called just before a UI
        /// element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // get child header panel and setup events
            _HeaderPanel = ((System.Windows.Controls.ScrollViewer)(this.GetTemplateChild("HeaderPanel")));
            _HeaderPanel.Loaded += new System.Windows.RoutedEventHandler(HeaderPanel_Loaded);
            // required for MouseUp, MouseMove events
            AllowDrop = true;
        }
        
        /// <summary>
        /// Occurs when HeaderPanel loaded.
        /// </summary>
        private void HeaderPanel_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            // initialize template parts
            _ScrollLeftButton = ((System.Windows.Controls.Primitives.RepeatButton)(_HeaderPanel.Template.FindName("ScrollLeftButton", _HeaderPanel)));
            _ScrollRightButton = ((System.Windows.Controls.Primitives.RepeatButton)(_HeaderPanel.Template.FindName("ScrollRightButton", _HeaderPanel)));
            _Arrow = ((System.Windows.Shapes.Polygon)(_HeaderPanel.Template.FindName("Arrow", _HeaderPanel)));
            // we're interested when controls in panel changes
            _HeaderPanel.ScrollChanged += new System.Windows.Controls.ScrollChangedEventHandler(HeaderPanel_ScrollChanged);
        }
        
        /// <summary>
        /// Occurs when scroll position changes.
        /// </summary>
        private void HeaderPanel_ScrollChanged(object sender, System.Windows.Controls.ScrollChangedEventArgs e) {
            if (_HeaderPanel.IsLoaded) {
                // sum of all tab items width equal to total panel width
                double count = ((System.Windows.Controls.StackPanel)(_HeaderPanel.Content)).Children.Cast<System.Windows.FrameworkElement>().Sum(s => s.ActualWidth);
                // show/hide scroll button
                IsScrollVisible = (_HeaderPanel.ViewportWidth < count);
            }
        }
        
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Input.Mouse.PreviewMouseMove" /> event.
        /// </summary>
        protected override void OnPreviewMouseMove(System.Windows.Input.MouseEventArgs e) {
            base.OnPreviewMouseMove(e);
            // if we have a potential tab item to drag.
            if (((_movingTab != null) 
                        && CheckMinDragOffset(e))) {
                if ((e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)) {
                    // this will start dragging operation.
                    // to get notifications about state of drag n drop operation.
                    // please subscribe to DragOver and Drop events of this TabControl
                    System.Windows.DragDrop.DoDragDrop(_movingTab, _movingTab, System.Windows.DragDropEffects.Move);
                    _movingTab = null;
                    _Arrow.Visibility = System.Windows.Visibility.Collapsed;
                }
                else {
                    _movingTab = null;
                }
            }
        }
        
        /// <summary>
        /// Raises the <see cref="E:System.Windows.UIElement.PreviewMouseLeftButtonDown" /> routed event.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e) {
            base.OnPreviewMouseLeftButtonDown(e);
            // if tab item selected initialize startpt for drag
            if (CanStartDragging(e)) {
                _startPoint = e.GetPosition(this);
                _movingTab = ((System.Windows.Controls.TabItem)(e.Source));
            }
        }
        
        /// <summary>
        /// This event occurs when Drop event is marked as done
        /// </summary>
        protected override void OnDrop(System.Windows.DragEventArgs e) {
            base.OnDrop(e);
            // only tab items of this control can be moved
            if ((_movingTab == null)) {
                _Arrow.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }
            // if tab item found under cursor, change their position
            System.Windows.Controls.TabItem item = GetTabItemUnderCursor(e);
            if ((item != null)) {
                // get current index and new index
                int index = Items.IndexOf(_movingTab);
                int newIndex = Items.IndexOf(item);
                if ((index != newIndex)) {
                    // move tab item to new location
                    Items.Remove(_movingTab);
                    Items.Insert(newIndex, _movingTab);
                    RaiseTabOrderChanged(newIndex, index);
                }
                // move selection focus to moved tab item
                _movingTab.Focus();
                _movingTab = null;
                _Arrow.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        
        /// <summary>
        /// This event occurs when object have been dragged into the user interface (UI)
        /// </summary>
        protected override void OnDragEnter(System.Windows.DragEventArgs e) {
            base.OnDragEnter(e);
            // get tab item under cursor position
            System.Windows.Controls.TabItem item = GetTabItemUnderCursor(e);
            if ((item != null)) {
                e.Effects = System.Windows.DragDropEffects.Move;
                // show arrow above tab item
                _Arrow.Visibility = System.Windows.Visibility.Visible;
                _Arrow.Margin = GetArrowMargin(item, _movingTab);
            }
            else {
                e.Effects = System.Windows.DragDropEffects.None;
                // otherwise hide arrow
                _Arrow.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        
        /// <summary>
        /// This event occurs when object have been dragged out of the user interface (UI)
        /// </summary>
        protected override void OnDragLeave(System.Windows.DragEventArgs e) {
            base.OnDragLeave(e);
            OnDragEnter(e);
        }
        
        /// <summary>
        /// This event occurs when object is in dragging under user interface (UI)
        /// </summary>
        protected override void OnDragOver(System.Windows.DragEventArgs e) {
            base.OnDragOver(e);
            OnDragEnter(e);
        }
        
        /// <summary>
        /// Finds a TabItem given a System.Windows.DragEventArgs object
        /// </summary>
        /// <param name="e">The System.Windows.DragEventArgs object that's being used to in a drag and drop operation</param>
        /// <returns>The TabItem that is being dragged over or null if none is found</returns>
        private System.Windows.Controls.TabItem GetTabItemUnderCursor(System.Windows.DragEventArgs e) {
            // get tabitem under cursor
            System.Windows.Controls.TabItem item = (e.Source as System.Windows.Controls.TabItem);
            if ((item == null)) {
                // we may be hovering over the TabControl region, so lets check
                if (((e.Source == this) 
                            && (e.OriginalSource is System.Windows.Controls.ScrollViewer))) {
                    // return last TabItem
                    item = ((System.Windows.Controls.TabItem)(this.Items[(this.Items.Count - 1)]));
                }
            }
            else {
                // check if item under cursor is fixed
                object value = item.GetValue(FixedProperty);
                if (((value != null) 
                            && ((bool)(value)))) {
                    item = null;
                }
            }
            return item;
        }
        
        /// <summary>
        /// Checks for conditions to start drag operation.
        /// </summary>
        private static bool CanStartDragging(System.Windows.Input.MouseEventArgs e) {
            // we can start drag from tab item only
            System.Windows.Controls.TabItem item = (e.Source as System.Windows.Controls.TabItem);
            if ((item == null)) {
                return false;
            }
            // only fixed tab items cannot change the order
            object value = item.GetValue(FixedProperty);
            if (((value != null) 
                        && ((bool)(value)))) {
                return false;
            }
            // cancel drag from button
            System.Windows.FrameworkElement parent = (e.OriginalSource as System.Windows.FrameworkElement);
            while ((parent != null)) {
                parent = (parent.Parent as System.Windows.FrameworkElement);
                if ((parent is System.Windows.Controls.Button)) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Determines whether drag started.
        /// </summary>
        private bool CheckMinDragOffset(System.Windows.Input.MouseEventArgs e) {
            System.Windows.Point newPosition = e.GetPosition(this);
            return ((System.Math.Abs((newPosition.X - _startPoint.X)) > System.Windows.SystemParameters.MinimumHorizontalDragDistance) 
                        || (System.Math.Abs((newPosition.Y - _startPoint.Y)) > System.Windows.SystemParameters.MinimumVerticalDragDistance));
        }
        
        /// <summary>
        /// Calculates the margin of the drag arrow.
        /// </summary>
        private System.Windows.Thickness GetArrowMargin(System.Windows.Controls.TabItem itemUnderCursor, System.Windows.Controls.TabItem movingItem) {
            double offset = 0;
            if ((this.Items.IndexOf(itemUnderCursor) > this.Items.IndexOf(movingItem))) {
                // offset by width of tab if it is moved to the right
                offset = itemUnderCursor.ActualWidth;
            }
            // move arrow to correct position
            System.Windows.Point pos = new System.Windows.Point(offset, 0);
            return new System.Windows.Thickness((itemUnderCursor.TranslatePoint(pos, this).X - 4), 0, 0, 0);
        }
        
        /// <summary>
        /// Gets parent window for UI element.
        /// </summary>
        private System.Windows.Window GetParentWindow() {
            System.Windows.FrameworkElement parent = (this.Parent as System.Windows.FrameworkElement);
            while (!(parent is System.Windows.Window)) {
                parent = (parent.Parent as System.Windows.FrameworkElement);
            }
            return (parent as System.Windows.Window);
        }
    }
    
    /// <summary>
    /// TabOrderChangedEventArgs
    /// </summary>
    public class TabOrderChangedEventArgs : System.EventArgs {
        
        /// <summary>
        /// OldIndex
        /// </summary>
        public int OldIndex {
            get;
            set;
        }
        
        /// <summary>
        /// NewIndex
        /// </summary>
        public int NewIndex {
            get;
            set;
        }
    }
}

namespace RalnoTo.Questor.ProjectViewer {
    
    
    /// <summary>
    /// Graph
    /// </summary>
    public partial class Graph : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        private System.Collections.Generic.IList<GraphDataSeries> _graphDataSeriesList;
        
        public Graph() {
            this.InitializeComponent();
        }
        
        public System.Collections.Generic.IList<GraphDataSeries> GraphDataSeriesList {
            get {
                return _graphDataSeriesList;
            }
            set {
                _graphDataSeriesList = value;
                UpdateSeries();
            }
        }
        
        /// <summary>
        /// The copy graph to clipboard.
        /// </summary>
        private void CopyGraphToClipboard() {
            var bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(((int)(chart.ActualWidth)), ((int)(chart.ActualHeight)), 96d, 96d, System.Windows.Media.PixelFormats.Default);
            bitmap.Render(chart);
            System.Windows.Clipboard.SetImage(bitmap);
        }
        
        private void UpdateSeries() {
            chart.Series.Clear();
            chart.Axes.Clear();
            chart.Axes.Add(this.XAxis);
            this.XAxis.Title = this._graphDataSeriesList[0].TitleX;
            ColorGenerator colorGenerator = new ColorGenerator();
            foreach (GraphDataSeries dataSeries in this._graphDataSeriesList) {
                AddLineSeries(dataSeries, colorGenerator.NextColor());
            }
            // Show legend points
            var legendlabels = from s in this._graphDataSeriesList
                               from p in s.Points
                               group p by new { p.ID, p.ProjectName } into grp
                               orderby System.Convert.ToInt32(grp.Key.ID)
                               select grp;
            this.legendPoints.ItemsSource = legendlabels;
            // Show legend plots
            this.legendPlots.ItemsSource = from s in this.chart.Series
                                           select new {
                                               Stroke = s.Background,
                                               Title = s.Title
                                           };
            this.UpdateLayout();
        }
        
        /// <summary>
        /// The add lineseries.
        /// </summary>
        /// <param name="dataSeries">
        /// The data series.
        /// </param>
        /// <param name="lineSeriesBrush">
        /// The lineseries brush.
        /// </param>
        private void AddLineSeries(GraphDataSeries dataSeries, System.Windows.Media.Brush lineSeriesBrush) {
            System.Windows.Style dataPointStyle = new System.Windows.Style(typeof(System.Windows.Controls.DataVisualization.Charting.LineDataPoint), ((System.Windows.Style)(this.Resources["LineDataPointKey"])));
            dataPointStyle.Setters.Add(new System.Windows.Setter(System.Windows.Controls.Control.BackgroundProperty, lineSeriesBrush));
            System.Windows.Controls.DataVisualization.Charting.LinearAxis yAxis = new System.Windows.Controls.DataVisualization.Charting.LinearAxis() {
                    Style = ((System.Windows.Style)(this.Resources["AxisYStyle"]))};
            yAxis.Title = dataSeries.TitleY;
            yAxis.Foreground = lineSeriesBrush;
            // The series
            System.Windows.Controls.DataVisualization.Charting.LineSeries lineAndBarSeries = new System.Windows.Controls.DataVisualization.Charting.LineSeries() {
                    DataContext = dataSeries};
            lineAndBarSeries.IndependentValuePath = "X";
            lineAndBarSeries.DependentValuePath = "Y";
            lineAndBarSeries.ItemsSource = dataSeries.Points;
            lineAndBarSeries.Title = dataSeries.TitleY;
            lineAndBarSeries.DataPointStyle = dataPointStyle;
            lineAndBarSeries.Background = lineSeriesBrush;
            lineAndBarSeries.DependentRangeAxis = yAxis;
            lineAndBarSeries.BorderThickness = new System.Windows.Thickness(4);
            this.chart.Series.Add(lineAndBarSeries);
        }
        
        private void CommandBinding_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e) {
            if (((System.Windows.Input.RoutedCommand)(e.Command)).Name == Commands.Copy) {
                CopyGraphToClipboard();
            }
            else {
                throw new System.InvalidProgramException("Unknown command!");
            }
        }
        
        private void CommandBinding_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e) {
            if (((System.Windows.Input.RoutedCommand)(e.Command)).Name == Commands.Copy) {
                e.CanExecute = true;
            }
            else {
                throw new System.InvalidProgramException("Unknown command!");
            }
        }
        
        /// <summary>
        /// Commands
        /// </summary>
        private static class Commands {
            
            public const string Copy = "Copy";
        }
    }
    
    /// <summary>
    /// Color generator
    /// </summary>
    public class ColorGenerator {
        
        private System.Collections.Generic.List<System.Windows.Media.Color> _generatedColors;
        
        private int _counter;

        private System.Windows.Media.Color[] _predefinedColors;

        private System.Random _random = new System.Random();
        
        public ColorGenerator() {
            _predefinedColors = new[] {
                    System.Windows.Media.Colors.Blue, System.Windows.Media.Colors.Red,
                    System.Windows.Media.Colors.Green, System.Windows.Media.Colors.Violet,
                    System.Windows.Media.Colors.Orange, System.Windows.Media.Colors.Magenta};
            _generatedColors = new System.Collections.Generic.List<System.Windows.Media.Color>(_predefinedColors);
            _counter = 0;
        }

        private System.Windows.Media.Brush GetRandomColor() {
            System.Windows.Media.Color newColor;
            do {
                newColor = System.Windows.Media.Color.FromArgb(255,
                        (byte)_random.Next(200),
                        (byte)_random.Next(200),
                        (byte)_random.Next(200));
            } while (_generatedColors.Contains(newColor));
            _generatedColors.Add(newColor);
            return new System.Windows.Media.SolidColorBrush(newColor);
        }
        
        public System.Windows.Media.Brush NextColor() {
            if (_counter < _predefinedColors.Length)
                return new System.Windows.Media.SolidColorBrush(_predefinedColors[_counter++]);
            return GetRandomColor();
        }
    }
}

#pragma warning restore 1591
