using OpenTK.Graphics.OpenGL;

namespace App.Strings
{
    partial class PrintPreviewRenderer
    {
        /// <summary>
        /// Turns GL lighting (and the first light) on or off for the picture pass.
        /// </summary>
        private void IsLighting(bool on)
        {
            if (on)
            {
                GL.Enable(EnableCap.Lighting);
                GL.Enable(EnableCap.Light0);
            }
            else
            {
                GL.Disable(EnableCap.Lighting);
            }
        }
    }
}
