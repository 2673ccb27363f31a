using System;
using System.Drawing;
using OpenTK;

// The tests reach the view's internal helpers (App.Strings).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("caDiy3D.Tests")]

namespace caDiy3D
{
    /// <summary>
    /// 視点の向き。Perspective is the free view; the others are fixed orthographic views.
    /// Front looks along -Z, right along -X, top down -Y.
    /// </summary>
    public enum ViewMode
    {
        eViewPerspective,
        eViewFront,
        eViewBack,
        eViewLeft,
        eViewRight,
        eViewTop,
        eViewBottom,
    }

    /// <summary>
    /// 視点の動かし方。Eye orbits the target (vCenter); Camera walks: the eye (vPosition) moves and
    /// the target follows it.
    /// </summary>
    public enum ViewingMode
    {
        eViewingEye,
        eViewingCamera,
    }

    /// <summary>
    /// カメラ。The eye sits dist away from vCenter, turned theta degrees about Y (0 = in front, on
    /// +Z) and raised phai degrees. In eye viewing the target is fixed and vPosition follows it
    /// (Position); in camera viewing vPosition is the eye and vCenter lies dist ahead of it.
    /// The draw-mode flags it carries come from RenderState.
    /// </summary>
    public class ViewCamera : RenderState
    {
        #region Public members

        public Vector3d vCenter;
        public Vector3d vPosition;
        public double dist;
        public double theta;
        public double phai;
        /// <summary>
        /// Vertical field of view in degrees. The orthographic views show as much as a perspective
        /// view of this fov shows at the target.
        /// </summary>
        public double fov;
        public ViewMode viewMode;
        /// <summary>
        /// 投影の選択 (透視投影・正投影のラジオ、状態バーのトグル、P キー): true なら自由な視点も正投影
        /// </summary>
        public bool Orthographic;
        public ViewingMode ViewingMode;
        /// <summary>
        /// Width and height in metres of the printed page at real size (SetRealSize).
        /// </summary>
        public double RealWidth;
        public double RealHeight;

        public const double MinDist = 0.05;
        public const double MaxPhai = 89.9;

        #endregion

        public ViewCamera()
        {
            vCenter = new Vector3d(0.0, 0.5, 0.0);
            dist = 15.0;
            theta = 30.0;
            phai = 30.0;
            fov = 20.0;
            viewMode = ViewMode.eViewPerspective;
            ViewingMode = ViewingMode.eViewingEye;
            Position();
        }

        public ViewCamera(ViewCamera src)
        {
            CopyFrom(src);
        }

        #region Public methods

        /// <summary>
        /// Unit vector from the target towards the eye for the current theta and phai.
        /// </summary>
        public Vector3d Direction()
        {
            double t = theta * Math.PI / 180.0, p = phai * Math.PI / 180.0;
            return new Vector3d(Math.Cos(p) * Math.Sin(t), Math.Sin(p), Math.Cos(p) * Math.Cos(t));
        }

        /// <summary>
        /// 視線方向 (eye towards target), unit length.
        /// </summary>
        public Vector3 LookVect()
        {
            return (Vector3)(-Direction());
        }

        /// <summary>
        /// Screen up: the direction of growing phai, so it stays defined looking straight down.
        /// </summary>
        public Vector3d Up()
        {
            double t = theta * Math.PI / 180.0, p = phai * Math.PI / 180.0;
            return new Vector3d(-Math.Sin(p) * Math.Sin(t), Math.Cos(p), -Math.Sin(p) * Math.Cos(t));
        }

        /// <summary>
        /// Puts theta and phai to the fixed view of viewMode, then places the eye (eye viewing)
        /// or the target (camera viewing) from them.
        /// </summary>
        public void Position()
        {
            switch (viewMode)
            {
                case ViewMode.eViewFront: theta = 0; phai = 0; break;
                case ViewMode.eViewBack: theta = 180; phai = 0; break;
                case ViewMode.eViewRight: theta = 90; phai = 0; break;
                case ViewMode.eViewLeft: theta = -90; phai = 0; break;
                case ViewMode.eViewTop: phai = 90; break;
                case ViewMode.eViewBottom: phai = -90; break;
            }
            if (dist < MinDist) dist = MinDist;
            if (ViewingMode == ViewingMode.eViewingCamera)
                vCenter = vPosition - Direction() * dist;
            else
                vPosition = vCenter + Direction() * dist;
        }

        /// <summary>
        /// Eye viewing: moves the eye towards the target by rate of the distance. Camera viewing:
        /// walks rate metres forward, level with the floor.
        /// </summary>
        public void ZoomIn(float rate)
        {
            if (ViewingMode == ViewingMode.eViewingCamera)
            {
                Walk(rate);
                return;
            }
            dist = Math.Max(MinDist, dist * (1.0 - rate));
            Position();
        }

        /// <summary>
        /// The reverse of ZoomIn: ZoomOut(r) after ZoomIn(r) gives the distance back.
        /// </summary>
        public void ZoomOut(float rate)
        {
            if (ViewingMode == ViewingMode.eViewingCamera)
            {
                Walk(-rate);
                return;
            }
            if (rate < 1.0f)
                dist = dist / (1.0 - rate);
            Position();
        }

        /// <summary>
        /// Turns the view by dx degrees about the vertical axis and dy degrees up or down; the
        /// view becomes the free perspective view. Eye viewing turns the eye about the target,
        /// camera viewing turns the target about the eye.
        /// </summary>
        public void Rotation(float dx, float dy)
        {
            theta = (theta - dx) % 360.0;
            phai = Math.Max(-MaxPhai, Math.Min(MaxPhai, phai + dy));
            viewMode = ViewMode.eViewPerspective;
            Position();
        }

        /// <summary>
        /// Moves eye and target together by a mouse drag of x, y pixels. The step grows with the
        /// distance and the fov. In the horizontal mode y moves over the floor instead of up.
        /// </summary>
        public void Pan(float x, float y, bool horizontal)
        {
            double scale = dist * fov / 60000.0;
            double t = theta * Math.PI / 180.0;
            Vector3d right = new Vector3d(Math.Cos(t), 0, -Math.Sin(t));
            Vector3d move = -right * x * scale;
            if (horizontal)
                move += new Vector3d(-Math.Sin(t), 0, -Math.Cos(t)) * y * scale;
            else
                move += Up() * y * scale;
            vCenter += move;
            vPosition += move;
        }

        /// <summary>
        /// Turns a fixed view by 90 degrees clockwise about the line of sight (top and bottom
        /// views) or about the vertical axis (the others).
        /// </summary>
        public void OrthoRotCW()
        {
            theta = (theta + (phai < 0 ? -90.0 : 90.0)) % 360.0;
            Position();
        }

        public void OrthoRotCCW()
        {
            theta = (theta - (phai < 0 ? -90.0 : 90.0)) % 360.0;
            Position();
        }

        /// <summary>
        /// Keeps the size in metres of the page printed at real size: the margin bounds are in
        /// hundredths of an inch, orientation 0 lays the page on its side and layout 1 prints at
        /// half size (the frame PrintPreviewRenderer draws).
        /// </summary>
        public void SetRealSize(RectangleF bounds, int orientation, int layout)
        {
            double w = bounds.Width * 25.4 / 100000.0, h = bounds.Height * 25.4 / 100000.0;
            RealWidth = orientation == 0 ? h : w;
            RealHeight = orientation == 0 ? w : h;
            if (layout == 1)
            {
                RealWidth *= 0.5;
                RealHeight *= 0.5;
            }
        }

        public bool IsOrthographic
        {
            get { return Orthographic || viewMode != ViewMode.eViewPerspective; }
        }

        public Vector3d Eye
        {
            get { return ViewingMode == ViewingMode.eViewingCamera ? vPosition : vCenter + Direction() * dist; }
        }

        public Matrix4 ViewMatrix()
        {
            Vector3d eye = Eye;
            return Matrix4.LookAt((Vector3)eye, (Vector3)(eye - Direction()), (Vector3)Up());
        }

        /// <summary>
        /// Projection for a view of the given aspect. A page rendered (page) for a print-frame
        /// camera shows the frame's real size, RealWidth by RealHeight metres, in parallel projection.
        /// </summary>
        public Matrix4 ProjectionMatrix(float aspect, bool page = false)
        {
            float near = (float)Math.Max(0.001, dist * 0.01);
            float far = (float)(dist * 100.0 + 100.0);
            if (page && RealPrintFrameMode && RealWidth > 0 && RealHeight > 0)
                return Matrix4.CreateOrthographic((float)RealWidth, (float)RealHeight, -far, far);
            double fovRad = fov * Math.PI / 180.0;
            if (IsOrthographic)
            {
                float h = (float)(2.0 * dist * Math.Tan(fovRad / 2.0));
                return Matrix4.CreateOrthographic(h * aspect, h, -far, far);
            }
            return Matrix4.CreatePerspectiveFieldOfView((float)fovRad, aspect, near, far);
        }

        /// <summary>
        /// Window point of a world point, x from the left and y from the top. False when the
        /// point is behind the eye.
        /// </summary>
        public bool WorldToScreen(Vector3 p, int width, int height, out Vector2 screen)
        {
            Vector4 c = Vector4.Transform(new Vector4(p, 1.0f), ViewMatrix() * ProjectionMatrix((float)width / height));
            screen = new Vector2();
            if (c.W <= 0) return false;
            screen.X = (c.X / c.W + 1.0f) * 0.5f * width;
            screen.Y = (1.0f - c.Y / c.W) * 0.5f * height;
            return true;
        }

        /// <summary>
        /// GL window point (x from the left, y from the bottom, as the view's mouse handlers use) of a
        /// world point, in the current viewport.
        /// </summary>
        public System.Drawing.Point Map3DTo2D(Vector3 p)
        {
            int[] viewport = new int[4];
            OpenTK.Graphics.OpenGL.GL.GetInteger(OpenTK.Graphics.OpenGL.GetPName.Viewport, viewport);
            Vector2 screen;
            WorldToScreen(p, Math.Max(1, viewport[2]), Math.Max(1, viewport[3]), out screen);
            return new System.Drawing.Point(viewport[0] + (int)screen.X, viewport[1] + viewport[3] - (int)screen.Y);
        }

        /// <summary>
        /// Pick ray through a window point (x from the left, y from the top): it starts on the
        /// near plane and its direction has unit length.
        /// </summary>
        public void PickRay(float x, float y, int width, int height, out Vector3 origin, out Vector3 direction)
        {
            if (width <= 0 || height <= 0)
                throw new ArgumentOutOfRangeException(nameof(width), "The view has no area.");
            Matrix4 inv = Matrix4.Invert(ViewMatrix() * ProjectionMatrix((float)width / height));
            float nx = 2.0f * x / width - 1.0f, ny = 1.0f - 2.0f * y / height;
            Vector4 a = Vector4.Transform(new Vector4(nx, ny, -1.0f, 1.0f), inv);
            Vector4 b = Vector4.Transform(new Vector4(nx, ny, 1.0f, 1.0f), inv);
            origin = a.Xyz / a.W;
            direction = Vector3.Normalize(b.Xyz / b.W - origin);
        }

        #endregion

        #region Private methods

        private void Walk(float step)
        {
            double t = theta * Math.PI / 180.0;
            Vector3d move = new Vector3d(-Math.Sin(t), 0, -Math.Cos(t)) * step;
            vPosition += move;
            vCenter += move;
        }

        private void CopyFrom(ViewCamera src)
        {
            vCenter = src.vCenter;
            vPosition = src.vPosition;
            dist = src.dist;
            theta = src.theta;
            phai = src.phai;
            fov = src.fov;
            viewMode = src.viewMode;
            Orthographic = src.Orthographic;
            ViewingMode = src.ViewingMode;
            RealWidth = src.RealWidth;
            RealHeight = src.RealHeight;
            CopyRenderState(src);
        }

        #endregion
    }

    /// <summary>
    /// モデル表示のカメラ: the same camera as ViewCamera.
    /// </summary>
    public class ModelCamera : ViewCamera
    {
    }

    /// <summary>
    /// フィギュアモードの状態. FigureModeChanged is raised when IsFigureMode changes.
    /// </summary>
    public class FigureState
    {
        // 起動時は通常の作図 (フィギュアモード)
        private bool m_IsFigureMode = true;

        public event EventHandler FigureModeChanged;

        public bool IsLimitMode { get; set; }

        /// <summary>フィギュアの高さの文字を描く GL ビューのデバイスコンテキスト</summary>
        public IntPtr DeviceContext { get; private set; }

        public void SetHDC(IntPtr hdc)
        {
            DeviceContext = hdc;
        }

        public bool IsFigureMode
        {
            get { return m_IsFigureMode; }
            set
            {
                if (m_IsFigureMode == value) return;
                m_IsFigureMode = value;
                FigureModeChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
