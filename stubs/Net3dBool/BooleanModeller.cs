// Stands in for the Net3dBool library (CSG on triangle meshes), written from the program's callers.
// Each face of one solid is split by the planes of the other solid's faces where those faces cross it;
// each piece is then classified against the other solid: lying on one of its faces (same or opposite facing), or
// inside / outside by ray casting. Each operation keeps the pieces it needs (the second solid's pieces
// turned over for a difference) and welds them into one closed mesh (MeshBuilder).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Net3dBool
{
    /// <summary>Union, difference (solid1 minus solid2) and intersection of two closed solids.</summary>
    public class BooleanModeller
    {
        private readonly double m_Tol;
        private readonly List<Piece> m_Pieces1, m_Pieces2;

        public BooleanModeller(Solid solid1, Solid solid2)
        {
            // 許容誤差は両立体の大きさに比例 (float から来た座標のずれを吸収する)
            Box all = Box.Of(solid1.getVertices().Concat(solid2.getVertices()).Select(v => new Vec(v.x, v.y, v.z)));
            m_Tol = 1e-6 * Math.Max(all.Size, 1e-3);
            Face[] faces1 = Face.Of(solid1, m_Tol), faces2 = Face.Of(solid2, m_Tol);
            m_Pieces1 = Split(faces1, faces2);
            m_Pieces2 = Split(faces2, faces1);
        }

        public Solid getUnion() => Compose(Status.Outside | Status.Same, Status.Outside, false);

        public Solid getIntersection() => Compose(Status.Inside | Status.Same, Status.Inside, false);

        public Solid getDifference() => Compose(Status.Outside | Status.Opposite, Status.Inside, true);

        private Solid Compose(Status keep1, Status keep2, bool flip2)
        {
            var polys = m_Pieces1.Where(p => (p.S & keep1) != 0).Select(p => (p.F, p.P))
                .Concat(m_Pieces2.Where(p => (p.S & keep2) != 0).Select(p => (p.F, flip2 ? p.P.Reverse().ToArray() : p.P)));
            return new MeshBuilder(m_Tol).Build(polys.ToList());
        }

        #region split and classify

        private List<Piece> Split(Face[] faces, Face[] others)
        {
            Box box = Box.Of(others.SelectMany(g => g.P));
            var result = new List<Piece>();
            foreach (Face f in faces)
            {
                var pieces = new List<Vec[]> { f.P };
                if (f.B.Overlaps(box, m_Tol))
                {
                    foreach (Face g in others)
                    {
                        if (!f.B.Overlaps(g.B, m_Tol) || !Touches(f, g) || !Touches(g, f)) continue;
                        var next = new List<Vec[]>();
                        foreach (Vec[] p in pieces)
                        {
                            if (Box.Of(p).Overlaps(g.B, m_Tol)) Cut(p, f, g, next);
                            else next.Add(p);
                        }
                        pieces = next;
                    }
                }
                foreach (Vec[] p in pieces) result.Add(new Piece { F = f, P = p, S = Classify(p, f.N, others, box) });
            }
            return result;
        }

        /// <summary>b reaches the plane of a (its corners are not all strictly on one side).</summary>
        private bool Touches(Face a, Face b)
        {
            double lo = b.P.Min(a.Dist), hi = b.P.Max(a.Dist);
            return lo <= m_Tol && hi >= -m_Tol;
        }

        /// <summary>
        /// Splits a convex piece of f by the plane of g. A corner counts as lying on the plane when it
        /// is within the tolerance of the cut line measured in f's own plane; it then goes to both halves.
        /// </summary>
        private void Cut(Vec[] poly, Face f, Face g, List<Vec[]> output)
        {
            double[] d = poly.Select(g.Dist).ToArray();
            double on = m_Tol * Vec.Cross(f.N, g.N).Length;
            if (d.All(x => Math.Abs(x) <= m_Tol) || d.All(x => x >= -on) || d.All(x => x <= on))
            {
                output.Add(poly);
                return;
            }
            var front = new List<Vec>();
            var back = new List<Vec>();
            var line = new List<Vec>();
            for (int i = 0; i < poly.Length; i++)
            {
                int j = (i + 1) % poly.Length;
                if (d[i] >= -on) front.Add(poly[i]);
                if (d[i] <= on) back.Add(poly[i]);
                if (Math.Abs(d[i]) <= on) line.Add(poly[i]);
                if ((d[i] > on && d[j] < -on) || (d[i] < -on && d[j] > on))
                {
                    Vec v = poly[i] + (poly[j] - poly[i]) * (d[i] / (d[i] - d[j]));
                    front.Add(v);
                    back.Add(v);
                    line.Add(v);
                }
            }
            if (Meets(line, f, g))
            {
                output.Add(front.ToArray());
                output.Add(back.ToArray());
            }
            else
            {
                output.Add(poly);
            }
        }

        /// <summary>
        /// Whether the cut line of a piece (its points on g's plane) reaches triangle g itself; a piece
        /// that only meets g's plane beyond g's edges is left whole.
        /// </summary>
        private bool Meets(List<Vec> line, Face f, Face g)
        {
            for (int i = 0; i < 3; i++)
            {
                Vec a = g.P[i], n = Vec.Cross(g.P[(i + 1) % 3] - a, g.N).Unit;
                if (line.All(p => Vec.Dot(n, p - a) > m_Tol)) return false;
            }
            Vec dir = Vec.Cross(f.N, g.N).Unit;
            double lo = line.Min(p => Vec.Dot(dir, p)), hi = line.Max(p => Vec.Dot(dir, p));
            return hi >= g.P.Min(p => Vec.Dot(dir, p)) - m_Tol && lo <= g.P.Max(p => Vec.Dot(dir, p)) + m_Tol;
        }

        private Status Classify(Vec[] poly, Vec normal, Face[] others, Box box)
        {
            Vec p = Vec.Centroid(poly);
            if (!box.Contains(p, m_Tol)) return Status.Outside;
            foreach (Face g in others)
            {
                if (g.B.Contains(p, m_Tol) && Math.Abs(Vec.Dot(normal, g.N)) > 1 - 1e-6 && Math.Abs(g.Dist(p)) <= m_Tol && InTriangle(g, p))
                {
                    return Vec.Dot(normal, g.N) > 0 ? Status.Same : Status.Opposite;
                }
            }
            // 交差回数の偶奇; 辺や頂点をかすめたら別の方向で数え直す
            int crossings = 0;
            for (int k = 0; k < 8; k++)
            {
                Vec dir = new Vec(Math.Sin(k * 1.7 + 0.3), Math.Cos(k * 2.9 + 0.7), Math.Sin(k * 0.9 + 1.9)).Unit;
                bool clear = true;
                crossings = 0;
                foreach (Face g in others)
                {
                    int hit = Hit(g, p, dir);
                    if (hit < 0)
                    {
                        clear = false;
                        break;
                    }
                    crossings += hit;
                }
                if (clear) break;
            }
            return crossings % 2 == 1 ? Status.Inside : Status.Outside;
        }

        private bool InTriangle(Face g, Vec p)
        {
            for (int i = 0; i < 3; i++)
            {
                Vec a = g.P[i], e = g.P[(i + 1) % 3] - a;
                if (Vec.Dot(Vec.Cross(e, p - a), g.N) < -m_Tol * e.Length) return false;
            }
            return true;
        }

        /// <summary>1: the ray crosses g, 0: it misses, -1: it grazes an edge or starts on g.</summary>
        private int Hit(Face g, Vec o, Vec d)
        {
            const double e = 1e-9;
            Vec e1 = g.P[1] - g.P[0], e2 = g.P[2] - g.P[0], h = Vec.Cross(d, e2);
            double det = Vec.Dot(e1, h);
            if (Math.Abs(det) < 1e-12 * e1.Length * e2.Length) return 0;
            Vec s = o - g.P[0], q = Vec.Cross(s, e1);
            double u = Vec.Dot(s, h) / det, v = Vec.Dot(d, q) / det, t = Vec.Dot(e2, q) / det;
            if (u < -e || v < -e || u + v > 1 + e || t < -m_Tol) return 0;
            return u < e || v < e || u + v > 1 - e || t < m_Tol ? -1 : 1;
        }

        #endregion
    }

    [Flags]
    internal enum Status
    {
        Inside = 1,
        Outside = 2,
        Same = 4,
        Opposite = 8,
    }

    /// <summary>A convex piece of a face after splitting, with its place against the other solid.</summary>
    internal class Piece
    {
        public Face F;
        public Vec[] P;
        public Status S;
    }

    /// <summary>A triangle of an input solid: corners, corner colours, unit normal, plane offset, bounds.</summary>
    internal class Face
    {
        public Vec[] P;
        public Color3f[] C;
        public Vec N;
        public double W;
        public Box B;

        /// <summary>Triangles thinner than the tolerance are left out: they enclose nothing.</summary>
        public static Face[] Of(Solid solid, double tol)
        {
            Point3d[] v = solid.getVertices();
            int[] ix = solid.getIndices();
            Color3f[] c = solid.getColors();
            var faces = new List<Face>();
            for (int i = 0; i + 2 < ix.Length; i += 3)
            {
                Vec[] p = Enumerable.Range(i, 3).Select(k => new Vec(v[ix[k]].x, v[ix[k]].y, v[ix[k]].z)).ToArray();
                Vec n = Vec.Cross(p[1] - p[0], p[2] - p[0]);
                if (n.Length <= tol * Math.Max((p[1] - p[0]).Length, Math.Max((p[2] - p[1]).Length, (p[0] - p[2]).Length))) continue;
                n = n.Unit;
                faces.Add(new Face { P = p, C = new[] { c[ix[i]], c[ix[i + 1]], c[ix[i + 2]] }, N = n, W = Vec.Dot(n, p[0]), B = Box.Of(p) });
            }
            return faces.ToArray();
        }

        public double Dist(Vec p) => Vec.Dot(N, p) - W;

        /// <summary>Colour at p, interpolated between the corner colours.</summary>
        public Color3f ColorAt(Vec p)
        {
            Vec n = Vec.Cross(P[1] - P[0], P[2] - P[0]);
            double nn = Vec.Dot(n, n);
            double[] w =
            {
                Math.Max(0, Vec.Dot(Vec.Cross(P[1] - p, P[2] - p), n) / nn),
                Math.Max(0, Vec.Dot(Vec.Cross(P[2] - p, P[0] - p), n) / nn),
                Math.Max(0, Vec.Dot(Vec.Cross(P[0] - p, P[1] - p), n) / nn),
            };
            double sum = w.Sum();
            Func<Func<Color3f, float>, float> mix = ch => (float)Math.Round((w[0] * ch(C[0]) + w[1] * ch(C[1]) + w[2] * ch(C[2])) / sum, 3);
            return new Color3f(mix(x => x.r), mix(x => x.g), mix(x => x.b));
        }
    }

    internal struct Vec
    {
        public readonly double X, Y, Z;

        public Vec(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }

        public static Vec operator +(Vec a, Vec b) => new Vec(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vec operator -(Vec a, Vec b) => new Vec(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vec operator *(Vec a, double s) => new Vec(a.X * s, a.Y * s, a.Z * s);
        public static double Dot(Vec a, Vec b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        public static Vec Cross(Vec a, Vec b) => new Vec(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        public static Vec Centroid(IList<Vec> p) => p.Aggregate(new Vec(), (s, v) => s + v) * (1.0 / p.Count);
        public double Length => Math.Sqrt(Dot(this, this));
        public Vec Unit => this * (1 / Length);
    }

    internal struct Box
    {
        public Vec Min, Max;

        public static Box Of(IEnumerable<Vec> points)
        {
            double[] lo = { double.MaxValue, double.MaxValue, double.MaxValue }, hi = { double.MinValue, double.MinValue, double.MinValue };
            foreach (Vec p in points)
            {
                lo[0] = Math.Min(lo[0], p.X); lo[1] = Math.Min(lo[1], p.Y); lo[2] = Math.Min(lo[2], p.Z);
                hi[0] = Math.Max(hi[0], p.X); hi[1] = Math.Max(hi[1], p.Y); hi[2] = Math.Max(hi[2], p.Z);
            }
            return new Box { Min = new Vec(lo[0], lo[1], lo[2]), Max = new Vec(hi[0], hi[1], hi[2]) };
        }

        public double Size => Max.X < Min.X ? 0 : (Max - Min).Length;

        public bool Overlaps(Box o, double t) =>
            Min.X <= o.Max.X + t && o.Min.X <= Max.X + t && Min.Y <= o.Max.Y + t && o.Min.Y <= Max.Y + t && Min.Z <= o.Max.Z + t && o.Min.Z <= Max.Z + t;

        public bool Contains(Vec p, double t) =>
            p.X >= Min.X - t && p.X <= Max.X + t && p.Y >= Min.Y - t && p.Y <= Max.Y + t && p.Z >= Min.Z - t && p.Z <= Max.Z + t;
    }
}
