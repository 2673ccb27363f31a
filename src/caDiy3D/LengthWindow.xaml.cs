/*
 * Dialog for entering one length to apply to all selected parts; the caller reads the typed value
 * after OK closes it.
 */
using System.Windows;

namespace caDiy3D
{
    /// <summary>
    /// サイズモード：選択した部材の長さを一括で入力するウィンドウ
    /// </summary>
    public partial class LengthWindow : Window
    {
        public LengthWindow()
        {
            InitializeComponent();
            // Selecting the whole text on focus lets typing replace the previous value.
            zLength.GotKeyboardFocus += (s, e) => zLength.SelectAll();
        }

        /// <summary>
        /// OK：入力した長さ（zLength.Text）で確定する
        /// </summary>
        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
