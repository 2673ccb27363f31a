/*
 * Represents one material standard as a WPF tree node of one of two kinds. A category node
 * (eTypeAll) gets a horizontal header panel holding a 24×24 icon and an editable title. A size
 * node (eTypeSize) gets a plain-text header built from the standard's dimensions. The constructors
 * that take a standard store its type and data, then call SetStandardTreeViewItemHeader. That
 * method assigns Header before it sets Title and loads the icon, because the Title setter and
 * SetTreeViewMaterialIcon both find their controls by position among the panel's children.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace caDiy3D
{
    //材料規格クラス
    public class StandardTreeViewItem : TreeViewItem
    {
        //規格名称
        string _title;

        //------------------------------------------------------------
        // 規格本体
        //------------------------------------------------------------
        public _2xStandard Property
        {
            get;
            set;
        }


        //--------------------------------------------------
        // 規格タイプ
        //--------------------------------------------------
        public StandardCategoryType Type { get; set; }


        //--------------------------------------------------
        // 規格名称
        //--------------------------------------------------
        public string Title
        {
            get
            {
                return _title;
            }

            set
            {
                _title = value;
                
				// Only category nodes push the new title into the header and the underlying data;
				// for size nodes the setter just stores the string.
				if (Type == StandardCategoryType.eTypeAll)
                {
                    //StackPanel の子要素としてセットしたコントロールからの取得
                    StackPanel panel = (StackPanel)Header;

					// A missing header or one without the title grid stops the setter here, after
					// _title is stored; index 1 is the EditableTitleGrid added after the image in
					// SetStandardTreeViewItemHeader.
					if (panel == null || panel.Children.Count <= 1)
					{
						return;
					}
					((EditableTitleGrid)panel.Children[1]).Title = _title;
					
					//View上もしくは保持している値を書き換える
					Property.Text = _title;
					//対応するオブジェクトの情報を更新する
					foreach (StandardTreeViewItem item in this.Items)
					{
						// Child items are cast to StandardTreeViewItem, so renaming a category
						// also rewrites the Text of every direct child's standard.
						item.Property.Text = _title;
					}
				}
			}
        }


		//--------------------------------------------------
		// アイコン画像の設定
		//--------------------------------------------------
		public void SetTreeViewMaterialIcon()
		{
			if (Type == StandardCategoryType.eTypeAll)
			{
				// Child 0 is the Image that SetStandardTreeViewItemHeader adds first, so this
				// method needs that header to exist.
				var iconImage = (Image)(((StackPanel)Header).Children[0]);

				if (System.IO.File.Exists(Property.ImagePath))
				{
					//見本画像
					BitmapImage bitmapImage = new BitmapImage();
					bitmapImage.BeginInit();
					// Decoding at the icon's own size keeps the bitmap small, and OnLoad reads the
					// whole file at EndInit so the file is not kept open.
					bitmapImage.DecodePixelWidth = (int)iconImage.Width;
					bitmapImage.DecodePixelHeight = (int)iconImage.Height;
					bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
					bitmapImage.UriSource = new Uri(Property.ImagePath);
					bitmapImage.EndInit();
					iconImage.Source = bitmapImage;
					return;
				}
				else
				{
					// Without a custom image file, a built-in icon is picked by material type; any
					// other type returns and leaves the icon unchanged.
					string imgFileName = "";
					switch (Property.StandardType)
					{
						case StandardType.eStandardTypeLumber:
							imgFileName = StandardManagerResources.StandardTreeViewItemImageDirname + StandardManagerResources.StandardTreeViewItemImageFileNameIbaraki;
							break;
						case StandardType.eStandardTypePineBoard:
							imgFileName = StandardManagerResources.StandardTreeViewItemImageDirname + StandardManagerResources.StandardTreeViewItemImageFileNameMatuIta;
							break;
						case StandardType.eStandardTypePlywood:
							imgFileName = StandardManagerResources.StandardTreeViewItemImageDirname + StandardManagerResources.StandardTreeViewItemImageFileNameGouhan;
							break;
						case StandardType.eStandardTypeCylinder:
							imgFileName = StandardManagerResources.StandardTreeViewItemImageDirname + StandardManagerResources.StandardTreeViewItemImageFileNameEnzyou;
							break;
						case StandardType.eStandardTypeRoundBoard:
							imgFileName = StandardManagerResources.StandardTreeViewItemImageDirname + StandardManagerResources.StandardTreeViewItemImageFileNameEnban;
							break;
						default:
							return;
					}

					// A relative URI is built from the resource base path, the directory name and
					// the file name chosen above.
					iconImage.Source = new BitmapImage(new Uri(StandardManagerResources._2xStandardTreeViewItemUriImageFilePath + imgFileName, UriKind.Relative));
						return;
					
				}
			}
		}



		//------------------------------------------------------------
		// コンストラクタ
		//------------------------------------------------------------
		public StandardTreeViewItem()
        {
        }


        /// <summary>
        /// The copy gets a new _2xStandard built from the source's data rather than the same
        /// instance; child items are not copied.
        /// </summary>
        public StandardTreeViewItem(StandardTreeViewItem item)
        {
            Type = item.Type;
            Property = new _2xStandard(item.Property);
			SetStandardTreeViewItemHeader();
        }


		/// <summary>
        /// 規格オブジェクトを作る際のコンストラクタ
        /// </summary>
        /// <param name="property"></param>
        public StandardTreeViewItem(_2xStandard property, StandardCategoryType type)
        {
            Type = type;
            Property = property;
			SetStandardTreeViewItemHeader();
        }


        public void SetStandardTreeViewItemHeader()
        {
			if (Type == StandardCategoryType.eTypeAll)
			{
				StackPanel panel = new StackPanel();
				panel.Orientation = System.Windows.Controls.Orientation.Horizontal;
				panel.Margin = new Thickness(2, 5, 2, 2);
				Image image = new Image();
				image.Width = 24;
				image.Height = 24;
				panel.Children.Add(image);
				EditableTitleGrid grid = new EditableTitleGrid(Property.Text);
				panel.Children.Add(grid);
				Header = panel;

				// Title is set only after Header is assigned, so the setter can find the title
				// grid; it also writes the same text back to Property and to any children.
				Title = Property.Text;
				SetTreeViewMaterialIcon();
			}
			else if (Type == StandardCategoryType.eTypeSize)
			{
                Title = GetSizeObjectTitle(Property);
                Header = Title;
                FontSize = 14;
                FontWeight = System.Windows.FontWeights.Normal;
            }
        }


        // --------------------------------------------------
        // タイトルの取得
        // --------------------------------------------------
        private string GetSizeObjectTitle(_2xStandard property)
        {
            // Sizes are multiplied by 1000 and shown with "mm". For example, Y=0.038, X=0.089 and
            // Z=1.82 give 38, 89 and 1820 after rounding to one decimal place.
            float y = property.Size.Y * 1000;
            float x = property.Size.X * 1000;
            float z = property.Size.Z * 1000;

            string title = "";
			// This test relies on enum order: every type up to and including plywood shows Y and
			// X, while cylinders and round boards show a radius prefix with Y. Other types start
			// empty and show only the separator, Z and "mm". For example, lumber with the sizes
			// above becomes "38", separator, "89", separator, "1820mm".
			if (property.StandardType <= StandardType.eStandardTypePlywood)
			{
				title = Math.Round(y, 1) + StandardManagerResources.StandardTreeViewItemSizeMultipr + Math.Round(x, 1);
			}
			else if (property.StandardType == StandardType.eStandardTypeCylinder || property.StandardType == StandardType.eStandardTypeRoundBoard)
			{
				title = StandardManagerResources.StandardTreeViewItemSizeRadius + Math.Round(y, 1);
			}
			title += (StandardManagerResources.StandardTreeViewItemSizeMultipr + Math.Round(z, 1) + "mm");
            return title;
        }

        public static string Get2xNameFromLength(float length)
        {
			string tmp = "";
			// Math.Round uses banker's rounding, so 38.4 and 37.5 both become 38, while 18.5
			// becomes 18 and matches no case. Unmatched lengths return the empty string.
			switch ((int)System.Math.Round(length))
			{
				case 19:
					tmp = StandardManagerResources.StandardTreeViewItemSizeFromLengthHalfInchType;
					break;
				case 38:
					tmp = StandardManagerResources.StandardTreeViewItemSizeFromLength1InchType;
					break;
				case 64:
					tmp = StandardManagerResources.StandardTreeViewItemSizeFromLength2inchtype64;
					break;
				case 89:
					tmp = StandardManagerResources.StandardTreeViewItemSizeFromLength3InchType;
					break;
				case 140:
					tmp = StandardManagerResources.StandardTreeViewItemSizeFromLength4InchType;
					break;
				case 184:
					tmp = StandardManagerResources.StandardTreeViewItemSizeFromLength6InchType;
					break;
				case 235:
					tmp = StandardManagerResources.StandardTreeViewItemSizeFromLength8InchType;
					break;
				case 286:
					tmp = StandardManagerResources.StandardTreeViewItemSizeFromLength10inchtype;
					break;
				default:
					break;
			}
			return tmp;
		}
    }
}
