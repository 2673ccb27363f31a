/*
 * Keeps an object colour and up to three recently picked colours, and shows them on optional WPF
 * controls. The four-control constructor wires each swatch so that a left press copies its recent
 * colour into SelectedColor. The colour dialog is the only path that adds recent colours; a pick
 * there updates SelectedColor, ObjectColor and the swatches together. The parameterless
 * constructor keeps the colours but has no controls to paint.
 */
#region using ...
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// 色ギャラリー: 使っている色 (ObjectColor) と、色ダイアログで選んだ最近の色の見本 (3 個)。
    /// The swatch buttons show the recent colours, newest first; pressing one makes it SelectedColor. The fourth button shows
    /// ObjectColor. Without buttons (layer colours) only the colours are kept.
    /// </summary>
    public class _2xColorGallary
    {
        #region フィールド
        private readonly Control[] m_Swatches;
        private readonly Control m_Current;
        private readonly List<Color> m_Recent = new List<Color>();
        private Color m_ObjectColor = Colors.White;
        #endregion

        #region プロパティー
        /// <summary>使っている色</summary>
        public Color ObjectColor
        {
            get { return m_ObjectColor; }
            set
            {
                m_ObjectColor = value;
                if (m_Current != null) m_Current.Background = new SolidColorBrush(value);
            }
        }

        /// <summary>見本から選んだ色 (色ダイアログで選んだ色も)</summary>
        public Color SelectedColor { get; set; } = Colors.White;
        #endregion

        public _2xColorGallary()
        {
            m_Swatches = new Control[0];
        }

        public _2xColorGallary(Control swatch1, Control swatch2, Control swatch3, Control current)
        {
            m_Swatches = new[] { swatch1, swatch2, swatch3 };
            m_Current = current;
            for (int i = 0; i < m_Swatches.Length; i++)
            {
                // Copies the loop variable so that each handler reads its own slot.
                int index = i;
                if (m_Swatches[i] == null) continue;
                // Preview, so the colour is chosen before the button's own Click handler applies it.
                m_Swatches[i].PreviewMouseLeftButtonDown += (s, e) =>
                {
                    // A press on a slot that has no colour yet changes nothing; ShowRecent also
                    // disables such swatches.
                    if (index < m_Recent.Count) SelectedColor = m_Recent[index];
                };
            }
            // Paints the current-colour control with the initial white.
            ObjectColor = m_ObjectColor;
            ShowRecent();
        }

        /// <summary>
        /// 色ダイアログを開く。OK なら選んだ色を ObjectColor・SelectedColor にし、最近の色の先頭に置いて true を返す。
        /// </summary>
        public bool ShowColorDialog(object sender, RoutedEventArgs e)
        {
            using (System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog())
            {
                dialog.FullOpen = true;
                dialog.Color = System.Drawing.Color.FromArgb(m_ObjectColor.R, m_ObjectColor.G, m_ObjectColor.B);
                // Recent colours become the dialog's custom colours in Win32 COLORREF order, with
                // red in the low byte and blue starting at bit 16.
                dialog.CustomColors = m_Recent.Select(c => c.R | (c.G << 8) | (c.B << 16)).ToArray();
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
                // Alpha is dropped in both directions, so a picked colour is always opaque.
                Color picked = Color.FromRgb(dialog.Color.R, dialog.Color.G, dialog.Color.B);
                AddRecent(picked);
                SelectedColor = picked;
                ObjectColor = picked;
                return true;
            }
        }

        /// <summary>
        /// 最近の色の先頭に入れる。同じ色は前の位置から除き、見本の数を超えた古い色は捨てる。
        /// </summary>
        private void AddRecent(Color color)
        {
            // Remove takes out an equal colour first, so a repeat moves to the front: [A, B, C]
            // plus B gives [B, A, C], while a new D gives [D, A, B, C], which is trimmed to [D, A,
            // B].
            m_Recent.Remove(color);
            m_Recent.Insert(0, color);
            if (m_Recent.Count > 3) m_Recent.RemoveRange(3, m_Recent.Count - 3);
            ShowRecent();
        }

        private void ShowRecent()
        {
            for (int i = 0; i < m_Swatches.Length; i++)
            {
                if (m_Swatches[i] == null) continue;
                // Empty slots are shown transparent and disabled.
                m_Swatches[i].Background = i < m_Recent.Count ? new SolidColorBrush(m_Recent[i]) : Brushes.Transparent;
                m_Swatches[i].IsEnabled = i < m_Recent.Count;
            }
        }
    }
}
