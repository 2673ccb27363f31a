// Stand-in for the ribbon's buttons (Fluent.Button, ToggleButton, CheckBox, RadioButton,
// DropDownButton, SplitButton, MenuItem, ContextMenu, Spinner of the Fluent ribbon library): plain
// WPF controls with the ribbon's Header, Icon, LargeIcon, SizeDefinition and a toggle button's
// GroupName; a header shows as the content when no content is given.
using System.Windows;
using System.Windows.Controls;

namespace Fluent
{
    internal static class RibbonProperties
    {
        internal static DependencyProperty Register(string name, System.Type owner) =>
            DependencyProperty.Register(name, typeof(object), owner);

        internal static DependencyProperty RegisterHeader(System.Type owner) =>
            DependencyProperty.Register("Header", typeof(object), owner, new PropertyMetadata(null, (d, e) =>
            {
                var c = (ContentControl)d;
                if (c.Content == null || Equals(c.Content, e.OldValue))
                {
                    c.Content = e.NewValue;
                }
            }));
    }

    public class Button : System.Windows.Controls.Button
    {
        public static readonly DependencyProperty HeaderProperty = RibbonProperties.RegisterHeader(typeof(Button));
        public static readonly DependencyProperty IconProperty = RibbonProperties.Register(nameof(Icon), typeof(Button));
        public static readonly DependencyProperty LargeIconProperty = RibbonProperties.Register(nameof(LargeIcon), typeof(Button));
        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public object Icon { get => GetValue(IconProperty); set => SetValue(IconProperty, value); }
        public object LargeIcon { get => GetValue(LargeIconProperty); set => SetValue(LargeIconProperty, value); }
        /// <summary>
        /// Here it is a plain string that nothing reads, so it does not change the button's size.
        /// In Fluent, SizeDefinition is a RibbonControlSizeDefinition that picks the control's size
        /// in the ribbon.
        /// </summary>
        public string SizeDefinition { get; set; }
        /// <summary>The reason shown in the button's screen tip while it is disabled.</summary>
        public string DisableReason { get => ScreenTip.Of(this).DisableReason; set => ScreenTip.Of(this).DisableReason = value; }
    }

    public class ToggleButton : System.Windows.Controls.Primitives.ToggleButton
    {
        public static readonly DependencyProperty HeaderProperty = RibbonProperties.RegisterHeader(typeof(ToggleButton));
        public static readonly DependencyProperty IconProperty = RibbonProperties.Register(nameof(Icon), typeof(ToggleButton));
        public static readonly DependencyProperty LargeIconProperty = RibbonProperties.Register(nameof(LargeIcon), typeof(ToggleButton));
        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public object Icon { get => GetValue(IconProperty); set => SetValue(IconProperty, value); }
        public object LargeIcon { get => GetValue(LargeIconProperty); set => SetValue(LargeIconProperty, value); }
        public string SizeDefinition { get; set; }

        // Toggle buttons that share a GroupName behave as one group: checking one unchecks the others,
        // and a click on the checked one leaves it checked.
        private static readonly System.Collections.Generic.List<System.WeakReference<ToggleButton>> grouped = new System.Collections.Generic.List<System.WeakReference<ToggleButton>>();
        private string groupName;
        public string GroupName
        {
            get => groupName;
            set { groupName = value; grouped.Add(new System.WeakReference<ToggleButton>(this)); }
        }

        protected override void OnToggle()
        {
            if (string.IsNullOrEmpty(GroupName)) base.OnToggle();
            else if (IsChecked != true) IsChecked = true;
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            if (string.IsNullOrEmpty(GroupName)) return;
            foreach (System.WeakReference<ToggleButton> reference in grouped.ToArray())
            {
                if (reference.TryGetTarget(out ToggleButton other) && other != this && other.GroupName == GroupName)
                {
                    other.IsChecked = false;
                }
            }
        }
    }

    public class CheckBox : System.Windows.Controls.CheckBox
    {
        public static readonly DependencyProperty HeaderProperty = RibbonProperties.RegisterHeader(typeof(CheckBox));
        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
    }

    public class RadioButton : System.Windows.Controls.RadioButton
    {
        public static readonly DependencyProperty HeaderProperty = RibbonProperties.RegisterHeader(typeof(RadioButton));
        public static readonly DependencyProperty IconProperty = RibbonProperties.Register(nameof(Icon), typeof(RadioButton));
        public static readonly DependencyProperty LargeIconProperty = RibbonProperties.Register(nameof(LargeIcon), typeof(RadioButton));
        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public object Icon { get => GetValue(IconProperty); set => SetValue(IconProperty, value); }
        public object LargeIcon { get => GetValue(LargeIconProperty); set => SetValue(LargeIconProperty, value); }
        public string SizeDefinition { get; set; }
    }

    /// <summary>A button that opens a drop-down of its items: a menu item that stands on its own.</summary>
    public class DropDownButton : System.Windows.Controls.MenuItem
    {
        public static readonly DependencyProperty LargeIconProperty = RibbonProperties.Register(nameof(LargeIcon), typeof(DropDownButton));
        public object LargeIcon { get => GetValue(LargeIconProperty); set => SetValue(LargeIconProperty, value); }
        public string SizeDefinition { get; set; }
    }

    public class SplitButton : DropDownButton
    {
    }

    public class MenuItem : System.Windows.Controls.MenuItem
    {
    }

    public class ContextMenu : System.Windows.Controls.ContextMenu
    {
    }

    /// <summary>A numeric value with its range (Value, Minimum, Maximum, ValueChanged of the range base).</summary>
    public class Spinner : System.Windows.Controls.Slider
    {
        public static readonly DependencyProperty HeaderProperty = RibbonProperties.Register(nameof(Header), typeof(Spinner));
        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        /// <summary>
        /// Increment is mapped onto the slider's SmallChange, so this spinner is a slider. In
        /// Fluent, Spinner is a text box with up and down buttons, and Increment is its own
        /// property.
        /// </summary>
        public double Increment { get => SmallChange; set => SmallChange = value; }
    }
}
