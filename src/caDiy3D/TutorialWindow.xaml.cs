/*
 * Holds the tutorial window and the auto-play counter. The window hides instead of closing while
 * its owner is visible. The player notifies its listeners each time the counter is set or cleared.
 */
using System;
using System.Windows;

namespace caDiy3D
{
    /// <summary>
    /// チュートリアルの説明ウィンドウ
    /// </summary>
    public partial class TutorialWindow : Window
    {
        public TutorialWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// メインウィンドウが開いている間は閉じずに隠す (F10 でまた出す)
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // With no owner, or a hidden owner, the close goes ahead normally.
            if (Owner != null && Owner.IsVisible)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }

    /// <summary>
    /// チュートリアルの自動再生（オートプレイ）：次のビューまでの残りを持ち、変わったらビューポートに知らせる
    /// </summary>
    public class TutorialPlayer
    {
        /// <summary>
        /// 表示する情報が変わった（ビューポートを描き直す）
        /// </summary>
        public event EventHandler MessageRenderingInfoUpdated;

        /// <summary>
        /// 次のビューまでの残り。自動再生していない時は -1。
        /// </summary>
        public int AutoPlayCount { get; private set; } = -1;

        public void SetAutoPlay(int count)
        {
            AutoPlayCount = count;
            // The event fires even when the count is unchanged.
            MessageRenderingInfoUpdated?.Invoke(this, EventArgs.Empty);
        }

        public void ClearAutoPlay()
        {
            AutoPlayCount = -1;
            MessageRenderingInfoUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// 再生をやめて、もう知らせない (言語の切り替えで作り直す前)
        /// </summary>
        public void closeWindow()
        {
            ClearAutoPlay();
            // Handlers are dropped only after ClearAutoPlay has raised its event, so listeners
            // still get that last notice.
            MessageRenderingInfoUpdated = null;
        }
    }
}
