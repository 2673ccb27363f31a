using OpenTK;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace caDiy3D
{
	/// <summary>
	/// 板取表の部材（図面のモデル一つ）。The board that holds it places it on the sheet's canvas.
	/// </summary>
	public class CutPartsControl : Border
	{
		#region メンバ
		private SceneObject m_Object;
		private string m_PartsText = "";
		private bool m_ArrangeTB;
		private bool m_ArrangeLR;
		private bool m_IsSelected;
		private bool m_LayerColorMode;
		private Brush m_LayerColor;
		private TextBlock m_Text;
		private TextBox m_Editor;
		private static readonly Brush PartsBrush = new SolidColorBrush(Color.FromRgb(0xF5, 0xDE, 0xB3));
		#endregion

		#region プロパティ
		/// <summary>
		/// UniqueID of the model; the saved cut list finds its model by it.
		/// </summary>
		public int CutID { get; set; }

		/// <summary>
		/// Board-local place of the part's corner, in metres.
		/// </summary>
		public Vector2 Location { get; set; }

		/// <summary>
		/// Lies turned by 90 degrees on its board.
		/// </summary>
		public bool Rotated { get; set; }

		/// <summary>
		/// Still found in the drawing during the last match check.
		/// </summary>
		public bool Alive { get; set; } = true;

		public bool Editing { get { return m_Editor != null; } }

		public SceneObject Object
		{
			get { return m_Object; }
			set { m_Object = value; UpdateText(); }
		}

		/// <summary>
		/// 部材に書き込む文字。Empty shows the part's size.
		/// </summary>
		public string PartsText
		{
			get { return m_PartsText; }
			set { m_PartsText = value ?? ""; UpdateText(); }
		}

		/// <summary>
		/// The label keeps to the bottom edge (flipped top to bottom).
		/// </summary>
		public bool ArrangeTB
		{
			get { return m_ArrangeTB; }
			set { m_ArrangeTB = value; m_Text.VerticalAlignment = value ? VerticalAlignment.Bottom : VerticalAlignment.Top; }
		}

		/// <summary>
		/// The label keeps to the right end (flipped left to right).
		/// </summary>
		public bool ArrangeLR
		{
			get { return m_ArrangeLR; }
			set { m_ArrangeLR = value; m_Text.HorizontalAlignment = value ? HorizontalAlignment.Right : HorizontalAlignment.Left; }
		}

		public Brush LayerColor
		{
			get { return m_LayerColor; }
			set { m_LayerColor = value; UpdateColor(); }
		}

		public bool LayerColorMode
		{
			get { return m_LayerColorMode; }
			set { m_LayerColorMode = value; UpdateColor(); }
		}

		public bool IsSelected
		{
			get { return m_IsSelected; }
			set
			{
				m_IsSelected = value;
				BorderBrush = value ? Brushes.Red : Brushes.SaddleBrown;
				BorderThickness = new Thickness(value ? 2 : 1);
			}
		}
		#endregion

		#region コンストラクタ
		public CutPartsControl()
		{
			m_Text = new TextBlock();
			m_Text.Margin = new Thickness(2);
			m_Text.FontSize = 10;
			m_Text.TextTrimming = TextTrimming.CharacterEllipsis;
			Child = m_Text;
			IsSelected = false;
			ArrangeTB = false;
			ArrangeLR = false;
			UpdateColor();
		}

		/// <summary>
		/// Copy for a printed sheet: same model, place and text, on no canvas yet.
		/// </summary>
		public CutPartsControl(CutPartsControl parts) : this()
		{
			CutID = parts.CutID;
			Object = parts.Object;
			Location = parts.Location;
			Rotated = parts.Rotated;
			PartsText = parts.PartsText;
			ArrangeTB = parts.ArrangeTB;
			ArrangeLR = parts.ArrangeLR;
			LayerColor = parts.LayerColor;
			LayerColorMode = parts.LayerColorMode;
		}
		#endregion

		#region メソッド
		private void UpdateText()
		{
			if (m_PartsText != "" || m_Object == null)
			{
				m_Text.Text = m_PartsText;
				return;
			}
			// 長さ×幅
			m_Text.Text = UnitConverter.f2mmStr(m_Object.Size.Z) + "×" + UnitConverter.f2mmStr(m_Object.Size.X);
		}

		private void UpdateColor()
		{
			Background = m_LayerColorMode && m_LayerColor != null ? m_LayerColor : PartsBrush;
		}

		/// <summary>
		/// 部材の文字を編集: a text box takes the label's place until Enter, Escape or leaving it.
		/// </summary>
		public void textInfo_Edited()
		{
			if (m_Editor != null)
			{
				return;
			}
			m_Editor = new TextBox();
			m_Editor.Text = m_PartsText;
			m_Editor.FontSize = m_Text.FontSize;
			m_Editor.LostKeyboardFocus += (s, e) => EndEdit(true);
			m_Editor.KeyDown += (s, e) =>
			{
				if (e.Key == Key.Enter || e.Key == Key.Escape)
				{
					EndEdit(e.Key == Key.Enter);
					e.Handled = true;
				}
			};
			Child = m_Editor;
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
			m_Editor = null;
			Child = m_Text;
			if (commit)
			{
				PartsText = editor.Text;
			}
		}
		#endregion
	}
}
