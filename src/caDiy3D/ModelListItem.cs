/*
 * Builds the entries of the material panel: each entry is an 88-wide control that frames a 64x64
 * image above a wrapping name, with a visibility checkbox laid over its top-left corner. Setting
 * IsChecked is the only thing that paints the frame, and releasing the left button on an entry
 * walks up the logical tree to the nearest StackPanel and clears the other entries held in the
 * WrapPanels of its Expanders before selecting this one. The checkbox's Click is passed on as
 * CheckBoxClick with the entry as sender. The subclasses carry the data each kind of entry needs:
 * a model and optional imported part, or an index into the DIY material list.
 */
#region using ...
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// 材料パネルの項目の種類
    /// </summary>
    public enum ModelListItemType
    {
        eTypePolygon = 0,           // ポリゴン (メッシュライブラリ)
        eTypePolygonInport,         // インポートしたモデル
        eTypeDiyMat,                // DIY材料
        eTypeDiyMatCustom,          // 利用者が加えたDIY材料
    }

    /// <summary>
    /// 材料パネル (Expander の WrapPanel) の一項目: 画像・名前・表示チェック。クリックで選択 (パネル全体で一つ) になる。
    /// </summary>
    public class ModelListItem : UserControl
    {
        #region フィールド
        private readonly Border m_Frame = new Border();
        private readonly Image m_Image = new Image();
        private bool m_IsChecked;
        /// <summary>
        /// Starts as an empty string, so the getter returns "" rather than null until something
        /// assigns the path.
        /// </summary>
        private string m_ImagePath = "";
        #endregion

        #region プロパティー
        public ModelListItemType Type { get; private set; }
        /// <summary>名前の表示</summary>
        public TextBlock MaterialNameText { get; private set; }
        /// <summary>編集モードで出る表示/非表示のチェック</summary>
        public CheckBox CheckBoxVisibility { get; private set; }

        /// <summary>選択状態 (枠の色で示す)</summary>
        public bool IsChecked
        {
            get { return m_IsChecked; }
            set
            {
                m_IsChecked = value;
                // Every change sets both brushes, so turning selection off also removes the tinted
                // fill as well as the blue border.
                m_Frame.BorderBrush = value ? Brushes.DodgerBlue : Brushes.Transparent;
                // The fill uses the border's blue at alpha 0x40 (64 of 255, about 25% opacity), so
                // the image still shows through; a new brush is made on each selection.
                m_Frame.Background = value ? new SolidColorBrush(Color.FromArgb(0x40, 0x1E, 0x90, 0xFF)) : Brushes.Transparent;
            }
        }

        public string ModelName
        {
            // The name lives only in the TextBlock, so reading ModelName returns whatever is
            // currently displayed.
            get { return MaterialNameText.Text; }
            set { MaterialNameText.Text = value; }
        }

        /// <summary>画像ファイル。無い・読めない時は画像なし。</summary>
        public string ImagePath
        {
            get { return m_ImagePath; }
            set
            {
                m_ImagePath = value;
                // The old image is cleared first, so a missing or unreadable new path never leaves
                // the previous picture showing.
                m_Image.Source = null;
                if (!string.IsNullOrEmpty(value) && File.Exists(value))
                {
                    try
                    {
                        BitmapImage bmp = new BitmapImage();
                        bmp.BeginInit();
                        // OnLoad reads the whole file during EndInit, so decode errors are raised
                        // here inside the try and the file is not kept open afterwards.
                        bmp.CacheOption = BitmapCacheOption.OnLoad;
                        // Uri needs an absolute path; a relative one such as "img\a.png" is made
                        // absolute against the current directory before it is turned into a file
                        // URI.
                        bmp.UriSource = new Uri(Path.GetFullPath(value));
                        bmp.EndInit();
                        m_Image.Source = bmp;
                    }
                    catch (Exception)
                    {
                        // Any failure only drops the image; m_ImagePath still keeps the value that
                        // was assigned.
                        m_Image.Source = null;
                    }
                }
            }
        }
        #endregion

        #region イベント
        /// <summary>表示チェックが押された</summary>
        public event RoutedEventHandler CheckBoxClick;
        #endregion

        /// <summary>
        /// Entries made without a type become polygon entries.
        /// </summary>
        public ModelListItem() : this(ModelListItemType.eTypePolygon)
        {
        }

        public ModelListItem(ModelListItemType type)
        {
            Type = type;
            Width = 88;
            Margin = new Thickness(2);
            MaterialNameText = new TextBlock { TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center, FontSize = 11 };
            CheckBoxVisibility = new CheckBox { IsChecked = true, Visibility = Visibility.Collapsed, HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Top };
            // The handler raises the item's own event with the item as sender, so listeners get
            // the entry rather than the inner CheckBox; with no subscribers nothing happens.
            CheckBoxVisibility.Click += (s, e) => CheckBoxClick?.Invoke(this, e);
            m_Image.Width = 64;
            m_Image.Height = 64;

            StackPanel panel = new StackPanel();
            panel.Children.Add(m_Image);
            panel.Children.Add(MaterialNameText);
            // Both children share one Grid cell, so the checkbox is drawn over the image instead
            // of taking its own row.
            Grid grid = new Grid();
            grid.Children.Add(panel);
            grid.Children.Add(CheckBoxVisibility);
            m_Frame.BorderThickness = new Thickness(2);
            m_Frame.CornerRadius = new CornerRadius(3);
            m_Frame.Child = grid;
            Content = m_Frame;
            // Applies the unselected brushes once, so a new entry starts with a transparent frame
            // instead of the Border defaults.
            IsChecked = false;
        }

        /// <summary>
        /// クリックでこの項目だけを選択にする (同じ材料パネルの他の項目は外す)。ボタンを離した時に選ぶので、
        /// 押した時の MouseDown の処理 (プレビュー) はまだ選ばれていない項目として見る
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // Starts at the logical parent (normally the WrapPanel) and climbs until the first
            // StackPanel, which is taken to be the panel holding the Expanders.
            DependencyObject panel = Parent;
            while (panel != null && !(panel is StackPanel))
            {
                panel = LogicalTreeHelper.GetParent(panel);
            }
            // When no StackPanel is found, nothing else is cleared, but this entry is still
            // selected below.
            if (panel != null)
            {
                foreach (Expander expander in ((StackPanel)panel).Children)
                {
                    WrapPanel wrap = expander.Content as WrapPanel;
                    // Expanders whose content is not a WrapPanel are skipped.
                    if (wrap == null) continue;
                    foreach (UIElement element in wrap.Children)
                    {
                        ModelListItem item = element as ModelListItem;
                        if (item != null && item != this) item.IsChecked = false;
                    }
                }
            }
            IsChecked = true;
            // The base handler runs after the state change, so MouseLeftButtonUp subscribers
            // already see this entry as selected.
            base.OnMouseLeftButtonUp(e);
        }
    }

    /// <summary>
    /// ポリゴン・インポートモデルの項目
    /// </summary>
    public class ModelListItem_Polygon : ModelListItem
    {
        /// <summary>材料の規格 (項目ごとの複製)</summary>
        public _2xStandardInportModel Property { get; set; }
        /// <summary>インポートしたモデルの部材 (ポリゴンでは null)</summary>
        public ModelSource InportPartObject { get; set; }

        /// <summary>
        /// Goes through the base parameterless constructor, so the type is eTypePolygon.
        /// </summary>
        public ModelListItem_Polygon()
        {
        }

        public ModelListItem_Polygon(ModelListItemType type) : base(type)
        {
        }
    }

    /// <summary>
    /// DIY材料の項目
    /// </summary>
    public class ModelListItem_DiyMat : ModelListItem
    {
        /// <summary>DIY材料一覧での番号</summary>
        public int DiyMatInfoIndex { get; set; }

        /// <summary>
        /// There is no parameterless constructor, so every DIY entry must be given its type.
        /// </summary>
        public ModelListItem_DiyMat(ModelListItemType type) : base(type)
        {
        }
    }
}
