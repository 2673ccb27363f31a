using System.Collections.Generic;
using System.Linq;
using System.Windows;
using App.Strings;

namespace caDiy3D
{
    /// <summary>
    /// 集約（部材表）：部材ごとの数量・寸法・金額と合計金額
    /// </summary>
    public partial class ObjectAggregateWindow : Window
    {
        public ObjectAggregateWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 行のチェックを切り替えたら、チェックした行だけで合計金額を出し直す
        /// </summary>
        private void OnAggregatedClick(object sender, RoutedEventArgs e)
        {
            IEnumerable<AggregateItem> items = dataGridAggregateObject.ItemsSource as IEnumerable<AggregateItem>;
            if (items == null)
            {
                return;
            }
            lblTotalPrice.Content = string.Format(CultureResources.JapanCulture, StringTable.PriceFormat(),
                AggregateItem.TotalPrice(items));
        }
    }
}
