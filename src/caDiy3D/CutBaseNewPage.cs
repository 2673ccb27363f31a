/*
 * A dashed grey line that marks a page break on the cut sheet. It turns light blue while selected
 * and gets its position from the sheet's static SheetLocation helper.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace caDiy3D
{
	/// <summary>
	/// 板取表の改ページ: the printed sheet starts a new page here.
	/// </summary>
	public class CutBaseNewPage : Border
	{
		private bool m_IsSelected;

		public bool IsSelected
		{
			get { return m_IsSelected; }
			set { m_IsSelected = value; Background = value ? Brushes.LightSkyBlue : Brushes.Transparent; }
		}

		public CutBaseNewPage()
		{
			Line line = new Line();
			line.X2 = 600;
			line.Stroke = Brushes.Gray;
			line.StrokeDashArray = new DoubleCollection { 6, 3 };
			line.VerticalAlignment = VerticalAlignment.Center;
			Height = 16;
			HorizontalAlignment = HorizontalAlignment.Left;
			Child = line;
			// Going through the property rather than the field also sets the starting transparent
			// background.
			IsSelected = false;
		}

		public Point GetLocation()
		{
			return CutBaseControl.SheetLocation(this);
		}
	}
}
