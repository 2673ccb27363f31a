/*
 * Keeps a cut list of boards in step with the scene models. Boards, their group headings, comments
 * and page breaks live in CutBaseList, and each is shown at the same index in StackPanel_CutBase.
 * A second list holds boards for diy-material, polygon and non-cut-list models, whose parts sit on
 * OtherModels_Canvas. Initialize must run before any method that touches the panel, the parts
 * canvas or the aggregate list. Models enter through MatchCheck or Load, parts move through Move
 * and PartsSeparate, and RefreshAggregateList then totals the boards and screws into CutList with
 * a cost.
 */
using OpenTK;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using caDiy3D;

namespace App.Strings
{
	internal partial class CutListManager
	{
		/// <summary>
		/// Clears the caller's list and fills it with the same element references in CutBaseList
		/// order, so reordering the caller's list leaves this manager's order alone.
		/// </summary>
		public void GetCutBaseList(List<UIElement> list)
		{
			list.Clear();

			foreach (UIElement item in CutBaseList)
			{
				list.Add(item);
			}
		}

	
		/// <summary>
		/// Ordered elements of the cut list: headings (CutBaseSeparator) followed by their boards,
		/// plus comments and page breaks. Element i here is StackPanel_CutBase.Children[i]; every
		/// insert, swap and delete below changes both at the same index to keep that true.
		/// </summary>
		private List<UIElement> CutBaseList;			

		/// <summary>
		/// Boards for models that are not laid out in the panel. The shown code only adds
		/// CutBaseControl boards here, and none of them is put in StackPanel_CutBase.
		/// </summary>
		private List<UIElement> OtherModels_CutBaseList;
		
		/// <summary>
		/// Exposes the canvas that holds the parts of the other-model boards; the constructor
		/// creates it, so it exists before Initialize.
		/// </summary>
		public Canvas OtherModels_CanvasCutList { set => OtherModels_Canvas = value; get => OtherModels_Canvas; }
		
		private Canvas OtherModels_Canvas;

		
		/// <summary>
		/// Canvas that holds the CutPartsControl of every board in CutBaseList; it comes from
		/// Initialize.
		/// </summary>
		private Canvas CutList_Canvas;

		
		private StackPanel StackPanel_CutBase;

		
		/// <summary>
		/// Replaces only the panel reference; the caller must keep CutBaseList and the new panel's
		/// children in step.
		/// </summary>
		public StackPanel StackPanelCutList { set { StackPanel_CutBase = value; } }


		/// <summary>
		/// While true, RefreshAggregateList returns at once and leaves CutList and its cost as they
		/// were.
		/// </summary>
		public bool PauseAggregateList { get; set; }

		
		/// <summary>
		/// Aggregate list rebuilt by RefreshAggregateList and emptied by Clear.
		/// </summary>
		private CutAggregateList CutList;

		private ListBox ListPageList;

		
		private float m_CutOffset;

		/// <summary>
		/// Pushes the new offset to every board already in the list; boards created later read
		/// m_CutOffset when they are built.
		/// </summary>
		public float CutOffset { set { m_CutOffset = value; foreach (UIElement element in CutBaseList) { CutBaseControl cutBaseControl = element as CutBaseControl; if (cutBaseControl != null) { cutBaseControl.CutOffset = this.m_CutOffset; } } } }
		
		/// <summary>
		/// Starts at 1 and changes only through Zoom; each new board copies it.
		/// </summary>
		private float m_Zoom = 1f;

		
		/// <summary>
		/// Counter handed out by GetCutPartsIndex and reset to 0 by Clear.
		/// </summary>
		private int CutPartsIndex;

		/// <summary>
		/// Returns the current value and then increments it, so successive calls give 0, 1, 2 until
		/// Clear resets the counter.
		/// </summary>
		public int GetCutPartsIndex()
		{
			return CutPartsIndex++;
		}
		
		/// <summary>
		/// Sets up the two lists and the other-model canvas only; the panel, the parts canvas and
		/// CutList stay null until Initialize.
		/// </summary>
		public CutListManager()
		{
			CutBaseList = new List<UIElement>();
			OtherModels_CutBaseList = new List<UIElement>();
			OtherModels_Canvas = new Canvas();
			CutPartsIndex = 0;
			PauseAggregateList = false;
		}

		
		public void Initialize(StackPanel panel, Canvas canvas, CutAggregateList aggregate_list, ListBox listLayer)
		{
			StackPanel_CutBase = panel;
			CutList_Canvas = canvas;
			CutList = aggregate_list;
			ListPageList = listLayer;
		}

		
		/// <summary>
		/// Appends copies to the caller's list without clearing it first. Boards, headings and
		/// comments go through their copy constructors, while a page break is copied as a fresh
		/// instance. Elements of any other type are skipped.
		/// </summary>
		public void CopyPartsList(List<UIElement> list)
		{
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl cutBaseControl = element as CutBaseControl;
				CutBaseSeparator cutBaseSeparator = element as CutBaseSeparator;
				CutBaseComment cutBaseComment = element as CutBaseComment;
				CutBaseNewPage cutBaseNewPage = element as CutBaseNewPage;

				if (cutBaseControl != null)
				{
					list.Add(new CutBaseControl(cutBaseControl));
				}
				if (cutBaseSeparator != null)
				{
					list.Add(new CutBaseSeparator(cutBaseSeparator));
				}
				if (cutBaseComment != null)
				{
					list.Add(new CutBaseComment(cutBaseComment));
				}
				if (cutBaseNewPage != null)
				{
					list.Add(new CutBaseNewPage());
				}
			}
		}

		/// <summary>
		/// Writes CutBaseList to File.listCutListParts in panel order, one file entry per board,
		/// heading, comment or page break. Only elements of CutBaseList are written.
		/// </summary>
		public void Save(_2xFile File)
		{
			List<CutListParts> listCutListParts = File.listCutListParts;
			// The file's list is emptied first, so saving twice does not duplicate entries.
			listCutListParts.Clear();
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl cutBaseControl = element as CutBaseControl;
				CutBaseSeparator cutBaseSeparator = element as CutBaseSeparator;
				CutBaseComment cutBaseComment = element as CutBaseComment;
				CutBaseNewPage cutBaseNewPage = element as CutBaseNewPage;
				CutListParts cutListParts = null;

				if (cutBaseControl != null)
				{
					cutListParts = new CutListPartsBase(cutBaseControl);
				}
				if (cutBaseSeparator != null)
				{
					cutListParts = new CutListPartsSeparator(cutBaseSeparator);
				}
				if (cutBaseComment != null)
				{
					cutListParts = new CutListPartsComment(cutBaseComment);
				}
				if (cutBaseNewPage != null)
				{
					cutListParts = new CutListPartsNewPage();
				}
				if (cutListParts != null)
				{
					listCutListParts.Add(cutListParts);
				}
			}
		}

		
		/// <summary>
		/// Without Merge, the whole cut list is rebuilt in file order. With Merge, only boards are
		/// taken from the file, and AddBase or AddOtherBase places each one into an existing group;
		/// the file's headings, comments and page breaks are skipped. A part is kept only if
		/// FindModel returns true for its CutID in File.listObject.
		/// </summary>
		public void Load(_2xFile File, bool Merge)
		{
			List<CutListParts> listCutListParts = File.listCutListParts;
			if (!Merge)
			{
				// Clear empties both canvases, both lists, the panel and CutList, and resets
				// CutPartsIndex, so the file's order becomes the whole list.
				Clear();
			}
			
			foreach (CutListParts listParts in listCutListParts)
			{
				CutListPartsBase cutListPartsBase = listParts as CutListPartsBase;
				CutListPartsSeparator cutListPartsSeparator = listParts as CutListPartsSeparator;
				CutListPartsComment cutListPartsComment = listParts as CutListPartsComment;
				CutListPartsNewPage cutListPartsNewPage = listParts as CutListPartsNewPage;
				if (cutListPartsBase != null)
				{
					CutBaseControl cutBaseControl = new CutBaseControl();
					cutBaseControl.ModelType = cutListPartsBase.ModelType;
					cutBaseControl.PartsName = cutListPartsBase.PartsName;
					cutBaseControl.Size = cutListPartsBase.Size;
					cutBaseControl.UnitPrice = cutListPartsBase.UnitPrice;
					cutBaseControl.HorizontalAlignment = HorizontalAlignment.Left;
					cutBaseControl.CutOffset = m_CutOffset;
					cutBaseControl.Zoom = m_Zoom;
					// Diy-material and polygon boards go to the other-model list and canvas; every
					// other board type goes to the panel and CutList_Canvas.
					if (cutBaseControl.ModelType != ModelType.eModelTypeDiyMaterial && cutBaseControl.ModelType != ModelType.eModelTypePolygon)
					{
						foreach (CutParts cutParts in cutListPartsBase.m_PartsList)
						{
							CutPartsControl cutPartsControl = new CutPartsControl();
							if (FindModel(File.listObject, cutParts.CutID, cutPartsControl))
							{
								cutPartsControl.ArrangeTB = cutParts.ArrangeTB;
								cutPartsControl.ArrangeLR = cutParts.ArrangeLR;
								cutPartsControl.Rotated = cutParts.Rotated;
								cutPartsControl.PartsText = cutParts.PartsText;
								cutPartsControl.LayerColor = GetLayerModelColor(cutPartsControl.Object.Layer);
								cutBaseControl.Add(cutPartsControl, false);
								cutPartsControl.Location = cutParts.Location;
								CutList_Canvas.Children.Add(cutPartsControl);
							}
						}
						if (!Merge)
						{
							// Appended directly because the file's own order already places each
							// board after its heading.
							StackPanel_CutBase.Children.Add(cutBaseControl);
							CutBaseList.Add(cutBaseControl);
						}
						else
						{
							// Merging cannot rely on file order, so AddBase finds the end of the
							// matching group or creates a new heading for it.
							AddBase(cutBaseControl);
						}
					}
					else
					{
						foreach (CutParts otherParts in cutListPartsBase.m_PartsList)
						{
							CutPartsControl otherPartsControl = new CutPartsControl();
							if (FindModel(File.listObject, otherParts.CutID, otherPartsControl))
							{
								otherPartsControl.ArrangeTB = otherParts.ArrangeTB;
								otherPartsControl.ArrangeLR = otherParts.ArrangeLR;
								otherPartsControl.Rotated = otherParts.Rotated;
								otherPartsControl.PartsText = otherParts.PartsText;
								otherPartsControl.LayerColor = GetLayerModelColor(otherPartsControl.Object.Layer);
								cutBaseControl.Add(otherPartsControl, false);
								otherPartsControl.Location = otherParts.Location;
								OtherModels_Canvas.Children.Add(otherPartsControl);
							}
						}
						if (!Merge)
						{
							OtherModels_CutBaseList.Add(cutBaseControl);
						}
						else
						{
							AddOtherBase(cutBaseControl);
						}
					}
				}
				// These non-board entries are only restored when not merging. A merged board that
				// needs a heading gets a new one from AddBase instead.
				if (cutListPartsSeparator != null && !Merge)
				{
					CutBaseSeparator cutBaseSeparator = new CutBaseSeparator();
					cutBaseSeparator.Size = cutListPartsSeparator.Size;
					cutBaseSeparator.ModelType = cutListPartsSeparator.ModleType;
					// Headings use the same 40 height everywhere they are built in this class.
					cutBaseSeparator.Height = 40.0;
					cutBaseSeparator.NameText.Text = cutListPartsSeparator.Title;
					cutBaseSeparator.SizeText.Text = cutListPartsSeparator.Info;
					StackPanel_CutBase.Children.Add(cutBaseSeparator);
					CutBaseList.Add(cutBaseSeparator);
				}
				if (cutListPartsComment != null && !Merge)
				{
					CutBaseComment cutBaseComment = new CutBaseComment();
					// The SizeChanged handler is attached exactly as in AddComment(), so loaded
					// comments behave like comments added by hand.
					cutBaseComment.SizeChanged += Comment_SizeChanged;
					cutBaseComment.CommentText = cutListPartsComment.Comment;
					StackPanel_CutBase.Children.Add(cutBaseComment);
					CutBaseList.Add(cutBaseComment);
				}
				if (cutListPartsNewPage != null && !Merge)
				{
					CutBaseNewPage cutBaseNewPage = new CutBaseNewPage();
					StackPanel_CutBase.Children.Add(cutBaseNewPage);
					CutBaseList.Add(cutBaseNewPage);
				}
			}
			// Every panel board is laid out again once all elements are in place. Other-model
			// boards are not laid out here.
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl board = null;
				CutBaseControl elementBoard = element as CutBaseControl;
				board = elementBoard;
				if (elementBoard != null)
				{
					board.LayoutRemake();
				}
			}
		}
		
		/// <summary>
		/// Places one part with AddParts. Only when AddParts reports a new board are the panel
		/// boards laid out again. When the part fitted on an existing board (false), nothing more
		/// happens here.
		/// </summary>
		public void Add(CutPartsControl parts)
		{
			if (AddParts(parts))
			{
				foreach (UIElement element in CutBaseList)
				{
					CutBaseControl cutBaseControl = element as CutBaseControl;
					if (cutBaseControl != null)
					{
						cutBaseControl.LayoutRemake();
					}
				}
				if (StackPanel_CutBase.Children.Count > 0)
				{
					StackPanel_CutBase.UpdateLayout();
					return;
				}
			}
		}
		
		/// <summary>
		/// Puts one part on a board and returns true only when a new board was created. Unless the
		/// part is a round board, each existing board is first offered the part with Add(parts,
		/// true), and the first that accepts ends the call with false. Otherwise a new board is
		/// made. It goes at the end of the matching group, or at the end of the list after a new
		/// heading if no group exists.
		/// </summary>
		public bool AddParts(CutPartsControl parts)
		{
			CutBaseControl cutBaseControl = null;
			CutBaseControl newBoard = null;
			Vector3 size = parts.Object.StandardSize;
			// The key size is StandardSize. Round boards use the model's full Size instead, and
			// cylinders take X and Y from Size but keep StandardSize.Z.
			if (GetModelType(parts.Object) == ModelType.eModelTypeRoundBoard)
			{
				size = parts.Object.Size;
			}
			if (GetModelType(parts.Object) == ModelType.eModelTypeCylinder)
			{
				size.X = parts.Object.Size.X;
				size.Y = parts.Object.Size.Y;
			}
			bool result = false;
			// Round boards skip this loop, so each round-board part always gets a board of its
			// own.
			if (GetModelType(parts.Object) != ModelType.eModelTypeRoundBoard)
			{
				foreach (UIElement element in CutBaseList)
				{
					CutBaseControl elementBoard = element as CutBaseControl;
					cutBaseControl = elementBoard;
					if (elementBoard != null && cutBaseControl.Add(parts, true))
					{
						// result is still false here, which tells the caller that no board was
						// added.
						return result;
					}
				}
			}
			// needsHeading stays true when no board with the same name, type and size exists yet; in that
			// case a new heading separator is added first.
			bool needsHeading = true;
			int insertIndex = -1;
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				// A group matches on name, model type and size: X and Y for most types, and all
				// three axes for round boards.
				if (elementBoard != null && cutBaseControl.PartsName == parts.Object.CommentText && cutBaseControl.ModelType == GetModelType(parts.Object))
				{
					if (GetModelType(parts.Object) != ModelType.eModelTypeRoundBoard)
					{
						if (cutBaseControl.Size.X != size.X || cutBaseControl.Size.Y != size.Y)
						{
							continue;
						}
						needsHeading = false;
					}
					else
					{
						if (cutBaseControl.Size.X != size.X || cutBaseControl.Size.Y != size.Y || cutBaseControl.Size.Z != size.Z)
						{
							continue;
						}
						needsHeading = false;
					}
					break;
				}
			}
			// inGroup is set only by the group walk in the else branch, so a new heading always
			// means the board is appended.
			bool inGroup = false;
			newBoard = new CutBaseControl();
			newBoard.ModelType = GetModelType(parts.Object);
			newBoard.PartsName = parts.Object.CommentText;
			newBoard.Size = size;
			newBoard.UnitPrice = GetUnitPrice(parts.Object);
			newBoard.HorizontalAlignment = HorizontalAlignment.Left;
			newBoard.CutOffset = m_CutOffset;
			newBoard.Zoom = m_Zoom;
			// The heading text depends on the type. A cylinder shows the diameter-thickness label
			// with size.X only, a round board shows that label with X×Z, and every other type
			// shows X×Y.
			if (needsHeading)
			{
				CutBaseSeparator cutBaseSeparator = new CutBaseSeparator();
				cutBaseSeparator.Size = size;
				cutBaseSeparator.ModelType = GetModelType(parts.Object);
				cutBaseSeparator.Height = 40.0;
				cutBaseSeparator.NameText.Text = parts.Object.CommentText;
				if (GetModelType(parts.Object) == ModelType.eModelTypeCylinder)
				{
					cutBaseSeparator.SizeText.Text = _2xLanguage.DiameterThickness + UnitConverter.f2mmStrFullmm(size.X);
				}
				else if (GetModelType(parts.Object) == ModelType.eModelTypeRoundBoard)
				{
					cutBaseSeparator.SizeText.Text = _2xLanguage.DiameterThickness + UnitConverter.f2mmStrFullmm(size.X) + "×" + UnitConverter.f2mmStrFullmm(size.Z);
				}
				else
				{
					cutBaseSeparator.SizeText.Text = UnitConverter.f2mmStrFullmm(size.X) + "×" + UnitConverter.f2mmStrFullmm(size.Y);
				}
				StackPanel_CutBase.Children.Add(cutBaseSeparator);
				// UpdateLayout runs a layout pass at once, so positions read later, such as in
				// LayoutRemake or GetLocation, include the new heading.
				if (StackPanel_CutBase.Children.Count > 0)
				{
					StackPanel_CutBase.UpdateLayout();
				}
				CutBaseList.Add(cutBaseSeparator);
			}
			else
			{
				// Walks the list to find the run of elements belonging to the matching group. insertIndex
				// becomes the index of the first element after that run, so the new board is
				// inserted as the last member of its group.
				Vector3 elementSize = Vector3.Zero;
				// These three values carry over between iterations. A comment or page break has
				// none of its own, so it keeps the previous board's or heading's values and counts
				// as part of the group it sits in.
				ModelType modelType = ModelType.eModelTypeLumber;
				string text = "";
				int elementIndex = 0;
				foreach (UIElement element in CutBaseList)
				{
					CutBaseControl elementBoard = element as CutBaseControl;
					cutBaseControl = elementBoard;
					if (elementBoard != null)
					{
						elementSize = cutBaseControl.Size;
						modelType = cutBaseControl.ModelType;
						text = cutBaseControl.PartsName;
					}
					CutBaseSeparator elementSeparator = element as CutBaseSeparator;
					if (elementSeparator != null)
					{
						elementSize = elementSeparator.Size;
						modelType = elementSeparator.ModelType;
						text = elementSeparator.NameText.Text;
					}
					// Example: the list is [heading A 600×300, board, board, heading C]. Index 0
					// matches and sets inGroup, indexes 1 and 2 still match, and index 3 differs,
					// so insertIndex becomes 3 and the new board goes just before heading C.
					if (!inGroup)
					{
						if (modelType == GetModelType(parts.Object) && text == parts.Object.CommentText)
						{
							if (GetModelType(parts.Object) != ModelType.eModelTypeRoundBoard)
							{
								if (elementSize.X == newBoard.Size.X && elementSize.Y == newBoard.Size.Y)
								{
									inGroup = true;
								}
							}
							else if (elementSize.X == newBoard.Size.X && elementSize.Z == newBoard.Size.Z)
							{
								inGroup = true;
							}
						}
					}
					else
					{
						if (modelType != GetModelType(parts.Object) || text != parts.Object.CommentText)
						{
							insertIndex = elementIndex;
							break;
						}
						if (GetModelType(parts.Object) != ModelType.eModelTypeRoundBoard)
						{
							if (elementSize.X != newBoard.Size.X || elementSize.Y != newBoard.Size.Y)
							{
								insertIndex = elementIndex;
								break;
							}
						}
						else if (elementSize.X != newBoard.Size.X || elementSize.Z != newBoard.Size.Z)
						{
							insertIndex = elementIndex;
							break;
						}
					}
					elementIndex++;
				}
			}
			// insertIndex stays -1 when the group runs to the end of the list, and then the board is
			// appended instead.
			if (inGroup && insertIndex > 0)
			{
				// The panel and the list are given the board at the same index so element i stays
				// the same in both.
				StackPanel_CutBase.Children.Insert(insertIndex, newBoard);
				if (StackPanel_CutBase.Children.Count > 0)
				{
					StackPanel_CutBase.UpdateLayout();
				}
				// The part is attached only after the board is in the panel, in both branches.
				newBoard.Add(parts, false);
				CutBaseList.Insert(insertIndex, newBoard);
			}
			else
			{
				StackPanel_CutBase.Children.Add(newBoard);
				if (StackPanel_CutBase.Children.Count > 0)
				{
					StackPanel_CutBase.UpdateLayout();
				}
				newBoard.Add(parts, false);
				CutBaseList.Add(newBoard);
			}
			result = true;
			return result;
		}

		/// <summary>
		/// Places a board that is already built, as Load does when merging; its parts are not
		/// offered to existing boards. The check for an existing heading compares only name and
		/// model type. The group walk and insertion below follow AddParts, using new_base's own
		/// size.
		/// </summary>
		public void AddBase(CutBaseControl new_base)
		{
			CutBaseControl cutBaseControl = null;
			bool needsHeading = true;
			int insertIndex = -1;
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null && cutBaseControl.PartsName == new_base.PartsName && cutBaseControl.ModelType == new_base.ModelType)
				{
					needsHeading = false;
					break;
				}
			}
			bool inGroup = false;
			if (needsHeading)
			{
				CutBaseSeparator cutBaseSeparator = new CutBaseSeparator();
				cutBaseSeparator.Size = new_base.Size;
				cutBaseSeparator.ModelType = new_base.ModelType;
				cutBaseSeparator.Height = 40.0;
				cutBaseSeparator.NameText.Text = new_base.PartsName;
				if (new_base.ModelType == ModelType.eModelTypeCylinder)
				{
					cutBaseSeparator.SizeText.Text = _2xLanguage.DiameterThickness + UnitConverter.f2mmStrFullmm(new_base.Size.X);
				}
				else if (new_base.ModelType == ModelType.eModelTypeRoundBoard)
				{
					cutBaseSeparator.SizeText.Text = _2xLanguage.DiameterThickness + UnitConverter.f2mmStrFullmm(new_base.Size.X) + "×" + UnitConverter.f2mmStrFullmm(new_base.Size.Z);
				}
				else
				{
					cutBaseSeparator.SizeText.Text = UnitConverter.f2mmStrFullmm(new_base.Size.X) + "×" + UnitConverter.f2mmStrFullmm(new_base.Size.Y);
				}
				StackPanel_CutBase.Children.Add(cutBaseSeparator);
				if (StackPanel_CutBase.Children.Count > 0)
				{
					StackPanel_CutBase.UpdateLayout();
				}
				CutBaseList.Add(cutBaseSeparator);
			}
			else
			{
				Vector3 size = Vector3.Zero;
				ModelType modelType = ModelType.eModelTypeLumber;
				string text = "";
				int elementIndex = 0;
				foreach (UIElement element in CutBaseList)
				{
					CutBaseControl elementBoard = element as CutBaseControl;
					cutBaseControl = elementBoard;
					if (elementBoard != null)
					{
						size = cutBaseControl.Size;
						modelType = cutBaseControl.ModelType;
						text = cutBaseControl.PartsName;
					}
					CutBaseSeparator elementSeparator = element as CutBaseSeparator;
					if (elementSeparator != null)
					{
						size = elementSeparator.Size;
						modelType = elementSeparator.ModelType;
						text = elementSeparator.NameText.Text;
					}
					if (!inGroup)
					{
						if (modelType == new_base.ModelType && text == new_base.PartsName)
						{
							if (new_base.ModelType != ModelType.eModelTypeRoundBoard)
							{
								if (size.X == new_base.Size.X && size.Y == new_base.Size.Y)
								{
									inGroup = true;
								}
							}
							else if (size.X == new_base.Size.X && size.Z == new_base.Size.Z)
							{
								inGroup = true;
							}
						}
					}
					else
					{
						if (modelType != new_base.ModelType || text != new_base.PartsName)
						{
							insertIndex = elementIndex;
							break;
						}
						if (new_base.ModelType != ModelType.eModelTypeRoundBoard)
						{
							if (size.X != new_base.Size.X || size.Y != new_base.Size.Y)
							{
								insertIndex = elementIndex;
								break;
							}
						}
						else if (size.X != new_base.Size.X || size.Z != new_base.Size.Z)
						{
							insertIndex = elementIndex;
							break;
						}
					}
					elementIndex++;
				}
			}
			if (inGroup && insertIndex > 0)
			{
				StackPanel_CutBase.Children.Insert(insertIndex, new_base);
				if (StackPanel_CutBase.Children.Count > 0)
				{
					StackPanel_CutBase.UpdateLayout();
				}
				CutBaseList.Insert(insertIndex, new_base);
			}
			else
			{
				StackPanel_CutBase.Children.Add(new_base);
				if (StackPanel_CutBase.Children.Count > 0)
				{
					StackPanel_CutBase.UpdateLayout();
				}
				CutBaseList.Add(new_base);
			}
		}

		
		/// <summary>
		/// Other-model version of AddParts, working only on OtherModels_CutBaseList with no
		/// headings and no panel. The size is always StandardSize, and a group is a run of boards
		/// with the same type, name, X and Y. It returns false when an existing board took the part
		/// and true when a new board was created.
		/// </summary>
		public bool AddOtherParts(CutPartsControl parts)
		{
			CutBaseControl cutBaseControl = null;
			CutBaseControl newBoard = null;
			Vector3 standardSize = parts.Object.StandardSize;
			bool result = false;
			foreach (UIElement element in OtherModels_CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null && cutBaseControl.Add(parts, true))
				{
					return result;
				}
			}
			int elementIndex = 0;
			int insertIndex = -1;
			

			// The new board is built before the walk because the walk compares each element
			// against newBoard.Size.
			newBoard = new CutBaseControl();
			newBoard.ModelType = GetModelType(parts.Object);
			newBoard.PartsName = parts.Object.CommentText;
			newBoard.Size = standardSize;
			newBoard.UnitPrice = GetUnitPrice(parts.Object);
			newBoard.HorizontalAlignment = HorizontalAlignment.Left;
			newBoard.CutOffset = m_CutOffset;
			newBoard.Zoom = m_Zoom;

			bool inGroup = false;
			Vector3 size = Vector3.Zero;
			ModelType modelType = ModelType.eModelTypeLumber;
			string text = "";
			// This list holds only boards, so each iteration reads fresh values, and the first
			// matching run decides where the new board goes.
			foreach (UIElement element in OtherModels_CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null)
				{
					size = cutBaseControl.Size;
					modelType = cutBaseControl.ModelType;
					text = cutBaseControl.PartsName;
				}
				
				if (!inGroup)
				{
					if (modelType == GetModelType(parts.Object) && text == parts.Object.CommentText && size.X == newBoard.Size.X && size.Y == newBoard.Size.Y)
					{
						inGroup = true;
					}
				}
				else
				{
					
					if (modelType != GetModelType(parts.Object) || text != parts.Object.CommentText)
					{
						insertIndex = elementIndex;
						break;
					}
					if (size.X != newBoard.Size.X || size.Y != newBoard.Size.Y)
					{
						insertIndex = elementIndex;
						break;
					}
				}
				elementIndex++;
			}
			// An insertIndex of -1 means the matching run reaches the end of the list, or that no
			// run matched; either way the board is appended.
			if (inGroup && insertIndex > 0)
			{
				newBoard.Add(parts, false);
				OtherModels_CutBaseList.Insert(insertIndex, newBoard);
			}
			else
			{
				newBoard.Add(parts, false);
				OtherModels_CutBaseList.Add(newBoard);
			}
			result = true;
			return result;
		}

		/// <summary>
		/// Places a ready-made other-model board after the first run of boards with the same type,
		/// name, X and Y, or at the end. Unlike AddOtherParts, it never merges into an existing
		/// board.
		/// </summary>
		public void AddOtherBase(CutBaseControl new_base)
		{
			CutBaseControl cutBaseControl = null;
			
			int elementIndex = 0;
			int insertIndex = -1;
			bool inGroup = false;
			Vector3 size = Vector3.Zero;
			ModelType modelType = ModelType.eModelTypeLumber;
			string text = "";
			foreach (UIElement element in OtherModels_CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null)
				{
					size = cutBaseControl.Size;
					modelType = cutBaseControl.ModelType;
					text = cutBaseControl.PartsName;
				}
				if (!inGroup)
				{
					if (modelType == new_base.ModelType && text == new_base.PartsName && size.X == new_base.Size.X && size.Y == new_base.Size.Y)
					{
						inGroup = true;
					}
				}
				else
				{
					if (modelType != new_base.ModelType || text != new_base.PartsName)
					{
						insertIndex = elementIndex;
						break;
					}
					if (size.X != new_base.Size.X || size.Y != new_base.Size.Y)
					{
						insertIndex = elementIndex;
						break;
					}
				}
				elementIndex++;
			}
			if (inGroup && insertIndex > 0)
			{
				OtherModels_CutBaseList.Insert(insertIndex, new_base);
				return;
			}
			OtherModels_CutBaseList.Add(new_base);
		}

		
		/// <summary>
		/// insertIndex is incremented before the test, so the comment goes just below the first heading
		/// with the same size and type. If no heading matches, nothing is inserted.
		/// </summary>
		public void AddComment(CutBaseComment new_comment, CutBaseSeparator base_separator)
		{
			int insertIndex = 0;
			foreach (UIElement element in CutBaseList)
			{
				insertIndex++;
				CutBaseSeparator cutBaseSeparator = element as CutBaseSeparator;
				// The heading is matched on Size and ModelType only; its name text is not
				// compared.
				if (cutBaseSeparator != null && cutBaseSeparator.Size == base_separator.Size && cutBaseSeparator.ModelType == base_separator.ModelType)
				{
					// The panel and the list are given the comment at the same index, just after
					// the matched heading.
					StackPanel_CutBase.Children.Insert(insertIndex, new_comment);
					if (StackPanel_CutBase.Children.Count > 0)
					{
						StackPanel_CutBase.UpdateLayout();
					}
					CutBaseList.Insert(insertIndex, new_comment);
					break;
				}
			}
			// Every board is laid out again because the comment pushes down the boards below it.
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl cutBaseControl = null;
				cutBaseControl = element as CutBaseControl;

				if (cutBaseControl != null)
				{
					cutBaseControl.LayoutRemake();
				}
			}
		}

		
		/// <summary>
		/// Inserts an empty comment directly above the first selected board and clears that board's
		/// selection. If no board is selected, nothing changes.
		/// </summary>
		public void AddComment()
		{
			CutBaseControl cutBaseControl = null;
			int selectedIndex = -1;
			for (int i = 0; i < CutBaseList.Count; i++)
			{
				CutBaseControl elementBoard = CutBaseList[i] as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null && cutBaseControl.IsSelected)
				{
					cutBaseControl.IsSelected = false;
					selectedIndex = i;
					break;
				}
			}
			if (selectedIndex < 0)
			{
				return;
			}
			CutBaseComment cutBaseComment = new CutBaseComment();
			cutBaseComment.SizeChanged += Comment_SizeChanged;
			// Inserting at the board's own index puts the comment before it and moves the board
			// down by one in both the panel and the list.
			StackPanel_CutBase.Children.Insert(selectedIndex, cutBaseComment);
			if (StackPanel_CutBase.Children.Count > 0)
			{
				StackPanel_CutBase.UpdateLayout();
			}
			CutBaseList.Insert(selectedIndex, cutBaseComment);
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null)
				{
					cutBaseControl.LayoutRemake();
				}
			}
			// A second layout pass picks up the positions changed by LayoutRemake before the
			// comment's edit step runs.
			if (StackPanel_CutBase.Children.Count > 0)
			{
				StackPanel_CutBase.UpdateLayout();
			}
			// Called last, after layout, with the parts canvas.
			cutBaseComment.textCommnet_Edited(CutList_Canvas);
		}

		
		/// <summary>
		/// Same placement as AddComment(): a page break is inserted above the first selected board,
		/// whose selection is cleared. There is no edit step and no size handler.
		/// </summary>
		public void AddNewPage()
		{
			CutBaseControl cutBaseControl = null;
			int selectedIndex = -1;
			for (int i = 0; i < CutBaseList.Count; i++)
			{
				CutBaseControl elementBoard = CutBaseList[i] as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null && cutBaseControl.IsSelected)
				{
					cutBaseControl.IsSelected = false;
					selectedIndex = i;
					break;
				}
			}
			if (selectedIndex < 0)
			{
				return;
			}
			CutBaseNewPage cutBaseNewPage = new CutBaseNewPage();
			StackPanel_CutBase.Children.Insert(selectedIndex, cutBaseNewPage);
			if (StackPanel_CutBase.Children.Count > 0)
			{
				StackPanel_CutBase.UpdateLayout();
			}
			CutBaseList.Insert(selectedIndex, cutBaseNewPage);
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null)
				{
					cutBaseControl.LayoutRemake();
				}
			}
			if (StackPanel_CutBase.Children.Count > 0)
			{
				StackPanel_CutBase.UpdateLayout();
			}
		}

		
		/// <summary>
		/// Passes the part to every panel board; each board handles the selection itself.
		/// </summary>
		public void Select(CutPartsControl parts)
		{
			CutBaseControl cutBaseControl = null;
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null)
				{
					cutBaseControl.Select(parts);
				}
			}
		}
		
		/// <summary>
		/// Hit-tests panel boards against a point in the coordinates that GetLocation returns.
		/// Every comment, page break and board is first marked unselected. A board whose box
		/// strictly contains the point is asked for a child at board-local coordinates. For
		/// example, a board at (100, 50) with the mouse at (130, 70) is searched at (30, 20). The
		/// loop does not stop at a hit, so a later hit overrides an earlier one. elementBase is
		/// written only when a child is found.
		/// </summary>
		public UIElement SearchParts(Point mouse, ref UIElement elementBase)
		{
			CutBaseControl cutBaseControl = null;
			CutBaseComment cutBaseComment = null;
			CutBaseNewPage cutBaseNewPage = null;
			UIElement result = null;
			foreach (UIElement element in CutBaseList)
			{
				cutBaseControl = (element as CutBaseControl);
				cutBaseComment = (element as CutBaseComment);
				cutBaseNewPage = (element as CutBaseNewPage);
				if (cutBaseComment != null)
				{
					cutBaseComment.IsSelected = false;
				}
				if (cutBaseNewPage != null)
				{
					cutBaseNewPage.IsSelected = false;
				}
				if (cutBaseControl != null)
				{
					Point location = cutBaseControl.GetLocation();
					cutBaseControl.IsSelected = false;
					double width = cutBaseControl.Width;
					double height = cutBaseControl.Height;
					if (mouse.X > location.X && mouse.X < location.X + width && mouse.Y > location.Y && mouse.Y < location.Y + height)
					{
						Point localMouse = new Point(mouse.X - location.X, mouse.Y - location.Y);
						result = cutBaseControl.SearchChild(localMouse);
						if (result != null)
						{
							cutBaseControl.IsSelected = true;
							elementBase = element;
						}
					}
				}
			}
			return result;
		}

		
		/// <summary>
		/// Returns the last board, comment or page break whose box strictly contains the point, and
		/// marks only that one selected. Boards are measured by Width and Height, comments and page
		/// breaks by ActualWidth and ActualHeight. Headings are never returned.
		/// </summary>
		public UIElement SearchElement(Point mouse)
		{
			UIElement result = null;
			CutBaseControl cutBaseControl = null;
			CutBaseComment cutBaseComment = null;
			CutBaseNewPage cutBaseNewPage = null;
			Point point = default(Point);
			double width = 0.0;
			double height = 0.0;
			foreach (UIElement element in CutBaseList)
			{
				cutBaseControl = (element as CutBaseControl);
				cutBaseComment = (element as CutBaseComment);
				cutBaseNewPage = (element as CutBaseNewPage);
				if (cutBaseControl != null)
				{
					cutBaseControl.IsSelected = false;
					point = cutBaseControl.GetLocation();
					width = cutBaseControl.Width;
					height = cutBaseControl.Height;
				}
				if (cutBaseComment != null)
				{
					cutBaseComment.IsSelected = false;
					point = cutBaseComment.GetLocation();
					width = cutBaseComment.ActualWidth;
					height = cutBaseComment.ActualHeight;
				}
				if (cutBaseNewPage != null)
				{
					cutBaseNewPage.IsSelected = false;
					point = cutBaseNewPage.GetLocation();
					width = cutBaseNewPage.ActualWidth;
					height = cutBaseNewPage.ActualHeight;
				}
				if ((cutBaseControl != null || cutBaseComment != null || cutBaseNewPage != null) && mouse.X > point.X && mouse.X < point.X + width && mouse.Y > point.Y && mouse.Y < point.Y + height)
				{
					result = element;
					if (cutBaseControl != null)
					{
						cutBaseControl.IsSelected = true;
					}
					if (cutBaseComment != null)
					{
						cutBaseComment.IsSelected = true;
					}
					if (cutBaseNewPage != null)
					{
						cutBaseNewPage.IsSelected = true;
					}
				}
			}
			return result;
		}

		
		/// <summary>
		/// Returns the first comment under the point, or null. Unlike the other searches, it leaves
		/// every selection flag alone.
		/// </summary>
		public UIElement SearchComment(Point mouse)
		{
			CutBaseComment cutBaseComment = null;
			foreach (UIElement element in CutBaseList)
			{
				cutBaseComment = (element as CutBaseComment);
				if (cutBaseComment != null)
				{
					Point location = cutBaseComment.GetLocation();
					double actualWidth = cutBaseComment.ActualWidth;
					double actualHeight = cutBaseComment.ActualHeight;
					if (mouse.X > location.X && mouse.X < location.X + actualWidth && mouse.Y > location.Y && mouse.Y < location.Y + actualHeight)
					{
						return cutBaseComment;
					}
				}
			}
			return null;
		}

		
		/// <summary>
		/// Drags a part. Parts of round boards never move. If the mouse is over the part's own
		/// board, SnapSearch repositions it there and the method returns. Otherwise the first other
		/// board under the mouse whose SnapSearch accepts the part becomes the target. The part is
		/// then removed from its source board, which is dropped if it becomes empty. If no board
		/// accepts, PartsSeparate may give the part a board of its own.
		/// </summary>
		public void Move(CutPartsControl parts, Point mouse, Point location)
		{
			CutBaseControl targetBoard = null;
			CutBaseControl sourceBoard = null;
			CutBaseControl board = null;
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				board = elementBoard;
				if (elementBoard != null && board.IsChild(parts))
				{
					sourceBoard = board;
					break;
				}
			}
			if (sourceBoard.ModelType == ModelType.eModelTypeRoundBoard)
			{
				return;
			}
			foreach (UIElement element in CutBaseList)
			{
				board = (element as CutBaseControl);
				if (board != null)
				{
					Point boardLocation = board.GetLocation();
					double width = board.Width;
					double height = board.Height;
					if (mouse.X > boardLocation.X && mouse.X < boardLocation.X + width && mouse.Y > boardLocation.Y && mouse.Y < boardLocation.Y + height)
					{
						if (!board.IsChild(parts))
						{
							// A board under the mouse that rejects the part is passed over, so a
							// board further down the list can still be tried.
							if (!board.SnapSearch(parts, mouse, location))
							{
								continue;
							}
							targetBoard = board;
							break;
						}
						board.SnapSearch(parts, mouse, location);
						return;
					}
				}
			}
			double shift;
			if (targetBoard != null)
			{
				
				Point oldTargetLocation = targetBoard.GetLocation();
				foreach (UIElement element in CutBaseList)
				{
					CutBaseControl elementBoard = element as CutBaseControl;
					board = elementBoard;
					if (elementBoard != null && board.Remove(parts))
					{
						if (board.ChildCount == 0)
						{
							// An emptied source board leaves both the list and the panel, which
							// moves every later element up.
							CutBaseList.Remove(board);
							StackPanel_CutBase.Children.Remove(board);
							if (StackPanel_CutBase.Children.Count > 0)
							{
								StackPanel_CutBase.UpdateLayout();
							}
						}
						break;
					}
				}
				// Removing the source board can lift the target. Example: with an emptied board
				// 120 tall above it, the target moves from Y 500 to 380, so shift is 120 and the
				// drop point is moved up by the same amount before snapping.
				shift = oldTargetLocation.Y - targetBoard.GetLocation().Y;
				location.Y -= shift;
				targetBoard.Add(parts, false);
				targetBoard.SnapSearch(parts, mouse, location);
				foreach (UIElement element in CutBaseList)
				{
					CutBaseControl elementBoard = element as CutBaseControl;
					board = elementBoard;
					if (elementBoard != null)
					{
						board.LayoutRemake();
					}
				}
			}
			else
			{
				if (sourceBoard != null)
				{
					PartsSeparate(parts, sourceBoard);
				}
			}
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				board = elementBoard;
				if (elementBoard != null)
				{
					board.LayoutRemake();
				}
			}
		}
		
		/// <summary>
		/// Moves a part from a board with more than one part onto a new board of its own, but only
		/// after the user answers Yes. The new board takes its size from the part (cylinders take X
		/// and Y from Size) and its price from the model. It goes at the end of the first run
		/// matching the full size vector, type and name, or else at the end of the list, with no
		/// new heading. All panel boards are laid out again whether or not the user agreed.
		/// </summary>
		public void PartsSeparate(CutPartsControl parts, CutBaseControl from_base)
		{
			CutBaseControl newBoard = null;
			CutBaseControl board = null;
			if (from_base.ChildCount > 1 && MessageBox.Show(caDiy3D.Properties.Resources.CutListManagerMoveMsg, caDiy3D.Properties.Resources.CutListManagerMoveMsgTtl, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
			{
				from_base.Remove(parts);
				newBoard = new CutBaseControl();
				newBoard.ModelType = from_base.ModelType;
				newBoard.PartsName = from_base.PartsName;
				newBoard.Size = parts.Object.StandardSize;
				newBoard.UnitPrice = parts.Object.UnitPrice;
				newBoard.HorizontalAlignment = HorizontalAlignment.Left;
				newBoard.CutOffset = m_CutOffset;
				newBoard.Zoom = m_Zoom;
				if (newBoard.ModelType == ModelType.eModelTypeCylinder)
				{
					Vector3 size = newBoard.Size;
					size.X = parts.Object.Size.X;
					size.Y = parts.Object.Size.Y;
					newBoard.Size = size;
				}
				bool inGroup = false;
				int elementIndex = 0;
				int insertIndex = -1;
				Vector3 elementSize = Vector3.Zero;
				ModelType modelType = ModelType.eModelTypeLumber;
				string text = "";
				foreach (UIElement element in CutBaseList)
				{
					CutBaseControl elementBoard = element as CutBaseControl;
					board = elementBoard;
					if (elementBoard != null)
					{
						elementSize = board.Size;
						modelType = board.ModelType;
						text = board.PartsName;
					}
					CutBaseSeparator cutBaseSeparator = element as CutBaseSeparator;
					if (cutBaseSeparator != null)
					{
						elementSize = cutBaseSeparator.Size;
						modelType = cutBaseSeparator.ModelType;
						text = cutBaseSeparator.NameText.Text;
					}
					if (!inGroup)
					{
						// Here the whole Vector3 is compared, not just X and Y as in AddParts.
						if (elementSize == newBoard.Size && modelType == newBoard.ModelType && text == newBoard.PartsName)
						{
							inGroup = true;
						}
					}
					else
					{
						
						if (elementSize != newBoard.Size || modelType != newBoard.ModelType || text != newBoard.PartsName)
						{
							insertIndex = elementIndex;
							break;
						}
					}
					elementIndex++;
				}
				if (inGroup && insertIndex > 0)
				{
					StackPanel_CutBase.Children.Insert(insertIndex, newBoard);
					if (StackPanel_CutBase.Children.Count > 0)
					{
						StackPanel_CutBase.UpdateLayout();
					}
					newBoard.Add(parts, false);
					CutBaseList.Insert(insertIndex, newBoard);
				}
				else
				{
					StackPanel_CutBase.Children.Add(newBoard);
					if (StackPanel_CutBase.Children.Count > 0)
					{
						StackPanel_CutBase.UpdateLayout();
					}
					newBoard.Add(parts, false);
					CutBaseList.Add(newBoard);
				}
			}
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				board = elementBoard;
				if (elementBoard != null)
				{
					board.LayoutRemake();
				}
			}
		}

		
		/// <summary>
		/// Removes one scene model's parts from the boards. In each list, the loop stops at the
		/// first board that deleted the model and was left empty. Panel boards are dropped through
		/// RemoveBase, and other-model boards are simply removed from their list. Afterwards every
		/// panel board is laid out again.
		/// </summary>
		public void Delete(SceneObject model)
		{
			CutBaseControl cutBaseControl = null;
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null && cutBaseControl.Delete(model, CutList_Canvas) && cutBaseControl.ChildCount == 0)
				{
					RemoveBase(cutBaseControl);
					break;
				}
			}
			foreach (UIElement element in OtherModels_CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null && cutBaseControl.Delete(model, OtherModels_Canvas) && cutBaseControl.ChildCount == 0)
				{
					OtherModels_CutBaseList.Remove(cutBaseControl);
					break;
				}
			}
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null)
				{
					cutBaseControl.LayoutRemake();
				}
			}
		}
		
		/// <summary>
		/// Brings both lists in line with the scene. Every board's Alive flag is cleared first, and
		/// then each qualifying model (material, not Dummy, not NoAggregated) is checked against
		/// the boards and added if not found. DeleteDieParts then runs on every board, and boards
		/// it reports false for are removed. When both lists are empty, every qualifying model is
		/// simply added. RefreshAggregateList always runs at the end.
		/// </summary>
		public void MatchCheck(List<SceneObject> SceneModels, ProgressBar progress_bar)
		{
			CutBaseControl cutBaseControl = null;
			bool changed = false;
			foreach (UIElement element in CutBaseList)
			{
				cutBaseControl = (element as CutBaseControl);
				if (cutBaseControl != null)
				{
					cutBaseControl.Alive = false;
				}
			}
			foreach (UIElement element in OtherModels_CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null)
				{
					cutBaseControl.Alive = false;
				}
			}
		
			bool listed = false;
			if (CutBaseList.Count > 0)
			{
				foreach (SceneObject model in SceneModels)
				{
					listed = false;
					if (ModelUtility.IsMaterialModel(model) && !model.Dummy && !model.NoAggregated)
					{
						CutPartsControl cutPartsControl = new CutPartsControl();
						cutPartsControl.CutID = model.UniqueID;
						cutPartsControl.Object = model;
						cutPartsControl.LayerColor = GetLayerModelColor(model.Layer);
						// A model goes to the panel boards when its type is neither diy material
						// nor polygon and IsCutListBoolean holds; otherwise it goes to the
						// other-model boards.
						if (GetModelType(model) != ModelType.eModelTypeDiyMaterial && GetModelType(model) != ModelType.eModelTypePolygon && ModelUtility.IsCutListBoolean(model))
						{
							CutBaseSeparator cutBaseSeparator = null;
							// cutBaseSeparator tracks the latest heading seen, so IsObject gets
							// the heading of the board's own group. Boards that come before any
							// heading are not checked.
							foreach (UIElement element in CutBaseList)
							{
								if (element is CutBaseSeparator)
								{
									cutBaseSeparator = (element as CutBaseSeparator);
								}
								CutBaseControl elementBoard = element as CutBaseControl;
								cutBaseControl = elementBoard;
								if (elementBoard != null && cutBaseSeparator != null && cutBaseControl.IsObject(model, CutList_Canvas, cutBaseSeparator))
								{
									listed = true;
									break;
								}
								ModelUtility.DoEvents();
							}
							if (!listed)
							{
								// Add places the part and lays out the panel boards; the part is
								// then put on the parts canvas.
								Add(cutPartsControl);
								CutList_Canvas.Children.Add(cutPartsControl);
								changed = true;
							}
							ModelUtility.DoEvents();
						}
						else
						{
							foreach (UIElement element in OtherModels_CutBaseList)
							{
								CutBaseControl elementBoard = element as CutBaseControl;
								cutBaseControl = elementBoard;
								if (elementBoard != null && cutBaseControl.IsOtherModelsObject(model, cutBaseControl))
								{
									listed = true;
									break;
								}
								ModelUtility.DoEvents();
							}
							if (!listed)
							{
								AddOtherParts(cutPartsControl);
								OtherModels_Canvas.Children.Add(cutPartsControl);
								changed = true;
							}
							ModelUtility.DoEvents();
						}
					}
				}
				// The loop walks backwards so that removing a board does not shift the indexes
				// still to be visited.
				for (int i = CutBaseList.Count - 1; i >= 0; i--)
				{
					cutBaseControl = (CutBaseList[i] as CutBaseControl);
					if (cutBaseControl != null)
					{
						if (!cutBaseControl.DeleteDieParts(CutList_Canvas))
						{
							changed = true;
							if (!RemoveBase(cutBaseControl))
							{
								i--;
							}
						}
						if (CutBaseList.Count == 0)
						{
							break;
						}
						ModelUtility.DoEvents();
					}
				}
				// Same backward sweep for other-model boards; here a board is removed from the
				// list directly.
				for (int j = OtherModels_CutBaseList.Count - 1; j >= 0; j--)
				{
					CutBaseControl elementBoard = OtherModels_CutBaseList[j] as CutBaseControl;
					cutBaseControl = elementBoard;
					if (elementBoard != null && !cutBaseControl.DeleteDieParts(OtherModels_Canvas))
					{
						changed = true;
						OtherModels_CutBaseList.Remove(cutBaseControl);
					}
					if (OtherModels_CutBaseList.Count == 0)
					{
						break;
					}
					ModelUtility.DoEvents();
				}
			}
			else if (OtherModels_CutBaseList.Count > 0)
			{
				foreach (SceneObject model in SceneModels)
				{
					listed = false;
					if (ModelUtility.IsMaterialModel(model) && !model.Dummy && !model.NoAggregated)
					{
						CutPartsControl cutPartsControl = new CutPartsControl();
						cutPartsControl.CutID = model.UniqueID;
						cutPartsControl.Object = model;
						cutPartsControl.LayerColor = GetLayerModelColor(model.Layer);
						foreach (UIElement element in OtherModels_CutBaseList)
						{
							CutBaseControl elementBoard = element as CutBaseControl;
							cutBaseControl = elementBoard;
							if (elementBoard != null && cutBaseControl.IsOtherModelsObject(model, cutBaseControl))
							{
								listed = true;
								break;
							}
							ModelUtility.DoEvents();
						}
						// Each model is checked only against the other-model boards, because the
						// panel list is empty in this branch; models that qualify for the cut list
						// are then placed with Add.
						if (!listed && model.ModelType != ModelType.eModelTypeDiyMaterial && model.ModelType != ModelType.eModelTypePolygon && ModelUtility.IsCutListBoolean(model))
						{
							Add(cutPartsControl);
							CutList_Canvas.Children.Add(cutPartsControl);
							changed = true;
						}
						else if (!listed)
						{
							AddOtherParts(cutPartsControl);
							OtherModels_Canvas.Children.Add(cutPartsControl);
							changed = true;
						}
						ModelUtility.DoEvents();
					}
				}
				for (int k = OtherModels_CutBaseList.Count - 1; k >= 0; k--)
				{
					CutBaseControl elementBoard = OtherModels_CutBaseList[k] as CutBaseControl;
					cutBaseControl = elementBoard;
					if (elementBoard != null && !cutBaseControl.DeleteDieParts(OtherModels_Canvas))
					{
						changed = true;
						OtherModels_CutBaseList.Remove(cutBaseControl);
					}
					if (OtherModels_CutBaseList.Count == 0)
					{
						break;
					}
					ModelUtility.DoEvents();
				}
			}
			else
			{
				// With both lists empty, no lookup is needed. AddParts is called without the
				// per-part relayout that Add would do, and the single relayout below covers it
				// because changed is set.
				foreach (SceneObject model in SceneModels)
				{
					CutPartsControl cutPartsControl = new CutPartsControl();
					cutPartsControl.CutID = model.UniqueID;
					cutPartsControl.Object = model;
					cutPartsControl.LayerColor = GetLayerModelColor(model.Layer);
					if (ModelUtility.IsMaterialModel(model) && !model.Dummy && !model.NoAggregated)
					{
						if (model.ModelType != ModelType.eModelTypeDiyMaterial && model.ModelType != ModelType.eModelTypePolygon && ModelUtility.IsCutListBoolean(model))
						{
							AddParts(cutPartsControl);
							CutList_Canvas.Children.Add(cutPartsControl);
						}
						else
						{
							AddOtherParts(cutPartsControl);
							OtherModels_Canvas.Children.Add(cutPartsControl);
						}
						changed = true;
					}
					ModelUtility.DoEvents();
				}
			}
			// Boards are laid out only if something was added or removed. The progress bar gets a
			// layout pass after each element.
			if (changed)
			{
				foreach (UIElement element in CutBaseList)
				{
					CutBaseControl elementBoard = element as CutBaseControl;
					cutBaseControl = elementBoard;
					if (elementBoard != null)
					{
						cutBaseControl.LayoutRemake();
					}
					progress_bar.UpdateLayout();
				}
				ModelUtility.DoEvents();
			}
			// Runs whether or not anything changed.
			RefreshAggregateList(SceneModels);
		}
		
		/// <summary>
		/// Empties every board and then both canvases, both lists, the panel and CutList, and
		/// resets CutPartsIndex to 0. Initialize must have run, since the panel, the parts canvas
		/// and CutList are used.
		/// </summary>
		public void Clear()
		{
			CutBaseControl cutBaseControl = null;
			CutPartsIndex = 0;
			foreach (UIElement element in CutBaseList)
			{
				cutBaseControl = (element as CutBaseControl);
				if (cutBaseControl != null)
				{
					cutBaseControl.Clear();
				}
			}
			CutList_Canvas.Children.Clear();
			OtherModels_Canvas.Children.Clear();
			CutBaseList.Clear();
			OtherModels_CutBaseList.Clear();
			StackPanel_CutBase.Children.Clear();
			StackPanel_CutBase.UpdateLayout();
			CutList.Clear();
		}
		
		/// <summary>
		/// Offers the top-bottom flip to each panel board in order and stops at the first one that
		/// returns true.
		/// </summary>
		public void ReverceTB()
		{
			CutBaseControl cutBaseControl = null;
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null && cutBaseControl.ReverceTB())
				{
					return;
				}
			}
		}
		
		public void ReverceLR()
		{
			CutBaseControl cutBaseControl = null;
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null && cutBaseControl.ReverceLR())
				{
					return;
				}
			}
		}
		
		/// <summary>
		/// Same first-board-wins pattern; only the board that rotated is laid out again.
		/// </summary>
		public void Rotation90()
		{
			CutBaseControl cutBaseControl = null;
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null)
				{
					
					if (cutBaseControl.Rotation90())
					{
						cutBaseControl.LayoutRemake();
						return;
					}
				}
			}
		}
		
		/// <summary>
		/// Returns at once if the zoom is unchanged. Otherwise it sets the zoom on every panel
		/// board and then runs layout and LayoutRemake twice in that order. Other-model boards keep
		/// their old zoom, and new boards take m_Zoom.
		/// </summary>
		public void Zoom(int value)
		{
			CutBaseControl cutBaseControl = null;
			if (m_Zoom == (float)value)
			{
				return;
			}
			m_Zoom = (float)value;
			foreach (UIElement element in CutBaseList)
			{
				cutBaseControl = (element as CutBaseControl);
				if (cutBaseControl != null)
				{
					cutBaseControl.Zoom = m_Zoom;
				}
			}
			if (StackPanel_CutBase.Children.Count > 0)
			{
				StackPanel_CutBase.UpdateLayout();
			}
			foreach (UIElement element in CutBaseList)
			{
				cutBaseControl = (element as CutBaseControl);
				if (cutBaseControl != null)
				{
					cutBaseControl.LayoutRemake();
				}
			}
			if (StackPanel_CutBase.Children.Count > 0)
			{
				StackPanel_CutBase.UpdateLayout();
			}
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl elementBoard = element as CutBaseControl;
				cutBaseControl = elementBoard;
				if (elementBoard != null)
				{
					cutBaseControl.LayoutRemake();
				}
			}
		}

		
		/// <summary>
		/// Copies main_base's thickness (Size.Z) and UnitPrice to every other panel board with the
		/// same X and Y, and lays out each board it changes. Boards are compared by Equals, so
		/// main_base itself is left alone.
		/// </summary>
		public void ArrangeBase(CutBaseControl main_base)
		{
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl cutBaseControl = null;
				bool adjusted = false;
				if ((cutBaseControl = (element as CutBaseControl)) != null)
				{
					if (cutBaseControl.Size.X != main_base.Size.X || cutBaseControl.Size.Y != main_base.Size.Y)
					{
						if (adjusted)
						{
							return;
						}
					}
					else if (!cutBaseControl.Equals(main_base))
					{
						Vector3 size = cutBaseControl.Size;
						size.Z = main_base.Size.Z;
						cutBaseControl.Size = size;
						cutBaseControl.UnitPrice = main_base.UnitPrice;
						cutBaseControl.LayoutRemake();
						adjusted = true;
					}
				}
			}
		}

		
		/// <summary>
		/// Swaps an element with the one above it in both the list and the panel. It returns false
		/// when the element is first or not found (index 0 or -1), or when the element above is a
		/// heading, so nothing crosses a heading from below. With precheck true, it only reports
		/// whether the swap is possible.
		/// </summary>
		public bool ExchangeUpperElement(UIElement own_element, bool precheck)
		{
			int index = CutBaseList.IndexOf(own_element);
			if (index <= 0)
			{
				return false;
			}
			UIElement element = CutBaseList[index - 1];
			CutBaseSeparator cutBaseSeparator = element as CutBaseSeparator;
			CutBaseControl neighbourBoard = element as CutBaseControl;
			CutBaseControl ownBoard = own_element as CutBaseControl;
			if (cutBaseSeparator == null)
			{
				if (!precheck)
				{
					CutBaseList.RemoveAt(index);
					CutBaseList.Insert(index - 1, own_element);
					StackPanel_CutBase.Children.RemoveAt(index);
					StackPanel_CutBase.Children.Insert(index - 1, own_element);
					if (StackPanel_CutBase.Children.Count > 0)
					{
						StackPanel_CutBase.UpdateLayout();
					}
					if (neighbourBoard != null)
					{
						neighbourBoard.LayoutRemake();
					}
					if (ownBoard != null)
					{
						ownBoard.LayoutRemake();
					}
				}
				return true;
			}
			return false;
		}

		
		/// <summary>
		/// Swaps an element with the one below it, with the same precheck behaviour. It returns
		/// false when the element is last or when the next element is a heading.
		/// </summary>
		public bool ExchangeLowerElement(UIElement own_element, bool precheck)
		{
			int index = CutBaseList.IndexOf(own_element);
			if (index == CutBaseList.Count - 1)
			{
				return false;
			}
			UIElement element = CutBaseList[index + 1];
			CutBaseSeparator cutBaseSeparator = element as CutBaseSeparator;
			CutBaseControl neighbourBoard = element as CutBaseControl;
			CutBaseControl ownBoard = own_element as CutBaseControl;
			if (cutBaseSeparator == null)
			{
				if (!precheck)
				{
					CutBaseList.RemoveAt(index);
					CutBaseList.Insert(index + 1, own_element);
					StackPanel_CutBase.Children.RemoveAt(index);
					StackPanel_CutBase.Children.Insert(index + 1, own_element);
					if (StackPanel_CutBase.Children.Count > 0)
					{
						StackPanel_CutBase.UpdateLayout();
					}
					if (neighbourBoard != null)
					{
						neighbourBoard.LayoutRemake();
					}
					if (ownBoard != null)
					{
						ownBoard.LayoutRemake();
					}
				}
				return true;
			}
			return false;
		}

		
		/// <summary>
		/// own_element must be in CutBaseList. Otherwise IndexOf gives -1 and RemoveAt(-1) throws
		/// ArgumentOutOfRangeException. Removing at one index from both the list and the panel
		/// keeps them aligned.
		/// </summary>
		public void DeleteElement(UIElement own_element)
		{
			int index = CutBaseList.IndexOf(own_element);
			CutBaseList.RemoveAt(index);
			StackPanel_CutBase.Children.RemoveAt(index);
			if (StackPanel_CutBase.Children.Count > 0)
			{
				StackPanel_CutBase.UpdateLayout();
			}
			CutBaseControl cutBaseControl = null;
			foreach (UIElement element in CutBaseList)
			{
				cutBaseControl = (element as CutBaseControl);
				if (cutBaseControl != null)
				{
					cutBaseControl.LayoutRemake();
				}
			}
		}
		
		/// <summary>
		/// Rebuilds CutList from scratch and sets its cost. Panel boards are gathered in runs that
		/// end at each heading, and each run is totalled with the heading that opened it. Example:
		/// [H1, B1, B2, H2, B3] gives (B1, B2 with H1) and then (B3 with H2). Other-model boards
		/// are totalled as one batch, then the screws in SceneModels.
		/// </summary>
		public void RefreshAggregateList(List<SceneObject> SceneModels)
		{
			if (PauseAggregateList)
			{
				return;
			}
			CutBaseControl cutBaseControl = null;
			CutBaseSeparator groupHeading = null;
			CutBaseSeparator elementHeading = null;
			float totalCost = 0f;
			List<CutBaseControl> list = new List<CutBaseControl>();
			CutList.Clear();
			foreach (UIElement element in CutBaseList)
			{
				if ((elementHeading = (element as CutBaseSeparator)) != null)
				{
					if (list.Count > 0)
					{
						// The run collected so far belongs to the previous heading, so it is
						// totalled before groupHeading moves on to the new one.
						totalCost += CreateAggregateListItem(list, groupHeading);
						groupHeading = elementHeading;
						// Clearing matters when groupHeading was null, because
						// CreateAggregateListItem then returns without emptying the list. Boards
						// before any heading therefore add nothing.
						list.Clear();
					}
					else
					{
						groupHeading = elementHeading;
					}
				}
				if ((cutBaseControl = (element as CutBaseControl)) != null)
				{
					list.Add(cutBaseControl);
				}
			}
			// The final run is totalled here because no heading follows it.
			totalCost += CreateAggregateListItem(list, groupHeading);
			List<CutBaseControl> otherBoards = new List<CutBaseControl>();
			cutBaseControl = null;
			foreach (UIElement element in OtherModels_CutBaseList)
			{
				cutBaseControl = (element as CutBaseControl);
				if (cutBaseControl != null)
				{
					otherBoards.Add(cutBaseControl);
				}
			}
			totalCost += CreateAggregateListItem(otherBoards);
			// Screws go into a fresh list because ScrewModelAggregate empties whatever list it is
			// given; SceneModels itself is not changed.
			List<SceneObject> screws = new List<SceneObject>();
			foreach (SceneObject item in SceneModels)
			{
				if (item.ModelType == ModelType.eModelTypeScrew)
				{
					screws.Add(item);
				}
			}
			totalCost += ScrewModelAggregate(screws);
			CutList.Cost = totalCost;
		}

	

		/// <summary>
		/// Adds one CutList line per distinct combination of exact Size, UnitPrice and item type,
		/// named after the heading, and returns the sum of what CutList.Add returns. Example:
		/// boards of sizes A, A and B with equal price and type give a line for A with count 2 and
		/// a line for B with count 1. A null heading returns 0 and leaves the list untouched;
		/// otherwise base_list ends empty.
		/// </summary>
		public float CreateAggregateListItem(List<CutBaseControl> base_list, CutBaseSeparator separator)
		{
			if (separator == null)
			{
				return 0f;
			}
			float result = 0f;
			// The loop always ends, because base_list[0] matches itself and is removed on every
			// pass.
			while (base_list.Count > 0)
			{
				Vector3 size = base_list[0].Size;
				float unitPrice = base_list[0].UnitPrice;
				string itemType = GetItemType(base_list[0]);
				int boardCount = 0;
				List<CutBaseControl> list = new List<CutBaseControl>();
				foreach (CutBaseControl cutBase in base_list)
				{
					bool item = size == cutBase.Size && unitPrice == cutBase.UnitPrice && itemType == GetItemType(cutBase);
					if (item)
					{
						boardCount++;
						list.Add(cutBase);
					}
				}
				string cutName = separator.NameText.Text;
				string sizeText = UnitConverter.f2mmStr(size.X) + _2xSystem.LumberModeKeySymbol + UnitConverter.f2mmStr(size.Y) + _2xSystem.LumberModeKeySymbol + UnitConverter.f2mmStr(size.Z);
				// Round boards list their sizes in X, Z, Y order; every other type uses X, Y, Z.
				if (separator.ModelType == ModelType.eModelTypeRoundBoard)
				{
					sizeText = UnitConverter.f2mmStr(size.X) + _2xSystem.LumberModeKeySymbol + UnitConverter.f2mmStr(size.Z) + _2xSystem.LumberModeKeySymbol + UnitConverter.f2mmStr(size.Y);
				}
				result += CutList.Add(cutName, sizeText, unitPrice, boardCount, list);
				// The loop runs from the end so that RemoveAt does not skip elements still to be
				// checked.
				for (int i = base_list.Count; i > 0; i--)
				{
					string item = GetItemType(base_list[i - 1]);
					if (size == base_list[i - 1].Size && unitPrice == base_list[i - 1].UnitPrice && itemType == item)
					{
						base_list.RemoveAt(i - 1);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Counts screws by name, size, price and length, weighting each model by its layout. For
		/// example, one 2-screw layout plus one 4-screw layout of the same screw gives 6. It empties
		/// the list it is given.
		/// </summary>
		public float ScrewModelAggregate(List<SceneObject> OtherModels)
		{
			int matchCount = 0;
			int screwCount = 0;
			float result = 0f;
			List<SceneObject> list = new List<SceneObject>();
			while (OtherModels.Count != 0)
			{
				// Each pass takes the first remaining model as the key for one line and then drops
				// every model that matches that key.
				SceneObject model = OtherModels[0];
				ScrewObject screw = model as ScrewObject;
				screwCount = 0;
				foreach (SceneObject item in OtherModels)
				{
					if (screw == null)
					{
						break;
					}
					if (item.ModelType == ModelType.eModelTypeScrew)
					{
						ScrewObject itemScrew = item as ScrewObject;
						// This loop counts the screws that this line lists: same name, size, price
						// and length.
						if (screw.ScrewLength == itemScrew.ScrewLength && item.CommentText == model.CommentText && item.StandardSize.Equals(model.StandardSize) && item.Price == model.Price)
						{
							switch(itemScrew.ScrewLayout)
							{
								case ScrewLayout.eScrewLayout1:
									screwCount++;
								
								break;
								case ScrewLayout.eScrewLayout2:
									screwCount += 2;
								
								break;
								case ScrewLayout.eScrewLayout3A:
								case ScrewLayout.eScrewLayout3B:
									screwCount += 3;
								
								break;
								case ScrewLayout.eScrewLayout4:
									screwCount += 4;
								
								break;
								case ScrewLayout.eScrewLayout5:
									screwCount += 5;
								break;
							}
							
							
						}
					}
				}
				// Remove deletes the first occurrence of model, which is the element at index 0.
				OtherModels.Remove(model);
				matchCount = 1;
				list.Clear();
				// list starts as every remaining model, and those matching the key are taken out
				// below, so it ends holding only the models for later lines.
				foreach (SceneObject item in OtherModels)
				{
					list.Add(item);
				}
				foreach (SceneObject item in OtherModels)
				{
					if (GetModelType(item) == GetModelType(model) && item.CommentText == model.CommentText && item.StandardSize.Equals(model.StandardSize) && item.Price == model.Price)
					{
						ScrewObject itemScrew = item as ScrewObject;
						if (screw.ScrewLength == itemScrew.ScrewLength)
						{
							list.Remove(item);
							matchCount++;
						}
					}
				}
				string cutName = model.CommentText;
				string sizeText = UnitConverter.f2mmStr(model.StandardSize.X) + _2xSystem.LumberModeKeySymbol + UnitConverter.f2mmStr(model.StandardSize.Y) + _2xSystem.LumberModeKeySymbol + UnitConverter.f2mmStr(model.StandardSize.Z);
				if (cutName != "")
				{
					// ScrewLength is multiplied by 1000 before the millimetre suffix is added, so
					// a length of 0.045 is shown as 45. The suffix is added only when the name is
					// not empty.
					cutName = cutName + CommonLanguage.TitleSymbolScrewLength + (screw.ScrewLength * 1000f).ToString() + CommonLanguage.Millimeters;
				}
				sizeText = "";
				result += CutList.Add_Screw(cutName, sizeText, screwCount);
				// OtherModels is replaced by the unmatched models, so the while loop ends once
				// every key has its line.
				OtherModels.Clear();
				foreach (SceneObject item in list)
				{
					OtherModels.Add(item);
				}
			}
			return result;
		}

		
		/// <summary>
		/// Sets each part's colour again from its model's current layer. Only panel boards are
		/// updated.
		/// </summary>
		public void LayerColorChange()
		{
			CutBaseControl cutBaseControl = null;
			foreach (UIElement element in CutBaseList)
			{
				if ((cutBaseControl = (element as CutBaseControl)) != null)
				{
					foreach (CutPartsControl cutPartsControl in cutBaseControl.PartsList)
					{
						cutPartsControl.LayerColor = GetLayerModelColor(cutPartsControl.Object.Layer);
					}
				}
			}
		}
		
		/// <summary>
		/// Passes the mode to every panel board; other-model boards are not changed.
		/// </summary>
		public void LayerColorMode(bool mode)
		{
			CutBaseControl cutBaseControl = null;
			foreach (UIElement element in CutBaseList)
			{
				if ((cutBaseControl = (element as CutBaseControl)) != null)
				{
					cutBaseControl.LayerColorMode(mode);
				}
			}
		}
	}
}
