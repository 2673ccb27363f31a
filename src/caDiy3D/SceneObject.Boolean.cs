/*
 * Converts between the program's meshes and Net3dBool solids. ConvertCadiyToNet3dBoolSolid turns
 * the vertices and polygon faces into a triangle solid, optionally expressed in another object's
 * local frame. ConvertNet3dBoolSolidToCadiy loads a result solid into a ModelSource and marks it
 * Boolean. It then recomputes the size, display list, weight, price and surface area.
 */
#region using ...
using System.Collections.Generic;
using System.Linq;

using Net3dBool;
using OpenTK;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// ブーリアン演算 (Net3dBool) との変換
    /// </summary>
    public partial class SceneObject
    {
        /// <summary>
        /// 形状を三角形の Solid にする。baseObject が null なら自分のローカル座標、そうでなければ
        /// baseObject のローカル座標 (結果は baseObject の位置・回転に置く)。
        /// </summary>
        public Solid ConvertCadiyToNet3dBoolSolid(SceneObject baseObject)
        {
            Quaternion toBase = baseObject == null ? Quaternion.Identity : Quaternion.Invert(baseObject.m_Quaternion);
            Point3d[] points = new Point3d[m_Vertices.Length];
            for (int i = 0; i < m_Vertices.Length; i++)
            {
                Vector3 p = m_Vertices[i];
                if (baseObject != null)
                {
                    // The local point is rotated and moved into world space by this object's
                    // rotation and location, then moved relative to baseObject and rotated by its
                    // inverse rotation.
                    p = Vector3.Transform(Vector3.Transform(p, m_Quaternion) + m_Location - baseObject.m_Location, toBase);
                }
                points[i] = new Point3d(p.X, p.Y, p.Z);
            }
            List<int> indices = new List<int>();
            foreach (FaceInfo f in m_Faces)
            {
                // This is a fan from the first corner: a face with n corners gives n-2 triangles,
                // so quad 0,1,2,3 gives (0,1,2) and (0,2,3). Faces with fewer than three corners
                // add nothing.
                for (int i = 1; i + 1 < f.nVertex; i++)
                {
                    indices.Add(f.indices[0]);
                    indices.Add(f.indices[i]);
                    indices.Add(f.indices[i + 1]);
                }
            }
            return new Solid(points, indices.ToArray(), null);
        }
    }

    public partial class ModelSource
    {
        /// <summary>
        /// Solid の三角形をこの部材の形状にし、ブーリアン結果にする。サイズは形状の境界箱。
        /// </summary>
        public void ConvertNet3dBoolSolidToCadiy(Solid solid)
        {
            m_Vertices = solid.getVertices().Select(p => new Vector3((float)p.x, (float)p.y, (float)p.z)).ToArray();
            int[] index = solid.getIndices();
            List<Vector3> vertex = m_Vertices.ToList();
            m_Faces = new List<FaceInfo>();
            // Indices are read in threes; one or two left over at the end are ignored.
            for (int i = 0; i + 2 < index.Length; i += 3)
            {
                m_Faces.Add(MakeFace(vertex, new[] { index[i], index[i + 1], index[i + 2] }, true));
            }
            m_ModelType = ModelType.eModelTypeBoolean;
            // The size is the bounding-box extent; an empty solid keeps the previous size.
            if (m_Vertices.Length > 0)
            {
                m_Size = m_Vertices.Aggregate(Vector3.ComponentMax) - m_Vertices.Aggregate(Vector3.ComponentMin);
            }
            CreateBooleanDisplayList();
            SetWeightPrice();
            SetSurfaceArea_AABB(true, true);
        }

        /// <summary>
        /// メッシュの部材の重量は体積 x 比重、価格は単価そのもの
        /// </summary>
        public override void SetWeightPrice()
        {
            if (HasOwnShape)
            {
                base.SetWeightPrice();
                return;
            }
            // Weight is the volume times 1,000,000 times the specific gravity. Price is UnitPrice
            // cut down to a multiple of ten, so 1234 becomes 1230.
            m_Weight = GetVolume() * 1000000f * m_SpecificGravity;
            m_Price = (int)(UnitPrice / 10) * 10;
        }
    }
}
