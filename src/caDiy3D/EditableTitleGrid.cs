/*
 * A heading that holds a TextBlock and a TextBox in the same cell, with EditMode switching which
 * one is visible. Title reads and writes the TextBlock only. Opening the editor copies Title into
 * the box, focuses it and selects the text. Enter, Escape, focus loss and EditMode = false all
 * close through CloseEdit. CloseEdit commits trimmed, non-blank text and raises EditClosing, even
 * when the edit was cancelled or blank.
 */
#region using ...
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// 名前を書き換えられる見出し (材料グループ・規格名)。EditMode で入力欄になり、Enter かフォーカスが外れると
    /// 名前を確定して EditClosing を出す。Escape は元の名前に戻して閉じる。
    /// </summary>
    public class EditableTitleGrid : Grid
    {
        private readonly TextBlock m_Text = new TextBlock();
        private readonly TextBox m_Edit = new TextBox();

        /// <summary>名前の入力が終わった (Title は新しい名前)</summary>
        public event EventHandler EditClosing;

        public string Title
        {
            get { return m_Text.Text; }
            set { m_Text.Text = value ?? ""; }
        }

        public bool EditMode
        {
            get { return m_Edit.Visibility == Visibility.Visible; }
            set
            {
                // Keeps a repeated true from resetting the box text, and a false while already
                // closed from raising EditClosing.
                if (value == EditMode) return;
                if (value)
                {
                    m_Edit.Text = Title;
                    m_Edit.Visibility = Visibility.Visible;
                    m_Text.Visibility = Visibility.Hidden;
                    m_Edit.Focus();
                    m_Edit.SelectAll();
                }
                else
                {
                    // Switching EditMode off commits, the same as Enter.
                    CloseEdit(true);
                }
            }
        }

        public EditableTitleGrid(string title)
        {
            Title = title;
            m_Text.VerticalAlignment = VerticalAlignment.Center;
            m_Edit.Visibility = Visibility.Collapsed;
            m_Edit.KeyDown += (s, e) =>
            {
                if (e.Key == Key.Enter) CloseEdit(true);
                else if (e.Key == Key.Escape) CloseEdit(false);
            };
            m_Edit.LostKeyboardFocus += (s, e) => CloseEdit(true);
            Children.Add(m_Text);
            Children.Add(m_Edit);
        }

        private void CloseEdit(bool commit)
        {
            // Returns when the editor is already closed, so a later key or focus loss after
            // closing does nothing and EditClosing is not raised again.
            if (m_Edit.Visibility != Visibility.Visible) return;
            m_Edit.Visibility = Visibility.Collapsed;
            m_Text.Visibility = Visibility.Visible;
            // Blank or whitespace-only input keeps the old title; "  Oak " becomes "Oak".
            if (commit && m_Edit.Text.Trim() != "")
            {
                Title = m_Edit.Text.Trim();
            }
            EditClosing?.Invoke(this, EventArgs.Empty);
        }
    }
}
