/*
 * Builds a WPF heading strip: a bold name text and a smaller size text side by side in a
 * horizontal panel, inside a border that draws only a gray bottom line. Size and ModelType are
 * only stored here and copied by the second constructor.
 */
using OpenTK;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using caDiy3D;

namespace App.Strings
{
	/// <summary>
	/// 板取表の見出し: one heading above the boards of one material (name, type and size).
	/// </summary>
	public class CutBaseSeparator : Border
	{
		/// <summary>
		/// 品名
		/// </summary>
		public TextBlock NameText = new TextBlock();

		/// <summary>
		/// 寸法
		/// </summary>
		public TextBlock SizeText = new TextBlock();

		public Vector3 Size { get; set; }

		public ModelType ModelType { get; set; }

		public CutBaseSeparator()
		{
			StackPanel panel = new StackPanel();
			panel.Orientation = Orientation.Horizontal;
			panel.VerticalAlignment = VerticalAlignment.Bottom;
			NameText.FontWeight = FontWeights.Bold;
			NameText.FontSize = 14;
			SizeText.FontSize = 12;
			// The 16-unit left margin separates the size from the name, and both texts sit at the
			// bottom of the panel.
			SizeText.Margin = new Thickness(16, 0, 0, 1);
			SizeText.VerticalAlignment = VerticalAlignment.Bottom;
			panel.Children.Add(NameText);
			panel.Children.Add(SizeText);
			BorderBrush = Brushes.Gray;
			BorderThickness = new Thickness(0, 0, 0, 1);
			Padding = new Thickness(4, 0, 4, 2);
			HorizontalAlignment = HorizontalAlignment.Stretch;
			Child = panel;
		}

		/// <summary>
		/// Runs the default constructor first so the copy gets the same layout. It then takes over
		/// the size, type, height and both texts of the given heading.
		/// </summary>
		public CutBaseSeparator(CutBaseSeparator separator) : this()
		{
			Size = separator.Size;
			ModelType = separator.ModelType;
			Height = separator.Height;
			NameText.Text = separator.NameText.Text;
			SizeText.Text = separator.SizeText.Text;
		}
	}
}
