#region using ...
using System;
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
        public string LineColorStr { get { var c = LineColor; return c.R + "," + c.G + "," + c.B + "," + c.A; } set { var v = value.Split(','); LineColor = new Color4(float.Parse(v[0]), float.Parse(v[1]), float.Parse(v[2]), float.Parse(v[3])); } }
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
            DisplayText = MakeText() ?? "";
            if (m_TextTexture > 0 && HasGLContext)
            {
                OpenTK.Graphics.OpenGL.GL.DeleteTexture(m_TextTexture);
            }
            m_TextTexture = -1;
        }

        /// <summary>
        /// 表示する文字: 既定はコメント
        /// </summary>
        protected virtual string MakeText()
        {
            return CommentText;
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
            cdd = ModelType.eModelTypeDimension;
            cdg = new Vector3(0.1f, 0f, 0f);
        }

        protected override string MakeText()
        {
            return string.IsNullOrEmpty(CommentText) ? UnitConverter.f2mmStr(cdg.X) : CommentText;
        }
    }

    /// <summary>
    /// 分度器。Angle (度) を2本の線の間に表示する。
    /// </summary>
    public class _2xProtractor : SceneObject
    {
        public ArrowType LineEndType { get; set; }
        public float Angle { get; set; } = 90f;

        public _2xProtractor()
        {
            cdd = ModelType.eModelTypeProtractor;
            cdg = new Vector3(0.1f, 0.1f, 0f);
        }

        protected override string MakeText()
        {
            return UnitConverter.Rad2DegStrFull(MathHelper.DegreesToRadians(Angle));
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
            cdd = ModelType.eModelTypeComment;
            ArrowPoint = new Vector3(-0.05f, -0.05f, 0f);
        }
    }
}
