using System.Drawing;
using System.IO;

namespace caDiy3D
{
    /// <summary>
    /// Images built into the program (embedded as caDiy3D.Images.&lt;name&gt;.png).
    /// </summary>
    internal static class ResourceImage
    {
        /// <summary>
        /// Picture shown in the middle of the real-size print frame.
        /// </summary>
        public static Bitmap real_print
        {
            get { return Load("real_print"); }
        }

        private static Bitmap Load(string name)
        {
            Stream stream = typeof(ResourceImage).Assembly.GetManifestResourceStream("caDiy3D.Images." + name + ".png");
            if (stream == null)
                throw new FileNotFoundException("The program holds no image " + name + ".", name);
            using (stream)
            using (Bitmap bmp = new Bitmap(stream))
            {
                // A copy, so the stream may close.
                return new Bitmap(bmp);
            }
        }
    }
}
