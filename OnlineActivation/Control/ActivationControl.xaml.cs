/*
 * Code-behind for a WPF user control whose constructor shows the wait cursor while its XAML markup
 * is built.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using System.Windows.Input;

namespace OnlineActivation.Control
{
    public partial class ActivationControl : UserControl
    {
        public ActivationControl()
        {
            Mouse.OverrideCursor = Cursors.Wait;
            InitializeComponent();
            Mouse.OverrideCursor = null;
        }
    }
}
