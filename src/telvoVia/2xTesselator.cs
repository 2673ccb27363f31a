using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using OpenTK;

namespace telvoVia
{
    /// <summary>
    /// Win32 LOGFONT, the layout CreateFontIndirect reads. The face name is at most 32 characters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public class LOGFONT
    {
        public int lfHeight;
        public int lfWidth;
        public int lfEscapement;
        public int lfOrientation;
        public int lfWeight;
        public byte lfItalic;
        public byte lfUnderline;
        public byte lfStrikeOut;
        public byte lfCharSet;
        public byte lfOutPrecision;
        public byte lfClipPrecision;
        public byte lfQuality;
        public byte lfPitchAndFamily;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string lfFaceName;
    }

    /// <summary>
    /// One line of a multi-line outline text: its width, its height (rise plus drop) and its drop
    /// below the baseline.
    /// </summary>
    public class LineInfo
    {
        public float lineWidth;
        public float lineHeight;
        public float lineBase;
    }

    /// <summary>
    /// Glyph outline tesselator. Contours are given between BeginContour and EndContour; a contour
    /// inside an odd number of other contours is a hole (even-odd rule). EndPolygon joins each
    /// hole to its outer contour by a bridge and cuts the result into triangles by ear clipping.
    /// Vertex holds every vertex given, in order; Indices holds three entries per triangle, all
    /// counter-clockwise in the XY plane.
    /// </summary>
    public class _2xTesselator
    {
        #region Private members
        private List<List<int>> m_Contours;
        private List<int> m_Current;
        private List<Vector4> m_Vertex;
        private List<int> m_Indices;
        #endregion

        #region Public members
        public List<Vector4> Vertex { get { return m_Vertex; } }
        public List<int> Indices { get { return m_Indices; } }
        #endregion

        public _2xTesselator()
        {
            m_Contours = new List<List<int>>();
            m_Vertex = new List<Vector4>();
            m_Indices = new List<int>();
        }

        #region Public methods
        /// <summary>
        /// Starts a new polygon; vertices and triangles of an earlier one are dropped.
        /// </summary>
        public void BeginPolygon()
        {
            m_Contours.Clear();
            m_Vertex = new List<Vector4>();
            m_Indices = new List<int>();
            m_Current = null;
        }

        public void BeginContour()
        {
            m_Current = new List<int>();
        }

        public void AddVertex(Vector3 v)
        {
            if (m_Current == null)
                throw new InvalidOperationException("AddVertex outside BeginContour/EndContour.");
            // A point equal to the previous one adds nothing to the outline.
            if (m_Current.Count > 0 && m_Vertex[m_Current[m_Current.Count - 1]].Xyz == v)
                return;
            m_Current.Add(m_Vertex.Count);
            m_Vertex.Add(new Vector4(v, 1.0f));
        }

        /// <summary>
        /// A contour with fewer than three points encloses nothing and is dropped.
        /// </summary>
        public void EndContour()
        {
            if (m_Current == null)
                throw new InvalidOperationException("EndContour without BeginContour.");
            if (m_Current.Count >= 3)
                m_Contours.Add(m_Current);
            m_Current = null;
        }

        public void EndPolygon()
        {
            m_Indices = new List<int>();
            int n = m_Contours.Count;
            // Nesting depth of each contour: the number of other contours around its first point.
            int[] depth = new int[n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    if (i != j && Contains(m_Contours[j], m_Vertex[m_Contours[i][0]].Xy))
                        depth[i]++;

            for (int i = 0; i < n; i++)
            {
                if (depth[i] % 2 != 0) continue;
                // Outer contours run counter-clockwise and holes clockwise.
                List<int> outer = Oriented(m_Contours[i], true);
                List<List<int>> holes = new List<List<int>>();
                for (int j = 0; j < n; j++)
                {
                    if (depth[j] == depth[i] + 1 && Contains(m_Contours[i], m_Vertex[m_Contours[j][0]].Xy))
                        holes.Add(Oriented(m_Contours[j], false));
                }
                // Holes are bridged right-most first, so each bridge only crosses parts already
                // joined.
                holes.Sort((a, b) => MaxX(b).CompareTo(MaxX(a)));
                foreach (List<int> hole in holes)
                    outer = Bridge(outer, hole, holes);
                EarClip(outer);
            }
        }

        public void PrintVertices()
        {
            for (int i = 0; i < m_Vertex.Count; i++)
                System.Diagnostics.Debug.WriteLine(string.Format("v{0}: {1} {2} {3}", i, m_Vertex[i].X, m_Vertex[i].Y, m_Vertex[i].Z));
        }

        public void PrintIndicies()
        {
            for (int i = 0; i + 2 < m_Indices.Count; i += 3)
                System.Diagnostics.Debug.WriteLine(string.Format("t{0}: {1} {2} {3}", i / 3, m_Indices[i], m_Indices[i + 1], m_Indices[i + 2]));
        }
        #endregion

        #region Private methods
        private Vector2 P(int index)
        {
            return m_Vertex[index].Xy;
        }

        private float Area(List<int> contour)
        {
            float a = 0;
            for (int i = 0; i < contour.Count; i++)
            {
                Vector2 p = P(contour[i]), q = P(contour[(i + 1) % contour.Count]);
                a += p.X * q.Y - q.X * p.Y;
            }
            return a / 2;
        }

        private List<int> Oriented(List<int> contour, bool ccw)
        {
            List<int> r = new List<int>(contour);
            if ((Area(r) > 0) != ccw) r.Reverse();
            return r;
        }

        private float MaxX(List<int> contour)
        {
            float m = float.MinValue;
            foreach (int i in contour) m = Math.Max(m, P(i).X);
            return m;
        }

        /// <summary>
        /// Even-odd point in polygon test.
        /// </summary>
        private bool Contains(List<int> contour, Vector2 pt)
        {
            bool inside = false;
            for (int i = 0, j = contour.Count - 1; i < contour.Count; j = i++)
            {
                Vector2 a = P(contour[i]), b = P(contour[j]);
                if ((a.Y > pt.Y) != (b.Y > pt.Y) && pt.X < (b.X - a.X) * (pt.Y - a.Y) / (b.Y - a.Y) + a.X)
                    inside = !inside;
            }
            return inside;
        }

        private static float Cross(Vector2 o, Vector2 a, Vector2 b)
        {
            return (a.X - o.X) * (b.Y - o.Y) - (a.Y - o.Y) * (b.X - o.X);
        }

        /// <summary>
        /// True when the open segments ab and cd cross.
        /// </summary>
        private static bool Crosses(Vector2 a, Vector2 b, Vector2 c, Vector2 d)
        {
            float d1 = Cross(a, b, c), d2 = Cross(a, b, d), d3 = Cross(c, d, a), d4 = Cross(c, d, b);
            return ((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0));
        }

        private bool CrossesAny(Vector2 a, Vector2 b, List<int> contour)
        {
            for (int i = 0; i < contour.Count; i++)
                if (Crosses(a, b, P(contour[i]), P(contour[(i + 1) % contour.Count])))
                    return true;
            return false;
        }

        /// <summary>
        /// Joins a hole to the outer contour through its right-most vertex and the nearest outer
        /// vertex that it sees without crossing an edge. The bridge is walked both ways, so its two
        /// ends appear twice in the result.
        /// </summary>
        private List<int> Bridge(List<int> outer, List<int> hole, List<List<int>> holes)
        {
            int rightmost = 0;
            for (int i = 1; i < hole.Count; i++)
                if (P(hole[i]).X > P(hole[rightmost]).X) rightmost = i;
            Vector2 holePoint = P(hole[rightmost]);

            int best = -1;
            float bestDist = float.MaxValue;
            for (int i = 0; i < outer.Count; i++)
            {
                Vector2 q = P(outer[i]);
                float d = (q - holePoint).LengthSquared;
                if (d >= bestDist) continue;
                if (CrossesAny(holePoint, q, outer)) continue;
                bool blocked = false;
                foreach (List<int> h in holes)
                    if (CrossesAny(holePoint, q, h)) { blocked = true; break; }
                if (blocked) continue;
                best = i;
                bestDist = d;
            }
            if (best < 0) best = 0;

            List<int> joined = new List<int>();
            for (int i = 0; i <= best; i++) joined.Add(outer[i]);
            for (int i = 0; i <= hole.Count; i++) joined.Add(hole[(rightmost + i) % hole.Count]);
            for (int i = best; i < outer.Count; i++) joined.Add(outer[i]);
            return joined;
        }

        private bool InTriangle(Vector2 p, Vector2 a, Vector2 b, Vector2 c)
        {
            return Cross(a, b, p) >= 0 && Cross(b, c, p) >= 0 && Cross(c, a, p) >= 0;
        }

        /// <summary>
        /// Cuts a counter-clockwise polygon into triangles. A vertex is an ear when its corner is
        /// convex and no other vertex lies in its triangle. If no ear is left (a degenerate
        /// outline), the rest is cut as a fan so that every vertex is still used.
        /// </summary>
        private void EarClip(List<int> poly)
        {
            List<int> v = new List<int>(poly);
            while (v.Count > 3)
            {
                bool clipped = false;
                for (int i = 0; i < v.Count; i++)
                {
                    int prevIndex = v[(i + v.Count - 1) % v.Count], cornerIndex = v[i], nextIndex = v[(i + 1) % v.Count];
                    Vector2 a = P(prevIndex), b = P(cornerIndex), c = P(nextIndex);
                    float turn = Cross(a, b, c);
                    if (turn == 0)
                    {
                        // A point on a straight run encloses nothing: it is dropped.
                        v.RemoveAt(i);
                        clipped = true;
                        break;
                    }
                    if (turn < 0) continue;
                    bool isEar = true;
                    foreach (int k in v)
                    {
                        Vector2 p = P(k);
                        if (p == a || p == b || p == c) continue;
                        if (InTriangle(p, a, b, c)) { isEar = false; break; }
                    }
                    if (!isEar) continue;
                    m_Indices.Add(prevIndex); m_Indices.Add(cornerIndex); m_Indices.Add(nextIndex);
                    v.RemoveAt(i);
                    clipped = true;
                    break;
                }
                if (!clipped)
                {
                    for (int i = 1; i + 1 < v.Count; i++)
                    {
                        m_Indices.Add(v[0]); m_Indices.Add(v[i]); m_Indices.Add(v[i + 1]);
                    }
                    return;
                }
            }
            if (v.Count == 3 && Cross(P(v[0]), P(v[1]), P(v[2])) != 0)
            {
                m_Indices.Add(v[0]); m_Indices.Add(v[1]); m_Indices.Add(v[2]);
            }
        }
        #endregion
    }
}
