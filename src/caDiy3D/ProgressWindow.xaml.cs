using System.Windows;

namespace caDiy3D
{
    /// <summary>
    /// 処理中ウィンドウと時間のかかる処理との間で共有する中止フラグ
    /// </summary>
    public static class global
    {
        /// <summary>
        /// 処理中ウィンドウの中止ボタンで立つ。処理はこれを見て途中で抜ける。
        /// </summary>
        public static bool cancel;
    }

    /// <summary>
    /// 時間のかかる処理（PDF出力、ブーリアン演算など）の処理中表示
    /// </summary>
    public partial class ProgressWindow : Window
    {
        public ProgressWindow()
        {
            InitializeComponent();
            // 新しい処理の開始。前の処理の中止は持ち越さない。
            global.cancel = false;
        }

        /// <summary>
        /// 中止：処理に中止を伝える。ウィンドウは処理の側が閉じる。
        /// </summary>
        private void Button_Canncel_Click(object sender, RoutedEventArgs e)
        {
            // Only sets the shared flag; the running task must poll it, so it stops at its next
            // check, not at once.
            global.cancel = true;
            // Disabled after one press so the request shows as sent and cannot be repeated.
            Button_Canncel.IsEnabled = false;
        }

        /// <summary>
        /// 終了：処理が終わった後に閉じる
        /// </summary>
        private void Button_End_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
