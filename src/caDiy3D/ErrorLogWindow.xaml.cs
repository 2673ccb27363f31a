/*
 * ErrorLog appends timestamped exception text to one file per log name under the user's AppData
 * folder, and reads it back. MainWindow shows one log's path and full text, with its Language set
 * from the given culture, scrolled to the end. Write and Read both build the path with FilePath,
 * so a viewer opened with the same name shows what Write appended.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Markup;

namespace caDIY3D_ErrorLog
{
    /// <summary>
    /// エラーログ：捕まえていない例外をログ名ごとのファイルに書き足し、読み出す
    /// </summary>
    public static class ErrorLog
    {
        /// <summary>
        /// ログを置くフォルダ（ユーザーの AppData の下）
        /// </summary>
        public static string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "caDiy3D");

        public static string FilePath(string logName)
        {
            return Path.Combine(Folder, logName + ".log");
        }

        /// <summary>
        /// 日時と例外の内容を書き足す。書けない時は何もしない（落ちる途中で呼ばれるため）。
        /// </summary>
        public static void Write(string logName, Exception ex)
        {
            try
            {
                // Has no effect when the folder exists, and lets the first write succeed when it
                // does not.
                Directory.CreateDirectory(Folder);
                // Each entry is an invariant-culture timestamp, the exception's ToString (type,
                // message, stack trace), then a blank line that separates it from the next entry.
                File.AppendAllText(FilePath(logName),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + Environment.NewLine + ex + Environment.NewLine + Environment.NewLine);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                // ログが書けなくても、元の例外の処理はそのまま続ける
            }
        }

        /// <summary>
        /// ログの中身。まだ無ければ ""。
        /// </summary>
        public static string Read(string logName)
        {
            string path = FilePath(logName);
            // A missing file gives empty text; read errors are not caught here, unlike in Write.
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }
    }

    /// <summary>
    /// エラーログビューア：プログラムが書いたエラーログを表示する
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow(string logName, CultureInfo culture)
        {
            InitializeComponent();
            Language = XmlLanguage.GetLanguage(culture.IetfLanguageTag);
            Title = Title + " - " + logName;
            txtPath.Text = ErrorLog.FilePath(logName);
            txtLog.Text = ErrorLog.Read(logName);
            // Shows the newest entries, which Write adds at the end.
            txtLog.ScrollToEnd();
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
