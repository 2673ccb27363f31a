// Stand-in for the WPF toolkit's property grid (Xceed.Wpf.Toolkit.PropertyGrid): the code imports
// the namespace and places no property grid, so the control is a plain one with no members.
namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    public class PropertyGrid : System.Windows.Controls.Control
    {
    }
}
