/*
 * Two list entries. A history item shows a file's name without extension, with its full path as
 * the tooltip. A print item wraps a checkbox whose text and state give a view's title and whether
 * to print it, and carries that view's camera.
 */
#region using ...
using System.IO;
using System.Windows;
using System.Windows.Controls;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// ファイル履歴の一項目 (ファイル名を出し、フルパスはツールチップ)
    /// </summary>
    public class HistoryListItem : ListBoxItem
    {
        private string m_FileName = "";

        public string FileName
        {
            get { return m_FileName; }
            set
            {
                // Null becomes empty, e.g. a path ending in shelf.xml shows as shelf.
                m_FileName = value ?? "";
                Content = Path.GetFileNameWithoutExtension(m_FileName);
                ToolTip = m_FileName;
            }
        }
    }

    /// <summary>
    /// 印刷するビューの一項目: 名前、印刷するかのチェック、そのビューのカメラ
    /// </summary>
    public class PrintListItem : UserControl
    {
        private readonly CheckBox m_Check = new CheckBox { IsChecked = true, VerticalContentAlignment = VerticalAlignment.Center };

        public ViewCamera Camera { get; set; }

        public string Title
        {
            get { return m_Check.Content as string ?? ""; }
            set { m_Check.Content = value; }
        }

        public bool Checked
        {
            get { return m_Check.IsChecked == true; }
            set { m_Check.IsChecked = value; }
        }

        public PrintListItem()
        {
            Content = m_Check;
        }
    }
}
