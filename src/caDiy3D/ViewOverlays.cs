/*
 * Draws the overlays that sit on top of the OpenGL scene and answers pointer hit tests for the
 * on-screen icons. ViewOverlays owns one instance of each renderer and forwards DPI,
 * device-context and texture calls to them. Its Draw first draws the measure lines in the current
 * scene matrices, then switches to a pixel-space orthographic projection through Overlay.Begin/End
 * for the icons and the logo. Overlay's static helpers keep the matrix stacks and enable bits
 * balanced and build the round white texture. Hit tests use the view size recorded by the latest
 * Draw, so Draw must run before positions are tested.
 */
#region using ...
using System;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics.OpenGL;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// GL ビューに重ねて描くもの: 操作アイコン、ロゴ、寸法・分度器の計測線、背景。
    /// 座標は GL ウィンドウ座標 (左下が原点)。Dispose でテクスチャを捨てる。
    /// </summary>
    public class ViewOverlays : IDisposable
    {
        public readonly ViewIconRenderer Icons = new ViewIconRenderer();
        public readonly AppLogoIcon Logo = new AppLogoIcon();
        /// <summary>
        /// DimLine is drawn while Visible or while its Mode is e_DimSearchEnd; ProtLine is drawn
        /// only while Visible.
        /// </summary>
        public readonly MeasureLine DimLine = new MeasureLine();
        public readonly MeasureLine ProtLine = new MeasureLine();
        public readonly MeasureRenderer Measure = new MeasureRenderer();
        public readonly BackgroundRenderer Background = new BackgroundRenderer();

        /// <summary>
        /// 背景 (シーンの前に) を除く全部を画面 (width x height) に重ねて描く
        /// </summary>
        public void Draw(int width, int height, Matrix4 projection, Matrix4 view)
        {
            // Measure lines go first, while the caller's scene projection and modelview are still
            // loaded, because their points are 3D positions; Overlay.Begin then replaces both
            // matrices with pixel space.
            Measure.Draw(DimLine, ProtLine, projection, view, width, height);
            Overlay.Begin(width, height);
            Icons.Draw(width, height);
            // The logo quad is untextured because Icons.Draw disables Texture2D before it returns.
            Logo.Draw(width, height);
            Overlay.End();
        }

        public void SetDpiScale(System.Windows.Point scale)
        {
            Icons.SetDpiScale(scale);
            Measure.SetDpiScale(scale);
        }

        public void SetHDC(IntPtr hdc) { Measure.SetHDC(hdc); }

        /// <summary>アイコンと計測点のテクスチャを作る (GL が使えるようになってから)</summary>
        public void LoadTexture()
        {
            // Both calls go through Overlay.RoundTexture, which reuses an existing id, so calling
            // this again re-uploads the image instead of allocating another texture.
            Icons.LoadTexture();
            Measure.LoadTexture();
        }

        public void SetTexture(IntPtr hdc, BackgroundMode mode) { Background.SetTexture(hdc, mode); }

        public void Dispose()
        {
            // Only the icon and measure textures are GL objects; BackgroundRenderer holds just a
            // mode and a handle. Like LoadTexture, this issues GL calls, so a context must be
            // current.
            Icons.DeleteTexture();
            Measure.DeleteTexture();
        }
    }

    /// <summary>
    /// 画面座標 (左下原点、topDown なら左上原点, ピクセル) で描くための行列の出し入れ
    /// </summary>
    internal static class Overlay
    {
        /// <summary>
        /// Must be paired with End, which pops in reverse what this pushes. Begin leaves Modelview
        /// as the current matrix mode and sets the blend function for straight alpha.
        /// </summary>
        public static void Begin(int width, int height, bool topDown = false)
        {
            GL.MatrixMode(MatrixMode.Projection);
            GL.PushMatrix();
            GL.LoadIdentity();
            // For 800 x 600 the default maps x 0..800 and y 0..600 with y growing upward; topDown
            // swaps the bottom and top arguments so that y = 0 is the top row.
            GL.Ortho(0, width, topDown ? height : 0, topDown ? 0 : height, -1, 1);
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PushMatrix();
            GL.LoadIdentity();
            // EnableBit covers depth test, lighting and blending, so End restores whatever enable
            // state the caller had.
            GL.PushAttrib(AttribMask.EnableBit);
            GL.Disable(EnableCap.DepthTest);
            GL.Disable(EnableCap.Lighting);
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
        }

        /// <summary>
        /// Pops the attributes, then the modelview matrix (Begin left Modelview current), then the
        /// projection, and returns to Modelview. Changing the matrix mode between Begin and End
        /// without restoring it would pop the wrong stack.
        /// </summary>
        public static void End()
        {
            GL.PopAttrib();
            GL.PopMatrix();
            GL.MatrixMode(MatrixMode.Projection);
            GL.PopMatrix();
            GL.MatrixMode(MatrixMode.Modelview);
        }

        /// <summary>
        /// RectangleF.Top is Y and Bottom is Y + Height, so in the bottom-left-origin overlay Top
        /// is the lower edge; texture coordinate (0,0) goes to that corner.
        /// </summary>
        public static void Quad(RectangleF r)
        {
            GL.Begin(PrimitiveType.Quads);
            GL.TexCoord2(0, 0); GL.Vertex2(r.Left, r.Top);
            GL.TexCoord2(1, 0); GL.Vertex2(r.Right, r.Top);
            GL.TexCoord2(1, 1); GL.Vertex2(r.Right, r.Bottom);
            GL.TexCoord2(0, 1); GL.Vertex2(r.Left, r.Bottom);
            GL.End();
        }

        /// <summary>円形の白いテクスチャ (縁はぼかし) を作る; id が -1 なら新しく取る</summary>
        public static int RoundTexture(int id)
        {
            // Builds a 64 x 64 RGBA image of white pixels whose alpha depends on the distance d
            // from the centre (31.5, 31.5).
            const int size = 64;
            byte[] pixels = new byte[size * size * 4];
            for (int i = 0; i < size * size; i++)
            {
                double dx = i % size - 31.5, dy = i / size - 31.5, d = Math.Sqrt(dx * dx + dy * dy);
                pixels[i * 4] = pixels[i * 4 + 1] = pixels[i * 4 + 2] = 255;
                // Alpha is 255 inside radius 28, falls linearly to 0 between 28 and 32, and is 0
                // beyond that; for example, d = 30 gives (32 - 30) / 4 * 255 = 127.5, which is
                // stored as 127.
                pixels[i * 4 + 3] = (byte)(d < 28 ? 255 : d < 32 ? (32 - d) / 4 * 255 : 0);
            }
            // Passing an existing id re-specifies the image of that texture rather than creating a
            // new name.
            if (id < 0) id = GL.GenTexture();
            GL.BindTexture(TextureTarget.Texture2D, id);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
            GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, size, size, 0, PixelFormat.Rgba, PixelType.UnsignedByte, pixels);
            GL.BindTexture(TextureTarget.Texture2D, 0);
            return id;
        }
    }

    /// <summary>
    /// ビュー操作アイコン: 右上に縦に並ぶビューボタン (HotIndex 1～6: ホーム、拡大、縮小、全体、ビュー1、ビュー2)、
    /// その下のドラッグ用のズームとパン (HotControl)、左下の設定アイコン (HotSetting: ホーム、視点切替、サウンド)。
    /// </summary>
    public class ViewIconRenderer
    {
        public const int IconSize = 28;
        public const int Margin = 8;
        private const int ViewButtonCount = 6;
        private float m_DpiScale = 1f;
        private int m_TextureID = -1;
        /// <summary>
        /// m_DpiScale multiplies IconSize and Margin. m_View is the size recorded by the last Draw
        /// and is what the hit tests measure against, so it is 0 x 0 until the first Draw.
        /// </summary>
        private Size m_View;

        public int HotIndex { get; private set; }
        public ControlIconType HotControl { get; private set; }
        public SettingIconType HotSetting { get; private set; }
        /// <summary>ズーム・パンのアイコンをドラッグ中</summary>
        public bool IsControlExecute { get; set; }
        public bool IsSoundEnable { get; set; }
        /// <summary>フィギュアモード: 窓のフィギュアモードの状態 (Figure) そのもの</summary>
        public FigureState Figure { get; set; }
        public bool IsFigureMode
        {
            // Reads false when no FigureState has been assigned.
            get { return Figure != null && Figure.IsFigureMode; }
            set { Figure.IsFigureMode = value; }
        }

        /// <summary>アイコンが押されている (ホットなもの). false にするとホットとドラッグを解く。</summary>
        public bool Selected
        {
            // True when any of the three hot values is above zero. Setting true does nothing; only
            // false clears state, including a drag in progress.
            get { return HotIndex > 0 || HotControl > 0 || HotSetting > 0; }
            set
            {
                if (!value)
                {
                    HotIndex = 0;
                    HotControl = ControlIconType.ctrlTypeNon;
                    HotSetting = SettingIconType.settingTypeNon;
                    IsControlExecute = false;
                }
            }
        }

        public void SetDpiScale(System.Windows.Point scale)
        {
            // Takes the larger axis and never goes below 1: (1.5, 1.25) gives 1.5, and (0.8, 0.8)
            // gives 1.
            m_DpiScale = Math.Max(1f, (float)Math.Max(scale.X, scale.Y));
        }

        public void LoadTexture() { m_TextureID = Overlay.RoundTexture(m_TextureID); }

        public void DeleteTexture()
        {
            if (m_TextureID >= 0) GL.DeleteTexture(m_TextureID);
            m_TextureID = -1;
        }

        /// <summary>ビューボタン i (1～6) の四角</summary>
        private RectangleF ViewButton(int i)
        {
            // Buttons stack downward from the top-right corner. At scale 1, s = 28 and m = 8, so
            // button 1 spans y = H - 36 to H - 8, each next button is 36 pixels lower, and every
            // right edge is 8 pixels from the view's right side.
            float s = IconSize * m_DpiScale, m = Margin * m_DpiScale;
            return new RectangleF(m_View.Width - m - s, m_View.Height - i * (s + m), s, s);
        }

        /// <summary>ドラッグ用アイコン (ズーム 1, パン 2) の四角: ビューボタンの下</summary>
        private RectangleF ControlButton(ControlIconType type)
        {
            // The control icons continue the same column after the six view buttons, at slot 6
            // plus the enum value.
            return ViewButton(ViewButtonCount + (int)type);
        }

        /// <summary>設定アイコン (ホーム 1, 視点 2, サウンド 3) の四角: 左下に横並び</summary>
        private RectangleF SettingButton(SettingIconType type)
        {
            float s = IconSize * m_DpiScale, m = Margin * m_DpiScale;
            // At scale 1, the type with value 1 sits at x = 8, value 2 at 44 and value 3 at 80,
            // all 8 pixels above the bottom edge.
            return new RectangleF(m + ((int)type - 1) * (s + m), m, s, s);
        }

        /// <summary>
        /// ビューボタンと設定アイコンのホットトラッキング。ホットなら message にその説明を入れて true。
        /// </summary>
        public bool HotSelection(Point pt, ref string message)
        {
            // HotControl is not reset here; HotSelectionControl tracks it separately, so this pass
            // cannot drop a drag.
            HotIndex = 0;
            HotSetting = SettingIconType.settingTypeNon;
            for (int i = 1; i <= ViewButtonCount; i++)
            {
                if (ViewButton(i).Contains(pt)) HotIndex = i;
            }
            foreach (SettingIconType type in new[] { SettingIconType.settingTypeHome, SettingIconType.settingTypeMode, SettingIconType.settingTypeSound })
            {
                if (SettingButton(type).Contains(pt)) HotSetting = type;
            }
            // Only the sound and home icons set message; for every other result the caller's
            // string comes back unchanged.
            if (HotSetting == SettingIconType.settingTypeSound)
            {
                message = Properties.Resources.statusbarTtipTxtSoundSW;
            }
            else if (HotSetting == SettingIconType.settingTypeHome)
            {
                message = Properties.Resources.mainmenuTIHome;
            }
            return HotIndex > 0 || HotSetting > 0;
        }

        /// <summary>
        /// ズーム・パンのアイコンのホットトラッキング (ドラッグ中は変えない)
        /// </summary>
        public bool HotSelectionControl(Point pt, ref string message)
        {
            // While a zoom or pan drag is running, the icon chosen when the drag started stays hot
            // even after the pointer leaves it.
            if (IsControlExecute)
            {
                return HotControl > 0;
            }
            HotControl = ControlButton(ControlIconType.ctrlTypeZoom).Contains(pt) ? ControlIconType.ctrlTypeZoom
                : ControlButton(ControlIconType.ctrlTypePan).Contains(pt) ? ControlIconType.ctrlTypePan : ControlIconType.ctrlTypeNon;
            return HotControl > 0;
        }

        /// <summary>
        /// アイコンを描く: ホットなものは明るく、切り替えの入っているもの (サウンド・フィギュア) は橙
        /// </summary>
        public void Draw(int width, int height)
        {
            // Recording the size here makes the next hit tests use the same rectangles that were
            // just drawn.
            m_View = new Size(width, height);
            GL.Enable(EnableCap.Texture2D);
            // Falls back to texture 0 when LoadTexture has not run or DeleteTexture has cleared
            // the id.
            GL.BindTexture(TextureTarget.Texture2D, m_TextureID < 0 ? 0 : m_TextureID);
            for (int i = 1; i <= ViewButtonCount; i++)
            {
                Icon(ViewButton(i), HotIndex == i, false);
            }
            // Zoom and pan are drawn as on only while they are hot and IsControlExecute is set,
            // that is, during a drag.
            Icon(ControlButton(ControlIconType.ctrlTypeZoom), HotControl == ControlIconType.ctrlTypeZoom, IsControlExecute && HotControl == ControlIconType.ctrlTypeZoom);
            Icon(ControlButton(ControlIconType.ctrlTypePan), HotControl == ControlIconType.ctrlTypePan, IsControlExecute && HotControl == ControlIconType.ctrlTypePan);
            Icon(SettingButton(SettingIconType.settingTypeHome), HotSetting == SettingIconType.settingTypeHome, false);
            Icon(SettingButton(SettingIconType.settingTypeMode), HotSetting == SettingIconType.settingTypeMode, IsFigureMode);
            Icon(SettingButton(SettingIconType.settingTypeSound), HotSetting == SettingIconType.settingTypeSound, IsSoundEnable);
            GL.BindTexture(TextureTarget.Texture2D, 0);
            GL.Disable(EnableCap.Texture2D);
        }

        private static void Icon(RectangleF r, bool hot, bool on)
        {
            // The vertex colour modulates the white round texture: (1, 0.6, 0.1) when on, (0.4,
            // 0.55, 0.8) otherwise. Hot raises alpha from 0.55 to 0.95.
            GL.Color4(on ? 1f : 0.4f, on ? 0.6f : 0.55f, on ? 0.1f : 0.8f, hot ? 0.95f : 0.55f);
            Overlay.Quad(r);
        }
    }

    /// <summary>
    /// ロゴ: 左上に出る。ホットの時にクリックすると跳ねる (Jump)。
    /// </summary>
    public class AppLogoIcon
    {
        /// <summary>
        /// Logo sizes and the shared Margin are not multiplied by a DPI scale, unlike the view
        /// icons.
        /// </summary>
        public const int LogoWidth = 96, LogoHeight = 24, JumpMilliseconds = 600;
        private Size m_View;
        /// <summary>
        /// MinValue puts the start far in the past, so JumpHeight returns 0 until Jump is called.
        /// </summary>
        private DateTime m_JumpStart = DateTime.MinValue;

        public bool IsHot { get; private set; }

        private RectangleF Bounds
        {
            // The lower-left corner is at (8, H - 32) and the logo is 96 x 24, so its top edge
            // sits 8 pixels below the top of the view.
            get { return new RectangleF(ViewIconRenderer.Margin, m_View.Height - ViewIconRenderer.Margin - LogoHeight, LogoWidth, LogoHeight); }
        }

        /// <summary>
        /// message is not changed by the logo.
        /// </summary>
        public bool HotIcon(Point pt, ref string message)
        {
            IsHot = Bounds.Contains(pt);
            return IsHot;
        }

        public void Jump() { m_JumpStart = DateTime.Now; }

        /// <summary>跳ねている間の高さ (ピクセル): 放物線で 0 に戻る</summary>
        public float JumpHeight(DateTime now)
        {
            double t = (now - m_JumpStart).TotalMilliseconds / JumpMilliseconds;
            // t runs from 0 to 1 over 600 ms. 4t(1 - t) peaks at t = 0.5, giving 24 pixels at 300
            // ms, and the height is 0 outside that window.
            return t < 0 || t >= 1 ? 0f : (float)(4 * t * (1 - t) * LogoHeight);
        }

        public void Draw(int width, int height)
        {
            m_View = new Size(width, height);
            RectangleF r = Bounds;
            // The offset raises only the drawn quad; Bounds, and so the hit test, stays at the
            // resting position.
            r.Offset(0, JumpHeight(DateTime.Now));
            GL.Color4(1f, 1f, 1f, IsHot ? 0.9f : 0.5f);
            Overlay.Quad(r);
        }
    }

    /// <summary>
    /// 計測線 (寸法・分度器のガイド): 始点を探している間 (e_DimSearchStart) と終点を探している間。
    /// </summary>
    public class MeasureLine
    {
        public bool Visible { get; set; }
        public DimSnapSearchMode Mode { get; set; }
        public Vector3 Start { get; set; }
        public Vector3 End { get; set; }
        /// <summary>分度器の三つ目の点 (角の頂点は Start)</summary>
        public Vector3 Third { get; set; }

        /// <summary>最初から: 始点探し、非表示、点はなし</summary>
        public void Initial()
        {
            Visible = false;
            Mode = DimSnapSearchMode.e_DimSearchStart;
            Start = End = Third = Vector3.Zero;
        }

        /// <summary>スナップした頂点の印を消す (点と探している段階はそのまま、次にたどった頂点でまた出る)</summary>
        public void ClearVertex()
        {
            Visible = false;
        }

        /// <summary>長さ (m)</summary>
        public float Length { get { return (End - Start).Length; } }

        /// <summary>Start を頂点とする End と Third の間の角度 (度)</summary>
        public float Angle
        {
            get
            {
                Vector3 a = End - Start, b = Third - Start;
                // Zero-length arms return 0 without calling CalculateAngle. With Start at the
                // origin, End at (1, 0, 0) and Third at (0, 1, 0), the result is 90.
                return a.Length <= 0f || b.Length <= 0f ? 0f : MathHelper.RadiansToDegrees(Vector3.CalculateAngle(a, b));
            }
        }
    }

    /// <summary>
    /// 計測線と点の印を描く (寸法線・分度器・ガイド)。文字はビューのデバイスコンテキストのフォント。
    /// </summary>
    public class MeasureRenderer
    {
        private float m_DpiScale = 1f;
        private int m_TextureID = -1;
        public IntPtr HDC { get; private set; }

        public void SetDpiScale(System.Windows.Point scale) { m_DpiScale = Math.Max(1f, (float)Math.Max(scale.X, scale.Y)); }
        public void SetHDC(IntPtr hdc) { HDC = hdc; }
        public void LoadTexture() { m_TextureID = Overlay.RoundTexture(m_TextureID); }

        public void DeleteTexture()
        {
            if (m_TextureID >= 0) GL.DeleteTexture(m_TextureID);
            m_TextureID = -1;
        }

        public void Draw(MeasureLine dim, MeasureLine prot, Matrix4 projection, Matrix4 view, int width, int height)
        {
            // Saves enable and line state, so lighting, depth test and line width are restored on
            // return. Depth test is off here so the lines stay visible through the model.
            GL.PushAttrib(AttribMask.EnableBit | AttribMask.LineBit);
            GL.Disable(EnableCap.Lighting);
            GL.Disable(EnableCap.DepthTest);
            // Line and point sizes scale with DPI: at scale 2, lines are 3 pixels wide and points
            // are 12.
            GL.LineWidth(1.5f * m_DpiScale);
            GL.Color4(1f, 0.3f, 0.1f, 1f);
            // The dimension line is also drawn from Start to End throughout the end-point search
            // stage, even if Visible is false.
            if (dim.Visible || dim.Mode == DimSnapSearchMode.e_DimSearchEnd)
            {
                Line(dim.Start, dim.End);
                Point3(dim.Start); Point3(dim.End);
            }
            if (prot.Visible)
            {
                Line(prot.Start, prot.End);
                Line(prot.Start, prot.Third);
                Point3(prot.Start); Point3(prot.End); Point3(prot.Third);
            }
            GL.PopAttrib();
        }

        private static void Line(Vector3 a, Vector3 b)
        {
            GL.Begin(PrimitiveType.Lines);
            GL.Vertex3(a); GL.Vertex3(b);
            GL.End();
        }

        private void Point3(Vector3 p)
        {
            GL.PointSize(6f * m_DpiScale);
            GL.Begin(PrimitiveType.Points);
            GL.Vertex3(p);
            GL.End();
        }
    }

    /// <summary>
    /// 背景: 設定の背景の種類 (BackgroundMode) ごとの上下のグラデーション
    /// </summary>
    public class BackgroundRenderer
    {
        /// <summary>
        /// Each row holds the top colour's RGB followed by the bottom colour's RGB, and rows are
        /// selected by BackgroundMode.
        /// </summary>
        private static readonly float[][] Colors =
        {
            new[] { 0.93f, 0.95f, 0.98f, 0.70f, 0.76f, 0.85f },
            new[] { 1.00f, 1.00f, 1.00f, 0.88f, 0.88f, 0.88f },
            new[] { 0.30f, 0.33f, 0.38f, 0.08f, 0.09f, 0.11f },
        };

        public BackgroundMode Mode { get; set; }
        public IntPtr HDC { get; private set; }

        public void SetTexture(IntPtr hdc, BackgroundMode mode)
        {
            HDC = hdc;
            Mode = mode;
        }

        /// <summary>上と下の色 (RGB, RGB)</summary>
        public static float[] GetColors(BackgroundMode mode) { return Colors[(int)mode % Colors.Length]; }

        /// <summary>画面いっぱいのグラデーションを描き、深度は消したまま</summary>
        public void Draw(int width, int height, BackgroundMode mode)
        {
            // Draw also overwrites Mode, so the stored mode follows whatever was drawn last.
            Mode = mode;
            // GetColors takes the mode modulo the row count, so with three rows mode 4 uses row 1.
            float[] c = GetColors(mode);
            Overlay.Begin(width, height);
            GL.Begin(PrimitiveType.Quads);
            // The bottom edge (y = 0 in overlay space) gets the second colour and the top edge the
            // first, and the colours are blended between them.
            GL.Color3(c[3], c[4], c[5]); GL.Vertex2(0, 0); GL.Vertex2(width, 0);
            GL.Color3(c[0], c[1], c[2]); GL.Vertex2(width, height); GL.Vertex2(0, height);
            GL.End();
            Overlay.End();
        }
    }
}
