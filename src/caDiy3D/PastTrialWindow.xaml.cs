using System.Diagnostics;
using System.Windows;

namespace caDiy3D
{
    /// <summary>
    /// 体験期間（またはライセンスの有効期間）が終わった時のウィンドウ：ライセンス登録、または制限付きで続行
    /// </summary>
    public partial class PastTrialWindow : Window
    {
        /// <summary>
        /// ライセンスを登録した（コモンデータに書き込んだ）
        /// </summary>
        public bool IsDoRegistryProcess { get; private set; }

        public PastTrialWindow() : this(false)
        {
        }

        /// <param name="expired">ライセンスの有効期限切れ</param>
        public PastTrialWindow(bool expired)
        {
            InitializeComponent();
            if (expired)
            {
                txtMessage.Text = Properties.Resources.RegistWindowMsgExpiryDate;
            }
        }

        private void buttonRegist_Click(object sender, RoutedEventArgs e)
        {
            int major = FileVersionInfo.GetVersionInfo(typeof(PastTrialWindow).Assembly.Location).ProductMajorPart;
            string error = ModelUtility.LicenseCheckError(txtLicenseID.Text, txtLicenseKey.Text, major);
            // 有効なキーだけが空文字を返す (null は見えない拒否の文言)
            if (error != string.Empty)
            {
                MessageBox.Show(error ?? Properties.Resources.lcnmianNotRegist, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            LicenseStore store = LicenseStore.Instance;
            store.MailAddress = txtLicenseID.Text;
            store.ClinkEyes = txtLicenseKey.Text;
            store.SaveToXmlFile(LicenseStore.eAppDataMode.CommonData);

            IsDoRegistryProcess = true;
            DialogResult = true;
        }

        private void buttonContinue_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
