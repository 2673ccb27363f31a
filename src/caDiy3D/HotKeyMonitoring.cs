/*
 * Registers one system-wide hot key against a hidden native window created in the constructor.
 * When Windows delivers WM_HOTKEY with this instance's id, the window raises HotKeyPush. Dispose
 * unregisters the key only if registration succeeded, then destroys the window.
 */
#region using ...
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// ホットキーの修飾キー (RegisterHotKey の値)
    /// </summary>
    [Flags]
    public enum MOD_KEY
    {
        NON = 0x0000,
        ALT = 0x0001,
        CONTROL = 0x0002,
        SHIFT = 0x0004,
        WIN = 0x0008,
    }

    /// <summary>
    /// フォーカスが無くても押されたキーを知る (システム全体のホットキー)。押されると HotKeyPush を出す。
    /// Dispose で登録を外す。
    /// </summary>
    public class HotKeyMonitoring : NativeWindow, IDisposable
    {
        private const int WM_HOTKEY = 0x0312;
        private readonly int m_ID;
        private bool m_Registered;

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int modifiers, int key);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        public event EventHandler HotKeyPush;

        public HotKeyMonitoring(MOD_KEY modifiers, Keys key, int id)
        {
            m_ID = id;
            CreateHandle(new CreateParams());
            // If registration fails, for example because another program holds the combination,
            // m_Registered stays false and HotKeyPush never fires.
            m_Registered = RegisterHotKey(Handle, m_ID, (int)modifiers, (int)key);
        }

        protected override void WndProc(ref Message m)
        {
            // wParam carries the registered id, so only this instance's key raises the event.
            if (m.Msg == WM_HOTKEY && (int)m.WParam == m_ID)
            {
                HotKeyPush?.Invoke(this, EventArgs.Empty);
            }
            // Every message, including hot keys, still goes to the default handling.
            base.WndProc(ref m);
        }

        public void Dispose()
        {
            if (m_Registered)
            {
                UnregisterHotKey(Handle, m_ID);
                m_Registered = false;
            }
            DestroyHandle();
        }
    }
}
