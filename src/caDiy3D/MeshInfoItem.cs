using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace caDiy3D
{
    /// <summary>
    /// A mesh file loaded by MeshStore: its display lists (faces, edges), its vertices and faces in
    /// model units, and the colour, weight, price, size and snap data the file gives.
    /// </summary>
    public class MeshInfoItem
    {
        public int MeshListID;
        public int EdgeListID;
        public string MeshName;
        public Color4 MeshColor;
        public float MeshSpecular;
        public float MeshWeight;
        public float MeshPrice;
        public Vector3 MeshAABB;
        public Vector3 MeshDiv;
        public List<Vector3> MeshVertex;
        public List<FaceInfo> MeshFaceInfo;
        public List<Vector3> SnapVertex;
        public List<Vector3> AABBVertex;

        /// <summary>
        /// Frees both display lists. IDs of 0 or less were never made and are skipped.
        /// </summary>
        public void Close()
        {
            if (MeshListID > 0) GL.DeleteLists(MeshListID, 1);
            if (EdgeListID > 0) GL.DeleteLists(EdgeListID, 1);
            MeshListID = 0;
            EdgeListID = 0;
        }
    }
}
