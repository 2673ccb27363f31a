/*
 * Startup splash window; its constructor only loads the XAML content.
 */
using System.Windows;

namespace caDiy3D
{
    /// <summary>
    /// 起動中に表示するスプラッシュ画面
    /// </summary>
    public partial class SplashWindow : Window
    {
        public SplashWindow()
        {
            InitializeComponent();
        }
    }
}
