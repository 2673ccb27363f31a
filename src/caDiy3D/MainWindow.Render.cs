/*
 * Draws the scene into the GL view or into a caller-bound page, and picks objects under a point.
 * The Render overloads and the aliases choose a target size by mode and all reach RenderTo.
 * RenderTo clears the buffers, loads the camera matrices and sets lighting and blending. It then
 * draws the floor grid, the shadows, the objects in an opaque pass and a transparent pass, and the
 * annotations. On the screen it also draws the print frame, the selection boxes, the manipulator
 * and the overlays before it flushes and swaps. The layer list is read into a dictionary keyed by
 * LayerID, and both visibility and layer colour use it. PickNames runs a caller's draw in GL
 * selection mode, and PickObject maps the nearest hit back to a shown, unlocked object by
 * UniqueID.
 */
#region using ...
using App.Strings;
using Fluent;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// 描画: the one render routine. glControl.Paint (CanvasPaint) and every redraw name of the pieces
    /// (MainWindow.Names.cs and the region below) come here.
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        #region 再描画の別名
        /// <summary>
        /// Screen redraw with the view's own objects and camera; the dragging flag goes on to each
        /// object's Draw unchanged.
        /// </summary>
        internal void RenderScreen(bool dragging) { Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, dragging); }
        #endregion

        #region 描画
        /// <summary>
        /// GL ビューの再描画 (Paint)
        /// </summary>
        private void CanvasPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Paint always redraws the screen with dragging false, so a repaint during a drag
            // draws objects as if at rest.
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>
        /// 画面サイズを指定して描画する (the view's own scene)
        /// </summary>
        internal void Render(RenderMode mode, int width, int height, ViewCamera camera)
        {
            // Draws m_Objects at an explicit size rather than the control's or glPrint's size,
            // never as dragging.
            RenderTo(mode, m_Objects, camera, false, width, height);
        }

        /// <summary>
        /// シーンを描画する。RENDER_SCREEN draws into the view and swaps; RENDER_CAPTURE draws into the
        /// view without swapping (the caller reads the pixels); RENDER_IMAGE draws at the image size
        /// (glPrint) into the frame buffer the caller has bound.
        /// </summary>
        internal void Render(RenderMode mode, List<SceneObject> objects, ViewCamera camera, bool dragging = false)
        {
            // Before the WinForms GL host exists there is neither a size to read nor a context to
            // draw into.
            if (glControl == null)
            {
                return;
            }
            // RENDER_IMAGE takes glPrint's size, truncated to int, so the page is drawn at image
            // resolution; screen and capture use the control's client size.
            int width = mode == RenderMode.RENDER_IMAGE ? (int)glPrint.Width : glControl.Width;
            int height = mode == RenderMode.RENDER_IMAGE ? (int)glPrint.Height : glControl.Height;
            RenderTo(mode, objects, camera, dragging, width, height);
        }

        /// <summary>
        /// Draws one frame at width × height. GL state is set and restored in pairs so each step
        /// sees what it expects: depth writes are off only in the shadow pass and the transparent
        /// pass, and lighting is off for the grid, shadows, annotations and overlays.
        /// </summary>
        private void RenderTo(RenderMode mode, List<SceneObject> objects, ViewCamera camera, bool dragging, int width, int height)
        {
            // A zero size would give a zero or infinite aspect ratio in LoadCameraMatrices (width
            // / height), so such frames are skipped, as is a frame with no camera or before GL is
            // ready.
            if (!isGlInitialized || camera == null || width <= 0 || height <= 0)
            {
                return;
            }
            // 一周回転 (StartFullRotation) は描画にかかった時間で一コマの角度を決める
            m_PlayStopwatch?.Restart();
            // For RENDER_IMAGE the caller has its own context and frame buffer current; making the
            // control current here would send the page into the view instead.
            if (mode != RenderMode.RENDER_IMAGE)
            {
                glControl.MakeCurrent();
            }

            // 視点
            GL.Viewport(0, 0, width, height);
            // The clear colour follows the control's BackColor; stencil is cleared with colour and
            // depth even though this routine does not use it.
            GL.ClearColor(glControl.BackColor);
            GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit | ClearBufferMask.StencilBufferBit);
            if (m_Settings != null)
            {
                // With settings, the background gradient goes over the cleared colour before
                // anything of the scene.
                DrawViewBackground(width, height);
            }
            // page is true only for RENDER_IMAGE, so only pages use the print frame's real-size
            // projection.
            LoadCameraMatrices(camera, width, height, mode == RenderMode.RENDER_IMAGE);

            // 光源: 視点に合わせる設定 (LightFollow) なら目の方から、そうでなければ光の向きのラジオ (左・上・右) の向きの上から
            GL.Enable(EnableCap.DepthTest);
            // Lequal instead of Less lets geometry drawn again at the same depth, such as edges
            // over their faces, pass the test.
            GL.DepthFunc(DepthFunction.Lequal);
            GL.Enable(EnableCap.Normalize);
            GL.Enable(EnableCap.Lighting);
            GL.Enable(EnableCap.Light0);
            // Two-sided lighting lights back faces too, so faces seen from behind are not left
            // dark.
            GL.LightModel(LightModelParameter.LightModelTwoSide, 1);
            Vector3 eye = camera.LookVect();
            // Without settings the light follows the eye.
            bool lightFollow = m_Settings == null || m_Settings.LightFollow;
            // Fixed light: x is -1 for the left radio, 1 for the right, otherwise 0, with y 1.5
            // and z 0.5 always; left checked gives (-1, 1.5, 0.5).
            Vector3 fixedLight = new Vector3(LightLeftRadio.IsChecked == true ? -1f : LightRightRadio.IsChecked == true ? 1f : 0f, 1.5f, 0.5f);
            // w = 0 makes Light0 directional. GL transforms the position by the modelview current
            // at this call, which is the camera view loaded just above, so the vector is in world
            // space.
            GL.Light(LightName.Light0, LightParameter.Position, lightFollow ? new Vector4(-eye.X, -eye.Y, -eye.Z, 0f) : new Vector4(fixedLight, 0f));
            GL.Light(LightName.Light0, LightParameter.Ambient, new Color4(0.35f, 0.35f, 0.35f, 1f));
            // Source-alpha blending lets objects with Diffuse.A below 1, the grid's alpha
            // brightness and the grey shadow show what is behind them.
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

            // 床・影
            bool floor = m_Settings != null && m_Settings.SceneFloorEnabled;
            if (floor)
            {
                DrawFloorGrid(camera, m_Settings.FloorGridPitch, m_Settings.FloorGridDiv, m_Settings.FloorMainGridBrightness, m_Settings.FloorSubGridBrightness);
            }
            // Built once per frame and reused for visibility, layer colour and the selection
            // boxes.
            Dictionary<int, LayerListItem> layers = LayerStates();
            List<SceneObject> shown = new List<SceneObject>();
            if (objects != null)
            {
                foreach (SceneObject obj in objects)
                {
                    // Null entries are skipped here, so the passes below never see one.
                    if (obj != null && IsObjectShown(obj, layers))
                    {
                        shown.Add(obj);
                    }
                }
            }
            // 追加する部品 (材料の一覧で選んだもの、置くまでは浮かせてある): 画面にだけ描く
            if (mode == RenderMode.RENDER_SCREEN && m_oProductObject != null)
            {
                // The floating product joins after the scene objects, so it gets shadows and the
                // two passes like them, but it skips the layer and Hide check.
                shown.Add(m_oProductObject);
            }
            if (m_Settings != null && m_Settings.SceneShadowEnabled)
            {
                // Following the eye, the shadow light is the eye's horizontal direction at a fixed
                // height 1.5; a look vector (0, -1, -2) gives (0, 1.5, 2). Both choices keep y at
                // 1.5, which DrawShadows divides by.
                DrawShadows(shown, camera, lightFollow ? new Vector3(-eye.X, 1.5f, -eye.Z) : fixedLight);
            }

            // オブジェクト: opaque first, then the transparent ones without writing depth
            bool outline = m_Settings == null || m_Settings.SceneOutlineEnabled;
            for (int pass = 0; pass < 2; pass++)
            {
                // Pass 0 writes depth for opaque objects; pass 1 draws the transparent ones
                // without writing depth, so they neither hide each other nor hide what is drawn
                // after them.
                GL.DepthMask(pass == 0);
                foreach (SceneObject obj in shown)
                {
                    // Each object is drawn in exactly one pass: Diffuse.A 0.5 gives true != false
                    // in pass 0, so it is skipped, and true != true in pass 1, so it is drawn; A 1
                    // is drawn only in pass 0.
                    if ((obj.Diffuse.A < 1f) != (pass == 1))
                    {
                        continue;
                    }
                    // Edge-style objects are always edges only; the others start from the camera's
                    // scene mode.
                    ModelDrawMode drawMode = obj.Style == ModelDrawStyle.eStyleEdge ? ModelDrawMode.eDrawEdgeOnly : camera.SceneDrawMode;
                    if (obj.Selected || obj.Hot)
                    {
                        // Selected or hot objects get faces with all edges unless edge-only;
                        // unselected objects lose their outline when outlines are off.
                        drawMode = drawMode == ModelDrawMode.eDrawEdgeOnly ? drawMode : ModelDrawMode.eDrawFaceAndEdgeAll;
                    }
                    else if (!outline && drawMode == ModelDrawMode.eDrawFaceAndEdge)
                    {
                        drawMode = ModelDrawMode.eDrawFaceOnly;
                    }
                    // LayerColor4 yields a default Color4 whenever no layer colour applies.
                    obj.Draw(drawMode, ModelDrawOperation.eOperationDraw, camera, dragging, LayerColor4(obj, layers, camera));
                }
            }
            // Pass 1 left depth writes off; later steps and the next frame's clear need them on.
            GL.DepthMask(true);

            // 注記 (寸法・分度器・コメント) の線と文字
            GL.Disable(EnableCap.Lighting);
            foreach (SceneObject obj in shown)
            {
                // Every shown object is offered, and DrawAnnotation ignores all but dimensions,
                // protractors and comments.
                DrawAnnotation(obj);
            }

            // 実寸印刷の枠 (RealPrintFrameMode のカメラ): 用紙の向き・割り付け・印刷範囲から。画面の目安なので、
            // 実寸で描くページ (RENDER_IMAGE: 印刷・PDF・下見の画像) には描かない
            if (camera.RealPrintFrameMode && mode != RenderMode.RENDER_IMAGE)
            {
                // The frame uses the stack mode and arrangement combo indices, the printable area
                // and the GL version.
                m_PrintPreview.Draw(camera, comboStackMode.SelectedIndex, comboPrintArrangement.SelectedIndex, m_PrintableArea, GetOpenGLVersion(), width, height);
                // Draw leaves a pixel projection: the camera's comes back for what is drawn after it
                LoadCameraMatrices(camera, width, height, mode == RenderMode.RENDER_IMAGE);
            }

            // 選択の枠 (今の図面の選択なので画面だけ: ページ・下見の画像には描かない)
            if (mode != RenderMode.RENDER_IMAGE && m_SelectedObjects != null && (m_HotButton == null || m_HotButton.IsVisible_AABB))
            {
                foreach (SceneObject obj in m_SelectedObjects)
                {
                    if (obj != null && IsObjectShown(obj, layers))
                    {
                        // Each box spans the object's world vertex min and max in a fixed blue.
                        DrawBox(obj.GetWorldVertexMin(), obj.GetWorldVertexMax(), new Color4(0.1f, 0.4f, 1f, 1f));
                    }
                }
            }

            // マニピュレーター (only on the screen, over the scene)
            if (mode == RenderMode.RENDER_SCREEN && m_HotButton != null && m_SelectedObjects != null && m_SelectedObjects.Count > 0)
            {
                // Clearing depth lets the manipulator draw over the scene even where objects are
                // nearer.
                GL.Clear(ClearBufferMask.DepthBufferBit);
                GL.Enable(EnableCap.Lighting);
                // The Shift state is read at draw time, so the manipulator changes as soon as
                // Shift is pressed and a redraw follows.
                m_HotButton.Draw(camera, m_SelectedObjects, (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != 0);
                GL.Disable(EnableCap.Lighting);
            }

            // 画面に重ねるもの: the area selection, the balloon and the stamp menu
            if (mode == RenderMode.RENDER_SCREEN)
            {
                // The order sets the stacking: the tool overlays, then the area selection, then
                // the balloon and the stamp menu on top.
                DrawViewOverlays(width, height, camera);
                DrawOverlay(width, height);
                // 案内 (ホバーの説明・次の操作) とマニピュレーターの値はステータスバーに出す。画面のメッセージ
                // (cmn_Operation_Err: スナップ、入力の誤り、切り取りの案内 ...) があればそれを先に
                StatusTextBlock.Text = !string.IsNullOrEmpty(cmn_Operation_Err) ? cmn_Operation_Err : string.IsNullOrEmpty(m_HotButton?.Infomation) ? ysInputKeyMessage : m_HotButton.Infomation;
                if (m_Balloon != null)
                {
                    m_Balloon.Draw(width, height);
                }
                if (m_DrawFader != null)
                {
                    // The stamp menu gets the mouse in control client coordinates.
                    System.Drawing.Point mouse = glControl.PointToClient(System.Windows.Forms.Control.MousePosition);
                    m_DrawFader.Draw(width, height, mouse);
                }
            }
            GL.Flush();
            // Only the screen swaps; RENDER_CAPTURE leaves the image in the back buffer for the
            // caller to read.
            if (mode == RenderMode.RENDER_SCREEN)
            {
                glControl.SwapBuffers();
            }
            // The stopwatch then holds this frame's drawing time.
            m_PlayStopwatch?.Stop();
        }

        /// <summary>
        /// カメラの投影と視点を GL に載せる (page: a printed page, at the print frame's real size)
        /// </summary>
        private static void LoadCameraMatrices(ViewCamera camera, int width, int height, bool page)
        {
            // The aspect ratio is a float division, so 800 × 600 gives 1.333.
            Matrix4 projection = camera.ProjectionMatrix((float)width / height, page);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadMatrix(ref projection);
            Matrix4 view = camera.ViewMatrix();
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadMatrix(ref view);
        }

        /// <summary>
        /// レイヤーリストの項目を LayerID で引けるようにする
        /// </summary>
        private Dictionary<int, LayerListItem> LayerStates()
        {
            // Items that are not LayerListItem are skipped; with two items of the same LayerID the
            // later one wins.
            Dictionary<int, LayerListItem> layers = new Dictionary<int, LayerListItem>();
            if (LayerList_List != null)
            {
                foreach (object item in LayerList_List.Items)
                {
                    LayerListItem layer = item as LayerListItem;
                    if (layer != null)
                    {
                        layers[layer.LayerID] = layer;
                    }
                }
            }
            return layers;
        }

        /// <summary>
        /// 表示するか: not hidden, and its layer (if listed) is visible
        /// </summary>
        private static bool IsObjectShown(SceneObject obj, Dictionary<int, LayerListItem> layers)
        {
            LayerListItem layer;
            // An object on a layer missing from the list is shown unless it is hidden itself.
            return !obj.Hide && (!layers.TryGetValue(obj.Layer, out layer) || layer.IsLayerVisible);
        }

        /// <summary>
        /// レイヤー色モードではレイヤーの色、それ以外は既定値 (オブジェクト自身の色)
        /// </summary>
        private static Color4 LayerColor4(SceneObject obj, Dictionary<int, LayerListItem> layers, ViewCamera camera)
        {
            LayerListItem layer;
            System.Windows.Media.SolidColorBrush brush;
            // No layer colour applies outside layer colour mode, for an unlisted layer, or when
            // the layer's brush is not a SolidColorBrush.
            if (!camera.LayerColorMode || !layers.TryGetValue(obj.Layer, out layer) || (brush = layer.LayerColor as System.Windows.Media.SolidColorBrush) == null)
            {
                return new Color4();
            }
            // Channels are scaled from 0-255; a brush (255, 128, 0) gives (1, 0.502, 0) with the
            // object's own alpha, so the transparent pass still takes it.
            return new Color4(brush.Color.R / 255f, brush.Color.G / 255f, brush.Color.B / 255f, obj.Diffuse.A);
        }

        /// <summary>
        /// 床の格子 (pitch m), centred under the camera's target: the main lines every pitch in the
        /// main brightness, each pitch divided by div with sub lines in the sub brightness (0-100)
        /// </summary>
        private static void DrawFloorGrid(ViewCamera camera, float pitch, int div, int mainBright, int subBright)
        {
            // A pitch of zero or less becomes 0.1, and div is at least 1; both are divisors below.
            if (pitch <= 0f)
            {
                pitch = 0.1f;
            }
            div = Math.Max(1, div);
            // Half the number of main lines grows with the camera distance and is held to 10-200;
            // dist 5 with pitch 0.1 gives 5 × 2 / 0.1 = 100.
            int count = (int)Math.Min(200, Math.Max(10, camera.dist * 2.0 / pitch));
            // The centre is snapped to whole pitches, so lines stay fixed on the floor while the
            // target moves.
            float cx = (float)Math.Round(camera.vCenter.X / pitch) * pitch, cz = (float)Math.Round(camera.vCenter.Z / pitch) * pitch;
            float half = count * pitch, step = pitch / div;
            GL.Disable(EnableCap.Lighting);
            GL.LineWidth(1f);
            GL.Begin(PrimitiveType.Lines);
            // Each i draws one line along Z and one along X; i % div is 0 on multiples of div even
            // for negative i, so with div 5, i = -5 is a main line and i = 3 a sub line.
            for (int i = -count * div; i <= count * div; i++)
            {
                // Brightness 0-100 becomes the alpha of the grey lines.
                float a = (i % div == 0 ? mainBright : subBright) / 100f;
                GL.Color4(0.3f, 0.3f, 0.3f, a);
                GL.Vertex3(cx + i * step, 0f, cz - half);
                GL.Vertex3(cx + i * step, 0f, cz + half);
                GL.Vertex3(cx - half, 0f, cz + i * step);
                GL.Vertex3(cx + half, 0f, cz + i * step);
            }
            GL.End();
            // Lighting is turned back on because the steps after the grid expect it.
            GL.Enable(EnableCap.Lighting);
        }

        /// <summary>
        /// 影: each object flattened onto the floor (y = 0) along the light (towards the light, from above), drawn in a soft grey
        /// </summary>
        private static void DrawShadows(List<SceneObject> shown, ViewCamera camera, Vector3 light)
        {
            // The matrix drops each point along -l onto y = 0: x' = x - y·l.X/l.Y, z' = z -
            // y·l.Z/l.Y, with y set to 0.0005 so shadows sit just above the grid. For l = (0, 0.6,
            // 0.8), the point (0, 1, 0) lands at (0, 0.0005, -1.333).
            Vector3 l = Vector3.Normalize(light);
            // 光の向き l (上向き) で y = 0 へ投影する行列
            Matrix4 shadow = new Matrix4(
                1f, 0f, 0f, 0f,
                -l.X / l.Y, 0f, -l.Z / l.Y, 0f,
                0f, 0f, 1f, 0f,
                0f, 0.0005f, 0f, 1f);
            GL.Disable(EnableCap.Lighting);
            // Without depth writes the shadows never hide objects or other shadows drawn after
            // them.
            GL.DepthMask(false);
            GL.Color4(0f, 0f, 0f, 0.18f);
            GL.PushMatrix();
            GL.MultMatrix(ref shadow);
            foreach (SceneObject obj in shown)
            {
                // Annotations cast no shadow.
                if (obj.ModelType != ModelType.eModelTypeDimension && obj.ModelType != ModelType.eModelTypeProtractor && obj.ModelType != ModelType.eModelTypeComment)
                {
                    obj.Draw(ModelDrawMode.eDrawShadow, ModelDrawOperation.eOperationDraw, camera, true);
                }
            }
            // Popping restores the camera modelview for the object passes.
            GL.PopMatrix();
            GL.DepthMask(true);
            GL.Enable(EnableCap.Lighting);
        }

        /// <summary>
        /// 注記の線と文字: a dimension's line over Size.X, a protractor's two legs, a comment's arrow
        /// line to ArrowPoint; the text at the middle through the font lists of GlTextRenderer.
        /// </summary>
        private void DrawAnnotation(SceneObject obj)
        {
            Vector3 a, b, c;
            Matrix4 rot = Matrix4.CreateFromQuaternion(obj.Quaternion);
            Vector3 at = obj.VirtualLocation;
            switch (obj.ModelType)
            {
                case ModelType.eModelTypeDimension:
                    // A dimension is a line of length Size.X along its rotated X axis, centred on
                    // VirtualLocation; Size.X 2 puts a and b one unit each side and the text at
                    // the centre.
                    Vector3 half = Vector3.TransformVector(new Vector3(obj.Size.X / 2f, 0f, 0f), rot);
                    a = at - half; b = at + half; c = at;
                    break;
                case ModelType.eModelTypeProtractor:
                    _2xProtractor pro = (_2xProtractor)obj;
                    // The protractor's radius is at least 0.05. a lies on the rotated X axis, b at
                    // Angle degrees in the rotated XY plane, and the text sits halfway between
                    // them. It returns early, so it gets no end dot and no selection colour.
                    float r = Math.Max(obj.Size.X, 0.05f), ang = MathHelper.DegreesToRadians(pro.Angle);
                    a = at + Vector3.TransformVector(new Vector3(r, 0f, 0f), rot);
                    b = at + Vector3.TransformVector(new Vector3(r * (float)Math.Cos(ang), r * (float)Math.Sin(ang), 0f), rot);
                    c = (a + b) / 2f;
                    GL.Begin(PrimitiveType.Lines);
                    GL.Color4(obj.LineColor);
                    GL.Vertex3(at); GL.Vertex3(a);
                    GL.Vertex3(at); GL.Vertex3(b);
                    GL.End();
                    DrawText(c, obj.TextVisibled ? obj.DisplayText : null, obj.LineColor);
                    return;
                case ModelType.eModelTypeComment:
                    ArrowComment comment = (ArrowComment)obj;
                    // ArrowPoint is an offset from VirtualLocation, so the line runs to the arrow
                    // tip and the text sits at the comment's location.
                    a = at; b = at + comment.ArrowPoint; c = at;
                    break;
                default:
                    return;
            }
            // Line widths below 1 are drawn as 1.
            GL.LineWidth(Math.Max(1f, obj.LineWidth));
            GL.Begin(PrimitiveType.Lines);
            GL.Color4(obj.Selected ? new Color4(0.1f, 0.1f, 1f, 1f) : obj.LineColor);
            GL.Vertex3(a); GL.Vertex3(b);
            GL.End();
            GL.PointSize(5f);
            // A 5-pixel dot marks b, which is the dimension's end or the comment's arrow tip.
            GL.Begin(PrimitiveType.Points);
            GL.Vertex3(b);
            GL.End();
            // The width goes back to 1 because the grid and boxes assume it.
            GL.LineWidth(1f);
            DrawText(c, obj.TextVisibled ? obj.DisplayText : null, obj.LineColor);
        }

        /// <summary>注記の文字の高さ (ピクセル): 小・中・大 (TextSize の順)</summary>
        private static readonly int[] TextFontHeights = { 14, 20, 28 };

        /// <summary>
        /// 文字を world point p に描く (the bitmap font lists of GlTextRenderer, made again in the
        /// height of the text size setting when it changes)
        /// </summary>
        private void DrawText(Vector3 p, string text, Color4 color)
        {
            if (string.IsNullOrEmpty(text) || m_TextRenderer == null)
            {
                return;
            }
            // The font lists are rebuilt only when the setting differs from the cached
            // m_TextFontSize; without settings the lists already built stay.
            if (m_Settings != null && m_TextFontSize != m_Settings.ObjectTextSize)
            {
                m_TextFontSize = m_Settings.ObjectTextSize;
                m_TextRenderer.GenarateFontAlphabet(StringTable.dgo(), TextFontHeights[(int)m_TextFontSize], 500);
            }
            GL.Color4(color);
            // The raster position runs through the current matrices, so the bitmap text lands on
            // the world point at a fixed pixel size.
            GL.RasterPos3(p);
            m_TextRenderer.TextOutAlphabet(text);
        }

        /// <summary>
        /// 軸に沿った箱の稜線
        /// </summary>
        private static void DrawBox(Vector3 min, Vector3 max, Color4 color)
        {
            GL.LineWidth(1.5f);
            GL.Color4(color);
            GL.Begin(PrimitiveType.Lines);
            // Each i picks one corner pair and draws one vertical edge, one edge along X and one
            // along Z; four values of i give all 12 edges.
            for (int i = 0; i < 4; i++)
            {
                float x = (i & 1) == 0 ? min.X : max.X, z = (i & 2) == 0 ? min.Z : max.Z;
                GL.Vertex3(x, min.Y, z); GL.Vertex3(x, max.Y, z);
                float y = (i & 1) == 0 ? min.Y : max.Y;
                GL.Vertex3(min.X, y, (i & 2) == 0 ? min.Z : max.Z); GL.Vertex3(max.X, y, (i & 2) == 0 ? min.Z : max.Z);
                GL.Vertex3((i & 2) == 0 ? min.X : max.X, y, min.Z); GL.Vertex3((i & 2) == 0 ? min.X : max.X, y, max.Z);
            }
            GL.End();
            GL.LineWidth(1f);
        }

        /// <summary>
        /// 範囲選択の四角 (axSelection, in GL window coordinates from the bottom left)
        /// </summary>
        private void DrawOverlay(int width, int height)
        {
            // Only when both sides are zero or less is nothing drawn.
            if (axSelection.Width <= 0 && axSelection.Height <= 0)
            {
                return;
            }
            Overlay.Begin(width, height);
            // A 15% fill, then an opaque outline around the same rectangle.
            GL.Color4(0.2f, 0.5f, 1f, 0.15f);
            GL.Rect(axSelection.Left, axSelection.Top, axSelection.Right, axSelection.Bottom);
            GL.Color4(0.2f, 0.5f, 1f, 1f);
            GL.Begin(PrimitiveType.LineLoop);
            GL.Vertex2(axSelection.Left, axSelection.Top);
            GL.Vertex2(axSelection.Right, axSelection.Top);
            GL.Vertex2(axSelection.Right, axSelection.Bottom);
            GL.Vertex2(axSelection.Left, axSelection.Bottom);
            GL.End();
            Overlay.End();
        }
        #endregion

        #region ピック
        /// <summary>
        /// 選択バッファでピックする: draw() is run in GL's selection mode in a pick box of size
        /// pixels around pt (GL window coordinates, from the bottom left) with the camera's matrices
        /// on the current viewport; the names hit come back nearest first.
        /// </summary>
        internal static List<int> PickNames(ViewCamera camera, System.Drawing.Point pt, uint[] buffer, Action draw, int size = 5)
        {
            List<int> names = new List<int>();
            int[] viewport = new int[4];
            // The viewport is read from GL, so callers must set it first, as PickObject does.
            GL.GetInteger(GetPName.Viewport, viewport);
            if (camera == null || viewport[2] <= 0 || viewport[3] <= 0)
            {
                return names;
            }
            // The buffer is pinned because GL keeps its address and fills it when the mode returns
            // to Render; finally unpins it even if draw throws.
            GCHandle pin = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                GL.SelectBuffer(buffer.Length, buffer);
                GL.RenderMode(RenderingMode.Select);
                GL.InitNames();
                GL.MatrixMode(MatrixMode.Projection);
                GL.LoadIdentity();
                // gluPickMatrix
                GL.Translate((viewport[2] - 2.0 * (pt.X - viewport[0])) / size, (viewport[3] - 2.0 * (pt.Y - viewport[1])) / size, 0.0);
                GL.Scale(viewport[2] / (double)size, viewport[3] / (double)size, 1.0);
                Matrix4 projection = camera.ProjectionMatrix((float)viewport[2] / viewport[3]);
                GL.MultMatrix(ref projection);
                GL.MatrixMode(MatrixMode.Modelview);
                Matrix4 view = camera.ViewMatrix();
                GL.LoadMatrix(ref view);
                draw();
                GL.Flush();
                // The count of hit records; on overflow GL returns a negative count, and the loop
                // then reads none.
                int hits = GL.RenderMode(RenderingMode.Render);
                List<KeyValuePair<uint, int>> found = new List<KeyValuePair<uint, int>>();
                // 記録: 名前の数, 最小深度, 最大深度, 名前...
                for (int i = 0, p = 0; i < hits && p + 2 < buffer.Length; i++)
                {
                    int n = (int)buffer[p];
                    if (n > 0 && p + 2 + n < buffer.Length)
                    {
                        found.Add(new KeyValuePair<uint, int>(buffer[p + 1], (int)buffer[p + 2 + n]));
                    }
                    p += 3 + n;
                }
                // Sorting by minimum depth puts the nearest hit first.
                found.Sort((x, y) => x.Key.CompareTo(y.Key));
                foreach (KeyValuePair<uint, int> hit in found)
                {
                    names.Add(hit.Value);
                }
            }
            finally
            {
                pin.Free();
            }
            return names;
        }

        /// <summary>
        /// pt (GL window coordinates) の下の一番手前のオブジェクト: shown and in an unlocked layer
        /// </summary>
        internal SceneObject PickObject(System.Drawing.Point pt, ViewCamera camera)
        {
            if (!isGlInitialized || glControl == null || m_Objects == null)
            {
                return null;
            }
            // PickNames reads the viewport, so the control's context and size are set here first.
            glControl.MakeCurrent();
            GL.Viewport(0, 0, glControl.Width, glControl.Height);
            Dictionary<int, LayerListItem> layers = LayerStates();
            Dictionary<int, SceneObject> byId = new Dictionary<int, SceneObject>();
            foreach (SceneObject obj in m_Objects)
            {
                LayerListItem layer;
                // Objects on locked layers are not drawn for picking and so cannot be hit.
                if (obj != null && IsObjectShown(obj, layers) && !(layers.TryGetValue(obj.Layer, out layer) && layer.IsLocked))
                {
                    // Keyed by UniqueID; a repeated ID keeps the later object.
                    byId[obj.UniqueID] = obj;
                }
            }
            List<int> names = PickNames(camera, pt, m_PickBuffer, () =>
            {
                foreach (SceneObject obj in byId.Values)
                {
                    obj.Draw(camera.SceneDrawMode, ModelDrawOperation.eOperationSelect, camera, true);
                }
            });
            // The first name that maps to a candidate is returned; other names are passed over.
            foreach (int name in names)
            {
                SceneObject obj;
                if (byId.TryGetValue(name, out obj))
                {
                    return obj;
                }
            }
            return null;
        }
        #endregion
    }
}
