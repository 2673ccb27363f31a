/*
 * Models a DIY stock item as a mesh built from its cross-section, with weight and price scaled
 * from a catalogue entry. The constructors copy data from another object or a DiyMaterialInfo and
 * then call makeShape. makeShape rebuilds vertices and faces through SetDiyMaterialVertex, which
 * extrudes the rectangles returned by Section, and then recomputes weight, price, area and bounds.
 * Setting MaterialType or MinimumThickness also rebuilds, so mesh and price follow every change to
 * those two. The protected members after the properties are aliases onto base-class members.
 */
#region using ...
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// DIY材料 (スチール・アルミの形材、波板、金網)。形材は断面 (Size.X 幅 x Size.Y 高さ、板厚 MinimumThickness) を
    /// 長さ Size.Z に押し出した形。重量と価格は規格 (StandardSize) の値を長さ (板状の材料は面積) の比で按分する。
    /// </summary>
    [XmlInclude(typeof(_2xWireMesh))]
    public class _2xDiyMaterial : ModelObject
    {
        private DiyMaterialType m_MaterialType = DiyMaterialType.diyMatTypeSteelMaterial1;
        private float m_MinimumThickness = 0.002f;

        #region プロパティー
        public DiyMaterialType MaterialType { get { return m_MaterialType; } set { m_MaterialType = value; makeShape(); } }
        /// <summary>板厚 (金網は線の太さ)</summary>
        public float MinimumThickness { get { return m_MinimumThickness; } set { m_MinimumThickness = value; makeShape(); } }
        /// <summary>規格サイズでの重量 g</summary>
        public float StandardWeight { get; set; }
        public string MakerName { get; set; } = "";
        public string MakerURL { get; set; } = "";
        /// <summary>変更できる寸法 (0: 変更不可)。形材は長さだけ、板状の材料 (波板・金網) は幅と長さ。</summary>
        [XmlIgnore]
        public Vector3 Edit { get { return IsSheet ? new Vector3(1f, 0f, 1f) : new Vector3(0f, 0f, 1f); } }
        /// <summary>色の不透明度だけを変える</summary>
        [XmlIgnore]
        public float Diffuse_A { set { Color4 c = Diffuse; Diffuse = new Color4(c.R, c.G, c.B, value); } }
        /// <summary>
        /// Depends on enum order: every type declared at or after diyMatTypeWaveBoard1 counts as a
        /// sheet.
        /// </summary>
        bool IsSheet { get { return m_MaterialType >= DiyMaterialType.diyMatTypeWaveBoard1; } }
        #endregion

        #region 基底の名前
        protected float Ambient = 0.3f;
        protected float shininess = 32f;
        protected float diffuse { get { return Specular; } }
        protected Color4 color { get { return Diffuse; } }
        protected Quaternion rotationQuaternion { get { return m_Quaternion; } }
        protected int indexInArray { get { return UniqueID; } }
        protected bool IsSelected { get { return Selected; } }
        /// <summary>配置中 (マウスの下) の強調</summary>
        protected bool IsLocationForGrid { get { return Hot; } }
        /// <summary>メッシュが作れなかった (寸法に対して網目が大きすぎる等)</summary>
        protected bool IsVertexError { get { return MeshFaceInfo == null || MeshFaceInfo.Count == 0; } }
        /// <summary>
        /// Returns a reference to the field, so assigning through vertex replaces m_Vertices
        /// itself.
        /// </summary>
        protected ref Vector3[] vertex => ref m_Vertices;
        protected List<FaceInfo> faceinfo { get { return m_Faces; } }
        protected int displayListId { get { return m_FaceList; } set { m_FaceList = value; } }
        protected float CurrentSurfaceArea { set { SurfaceArea = value; } }
        #endregion

        /// <summary>
        /// Builds no shape here. XmlSerializer needs this parameterless form, and each MaterialType
        /// or MinimumThickness setter it later calls does the rebuild.
        /// </summary>
        public _2xDiyMaterial()
        {
            m_ModelType = ModelType.eModelTypeDiyMaterial;
        }

        public _2xDiyMaterial(DiyMaterialInfo info) : this(null, info)
        {
        }

        public _2xDiyMaterial(SceneObject model) : base(model)
        {
            _2xDiyMaterial diy = model as _2xDiyMaterial;
            if (diy != null)
            {
                // Only the fields declared in this class are copied here; makeShape then rebuilds
                // from the current m_Size.
                m_MaterialType = diy.m_MaterialType;
                m_MinimumThickness = diy.m_MinimumThickness;
                StandardWeight = diy.StandardWeight;
                MakerName = diy.MakerName;
                MakerURL = diy.MakerURL;
            }
            m_ModelType = ModelType.eModelTypeDiyMaterial;
            makeShape();
        }

        /// <summary>
        /// model (null 可) の属性を引き継ぎ、規格 info の種類・サイズ・色・重量・価格にする
        /// </summary>
        public _2xDiyMaterial(SceneObject model, DiyMaterialInfo info) : base(model)
        {
            m_ModelType = ModelType.eModelTypeDiyMaterial;
            m_MaterialType = info.Type;
            m_MinimumThickness = info.Thickness;
            // Size and StandardSize start equal, so the ratio in SetWeightPrice is 1 until the
            // size is edited.
            m_Size = m_StandardSize = info.Size;
            Diffuse = info.Color;
            Specular = info.Speculer;
            StandardWeight = info.Weight;
            UnitPrice = info.Price;
            CommentText = info.Name;
            MakerName = info.MakerName;
            MakerURL = info.URL;
            makeShape();
        }

        #region 形状
        /// <summary>
        /// 形状を作り直す (SetDiyMaterialVertex)、重量価格・面積・境界箱を更新する
        /// </summary>
        public override void makeShape()
        {
            m_Vertices = new Vector3[0];
            m_Faces = new List<FaceInfo>();
            SetDiyMaterialVertex();
            // Weight and price come from m_Size and the standard values, not from the new mesh.
            SetWeightPrice();
            SetSurfaceArea_AABB(true, true);
        }

        /// <summary>
        /// 断面の長方形 (左下・右上) を Z 方向に押し出して形状と表示リストを作る
        /// </summary>
        public virtual void SetDiyMaterialVertex()
        {
            List<Vector3> v = new List<Vector3>();
            List<FaceInfo> faces = new List<FaceInfo>();
            // The extrusion is centred, so Z runs from -Size.Z/2 to +Size.Z/2.
            float hz = m_Size.Z / 2f;
            foreach (Vector4 r in Section())
            {
                int b = v.Count;
                for (int i = 0; i < 8; i++)
                {
                    // Corner order per rectangle: 0 (left, bottom), 1 (right, bottom), 2 (right,
                    // top) and 3 (left, top) at z = -hz; 4 to 7 are the same corners at z = +hz.
                    v.Add(new Vector3((i % 4 == 0 || i % 4 == 3) ? r.X : r.Z, (i % 4) < 2 ? r.Y : r.W, i < 4 ? -hz : hz));
                }
                // Each box gets six quads: the -z end (listed in reverse), the +z end, then the
                // bottom, top, right and left sides. b shifts the local indices into the shared
                // vertex list.
                foreach (int[] f in new[] { new[] { 3, 2, 1, 0 }, new[] { 4, 5, 6, 7 }, new[] { 0, 1, 5, 4 }, new[] { 3, 7, 6, 2 }, new[] { 1, 2, 6, 5 }, new[] { 0, 4, 7, 3 } })
                {
                    faces.Add(MakeFace(v, f.Select(i => i + b).ToArray(), true));
                }
            }
            m_Vertices = v.ToArray();
            m_Faces = faces;
            BuildFaceList(ModelDrawMode.eDrawFaceOnly, ref m_Vertices, m_Faces);
            BuildLineList(true, ref m_Vertices, m_Faces);
            BuildLineList(false, ref m_Vertices, m_Faces);
        }

        /// <summary>
        /// 断面を重ならない長方形 (X:左 Y:下 Z:右 W:上、中心が原点) に分けたもの。板厚が断面に収まらないときは中実の長方形。
        /// </summary>
        IEnumerable<Vector4> Section()
        {
            // Example for a square pipe with Size.X = Size.Y = 0.03 and e = 0.002: w = h = 0.015,
            // giving full-width strips at y -0.015..-0.013 and 0.013..0.015, with side walls at x
            // -0.015..-0.013 and 0.013..0.015 between them, so no rectangles overlap.
            float w = m_Size.X / 2f, h = m_Size.Y / 2f, e = m_MinimumThickness;
            Vector4 bottom = new Vector4(-w, -h, w, -h + e), top = new Vector4(-w, h - e, w, h);
            // Uses one solid block when there is no thickness, when the two walls would meet or
            // cross (2e at least the smaller side), or for sheets.
            if (e <= 0 || e * 2 >= Math.Min(m_Size.X, m_Size.Y) || IsSheet)
            {
                return new[] { new Vector4(-w, -h, w, h) };
            }
            switch (m_MaterialType)
            {
                case DiyMaterialType.diyMatTypeSteelMaterial1:      // アングル
                case DiyMaterialType.diyMatTypeAlumiMaterial1:
                    // A full-width bottom strip with a left wall standing on it.
                    return new[] { bottom, new Vector4(-w, -h + e, -w + e, h) };
                case DiyMaterialType.diyMatTypeSteelMaterial2:      // フラットバー
                case DiyMaterialType.diyMatTypeAlumiMaterial2:
                    return new[] { bottom };
                case DiyMaterialType.diyMatTypeSteelMaterial3:      // 角パイプ
                case DiyMaterialType.diyMatTypeAlumiMaterial3:
                    return new[] { bottom, top, new Vector4(-w, -h + e, -w + e, h - e), new Vector4(w - e, -h + e, w, h - e) };
                case DiyMaterialType.diyMatTypeSteelMaterial5:      // H形 (縦2本と中央の横)
                    // The two flanges take the full height; the web is e thick, centred on y = 0,
                    // and fills only the gap between them.
                    return new[] { new Vector4(-w, -h, -w + e, h), new Vector4(w - e, -h, w, h), new Vector4(-w + e, -e / 2f, w - e, e / 2f) };
                case DiyMaterialType.diyMatTypeSteelMaterial7:      // T形
                    // A full-width top flange with a centred stem e wide below it.
                    return new[] { top, new Vector4(-e / 2f, -h, e / 2f, h - e) };
                default:                                            // C形・チャンネル
                    // A bottom strip with two side walls on it, open at the top.
                    return new[] { bottom, new Vector4(-w, -h + e, -w + e, h), new Vector4(w - e, -h + e, w, h) };
            }
        }

        /// <summary>
        /// 規格の重量と単価を長さ (板状の材料は面積) の比で按分する。価格は 10 未満を切り捨てる。
        /// </summary>
        public override void SetWeightPrice()
        {
            // Example: a standard length of 1.8 and a size of 0.9 give a ratio of 0.5. A zero
            // standard dimension gives a ratio of 1 instead of dividing by zero.
            float ratio = IsSheet ? (m_StandardSize.X * m_StandardSize.Z > 0 ? m_Size.X * m_Size.Z / (m_StandardSize.X * m_StandardSize.Z) : 1f) : (m_StandardSize.Z > 0 ? m_Size.Z / m_StandardSize.Z : 1f);
            m_Weight = StandardWeight * ratio;
            // Price is truncated to tens: UnitPrice 1234 at ratio 0.5 gives 617, then 61, then
            // 610. Weight is not rounded.
            m_Price = (int)(UnitPrice * ratio / 10) * 10;
        }
        #endregion

        #region 描画
        /// <summary>
        /// 面を描く。bFill が false なら各面の輪郭だけを線で描く。
        /// </summary>
        protected void DrawFace(bool bFill, ref Vector3[] vertex, List<FaceInfo> faces)
        {
            foreach (FaceInfo f in faces)
            {
                // Each face is a separate primitive in its stored index order, drawn filled as a
                // polygon or outlined as a closed loop.
                GL.Begin(bFill ? PrimitiveType.Polygon : PrimitiveType.LineLoop);
                for (int i = 0; i < f.nVertex; i++)
                {
                    GL.Vertex3(vertex[f.indices[i]]);
                }
                GL.End();
            }
        }

        /// <summary>
        /// 選択判定用に外形の面を塗る
        /// </summary>
        protected void DrawObjectBound()
        {
            // No colour or other state is set here; drawing uses whatever the caller has current.
            DrawFace(true, ref m_Vertices, m_Faces);
        }
        #endregion
    }
}
