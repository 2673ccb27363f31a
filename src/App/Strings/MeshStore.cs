/*
 * Loads mesh files from the Mesh folder next to the executable, parses their text sections into
 * vertices, faces, color, weight, price and box data, and compiles each mesh into two OpenGL
 * display lists: filled faces and edges. GenerateModel checks the name, returns the id of an
 * already loaded mesh, or reads the file line by line, calling GenNormals as soon as the face
 * section ends. It then builds both display lists and records a MeshInfoItem. Each item is kept in
 * this instance's VertexList and in the static LoadedItems map, keyed by its face list number,
 * which is also the id returned. Coordinates stay in file units inside the display lists, where
 * GL.Scale shrinks them by 0.01; the stored vertex lists are multiplied by 0.01 after compiling.
 * Any failure returns -1.
 */
using caDiy3D;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using Color4 = OpenTK.Graphics.Color4;

namespace App.Strings
{
    internal partial class MeshStore
    {
        const string MeshPath = "Mesh\\";
        /// <summary>
        /// Meshes loaded by this instance, searched linearly by name and by MeshListID. Close sets
        /// it to null, after which GetItem and GenerateModel throw when they iterate it.
        /// </summary>
        private List<MeshInfoItem> VertexList;
        /// <summary>読み込んだメッシュ (面の表示リスト番号で引く): 置いた部材 (PolygonModel) の形状になる</summary>
        internal static readonly Dictionary<int, MeshInfoItem> LoadedItems = new Dictionary<int, MeshInfoItem>();

        /// <summary>
        /// Required ending of a model file name; GenerateModel rejects any name whose last
        /// EXT.Length characters differ from it.
        /// </summary>
        private static string EXT { get { return StringTable.dhi(); } }
        /// <summary>
        /// Section headers: a file line exactly equal to one of these starts the matching branch in
        /// GenerateModel. The vertex, face, snap and AABB sections then run until a line equal to
        /// PARAM_END.
        /// </summary>
        private static string PARAM_WEIGHT { get { return StringTable.eaw(); } }
        private static string PARAM_POS { get { return StringTable.eax(); } }
        private static string PARAM_DIV { get { return StringTable.eay(); } }
        private static string PARAM_COLOR { get { return StringTable.eaz(); } }
        private static string PARAM_MATERIAL { get { return StringTable.eba(); } }
        private static string PARAM_VERTEX { get { return StringTable.ebb(); } }
        private static string PARAM_FACEINFO { get { return StringTable.ebc(); } }
        private static string PARAM_SnapVertex { get { return StringTable.ebd(); } }
        private static string PARAM_AABBVertex { get { return StringTable.ebe(); } }
        private static string PARAM_END { get { return StringTable.dff(); } }

        public MeshStore()
        {
            VertexList = new List<MeshInfoItem>();
        }

        public void Close()
        {
            // Only this instance's list is dropped; entries already put in the static LoadedItems
            // map stay there.
            foreach (MeshInfoItem item in VertexList)
            {
                item.Close();
            }
            VertexList = null;
        }

        /// <summary>
        /// Looks up by face display list number, the id GenerateModel returns; null when no item
        /// matches.
        /// </summary>
        public MeshInfoItem GetItem(int id)
        {
            foreach (MeshInfoItem item in VertexList)
            {
                if (item.MeshListID == id)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Individual Mesh 파일을 Model명을 받아 ID를 반환
        /// </summary>
        /// <param name="ModelName">Model명</param>
        /// <returns>Mesh ID</returns>
        public int GenerateModel(string ModelName)
        {
            // Rejects an empty name, or one not ending with EXT, before any file access.
            if (ModelName == "" || ModelName.Substring(ModelName.Length - EXT.Length) != EXT)
                return -1;

            // A name already loaded returns its existing id, so the file is read and compiled only
            // once per instance.
            foreach (MeshInfoItem item in VertexList)
            {
                if (item.MeshName == ModelName)
                {
                    //이미 리스트에 로드된 모델
                    return item.MeshListID;
                }
            }

            string Path = System.IO.Path.GetDirectoryName(Application.ExecutablePath) +
                "\\" + MeshPath + ModelName;
            if (File.Exists(Path))
            {
                string str;
                List<Vector3> Vertexs = null;
                List<Vector3> SnapVertexs = null;
                List<Vector3> AABBVertexs = null;
                List<FaceInfo> FaceInfos = null;
                Color4 newColor;
                newColor = new Color4();
                float newWeight = 0.0f;
                float newPrice = 0.0f;
                Vector3 newAABB;
                Vector3 newDiv;
                newAABB = new Vector3();
                newDiv = new Vector3();
                bool isAABB = false;
                bool isDiv = false;
                float MeshSpecular = 0.0f;
                // Opened read-only with read sharing; Encoding.Default is used unless a byte order
                // mark is found.
                StreamReader sr = new System.IO.StreamReader(new System.IO.FileStream(Path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read), System.Text.Encoding.Default, true, 1024);
                try
                {
                    bool bSuccess = true;
                    while ((str = sr.ReadLine()) != null)
                    {
                        // Reset for every header line so a parse failure in one section does not
                        // carry into the next.
                        bSuccess = true;
                        if (str == PARAM_WEIGHT)
                        {
                            // The line after the header holds weight then price, separated by
                            // spaces. Parse results are not checked, and a failed TryParse leaves
                            // 0. Fewer than two fields, or end of file here, throws inside the try
                            // and the load returns -1.
                            str = sr.ReadLine().Trim();
                            string[] splits = str.Split(' ');

                            float.TryParse(splits[0], NumberStyles.Float, CultureInfo.InvariantCulture, out newWeight);
                            float.TryParse(splits[1], NumberStyles.Float, CultureInfo.InvariantCulture, out newPrice);
                        }
                        else if (str == PARAM_POS)
                        {
                            // Three floats for the box. If any fails, isAABB stays false and
                            // MeasureAABB is used later instead of these partly overwritten
                            // values.
                            str = sr.ReadLine().Trim();
                            string[] splits = str.Split(' ');

                            bSuccess &= (float.TryParse(splits[0], NumberStyles.Float, CultureInfo.InvariantCulture, out newAABB.X));
                            bSuccess &= (float.TryParse(splits[1], NumberStyles.Float, CultureInfo.InvariantCulture, out newAABB.Y));
                            bSuccess &= (float.TryParse(splits[2], NumberStyles.Float, CultureInfo.InvariantCulture, out newAABB.Z));
                            if (bSuccess == false) continue;

                            isAABB = true;
                        }
                        else if (str == PARAM_DIV)
                        {
                            // Three floats for the division; if any fails, isDiv stays false and
                            // the item gets (1, 1, 1).
                            str = sr.ReadLine().Trim();
                            string[] splits = str.Split(' ');

                            bSuccess &= (float.TryParse(splits[0], NumberStyles.Float, CultureInfo.InvariantCulture, out newDiv.X));
                            bSuccess &= (float.TryParse(splits[1], NumberStyles.Float, CultureInfo.InvariantCulture, out newDiv.Y));
                            bSuccess &= (float.TryParse(splits[2], NumberStyles.Float, CultureInfo.InvariantCulture, out newDiv.Z));
                            if (bSuccess == false) continue;

                            isDiv = true;
                        }
                        else if (str == PARAM_COLOR)
                        {
                            str = sr.ReadLine().Trim();
                            string[] splits = str.Split(' ');
                            // Exactly four fields, r g b a, are needed; otherwise the line is
                            // skipped and the color keeps its all-zero default.
                            if (splits.Length != 4)
                                continue;

                            float.TryParse(splits[0], NumberStyles.Float, CultureInfo.InvariantCulture, out newColor.R);
                            float.TryParse(splits[1], NumberStyles.Float, CultureInfo.InvariantCulture, out newColor.G);
                            float.TryParse(splits[2], NumberStyles.Float, CultureInfo.InvariantCulture, out newColor.B);
                            float.TryParse(splits[3], NumberStyles.Float, CultureInfo.InvariantCulture, out newColor.A);
                        }
                        else if (str == PARAM_MATERIAL)
                        {
                            str = sr.ReadLine().Trim();
                            float.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out MeshSpecular);
                        }
                        else if (str == PARAM_VERTEX)
                        {
                            // Each line until PARAM_END is "x y z". A line that fails to parse is
                            // dropped, so every later vertex moves down one index. A line with
                            // fewer than three fields throws, and the load returns -1.
                            Vertexs = new List<Vector3>();
                            while ((str = sr.ReadLine()) != null)
                            {
                                if (str == PARAM_END) break;
                                string[] splits = str.Split(' ');
                                Vector3 v = new Vector3();
                                bSuccess &= (float.TryParse(splits[0], NumberStyles.Float, CultureInfo.InvariantCulture, out v.X));
                                bSuccess &= (float.TryParse(splits[1], NumberStyles.Float, CultureInfo.InvariantCulture, out v.Y));
                                bSuccess &= (float.TryParse(splits[2], NumberStyles.Float, CultureInfo.InvariantCulture, out v.Z));
                                if (bSuccess == true) Vertexs.Add(v);
                                // Cleared after each line so one bad line does not reject the
                                // lines after it.
                                bSuccess = true;
                            }
                        }
                        else if (str == PARAM_FACEINFO)
                        {
                            // Each face line lists vertex indices separated by spaces, with any
                            // count; nVertex is that count. Unlike vertex lines, these are trimmed
                            // first.
                            FaceInfos = new List<FaceInfo>();
                            while ((str = sr.ReadLine()) != null)
                            {
                                if (str == PARAM_END) break;
                                string[] splits = str.Trim().Split(' ');
                                FaceInfo a = new FaceInfo();
                                a.nVertex = splits.Length;
                                a.indices = new int[splits.Length];
                                for(int i = 0; i < splits.Length; i++)
                                {
                                    bSuccess &= (int.TryParse(splits[i], out a.indices[i]));
                                }
                                if (bSuccess == true) FaceInfos.Add(a);
                                bSuccess = true;
                            }
                            // Normals are built right here from Vertexs as it stands, so the
                            // vertex section must come earlier in the file. Otherwise Vertexs is
                            // null, Count() throws, and the load returns -1. An index beyond the
                            // vertex list also throws here.
                            GenNormals(Vertexs, FaceInfos);
                        }
                        else if (str == PARAM_SnapVertex)
                        {
                            // Optional snap points, same "x y z" format and skipping rules as the
                            // vertex section.
                            SnapVertexs = new List<Vector3>();
                            while ((str = sr.ReadLine()) != null)
                            {
                                if (str == PARAM_END) break;
                                string[] splits = str.Split(' ');
                                Vector3 v = new Vector3();
                                bSuccess &= (float.TryParse(splits[0], NumberStyles.Float, CultureInfo.InvariantCulture, out v.X));
                                bSuccess &= (float.TryParse(splits[1], NumberStyles.Float, CultureInfo.InvariantCulture, out v.Y));
                                bSuccess &= (float.TryParse(splits[2], NumberStyles.Float, CultureInfo.InvariantCulture, out v.Z));
                                if (bSuccess == true) SnapVertexs.Add(v);
                                bSuccess = true;
                            }
                        }
                        else if (str == PARAM_AABBVertex)
                        {
                            // Optional box points, same format as the vertex section.
                            AABBVertexs = new List<Vector3>();
                            while ((str = sr.ReadLine()) != null)
                            {
                                if (str == PARAM_END) break;
                                string[] splits = str.Split(' ');
                                Vector3 v = new Vector3();
                                bSuccess &= (float.TryParse(splits[0], NumberStyles.Float, CultureInfo.InvariantCulture, out v.X));
                                bSuccess &= (float.TryParse(splits[1], NumberStyles.Float, CultureInfo.InvariantCulture, out v.Y));
                                bSuccess &= (float.TryParse(splits[2], NumberStyles.Float, CultureInfo.InvariantCulture, out v.Z));
                                if (bSuccess == true) AABBVertexs.Add(v);
                                bSuccess = true;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception during parsing or GenNormals ends the load with -1. Nothing is
                    // registered and no display list exists yet, because those are created below.
                    return -1;
                }
                finally
                {
                    // Runs on both paths, including the return inside catch, so the file is always
                    // closed.
                    sr.Close();
                }

                // Vertices and faces are required; every other section is optional.
                if ((FaceInfos == null) || (Vertexs == null))
                    return -1;

                // Compiled while Vertexs still holds file units; the GL.Scale recorded first
                // brings them to 0.01. Because the scale is part of the list, it stays on the
                // current matrix after the list is called.
                int faceList = GL.GenLists(1);
                GL.NewList(faceList, ListMode.Compile);
                GL.Scale(0.01, 0.01, 0.01);
                foreach (FaceInfo a in FaceInfos)
                {
                    // Each face is drawn as a triangle fan over its corners in file order; a
                    // four-corner face becomes two triangles. Normals are sent only for faces with
                    // VertexNormalize, which GenNormals sets for three- and four-corner faces.
                    GL.Begin(PrimitiveType.TriangleFan);

                    for (int i = 0; i < a.indices.Count(); i++)
                    {
                        if (a.VertexNormalize != null)
                            GL.Normal3(a.VertexNormalize[i]);

                        int index = a.indices[i];
                        GL.Vertex3(Vertexs[index]);
                    }
                    GL.End();
                }
                GL.EndList();


                int lineList = GL.GenLists(1);
                GL.NewList(lineList, ListMode.Compile);
                GL.Scale(0.01, 0.01, 0.01);

                foreach (FaceInfo a in FaceInfos)
                {
                    GL.Begin(PrimitiveType.Lines);
                    // lines holds one flag per corner. A flag of 1 draws the edge from corner i to
                    // corner i+1, and the last corner wraps to corner 0. Example: a quad with
                    // flags {0,0,1,1} draws edges 2→3 and 3→0.
                    for (int i = 0; i < a.lines.Count(); i++)
                    {
                        if (a.lines[i] == 1)
                        {
                            int index = a.indices[i];
                            GL.Vertex3(Vertexs[index]);
                            if (i == a.nVertex - 1)
                                GL.Vertex3(Vertexs[a.indices[0]]);
                            else
                                GL.Vertex3(Vertexs[a.indices[i + 1]]);
                        }
                    }

                    GL.End();
                }

                GL.EndList();

                //정상적으로 로딩된경우
                MeshInfoItem item = new MeshInfoItem();
                item.MeshListID = faceList;
                item.EdgeListID = lineList;
                item.MeshName = ModelName;
                item.MeshColor = newColor;
                item.MeshSpecular = MeshSpecular;

                // A box given in the file is used as written. Otherwise MeasureAABB divides the
                // measured extent by 100, which matches the 0.01 scale.
                if (isAABB == false)
                    item.MeshAABB = MeasureAABB(Vertexs);
                else
                    item.MeshAABB = newAABB;

                if (isDiv == false)
                    item.MeshDiv = new Vector3(1.0f, 1.0f, 1.0f);
                else
                    item.MeshDiv = newDiv;

                item.MeshWeight = newWeight;
                item.MeshPrice = newPrice;

                // The display lists already hold the file coordinates, so this scaling changes
                // only the stored copy. Example: x = 250 in the file is stored as 2.5, the same
                // size GL.Scale gives when drawing.
                for(int i = 0; i < Vertexs.Count; i++)
                {
                    Vertexs[i] *= 0.01f;
                }

                item.MeshVertex = Vertexs;
                item.MeshFaceInfo = FaceInfos;


                // Absent sections leave these null, and the item stores null.
                if(SnapVertexs != null)
                {
                    for (int i = 0; i < SnapVertexs.Count; i++)
                    {
                        SnapVertexs[i] *= 0.01f;
                    }
                }

                item.SnapVertex = SnapVertexs;

                if (AABBVertexs != null)
                {
                    for (int i = 0; i < AABBVertexs.Count; i++)
                    {
                        AABBVertexs[i] *= 0.01f;
                    }
                }

                item.AABBVertex = AABBVertexs;

                VertexList.Add(item);
                // Keyed by face list number; an existing entry with the same key is replaced.
                LoadedItems[item.MeshListID] = item;
                return item.MeshListID;
            }

            //파일이 없는 경우
            return -1;
        }

        /// <summary>
        /// 각 Face의 Normal Vector를 계산
        /// </summary>
        public void GenNormals(List<Vector3> Vertexs, List<FaceInfo> FaceInfo)
        {
            // The cosine of 0.611 radians is about 0.819. Two unit face normals with a larger dot
            // product, an angle under about 35 degrees, are smoothed together at a shared vertex.
            float cosineThreshold = (float)Math.Cos(0.6108652381980153);  //계산으로 Vertex 단위의 면 일괄 처리를 할지 결정한다.
            // Returning early leaves every face without vertex normals, so faces render without
            // normals.
            if (Vertexs.Count() == 0)
            {
                return;
            }

            if (FaceInfo.Count == 0)
                return;

            for (int i = 0; i < FaceInfo.Count(); i++)
            {

                // Three- and four-corner faces get a face normal and a zeroed per-corner
                // accumulator. Faces with any other corner count get a zero face normal and no
                // accumulator.
                if (FaceInfo[i].nVertex == 3)
                {
                    FaceInfo[i].FaceNormalize = UnitConverter.GetNormal(Vertexs[FaceInfo[i].indices[0]], Vertexs[FaceInfo[i].indices[1]], Vertexs[FaceInfo[i].indices[2]]);
                    FaceInfo[i].VertexNormalize = new Vector3[3];
                }
                else if (FaceInfo[i].nVertex == 4)
                {
                    FaceInfo[i].FaceNormalize = UnitConverter.GetNormal(Vertexs[FaceInfo[i].indices[0]], Vertexs[FaceInfo[i].indices[1]], Vertexs[FaceInfo[i].indices[2]], Vertexs[FaceInfo[i].indices[3]]);
                    FaceInfo[i].VertexNormalize = new Vector3[4];
                }
                else
                {
                    FaceInfo[i].FaceNormalize = new Vector3();
                }
            }

            // Builds, for each vertex, the faces that use it, in two passes like a counting sort.
            // Example: if faces 0 and 2 use vertex 5, FacesCls[5] = {0, 2}.
            int[][] FacesCls = new int[Vertexs.Count()][];
            int[] Faces_Counts = new int[Vertexs.Count()];

            for (int i = 0; i < FaceInfo.Count(); i++)
            {
                for (int j = 0; j < FaceInfo[i].nVertex; j++)
                {
                    int index = FaceInfo[i].indices[j];
                    Faces_Counts[index]++;
                }
            }

            // Counts are reset to zero so the next loop can reuse them as fill positions.
            for (int i = 0; i < FacesCls.Length; i++)
            {
                FacesCls[i] = new int[Faces_Counts[i]];
                Faces_Counts[i] = 0;
            }

            for (int i = 0; i < FaceInfo.Count(); i++)
            {
                int count = FaceInfo[i].nVertex;
                if (count < 3) continue;
                for (int j = 0; j < count; j++)
                {
                    int index = FaceInfo[i].indices[j];
                    FacesCls[index][Faces_Counts[index]++] = i;
                }
            }

            // For each vertex, every unordered pair of faces that share it is compared once,
            // because k starts at j + 1.
            for (int i = 0; i < FacesCls.Length; i++)
            {
                for (int j = 0; j < FacesCls[i].Length; j++)
                {
                    int first_index = FacesCls[i][j];
                    var first = FaceInfo[first_index];
                    for (int k = j + 1; k < FacesCls[i].Length; k++)
                    {
                        var second = FaceInfo[FacesCls[i][k]];

                        // Faces with a zero face normal give a dot product of 0, below the
                        // threshold. They therefore always go to EdgeHardening and never reach the
                        // VertexNormalize writes, which would need an accumulator.
                        if (Vector3.Dot(first.FaceNormalize, second.FaceNormalize) > cosineThreshold)
                        {
                            // Only the corner of first that is vertex i receives the neighbor's
                            // normal; second gets first's normal the same way below.
                            for (int fIndex = 0; fIndex < first.nVertex; fIndex++)
                            {
                                if (first.indices[fIndex] == i)
                                {
                                    first.VertexNormalize[fIndex].X += second.FaceNormalize.X;
                                    first.VertexNormalize[fIndex].Y += second.FaceNormalize.Y;
                                    first.VertexNormalize[fIndex].Z += second.FaceNormalize.Z;
                                }
                            }

                            for (int sIndex = 0; sIndex < second.nVertex; sIndex++)
                            {
                                if (second.indices[sIndex] == i)
                                {
                                    second.VertexNormalize[sIndex].X += first.FaceNormalize.X;
                                    second.VertexNormalize[sIndex].Y += first.FaceNormalize.Y;
                                    second.VertexNormalize[sIndex].Z += first.FaceNormalize.Z;
                                }
                            }
                        }
                        else
                        {
                            // Pairs whose normals differ by more than the threshold are passed to
                            // EdgeHardening instead of being smoothed.
                            EdgeHardening(first, second);
                        }
                    }
                }
            }

            for (int i = 0; i < FaceInfo.Count(); i++)
            {
                if (FaceInfo[i].nVertex >= 3 && FaceInfo[i].VertexNormalize != null)
                {
                    var f = FaceInfo[i];

                    for (int j = 0; j < f.nVertex; j++)
                    {
                        Vector3 vec = f.VertexNormalize[j];

                        // Measured before the face's own normal is added, so it tells whether any
                        // neighbor contributed.
                        float length = (vec.X * vec.X) + (vec.Y * vec.Y) + (vec.Z * vec.Z);

                        // Each corner ends as its own face normal plus those of its smooth
                        // neighbors. Example: one neighbor n2 gives n1 + n2, normalized to the
                        // halfway direction. A corner with no smooth neighbor is left as the face
                        // normal exactly as GetNormal returned it, without normalizing here.
                        f.VertexNormalize[j].X += f.FaceNormalize.X;
                        f.VertexNormalize[j].Y += f.FaceNormalize.Y;
                        f.VertexNormalize[j].Z += f.FaceNormalize.Z;

                        if (length != 0)
                            f.VertexNormalize[j].Normalize();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the box size per axis divided by 100, not a position; null or empty input gives
        /// a zero vector.
        /// </summary>
        public Vector3 MeasureAABB(List<Vector3> Vertexs)
        {
            if (Vertexs == null) return new Vector3();
            if (Vertexs.Count() == 0) return new Vector3();
            // Despite the names, intMin climbs from float.MinValue to the largest coordinate and
            // intMax falls from float.MaxValue to the smallest. The difference below is therefore
            // the extent. Example: x from -50 to 150 gives (150 - (-50)) / 100 = 2.
            float[] intMax = new float[] { float.MaxValue, float.MaxValue, float.MaxValue };
            float[] intMin = new float[] { float.MinValue, float.MinValue, float.MinValue };

            for (int i = 0; i < Vertexs.Count(); i++)
            {
                if (Vertexs[i].X > intMin[0]) intMin[0] = Vertexs[i].X;
                if (Vertexs[i][0] < intMax[0]) intMax[0] = Vertexs[i].X;
                if (Vertexs[i].Y > intMin[1]) intMin[1] = Vertexs[i].Y;
                if (Vertexs[i].Y < intMax[1]) intMax[1] = Vertexs[i].Y;
                if (Vertexs[i].Z > intMin[2]) intMin[2] = Vertexs[i].Z;
                if (Vertexs[i].Z < intMax[2]) intMax[2] = Vertexs[i].Z;
            }
            return new Vector3((intMin[0] - intMax[0]) / 100.0f, (intMin[1] - intMax[1]) / 100.0f, (intMin[2] - intMax[2]) / 100.0f);
        }
    }
}
