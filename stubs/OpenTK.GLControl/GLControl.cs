// Stand-in for OpenTK.GLControl (OpenTK's Windows Forms GL control): a user control that, on Windows,
// holds an OpenGL context on its own window (made with OpenTK 2.0's GraphicsContext) and swaps its
// buffers. Elsewhere it has no context, and MakeCurrent and SwapBuffers do nothing.
using System;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        private readonly GraphicsMode m_Mode;
        private IWindowInfo m_WindowInfo;
        private GraphicsContext m_Context;

        public GLControl() : this(GraphicsMode.Default)
        {
        }

        public GLControl(GraphicsMode mode)
        {
            m_Mode = mode;
            SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = false;
        }

        /// <summary>The control's GL context (null until its window exists, or where there is none).</summary>
        public IGraphicsContext Context => m_Context;

        public GraphicsMode GraphicsMode => m_Mode;

        public bool VSync
        {
            get => m_Context != null && m_Context.SwapInterval > 0;
            set { if (m_Context != null) m_Context.SwapInterval = value ? 1 : 0; }
        }

        public void MakeCurrent() => m_Context?.MakeCurrent(m_WindowInfo);

        public void SwapBuffers() => m_Context?.SwapBuffers();

        protected override void OnHandleCreated(EventArgs e)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                m_WindowInfo = Utilities.CreateWindowsWindowInfo(Handle);
                m_Context = new GraphicsContext(m_Mode, m_WindowInfo);
                m_Context.MakeCurrent(m_WindowInfo);
                m_Context.LoadAll();
            }
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            m_Context?.Dispose();
            m_Context = null;
            m_WindowInfo?.Dispose();
            m_WindowInfo = null;
            base.OnHandleDestroyed(e);
        }

        protected override void OnResize(EventArgs e)
        {
            m_Context?.Update(m_WindowInfo);
            base.OnResize(e);
        }
    }
}
