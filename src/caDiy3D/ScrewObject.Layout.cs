/*
 * Draws a screw marker: a thin box set on a part's face, with screw-hole marks placed by a layout
 * pattern and optional distance labels. makeShape and Draw both build the box through
 * SetScrewVertex, which makes the vertices, faces and display lists, and then rebuild the label
 * text. Draw redoes this whenever no face list exists yet. Each DrawScrewLayout method works out
 * hole positions from LabelSize, which is the preview size while a resize preview is active and
 * m_Size otherwise, and hands them to DrawScrews. DrawScrews draws circle-and-cross marks and then
 * calls the per-character label display lists. The private aliases map local names straight onto
 * base-class fields.
 */
#region using ...
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using telvoVia;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// ネジ: 面の上に置く薄い箱 (Size.X 幅, Size.Z 奥行) と、その中に配置パターン (ScrewLayout) で並ぶネジ穴の印。
    /// DispDimension のとき縁からネジ穴までの距離 (mm) を文字で表示する。ScrewLength は集計 (木取り表) に使う長さ。
    /// </summary>
    public partial class ScrewObject : SceneObject
    {
        #region フィールド
        private int kuScrewFont_W = 400;                                // 文字の太さ
        private int kiScrewSelected = -1;                               // 選択中のネジ穴
        private float kfScrewSpacing = 0.01f;                           // 縁からネジ穴までの最小距離
        private ScrewLayout keScrewLayout = ScrewLayout.eScrewLayout1;  // 配置パターン
        private float kfScrewFont_High = 0.02f;                         // 文字の高さ
        private float kfScrewFont_Depth;                                // 文字を置く高さ (面から)
        private float kfScrewFont_X, kfScrewFont_Y, kfScrewFont_Z, kfScrewFont_M, kfScrewFont_TH;   // 文字の位置 (Draw で文字の高さから計算)
        private bool kbScrewPreview;                                    // 強調表示
        private string ksScrewFont_Name = "Arial";
        private float kuScrewFont_H = 12f;
        private FontStyle keScrewFont_Style = FontStyle.Regular;
        /// <summary>
        /// Six slots hold X-direction distances first, then Z-direction ones, as DrawScrews indexes
        /// them. Layout 5 fills all six (3 X + 3 Z); layout 1 uses two.
        /// </summary>
        private string[] ksScrewText = { "", "", "", "", "", "" };     // 距離の文字 (配置パターンごとに X 方向、続いて Z 方向)
        /// <summary>
        /// Base display-list ID of each label, with one list per character (base + i for character
        /// i). 0 means not built, and DrawScrews skips that label.
        /// </summary>
        private uint[] kuScrewFont_Text = new uint[6];                  // 文字の表示リスト
        private PointF[] kfScrewGap = new PointF[6];                    // 文字の大きさ (文字の高さ 1 あたり)
        /// <summary>
        /// Filled by CalcScrewTextSize as gap times text height, e.g. gap (3, 1) at height 0.02
        /// gives (0.06, 0.02) m.
        /// </summary>
        private Vector2[] kfScrewTextSize = new Vector2[6];             // 文字の大きさ (ワールド)
        private GlTextRenderer m_TextCache = new GlTextRenderer();
        #endregion

        #region 基底の名前
        /// <summary>
        /// These aliases read and write the base-class fields directly, so changing one here
        /// changes the base state.
        /// </summary>
        private Vector3 kptLocation { get { return m_Location; } set { m_Location = value; } }
        private Quaternion rotationXYZ { get { return m_Quaternion; } }
        private ref Vector3[] kptTopVertex => ref m_Vertices;
        /// <summary>寸法変更のプレビューのサイズ (長さ 0: プレビューなし)</summary>
        private ref Vector3 TypeData => ref m_VirtualSize;
        private Vector3 DragOffset { get { return m_VirtualShift; } set { m_VirtualShift = value; } }
        private bool bIsSelected { get { return Selected; } }
        private bool bMouseIsHover { get { return Hot; } }
        private int uiAddr { get { return UniqueID; } }
        private int uiSolidList { get { return m_FaceList; } set { m_FaceList = value; } }
        private int uiEdgeList { get { return m_EdgeList; } set { m_EdgeList = value; } }
        private int uiOutLineList { get { return m_EdgeList; } }
        private int uiShadowList { get { return m_ShadowList; } set { m_ShadowList = value; } }
        private Color4 kcScrewFont_Color { get { return LineColor; } set { LineColor = value; } }
        /// <summary>
        /// The renderer is bound to the current HDC on every access before it is returned.
        /// </summary>
        private GlTextRenderer cdTextCache { get { m_TextCache.DeviceContext = HDC; return m_TextCache; } }
        #endregion

        #region プロパティー
        public ScrewLayout ScrewLayout { get { return ScrewAccessors.GetLayout(this); } set { ScrewAccessors.SetLayout(this, value); } }
        /// <summary>ネジの長さ [m]</summary>
        public float ScrewLength { get; set; } = 0.03f;
        /// <summary>ネジ穴の位置 [m] (面からの深さ、負の値)</summary>
        public float ScrewPosition { get; set; }
        /// <summary>距離を表示するか</summary>
        public bool DispDimension { get; set; } = true;
        #endregion

        /// <summary>
        /// Defaults to a 40 × 1 × 40 mm box, which is also the standard size, and builds its
        /// geometry and lists at once.
        /// </summary>
        public ScrewObject()
        {
            m_ModelType = ModelType.eModelTypeScrew;
            m_Size = m_StandardSize = new Vector3(0.04f, 0.001f, 0.04f);
            makeShape();
        }

        protected override void CopyOwnData(SceneObject source)
        {
            // Each array is replaced by a new instance, so this object stops sharing array
            // storage. The text list IDs restart at 0, which DrawScrews treats as not built.
            ksScrewText = (string[])ksScrewText.Clone();
            kuScrewFont_Text = new uint[6];
            kfScrewGap = (PointF[])kfScrewGap.Clone();
            kfScrewTextSize = (Vector2[])kfScrewTextSize.Clone();
            m_TextCache = new GlTextRenderer();
        }

        #region 形状
        /// <summary>
        /// 箱の形状を作り直し、距離の文字を作り直す
        /// </summary>
        public override void makeShape()
        {
            SetScrewVertex(m_Size, ref m_Vertices, true);
            SetSurfaceArea_AABB(true, false);
            // The selection volume is the size plus 0.1 m on every axis, e.g. 0.04 × 0.001 × 0.04
            // becomes 0.14 × 0.101 × 0.14.
            SelectHelper.Set(m_Location, m_Quaternion, m_Size + new Vector3(0.1f, 0.1f, 0.1f), false);
            // Labels show distances derived from the size, so they are rebuilt after every shape
            // change.
            ResetText();
        }

        /// <summary>
        /// size の箱の8頂点を vertex に作る。bMakeList のときその形状で面と稜線の表示リストを作る (寸法変更のプレビューにも使う)。
        /// </summary>
        void SetScrewVertex(Vector3 size, ref Vector3[] vertex, bool bMakeList)
        {
            SetSquareVertex(size, ref vertex);
            List<Vector3> v = vertex.ToList();
            // Six quads index the eight box vertices: two caps (3,2,1,0 and 4,5,6,7) and four
            // sides. m_Faces is replaced even when no lists are built.
            m_Faces = new[] { new[] { 3, 2, 1, 0 }, new[] { 4, 5, 6, 7 }, new[] { 0, 1, 5, 4 }, new[] { 3, 7, 6, 2 }, new[] { 1, 2, 6, 5 }, new[] { 0, 4, 7, 3 } }
                .Select(f => MakeFace(v, f, true)).ToList();
            if (bMakeList)
            {
                BuildFaceList(ModelDrawMode.eDrawFaceOnly, ref vertex, m_Faces);
                BuildLineList(true, ref vertex, m_Faces);
            }
        }

        /// <summary>
        /// 部材 part の上面 (部材のローカル +Y) の中央に置く: 幅は部材の幅 (X)、奥行は部材の幅と長さ (Z) の短い方、向きは部材と同じ
        /// </summary>
        public void PlaceOn(SceneObject part)
        {
            m_Quaternion = part.Quaternion;
            // Example: a part of 0.09 × 0.018 × 0.9 gives a box of 0.09 × 0.001 × 0.09, because
            // depth takes the shorter of width and length.
            m_Size = new Vector3(part.Size.X, m_Size.Y, Math.Min(part.Size.X, part.Size.Z));
            // The offset along the part's local Y is half of both thicknesses, e.g. (0.018 +
            // 0.001) / 2 = 0.0095, so the box's bottom rests on the part's top face.
            m_Location = part.Location + Vector3.Transform(new Vector3(0f, (part.Size.Y + m_Size.Y) / 2f, 0f), part.Quaternion);
            makeShape();
        }

        public override void SetLengthExec(float length, int mode)
        {
            ScrewAccessors.Resize(this, length, mode);
        }

        public override void SetVirtualLengthExec(float length, int mode)
        {
            ScrewAccessors.SetDragOffset(this, length, mode);
        }

        public override void ResetShapeExec()
        {
            // Zeroing the preview size makes LabelSize and Draw fall back to m_Size.
            TypeData = Vector3.Zero;
            base.ResetShapeExec();
        }
        #endregion

        #region 文字
        /// <summary>
        /// 距離の文字を作り直す。表示する文字は空でない距離を並べたもの。
        /// </summary>
        protected override string MakeText()
        {
            ScrewAccessors.RebuildLabels(this);
            // Empty slots are dropped before joining, e.g. {"20","60","","","",""} gives "20 60".
            return string.Join(" ", ksScrewText.Where(s => s.Length != 0));
        }

        /// <summary>
        /// 文字の大きさ (文字の高さ 1 あたり) をワールドの大きさにする
        /// </summary>
        void CalcScrewTextSize()
        {
            // All six slots are scaled whatever the layout, including unused ones.
            for (int i = 0; i < 6; i++)
            {
                kfScrewTextSize[i] = new Vector2(kfScrewGap[i].X, kfScrewGap[i].Y) * kfScrewFont_High;
            }
        }
        #endregion

        #region 描画
        public override void Draw(ModelDrawMode DrawMode, ModelDrawOperation eDrawOperation, ViewCamera camera, bool OmitMode, Color4 LayerColor = new Color4())
        {
            // 複製 (コピー・元に戻す) は表示リストを持たないので、箱も距離の文字も作り直す
            if (m_FaceList <= 0 && HasGLContext)
            {
                // A copy made during a resize preview is rebuilt at the preview size, not at
                // m_Size.
                SetScrewVertex(TypeData.Length == 0f ? m_Size : TypeData, ref m_Vertices, true);
                ResetText();
            }
            ScrewAccessors.Draw(this, DrawMode, eDrawOperation, camera, OmitMode, LayerColor);
        }

        public override void FinalizeGL()
        {
            ScrewAccessors.ReleaseDisplayLists(this);
        }

        /// <summary>
        /// 箱の面を描く (選択判定用)
        /// </summary>
        void Draw()
        {
            GL.CallList(uiSolidList);
        }

        /// <summary>
        /// 箱の輪郭を描く。bTopOnly のとき上面の4辺だけ、そうでなければ表示リスト list (稜線) を使う。
        /// </summary>
        void DrawOutLine(bool bTopOnly, ref Vector3[] vertex, int list)
        {
            // A list ID of 0 or less falls back to drawing the top loop directly from vertex.
            if (!bTopOnly && list > 0)
            {
                GL.CallList(list);
                return;
            }
            GL.Begin(PrimitiveType.LineLoop);
            // These are the vertices of face {3,7,6,2} from SetScrewVertex, traversed in the
            // opposite order.
            foreach (int i in new[] { 3, 2, 6, 7 })
            {
                GL.Vertex3(vertex[i]);
            }
            GL.End();
        }

        /// <summary>縁から 1/6 (最小 0.01) の位置</summary>
        static float Edge(float length)
        {
            // Example: length 0.09 gives 0.015; length 0.04 gives 0.0067, which is raised to 0.01.
            return Math.Max(length / 6f, 0.01f);
        }

        Vector3 LabelSize { get { return TypeData.Length == 0f ? m_Size : TypeData; } }

        void DrawScrewLayout1(ViewCamera cam)
        {
            Vector3 s = LabelSize;
            // One hole at the centre, from the single pair (0, 0).
            DrawScrews(new[] { s.X / 2f }, new[] { s.Z / 2f }, 0, 0);
        }

        void DrawScrewLayout2(ViewCamera cam)
        {
            Vector3 s = LabelSize;
            // Two holes at a quarter and three quarters of the width, e.g. width 0.09 gives 0.0225
            // and 0.0675, both at mid depth.
            DrawScrews(new[] { s.X / 4f, s.X / 4f * 3f }, new[] { s.Z / 2f }, 0, 0, 1, 0);
        }

        void DrawScrewLayout3A(ViewCamera cam)
        {
            Vector3 s = LabelSize;
            DrawScrews(new[] { s.X / 6f, s.X / 2f, s.X / 6f * 5f }, new[] { s.Z / 2f }, 0, 0, 1, 0, 2, 0);
        }

        /// <summary>3本を互い違いに (両端は手前、中央は奥)</summary>
        void DrawScrewLayout3B(ViewCamera cam)
        {
            Vector3 s = LabelSize;
            // The pairs (0,0), (1,1), (2,0) put the end holes at Z/3 and the middle one at 2Z/3.
            // For width 0.09 the X positions are 0.015, 0.045 and 0.075.
            DrawScrews(new[] { Edge(s.X), s.X / 2f, s.X - Edge(s.X) }, new[] { s.Z / 3f, s.Z / 3f * 2f }, 0, 0, 1, 1, 2, 0);
        }

        void DrawScrewLayout4(ViewCamera cam)
        {
            Vector3 s = LabelSize;
            // Four holes, one near each corner, each set in by Edge from both edges.
            DrawScrews(new[] { Edge(s.X), s.X - Edge(s.X) }, new[] { Edge(s.Z), s.Z - Edge(s.Z) }, 0, 0, 1, 0, 0, 1, 1, 1);
        }

        void DrawScrewLayout5(ViewCamera cam)
        {
            Vector3 s = LabelSize;
            // Five holes: the four corners plus the centre, from pairs (0,0), (2,0), (1,1), (0,2),
            // (2,2).
            DrawScrews(new[] { Edge(s.X), s.X / 2f, s.X - Edge(s.X) }, new[] { Edge(s.Z), s.Z / 2f, s.Z - Edge(s.Z) }, 0, 0, 2, 0, 1, 1, 0, 2, 2, 2);
        }

        /// <summary>
        /// ネジ穴の印 (円と十字) を xs[i], zs[k] の組 (points に i,k の順) に描き、距離の文字を縁の外に描く。
        /// 位置は箱の -X,-Z の角から測る。文字は X 方向の距離が xs の順、続いて Z 方向の距離が zs の順。
        /// </summary>
        void DrawScrews(float[] xs, float[] zs, params int[] points)
        {
            // Positions come in measured from the -X, -Z corner; subtracting the half size moves
            // them to the box-centred frame.
            Vector3 h = LabelSize / 2f;
            // The mark radius is a quarter of the text height, e.g. 0.02 gives 0.005 m.
            float r = kfScrewFont_High / 4f;
            // The pairs are read two at a time; a trailing unpaired index is ignored.
            for (int n = 0; n + 1 < points.Length; n += 2)
            {
                Vector3 c = new Vector3(xs[points[n]] - h.X, h.Y + kfScrewFont_TH, zs[points[n + 1]] - h.Z);
                GL.Begin(PrimitiveType.LineLoop);
                // Sixteen points at 22.5° steps approximate the circle.
                for (int k = 0; k < 16; k++)
                {
                    GL.Vertex3(c + new Vector3(r * (float)Math.Cos(Math.PI * k / 8), 0f, r * (float)Math.Sin(Math.PI * k / 8)));
                }
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(c - Vector3.UnitX * r); GL.Vertex3(c + Vector3.UnitX * r);
                GL.Vertex3(c - Vector3.UnitZ * r); GL.Vertex3(c + Vector3.UnitZ * r);
                GL.End();
            }
            // The hole marks are drawn even when dimensions are hidden; only the labels are
            // skipped.
            if (!DispDimension)
            {
                return;
            }
            GL.Color4(kcScrewFont_Color);
            // Only as many label slots as this layout has distances are visited.
            for (int j = 0; j < xs.Length + zs.Length; j++)
            {
                if (kuScrewFont_Text[j] == 0U || ksScrewText[j].Length == 0)
                {
                    continue;
                }
                // X 方向の距離は手前 (-Z) の縁の外、Z 方向の距離は左 (-X) の縁の外
                Vector3 p = j < xs.Length
                    ? new Vector3(xs[j] - h.X - kfScrewTextSize[j].X / 2f, h.Y + kfScrewFont_TH, -h.Z - kfScrewFont_M)
                    : new Vector3(-h.X + kfScrewFont_X - kfScrewTextSize[j].X, h.Y + kfScrewFont_TH, zs[j - xs.Length] - h.Z + kfScrewFont_Z / 3f);
                GL.PushMatrix();
                GL.Translate(p + new Vector3(0f, 0f, kfScrewFont_Y));
                // The -90° turn about X maps the glyphs' XY plane onto XZ, so the text lies flat
                // on top, facing +Y.
                GL.Rotate(-90f, Vector3.UnitX);
                // Glyph lists are in units of text height, the same unit CalcScrewTextSize scales.
                GL.Scale(kfScrewFont_High, kfScrewFont_High, kfScrewFont_High);
                for (int i = 0; i < ksScrewText[j].Length; i++)
                {
                    GL.CallList((int)kuScrewFont_Text[j] + i);
                }
                GL.PopMatrix();
            }
        }
        #endregion
    }
}
