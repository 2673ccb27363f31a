/*
 * Holds one display row of an aggregated parts list and sums the prices of checked rows. Sizes,
 * unit price and price text are kept as strings, while quantity and Price are ints.
 */
using System.Collections.Generic;
using System.Linq;

namespace caDiy3D
{
    /// <summary>
    /// 集約（部材表）の1行：同じ品名・規格寸法の部材をまとめたもの
    /// </summary>
    public class AggregateItem
    {
        /// <summary>
        /// 合計金額に含める（集約ウィンドウのチェック）
        /// </summary>
        public bool Aggregated { get; set; }
        /// <summary>品名</summary>
        public string Text { get; set; }
        /// <summary>厚さ</summary>
        public string Tickness { get; set; }
        /// <summary>幅</summary>
        public string Width { get; set; }
        /// <summary>長さ</summary>
        public string Length { get; set; }
        /// <summary>数量</summary>
        public int Num { get; set; }
        /// <summary>単価（表示）</summary>
        public string UnitPrice { get; set; }
        /// <summary>金額（表示）</summary>
        public string PriceText { get; set; }
        /// <summary>金額</summary>
        public int Price { get; set; }
        /// <summary>備考</summary>
        public string Comment { get; set; }

        /// <summary>
        /// 合計金額：合計に含める行の金額の和
        /// </summary>
        public static int TotalPrice(IEnumerable<AggregateItem> items)
        {
            // Rows with Aggregated false add nothing, and an empty sequence gives 0.
            // Enumerable.Sum over ints is checked, so a total beyond int range throws
            // OverflowException.
            return items.Where(i => i.Aggregated).Sum(i => i.Price);
        }
    }
}
