/*
 * Draws a notice balloon over an OpenGL view and hosts a numeric input box in a WPF popup placed
 * over that view. Draw returns early until LoadTexture has created the texture, so LoadTexture
 * must run first with a current GL context. InputWindowSetting supplies the owner window and the
 * GL control used to place the popup. SetDpiScale converts device pixels to WPF units for both the
 * balloon size and the popup position. Clear resets the balloon and closes the popup; Enter in the
 * box raises EnterKeyDown, and Escape closes it.
 */
#region using ...
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using OpenTK.Graphics.OpenGL;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// 吹き出し: 操作の知らせ (DrawType) を DrawPoint の上に DrawRate (0～100) の大きさで描き、数値入力では
    /// GL ビューの上に入力欄 (InputTextBox) を出す。入力欄で Enter を押すと EnterKeyDown。
    /// The input box is a popup, because WPF cannot draw over the Windows Forms GL control.
    /// </summary>
    public class BalloonHelper
    {
        #region フィールド
        /// <summary>
        /// The popup holds InputTextBox for the whole life of the helper; only its position and
        /// IsOpen change.
        /// </summary>
        private readonly Popup m_Popup = new Popup();
        /// <summary>
        /// Null until InputWindowSetting is called. While it is null or disposed, InputMode opens
        /// the popup without moving it.
        /// </summary>
        private System.Windows.Forms.Control m_GlControl;
        /// <summary>
        /// The larger of the two DPI axis factors, never zero or negative after SetDpiScale; 1
        /// means device pixels equal WPF units.
        /// </summary>
        private float m_DpiScale = 1f;
        /// <summary>
        /// -1 means no GL texture yet. LoadTexture creates one on its first call and reuses it
        /// afterwards, overwriting the image.
        /// </summary>
        private int m_TextureID = -1;
        private bool m_InputMode;
        #endregion

        /// <summary>吹き出しの大きさ (ピクセル, 倍率 1, DrawRate 100)</summary>
        public const float BalloonWidth = 120f;
        public const float BalloonHeight = 48f;

        #region プロパティー
        public BalloonType DrawType { get; set; }
        public int DrawRate { get; set; }
        /// <summary>吹き出しの先 (GL コントロールの上からの座標)</summary>
        public System.Drawing.Point DrawPoint { get; set; }
        /// <summary>設定で吹き出しを出さない</summary>
        public bool IsHide { get; set; }
        /// <summary>入力中は他の操作で入力欄を閉じない</summary>
        public bool InputModeLock { get; set; }
        public TextBox InputTextBox { get; private set; }

        /// <summary>数値入力の欄を出す・しまう</summary>
        public bool InputMode
        {
            get { return m_InputMode; }
            set
            {
                m_InputMode = value;
                // DrawPoint is in GL-control client pixels, and PointToScreen gives screen pixels.
                // These are divided by the DPI scale because popup offsets are in WPF units;
                // screen point (300, 200) at scale 1.5 gives offsets (200, 133.3).
                if (value && m_GlControl != null && !m_GlControl.IsDisposed)
                {
                    System.Drawing.Point p = m_GlControl.PointToScreen(DrawPoint);
                    m_Popup.HorizontalOffset = p.X / m_DpiScale;
                    m_Popup.VerticalOffset = p.Y / m_DpiScale;
                }
                m_Popup.IsOpen = value;
                // Focus is taken only on opening, so typing goes straight to the box.
                if (value) InputTextBox.Focus();
            }
        }
        #endregion

        public event EventHandler EnterKeyDown;

        /// <summary>
        /// 吹き出しを消し、数値入力の欄をしまう
        /// </summary>
        public void Clear()
        {
            DrawType = BalloonType.typeNone;
            DrawRate = 0;
            InputModeLock = false;
            // Set through the property so the popup is closed as well.
            InputMode = false;
        }

        public BalloonHelper()
        {
            InputTextBox = new TextBox { MinWidth = 80, FontSize = 14 };
            InputTextBox.KeyDown += (s, e) =>
            {
                if (e.Key == Key.Enter)
                {
                    EnterKeyDown?.Invoke(this, EventArgs.Empty);
                    // Marking Enter handled stops the TextBox and its parents from processing the
                    // key further.
                    e.Handled = true;
                }
                else if (e.Key == Key.Escape)
                {
                    // Escape closes the box without raising EnterKeyDown, and the typed text stays
                    // in InputTextBox.
                    InputMode = false;
                }
            };
            m_Popup.Child = InputTextBox;
            m_Popup.Placement = PlacementMode.AbsolutePoint;
            // With StaysOpen true, clicks or focus elsewhere do not close the popup; only
            // InputMode false does.
            m_Popup.StaysOpen = true;
        }

        /// <summary>
        /// 入力欄を出す窓と GL コントロールを決める
        /// </summary>
        public void InputWindowSetting(Window owner, System.Windows.Forms.Control glControl)
        {
            m_Popup.PlacementTarget = owner;
            m_GlControl = glControl;
        }

        public void SetDpiScale(System.Windows.Point scale)
        {
            // A zero or negative result falls back to 1, so later divisions and size products stay
            // valid.
            m_DpiScale = (float)Math.Max(scale.X, scale.Y);
            if (m_DpiScale <= 0f) m_DpiScale = 1f;
        }

        /// <summary>
        /// 吹き出しのテクスチャ (角の丸い白い枠と下の尖り) を作る
        /// </summary>
        public void LoadTexture()
        {
            // The path is a rounded rectangle from y 2 to 50 with corner radius 8. A pointer goes
            // from (72,50) down to (64,62) and back to (56,50), putting its tip at the bottom
            // centre.
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(128, 64, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    path.AddArc(2, 2, 16, 16, 180, 90);
                    path.AddArc(110, 2, 16, 16, 270, 90);
                    path.AddArc(110, 34, 16, 16, 0, 90);
                    path.AddLine(72, 50, 64, 62);
                    path.AddLine(64, 62, 56, 50);
                    path.AddArc(2, 34, 16, 16, 90, 90);
                    path.CloseFigure();
                    g.FillPath(System.Drawing.Brushes.White, path);
                    g.DrawPath(new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 80, 80, 80), 2), path);
                }
                // Format32bppArgb lays bytes out as B, G, R, A in memory, which is why the upload
                // below uses Bgra.
                System.Drawing.Imaging.BitmapData data = bmp.LockBits(new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                // GL.GenTexture needs a current GL context.
                if (m_TextureID < 0) m_TextureID = GL.GenTexture();
                GL.BindTexture(TextureTarget.Texture2D, m_TextureID);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
                GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, data.Width, data.Height, 0, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
                GL.BindTexture(TextureTarget.Texture2D, 0);
                // The bits are unlocked only after TexImage2D has copied them from Scan0.
                bmp.UnlockBits(data);
            }
        }

        /// <summary>
        /// 画面 (width x height) に重ねて描く。出さない設定・種類なし・DrawRate 0 では描かない。
        /// </summary>
        public void Draw(int width, int height)
        {
            if (IsHide || DrawType == BalloonType.typeNone || DrawRate <= 0 || m_TextureID < 0)
            {
                return;
            }
            // DrawRate above 100 is capped, and rate also sets alpha, so the balloon fades as it
            // shrinks. DrawRate 50 at scale 1 gives a 60 x 24 quad at half opacity.
            float rate = Math.Min(100, DrawRate) / 100f;
            float w = BalloonWidth * m_DpiScale * rate, h = BalloonHeight * m_DpiScale * rate;
            // Centres the quad horizontally on DrawPoint and puts its bottom edge, where the
            // texture's pointer tip is drawn, on DrawPoint's y.
            float x = DrawPoint.X - w / 2f, y = DrawPoint.Y - h;

            Overlay.Begin(width, height, true);
            GL.Enable(EnableCap.Texture2D);
            GL.BindTexture(TextureTarget.Texture2D, m_TextureID);
            GL.Color4(1f, 1f, 1f, rate);
            GL.Begin(PrimitiveType.Quads);
            GL.TexCoord2(0, 0); GL.Vertex2(x, y);
            GL.TexCoord2(1, 0); GL.Vertex2(x + w, y);
            GL.TexCoord2(1, 1); GL.Vertex2(x + w, y + h);
            GL.TexCoord2(0, 1); GL.Vertex2(x, y + h);
            GL.End();
            GL.BindTexture(TextureTarget.Texture2D, 0);
            Overlay.End();
        }
    }
}
