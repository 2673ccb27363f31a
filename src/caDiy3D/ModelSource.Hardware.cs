#region using ...
using System;
using System.Collections.Generic;
using System.Linq;

using Net3dBool;
using OpenTK;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// 金物 (歯車・ラック・ナット) のメッシュの部材: ブーリアン結果と同じメッシュの部材として作る (描画・保存・集計はそのまま)。
    /// 形は一番簡単なもの: 台形の歯を並べた輪郭を押し出した柱。長さはメートル、中心が原点。
    /// </summary>
    public partial class ModelSource
    {
        /// <summary>
        /// 平歯車: 歯数 teeth、モジュール module (ピッチ円の直径 = module x teeth)、厚さ thickness。軸は Y、中心に module x 2 の軸穴。
        /// </summary>
        public static ModelSource MakeGear(int teeth, float module, float thickness)
        {
            float pitch = module * teeth / 2f, tip = pitch + module, root = pitch - module * 1.25f, hole = module;
            List<Vector2> outer = new List<Vector2>(), inner = new List<Vector2>();
            for (int i = 0; i < teeth; i++)
            {
                // 歯の根元・歯先・歯先・根元 (歯の幅は一周の歯の間隔の半分)
                float[] at = { 0f, 0.15f, 0.35f, 0.5f }, radius = { root, tip, tip, root };
                for (int k = 0; k < 4; k++)
                {
                    double a = 2 * Math.PI * (i + at[k]) / teeth;
                    outer.Add(new Vector2((float)Math.Cos(a), (float)Math.Sin(a)) * radius[k]);
                    inner.Add(new Vector2((float)Math.Cos(a), (float)Math.Sin(a)) * hole);
                }
            }
            return Extrude(outer, inner, true, thickness, (p, s) => new Vector3(p.Y, s, p.X));
        }

        /// <summary>
        /// ラック: 歯数 teeth、モジュール module (歯の間隔 π x module)、幅 width (X)、歯の下の高さ height (Y)。歯は +Y、長さは Z。
        /// </summary>
        public static ModelSource MakeRack(int teeth, float module, float width, float height)
        {
            float step = (float)Math.PI * module, half = step * teeth / 2f, top = height + module * 2.25f;
            // 輪郭の上 (歯、+u から -u へ) と、その真下の底 (v = 0)
            List<Vector2> upper = new List<Vector2>(), lower = new List<Vector2>();
            for (int i = 0; i < teeth; i++)
            {
                float[] at = { 0f, 0.15f, 0.35f, 0.5f }, v = { height, top, top, height };
                for (int k = 0; k < 4; k++)
                {
                    upper.Add(new Vector2(half - step * (i + at[k]), v[k] - top / 2f));
                }
            }
            upper.Add(new Vector2(-half, height - top / 2f));
            lower.AddRange(upper.Select(p => new Vector2(p.X, -top / 2f)));
            return Extrude(upper, lower, false, width, (p, s) => new Vector3(s, p.Y, -p.X));
        }

        /// <summary>
        /// 六角ナット: 二面幅 across、厚さ thickness、穴の径 hole。軸は Y。
        /// </summary>
        public static ModelSource MakeNut(float across, float thickness, float hole)
        {
            List<Vector2> outer = new List<Vector2>(), inner = new List<Vector2>();
            for (int k = 0; k < 12; k++)
            {
                // 六角の角 (偶数) と辺の中点 (奇数)、穴は同じ向きの円
                double a = Math.PI * k / 6;
                float r = k % 2 == 0 ? across / (float)Math.Sqrt(3) : across / 2f;
                outer.Add(new Vector2((float)Math.Cos(a), (float)Math.Sin(a)) * r);
                inner.Add(new Vector2((float)Math.Cos(a), (float)Math.Sin(a)) * hole / 2f);
            }
            return Extrude(outer, inner, true, thickness, (p, s) => new Vector3(p.Y, s, p.X));
        }

        /// <summary>
        /// 輪郭 a (反時計回り) と b (同じ点数、a の各点の内側または真下) の間の面を厚さ depth だけ押し出した三角形のメッシュの部材。
        /// closed なら a と b は閉じた輪 (穴のある板)、そうでなければ開いた線で、両端も閉じる。place は輪郭の点と押し出しの位置から3次元の点。
        /// </summary>
        private static ModelSource Extrude(List<Vector2> a, List<Vector2> b, bool closed, float depth, Func<Vector2, float, Vector3> place)
        {
            int n = a.Count;
            List<Point3d> points = new List<Point3d>();
            List<int> indices = new List<int>();
            // 頂点: 押し出しの手前 (-depth/2) と奥 (+depth/2) に a と b
            foreach (float s in new[] { -depth / 2f, depth / 2f })
            {
                foreach (Vector2 p in a.Concat(b))
                {
                    Vector3 v = place(p, s);
                    points.Add(new Point3d(v.X, v.Y, v.Z));
                }
            }
            Func<int, int, int> A = (i, side) => side * 2 * n + i, B = (i, side) => side * 2 * n + n + i;
            Action<int, int, int, int> quad = (p0, p1, p2, p3) => indices.AddRange(new[] { p0, p1, p2, p0, p2, p3 });
            int edges = closed ? n : n - 1;
            for (int i = 0; i < edges; i++)
            {
                int j = (i + 1) % n;
                quad(A(i, 1), A(j, 1), B(j, 1), B(i, 1));       // 奥の面
                quad(A(i, 0), B(i, 0), B(j, 0), A(j, 0));       // 手前の面
                quad(A(i, 0), A(j, 0), A(j, 1), A(i, 1));       // a の側面
                quad(B(j, 0), B(i, 0), B(i, 1), B(j, 1));       // b の側面
            }
            if (!closed)
            {
                quad(A(n - 1, 0), B(n - 1, 0), B(n - 1, 1), A(n - 1, 1));
                quad(B(0, 0), A(0, 0), A(0, 1), B(0, 1));
            }
            ModelSource part = new ModelSource();
            part.ConvertNet3dBoolSolidToCadiy(new Solid(points.ToArray(), indices.ToArray(), null));
            return part;
        }
    }
}
