using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace caDiy3D
{
	/// <summary>
	/// 板取表の集計: one line per material and size (count, price) and the total cost.
	/// </summary>
	public class CutAggregateList : DockPanel
	{
		/// <summary>
		/// 集計の一行
		/// </summary>
		public class Item
		{
			public string Name { get; set; }
			public string SizeText { get; set; }
			public float UnitPrice { get; set; }
			public int Count { get; set; }
			public int PartsCount { get; set; }
			public float Price { get { return UnitPrice * Count; } }

			public override string ToString()
			{
				return Name + "  " + SizeText + "  ×" + Count + (PartsCount > 0 ? " (" + PartsCount + ")" : "") + "  " + string.Format(global::App.Strings.StringTable.PriceFormat(), Price);
			}
		}

		private readonly ObservableCollection<Item> m_Items = new ObservableCollection<Item>();
		private readonly ListBox m_List = new ListBox();
		private readonly TextBlock m_Cost = new TextBlock();
		private float m_Cost2;

		public ObservableCollection<Item> Items { get { return m_Items; } }

		/// <summary>
		/// 合計金額
		/// </summary>
		public float Cost
		{
			get { return m_Cost2; }
			set { m_Cost2 = value; m_Cost.Text = string.Format(global::App.Strings.StringTable.PriceFormat(), value); }
		}

		public CutAggregateList()
		{
			m_Cost.HorizontalAlignment = HorizontalAlignment.Right;
			m_Cost.Margin = new Thickness(4);
			DockPanel.SetDock(m_Cost, Dock.Bottom);
			m_List.ItemsSource = m_Items;
			Children.Add(m_Cost);
			Children.Add(m_List);
		}

		public void Clear()
		{
			m_Items.Clear();
			Cost = 0f;
		}

		/// <summary>
		/// Adds a line for num boards of one size and price; returns its price.
		/// </summary>
		public float Add(string cutName, string sizeText, float unitPrice, int num, List<CutBaseControl> list)
		{
			Item item = new Item { Name = cutName, SizeText = sizeText, UnitPrice = unitPrice, Count = num };
			foreach (CutBaseControl cutBase in list)
			{
				item.PartsCount += cutBase.ChildCount;
			}
			m_Items.Add(item);
			return item.Price;
		}

		/// <summary>
		/// Adds a line of screws; they carry no price, so the line adds nothing to the cost.
		/// </summary>
		public float Add_Screw(string cutName, string sizeText, int num)
		{
			Item item = new Item { Name = cutName, SizeText = sizeText, Count = num };
			m_Items.Add(item);
			return item.Price;
		}
	}
}
