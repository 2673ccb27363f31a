using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics;

namespace caDiy3D
{
    /// <summary>
    /// One object of the exported scene: its world vertices, triangles as index triples, edges as
    /// index pairs and its colour.
    /// </summary>
    public class MeshBatch
    {
        public List<Vector3> Vertices { get; private set; }
        public List<int> Polygons { get; private set; }
        public List<int> Lines { get; private set; }
        public Color4 Color { get; private set; }

        public MeshBatch(List<Vector3> vertices, List<int> polygons, List<int> lines, Color4 color)
        {
            Vertices = vertices;
            Polygons = polygons;
            Lines = lines;
            Color = color;
        }
    }
}
