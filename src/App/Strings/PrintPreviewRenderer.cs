/*
 * Draws a print-preview overlay in two stages. First, in the scene's camera space, it outlines the
 * printable page as a magenta rectangle centred on the camera focus and rotated by the camera
 * angles, with ruler ticks along the bottom and left edges. Then it switches to a pixel-space
 * orthographic projection and draws a 96×96 textured image centred in the viewport. LoadTexture
 * uploads that image once and keeps its handle in luinnerTexture, and Draw binds that handle as it
 * stands, so LoadTexture must run first on a current GL context.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace App.Strings
{
    partial class PrintPreviewRenderer
    {
        /// <summary>
        /// OpenGL texture name for the preview image. The value -1 means it has not been created
        /// yet, and LoadTexture checks for it so the upload happens only once.
        /// </summary>
        private int luinnerTexture;

        public PrintPreviewRenderer()
        {
            luinnerTexture = -1;
        }
        public void LoadTexture()
        {
            // The guard makes every call after the first upload do nothing.
            if (luinnerTexture == -1)
            {
                luinnerTexture = GL.GenTexture();
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(100, 100);
                try
                {
                    //Задний фон
                    bmp = new System.Drawing.Bitmap(caDiy3D.ResourceImage.real_print);
                    // Locking as Format32bppArgb lays each pixel out in memory as B, G, R, A on
                    // little-endian machines, which is why the upload below declares Bgra.
                    BitmapData bmp_data = bmp.LockBits(new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height),
                        System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                    GL.BindTexture(TextureTarget.Texture2D, luinnerTexture);
                    GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, bmp_data.Width, bmp_data.Height,
                        0, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, bmp_data.Scan0);

                    // Unlocking comes after TexImage2D because GL reads from Scan0 during that
                    // call. After that, the bitmap can be disposed.
                    bmp.UnlockBits(bmp_data);
                }
                finally
                {
                    bmp.Dispose();
                }
            }
        }
    
        /// <summary>
        /// print_orient 0 swaps the margin's width and height, print_layout 1 halves the rectangle,
        /// and gl_version picks how far the top edge drops. gl_width and gl_height size the
        /// viewport for the second stage.
        /// </summary>
        public void Draw(caDiy3D.ViewCamera camera, int print_orient, int print_layout, RectangleF print_margin, int gl_version, int gl_width, int gl_height)
        {
            Quaternion quater = new Quaternion(0, 0, 0, 1); //原始旋转四元数
            Vector3 vAxis = new Vector3(0, 1, 0);// theta
            // The rotation is theta degrees about Y followed by -phai degrees about X, both
            // converted to radians. It is applied after translating to the camera centre.
            Quaternion quater1 = quater * Quaternion.FromAxisAngle(vAxis, (float)(camera.theta * Math.PI / 180));
            vAxis = new Vector3(1, 0, 0);
            Quaternion quater2 = quater1 * Quaternion.FromAxisAngle(vAxis, (float)(-camera.phai * Math.PI / 180));

            GL.PushMatrix();
            GL.Disable(EnableCap.Lighting);
            GL.Color3(1f, 0f, 1f);
            GL.LineWidth(4f);

            GL.Translate(camera.vCenter);

            Matrix4 rotation1 = new Matrix4();
            rotation1 = Matrix4.CreateFromQuaternion(quater2);
            GL.MultMatrix(ref rotation1);

            //y is up.
            float halfWidth = 0;
            float halfHeight = 0;
            if (print_orient == 0)
            {
                // Example: a margin 850 wide gives 850 × 25.4 / 100000 / 2 = 0.10795 as the half
                // extent.
                halfWidth = print_margin.Height * 25.4f / 100000 / 2;
                halfHeight = print_margin.Width * 25.4f / 100000 / 2;
            }
            else
            {
                halfWidth = print_margin.Width * 25.4f / 100000 / 2;
                halfHeight = print_margin.Height * 25.4f / 100000 / 2;
            }
            // Layout 1 halves both half extents, so the rectangle covers a quarter of the area.
            if (print_layout == 1)
            {
                halfWidth = halfWidth * 0.5f;
                halfHeight = halfHeight * 0.5f;
            }
            float topDrop = 0;

            // The top edge is lowered by topDrop only when both margin offsets are positive. The
            // amount depends on GL version, orientation and layout.
            if ((print_margin.X > 0) && (print_margin.Y > 0))
            {
                if (gl_version >= 3)
                {
                    topDrop = 7.0f / 1000;
                    // Example: gl_version 3 with layout 1 gives 0.007 × 0.6 = 0.0042. gl_version 2
                    // with orientation 0 and layout 1 gives 0.008 × 0.75 = 0.006.
                    if (print_layout == 1) { topDrop = topDrop * 0.6f; }
                }
                else
                {
                    if (print_orient == 0) { topDrop = 8f / 1000; } else { topDrop = 12f / 1000; }
                    if (print_layout == 1) { topDrop = topDrop * 0.75f; }
                }
            }

            // The top edge sits topDrop below halfHeight, while the bottom edge stays at
            // -halfHeight.
            GL.Begin(PrimitiveType.LineLoop);
            GL.Vertex2(-halfWidth, halfHeight - topDrop);
            GL.Vertex2(halfWidth, halfHeight - topDrop);
            GL.Vertex2(halfWidth, -halfHeight);
            GL.Vertex2(-halfWidth, -halfHeight);
            GL.End();

            GL.Begin(PrimitiveType.Lines);
            float i;
            uint j;
            float rulerLength = halfWidth * 2;
            float tickLength = 0;
            j = 1;
            // Ticks are spaced 0.01 apart starting from the left corner. j counts from 1 to 5, so
            // ticks 1 to 4 are 0.005 long and every fifth is 0.01 long, after which j resets. The
            // loop stops before i reaches the ruler length.
            for (i = 0.01f; i < rulerLength; i = i + 0.01f)
            {
                if (j != 5)
                {
                    tickLength = 0.005f;
                    j = j + 1;
                }
                else
                {
                    tickLength = 0.01f;
                    j = 1;
                }
                GL.Vertex2(-halfWidth + i, -halfHeight);
                GL.Vertex2(-halfWidth + i, -halfHeight + tickLength);
            }

            // The left ruler is shortened by topDrop so its ticks stop below the lowered top edge.
            rulerLength = halfHeight * 2 - topDrop;
            j = 1;
            for (i = 0.01f; i < rulerLength; i = i + 0.01f)
            {
                if (j != 5)
                {
                    tickLength = 0.005f;
                    j = j + 1;
                }
                else
                {
                    tickLength = 0.01f;
                    j = 1;
                }
                GL.Vertex2(-halfWidth, -halfHeight + i);
                GL.Vertex2(-halfWidth + tickLength, -halfHeight + i);
            }
            GL.End();
            GL.Enable(EnableCap.Lighting);

            ////Размер viewport
            int width = gl_width;
            int height = gl_height;

            //Параметры камеры 
            GL.Enable(EnableCap.Blend);     //Включаем поддержку блендинга
            GL.Viewport(0, 0, width, height); //Размер viewport
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            // Bottom and top are swapped so y grows downward and coordinates are window pixels
            // with the origin at the top-left. The projection matrix is left in this state after
            // Draw returns.
            GL.Ortho(0, width, height, 0, 0, 1000); // 这里的坐标轴范围和左边对应viewport区域进行对应的映射变换
            GL.MatrixMode(MatrixMode.Modelview);
            // Resetting the model-view drops the camera transform applied above, so the image is
            // placed in plain pixels.
            GL.LoadIdentity();

            IsLighting(true);
            float[] light0_diffuse = { 1.0f, 1.0f, 1.0f, 0.2f };
            GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, light0_diffuse);


            //Задняя картинка
            GL.Enable(EnableCap.Texture2D);
            GL.BindTexture(TextureTarget.Texture2D, luinnerTexture);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureBorderColor, new float[] { 0.000f, 0.000f, 0.000f, 1.000f });
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.Clamp);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.Clamp);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Nearest);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Nearest);
            int pictureWidth = 96;
            int pictureHeight = 96;
            // Example: an 800×600 viewport puts the 96×96 image at left 352, top 252.
            int pictureLeft = width / 2 - pictureWidth / 2;
            int pictureTop = height / 2 - pictureHeight / 2;
            GL.Begin(PrimitiveType.Quads);
            // Texture coordinate (0,0) goes on the top-left vertex. Because the bitmap's first row
            // was uploaded first and y points down, the image appears upright.
            GL.TexCoord2(Vector2.Zero);
            GL.Vertex2(pictureLeft, pictureTop);
            GL.TexCoord2(Vector2.UnitY);
            GL.Vertex2(pictureLeft, pictureTop + pictureHeight);
            GL.TexCoord2(Vector2.UnitX + Vector2.UnitY);
            GL.Vertex2(pictureLeft + pictureWidth, pictureTop + pictureHeight);
            GL.TexCoord2(Vector2.UnitX);
            GL.Vertex2(pictureLeft + pictureWidth, pictureTop);
            GL.End();

            GL.Disable(EnableCap.Blend);    //Отключаем для корректной работы 3D части!
            GL.Disable(EnableCap.Texture2D);
            IsLighting(false);

            // Pops the model-view stack, discarding the identity matrix loaded above.
            GL.PopMatrix();
        }
    }
}
