/*
 * Builds one row of the layer list in code, exposes its controls through properties and forwards
 * user actions as events to the owning list. Double-clicking the name shows a TextBox over it.
 * Enter or losing focus commits through NameChanging, which may cancel or replace the text, and
 * then NameChanged; Escape cancels. Setting a camera shows the camera button, and SetVisibleLayer
 * and ResetVisibleLayer save and restore which rows are visible. LayerDragAdorner draws a
 * translucent copy of a dragged row that follows the pointer.
 */
#region using ...
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// レイヤー一覧の一行: 表示チェック・ロック・色・名前 (ダブルクリックで変更)・カメラボタン。
    /// A layer may hold one camera (a saved view) and, with it, the layers that were visible when it was saved.
    /// </summary>
    public class LayerListItem : UserControl
    {
        #region フィールド
        private readonly CheckBox m_Visible = new CheckBox();
        private readonly ToggleButton m_Lock = new ToggleButton();
        private readonly Button m_Color = new Button();
        private readonly ComboBox m_ColorList = new ComboBox();
        private readonly Button m_View = new Button();
        private readonly TextBox m_Edit = new TextBox();
        private ViewCamera m_Camera;
        /// <summary>
        /// May hold any brush, but only a solid brush is passed on to the colour gallery.
        /// </summary>
        private Brush m_LayerColor;
        #endregion

        #region プロパティー
        public int LayerID { get; set; }
        /// <summary>名前の表示 (文字色はオブジェクトの有無で変わる)</summary>
        public TextBlock TextBlock { get; private set; }
        /// <summary>ドラッグでの並べ替えのつまみ</summary>
        public TextBlock DragHandle { get; private set; }
        /// <summary>レイヤー色を選ぶ色ギャラリー</summary>
        public _2xColorGallary FolderColorGallary { get; private set; }
        /// <summary>カメラを登録した時に見えていたレイヤー (LayerID)</summary>
        public List<int> VisibleLayers { get; set; } = new List<int>();

        public string LayerText
        {
            get { return TextBlock.Text; }
            set { TextBlock.Text = value; }
        }

        public bool IsLayerVisible
        {
            get { return m_Visible.IsChecked == true; }
            set { m_Visible.IsChecked = value; }
        }

        public bool IsLocked
        {
            get { return m_Lock.IsChecked == true; }
            set { m_Lock.IsChecked = value; }
        }

        public Brush LayerColor
        {
            get { return m_LayerColor; }
            set
            {
                m_LayerColor = value;
                // A null colour shows a transparent swatch.
                m_Color.Background = value ?? Brushes.Transparent;
                SolidColorBrush scb = value as SolidColorBrush;
                if (scb != null) FolderColorGallary.ObjectColor = scb.Color;
            }
        }

        /// <summary>登録したカメラ。ある時はカメラボタンが出る。</summary>
        public ViewCamera Camera
        {
            get { return m_Camera; }
            // Hidden keeps the button's space, so rows with and without a camera stay aligned.
            set { m_Camera = value; m_View.Visibility = value != null ? Visibility.Visible : Visibility.Hidden; }
        }

        /// <summary>カメラに登録したレイヤー色モード</summary>
        public bool LayerColorMode
        {
            // False when the layer has no camera.
            get { return m_Camera != null && m_Camera.LayerColorMode; }
        }
        #endregion

        #region イベント
        public event EventHandler<EventArgs> CheckedChanged;
        public event EventHandler<EventArgs> LockedChanged;
        public event EventHandler<EventArgs> ViewClick;
        /// <summary>名前を変える前 (Enabled を false にすると取り消し)</summary>
        public event EventHandler<EventLayerTextArgs> NameChanging;
        public event EventHandler<EventArgs> NameChanged;
        public event EventHandler<MouseButtonEventArgs> LayerClick;
        public event EventHandler<SelectionChangedEventArgs> ColorSelectionChanged;
        public event EventHandler<RoutedEventArgs> ColorGallaryClick;
        public event EventHandler<EventArgs> DropDownOpened;
        #endregion

        public LayerListItem()
        {
            FolderColorGallary = new _2xColorGallary();
            DragHandle = new TextBlock { Text = "\u2261", Cursor = Cursors.SizeNS, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(2, 0, 4, 0) };
            TextBlock = new TextBlock { VerticalAlignment = VerticalAlignment.Center, MinWidth = 80 };
            // New rows start visible.
            m_Visible.IsChecked = true;
            m_Visible.VerticalAlignment = VerticalAlignment.Center;
            // Uses Click, which only user clicks raise, so setting IsLayerVisible in code (as
            // ResetVisibleLayer does) raises no CheckedChanged.
            m_Visible.Click += (s, e) => CheckedChanged?.Invoke(this, EventArgs.Empty);
            m_Lock.Content = "\uD83D\uDD12";
            m_Lock.Width = 20;
            m_Lock.Click += (s, e) => LockedChanged?.Invoke(this, EventArgs.Empty);
            m_Color.Width = 16;
            m_Color.Height = 16;
            m_Color.Margin = new Thickness(2, 0, 2, 0);
            // Passes the button's own RoutedEventArgs through to ColorGallaryClick.
            m_Color.Click += (s, e) => ColorGallaryClick?.Invoke(this, e);
            m_ColorList.Width = 16;
            // Eight fixed colours, each shown as a filled rectangle. OnColorListSelectionChanged
            // reads the chosen one back through Rectangle.Fill.
            foreach (Color c in new[] { Colors.Red, Colors.Orange, Colors.Gold, Colors.Green, Colors.DeepSkyBlue, Colors.Blue, Colors.Purple, Colors.Gray })
            {
                m_ColorList.Items.Add(new Rectangle { Width = 16, Height = 12, Fill = new SolidColorBrush(c) });
            }
            m_ColorList.SelectionChanged += OnColorListSelectionChanged;
            m_ColorList.DropDownOpened += (s, e) => DropDownOpened?.Invoke(this, EventArgs.Empty);
            m_View.Content = "\uD83D\uDCF7";
            m_View.Click += (s, e) => ViewClick?.Invoke(this, EventArgs.Empty);
            m_Edit.Visibility = Visibility.Collapsed;
            m_Edit.KeyDown += OnEditKeyDown;
            // Losing focus commits the edit, so clicking elsewhere keeps the typed name.
            m_Edit.LostKeyboardFocus += (s, e) => EndEdit(true);
            TextBlock.MouseLeftButtonDown += OnTextMouseLeftButtonDown;

            Grid name = new Grid();
            name.Children.Add(TextBlock);
            name.Children.Add(m_Edit);
            DockPanel panel = new DockPanel { LastChildFill = true };
            // Every control is docked left in this order. The camera button is then re-docked
            // right, and the name, added last, fills the space left over.
            foreach (UIElement e in new UIElement[] { DragHandle, m_Visible, m_Lock, m_Color, m_ColorList, m_View })
            {
                DockPanel.SetDock(e, Dock.Left);
                panel.Children.Add(e);
            }
            DockPanel.SetDock(m_View, Dock.Right);
            panel.Children.Add(name);
            Content = panel;
            // Set through the property so the camera button starts hidden.
            Camera = null;
        }

        #region カメラと表示レイヤー
        /// <summary>
        /// 今見えているレイヤーをこのレイヤーのカメラと一緒に覚える
        /// </summary>
        public void SetVisibleLayer(ItemsControl list)
        {
            // A new list replaces the old one, so an earlier reference to VisibleLayers is not
            // changed. Items that are not LayerListItem rows are skipped.
            VisibleLayers = new List<int>();
            foreach (object o in list.Items)
            {
                LayerListItem item = o as LayerListItem;
                if (item != null && item.IsLayerVisible)
                {
                    VisibleLayers.Add(item.LayerID);
                }
            }
        }

        /// <summary>
        /// カメラに覚えたレイヤーだけを表示する。何も覚えていない (古いファイルのカメラ) 時は表示を変えない。
        /// </summary>
        public void ResetVisibleLayer(ItemsControl list)
        {
            // An empty or null list means nothing was saved with the camera, so visibility is left
            // unchanged.
            if (VisibleLayers == null || VisibleLayers.Count == 0)
            {
                return;
            }
            foreach (object o in list.Items)
            {
                LayerListItem item = o as LayerListItem;
                if (item != null)
                {
                    // Any layer not in the saved list is hidden, including layers added after the
                    // camera was saved.
                    item.IsLayerVisible = VisibleLayers.Contains(item.LayerID);
                }
            }
        }
        #endregion

        #region 操作
        private void OnColorListSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Rectangle r = m_ColorList.SelectedItem as Rectangle;
            // A selection that is not a Rectangle, such as a cleared selection, is ignored.
            if (r == null) return;
            LayerColor = r.Fill;
            ColorSelectionChanged?.Invoke(this, e);
        }

        private void OnTextMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // On a double-click the second click opens the editor and is marked handled. The first
            // click of the pair has ClickCount 1 and still raises LayerClick.
            if (e.ClickCount == 2)
            {
                m_Edit.Text = LayerText;
                m_Edit.Visibility = Visibility.Visible;
                m_Edit.Focus();
                m_Edit.SelectAll();
                e.Handled = true;
                return;
            }
            LayerClick?.Invoke(this, e);
        }

        private void OnEditKeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits and Escape cancels. Other keys go on to the TextBox.
            if (e.Key == Key.Enter) EndEdit(true);
            else if (e.Key == Key.Escape) EndEdit(false);
        }

        /// <summary>
        /// 名前の変更を終える。NameChanging で取り消されなければ新しい名前 (前後の空白を除く) にする。
        /// </summary>
        private void EndEdit(bool commit)
        {
            // Enter commits and collapses the editor, and the focus loss that follows calls this
            // again. The guard makes that second call do nothing.
            if (m_Edit.Visibility != Visibility.Visible) return;
            m_Edit.Visibility = Visibility.Collapsed;
            if (!commit) return;
            // Handlers may cancel through Enabled or change Text before the name is applied.
            EventLayerTextArgs args = new EventLayerTextArgs { Text = m_Edit.Text };
            NameChanging?.Invoke(this, args);
            if (args.Enabled)
            {
                // The handler's text, trimmed, becomes the name. NameChanged fires only when the
                // change is accepted.
                LayerText = args.Text.Trim();
                NameChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion
    }

    /// <summary>
    /// ドラッグ中の項目の半透明の写し。LeftOffset/TopOffset (つかんだ点の位置) に付いてくる。
    /// </summary>
    public class LayerDragAdorner : Adorner
    {
        /// <summary>
        /// Painted with a VisualBrush of the dragged row, so it shows the row's current look.
        /// </summary>
        private readonly Rectangle m_Ghost;
        /// <summary>
        /// The point where the row was grabbed. It is subtracted from the offsets so that point
        /// stays under the pointer.
        /// </summary>
        private readonly Point m_Grip;
        private double m_LeftOffset;
        private double m_TopOffset;

        public LayerDragAdorner(UIElement owner, UIElement dragged, double opacity, Point grip) : base(owner)
        {
            m_Grip = grip;
            m_Ghost = new Rectangle
            {
                Width = dragged.RenderSize.Width,
                Height = dragged.RenderSize.Height,
                Fill = new VisualBrush(dragged),
                Opacity = opacity,
                IsHitTestVisible = false,
            };
            // Not hit-testable, so the rows under the ghost still receive the mouse while
            // dragging.
            IsHitTestVisible = false;
            // Registered as the only visual child, which matches VisualChildrenCount and
            // GetVisualChild below.
            AddVisualChild(m_Ghost);
        }

        public double LeftOffset
        {
            get { return m_LeftOffset; }
            set { m_LeftOffset = value; UpdatePosition(); }
        }

        public double TopOffset
        {
            get { return m_TopOffset; }
            set { m_TopOffset = value; UpdatePosition(); }
        }

        private void UpdatePosition()
        {
            AdornerLayer layer = Parent as AdornerLayer;
            // Update makes the adorner layer call GetDesiredTransform again with the new offsets.
            if (layer != null) layer.Update(AdornedElement);
        }

        public override GeneralTransform GetDesiredTransform(GeneralTransform transform)
        {
            GeneralTransformGroup group = new GeneralTransformGroup();
            group.Children.Add(base.GetDesiredTransform(transform));
            // Offsets (120, 45) with a grip of (10, 5) move the ghost by (110, 40).
            group.Children.Add(new TranslateTransform(m_LeftOffset - m_Grip.X, m_TopOffset - m_Grip.Y));
            return group;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            m_Ghost.Measure(constraint);
            return m_Ghost.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // The ghost is arranged at its own measured size from the top-left corner, whatever
            // size the layer offers.
            m_Ghost.Arrange(new Rect(m_Ghost.DesiredSize));
            return finalSize;
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            // There is exactly one child, so the index is not checked.
            return m_Ghost;
        }
    }
}
