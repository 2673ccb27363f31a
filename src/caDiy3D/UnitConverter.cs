/*
 * Converts metre lengths to millimetre text, reads typed numbers and expressions back as
 * millimetres, and offers projection and normal helpers. GetText2Float and GetText2CalcResult both
 * normalise the input, then strip a trailing "mm" or pick a unit scale. They pass the rest to
 * CalculatorExpression and scale its decimal result. Project repeats gluProject's model,
 * projection and viewport steps using OpenTK matrices.
 */
#region using ...
using System;
using System.Globalization;

using OpenTK;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// 単位変換 (内部の長さはメートル、表示はミリ)、入力文字列 (数値・計算式) の解析、投影、法線。
    /// </summary>
    public static class UnitConverter
    {
        #region 長さの表示
        /// <summary>メートルをミリに (小数1桁に丸める)</summary>
        public static float f2mm(float meter)
        {
            // Example: 0.01234 m gives 12.34 mm, rounded to 12.3.
            return (float)Math.Round(meter * 1000.0, 1);
        }

        /// <summary>ミリの整数表示 ("1234")</summary>
        public static string f2mmStr(float meter)
        {
            // Rounds to whole millimetres, e.g. 0.0126 m gives "13".
            return Math.Round(meter * 1000.0).ToString("0", CultureInfo.CurrentCulture);
        }

        /// <summary>ミリの表示、小数は必要な桁だけ ("12.5")</summary>
        public static string f2mmStrFull(float meter)
        {
            // "0.#" drops a zero decimal, e.g. 0.012 gives "12" and 0.0125 gives "12.5".
            return f2mm(meter).ToString("0.#", CultureInfo.CurrentCulture);
        }

        /// <summary>単位付きのミリ表示 ("12.5mm")</summary>
        public static string f2mmStrFullmm(float meter)
        {
            return f2mmStrFull(meter) + "mm";
        }

        /// <summary>ラジアンを度の表示に ("45.0")</summary>
        public static string Rad2DegStrFull(float rad)
        {
            // Unlike the length formats, "0.0" always keeps one decimal, e.g. π/4 gives "45.0".
            return Math.Round(MathHelper.RadiansToDegrees(rad), 1).ToString("0.0", CultureInfo.CurrentCulture);
        }
        #endregion

        #region 入力の解析
        /// <summary>
        /// 全角の数字・記号を半角にし、空白を除く
        /// </summary>
        static string Normalize(string text)
        {
            var sb = new System.Text.StringBuilder();
            // Null input becomes an empty string.
            foreach (char c in text ?? "")
            {
                // The full-width range U+FF01–U+FF5E shifts down by 0xFEE0 to ASCII, e.g. '１'
                // becomes '1'.
                char h = c >= '\uFF01' && c <= '\uFF5E' ? (char)(c - 0xFEE0) : c;
                if (h == '×') h = '*';
                if (h == '÷') h = '/';
                if (!char.IsWhiteSpace(h)) sb.Append(h);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 数値を読む (f2mmStrFull・f2mmStrFullmm の書いた "12.5"・"12.5mm" も)。読めないときは false を返し value は変えない。
        /// </summary>
        public static bool GetText2Float(string text, ref float value)
        {
            // Passing no mode means the input is read as millimetres.
            return GetText2CalcResult(null, text, ref value);
        }

        /// <summary>
        /// 計算式 (+ - * / と括弧、全角可、小数点は . と , のどちらでも) を CalculatorExpression で評価してミリで返す。
        /// mode が数値のときは入力の単位 (0:mm 1:cm 2:m 3:inch)、それ以外はミリ。末尾に "mm" があれば (f2mmStrFullmm の書く形) 単位によらずミリ。
        /// 式が不正なら false を返し result は変えない。
        /// </summary>
        public static bool GetText2CalcResult(object mode, string text, ref float result)
        {
            string s = Normalize(text);
            double scale = 1.0;
            // The suffix check runs after normalising, so full-width "ｍｍ" and "MM" both count.
            if (s.EndsWith("mm", StringComparison.OrdinalIgnoreCase))
            {
                s = s.Substring(0, s.Length - 2);
            }
            else if (mode != null && !(mode is bool))
            {
                int unit = Convert.ToInt32(mode);
                // Example: unit 1 with "3.5" gives 35 mm; unit 3 with "2" gives 50.8 mm. Any other
                // number, or a bool mode, keeps a scale of 1.
                scale = unit == 1 ? 10.0 : unit == 2 ? 1000.0 : unit == 3 ? 25.4 : 1.0;
            }
            decimal? v = CalculatorExpression.Evaluate(s);
            if (v == null)
            {
                return false;
            }
            // The decimal goes through double, then float.
            result = (float)((double)v.Value * scale);
            return true;
        }
        #endregion

        #region 幾何
        /// <summary>
        /// gluProject と同じ: ワールド座標をウィンドウ座標に投影する。w が 0 なら false。
        /// </summary>
        public static bool Project(ref Vector3 obj, ref float[] model, ref float[] proj, ref int[] viewport, out Vector3 win)
        {
            Vector4 p = new Vector4(obj, 1f);
            // The 16 values become OpenTK rows; because Vector4.Transform multiplies a row vector
            // on the left, a column-major GL array applies just as it does in GL.
            Matrix4 m = ToMatrix(model), pr = ToMatrix(proj);
            Vector4 eye = Vector4.Transform(p, m);
            Vector4 clip = Vector4.Transform(eye, pr);
            win = Vector3.Zero;
            if (clip.W == 0f)
            {
                return false;
            }
            Vector3 ndc = clip.Xyz / clip.W;
            // Example: ndc.X 0 in viewport (0, 0, 800, 600) gives window X 400.
            win.X = viewport[0] + viewport[2] * (ndc.X + 1f) / 2f;
            win.Y = viewport[1] + viewport[3] * (ndc.Y + 1f) / 2f;
            // Depth is mapped from [-1, 1] to [0, 1].
            win.Z = (ndc.Z + 1f) / 2f;
            return true;
        }

        static Matrix4 ToMatrix(float[] a)
        {
            // The array needs at least 16 entries.
            return new Matrix4(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15]);
        }

        /// <summary>三角形の単位法線 (反時計回りが表)</summary>
        public static Vector3 GetNormal(Vector3 v0, Vector3 v1, Vector3 v2)
        {
            Vector3 n = Vector3.Cross(v1 - v0, v2 - v0);
            // Collinear or repeated points give a zero vector rather than NaN.
            return n.LengthSquared > 0 ? n.Normalized() : Vector3.Zero;
        }

        /// <summary>四角形の単位法線 (対角線の外積)</summary>
        public static Vector3 GetNormal(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3)
        {
            // For the unit square 0, (1,0,0), (1,1,0), (0,1,0): (1,1,0) × (-1,1,0) = (0,0,2),
            // which normalises to +Z.
            Vector3 n = Vector3.Cross(v2 - v0, v3 - v1);
            return n.LengthSquared > 0 ? n.Normalized() : Vector3.Zero;
        }
        #endregion
    }
}
