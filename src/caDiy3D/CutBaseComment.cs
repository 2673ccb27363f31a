/*
 * Shows one comment line of the cut list as wrapped text inside a border and edits it in place.
 * textCommnet_Edited places a TextBox on the given canvas at the comment's sheet position. EndEdit
 * removes that box, keeping its text when focus leaves and dropping it on Escape. A non-null
 * m_Editor marks an edit in progress and blocks a second one.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace caDiy3D
{
	/// <summary>
	/// 板取表のコメント行。Edited in a text box laid over it on the sheet's canvas.
	/// </summary>
	public class CutBaseComment : Border
	{
		#region メンバ
		private readonly TextBlock m_Text = new TextBlock();
		private TextBox m_Editor;
		private Canvas m_EditCanvas;
		private bool m_IsSelected;
		#endregion

		#region プロパティ
		public string CommentText
		{
			get { return m_Text.Text; }
			// Null becomes an empty string, so the text block never holds null.
			set { m_Text.Text = value ?? ""; }
		}

		public bool Editing { get { return m_Editor != null; } }

		public bool IsSelected
		{
			get { return m_IsSelected; }
			set { m_IsSelected = value; Background = value ? Brushes.LightSkyBlue : Brushes.Transparent; }
		}
		#endregion

		#region コンストラクタ
		public CutBaseComment()
		{
			m_Text.TextWrapping = TextWrapping.Wrap;
			m_Text.MinHeight = 20;
			m_Text.MinWidth = 200;
			m_Text.Margin = new Thickness(8, 2, 8, 2);
			HorizontalAlignment = HorizontalAlignment.Left;
			Child = m_Text;
			IsSelected = false;
		}

		/// <summary>
		/// Only the text is copied; the selection and any edit in progress are not.
		/// </summary>
		public CutBaseComment(CutBaseComment comment) : this()
		{
			CommentText = comment.CommentText;
		}
		#endregion

		#region メソッド
		public Point GetLocation()
		{
			return CutBaseControl.SheetLocation(this);
		}

		/// <summary>
		/// コメント編集開始: a text box over the comment; leaving it keeps the text, Escape drops
		/// the change.
		/// </summary>
		public void textCommnet_Edited(Canvas canvas)
		{
			if (m_Editor != null)
			{
				return;
			}
			Point location = GetLocation();
			m_EditCanvas = canvas;
			m_Editor = new TextBox();
			m_Editor.Text = CommentText;
			m_Editor.AcceptsReturn = true;
			m_Editor.TextWrapping = TextWrapping.Wrap;
			// The box is at least as large as the comment as shown, and never smaller than 200 by
			// 20.
			m_Editor.Width = System.Math.Max(ActualWidth, 200);
			m_Editor.MinHeight = System.Math.Max(ActualHeight, 20);
			Canvas.SetLeft(m_Editor, location.X);
			Canvas.SetTop(m_Editor, location.Y);
			m_Editor.LostKeyboardFocus += (s, e) => EndEdit(true);
			m_Editor.PreviewKeyDown += (s, e) =>
			{
				if (e.Key == Key.Escape)
				{
					EndEdit(false);
					e.Handled = true;
				}
			};
			canvas.Children.Add(m_Editor);
			m_Editor.Focus();
			m_Editor.SelectAll();
		}

		private void EndEdit(bool commit)
		{
			if (m_Editor == null)
			{
				return;
			}
			TextBox editor = m_Editor;
			// The field is cleared before the box is removed. Any LostKeyboardFocus raised by the
			// removal then finds null and returns, so an Escape is not turned into a save.
			m_Editor = null;
			m_EditCanvas.Children.Remove(editor);
			if (commit)
			{
				CommentText = editor.Text;
			}
		}
		#endregion
	}
}
