/*
 * Holds one drawing object's placement, size, cut angles, corner rounding and mesh, stores them in
 * XML as invariant-culture comma strings, and derives weight, price, area and bounding boxes from
 * the mesh. Setters of size, cut and rounding data rebuild the shape through makeShape, while
 * Location and Quaternion refresh the snapping OBB instead. Length editing runs through
 * LengthChange, which rewrites one size component and returns the centre shift that keeps one end
 * in place. The real edit applies that shift to the size and location; the preview records it in
 * the virtual fields and moves only the OBB. AABB_Min and AABB_Max stay as last computed by
 * SetSurfaceArea_AABB, so the world bounds reflect that call and not later shape changes.
 */
#region using ...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

using OpenTK;
using OpenTK.Graphics;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// オブジェクトの描き方
    /// </summary>
    public enum ModelDrawStyle
    {
        eStyleNormal,
        eStyleEdge,
        eStyleNone,
    }

    /// <summary>
    /// 図面上のオブジェクトの基底。位置・回転・サイズ・色・レイヤー・グループ・切断角・角丸・選択状態・固有IDを持ち、
    /// 形状 (ローカル頂点と面) を作り、GL の表示リストで描画する。既定の形状は角材・板の直方体。
    /// Sizes are in metres; weights in grams (cm^3 x specific gravity); prices in the unit price's currency.
    /// </summary>
    [XmlInclude(typeof(ModelSource)), XmlInclude(typeof(ModelObject)), XmlInclude(typeof(LumberModel)), XmlInclude(typeof(BoardModel))]
    [XmlInclude(typeof(PolygonModel)), XmlInclude(typeof(BooleanModel))]
    public partial class SceneObject
    {
        #region フィールド
        protected ModelType m_ModelType = ModelType.eModelTypeLumber;        // 種類
        protected Vector3 m_Size = new Vector3(0.03f, 0.04f, 0.9f);      // サイズ
        protected Vector3 m_StandardSize = new Vector3(0.03f, 0.04f, 0.9f);      // 規格サイズ (価格の基準)
        protected float m_SpecificGravity = 0.5f;                                   // 比重
        protected float m_Weight;                                          // 重量
        protected float m_Price;                                          // 価格
        protected Vector3 m_Location;                                        // 位置 (中心)
        protected Quaternion m_Quaternion = Quaternion.Identity;               // 回転
        protected float[] m_RoundSizes = new float[4];                         // 角丸サイズ
        protected int[] m_RoundModes = new int[4];                             // 角丸モード (0:丸 1:面取り)
        protected float[] m_CutAngles = new float[4];                         // 切断角 (度) [端0 Y, 端0 XZ, 端1 Y, 端1 XZ]
        protected Vector3[] m_Vertices = new Vector3[0];                     // ローカル頂点
        protected List<FaceInfo> m_Faces = new List<FaceInfo>();          // 面
        /// <summary>
        /// Display-list handles; -1 marks that no list is built, which is also the state copies
        /// start in.
        /// </summary>
        protected int m_FaceList = -1;                                       // 面の表示リスト
        protected int m_EdgeList = -1;                                       // 稜線の表示リスト
        protected int m_ShadowList = -1;                                       // 影の表示リスト
        protected OBB m_OBB = new OBB();                                // スナップ判定用の有向境界箱
        protected Vector3 m_VirtualSize;                                        // 仮サイズ (寸法変更のプレビュー)
        protected Vector3 m_VirtualShift;                                        // 仮サイズによる位置のずれ
        /// <summary>
        /// Filled only by SetWorldVertex, so it holds world positions as of that call, not of later
        /// moves.
        /// </summary>
        protected Vector3[] m_WorldVertices = new Vector3[0];                     // ワールド頂点
        /// <summary>
        /// Process-wide counter behind UniqueID; each constructed or cloned object takes the next
        /// value.
        /// </summary>
        private static int s_NextUniqueID = 1;
        #endregion

        #region プロパティー
        public ModelType ModelType { get { return m_ModelType; } set { m_ModelType = value; } }
        [XmlIgnore]
        public virtual Vector3 Size { get { return m_Size; } set { m_Size = value; makeShape(); } }
        [XmlElement("Size")]
        public virtual string SizeStr { get { return VecToStr(m_Size); } set { m_Size = StrToVec(value); makeShape(); } }
        [XmlElement("CutValue")]
        public virtual string CutValueStr { get { return string.Join(",", m_CutAngles.Select(f => f.ToString(CultureInfo.InvariantCulture))); } set { ParseInto(value, m_CutAngles); makeShape(); } }
        [XmlElement("RoundValue")]
        public virtual string RoundValueStr { get { return string.Join(",", m_RoundSizes.Select(f => f.ToString(CultureInfo.InvariantCulture))); } set { ParseInto(value, m_RoundSizes); makeShape(); } }
        [XmlElement("RoundModes")]
        public virtual string RoundModeStr { get { return string.Join(",", m_RoundModes); } set { var v = value.Split(','); for (int i = 0; i < v.Length && i < m_RoundModes.Length; i++) m_RoundModes[i] = int.Parse(v[i]); makeShape(); } }
        [XmlIgnore]
        public Vector3 StandardSize { get { return m_StandardSize; } set { m_StandardSize = value; } }
        [XmlElement("StandardSize")]
        public string StandardSizeStr { get { return VecToStr(m_StandardSize); } set { m_StandardSize = StrToVec(value); } }
        [XmlIgnore]
        public Vector3 Location { get { return m_Location; } set { m_Location = value; SetOBB(); } }
        [XmlElement("Location")]
        public string LocationStr { get { return VecToStr(m_Location); } set { m_Location = StrToVec(value); } }
        [XmlIgnore]
        public Quaternion Quaternion { get { return m_Quaternion; } set { m_Quaternion = value; SetOBB(); if (AutoCalculation) SetSurfaceArea_AABB(false, false); } }
        [XmlElement("Quaternion")]
        public string QuaternionStr { get { return FormattableString.Invariant($"{m_Quaternion.X},{m_Quaternion.Y},{m_Quaternion.Z},{m_Quaternion.W}"); } set { var v = value.Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray(); Quaternion = new Quaternion(v[0], v[1], v[2], v[3]); } }
        [XmlIgnore]
        public Color4 Diffuse { get; set; } = new Color4(1f, 1f, 0.8f, 1f);
        [XmlElement("Diffuse")]
        public string DiffuseStr { get { var c = Diffuse; return FormattableString.Invariant($"{c.R},{c.G},{c.B},{c.A}"); } set { var v = value.Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray(); Diffuse = new Color4(v[0], v[1], v[2], v[3]); } }
        public float Specular { get; set; }
        public int TextureID { get; set; }
        public string CommentText { get; set; } = "";
        public float SpecificGravity { get { return m_SpecificGravity; } set { m_SpecificGravity = value; } }
        public float UnitPrice { get; set; }
        /// <summary>価格 (SetWeightPrice で更新)</summary>
        public float Price { get { return m_Price; } set { m_Price = value; } }
        /// <summary>重量 g (SetWeightPrice で更新)</summary>
        public float Weight { get { return m_Weight; } set { m_Weight = value; } }
        public int Layer { get; set; }
        public int GroupID { get; set; }
        public bool GroupCriteria { get; set; }
        /// <summary>グループの基準 (ブーリアンの土台) にできる部材か: 形のある部材 (注記・ネジ・写真・作業用の箱は除く)</summary>
        public bool Criteria { get { return m_ModelType <= ModelType.eModelTypeBoolean; } }
        public ModelDrawStyle Style { get; set; }
        public int UniqueID { get; set; }
        [XmlIgnore] public bool Selected { get; set; }
        [XmlIgnore] public bool Hot { get; set; }
        public bool Hide { get; set; }
        public bool Dummy { get; set; }
        public bool NoAggregated { get; set; }
        public bool AutoCalculation { get; set; } = true;
        [XmlIgnore] public Vector3 SnapSize { get; set; }
        [XmlIgnore] public float[] RoundSizes { get { return m_RoundSizes; } }
        [XmlIgnore] public int[] RoundModes { get { return m_RoundModes; } }
        [XmlIgnore] public float[] CutAngles { get { return m_CutAngles; } }
        /// <summary>表面積 m^2 (SetSurfaceArea_AABB で更新)</summary>
        [XmlIgnore] public float SurfaceArea { get; protected set; }
        /// <summary>回転後の境界箱 (位置を含まない)</summary>
        [XmlIgnore] public Vector3 AABB_Min { get; protected set; }
        [XmlIgnore] public Vector3 AABB_Max { get; protected set; }
        /// <summary>形状のローカルの大きさ (回転前の境界箱、形状が無ければ 0)</summary>
        [XmlIgnore] public Vector3 SurfaceArea_AABB { get { return m_Vertices.Length == 0 ? Vector3.Zero : m_Vertices.Aggregate(Vector3.ComponentMax) - m_Vertices.Aggregate(Vector3.ComponentMin); } }
        [XmlIgnore] public OBB SelectHelper { get { return m_OBB; } }
        /// <summary>
        /// Where the centre would sit after the previewed length change; equals Location once
        /// ResetShapeExec clears the shift.
        /// </summary>
        [XmlIgnore] public Vector3 VirtualLocation { get { return m_Location + m_VirtualShift; } }
        [XmlIgnore] public int FaceCount { get { return m_Faces.Count; } }
        [XmlIgnore] public int VertexCount { get { return m_Vertices.Length; } }
        #endregion

        public SceneObject()
        {
            // XmlSerializer also runs this constructor, so loading advances the counter before the
            // stored UniqueID is assigned over it.
            UniqueID = s_NextUniqueID++;
        }

        /// <summary>
        /// 別のオブジェクトの属性と形状を引き継ぐ (種類とサイズで形が決まる部材は作り直す)。固有IDは新しく振る。
        /// </summary>
        public SceneObject(SceneObject model) : this()
        {
            if (model == null)
            {
                // A null source keeps the field initialisers and builds the default lumber shape
                // from them.
                makeShape();
                return;
            }
            // Selection, hover, GroupCriteria, weight and price are not copied and keep their
            // defaults.
            m_ModelType = model.m_ModelType;
            m_Size = model.m_Size;
            m_StandardSize = model.m_StandardSize;
            m_SpecificGravity = model.m_SpecificGravity;
            m_Location = model.m_Location;
            m_Quaternion = model.m_Quaternion;
            // CopyTo fills this object's own arrays, so later cut and rounding edits on either
            // object stay separate.
            model.m_CutAngles.CopyTo(m_CutAngles, 0);
            model.m_RoundSizes.CopyTo(m_RoundSizes, 0);
            model.m_RoundModes.CopyTo(m_RoundModes, 0);
            m_Vertices = (Vector3[])model.m_Vertices.Clone();
            // Each face gets a new FaceInfo built from the source face rather than sharing the
            // list.
            m_Faces = model.m_Faces.Select(f => new FaceInfo(f)).ToList();
            Diffuse = model.Diffuse;
            Specular = model.Specular;
            TextureID = model.TextureID;
            CommentText = model.CommentText;
            UnitPrice = model.UnitPrice;
            Layer = model.Layer;
            GroupID = model.GroupID;
            Style = model.Style;
            Hide = model.Hide;
            Dummy = model.Dummy;
            NoAggregated = model.NoAggregated;
            AutoCalculation = model.AutoCalculation;
            // Rebuilt after every field is in, so the shape follows the copied type, size, cuts
            // and rounding.
            makeShape();
        }

        #region 複製
        /// <summary>
        /// 同じ型の独立した複製を obj に返す。配列・面・境界箱は新しく作り、表示リストと文字・画像のテクスチャは持たない (描画時に作り直す)。
        /// </summary>
        public virtual void Clone(ref SceneObject obj)
        {
            // MemberwiseClone copies each field as is, so every reference-typed field is replaced
            // below; otherwise both objects would edit the same arrays, faces and OBB.
            SceneObject c = (SceneObject)MemberwiseClone();
            c.m_RoundSizes = (float[])m_RoundSizes.Clone();
            c.m_RoundModes = (int[])m_RoundModes.Clone();
            c.m_CutAngles = (float[])m_CutAngles.Clone();
            c.m_Vertices = (Vector3[])m_Vertices.Clone();
            c.m_WorldVertices = (Vector3[])m_WorldVertices.Clone();
            c.m_Faces = m_Faces.Select(f => new FaceInfo(f)).ToList();
            c.m_OBB = new OBB(m_OBB);
            // The GL list ids belong to the source; -1 makes the copy build its own when drawn.
            c.m_FaceList = c.m_EdgeList = c.m_ShadowList = -1;
            c.m_TextTexture = -1;
            // Runs after the base fields are copied so derived classes can replace their own
            // shared references last.
            c.CopyOwnData(this);
            c.UniqueID = s_NextUniqueID++;
            obj = c;
        }

        /// <summary>
        /// 派生クラスが持つ参照型のデータを複製する (Clone から呼ばれる)。
        /// </summary>
        protected virtual void CopyOwnData(SceneObject source)
        {
        }
        #endregion

        #region 切断・角丸・寸法
        static int CutIndex(int side, CutType type)
        {
            // Two slots per end: side*2, plus 1 for the XZ types. E.g. side 1 with eCutMinusXZ
            // gives index 3.
            return side * 2 + ((type == CutType.eCutPlusXZ || type == CutType.eCutMinusXZ) ? 1 : 0);
        }

        /// <summary>
        /// 切断角を取得する。反対側 (Minus) から見た左右方向の角は符号が逆になる。
        /// </summary>
        public float GetCutAngle(int side, CutType type)
        {
            float a = m_CutAngles[CutIndex(side, type)];
            // Minus-XZ angles are stored negated, so SetCutAngle(0, eCutMinusXZ, 30) stores -30
            // and this returns 30 again.
            return type == CutType.eCutMinusXZ ? -a : a;
        }

        /// <summary>
        /// 端 side (0:+Z 側, 1:-Z 側) の切断角を度で設定し形状を作り直す。±89度まで。
        /// </summary>
        public virtual void SetCutAngle(int side, CutType type, float angle)
        {
            // Clamped short of a right angle, e.g. 120 becomes 89 and -95 becomes -89.
            angle = Math.Max(-89f, Math.Min(89f, angle));
            m_CutAngles[CutIndex(side, type)] = type == CutType.eCutMinusXZ ? -angle : angle;
            makeShape();
        }

        public float GetRoundSize(int position)
        {
            return m_RoundSizes[position];
        }

        public int GetRoundMode(int position)
        {
            return m_RoundModes[position];
        }

        /// <summary>
        /// 角丸サイズを設定する。同じ端の2つの角の合計が幅を、片側が長さの半分を超える値は無視する。
        /// </summary>
        public virtual void SetRoundSize(int position, float size)
        {
            // XOR pairs corner 0 with 1 and 2 with 3; the sum of each pair is bounded by the
            // width.
            int pair = position ^ 1;
            // With width 0.03 and the paired corner at 0.02, 0.015 is refused because 0.035 >
            // 0.03; with length 0.9 anything above 0.45 is refused too. A refused value leaves the
            // shape untouched.
            if (size < 0 || size + m_RoundSizes[pair] > m_Size.X || size > m_Size.Z / 2f)
            {
                return;
            }
            m_RoundSizes[position] = size;
            SetRound(m_Size);
        }

        public virtual void SetRoundMode(int position, int type)
        {
            m_RoundModes[position] = type;
            SetRound(m_Size);
        }

        public virtual void SetRound(Vector3 Size)
        {
            // メッシュを外から受け取る部材 (ブーリアン・インポート・歯車など) のメッシュは変えない
            if (HasOwnShape) SetSquareVertex(Size, ref m_Vertices);
            // The mesh is rebuilt even when HasOwnShape skips the square vertices.
            makeShape();
        }

        /// <summary>
        /// 長さを変更する。mode 0,1:X 2,3:Z 4,5:Y。偶数は両側へ、2～5 は反対側の端を固定して伸ばす。
        /// </summary>
        public void SetLength(float length, int mode)
        {
            // Public entry point; overrides of SetLengthExec change what it does.
            SetLengthExec(length, mode);
        }

        public virtual void SetLengthExec(float length, int mode)
        {
            // LengthChange returns the centre shift in local axes; rotating it keeps the held end
            // fixed in the world. E.g. mode 2 with Z going from 0.9 to 1.2: shift +0.15 on local
            // Z, so the -Z end stays at old centre -0.45 and the +Z end moves 0.3.
            Vector3 shift = LengthChange(ref m_Size, length, mode);
            m_Location += Vector3.Transform(shift, m_Quaternion);
            makeShape();
        }

        /// <summary>
        /// 寸法変更のプレビュー: 仮サイズ m_VirtualSize と位置のずれ m_VirtualShift だけを変え、実サイズと位置は変えない。
        /// </summary>
        public virtual void SetVirtualLengthExec(float length, int mode)
        {
            // Starting from the real size on each call keeps repeated previews during a drag from
            // piling up.
            m_VirtualSize = m_Size;
            m_VirtualShift = Vector3.Transform(LengthChange(ref m_VirtualSize, length, mode), m_Quaternion);
            // Only the OBB follows the preview, so snapping sees the previewed box while the mesh
            // and Location stay unchanged.
            m_OBB.Set(m_Location + m_VirtualShift, m_Quaternion, m_VirtualSize, true);
        }

        Vector3 LengthChange(ref Vector3 size, float length, int mode)
        {
            // Lengths under 1 mm, negative ones included, become 0.001.
            if (length < 0.001f)
            {
                length = 0.001f;
            }
            float old;
            switch (mode)
            {
                case 0:
                case 1:
                    old = size.X; size.X = length;
                    return new Vector3(mode == 0 ? 0 : 0, 0, 0);
                case 2:
                    old = size.Z; size.Z = length;
                    return new Vector3(0, 0, (length - old) / 2);
                case 3:
                    old = size.Z; size.Z = length;
                    // Mode 3 shifts the other way and holds the +Z end: 0.9 to 1.2 gives -0.15.
                    return new Vector3(0, 0, (old - length) / 2);
                case 4:
                    old = size.Y; size.Y = length;
                    // Modes 4 and 5 do the same on Y; any mode above 4 falls into the default
                    // case.
                    return new Vector3(0, (length - old) / 2, 0);
                default:
                    old = size.Y; size.Y = length;
                    return new Vector3(0, (old - length) / 2, 0);
            }
        }

        /// <summary>
        /// 全体形状をリセット (仮サイズを捨てて実サイズで作り直す)
        /// </summary>
        public virtual void ResetShapeExec()
        {
            // Dropping the shift makes VirtualLocation equal Location again.
            m_VirtualShift = Vector3.Zero;
            makeShape();
        }

        /// <summary>
        /// 位置を相対移動する
        /// </summary>
        public void LocationMove(Vector3 move)
        {
            // Goes through the property so the OBB follows the move.
            Location = m_Location + move;
        }
        #endregion

        #region 重量・価格・面積
        /// <summary>
        /// 重量 (体積 cm^3 x 比重) と価格を計算する。価格は角材は長さ、板は面積の規格比で単価を按分し、10 未満を切り捨てる。
        /// </summary>
        public virtual void SetWeightPrice()
        {
            // Volume in m^3 times 1e6 gives cm^3, and times specific gravity gives grams: a 0.03 x
            // 0.04 x 0.9 box is 0.00108 m^3, 1080 cm^3, 540 g at 0.5.
            m_Weight = GetVolume() * 1000000f * m_SpecificGravity;
            float ratio;
            if (m_ModelType == ModelType.eModelTypePineBoard || m_ModelType == ModelType.eModelTypePlyWood)
            {
                // Boards use the ratio of X by Z areas; a zero standard area gives ratio 1, so the
                // full unit price is used instead of dividing by zero.
                ratio = m_StandardSize.X * m_StandardSize.Z > 0 ? m_Size.X * m_Size.Z / (m_StandardSize.X * m_StandardSize.Z) : 1f;
            }
            else
            {
                // Other types use the length ratio, e.g. 0.45 of a 0.9 standard gives 0.5.
                ratio = m_StandardSize.Z > 0 ? m_Size.Z / m_StandardSize.Z : 1f;
            }
            // The int cast truncates before multiplying back: 398 x 0.5 = 199, /10 = 19.9, cast to
            // 19, price 190.
            m_Price = (int)(UnitPrice * ratio / 10) * 10;
        }

        /// <summary>
        /// 閉じたメッシュの体積 (m^3)
        /// </summary>
        public float GetVolume()
        {
            double v = 0;
            foreach (FaceInfo f in m_Faces)
            {
                // Fan-splits each face from its first vertex; faces with fewer than three vertices
                // add nothing.
                for (int i = 1; i + 1 < f.nVertex; i++)
                {
                    Vector3 a = m_Vertices[f.indices[0]], b = m_Vertices[f.indices[i]], c = m_Vertices[f.indices[i + 1]];
                    // The scalar triple product is six times the signed volume of the tetrahedron
                    // from the origin to the triangle; over a closed mesh the parts outside the
                    // solid cancel.
                    v += Vector3.Dot(a, Vector3.Cross(b, c));
                }
            }
            // Abs makes the result independent of whether the faces wind inward or outward, as
            // long as all agree; the sum equals the volume only for a closed mesh.
            return (float)Math.Abs(v / 6.0);
        }

        /// <summary>
        /// 境界箱 (回転後) を計算する。isUpdateNeed のとき表面積も計算する (回転だけなら表面積は変わらない)。isInputMain のときスナップ用の OBB も更新する。
        /// </summary>
        public void SetSurfaceArea_AABB(bool isUpdateNeed, bool isInputMain)
        {
            if (isUpdateNeed)
            {
                float area = 0;
                foreach (FaceInfo f in m_Faces)
                {
                    for (int i = 1; i + 1 < f.nVertex; i++)
                    {
                        // Half the cross-product length is the area of each fan triangle.
                        area += Vector3.Cross(m_Vertices[f.indices[i]] - m_Vertices[f.indices[0]], m_Vertices[f.indices[i + 1]] - m_Vertices[f.indices[0]]).Length / 2f;
                    }
                }
                SurfaceArea = area;
            }
            // Rotation only; GetWorldVertexMin and GetWorldVertexMax add the location later.
            Matrix4 rot = Matrix4.CreateFromQuaternion(m_Quaternion);
            Vector3 min = new Vector3(float.MaxValue), max = new Vector3(float.MinValue);
            foreach (Vector3 v in m_Vertices)
            {
                Vector3 w = Vector3.TransformPosition(v, rot);
                min = Vector3.ComponentMin(min, w);
                max = Vector3.ComponentMax(max, w);
            }
            // Without vertices min and max would stay at the float extremes, so both are set to
            // zero.
            if (m_Vertices.Length == 0)
            {
                min = max = Vector3.Zero;
            }
            AABB_Min = min;
            AABB_Max = max;
            if (isInputMain)
            {
                SetOBB();
            }
        }

        /// <summary>
        /// スナップ用の有向境界箱を現在の位置・回転・サイズに合わせる
        /// </summary>
        public void SetOBB()
        {
            // Uses the real size and location, so it replaces any preview box left by
            // SetVirtualLengthExec.
            m_OBB.Set(m_Location, m_Quaternion, m_Size, true);
        }
        #endregion

        #region ワールド座標
        public Vector3 WorldVertex(int index)
        {
            // Rotates about the local origin first, then translates to the centre.
            return Vector3.Transform(m_Vertices[index], m_Quaternion) + m_Location;
        }

        /// <summary>
        /// ワールド頂点を m_WorldVertices に作る
        /// </summary>
        public void SetWorldVertex()
        {
            // A new array on each call, sized to the current vertex count.
            m_WorldVertices = new Vector3[m_Vertices.Length];
            for (int i = 0; i < m_Vertices.Length; i++)
            {
                m_WorldVertices[i] = WorldVertex(i);
            }
        }

        public Vector3 GetWorldVertexMin(object unused = null)
        {
            // Adds the current location to the rotated bounds last stored by SetSurfaceArea_AABB.
            return m_Location + AABB_Min;
        }

        public Vector3 GetWorldVertexMax(object unused = null)
        {
            return m_Location + AABB_Max;
        }

        public FaceInfo GetFace(int index)
        {
            return m_Faces[index];
        }

        /// <summary>
        /// 面 face を扇形に三角形分割したときの no 番目の三角形 (ワールド座標)
        /// </summary>
        public Polygon3 GetWorldFacePolygon(int face, int no)
        {
            // For an n-vertex face, no runs from 0 to n-3: a quad gives vertices 0,1,2 for no 0
            // and 0,2,3 for no 1.
            FaceInfo f = m_Faces[face];
            Polygon3 p = new Polygon3();
            p.vertex[0] = WorldVertex(f.indices[0]);
            p.vertex[1] = WorldVertex(f.indices[no + 1]);
            p.vertex[2] = WorldVertex(f.indices[no + 2]);
            return p;
        }

        /// <summary>
        /// 寸法変更ハンドルの位置 (ワールド)。mode 0～2 は両端の4隅ずつ 8 点、3,4 は片端の 4 点。
        /// </summary>
        public virtual Vector3 GetWorldSizeChangeVertex(int mode, int no, int roop, out bool result)
        {
            result = true;
            Vector3 h = m_Size / 2f;
            // no%4 walks the end rectangle: 0 (-X,-Y), 1 (+X,-Y), 2 (+X,+Y), 3 (-X,+Y).
            Vector3 sp = new Vector3((no % 4 == 0 || no % 4 == 3) ? -h.X : h.X, (no % 4) < 2 ? -h.Y : h.Y, 0);
            if (mode <= 2)
            {
                // Modes 0 to 2: points 0-3 lie on the -Z end and 4-7 on the +Z end.
                sp.Z = no < 4 ? -h.Z : h.Z;
            }
            else
            {
                // Mode 3 uses the +Z end; any other mode above 2 uses the -Z end.
                sp.Z = mode == 3 ? h.Z : -h.Z;
            }
            return Vector3.Transform(sp, m_Quaternion) + m_Location;
        }
        #endregion

        #region 文字列変換
        protected static string VecToStr(Vector3 v)
        {
            // Invariant culture keeps the decimal point a dot, so it never clashes with the comma
            // separator on locales that write decimals with a comma.
            return FormattableString.Invariant($"{v.X},{v.Y},{v.Z}");
        }

        protected static Vector3 StrToVec(string s)
        {
            // Needs at least three parts; any extra parts are ignored.
            var v = s.Split(',');
            return new Vector3(float.Parse(v[0], CultureInfo.InvariantCulture), float.Parse(v[1], CultureInfo.InvariantCulture), float.Parse(v[2], CultureInfo.InvariantCulture));
        }

        static void ParseInto(string s, float[] dest)
        {
            var v = s.Split(',');
            // Stops at the shorter of the text and the array, so short text leaves the remaining
            // entries as they were.
            for (int i = 0; i < v.Length && i < dest.Length; i++)
            {
                dest[i] = float.Parse(v[i], CultureInfo.InvariantCulture);
            }
        }
        #endregion
    }
}
