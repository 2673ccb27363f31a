/*
 * Provides a text box whose value is computed from the expression typed into it, and a calculator
 * window that edits that expression from a keypad or the keyboard. Calculate is the shared step:
 * it replaces the text with the result, or beeps and leaves the text as it is. Enter and OK set
 * DialogResult true only after a successful calculation, and Enter only while mainPanel is
 * visible.
 */
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace caDiy3D
{
    /// <summary>
    /// 数値を式で入力するテキストボックス。Value は式を計算した値（読めない時は null）。
    /// </summary>
    public class NumericTextBox : TextBox
    {
        public decimal? Value
        {
            // Evaluates the text on every read, with nothing cached, so empty or unreadable text
            // reads as null.
            get { return CalculatorExpression.Evaluate(Text); }
            // Null empties the text. decimal.ToString follows the current culture's separator, and
            // Evaluate accepts both . and , so the text reads back either way.
            set { Text = value == null ? "" : value.ToString(); }
        }
    }

    /// <summary>
    /// 計算機：寸法入力の補助（mainPanel の OK で値を返す）と、単独の計算機（Instance）
    /// </summary>
    public partial class Calculator : Window
    {
        #region 単独の計算機
        private static Calculator m_Instance;

        /// <summary>
        /// 単独で開く計算機。閉じられたら次は作り直す。
        /// </summary>
        public static Calculator Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new Calculator();
                    // The field is cleared on Closed because a closed WPF window cannot be shown
                    // again.
                    m_Instance.Closed += (s, e) => m_Instance = null;
                }
                return m_Instance;
            }
        }
        #endregion

        public Calculator()
        {
            InitializeComponent();
            // 開いた時の値に続けて打てるように、キャレットは式の末尾（キーパッドと同じ）
            numTxtBox.GotKeyboardFocus += (s, e) => numTxtBox.CaretIndex = numTxtBox.Text.Length;
        }

        /// <summary>
        /// 式を計算して表示する。計算できない時は式をそのまま残して音を鳴らす。
        /// </summary>
        private bool Calculate()
        {
            decimal? value = numTxtBox.Value;
            if (value == null)
            {
                SystemSounds.Beep.Play();
                return false;
            }
            // Writes back the normalised result, so "1+2*3" becomes "7".
            numTxtBox.Value = value;
            numTxtBox.CaretIndex = numTxtBox.Text.Length;
            return true;
        }

        /// <summary>
        /// キーパッド：数字と演算子は式に足し、C は消去、← は1文字戻す、= は計算
        /// </summary>
        private void OnKeyClick(object sender, RoutedEventArgs e)
        {
            // Clicks whose source is not a button with string content are ignored.
            string key = (e.OriginalSource as Button)?.Content as string;
            switch (key)
            {
                case null:
                    return;
                case "C":
                    numTxtBox.Text = "";
                    break;
                case "←":
                    if (numTxtBox.Text.Length > 0)
                    {
                        numTxtBox.Text = numTxtBox.Text.Substring(0, numTxtBox.Text.Length - 1);
                    }
                    break;
                case "=":
                    Calculate();
                    break;
                default:
                    numTxtBox.Text += key;
                    break;
            }
            // Focus returns to the text box so keyboard input continues after a keypad click.
            numTxtBox.Focus();
            numTxtBox.CaretIndex = numTxtBox.Text.Length;
        }

        /// <summary>
        /// Enter：計算する。寸法入力（mainPanel 表示中）なら計算できた値で閉じる。
        /// </summary>
        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                if (Calculate() && mainPanel.IsVisible)
                {
                    // In WPF, setting DialogResult closes the window and is only allowed on a
                    // window shown with ShowDialog.
                    DialogResult = true;
                }
            }
        }

        /// <summary>
        /// OK：計算できた値で閉じる
        /// </summary>
        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            if (Calculate())
            {
                DialogResult = true;
            }
        }
    }
}
