/*
 * Evaluates an arithmetic expression by recursive descent over a whitespace-free copy of the text,
 * with one cursor shared by the three parse methods. ParseSum handles plus and minus and calls
 * ParseProduct for each operand. ParseProduct handles multiply and divide and calls ParseFactor,
 * which reads a sign, a bracketed sum or a number. Both binary levels fold left to right, so 8-2-1
 * is 5 and 8/2/2 is 2. Evaluate succeeds only if the whole text is consumed.
 */
using System;
using System.Globalization;
using System.Linq;

namespace caDiy3D
{
    /// <summary>
    /// 計算機の式（四則演算、符号、括弧）を計算する
    /// </summary>
    public class CalculatorExpression
    {
        #region フィールド
        private string m_Text;
        private int m_Pos;
        #endregion

        private CalculatorExpression(string text)
        {
            // Whitespace is removed first, so "1 2" reads as 12.
            m_Text = string.Concat(text.Where(c => !char.IsWhiteSpace(c)));
            m_Pos = 0;
        }

        /// <summary>
        /// 式を計算する。× ÷ も * / と同じ。小数点は . と , のどちらでもよい。
        /// 結果は小数10桁に丸め、末尾の0を落とす。
        /// </summary>
        /// <returns>式として読めない、0で割る、桁あふれの時は null</returns>
        public static decimal? Evaluate(string text)
        {
            if (text == null)
            {
                return null;
            }
            CalculatorExpression expr = new CalculatorExpression(text);
            try
            {
                decimal value = expr.ParseSum();
                // Text the grammar stops short of, such as "2)" or "3a", leaves characters unread
                // and gives null.
                if (expr.m_Pos != expr.m_Text.Length)
                {
                    return null;
                }
                // 末尾の0を落とす（3.00 → 3）
                return Math.Round(value, 10) / 1.0000000000000000000000000000m;
            }
            catch (Exception ex) when (ex is FormatException || ex is DivideByZeroException || ex is OverflowException)
            {
                return null;
            }
        }

        /// <summary>
        /// 和と差
        /// </summary>
        private decimal ParseSum()
        {
            decimal value = ParseProduct();
            while (m_Pos < m_Text.Length)
            {
                char op = m_Text[m_Pos];
                if (op == '+')
                {
                    m_Pos++;
                    value += ParseProduct();
                }
                else if (op == '-' || op == '−')
                {
                    m_Pos++;
                    value -= ParseProduct();
                }
                else
                {
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// 積と商
        /// </summary>
        private decimal ParseProduct()
        {
            decimal value = ParseFactor();
            while (m_Pos < m_Text.Length)
            {
                char op = m_Text[m_Pos];
                if (op == '*' || op == '×')
                {
                    m_Pos++;
                    // Decimal multiplication past decimal's range throws OverflowException, which
                    // Evaluate turns into null.
                    value *= ParseFactor();
                }
                else if (op == '/' || op == '÷')
                {
                    m_Pos++;
                    // Division by zero throws DivideByZeroException, which Evaluate turns into
                    // null.
                    value /= ParseFactor();
                }
                else
                {
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// 符号付きの数、または括弧で囲んだ式
        /// </summary>
        private decimal ParseFactor()
        {
            // Running out of text where an operand is needed, as in "3+" or an empty string,
            // throws FormatException.
            if (m_Pos >= m_Text.Length)
            {
                throw new FormatException();
            }
            char c = m_Text[m_Pos];
            // A sign recurses, so "--3" is 3 and "-(2+1)" is -3. Signs bind tighter than
            // multiplication, so "-2*3" is -6.
            if (c == '-' || c == '−')
            {
                m_Pos++;
                return -ParseFactor();
            }
            if (c == '+')
            {
                m_Pos++;
                return ParseFactor();
            }
            if (c == '(')
            {
                m_Pos++;
                decimal value = ParseSum();
                // An unclosed bracket such as "(1+2" throws FormatException.
                if (m_Pos >= m_Text.Length || m_Text[m_Pos] != ')')
                {
                    throw new FormatException();
                }
                m_Pos++;
                return value;
            }
            int start = m_Pos;
            // The run may be empty, as in "*3" or "()". A comma counts as a decimal point, so
            // "1,000" evaluates to 1, and AllowDecimalPoint accepts no sign, exponent or grouping.
            while (m_Pos < m_Text.Length && (char.IsDigit(m_Text[m_Pos]) || m_Text[m_Pos] == '.' || m_Text[m_Pos] == ','))
            {
                m_Pos++;
            }
            // 数が無い、または小数点が2つ以上ある時は FormatException
            return decimal.Parse(m_Text.Substring(start, m_Pos - start).Replace(',', '.'),
                NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
        }
    }
}
