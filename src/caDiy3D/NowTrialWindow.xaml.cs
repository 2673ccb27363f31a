using System.Windows;

namespace caDiy3D
{
    /// <summary>
    /// 体験版の開始方法
    /// </summary>
    public enum TrialStartMode
    {
        e_TrialStart,
        e_TrialQuickStart,
    }

    /// <summary>
    /// 体験版の残り日数を示して開始するウィンドウ
    /// </summary>
    public partial class NowTrialWindow : Window
    {
        public TrialStartMode StartMode { get; private set; } = TrialStartMode.e_TrialStart;

        public NowTrialWindow(int remainingDays)
        {
            InitializeComponent();
            txtRemainingDays.Text = remainingDays.ToString();
        }

        private void buttonStart_Click(object sender, RoutedEventArgs e)
        {
            StartMode = TrialStartMode.e_TrialStart;
            DialogResult = true;
        }

        private void buttonQuickStart_Click(object sender, RoutedEventArgs e)
        {
            StartMode = TrialStartMode.e_TrialQuickStart;
            DialogResult = true;
        }
    }
}
