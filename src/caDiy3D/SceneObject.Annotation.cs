/*
 * Adds to SceneObject the line and text attributes used by annotations, and defines three
 * annotation kinds: dimension, protractor and arrow comment. Each kind sets its model type in its
 * constructor and overrides makeShape to call SetAnnotationBox with local bounds. SetAnnotationBox
 * builds an eight-corner box for picking and the selection frame, then calls ResetText. ResetText
 * asks the virtual MakeText for the label and throws away the old text texture. LineColor is saved
 * to XML through LineColorStr as four invariant-culture floats.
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
    /// 注記 (寸法・分度器・コメント・ネジ・写真) が使う線と文字の属性。材料の部材では使わない。
    /// </summary>
    [XmlInclude(typeof(_2xDimension)), XmlInclude(typeof(_2xProtractor)), XmlInclude(typeof(ArrowComment)), XmlInclude(typeof(PictureModel)), XmlInclude(typeof(ScrewObject))]
    public partial class SceneObject
    {
        /// <summary>スナップで決まった移動量 (確定時に LocationMove する)</summary>
        [XmlIgnore] public Vector3 SnapVector { get; set; }
        [XmlIgnore] public Color4 LineColor { get; set; } = new Color4(0f, 0f, 0f, 1f);
        [XmlElement("LineColor")]
        public string LineColorStr { get { var c = LineColor; return FormattableString.Invariant($"{c.R},{c.G},{c.B},{c.A}"); } set { var v = value.Split(','); LineColor = new Color4(float.Parse(v[0], CultureInfo.InvariantCulture), float.Parse(v[1], CultureInfo.InvariantCulture), float.Parse(v[2], CultureInfo.InvariantCulture), float.Parse(v[3], CultureInfo.InvariantCulture)); } }
        public int LinePattern1 { get; set; }
        public int LinePattern2 { get; set; }
        public float LineWidth { get; set; } = 1f;
        public bool TextVisibled { get; set; } = true;

        /// <summary>文字を描くデバイスコンテキスト</summary>
        [XmlIgnore] public IntPtr HDC { get; private set; }
        /// <summary>表示する文字 (ResetText で作り直す)</summary>
        [XmlIgnore] public string DisplayText { get; protected set; } = "";
        /// <summary>文字のテクスチャ (-1: 未作成、描画時に作る)</summary>
        protected int m_TextTexture = -1;

        public void SetHDC(IntPtr hdc)
        {
            HDC = hdc;
        }

        /// <summary>
        /// 表示する文字を作り直し、古い文字のテクスチャを捨てる
        /// </summary>
        public void ResetText()
        {
            // A null from MakeText becomes empty, so DisplayText is never null after a reset.
            DisplayText = MakeText() ?? "";
            // The texture is deleted only when its id is above zero and HasGLContext is true;
            // otherwise the id is still dropped to -1 below.
            if (m_TextTexture > 0 && HasGLContext)
            {
                OpenTK.Graphics.OpenGL.GL.DeleteTexture(m_TextTexture);
            }
            // The id is cleared in every case, so the stale texture is never used with the new
            // DisplayText.
            m_TextTexture = -1;
        }

        /// <summary>
        /// 表示する文字: 既定はコメント
        /// </summary>
        protected virtual string MakeText()
        {
            // Subclasses override this; the dimension falls back to its length and the protractor
            // always shows its angle.
            return CommentText;
        }

        /// <summary>箱の6面 (SetSquareVertex の頂点番号)</summary>
        private static readonly int[][] BoxFaces = { new[] { 3, 2, 1, 0 }, new[] { 4, 5, 6, 7 }, new[] { 0, 1, 5, 4 }, new[] { 3, 7, 6, 2 }, new[] { 1, 2, 6, 5 }, new[] { 0, 4, 7, 3 } };

        /// <summary>
        /// 注記の形: ローカルの min～max の箱 (クリックで選ぶための形と選択枠) を作り、文字を作り直す。
        /// 寸法・分度器・コメントの線と文字は DrawAnnotation が描き、箱は描かない。
        /// </summary>
        protected void SetAnnotationBox(Vector3 min, Vector3 max)
        {
            Vector3[] v = new Vector3[8];
            for (int i = 0; i < 8; i++)
            {
                // For corner i: when i%4 is 0 or 3 it takes min.X, else max.X; when i%4 is below 2
                // it takes min.Y; when i is below 4 it takes min.Z. So corners 0..3 go round the
                // min-Z face as (minX,minY), (maxX,minY), (maxX,maxY), (minX,maxY), and corners
                // 4..7 repeat that at max.Z, matching the indices in BoxFaces.
                v[i] = new Vector3((i % 4 == 0 || i % 4 == 3) ? min.X : max.X, (i % 4) < 2 ? min.Y : max.Y, i < 4 ? min.Z : max.Z);
            }
            List<Vector3> list = v.ToList();
            SetPolygonFaceInfo(v, BoxFaces.Select(f => MakeFace(list, f, true)).ToList());
            BuildFaceList(ModelDrawMode.eDrawFaceOnly, ref m_Vertices, m_Faces);
            BuildLineList(true, ref m_Vertices, m_Faces);
            BuildLineList(false, ref m_Vertices, m_Faces);
            // The text is remade last, so every makeShape after a length or angle change also
            // refreshes the label.
            ResetText();
        }

        /// <summary>線と文字だけの注記 (寸法・分度器・コメント): 箱は選択判定にだけ使う</summary>
        protected bool IsLineAnnotation
        {
            // This relies on the enum order: every ModelType value from eModelTypeDimension
            // through eModelTypeComment counts, so a value added between them changes this test.
            get { return m_ModelType >= ModelType.eModelTypeDimension && m_ModelType <= ModelType.eModelTypeComment; }
        }
    }

    /// <summary>
    /// 寸法線。Size.X が測る長さ、Location が中点。文字は CommentText があればそれ、無ければ長さ (mm)。
    /// </summary>
    public class _2xDimension : SceneObject
    {
        public ArrowType LineEndType { get; set; } = ArrowType.eEndArrow;

        public _2xDimension()
        {
            m_ModelType = ModelType.eModelTypeDimension;
            m_Size = new Vector3(0.1f, 0f, 0f);
        }

        protected override string MakeText()
        {
            // With an empty CommentText the label is the measured length, Size.X, formatted by
            // UnitConverter.f2mmStr.
            return string.IsNullOrEmpty(CommentText) ? UnitConverter.f2mmStr(m_Size.X) : CommentText;
        }

        /// <summary>線に沿った細い箱 (長さが変わると文字も作り直す)</summary>
        public override void makeShape()
        {
            // The box runs from -Size.X/2 to +Size.X/2, so Location sits at its middle, and it is
            // 0.02 thick in Y and Z.
            SetAnnotationBox(new Vector3(-m_Size.X / 2f, -0.01f, -0.01f), new Vector3(m_Size.X / 2f, 0.01f, 0.01f));
        }
    }

    /// <summary>
    /// 分度器。Angle (度) を2本の線の間に表示する。
    /// </summary>
    public class _2xProtractor : SceneObject
    {
        public ArrowType LineEndType { get; set; }
        private float m_Angle = 90f;
        /// <summary>
        /// The setter rebuilds the shape, and with it the text, at once.
        /// </summary>
        public float Angle { get { return m_Angle; } set { m_Angle = value; makeShape(); } }

        public _2xProtractor()
        {
            m_ModelType = ModelType.eModelTypeProtractor;
            m_Size = new Vector3(0.1f, 0.1f, 0f);
        }

        protected override string MakeText()
        {
            // Angle is kept in degrees but Rad2DegStrFull takes radians, hence the conversion.
            return UnitConverter.Rad2DegStrFull(MathHelper.DegreesToRadians(Angle));
        }

        /// <summary>頂点 (原点) から開いた2本の線を囲む箱 (角度が変わると文字も作り直す)</summary>
        public override void makeShape()
        {
            // The radius is at least 0.05. At 90 degrees the box spans X 0..r and Y 0..r. At 120
            // degrees cos is -0.5, so the X minimum becomes -0.5r to cover the second line
            // swinging behind the vertex. The Y maximum is at least 0.01, so the box never goes
            // flat.
            float r = Math.Max(m_Size.X, 0.05f), ang = MathHelper.DegreesToRadians(Angle);
            SetAnnotationBox(new Vector3(Math.Min(0f, r * (float)Math.Cos(ang)), 0f, -0.01f), new Vector3(r, Math.Max(r * (float)Math.Sin(ang), 0.01f), 0.01f));
        }
    }

    /// <summary>
    /// 矢印付きのコメント。ArrowPoint は矢印の先 (Location からの相対)。
    /// </summary>
    public class ArrowComment : SceneObject
    {
        public ArrowType LineEndType { get; set; } = ArrowType.eEndArrow;
        /// <summary>線の種類 (LinePattern1 と同じもの)</summary>
        public int LinePattern { get { return LinePattern1; } set { LinePattern1 = value; } }
        [XmlIgnore] public Vector3 ArrowPoint;
        [XmlElement("ArrowPoint")]
        public string ArrowPointStr { get { return VecToStr(ArrowPoint); } set { ArrowPoint = StrToVec(value); } }
        /// <summary>矢印の先だけを動かすスナップ量</summary>
        [XmlIgnore] public Vector3 SnapVector2;

        public ArrowComment()
        {
            m_ModelType = ModelType.eModelTypeComment;
            ArrowPoint = new Vector3(-0.05f, -0.05f, 0f);
            // The tip starts 0.05 below and left of Location. makeShape runs here, so a new
            // comment already has its pick box; the other two constructors do not call it.
            makeShape();
        }

        /// <summary>文字の位置 (Location) の小さな箱</summary>
        public override void makeShape()
        {
            // This is a fixed 0.04 cube around Location; ArrowPoint is not inside it.
            SetAnnotationBox(new Vector3(-0.02f), new Vector3(0.02f));
        }
    }
}
