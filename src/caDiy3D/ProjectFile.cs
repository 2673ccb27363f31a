#region using ...
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Media;
using System.Xml.Serialization;

using App.Strings;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// 図面ファイル (XML, UTF-8)。オブジェクトと板取表 (_2xFile) に、レイヤー・カメラ・ブーリアンのメッシュ・写真の画像・
    /// 表示設定を加えて保存する。保存・上書き・自動保存 (TEMPFILE) は Save、読み込み・マージ・復元は MainWindow.LoadFile。
    /// A file written before a list or a setting existed reads back with the empty list or the default below.
    /// </summary>
    [XmlInclude(typeof(_2xCylinder)), XmlInclude(typeof(_2xRoundBoard))]
    public class ProjectFile : _2xFile
    {
        #region 保存項目
        /// <summary>ルール名 (空なら読み込んだ側の名前を変えない)</summary>
        public string user;
        /// <summary>図面のカメラ (マージでは使わない)</summary>
        public ViewCamera camera = new ViewCamera();
        public List<_2xLayerInfoItem> listLayer = new List<_2xLayerInfoItem>();
        /// <summary>ブーリアン結果のメッシュ。オブジェクトとは MeshInfoID で結ぶ。</summary>
        public List<_2xBooleanMeshInfo> listBooleanMeshInfo = new List<_2xBooleanMeshInfo>();
        /// <summary>写真の画像。オブジェクトとは ImageBase64ID で結ぶ。</summary>
        public List<_2xPictureImageInfo> listPictureImageInfo = new List<_2xPictureImageInfo>();
        public TextSize ObjectTextSize = TextSize.e_TextSizeMedium;
        public bool ObjectTextBillboard;
        public PersMode Perspective = PersMode.e_PersWeak;
        #endregion

        public ProjectFile()
        {
        }

        /// <summary>
        /// 図面の内容から作る。ブーリアン結果のメッシュは番号 (1, 2, ...) を振って listBooleanMeshInfo へ分けて持つ;
        /// the objects keep the number in MeshInfoID, which LoadFile matches to put the mesh back.
        /// 写真と文字の板 (画像なし) も同じく ImageBase64ID で listPictureImageInfo に一つずつ持つ: LoadFile keeps only a
        /// picture whose record it finds.
        /// </summary>
        public ProjectFile(IEnumerable<SceneObject> objects, ViewCamera camera)
        {
            this.camera = camera;
            int meshInfoID = 0;
            int imageID = 0;
            foreach (SceneObject model in objects)
            {
                ModelSource source = model as ModelSource;
                if (source != null && model.ModelType == ModelType.eModelTypeBoolean)
                {
                    source.MeshInfoID = ++meshInfoID;
                    listBooleanMeshInfo.Add(new _2xBooleanMeshInfo(source));
                }
                PictureModel picture = model as PictureModel;
                if (picture != null)
                {
                    picture.ImageBase64ID = ++imageID;
                    listPictureImageInfo.Add(new _2xPictureImageInfo { ImageBase64ID = imageID, ImageBase64 = picture.ImageBase64 });
                }
                listObject.Add(model);
            }
        }

        /// <summary>
        /// ファイルへ書く。XML は先にメモリへ作るので、書けないオブジェクトがあっても既存のファイルは壊れない。
        /// </summary>
        public void Save(string FileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ProjectFile));
            using (MemoryStream ms = new MemoryStream())
            {
                using (StreamWriter sw = new StreamWriter(ms, new UTF8Encoding(false)))
                {
                    serializer.Serialize(sw, this);
                }
                File.WriteAllBytes(FileName, ms.ToArray());
            }
        }
    }

    /// <summary>
    /// レイヤー一つ (ファイル保存用): 番号・名前・色・表示・ロック・カメラと、カメラを登録した時に見えていたレイヤー。
    /// </summary>
    public class _2xLayerInfoItem
    {
        public int LayerID;
        public string LayerText = "";
        /// <summary>"#AARRGGBB"。空ならレイヤー色なし (読み込み側が既定の色を付ける)。</summary>
        public string LayerColor = "";
        public bool IsLayerVisible = true;
        public bool IsLocked;
        public ViewCamera Camera;
        public List<int> VisibleLayers = new List<int>();

        public _2xLayerInfoItem()
        {
        }

        /// <summary>
        /// レイヤー一覧の項目の内容を写し取る (保存の前に)。
        /// A method, not a constructor: XmlSerializer looks at every constructor's parameters, and LayerListItem is WPF.
        /// </summary>
        public void SetInfo(LayerListItem item)
        {
            LayerID = item.LayerID;
            LayerText = item.LayerText;
            SolidColorBrush brush = item.LayerColor as SolidColorBrush;
            LayerColor = brush == null ? "" : brush.Color.ToString();
            IsLayerVisible = item.IsLayerVisible;
            IsLocked = item.IsLocked;
            Camera = item.Camera;
            VisibleLayers = new List<int>(item.VisibleLayers);
        }

        /// <summary>
        /// レイヤー一覧の項目へ写す
        /// </summary>
        public void GetInfo(LayerListItem item)
        {
            item.LayerID = LayerID;
            item.LayerText = LayerText;
            item.LayerColor = string.IsNullOrEmpty(LayerColor) ? null : new SolidColorBrush((Color)ColorConverter.ConvertFromString(LayerColor));
            item.IsLayerVisible = IsLayerVisible;
            item.IsLocked = IsLocked;
            item.Camera = Camera;
            item.VisibleLayers = new List<int>(VisibleLayers);
        }
    }

    /// <summary>
    /// ブーリアン結果のメッシュ (ファイル保存用)
    /// </summary>
    public class _2xBooleanMeshInfo
    {
        public int MeshInfoID;
        public string MeshVertexStr = "";
        public List<FaceInfo> MeshFaceInfo = new List<FaceInfo>();

        public _2xBooleanMeshInfo()
        {
        }

        public _2xBooleanMeshInfo(ModelSource source)
        {
            MeshInfoID = source.MeshInfoID;
            MeshVertexStr = source.MeshVertexStr;
            MeshFaceInfo = source.MeshFaceInfo;
        }
    }

    /// <summary>
    /// 写真の画像 (ファイル保存用, Base64)
    /// </summary>
    public class _2xPictureImageInfo
    {
        public int ImageBase64ID;
        public string ImageBase64 = "";
    }
}
