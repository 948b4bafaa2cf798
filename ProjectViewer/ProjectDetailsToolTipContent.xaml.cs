/*
 * Code-behind for a tool-tip layout defined in XAML; the constructor only loads that layout with
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
namespace RalnoTo.Questor.ProjectViewer
{
    /// <summary>
    /// Interaction logic for ProjectDetailsToolTipContent.xaml
    /// </summary>
    public partial class ProjectDetailsToolTipContent
    {
        public ProjectDetailsToolTipContent()
        {
            InitializeComponent();
        }


    }
}
