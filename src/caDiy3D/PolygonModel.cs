#region using ...
using App.Strings;
using System.Collections.Generic;
using System.Linq;

using OpenTK;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// ポリゴンライブラリ (MeshStore) のモデルを置いた部材。メッシュは MeshStore が持ち、
    /// この部材は名前・メッシュ番号・スナップ点と、大きさ (境界箱) を持つ。形状はメッシュを大きさに合わせたもの。
    /// </summary>
    public class PolygonModel : ModelObject
    {
        /// <summary>モデルのファイル名 (MeshStore の鍵)</summary>
        public string ModelName { get; set; } = "";
        private int m_ListPolygon = -1;
        /// <summary>MeshStore のメッシュ番号 (負なら未生成)。変えると形状をそのメッシュで作り直す</summary>
        public int ListPolygon { get { return m_ListPolygon; } set { m_ListPolygon = value; makeShape(); } }
        /// <summary>稜線の表示リスト (MeshStore が作る)</summary>
        public int ListLine { get; set; } = -1;
        /// <summary>スナップ点が無いモデルの辺の分割数</summary>
        public Vector3 DivEdge { get; set; } = Vector3.One;
        /// <summary>インポートしたモデルの実体 (規格登録用)</summary>
        [System.Xml.Serialization.XmlIgnore]
        public ModelSource InportPartObject { get; set; }

        public PolygonModel()
        {
            m_ModelType = ModelType.eModelTypePolygon;
        }

        public PolygonModel(SceneObject model) : base(model)
        {
            m_ModelType = ModelType.eModelTypePolygon;
            PolygonModel p = model as PolygonModel;
            if (p != null)
            {
                ModelName = p.ModelName;
                ListPolygon = p.ListPolygon;
                ListLine = p.ListLine;
                DivEdge = p.DivEdge;
                InportPartObject = p.InportPartObject;
            }
            makeShape();
        }

        public PolygonModel(string name, int meshId, Vector3 div) : this()
        {
            ModelName = name;
            ListPolygon = meshId;
            DivEdge = div;
        }

        /// <summary>
        /// snap: スナップ点 (ローカル)、aabb: 境界箱の頂点
        /// </summary>
        public PolygonModel(string name, int meshId, List<Vector3> snap, List<Vector3> aabb) : this()
        {
            ModelName = name;
            ListPolygon = meshId;
            AddSnapVertex(snap);
            if (aabb != null && aabb.Count > 0)
            {
                Vector3 min = aabb.Aggregate(Vector3.ComponentMin), max = aabb.Aggregate(Vector3.ComponentMax);
                m_Size = m_StandardSize = max - min;
            }
            makeShape();
        }

        public void AddSnapVertex(List<Vector3> snap)
        {
            if (snap != null)
            {
                SnapVertex = (SnapVertex ?? new Vector3[0]).Concat(snap).ToArray();
            }
        }

        /// <summary>
        /// 形状は MeshStore が読み込んだメッシュを各軸で大きさに伸縮したもの (メッシュがまだ無ければ境界箱の直方体):
        /// 描画・面積・境界箱・OBB・体積の計算に使う
        /// </summary>
        public override void makeShape()
        {
            MeshInfoItem mesh;
            if (MeshStore.LoadedItems.TryGetValue(m_ListPolygon, out mesh) && mesh.MeshVertex != null && mesh.MeshVertex.Count > 0)
            {
                Vector3 extent = mesh.MeshVertex.Aggregate(Vector3.ComponentMax) - mesh.MeshVertex.Aggregate(Vector3.ComponentMin);
                Vector3 scale = new Vector3(extent.X > 0 ? m_Size.X / extent.X : 1f, extent.Y > 0 ? m_Size.Y / extent.Y : 1f, extent.Z > 0 ? m_Size.Z / extent.Z : 1f);
                List<Vector3> vertex = mesh.MeshVertex.Select(v => Vector3.Multiply(v, scale)).ToList();
                m_Vertices = vertex.ToArray();
                m_Faces = mesh.MeshFaceInfo.Select(f => new FaceInfo(f) { FaceNormalize = MakeFace(vertex, f.indices, true).FaceNormalize }).ToList();
            }
            else
            {
                ModelType type = m_ModelType;
                m_ModelType = ModelType.eModelTypeBox;
                List<Vector3> vertex = new List<Vector3>();
                List<FaceInfo> faces = new List<FaceInfo>();
                BuildShape(m_Size, ref vertex, ref faces);
                m_ModelType = type;
            }
            BuildFaceList(ModelDrawMode.eDrawFaceOnly, ref m_Vertices, m_Faces);
            BuildLineList(true, ref m_Vertices, m_Faces);
            BuildLineList(false, ref m_Vertices, m_Faces);
            SetWeightPrice();
            SetSurfaceArea_AABB(true, true);
        }

        /// <summary>
        /// 比重欄はモデルの規格サイズでの重量 (g)。重量・価格は規格サイズとの体積比で按分する。
        /// </summary>
        public override void SetWeightPrice()
        {
            float std = m_StandardSize.X * m_StandardSize.Y * m_StandardSize.Z;
            float ratio = std > 0 ? m_Size.X * m_Size.Y * m_Size.Z / std : 1f;
            m_Weight = m_SpecificGravity * ratio;
            m_Price = (int)(UnitPrice * ratio / 10) * 10;
        }
    }
}
