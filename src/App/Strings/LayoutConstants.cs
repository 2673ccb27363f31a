using System.Xml.Serialization;
using OpenTK.Graphics.OpenGL;
using OpenTK;
using OpenTK.Graphics;
using caDiy3D;
using caDiy3D.Properties;

namespace App.Strings
{
    /// <summary>
    /// Layout constants. The protected constructor together with abstract allows no instances.
    /// </summary>
    abstract class LayoutConstants
    {
        /// <summary>
        /// Extra length added to each full OBB size when a snap offset is requested.
        /// </summary>
        public const float OFFSET_SIZE = 0.2f;

        /// <summary>
        /// Farthest a dragged part's vertex may be from another part's vertex to snap onto it (m).
        /// </summary>
        public const float SNAP_DISTANCE = 0.01f;

        protected LayoutConstants()
        {
        }
    }
}
