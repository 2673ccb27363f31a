/*
 * Builds the shape of standard pieces from their kind and size, and compiles a piece's vertices
 * and faces into three OpenGL display lists (faces, edges, shadow) that Draw calls. makeShape is
 * the main path: BuildShape picks either a rounded-corner prism or a round bar turned about Z, and
 * stores the result in m_Vertices and m_Faces. Only after that are the lists compiled from those
 * fields, followed by weight, price, area and bounding box. Lists are compiled only while a GL
 * context is current; otherwise Draw compiles them on first use. FinalizeGL resets the list IDs to
 * -1 so that the next Draw rebuilds them.
 */
#region using ...
using System;
using System.Collections.Generic;
using System.Linq;

using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// 形状の作成 (直方体・丸棒) と表示リスト
    /// </summary>
    public partial class SceneObject
    {
        /// <summary>丸棒・丸板の円周分割数</summary>
        protected const int CircleDivision = 32;
        /// <summary>角丸 (丸) の分割数</summary>
        protected const int RoundDivision = 6;

        /// <summary>
        /// 現在のサイズ・切断角・角丸で形状を作り直し、表示リスト・重量価格・面積・境界箱を更新する。
        /// </summary>
        public virtual void makeShape()
        {
            // Kinds declared after eModelTypeDiyMaterial keep the vertices and faces they were
            // given from outside, so only the area and bounding box are refreshed.
            if (!HasOwnShape)
            {
                SetSurfaceArea_AABB(true, true);
                return;
            }
            // BuildShape fills these local lists but also sets m_Vertices and m_Faces, which the
            // list builders below read; building the lists before BuildShape would compile the old
            // shape.
            List<Vector3> vertex = new List<Vector3>();
            List<FaceInfo> faces = new List<FaceInfo>();
            BuildShape(m_Size, ref vertex, ref faces);
            BuildFaceList(ModelDrawMode.eDrawFaceOnly, ref m_Vertices, m_Faces);
            BuildLineList(true, ref m_Vertices, m_Faces);
            BuildLineList(false, ref m_Vertices, m_Faces);
            SetWeightPrice();
            SetSurfaceArea_AABB(true, true);
        }

        /// <summary>
        /// 形状が種類とサイズから決まるか (ポリゴン・ブーリアンはメッシュを外から受け取る)
        /// </summary>
        protected bool HasOwnShape
        {
            // Relies on the enum order: values 0 to 5 (lumber through DIY material) are built from
            // their size, and every kind declared after them is not.
            get { return m_ModelType <= ModelType.eModelTypeDiyMaterial; }
        }

        /// <summary>
        /// 種類とサイズから輪郭の形状 (頂点と面) を作る。表示リストは作らない。
        /// </summary>
        public void SetOutlineFaceInfo()
        {
            // Replaces m_Vertices and m_Faces through BuildShape, but leaves the display lists,
            // weight and price as they are.
            List<Vector3> vertex = new List<Vector3>();
            List<FaceInfo> faces = new List<FaceInfo>();
            BuildShape(m_Size, ref vertex, ref faces);
        }

        /// <summary>
        /// 外から与えた頂点と面を形状にする (面は複製する)
        /// </summary>
        public void SetPolygonFaceInfo(IEnumerable<Vector3> vertex, List<FaceInfo> faces)
        {
            m_Vertices = vertex.ToArray();
            // Each face goes through the FaceInfo copy constructor, so later edits to m_Faces do
            // not reach the caller's list.
            m_Faces = faces.Select(f => new FaceInfo(f)).ToList();
            SetSurfaceArea_AABB(true, false);
        }

        /// <summary>
        /// 直方体の8頂点 (切断角を反映)。0～3 が -Z 端、4～7 が +Z 端。
        /// </summary>
        public void SetSquareVertex(Vector3 size, ref Vector3[] vertex)
        {
            Vector3 h = size / 2f;
            Vector3[] v = new Vector3[8];
            for (int i = 0; i < 8; i++)
            {
                // i % 4 picks the corner of the XY rectangle: 0 (-X,-Y), 1 (+X,-Y), 2 (+X,+Y), 3
                // (-X,+Y). For size (0.1, 0.2, 0.3), i = 6 gives (0.05, 0.1, 0.15) before
                // CutShift.
                v[i] = CutShift(new Vector3((i % 4 == 0 || i % 4 == 3) ? -h.X : h.X, (i % 4) < 2 ? -h.Y : h.Y, i < 4 ? -h.Z : h.Z));
            }
            vertex = v;
        }

        /// <summary>
        /// 切断角による頂点の Z 方向のずれ。+Z 側の頂点は端0、-Z 側は端1 の角で傾ける。
        /// </summary>
        Vector3 CutShift(Vector3 p)
        {
            // Only lumber, pine board and plywood (values 0 to 2) are cut; a point on Z = 0
            // belongs to neither end and stays where it is.
            if (m_ModelType > ModelType.eModelTypePlyWood || p.Z == 0)
            {
                return p;
            }
            int side = p.Z > 0 ? 0 : 2;
            float sign = p.Z > 0 ? 1f : -1f;
            // Example: a +Z vertex with Y = 0.05, X = 0, m_CutAngles[0] = 45 gains 0.05 in Z; the
            // matching -Z vertex with m_CutAngles[2] = 45 loses 0.05, so with positive angles the
            // upper edge of both ends moves outward.
            p.Z += sign * (p.Y * (float)Math.Tan(MathHelper.DegreesToRadians(m_CutAngles[side])) + p.X * (float)Math.Tan(MathHelper.DegreesToRadians(m_CutAngles[side + 1])));
            return p;
        }

        /// <summary>
        /// 種類とサイズから形状を作り、頂点と面を返すと同時にこのオブジェクトの形状にする。
        /// 角材・板は上から見た角を角丸した柱、丸棒・丸板は両端の縁を角丸した円柱。
        /// </summary>
        protected void BuildShape(Vector3 size, ref List<Vector3> vertex, ref List<FaceInfo> faces)
        {
            // The caller's lists are emptied first, so passing in filled lists does not mix
            // shapes.
            vertex.Clear();
            faces.Clear();
            if (m_ModelType == ModelType.eModelTypeCylinder || m_ModelType == ModelType.eModelTypeRoundBoard)
            {
                BuildRoundBar(size, vertex, faces);
            }
            else
            {
                BuildPrism(size, vertex, faces);
            }
            m_Vertices = vertex.ToArray();
            m_Faces = new List<FaceInfo>(faces);
        }

        /// <summary>
        /// XZ 面の輪郭 (角0,1 が -Z 端、2,3 が +Z 端) を Y 方向に押し出す
        /// </summary>
        void BuildPrism(Vector3 size, List<Vector3> vertex, List<FaceInfo> faces)
        {
            Vector3 h = size / 2f;
            // 角の位置 (反時計回り) と、角から隣の辺へ向かう2方向
            Vector2[] corner = { new Vector2(-h.X, -h.Z), new Vector2(h.X, -h.Z), new Vector2(h.X, h.Z), new Vector2(-h.X, h.Z) };
            int[] order = { 0, 1, 2, 3 };
            List<Vector2> outline = new List<Vector2>();
            foreach (int c in order)
            {
                Vector2 p = corner[c];
                Vector2 prev = corner[(c + 3) % 4], next = corner[(c + 1) % 4];
                // The rounding never exceeds either full adjacent side. Example: sides 0.3 and 0.1
                // with a round size of 0.2 give r = 0.1; r <= 0 keeps the sharp corner.
                float r = Math.Min(m_RoundSizes[c], Math.Min((prev - p).Length, (next - p).Length));
                if (r <= 0)
                {
                    outline.Add(p);
                    continue;
                }
                // a lies toward the previous corner and b toward the next, so each corner's points
                // follow the same counterclockwise order as the corners.
                Vector2 a = p + (prev - p).Normalized() * r, b = p + (next - p).Normalized() * r;
                int div = m_RoundModes[c] == 0 ? RoundDivision : 1;
                // centre is the fourth corner of the square p, a, b, which makes it the centre of
                // the quarter circle touching both sides. Mode 0 adds RoundDivision + 1 = 7 points
                // from a to b; any other mode adds only a and b, a straight chamfer.
                Vector2 centre = a + b - p;
                for (int i = 0; i <= div; i++)
                {
                    if (m_RoundModes[c] == 0)
                    {
                        // 中心から a,b への方向を球面補間して四分円を作る
                        double t = Math.PI / 2 * i / div;
                        outline.Add(centre + (a - centre) * (float)Math.Cos(t) + (b - centre) * (float)Math.Sin(t));
                    }
                    else
                    {
                        outline.Add(i == 0 ? a : b);
                    }
                }
            }
            // n = 4 when no corner is treated; each rounded corner adds 6 points and each
            // chamfered one adds 1. For example, one rounded corner gives n = 10.
            int n = outline.Count;
            // Vertices 0..n-1 form the bottom ring and n..2n-1 the top ring, and each goes through
            // CutShift so cut angles also tilt rounded outlines.
            foreach (float y in new[] { -h.Y, h.Y })
            {
                foreach (Vector2 p in outline)
                {
                    vertex.Add(CutShift(new Vector3(p.X, y, p.Y)));
                }
            }
            // 下面・上面 (外向き法線)
            faces.Add(MakeFace(vertex, Enumerable.Range(0, n).ToArray(), true));
            // The top ring is reversed so that its winding, and therefore the normal MakeFace
            // computes, points opposite to the bottom's.
            faces.Add(MakeFace(vertex, Enumerable.Range(n, n).Reverse().ToArray(), true));
            for (int i = 0; i < n; i++)
            {
                int j = (i + 1) % n;
                // Side i joins outline points i and i + 1 (wrapping to 0) on both rings.
                faces.Add(MakeFace(vertex, new[] { i, n + i, n + j, j }, true));
            }
        }

        /// <summary>
        /// (半径, Z) の断面を Z 軸回りに回転した円柱。端0 (-Z) の縁は角0、端1 (+Z) の縁は角2 のサイズ。
        /// </summary>
        void BuildRoundBar(Vector3 size, List<Vector3> vertex, List<FaceInfo> faces)
        {
            // Only size.X (the diameter) and size.Z (the length) are read; the bar's axis is Z.
            float R = size.X / 2f, hz = size.Z / 2f;
            List<Vector2> profile = new List<Vector2>();
            // The profile holds (radius, z) pairs. It runs from the -Z cap outward, along the
            // side, and then inward to the +Z cap. Round sizes are clamped to the radius.
            AddEdgeProfile(profile, new Vector2(R, -hz), Math.Min(m_RoundSizes[0], R), m_RoundModes[0], -1);
            AddEdgeProfile(profile, new Vector2(R, hz), Math.Min(m_RoundSizes[2], R), m_RoundModes[2], 1);
            // Each profile point becomes a ring of 32 points around Z, and ring r starts at vertex
            // r * 32.
            int n = CircleDivision;
            foreach (Vector2 p in profile)
            {
                for (int k = 0; k < n; k++)
                {
                    double t = 2 * Math.PI * k / n;
                    vertex.Add(new Vector3(p.X * (float)Math.Cos(t), p.X * (float)Math.Sin(t), p.Y));
                }
            }
            // Example: with both ends sharp the profile has 2 points, giving 64 vertices, 2 caps
            // and 32 side quads. With both ends rounded in mode 0 it has 14 points, giving 448
            // vertices and 416 quads.
            int last = (profile.Count - 1) * n;
            // The caps are the first and last rings, so with treated ends their radius is R - r.
            // The -Z cap is reversed so that its normal faces -Z.
            faces.Add(MakeFace(vertex, Enumerable.Range(0, n).Reverse().ToArray(), true));
            faces.Add(MakeFace(vertex, Enumerable.Range(last, n).ToArray(), true));
            for (int r = 0; r + 1 < profile.Count; r++)
            {
                for (int k = 0; k < n; k++)
                {
                    int k2 = (k + 1) % n;
                    // Side quads pass edges = false, so ReplaceList draws no lines between rings
                    // and only the cap outlines appear as edges.
                    FaceInfo f = MakeFace(vertex, new[] { r * n + k, r * n + k2, (r + 1) * n + k2, (r + 1) * n + k }, false);
                    faces.Add(f);
                }
            }
        }

        /// <summary>
        /// 円柱の縁 edge を半径 r で角丸 (mode 0) または面取り (mode 1) した断面の点を加える。dir は端の向き。
        /// </summary>
        static void AddEdgeProfile(List<Vector2> profile, Vector2 edge, float r, int mode, int dir)
        {
            if (r <= 0)
            {
                profile.Add(edge);
                return;
            }
            // onCap lies on the end face, r in from the rim; onSide lies on the side, r in from
            // the end. dir orders them so the profile always advances from -Z to +Z: cap then side
            // at -Z, side then cap at +Z.
            Vector2 onCap = new Vector2(edge.X - r, edge.Y), onSide = new Vector2(edge.X, edge.Y - dir * r);
            Vector2 start = dir < 0 ? onCap : onSide, end = dir < 0 ? onSide : onCap;
            int div = mode == 0 ? RoundDivision : 1;
            // As in BuildPrism, the fourth corner of the square edge, onCap, onSide is the arc's
            // centre.
            Vector2 centre = onCap + onSide - edge;
            for (int i = 0; i <= div; i++)
            {
                if (mode == 0)
                {
                    double t = Math.PI / 2 * i / div;
                    profile.Add(centre + (start - centre) * (float)Math.Cos(t) + (end - centre) * (float)Math.Sin(t));
                }
                else
                {
                    profile.Add(i == 0 ? start : end);
                }
            }
        }

        /// <summary>
        /// 頂点番号の並びから面を作る。edges が false の面は稜線を描かない (円柱の側面)。
        /// </summary>
        protected static FaceInfo MakeFace(List<Vector3> vertex, int[] index, bool edges)
        {
            // The per-edge flags are read by ReplaceList kind 1, where a nonzero flag i draws the
            // edge from point i to point i + 1.
            FaceInfo f = new FaceInfo(index.Length, index, false, 0, Enumerable.Repeat(edges ? 1 : 0, index.Length).ToArray());
            Vector3 normal = Vector3.Zero;
            for (int i = 0; i < index.Length; i++)
            {
                // The sum of cross products of consecutive positions is twice the polygon's vector
                // area, so its direction follows the winding by the right-hand rule wherever the
                // origin is.
                normal += Vector3.Cross(vertex[index[i]], vertex[index[(i + 1) % index.Length]]);
            }
            // A face with zero area, such as a cap ring of radius 0 when the round size reaches R,
            // gets +Y.
            f.FaceNormalize = normal.LengthSquared > 0 ? normal.Normalized() : Vector3.UnitY;
            return f;
        }

        #region 表示リスト
        /// <summary>
        /// GL の描画先があるか (無いときは表示リストを作らず、描画時に作る)
        /// </summary>
        protected static bool HasGLContext
        {
            get
            {
                try
                {
                    // Any exception while asking for the current context counts as having no
                    // context.
                    return GraphicsContext.CurrentContext != null;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 面の表示リスト (m_FaceList) を作り直す
        /// </summary>
        protected void BuildFaceList(ModelDrawMode mode, ref Vector3[] vertex, List<FaceInfo> faces)
        {
            ReplaceList(ref m_FaceList, vertex, faces, 0);
        }

        /// <summary>
        /// edge が true なら稜線 (m_EdgeList)、false なら影 (m_ShadowList) の表示リストを作り直す
        /// </summary>
        protected void BuildLineList(bool edge, ref Vector3[] vertex, List<FaceInfo> faces)
        {
            if (edge)
            {
                ReplaceList(ref m_EdgeList, vertex, faces, 1);
            }
            else
            {
                ReplaceList(ref m_ShadowList, vertex, faces, 2);
            }
        }

        /// <summary>
        /// kind 0:面 1:稜線 2:影 (面を法線なしで)
        /// </summary>
        void ReplaceList(ref int list, Vector3[] vertex, List<FaceInfo> faces, int kind)
        {
            // Without a context the ID is left unchanged; an ID of 0 or less makes Draw try again
            // later.
            if (!HasGLContext)
            {
                return;
            }
            // The previous list is deleted before a new ID is generated, so rebuilding does not
            // pile up lists.
            if (list > 0)
            {
                GL.DeleteLists(list, 1);
            }
            list = GL.GenLists(1);
            GL.NewList(list, ListMode.Compile);
            foreach (FaceInfo f in faces)
            {
                if (kind == 1)
                {
                    GL.Begin(PrimitiveType.Lines);
                    for (int i = 0; i < f.nVertex; i++)
                    {
                        if (f.lines != null && i < f.lines.Length && f.lines[i] != 0)
                        {
                            GL.Vertex3(vertex[f.indices[i]]);
                            // Each flagged edge is sent as one vertex pair; the modulo closes the
                            // loop from the last point back to the first.
                            GL.Vertex3(vertex[f.indices[(i + 1) % f.nVertex]]);
                        }
                    }
                    GL.End();
                    continue;
                }
                GL.Begin(PrimitiveType.Polygon);
                if (kind == 0)
                {
                    GL.Normal3(f.FaceNormalize);
                }
                for (int i = 0; i < f.nVertex; i++)
                {
                    // Per-vertex normals, when present, replace the face normal vertex by vertex.
                    if (kind == 0 && f.VertexNormalize != null)
                    {
                        GL.Normal3(f.VertexNormalize[i]);
                    }
                    GL.Vertex3(vertex[f.indices[i]]);
                }
                GL.End();
            }
            GL.EndList();
        }

        /// <summary>
        /// 位置・回転を掛けて描画する。選択判定では固有IDを名前にして面を描く。表示リストが無ければここで作る。
        /// LayerColor が既定値でなければ自分の色の代わりに使う。OmitMode では稜線を省く。寸法・分度器・コメントは選択判定だけ (線と文字は DrawAnnotation)。
        /// </summary>
        public virtual void Draw(ModelDrawMode DrawMode, ModelDrawOperation eDrawOperation, ViewCamera camera, bool OmitMode, Color4 LayerColor = new Color4())
        {
            // Outside selection, annotations draw nothing here.
            if (IsLineAnnotation && eDrawOperation != ModelDrawOperation.eOperationSelect)
            {
                return;
            }
            // IDs of 0 or less, including the -1 set by FinalizeGL, trigger compiling all three
            // lists before the first call.
            if (m_FaceList <= 0)
            {
                BuildFaceList(ModelDrawMode.eDrawFaceOnly, ref m_Vertices, m_Faces);
                BuildLineList(true, ref m_Vertices, m_Faces);
                BuildLineList(false, ref m_Vertices, m_Faces);
            }
            GL.PushMatrix();
            // Translating before multiplying in the rotation makes the object turn about its own
            // origin.
            GL.Translate(VirtualLocation);
            Matrix4 m = Matrix4.CreateFromQuaternion(m_Quaternion);
            GL.MultMatrix(ref m);
            if (eDrawOperation == ModelDrawOperation.eOperationSelect)
            {
                // The unique ID is pushed as the GL name, so a selection hit on these faces
                // reports this object.
                GL.PushName(UniqueID);
                GL.CallList(m_FaceList);
                GL.PopName();
            }
            else if (DrawMode == ModelDrawMode.eDrawShadow)
            {
                GL.CallList(m_ShadowList);
            }
            else
            {
                if (DrawMode != ModelDrawMode.eDrawEdgeOnly)
                {
                    // default(Color4), all zeros, means that no layer colour was passed.
                    Color4 c = LayerColor == default(Color4) ? Diffuse : LayerColor;
                    GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, c);
                    GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Specular, new Color4(Specular, Specular, Specular, 1f));
                    // TextureID 0 はテクスチャなし。それ以外は形状の座標から 0.3 m ごとに繰り返して貼る (S は長さ Z、T は X+Y の向き)
                    if (TextureID > 0)
                    {
                        GL.Enable(EnableCap.Texture2D);
                        GL.BindTexture(TextureTarget.Texture2D, TextureID);
                        GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
                        GL.TexGen(TextureCoordName.S, TextureGenParameter.TextureGenMode, (int)TextureGenMode.ObjectLinear);
                        GL.TexGen(TextureCoordName.T, TextureGenParameter.TextureGenMode, (int)TextureGenMode.ObjectLinear);
                        // Example: a point at z = 0.45 gets S = 1.5, halfway across the second
                        // repeat; with T from x + y, the point (0.15, 0.15, z) gets T = 1.
                        GL.TexGen(TextureCoordName.S, TextureGenParameter.ObjectPlane, new float[] { 0f, 0f, 1f / 0.3f, 0f });
                        GL.TexGen(TextureCoordName.T, TextureGenParameter.ObjectPlane, new float[] { 1f / 0.3f, 1f / 0.3f, 0f, 0f });
                        GL.Enable(EnableCap.TextureGenS);
                        GL.Enable(EnableCap.TextureGenT);
                    }
                    GL.CallList(m_FaceList);
                    if (TextureID > 0)
                    {
                        GL.Disable(EnableCap.TextureGenS);
                        GL.Disable(EnableCap.TextureGenT);
                        GL.Disable(EnableCap.Texture2D);
                    }
                }
                // Edges are skipped in eDrawFaceOnly. With OmitMode they appear only in
                // eDrawFaceAndEdgeAll.
                if (DrawMode != ModelDrawMode.eDrawFaceOnly && !(OmitMode && DrawMode != ModelDrawMode.eDrawFaceAndEdgeAll))
                {
                    // Lighting is switched off so the line colour shows as given: blue and width 2
                    // when selected, orange when hot, otherwise black. It is switched back on
                    // afterwards.
                    GL.Disable(EnableCap.Lighting);
                    GL.LineWidth(Selected ? 2f : 1f);
                    GL.Color4(Selected ? new Color4(0.1f, 0.1f, 1f, 1f) : Hot ? new Color4(1f, 0.5f, 0f, 1f) : new Color4(0f, 0f, 0f, 1f));
                    GL.CallList(m_EdgeList);
                    GL.Enable(EnableCap.Lighting);
                }
            }
            GL.PopMatrix();
        }

        /// <summary>
        /// 表示リストを解放する
        /// </summary>
        public virtual void FinalizeGL()
        {
            foreach (int list in new[] { m_FaceList, m_EdgeList, m_ShadowList })
            {
                if (list > 0 && HasGLContext)
                {
                    GL.DeleteLists(list, 1);
                }
            }
            // IDs are reset even when no context could delete them, so the next Draw compiles
            // fresh lists.
            m_FaceList = m_EdgeList = m_ShadowList = -1;
        }
        #endregion
    }
}
