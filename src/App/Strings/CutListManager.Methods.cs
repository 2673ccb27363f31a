using OpenTK;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using caDiy3D;

namespace App.Strings
{
	internal partial class CutListManager
	{
		/// <summary>
		/// A comment that grows or shrinks moves the boards below it, so their parts follow.
		/// </summary>
		private void Comment_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			foreach (UIElement element in CutBaseList)
			{
				CutBaseControl cutBaseControl = element as CutBaseControl;
				if (cutBaseControl != null)
				{
					cutBaseControl.LayoutRemake();
				}
			}
		}

		/// <summary>
		/// Gives the part the model with the saved UniqueID; false when the drawing has none.
		/// </summary>
		private bool FindModel(List<SceneObject> models, int cutID, CutPartsControl parts)
		{
			foreach (SceneObject model in models)
			{
				if (model.UniqueID == cutID)
				{
					parts.CutID = cutID;
					parts.Object = model;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 集計上の種別: a boolean result counts as the material it was made from.
		/// </summary>
		public static ModelType GetModelType(SceneObject model)
		{
			BooleanModel boolean = model as BooleanModel;
			if (boolean != null)
			{
				return boolean.OriginalModelType;
			}
			return model.ModelType;
		}

		private float GetUnitPrice(SceneObject model)
		{
			return model.UnitPrice;
		}

		private string GetItemType(CutBaseControl cutBase)
		{
			return cutBase.ModelType.ToString();
		}

		/// <summary>
		/// The colour of the model's layer in the layer list, read by property name as a binding
		/// reads it; null when the layer is not listed.
		/// </summary>
		private Brush GetLayerModelColor(int layer)
		{
			if (ListPageList == null)
			{
				return null;
			}
			foreach (object item in ListPageList.Items)
			{
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
				PropertyDescriptor id = properties["LayerID"];
				PropertyDescriptor color = properties["LayerColor"];
				if (id != null && color != null && (int)id.GetValue(item) == layer)
				{
					return color.GetValue(item) as Brush;
				}
			}
			return null;
		}

		/// <summary>
		/// Takes a board off the sheet, and its heading too when no board is left under it.
		/// False when the heading went as well (two elements were removed).
		/// </summary>
		private bool RemoveBase(CutBaseControl cutBase)
		{
			int index = CutBaseList.IndexOf(cutBase);
			if (index < 0)
			{
				return true;
			}
			DeleteElement(cutBase);
			bool above = index > 0 && CutBaseList[index - 1] is CutBaseSeparator;
			bool below = index < CutBaseList.Count && CutBaseList[index] is CutBaseControl;
			if (above && !below)
			{
				DeleteElement(CutBaseList[index - 1]);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Other-model boards have no heading: one line per name, type, size and unit price.
		/// Empties base_list and returns the summed cost.
		/// </summary>
		public float CreateAggregateListItem(List<CutBaseControl> base_list)
		{
			float result = 0f;
			while (base_list.Count > 0)
			{
				CutBaseControl first = base_list[0];
				List<CutBaseControl> list = base_list.FindAll(b => b.PartsName == first.PartsName && b.ModelType == first.ModelType && b.Size == first.Size && b.UnitPrice == first.UnitPrice);
				string sizeText = UnitConverter.f2mmStr(first.Size.X) + _2xSystem.LumberModeKeySymbol + UnitConverter.f2mmStr(first.Size.Y) + _2xSystem.LumberModeKeySymbol + UnitConverter.f2mmStr(first.Size.Z);
				result += CutList.Add(first.PartsName, sizeText, first.UnitPrice, list.Count, list);
				base_list.RemoveAll(b => list.Contains(b));
			}
			return result;
		}
	}
}
