/*
 * Shows a dialog where the user ticks which projects, each wrapping a report sheet, to include,
 * titled for either export or print. The list binds directly to the sequence the caller passes in.
 * The Select All and Deselect All buttons set each item's Selected flag, which raises
 * PropertyChanged so the bound checkboxes refresh. OK sets DialogResult to true. The caller then
 * reads the items' Selected flags and the two comparison-view properties.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace RalnoTo.Questor.ProjectViewer
{
    public partial class ProjectSelectorWindow : Window
    {
        /// <summary>
        /// The list binding and both select-all handlers enumerate this same sequence, so they act
        /// on the items the caller passed in.
        /// </summary>
        private IEnumerable<SelectedProject> _selectedProjects;

        public ProjectSelectorWindow(IEnumerable<SelectedProject> selectedProjects, bool export)
        {
            InitializeComponent();
            _selectedProjects = selectedProjects;

            lstProjects.ItemsSource = _selectedProjects;
            if (export)
            {
                Title = "Export...";
            }
            else
            {
                Title = "Print...";
            }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // For a window shown with ShowDialog, setting DialogResult closes it and makes
            // ShowDialog return true.
            DialogResult = true;
        }

        private void SelectAllButton_Click(object sender, RoutedEventArgs e)
        {
            // Each Selected change raises PropertyChanged, so the bound list updates without
            // resetting ItemsSource.
            foreach (var selectedProject in _selectedProjects)
            {
                selectedProject.Selected = true;
            }
        }

        private void DeselectAllButton_Click(object sender, RoutedEventArgs e)
        {
            foreach (var selectedProject in _selectedProjects)
            {
                selectedProject.Selected = false;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            WindowsHelper.RemoveControlBox(this);
        }

        public bool ComparisonViewSelected
        {
            // IsChecked is a nullable bool, so comparing it to true makes both unchecked and
            // indeterminate read as false.
            get { return chkSelectComparisonView.IsChecked == true; }
        }

        public bool DefaultComparisonViewSelected
        {
            get { return chkSelectDefaultComparisonView.IsChecked == true; }
        }
    }

    public class SelectedProject : INotifyPropertyChanged
    {
        private ReportSheet _reportSheet;
        public ReportSheet ReportSheet
        {
            get
            {
                return _reportSheet;
            }
            set
            {
                _reportSheet = value;
                NotifyPropertyChanged("ReportSheet");
            }
        }

        private bool _selected;
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
                NotifyPropertyChanged("Selected");
            }
        }

        private void NotifyPropertyChanged(string property)
        {
            // The event is null until a binding or handler subscribes, so nothing is raised before
            // then.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
