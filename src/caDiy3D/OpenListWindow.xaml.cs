using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using App.Strings;

namespace caDiy3D
{
    /// <summary>
    /// 開く図面の一覧（サンプル図面と、ユーザーの図面フォルダ）
    /// </summary>
    public partial class OpenListWindow : Window
    {
        /// <summary>
        /// 選んだ図面のパス。選ばずに閉じた時は ""。
        /// </summary>
        public string OpenFilePath { get; private set; } = "";

        public OpenListWindow()
        {
            InitializeComponent();
            cmbCategory.SelectedIndex = 0;
        }

        /// <summary>
        /// 分類のフォルダ：0 はプログラムと並ぶ Samples、1 は保存先と同じドキュメント下のフォルダ
        /// </summary>
        private static string CategoryFolder(int category)
        {
            string exePath = System.Windows.Forms.Application.ExecutablePath;
            if (category == 0)
            {
                return Path.Combine(Path.GetDirectoryName(exePath), "Samples");
            }
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringTable.DocumentsFolderPrefix()
                + Path.GetFileNameWithoutExtension(exePath) + StringTable.DocumentsFolderSuffix();
        }

        private void OnCategoryChanged(object sender, SelectionChangedEventArgs e)
        {
            string folder = CategoryFolder(cmbCategory.SelectedIndex);
            lstFiles.ItemsSource = Directory.Exists(folder)
                ? new DirectoryInfo(folder).GetFiles("*" + StringTable.ProjectFileExtension()).OrderBy(f => f.Name).ToList()
                : null;
        }

        private void OnOpenClick(object sender, RoutedEventArgs e)
        {
            FileInfo file = lstFiles.SelectedItem as FileInfo;
            if (file == null)
            {
                return;
            }
            OpenFilePath = file.FullName;
            DialogResult = true;
        }
    }
}
