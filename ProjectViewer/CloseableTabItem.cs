using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalnoTo.Questor.ProjectViewer
{
    /// <summary>
    /// Represents a TabItem that can be closed by a button provided in the style associated with this control.
    /// Use the CloseTab event handler to free up resources in the event handler
    /// </summary>
    public class CloseableTabItem : TabItem
    {
        /// <summary>
        /// Flags whether or not the close button on this tab item should appear.
        /// </summary>
        private Boolean _canClose = true;

        private Button _CloseButton;

        /// <summary>
        /// Static Constructor override the DefaultStyleKeyProperty so this control can be associated
        /// with its own xaml style
        /// </summary>
        static CloseableTabItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CloseableTabItem),
                new FrameworkPropertyMetadata(typeof(CloseableTabItem)));
        }

        /// <summary>
        /// Gets or sets whether or not the close button on this tab item should appear.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can close; otherwise, <c>false</c>.
        /// </value>
        public Boolean CanClose
        {
            get { return _canClose; }
            set
            {
                _canClose = value;

                // The button exists only after the template is applied; OnApplyTemplate applies
                // the stored value then.
                if (_CloseButton != null)
                {
                    _CloseButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        #region CloseTabEvent
        /// <summary>
        /// Close Tab Routed Event used when the buttin is pressed on this tab
        /// </summary>
        public static readonly RoutedEvent CloseTabEvent = EventManager.RegisterRoutedEvent(
            "CloseTab", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CloseableTabItem));

        /// <summary>
        /// Close tab event wrapper, bubbles up to parent control
        /// </summary>
        public event RoutedEventHandler CloseTab
        {
            add { AddHandler(CloseTabEvent, value); }
            remove { RemoveHandler(CloseTabEvent, value); }
        }

        /// <summary>
        /// Helper to raise the event
        /// </summary>
        void RaiseCloseTab()
        {
            // little trick: tab must be selected before RoutedEvent will pass to parent UI elements
            TabControl tabControl = Parent as TabControl;
            // The previous selection is restored after raising, so closing a background tab does
            // not leave it selected.
            Object oldSelected = tabControl != null ? tabControl.SelectedItem : null;
            if (tabControl != null)
                tabControl.SelectedItem = this;
            RaiseEvent(new RoutedEventArgs(CloseTabEvent, this));
            if (tabControl != null)
                tabControl.SelectedItem = oldSelected;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Wire up hooks to the button close when the template is applied
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template must name its close button "PART_Close"; without it the tab can still
            // be closed with the middle button.
            _CloseButton = GetTemplateChild("PART_Close") as Button;

            if (_CloseButton != null)
            {
                _CloseButton.Visibility = CanClose ? Visibility.Visible : Visibility.Collapsed;
                // The handler is added every time the template is applied; a re-applied template
                // gets a new button.
                _CloseButton.Click += new RoutedEventHandler(CloseButton_Click);
            }
        }

        void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            RaiseCloseTab();
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDown(e);

            // Middle click closes the tab whatever CanClose is set to.
            if (e.MiddleButton == MouseButtonState.Pressed)
            {
                RaiseCloseTab();
            }
        }
        #endregion Overrides
    }
}
