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
		public TextBlock td = new TextBlock();

		/// <summary>
		/// 寸法
		/// </summary>
		public TextBlock te = new TextBlock();

		public Vector3 Size { get; set; }

		public ModelType ModelType { get; set; }

		public CutBaseSeparator()
		{
			StackPanel panel = new StackPanel();
			panel.Orientation = Orientation.Horizontal;
			panel.VerticalAlignment = VerticalAlignment.Bottom;
			td.FontWeight = FontWeights.Bold;
			td.FontSize = 14;
			te.FontSize = 12;
			te.Margin = new Thickness(16, 0, 0, 1);
			te.VerticalAlignment = VerticalAlignment.Bottom;
			panel.Children.Add(td);
			panel.Children.Add(te);
			BorderBrush = Brushes.Gray;
			BorderThickness = new Thickness(0, 0, 0, 1);
			Padding = new Thickness(4, 0, 4, 2);
			HorizontalAlignment = HorizontalAlignment.Stretch;
			Child = panel;
		}

		public CutBaseSeparator(CutBaseSeparator separator) : this()
		{
			Size = separator.Size;
			ModelType = separator.ModelType;
			Height = separator.Height;
			td.Text = separator.td.Text;
			te.Text = separator.te.Text;
		}
	}
}
