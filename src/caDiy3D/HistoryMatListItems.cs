/*
 * Builds the rows of the recent-materials list. Each row shows a pin marker, a 32×32 picture and a
 * name, and has a right-click menu to pin or delete it. Each derived row (standard material, DIY
 * material or polygon model) calls SetItem from its constructor with a model type, two naming
 * fields, a display name and an image path. SetItem strips tabs from the naming fields so ObjectID
 * and ModelObjectKey can be built from them. Choosing a menu item stores it in ClickedItem and
 * then raises contextMenuItemClicked, so handlers read ClickedItem from the sender.
 */
#region using ...
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// 材料リストの右クリックメニュー
    /// </summary>
    public enum eHistoryMenuItem
    {
        /// <summary>
        /// None is the default value, so ClickedItem reads None until a menu item has been chosen.
        /// </summary>
        None = 0,
        Pin,            // ピン留め / 解除
        Delete,         // 材料リストから削除
    }

    /// <summary>
    /// 材料リスト (最近使った材料) の一項目。
    /// ModelObjectKey is the string kept in the settings: model type, two naming fields and, when pinned, an empty
    /// fourth field, all tab-separated. ObjectID is the same first three fields joined by _2xSettings.STRING_COMMA,
    /// the form MainWindow.BuildHistoryKey gives for a stored string, so pinning never changes which entry it is.
    /// </summary>
    public class HistoryMatListItems : UserControl
    {
        #region フィールド
        private readonly TextBlock m_Name = new TextBlock();
        private readonly TextBlock m_Pin = new TextBlock();
        private readonly Image m_Image = new Image();
        /// <summary>
        /// The two naming fields shared by ObjectID and ModelObjectKey. Only SetItem writes them,
        /// and it never leaves them null or holding a tab.
        /// </summary>
        private string m_Key1 = "";
        private string m_Key2 = "";
        /// <summary>
        /// Written only through IsPinned, so the marker's visibility always matches this flag.
        /// </summary>
        private bool m_IsPinned;
        #endregion

        #region プロパティー
        public ModelType Model_Type { get; protected set; }
        public ModelListItemType Type { get; protected set; }
        public string ModelName { get; protected set; }
        public string ImagePath { get; protected set; }
        /// <summary>最後に選ばれた右クリックメニュー</summary>
        public eHistoryMenuItem ClickedItem { get; private set; }

        public bool IsPinned
        {
            get { return m_IsPinned; }
            // Hidden rather than Collapsed keeps the marker's width in the layout, so names line
            // up whether a row is pinned or not.
            set { m_IsPinned = value; m_Pin.Visibility = value ? Visibility.Visible : Visibility.Hidden; }
        }

        public string ObjectID
        {
            // The pin state is left out, so a row keeps the same ObjectID when pinned or unpinned.
            // For example, a type that converts to 3 with fields "A" and "B" gives "3", "A" and
            // "B" joined by STRING_COMMA.
            get { return ((int)Model_Type).ToString() + _2xSettings.STRING_COMMA + m_Key1 + _2xSettings.STRING_COMMA + m_Key2; }
        }

        public string ModelObjectKey
        {
            get
            {
                string key = ((int)Model_Type).ToString() + "\t" + m_Key1 + "\t" + m_Key2;
                // A pinned key gets one more tab-separated field than an unpinned one. That extra
                // field is how the stored string carries the pin.
                return IsPinned ? key + "\t" + _2xSettings.STRING_EMPTY : key;
            }
        }

        /// <summary>操作できるかどうか (材料リスト全体の有効・無効)</summary>
        public bool itemEnabledDisable
        {
            // A disabled WPF element gets no mouse input, so this also blocks the pin and delete
            // menu for the row.
            get { return IsEnabled; }
            set { IsEnabled = value; }
        }
        #endregion

        #region イベント
        /// <summary>右クリックメニューが選ばれた (ClickedItem に選ばれた項目)</summary>
        public event EventHandler contextMenuItemClicked;
        #endregion

        /// <summary>
        /// Protected, so only derived rows create it, and each of them must call SetItem to fill in
        /// the keys and picture.
        /// </summary>
        protected HistoryMatListItems()
        {
            m_Image.Width = 32;
            m_Image.Height = 32;
            m_Name.VerticalAlignment = VerticalAlignment.Center;
            m_Name.Margin = new Thickness(4, 0, 0, 0);
            m_Pin.Text = "\u25CF";
            m_Pin.Foreground = Brushes.OrangeRed;
            m_Pin.VerticalAlignment = VerticalAlignment.Top;
            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(m_Pin);
            panel.Children.Add(m_Image);
            panel.Children.Add(m_Name);
            Content = panel;
            // Set through the property so the marker starts hidden. SetItem later applies the real
            // pin state.
            IsPinned = false;

            ContextMenu = new ContextMenu();
            // The Header is left empty here and set in ContextMenu.Opened, so each time the menu
            // opens it offers pin or unpin to match the current state.
            MenuItem pin = new MenuItem();
            // The state is toggled before the event is raised, so handlers already see the new
            // IsPinned and ModelObjectKey.
            pin.Click += (s, e) => { IsPinned = !IsPinned; RaiseMenu(eHistoryMenuItem.Pin); };
            MenuItem delete = new MenuItem { Header = Properties.Resources.matHisotrymenuItemDelete };
            delete.Click += (s, e) => RaiseMenu(eHistoryMenuItem.Delete);
            ContextMenu.Items.Add(pin);
            ContextMenu.Items.Add(delete);
            ContextMenu.Opened += (s, e) => pin.Header = IsPinned ? Properties.Resources.matHisotrymenuItemUnpinned : Properties.Resources.matHistorymenuItemPinned;
        }

        /// <summary>
        /// 種類・名前の二つの欄・画像を決める (派生クラスのコンストラクタから)
        /// </summary>
        protected void SetItem(ModelType modelType, ModelListItemType type, string key1, string key2, string name, string imagePath, bool pinned)
        {
            Model_Type = modelType;
            Type = type;
            // Tabs become spaces because ModelObjectKey separates its fields with tabs: "a\tb"
            // becomes "a b". Null becomes "".
            m_Key1 = (key1 ?? "").Replace("\t", " ");
            m_Key2 = (key2 ?? "").Replace("\t", " ");
            ModelName = name ?? "";
            ImagePath = imagePath ?? "";
            IsPinned = pinned;
            m_Name.Text = ModelName;
            ToolTip = ModelName;
            // Cleared first, so an empty path, a missing file or a failed load leaves no picture
            // instead of the previous one.
            m_Image.Source = null;
            if (ImagePath != "" && File.Exists(ImagePath))
            {
                try
                {
                    // The path is made absolute because Uri needs an absolute path. A relative
                    // path is resolved against the current directory.
                    m_Image.Source = new BitmapImage(new Uri(Path.GetFullPath(ImagePath)));
                }
                catch (Exception)
                {
                    m_Image.Source = null;
                }
            }
        }

        private void RaiseMenu(eHistoryMenuItem item)
        {
            // ClickedItem is set before the event so handlers can read which item was chosen.
            ClickedItem = item;
            contextMenuItemClicked?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 規格材料 (集成材・松板・合板・丸棒・丸板) の材料リスト項目。名前とサイズで区別する。
    /// </summary>
    public class HistoryMatListItem_STD : HistoryMatListItems
    {
        public _2xStandard Standard_object { get; private set; }

        public HistoryMatListItem_STD(_2xStandard standard, bool pinned)
        {
            Standard_object = standard;
            // A null standard still makes a usable row: lumber type with every key and the name
            // empty.
            if (standard == null)
            {
                SetItem(ModelType.eModelTypeLumber, ModelListItemType.eTypePolygon, "", "", "", "", pinned);
                return;
            }
            // The invariant culture keeps the size text the same on any locale (1.5 never becomes
            // "1,5"), so ObjectID stays stable.
            CultureInfo ic = CultureInfo.InvariantCulture;
            // The three sizes go into the second key, so two standards with the same Text but
            // different sizes are separate entries.
            string size = standard.Size.X.ToString(ic) + " " + standard.Size.Y.ToString(ic) + " " + standard.Size.Z.ToString(ic);
            SetItem(standard.Type, ModelListItemType.eTypePolygon, standard.Text, size, standard.FormatedText, standard.ImagePath, pinned);
        }
    }

    /// <summary>
    /// DIY材料の材料リスト項目。グループと名前で区別する。
    /// </summary>
    public class HistoryMatListItem_DiyMat : HistoryMatListItems
    {
        public DiyMaterialInfo DiyMatInfo { get; private set; }

        public HistoryMatListItem_DiyMat(ModelListItem_DiyMat item, DiyMaterialInfo info, bool pinned)
        {
            DiyMatInfo = info;
            // Group and name are the keys, and the name is also shown. Both item and info are
            // dereferenced, so neither may be null.
            SetItem(ModelType.eModelTypeDiyMaterial, item.Type, info.Group, info.Name, info.Name, item.ImagePath, pinned);
        }
    }

    /// <summary>
    /// ポリゴン・インポートモデルの材料リスト項目。ジャンルと名前で区別する。
    /// </summary>
    public class HistoryMatListItem_Polygon : HistoryMatListItems
    {
        /// <summary>配置する部材の元 (インポートモデルはブーリアンとして作る)</summary>
        public SceneObject ImportPartObject { get; private set; }

        public HistoryMatListItem_Polygon(ModelListItem_Polygon item, bool pinned) : this(item, null, pinned)
        {
        }

        public HistoryMatListItem_Polygon(ModelListItem_Polygon item, ModelObject model, bool pinned)
        {
            // An explicit model takes precedence over the list item's own InportPartObject.
            ImportPartObject = model != null ? (SceneObject)model : item.InportPartObject;
            // An item with no Property gets an empty genre as its first key.
            string genre = item.Property != null ? item.Property.GenreName : "";
            SetItem(ModelType.eModelTypePolygon, item.Type, genre, item.ModelName, item.ModelName, item.ImagePath, pinned);
        }
    }
}
