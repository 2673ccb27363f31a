/*
 * Turns STL, OBJ and MQO files into this part's mesh. Each public method hands Import a reader
 * that appends faces, each an array of at least three points, to a shared list. Import then merges
 * identical points into shared vertices, centres them on the bounding box, scales them from
 * millimetres to metres, and builds the faces, size, display lists, weight, price and surface data
 * in that order. A reader signals bad input by throwing; Import catches the listed exception
 * types, so any parse failure leaves an empty mesh.
 */
#region using ...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using OpenTK;
using OpenTK.Graphics;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// 3Dモデルのインポート (STL テキスト/バイナリ、OBJ、MQO)。ファイルの単位は mm とし m にする。
    /// 形状は境界箱の中心を原点に置き、Size はその大きさ。読めないファイルはメッシュを空にする (呼び出し元が警告する)。
    /// </summary>
    public partial class ModelSource
    {
        /// <summary>
        /// Multiplies file coordinates; for example 300 in the file becomes 0.3.
        /// </summary>
        const float ImportScale = 0.001f;

        public void CreateModel_Inport_STL(string path)
        {
            Import(path, f =>
            {
                byte[] data = File.ReadAllBytes(path);
                // Only the first 512 bytes are decoded to test the format, and leading whitespace
                // is trimmed before the "solid" check.
                string head = Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 512)).TrimStart();
                // "solid" で始まり facet を含むものはテキスト (バイナリのヘッダーも solid で始まることがある)
                if (head.StartsWith("solid", StringComparison.OrdinalIgnoreCase) && head.Contains("facet"))
                {
                    // Collects the vertex lines of the current facet; a facet with more than three
                    // vertices is kept as a single polygon.
                    List<Vector3> tri = new List<Vector3>();
                    foreach (string line in File.ReadLines(path))
                    {
                        string[] w = Words(line);
                        // Only lines with exactly four words count, so a vertex line with extra
                        // tokens is skipped.
                        if (w.Length == 4 && w[0] == "vertex")
                        {
                            tri.Add(Vec(w, 1));
                        }
                        else if (w.Length > 0 && w[0] == "endfacet")
                        {
                            AddFace(f, tri, false);
                            // Clearing is safe because AddFace has already copied the points into
                            // its own array.
                            tri.Clear();
                        }
                    }
                    // Returns so the text file is not also parsed as binary.
                    return;
                }
                using (BinaryReader r = new BinaryReader(new MemoryStream(data)))
                {
                    r.ReadBytes(80);
                    uint count = r.ReadUInt32();
                    // Each record is 50 bytes (12 normal, 36 for three vertices, 2 attribute)
                    // after the 84-byte header; for example, a count of 2 needs 184 bytes. The
                    // product is computed as long so a huge count cannot overflow. Throwing
                    // EndOfStreamException, an IOException, makes Import discard the mesh.
                    if (84 + 50L * count > data.Length)
                    {
                        throw new EndOfStreamException();
                    }
                    for (uint i = 0; i < count; i++)
                    {
                        r.ReadBytes(12);    // 法線 (頂点の並びから作り直す)
                        // ToList runs the Select in order, so the 36 bytes are read as X, Y, Z of
                        // the first, second and third vertex.
                        AddFace(f, Enumerable.Range(0, 3).Select(k => new Vector3(r.ReadSingle(), r.ReadSingle(), r.ReadSingle())).ToList(), false);
                        // Skips the 2-byte attribute field, which puts the reader at the start of
                        // the next record.
                        r.ReadUInt16();
                    }
                }
            });
        }

        /// <summary>
        /// OBJ: "v x y z" と "f a/b/c ..." (番号は 1 から、負は末尾からの相対)
        /// </summary>
        public void CreateModel_Inport_OBJ(string path)
        {
            Import(path, f =>
            {
                // Indices are resolved as each "f" line is read, so a face can only use vertices
                // listed above it; a later or out-of-range index throws
                // ArgumentOutOfRangeException, which Import catches.
                List<Vector3> points = new List<Vector3>();
                foreach (string line in File.ReadLines(path))
                {
                    string[] w = Words(line);
                    if (w.Length >= 4 && w[0] == "v")
                    {
                        points.Add(Vec(w, 1));
                    }
                    else if (w.Length >= 4 && w[0] == "f")
                    {
                        // Only the part before the first '/' is used. With 5 vertices read, "f
                        // 1/2/3 -1 2" maps 1 to index 0, -1 to index 4 and 2 to index 1; index 0
                        // gives -1 and throws. The Length check requires at least three vertex
                        // references.
                        AddFace(f, w.Skip(1).Select(s => int.Parse(s.Split('/')[0], CultureInfo.InvariantCulture)).Select(n => points[n < 0 ? points.Count + n : n - 1]).ToList(), false);
                    }
                }
            });
        }

        /// <summary>
        /// MQO: 材質の col(r g b a) と spc(s) を最初の材質から色と鏡面にし、各 Object の vertex と face (時計回り) を読む
        /// </summary>
        public void CreateModel_Inport_MQO(string path)
        {
            Import(path, f =>
            {
                // Read with the system's default ANSI code page rather than UTF-8.
                string text = File.ReadAllText(path, Encoding.Default);
                Match col = Regex.Match(text, @"\bcol\(([^)]*)\)");
                if (col.Success)
                {
                    // Fewer than four numbers throws IndexOutOfRangeException, which empties the
                    // import.
                    float[] c = Words(col.Groups[1].Value).Select(Num).ToArray();
                    Diffuse = new Color4(c[0], c[1], c[2], c[3]);
                    Match spc = Regex.Match(text, @"spc\(([^)]*)\)");
                    // Only runs when a col( was found; without one, Diffuse and Specular keep
                    // their previous values.
                    Specular = spc.Success ? Num(spc.Groups[1].Value.Trim()) : 0f;
                }
                // Each match pairs one vertex block with the nearest face block after it; the
                // block bodies cannot contain '}'.
                foreach (Match obj in Regex.Matches(text, @"vertex\s+\d+\s*\{([^}]*)\}[\s\S]*?face\s+\d+\s*\{([^}]*)\}"))
                {
                    // Blank lines are dropped, so the n-th remaining line is vertex n, counted
                    // from 0 as V() uses it.
                    string[] lines = obj.Groups[1].Value.Split('\n').Where(l => l.Trim().Length > 0).ToArray();
                    Vector3[] points = lines.Select(l => Vec(Words(l), 0)).ToArray();
                    foreach (Match face in Regex.Matches(obj.Groups[2].Value, @"\bV\(([^)]*)\)"))
                    {
                        // V() indices are 0-based into this object's vertices, and reverse is true
                        // because MQO lists face corners clockwise.
                        AddFace(f, Words(face.Groups[1].Value).Select(s => points[int.Parse(s, CultureInfo.InvariantCulture)]).ToList(), true);
                    }
                }
                // face の前に vertex が無い (順序が違う) Object は読めない
                if (f.Count == 0 && text.Contains("face"))
                {
                    // Throwing sends this case through Import's catch, which clears the faces.
                    throw new InvalidDataException();
                }
            });
        }

        /// <summary>
        /// read で頂点と面を集め、mm から m にし、境界箱の中心を原点にしてこの部材の形状にする。失敗したら形状を空にする。
        /// </summary>
        void Import(string path, Action<List<Vector3[]>> read)
        {
            List<Vector3[]> f = new List<Vector3[]>();
            try
            {
                read(f);
            }
            catch (Exception ex) when (ex is IOException || ex is FormatException || ex is IndexOutOfRangeException || ex is ArgumentException || ex is InvalidDataException || ex is UnauthorizedAccessException)
            {
                // Faces read before the error are discarded too, so a file is imported completely
                // or not at all.
                f.Clear();
            }
            // The mesh is reset before the empty check, so a failed import also removes any
            // earlier geometry; m_Size is not touched in that case.
            m_Vertices = new Vector3[0];
            m_Faces = new List<FaceInfo>();
            if (f.Count == 0)
            {
                return;
            }
            // 同じ位置の頂点は共有する
            Dictionary<Vector3, int> index = new Dictionary<Vector3, int>();
            List<Vector3> v = new List<Vector3>();
            // Points are merged only on exact float equality; for example, two STL triangles that
            // share a corner store it once and both refer to the same index.
            List<int[]> faces = f.Select(face => face.Select(p =>
            {
                int i;
                if (!index.TryGetValue(p, out i))
                {
                    index[p] = i = v.Count;
                    v.Add(p);
                }
                return i;
            }).ToArray()).ToList();
            // Never runs on an empty list, because f has at least one face of three or more points
            // here.
            Vector3 min = v.Aggregate(Vector3.ComponentMin), max = v.Aggregate(Vector3.ComponentMax);
            // For min (0,0,0) and max (300,20,600) the centre is (150,10,300), so the corner
            // (300,20,600) becomes (0.15,0.01,0.3).
            List<Vector3> local = v.Select(p => (p - (min + max) / 2f) * ImportScale).ToList();
            m_Vertices = local.ToArray();
            m_Faces = faces.Select(i => MakeFace(local, i, true)).ToList();
            // With the same example, size and standard size both become (0.3,0.02,0.6).
            m_Size = m_StandardSize = (max - min) * ImportScale;
            // Display lists, weight and price, and surface data are rebuilt only after the new
            // vertices, faces and size are all set.
            CreateBooleanDisplayList();
            SetWeightPrice();
            SetSurfaceArea_AABB(true, true);
        }

        /// <summary>
        /// 面を加える。reverse のとき並びを逆にする (時計回りの形式)。3 点未満は無視する。
        /// </summary>
        static void AddFace(List<Vector3[]> f, IEnumerable<Vector3> points, bool reverse)
        {
            Vector3[] p = points.ToArray();
            if (p.Length < 3)
            {
                return;
            }
            if (reverse)
            {
                // Reverses only the copy made by ToArray, never the caller's sequence.
                Array.Reverse(p);
            }
            f.Add(p);
        }

        static string[] Words(string line)
        {
            // A null separator splits on any whitespace, and empty entries are removed, so runs of
            // spaces or tabs act as one separator.
            return line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        }

        static float Num(string s)
        {
            // Invariant culture means "1.5" parses under any locale, while "1,5" throws
            // FormatException, which Import treats as a failed read.
            return float.Parse(s, CultureInfo.InvariantCulture);
        }

        static Vector3 Vec(string[] w, int start)
        {
            // A line with fewer than start + 3 words throws IndexOutOfRangeException.
            return new Vector3(Num(w[start]), Num(w[start + 1]), Num(w[start + 2]));
        }
    }
}
