/*
 * Provides a reusable comment entry window: OK hides it and raises CommentChanged so the owner can
 * read CommentText, Cancel only hides it, and a close request is turned into hiding so the same
 * instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace caDiy3D
{
    /// <summary>
    /// 指示棒（矢印コメント）の文字を入力するウィンドウ。一度作って表示・非表示を繰り返す。
    /// </summary>
    public partial class CommentInputWindow : Window
    {
        /// <summary>
        /// OK で文字が確定した
        /// </summary>
        public event EventHandler CommentChanged;

        /// <summary>
        /// 入力した文字
        /// </summary>
        public string CommentText
        {
            get { return txtComment.Text; }
            set { txtComment.Text = value; }
        }

        public CommentInputWindow()
        {
            InitializeComponent();
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            Hide();
            // The window is hidden before the event is raised, so a handler already finds it out
            // of the way; Cancel raises nothing, so the owner keeps its previous text.
            CommentChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// 閉じずに隠す（メインウィンドウが使い続ける）
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Without the cancel the window would really close, and a closed WPF window cannot be
            // shown again.
            e.Cancel = true;
            Hide();
        }
    }
}
