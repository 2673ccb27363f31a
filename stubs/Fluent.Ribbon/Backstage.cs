// Stand-in for the Fluent ribbon library's Backstage (the file menu), BackstageTabControl,
// BackstageTabItem, ScreenTip and Gallery: plain WPF tab items, tab control, tool tip and list box.
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Fluent
{
    /// <summary>The file menu, shown as the ribbon's first tab: open while that tab is selected.</summary>
    public class Backstage : TabItem
    {
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(nameof(IsOpen), typeof(bool), typeof(Backstage),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((Backstage)d).OnIsOpenChanged(e)));

        public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }

        public event DependencyPropertyChangedEventHandler IsOpenChanged;

        private void OnIsOpenChanged(DependencyPropertyChangedEventArgs e)
        {
            IsSelected = (bool)e.NewValue;
            IsOpenChanged?.Invoke(this, e);
        }

        protected override void OnSelected(RoutedEventArgs e)
        {
            base.OnSelected(e);
            IsOpen = true;
        }

        protected override void OnUnselected(RoutedEventArgs e)
        {
            base.OnUnselected(e);
            IsOpen = false;
        }
    }

    public class BackstageTabControl : TabControl
    {
        public BackstageTabControl()
        {
            TabStripPlacement = Dock.Left;
        }
    }

    public class BackstageTabItem : TabItem
    {
    }

    /// <summary>A tool tip with a title, a text and the reason why its control is disabled.</summary>
    public class ScreenTip : ToolTip
    {
        public static readonly DependencyProperty TitleProperty = Register(nameof(Title));
        public static readonly DependencyProperty TextProperty = Register(nameof(Text));
        public static readonly DependencyProperty DisableReasonProperty = Register(nameof(DisableReason));

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string DisableReason { get => (string)GetValue(DisableReasonProperty); set => SetValue(DisableReasonProperty, value); }
        public System.Windows.Media.ImageSource Image { get; set; }

        /// <summary>The control's screen tip; a plain tool tip text becomes the text of a new one.</summary>
        internal static ScreenTip Of(FrameworkElement c) => c.ToolTip as ScreenTip ?? (ScreenTip)(c.ToolTip = new ScreenTip { Text = c.ToolTip as string });

        private static DependencyProperty Register(string name) =>
            DependencyProperty.Register(name, typeof(string), typeof(ScreenTip), new PropertyMetadata(null, (d, e) => ((ScreenTip)d).ShowTexts()));

        /// <summary>Shows the title, the text and (while the control is disabled) the reason, one a line.</summary>
        private void ShowTexts()
        {
            bool disabled = PlacementTarget != null && !PlacementTarget.IsEnabled;
            Content = string.Join("\n", new[] { Title, Text, disabled ? DisableReason : null }.Where(s => !string.IsNullOrEmpty(s)));
        }

        protected override void OnOpened(RoutedEventArgs e)
        {
            ShowTexts();
            base.OnOpened(e);
        }
    }

    public class Gallery : ListBox
    {
    }
}
