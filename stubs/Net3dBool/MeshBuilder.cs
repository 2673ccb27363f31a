// Stands in for the Net3dBool library (CSG on triangle meshes), written from the program's callers.
// Turns the kept pieces of a boolean into one Solid: corners closer than the tolerance become one
// vertex, a corner lying on another piece's edge is put into that edge too (so every edge is shared
// by exactly two triangles and the mesh stays closed), pieces are cut into triangles, and each
// vertex gets the colour of its source face at that point.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Net3dBool
{
    internal class MeshBuilder
    {
        private readonly double m_Tol;
        private readonly List<Vec> m_Points = new List<Vec>();
        private readonly Dictionary<(long, long, long), List<int>> m_Grid = new Dictionary<(long, long, long), List<int>>();
        private double m_Cell;

        public MeshBuilder(double tol)
        {
            m_Tol = tol;
        }

        public Solid Build(List<(Face F, Vec[] P)> polys)
        {
            // 格子の目は辺の長さの中央値 (溶接と辺上の頂点探しの両方に使う)
            var lengths = polys.SelectMany(p => p.P.Select((v, i) => (p.P[(i + 1) % p.P.Length] - v).Length)).OrderBy(l => l).ToList();
            m_Cell = Math.Max(lengths.Count == 0 ? 1 : lengths[lengths.Count / 2], 10 * m_Tol);
            var loops = polys.Select(p => Loop(p.P.Select(Weld))).ToList();
            var full = loops.Select(loop =>
            {
                var ring = new List<int>();
                for (int i = 0; i < loop.Count; i++)
                {
                    ring.Add(loop[i]);
                    ring.AddRange(OnEdge(loop[i], loop[(i + 1) % loop.Count]));
                }
                return (ring: Loop(ring), inserted: loop.Count != ring.Count);
            }).ToList();
            var tris = new List<(Face F, int A, int B, int C)>();
            for (int n = 0; n < polys.Count; n++)
            {
                // 潰れた断片 (辺が行って戻るだけ) は面積を持たないので捨てる
                List<int> ring = full[n].ring;
                var edges = ring.Select((k, i) => (k, ring[(i + 1) % ring.Count])).ToList();
                if (ring.Count < 3 || edges.All(e => edges.Count(o => o == e) == edges.Count(o => o.Item1 == e.Item2 && o.Item2 == e.Item1))) continue;
                if (!full[n].inserted && !HasStraightCorner(ring))
                {
                    for (int i = 1; i + 1 < ring.Count; i++) tris.Add((polys[n].F, ring[0], ring[i], ring[i + 1]));
                }
                else
                {
                    // 辺上に頂点がある多角形は重心から扇形に分ける
                    int c = Weld(Vec.Centroid(ring.Select(k => m_Points[k]).ToList()));
                    for (int i = 0; i < ring.Count; i++) tris.Add((polys[n].F, ring[i], ring[(i + 1) % ring.Count], c));
                }
            }
            var vertices = new List<Point3d>();
            var colors = new List<Color3f>();
            var indices = new List<int>();
            var map = new Dictionary<(int, float, float, float), int>();
            foreach (var t in tris)
            {
                if (t.A == t.B || t.A == t.C || t.B == t.C) continue;
                foreach (int k in new[] { t.A, t.B, t.C })
                {
                    Color3f col = t.F.ColorAt(m_Points[k]);
                    var key = (k, col.r, col.g, col.b);
                    if (!map.TryGetValue(key, out int index))
                    {
                        map[key] = index = vertices.Count;
                        vertices.Add(new Point3d(m_Points[k].X, m_Points[k].Y, m_Points[k].Z));
                        colors.Add(col);
                    }
                    indices.Add(index);
                }
            }
            return new Solid(vertices.ToArray(), indices.ToArray(), colors.ToArray());
        }

        /// <summary>The corner indices without repeats next to each other and without spikes (a, x, a).</summary>
        private static List<int> Loop(IEnumerable<int> corners)
        {
            var loop = new List<int>();
            foreach (int k in corners)
            {
                if (loop.Count > 1 && loop[loop.Count - 2] == k) loop.RemoveAt(loop.Count - 1);
                else if (loop.Count == 0 || loop[loop.Count - 1] != k) loop.Add(k);
            }
            while (loop.Count > 2 && (loop[0] == loop[loop.Count - 1] || loop[1] == loop[loop.Count - 1] || loop[0] == loop[loop.Count - 2]))
            {
                if (loop[0] == loop[loop.Count - 1]) loop.RemoveAt(loop.Count - 1);
                else if (loop[1] == loop[loop.Count - 1]) { loop.RemoveAt(loop.Count - 1); loop.RemoveAt(0); }
                else loop.RemoveRange(loop.Count - 2, 2);
            }
            return loop;
        }

        private (long, long, long) Key(Vec p) => ((long)Math.Floor(p.X / m_Cell), (long)Math.Floor(p.Y / m_Cell), (long)Math.Floor(p.Z / m_Cell));

        private IEnumerable<(long, long, long)> Around((long x, long y, long z) k)
        {
            for (long dx = -1; dx <= 1; dx++)
                for (long dy = -1; dy <= 1; dy++)
                    for (long dz = -1; dz <= 1; dz++) yield return (k.x + dx, k.y + dy, k.z + dz);
        }

        private int Weld(Vec p)
        {
            foreach (var key in Around(Key(p)))
            {
                if (!m_Grid.TryGetValue(key, out List<int> list)) continue;
                foreach (int i in list) if ((m_Points[i] - p).Length <= m_Tol) return i;
            }
            var cell = Key(p);
            if (!m_Grid.TryGetValue(cell, out List<int> own)) m_Grid[cell] = own = new List<int>();
            own.Add(m_Points.Count);
            m_Points.Add(p);
            return m_Points.Count - 1;
        }

        /// <summary>Vertices lying inside the edge a-b, ordered from a to b (found the same way for b-a).</summary>
        private List<int> OnEdge(int a, int b)
        {
            if (a > b)
            {
                List<int> back = OnEdge(b, a);
                back.Reverse();
                return back;
            }
            Vec pa = m_Points[a], e = m_Points[b] - pa;
            double len = e.Length;
            int steps = Math.Max(1, (int)Math.Ceiling(len / m_Cell));
            var seen = new HashSet<(long, long, long)>();
            var found = new List<(double t, int k)>();
            for (int s = 0; s <= steps; s++)
            {
                foreach (var key in Around(Key(pa + e * ((double)s / steps))))
                {
                    if (!seen.Add(key) || !m_Grid.TryGetValue(key, out List<int> list)) continue;
                    foreach (int k in list)
                    {
                        if (k == a || k == b) continue;
                        double t = Vec.Dot(m_Points[k] - pa, e) / (len * len);
                        if (t * len > m_Tol && (1 - t) * len > m_Tol && (pa + e * t - m_Points[k]).Length <= m_Tol) found.Add((t, k));
                    }
                }
            }
            return found.OrderBy(f => f.t).ThenBy(f => f.k).Select(f => f.k).ToList();
        }

        /// <summary>True when some corner lies on the line of its two neighbours.</summary>
        private bool HasStraightCorner(List<int> ring)
        {
            for (int i = 0; i < ring.Count; i++)
            {
                Vec a = m_Points[ring[(i + ring.Count - 1) % ring.Count]], b = m_Points[ring[i]], c = m_Points[ring[(i + 1) % ring.Count]];
                if (Vec.Cross(b - a, c - b).Length <= m_Tol * (c - a).Length) return true;
            }
            return false;
        }
    }
}
