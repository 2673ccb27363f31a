// Stands in for the Net3dBool library (CSG on triangle meshes), written from the program's callers:
// a solid is a closed triangle mesh given as vertices, triangle indices and one colour per vertex.
using System;
using System.Linq;

namespace Net3dBool
{
    /// <summary>A vertex position of a solid.</summary>
    public class Point3d
    {
        public double x, y, z;

        public Point3d(double x, double y, double z)
        {
            this.x = x; this.y = y; this.z = z;
        }
    }

    /// <summary>A vertex colour of a solid (0..1 per channel).</summary>
    public class Color3f
    {
        public float r, g, b;

        public Color3f(float r, float g, float b)
        {
            this.r = r; this.g = g; this.b = b;
        }
    }

    /// <summary>
    /// A closed triangle mesh: three indices per triangle, counter-clockwise seen from outside.
    /// An empty solid has no vertices and no indices.
    /// </summary>
    public class Solid
    {
        private Point3d[] m_Vertices = new Point3d[0];
        private int[] m_Indices = new int[0];
        private Color3f[] m_Colors = new Color3f[0];

        public Solid()
        {
        }

        /// <summary>colors may be null (every vertex is then white).</summary>
        public Solid(Point3d[] vertices, int[] indices, Color3f[] colors)
        {
            if (vertices == null || indices == null) throw new ArgumentNullException(vertices == null ? nameof(vertices) : nameof(indices));
            if (indices.Length % 3 != 0 || indices.Any(i => i < 0 || i >= vertices.Length)) throw new ArgumentException(nameof(indices));
            if (colors != null && colors.Length != vertices.Length) throw new ArgumentException(nameof(colors));
            m_Vertices = vertices.Select(v => new Point3d(v.x, v.y, v.z)).ToArray();
            m_Indices = (int[])indices.Clone();
            m_Colors = vertices.Select((v, i) => colors == null ? new Color3f(1f, 1f, 1f) : new Color3f(colors[i].r, colors[i].g, colors[i].b)).ToArray();
        }

        public Point3d[] getVertices() => m_Vertices.Select(v => new Point3d(v.x, v.y, v.z)).ToArray();

        public int[] getIndices() => (int[])m_Indices.Clone();

        public Color3f[] getColors() => m_Colors.Select(c => new Color3f(c.r, c.g, c.b)).ToArray();
    }
}
