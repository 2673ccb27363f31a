/*
 * ModelSource is a part whose mesh comes from outside (imports, boolean results, generated
 * hardware) and is stored in the inherited vertex and face fields. The mesh properties are not
 * serialized and turn null into empty collections, so later code can read Length or Count without
 * checks. The copy constructor carries over the original type, mesh file number and its own copy
 * of the snap points, then works out weight and price. makeShape stretches the mesh along each
 * axis to fit m_Size before calling the base shape code.
 */
#region using ...
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using OpenTK;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// メッシュ (頂点と面) を外から受け取る部材: インポートしたモデルとブーリアン結果。メッシュは SceneObject の形状そのもの。
    /// </summary>
    public partial class ModelSource : SceneObject
    {
        /// <summary>
        /// Starts as polygon, so a part made with the parameterless constructor counts as a
        /// polygon.
        /// </summary>
        private ModelType m_OriginalModelType = ModelType.eModelTypePolygon;
        /// <summary>元の部材の種類 (ブーリアン結果・インポートモデルの集計用)。形が種類で決まる部材では自分の種類。</summary>
        public ModelType OriginalModelType { get { return HasOwnShape ? m_ModelType : m_OriginalModelType; } set { m_OriginalModelType = value; } }
        /// <summary>図面ファイルでメッシュを別に保存するときの番号</summary>
        public int MeshInfoID { get; set; }
        /// <summary>スナップ点 (ローカル)</summary>
        [XmlIgnore] public Vector3[] SnapVertex { get; set; }

        /// <summary>
        /// A null value becomes an empty array, so makeShape's Length check never meets null.
        /// </summary>
        [XmlIgnore]
        public virtual Vector3[] MeshVertex { get { return m_Vertices; } set { m_Vertices = value ?? new Vector3[0]; } }
        [XmlIgnore]
        public virtual List<FaceInfo> MeshFaceInfo { get { return m_Faces; } set { m_Faces = value ?? new List<FaceInfo>(); } }

        /// <summary>
        /// 頂点の文字列形式 "x,y,z/x,y,z/..."
        /// </summary>
        [XmlIgnore]
        public string MeshVertexStr
        {
            get { return string.Join("/", m_Vertices.Select(VecToStr)); }
            // Null or an empty string gives a mesh with no vertices; otherwise there is one vertex
            // per '/'-separated piece.
            set { m_Vertices = string.IsNullOrEmpty(value) ? new Vector3[0] : value.Split('/').Select(StrToVec).ToArray(); }
        }

        public ModelSource()
        {
            m_ModelType = ModelType.eModelTypePolygon;
        }

        /// <summary>
        /// 属性とメッシュを引き継ぎ、重量と価格を求める
        /// </summary>
        public ModelSource(SceneObject model) : base(model)
        {
            ModelSource source = model as ModelSource;
            // A ModelSource keeps the source's original type, any other part records its own type
            // (a lumber turned into a mesh still counts as lumber), and a null model falls back to
            // this object's type.
            OriginalModelType = source != null ? source.OriginalModelType : model == null ? m_ModelType : model.ModelType;
            if (source != null)
            {
                MeshInfoID = source.MeshInfoID;
                // Cloned so the two parts never share one snap point array.
                SnapVertex = source.SnapVertex == null ? null : (Vector3[])source.SnapVertex.Clone();
            }
            // Runs after all inherited data has been copied, so weight and price come from the
            // copied mesh and size.
            SetWeightPrice();
        }

        protected override void CopyOwnData(SceneObject source)
        {
            // Replaces the array reference this object holds with its own copy, so later edits to
            // its snap points do not reach any other object holding the same array.
            if (SnapVertex != null)
            {
                SnapVertex = (Vector3[])SnapVertex.Clone();
            }
        }

        /// <summary>
        /// メッシュの部材 (ブーリアン・インポート・歯車など) は、大きさ (寸法の変更) に合わせてメッシュを各軸で伸縮し、重量も求め直す
        /// </summary>
        public override void makeShape()
        {
            // Only parts without a type-defined shape and with at least one vertex are rescaled.
            if (!HasOwnShape && m_Vertices.Length > 0)
            {
                Vector3 min = m_Vertices.Aggregate(Vector3.ComponentMin), max = m_Vertices.Aggregate(Vector3.ComponentMax), extent = max - min, center = (min + max) / 2f;
                // Scale is size divided by current extent per axis; for example, an extent of 0.2
                // and a size of 0.4 on X gives 2. An axis with zero extent (a flat mesh) keeps 1,
                // which avoids dividing by zero.
                Vector3 scale = new Vector3(extent.X > 0 ? m_Size.X / extent.X : 1f, extent.Y > 0 ? m_Size.Y / extent.Y : 1f, extent.Z > 0 ? m_Size.Z / extent.Z : 1f);
                // An exact match skips the rebuild, so calling makeShape again without a size
                // change costs no new display lists.
                if (scale != Vector3.One)
                {
                    // 箱の中心のまわりに (ブーリアン結果のメッシュは原点が中心とは限らない)
                    m_Vertices = m_Vertices.Select(v => center + Vector3.Multiply(v - center, scale)).ToArray();
                    List<Vector3> vertex = m_Vertices.ToList();
                    // Face indices stay the same, but normals are recomputed because scaling axes
                    // by different amounts changes face directions.
                    m_Faces = m_Faces.Select(f => new FaceInfo(f) { FaceNormalize = MakeFace(vertex, f.indices, true).FaceNormalize }).ToList();
                    CreateBooleanDisplayList();
                    SetWeightPrice();
                }
            }
            // The base shape code runs in every case, whether or not the mesh was rescaled.
            base.makeShape();
        }

        /// <summary>
        /// メッシュから表示リストを作る (読み込み・ブーリアンの後)
        /// </summary>
        public void CreateBooleanDisplayList()
        {
            // Rebuilds the face list and both line lists from the current mesh, so it has to run
            // after any change to the vertices or faces, as Import and makeShape do.
            BuildFaceList(ModelDrawMode.eDrawFaceOnly, ref m_Vertices, m_Faces);
            BuildLineList(true, ref m_Vertices, m_Faces);
            BuildLineList(false, ref m_Vertices, m_Faces);
        }
    }
}
