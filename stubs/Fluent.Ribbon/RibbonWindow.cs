// Stand-in for Fluent.RibbonWindow, Fluent.Ribbon and the ribbon's tabs and groups (Fluent ribbon
// library): plain WPF window, tab control, tab items and an items control with a header.
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Fluent
{
    public class RibbonWindow : Window
    {
    }

    /// <summary>The ribbon: a tab control whose tabs are RibbonTabItems (and the Backstage as its first tab).</summary>
    public class Ribbon : TabControl
    {
        public static RibbonLocalization Localization { get; } = new RibbonLocalization();

        public ObservableCollection<RibbonContextualTabGroup> ContextualGroups { get; } = new ObservableCollection<RibbonContextualTabGroup>();

        /// <summary>Raised when the selected tab changes (not when a list inside a tab changes its selection).</summary>
        public event SelectionChangedEventHandler SelectedTabChanged;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            SelectedTabChanged?.Invoke(this, e);
        }
    }

    public class RibbonLocalization
    {
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentUICulture;
    }

    public class RibbonContextualTabGroup : Control
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(object), typeof(RibbonContextualTabGroup));
        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
    }

    /// <summary>A ribbon tab: its groups stand in a row as the tab's content.</summary>
    [ContentProperty(nameof(Groups))]
    public class RibbonTabItem : TabItem
    {
        private readonly StackPanel m_Groups = new StackPanel { Orientation = Orientation.Horizontal };

        public RibbonTabItem()
        {
            Content = m_Groups;
        }

        public UIElementCollection Groups => m_Groups.Children;
        /// <summary>The reason shown in the tab's screen tip while it is disabled.</summary>
        public string DisableReason { get => ScreenTip.Of(this).DisableReason; set => ScreenTip.Of(this).DisableReason = value; }
    }

    /// <summary>A group of ribbon controls laid out in a row under its header.</summary>
    public class RibbonGroupBox : ItemsControl
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(object), typeof(RibbonGroupBox));
        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }

        public RibbonGroupBox()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(WrapPanel)));
        }
    }
}
