#region using ...
using App.Strings;
using Fluent;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// 描画: the one render routine. glControl.Paint (CanvasPaint) and every redraw name of the pieces
    /// (MainWindow.Names.cs) come here.
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        #region 描画
        /// <summary>
        /// GL ビューの再描画 (Paint)
        /// </summary>
        private void CanvasPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>
        /// 画面サイズを指定して描画する (the view's own scene)
        /// </summary>
        internal void Render(RenderMode mode, int width, int height, ViewCamera camera)
        {
            RenderTo(mode, m_Objects, camera, false, width, height);
        }

        /// <summary>
        /// シーンを描画する。RENDER_SCREEN draws into the view and swaps; RENDER_CAPTURE draws into the
        /// view without swapping (the caller reads the pixels); RENDER_IMAGE draws at the image size
        /// (glPrint) into the frame buffer the caller has bound.
        /// </summary>
        internal void Render(RenderMode mode, List<SceneObject> objects, ViewCamera camera, bool dragging = false)
        {
            if (glControl == null)
            {
                return;
            }
            int width = mode == RenderMode.RENDER_IMAGE ? (int)glPrint.Width : glControl.Width;
            int height = mode == RenderMode.RENDER_IMAGE ? (int)glPrint.Height : glControl.Height;
            RenderTo(mode, objects, camera, dragging, width, height);
        }

        private void RenderTo(RenderMode mode, List<SceneObject> objects, ViewCamera camera, bool dragging, int width, int height)
        {
            if (!isGlInitialized || camera == null || width <= 0 || height <= 0)
            {
                return;
            }
            if (mode != RenderMode.RENDER_IMAGE)
            {
                glControl.MakeCurrent();
            }

            // 視点
            GL.Viewport(0, 0, width, height);
            GL.ClearColor(glControl.BackColor);
            GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit | ClearBufferMask.StencilBufferBit);
            Matrix4 projection = camera.ProjectionMatrix((float)width / height);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadMatrix(ref projection);
            Matrix4 view = camera.ViewMatrix();
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadMatrix(ref view);

            // 光源 (follows the eye)
            GL.Enable(EnableCap.DepthTest);
            GL.Enable(EnableCap.Lighting);
            GL.Enable(EnableCap.Light0);
            GL.Enable(EnableCap.ColorMaterial);
            Vector3 eye = camera.LookVect();
            GL.Light(LightName.Light0, LightParameter.Position, new Vector4(-eye.X, -eye.Y, -eye.Z, 0f));
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

            // オブジェクト: opaque first, the selection drawn with its edges
            if (objects != null)
            {
                foreach (SceneObject obj in objects)
                {
                    if (obj == null || obj.Hide)
                    {
                        continue;
                    }
                    ModelDrawMode drawMode = obj.Selected ? ModelDrawMode.eDrawFaceAndEdgeAll : camera.SceneDrawMode;
                    obj.Draw(drawMode, ModelDrawOperation.eOperationDraw, camera, dragging);
                }
            }

            // マニピュレーター (only on the screen)
            if (mode == RenderMode.RENDER_SCREEN && m_Manipulator != null && m_SelectedObjects != null && m_SelectedObjects.Count > 0)
            {
                GL.Clear(ClearBufferMask.DepthBufferBit);
                m_Manipulator.Draw(ModelDrawOperation.eOperationDraw, m_HotButton != null ? m_HotButton.Operation : 0, m_SelectedObjects.Count > 1, camera, false);
            }
            GL.Disable(EnableCap.Lighting);

            // バルーン
            if (mode == RenderMode.RENDER_SCREEN && m_Balloon != null && !m_Balloon.IsHide)
            {
                m_Balloon.Draw(width, height);
            }
            GL.Flush();
            if (mode == RenderMode.RENDER_SCREEN)
            {
                glControl.SwapBuffers();
            }
        }
        #endregion
    }
}
