/*
 * Renders text through OpenGL in several ways. It builds one display list of polygon glyphs per
 * character with wglUseFontOutlines and measures the text from the returned glyph metrics, and it
 * draws text into a GDI+ bitmap and uploads that as an RGBA texture whose name and size go into a
 * TextTextureInfo. It also tessellates one glyph outline from a WPF GlyphTypeface into triangles
 * and draws their edges, and it makes 256 bitmap-glyph lists for byte-indexed text. The outline
 * and bitmap-list paths need a device context set through DeviceContext or hDC and select a font
 * into it. GenarateFontAlphabet has to succeed before TextOutAlphabet draws anything.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Windows.Media;
using Bitmap = System.Drawing.Bitmap;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using PixelFormat = OpenTK.Graphics.OpenGL.PixelFormat;
using Point = System.Windows.Point;


namespace telvoVia
{
    // 텍스쳐 정보 클래스
    public class TextTextureInfo
    {
        /// <summary>
        /// Name of the GL texture; 0 means none has been made, and CreateBindTextTexture deletes
        /// the old one only when this is above 0.
        /// </summary>
        public int TextureID;
        /// <summary>
        /// Pixel size of the uploaded bitmap, 100 by 100 until a texture is created.
        /// </summary>
        public int TextureWidth;
        public int TextureHeight;
        /// <summary>
        /// Source text; an empty string makes CreateBindTextTexture return without touching the
        /// texture.
        /// </summary>
        public string Text;

        public TextTextureInfo()
        {
            TextureID = 0;
            TextureWidth = 100;
            TextureHeight = 100;
            Text = "";
        }
    }

    // 텍스트 이용하기
    public class GlTextRenderer
    {
        #region 비트맵 방식 사용하기

        /// <summary>
        /// Sequential layout makes the fields marshal in declaration order, as the native structure
        /// filled by the WGL call expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct POINTFLOAT
        {
            public float x;                         // horizontal offset
            public float y;                         // vertical offset                         
        }
        /// <summary>
        /// Index values passed to GetStockObject.
        /// </summary>
        public enum StockObjects
        {
            WHITE_BRUSH = 0,
            LTGRAY_BRUSH = 1,
            GRAY_BRUSH = 2,
            DKGRAY_BRUSH = 3,
            BLACK_BRUSH = 4,
            NULL_BRUSH = 5,
            HOLLOW_BRUSH = NULL_BRUSH,
            WHITE_PEN = 6,
            BLACK_PEN = 7,
            NULL_PEN = 8,
            OEM_FIXED_FONT = 10,
            ANSI_FIXED_FONT = 11,
            ANSI_VAR_FONT = 12,
            SYSTEM_FONT = 13,
            DEVICE_DEFAULT_FONT = 14,
            DEFAULT_PALETTE = 15,
            SYSTEM_FIXED_FONT = 16,
            DEFAULT_GUI_FONT = 17,
            DC_BRUSH = 18,
            DC_PEN = 19,
        }
        /// <summary>
        /// Filled for each glyph by wglUseFontOutlines; TextOutline reads the origin, the black box
        /// and the cell advance to measure the text.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct GLYPHMETRICSFLOAT
        {
            public float gmfBlackBoxX;              // width of grid in pixels
            public float
                gmfBlackBoxY;              // height of grid in pixels
            public POINTFLOAT gmfptGlyphOrigin;     // x and y offsets
            public float gmfCellIncX;               // character cell width in pixels
            public float gmfCellIncY;               // character cell height in pixels
        }

        /// <summary>
        /// Asks wglUseFontOutlines for polygon glyphs.
        /// </summary>
        private const int WGL_FONT_POLYGONS = 1;

        /// <summary>
        /// GDI device context; while it is zero, both TextOutline overloads return at once with
        /// listBase 0.
        /// </summary>
        private IntPtr hdc;
        /// <summary>
        /// First of the 256 bitmap-glyph lists made by GenarateFontAlphabet, or 0 when there are
        /// none.
        /// </summary>
        private uint list_base;

        [DllImport("opengl32.dll", CharSet = CharSet.Unicode)]
        public static extern bool wglUseFontBitmaps(IntPtr hdc, int start, int count, uint listbase);
        [DllImport("opengl32.dll", CharSet = CharSet.Unicode)]
        public static extern bool wglUseFontBitmapsW(IntPtr param0, uint param1, uint param2, uint param3);
        [DllImport("opengl32.dll", CharSet = CharSet.Unicode)]
        public static extern bool wglUseFontOutlines(IntPtr hdc, int first, int count,
            uint listBase, float deviation, float extrusion, int format, ref GLYPHMETRICSFLOAT glyphMetrics);
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr bmp);
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CreateFontIndirect([In][MarshalAs(UnmanagedType.LPStruct)] LOGFONT lplf);   // returns a HFONT
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr handle);
        [DllImport("gdi32.dll")]
        public static extern IntPtr GetStockObject(StockObjects fnObject);


        public IntPtr DeviceContext { set { this.hdc = value; } }
        /// <summary>
        /// Alias that writes the same field as DeviceContext.
        /// </summary>
        public IntPtr hDC { set { DeviceContext = value; } }

        /// <summary>
        /// Builds one polygon display list per character at listBase + i and measures the string as
        /// a single line. Width is the sum of cell advances, and height is the tallest ascent
        /// (glyph origin y) plus the deepest descent (black box height minus origin y); offset
        /// returns that descent. Example: glyphs with origin y 0.7 and box 0.9, and with origin y
        /// 0.5 and box 0.5, give descents 0.2 and 0, so textSize.Y = 0.7 + 0.2 = 0.9 and offset =
        /// 0.2.
        /// </summary>
        public void TextOutline(string text, Font font, ref System.Drawing.PointF textSize, ref float offset, out uint listBase)
        {
            if (hdc == IntPtr.Zero)
            {
                listBase = 0;
                return;
            }

            /* You information to create font glyphs as outlined, you will
           * need to know something of the font that you currently have
           * selected. Pass a GLYPHMETRICSFLOAT object to this function
           * and it will complete the relevant information. */

            float deviationOfOutlines;
            float extrusion;

            deviationOfOutlines = 0;
            extrusion = 0;

            float TextSizeX = 0;
            float textHeight = 0;
            float glyph_base_y = 0;
            float glyph_base_y_temp = 0;

            // Reserves text.Length consecutive list names, so character i's glyph is list listBase
            // + i and the lists can be called in string order.
            listBase = (uint)GL.GenLists(text.Length);

            // The font must be selected into the DC for wglUseFontOutlines to read its glyphs; the
            // finally block puts back the previous font and deletes this handle even when a glyph
            // fails.
            IntPtr hFont = font.ToHfont();
            IntPtr hOldFont = SelectObject(hdc, hFont);

            try
            {
                GLYPHMETRICSFLOAT[] pgmf = new GLYPHMETRICSFLOAT[text.Length];

                for (int i = 0; i < text.Length; i++)
                {
                    // Characters are converted one at a time so that pgmf[i] holds the metrics of
                    // list listBase + i; a failure throws before any size output is written.
                    if (!wglUseFontOutlines(hdc, text[i], 1, (uint)(listBase + i), deviationOfOutlines, extrusion,
                        WGL_FONT_POLYGONS, ref pgmf[i]))
                        throw new Exception("wglUseFontOutlines failed.");

                    TextSizeX += pgmf[i].gmfCellIncX;

                    if (textHeight < pgmf[i].gmfptGlyphOrigin.y)
                    {
                        textHeight = pgmf[i].gmfptGlyphOrigin.y;
                    }

                    glyph_base_y = pgmf[i].gmfBlackBoxY - pgmf[i].gmfptGlyphOrigin.y;

                    if (glyph_base_y_temp < glyph_base_y)
                    {
                        glyph_base_y_temp = glyph_base_y;
                    }
                }

                textSize.X = TextSizeX;
                textSize.Y = textHeight + glyph_base_y_temp;
                offset = glyph_base_y_temp;
            }
            finally
            {
                SelectObject(hdc, hOldFont);
                DeleteObject(hFont);
            }
        }

        /// <summary>
        /// Multi-line variant: it builds the lists the same way, splits the text at '\n' while
        /// ignoring '\r', measures each line, and returns one position per line in offsets, first
        /// line first.
        /// </summary>
        public void TextOutline(string text, Font font, ref System.Drawing.PointF textSize, ref List<System.Drawing.PointF> offsets, out uint listBase)
        {
            if (hdc == IntPtr.Zero)
            {
                listBase = 0;
                return;
            }

            // offsets must not be null; it is refilled from scratch.
            offsets.Clear();

            float deviationOfOutlines;
            float extrusion;

            deviationOfOutlines = 0f;
            extrusion = 0f;

            float GlyphBaseYTemp = 0;

            float LineHeight = 0;
            float LineWidth = 0;

            LineInfo lineInfo = null;
            List<LineInfo> lineInfosList = new List<LineInfo>();

            listBase = (uint)GL.GenLists(text.Length);

            IntPtr hFont = font.ToHfont();
            IntPtr hOldFont = SelectObject(hdc, hFont);

            try
            {
                GLYPHMETRICSFLOAT[] pgmf = new GLYPHMETRICSFLOAT[text.Length];

                for (int i = 0; i < text.Length; i++)
                {
                    // Line breaks get no glyph; their list names stay unused and their pgmf
                    // entries keep zero metrics.
                    if (text[i] == '\r' || text[i] == '\n')
                    {
                        continue;
                    }

                    if (!wglUseFontOutlines(hdc, text[i], 1, (uint)(listBase + i), deviationOfOutlines, extrusion,
                        WGL_FONT_POLYGONS, ref pgmf[i]))
                        throw new Exception("wglUseFontOutlines failed.");
                }

                // Tallest black box over the whole text, used as the height of a line with nothing
                // above the baseline that ends in '\n'.
                var tempTextHeight = 0f;
                for (int i = 0; i < text.Length; i++)
                {
                    if(tempTextHeight < pgmf[i].gmfBlackBoxY)
                    {
                        tempTextHeight = pgmf[i].gmfBlackBoxY;
                    }
                }

                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] == '\r')
                    {
                        continue;
                    }
                    else if (text[i] == '\n')
                    {
                        // Closes the current line: its descent becomes its base, and its height is
                        // ascent plus descent, or the text-wide tallest box when the line had no
                        // ascent.
                        lineInfo = new LineInfo();

                        lineInfo.lineWidth = LineWidth;
                        lineInfo.lineBase = GlyphBaseYTemp;

                        if(LineHeight == 0)
                        {
                            lineInfo.lineHeight = tempTextHeight;
                        }
                        else
                        {
                            lineInfo.lineHeight = LineHeight + GlyphBaseYTemp;
                        }

                        lineInfosList.Add(lineInfo);

                        LineWidth = 0;
                        GlyphBaseYTemp = 0;
                        LineHeight = 0;
                        continue;
                    }

                    // X size
                    LineWidth += pgmf[i].gmfCellIncX;

                    if (LineHeight < pgmf[i].gmfptGlyphOrigin.y)
                    {
                        LineHeight = pgmf[i].gmfptGlyphOrigin.y;
                    }
                    
                    // base temp
                    if (GlyphBaseYTemp < pgmf[i].gmfBlackBoxY - pgmf[i].gmfptGlyphOrigin.y)
                    {
                        GlyphBaseYTemp = pgmf[i].gmfBlackBoxY - pgmf[i].gmfptGlyphOrigin.y;
                    }
                }
                // The text after the last '\n' always forms one more line; if that line is empty
                // its height is 0 here, because the fallback height applies only to lines closed
                // by '\n'.
                lineInfo = new LineInfo();

                lineInfo.lineWidth = LineWidth;
                lineInfo.lineHeight = LineHeight + GlyphBaseYTemp;
                lineInfo.lineBase = GlyphBaseYTemp;

                lineInfosList.Add(lineInfo);

                // The block is as wide as its widest line and as tall as the sum of line heights,
                // without the 0.05 gaps used below.
                textSize.Y = 0;
                textSize.X = 0;

                foreach(LineInfo info in lineInfosList)
                {
                    textSize.Y += info.lineHeight;

                    if(textSize.X < info.lineWidth)
                    {
                        textSize.X = info.lineWidth;
                    }
                }

                for(int i = 0; i < lineInfosList.Count; i++)
                {
                    var height = lineInfosList[i].lineBase + 0.05f;
                    var width = 0f;
                    for (int j = i + 1; j < lineInfosList.Count; j++)
                    {
                        height = height + lineInfosList[j].lineHeight + 0.05f;
                    }
                    if(i != 0)
                    {
                        for (int j = 0; j < i; j++)
                        {
                            width = width - lineInfosList[j].lineWidth;
                        }
                    }
                    offsets.Add(new System.Drawing.PointF(width, height));
                }
            }
            finally
            {
                SelectObject(hdc, hOldFont);
                DeleteObject(hFont);
            }
        }

        /// <summary>
        /// Draws text into a new bitmap returned in bmp, which the caller must dispose. The
        /// measured size is divided by dpi_scale, and the drawing is scaled down by the same
        /// factor. Example: a 200 x 40 measurement at scale 2 gives 100 x 20, and with margin 5 the
        /// bitmap is (int)(102 + 10) = 112 by (int)(20.4 + 10) = 30.
        /// </summary>
        public void CreateTextTexture(string text, Font font, out Bitmap bmp, Color ForeColor, Color BackColor, Color EdgeColor, System.Windows.Point dpi_scale, int margin = 5)
        {
            double MarginRatio = 1.02;
            System.Drawing.Size sz = System.Windows.Forms.TextRenderer.MeasureText(System.Drawing.Graphics.FromImage(new Bitmap(100, 100)), text, font);
            int width = (int)(sz.Width / dpi_scale.X);
            int height = (int)(sz.Height / dpi_scale.Y);
            bmp = new Bitmap((int)(width * MarginRatio + margin * 2), (int)(height * MarginRatio + margin * 2));
            bmp.MakeTransparent();
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
            System.Drawing.Pen edge = new System.Drawing.Pen(EdgeColor);            
            g.Clear(BackColor);
            // The edge rectangle leaves out the 2 percent MarginRatio, so in the example it spans
            // 109 x 29 inside the 112 x 30 bitmap.
            g.DrawRectangle(edge, new System.Drawing.Rectangle(0, 0, width + margin * 2 - 1, height + margin * 2 - 1));

            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            System.Drawing.SolidBrush fillBrush = new System.Drawing.SolidBrush(ForeColor);
            // After the 1/dpi scale, drawing at margin * dpi puts the text margin bitmap pixels
            // in, e.g. 10 * 0.5 = 5.
            g.ScaleTransform((float)(1.0 / dpi_scale.X), (float)(1.0 / dpi_scale.Y));
            g.DrawString(text, font, fillBrush, (int)(margin * dpi_scale.X), (int)(margin * dpi_scale.Y));
        }

        /// <summary>
        /// Renders texture_info.Text to a bitmap and uploads it as the texture named in
        /// texture_info, replacing any earlier one and leaving the new texture bound.
        /// </summary>
        public void CreateBindTextTexture(TextTextureInfo texture_info, Font font, Color fore_color, Color back_color, Color edge_color, System.Windows.Point dpi_scale, int margin)
        {
            if (texture_info.Text.Length == 0) return;

            Bitmap bmp;
            CreateTextTexture(texture_info.Text, font, out bmp, fore_color, back_color, edge_color, dpi_scale, margin);

            try
            {
                // A new name is generated on every call, so the old texture is deleted first.
                if (texture_info.TextureID > 0)       // texture is existed
                    GL.DeleteTexture(texture_info.TextureID);

                texture_info.TextureID = GL.GenTexture();
                GL.BindTexture(TextureTarget.Texture2D, texture_info.TextureID);
                System.Drawing.Imaging.BitmapData data = bmp.LockBits(new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                // Format32bppArgb keeps each pixel's bytes in memory as blue, green, red, alpha,
                // hence the Bgra source format.
                GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, data.Width, data.Height, 0,
                    PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
                bmp.UnlockBits(data);

                // The stored size is the whole bitmap, margins included.
                texture_info.TextureWidth = bmp.Width;
                texture_info.TextureHeight = bmp.Height;
            }
            finally
            {
                bmp.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// On the first call it builds a triangle mesh for the letter 'A' from a TrueType outline;
        /// on every call it draws each triangle's edges at one tenth scale. The outline's figures
        /// become point paths, with Bezier segments sampled in 10 steps and line points copied.
        /// These paths go to _2xTesselator as contours, and its vertices and indices are kept in
        /// vertex and indices.
        /// </summary>
        public void CreateTextPolygon()
        {
            var typeface = new System.Windows.Media.GlyphTypeface(new Uri(@"C:/Windows/Fonts/coming.ttf"));
            char MyChar = 'A';

            ushort glyphIndex;
            int bezierSteps = 10;
            List<List<Vector3>> pathList = new List<List<Vector3>>();
            GL.PushMatrix();
            // The scale sits between PushMatrix and PopMatrix, so it affects only this call's
            // drawing.
            GL.Scale(0.1, 0.1, 0.1);
            // Only the first call builds the mesh; later calls reuse the stored vertex and
            // indices.
            if (needsBuild)
            {
                needsBuild = false;
                typeface.CharacterToGlyphMap.TryGetValue((int)MyChar, out glyphIndex);
                // Outline at an em size of 12, turned into figures of line and Bezier segments.
                System.Windows.Media.PathGeometry outline = typeface.GetGlyphOutline(glyphIndex, 12d, 12d).GetOutlinedPathGeometry();
                foreach (PathFigure figure in outline.Figures)
                {
                    List<Vector3> path = new List<Vector3>();
                    // Y is negated on every point, which flips WPF's downward y axis.
                    path.Add(new Vector3((float)figure.StartPoint.X, (float)figure.StartPoint.Y * -1, 0));
                    foreach (PathSegment segment in figure.Segments)
                    {
                        if (segment is PolyBezierSegment)
                        {
                            PolyBezierSegment polyBezier = ((PolyBezierSegment)segment);

                            Vector3 curveStart = path[path.Count - 1];
                            Vector3 control1 = new Vector3();
                            Vector3 control2 = new Vector3();
                            Vector3 end = new Vector3();

                            int i = 0;
                            // The points come in threes: two control points, then the end point.
                            // Each curve starts where the previous one ended, which is why
                            // curveStart moves to end.
                            foreach (Point p in polyBezier.Points)
                            {
                                if (i % 3 == 0)
                                {
                                    control1 = new Vector3((float)p.X, (float)p.Y * -1, 0);
                                }
                                if (i % 3 == 1)
                                {
                                    control2 = new Vector3((float)p.X, (float)p.Y * -1, 0);
                                }
                                if (i % 3 == 2)
                                {
                                    end = new Vector3((float)p.X, (float)p.Y * -1, 0);

                                    CreateBezierSegment(bezierSteps, curveStart, end, control1, control2, path);
                                    curveStart = end;
                                }
                                i++;
                            }
                        }
                        else if (segment is BezierSegment)
                        {
                            BezierSegment bezier = (BezierSegment)segment;
                            // The curve starts at the last point already in the path.
                            Vector3 curveStart = path[path.Count - 1];
                            Vector3 control1 = new Vector3((float)bezier.Point1.X, (float)bezier.Point1.Y * -1, 0);
                            Vector3 control2 = new Vector3((float)bezier.Point2.X, (float)bezier.Point2.Y * -1, 0);
                            Vector3 end = new Vector3((float)bezier.Point3.X, (float)bezier.Point3.Y * -1, 0);
                            CreateBezierSegment(bezierSteps, curveStart, end, control1, control2, path);
                        }
                        else if (segment is PolyLineSegment)
                        {
                            PolyLineSegment polyLine = ((PolyLineSegment)segment);
                            foreach (Point p in polyLine.Points)
                            {
                                path.Add(new Vector3((float)p.X, (float)p.Y * -1, 0));
                            }
                        }
                        else if (segment is LineSegment)
                        {
                            LineSegment line = ((LineSegment)segment);
                            path.Add(new Vector3((float)line.Point.X, (float)line.Point.Y * -1, 0));
                        }
                    }
                    pathList.Add(path);
                }

                _2xTesselator tesselator = new _2xTesselator();
                tesselator.BeginPolygon();

                foreach (List<Vector3> contour in pathList)
                {
                    tesselator.BeginContour();
                    foreach (Vector3 contourPoint in contour)
                    {
                        // Vector3 compares by value, so the first point and any later point with
                        // the same coordinates, such as a closing point, are left out of the
                        // contour.
                        if (contourPoint != contour[0])
                        {
                            tesselator.AddVertex(contourPoint);
                        }
                    }
                    tesselator.EndContour();
                }

                tesselator.EndPolygon();

                tesselator.PrintVertices();
                tesselator.PrintIndicies();

                vertex = new List<Vector4>();
                indices = new List<int>();
                vertex = tesselator.Vertex;
                indices = tesselator.Indices;
            }
            if (vertex != null || indices != null)
            {
                // Each group of three indices is one triangle; the strip p3, p2, p1, p3 returns to
                // its start, drawing the triangle's outline closed.
                for (int h = 0; h < indices.Count / 3; h++)
                {
                    int p1 = indices[h * 3];
                    int p2 = indices[h * 3 + 1];
                    int p3 = indices[h * 3 + 2];

                    GL.Begin(PrimitiveType.LineStrip);

                    GL.Vertex3(vertex[p3].X, vertex[p3].Y, vertex[p3].Z);
                    GL.Vertex3(vertex[p2].X, vertex[p2].Y, vertex[p2].Z);
                    GL.Vertex3(vertex[p1].X, vertex[p1].Y, vertex[p1].Z);
                    GL.Vertex3(vertex[p3].X, vertex[p3].Y, vertex[p3].Z);
                    
                    GL.End();
                }
            }

            GL.PopMatrix();
        }

        /// <summary>
        /// True until the first CreateTextPolygon call builds the mesh.
        /// </summary>
        bool needsBuild = true;

        /// <summary>
        /// Mesh taken from the tessellator; null until built.
        /// </summary>
        IList<Vector4> vertex = null;
        IList<int> indices = null;
        /// <summary>
        /// Appends scaling points of the cubic Bezier from start to end by de Casteljau's
        /// construction: three linear interpolations at t, then two, then one. t runs from
        /// 1/scaling up to 1, so start is not added again (the path already ends there) and the
        /// last point is end; with scaling 10, t = 0.1, 0.2, ..., 1.0.
        /// </summary>
        private bool CreateBezierSegment(int scaling, Vector3 start, Vector3 end, Vector3 control1, Vector3 control2, List<Vector3> path)
        {
            for (int i = 1; i <= scaling; i++)
            {
                float at = 1.0f / scaling * i;

                Vector3 startC1 = new Vector3(start.X + ((control1.X - start.X) * at), start.Y + ((control1.Y - start.Y) * at), start.Z + ((control1.Z - start.Z) * at));
                Vector3 c1c21 = new Vector3(control1.X + ((control2.X - control1.X) * at), control1.Y + ((control2.Y - control1.Y) * at), control1.Z + ((control2.Z - control1.Z) * at));
                Vector3 c2end1 = new Vector3(control2.X + ((end.X - control2.X) * at), control2.Y + ((end.Y - control2.Y) * at), control2.Z + ((end.Z - control2.Z) * at));
                Vector3 ac1c21 = new Vector3(startC1.X + ((c1c21.X - startC1.X) * at), startC1.Y + ((c1c21.Y - startC1.Y) * at), startC1.Z + ((c1c21.Z - startC1.Z) * at));
                Vector3 c1c21c2end1 = new Vector3(c1c21.X + ((c2end1.X - c1c21.X) * at), c1c21.Y + ((c2end1.Y - c1c21.Y) * at), c1c21.Z + ((c2end1.Z - c1c21.Z) * at));

                Vector3 final = new Vector3(ac1c21.X + ((c1c21c2end1.X - ac1c21.X) * at), ac1c21.Y + ((c1c21c2end1.Y - ac1c21.Y) * at), ac1c21.Z + ((c1c21c2end1.Z - ac1c21.Z) * at));

                path.Add(final);
            }

            return true;
        }

        public void GenarateFontAlphabet(string fontname, int Height, int Weight)
        {
            // font의 종류 지정
            // The lists of a font made before are freed first, so a new size leaves none behind.
            if (list_base != 0)
            {
                GL.DeleteLists((int)list_base, 256);
            }
            list_base = 0;
            int firstList = GL.GenLists(256);
            // With no list names available, list_base stays 0, so TextOutAlphabet draws nothing.
            if (firstList == 0)
            {
                return;
            }

            // Height, face name and weight come from the caller; every other field is set to zero.
            LOGFONT lf = new LOGFONT();
            lf.lfHeight = Height;
            lf.lfFaceName = fontname;
            lf.lfWeight = Weight;
            lf.lfWidth = 0;
            lf.lfEscapement = 0;
            lf.lfOrientation = lf.lfEscapement;

            lf.lfWeight = Weight;
            lf.lfItalic = 0;
            lf.lfUnderline = 0;
            lf.lfStrikeOut = 0;
            lf.lfCharSet = 0;
            lf.lfOutPrecision = 0;
            lf.lfClipPrecision = 0;
            lf.lfQuality = 0;
            lf.lfPitchAndFamily = 0;

            IntPtr hNewFont = CreateFontIndirect(lf);
            // The new font is selected into hdc, where wglUseFontBitmaps reads it.
            SelectObject(hdc, hNewFont);

            // Makes one bitmap list per character code 0 to 255, at firstList + code; on failure
            // the lists are freed and list_base ends as 0.
            if (!wglUseFontBitmaps(hdc, 0, 256, (uint)firstList))
            {
                GL.DeleteLists(firstList, 256);
                firstList = 0;
            }

            list_base = (uint)firstList;
        }

        public void TextOutAlphabet(string textstring)
        {
            // Nothing is drawn before a successful GenarateFontAlphabet or for empty text.
            if (list_base == 0 || textstring.Length == 0)
                return;

            // The text becomes EUC-KR bytes and each byte picks one list, so an ASCII character
            // calls its own glyph and a Korean character, two bytes long, calls two lists.
            byte[] textInBytes = Encoding.GetEncoding("Euc-kr").GetBytes(textstring);

            int count = textInBytes.Length;
            // ListBase adds list_base to each byte, and CallLists runs one list per byte in order.
            GL.ListBase(list_base);
            GL.CallLists(count, ListNameType.UnsignedByte, textInBytes);
        }
    }
}
