/*
 * Draws a round stamp menu as an OpenGL overlay and maps mouse points to its items. HitTest turns
 * the distance and angle from DrawPoint into an item number, scaled by the factor from
 * SetDpiScale. Each Draw call runs HitTest on the mouse position and stores the result in
 * SelectItemType. It then draws nine tinted, textured squares: one at the centre and eight on a
 * ring halfway between the two radii. LoadTexture needs a current GL context and gives the squares
 * their round shape. Unless both IsEnabled and IsVisibled are true, Draw clears the selection and
 * draws nothing.
 */
#region using ...
using System;
using OpenTK.Graphics.OpenGL;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// スタンプメニュー: オブジェクトの上でクリックすると DrawPoint に出る丸いメニュー。中央 (項目 0) は閉じる、
    /// 周りの 8 つ (項目 1～8) は真上から時計回り。DrawOpacity (0～100) で浮かび上がる。
    /// </summary>
    public class DrawFader
    {
        #region フィールド
        /// <summary>
        /// Multiplies both radii and the ring distance; stays 1 until SetDpiScale gets a positive
        /// value.
        /// </summary>
        private float m_DpiScale = 1f;
        /// <summary>
        /// -1 means no texture has been generated yet; a repeated LoadTexture reuses the same id
        /// and only replaces its image.
        /// </summary>
        private int m_TextureID = -1;
        #endregion

        /// <summary>中央の半径と外側の半径 (ピクセル, 倍率 1)</summary>
        public const float InnerRadius = 24f;
        public const float OuterRadius = 72f;

        #region プロパティー
        /// <summary>使うかどうか (設定の StumpMenu)</summary>
        public bool IsEnabled { get; set; }
        public bool IsVisibled { get; set; }
        /// <summary>開く途中 (タイマーで浮かび上がっている)</summary>
        public bool IsOpning { get; set; }
        /// <summary>不透明度 0～100</summary>
        public int DrawOpacity { get; set; }
        /// <summary>中心 (GL コントロールの上からの座標)</summary>
        public System.Drawing.Point DrawPoint { get; set; }
        /// <summary>マウスの下の項目 (-1 はなし)。Draw で更新する。</summary>
        public int SelectItemType { get; set; } = -1;
        #endregion

        public void SetDpiScale(System.Windows.Point scale)
        {
            // Takes the larger axis scale, e.g. (1.25, 1.5) gives 1.5; zero or negative falls back
            // to 1.
            m_DpiScale = (float)Math.Max(scale.X, scale.Y);
            if (m_DpiScale <= 0f) m_DpiScale = 1f;
        }

        /// <summary>
        /// (x, y) にある項目: 中央は 0、輪は真上から時計回りに 1～8、外は -1。
        /// </summary>
        public int HitTest(int x, int y)
        {
            double dx = x - DrawPoint.X;
            double dy = y - DrawPoint.Y;
            double r = Math.Sqrt(dx * dx + dy * dy);
            // A distance exactly equal to the inner radius counts as the centre, and exactly the
            // outer radius still counts as the ring.
            if (r <= InnerRadius * m_DpiScale) return 0;
            if (r > OuterRadius * m_DpiScale) return -1;
            // 真上 (y が小さい方) を 0 度として時計回り
            double angle = Math.Atan2(dx, -dy) * 180.0 / Math.PI;
            if (angle < 0) angle += 360.0;
            // Adding 22.5 centres each 45-degree sector on its direction: 350 becomes 12.5 and
            // gives item 1 (top); 100 becomes 122.5 and gives 1 + 2 = item 3 (right). The modulo
            // keeps the result at most 8.
            return 1 + (int)(((angle + 22.5) % 360.0) / 45.0);
        }

        /// <summary>
        /// 項目の印の円形テクスチャ (白い円、縁はぼかし) を作る
        /// </summary>
        public void LoadTexture()
        {
            const int size = 64;
            byte[] pixels = new byte[size * size * 4];
            for (int y = 0; y < size; y++)
            {
                for (int x = 0; x < size; x++)
                {
                    // 31.5 is the middle of texels 0 to 63. Alpha is full inside radius 28 and
                    // falls linearly to 0 at 32, e.g. d = 30 gives (2 / 4) × 255, cast to 127.
                    double d = Math.Sqrt((x - 31.5) * (x - 31.5) + (y - 31.5) * (y - 31.5));
                    byte a = (byte)(d < 28 ? 255 : d < 32 ? (32 - d) / 4 * 255 : 0);
                    int i = (y * size + x) * 4;
                    pixels[i] = pixels[i + 1] = pixels[i + 2] = 255;
                    pixels[i + 3] = a;
                }
            }
            if (m_TextureID < 0) m_TextureID = GL.GenTexture();
            GL.BindTexture(TextureTarget.Texture2D, m_TextureID);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
            // The texels are white so that GL.Color4 in Draw sets the marker colour and the alpha
            // shapes the circle.
            GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, size, size, 0, PixelFormat.Rgba, PixelType.UnsignedByte, pixels);
            GL.BindTexture(TextureTarget.Texture2D, 0);
        }

        /// <summary>
        /// 画面 (width x height) に重ねて描き、mouse の下の項目を SelectItemType にする
        /// </summary>
        public void Draw(int width, int height, System.Drawing.Point mouse)
        {
            if (!IsEnabled || !IsVisibled)
            {
                SelectItemType = -1;
                return;
            }
            SelectItemType = HitTest(mouse.X, mouse.Y);
            // DrawOpacity is clamped before scaling, e.g. 150 gives alpha 1 and -5 gives 0.
            float alpha = Math.Max(0, Math.Min(100, DrawOpacity)) / 100f;

            Overlay.Begin(width, height, true);
            GL.Enable(EnableCap.Texture2D);
            // Until LoadTexture has run, the default texture 0 is bound in its place.
            GL.BindTexture(TextureTarget.Texture2D, m_TextureID < 0 ? 0 : m_TextureID);

            for (int item = 0; item <= 8; item++)
            {
                float cx = DrawPoint.X, cy = DrawPoint.Y;
                // Each marker's half-size is 0.9 of the inner radius, i.e. 21.6 px at scale 1.
                float r = InnerRadius * m_DpiScale * 0.9f;
                if (item > 0)
                {
                    // Item 1 sits straight up, and each next item turns 45 degrees clockwise,
                    // matching HitTest. At scale 1, mid is (24 + 72) / 2 = 48 px, so item 3 is
                    // drawn 48 px right of DrawPoint.
                    double a = (item - 1) * Math.PI / 4.0;
                    float mid = (InnerRadius + OuterRadius) / 2f * m_DpiScale;
                    cx += (float)(Math.Sin(a) * mid);
                    cy -= (float)(Math.Cos(a) * mid);
                }
                bool hot = item == SelectItemType;
                // The item under the mouse is orange and the others blue, all at 0.9 of the
                // current opacity.
                GL.Color4(hot ? 1f : 0.35f, hot ? 0.6f : 0.55f, hot ? 0.1f : 0.85f, alpha * 0.9f);
                GL.Begin(PrimitiveType.Quads);
                GL.TexCoord2(0, 0); GL.Vertex2(cx - r, cy - r);
                GL.TexCoord2(1, 0); GL.Vertex2(cx + r, cy - r);
                GL.TexCoord2(1, 1); GL.Vertex2(cx + r, cy + r);
                GL.TexCoord2(0, 1); GL.Vertex2(cx - r, cy + r);
                GL.End();
            }

            GL.BindTexture(TextureTarget.Texture2D, 0);
            Overlay.End();
        }
    }
}
