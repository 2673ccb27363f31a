/*
 * A WPF window whose code-behind only runs the XAML-generated InitializeComponent in its
 * constructor.
 */
using System.Windows;

namespace caDiy3D
{
    /// <summary>
    /// 起動引数（開くファイル名）を受け渡すウィンドウ
    /// </summary>
    public partial class RemoteMessageWindow : Window
    {
        public RemoteMessageWindow()
        {
            InitializeComponent();
        }
    }
}
