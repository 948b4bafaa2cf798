/*
 * Hosts the data selector and the graph in one window and switches between them. BuildGraph_Click
 * asks the selector for series and, only when it gets a list, hands it to the graph control and
 * shows the graph. SelectData_Click returns to the selector.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RalnoTo.Questor.ProjectViewer
{
	/// <summary>
	/// Interaction logic for GraphWindow.xaml
	/// </summary>
	public partial class GraphWindow : Window
	{
		GraphDataManager _graphDataManager;
		const string GraphData = "Graph data";
		const string SelectData = "Select data to graph";

		public GraphWindow(GraphDataManager graphDataManager)
		{
			InitializeComponent();
			_graphDataManager = graphDataManager;
			graphSelectorControl.GraphDataManager = graphDataManager;

			VisualBrush vb = new VisualBrush(graphControl);
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			WindowsHelper.RemoveControlBox(this);
		}

		private void Close_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void BuildGraph_Click(object sender, RoutedEventArgs e)
		{
			var dsList = graphSelectorControl.GetDataSeriesList();
			if (dsList != null)
			{
				this.graphControl.GraphDataSeriesList = dsList;
				Switch(true);
			}
		}

		private void SelectData_Click(object sender, RoutedEventArgs e)
		{
			Switch(false);
		}

		void Switch(bool toGraph)
		{
			// The build button shows together with the selector, and the select button together
			// with the graph; the other pair is collapsed.
			btnBuildGraph.Visibility = graphSelectorControl.Visibility = toGraph ? Visibility.Collapsed : Visibility.Visible;
			btnSelectData.Visibility = graphControl.Visibility = !toGraph ? Visibility.Collapsed : Visibility.Visible;
			if (toGraph)
				graphControl.Focus();
		}
	}
}
