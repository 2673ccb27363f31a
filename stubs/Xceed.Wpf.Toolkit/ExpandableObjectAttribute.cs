// Stand-in for the WPF toolkit's property grid attributes (Xceed.Wpf.Toolkit.PropertyGrid.Attributes):
// the code imports the namespace and marks no property, so this is the plain attribute only.
using System;

namespace Xceed.Wpf.Toolkit.PropertyGrid.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    public class ExpandableObjectAttribute : Attribute
    {
    }
}
