using App.Strings;
using OpenTK;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace caDiy3D
{
	/// <summary>
	/// 板取表の材料一枚（定尺材）。It stands in the sheet's stack panel; its parts lie on the
	/// sheet's canvas over it (a copy for printing holds copies of its parts itself).
	/// </summary>
	public class CutBaseControl : Border
	{
		#region 定数
		/// <summary>
		/// Sheet pixels per metre at zoom 1.
		/// </summary>
		public const double PIXEL_PER_METER = 250.0;
		private const double MARGIN = 8.0;
		private const double MARGIN_TOP = 18.0;
		#endregion

		#region メンバ
		private readonly List<CutPartsControl> m_PartsList = new List<CutPartsControl>();
		private Vector3 m_Size;
		private float m_Zoom = 1f;
		private bool m_IsSelected;
		private bool m_LayerColorMode;
		private readonly Grid m_Grid = new Grid();
		private Shape m_Stock;
		private readonly TextBlock m_Title = new TextBlock();
		private readonly Canvas m_CopyCanvas = new Canvas();
		private Point m_Origin;
		#endregion

		#region プロパティ
		public ModelType ModelType { get; set; }
		public string PartsName { get; set; } = "";
		public float UnitPrice { get; set; }
		public float CutOffset { get; set; }

		/// <summary>
		/// 定尺: width X, thickness Y, length Z (round board: diameter X, thickness Z).
		/// </summary>
		public Vector3 Size
		{
			get { return m_Size; }
			set { m_Size = value; m_Title.Text = UnitConverter.f2mmStr(value.Z) + "×" + UnitConverter.f2mmStr(value.X) + "×" + UnitConverter.f2mmStr(value.Y); }
		}

		public float Zoom
		{
			get { return m_Zoom; }
			set { m_Zoom = value; }
		}

		public List<CutPartsControl> PartsList { get { return m_PartsList; } }

		public int ChildCount { get { return m_PartsList.Count; } }

		/// <summary>
		/// Marks every part found (or not) in the drawing; MatchCheck clears it before it looks.
		/// </summary>
		public bool Alive
		{
			set
			{
				foreach (CutPartsControl parts in m_PartsList)
				{
					parts.Alive = value;
				}
			}
		}

		public bool IsSelected
		{
			get { return m_IsSelected; }
			set { m_IsSelected = value; Background = value ? Brushes.LightSkyBlue : Brushes.Transparent; }
		}

		private bool IsRound { get { return ModelType == ModelType.eModelTypeRoundBoard; } }

		private double Scale { get { return PIXEL_PER_METER * m_Zoom; } }

		private Vector2 BoardExtent { get { return CutLayout.BoardExtent(m_Size, IsRound); } }
		#endregion

		#region コンストラクタ
		public CutBaseControl()
		{
			m_Title.FontSize = 10;
			m_Title.Margin = new Thickness(MARGIN, 2, 0, 0);
			m_Grid.Children.Add(m_Title);
			m_Grid.Children.Add(m_CopyCanvas);
			Child = m_Grid;
			IsSelected = false;
			// Parts lie on the canvas, not in the board: they follow it when the sheet above it
			// grows or shrinks.
			LayoutUpdated += (s, e) =>
			{
				Point origin = GetLocation();
				if (origin != m_Origin)
				{
					m_Origin = origin;
					foreach (CutPartsControl parts in m_PartsList)
					{
						PlacePart(parts);
					}
				}
			};
		}

		/// <summary>
		/// Copy for a printed sheet, with copies of its parts drawn on itself.
		/// </summary>
		public CutBaseControl(CutBaseControl cutBase) : this()
		{
			ModelType = cutBase.ModelType;
			PartsName = cutBase.PartsName;
			Size = cutBase.Size;
			UnitPrice = cutBase.UnitPrice;
			CutOffset = cutBase.CutOffset;
			Zoom = cutBase.Zoom;
			HorizontalAlignment = cutBase.HorizontalAlignment;
			m_LayerColorMode = cutBase.m_LayerColorMode;
			foreach (CutPartsControl parts in cutBase.m_PartsList)
			{
				CutPartsControl copy = new CutPartsControl(parts);
				m_PartsList.Add(copy);
				m_CopyCanvas.Children.Add(copy);
			}
			LayoutRemake();
		}
		#endregion

		#region 配置
		private Vector2 PartExtent(CutPartsControl parts)
		{
			return CutLayout.PartExtent(parts.Object.Size, parts.Rotated, IsRound);
		}

		/// <summary>
		/// Places and sizes of the parts other than except.
		/// </summary>
		private void Placed(CutPartsControl except, List<Vector2> locations, List<Vector2> sizes)
		{
			foreach (CutPartsControl parts in m_PartsList)
			{
				if (parts != except)
				{
					locations.Add(parts.Location);
					sizes.Add(PartExtent(parts));
				}
			}
		}

		/// <summary>
		/// The size by which a model is grouped: its standard size; a round board its full size;
		/// a cylinder its modelled diameter with the standard length.
		/// </summary>
		private static Vector3 GroupSize(SceneObject model)
		{
			Vector3 size = model.StandardSize;
			ModelType type = CutListManager.GetModelType(model);
			if (type == ModelType.eModelTypeRoundBoard)
			{
				size = model.Size;
			}
			if (type == ModelType.eModelTypeCylinder)
			{
				size.X = model.Size.X;
				size.Y = model.Size.Y;
			}
			return size;
		}

		private bool IsSameGroup(SceneObject model, string name, ModelType type, Vector3 size)
		{
			Vector3 group = GroupSize(model);
			if (model.CommentText != name || CutListManager.GetModelType(model) != type || group.X != size.X)
			{
				return false;
			}
			return type == ModelType.eModelTypeRoundBoard ? group.Z == size.Z : group.Y == size.Y;
		}

		/// <summary>
		/// With check true the part joins only a board of its own group with a free place for it
		/// (never a round board, which holds one part). With check false it is always taken: at
		/// the first free place, or, when none is free (a part longer than the board), below the
		/// parts already there.
		/// </summary>
		public bool Add(CutPartsControl parts, bool check)
		{
			List<Vector2> locations = new List<Vector2>();
			List<Vector2> sizes = new List<Vector2>();
			Placed(null, locations, sizes);
			Vector2 location;
			bool found = CutLayout.FindPlace(BoardExtent, locations, sizes, PartExtent(parts), CutOffset, out location);
			if (check)
			{
				if (IsRound || m_PartsList.Contains(parts) || !IsSameGroup(parts.Object, PartsName, ModelType, m_Size) || !found)
				{
					return false;
				}
			}
			else if (!found)
			{
				location = new Vector2(0f, m_PartsList.Count == 0 ? 0f : CutLayout.FitExtent(locations, sizes).Y + CutOffset);
			}
			parts.Location = location;
			parts.LayerColorMode = m_LayerColorMode;
			m_PartsList.Add(parts);
			PlacePart(parts);
			return true;
		}

		/// <summary>
		/// Takes the part off this board (it stays on the canvas).
		/// </summary>
		public bool Remove(CutPartsControl parts)
		{
			return m_PartsList.Remove(parts);
		}

		public bool IsChild(CutPartsControl parts)
		{
			return m_PartsList.Contains(parts);
		}

		public void Clear()
		{
			m_PartsList.Clear();
			m_CopyCanvas.Children.Clear();
		}

		/// <summary>
		/// Takes the model's part off this board and the canvas.
		/// </summary>
		public bool Delete(SceneObject model, Canvas canvas)
		{
			CutPartsControl parts = m_PartsList.Find(p => p.Object == model || p.CutID == model.UniqueID);
			if (parts == null)
			{
				return false;
			}
			m_PartsList.Remove(parts);
			canvas.Children.Remove(parts);
			return true;
		}

		/// <summary>
		/// Drops the parts not found in the drawing; false when the board is left empty.
		/// </summary>
		public bool DeleteDieParts(Canvas canvas)
		{
			for (int i = m_PartsList.Count - 1; i >= 0; i--)
			{
				if (!m_PartsList[i].Alive)
				{
					canvas.Children.Remove(m_PartsList[i]);
					m_PartsList.RemoveAt(i);
				}
			}
			return m_PartsList.Count > 0;
		}

		/// <summary>
		/// True when the model is on this board and still belongs to the group under separator
		/// and still fits where it lies; the part is then kept alive. A part whose model left the
		/// group or outgrew its place is taken off (so the caller lays it out again).
		/// </summary>
		public bool IsObject(SceneObject model, Canvas canvas, CutBaseSeparator separator)
		{
			CutPartsControl parts = m_PartsList.Find(p => p.CutID == model.UniqueID);
			if (parts == null)
			{
				return false;
			}
			parts.Object = model;
			List<Vector2> locations = new List<Vector2>();
			List<Vector2> sizes = new List<Vector2>();
			Placed(parts, locations, sizes);
			if (!IsSameGroup(model, separator.NameText.Text, separator.ModelType, separator.Size)
				|| (m_PartsList.Count > 1 && !CutLayout.CanPlace(BoardExtent, locations, sizes, PartExtent(parts), parts.Location, CutOffset)))
			{
				m_PartsList.Remove(parts);
				canvas.Children.Remove(parts);
				return false;
			}
			parts.Alive = true;
			PlacePart(parts);
			return true;
		}

		/// <summary>
		/// Other-model boards have no heading: the model is kept when it is on the board and
		/// still of the board's name, type and size.
		/// </summary>
		public bool IsOtherModelsObject(SceneObject model, CutBaseControl cutBase)
		{
			CutPartsControl parts = m_PartsList.Find(p => p.CutID == model.UniqueID);
			if (parts == null)
			{
				return false;
			}
			parts.Object = model;
			if (model.CommentText != cutBase.PartsName || CutListManager.GetModelType(model) != cutBase.ModelType || model.StandardSize.X != cutBase.Size.X || model.StandardSize.Y != cutBase.Size.Y)
			{
				parts.Alive = false;
				return false;
			}
			parts.Alive = true;
			return true;
		}

		/// <summary>
		/// A part dropped on the board (mouse and location in canvas pixels) snaps to the edges
		/// near it; false, and the part goes back to its place, when that place is taken or the
		/// part is of another material.
		/// </summary>
		public bool SnapSearch(CutPartsControl parts, Point mouse, Point location)
		{
			if (!IsChild(parts) && (IsRound || !IsSameGroup(parts.Object, PartsName, ModelType, m_Size)))
			{
				return false;
			}
			Point origin = GetLocation();
			Vector2 drop = new Vector2((float)((location.X - origin.X - MARGIN) / Scale), (float)((location.Y - origin.Y - MARGIN_TOP) / Scale));
			List<Vector2> locations = new List<Vector2>();
			List<Vector2> sizes = new List<Vector2>();
			Placed(parts, locations, sizes);
			Vector2 snapped;
			bool result = CutLayout.Snap(BoardExtent, locations, sizes, PartExtent(parts), drop, CutOffset, out snapped);
			if (result && IsChild(parts))
			{
				parts.Location = snapped;
			}
			if (IsChild(parts))
			{
				PlacePart(parts);
			}
			return result;
		}

		/// <summary>
		/// Turns the selected part by 90 degrees, in place when it fits there, else at the first
		/// free place; it stays as it was when it fits nowhere.
		/// </summary>
		public bool Rotation90()
		{
			CutPartsControl parts = m_PartsList.Find(p => p.IsSelected);
			if (parts == null || IsRound)
			{
				return false;
			}
			List<Vector2> locations = new List<Vector2>();
			List<Vector2> sizes = new List<Vector2>();
			Placed(parts, locations, sizes);
			Vector2 extent = CutLayout.PartExtent(parts.Object.Size, !parts.Rotated, false);
			Vector2 location;
			if (CutLayout.CanPlace(BoardExtent, locations, sizes, extent, parts.Location, CutOffset))
			{
				parts.Rotated = !parts.Rotated;
			}
			else if (CutLayout.FindPlace(BoardExtent, locations, sizes, extent, CutOffset, out location))
			{
				parts.Rotated = !parts.Rotated;
				parts.Location = location;
			}
			return true;
		}

		/// <summary>
		/// Flips the selected part to the other side of the board's width.
		/// </summary>
		public bool ReverceTB()
		{
			CutPartsControl parts = m_PartsList.Find(p => p.IsSelected);
			if (parts == null)
			{
				return false;
			}
			Vector2 location = parts.Location;
			location.Y = BoardExtent.Y - location.Y - PartExtent(parts).Y;
			Flip(parts, location);
			parts.ArrangeTB = !parts.ArrangeTB;
			return true;
		}

		/// <summary>
		/// Flips the selected part to the other end of the board's length.
		/// </summary>
		public bool ReverceLR()
		{
			CutPartsControl parts = m_PartsList.Find(p => p.IsSelected);
			if (parts == null)
			{
				return false;
			}
			Vector2 location = parts.Location;
			location.X = BoardExtent.X - location.X - PartExtent(parts).X;
			Flip(parts, location);
			parts.ArrangeLR = !parts.ArrangeLR;
			return true;
		}

		private void Flip(CutPartsControl parts, Vector2 location)
		{
			List<Vector2> locations = new List<Vector2>();
			List<Vector2> sizes = new List<Vector2>();
			Placed(parts, locations, sizes);
			if (CutLayout.CanPlace(BoardExtent, locations, sizes, PartExtent(parts), location, CutOffset))
			{
				parts.Location = location;
				PlacePart(parts);
			}
		}

		/// <summary>
		/// 寸法あわせ: the board's length is cut down (or up) to what its parts use.
		/// </summary>
		public void FitSize()
		{
			if (m_PartsList.Count == 0 || IsRound)
			{
				return;
			}
			List<Vector2> locations = new List<Vector2>();
			List<Vector2> sizes = new List<Vector2>();
			Placed(null, locations, sizes);
			Vector3 size = m_Size;
			size.Z = CutLayout.FitExtent(locations, sizes).X;
			Size = size;
			LayoutRemake();
		}
		#endregion

		#region 表示
		/// <summary>
		/// Top left of the board on the sheet's canvas.
		/// </summary>
		public Point GetLocation()
		{
			return SheetLocation(this);
		}

		/// <summary>
		/// Top left of an element of the sheet in the panel it lies in. The sheet's canvas lies
		/// over that panel from the same corner, so this is its place on the canvas too.
		/// </summary>
		internal static Point SheetLocation(UIElement element)
		{
			DependencyObject parent = VisualTreeHelper.GetParent(element);
			while (parent != null && !(parent is Panel))
			{
				parent = VisualTreeHelper.GetParent(parent);
			}
			if (parent == null)
			{
				return new Point(0, 0);
			}
			return element.TranslatePoint(new Point(0, 0), (UIElement)parent);
		}

		/// <summary>
		/// Sizes the board for its stock (and any part reaching past it) and places its parts.
		/// </summary>
		public void LayoutRemake()
		{
			if (m_Stock == null || (m_Stock is Ellipse) != IsRound)
			{
				m_Grid.Children.Remove(m_Stock);
				m_Stock = IsRound ? (Shape)new Ellipse() : new Rectangle();
				m_Stock.Fill = Brushes.White;
				m_Stock.Stroke = Brushes.Black;
				m_Stock.HorizontalAlignment = HorizontalAlignment.Left;
				m_Stock.VerticalAlignment = VerticalAlignment.Top;
				m_Stock.Margin = new Thickness(MARGIN, MARGIN_TOP, 0, 0);
				m_Grid.Children.Insert(0, m_Stock);
			}
			Vector2 board = BoardExtent;
			List<Vector2> locations = new List<Vector2>();
			List<Vector2> sizes = new List<Vector2>();
			Placed(null, locations, sizes);
			Vector2 used = CutLayout.FitExtent(locations, sizes);
			m_Stock.Width = board.X * Scale;
			m_Stock.Height = board.Y * Scale;
			// Parts longer than the stock show past its end in red.
			m_Stock.Stroke = used.X > board.X || used.Y > board.Y ? Brushes.Red : Brushes.Black;
			Width = MARGIN * 2 + System.Math.Max(board.X, used.X) * Scale;
			Height = MARGIN_TOP + MARGIN + System.Math.Max(board.Y, used.Y) * Scale;
			foreach (CutPartsControl parts in m_PartsList)
			{
				PlacePart(parts);
			}
		}

		private void PlacePart(CutPartsControl parts)
		{
			Vector2 extent = PartExtent(parts);
			Point origin = VisualTreeHelper.GetParent(parts) == m_CopyCanvas ? new Point(0, 0) : GetLocation();
			parts.Width = extent.X * Scale;
			parts.Height = extent.Y * Scale;
			Canvas.SetLeft(parts, origin.X + MARGIN + parts.Location.X * Scale);
			Canvas.SetTop(parts, origin.Y + MARGIN_TOP + parts.Location.Y * Scale);
		}

		/// <summary>
		/// The part under a point given relative to the board, or null.
		/// </summary>
		public UIElement SearchChild(Point mouse)
		{
			foreach (CutPartsControl parts in m_PartsList)
			{
				Vector2 extent = PartExtent(parts);
				double left = MARGIN + parts.Location.X * Scale;
				double top = MARGIN_TOP + parts.Location.Y * Scale;
				if (mouse.X >= left && mouse.X <= left + extent.X * Scale && mouse.Y >= top && mouse.Y <= top + extent.Y * Scale)
				{
					return parts;
				}
			}
			return null;
		}

		/// <summary>
		/// Selects the given part of this board and no other (null selects none).
		/// </summary>
		public void Select(CutPartsControl parts)
		{
			foreach (CutPartsControl item in m_PartsList)
			{
				item.IsSelected = item == parts;
			}
		}

		public void LayerColorMode(bool mode)
		{
			m_LayerColorMode = mode;
			foreach (CutPartsControl parts in m_PartsList)
			{
				parts.LayerColorMode = mode;
			}
		}
		#endregion
	}
}
